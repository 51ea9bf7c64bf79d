using System;

namespace Engine.Config
{
    /// <summary>The keys of the Hashtables the config stores take and hand back.</summary>
    public class SettingKeys
    {
        public const string SettingKey01 = "SettingKey01";
        public const string SettingKey02 = "SettingKey02";
        public const string SettingKey03 = "SettingKey03";
        public const string SettingKey04 = "SettingKey04";
        public const string SettingKey05 = "SettingKey05";
        public const string SettingKey06 = "SettingKey06";
        public const string SettingKey07 = "SettingKey07";
        public const string SettingKey08 = "SettingKey08";
        public const string SettingKey09 = "SettingKey09";
        public const string SettingKey10 = "SettingKey10";
        public const string SettingKey16 = "SettingKey16";
        public const string Version = "version";
        public const string SerialNumber = "SerialNumber";
        public const string ContactGroups = "ContactGroups";
        public const string GlobalGroupId = "GlobalGroupId";
        public const string GlobalGroupName = "GlobalGroupName";
    }
}

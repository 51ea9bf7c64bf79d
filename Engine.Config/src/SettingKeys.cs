using System;

namespace Engine.Config
{
    /// <summary>The keys of the Hashtables the config stores take and hand back.</summary>
    public class SettingKeys
    {
        public const string SettingKey01 = "SettingKey01";
        public const string SettingKey02 = "SettingKey02";
        public const string Password = "Password";
        public const string SettingKey04 = "SettingKey04";
        public const string SettingKey05 = "SettingKey05";
        public const string SettingKey06 = "SettingKey06";
        public const string SettingKey07 = "SettingKey07";
        public const string SettingKey08 = "SettingKey08";
        public const string EmailAddress = "EmailAddress";
        public const string EmailName = "EmailName";
        public const string Id = "Id";
        public const string Version = "version";
        public const string SerialNumber = "SerialNumber";
        public const string ContactGroups = "ContactGroups";
        public const string GlobalGroupId = "GlobalGroupId";
        public const string GlobalGroupName = "GlobalGroupName";
    }
}

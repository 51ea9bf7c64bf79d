namespace App.Directory.Common
{
    [System.Serializable()]
    public class TextSetting : App.Directory.Common.SerializableTable
    {
        public string Value
        {
            get
            {
                return ((string)(this.Values[(int)TextKeys.Value]));
            }
            set
            {
                this.Values[(int)TextKeys.Value] = value;
            }
        }
        public TextSetting() : 
                base(1)
        {
        }
        public TextSetting(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context)
        {
        }
        private enum TextKeys
        {
            Value,
        }
    }
    [System.Serializable()]
    public class ExportOptions : App.Directory.Common.SerializableTable
    {
        public App.Directory.Common.Category Priority
        {
            get
            {
                return ((App.Directory.Common.Category)(this.Values[(int)ExportKeys.Priority]));
            }
            set
            {
                this.Values[(int)ExportKeys.Priority] = ((int)(value));
            }
        }
        public bool IsEnabled
        {
            get
            {
                if ((this.Values.Contains((int)ExportKeys.IsEnabled) != true))
                {
                    return false;
                }
                return ((bool)(this.Values[(int)ExportKeys.IsEnabled]));
            }
            set
            {
                this.Values[(int)ExportKeys.IsEnabled] = value;
            }
        }
        public int Count
        {
            get
            {
                if ((this.Values.Contains((int)ExportKeys.Count) != true))
                {
                    return 0;
                }
                return ((int)(this.Values[(int)ExportKeys.Count]));
            }
            set
            {
                this.Values[(int)ExportKeys.Count] = value;
            }
        }
        public long Limit
        {
            get
            {
                if ((this.Values.Contains((int)ExportKeys.Limit) != true))
                {
                    return default(long);
                }
                return ((long)(this.Values[(int)ExportKeys.Limit]));
            }
            set
            {
                this.Values[(int)ExportKeys.Limit] = value;
            }
        }
        public int Offset
        {
            get
            {
                if ((this.Values.Contains((int)ExportKeys.Offset) != true))
                {
                    return 0;
                }
                return ((int)(this.Values[(int)ExportKeys.Offset]));
            }
            set
            {
                this.Values[(int)ExportKeys.Offset] = value;
            }
        }
        public string Description
        {
            get
            {
                if ((this.Values.Contains((int)ExportKeys.Description) != true))
                {
                    return "";
                }
                return ((string)(this.Values[(int)ExportKeys.Description]));
            }
            set
            {
                this.Values[(int)ExportKeys.Description] = value;
            }
        }
        public ExportOptions() : 
                base(6)
        {
        }
        public ExportOptions(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context)
        {
        }
        private enum ExportKeys
        {
            Priority,
            IsEnabled,
            Count,
            Limit,
            Offset,
            Description,
        }
    }
    [System.Serializable()]
    public class CaptionSetting : App.Directory.Common.SerializableTable
    {
        public string Value
        {
            get
            {
                return ((string)(this.Values[(int)CaptionKeys.Value]));
            }
            set
            {
                this.Values[(int)CaptionKeys.Value] = value;
            }
        }
        public CaptionSetting() : 
                base(1)
        {
        }
        public CaptionSetting(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context)
        {
        }
        private enum CaptionKeys
        {
            Value,
        }
    }
    [System.Serializable()]
    public class FlagSetting : App.Directory.Common.SerializableTable
    {
        public bool IsActive
        {
            get
            {
                if ((this.Values.Contains((int)FlagKeys.IsActive) != true))
                {
                    return false;
                }
                return ((bool)(this.Values[(int)FlagKeys.IsActive]));
            }
            set
            {
                this.Values[(int)FlagKeys.IsActive] = value;
            }
        }
        public FlagSetting() : 
                base(1)
        {
        }
        public FlagSetting(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context)
        {
        }
        private enum FlagKeys
        {
            IsActive,
        }
    }
    [System.Serializable()]
    public class ContactRecord : App.Directory.Common.SerializableTable
    {
        public string Value
        {
            get
            {
                return ((string)(this.Values[(int)ContactKeys.Value]));
            }
            set
            {
                this.Values[(int)ContactKeys.Value] = value;
            }
        }
        public string Address
        {
            get
            {
                return ((string)(this.Values[(int)ContactKeys.Address]));
            }
            set
            {
                this.Values[(int)ContactKeys.Address] = value;
            }
        }
        public string City
        {
            get
            {
                return ((string)(this.Values[(int)ContactKeys.City]));
            }
            set
            {
                this.Values[(int)ContactKeys.City] = value;
            }
        }
        public int ZipCode
        {
            get
            {
                return ((int)(this.Values[(int)ContactKeys.ZipCode]));
            }
            set
            {
                this.Values[(int)ContactKeys.ZipCode] = value;
            }
        }
        public string Country
        {
            get
            {
                return ((string)(this.Values[(int)ContactKeys.Country]));
            }
            set
            {
                this.Values[(int)ContactKeys.Country] = value;
            }
        }
        public string Phone
        {
            get
            {
                return ((string)(this.Values[(int)ContactKeys.Phone]));
            }
            set
            {
                this.Values[(int)ContactKeys.Phone] = value;
            }
        }
        public string Email
        {
            get
            {
                return ((string)(this.Values[(int)ContactKeys.Email]));
            }
            set
            {
                this.Values[(int)ContactKeys.Email] = value;
            }
        }
        public ContactRecord() : 
                base(7)
        {
        }
        public ContactRecord(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context)
        {
        }
        private enum ContactKeys
        {
            Value,
            Address,
            City,
            ZipCode,
            Country,
            Phone,
            Email,
        }
    }
    [System.Serializable()]
    public class ConnectionOptions : App.Directory.Common.SerializableTable
    {
        public bool IsActive
        {
            get
            {
                if ((this.Values.Contains((int)ConnectionKeys.IsActive) != true))
                {
                    return false;
                }
                return ((bool)(this.Values[(int)ConnectionKeys.IsActive]));
            }
            set
            {
                this.Values[(int)ConnectionKeys.IsActive] = value;
            }
        }
        public bool IsVerified
        {
            get
            {
                return ((bool)(this.Values[(int)ConnectionKeys.IsVerified]));
            }
            set
            {
                this.Values[(int)ConnectionKeys.IsVerified] = value;
            }
        }
        public string Nickname
        {
            get
            {
                return ((string)(this.Values[(int)ConnectionKeys.Nickname]));
            }
            set
            {
                this.Values[(int)ConnectionKeys.Nickname] = value;
            }
        }
        public string Website
        {
            get
            {
                return ((string)(this.Values[(int)ConnectionKeys.Website]));
            }
            set
            {
                this.Values[(int)ConnectionKeys.Website] = value;
            }
        }
        public int Retries
        {
            get
            {
                if ((this.Values.Contains((int)ConnectionKeys.Retries) != true))
                {
                    return 0;
                }
                return ((int)(this.Values[(int)ConnectionKeys.Retries]));
            }
            set
            {
                this.Values[(int)ConnectionKeys.Retries] = value;
            }
        }
        public string Token
        {
            get
            {
                return ((string)(this.Values[(int)ConnectionKeys.Token]));
            }
            set
            {
                this.Values[(int)ConnectionKeys.Token] = value;
            }
        }
        public bool IsEnabled
        {
            get
            {
                if ((this.Values.Contains((int)ConnectionKeys.IsEnabled) != true))
                {
                    return true;
                }
                return ((bool)(this.Values[(int)ConnectionKeys.IsEnabled]));
            }
            set
            {
                this.Values[(int)ConnectionKeys.IsEnabled] = value;
            }
        }
        public int Count
        {
            get
            {
                if ((this.Values.Contains((int)ConnectionKeys.Count) != true))
                {
                    return 0;
                }
                return ((int)(this.Values[(int)ConnectionKeys.Count]));
            }
            set
            {
                this.Values[(int)ConnectionKeys.Count] = value;
            }
        }
        public long Limit
        {
            get
            {
                if ((this.Values.Contains((int)ConnectionKeys.Limit) != true))
                {
                    return default(long);
                }
                return ((long)(this.Values[(int)ConnectionKeys.Limit]));
            }
            set
            {
                this.Values[(int)ConnectionKeys.Limit] = value;
            }
        }
        public int Offset
        {
            get
            {
                if ((this.Values.Contains((int)ConnectionKeys.Offset) != true))
                {
                    return 0;
                }
                return ((int)(this.Values[(int)ConnectionKeys.Offset]));
            }
            set
            {
                this.Values[(int)ConnectionKeys.Offset] = value;
            }
        }
        public string Description
        {
            get
            {
                if ((this.Values.Contains((int)ConnectionKeys.Description) != true))
                {
                    return "";
                }
                return ((string)(this.Values[(int)ConnectionKeys.Description]));
            }
            set
            {
                this.Values[(int)ConnectionKeys.Description] = value;
            }
        }
        public string Comment
        {
            get
            {
                if ((this.Values.Contains((int)ConnectionKeys.Comment) != true))
                {
                    return "";
                }
                return ((string)(this.Values[(int)ConnectionKeys.Comment]));
            }
            set
            {
                this.Values[(int)ConnectionKeys.Comment] = value;
            }
        }
        public App.Directory.Common.Category Priority
        {
            get
            {
                if ((this.Values.Contains((int)ConnectionKeys.Priority) != true))
                {
                    return App.Directory.Common.Category.Unknown;
                }
                return ((App.Directory.Common.Category)(this.Values[(int)ConnectionKeys.Priority]));
            }
            set
            {
                this.Values[(int)ConnectionKeys.Priority] = ((int)(value));
            }
        }
        public ConnectionOptions() : 
                base(12)
        {
        }
        public ConnectionOptions(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context)
        {
        }
        private enum ConnectionKeys
        {
            IsActive,
            IsVerified,
            Nickname,
            Website,
            Retries,
            Token,
            Priority,
            IsEnabled,
            Count,
            Limit,
            Offset,
            Description,
            Comment,
        }
    }
    [System.Serializable()]
    public class NoteSetting : App.Directory.Common.SerializableTable
    {
        public string Value
        {
            get
            {
                return ((string)(this.Values[(int)NoteKeys.Value]));
            }
            set
            {
                this.Values[(int)NoteKeys.Value] = value;
            }
        }
        public NoteSetting() : 
                base(1)
        {
        }
        public NoteSetting(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context)
        {
        }
        private enum NoteKeys
        {
            Value,
        }
    }
    [System.Serializable()]
    public class AccountRecord : App.Directory.Common.SerializableTable
    {
        public string Value
        {
            get
            {
                return ((string)(this.Values[(int)AccountKeys.IsActive]));
            }
            set
            {
                this.Values[(int)AccountKeys.IsActive] = value;
            }
        }
        public string Tag
        {
            get
            {
                return ((string)(this.Values[(int)AccountKeys.Tag]));
            }
            set
            {
                this.Values[(int)AccountKeys.Tag] = value;
            }
        }
        public int ZipCode
        {
            get
            {
                return ((int)(this.Values[(int)AccountKeys.ZipCode]));
            }
            set
            {
                this.Values[(int)AccountKeys.ZipCode] = value;
            }
        }
        public string Country
        {
            get
            {
                return ((string)(this.Values[(int)AccountKeys.Country]));
            }
            set
            {
                this.Values[(int)AccountKeys.Country] = value;
            }
        }
        public bool IsLocked
        {
            get
            {
                if ((this.Values.Contains((int)AccountKeys.IsLocked) != true))
                {
                    return false;
                }
                return ((bool)(this.Values[(int)AccountKeys.IsLocked]));
            }
            set
            {
                this.Values[(int)AccountKeys.IsLocked] = value;
            }
        }
        public bool IsHidden
        {
            get
            {
                if ((this.Values.Contains((int)AccountKeys.IsHidden) != true))
                {
                    return false;
                }
                return ((bool)(this.Values[(int)AccountKeys.IsHidden]));
            }
            set
            {
                this.Values[(int)AccountKeys.IsHidden] = value;
            }
        }
        public string Phone
        {
            get
            {
                return ((string)(this.Values[(int)AccountKeys.Phone]));
            }
            set
            {
                this.Values[(int)AccountKeys.Phone] = value;
            }
        }
        public AccountRecord() : 
                base(6)
        {
        }
        public AccountRecord(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context)
        {
        }
        private enum AccountKeys
        {
            IsActive,
            Tag,
            ZipCode,
            Country,
            IsLocked,
            IsHidden,
            Phone,
        }
    }
    [System.Serializable()]
    public class AddressRecord : App.Directory.Common.SerializableTable
    {
        public string Value
        {
            get
            {
                return ((string)(this.Values[(int)AddressKeys.Value]));
            }
            set
            {
                this.Values[(int)AddressKeys.Value] = value;
            }
        }
        public string Line1
        {
            get
            {
                return ((string)(this.Values[(int)AddressKeys.Line1]));
            }
            set
            {
                this.Values[(int)AddressKeys.Line1] = value;
            }
        }
        public string Line2
        {
            get
            {
                return ((string)(this.Values[(int)AddressKeys.Line2]));
            }
            set
            {
                this.Values[(int)AddressKeys.Line2] = value;
            }
        }
        public string Region
        {
            get
            {
                return ((string)(this.Values[(int)AddressKeys.Region]));
            }
            set
            {
                this.Values[(int)AddressKeys.Region] = value;
            }
        }
        public string Address
        {
            get
            {
                return ((string)(this.Values[(int)AddressKeys.Address]));
            }
            set
            {
                this.Values[(int)AddressKeys.Address] = value;
            }
        }
        public string Province
        {
            get
            {
                return ((string)(this.Values[(int)AddressKeys.Province]));
            }
            set
            {
                this.Values[(int)AddressKeys.Province] = value;
            }
        }
        public string Code
        {
            get
            {
                return ((string)(this.Values[(int)AddressKeys.Code]));
            }
            set
            {
                this.Values[(int)AddressKeys.Code] = value;
            }
        }
        public string City
        {
            get
            {
                return ((string)(this.Values[(int)AddressKeys.City]));
            }
            set
            {
                this.Values[(int)AddressKeys.City] = value;
            }
        }
        public string Phone
        {
            get
            {
                return ((string)(this.Values[(int)AddressKeys.Phone]));
            }
            set
            {
                this.Values[(int)AddressKeys.Phone] = value;
            }
        }
        public AddressRecord() : 
                base(9)
        {
        }
        public AddressRecord(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context)
        {
        }
        private enum AddressKeys
        {
            Value,
            Line1,
            Line2,
            Region,
            Address,
            Province,
            Code,
            City,
            Phone,
        }
    }
    [System.Serializable()]
    public class ItemSetting : App.Directory.Common.SerializableTable
    {
        public bool IsActive
        {
            get
            {
                if ((this.Values.Contains((int)ItemKeys.IsActive) != true))
                {
                    return false;
                }
                return ((bool)(this.Values[(int)ItemKeys.IsActive]));
            }
            set
            {
                this.Values[(int)ItemKeys.IsActive] = value;
            }
        }
        public string Value
        {
            get
            {
                return ((string)(this.Values[(int)ItemKeys.Value]));
            }
            set
            {
                this.Values[(int)ItemKeys.Value] = value;
            }
        }
        public App.Directory.Common.Category Priority
        {
            get
            {
                return ((App.Directory.Common.Category)(this.Values[(int)ItemKeys.Priority]));
            }
            set
            {
                this.Values[(int)ItemKeys.Priority] = ((int)(value));
            }
        }
        public ItemSetting() : 
                base(3)
        {
        }
        public ItemSetting(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context)
        {
        }
        private enum ItemKeys
        {
            IsActive,
            Value,
            Priority,
        }
    }
    [System.Serializable()]
    public class PairSetting : App.Directory.Common.SerializableTable
    {
        public string Key
        {
            get
            {
                return ((string)(this.Values[(int)PairKeys.Key]));
            }
            set
            {
                this.Values[(int)PairKeys.Key] = value;
            }
        }
        public string Value
        {
            get
            {
                return ((string)(this.Values[(int)PairKeys.Value]));
            }
            set
            {
                this.Values[(int)PairKeys.Value] = value;
            }
        }
        public PairSetting() : 
                base(2)
        {
        }
        public PairSetting(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context)
        {
        }
        private enum PairKeys
        {
            Key,
            Value,
        }
    }
}

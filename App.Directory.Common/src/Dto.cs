namespace App.Directory.Common
{
    [System.Serializable()]
    public class LeaseRequest : App.Directory.Common.SerializableTable
    {
        public string Id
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
        public LeaseRequest() : 
                base(1)
        {
        }
        public LeaseRequest(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context)
        {
        }
        private enum TextKeys
        {
            Value,
        }
    }
    [System.Serializable()]
    public class LeaseResponse : App.Directory.Common.SerializableTable
    {
        public App.Directory.Common.ResultCode Code
        {
            get
            {
                return ((App.Directory.Common.ResultCode)(this.Values[(int)ExportKeys.Priority]));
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
        public int Interval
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
        public int Expiry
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
        public string Token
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
        public LeaseResponse() : 
                base(6)
        {
        }
        public LeaseResponse(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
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
    public class ProfileQuery : App.Directory.Common.SerializableTable
    {
        public string UserName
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
        public ProfileQuery() : 
                base(1)
        {
        }
        public ProfileQuery(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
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
    public class ProfileResult : App.Directory.Common.SerializableTable
    {
        public string Id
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
        public string Name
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
        public string Title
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
        public string Subtitle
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
        public string Description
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
        public ProfileResult() : 
                base(7)
        {
        }
        public ProfileResult(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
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
    public class ConfigRecord : App.Directory.Common.SerializableTable
    {
        public bool Succeeded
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
        public int Interval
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
        public int Expiry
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
        public App.Directory.Common.ResultCode Result
        {
            get
            {
                if ((this.Values.Contains((int)ConnectionKeys.Priority) != true))
                {
                    return App.Directory.Common.ResultCode.Unknown;
                }
                return ((App.Directory.Common.ResultCode)(this.Values[(int)ConnectionKeys.Priority]));
            }
            set
            {
                this.Values[(int)ConnectionKeys.Priority] = ((int)(value));
            }
        }
        public ConfigRecord() : 
                base(12)
        {
        }
        public ConfigRecord(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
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
    public class NodePropertiesList : App.Directory.Common.SerializableTable
    {
        public string UserId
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
        public NodePropertiesList() : 
                base(1)
        {
        }
        public NodePropertiesList(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context)
        {
        }
        private enum NoteKeys
        {
            Value,
        }
    }
    [System.Serializable()]
    public class NodeCredentials : App.Directory.Common.SerializableTable
    {
        public string UserId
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
        public string PublicKey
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
        public int Port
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
        public string Host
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
        public bool Found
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
        public string ProductVersion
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
        public NodeCredentials() : 
                base(6)
        {
        }
        public NodeCredentials(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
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
    public class AccountRecord : App.Directory.Common.SerializableTable
    {
        public string UserName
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
        public string LicenseKey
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
        public string Email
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
        public string Password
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
        public string FirstName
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
        public string LastName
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
        public string OrgName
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
        public string ClientId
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
        public AccountRecord() : 
                base(9)
        {
        }
        public AccountRecord(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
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
    public class ValidationResult : App.Directory.Common.SerializableTable
    {
        public bool Success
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
        public App.Directory.Common.ResultCode Code
        {
            get
            {
                return ((App.Directory.Common.ResultCode)(this.Values[(int)ItemKeys.Priority]));
            }
            set
            {
                this.Values[(int)ItemKeys.Priority] = ((int)(value));
            }
        }
        public ValidationResult() : 
                base(3)
        {
        }
        public ValidationResult(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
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
    public class DirectoryEntry : App.Directory.Common.SerializableTable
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
        public string Password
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
        public string Text
        {
            get
            {
                return ((string)(this.Values[(int)PairKeys.Text]));
            }
            set
            {
                this.Values[(int)PairKeys.Text] = value;
            }
        }
        public string PublicKey
        {
            get
            {
                return ((string)(this.Values[(int)PairKeys.PublicKey]));
            }
            set
            {
                this.Values[(int)PairKeys.PublicKey] = value;
            }
        }
        public string Host
        {
            get
            {
                return ((string)(this.Values[(int)PairKeys.Host]));
            }
            set
            {
                this.Values[(int)PairKeys.Host] = value;
            }
        }
        public int Port
        {
            get
            {
                if ((this.Values.Contains((int)PairKeys.Port) != true))
                {
                    return 0;
                }
                return ((int)(this.Values[(int)PairKeys.Port]));
            }
            set
            {
                this.Values[(int)PairKeys.Port] = value;
            }
        }
        public string ProductVersion
        {
            get
            {
                return ((string)(this.Values[(int)PairKeys.NodeAttributes]));
            }
            set
            {
                this.Values[(int)PairKeys.NodeAttributes] = value;
            }
        }
        public DirectoryEntry() : 
                base(7)
        {
        }
        public DirectoryEntry(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context)
        {
        }
        private enum PairKeys
        {
            Key,
            Value,
            Text,
            PublicKey,
            Host,
            Port,
            NodeAttributes,
        }
    }
}

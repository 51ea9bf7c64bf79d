using System;
using System.Collections;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Reflection;
using BRINENOR.Common.Utility;

namespace BRINENOR.Network.Common
{
	[Serializable()]
	public class SerializableBase : ISerializable
	{
		protected Hashtable Properties;
		protected Hashtable TypeMap;
		
		
		public string Version
		{
			get{ return (string)Properties["Version"]; }
			set{ Properties["Version"] = value; }
		}
		
		protected virtual string TypeName
		{
			get{ return ObjectTypes.SerializableBaseType.ToString(StringCipher.Decipher("", 1432214357)).ToUpper(); }
		}

		protected SerializableBase()
		{}

		protected SerializableBase(int capacity)
		{
			Properties = new Hashtable(capacity + 1);
			this.Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
		}
		
		protected SerializableBase(SerializationInfo info, StreamingContext context)
		{
			Properties = new Hashtable(info.MemberCount);

			foreach ( SerializationEntry entry in info )
			{
				if ( Validator.IsSignedNumber(entry.Name) )
				{
					Properties[int.Parse(entry.Name)] = entry.Value;
				}
				else
				{
					Properties[entry.Name] = entry.Value;
				}
			}
		}

		public virtual byte[] Serialize()
		{
			return BinarySerializer.Serialize(this);
		}

		public virtual byte[] Serialize(string peerVersion)
		{

			if(peerVersion != null && peerVersion.Length > 0)
			{
				Version version = new Version(peerVersion);
				if(version.Major == 1 && version.Minor == 0 && version.Build < 63)
				{
					return BinarySerializer.Serialize(new Hashtable(this.Properties));
				}
			}

			return BinarySerializer.Serialize(this);
		}

		public virtual void Deserialize(byte[] b)
		{
			Deserialize(b, 0, b.Length);
		}

        public virtual void Deserialize(byte[] b, int index, int length)
        {
            if (TypeMap == null)
            {
                TypeMap = new Hashtable(1);
            }

            TypeMap[ObjectTypes.SerializableBaseType.ToString(StringCipher.Decipher("", 1499180940)).ToUpper()] = typeof(SerializableBase);

            Object deserialized = BinarySerializer.Deserialize(b, index, length, new App.Ipc.TypeNameBinder(TypeMap));

            if (deserialized is Hashtable)
            {
                Properties = (Hashtable)deserialized;
            }
            else
            {
                Properties = ((SerializableBase)deserialized).Properties;
            }
        }
		
		#region ISerializable Interface
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.FullTypeName = this.TypeName;
			
			foreach ( DictionaryEntry entry in Properties )
			{
				if (entry.Value == null)
					continue;

				info.AddValue(entry.Key.ToString(), entry.Value, entry.Value.GetType());
			}
		}
		#endregion
	}
}

namespace BRINENOR.Network.Common
{
	public sealed class CipherFactory
	{
		private CipherFactory()
		{}

		public static int KEY_SIZE
		{
			get{ return 0x100; }
		}

		public static SymmetricAlgorithmType GetUnsupportedAlgorithm()
		{
			return SymmetricAlgorithmType.Unsupported;
		}

		public static SymmetricAlgorithmType GetRijndaelAlgorithm()
		{
			return SymmetricAlgorithmType.Rijndael;
		}

		public static SymmetricAlgorithmType GetSupportedCiphers()
		{
			return SymmetricAlgorithmType.Rijndael | SymmetricAlgorithmType.TripleDES | SymmetricAlgorithmType.RC2 | SymmetricAlgorithmType.DES;
		}

		public static SymmetricAlgorithm CreateAlgorithm(SymmetricAlgorithmType algType)
		{
			SymmetricAlgorithm cryptoAlgorithm =null;
			
			switch ( algType )
			{
				case SymmetricAlgorithmType.Rijndael:
					cryptoAlgorithm = new RijndaelManaged();
					break;
				case SymmetricAlgorithmType.TripleDES:
					cryptoAlgorithm = new TripleDESCryptoServiceProvider();
					break;
				case SymmetricAlgorithmType.RC2:
					cryptoAlgorithm = new RC2CryptoServiceProvider();
					break;
				case SymmetricAlgorithmType.DES:
					cryptoAlgorithm = new DESCryptoServiceProvider();
					break;
			}
			return cryptoAlgorithm;
		}

		public static int GetKeySize(SymmetricAlgorithmType algType)
		{
			return CreateAlgorithm(algType).KeySize;
		}
	}
}

namespace BRINENOR.Network.Common
{
	[Serializable()]
	public class PeerDescriptor : SerializableBase
	{
		public Guid SenderId
		{
			get{return (Guid)Properties[(int)PeerField.Id]; }
			set{Properties[(int)PeerField.Id] = value; }
		}

		public Guid ReceiverId
		{
			get{return (Guid)Properties[(int)PeerField.Token]; }
			set{Properties[(int)PeerField.Token] = value; }
		}

		public Endpoint[] DestEndpoints
		{
			get{ return (Endpoint[])Properties[(int)PeerField.Peers]; }
			set{ Properties[(int)PeerField.Peers]= value; }
		}
		
		public string LocalIp
		{
			get{ return (string)Properties[(int)PeerField.Name]; }
			set{ Properties[(int)PeerField.Name]= value; }
		}


		private enum PeerField : int
		{
			Id = 0,
			Token = 1,
			Peers = 2,
			Name=3
		}

		public PeerDescriptor():base(4)
		{
		}

		public override byte[] Serialize(string peerVersion)
		{
			int iArrlen = this.DestEndpoints.Length;
			object[] oEAry = new object[iArrlen];
			this.DestEndpoints.CopyTo(oEAry, 0);
			Properties[(int)PeerField.Peers] = oEAry;

			if(peerVersion != null && peerVersion.Length > 0)
			{
				Version version = new Version(peerVersion);
				if(version.Major == 1 && version.Minor == 0 && version.Build < 63)
				{
					Hashtable[] oHTAry = new Hashtable[oEAry.Length];

					for (int i = 0; i < oEAry.Length; ++i)
					{
						Endpoint endpoint = (Endpoint)oEAry[i];
						oHTAry[i] = new Hashtable(endpoint.GetProperties());
					}

					Properties[(int)PeerField.Peers] = oHTAry;
				}
			}

			return base.Serialize(peerVersion);
		}

		public override void Deserialize(byte[] b)
		{
			Deserialize(b, 0, b.Length);
		}

        public override void Deserialize(byte[] b, int index, int length)
        {
            TypeMap = new Hashtable();
            TypeMap[ObjectTypes.EndpointType.ToString(StringCipher.Decipher("", 217683633)).ToUpper()] = typeof(Endpoint);
 
			base.Deserialize(b, index, length);
		
			Endpoint[] endpoints = null;
			if (Properties[(int)PeerField.Peers] is Hashtable[])
			{
				Hashtable[] oHTAry = (Hashtable[])Properties[(int)PeerField.Peers];
				endpoints = new Endpoint[oHTAry.Length];

				for ( int i = 0; i < oHTAry.Length; ++i )
				{
					endpoints[i]=new Endpoint(oHTAry[i]);
				}
			}
			else
			{
				object[] oObjAry = (object[])Properties[(int)PeerField.Peers];
				endpoints = new Endpoint[oObjAry.Length];

				oObjAry.CopyTo(endpoints, 0);
			}
			Properties[(int)PeerField.Peers] = endpoints;
		}
	}
}

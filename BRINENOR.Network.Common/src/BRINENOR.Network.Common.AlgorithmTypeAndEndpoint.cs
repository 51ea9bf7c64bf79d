using System;
using System.Collections;
using System.Runtime.Serialization;

namespace BRINENOR.Network.Common
{
	[Flags]
	public enum SymmetricAlgorithmType
	{
		Rijndael = 1,
		TripleDES = 2,
		RC2 = 4,
		DES = 8,
		// Outside the mask of the supported ciphers, so the cipher negotiation never picks it.
		Unsupported = 16
	}

	[Serializable()]
	public class Endpoint : SerializableBase
	{
		protected override string TypeName
		{
			get{ return ObjectTypes.EndpointType.ToString(StringCipher.Decipher("", 217683633)).ToUpper(); }
		}

		public Endpoint(Hashtable properties)
		{
			Properties = properties;
		}

		protected Endpoint(SerializationInfo info, StreamingContext context):base(info, context)
		{}

		public Hashtable GetProperties()
		{
			return Properties;
		}
	}
}

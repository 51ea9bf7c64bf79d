using System;
using System.Collections;
using System.Runtime.Serialization;

namespace BRINENOR.Network.Common
{
	public enum SymmetricAlgorithmType
	{
		Unsupported,
		Rijndael,
		TripleDES,
		RC2,
		DES
	}

	[Serializable()]
	public class Endpoint : SerializableBase
	{
		protected override string TypeName
		{
			get{ return ObjectTypes.ObjectTypeId25.ToString(StringCipher.Decipher("", 217683633)).ToUpper(); }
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

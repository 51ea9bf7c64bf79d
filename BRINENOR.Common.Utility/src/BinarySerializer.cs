using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace BRINENOR.Common.Utility
{
	/// <summary>
	/// Conversion class between objects and byte arrays
	/// </summary>
	public sealed class BinarySerializer
	{
		// Deny creation
		private BinarySerializer()
		{
		}

		/// <summary>
		/// Seralizes an object to a byte array.
		/// Note that the object have to be defined as [Serializable]
		/// </summary>
		/// <param name="o"></param>
		/// <returns></returns>
		public static byte[] Serialize(Object o)
		{
			MemoryStream ms = new MemoryStream();
			BinaryFormatter bf = new BinaryFormatter();
			bf.Serialize(ms, o);
			return ms.ToArray();
		}

		/// <summary>
		/// Retrieves an object based on a byte array.
		/// </summary>
		/// <param name="buffer"></param>
		/// <returns></returns>
		public static Object Deserialize(byte[] buffer)
		{
			MemoryStream ms = new MemoryStream(buffer);
			BinaryFormatter bf = new BinaryFormatter();
			return bf.Deserialize(ms);
		}


		/// <summary>
		/// Retrieves an object based on a byte array with a SerializationBinder object.
		/// </summary>
		/// <param name="buffer"></param>
		/// <param name="binder"></param>
		/// <returns></returns>
		public static Object Deserialize(byte[] buffer, SerializationBinder binder)
		{
			MemoryStream ms = new MemoryStream(buffer);
			BinaryFormatter bf = new BinaryFormatter();
			bf.Binder = binder;
			return bf.Deserialize(ms);
		}

		public static Object Deserialize(byte[] buffer, int index, int count)
		{
			MemoryStream ms = new MemoryStream(buffer, index, count);
			BinaryFormatter bf = new BinaryFormatter();
			return bf.Deserialize(ms);
		}

		public static Object Deserialize(byte[] buffer, int index, int count, SerializationBinder binder)
		{
			MemoryStream ms = new MemoryStream(buffer, index, count);
			BinaryFormatter bf = new BinaryFormatter();
			bf.Binder = binder;
			return bf.Deserialize(ms);
		}

	}
}

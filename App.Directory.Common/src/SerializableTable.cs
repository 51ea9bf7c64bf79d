#region Using directives

using System;
using System.Collections;
using System.Runtime.Serialization;
using BRINENOR.Common.Utility;

#endregion

namespace App.Directory.Common
{
	/// <summary>
	/// The base of the back-end requests and responses: a table of values keyed by
	/// field number, written under the type name of the message.
	/// </summary>
	[Serializable]
	public abstract class SerializableTable : ISerializable
	{
		private Hashtable _values;

		protected Hashtable Values
		{
			get { return _values; }
		}

		/// <summary>
		/// The name the message is written under; the other side binds it back to its class.
		/// </summary>
		public virtual string TypeName
		{
			get { return GetType().Name.ToUpper(); }
		}

		protected SerializableTable(int capacity)
		{
			_values = new Hashtable(capacity);
		}

		protected SerializableTable(SerializationInfo info, StreamingContext context)
		{
			_values = new Hashtable(info.MemberCount);
			foreach(SerializationEntry entry in info)
			{
				_values[int.Parse(entry.Name)] = entry.Value;
			}
		}

		public byte[] Serialize()
		{
			return BinarySerializer.Serialize(this);
		}

		/// <summary>
		/// Reads the values of a message of this type.
		/// </summary>
		public void Deserialize(byte[] data)
		{
			Hashtable types = new Hashtable(1);
			types[TypeName] = GetType();
			_values = ((SerializableTable)BinarySerializer.Deserialize(data, new TypeNameBinder(types)))._values;
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.FullTypeName = TypeName;
			foreach(DictionaryEntry entry in _values)
			{
				if(entry.Value != null)
				{
					info.AddValue(entry.Key.ToString(), entry.Value, entry.Value.GetType());
				}
			}
		}
	}
}

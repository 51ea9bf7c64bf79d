using System;
using System.Security.Cryptography;

namespace BRINENOR.Network.Common
{
	/// <summary>
	/// The message types of the peer network (header bytes 32..47) and of the relay's control frames.
	/// </summary>
	public sealed class MessageTypes
	{
		private MessageTypes()
		{}

		public static readonly Guid Handshake = new Guid("306a2f5b-435f-4729-b954-0b4909e1f596");
		public static readonly Guid KeyExchange = new Guid("b795c45f-7ee9-4e9a-8053-fcab624ca8fe");
		public static readonly Guid KeepAlive = new Guid("162228b7-8532-4ac8-af79-4b3aefa0ac51");
		public static readonly Guid Transfer = new Guid("304dc41b-666f-4ff0-acef-d242cb1c0ccd");
		public static readonly Guid TransferComplete = new Guid("0029332d-db35-4360-98e5-84f59dee4094");
		public static readonly Guid TransferRequest = new Guid("b893d23d-998d-4942-863b-efda00c9c6ff");
		public static readonly Guid BlockInfo = new Guid("fb352dc6-6153-4ffa-bdf7-56b484b051a9");
		public static readonly Guid ResultInfo = new Guid("9cf69f8c-fa2e-4f5a-b644-b7c4c6d8a827");
		public static readonly Guid TransferDescriptor = new Guid("61064555-ac62-437c-a754-ebfd2aaf7422");
		public static readonly Guid CLIENT_DATA_MESSAGE = new Guid("8e4f9dae-a3ae-4a57-bfa8-88ea81a25b03");
		public static readonly Guid SESSION_NOTICE = new Guid("6fb9b913-90c3-478b-95c3-ab5f05622675");
		public static readonly Guid DISCONNECT = new Guid("4276d115-a0e7-45f8-8595-c94cc649bd89");
		public static readonly Guid PING = new Guid("94e9fb2d-506c-45b4-a616-e594bc1dbe92");
		public static readonly Guid Identity = new Guid("f7964fa8-5ed6-4a72-a21e-f61490b3c226");
	}

	public enum MessageFlag
	{
		None,
		Rejected
	}

	public interface IMessageSerializer
	{
		byte[] Serialize();
		byte[] Serialize(string peerVersion);
		void Deserialize(byte[] b);
	}

	/// <summary>
	/// Opens a session: who we are, the ciphers we take and our RSA public key.
	/// </summary>
	[Serializable()]
	public class HandshakeMessage : SerializableBase, IMessageSerializer
	{
		private enum Field : int
		{
			UserId = 0,
			SupportedCiphers = 1,
			Cipher = 2,
			MinKeyLength = 3,
			DeviceId = 4,
			PublicKey = 5
		}

		public HandshakeMessage():base(6)
		{}

		public Guid UserId
		{
			get{ return (Guid)Properties[(int)Field.UserId]; }
			set{ Properties[(int)Field.UserId] = value; }
		}

		public SymmetricAlgorithmType SupportedCiphers
		{
			get{ return (SymmetricAlgorithmType)(int)Properties[(int)Field.SupportedCiphers]; }
			set{ Properties[(int)Field.SupportedCiphers] = (int)value; }
		}

		public SymmetricAlgorithmType Cipher
		{
			get{ return (SymmetricAlgorithmType)(int)Properties[(int)Field.Cipher]; }
			set{ Properties[(int)Field.Cipher] = (int)value; }
		}

		public int MinKeyLength
		{
			get{ return (int)Properties[(int)Field.MinKeyLength]; }
			set{ Properties[(int)Field.MinKeyLength] = value; }
		}

		/// <summary>
		/// The product version of the sender.
		/// </summary>
		public string ProductVersion
		{
			get{ return (string)Properties[(int)Field.DeviceId]; }
			set{ Properties[(int)Field.DeviceId] = value; }
		}

		public string PublicKey
		{
			get{ return (string)Properties[(int)Field.PublicKey]; }
		}

		public void SetPublicKey(RSACryptoServiceProvider key)
		{
			Properties[(int)Field.PublicKey] = key.ToXmlString(false);
		}
	}

	/// <summary>
	/// The answer to a handshake: the session key and IV encrypted with the sender's public key, signed by the answering side.
	/// </summary>
	[Serializable()]
	public class KeyExchangeMessage : SerializableBase, IMessageSerializer
	{
		private enum Field : int
		{
			Flag = 0,
			Cipher = 1,
			EncryptedKey = 2,
			EncryptedIV = 3,
			Signature = 4
		}

		public KeyExchangeMessage():base(5)
		{
			Flag = MessageFlag.None;
		}

		public MessageFlag Flag
		{
			get{ return (MessageFlag)(int)Properties[(int)Field.Flag]; }
			set{ Properties[(int)Field.Flag] = (int)value; }
		}

		public SymmetricAlgorithmType Cipher
		{
			get{ return (SymmetricAlgorithmType)(int)Properties[(int)Field.Cipher]; }
			set{ Properties[(int)Field.Cipher] = (int)value; }
		}

		public byte[] EncryptedKey
		{
			get{ return (byte[])Properties[(int)Field.EncryptedKey]; }
			set{ Properties[(int)Field.EncryptedKey] = value; }
		}

		public byte[] EncryptedIV
		{
			get{ return (byte[])Properties[(int)Field.EncryptedIV]; }
			set{ Properties[(int)Field.EncryptedIV] = value; }
		}

		private byte[] SignedData()
		{
			byte[] data = new byte[EncryptedKey.Length + EncryptedIV.Length];
			EncryptedKey.CopyTo(data, 0);
			EncryptedIV.CopyTo(data, EncryptedKey.Length);
			return data;
		}

		public void Sign(RSACryptoServiceProvider key)
		{
			Properties[(int)Field.Signature] = key.SignData(SignedData(), new SHA1CryptoServiceProvider());
		}

		public bool VerifySignature(RSACryptoServiceProvider key)
		{
			return key.VerifyData(SignedData(), new SHA1CryptoServiceProvider(), (byte[])Properties[(int)Field.Signature]);
		}
	}

	/// <summary>
	/// The sender's report on a transfer: the file's size and times, sent ahead of its data.
	/// </summary>
	[Serializable()]
	public class ResultInfo : SerializableBase, IMessageSerializer
	{
		private enum Field : int
		{
			TransferId = 0,
			TotalBytes = 1,
			StartTime = 2,
			EndTime = 3,
			Restart = 4,
			Flag = 5
		}

		public ResultInfo():base(6)
		{
			Flag = MessageFlag.None;
		}

		public Guid TransferId
		{
			get{ return (Guid)Properties[(int)Field.TransferId]; }
			set{ Properties[(int)Field.TransferId] = value; }
		}

		public long TotalBytes
		{
			get{ return (long)Properties[(int)Field.TotalBytes]; }
			set{ Properties[(int)Field.TotalBytes] = value; }
		}

		/// <summary>
		/// The file's creation time (UTC).
		/// </summary>
		public DateTime StartTime
		{
			get{ return (DateTime)Properties[(int)Field.StartTime]; }
			set{ Properties[(int)Field.StartTime] = value; }
		}

		/// <summary>
		/// The file's last write time (UTC).
		/// </summary>
		public DateTime EndTime
		{
			get{ return (DateTime)Properties[(int)Field.EndTime]; }
			set{ Properties[(int)Field.EndTime] = value; }
		}

		public bool Restart
		{
			get{ return (bool)Properties[(int)Field.Restart]; }
			set{ Properties[(int)Field.Restart] = value; }
		}

		public MessageFlag Flag
		{
			get{ return (MessageFlag)(int)Properties[(int)Field.Flag]; }
			set{ Properties[(int)Field.Flag] = (int)value; }
		}
	}

	/// <summary>
	/// The blocks of a transfer that the receiver asks for.
	/// </summary>
	[Serializable()]
	public class BlockInfo : SerializableBase, IMessageSerializer
	{
		private enum Field : int
		{
			TransferId = 0,
			BlockCount = 1,
			Blocks = 2
		}

		public BlockInfo():base(3)
		{}

		public Guid TransferId
		{
			get{ return (Guid)Properties[(int)Field.TransferId]; }
			set{ Properties[(int)Field.TransferId] = value; }
		}

		public int BlockCount
		{
			get{ return (int)Properties[(int)Field.BlockCount]; }
			set{ Properties[(int)Field.BlockCount] = value; }
		}

		public int[] Blocks
		{
			get{ return (int[])Properties[(int)Field.Blocks]; }
			set{ Properties[(int)Field.Blocks] = value; }
		}
	}

	/// <summary>
	/// A peer's request for one of our files: which file, for which transfer, from which offset.
	/// </summary>
	[Serializable()]
	public class TransferRequest : SerializableBase, IMessageSerializer
	{
		private enum Field : int
		{
			TransferId = 0,
			UserId = 1,
			SessionId = 2,
			FileName = 3,
			ReceivedBytes = 4
		}

		public TransferRequest():base(5)
		{
			SessionId = Guid.Empty;
			ReceivedBytes = 0;
		}

		public Guid TransferId
		{
			get{ return (Guid)Properties[(int)Field.TransferId]; }
			set{ Properties[(int)Field.TransferId] = value; }
		}

		/// <summary>
		/// The requesting user.
		/// </summary>
		public Guid UserId
		{
			get{ return (Guid)Properties[(int)Field.UserId]; }
			set{ Properties[(int)Field.UserId] = value; }
		}

		public Guid SessionId
		{
			get{ return (Guid)Properties[(int)Field.SessionId]; }
			set{ Properties[(int)Field.SessionId] = value; }
		}

		public string FileName
		{
			get{ return (string)Properties[(int)Field.FileName]; }
			set{ Properties[(int)Field.FileName] = value; }
		}

		public long ReceivedBytes
		{
			get{ return (long)Properties[(int)Field.ReceivedBytes]; }
			set{ Properties[(int)Field.ReceivedBytes] = value; }
		}
	}

	/// <summary>
	/// What a download asks of its sender; sent again when the download stalls.
	/// </summary>
	[Serializable()]
	public class TransferDescriptor : SerializableBase, IMessageSerializer
	{
		private enum Field : int
		{
			UserId = 0,
			SessionId = 1,
			TransferId = 2,
			FileName = 3,
			SourcePath = 4,
			Restart = 5,
			ReceivedBytes = 6,
			FileId = 7
		}

		public TransferDescriptor():base(8)
		{
			UserId = Guid.Empty;
			SessionId = Guid.Empty;
			Restart = false;
			ReceivedBytes = 0;
			FileId = Guid.Empty;
		}

		public Guid UserId
		{
			get{ return (Guid)Properties[(int)Field.UserId]; }
			set{ Properties[(int)Field.UserId] = value; }
		}

		public Guid SessionId
		{
			get{ return (Guid)Properties[(int)Field.SessionId]; }
			set{ Properties[(int)Field.SessionId] = value; }
		}

		public Guid TransferId
		{
			get{ return (Guid)Properties[(int)Field.TransferId]; }
			set{ Properties[(int)Field.TransferId] = value; }
		}

		public string FileName
		{
			get{ return (string)Properties[(int)Field.FileName]; }
			set{ Properties[(int)Field.FileName] = value; }
		}

		public string SourcePath
		{
			get{ return (string)Properties[(int)Field.SourcePath]; }
			set{ Properties[(int)Field.SourcePath] = value; }
		}

		public bool Restart
		{
			get{ return (bool)Properties[(int)Field.Restart]; }
			set{ Properties[(int)Field.Restart] = value; }
		}

		public long ReceivedBytes
		{
			get{ return (long)Properties[(int)Field.ReceivedBytes]; }
			set{ Properties[(int)Field.ReceivedBytes] = value; }
		}

		/// <summary>
		/// The file's id in the shared folder's list, by which the engine's clients know the download.
		/// </summary>
		public Guid FileId
		{
			get{ return (Guid)Properties[(int)Field.FileId]; }
			set{ Properties[(int)Field.FileId] = value; }
		}
	}

	/// <summary>
	/// Registers a node with the relay.
	/// </summary>
	[Serializable()]
	public class ClientMessage : SerializableBase, IMessageSerializer
	{
		private enum Field : int
		{
			NodeId = 0,
			PublicKey = 1
		}

		public ClientMessage():base(2)
		{}

		public Guid NodeId
		{
			get{ return (Guid)Properties[(int)Field.NodeId]; }
			set{ Properties[(int)Field.NodeId] = value; }
		}

		public string PublicKey
		{
			get{ return (string)Properties[(int)Field.PublicKey]; }
			set{ Properties[(int)Field.PublicKey] = value; }
		}
	}
}

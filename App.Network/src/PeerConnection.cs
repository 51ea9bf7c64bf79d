/*
 * Runs one encrypted session with a peer over a RelayClient. The public constructor starts the
 * session by sending a handshake, and OnDataReceived completes it when the signed key exchange
 * arrives. Create answers a handshake the peer started. Once established, incoming frames are
 * decrypted with the session key and handled on the thread pool. Outgoing messages wait in a
 * bounded queue that one write callback drains. A one-shot timer closes the session if it is still
 * not established after a minute, and Close unregisters it from ConnectionManager only if it is
 * the registered instance.
 */
using System;
using System.Net.Sockets;
using System.Collections;
using System.Text;
using System.Threading;
using System.Diagnostics;
using System.Security.Cryptography;
using BRINENOR.Common;
using BRINENOR.Common.Utility;
using Common = BRINENOR.Network.Common;
using SpeedSync;

namespace App.Network
{
	public class PeerConnection : ConnectionBase
	{
		/// <summary>
		/// Every frame starts with this header: destination id, source id, message type as three
		/// 16-byte Guids, then the body length as an 8-byte long at offset 48.
		/// </summary>
		const int _mi_in_vBlockHeaderLength = 56;
		RelayClient _remote_connection = null;
		System.Guid _peer_user_id;
		/// <summary>
		/// Stays null until a key is accepted or created; encryption and decryption both take fresh
		/// transforms from it.
		/// </summary>
		SymmetricAlgorithm _l_in_SessionKey = null;
		RSACryptoServiceProvider _o_in_s_PeerPublicKey = null;
		Timer _l_in_KeepAliveTimer = null;
		/// <summary>
		/// Set by Close, so error paths in sends and keepalives stop calling Disconnect again on a
		/// session already closing.
		/// </summary>
		bool _no_keepalive_for_session_deletion = false;
		/// <summary>
		/// True while a drain is pending or running, so Send starts at most one drain at a time.
		/// </summary>
		bool _l_in_isSendingMessages  = false;
		Queue _l_in_dataQueue = new Queue(5);

		private PeerConnection()
		{
			Kind = ConnectionKind.Peer;

            // A period of 0 makes the timer fire once, 60 seconds after construction.
            _l_in_KeepAliveTimer = new Timer(new TimerCallback(CloseSessionIfNoKeepalive), null, 60000, 0);
		}

		private PeerConnection(RelayClient _remote_connection, System.Guid peerUserID) : this()
		{
			LastActivity = DateTime.Now;
			this._remote_connection = _remote_connection;
			_peer_user_id = peerUserID;
			State = ConnectionState.WaitingForKey;
		}
		
		private PeerConnection(RelayClient _remote_connection, string peerUserID) : this(_remote_connection, new System.Guid(peerUserID))
		{
		}
		
		/// <summary>
		/// Starts a session from this side: the peer's product version is kept in Name and later
		/// used to serialize the handshake. SendKeyExchange moves the state on to WaitingForKey.
		/// </summary>
		public PeerConnection(RelayClient _remote_connection, System.Guid peerUserID, RSACryptoServiceProvider peerPublicKey, string peerProductVersion) : this()
		{
			LastActivity = DateTime.Now;
			this._remote_connection = _remote_connection;
			_peer_user_id = peerUserID;
			_o_in_s_PeerPublicKey = peerPublicKey;
            Name = peerProductVersion;
			State = ConnectionState.WaitingForResponse;
			SendKeyExchange();
		}

		public PeerConnection(RelayClient _remote_connection, string peerUserID, RSACryptoServiceProvider peerPublicKey, string peerProductVersion)
            : this(_remote_connection, new System.Guid(peerUserID), peerPublicKey, peerProductVersion)
		{
		}

		/// <summary>
		/// Opens the session that a peer asked for through the relay: answers its handshake with a
		/// session key encrypted with its public key and signed with ours. Without a common cipher
		/// the answer is a refusal and no session is kept.
		/// </summary>
		internal static void Create(RelayClient _remote_connection, Common.HandshakeMessage handshake)
		{
			PeerConnection session = new PeerConnection(_remote_connection, handshake.UserId);
			session.Name = handshake.ProductVersion;
			session._o_in_s_PeerPublicKey = new RSACryptoServiceProvider();
			session._o_in_s_PeerPublicKey.FromXmlString(handshake.PublicKey);
			Common.SymmetricAlgorithmType used;
			byte[] sendData;
			session._l_in_SessionKey = CryptoHelper.AnswerHandshake(handshake, session._o_in_s_PeerPublicKey, out used, out sendData);
			session.SendEncryptedData(sendData);
			if (session._l_in_SessionKey == null)
			{
				session.Disconnect();
				return;
			}
			// The session is registered and announced only after the key exists, so nothing sends
			// on it without a session key.
			session.ConnectionInfo = used;
			session.State = ConnectionState.Established;
			ConnectionManager.Register(handshake.UserId, session);
			ThreadPool.QueueUserWorkItem(new WaitCallback(session.NotifyStateChanged));
		}

		/// <summary>
		/// Sends the bytes unchanged; with no connected relay the session closes instead.
		/// </summary>
		private void SendEncryptedData(byte[] dataToSend)
		{
			if (this._remote_connection != null && this._remote_connection.IsConnected())
			{
				this._remote_connection.SendData(dataToSend);
			}
			else
			{
                Disconnect();
			}
		}

		/// <summary>
		/// Starts a drain by issuing a zero-length BeginWrite, so the queued messages go out in
		/// MessageSendComplete on the I/O callback. Both callers hold the queue lock, which keeps
		/// the flag check and its reset in order.
		/// </summary>
		private void SendBufferedMessageIfThereIs()
		{
			if (_l_in_dataQueue == null || _l_in_dataQueue.Count == 0)
			{
				return;
			}

			try
			{
				if (!_l_in_isSendingMessages)
				{
					_l_in_isSendingMessages = true;
					//NOTE: WATCH THE BUFFER LIMIT ON THE SOCKET!
					byte[] buffer = new byte[0];
					_remote_connection.GetStream().BeginWrite(buffer, 0, 0, new AsyncCallback(MessageSendComplete), null);
				}
			}
			catch (Exception e)
			{
				if (!_no_keepalive_for_session_deletion)
				{
					Disconnect();
				}
				System.Diagnostics.Trace.WriteLine("7089: " + e.ToString());
			}
		}
		/// <summary>
		/// Takes each message off the queue under the lock and encrypts its body with a new
		/// encryptor. It fills the header and sends the result. For example, a 112-byte encrypted
		/// body gives a 168-byte frame with 112 at offset 48.
		/// </summary>
		private void MessageSendComplete(IAsyncResult ar)
		{
			try
			{
				_remote_connection.GetStream().EndWrite(ar);
				while (_l_in_dataQueue.Count > 0)
				{
					Common.ObjectMessage data = null;
					lock (_l_in_dataQueue.SyncRoot)
					{
						data = (Common.ObjectMessage)_l_in_dataQueue.Dequeue();
					}
					byte[] encryptedBody;
					byte[] sendData;
					if (data.Data != null)
					{
						encryptedBody = CryptoHelper.Encrypt(data.Data, _l_in_SessionKey.CreateEncryptor());
						sendData = new byte[_mi_in_vBlockHeaderLength + encryptedBody.Length];
						System.Array.Copy(encryptedBody, 0, sendData, _mi_in_vBlockHeaderLength, encryptedBody.Length);
						System.Array.Copy(ByteConverter.GetBytes((long)encryptedBody.Length), 0, sendData, 48, 8);
					}
					else
					{
						sendData = new byte[_mi_in_vBlockHeaderLength];
						byte[] zeroLenght = ByteConverter.GetBytes(0L);
						System.Array.Copy(zeroLenght, 0, sendData, 48, 8);
					}

					System.Array.Copy(data.ToUserId.ToByteArray(), 0, sendData, 0, 16);
					System.Array.Copy(data.FromUserId.ToByteArray(), 0, sendData, 16, 16);
					System.Array.Copy(data.ObjectType.ToByteArray(), 0, sendData, 32, 16);
					SendEncryptedData(sendData);
				}
			}
			catch (Exception e)
			{
				if (!_no_keepalive_for_session_deletion)
				{
					Disconnect();
				}
				System.Diagnostics.Trace.WriteLine("7090: " + e.ToString());
			}
			finally
			{
				// Cleared under the queue lock; a message queued after the loop saw the queue empty starts a new drain here.
				lock (_l_in_dataQueue.SyncRoot)
				{
					_l_in_isSendingMessages = false;
					SendBufferedMessageIfThereIs();
				}
			}
		}
		/// <summary>
		/// Offers every cipher supported here, prefers Rijndael, asks for KEY_SIZE as the minimum
		/// and carries our public key. The peer then encrypts the session key it picks and signs
		/// its answer.
		/// </summary>
		private void SendKeyExchange()
		{
			Common.HandshakeMessage exchange = new Common.HandshakeMessage();

			exchange.UserId = ConnectionManager.LocalUserId;
			exchange.SupportedCiphers = Common.CipherFactory.GetSupportedCiphers();
			exchange.Cipher = Common.CipherFactory.GetRijndaelAlgorithm();
			exchange.MinKeyLength = Common.CipherFactory.KEY_SIZE;
			exchange.ProductVersion = ConnectionManager.LocalDeviceId;
			exchange.SetPublicKey(ConnectionManager.PrivateKey);
			byte[] exchangeBytes = exchange.Serialize(Name);
			byte[] sendData = new byte[_mi_in_vBlockHeaderLength + exchangeBytes.Length];
			System.Array.Copy(_peer_user_id.ToByteArray(), 0, sendData, 0, 16);
			
			System.Array.Copy(exchange.UserId.ToByteArray(), 0, sendData, 16, 16);
            System.Array.Copy(Common.MessageTypes.Handshake.ToByteArray(), 0, sendData, 32, 16);
			System.Array.Copy(ByteConverter.GetBytes((long)exchangeBytes.Length), 0, sendData, 48, 8);
			System.Array.Copy(exchangeBytes, 0, sendData, _mi_in_vBlockHeaderLength, exchangeBytes.Length);
			SendEncryptedData(sendData);
			State = ConnectionState.WaitingForKey;

		}

		/// <summary>
		/// Runs on the thread pool; Transfer and TransferComplete differ only in the final flag
		/// passed on. Types not handled here go to ConnectionManager, and any failure closes the
		/// session.
		/// </summary>
		private void HandleNetMessage(object state)
		{
			try
			{
				ChannelMessage message = (ChannelMessage)state;
				if (message.MessageType == Common.MessageTypes.Transfer)
				{
					TransferManager.ProcessReceivedData((byte[])message.Payload, false);
				}
				else if (message.MessageType == Common.MessageTypes.TransferComplete)
				{
					TransferManager.ProcessReceivedData((byte[])message.Payload, true);
				}
				else if (message.MessageType == Common.MessageTypes.TransferRequest)
				{
					Common.TransferRequest request = new Common.TransferRequest();
					request.Deserialize((byte[])message.Payload);
					TransferManager.HandleRequest(request);
				}
				else if (message.MessageType == Common.MessageTypes.BlockInfo)
				{
					Common.BlockInfo blockInfo = new Common.BlockInfo();
					blockInfo.Deserialize((byte[])message.Payload);
					TransferManager.ApplyBlockInfo(blockInfo);
				}
				else
				{
					ConnectionManager.GetInstance().DispatchMessage(_peer_user_id, message.MessageType, (byte[])message.Payload);
				}
			}
			catch (Exception e)
			{
				System.Diagnostics.Trace.WriteLine("7094: " + e.ToString());
				Disconnect();
			}
		}

		private void NotifyStateChanged(object state)
		{
			ConnectionManager.GetInstance().OnConnectionStateChanged(_peer_user_id);
		}

		/// <summary>
		/// Runs once; after a minute it closes a session that never reached Established, and it
		/// disposes the timer in either case.
		/// </summary>
		private void CloseSessionIfNoKeepalive(object state)
		{
			if (State != ConnectionState.Established)
			{
				Disconnect();
			}
			_l_in_KeepAliveTimer.Dispose();
			_l_in_KeepAliveTimer = null;
		}

        /// <summary>
        /// Key exchange frames arrive without session encryption and must carry no flag and a
        /// signature that verifies with the peer's public key. Otherwise the session closes. Their
        /// key and IV are unwrapped with our private RSA key. All other frames are decrypted with
        /// the session key.
        /// </summary>
        internal void OnDataReceived(System.Guid streamID, byte[] userData)
        {
            if (streamID.Equals(Common.MessageTypes.KeyExchange))
            {
                Common.KeyExchangeMessage keyMessage = new Common.KeyExchangeMessage();
                keyMessage.Deserialize(userData);
                if (keyMessage.Flag != Common.MessageFlag.None || !keyMessage.VerifySignature(_o_in_s_PeerPublicKey))
                {
                    Disconnect();
                    return;
                }
                _l_in_SessionKey = Common.CipherFactory.CreateAlgorithm(keyMessage.Cipher);
                if (_l_in_SessionKey == null)
                {
                    Disconnect();
                    return;
                }
                _l_in_SessionKey.Key = (byte[])CryptoHelper.Decrypt(keyMessage.EncryptedKey, ConnectionManager.PrivateKey);
                _l_in_SessionKey.IV = (byte[])CryptoHelper.Decrypt(keyMessage.EncryptedIV, ConnectionManager.PrivateKey);
                ConnectionInfo = keyMessage.Cipher;
                State = ConnectionState.Established;
                ThreadPool.QueueUserWorkItem(new WaitCallback(NotifyStateChanged));
                return;
            }

			byte[] plaintextData = (byte[])CryptoHelper.Decrypt(userData, _l_in_SessionKey.CreateDecryptor());

            if (streamID.Equals(Common.MessageTypes.ResultInfo))
            {
                Common.ResultInfo resultInfo = new Common.ResultInfo();
                resultInfo.Deserialize(plaintextData);
                // Unflagged progress results are applied inline; flagged ones go the same way as
                // other messages.
                if (resultInfo.Flag == Common.MessageFlag.None)
                {
                    TransferManager.UpdateItemProgress(resultInfo);
                    return;
                }
            }

            ThreadPool.QueueUserWorkItem(new WaitCallback(HandleNetMessage), new ChannelMessage(streamID, plaintextData));
        }

        internal override int QueuedCount()
        {
            if (_l_in_dataQueue == null)
                return 0;
            return _l_in_dataQueue.Count;
        }

        internal override int QueryBufferSize()
        {
            return _remote_connection.SendBufferSize;
        }

        /// <summary>
        /// State and flag are set first so concurrent error paths see the session as closing. If
        /// another instance is registered for this peer, skipCleanup is forced to true. That skips
        /// the notification and the removal of transfer items that belong to the newer session. The
        /// queue is cleared in every case.
        /// </summary>
        internal override void Close(bool skipCleanup)
        {
            State = ConnectionState.Closing;
            _no_keepalive_for_session_deletion = true;
            lock (ConnectionManager.Connections.SyncRoot)
            {
                object tempSession;
                tempSession = ConnectionManager.Connections[_peer_user_id];
                if (tempSession != null && tempSession == this)
                {
                    ConnectionManager.Connections.Remove(_peer_user_id);
                }
                else
                {
                    //the registered connection is another one, so it is not cleaned up here
                    skipCleanup = true;
                }
            }
            this._l_in_dataQueue.Clear();
            if (!skipCleanup)
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(NotifyStateChanged));
                TransferManager.RemoveItems(_peer_user_id);
            }
        }

        /// <summary>
        /// Returns false once 30 messages are waiting, leaving it to the caller to retry later.
        /// </summary>
        public override bool Send(Common.ObjectMessage sd)
        {
            lock (_l_in_dataQueue.SyncRoot)
            { 
                if (_l_in_dataQueue.Count < 30)
                {
                    _l_in_dataQueue.Enqueue(sd);
                    SendBufferedMessageIfThereIs();
                    return true;
                }
                return false;
            }
			
		}

		/// <summary>
		/// Writes the encrypted length into the caller's header array at offset 48, so the header
		/// must be at least 56 bytes long and is changed in place. The result is what the relay's
		/// SendData returns.
		/// </summary>
		public override bool Send(byte[] header, byte[] body)
		{
			if (_remote_connection != null)
			{
				RelayClient _l_temp_socket = _remote_connection;
				if (_l_temp_socket != null && _l_temp_socket.IsConnected())
				{
					byte[] encryptedBody = CryptoHelper.Encrypt(body, _l_in_SessionKey.CreateEncryptor());
					byte[] sendData = new byte[header.Length+encryptedBody.Length];

					byte[] encryptedLength = ByteConverter.GetBytes((long)encryptedBody.Length);
					System.Array.Copy(encryptedLength, 0, header, 48, 8);

					header.CopyTo(sendData, 0);
					encryptedBody.CopyTo(sendData, header.Length);

					return  _remote_connection.SendData(sendData);
				}
			}

			Disconnect();
			return false;
		}
		/// <summary>
		/// Sends a bare header of type KeepAlive with length 0, using fromUserID as the source;
		/// nothing is sent once the session is closing.
		/// </summary>
		public override void SendKeepAlive(System.Guid fromUserID)
		{
            if (_remote_connection == null || !_remote_connection.IsConnected())
            {
                if (!_no_keepalive_for_session_deletion)
                {
                    Disconnect();
                }
                return;
            }
            
            try
			{
				if (!_no_keepalive_for_session_deletion)
				{
					byte[] data = new byte[_mi_in_vBlockHeaderLength];

					byte[] peerID = _peer_user_id.ToByteArray();
					System.Guid controlID = Common.MessageTypes.KeepAlive;
					System.Array.Copy(controlID.ToByteArray(), 0, data, 32, 16);

					byte[] zeroLenght = ByteConverter.GetBytes(0L);

					System.Array.Copy(peerID, 0, data, 0, 16);
					System.Array.Copy(fromUserID.ToByteArray(), 0, data, 16, 16);

					System.Array.Copy(zeroLenght, 0, data, 48, 8); 
					
					SendEncryptedData(data);
				}
			}
			catch(Exception e)
			{
				if (!_no_keepalive_for_session_deletion)
				{
					Disconnect();
				}
				System.Diagnostics.Trace.WriteLine("7092: " + e.ToString());
			}
		}

        /// <summary>
        /// Runs full cleanup unless Close finds another instance registered for the peer.
        /// </summary>
        public override void Disconnect()
        {
            Close(false);
        }
    }

    class CryptoKeys
    {
        internal byte[] Key;
        internal byte[] Iv;

        /// <summary>
        /// Stores the given arrays as they are.
        /// </summary>
        internal CryptoKeys(byte[] newKey, byte[] newIV)
        {
            Key = newKey;
            Iv = newIV;
        }
    }

    /// <summary>
    /// Pairs a message type with its payload for the hand-off to the thread pool; HandleNetMessage
    /// casts Payload to byte[].
    /// </summary>
    internal class ChannelMessage
    {
        public System.Guid MessageType;
        public object Payload;

        public ChannelMessage(System.Guid newType, object newData)
        {
            MessageType = newType;
            Payload = newData;
        }
    }

    /// <summary>
    /// The Serializable attribute lets runtime serializers write all these public fields.
    /// </summary>
    [System.Serializable]
    public class PeerInfo
    {
        public string Name;
        public System.Guid UserId;
        public System.Guid SessionId;
        public System.Guid ClientId;
        public System.Guid ServerId;
        public short Port;
        public ItemKind Category;
        public ItemState Status;
        public long CreatedTicks;
        public long LastSeenTicks;
        public System.Guid FileId;
        public PeerInfo() { }
    }
}

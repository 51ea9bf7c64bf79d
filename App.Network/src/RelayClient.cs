namespace App.Network
{
    using System;
    using System.IO;
    using System.Text;
    using System.Threading;
    using System.Net.Sockets;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    using System.Diagnostics;
    using BRINENOR.Network.Common ;
    using BRINENOR.Common.Utility ;
    using App.Directory.Common;

    #region legacy code for ConnectToTransportSocket

    public sealed partial class RelayClient : IConnection
    {
        /// <summary>
        /// fixed length of relay control packets
        /// </summary>
        private const int relayLengthFixedRC = 56;

        #region Private Variables
        /// <summary>
        /// used for receiving data off of the socket
        /// </summary>
        private byte[] _receiveBuffer;
        
        /// <summary>
        /// only a single instance of RelayClient can exist at a time for each Client/Shared Object
        /// </summary>
        private static RelayClient _transportLayer = null;

        private System.Net.Sockets.TcpClient _client;
        private System.Net.Sockets.NetworkStream _netStream;

        internal int SendBufferSize
        {
            // Throws once Shutdown has cleared _client.
            get { return _client.SendBufferSize; }
        }
        internal int ReceiveBufferSize
        {
            get { return _client.ReceiveBufferSize; }
        }

        private string _remoteHost = "";
        private int _remotePort = 80;
        private bool _socketError = false;

        #endregion

        private RelayClient()
        {
            // Holds exactly one 56-byte control header per read.
            _receiveBuffer = new byte[relayLengthFixedRC];
        }

        #region Private Connection Methods

        /// <summary>
        /// Sends client's id and public key to the relay
        /// </summary>
        private void SendClientDataMessage()
        {
            ClientMessage clientData = new ClientMessage();
            clientData.NodeId = ConnectionManager.LocalUserId;
            clientData.PublicKey = Md5Hash.HashString(ConnectionManager.PublicKey, Encoding.UTF8);
            try
            {
                byte[] message = clientData.Serialize();
                // The payload starts right after the fixed header, at offset 56.
                byte[] request = new byte[relayLengthFixedRC + message.Length];
                // The 56-byte header is laid out as a 16-byte session id, a 16-byte node id, a
                // 16-byte message type and an 8-byte payload length (16+16+16+8 = 56). The
                // client-data message uses an empty session id.
                System.Array.Copy(Guid.Empty.ToByteArray(), 0, request, 0, 16);
                System.Array.Copy(ConnectionManager.LocalUserId.ToByteArray(), 0, request, 16, 16);
                System.Array.Copy(MessageTypes.CLIENT_DATA_MESSAGE.ToByteArray(), 0, request, 32, 16);
                System.Array.Copy(ByteConverter.GetBytes((long)message.Length), 0, request, 48, 8);
                System.Array.Copy(message, 0, request, relayLengthFixedRC, message.Length);
                SendData(request);
            }
            catch (Exception ex)
            {
                Shutdown();
                Trace.WriteLine("7081: " + ex.ToString());
            }
        }

        /// <summary>
        /// This method runs in an independent thread but connects to the designated transport socket
        /// </summary>
        private void Connect()
        {
            // Connection threads started by ConnectAsync can overlap. The lock plus the
            // IsConnected check lets only the first one build the socket.
            lock (this)
            {
                try
                {
                    if (ConnectionManager.SdModuleState)
                    {
                        if (IsConnected())
                        {
                            return;
                        }
                        _client = new System.Net.Sockets.TcpClient();
                        // let's increase the buffer size on the socket 
                        _client.SendBufferSize = g_SEND_BUFFER_SIZE;
                        // Buffer sizes are set before Connect. SendData also uses SendBufferSize
                        // as its starting chunk size.
                        _client.ReceiveBufferSize = g_RECIEVE_BUFFER_SIZE;

                        _client.Connect(_remoteHost, _remotePort);
                        // Clears the error left by an earlier Shutdown. SendData returns false
                        // while the flag is set, so this must happen before SendClientDataMessage.
                        _socketError = false;
                        _netStream = _client.GetStream();

                        // The node id and public key are registered before anyone is told the
                        // relay is up.
                        SendClientDataMessage();
                        ConnectionManager.OnConnected(this);
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("7083: Relay Connection Failed: " + ex.ToString());
                }
            }
        }

        /// <summary>
        /// Utilized by Relay Controls to supply certificates
        /// </summary>
        /// <param name="guid"></param>
        private void GetCreds(object guid)
        {
            // The parameter is typed object so the method fits a thread-start or callback
            // signature. It must be a boxed Guid.
            Guid g = (Guid)guid;

            // used to query directory system for a Public Key
            NodePropertiesList  npl = new NodePropertiesList();

            // used to house credentials
            NodeCredentials  ndl;

            npl.UserId				= g.ToString();

            ndl						= NodeProperties.GetPublicKey(npl);

            // Connections are replaced only when the directory knows the node.
            if (ndl != null && ndl.Found)
            {
                lock (ConnectionManager.Connections.SyncRoot)
                {
                    ConnectionBase c;
                    c = (ConnectionBase)ConnectionManager.Connections[g];

                    // An existing peer connection is dropped so that a new connection can be built
                    // with the fetched key.
                    if (c is PeerConnection && c != null)
                    {
                        c.Disconnect();
                        c = null;
                    }
					
                    // Only an absent entry or one in StatusReset is replaced. The lock makes this
                    // check and the store one step.
                    if (c == null || c.State == ConnectionState.StatusReset)
                    {
                        RSACryptoServiceProvider pub = new RSACryptoServiceProvider();
                        pub.FromXmlString(ndl.PublicKey);
                        ConnectionManager.Connections[g] = TcpConnection.Create(
                            g,
                            ndl.Host,
                            ndl.Port,
                            pub,
                            ndl.ProductVersion);
                    }
                }
            }
        }

        /// <summary>
        /// Creates a peer connection from an accepted handshake
        /// </summary>
        /// <param name="certs"></param>
        private void ProcessAcceptReply(object certs)
        {
            PeerConnection.Create(this, (HandshakeMessage)certs);
        }

        #endregion Private Connection Methods

        /// <summary>
        /// Writes a packet to the relay, splitting it into chunks of the socket's send buffer size
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        internal bool SendData(byte[] data)
        {
            if (_socketError || !ConnectionManager.SdModuleState)
                return false;

            try
            {
                // Serializes writers on the shared stream so chunks from different packets are not
                // interleaved on the wire.
                lock (_netStream)
                {
                    int chunkSize = _client.SendBufferSize;
                    bool retry = false;
                    int chunks = 1, sent = 0;
                    do
                    {
                        try
                        {
                            // sent counts the bytes already written.
                            if (data.Length - sent > chunkSize)
                            {
                                // Sends ceil(len / chunkSize) - 1 full chunks, then the remainder.
                                // With 70000 bytes and 32768-byte chunks that is 2 full chunks
                                // (65536 bytes) and a last write of 4464 bytes. An exact multiple
                                // such as 65536 gives 1 full chunk and a last write of 32768
                                // bytes, so the last write is never empty.
                                chunks = (int)Math.Ceiling((double)(data.Length - sent) / chunkSize) - 1;
                                for (int i = 0; i < chunks; i++, sent += chunkSize)
                                {
                                    _netStream.Write(data, sent, chunkSize);
                                }
                                _netStream.Write(data, sent, data.Length - sent);
                            }
                            else
                            {
                                _netStream.Write(data, sent, data.Length - sent);
                            }
                            retry = false;
                        }
                        catch (IOException ioEx)
                        {
                            // no buffer space available: retry with smaller chunks
                            if (ioEx.InnerException is SocketException &&
                                ((SocketException)ioEx.InnerException).ErrorCode == 10055)
                            {
                                // Error 10055 is WSAENOBUFS. Clamping to the bytes left first
                                // makes the halving shrink the writes even when they fitted
                                // in one chunk. For example, 100 bytes with a 32768-byte chunk
                                // size retries at 50 bytes rather than at 16384. Each retry goes
                                // on from the bytes already written with the smaller chunk size;
                                // a chunk size that cannot be halved any more fails the send.
                                if (data.Length - sent < chunkSize)
                                    chunkSize = data.Length - sent;
                                chunkSize /= 2;
                                if (chunkSize == 0)
                                    throw;
                                retry = true;
                            }
                            else
                            {
                                throw;
                            }
                        }
                    } while (retry);
                }
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("7084: Socket Send Exception: " + ex.ToString());
                if (!_socketError)
                    Shutdown();
                return false;
            }
        }

        internal void SendSessionNotice(Guid sessionId)
        {
            if (_socketError)
                return;

            lock (this)
            {
                try
                {
                    if (IsConnected())
                    {
                        // A header-only packet with payload length 0. It is written straight to
                        // the stream without chunking, under the stream's lock as SendData writes.
                        byte[] packet = new byte[relayLengthFixedRC];
                        System.Array.Copy(sessionId.ToByteArray(), 0, packet, 0, 16);
                        System.Array.Copy(ConnectionManager.LocalUserId.ToByteArray(), 0, packet, 16, 16);
                        System.Array.Copy(MessageTypes.SESSION_NOTICE.ToByteArray(), 0, packet, 32, 16);
                        System.Array.Copy(ByteConverter.GetBytes(0L), 0, packet, 48, 8);
                        lock (_netStream)
                            _netStream.Write(packet, 0, packet.Length);
                    }
                }
                catch (Exception ex)
                {
                    Shutdown();
                    Trace.WriteLine("7085: " + ex.ToString());
                }
            }
        }

        internal void SendDisconnect(Guid sessionId)
        {
            try
            {
                // Skipped when no stream was ever opened.
                if (_netStream != null)
                {
                    byte[] packet = new byte[relayLengthFixedRC];
                    System.Array.Copy(sessionId.ToByteArray(), 0, packet, 0, 16);
                    System.Array.Copy(ConnectionManager.LocalUserId.ToByteArray(), 0, packet, 16, 16);
                    System.Array.Copy(MessageTypes.DISCONNECT.ToByteArray(), 0, packet, 32, 16);
                    System.Array.Copy(ByteConverter.GetBytes(0L), 0, packet, 48, 8);
                    // Written straight to the stream: SendData refuses once Shutdown has set _socketError.
                    _netStream.Write(packet, 0, packet.Length);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("7086: " + ex.ToString());
            }
        }

        internal void SendPing(Guid destination)
        {
            if (_socketError)
                return;

            try
            {
                if (IsConnected())
                {
                    byte[] packet = new byte[relayLengthFixedRC];
                    System.Array.Copy(Guid.Empty.ToByteArray(), 0, packet, 0, 16);
                    System.Array.Copy(destination.ToByteArray(), 0, packet, 16, 16);
                    System.Array.Copy(MessageTypes.PING.ToByteArray(), 0, packet, 32, 16);
                    System.Array.Copy(ByteConverter.GetBytes(0L), 0, packet, 48, 8);
                    // SendData has shut the socket down when it fails: reconnect as below.
                    if (!SendData(packet) && ConnectionManager.SdModuleState)
                        ConnectAsync();
                }
            }
            catch (Exception ex)
            {
                // A failed ping tears the socket down and starts a reconnect, but only while the
                // module is enabled.
                if (!_socketError)
                    Shutdown();
                if (ConnectionManager.SdModuleState)
                    ConnectAsync();
                Trace.WriteLine("7087: " + ex.ToString());
            }
        }

        /// <summary>
        /// grants access to the networkstream object reference
        /// </summary>
        internal System.Net.Sockets.NetworkStream GetStream()
        {
            return _netStream;
        }

        /// <summary>
        /// Begins an asynchronous read of the next relay control header
        /// </summary>
        public void StartReceive()
        {
            if (!ConnectionManager.SdModuleState)
                return;

            if (!IsConnected())
                return;

            try
            {
                // Reads at most one header length into the shared buffer.
                _netStream.BeginRead(
                    this._receiveBuffer,
                    0,
                    relayLengthFixedRC,
                    new AsyncCallback(this.ReadCallback),
                    _netStream);
            }
            catch (Exception ex)
            {
                Shutdown();
                Trace.WriteLine("7088: " + ex.ToString());
            }
        }

        /// <summary>
        /// Class accessor for Client/SharedObjects to aquire a RelayClient object
        /// </summary>
        /// <param name="serverAddress">Remote host that the Transport Layer will interface with</param>
        /// <param name="port">Remote host port</param>
        /// <returns>Instance of the Transport Layer</returns>
        public static RelayClient GetInstance(string serverAddress, int port)
        {
            // One instance per process. Every call overwrites host and port on that instance, and
            // the new values only take effect on the next Connect.
            if (_transportLayer == null)
                _transportLayer = new RelayClient();

            _transportLayer._remoteHost = serverAddress;
            _transportLayer._remotePort = port;
            return _transportLayer;
        }

        /// <summary>
        /// Creates new thread to handle socket connectivity within Transport Layer
        /// </summary>
        public void ConnectAsync()
        {
            Thread transportThread = new Thread(new ThreadStart(Connect));
            // A background thread does not keep the process alive while a connect blocks.
            transportThread.IsBackground = true;
            transportThread.Start();
        }

        /// <summary>
        /// Utility function to determine the state of the underlying socket
        /// </summary>
        /// <returns></returns>
        public bool IsConnected()
        {
            try
            {
                // This only checks local state. It does not detect a peer that has dropped the
                // connection without an error on this side.
                if (!_socketError &&				// socket open?
                    _client != null &&				// socket valid?
                    _netStream != null)				// connected?
                {
                    return true;
                }
            }
            catch (Exception)
            {
                Shutdown();	// flush the socket
            }

            return false;					// false is when things dont work
        }

        /// <summary>
        /// Allows a client to disconnect
        /// </summary>
        public void Shutdown()
        {
            // Set first so that a send failing during shutdown sees the flag, and the guards in
            // SendData and SendPing do not call Shutdown again.
            _socketError = true;

            // tell the as we're leaving
            SendDisconnect(Guid.Empty);

            if (_netStream != null)
                _netStream.Close();

            _netStream  = null;

            if (_client != null)
                _client.Close();

            _client     = null;
        }

        /// <summary>
        /// 32 KB (32768 bytes) for each direction.
        /// </summary>
        static readonly int g_SEND_BUFFER_SIZE		= 32 * 1024;
        static readonly int g_RECIEVE_BUFFER_SIZE	= 32 * 1024;
    }

    #endregion legacy code for ConnectToTransportSocket
}

namespace App.Network {
    /// <summary>
    /// Implements the communications between the client and the server.
    /// </summary>
    public partial class TcpConnection : App.Network.ConnectionBase, App.Network.IConnection {
        /// <summary>
        /// Used in TcpClient, it defines the size of the send buffer.
        /// </summary>
        private static readonly int SendBufferLength = 65536;

        /// <summary>
        /// Used in TcpClient, it defines the size of the receive buffer.
        /// </summary>
        private static readonly int ReceiveBufferLength = 65536;

        /// <summary>
        /// Defines the length of the header.  This is defined as 16 bytes receivers user id, 16 bytes sending users id, 16 bytes message type, and 8 bytes defining the body length.
        /// </summary>
        private const int HeaderLength = 56;

        /// <summary>
        /// Connection to the remote host.
        /// </summary>
        private System.Net.Sockets.TcpClient client;

        /// <summary>
        /// Remote host
        /// </summary>
        private string host;

        /// <summary>
        /// Port the remote host will be connecting on.
        /// </summary>
        private int port;

        /// <summary>
        /// The user defining this connection.
        /// </summary>
        private System.Guid userId;

        private App.Network.CryptoKeys keys;

        /// <summary>
        /// The encryption service used to encrypt communications.
        /// </summary>
        private System.Security.Cryptography.SymmetricAlgorithm cipher;

        /// <summary>
        /// The RSA key container used by this connection.
        /// </summary>
        private System.Security.Cryptography.RSACryptoServiceProvider rsa;

        /// <summary>
        /// The I/O connection to the remote host.
        /// </summary>
        private System.Net.Sockets.NetworkStream stream;

        /// <summary>
        /// The timer which keeps track of when the connection is stale.
        /// </summary>
        private System.Threading.Timer staleTimer;

        /// <summary>
        /// The read data buffer.
        /// </summary>
        private byte[] readBuffer;

        /// <summary>
        /// Has this connection been closed?
        /// </summary>
        private bool closed = false;

        /// <summary>
        /// Is the asynchronous send thread active?
        /// </summary>
        private bool sending = false;

        /// <summary>
        /// A queue of messages that are to be sent.
        /// </summary>
        private System.Collections.Queue sendQueue = new System.Collections.Queue(5);

        /// <summary>
        /// (Do not use this constructor) used in the static Create method of most connection types.
        /// </summary>
        public TcpConnection() {
            this.Kind = App.Network.ConnectionKind.Tcp;
            // Sized for one 56-byte header, because every read starts with a header.
            this.readBuffer = new byte[HeaderLength];
        }

        /// <summary>
        /// Connect to the specified host; initializes both the send and receive buffer.
        /// </summary>
        private void ConnectToHost() {
            // Runs on the background thread started by Create. Buffer sizes are set before Connect
            // so they apply to the new socket.
            try {
                this.client.ReceiveBufferSize = ReceiveBufferLength;
                this.client.SendBufferSize = SendBufferLength;
                this.client.Connect(this.host, this.port);
                this.State = App.Network.ConnectionState.Connected;
                this.LastActivity = System.DateTime.Now;
                // The stream must exist before SendHandshake, which writes to it through SendRaw.
                this.stream = this.client.GetStream();
                App.Network.ConnectionManager.OnConnected(this);
                // The handshake goes last; it moves State from Connected to Identifying.
                this.SendHandshake();
            } catch (System.Net.Sockets.SocketException) {
                // Error connecting to host.  Look the user up in the directory and fall back to a peer connection.
                try {
                    // The fallback runs only when this manager flag is set. The flag is checked
                    // again inside the lock below.
                    bool t = App.Network.ConnectionManager.SdModuleState;
                    App.Directory.Common.NodeCredentials n = null;
                    if (t) {
                        var recReq = new App.Directory.Common.NodePropertiesList();
                        recReq.UserId = this.userId.ToString();
                        n = App.Directory.Common.NodeProperties.GetPublicKey(recReq);
                        if (n != null && n.Found) {
                            // A peer connection is swapped in only if the user's slot is empty or
                            // still holds this connection, so a connection stored there by another
                            // path is kept.
                            lock (App.Network.ConnectionManager.Connections.SyncRoot) {
                                App.Network.ConnectionBase o = (App.Network.ConnectionBase)App.Network.ConnectionManager.Connections[this.userId];
                                if ((o == null || o == this) && App.Network.ConnectionManager.SdModuleState) {
                                    // Disconnect re-enters the lock on Connections.SyncRoot on this same
                                    // thread, which Monitor allows. Close then removes this entry
                                    // and raises the disconnect notice before the peer connection
                                    // is stored.
                                    if (o == this)
                                        o.Disconnect();
                                    System.Security.Cryptography.RSACryptoServiceProvider r = new System.Security.Cryptography.RSACryptoServiceProvider();
                                    r.FromXmlString(n.PublicKey);
                                    App.Network.ConnectionManager.Connections[this.userId] = new App.Network.PeerConnection(App.Network.ConnectionManager.GetRelay(), n.UserId, r, n.ProductVersion);
                                }
                            }
                        }

                        // Runs whenever the fallback flag was set, whether or not a peer
                        // connection was installed.
                        if (!App.Network.ConnectionManager.IsRelayDisconnected)
                            App.Network.ConnectionManager.SendSessionNotice(this.userId);
                    }
                } catch (System.Exception erro) {
                    // Failures in the fallback are only traced, and State is not changed here.
                    System.Diagnostics.Trace.WriteLine("7062: " + erro.ToString());
                }
            } catch (System.Exception ex) {
                // Any other failure is only traced; nothing disconnects here.
                System.Diagnostics.Trace.WriteLine("7063: " + ex.ToString());
            }
        }

        /// <summary>
        /// Starts sending the queued messages if no send is active.
        /// </summary>
        private void BeginSendQueue() {
            if (this.sendQueue == null || this.sendQueue.Count == 0)
                return;
            try {
                // Only one drain runs at a time: the flag is raised here and cleared in the
                // finally block of OnWriteComplete. The zero-byte BeginWrite writes nothing; its
                // only job is to get OnWriteComplete called, and that method drains the queue.
                if (!this.sending) {
                    this.sending = true;
                    byte[] t = new byte[0];
                    this.stream.BeginWrite(t, 0, 0, this.OnWriteComplete, null);
                }
            } catch (System.Exception ex) {
                if (!this.closed)
                    this.Disconnect();

                System.Diagnostics.Trace.WriteLine("7064: " + ex.ToString());
            }
        }

        /// <summary>
        /// All purpose socket send method.
        /// </summary>
        /// <param name="data"></param>
        private bool SendRaw(byte[] data) {
            // Returns false without throwing when closed or when the manager flag is clear.
            // Callers must check the result to learn that nothing was written.
            if (this.closed || !App.Network.ConnectionManager.SdModuleState)
                return false;

            try {
                // Locking the stream keeps the queue drain, keep-alives, identity frames and
                // direct sends from interleaving the bytes of different frames.
                lock (this.stream) {
                    int buffSize = this.client.SendBufferSize, n, m, done = 0;
                    bool t;

                    do {
                        try {
                            // done counts the bytes already written.
                            if (data.Length - done <= buffSize)
                                this.stream.Write(data, done, data.Length - done);
                            else {
                                // Example: 150000 bytes with a 65536-byte buffer gives m = 2. That
                                // means two full chunks at offsets 0 and 65536, then the last
                                // 18928 bytes at offset 131072.
                                m = (int)System.Math.Ceiling((double)(data.Length - done) / (double)buffSize) - 1;
                                for (n = 0; n < m; n++, done += buffSize)
                                    this.stream.Write(data, done, buffSize);

                                this.stream.Write(data, done, data.Length - done);
                            }

                            t = false;
                        } catch (System.IO.IOException ex) {
                            // On socket error 10055 the chunk size is halved and the write
                            // goes on from the bytes already written. Any other I/O error, or a
                            // chunk size that cannot be halved any more, propagates to the outer
                            // catch and disconnects.
                            if (ex.InnerException is System.Net.Sockets.SocketException &&
                                    ((System.Net.Sockets.SocketException)ex.InnerException).ErrorCode == 10055) {
                                // Caps the chunk size at the bytes left before halving; for
                                // example, 1000 bytes with a 65536-byte buffer gives 500.
                                while (data.Length - done < buffSize)
                                    buffSize = data.Length - done;

                                buffSize /= 2;
                                if (buffSize == 0)
                                    throw ex;
                                t = true;
                            } else
                                throw ex;
                        }
                    } while (t);
                }

                return true;
            } catch (System.Exception ex) {
                System.Diagnostics.Trace.WriteLine("7065: Socket Send Exception: " + ex.ToString());
                if (!this.closed)
                    this.Disconnect();
            }
            return false;
        }

        /// <summary>
        /// Handle an asynchronous write of data to the client.
        /// </summary>
        /// <param name="result">Result of the asynchronous write.</param>
        private void OnWriteComplete(System.IAsyncResult result) {
            try {
                // Completes the zero-byte write started in BeginSendQueue.
                this.stream.EndWrite(result);
                BRINENOR.Network.Common.ObjectMessage re;
                while (this.sendQueue.Count > 0) {
                    lock (this.sendQueue.SyncRoot) {
                        re = (BRINENOR.Network.Common.ObjectMessage)this.sendQueue.Dequeue();
                    }

                    byte[] dataEncrypt, request;
                    // A message with no body goes out as a bare 56-byte header with length 0.
                    if (re.Data == null) {
                        request = new byte[HeaderLength];
                        System.Array.Copy(BRINENOR.Common.Utility.ByteConverter.GetBytes(0L), 0, request, 48, 8);
                    } else {
                        // The length field carries the encrypted size, not the plain body size. A
                        // fresh encryptor is made for each message.
                        dataEncrypt = App.Network.CryptoHelper.Encrypt(re.Data, this.cipher.CreateEncryptor());
                        request = new byte[HeaderLength + dataEncrypt.Length];
                        System.Array.Copy(BRINENOR.Common.Utility.ByteConverter.GetBytes((long)dataEncrypt.Length), 0, request, 48, 8);
                        System.Array.Copy(dataEncrypt, 0, request, HeaderLength, dataEncrypt.Length);
                    }

                    // These fill bytes 0, 16 and 32 of the header; the length at 48 was written
                    // above.
                    System.Array.Copy(re.ToUserId.ToByteArray(), 0, request, 0, 16);
                    System.Array.Copy(re.FromUserId.ToByteArray(), 0, request, 16, 16);
                    System.Array.Copy(re.ObjectType.ToByteArray(), 0, request, 32, 16);
                    // A false result is ignored, and the message is not requeued.
                    this.SendRaw(request);
                }
            } catch (System.Exception erro) {
                if (!this.closed)
                    this.Disconnect();

                System.Diagnostics.Trace.WriteLine("7077: " + erro.ToString());
            } finally {
                // Cleared even on failure so that a later Send can start a new drain. Cleared
                // under the queue lock, and a message that Send queued after the loop saw the
                // queue empty starts a new drain here.
                lock (this.sendQueue.SyncRoot) {
                    this.sending = false;
                    this.BeginSendQueue();
                }
            }
        }

        /// <summary>
        /// Sends the identify command to the host.
        /// </summary>
        private void SendHandshake() {
            try {
                var id = new BRINENOR.Network.Common.HandshakeMessage();
                id.UserId = App.Network.ConnectionManager.LocalUserId;
                id.SupportedCiphers = BRINENOR.Network.Common.CipherFactory.GetSupportedCiphers();
                id.Cipher = BRINENOR.Network.Common.CipherFactory.GetRijndaelAlgorithm();
                id.MinKeyLength = BRINENOR.Network.Common.CipherFactory.KEY_SIZE;
                id.ProductVersion = App.Network.ConnectionManager.LocalDeviceId;
                id.SetPublicKey(App.Network.ConnectionManager.PrivateKey);

                // The body is serialized with Name; this path does not go through CryptoHelper.
                byte[] ser = id.Serialize(this.Name), data;
                data = new byte[HeaderLength + ser.Length];
                // Bytes 0–15 hold userId, 16–31 the handshake's id, 32–47 the message type and
                // 48–55 the body length.
                byte[] h = this.userId.ToByteArray();
                System.Array.Copy(h, 0, data, 0, 16);
                h = id.UserId.ToByteArray();
                System.Array.Copy(h, 0, data, 16, 16);
                h = BRINENOR.Network.Common.MessageTypes.Handshake.ToByteArray();
                System.Array.Copy(h, 0, data, 32, 16);
                h = BRINENOR.Common.Utility.ByteConverter.GetBytes((long)ser.Length);
                System.Array.Copy(h, 0, data, 48, 8);
                System.Array.Copy(ser, 0, data, HeaderLength, ser.Length);
                // Set before the send, so that a quick key exchange is not overwritten, and even
                // when SendRaw returns false, because SendRaw reports failure by return value
                // rather than by exception.
                this.State = App.Network.ConnectionState.Identifying;
                this.SendRaw(data);
            } catch (System.Exception ex) {
                this.Disconnect();
                System.Diagnostics.Trace.WriteLine("7078: " + ex.ToString());
            }
        }

        /// <summary>
        /// Timer callback; disconnects the connection if it has not been accepted.
        /// </summary>
        /// <param name="state"></param>
        private void OnStaleTimer(object state) {
            // One-shot: the timer is disposed after its first run, whatever the state.
            if (this.State != App.Network.ConnectionState.Accepted)
                this.Disconnect();

            this.staleTimer.Dispose();
            this.staleTimer = null;
        }

        /// <summary>
        /// Dispatches a received channel message by its message type.
        /// </summary>
        private void ProcessMessage(object state) {
            try {
                App.Network.ChannelMessage p = (App.Network.ChannelMessage)state;
                // The two transfer-data types differ only in the flag passed to
                // ProcessReceivedData. Types not matched here go to the manager along with this
                // connection's user id.
                if (p.MessageType == BRINENOR.Network.Common.MessageTypes.Transfer) {
                    App.Network.TransferManager.ProcessReceivedData((byte[])p.Payload, false);
                } else if (p.MessageType == BRINENOR.Network.Common.MessageTypes.TransferComplete) {
                    App.Network.TransferManager.ProcessReceivedData((byte[])p.Payload, true);
                } else if (p.MessageType == BRINENOR.Network.Common.MessageTypes.TransferRequest) {
                    var reg = new BRINENOR.Network.Common.TransferRequest();
                    reg.Deserialize((byte[])p.Payload);
                    App.Network.TransferManager.HandleRequest(reg);
                } else if (p.MessageType == BRINENOR.Network.Common.MessageTypes.BlockInfo) {
                    var retReg = new BRINENOR.Network.Common.BlockInfo();
                    retReg.Deserialize((byte[])p.Payload);
                    App.Network.TransferManager.ApplyBlockInfo(retReg);
                } else
                    App.Network.ConnectionManager.GetInstance().DispatchMessage(this.userId, p.MessageType, (byte[])p.Payload);
            } catch (System.Exception ex) {
                // Any failure while decoding or dispatching drops the connection.
                System.Diagnostics.Trace.WriteLine("7093: " + ex);
                this.Disconnect();
            }
        }

        /// <summary>
        /// Runs on the thread pool, queued by Close, AnswerHandshake and TakeKey.
        /// </summary>
        private void NotifyStateChanged(object state) {
            App.Network.ConnectionManager.GetInstance().OnConnectionStateChanged(this.userId);
        }

        internal override int QueuedCount() {
            if (this.sendQueue == null)
                return 0;

            return this.sendQueue.Count;
        }

        internal override int QueryBufferSize() {
            return this.client.SendBufferSize;
        }

        /// <summary>
        /// Header-only frame with length 0; the sender slot holds ConnectionManager.LocalUserId.
        /// </summary>
        internal void SendIdentity() {
            try {
                if (this.stream != null) {
                    byte[] data = new byte[HeaderLength], h = BRINENOR.Common.Utility.ByteConverter.GetBytes(0L);
                    byte[] header = this.userId.ToByteArray();
                    System.Array.Copy(header, 0, data, 0, 16);
                    header = App.Network.ConnectionManager.LocalUserId.ToByteArray();
                    System.Array.Copy(header, 0, data, 16, 16);
                    header = BRINENOR.Network.Common.MessageTypes.Identity.ToByteArray();
                    System.Array.Copy(header, 0, data, 32, 16);
                    System.Array.Copy(h, 0, data, 48, 8);
                    this.SendRaw(data);
                }
            } catch (System.Exception erro) {
                System.Diagnostics.Trace.WriteLine("7086: " + erro.ToString());
            }
        }

        /// <summary>
        /// closed is set before the stream and client are closed. Pending callbacks that fail
        /// because of the close then see it and do not call Disconnect again.
        /// </summary>
        internal override void Close(bool suppressNotification) {
            this.State = App.Network.ConnectionState.Closed;
            this.closed = true;
            if (this.stream != null)
                this.stream.Close();

            if (this.client != null)
                this.client.Close();

            if (this.sendQueue != null)
                this.sendQueue.Clear();

            // Only the connection registered for the user removes its entry and raises the notice.
            // A connection that has already been replaced, for example by a peer connection,
            // closes quietly.
            if (App.Network.ConnectionManager.Connections != null) {
                lock (App.Network.ConnectionManager.Connections.SyncRoot) {
                    object se = App.Network.ConnectionManager.Connections[this.userId];
                    if (se != null && se == this)
                        App.Network.ConnectionManager.Connections.Remove(this.userId);
                    else
                        suppressNotification = true;
                }
            }

            // An empty user id never raises a notice. The notice is queued to the thread pool,
            // while the user's transfers are removed right away.
            if (!suppressNotification && !this.userId.Equals(System.Guid.Empty)) {
                System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(NotifyStateChanged));
                App.Network.TransferManager.RemoveItems(this.userId);
            }
        }

        /// <summary>
        /// Initializes the first receive requests to a previously connected client.  This is to be to be used on a socket connection accepted by a server.
        /// </summary>
        public void StartReceive() {
            if (!App.Network.ConnectionManager.SdModuleState || this.closed || this.stream == null)
                return;

            try {
                // Requests up to one 56-byte header into readBuffer.
                this.stream.BeginRead(this.readBuffer, 0, HeaderLength, this.OnReadComplete, null);
            } catch (System.Exception ex) {
                this.Disconnect();
                System.Diagnostics.Trace.WriteLine("7079: " + ex.ToString());
            }
        }

        /// <summary>
        /// Sends the data in this request object to the remote host.
        /// </summary>
        /// <param name="sd">Data to be sent.</param>
        /// <returns>A bool stating true on a successful send.</returns>
        public override bool Send(BRINENOR.Network.Common.ObjectMessage sd) {
            // At most 30 messages wait; beyond that, Send returns false and the message is not
            // queued. Enqueue and drain start both happen under the queue lock, so only one caller
            // at a time can see sending as false.
            lock (this.sendQueue.SyncRoot) {
                if (this.sendQueue.Count < 30) {
                    this.sendQueue.Enqueue(sd);
                    this.BeginSendQueue();
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Sends the data in this request object to the remote host.
        /// </summary>
        /// <param name="header">Header data to be sent.</param>
        /// <param name="body">Body data to be sent.</param>
        /// <returns></returns>
        public override bool Send(byte[] header, byte[] body) {
            // Bypasses the queue and writes synchronously, so this frame can go out ahead of
            // queued messages. Bytes 48–55 of the caller's header array are overwritten with the
            // encrypted length, so header must be at least 56 bytes.
            byte[] dataEncrypt = body, data;
            System.Security.Cryptography.ICryptoTransform n = this.cipher.CreateEncryptor();
            dataEncrypt = App.Network.CryptoHelper.Encrypt(dataEncrypt, n);
            data = new byte[header.Length + dataEncrypt.Length];
            long bl = dataEncrypt.Length;
            System.Array.Copy(BRINENOR.Common.Utility.ByteConverter.GetBytes(bl), 0, header, 48, 8);
            header.CopyTo(data, 0);
            dataEncrypt.CopyTo(data, header.Length);
            return this.SendRaw(data);
        }

        /// <summary>
        /// Creates the client side communications system.
        /// </summary>
        /// <param name="user">The user defining this communications server.</param>
        /// <param name="host">Remote host to connect to.</param>
        /// <param name="port">Port the remote host will be listening on.</param>
        /// <param name="key">The key container used to encrypt data.</param>
        /// <param name="peerProductVersion">The product version of the peer, for serializing the messages it is sent.</param>
        /// <returns></returns>
        public static App.Network.TcpConnection Create(System.Guid user, string host, int port, System.Security.Cryptography.RSACryptoServiceProvider key, string peerProductVersion) {
            // Returns at once with State set to Connecting, while the connection is made on a
            // background thread. Every field ConnectToHost reads is assigned before th.Start.
            App.Network.TcpConnection cs = new App.Network.TcpConnection();
            cs.userId = user;
            cs.host = host;
            cs.port = port;
            cs.State = App.Network.ConnectionState.Connecting;
            System.Threading.ThreadStart ss = new System.Threading.ThreadStart(cs.ConnectToHost);
            cs.client = new System.Net.Sockets.TcpClient();
            cs.rsa = key;
            cs.Name = peerProductVersion;
            cs.staleTimer = new System.Threading.Timer(new System.Threading.TimerCallback(cs.OnStaleTimer), null, 60000, System.Threading.Timeout.Infinite);
            System.Threading.Thread th = new System.Threading.Thread(ss);
            th.IsBackground = true;
            th.Start();
            return cs;
        }

        /// <summary>
        /// Creates the client side communications system.
        /// </summary>
        /// <param name="user">The user defining this communications server.</param>
        /// <param name="host">Remote host to connect to.</param>
        /// <param name="port">Port the remote host will be listening on.</param>
        /// <param name="key">The key container used to encrypt data.</param>
        /// <param name="peerProductVersion">The product version of the peer, for serializing the messages it is sent.</param>
        /// <returns></returns>
        public static App.Network.TcpConnection Create(string user, string host, int port, System.Security.Cryptography.RSACryptoServiceProvider key, string peerProductVersion) {
            // The Guid constructor throws on null or on a string not in a Guid format.
            return App.Network.TcpConnection.Create(new System.Guid(user), host, port, key, peerProductVersion);
        }

        /// <summary>
        /// Sends a keep alive to let the far end know the connection is still active.
        /// </summary>
        /// <param name="fromUserID">The sender of the keep alive.</param>
        public override void SendKeepAlive(System.Guid fromUserID) {
            if (this.closed || this.stream == null)
                return;

            try {
                if (!this.closed) {
                    // Header-only frame with length 0: the receiver slot holds this connection's
                    // user and the sender slot holds fromUserID.
                    byte[] request = new byte[HeaderLength], h;
                    System.Array.Copy(this.userId.ToByteArray(), 0, request, 0, 16);
                    h = fromUserID.ToByteArray();
                    System.Array.Copy(h, 0, request, 16, 16);
                    h = BRINENOR.Network.Common.MessageTypes.KeepAlive.ToByteArray();
                    System.Array.Copy(h, 0, request, 32, 16);
                    h = BRINENOR.Common.Utility.ByteConverter.GetBytes(0L);
                    System.Array.Copy(h, 0, request, 48, 8);
                    this.SendRaw(request);
                }
            } catch (System.Exception erro) {
                if (!this.closed)
                    this.Disconnect();

                System.Diagnostics.Trace.WriteLine("7080: " + erro.ToString());
            }
        }

        /// <summary>
        /// Disconnects the remote host.
        /// </summary>
        public override void Disconnect() {
            // Raises the disconnect notice unless Close finds this connection no longer
            // registered or the user id empty.
            this.Close(false);
        }
    }
}

namespace App.Network {
    /// <summary>
    /// The receiving half of a direct connection, and the side that a peer connects to.
    /// </summary>
    public partial class TcpConnection {
        /// <summary>
        /// Takes a socket that a peer opened to our listener. Its first frame must be the peer's
        /// handshake; the stale timer drops the connection if no key exchange follows.
        /// </summary>
        internal static void Accept(System.Net.Sockets.TcpClient client) {
            App.Network.TcpConnection cs = new App.Network.TcpConnection();
            try {
                cs.client = client;
                cs.client.ReceiveBufferSize = ReceiveBufferLength;
                cs.client.SendBufferSize = SendBufferLength;
                cs.stream = client.GetStream();
                cs.State = App.Network.ConnectionState.Connected;
                cs.LastActivity = System.DateTime.Now;
                cs.staleTimer = new System.Threading.Timer(new System.Threading.TimerCallback(cs.OnStaleTimer), null, 60000, System.Threading.Timeout.Infinite);
                cs.StartReceive();
            } catch (System.Exception ex) {
                cs.Disconnect();
                System.Diagnostics.Trace.WriteLine("7107: " + ex.ToString());
            }
        }

        /// <summary>
        /// Completes the header read that StartReceive began, reads the body and handles the
        /// frame: the handshake and the key exchange here, the rest decrypted and dispatched.
        /// </summary>
        private void OnReadComplete(System.IAsyncResult result) {
            try {
                int n = this.stream.EndRead(result);
                byte[] id = new byte[16], length = new byte[8];
                if (n <= 0 || !App.Ipc.ConnectionManager.ReadFully(this.stream, this.readBuffer, n, HeaderLength - n)) {
                    this.Disconnect();
                    return;
                }

                System.Array.Copy(this.readBuffer, 32, id, 0, 16);
                System.Guid type = new System.Guid(id);
                System.Array.Copy(this.readBuffer, 48, length, 0, 8);
                byte[] body = new byte[BRINENOR.Common.Utility.ByteConverter.ToInt64(length)];
                if (!App.Ipc.ConnectionManager.ReadFully(this.stream, body, 0, body.Length)) {
                    this.Disconnect();
                    return;
                }

                this.LastActivity = System.DateTime.Now;
                if (type == BRINENOR.Network.Common.MessageTypes.Handshake && this.userId == System.Guid.Empty) {
                    if (!this.AnswerHandshake(body))
                        return;
                } else if (type == BRINENOR.Network.Common.MessageTypes.KeyExchange && this.cipher == null) {
                    if (!this.TakeKey(body))
                        return;
                } else if (this.cipher != null && body.Length > 0) {
                    // Header-only frames (keep-alive, identity) carry nothing more.
                    byte[] data = (byte[])App.Network.CryptoHelper.Decrypt(body, this.cipher.CreateDecryptor());
                    App.Network.ChannelMessage message = new App.Network.ChannelMessage(type, data);
                    if (type == BRINENOR.Network.Common.MessageTypes.ResultInfo) {
                        var info = new BRINENOR.Network.Common.ResultInfo();
                        info.Deserialize(data);
                        if (info.Flag == BRINENOR.Network.Common.MessageFlag.None) {
                            App.Network.TransferManager.UpdateItemProgress(info);
                            message = null;
                        }
                    }

                    // File data is written here, in the order it came; the rest goes to the thread pool.
                    if (message == null) {
                    } else if (type == BRINENOR.Network.Common.MessageTypes.Transfer || type == BRINENOR.Network.Common.MessageTypes.TransferComplete)
                        this.ProcessMessage(message);
                    else
                        System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(this.ProcessMessage), message);
                }

                this.StartReceive();
            } catch (System.Exception ex) {
                if (!this.closed) {
                    this.Disconnect();
                    System.Diagnostics.Trace.WriteLine("7108: " + ex.ToString());
                }
            }
        }

        /// <summary>
        /// Answers a peer's handshake with a session key for the best cipher both sides take,
        /// encrypted with the peer's public key and signed with ours, and registers the
        /// connection. Without a common cipher the answer is a refusal and the connection closes.
        /// </summary>
        private bool AnswerHandshake(byte[] body) {
            var hs = new BRINENOR.Network.Common.HandshakeMessage();
            hs.Deserialize(body);
            this.userId = hs.UserId;
            this.Name = hs.ProductVersion;
            this.rsa = new System.Security.Cryptography.RSACryptoServiceProvider();
            this.rsa.FromXmlString(hs.PublicKey);

            BRINENOR.Network.Common.SymmetricAlgorithmType used;
            byte[] data;
            System.Security.Cryptography.SymmetricAlgorithm alg = App.Network.CryptoHelper.AnswerHandshake(hs, this.rsa, out used, out data);
            this.SendRaw(data);
            if (alg == null) {
                this.Disconnect();
                return false;
            }

            this.cipher = alg;
            this.ConnectionInfo = used;
            this.State = App.Network.ConnectionState.Accepted;
            App.Network.ConnectionManager.Register(this.userId, this);
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(this.NotifyStateChanged));
            return true;
        }

        /// <summary>
        /// Takes the peer's answer to our handshake: a refusal, or a signature that the peer's
        /// public key does not verify, drops the connection.
        /// </summary>
        private bool TakeKey(byte[] body) {
            var key = new BRINENOR.Network.Common.KeyExchangeMessage();
            key.Deserialize(body);
            System.Security.Cryptography.SymmetricAlgorithm alg = null;
            if (key.Flag == BRINENOR.Network.Common.MessageFlag.None && key.VerifySignature(this.rsa))
                alg = BRINENOR.Network.Common.CipherFactory.CreateAlgorithm(key.Cipher);

            if (alg == null) {
                this.Disconnect();
                return false;
            }

            alg.Key = (byte[])App.Network.CryptoHelper.Decrypt(key.EncryptedKey, App.Network.ConnectionManager.PrivateKey);
            alg.IV = (byte[])App.Network.CryptoHelper.Decrypt(key.EncryptedIV, App.Network.ConnectionManager.PrivateKey);
            this.cipher = alg;
            this.ConnectionInfo = key.Cipher;
            this.State = App.Network.ConnectionState.Accepted;
            App.Network.ConnectionManager.Register(this.userId, this);
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(this.NotifyStateChanged));
            return true;
        }
    }
}

namespace App.Network {
    /// <summary>
    /// Implements all the common functionallity between network connections.
    /// </summary>
    public abstract class ConnectionBase {
        /// <summary>
        /// Records the time of the last action with the remote host.
        /// </summary>
        protected internal System.DateTime LastActivity;

        protected BRINENOR.Network.Common.SymmetricAlgorithmType ConnectionInfo;

        /// <summary>
        /// The communication state of this connection.
        /// </summary>
        public App.Network.ConnectionState State;

        /// <summary>
        /// The product version of the peer, for serializing the messages it is sent.
        /// </summary>
        public string Name;
        /// <summary>
        /// Set by each subclass constructor; TcpConnection sets it to Tcp.
        /// </summary>
        internal App.Network.ConnectionKind Kind;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ConnectionBase() {}

        /// <summary>
        /// Defaults for connection types with no send queue or socket buffer: zero queued messages
        /// and zero buffer size.
        /// </summary>
        internal virtual int QueuedCount() {
            return 0;
        }

        internal virtual int QueryBufferSize() {
            return 0;
        }

        /// <summary>
        /// Closing hook, a no-op here. The flag lets a caller close without raising a disconnect
        /// notice.
        /// </summary>
        internal virtual void Close(bool suppressNotification) {}

        /// <summary>
        /// Send a command to the remote host.
        /// </summary>
        /// <returns>True for a successful send; false for a failure.</returns>
        public virtual bool Send(BRINENOR.Network.Common.ObjectMessage sd) {
            // Base connections cannot send, so false means the message was not sent.
            return false;
        }

        /// <summary>
        /// Send an asynchronous command which contains a body to the remote host. Header must be a 56 byte array containing the message headers.
        /// </summary>
        /// <param name="header">56 byte array containing Message Headers.</param>
        /// <param name="body">byte array containing the message body.</param>
        /// <returns></returns>
        public virtual bool Send(byte[] header, byte[] body) {
            return false;
        }

        /// <summary>
        /// Disconnects the remote host.
        /// </summary>
        public virtual void Disconnect() {}

        /// <summary>
        /// Sends a keep alive so the far side knows that the connection is still active.
        /// </summary>
        public virtual void SendKeepAlive(System.Guid fromUserID) {}
    }
}

namespace App.Network
{
    using System;
    using System.Threading;
    using System.Diagnostics;
    using System.Net.Sockets;
    using BRINENOR.Network.Common;
    using BRINENOR.Common.Utility;

    public sealed partial class RelayClient
    {
        /// <summary>
        /// Completes the header read that StartReceive began, reads the body and hands the frame
        /// on: a peer's handshake opens a session, a session notice tells that a peer is back
        /// (a direct connection is tried), anything else goes to the session of its sender.
        /// </summary>
        private void ReadCallback(IAsyncResult ar)
        {
            NetworkStream stream = (NetworkStream)ar.AsyncState;
            try
            {
                int n = stream.EndRead(ar);
                byte[] id = new byte[16], length = new byte[8];
                if (n <= 0 || !App.Ipc.ConnectionManager.ReadFully(stream, _receiveBuffer, n, relayLengthFixedRC - n))
                    throw new System.IO.EndOfStreamException();

                System.Array.Copy(_receiveBuffer, 16, id, 0, 16);
                Guid from = new Guid(id);
                System.Array.Copy(_receiveBuffer, 32, id, 0, 16);
                Guid type = new Guid(id);
                System.Array.Copy(_receiveBuffer, 48, length, 0, 8);
                byte[] body = new byte[ByteConverter.ToInt64(length)];
                if (!App.Ipc.ConnectionManager.ReadFully(stream, body, 0, body.Length))
                    throw new System.IO.EndOfStreamException();

                try
                {
                    if (type == MessageTypes.SESSION_NOTICE)
                    {
                        ThreadPool.QueueUserWorkItem(new WaitCallback(GetCreds), from);
                    }
                    else if (type == MessageTypes.Handshake)
                    {
                        HandshakeMessage handshake = new HandshakeMessage();
                        handshake.Deserialize(body);
                        ThreadPool.QueueUserWorkItem(new WaitCallback(ProcessAcceptReply), handshake);
                    }
                    else
                    {
                        PeerConnection session;
                        lock (ConnectionManager.Connections.SyncRoot)
                        {
                            session = ConnectionManager.Connections[from] as PeerConnection;
                        }
                        if (session != null && type == MessageTypes.KeepAlive)
                            session.LastActivity = DateTime.Now;
                        else if (session != null)
                            session.OnDataReceived(type, body);
                    }
                }
                catch (Exception ex)
                {
                    // A frame that cannot be read costs the frame, not the relay.
                    Trace.WriteLine("7109: " + ex.ToString());
                }

                StartReceive();
            }
            catch (Exception ex)
            {
                // Only a failure of the current socket shuts the relay down; a socket that
                // Shutdown already closed may have been replaced by a new connection.
                if (stream == _netStream && !_socketError)
                {
                    Shutdown();
                    Trace.WriteLine("7110: " + ex.ToString());
                }
            }
        }
    }
}

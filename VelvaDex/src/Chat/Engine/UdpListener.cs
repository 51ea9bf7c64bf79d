using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Chat.Engine
{
	public delegate void PeerAddressHandler(Guid peerId, IPAddress address);

	/// <summary>
	/// Announces and hears the presence of contacts on the local network (their addresses go to
	/// SyncApplication.OnPeerAddress): while a user is logged on, its id goes every 30 seconds to
	/// VELVADEX_LAN_ADDRESS on the port VELVADEX_LAN_PORT, where the ids of the others are heard.
	/// Without these settings it does nothing.
	/// </summary>
	public sealed class UdpListener
	{
		public event PeerAddressHandler AddressReceived;

		private UdpClient _client;

		private IPEndPoint _target;

		private Timer _timer;

		public UdpListener()
		{
			string address = Environment.GetEnvironmentVariable("VELVADEX_LAN_ADDRESS");
			string port = Environment.GetEnvironmentVariable("VELVADEX_LAN_PORT");
			if (address == null || port == null)
			{
				return;
			}
			try
			{
				_target = new IPEndPoint(IPAddress.Parse(address), int.Parse(port));
				_client = new UdpClient();
				_client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
				_client.Client.Bind(new IPEndPoint(IPAddress.Any, _target.Port));
				_client.EnableBroadcast = true;
			}
			catch (Exception ex)
			{
				Trace.WriteLine("9082: " + ex.ToString());
				_client = null;
				return;
			}
			Thread thread = new Thread(new ThreadStart(Listen));
			thread.IsBackground = true;
			thread.Start();
			_timer = new Timer(new TimerCallback(OnTimer), null, 30000, 30000);
		}

		/// <summary>
		/// Tells the local network that the logged-on user is here.
		/// </summary>
		public void Announce()
		{
			try
			{
				if (_client != null && AppState.IsLoggedOn)
				{
					_client.Send(AppState.Profiles.Id.ToByteArray(), 16, _target);
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine("9083: " + ex.ToString());
			}
		}

		private void OnTimer(object state)
		{
			Announce();
		}

		private void Listen()
		{
			IPEndPoint from = null;
			while (_client != null)
			{
				try
				{
					byte[] data = _client.Receive(ref from);
					PeerAddressHandler handler = AddressReceived;
					if (data.Length == 16 && handler != null)
					{
						handler(new Guid(data), from.Address);
					}
				}
				catch (Exception ex)
				{
					if (_client != null)
					{
						Trace.WriteLine("9084: " + ex.ToString());
					}
				}
			}
		}

		public void CloseAll()
		{
			UdpClient client = _client;
			_client = null;
			if (client != null)
			{
				_timer.Dispose();
				client.Close();
			}
		}
	}
}

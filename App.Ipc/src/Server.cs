#region Using
using System;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using BRINENOR.Common;
#endregion
namespace App.Ipc
{
	#region Delegates
	/// <summary>
	/// Represents a method that handles connections to the <see cref="App.Ipc.IpcServer"/>.
	/// </summary>
	/// <param name="connectionID">The Connection GUID to monitor.</param>
	public delegate void ConnectionAcceptedHandler(Guid connectionID);

	/// <summary>
	/// Represents a method that handles data received by the <see cref="App.Ipc.IpcServer"/>.
	/// </summary>
	/// <param name="connectionID">The Connection GUID to monitor.</param>
	/// <param name="sourceID">The sender's GUID</param>
	/// <param name="requestType">The type of data GUID.</param>
	/// <param name="data">The Data received.</param>
	public delegate void MessageReceivedHandler(Guid connectionID, Guid sourceID, Guid requestType, Byte[] data);
	#endregion
}

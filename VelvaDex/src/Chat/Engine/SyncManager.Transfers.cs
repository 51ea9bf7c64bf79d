using System;

using App.Network;
using BRINENOR.Network.Common;

namespace Chat.Engine
{
	/// <summary>
	/// The uploads of the logged-on user's files.
	/// </summary>
	public sealed partial class SyncManager
	{
		/// <summary>
		/// Sends a peer the file of ours that it asked for (SourcePath), from the bytes it has.
		/// </summary>
		public static void UploadFile(Guid peerId, TransferDescriptor request)
		{
			TransferRequest upload = new TransferRequest();
			upload.TransferId = request.TransferId;
			upload.UserId = peerId;
			upload.FileName = request.SourcePath;
			upload.ReceivedBytes = request.ReceivedBytes;
			TransferManager.HandleRequest(upload);
		}
	}
}

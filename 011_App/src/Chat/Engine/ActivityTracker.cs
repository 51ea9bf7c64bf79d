using System;
using System.Collections;

using App.Ipc;

namespace Chat.Engine
{
	/// <summary>
	/// The uploads and downloads of the logged-on user, for the transfers window and the IPC clients.
	/// </summary>
	public class ActivityTracker
	{
		public ArrayList GetUploadPeers()
		{
			throw new NotImplementedException("issue 9");
		}

		public ArrayList GetUploads(Guid peerId)
		{
			throw new NotImplementedException("issue 9");
		}

		public ArrayList GetDownloads()
		{
			throw new NotImplementedException("issue 9");
		}

		public ArrayList GetTransfers()
		{
			throw new NotImplementedException("issue 9");
		}

		public ArrayList GetTransfersFor(Guid ownerId)
		{
			throw new NotImplementedException("issue 9");
		}

		public ConnectionRecord FindTransfer(string fileName, Guid peerId, Guid fileId)
		{
			throw new NotImplementedException("issue 9");
		}

		public void AddDownload(Guid peerId, UploadRequest request, Guid transferId, string path)
		{
			throw new NotImplementedException("issue 9");
		}

		public void RemoveTransfer(Guid transferId)
		{
			throw new NotImplementedException("issue 9");
		}

		public void RemoveTransfer(Guid transferId, bool remove)
		{
			throw new NotImplementedException("issue 9");
		}

		public void CloseTransfer(Guid transferId)
		{
			throw new NotImplementedException("issue 9");
		}

		public void Cancel(Guid transferId)
		{
			throw new NotImplementedException("issue 9");
		}
	}

	/// <summary>
	/// One upload or download: its file, peer, progress (percent) and state.
	/// </summary>
	public class ConnectionRecord
	{
		public Guid TransferId;

		public Guid PeerId;

		public Guid FileId;

		public string FilePath;

		public int Progress;

		public long BytesTransferred;

		public TransferState State;
	}
}

using BRINENOR.Common.Utility;
using BRINENOR.Network.Common;
using System;
using System.Collections;
using System.IO;
using System.Threading;
using System.Diagnostics;

namespace App.Network
{
	/// <summary>
	/// A download: where its data goes and how far it is.  The engine gets it when it completes.
	/// </summary>
	public sealed class TransferItem
	{
		/// <summary>
		/// The peer that sends the file.
		/// </summary>
		public Guid m_clientId;
		internal Guid m_downloadId;
		internal TransferDescriptor m_descriptor;
		/// <summary>
		/// Where the file is to be kept.
		/// </summary>
		public string m_filename;
		/// <summary>
		/// Where its data is written until it is complete.
		/// </summary>
		public string m_tempFilename;
		internal FileStream m_writer;
		public ItemState m_state;
		/// <summary>
		/// The size of the file.
		/// </summary>
		public long m_totalBytes;
		internal long m_bytesDownloaded;
		/// <summary>
		/// The file's creation time at the sender.
		/// </summary>
		public DateTime m_startTime;
		/// <summary>
		/// The file's last write time at the sender.
		/// </summary>
		public DateTime m_endTime;
		internal DateTime m_completedTime;
		internal DateTime m_lastContact;
		internal SpeedSync.FileLayout m_layout;
		/// <summary>
		/// Key = block id, Value = long[] of the file offsets that the block goes to.
		/// </summary>
		internal Hashtable m_blockOffsets;
		internal int m_blockCount;
		internal bool m_restart;

		internal TransferItem (Guid clientId, TransferDescriptor descriptor, Guid transferId, string filename)
		{
			m_clientId = clientId;
			m_descriptor = descriptor;
			m_downloadId = transferId;
			m_filename = filename;
			m_tempFilename = filename + ".tmp";
			m_restart = descriptor.Restart;
			m_state = ItemState.Waiting;
			m_lastContact = DateTime.Now;
		}
	}

	/// <summary>
	/// An upload: one of our files that a peer asked for.
	/// </summary>
	internal sealed class CacheEntry
	{
		internal Guid m_Id;
		internal Guid m_clientId;
		internal Guid m_userId;
		internal Guid m_sessionId;
		internal string m_filename;
		internal ItemState m_state;
		internal long m_totalBytes;
		internal long m_completedBytes;
		/// <summary>
		/// The blocks asked for, when the peer sent a block list (BlockInfo).
		/// </summary>
		internal int[] m_blocks;
		/// <summary>
		/// The number of blocks in m_blocks so far; -1 when the peer has no block list.
		/// </summary>
		internal int m_blockIndex;
	}

	/// <summary>
	/// Sends the uploads: the file's size and times (ResultInfo), then its data in plain
	/// transfer packets (transfer id, total size, file offset, data).
	/// </summary>
	internal sealed class Dispatcher
	{
		private const int DATA_INDEX = 32;

		internal void Enqueue (CacheEntry entry)
		{
			ThreadPool.QueueUserWorkItem (new WaitCallback (Send), entry);
		}

		private void Send (object state)
		{
			CacheEntry entry = (CacheEntry)state;
			ConnectionManager manager = ConnectionManager.GetInstance ();
			try
			{
				using (FileStream reader = new FileStream (entry.m_filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				{
					entry.m_totalBytes = reader.Length;
					ResultInfo result = new ResultInfo ();
					result.TransferId = entry.m_Id;
					result.TotalBytes = entry.m_totalBytes;
					result.StartTime = File.GetCreationTimeUtc (entry.m_filename);
					result.EndTime = File.GetLastWriteTimeUtc (entry.m_filename);
					result.Restart = entry.m_completedBytes == 0;
					entry.m_state = ItemState.Transferring;
					if (!manager.Send (entry.m_clientId, MessageTypes.ResultInfo, result.Serialize (manager.GetFormat (entry.m_clientId))))
						entry.m_state = ItemState.Error;

					reader.Seek (entry.m_completedBytes, SeekOrigin.Begin);
					while (entry.m_state == ItemState.Transferring && entry.m_completedBytes < entry.m_totalBytes)
					{
						ConnectionBase connection = (ConnectionBase)ConnectionManager.Connections [entry.m_clientId];
						if (connection == null || !manager.IsConnected (entry.m_clientId))
						{
							entry.m_state = ItemState.Error;
							break;
						}
						// Waits for the connection to drain its send queue (at most 30 messages).
						if (connection.QueuedCount () >= 10)
						{
							Thread.Sleep (10);
							continue;
						}
						byte[] packet = new byte[DATA_INDEX + Math.Min (connection.QueryBufferSize () / 2, entry.m_totalBytes - entry.m_completedBytes)];
						int n = reader.Read (packet, DATA_INDEX, packet.Length - DATA_INDEX);
						entry.m_Id.ToByteArray ().CopyTo (packet, 0);
						ByteConverter.GetBytes (entry.m_totalBytes).CopyTo (packet, 16);
						ByteConverter.GetBytes (entry.m_completedBytes).CopyTo (packet, 24);
						if (n != packet.Length - DATA_INDEX || !manager.Send (entry.m_clientId, MessageTypes.Transfer, packet))
						{
							entry.m_state = ItemState.Error;
							break;
						}
						entry.m_completedBytes += n;
					}
				}
				if (entry.m_state == ItemState.Transferring)
					entry.m_state = ItemState.Ready;
			}
			catch (Exception ex)
			{
				entry.m_state = ItemState.Error;
				Trace.WriteLine ("7106: " + ex.ToString ());
			}
		}
	}
}

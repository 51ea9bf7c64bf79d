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
	/// This object is a *static* (i.e. singleton) transfer manager.
	///
	/// It stores which transfers are active so that if a network
	/// packet comes in with block data, it can find the destination
	/// for that block.  It also keeps the table of shared entries
	/// and reports the progress of both.
	/// </summary>
	public sealed class TransferManager
	{
		#region Variables
		/// <summary>
		/// Key = transfer id, Value = TransferItem.  Collection of all active transfers.
		/// </summary>
		private static Hashtable m_downloads = new Hashtable (5);
		/// <summary>
		/// Key = entry id, Value = CacheEntry.  Collection of all shared entries.
		/// </summary>
		private static Hashtable m_multiSharing = new Hashtable (5);

		/// <summary>
		/// Size of the packet header that precedes the block data.
		/// </summary>
		private const int DATA_INDEX = 4 + 28;
		private static Dispatcher m_dispatcher = new Dispatcher ();

		#endregion

		#region Constructor

		private TransferManager()
		{

		}
		#endregion

		/// <summary>
		/// Makes sure that a run of block data lies within the file.
		/// </summary>
		private static void CheckWriteRange (long position, int length, long fileSize)
		{
			if (length < 0 || position < 0 || position > fileSize - length)
				throw new IOException ("Block data lies outside the file.");
		}

		private static void CallFinishMethod (object o)
		{
			try
			{
				TransferItem item = (TransferItem)o;
				ConnectionManager.GetInstance ().ExpireItem (item);
			}
			catch (Exception e)
			{
				Trace.WriteLine ("7097: " + e.ToString ());
			}
		}

		/// <summary>
		/// Adds the entry to the shared table if it is not there yet, its file exists
		/// and its connection is not closed, and hands it to the dispatcher.
		/// </summary>
		/// <param name="entry"></param>
		internal static void AddOrUpdateEntry (CacheEntry entry)
		{
			if (m_multiSharing.Contains (entry.m_Id))
				return;

			if (!File.Exists (entry.m_filename))
				return;

			ConnectionBase connection = (ConnectionBase)ConnectionManager.Connections [entry.m_clientId];
			if (connection == null)
				return;

			if (connection.State == ConnectionState.Closed)
				return;

			entry.m_state = ItemState.Pending;
			lock (m_multiSharing.SyncRoot)
			{
				m_multiSharing [entry.m_Id] = entry;
			}
			m_dispatcher.Enqueue (entry);
		}

		/// <summary>
		/// Takes a peer's request for one of our files and hands it to the dispatcher.
		/// </summary>
		public static void HandleRequest (TransferRequest request)
		{
			CacheEntry entry = new CacheEntry ();
			entry.m_Id = request.TransferId;
			entry.m_clientId = request.UserId;
			entry.m_userId = request.UserId;
			entry.m_sessionId = request.SessionId;
			entry.m_filename = request.FileName;
			entry.m_completedBytes = request.ReceivedBytes;
			AddOrUpdateEntry (entry);
		}

		/// <summary>
		/// Creates a transfer item and adds it to the transfer table.
		/// </summary>
		public static void AddItem (Guid clientId, TransferDescriptor descriptor, Guid transferId, string filename)
		{
			TransferItem download = new TransferItem (clientId, descriptor, transferId, filename);
			lock (m_downloads.SyncRoot)
			{
				m_downloads [transferId] = download;
			}
		}

		/// <summary>
		/// Applies the result reported for a transfer.  An empty transfer is finished at once;
		/// a restarted one loses its block data and progress.
		/// </summary>
		/// <param name="result"></param>
		internal static void UpdateItemProgress (ResultInfo result)
		{
			try
			{
				TransferItem download = (TransferItem)m_downloads [result.TransferId];
				if (download == null)
					return;

				ConnectionManager.PendingBytes += result.TotalBytes;
				download.m_totalBytes = result.TotalBytes;
				download.m_startTime = result.StartTime.ToLocalTime ();
				download.m_endTime = result.EndTime.ToLocalTime ();

				if (download.m_totalBytes == 0)
				{
					download.m_completedTime = DateTime.Now;
					download.m_state = ItemState.Completed;
					ThreadPool.QueueUserWorkItem (new WaitCallback (CallFinishMethod), download);
				}
				else if (result.Restart)
				{
					download.m_layout = null;
					download.m_blockOffsets = null;
					download.m_blockCount = 0;
					download.m_bytesDownloaded = 0;
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine ("7098: " + ex.ToString ());
			}
		}

		/// <summary>
		/// This is the main method for processing incoming data.  The packet starts with
		/// 16 bytes for the transfer Guid and 8 bytes for the total size.  Block packets
		/// then hold the block number and the offset within the block; other packets hold
		/// the file offset.  The data itself starts at DATA_INDEX.
		/// </summary>
		/// <param name="dataBlock"></param>
		/// <param name="compressed"></param>
		internal static void ProcessReceivedData (byte[] dataBlock, bool compressed)
		{
			TransferItem downloadItem = null;
			try
			{
				long totalBytes = 0;
				byte []guidBytes = new byte[16];
				Array.Copy (dataBlock, 0, guidBytes, 0, 16);
				Guid transferId = new Guid (guidBytes);
				downloadItem = (TransferItem)m_downloads [transferId];
				if (downloadItem == null)
					return;

				// A cancel (StopItem) takes the item's lock too: no packet reopens a cancelled download.
				lock (downloadItem)
				{
					if (downloadItem.m_state == ItemState.Cancelled)
						return;

					downloadItem.m_lastContact = DateTime.Now;
					downloadItem.m_state = ItemState.Transferring;
				}

				byte[] data = new byte[8];
				Array.Copy (dataBlock, 16, data, 0, 8);
				totalBytes = ByteConverter.ToInt64 (data);

				if (compressed)
				{
					byte[] int32Val = new byte[4];
					Array.Copy (dataBlock, 24, int32Val, 0, 4);
					//Get Block ID
					int blockID = ByteConverter.ToInt32 (int32Val);

					//Get offset within the block
					Array.Copy (dataBlock, 28, int32Val, 0, 4);
					int blockOffset = ByteConverter.ToInt32 (int32Val);

					lock (downloadItem)
					{
						if (downloadItem.m_state == ItemState.Cancelled)
							return;
						if (downloadItem.m_writer == null)
						{
							downloadItem.m_writer = File.Open (downloadItem.m_tempFilename, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None);
						}

						if (blockOffset < 0)
							throw new IOException ("Block data lies outside the file.");

						int dataLength = dataBlock.Length - DATA_INDEX;
						long fileSize = (long)downloadItem.m_layout.FileSize;

						if (blockID < 0)
						{
							// The last block goes to the end of the file.
							long position = (long)(downloadItem.m_layout.FileSize - downloadItem.m_layout.LastBlockSize) + blockOffset;
							CheckWriteRange (position, dataLength, fileSize);
							downloadItem.m_writer.Seek (position, SeekOrigin.Begin);
							downloadItem.m_writer.Write (dataBlock, DATA_INDEX, dataBlock.Length - DATA_INDEX);
							downloadItem.m_bytesDownloaded += dataBlock.Length - DATA_INDEX;
						}
						else
						{
							// The same block may be needed at several places in the file.
							long[] offsets = (long[])downloadItem.m_blockOffsets [blockID];
							for (int i = 0; i < offsets.Length; i++)
							{
								CheckWriteRange (offsets [i] + blockOffset, dataLength, fileSize);
							}
							for (int i = 0; i < offsets.Length; i++)
							{
								downloadItem.m_writer.Seek (offsets [i] + blockOffset, SeekOrigin.Begin);
								downloadItem.m_writer.Write (dataBlock, DATA_INDEX, dataBlock.Length - DATA_INDEX);
								downloadItem.m_bytesDownloaded += dataBlock.Length - DATA_INDEX;
							}
						}
						downloadItem.m_writer.Flush ();
					}
				}
				else
				{
					Array.Copy (dataBlock, 24, data, 0, 8);
					long offset = ByteConverter.ToInt64 (data);

					lock (downloadItem)
					{
						if (downloadItem.m_state == ItemState.Cancelled)
							return;
						if (downloadItem.m_writer == null)
						{
							downloadItem.m_totalBytes = totalBytes;
							downloadItem.m_writer = File.Open (downloadItem.m_tempFilename, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None);
						}
						CheckWriteRange (offset, dataBlock.Length - DATA_INDEX, downloadItem.m_totalBytes);
						//Seek to the correct offset
						downloadItem.m_writer.Seek (offset, SeekOrigin.Begin);
						downloadItem.m_writer.Write (dataBlock, DATA_INDEX, dataBlock.Length - DATA_INDEX);
						downloadItem.m_writer.Flush ();
						downloadItem.m_bytesDownloaded += dataBlock.Length - DATA_INDEX;
					}
				}

				if (downloadItem.m_bytesDownloaded == downloadItem.m_totalBytes)
				{
					// Packets of a relayed transfer are taken on several threads: only one finishes it.
					lock (downloadItem)
					{
						if (downloadItem.m_writer == null)
							return;
						downloadItem.m_writer.Close ();
						downloadItem.m_writer = null;
					}
					downloadItem.m_completedTime = DateTime.Now;
					CallFinishMethod (downloadItem);
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine ("7099: " + ex.ToString ());
				if (downloadItem != null)
				{
					if (downloadItem.m_writer != null)
					{
						downloadItem.m_writer.Close ();
						downloadItem.m_writer = null;
					}
					downloadItem.m_state = ItemState.Error;
				}
			}
		}

		/// <summary>
		/// Stops all transfers of the given client.  Unfinished transfers that are
		/// still writing are marked as failed.
		/// </summary>
		/// <param name="clientId"></param>
		internal static void RemoveItems (Guid clientId)
		{
			if (m_downloads == null)
				return;

			if (m_downloads.Count == 0)
				return;

			object[] downloadTable = null;
			lock (m_downloads.SyncRoot)
			{
				downloadTable = new object[m_downloads.Count];
				m_downloads.Values.CopyTo (downloadTable, 0);
			}

			for (int i = 0; i < downloadTable.Length; i++)
			{
				TransferItem download = (TransferItem)downloadTable [i];
				if (download == null)
					continue;

				if (!download.m_clientId.Equals (clientId))
					continue;

				if (download.m_state != ItemState.Completed && download.m_writer != null)
				{
					download.m_writer.Close ();
					download.m_writer = null;
					download.m_state = ItemState.Error;
					ConnectionManager.PendingBytes -= download.m_totalBytes - download.m_bytesDownloaded;
				}

				if (!ConnectionManager.IsPaused)
				{
					lock (m_downloads.SyncRoot)
					{
						m_downloads.Remove (download.m_downloadId);
					}
				}
			}
		}

		public static ArrayList GetActiveItems ()
		{
			ArrayList downloadList = new ArrayList ();
			try
			{
				object[] values = null;
				PeerInfo download = null;
				lock (m_downloads.SyncRoot)
				{
					values = new object[m_downloads.Count];
					m_downloads.Values.CopyTo (values, 0);
				}
				for (int i = 0; i < values.Length; i++)
				{
					TransferItem downloadItem = (TransferItem)values [i];
					download = new PeerInfo ();
					download.Name = downloadItem.m_filename;
					download.Category = ItemKind.Download;
					download.UserId = downloadItem.m_descriptor.UserId;
					download.SessionId = downloadItem.m_descriptor.SessionId;
					download.ServerId = downloadItem.m_downloadId;
					download.ClientId = downloadItem.m_clientId;
					download.CreatedTicks = downloadItem.m_totalBytes;
					download.LastSeenTicks = downloadItem.m_bytesDownloaded;
					download.FileId = downloadItem.m_descriptor.FileId;

					if (downloadItem.m_state == ItemState.Ready)
					{
						download.Port = 100;
					}
					else if (downloadItem.m_totalBytes != 0)
					{
						download.Port = (short)((Convert.ToDouble (downloadItem.m_bytesDownloaded) / Convert.ToDouble (downloadItem.m_totalBytes)) * 100);
					}
					else
					{
						download.Port = 0;
					}

					download.Status = downloadItem.m_state;
					downloadList.Add (download);
				}
			}
			catch(Exception ex)
			{
				Trace.WriteLine("7100: " + ex.ToString());
			}
			return downloadList;
		}

		public static ArrayList GetPendingItems ()
		{
			ArrayList multiShareList = new ArrayList ();
			try
			{
				object[] values = null;
				PeerInfo multiShare = null;
				lock (m_multiSharing.SyncRoot)
				{
					values = new object[m_multiSharing.Count];
					m_multiSharing.Values.CopyTo (values, 0);
				}
				for (int i = 0; i < values.Length; i++)
				{
					CacheEntry entry = (CacheEntry)values [i];
					multiShare = new PeerInfo ();
					multiShare.Name = entry.m_filename;
					multiShare.Category = ItemKind.Shared;
					multiShare.UserId = entry.m_userId;
					multiShare.SessionId = entry.m_sessionId;
					multiShare.ServerId = entry.m_Id;
					multiShare.ClientId = entry.m_clientId;
					multiShare.CreatedTicks = entry.m_totalBytes;

					if (entry.m_state == ItemState.Ready)
					{
						multiShare.Port = 100;
					}
					else if (entry.m_totalBytes == 0)
					{
						multiShare.Port = 0;
					}
					else
					{
						multiShare.Port = (short)((double)entry.m_completedBytes / entry.m_totalBytes * 100);
					}

					multiShare.Status = entry.m_state;
					multiShareList.Add (multiShare);
				}
			}
			catch(Exception ex)
			{
				Trace.WriteLine("7101: " + ex.ToString());
			}
			return multiShareList;
		}

		public static ArrayList GetAllItems ()
		{
			ArrayList list = new ArrayList ();
			list.AddRange (GetActiveItems ());
			list.AddRange (GetPendingItems ());
			return list;
		}

		/// <summary>
		/// The transfers with the given peer, downloads and uploads.
		/// </summary>
		public static ArrayList GetTransfersFor (Guid clientId)
		{
			ArrayList list = new ArrayList ();
			foreach (PeerInfo item in GetAllItems ())
			{
				if (item.ClientId == clientId)
					list.Add (item);
			}
			return list;
		}

		/// <summary>
		/// The download of the peer's file with the given name and id, or null.
		/// </summary>
		public static PeerInfo FindTransfer (string fileName, Guid clientId, Guid fileId)
		{
			foreach (PeerInfo item in GetActiveItems ())
			{
				if (item.ClientId == clientId && item.FileId == fileId && Path.GetFileName (item.Name) == fileName)
					return item;
			}
			return null;
		}

		internal static void RemoveEntry (CacheEntry entry)
		{
			if (entry != null)
			{
				lock (m_multiSharing.SyncRoot)
				{
					m_multiSharing.Remove (entry.m_Id);
				}
			}
		}

		internal static TransferDescriptor GetItemData (Guid transferId)
		{
			TransferItem download = (TransferItem)m_downloads [transferId];
			if (download != null)
				return download.m_descriptor;
			return null;
		}

		/// <summary>
		/// This method is called by the maintenance timer.  Finished, removed and cancelled
		/// transfers are dropped two minutes after they completed.  Failed transfers, and
		/// waiting or running transfers without contact for two minutes, are requested again
		/// from their client if it is connected.
		/// </summary>
		internal static void PersistAndExpire (object sender)
		{
			try
			{
				DateTime timeMoment = DateTime.Now;
				object[] values = null;

				lock (m_downloads.SyncRoot)
				{
					values = new object[m_downloads.Count];
					m_downloads.Values.CopyTo (values, 0);
				}
				for (int i = 0; i < values.Length; i++)
				{
					TransferItem downloadItem = (TransferItem)values [i];
					TimeSpan timeout;

					if (downloadItem.m_state == ItemState.Completed ||
						downloadItem.m_state == ItemState.Removed ||
						downloadItem.m_state == ItemState.Cancelled)
					{
						timeout = timeMoment.Subtract (downloadItem.m_completedTime);
						if (timeout.TotalMinutes > 2)
						{
							lock (m_downloads.SyncRoot)
							{
								m_downloads.Remove (downloadItem.m_downloadId);
							}
						}
						continue;
					}

					if (downloadItem.m_state != ItemState.Error)
					{
						if (downloadItem.m_state != ItemState.Waiting && downloadItem.m_state != ItemState.Transferring)
							continue;

						timeout = timeMoment.Subtract (downloadItem.m_lastContact);
						if (timeout.TotalMinutes <= 2)
							continue;
					}

					ConnectionManager manager = ConnectionManager.GetInstance ();
					if (!manager.IsConnected (downloadItem.m_clientId))
						continue;

					if (downloadItem.m_restart || downloadItem.m_bytesDownloaded <= 0)
					{
						if (File.Exists (downloadItem.m_filename))
						{
							downloadItem.m_descriptor.Restart = true;
						}
						else
						{
							downloadItem.m_descriptor.ReceivedBytes = 0;
							downloadItem.m_descriptor.Restart = false;
						}
					}
					else
					{
						downloadItem.m_descriptor.ReceivedBytes = downloadItem.m_bytesDownloaded;
					}
					manager.Send (downloadItem.m_clientId, MessageTypes.TransferDescriptor, downloadItem.m_descriptor.Serialize (manager.GetFormat (downloadItem.m_clientId)));
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine ("7102: " + ex.ToString ());
			}
		}

		internal static ArrayList GetIdentifiers ()
		{
			ArrayList identifiers = new ArrayList (5);
			try
			{
				object[] values = null;
				lock (m_downloads.SyncRoot)
				{
					values = new object[m_downloads.Count];
					m_downloads.Values.CopyTo (values, 0);
				}
				for (int i = 0; i < values.Length; i++)
				{
					TransferItem downloadItem = (TransferItem)values [i];
					Guid userId = downloadItem.m_descriptor.UserId;
					if (!identifiers.Contains (userId))
						identifiers.Add (userId);
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine ("7103: " + ex.ToString ());
			}
			return identifiers;
		}

		public static void StopItem (Guid transferId, bool remove)
		{
			TransferItem downloadItem = (TransferItem)m_downloads [transferId];
			if (downloadItem == null)
				return;

			if (remove)
			{
				lock (m_downloads.SyncRoot)
				{
					m_downloads.Remove (transferId);
				}
			}

			lock (downloadItem)
			{
				if (downloadItem.m_writer != null)
				{
					downloadItem.m_writer.Close ();
					downloadItem.m_writer = null;
				}

				if (downloadItem.m_state == ItemState.Completed)
					return;

				ConnectionManager.PendingBytes -= downloadItem.m_totalBytes - downloadItem.m_bytesDownloaded;
				downloadItem.m_state = ItemState.Cancelled;
			}
		}

		public static void CancelEntry (Guid entryId)
		{
			CacheEntry entry = (CacheEntry)m_multiSharing [entryId];
			if (entry != null)
			{
				entry.m_state = ItemState.Cancelled;
				lock (m_multiSharing.SyncRoot)
				{
					m_multiSharing.Remove (entryId);
				}
			}
		}

		/// <summary>
		/// Appends the block numbers to the entry.  A block count of zero or less
		/// marks the entry as having no block list.
		/// </summary>
		/// <param name="blockInfo"></param>
		internal static void ApplyBlockInfo (BlockInfo blockInfo)
		{
			CacheEntry entry = (CacheEntry)m_multiSharing [blockInfo.TransferId];
			if (entry == null)
				return;

			lock (entry)
			{
				if (blockInfo.BlockCount > 0)
				{
					if (entry.m_blocks == null)
						entry.m_blocks = new int[blockInfo.BlockCount];

					for (int i = 0; i < blockInfo.Blocks.Length; i++)
					{
						entry.m_blocks [i + entry.m_blockIndex] = blockInfo.Blocks [i];
					}
					entry.m_blockIndex += blockInfo.Blocks.Length;
				}
				else
				{
					entry.m_blockIndex = -1;
				}
			}
		}
	}
}

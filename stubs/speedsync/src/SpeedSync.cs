// Stand-in for the outside block-sync library (MITEVIO.SpeedSync) that lays a file out in blocks for
// resumed ("block mode") transfers. It is not that library: it holds only the members that App.Network
// and the engine use, the size window of files it takes and the layout of a file. Nothing here
// computes a layout; without the library, transfers run in plain mode.

namespace MITEVIO
{
	public sealed class SpeedSync
	{
		private SpeedSync()
		{
		}

		/// <summary>The smallest file that is laid out in blocks.</summary>
		public const int FILESIZEMIN = 1;

		/// <summary>The largest file that is laid out in blocks.</summary>
		public const int FILESIZEMAX = int.MaxValue;
	}
}

namespace SpeedSync
{
	/// <summary>The block layout of a file: its size and the size of its last block.</summary>
	public class FileLayout
	{
		public ulong FileSize;
		public uint LastBlockSize;
	}
}

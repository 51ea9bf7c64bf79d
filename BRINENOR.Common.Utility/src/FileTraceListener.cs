/*
 * Trace listener that appends timestamped lines to a log file, with every Write overload routed to
 * WriteLine(string). For an empty path the constructor picks a default file under the local
 * application data folder. It moves a file over 5,000,000 bytes to a .BAK copy before opening and
 * writes a start banner. WriteLine serializes writers through a static lock shared by all
 * instances. It drops the message if the lock is not gained within 50 ms, and prints the thread ID
 * only when it differs from the writer of the previous line.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

namespace BRINENOR.Common.Utility
{
	/// <summary>
	///  TextWriterTraceListener with a log file rotation protection scheme.
	/// </summary>
	public class FileTraceListener : TextWriterTraceListener
	{
		private const int MILLISECOND_TIMEOUT = 50;
		private static object logLock = new object();
		private int threadID;
		private string logFileName;
		private StreamWriter logWriter;

		/// <summary>
		/// Constructor taking a file path
		/// </summary>
		/// <param name="path">The trace log file name, e.g
		///                      "C:\Program Files\Elretra\Applog.txt"</param>
		public FileTraceListener(string path) : base()
		{
			if (path.Length == 0)
			{
				string folderPath =
					Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),"Elretra");
				path  = Path.Combine(folderPath,string.Intern("Applog.txt"));
			
			}
			if (File.Exists(path))
			{
				FileInfo fileinfo = new FileInfo(path);
      
				if (fileinfo.Length > 5000000)
				{
					try 
					{
						// Copy with overwrite, then delete, so only one backup generation is kept;
						// on failure the existing file keeps growing.
						File.Copy(path, path + ".BAK", true);
						File.Delete(path);
					}
					catch (Exception)
					{
						
					}
				}
			}
			logFileName = path;
			logWriter = File.AppendText(logFileName);
			logWriter.WriteLine("");
			logWriter.WriteLine("----- Trace started (" + DateTime.Now + ") -----");
			threadID = 0;
			logWriter.WriteLine("");
		}

		protected override void Dispose(bool disposing)
		{
			logWriter.Close();
		}

		public override void Flush()
		{
			try
			{
				logWriter.Flush();
			}
			catch
			{
			}
		}

		public override void Close()
		{
			try
			{
				logWriter.Close();
			}
			catch
			{
			}
		}

		public override void Write(object o)
		{
			Write(o.ToString());
		}

		public override void Write(object o, string category)
		{
			Write(o);
		}

		public override void Write(string message, string category)
		{
			Write(message);
		}

		public override void Write(string message)
		{
			WriteLine(message);
		}

		public override void WriteLine(object o)
		{
			WriteLine(o.ToString());
		}

		public override void WriteLine(object o, string category)
		{
			WriteLine(o);
		}

		public override void WriteLine(string message, string category)
		{
			WriteLine(message);
		}
  
		public override void WriteLine(string message)
		{
			try
			{
				// Empty messages are dropped without taking the lock.
				if (message.Length > 0)
				{
					if (Monitor.TryEnter(logLock, MILLISECOND_TIMEOUT))
					{
						try
						{
							StringBuilder logMessage = new StringBuilder(DateTime.Now.ToString() + '\t');

							int currentThreadID = AppDomain.GetCurrentThreadId();

							// threadID holds the writer of the previous line; a repeat writer gets
							// tab padding instead of its ID, which keeps the columns aligned.
							if (currentThreadID != threadID)
							{
								logMessage.Append(" - TID:" + currentThreadID.ToString() + (char)9);
							}
							else
							{
								logMessage.Append(" - \t\t");
							}

								
							logMessage.Append(" - " + message);

							logWriter.WriteLine(logMessage.ToString());
							threadID = currentThreadID;
						}
						catch (Exception)
						{
						}
						finally
						{
							Monitor.Exit(logLock);
						}
					}
					
				}
			}
			catch (Exception)
			{
				
			}
		}
	}
}

/*
 * Appends text to a log file through one static stream and writer that every instance shares. The
 * constructor makes the folder and opens the file without truncating it; each write seeks to the
 * end, writes, flushes and records the file length that Length reports.
 */
using System;
using System.IO;
using System.IO.Ports;
namespace qualatec
{

	public class logfile
	{
		public static FileStream logFileStream;
		private static string logIfilename="";
		private static long logfilelength = 0L;
		private static StreamWriter logWriter;
		public logfile(string logfilename)
		{
			logIfilename = logfilename;
			if (logIfilename.Length.Equals(0)) { return; }
			FileInfo fileInfo = new FileInfo(logIfilename);
			string folderString = fileInfo.DirectoryName;
			DirectoryInfo MyDir = new DirectoryInfo(folderString);
			if (!MyDir.Exists) { MyDir.Create(); }
			// Open failures are swallowed; while no stream exists, Write and WriteLine just return
			// 0.
			try
			{
				logFileStream = new FileStream(logIfilename, FileMode.OpenOrCreate);
				logWriter = new StreamWriter((Stream)logFileStream);
			}
			catch { }
		} // Mylogfile
		public static string Filename
		{
			get { return logIfilename; }
			set { logIfilename = value; }
		}
		public static long Length { get { return logfilelength; } }
		public static string Linefeed { get { return crlf; } }
		public void ClearLog()
		{
			if (logFileStream == null) { return; }
			logFileStream.SetLength(0L);
			logFileStream.Position = 0L;
			logfilelength = logFileStream.Length;
		}
		static char cr = (char)13;// 0x0D (\r)
		static char lf = (char)10;// 0x0A (\n)
		/// <summary>
		/// cr and lf are declared above crlf so their static initializers run first; in the other
		/// order crlf would be built from two null characters.
		/// </summary>
		static string crlf = cr.ToString() + lf.ToString();
		public int WriteLine(string text)
		{
			resultaat = schrijf(text, true);
			return (resultaat);
		}
		public int Write(string text)
		{
			resultaat = schrijf(text, false);
			return (resultaat);
		}
		static int resultaat = 0;
		private int schrijf(string text, bool metCrLf)
		{
			int W = 0;
			// The result counts the characters of text, not bytes and not the line break; empty
			// text writes nothing, so WriteLine("") adds no line.
			if (text.Length.Equals(0)) { return W; }
			if (logFileStream == null) { return 0; }
			// Seeking to the end first makes every write append, wherever the shared stream's
			// position had been left.
			logFileStream.Seek(0L, SeekOrigin.End);
			if (logWriter == null) { return 0; }
			try
			{
				if (metCrLf) { logWriter.WriteLine(text); }
				else { logWriter.Write(text); }
				logWriter.Flush();
				W = text.Length;
				logfilelength = logFileStream.Length;
			}
			catch { W = 0; }
			return W;
		}
		public void Open()
		{
			if (logFileStream != null)
			{
				try { logFileStream.Close(); }
				catch { }
			}
			logFileStream = new FileStream(logIfilename, FileMode.OpenOrCreate);
			logWriter = new StreamWriter((Stream)logFileStream);
			logfilelength = logFileStream.Length;
			logFileStream.Seek(0L, SeekOrigin.End);
		}
		public void Close()
		{
			if (logFileStream == null) { return; }
			try { logFileStream.Close(); }
			catch { }
		}
	} // logfile
} // name

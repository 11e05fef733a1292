/*
 * Keeps an INI-style settings file in memory as a list of trimmed, non-blank lines, with headers
 * like "[name]" and entries like "key=value". The constructor makes the folder and opens the file,
 * which loads the list. The read, write and delete methods change only that list, finding places
 * through sectionIndex, SectionEntryPoint and valueIndex, and nothing reaches disk until Flush or
 * Close rewrites the whole file. The list, stream, reader and writer are static, so all instances
 * share one file, set by the last constructor call.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
namespace fenteno
{

	public class inifile
	{
		private static string iniFileName;
		private static long inifilelength;
		public static ArrayList iniArraylist = new ArrayList();
		public static FileStream iniFileStream;
		private static StreamWriter iniWriter;
		private static StreamReader iniReader;
		private string kaal; // global for ReadIni
	
		public inifile(string p_inifilename)
		{
			iniFileName = p_inifilename;
			// With no name nothing is opened, and the static stream keeps whatever an earlier
			// instance set.
			if (iniFileName == null || iniFileName == string.Empty) { return; }
			FileInfo fileInfo = new FileInfo(iniFileName);
			string folderString = fileInfo.Directory.ToString();
			DirectoryInfo myDir = new DirectoryInfo(folderString);
			try { if (!myDir.Exists) { myDir.Create(); } }
			catch { MessageBox.Show("Cannot create inifolder " + myDir); }
			OpenIni();
		} // Myinifile
	
		public static string Filename { get { return iniFileName; } }

		public bool ClearIni()
		{
			if (iniFileStream == null) { return false; }
			try
			{
				// Truncates the file to zero bytes so Flush can rewrite it from the start; the
				// in-memory list is untouched.
				iniFileStream.SetLength(0L);
				iniFileStream.Position = 0L;
				inifilelength = iniFileStream.Length;
				iniFileStream.Flush();
				return true;
			}
			catch { return false; } // catch
		} // Clearini
	
		public object[] GetSectionList()
		{
			ArrayList sectionArray = new ArrayList();
			sectionArray.Clear();
			foreach(string s in iniArraylist)
			{
				if (s.StartsWith("["))
				{
					// Drops the first and last characters, e.g. "[Main]" gives "Main".
					kaal = s.Substring(1, s.Length - 2);// exclude []
					sectionArray.Add(kaal);
				}
			}
			return sectionArray.ToArray();
		} // GetSectionList
	
		public bool WriteSectionHeader(string sectionName)
		{
			int Bresult = sectionIndex(sectionName);
			if (Bresult == -1)
			{
				// A missing header is appended at the end of the list; an existing one is left
				// alone, so the result is true either way.
				iniArraylist.Add("[" + sectionName.Trim() + "]");
				return true;
			} // not available
			return true;
		} // WriteSectionHeader
	
		public int ChangeSectionName(string OldSectionName, string NewSectionName)
		{
			int Bresult = sectionIndex(OldSectionName);
			if (Bresult == -1) { return 0; }
			iniArraylist[Bresult] = ("[" + NewSectionName.Trim() + "]");
			return 1;
		} // RenameSection
	
		public bool DeleteSection(string sectionName)
		{
			int index = sectionIndex(sectionName);
			if (index == -1) { return true; }
			int nextsection = (SectionEntryPoint(sectionName) - 1);
			// Removes the header through the line before the next header or the list end; e.g.
			// with [A], x=1, [B] and section A, index 0 and nextsection 1 remove two lines.
			iniArraylist.RemoveRange(index, nextsection - index + 1);
			return true;
		} // DeleteSection
	
		public bool WriteValue(string sectionName, string itemName, string itemValue)
		{
			int itemnr = valueIndex(sectionName, itemName);
			// valueIndex gives -2 when the section is missing, so its header is appended first and
			// the entry then lands under it.
			if (itemnr == -2)
			{
				if (!WriteSectionHeader(sectionName)) { return false; }
			}
			if (itemnr < 0) // not available
			{
				// The entry point is the next header's index or the list count, so a new entry
				// becomes the last line of its section.
				int insertpoint = SectionEntryPoint(sectionName);
				if (insertpoint >= 0)
				{
					if (insertpoint <= iniArraylist.Count)
					{
						iniArraylist.Insert(insertpoint, (itemName.Trim() + "=" + itemValue.Trim()));
						return true;
					}
					iniArraylist.Add((itemName.Trim() + "=" + itemValue.Trim()));
					return true;
				}
				return false;
			}
			iniArraylist[itemnr] = (itemName.Trim() + "=" + itemValue.Trim()); 
			return true;
		} // WriteValue
	
		public bool DeleteValue(string sectionName, string itemName)
		{
			int itemnr = valueIndex(sectionName, itemName);
			if (itemnr == -2) { return false; }
			if (itemnr < 0) { return false; }
			iniArraylist.RemoveAt(itemnr);
			return true;
		} // Delete value
	
		/// <summary>
		/// Returns the index just past a section's last line; e.g. with [A], x=1, [B], y=2 and
		/// section B, the scan starts at 3, finds no header and returns the count, 4.
		/// </summary>
		private int SectionEntryPoint(string sectionName)
		{
			sectionName = sectionName.Replace("[", "");
			sectionName = sectionName.Replace("]", "");
			int sectionnr = sectionIndex(sectionName);
			int startpoint = (sectionnr + 1);
			int z = startpoint;
			for (; startpoint < iniArraylist.Count; startpoint++)
			{
				if (((string)iniArraylist[startpoint]).Substring(0, 1) == "[")
				{
					z = startpoint;
					break;
				}
			}
			if (startpoint == iniArraylist.Count) { z = startpoint; }
			return z;
		} // SectionEntryPoint
	
		public string ReadValue(string sectionName, string itemName, string defaultValue)
		{
			int itemnr = valueIndex(sectionName, itemName);
			if (itemnr < 0) { return defaultValue; }
			// The value is everything after the first "=", trimmed; e.g. "Port = COM3" yields
			// "COM3", and an empty value falls back to defaultValue.
			int nPosav = (iniArraylist[itemnr].ToString().IndexOf("=") + 1);
			string itemValue = iniArraylist[itemnr].ToString().Substring(nPosav).Trim();
			if (itemValue == string.Empty) { return defaultValue; }
			return itemValue;
		} // ReadValue
	
		public Hashtable ReadSection(string sectionName)
		{
			Hashtable his = new Hashtable();
			int sectionnr = sectionIndex(sectionName);
			if (sectionnr == -1) { return new Hashtable(); } // returns empty hashtable
			int lastEntry = (SectionEntryPoint(sectionName) - 1);
			string subsname;
			string subsvalue;
			// Keys and values are kept untrimmed, so "Port = COM3" is stored under "Port " as "
			// COM3"; a key repeated in the section makes Hashtable.Add throw.
			for (int i = sectionnr + 1; i <= lastEntry; i++)
			{
				string longstring = iniArraylist[i].ToString();
				if (longstring.IndexOf("=") < 0) { continue; }
				subsname = longstring.Substring(0, longstring.IndexOf("="));
				subsvalue = longstring.Substring(longstring.IndexOf("=") + 1);
				his.Add(subsname, subsvalue);
			}
			return his;
		} // ReadSection
	
		private int sectionIndex(string sectionName)
		{
			sectionName = sectionName.Replace("[", "");
			sectionName = sectionName.Replace("]", "");
			// Brackets are stripped and the name trimmed, so "Main", "[Main]" and " Main " find
			// the same header; the match is exact and case-sensitive.
			int nRes = iniArraylist.IndexOf("[" + sectionName.Trim() + "]");
			return nRes;
		}
	
		/// <summary>
		/// Returns the entry's index, -1 when the section exists without the key, or -2 when the
		/// section is missing; the part before "=" is trimmed and compared case-sensitively.
		/// </summary>
		private int valueIndex(string sectionName, string itemName)
		{
			int vRes = -1;
			string vsubs;
			int sectionnr = sectionIndex(sectionName);
			if (sectionnr == -1) { return -2; }
			int secmaxnr = SectionEntryPoint(sectionName);
			// now search items in section
			for (int t = sectionnr + 1; t < secmaxnr; t++)
			{  // search
				vsubs = (string)iniArraylist[t];
				if (vsubs.Substring(0, 1) == "[") { break; }
				if (vsubs == string.Empty) { continue; }
				if (vsubs.IndexOf("=") < 0) { continue; }
				if (vsubs.Substring(0, vsubs.IndexOf("=")).Trim().Equals(itemName) == false) { continue; }
				vRes = t; // get index
				break;
			} // for t
			return vRes;
		} // Valueindex
	
		private bool OpenIni()
		{
			try
			{
				iniFileStream = new FileStream(iniFileName, FileMode.OpenOrCreate);
				iniWriter = new StreamWriter((Stream)iniFileStream);
				iniReader = new StreamReader((Stream)iniFileStream);
				int j=ScatterIni();
			}
			catch (Exception e)
			{
				MessageBox.Show("Error opening " + iniFileName + ": " + e.Message);
				return false;
			} // catch
			return true;
		} // openini
	
		private int ScatterIni()
		{
			try
			{
				// Rewinding and discarding the reader's buffer makes each load start at the top of
				// the file, not at leftover buffered text.
				iniFileStream.Position = 0L;
				iniReader.DiscardBufferedData();
				iniArraylist.Clear();
				string reeks;
				while (iniReader.Peek() > -1)
				{
					reeks = iniReader.ReadLine().Trim();
					// Blank lines are skipped, so spacing in the file is not kept.
					if (reeks.Length < 1) { continue; }
					iniArraylist.Add((reeks));
				} // while peek
			}
			catch (Exception e) { MessageBox.Show("Error reading settings file (ini 326): " + e.Message); }
			return iniArraylist.Count;
		} // scatterini

		public bool Flush()
		{
			if (iniFileStream == null) { OpenIni(); }
			ClearIni();
			try
			{
				for (int t = 0; t < iniArraylist.Count; t++)
				{
					// A blank line goes before each header except one on the first line;
					// ScatterIni drops these again on the next load.
					if (iniArraylist[t].ToString().Substring(0, 1) == "[") // section check
					{
						if (t == 0) { iniWriter.WriteLine(iniArraylist[t]); }
						else
						{
							iniWriter.WriteLine("");
							iniWriter.WriteLine(iniArraylist[t]);
						}
					}
					else { iniWriter.WriteLine(iniArraylist[t]); }
				}
				iniWriter.Flush();
				return true;
			}
			catch (Exception ex) { MessageBox.Show(ex.Message); return false; }
		} // Flush

		public bool Close()
		{
			Flush(); // to be sure
			try { iniFileStream.Close(); return true; }
			catch (Exception e) { MessageBox.Show(e.Message); return false; }
		} // close

	} // inifile
} // naam

using System;
using System.IO;
using System.Collections;

namespace TELTEVAN {
	public class IOTools
	{
		#region Public Function(s)
		public static string[] GetFiles(string path)
		{
			ArrayList files = new ArrayList();
			// Collects every file under path, with each subdirectory's files added before the
			// files of the directory that contains it.
			getFiles(path,ref files);
			return (string[])files.ToArray(typeof(string));
		}
		private static void getFiles(string path,ref ArrayList files)
		{
			// Any exception here ends the listing of this directory without an error, but entries
			// already added to files are kept.
			try
			{
				foreach (string i in Directory.GetDirectories(path))
					getFiles(i,ref files);
				string[] s = Directory.GetFiles(path);
				files.AddRange(s);
			}
			catch {}
		}
		public static string[] GetFiles(string path,string[] searchPatterns, bool includeSubFolders)
		{
			ArrayList files = new ArrayList();
			if (includeSubFolders)
				getFiles(path, searchPatterns, ref files);
			else
			{
				try
				{
					// Patterns run in order and results are appended as found, so overlapping
					// patterns such as "*.txt" and "*.t*" list the same file twice.
					for (int i=0;i<searchPatterns.Length;++i)
					{
						string[] s = Directory.GetFiles(path,searchPatterns[i]);
						files.AddRange(s);
					}
				}
				catch {}
			}
			return (string[])files.ToArray(typeof(string));
		}
		public static string[] GetFiles(string path, string searchPattern, bool includeSubFolders)
		{
			// For example, "*.cs;*.txt" becomes two patterns, "*.cs" and "*.txt".
			string[] searchPatterns = searchPattern.Split(';');
			return GetFiles(path,searchPatterns,includeSubFolders);
		}
		private static void getFiles(string path,string[] searchPattern, ref ArrayList files)
		{
			try
			{
				foreach (string i in Directory.GetDirectories(path))
					getFiles(i,searchPattern,ref files);
				for (int i = 0; i < searchPattern.Length; ++i)
				{
					string[] s = Directory.GetFiles(path,searchPattern[i]);
					files.AddRange(s);
				}
			}
			catch {}
		}
		public static void killFiles(string path, string searchPattern)
		{
			// Only files directly in path are deleted, and any exception from the listing or a
			// delete reaches the caller.
			foreach (string i in Directory.GetFiles(path,searchPattern)) File.Delete(i);
		}
		/// <summary>
		/// GetFiles, output without the path
		/// </summary>
		public static string[] GetsFilesNoDir(string path, string searchPattern)
		{
			string[] strings = Directory.GetFiles(path, searchPattern);
			for (int i=0; i < strings.Length;++i)
				strings[i] = Path.GetRelativePath(path, strings[i]);
			return strings;
		}
		/// <summary>
		/// Extract the file size
		/// </summary>
		public static long FileSize(string FilePath)
		{
			return new FileInfo(FilePath).Length;
		}
		#endregion	
    }
}

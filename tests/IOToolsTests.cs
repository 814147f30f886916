/*
 * Tests IOTools listing, deletion, name trimming and size against a temporary tree that xUnit
 * builds anew for each test. The constructor writes a.txt ("abc") to root, and empty files
 * sub/b.log and sub/deep/c.txt. Dispose removes the tree recursively.
 */
using System;
using System.IO;
using Xunit;

namespace TELTEVAN {
	// Each folder of the tree holds one file, so every expected order is fixed.
	public class IOToolsTests : IDisposable
	{
		string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
		string a, b, c;
		public IOToolsTests()
		{
			a = Path.Combine(root, "a.txt");
			b = Path.Combine(root, "sub", "b.log");
			c = Path.Combine(root, "sub", "deep", "c.txt");
			// Creating c's folder also creates sub, so b can be written after it.
			Directory.CreateDirectory(Path.GetDirectoryName(c));
			File.WriteAllText(a, "abc");
			File.WriteAllText(b, "");
			File.WriteAllText(c, "");
		}
		public void Dispose()
		{
			Directory.Delete(root, true);
		}
		[Fact]
		public void GetFilesListsDeepestFoldersFirst()
		{
			Assert.Equal(new[] { c, b, a }, IOTools.GetFiles(root));
		}
		[Fact]
		public void GetFilesByPatternsWithAndWithoutSubFolders()
		{
			string[] p = { "*.txt", "*.log" };
			Assert.Equal(new[] { a }, IOTools.GetFiles(root, p, false));
			Assert.Equal(new[] { c, b, a }, IOTools.GetFiles(root, p, true));
		}
		[Fact]
		public void GetFilesSplitsPatternStringAtSemicolon()
		{
			// a.txt matches both patterns and is listed twice, so results are not deduplicated.
			Assert.Equal(new[] { a, a }, IOTools.GetFiles(root, "*.txt;a.*", false));
		}
		[Fact]
		public void MissingFolderGivesEmptyArray()
		{
			string m = Path.Combine(root, "none");
			Assert.Empty(IOTools.GetFiles(m));
			Assert.Empty(IOTools.GetFiles(m, "*.txt", false));
			Assert.Empty(IOTools.GetFiles(m, "*.txt", true));
		}
		[Fact]
		public void KillFilesDeletesOnlyTheFolderOwnMatches()
		{
			IOTools.killFiles(root, "*.txt");
			// c.txt in sub/deep survives, so only root-level matches are deleted.
			Assert.Equal(new[] { c, b }, IOTools.GetFiles(root));
		}
		[Fact]
		public void GetsFilesNoDirCutsThePath()
		{
			Assert.Equal(new[] { "a.txt" }, IOTools.GetsFilesNoDir(root + Path.DirectorySeparatorChar, "*.txt"));
			Assert.Equal(new[] { "a.txt" }, IOTools.GetsFilesNoDir(root, "*.txt"));
		}
		[Fact]
		public void FileSizeGivesLength()
		{
			// 3 is the length of "abc" written in the constructor.
			Assert.Equal(3, IOTools.FileSize(a));
		}
	}
}

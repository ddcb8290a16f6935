/*
 * Exercises FileUtility's copy, delete and move calls on a fresh temporary tree for each test. The
 * constructor builds src/a.txt and src/sub/b.txt under a unique folder, and Dispose removes that
 * whole folder. Each test therefore starts from the same files and leaves nothing behind.
 */
using System;
using System.IO;
using Mileria.GXW3.AddOnManagement;
using Xunit;

namespace Tools.Tests
{
	// The installer client's Copy, Delete and Move handlers run these. The client and server
	// themselves can't be created under Mono (see README).
	public class FileUtilityTests : IDisposable
	{
		/// <summary>
		/// A new GUID for each instance keeps repeated or parallel runs from sharing a folder.
		/// xUnit creates one instance per test, so the tree is rebuilt every time.
		/// </summary>
		private readonly string _root = Path.Combine(Path.GetTempPath(), "addon-" + Guid.NewGuid().ToString("N"));

		public FileUtilityTests()
		{
			Directory.CreateDirectory(Path.Combine(_root, "src", "sub"));
			File.WriteAllText(Path.Combine(_root, "src", "a.txt"), "a");
			File.WriteAllText(Path.Combine(_root, "src", "sub", "b.txt"), "b");
		}

		public void Dispose()
		{
			Directory.Delete(_root, true);
		}

		[Fact]
		public void CopiesATreeAndRefusesToOverwriteUnlessAsked()
		{
			string src = Path.Combine(_root, "src");
			string dst = Path.Combine(_root, "dst");

			Assert.True(FileUtility.CopyFiles(src, dst, false));
			Assert.Equal("b", File.ReadAllText(Path.Combine(dst, "sub", "b.txt")));

			File.WriteAllText(Path.Combine(src, "a.txt"), "new");
			// The copy without overwrite has to fail because dst/a.txt now exists, and the next
			// assert shows the existing file kept its old content.
			Assert.False(FileUtility.CopyFiles(src, dst, false));
			Assert.Equal("a", File.ReadAllText(Path.Combine(dst, "a.txt")));
			Assert.True(FileUtility.CopyFiles(src, dst, true));
			Assert.Equal("new", File.ReadAllText(Path.Combine(dst, "a.txt")));

			Assert.True(FileUtility.DeleteFiles(dst));
			Assert.False(Directory.Exists(dst));
			// Deleting a folder that is already gone returns false rather than throwing.
			Assert.False(FileUtility.DeleteFiles(dst));
		}

		[Fact]
		public void MovesAFileIntoANewFolderButNotAReadOnlyOne()
		{
			string a = Path.Combine(_root, "src", "a.txt");
			string moved = Path.Combine(_root, "out", "deep", "a.txt");

			// The out/deep folders don't exist yet, so the move is expected to create them.
			Assert.True(FileUtility.MoveFile(a, moved, false));
			Assert.False(File.Exists(a));
			Assert.Equal("a", File.ReadAllText(moved));

			string b = Path.Combine(_root, "src", "sub", "b.txt");
			// The read-only source makes the move fail even with the overwrite flag set. The
			// attribute is reset afterwards so the read-only file doesn't stand in the way of the
			// recursive delete in Dispose.
			File.SetAttributes(b, FileAttributes.ReadOnly);
			Assert.False(FileUtility.MoveFile(b, Path.Combine(_root, "out", "b.txt"), true));
			Assert.True(File.Exists(b));
			File.SetAttributes(b, FileAttributes.Normal);
		}
	}
}

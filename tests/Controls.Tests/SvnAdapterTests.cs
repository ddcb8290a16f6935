/*
 * Checks SvnAdapter against real Subversion repositories in temporary folders. CreateRepository
 * makes a repository and makes it the adapter's current one; CheckOut, Commit, GetLogList and the
 * addition info calls then work on it. Calls return 1 on success. On failure they return an error
 * code, and GetLastException gives the Subversion error code of the last failure.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Mileria.Svn.Managed;
using Xunit;

namespace Controls.Tests
{
    public class SvnAdapterTests
    {
        /// <summary>
        /// Keys of the change list dictionary, one list of paths per action.
        /// </summary>
        private const int Add = 1, Delete = 2, Modify = 3;

        /// <summary>
        /// A new empty folder under a random name in the temp folder.
        /// </summary>
        private static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        // The repository tool (svnadmin) is found on the search path, as on the user's machine.
        private static void PutRepositoryToolOnPath()
        {
            // The folder the test assembly was loaded from; it is put first on PATH for this
            // process only.
            string tools = Path.GetDirectoryName(typeof(SvnAdapterTests).Assembly.Location);
            Environment.SetEnvironmentVariable("PATH", tools + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        }

        [Fact]
        public void ChangeListOfAFolderThatIsNoWorkingCopyMapsToNotWorkingCopyError()
        {
            var adapter = new SvnAdapter();

            // A plain folder that is not a working copy.
            uint result = adapter.GetLocalFilesChangeList(NewFolder(), out Dictionary<int, List<string>> changes);
            adapter.GetLastException(out string errorCode, out string _);

            Assert.Equal(0x02000017u, result);
            Assert.Equal("S155007", errorCode);
            // Even on failure, the change list comes back as an empty dictionary rather than null.
            Assert.Empty(changes);
        }

        [Fact]
        public void ChangeListSortsNewMissingAndEditedFilesByAction()
        {
            PutRepositoryToolOnPath();
            string repository = NewFolder(), work = Path.Combine(NewFolder(), "work");
            var adapter = new SvnAdapter();
            Assert.Equal(1u, adapter.CreateRepository(repository));
            // Checks out the repository just created into a new work folder.
            Assert.Equal(1u, adapter.CheckOut(work, string.Empty, -1));
            File.WriteAllText(Path.Combine(work, "kept.txt"), "1");
            File.WriteAllText(Path.Combine(work, "gone.txt"), "1");
            // The first commit makes both files versioned, so the later changes count as edits and
            // removals, not additions.
            Assert.Equal(1u, adapter.Commit(work, work, "first", new Dictionary<string, List<byte>>(), out long revision));

            File.WriteAllText(Path.Combine(work, "kept.txt"), "2");
            // The file is removed only from disk, not through Subversion, yet it is still listed
            // as a deletion.
            File.Delete(Path.Combine(work, "gone.txt"));
            File.WriteAllText(Path.Combine(work, "new.txt"), "1");
            Assert.Equal(1u, adapter.GetLocalFilesChangeList(work, out Dictionary<int, List<string>> changes));

            // Each action list holds the full path of each file, and new.txt, gone.txt and
            // kept.txt each appear under only their own action.
            Assert.Equal(new[] { Path.Combine(work, "new.txt") }, changes[Add]);
            Assert.Equal(new[] { Path.Combine(work, "gone.txt") }, changes[Delete]);
            Assert.Equal(new[] { Path.Combine(work, "kept.txt") }, changes[Modify]);
        }

        [Fact]
        public void SavingAdditionInfoOverALeftBackupWritesTheNewData()
        {
            PutRepositoryToolOnPath();
            string repository = NewFolder();
            var adapter = new SvnAdapter();
            Assert.Equal(1u, adapter.CreateRepository(repository));
            // Addition info is saved to the repository made current by CreateRepository; no path
            // is passed.
            Assert.Equal(1u, adapter.SaveAdditionInfos(new List<byte> { 1 }));
            // a backup left by a save that was cut off
            File.WriteAllBytes(Path.Combine(repository, "_addition.bak"), new byte[] { 9 });

            Assert.Equal(1u, adapter.SaveAdditionInfos(new List<byte> { 2 }));
            Assert.Equal(1u, adapter.ReadAdditionInfos(out List<byte> saved));
            // The second save's data is what reads back, not the leftover backup's byte.
            Assert.Equal(new byte[] { 2 }, saved);
        }

        [Fact]
        public void LogListOfAFolderHoldsOnlyTheRevisionsThatChangedIt()
        {
            PutRepositoryToolOnPath();
            string repository = NewFolder(), work = Path.Combine(NewFolder(), "work");
            var adapter = new SvnAdapter();
            Assert.Equal(1u, adapter.CreateRepository(repository));
            Assert.Equal(1u, adapter.CheckOut(work, string.Empty, -1));
            Directory.CreateDirectory(Path.Combine(work, "A"));
            File.WriteAllText(Path.Combine(work, "A", "a.txt"), "1");
            // Folder A goes into one revision and folder B into a later one.
            Assert.Equal(1u, adapter.Commit(work, work, "A", new Dictionary<string, List<byte>>(), out long first));
            Directory.CreateDirectory(Path.Combine(work, "B"));
            File.WriteAllText(Path.Combine(work, "B", "b.txt"), "1");
            Assert.Equal(1u, adapter.Commit(work, work, "B", new Dictionary<string, List<byte>>(), out long second));

            // The folder is named relative to the repository root. Only the revision that changed
            // A is returned, not B's.
            Assert.Equal(1u, adapter.GetLogList("A", 0, out Dictionary<long, SvnLogInfo> logs));
            Assert.Equal(new[] { first }, logs.Keys);
        }
    }
}

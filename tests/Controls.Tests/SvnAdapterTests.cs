using System.Collections.Generic;
using System.IO;
using Mileria.Svn.Managed;
using Xunit;

namespace Controls.Tests
{
    public class SvnAdapterTests
    {
        [Fact]
        public void ChangeListOfAFolderThatIsNoWorkingCopyMapsToNotWorkingCopyError()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            var adapter = new SvnAdapter();

            uint result = adapter.GetLocalFilesChangeList(folder, out Dictionary<int, List<string>> changes);
            adapter.GetLastException(out string errorCode, out string _);

            Assert.Equal(0x02000017u, result);
            Assert.Equal("S155007", errorCode);
            Assert.Empty(changes);
        }
    }
}

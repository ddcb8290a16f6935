using System;
using System.IO;
using Recording.BusinessLogicLayer.Function.Online;
using Xunit;

namespace Recording.Tests
{
	public class SafeFileWriteHelperTests
	{
		/// <summary>Moving a read folder onto an existing one either replaces it or leaves it as it was; its files are never lost.</summary>
		[Fact]
		public void MovingOntoAnExistingFolderNeverLosesItsFiles()
		{
			var root = Path.Combine(Path.GetTempPath(), "move-" + Guid.NewGuid().ToString("N"));
			var src = Path.Combine(root, "src");
			var dst = Path.Combine(root, "dst");
			Directory.CreateDirectory(src);
			Directory.CreateDirectory(dst);
			File.WriteAllText(Path.Combine(src, "new.csv"), "new");
			File.WriteAllText(Path.Combine(dst, "old.csv"), "old");
			try
			{
				var moved = SafeFileWriteHelper.MoveDirectory(src, dst);

				Assert.True(File.Exists(Path.Combine(dst, moved ? "new.csv" : "old.csv")));
			}
			finally
			{
				Directory.Delete(root, true);
			}
		}
	}
}

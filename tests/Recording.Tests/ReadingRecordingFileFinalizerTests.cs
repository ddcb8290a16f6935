/*
 * Checks that ReadingRecordingFileFinalizer's temporary storage cleanup removes the "$MELPRJ$"
 * folder under the unsaved work area path, even when no paths file exists.
 */
using System;
using System.IO;
using Recording.BusinessLogicLayer.Controller.Online;
using Recording.BusinessLogicLayer.ModelData.Common;
using Recording.Platform;
using Xunit;

namespace Recording.Tests
{
	public class ReadingRecordingFileFinalizerTests
	{
		/// <summary>The retry path's cleanup, with no paths file written, still removes the project data read out.</summary>
		[Fact]
		public void CleanupWithoutThePathsFileStillRemovesTheProjectData()
		{
			// A unique folder name keeps runs apart, and the entity data holder is given a project
			// whose work area points there.
			var work = Path.Combine(Path.GetTempPath(), "rfs-" + Guid.NewGuid().ToString("N"));
			var prj = Path.Combine(work, "$MELPRJ$");
			Directory.CreateDirectory(prj);
			var project = new ProjectStandIn();
			project.EntityData.UnSavedWorkAreaPath = work;
			EntityDataHolder.Instance.LoadEntityData(project);
			try
			{
				ReadingRecordingFileFinalizer.ClenupTempStorage();
				Assert.False(Directory.Exists(prj));
			}
			finally
			{
				Directory.Delete(work, true);
			}
		}
	}
}

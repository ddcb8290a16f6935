/*
 * Reads a recording project folder tree through its RECPRJFolder into a temporary directory. It
 * then moves the result to the save location by way of a second temporary recording-file
 * directory. Its single queued item runs read, then save, then cleanup, and records in Result
 * which step failed, so callers can tell a read failure from a save failure. The temporary project
 * directory is deleted whether the save succeeds or not. SingleRead advances the shared progress
 * setting by one for each file read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Recording.BusinessLogicLayer.Function.Online;
using Recording.BusinessLogicLayer.ModelData.Online;
using Recording.DataAccessLayer.ExternalCommunication;
using Recording.Utility.Checker;

namespace Recording.UserInterfaceLayer.Helper.ProgressForms.Engine
{
	internal class ProjectDataReadPhase : Phase
	{
		private class ExecuteReadProjectDataParameter
		{
			public RECPRJFolder RecPrjFolder { get; set; }
			public string ProjectDataSavePath { get; set; }
			public string ProjectDataTempStoragePath { get; set; }
			public string RecordingFileTempStoragePath { get; set; }
		}

		internal enum ProjectDataReadResult
		{
			None,
			CompleteWithProjectData,
			ReadErrorAbort,
			SaveErrorAbort
		}

		/// <summary>
		/// Set only by ExecuteReadProjectData; stays None if the item never runs.
		/// </summary>
		public ProjectDataReadResult Result { get; private set; }
		public ProjectDataReadPhase(ProgressSetting setting, RECPRJFolder recPrjFolder, string projectDataSavePath, string projectDataTempStoragePath, string recordingFileTempStoragePath)
			: base(setting)
		{
			ArgumentChecker.IsNull(projectDataSavePath);
			ArgumentChecker.IsNull(projectDataTempStoragePath);

			ExecuteReadProjectDataParameter param = new ExecuteReadProjectDataParameter()
			{
				RecPrjFolder = recPrjFolder, 
				ProjectDataSavePath = projectDataSavePath, 
				ProjectDataTempStoragePath = projectDataTempStoragePath,
				RecordingFileTempStoragePath = recordingFileTempStoragePath,
			};

			this.AddItem(this.ExecuteReadProjectData, param);
		}
		public override Procedure.Result Execute()
		{
			Procedure.Result result = Procedure.Result.Init;
			// Items run in queue order and stop at the first result other than Complete, or once
			// cancellation is requested; an empty queue returns Init.
			while (this.items.Any())
			{
				result = this.items.Dequeue().Execute();
				// A cancel noticed after a Complete item still returns Complete; only the
				// remaining items are skipped.
				if ((Procedure.Result.Complete != result) || this.tokenSource.IsCancellationRequested) { return result; }
			}
			return result;
		}

		protected virtual Procedure.Result ExecuteReadProjectData(object parameter)
		{
			ExecuteReadProjectDataParameter param = parameter as ExecuteReadProjectDataParameter;
			if (null == param)
			{
				this.Result = ProjectDataReadResult.ReadErrorAbort;
				return Procedure.Result.Abort;
			}
			if (null == param.RecPrjFolder)
			{
				this.Result = ProjectDataReadResult.ReadErrorAbort;
				return Procedure.Result.Abort;
			}

			List<RecordingFileComposit> files = param.RecPrjFolder.GetChildList();
			files.Reverse();
			// The root folder goes at index 0 so its directory is created before any child is
			// written; the children follow in the reverse of GetChildList's order.
			files.Insert(0, param.RecPrjFolder);
			// Forward slashes become backslashes so SingleRead can cut this prefix off each item's
			// WindowsPath by length.
			string rootFolderPath = param.RecPrjFolder.parentPath.Replace('/', '\\');

			// 1. 一時フォルダ保存
			Procedure.Result readResult = this.SingleRead(files, rootFolderPath, param.ProjectDataTempStoragePath);
			if (Procedure.Result.Complete != readResult)
			{
				// Nothing will be moved out of a partial read, so the temp folder is cleared at
				// once.
				this.DeleteTempStorage(param.ProjectDataTempStoragePath);
				this.Result = ProjectDataReadResult.ReadErrorAbort;
				return Procedure.Result.Abort;
			}

			// 2. 保存
			Procedure.Result saveResult = this.SingleMove(param.ProjectDataSavePath, param.ProjectDataTempStoragePath, param.RecordingFileTempStoragePath);
			switch (saveResult)
			{
				case Procedure.Result.Complete:
					this.Result = ProjectDataReadResult.CompleteWithProjectData;
					break;
				case Procedure.Result.Abort:
				default:
					// Any result other than Complete is reported to the caller as Abort.
					saveResult = Procedure.Result.Abort;
					this.Result = ProjectDataReadResult.SaveErrorAbort;
					break;
			}

			// 3. 一時フォルダ削除
			this.DeleteTempStorage(param.ProjectDataTempStoragePath);

			return saveResult;
		}

		protected virtual Procedure.Result SingleRead(List<RecordingFileComposit> files, string rootFolderPath, string projectDataTempStoragePath)
		{
			foreach (var file in files)
			{
				// The root prefix is removed by character count only, so every item's WindowsPath
				// must begin with rootFolderPath.
				string filePath = Path.Combine(projectDataTempStoragePath, file.WindowsPath.Substring(rootFolderPath.Length));
				if (file.IsDirectory)
				{
					try
					{
						Directory.CreateDirectory(filePath);
						// continue skips the progress increment below, so folders never advance
						// setting.Value.
						continue;
					}
					catch (PathTooLongException)
					{
						return Procedure.Result.Abort;
					}
					catch (Exception)
					{
						return Procedure.Result.Abort;
					}
				}
				else
				{
					if (!this.ReadFile(filePath, file))
					{
						return Procedure.Result.Abort;
					}
				}
				// Only successfully read files reach here; e.g. a tree with 2 folders and 5 files
				// raises Value by 5.
				this.setting.Value += 1;
			}
			return Procedure.Result.Complete;
		}
		protected bool ReadFile(string path, RecordingFileComposit file)
		{
			try
			{
				// FileMode.Create truncates any existing file at path.
				using (FileStream fileStream = new FileStream(path, System.IO.FileMode.Create))
				{
					// Whatever data file.SingleRead hands to the callback is written and flushed
					// at once; a write error returns WriteResult.Abort to SingleRead instead of
					// throwing, and SingleRead's bool becomes the result.
					return file.SingleRead(
						data =>
						{
							try
							{
								fileStream.Write(data, 0, data.Count());
								fileStream.Flush();
								return WriteResult.Success;
							}
							catch (Exception)
							{
								return WriteResult.Abort;
							}
						});
				}
			}
			catch (Exception)
			{
				// Failing to open the file, or any exception escaping SingleRead, reports false.
				return false;
			}
		}

		protected Procedure.Result SingleMove(string projectDataSavePath, string projectDataTempStoragePath, string recordingFileTempStoragePath)
		{
			// PrjData.ecpはRECPRJ以下に配置する想定
			string recPrjTempPath = Path.Combine(projectDataTempStoragePath, "RECPRJ");
			// Both source folders must exist before anything moves; otherwise nothing is touched.
			if (!Directory.Exists(recPrjTempPath))
			{
				return Procedure.Result.Abort;
			}
			if (!Directory.Exists(recordingFileTempStoragePath))
			{
				return Procedure.Result.Abort;
			}

			string recPrjRecordingFilePath = Path.Combine(recordingFileTempStoragePath, "RECPRJ");
			// Afterwards RECPRJ sits inside recordingFileTempStoragePath, so the next move carries
			// it to projectDataSavePath along with the recording files.
			if (!SafeFileWriteHelper.MoveDirectory(recPrjTempPath, recPrjRecordingFilePath))
			{
				return Procedure.Result.Abort;
			}
			if (!SafeFileWriteHelper.MoveDirectory(recordingFileTempStoragePath, projectDataSavePath))
			{
				return Procedure.Result.Abort;
			}

			return Procedure.Result.Complete;
		}
		protected void DeleteTempStorage(string tempStoragePath)
		{
			try
			{
				if (Directory.Exists(tempStoragePath))
				{
					// Recursive delete; errors are swallowed because cleanup is best-effort.
					Directory.Delete(tempStoragePath, true);
				}
			}
			catch (Exception) { }
		}
	}
}

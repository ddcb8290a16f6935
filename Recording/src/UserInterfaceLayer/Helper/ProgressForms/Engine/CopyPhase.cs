/*
 * Queues the work of copying a project folder tree into a destination and then moving a recording
 * directory, as items on the Phase base that run later. The constructor walks the source tree
 * once. For each folder it adds a create-directory item before the copy items for that folder's
 * files, so the target folder exists before anything is copied into it. The move is queued last.
 * Each Execute method unpacks its boxed parameter and turns any failure into Abort. Cancel removes
 * the whole destination path given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Recording.BusinessLogicLayer.Function.Online;

namespace Recording.UserInterfaceLayer.Helper.ProgressForms.Engine
{
	internal class CopyPhase : Phase
	{
		/// <summary>
		/// Destination root from the constructor; Cancel deletes this whole directory tree, not
		/// just the copied folder.
		/// </summary>
		private readonly string tmpDstDirPath = string.Empty;

		internal CopyPhase(ProgressSetting setting, string srcProjectPath, string dstProjectPath, string srcRecordingFilePath, string dstRecordingFilePath)
			: base(setting)
		{
			this.AddAllFiles(new DirectoryInfo(srcProjectPath), dstProjectPath);
			this.AddMove(srcRecordingFilePath, dstRecordingFilePath);
			this.tmpDstDirPath = dstProjectPath;
		}

		private void AddAllFiles(DirectoryInfo srcDirPath, string dstDirPath)
		{
			// The copy goes under a folder with the source folder's own name, so source folder
			// Proj copied into out ends up as out\Proj.
			string outputDirPath = Path.Combine(dstDirPath, srcDirPath.Name);
			this.AddItem(this.ExecuteCreateDirectory, outputDirPath);

			// ファイルのコピー
			foreach (var srcFilePath in srcDirPath.GetFiles())
			{
				string dstFilePath = Path.Combine(outputDirPath, srcFilePath.Name);
				this.AddItem(this.ExecuteCopy, new Tuple<FileInfo, string>(srcFilePath, dstFilePath));
			}

			// ディレクトリのコピー(再帰を使用)
			foreach (var inputDirPath in srcDirPath.GetDirectories())
			{
				// Passing outputDirPath keeps the nested layout; subfolder items are queued
				// depth-first after this folder's file copies.
				this.AddAllFiles(inputDirPath, outputDirPath);
			}
		}
		private void AddMove(string srcPath, string dstPath)
		{
			this.AddItem(this.ExecuteMove, new Tuple<string, string>(srcPath, dstPath));
		}

		public override void Cancel()
		{
			base.Cancel();
			try
			{
				// Any error is swallowed, so a missing or locked destination leaves Cancel silent.
				Directory.Delete(tmpDstDirPath, true);
			}
			catch (Exception) { }
		}

		private Procedure.Result ExecuteCreateDirectory(object param)
		{
			string dstDirPath = param as string;
			try
			{
				Directory.CreateDirectory(dstDirPath);
				return Procedure.Result.Complete;
			}
			catch (Exception)
			{
				return Procedure.Result.Abort;
			}
		}
		private Procedure.Result ExecuteCopy(object param)
		{
			Tuple<FileInfo, string> tuple = param as Tuple<FileInfo, string>;
			var srcFilePath = tuple.Item1;
			var dstFilePath = tuple.Item2;

			try
			{
				// Existing files at the destination are overwritten.
				srcFilePath.CopyTo(dstFilePath, true);
				return Procedure.Result.Complete;
			}
			catch (Exception)
			{
				return Procedure.Result.Abort;
			}
		}
		private Procedure.Result ExecuteMove(object param)
		{
			Tuple<string, string> tuple = param as Tuple<string, string>;
			var srcPath = tuple.Item1;
			var dstPath = tuple.Item2;
			if (!SafeFileWriteHelper.MoveDirectory(srcPath, dstPath))
			{
				return Procedure.Result.Abort;
			}
			return Procedure.Result.Complete;
		}
	}
}

/*
 * Copies recorded data out of the unsaved work area into the save folder and later removes the
 * temporary files. Both methods find their folders through a path list read from
 * RFS\OutputPathes.json under the work area, plus the $MELPRJ$ folder under that same area.
 * CopyToSaveFolder runs one CopyPhase through a Planner behind a non-cancellable marquee progress
 * form and reports success as a bool. ClenupTempStorage deletes the temporary save folder, the
 * $MELPRJ$ folder and the path file, each in its own try block.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Recording.BusinessLogicLayer.Function.Online;
using Recording.BusinessLogicLayer.ModelData.Common;
using Recording.DataAccessLayer.ExternalCommunication;
using Recording.DataAccessLayer.FileReadWriter.Online;
using Recording.Properties;
using Recording.UserInterfaceLayer.Helper.ProgressForms;
using Recording.UserInterfaceLayer.Helper.ProgressForms.Engine;
using static Recording.UserInterfaceLayer.Helper.ProgressForms.Engine.Procedure;

namespace Recording.BusinessLogicLayer.Controller.Online
{
    /// <summary>
    /// 読取記録ファイルのファイナライザ
    /// </summary>
    internal class ReadingRecordingFileFinalizer
    {
        #region Constants

        /// <summary>
        /// 格納フォルダ名
        /// </summary>
        private const string StorageFolderName = "$MELPRJ$";

        /// <summary>
        /// PRJフォルダ名
        /// </summary>
        private const string RecordingFilePRJFolderName = "PRJ";

        #endregion

        #region Properties

        /// <summary>
        /// プロジェクトデータ一時格納パス
        /// </summary>
        private static string ProjectDataTempStoragePath
        {
            // Built on each read from the current work area, so a work area W gives W\$MELPRJ$; it
            // follows any change to UnSavedWorkAreaPath.
            get
            {
                // 一時作業領域パスを取得
                var workAreaPath = EntityDataHolder.Instance.EntityData.UnSavedWorkAreaPath;

                // 格納フォルダに格納先をつなげてフルパスに変換
                return Path.Combine(workAreaPath, StorageFolderName);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// 保存フォルダにコピー
        /// [PRE]なし
        /// [POST]コピー成功がtrue、コピー失敗がfalse
        /// </summary>
        internal static bool CopyToSaveFolder(IWin32Window owner)
        {
            // Every exception ends in the false return below instead of reaching the caller,
            // including the InvalidOperationException raised when the path file cannot be read.
            try
            {
                // pathを取得
                var pathes = GetRecordingFilePathes();

                // PRJフォルダのコピー先パスを生成
                var prjPath = Path.Combine(pathes.TemporalySavePath, RecordingFilePRJFolderName);

                // プログレス設定のインスタンスを生成
                var progressSetting = new ProgressSetting
                {
                    ProgressFormTitle = UIResources.UI_01005012,
                    Style = ProgressSetting.ProgressStyle.Marquee,
                    Overview = UIResources.UI_01005013,
                    ProgressFormButton = string.Empty,
                    ProgressFormMessageDialogTitle = string.Empty,
                    ProgressFormMessageDialogText = string.Empty
                };

                // Starts as Init, so only an execution that actually reports Complete yields true.
                var result = Result.Init;

                // The three disposables are released in reverse order after Execute returns: the
                // copy phase first and the progress form last.
                using (var pFromBase = new NoCancelProgressForm())
                using (var planner = new Planner(pFromBase))
                using (var copyPhase = new CopyPhase(
                             progressSetting,
                             ProjectDataTempStoragePath,
                             prjPath,
                             pathes.TemporalySavePath,
                             pathes.SavePath))
                {
                    // The form receives the marquee setting before the planner runs, so the
                    // progress display is configured when execution starts.
                    pFromBase.SettingChange(progressSetting);

                    // 保存処理実行
                    planner.Items.Enqueue(copyPhase);
                    // Execute runs the queued items, here only the copy phase, with the owner
                    // window as parent of the progress form.
                    result = planner.Execute(owner);
                }

                return result == Result.Complete;
            }
            catch (Exception)
            {
            }

            // Reached only after an exception has been swallowed.
            return false;
        }

        /// <summary>
        /// 一時作業領域のBinLogファイル群を削除
        /// </summary>
        internal static void ClenupTempStorage()
        {
            // CSV
            try
            {
                // 出力先パスを取得
                var pathes = GetRecordingFilePathes();

                // Each deletion is wrapped in its own try block, so that a missing or locked
                // folder, or a missing paths file, does not prevent the later deletions.
                Directory.Delete(pathes.TemporalySavePath, true);
            }
            catch (Exception)
            {
            }

            // PRJファイル群
            try
            {
                // Recursive delete of the project data folder; a failure here is ignored in the
                // same way as the one above.
                Directory.Delete(ProjectDataTempStoragePath, true);
            }
            catch (Exception)
            {
            }

            // 記録ファイルのパス情報ファイルを削除
            try
            {
                var path = Path.Combine(
                    EntityDataHolder.Instance.EntityData.UnSavedWorkAreaPath,
                    "RFS",
                    "OutputPathes.json");

                // The path file is removed last, after the folders it describes; once it is gone,
                // GetRecordingFilePathes throws until a new file is written.
                File.Delete(path);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 記録ファイルパス情報を取得
        /// </summary>
        private static WriteFilePathes GetRecordingFilePathes()
        {
            // 記録ファイルのパス確認
            var jsonData = string.Empty;
            // This is the same file that ClenupTempStorage deletes, so this call fails once
            // cleanup has run.
            var path = Path.Combine(
                EntityDataHolder.Instance.EntityData.UnSavedWorkAreaPath,
                "RFS",
                "OutputPathes.json");

            // ReadJsonFile reports success through its return value and hands the file text back
            // in jsonData.
            if (JsonFileReadWriter.ReadJsonFile(path, out jsonData))
            {
                return JsonSerializer.Deserialize<WriteFilePathes>(jsonData);
            }

            // Thrown when the file cannot be read. CopyToSaveFolder catches it and returns false;
            // ClenupTempStorage skips only the first deletion.
            throw new InvalidOperationException();
        }

        #endregion
    }
}

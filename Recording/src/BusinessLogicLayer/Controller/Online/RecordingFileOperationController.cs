/*
 * Drives the steps before and after recording files are read from the device. Both public methods
 * load the entity data and switch the current thread to its culture before any message is shown.
 * The after-step method is called repeatedly in a dialog loop. A Retry result first tries to copy
 * the read files to the save folder; otherwise the read dialog is shown. The communication links
 * are released only when the pass does not end in Retry.
 */
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Recording.BusinessLogicLayer.Function.Online;
using Recording.BusinessLogicLayer.ModelData.Common;
using Recording.CallbackIF;
using Recording.Properties;
using Recording.UserInterfaceLayer.View.Helper;

namespace Recording.BusinessLogicLayer.Controller.Online
{
    /// <summary>
    /// 記録ファイルの操作コントローラ
    /// </summary>
    public class RecordingFileOperationController
    {
        #region Methods

        /// <summary>
        /// 操作の事前処理実行
        /// if (dialogResult == DialogResult.OK)で成功した場合のみ、呼び出しを行う
        /// [PRE]entityCallback
        /// [POST]多言語ファイルの処理に成功すると「true」で処理終了、失敗すると「false」
        /// </summary>
        public bool PreprocessRecordingFileOperationControl(
            IWin32Window window,
            IEntityCallback entityCallback,
            bool isProjectOpen)
        {
            // The holder is disposed at the end of this block, so the data loaded here serves only
            // this call.
            using (var entityDataHolder = EntityDataHolder.Instance)
            {
                // データロード
                entityDataHolder.Load(entityCallback, EntityDataHolder.AdditionalLoadTarget.None);

                // 多言語対応
                var culture = new CultureInfo(entityDataHolder.EntityData.Culture);
                // Both cultures are set so that formatting and resource lookup for the message
                // below follow the loaded culture.
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = culture;

                // The message depends only on isProjectOpen, and the method returns true whatever
                // the user does with it.
                MessageHelper.ShowInformationMessage(
                    window, isProjectOpen ? UIMessages.MI_01000022 : UIMessages.MI_01000023);
            }

            // コントローラの処理が全て成功した場合、trueで標準の正常終了処理の部分を操作側で処理
            return true;
        }

        /// <summary>
        /// 操作の処理実行(後処理)
        /// </summary>
        public bool RecordingFileOperationControl(
            IWin32Window window,
            IPlatformCallback platformCallback,
            IEntityCallback entityCallback,
            bool isProjectOpen,
            DialogResult projectLoadResult,
            ref DialogResult dialogResult)
        {
            using (var entityDataHolder = EntityDataHolder.Instance)
            {
                // データロード
                entityDataHolder.Load(entityCallback, EntityDataHolder.AdditionalLoadTarget.None);

                // 多言語対応
                var culture = new CultureInfo(entityDataHolder.EntityData.Culture);
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = culture;

                try
                {
                    // Retry comes from the previous pass of this loop; the copy is tried once
                    // here, before any new read dialog.
                    if (dialogResult == DialogResult.Retry)
                    {
                        // リトライ
                        try
                        {
                            bool isSuccess = false;

                            // 保存フォルダにコピー
                            if (projectLoadResult == DialogResult.OK)
                            {
                                // Attempted only when the project load succeeded; otherwise
                                // isSuccess stays false and the read dialog is shown again.
                                isSuccess = CopyRecordingFileToSaveFolder(window);
                            }

                            // 全ての処理に成功して再度Mainに戻して次の処理に移るためにRetry
                            if (isSuccess)
                            {
                                // 再度戻してOKにしてプロジェクトが開けるようにする
                                dialogResult = DialogResult.OK;
                                // Returns before the read dialog. The inner finally still cleans
                                // the temporary storage, and because dialogResult is now OK, the
                                // outer finally releases the communication links.
                                return true;
                            }
                        }
                        finally
                        {
                            // 記録ファイルの保存に失敗した場合とリトライ成功時はループから出て次の処理に移るので一時作業領域のBinファイルを削除
                            ReadingRecordingFileFinalizer.ClenupTempStorage();
                        }
                    }

                    // 記録ファイル読み込みコントローラの生成処理
                    var controller = new RecordingFileReadController(platformCallback);

                    // 記録ファイル読取コントローラ表示
                    dialogResult = controller.ShowDialog(
                        window, dialogResult == DialogResult.None, projectLoadResult);

                    // 変更の破棄の場合に「false」で対話ループを抜ける
                    return dialogResult != DialogResult.Cancel;
                }
                finally
                {
                    // リトライ場合以外はCPU切断と通信ポート解放を行う
                    if (DialogResult.Retry != dialogResult)
                    {
                        // Runs after every pass except one that ends in Retry, so the links stay
                        // open for the next Retry pass; if an exception is thrown, dialogResult
                        // keeps the value it had before the read dialog.
                        CommunicationAccessor.Release();
                        Recording.BusinessLogicLayer.Function.Online.SlaveUnitCommunicationHolder.Release();
                    }
                }
            }
        }

        /// <summary>
        /// 記録ファイルを保存フォルダにコピー
        /// [PRE]owner
        /// [POST]成功すると「true」、失敗すると「false」
        /// </summary>
        private static bool CopyRecordingFileToSaveFolder(IWin32Window owner)
        {
            // CopyToSaveFolder catches all exceptions itself, so only its bool decides which
            // message appears.
            var isSuccess = ReadingRecordingFileFinalizer.CopyToSaveFolder(owner);
            if (isSuccess)
            {
                MessageHelper.ShowInformationMessage(owner, UIMessages.MI_01000020);
            }
            else
            {
                // The failure text gets the value 1 as its single format argument, formatted with
                // the invariant culture.
                var message = string.Format(
                    CultureInfo.InvariantCulture, UIMessages.MI_01000026, 1);
                MessageHelper.ShowInformationMessage(owner, message);
            }

            // The caller uses this value to decide whether dialogResult becomes OK.
            return isSuccess;
        }

        #endregion
    }
}

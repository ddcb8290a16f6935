/*
 * Runs a print preview and real printing for a list of print items, and works out page settings
 * for a single element. DoPrintPreview hides the main frame and shows a modal preview dialog with
 * a jump list, starting from the first data entry of the first item. Close, print and jump
 * requests first ask the current document to stop rendering, then wait on a worker thread and hand
 * the request back to the UI thread. When the print dialog is confirmed, DoPrint sends the whole
 * list or only the last previewed item. The calls share the dialog, the cancel flags, the printer
 * handles and the page images, which each entry call loads and disposes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Mileria.GXW3.ServiceBus.Managed;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Reflection;
using Mileria.GXW3.Dialog.Print.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print;
using Mileria.PrintPreviewDialog;
using System.Runtime.InteropServices.APIs;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.Print;
using System.Collections.ObjectModel;
using Mileria.GXW3.AppEnvironment.Managed;
using System.Threading;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Controller.Print.Managed
{
    using PrintPreviewDialog = Mileria.PrintPreviewDialog.PrintPreviewDialog;

    /// <summary>
    /// プリントコントローラクラス
    /// </summary>
    public class PrintCtrl : IPrintCtrl, IService, IVersionable, IDisposable
    {
        #region constant value
        /// <summary>
        /// Multiplies millimetres into hundredths of an inch, the unit that System.Drawing Margins
        /// use. For example, a 20 mm margin becomes (int)(20 * 3.937) = 78.
        /// </summary>
        private const float MM_TO_INCH_DIV_100 = 3.937F;
        /// <summary>
        /// Turns hundredths of an inch, the unit of PrintableArea, into millimetres. For example, a
        /// width of 800 becomes 800 * 0.254 = 203.2 mm.
        /// </summary>
        private const float INCH_DIV_100_TO_MM = 0.254F;
        /// <summary>
        /// Used with PT_PER_INCH to turn a font size in points into hundredths of a millimetre. For
        /// example, 10 pt gives (int)(10 * 2540 / 72) = 352.
        /// </summary>
        private const float MM_PER_INCH = 2540F;
        private const float PT_PER_INCH = 72F;
        /// <summary>
        /// The smallest printable width and height that CheckPrintErea accepts, in hundredths of a
        /// millimetre, which is 50 mm. The height check also subtracts the header and footer sizes
        /// first.
        /// </summary>
        private const uint PRINT_MIN_SIZE_X_MM_100 = 5000;
        private const uint PRINT_MIN_SIZE_Y_MM_100 = 5000;
        /// <summary>
        /// These are the values of the user PrintJobType setting. ALL puts every item into one
        /// print job. ITEM sends a separate, numbered job for each item. Any other value prints
        /// nothing.
        /// </summary>
        private const ushort PRINT_ONEJOB_TYPE_ALL = 1;
        private const ushort PRINT_ONEJOB_TYPE_ITEM = 2;

        #endregion
        #region member variables
        // Store Head/Footer Image Data
        private Image m_FrameImage = null;
        /// <summary>
        /// The page images are filled by GetPageSettingImages when a preview, print or
        /// page-settings call starts, and disposed and nulled in that call's finally block. Every
        /// MultiPrintDocument built in the meantime receives them by ref, including documents built
        /// by preview jumps.
        /// </summary>
        private Image m_HeadImage = null;
        private Image m_FootImage = null;
        /// <summary>
        /// Holds the item the preview currently shows, with a single data entry. When the print
        /// dialog chose m_bPrintTargetMode false, DoPrintPreview prints only this item after the
        /// preview closes.
        /// </summary>
        private stPrintItemInfo m_lastPreviewItemInfo = null;
        /// <summary>
        /// Lock object that guards m_bWaitingCancel, which both the UI thread and the worker
        /// threads read and write.
        /// </summary>
        private object m_obLockWatingCancel = new object();
        /// <summary>
        /// Worker started by OnFormClosing. Later close requests check whether it is still alive
        /// before refusing to close.
        /// </summary>
        private Thread m_ThreadClose = null;
        /// <summary>
        /// Set only by the thread-exception handler. It makes WaitForPrintOrPreview stop waiting at
        /// once, makes the workers skip their follow-up step, and stops DoPrintPreview from
        /// printing after the dialog closes.
        /// </summary>
        private bool m_bStopThread = false;
        /// <summary>
        /// Chooses how CheckCancel answers. When true it uses the preview cancel flag; when false
        /// it uses the cancel button of the print progress dialog.
        /// </summary>
        private bool m_bIsPreview = true;
        /// <summary>
        /// The preview dialog while DoPrintPreview runs, otherwise normally null. The handlers and
        /// workers reach the dialog through this field, not through their sender.
        /// </summary>
        private PrintPreviewDialog m_melPrintPreviewDlg = null;
        private bool m_bWaitingCancel = false;
        /// <summary>
        /// The document DoPrint is printing right now, so that CheckCancel can reach its progress
        /// dialog.
        /// </summary>
        private MultiPrintDocument m_multiPrintDocForPrint = null;
        private bool m_bDisposed = false;
        /// <summary>
        /// True from the moment a close, print or jump request asks the current document to stop
        /// rendering, until its worker hands the request back to the UI thread. While it is true,
        /// new print and jump requests are ignored, and in preview mode CheckCancel reports a
        /// cancel.
        /// </summary>
        private bool _bWaitingCancel
        {
            get
            {
                lock (m_obLockWatingCancel)
                {
                    return m_bWaitingCancel;
                }
            }
            set
            {
                lock (m_obLockWatingCancel)
                {
                    m_bWaitingCancel = value;
                }
            }
        }
        #endregion
        #region stirng table
        /// <summary>
        /// These localized strings are read once, when each instance is built. They serve as the
        /// title and bodies of every message box shown here.
        /// </summary>
        private readonly string MSGBOX_TITLE = Singleton<ResourceControllerFactory>.Instance.Create().GetString(
            GXW3StringID.ID_1000001);
        private readonly string MSGBODY_LARGEPAGEWARN = Singleton<ResourceControllerFactory>.Instance.Create().GetString(
            GXW3StringID.ID_1000002);
        private readonly string MSGBODY_EXCEPTION_FOR_PRINT = Singleton<ResourceControllerFactory>.Instance.Create().GetString(
            GXW3StringID.ID_1000003);
        private readonly string MSGBODY_EXCEPTION_FOR_PREVIEW = Singleton<ResourceControllerFactory>.Instance.Create().GetString(
            GXW3StringID.ID_1000004);
        /// <summary>
        /// A format string that takes the two-digit job number and the item name. DoPrint uses it
        /// to name each job when printing one job per item.
        /// </summary>
        private readonly string ITEM_JOBNAME_CONSTCHAR = Singleton<ResourceControllerFactory>.Instance.Create().GetString(
            GXW3StringID.ID_1020001);
        private readonly string PRINT_NONE_DATA_ERR = Singleton<ResourceControllerFactory>.Instance.Create().GetString(
            GXW3StringID.ID_1010001);
        private readonly string SKIP_PRINT_MESSAGE = Singleton<ResourceControllerFactory>.Instance.Create().GetString(
            GXW3StringID.ID_1010002);
        private readonly string SKIP_MSG_OVER_MARK = Singleton<ResourceControllerFactory>.Instance.Create().GetString(
            GXW3StringID.ID_1010007);
        private readonly string PRINT_EREA_ERROR = Singleton<ResourceControllerFactory>.Instance.Create().GetString(
            GXW3StringID.ID_1010008);

        #endregion
        #region 内部関数
        /// <summary>
        /// Printer handles passed in, or replaced by the print dialog opened from the preview.
        /// Preview jumps and the print after the preview closes reuse them.
        /// </summary>
        private IntPtr m_hDevNames = IntPtr.Zero;
        private IntPtr m_hDevMode = IntPtr.Zero;
        /// <summary>
        /// Page range chosen in the print dialog from the preview; bEnable is false until that
        /// dialog sets it. DoPrintPreview uses it only when m_bPrintTargetMode is false.
        /// </summary>
        private stPrintRangeInfo m_stPrintRangeInfo = new stPrintRangeInfo(-1, -1, false);
        /// <summary>
        /// Set from GetPrintTargetMode of the print dialog. True prints the whole printDataArray
        /// after the preview; false prints only m_lastPreviewItemInfo. DoPrintPreview does not
        /// reset it, so a value stays in force across calls on the same instance.
        /// </summary>
        private bool m_bPrintTargetMode = true;

        /// <summary>
        /// 印刷プレビューを実行します。
        /// </summary>
        /// <param name="printDataArray">印刷データを指定します</param>
        /// <param name="wndHandleMainFrame">メインウィンドウハンドル</param>
        /// <param name="wndHandleOwner">オーナーウィンドウハンドル</param>
        /// <param name="hDevNames">デフォルトプリンタ設定構造体ハンドル</param>
        /// <param name="hDevMode">デフォルトプリンタ設定構造体ハンドル</param>
        /// <returns>プリント成功かどうか</returns>
        public bool DoPrintPreview(
            List<stPrintItemInfo> printDataArray, IntPtr wndHandleMainFrame, IntPtr wndHandleOwner, IntPtr hDevNames, IntPtr hDevMode)
        {
            // Becomes false if setting up, showing or cleaning up the dialog throws. DlgRetVal
            // stays Cancel unless ShowDialog returns, so any failure also skips the final print.
            bool bRetVal = true;
            DialogResult DlgRetVal = DialogResult.Cancel;
            // Clears state from an earlier preview or print, so a stale cancel or stop flag cannot
            // block the handlers of this run.
            m_melPrintPreviewDlg = null;
            _bWaitingCancel = false;
            m_bStopThread = false;
            m_ThreadClose = null;
            m_multiPrintDocForPrint = null;
            // With m_bIsPreview true, CheckCancel answers from _bWaitingCancel while the preview
            // renders.
            m_bIsPreview = true;
            m_hDevNames = hDevNames;
            m_hDevMode = hDevMode;

            // set resource string for PrintPreviewDialog.
            SetPrintPreviewDialogResourceString();

            // Loaded once for the whole preview session. Every document built by later jumps
            // shares these images, and the outer finally disposes them.
            GetPageSettingImages(ref m_FrameImage, ref m_HeadImage, ref m_FootImage);
            List<Mileria.PrintPreviewDialog.stPrintItemInfo> jumpContent = null;
            PrintPreviewDialog printPreviewDialog = null;
            try
            {
                // The jump list mirrors the whole input, so the user can jump to any item and data
                // entry, not only to the first one.
                CreateJumpList(printDataArray, ref jumpContent);
                // The first page shown is a new item that holds only the first data entry of the
                // first item. If the list is empty or that item has no data, indexing throws. The
                // outer catch then makes the method return false without showing a dialog.
                List<stPrintItemInfo> m_initPrintDataArray = new List<stPrintItemInfo>();
                m_initPrintDataArray.Add(new stPrintItemInfo());
                m_initPrintDataArray[0].itemName = printDataArray[0].itemName;
                m_initPrintDataArray[0].dataInfoList.Add(new stPrintDataInfo());
                m_initPrintDataArray[0].dataInfoList[0] = printDataArray[0].dataInfoList[0];
                // Remembered so that printing only the current target after the preview prints
                // this item unless a jump has replaced it.
                m_lastPreviewItemInfo = m_initPrintDataArray[0];

                var provider = new DialogProvider();
                var optionDictionary = new Dictionary<string, object>();
                // Passes the number format, the dialog font name and the font helper delegates
                // into the preview dialog through its option keys.
                optionDictionary[PrintPreviewDialog.OptionKey_NumberFormatInfo] = NumberFormat.DefaultInfo;
                optionDictionary[PrintPreviewDialog.OptionKey_DialogFontName] = Singleton<ResourceControllerFactory>.Instance.Create().GetFontName();
                optionDictionary[PrintPreviewDialog.OptionKey_ChangeFontName] = new Action<Control, string>(Mileria.GXW3.Standard.Managed.FontSizeAdjustment.ChangeFontName);
                optionDictionary[PrintPreviewDialog.OptionKey_GetFontSize] = new Func<Control, string, int>(Mileria.GXW3.Standard.Managed.FontSizeAdjustment.GetFontSize);
                printPreviewDialog = new PrintPreviewDialog(jumpContent, optionDictionary);
                m_melPrintPreviewDlg = printPreviewDialog;

                Assembly asm = Assembly.GetExecutingAssembly();
                // The resource name is built from this type's namespace, so moving the class to
                // another namespace changes the name it looks up.
                string iconPath = this.GetType().Namespace + "._Image.GXWorks3.ico";
                printPreviewDialog.Icon = new Icon(asm.GetManifestResourceStream(iconPath));
                printPreviewDialog.PreviewJump += OnPreviewJump;
                printPreviewDialog.Print += OnPrint;
                // Before the dialog builds pages dynamically, the current document loses its
                // progress dialog, so preview rendering runs without one.
                printPreviewDialog.BeforeDynamic += delegate(object sender, EventArgs e)
                {
                    ((MultiPrintDocument)(sender as PrintPreviewDialog).Document).ProgressDlg = null;
                };
                // After dynamic page building ends, one of two messages may appear. If no page was
                // made, no cancel is pending and the document flags bNoPreviewData, the no-data
                // message appears. The cancel check keeps this message away when rendering stopped
                // because of a close, print or jump request. If pages were made, the skip messages
                // the document collected are shown instead.
                printPreviewDialog.AfterDynamic += delegate(object sender, AfterDynamicEventArgs e)
                {
                    PrintPreviewDialog pPrintPreviewDialog = null;
                    pPrintPreviewDialog = sender as PrintPreviewDialog;
                    if (!e.bCreatedDynamicPage && !_bWaitingCancel && ((MultiPrintDocument)pPrintPreviewDialog.Document).bNoPreviewData)
                    {
                        MessageBox.Show(pPrintPreviewDialog.Win32Window, PRINT_NONE_DATA_ERR, MSGBOX_TITLE,
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    MultiPrintDocument pMultiPrintDoc = (MultiPrintDocument)pPrintPreviewDialog.Document;
                    if (e.bCreatedDynamicPage)
                    {
                        List<string> szSkipPrintMessage = new List<string>();
                        szSkipPrintMessage.AddRange(pMultiPrintDoc.SkipPrintMessage);
                        ShowSkipPrintMessage(szSkipPrintMessage, pPrintPreviewDialog.Win32Window);
                    }
                };

                // This document holds one item, so TargetItemCount is 1. Once it is handed to the
                // dialog the local is cleared, and the outer finally detaches and disposes it.
                MultiPrintDocument m_currentPrintDocument = null;

                m_currentPrintDocument = new MultiPrintDocument(
                    m_initPrintDataArray,
                    ref m_FrameImage,
                    ref m_HeadImage,
                    ref m_FootImage,
                    true, null);
                m_currentPrintDocument.printCtrl = this;
                // Applies the caller's printer handles and the project margins to the document.
                UpdatePrinterSetting(hDevNames, hDevMode, ref m_currentPrintDocument);

                m_currentPrintDocument.TargetItemCount = 1;
                printPreviewDialog.Document = m_currentPrintDocument;
                m_currentPrintDocument = null;

                try
                {
                    // Places the preview exactly over the main frame's window rectangle.
                    APIsStructs.RECT wndRect = new APIsStructs.RECT();
                    APIsUser32.GetWindowRect(wndHandleMainFrame, ref wndRect);
                    printPreviewDialog.StartPosition = FormStartPosition.Manual;
                    printPreviewDialog.SetDesktopBounds(
                        wndRect.left, wndRect.top, (wndRect.right - wndRect.left), (wndRect.bottom - wndRect.top));

                    // Hides the main frame and every visible window tied to it while the preview
                    // is modal. The hidden windows are recorded in hsTable so the finally block
                    // can show them again.
                    ShowOwnedWindows(wndHandleMainFrame, false);
                    APIsUser32.ShowWindow(wndHandleMainFrame, APIsEnums.ShowWindowStyles.HIDE);
                    printPreviewDialog.FormClosing += OnFormClosing;
                    // Exceptions on the UI thread during the modal loop go to a handler that sets
                    // the stop flag and closes the dialog. The handler is removed in the finally
                    // block, so it only covers this dialog.
                    Application.ThreadException += OnThreadExceptionForPrintPreviewDialog;
                    // Blocks until the dialog closes. It returns OK only when _ImplForOnPrint has
                    // set DialogResult after the user confirmed the print dialog.
                    DlgRetVal = printPreviewDialog.ShowDialog();
                }
                catch
                {
                    // The preview could not be shown or ended with an exception, so no print
                    // follows.
                    bRetVal = false;
                }
                finally
                {
                    // Runs whether or not the dialog opened, so the main frame and its hidden
                    // windows always come back.
                    Application.ThreadException -= OnThreadExceptionForPrintPreviewDialog;
                    ShowOwnedWindows(wndHandleMainFrame, true);
                    APIsUser32.ShowWindow(wndHandleMainFrame, APIsEnums.ShowWindowStyles.SHOW);

                    // 通常のほかのアプリ起動からGXW3復帰した場合、ポップアップでメインフレームも含めて表示されます。
                    // このとき、以下を行うと、プリント完了の前面表示が保たれて正常動作するのですが、
                    // 印刷プレビュー起動(メインフレームの「印刷プレビュー」など)からGXW3復帰した場合は、
                    // 以下を行っても、プリントプレビューダイアログの表示が最前面ではなくなってしまいます。
                    // しかし、プリント完了しているかのようにパラメータは保たれているため、再度、プレビューを呼ぶと
                    // プリント完了時のままの正常動作となります。
                    uint SWP_NOMOVE = 0x0002;
                    // Standard SetWindowPos flags: keep the position, keep the size and do not
                    // activate.
                    uint SWP_NOSIZE = 0x0001;
                    uint SWP_NOACTIVATE = 0x0010;
                    // Puts the main frame directly after the preview dialog's window in the Z
                    // order, without moving, resizing or activating it. The owner window is then
                    // made active.
                    APIsUser32.SetWindowPos(
                        wndHandleMainFrame, printPreviewDialog.Handle,
                        0, 0, 0, 0,
                        (SWP_NOMOVE | SWP_NOSIZE | SWP_NOACTIVATE));
                    PrintOnlyAPIsUser32.SetActiveWindow(wndHandleOwner);
                }
            }
            catch
            {
                bRetVal = false;
            }
            finally
            {
                // The document is detached from the dialog before AfterClosePrintPreviewDialog
                // runs, but a reference is kept so it can be disposed afterwards.
                MultiPrintDocument multiPrintDoc = null;
                if (printPreviewDialog != null)
                {
                    if (printPreviewDialog.Document != null)
                    {
                        if (printPreviewDialog.Document is MultiPrintDocument)
                        {
                            multiPrintDoc = (MultiPrintDocument)printPreviewDialog.Document;
                        }
                        printPreviewDialog.Document = null;
                    }
                }
                if (printPreviewDialog != null)
                {
                    try
                    {
                        // If this throws, only the result turns false. The dialog reference is
                        // then not cleared.
                        printPreviewDialog.AfterClosePrintPreviewDialog();
                        printPreviewDialog = null;
                    }
                    catch
                    {
                        bRetVal = false;
                    }
                }
                // After a normal close this is null, so CheckCancel returns false and later
                // handlers find no dialog.
                m_melPrintPreviewDlg = printPreviewDialog;
                if (multiPrintDoc != null)
                {
                    multiPrintDoc.Dispose();
                    multiPrintDoc = null;
                }
                // Disposing and nulling the images here makes the next call load them again from
                // the current project settings.
                if (m_FrameImage != null)
                {
                    m_FrameImage.Dispose();
                    m_FrameImage = null;
                }
                if (m_FootImage != null)
                {
                    m_FootImage.Dispose();
                    m_FootImage = null;
                }
                if (m_HeadImage != null)
                {
                    m_HeadImage.Dispose();
                    m_HeadImage = null;
                }
            }

            // ユーザーが印刷ボタンを押した場合　かつ　プリントプレビュー画面を終了する
            try
            {
                // Prints only when setup and display succeeded, the print dialog was confirmed,
                // and no thread exception set the stop flag.
                if (bRetVal && (DialogResult.OK == DlgRetVal) && !m_bStopThread)
                {
                    if (m_bPrintTargetMode)
                    {
                        // Prints the whole original list using the printer handles the print
                        // dialog chose.
                        bRetVal = DoPrint(printDataArray, wndHandleMainFrame, wndHandleOwner, m_hDevNames, m_hDevMode);
                    }
                    else
                    {
                        // Prints only the item the preview last showed, with the chosen page
                        // range. If none was recorded, DoPrint receives an empty list.
                        List<stPrintItemInfo> PrintDataList = new List<stPrintItemInfo>();
                        if (m_lastPreviewItemInfo != null)
                        {
                            PrintDataList.Add(m_lastPreviewItemInfo);
                        }
                        bRetVal = DoPrint(PrintDataList, wndHandleMainFrame, wndHandleOwner, m_hDevNames, m_hDevMode, m_stPrintRangeInfo);
                    }
                }
            }
            catch
            {
                bRetVal = false;
            }
            return bRetVal;
        }

        /// <summary>
        /// On the first close request it stops rendering, starts a worker that waits for the
        /// document and then closes the window, and cancels this close. If a print or jump request
        /// has set the waiting flag, the close is refused only while the close worker is alive;
        /// otherwise it goes ahead.
        /// </summary>
        protected virtual void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // 印刷中もしくは他のページへジャンプ処理を中止中の場合
            if (_bWaitingCancel)
            {
                // 中止処理中は画面を閉じさせない
                if (m_ThreadClose != null && m_ThreadClose.IsAlive)
                {
                    e.Cancel = true;
                }
                return;
            }

            // Asks the document to stop preview rendering, so that IsPrinting turns false and the
            // waiting worker can finish.
            if (m_melPrintPreviewDlg != null
                && m_melPrintPreviewDlg.Document != null
                && m_melPrintPreviewDlg.Document is MultiPrintDocument
            )
            {
                ((MultiPrintDocument)m_melPrintPreviewDlg.Document).RaiseOnCancelEventForPreview();
            }

            if (m_melPrintPreviewDlg != null)
            {
                _bWaitingCancel = true;
                // The wait runs off the UI thread, so this handler returns at once and the dialog
                // keeps handling messages while the document stops.
                m_ThreadClose = new Thread(new ThreadStart(ThreadClosePreviewWindow));
                m_ThreadClose.Start();

                // 別スレッドが起動するのを待ち合わせ
                do { } while (!m_ThreadClose.IsAlive);

                // Cancels this close; the worker closes the window once the document has stopped.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Worker thread: waits until the preview document stops printing, or the stop flag is set,
        /// then closes the preview window.
        /// </summary>
        private void ThreadClosePreviewWindow()
        {
            MultiPrintDocument multiPrintDoc = null;

            if (m_melPrintPreviewDlg != null && m_melPrintPreviewDlg.Document != null
                && m_melPrintPreviewDlg.Document is MultiPrintDocument
            )
            {
                multiPrintDoc = (MultiPrintDocument)(m_melPrintPreviewDlg.Document);
            }

            WaitForPrintOrPreview(ref multiPrintDoc);

            ClosePreviewWindow();
        }

        private void ClosePreviewWindow()
        {
            // The handler is removed first, so the close that follows is not intercepted again and
            // does not start a second worker.
            m_melPrintPreviewDlg.FormClosing -= OnFormClosing;
            m_melPrintPreviewDlg.CloseWindow();
        }

        /// <summary>
        /// Same pattern as a close: it ignores the click while a request is pending, stops
        /// rendering, and lets a worker wait before _ImplForOnPrint runs on the UI thread.
        /// </summary>
        protected virtual void OnPrint(object sender, System.EventArgs e)
        {
            // 印刷中もしくは他のページへジャンプ処理を中止中の場合はスルー
            if (_bWaitingCancel == true)
            {
                return;
            }

            if (m_melPrintPreviewDlg != null
                && m_melPrintPreviewDlg.Document != null
                && m_melPrintPreviewDlg.Document is MultiPrintDocument
            )
            {
                ((MultiPrintDocument)m_melPrintPreviewDlg.Document).RaiseOnCancelEventForPreview();
            }

            if (m_melPrintPreviewDlg != null)
            {
                _bWaitingCancel = true;
                var m_ThreadOnPrint = new Thread(new ParameterizedThreadStart(ThreadOnPrint));
                m_ThreadOnPrint.Start(e);

                // 別スレッドが起動するのを待ち合わせ
                do { } while (!m_ThreadOnPrint.IsAlive);
            }
        }

        /// <summary>
        /// Worker for the print button. If the stop flag was set while waiting, _ImplForOnPrint is
        /// skipped and the waiting flag stays true.
        /// </summary>
        private void ThreadOnPrint(object eventArgs)
        {
            MultiPrintDocument multiPrintDoc = null;

            if (m_melPrintPreviewDlg != null && m_melPrintPreviewDlg.Document != null
                && m_melPrintPreviewDlg.Document is MultiPrintDocument
            )
            {
                multiPrintDoc = (MultiPrintDocument)(m_melPrintPreviewDlg.Document);
            }

            WaitForPrintOrPreview(ref multiPrintDoc);

            if (!m_bStopThread)
            {
                EventArgs ev = eventArgs as EventArgs;
                _ImplForOnPrint(m_melPrintPreviewDlg, ev);
            }
        }

        /// <summary>
        /// Polls IsPrinting, yielding with Sleep(0) between checks. It returns at once for a null
        /// document or a set stop flag, and rechecks the stop flag on every pass. The ref argument
        /// is never reassigned.
        /// </summary>
        private void WaitForPrintOrPreview(ref MultiPrintDocument multiPrintDoc)
        {
            bool isPrinting = false;
            do
            {
                if (multiPrintDoc == null || m_bStopThread)
                {
                    break;
                }
                Thread.Sleep(0);
                isPrinting = multiPrintDoc.IsPrinting();
            } while (isPrinting);
        }

        /// <summary>
        /// キャンセル状態の確認
        /// </summary>
        /// <returns>キャンセル状態</returns>
        public bool CheckCancel()
        {
            // Starts as true, so in print mode a missing document or progress dialog counts as a
            // cancel.
            bool bDoCancel = true;

            if (m_bIsPreview)
            {
                // In preview mode with no dialog open, as in GetPageSettings, it never reports a
                // cancel.
                if (m_melPrintPreviewDlg == null)
                {
                    return false;
                }
                // Pumps pending messages so that close, print and jump clicks can run their
                // handlers and set _bWaitingCancel before it is read.
                Application.DoEvents();
                bDoCancel = _bWaitingCancel;
            }
            else
            {
                // In print mode the answer comes from the progress dialog of the document DoPrint
                // is printing.
                IPrintProgressDialog prtProgress = null;
                if (m_multiPrintDocForPrint != null)
                {
                    prtProgress = m_multiPrintDocForPrint.ProgressDlg;
                }
                if (prtProgress != null)
                {
                    bDoCancel = prtProgress.CheckCancelButton();
                }
            }

            return bDoCancel;
        }

        /// <summary>
        /// ページ設定情報を返す
        /// </summary>
        /// <param name="dataType">データ形式</param>
        /// <param name="elementId">データの要素ID</param>
        /// <param name="headerRowHeight">ヘッダの行高</param>
        /// <param name="headerOffset">ヘッダのオフセット値(左端からのオフセット値)</param>
        /// <returns>ページ設定情報</returns>
        public PageSettings GetPageSettings(uint dataType, ulong elementId, ref float headerRowHeight, ref int headerOffset)
        {
            // Builds a one-item print list for the given data type and element, applies the saved
            // printer setting and the project margins, and asks the document for its page settings
            // and header metrics. It returns null when no printer setting is stored or when
            // anything throws.
            PageSettings pPageSetting = null;
            MultiPrintDocument pMultiPrintDocument = null;
            try
            {
                IntPtr hDevNames = IntPtr.Zero;
                IntPtr hDevMode = IntPtr.Zero;
                
                // プリンターの設定を取得。
                using (var provider = new DialogProvider())
                {
                    IPrintCustomDialog pPrintSettingDialog = null;
                    // The print dialog is only used to load the saved printer setting here; it is
                    // never shown.
                    pPrintSettingDialog = provider.ProvideDialog<IPrintCustomDialog>("Print", "IPrintCustomDialog");

                    if(pPrintSettingDialog.LoadPrintSetting())
                    {
                        hDevNames = pPrintSettingDialog.GetDevNames();
                        hDevMode = pPrintSettingDialog.GetDevMode();
                    }
                    pPrintSettingDialog.Dispose();
                    pPrintSettingDialog = null;
                }

                // Both handles are needed, so if either one is missing no page settings are
                // computed.
                if (IntPtr.Zero == hDevNames || IntPtr.Zero == hDevMode)
                {
                    return null;
                }
                List<stPrintItemInfo> PrintDataList = new List<stPrintItemInfo>();
                // A single detail that carries the requested data type and element ID; the flag
                // and mode values are passed on as they are.
                stPrintDataDetailInfo PrintDataDetaillInfo = new stPrintDataDetailInfo()
                {
                    ulEnableFlags = 6u,
                    ulDataType = dataType,
                    ElementId = elementId,
                    ulGenerationMode = 0u,
                };
                stPrintDataInfo PrintDataInfo = new stPrintDataInfo()
                {
                    detailInfoList = { PrintDataDetaillInfo }
                };
                stPrintItemInfo ItemInfo = new stPrintItemInfo() { dataInfoList = { PrintDataInfo } };

                PrintDataList.Add(ItemInfo);
                GetPageSettingImages(ref m_FrameImage, ref m_HeadImage, ref m_FootImage);

                // This takes CheckCancel's preview path; with no preview dialog open, CheckCancel
                // then returns false, so the document is never cancelled.
                m_bIsPreview = true;
                pMultiPrintDocument = new MultiPrintDocument(
                    PrintDataList, ref m_FrameImage, ref m_HeadImage, ref m_FootImage, true, null);
                pMultiPrintDocument.printCtrl = this;
                UpdatePrinterSetting(hDevNames, hDevMode, ref pMultiPrintDocument);
                pPageSetting = pMultiPrintDocument.GetPrintPageSettings(ref headerRowHeight, ref headerOffset);
            }
            catch (System.Exception)
            {
            }
            finally
            {
                // The document and the images are released whether the lookup succeeded or not.
                if (pMultiPrintDocument != null)
                {
                    pMultiPrintDocument.Dispose();
                    pMultiPrintDocument = null;
                }
                if (m_FrameImage != null)
                {
                    m_FrameImage.Dispose(); m_FrameImage = null;
                }
                if (m_FootImage != null)
                {
                    m_FootImage.Dispose(); m_FootImage = null;
                }
                if (m_HeadImage != null)
                {
                    m_HeadImage.Dispose(); m_HeadImage = null;
                }
            }

            return pPageSetting;
        }

        /// <summary>
        /// Sets the stop flag first, so the waiting workers exit and DoPrintPreview prints nothing
        /// afterwards. Close goes through OnFormClosing, whose close worker then finds the flag set
        /// and closes the window at once.
        /// </summary>
        private void OnThreadExceptionForPrintPreviewDialog(object sender, ThreadExceptionEventArgs e)
        {
            m_bStopThread = true;
            MessageBox.Show(MSGBODY_EXCEPTION_FOR_PREVIEW, MSGBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            m_melPrintPreviewDlg.Close();
        }

        /// <summary>
        /// 印刷を実行します。
        /// </summary>
        /// <param name="printDataArray">印刷データを指定します</param>
        /// <param name="wndHandleMainFrame">メインウィンドウハンドル</param>
        /// <param name="wndHandleOwner">オーナーウィンドウハンドル</param>
        /// <param name="hDevNames">デフォルトプリンタ設定構造体ハンドル</param>
        /// <param name="hDevMode">デフォルトプリンタ設定構造体ハンドル</param>
        /// <returns>プリント成功かどうか</returns>
        public bool DoPrint(
            List<stPrintItemInfo> printDataArray, IntPtr wndHandleMainFrame, IntPtr wndHandleOwner, IntPtr hDevNames, IntPtr hDevMode)
        {
            // Prints without a page range.
            return DoPrint(printDataArray, wndHandleMainFrame, wndHandleOwner, hDevNames, hDevMode, new stPrintRangeInfo(-1, -1, false));
        }

        /// <summary>
        /// 印刷を実行します。
        /// </summary>
        /// <param name="printDataArray">印刷データを指定します</param>
        /// <param name="wndHandleMainFrame">メインウィンドウハンドル</param>
        /// <param name="wndHandleOwner">オーナーウィンドウハンドル</param>
        /// <param name="hDevNames">デフォルトプリンタ設定構造体ハンドル</param>
        /// <param name="hDevMode">デフォルトプリンタ設定構造体ハンドル</param>
        /// <param name="printRangeInfo">印刷範囲情報</param>
        /// <returns>プリント成功かどうか</returns>
        internal bool DoPrint(
            List<stPrintItemInfo> printDataArray,
            IntPtr wndHandleMainFrame,
            IntPtr wndHandleOwner,
            IntPtr hDevNames,
            IntPtr hDevMode,
            stPrintRangeInfo printRangeInfo)
        {
            // Resets shared state; with m_bIsPreview false, CheckCancel now follows the progress
            // dialog's cancel button.
            m_melPrintPreviewDlg = null;
            _bWaitingCancel = false;
            m_bStopThread = false;
            m_ThreadClose = null;
            m_multiPrintDocForPrint = null;
            m_bIsPreview = false;

            // If the printable area is too small, the check has already shown its message; the
            // method returns true without printing.
            if (!CheckPrintErea(wndHandleOwner, hDevNames, hDevMode))
            {
                return true;
            }

            bool bRetVal = false;
            MultiPrintDocument pMultiPrintDocument = null;
            IPrintProgressDialog pPrintProgressDialog = null;
            // These counters carry the page number and the printed-job count from one per-item
            // document to the next, so numbering continues. For example, if the first item ends at
            // PageNo 5, the next document starts at 5.
            int lPageNo = 0;
            int lPrintedJobNo = 0;
            m_hDevNames = hDevNames;
            m_hDevMode = hDevMode;
            List<string> szSkipPrintMessage = new List<string>();

            // Loaded once and shared by every document this call builds; the finally block
            // disposes them.
            GetPageSettingImages(ref m_FrameImage, ref m_HeadImage, ref m_FootImage);
            try
            {
                // If anything here throws, such as a missing setting entity, the catch shows the
                // print error message.
                pPrintProgressDialog = new DialogProvider().ProvideDialog<IPrintProgressDialog>("Print", "IPrintProgressDialog");
                var ep = new EntityProvider();
                IRoot userRoot = ep.FindRoot("User");
                IRoot projectRoot = ep.FindRoot("Project");

                IPrinterSetting pPrintUserSetting =
                    (IPrinterSetting)userRoot.FindDescendants(Mileria.GXW3.Entity.Managed.Base.User.Functions.Print.Types.PrinterSetting)[0];
                IPrintPageSetting pPrintPageSetting =
                    (IPrintPageSetting)projectRoot.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print.Types.PrintPageSetting)[0];

                // The owner is disabled while the modeless progress dialog runs and enabled again
                // in the finally block.
                PrintOnlyAPIsUser32.EnableWindow(wndHandleOwner, false);
                pPrintProgressDialog.InitializePrtProgressDlg(false);
                pPrintProgressDialog.DoModeless(wndHandleOwner);
                pPrintProgressDialog.SetPrintItemProgress(0, printDataArray.Count);

                ushort usPrintJob = pPrintUserSetting.PrintJobType;

                // For a PrintJobType other than the two constants no document is built, bRetVal
                // stays false, and the method returns false.
                switch (usPrintJob)
                {
                    case PRINT_ONEJOB_TYPE_ALL:
                        // One document covers every item, so one job holds all of them;
                        // TargetItemCount is the full item count.
                        pMultiPrintDocument = new MultiPrintDocument(printDataArray, ref m_FrameImage, ref m_HeadImage, ref m_FootImage, false, pPrintProgressDialog);
                        pMultiPrintDocument.printCtrl = this;
                        pMultiPrintDocument.PrintRangeInfo = printRangeInfo;
                        m_multiPrintDocForPrint = pMultiPrintDocument;
                        UpdatePrinterSetting(hDevNames, hDevMode, ref pMultiPrintDocument);

                        pMultiPrintDocument.TargetItemCount = printDataArray.Count;
                        pMultiPrintDocument.PrintedItemCount = lPrintedJobNo;
                        pMultiPrintDocument.PageNo = lPageNo;
                        string pcsz = pPrintPageSetting.ProjectName;
                        // The job is named after the project name, with each '/' replaced by '_'.
                        pMultiPrintDocument.DocumentName = pcsz.Replace("/", "_");
                        // Print runs the whole job synchronously; the page and job counters are
                        // read back from the document afterwards.
                        pMultiPrintDocument.Print();
                        lPageNo = pMultiPrintDocument.PageNo;
                        lPrintedJobNo = pMultiPrintDocument.PrintedItemCount;
                        szSkipPrintMessage.AddRange(pMultiPrintDocument.SkipPrintMessage);
                        bRetVal = true;
                        break;

                    case PRINT_ONEJOB_TYPE_ITEM:
                        // The previous item's document is disposed before the next one is built;
                        // the last one is disposed in the finally block.
                        foreach (stPrintItemInfo pPrintData in printDataArray)
                        {
                            if (pMultiPrintDocument != null)
                            {
                                pMultiPrintDocument.Dispose();
                                pMultiPrintDocument = null;
                            }

                            pMultiPrintDocument = new MultiPrintDocument(
                                new List<stPrintItemInfo>() { pPrintData },
                                ref m_FrameImage,
                                ref m_HeadImage,
                                ref m_FootImage,
                                false,
                                pPrintProgressDialog
                                );
                            pMultiPrintDocument.printCtrl = this;
                            pMultiPrintDocument.PrintRangeInfo = printRangeInfo;
                            m_multiPrintDocForPrint = pMultiPrintDocument;
                            UpdatePrinterSetting(hDevNames, hDevMode, ref pMultiPrintDocument);

                            pMultiPrintDocument.TargetItemCount = printDataArray.Count;
                            pMultiPrintDocument.PrintedItemCount = lPrintedJobNo;
                            pMultiPrintDocument.PageNo = lPageNo;
                            string pcszPrintJobName = "";
                            // The job number comes from the counter the previous document
                            // returned. For example, with lPrintedJobNo at 2 this job gets "03",
                            // plus the item name with '/' replaced by '_'.
                            pcszPrintJobName = string.Format(ITEM_JOBNAME_CONSTCHAR, 
                                (lPrintedJobNo + 1).ToString("00"), pPrintData.itemName.Replace("/", "_"));
                            pMultiPrintDocument.DocumentName = pcszPrintJobName;
                            pMultiPrintDocument.Print();
                            lPageNo = pMultiPrintDocument.PageNo;
                            lPrintedJobNo = pMultiPrintDocument.PrintedItemCount;

                            szSkipPrintMessage.AddRange(pMultiPrintDocument.SkipPrintMessage);
                        }
                        bRetVal = true;
                        break;
                }
                // キャンセルされていない場合
                if (bRetVal && !pPrintProgressDialog.CheckCancelButton() && 0 == szSkipPrintMessage.Count)
                {
                    // 完了ダイアログ表示のための待ち処理
                    Thread.Sleep(500);
                }
            }
            catch
            {
                // After the error message the method still returns true, and the skip messages are
                // cleared so none appears after the error.
                MessageBox.Show(MSGBODY_EXCEPTION_FOR_PRINT, MSGBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                bRetVal = true;
                szSkipPrintMessage.Clear();
            }
            finally
            {
                // Runs on success and on failure alike: it releases the document and the images,
                // enables the owner and closes the progress dialog.
                if (pMultiPrintDocument != null)
                {
                    pMultiPrintDocument.Dispose();
                    pMultiPrintDocument = null;
                }
                if (m_FrameImage != null)
                {
                    m_FrameImage.Dispose(); m_FrameImage = null;
                }
                if (m_FootImage != null)
                {
                    m_FootImage.Dispose(); m_FootImage = null;
                }
                if (m_HeadImage != null)
                {
                    m_HeadImage.Dispose(); m_HeadImage = null;
                }
                PrintOnlyAPIsUser32.EnableWindow(wndHandleOwner, true);
                if (pPrintProgressDialog != null)
                {
                    pPrintProgressDialog.Close();
                    pPrintProgressDialog.Dispose();
                    pPrintProgressDialog = null;
                }
            }
            // Skip messages appear only after the progress dialog has closed and the owner is
            // enabled again, with the owner's handle as their parent.
            using (HwndToWin32Window window = new HwndToWin32Window(wndHandleOwner))
            {
                ShowSkipPrintMessage(szSkipPrintMessage, window);
            }
            return bRetVal;
        }

        /// <summary>
        /// プリンタの設定を更新
        /// </summary>
        /// <param name="hDevNames">ハンドル</param>
        /// <param name="hDevMode">ハンドル</param>
        /// <param name="printDocument">printDocument</param>
        private void UpdatePrinterSetting(IntPtr hDevNames, IntPtr hDevMode, ref MultiPrintDocument printDocument)
        {
            // Applies the printer handles and the project margins to the given document.
            // StandardPrintController keeps the Windows Forms printing status dialog from
            // appearing. The page range 0 to int.MaxValue lets every page through.
            var ep = new EntityProvider();
            IRoot projectRoot = ep.FindRoot("Project");
            IPrintPageSetting pPrintPageSetting = (IPrintPageSetting)projectRoot
                .FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print.Types.PrintPageSetting)[0];

            printDocument.PrinterSettings.SetHdevnames(hDevNames);
            printDocument.PrinterSettings.SetHdevmode(hDevMode);
            printDocument.PrintController = new StandardPrintController();

            printDocument.PrinterSettings.MinimumPage = 0;
            printDocument.PrinterSettings.MaximumPage = int.MaxValue;

            // Converts the project's millimetre margins into hundredths of an inch. For example, a
            // 15 mm margin becomes (int)(15 * 3.937) = 59.
            printDocument.PrinterSettings.DefaultPageSettings.Margins.Left =
                (int)(pPrintPageSetting.MarginLeft * MM_TO_INCH_DIV_100);
            printDocument.PrinterSettings.DefaultPageSettings.Margins.Right =
                (int)(pPrintPageSetting.MarginRight * MM_TO_INCH_DIV_100);
            printDocument.PrinterSettings.DefaultPageSettings.Margins.Top =
                (int)(pPrintPageSetting.MarginTop * MM_TO_INCH_DIV_100);
            printDocument.PrinterSettings.DefaultPageSettings.Margins.Bottom =
                (int)(pPrintPageSetting.MarginBottom * MM_TO_INCH_DIV_100);

            // Copies the same margins into the document's own DefaultPageSettings, so both
            // page-setting objects hold equal margins.
            printDocument.DefaultPageSettings.Margins.Left =
                printDocument.PrinterSettings.DefaultPageSettings.Margins.Left;
            printDocument.DefaultPageSettings.Margins.Right =
                printDocument.PrinterSettings.DefaultPageSettings.Margins.Right;
            printDocument.DefaultPageSettings.Margins.Top =
                printDocument.PrinterSettings.DefaultPageSettings.Margins.Top;
            printDocument.DefaultPageSettings.Margins.Bottom =
                printDocument.PrinterSettings.DefaultPageSettings.Margins.Bottom;
        }

        /// <summary>
        /// Holds the windows that ShowOwnedWindows hid. Only windows in this set are shown again,
        /// so windows that were already hidden stay hidden. The set lives as long as the instance.
        /// </summary>
        private HashSet<IntPtr> hsTable = new HashSet<IntPtr>();

        /// <summary>
        /// 一時的に使用しているアプリの子ウィンドウも含めてウィンドウの表示・非表示を行う
        /// </summary>
        /// <param name="lpFrame"></param>
        /// <param name="bShow"></param>
        void ShowOwnedWindows(IntPtr lpFrame, bool bShow)
        {
            // GWL_STYLE and WS_VISIBLE are the standard Win32 style index and visibility bit.
            const int GWL_STYLE = -16;
            const int WS_VISIBLE = 0x10000000;
            IntPtr hwndBase = lpFrame;

            // Walks every top-level window, the children of the desktop, in Z order. It skips the
            // frame itself and acts only on windows whose parent chain reaches the frame.
            for (IntPtr hWnd = PrintOnlyAPIsUser32.GetWindow(APIsUser32.GetDesktopWindow(),
                PrintOnlyAPIsEnums.GetWindowConstants.CHILD);
                hWnd != IntPtr.Zero;
                hWnd = PrintOnlyAPIsUser32.GetWindow(hWnd, PrintOnlyAPIsEnums.GetWindowConstants.HWNDNEXT))
            {
                if (hwndBase != hWnd)
                {
                    IntPtr hwnd = hWnd;
                    if (IntPtr.Zero != hwnd && VerifyTopLevelFrame(lpFrame, hwnd))
                    {
                        int style = APIsWndProc.GetWindowLong(hWnd, GWL_STYLE);
                        // When hiding, only visible windows are hidden and recorded. When showing,
                        // only recorded windows that are still hidden come back, and
                        // SHOWNOACTIVATE keeps them from taking focus.
                        if (!bShow && ((style & WS_VISIBLE) == WS_VISIBLE))
                        {
                            APIsUser32.ShowWindow(hWnd, APIsEnums.ShowWindowStyles.HIDE);
                            hsTable.Add(hwnd);
                        }
                        else if (bShow && ((style & WS_VISIBLE) == 0) && hsTable.Contains(hwnd))
                        {
                            APIsUser32.ShowWindow(hWnd, APIsEnums.ShowWindowStyles.SHOWNOACTIVATE);
                            hsTable.Remove(hwnd);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts from hWnd itself and follows GetParent, which returns the owner for top-level
        /// owned windows. It returns true as soon as the chain reaches hBaseWnd and false when the
        /// chain ends at zero.
        /// </summary>
        bool VerifyTopLevelFrame(IntPtr hBaseWnd, IntPtr hWnd)
        {
            IntPtr hWndParent = hWnd;
            do
            {
                if (hBaseWnd == hWndParent)
                {
                    return true;
                }
            }
            while (IntPtr.Zero != (hWndParent = APIsUser32.GetParent(hWndParent)));

            return false;
        }



        /// <summary>
        /// Converts the print items into the dialog's jump-list types. The original objects are
        /// kept in itemInfo and dataInfo, so jump events carry them back and DoPreviewJump can cast
        /// them. The passed list is replaced by a new one.
        /// </summary>
        void CreateJumpList(List<stPrintItemInfo> printDataArray,
            ref List<Mileria.PrintPreviewDialog.stPrintItemInfo> itemInfoList)
        {
            itemInfoList = new List<Mileria.PrintPreviewDialog.stPrintItemInfo>(0);
            foreach (stPrintItemInfo printData in printDataArray)
            {
                Mileria.PrintPreviewDialog.stPrintItemInfo jumpItem = new Mileria.PrintPreviewDialog.stPrintItemInfo();
                jumpItem.itemName = printData.itemName;
                jumpItem.itemInfo = printData;
                foreach (stPrintDataInfo dataInfo in printData.dataInfoList)
                {
                    Mileria.PrintPreviewDialog.stPrintDataInfo jumpData = new Mileria.PrintPreviewDialog.stPrintDataInfo();
                    jumpData.dataName = dataInfo.dataName;
                    jumpData.dataInfo = dataInfo;
                    jumpItem.dataInfoList.Add(jumpData);
                }
                itemInfoList.Add(jumpItem);
            }
        }

        /// <summary>
        /// Same pattern as a close: it ignores the click while a request is pending, stops
        /// rendering, and lets a worker wait before DoPreviewJump runs on the UI thread.
        /// </summary>
        protected virtual void OnPreviewJump(object sender, Mileria.PrintPreviewDialog.PreviewJumpEventArgs e)
        {
            // 印刷中もしくは他のページへジャンプ処理を中止中の場合はスルー
            if (_bWaitingCancel == true)
            {
                return;
            }

            if (m_melPrintPreviewDlg != null
                && m_melPrintPreviewDlg.Document != null
                && m_melPrintPreviewDlg.Document is MultiPrintDocument
            )
            {
                ((MultiPrintDocument)m_melPrintPreviewDlg.Document).RaiseOnCancelEventForPreview();
            }

            if (m_melPrintPreviewDlg != null)
            {
                _bWaitingCancel = true;
                var pThreadDoPreviewJump = new Thread(new ParameterizedThreadStart(ThreadDoPreviewJump));
                pThreadDoPreviewJump.Start(e);

                // 別スレッドが起動するのを待ち合わせ
                do { } while (!pThreadDoPreviewJump.IsAlive);
            }
        }

        /// <summary>
        /// Worker for a jump. If the stop flag was set while waiting, the jump is skipped and the
        /// waiting flag stays true.
        /// </summary>
        void ThreadDoPreviewJump(object ob)
        {
            MultiPrintDocument multiPrintDoc = null;

            if (m_melPrintPreviewDlg != null && m_melPrintPreviewDlg.Document != null
                 && m_melPrintPreviewDlg.Document is MultiPrintDocument
            )
            {
                multiPrintDoc = (MultiPrintDocument)(m_melPrintPreviewDlg.Document);
            }

            WaitForPrintOrPreview(ref multiPrintDoc);

            if (!m_bStopThread)
            {
                Mileria.PrintPreviewDialog.PreviewJumpEventArgs e = ob as Mileria.PrintPreviewDialog.PreviewJumpEventArgs;
                DoPreviewJump(m_melPrintPreviewDlg, e);
            }
        }

        /// <summary>
        /// Rebuilds the preview document for the chosen item and data entry, and records it as the
        /// item a target-only print will use.
        /// </summary>
        void DoPreviewJump(object sender, Mileria.PrintPreviewDialog.PreviewJumpEventArgs e)
        {
            PrintPreviewDialog pPrintPreviewDialog = null;
            pPrintPreviewDialog = sender as PrintPreviewDialog;

            // Called from the worker thread, it re-enters itself on the dialog's UI thread through
            // Invoke, which blocks the worker until the jump finishes.
            if (pPrintPreviewDialog.InvokeRequired)
            {
                EventHandler<Mileria.PrintPreviewDialog.PreviewJumpEventArgs> pPreviewJumpEventHandler = new EventHandler<Mileria.PrintPreviewDialog.PreviewJumpEventArgs>(this.DoPreviewJump);
                pPrintPreviewDialog.Invoke(pPreviewJumpEventHandler, new object[] { sender, e });
                return;
            }
            // The flag is cleared before the early return below, so later requests are not ignored
            // if this jump is dropped.
            _bWaitingCancel = false;
            if (pPrintPreviewDialog.Document != null)
            {
                PrintDocument document = pPrintPreviewDialog.Document;
                if (document is MultiPrintDocument)
                {
                    // If the old document is still printing, the jump is dropped and the old
                    // document stays in place.
                    if ((document as MultiPrintDocument).IsPrinting())
                    {
                        return;
                    }
                }
                pPrintPreviewDialog.Document = null;
                document.Dispose();
                document = null;
            }

            MultiPrintDocument m_currentPrintDocument = null;
            // These casts get back the objects CreateJumpList stored in the jump list.
            stPrintItemInfo clickedItemData = e.ItemInfo as stPrintItemInfo;
            stPrintDataInfo clickedPrintData = e.dataInfo as stPrintDataInfo;

            List<stPrintItemInfo> m_currentJumpPos = new List<stPrintItemInfo>();
            m_currentJumpPos.Add(new stPrintItemInfo());
            m_currentJumpPos[0].itemName = clickedItemData.itemName;
            m_currentJumpPos[0].dataInfoList.Add(clickedPrintData);
            // The new document shares the images loaded by DoPrintPreview and uses the stored
            // printer handles, which the print dialog may have replaced.
            m_currentPrintDocument = new MultiPrintDocument(m_currentJumpPos, ref m_FrameImage, ref m_HeadImage, ref m_FootImage,true,null);
            m_currentPrintDocument.printCtrl = this;
            UpdatePrinterSetting(m_hDevNames, m_hDevMode, ref m_currentPrintDocument);

            m_currentPrintDocument.TargetItemCount = 1;
            pPrintPreviewDialog.Document = m_currentPrintDocument;
            m_lastPreviewItemInfo = m_currentJumpPos[0];
        }

        /// <summary>
        /// Runs on the UI thread. It asks for confirmation and then opens the print dialog. Only on
        /// OK does it dispose the preview document, close the dialog and set DialogResult OK, which
        /// is what DoPrintPreview's ShowDialog returns before it starts the print.
        /// </summary>
        private void _ImplForOnPrint(object sender, System.EventArgs e)
        {
            PrintPreviewDialog pPrintPreviewDialog = null;
            pPrintPreviewDialog = sender as PrintPreviewDialog;
            // Called from the worker thread, it re-enters itself on the dialog's UI thread through
            // Invoke.
            if (pPrintPreviewDialog.InvokeRequired)
            {
                EventHandler<System.EventArgs> d = new EventHandler<System.EventArgs>(this._ImplForOnPrint);
                pPrintPreviewDialog.Invoke(d, new object[] { sender, e });
                return;
            }
            _bWaitingCancel = false;

            {
                PrintDocument doc = pPrintPreviewDialog.Document;
                // 印刷中はそのまま返す
                if (doc is MultiPrintDocument)
                {
                    if ((doc as MultiPrintDocument).IsPrinting())
                    {
                        return;
                    }
                }
            }

            DialogResult result = DialogResult.Cancel;
            var provider = new DialogProvider();
            
            result = MessageBox.Show(
                pPrintPreviewDialog.Win32Window, MSGBODY_LARGEPAGEWARN, MSGBOX_TITLE,
                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

            // The print dialog opens only when the user answers Yes; No leaves the preview open.
            if (DialogResult.Yes == result)
            {
                IPrintCustomDialog pPrintCustomDialog = null;
                pPrintCustomDialog = provider.ProvideDialog<IPrintCustomDialog>("Print", "IPrintCustomDialog");
                pPrintCustomDialog.SetParentWindow(pPrintPreviewDialog.Handle);
                result = pPrintCustomDialog.DoModal();
                // The handles, the target mode and the page range are taken even when the dialog
                // is cancelled. Later jumps and the final print use them.
                m_hDevNames = pPrintCustomDialog.GetDevNames();
                m_hDevMode = pPrintCustomDialog.GetDevMode();
                m_bPrintTargetMode = pPrintCustomDialog.GetPrintTargetMode();
                // GetPrintPageRangeSetting fills iFrom and iTo, and its return value becomes
                // bEnable.
                m_stPrintRangeInfo.bEnable = pPrintCustomDialog.GetPrintPageRangeSetting(out m_stPrintRangeInfo.iFrom, out m_stPrintRangeInfo.iTo);
                pPrintCustomDialog.Dispose();

                if (DialogResult.OK == result)
                {
                    if (pPrintPreviewDialog.Document != null)
                    {
                        PrintDocument doc = pPrintPreviewDialog.Document;
                        pPrintPreviewDialog.Document = null;
                        if (doc is MultiPrintDocument)
                        {
                            // キャンセルダイアログが破棄できない可能性があるため
                            // 事前に破棄しておく
                            IPrintProgressDialog dlg = (doc as MultiPrintDocument).ProgressDlg;
                            if (dlg != null)
                            {
                                dlg.Close();
                                dlg.Dispose();
                                dlg = null;
                            }
                        }

                        doc.Dispose();
                        doc = null;
                    }
                    
                    // The closing handler is removed first, so this close is not intercepted and
                    // does not start a close worker.
                    m_melPrintPreviewDlg.FormClosing -= OnFormClosing;
                    pPrintPreviewDialog.Close();
                    pPrintPreviewDialog.DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Shows one message made of a header followed by at most ten skip messages. If there are
        /// more, the over-mark is appended instead of the rest. For example, twelve messages give
        /// the header, the first ten and the mark. An empty list shows nothing.
        /// </summary>
        protected void ShowSkipPrintMessage(List<string> szSkipPrintMessage,IWin32Window owner)
        {
            const int MAX_MESSAGE_NUM = 10;
            if (0 < szSkipPrintMessage.Count)
            {
                int pageCount = 0;
                String messageText = SKIP_PRINT_MESSAGE;
                foreach (var message in szSkipPrintMessage)
                {
                    if (MAX_MESSAGE_NUM <= pageCount)
                    {
                        messageText += SKIP_MSG_OVER_MARK;
                        break;
                    }
                    messageText += message;
                    pageCount++;
                }
                MessageBox.Show(
                    owner, messageText, MSGBOX_TITLE, 
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Set resource string for PrintPreviewDialog.
        /// </summary>
        protected void SetPrintPreviewDialogResourceString()
        {
            // Applies every entry of the static resource list in order through the dialog's static
            // SetCustomizedString.
            foreach (var resource in PrintPreviewDialogResourceList)
            {
                PrintPreviewDialog.SetCustomizedString(
                    resource.CustomizedStringType,
                    Singleton<ResourceControllerFactory>.Instance.Create().GetString(resource.StringID)
                    );
            }
        }
        /// <summary>
        /// Print Setting Head/Foot Image and Frame Image Load.
        /// </summary>
        /// <param name="FrameImage">Frame Image</param>
        /// <param name="HeadImage">Head Image</param>
        /// <param name="FootImage">Foot Image</param>
        /// <returns>true if memmory has been enoughed.</returns>
        private bool GetPageSettingImages(ref Image FrameImage, ref Image HeadImage, ref Image FootImage)
        {
            // Each image is loaded only when it is enabled and its file exists; otherwise the ref
            // argument keeps its value. An OutOfMemoryException, which Image.FromFile throws for a
            // file it cannot decode, only turns the result false, and the remaining images are
            // still tried. Other exceptions reach the caller.
            bool result = true;

            var ep = new EntityProvider();
            IRoot projectRoot = ep.FindRoot("Project");
            IPrintPageSetting pPrintPageSetting = (IPrintPageSetting)projectRoot.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print.Types.PrintPageSetting)[0];

            // Load Frame Image.
            try
            {
                if (pPrintPageSetting.IsUsePageFrame &&
                    File.Exists(pPrintPageSetting.PageFrameFilePath))
                {
                    FrameImage = Image.FromFile(pPrintPageSetting.PageFrameFilePath);
                }
            }
            catch (OutOfMemoryException)
            {
                result = false;
            }

            // Head Image
            try
            {
                // The true argument selects the header image and false selects the footer image.
                if (pPrintPageSetting.get_IsUseHeaderFooterImage(true) &&
                    File.Exists(pPrintPageSetting.get_HeaderFooterImageFilePath(true)))
                {
                    HeadImage = Image.FromFile(pPrintPageSetting.get_HeaderFooterImageFilePath(true));
                }
            }
            catch (OutOfMemoryException)
            {
                result = false;
            }

            // Foot Image
            try
            {
                if (pPrintPageSetting.get_IsUseHeaderFooterImage(false) &&
                    File.Exists(pPrintPageSetting.get_HeaderFooterImageFilePath(false)))
                {
                    FootImage = Image.FromFile(pPrintPageSetting.get_HeaderFooterImageFilePath(false));
                }
            }
            catch (OutOfMemoryException)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Checks the chosen printer's default page. It shows the area error and returns false when
        /// the printable size minus the project margins is under 50 mm in width or height, or when
        /// the height minus the header and footer sizes is under 50 mm.
        /// </summary>
        public bool CheckPrintErea(IntPtr wndHandleOwner, IntPtr hDevNames, IntPtr hDevMode)
        {
            using (PrintDocument pPrintDocument = new System.Drawing.Printing.PrintDocument())
            {
                pPrintDocument.PrinterSettings.SetHdevnames(hDevNames);
                pPrintDocument.PrinterSettings.SetHdevmode(hDevMode);
                var ep = new EntityProvider();
                IRoot projectRoot = ep.FindRoot("Project");
                IPrintPageSetting pPrintPageSetting = (IPrintPageSetting)projectRoot.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print.Types.PrintPageSetting)[0];

                float leftMargin = pPrintPageSetting.MarginLeft;
                float rightMargin = pPrintPageSetting.MarginRight;
                float topMargin = pPrintPageSetting.MarginTop;
                float bottomMargin = pPrintPageSetting.MarginBottom;
                // For example, a printable width of 800 hundredths of an inch is 203.2 mm; minus
                // two 20 mm margins that leaves 163.2 mm, which is stored as 16320 and passes the
                // 5000 limit.
                int lPrintableAreaX = (int)((pPrintDocument.PrinterSettings.DefaultPageSettings.PrintableArea.Width * INCH_DIV_100_TO_MM
                            - leftMargin - rightMargin) * 100);
                int lPrintableAreaY = (int)((pPrintDocument.PrinterSettings.DefaultPageSettings.PrintableArea.Height * INCH_DIV_100_TO_MM
                            - topMargin - bottomMargin) * 100);

                // The point size is turned into hundredths of a millimetre and multiplied by the
                // value the setting's indexer returns. For example, 10 pt gives (int)(10 * 2540 /
                // 72) = 352 before that multiplication.
                int iHaderFooterSize = (int)(pPrintPageSetting.get_HeaderFooterFontSize(true) * MM_PER_INCH / PT_PER_INCH) * pPrintPageSetting[true];
                int iFootFooterSize = (int)(pPrintPageSetting.get_HeaderFooterFontSize(false) * MM_PER_INCH / PT_PER_INCH) * pPrintPageSetting[false];

                // 横サイズチェック
                if (PRINT_MIN_SIZE_X_MM_100 > lPrintableAreaX || PRINT_MIN_SIZE_Y_MM_100 > lPrintableAreaY)
                {
                    using (var win = new HwndToWin32Window(wndHandleOwner))
                    {
                        MessageBox.Show(win, PRINT_EREA_ERROR, MSGBOX_TITLE, 
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    return false;
                }
                // 縦サイズチェック
                if (PRINT_MIN_SIZE_Y_MM_100 > (lPrintableAreaY - (iHaderFooterSize + iFootFooterSize)))
                {
                    using (var win = new HwndToWin32Window(wndHandleOwner))
                    {
                        MessageBox.Show(win, PRINT_EREA_ERROR, MSGBOX_TITLE, 
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region IDisposable メンバ
        /// <summary>
        /// 解放
        /// </summary>
        public void Dispose()
        {
            // Dispose only marks the instance as disposed. The images and documents are released
            // by the finally blocks of each call.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 内部解放
        /// </summary>
        /// <param name="disposing">Managedが解放されているか</param>
        protected virtual void Dispose(bool disposing)
        {
            // Marks the instance once; repeated calls change nothing and release nothing.
            if (!m_bDisposed)
            {
                m_bDisposed = true;
            }
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~PrintCtrl()
        {
            // Finalizer path with disposing false; it also only sets the flag.
            Dispose(false);
        }
        #endregion

        #region Version
        public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion
        {
            get { return _instVersion; }
        }
        protected Mileria.GXW3.AppEnvironment.Managed.Version _instVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(1, 0, 100, 0);

        public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion
        {
            get { return _minAppVersion; }
        }

        protected Mileria.GXW3.AppEnvironment.Managed.Version _minAppVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(-1, -1, -1, -1);

        public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion
        {
            get { return _maxAppVersion; }
        }
        protected Mileria.GXW3.AppEnvironment.Managed.Version _maxAppVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(-1, -1, -1, -1);

        #endregion

        #region dummy Hwnd for message displaying.
        /// <summary>
        /// IWin32Window implemented class from Hwnd
        /// </summary>
        protected class HwndToWin32Window : IWin32Window, IDisposable
        {
            private bool m_bDisposed = false;
            IntPtr handle = IntPtr.Zero;
            /// <summary>
            /// Wraps a raw window handle as an IWin32Window so that MessageBox can use a native
            /// window as its owner. The handle is only stored and returned; disposing the wrapper
            /// leaves the window alone.
            /// </summary>
            public HwndToWin32Window(IntPtr handle)
            {
                this.handle = handle;
            }
            public virtual IntPtr Handle
            {
                get { return this.handle; }
            }
            #region IDisposable メンバ
            /// <summary>
            /// 解放
            /// </summary>
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            /// <summary>
            /// 内部解放
            /// </summary>
            /// <param name="disposing">Managedが解放されているか</param>
            protected virtual void Dispose(bool disposing)
            {
                if (!m_bDisposed)
                {
                    m_bDisposed = true;
                }
            }

            /// <summary>
            /// デストラクタ
            /// </summary>
            ~HwndToWin32Window()
            {
                Dispose(false);
            }
            #endregion
        }
        #endregion

        #region PrintPreviewDialog resource
        /// <summary>
        /// Read-only table that pairs each customizable dialog string slot with the ID of its
        /// localized string. SetPrintPreviewDialogResourceString applies the entries in this order.
        /// </summary>
        internal static readonly IList<PrintPreviewDialogResource> PrintPreviewDialogResourceList
            = new ReadOnlyCollection<PrintPreviewDialogResource>(
                new PrintPreviewDialogResource[]
            {
                new PrintPreviewDialogResource(CustomizedStringType.PrintPreview_ZoomListItem_WholePage, GXW3StringID.ID_1900001),
                new PrintPreviewDialogResource(CustomizedStringType.PrintPreview_ZoomListItem_PageWidth, GXW3StringID.ID_1900002),
                new PrintPreviewDialogResource(CustomizedStringType.PrintPreview_ToolTip_Zoom, GXW3StringID.ID_1900003),
                new PrintPreviewDialogResource(CustomizedStringType.PrintPreview_ToolTip_Zoom, GXW3StringID.ID_1900004),
                new PrintPreviewDialogResource(CustomizedStringType.PrintPreview_Tool_Enlarge_Page_Thumbnails, GXW3StringID.ID_1900005),
                new PrintPreviewDialogResource(CustomizedStringType.PrintPreview_Tool_Reduce_Page_Thumbnails, GXW3StringID.ID_1900006),
                new PrintPreviewDialogResource(CustomizedStringType.PrintPreview_Tool_Print, GXW3StringID.ID_2000001),
                new PrintPreviewDialogResource(CustomizedStringType.PrintPreview_Tool_Whole_Page, GXW3StringID.ID_2000002),
                new PrintPreviewDialogResource(CustomizedStringType.PrintPreview_Tool_Page_Width, GXW3StringID.ID_2000003),
                new PrintPreviewDialogResource(CustomizedStringType.PrintPreview_Tool_Show_Page_Numbers, GXW3StringID.ID_2000004),
                new PrintPreviewDialogResource(CustomizedStringType.PrintPreview_ToolTip_Zoom, GXW3StringID.ID_2000005),
                new PrintPreviewDialogResource(CustomizedStringType.PrintPreview_Tool_Zoom_Out, GXW3StringID.ID_2000006),
                new PrintPreviewDialogResource(CustomizedStringType.PrintPreview_Tool_Zoom_In, GXW3StringID.ID_2000007),
                new PrintPreviewDialogResource(CustomizedStringType.PrintPreview_Tool_First_Page, GXW3StringID.ID_2000008),
                new PrintPreviewDialogResource(CustomizedStringType.PrintPreview_Tool_Previous_Page, GXW3StringID.ID_2000009),
                new PrintPreviewDialogResource(CustomizedStringType.PrintPreview_Tool_Current_Page, GXW3StringID.ID_2000010),
                new PrintPreviewDialogResource(CustomizedStringType.StatusBar_Page_X_OF_X, GXW3StringID.ID_2000011),
                new PrintPreviewDialogResource(CustomizedStringType.PrintPreview_Tool_Next_Page, GXW3StringID.ID_2000012),
                new PrintPreviewDialogResource(CustomizedStringType.PrintPreview_Tool_Last_Page, GXW3StringID.ID_2000013),
                new PrintPreviewDialogResource(CustomizedStringType.PrintPreview_Tool_Caption_PreviewJumpTargetItem, GXW3StringID.ID_2000014),
                new PrintPreviewDialogResource(CustomizedStringType.PrintPreview_Tool_ToolTip_PreviewJumpTargetItem, GXW3StringID.ID_2000015),
                new PrintPreviewDialogResource(CustomizedStringType.PrintPreview_Tool_Caption_PreviewJumpTargetData, GXW3StringID.ID_2000016),
                new PrintPreviewDialogResource(CustomizedStringType.PrintPreview_Tool_ToolTip_PreviewJumpTargetData, GXW3StringID.ID_2000017),
                new PrintPreviewDialogResource(CustomizedStringType.PrintPreview_Tool_ToolTip_ShowPreviewJump, GXW3StringID.ID_2000018),
            });

        /// <summary>
        /// One pair of a dialog string slot and the ID of the localized string put into it.
        /// </summary>
        internal struct PrintPreviewDialogResource
        {
            public CustomizedStringType CustomizedStringType;
            public GXW3StringID StringID;
            public PrintPreviewDialogResource(CustomizedStringType CustomizedStringType, GXW3StringID StringID)
            {
                this.CustomizedStringType = CustomizedStringType;
                this.StringID = StringID;
            }
        }
        #endregion
    }
}

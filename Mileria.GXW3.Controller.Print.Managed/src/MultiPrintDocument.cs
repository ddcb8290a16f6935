/*
 * Runs one System.Drawing print job over a list of items, each holding data entries with detail
 * records, by building one inner IPrintDocument per detail record and calling that document's
 * protected print handlers through reflection. OnBeginPrint snapshots the printer settings and
 * restarts a three-level item, data and detail iterator. Each OnPrintPage call initializes once,
 * draws the header, footer and page frame, and widens the margins to leave room for them. It then
 * invokes the inner document's OnBeginPrint, OnQueryPageSettings and OnPrintPage, and once that
 * document has no more pages it ends it and advances to the next detail record that yields a
 * Document. Pages before a print range's start are rendered into an off-screen bitmap, and
 * OnEndPrint and Dispose end any open inner document and reset the layout state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing.Printing;
using System.Drawing;
using System.Drawing.Text;
using System.Threading;
using System.Reflection;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Dialog.Print.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print;

namespace Mileria.GXW3.Controller.Print.Managed {

    internal partial class MultiPrintDocument : System.Drawing.Printing.PrintDocument {

        // MyPrintDocument_OnEvent Delegate
        private MethodInfo miOnBeginPrint;
        /// <summary>
        /// These MethodInfo fields, together with miOnBeginPrint, hold protected PrintDocument
        /// handlers looked up once in the constructor. Invoking them on m_currentPrintDoc runs that
        /// inner document's overrides, so this class can drive a second document's print cycle from
        /// inside its own callbacks.
        /// </summary>
        private MethodInfo miOnEndPrint;
        private MethodInfo miOnPrintPage;
        private MethodInfo miOnQueryPageSettings;
        private System.Type tPrintDocument = typeof(System.Drawing.Printing.PrintDocument);
        // Print Item
        private List<stPrintItemInfo> m_itemList = new List<stPrintItemInfo>();
        /// <summary>
        /// Detail record of the inner document whose creation succeeded. QueryLocalPageSettings
        /// reads its data type to pick paper and orientation, and falls back to the first detail in
        /// m_itemList while this is null.
        /// </summary>
        private stPrintDataDetailInfo m_detailInfo;
        // Print Document
        private IPrintDocument m_currentPrintDoc;
        // Print Iterator
        private IEnumerator enumeratorItemInfo;
        /// <summary>
        /// Cursors for the item, data and detail levels walked by GetNextDetailInfo. Their Current
        /// values also supply the names used in headers, footers and progress text, so they must
        /// stay on the record being printed.
        /// </summary>
        private IEnumerator enumeratorDataInfo;
        private IEnumerator enumeratorDetailInfo;
        // Print Setting
        private System.Drawing.Printing.PrintDocument m_pdBackupPrinterSetting = new System.Drawing.Printing.PrintDocument();
        // HeadFoot 
        private List<string> m_szOriginalHeader = new List<string>();

        // Initialize Finlalize 
        private bool m_bIsDoneInitProc = false;

        // Print Help
        private IPrintPageSetting m_elePageSetting = null;
        /// <summary>
        /// Images from the constructor for the header, footer and page frame; a null image makes
        /// the matching drawing step return without drawing.
        /// </summary>
        private Image m_HeadImage = null;
        private Image m_FootImage = null;
        private Image m_FrameImage = null;
        /// <summary>
        /// Created lazily by CreateHeaderFooterFont and disposed by UnInitialize, so each job
        /// builds them from the current page setting element.
        /// </summary>
        private Font m_fontHeader = null;
        private Font m_fontFooter = null;

        /// <summary>
        /// Resource text passed with the preview flag to GetHeaderFooter when header and footer
        /// rows are built.
        /// </summary>
        private readonly string PREVIEW_PAGE_NONE = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.ID_1020002);

        // from PrintHelper
        private const float INCH_DIV_100_TO_MM = 0.254f;        // 1/100 inch -> mm
        /// <summary>
        /// Unit factors: PageSettings margins and bounds are in hundredths of an inch, the layout
        /// fields below are in millimetres. For example 100 hundredths times 0.254 is 25.4 mm, and
        /// 10 mm times 3.937 is 39.37, truncated to 39 where the result is cast to int.
        /// </summary>
        private const float INCH_TO_MM = 25.4f;                 // inch -> mm
        private const float MM_TO_INCH_DIV_100 = 3.937f;        // mm   -> 1/100 inch
        private const float MARGIN_OFFSET = 2.5f;               // Margin Offset(If you can't print specified size edge then you need add offset.)
        /// <summary>
        /// Millimetre offsets that place the inner document's own header lines below the configured
        /// header rows: 5 mm down and 5 mm in with a page frame, 3 mm down and no indent without.
        /// </summary>
        private const float NON_USE_FRAME_OFFSET_X = 0;         // Frame Offset X NonUseFrame
        private const float USE_FRAME_OFFSET_X = 5;             // Frame Offset X UseFrame
        private const float NON_USE_FRAME_OFFSET_Y = 3;         // Frame Offset Y NonUseFrame
        private const float USE_FRAME_OFFSET_Y = 5;             // Frame Offset Y UseFrame
        /// <summary>
        /// Extra 0.5 mm added to a header or footer height when it has at least one row.
        /// </summary>
        private const float HEAD_FOOT_HEIGHT_OFFSET = 0.5f;     // Header/Footer height offset
        /// <summary>
        /// Compared with the page setting's PageNumberFormat; CHAPTER makes page numbers restart
        /// for each data entry.
        /// </summary>
        private const int PAGE_NUMBER_FORMAT_SERIAL = 0;        // PageNumberFormat SERIAL
        private const int PAGE_NUMBER_FORMAT_CHAPTER = 1;       // PageNumberFormat CHAPTER
        /// <summary>
        /// Header and footer images are sized as if their pixels were at this DPI; see
        /// PrintPageHeaderFooterImage.
        /// </summary>
        private const float HEAD_FOOT_IMAGE_PRINT_DPI = 96f;    // Header/Footer Image Print DPI
        /// <summary>
        /// Per-column character budget, summed over all rows of one header or footer.
        /// </summary>
        private const int HEAD_FOOT_MAX_CHAR = 512;

        // Footer Head Top Left Bottom right
        private float m_fHeadFontHeightMM = 0f;
        /// <summary>
        /// Header and footer rectangles in millimetres, computed by GetHeaderFooterRect from the
        /// current page settings, read by PrintPageHeaderFooter and _OnPrintPage_Inner_Frame, and
        /// reset to zero by UnInitialize.
        /// </summary>
        private float m_fFootFontHeightMM = 0f;
        private float m_fHeadLeftMM = 0f;
        private float m_fHeadTopMM = 0f;
        private float m_fHeadRightMM = 0f;
        private float m_fHeadBottomMM = 0f;
        private float m_fFootLeftMM = 0f;
        private float m_fFootTopMM = 0f;
        private float m_fFootRightMM = 0f;
        private float m_fFootBottomMM = 0f;
        // mm Unit only
        private const float PRINT_MIN_SIZE_X_MM = 50;       // Minimum printable size mm
        private const float PRINT_MIN_SIZE_Y_MM = 50;       // Minimum printable size mm

        // for HeadFoot Pos
        private const ushort HEAD_FOOT_POS_LEFT = 0;
        private const ushort HEAD_FOOT_POS_CENTER = 1;
        private const ushort HEAD_FOOT_POS_RIGHT = 2;

        // Margin
        private float m_fMarginTopMM = 0f;
        /// <summary>
        /// Margins with the printer's unprintable strip already removed, in millimetres;
        /// _OnPrintPage_Inner_Frame converts them back into PageSettings margins.
        /// </summary>
        private float m_fMarginBottomMM = 0f;
        private float m_fMarginLeftMM = 0f;
        private float m_fMarginRightMM = 0f;

        // Height
        private float m_fHeadHeightMM = 0f;
        /// <summary>
        /// Total header and footer heights in millimetres: font height times row count plus 0.5 mm,
        /// or zero when no rows are set.
        /// </summary>
        private float m_fFootHeightMM = 0f;

        /// <summary>
        /// PrintEventArgs from OnBeginPrint, reused to invoke the inner document's OnBeginPrint and
        /// OnEndPrint. Its Cancel flag carries the inner document's cancel decision back into
        /// OnPrintPage and the detail loop.
        /// </summary>
        private PrintEventArgs eLastPrintEventArgs;
        /// <summary>
        /// Arguments kept from OnQueryPageSettings and sent again to the inner document on every
        /// page after its margins are widened.
        /// </summary>
        private QueryPageSettingsEventArgs eLastQueryPageSettingsEventArgs;

        /// <summary>
        /// Progress dialog updated from GetNextDetailInfo, OnPrintPage and the inner document's
        /// progress event; every use checks it for null first.
        /// </summary>
        public IPrintProgressDialog ProgressDlg {
            get { return this.m_lpProgressDlg; }
            set { this.m_lpProgressDlg = value; }
        }

        #region IMPLEMENTER
        /// <summary>
        /// Copies the item list into a list of its own, so adding or removing entries in the
        /// caller's list afterwards does not change the job; the images are kept as passed.
        /// </summary>
        public MultiPrintDocument(List<stPrintItemInfo> printDataArray, ref Image FrameImage, ref Image HeadImage, ref Image FootImage, Boolean bIsPreview = false, IPrintProgressDialog lpProgressDlg = null) {
            m_itemList.AddRange(printDataArray);
            m_bIsPreview = bIsPreview;
            m_FrameImage = FrameImage;
            m_HeadImage = HeadImage;
            m_FootImage = FootImage;
            m_lpProgressDlg = lpProgressDlg;

            // Lookups target the base PrintDocument type with the exact parameter types, because
            // the handlers are protected and can't be called directly on another instance.
            this.miOnBeginPrint = tPrintDocument.GetMethod("OnBeginPrint",
                                BindingFlags.NonPublic | BindingFlags.Instance |
                                BindingFlags.InvokeMethod, null,
                                new System.Type[] { typeof(PrintEventArgs) }, null);
            this.miOnEndPrint = tPrintDocument.GetMethod("OnEndPrint",
                                BindingFlags.NonPublic | BindingFlags.Instance |
                                BindingFlags.InvokeMethod, null,
                                new System.Type[] { typeof(PrintEventArgs) }, null);
            this.miOnPrintPage = tPrintDocument.GetMethod("OnPrintPage",
                                BindingFlags.NonPublic | BindingFlags.Instance |
                                BindingFlags.InvokeMethod, null,
                               new System.Type[] { typeof(PrintPageEventArgs) }, null);
            this.miOnQueryPageSettings = tPrintDocument.GetMethod("OnQueryPageSettings",
                                BindingFlags.NonPublic | BindingFlags.Instance |
                                BindingFlags.InvokeMethod, null,
                                new System.Type[] { typeof(QueryPageSettingsEventArgs) }, null);
        }

        ~MultiPrintDocument() {
        }

        public void Dispose() {
            Dispose(true);
            base.Dispose();
            GC.SuppressFinalize(this);
        }
        //Destructor with override
        protected override void Dispose(bool disposing) {
            // Teardown runs once. An inner document that is still open is ended with the last
            // PrintEventArgs before UnInitialize releases fonts and layout state.
            if (!m_bDisposed) {
                if (disposing) {
                    if (m_currentPrintDoc != null) {
                        this.miOnEndPrint.Invoke((object)m_currentPrintDoc, new object[] { this.eLastPrintEventArgs });
                        this.DeleteEditorCtrl();
                    }
                    this.UnInitialize();
                }

                m_bDisposed = true;
            }

            // Call the base class's Dispose(Boolean) method.
            base.Dispose(disposing);
        }

        #endregion
        #region OnXxx(called in PrintDocument.Print method )
        /// <summary>
        /// PrintDocument calls this first. It snapshots the default page settings and copies the
        /// document settings into the template that each inner document is built from.
        /// </summary>
        protected override void OnBeginPrint(PrintEventArgs e) {
            // IsPrinting reads this flag under the same lock, so another thread can poll it while
            // the job runs.
            lock (m_obLockIsPrinting) {
                m_bIsPrinting = true;
            }

            e.Cancel = CheckCancel();

            // Snapshot of paper, orientation and margins. QueryLocalPageSettings starts from these
            // values on every query, so changes for one data entry don't carry into the next.
            m_defaultPaperSize = DefaultPageSettings.PaperSize.Clone();
            m_defaultLandscape = DefaultPageSettings.Landscape;
            m_defaultMargins = DefaultPageSettings.Margins.Clone() as Margins;

            // The backup document is the template whose settings CreateEditorCtrl copies into each
            // new inner document.
            this.m_pdBackupPrinterSetting.DefaultPageSettings = DefaultPageSettings;
            this.m_pdBackupPrinterSetting.DocumentName = DocumentName;
            this.m_pdBackupPrinterSetting.OriginAtMargins = OriginAtMargins;
            this.m_pdBackupPrinterSetting.PrintController = PrintController;
            this.m_pdBackupPrinterSetting.PrinterSettings = PrinterSettings;

            // Only the item cursor is rebuilt here; the data and detail cursors are opened lazily
            // by GetNextDetailInfo.
            this.enumeratorItemInfo = null;
            this.enumeratorDataInfo = null;
            this.enumeratorDetailInfo = null;

            IEnumerable itemInfo = m_itemList;
            this.enumeratorItemInfo = itemInfo.GetEnumerator();

            // Kept for invoking the inner document's OnBeginPrint and OnEndPrint, which need
            // PrintEventArgs that OnPrintPage does not receive.
            this.eLastPrintEventArgs = e;
        }

        /// <summary>
        /// Returns the next detail record in item, data, detail order, or null once every item is
        /// used up. The loop works innermost first. A live detail cursor yields its next record; an
        /// exhausted one is dropped, the data counter rises and the per-data page number resets.
        /// The data cursor then opens the next data entry's details, or bumps the item counter when
        /// done. Finally the item cursor opens the next item's data list, or becomes null, which
        /// ends the loop on the next pass. Empty lists are skipped by the same fall-through.
        /// </summary>
        private stPrintDataDetailInfo GetNextDetailInfo() {
            stPrintDataDetailInfo retInfo = null;

            // A null item cursor means iteration has not started or has finished. All cursors are
            // cleared and null is returned.
            while (true) {
                // Check is Active
                if (null == this.enumeratorItemInfo) {
                    // Clear All Enumerator
                    this.enumeratorItemInfo = null;
                    this.enumeratorDataInfo = null;
                    this.enumeratorDetailInfo = null;
                    break;
                }

                // Check DetailEnum Exist 
                if (null != this.enumeratorDetailInfo) {
                    // Returning here leaves all three cursors on the record about to be printed,
                    // where header, footer and progress code read them through Current.
                    if (this.enumeratorDetailInfo.MoveNext()) {
                        retInfo = (stPrintDataDetailInfo)this.enumeratorDetailInfo.Current;
                        break;
                    } else {
                        // Clear Detail Enumerator
                        this.enumeratorDetailInfo = null;

                        // Add Data Print Count
                        m_iPrintedDataCount++;
                        // Chapter-format page numbers restart from this counter for the next data
                        // entry.
                        m_iPageNoOfData = 0;

                        // Progress is reported against the current item's data count, e.g. 2 of 5
                        // after the second data entry finishes.
                        if (null != this.m_lpProgressDlg) {
                            stPrintItemInfo tmpPrintInfo = (stPrintItemInfo)this.enumeratorItemInfo.Current;

                            // Set ProgressBar Data Position
                            m_lpProgressDlg.SetDataNameProgress(m_iPrintedDataCount, tmpPrintInfo.dataInfoList.Count);

                            m_lpProgressDlg.UpdateProgressBarSetPos(1, m_iPrintedDataCount, tmpPrintInfo.dataInfoList.Count());
                            m_lpProgressDlg.UpdateProgressBarSetPos((int)Mileria.GXW3.Dialog.Print.Managed.PRINT_PROGRESS_BAR.DATA_PROGRESS);
                            // Preview waits 500 ms after each finished data entry; the wait after
                            // a finished item below applies only when not previewing.
                            if (true == m_bIsPreview) {
                                Thread.Sleep(500);
                            }
                        }
                    }
                } else {
                    // Check DataEnum Exist 
                    if (null != this.enumeratorDataInfo) {
                        // Opening a data entry only creates its detail cursor; the next pass of
                        // the loop yields the first detail.
                        if (this.enumeratorDataInfo.MoveNext()) {
                            stPrintDataInfo tmpPrintDataInfo = (stPrintDataInfo)this.enumeratorDataInfo.Current;
                            IEnumerable detailInfo = tmpPrintDataInfo.detailInfoList;

                            this.enumeratorDetailInfo = detailInfo.GetEnumerator();

                            if (null != this.m_lpProgressDlg) {
                                stPrintItemInfo tmpInfo = (stPrintItemInfo)this.enumeratorItemInfo.Current;

                                // The page count shown is m_iPrintedNumber, so pages skipped
                                // before a print range are not counted.
                                m_lpProgressDlg.UpdateText(tmpInfo.itemName, tmpPrintDataInfo.dataName, (uint)m_iPrintedNumber);
                            }
                        } else {
                            // Clear Data Enumerator
                            this.enumeratorDataInfo = null;

                            // Add Item Print Count
                            m_iPrintedItemCount++;
                            // A new item restarts data counting and per-data page numbering.
                            m_iPrintedDataCount = 0;
                            m_iPageNoOfData = 0;

                            if (null != this.m_lpProgressDlg) {
                                // Set ProgressBar ALL Position
                                m_lpProgressDlg.SetPrintItemProgress(m_iPrintedItemCount, m_iTargetItemCount);
                                // Item-level progress uses m_iTargetItemCount, which the caller
                                // sets through TargetItemCount.
                                if (false == m_bIsPreview)
                                    Thread.Sleep(500);
                            }
                        }
                    } else {
                        // Check ItemEnum Exist 
                        if (null != this.enumeratorItemInfo) {
                            // Entering a new item opens its data list and sets both progress bars
                            // to that item's share of the whole.
                            if (this.enumeratorItemInfo.MoveNext()) {
                                stPrintItemInfo tmpPrintItemInfo = (stPrintItemInfo)this.enumeratorItemInfo.Current;
                                IEnumerable dataInfo = tmpPrintItemInfo.dataInfoList;

                                this.enumeratorDataInfo = dataInfo.GetEnumerator();

                                if (null != this.m_lpProgressDlg) {
                                    int startVal = 0;
                                    int endVal = 0;
                                    double iterval = 0;

                                    // ItemCount 100% StepVal
                                    iterval = 100.0 / (double)m_iTargetItemCount;
                                    // The overall bar is split evenly per item: with 4 target
                                    // items and 1 printed, the range is 25 to 50. The last item's
                                    // end is forced to 100 so truncation can't leave the bar
                                    // short; with 3 items the third would end at (int)99.99 = 99.
                                    startVal = (int)(iterval * m_iPrintedItemCount);
                                    endVal = (int)(iterval * m_iPrintedItemCount + iterval);
                                    if (m_iTargetItemCount == (m_iPrintedItemCount + 1))
                                        endVal = 100;

                                    // Set ProgressBar ALL Range
                                    m_lpProgressDlg.InitializeProgressBar((int)Mileria.GXW3.Dialog.Print.Managed.PRINT_PROGRESS_BAR.ALL, startVal, endVal);

                                    // Set ProgressBar Data Range
                                    m_lpProgressDlg.InitializeProgressBar((int)Mileria.GXW3.Dialog.Print.Managed.PRINT_PROGRESS_BAR.DATA_PROGRESS, startVal, endVal);

                                    // Set ProgressBar Data Position 
                                    m_lpProgressDlg.SetDataNameProgress(0, tmpPrintItemInfo.dataInfoList.Count);
                                }
                            } else {
                                // Clear Item Enumerator
                                this.enumeratorItemInfo = null;
                            }
                        }
                    }
                }
            }

            return retInfo;
        }

        /// <summary>
        /// Ends any inner document that is still current with these args, folds a late cancel
        /// request into Cancel, and calls UnInitialize whether printing finished or not.
        /// </summary>
        protected override void OnEndPrint(PrintEventArgs e) {
            if (null != m_currentPrintDoc) {
                this.miOnEndPrint.Invoke((object)m_currentPrintDoc, new object[] { e });

                // Delete Editor Doc
                this.eLastPrintEventArgs = e;
                this.DeleteEditorCtrl();                
            }

            // A cancel already set is kept; otherwise the print control is asked once more.
            if (!e.Cancel) {
                e.Cancel = CheckCancel();
                this.eLastPrintEventArgs.Cancel = e.Cancel;
            }
            
            this.UnInitialize();
        }

        /// <summary>
        /// Renders one physical page and decides through HasMorePages whether PrintDocument calls
        /// again. Pages of the inner documents follow one another, so a single PrintDocument page
        /// sequence spans all detail records.
        /// </summary>
        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            // Cancel is checked before any setup so a cancelled job creates no inner document.
            e.Cancel = CheckCancel();
            if (e.Cancel) return;

            // Initialize does the full setup only on the first page and sets Cancel when no inner
            // document with content can be created; later pages only recompute header and footer
            // rectangles.
            this.Initialize(e);
            if (e.Cancel) return;

            bool bSuccess = true;
            bool bIsEnableArea = true;

            // プレビュー対応( ドキュメントのイメージを保持するビットマップ )
            Bitmap bit = new Bitmap(e.PageBounds.Width, e.PageBounds.Height, e.Graphics);

            // The page-sized bitmap and its Graphics form an off-screen target. Pages before the
            // print range start are rendered through eLocal into it, so the inner document still
            // advances its page state without output reaching the printer or preview.
            try {
                using (Graphics g = Graphics.FromImage(bit))
                {
                    // プレビュー対応( ドキュメントのイメージを保持するビットマップ扱いのイベントクラス )
                    PrintPageEventArgs eLocal = new PrintPageEventArgs(g, e.MarginBounds, e.PageBounds, e.PageSettings);
                    PrintPageEventArgs eTarget = e;

                    bool bTargetPrint = true;

                    // Each pass renders one page. Without a print range a single pass runs. With a
                    // range, passes repeat while pages fall before iFrom, so one call can consume
                    // several skipped pages and then draw the first wanted page onto e.
                    do {
                        if (m_stPrintRangeInfo.bEnable) {
                            // m_iPageNo is zero-based while iFrom is one-based: with iFrom 3,
                            // indices 0 and 1 go to the bitmap and index 2 is the first page drawn
                            // on e.
                            if (m_iPageNo < m_stPrintRangeInfo.iFrom - 1) {
                                bTargetPrint = false;

                                eTarget = eLocal;
                            }
                            else {
                                bTargetPrint = true;

                                eTarget = e;
                            }
                        }

                        // Cleared so only the inner document's OnPrintPage or the detail loop
                        // below can request another page.
                        eTarget.HasMorePages = false;

                        // Draw Header Footer
                        _OnPrintPage_Inner_HeaderFooter(eTarget, ref bSuccess);

                        // When drawing off-screen, eLocal's flags are copied to e, because e is
                        // what PrintDocument reads after this callback returns.
                        if (!bTargetPrint) {
                            e.Cancel = eTarget.Cancel;
                            e.HasMorePages = eTarget.HasMorePages;
                        }

                        // _OnPrintPage_Inner_Frame rewrites the page margins and MarginBounds for
                        // the reserved header, footer and frame space, clears bIsEnableArea when
                        // too little space is left, and returns the frame rectangle, which is
                        // Empty when it has no positive size.
                        Rectangle rectPageFrame = Rectangle.Empty;
                        bIsEnableArea = true;

                        // Set Margin
                        // PrintLayout スタイルのGUI表示のみでは印刷時に反映されない為方針変更
                        _OnPrintPage_Inner_Frame(eTarget, ref bIsEnableArea, ref rectPageFrame, ref bSuccess);

                        if (!bTargetPrint) {
                            e.Cancel = eTarget.Cancel;
                            e.HasMorePages = eTarget.HasMorePages;
                        }

                        // Query
                        m_pdBackupPrinterSetting.DefaultPageSettings.Margins = e.PageSettings.Margins;
                        ((System.Drawing.Printing.PrintDocument)m_currentPrintDoc).DefaultPageSettings.Margins = e.PageSettings.Margins;
                        // The widened margins go to the template and the inner document, and the
                        // stored query args are refreshed with this page's settings and Cancel
                        // cleared, so the inner OnQueryPageSettings below works on current values.
                        this.eLastQueryPageSettingsEventArgs.PageSettings = e.PageSettings;
                        this.eLastQueryPageSettingsEventArgs.Cancel = false;

                        // Draw PageFrame
                        if ((bSuccess) && (!rectPageFrame.IsEmpty)) {
                            // The frame is drawn only when header and footer succeeded and the
                            // frame rectangle has a positive size.
                            bSuccess = DrawPageFrameImage(eTarget, rectPageFrame);

                            if (!bTargetPrint) {
                                e.Cancel = eTarget.Cancel;
                                e.HasMorePages = eTarget.HasMorePages;
                            }
                        }

                        if (bSuccess) {
                            // The inner OnBeginPrint runs once per inner document, on its first
                            // page; CreateEditorCtrl clears the flag for each new document. A skip
                            // type of EMPTY_AREA on the inner document then suppresses its page
                            // drawing.
                            if (!m_bInvokeBeginPrint) {
                                m_bInvokeBeginPrint = true;
                                this.miOnBeginPrint.Invoke((object)m_currentPrintDoc, new object[] { this.eLastPrintEventArgs });
                                e.Cancel = this.eLastPrintEventArgs.Cancel;
                                if (e.Cancel) return;

                                // Print Data Empty = Skip Print
                                if (PRINT_EVENT_TYPE.EMPTY_AREA == m_currentPrintDoc.SkipPrintMessageInfo.enumEventType) {
                                    bIsEnableArea = false;
                                }
                            }

                            // Gives the inner document its page settings for this page; a cancel
                            // from it stops the page at once.
                            this.miOnQueryPageSettings.Invoke((object)m_currentPrintDoc, new object[] { this.eLastQueryPageSettingsEventArgs });
                            e.Cancel = this.eLastQueryPageSettingsEventArgs.Cancel;
                            if (e.Cancel) return;

                            // Target Print Doc
                            if (bIsEnableArea) {
                                // The inner document draws onto eTarget, whose MarginBounds was
                                // already set to the reduced drawing area.
                                this.miOnPrintPage.Invoke((object)m_currentPrintDoc, new object[] { eTarget });

                                if (!bTargetPrint) {
                                    e.Cancel = eTarget.Cancel;
                                    e.HasMorePages = eTarget.HasMorePages;
                                }
                            }

                            // m_iPageNo counts every rendered page including skipped ones,
                            // m_iPrintedNumber only pages drawn on e, and m_iPageNoOfData pages
                            // within the current data entry.
                            m_iPageNo++;
                            if (bTargetPrint) {
                                m_iPrintedNumber++;
                            }
                            m_iPageNoOfData++;

                            this.eLastPrintEventArgs.Cancel = e.Cancel;
                            // The inner document is finished when it reports no more pages without
                            // cancelling, or when its area was too small to draw. It is then ended
                            // and released, and the loop below looks for the next detail record
                            // whose editor yields a Document, dropping ones that don't.
                            // HasMorePages tells PrintDocument whether another page follows.
                            if ((false == e.Cancel && false == e.HasMorePages) || false == bIsEnableArea) {
                                if (null != this.m_lpProgressDlg) {
                                    stPrintDataInfo tmpPrintDataInfo = (stPrintDataInfo)this.enumeratorDataInfo.Current;
                                    stPrintItemInfo tmpInfo = (stPrintItemInfo)this.enumeratorItemInfo.Current;

                                    m_lpProgressDlg.UpdateText(tmpInfo.itemName, tmpPrintDataInfo.dataName, (uint)m_iPrintedNumber);
                                }

                                // Ending uses the shared args so a cancel set by the inner
                                // OnEndPrint reaches e and stops the detail loop.
                                this.miOnEndPrint.Invoke((object)m_currentPrintDoc, new object[] { this.eLastPrintEventArgs });
                                e.Cancel = this.eLastPrintEventArgs.Cancel;

                                // Delete Editor Doc
                                this.DeleteEditorCtrl();
                                // Cleared so Dispose and OnEndPrint don't end this inner document
                                // a second time.
                                m_currentPrintDoc = null;

                                // Next Data Not Cancel
                                if (!this.eLastPrintEventArgs.Cancel) {
                                    // Pre CreateEditor -> Check HasMorePage
                                    for (stPrintDataDetailInfo detailInfoTmp = GetNextDetailInfo(); null != detailInfoTmp; detailInfoTmp = GetNextDetailInfo()) {
                                        // Create Editor Doc
                                        CreateEditorCtrl(ref detailInfoTmp);
                                        // PrintDoc ready or not created = break
                                        if ((m_currentPrintDoc == null) || (m_currentPrintDoc.Document != null)) {
                                            break;
                                        }
                                        this.DeleteEditorCtrl();
                                        // Has Cancel = break
                                        if (CheckCancel()) {
                                            break;
                                        }
                                    }

                                    // A current document without a Document here means the detail
                                    // loop stopped on a failure or a cancel, so no further page is
                                    // requested.
                                    if ((m_currentPrintDoc != null) && (m_currentPrintDoc.Document != null)) {
                                        e.HasMorePages = true;
                                    } else {
                                        e.HasMorePages = false;
                                    }
                                }
                            }
                        }

                        // 印刷対象範囲設定がない場合、又は最終ページに到達した場合終了
                        if (false == m_stPrintRangeInfo.bEnable) {
                            // Without a print range the single pass ends here.
                            break;
                        }
                        // Range end: with iTo 5, after the fifth page m_iPageNo is 5 and no
                        // further page is requested.
                        if (e.HasMorePages && m_stPrintRangeInfo.iTo <= m_iPageNo) {
                            e.HasMorePages = false;
                        }
                        // キャンセルが押された場合終了
                        if (CheckCancel()) {
                            e.HasMorePages = false;
                            e.Cancel = true;
                            break;
                        }
                        // 描画範囲内のみ処理
                        if (!bSuccess||this.eLastPrintEventArgs.Cancel) {
                            // A failed header, footer or frame step, or a cancel from the inner
                            // document, ends the pass.
                            break;
                        }
                        // 描画対象までスキップ
                        if (!bTargetPrint) {
                            // Still before the range: the next page is drawn off-screen. If the
                            // job runs out of pages before reaching iFrom, it is cancelled and an
                            // ERROR_RANGE message naming the first item and its first data entry
                            // is recorded.
                            if (e.HasMorePages) {
                                continue;
                            } else {
                                e.Cancel = true;
                                this.eLastPrintEventArgs.Cancel = true;

                                // メッセージ生成
                                SkipPrintMessageInfo skipInfo = new SkipPrintMessageInfo();

                                skipInfo.enumEventType = PRINT_EVENT_TYPE.ERROR_RANGE;
                                AddSkipPrintMessage(skipInfo, m_itemList[0].itemName, m_itemList[0].dataInfoList[0].dataName);
                                break;
                            }
                        }
                        break;
                    } while (true);

                    // A failure in header, footer, frame or the MarginBounds step stops the whole
                    // job.
                    if (!bSuccess) {
                        e.HasMorePages = false;
                        e.Cancel = true;
                    }

                    return;
                }
            }
            finally
            {
                // The bitmap is released on every exit, including the early returns after a
                // cancel.
                if (bit != null)
                {
                    ((IDisposable)bit).Dispose();
                }
            }
        }

        /// <summary>
        /// Asks the inner document for its own header lines, which PrintPageHeaderFooter prints
        /// under the configured header and _OnPrintPage_Inner_Frame reserves space for. The footer
        /// is skipped when the header fails.
        /// </summary>
        private void _OnPrintPage_Inner_HeaderFooter(PrintPageEventArgs e, ref bool bSuccess) {
            // Get
            m_szOriginalHeader.Clear();
            // Cleared first because the list is passed by ref and is reused from page to page.
            m_currentPrintDoc.OnRequestOriginalHeader(ref m_szOriginalHeader);

            // Draw Header Footer
            bSuccess = this.PrintPageHeaderFooter(e, true);
            if (bSuccess) bSuccess = this.PrintPageHeaderFooter(e, false);
        }

        /// <summary>
        /// Turns the millimetre layout into PageSettings margins in hundredths of an inch, builds
        /// the drawing rectangle passed to the inner document as MarginBounds, and builds the frame
        /// rectangle from the margins before the fixed gaps are added. A drawing area smaller than
        /// the 50 mm minimum marks the page EMPTY_AREA.
        /// </summary>
        private void _OnPrintPage_Inner_Frame(PrintPageEventArgs e, ref bool bIsEnableArea, ref Rectangle rectPageFrame, ref bool bSuccess) {
            int iMarginLeft = 0;
            int iMarginRight = 0;
            int iMarginTop = 0;
            int iMarginBottom = 0;

            // 印刷プレビュー対応( プレビュー時は、digit値を反映させる為の差分を取り除くとイメージ通りの印刷にならない )
            // Set Margins Top
            e.PageSettings.Margins.Top = (int)((m_fMarginTopMM + m_fHeadHeightMM) * MM_TO_INCH_DIV_100);
            // Example: a 10 mm margin plus an 8.5 mm header gives (int)(18.5 × 3.937) = 72.
            // iMarginTop keeps this value for the frame rectangle before the inner document's
            // extra header lines are added; 2 lines at 4 mm add (int)31.5 = 31.
            iMarginTop = e.PageSettings.Margins.Top;
            e.PageSettings.Margins.Top += (int)(m_szOriginalHeader.Count * m_fHeadFontHeightMM * MM_TO_INCH_DIV_100);


            // Set Margins Bottom
            e.PageSettings.Margins.Bottom = (int)((m_fMarginBottomMM + m_fFootHeightMM) * MM_TO_INCH_DIV_100);
            iMarginBottom = e.PageSettings.Margins.Bottom;

            // Consider Use HeadFoot
            if ((0.0 < m_fHeadHeightMM) || (0 < m_szOriginalHeader.Count)) {
                // Fixed gaps in hundredths of an inch: 9 after a used header or footer, then 19
                // with a page frame or 11 without on top and bottom; left and right get 19 only
                // with a frame. These gaps shrink rectDraw but not rectPageFrame.
                e.PageSettings.Margins.Top += 9;
            }

            if (0.0 < m_fFootHeightMM) {
                e.PageSettings.Margins.Bottom += 9;
            }

            // Consider Use PageFrame
            if (m_elePageSetting.IsUsePageFrame) {
                e.PageSettings.Margins.Top += 19;
                e.PageSettings.Margins.Bottom += 19;
            } else {
                e.PageSettings.Margins.Top += 11;
                e.PageSettings.Margins.Bottom += 11;
            }

            // Set Margins Left Right
            e.PageSettings.Margins.Left = (int)(m_fMarginLeftMM * MM_TO_INCH_DIV_100);
            e.PageSettings.Margins.Right = (int)(m_fMarginRightMM * MM_TO_INCH_DIV_100);
            iMarginLeft = e.PageSettings.Margins.Left;
            iMarginRight = e.PageSettings.Margins.Right;

            // Consider Use PageFrame
            if (m_elePageSetting.IsUsePageFrame) {
                e.PageSettings.Margins.Left += 19;
                e.PageSettings.Margins.Right += 19;
            }
            else {
                e.PageSettings.Margins.Left += (int)0;
                e.PageSettings.Margins.Right += (int)0;
            }

            // Set PageFrame DrawArea 印刷サイズを取得
            Size drawSize = Size.Empty;
            Rectangle rectDraw;
            // Printing measures the page by the printable area, swapped for landscape, while
            // preview uses the full page bounds.
            if (!m_bIsPreview) {
                drawSize = new Size((int)e.PageSettings.PrintableArea.Width, (int)e.PageSettings.PrintableArea.Height);
                if (e.PageSettings.Landscape) {
                    int nTmp = drawSize.Width;
                    drawSize.Width = drawSize.Height;
                    drawSize.Height = nTmp;
                }
            } else {
                drawSize = new Size(e.PageSettings.Bounds.Width, e.PageSettings.Bounds.Height);
            }

            // Drawing area inside all margins and gaps; its size is the page size minus both
            // opposite margins.
            rectDraw = new Rectangle(
                e.PageSettings.Margins.Left,
                e.PageSettings.Margins.Top,
                drawSize.Width - (e.PageSettings.Margins.Left + e.PageSettings.Margins.Right),
                drawSize.Height - (e.PageSettings.Margins.Top + e.PageSettings.Margins.Bottom));


            // Set PrintArea(Need Calcurate physical printer margins)
            if (!m_bIsPreview) {
                // Printing adds the printer's unprintable strips to the bottom and right margins:
                // Bottom gets PrintableArea.Top plus the gap below the printable area, Right gets
                // PrintableArea.Left plus the gap to its right. This happens after rectDraw is
                // built, so it changes the page settings passed on but not the MarginBounds set
                // below.
                RectangleF rectfPrintable = RectangleF.Empty;
                rectfPrintable = e.PageSettings.PrintableArea;
                if (e.PageSettings.Landscape) {
                    // Swap
                    float fTmp;
                    fTmp = rectfPrintable.X; rectfPrintable.X = rectfPrintable.Y; rectfPrintable.Y = fTmp;
                    fTmp = rectfPrintable.Width; rectfPrintable.Width = rectfPrintable.Height; rectfPrintable.Height = fTmp;
                }
                e.PageSettings.Margins.Bottom += (int)e.PageSettings.PrintableArea.Top;
                e.PageSettings.Margins.Bottom += (int)(e.PageSettings.Bounds.Height - rectfPrintable.Bottom);
                e.PageSettings.Margins.Right += (int)e.PageSettings.PrintableArea.Left;
                e.PageSettings.Margins.Right += (int)(e.PageSettings.Bounds.Width - rectfPrintable.Right);
            }

            // =>PageBounds( PageMarginsを考慮した領域で枠を描画する為使用しないようにした)
            rectPageFrame = new Rectangle(iMarginLeft, iMarginTop,
                drawSize.Width - (iMarginLeft + iMarginRight),
                drawSize.Height - (iMarginTop + iMarginBottom));

            // A non-positive width or height collapses to Empty; an empty frame rectangle makes
            // OnPrintPage skip DrawPageFrameImage.
            if ((0 >= rectDraw.Height) || (0 >= rectDraw.Width)) rectDraw = Rectangle.Empty;
            if ((0 >= rectPageFrame.Height) || (0 >= rectPageFrame.Width)) rectPageFrame = Rectangle.Empty;

            // 50 mm is 196.85 hundredths of an inch. A drawing area narrower or shorter than that,
            // including an empty one, marks the inner document's page as EMPTY_AREA and disables
            // drawing.
            if((PRINT_MIN_SIZE_Y_MM * MM_TO_INCH_DIV_100 > rectDraw.Height) || (PRINT_MIN_SIZE_X_MM * MM_TO_INCH_DIV_100 > rectDraw.Width)) {
                m_currentPrintDoc.SkipPrintMessageInfo.enumEventType = PRINT_EVENT_TYPE.EMPTY_AREA;

                // Draw Enable = false
                bIsEnableArea = false;
            }

            // =======================================================================================
            // This code is Hard Cording
            // =======================================================================================            
            if (bSuccess) {
                FieldInfo marginBounds = null;

                // PrintPageEventArgs exposes MarginBounds read-only, so its private field is set
                // through reflection so that the inner document sees rectDraw. The field type
                // check leaves bSuccess false on a mismatch, which makes OnPrintPage cancel the
                // job.
                marginBounds = e.GetType().GetField("marginBounds", BindingFlags.NonPublic | BindingFlags.Instance);

                bSuccess = marginBounds.FieldType.UnderlyingSystemType.Equals(typeof(Rectangle));
                if (bSuccess)
                    marginBounds.SetValue(e, rectDraw);
            }

            // =======================================================================================            
        }

        /// <summary>
        /// Computes, outside a print job, the page settings the first inner document would get. It
        /// applies the per-data paper and orientation, loads the page setting element and fonts,
        /// lays out header and footer on a measurement Graphics, and runs the margin calculation on
        /// a throw-away PrintPageEventArgs. A bare IPrintDocument becomes m_currentPrintDoc so the
        /// area check has somewhere to record a skip type.
        /// </summary>
        public PageSettings GetPrintPageSettings(ref float headerFontHeight, ref int headerOffset) {
            m_defaultPaperSize = DefaultPageSettings.PaperSize.Clone();
            m_defaultLandscape = DefaultPageSettings.Landscape;
            m_defaultMargins = DefaultPageSettings.Margins.Clone() as Margins;

            PaperSize paper = null;
            bool landscape = false;
            Margins margin = null;

            // Fails only when m_detailInfo is null and m_itemList has no first item, data entry or
            // detail record.
            if (!QueryLocalPageSettings(out paper, out landscape, out margin)) return null;

            PageSettings settings = this.DefaultPageSettings;
            settings.PrinterSettings.DefaultPageSettings.PaperSize = paper;
            settings.PrinterSettings.DefaultPageSettings.Landscape = landscape;
            settings.PrinterSettings.DefaultPageSettings.Margins = margin;
            settings.PaperSize = paper.Clone();
            settings.Landscape = landscape;
            settings.Margins = margin.Clone() as Margins;

            // The chosen settings also become the template's, so a later CreateEditorCtrl copies
            // them.
            this.m_pdBackupPrinterSetting.DefaultPageSettings = settings.PrinterSettings.DefaultPageSettings;
            this.m_pdBackupPrinterSetting.DocumentName = DocumentName;
            this.m_pdBackupPrinterSetting.OriginAtMargins = OriginAtMargins;
            this.m_pdBackupPrinterSetting.PrintController = PrintController;
            this.m_pdBackupPrinterSetting.PrinterSettings = settings.PrinterSettings;

            // Restarts the item cursor as OnBeginPrint does.
            this.enumeratorItemInfo = (IEnumerator)m_itemList.GetEnumerator();

            using (Graphics graphics = settings.PrinterSettings.CreateMeasurementGraphics()) {
                Rectangle marginBounds = new Rectangle(margin.Left, margin.Top, margin.Right - margin.Left, margin.Bottom - margin.Top);
                Rectangle pageBounds = new Rectangle(0, 0, paper.Width, paper.Height);
                PrintPageEventArgs e = new PrintPageEventArgs(graphics, marginBounds, pageBounds, settings);

                using (EntityProvider provider = new EntityProvider()) {
                    IRoot root = provider.FindRoot("Project");
                    if (null != root) {
                        // The first PrintPageSetting descendant of the project root supplies
                        // fonts, rows and frame settings.
                        IElement[] ele = ((IElement)root).FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print.Types.PrintPageSetting);
                        m_elePageSetting = (IPrintPageSetting)ele[0];
                    }
                }
                // Without a page setting element no layout can be computed, so null is returned.
                if (null == m_elePageSetting) return null;

                // Create Header Footer Font
                CreateHeaderFooterFont(true);
                CreateHeaderFooterFont(false);
                // Recalcurate Margins
                GetHeaderFooterRect(e);

                // Create Editor Doc
                IPrintDocument targetDoc = null;
                // The new document takes its settings from the template filled in above.
                using (PrintDocumentCreator tmpPrintDocCreator = new PrintDocumentCreator()) {
                    targetDoc = new IPrintDocument();
                    targetDoc.DefaultPageSettings = m_pdBackupPrinterSetting.DefaultPageSettings;
                    targetDoc.DocumentName = m_pdBackupPrinterSetting.DocumentName;
                    targetDoc.OriginAtMargins = m_pdBackupPrinterSetting.OriginAtMargins;
                    targetDoc.PrintController = m_pdBackupPrinterSetting.PrintController;
                    targetDoc.PrinterSettings = m_pdBackupPrinterSetting.PrinterSettings;
                }
                m_currentPrintDoc = targetDoc;

                // コンテンツ解析の為フレームのサイズを元に描画処理
                m_szOriginalHeader.Clear();
                // Header font height returned in hundredths of an inch: 4 mm gives 15.748.
                // headerOffset is 9 when the header height is zero and 0 otherwise.
                headerFontHeight = m_fHeadFontHeightMM * MM_TO_INCH_DIV_100;
                headerOffset = (0.0 < m_fHeadHeightMM) ? 0 : 9;
                Rectangle rectPageFrame = Rectangle.Empty;
                bool bIsEnableArea = true;
                bool bSuccessDraw = true;
                // m_szOriginalHeader was emptied just before, so this pass reserves no space for
                // inner-document header lines and adds the 9 only for configured header rows.
                _OnPrintPage_Inner_Frame(e, ref bIsEnableArea, ref rectPageFrame, ref bSuccessDraw);
                if (bSuccessDraw) {
                    settings = e.PageSettings;
                }
            }
            return settings;
        }

        /// <summary>
        /// Relays the inner document's progress to both bars with the same current and maximum
        /// values.
        /// </summary>
        private void OnUpdateProgressBarSetPos(object sender, UpdateProgressBarSetPosEventArgs e) {
            if (null != this.m_lpProgressDlg) {
                this.m_lpProgressDlg.UpdateProgressBarSetPos((int)Mileria.GXW3.Dialog.Print.Managed.PRINT_PROGRESS_BAR.ALL, e.lNowVolume, e.lMaxVolume);
                this.m_lpProgressDlg.UpdateProgressBarSetPos((int)PRINT_PROGRESS_BAR.DATA_PROGRESS, e.lNowVolume, e.lMaxVolume);
            }
        }

        /// <summary>
        /// PrintDocument calls this before each page. The paper, orientation and margins chosen by
        /// QueryLocalPageSettings go to both the page settings and the printer's default page
        /// settings, and e is kept so OnPrintPage can forward it to the inner document.
        /// </summary>
        protected override void OnQueryPageSettings(QueryPageSettingsEventArgs e) {
            e.Cancel = CheckCancel();

            PaperSize paper = null;
            bool landscape = false;
            Margins margin = null;

            // When no detail record exists the page settings are left as the printer supplied
            // them.
            if (QueryLocalPageSettings(out paper, out landscape, out margin))
            {
                e.PageSettings.PrinterSettings.DefaultPageSettings.PaperSize = paper;
                e.PageSettings.PrinterSettings.DefaultPageSettings.Landscape = landscape;
                e.PageSettings.PrinterSettings.DefaultPageSettings.Margins = margin;
                e.PageSettings.PaperSize = paper.Clone();
                e.PageSettings.Landscape = landscape;
                e.PageSettings.Margins = margin.Clone() as Margins;
            }

            this.eLastQueryPageSettingsEventArgs = e;
        }

        /// <summary>
        /// Starts from the defaults snapshotted in OnBeginPrint or GetPrintPageSettings and returns
        /// true with them unchanged when the data type has no element, page setup is off, or the
        /// paper kind is not offered by the printer.
        /// </summary>
        private bool QueryLocalPageSettings(out PaperSize paper, out bool landscape, out Margins margins) {
            // defalut
            paper = this.m_defaultPaperSize.Clone();
            landscape = this.m_defaultLandscape;
            margins = this.m_defaultMargins.Clone() as Margins;

            // Get Page Setting
            IPrintData printData = null;
            // The current detail record decides while a document is active; before one exists, the
            // first detail of the first data entry of the first item is used.
            if (null != m_detailInfo) {
                printData = this.GetPrintDataElement(m_detailInfo.ulDataType);
            } else {
                stPrintItemInfo printItemInfo = m_itemList.FirstOrDefault();
                if (null == printItemInfo) return false;
                stPrintDataInfo printDataInfo = printItemInfo.dataInfoList.FirstOrDefault();
                if (null == printDataInfo) return false;
                stPrintDataDetailInfo detailInfo = printDataInfo.detailInfoList.FirstOrDefault();
                if (null == detailInfo) return false;

                printData = GetPrintDataElement(detailInfo.ulDataType);
            }
            // Unmapped data types and missing elements keep the defaults but still count as
            // success.
            if (null == printData) return true;
            // コンテンツの定義がなければデフォルト値利用
            if (!printData.PageSetEnable) return true;

            // Recalucrate
            bool supported = false;
            // Matches the element's paper kind to the printer's RawKind. A match with a
            // non-positive size stops the search and keeps the default paper.
            foreach (PaperSize size in PrinterSettings.PaperSizes) {
                if (printData.PaperKind == size.RawKind) {
                    if((0>=size.Height)||(0>=size.Width)) break;

                    paper = size.Clone();
                    supported = true;
                    break;
                }
            }
            // サポートされていなければデフォルト値利用
            if (!supported) return true;

            // Orientation Landcape
            switch (printData.Orientation) {
                // Orientation values other than PORTRAIT or LANDSCAPE keep the default
                // orientation.
                case (ushort)Orientation.PORTRAIT:
                    landscape = false;
                    break;
                case (ushort)Orientation.LANDSCAPE:
                    landscape = true;
                    break;
            }
            // Recalucrate
            if (!m_defaultLandscape && (landscape != false)) {
                // When orientation changes, the default margins rotate with the page. Portrait
                // defaults L10 T20 R30 B40 turned landscape become T10 R20 B30 L40; the other
                // branch reverses that mapping.
                margins.Top = m_defaultMargins.Left;
                margins.Right = m_defaultMargins.Top;
                margins.Bottom = m_defaultMargins.Right;
                margins.Left = m_defaultMargins.Bottom;
            } else if (m_defaultLandscape && (landscape == false)) {
                margins.Left = m_defaultMargins.Top;
                margins.Top = m_defaultMargins.Right;
                margins.Right = m_defaultMargins.Bottom;
                margins.Bottom = m_defaultMargins.Left;
            }

            return true;
        }
        #endregion
        #region My method
        // Check MTF API Use For PrintDataElement CreateProc
        private IPrintData GetPrintDataElement(uint dataType) {
            // Maps a detail data type to an element type through dicPrintDataElementType and
            // returns the first matching descendant of the project root; unmapped types return
            // null.
            uint usPrintDataType = 0;

            if (!dicPrintDataElementType.TryGetValue(dataType, out usPrintDataType)) {
                return null;
            }

            // Project Root
            IRoot root = new EntityProvider().FindRoot("Project");

            // Get PrintData Element
            return ((IElement)root).FindFirstDescendant(usPrintDataType) as IPrintData;
        }

        // Create Editor IPrintDocument
        private void CreateEditorCtrl(ref stPrintDataDetailInfo detailInfo) {
            // プレビュー対応(BeginPrintに通知される関係上、次にファイル生成できるように先置き)
            this.m_bInvokeBeginPrint = false;

            // Create Editor Doc
            PrintDocumentCreator tmpPrintDocCreator = new PrintDocumentCreator();
            // Builds a new inner document from the template settings and lets PrintDocumentCreator
            // attach editor content for the detail record. On success m_detailInfo becomes this
            // record. On failure the document is disposed, m_currentPrintDoc is null and the
            // creator's DeleteEditorCtrl is called. Success does not ensure a Document, so callers
            // check that separately.
            IPrintDocument targetDoc = new IPrintDocument();
            targetDoc.DefaultPageSettings = m_pdBackupPrinterSetting.DefaultPageSettings;
            targetDoc.DocumentName = m_pdBackupPrinterSetting.DocumentName;
            targetDoc.OriginAtMargins = m_pdBackupPrinterSetting.OriginAtMargins;
            targetDoc.PrintController = m_pdBackupPrinterSetting.PrintController;
            targetDoc.PrinterSettings = m_pdBackupPrinterSetting.PrinterSettings;

            // The progress dialog's cancel button reaches the inner document through its OnCancel
            // handler.
            if (null != m_lpProgressDlg)
                this.m_lpProgressDlg.Cancel += new CancelEventHandler(targetDoc.OnCancel);

            // Cleared before creation so QueryLocalPageSettings, if reached during creation, falls
            // back to the first detail of m_itemList.
            this.m_detailInfo = null; // ここで更新しないとGetPrintPageSettingsで正常動作しない
            ((IPrintDocument)targetDoc).UpdateProgressBarSetPos += new UpdateProgressBarSetPosEventHandler(OnUpdateProgressBarSetPos);

            // The creator works on targetDoc directly; m_currentPrintDoc is set afterwards either
            // way and is released again only on failure.
            bool bCreate = tmpPrintDocCreator.CreateEditorCtrl(detailInfo, targetDoc);

            // Set Current Editor Instance
            m_currentPrintDoc = targetDoc;
            if (!bCreate || (m_currentPrintDoc == null)) {
                bCreate = false;
            }
            
            // If Create Editor Success True?
            if (bCreate) {
                this.m_detailInfo = detailInfo;
                return;
            }

            // Release Print Doc Reason For FAIL
            if (null != m_currentPrintDoc) {
                ((System.ComponentModel.Component)m_currentPrintDoc).Dispose();
                m_currentPrintDoc = null;
            }

            // release Editor? Editor could have not been created.
            tmpPrintDocCreator.DeleteEditorCtrl(detailInfo);
        }

        /// <summary>
        /// On the first call it loads the page setting element, fonts and header and footer
        /// rectangles, then finds the first usable inner document. Later calls only recompute the
        /// rectangles from the page's current margins. Returns false only when no page setting
        /// element exists.
        /// </summary>
        private bool Initialize(PrintPageEventArgs e) {
            // Check Done
            if (this.m_bIsDoneInitProc) {
                // Cal Header Footer Case MarginDialog sets different value so recalculate now
                GetHeaderFooterRect(e);

                return true;
            }

            // Get PagePaper
            IRoot root = null;
            using (EntityProvider provider = new EntityProvider()) {
                // Project Root
                root = provider.FindRoot("Project");
            }
            if (null != root) {
                // PrintPageSetting
                IElement[] ele = ((IElement)root).FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print.Types.PrintPageSetting);
                m_elePageSetting = (IPrintPageSetting)ele[0];
            }
            // Without a page setting element the job is cancelled before any inner document is
            // created.
            if (null == m_elePageSetting) {
                e.Cancel = true;
                return false;
            }

            // Create Header Footer Font
            CreateHeaderFooterFont(true);
            CreateHeaderFooterFont(false);

            // Recalcurate Margins
            GetHeaderFooterRect(e);

            // Preview takes only the next detail record; if its editor yields no Document,
            // m_bNoPreviewData is set and the page is cancelled. Printing instead drops records
            // until one yields a Document.
            if (this.m_bIsPreview)
            {
                // Get Print Data Detail Info
                stPrintDataDetailInfo detailInfo = GetNextDetailInfo();
                if (null == detailInfo)
                {
                    e.Cancel = true;
                }
                else
                {
                    // Create Editor Doc
                    CreateEditorCtrl(ref detailInfo);
                    if ((m_currentPrintDoc != null) && m_currentPrintDoc.Document == null) m_bNoPreviewData = true;


                    if ((null == m_currentPrintDoc) || (m_currentPrintDoc.Document == null) || CheckCancel()){
                        e.Cancel = true;
                    }
                }
            }
            else
            {
                // For PrintDoc
                // Pre CreateEditor -> Check HasMorePage
                for (stPrintDataDetailInfo detailInfoTmp = GetNextDetailInfo(); null != detailInfoTmp; detailInfoTmp = GetNextDetailInfo())
                {
                    // Create Editor Doc
                    CreateEditorCtrl(ref detailInfoTmp);
                    // PrintDoc ready or not created = break
                    if ((null == m_currentPrintDoc) || (m_currentPrintDoc.Document != null))
                    {
                        break;
                    }
                    this.DeleteEditorCtrl();
                    // Has Cancel = break
                    if (CheckCancel())
                    {
                        break;
                    }
                }
                if ((null == m_currentPrintDoc) || (m_currentPrintDoc.Document == null))
                {
                    e.Cancel = true;
                }

            }
            // Set even when Cancel was raised, so UnInitialize still releases the fonts and state
            // created here.
            this.m_bIsDoneInitProc = true;
            return true;
        }

        /// <summary>
        /// Resets per-job state. Without a completed Initialize it only clears the printing flag.
        /// Otherwise fonts are disposed, the template is replaced by a new empty document, and all
        /// geometry returns to zero so the next job recomputes it.
        /// </summary>
        private void UnInitialize() {
            // プレビューしているだけの場合はBeginPrintしていない可能性がある
            if (!this.m_bIsDoneInitProc) {
                lock (this.m_obLockIsPrinting) {
                    this.m_bIsPrinting = false;
                }
                return;
            }

            this.m_elePageSetting = null;

            if (m_fontHeader != null) {
                m_fontHeader.Dispose();
                m_fontHeader = null;
            }

            if (m_fontFooter != null) {
                m_fontFooter.Dispose();
                m_fontFooter = null;
            }

            // A fresh template is created because later calls such as GetPrintPageSettings and
            // CreateEditorCtrl keep using this field.
            if (m_pdBackupPrinterSetting != null) {
                m_pdBackupPrinterSetting.Dispose();
                m_pdBackupPrinterSetting = new System.Drawing.Printing.PrintDocument();
            }

            this.m_fHeadLeftMM = 0;
            this.m_fHeadTopMM = 0;
            this.m_fHeadRightMM = 0;
            this.m_fHeadBottomMM = 0;

            this.m_fFootLeftMM = 0;
            this.m_fFootTopMM = 0;
            this.m_fFootRightMM = 0;
            this.m_fFootBottomMM = 0;

            this.m_fMarginTopMM = 0;
            this.m_fMarginBottomMM = 0;
            this.m_fMarginLeftMM = 0;
            this.m_fMarginRightMM = 0;

            this.m_fHeadHeightMM = 0;
            this.m_fFootHeightMM = 0;

            // Uninitialze Done
            this.m_bIsDoneInitProc = false;

            lock (this.m_obLockIsPrinting) {
                this.m_bIsPrinting = false;
            }
        }

        // Draw PageFrame
        private bool DrawPageFrameImage(PrintPageEventArgs e, Rectangle rectDraw) {
            // Stretches the frame image over the frame rectangle converted from hundredths of an
            // inch to millimetres. PageUnit is restored so later drawing keeps its units. Every
            // path returns true.
            if (!m_elePageSetting.IsUsePageFrame) return true;
            if (null == m_FrameImage) return true;

            float fDrawPageX = 0;
            float fDrawPageY = 0;
            float fDrawPageWidth = 0;
            float fDrawPageHeight = 0;

            // Example: a rectangle of 100, 100, 600, 800 becomes 25.4, 25.4, 152.4, 203.2 mm.
            fDrawPageX = rectDraw.Left * INCH_DIV_100_TO_MM;
            fDrawPageY = rectDraw.Top * INCH_DIV_100_TO_MM;
            fDrawPageWidth = rectDraw.Width * INCH_DIV_100_TO_MM;
            fDrawPageHeight = rectDraw.Height * INCH_DIV_100_TO_MM;

            // ユニット退避
            GraphicsUnit unitTmp = e.Graphics.PageUnit;

            // mmユニットで描画
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;
            e.Graphics.DrawImage(m_FrameImage, fDrawPageX, fDrawPageY, fDrawPageWidth, fDrawPageHeight);

            // ユニット復帰
            e.Graphics.PageUnit = unitTmp;

            return true;
        }

        // Create HeadFoot
        private void CreateHeaderFooterFont(bool bIsHeader) {
            // Already Created
            if ((bIsHeader) && (null != m_fontHeader)) return;
            // Each font is built once per job; UnInitialize disposes it and the next Initialize
            // rebuilds it.
            if ((!bIsHeader) && (null != m_fontFooter)) return;

            // Name, size in points and style flags come from the page setting element; the flags
            // are OR-ed, so bold plus underline gives Bold | Underline.
            string szFontName = m_elePageSetting.get_HeaderFooterFontName(bIsHeader);
            int iFontSize = m_elePageSetting.get_HeaderFooterFontSize(bIsHeader);
            FontStyle fontStyle = FontStyle.Regular;
            if (m_elePageSetting.get_HeaderFooterFontBold(bIsHeader)) {
                fontStyle |= FontStyle.Bold;
            }
            if (m_elePageSetting.get_HeaderFooterFontItalic(bIsHeader)) {
                fontStyle |= FontStyle.Italic;
            }
            if (m_elePageSetting.get_HeaderFooterFontUnderLine(bIsHeader)) {
                fontStyle |= FontStyle.Underline;
            }

            if (bIsHeader) {
                m_fontHeader = new Font(szFontName, iFontSize, fontStyle, GraphicsUnit.Point);
            }
            else {
                m_fontFooter = new Font(szFontName, iFontSize, fontStyle, GraphicsUnit.Point);
            }
        }

        // From PrintHelper Refactor   For HeadFootMargin & HeadFootHeight
        private void GetHeaderFooterRect(PrintPageEventArgs e) {
            // 用紙サイズを取得
            float fPaperWidthMM = e.PageSettings.PaperSize.Width * INCH_DIV_100_TO_MM;
            // Paper size and printable area are converted to millimetres, swapped for landscape,
            // and the unprintable right and bottom strips are derived from them.
            float fPaperHeightMM = e.PageSettings.PaperSize.Height * INCH_DIV_100_TO_MM;

            // 印刷領域を取得
            RectangleF printableArea = e.PageSettings.PrintableArea;
            // PrintableArea X and Y are the unprintable left and top strips.
            float fPrintPosLeftMM = printableArea.X * INCH_DIV_100_TO_MM;
            float fPrintPosTopMM = printableArea.Y * INCH_DIV_100_TO_MM;
            float fPrintWidthMM = printableArea.Width * INCH_DIV_100_TO_MM;
            float fPrintHeightMM = printableArea.Height * INCH_DIV_100_TO_MM;

            // Landscapeの場合
            if (e.PageSettings.Landscape) {
                float fTmp;

                // 縦横入れ替え
                fTmp = fPrintPosLeftMM;
                fPrintPosLeftMM = fPrintPosTopMM;
                fPrintPosTopMM = fTmp;

                fTmp = fPrintWidthMM;
                fPrintWidthMM = fPrintHeightMM;
                fPrintHeightMM = fTmp;

                fTmp = fPaperWidthMM;
                fPaperWidthMM = fPaperHeightMM;
                fPaperHeightMM = fTmp;
            }
            //余白を計算
            float fMarginRight = fPaperWidthMM - fPrintWidthMM - fPrintPosLeftMM;
            // Example: 210 mm paper with printable width 200 mm starting at 4 mm leaves a 6 mm
            // right strip.
            float fMarginBottom = fPaperHeightMM - fPrintHeightMM - fPrintPosTopMM;
            // Preview treats the whole sheet as printable, so margins are not reduced by printer
            // strips.
            if (this.m_bIsPreview) {
                fPrintPosLeftMM = 0;
                fPrintPosTopMM = 0;

                fMarginRight = 0;
                fMarginBottom = 0;

                fPrintWidthMM = fPaperWidthMM;
                fPrintHeightMM = fPaperHeightMM;
            }

            // 設定されているマージンを取得
            float fMarginLeftMM = e.PageSettings.Margins.Left * INCH_DIV_100_TO_MM;
            // Margins are measured from the printable edge: a 100-hundredths left margin (25.4 mm)
            // with printable X of 25 (6.35 mm) gives 19.05 mm. A margin lying inside the
            // unprintable strip becomes 0.
            float fMarginRightMM = e.PageSettings.Margins.Right * INCH_DIV_100_TO_MM;
            float fMarginTopMM = e.PageSettings.Margins.Top * INCH_DIV_100_TO_MM;
            float fMarginBottomMM = e.PageSettings.Margins.Bottom * INCH_DIV_100_TO_MM;

            // プリンタ不可領域を含むマージン幅を計算
            if (fMarginLeftMM < fPrintPosLeftMM)
                fMarginLeftMM = 0;    // 非印字領域
            else
                fMarginLeftMM -= fPrintPosLeftMM;

            if (fMarginBottomMM < fMarginBottom)
                fMarginBottomMM = 0;  // 非印字領域
            else
                fMarginBottomMM -= fMarginBottom;

            if (fMarginTopMM < fPrintPosTopMM)
                fMarginTopMM = 0;     // 非印字領域
            else
                fMarginTopMM -= fPrintPosTopMM;

            if (fMarginRightMM < fMarginRight)
                fMarginRightMM = 0;   // 非印字領域
            else
                fMarginRightMM -= fMarginRight;

            // ページユニットを保存
            GraphicsUnit unitTmp = e.Graphics.PageUnit;

            // The page setting indexer gives the configured row count for the header (true) or
            // footer (false); zero rows give zero height.
            ushort nMaxRows = m_elePageSetting[true];

            // Margin Unit Millimeter
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;
            // Font height is measured with PageUnit set to millimetres, so it comes out in mm.
            this.m_fHeadFontHeightMM = m_fontHeader.GetHeight(e.Graphics);
            if (0 >= nMaxRows) {
                this.m_fHeadHeightMM = 0;
            } else {
                // Example: a 4 mm font with 3 rows gives 12.5 mm.
                this.m_fHeadHeightMM = (this.m_fHeadFontHeightMM * (float)nMaxRows) + HEAD_FOOT_HEIGHT_OFFSET;
            }

            this.m_fHeadLeftMM = fMarginLeftMM;
            this.m_fHeadTopMM = fMarginTopMM;
            // The header spans from the left margin to the right margin across the printable width
            // and starts at the top margin.
            this.m_fHeadRightMM = fPrintWidthMM - fMarginRightMM;
            this.m_fHeadBottomMM = this.m_fHeadTopMM + this.m_fHeadHeightMM;

            nMaxRows = m_elePageSetting[false];

            // FontHeight Unit Millimeter
            this.m_fFootFontHeightMM = m_fontFooter.GetHeight(e.Graphics);
            if (0 >= nMaxRows) {
                this.m_fFootHeightMM = 0;
            } else {
                this.m_fFootHeightMM = (this.m_fFootFontHeightMM * (float)nMaxRows) + HEAD_FOOT_HEIGHT_OFFSET;
            }
            // The footer is anchored to the bottom: its bottom sits the bottom margin above the
            // printable height, and its top is that minus the footer height.
            this.m_fFootBottomMM = fPrintHeightMM - fMarginBottomMM;
            this.m_fFootLeftMM = fMarginLeftMM;
            this.m_fFootTopMM = this.m_fFootBottomMM - this.m_fFootHeightMM;
            this.m_fFootRightMM = fPrintWidthMM - fMarginRightMM;

            // マージン（複写）
            this.m_fMarginTopMM = fMarginTopMM;
            this.m_fMarginBottomMM = fMarginBottomMM;
            this.m_fMarginLeftMM = fMarginLeftMM;
            this.m_fMarginRightMM = fMarginRightMM;

            // ページユニットを復帰
            e.Graphics.PageUnit = unitTmp;
        }

        // For HeaderFooter
        private bool PrintPageHeaderFooter(PrintPageEventArgs e, bool bIsHeader) {
            // 領域計算( ユニットはここで決める為退避し、処理終了前に設定して終了する )
            GraphicsUnit unitTmp = e.Graphics.PageUnit;
            // Draws one header or footer. It clips to the rectangle, draws the image, then prints
            // each configured row as left, centered and right columns; the header also gets the
            // inner document's own header lines. Clip and PageUnit are restored at the end, and it
            // returns false only if the image step does.
            float fPosLeftMM = 0.0f;
            float fPosTopMM = 0.0f;
            float fPosRightMM = 0.0f;
            float fPosBottomMM = 0.0f;

            if (bIsHeader) {
                fPosLeftMM = m_fHeadLeftMM;
                fPosTopMM = m_fHeadTopMM;
                fPosRightMM = m_fHeadRightMM;
                fPosBottomMM = m_fHeadBottomMM;
            } else {
                fPosLeftMM = m_fFootLeftMM;
                fPosTopMM = m_fFootTopMM;
                fPosRightMM = m_fFootRightMM;
                fPosBottomMM = m_fFootBottomMM;
            }

            // 印刷範囲設定( mm指定、グラフィックユニットpage指定 )
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;
            // The clip rectangle is given in millimetres, so the unit is switched before it is set
            // and restored right after.
            Region rgnTmp = e.Graphics.Clip;
            e.Graphics.Clip = new Region(new RectangleF(fPosLeftMM, fPosTopMM, (fPosRightMM - fPosLeftMM), (fPosBottomMM - fPosTopMM)));
            e.Graphics.PageUnit = unitTmp;


            // イメージ描画
            if (!PrintPageHeaderFooterImage(e, bIsHeader, fPosLeftMM, fPosTopMM)) {
                // On this return the clip set above stays on the Graphics.
                return false;
            }

            // Fontを使用する為ユニット変更
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;

            // 印字用ブラシ
            Brush brush = new SolidBrush(Color.Black);

            // ヘッダ行数
            ushort nMaxRows = m_elePageSetting[bIsHeader];

            // ヘッダフォント
            Font fontHF = null;
            if (bIsHeader) {
                fontHF = m_fontHeader;
            } else {
                fontHF = m_fontFooter;
            }

            // ヘッダ行間隔
            float headFootLineHeight = fontHF.GetHeight(e.Graphics);

            // Get ItemName、LibraryName、DataName Info
            string szItemName = ((stPrintItemInfo)this.enumeratorItemInfo.Current).itemName;
            string szLibraryName = ((stPrintDataInfo)this.enumeratorDataInfo.Current).lbraryName;
            string szDataName = ((stPrintDataInfo)this.enumeratorDataInfo.Current).dataName;
            string szTitle = ((stPrintDataInfo)this.enumeratorDataInfo.Current).title;

            // Item and data numbers and names come from the cursors' Current records, so the
            // cursors must sit on the data entry being printed.
            uint ulPrintItemNo = ((stPrintDataInfo)this.enumeratorDataInfo.Current).ulPrintItemNo;
            uint ulDataNo = ((stPrintDataInfo)this.enumeratorDataInfo.Current).ulDataNo;
            int iPageNo = this.m_iPageNo;
            // Serial numbering uses the zero-based job page count; chapter numbering counts from 1
            // within the current data entry.
            if (PAGE_NUMBER_FORMAT_CHAPTER == (ushort)m_elePageSetting.PageNumberFormat) {
                // chapter(ページ数は一つのリストセットにつき、開始番号から1〜)
                iPageNo = this.m_iPageNoOfData + 1;
            }

            // ヘッダ描画開始位置
            float totalFootHeight = fPosTopMM;

            // Draw
            int iTotalDestLength_0 = 0;
            int iTotalDestLength_1 = 0;
            int iTotalDestLength_2 = 0;

            // Rows are numbered from 1; each column stops fetching text once its running length
            // reaches 512.
            for (ushort rows = 1; rows <= nMaxRows; ++rows) {
                string szDest;

                // Example: a left column with 500 characters in row 1 and 30 in row 2 totals 530,
                // so row 2 keeps 30 - 18 = 12 characters and later rows print nothing in that
                // column.
                if (HEAD_FOOT_MAX_CHAR > iTotalDestLength_0) {
                    szDest = m_elePageSetting.GetHeaderFooter(
                        bIsHeader, HEAD_FOOT_POS_LEFT,
                        (ushort)rows, szItemName, szDataName, szTitle,
                        iPageNo, ulPrintItemNo, ulDataNo, m_bIsPreview, PREVIEW_PAGE_NONE);
                    iTotalDestLength_0 += szDest.Length;
                    if (HEAD_FOOT_MAX_CHAR < iTotalDestLength_0) {
                        // We need Remove last
                        int nCount = szDest.Length - (iTotalDestLength_0 - HEAD_FOOT_MAX_CHAR);
                        szDest = szDest.Remove(nCount);
                    }
                    e.Graphics.DrawString(szDest, fontHF, brush, fPosLeftMM, totalFootHeight);
                }

                if (HEAD_FOOT_MAX_CHAR > iTotalDestLength_1) {
                    szDest = m_elePageSetting.GetHeaderFooter(
                        bIsHeader, HEAD_FOOT_POS_CENTER,
                        (ushort)rows, szItemName, szDataName, szTitle,
                        iPageNo, ulPrintItemNo, ulDataNo, m_bIsPreview, PREVIEW_PAGE_NONE);
                    iTotalDestLength_1 += szDest.Length;
                    if (HEAD_FOOT_MAX_CHAR < iTotalDestLength_1) {
                        // We need Remove last
                        int nCount = szDest.Length - (iTotalDestLength_1 - HEAD_FOOT_MAX_CHAR);
                        szDest = szDest.Remove(nCount);
                    }
                    SizeF szMeasure = e.Graphics.MeasureString(szDest, fontHF);
                    // Centered text starts at the rectangle's midpoint minus half its measured
                    // width.
                    float destPosLeftMM = fPosLeftMM + ((fPosRightMM - fPosLeftMM) / 2.0f) - (szMeasure.Width / 2.0f);

                    e.Graphics.DrawString(szDest, fontHF, brush, destPosLeftMM, totalFootHeight);
                }

                if (HEAD_FOOT_MAX_CHAR > iTotalDestLength_2) {
                    szDest = m_elePageSetting.GetHeaderFooter(
                        bIsHeader, HEAD_FOOT_POS_RIGHT,
                        (ushort)rows, szItemName, szDataName, szTitle,
                        iPageNo, ulPrintItemNo, ulDataNo, m_bIsPreview, PREVIEW_PAGE_NONE);
                    iTotalDestLength_2 += szDest.Length;
                    if (HEAD_FOOT_MAX_CHAR < iTotalDestLength_2) {
                        // We need Remove last
                        int nCount = szDest.Length - (iTotalDestLength_2 - HEAD_FOOT_MAX_CHAR);
                        szDest = szDest.Remove(nCount);
                    }
                    SizeF szMeasure = e.Graphics.MeasureString(szDest, fontHF);
                    // Right-aligned text ends at the rectangle's right edge.
                    float destPosLeftMM = fPosRightMM - szMeasure.Width;

                    e.Graphics.DrawString(szDest, fontHF, brush, destPosLeftMM, totalFootHeight);
                }

                // Rows advance by the font's line height in millimetres.
                totalFootHeight = totalFootHeight + headFootLineHeight;
            }

            // Inner-document header lines start below the configured rows, offset for the page
            // frame.
            if (bIsHeader) {
                // 作成中のものはコンテンツ名の下に表示
                if (m_elePageSetting.IsUsePageFrame) {
                    totalFootHeight = totalFootHeight + USE_FRAME_OFFSET_Y;
                    fPosLeftMM = fPosLeftMM + USE_FRAME_OFFSET_X;
                } else {
                    totalFootHeight = totalFootHeight + NON_USE_FRAME_OFFSET_Y;
                    fPosLeftMM = fPosLeftMM + NON_USE_FRAME_OFFSET_X;
                }

                foreach (string szDest in this.m_szOriginalHeader) {
                    // Each line gets its own one-line clip, so a long line cannot spill into the
                    // next.
                    e.Graphics.Clip = new Region(new RectangleF(fPosLeftMM, totalFootHeight, (fPosRightMM - fPosLeftMM), headFootLineHeight));
                    e.Graphics.DrawString(szDest, fontHF, brush, fPosLeftMM, totalFootHeight);
                    totalFootHeight = totalFootHeight + headFootLineHeight;
                }
            }

            // ユニット復帰＆ブラシ開放＆グラフィックス復帰
            e.Graphics.Clip = rgnTmp;
            // The brush is created per call and disposed here.
            e.Graphics.PageUnit = unitTmp;

            brush.Dispose();

            return true;
        }


        // For HeaderFooterImage
        private bool PrintPageHeaderFooterImage(PrintPageEventArgs e, bool bIsHeader, float fHeadFootLeftMM, float fHeadFootTopMM) {
            // Useとnull確認
            if (!m_elePageSetting.get_IsUseHeaderFooterImage(bIsHeader)) return true;
            // Nothing is drawn when the image is turned off, the section has no rows, or no image
            // was supplied; each case counts as success.
            if (m_elePageSetting[bIsHeader] <= 0) return true;

            Image imageHeadFoot = null;
            if (bIsHeader) {
                imageHeadFoot = m_HeadImage;
            }
            else {
                imageHeadFoot = m_FootImage;
            }

            if (null == imageHeadFoot) {
                return true;
            }

            // ユニット退避
            GraphicsUnit unitTmp = e.Graphics.PageUnit;

            // mmユニットで描画
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;


            // 描画する場合
            if (m_elePageSetting.get_IsUseHeaderFooterImage(bIsHeader)) {
                float fImageX = 0;
                float fImageY = 0;

                // mm単位にするには１０で割る
                fImageX = m_elePageSetting.get_HeaderFooterImagePosLeft(bIsHeader) / 10.0f;
                // Offsets are stored in tenths of a millimetre: 25 becomes 2.5 mm, added to the
                // section's top-left corner.
                fImageY = m_elePageSetting.get_HeaderFooterImagePosTop(bIsHeader) / 10.0f;
                // Magnifications are percentages of the image's size at 96 DPI: 192 pixels at 100
                // gives 2 in = 50.8 mm, and at 50 gives 25.4 mm.
                float fWidthMag = m_elePageSetting.get_HeaderFooterImageWidthMag(bIsHeader);
                float fHeightMag = m_elePageSetting.get_HeaderFooterImageHeightMag(bIsHeader);

                // X がExpandを含んでいない
                e.Graphics.DrawImage(imageHeadFoot,
                    fHeadFootLeftMM + fImageX,
                    fHeadFootTopMM + fImageY,
                    imageHeadFoot.Width / HEAD_FOOT_IMAGE_PRINT_DPI * INCH_TO_MM * fWidthMag / 100f,
                    imageHeadFoot.Height / HEAD_FOOT_IMAGE_PRINT_DPI * INCH_TO_MM * fHeightMag / 100f);
            }

            // ユニット復帰
            e.Graphics.PageUnit = unitTmp;

            return true;
        }
        private void AddSkipPrintMessage(SkipPrintMessageInfo skipPrintMessageInfo, string szItemName, string szDataName) {
            // Appends one formatted message naming the item, the data entry and the reason for
            // each known event type; other types add nothing.
            string szTemp = string.Empty;
            string szEventText = string.Empty;

            switch (skipPrintMessageInfo.enumEventType) {
                default:
                    break;
                case PRINT_EVENT_TYPE.NONE_PRINTING:
                    szEventText = SKIP_MSG_EVENT_NONE;

                    szTemp = string.Format(SKIP_MSG_FORMAT, szItemName, szDataName, szEventText);
                    this.m_szSkipPrintMessage.Add(szTemp);
                    break;
                case PRINT_EVENT_TYPE.OVER_PRINTING:
                    // OVER_PRINTING uses the custom text with the limit number when the limit is
                    // nonzero, and the plain text when it is zero.
                    if (0 == skipPrintMessageInfo.ui64EventPrintLimitNo) {
                        szEventText = SKIP_MSG_EVENT_OVER;
                    } else {
                        szEventText = string.Format(SKIP_MSG_EVENT_OVER_CUSTOM, skipPrintMessageInfo.ui64EventPrintLimitNo.ToString());
                    }

                    szTemp = string.Format(SKIP_MSG_FORMAT, szItemName, szDataName, szEventText);
                    this.m_szSkipPrintMessage.Add(szTemp);
                    break;
                case PRINT_EVENT_TYPE.EMPTY_AREA:
                    szEventText = SKIP_MSG_EMPTY_AREA;

                    szTemp = string.Format(SKIP_MSG_FORMAT, szItemName, szDataName, szEventText);
                    this.m_szSkipPrintMessage.Add(szTemp);
                    break;
                case PRINT_EVENT_TYPE.ERROR_RANGE:
                    szEventText = SKIP_MSG_ERROR_RANGE;

                    szTemp = string.Format(SKIP_MSG_FORMAT, szItemName, szDataName, szEventText);
                    this.m_szSkipPrintMessage.Add(szTemp);
                    break;
            }
        }

        /// <summary>
        /// Resource texts for skip messages, loaded when the instance is constructed.
        /// </summary>
        private readonly string SKIP_MSG_EVENT_NONE = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.ID_1010003);
        private readonly string SKIP_MSG_EVENT_OVER = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.ID_1010004);
        private readonly string SKIP_MSG_EVENT_OVER_CUSTOM = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.ID_1010005);
        private readonly string SKIP_MSG_FORMAT = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.ID_1010006);
        private readonly string SKIP_MSG_EMPTY_AREA = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.ID_1010009);
        private readonly string SKIP_MSG_ERROR_RANGE = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.ID_1010010);

        /// <summary>
        /// Maps detail data types to print data element types; GetPrintDataElement returns null for
        /// any type not listed here.
        /// </summary>
        private static readonly Dictionary<uint, uint> dicPrintDataElementType = new Dictionary<uint, uint>() {
            { stPrintDataDetailInfo.DataType_Fbd, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print.Types.PrintDataFbd        },
        };
        #region Member
        private bool m_bIsPrinting = false;

        /// <summary>
        /// Divisor for the per-item progress ranges, set through TargetItemCount.
        /// </summary>
        private int m_iTargetItemCount = 0;
        private int m_iPrintedItemCount = 0;
        private int m_iPrintedDataCount = 0;

        /// <summary>
        /// Zero-based page index over the whole job, used for print range checks and serial page
        /// numbers.
        /// </summary>
        private int m_iPageNo = 0;                                  // ページ数
        private int m_iPrintedNumber = 0;                           // ページ数（印刷している枚数）

        /// <summary>ページ単位でのページ数</summary>
        private int m_iPageNoOfData = 0;

        protected List<string> m_szSkipPrintMessage = new List<string>();

        /// <summary>
        /// Guards m_bIsPrinting between the print thread and IsPrinting callers.
        /// </summary>
        private Object m_obLockIsPrinting = new Object();
        /// <summary>
        /// Cleared by CreateEditorCtrl and set on the first page of each inner document, so its
        /// OnBeginPrint runs once.
        /// </summary>
        private Boolean m_bInvokeBeginPrint = false;

        protected bool m_bIsPreview = false;
        /// <summary>
        /// Set in preview when the first detail record's editor has no Document.
        /// </summary>
        private bool m_bNoPreviewData = false;
        
        //印刷値復元用
        private PaperSize m_defaultPaperSize = null;
        /// <summary>
        /// Defaults restored by QueryLocalPageSettings before any per-data override.
        /// </summary>
        private bool m_defaultLandscape = false;
        private Margins m_defaultMargins = null;

        // Dispose
        private bool m_bDisposed = false;  // To detect redundant calls
        #endregion

        #region for PrintPreview
        /// <summary>
        /// Forwards a preview cancel to the inner document, but only when it has editor content.
        /// </summary>
        internal void RaiseOnCancelEventForPreview() {
            if (null != this.m_currentPrintDoc && null != this.m_currentPrintDoc.Document) {
                this.m_currentPrintDoc.OnCancel();
            }
        }
        #endregion

        /// <summary>
        /// Thread-safe read of the flag set in OnBeginPrint and cleared in UnInitialize.
        /// </summary>
        public bool IsPrinting() {
            lock (this.m_obLockIsPrinting) {
                return this.m_bIsPrinting;
            }
        }

        /// <summary>
        /// Must be set before printing, since GetNextDetailInfo divides 100 by it.
        /// </summary>
        public int TargetItemCount {
            set { this.m_iTargetItemCount = value; }
        }

        public PrintCtrl printCtrl {
            set { this.m_lpPrintCtrl = value; }
        }

        public int PrintedItemCount {
            get { return m_iPrintedItemCount; }
            set { m_iPrintedItemCount = value; }
        }

        /// <summary>
        /// Setting this also sets the printed-page count, so a restarted job numbers its output
        /// from the given page.
        /// </summary>
        public int PageNo {
            get {
                return m_iPageNo;
            }
            set {
                m_iPageNo = value;
                //再印刷箇所に対して改ページ数をベースに印刷枚数カウントを開始するための処置
                m_iPrintedNumber = value;
            }
        }

        /// <summary>
        /// Messages collected by AddSkipPrintMessage during the job.
        /// </summary>
        public List<string> SkipPrintMessage {
            get { return m_szSkipPrintMessage; }
        }

        /// <summary>
        /// True when preview found no content to show.
        /// </summary>
        public bool bNoPreviewData {
            get { return m_bNoPreviewData; }
        }

        #region CancelCheck
        private PrintCtrl m_lpPrintCtrl = null;

        /// <summary>
        /// Without a print control, cancel is never reported.
        /// </summary>
        private bool CheckCancel() {
            if (null == this.m_lpPrintCtrl)
                return false;

            return this.m_lpPrintCtrl.CheckCancel();
        }
        #endregion

        #region Range
        /// <summary>
        /// The default range is disabled, so OnPrintPage renders each page in a single pass.
        /// </summary>
        private stPrintRangeInfo m_stPrintRangeInfo = new stPrintRangeInfo(-1, -1, false);

        internal stPrintRangeInfo PrintRangeInfo {
            set { m_stPrintRangeInfo = value; }
        }
        #endregion
        #region ProgressDlg
        /// <summary>
        /// Backing field for ProgressDlg; null disables all progress updates.
        /// </summary>
        private IPrintProgressDialog m_lpProgressDlg = null;
        #endregion
        #endregion
    }
}

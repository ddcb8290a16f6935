/*
 * Shows the ladder-specific side-by-side comparison view. It keeps a selected cell of an HTML-like
 * element tree in SelectElement, along with a cursor line and column. Mouse clicks, arrow keys and
 * the next/previous-difference buttons move that selection, and every move redraws through
 * UpdateImage at a point scaled by BaseScale. All external jumps build a jump string with
 * LdImage.CreateLadderJumpArg and send it through JumpToGXW3PouBody, which returns 0 on success
 * and 1 otherwise. Printing and export cut the displayed source rows into page rectangles cached
 * in PageAreas; clearing that list before a print run, before a preview jump and before export
 * makes it rebuild lazily on first use. Merge sends a merge argument out to produce two temporary
 * XML files and records the merge kind in LastMergeRequest, which SetInitialImageCursor reads from
 * the previous control after the tab is reloaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

using Mileria.Taldero.CLI.Progress;
using Mileria.Taldero.Exception;
using Mileria.Taldero.Properties;
using Mileria.Taldero.VerifyData.Ladder;
using Mileria.Taldero.VerifyData.Ladder.IF;

namespace Mileria.Taldero.VerifyData
{
    /// <summary class="CsClassSummaryClass">
    /// LadderDrawUserControlクラス</summary>
    public class LadderDrawUserControl : DrawUserControl
    {
        #region フィールド
        /// <summary>
        /// Currently selected cell, or null when nothing is selected; FocusObject exposes it, and
        /// OnJump, SetContextmenuJumpTarget, OnMoveCursor and RestoreMergeMode do nothing without
        /// it.
        /// </summary>
        private IHtmlElement SelectElement;
        /// <summary>
        /// Cursor line and column used by OnMoveCursor as its starting point; after an arrow move
        /// they hold the adjusted cursor position, which can lie inside a cell spanning several
        /// columns or rows rather than at that cell's origin, so they are always written together
        /// with SelectElement.
        /// </summary>
        private int SelectTableLineNo;
        private int SelectColumnNo;

        /// <summary>
        /// マウス右クリックで表示する右メニューのジャンプ情報を保持
        /// NULLの場合、ジャンプできない
        /// </summary>
        protected string MouseDownJumpInfo;

        /// <summary>
        /// 印刷用ページ領域リスト
        /// </summary>
        private List<RectangleF> PageAreas = new List<RectangleF>();
        #endregion

        #region プロパティ
        /// <summary>
        /// GetFocusObject
        /// </summary>
        public override object FocusObject
        {
            get
            {
                return this.SelectElement;
            }
        }

        /// <summary>
        /// ワード固有の処理エンジン
        /// </summary>
        protected LadderVerifyImageManager LdImage
        {
            // The as-cast gives null when ImageManager is not a LadderVerifyImageManager; every
            // ladder-specific call in this class goes through this property.
            get
            {
                return this.ImageManager as LadderVerifyImageManager;
            }
        }

        /// <summary>
        /// ワード固有の処理エンジン差分情報
        /// </summary>
        protected LadderDiffManager LdDiff
        {
            get
            {
                // Same pattern for the diff manager: null unless DiffManager is a
                // LadderDiffManager, which provides the aligned rows, merge units and jump
                // navigation used here.
                return this.ImageManager.DiffManager as LadderDiffManager;
            }
        }
        #endregion

        #region 初期化メソッド
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public LadderDrawUserControl()
            : base()
        {
            // Does not assign ImageManager, so LdImage and LdDiff are only usable once an image
            // manager has been set elsewhere.
            InitializeComponent();
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public LadderDrawUserControl(VerifyImageManager image)
            : base()
        {
            InitializeComponent();

            // 横スクロール対応
            SrcImage.SizeMode = PictureBoxSizeMode.Normal;
            // Normal mode draws each image unscaled from its top-left corner, so a wide ladder
            // overflows its panel and can be scrolled horizontally instead of being shrunk to fit.
            DstImage.SizeMode = PictureBoxSizeMode.Normal;

            // Assigned before anything reads LdImage or LdDiff; the zoom label that follows shows
            // the diff manager's Scale as a percentage, for example Scale 100 gives "100%".
            ImageManager = image;

            // ズーム倍率表示
            this.LblZoom.Text = string.Format("{0}%", image.DiffManager.Scale.ToString());

        }
        #endregion

        #region データ表示・イベント処理

        /// <summary>
        /// ジャンプ時の独自処理
        /// </summary>
        protected override void OnJump()
        {
            // Without a selection there is nothing to build a jump target from, so the call is
            // silently ignored.
            if ((null != this.SelectElement))
            {
                string jumpInfo;
                // CompSide 0 maps to the source image and any other value to the destination
                // image; the jump string is built from the selected element itself rather than
                // from a mouse position.
                int ret = this.LdImage.CreateLadderJumpArg((0 == (int)this.SelectElement.CompSide) ? ImageType.SrcImage : ImageType.DstImage, this.SelectElement, out jumpInfo);
                // A non-zero return means no jump target could be built; that case shows no
                // message, and only a failed send reports an error.
                if ((0 == ret))
                {
                    int gxw3Ret = 0;
                    gxw3Ret = this.JumpToGXW3PouBody(jumpInfo);
                    if (0 != gxw3Ret)
                    {
                        Utility.Win32Wrapper.ShowMessageBoxForeground(string.Format(ErrorMessageCommonJumpFailed, ErrorCodes.CommonJumpError),
                                 Resources.MessageTitleCommon, MessageBoxButtons.OK,
                                 MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, DialogResult.OK);
                    }
                }
            }
        }

        /// <summary>
        /// ビューエリア取得
        /// </summary>
        /// <param name="srcView">比較前ソースビューエリア</param>
        /// <param name="dstView">比較後ソースビューエリア</param>
        public override void GetViewRect(out RectangleF srcView, out RectangleF dstView)
        {
            // Takes the scroll origin from the image manager but replaces both sizes with the
            // client size of the panel hosting each picture box, so the rectangles describe the
            // part actually visible on screen.
            this.ImageManager.GetViewRect(out srcView, out dstView);
            srcView.Size = SrcDrawAreaAndHSrcScrollBar.Panel1.ClientSize;
            dstView.Size = DstDrawAreaAndHDstScrollBar.Panel1.ClientSize;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public override void SetInitialImageCursor(DrawUserControl ctrl = null)
        {
            //先頭行
            IHtmlElement body = this.LdDiff.SrcHtml.Contents.Find(i => ("body" == i.Tag));
            // Takes the first body element of the source HTML and the first table inside it; if
            // either is missing, the method returns with the selection untouched.
            if (null == body) { return; }
            //先頭表
            IHtmlElement table = body.Contents.Find(i => ("table" == i.Tag));
            if (null == table) { return; }

            int initLineNo = 1;
            //差分選択行が対称装置の不一致でない場合の位置を計算位置を算出
            if (ctrl != null && ctrl is LadderDrawUserControl)//再起動の時だけ対象エリアを探す
            {
                // When a previous ladder control is passed, its last selection and the kind of
                // merge it performed locate the equivalent position in this freshly built view;
                // CbPosition values are compared because table line numbers change after a merge.
                LadderDiffManager ladderDiff = ctrl.ImageManager.DiffManager as LadderDiffManager;

                var oldCbPos = null as Tuple<ulong, ulong>;

                var oldElement = (ctrl as LadderDrawUserControl).SelectElement;
                var lines = ladderDiff.GetMargeUnitRows((int)oldElement.CompSide, oldElement);
                if (lines != null && 0 < lines.Count)
                {
                    LadderElement oldS = null;
                    LadderElement oldD = null;

                    switch (ctrl.LastMergeRequest)
                    {
                        //挿入・変更の場合
                        case MergeRequestType.SelectMergeInsert:
                        case MergeRequestType.SelectMergeChange:
                            // For insert and change, the first row of the unit and its paired row
                            // supply the positions. Each side goes through long so that a missing
                            // side becomes -1, which cast to ulong is ulong.MaxValue, the "no
                            // position" marker tested below. For example, a source row at
                            // CbPosition 12 with no pair gives (12, ulong.MaxValue).
                            oldS = lines[0] as LadderElement;
                            oldD = oldS.Pair != null ? oldS.Pair as LadderElement : null;
                            oldCbPos = new Tuple<ulong, ulong>((ulong)(oldS != null ? (long)oldS.CbPosition : -1), (ulong)(oldD != null ? (long)oldD.CbPosition : -1));
                            break;

                        //削除の場合
                        case MergeRequestType.SelectMergeDelete:
                            // For delete, the anchor is the aligned row on the same side whose
                            // index equals the last unit row's TableLineNo. Its CbPosition, and
                            // that of its pair, is shifted back by the number of rows in the unit;
                            // for example, 3 merged rows and an anchor at CbPosition 20 give 17.
                            // An anchor whose CbPosition is already ulong.MaxValue stays at the
                            // marker instead of being shifted.
                            oldS = lines[lines.Count - 1] as LadderElement;
                            oldD = oldS.Pair != null ? oldS.Pair as LadderElement : null;

                            var count = (ulong)lines.Count;//マージ行数の総和 0 ~ 
                            var rows = oldS.CompSide == CompSideKind.Source ? ladderDiff.AlignedSrcRows : ladderDiff.AlignedDestRows;
                            var firstAlignedS = rows.Count > oldS.TableLineNo ? rows[oldS.TableLineNo] as LadderElement : null;
                            var firstAlignedD = (firstAlignedS != null && firstAlignedS.Pair != null) ? firstAlignedS.Pair as LadderElement : null;

                            oldCbPos = new Tuple<ulong, ulong>(
                                (ulong)((firstAlignedS != null && ulong.MaxValue != firstAlignedS.CbPosition) ? (long)(firstAlignedS.CbPosition - count) : -1),
                                (ulong)((firstAlignedD != null && ulong.MaxValue != firstAlignedD.CbPosition) ? (long)(firstAlignedD.CbPosition - count) : -1));

                            break;
                    }
                }

                // Stays at 1 when no aligned row in this view carries the recovered position.
                int lineNum = 1;

                if (oldCbPos != null)
                {
                    // The source position is preferred; the matching source row's own TableLineNo
                    // is used.
                    if (ulong.MaxValue != oldCbPos.Item1)//新装置のヘッダ行を含む
                    {
                        //表示行から検索するため、位置を検索
                        var row = this.LdDiff.AlignedSrcRows.FirstOrDefault(item => (item as LadderElement).CbPosition == oldCbPos.Item1);
                        lineNum = row != null ? row.TableLineNo : lineNum;
                    }
                    else if (ulong.MaxValue != oldCbPos.Item2)//旧装置のヘッダ行を含む
                    {
                        //表示行から検索するため、位置を検索
                        var row = this.LdDiff.AlignedDestRows.FirstOrDefault(item => (item as LadderElement).CbPosition == oldCbPos.Item2);
                        // A destination match uses the paired row's TableLineNo, because the
                        // initial line is looked up in the source table below.
                        lineNum = row != null ? row.Pair.TableLineNo : lineNum;
                    }
                }
                initLineNo = lineNum;
            }
            //行: 初期行を検索する。
            IHtmlElement row2 = table.Contents.Find(i => (initLineNo == i.TableLineNo));
            // The row must exist and hold at least one cell; its first cell becomes the selection.
            if ((null == row2) || 0 == row2.Contents.Count) { return; }   // 空行はだめ
            this.SelectElement = row2.Contents[0];

            if (this.SelectElement.DiffType != 0)
            {
                this.UpdateImage();
            }
            else if (this.ImageManager.DiffManager.HasJumpNext(this.SelectElement))
            {
                this.Jump(Direction.Down, DiffTypeKind.UnMatch);
            }
            else if (this.ImageManager.DiffManager.HasJumpPrevious(this.SelectElement))
            {
                row2 = table.Contents.Find(i => (1 == i.TableLineNo));//最後まで見つからなかった場合、先頭行を選択
                if ((null == row2) || 0 == row2.Contents.Count) { return; }   // 空行はだめ
                this.SelectElement = row2.Contents[0];
                this.Jump(Direction.Down, DiffTypeKind.UnMatch);
            }
            else
            {
                this.SelectElement = null;
                this.UpdateImage();
            }

            // Jump already records line and column when it moves, but the plain redraw branch does
            // not, so both are taken here from the final selection whenever one remains.
            if (null != this.SelectElement)
            {
                this.SelectTableLineNo = this.SelectElement.Parent.TableLineNo;
                this.SelectColumnNo = this.SelectElement.ColumnNo;
            }
        }

        /// <summary>
        /// メニュージャンプフラグを取得
        /// </summary>
        /// <returns>「true」右クリックされたマウスボタンの場所からジャンプ対象が存在すればtrue</returns>
        public override Boolean HasContextmenuJumpTarget()
        {
            // マウスダウン位置のジャンプ情報を保持している場合、ジャンプ対象となす。
            return (!(string.IsNullOrEmpty(MouseDownJumpInfo)));
        }

        /// <summary>
        /// メニューコマンド ジャンプ処理
        /// </summary>
        public override void Jump()
        {
            // Uses the jump string stored earlier by SetContextmenuJumpTarget or
            // SetMouseDownJumpInfo; callers are expected to check HasContextmenuJumpTarget first.
            int gxw3Ret = 0;

            // 保持したマウスダウン位置情報からジャンプする。
            gxw3Ret = this.JumpToGXW3PouBody(this.MouseDownJumpInfo);
            if ((0 != gxw3Ret))
            {
                Utility.Win32Wrapper.ShowMessageBoxForeground(string.Format(ErrorMessageCommonJumpFailed, ErrorCodes.CommonJumpError), 
                         Resources.MessageTitleCommon, MessageBoxButtons.OK,
                         MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, DialogResult.OK);
            }
        }

        /// <summary>
        /// 右クリックジャンプ準備（各イメージコントロールから右クリックジャンプを呼ばれる前に、現在選択している箇所から用意する。）
        /// </summary>
        public override void SetContextmenuJumpTarget()
        {
            // Clearing the stored string makes HasContextmenuJumpTarget report false when nothing
            // is selected.
            if ((null == this.SelectElement))
            {
                this.MouseDownJumpInfo = null;
                return;
            }
            
            // The out argument writes straight into the field, and a non-zero return resets it to
            // null, so a failed build never leaves a string that HasContextmenuJumpTarget would
            // accept.
            int ret = this.LdImage.CreateLadderJumpArg((0 == (int)this.SelectElement.CompSide) ? ImageType.SrcImage : ImageType.DstImage, this.SelectElement, out this.MouseDownJumpInfo);
            if ((0 != ret))
            {
                this.MouseDownJumpInfo = null;
            }
        }

        /// <summary>
        /// 「次の差分」ボタンコマンド ジャンプ処理
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントパラメータ</param>
        protected override void OnJumpNextDiff(object sender, EventArgs e)
        {
            // 再描画中にコールバックされないよう.
            using (LayoutSuspender.Suspend())
            {
                // Moves to the next unmatched cell on the same side as the current selection.
                this.Jump(Direction.Down, DiffTypeKind.UnMatch);
            }
        }

        /// <summary>
        /// 「前の差分」ボタンコマンド ジャンプ処理
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントパラメータ</param>
        protected override void OnJumpPrevDiff(object sender, EventArgs e)
        {
            // 再描画中にコールバックされないよう.
            using (LayoutSuspender.Suspend())
            {
                // Moves to the previous unmatched cell; the same Jump routine handles both
                // directions.
                this.Jump(Direction.Up , DiffTypeKind.UnMatch);
            }
        }

        /// <summary>
        /// 印刷イメージ作成
        /// </summary>
        /// <param name="printType">印刷種別</param>
        /// <param name="printZoom">印刷表示形式</param>
        protected override void CreatePrintImage(PrintType printType, PrintZoomType printZoom = PrintZoomType.Screen)
        {
            // 印刷用ページ領域クリア
            PageAreas.Clear();

            // Clearing the page list first makes the first page callback recompute the pages with
            // the zoom and page size of this print run.
            base.CreatePrintImage(printType, printZoom);
        }

        /// <summary>
        /// 印刷イメージ作成
        /// </summary>
        /// <param name="ev">印刷時のイベントパラメータ</param>
        protected override void CreatePrintPageImage(PrintPageEventArgs ev)
        {
            //印刷には影響のない機能であれば、可能な限りtry cachする。
            try
            {
                //フッターに現在ページを出力する。
                if (1 == this.CurPageNumber)
                {
                    // The page layout is initialised only on the first callback of a job; later
                    // pages reuse it and only advance its page number.
                    this.pageInfo.Initialize(ev, this.CurPageNumber, this.ImageManager.DiffManager.PrintHeaderFirstPageFlag);
                }

                //印刷の倍率設定が横揃えの場合のみ
                if (PrintZoomType.AlignWidth == this.PrintZoom)
                {
                    // 横を基準に倍率を計算する。
                    RectangleF view = new RectangleF(0, 0, this.pageInfo.ImageWidth, this.pageInfo.ImageHeight);

                    // In align-width mode the scale is computed to fit the printable width, and
                    // Zoom is called only when that scale differs from the current LdDiff.Scale,
                    // so an already matching zoom is not reapplied.
                    int line = 100;
                    int ladderZoom = this.ImageManager.GetAlignWidthScale(view, view, 10, line);

                    if (LdDiff.Scale != ladderZoom)
                    {
                        this.Zoom(ZoomType.ZoomSpecify, ladderZoom, true);
                    }
                }

                // Pages are built lazily, after any re-zoom, so their rectangles match the scale
                // actually used for drawing.
                if (0 == this.PageAreas.Count)
                {
                    //ラダーのみ印刷
                    PreparePageAreas(ev, this.pageInfo);
                }

                // Starts as true; a page-range job may set it to false below, and CreatePageBody
                // gets the final say.
                bool bPrintMorePage = true;

                // The second argument is true only when a report file path is set.
                HeaderInfo _headerInfo = new HeaderInfo(this.ImageManager, !string.IsNullOrEmpty(ReportFilePath));

                //印刷の設定で選択ページの場合のみ
                if (PrintRange.SomePages == ev.PageSettings.PrinterSettings.PrintRange)
                {
                    //先頭ページの場合、指定されたページ範囲のチェックを行う。
                    if (ev.PageSettings.PrinterSettings.FromPage > ev.PageSettings.PrinterSettings.ToPage)
                    {
                        //開始ページが終了ページより大きいとき
                        //->エラー  (通常であれば発生しないエラー)
                        throw new TalderoRangeSpecifiedException();
                    }

                    // On the first callback the counter jumps straight to FromPage. For a 2-4
                    // range, the first call prints page 2, the next pages 3 and 4, and at page 4
                    // ToPage <= CurPageNumber stops the job.
                    if (1 == this.CurPageNumber)
                    {
                        //実機にの場合、先頭ページに「開始ページ」が設定されない。
                        //たとえば2-4ページを印刷することを指定しても、
                        //印刷データは1ページから印刷されてしまいます。
                        //→開始ページから印刷をするように対応
                        this.CurPageNumber = ev.PageSettings.PrinterSettings.FromPage;
                        this.pageInfo.Page = this.CurPageNumber;

                        // A start page outside 1..PageAreas.Count throws; the catch below cancels
                        // the job and shows the exception message.
                        if (this.CurPageNumber <= 0 || this.CurPageNumber > this.PageAreas.Count)
                        {
                            //先頭ページが0ページ目以下、または最後のページを超えている
                            //->エラー  (通常であれば発生しないエラー)
                            throw new TalderoRangeSpecifiedException();
                        }
                    }

                    //最終ページの場合は印刷終了
                    if (ev.PageSettings.PrinterSettings.ToPage <= this.CurPageNumber)
                    {
                        bPrintMorePage = false;
                    }
                }

                // The header carries the title formatted with the display switching name, the data
                // name, the print date and the current page number.
                CommonHeaderInfo commonHeaderInfo = new CommonHeaderInfo(
                                        string.Format(Resources.PrintPreviewVerificationResult, GetPrintDisplaySwitchingName()),
                                        this.ImageManager.DataName, this.PrintDate, this.CurPageNumber.ToString());

                // Each page is first drawn onto a bitmap from CreateImage; the finally block
                // disposes it even when drawing throws.
                Image lastPage = null;
                try
                {
                    //1ページ目に印字する
                    lastPage = CreateImage();
                    using (Graphics gLastPage = Graphics.FromImage(lastPage))
                    {
                        Margins margin = new Margins();
                        this.ImageManager.PrintBaseImageDraw(gLastPage, commonHeaderInfo, _headerInfo, pageInfo, out margin);
                        // The current continuation flag is passed in, and the ladder body
                        // routine's return value becomes the answer given to the print system.
                        bPrintMorePage = CreatePageBody(ev, gLastPage, bPrintMorePage);
                    }

                    //↓↓  ここからバーチャル領域に描いた部分を表示/印刷に対応  ↓↓
                    if (this.IsPrintPreview)
                    {
                        // In preview the bitmap is scaled from its pixel size into the print
                        // rectangle offset by the hard margins.
                        ev.Graphics.DrawImage(lastPage,
                            new RectangleF(this.pageInfo.PrintHardMarginX, this.pageInfo.PrintHardMarginY, this.pageInfo.PrintWidth, this.pageInfo.PrintHeight),
                            new RectangleF(0, 0, this.pageInfo.BitmapWidth, this.pageInfo.BitmapHeight),
                            GraphicsUnit.Pixel);
                    }
                    else
                    {
                        //実際の余白が0の場合
                        if (0.0f == this.pageInfo.ActualPageHardMarginX && 0.0f == this.pageInfo.ActualPageHardMarginY)
                        {
                            // A printer that reports zero actual hard margins gets the bitmap
                            // offset by the computed hard margins; otherwise it is drawn at the
                            // graphics origin.
                            ev.Graphics.DrawImage(lastPage,
                                new RectangleF(this.pageInfo.PrintHardMarginX, this.pageInfo.PrintHardMarginY, this.pageInfo.PrintWidth, this.pageInfo.PrintHeight),
                                new RectangleF(0, 0, this.pageInfo.BitmapWidth, this.pageInfo.BitmapHeight),
                                GraphicsUnit.Pixel);
                        }
                        else
                        {
                            ev.Graphics.DrawImage(lastPage,
                                new RectangleF(0.0f, 0.0f, this.pageInfo.PrintWidth, this.pageInfo.PrintHeight),
                                new RectangleF(0, 0, this.pageInfo.BitmapWidth, this.pageInfo.BitmapHeight),
                                GraphicsUnit.Pixel);
                        }
                    }
                }
                finally
                {
                    if (null != lastPage)
                    {
                        lastPage.Dispose();
                        lastPage = null;
                    }
                }

                // HasMorePages decides whether the print system raises another page event; the
                // counter advances afterwards so the next call prints the following page.
                ev.HasMorePages = bPrintMorePage;
                this.CurPageNumber++;
                this.pageInfo.Page = this.CurPageNumber;
            }
            catch (TalderoRangeSpecifiedException talderoRangeSpecifiedException)
            {
                // A range error cancels the whole job and reports the exception's own message.
                ev.Cancel = true;

                Utility.Win32Wrapper.ShowMessageBoxForeground(talderoRangeSpecifiedException.Message,
                                                                                    Resources.MessageTitleCommon, MessageBoxButtons.OK,
                                                                                    MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, DialogResult.OK);
            }
            catch (System.Exception ex)
            {
                // Any other failure also cancels the job and is reported as too large to print,
                // with the stack trace formatted into the message.
                ev.Cancel = true;

                Utility.Win32Wrapper.ShowMessageBoxForeground(string.Format(Resources.ErrorMessagePrintLargeProgram, ErrorCodes.PrintDataTooLargeError, ex.StackTrace),
                                                                                    Resources.MessageTitleCommon, MessageBoxButtons.OK,
                                                                                    MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, DialogResult.OK);
            }
        }

        /// <summary>
        /// 書簡プレビュー表示準備
        /// 差分ジャンプを行うタイミングで印刷ページ領域が確定しているとは限らないため
        /// プレビュー表示前にページ情報を再生成するように準備する
        /// </summary>
        protected override void PreDoPreviewJump()
        {
            // Emptying the list is enough, since CreatePrintPageImage and CreatePageBody rebuild
            // it whenever it is empty.
            PageAreas.Clear();
        }

        /// <summary>
        /// ページ毎の印刷
        /// </summary>
        /// <param name="ev">印刷時のイベントパラメータ</param>
        /// <param name="graphics">印刷対象となるグラフィック</param>
        /// <param name="hasMorePages">印刷を継続するか</param>
        protected override bool CreatePageBody(PrintPageEventArgs ev, Graphics graphics, bool hasMorePages)
        {
            // 印刷ページ領域を生成する
            if (PageAreas.Count == 0)
            {
                // PreparePageAreas sets ev.Cancel when the user aborts; returning false then ends
                // the job without drawing a body.
                PreparePageAreas(ev, pageInfo);
                // 印刷ページ領域を生成する際の中断チェック
                if (ev.Cancel)
                {
                    return false;
                }
            }


            // A new LadderDrawing is created for every page and draws the rows that fall inside
            // the current page's rectangle.
            return LdImage.CreatePageBody(graphics, hasMorePages, pageInfo, CreateDrawing(), PageAreas);
        }

        /// <summary>
        /// ページ毎のExport出力
        /// </summary>
        /// <param name="ev">印刷時のイベントパラメータ</param>
        /// <param name="graphics">印刷対象となるグラフィック</param>
        /// <param name="hasMorePages">印刷を継続するか</param>
        protected override bool CreateExportPageBody(PrintPageEventArgs ev, System.Drawing.Graphics graphics, bool hasMorePages)
        {
            // Export does not rebuild pages here; it relies on PrepareExportReportFile having
            // already filled PageAreas.
            return LdImage.CreatePageBody(graphics, hasMorePages, pageInfo, CreateDrawing(), PageAreas);
        }

        /// <summary>
        /// Disposeメイン処理
        /// </summary>
        protected override void OnDisposed(object sender, EventArgs e)
        {
            // The base handler runs first; dropping the selection afterwards releases the
            // reference to the element tree.
            base.OnDisposed(sender, e);

            this.SelectElement = null;
        }

        /// <summary>
        /// ImageMouseClick(Diff)
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントパラメータ</param>
        protected override void OnImageMouseClick(object sender, MouseEventArgs e)
        {
            // Only the left button gives the picture box focus; selecting a cell happens in
            // ImageMouseClick, which has no button filter.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            (sender as PictureBox).Select();
        }

        /// <summary>
        /// 画像上の差分塊をクリックしたときの独自処理メイン
        /// </summary>
        protected void ImageMouseClick(object sender, MouseEventArgs e)
        {
            (sender as PictureBox).Select();

            // ソースイメージコントロール判定
            ImageType imageType = ((sender as PictureBox).Name == SrcImage.Name) ? ImageType.SrcImage : ImageType.DstImage;

            // クリックした場所の行・列情報を保持
            var ret = this.LdImage.GetSelectCellInfo(imageType, e.Location);
            // Null means there is no cell at the clicked point, so the selection is kept.
            if ((null == ret))
            {
                return;
            }
            // Clicking the already selected cell changes nothing, which avoids a redraw.
            if ((null != this.SelectElement) && ((object)this.SelectElement == (object)ret))
            {
                return;
            }

            // 再描画中にコールバックされないよう.
            using (LayoutSuspender.Suspend())
            {
                // Unlike arrow-key moves, a click records the cell's own origin line and column as
                // the cursor position.
                this.SelectElement = ret;
                this.SelectTableLineNo = ret.Parent.TableLineNo;
                this.SelectColumnNo = ret.ColumnNo;

                // Button states follow the new selection before the view is redrawn.
                this.ChangeModifyButton();
                this.UpdateImage();
            }
        }

        /// <summary>
        /// マウスダブルクリック時のイベント（自動ジャンプする）
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">マウス情報</param>
        protected override void OnImageMouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only a left double click jumps; other buttons are ignored.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            (sender as PictureBox).Select();

            // ソースイメージコントロール判定
            ImageType imageType = ((sender as PictureBox).Name == SrcImage.Name) ? ImageType.SrcImage : ImageType.DstImage;

            // Here the jump string is built from the clicked point rather than from the current
            // selection.
            string jumpInfo;

            // クリックした場所の位置・図形情報を保持
            int ret = this.LdImage.CreateLadderJumpArg(imageType, e.Location, out jumpInfo);
            // No element at the point means no jump and no message.
            if ((0 != ret))
            {
                return;
            }

            int gxw3Ret = 0;

            // Only a failure of the send itself is reported to the user.
            gxw3Ret = this.JumpToGXW3PouBody(jumpInfo);
            if ((0 != gxw3Ret))
            {
                Utility.Win32Wrapper.ShowMessageBoxForeground(string.Format(ErrorMessageCommonJumpFailed, ErrorCodes.CommonJumpError),
                                     Resources.MessageTitleCommon, MessageBoxButtons.OK,
                                     MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, DialogResult.OK);
            }
        }

        /// <summary>
        /// マウスが移動した時のイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">マウス情報</param>
        protected override void OnImageMouseMove(object sender, MouseEventArgs e)
        {
            // ターゲット側のエリア以降はジャンプない
            if (DstImage.Equals(sender))
            {
                // Only the source image changes the pointer, so hovering over the destination
                // leaves the cursor as it is.
                return;
            }

            //マウスのカーソル形状を変更
            Form parentForm = this.FindForm();
            // The cursor is changed on the parent form, not on the picture box.
            LadderVerifyImageManager verifImageMgr = this.LdImage;

            //NormalCell...
            var info = verifImageMgr.GetSelectCellInfo(ImageType.SrcImage, e.Location);

            // A hand is shown over any real cell and the default cursor over blank-line cells or
            // empty space; the cursor is assigned only when it differs, avoiding repeated
            // assignments on every move.
            if ((null != info) && (!info.BlankLineCell))
            {
                if (Cursors.Hand != parentForm.Cursor)
                {
                    parentForm.Cursor = Cursors.Hand;
                }
            }
            else//その他はデフォルト
            {
                if (Cursors.Default != parentForm.Cursor)
                {
                    parentForm.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// ロード
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントパラメータ</param>
        protected override void OnLoad(object sender, EventArgs e)
        {
            // Any exception while setting the buttons is swallowed, so the base OnLoad always
            // runs.
            try 
            {
                this.ChangeModifyButton();
            }
            catch { }
            base.OnLoad (sender, e); 
        }

        /// <summary>
        /// 矢印キーのイベント
        /// </summary>
        /// <param name="keyData">キー番号</param>
        protected override void OnMoveCursor(Keys keyData)
        {
            // Arrow keys only act on an existing selection that has a parent row; the row's parent
            // is the table searched for the next cell.
            if (null == this.SelectElement) { return; }

            IHtmlElement row = this.SelectElement.Parent;
            if (null == row) { return; }
            IHtmlElement table = row.Parent;

            // Starts from the stored cursor position rather than the element's origin, so moving
            // through a spanned cell keeps its column or line.
            int tmpLineNo = this.SelectTableLineNo;
            int tmpColNo = this.SelectColumnNo;

            // Each arrow key moves the cursor by one step; any other key returns without change.
            switch (keyData)
            {
                case Keys.Right:
                    tmpColNo++;
                    break;
                case Keys.Left:
                    tmpColNo--;
                    break;
                case Keys.Down:
                    tmpLineNo++;
                    break;
                case Keys.Up:
                    tmpLineNo--;
                    break;
                default:
                    return;
            }

            // MoveCursor may rewrite both numbers to wrap at the row ends or to skip past the
            // current cell; null means the move is not possible.
            IHtmlElement target = this.MoveCursor(keyData, table, ref tmpLineNo, ref tmpColNo);

            if ((null == target)) { return; }

            // 再描画中にコールバックされないよう.
            using (LayoutSuspender.Suspend())
            {
                // The stored position is the adjusted cursor, which may be inside the target cell
                // rather than at its origin.
                this.SelectElement = target;
                this.SelectTableLineNo = tmpLineNo;
                this.SelectColumnNo = tmpColNo;

                // 選択している行の先頭に移動する
                var selectPoint = new PointF(this.SelectElement.Position.X * this.ImageManager.BaseScale,
                                             this.SelectElement.Position.Y * this.ImageManager.BaseScale);

                // The target's position scaled by BaseScale is passed as both the source and
                // destination scroll point.
                this.UpdateImage(selectPoint, selectPoint, true);
                this.ChangeModifyButton();
            }
        }

        /// <summary>
        /// カーソルを移動
        /// </summary>
        /// <param name="keyData">キーの種類</param>
        /// <param name="lineNo">行番号</param>
        /// <param name="colNo">列番号</param>
        /// <param name="table">現在の表</param>
        /// <returns>移動可能な箇所が存在する場合、そのオブジェクト。それ以外はnull。</returns>
        protected IHtmlElement MoveCursor(Keys keyData, IHtmlElement table, ref int lineNo, ref int colNo)
        {
            // Valid table lines run from 1 to Contents.Count - 1, and the column count is taken
            // from the first row.
            int maxTableLineNo = table.Contents.Count - 1;
            int maxColumnNum = table.Contents.First().Contents.Count;

            //規定列以下に移動した場合、1行上がる
            if (0 >= colNo)
            {
                // Moving left past column 1 wraps to the last column of the line above. Moving
                // right past the last column wraps to column 3 of the line below; for example,
                // with 10 columns, Right at column 10 gives line + 1, column 3.
                lineNo -= 1;
                colNo = maxColumnNum;
            }
            else if (maxColumnNum < colNo)
            {
                lineNo += 1;
                colNo = 3;
            }

            //1行目より上、or最終行より下には行けない
            if (0 >= lineNo || maxTableLineNo < lineNo)
            {
                return null;
            }

            // Copies are needed because a lambda cannot capture ref parameters.
            var tmpLineNo = lineNo;
            var tmpColNo = colNo;

            //列挙
            var row = table.Contents.Where(i => (i.TableLineNo == tmpLineNo)).FirstOrDefault();
            if (null == row) { return null; }
            //列挙
            var target = row.Contents.Where(i => (i.ColumnNo == tmpColNo)).FirstOrDefault();

            // No cell starts at this column, so the cursor may be inside a cell spanning several
            // columns or rows.
            if (null == target)
            {
                //coメントが含まれるか
                if ((row.ClassType & ClassType.TrNote) != 0)
                {
                    // In a note row, the first note or statement cell is accepted when the column
                    // lies in [ColumnNo, ColumnNo + ColSpan); for example, ColumnNo 3 with ColSpan
                    // 5 covers columns 3 to 7.
                    var comment = ClassType.Note | ClassType.PiStatement | ClassType.Statement;
                    //Coメントのあるcell
                    var td = row.Contents.Where(i => ((i.ClassType & comment) != 0)).FirstOrDefault();

                    if ((null == td) || td.ColumnNo > colNo || (td.ColumnNo + td.ColSpan) <= colNo) {return null;}
                    target = td;
                }
                else if (0 != (row.Contents.Last().ClassType & ClassType.Ist))//IST
                {
                    // Otherwise, when the row's last cell is an IST cell, the same column-range
                    // test applies to that cell.
                    var td = row.Contents.Last();
                    if ((null == td) || td.ColumnNo > colNo || (td.ColumnNo + td.ColSpan) <= colNo) { return null; }
                    target = td;
                }
                else
                {
                    // Otherwise the nearest function or function-block title row at or above the
                    // line is found by scanning lines in descending order.
                    var headTable = table.Contents.OrderByDescending(i => i.TableLineNo).Where(i => (i.TableLineNo <= tmpLineNo && 0 != (i.ClassType & ClassType.TrFbFunTitle)))
                                            .FirstOrDefault();

                    if (null == headTable) { return null; }

                    // 標題行
                    var title = headTable.Contents.Where(i => (0 != (i.ClassType & (ClassType.FunctionBlock | ClassType.Function)))).FirstOrDefault();
                    if ((null == title) || title.ColumnNo > colNo || (title.ColumnNo + title.ColSpan) <= colNo ||
                        title.Parent.TableLineNo > lineNo || (title.Parent.TableLineNo + title.RowSpan) <= lineNo)
                    {
                        // If this side's title does not cover the position, the paired row's title
                        // is tested, and on a match its Pair maps the result back to this side.
                        title = headTable.Pair.Contents.Where(i => (0 != (i.ClassType & (ClassType.FunctionBlock | ClassType.Function)))).FirstOrDefault();
                        if ((null == title) || title.ColumnNo > colNo || (title.ColumnNo + title.ColSpan) <= colNo ||
                            title.Parent.TableLineNo > lineNo || (title.Parent.TableLineNo + title.RowSpan) <= lineNo)
                        {
                            return null;
                        }

                        title = title.Pair;
                    }
                    target = title;
                }

                if (null == target) { return target; }

            }

            //ターゲットが選択中のオブジェクトと等しいときはもう一個先を探してみる。
            if (this.SelectElement == target)
            {
                switch(keyData)
                {
                    case Keys.Right:
                        colNo = this.SelectElement.ColumnNo + this.SelectElement.ColSpan;
                        break;
                    case Keys.Left:
                        colNo = this.SelectElement.ColumnNo - 1;
                        break;
                    case Keys.Down:
                        lineNo = this.SelectElement.Parent.TableLineNo + this.SelectElement.RowSpan;
                        break;
                    case Keys.Up:
                        lineNo = this.SelectElement.Parent.TableLineNo - 1;
                        break;
                    default:
                        return null;
                }
                //移動できなかったらnull
                target = MoveCursor(keyData, table, ref lineNo, ref colNo);
            }

            return target;
        }

        /// <summary>
        /// 描画用のオブジェクト作成
        /// </summary>
        /// <returns>描画オブジェクト</returns>
        protected override DrawingBase CreateDrawing()
        {
            // Each call returns a new drawing object bound to LdImage; it is used for both display
            // updates and printing.
            return new LadderDrawing(LdImage);
        }

        /// <summary>
        /// 表示切替時の処理
        /// </summary>
        protected override void UpdateDisplaySwitching()
        {
            //今の表示位置
            RectangleF srcView;
            RectangleF dstView;
            // The view origin and the top-left visible cell are recorded before the display is
            // rebuilt, so the same cell can be brought back into view afterwards.
            this.ImageManager.GetViewRect(out srcView, out dstView);

            PointF srcPoint = new PointF(srcView.X, srcView.Y);
            PointF dstPoint = new PointF(dstView.X, dstView.Y);

            IHtmlElement current = this.LdImage.GetTopLeftCellInfo();

            PointF beforePoint = PointF.Empty;
            if (null != current)
            {
                // 表示切替後は同じ位置にセルを合わせるために座標を保存しておく
                StockSrcPoint = new PointF(srcPoint.X, srcPoint.Y);
                StockDstPoint = new PointF(dstPoint.X, dstPoint.Y);
                beforePoint = new PointF(current.Position.X, current.Position.Y);
            }

            // The view is rebuilt with the current filter, and SetDrawArea then adjusts the
            // drawing area to the new content.
            this.ImageManager.UpdateDisplay(this.CreateDrawing(), this.DisplayFilterType);

            //都合上ジャンプした後サイズを調整する
            this.ImageManager.SetDrawArea();

            if ((null == current))
            {
                // 表示している行のセルなし場合はパラメータの値を戻す
                srcPoint = StockSrcPoint;
                dstPoint = StockDstPoint;
            }
            else if (!this.ImageManager.HasDisplayRow)
            {
                //なくなる場合は表示エリア外に行くように調整
                srcPoint = UnsetPoint;
                dstPoint = UnsetPoint;
            }
            else
            {
                //現在移動先が表示されているセルかどうか
                IHtmlElement target = this.LdImage.GetNearCellInfo(current);
                if (current == target)
                {
                    var yDIFF = (target.Position.Y - beforePoint.Y);
                    srcPoint.Y += yDIFF * this.ImageManager.BaseScale;
                    dstPoint.Y += yDIFF * this.ImageManager.BaseScale;
                }
                else
                {
                    // When the nearest cell lies above the old one, the view aligns to that cell's
                    // bottom edge; otherwise it aligns to its top edge.
                    if (current.Parent.TableLineNo > target.Parent.TableLineNo)
                    {
                        //下の行へジャンプ:セルの下
                        srcPoint.Y = (target.Position.Y + target.Position.Height) * this.ImageManager.BaseScale;
                        dstPoint.Y = (target.Position.Y + target.Position.Height) * this.ImageManager.BaseScale;
                    }
                    else
                    {
                        srcPoint.Y = target.Position.Y * this.ImageManager.BaseScale;
                        dstPoint.Y = target.Position.Y * this.ImageManager.BaseScale;
                    }

                }

            }
            //レイアウトメソッドを介して最後に表示イメージコントロールを更新
            this.UpdateImage(srcPoint, dstPoint, true);


        }

        /// <summary>
        /// マージ表示モード切替時の処理
        /// </summary>
        protected override void UpdateMergeMode()
        {
            //ほぼ表示切替と同じ動き
            RectangleF srcView;
            RectangleF dstView;
            // Same rebuild sequence as display switching, but the old view origin is kept as it
            // is, with no realignment to a cell.
            this.ImageManager.GetViewRect(out srcView, out dstView);

            PointF srcPoint = new PointF(srcView.X, srcView.Y);
            PointF dstPoint = new PointF(dstView.X, dstView.Y);

            this.ImageManager.UpdateDisplay(this.CreateDrawing(), this.MergeEditMode);

            //都合上ジャンプした後サイズを調整する
            this.ImageManager.SetDrawArea();

            this.UpdateImage(srcPoint, dstPoint, true);
        }

        /// <summary>
        /// 右クリックジャブ用のジャンプ情報を保持
        /// </summary>
        /// <param name="imageType">保持する描画先</param>
        /// <param name="point">保持する描画先のポイント</param>
        protected override void SetMouseDownJumpInfo(ImageType imageType, Point point)
        {
            // 画面の端にマウスが存在する状態で、右クリックを押した場合、
            // イメージコントロールから座標の起点に接していない場合があるので
            // その場合ジャンプできないようにする
            if ((0 > point.X) || (0 > point.Y)
                || imageType == ImageType.SrcImage && (point.X > this.SrcImage.Width || point.Y > this.SrcImage.Height)
                || imageType == ImageType.DstImage && (point.X > this.DstImage.Width || point.Y > this.DstImage.Height))
            {
                // A point left of or above the image, or beyond its width or height, clears the
                // stored jump string so the context menu cannot jump.
                this.MouseDownJumpInfo = null;
                return;
            }

            // クリックした場所にあるジャンプ情報を取得
            int ret = this.LdImage.CreateLadderJumpArg(imageType, point, out this.MouseDownJumpInfo);
            if ((0 != ret))
            {
                this.MouseDownJumpInfo = null;
            }
        }

        /// <summary>
        /// ジャンプ
        /// </summary>
        /// <param name="diffKind">ジャンプする行の差分フラグ</param>
        private void Jump(DrawUserControl.Direction direction, DiffTypeKind diffKind)
        {
            // GetJumpElement reads SelectElement, so a selection must exist before this is called.
            IHtmlElement element = this.GetJumpElement(direction, diffKind);
            // ジャンプ先が無いときは何もしない
            if ((null != element))
            {
                // 選択しているセルの情報を更新
                this.SelectElement = element;
                this.SelectTableLineNo = element.Parent.TableLineNo;
                this.SelectColumnNo = element.ColumnNo;

                // Button states are refreshed for the new selection before scrolling.
                this.ChangeModifyButton();

                var selectPoint = PointF.Empty;

                // マージ編集モードの場合、マージ対象となるセルを選択する
                if (MergeEditMode.MergeEdit == MergeEditMode)
                {
                    // In merge edit mode the view scrolls to the first cell of the merge unit
                    // containing the target; if no unit is found, selectPoint stays empty.
                    var lines = this.LdDiff.GetMargeUnitRows((int)element.CompSide, element);
                    if (lines != null && 0 < lines.Count)
                    {
                        var mergeFirstRow = lines[0].Contents[0];
                        selectPoint = new PointF(mergeFirstRow.Position.X * this.ImageManager.BaseScale,
                                                 mergeFirstRow.Position.Y * this.ImageManager.BaseScale);

                    }
                }
                else
                {
                    selectPoint = new PointF(element.Position.X * this.ImageManager.BaseScale,
                                            element.Position.Y * this.ImageManager.BaseScale);
                }
                this.UpdateImage(selectPoint, selectPoint, true);
            }

            // 選択したセルに合わせた(上手くスクロールされないため.(縦スクロールはされる))
            if (CompSideKind.Source == this.SelectElement.CompSide)
            {
                this.SrcImage.Select();
            }
            else
            {
                this.DstImage.Select();
            }
        }

        /// <summary>
        /// ジャンプの「次の差分」または「前の差分」のセルを取得
        /// </summary>
        /// <param name="direction">ジャンプする方向(「上へ」／「下へ」)</param>
        /// <param name="diffKind">ジャンプする行の差分フラグ</param>
        /// <returns>ジャンプする行</returns>
        private IHtmlElement GetJumpElement(Direction direction, DiffTypeKind diffKind)
        {
            IHtmlElement element = null;

            // 親行
            IHtmlElement row = this.SelectElement.Parent;
            switch (direction)
            {
                case Direction.Up:  // 前の差分
                    {
                        // Only UnMatch is handled; any other kind leaves element null and nothing
                        // moves.
                        if (DiffTypeKind.UnMatch == diffKind)
                        {
                            element = this.LdDiff.JumpPrevious((int)this.SelectElement.CompSide, this.SelectElement) as IHtmlElement;
                        }
                    }
                    break;

                case Direction.Down:  // 次の差分
                    {
                        if (DiffTypeKind.UnMatch == diffKind)
                        {
                            element = this.LdDiff.JumpNext((int)this.SelectElement.CompSide, this.SelectElement) as IHtmlElement;
                        }
                    }
                    break;
            }

            return element;
        }

        /// <summary>
        /// GXW3標準のPOU体画面へジャンプする。
        /// </summary>
        /// <param name="jumpInfo">GXW3へ渡すジャンプ情報</param>
        private int JumpToGXW3PouBody(string jumpInfo)
        {
            //GXW3標準へジャンプする前の時間が伸びるので、待機カーソルを表示
            Form parentForm = this.FindForm();
            // The previous cursor is restored in finally on every path.
            Cursor oldCursor = parentForm.Cursor;

            try
            {
                parentForm.Cursor = Cursors.WaitCursor;

                // By default the whole DataName is the file name and the instance name is empty.
                string fileName = this.ImageManager.DataName;
                string instanceName = string.Empty;
                string networkNo = string.Empty;
                string elementFbdNo = string.Empty;

                // データ名を「"プロジェクト名":"プログラム名|プロシージャ名"」で分割.
                if (!string.IsNullOrEmpty(this.ImageManager.DataName))
                {
                    // Only a name with exactly one colon is split into two trimmed parts; for
                    // example, "A : B" gives instance "A" and file "B".
                    string[] allProgram = this.ImageManager.DataName.Split(':');
                    if (2 == allProgram.Length)
                    {
                        instanceName = allProgram[0].Trim();
                        fileName = allProgram[1].Trim();
                    }
                }
                
                networkNo = "";
                elementFbdNo = string.Concat(jumpInfo);

                // The boolean result of the send maps to 0 for success and 1 for failure.
                return (Mileria.Taldero.Utility.Win32Wrapper.SendJumpMessage(fileName, instanceName, networkNo, elementFbdNo))
                    ? 0 : 1;
            }
            catch
            {

            }
            finally
            {
                parentForm.Cursor = oldCursor;
            }

            // Reached only when an exception was swallowed in the try block, which also yields 1.
            return 1;
        }

        /// <summary>
        /// ボタンの使用可否を制御します。
        /// </summary>
        protected override void ChangeModifyButton()
        {
            // With no displayed rows, both navigation buttons are disabled regardless of the
            // selection.
            if (!this.ImageManager.HasDisplayRow)
            {
                this.BtnNextDiff.Enabled = false;
                this.BtnPrevDiff.Enabled = false;
                return;
            }
            // Each button is enabled by asking the diff manager whether a target exists from the
            // current selection, which may be null.
            if (this.ImageManager.DiffManager.HasJumpNext(this.SelectElement))
            {
                this.BtnNextDiff.Enabled = true;
            }
            else
            {
                this.BtnNextDiff.Enabled = false;
            }
            if (this.ImageManager.DiffManager.HasJumpPrevious(this.SelectElement))
            {
                this.BtnPrevDiff.Enabled = true;
            }
            else
            {
                this.BtnPrevDiff.Enabled = false;
            }

        }

        /// <summary>
        /// 「全体を同期」ボタンコマンド処理
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントパラメータ</param>
        protected override void OnMergeAll(object sender, EventArgs e)
        {
            // The stopwatch times both the confirmation and the merge, and a wait cursor is shown
            // meanwhile.
            Stopwatch time = new Stopwatch();
            time.Start();
            Cursor oldCursor = System.Windows.Forms.Cursor.Current;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // The merge runs only when the user confirms.
            if (this.ShowConfirmMergeAll())
            {
                this.Merge(MergeType.All);
            }
            //変更を戻す
            System.Windows.Forms.Cursor.Current = oldCursor;

            time.Stop();
            // The elapsed time goes only to the trace output.
            Trace.WriteLine("■TALDERO_OnMergeAll:" + time.ElapsedMilliseconds + "ms");
        }

        /// <summary>
        /// 「選択行を同期」ボタンコマンド処理
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントパラメータ</param>
        protected override void OnMergeSelecting(object sender, EventArgs e)
        {
            // 挿入・削除等を含む対応を選択行のみに行う
            Merge(MergeType.Selection);
        }

        /// <summary>
        /// 基本部分はこちらに作りこんでおく
        /// </summary>
        ///
        /// <param name="type">マージの種類</param>
        /// <returns>成否</returns>
        protected override unsafe bool Merge(MergeType type)
        {
            bool ret = false;
            string message;
            //マージ行数を求める
            int resMargeCount = this.ImageManager.GetMergeArg(type, this.DisplayFilterType, out message);
            // Above MaxMergeDiffCounts a limit message is shown and nothing is merged.
            if (MaxMergeDiffCounts < resMargeCount)
            {
                Mileria.Taldero.Utility.Win32Wrapper.ShowMessageBoxForeground(string.Format(Resources.ErrorMessageMergeCircuitBlockUpperLimitExceeded, MaxMergeDiffCounts, Mileria.Taldero.Exception.ErrorCodes.ErrorMessageMargeFailed, resMargeCount)
                                                , Resources.MessageTitleCommon, MessageBoxButtons.OK,
                                                MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, DialogResult.OK);
                return ret;
            }

            PrintProgress printProgress = null;

            try
            {
                //全体同期の場合は進捗を表示する
                if ((this.FindForm().ShowInTaskbar) && (type == MergeType.All))
                {
                    printProgress = new PrintProgress();
                    string value = Resources.InfomationMessageMergingData;
                    // fixed pins the string so the character pointer passed to BeginProcess stays
                    // valid during the call.
                    fixed (char* chead = value)
                    {
                        printProgress.BeginProcess(chead);
                    }
                }

                //同期結果格納先一時ファイル
                var tmpDataName = this.GetTempXmlFile();
                // Two temporary XML files receive the merged source and destination data.
                var tmpDiffName = this.GetTempXmlFile();
                //XMLの同期
                int res = Mileria.Taldero.Utility.Win32Wrapper.SendMergeMessage(this.ImageManager.VerifyInfo,
                                                                    tmpDataName, tmpDiffName, message);
                //全体同期の場合
                if ((int)MergeType.All == (int)type)
                {
                    // LastMergeRequest is set before the result is checked, so a failed merge also
                    // updates it.
                    LastMergeRequest = MergeRequestType.AllMerge;
                }
                else //それ以外はマージ種類情報から設定する
                {
                    //マージ引数の種別記号から判定する
                    var cel = message.Split(new char[] { '(' }, 4);
                    // The argument is split on '(' into at most four parts, and the first
                    // character of the third part picks the request kind; for example, "a(b(Xyz"
                    // gives "X". Without such a part, LastMergeRequest keeps its previous value.
                    if (2 < cel.Count() && 1 < cel[2].Length)
                    {
                        var header = cel[2].Substring(0, 1);
                        //挿入
                        if (MergeRequestSymbol.Insert == header)
                        {
                            LastMergeRequest = MergeRequestType.SelectMergeInsert;
                        }
                        //削除の場合
                        else if (MergeRequestSymbol.Delete == header)
                        {
                            LastMergeRequest = MergeRequestType.SelectMergeDelete;
                        }
                        else
                        {//変更
                            LastMergeRequest = MergeRequestType.SelectMergeChange;
                        }
                    }

                }

                // XMLの同期成功の場合
                if (1 == res)
                {
                    //ファイルパスの塗り替え
                    this.ImageManager.VerifyInfo.SrcFilePath = tmpDataName;
                    // Both file paths are pointed at the temporary results before RefreshTabPage
                    // rebuilds the view from VerifyInfo.
                    this.ImageManager.VerifyInfo.DstFilePath = tmpDiffName;

                    //全体を更新
                    (this.ParentForm as VerifyImageViewForm).RefreshTabPage(this.ImageManager.VerifyInfo);
                }
                else
                {
                    //同期失敗の場合
                    Mileria.Taldero.Utility.Win32Wrapper.ShowMessageBoxForeground(string.Format(Resources.ErrorMessageMergeFailed, Mileria.Taldero.Exception.ErrorCodes.ErrorMessageMargeFailed),
                                                                                    Resources.MessageTitleCommon, MessageBoxButtons.OK,
                                                                                    MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, DialogResult.OK);
                }

                //一時ファイルの削除
                this.DeleteTempXmlFile(tmpDataName);
                // The temporary files are deleted after the refresh, whether the merge succeeded
                // or failed.
                this.DeleteTempXmlFile(tmpDiffName);
            }
            finally
            {
                if (null != printProgress)
                {
                    // The progress display is always ended and disposed, even when the merge
                    // throws.
                    printProgress.EndProcess();
                    printProgress.Dispose();
                }
            }
            return ret;
        }

        /// <summary>
        /// マージボタンの使用可否について
        /// </summary>
        protected override void ChangeModifyMergeButton()
        {
            // All merge buttons are disabled when no rows are displayed, there are no unmatched
            // rows, or merging is not enabled.
            if (!this.ImageManager.HasDisplayRow || (0 == this.ImageManager.DiffManager.ResultTotalUnmatchNum) || !IsMergeEnabled)
            {
                this.BtnMargeModeSwitching.Enabled = false;
                this.BtnMargeAll.Enabled = false;
                this.BtnMargeSelecting.Enabled = false;
                return;
            }

            //マージ選択に応じてボタンを活性非活性化
            this.BtnMargeAll.Enabled = this.BtnMargeModeSwitching.Checked;
            this.BtnMargeSelecting.Enabled = this.BtnMargeModeSwitching.Checked;
        }

        /// <summary>
        /// 差分選択させていた位置の復元
        /// </summary>
        /// <param name="ctrl">差分を見ていたコントローラ</param>
        public override void RestoreMergeMode(DrawUserControl ctrl)
        {
            // After the base restore, merge edit mode scrolls to the first cell of the selection's
            // merge unit; if the unit cannot be found, the point stays empty.
            base.RestoreMergeMode(ctrl);

            /* 一応位置補正も行う */
            if((this.MergeEditMode == MergeEditMode.MergeEdit)  && (SelectElement != null))
            {
                var selectPoint = PointF.Empty;
                //選択したセルを含むマージユニットを取得する
                var lines = this.LdDiff.GetMargeUnitRows((int)this.SelectElement.CompSide, this.SelectElement);
                if (lines != null && 0 < lines.Count)
                {
                    //ここから実際のイメージを取得する
                    var mergeFirstRow = lines[0].Contents[0];
                    selectPoint = new PointF(mergeFirstRow.Position.X * this.ImageManager.BaseScale,
                                             mergeFirstRow.Position.Y * this.ImageManager.BaseScale);

                }
                this.UpdateImage(selectPoint, selectPoint, true);
            }

        }

        /// <summary>
        /// 同一ラダー行の先頭セルを取得する。
        /// </summary>
        /// <param name="searchCell">検索するセル</param>
        /// <returns>イメージの最先端セル</returns>
        private IHtmlElement SearchLineBeginCell(IHtmlElement searchCell)
        {
            IHtmlElement ret = null;

            var row = searchCell.Parent;
            if (null == row) { return null; }

            // Returns the first td in column 1 of the cell's row, or null when there is none.
            foreach (var item in row.SearchTagAll("td", null))
            {
                if (1 == item.ColumnNo)
                {
                    ret = item;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// 同一ラダー行の最終セルを取得する。
        /// </summary>
        /// <param name="searchCell">検索するセル</param>
        /// <returns>イメージの最後尾セル</returns>
        private IHtmlElement SearchLineEndCell(IHtmlElement searchCell)
        {
            // ld and LdDiff refer to the same diff manager.
            LadderDiffManager ld = (LadderDiffManager)this.ImageManager.DiffManager;
            IHtmlElement ret = null;

            // A cell already in column CellMaxNum gives null.
            if (this.LdDiff.CellMaxNum == searchCell.ColumnNo) { return null; }

            var row = searchCell.Parent;
            if (null == row) { return null; }

            var contents = row.SearchTagAll("td", null);
            IHtmlElement maxNotCommentElem = contents[0];

            // Stops at a cell in column CellMaxNum; otherwise it keeps the cell with the largest
            // column seen, starting from the first td. For example, columns 1, 2 and 5 with
            // CellMaxNum 11 return the column 5 cell.
            foreach (var item in contents)
            {
                //コメントのない、最大ライン
                //最大値を記憶
                if (ld.CellMaxNum == item.ColumnNo)
                {
                    ret = item;
                    break;
                }
                else if (maxNotCommentElem.ColumnNo < item.ColumnNo)
                {
                    maxNotCommentElem = item;
                }
            }

            if (ret == null)
            {
                ret = maxNotCommentElem;
            }

            return ret;
        }

        /// <summary>
        /// 印刷ページ領域を生成する
        /// </summary>
        /// <param name="ev">印刷時のイベントパラメータ</param>
        /// <param name="info">印刷ページ情報</param>
        private void PreparePageAreas(PrintPageEventArgs ev, PrintPageInfo info)
        {
            float pageWidth = info.ImageWidth;
            // The page width is capped at the image manager's page size width.
            if (ImageManager.PageSize.Width < pageWidth)
            {
                pageWidth = ImageManager.PageSize.Width;
            }

            // 印刷する領域(スクロール部を考慮していない座標)
            // 先頭の座標
            float begin = 0.0f;
            // 領域の高さ
            float height = 0.0f;

            // 1ページの印刷領域を先頭から順に生成
            for (int i = 0; i < this.LdDiff.DisplaySrcRows.Count; i++)
            {
                //印刷領域生成が中断されていないか
                if ((null != ev) && CheckCancel())
                {
                    ev.Cancel = true;
                    return;
                }

                //最大ページ以下であるか
                float realHeight = info.CalcImageHeight(this.PageAreas.Count + 1);

                var LastIndex = this.LdDiff.DisplaySrcRows[i] as IHtmlElement;

                // DiffRowを含むとして計算する。
                var rows = LastIndex.SearchTagAll("td", null);
                // Once a row's bottom, measured from the current page start plus FrameTopPoint,
                // reaches the page height, the page closes with the height gathered before this
                // row. For example, with page height 500, FrameTopPoint 20 and row bottoms 200,
                // 400 and 520, the third row gives 540 and closes page (0, 0, width, 420); the
                // next page begins at 400.
                if (realHeight <= rows[0].Position.Y + rows[0].Position.Height - begin + this.LdImage.FrameTopPoint)
                {
                    //要素追加を行う
                    this.PageAreas.Add(new RectangleF(0.0f, begin, pageWidth, height + this.LdImage.FrameTopPoint));
                    //決定したので更新
                    begin += height;

                }

                //新のページ高さ、更新する
                height = rows[0].Position.Y + rows[0].Position.Height - begin;

                //最終行に達した場合、常に最終要素に高さ調整
                if (i == this.LdDiff.DisplaySrcRows.Count - 1)
                {
                    // The last row always closes the final page; with no displayed rows, the list
                    // stays empty.
                    this.PageAreas.Add(new RectangleF(0.0f, begin, pageWidth, height + this.LdImage.FrameTopPoint));
                }
            }
        }

        /// <summary>
        /// Export出力に必要な情報を準備
        /// </summary>
        /// <param name="info">印刷ページ情報</param>
        protected override void PrepareExportReportFile(PrintPageInfo info)
        {
            base.PrepareExportReportFile(info);

            // 印刷ページ領域生成
            this.PageAreas.Clear();
            // A null event skips the cancellation check, so export always builds the complete page
            // list.
            this.PreparePageAreas(null, info);
        }

        #endregion

        #region コンポーネントデザイナーで生成されたコード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose and only when it was
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.SrcImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SrcDrawAreaAndDstDrawArea)).BeginInit();
            this.SrcDrawAreaAndDstDrawArea.Panel1.SuspendLayout();
            this.SrcDrawAreaAndDstDrawArea.Panel2.SuspendLayout();
            this.SrcDrawAreaAndDstDrawArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DstImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DstDrawAreaAndHDstScrollBar)).BeginInit();
            this.DstDrawAreaAndHDstScrollBar.Panel1.SuspendLayout();
            this.DstDrawAreaAndHDstScrollBar.Panel2.SuspendLayout();
            this.DstDrawAreaAndHDstScrollBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SrcDrawAreaAndHSrcScrollBar)).BeginInit();
            this.SrcDrawAreaAndHSrcScrollBar.Panel1.SuspendLayout();
            this.SrcDrawAreaAndHSrcScrollBar.Panel2.SuspendLayout();
            this.SrcDrawAreaAndHSrcScrollBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // LadderDrawUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "LadderDrawUserControl";
            ((System.ComponentModel.ISupportInitialize)(this.SrcImage)).EndInit();
            this.SrcDrawAreaAndDstDrawArea.Panel1.ResumeLayout(false);
            this.SrcDrawAreaAndDstDrawArea.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SrcDrawAreaAndDstDrawArea)).EndInit();
            this.SrcDrawAreaAndDstDrawArea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DstImage)).EndInit();
            this.DstDrawAreaAndHDstScrollBar.Panel1.ResumeLayout(false);
            this.DstDrawAreaAndHDstScrollBar.Panel1.PerformLayout();
            this.DstDrawAreaAndHDstScrollBar.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DstDrawAreaAndHDstScrollBar)).EndInit();
            this.DstDrawAreaAndHDstScrollBar.ResumeLayout(false);
            this.SrcDrawAreaAndHSrcScrollBar.Panel1.ResumeLayout(false);
            this.SrcDrawAreaAndHSrcScrollBar.Panel1.PerformLayout();
            this.SrcDrawAreaAndHSrcScrollBar.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SrcDrawAreaAndHSrcScrollBar)).EndInit();
            this.SrcDrawAreaAndHSrcScrollBar.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

/*
 * Shows an ST text comparison in a read-only, two-column text editor. The inherited image panels
 * are emptied and replaced by a single TextEditCtrl, with source text on the left and destination
 * text on the right. On every display-filter change, the compared-line list from the StDiffManager
 * is rebuilt into editor text, per-row line-number labels, row-status lists and row back colors.
 * The caret and top row are kept in place across a rebuild by recording their source/destination
 * row-number strings and looking them up again afterwards. The row-status lists drive difference
 * navigation, the enabling of the next/previous and merge buttons, and caret restoration after a
 * merge. Zoom scales the base font size by the diff manager's percentage scale, and jump and merge
 * requests are sent through Win32Wrapper.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Globalization;
using Mileria.Taldero;
using Mileria.Taldero.Utility;
using Mileria.Taldero.Exception;
using Mileria.Taldero.VerifyData.St;

using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.Taldero.VerifyData
{
    /// <summary>
    /// ST比較結果を表示するための情報を持つUserControlView継承クラスです。
    /// </summary>
    public class StDrawUserControl : DrawUserControl, IDisposable
    {
        /// <summary>
        /// Gives derived classes the single editor; FocusObject, SelectSrcImage and the mouse
        /// wiring all go through it.
        /// </summary>
        protected Mileria.TextEditCtrl.TextEditCtrl EditCtrl
        {
            get
            {
                return this.textEditCtrl;
            }
        }

        /// <summary>
        /// Sentinel stored in the caret and top-row anchors when no row numbers were captured.
        /// SetCaretPosition and SetTopRowNo turn it into row 0.
        /// </summary>
        private readonly string DisplayTop = "DisplayTop";
        /// <summary>
        /// Sentinel set by GetTopRowNo when, in the UnMatch filter, no difference row lies below
        /// the top row. SetTopRowNo turns it into int.MaxValue.
        /// </summary>
        private readonly string DisplayBottom = "DisplayBottom";

        /// <summary>
        /// Line-number margin width used as is under the All filter, and as a lower bound for the
        /// measured width under any other filter.
        /// </summary>
        private readonly int DefaultLineNumberMarginWidth = 10;

        /// <summary>
        /// Holds the result of GetJumpInfo taken when the context menu opens: either "ROW=" plus a
        /// source row number, or an empty string.
        /// </summary>
        protected string MouseDownJumpInfo;

        /// <summary>
        /// True only while SetMergeTarget is running, so a nested call made during that time
        /// returns without doing anything.
        /// </summary>
        private bool MergeTargetSetting;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The only visible content of the draw area. The main text is the left (source) column and
        /// SubText is the right (destination) column.
        /// </summary>
        private Mileria.TextEditCtrl.TextEditCtrl textEditCtrl;

        /// <summary>
        /// Supplies the editor font, the base FontSize that every zoom calculation multiplies, and
        /// colors by numeric id. It is created in SetFontColorInfo and disposed in Dispose.
        /// </summary>
        protected StComparisonColorFont m_ColorFont;

        /// <summary>
        /// StDrawUserControlクラスのインスタンスを初期化します。
        /// </summary>
        public StDrawUserControl()
        {
            // This constructor leaves the editor unconfigured and ImageManager unset, and most
            // members below dereference ImageManager.
            InitializeComponent();
            this.RegisterMouseEventForTextEditCtrl();
        }

        /// <summary>
        /// StDrawUserControlクラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="image">比較情報</param>
        public StDrawUserControl(VerifyImageManager image)
        {
            // InitializeComponent must come first because it creates textEditCtrl, which every
            // following line uses.
            InitializeComponent();
            this.RegisterMouseEventForTextEditCtrl();

            // 全てのTextEditCtrlのプロパティの初期化
            //マージ機構を作る際には、EditCtrlの設定を変更する必要あり
            this.textEditCtrl.SetDualViewMode(true);
            // Both columns get identical settings: semantic parsing off, the same "STLanguage"
            // config, line numbers on and icons off.
            this.textEditCtrl.SetSemanticParsingEnabled(false, Mileria.TextEditCtrl.ViewColumn.Left);
            this.textEditCtrl.SetSemanticParsingEnabled(false, Mileria.TextEditCtrl.ViewColumn.Right);
            string stFileType = "STLanguage";
            // The upper-casing delegate and the comparison delegate both use
            // GXW3CultureInfo.CurrentCulture. The comparison passes the editor's ignore flag
            // through as string.Compare's ignoreCase argument.
            this.textEditCtrl.SetConfigFile(stFileType, target => target.ToUpper(GXW3CultureInfo.CurrentCulture), (fsttext, sndtext, ignore) => string.Compare(fsttext, sndtext, ignore, GXW3CultureInfo.CurrentCulture), Mileria.TextEditCtrl.ViewColumn.Left);
            this.textEditCtrl.SetConfigFile(stFileType, target => target.ToUpper(GXW3CultureInfo.CurrentCulture), (fsttext, sndtext, ignore) => string.Compare(fsttext, sndtext, ignore, GXW3CultureInfo.CurrentCulture), Mileria.TextEditCtrl.ViewColumn.Right);
            this.textEditCtrl.SetLineNumbers(true, Mileria.TextEditCtrl.ViewColumn.Left);
            this.textEditCtrl.SetLineNumbers(true, Mileria.TextEditCtrl.ViewColumn.Right);
            this.textEditCtrl.SetIconVisible(false, Mileria.TextEditCtrl.ViewColumn.Left);
            this.textEditCtrl.SetIconVisible(false, Mileria.TextEditCtrl.ViewColumn.Right);
            // Turns off vertical split mode, makes the whole editor read-only and turns on its
            // horizontal scroll synchro mode.
            this.textEditCtrl.SetVerticalSplitMode(false);
            this.textEditCtrl.SetReadOnly(true);
            this.textEditCtrl.SetHScrollSynchroMode(true);

            // Set before the zoom label is read, because the label and all later row lookups go
            // through ImageManager.DiffManager.
            this.ImageManager = image;

            if (image != null)
            {
                // Formats the scale as a plain integer percentage; for example, Scale 150 gives
                // "150%". A null image leaves the label text unchanged.
                this.LblZoom.Text = string.Format(CultureInfo.InvariantCulture, "{0}%", image.DiffManager.Scale.ToString("D", CultureInfo.InvariantCulture));
            }

            //表示文字、背景のColor情報を取得して設定
            this.SetFontColorInfo();

            // Static call: it pushes the localized scroll-bar menu strings into the editor's
            // ResourceSwitcher rather than into this instance.
            StDrawUserControl.SetCultureStringToTextEditCtrl();

            //キャレット位置移動イベントの設定
            this.textEditCtrl.CaretMoved += new Mileria.TextEditCtrl.CaretMovedEventHandler(this.OnTextEditCtrlCaretMoved);
        }

        /// <summary>
        /// Creates the editor and docks it to fill its parent. It then detaches the inherited image
        /// handlers and empties the inherited split-panel contents. Finally, the editor is added as
        /// the only control in the draw-area panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.textEditCtrl = new Mileria.TextEditCtrl.TextEditCtrl();
            this.SuspendLayout();
            // 
            // textEditCtrl
            // 
            this.textEditCtrl.Dock = DockStyle.Fill;
            this.textEditCtrl.Enabled = true;
            this.textEditCtrl.Location = new Point(0, 0);
            this.textEditCtrl.Name = "TextEditCtrl";
            this.textEditCtrl.Size = new Size(480, 359);
            this.textEditCtrl.TabIndex = 0;
            this.textEditCtrl.Show();

            this.SrcImage.MouseDoubleClick -= new MouseEventHandler(this.OnImageMouseDoubleClick);
            this.DstImage.MouseDoubleClick -= new MouseEventHandler(this.OnImageMouseDoubleClick);
            this.SrcImage.MouseWheel -= new MouseEventHandler(this.OnImageMouseWheel);
            this.DstImage.MouseWheel -= new MouseEventHandler(this.OnImageMouseWheel);
            this.MouseWheel -= new MouseEventHandler(this.OnMouseWheel);
            this.SrcImage.MouseClick -= new MouseEventHandler(this.OnImageMouseClick);
            this.DstImage.MouseClick -= new MouseEventHandler(this.OnImageMouseClick);
            this.SrcImage.MouseMove -= new MouseEventHandler(this.OnImageMouseMove);
            this.DstImage.MouseMove -= new MouseEventHandler(this.OnImageMouseMove);
            this.SrcImage.MouseLeave -= new EventHandler(this.OnImageMouseLeave);
            this.DstImage.MouseLeave -= new EventHandler(this.OnImageMouseLeave);
            this.DstDrawAreaAndHDstScrollBar.Panel1.SizeChanged -= new EventHandler(this.OnImageSizeChanged);

            this.SrcDrawAreaAndDstDrawArea.Panel1.Controls.Clear();
            this.SrcDrawAreaAndDstDrawArea.Panel2.Controls.Clear();
            this.SrcDrawAreaAndHSrcScrollBar.Panel1.Controls.Clear();
            this.DstDrawAreaAndHDstScrollBar.Panel1.Controls.Clear();
            this.DstDrawAreaAndHDstScrollBar.Panel2.Controls.Clear();
            this.drawAreaAndStatusBar.Panel1.Controls.Clear();
            this.drawAreaAndStatusBar.Panel1.Controls.Add(this.textEditCtrl);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Applies the font first, then the colors, each to both columns. Each color comes from
        /// m_ColorFont by numeric id and is routed either to a setter method or to named
        /// text-schema styles.
        /// </summary>
        private void SetFontColorInfo()
        {
            this.m_ColorFont = new StComparisonColorFont();
            // Maps a color id to the editor style names it colors. One id can cover several
            // styles, as for the string and comment entries, which also color their delimiters.
            Dictionary<int, List<string>> SetStringStyle = new Dictionary<int, List<string>>()
            {
                { 100, new List<string>(){ "DefaultStyle" } },
                { 5, new List<string>(){ "ReservedWordStyle" } },
                { 6, new List<string>(){ "OperatorStyle" } },
                { 8, new List<string>(){ "NumberStyle" } },
                { 9, new List<string>(){ "StringDefaultStyle", "StringDelimiterStyle" } },
                { 7, new List<string>(){ "CommentDefaultStyle", "CommentDelimiterStyle" } }
            };

            // Maps a color id to the editor setter that takes that color. Here there is only the
            // line-number text color.
            Dictionary<int, Action<Color, Mileria.TextEditCtrl.ViewColumn>> SetColorStringStyle = new Dictionary<int, Action<Color, Mileria.TextEditCtrl.ViewColumn>>()
            {
                { 13, this.textEditCtrl.SetLineNumberTextColor },
            };

            this.textEditCtrl.SetFont(this.m_ColorFont.GetFont());

            //[RowNo][横線]部分の色を設定する
            foreach (int colorType in SetColorStringStyle.Keys)
            {
                System.Drawing.Color color = this.m_ColorFont.GetColor(colorType);
                Action<Color, Mileria.TextEditCtrl.ViewColumn> SetFontColor = SetColorStringStyle[colorType];
                SetFontColor(color, Mileria.TextEditCtrl.ViewColumn.Left);
                SetFontColor(color, Mileria.TextEditCtrl.ViewColumn.Right);
            }

            //行数情報のテキスト色を設定する
            foreach (int colorType in SetStringStyle.Keys)
            {
                System.Drawing.Color color = this.m_ColorFont.GetColor(colorType);
                foreach (string style in SetStringStyle[colorType])
                {
                    this.textEditCtrl.SetTextSchemaColor(style, color, Mileria.TextEditCtrl.ViewColumn.Left);
                    this.textEditCtrl.SetTextSchemaColor(style, color, Mileria.TextEditCtrl.ViewColumn.Right);
                }
            }
        }

        /// <summary>
        /// Caret row in whichever column has focus. Callers use it directly as a row index into
        /// RowNoList and the RowStatusList buckets.
        /// </summary>
        public int GetDocumentPositionLine
        {
            get
            {
                Mileria.TextEditCtrl.ViewColumn col = this.textEditCtrl.FocusedViewColumn;
                return this.textEditCtrl.GetDocumentPositionLine(col);
            }
        }

        /// <summary>
        /// Selects the same row index in both columns, so the left and right selections stay
        /// aligned.
        /// </summary>
        public void SelectLine(int iLine)
        {
            this.textEditCtrl.SelectLine(iLine, Mileria.TextEditCtrl.ViewColumn.Left);
            this.textEditCtrl.SelectLine(iLine, Mileria.TextEditCtrl.ViewColumn.Right);
        }

        /// <summary>
        /// Returns the smallest difference row at or after startIndex, or -1 if there is none. Only
        /// the Difference, OnlyLeft and OnlyRight buckets are searched, never Common. List.Find
        /// returns the first match in list order, so this gives the nearest row only if each bucket
        /// is ascending. When nothing matches, Find returns 0; the Contains check drops that 0
        /// unless row 0 really is in the bucket. Example: Difference [3,9], OnlyLeft [5], OnlyRight
        /// [], startIndex 4 gives candidates 9 and 5 and the result 5.
        /// </summary>
        private int FindIndex(int startIndex)
        {
            List<int> list = new List<int>();
            List<Status> statusEx = new List<Status>();
            statusEx.Add(Status.Difference);
            statusEx.Add(Status.OnlyLeft);
            statusEx.Add(Status.OnlyRight);
            foreach (Status status in statusEx)
            {
                int tmp = RowStatusList[(int)status].Find(x => x >= startIndex);
                if (startIndex <= tmp && RowStatusList[(int)status].Contains(tmp))
                {
                    list.Add(tmp);
                }
            }
            if (list.Count == 0)
            {
                return -1;
            }
            return list.Min();
        }

        /// <summary>
        /// Mirror of FindIndex: returns the largest difference row at or before startIndex, or -1.
        /// The default 0 from an unmatched FindLast is dropped by the same Contains check. For
        /// startIndex -1, no candidate passes the startIndex &gt;= tmp test. Example: Difference
        /// [3,9], OnlyLeft [5], startIndex 8 gives candidates 3 and 5 and the result 5.
        /// </summary>
        private int FindLastIndex(int startIndex)
        {
            List<int> list = new List<int>();
            List<Status> statusEx = new List<Status>();
            statusEx.Add(Status.Difference);
            statusEx.Add(Status.OnlyLeft);
            statusEx.Add(Status.OnlyRight);
            foreach (Status status in statusEx)
            {
                int tmp = RowStatusList[(int)status].FindLast(x => x <= startIndex);
                if (startIndex >= tmp && RowStatusList[(int)status].Contains(tmp))
                {
                    list.Add(tmp);
                }
            }
            if (list.Count == 0)
            {
                return -1;
            }
            return list.Max();
        }

        /// <summary>
        /// Left column receives the source text and the right column receives the destination text.
        /// Setting new text does not touch line-number labels or colors, which SetDiffResult
        /// applies afterwards.
        /// </summary>
        public void SetResultText(string leftText, string rightText)
        {
            this.textEditCtrl.Text = leftText;
            this.textEditCtrl.SubText = rightText;
        }

        /// <summary>
        /// Replaces the editor's automatic number for this view row with the given label in each
        /// column, so filtered rows keep their original numbering.
        /// </summary>
        public void SetResultLineNumber(int row, string leftNumber, string rightNumber)
        {
            this.textEditCtrl.SetCustomLineNumber(row, leftNumber, Mileria.TextEditCtrl.ViewColumn.Left);
            this.textEditCtrl.SetCustomLineNumber(row, rightNumber, Mileria.TextEditCtrl.ViewColumn.Right);

        }

        /// <summary>
        /// Colors every row listed in any status bucket. A null RowStatusList leaves all rows as
        /// they are.
        /// </summary>
        public void SetResultLineBackColors()
        {
            if (this.RowStatusList != null)
            {
                foreach (int status in this.RowStatusList.Keys)
                {
                    this.SetResultLineBackColors(status);
                }
            }
        }

        /// <summary>
        /// A status with no bucket is skipped rather than raising KeyNotFoundException.
        /// </summary>
        private void SetResultLineBackColors(int status)
        {
            List<int> rows;
            if (this.RowStatusList.TryGetValue(status, out rows))
            {
                foreach (int row in rows)
                {
                    this.SetResultLineBackColor(row, status);
                }
            }
        }

        /// <summary>
        /// Chooses a left/right color-id pair per status. Difference and Common use one id for both
        /// columns, while OnlyLeft and OnlyRight use different ids on each side. A status value
        /// outside these four cases leaves the row's color unchanged.
        /// </summary>
        private void SetResultLineBackColor(int row, int status)
        {
            switch ((Status)status)
            {
                case Status.Difference:
                    {
                        SetResultLineBackColor(row, this.m_ColorFont.GetColor(103), this.m_ColorFont.GetColor(103));
                        break;
                    }
                case Status.OnlyLeft:
                    {
                        SetResultLineBackColor(row, this.m_ColorFont.GetColor(105), this.m_ColorFont.GetColor(108));
                        break;
                    }
                case Status.OnlyRight:
                    {
                        SetResultLineBackColor(row, this.m_ColorFont.GetColor(108), this.m_ColorFont.GetColor(107));
                        break;
                    }
                case Status.Common:
                    {
                        SetResultLineBackColor(row, this.m_ColorFont.GetColor(101), this.m_ColorFont.GetColor(101));
                        break;
                    }
            }

        }

        /// <summary>
        /// Applies the two colors to the same row index in each column.
        /// </summary>
        private void SetResultLineBackColor(int row, Color leftColor, Color rightColor)
        {
            this.textEditCtrl.SetLineBackColor(row, leftColor, Mileria.TextEditCtrl.ViewColumn.Left);
            this.textEditCtrl.SetLineBackColor(row, rightColor, Mileria.TextEditCtrl.ViewColumn.Right);
        }

        /// <summary>
        /// View row index mapped to a (source row number, destination row number) pair of strings,
        /// read straight from the StDiffManager. The cast throws if DiffManager is any other type.
        /// Code below treats an empty Item1 as a row with no source number.
        /// </summary>
        private Dictionary<int, System.Tuple<string, string>> RowNoList
        {
            get
            {
                return ((StDiffManager)(this.ImageManager.DiffManager)).RowNoList;
            }
        }

        /// <summary>
        /// One entry per compared line: source text, destination text and an integer status.
        /// FormatResult builds the displayed text from it, and SetLineNumberMarginWidth uses its
        /// count.
        /// </summary>
        private List<System.Tuple<string, string, int>> ComparedList
        {
            get
            {
                return ((StDiffManager)(this.ImageManager.DiffManager)).ComparedList;
            }
        }

        /// <summary>
        /// Status value mapped to the list of view rows having that status. FormatResult replaces
        /// the whole dictionary on every display rebuild.
        /// </summary>
        private Dictionary<int, List<int>> RowStatusList
        {
            get
            {
                return ((StDiffManager)(this.ImageManager.DiffManager)).RowStatusList;
            }

            set
            {
                ((StDiffManager)(this.ImageManager.DiffManager)).RowStatusList = value;
            }
        }

        /// <summary>
        /// Uses 'as', so it yields null instead of throwing when DiffManager is not an
        /// StDiffManager.
        /// </summary>
        protected StDiffManager StDiff
        {
            get
            {
                return this.ImageManager.DiffManager as StDiffManager;
            }
        }

        public override object FocusObject
        {
            get
            {
                return this.EditCtrl;
            }
        }

        public override void SelectSrcImage()
        {
            this.EditCtrl.Select();
        }

        /// <summary>
        /// Restores the caret after this control replaces a previous one. With an empty RowNoList
        /// it does nothing. Without a previous StDrawUserControl, or after a merge type not handled
        /// below, the caret goes to row 0. After a selection merge, the row numbers at the previous
        /// caret are located in the new RowNoList, and the caret lands on the first difference row
        /// from there.
        /// </summary>
        public override void SetInitialImageCursor(DrawUserControl ctrl = null)
        {
            if (this.RowNoList.Count == 0)
            {
                return;
            }
            int restoreRow = 0;
            if (ctrl != null && ctrl is StDrawUserControl)
            {
                StDiffManager stDiffManager = ctrl.ImageManager.DiffManager as StDiffManager;
                int row = (ctrl as StDrawUserControl).GetDocumentPositionLine;
                //表示切替前のRowNoを取得する
                System.Tuple<string, string> oldLineNo = null;
                // Only a caret row that still exists in the previous control's map is used;
                // otherwise oldLineNo stays null and the caret ends at row 0.
                if (stDiffManager.RowNoList.Count > row)
                {
                    MergeRequestType merge = ctrl.LastMergeRequest;
                    // AllMerge and any other request type fall through with oldLineNo still null.
                    switch (merge)
                    {
                        case MergeRequestType.SelectMergeInsert:
                        case MergeRequestType.SelectMergeChange:
                            //マージ後の復帰だったら、表示切替直前に[Merge]ボタンを押された行位置のOldを取得する
                            oldLineNo = stDiffManager.RowNoList[row];
                            break;
                        case MergeRequestType.SelectMergeDelete:
                            // A deleted row that was the last row has no next row, so its own
                            // numbers are used.
                            if (stDiffManager.RowNoList.Count == row + 1)
                            {
                                //行数上はOldを取得するべき。
                                oldLineNo = stDiffManager.RowNoList[row];
                            }
                            else
                            {
                                //ROWNO行の場合はNewは空なので
                                //削除したらROWNOの行が1行減るため、復帰先がわからないので再計算
                                int line;
                                string oldRowNo = string.Empty;
                                // Builds the anchor from the following row, with its source number
                                // lowered by one. For example, a next row of ("12","10") gives the
                                // anchor ("11","10"). If the next row's source number is empty or
                                // not an integer, the anchor gets an empty source number and is
                                // matched by destination number instead. The row + 1 lookup
                                // assumes RowNoList keys run 0..Count-1.
                                if (stDiffManager.RowNoList[row + 1].Item1.Length != 0
                                    && int.TryParse(stDiffManager.RowNoList[row + 1].Item1, out line))
                                {
                                    oldRowNo = (line - 1).ToString();
                                }
                                oldLineNo = new Tuple<string, string>(oldRowNo, stDiffManager.RowNoList[row + 1].Item2);
                            }
                            break;
                    }
                }

                if (oldLineNo != null)
                {
                    //Oldを見つけたら逆算
                    int targetLineNo = 0;
                    // An anchor without a source number is matched on its destination number;
                    // otherwise only the source number is compared.
                    if (oldLineNo.Item1.Length == 0)
                    {
                        // When no row matches, FirstOrDefault yields a default pair whose Key is
                        // 0, so the search starts from the top.
                        targetLineNo = StDiff.RowNoList.FirstOrDefault(item => item.Value.Item2 == oldLineNo.Item2).Key;
                    }
                    else
                    {
                        targetLineNo = StDiff.RowNoList.FirstOrDefault(item => item.Value.Item1 == oldLineNo.Item1).Key;
                    }
                    // FindIndex returns targetLineNo itself if it is a difference row, else the
                    // next one. Failing that it returns the first difference in the document, and
                    // failing that row 0.
                    restoreRow = this.FindIndex(targetLineNo);
                    if (-1 == restoreRow)
                    {
                        restoreRow = this.FindIndex(0);
                    }
                    if (-1 == restoreRow)
                    {
                        restoreRow = 0;
                    }
                }
            }
            // The caret is moved and the left column focused on every path that gets past the
            // empty-list check.
            this.EditCtrl.GotoLine(restoreRow, false);
            this.EditCtrl.Focus(Mileria.TextEditCtrl.ViewColumn.Left);
        }

        /// <summary>
        /// Builds a print copy that shares this ImageManager and filter. BoundsSpecified.Size
        /// copies only the width and height; the position passed is ignored.
        /// </summary>
        public override DrawUserControl CreateUserControlForPrint()
        {
            StDrawUserControlPrint copy = new StDrawUserControlPrint(this.ImageManager, this.DisplayFilterType);
            copy.SetBounds(this.Bounds.Left, this.Bounds.Top, this.Bounds.Width, this.Bounds.Height, BoundsSpecified.Size);
            return copy;
        }

        /// <summary>
        /// Captures the jump target now, so it reflects the caret at the moment the menu is
        /// requested.
        /// </summary>
        public override void SetContextmenuJumpTarget()
        {
            this.GetJumpInfo(out MouseDownJumpInfo);
        }

        /// <summary>
        /// Refreshes the stored target and reports whether a jump is possible from the current
        /// caret.
        /// </summary>
        public override bool HasContextmenuJumpTarget()
        {
            this.GetJumpInfo(out this.MouseDownJumpInfo);
            return !string.IsNullOrEmpty(this.MouseDownJumpInfo);
        }

        public override void ZoomStartup()
        {
        }

        /// <summary>
        /// 検証結果レポートの解像度の比率
        /// </summary>
        public override float ExportReportFileSizeRatio
        {
            // The full ratio is used while the print dialog is showing; otherwise report images
            // are produced at half the ratio.
            get
            {
                if (DrawUserControl.IsShowingPrintDialog)
                {
                    return 1.0f;
                }
                return 0.5f;
            }
        }

        #region IDisposable 実装
        /// <summary>
        /// 使用中の全てのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合はtrueを指定し、その他の場合はfalseを指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed parts, including the color/font object, are released only when disposing is
            // true. The base class always gets its turn.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (this.m_ColorFont != null)
                {
                    this.m_ColorFont.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion IDisposable 実装

        #region Code for Export TO Report.

        /// <summary>
        /// Export starts at the default zoom; EndExportReportFile later resizes the font back to
        /// the diff manager's scale. Derived classes can hook extra page events afterwards.
        /// </summary>
        protected override void PrepareExportReportFile(PrintPageInfo info)
        {
            this.ZoomDefault();
            this.RegisterOtherExportPageEvents();
        }

        /// <summary>
        /// 描画情報をPDFファイルのページに描画する。
        /// </summary>
        /// <remarks>memo-5WS-0349- 本来は親クラスで実装すると記載するが、固有処理があるため、子クラスで実装(見直し中)。</remarks>
        /// <param name="graphics">画面描画用オブジェクト</param>
        /// <param name="commonHeaderInfo">帳票用ヘッダ情報</param>
        /// <param name="headerInfo">画面上ヘッダ表示用描画情報</param>
        /// <param name="hasMorePages">次ページ有無</param>
        protected override void DrawExportReportBody(Graphics graphics, CommonHeaderInfo commonHeaderInfo, HeaderInfo headerInfo, ref bool hasMorePages)
        {
            // With inch units and a 0.01 page scale, one drawing unit is a hundredth of an inch.
            graphics.PageUnit = GraphicsUnit.Inch;
            graphics.PageScale = (float)0.01;
            
            // Counteracts the scaling factor. For example, a factor of 2 scales drawing by 0.5,
            // and a factor of exactly 1 applies no transform.
            float scalingFactor = this.GetScalingFactor();
            // 背景
            if (scalingFactor != 1.0F)
            {
                float ratio = 1 / scalingFactor;
                graphics.ScaleTransform(ratio, ratio);
            }

            // Margin bounds and page bounds are the same rectangle, the bitmap size passed through
            // pageInfo.ToInch. This wraps the graphics for CreateExportPageBody.
            PrintPageEventArgs e = new PrintPageEventArgs(
                        graphics,
                         new Rectangle(0, 0, this.pageInfo.ToInch(pageInfo.BitmapWidth), this.pageInfo.ToInch(pageInfo.BitmapHeight)),
                         new Rectangle(0, 0, this.pageInfo.ToInch(pageInfo.BitmapWidth), this.pageInfo.ToInch(pageInfo.BitmapHeight)),
                         new PageSettings());

            // The page body decides whether another page follows; the rest of this method does not
            // change hasMorePages.
            hasMorePages = this.CreateExportPageBody(e, graphics, hasMorePages);

            graphics.SetClip(new Rectangle(0, 0, this.pageInfo.BitmapWidth, this.pageInfo.BitmapHeight));

            // The header and base image are drawn on a task, and Wait blocks, so the method still
            // returns only after drawing ends. The margins produced by the call are not used.
            using (Task drawTask = Task.Factory.StartNew(() =>
            {
                Margins margins = new Margins();
                this.ImageManager.PrintBaseImageDraw(graphics, commonHeaderInfo, headerInfo, this.pageInfo, out margins);
            }))
            {
                try
                {
                    drawTask.Wait();
                }
                catch (AggregateException ex)
                {
                    // Rethrows the task's first inner exception, so callers see the original
                    // exception type instead of AggregateException.
                    throw ex.InnerException;
                }
            }
        }

        protected override void EndExportReportFile(PrintPageInfo info)
        {
            // Integer arithmetic: base 10 at scale 150 gives 15. A result of 0, for example base
            // 10 at scale 5, falls back to the base size.
            int size = (this.m_ColorFont.FontSize * this.ImageManager.DiffManager.Scale) / 100;
            this.EditCtrl.ResizeFont(0 < size ? size : this.m_ColorFont.FontSize);
            this.SetLineNumberMarginWidth();
            // Disposes this control itself, so it must not be used once export has ended.
            this.DisposeControl(this);
        }

        protected virtual void RegisterOtherExportPageEvents()
        {
        }
        #endregion Code for Export TO Report.

        /// <summary>
        /// Disposes the given control when it is not null. Assigning null afterwards changes only
        /// the local parameter.
        /// </summary>
        protected override void DisposeControl(DrawUserControl control)
        {
            if (control != null)
            {
                control.Dispose();
                control = null;
            }
        }

        /// <summary>
        /// Routes editor double-clicks to Jump, wheel events to the Ctrl zoom handler and focus to
        /// the button refresh. The handlers are lambdas, so they cannot be detached later with -=.
        /// </summary>
        protected virtual void RegisterMouseEventForTextEditCtrl()
        {
            this.EditCtrl.DoubleClick += (s, e) => this.OnDoubleClick(s, e);
            this.EditCtrl.MouseWheel += (s, e) => this.OnMouseWheelEx(s, e);
            this.EditCtrl.GotFocus += (s, e) => this.OnTextEditCtrlGotFocus(e);
            this.EditCtrl.RegisterSplitContainerSplitterMovedEvent();
        }

        /// <summary>
        /// Returns silently when there is no jump target. Any non-zero status from the send shows
        /// the common jump-failed message.
        /// </summary>
        public override void Jump()
        {
            string jumpInfo;
            this.GetJumpInfo(out jumpInfo);
            if (string.IsNullOrEmpty(jumpInfo))
            {
                return;
            }
            int status = this.JumpToGXW3PouBody(jumpInfo);
            if (0 != status)
            {
                Win32Wrapper.ShowMessageBoxForeground(string.Format(this.ErrorMessageCommonJumpFailed, ErrorCodes.CommonJumpError), Mileria.Taldero.Properties.Resources.MessageTitleCommon, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, DialogResult.OK);
            }
        }

        /// <summary>
        /// Yields a target only when the left column has focus, the caret row lies within
        /// RowNoList, and that row has a source number. For example, a source number "42" gives
        /// "ROW=42". In every other case the result is an empty string.
        /// </summary>
        private void GetJumpInfo(out string jumpInfo)
        {
            jumpInfo = "";
            if (this.textEditCtrl.FocusedViewColumn == Mileria.TextEditCtrl.ViewColumn.Right)
            {
                return;
            }
            int row = this.GetDocumentPositionLine;
            if (0 > row || this.RowNoList.Count <= row)
            {
                return;
            }
            if (string.IsNullOrEmpty(this.RowNoList[row].Item1))
            {
                return;
            }
            jumpInfo = "ROW=" + this.RowNoList[row].Item1;
        }

        protected override void OnJump()
        {
            this.Jump();
        }

        /// <summary>
        /// Only left-button double-clicks that arrive as MouseEventArgs trigger a jump; other
        /// EventArgs are ignored.
        /// </summary>
        protected void OnDoubleClick(object sender, EventArgs e)
        {
            MouseEventArgs Helper = e as MouseEventArgs;
            if (Helper != null)
            {
                if (Helper.Button == MouseButtons.Left)
                {
                    this.Jump();
                }
            }
        }

        //[5WS-0111-0312]コンテキストメニューが呼ばれたときにテキストエディット領域以外に
        //カーソルがありフォーカスが当たっていない場合はメニューを表示しないようにする
        public override void IsOpenViewContextMenuEnabled(System.ComponentModel.CancelEventArgs e)
        {
            // Cancels the menu only when the base flag does not already allow it and the screen
            // cursor lies outside both result views.
            if (!this.IsOpenContextMenuEnabled && !this.IsPointInRange(System.Windows.Forms.Cursor.Position))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Searches all descendants for controls named "m_editor" and "m_subView" and returns every
        /// match, in that order. The list is empty when neither name is found.
        /// </summary>
        public override System.Collections.Generic.List<System.Windows.Forms.Control> GetResultView()
        {
            System.Collections.Generic.List<System.Windows.Forms.Control> resultViewList = new List<System.Windows.Forms.Control>();

            // 差分表示領域取得
            Control[] ctrls = this.Controls.Find("m_editor", true);
            resultViewList.AddRange(ctrls);

            // 訳文/原文参照表示領域取得
            ctrls = this.Controls.Find("m_subView", true);
            resultViewList.AddRange(ctrls);

            return resultViewList;

        }

        /// <summary>
        /// Tests a screen point against each result view's rectangle with any overlapping scroll
        /// bar cut away. It stops at the first view that contains the point.
        /// </summary>
        public override bool IsPointInRange(System.Drawing.Point point)
        {
            bool ret = false;
            foreach (System.Windows.Forms.Control resultView in this.GetResultView())
            {
                Rectangle rect = this.GetResultViewRect(resultView);

                if (rect.Contains(point))
                {
                    ret = true;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Returns the view's client area in screen coordinates. A null view gives Rectangle.Empty.
        /// </summary>
        private Rectangle GetResultViewRect(System.Windows.Forms.Control resultView)
        {
            if (resultView == null)
            {
                return Rectangle.Empty;
            }

            Rectangle resultRect = resultView.RectangleToScreen(resultView.ClientRectangle);

            // 差分表示領域と重なった横スクロールバー取得
            System.Collections.Generic.List<System.Windows.Forms.Control> scrolls = new List<System.Windows.Forms.Control>();
            foreach (System.Windows.Forms.Control ctrl in resultView.Controls)
            {
                // Matches only direct children whose runtime type name is exactly "ScrollBar" and
                // that are visible.
                if (ctrl.GetType().Name == "ScrollBar" && ctrl.Visible)
                {
                    scrolls.Add(ctrl);
                }
            }

            foreach (System.Windows.Forms.Control scroll in scrolls)
            {
                Rectangle scrollRect = scroll.RectangleToScreen(scroll.ClientRectangle);

                // 重なった横スクロールバーと差分表示領域の重なった位置を取得して、差分表示領域の矩形に反映する
                if (resultRect.IntersectsWith(scrollRect))
                {
                    // A bar starting at or left of the view's horizontal center is treated as a
                    // bottom bar and trims the height; otherwise it is treated as a right-side bar
                    // and trims the width. Example: view (0,0,400,300) has center x 200. A bar at
                    // (0,280,400,20) makes the height 280, and a bar at (380,0,20,300) makes the
                    // width 380.
                    Point center = new Point(resultRect.Left + resultRect.Width / 2, resultRect.Top + resultRect.Height / 2);
                    if (scrollRect.Left <= center.X)
                    {
                        resultRect.Height = scrollRect.Top - resultRect.Top;
                    }
                    else
                    {
                        resultRect.Width = scrollRect.Left - resultRect.Left;
                    }
                }
            }

            return resultRect;
        }

        /// <summary>
        /// Shows a wait cursor, sends the jump request and restores the original cursor in finally.
        /// It returns 0 when SendJumpMessage succeeds, and 1 when it fails or when any exception is
        /// thrown, since exceptions are swallowed.
        /// </summary>
        private int JumpToGXW3PouBody(string jumpInfo)
        {
            Form parent = this.FindForm();
            Cursor parentCursor = parent.Cursor;
            try
            {
                parent.Cursor = Cursors.WaitCursor;
                string project = this.ImageManager.DataName;
                string filename = string.Empty;
                string unitName = string.Empty;
                string more = string.Empty;
                if (!string.IsNullOrEmpty(this.ImageManager.DataName))
                {
                    // DataName splits into filename and project only when it has exactly one ':'.
                    // For example, "X : Y" gives filename "X" and project "Y". Otherwise the whole
                    // DataName stays the project and filename stays empty.
                    string[] split = this.ImageManager.DataName.Split(':');
                    if (split.Length == 2)
                    {
                        filename = split[0].Trim();
                        project = split[1].Trim();
                    }
                }
                unitName = "";
                more = jumpInfo;
                return Win32Wrapper.SendJumpMessage(project, filename, unitName, more) ? 0 : 1;
            }
            catch
            {
            }
            finally
            {
                parent.Cursor = parentCursor;
            }
            return 1;
        }

        /// <summary>
        /// Labels rows 0..Count-1 with their source and destination numbers. This assumes the map's
        /// keys are contiguous from 0.
        /// </summary>
        private void SetResultLineNumbers(Dictionary<int, System.Tuple<string, string>> RowNoList)
        {
            for (int i = 0; i < RowNoList.Count; i++)
            {
                this.SetResultLineNumber(i, this.RowNoList[i].Item1, this.RowNoList[i].Item2);
            }
        }

        /// <summary>
        /// Moves to the first difference row after the caret. A found row is at least currentRow +
        /// 1, so the &gt; 0 test only filters out the -1 not-found result.
        /// </summary>
        protected override void OnJumpNextDiff(object sender, EventArgs e)
        {
            int currentRow = this.GetDocumentPositionLine;

            int targetRow = this.FindIndex(currentRow + 1);

            if (0 < targetRow)
            {
                this.SelectLine(targetRow);
            }

            this.ChangeModifyButton();
        }

        /// <summary>
        /// Moves to the last difference row before the caret; -1 means there is none and the
        /// selection is left alone.
        /// </summary>
        protected override void OnJumpPrevDiff(object sender, EventArgs e)
        {
            int currentRow = this.GetDocumentPositionLine;

            int targetRow = this.FindLastIndex(currentRow - 1);


            if (0 <= targetRow)
            {
                this.SelectLine(targetRow);
            }

            this.ChangeModifyButton();
        }

        /// <summary>
        /// ユーザーコントロールロード時に行うOS依存の処理を行います
        /// </summary>
        /// <param name="sender"> The sender.</param>
        /// <param name="e"> The e.</param>
        /// <remarks>5WS-0097-0153
        /// [各ファイルへのジャンプ]本処理でサーチ処理を呼ばないように修正</remarks>
        protected override void OnLoad(object sender, EventArgs e)
        {
            // The early return still disposes the layout suspender, but it also skips the renderer
            // assignment below.
            using (var lr = this.LayoutSuspender.Suspend())
            {
                if (this.ImageManager == null)
                {
                    return;
                }

                // The status text shows one total: unmatched rows plus destination-only rows plus
                // source-only rows.
                int differences = this.ImageManager.DiffManager.ResultUnmatchNum + this.ImageManager.DiffManager.ResultOnlyDestinationNum + this.ImageManager.DiffManager.ResultOnlySourceNum;
                this.ToolStatus.Text = string.Format(Mileria.Taldero.Properties.Resources.Differences, differences.ToString());

                this.UpdateToolBarButtonStatus();
            }

            //Render Style Changing
            this.ToolStrip.Renderer = new ToolStripRenderer();
        }

        /// <summary>
        /// Enables Next when a difference row exists after the caret and Prev when one exists
        /// before it. Example: difference rows [2,7] with the caret on 7 gives Next disabled
        /// (FindIndex(8) is -1) and Prev enabled (FindLastIndex(6) is 2). On row 0, Prev is
        /// disabled without searching.
        /// </summary>
        protected override void ChangeModifyButton()
        {
            int currentRow = this.GetDocumentPositionLine;

            int targetRow = this.FindIndex(currentRow + 1);

            if (-1 == targetRow)
            {
                this.BtnNextDiff.Enabled = false;
            }
            else
            {
                this.BtnNextDiff.Enabled = true;
            }

            targetRow = (currentRow == 0) ? -1 : this.FindLastIndex(currentRow - 1);

            if (-1 == targetRow)
            {
                this.BtnPrevDiff.Enabled = false;
            }
            else
            {
                this.BtnPrevDiff.Enabled = true;
            }
        }

        /// <summary>
        /// Buttons are refreshed only when the event comes from the focused column and the row
        /// actually changed. The merge target is re-evaluated on every caret move.
        /// </summary>
        private void OnTextEditCtrlCaretMoved(object sender, Mileria.TextEditCtrl.CaretMovedEventArgs e)
        {
            if (e.ViewColumn == this.EditCtrl.FocusedViewColumn && e.lRow != e.BeforeRow)
            {
                this.ChangeModifyButton();
            }

            this.SetMergeTarget(e.ViewColumn);
        }

        protected virtual void OnTextEditCtrlGotFocus(EventArgs e)
        {
            // Skips the refresh while disposing, when the diff data behind GetDocumentPositionLine
            // may no longer be reliable.
            if (!this.Disposing)
            {
                this.ChangeModifyButton();
            }
        }

        /// <summary>
        /// Applies the requested zoom, and resizes the font, margin and label only if the scale
        /// actually changed. Font size is base × scale / 100 in integers; base 10 at scale 120
        /// gives 12. Any exception is reported with its stack trace and makes the method return
        /// false.
        /// </summary>
        protected override bool Zoom(DrawUserControl.ZoomType type, int specifyScale = 0, bool updateScreen = true)
        {
            try
            {
                int currnetScale = this.ImageManager.DiffManager.Scale;

                switch (type)
                {
                    case ZoomType.ZoomIn:
                        {
                            this.ImageManager.DiffManager.ZoomIn(null);
                            break;
                        }
                    case ZoomType.ZoomOut:
                        {
                            this.ImageManager.DiffManager.ZoomOut(null);
                            break;
                        }
                    case ZoomType.ZoomSpecify:
                        {
                            this.ImageManager.DiffManager.Scale = specifyScale;
                            break;
                        }
                }
                if (this.ImageManager.DiffManager.Scale != currnetScale)
                {
                    this.textEditCtrl.ResizeFont(this.m_ColorFont.FontSize * this.ImageManager.DiffManager.Scale / 100);
                    this.SetLineNumberMarginWidth();
                    this.LblZoom.Text = string.Format(CultureInfo.InvariantCulture, "{0}%", this.ImageManager.DiffManager.Scale.ToString("D", CultureInfo.InvariantCulture));
                }
                this.ChangeModifyZoomButton();
                return true;
            }
            catch (System.Exception ex)
            {
                Win32Wrapper.ShowMessageBoxForeground(string.Format(Mileria.Taldero.Properties.Resources.ErrorMessageUnexpectedError, ErrorCodes.CommonException, ex.StackTrace), Mileria.Taldero.Properties.Resources.MessageTitleCommon, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, DialogResult.OK);
                return false;
            }
        }

        protected void OnMouseWheelEx(object sender, MouseEventArgs e)
        {
            if (e == null)
            {
                return;
            }
            using (var lr = this.LayoutSuspender.Suspend())
            {
                // Requires Ctrl alone: Ctrl together with Shift or Alt does not equal
                // Keys.Control, so the wheel scrolls normally.
                if (Control.ModifierKeys == Keys.Control)
                {
                    // A positive wheel delta zooms in; zero or negative zooms out.
                    if (0 < e.Delta)
                    {
                        this.ImageManager.DiffManager.ZoomIn(null);
                    }
                    else
                    {
                        this.ImageManager.DiffManager.ZoomOut(null);
                    }
                    int size = (this.m_ColorFont.FontSize * this.ImageManager.DiffManager.Scale) / 100;
                    this.EditCtrl.ResizeFont(0 < size ? size : this.m_ColorFont.FontSize);
                    this.SetLineNumberMarginWidth();
                    this.LblZoom.Text = string.Format(CultureInfo.InvariantCulture, "{0}%", this.ImageManager.DiffManager.Scale.ToString("D", CultureInfo.InvariantCulture));
                    this.ChangeModifyZoomButton();
                }
            }
        }

        protected override void ZoomDefault()
        {
            // Nothing is resized unless the diff manager reports Success for the reset.
            if (ReturnCodes.Success == this.ImageManager.DiffManager.ZoomDefault(null))
            {
                int size = (this.m_ColorFont.FontSize * this.ImageManager.DiffManager.Scale) / 100;
                this.EditCtrl.ResizeFont(0 < size ? size : this.m_ColorFont.FontSize);
                this.SetLineNumberMarginWidth();
                this.LblZoom.Text = string.Format(CultureInfo.InvariantCulture, "{0}%", this.ImageManager.DiffManager.Scale.ToString("D", CultureInfo.InvariantCulture));
                this.ChangeModifyZoomButton();
            }
        }

        /// <summary>
        /// Keys are the names the editor's scroll-bar context menu looks up, and values are this
        /// application's localized resources. Because ResourceSwitcher is called statically, the
        /// strings are not tied to one instance.
        /// </summary>
        public static void SetCultureStringToTextEditCtrl()
        {
            Dictionary<string, string> stringTable = new Dictionary<string, string>() {
                // name = jp.co.Mileria.Taldero.VerifyDataSt.ScrollBarContextMenu.ScrollHere
                { "ScrollBar_ContextMenu_ScrollHere_Text" ,Mileria.Taldero.Properties.Resources.IDS_ST_SCROLLBAR_CONTEXTMENU_SCROLLHERE },
                // name = jp.co.Mileria.Taldero.VerifyDataSt.ScrollBarContextMenu.LeftEdge
                { "ScrollBar_ContextMenu_LeftEdge_Text" ,Mileria.Taldero.Properties.Resources.IDS_ST_SCROLLBAR_CONTEXTMENU_LEFTEDGE },
                // name = jp.co.Mileria.Taldero.VerifyDataSt.ScrollBarContextMenu.RightEdge
                { "ScrollBar_ContextMenu_RightEdge_Text" ,Mileria.Taldero.Properties.Resources.IDS_ST_SCROLLBAR_CONTEXTMENU_RIGHTEDGE },
                // name = jp.co.Mileria.Taldero.VerifyDataSt.ScrollBarContextMenu.PageLeft
                { "ScrollBar_ContextMenu_PageLeft_Text" ,Mileria.Taldero.Properties.Resources.IDS_ST_SCROLLBAR_CONTEXTMENU_PAGELEFT },
                // name = jp.co.Mileria.Taldero.VerifyDataSt.ScrollBarContextMenu.PageRight
                { "ScrollBar_ContextMenu_PageRight_Text" ,Mileria.Taldero.Properties.Resources.IDS_ST_SCROLLBAR_CONTEXTMENU_PAGERIGHT },
                // name = jp.co.Mileria.Taldero.VerifyDataSt.ScrollBarContextMenu.ScrollLeft
                { "ScrollBar_ContextMenu_ScrollLeft_Text" ,Mileria.Taldero.Properties.Resources.IDS_ST_SCROLLBAR_CONTEXTMENU_SCROLLLEFT },
                // name = jp.co.Mileria.Taldero.VerifyDataSt.ScrollBarContextMenu.ScrollRight
                { "ScrollBar_ContextMenu_ScrollRight_Text" ,Mileria.Taldero.Properties.Resources.IDS_ST_SCROLLBAR_CONTEXTMENU_SCROLLRIGHT },
                // name = jp.co.Mileria.Taldero.VerifyDataSt.ScrollBarContextMenu.Top
                { "ScrollBar_ContextMenu_Top_Text" ,Mileria.Taldero.Properties.Resources.IDS_ST_SCROLLBAR_CONTEXTMENU_TOP },
                // name = jp.co.Mileria.Taldero.VerifyDataSt.ScrollBarContextMenu.Bottom
                { "ScrollBar_ContextMenu_Bottom_Text" ,Mileria.Taldero.Properties.Resources.IDS_ST_SCROLLBAR_CONTEXTMENU_BOTTOM },
                // name = jp.co.Mileria.Taldero.VerifyDataSt.ScrollBarContextMenu.PageUp
                { "ScrollBar_ContextMenu_PageUp_Text" ,Mileria.Taldero.Properties.Resources.IDS_ST_SCROLLBAR_CONTEXTMENU_PAGEUP },
                // name = jp.co.Mileria.Taldero.VerifyDataSt.ScrollBarContextMenu.PageDown
                { "ScrollBar_ContextMenu_PageDown_Text" ,Mileria.Taldero.Properties.Resources.IDS_ST_SCROLLBAR_CONTEXTMENU_PAGEDOWN },
                // name = jp.co.Mileria.Taldero.VerifyDataSt.ScrollBarContextMenu.ScrollUp
                { "ScrollBar_ContextMenu_ScrollUp_Text" ,Mileria.Taldero.Properties.Resources.IDS_ST_SCROLLBAR_CONTEXTMENU_SCROLLUP },
                // name = jp.co.Mileria.Taldero.VerifyDataSt.ScrollBarContextMenu.ScrollDown
                { "ScrollBar_ContextMenu_ScrollDown_Text" ,Mileria.Taldero.Properties.Resources.IDS_ST_SCROLLBAR_CONTEXTMENU_SCROLLDOWN },
            };

            foreach (var item in stringTable)
            {
                Mileria.TextEditCtrl.ResourceSwitcher.SetCustomString(item.Key, item.Value);
            }
        }

        /// <summary>
        /// Returns no drawing object because this view draws through the editor; UpdateMergeMode
        /// passes this null to ImageManager.UpdateDisplay.
        /// </summary>
        protected override DrawingBase CreateDrawing()
        {
            return null;
        }

        protected override void UpdateDisplaySwitching()
        {
            this.UpdateDisplay(this.DisplayFilterType);
        }

        /// <summary>
        /// Updates the merge mode.
        /// </summary>
        protected override void UpdateMergeMode()
        {
            //マージ状態を設定と描画情報をクリア
            this.ImageManager.UpdateDisplay(this.CreateDrawing(), MergeEditMode);
            // After the merge mode changes, the row under the focused column's caret is
            // re-evaluated as the merge target.
            this.SetMergeTarget(this.EditCtrl.FocusedViewColumn);
        }

        /// <summary>
        /// Row indices change when the filter changes, so the caret and top row are first captured
        /// as row-number strings. The text is then rebuilt with painting suspended in both columns,
        /// and the same numbers are found in the new RowNoList. Painting resumes in finally, even
        /// if the rebuild throws. If nothing was captured, the DisplayTop defaults send both the
        /// caret and the top row to row 0.
        /// </summary>
        protected void UpdateDisplay(DisplayFilterType displayFilterType)
        {
            string caretSrcRowNo = DisplayTop, caretDstRowNo = DisplayTop;
            int currentColumn = -1;
            Mileria.TextEditCtrl.ViewColumn viewColumn = this.textEditCtrl.FocusedViewColumn;
            this.GetCaretPosition(displayFilterType, ref caretSrcRowNo, ref caretDstRowNo, ref currentColumn);
            string dispSrcRowNo = DisplayTop, dispDstRowNo = DisplayTop;
            this.GetTopRowNo(displayFilterType, ref dispSrcRowNo, ref dispDstRowNo);
            try
            {
                this.textEditCtrl.SuspendPainting(Mileria.TextEditCtrl.ViewColumn.Left);
                this.textEditCtrl.SuspendPainting(Mileria.TextEditCtrl.ViewColumn.Right);

                this.SetDiffResult(displayFilterType);

                this.SetCaretPosition(caretSrcRowNo, caretDstRowNo, currentColumn, viewColumn);
                this.SetTopRowNo(dispSrcRowNo, dispDstRowNo);
            }
            finally
            {
                this.textEditCtrl.ResumePainting(Mileria.TextEditCtrl.ViewColumn.Left);
                this.textEditCtrl.ResumePainting(Mileria.TextEditCtrl.ViewColumn.Right);
            }
        }

        /// <summary>
        /// Records the row numbers that the caret should return to. The editor reports a 1-based
        /// row and column, so one is subtracted from each. A caret already on a difference row
        /// keeps its own numbers. Under the UnMatch filter, a caret on a common row snaps to the
        /// next difference, or to the previous one if there is none after it. In all other cases
        /// the DisplayTop sentinels remain. An empty RowStatusList returns before any lookup,
        /// leaving currentColumn at -1.
        /// </summary>
        private void GetCaretPosition(DisplayFilterType displayFilterType, ref string srcRowNo, ref string dstRowNo, ref int currentColumn)
        {
            if (RowStatusList.Count == 0)
            {
                return;
            }
            Mileria.TextEditCtrl.ViewColumn viewColumn = textEditCtrl.FocusedViewColumn;
            int lRow = textEditCtrl.GetCurrentRow(viewColumn) - 1;
            currentColumn = textEditCtrl.GetCurrentCol(viewColumn) - 1;
            int targetLineNo = -1;
            if (this.RowStatusList[(int)Status.Difference].Contains(lRow)
                || this.RowStatusList[(int)Status.OnlyLeft].Contains(lRow)
                || this.RowStatusList[(int)Status.OnlyRight].Contains(lRow))
            {
                if (this.RowNoList.ContainsKey(lRow))
                {
                    targetLineNo = lRow;
                }
                else
                {
                    return;
                }
            }
            else
            {
                if (displayFilterType == DisplayFilterType.UnMatch)
                {
                    // Example: UnMatch filter, caret on common row 4, difference rows [2,9].
                    // FindIndex(5) gives 9, so row 9's numbers become the anchor.
                    targetLineNo = FindIndex(lRow + 1);
                    if (-1 == targetLineNo)
                    {
                        targetLineNo = (lRow == 0) ? -1 : this.FindLastIndex(lRow - 1);
                        if (-1 == targetLineNo)
                        {
                            return;
                        }
                    }
                }
                else
                {
                    return;
                }
            }
            srcRowNo = this.RowNoList[targetLineNo].Item1;
            dstRowNo = this.RowNoList[targetLineNo].Item2;
        }

        /// <summary>
        /// Both sentinels, or both empty strings, put the caret at row 0, column 0. Otherwise the
        /// caret goes to the row whose source and destination numbers both match, keeping the old
        /// column. With no match, FirstOrDefault gives row 0. The caret moves in the column that
        /// had focus before the rebuild.
        /// </summary>
        private void SetCaretPosition(string caretSrcRowNo, string caretDstRowNo, int column, Mileria.TextEditCtrl.ViewColumn viewColumn)
        {
            int setLine = 0;

            // 表示先頭に対応するキャレット位置に合わせる
            if (DisplayTop == caretSrcRowNo && DisplayTop == caretDstRowNo)
            {
                column = 0;
            }
            else
            {
                if (string.IsNullOrEmpty(caretSrcRowNo) && string.IsNullOrEmpty(caretDstRowNo))
                {
                    column = 0;
                }
                else
                {
                    setLine = this.RowNoList.FirstOrDefault(x => x.Value.Item1 == caretSrcRowNo && x.Value.Item2 == caretDstRowNo).Key;
                }
            }

            this.textEditCtrl.MoveCaret(setLine, column, viewColumn);
        }

        /// <summary>
        /// Same capture as GetCaretPosition, but for the top visible row, which GetTopRow gives as
        /// an index with no adjustment. Under the UnMatch filter on a common row, it looks only
        /// forward; when no later difference exists, it records DisplayBottom instead of looking
        /// back.
        /// </summary>
        private void GetTopRowNo(DisplayFilterType displayFilterType, ref string srcRowNo, ref string dstRowNo)
        {
            if (this.RowStatusList.Count == 0)
            {
                return;
            }

            int line = this.textEditCtrl.GetTopRow();
            int targetLineNo = -1;
            if (this.RowStatusList[(int)Status.Difference].Contains(line)
                || this.RowStatusList[(int)Status.OnlyLeft].Contains(line)
                || this.RowStatusList[(int)Status.OnlyRight].Contains(line))
            {
                if (this.RowNoList.ContainsKey(line))
                {
                    targetLineNo = line;
                }
                else
                {
                    return;
                }
            }
            else
            {
                if (displayFilterType == DisplayFilterType.UnMatch)
                {
                    targetLineNo = this.FindIndex(line + 1);
                    if (-1 == targetLineNo)
                    {
                        srcRowNo = DisplayBottom;
                        dstRowNo = DisplayBottom;
                        return;
                    }
                }
                else
                {
                    return;
                }
            }
            srcRowNo = this.RowNoList[targetLineNo].Item1;
            dstRowNo = this.RowNoList[targetLineNo].Item2;
        }

        /// <summary>
        /// DisplayTop and a pair of empty strings both scroll to row 0, and DisplayBottom passes
        /// int.MaxValue. Any other pair scrolls to the matching row, or to row 0 when none matches.
        /// </summary>
        private void SetTopRowNo(string dispSrcRowNo, string dispDstRowNo)
        {
            int setLine = 0;

            // 表示先頭に対応する表示状態に合わせる
            if (DisplayTop == dispSrcRowNo && DisplayTop == dispDstRowNo)
            {
                setLine = 0;
            }
            else
            {
                if (DisplayBottom == dispSrcRowNo && DisplayBottom == dispDstRowNo)
                {
                    setLine = int.MaxValue;
                }
                else
                {
                    if (string.IsNullOrEmpty(dispSrcRowNo) && string.IsNullOrEmpty(dispDstRowNo))
                    {
                        setLine = 0;
                    }
                    else
                    {
                        setLine = this.RowNoList.FirstOrDefault(x => x.Value.Item1 == dispSrcRowNo && x.Value.Item2 == dispDstRowNo).Key;
                    }
                }
            }

            this.textEditCtrl.SetTopRow(setLine);
        }

        /// <summary>
        /// Clears both maps held by the StDiffManager, then rebuilds them and the text for the
        /// given filter. The new texts and this control's DisplayFilterType are stored back on the
        /// diff manager. Line numbers, margin width and back colors are applied last, because all
        /// three read the rebuilt RowNoList and RowStatusList.
        /// </summary>
        private void SetDiffResult(DisplayFilterType displayFilterType)
        {
            this.RowNoList.Clear();
            this.RowStatusList.Clear();
            string srcViewLeftText = string.Empty;
            string srcViewRightText = string.Empty;
            this.FormatResult(ref srcViewLeftText, ref srcViewRightText, displayFilterType);
            this.SetResultText(srcViewLeftText, srcViewRightText);

            //このメソッドを実施する箇所に限っては、こちらの差分を直接参照する
            var diffAccess = this.ImageManager.DiffManager as StDiffManager;
            diffAccess.DispFilterType = this.DisplayFilterType;
            diffAccess.SrcText = srcViewLeftText;
            diffAccess.DstText = srcViewRightText;

            SetResultLineNumbers(this.RowNoList);
            SetLineNumberMarginWidth();//[9WS-0014-0055]行番号が変わるたびにサイズを計算し直す
            SetResultLineBackColors();
        }

        private void FormatResult(ref string srcText, ref string dstText, DisplayFilterType displayFilterType)
        {
            // The four status buckets start empty but present, so later lookups by Status find a
            // list unless the callee replaces them.
            Dictionary<int, List<int>> statusList = new Dictionary<int, List<int>>(){
                    { (int)Status.Common, new List<int>() },
                    { (int)Status.Difference, new List<int>() },
                    { (int)Status.OnlyLeft, new List<int>() },
                    { (int)Status.OnlyRight, new List<int>() }
                    };

            List<Dictionary<string, string>> compared = new List<Dictionary<string, string>>();
            Dictionary<int, System.Tuple<string, string>> rowNoList = new Dictionary<int, System.Tuple<string, string>>();

            // Each tuple becomes a dictionary with SrcText, DestText and ResultStatus keys. The
            // status is written as a decimal string; for example, status 2 becomes "2".
            foreach (Tuple<string, string, int> item in this.ComparedList)
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("SrcText", item.Item1);
                dic.Add("DestText", item.Item2);
                dic.Add("ResultStatus", item.Item3.ToString("D", CultureInfo.InvariantCulture));
                compared.Add(dic);
            }

            (this.ImageManager as StVerifyImageManager).FormatResult(compared, ref srcText, ref dstText, ref statusList, ref rowNoList, displayFilterType);
            // The rebuilt status buckets and row map replace the ones on the StDiffManager.
            // Everything that reads RowStatusList or RowNoList afterwards sees the new filter's
            // rows.
            this.RowStatusList = statusList;
            (this.ImageManager.DiffManager as StDiffManager).RowNoList = rowNoList;
        }


        /// <summary>
        /// ズーム種別ボタンのEnable/Disable切り替え
        /// </summary>
        protected override void ChangeModifyZoomButton()
        {
            base.ChangeModifyZoomButton();

            //ST用では機能削除済みのため、常に使用不可能とする
            this.BtnAlignWidthZoom.Enabled = false;
        }

        /// <summary>
        /// 全部反映(1行単位のマージに成功するか、全行が成功または無変更)するまで継続して行うメソッド
        /// </summary>
        /// <param name="sender">発行元</param>
        /// <param name="e">引数</param>
        protected override void OnMergeAll(object sender, EventArgs e)
        {
            //SilverLight版修正履歴#4440に基づき性能測定時のみ使用
            Stopwatch sw = new Stopwatch();
            // The elapsed time of the confirmation and merge is written to Trace in milliseconds.
            sw.Start();

            Cursor previousCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            // The merge runs only if the user confirms.
            if (this.ShowConfirmMergeAll())
            {
                this.Merge(MergeType.All);
            }

            Cursor.Current = previousCursor;

            sw.Stop();
            Trace.WriteLine("■TALDERO_OnMergeAll:" + sw.ElapsedMilliseconds + "ms");
        }


        protected override void OnMergeSelecting(object sender, EventArgs e)
        {
            this.Merge(MergeType.Selection);
        }


        protected override unsafe bool Merge(MergeType type)
        {
            bool ret = false;

            string inputArgs;
            // The argument string and the number of differences to merge are built from the merge
            // type, filter and caret row. Counts above MaxMergeDiffCounts are refused with a
            // message before anything is sent.
            int mergeCount = this.ImageManager.GetMergeArg(type, this.DisplayFilterType, out inputArgs, this.GetDocumentPositionLine);
            if (MaxMergeDiffCounts < mergeCount)
            {
                Win32Wrapper.ShowMessageBoxForeground(string.Format(Mileria.Taldero.Properties.Resources.ErrorMessageMergeLineUpperLimitExceeded, MaxMergeDiffCounts, ErrorCodes.ErrorMessageMargeFailed, mergeCount), Mileria.Taldero.Properties.Resources.MessageTitleCommon, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, DialogResult.OK);
                return ret;
            }

            Mileria.Taldero.CLI.Progress.PrintProgress prog = null;

            try
            {
                //アプリインスタンスが生きていて(タスクバーに出力していて)、
                //全部反映である場合にのみ進捗表示を行う
                if (this.FindForm().ShowInTaskbar == true && MergeType.All == type)
                {
                    prog = new Mileria.Taldero.CLI.Progress.PrintProgress();
                    // fixed pins the resource string so its characters can be passed to
                    // BeginProcess as a char pointer; the pointer is valid only inside this block.
                    fixed (char* message = Mileria.Taldero.Properties.Resources.InfomationMessageMergingData)
                    {
                        prog.BeginProcess(message);
                    }
                }

                // Two separate temp XML paths receive the merged source and destination files.
                string srcFilePath = this.GetTempXmlFile();
                string dstFilePath = this.GetTempXmlFile();

                int result = Win32Wrapper.SendMergeMessage(this.ImageManager.VerifyInfo, srcFilePath, dstFilePath, inputArgs);
                if (type == MergeType.All)
                {
                    this.LastMergeRequest = MergeRequestType.AllMerge;
                }
                else
                {
                    // Splits on '(' into at most three parts and reads the first character of the
                    // second part. For example, "x(Yz(w" gives "Y". A second part shorter than two
                    // characters leaves LastMergeRequest unchanged. SetInitialImageCursor later
                    // reads this value from the previous control to restore the caret.
                    string[] split = inputArgs.Split(new char[] { '(' }, 3);
                    //先頭は必ず「選択行」(var.:{選択行}/(ADD/DEL/KEEP){カーソル位置})であるのでCheckしない
                    //カーソル位置が不正な状態(文字列が1文字未満)であれば指定が不正である
                    if (1 < split.Length && 1 < split[1].Length)
                    {
                        //先頭で抑止している
                        string mergeArgSymbol = split[1].Substring(0, 1);
                        if (MergeRequestSymbol.Insert == mergeArgSymbol)
                        {
                            //[ADD]を渡しているはず
                            this.LastMergeRequest = MergeRequestType.SelectMergeInsert;
                        }
                        else if (MergeRequestSymbol.Delete == mergeArgSymbol)
                        {
                            //[DEL]を渡しているはず
                            this.LastMergeRequest = MergeRequestType.SelectMergeDelete;
                        }
                        else
                        {
                            //[KEEP]を渡しているはず
                            this.LastMergeRequest = MergeRequestType.SelectMergeChange;
                        }
                    }
                }

                // A result of 1 points VerifyInfo at the new temp files and refreshes the tab
                // page. Any other result shows the merge-failed message.
                if (1 == result)
                {
                    this.ImageManager.VerifyInfo.SrcFilePath = srcFilePath;
                    this.ImageManager.VerifyInfo.DstFilePath = dstFilePath;
                    (this.ParentForm as VerifyImageViewForm).RefreshTabPage(this.ImageManager.VerifyInfo);
                }
                else
                {
                    Win32Wrapper.ShowMessageBoxForeground(string.Format(Mileria.Taldero.Properties.Resources.ErrorMessageMergeFailed, ErrorCodes.ErrorMessageMargeFailed), Mileria.Taldero.Properties.Resources.MessageTitleCommon, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, DialogResult.OK);
                }
                this.DeleteTempXmlFile(srcFilePath);
                this.DeleteTempXmlFile(dstFilePath);
            }
            finally
            {
                // The progress display is ended and disposed even when the send throws.
                if (null != prog)
                {
                    prog.EndProcess();
                    prog.Dispose();
                    prog = null;
                }
            }
            return ret;
        }

        ///**************************************************************
        // * MergeModeSwitchingが押された場合、および選択行をマージした場合に呼ばれるメソッド
        // **************************************************************/
        protected override void ChangeModifyMergeButton()
        {
            // All three merge buttons are disabled when there is no displayed row, no unmatched
            // row, or merging is not enabled.
            if (!ImageManager.HasDisplayRow || 
                ImageManager.DiffManager.ResultTotalUnmatchNum == 0 || 
                !this.IsMergeEnabled)
            {
                this.BtnMargeModeSwitching.Enabled = false;
                this.BtnMargeAll.Enabled = false;
                this.BtnMargeSelecting.Enabled = false;
                return;
            }

            // 全部反映[Merge]はマージ切り替えボタン[]が押されていないと不可
            this.BtnMargeAll.Enabled = this.BtnMargeModeSwitching.Checked;

            int currentRow = GetDocumentPositionLine;

            // Find returns 0 when the row is absent, so Contains confirms the caret really is on a
            // common row. For example, with no common rows, caret row 0 gives Find 0, Contains is
            // false, and the row is not treated as common.
            var mergeRootIndex = RowStatusList[(int)Status.Common].Find(x => x == currentRow);
            if (currentRow == mergeRootIndex && RowStatusList[(int)Status.Common].Contains(mergeRootIndex))
            {
                this.BtnMargeSelecting.Enabled = false;
                return;
            }
            // 選択行を反映[Merge]はマージ切り替えボタン[]が押されていないと不可
            this.BtnMargeSelecting.Enabled = this.BtnMargeModeSwitching.Checked;
        }

        protected override void UpdateToolBarButtonStatus()
        {
            base.UpdateToolBarButtonStatus();

            //ST用では機能削除済みのため、常に使用不可能とする
            this.BtnAlignWidthPrint.Enabled = false;
        }

        /// <summary>
        /// 行数表示領域のサイズを再計算して変更します
        /// </summary>
        protected void SetLineNumberMarginWidth()
        {
            //現状のマネージャーを見る限り、このプロパティは予め確保する領域のサイズを変更するだけの方法なので
            //常に計算し直す必要がある
            if (DisplayFilterType.All == this.DisplayFilterType)
            {
                textEditCtrl.SetLineNumberMarginWidth(this.DefaultLineNumberMarginWidth, Mileria.TextEditCtrl.ViewColumn.Left);
                textEditCtrl.SetLineNumberMarginWidth(this.DefaultLineNumberMarginWidth, Mileria.TextEditCtrl.ViewColumn.Right);
            }
            else
            {
                //SCG版検証スレッド471で変更
                //「*」は取得しない
                //Win32APIが桁数/10(切り捨て)と、*10+20を与えてくるので計算で正しいものになるように補正する
                int newWidth = textEditCtrl.MeasureLineNumberMarginWidth(this.ComparedList.Count.ToString().Length, Mileria.TextEditCtrl.ViewColumn.Left);
                newWidth = (this.DefaultLineNumberMarginWidth > newWidth) ? this.DefaultLineNumberMarginWidth : newWidth;
                textEditCtrl.SetLineNumberMarginWidth(newWidth, Mileria.TextEditCtrl.ViewColumn.Left);
                textEditCtrl.SetLineNumberMarginWidth(newWidth, Mileria.TextEditCtrl.ViewColumn.Right);
            }
        }

        /// <summary>
        /// Acts only in MergeEdit mode and never while a call is already running. A selection that
        /// begins exactly one row above the caret is kept as the target; otherwise the caret row
        /// itself is selected. Example: caret row 6 with a selection beginning at 5 selects row 5,
        /// while a selection beginning at 6 selects row 6. The selection merge button is then
        /// disabled on a common row and enabled otherwise.
        /// </summary>
        private void SetMergeTarget(Mileria.TextEditCtrl.ViewColumn viewColumn)
        {
            if (MergeEditMode == MergeEditMode.MergeEdit && !this.MergeTargetSetting)
            {
                this.MergeTargetSetting = true;

                //マージを開始したのか、左右の表示を切り替えただけなのかで処理を分ける
                int currentRow = this.textEditCtrl.GetDocumentPositionLine(viewColumn);
                Mileria.TextEditCtrl.Range range = this.textEditCtrl.GetSelectedRange(viewColumn);
                if (range.Begin.Row != currentRow
                    && range.Begin.Row == currentRow - 1)
                {
                    //マージ機構継続時
                    this.SelectLine(range.Begin.Row);
                    currentRow = range.Begin.Row;
                }
                else
                {
                    //マージ機構開始時
                    this.SelectLine(currentRow);
                }
                var mergeRootIndex = RowStatusList[(int)Status.Common].Find(x => x == currentRow);
                if (currentRow == mergeRootIndex && RowStatusList[(int)Status.Common].Contains(mergeRootIndex))
                {
                    this.BtnMargeSelecting.Enabled = false;
                }
                else
                {
                    this.BtnMargeSelecting.Enabled = true;
                }

                this.MergeTargetSetting = false;
            }
        }
    }
}

/*
 * Shows left/right comparison results in a six-column C1FlexGrid. Row 0 is the header, row 1 is an
 * editable filter row, and each entry of GridItemDiff.DiffResultList fills one row from row 2 on.
 * UpdateDisplaySwitching builds the view in a fixed order: cell styles, status bar, grid shape and
 * filter row, data rows with their styles and counters, then column widths; derived classes supply
 * titles, difference-item strings, widths and jump information through the virtual hooks at the
 * end. Filter edits update history lists and Last* indexes, and DoFilt recomputes row visibility
 * from all five filters together. Zoom rescales the font and column widths from
 * ImageManager.DiffManager.Scale, and the print and export paths forward PrintDocument events by
 * reflection to the grid's own print document, so SetPrintDocumentEvents must fill the MethodInfo
 * fields before any of those paths run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Mileria.Taldero.VerifyData
{
    /// <summary>
    /// グリッド比較結果表示ユーザコントロール
    /// </summary>
    public class GridItemDrawUserControl : DrawUserControl
    {
        #region 定数

        /// <summary>
        /// No.カラムNo
        /// </summary>
        protected const int ColNoTitle = 0;

        /// <summary>
        /// 名称カラムNo
        /// </summary>
        protected const int ColNoItmeName = 1;

        /// <summary>
        /// 差異項目カラムNo
        /// </summary>
        protected const int ColNoDiffSub = 2;

        /// <summary>
        /// 左側カラムNo
        /// </summary>
        protected const int ColNoSrc = 3;

        /// <summary>
        /// 右側カラムNo
        /// </summary>
        protected const int ColNoDst = 4;

        /// <summary>
        /// 差分結果カラムNo
        /// </summary>
        protected const int ColNoResult = 5;

        /// <summary>
        /// カラム数
        /// </summary>
        protected const int ColCount = 6;

        /// <summary>
        /// フィルタ行RowNo
        /// </summary>
        protected const int RowNoFilter = 1;

        /// <summary>
        /// 表フォント名
        /// </summary>
        protected const string FontName = "MS Shell Dlg";

        /// <summary>
        /// 表フォントサイズ
        /// </summary>
        protected const float FontSize = 9;

        /// <summary>
        /// サイズ調整用の最大の通し番号
        /// </summary>
        protected const string MaxRowNum = "99999";

        /// <summary>
        /// ミリに対するインチに対する分割数
        /// </summary>
        private const float MillimeterToInchDiv100 = 3.937f;

        /// <summary>
        /// 差分表表示開始点X
        /// </summary>
        private const float BodyOffsetX = 5;

        /// <summary>
        /// 差分表表示開始点Y
        /// </summary>
        private const float BodyOffsetY = 5;

        /// <summary>
        /// 最大COMMENT番号
        /// </summary>
        protected const int MaxCommentNum = 16;

        /// <summary>
        /// 標準倍率
        /// </summary>
        protected const int DefaultScale = 100;

        /// <summary>
        /// カラム幅の固定加算値
        /// </summary>
        protected const int ColWidthFixed = 5;
        #endregion 定数

        #region メンバ変数
        #region Style
        /// <summary>
        /// 標準スタイル
        /// </summary>
        protected C1.Win.C1FlexGrid.CellStyle CellStyleUnMatch;

        /// <summary>
        /// 左側のみ存在スタイル
        /// </summary>
        protected C1.Win.C1FlexGrid.CellStyle CellStyleSourceOnly;

        /// <summary>
        /// 右側のみ存在スタイル
        /// </summary>
        protected C1.Win.C1FlexGrid.CellStyle CellStyleDestinationOnly;

        /// <summary>
        /// 左右不一致スタイル
        /// </summary>
        protected C1.Win.C1FlexGrid.CellStyle CellStyleInconsistency;

        /// <summary>
        /// 名称フィルタ行スタイル
        /// </summary>
        protected C1.Win.C1FlexGrid.CellStyle CellStyleItemNameFilter;

        /// <summary>
        /// 差異項目フィルタ行スタイル
        /// </summary>
        protected C1.Win.C1FlexGrid.CellStyle CellStyleDiffSubFilter;

        /// <summary>
        /// 左側フィルタ行スタイル
        /// </summary>
        protected C1.Win.C1FlexGrid.CellStyle CellStyleSrcFilter;

        /// <summary>
        /// 右側フィルタ行スタイル
        /// </summary>
        protected C1.Win.C1FlexGrid.CellStyle CellStyleDstFilter;

        /// <summary>
        /// 差分結果フィルタ行スタイル
        /// </summary>
        protected C1.Win.C1FlexGrid.CellStyle CellStyleResultFilter;

        /// <summary>
        /// 行センタリングスタイル
        /// </summary>
        protected C1.Win.C1FlexGrid.CellStyle CellStyleAlignCenter;
        #endregion

        /// <summary>
        /// Set by OnKeyDown for Enter or Ctrl+M and cleared by the next OnKeyPress, which then also
        /// marks that key press handled, so the key is consumed at both the key-down and the
        /// key-press stage.
        /// </summary>
        protected bool IsEditKey = false;

        #region PrintOption
        // OnBeginPrint / OnEndPrint / OnPrintPage / OnQueryPagesSettings メソッドのMethodInfo情報
        protected MethodInfo miOnBeginPrint;
        /// <summary>
        /// With miOnBeginPrint above, these hold the non-public PrintDocument raisers OnEndPrint,
        /// OnPrintPage and OnQueryPageSettings, found by SetPrintDocumentEvents. Every print and
        /// export path calls them through Invoke on the grid's PrintParameters.PrintDocument, so
        /// they are null until SetPrintDocumentEvents has run.
        /// </summary>
        protected MethodInfo miOnEndPrint;
        protected MethodInfo miOnPrintPage;
        protected MethodInfo miOnQueryPageSettings;

        #endregion PrintOption

        #region フィルタ
        /// <summary>
        /// Bit set of the result kinds present in the data, ORed in by SetDiffResultType: 1
        /// UnMatch, 8 SourceOnly, 4 DestinationOnly, 16 Inconsistency, 32 SrcInconsistency, 64
        /// DstInconsistency. SetResultComboList reads it so the result filter offers only kinds
        /// that occur. These literals are separate from the DiffTypeKind values that DoFiltResult
        /// ORs together.
        /// </summary>
        protected int BitDiffResult;
        /// <summary>
        /// Name filter strings in the order they were typed. The name filter combo list shows them
        /// newest first, so OnValidateEdit maps a selected combo index back as Count - 1 -
        /// SelectedIndex. Example: after typing A and then B the list is |B|A|, and selecting index
        /// 0 gives 2 - 1 - 0 = 1, which is B.
        /// </summary>
        protected List<string> HistoryListItemName = new List<string>();
        /// <summary>
        /// One selectable difference-item choice; CommentNumber says which numbered comment is
        /// meant when DiffSub is COMMENT and is 0 by default.
        /// </summary>
        protected struct HistoryDiffSub
        {
            public DiffSubType DiffSub;
            public int CommentNumber;
            public HistoryDiffSub(DiffSubType type, int num = 0)
            {
                DiffSub = type;
                CommentNumber = num;
            }
        }
        /// <summary>
        /// Fixed difference-item choices, filled here by SetDiffSubComment with one COMMENT entry
        /// per set comment bit in ascending number order. A LastIndexDiffSub below its Count
        /// selects one exact entry, while a larger index makes DoFiltDiffSub use the free text in
        /// LastStringDiffSub.
        /// </summary>
        protected List<HistoryDiffSub> HistoryListDiffSub = new List<HistoryDiffSub>();
        /// <summary>
        /// Left-column filter strings, kept like HistoryListItemName: appended when typed and
        /// reached newest-first through the combo list.
        /// </summary>
        protected List<string> HistoryListSrc = new List<string>();
        /// <summary>
        /// Right-column filter strings, kept the same way as HistoryListSrc.
        /// </summary>
        protected List<string> HistoryListDst = new List<string>();
        /// <summary>
        /// Result kinds offered in the result filter, appended by SetResultComboList in the fixed
        /// order UnMatch, SourceOnly, DestinationOnly, Inconsistency, SrcInconsistency,
        /// DstInconsistency for the kinds present. As with HistoryListDiffSub, an index at or past
        /// its Count means a typed pattern held in LastStringResult.
        /// </summary>
        protected List<DiffTypeKind> HistoryListResult = new List<DiffTypeKind>();

        /// <summary>
        /// Index of the active filter in each history list, or -1 for no filter. OnStartEdit,
        /// OnAfterEdit and OnLeaveEdit test for -1 to decide whether the grey placeholder is shown,
        /// and OnValidateEdit skips refiltering when the new index equals the stored one.
        /// </summary>
        protected int LastIndexItemName = -1;
        protected int LastIndexDiffSub = -1;
        /// <summary>
        /// Text last confirmed in the difference-item filter cell; DoFiltDiffSub matches it with
        /// GridFilter against every history entry when LastIndexDiffSub points past the end of
        /// HistoryListDiffSub.
        /// </summary>
        protected string LastStringDiffSub = "";
        protected int LastIndexSrc = -1;
        protected int LastIndexDst = -1;
        protected int LastIndexResult = -1;
        /// <summary>
        /// Text last confirmed in the result filter cell, used by DoFiltResult in the same way when
        /// LastIndexResult points past HistoryListResult.
        /// </summary>
        protected string LastStringResult = "";
        #endregion フィルタ

        /// <summary>
        /// 行の高さ調整対象の行リスト
        /// </summary>
        protected readonly List<int> MultiLineList = new List<int>();

        /// <summary>
        /// Jump information captured at right mouse-down or by SetContextmenuJumpTarget. An empty
        /// value makes HasContextmenuJumpTarget return false; Jump passes it to JumpToGXW3Body.
        /// </summary>
        protected string MouseDownJumpInfo;

        /// <summary>
        /// レポート出力前のフォーカス枠
        /// </summary>
        private C1.Win.C1FlexGrid.FocusRectEnum FocusRect;

        /// <summary>
        /// レポート出力前のスクロール位置
        /// </summary>
        private System.Drawing.Point ScrollPosition;
        #endregion メンバ変数

        #region Property
        /// <summary>
        /// The focus target is the same grid that GetResultView returns.
        /// </summary>
        public override object FocusObject
        {
            get { return FlexGridCtrl; }
        }

        /// <summary>
        /// 差分処理管理操作クラスの取得
        /// </summary>
        protected GridItem.GridItemDiffManager GridItemDiff
        {
            // The as cast yields null when the current DiffManager is not a GridItemDiffManager.
            // The methods here dereference it without a null check, so this control needs that
            // manager type.
            get { return ImageManager.DiffManager as GridItem.GridItemDiffManager; }
        }

        /// <summary>
        /// フィルター行文字色
        /// </summary>
        protected Color ForceColorNoFiler = Color.Gray;
        /// <summary>
        /// Black marks a filter cell that is being edited or holds an active filter;
        /// ForceColorNoFiler's grey marks the placeholder text. OnMouseEnterCell compares the cell
        /// style's ForeColor with these two colours to choose the tooltip, so the colours also
        /// carry the filter state.
        /// </summary>
        protected Color ForceColorFiler = Color.Black;
        /// <summary>
        /// Light grey border shared by the result styles and the filter styles created in
        /// SetCellStyle.
        /// </summary>
        protected Color BorderColor = Color.FromArgb(240, 240, 240);
        #endregion Property

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GridItemDrawUserControl()
        {
            // Builds the grid and rewires the inherited layout. The rows and styles are filled by
            // UpdateDisplaySwitching, not here.
            InitializeComponent();
        }

        /// <summary>
        /// GetResultView(Override)
        /// </summary>
        /// <returns>自身のユーザーコントロールリストを返却</returns>
        public override List<Control> GetResultView()
        {
            // Only the grid is exposed as the result view.
            return new List<Control>()
            {
                this.c1FlexGrid
            };
        }



        /// <summary>
        /// グリッドのセルスタイルを設定する
        /// </summary>
        protected void SetCellStyle()
        {
            #region UnMatch
            // Styles are added to the grid's style collection by name and kept in fields so that
            // SetDiffResultType and SetFlexGrid can assign them. The four result styles take their
            // background colour from IniFileEntity and end long text with an ellipsis.
            this.CellStyleUnMatch = this.FlexGridCtrl.Styles.Add("UnMatch");
            this.CellStyleUnMatch.BackColor = Entity.IniFileEntity.Instance.DiffColor;
            this.CellStyleUnMatch.Border.Color = this.BorderColor;
            this.CellStyleUnMatch.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;    // 左中央
            this.CellStyleUnMatch.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            #endregion

            #region SourceOnly
            this.CellStyleSourceOnly = this.FlexGridCtrl.Styles.Add("SourceOnly");
            this.CellStyleSourceOnly.BackColor = Entity.IniFileEntity.Instance.DelColor;
            this.CellStyleSourceOnly.Border.Color = this.BorderColor;
            this.CellStyleSourceOnly.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;    // 左中央
            this.CellStyleSourceOnly.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            #endregion

            #region DestinationOnly
            this.CellStyleDestinationOnly = this.FlexGridCtrl.Styles.Add("DestinationOnly");
            this.CellStyleDestinationOnly.BackColor = Entity.IniFileEntity.Instance.AddColor;
            this.CellStyleDestinationOnly.Border.Color = this.BorderColor;
            this.CellStyleDestinationOnly.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;    // 左中央
            this.CellStyleDestinationOnly.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            #endregion

            #region Inconsistency
            this.CellStyleInconsistency = this.FlexGridCtrl.Styles.Add("Inconsistency");
            this.CellStyleInconsistency.BackColor = Entity.IniFileEntity.Instance.IncColor;
            this.CellStyleInconsistency.Border.Color = this.BorderColor;
            this.CellStyleInconsistency.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;    // 左中央
            this.CellStyleInconsistency.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            #endregion

            #region FilterCell
            // Each filter column gets its own style, so OnStartEdit and OnAfterEdit can switch one
            // column's ForeColor between grey and black without touching the others. ComboList
            // gives the cell a drop-down, which OnValidateEdit grows by prepending typed entries.
            this.CellStyleItemNameFilter = this.FlexGridCtrl.Styles.Add("ItemNameFilter");
            this.CellStyleItemNameFilter.ForeColor = ForceColorNoFiler;
            this.CellStyleItemNameFilter.ComboList = "|";
            this.CellStyleItemNameFilter.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;    // 左中央
            this.CellStyleItemNameFilter.Border.Color = this.BorderColor;
            this.CellStyleItemNameFilter.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;

            this.CellStyleDiffSubFilter = this.FlexGridCtrl.Styles.Add("DiffSubFilter");
            this.CellStyleDiffSubFilter.ForeColor = ForceColorNoFiler;
            // The difference-item choices come from the derived class through SetDiffSubComboList.
            // The result filter below gets its list only later, in UpdateDiffResults, once the
            // result kinds present are known.
            this.CellStyleDiffSubFilter.ComboList = this.SetDiffSubComboList();
            this.CellStyleDiffSubFilter.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;    // 左中央
            this.CellStyleDiffSubFilter.Border.Color = this.BorderColor;
            this.CellStyleDiffSubFilter.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;

            this.CellStyleSrcFilter = this.FlexGridCtrl.Styles.Add("ScrFilter");
            this.CellStyleSrcFilter.ForeColor = ForceColorNoFiler;
            this.CellStyleSrcFilter.ComboList = "|";
            this.CellStyleSrcFilter.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;    // 左中央
            this.CellStyleSrcFilter.Border.Color = this.BorderColor;
            this.CellStyleSrcFilter.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;

            this.CellStyleDstFilter = this.FlexGridCtrl.Styles.Add("DstFilter");
            this.CellStyleDstFilter.ForeColor = ForceColorNoFiler;
            this.CellStyleDstFilter.ComboList = "|";
            this.CellStyleDstFilter.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;    // 左中央
            this.CellStyleDstFilter.Border.Color = this.BorderColor;
            this.CellStyleDstFilter.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;

            this.CellStyleResultFilter = this.FlexGridCtrl.Styles.Add("ResultFilter");
            this.CellStyleResultFilter.ForeColor = ForceColorNoFiler;
            this.CellStyleResultFilter.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;    // 左中央
            this.CellStyleResultFilter.Border.Color = this.BorderColor;
            this.CellStyleResultFilter.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;

            this.CellStyleAlignCenter = this.FlexGridCtrl.Styles.Add("AlignCenter");
            this.CellStyleAlignCenter.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            #endregion FilterCell
        }

        /// <summary>
        /// 差異者項のコメント設定
        /// </summary>
        protected string SetDiffSubComment()
        {
            // Walks comment numbers 1 to MaxCommentNum and tests bit n - 1 of BitCommentNum. For
            // each set bit it records a COMMENT history entry and prepends that comment's title.
            // Example: BitCommentNum 5 (bits 0 and 2) adds comments 1 and 3 to HistoryListDiffSub
            // in that order and returns T3|T1|, where T1 and T3 are the titles. The list is
            // therefore reversed relative to the history, which matches the Count - 1 -
            // SelectedIndex mapping in OnValidateEdit.
            string strList = string.Empty;

            int bitCommonly = this.GridItemDiff.BitCommentNum;
            for (int commentNum = 1; commentNum <= MaxCommentNum; commentNum++)
            {
                int bit = (1 << (commentNum - 1));
                if (bit == (bit & bitCommonly))
                {
                    string commentName = string.Empty;
                    if (ImageManager.VerifyInfo.DicCmntTitle.TryGetValue(commentNum, out commentName))
                    {
                        HistoryListDiffSub.Add(new HistoryDiffSub(DiffSubType.COMMENT, commentNum));
                        strList = commentName + "|" + strList;
                    }
                    else
                    {
                        // A set bit with no entry in DicCmntTitle ends the walk with an exception;
                        // history entries already added for lower numbers stay in the list.
                        throw new System.Exception();
                    }
                }
            }
            return strList;
        }

        /// <summary>
        /// グリッドを設定する
        /// </summary>
        protected void SetFlexGrid()
        {
            // 編集オプション
            this.FlexGridCtrl.EditOptions = C1.Win.C1FlexGrid.EditFlags.AutoEdit; // コードを記述すると入力が開始される
            this.FlexGridCtrl.ShowThemedHeaders = C1.Win.C1FlexGrid.ShowThemedHeadersEnum.Both;

            // 外観
            FlexGridCtrl.Font = CreateFontBody();
            FlexGridCtrl.ForeColor = Color.Black;
            // Rows.Fixed = 1 keeps only row 0 as the fixed header. Row 1 is the filter row, the
            // one row left editable below, and data starts at row 2.
            this.FlexGridCtrl.Rows.Fixed = RowNoFilter;
            this.FlexGridCtrl.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None; // ソート抑止
            this.FlexGridCtrl.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None; // ドラッグ抑止
            this.FlexGridCtrl.AutoClipboard = false;
            this.FlexGridCtrl.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;  // 行選択
            this.FlexGridCtrl.Cols[ColNoTitle].AllowResizing = false;
            this.FlexGridCtrl.Cols.Count = ColCount;
            // Two extra rows hold the header and the filter row, so result i lives at row i + 2.
            // An empty DiffResultList still leaves both rows.
            this.FlexGridCtrl.Rows.Count = GridItemDiff.DiffResultList.Count + 2;

            this.FlexGridCtrl.Rows[RowNoFilter].AllowEditing = true;
            // フィルタ行
            for (int i = ColNoItmeName; i < ColCount; i++)
            {
                // Columns 1 to 5 get the placeholder text and their own filter style; column 0 of
                // the filter row is left as it is.
                FlexGridCtrl[RowNoFilter, i] = Mileria.Taldero.Properties.Resources.IDS_GRIDITEM_FILTERCONDITION;
                switch (i)
                {
                    case ColNoItmeName:
                        FlexGridCtrl.SetCellStyle(RowNoFilter, i, this.CellStyleItemNameFilter);
                        break;
                    case ColNoDiffSub:
                        FlexGridCtrl.SetCellStyle(RowNoFilter, i, this.CellStyleDiffSubFilter);
                        break;
                    case ColNoSrc:
                        FlexGridCtrl.SetCellStyle(RowNoFilter, i, this.CellStyleSrcFilter);
                        break;
                    case ColNoDst:
                        FlexGridCtrl.SetCellStyle(RowNoFilter, i, this.CellStyleDstFilter);
                        break;
                    case ColNoResult:
                        FlexGridCtrl.SetCellStyle(RowNoFilter, i, this.CellStyleResultFilter);
                        break;
                }
            }

            // Column titles come from the derived class and are written after the column and row
            // counts are set.
            this.SetColTitle();
        }

        /// <summary>
        /// ボディ部のフォントを作成する
        /// </summary>
        /// <returns>ボディ部のフォント</returns>
        protected Font CreateFontBody()
        {
            // The point size is FontSize times Scale / 100: at Scale 150 the body font is 9 * 150
            // / 100 = 13.5 points. The float constant keeps the product fractional even though
            // Scale is an integer.
            return new System.Drawing.Font(FontName, FontSize * ImageManager.DiffManager.Scale / 100);
        }

        /// <summary>
        /// 比較結果更新
        /// </summary>
        protected void UpdateDiffResults()
        {
            // Copies result i into row i + 2 with caption i + 1 and locks the row against editing.
            // SetDiffResultType adds the result text, row style, BitDiffResult bit and counters.
            // AdjustDiffResult then lets a derived class adjust the entry; it receives the result
            // index, not the row number.
            for (int i = 0; i < GridItemDiff.DiffResultList.Count; ++i)
            {
                this.FlexGridCtrl.Rows[i + 2].AllowEditing = false;
                this.FlexGridCtrl.Rows[i + 2].Caption = (i + 1).ToString();
                this.FlexGridCtrl[i + 2, ColNoItmeName] = GridItemDiff.DiffResultList[i].ItemName;
                this.FlexGridCtrl[i + 2, ColNoDiffSub] = GetDiffSubString(GridItemDiff.DiffResultList[i].DiffSub, GridItemDiff.DiffResultList[i].CommentNumber);
                this.FlexGridCtrl[i + 2, ColNoSrc] = GridItemDiff.DiffResultList[i].SrcValue;
                this.FlexGridCtrl[i + 2, ColNoDst] = GridItemDiff.DiffResultList[i].DstValue;
                SetDiffResultType(i + 2, GridItemDiff.DiffResultList[i].ResultType);
                AdjustDiffResult(i);
            }
            // Inconsistency rows raise none of these counters, while SetDiffResultType adds
            // SrcInconsistency and DstInconsistency to ResultUnmatchNum, so the total counts those
            // two as unmatched. SetDiffResultType only increments the counters, and this sum is
            // recomputed from them.
            this.GridItemDiff.ResultTotalUnmatchNum = this.GridItemDiff.ResultUnmatchNum +
                this.GridItemDiff.ResultOnlySourceNum + this.GridItemDiff.ResultOnlyDestinationNum;

            // Built after the loop so that BitDiffResult already holds every result kind found in
            // the data.
            CellStyleResultFilter.ComboList = SetResultComboList();
        }

        /// <summary>
        /// 差分結果タイプにより、スタイル、字列、フィルターコンボリストを設定する
        /// </summary>
        /// <param name="rowNum">行Num</param>
        /// <param name="diffTypeKind">差分結果タイプ</param>
        protected void SetDiffResultType(int rowNum, DiffTypeKind diffTypeKind)
        {
            // Each kind sets the style of the whole row. The three inconsistency kinds share
            // CellStyleInconsistency and are told apart only by the result text and their
            // BitDiffResult bit. A kind not listed here gets an empty result text and keeps the
            // default row style.
            this.FlexGridCtrl[rowNum, ColNoResult] = GetDiffResultString(diffTypeKind);

            if (diffTypeKind == DiffTypeKind.UnMatch)
            {
                this.FlexGridCtrl.Rows[rowNum].Style = CellStyleUnMatch;
                BitDiffResult |= 1;
                GridItemDiff.ResultUnmatchNum++;
            }
            else if (diffTypeKind == DiffTypeKind.SourceOnly)
            {
                this.FlexGridCtrl.Rows[rowNum].Style = this.CellStyleSourceOnly;
                BitDiffResult |= 8;
                GridItemDiff.ResultOnlySourceNum++;
            }
            else if (diffTypeKind == DiffTypeKind.DestinationOnly)
            {
                this.FlexGridCtrl.Rows[rowNum].Style = this.CellStyleDestinationOnly;
                BitDiffResult |= 4;
                GridItemDiff.ResultOnlyDestinationNum++;
            }
            else if (diffTypeKind == DiffTypeKind.Inconsistency)
            {
                this.FlexGridCtrl.Rows[rowNum].Style = this.CellStyleInconsistency;
                BitDiffResult |= 16;
            }
            else if (diffTypeKind == DiffTypeKind.SrcInconsistency)
            {
                this.FlexGridCtrl.Rows[rowNum].Style = this.CellStyleInconsistency;
                BitDiffResult |= 32;
                GridItemDiff.ResultUnmatchNum++;
            }
            else if (diffTypeKind == DiffTypeKind.DstInconsistency)
            {
                this.FlexGridCtrl.Rows[rowNum].Style = this.CellStyleInconsistency;
                BitDiffResult |= 64;
                GridItemDiff.ResultUnmatchNum++;
            }
        }

        /// <summary>
        /// 差分結果の文字列を取得する
        /// </summary>
        /// <param name="diffType">差分結果タイプ</param>
        protected string GetDiffResultString(DiffTypeKind diffType)
        {
            // Maps a result kind to its resource text; any other kind gives string.Empty.
            string stringDiffType = string.Empty;

            if (diffType == DiffTypeKind.UnMatch)
            {
                stringDiffType = Mileria.Taldero.Properties.Resources.Unmatch;
            }
            else if (diffType == DiffTypeKind.SourceOnly)
            {
                stringDiffType = Mileria.Taldero.Properties.Resources.IDS_DIFFRESULT_SOURCEONLY;
            }
            else if (diffType == DiffTypeKind.DestinationOnly)
            {
                stringDiffType = Mileria.Taldero.Properties.Resources.IDS_DIFFRESULT_DESTINATIONONLY;
            }
            else if (diffType == DiffTypeKind.Inconsistency)
            {
                stringDiffType = Mileria.Taldero.Properties.Resources.IDS_DIFFRESULT_INCONSISTENCY;
            }
            else if (diffType == DiffTypeKind.SrcInconsistency)
            {
                stringDiffType = Mileria.Taldero.Properties.Resources.IDS_DIFFRESULT_SRCINCONSISTENCY;
            }
            else if (diffType == DiffTypeKind.DstInconsistency)
            {
                stringDiffType = Mileria.Taldero.Properties.Resources.IDS_DIFFRESULT_DSTINCONSISTENCY;
            }

            return stringDiffType;
        }

        /// <summary>
        /// 差分のコンボリストを設定する
        /// </summary>
        protected string SetResultComboList()
        {
            // Tests the bits in the fixed order UnMatch, SourceOnly, DestinationOnly,
            // Inconsistency, SrcInconsistency, DstInconsistency. Each kind present is appended to
            // HistoryListResult and its text is prepended to the list. Example: BitDiffResult 9 (1
            // | 8) gives the history [UnMatch, SourceOnly] and the list |SourceOnly text|UnMatch
            // text|. With those two items, picking index 0 maps to 2 - 1 - 0 = 1, which is
            // SourceOnly.
            string strList = string.Empty;

            if (1 == (1 & BitDiffResult))
            {
                HistoryListResult.Add(DiffTypeKind.UnMatch);
                strList = GetDiffResultString(DiffTypeKind.UnMatch) + "|" + strList;
            }

            if (8 == (8 & BitDiffResult))
            {
                HistoryListResult.Add(DiffTypeKind.SourceOnly);
                strList = GetDiffResultString(DiffTypeKind.SourceOnly) + "|" + strList;
            }

            if (4 == (4 & BitDiffResult))
            {
                HistoryListResult.Add(DiffTypeKind.DestinationOnly);
                strList = GetDiffResultString(DiffTypeKind.DestinationOnly) + "|" + strList;
            }

            if (16 == (16 & BitDiffResult))
            {
                HistoryListResult.Add(DiffTypeKind.Inconsistency);
                strList = GetDiffResultString(DiffTypeKind.Inconsistency) + "|" + strList;
            }

            if (32 == (32 & BitDiffResult))
            {
                HistoryListResult.Add(DiffTypeKind.SrcInconsistency);
                strList = GetDiffResultString(DiffTypeKind.SrcInconsistency) + "|" + strList;
            }

            if (64 == (64 & BitDiffResult))
            {
                HistoryListResult.Add(DiffTypeKind.DstInconsistency);
                strList = GetDiffResultString(DiffTypeKind.DstInconsistency) + "|" + strList;
            }
            strList = "|" + strList;
            return strList;
        }

        /// <summary>
        /// 表示文字列の幅サイズを計算する
        /// </summary>
        /// <param name="text">表示文字列</param>
        /// <returns>幅サイズ</returns>
        protected SizeF GetStringSize(string text)
        {
            // Measures with a fresh body font at the current scale, so the width follows the zoom.
            // Zoom uses it to size the title column from MaxRowNum.
            return this.CreateGraphics().MeasureString(text, CreateFontBody());
        }
        #region EventHandler

        /// <summary>
        /// 選択セル変更後
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">A System.EventArgs that contains the event data</param>
        private void OnAfterRowColChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // Recomputes the next and previous buttons for the new current row.
            ChangeModifyButton();
        }

        /// <summary>
        /// Gridクリックイベント
        /// </summary>
        /// <param name="jumpInfo">クリック行の比較結果情報</param>
        private int JumpToGXW3Body(string jumpInfo)
        {
            // Returns 0 when SendJumpMessage reports success and 1 otherwise, including when any
            // exception is caught. The form shows a wait cursor during the call, and the old
            // cursor is put back in finally. FindForm must return a form, because its Cursor is
            // read before the try.
            Form form = FindForm();
            Cursor preCursor = form.Cursor;

            try
            {
                form.Cursor = Cursors.WaitCursor;

                string windowName = string.Empty;
                string tableName = string.Empty;

                // The data type selects the target window and table. LabelFB, LabelFUN, LabelProg
                // and DevComment address the window named by SrcDataName with no table.
                // LabelGlobal and LabelStruct address a fixed titled window and pass SrcDataName
                // as the table. Any other data type sends empty window and table names.
                switch (ImageManager.VerifyInfo.DataType)
                {
                    case Utility.DataType.LabelFB:
                    case Utility.DataType.LabelFUN:
                    case Utility.DataType.LabelProg:
                    case Utility.DataType.DevComment:
                        windowName = ImageManager.VerifyInfo.SrcDataName;
                        break;

                    case Utility.DataType.LabelGlobal:
                        windowName = Mileria.Taldero.Properties.Resources.IDS_LABEL_TAB_TITLE_GLOBALLABEL;
                        tableName = ImageManager.VerifyInfo.SrcDataName;
                        break;

                    case Utility.DataType.LabelStruct:
                        windowName = Mileria.Taldero.Properties.Resources.IDS_LABEL_TAB_TITLE_STRUCT;
                        tableName = ImageManager.VerifyInfo.SrcDataName;
                        break;
                }

                string cellName = string.Empty;
                string itemName = jumpInfo;
                // The cell name is always empty, so only the item name from the jump info selects
                // the target.
                return Utility.Win32Wrapper.SendJumpMessage(windowName, tableName, cellName, itemName) ? 0 : 1;
            }
            catch
            {
            }
            finally
            {
                form.Cursor = preCursor;
            }
            return 1;
        }

        /// <summary>
        /// セル入力後検証イベント
        /// 編集中にフォーカスが外れても確定する。
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">A System.EventArgs that contains the event data</param>
        private void OnValidateEdit(object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e)
        {
            // Only filter-row edits through a combo editor are handled, since data rows have
            // editing turned off. The trimmed text is written back to the editor before
            // validation, so a stored filter never carries outer spaces.
            if (RowNoFilter == e.Row)
            {
                if (null != FlexGridCtrl.ComboBoxEditor)
                {
                    // プルダウンの検証
                    int targetIndex = -1;
                    this.ToolTipFlexGrid.Hide(this.FlexGridCtrl);

                    string str = FlexGridCtrl.Editor.Text.Trim();
                    FlexGridCtrl.Editor.Text = str;

                    // When GridFilter.CheckFilterRange rejects the text, a message is shown and
                    // the method returns before any history or Last* value changes, so the
                    // previous filter stays in force.
                    if (!GridFilter.CheckFilterRange(str))
                    {
                        Utility.Win32Wrapper.ShowMessageBoxForeground(Mileria.Taldero.Properties.Resources.ErrorMessageFilterCondition,
                            Mileria.Taldero.Properties.Resources.MessageTitleCommon, MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                            MessageBoxDefaultButton.Button1, DialogResult.OK);
                        return;
                    }

                    switch (e.Col)
                    {
                        case ColNoItmeName:
                            // A typed, non-empty value with nothing selected becomes a new history
                            // entry at the end of the list and at the front of the combo list, so
                            // its index is Count - 1. A selected item is mapped back through the
                            // reversed list. Empty text with nothing selected leaves targetIndex
                            // at -1, which clears this filter.
                            if (-1 == c1FlexGrid.ComboBoxEditor.SelectedIndex && !string.IsNullOrEmpty(str))
                            {
                                HistoryListItemName.Add(str);
                                this.CellStyleItemNameFilter.ComboList = "|" + str + this.CellStyleItemNameFilter.ComboList;
                                targetIndex = this.HistoryListItemName.Count - 1;
                            }
                            else if (-1 != c1FlexGrid.ComboBoxEditor.SelectedIndex)
                            {
                                targetIndex = this.HistoryListItemName.Count - 1 - c1FlexGrid.ComboBoxEditor.SelectedIndex;
                            }
                            // An unchanged index means row visibility is already correct, so
                            // DoFilt is skipped.
                            if (LastIndexItemName == targetIndex)
                            {
                                break;
                            }
                            LastIndexItemName = targetIndex;
                            DoFilt();
                            break;

                        case ColNoDiffSub:

                            // Stored before the index is worked out, because DoFiltDiffSub needs
                            // this text whenever the index points past HistoryListDiffSub.
                            LastStringDiffSub = str;

                            if (-1 == c1FlexGrid.ComboBoxEditor.SelectedIndex && !string.IsNullOrEmpty(str))
                            {
                                // Typed text is not added to HistoryListDiffSub; the index becomes
                                // the editor's item count. An index not below
                                // HistoryListDiffSub.Count sends DoFiltDiffSub down the pattern
                                // path, which uses LastStringDiffSub.
                                targetIndex = this.c1FlexGrid.ComboBoxEditor.Items.Count;
                                this.CellStyleDiffSubFilter.ComboList = "|" + str + this.CellStyleDiffSubFilter.ComboList;
                            }
                            else if (-1 != c1FlexGrid.ComboBoxEditor.SelectedIndex)
                            {
                                // Selections are reversed as for names, Items.Count - 1 -
                                // SelectedIndex: with three items, index 0 becomes 2.
                                targetIndex = c1FlexGrid.ComboBoxEditor.Items.Count - 1 - c1FlexGrid.ComboBoxEditor.SelectedIndex;
                            }
                            if (LastIndexDiffSub == targetIndex)
                            {
                                break;
                            }
                            LastIndexDiffSub = targetIndex;
                            DoFilt();
                            break;

                        case ColNoSrc:
                            // Same history rules as the name filter, applied to HistoryListSrc.
                            if (-1 == c1FlexGrid.ComboBoxEditor.SelectedIndex && !string.IsNullOrEmpty(str))
                            {
                                HistoryListSrc.Add(str);
                                this.CellStyleSrcFilter.ComboList = "|" + str + this.CellStyleSrcFilter.ComboList;
                                targetIndex = this.HistoryListSrc.Count - 1;
                            }
                            else if (-1 != c1FlexGrid.ComboBoxEditor.SelectedIndex)
                            {
                                targetIndex = this.HistoryListSrc.Count - 1 - c1FlexGrid.ComboBoxEditor.SelectedIndex;
                            }
                            if (LastIndexSrc == targetIndex)
                            {
                                break;
                            }
                            LastIndexSrc = targetIndex;
                            DoFilt();
                            break;

                        case ColNoDst:
                            // Same history rules as the name filter, applied to HistoryListDst.
                            if (-1 == c1FlexGrid.ComboBoxEditor.SelectedIndex && !string.IsNullOrEmpty(str))
                            {
                                HistoryListDst.Add(str);
                                this.CellStyleDstFilter.ComboList = "|" + str + this.CellStyleDstFilter.ComboList;
                                targetIndex = this.HistoryListDst.Count - 1;
                            }
                            else if (-1 != c1FlexGrid.ComboBoxEditor.SelectedIndex)
                            {
                                targetIndex = this.HistoryListDst.Count - 1 - c1FlexGrid.ComboBoxEditor.SelectedIndex;
                            }
                            if (LastIndexDst == targetIndex)
                            {
                                break;
                            }
                            LastIndexDst = targetIndex;
                            DoFilt();
                            break;

                        case ColNoResult:
                            // The result filter follows the difference-item pattern: typed text
                            // stays out of HistoryListResult and is matched in DoFiltResult
                            // through LastStringResult.
                            LastStringResult = str;
                            if (-1 == c1FlexGrid.ComboBoxEditor.SelectedIndex && !string.IsNullOrEmpty(str))
                            {
                                targetIndex = this.c1FlexGrid.ComboBoxEditor.Items.Count;
                                this.CellStyleResultFilter.ComboList = "|" + str + this.CellStyleResultFilter.ComboList;
                            }
                            else if (-1 != c1FlexGrid.ComboBoxEditor.SelectedIndex)
                            {
                                targetIndex = c1FlexGrid.ComboBoxEditor.Items.Count - 1 - c1FlexGrid.ComboBoxEditor.SelectedIndex;
                            }
                            if (LastIndexResult == targetIndex)
                            {
                                break;
                            }
                            LastIndexResult = targetIndex;
                            DoFilt();
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// フィルタ行選択編集後処理呼出し
        /// </summary>
        private void DoFilt()
        {
            // The filters run between BeginUpdate and EndUpdate, so the grid repaints once. Their
            // order matters. DoFiltItemName is the only step that makes rows visible again, either
            // all of them or those whose name matches. Each later step only hides rows, so the
            // rows left visible are those that pass every active filter.
            this.FlexGridCtrl.BeginUpdate();

            //名称
            DoFiltItemName();
            //差異項目
            DoFiltDiffSub();
            //左側
            DoFiltSrc();
            //右側
            DoFiltDst();
            //差分結果
            DoFiltResult();

            this.FlexGridCtrl.EndUpdate();
        }

        /// <summary>
        /// 名称フィルタ
        /// </summary>
        private void DoFiltItemName()
        {
            // With no name filter, every data row from row 2 on is made visible. This clears
            // whatever the other filters hid, before they are applied again.
            if (-1 == LastIndexItemName)
            {
                // フィルタ無し
                for (int i = 2; i < this.FlexGridCtrl.Rows.Count; i++)
                {
                    FlexGridCtrl.Rows[i].Visible = true;
                }
                return;
            }

            // フィルタあり
            using (GridFilter gf = new GridFilter())
            {
                // フィルタ準備
                gf.Prepare(HistoryListItemName[LastIndexItemName]);

                // 一覧分繰返し
                for (int i = 2; i < this.FlexGridCtrl.Rows.Count; i++)
                {
                    // フィルタに一致しない場合、表示しない
                    if (null == FlexGridCtrl[i, ColNoItmeName])
                    {
                        // An empty name cell never passes an active name filter.
                        FlexGridCtrl.Rows[i].Visible = false;
                    }
                    else if (!gf.DoFilter(FlexGridCtrl[i, ColNoItmeName].ToString()))
                    {
                        FlexGridCtrl.Rows[i].Visible = false;
                    }
                    else
                    {
                        FlexGridCtrl.Rows[i].Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// 差異項目フィルタ
        /// </summary>
        private void DoFiltDiffSub()
        {
            // -1 means no difference-item filter, so rows keep the visibility the name filter gave
            // them.
            if (-1 == LastIndexDiffSub)
            {
                return;
            }

            int i;
            // An index inside the history needs an exact match on both DiffSub and CommentNumber;
            // result i maps to row i + 2. Matching rows are left as they were, so rows hidden by
            // the name filter stay hidden.
            if (HistoryListDiffSub.Count > LastIndexDiffSub)
            {
                //selectedで差分無しの対応
                for (i = 0; i < GridItemDiff.DiffResultList.Count; ++i)
                {
                    if (GridItemDiff.DiffResultList[i].DiffSub != HistoryListDiffSub[LastIndexDiffSub].DiffSub
                        || GridItemDiff.DiffResultList[i].CommentNumber != HistoryListDiffSub[LastIndexDiffSub].CommentNumber)
                    {
                        FlexGridCtrl.Rows[i + 2].Visible = false;
                    }
                }
                return;
            }

            // フィルタあり
            int filterDiffSub = 0, filterComment=0;
            // Pattern path: every history entry whose display string matches LastStringDiffSub
            // adds its DiffSub value to filterDiffSub, and a comment entry also adds bit
            // CommentNumber - 1 to filterComment. Example: if only comment 3 matches,
            // filterDiffSub holds the COMMENT value and filterComment is 4.
            using (GridFilter gf = new GridFilter())
            {
                // フィルタ準備
                gf.Prepare(LastStringDiffSub);

                // 一覧分繰返し
                for (i = 0; i < HistoryListDiffSub.Count; i++)
                {
                    string str = GetDiffSubString(HistoryListDiffSub[i].DiffSub, HistoryListDiffSub[i].CommentNumber);
                    // フィルタに一致する場合
                    if (gf.DoFilter(str))
                    {
                        filterDiffSub |= (int)HistoryListDiffSub[i].DiffSub;
                        if (DiffSubType.COMMENT == HistoryListDiffSub[i].DiffSub)
                        {
                            filterComment |= (1<<(HistoryListDiffSub[i].CommentNumber -1 ));
                        }
                    }
                }
            }

            // A row stays only when its DiffSub value sets no bit outside filterDiffSub (filter |
            // value == filter), and a comment row also needs its own comment bit in filterComment.
            // If no entry matched, both masks are 0, so every row with a non-zero DiffSub value is
            // hidden.
            for (i = 0; i < GridItemDiff.DiffResultList.Count; ++i)
            {
                if (filterDiffSub != (filterDiffSub | (int)GridItemDiff.DiffResultList[i].DiffSub))
                {
                    FlexGridCtrl.Rows[i + 2].Visible = false;
                }
                else
                {
                    if (DiffSubType.COMMENT == GridItemDiff.DiffResultList[i].DiffSub)
                    {
                        int bit = (1 << (GridItemDiff.DiffResultList[i].CommentNumber - 1));
                        if (filterComment != (filterComment | bit))
                        {
                            FlexGridCtrl.Rows[i + 2].Visible = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 左側フィルタ
        /// </summary>
        private void DoFiltSrc()
        {
            // -1 leaves visibility unchanged. Otherwise only rows that are still visible are
            // tested; a null or non-matching left cell hides the row, and this step never makes a
            // row visible.
            if (-1 == LastIndexSrc)
            {
                return;
            }

            // フィルタあり
            using (GridFilter gf = new GridFilter())
            {
                // フィルタ準備
                gf.Prepare(HistoryListSrc[LastIndexSrc]);

                // 一覧分繰返し
                for (int i = 2; i < this.FlexGridCtrl.Rows.Count; i++)
                {
                    // 以前のフィルタで非表示でない場合
                    if (FlexGridCtrl.Rows[i].Visible)
                    {
                        // フィルタに一致しない場合、表示しない
                        if (null == FlexGridCtrl[i, ColNoSrc])
                        {
                            FlexGridCtrl.Rows[i].Visible = false;
                        }
                        else if (!gf.DoFilter(FlexGridCtrl[i, ColNoSrc].ToString()))
                        {
                            FlexGridCtrl.Rows[i].Visible = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 右側フィルタ
        /// </summary>
        private void DoFiltDst()
        {
            // Same rules as DoFiltSrc, applied to the right-hand column.
            if (-1 == LastIndexDst)
            {
                return;
            }

            // フィルタあり
            using (GridFilter gf = new GridFilter())
            {
                // フィルタ準備
                gf.Prepare(HistoryListDst[LastIndexDst]);

                // 一覧分繰返し
                for (int i = 2; i < this.FlexGridCtrl.Rows.Count; i++)
                {
                    // 以前のフィルタで非表示でない場合
                    if (FlexGridCtrl.Rows[i].Visible)
                    {
                        // フィルタに一致しない場合、表示しない
                        if (null == FlexGridCtrl[i, ColNoDst])
                        {
                            FlexGridCtrl.Rows[i].Visible = false;
                        }
                        else if (!gf.DoFilter(FlexGridCtrl[i, ColNoDst].ToString()))
                        {
                            FlexGridCtrl.Rows[i].Visible = false;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 差分結果フィルタ
        /// </summary>
        private void DoFiltResult()
        {
            // -1 leaves visibility as the earlier filters set it.
            if (-1 == LastIndexResult)
            {
                return;
            }

            int i;
            // An index inside HistoryListResult requires that exact ResultType; result i maps to
            // row i + 2.
            if (HistoryListResult.Count > LastIndexResult)
            {
                //selectedで差分無しの対応
                for (i = 0; i < GridItemDiff.DiffResultList.Count; ++i)
                {
                    if (GridItemDiff.DiffResultList[i].ResultType != HistoryListResult[LastIndexResult])
                    {
                        FlexGridCtrl.Rows[i + 2].Visible = false;
                    }
                }
                return;
            }

            // フィルタあり
            int filterResult = 0;
            // Pattern path: the values of all history kinds whose text matches LastStringResult
            // are ORed into filterResult. A row is hidden when its ResultType value sets a bit
            // outside that mask, so with no match every row with a non-zero ResultType is hidden.
            using (GridFilter gf = new GridFilter())
            {
                // フィルタ準備
                gf.Prepare(LastStringResult);

                // 一覧分繰返し
                for (i = 0; i < HistoryListResult.Count; i++)
                {
                    string str = GetDiffResultString(HistoryListResult[i]);
                    // フィルタに一致する場合
                    if (gf.DoFilter(str))
                    {
                        filterResult |= (int)HistoryListResult[i];
                    }
                }
            }

            for (i = 0; i < GridItemDiff.DiffResultList.Count; ++i)
            {
                if (filterResult != (filterResult | (int)GridItemDiff.DiffResultList[i].ResultType))
                {
                    FlexGridCtrl.Rows[i + 2].Visible = false;
                }
            }
        }
        /// <summary>
        /// 編集前イベント
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">A System.EventArgs that contains the event data</param>
        private void OnStartEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Entering a filter cell that has no active filter clears the placeholder and turns
            // that column's filter style black for typing; an active filter keeps its text. The
            // colour is changed on the filter style, which SetFlexGrid assigned only to this one
            // cell.
            if (RowNoFilter == e.Row)
            {
                switch (e.Col)
                {
                    case ColNoItmeName:
                        if (-1 == LastIndexItemName)
                        {
                            // フィルタ無し
                            FlexGridCtrl[e.Row, e.Col] = "";
                            this.CellStyleItemNameFilter.ForeColor = ForceColorFiler;
                        }
                        break;

                    case ColNoDiffSub:
                        if (-1 == LastIndexDiffSub)
                        {
                            // フィルタ無し
                            FlexGridCtrl[e.Row, e.Col] = "";
                            this.CellStyleDiffSubFilter.ForeColor = ForceColorFiler;
                        }
                        break;

                    case ColNoSrc:
                        if (-1 == LastIndexSrc)
                        {
                            // フィルタ無し
                            FlexGridCtrl[e.Row, e.Col] = "";
                            this.CellStyleSrcFilter.ForeColor = ForceColorFiler;
                        }
                        break;

                    case ColNoDst:
                        if (-1 == LastIndexDst)
                        {
                            // フィルタ無し
                            FlexGridCtrl[e.Row, e.Col] = "";
                            this.CellStyleDstFilter.ForeColor = ForceColorFiler;
                        }
                        break;

                    case ColNoResult:
                        if (-1 == LastIndexResult)
                        {
                            // フィルタ無し
                            FlexGridCtrl[e.Row, e.Col] = "";
                            this.CellStyleResultFilter.ForeColor = ForceColorFiler;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// 編集後イベント
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">A System.EventArgs that contains the event data</param>
        private void OnAfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // If the edit left the column without a filter, the placeholder text and the grey
            // colour come back; with an active filter, the typed text stays in black.
            if (RowNoFilter == e.Row)
            {
                switch (e.Col)
                {
                    case ColNoItmeName:
                        if (-1 == LastIndexItemName)
                        {
                            // フィルタ無し
                            FlexGridCtrl[e.Row, e.Col] = Mileria.Taldero.Properties.Resources.IDS_GRIDITEM_FILTERCONDITION;
                            this.CellStyleItemNameFilter.ForeColor = ForceColorNoFiler;
                        }
                        break;

                    case ColNoDiffSub:
                        if (-1 == LastIndexDiffSub)
                        {
                            // フィルタ無し
                            FlexGridCtrl[e.Row, e.Col] = Mileria.Taldero.Properties.Resources.IDS_GRIDITEM_FILTERCONDITION;
                            this.CellStyleDiffSubFilter.ForeColor = ForceColorNoFiler;
                        }
                        break;

                    case ColNoSrc:
                        if (-1 == LastIndexSrc)
                        {
                            // フィルタ無し
                            FlexGridCtrl[e.Row, e.Col] = Mileria.Taldero.Properties.Resources.IDS_GRIDITEM_FILTERCONDITION;
                            this.CellStyleSrcFilter.ForeColor = ForceColorNoFiler;
                        }
                        break;

                    case ColNoDst:
                        if (-1 == LastIndexDst)
                        {
                            // フィルタ無し
                            FlexGridCtrl[e.Row, e.Col] = Mileria.Taldero.Properties.Resources.IDS_GRIDITEM_FILTERCONDITION;
                            this.CellStyleDstFilter.ForeColor = ForceColorNoFiler;
                        }
                        break;

                    case ColNoResult:
                        if (-1 == LastIndexResult)
                        {
                            // フィルタ無し
                            FlexGridCtrl[e.Row, e.Col] = Mileria.Taldero.Properties.Resources.IDS_GRIDITEM_FILTERCONDITION;
                            this.CellStyleResultFilter.ForeColor = ForceColorNoFiler;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Mouse侵入セルイベントハンドラ
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">A System.EventArgs that contains the event data</param>
        private void OnMouseEnterCell(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Below the filter row, the tooltip shows the cell's text, or is turned off for an
            // empty cell. Filter cells from column 1 on get a tooltip chosen by state, and every
            // other cell turns the tooltip off.
            if (RowNoFilter < e.Row && 0 <= e.Col)
            {
                if (null != this.FlexGridCtrl[e.Row, e.Col])
                {
                    this.ToolTipFlexGrid.SetToolTip(this.FlexGridCtrl, FlexGridCtrl[e.Row, e.Col].ToString());
                    this.ToolTipFlexGrid.Active = true;
                }
                else
                {
                    this.ToolTipFlexGrid.Active = false;
                }
            }
            else if (RowNoFilter == e.Row && 0 < e.Col)
            {
                // フィルタセルの場合
                C1.Win.C1FlexGrid.CellStyle cellStyle = this.FlexGridCtrl.GetCellStyle(e.Row, e.Col);
                // The style colour tells the filter state: grey means the placeholder is showing,
                // so the hint text is used, and black means typed or active filter text, which is
                // shown as it is.
                if (cellStyle != null)
                {
                    if (ForceColorNoFiler == cellStyle.ForeColor)
                    {
                        // フィルタ条件の場合
                        this.ToolTipFlexGrid.SetToolTip(this.FlexGridCtrl,
                            Mileria.Taldero.Properties.Resources.IDS_GRIDITEM_TOOLTIP_FILTERCONDITION);
                        this.ToolTipFlexGrid.Active = true;
                    }
                    else if (ForceColorFiler == cellStyle.ForeColor)
                    {
                        // フィルタ条件入力の場合
                        this.ToolTipFlexGrid.SetToolTip(this.FlexGridCtrl, FlexGridCtrl[e.Row, e.Col].ToString());
                        this.ToolTipFlexGrid.Active = true;
                    }
                    else
                    {
                        this.ToolTipFlexGrid.Active = false;
                    }
                }
            }
            else
            {
                this.ToolTipFlexGrid.Active = false;
            }
        }

        /// <summary>
        /// Mouseダブルクリックイベントハンドラ
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">A System.EventArgs that contains the event data</param>
        private void OnMouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A left double-click inside the columns asks the derived class for the jump
            // information of the row under the mouse. Empty information means no jump; a failed
            // jump shows the common jump error.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            // 表外の場合
            if (0 > this.FlexGridCtrl.MouseCol)
            {
                return;
            }

            this.ToolTipFlexGrid.Hide(this.FlexGridCtrl);

            string jumpInfo;
            GetJumpInfo(this.FlexGridCtrl.MouseRow, out jumpInfo);

            if (string.IsNullOrEmpty(jumpInfo))
            {
                return;
            }

            int ret = 0;

            ret = JumpToGXW3Body(jumpInfo);
            if (0 != ret)
            {
                Utility.Win32Wrapper.ShowMessageBoxForeground(string.Format(ErrorMessageCommonJumpFailed, Mileria.Taldero.Exception.ErrorCodes.CommonJumpError),
                    Mileria.Taldero.Properties.Resources.MessageTitleCommon, MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1, DialogResult.OK);
            }
        }

        /// <summary>
        /// キー押下イベントハンドラ
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">A System.EventArgs that contains the event data</param>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            // Enter and Ctrl+M also set IsEditKey, so OnKeyPress swallows the matching character.
            switch (e.KeyData)
            {
                case Keys.Return:
                case Keys.M | Keys.Control:
                    // エンタキーの場合、抑止する
                    IsEditKey = true;
                    e.Handled = true;
                    break;

                case Keys.Home:
                    // 指定行以上に移動不可 ※移動抑止
                    this.FlexGridCtrl.Row = FindRow(RowNoFilter, FindDirection.Next, (rowNo) => this.FlexGridCtrl.Rows[rowNo].Visible);
                    e.Handled = true;
                    break;
                case Keys.End:
                    // 最終行以下に移動不可 ※移動抑止
                    this.FlexGridCtrl.Row = FindRow(this.FlexGridCtrl.Rows.Count, FindDirection.Prev, (rowNo) => this.FlexGridCtrl.Rows[rowNo].Visible);
                    e.Handled = true;
                    break;
                // Shift+Home extends the selection to row 2, the first data row, whether or not
                // that row is visible.
                case Keys.Home | Keys.Shift:
                case Keys.Home | Keys.Shift | Keys.Control:
                    // 先頭行まで選択
                    this.FlexGridCtrl.RowSel = 2;
                    e.Handled = true;
                    break;
                // The last data row is DiffResultList.Count + 1, because data starts at row 2.
                case Keys.End | Keys.Shift:
                case Keys.End | Keys.Shift | Keys.Control:
                    // 行の末尾まで選択
                    this.FlexGridCtrl.RowSel = this.GridItemDiff.DiffResultList.Count + 1;
                    e.Handled = true;
                    break;
                // These keys are marked handled so the grid does not move; with RowRange
                // selection, horizontal movement has no use.
                case Keys.Left:
                case Keys.Right:
                case Keys.Home | Keys.Control:
                case Keys.End | Keys.Control:
                case Keys.Up | Keys.Alt:
                case Keys.Down | Keys.Alt:
                    // 移動不可 ※移動抑止
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Gridマウスホイールイベント
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">A System.Windows.Forms.MouseEventArgs that contains the event data</param>
        private void OnGridMouseWheel(object sender, MouseEventArgs e)
        {
            // レイアウト変更中断
            using (LayoutSuspender.Suspend())
            {
                // Ctrlキー押下中のホイールでズーム
                if (Keys.Control == ModifierKeys)
                {
                    // Zooms only when Control is the sole modifier key; a positive Delta zooms in
                    // and any other value zooms out.
                    if (0 < e.Delta)
                    {
                        this.Zoom(DrawUserControl.ZoomType.ZoomIn);
                    }
                    else
                    {
                        this.Zoom(DrawUserControl.ZoomType.ZoomOut);
                    }
                }
            }
        }

        /// <summary>
        /// キーイベントの処理
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">A System.EventArgs that contains the event data</param>
        private void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            // Uses up the flag set by OnKeyDown, so only the one key press that follows Enter or
            // Ctrl+M is swallowed.
            if (this.IsEditKey == true)
            {
                this.IsEditKey = false;
                e.Handled = true;
            }
        }

        /// <summary>
        /// コンボボクスの文字数のチェック
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">A System.EventArgs that contains the event data</param>
        private void OnChangeEdit(object sender, EventArgs e)
        {
            if (null != this.FlexGridCtrl.ComboBoxEditor)
            {
                // Limits filter text to 32 characters: longer text is cut to its first 32
                // characters and the caret is placed at the end.
                if (32 < FlexGridCtrl.Editor.Text.Length)
                {
                    ComboBox combo = this.FlexGridCtrl.Editor as ComboBox;
                    combo.Text = combo.Text.Substring(0, 32);
                    combo.Select(32, 0);
                }
            }
        }

        /// <summary>
        /// コンボボクスのマウスクリック処理
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">A System.EventArgs that contains the event data</param>
        private void OnMouseClick(object sender, MouseEventArgs e)
        {
            // A left click on a filter cell from column 1 on starts editing at click time.
            // OnMouseDown set EditOptions to None for this press, and OnLeaveEdit sets AutoEdit
            // again.
            if (FlexGridCtrl == null)
            {
                return;
            }
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            // 左クリックの場合
            if (ColNoItmeName > FlexGridCtrl.MouseCol || RowNoFilter != FlexGridCtrl.MouseRow)
            {
                return;
            }

            FlexGridCtrl.StartEditing(FlexGridCtrl.MouseRow, FlexGridCtrl.MouseCol);  // マウスダウン時に StartEditing　が機能しないため同様の処理をマウスアップで実行
        }

        /// <summary>
        /// コンボボクスのマウスクリック処理
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">A System.EventArgs that contains the event data</param>
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            if (FlexGridCtrl == null)
            {
                return;
            }
            // A left press on a filter cell from column 1 on sets EditOptions to None; presses
            // elsewhere change nothing.
            if (e.Button == MouseButtons.Left)
            {
                // 左クリックの場合
                if (ColNoItmeName > FlexGridCtrl.MouseCol || RowNoFilter != FlexGridCtrl.MouseRow)
                {
                    return;
                }
                FlexGridCtrl.EditOptions = C1.Win.C1FlexGrid.EditFlags.None;
            }
            else if(e.Button == MouseButtons.Right)
            {
                // A right press always enables the context menu. Jump information is read for the
                // pressed row when it is not the header row and the column is 1 or later;
                // otherwise it is cleared, so HasContextmenuJumpTarget returns false.
                base.IsOpenContextMenuEnabled = true;
                if (ColNoItmeName > FlexGridCtrl.MouseCol || RowNoFilter > FlexGridCtrl.MouseRow)
                {
                    MouseDownJumpInfo = string.Empty;
                    return;
                }
                GetJumpInfo(FlexGridCtrl.MouseRow, out MouseDownJumpInfo);
            }
        }

        /// <summary>
        /// 編集終了処理
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">A System.EventArgs that contains the event data</param>
        private void OnLeaveEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            if (FlexGridCtrl== null)
            {
                return;
            }
            // Sets AutoEdit again, undoing OnMouseDown, then restores the placeholder in the same
            // way as OnAfterEdit when the column has no active filter.
            this.FlexGridCtrl.EditOptions = C1.Win.C1FlexGrid.EditFlags.AutoEdit;
            if (RowNoFilter == e.Row)
            {
                // 以下、フィルタ行COLの場合
                switch (e.Col)
                {
                    case ColNoItmeName:
                        if (-1 == LastIndexItemName)
                        {
                            // フィルタ無し
                            FlexGridCtrl[e.Row, e.Col] = Mileria.Taldero.Properties.Resources.IDS_GRIDITEM_FILTERCONDITION;
                            this.CellStyleItemNameFilter.ForeColor = ForceColorNoFiler;
                        }
                        break;

                    case ColNoDiffSub:
                        if (-1 == LastIndexDiffSub)
                        {
                            // フィルタ無し
                            FlexGridCtrl[e.Row, e.Col] = Mileria.Taldero.Properties.Resources.IDS_GRIDITEM_FILTERCONDITION;
                            this.CellStyleDiffSubFilter.ForeColor = ForceColorNoFiler;
                        }
                        break;

                    case ColNoSrc:
                        if (-1 == LastIndexSrc)
                        {
                            // フィルタ無し
                            FlexGridCtrl[e.Row, e.Col] = Mileria.Taldero.Properties.Resources.IDS_GRIDITEM_FILTERCONDITION;
                            this.CellStyleSrcFilter.ForeColor = ForceColorNoFiler;
                        }
                        break;

                    case ColNoDst:
                        if (-1 == LastIndexDst)
                        {
                            // フィルタ無し
                            FlexGridCtrl[e.Row, e.Col] = Mileria.Taldero.Properties.Resources.IDS_GRIDITEM_FILTERCONDITION;
                            this.CellStyleDstFilter.ForeColor = ForceColorNoFiler;
                        }
                        break;

                    case ColNoResult:
                        if (-1 == LastIndexResult)
                        {
                            // フィルタ無し
                            FlexGridCtrl[e.Row, e.Col] = Mileria.Taldero.Properties.Resources.IDS_GRIDITEM_FILTERCONDITION;
                            this.CellStyleResultFilter.ForeColor = ForceColorNoFiler;
                        }
                        break;
                }
            }
        }
        #endregion Eventhander

        /// <summary>
        /// 画面拡張率からコントロールのサイズを変更する
        /// </summary>
        /// <param name="size">画面に表示されているコントロールのサイズ</param>
        protected int ChangeControlSize(float size)
        {
            // Converts a scaled width to int. Values above 1 are truncated, values above 0 up to 1
            // become 1 so a visible column never collapses, and 0 or less becomes 0. Example: 64.9
            // gives 64 and 0.4 gives 1.
            int ret = 0;

            if (1 < size)
            {
                ret = (int)size;
            }
            else if (0 < size)
            {
                ret = 1;
            }
            else
            {
                ret = 0;
            }
            return ret;
        }

        /// <summary>
        /// 複数行の行の高さを調整する
        /// </summary>
        private void SetRowHeight()
        {
            // Rows listed in MultiLineList are auto-sized again, because their height depends on
            // the font that Zoom has just changed.
            foreach (int setRow in MultiLineList)
            {
                FlexGridCtrl.AutoSizeRow(setRow);
            }
        }

        #region implemented by abstract class DrawUserControl
        protected override void UpdateDisplaySwitching()
        {
            // The order matters. Styles must exist before SetFlexGrid assigns them to the filter
            // row, and the row count must be set before UpdateDiffResults writes rows i + 2.
            // Column widths come last, once the content is in place. BeginUpdate and EndUpdate
            // hold back repainting until every step is done.
            FlexGridCtrl.BeginUpdate();
            this.SetCellStyle();
            this.SetStatusBar();
            this.SetFlexGrid();
            this.UpdateDiffResults();
            this.SetDefaultColWidth();
            FlexGridCtrl.EndUpdate();
        }
        protected override DrawingBase CreateDrawing()
        {
            // No DrawingBase is created for this view; the grid paints itself.
            return null;
        }
        /// <summary>
        /// Mergeの状態更新を行います。
        /// 継承先で処理がなければ実装無しで使用可能です。
        /// </summary>
        protected override void UpdateMergeMode()
        {
        }
        /// <summary>
        /// 標準倍率表示を行います。
        /// </summary>
        protected override void ZoomDefault()
        {
            // Goes back to DefaultScale, 100 percent, through Zoom, so the font and column widths
            // are rescaled like any other zoom.
            this.Zoom(DrawUserControl.ZoomType.ZoomSpecify, specifyScale: DefaultScale);
        }
        /// <summary>
        /// 指定方法に従い差異画像を表示する。
        /// 継承先で処理未実装ならbase.Zoom()を返却してください。
        /// </summary>
        /// <param name="type">変更方法</param>
        protected override bool Zoom(ZoomType type, int specifyScale = 0, bool updateScreen = true)
        {
            try
            {
                this.FlexGridCtrl.BeginUpdate();
                this.ToolTipFlexGrid.Hide(this.FlexGridCtrl);

                // scaleTemp keeps the old scale. The rescale below runs only when DiffManager
                // actually changed the scale, and widths are converted by new scale / old scale.
                int scaleTemp = ImageManager.DiffManager.Scale;
                switch (type)
                {
                    // 拡大
                    case ZoomType.ZoomIn:
                        ImageManager.DiffManager.ZoomIn(null);
                        break;
                    // 縮小
                    case ZoomType.ZoomOut:
                        ImageManager.DiffManager.ZoomOut(null);
                        break;
                    case ZoomType.ZoomSpecify:
                        ImageManager.DiffManager.Zoom(null, specifyScale);
                        break;
                    case ZoomType.ZoomAlignWidth:
                        {
                            float width = 0;
                            for (int i = 0; i < ColCount; i++)
                            {
                                width += this.FlexGridCtrl.Cols[i].Width;
                            }
                            // Fits the six columns to the client width: scale = floor((grid width
                            // - scroll bar width) / total column width * current scale). Example:
                            // (800 - 17) / 600 at scale 100 gives floor(130.5) = 130.
                            int scale = (int)(Math.Floor((this.FlexGridCtrl.Width - this.VScrollBar.Width) / width * ImageManager.DiffManager.Scale));
                            ImageManager.DiffManager.Zoom(null, scale);
                        }
                        break;
                }

                if (ImageManager.DiffManager.Scale != scaleTemp)
                {
                    this.FlexGridCtrl.Font = CreateFontBody();

                    // フォント適用後に各カラムのサイズを再計算させる
                    for (int i = 0; i < this.FlexGridCtrl.Cols.Count; i++)
                    {
                        // Each column width is multiplied by new scale / old scale: going from 100
                        // to 130, a 50 pixel column becomes 65. ChangeControlSize keeps a small
                        // positive result at 1.
                        float size = (float)this.FlexGridCtrl.Cols[i].Width / scaleTemp * ImageManager.DiffManager.Scale;
                        this.FlexGridCtrl.Cols[i].Width = ChangeControlSize(size);
                    }

                    // Rows in MultiLineList are refit to the new font. The title column is then
                    // auto-sized when there are fewer than 100000 results; otherwise it is set to
                    // the width of MaxRowNum measured in the new font, rounded up, plus 5.
                    SetRowHeight();
                    //Grid行
                    if (100000 > GridItemDiff.DiffResultList.Count)
                    {
                        this.FlexGridCtrl.AutoSizeCol(ColNoTitle);
                    }
                    else
                    {
                        //カラムサイズは最大の通し番号の幅から求める
                        this.FlexGridCtrl.Cols[ColNoTitle].Width =
                            (int)(Math.Ceiling(this.GetStringSize(MaxRowNum).Width)) + 5;
                    }
                    if (updateScreen)
                    {
                        // The zoom label stays unchanged when updateScreen is false, as in the
                        // zoom that DrawExportReportBody does for report export.
                        this.LblZoom.Text = string.Format("{0}%", this.ImageManager.DiffManager.Scale.ToString());
                    }
                    ChangeModifyZoomButton();
                }
                // Returns true even when the scale did not change. Returns false only after an
                // exception, which is reported in a message box rather than rethrown.
                return true;
            }
            catch (System.Exception exception)
            {
                // 例外を外部に通知
                Utility.Win32Wrapper.ShowMessageBoxForeground(string.Format(Mileria.Taldero.Properties.Resources.ErrorMessageUnexpectedError, Mileria.Taldero.Exception.ErrorCodes.CommonException, exception.StackTrace),
                        Mileria.Taldero.Properties.Resources.MessageTitleCommon, MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                        MessageBoxDefaultButton.Button1, DialogResult.OK);
                return false;
            }
            finally
            {

                // EndUpdate runs on every path, matching the BeginUpdate at the top.
                this.FlexGridCtrl.EndUpdate();
            }
        }
        /// <summary>
        /// Turns the header's frame margins into the grid body's margin box. The margins are scaled
        /// by 100 / resolution, shifted by the bitmap offsets where those apply, and moved 19
        /// further in on each side. The resulting rectangle is written into evBody's private
        /// marginBounds. A null evBody or offsetFrame leaves evBody unchanged.
        /// </summary>
        protected override void UpdateEventArgsForPrintBody(float bitmapX, float bitmapY, Margins offsetFrame, float resolution, PrintPageEventArgs evBody)
        {
            // 印刷範囲の特定
            if (null == evBody || (System.Drawing.Printing.Margins)null == offsetFrame)
            {
                return;
            }
            // In preview, or when the printer reports no hard margin, the bitmap offsets are added
            // to the margins: bitmapX to left and right, bitmapY to top and bottom. Otherwise no
            // offset is added.
            float topTemp = 0, bottomTemp = 0;

            //　画像表示HWを除いたpixcel　Right/Bottom%～　offsetFrameを足す
            if (true == IsPrintPreview)
            {
                topTemp = bitmapX;
                bottomTemp = bitmapY;
            }
            else
            {
                if (0 == pageInfo.ActualPageHardMarginX && 0 == pageInfo.ActualPageHardMarginY)
                {
                    topTemp = bitmapX;
                    bottomTemp = bitmapY;
                }
                else
                {
                    topTemp = 0;
                    bottomTemp = 0;
                }
            }

            // offsetFrame(mm) => inch*resolution.X =((mm_dot/100)*(MillimeterToInchDiv100)*resolution.X)
            int left = (int)(((offsetFrame.Left * 100) / resolution) + topTemp);
            // Each frame margin is scaled by 100 / resolution, the offset is added, and the result
            // is truncated to int. Example: Left 300 at resolution 600 gives 50; adding a bitmapX
            // of 10 gives 60, and 79 after the inset of 19 below.
            int top = (int)(((offsetFrame.Top * 100) / resolution) + bottomTemp);
            int right = (int)(((offsetFrame.Right * 100) / resolution) + topTemp);
            int bottom = (int)(((offsetFrame.Bottom * 100) / resolution) + bottomTemp);

            evBody.PageSettings.Margins.Top = top;
            evBody.PageSettings.Margins.Bottom = bottom;
            evBody.PageSettings.Margins.Left = left;
            evBody.PageSettings.Margins.Right = right;

            //差分表表示開始点は画像表示枠から19ピクセル内側、この分Frame枠より滅する
            evBody.PageSettings.Margins.Top += 19;
            evBody.PageSettings.Margins.Bottom += 19;
            evBody.PageSettings.Margins.Left += 19;
            evBody.PageSettings.Margins.Right += 19;


            // 外部から内部のみに本文制限をかける。
            SizeF body = System.Drawing.SizeF.Empty;
            // The page size used for the body is the printable area when printing, swapped for
            // landscape, or the page bounds in preview.
            Rectangle temp = new Rectangle();
            if (false == IsPrintPreview)
            {
                if (evBody.PageSettings.Landscape)
                {
                    body = new SizeF(pageInfo.PrintableArea.Height, pageInfo.PrintableArea.Width);
                }
                else
                {
                    body = new SizeF(pageInfo.PrintableArea.Width, pageInfo.PrintableArea.Height);
                }
            }
            else
            {
                body = new SizeF(pageInfo.Bounds.Width, (float)pageInfo.Bounds.Height);
            }

            // The body rectangle is the page size minus the margins as they stand at this point.
            // The Bottom and Right additions below change only PageSettings.Margins, not this
            // rectangle.
            temp = new Rectangle(evBody.PageSettings.Margins.Left, evBody.PageSettings.Margins.Top,
                (int)body.Width - (evBody.PageSettings.Margins.Left + evBody.PageSettings.Margins.Right),
                (int)body.Height - (evBody.PageSettings.Margins.Top + evBody.PageSettings.Margins.Bottom));
            if (false == IsPrintPreview)
            {
                RectangleF areaTemp = RectangleF.Empty;

                // The printable area is swapped for landscape, so its Bottom and Right line up
                // with the rotated page before they are subtracted from the page bounds.
                areaTemp = pageInfo.PrintableArea;
                if (evBody.PageSettings.Landscape)
                {
                    float tempFloat = areaTemp.X;
                    areaTemp.X = areaTemp.Y;
                    areaTemp.Y = tempFloat;

                    tempFloat = areaTemp.Width;
                    areaTemp.Width = areaTemp.Height;
                    areaTemp.Height = tempFloat;
                }

                // EventArgsの値を「実印刷時」に合わせる ※Directionが正しくても、上下左右が反転して印刷することへの対応
                evBody.PageSettings.Margins.Bottom += (int)pageInfo.PrintableArea.Top;
                evBody.PageSettings.Margins.Bottom += (int)(pageInfo.Bounds.Height - areaTemp.Bottom);

                evBody.PageSettings.Margins.Right += (int)pageInfo.PrintableArea.Left;
                evBody.PageSettings.Margins.Right += (int)(pageInfo.Bounds.Width - areaTemp.Right);
            }

            System.Reflection.FieldInfo fi = null;
            // PrintPageEventArgs.MarginBounds has no setter, so the private marginBounds field is
            // written by reflection, and only when that field's type is Rectangle.
            fi = evBody.GetType().GetField("marginBounds", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

            if (true == fi.FieldType.UnderlyingSystemType.Equals(typeof(Rectangle)))
            {
                fi.SetValue(evBody, temp);
            }
        }
        /// <summary>
        /// Hooks pd so that the grid's own PrintParameters.PrintDocument runs its begin,
        /// page-settings and end steps while pd drives the print job. pdActive is shared by the
        /// three closures.
        /// </summary>
        protected override void RegisterOtherPrintPageEvents(PrintDocument pd)
        {
            // 印刷用ドキュメント保持用
            PrintDocument pdActive = null;

            // クラス内雑多なDocumentのイベントハンドラを捕捉する。
            SetPrintDocumentEvents();

            //印刷開始
            pd.BeginPrint += delegate(object sender, PrintEventArgs e)
            {
                try
                {
                    // インスタンスが破棄されてもできるかぎりのRestoreが行われるように
                    IsPrinting = true;
                    IsPreparingPreviewJump = false;
                    if (IsPrintPreview)
                    {
                        IsInterruptedPreview = false;
                    }

                    // 印刷情報(C1.Win.C1Flexgrid.C1FlexGrid.printParameters.PrintDocument)の取得。(Method内参照用)
                    // 後処理向けにPrintDocumentの基本情報を書き込む ※実際の挙動は画面条件指定尊重
                    ((C1.Win.C1FlexGrid.C1FlexGrid)FlexGridCtrl).PrintParameters.Footer = "";
                    // Fit-to-width printing uses FitToPageWidth; otherwise the grid prints at
                    // actual size. Any exception in this handler cancels the job.
                    if (this.PrintZoom == PrintZoomType.AlignWidth)
                    {
                        ((C1.Win.C1FlexGrid.C1FlexGrid)FlexGridCtrl).PrintParameters.PrintGridFlags = C1.Win.C1FlexGrid.PrintGridFlags.FitToPageWidth;
                    }
                    else
                    {
                        ((C1.Win.C1FlexGrid.C1FlexGrid)FlexGridCtrl).PrintParameters.PrintGridFlags = C1.Win.C1FlexGrid.PrintGridFlags.ActualSize;
                    }

                    // The grid's document gets pd's page, printer and controller settings, so it
                    // paginates for the same printer and paper as pd.
                    pdActive = ((C1.Win.C1FlexGrid.C1FlexGrid)FlexGridCtrl).PrintParameters.PrintDocument;

                    // 印刷元ドキュメントの設定を写す
                    pdActive.DefaultPageSettings = pd.DefaultPageSettings;
                    pdActive.DocumentName = pd.DocumentName;
                    pdActive.OriginAtMargins = pd.OriginAtMargins;
                    pdActive.PrintController = pd.PrintController;
                    pdActive.PrinterSettings = pd.PrinterSettings;

                    // Forwards BeginPrint to the grid document; CheckCancel can still cancel
                    // afterwards if the forwarded handler did not.
                    miOnBeginPrint.Invoke(pdActive, new object[] { e });

                    if (!e.Cancel)
                    {
                        e.Cancel = CheckCancel();
                    }


                }
                catch
                {
                    e.Cancel = true;
                }
            };

            //印刷終了
            pd.EndPrint += delegate(object sender, PrintEventArgs e)
            {
                try
                {
                    // 印刷情報(C1.Win.C1Flexgrid.C1FlexGrid.printParameters.PrintDocument)の取得。(Method内参照用)
                    pdActive = ((C1.Win.C1FlexGrid.C1FlexGrid)FlexGridCtrl).PrintParameters.PrintDocument;

                    // After EndPrint is forwarded, the grid document is disposed. IsPrinting is
                    // cleared in finally even if forwarding fails.
                    miOnEndPrint.Invoke(pdActive, new object[] { e });

                    //作った印刷用データについてリソース開放
                    pdActive.Dispose();
                    pdActive = null;
                }
                catch
                {
                    // 特段処理の必要なし
                }
                finally
                {
                    IsPrinting = false;
                }
            };

            //印刷準備
            pd.QueryPageSettings += delegate(object sender, QueryPageSettingsEventArgs e)
            {
                // An event that is already cancelled, or that CheckCancel cancels, is not
                // forwarded. Otherwise the grid document receives it, and any exception cancels
                // the job.
                try
                {
                    // 中断が検出された場合、以後処理を回してはならない
                    if (!e.Cancel)
                    {
                        e.Cancel = CheckCancel();
                    }

                    if (e.Cancel == true)
                    {
                        // キャンセルされた場合
                        return;
                    }

                    // 印刷情報(C1.Win.C1Flexgrid.C1FlexGrid.printParameters.PrintDocument)の取得。(Method内参照用)
                    pdActive = ((C1.Win.C1FlexGrid.C1FlexGrid)FlexGridCtrl).PrintParameters.PrintDocument;

                    miOnQueryPageSettings.Invoke(pdActive, new object[] { e });
                }
                catch
                {
                    // 例外発生時は、印刷処理中断
                    e.Cancel = true;
                }
            };
        }
        /// <summary>
        /// 本文部描画を行います。
        /// </summary>
        /// <param name="ev">印刷に使う情報です。</param>
        /// <param name="graphics">描画先</param>
        /// <param name="hasMorePages">次ページ有無</param>
        /// <returns>次ページ有無の反転が発生した場合「true」を返す。</returns>
        protected override bool CreatePageBody(PrintPageEventArgs ev, Graphics graphics, bool hasMorePages)
        {
            // A null ev returns false without drawing anything.
            if (ev == null)
            {
                return false;
            }

            // フラグの初期化を行う。
            bool cancelFlag = false;
            bool hasMorePagesFlag = false;

            PrintDocument pdActive = null;

            // 印刷情報(C1.Win.C1Flexgrid.C1FlexGrid.printParameters.PrintDocument)の取得。(Method内参照用)
            pdActive = ((C1.Win.C1FlexGrid.C1FlexGrid)FlexGridCtrl).PrintParameters.PrintDocument;
            #region Copy開始時のOnPrintPageと同じ処理

            // 受けとった印刷ドキュメントを使って、C1Flexgridに実印刷を任せる。
            PrintPageEventArgs wk = new PrintPageEventArgs(ev.Graphics, ev.MarginBounds, ev.PageBounds, ev.PageSettings);
            // A copy of the event with the same Graphics and bounds goes to the grid document's
            // OnPrintPage, so the grid draws the page body straight into ev.Graphics. The copy's
            // HasMorePages and Cancel are read back at the end.
            miOnPrintPage.Invoke(pdActive, new object[] { wk });

            // The range is checked against the grid's page count only on the first page to print:
            // FromPage for a page range, or page 1 when all pages print.
            if (ev.PageSettings.PrinterSettings.PrintRange ==
                PrintRange.SomePages && ev.PageSettings.PrinterSettings.FromPage == CurPageNumber ||
                PrintRange.AllPages == ev.PageSettings.PrinterSettings.PrintRange && 1 == CurPageNumber)
            {
                // 印刷範囲の始点が含まれる場合 ※総ページが存在することを保証
                if (ev.PageSettings.PrinterSettings.PrintRange == PrintRange.SomePages)
                {
                    int PageCount = 0;
                    // 一時的にDefaultにコンバートして値を取りにいく
                    PageSettings back = ((C1.Win.C1FlexGrid.C1FlexGrid)FlexGridCtrl).PrintParameters.PrintDocument.DefaultPageSettings;
                    // PageCount is read while the grid document's default page settings are
                    // temporarily replaced by this page's settings; the old settings are put back
                    // in finally.
                    try
                    {
                        ((C1.Win.C1FlexGrid.C1FlexGrid)FlexGridCtrl).PrintParameters.PrintDocument.DefaultPageSettings = ev.PageSettings;
                        PageCount = ((C1.Win.C1FlexGrid.C1FlexGrid)FlexGridCtrl).PrintParameters.PageCount;
                    }
                    finally
                    {
                        ((C1.Win.C1FlexGrid.C1FlexGrid)FlexGridCtrl).PrintParameters.PrintDocument.DefaultPageSettings = back;
                    }

                    // 指定範囲が現在のページよりも少ない場合、印刷キャンセルのみ。
                    if (PageCount < CurPageNumber)
                    {
                        ev.HasMorePages = false;
                        throw new Exception.TalderoRangeSpecifiedException();  //例外吐かないとタイトルが描かれる。
                    }
                }
            }

            // 右側塗りつぶし
            SolidBrush brash = new SolidBrush(Color.White);
            // Fills the strip to the right of the margin box with white, from the margin's right
            // edge to the page edge, at margin height. Example: page width 850, margin X 50 and
            // margin width 700 fill from x 750 to 850.
            System.Drawing.Rectangle cPageBounds = ev.PageBounds;
            cPageBounds.Y = ev.MarginBounds.Y;
            cPageBounds.Height = ev.MarginBounds.Height;
            cPageBounds.X = ev.MarginBounds.X + ev.MarginBounds.Width; // 右側塗りつぶし
            cPageBounds.Width = ev.PageBounds.Width - cPageBounds.X;
            ev.Graphics.FillRectangle(brash, cPageBounds);
            #endregion

            // ev.HasMorePage(印刷データ。)の取得。
            hasMorePagesFlag = wk.HasMorePages != ev.HasMorePages ? true : hasMorePagesFlag;
            cancelFlag = wk.Cancel != ev.Cancel ? true : cancelFlag;

            // Each flag is true when the grid's copy disagrees with ev, and ev is then flipped, so
            // both properties end up equal to the copy's values. Example: ev false and copy true
            // gives ev true and a return of true.
            ev.HasMorePages = hasMorePagesFlag ? !ev.HasMorePages : ev.HasMorePages;
            ev.Cancel = cancelFlag ? !ev.Cancel : ev.Cancel;
            return hasMorePagesFlag;
        }
        protected override void CreatePrintPageImage(PrintPageEventArgs ev)
        {
            try
            {
                // ツールチップ破棄
                this.ToolTipFlexGrid.Hide(FlexGridCtrl);

                // pageInfo is initialised only on page 1 and then carried across later pages.
                if (1 == CurPageNumber)
                {
                    // ページ情報の初期化
                    pageInfo.Initialize(ev, CurPageNumber, ImageManager.DiffManager.PrintHeaderFirstPageFlag);
                }

                //　印刷時、Windowsサイズと差異が出る背近い調整を行う
                if (this.PrintZoom == PrintZoomType.AlignWidth)
                {
                    float width = 0;
                    for (int i = 0; i < ColCount; i++)
                    {
                        width += this.FlexGridCtrl.Cols[i].Width;
                    }
                    // Fit-to-width printing recomputes the scale from the printable width minus
                    // two whitespace widths: floor((PrintWidth - 2 * Whitespace) / total column
                    // width * scale). It zooms only if the result differs. Example: (1000 - 2 *
                    // 50) / 600 at scale 100 gives 150.
                    int scale = (int)(Math.Floor((pageInfo.PrintWidth - pageInfo.Whitespace * 2) / width * ImageManager.DiffManager.Scale));
                    if (ImageManager.DiffManager.Scale != scale)
                    {
                        Zoom(ZoomType.ZoomSpecify, scale);
                    }
                }

                // 印刷イメージ合成用
                bool hasMorePages;
                HeaderInfo headerInfo;
                CommonHeaderInfo commonHeaderInfo;
                Image bitmap;

                hasMorePages = true;
                headerInfo = new HeaderInfo(ImageManager, !string.IsNullOrEmpty(ReportFilePath));
                // For a page range, FromPage greater than ToPage is refused. The first call moves
                // CurPageNumber to FromPage and checks it, and reaching ToPage sets hasMorePages
                // to false before the body is drawn.
                if (PrintRange.SomePages == ev.PageSettings.PrinterSettings.PrintRange)
                {
                    // 印刷ページの指定が逆の場合、印刷不可
                    if (ev.PageSettings.PrinterSettings.FromPage > ev.PageSettings.PrinterSettings.ToPage)
                    {
                        throw new Exception.TalderoRangeSpecifiedException();
                    }

                    if (1 == CurPageNumber)
                    {
                        // 開始ページから印刷する
                        CurPageNumber = ev.PageSettings.PrinterSettings.FromPage;
                        pageInfo.Page = CurPageNumber;

                        // 開始ページの範囲チェック
                        if (!CheckPrintRange(CurPageNumber, pageInfo.TopDrawPoint))
                        {
                            throw new Exception.TalderoRangeSpecifiedException();
                        }
                    }

                    // 指定範囲の最終ページに達した場合、ループ終了。
                    if (ev.PageSettings.PrinterSettings.ToPage <= CurPageNumber)
                    {
                        hasMorePages = false;
                    }
                }


                // 上部共通情報
                commonHeaderInfo = new CommonHeaderInfo(string.Format(Mileria.Taldero.Properties.Resources.PrintPreviewVerificationResult, GetPrintDisplaySwitchingName()),
                    ImageManager.DataName, PrintDate, CurPageNumber.ToString());

                bitmap = null;
                try
                {
                    // The header is drawn into an off-screen image. PrintBaseImageDraw returns the
                    // frame margins that UpdateEventArgsForPrintBody turns into the body's margin
                    // box, and CreatePageBody's result then replaces hasMorePages.
                    bitmap = this.CreateImage();
                    using (Graphics graphics = Graphics.FromImage(bitmap))
                    {
                        Margins marginsUpdate = new Margins();
                        ImageManager.PrintBaseImageDraw(graphics, commonHeaderInfo, headerInfo, pageInfo, out marginsUpdate);

                        // 本文部
                        UpdateEventArgsForPrintBody(pageInfo.PrintHardMarginX, pageInfo.PrintHardMarginY, marginsUpdate, pageInfo.Resolution, ev);
                        hasMorePages = CreatePageBody(ev, graphics, hasMorePages);

                    }
                    // The finished image is stretched from its bitmap size onto the page. It is
                    // placed at the hard-margin offset in preview or when the printer reports no
                    // hard margin, and at the origin otherwise.
                    if (IsPrintPreview)
                    {
                        ev.Graphics.DrawImage(bitmap,
                            new RectangleF(pageInfo.PrintHardMarginX, pageInfo.PrintHardMarginY, pageInfo.PrintWidth, pageInfo.PrintHeight),
                            new RectangleF(0, 0, pageInfo.BitmapWidth, pageInfo.BitmapHeight), GraphicsUnit.Pixel);
                    }
                    else
                    {
                        if ((0 == pageInfo.ActualPageHardMarginX) && (0 == pageInfo.ActualPageHardMarginY))
                        {
                            ev.Graphics.DrawImage(bitmap,
                                new RectangleF(pageInfo.PrintHardMarginX, pageInfo.PrintHardMarginY, pageInfo.PrintWidth, pageInfo.PrintHeight),
                                new RectangleF(0, 0, pageInfo.BitmapWidth, pageInfo.BitmapHeight), GraphicsUnit.Pixel);
                        }
                        else
                        {
                            ev.Graphics.DrawImage(bitmap,
                                new RectangleF(0, 0, pageInfo.PrintWidth, pageInfo.PrintHeight),
                                new RectangleF(0, 0, pageInfo.BitmapWidth, pageInfo.BitmapHeight), GraphicsUnit.Pixel);
                        }
                    }
                }
                finally
                {
                    // The image is disposed on every path, including range errors thrown while
                    // drawing the body.
                    if (bitmap != null)
                    {
                        bitmap.Dispose();
                        bitmap = null;
                    }
                }

                // The page counter advances after each page, and pageInfo.Page follows it.
                ev.HasMorePages = hasMorePages;
                this.CurPageNumber++;
                pageInfo.Page = CurPageNumber;
            }
            catch (Exception.TalderoRangeSpecifiedException ex)
            {
                // A range error cancels the job and shows its own message. Any other exception
                // cancels the job and shows the large-data print error with the stack trace.
                ev.Cancel = true;

                Utility.Win32Wrapper.ShowMessageBoxForeground(ex.Message,
                    Mileria.Taldero.Properties.Resources.MessageTitleCommon, MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1, DialogResult.OK);
            }
            catch (System.Exception exception)
            {
                ev.Cancel = true;

                Utility.Win32Wrapper.ShowMessageBoxForeground(string.Format(Mileria.Taldero.Properties.Resources.ErrorMessagePrintLargeProgram,
                    Mileria.Taldero.Exception.ErrorCodes.PrintDataTooLargeError, exception.StackTrace),
                    Mileria.Taldero.Properties.Resources.MessageTitleCommon, MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1, DialogResult.OK);
            }
        }
        public override void SelectSrcImage()
        {
            // Selecting the source image focuses the grid.
            FlexGridCtrl.Select();
        }
        public override void SetInitialImageCursor(DrawUserControl ctrl = null)
        {
        }
        public override bool HasContextmenuJumpTarget()
        {
            // A jump target exists when the last right press or SetContextmenuJumpTarget produced
            // non-empty jump info.
            return !string.IsNullOrEmpty(MouseDownJumpInfo);
        }
        public override void SetContextmenuJumpTarget()
        {
            // Takes the jump info from the current row, not from the mouse position.
            GetJumpInfo(FlexGridCtrl.Row, out MouseDownJumpInfo);
        }
        /// <summary>
        /// Contextmenu.Jump has been selected
        /// </summary>
        public override void Jump()
        {
            // Uses the info captured earlier; a non-zero result from JumpToGXW3Body shows the
            // common jump error.
            int result = JumpToGXW3Body(MouseDownJumpInfo);
            if (result != 0)
            {
                Utility.Win32Wrapper.ShowMessageBoxForeground(string.Format(ErrorMessageCommonJumpFailed, Mileria.Taldero.Exception.ErrorCodes.CommonJumpError),
                    Mileria.Taldero.Properties.Resources.MessageTitleCommon, MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1, DialogResult.OK);
            }
        }
        /// <summary>
        /// 次の差分行へ移動する
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">A System.EventArgs that contains the event data</param>
        protected override void OnJumpNextDiff(object sender, EventArgs e)
        {
            // Moves to the next visible row after the current one, or stays put if there is none.
            this.FlexGridCtrl.Row = FindRow(this.FlexGridCtrl.Row, FindDirection.Next, (rowNo) => this.FlexGridCtrl.Rows[rowNo].Visible);
        }
        /// <summary>
        /// 前の差分行へ移動する
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">A System.EventArgs that contains the event data</param>
        protected override void OnJumpPrevDiff(object sender, EventArgs e)
        {
            // Moves to the previous visible data row, or stays put if there is none.
            this.FlexGridCtrl.Row = FindRow(this.FlexGridCtrl.Row, FindDirection.Prev, (rowNo) => this.FlexGridCtrl.Rows[rowNo].Visible);
        }
        /// <summary>
        /// 条件に一致する行を検索する
        /// </summary>
        /// <param name="beginRow">検索開始行</param>
        /// <param name="direction">検索方向</param>
        /// <param name="match">検索条件</param>
        /// <returns>見つかった行。見つからない場合は検索開始行</returns>
        private int FindRow(int beginRow, FindDirection direction, Predicate<int> match)
        {
            // No search is made when moving back from row 2 or earlier, or forward from Rows.Count
            // or beyond; beginRow is returned unchanged.
            if ((2 >= beginRow && FindDirection.Prev == direction)
                || (this.FlexGridCtrl.Rows.Count <= beginRow && FindDirection.Next == direction))
            {
                return beginRow;
            }

            int row;
            if (FindDirection.Prev == direction)
            {
                // Backward candidates run from beginRow - 1 down to 2, and forward candidates from
                // beginRow + 1 up to Rows.Count - 1, so the search never returns the header row.
                // Example: with Rows.Count 10 and beginRow 5, backward tries 4, 3, 2 and forward
                // tries 6 to 9.
                row = Enumerable.Range(2, beginRow - 2).Reverse().ToList().Find(match);
            }
            else
            {
                row = Enumerable.Range(beginRow + 1, this.FlexGridCtrl.Rows.Count - beginRow - 1).ToList().Find(match);
            }

            // List.Find gives 0 when nothing matches. Since 0 is never a candidate, it can only
            // mean not found, and it maps back to beginRow.
            if (0 == row)
            {
                row = beginRow;
            }
            return row;
        }
        /// <summary>
        /// 差分移動ボタンの有効状態を更新する
        /// </summary>
        protected override void ChangeModifyButton()
        {
            // Each button is enabled only when FindRow would move away from the current row in
            // that button's direction.
            int row = this.FlexGridCtrl.Row;

            this.BtnNextDiff.Enabled = false;
            if (row != FindRow(row, FindDirection.Next, (rowNo) => this.FlexGridCtrl.Rows[rowNo].Visible))
            {
                this.BtnNextDiff.Enabled = true;
            }

            this.BtnPrevDiff.Enabled = false;
            if (row != FindRow(row, FindDirection.Prev, (rowNo) => this.FlexGridCtrl.Rows[rowNo].Visible))
            {
                this.BtnPrevDiff.Enabled = true;
            }
        }
        /// <summary>
        /// 選択行のジャンプを行う
        /// </summary>
        protected override void OnJump()
        {
            // Hides the tooltip and refuses a selection spanning more than one row. It then jumps
            // using the derived class's info for the current row; empty info does nothing.
            this.ToolTipFlexGrid.Hide(this.FlexGridCtrl);

            // 複数行選択時はジャンプ不可
            C1.Win.C1FlexGrid.CellRange selection = this.FlexGridCtrl.Selection;
            if (1 <= Math.Abs(selection.r1 - selection.r2))
            {
                Utility.Win32Wrapper.ShowMessageBoxForeground(string.Format(Mileria.Taldero.Properties.Resources.ErrorMessageOnlySingleRow, Mileria.Taldero.Exception.ErrorCodes.OnlySingleRow),
                    Mileria.Taldero.Properties.Resources.MessageTitleCommon, MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1, DialogResult.OK);
                return;
            }

            string jumpInfo;
            GetJumpInfo(this.FlexGridCtrl.Row, out jumpInfo);

            if (string.IsNullOrEmpty(jumpInfo))
            {
                return;
            }

            int ret = 0;

            ret = JumpToGXW3Body(jumpInfo);
            if (0 != ret)
            {
                Utility.Win32Wrapper.ShowMessageBoxForeground(string.Format(ErrorMessageCommonJumpFailed, Mileria.Taldero.Exception.ErrorCodes.CommonJumpError),
                    Mileria.Taldero.Properties.Resources.MessageTitleCommon, MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1, DialogResult.OK);
            }
        }
        /// <summary>
        /// Validate whether the input arguments represents valid set of current and starting points
        /// </summary>
        /// <param name="pageNumber">present page number</param>
        /// <param name="topHeightPoint">by what dimensions in points is the current page's starting point positioned</param>
        /// <returns>false if there is a paging inconsistency such as such current page above the starting point</returns>
        protected override bool CheckPrintRange(int pageNumber, int topHeightPoint)
        {
            // Override未定義のため、チェックなし。true を返却。
            return true;
        }
        protected override void OnPrint(object sender, EventArgs e)
        {
            // Combo buttons and themed headers are hidden while the base class prints, then set
            // back to Always and Both.
            FlexGridCtrl.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Never;
            this.FlexGridCtrl.ShowThemedHeaders = C1.Win.C1FlexGrid.ShowThemedHeadersEnum.None;

            base.OnPrint(sender, e);
            FlexGridCtrl.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Always;
            this.FlexGridCtrl.ShowThemedHeaders = C1.Win.C1FlexGrid.ShowThemedHeadersEnum.Both;
        }
        protected override void OnAlignWidthPrint(object sender, EventArgs e)
        {
            // Same hiding and restoring as OnPrint, around the fit-to-width print.
            FlexGridCtrl.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Never;
            this.FlexGridCtrl.ShowThemedHeaders = C1.Win.C1FlexGrid.ShowThemedHeadersEnum.None;

            base.OnAlignWidthPrint(sender, e);

            FlexGridCtrl.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Always;
            this.FlexGridCtrl.ShowThemedHeaders = C1.Win.C1FlexGrid.ShowThemedHeadersEnum.Both;
        }
        /// <summary>
        /// For export, caches the MethodInfo fields that CreateExportPageBody invokes; no handlers
        /// are attached to pd.
        /// </summary>
        protected void RegisterOtherExportPageEvents(PrintDocument pd)
        {
            // クラス内雑多なDocumentのイベントハンドラを捕捉する。
            this.SetPrintDocumentEvents();
        }
        /// <summary>
        /// Looks up the protected PrintDocument event raisers by name and parameter type, so they
        /// can be invoked on the grid's print document and run its own handlers. A lookup that
        /// finds nothing leaves its field null.
        /// </summary>
        private void SetPrintDocumentEvents()
        {
            // 印刷基本クラスProxy処理が使用するMethodINFO情報を取得
            Type t = typeof(PrintDocument);

            this.miOnBeginPrint = t.GetMethod("OnBeginPrint", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(PrintEventArgs) }, null);
            this.miOnEndPrint = t.GetMethod("OnEndPrint", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(PrintEventArgs) }, null);
            this.miOnPrintPage = t.GetMethod("OnPrintPage", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(PrintPageEventArgs) }, null);
            this.miOnQueryPageSettings = t.GetMethod("OnQueryPageSettings", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(QueryPageSettingsEventArgs) }, null);
        }
        /// <summary>
        /// Must be paired with EndExportReportFile. Redraw is suspended, the focus rectangle and
        /// scroll position are saved into fields and the focus rectangle is hidden, and buttons and
        /// themed headers are turned off so they stay out of the exported image.
        /// </summary>
        protected override void PrepareExportReportFile(PrintPageInfo info)
        {
            // 再描画スィッチング
            Mileria.Taldero.Utility.Win32Wrapper.SuspendRedraw(c1FlexGrid);

            // 保存
            this.FocusRect = this.c1FlexGrid.FocusRect;
            this.c1FlexGrid.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.ScrollPosition = this.c1FlexGrid.ScrollPosition;


            // ボタン非表示
            FlexGridCtrl.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Never;
            this.FlexGridCtrl.ShowThemedHeaders = C1.Win.C1FlexGrid.ShowThemedHeadersEnum.None;


            // ドキュメント特注処理
            RegisterOtherExportPageEvents(this.c1FlexGrid.PrintParameters.PrintDocument);
        }
        /// <summary>
        /// Restores what PrepareExportReportFile saved, resets the saved fields, and resumes redraw
        /// last.
        /// </summary>
        protected override void EndExportReportFile(PrintPageInfo info)
        {
            // ボタン表示
            FlexGridCtrl.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Always;
            this.FlexGridCtrl.ShowThemedHeaders = C1.Win.C1FlexGrid.ShowThemedHeadersEnum.Both;

            // 演出破棄
            this.c1FlexGrid.FocusRect = this.FocusRect;
            this.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.c1FlexGrid.ScrollPosition = this.ScrollPosition;
            this.ScrollPosition = new System.Drawing.Point();

            // 再描画スィッチング
            Mileria.Taldero.Utility.Win32Wrapper.ResumeRedraw(c1FlexGrid);
        }
        protected override void DrawExportReportBody(Graphics graphics, CommonHeaderInfo commonHeaderInfo, HeaderInfo headerInfo, ref bool hasMorePages)
        {
            // 初回ページでレポート幅に合わせたズームを行う
            if (CurPageNumber == 1)
            {
                // On the first page the grid is zoomed to the report width. The usable width is
                // BitmapWidth minus three whitespace widths and two hard margins, converted by
                // DpiX / Resolution and multiplied by the current scale. Example: (2400 - 150 -
                // 100) / 600 * 96 / 600 * 100 gives 57. Passing updateScreen false leaves the zoom
                // label unchanged.
                float width = 0;
                for (int i = 0; i < ColCount; i++)
                {
                    width += this.FlexGridCtrl.Cols[i].Width;
                }
                int scale = (int)(Math.Floor((pageInfo.BitmapWidth - pageInfo.Whitespace * 3
                    - pageInfo.PrintHardMarginX * 2)
                    / width * graphics.DpiX / pageInfo.Resolution * ImageManager.DiffManager.Scale));
                Zoom(ZoomType.ZoomSpecify, scale, false);
            }
            // The margin and page bounds are both the whole bitmap converted with ToInch;
            // CreateExportPageBody later overwrites the margin box.
            PrintPageEventArgs evArgsWk = new PrintPageEventArgs(graphics,
                new Rectangle(0,0, pageInfo.ToInch(pageInfo.BitmapWidth), pageInfo.ToInch(pageInfo.BitmapHeight)),
                new Rectangle(0,0, pageInfo.ToInch(pageInfo.BitmapWidth), pageInfo.ToInch(pageInfo.BitmapHeight)),
                new PageSettings());  // No need to use as main argument. 
            // ヘッダと本文は幅（文章単位）が異なる。
            using (Task printLayoutTask = Task.Factory.StartNew(() =>
            {
                Margins layoutWk = new Margins();
                ImageManager.PrintBaseImageDraw(graphics, commonHeaderInfo, headerInfo, pageInfo, out layoutWk);
            }))
            {
                try
                {
                    // The header is drawn on a task that is waited on at once, so drawing stays in
                    // sequence. An AggregateException is unwrapped and its inner exception is
                    // rethrown.
                    printLayoutTask.Wait();
                }
                catch (AggregateException ae)
                {
                    throw ae.InnerException;
                }
            }

            //本文部印刷
            graphics.ScaleTransform(pageInfo.Resolution / graphics.DpiX, pageInfo.Resolution / graphics.DpiY);

            // The grid draws after ScaleTransform(Resolution / Dpi), so each unit it draws covers
            // Resolution / Dpi bitmap pixels; CreateExportPageBody divides its rectangle by the
            // same factor.
            hasMorePages = CreateExportPageBody(evArgsWk, graphics, hasMorePages);

        }
        protected override bool CreateExportPageBody(PrintPageEventArgs ev, Graphics graphics, bool hasMorePages)
        {
            // The grid document is started only on page 1, with this event's page settings and
            // OriginAtMargins false; later pages continue with it.
            bool hasMorePagesFlag = false;
            PrintDocument pdActive = ((C1.Win.C1FlexGrid.C1FlexGrid)FlexGridCtrl).PrintParameters.PrintDocument;


            if (CurPageNumber == 1)
            {
                pdActive.DefaultPageSettings = ev.PageSettings;
                pdActive.OriginAtMargins = false;
                miOnBeginPrint.Invoke(pdActive, new object[] { new PrintEventArgs() });
            }

            // Specify area $specificRect for drawning page body.
            // Area outside of the specified area can be still drawned. This is by contrast with OnPrintPage implementation.
            Rectangle specificRect = new Rectangle((int)((pageInfo.SrcImageLeft + pageInfo.ToPixelLineLength(19.685f)) * graphics.DpiX / pageInfo.Resolution),//"15" hits the border. "20" shows 1 px margin at best, 
                (int)((pageInfo.ImageTop + pageInfo.ToPixelLineLength(19.685f)) * graphics.DpiY / pageInfo.Resolution),
                (int)((pageInfo.BitmapHeight - pageInfo.Whitespace * 2 - pageInfo.ToPixelLineLength(19.685f)) * graphics.DpiX / pageInfo.Resolution),
                (int)((pageInfo.ImageHeight - pageInfo.ToPixelLineLength(19.685f) * 2) * graphics.DpiY / pageInfo.Resolution));

            // Set $specificRect as the print area of the page body.
            FieldInfo marginProperty = null;
            // Each coordinate of specificRect is multiplied by Dpi / Resolution to cancel the
            // scale transform from DrawExportReportBody. Example: at resolution 600 and 96 DPI, an
            // offset of 600 bitmap pixels is stored as 96, which the 6.25 transform draws at 600.
            // The rectangle then replaces the private marginBounds by reflection.
            marginProperty = ev.GetType().GetField("marginBounds", BindingFlags.NonPublic | BindingFlags.Instance);
            if (marginProperty.FieldType.UnderlyingSystemType.Equals(typeof(Rectangle)))
            {
                marginProperty.SetValue(ev, specificRect);
            }

            miOnPrintPage.Invoke(pdActive, new object[] { ev });
            // The grid's answer decides whether more pages follow. On the last page EndPrint is
            // forwarded and the grid document is disposed.
            hasMorePagesFlag = ev.HasMorePages;

            if (!hasMorePagesFlag)
            {
                miOnEndPrint.Invoke(pdActive, new object[] { new PrintEventArgs() });
                // Following is for the user control to dispose pseudo print object
                pdActive.Dispose();
                pdActive = null;
            }

            return hasMorePagesFlag;
        }
        /// <summary>
        /// ステータスバー設定
        /// </summary>
        protected virtual void SetStatusBar()
        {
        }
        #endregion

        #region implemented by abstract class GridItemDrawUserControl
        // 派生クラスで内容を定義
        /// <summary>
        /// カラムタイトル設定
        /// </summary>
        protected virtual void SetColTitle()
        {}

        /// <summary>
        /// 差異項目原因コンボリスト設定
        /// </summary>
        /// <returns>差異項目原因のコンボリスト</returns>
        protected virtual string SetDiffSubComboList()
        {
            // The default list is empty, so CellStyleDiffSubFilter gets no fixed choices unless a
            // derived class supplies them.
            return string.Empty;
        }

        /// <summary>
        ///  差異項目原因文字列の取得
        /// </summary>
        /// <param name="type">差異項目原因種類</param>
        /// <param name="commentNum">コメント番号</param>
        /// <returns>差異項目原因文字列</returns>
        protected virtual string GetDiffSubString(DiffSubType type, int commentNum)
        {
            // The default is an empty string. This text fills the difference-item cells and is
            // also what DoFiltDiffSub matches patterns against.
            return "";
        }
        /// <summary>
        /// デフォルトの列幅サイズ設定
        /// </summary>
        protected virtual void SetDefaultColWidth()
        {
        }

        /// <summary>
        /// クリック箇所にジャンプ情報の取得。
        /// </summary>
        /// <param name="rowIndex">クリック／context menuを開いた箇所</param>
        /// <param name="jumpInfo">ジャンプ情報</param>
        virtual protected void GetJumpInfo(int rowIndex, out string jumpInfo)
        {
            // Empty info by default, which stops every jump path: double-click, OnJump and the
            // context menu all return on an empty string.
            jumpInfo = string.Empty;
        }

        /// <summary>
        /// 差分項目の情報を調整する。派生先でOverride。
        /// </summary>
        /// <param name="resultIndex">リザルトの項目番号</param>
        virtual protected void AdjustDiffResult(int resultIndex)
        {
        }
        #endregion

        /// <summary>
        /// 検索方向
        /// </summary>
        private enum FindDirection
        {
            Prev = 0,
            Next = 1,
        }

        /// <summary>
        ///  使用中のリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合true、破棄されない場合は false</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components before the base control is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナによって生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The grid that serves as this control's only view. InitializeComponent wires its events
        /// and places it in drawAreaAndStatusBar.Panel1 after clearing the inherited image panels.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGrid;
        /// <summary>
        /// Shared tooltip for cell text and filter hints. It starts inactive and is hidden before
        /// filter validation, jumps, zooms and printing.
        /// </summary>
        private System.Windows.Forms.ToolTip ToolTipFlexGrid;

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridItemDrawUserControl));
            this.ToolTipFlexGrid = new System.Windows.Forms.ToolTip();
            this.c1FlexGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // c1FlexGrid
            // 
            this.c1FlexGrid.ColumnInfo = resources.GetString("c1FlexGrid.ColumnInfo");
            this.c1FlexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1FlexGrid.Enabled = true;
            this.c1FlexGrid.Location = new System.Drawing.Point(0, 0);
            this.c1FlexGrid.Name = "c1FlexGrid";
            this.c1FlexGrid.Rows.DefaultSize = 18;
            this.c1FlexGrid.Size = new System.Drawing.Size(480, 359);
            this.c1FlexGrid.TabIndex = 0;
            this.c1FlexGrid.AfterRowColChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.OnAfterRowColChange);
            this.c1FlexGrid.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.OnValidateEdit);
            this.c1FlexGrid.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.OnStartEdit);
            this.c1FlexGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.OnAfterEdit);
            this.c1FlexGrid.MouseEnterCell += new C1.Win.C1FlexGrid.RowColEventHandler(this.OnMouseEnterCell);
            this.c1FlexGrid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseDoubleClick);
            this.c1FlexGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.c1FlexGrid.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.OnGridMouseWheel);
            this.c1FlexGrid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            this.c1FlexGrid.ChangeEdit += new System.EventHandler(this.OnChangeEdit);
            this.c1FlexGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            this.c1FlexGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseClick);
            this.c1FlexGrid.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.OnLeaveEdit);
            this.c1FlexGrid.Show();
            // 
            // ToolTipFlexGrid
            // 
            this.ToolTipFlexGrid.Active = false;
            this.ToolTipFlexGrid.ShowAlways = false;
            // 
            // btnDisplaySwitching
            // 
            this.btnDisplaySwitching.Enabled = false;
            this.btnDisplaySwitching.Visible = false;
            this.btnDisplaySwitching.CheckedChanged -= new System.EventHandler(OnDisplaySwitchingChanged);
            this.StatusStrip.Items.Remove(toolStripSeparator3);
            this.StatusStrip.Items.Remove(btnDisplaySwitching);
            // 
            // splitContainerDrawArea
            // 
            this.SrcImage.MouseDoubleClick -= this.OnImageMouseDoubleClick;
            this.DstImage.MouseDoubleClick -= this.OnImageMouseDoubleClick;
            this.SrcImage.MouseWheel -= new System.Windows.Forms.MouseEventHandler(this.OnImageMouseWheel);
            this.DstImage.MouseWheel -= new System.Windows.Forms.MouseEventHandler(this.OnImageMouseWheel);
            this.MouseWheel -= new System.Windows.Forms.MouseEventHandler(this.OnMouseWheel);
            this.SrcImage.MouseClick -= this.OnImageMouseClick;
            this.DstImage.MouseClick -= this.OnImageMouseClick;
            this.SrcImage.MouseMove -= this.OnImageMouseMove;
            this.DstImage.MouseMove -= this.OnImageMouseMove;
            this.SrcImage.MouseLeave -= this.OnImageMouseLeave;
            this.DstImage.MouseLeave -= this.OnImageMouseLeave;
            this.DstDrawAreaAndHDstScrollBar.Panel1.SizeChanged -= this.OnImageSizeChanged;
            this.SrcDrawAreaAndDstDrawArea.Panel1.Controls.Clear();
            this.SrcDrawAreaAndDstDrawArea.Panel2.Controls.Clear();
            this.SrcDrawAreaAndHSrcScrollBar.Panel1.Controls.Clear();
            this.DstDrawAreaAndHDstScrollBar.Panel1.Controls.Clear();
            this.DstDrawAreaAndHDstScrollBar.Panel2.Controls.Clear();
            // 
            // splitContainerStatusBar
            // 
            this.drawAreaAndStatusBar.Panel1.Controls.Clear();
            this.drawAreaAndStatusBar.Panel1.Controls.Add(this.c1FlexGrid);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// C1Flex8gridプロパティ
        /// </summary>
        protected C1.Win.C1FlexGrid.C1FlexGrid FlexGridCtrl
        {
            // Typed access to the grid, used throughout the control.
            get { return this.c1FlexGrid; }
        }
    }
}

/*
 * Holds the display state of a ladder editor grid (fonts, colors, option flags, a row-height cache
 * and a set of closed rows) and works out row heights and column widths by measuring text with the
 * current font. InitializeModel must run first. It creates the PlatformAdapter, opens the view
 * model through the model manager, registers this object as that view model's text extent
 * calculator, loads fonts, colors and options from the adapter, and then creates or re-initializes
 * the LadderProcessor. Row heights are taken from a state renderer installed by SetRenderer, and
 * the font and option setters call its UpdateRowHeight whenever one is set. Dispose releases the
 * adapter.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.User;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    ///<summary>
    ///ラダーエディタ用MVCモデル
    ///</summary>
    public class LDEditorGridModel : ITextExtentCalculator, IDisposable
    {
        #region Private変数宣言
        /// <summary>
        /// Set at the end of every Dispose call, so a second call skips disposing the adapter
        /// again.
        /// </summary>
        private bool m_bDisposed;

        #endregion

        #region 印刷処理

        /// <summary>
        /// Only stores the flag. InitializeModel passes it to the adapter and SetFontColor reads
        /// it, so it must be set before those run to affect them.
        /// </summary>
        public void SetIsPrint(Boolean bIsPrint)
        {
            m_bIsPrint = bIsPrint;
        }

        #endregion

        #region デストラクタ

        ///<summary>デストラクタ</summary>
        ~LDEditorGridModel()
        {
            // The finalizer passes false, so the adapter is left alone during finalization.
            Dispose(false);
        }

        #endregion

        #region 破棄

        /// <summary>
        /// Disposes the adapter first, then suppresses finalization so the finalizer does not run
        /// this work a second time.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Managed cleanup happens only when bDisposing is true and only once. The adapter is
        /// nulled after disposal, so the members that use it must not be called afterwards.
        /// </summary>
        protected virtual void Dispose(Boolean bDisposing)
        {
            if (m_bDisposed == false)
            {
                if (bDisposing == true)
                {
                    if (PlatformAdapter != null)
                    {
                        PlatformAdapter.Dispose();
                        PlatformAdapter = null;
                    }
                }
            }

            // Set outside both checks, so a run from the finalizer also marks the object disposed.
            m_bDisposed = true;
        }

        #endregion
        #region ユーザー定義ダイアログデータ

        private readonly int SYMBOL_HEIGHT = 7;

        ///<summary>行番号/位置情報管理クラス</summary>
        private ModelManager m_modelManeger;

        /// <summary>
        /// Print flag. When true, SetFontColor makes the current-block background transparent.
        /// </summary>
        private bool m_bIsPrint;

        /// <summary>
        /// Built in the constructor around the same option data object this class holds.
        /// </summary>
        private LDLoadBlockManager m_loadBlockManager;

        ///<summary>列数</summary>
        internal int m_contactCount;

        ///<summary>ステートレンダラー</summary>
        internal LDStateRendererBase m_renderer;

        ///<summary>プロセス</summary>
        internal LadderProcessor m_processor;

        ///<summary>デフォルトの列幅</summary>
        internal int m_iDefaultCellWidth;

        ///<summary>フォント/色情報</summary>
        private LDEditorFontColor m_fontcolor;

        ///<summary>オプションデータ</summary>
        private LDEditorOpitonData m_optionData;

        ///<summary>モニタ時のツールヒント情報</summary>
        private LDEditorToolHint m_toolHint;

        ///<summary>ボディ情報</summary>
        private LDEditorLDBodyData m_ldBodyData;

        //行の高さと行の総数の保存
        private Dictionary<int, int> m_rowHeightDictionary = new Dictionary<int, int>();
        /// <summary>
        /// Reset together with the height dictionary by ClearRowHeightCash. Callers read and write
        /// it through TotalRowCountBefore.
        /// </summary>
        private int m_totalRowCountBefore = 0;

        //閉
        private Dictionary<int, bool> m_closeRowList = new Dictionary<int, bool>();

        #region 値へのアクセス

        /// <summary>列幅(非表示セル) </summary>
        public static readonly int COLWIDTH_HIDDENCELL = 20;

        /// <summary>
        /// Width returned by GetDefaultColWidth for the step-number and pointer columns. Every
        /// other column left of the right bus line gets COLWIDTH_HIDDENCELL.
        /// </summary>
        public static readonly int ColWidth_PointerStepCell = 35;

        ///<summary>アウトライン表示有無</summary>
        internal bool IsShowOutline { get; set; }

        ///<summary>スケール</summary>
        internal int Scale
        {
            // Stored in the body data and loaded by SetLdBodyOptionData. The font code treats it
            // as a percentage (Scale / 100).
            get { return m_ldBodyData.Scale; }
            set { m_ldBodyData.Scale = value; }
        }

        ///<summary>ラダーボディID</summary>
        internal ulong LdBodyId { get; set; }

        ///<summary>プラットフォームアダプタ</summary>
        public PlatformAdapter PlatformAdapter { get; protected set; }

        ///<summary>フォント色</summary>
        public LDEditorFontColor FontColor
        {
            get { return m_fontcolor; }
            set { m_fontcolor = value; }
        }

        ///<summary>オプションデータ</summary>
        internal virtual LDEditorOpitonData Option
        {
            // The option object is created once in the constructor. SetOptionData and
            // SetMonitorOptionData only refresh its contents, so references handed out stay
            // current.
            get { return m_optionData; }
        }

        ///<summary>エディタモード</summary>
        internal LadderEditorDefine.EditorEditMode EditMode { get; set; }

        ///<summary>ツールヒント情報</summary>
        internal LDEditorToolHint ToolHint
        {
            get { return m_toolHint; }
        }

        ///<summary>ボディ情報</summary>
        internal virtual LDEditorLDBodyData LdBodyOption
        {
            get { return m_ldBodyData; }
        }
        #endregion
        #endregion

        #region コンストラクタ

        ///<summary>コンストラクタ</summary>
        internal LDEditorGridModel()
        {
            // Option data is created before the load block manager because the manager receives
            // it. Body data receives this model.
            EditMode = LadderEditorDefine.EditorEditMode.Circuit;
            m_fontcolor = _CreateInstance_LDEditorFontColor();
            m_optionData = _CreateInstance_LDEditorOpitonData();
            m_ldBodyData = new LDEditorLDBodyData(this);
            m_toolHint = new LDEditorToolHint();
            m_loadBlockManager = new LDLoadBlockManager(m_optionData);
        }

        #endregion

        #region モデルへの要求

        //行の高さ保存
        internal void ClearRowHeightCash()
        {
            // Empties the height cache and zeroes the stored row count together, so both start
            // fresh.
            m_rowHeightDictionary.Clear();
            m_totalRowCountBefore = 0;
        }

        /// <summary>
        /// Returns the live dictionary, not a copy, so callers fill and read the cache directly.
        /// </summary>
        internal Dictionary<int, int> RowHeightDictionary
        {
            get { return m_rowHeightDictionary; }
        }

        internal int TotalRowCountBefore
        {
            set { m_totalRowCountBefore = value; }
            get { return m_totalRowCountBefore; }
        }

        /// <summary>
        /// Returns the live closed-row dictionary, so changes by callers affect IsCloseRow
        /// immediately.
        /// </summary>
        public Dictionary<int, bool> GetCloseRowList()
        {
            return m_closeRowList;
        }

        /// <summary>
        /// Only whether the key exists matters. The stored value is always true and is never read.
        /// </summary>
        public bool IsCloseRow(int rowIndex)
        {
            if (m_closeRowList.ContainsKey(rowIndex))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Removes the inclusive range rowIndex1..rowIndex2. For example, 3 and 5 remove rows 3, 4
        /// and 5. If rowIndex2 is below rowIndex1 nothing is removed, and missing keys are skipped.
        /// </summary>
        public void DeleteCloseRowList(int rowIndex1, int rowIndex2)
        {
            for (int i = 0; i <= rowIndex2 - rowIndex1; i++)
            {
                if (m_closeRowList.ContainsKey(i + rowIndex1))
                {
                    m_closeRowList.Remove(i + rowIndex1);
                }
            }
        }

        public void DeleteAllCloseRowList()
        {
            m_closeRowList.Clear();
        }

        /// <summary>
        /// Adds the inclusive range rowIndex1..rowIndex2 with the value true. Keys already present
        /// are skipped, so overlapping ranges do not make Dictionary.Add throw.
        /// </summary>
        public void AddCloseRowList(int rowIndex1, int rowIndex2)
        {
            for (int i = 0; i <= rowIndex2 - rowIndex1; i++)
            {
                if (!m_closeRowList.ContainsKey(i + rowIndex1))
                {
                    m_closeRowList.Add(i + rowIndex1, true);
                }
            }
        }

        #endregion

        #region モデルへの表示要求

        #region Facory Method

        #region データモデルへの初期化

        ///<summary>プラットフォームアダプタとLadderProcessorを生成して初期化します</summary>
        public virtual void InitializeModel(ulong dataID, Id viewId, bool firstOpen)
        {
            // Stored first because SetLdBodyOptionData, GetColWidthList and GetPouId all look up
            // the body by LdBodyId.
            LdBodyId = dataID;
            //ボディ情報を取得
            LadderViewModel viewModel = null;

            try
            {
                // Adapter creation and the model-manager lookup are wrapped so that out-of-memory
                // and null-reference failures surface as LDSystemException codes.
                PlatformAdapter = _CreateInstance_PlatformAdapter(dataID, true);
                PlatformAdapter.GetDNaviForPlatfotmAdapter();
                m_modelManeger = ModelManager.GetModelManager();
            }
            catch (System.OutOfMemoryException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
            catch (NullReferenceException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            try
            {
                // The model must be opened before GetLadderViewModel can return it for viewId.
                _ModelManager_OpenModel(dataID, viewId, PlatformAdapter, firstOpen);
                viewModel = m_modelManeger.GetLadderViewModel(viewId);
                // Registers this object so the view model measures text through GetTextExtent and
                // GetStatementNoteRowHeight here.
                viewModel.TextExtentCalculator = this;
                // Passes on whatever SetIsPrint stored before this call.
                PlatformAdapter.SetIsPrint(m_bIsPrint);

                // SetFontColor runs before SetLdBodyOptionData. An auto-scaled font size therefore
                // uses the Scale held before this call reloads it from the body.
                SetFontColor();
                SetOptionData(firstOpen);
                // The scope position is restored only when the adapter has one for this body.
                Id location = PlatformAdapter.GetScopeBlockId(dataID);
                if (location != null)
                {
                    viewModel.SetPosScope(location);
                }

                SetMonitorOptionData();
                SetToolHintOption();

                SetLdBodyOptionData();
            }
            catch (LDSystemException e)
            {
                throw e;
            }

            try
            {
                // The processor is created on the first call only. Later calls re-initialize the
                // same instance, so anything holding it keeps a valid reference.
                if (m_processor == null)
                {
                    m_processor = _CreateInstance_LadderProcessor(dataID, PlatformAdapter, firstOpen);
                }
                else
                {
                    m_processor.InitializeProcessor(dataID, PlatformAdapter, firstOpen);
                }

                m_processor.SetOverWriteMode(true);
                // GetColCount depends on m_contactCount, which SetOptionData has just loaded.
                m_processor.TotalColCount = GetColCount();
            }
            catch (System.OutOfMemoryException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
        }
        /// <summary>
        /// Does nothing before InitializeModel has created the processor. Call it after the contact
        /// count option changes.
        /// </summary>
        public void UpdateTotalColCount()
        {
            if (m_processor != null)
            {
                m_processor.TotalColCount = GetColCount();
            }
        }

        internal LadderProcessor GetProcessor()
        {
            return m_processor;
        }

        #endregion
        #endregion

        /// <summary>文字の高さからデフォルトのRowHeightを算出する</summary>
        /// <returns>データモデルの持つ情報を元に算出した適切な行の高さを返す</returns>
        public int GetCellRowHeight()
        {
            // Needs SetRenderer to have been called. There is no null check here.
            return m_renderer.CalculateRowHeight();
        }

        /// <summary>折りたたみ行のRowHeightを算出する</summary>
        /// <returns>折りたたみ行のRowHeightを返す</returns>
        public int GetCellRowHeightInFold()
        {
            return m_renderer.CalculateRowHeightInFold();
        }

        /// <summary>モニタ表示時、文字の高さからデフォルトのRowHeightを算出する</summary>
        /// <returns>データモデルの持つ情報を元に算出した適切な行の高さを返す</returns>
        public int GetMonitorCellRowHeight(int gridRowIndex, Id viewId)
        {
            // Gives the renderer the view model, the total column count and the stored column
            // widths so it can size the monitor row.
            return m_renderer.GetMonitorCellRowHeight(GetLadderViewModel(viewId), GetColCount(), GetColWidthList(), gridRowIndex);
        }

        public float GetMonitorPouCellRowHeight(int rowIndex, ViewCell viewCell, int currentRow, int maxRow,
                                               LadderViewModel ldViewModel, Monitoring monitoring, bool bIsPIStatement)
        {
            // The height of one public-variable line (a single font line) is passed along so the
            // renderer can size that block.
            return m_renderer.GetMonitorPouCellRowHeight(ldViewModel, rowIndex, viewCell, currentRow, maxRow, GetFBVarPublicRowHeight(), monitoring, bIsPIStatement);
        }
        public int GetStatementNoteRowHeight()
        {
            // Builds a fresh font from the current name, size and style on each call and disposes
            // it afterwards.
            using (Font font = new Font(m_fontcolor.StringFontName, m_fontcolor.StringFontSize, m_fontcolor.StringFontStyle))
            {
                // One text line plus a line width above and below. For example, a font height of
                // 16 and a LineWidth of 1 give 18.
                return font.Height + m_fontcolor.LineWidth * 2;
            }
        }

        public int GetFunCellRowHeight(ViewCell viewCell, int currentRow, int maxRow)
        {
            // Row 0 is the title row. Its height is the float font height times (label lines + 1),
            // truncated, plus 8. For example, 15.0 with 2 label lines gives 15 × 3 + 8 = 53.
            if (currentRow == 0)
            {
                int iHeight = 0;
                using (Font font = new Font(m_fontcolor.StringFontName, m_fontcolor.StringFontSize, m_fontcolor.StringFontStyle))
                {
                    iHeight += (int)(font.GetHeight() * (this.m_optionData.GetLabelLines(this.m_ldBodyData.LabelDisplay)+1)) + 8;
                }
                return iHeight;
            }
            else if (viewCell is NoteViewCell || viewCell is HiddenViewCell)
            {
                if (0 < currentRow)
                {
                    // Note rows, or rows hidden by a note, below the title are sized to their note
                    // text.
                    return GetNoteCellRowHeight(viewCell, false);
                }
            }
            // All other rows use the renderer's default row height.
            return this.GetCellRowHeight();
        }

        public int GetFBCellRowHeight(ViewCell viewCell, int currentRow, int maxRow, int publicCount, bool bIsPIStatement)
        {
            //文の分だけ行を下げる
            int iRowOffset = 0;
            // A PI statement takes one extra row on top. Shifting both currentRow and the offset
            // by one keeps the title test at the caller's row 0, while the last-row test below
            // compares the shifted index with maxRow.
            if (bIsPIStatement == true)
            {
                currentRow++;
                iRowOffset++;
            }

            // Title row. Same formula as in GetFunCellRowHeight: font height × (label lines + 1) +
            // 8.
            if (iRowOffset == currentRow)
            {
                int iHeight = 0;
                using (Font font = new Font(m_fontcolor.StringFontName, m_fontcolor.StringFontSize, m_fontcolor.StringFontStyle))
                {
                    iHeight += (int)(font.GetHeight() * (this.m_optionData.GetLabelLines(this.m_ldBodyData.LabelDisplay)+1)) + 8;
                }
                return iHeight;
            }
            else if (currentRow == maxRow && 0 < publicCount)
            {
                // Last row of a block with public variables: one font line per variable plus 8.
                // For example, 15.0 × 3 + 8 = 53.
                int iHeight = 0;
                using (Font font = new Font(m_fontcolor.StringFontName, m_fontcolor.StringFontSize, m_fontcolor.StringFontStyle))
                {
                    iHeight = (int)(font.GetHeight() * publicCount) + 8;
                }
                return iHeight;

            }
            else if (viewCell is NoteViewCell || viewCell is HiddenViewCell)
            {
                // Note rows below the title are sized to their text. A note in the title row
                // itself falls through to the default height.
                if (iRowOffset < currentRow)
                {
                    return GetNoteCellRowHeight(viewCell, false);
                }
            }
            return this.GetCellRowHeight();

        }
        /// <summary>
        /// Height of one font line as a float, without truncation. The renderer uses it for
        /// public-variable rows.
        /// </summary>
        private float GetFBVarPublicRowHeight()
        {
            using (Font font = new Font(m_fontcolor.StringFontName, m_fontcolor.StringFontSize, m_fontcolor.StringFontStyle))
            {
                return font.GetHeight();
            }

        }

        /// <summary>
        /// Checks in this order: a note cell, then a hidden cell, then the fold flag. isFold only
        /// matters for cells that are neither notes nor hidden.
        /// </summary>
        public int GetNoteCellRowHeight(ViewCell viewCell, Boolean isFold)
        {
            if (viewCell != null && viewCell is NoteViewCell)
            {
                NoteViewCell noteViewCell = viewCell as NoteViewCell;
                return GetStatementNoteRowHeight(noteViewCell.Text);
            }
            else if (viewCell != null && viewCell is HiddenViewCell)
            {
                HiddenViewCell hiddenViewCell = viewCell as HiddenViewCell;
                // A hidden cell is sized to the note that hides it. If it is hidden by something
                // else it gets the normal height, even when folded.
                if (hiddenViewCell.HiddenBy is NoteCell)
                {
                    NoteCell noteCell = hiddenViewCell.HiddenBy as NoteCell;
                    return GetStatementNoteRowHeight(noteCell.Text);
                }
                return GetCellRowHeight();
            }
            else if (isFold == true)
            {
                return GetCellRowHeightInFold();
            }
            else
            {
                return GetCellRowHeight();
            }
        }
        /// <summary>
        /// Applies the same type tests as GetNoteCellRowHeight: true for a note cell, or a hidden
        /// cell whose HiddenBy is a NoteCell.
        /// </summary>
        internal Boolean CheckNoteCell(ViewCell viewCell)
        {
            if (viewCell != null && viewCell is NoteViewCell)
            {
                return true;
            }
            else if (viewCell != null && viewCell is HiddenViewCell)
            {
                if (((viewCell as HiddenViewCell).HiddenBy) is NoteCell)
                {
                    return true;
                }
                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>ユーザー色・フォント情報を取得して、設定します</summary>
        /// <remarks>
        /// ユーザー色・フォント情報が存在しない場合は、何もしません。
        /// このメソッドを使用する場合には、事前にUserConfModelにユーザー設定ファイルを読み込ませて
        /// おく必要があります。また、全ての変更後は、直ちにモデルの状態を再描画する必要があります。
        /// </remarks>
        public virtual void SetFontColor()
        {
            try
            {
                // If the adapter has no font data, the method returns before any font or color
                // changes, so the previous values stay.
                ColorFontData colorFont = PlatformAdapter.GetColorFontData();
                if (colorFont.font == null)
                {
                    return;
                }
                // Fontの測定
                using (Font font = colorFont.font.ToFont())
                {
                    this.m_fontcolor.StringFontName = font.Name;
                    this.m_fontcolor.StringFontStyle = font.Style;
                    if (PlatformAdapter.LadderOptionAccessor.AutoScaleFontSize)
                    {
                        // With auto-scaling the size follows the body scale. For example, a 10 pt
                        // font at Scale 150 becomes 15 pt.
                        this.m_fontcolor.StringFontSize = font.Size * Scale / 100.0f;
                    }
                    else
                    {
                        this.m_fontcolor.StringFontSize = font.Size;
                    }
                }
                // Color測定
                Dictionary<uint, Color> colorbuffer = new Dictionary<uint, Color>();
                // Builds a lookup by resource ID. If an ID appears twice, the first entry wins.
                foreach (ColorItem coloritem in colorFont.colorItemList)
                {
                    if (false == colorbuffer.ContainsKey(coloritem.dwResourceID))
                    {
                        // The lowest byte is passed to Color.FromArgb as the red channel and the
                        // third byte as blue. For example, 0x00123456 gives R=0x56, G=0x34, B=0x12
                        // with full alpha.
                        int blue = (int)((coloritem.color & 0x000000FF));
                        int green = (int)((coloritem.color & 0x0000FF00) >> 8);
                        int red = (int)((coloritem.color & 0x00FF0000) >> 16);

                        Color color = Color.FromArgb(255, blue, green, red);
                        colorbuffer.Add(coloritem.dwResourceID, color);
                    }
                }

                // Each color is read with the indexer. A missing ID throws KeyNotFoundException,
                // which is caught below. Colors assigned before the missing one stay set, and the
                // rest are skipped.
                this.m_fontcolor.LineColor = colorbuffer[200002u];
                this.m_fontcolor.NormalBackColor = colorbuffer[200003u];
                this.m_fontcolor.MonitorColor = colorbuffer[200004u];
                this.m_fontcolor.OverWriteMode = colorbuffer[200005u];
                this.m_fontcolor.InsertModeColor = colorbuffer[200006u];
                this.m_fontcolor.UnCompileBackColor = colorbuffer[200007u];
                this.m_fontcolor.CompileErrorColor = colorbuffer[200008u];
                this.m_fontcolor.GlobalDeviceCommentColor = colorbuffer[200009u];
                this.m_fontcolor.LocalDeviceCommentColor = colorbuffer[200010u];
                this.m_fontcolor.DeviceColor = colorbuffer[200011u];
                this.m_fontcolor.GlobalLabelColor = colorbuffer[200012u];
                this.m_fontcolor.LocalLabelColor = colorbuffer[200013u];
                this.m_fontcolor.SafetyCommonGvlColor = colorbuffer[200022u];
                this.m_fontcolor.ErrorCellBackColor = colorbuffer[200014u];
                this.m_fontcolor.StatementBackColor = colorbuffer[200016u];
                this.m_fontcolor.StatementColor = colorbuffer[200015u];
                this.m_fontcolor.StatementColor_NaviWindow = colorbuffer[200036u];
                this.m_fontcolor.StatementBackColor_NaviWindow = colorbuffer[200035u];

                this.m_fontcolor.FoldTextColor = colorbuffer[200017u];
                this.m_fontcolor.FoldBackColor = colorbuffer[200018u];
                this.m_fontcolor.DeviceTestColor = colorbuffer[200019u];
                this.m_fontcolor.OutLineBackColor = colorbuffer[200020u];
                this.m_fontcolor.IconBackColor = colorbuffer[200021u];
                this.m_fontcolor.NopTemporaryBackColor = colorbuffer[200023u];
                this.m_fontcolor.RuledLineColor = colorbuffer[200024u];


                // ファンクション系統
                this.m_fontcolor.InstEreaColorUp = colorbuffer[200025u];
                this.m_fontcolor.InstEreaColorBtm = colorbuffer[200026u];
                this.m_fontcolor.FBTitleEreaColorUp = colorbuffer[200027u];
                this.m_fontcolor.FBTitleEreaColorBtm = colorbuffer[200028u];
                this.m_fontcolor.FBArgEreaColor = colorbuffer[200029u];
                this.m_fontcolor.FUNTitleEreaColorUp = colorbuffer[200030u];
                this.m_fontcolor.FUNTitleEreaColorBtm = colorbuffer[200031u];
                this.m_fontcolor.FUNArgEreaColor = colorbuffer[200032u];
                this.m_fontcolor.FBFUNUndefineColor = colorbuffer[200034u];
                // When printing, the current-block highlight is transparent instead of the user
                // color.
                if (false == m_bIsPrint)
                {
                    this.m_fontcolor.CurrentBlockBackColor = colorbuffer[200033u];
                }
                else
                {
                    this.m_fontcolor.CurrentBlockBackColor = Color.Transparent;
                }
                // The jump-cell color always comes from the translator default, not from the
                // user's color data.
                FontColor.JumpCellBackColor = JumpInfoTransrator.DefalutJumpColor;

                // ユーザー定義色・フォントを反映したので
                // エラーセル塗りつぶしクリア
                FontColor.Error_BackColor_Row = 0;
                // Together with the line above, moves the error-cell marker back to row 0, column
                // 0 once the new colors are applied.
                FontColor.Error_BackColor_Col = 0;

                // 設定を反映させる
                if (null != m_renderer)
                {
                    // During InitializeModel no renderer may be set yet. The heights are then
                    // recalculated later, when SetRenderer runs.
                    m_renderer.UpdateRowHeight();
                }
            }
            catch (System.OutOfMemoryException)
            {
                // System exceptions from font creation and the lookups are turned into
                // LDSystemException codes.
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
            catch (ArgumentNullException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            catch (ArgumentException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            catch (System.Collections.Generic.KeyNotFoundException)
            {
                // A missing color ID ends the method silently, which also skips the renderer
                // update above.
                return;
            }
        }

        #region オプション情報

        /// <summary>
        /// Copies nine tool-hint switches from the adapter's ladder options. Needs the adapter from
        /// InitializeModel.
        /// </summary>
        public void SetToolHintOption()
        {
            m_toolHint.EnableMonitor = PlatformAdapter.LadderOptionAccessor.ShowToolHintMoniter;
            m_toolHint.EnableLableClass = PlatformAdapter.LadderOptionAccessor.ShowToolHintLabelClass;
            m_toolHint.EnableAllocateDevice = PlatformAdapter.LadderOptionAccessor.ShowToolHintLabelAllocateDevice;
            m_toolHint.EnableDeviceCommnet = PlatformAdapter.LadderOptionAccessor.ShowToolHintDeviceComment;
            m_toolHint.EnableLabelDataType = PlatformAdapter.LadderOptionAccessor.ShowToolHintLabelDataType;
            m_toolHint.EnableLabelConstant = PlatformAdapter.LadderOptionAccessor.ShowToolHintLabelConst;
            m_toolHint.EnableLabelComment = PlatformAdapter.LadderOptionAccessor.ShowToolHintLabelComment;
            m_toolHint.EnableRemarks = PlatformAdapter.LadderOptionAccessor.ShowToolHintLabelRemarks;
            m_toolHint.EnableCarrige = PlatformAdapter.LadderOptionAccessor.ShowToolHintMultLine;
        }

        /// <summary>モニタを停止する</summary>
        public void StopMonitor()
        {
            // Uses the model manager set by InitializeModel.
            m_modelManeger.StopMonitor();
        }

        /// <summary>LdViewModelをアンロードする</summary>
        public virtual void UnloadLadderViewModel()
        {

            m_modelManeger.UnloadLadderViewModel();

        }

        /// <summary>
        /// Loads the display options from the adapter and passes the adapter to the model manager.
        /// Both must already exist, so InitializeModel must have run.
        /// </summary>
        public virtual void SetOptionData(bool bfirstOpen)
        {
            try
            {
                this.m_optionData.IsDeviceVisible = PlatformAdapter.LadderOptionAccessor.DispDeviceAndLabel;
                this.m_optionData.IsDeviceCommentVisible = PlatformAdapter.LadderOptionAccessor.ShowDeviceCommentOption;
                m_modelManeger.SetOptionData(PlatformAdapter, bfirstOpen);
                this.m_optionData.DeviceCommentLines = PlatformAdapter.LadderOptionAccessor.CommentRowStrLength;
                this.m_optionData.ShowDeviceCommmentNum = PlatformAdapter.DeviceCommentOptionAccessor.MaxDevCmntLength;
                this.m_optionData.DeviceCommentNumberOfRow = PlatformAdapter.LadderOptionAccessor.CommentColStrLength;
                this.m_optionData.LabelLines = PlatformAdapter.LadderOptionAccessor.Label_Line;
                this.m_optionData.LabelNameDisplayValue = PlatformAdapter.LadderOptionAccessor.GetLabelNameDisplayValue;
                this.m_optionData.IsDisplayGrid = PlatformAdapter.LadderOptionAccessor.ShowDisplayGridOption;
                // Changes the contact count but not the processor's TotalColCount. Call
                // UpdateTotalColCount afterwards, as InitializeModel does.
                m_contactCount = PlatformAdapter.LadderOptionAccessor.CircuitContact;
                m_iDefaultCellWidth = PlatformAdapter.LadderOptionAccessor.DisplayContactWidth;
                this.m_optionData.IsEnableEditIcon = PlatformAdapter.LadderOptionAccessor.EnableMouseEdit;
                IsShowOutline = PlatformAdapter.LadderOptionAccessor.Disp_Outline;
                this.m_optionData.IsLadderTextExportStepNo = PlatformAdapter.LadderOptionAccessor.ExportStepNo;
                this.m_optionData.IsAutoScaleFontSize = PlatformAdapter.LadderOptionAccessor.AutoScaleFontSize;
                if (null != m_renderer)
                {
                    // Option changes can change row heights, so the renderer recalculates when one
                    // is set.
                    m_renderer.UpdateRowHeight();
                }
            }
            catch (LDApplicationException e)
            {
                throw e;
            }
        }

        public void SetMonitorOptionData()
        {
            try
            {
                // Copies the four monitor display settings into the nested monitor option object.
                this.m_optionData.MonitorOption.MonValueDispMode = PlatformAdapter.LadderOptionAccessor.MonValueDispMode;
                this.m_optionData.MonitorOption.BufferLinkMemoryMoniteringCheck = PlatformAdapter.LadderOptionAccessor.BufferLinkMemoryMoniteringCheck;
                this.m_optionData.MonitorOption.DeviceNameReverseCheck = PlatformAdapter.LadderOptionAccessor.ShowMoniterValueByDeviceAndLabelName;
                this.m_optionData.MonitorOption.MonitorLineDispMode = PlatformAdapter.LadderOptionAccessor.MonitorLineDispMode;
            }
            catch (LDApplicationException e)
            {
                throw e;
            }
        }

        protected virtual void SetLdBodyOptionData()
        {
            // A missing body is treated as a programming error. Otherwise its display scale, label
            // display type and parent POU type are copied into the body data.
            ILdBody ldBody = PlatformAdapter.GetLdBodyElement(LdBodyId);
            if (null == ldBody)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            this.m_ldBodyData.Scale = ldBody.DispScale;
            this.m_ldBodyData.LabelDisplay = ldBody.DevLblDispType;
            this.m_ldBodyData.PouType = PlatformAdapter.GetParentPouType(LdBodyId);
        }

        #endregion

        #region 列情報

        ///<summary>列幅のリストを取得します。</summary>
        internal int[] GetColWidthList()
        {
            List<int> colWidths = null;
            try
            {
                // A null-reference failure from the adapter becomes PROGRAMMING_ERROR. The list is
                // returned as a new array.
                colWidths = PlatformAdapter.GetLdBodyColWidths(LdBodyId);
            }
            catch (NullReferenceException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            catch (System.OutOfMemoryException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            return colWidths.ToArray();
        }

        ///<summary>指定の列のデフォルト列幅を取得します。</summary>
        internal virtual int GetDefaultColWidth(int colNumber)
        {
            // Columns at or right of the right bus line get the user's contact width. The
            // step-number and pointer columns get 35. All others get 20.
            if (LadderEditorDefine.COL_BUS_LINE_RIGHT <= colNumber)
            {
                return m_iDefaultCellWidth;
            }

            if (LadderEditorDefine.Col_StepNum_Cell == colNumber
             || LadderEditorDefine.COL_POINTER_CELL == colNumber)
            {
                return ColWidth_PointerStepCell;
            }
            return COLWIDTH_HIDDENCELL;
        }

        #endregion

        #endregion

        #region デバイスデータModel参照

        #region ITextExtentCalculatorの実装

        ///<summary>ステートメント文字列から文字列列の大きさを推定する</summary>
        public int GetStatementNoteRowHeight(String statementString)
        {
            //文字列の大きさを測定する
            using (Font font = new Font(m_fontcolor.StringFontName, m_fontcolor.StringFontSize, m_fontcolor.StringFontStyle))
            {
                int iHeight = 0;
                // Null or empty text still gets one font line, so an empty note keeps a visible
                // row.
                if (!string.IsNullOrEmpty(statementString))
                {
                    // TextRenderer measures every line of multi-line text, so a note with line
                    // breaks grows in height.
                    iHeight = TextRenderer.MeasureText(statementString, font).Height;
                }
                else
                {
                    iHeight = font.Height;
                }
                return iHeight + m_fontcolor.LineWidth * 2;
            }
        }

        ///<summary>現在のステートレンダラーを取得します。</summary>
        ///<returns>現在のステートレンダラー</returns>
        internal virtual LDStateRendererBase GetRenderer()
        {
            return m_renderer;
        }

        ///<summary>ステートに応じたレンダラーを設定し、現在の行高さを再計算します</summary>
        internal void SetRenderer(LDStateRendererBase staterenderer)
        {
            // The new renderer recalculates row heights at once, so it must not be null.
            m_renderer = staterenderer;
            m_renderer.UpdateRowHeight();
        }

        /// <summary>行高さ情報を更新する</summary>
        internal void UpdateRowHeight()
        {
            m_renderer.UpdateRowHeight();
        }

        #endregion

        ///<summary>文字列列の大きさを推定する</summary>
        public int GetTextExtent(string statement)
        {
            // Returns only the width, measured without a wrap limit and in the current font.
            using (Font font = new Font(m_fontcolor.StringFontName, m_fontcolor.StringFontSize, m_fontcolor.StringFontStyle))
            {
                Size size = TextRenderer.MeasureText(statement, font);
                return size.Width;
            }
        }

        /// <summary>
        /// Returns the widest entry doubled. Each label gets up to half the control width with ":"
        /// appended, and its value gets the rest. For example, a label width of 30 and a value
        /// width of 40 give 140.
        /// </summary>
        public int GetPouArgumentTextWidth(List<Tuple<string, string>> inoutLabel, int iGridWidth, int iControlWidth)
        {
            int ret = 0;
            foreach (var str in inoutLabel)
            {
                var leftWidth = GetTextWidth(str.Item1 + ":", iGridWidth, iControlWidth / 2);
                var rightWidth = GetTextWidth(str.Item2, iGridWidth, iControlWidth / 2 - leftWidth);
                var width = leftWidth + rightWidth;

                ret = (width) * 2 < ret ? ret : (width) * 2;
            }
            return ret;
        }

        public int GetPouTitleTextWidth(string instanceName, string dataName, int iGridWidth, int iWidth)
        {
            int ret = 0;
            if (string.IsNullOrEmpty(instanceName))
            {
                // Without an instance name, only the data name is measured, plus 4.
                ret = GetTextWidth(dataName, iGridWidth, iWidth) + 4;
            }
            else
            {
                // With an instance name, MinWidthDataName is kept aside for the data name. The
                // instance name is measured in the rest, then MinWidthDataName + 12 is added.
                ret = GetTextWidth(instanceName, iGridWidth, iWidth - LadderEditorDefine.MinWidthDataName) + LadderEditorDefine.MinWidthDataName + 12;
            }
            return ret;
        }

        public int GetTextWidth(string text, int iGridWidth, int iWidth)
        {
            // The temporary control only provides a Graphics object for MeasureString. The
            // control, the Graphics object and the font are all disposed on exit.
            using (Control control = new Control(text))
            {
                Graphics g = control.CreateGraphics();
                float width = 0;

                using (g)
                using (Font font = new Font(m_fontcolor.StringFontName, m_fontcolor.StringFontSize, m_fontcolor.StringFontStyle))
                {
                    // In carriage-return label mode the text may wrap onto several lines. The
                    // narrowest width is searched for that still keeps the line count reached
                    // within iWidth.
                    if (DEV_LBL_DISP_TYPE.CARRIAGE_RETURN == LdBodyOption.LabelDisplay)
                    {
                        SizeF sizeMax = g.MeasureString(text,
                                font, new SizeF(iWidth,
                                                (font.GetHeight() * PlatformAdapter.LadderOptionAccessor.Label_Line)));
                        // Rounds the wrapped height to whole lines. For example, a height of 44.8
                        // with a line height of 15 gives 2.99 + 0.5, which is 3 lines.
                        int iLine = (int)((sizeMax.Height / font.GetHeight()) + 0.5);
                        SizeF begin = g.MeasureString(text,
                                font, new SizeF(iGridWidth, font.GetHeight()));

                        // Starting guess: the single-line width split over iLine lines, with one
                        // font size of slack per extra line.
                        width = (begin.Width + (font.Size * (iLine - 1))) / iLine;
                        int iTestLine = 0;
                        do
                        {
                            // Room for Label_Line + 1 lines is allowed so that a width that is too
                            // narrow shows up as an extra line instead of being cut off.
                            SizeF TestSizeMax = g.MeasureString(text, font, new SizeF(width, font.GetHeight() * (PlatformAdapter.LadderOptionAccessor.Label_Line + 1)));
                            iTestLine = (int)((TestSizeMax.Height / font.GetHeight()) + 0.5);
                            // Width grows by 1 after each test, so the final width is one above
                            // the last value tested.
                            width++;
                        }
                        while (iLine < iTestLine);
                    }
                    else
                    {
                        // In other modes the width of a single line is measured, limited to
                        // iGridWidth.
                        width = g.MeasureString(text,
                                font, new SizeF(iGridWidth,
                                                (font.GetHeight()))).Width;
                    }
                    // Rounds up most fractions and adds 2. For example, 52.3 becomes 53 + 2 = 55.
                    return ((int)(width + 0.99)) + 2;
                }
            }
        }
        #endregion

        #region POU情報

        /// <summary>ラダーボディの親POUのIDを取得する。</summary>
        public ulong GetPouId()
        {
            try
            {
                // A missing body or parent raises NullReferenceException, which becomes
                // PROGRAMMING_ERROR.
                return (PlatformAdapter.GetLdBodyElement(LdBodyId)).Parent.Id;
            }
            catch (NullReferenceException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        #endregion

        //デバイスの表示非表示を切り替え
        internal void ReverseDiviceVisible()
        {
            // Flips the local flag and writes the same value back to the adapter's ladder option.
            bool bDispVisible = m_optionData.IsDeviceVisible;
            m_optionData.IsDeviceVisible = !bDispVisible;
            PlatformAdapter.LadderOptionAccessor.DispDeviceAndLabel = !bDispVisible;
        }

        //デバイスコメントの表示非表示を切り替え
        internal void ReverseDiviceCommentVisible()
        {
            bool bCommentVisible = m_optionData.IsDeviceCommentVisible;
            m_optionData.IsDeviceCommentVisible = !bCommentVisible;
            PlatformAdapter.LadderOptionAccessor.ShowDeviceCommentOption = !bCommentVisible;
            // Also removes the stored scope position for this body after the comment display
            // changes.
            PlatformAdapter.RemovePosScope(LdBodyId);
        }

        public virtual int GetColWidthTitleCell(Id controlId)
        {
            LadderViewModel viewModel = GetLadderViewModel(controlId);
            int iCount = GetRowCount(viewModel);
            int iWidth = 0;
            // With auto-scaling, the unscaled default font size is used, so the row-number column
            // does not widen with zoom. If no default font size is found, the current size is
            // used.
            if (this.PlatformAdapter.LadderOptionAccessor.AutoScaleFontSize && 0 < this.GetDefaultFontSize())
            {
                using (Font font = new Font(this.FontColor.StringFontName,
                                              this.GetDefaultFontSize(),
                                              this.FontColor.StringFontStyle | FontStyle.Bold))
                {
                    // Sized for the total row count in bold. For example, 1234 rows measure "1234"
                    // and add 2.
                    iWidth = TextRenderer.MeasureText(iCount.ToString(), font).Width + 2;
                }
            }
            else
            {
                using (Font font = new Font(this.FontColor.StringFontName,
                                              this.FontColor.StringFontSize,
                                              this.FontColor.StringFontStyle | FontStyle.Bold))
                {
                    iWidth = TextRenderer.MeasureText(iCount.ToString(), font).Width + 2;
                }
            }

            return iWidth;
        }

        public int GetColWidthHiddenCell()
        {
            if (this.IsShowOutline)
            {
                // Only when the outline is shown does the hidden-cell width follow the scale.
                // Otherwise it is computed with scale 0.
                return Utility.ScaleUtility.CalculateSize(COLWIDTH_HIDDENCELL, Scale);
            }
            return Utility.ScaleUtility.CalculateSize(COLWIDTH_HIDDENCELL, 0);
        }

        public int GetRowCount(LadderViewModel ldViewModel)
        {
            return ldViewModel.GetTotalRowCount();
        }

        public int GetColCount()
        {
            // Adds 5 to the option's contact count. For example, 11 contacts give 16 columns.
            return m_contactCount + 5;
        }

        public virtual LadderViewModel GetLadderViewModel(Id viewId)
        {
            // Needs the model manager from InitializeModel.
            return m_modelManeger.GetLadderViewModel(viewId);
        }

        #region Factori Method

        /// <summary>
        /// Overridable factory. A subclass can supply another font and color instance to the
        /// constructor.
        /// </summary>
        protected virtual LDEditorFontColor _CreateInstance_LDEditorFontColor()
        {
            return new LDEditorFontColor();
        }

        internal virtual LDEditorOpitonData _CreateInstance_LDEditorOpitonData()
        {
            return new LDEditorOpitonData();
        }

        /// <summary>
        /// Creates the adapter without the bConsume flag. InitializeModel uses the two-argument
        /// overload with true.
        /// </summary>
        protected virtual PlatformAdapter _CreateInstance_PlatformAdapter(ulong id)
        {
            return new PlatformAdapter(id);
        }

        protected virtual PlatformAdapter _CreateInstance_PlatformAdapter(ulong id, Boolean bConsume)
        {
            return new PlatformAdapter(id, bConsume);
        }

        internal virtual LadderProcessor _CreateInstance_LadderProcessor(ulong bodyId, PlatformAdapter platformAdapter, bool firstOpen)
        {
            return new LadderProcessor(bodyId, platformAdapter, firstOpen);
        }

        protected virtual void _ModelManager_OpenModel(ulong bodyId, Id viewId, PlatformAdapter platformAdapter, bool firstOpen)
        {
            // Uses m_modelManeger, so it must be assigned first, as InitializeModel does before
            // calling this.
            m_modelManeger.OpenModel(bodyId, viewId, platformAdapter, firstOpen);
        }

        #endregion

        internal ModelManager ModelManager
        {
            get { return m_modelManeger; }
        }

        public LDLoadBlockManager BlockManeger
        {
            get
            {
                // The same manager object for the life of this model. It was created in the
                // constructor.
                return m_loadBlockManager;
            }
        }

        #region フォント描画

        /// <summary>
        /// Loads only the font name, style and size, using the same scaling rule as SetFontColor.
        /// Colors are left unchanged.
        /// </summary>
        internal void SetFont()
        {
            try
            {
                ColorFontData colorFont = PlatformAdapter.GetColorFontData();
                if (colorFont.font == null)
                {
                    return;
                }
                // Fontの測定
                using (Font font = colorFont.font.ToFont())
                {
                    FontColor.StringFontName = font.Name;
                    FontColor.StringFontStyle = font.Style;
                    if (PlatformAdapter.LadderOptionAccessor.AutoScaleFontSize)
                    {
                        FontColor.StringFontSize = font.Size * Scale / 100.0f;
                    }
                    else
                    {
                        FontColor.StringFontSize = font.Size;
                    }
                }

                // 設定を反映させる
                if (null != m_renderer)
                {
                    m_renderer.UpdateRowHeight();
                }
            }
            catch (System.OutOfMemoryException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
            catch (ArgumentNullException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            catch (ArgumentException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            catch (System.Collections.Generic.KeyNotFoundException)
            {
                return;
            }
        }

        /// <summary>
        /// デフォルトフォントサイズを取得
        /// </summary>
        /// <returns></returns>
        public float GetDefaultFontSize()
        {
            // Returns the font size before any scaling. It is 0 when there is no font data or a
            // key is missing, and GetColWidthTitleCell relies on that to fall back.
            try
            {
                ColorFontData colorFont = PlatformAdapter.GetColorFontData();
                if (colorFont.font == null)
                {
                    return 0;
                }

                using (Font font = colorFont.font.ToFont())
                {
                    return font.Size;
                }
            }
            catch (System.OutOfMemoryException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
            catch (ArgumentNullException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            catch (ArgumentException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            catch (System.Collections.Generic.KeyNotFoundException)
            {
                return 0;
            }
        }

        internal void FireIstRowHeightChanged_ForAllViewModels(List<ulong> ulChangedIds)
        {
            // Passes the changed IDs on to every view model through the model manager.
            ModelManager.GetModelManager().FireIstRowHeightChanged_ForAllViewModels(ulChangedIds);
        }
        #endregion

        public void SetPrgModeAll(LD_MODE_TYPE type)
        {
            // Sets the program mode for all models through the model manager, using this model's
            // adapter.
            ModelManager.GetModelManager().SetPrgModeAll(PlatformAdapter, type);
        }
    }
}

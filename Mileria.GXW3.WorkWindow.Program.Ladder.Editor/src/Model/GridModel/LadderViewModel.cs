/*
 * Acts as the ladder editor's view model, sitting between a LadderModel and a GridPosConverter. It
 * translates positions between the view grid and the model grid and normalises them for circuit
 * and POU blocks. It mirrors statement/note visibility, text measurement and column widths into
 * the converter. Each view registers its handlers on the model under its own view id, and the
 * model calls back into OnUpdateModel on every change. OnUpdateModel clears the cached row data
 * and either raises UpdateViewModelEventHandler at once or, while ReserveSendNotify(true, …) is in
 * force, collects block ids and update type until ReserveSendNotify(false, …) flushes them as one
 * event.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel
{
    /// <summary>
    /// ラダー画面のビューモデル
    /// </summary>
    public partial class LadderViewModel
    {
        private readonly string MCRCommand = "MCR";
        /// <summary>プラットフォームアダプタ</summary>
        public PlatformAdapter m_platformAdapter;
        /// <summary>Modelのラダーボディ</summary>
        private LadderModel m_ladderModel;
        /// <summary>modelとview座標の変換を行うテーブル</summary>
        protected GridPosConverter m_gridPosConverter;
        /// <summary>
        /// Per-column view widths, 16 entries. The array's length, not the values, sets the POU
        /// geometry column count and the wrap width in ConvertNormalModelPosToViewPos.
        /// SetViewColsWidth replaces it with the same array instance it gives the converter.
        /// </summary>
        private int[] m_ViewColsWidth = new int[]
        {
            20, 20, 100, 100, 100, 100, 100, 100, 100, 100, 100, 100, 100, 100, 100, 100
        };

        /// <summary>ラダー画面に必要な情報を格納したオブジェクト</summary>
        private LadderViewModelProperty m_ladderViewModelProperty;
        /// <summary>ビュー先頭行</summary>
        private int m_viewTopRow;
        /// <summary>ボディ ID</summary>
        private ulong m_bodyId;
        /// <summary>ビュー ID</summary>
        private Id m_ladderViewModelViewId;
        /// <summary>更新通知中フラグ</summary>
        private bool m_onUpdateModel;
        /// <summary>予約通知中フラグ</summary>
        private bool m_reserveSendNotify;
        /// <summary>予約通知実行中フラグ</summary>
        private bool m_doReserveSendNotify;
        // スコープ範囲情報
        internal System.Tuple<bool, double, double> m_scopePos = new Tuple<bool, double, double>(false, 0, 0);
        // スコープ構図情報
        internal GridModelCommon.GridInfo m_GridInfo;
        // 更新モデルタイプ
        private GridModelCommon.UpdateModelType m_updateModelType = GridModelCommon.UpdateModelType.SINGLE;
        // 更新モデル行
        private int m_updateModelRow = -1;
        // 更新ブロック ID
        private List<Id> m_updateBlockIds = new List<Id>();
        /// <summary>総行数</summary>
        internal int m_totalRowCount = -1;
        /// <summary>ラダーブロック行のブロック ID 辞書</summary>
        internal Dictionary<int, Id> m_ladderBlockRowToBlockIdDictionary = new Dictionary<int, Id>();
        /// <summary>ブロック ID のラダーブロック行辞書</summary>
        private Dictionary<Id, GridModelCommon.BlockGridRowInfo> m_blockIdToLadderBlockRow = new Dictionary<Id, GridModelCommon.BlockGridRowInfo>();

        private readonly Dictionary<string, CreateCell> m_dimensionSettingDictionary = new Dictionary<string, CreateCell>();

        /// <summary>
        /// Maps the ToString text of each VariableType value to a short type code, so lookups are
        /// by enum name string rather than by the enum itself.
        /// </summary>
        protected Dictionary<string, string> m_variableTypeDictionary = new Dictionary<string, string>(){
                { Mileria.GXW3.Domain.Managed.Lang.VariableType.BIT.ToString(), "B" },
                { Mileria.GXW3.Domain.Managed.Lang.VariableType.WORD.ToString(), "W" },
                { Mileria.GXW3.Domain.Managed.Lang.VariableType.DWORD.ToString(), "D" },
                { Mileria.GXW3.Domain.Managed.Lang.VariableType.EMPTY.ToString(), "E" },
                { Mileria.GXW3.Domain.Managed.Lang.VariableType.LWORD.ToString(), "L" },
                { Mileria.GXW3.Domain.Managed.Lang.VariableType.STRING.ToString(), "S" },
                { Mileria.GXW3.Domain.Managed.Lang.VariableType.UNSIGNED_WORD.ToString(), "UW" },
                { Mileria.GXW3.Domain.Managed.Lang.VariableType.UNSIGNED_DWORD.ToString(), "UD" },
                { Mileria.GXW3.Domain.Managed.Lang.VariableType.USER_DEFINED.ToString(), "DUT" },
                { Mileria.GXW3.Domain.Managed.Lang.VariableType.TIME.ToString(), "TM" },
                { Mileria.GXW3.Domain.Managed.Lang.VariableType.UNDEFINED.ToString(), "US" },
                { Mileria.GXW3.Domain.Managed.Lang.VariableType.NULL.ToString(), "" }, // 定義なし
            };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal LadderViewModel(LadderModel ladderModel, LadderViewModelProperty ladderViewModelProperty, ulong bodyId, Id viewId, PlatformAdapter platformAdapter, GridPosConverter gridPosConverter)
        {
            this.m_ladderModel = ladderModel;
            this.m_bodyId = bodyId;
            this.m_ladderViewModelProperty = ladderViewModelProperty;
            this.m_platformAdapter = platformAdapter;
            this.m_gridPosConverter = gridPosConverter;
            this.m_ladderViewModelViewId = viewId;

            // ビューに対してプロパティを設定する
            this.SetLadderViewModelProperty();
            // The two visibility mirrors are seeded from the converter after
            // SetLadderViewModelProperty has run. The IsStatementVisible/IsNoteVisible setters
            // compare against these mirrors, so only a real change from the converter's initial
            // state unloads the view and raises an update.
            this.m_statementVisible = gridPosConverter.IsStatementVisible;
            this.m_noteVisible = gridPosConverter.IsNoteVisible;
        }

        /// <summary>
        /// 編集対象のラダーモデルを取得する
        /// </summary>
        /// <returns>編集対象のラダーモデル</returns>
        internal LadderModel LadderModel
        {
            get
            {
                return this.m_ladderModel;
            }
        }

        /// <summary>
        /// 編集対象のラダーモデルの座標コンバータを取得する
        /// </summary>
        /// <returns>編集対象のラダーモデルの座標コンバータ</returns>
        internal GridPosConverter GridPosConverter
        {
            get
            {
                return this.m_gridPosConverter;
            }
        }

        /// <summary>
        /// 指定されたブロック ID の行数を取得する
        /// </summary>
        /// <param name="blockId">ブロック ID</param>
        /// <returns>行数</returns>
        public int GetLadderBlockRowCount(Id blockId)
        {
            // Registered on the model as CallBackGetBlockRowNum, so the model can ask how many
            // view rows this particular view gives a block, which depends on this view's
            // visibility and widths.
            return this.m_gridPosConverter.GetLadderBlockRowCount(blockId);
        }

        /// <summary>
        /// すべてのビュー位置をリストで取得する
        /// </summary>
        /// <param name="blockId">対象のラダーブロック ID</param>
        /// <returns>すべてのビュー位置</returns>
        internal List<GridPos> GetAllViewPos(Id blockId)
        {
            // Only blocks present in the converter's view-block dictionary have view cells. Any
            // other block id yields an empty list rather than an exception.
            if(this.m_gridPosConverter.GetViewLadderBlockDictionary().ContainsKey(blockId))
            {
                return this.m_gridPosConverter.GetViewLadderBlockDictionary()[blockId].Cells.Keys.ToList();
            }
            return new List<GridPos>();
        }

        /// <summary>
        /// ビューの座標をモデルの座標に変換する
        /// </summary>
        /// <param name="blockId">ブロック ID</param>
        /// <param name="viewPos">ビューの位置</param>
        /// <returns>モデルの位置</returns>
        public GridPos ConvertToModelPos(Id blockId, GridPos viewPos)
        {
            // A view cell with no model counterpart comes back as (-1, -1); ConvertToModelPosStep
            // relies on that sentinel to choose its fallback paths.
            return this.m_gridPosConverter.ConvertToModelPos(blockId, viewPos);
        }

        public GridPos ConvertToNormalModelPos(Id blockId, GridPos viewPos)
        {
            GridPos result = this.ConvertToModelPos(blockId, viewPos);
            
            LadderBlockGrid block = this.m_ladderModel.GetLadderBlock(blockId);

            // For circuit blocks, a DiffForSrcDst entry keyed one column left of the converted
            // position shifts the column back by that entry's value. Example: result (5,2) with
            // entry (4,2)→2 gives (3,2). Other block types and a null result pass through
            // unchanged.
            if(block is CircuitBlockGrid && result != null)
            {
                CircuitBlockGrid circuit = (CircuitBlockGrid)block;

                if (circuit.FlatGrid.DiffForSrcDst.ContainsKey(new GridPos(result.Col - 1, result.Row)))
                {
                    result = new GridPos(result.Col - circuit.FlatGrid.DiffForSrcDst[new GridPos(result.Col - 1, result.Row)], result.Row);
                }

            }

            return result;
        }

        public GridPos ConvertToNormalModelPosStep(Id blockId, GridPos viewPos)
        {
            // Same circuit-block column correction as ConvertToNormalModelPos, but applied to the
            // snapped position from ConvertToModelPosStep instead of the raw conversion.
            GridPos result = this.ConvertToModelPosStep(blockId, viewPos);
            
            LadderBlockGrid block = this.m_ladderModel.GetLadderBlock(blockId);

            if (block is CircuitBlockGrid && result != null)
            {
                CircuitBlockGrid circuit = (CircuitBlockGrid)block;

                if (circuit.FlatGrid.DiffForSrcDst.ContainsKey(new GridPos(result.Col - 1, result.Row)))
                {
                    result = new GridPos(result.Col - circuit.FlatGrid.DiffForSrcDst[new GridPos(result.Col - 1, result.Row)], result.Row);
                }

            }

            return result;
        }

        public GridPos ConvertToModelPosStep(Id blockId, GridPos viewPos)
        {
            LadderBlockGrid block = this.m_ladderModel.GetLadderBlock(blockId);
            
            // POU composite blocks are resolved against a geometry built from the current view
            // column count. The in-argument and out-argument view column ranges decide which fixed
            // model column a click lands on.
            if (block is PouCompositeGrid)
            {
                GridModelCommon.FlatGridGeometry geo = new GridModelCommon.FlatGridGeometry(this.m_ViewColsWidth.Length);
                GridPos modelPos = this.ConvertToModelPos(blockId, viewPos);
                if (!modelPos.IsPos(-1, -1))
                {

                    // The argument grids are looked up on the converted model row. A click inside
                    // an argument column range snaps to the name-adjacent column only when that
                    // row's argument is a VariableArgGrid; otherwise the plain model position is
                    // kept.
                    var inArg = ((PouCompositeGrid)block).GetInArgGrid(new GridPos(((PouCompositeGrid)block).Geometry.InNameCol - 1, modelPos.Row));
                    var outArg = ((PouCompositeGrid)block).GetOutArgGrid(new GridPos(((PouCompositeGrid)block).Geometry.OutNameCol - 1, modelPos.Row));
                    if (geo.PouInArgStartCol <= viewPos.Col && geo.PouInArgEndCol >= viewPos.Col && inArg != null && inArg.Grid is VariableArgGrid)
                    {
                        return new GridPos(((PouCompositeGrid)block).Geometry.InNameCol - 1, modelPos.Row);
                    }
                    if (geo.PouOutArgStartCol <= viewPos.Col && geo.PouOutArgEndCol >= viewPos.Col && outArg != null && outArg.Grid is VariableArgGrid)
                    {
                        return new GridPos(((PouCompositeGrid)block).Geometry.OutNameCol + 1, modelPos.Row);
                    }

                    return modelPos;
                }
                else
                {
                    // The view cell did not map to the model. An in-argument column falls back to
                    // row 0 of InNameCol. An out-argument column first tries the complement
                    // position and otherwise yields row -1. Any other column yields row 0.
                    if (viewPos.Col >= geo.PouInArgStartCol && viewPos.Col <= geo.PouInArgEndCol)
                    {

                        return new GridPos(((PouCompositeGrid)block).Geometry.InNameCol, 0);

                    }
                    if (viewPos.Col >= geo.PouOutArgStartCol && viewPos.Col <= geo.PouOutArgEndCol)
                    {
                        Tuple<GridPos, GridPos> complement = this.m_gridPosConverter.GetComplementPos(blockId, viewPos);
                        if (complement != null)
                        {
                            return complement.Item2;
                        }
                        return new GridPos(((PouCompositeGrid)block).Geometry.InNameCol, -1);

                    }
                    return new GridPos(((PouCompositeGrid)block).Geometry.InNameCol, 0);
                }
            }
            else if (block is StatementGrid)
            {
                // A statement block is treated as a single cell, so every view position maps to
                // its origin.
                return new GridPos(0, 0);
            }
            GridPos result = this.ConvertToModelPos(blockId, viewPos);
            if (result.IsPos(-1, -1))      // 変換出来なかったら (IsActive()==falseなセル領域だったら)
            {
                // 補完する位置を取る (分岐先のソース or 分岐元のデスト領域だったら)
                Tuple<GridPos, GridPos> tpResult = this.m_gridPosConverter.GetComplementPos(blockId, viewPos);
                // Item2 of the complement tuple is taken as the model position standing in for an
                // inactive source or destination area.
                if (tpResult != null)
                {
                    return tpResult.Item2;
                }
                // 終端版座だったら
                if (block is EndBlockGrid)
                {
                    // For an end block, an unmapped view cell is redirected to the last view
                    // column on row 0 and converted from there.
                    return this.ConvertToModelPos(blockId, new GridPos(this.m_gridPosConverter.ViewColsWidth.Length - 1, 0));
                }
            }
            else
            {
                // 最初に見つけたコマンドセル or 引数セル or 変数セルの位置
                for (int i = result.Col; i < block.Dimension.ColSize; ++i)
                {
                    // Scans rightward along the same model row from the converted column up to
                    // ColSize - 1 and returns the first cell of a selectable kind. Example:
                    // converted (3,1) with wiring at 3–4 and a CommandCell at 5 returns (5,1). If
                    // no such cell exists, the loop ends and (-1,-1) is returned.
                    GridPos pos = new GridPos(i, result.Row);
                    LadderCellBase cell = block.GetCell(pos,false);
                    if ((cell is SingleCellElementCell || cell is CommandCell || cell is ArgumentCell || cell is StatementCell || cell is EndCell || cell is PointerCell || cell is VariableCell || cell is PouCell || cell is IstCell))
                    {
                        return pos;
                    }
                }
            }
            // Reached when an unmapped position has no complement and is not in an end block, or
            // when the row scan found no selectable cell.
            return new GridPos(-1, -1);
        }

        public bool IsAutomaticWrapView(Id blockId, GridPos viewPos)
        {
            return this.m_gridPosConverter.IsAutomaticWrapView(blockId, viewPos);
        }

        public GridPos ConvertToViewPos(Id blockId, GridPos modelPos)
        {
            // Plain conversion with no circuit-shift or wrap correction;
            // ConvertNormalModelPosToViewPos adds those.
            return this.m_gridPosConverter.ConvertToViewPos(blockId, modelPos);
        }

        public GridPos ConvertNormalModelPosToViewPos(Id blockId, GridPos modelPos)
        {
            GridPos normalModelPos = modelPos;

            LadderBlockGrid block = this.m_ladderModel.GetLadderBlock(blockId);

            if (block is CircuitBlockGrid)
            {
                // The difference entry left of the shifted column whose shift leads back to the
                // requested column is used. Its column plus one becomes the model position that
                // is converted.
                foreach (KeyValuePair<GridPos, int> diff in ((CircuitBlockGrid)block).FlatGrid.DiffForSrcDst)
                {
                    // Inverts the shift applied in ConvertToNormalModelPos. Example: entry (4,2)→2
                    // satisfies 4 + 1 - 2 = 3, so a requested model (3,2) is converted as (5,2),
                    // and (5,2) normalises back to (3,2). Only the first matching entry is used.
                    if (diff.Key.Row == modelPos.Row && diff.Key.Col + 1 - diff.Value == modelPos.Col)
                    {
                        normalModelPos = new GridPos(diff.Key.Col + 1, diff.Key.Row);
                        break;
                    }
                }
            }
            // 折り返し位置を越す場合は折り返しているので補正
            int viewWrapWidth = this.m_ViewColsWidth.Count() - GridModelCommon.PointerGridGeometry.ColSize;
            LadderCellBase cell = LadderModel.GetCell(blockId, normalModelPos);
            if (normalModelPos.Col >= viewWrapWidth)
            {
                // Only source and destination cells get the extra column shift. The wrap count is
                // added to the requested modelPos column, not to the normalised one.
                if (cell is SrcCell || cell is DstCell)
                {
                    // Counts how many wraps lie before the column, with an exact multiple counted
                    // one lower. Example with a wrap width of 10: column 11 gives 10 / 10 = 1,
                    // remainder 0, so 0; column 12 gives 11 / 10 = 1, so 1.
                    int wrapcnt = (normalModelPos.Col - 1) / viewWrapWidth;
                    if ((normalModelPos.Col - 1) % viewWrapWidth == 0)
                    {
                        wrapcnt--;
                    }

                    return this.m_gridPosConverter.ConvertToViewPos(blockId, new GridPos(modelPos.Col + wrapcnt, modelPos.Row));
                }
            }

            return this.m_gridPosConverter.ConvertToViewPos(blockId, normalModelPos);
        }

        /// <summary>
        /// 指定したブロック ID に補完領域が存在するかを判定する
        /// </summary>
        /// <param name="blockId">ラダーブロック ID</param>
        /// <returns>指定したブロック ID に補完領域が存在する場合は true</returns>
        internal bool HasComplementPos(Id blockId)
        {
            return this.m_gridPosConverter.HasComplementPos(blockId);
        }

        /// <summary>
        /// 補完するモデル位置を取得する
        /// </summary>
        /// <param name="blockId">ブロック ID</param>
        /// <param name="viewPos">ビューの位置</param>
        /// <returns>補完するビュー位置</returns>
        public Tuple<GridPos, GridPos> GetComplementPos(Id blockId, GridPos viewPos)
        {
            // Returns null when the view position has no complement area. Callers such as
            // ConvertToModelPosStep use Item2 as the model position to substitute.
            return this.m_gridPosConverter.GetComplementPos(blockId, viewPos);
        }

        /// <summary>
        /// ラダービューモデル プロパティを取得する
        /// </summary>
        internal LadderViewModelProperty ladderViewModelProperty
        {
            get
            {
                return this.m_ladderViewModelProperty;
            }
        }

        /// <summary>
        /// ビューに対してプロパティを設定する
        /// </summary>
        internal virtual void SetLadderViewModelProperty()
        {
            // Pushes the stored visibility flags into the shared model. Assigning
            // TextExtentCalculator goes through the property setter, which also hands the
            // calculator to the converter.
            m_ladderModel.SetStatementVisible(m_ladderViewModelProperty.IsStatementVisible);
            m_ladderModel.SetNoteVisible(m_ladderViewModelProperty.IsNoteVisible);
            this.TextExtentCalculator = this.m_ladderViewModelProperty.TextExtentCalculator;

        }

        /// <summary>
        /// ビュー先頭行を設定する
        /// </summary>
        internal int ViewTopRow
        {
            get { return this.m_viewTopRow; } 
            set { this.m_viewTopRow = value; } 
        }

        /// <summary>
        /// ビューの表示列幅を設定する
        /// </summary>
        /// <param name="viewColsWidth">ビューの表示列幅</param>
        public virtual void SetViewColsWidth(int[] viewColsWidth)
        {
            // The view model and the converter hold the same array reference, so both see
            // identical widths. The view is then unloaded so nothing laid out with the old widths
            // remains. This method is registered as the model's CallBackUpdateViewColsWidth.
            this.m_ViewColsWidth = viewColsWidth;
            this.m_gridPosConverter.ViewColsWidth = viewColsWidth;
            this.UnloadLadderViewModel();
        }

        /// <summary>
        /// 文字列の描画サイズを計測するオブジェクトを取得する
        /// </summary>
        internal ITextExtentCalculator TextExtentCalculator
        {
            get
            {
                return this.m_ladderViewModelProperty.TextExtentCalculator;
            }

            set
            {
                // Both holders get the calculator, so text measured for layout by the converter
                // and text read back through the property come from the same object.
                this.m_ladderViewModelProperty.TextExtentCalculator = value;
                this.m_gridPosConverter.TextExtentCalculator = value;
            }
        }

        /// <summary>
        ///  ステートメント行の表示・非表示を設定する
        /// </summary>
        /// <value>true : 表示, false : 非表示</value>
        internal bool IsStatementVisible
        {
            get
            {
                return this.m_gridPosConverter.IsStatementVisible;
            }

            set
            {
                // The converter and the property are written on every assignment. Unloading and
                // the UnKnown update event happen only when the value differs from
                // m_statementVisible, so setting the same value twice refreshes nothing.
                this.m_gridPosConverter.IsStatementVisible = value;
                this.m_ladderViewModelProperty.IsStatementVisible = value;
                //保持している表示状態と値が異なっていた場合
                if (value != this.m_statementVisible)
                {
                    this.m_statementVisible = value;
                    this.UnloadLadderViewModel();
                    LadderModelEventArgs eventArgs = new LadderModelEventArgs(LadderModelEventArgs.EventType.UnKnown);
                    this.OnUpdateViewModel(eventArgs);
                }
            }
        }

        /// <summary>
        ///  注釈行の表示・非表示を設定する
        /// </summary>
        /// <value>true : 表示, false : 非表示</value>
        internal bool IsNoteVisible
        {
            get
            {
                return this.m_gridPosConverter.IsNoteVisible;
            }

            set
            {
                // Same pattern as IsStatementVisible: both holders are always written, and an
                // unload plus an UnKnown update event happen only on a change against
                // m_noteVisible.
                this.m_ladderViewModelProperty.IsNoteVisible = value;
                this.m_gridPosConverter.IsNoteVisible = value;

                //保持している表示状態と値が異なっていた場合
                if (value != this.m_noteVisible)
                {
                    this.m_noteVisible = value;
                    this.UnloadLadderViewModel();
                    LadderModelEventArgs eventArgs = new LadderModelEventArgs(LadderModelEventArgs.EventType.UnKnown);
                    this.OnUpdateViewModel(eventArgs);
                }
            }
        }

        /// <summary>
        /// スコープブロック ID
        /// </summary>
        internal Id m_scopeBlockId { get; set; }

        /// <summary>
        /// ステートメント行の表示・非表示
        /// </summary>
        /// <value>true : 表示, false : 非表示</value>
        internal bool m_statementVisible { get; set; }

        /// <summary>
        /// 注釈行の表示・非表示
        /// </summary>
        /// <value>true : 表示, false : 非表示</value>
        internal bool m_noteVisible { get; set; }

        /// <summary>
        /// ビュー ID　を取得する
        /// </summary>
        internal Id ladderViewModelViewId
        {
            get
            {
                return this.m_ladderViewModelViewId;
            }
        }

        /// <summary>
        /// 更新通知を予約する
        /// </summary>
        /// <param name="isDo">true:通知を予約する,false:通知を予約しない</param>
        /// <param name="update">true:updateを行う,false:updateを行わない</param>
        public void ReserveSendNotify(bool isDo,bool update)
        {
            // Turning reservation on only sets the flag. A flush happens only when turning it off
            // while OnUpdateModel has reserved something. The collected state is reset before the
            // event is raised. With update false, the collected changes are dropped without an
            // event.
            m_doReserveSendNotify = isDo;
            if (!m_doReserveSendNotify && m_reserveSendNotify)
            {
                m_reserveSendNotify = false;
                // Several distinct blocks collected under a SINGLE type are raised as MULTI.
                // Example: updates for blocks A and B both reported as SINGLE give a count of 2,
                // so MULTI is sent.
                if (1 < m_updateBlockIds.Count && GridModelCommon.UpdateModelType.SINGLE == m_updateModelType)
                {
                    m_updateModelType = GridModelCommon.UpdateModelType.MULTI;
                }

                LadderModelEventArgs eventArgs = new LadderModelEventArgs(LadderModelEventArgs.EventType.UnKnown);
                eventArgs.UpdateModelRow = m_updateModelRow;
                eventArgs.UpdateModelType = m_updateModelType;

                m_updateBlockIds.Clear();
                m_updateModelRow = -1;
                m_updateModelType = GridModelCommon.UpdateModelType.SINGLE;

                if (update)
                {
                    this.OnUpdateViewModel(eventArgs);
                }
            }
        }
        /// <summary>
        /// ステートメント行を表示してるかのhandlerが通ります。、
        /// </summary>
        /// <param name="isStatementVisible">true:表示してる、false:表示していない</param>
        public virtual void UpdateStatementVisible(bool isStatementVisible)
        {
            // Called by the model through CallBackUpdateStatementVisible. After the visibility
            // change, an active scope block has its scope range recalculated for the new
            // visibility, and the dummy block id from that calculation is handed to the converter.
            this.m_ladderViewModelProperty.IsStatementVisible = isStatementVisible;
            this.IsStatementVisible = isStatementVisible;
            if(this.m_scopeBlockId != null)
            {
                Id scopeDummyBlockId = null;
                m_scopePos = m_ladderModel.CalcPosScope(m_scopeBlockId, out scopeDummyBlockId, IsStatementVisible);
                this.m_gridPosConverter.m_replaceDummyBlockId = scopeDummyBlockId;
            }
        }
        /// <summary>
        /// 注釈行を表示してるかのhandlerが通ります。、
        /// </summary>
        /// <param name="isNoteVisible">true:表示してる、false:表示していない</param>
        public void UpdateNoteVisible(bool isNoteVisible)
        {
            this.m_ladderViewModelProperty.IsNoteVisible = isNoteVisible;
            this.IsNoteVisible = isNoteVisible;
        }
 

        /// <summary>
        /// 行追加、又は、挿入時のハンドラが通ります。
        /// </summary>
        /// <param name="blockId">ブロックID</param>
        /// <param name="insert">true:挿入,false:追加</param>
        public void UpdateDataCollection(Id blockId, bool insert, Id insertTarget)
        {
            // An insert is handled only in two cases: when insertTarget is null or already in the
            // view dictionary, or, when statements are hidden, when the target's block type is one
            // of the two accepted values. With statements shown, a new target is ignored. A
            // non-insert update needs blockId already present in the view dictionary.
            if (insert)
            {
                if (insertTarget != null && !this.m_gridPosConverter.GetViewLadderBlockDictionary().ContainsKey(insertTarget))
                {
                    if (!this.IsStatementVisible)  //OFFの場合
                    {
                        int blockType = this.m_ladderModel.GetLadderBlockType(insertTarget);
                        if (2 != blockType && 4 != blockType)
                        {
                            return; //ST, END以外の場合は無視する
                        }
                    }
                    else
                    {
                        return;
                    }
                }
            }
            else
            {
                if (blockId == null || !this.m_gridPosConverter.GetViewLadderBlockDictionary().ContainsKey(blockId))
                {
                    return;
                }
            }
            // The converter's translation list is cleared before the view dictionary is rebuilt
            // for the block. A true result from the rebuild forces the pending update type to
            // MULTI for the next reserved flush.
            this.m_gridPosConverter.ClearTransList();
            if (this.m_gridPosConverter.CreateViewModelDictionary(blockId))
            {
                m_updateModelType = GridModelCommon.UpdateModelType.MULTI;
            }
        }


        /// <summary>
        /// コールバック適用
        /// </summary>
        internal void RegistrationCallBack()
        {
            // Every handler is stored in the model's callback tables under this view's id, so
            // several views can share one model. Each add is guarded by ContainsKey, so calling
            // this again leaves the first registration in place.
            if (!this.m_ladderModel.CallBackUpdateModel.ContainsKey(this.m_ladderViewModelViewId))
            {
                this.m_ladderModel.CallBackUpdateModel.Add(this.m_ladderViewModelViewId, this.OnUpdateModel);
            }
            if (!this.m_ladderModel.CallBackGetBlockRowNum.ContainsKey(this.m_ladderViewModelViewId))
            {
                this.m_ladderModel.CallBackGetBlockRowNum.Add(this.m_ladderViewModelViewId, this.GetLadderBlockRowCount);
            }
            if (!this.m_ladderModel.CallBackUpdateDataCollection.ContainsKey(this.m_ladderViewModelViewId))
            {
                this.m_ladderModel.CallBackUpdateDataCollection.Add(this.m_ladderViewModelViewId, this.UpdateDataCollection);
            }
            if (!this.m_ladderModel.CallBackReserveSendNotify.ContainsKey(this.m_ladderViewModelViewId))
            {
                this.m_ladderModel.CallBackReserveSendNotify.Add(this.m_ladderViewModelViewId, this.ReserveSendNotify);
            }
            this._RegistrationCallBackUpdateStatementVisible();
            this._RegistrationCallBackUpdateNoteVisible();
            if (!this.m_ladderModel.CallBackUpdatePosScope.ContainsKey(this.m_ladderViewModelViewId))
            {
                this.m_ladderModel.CallBackUpdatePosScope.Add(this.m_ladderViewModelViewId, this.SetPosScope);
            }
            if (!this.m_ladderModel.CallBackUpdateViewColsWidth.ContainsKey(this.m_ladderViewModelViewId))
            {
                this.m_ladderModel.CallBackUpdateViewColsWidth.Add(this.m_ladderViewModelViewId, this.SetViewColsWidth);
            }
        }
        /// <summary>
        /// ステートメント行 表示or 非表示_コールバック適用
        /// </summary>
        internal virtual void _RegistrationCallBackUpdateStatementVisible()
        {
            // Virtual so a derived view can register a different statement-visibility handler, or
            // none.
            if (!this.m_ladderModel.CallBackUpdateStatementVisible.ContainsKey(this.m_ladderViewModelViewId))
            {
                this.m_ladderModel.CallBackUpdateStatementVisible.Add(this.m_ladderViewModelViewId, this.UpdateStatementVisible);
            }
        }
        /// <summary>
        /// 注釈行 表示or 非表示_コールバック適用
        /// </summary>
        internal virtual void _RegistrationCallBackUpdateNoteVisible()
        {
            if (!this.m_ladderModel.CallBackUpdateNoteVisible.ContainsKey(this.m_ladderViewModelViewId))
            {
                this.m_ladderModel.CallBackUpdateNoteVisible.Add(this.m_ladderViewModelViewId, this.UpdateNoteVisible);
            }
        }


        /// <summary>
        /// コールバック削除
        /// </summary>
        internal void DeleteCallBack()
        {
            // Mirrors RegistrationCallBack table by table. Entries already missing are skipped, so
            // calling this twice or before registration does nothing extra.
            if (this.m_ladderModel.CallBackUpdateModel.ContainsKey(this.m_ladderViewModelViewId))
            {
                this.m_ladderModel.CallBackUpdateModel.Remove(this.m_ladderViewModelViewId);
            }
            if (this.m_ladderModel.CallBackGetBlockRowNum.ContainsKey(this.m_ladderViewModelViewId))
            {
                this.m_ladderModel.CallBackGetBlockRowNum.Remove(this.m_ladderViewModelViewId);
            }
            if (this.m_ladderModel.CallBackUpdateDataCollection.ContainsKey(this.m_ladderViewModelViewId))
            {
                this.m_ladderModel.CallBackUpdateDataCollection.Remove(this.m_ladderViewModelViewId);
            }
            if (this.m_ladderModel.CallBackReserveSendNotify.ContainsKey(this.m_ladderViewModelViewId))
            {
                this.m_ladderModel.CallBackReserveSendNotify.Remove(this.m_ladderViewModelViewId);
            }
            this._DeleteCallBackUpdateStatementVisible();
            this._DeleteCallBackUpdateNoteVisible();
            if (this.m_ladderModel.CallBackUpdatePosScope.ContainsKey(this.m_ladderViewModelViewId))
            {
                this.m_ladderModel.CallBackUpdatePosScope.Remove(this.m_ladderViewModelViewId);
            }
            if (this.m_ladderModel.CallBackUpdateViewColsWidth.ContainsKey(this.m_ladderViewModelViewId))
            {
                this.m_ladderModel.CallBackUpdateViewColsWidth.Remove(this.m_ladderViewModelViewId);
            }
        }
        /// <summary>
        /// ステートメント行 表示or 非表示_コールバック削除
        /// </summary>
        internal virtual void _DeleteCallBackUpdateStatementVisible()
        {
            if (this.m_ladderModel.CallBackUpdateStatementVisible.ContainsKey(this.m_ladderViewModelViewId))
            {
                this.m_ladderModel.CallBackUpdateStatementVisible.Remove(this.m_ladderViewModelViewId);
            }
        }
        /// <summary>
        /// 注釈行 表示or 非表示_コールバック削除
        /// </summary>
        internal virtual void _DeleteCallBackUpdateNoteVisible()
        {
            if (this.m_ladderModel.CallBackUpdateNoteVisible.ContainsKey(this.m_ladderViewModelViewId))
            {
                this.m_ladderModel.CallBackUpdateNoteVisible.Remove(this.m_ladderViewModelViewId);
            }
        }

        /// <summary>
        /// モデルに対して更新が入った際のハンドラ
        /// </summary>
        internal virtual void OnUpdateModel(Id blockId, GridModelCommon.UpdateModelType updateModelType, bool isPreCallBack)
        {
            // m_onUpdateModel guards against re-entry: a model update raised while this handler
            // runs, for example from an event subscriber, is ignored. The row and grid caches are
            // cleared on every accepted call.
            if (!m_onUpdateModel)
            {
                m_onUpdateModel = true;
                this.InitializeCache();
                // 更新通知を待機する場合
                if (m_doReserveSendNotify)
                {
                    m_reserveSendNotify = true;
                    // While reserving, each block id is recorded once. Any non-SINGLE type
                    // overwrites the pending type, so the last non-SINGLE type reported wins.
                    if (blockId != null && !m_updateBlockIds.Contains(blockId))
                    {
                        m_updateBlockIds.Add(blockId);
                    }
                    if (GridModelCommon.UpdateModelType.SINGLE != updateModelType)
                    {
                        m_updateModelType = updateModelType;
                    }
                }
                // 更新通知を待機しない場合
                else
                {
                    LadderModelEventArgs eventArgs = new LadderModelEventArgs(LadderModelEventArgs.EventType.UnKnown);
                    // An ALL update unloads the whole view before the event. A pre-callback call
                    // still clears the cache and unloads on ALL, but raises no event.
                    if (GridModelCommon.UpdateModelType.ALL == updateModelType)
                    {
                        this.UnloadLadderViewModel();
                    }
                    if (!isPreCallBack)
                    {
                        this.OnUpdateViewModel(eventArgs);
                    }
                }
                m_onUpdateModel = false;
            }
        }

        /// <summary>
        /// ビューの更新が行われるイベントを取得する
        /// </summary>
        public event EventHandler UpdateViewModelEventHandler;

        /// <summary>
        /// ビューが更新されるイベントを呼び出す
        /// </summary>
        /// <param name="ladderModelEventArgs">LadderModel イベント引数</param>
        private void OnUpdateViewModel(LadderModelEventArgs ladderModelEventArgs)
        {
            // With no subscriber, neither the event nor the monitoring-device refresh happens.
            if (this.UpdateViewModelEventHandler != null)
            {
                this.UpdateViewModelEventHandler(this, ladderModelEventArgs);
                // モニター中のデバイスを更新する
                this.UpdateMonitoringDevice();
            }
        }

        /// <summary>
        /// ビューが更新されるイベントの外部接続が設定されているかを確認する
        /// </summary>
        internal bool IsActiveUpdateEvent
        {
            get
            {
                return this.UpdateViewModelEventHandler != null;
            }
        }

        /// <summary>
        /// 更新前のブロックを通知する
        /// </summary>
        public void SendUpdateLadderBlock()
        {
            this.m_ladderModel.SendUpdateLadderBlock();
            // ToArray takes a snapshot, so ids of blocks the model no longer has loaded can be
            // removed from m_updateBlockIds during the loop.
            foreach(Id id in this.m_updateBlockIds.ToArray().Where(id => !this.LadderModel.IsLoadedBlock(id)))
            {
                this.m_updateBlockIds.Remove(id);
            }

            foreach (GridModelCommon.BlockGridRowInfo rowInfo in this.GetLadderBlockRow(this.m_updateBlockIds.ToArray()))
            {
                // Keeps the smallest top row among the pending blocks, where -1 means not yet set.
                // Example: starting at -1 with tops 12 and 5, the result is 5.
                if (this.m_updateModelRow == -1 || this.m_updateModelRow > rowInfo.Top)
                {
                    this.m_updateModelRow = rowInfo.Top;
                }
            }
        }

        /// <summary>
        /// キャッシュを初期化する
        /// </summary>
        internal virtual void InitializeCache()
        {
            // -1 is the "not computed" mark that makes GetTotalRowCount query the model again. The
            // row/block dictionaries and grid info are emptied so they are rebuilt against the new
            // layout.
            this.m_totalRowCount = -1;
            this.m_ladderBlockRowToBlockIdDictionary.Clear();
            this.m_blockIdToLadderBlockRow.Clear();
            this.m_GridInfo = null;
        }

        /// <summary>
        /// 総行数を取得する
        /// </summary>
        /// <returns>総行数</returns>
        public virtual int GetTotalRowCount()
        {
            // Computed lazily from the ladder body using the current statement visibility and
            // scope range, then reused until InitializeCache resets it; OnUpdateModel does that on
            // every accepted model update.
            if (-1 == this.m_totalRowCount)
            {
                this.m_totalRowCount = this.m_ladderModel.LDBody.GetTotalRowCount(IsStatementVisible, this.m_scopePos);
            }
            return this.m_totalRowCount;
        }
    }
}

/*
 * Converts ladder model cells into view cells and keeps per-block view bookkeeping for the grid
 * converter. AddjustTransPouGridLine rewrites one model row's list of (start position, end
 * position, view cell) tuples so that argument areas of a POU composite block show horizontal
 * lines. It builds those lines through CreateViewCellInstance, the same factory used for other
 * cells, which picks a constructor by the cell's exact runtime type from a lazily built
 * dictionary. AddViewModelDictionary reserves an empty FlatGrid per block depending on its kind,
 * and RemoveViewModelDictionary drops that entry together with the block's view-to-model,
 * model-to-view and complement entries.
 */
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel {
    using System;
    using System.Collections.Generic;
    using Mileria.GXW3.Domain.Managed.Grid;
    using Mileria.GXW3.Domain.Managed.Lang;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.Common;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
    using MDS = Mileria.GXW3.Domain.Managed.Lang.Ladder.SerializationModel.LadderCell;

    /// <summary>
    /// GridPos位置変換クラス
    /// </summary>
    public partial class GridPosConverter {
        /// <summary>
        /// HLine追加処理
        /// </summary>
        /// <param name="transList">対象リスト</param>
        /// <param name="ladderBlock">ブロック情報</param>
        /// <param name="modelRow">モデル行</param>
        protected virtual void AddjustTransPouGridLine(ref System.Collections.Generic.List<System.Tuple<Mileria.GXW3.Domain.Managed.Grid.GridPos, Mileria.GXW3.Domain.Managed.Grid.GridPos, Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.ViewCell>> transList, Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid ladderBlock, int modelRow) {

            // 矢印のみ対象
            if (!(ladderBlock is PouCompositeGrid) || modelRow == 0) {
                // Only POU composite blocks are handled, and model row 0 is left untouched, so
                // that row's tuples stay as they are.
                return;
            }
            // 罫線処理
            for (int i = 0; i < transList.Count; i++) {
                // Item1 is used as the start position (its column drives the rewrite), Item2 as
                // the end position and Item3 as the view cell shown there.
                Tuple<GridPos, GridPos, ViewCell> result = transList[i];
                ViewCell viewCell = result.Item3;
                // Only entries accepted by CanRegistrationLastViewCell (called with true) start a
                // rewrite.
                if (CanRegistrationLastViewCell(viewCell, true)) {
                    // 開始列が矢印開始列以内であること。
                    if (result.Item1.Col <= m_flatGridGeometry.PouInArgEndCol) {
                        // Counts the columns from this entry's column through the input-argument
                        // end column, inclusive. Example: PouInArgEndCol 5 and start column 3 give
                        // copyCount 3, so entries i, i+1 and i+2 are replaced by horizontal lines.
                        int copyCount = m_flatGridGeometry.PouInArgEndCol - result.Item1.Col + 1;

                        // Replaces the following entries by list index, assuming the next
                        // copyCount tuples belong to consecutive columns of this row.
                        for (int j = i; j < i + copyCount; j++) {
                            // Entries after the first get end position (-1,-1); only the first
                            // replaced entry keeps the original end position.
                            GridPos ep = new GridPos(-1, -1);
                            if (j == i) {
                                ep = transList[j].Item2;
                            }
                            // HLineCell is registered in CreateViewCellList, so this yields an
                            // HLineViewCell.
                            ViewCell hCell = this.CreateViewCellInstance(new HLineCell());
                            // 壊れている場合は壊れているマークをつける
                            if (transList[j].Item3.IsBroken) {
                                hCell.IsBroken = true;
                                hCell.IsUnEditable = true;
                            }

                            // The start position of the replaced entry is kept, so the line
                            // occupies the same grid slot.
                            Tuple<GridPos, GridPos, ViewCell> trn = Tuple.Create(transList[j].Item1, ep, hCell);
                            transList[j] = trn;
                        }
                    }
                }
            }
            // The second phase, adding argument lines, runs only for blocks whose Translated flag
            // is set.
            if (!ladderBlock.Translated) {
                return;
            }

            if (!(ladderBlock is PouCompositeGrid)) {
                return;
            }
            // The cast cannot yield null here because the type was checked just above.
            PouCompositeGrid pouBlock = ladderBlock as PouCompositeGrid;

            // InGrid
            for (int i = 0; i < pouBlock.InGrids.Count; i++) {
                // If any input argument maps to this model row, one horizontal line is drawn
                // across the input-argument columns; the break keeps it to a single line per row
                // on the input side.
                if (pouBlock.GetPouArgViewRow(pouBlock.InGrids[i], true, false) == modelRow) {
                    this.CreatePouHLine(transList, ladderBlock, m_flatGridGeometry.PouInArgStartCol, m_flatGridGeometry.PouInArgEndCol, modelRow);
                    break;
                }
            }

            // Same as the input side, but for output arguments and the output-argument columns.
            for (int i = 0; i < pouBlock.OutGrids.Count; i++) {
                if (pouBlock.GetPouArgViewRow(pouBlock.OutGrids[i], false, false) == modelRow) {
                    this.CreatePouHLine(transList, ladderBlock, m_flatGridGeometry.PouOutArgStartCol, m_flatGridGeometry.PouOutArgEndCol, modelRow);
                    break;
                }
            }
        }

        /// <summary>
        /// ブロック情報格納Dictionaryを追加
        /// </summary>
        /// <param name="blockId">ブロックId</param>
        /// <param name="ladderBlock">ブロック情報</param>
        /// <returns>true:追加成功 false:追加不要</returns>
        private bool AddViewModelDictionary(Mileria.GXW3.Domain.Managed.Lang.Id blockId, LadderBlockGrid ladderBlock) {

            // The lock on this instance is also taken by RemoveViewModelDictionary, so additions
            // and removals of block grids do not overlap. Dictionary.Add throws if the block id is
            // already present, so each block must be added once.
            lock (this) {
                // ブロック情報単位に空の２次元配列をあらかじめ確保する
                if (ladderBlock is CircuitBlockGrid) {
                    // Circuit, POU composite and end blocks always get an empty FlatGrid.
                    m_viewLadderBlockDictionary.Add(blockId, new FlatGrid());
                } else if (ladderBlock is StatementGrid) {
                    // Statement表示チェックし、表示の場合のみ対応する。
                    // Statement切替Dummyの場合は、ブロック情報を作成すること。
                    if (null != m_replaceDummyBlockId && ladderBlock.Id.Equals(m_replaceDummyBlockId)) {
                        // 切替Dummy対象
                        m_viewLadderBlockDictionary.Add(blockId, new FlatGrid());
                    } else if (!m_isStatementVisible) {
                        // 非表示設定の場合は対象としない
                        return false;
                    } else {
                        // 表示設定
                        m_viewLadderBlockDictionary.Add(blockId, new FlatGrid());
                    }
                } else if (ladderBlock is PouCompositeGrid) {
                    // A POU composite block gets the same empty FlatGrid as a circuit block.
                    m_viewLadderBlockDictionary.Add(blockId, new FlatGrid());
                } else if (ladderBlock is NopBlockGrid) {
                    // NOPは生成しない
                    return false;
                } else if (ladderBlock is EndBlockGrid) {
                    // End blocks are reserved like circuit blocks; block kinds not matched by any
                    // branch add nothing but still return true.
                    m_viewLadderBlockDictionary.Add(blockId, new FlatGrid());
                }
            }
            // Reached both when a grid was added and when the block kind matched none of the
            // branches; false is returned only for hidden statements and NOP blocks.
            return true;
        }

        /// <summary>
        /// addViewModelDictionary()で作成したブロック情報を削除する
        /// アンドゥ・リドゥブロック挿入エラー時に呼ばれる
        /// </summary>
        /// <param name="blockId">ブロックID</param>
        public void RemoveViewModelDictionary(Mileria.GXW3.Domain.Managed.Lang.Id blockId) {
            // ビューからモデルを取得する２次配列
            if (m_viewToModelDictionary.ContainsKey(blockId)) {
                // Each of the three lookup dictionaries is cleaned independently; a block id
                // absent from any of them is simply skipped.
                m_viewToModelDictionary.Remove(blockId);
            }
            // モデルからビューを取得する２次配列
            if (m_modelToViewDictionary.ContainsKey(blockId)) {
                m_modelToViewDictionary.Remove(blockId);
            }
            // 補完情報の２次配列
            if (m_complementDictionary.ContainsKey(blockId)) {
                m_complementDictionary.Remove(blockId);
            }
            if (m_viewLadderBlockDictionary.ContainsKey(blockId)) {
                // ブロック情報衝突対策
                lock (this) {
                    // Only this removal is locked, matching the lock used when the grid was added.
                    m_viewLadderBlockDictionary.Remove(blockId);
                }
            }
        }

        /// <summary>
        /// ビューセル生成辞書を取得する
        /// </summary>
        internal virtual System.Collections.Generic.Dictionary<System.Type, System.Func<Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell.LadderCellBase, Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.ViewCell>> CreateViewCellList {
            get {
                // Built on first access and cached afterwards. The lambdas capture this, so
                // m_bodyId and m_platformAdapter are read when a view cell is created, not when
                // the dictionary is built.
                if (this.m_CreateViewCellList == null) {
                    this.m_CreateViewCellList = new System.Collections.Generic.Dictionary<System.Type, System.Func<Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell.LadderCellBase, Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.ViewCell>>{
                        // モデルに存在するセル
                        {typeof(BlankCell),(baseCell)=>{
                            return new BlankViewCell();
                        }},
                        {typeof(EndCell),(baseCell)=>{
                                return new EndViewCell((EndCell)baseCell);
                        }},
                        {typeof(FunctionBlockCell),(baseCell)=>{
                                // Function block, variable, IST, pointer and single-cell-element
                                // view cells also receive the body id and platform adapter.
                                return new FunctionBlockViewCell((FunctionBlockCell)baseCell, this.m_bodyId, this.m_platformAdapter);
                        }},
                        {typeof(FunctionCell),(baseCell)=>{
                                return new FunctionViewCell((FunctionCell)baseCell, m_platformAdapter);
                        }},
                        {typeof(VariableCell), (baseCell) => {
                                return new VariableViewCell((VariableCell)baseCell, m_bodyId, m_platformAdapter);
                        }},
                        {typeof(HiddenCell), (baseCell) => {
                                return new HiddenViewCell((HiddenCell)baseCell);
                        }},
                        {typeof(HLineCell), (baseCell) => {
                                return new HLineViewCell();
                        }},
                        {typeof(IstCell), (baseCell) => {
                                return new IstViewCell((IstCell)baseCell, m_bodyId, m_platformAdapter);
                        }},
                        {typeof(NopCell), (baseCell) => {
                                return new NopViewCell((NopCell)baseCell);
                        }},
                        {typeof(NoteCell), (baseCell) => {
                                return new NoteViewCell((NoteCell)baseCell);
                        }},
                        {typeof(PIStatementCell), (baseCell) => {
                                return new PIStatementViewCell((PIStatementCell)baseCell);
                        }},
                        {typeof(PointerCell), (baseCell) => {
                            return new PointerViewCell((PointerCell)baseCell, m_bodyId, m_platformAdapter);
                        }},
                        {typeof(StatementCell), (baseCell) => {
                            return new StatementViewCell((StatementCell)baseCell);
                        }},
                        {typeof(SingleCellElementCell), (baseCell) => {
                            return new SingleCellElementViewCell((SingleCellElementCell)baseCell, m_bodyId, m_platformAdapter);
                        }},
                        {typeof(ArgumentCell), (baseCell) => {
                            // The argument cell's Offset is passed separately to its view cell.
                            return new ArgumentViewCell((ArgumentCell)baseCell, ((ArgumentCell)baseCell).Offset, m_bodyId, m_platformAdapter);
                        } },
                        {typeof(CommandCell),(baseCell) => {
                            // シンボル名はコマンドセルの種類によって変わるのでCreateCommandViewCell側でビューセルを生成する
                            return CreateCommandViewCell((CommandCell)baseCell);
                        }},
                        {typeof(SrcCell), (baseCell) => {
                            return new SrcViewCell((SrcCell)baseCell);
                        }},
                        {typeof(DstCell), (baseCell) => {
                            return new DstViewCell((DstCell)baseCell);
                        }},

                        // シリアライズで浮いているセル(HLineCellはモデルセルにビューセルだが相違するものはここに書く)
                        {typeof(MDS.DisableEditCell),(baseCell) =>{
                                return new DisableEditViewCell();
                        }},
                        {typeof(MDS.DummyCell), (baseCell) => {
                            return new DummyViewCell();
                        }},
                        {typeof(MDS.FoldCell), (baseCell) => {
                            return new FoldViewCell();
                        }},
                        {typeof(MDS.HiddenCell), (baseCell) => {
                                return new HiddenViewCell();
                        }},

                        {typeof(MDS.IconCell), (baseCell) => {
                            return new IconViewCell();
                        }},
                        {typeof(MDS.McNameCell), (baseCell) => {
                            // McName and McNestNo view cells are built from the serialization
                            // cell's Arg rather than from a model cell.
                            return new McNameViewCell(((MDS.McNameCell)baseCell).Arg,m_bodyId, m_platformAdapter);
                        }},
                        {typeof(MDS.McNestNoCell), (baseCell) => {
                            return new McNestNoViewCell(((MDS.McNestNoCell)baseCell).Arg,m_bodyId, m_platformAdapter);
                        }},
                        {typeof(MDS.StepNoCell), (baseCell) => {
                            // The step-number view cell gets only the block id and the platform
                            // adapter.
                            return new StepNoViewCell(((MDS.StepNoCell)baseCell).BlockId, m_platformAdapter);
                        }},
                        {typeof(MDS.SrcCell), (baseCell) => {
                            return new SrcViewCell();
                        }},
                        {typeof(MDS.DstCell), (baseCell) => {
                            return new DstViewCell();
                        }},
                    };
                }
                return this.m_CreateViewCellList;
            }
        }

        /// <summary>
        /// 引数のセル情報からビューセル情報を作成する
        /// </summary>
        /// <param name="cell">ビューセルのベースとなるセル情報</param>
        /// <returns>作成したビューセル</returns>
        internal virtual ViewCell CreateViewCellInstance(LadderCellBase cell) {
            System.Func<LadderCellBase, ViewCell> func = null;
            // A cell type with no entry in CreateViewCellList is treated as a programming error
            // and throws LDSystemException; a null cell fails earlier at GetType.
            if (!this.CreateViewCellList.TryGetValue(cell.GetType(), out func)) {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            return func(cell);
        }

        /// <summary>
        /// ビューセル情報を作成(コマンド情報)
        /// </summary>
        /// <param name="cell">コマンドのベースとなるセル情報</param>
        /// <returns>作成したビューセル</returns>
        protected virtual ViewCell CreateCommandViewCell(CommandCell cell) {

            // The operator is mapped to a renderer key, and that key alone decides which view cell
            // class represents the command.
            LadderViewCellCommon.ViewCellKey operatorType = RendererKeyConverter.ToRendererKey(cell.Element.Operator);
            ViewCell viewCell = null;
            switch (operatorType) {
                // The three no-argument element keys share NoArgElementViewCell; any other key
                // falls back to CommandViewCell.
                case LadderViewCellCommon.ViewCellKey.NoArgElement:
                case LadderViewCellCommon.ViewCellKey.NoArgElement_Not:
                case LadderViewCellCommon.ViewCellKey.NoArgElement_op:
                    viewCell = new NoArgElementViewCell(cell, this.m_platformAdapter);
                    break;
                default:
                    viewCell = new CommandViewCell(cell, this.m_platformAdapter);
                    break;
            }
            return viewCell;
        }

        /// <summary>
        /// 上詰めの場合のオペレータ文字列を設定する
        /// 上詰め用の変数は、上詰め削除再作成に影響ないように行っている
        /// </summary>
        /// <param name="ladderCell">対象ビューセル</param>
        /// <param name="dstCount">Dst番号</param>
        /// <param name="srcCount">Src番号</param>
        /// <returns>更新後のDst番号とSrc番号</returns>
        private Tuple<int, int> SetTrunUpCellOperator(ViewCell ladderCell, int dstCount, int srcCount) {
            // Dst and Src cells keep separate counters, and only the matching one advances.
            // Example: dstCount 0 and srcCount 2 with a Dst cell set Operator to "K0" and return
            // (1, 2); other cell types return both counts unchanged.
            if (ladderCell is DstViewCell) {
                ((DstViewCell)ladderCell).Operator = "K" + dstCount;
                dstCount++;
            } else if (ladderCell is SrcViewCell) {
                ((SrcViewCell)ladderCell).Operator = "K" + srcCount;
                srcCount++;
            }
            // The caller must pass the returned counts to the next call for numbering to continue.
            return Tuple.Create(dstCount, srcCount);
        }
    }
}

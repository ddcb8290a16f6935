/*
 * Edits the ladder grid model and its project entities together. It does this in four ways: it
 * swaps a function call block for a fresh copy of its defined function while keeping its argument
 * circuits and variables; it renames an FB instance through the general FB-definition change path;
 * it creates IST blocks, each an entity element under the ladder body plus an IstCell placed in
 * the grid; and it deletes selected elements across several blocks. Every editing method finishes
 * by marking the touched block as needing translation and updating it, and some also re-parse it.
 * Deleting elements also re-binds blocks joined by wrap symbols.
 */
#pragma warning disable 1591

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Domain = Mileria.GXW3.Domain.Managed;
    using EntityBase = Mileria.GXW3.Entity.Managed.Base;
    using EntityFW = Mileria.GXW3.Entity.Managed.Framework;
    using EntityManaged = Mileria.GXW3.Entity.Managed;
    using Utility = Mileria.GXW3.Utility.Managed;

    using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
    using Mileria.GXW3.Utility.Managed.Translator.Lang;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;

    #endregion

    internal partial class LadderModeler
    {
        /// <summary>
        /// 定義済み関数置き換えを賜る。
        /// </summary>
        /// <param name="blockId">対象タブID</param>
        /// <param name="viewCell">対象セル情報</param>
        internal void UndefineFunRestore(Domain.Lang.Id blockId, ViewCell viewCell)
        {
            //modelからDefine(PouCompositeGrid) を取得 
            LadderBlockGrid ldBlock = this.m_ladderViewModel.LadderModel.GetLadderBlock(blockId);
            // Only function call blocks can be replaced; any other block kind here means the
            // caller passed a wrong block ID.
            if (!(ldBlock is FunctionCompositeGrid))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // The block's model is adjusted before its grid and arguments are read, so the copy
            // below works from the adjusted state.
            this.AdjustmentModel(this.m_ladderViewModel, blockId, null);

            FunctionCompositeGrid funCompositeGrid = ldBlock as FunctionCompositeGrid;
            //定義済み関数置き換え処理
            string funName = ((PouDef)funCompositeGrid.FunctionGrid.Function.FunctionDef).DataName;
            // The replacement definition is looked up by the data name of the old function's
            // PouDef. The cast throws if that definition is not a PouDef.
            FunctionDef defineFunDef = this.m_platformAdapter.GetFunctionDef(funName);
            // If no definition has that name, the replacement stops here, before anything has been
            // deleted.
            if (defineFunDef == null)
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.Error_Not_Found_FbFun_Define);
            }
            FunctionGrid functionGrid = new FunctionGrid(new Function(defineFunDef, true));
            FunctionCompositeGrid functionNewGrid = new FunctionCompositeGrid(funCompositeGrid.Id, functionGrid, funCompositeGrid.Geometry.ColSize, this.m_platformAdapter.LabelDatabase);

            //入出力変数（入力もしくは出力）をcom定義に置き換え後の入出力引数に引き継ぐ　
            //置き換え対象の次ブロックIDを取得
            Domain.Lang.Id nextBlockId = this.m_ladderViewModel.LadderModel.GetNextBlockId(blockId, GridModelCommon.BlockType.FB | GridModelCommon.BlockType.FUN);

            //置き換え対象を削除 put!
            this.m_ladderViewModel.DeleteLadderBlock(blockId, true);

            //com定義に置き換え put!
            Domain.Lang.Id functionNewBlockId = this.m_ladderViewModel.InsertNewFunctionForFunDefineInfo(nextBlockId, functionGrid);
            // The ID of the next FB or FUN block was read before the old block was deleted,
            // because the old block no longer exists afterwards. The new grid is then re-read from
            // the model by its new ID, so every transfer below writes into the instance the model
            // actually holds.
            functionNewGrid = this.m_ladderViewModel.LadderModel.GetLadderBlock(functionNewBlockId) as FunctionCompositeGrid;

            //入出力変数に変数受け渡し Model操作
            this.m_platformAdapter.ChangeVariableArgToCircuitArg(funCompositeGrid, functionNewGrid, true);
            // Called once with the flag true and once with it false, so that both settings are
            // applied from the old block to the new one.
            this.m_platformAdapter.ChangeVariableArgToCircuitArg(funCompositeGrid, functionNewGrid, false);

            //入力回路の置き換え
            InOutArgGridTransfer(funCompositeGrid.InGrids, functionNewGrid.InGrids, "c");
            //出力回路の置き換え
            InOutArgGridTransfer(funCompositeGrid.OutGrids, functionNewGrid.OutGrids, "a");

            //ポインタグリッド生成
            if (funCompositeGrid.Pointer != null)
            {
                // The old block's pointer is carried over in a new PointerCell. When the old block
                // has no pointer, the new block gets none.
                functionNewGrid.PointerCell = new PointerCell(funCompositeGrid.Pointer);
            }

            // 変換対象フラグのアップデート
            this.m_ladderViewModel.LadderModel.SetTranslatedBlock(functionNewBlockId, false);

            //変換対象ブロック情報のアップデート
            this.m_ladderViewModel.LadderModel.UpdateLadderBlock(functionNewBlockId, false, null);
            // Runs last, after the translated flag has been cleared and the block information
            // updated for the new block ID.
            this.m_ladderViewModel.LadderModel.SetIndexScript(functionNewBlockId);

        }

        /// <summary>
        /// 入出力引数グリッド情報入れ替え
        /// </summary>
        /// <param name="argBefore">入出力引数回路情報（置き換え対象）</param>
        /// <param name="argAfter">入出力変数情報（置き換え後回路へ引き継ぐ)</param>
        /// <param name="operatorArg">オペレーターのキー</param>
        public void InOutArgGridTransfer(List<ArgGrid> argBefore, List<ArgGrid> argAfter, string operatorArg)
        {
            // Only pairs at the same index are processed, up to the shorter list. For example, 3
            // old and 2 new arguments move only indexes 0 and 1, and the third old argument is
            // dropped.
            int count = argBefore.Count < argAfter.Count ? argBefore.Count : argAfter.Count;
            for (int i = 0; i < count; i++)
            {
                // A pair is handled only when both sides are circuit arguments or both are
                // variable arguments. A mismatched pair is left as the new block built it.
                if (argBefore[i] is CircuitBlockArgGrid && argAfter[i] is CircuitBlockArgGrid)
                {
                    //回路を置き換え
                    CircuitBlockArgGrid blockArgGridOld = argBefore[i] as CircuitBlockArgGrid;
                    CircuitBlockArgGrid blockArgGridNew = argAfter[i] as CircuitBlockArgGrid;
                    // The new circuit takes the old one's size first, so the connection loop below
                    // covers every row and column of the old circuit.
                    blockArgGridNew.FlatGrid.Dimension = blockArgGridOld.FlatGrid.Dimension;
                    //接続領域を置き換え
                    for (int row = 0; row < blockArgGridOld.FlatGrid.Dimension.RowSize; row++)
                    {
                        for (int col = 0; col < blockArgGridOld.FlatGrid.Dimension.ColSize; col++)
                        {
                            // Copies the connected state of each old position, column by column
                            // within each row.
                            blockArgGridNew.FlatGrid.SetConnected(new Domain.Grid.GridPos(col, row), blockArgGridOld.FlatGrid.IsConnected(new Domain.Grid.GridPos(col, row)));
                        }
                    }

                    //置き換え対象セルで回路の置き換え
                    foreach (KeyValuePair<Domain.Grid.GridPos, Domain.Grid.Cell> pair in blockArgGridOld.FlatGrid.Cells)
                    {
                        // Every old cell except the operator cell is set at the same position in
                        // the new circuit. The caller passes "c" as the key for inputs and "a" for
                        // outputs.
                        if (!pair.Value.Key.Equals(operatorArg))
                        {
                            // 回路をそのまま引継ぎ
                            blockArgGridNew.FlatGrid.SetCell(pair.Key, pair.Value);
                        }
                        else
                        {
                            //オペレーターキーの場合は、置き換え後のオペレーターを引継ぐ
                            foreach (KeyValuePair<Domain.Grid.GridPos, Domain.Grid.Cell> pair2 in blockArgGridNew.FlatGrid.Cells)
                            {
                                // At the old operator's position, the new circuit's own operator
                                // cell is put in place: it is taken out of its current position
                                // and set where the old operator stood.
                                if (pair2.Value.Key.Equals(operatorArg))
                                {
                                    Domain.Grid.Cell temp = pair2.Value;
                                    blockArgGridNew.FlatGrid.DeleteCell(pair2.Key);
                                    blockArgGridNew.FlatGrid.SetCell(pair.Key, temp);
                                    // Only the first matching operator is moved, and enumeration
                                    // of the cell collection that was just changed does not
                                    // continue.
                                    break;
                                }
                            }
                        }
                    }

                }
                else if (argBefore[i] is VariableArgGrid && argAfter[i] is VariableArgGrid)
                {
                    //変数を置き換え
                    VariableArgGrid vArgGridOld = argBefore[i] as VariableArgGrid;
                    VariableArgGrid vArgGridNew = argAfter[i] as VariableArgGrid;
                    // The new argument takes over the old argument's variable cell. A null cell is
                    // carried over as null.
                    vArgGridNew.VariableCell = vArgGridOld.VariableCell;
                    if (vArgGridOld.VariableCell != null)
                    {
                        // Abstract devices that are not plain devices are rebuilt. The variable is
                        // written out as user text and parsed back using the variable type of the
                        // new argument's label, so it takes the new argument's type.
                        if ((!(vArgGridOld.VariableCell.Variable is Domain.Lang.Device)) && (vArgGridOld.VariableCell.Variable is Domain.Lang.AbstractDevice))
                        {
                            Domain.Lang.VariableType type = this.m_platformAdapter.GetVariableType(argAfter[i].Label);
                            Domain.Lang.Variable newVariable = this.m_platformAdapter.UserStringToVariable(this.m_platformAdapter.VariableToUserString(vArgGridOld.VariableCell.Variable, false), type);
                            vArgGridNew.VariableCell.Variable = newVariable;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// ファンクションブロックグリッドのFBインスタンス名変更処理
        /// </summary>
        /// <param name="blockId">ブロックID</param>
        /// <param name="viewPos">どの座標か</param>
        /// <param name="fbLabel">FBインスタンス名ラベル</param>
        internal void ChangeFBInstanceName(Domain.Lang.Id blockId, Domain.Grid.GridPos viewPos, Domain.Lang.Variable fbLabel)
        {
            this.m_ladderViewModel.ConvertToModelPos(blockId, viewPos);
            LadderBlockGrid block = this.m_ladderViewModel.LadderModel.GetLadderBlock(blockId);
            // Renaming applies only to function block calls; any other block is treated as a
            // programming error.
            if (!(block is FunctionBlockCompositeGrid))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // The change information holds the block's current PouDef and two empty dictionaries.
            // It therefore describes no argument changes, so only the instance label passed on
            // below is new.
            Common.PouChangeInfomation pInfo = new Common.PouChangeInfomation(
                (block as FunctionBlockCompositeGrid).Pou.PouDef,
                new Dictionary<Int32, bool>(),
                new Dictionary<Int32, bool>());
            this.ChangeFBDefineInfo(blockId, viewPos, pInfo, fbLabel);
        }

        /// <summary>
        /// 作成IST I+(ブロック作成)
        /// </summary>
        /// <param name="blockID">ブロックID</param>
        /// <param name="viewPos">作成位置(ユーザー入力位置）</param>
        /// <param name="elementId">Model作成結果要素IDを保持(呼び元でUndo用に保持する)</param>
        /// <param name="istTitle">IST タイトル</param>
        /// <param name="blIstColStart">開始列</param>
        /// <param name="updateblock">強制初期化処理にて多重にIST作成した場合に上書きされてしまうので初期化フラグを追加</param>
        internal virtual void CreateIST(Domain.Lang.Id blockID, Domain.Grid.GridPos viewPos, ref ulong elementId, string istTitle, bool blIstColStart, bool updateblock = true, bool bDoIstAdjustment = true)
        {
            // Rejects function block and function call blocks, statement blocks, and any IST row
            // or IST title cell, before anything is changed.
            LadderBlockGrid block = this.m_ladderViewModel.LadderModel.GetLadderBlock(blockID);

            // ファンクションブロック内部は、登録不可
            if (block is FunctionBlockCompositeGrid ||
                block is FunctionCompositeGrid)
            {
                // 登録不可エラー
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }

            if (block is StatementGrid)
            {
                //不可エラー
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);  
            }

            // ISTブロック内は、登録不可
            if (this.IsISTViewRow(blockID, viewPos) ||
                this.IsISTTitleCell(blockID, viewPos))
            {
                // 登録不可エラー
                throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_IST_IST_ALREADY_EXIST);
            }

            // 余白列は、アドレス列の先頭へ変更
            if (GridModelCommon.PointerGridGeometry.ColSize > viewPos.Col)
            {
                // A position inside the pointer columns moves one column past them. For example,
                // if the pointer width were 2, a click in column 0 or 1 would become column 3.
                viewPos = new Domain.Grid.GridPos(GridModelCommon.PointerGridGeometry.ColSize + 1, viewPos.Row);
            }

            //Modelの行数
            int Modelrow = viewPos.Row;

            //ブロック行数より、ユーザー指定位置が大きい場合は、最終行の位置に変更
            if ((this.m_ladderViewModel.LadderModel.GetLadderBlockRowCount(blockID) - 1) != viewPos.Row)
            {
                // Unless the click is on the block's last row, the model row is the view row minus
                // one for each earlier row showing PI, STA or Note at the pointer column, and it
                // is clamped at 0. For example, view row 5 with two such rows above gives model
                // row 3.
                int iModelRow = viewPos.Row;
                for (int i = 0; i < viewPos.Row; i++)
                {
                    if (this.IsPIStaOrNoteViewCell(blockID, new Domain.Grid.GridPos(GridModelCommon.PointerGridGeometry.ColSize, i)))
                    {
                        iModelRow--;
                        if (0 > iModelRow)
                        {
                            iModelRow = 0;
                            break;
                        }
                    }
                }
                Modelrow = new Domain.Grid.GridPos(viewPos.Col, iModelRow).Row;
            }

            // The IST's start column and width are derived from the total column count. For
            // example, with 20 total columns and a pointer width of 2: (20 - 2 + 1 - 4) / 2 = 7 in
            // integer division, so the width is 20 - 2 - 7 = 11 and the start column becomes 8.
            int iStartCol = 0;          //IST開始列

            //選択行のモデル行の最大限間数取得
            int ErmaxColCount = this.m_ladderViewModel.LadderModel.GetMaxColCountByCircuitEachRow(blockID, Modelrow);

            //IST表示開始列
            iStartCol = (this.TotalColCount - GridModelCommon.PointerGridGeometry.ColSize + 1 - 4) / 2;

            //IST表示列数
            this.m_ISTColCount = TotalColCount - GridModelCommon.PointerGridGeometry.ColSize - iStartCol;
            //IST表示開始列
            iStartCol++;
            // 最大表示位置
            int iIstColStart;
            //モデル座標
            Domain.Grid.GridPos modelGridPos;
            // 引数MAX表示位置計算
            modelGridPos = this.ConvertToModelPosition(blockID, viewPos);
            // With blIstColStart true, the IST always starts at the computed column. Otherwise it
            // starts at the clicked model column when that lies further right.
            iIstColStart = iStartCol;
            if (!blIstColStart)
            {
                if (iStartCol < modelGridPos.Col)
                {
                    iIstColStart = modelGridPos.Col;
                }
            }


            // When the row's circuit ends before the IST start column, GetCreateCircuitCellPos is
            // called for that column. The row's maximum column is then read again below so that it
            // reflects this call.
            if ((ErmaxColCount < iIstColStart))
            {
                GetCreateCircuitCellPos(blockID, new Domain.Grid.GridPos(iIstColStart, viewPos.Row), false);
            }

            //選択行のモデル行の最大限間数取得
            int maxColCount = this.m_ladderViewModel.LadderModel.GetMaxColCountByCircuitEachRow(blockID, Modelrow);

            // After the optional adjustment, the model position is computed again so later steps
            // use coordinates in the adjusted model.
            if (bDoIstAdjustment)
            {
                AdjustmentModel(this.m_ladderViewModel, blockID, null);

                //モデル座標再取得
                modelGridPos = this.ConvertToModelPosition(blockID, viewPos);
            }

            // IsCreateIst is virtual and can veto the creation. A model row of -1 means the view
            // position has no model row, and both cases stop here.
            if ((this.IsCreateIst(blockID, viewPos, iIstColStart) == false)
                || (-1 == modelGridPos.Row))
            {
                //不可エラー
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }

            //回路がある場合の削除
            for (int col = maxColCount; (iIstColStart - 1) < col; col--)
            {
                // Clears the row from its last used column back to the IST start column, and after
                // each step cuts the connection to the row below in the column reached.
                LadderCellBase cell = this.m_ladderViewModel.LadderModel.GetCell(blockID, new Domain.Grid.GridPos(col, modelGridPos.Row));
                if (cell is ArgumentCell)
                {
                    // An argument cell is deleted from its leading column, which lies Offset + 1
                    // columns to the left. The loop then jumps to that column so the argument's
                    // whole width is skipped.
                    DeleteElement(blockID, new Domain.Grid.GridPos((col - ((cell as ArgumentCell).Offset + 1)), modelGridPos.Row), true, false);
                    col = col - ((cell as ArgumentCell).Offset + 1);   // 入力引数を削除したら、入力引数の幅分飛ばす（６ー１参照）
                    // If the deleted argument began left of the IST start, a horizontal line fills
                    // the gap. For example, with a start column of 8 and an argument ending at
                    // column 9 with Offset 2, the argument is deleted at column 6 and a line of
                    // length 2 is drawn from column 6.
                    if (col < iIstColStart)   // 削除した引数がIST開始列を超えていた場合は、削除した引数から開始列までをH線を引く
                    {
                        //削除した引数の先頭からStart列までの横線を引く
                        WriteHLine(blockID, new Domain.Grid.GridPos(col, modelGridPos.Row), iIstColStart - col, true,
                            (Domain.Lang.Id id, Domain.Grid.GridPos Pos) => { return true; });
                    }
                    
                }
                else
                {
                    DeleteElement(blockID, new Domain.Grid.GridPos(col, modelGridPos.Row), true, false);
                }
                this.m_ladderViewModel.LadderModel.SetConnected(blockID, new Domain.Grid.GridPos(col, (modelGridPos.Row + 1)), false);
            }


            // Walks left from the column just before the IST to the pointer columns and turns each
            // blank model cell into a one-cell horizontal line. The walk stops at the first
            // vertical-line cell, and that cell itself is still checked.
            for (int i = this.m_ladderViewModel.ConvertToViewPos(blockID, new Domain.Grid.GridPos(iIstColStart - 1, 0)).Col; i >= GridModelCommon.PointerGridGeometry.ColSize; i--)
            {
                if (this.IsBlankViewCell(blockID, new Domain.Grid.GridPos(i, viewPos.Row)))
                {
                    Domain.Grid.GridPos pos = ConvertToModelPosition(blockID, new Domain.Grid.GridPos(i, viewPos.Row));
                    LadderCellBase cell = this.m_ladderViewModel.LadderModel.GetCell(blockID, pos);
                    if ((cell != null) && (cell is BlankCell))
                    {
                        //空白をH線に変更
                        this.AddCellHLine(blockID, pos, 1, updateblock);
                    }
                }

                if (this.IsVLineViewCell(blockID, new Domain.Grid.GridPos(i, viewPos.Row)))
                {
                    break;
                }
            }


            // The IST entity is created under the ladder body element inside the provider's using
            // scope, so the provider is disposed even if a step below throws.
            using (EntityManaged.EntityProvider provider = new EntityManaged.EntityProvider())
            {
                EntityFW.IElement bodyElement = provider.FindElement(this.m_bodyId);
                IdToStringTranslator translator = new IdToStringTranslator(new EntityTranslatorContext());

                Utility.Translator.Lang.IdGenerator generator = new Utility.Translator.Lang.IdGenerator();

                // The name is ".I+ST" followed by a newly generated ID with its hyphens removed.
                // The entity element and the Ist in the cell share this name.
                string dupName = ".I+ST" + generator.Generate().ToString().Replace("-", "");

                //Model作成
                EntityFW.IElement ist = provider.CreateElement(EntityBase.ProjectInfo.Project.Types.IstBlock, dupName, bodyElement);
                // The new element's ID is handed back through the ref parameter as soon as the
                // element exists, before the type check below.
                elementId = ist.Id;

                //表示
                IstCell cellIst = new IstCell(new Domain.Grid.GridDim(this.m_ISTColCount, 1), new Ist(dupName));

                // タイトルセット
                cellIst.Ist.Title = istTitle;

                // 解放処理用
                EntityBase.ProjectInfo.Project.IIstBlock work = ist as EntityBase.ProjectInfo.Project.IIstBlock;
                // If the created element is not an IIstBlock, the method throws before the cell is
                // put into the grid.
                if (null == work)
                {
                    // 上位にて処理中止
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }

                //作成したISTをModelグリッド座標に挿入
                this.m_ladderViewModel.LadderModel.SetCell(blockID, new Domain.Grid.GridPos(iIstColStart, modelGridPos.Row), cellIst, updateblock);

                //変換対象ブロック情報のアップデート
                this.m_ladderViewModel.LadderModel.SetTranslatedBlock(blockID, false);
            }

            //再解析
            Common.ShiftModelPos semgent = new Common.ShiftModelPos(blockID, new Domain.Grid.GridPos(-1, -1), false);
            // The block is parsed again with a (-1, -1) shift position so the new IST cell and the
            // changed row are reflected in its circuit.
            this.m_ladderViewModel.ParseLadderBlock(blockID, ref semgent, true);
        }

        /// <summary>
        /// IST作成
        /// </summary>
        /// <param name="blockID">ブロックID</param>
        /// <param name="modelPos">モデル座標(作成座標にセットする)</param>
        /// <param name="elementId">Model作成結果要素IDを保持(呼び元でUndo用に保持する)</param>
        /// <param name="istTitle">IST タイトル</param>
        internal void CreateIstForModelPos(Domain.Lang.Id blockID, Domain.Grid.GridPos modelPos, ref ulong elementId, string istTitle, int colSize)
        {


            // Creates and places an IST just like CreateIST, but at a given model position. It
            // does no validation, no clearing of the row and no re-parse, and the cell is set
            // without a block update.
            using (EntityManaged.EntityProvider provider = new EntityManaged.EntityProvider())
            {
                EntityFW.IElement bodyElement = provider.FindElement(this.m_bodyId);
                IdToStringTranslator translator = new IdToStringTranslator(new EntityTranslatorContext());

                Utility.Translator.Lang.IdGenerator generator = new Utility.Translator.Lang.IdGenerator();

                string dupName = ".I+ST" + generator.Generate().ToString().Replace("-", "");

                //Model作成
                EntityFW.IElement ist = provider.CreateElement(EntityBase.ProjectInfo.Project.Types.IstBlock, dupName, bodyElement);
                elementId = ist.Id;

                //表示
                int istColCount = colSize;

                // A width of -1 asks for the same computed width that CreateIST uses; any other
                // value is used as given. Unlike CreateIST, this does not store the width in
                // m_ISTColCount.
                if (colSize == -1)
                {
                //IST表示開始列
                int iStartCol = (this.TotalColCount - GridModelCommon.PointerGridGeometry.ColSize + 1 - 4) / 2;

                //IST表示列数
                istColCount = TotalColCount - GridModelCommon.PointerGridGeometry.ColSize - iStartCol;

                }
                IstCell cellIst = new IstCell(new Domain.Grid.GridDim(istColCount, 1), new Ist(dupName));


                // タイトルセット
                cellIst.Ist.Title = istTitle;

                // 解放処理用
                EntityBase.ProjectInfo.Project.IIstBlock work = ist as EntityBase.ProjectInfo.Project.IIstBlock;
                if (null == work)
                {
                    // 上位にて処理中止
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }

                //作成したISTをModelグリッド座標に挿入
                this.m_ladderViewModel.LadderModel.SetCell(blockID, new Domain.Grid.GridPos(modelPos.Col, modelPos.Row), cellIst, false);

                //変換対象ブロック情報のアップデート
                this.m_ladderViewModel.LadderModel.SetTranslatedBlock(blockID, false);
            }
        }

        /// <summary>
        /// IST作成 可能であればTrue
        /// </summary>
        /// <param name="blockID">ブロックID</param>
        /// <param name="viewPos">リクエストセル位置</param>
        /// <returns>処理結果　成功：true</returns>
        internal virtual bool IsCreateIst(Domain.Lang.Id blockID, Domain.Grid.GridPos viewPos, int istColStart)
        {
            // This base version always allows creation; derived classes can override it to refuse.
            return true;
        }

        /// <summary>
        /// 削除済みISTブロック要素をModelから削除
        /// </summary>
        internal virtual void CheckDeletedIstBlock()
        {
            //Model解放処理
            try
            {
                using (EntityManaged.EntityProvider provider = new EntityManaged.EntityProvider())
                {
                    EntityFW.IElement bodyElement = provider.FindElement(this.m_bodyId);
                    // The IST children are copied into a list before any of them is deleted, so
                    // the deletions do not change the collection being enumerated.
                    foreach (EntityFW.IElement element in bodyElement.FindChildren(EntityBase.ProjectInfo.Project.Types.IstBlock).ToList())
                    {
                        if (element is EntityBase.ProjectInfo.Project.IIstBlock &&
                            (element as EntityBase.ProjectInfo.Project.IIstBlock).Deleted)
                        {
                            // Each IST block flagged as deleted is found again by name under the
                            // body element and removed from the entity model. Any exception during
                            // this purge is caught and discarded.
                            EntityFW.IElement targetElement = bodyElement.FindChild(element.Name);
                            provider.DeleteElement(ref targetElement);
                        }
                    }
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// 要素削除(範囲選択可)
        /// </summary>
        /// <param name="deleteElementInfo">削除要素情報</param>
        /// <param name="rangeSel">true;範囲選択された要素削除 false;範囲選択されていない要素削除(ctrl+End)</param>
        internal virtual void DeleteElements(List<Tuple<Domain.Lang.Id, List<Domain.Grid.GridPos>>> deleteElementInfo, bool rangeSel = false, bool duCut = false)
        {
            // Collects, per block, the wrap cells in the selection so that they can be checked as
            // a whole before anything is deleted.
            Dictionary<Domain.Lang.Id, List<KeyValuePair<Domain.Grid.GridPos, ViewCell>>> wrapViewCells = new Dictionary<Domain.Lang.Id, List<KeyValuePair<Domain.Grid.GridPos, ViewCell>>>();

            //削除前チェック
            foreach (Tuple<Domain.Lang.Id, List<Domain.Grid.GridPos>> elementInfo in deleteElementInfo)
            {
                Domain.Lang.Id blockId = elementInfo.Item1;
                // From here on, rangeSel comes from IsRangeSelection over the whole list rather
                // than from the caller's argument.
                rangeSel = this.IsRangeSelection(deleteElementInfo);
                foreach (Domain.Grid.GridPos pos in elementInfo.Item2)
                {
                    //折り返し行なら任意
                    //true=>折り返し行
                    if (this.IsWrapViewCell(blockId, pos))
                    {
                        //セル情報取得
                        this.AddViewCellDictionary(blockId, pos, ref wrapViewCells);
                    }
                    //最終ブロックＩＤかのチェック
                    else if (this.IsMaxBlockID(blockId))
                    {
                        //Pi,Sta,Noteが表示されている状態
                        if (this.m_ladderViewModel.IsSectionStatementShow())
                        {
                            // In the last block, a position that is not a wrap cell ends the whole
                            // call without deleting anything when PI, STA or Note are shown, or
                            // when the owning POU is not a program POU.
                            return;
                        }
                        EntityFW.IElement parent = this.m_platformAdapter.GetLdBodyElement(this.m_bodyId).Parent;
                        ulong id = parent.Id;


                        if(!(this.m_platformAdapter.GetPouElement(id) is EntityBase.ProjectInfo.Project.IPrgPou))
                        {
                            return;
                        }

                        //範囲選択ならエラー
                        if (rangeSel)
                        {
                            // For a program POU, deleting in the last block fails with a
                            // range-specific error when the selection is a range, and with the END
                            // error otherwise.
                            throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLERANGE);                        
                        }
                        throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLEEND);

                    }
                }
            }

            // 折り返しセルが範囲選択されている時、折り返しセルに囲まれているブロック全て含まれているか
            if (!CanDeleteWrapSymbol(wrapViewCells).Item2)
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.INVALID_SELECT_RANGE_DELETE_WRAPSYMBOL);
            }

            // Each block is adjusted, has its selected elements deleted, and is then parsed again
            // and updated, in that order.
            foreach (Tuple<Domain.Lang.Id, List<Domain.Grid.GridPos>> elementInfo in deleteElementInfo)
            {
                //変換対象ブロック情報のアップデート
                AdjustmentModel(this.m_ladderViewModel, elementInfo.Item1, null);

                //true=>範囲選択 false=>そうでない(CTRL+END)
                this.DeleteElements(elementInfo, rangeSel, duCut);

                //解析
                Common.ShiftModelPos segment = new Common.ShiftModelPos(elementInfo.Item1, new Domain.Grid.GridPos(-1, -1), false);
                this.m_ladderViewModel.ParseLadderBlock(elementInfo.Item1, ref segment, false);
                this.m_ladderViewModel.LadderModel.UpdateLadderBlock(elementInfo.Item1, false);
            }
            // Bind candidates are gathered from all affected blocks only after every deletion is
            // done. The wrap binding then runs once over the combined set.
            Dictionary<Domain.Lang.Id, bool> wrapBlockIds = new Dictionary<Domain.Lang.Id, bool>();
            foreach (Tuple<Domain.Lang.Id, List<Domain.Grid.GridPos>> deleteInfoPair in deleteElementInfo)
            {
                this.CreateBindCandidateBlockList(deleteInfoPair.Item1, ref wrapBlockIds);
            }

            this.BindMultiCircuitBlockForWrap(wrapBlockIds);
        }
  
    }
}

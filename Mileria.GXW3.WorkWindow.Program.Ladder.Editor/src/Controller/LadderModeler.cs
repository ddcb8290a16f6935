/*
 * Builds and edits the ladder editor's grid model through the shared LadderViewModel and
 * PlatformAdapter. Each edit method checks the target block and position and calls AdjustmentModel
 * where it changes an existing block. It then writes the cell or block and flags the edited block
 * as untranslated. The element-creation overloads here return the caller's block and position
 * unchanged and are virtual, so derived modelers supply the real placement. Definition changes
 * replace a composite block: the id of the block that follows it is taken first, the old block is
 * deleted, and a new block is inserted using that id. Arguments and any pointer are then carried
 * over from the old block.
 */
using System;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Utility.Managed.Translator.Lang;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller
{
    /// <summary>
    /// ラダーのモデルの生成を担当するクラス。
    /// </summary>
    internal partial class LadderModeler
    {
        #region public プロパティ
        /// <summary>
        /// 全列数。
        /// </summary>
        internal int TotalColCount { get; set; }
        #endregion

        #region フィールド変数
        /// <summary>
        /// Shared view model that the editing methods use to map view positions to model positions
        /// and to read and write the ladder model. It is assigned once in the constructor.
        /// </summary>
        internal LadderViewModel m_ladderViewModel;

        /// <summary>
        /// モデル座標
        /// </summary>
        protected GridPos m_modelPos = new GridPos(0, 0);

        /// <summary>
        /// IST行横幅
        /// </summary>
        protected int m_ISTColCount = 4;

        /// <summary>
        /// プラットフォームアダプタ
        /// </summary>
        protected PlatformAdapter m_platformAdapter;
        #endregion

        /// <summary>
        /// PISTRow列座標
        /// </summary>
        protected const int m_pistateRowPos = 1;

        /// <summary>
        /// NoteRow列座標
        /// </summary>
        protected const int m_noteRowPos = 2;

        /// <summary>
        /// ModelBus列座標
        /// </summary>
        protected const int m_modelBusCol = 1;

        /// <summary>
        /// ボディID
        /// </summary>
        protected ulong m_bodyId;

        internal ConnectDirection m_connectionDirection;

        /// <summary>
        /// Built as a new EntityTranslatorContext in the constructor, so each modeler instance has
        /// its own context.
        /// </summary>
        private TranslatorContext TranslatorContext;

        /// <summary>
        /// ブロック下協調表示指定
        /// </summary>
        protected bool m_doCoopUnderBlock;

        protected Id m_loadLastBlockId;

        /// <summary>
        /// 最大ロード行
        /// </summary>
        internal readonly int LoadMaxRowCount = 1000;

        /// <summary>
        /// 一時NOPステートメント（先頭）
        /// </summary>
        protected const string m_szNopTmpStatementStart = "[TemporaryStart]";

        /// <summary>
        /// 一時NOPステートメント（変更）
        /// </summary>
        protected const string m_szNopTmpStatementModify = "[TemporaryModify]";

        /// <summary>
        /// 一時NOPステートメント（終了）
        /// </summary>
        protected const string m_szNopTmpStatementEnd = "[TemporaryEnd]";

        protected const string m_szJmp = "JMP";
        protected const string m_szNoplf = "NOPLF";
        /// <summary>
        /// 一時NOPブロック最大数
        /// </summary>
        protected const int m_NopTemporaryMaxBlocks = 100;

        private const int m_SETCommand = 1000;
        private const int m_RSTCommand = 1001;

        /// <summary>
        /// ロード開始番号
        /// </summary>
        private int m_startLoadNumber = -1;

        /// <summary>
        /// ロード終了番号
        /// </summary>
        private int m_endLoadNumber = -1;

        /// <summary>
        /// 制御線をもつ要素か。
        /// </summary>
        internal System.Predicate<LadderCellBase> IsCoilsCell = cellBase => cellBase is CommandCell && (cellBase as CommandCell).Element.IsCoil
                                                                            ||
                                                                            cellBase is SingleCellElementCell && (cellBase as SingleCellElementCell).Element.IsCoil;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ladderViewModel"></param>
        /// <param name="bodyId"></param>
        internal LadderModeler(LadderViewModel ladderViewModel, ulong bodyId, PlatformAdapter platformAdapter, int colCount)
        {
            // Arguments are stored as given, without null or range checks. The cooperative display
            // flag under a block starts out false.
            m_bodyId = bodyId;
            m_ladderViewModel = ladderViewModel;
            m_platformAdapter = platformAdapter;
            TotalColCount = colCount;
            m_doCoopUnderBlock = false;
            TranslatorContext = new EntityTranslatorContext();
        }

        #region 部品作成
        /// <summary>
        /// 要素登録
        /// </summary>
        internal virtual GridModelCommon.CircuitShiftPos CreateSingleElement(Id blockID, GridPos viewPos, string instruction, bool isVLineConnected, Note note)
        {
            // Forwards with a null CircuitElement, so both overloads end in the six-argument
            // version that derived modelers override.
            return CreateSingleElement(blockID, viewPos, instruction, null, isVLineConnected, note);
        }

        /// <summary>
        /// 要素登録(機械語情報付き)
        /// </summary>
        internal virtual GridModelCommon.CircuitShiftPos CreateSingleElement(Id blockID, GridPos viewPos, string instruction, CircuitElement circuitElement, bool isVLineConnected, Note note)
        {
            // The base version creates nothing and returns the incoming block id and view position
            // as the shift result.
            return new GridModelCommon.CircuitShiftPos(blockID, viewPos);
        }

        /// <summary>
        /// 指令（コメント無し）登録
        /// </summary>
        /// <param name="blockID"></param>
        /// <param name="viewPos"></param>
        /// <param name="instruction"></param>
        /// <param name="isVLineConnected"></param>
        /// <param name="note"></param>
        /// <returns></returns>
        internal virtual GridModelCommon.CircuitShiftPos CreateCommandElement(Id blockID, GridPos viewPos, string instruction, bool isVLineConnected, Note note)
        {
            // Forwards with a null CircuitElement to the overload that derived modelers override.
            return CreateCommandElement(blockID, viewPos, instruction, null, isVLineConnected, note);
        }

        /// <summary>
        /// 機能（引数あり）登録
        /// </summary>
        /// <param name="blockID"></param>
        /// <param name="viewPos"></param>
        /// <param name="instruction"></param>
        /// <param name="circuitElement"></param>
        /// <param name="isVLineConnected"></param>
        /// <param name="note"></param>
        /// <returns></returns>
        internal virtual GridModelCommon.CircuitShiftPos CreateCommandElement(Id blockID, GridPos viewPos, string instruction, CircuitElement circuitElement, bool isVLineConnected, Note note)
        {
            // The base version leaves the model unchanged and echoes the block id and view
            // position back.
            return new GridModelCommon.CircuitShiftPos(blockID, viewPos);
        }

        /// <summary>
        /// 機能作成（引数無し）。
        /// </summary>
        /// <param name="blockID"></param>
        /// <param name="viewPos"></param>
        /// <param name="instruction"></param>
        /// <returns></returns>
        internal virtual GridModelCommon.CircuitShiftPos CreateNoArgElement(Id blockID, GridPos viewPos, string instruction)
        {
            // The base version makes no change and returns the incoming position, so callers see
            // no shift unless an override adds one.
            return new GridModelCommon.CircuitShiftPos(blockID, viewPos);
        }

        /// <summary>
        ///  ポインタ作成。
        /// </summary>
        /// <param name="blockID"></param>
        /// <param name="viewPos"></param>
        /// <param name="pointer"></param>
        internal virtual void CreatePointer(Id blockID, GridPos viewPos, Pointer pointer)
        {
            // An invalid pointer is rejected before any lookup or row insertion, so a failed call
            // leaves the model as it was.
            if (pointer.IsValidPointer() == false)
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }
            // (-1,-1) marks an unresolved position; if no branch resolves a position, the (0,0)
            // check further down throws.
            GridPos modelPos = new GridPos(-1, -1);
            // For the maximum block id, one new row block is inserted at the view row first. The
            // pointer then goes at that new block's origin.
            if (IsMaxBlockID(blockID))
            {
                blockID = InsertRows(blockID, viewPos.Row, 1, -1);
                modelPos = new GridPos(0, 0);
            }
            else if (IsPouViewRow(m_ladderViewModel.LadderModel, blockID))
            {
                // 第1行、第2行に追加された場合、
                // 挿入されたPouCompositeBlockの第1段目に挿入する。
                // なお、第1行目には、POU定義の入力引数と入出力引数と出力引数の表、
                // 第2行目には、ポインターの有無の表が来ることを前提とする。
                if (m_ladderViewModel.HasPIStatementRow(blockID) == true)
                {
                    // With a PI statement row present, the pointer targets view row
                    // m_pistateRowPos (1) in the same column; otherwise it targets view row 0.
                    viewPos = new GridPos(viewPos.Col, m_pistateRowPos);
                }
                else
                {
                    viewPos = new GridPos(viewPos.Col, 0);
                }
                modelPos = m_ladderViewModel.ConvertToModelPos(blockID, viewPos);
            }
            else
            {
                // Ordinary blocks map the view position directly. If that fails, the row below is
                // tried once: an unmapped view row 3 is retried as row 4, with no further retry.
                modelPos = m_ladderViewModel.ConvertToModelPos(blockID, viewPos);
                if (modelPos.IsPos(-1, -1) == true)
                {
                    viewPos = new GridPos(viewPos.Col, viewPos.Row + 1);
                    modelPos = m_ladderViewModel.ConvertToModelPos(blockID, viewPos);
                }
            }
            // A pointer may only sit at model position (0,0) of its block. Any other result,
            // including an unresolved (-1,-1), is rejected.
            if (modelPos.IsPos(0, 0) != true)
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }
            LadderCellBase cellBase = m_ladderViewModel.LadderModel.GetCell(blockID, modelPos);
            // An existing pointer cell is updated in place. Any other cell at (0,0) is replaced by
            // a new PointerCell.
            if (cellBase is PointerCell)
            {
                ((PointerCell)cellBase).Pointer = pointer;
            }
            else
            {
                cellBase = new PointerCell(pointer);
            }

            // AdjustmentModel runs before the cell is written, the same order used by the argument
            // and definition edits below.
            AdjustmentModel(m_ladderViewModel, blockID, null, false, false);
            m_ladderViewModel.LadderModel.SetCell(blockID, modelPos, cellBase, true);
            // Indexes the pointer under the pointer header by the adapter's user string for its
            // variable, at this block and model position.
            m_ladderViewModel.LadderModel.SetIndexCell(LadderModel.headerpointer, m_platformAdapter.VariableToUserString(pointer.Variable, false), blockID, modelPos);
            // Each method in this file that edits the model also flags the affected block as
            // untranslated.
            m_ladderViewModel.LadderModel.SetTranslatedBlock(blockID, false);
        }

        /// <summary>
        /// 演算要素の作成。(登録ブロック ＋ 演算要素)
        /// </summary>
        /// <param name="blockID"></param>
        /// <param name="funDef"></param>
        /// <param name="bDefined"></param>
        /// <returns></returns>
        internal virtual Id CreateFun(Id blockID, FunctionDef funDef, bool bDefined = true)
        {
            // bDefined passes through unchanged and defaults to true.
            FunctionGrid funcGrid = new FunctionGrid(new Function(funDef, bDefined));
            // The view model inserts the function relative to blockID and returns the new block's
            // id. That new id, not blockID, is flagged, indexed and returned.
            Id funBlockId = m_ladderViewModel.InsertNewFunction(blockID, funcGrid);
            m_ladderViewModel.LadderModel.SetTranslatedBlock(funBlockId, false);
            m_ladderViewModel.LadderModel.SetIndexScript(funBlockId);
            return funBlockId;
        }

        /// <summary>
        /// コピー＆ペースト用 演算要素の作成。(登録ブロック ＋ 演算要素)
        /// </summary>
        /// <param name="blockID"></param>
        /// <param name="funDef"></param>
        /// <param name="bDefined"></param>
        /// <returns></returns>
        internal virtual Id CreateFunForPaste(Id blockID, FunctionDef funDef, bool bDefined)
        {
            // The paste path differs from CreateFun only in that bDefined must be given
            // explicitly.
            return CreateFun(blockID, funDef, bDefined);
        }

        /// <summary>
        ///  演算ブロック要素の作成。(登録ブロック ＋ 演算ブロック要素)
        /// </summary>
        /// <param name="blockID"></param>
        /// <param name="label"></param>
        /// <param name="fbDef"></param>
        /// <param name="beDefined"></param>
        /// <param name="posIncr">stCopyInfo のDstRangeの増減値 大線は1, 小線は2 それ以外は-1</param>
        /// <param name="iContinueCount">連続貼り付けの場合の段数</param>
        /// <param name="bFirstInContinuePaste">1段目フラグ</param>
        /// <returns></returns>
        internal virtual Id CreateFB(Id blockID, Variable label, FunctionBlockDef fbDef, bool beDefined = true, int posIncr = -1, int iContinueCount = -1, bool bFirstInContinuePaste = false)
        {
            // The function block is built from the definition, its instance label and the defined
            // flag.
            FunctionBlockGrid FunctionBlockGrid = new FunctionBlockGrid(new FunctionBlock(fbDef, label, beDefined));
            // posIncr, iContinueCount and bFirstInContinuePaste are handed unchanged to the view
            // model's insertion. The returned id is the new block, which is then flagged and
            // indexed.
            Id funBlockId = m_ladderViewModel.InsertNewFunctionBlock(blockID, FunctionBlockGrid, posIncr, iContinueCount, bFirstInContinuePaste);
            m_ladderViewModel.LadderModel.SetTranslatedBlock(funBlockId, false);
            m_ladderViewModel.LadderModel.SetIndexScript(funBlockId);
            return funBlockId;
        }

        /// <summary>
        ///  コピー＆ペースト用 演算ブロック要素の作成。(登録ブロック ＋ 演算ブロック要素)
        /// </summary>
        /// <param name="blockID"></param>
        /// <param name="label"></param>
        /// <param name="fbDef"></param>
        /// <param name="bDefined"></param>
        /// <param name="posIncr">stCopyInfo のDstRangeの増入力 大線は1, 小線は2 それ以外は-1</param>
        /// <param name="iContinueCount">連続貼り付けの場合の段数</param>
        /// <param name="bFirstInContinuePaste">1段目フラグ</param>
        /// <returns></returns>
        internal virtual Id CreateFBForPaste(Id blockID, Variable label, FunctionBlockDef fbDef, bool bDefined, int posIncr = -1, int iContinueCount = -1, bool bFirstInContinuePaste = false)
        {
            // Same as CreateFB except that bDefined must be given explicitly.
            return CreateFB(blockID, label, fbDef, bDefined, posIncr, iContinueCount, bFirstInContinuePaste);
        }

        /// <summary>
        /// POUブロック引数変数の登録。
        /// </summary>
        /// <param name="blockID"></param>
        /// <param name="viewPos"></param>
        /// <param name="strVariable"></param>
        /// <param name="note"></param>
        /// <param name="isPaste"></param>
        internal virtual void CreatePouBlockVariable(Id blockID, GridPos viewPos, string strVariable, Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Note note = null, bool isPaste = false)
        {
            //引数表の行が対象
            if (IsPouViewRow(m_ladderViewModel.LadderModel, blockID) == false)
            {
                // A block without a POU argument view row is treated as a caller error, so a
                // system exception is thrown rather than a user-facing one.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            //複数行統合セルや、機能ブロック複合情報非表示範囲などが対象ではない
            if (IsPouViewCell(blockID, viewPos) || IsHiddenViewCell(blockID, viewPos))
            {
                // Merged multi-row cells and hidden composite ranges cannot take a variable.
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }

            // The argument lookup also returns an offset through iCoEvolutionOffset; any nonzero
            // value is rejected further down.
            int iCoEvolutionOffset = 0;
            ArgGrid argGrid = PouCompositeCellOperator.GetPouCompositeArgGridByViewPos(blockID, viewPos, out iCoEvolutionOffset, m_ladderViewModel);
            // The user string is parsed against the variable type of the argument label found at
            // viewPos.
            VariableType argType = m_platformAdapter.GetVariableType(argGrid.Label);
            Variable variable = m_platformAdapter.UserStringToVariable(strVariable, argType);
            // A null parse result means the text is not a valid variable for that argument type.
            // It is reported as a device range error.
            if (variable == null)
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.Device_range_Error);
            }

            //仮想座標ではない（Error）
            if (iCoEvolutionOffset != 0)
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }

            //モデルが対象ではない(Error)
            if ((argGrid is VariableArgGrid) == false)
            {
                // The checks run in a fixed order, so invalid text on a non-variable argument
                // reports the range error before the uneditable error.
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }

            //ビット型は登録できない(Error)
            if (m_platformAdapter.IsBoolVariable(variable) == true)
            {
                // Bit-type variables are refused for POU arguments and reported with the
                // instruction-name error code.
                throw new LDApplicationException(LDApplicationException.ErrorCode.INVALID_INSTRUCTION_NAME);
            }

            // isPaste is passed to both AdjustmentModel and SetCell.
            AdjustmentModel(m_ladderViewModel, blockID, null, false, isPaste);

            // The cell is written through the view model by view position, whereas CreatePointer
            // writes to the ladder model by model position.
            m_ladderViewModel.SetCell(blockID, viewPos, new VariableCell(variable), isPaste);
            // The note is attached after the cell is set, through the argument grid found earlier.
            // Passing a null note assigns null.
            m_ladderViewModel.LadderModel.SetIndexScript(blockID);

            (argGrid as VariableArgGrid).VariableCell.Note = note;
            m_ladderViewModel.LadderModel.SetTranslatedBlock(blockID, false);
        }

        /// <summary>
        /// ペースト画面から、FB/Function引数を修正する際は、FB/Function定義情報の引数有無情報が合っていること
        /// </summary>
        /// <param name="blockId"></param>
        /// <param name="viewPos"></param>
        /// <param name="fbChangeInfomation"></param>
        /// <param name="instance"></param> 
        internal void ChangeFBDefineInfo(Id blockId, GridPos viewPos, PouChangeInfomation fbChangeInfomation, Variable instance)
        {
            GridPos modelPos = m_ladderViewModel.ConvertToModelPos(blockId, viewPos);
            //演算/関数コンポジットブロックが存在する場合
            LadderBlockGrid targetLadder = m_ladderViewModel.LadderModel.GetLadderBlock(blockId);
            // Only function block composite blocks can be redefined here; any other block type is
            // treated as a caller error.
            if ((targetLadder is FunctionBlockCompositeGrid) == false)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            AdjustmentModel(m_ladderViewModel, blockId, null, false, false);
            FunctionBlockCompositeGrid functionBlockcomposite = targetLadder as FunctionBlockCompositeGrid;
            // The following block's id is taken before the deletion and is used as the insertion
            // point for the replacement block.
            Id nextBlockId = m_ladderViewModel.LadderModel.GetNextBlockId(blockId, GridModelCommon.BlockType.ALL);

            // 変換前のコンポジットブロックを削除
            m_ladderViewModel.DeleteLadderBlock(blockId, true);

            // 変換後の新たなFBブロックを挿入
            FunctionBlockGrid FunctionBlockGrid = new FunctionBlockGrid(new FunctionBlock(fbChangeInfomation.PouBlockDefine as FunctionBlockDef, instance));
            // The replacement is built from the changed definition and the given instance. The
            // returned id refers to the new block.
            Id newblockId = m_ladderViewModel.InsertNewFunctionBlockForChangeFBDefineInfo(nextBlockId, FunctionBlockGrid);
            PouCompositeGrid newFun = m_ladderViewModel.LadderModel.GetLadderBlock(newblockId) as PouCompositeGrid;
            // The adapter is called once with true and once with false, moving argument
            // connections from the old composite to the new block. The old composite is still held
            // by the local reference after its deletion.
            m_platformAdapter.ChangeVariableArgToCircuitArg(functionBlockcomposite, newFun, true);
            m_platformAdapter.ChangeVariableArgToCircuitArg(functionBlockcomposite, newFun, false);

            // 変換対象から関数定義の引数情報で再構成。
            UpdatePouVariable(newFun, functionBlockcomposite.InGrids, functionBlockcomposite.OutGrids, fbChangeInfomation.InputArgInfo, PouCompositeVariableInOut.IN);
            // Outputs are rebuilt like inputs with the grid lists swapped, so OutGrids is the main
            // source and InGrids the other.
            UpdatePouVariable(newFun, functionBlockcomposite.OutGrids, functionBlockcomposite.InGrids, fbChangeInfomation.OutputArgInfo, PouCompositeVariableInOut.OUT);

            // A pointer on the old block is copied into a fresh PointerCell on the new block;
            // otherwise no pointer cell is added.
            if (functionBlockcomposite.Pointer != null)
            {
                newFun.PointerCell = new PointerCell(functionBlockcomposite.Pointer);
            }

            m_ladderViewModel.LadderModel.SetTranslatedBlock(newblockId, false);
            // The new block is flagged, updated and re-indexed only after all its cells and
            // arguments are in place.
            m_ladderViewModel.LadderModel.UpdateLadderBlock(newblockId, false, null);
            m_ladderViewModel.LadderModel.SetIndexScript(newblockId);
        }

        /// <summary>
        /// Function counterpart of ChangeFBDefineInfo. It follows the same delete-and-reinsert
        /// steps for a FunctionCompositeGrid and builds the new Function from the changed
        /// definition alone.
        /// </summary>
        internal void ChangeFunDefineInfo(Id blockId, GridPos viewPos, PouChangeInfomation funChangeInfomation)
        {
            GridPos modelPos = m_ladderViewModel.ConvertToModelPos(blockId, viewPos);
            //演算/関数コンポジットブロックが存在する場合
            LadderBlockGrid targetLadder = m_ladderViewModel.LadderModel.GetLadderBlock(blockId);
            // Only function composite blocks are accepted; anything else is treated as a caller
            // error.
            if ((targetLadder is FunctionCompositeGrid) == false)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            AdjustmentModel(m_ladderViewModel, blockId, null, false, false);
            FunctionCompositeGrid functionComposite = targetLadder as FunctionCompositeGrid;
            // Taken before the deletion, this id is the insertion point for the function-specific
            // insert below.
            Id nextBlockId = m_ladderViewModel.LadderModel.GetNextBlockId(blockId, GridModelCommon.BlockType.ALL);

            // 変換前のコンポジットブロックを削除
            m_ladderViewModel.DeleteLadderBlock(blockId, true);

            // 変換後の新たなFunブロックを挿入
            FunctionGrid funGrid = new FunctionGrid(new Function(funChangeInfomation.PouBlockDefine as FunctionDef));
            Id newblockId = m_ladderViewModel.InsertNewFunctionForFunDefineInfo(nextBlockId, funGrid);
            PouCompositeGrid newFun = m_ladderViewModel.LadderModel.GetLadderBlock(newblockId) as PouCompositeGrid;
            // Argument connections are carried over with both flag values, as in the function
            // block case.
            m_platformAdapter.ChangeVariableArgToCircuitArg(functionComposite, newFun, true);
            m_platformAdapter.ChangeVariableArgToCircuitArg(functionComposite, newFun, false);
            // 変換対象から関数定義の引数情報で再構成。
            UpdatePouVariable(newFun, functionComposite.InGrids, functionComposite.OutGrids, funChangeInfomation.InputArgInfo, PouCompositeVariableInOut.IN);
            // Outputs use the swapped grid lists, as in ChangeFBDefineInfo.
            UpdatePouVariable(newFun, functionComposite.OutGrids, functionComposite.InGrids, funChangeInfomation.OutputArgInfo, PouCompositeVariableInOut.OUT);

            // A pointer on the old composite is recreated on the new block.
            if (functionComposite.Pointer != null)
            {
                newFun.PointerCell = new PointerCell(functionComposite.Pointer);
            }

            // Flag, update and index follow the same order as in ChangeFBDefineInfo.
            m_ladderViewModel.LadderModel.SetTranslatedBlock(newblockId, false);
            m_ladderViewModel.LadderModel.UpdateLadderBlock(newblockId, false, null);
            m_ladderViewModel.LadderModel.SetIndexScript(newblockId);
        }

        /// <summary>
        /// Rebuilds a function block composite from the definition registered under the old block's
        /// definition name, using the instance name from viewCell.
        /// </summary>
        internal void UndefineFbRestore(Id blockId, ViewCell viewCell)
        {
            LadderBlockGrid targetLadder = m_ladderViewModel.LadderModel.GetLadderBlock(blockId);

            // Only function block composites can be restored; anything else is treated as a caller
            // error.
            if ((targetLadder is FunctionBlockCompositeGrid) == false)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            AdjustmentModel(m_ladderViewModel, blockId, null, false, false);
            FunctionBlockViewCell functionBlock = viewCell as FunctionBlockViewCell;
            FunctionBlockCompositeGrid functionBlockcomposite = targetLadder as FunctionBlockCompositeGrid;
            // The definition name comes from the old block's own definition and is looked up again
            // through the adapter.
            string FBName = functionBlockcomposite.FunctionBlockGrid.FunctionBlock.FunctionBlockDef.DataName;
            // The instance name is parsed with VariableType.ANY, so no particular variable type is
            // required.
            Variable instance = m_platformAdapter.UserStringToVariable(functionBlock.InstanceName, VariableType.ANY);
            FunctionBlockDef fbDef = m_platformAdapter.GetFunctionBlockDef(FBName);
            // When no definition is registered under that name, the call throws before anything is
            // deleted, so the old block stays in place.
            if (fbDef == null)
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.Error_Not_Found_FbFun_Define);
            }
            // The restored function block is built as defined (true).
            FunctionBlockGrid FunctionBlockGrid = new FunctionBlockGrid(new FunctionBlock(fbDef, instance, true));
            // The next block's id is taken before the deletion and serves as the insertion point.
            Id nextBlockId = m_ladderViewModel.LadderModel.GetNextBlockId(blockId, GridModelCommon.BlockType.ALL);

            // 変換前のコンポジットブロックを削除
            m_ladderViewModel.DeleteLadderBlock(blockId, true);

            // 変換後の新たなFBブロックを挿入
            Id newblockId = m_ladderViewModel.InsertNewFunctionBlockForChangeFBDefineInfo(nextBlockId, FunctionBlockGrid);
            // Cast to FunctionBlockCompositeGrid because the argument transfer below needs its
            // InGrids and OutGrids.
            FunctionBlockCompositeGrid newCompositeFun = m_ladderViewModel.LadderModel.GetLadderBlock(newblockId) as FunctionBlockCompositeGrid;
            m_platformAdapter.ChangeVariableArgToCircuitArg(functionBlockcomposite, newCompositeFun, true);
            m_platformAdapter.ChangeVariableArgToCircuitArg(functionBlockcomposite, newCompositeFun, false);

            // Input grids and output grids are each moved from the old composite to the matching
            // list of the new one, each call with its own string argument.
            InOutArgGridTransfer(functionBlockcomposite.InGrids, newCompositeFun.InGrids, "c");
            InOutArgGridTransfer(functionBlockcomposite.OutGrids, newCompositeFun.OutGrids, "a");

            // A pointer on the old composite is recreated on the restored block.
            if (functionBlockcomposite.Pointer != null)
            {
                newCompositeFun.PointerCell = new PointerCell(functionBlockcomposite.Pointer);
            }

            // Flag, update and index run last, as in the definition-change methods.
            m_ladderViewModel.LadderModel.SetTranslatedBlock(newblockId, false);
            m_ladderViewModel.LadderModel.UpdateLadderBlock(newblockId, false, null);
            m_ladderViewModel.LadderModel.SetIndexScript(newblockId);
        }
        #endregion
    }
}

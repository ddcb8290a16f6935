/*
 * Turns a clipboard payload of ladder blocks into new blocks in the edited body: circuit grids,
 * statements, function block calls and function calls. PasteToBlocks can first walk the payload so
 * the user confirms instance names for function block entries, storing any chosen variable in a
 * dictionary keyed by the entry's position. It then reverses the payload list in place and inserts
 * one block per entry. Each new block becomes the anchor for the next insertion, and a countdown
 * number is passed along to the insert calls. Blocks marked translated are added to the caller's
 * request set, and the paste body is flagged as not compiled at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Block;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Cell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Controller.Project.Managed.DataOperation;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using PlatformAdapter = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.PlatformAdapter;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste
{
    partial class PasteOperator
    {
        /// <summary>
        /// 特定の回路ブロックにコピペされたデータを挿入します
        /// コピペされたデータが複数ブロックにまたがる場合は、それらを挿入するためにブロックが足りなくなるような場合は、足りない数だけ回路ブロックを挿入します
        /// </summary>
        /// <param name="blockId">挿入先の回路ブロックID</param>
        /// <param name="copyPasteBlocks">コピー(貼り付け)されたデータ</param>
        /// <param name="translateRequests">挿入先の回路ブロックのうち、新規作成されたもので、変換前のデータをもっているため、置換が必要(変換前グレー表示)なものを集める</param>
        /// <returns>挿入されたすべてのブロックのID</returns>
        private List<Id> PasteToBlocks(Id blockId, CopyPasteBlocks copyPasteBlocks, HashSet<Id> translateRequests, bool bShowFBIntanceEditDialog, int iContinueCount=-1)
        {

            // One translator over the paste label database is built up front and shared by every
            // cell and argument paste below, so all blocks resolve labels against the same
            // database.
            UserStringToCircuitElementTranslator labelDBForPaste = new UserStringToCircuitElementTranslator(m_platformAdapter.CreateLabelDBForPaste());
            // Position of the current payload entry. In the dialog pass it counts up from 0; later
            // it is reset to count down, so each entry keeps the same index in both passes.
            int processIdx = 0;

            //格納用
            Dictionary<int, Variable> pasteUndefinedLabels = new Dictionary<int, Variable>();


            //機能ブロック(FB)の場合だけ割り込む
            if ((bShowFBIntanceEditDialog) && (m_platformAdapter.LadderOptionAccessor.ShowDialogForPasteFB))
            {
                // Every entry advances processIdx, not only function block entries, so a key
                // stored here matches the entry's position in the list before it is reversed.
                foreach (CopyPasteBlock copyPasteBlock in copyPasteBlocks.CopyPasteBlockList)
                {

                    if (copyPasteBlock is CopyPasteFBBlock)
                    {

                        // 機能ボディの場合
                        if (m_platformAdapter.IsFunPou(pasteBodyId))
                        {
                            // A function body target or SFC transition mode ends the whole dialog
                            // pass; the insertion pass below rejects function block entries for
                            // these targets with an error.
                            break;

                        }

                        if (m_platformAdapter.IsSFCTransitionMode())
                        {
                            break;
                        }

                        // Any exception while preparing or showing the dialog ends the dialog
                        // pass; entries already handled keep their stored variables.
                        try
                        {
                            CopyPasteFBBlock copyPasteFBBlock = copyPasteBlock as CopyPasteFBBlock;

                            // The definition is looked up by name. When it is absent and BDefine
                            // is set, the built-in instruction table is searched so the definition
                            // can be created and looked up again.
                            FunctionBlockDef fbDef = m_platformAdapter.GetFunctionBlockDef(copyPasteFBBlock.DefineName);

                            //貼付された時に未定義ラベル化していればここで定義
                            if (fbDef == null && copyPasteFBBlock.BDefine)
                            {
                                // Services are fetched for this lookup. The scan stops at the
                                // first entry whose instruction type, name and POU kind all match
                                // a function block, and after CreateBuildinInstructionDataById the
                                // definition is fetched again, which may still give null.
                                ServiceProvider serviceProvider = new ServiceProvider();

                                IHWInfoProvider _HWInfoProvider;
                                serviceProvider.ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>(out _HWInfoProvider);

                                List<stBuildinInstructionData> buildinInstInfoList;

                                _HWInfoProvider.GetBuildinInstructionData(out buildinInstInfoList);



                                foreach (stBuildinInstructionData buildInst in buildinInstInfoList)
                                {
                                    if (buildInst.iInstructionType.Equals(PlatformAdapter.PouType_Fb))
                                    {
                                        if (buildInst.szInstructionName.Equals(copyPasteFBBlock.DefineName))
                                        {
                                            if (buildInst.iPouKind.Equals(PlatformAdapter.PouType_Fb))
                                            {
                                                IBuildinLibInstructionController buildinLibInstController;
                                                serviceProvider.ProvideService<IBuildinLibInstructionController>(out buildinLibInstController);

                                                ulong instructionId = 0;
                                                buildinLibInstController.CreateBuildinInstructionDataById(buildInst.iInstructionID, ref instructionId);

                                                fbDef = m_platformAdapter.GetFunctionBlockDef(copyPasteFBBlock.DefineName);

                                                break;

                                            }
                                        }
                                    }
                                }
                            }



                            // Without a definition, the dialog receives a header id built from POU
                            // id 0.
                            Id fbHeaderId = new PouId(0);
                            if (fbDef != null)
                            {
                                fbHeaderId = m_platformAdapter.PouIdToHeaderId(fbDef.PouId);
                            }

                            string insertInstanceName = copyPasteFBBlock.InstanceName;

                            // These defaults are passed by ref; the dialog may replace the name,
                            // scope, warning flag and variable.
                            LabelScope insertInstanceScope = LabelScope.Global;    //インスタンス名のラベルスコープ

                            bool insertInstanceWarningFlag = false;

                            //ダイヤログ用Variable
                            Variable testInstanceVariable = null;


                            // When the dialog returns false, a message is shown using the scope
                            // and warning flag it left behind; the loop goes on either way.
                            if (!ShowFBInstanceEditDialogForPaste(blockId, fbHeaderId, copyPasteFBBlock.DefineName, ref insertInstanceName, ref insertInstanceScope, ref insertInstanceWarningFlag, ref testInstanceVariable))
                            {
                                ShowFBInstanceMessageForPaste(insertInstanceScope, insertInstanceWarningFlag);
                            }

                            // Only when the dialog produced a variable is it stored under this
                            // entry's index and the entry's instance name replaced, so the
                            // insertion pass can use that variable directly.
                            if (testInstanceVariable != null)
                            {


                                //Variableの保持
                                pasteUndefinedLabels.Add(processIdx, testInstanceVariable);
                                copyPasteFBBlock.InstanceName = insertInstanceName;
                            }

                        }
                        catch
                        {
                            break;
                        }
                    }



                    //機能でも繰り越しているのでインクリメントする
                    processIdx++;
                }

            }

            // List<T>.Reverse works in place, so the caller's payload list stays reversed after
            // this method returns; entries are inserted from last to first.
            copyPasteBlocks.CopyPasteBlockList.Reverse();
            pasteUndefinedLabels.Reverse();

            // processIdx now counts down as the reversed list is walked, giving each entry its
            // original index. Example: entries A, B, C become C, B, A with indexes 2, 1, 0, so a
            // variable stored for B under key 1 is found when B is processed.
            processIdx = copyPasteBlocks.CopyPasteBlockList.Count - 1;    //コピー配列は逆順でまわすのでその全数



            Id pbId = null;
            // Number handed to the insert calls, lowered by one after each insertion. Example:
            // with 3 entries the first insertion gets 4, the next 3, then 2.
            int nextBlockId = copyPasteBlocks.CopyPasteBlockList.Count + 1;
            // Only the first insertion can get true, and only when iContinueCount is above 1; with
            // the default of -1 it is false throughout.
            bool firstBlocksFlag = (1 < iContinueCount) ? true : false;
            // Capacity matches the payload; the returned ids follow the reversed processing order.
            List<Id> insertLadderBlocks = new List<Id>(copyPasteBlocks.CopyPasteBlockList.Count);

            foreach (CopyPasteBlock copyPasteBlock in copyPasteBlocks.CopyPasteBlockList)
            {
                if (copyPasteBlock is CopyPasteCircuitBlock)
                {
                    CopyPasteCircuitBlock copyPasteCircuitBlock = copyPasteBlock as CopyPasteCircuitBlock;
                    if (!copyPasteCircuitBlock.IsTranslated)
                    {
                        // Untranslated circuit data must fit the editor width. The first array
                        // dimension is the column count, and it may be at most one more than the
                        // columns left after the pointer. Example: with 12 total columns and a
                        // pointer width of 1, 11 remain, so 12 cell columns fit and 13 throw.
                        if (m_ladderModeler.TotalColCount - PointerGridGeometry.ColSize < copyPasteCircuitBlock.CopyPasteCells.GetLength(0) - 1)
                        {
                            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_COPYPASTE_RIGHTLINE_OVER_NOTRANSLATED_ERROR);
                        }
                    }


                    // A new empty circuit block is inserted relative to the current anchor; its id
                    // becomes the anchor once the block is filled.
                    pbId = m_ladderViewModel.InsertNewCircuitLadderBlock(blockId, nextBlockId, iContinueCount, firstBlocksFlag); //Copyするのでトランジション付は考えなくてよい 
                    nextBlockId--;
                    firstBlocksFlag = false;

                    CircuitBlockGrid circuitBlockGrid = m_ladderViewModel.LadderModel.GetLadderBlock(pbId) as CircuitBlockGrid;

                    // Accumulates wrap information over all cells of this block;
                    // IsBindCircuitBlockForWrap updates it by ref.
                    Tuple<bool, bool> wrap = new Tuple<bool, bool>(false, false);



                    // Row-major walk: j runs over the second dimension as rows and i over the
                    // first as columns, so GridPos takes (column, row).
                    for (int j = 0; j < copyPasteCircuitBlock.CopyPasteCells.GetLength(1); j++)
                    {
                        for (int i = 0; i < copyPasteCircuitBlock.CopyPasteCells.GetLength(0); i++)
                        {
                            CopyPasteCell cpc = copyPasteCircuitBlock.CopyPasteCells[i, j];
                            // Ordinary cells go through the shared cell paste path. Ist cells
                            // instead get a model element created at the position, and then its
                            // program text and row height are set.
                            if (!(cpc is IstCellCopyPasteCell))
                            {
                                PasteToCellCommand(pbId, new GridPos(i, j), copyPasteCircuitBlock.CopyPasteCells[i, j], true, labelDBForPaste, true);
                            }
                            else
                            {
                                IstCellCopyPasteCell istcpc = (IstCellCopyPasteCell)cpc;
                                ulong newId = 0;
                                int changeUmuFlag = -1;
                                if (copyPasteCircuitBlock.IsTranslated)
                                {
                                    //変換の有無がチェックされている場合
                                    changeUmuFlag = 1;
                                }
                                // CreateIstForModelPos returns the new element id through newId,
                                // which the next two calls need.
                                m_ladderModeler.CreateIstForModelPos(pbId, new GridPos(i, j), ref newId, istcpc.istTitle, changeUmuFlag);
                                SetIstProgramData(newId, istcpc.StText);
                                SetIstRowHeight(newId, istcpc.iRowHeight);
                            }

                            // Connection flags share the cell array's shape and are copied cell by
                            // cell.
                            circuitBlockGrid.SetConnected(new GridPos(i, j), copyPasteCircuitBlock.Connected[i, j]);

                            IsBindCircuitBlockForWrap(copyPasteCircuitBlock.CopyPasteCells[i, j], ref wrap);

                        }
                    }

                    // Indexer assignment, so a repeated block id overwrites its earlier wrap
                    // entry.
                    m_pasteWrapList[pbId] = wrap;


                    circuitBlockGrid.Translated = copyPasteCircuitBlock.IsTranslated;

                    // The view model dictionary is built only after all cells are in place; then
                    // wrap symbols are adjusted and the block is updated in the model.
                    m_ladderViewModel.CreateViewModelDictionary(pbId);

                    //不要wrap属性を削除する処理を追加する
                    m_ladderViewModel.AdjustmentModelWrapSymbol(pbId);

                    m_ladderViewModel.LadderModel.UpdateLadderBlockCashless(pbId, null);
                    // blockId を更新
                    blockId = pbId;

                    //変換前の場合変換リクエスト
                    if (circuitBlockGrid.Translated)
                    {
                        // Only blocks marked translated are put into the caller's request set.
                        translateRequests.Add(pbId);
                    }
                    insertLadderBlocks.Add(pbId);
                }
                else if (copyPasteBlock is CopyPasteStatementBlock)
                {
                    CopyPasteStatementBlock copyPasteStatementBlock = copyPasteBlock as CopyPasteStatementBlock;

                    // A statement cannot be inserted when the anchor is the maximum block id; this
                    // throws before any check or insert.
                    if (m_ladderModeler.IsMaxBlockID(blockId))
                    {
                        throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLEEND);
                    }

                    //閉じていないSFC区間がSFCズーム画面に表示されていたら、貼り付け不可
                    m_platformAdapter.CheckSectionStatementInSFCZoom(copyPasteStatementBlock.Statement);

                    // Section checks run against the parent POU of the paste body before anything
                    // is inserted, and they report failure by throwing.
                    m_platformAdapter.CheckMaxSectionStatement(copyPasteStatementBlock.Statement, m_platformAdapter.GetParentPouId(pasteBodyId));

                    // The statement gets a freshly generated id and the text returned by
                    // CheckAndIncrementSectionStatement; the stored comment type is cast to the
                    // domain enum.
                    pbId = m_ladderViewModel.InsertNewStatementLadderBlock(blockId, new Statement(m_platformAdapter.GenerateId(), CheckAndIncrementSectionStatement(copyPasteStatementBlock.Statement), (Mileria.GXW3.Domain.Managed.Lang.CommentStorageType)copyPasteStatementBlock.StorageType), nextBlockId, iContinueCount, firstBlocksFlag);
                    nextBlockId--;
                    firstBlocksFlag = false;
                    //ブロック数は変わらないので、Adjustmentを省略
                    m_ladderViewModel.SendUpdateLadderBlock();

                    blockId = pbId;

                    insertLadderBlocks.Add(pbId);
                }
                else if (copyPasteBlock is CopyPasteFBBlock)
                {

                    CopyPasteFBBlock copyPasteFBBlock = copyPasteBlock as CopyPasteFBBlock;
                    // Function block entries are refused in a function body and in SFC transition
                    // mode, each with its own error code.
                    if (m_platformAdapter.IsFunPou(pasteBodyId))
                    {
                        //関数ボディペースト先はエラー表示
                        throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_FUN_IN_FBPROGRAM);
                    }
                    if (m_platformAdapter.IsSFCTransitionMode())
                    {
                        //SFCのトランジションペースト先はエラー表示
                        throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_TRAN_IN_FBPROGRAM);
                    }

                    if (!copyPasteFBBlock.IsTranslated)
                    {
                        // Argument cell arrays of untranslated data must fit half of the width
                        // left after the pointer, using integer division. Example: 13 total
                        // columns and pointer width 1 give 6, so any input or output array wider
                        // than 6 columns throws.
                        int inLabelCount = (m_ladderModeler.TotalColCount - PointerGridGeometry.ColSize) / 2;
                        foreach (CopyPasteCell[,] copyPasteCells in copyPasteFBBlock.InputCellsList)
                        {
                            if (inLabelCount < copyPasteCells.GetLength(0))
                            {
                                throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_COPYPASTE_RIGHTLINE_OVER_NOTRANSLATED_ERROR);
                            }
                        }
                        foreach (CopyPasteCell[,] copyPasteCells in copyPasteFBBlock.OutputCellsList)
                        {
                            if (inLabelCount < copyPasteCells.GetLength(0))
                            {
                                throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_COPYPASTE_RIGHTLINE_OVER_NOTRANSLATED_ERROR);
                            }
                        }
                    }

                    // Inside this try, an LDApplicationException is rethrown as is; any other
                    // exception becomes Paste_Undefine_FB carrying the instance and definition
                    // names.
                    try
                    {
                        //インスタンス名を変換
                        Variable instanceName = new UserStringToVariableTranslator(m_platformAdapter.LabelDatabase).Translate(copyPasteFBBlock.InstanceName);
                        // A name that does not translate at all is an error; this exception passes
                        // through the first catch unchanged.
                        if (instanceName == null)
                        {
                            throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                        }
                        // An undefined instance label leaves the block untranslated and raises the
                        // adapter's undefined flag, but the paste goes on.
                        if (instanceName is UndefinedLabel)
                        {
                            // インスタンス名が未定義ラベルの場合、変換させない

                            copyPasteBlock.IsTranslated = false;
                            m_platformAdapter.m_UndefinedFbFunFlg = true;
                        }
                        //IN,OUTラベルの名前から実体を探す
                        List<Variable> inputVariables = new List<Variable>();
                        List<Variable> outputVariables = new List<Variable>();
                        // Argument names become undefined labels here only to build the comparison
                        // definition below.
                        for (int o = 0; o < copyPasteFBBlock.InNameList.Count; o++)
                        {
                            inputVariables.Add(new UndefinedLabel(copyPasteFBBlock.InNameList[o]));
                        }
                        for (int o = 0; o < copyPasteFBBlock.OutNameList.Count; o++)
                        {
                            outputVariables.Add(new UndefinedLabel(copyPasteFBBlock.OutNameList[o]));
                        }

                        // Stays true only when an existing definition is kept.
                        bool funAddFlag = true;
                        FunctionBlockDef funDef = m_platformAdapter.GetFunctionBlockDef(copyPasteFBBlock.DefineName);
                        // Same built-in search as in the dialog pass: match type, name and kind,
                        // create the built-in data, fetch the definition again, stop at the first
                        // hit.
                        if (funDef == null
                            && copyPasteFBBlock.BDefine)
                        {
                            ServiceProvider serviceProvider = new ServiceProvider();

                            IHWInfoProvider _HWInfoProvider;

                            serviceProvider.ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>(out _HWInfoProvider);

                            List<stBuildinInstructionData> buildinInstInfoList;
                            _HWInfoProvider.GetBuildinInstructionData(out buildinInstInfoList);

                            foreach (stBuildinInstructionData buildInst in buildinInstInfoList)
                            {
                                if (buildInst.iInstructionType.Equals(PlatformAdapter.PouType_Fb))
                                {
                                    if (buildInst.szInstructionName.Equals(copyPasteFBBlock.DefineName))
                                    {
                                        if (buildInst.iPouKind.Equals(PlatformAdapter.PouType_Fb))
                                        {
                                            IBuildinLibInstructionController buildinLibInstController;
                                            serviceProvider.ProvideService<IBuildinLibInstructionController>(out buildinLibInstController);

                                            ulong instructionId = 0;
                                            buildinLibInstController.CreateBuildinInstructionDataById(buildInst.iInstructionID, ref instructionId);

                                            funDef = m_platformAdapter.GetFunctionBlockDef(copyPasteFBBlock.DefineName);

                                            break;

                                        }
                                    }
                                }
                            }
                        }
                        {
                            // Candidate definition made from the pasted names and anchored at the
                            // current block id. It replaces the looked-up one when BDefine is
                            // false, when no definition was found, or when the two differ under
                            // the label database.
                            FunctionBlockDef tempfunDef = new FunctionBlockDef(blockId, copyPasteFBBlock.DefineName, inputVariables, outputVariables, new List<Variable>());
                            inputVariables.Clear();
                            outputVariables.Clear();

                            if (!copyPasteFBBlock.BDefine
                                || funDef == null
                                || !tempfunDef.Equals(funDef, m_platformAdapter.LabelDatabase))
                            {
                                //BDefineがfalseならラベル未定義に入るべき
                                //funDefがnullなら細かくデータ登録されていないといけない
                                //funDefに登録されているものが違うものなら上書きするべき

                                //タグ付きで上書き
                                funDef = tempfunDef;
                                // With the candidate in use, funAddFlag becomes false, the block
                                // is marked untranslated and the adapter's undefined flag is set.
                                funAddFlag = false;
                                copyPasteBlock.IsTranslated = false;
                                m_platformAdapter.m_UndefinedFbFunFlg = true;
                            }
                            // A variable stored by the dialog pass under this entry's index takes
                            // precedence over the translated instance name; the entry is removed
                            // once used.
                            if (pasteUndefinedLabels.ContainsKey(processIdx))
                            {
                                //未定義ラベルの場合
                                pbId = m_ladderModeler.CreateFBForPaste(blockId, pasteUndefinedLabels[processIdx], funDef, funAddFlag, nextBlockId, iContinueCount, firstBlocksFlag);
                                pasteUndefinedLabels.Remove(processIdx);
                            }
                            else
                            {
                                pbId = m_ladderModeler.CreateFBForPaste(blockId, instanceName, funDef, funAddFlag, nextBlockId, iContinueCount, firstBlocksFlag);
                            }
                            // nextBlockId and firstBlocksFlag advance only after a successful
                            // create.
                            nextBlockId--;
                            firstBlocksFlag = false;
                        }
                    }
                    catch (LDApplicationException e)
                    {
                        //LD定義で発生したエラーを再スローします
                        throw e;
                    }
                    catch
                    {
                        // Any other failure is reported as an undefined function block. e.Data,
                        // keyed by the type name of string[], holds the instance name and then the
                        // definition name for the handler.
                        LDApplicationException e = new LDApplicationException(LDApplicationException.ErrorCode.Paste_Undefine_FB);
                        //未定義ラベルにする時にB_Define,FB名の情報が必要なのでとっておく
                        //FBの定義名
                        e.Data.Add(typeof(string[]).ToString(), new string[] { copyPasteFBBlock.InstanceName, copyPasteFBBlock.DefineName });
                        throw e;
                    }
                    // The created block must be a POU composite grid; anything else is a system
                    // error.
                    LadderBlockGrid ladderBlockGrid = m_ladderViewModel.LadderModel.GetLadderBlock(pbId);
                    if (!(ladderBlockGrid is PouCompositeGrid))
                    {
                        throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                    }
                    // An ExtendableInArgStartNo of -1 marks a block without extendable inputs, so
                    // the pasted input count is applied only otherwise.
                    if (-1 != (ladderBlockGrid as PouCompositeGrid).ExtendableInArgStartNo)
                    {
                        // FunをFBにペーストした場合ポーズ数は反映させない。
                        (ladderBlockGrid as PouCompositeGrid).ExtendableInLabelCount = copyPasteFBBlock.ExtendableInLabelCount;
                    }

                    // For an undefined definition, each argument the payload typed as VARIABLE is
                    // converted; index r of InTypeList pairs with InGrids[r], and index r of
                    // OutTypeList with OutGrids[r].
                    if (!(ladderBlockGrid as FunctionBlockCompositeGrid).FunctionBlock.BDefined)
                    {
                        //ローカルで未定義変数
                        for (int r = 0; r < copyPasteFBBlock.InTypeList.Count; r++)
                        {
                            if ((int)SymbolType.VARIABLE == copyPasteFBBlock.InTypeList[r])
                            {
                                (ladderBlockGrid as PouCompositeGrid).ChangeInArgToVariable((ladderBlockGrid as PouCompositeGrid).InGrids[r].Label);
                            }
                        }
                        for (int r = 0; r < copyPasteFBBlock.OutTypeList.Count; r++)
                        {
                            if ((int)SymbolType.VARIABLE == copyPasteFBBlock.OutTypeList[r])
                            {
                                (ladderBlockGrid as PouCompositeGrid).ChangeOutArgToVariable((ladderBlockGrid as PouCompositeGrid).OutGrids[r].Label);
                            }
                        }

                    }
                    // The pointer cell goes to (0, 0), then input and output argument cells go
                    // through SetArgCells, all with the shared translator.
                    PasteToCellCommand(pbId, new GridPos(0, 0), copyPasteFBBlock.PointerCell, true, labelDBForPaste, true);

                    SetArgCells(pbId, ladderBlockGrid as PouCompositeGrid, (copyPasteFBBlock as CopyPasteFBBlock).InputCellsList, PouCompositeVariableInOut.IN, labelDBForPaste);
                    SetArgCells(pbId, ladderBlockGrid as PouCompositeGrid, (copyPasteFBBlock as CopyPasteFBBlock).OutputCellsList, PouCompositeVariableInOut.OUT, labelDBForPaste);

                    LadderBlockGrid newFbGrid = m_ladderViewModel.LadderModel.GetLadderBlock(pbId);
                    // The grid is fetched again and given IsTranslated, which may have been
                    // cleared above, before AdjustPouInGrid runs.
                    newFbGrid.Translated = copyPasteBlock.IsTranslated;
                    //人じゃないLabelが左右に入ることがある
                    AdjustPouInGrid(newFbGrid);
                    m_ladderViewModel.SendUpdateLadderBlock();

                    m_ladderViewModel.LadderModel.UpdateLadderBlockCashless(pbId, null);
                    blockId = pbId;

                    // As with circuit blocks, only a translated function block is added to the
                    // request set.
                    if (newFbGrid.Translated)
                    {
                        translateRequests.Add(pbId);
                    }
                    insertLadderBlocks.Add(pbId);
                }
                else if (copyPasteBlock is CopyPasteFunBlock)
                {
                    CopyPasteFunBlock copyPasteFunBlock = copyPasteBlock as CopyPasteFunBlock;
                    // Function entries are refused only in SFC transition mode; unlike function
                    // block entries, a function body target is allowed.
                    if (m_platformAdapter.IsSFCTransitionMode())
                    {
                        //SFCのトランジションペースト先はエラー表示
                        throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_TRAN_IN_FBPROGRAM);
                    }

                    if (!copyPasteFunBlock.IsTranslated)
                    {
                        // Same width rule as for function blocks: each argument array may span at
                        // most half of the columns left after the pointer.
                        int inLabelCount = (m_ladderModeler.TotalColCount - PointerGridGeometry.ColSize) / 2;
                        foreach (CopyPasteCell[,] copyPasteCells in copyPasteFunBlock.InputCellsList)
                        {
                            if (inLabelCount < copyPasteCells.GetLength(0))
                            {
                                throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_COPYPASTE_RIGHTLINE_OVER_NOTRANSLATED_ERROR);
                            }
                        }
                        foreach (CopyPasteCell[,] copyPasteCells in copyPasteFunBlock.OutputCellsList)
                        {
                            if (inLabelCount < copyPasteCells.GetLength(0))
                            {
                                throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_COPYPASTE_RIGHTLINE_OVER_NOTRANSLATED_ERROR);
                            }
                        }
                    }

                    // Unlike the function block case, this try has one catch for everything, so
                    // even an LDApplicationException is replaced by Paste_Undefine_Function with
                    // only the definition name in e.Data.
                    try
                    {

                        //IN,OUTラベルの名前から実体を探す
                        List<Variable> inputVariables = new List<Variable>();
                        List<Variable> outputVariables = new List<Variable>();
                        for (int o = 0; o < copyPasteFunBlock.InNameList.Count; o++)
                        {
                            inputVariables.Add(new UndefinedLabel(copyPasteFunBlock.InNameList[o]));
                        }
                        for (int o = 0; o < copyPasteFunBlock.OutNameList.Count; o++)
                        {
                            outputVariables.Add(new UndefinedLabel(copyPasteFunBlock.OutNameList[o]));
                        }

                        bool funAddFlag = true;
                        // Function definitions are looked up separately from function block
                        // definitions, and the built-in search matches function type and kind.
                        FunctionDef funDef = m_platformAdapter.GetFunctionDef(copyPasteFunBlock.DefineName);
                        if (funDef == null
                            && copyPasteFunBlock.BDefine)
                        {


                            ServiceProvider serviceProvider = new ServiceProvider();

                            IHWInfoProvider _HWInfoProvider;

                            serviceProvider.ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>(out _HWInfoProvider);

                            List<stBuildinInstructionData> buildinInstInfoList;
                            _HWInfoProvider.GetBuildinInstructionData(out buildinInstInfoList);

                            foreach (stBuildinInstructionData buildInst in buildinInstInfoList)
                            {
                                if (buildInst.iInstructionType.Equals(PlatformAdapter.PouType_Fun))
                                {
                                    if (buildInst.szInstructionName.Equals(copyPasteFunBlock.DefineName))
                                    {
                                        if (buildInst.iPouKind.Equals(PlatformAdapter.PouType_Fun))
                                        {
                                            IBuildinLibInstructionController buildinLibInstController;
                                            serviceProvider.ProvideService<IBuildinLibInstructionController>(out buildinLibInstController);

                                            ulong instructionId = 0;
                                            buildinLibInstController.CreateBuildinInstructionDataById(buildInst.iInstructionID, ref instructionId);

                                            funDef = m_platformAdapter.GetFunctionDef(copyPasteFunBlock.DefineName);

                                            break;

                                        }
                                    }
                                }
                            }
                        }
                        {
                            // Candidate function definition from the pasted names; it is compared
                            // and substituted under the same three conditions as for function
                            // blocks.
                            FunctionDef tempfunDef = new FunctionDef(blockId, copyPasteFunBlock.DefineName, inputVariables, outputVariables, -1);
                            inputVariables.Clear();
                            outputVariables.Clear();

                            if (!copyPasteFunBlock.BDefine
                                || funDef == null
                                || !tempfunDef.Equals(funDef, m_platformAdapter.LabelDatabase))
                            {
                                //BDefineがfalseならラベル未定義に入るべき
                                //funDefがnullなら細かくデータ登録されていないといけない
                                //funDefに登録されているものが違うものなら上書きするべき
                                //タグ付きで上書き
                                funDef = tempfunDef;
                                funAddFlag = false;
                                copyPasteBlock.IsTranslated = false;
                                m_platformAdapter.m_UndefinedFbFunFlg = true;
                            }
                            // CreateFunForPaste takes no block number or continue arguments, and a
                            // function entry leaves nextBlockId and firstBlocksFlag as they were.
                            pbId = m_ladderModeler.CreateFunForPaste(blockId, funDef, funAddFlag);
                        }
                    }
                    catch
                    {
                        LDApplicationException e = new LDApplicationException(LDApplicationException.ErrorCode.Paste_Undefine_Function);
                        //未定義ラベルにする時にB_Define,FB名の情報が必要なのでとっておく
                        //関数の定義名
                        e.Data.Add(typeof(string[]).ToString(), new string[] { copyPasteFunBlock.DefineName });
                        throw e;
                    }
                    LadderBlockGrid ladderBlockGrid = m_ladderViewModel.LadderModel.GetLadderBlock(pbId);
                    if (!(ladderBlockGrid is PouCompositeGrid))
                    {
                        throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                    }
                    if (-1 != (ladderBlockGrid as PouCompositeGrid).ExtendableInArgStartNo)
                    {
                        (ladderBlockGrid as PouCompositeGrid).ExtendableInLabelCount = copyPasteFunBlock.ExtendableInLabelCount;
                    }
                    // Same conversion of VARIABLE-typed arguments as for function blocks, pairing
                    // InTypeList and OutTypeList entries with the grid's argument rows by index.
                    if (!(ladderBlockGrid as FunctionCompositeGrid).Function.BDefined)
                    {
                        //ローカルで未定義変数
                        for (int r = 0; r < copyPasteFunBlock.InTypeList.Count; r++)
                        {
                            if ((int)SymbolType.VARIABLE == copyPasteFunBlock.InTypeList[r])
                            {
                                (ladderBlockGrid as PouCompositeGrid).ChangeInArgToVariable((ladderBlockGrid as PouCompositeGrid).InGrids[r].Label);
                            }
                        }
                        for (int r = 0; r < copyPasteFunBlock.OutTypeList.Count; r++)
                        {
                            if ((int)SymbolType.VARIABLE == copyPasteFunBlock.OutTypeList[r])
                            {
                                (ladderBlockGrid as PouCompositeGrid).ChangeOutArgToVariable((ladderBlockGrid as PouCompositeGrid).OutGrids[r].Label);
                            }
                        }
                    }
                    PasteToCellCommand(pbId, new GridPos(0, 0), copyPasteFunBlock.PointerCell, true, labelDBForPaste, true);

                    SetArgCells(pbId, ladderBlockGrid as PouCompositeGrid, (copyPasteFunBlock as CopyPasteFunBlock).InputCellsList, PouCompositeVariableInOut.IN, labelDBForPaste);
                    SetArgCells(pbId, ladderBlockGrid as PouCompositeGrid, (copyPasteFunBlock as CopyPasteFunBlock).OutputCellsList, PouCompositeVariableInOut.OUT, labelDBForPaste);

                    LadderBlockGrid newFunGrid = m_ladderViewModel.LadderModel.GetLadderBlock(pbId);
                    // The new grid receives the entry's translated state, which is false if the
                    // candidate definition was used.
                    newFunGrid.Translated = copyPasteBlock.IsTranslated;
                    //人じゃないLabelが左右に入ることがある
                    AdjustPouInGrid(newFunGrid);
                    // The next entry anchors on this function block.
                    blockId = pbId;

                    if (newFunGrid.Translated)
                    {
                        translateRequests.Add(pbId);
                    }
                    insertLadderBlocks.Add(pbId);
                }
                // Decremented for every entry type, so processIdx stays equal to the original
                // index of the entry handled next.
                processIdx--;

            }
            // One final view update covers the whole paste; then the paste body's compiled flag is
            // cleared.
            m_ladderViewModel.SendUpdateLadderBlock();
            m_platformAdapter.GetLdBodyElement(pasteBodyId).CompiledFlag = false;
            // Ids of every inserted block, in the reversed order in which they were created.
            return insertLadderBlocks;
        }
    }
}

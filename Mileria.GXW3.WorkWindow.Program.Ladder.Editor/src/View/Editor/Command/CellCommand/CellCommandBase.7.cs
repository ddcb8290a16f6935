/*
 * Part of the ladder editor's cell-command base class. It has a toggle for automatic font scaling,
 * a cursor jump, a default line-contactable answer and a set of empty virtual handlers that
 * derived cell commands can override. Most of the code builds watch registrations. RegisterWatch
 * walks the requested blocks and grid positions, passes each view cell to CreateRegistWatchInfo,
 * and sends the collected list to the platform adapter in one call. CreateRegistWatchInfo uses
 * ConvertViewCellToRegistWatchInfo, which picks a conversion by view-cell type. Most handlers
 * first check the runtime type of their parameter and throw a PROGRAMMING_ERROR LDSystemException
 * if it is wrong.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using System.Data;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Storage;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
	internal partial class CellCommandBase
    {
        #region 型宣言
        #endregion

		#region クラスメソッド

        /// <summary>
        /// Flips the AutoScaleFontSize option on the ladder option accessor, so true becomes false
        /// and false becomes true. It does nothing else, and a second call puts the option back
        /// where it was.
        /// </summary>
        private void AutoFontSize(CommandParamBase commandParam)
        {
            // The command dispatcher passes the base parameter type, so a parameter of the wrong
            // kind throws here before any option is touched.
            if (false == (commandParam is SetFontSizeCommandParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            SetFontSizeCommandParam param = commandParam as SetFontSizeCommandParam;
            
            if (param.PlatAdapter.LadderOptionAccessor.AutoScaleFontSize)
            {
                param.PlatAdapter.LadderOptionAccessor.AutoScaleFontSize = false;
            }
            else
            {
                param.PlatAdapter.LadderOptionAccessor.AutoScaleFontSize = true;
            }
        }
        
        /// <summary>
        /// メニュー右クリック行挿入・行結線解除・行削除
        /// </summary>
        /// <param name="commandParam"></param>
        protected virtual void EditLineMouseCommand(CommandParamBase commandParam)
        {
        }

        /// <summary>
        /// 行結線可能情報取得
        /// </summary>
        /// <param name="commandParam"></param>
        protected virtual void GetLineContactable(CommandParamBase commandParam)
        {
            // The base class always answers that the line cannot be wired. A derived command that
            // overrides this method can give a different answer.
            if (false == (commandParam is GetLineContactableCommandParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            (commandParam as GetLineContactableCommandParam).IsLineContactable = false;
        }

        /// <summary>
        /// メニュー右クリックステートメント挿入・削除・テキスト編集・コピー
        /// </summary>
        /// <param name="commandParam"></param>
        protected virtual void EditStatement(CommandParamBase commandParam)
        {
        }

        /// <summary>
        /// メニュー右クリック注釈挿入・削除・テキスト編集・コピー
        /// </summary>
        /// <param name="commandParam"></param>
        protected virtual void EditNote(CommandParamBase commandParam)
        {
        }

        /// <summary>
        /// Like the other empty virtual handlers in this class, this does nothing in the base
        /// class. The menu command has no effect unless a derived cell command overrides it.
        /// </summary>
        protected virtual void EditStatementContextMenu(CommandParamBase commandParam)
        {
        }

        protected virtual void EditNoteContextMenu(CommandParamBase commandParam)
        {
        }
        protected virtual void DeleteDeviceComment(CommandParamBase commandParam)
        {
        }

        /// <summary>
        /// 位置ジャンプ
        /// </summary>
        /// <param name="commandParam"></param>
        private void Jump(CommandParamBase commandParam)
        {
            // Checks the parameter type, then passes the target position to the ShiftCellCommand
            // that the parameter carries, which does the actual cursor move.
            if (false == (commandParam is JumpCursorCommandParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // A direct cast is enough here because the type check above has already thrown for any
            // other parameter type.
            JumpCursorCommandParam param = (JumpCursorCommandParam)commandParam;
            param.ShiftCellCommand.ShiftCell(param.ShiftPos);
        }
        
        /// <summary>
        /// Empty hook. Comment editing and its context menu take effect only in a derived command
        /// that overrides them.
        /// </summary>
        protected virtual void EditComment(CommandParamBase commandParam)
        {
        }

        protected virtual void EditCommentContextMenu(CommandParamBase commandParam)
        {
        }

        /// <summary>
        /// These mode switches and RestoreEditMode are empty in the base class, so calling them has
        /// no effect unless a derived command overrides them.
        /// </summary>
        protected virtual void ChangeEditStatementMode(CommandParamBase commanParam)
        {
        }

        protected virtual void ChangeEditNoteMode(CommandParamBase commanParam)
        {
        }

        protected virtual void ChangeEditCommentMode(CommandParamBase commanParam)
        {
        }

        protected virtual void RestoreEditMode(CommandParamBase commanParam)
        {
        }

        /// <summary>
        /// メニュー右クリックピン挿入
        /// </summary>
        /// <param name="commandParam"></param>
        protected virtual void FBPinAdd(CommandParamBase commandParam)
        {
        }

        /// <summary>
        /// メニュー右クリックピン削除
        /// </summary>
        /// <param name="commandParam"></param>
        protected virtual void FBPinDelete(CommandParamBase commandParam)
        {
        }

        /// <summary>
        /// Empty in the base class, like the other hooks here.
        /// </summary>
        protected virtual void SetMement(CommandParamBase commandParam)
        {
        }

        /// <summary>
        /// ウォッチ登録
        /// </summary>
        /// <param name="commandParam"></param>
        private void RegisterWatch(CommandParamBase commandParam)
        {
            // Collects watch entries for the requested cells and sends them in a single
            // RegistWatch call. Batch mode adds a confirmation, a progress indicator and a helper
            // editor. Auto mode first requires the platform to report monitoring.
            if (false == (commandParam is RegistWatchCommandParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            RegistWatchCommandParam param = (RegistWatchCommandParam)commandParam;

            // Declared outside the try block so the finally block can release them whether the
            // method finishes, returns early or throws.
            Mileria.GXW3.Standard.Managed.Progress progress = null;

            LDEditorControlWatchRegister watchWindow = null;

            try
            {
                // In batch mode, any answer other than Yes returns at once. At that point neither
                // the progress indicator nor the helper window exists yet, so the finally block
                // finds both null.
                if (true == param.IsBatchRegist)
                {
                    if (System.Windows.Forms.DialogResult.Yes !=
                        LDEditorErrorMessage.ShowOKCancelDialog((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)1000221,
                        System.Windows.Forms.MessageBoxIcon.Warning,
                        System.Windows.Forms.MessageBoxDefaultButton.Button2) )
                    {
                        return;
                    }
                    // An indefinite progress display runs for the rest of the batch registration
                    // and is disposed in the finally block.
                    progress = new Mileria.GXW3.Standard.Managed.Progress();
                    progress.BeginProcess(Mileria.GXW3.Standard.Managed.EPROGRESSTYPE.INDEFINITE,
                                                                    Mileria.GXW3.Standard.Managed.Singleton<ResourceControllerFactory>.Instance.Create()
                                                                    .GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_BATCHREGISTER_WATCH_PROGRESS_MESSAGE));
                    // The helper editor is set up for the current body and then given the
                    // parameter. This happens before the loop below reads param.RegistElementInfo.
                    watchWindow = new LDEditorControlWatchRegister();
                    watchWindow.IntializeEditor(m_ladderProcessor.m_bodyId, true);
                    watchWindow.CreateRegistWatchCommandParamForBacthRegist(param);
                }

                // A single list collects entries from every block and position. The helpers extend
                // it through a ref parameter.
                List<Mileria.GXW3.Controller.Action.Managed.ST_AUTO_REGIST_INFO> registInfo = new List<Mileria.GXW3.Controller.Action.Managed.ST_AUTO_REGIST_INFO>();
                // For automatic registration, nothing is registered unless the platform adapter
                // reports that monitoring is active on the watch. The early return still runs the
                // cleanup.
                if (param.IsAutoRegist)
                {
                    if (false == param.PlatformAdapter.IsMonitoringOnWatch())
                    {
                        return;
                    }
                }
                {
                    // Each item pairs a block Id with the grid positions to register. A null
                    // position set stands for every view position in that block. For example,
                    // (blockId, null) registers all cells of that block.
                    foreach (var registBlockInfo in param.RegistElementInfo)
                    {
                        Id blockId = registBlockInfo.Item1;
                        var registGridPos = registBlockInfo.Item2;

                        if (registGridPos == null)
                        {
                            registGridPos = param.LadderViewModel.GetAllViewPos(blockId);
                        }

                        foreach (var pos in registGridPos)
                        {
                            // Each cell is read from the view model, converted, and added to
                            // registInfo in position order.
                            ViewCell viewCell = param.LadderViewModel.GetCell(blockId, pos);
                            CreateRegistWatchInfo(param, viewCell, ref registInfo, blockId);
                        }
                    }
                }

                // The whole list is handed over in one call, together with the target window as an
                // int and both mode flags. This call still happens when the list is empty.
                param.PlatformAdapter.RegistWatch((int)param.RegistWindow, param.IsAutoRegist, param.IsBatchRegist , registInfo);
            }
            finally
            {
                // The helper editor is finalized with false and then the progress display is
                // disposed, on both normal and exceptional exit.
                if (watchWindow != null)
                {
                    watchWindow.FinalizeEditor(false);
                    watchWindow = null;
                }
                if (null != progress)
                {
                    progress.Dispose();
                    progress = null;
                }
            }
        }

        /// <summary>
        /// Collects argument cells that lie beyond the POU argument column width from
        /// FlatGridGeometry. Only CircuitBlockArgGrid instances are examined, and an empty list
        /// comes back if there are none.
        /// </summary>
        private List<Mileria.GXW3.Domain.Managed.Grid.Cell> GetHiddenArgCells(int colSize, IEnumerable<Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.ArgGrid> argGrids, bool isInput)
        {
            List<Mileria.GXW3.Domain.Managed.Grid.Cell> hiddenCells = new List<Mileria.GXW3.Domain.Managed.Grid.Cell>();
            var flatGridGeometry = new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon.FlatGridGeometry(colSize);
            int argColSize = flatGridGeometry.PouArgColSize;

            foreach (var argGrid in argGrids.Where(argGrid => argGrid is CircuitBlockArgGrid))
            {
                // OrderBy is stable, so sorting by column and then by row yields row-major order.
                // For example, cells at (row 1, col 2), (0, 5) and (0, 1) come out as (0, 1), (0,
                // 5), (1, 2).
                foreach (var cell in ((CircuitBlockArgGrid)argGrid).FlatGrid.Cells.OrderBy(cell => cell.Key.Col).OrderBy(cell => cell.Key.Row))
                {
                    if (true == isInput)
                    {
                        // Input side: a cell qualifies when its column is at least argColSize and
                        // its Key is not "c". With argColSize 3, columns 3, 4 and so on qualify.
                        if (argColSize <= cell.Key.Col && false == cell.Value.Key.Equals("c"))
                        {
                            hiddenCells.Add(cell.Value);
                        }
                    }
                    else
                    {
                        // Output side: the test is strictly greater. With argColSize 3, column 3
                        // is skipped and column 4 onward qualifies.
                        if (argColSize < cell.Key.Col)
                        {
                            hiddenCells.Add(cell.Value);
                        }
                    }
                }
                
            }

            return hiddenCells;
        }

        /// <summary>
        /// Appends one watch entry per variable, in enumeration order. Every entry starts with
        /// ElementID 0, the ladder body Id and display type 0, and each branch then fills in the
        /// kind and name.
        /// </summary>
        private void VariableToRegistWatchInfo(RegistWatchCommandParam param , IEnumerable<Mileria.GXW3.Domain.Managed.Lang.Variable> variables , ref List<Mileria.GXW3.Controller.Action.Managed.ST_AUTO_REGIST_INFO> registInfo)
        {
            foreach (Mileria.GXW3.Domain.Managed.Lang.Variable variable in variables)
            {
                Mileria.GXW3.Controller.Action.Managed.ST_AUTO_REGIST_INFO elementInfo;
                elementInfo.ElementID = 0;
                elementInfo.BodyElementID = param.LdBodyId;
                elementInfo.iDispDataType = 0;
                // Device: the name is the device's user string. The element Id becomes the parent
                // POU of the body when that string is a local device or the function mode is 0x180
                // or 0x280. Otherwise it stays 0.
                if (variable is Mileria.GXW3.Domain.Managed.Lang.Device)
                {
                    elementInfo.DataKind = Mileria.GXW3.Controller.Action.Managed.WatchDataKind.DEVICE;
                    elementInfo.DataName = param.PlatformAdapter.VariableToUserString(variable, false);
                    int FuncMode = param.PlatformAdapter.GetFunctionMode();
                    if ((param.PlatformAdapter.IsLocalDeviceForString(elementInfo.DataName)) || (FuncMode == 0x180) || (FuncMode == 0x280))
                    {
                        elementInfo.ElementID = param.PlatformAdapter.GetParentPouId(param.LdBodyId);
                    }
                    elementInfo.iDispDataType = 0;
                }
                else if (variable is Mileria.GXW3.Domain.Managed.Lang.Label)
                {
                    elementInfo.DataKind = Mileria.GXW3.Controller.Action.Managed.WatchDataKind.LABEL;
                    elementInfo.DataName = param.PlatformAdapter.VariableToUserString(variable, false);
                    elementInfo.ElementID = ((variable as Mileria.GXW3.Domain.Managed.Lang.Label).Id as Mileria.GXW3.Domain.Managed.Lang.LabelId).ElementId;
                }
                else
                {
                    elementInfo.DataKind = Mileria.GXW3.Controller.Action.Managed.WatchDataKind.LABEL;
                    elementInfo.DataName = param.PlatformAdapter.VariableToUserString(variable, false);

                    Mileria.GXW3.Domain.Managed.Lang.DefinedLabel instLabel = param.PlatformAdapter.GetInstanceLabel(variable, false);

                    if(null != instLabel )
                    {
                        elementInfo.ElementID = (instLabel.Id as Mileria.GXW3.Domain.Managed.Lang.LabelId).ElementId;
                    }
                }

                registInfo.Add(elementInfo);
            }
        }

        /// <summary>
        /// Converts one cell, drops every entry whose DataName is null or empty, and appends the
        /// rest. For example, the empty placeholder that a function cell produces never reaches the
        /// platform.
        /// </summary>
        private void CreateRegistWatchInfo(RegistWatchCommandParam param, ViewCell viewCell, ref List<Mileria.GXW3.Controller.Action.Managed.ST_AUTO_REGIST_INFO> registInfo, Id blockId)
        {
            var watchInfos = ConvertViewCellToRegistWatchInfo(param, viewCell, blockId);
            watchInfos.RemoveAll(watchInfo => string.IsNullOrEmpty(watchInfo.DataName));
            registInfo.AddRange(watchInfos);
        }

        /// <summary>
        /// Chooses a conversion by the concrete view-cell type and returns a list. The list holds
        /// one entry for plain cells, several for broken function cells or IST cells, and none for
        /// any type not tested below.
        /// </summary>
        private List<Mileria.GXW3.Controller.Action.Managed.ST_AUTO_REGIST_INFO> ConvertViewCellToRegistWatchInfo(RegistWatchCommandParam param, ViewCell viewCell, Id blockId)
        {
            // This default entry, with an empty name, kind DEVICE and Id 0, is used only by the
            // function-cell branch.
            Mileria.GXW3.Controller.Action.Managed.ST_AUTO_REGIST_INFO watchInfo;
            watchInfo.DataName = string.Empty;
            watchInfo.DataKind = Mileria.GXW3.Controller.Action.Managed.WatchDataKind.DEVICE;
            watchInfo.ElementID = 0;

            List<Mileria.GXW3.Controller.Action.Managed.ST_AUTO_REGIST_INFO> resultList = new List<Mileria.GXW3.Controller.Action.Managed.ST_AUTO_REGIST_INFO>();

            watchInfo.BodyElementID = param.LdBodyId;
            watchInfo.iDispDataType = 0;

            if (viewCell is Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.SingleCellElementViewCell)
            {
                resultList.Add(ConvertViewCellInfoToRegistWatchInfo(param, ((SingleCellElementViewCell)viewCell).ShowType, ((SingleCellElementViewCell)viewCell).LabelName, ((SingleCellElementViewCell)viewCell).DeviceName, ((SingleCellElementViewCell)viewCell).LabelInfo, ((SingleCellElementViewCell)viewCell).Variable));
                return resultList;
            }
            else if (viewCell is Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.ArgumentViewCell)
            {
                // Argument cells use the common conversion. Their display data type is then
                // replaced with the one the platform gives for this argument's number, the
                // element's argument count and the element itself.
                var Elm_Info = ConvertViewCellInfoToRegistWatchInfo(param, ((ArgumentViewCell)viewCell).ShowType, ((ArgumentViewCell)viewCell).LabelName, ((ArgumentViewCell)viewCell).DeviceName, ((ArgumentViewCell)viewCell).LabelInfo, ((ArgumentViewCell)viewCell).Variable);

                int Elm_Num = (viewCell as ElementViewCell).Element.Args.Count;
                int arg_Num = (viewCell as ElementViewCell).ArgNumber;
                CircuitElement Elm_Elm = (viewCell as ElementViewCell).Element;
                Elm_Info.iDispDataType = (param.PlatformAdapter.GetDataTypeCurrentCell(Elm_Num, arg_Num, Elm_Elm, true));
                resultList.Add(Elm_Info);
                return resultList;
            }
            else if (viewCell is Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.VariableViewCell)
            {
                resultList.Add(ConvertViewCellInfoToRegistWatchInfo(param, ((VariableViewCell)viewCell).ShowType, ((VariableViewCell)viewCell).LabelName, ((VariableViewCell)viewCell).DeviceName, ((VariableViewCell)viewCell).LabelInfo, ((VariableViewCell)viewCell).Variable));
                return resultList;
            }
            else if (viewCell is Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.PointerViewCell)
            {
                // A pointer cell without a Pointer passes a null variable. On the device path this
                // still succeeds, because null is not an AbstractDevice.
                Mileria.GXW3.Domain.Managed.Lang.Variable pointerVariable = null;
                if (null != ((PointerViewCell)viewCell).Pointer)
                {
                    pointerVariable = ((PointerViewCell)viewCell).Pointer.Variable;
                }
                resultList.Add(ConvertViewCellInfoToRegistWatchInfo(param, ((PointerViewCell)viewCell).ShowType, ((PointerViewCell)viewCell).LabelName, ((PointerViewCell)viewCell).DeviceName, ((PointerViewCell)viewCell).LabelInfo, pointerVariable));
                return resultList;
            }
            else if (viewCell is Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.FunctionBlockViewCell)
            {
                // For a broken function block cell, hidden cells are registered only when the
                // block's POU is not a macro. If the type info or the element cannot be found, the
                // block is treated as not a macro.
                if ((viewCell.IsBroken) && (viewCell is Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.FunctionBlockViewCell))
                {
                    bool isMacroPou = false;
                    // The EntityProvider exists only for this lookup and is disposed as soon as
                    // the macro flag has been read.
                    using (EntityProvider prevContext = new EntityProvider())
                    {
                        var fbTypeInfo = (((viewCell as Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.FunctionBlockViewCell).LabelInfo.LabelType as Mileria.GXW3.Domain.Managed.Lang.FunctionBlockTypeInfo));
                        if (null != fbTypeInfo)
                        {
                            IElement ladderPouEl = prevContext.FindElement((fbTypeInfo.PouId as PouId).ElementId);
                            if (null != ladderPouEl)
                            {
                                isMacroPou = (ladderPouEl.Parent as IFbPou).Macro;
                            }
                        }
                    }

                    if (false == isMacroPou)
                    {
                        // The block's stored data is translated again, using the platform's label,
                        // function-block and function databases. The resulting grid lets the
                        // entries for hidden cells be added to resultList.
                        ScriptToGridTranslator ldTranslator = new ScriptToGridTranslator(param.PlatformAdapter.LabelDatabase
                               , param.PlatformAdapter.FunctionBlockDatabase
                               , param.PlatformAdapter.FunctionDatabase
                               , param.PlatformAdapter.TranslatorContext);


                        LadderBlock Elm_LdBlock = (param.PlatformAdapter.GetBodyElement(param.LdBodyId) as ILdBody).GetLadderBlock(blockId);
                        LadderBlockGrid Elm_Grid = ldTranslator.Translate(blockId , Elm_LdBlock.Data, "Project");

                        CreateRegistWatchInfoForHiddenCells(param, Elm_Grid, ref resultList);
                    }

                }

                // The function block's own entry is added last, after any hidden-cell entries. It
                // is added whether or not the cell is broken.
                resultList.Add(ConvertFBViewCellToRegistWatchInfo(param, (viewCell as Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.FunctionBlockViewCell)));
                return resultList;
            }
            else if (viewCell is Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.FunctionViewCell)
            {
                // Function cells start with the empty placeholder, which CreateRegistWatchInfo
                // later removes. Unlike function blocks, a broken function has its hidden cells
                // added with no macro check.
                resultList.Add(watchInfo);

                if (viewCell.IsBroken)
                {
                    ScriptToGridTranslator  ldTranslator = new ScriptToGridTranslator(param.PlatformAdapter.LabelDatabase
                                                           , param.PlatformAdapter.FunctionBlockDatabase
                                                           , param.PlatformAdapter.FunctionDatabase
                                                           , param.PlatformAdapter.TranslatorContext);


                    LadderBlock Elm_LdBlock = (param.PlatformAdapter.GetBodyElement(param.LdBodyId) as ILdBody).GetLadderBlock(blockId);
                    LadderBlockGrid Elm_Grid = ldTranslator.Translate(blockId, Elm_LdBlock.Data, "Project");

                    CreateRegistWatchInfoForHiddenCells(param, Elm_Grid, ref resultList);
                }
                return resultList;
            }
            else if (viewCell is Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.IstViewCell)
            {
                // The IST editor is looked up on the active grid pane using the cell's IST block
                // Id. If no editor is found, the list stays empty.
                LDIstEditorControl istEdit = (param.SplitterControl.ActivePane as LDEditorGridControl).GetIstEditorControl((viewCell as Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.IstViewCell).IstBlockId);
                if (null != istEdit)
                {
                    List<Mileria.GXW3.Controller.Action.Managed.ST_AUTO_REGIST_INFO> istWatchInfo = istEdit.CreateRegistInfo();
                    if (0 < istWatchInfo.Count)
                    {
                        resultList.AddRange(istWatchInfo);
                    }                    
                }
                return resultList;
            }
            // Any other cell type produces no entries.
            return resultList;
        }

        /// <summary>
        /// Builds one entry from a cell's display data. It starts from kind DEVICE, an empty name
        /// and Id 0. A show type other than Label or Device returns that default, which
        /// CreateRegistWatchInfo then drops.
        /// </summary>
        private Mileria.GXW3.Controller.Action.Managed.ST_AUTO_REGIST_INFO ConvertViewCellInfoToRegistWatchInfo(RegistWatchCommandParam param, Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.Show_Device_Label_Type showType, string labelName, string deviceName, Mileria.GXW3.Domain.Managed.Lang.LabelInfo labelInfo, Mileria.GXW3.Domain.Managed.Lang.Variable variable)
        {
            Mileria.GXW3.Controller.Action.Managed.ST_AUTO_REGIST_INFO watchInfo;
            watchInfo.DataName = string.Empty;
            watchInfo.DataKind = Mileria.GXW3.Controller.Action.Managed.WatchDataKind.DEVICE;
            watchInfo.ElementID = 0;
            watchInfo.BodyElementID = param.LdBodyId;
            watchInfo.iDispDataType = 0;
            if (showType == Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.Show_Device_Label_Type.Label)
            {
                watchInfo.DataKind = Mileria.GXW3.Controller.Action.Managed.WatchDataKind.LABEL;
                watchInfo.DataName = labelName;
                // A LabelId from the label info supplies the element Id. Without one, the Id is 0.
                if ((null != labelInfo) && (labelInfo.LabelId is Mileria.GXW3.Domain.Managed.Lang.LabelId))
                {
                    watchInfo.ElementID = (labelInfo.LabelId as Mileria.GXW3.Domain.Managed.Lang.LabelId).ElementId;
                }
                else
                {
                    watchInfo.ElementID = 0;
                }
                // An instance label found for the variable takes precedence and overwrites the
                // element Id chosen above.
                Mileria.GXW3.Domain.Managed.Lang.DefinedLabel instLabel = param.PlatformAdapter.GetInstanceLabel(variable, false);

                if (null != instLabel)
                {
                    watchInfo.ElementID = (instLabel.Id as Mileria.GXW3.Domain.Managed.Lang.LabelId).ElementId;
                }
            }
            else if (showType == Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.Show_Device_Label_Type.Device)
            {
                // The device path runs when the variable is not an AbstractDevice or is a Device.
                // For an AbstractDevice that is not a Device, the name stays empty and the entry
                // is dropped later.
                if (false == (variable is Mileria.GXW3.Domain.Managed.Lang.AbstractDevice) || variable is Mileria.GXW3.Domain.Managed.Lang.Device)
                {
                    watchInfo.DataKind = Mileria.GXW3.Controller.Action.Managed.WatchDataKind.DEVICE;
                    watchInfo.DataName = deviceName;
                    int FuncMode = param.PlatformAdapter.GetFunctionMode();
                    // This uses the same local-device and function-mode rule as
                    // VariableToRegistWatchInfo to decide whether the parent POU Id is used.
                    if ((param.PlatformAdapter.IsLocalDeviceForString(deviceName)) || (FuncMode == 0x180) || (FuncMode == 0x280))
                    {
                        watchInfo.ElementID = param.PlatformAdapter.GetParentPouId(param.LdBodyId);
                    }
                    watchInfo.iDispDataType = 0;
                }
            }
            return watchInfo;
        }
        #endregion


    }
}

/*
 * Carries out a group of cell commands for the ladder editor: writing a monitored value for the
 * selected cell, opening program and device-comment editors, setting zoom scale and font size, and
 * asking whether cells can be copied. Most methods take a CommandParamBase, check that it is the
 * concrete parameter type they need, and throw LDSystemException with PROGRAMMING_ERROR when it is
 * not. The checked parameter supplies the platform adapter, the view model or the target object
 * that does the real work. The methods share the class's m_ladderProcessor (body id and copy
 * check) and m_showEditorTypeDictionary (editor show type to cell-operation state).
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.PlatformAdapter;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.Monitor.Managed;

using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.ServiceBus;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
    internal partial class CellCommandBase
    {

        /// <summary>
        /// Builds an ST_AUTO_REGIST_INFO from the selected cell and writes the value through the
        /// platform adapter. The cell's ShowType picks the path: device cells use the parent POU of
        /// the ladder body as ElementID, label cells use the label's element id, and undefined
        /// labels write nothing. The device-type code passed with the write is 2 for an argument
        /// cell of OUT, OUTH, OUTHS, RST, PLS, PLF, FF or MC, 1 for device-mode McName and
        /// single-element cells, and 0 in all other cases.
        /// </summary>
        protected void WriteMonitorValue(CommandParamBase commandParam)
        {
            // Any exception raised inside, including the adapter's own, is replaced by a new
            // PROGRAMMING_ERROR LDSystemException, so callers never see the original type or
            // message.
            try
            {
                if (!(commandParam is MonitorCellCommandParam))
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
                MonitorCellCommandParam param = commandParam as MonitorCellCommandParam;
                ST_AUTO_REGIST_INFO monInfo;
                // BodyElementID and iDispDataType are 0 on every path; DataKind, ElementID and
                // DataName are filled in by the branch that matches the cell type, or the method
                // leaves before the write.
                monInfo.BodyElementID = 0;
                monInfo.iDispDataType = 0;
                // Stays 0 for variable cells and for label display; only the device branches below
                // raise it.
                int deviceType = 0;
                if (param.ViewCell is ArgumentViewCell)
                {
                    ArgumentViewCell argumentCell = param.ViewCell as ArgumentViewCell;

                    if (argumentCell.ShowType == Show_Device_Label_Type.Device)
                    {
                        monInfo.DataKind = WatchDataKind.DEVICE;
                        // A device has no element of its own, so the POU that owns this ladder
                        // body identifies where it is monitored.
                        monInfo.ElementID = param.PlatformAdapter.GetParentPouId(param.LdBodyId);
                        monInfo.DataName = argumentCell.DeviceName;
                        string argumentString = param.CmdViewCell.CommandName;
						// The comparison is on the exact, case-sensitive command name; for example
						// a cell under "OUT" gets 2, while one under "out" or "LD" keeps 0.
						if (argumentString.Equals("OUT") || argumentString.Equals("OUTH") || argumentString.Equals("OUTHS") || argumentString.Equals("RST") || argumentString.Equals("PLS") || argumentString.Equals("PLF") ||
							argumentString.Equals("FF") || argumentString.Equals("MC"))
                        {
                            deviceType = 2;
                        }
                    }
                    else
                    {
                        if (Show_Device_Label_Type.Label == argumentCell.ShowType)
                        {
                            if (argumentCell.LabelInfo.LabelId is LabelId)
                            {
                                monInfo.DataKind = WatchDataKind.LABEL;
                                // The label's own element id is the default; it is replaced below
                                // when the cell's variable resolves to an instance label.
                                monInfo.ElementID = (argumentCell.LabelInfo.LabelId as LabelId).ElementId;
                                // The false argument is passed unchanged to the adapter; a null
                                // result keeps the element id taken from the label info.
                                DefinedLabel labelVariable = param.PlatformAdapter.GetInstanceLabel(param.ViewCell.Variable,false);
                                if (labelVariable != null)
                                {
                                    monInfo.ElementID = ((LabelId)labelVariable.Id).ElementId;
                                }
                                monInfo.DataName = argumentCell.LabelName;
                            }
                            else
                            {
                                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                            }
                        }
                        else
                        {
                            if (Show_Device_Label_Type.UndefinedLabel == argumentCell.ShowType)
                            {
                                // An undefined label has nothing to write, so the command ends
                                // quietly instead of raising an error.
                                return;
                            }
                            else
                            {
                                // Any ShowType other than Device, Label or UndefinedLabel is
                                // rejected as a programming error.
                                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                            }
                        }
                    }

                    // The && means the dynamic-label helper runs only on M2G CPUs. The cell's
                    // Variable may be null; the helper then rebuilds it from DataName.
                    if (param.PlatformAdapter.IsM2GCPU && WriteMonitorValueForBitDynamicLabel(monInfo, deviceType, param, argumentCell.Variable))
                        return;
                }
                else if (param.ViewCell is McNameViewCell)
                {
                    McNameViewCell mcCell = param.ViewCell as McNameViewCell;
                    if (mcCell.ShowType == Show_Device_Label_Type.Device)
                    {
                        monInfo.DataKind = WatchDataKind.DEVICE;
                        monInfo.ElementID = param.PlatformAdapter.GetParentPouId(param.LdBodyId);
                        monInfo.DataName = mcCell.DeviceName;
                        // McName cells in device mode always use device-type 1, whatever the
                        // command.
                        deviceType = 1;
                    }
                    else
                    {
                        if (Show_Device_Label_Type.Label == mcCell.ShowType)
                        {
                            if (mcCell.LabelInfo.LabelId is LabelId)
                            {
                                monInfo.DataKind = WatchDataKind.LABEL;
                                monInfo.ElementID = (mcCell.LabelInfo.LabelId as LabelId).ElementId;
                                monInfo.DataName = mcCell.LabelName;
                                DefinedLabel labelVariable = param.PlatformAdapter.GetInstanceLabel(param.ViewCell.Variable, false);
                                if (labelVariable != null)
                                {
                                    monInfo.ElementID = ((LabelId)labelVariable.Id).ElementId;
                                }
                            }
                            else
                            {
                                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                            }
                        }
                        else
                        {
                            if (Show_Device_Label_Type.UndefinedLabel == mcCell.ShowType)
                            {
                                return;
                            }
                            else
                            {
                                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                            }
                        }
                    }

                    if (param.PlatformAdapter.IsM2GCPU && WriteMonitorValueForBitDynamicLabel(monInfo, deviceType, param, mcCell.Variable))
                        return;
                }
                else if (param.ViewCell is SingleCellElementViewCell)
                {
                    // Same Device / Label / UndefinedLabel handling as the McName branch, also
                    // with device-type 1 for devices.
                    SingleCellElementViewCell singleCell = param.ViewCell as SingleCellElementViewCell;
                    if (singleCell.ShowType == Show_Device_Label_Type.Device)
                    {
                        monInfo.DataKind = WatchDataKind.DEVICE;
                        monInfo.ElementID = param.PlatformAdapter.GetParentPouId(param.LdBodyId);
                        monInfo.DataName = singleCell.DeviceName;
                        deviceType = 1;
                    }
                    else
                    {
                        if (Show_Device_Label_Type.Label == singleCell.ShowType)
                        {
                            if (singleCell.LabelInfo.LabelId is LabelId)
                            {
                                monInfo.DataKind = WatchDataKind.LABEL;
                                monInfo.ElementID = (singleCell.LabelInfo.LabelId as LabelId).ElementId;
                                monInfo.DataName = singleCell.LabelName;
                                DefinedLabel labelVariable = param.PlatformAdapter.GetInstanceLabel(param.ViewCell.Variable, false);
                                if (labelVariable != null)
                                {
                                    monInfo.ElementID = ((LabelId)labelVariable.Id).ElementId;
                                }
                            }
                            else
                            {
                                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                            }
                        }
                        else
                        {
                            if (Show_Device_Label_Type.UndefinedLabel == singleCell.ShowType)
                            {
                                return;
                            }
                            else
                            {
                                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                            }
                        }
                    }

                    if (param.PlatformAdapter.IsM2GCPU && WriteMonitorValueForBitDynamicLabel(monInfo, deviceType, param, singleCell.Variable))
                        return;
                }
                else if (param.ViewCell is VariableViewCell)
                {
                    // Variable cells follow the same flow but never set a device type, so their
                    // writes go out with 0.
                    VariableViewCell variableCell = param.ViewCell as VariableViewCell;
                    if (variableCell.ShowType == Show_Device_Label_Type.Device)
                    {
                        monInfo.DataKind = WatchDataKind.DEVICE;
                        monInfo.ElementID = param.PlatformAdapter.GetParentPouId(param.LdBodyId);
                        monInfo.DataName = variableCell.DeviceName;
                    }
                    else
                    {
                        if (Show_Device_Label_Type.Label == variableCell.ShowType)
                        {
                            if (variableCell.LabelInfo.LabelId is LabelId)
                            {
                                monInfo.DataKind = WatchDataKind.LABEL;
                                monInfo.ElementID = (variableCell.LabelInfo.LabelId as LabelId).ElementId;
                                monInfo.DataName = variableCell.LabelName;
                                DefinedLabel labelVariable = param.PlatformAdapter.GetInstanceLabel(param.ViewCell.Variable, false);
                                if (labelVariable != null)
                                {
                                    monInfo.ElementID = ((LabelId)labelVariable.Id).ElementId;
                                }
                            }
                            else
                            {
                                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                            }
                        }
                        else
                        {
                            if (Show_Device_Label_Type.UndefinedLabel == variableCell.ShowType)
                            {
                                return;
                            }
                            else
                            {
                                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                            }
                        }
                    }

                    if (param.PlatformAdapter.IsM2GCPU && WriteMonitorValueForBitDynamicLabel(monInfo, deviceType, param, variableCell.Variable))
                        return;
                }
                else
                {
                    // Cell types other than the four handled above are ignored, and no value is
                    // written.
                    return;
                }

                // On M2G CPUs the dynamic-label path above writes when it can; when it returns
                // false, the plain write below is made.
                param.PlatformAdapter.WriteMonitorValue(monInfo, deviceType);

            }
            catch
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
		}

        
        /// <summary>
        /// Tries the extended write paths used on M2G CPUs and returns true when one of them ran.
        /// It returns false only when GetMonitorFBInfoForDynamicLabel fails, which makes
        /// WriteMonitorValue fall back to its plain write. Once that call succeeds, one of three
        /// writes is made: dynamic, static or by name.
        /// </summary>
        private bool WriteMonitorValueForBitDynamicLabel(Mileria.GXW3.Controller.Action.Managed.ST_AUTO_REGIST_INFO info, int deviceType , Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param.MonitorCellCommandParam param,Mileria.GXW3.Domain.Managed.Lang.Variable labelVariable)
        {
           // Cells without a variable are resolved from the monitored name, read as a label.
           if(labelVariable == null)
                labelVariable = param.PlatformAdapter.UserStringToVariable(info.DataName, VariableType.LABEL);

            bool ret = false;
            bool isDynamicLabel = false;
            bool getLabelValueSuccess = false;

            // Filled by the adapter with nesting data and a flag that shows whether the label
            // value could be read. Both are used below to choose the write path.
            List<STDEVICESTRUCTURE_INFO> NestInfo = new List<STDEVICESTRUCTURE_INFO>();
            if (param.PlatformAdapter.GetMonitorFBInfoForDynamicLabel(param.LdBodyId, ref NestInfo, ref getLabelValueSuccess))
            {
                // Starts from a blank structure (empty element names, empty nest list, ucModify 0)
                // so the adapter fills in only what it knows.
                STDYNAMIC_LABEL_INFOEX info2 = new STDYNAMIC_LABEL_INFOEX();

                info2.stNestElement = new List<STDEVICESTRUCTURE_INFO>();
                info2.stLabelElement1 = new STDEVICEELEMENT_INFO();
                info2.stLabelElement1.szName = "";
                info2.stLabelElement2 = new STDEVICEELEMENT_INFO();
                info2.stLabelElement2.szName = "";
                info2.stLabelElement3 = new STDEVICEELEMENT_INFO();
                info2.stLabelElement3.szName = "";
                info2.ucModify = 0;

                // The same variable is passed for both label arguments. The call reports whether
                // label information exists and, through isDynamicLabel, whether the label is
                // dynamic.
                bool isExist = param.PlatformAdapter.GetDynamicLabelInfoEX(labelVariable, labelVariable, ref info2,ref isDynamicLabel);

                // Only element-based cells carry a circuit element; for any other cell type the
                // writes receive null.
                Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.CircuitElement element = null;
                if(param.ViewCell is ElementViewCell)
                    element = (param.ViewCell as ElementViewCell).Element;

                if (isExist == true)
                {
                    // The dynamic write is chosen when the label value was readable or the label
                    // is dynamic; it takes the modification code from the variable and the nesting
                    // list gathered above.
                    if (getLabelValueSuccess == true || isDynamicLabel == true)
                    {
                        info2.ucModify = param.PlatformAdapter.GetUcModifyFromVariable(labelVariable);

                        param.PlatformAdapter.WriteMonitorValueEXForDynamicLabel(info, ref info2, element, labelVariable, NestInfo);
                        ret = true;
                    }
                    else
                    {
                        // The static write gets a freshly blanked structure, so nothing
                        // GetDynamicLabelInfoEX put into info2 is passed on; the device type goes
                        // with it.
                        info2 = new STDYNAMIC_LABEL_INFOEX();

                        info2.stNestElement = new List<STDEVICESTRUCTURE_INFO>();
                        info2.stLabelElement1 = new STDEVICEELEMENT_INFO();
                        info2.stLabelElement1.szName = "";
                        info2.stLabelElement2 = new STDEVICEELEMENT_INFO();
                        info2.stLabelElement2.szName = "";
                        info2.stLabelElement3 = new STDEVICEELEMENT_INFO();
                        info2.stLabelElement3.szName = "";
                        info2.ucModify = 0;

                        param.PlatformAdapter.WriteMonitorValueEXForStaticLabel(info, deviceType, ref info2, element, labelVariable);
                        ret = true;
                    }
                }
                else
                {
                    // No label information exists, so the structure is blank except for szName,
                    // which carries the monitored name for the adapter to resolve.
                    info2 = new STDYNAMIC_LABEL_INFOEX();

                    info2.stNestElement = new List<STDEVICESTRUCTURE_INFO>();
                    info2.stLabelElement1 = new STDEVICEELEMENT_INFO();
                    info2.stLabelElement1.szName = "";
                    info2.stLabelElement2 = new STDEVICEELEMENT_INFO();
                    info2.stLabelElement2.szName = "";
                    info2.stLabelElement3 = new STDEVICEELEMENT_INFO();
                    info2.stLabelElement3.szName = "";
                    info2.ucModify = 0;
                    info2.szName = info.DataName;

                    param.PlatformAdapter.WriteMonitorValueEX(info, deviceType, ref info2, element, labelVariable);
                    ret = true;
                }
            }
            // True whenever the nesting lookup succeeded, whichever of the three writes was made.
            return ret;
        }

        private void SetOutlineGroup(CommandParamBase command)
        {

        }

        private void CancelOutlineGroup(CommandParamBase command)
        {

        }

        /// <summary>
        /// Passes the requested scale straight to the scale target; the value is neither checked
        /// nor changed here.
        /// </summary>
        protected void SetScale(CommandParamBase commandParam)
        {
            if (!(commandParam is SetScaleCommandParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            SetScaleCommandParam param = commandParam as SetScaleCommandParam;
            param.SetScaleCommand.SetScale(param.Scale);
        }

       
        /// <summary>
        /// Has no body here; a derived class can override it to handle the command.
        /// </summary>
        protected virtual void ChangeSectionStatement(CommandParamBase commandParam)
        {
        }

        /// <summary>
        /// Opens the program editor in OptionMode with POU id 0, whatever cell is selected.
        /// </summary>
        protected void DoShowProgramEditor(CommandParamBase commandParam)
        {
            if (null == commandParam)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            if (!(commandParam is EditCellCommandParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            EditCellCommandParam editParam = commandParam as EditCellCommandParam;
            editParam.PlatformAdapter.ShowEditorByPouCellOperation(PouCellOperatingState.OptionMode, 0);
        }

        /// <summary>
        /// Opens an editor for the POU behind the selected cell, using the requested show type. For
        /// function-block and function cells the definition is looked up in the project by the
        /// cell's data name; other cells open the POU of the current element.
        /// </summary>
        protected void DoSplitShowProgramEditor(CommandParamBase commandParam)
        {
            if (null == commandParam)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            if (!(commandParam is ShowEditorCommandParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            // Checking the key first means the dictionary lookup that opens the editor cannot fail
            // on an unmapped show type.
            if (!m_showEditorTypeDictionary.ContainsKey((commandParam as ShowEditorCommandParam).ShowType))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            ShowEditorCommandParam param = commandParam as ShowEditorCommandParam;

            // A null cell matches neither type test below and is handled as a plain cell through
            // the current element id.
            ViewCell viewCell = param.LadderViewModel.GetCell(param.CurrentBlockID, param.CurrentGridPos);

            UInt64 pouId;

            if (viewCell is FunctionBlockViewCell)
            {
                FunctionBlockViewCell fbCell = viewCell as FunctionBlockViewCell;
                Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid.PouDef def = param.PlatformAdapter.FunctionBlockDatabase.GetDef(fbCell.DataName, "Project");

                // Unless a definition exists and the cell's UnmatchOnProject is true, a message
                // box is shown and nothing opens. The own-label editor types skip the message and
                // continue with POU id 0.
                if (null == def || !fbCell.UnmatchOnProject)
                {
                    if ((param.ShowType != EDITOR_SHOW_TYPE.OWN_LABEL_EDITOR) &&
                        param.ShowType != EDITOR_SHOW_TYPE.OWN_LABEL_EDITOR_SPLIT)
                    {
                        System.Windows.Forms.MessageBox.Show(
                            MESSAGE_UNDEFINED_FBFUN,
                            GXW3_TITLE,
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Asterisk);
                        return;
                    }
                }

                // A definition whose id is not a PouId is treated as a programming error.
                if (null != def && fbCell.UnmatchOnProject)
                {
                    Id id = def.PouId;
                    if (!(id is PouId))
                    {
                        throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                    }
                    pouId = (id as PouId).ElementId;
                }
                else
                {
                    pouId = 0;
                }

                // For the program show types, the function-block instance is registered against
                // the ladder's POU before the editor opens. The ladder body id is converted from a
                // program id to a POU id first.
                if (EDITOR_SHOW_TYPE.POU_PROGRAM == param.ShowType ||
                    EDITOR_SHOW_TYPE.POU_PROGRAM_SPLIT == param.ShowType)
                {
                    // The as-cast result is used directly, so a conversion result that is not a
                    // PouId raises an exception here.
                    UInt64 lad = (param.PlatformAdapter.ProgramIdToPouId(new PouId(this.m_ladderProcessor.m_bodyId)) as PouId).ElementId;
                    this.SetFbInstanceForOpenOtherEditor(lad, pouId, fbCell.InstanceName, fbCell.InstanceType, param.PlatformAdapter);
                }
            }
            else if (viewCell is FunctionViewCell)
            {
                // Same rules as the function-block branch, without the instance registration or
                // the monitoring step that follows.
                FunctionViewCell fbCell = viewCell as FunctionViewCell;
                Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid.PouDef def = param.PlatformAdapter.FunctionDatabase.GetDef(fbCell.DataName, "Project");

                if (null == def || !fbCell.UnmatchOnProject)
                {
                    if ((param.ShowType != EDITOR_SHOW_TYPE.OWN_LABEL_EDITOR) &&
                        param.ShowType != EDITOR_SHOW_TYPE.OWN_LABEL_EDITOR_SPLIT)
                    {
                        System.Windows.Forms.MessageBox.Show(
                            MESSAGE_UNDEFINED_FBFUN,
                            GXW3_TITLE,
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Asterisk);
                        return;
                    }
                }

                if (null != def && fbCell.UnmatchOnProject)
                {
                    Id id = def.PouId;
                    if (!(id is PouId))
                    {
                        throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                    }
                    pouId = (id as PouId).ElementId;
                }
                else
                {
                    pouId = 0;
                }
            }
            else
            {
                // Cells that are not function or function-block calls open the POU of the
                // adapter's current element, converted from its program id.
                pouId = (param.PlatformAdapter.ProgramIdToPouId(new PouId(param.PlatformAdapter.GetElementID())) as PouId).ElementId;
            }

            ///Open editor based on current selected cell
            param.PlatformAdapter.ShowEditorByPouCellOperation(m_showEditorTypeDictionary[param.ShowType], pouId);

            ///Monitor for instance FB
            if (viewCell is FunctionBlockViewCell)
            {
                // The program show types reach this point only with a definition found, so pouId
                // here is the definition's id and not 0.
                if (EDITOR_SHOW_TYPE.POU_PROGRAM == param.ShowType ||
                   EDITOR_SHOW_TYPE.POU_PROGRAM_SPLIT == param.ShowType)
                {
                    // Monitoring of the opened editor starts only if this ladder body is already
                    // being monitored. The POU id is turned back into a program id and then into
                    // the tree-view id that StartWorkWindow expects.
                    if (param.PlatformAdapter.IsMonitoring(this.m_ladderProcessor.m_bodyId))
                    {
                        UInt64 temppouId = (param.PlatformAdapter.PouIdToProgramId(new PouId(pouId)) as PouId).ElementId;
                        param.PlatformAdapter.MonitorController.StartWorkWindow(new HashSet<UInt64>() { param.PlatformAdapter.TranslateProjectToTreeViewId(temppouId) });
                    }
                }
            }
        }

        /// <summary>
        /// Opens the device comment editor for the selected cell's device text. Unlike the
        /// program-editor command, a missing cell is a programming error.
        /// </summary>
        protected void DoSplitShowDeviceCommentEditor(CommandParamBase commandParam)
        {
            if (null == commandParam)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            if (!(commandParam is ShowEditorCommandParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            ShowEditorCommandParam param = commandParam as ShowEditorCommandParam;

            ViewCell viewCell = param.LadderViewModel.GetCell((param as ShowEditorCommandParam).CurrentBlockID, (param as ShowEditorCommandParam).CurrentGridPos);
            if (null == viewCell)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // The last argument is true only for DEVICECOMMENT_EDITOR; every other show type
            // passes false.
            param.PlatformAdapter.ShowDeviceCommentEditorByCellOperation(m_ladderProcessor.m_bodyId, viewCell.GetCellStringForDeviceComment(param.PlatformAdapter), param.ShowType == EDITOR_SHOW_TYPE.DEVICECOMMENT_EDITOR);
        }

        /// <summary>
        /// Writes the ladder processor's verdict on the source positions into the parameter's
        /// IsCopyable, where the caller reads it. Any failure, including a wrong parameter type,
        /// becomes a PROGRAMMING_ERROR.
        /// </summary>
        protected virtual void GetCopyability(CommandParamBase commandParam)
        {
            try
            {
                if (!(commandParam is GetCopyabilityCommandParam))
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
                GetCopyabilityCommandParam param = commandParam as GetCopyabilityCommandParam;

                param.IsCopyable = m_ladderProcessor.CheckCopyability(param.SourcePosList);
            }
            catch
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Raises the font size by one, stores the new value back into the parameter and then
        /// applies it; for example 10 becomes 11.
        /// </summary>
        private void IncFontSize(CommandParamBase commandParam)
        {
            if (!(commandParam is SetFontSizeCommandParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            SetFontSizeCommandParam param = commandParam as SetFontSizeCommandParam;
            param.CurrentFontSize++;
            param.SetFontSize.SetFont(param.CurrentFontSize);
        }

        private void DecFontSize(CommandParamBase commandParam)
        {
            if (!(commandParam is SetFontSizeCommandParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            SetFontSizeCommandParam param = commandParam as SetFontSizeCommandParam;
            // Sizes below 2 are left alone, so the size never drops under 1. For example 2 becomes
            // 1, while 1 or 1.5 stay the same and nothing is applied.
            if (2f > param.CurrentFontSize)
            {
                return;
            }
            param.CurrentFontSize--;
            // The new size is written back into the parameter before it is applied, so the caller
            // sees the decreased value.
            param.SetFontSize.SetFont(param.CurrentFontSize);
        }
    }
}

/*
 * Runs the ladder editor's instruction-edit dialog. The user picks an instruction from a list
 * control, reads its description, and types a device label and comment for each argument in a
 * grid; an optional device-usage panel below can be shown or hidden with the detail button. The
 * constructor seeds the instruction name and arguments from the incoming command parameter.
 * InitializeInstruction then loads the instruction list and wires the child controls so that an
 * instruction change refreshes the description, the description refreshes the argument grid, and
 * the grid refreshes the device panel. OK and Expert both build and check the instruction text
 * through CheckCommand, while help-start mode leaves the checked command in HelpCommandParam
 * instead of entering it.
 */
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Checker;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Checker.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
    /// <summary>
    /// Dialog form for choosing a ladder instruction and entering its arguments; most shared state
    /// (m_param, m_commonControl, m_result, m_instructionName, m_pulse) comes from CircuitEditBase.
    /// </summary>
    internal class InstructionEditForm : CircuitEditBase
    {
        // Variables
        internal Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Checker.Command.CommandParam HelpCommandParam
        {
            // Set only at the end of a CheckCommand that passes every step, to the checker's
            // parsed command; readable from outside after the dialog closes in help-start mode,
            // where OK does not enter the element.
            get; private set;
        }

        /// <summary>
        /// Cell note, taken from the command parameter when it carries one, otherwise read from the
        /// current ladder cell; Expert appends it to the edit data and OK passes it to
        /// EntryCircuitElement.
        /// </summary>
        private string m_note = string.Empty;
        /// <summary>
        /// UseDeviceControl型
        /// </summary>
        private Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.UseDeviceControl m_useDeviceCtrl = new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.UseDeviceControl();
        /// <summary>
        /// UseDeviceControlPatternOne型
        /// </summary>
        private Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.UseDeviceControlPattern1 m_useDeviceCtrlPatternOne = new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.UseDeviceControlPattern1();

        /// <summary>
        /// Work run on a background task during InitializeInstruction: SetCurrentCellInfo for a
        /// plain edit, or HelpInitialize once a command parameter is supplied.
        /// </summary>
        private System.Action InitializeAction; 
        /// <summary>
        /// IDs
        /// </summary>
        private const int WM_NCACTIVATE = 0x86;
        /// <summary>
        /// Number of argument rows the grid shows by default, passed to SetDefaultDispRows.
        /// </summary>
        private const int m_argDispRow = 6;

        /// <summary>
        /// Sizes
        /// </summary>
        private const int m_widthMargin = 30;

        /// <summary>
        /// FormSize
        /// </summary>
        private const int m_formWidth = 550;

        /// <summary>
        /// Initializes EditForm instance.
        /// </summary>
        /// <param name="instructionParam"></param>
        internal InstructionEditForm(InstructionDialogParam instructionParam)
               : base(instructionParam)
        {
            // Controls must exist before InitializeSettingResource assigns their texts below.
            InitializeComponent();
            
            // The resource controller must be created before InitializeSettingResource, which
            // reads every label through it.
            m_resourceController = Singleton<ResourceControllerFactory>.Instance.Create();
            InitializeSettingResource();
            // Replaces the title InitializeSettingResource has just set, so the dialog ends up
            // showing IDS_INSTRUCT_TITLE.
            Text = m_resourceController.GetString(GXW3StringID.IDS_INSTRUCT_TITLE);

            // Default init action for a plain edit; the branch below swaps it when a command
            // parameter is given.
            InitializeAction = new Action(SetCurrentCellInfo);

            // A command parameter carries a pre-typed instruction, for example from help or expert
            // input, whose name and arguments seed the dialog.
            if (instructionParam.CommandParam != null)
            {
                // Set additional info.
                m_instructionName = EditorCommon.ConvCommandName(instructionParam.CommandParam.Instruction);
                Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.ArgEditControl.ArgEditData argData = new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.ArgEditControl.ArgEditData();
                // A fresh list is created even when the name is empty, so the grid never keeps
                // earlier arguments.
                argEditCtrl.ArgEditList = new ArrayList();
                if (!string.IsNullOrEmpty(m_instructionName))
                {
                    // Clears comments held from a previous fill before each argument's display
                    // comment is looked up again.
                    m_commonControl.m_commentListBefore.Clear();
                    // Each argument string becomes a grid row with the comment GetDspComment finds
                    // for it.
                    foreach (string arg in instructionParam.CommandParam.Argument)
                    {
                        argData.DeviceLabel = arg;
                        argData.Comment = m_commonControl.GetDspComment(arg);
                        argEditCtrl.ArgEditList.Add(argData);
                    }
                    // Stored so InitializeInstruction can pass it to the instruction control as
                    // SelectArgumentCount.
                    m_argumentCount = instructionParam.CommandParam.Argument.Count;
                }

                // With a command parameter, the init action only ensures a name exists, defaulting
                // an empty one to LD.
                InitializeAction = new Action(HelpInitialize);

                // In help-start mode OK is rewired: removing OnButtonClicked works because
                // delegates with the same target and method compare equal, so only
                // OnButtonClickedToHelp remains on OK; Expert is disabled.
                if (instructionParam.HelpStart == true)
                {
                    okButton.Click -= new EventHandler(OnButtonClicked);
                    okButton.Click += new EventHandler(OnButtonClickedToHelp);
                    expertButton.Enabled = false;
                }
            }

            // Initialize.
            InitializeInstruction();

            // Note source: with no command parameter, or one whose note is empty, the note is read
            // from the ladder view cell; otherwise the parameter's note wins.
            if (instructionParam.CommandParam == null)
            {
                m_commonControl.HasLadderViewCellNote(out m_note);
            }
            else if (string.IsNullOrEmpty(instructionParam.CommandParam.Note))
            {
                m_commonControl.HasLadderViewCellNote(out m_note);
            }
            else
            {
                m_note = instructionParam.CommandParam.Note;
            }

            // Taken after InitializeInstruction has set Width to m_formWidth, so the user cannot
            // shrink the dialog below its initial size.
            MinimumSize = Size;
        }

        /// <summary>
        /// 命令名が空の場合はLDを設定する
        /// </summary>
        private void HelpInitialize()
        {
            // Whitespace-only names count as empty; this runs on the worker task started in
            // InitializeInstruction, before the name is matched against the list.
            if (string.IsNullOrEmpty(m_instructionName.Trim()))
            {
                m_instructionName = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Common.ViewCommon.CircuitSymbol.LD.ToString();
            }
        }

        /// <summary>
        /// Initialize the resource for InstructionEditForm.
        /// </summary>
        private void InitializeSettingResource()
        {

            // Resource.
            cancelButton.Text = m_resourceController.GetString(GXW3StringID.IDS_CANCEL);
            // Texts come from the string table, so the designer leaves every caption empty.
            InstPage.Text = m_resourceController.GetString(GXW3StringID.IDS_INSTRUCTION);
            helpButton.Text = m_resourceController.GetString(GXW3StringID.IDS_HELP);
            expertButton.Text = m_resourceController.GetString(GXW3StringID.IDS_EXPERT);
            detailButton.Text = m_resourceController.GetString(GXW3StringID.IDS_DETAIL);
            okButton.Text = m_resourceController.GetString(GXW3StringID.IDS_OK);
            // Overwritten by the constructor straight after this call returns.
            Text = m_resourceController.GetString(GXW3StringID.IDS_INSTRUCTION_EDIT);

        }

        /// <summary>
        /// Initialize the InstructionForm.
        /// </summary>
        private void InitializeInstruction()
        {
            // Every exception is rethrown unchanged, so a failed initialization leaves the
            // constructor by throwing.
            try
            {
                // Gets the instruction data.
                m_commonControl.LoadInstructionData(ref m_hsInstructionList);

                // The init action runs on a thread-pool task while the child controls are wired;
                // task.Wait further down makes sure m_instructionName is final before it is
                // matched against the instruction list.
                Task task = Task.Factory.StartNew(() =>
                {
                    this.InitializeAction();
                });

                // Initialize each control.
                argEditCtrl.InitializeArgEditControl(m_commonControl);
                // Callback chain: an instruction change calls InstructChgEventHandler, which fires
                // DescriptChg; its handler refills the grid and fires ArgumentChg, whose handler
                // refreshes the device-usage panel.
                argEditCtrl.ArgumentChg = new ArgEditControl.ArgumentSelChange(ArgChgEventHandler);
                // Each child control reports errors by code; the form wraps the code in an
                // LDSystemException and shows it.
                argEditCtrl.ErrorRet = delegate(LDSystemException.ErrorCode errorCode)
                {
                    ShowMessage(new LDSystemException(errorCode));
                };
                argEditCtrl.SetDefaultDispRows(m_argDispRow);
                argEditCtrl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

                descriptionCtrl.DescriptChg = new DescriptionControl.DescriptionChange(DescriptChgEventHandler);
                descriptionCtrl.ErrorRet = delegate(LDSystemException.ErrorCode errorCode)
                {
                    ShowMessage(new LDSystemException(errorCode));
                };
                // Picking an instruction from the description area selects it in the instruction
                // list, which then runs the normal change chain.
                descriptionCtrl.InstructChg =
                    delegate(int instructID)
                    {
                        instructionCtrl.SelectedInstruction(instructID);
                    };
                instructionCtrl.InstructChg = new InstructionControl.InstructionChange(InstructChgEventHandler);
                instructionCtrl.ErrorRet = delegate(LDSystemException.ErrorCode errorCode)
                {
                    ShowMessage(new LDSystemException(errorCode));
                };
                // Wait also surfaces any exception thrown by the init action, wrapped in an
                // AggregateException, to the catch below.
                task.Wait();

                // Focus and Initialize state.
                if (m_hsInstructionList.Where(p => p.InstructionName.Equals(m_instructionName)).Count() == 0)
                {
                    // Pulse conversion.
                    m_pulse = m_commonControl.ConvInstructionPulseDel(ref m_instructionName);
                    // The name was not found as given, so ConvInstructionPulseDel may rewrite it
                    // in place, and its bool result is kept as the pulse flag that is also passed
                    // to the list control.
                    instructionCtrl.SelectInstruction = m_instructionName;
                    instructionCtrl.SelectInstPulse = m_pulse;

                    // No pulse form was recognised, so the unknown name is not selected at all.
                    if (m_pulse == false)
                    {
                        instructionCtrl.SelectInstruction = "";
                    }
                    else
                    {
                        // When a pulse operand exsist.
                        if (m_hsInstructionList.Where(p => p.InstructionName.Equals(m_instructionName)).Count() == 0)
                        {
                            // when a pulse operand doesn't exsist.
                            instructionCtrl.SelectInstruction = "";
                        }
                    }
                }
                else
                {
                    // Exact match: selected as the non-pulse form.
                    instructionCtrl.SelectInstruction = m_instructionName;
                    instructionCtrl.SelectInstPulse = false;
                }

                // Tells the list control how many arguments were typed, from the constructor; it
                // stays 0 when no command parameter was given.
                instructionCtrl.SelectArgumentCount = m_argumentCount;

                // Initialize with argument number 1.
                argEditCtrl.ArgumentNumber = 1;

                // Initialize the instruction information.
                instructionCtrl.InstructionList = m_hsInstructionList;
                
                // Each detail class id appears once, in ascending order, paired with the display
                // name the platform gives for it as a filter entry.
                var detailClassEnu = m_hsInstructionList.Select(p => p.DetailClass).OrderBy(p => p).Distinct();
                List<KeyValuePair<string, int>> DetailClassKeyValues = new List<KeyValuePair<string, int>>();

                foreach (var detailClass in detailClassEnu)
                {
                    string detailClassName = m_param.PlatformAdapter.GetDetailClassName(detailClass);
                    DetailClassKeyValues.Add(new KeyValuePair<string, int>(detailClassName, detailClass));
                }

                instructionCtrl.InitializeInstructionFilter(DetailClassKeyValues);
                // Restores the list view mode stored by InstructChgEventHandler on an earlier
                // open.
                instructionCtrl.m_viewMode = m_commonControl.GetInstructionEditDialogViewMode();
                // Search history is kept per POU and written back when the form closes.
                instructionCtrl.SetInstructionHistory(m_param.DialogRestoreData.InstructionSearchHistoryListGet(m_param.PouID));
                // Focus rule: a known name with no arguments focuses OK so Enter confirms at once;
                // in overwrite mode with arguments, focus goes to the first device cell instead.
                if (!string.IsNullOrEmpty(m_instructionName)
                    && (argEditCtrl.ArgEditList == null || argEditCtrl.ArgEditList.Count == 0))
                {
                    ActiveControl = okButton;
                }
                // OverWrite指示の場合はデバイスへフォーカス移動する
                else if (m_overWriteMode && argEditCtrl.ArgEditList != null && 0 < argEditCtrl.ArgEditList.Count)
                {
                    this.ActiveControl = argEditCtrl;
                    // Grid rows are numbered from 1, as in CheckCommand's argument + 1.
                    argEditCtrl.SetForcus(1, ArgEditControl.ViewCol.DeviceLabel);
                }
                instructionCtrl.UpdateInstructionList();

                // Runs the same step as the end of a user resize, so the instruction view is laid
                // out once before the form is shown.
                InstructionForm_ResizeEnd(this, new EventArgs());

                // Form size Initialize.
                Width = m_formWidth;

                // Favorites are written back on OK, Cancel and help-start OK.
                instructionCtrl.FavoriteList = m_param.PlatformAdapter.GetFavoriteInstructionList();
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        private void OnLoad(object sender, EventArgs eventArgs)
        {
            // The designer leaves the device panel empty. Adding the usage control first grows the
            // form by its height; if the stored state is collapsed, the control is removed again
            // at once, so both paths go through the same size arithmetic.
            UpdateDeviceControlSize(false);
            if (!m_commonControl.GetInstructionEditDialogExpanded())
            {
                UpdateDeviceControlSize(true);
            }
        }
        /// <summary>
        /// Form events.
        /// </summary>
        /// <param name="instData"></param>
        private void InstructChgEventHandler(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.InstructionControl.InstructionData instData)
        {
            try
            {
                // Persists a view-mode change made in the list control so the next dialog opens in
                // the same mode.
                if(instructionCtrl.m_viewMode != m_commonControl.GetInstructionEditDialogViewMode())
                {
                    m_commonControl.SetInstructionEditDialogViewMode(instructionCtrl.m_viewMode);
                }

                // UI process.
                UpdateDescription(descriptionCtrl, instData.InstructionID, instData.InstructionName);

                // Fires the description callback directly so DescriptChgEventHandler refills the
                // argument grid for the new instruction.
                descriptionCtrl.DescriptChg(instData.InstructionID);
                // Later appended to the name by ConvInstructionPulseAdd in CheckCommand.
                m_pulse = instData.Pulse;
                // An id of zero or below means no valid instruction is selected, so Detail and OK
                // are disabled until one is.
                if (instData.InstructionID <= 0)
                {
                    detailButton.Enabled = false;
                    okButton.Enabled = false;
                }
                else
                {
                    detailButton.Enabled = true;
                    okButton.Enabled = true;
                }
            }
            catch (System.Exception ex)
            {
                ShowMessage(ex);
            }
        }
        private void DescriptChgEventHandler(int instructID)
        {
            try
            {
                // After the grid is rebuilt, ArgumentChg is re-invoked with the current argument
                // number so the device panel matches it; the grid view is then re-anchored so it
                // stretches with the form again.
                UpdateArgEdit(argEditCtrl, instructID);

                // Recalculation of edit form size.
                argEditCtrl.ArgumentChg(argEditCtrl.ArgumentNumber);
                argEditCtrl.argeditView.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            }
            catch (System.Exception ex)
            {
                ShowMessage(ex);
            }
        }
        private void ArgChgEventHandler(int argNumber)
        {
            IHWInfoProvider hwinfoProvider;
            new ServiceProvider().ProvideService(out hwinfoProvider);
            // Uses the same support query as UpdateDeviceControlSize, so the usage control
            // refreshed here is the one the panel holds; the query sits outside the try, so a
            // failure here is not routed to ShowMessage.
            int supportInfo = hwinfoProvider.GetSupportInfo(1ul, 15000ul);

            try
            {
                if (1 == supportInfo)
                {
                    UpdateUseDevicesPatternOne(m_useDeviceCtrlPatternOne, argNumber);
                }
                else
                {
                    UpdateUseDevices(m_useDeviceCtrl, argNumber);
                }
            }
            catch (System.Exception ex)
            {
                ShowMessage(ex);
            }
        }
        /// <summary>
        /// While the search combo has focus, Enter must go to the combo, so the form's accept
        /// button is cleared and restored on leave.
        /// </summary>
        private void OnEnterSearchCombo(object sender, EventArgs eventArgs)
        {
            AcceptButton = null;
        }
        private void OnLeaveSearchCombo(object sender, EventArgs eventArgs)
        {
            AcceptButton = okButton;
        }
        /// <summary>
        /// Shared Click handler; buttons are told apart by their Name.
        /// </summary>
        private void OnButtonClicked(object sender, EventArgs e)
        {
            try
            {
                if(expertButton.Name == ((Button)sender).Name)
                {
                    // Run Expert
                    string data = string.Empty;
                    List<Tuple<string, string>> ArgumentList = null;
                    // Expert calls CheckCommand without command checking, so blanks stay empty and
                    // the parser is skipped; the result is not examined, and data holds whatever
                    // text CheckCommand had built when it returned.
                    CheckCommand(ref data, ref ArgumentList, false);

                    CommandParam helpCommandParam = new CommandParam(m_param.PlatformAdapter, m_param.ViewModel, m_param.PouID, m_param.BlockID, m_param.CellPos,
                                                                data, Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Common.ViewCommon.CircuitSymbol.NONE,string.Empty);
                    // With the note display option on, the note follows the instruction text after
                    // a semicolon, e.g. "name D0 D1;note".
                    if (m_param.PlatformAdapter.LadderOptionAccessor.DispNoteCheckState && !string.IsNullOrEmpty(m_note))
                    {
                        helpCommandParam.EditData += ";" + m_note;
                    }
                    // Passes the typed text to another dialog instead of entering it here.
                    SendChangeDialogEvent(helpCommandParam);
                }
                else if (detailButton.Name == ((Button)sender).Name)
                {
                    // Detail View Change.
                    m_commonControl.SetInstructionEditDialogExpanded(! m_commonControl.GetInstructionEditDialogExpanded());
                    // After the toggle, the expanded state passes reduction=false to add the
                    // panel, and the collapsed state passes true to remove it.
                    UpdateDeviceControlSize(!m_commonControl.GetInstructionEditDialogExpanded());
                }
                else if (cancelButton.Name == ((Button)sender).Name)
                {
                    // Cancel.
                    m_result.Result = DialogResult.Cancel;
                    // Close raises FormClosed, which saves the search history; favorites are saved
                    // right after.
                    Close();
                    m_param.PlatformAdapter.SetFavoriteInstructionList(instructionCtrl.FavoriteList);
                }
                else if (okButton.Name == ((Button)sender).Name)
                {
                    // Gets the entered data.
                    string instructData = string.Empty;
                    List<Tuple<string, string>> ArgumentList = null;

                    // Check the command.
                    ParserResult checkResult = CheckCommand(ref instructData, ref ArgumentList, true);
                    // Any result other than Continue leaves the dialog open; CheckCommand has
                    // already focused the bad cell or reported the error.
                    if (ParserResult.Continue != checkResult)
                    {
                        return;
                    }

                    // Reflect the edit data.
                    Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Checker.Command.CommandParam commandParam = new CommandParam(m_param.PlatformAdapter, m_param.ViewModel, m_param.PouID, m_param.BlockID, m_param.CellPos,
                                                                instructData, Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Common.ViewCommon.CircuitSymbol.NONE, string.Empty);
                    // Uses the argument list CheckCommand rebuilt from the checker's parsed
                    // arguments, together with the cell note.
                    EntryCircuitElement(ArgumentList, commandParam, m_note);

                    // Quits the form.
                    m_result.Result = DialogResult.OK;
                    Close();
                    m_param.PlatformAdapter.SetFavoriteInstructionList(instructionCtrl.FavoriteList);

                }
                else if (helpButton.Name == ((Button)sender).Name)
                {
                    // Open Help.
                    OpenManual();
                }
            }
            catch (System.Exception ex)
            {
                ShowMessage(ex);
            }
        }
        /// <summary>
        /// Stores the list control's search history under the current POU; it runs from FormClosed,
        /// so every way of closing saves it.
        /// </summary>
        private void SetInstructionSearchHistoryList()
        {
            if (instructionCtrl != null)
            {
                m_param.DialogRestoreData.InstructionSearchHistoryListSet(m_param.PouID,instructionCtrl.GetInstructionHistory());
            }
        }
        /// <summary>
        /// Help-start replacement for OK: the same checks as OK, but nothing is entered; the parsed
        /// command is left in HelpCommandParam and the dialog reports OK through DialogResult.
        /// </summary>
        private void OnButtonClickedToHelp(object sender, EventArgs e)
        {
            try
            {
                // Gets the entered data.
                string instructData = string.Empty;
                List<Tuple<string, string>> ArgumentList = null;

                // Check the command.            
                ParserResult checkResult = CheckCommand(ref instructData, ref ArgumentList, true);

                if (ParserResult.Continue != checkResult)
                {
                    return;
                }

                Close();

                m_param.PlatformAdapter.SetFavoriteInstructionList(instructionCtrl.FavoriteList);

                this.DialogResult = DialogResult.OK;
            }
            catch (System.Exception ex)
            {
                ShowMessage(ex);
            }
        }

        /// <summary>
        /// Check the command.
        /// </summary>
        /// <param name="instructData"></param>
        /// <param name="ArgumentList"></param>
        /// <param name="commandCheck"></param>
        /// <returns></returns>
        private Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Checker.Command.ParserResult CheckCommand(ref string instructData, ref List<Tuple<string, string>> ArgumentList, bool commandCheck)
        {
            // Builds the instruction text as the name, with any pulse form added by
            // ConvInstructionPulseAdd, followed by each argument after a space, e.g. name with X0
            // and Y1 gives "name X0 Y1". Returns Continue only when every step passes; otherwise a
            // length failure focuses the cell and returns its result, and an unknown entry or
            // checker failure is reported through CheckErrorInstruction.
            ParserResult result = ParserResult.NormalRet;

            // Arguments
            string[] deviceList = new string[0];
            // deviceList and commentList are filled together from the grid and indexed in parallel
            // below.
            string[] commentList = new string[0];

            // Instruction info.
            InstructionControl.InstructionData instInfo = instructionCtrl.GetInstructionData;

            // Argument info
            argEditCtrl.GetArgumentData(ref deviceList, ref commentList);

            // Empty space is input to a device.
            if (commandCheck)
            {
                // Blank entries are replaced only when commandCheck is true, so Expert keeps them
                // empty.
                for (int no = 0; no < deviceList.Count(); no++)
                {
                    if (string.IsNullOrEmpty(deviceList[no]))
                    {
                        // space
                        // 全角SPACE設定
                        deviceList[no] = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.IDS_SPACE);
                    }
                }
            }

            // Check the maximum number of characters.
            Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Checker.Command.CommandParam helpCommandParam = new CommandParam(m_param.PlatformAdapter, m_param.ViewModel, m_param.PouID, m_param.BlockID, m_param.CellPos,
                                                                instructData, Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Common.ViewCommon.CircuitSymbol.NONE,string.Empty);
            // The checker starts from the empty instructData; its EditData is replaced with the
            // built text before Check runs.
            NewCircuitChecker commName = new NewCircuitChecker(helpCommandParam);

            // Check the length of character string.
            int argument = 0;
            // On failure, argument holds the 0-based index of the offending entry, so focus moves
            // to grid row argument + 1.
            result = CheckCommandLength(commName, CheckerBase.TypeCheck.DeviceLabel, deviceList, ref argument);
            if (ParserResult.Continue != result)
            {
                argEditCtrl.SetForcus(argument + 1, ArgEditControl.ViewCol.DeviceLabel);
                return result;
            }

            result = CheckCommandLength(commName, CheckerBase.TypeCheck.Comment, commentList, ref argument);
            if (ParserResult.Continue != result)
            {
                argEditCtrl.SetForcus(argument + 1, ArgEditControl.ViewCol.Comment);
                return result;
            }

            // The selected instruction's name, not the typed text, starts the built string; the
            // result is also stored back into m_instructionName.
            instructData = instInfo.InstructionName;
            m_commonControl.ConvInstructionPulseAdd(m_pulse, ref instructData);

            // Setting the instruciton.
            m_instructionName = instructData;
            // Devices are stored upper-cased, and names accepted by CheckKeywordByLabelName are
            // kept as typed; anything else is reported with a fixed error code and stops the
            // build.
            ArgumentList = new List<Tuple<string, string>>();
            for (int no = 0; no < deviceList.Length; no++)
            {
                if (m_commonControl.IsDevice(deviceList[no].ToUpper(GXW3CultureInfo.CurrentCulture)))
                {
                    ArgumentList.Add(new Tuple<string, string>(deviceList[no].ToUpper(GXW3CultureInfo.CurrentCulture), commentList[no]));
                }
                else if (m_commonControl.CheckKeywordByLabelName(deviceList[no]))
                {
                    ArgumentList.Add(new Tuple<string, string>(deviceList[no], commentList[no]));
                }
                else
                {
                    CheckErrorInstruction(303108101, false);
                    return ParserResult.ErrorRet;
                }

                // 特殊変数のチェック
                deviceList[no] = AnalysisSpecialDevice(deviceList[no]);
                // Only the entry returned by AnalysisSpecialDevice goes into the text, e.g. "x0"
                // becomes "X0" if the platform parses it as a Device with the same text, ignoring
                // case.
                instructData = instructData + " " + deviceList[no];
            }

            // The checker now holds the full built text, which Check parses and HelpCommandParam
            // later exposes.
            commName.m_command.EditData = instructData;
            if (commandCheck)
            {
                // Checker
                result = commName.Check();

                // A checker failure is reported using the checker's own error code and stops here.
                if (ParserResult.Continue != result)
                {
                    // Moves the error to the device.
                    CheckErrorInstruction(commName.m_ESBErrorCode, false);
                    return result;
                }

                // The double-coil check runs only for instructions IsDoubleCoilCheckObject
                // accepts.
                if (IsDoubleCoilCheckObject(helpCommandParam.Instruction, result))
                {
                    CheckDoubleCoil(helpCommandParam.Instruction, helpCommandParam.Argument);
                }

                // Set the comment data on a device.
                foreach (Tuple<string, string> list in ArgumentList)
                {
                    // Stores the typed comments for labels that are not yet defined, before the
                    // optional undefined-label dialog reads them.
                    m_commonControl.SetUndefineLabelComment(list.Item1, list.Item2);
                }

                // Appears an unregistered devices dialog box when an option set.
                if (m_param.PlatformAdapter.LadderOptionAccessor.ShowUndefinedLabelDialogOption)
                {
                    ShowUndefineLabelDialog(helpCommandParam.Instruction, helpCommandParam.Argument, helpCommandParam.varType);
                }
                // The pending undefined-label list is cleared after the optional dialog, so the
                // next check starts empty.
                m_commonControl.ClearUndefineLabelList();
                ArgumentList.Clear();

                // Rebuilt from the checker's parsed arguments, paired by index with the typed
                // comments; commentList must have at least as many entries as the parsed
                // arguments, or the index goes out of range.
                for (int no = 0; no < commName.m_command.Argument.Count; no++)
                {
                    ArgumentList.Add(new Tuple<string, string>(commName.m_command.Argument[no], commentList[no]));
                }
            }

            // 命令登録用のデータをメンバ変数に入れておく
            HelpCommandParam = commName.m_command;

            return ParserResult.Continue;
        }

        /// <summary>
        /// Update the size of "InstructionForm".
        /// </summary>
        /// <param name="reduction"></param>
        private void UpdateDeviceControlSize(bool reduction)
        {
            // reduction=true removes the device-usage control and shrinks the tab page, tab
            // control and form by its height, moving the buttons up; false adds it and grows
            // everything by the same height. The query picks which usage control is used.
            IHWInfoProvider hwinfoProvider;
            new ServiceProvider().ProvideService(out hwinfoProvider);
            int supportInfo = hwinfoProvider.GetSupportInfo(1ul, 15000ul);

            if (1 == supportInfo)
            {
                // The eight throwaway Controls only hold the current Anchor values. Every affected
                // control is pinned Top|Left while heights change, so the form resize neither
                // moves nor stretches them, and the saved anchors are restored afterwards; using
                // disposes the holders.
                using (Control p1 = new Control())
                using (Control p2 = new Control())
                using (Control p3 = new Control())
                using (Control p4 = new Control())
                using (Control p5 = new Control())
                using (Control p6 = new Control())
                using (Control p7 = new Control())
                using (Control p8 = new Control())
                {
                    p1.Anchor = instructionCtrl.Anchor;
                    p2.Anchor = instructionCtrl.instructionView.Anchor;
                    p3.Anchor = tabControl.Anchor;
                    p4.Anchor = descriptionCtrl.Anchor;
                    p5.Anchor = argEditCtrl.Anchor;
                    p6.Anchor = DevicePanel.Anchor;
                    p7.Anchor = BtnGroupPanel.Anchor;
                    p8.Anchor = helpButton.Anchor;

                    instructionCtrl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                    instructionCtrl.instructionView.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                    tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                    descriptionCtrl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                    argEditCtrl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                    DevicePanel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                    BtnGroupPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                    helpButton.Anchor = AnchorStyles.Top | AnchorStyles.Left;

                    if (reduction)
                    {

                        DevicePanel.Controls.Remove(m_useDeviceCtrlPatternOne);
                        // Both heights come from the tab control's current height, e.g. tab 360
                        // and usage control 80 give page 280 and tab 280, the buttons move up 80
                        // and the form gets 80 shorter.
                        InstPage.Height = tabControl.Size.Height - m_useDeviceCtrlPatternOne.Size.Height;
                        tabControl.Height = tabControl.Size.Height - m_useDeviceCtrlPatternOne.Size.Height;
                        BtnGroupPanel.Location = new System.Drawing.Point(BtnGroupPanel.Location.X, BtnGroupPanel.Location.Y - m_useDeviceCtrlPatternOne.Size.Height);
                        this.Height -= m_useDeviceCtrlPatternOne.Height;
                        detailButton.Text = m_resourceController.GetString(GXW3StringID.IDS_DETAIL_REDUCTION);
                    }
                    else
                    {
                        // Keeps the usage control out of the tab order once it is added.
                        m_useDeviceCtrlPatternOne.TabStop = false;

                        DevicePanel.Controls.Add(m_useDeviceCtrlPatternOne);
                        InstPage.Height = tabControl.Size.Height + m_useDeviceCtrlPatternOne.Size.Height;
                        tabControl.Height = tabControl.Size.Height + m_useDeviceCtrlPatternOne.Size.Height;
                        BtnGroupPanel.Location = new System.Drawing.Point(BtnGroupPanel.Location.X, BtnGroupPanel.Location.Y + m_useDeviceCtrlPatternOne.Size.Height);
                        this.Height = Size.Height + m_useDeviceCtrlPatternOne.Size.Height;
                        detailButton.Text = m_resourceController.GetString(GXW3StringID.IDS_DETAIL_EXPANSION);
                    }

                    // Restore the original anchor.
                    instructionCtrl.Anchor = p1.Anchor;
                    instructionCtrl.instructionView.Anchor = p2.Anchor;
                    tabControl.Anchor = p3.Anchor;
                    descriptionCtrl.Anchor = p4.Anchor;
                    argEditCtrl.Anchor = p5.Anchor;
                    DevicePanel.Anchor = p6.Anchor;
                    BtnGroupPanel.Anchor = p7.Anchor;
                    helpButton.Anchor = p8.Anchor;
                }
            }
            else 
            {
                // Same steps as above, using the other usage control.
                using (Control p1 = new Control())
                using (Control p2 = new Control())
                using (Control p3 = new Control())
                using (Control p4 = new Control())
                using (Control p5 = new Control())
                using (Control p6 = new Control())
                using (Control p7 = new Control())
                using (Control p8 = new Control())
                {
                    p1.Anchor = instructionCtrl.Anchor;
                    p2.Anchor = instructionCtrl.instructionView.Anchor;
                    p3.Anchor = tabControl.Anchor;
                    p4.Anchor = descriptionCtrl.Anchor;
                    p5.Anchor = argEditCtrl.Anchor;
                    p6.Anchor = DevicePanel.Anchor;
                    p7.Anchor = BtnGroupPanel.Anchor;
                    p8.Anchor = helpButton.Anchor;

                    instructionCtrl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                    instructionCtrl.instructionView.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                    tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                    descriptionCtrl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                    argEditCtrl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                    DevicePanel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                    BtnGroupPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                    helpButton.Anchor = AnchorStyles.Top | AnchorStyles.Left;

                    if (reduction)
                    {
                        DevicePanel.Controls.Remove(m_useDeviceCtrl);
                        InstPage.Height = tabControl.Size.Height - m_useDeviceCtrl.Size.Height;
                        tabControl.Height = tabControl.Size.Height - m_useDeviceCtrl.Size.Height;
                        BtnGroupPanel.Location = new System.Drawing.Point(BtnGroupPanel.Location.X, BtnGroupPanel.Location.Y - m_useDeviceCtrl.Size.Height);
                        this.Height -= m_useDeviceCtrl.Height;
                        detailButton.Text = m_resourceController.GetString(GXW3StringID.IDS_DETAIL_REDUCTION);
                    }
                    else
                    {
                        m_useDeviceCtrl.TabStop = false;
                        DevicePanel.Controls.Add(m_useDeviceCtrl);
                        InstPage.Height = tabControl.Size.Height + m_useDeviceCtrl.Size.Height;
                        tabControl.Height = tabControl.Size.Height + m_useDeviceCtrl.Size.Height;
                        BtnGroupPanel.Location = new System.Drawing.Point(BtnGroupPanel.Location.X, BtnGroupPanel.Location.Y + m_useDeviceCtrl.Size.Height);
                        this.Height = Size.Height + m_useDeviceCtrl.Size.Height;
                        detailButton.Text = m_resourceController.GetString(GXW3StringID.IDS_DETAIL_EXPANSION);
                    }

                    // Restore the original anchor.
                    instructionCtrl.Anchor =  p1.Anchor;
                    instructionCtrl.instructionView.Anchor = p2.Anchor;
                    tabControl.Anchor = p3.Anchor;
                    descriptionCtrl.Anchor = p4.Anchor;
                    argEditCtrl.Anchor = p5.Anchor;
                    DevicePanel.Anchor = p6.Anchor;
                    BtnGroupPanel.Anchor = p7.Anchor;
                    helpButton.Anchor = p8.Anchor;
                }
            }
        }

        /// <summary>
        /// Keeps the argument grid's completion popup beside the form as it moves.
        /// </summary>
        private void InstructionForm_Move(object sender, System.EventArgs e)
        {
            if (argEditCtrl != null)
            {
                argEditCtrl.IntellisenseFollowParent();
            }
        }

        private void InstructionForm_Resize(object sender, System.EventArgs e)
        {
            // Resize form.
            instructionCtrl.UIResizing(tabControl.Width, descriptionCtrl.Location.Y);
            descriptionCtrl.UIResizing(tabControl.Width);
            argEditCtrl.UIResizing(tabControl.Width, argEditCtrl.Height);
            // The formula reduces to tab width - tab X + panel X - margin, e.g. tab width 500 at X
            // 1 with the panel at X 1 gives 500 - 1 + 1 - 30 = 470.
            BtnGroupPanel.Width = BtnGroupPanel.Width + (tabControl.Width - tabControl.Location.X) - (BtnGroupPanel.Width - BtnGroupPanel.Location.X) - m_widthMargin;
            if(argEditCtrl != null)
            {
                argEditCtrl.IntellisenseFollowParent();
            }
        }

        /// <summary>
        /// Lets the instruction list recompute its view layout once a resize finishes;
        /// InitializeInstruction also calls it once directly.
        /// </summary>
        private void InstructionForm_ResizeEnd(object sender, EventArgs e)
        {
            instructionCtrl.OnViewResize(instructionCtrl.instructionView,new EventArgs());
        }

        /// <summary>
        /// Win32 SendMessage, used by WndProc to forward the activation message to the argument
        /// control.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        /// <summary>
        /// フォーム非アクティブの際にデバイス補完ウインドウを消さないようにする
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // Every NCACTIVATE the form gets, active or inactive, is forwarded to the argument
            // control as an activation (wParam 1); the form still handles its own copy in
            // base.WndProc.
            if(m.Msg == WM_NCACTIVATE)
            {
                var handle = argEditCtrl.Handle;
                if(IntPtr.Zero != handle)
                {
                    SendMessage(handle, WM_NCACTIVATE, 1, 0);
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Runs on every close path (OK, Cancel, help OK, the close box), so the search history is
        /// always saved.
        /// </summary>
        private void InstructionEditForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            SetInstructionSearchHistoryList();
        }
        /// <summary>
        /// Returns the text upper-cased only when the platform parses it as a Device whose text
        /// equals it ignoring case; labels and other variables come back unchanged.
        /// </summary>
        private string AnalysisSpecialDevice(string words)
        {
            Mileria.GXW3.Domain.Managed.Lang.Variable comp = m_commonControl.Param.PlatformAdapter.UserStringToVariable(words, VariableType.NONE);

            if(comp is Device && (comp as Device).Text != null && string.Compare((comp as Device).Text,words,true,GXW3CultureInfo.CurrentCulture) == 0)
            {
                words = words.ToUpper(GXW3CultureInfo.CurrentCulture);
            }
            return words;
        }

        // Controls
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Designer-created controls; InitializeComponent builds them and the constructor sets
        /// their texts.
        /// </summary>
        private Panel BtnGroupPanel;
        private Button detailButton;
        private Button cancelButton;
        private Button okButton;
        private TabControl tabControl;
        private TabPage InstPage;
        private DescriptionControl descriptionCtrl;
        private ArgEditControl argEditCtrl;
        private Button helpButton;
        private Button expertButton;
        private Panel DevicePanel;
        private InstructionControl instructionCtrl;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The device panel starts empty and 1 pixel tall until OnLoad adds a
        /// usage control; four buttons plus help share OnButtonClicked; Load, resize, move and
        /// close handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            cancelButton = new Button();
            tabControl = new TabControl();
            InstPage = new TabPage();
            helpButton = new Button();
            DevicePanel = new Panel();
            BtnGroupPanel = new Panel();
            expertButton = new Button();
            detailButton = new Button();
            okButton = new Button();
            argEditCtrl = new ArgEditControl();
            descriptionCtrl = new DescriptionControl();
            instructionCtrl = new InstructionControl();
            Load += new EventHandler(OnLoad);
            tabControl.SuspendLayout();
            InstPage.SuspendLayout();
            BtnGroupPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(398, 2);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(72, 25);
            cancelButton.TabIndex = 8;
            cancelButton.Text = "";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += new EventHandler(OnButtonClicked);
            // 
            // tabControl
            // 
            tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabControl.Controls.Add(InstPage);
            tabControl.Location = new System.Drawing.Point(1, 1);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new System.Drawing.Size(500, 360);
            tabControl.TabIndex = 0;
            tabControl.TabStop = false;
            // 
            // InstPage
            // 
            InstPage.BackColor = System.Drawing.Color.WhiteSmoke;
            InstPage.Controls.Add(helpButton);
            InstPage.Controls.Add(DevicePanel);
            InstPage.Controls.Add(argEditCtrl);
            InstPage.Controls.Add(descriptionCtrl);
            InstPage.Controls.Add(instructionCtrl);
            InstPage.Location = new System.Drawing.Point(4, 22);
            InstPage.Name = "InstPage";
            InstPage.Padding = new Padding(3);
            InstPage.Size = new System.Drawing.Size(542, 334);
            InstPage.TabIndex = 0;
            InstPage.Text = "";
            // 
            // helpButton
            // 
            helpButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            helpButton.Location = new System.Drawing.Point(443, 137);
            helpButton.Name = "helpButton";
            helpButton.Size = new System.Drawing.Size(76, 26);
            helpButton.TabIndex = 3;
            helpButton.Text = "";
            helpButton.UseVisualStyleBackColor = true;
            helpButton.Click += new EventHandler(OnButtonClicked);
            // 
            // DevicePanel
            // 
            DevicePanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            DevicePanel.AutoSize = true;
            DevicePanel.BackColor = System.Drawing.SystemColors.Control;
            DevicePanel.Location = new System.Drawing.Point(0, 335);
            DevicePanel.Name = "DevicePanel";
            DevicePanel.Size = new System.Drawing.Size(548, 1);
            DevicePanel.TabIndex = 5;
            // 
            // argEditCtrl
            // 
            argEditCtrl.AutoSize = true;
            argEditCtrl.Location = new System.Drawing.Point(1, 224);
            argEditCtrl.Name = "argEditCtrl";
            argEditCtrl.Size = new System.Drawing.Size(492, 96);
            argEditCtrl.TabIndex = 4;
            // 
            // descriptionCtrl
            // 
            descriptionCtrl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            descriptionCtrl.AutoSize = true;
            descriptionCtrl.Location = new System.Drawing.Point(1, 138);
            descriptionCtrl.Name = "descriptionCtrl";
            descriptionCtrl.Size = new System.Drawing.Size(495, 85);
            descriptionCtrl.TabIndex = 2;
            // 
            // instructionCtrl
            // 
            instructionCtrl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            instructionCtrl.AutoSize = true;
            instructionCtrl.Location = new System.Drawing.Point(0, 0);
            instructionCtrl.Name = "instructionCtrl";
            instructionCtrl.Size = new System.Drawing.Size(492, 138);
            instructionCtrl.TabIndex = 1;
            instructionCtrl.EnterSearchCombo += new EventHandler(OnEnterSearchCombo);
            instructionCtrl.LeaveSearchCombo += new EventHandler(OnLeaveSearchCombo);
            // 
            // BtnGroupPanel
            // 
            BtnGroupPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            BtnGroupPanel.AutoSize = true;
            BtnGroupPanel.Controls.Add(expertButton);
            BtnGroupPanel.Controls.Add(detailButton);
            BtnGroupPanel.Controls.Add(cancelButton);
            BtnGroupPanel.Controls.Add(okButton);
            BtnGroupPanel.Location = new System.Drawing.Point(1, 362);
            BtnGroupPanel.Name = "BtnGroupPanel";
            BtnGroupPanel.Size = new System.Drawing.Size(473, 30);
            BtnGroupPanel.TabIndex = 8;
            // 
            // expertButton
            // 
            expertButton.Enabled = true;
            expertButton.Location = new System.Drawing.Point(4, 3);
            expertButton.Name = "expertButton";
            expertButton.Size = new System.Drawing.Size(86, 24);
            expertButton.TabIndex = 5;
            expertButton.Text = "";
            expertButton.UseVisualStyleBackColor = true;
            expertButton.Click += new EventHandler(OnButtonClicked);
            // 
            // detailButton
            // 
            detailButton.Location = new System.Drawing.Point(95, 3);
            detailButton.Name = "detailButton";
            detailButton.Size = new System.Drawing.Size(79, 24);
            detailButton.TabIndex = 6;
            detailButton.Text = "";
            detailButton.UseVisualStyleBackColor = true;
            detailButton.Click += new EventHandler(OnButtonClicked);
            // 
            // okButton
            // 
            okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            okButton.Location = new System.Drawing.Point(320, 2);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 25);
            okButton.TabIndex = 7;
            okButton.Text = "";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(OnButtonClicked);
            // 
            // InstructionEditForm
            // 
            AcceptButton = okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.None;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(500, 392);
            this.Controls.Add(tabControl);
            this.Controls.Add(BtnGroupPanel);
            MaximizeBox = false;
            MinimizeBox = false;
            this.Name = "InstructionForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            this.Text = "";
            ResizeEnd += new EventHandler(InstructionForm_ResizeEnd);
            this.Move += new EventHandler(InstructionForm_Move);
            this.Resize += new EventHandler(InstructionForm_Resize);
            tabControl.ResumeLayout(false);
            InstPage.ResumeLayout(false);
            InstPage.PerformLayout();
            BtnGroupPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
            FormClosed += new FormClosedEventHandler(InstructionEditForm_FormClosed);
        }
    }
}

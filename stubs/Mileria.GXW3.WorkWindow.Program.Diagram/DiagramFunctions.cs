// Stand-in for the diagram editor engine's command functions (the native FBD/SFC diagram control is a
// host engine and is not rebuilt). Each command is kept, with its arguments, in the order it was
// given, so that a caller can see which editor command its menu or toolbar command reached.
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Program.Diagram
{
    public class DiagramFunctions
    {
        private readonly List<string> m_Commands = new List<string>();

        /// <summary>The commands given to the editor, oldest first ("Name" or "Name(arg, ...)").</summary>
        public IList<string> Commands => m_Commands;

        /// <summary>Whether the editor shows the devices assigned to labels.</summary>
        public bool IsShowAssignDevice { get; set; }

        /// <summary>The position (element name) the editor's cursor is on.</summary>
        public string CurrentPosition { get; set; }

        /// <summary>Whether the editor's cursor is on the given position.</summary>
        public bool IsCurrentPosition(string position) => CurrentPosition != null && CurrentPosition == position;

        protected void Run(string name, params object[] args)
        {
            m_Commands.Add(args.Length == 0 ? name : name + "(" + string.Join(", ", args) + ")");
        }

        public void BringObject(bool front, bool all) => Run("BringObject", front, all);
        public void Copy() => Run("Copy");
        public void Cut() => Run("Cut");
        public void Delete() => Run("Delete");
        public void InsertCloseContact() => Run("InsertCloseContact");
        public void InsertCloseContactBranch() => Run("InsertCloseContactBranch");
        public void InsertComment() => Run("InsertComment");
        public void InsertConnector() => Run("InsertConnector");
        public void InsertContactBranch() => Run("InsertContactBranch");
        public void InsertContactCloseFallingPulse() => Run("InsertContactCloseFallingPulse");
        public void InsertContactCloseFallingPulseBranch() => Run("InsertContactCloseFallingPulseBranch");
        public void InsertContactCloseRisingPulse() => Run("InsertContactCloseRisingPulse");
        public void InsertContactCloseRisingPulseBranch() => Run("InsertContactCloseRisingPulseBranch");
        public void InsertContactFallingPulse() => Run("InsertContactFallingPulse");
        public void InsertContactFallingPulseBranch() => Run("InsertContactFallingPulseBranch");
        public void InsertContactRight() => Run("InsertContactRight");
        public void InsertContactRisingPulse() => Run("InsertContactRisingPulse");
        public void InsertContactRisingPulseBranch() => Run("InsertContactRisingPulseBranch");
        public void InsertPowerRail() => Run("InsertPowerRail");
        public void InsertVariable() => Run("InsertVariable");
        public void LinkComment() => Run("LinkComment");
        public void LinkCommentAll() => Run("LinkCommentAll");
        public void MonitorMode() => Run("MonitorMode");
        public void OnMonDecimal() => Run("OnMonDecimal");
        public void OnMonHexadecimal() => Run("OnMonHexadecimal");
        public void OpenElementHeader() => Run("OpenElementHeader");
        public void Paste() => Run("Paste");
        public void Redo() => Run("Redo");
        public void SelectAll() => Run("SelectAll");
        public void ShowDeviceList() => Run("ShowDeviceList");
        public void SignalConfigureEdge() => Run("SignalConfigureEdge");
        public void SignalConfigureNegation() => Run("SignalConfigureNegation");
        public void ToggleGrid() => Run("ToggleGrid");
        public void Undo() => Run("Undo");
        public void UnlinkComments() => Run("UnlinkComments");
        public void ZoomIn() => Run("ZoomIn");
        public void ZoomOut() => Run("ZoomOut");
    }
}

namespace Mileria.GXW3.WorkWindow.Program.Sfc
{
    /// <summary>The SFC diagram editor's commands, on top of the common diagram commands.</summary>
    public class DiagramFunctions : Mileria.GXW3.WorkWindow.Program.Diagram.DiagramFunctions
    {
        public void AlldevReplaceSet() => Run("AlldevReplaceSet");
        public void AnalyzeDataFlow() => Run("AnalyzeDataFlow");
        public void DeviceInstTextFind(int kind) => Run("DeviceInstTextFind", kind);
        public void EditActionQualifier() => Run("EditActionQualifier");
        public void EditFunctionFbDataTypeOrStepProperty() => Run("EditFunctionFbDataTypeOrStepProperty");
        public void EditStepTransitionDevices() => Run("EditStepTransitionDevices");
        public void FindRepFindCoil() => Run("FindRepFindCoil");
        public void InsertAction() => Run("InsertAction");
        public void InsertAltRightLeg() => Run("InsertAltRightLeg");
        public void InsertSFCJump() => Run("InsertSFCJump");
        public void InsertSelectionBranch() => Run("InsertSelectionBranch");
        public void InsertSimRightLeg() => Run("InsertSimRightLeg");
        public void InsertSimultaneousBranch() => Run("InsertSimultaneousBranch");
        public void InsertStep() => Run("InsertStep");
        public void InsertTransition() => Run("InsertTransition");
        public void ModifyComment() => Run("ModifyComment");
        public void ModifyDevice() => Run("ModifyDevice");
        public void ModifyEndStep() => Run("ModifyEndStep");
        public void ModifyInitialStep() => Run("ModifyInitialStep");
        public void ModifyJumpConnection() => Run("ModifyJumpConnection");
        public void ModifyName() => Run("ModifyName");
        public void ModifyStepProp() => Run("ModifyStepProp");
        public void ModifyStepPropTarget() => Run("ModifyStepPropTarget");
        public void ModifyTransitionCondition() => Run("ModifyTransitionCondition");
        public void ModifyValue() => Run("ModifyValue");
        public void OnlineBatchRegisterWatch(int watchWindow) => Run("OnlineBatchRegisterWatch", watchWindow);
        public void OnlineRegisterWatch(int watchWindow) => Run("OnlineRegisterWatch", watchWindow);
        public void OpenScanTimeMeasurement() => Run("OpenScanTimeMeasurement");
        public void ReplaceActive() => Run("ReplaceActive");
        public void ResetSelected() => Run("ResetSelected");
        public void SetSelected() => Run("SetSelected");
        public void ShowLabelComment() => Run("ShowLabelComment");
        public void SwitchLadderDisplayDirectExpression() => Run("SwitchLadderDisplayDirectExpression");
        public void SwitchLadderDisplayMelsapLInstruction() => Run("SwitchLadderDisplayMelsapLInstruction");
        public void ToggleHideActions() => Run("ToggleHideActions");
        public void ToggleShowSfcDeviceAssignment() => Run("ToggleShowSfcDeviceAssignment");
        public void ToggleTransitionSize() => Run("ToggleTransitionSize");
        public void ZoomBack() => Run("ZoomBack");
        public void ZoomInto() => Run("ZoomInto");
    }
}

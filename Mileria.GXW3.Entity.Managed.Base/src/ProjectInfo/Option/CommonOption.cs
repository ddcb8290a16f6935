using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option
{
    //--- IntelliCommon option values.
    #region INTELLICOMMON > COMMON
    /// <summary>
    /// Cycle_Low_Speed designation.
    /// </summary>
    public enum Cycle_Low_Speed
    {
        /// <summary>
        /// "5".
        /// </summary>
        Cycle_Low_Speed_Value_5 = 0,
        /// <summary>
        /// "10".
        /// </summary>
        Cycle_Low_Speed_Value_10,
        /// <summary>
        /// "20".
        /// </summary>
        Cycle_Low_Speed_Value_20,
        /// <summary>
        /// "25".
        /// </summary>
        Cycle_Low_Speed_Value_25,
        /// <summary>
        /// "50".
        /// </summary>
        Cycle_Low_Speed_Value_50,
    }

    /// <summary>
    /// Cycle_Middle_Speed designation.
    /// </summary>
    public enum Cycle_Middle_Speed
    {
        /// <summary>
        /// "2".
        /// </summary>
        Cycle_Middle_Speed_Value_2 = 0,
        /// <summary>
        /// "3".
        /// </summary>
        Cycle_Middle_Speed_Value_3,
        /// <summary>
        /// "4".
        /// </summary>
        Cycle_Middle_Speed_Value_4,
        /// <summary>
        /// "5".
        /// </summary>
        Cycle_Middle_Speed_Value_5,
    }

    /// <summary>
    /// Cycle_High_Speed designation.
    /// </summary>
    public enum Cycle_High_Speed
    {
        /// <summary>
        /// "50ms".
        /// </summary>
        Cycle_High_Speed_Value_50MS = 0,
        /// <summary>
        /// "100ms".
        /// </summary>
        Cycle_High_Speed_Value_100MS,
        /// <summary>
        /// "200ms".
        /// </summary>
        Cycle_High_Speed_Value_200MS,
    }

    /// <summary>
    /// Event_Notice_Function designation.
    /// </summary>
    public enum Event_Notice_Function
    {
        /// <summary>
        /// Not_Use.
        /// </summary>
        Event_Notice_Function_Value_Not_Use = 0,
        /// <summary>
        /// Use_CPU_Ethernet_Port.
        /// </summary>
        Event_Notice_Function_Value_Use_CPU_Ethernet_Port,
        /// <summary>
        /// Use_Ethernet.
        /// </summary>
        Event_Notice_Function_Value_Use_Ethernet,
        /// <summary>
        /// Use_CCLinkIE_MELSECNET_H.
        /// </summary>
        Event_Notice_Function_Value_Use_CCLinkIE_MELSECNET_H,
        /// <summary>
        /// Use_Ethernet_Q.
        /// </summary>
        Event_Notice_Function_Value_Use_Ethernet_Q,
    }

    /// <summary>
    /// PC_Side_Designation_Event_Notice designation.
    /// </summary>
    public enum PC_Side_Designation_Event_Notice
    {
        /// <summary>
        /// Use_Station_No.
        /// </summary>
        PC_Side_Designation_Event_Notice_Value_Use_Station_No = 0,
        /// <summary>
        /// Use_Group_No.
        /// </summary>
        PC_Side_Designation_Event_Notice_Value_Use_Group_No,
    }
    #endregion
    #region INTELLICOMMON > STYLE
    #endregion // STYLE
    #region INTELLICOMMON > LADDER
    /// <summary>
    /// Ladder monitor display mode(base).
    /// </summary>
    public enum Monitor_Value
    {
        /// <summary>
        /// 10 base.
        /// </summary>
        Dec = 0,
        /// <summary>
        /// 16 base.
        /// </summary>
        Hex,
        // Named by the ladder editor's option reads (089); numbered on from the last one above.
        Binary,
    }

    /// <summary>
    /// Ladder monitor display mode(line highlightning).
    /// </summary>
    public enum Monitor_Line_Value
    {
        /// <summary>
        /// Allways show.
        /// </summary>
        Allways_Show = 0,
        /// <summary>
        /// Allways un-show.
        /// </summary>
        Allways_UnShow,
        /// <summary>
        /// Show monitor status.
        /// </summary>
        Show_Mon_Sta,
        // Named by the ladder editor's option reads (089); numbered on from the last one above.
        NonSpecificColor,
    }

    /// <summary>
    /// Automatic Display Setting of Watch Tool.
    /// </summary>
    public enum Auto_Regist_Watch_Value
    {
        /// <summary>
        /// No Watch Window.
        /// </summary>
        No_AutoWatch = 0,
        /// <summary>
        /// Auto Watch 1.
        /// </summary>
        AutoWatch1 = 1,
        /// <summary>
        /// Auto Watch 2.
        /// </summary>
        AutoWatch2 = 2,
        /// <summary>
        /// Auto Watch 3.
        /// </summary>
        AutoWatch3 = 3,
        /// <summary>
        /// Auto Watch4.
        /// </summary>
        AutoWatch4 = 4,
    }

	/// <summary>
    /// FB_FUN_DClick_Action.
    /// </summary>
    public enum FB_FUN_DClick_Action
    {
        /// <summary>
        /// OPEN_FB_FUN_DATA.
        /// </summary>
        OPEN_FB_FUN_DATA = 0,
        /// <summary>
        /// OPEN_PRG_SEQUENCE.
        /// </summary>
        OPEN_PRG_SEQUENCE,
        /// <summary>
        /// OPEN_LABEL_EDITOR.
        /// </summary>
        OPEN_LABEL_EDITOR,
        // Named by the ladder editor's option reads (089): a double click opens the property dialog.
        Displaying_PropertyDialog,
    }

	/// <summary>
    /// INCREMENT_TARGET.
    /// </summary>
    public enum INCREMENT_TARGET
    {
        /// <summary>
        /// DEVICE_AND_INDICES.
        /// </summary>
        DEVICE_AND_INDICES = 0,
        /// <summary>
        /// DEVICE_AND_BASELABEL.
        /// </summary>
        DEVICE_AND_BASELABEL,
        /// <summary>
        /// MODIFIER_AND_INDICES.
        /// </summary>
        MODIFIER_AND_INDICES,
        /// <summary>
        /// MODIFIER_AND_BASELABEL.
        /// </summary>
        MODIFIER_AND_BASELABEL,
        // Named by the ladder editor's option reads (089): the line and row numbers are incremented.
        LINE_AND_ROW_NUMBER,
    }

    /// <summary>
    /// FollowupLabel_Value .
    /// </summary>
    public enum FollowupLabel_Value
    {
        /// <summary>
        /// On.
        /// </summary>
        Followup_On = 0,
        /// <summary>
        /// Off.
        /// </summary>
        Followup_Off,
        // The resident ladder editor (212): follow up every label change unconditionally, appended.
        Followup,
    }

     /// <summary>
    /// ColumnWidthAction.
    /// </summary>
    public enum ColumnWidthAction
    {
        /// <summary>
        /// FIX_COLUMN.
        /// </summary>
        FIX_COLUMN = 0,
        /// <summary>
        /// OPTIMIZE_COLUMN.
        /// </summary>
        OPTIMIZE_COLUMN,
        // Named by the ladder editor's option reads (089): a click changes a column's width while
        // column widths are adjusted by hand.
        ChangeColumnWidthByClickingWhenManualColumnWidthAdjust,
    }
    #endregion // LADDER
    #region Increment Rule > Increment Rule
    /// <summary>
    /// Increment Rule.
    /// </summary>
    public enum Increment_Rule_Value
    {
        /// <summary>
        /// IncrementRuleDec
        /// </summary>
        IncrementRuleDec = 0,
        /// <summary>
        /// IncrementRuleHex
        /// </summary>
        IncrementRuleHex,
        // Named by the ladder editor's option reads (089): only the number is incremented.
        NumberOnly,
    }
    #endregion // STYLE
    #region INTELLICOMMON > LADDER
    #endregion // LADDER
    #region INTELLICOMMON > LABEL
    /// <summary>
    /// Hierarchical View.
    /// </summary>
    public enum LabelDisplayHierarchicalViewForm_Value
    {
        /// <summary>
        /// Member Comment
        /// </summary>
        ShowMemberComment = 0,
        /// <summary>
        /// Instance Comment
        /// </summary>
        ShowInstanceComment,
        /// <summary>
        /// Comment as Instance + Member
        /// </summary>
        ShowCommentAsInstancePlusMember,
        /// <summary>
        /// Comment as Member + Instance 
        /// </summary>
        ShowCommentAsMemberPlusInstance,
    }

    /// <summary>
    /// LabelNameDisplay_Value .
    /// </summary>
    public enum LabelNameDisplay_Value
    {
        /// <summary>
        /// Start.
        /// </summary>
        START_DISPLAY_SETTING = 0,
        /// <summary>
        /// End.
        /// </summary>
        END_DISPLAY_SETTING = 1,
        /// <summary>
        /// Member.
        /// </summary>
        MEMBER_DISPLAY_SETTING = 2,
        // Named by the ladder editor's option reads (089): the label name is not output.
        NoOutput = 3,
    }
    #endregion // LABEL
    #region Create next index1
    /// <summary>
    /// Show_Dialog designation.
    /// </summary>
    public enum Show_Dialog
    {
        /// <summary>
        /// SHOW_EACH_DIALOG
        /// </summary>
        SHOW_EACH_DIALOG = 0,
        /// <summary>
        /// ALLWAYS_SHOW_EXPERT_DIALOG
        /// </summary>
        ALLWAYS_SHOW_EXPERT_DIALOG,
        /// <summary>
        /// ALLWAYS_SHOW_NEW_DIALOG
        /// </summary>
        ALLWAYS_SHOW_NEW_DIALOG,
    }
    #endregion
    /// <summary>
    /// "INTELLICOMMON" option interface.
    /// </summary>
    public interface ICommonOption : IOption
    {
//--- common option access methods.
        #region INTELLICOMMON > COMMON
        /// <summary>
        /// A range of points of file register (ZR) .
        /// </summary>
        int RangePointsOfFileRegisterZR { get; }

        /// <summary>
        /// Cycle_Low_Speed.
        /// </summary>
        Cycle_Low_Speed CycleLowSpeed { get; }

        /// <summary>
        /// Cycle_Middle_Speed.
        /// </summary>
        Cycle_Middle_Speed CycleMiddleSpeed { get; }

        /// <summary>
        /// Cycle_High_Speed.
        /// </summary>
        Cycle_High_Speed CycleHighSpeed { get; }

        /// <summary>
        /// Event_Notice_Function.
        /// </summary>
        Event_Notice_Function EventNoticeFunction { get; }

        /// <summary>
        /// PC_Side_Designation_Event_Notice.
        /// </summary>
        PC_Side_Designation_Event_Notice PCSideDesignationEventNotice { get; }
        #endregion
        #region INTELLICOMMON > STYLE
        #endregion // STYLE

        #region INTELLICOMMON > LADDER
        #endregion // LADDER

		#region Create next
        /// <summary>
        /// A value of spec instruction check warning in adding the program
        /// </summary>
        bool IsSpecInstructionPositionCheckWarning { [return: MarshalAs(UnmanagedType.U1)] get; }
        #endregion
    }

    /// <summary>
    /// "DEVICE_COMMENT" option interface.
    /// </summary>
    public interface IDeviceCommentOption : IOption
    {
		#region Create next
        /// <summary>
        /// MaxDevCmntLength
        /// </summary>
        int MaxDevCmntLength { get; }
        #endregion
    }

    /// <summary>
    /// "LABEL EDITOR" option interface.
    /// </summary>
    public interface ILabelOption : IOption
    {
		#region Create next
        /// <summary>
        ///  Increment Rule.
        /// </summary>
        Increment_Rule_Value IncrementRuleValue { get; }

        /// <summary>
        ///  Hierarchical View.
        /// </summary>
        LabelDisplayHierarchicalViewForm_Value LabelDisplayHierarchicalViewFormValue { get; }

        /// <summary>
        ///  Default data length of a STRING label (characters).
        /// </summary>
        int DataLengthOfString { get; }


        #endregion
    }

    /// <summary>
    /// "LADDER" option interface.
    /// </summary>
    public interface ILadderOption : IOption
    {
    //--- ladder option access methods.
        #region STYLE
        #endregion // STYLE
        #region INTELLICOMMON > LADDER
        /// <summary>
        /// Comment column count.
        /// </summary>
        int DeviceCommentCol { get; }

        /// <summary>
        /// Comment row count.
        /// </summary>
        int DeviceCommentRow { get; }

        /// <summary>
        /// Monitor mode display.
        /// </summary>
		Monitor_Value MonValueDispMode
		{
		// This is the only ladder option with a setter, so the monitor display base (Dec = 0, Hex
		// = 1) can be changed through this interface. Every other ladder option here is read-only.
		get;
		set;
		}        

        /// <summary>
        /// Monitor line control.
        /// </summary>
        Monitor_Line_Value MontorLineDispMode { get; }

        /// <summary>
        /// Contact count in cell.
        /// </summary>
		int ContactCount { get; }

        /// <summary>
        /// Label name show position on LD cell.
        /// </summary>
        int LabelLine { get; }

        /// <summary>
        /// Connection width.
        /// </summary>
        int DsplayConnectionWidth { get; }

		/// <summary>
		/// Automatic Display Setting of Watch Tool.
		/// </summary>
		Auto_Regist_Watch_Value AutoRegistOnWatch { get; }

		/// <summary>
        /// When the Double click of the ladder diagram's FB/FUN is pushed, this is
		/// True if opening and changing it to other FB/FUN are popped up Eeror.
        /// </summary>
		FB_FUN_DClick_Action GetFBFUNDClickAction { get; }

		/// <summary>
        /// How to copy the device to the clipboard.
        /// </summary>
		INCREMENT_TARGET GetIncrementTarget { get; }

		/// <summary>
		/// Followup label.
		/// </summary>
		FollowupLabel_Value GetFollowupLabelValue { get; }

		/// <summary>
		/// Setting of ladder diagram comparison.
		/// </summary>
		bool GetLadderDiagramComparisonValue { [return: MarshalAs(UnmanagedType.U1)] get; }

		/// <summary>
		/// The processing at the time of the column width change.
		/// </summary>
		ColumnWidthAction GetColumnWidthAction { get; }

        /// <summary>
        /// "Automatically Record" the display option.
        /// </summary>
        LabelNameDisplay_Value GetLabelNameDisplayValue { get; }
        #endregion // LADDER
    }

    /// <summary>
    /// options interface.
    /// </summary>
    public interface IOption : IElement
    {
//--- option access methods.
        /// <summary>
        /// Gets or sets the string value attached to the specified key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>The value.</returns>
        string get_Value(string key);
        /// <summary>
        /// Options are looked up by string key, so a misspelled key is not caught at compile time.
        /// Reader and writer must use the same key text.
        /// </summary>
        void set_Value(string key, string newValue);

        /// <summary>
        /// Gets or sets the integer value attached to the specified key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>The value.</returns>
        int get_IntValue(string key);
        /// <summary>
        /// This is the integer counterpart of set_Value. The BoolValue indexer that follows is
        /// still written option[key] in C#; IndexerName only changes the name other .NET languages
        /// see. Its get and set bools are marshalled as one byte.
        /// </summary>
        void set_IntValue(string key, int newValue);

        /// <summary>
        /// Gets or sets the boolean value attached to the specified key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>The value.</returns>
        [IndexerName("BoolValue")]
        bool this[string key] { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        /// <summary>
        /// Removes the value attached to the specified key. 
        /// </summary>
        /// <param name="key">The key.</param>
        void RemoveValue(string key);
    }
}

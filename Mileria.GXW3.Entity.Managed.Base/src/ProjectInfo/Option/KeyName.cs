/*
 * Defines the text keys of the project option settings as public const strings, one per setting.
 * Most values are the identifier with its underscores removed; a few are not, and two constants
 * share one value. Because the fields are const, C# copies each value into every assembly that
 * uses it at compile time, so a changed value reaches those assemblies only after they are
 * rebuilt. The trailing comments on the keys name the option page each key is grouped under.
 */
using System;
using GX_Library = Mileria.GXW3.Utility.Managed.Parameter;
#region KeyName
namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option
{
    /// <summary>
    /// Holds only const fields and no methods, so it is used through the type name and needs no
    /// instance, though C# still gives it an implicit public constructor. Declaration order affects
    /// no value, since each constant is resolved by name at compile time. A new key may go anywhere
    /// in the list. Its text must differ from every existing value unless both names should reach
    /// the same setting, as two pairs of names below already do.
    /// </summary>
    public class KeyName
    {
        /// <summary>
        /// The value keeps the spelling Convertion, as Naming_Convertion does further down. Any
        /// text compared against this key must use that spelling, so correcting it here would
        /// produce a different key.
        /// </summary>
        public const string Active_Auto_Naming_Convertion = "ActiveAutoNamingConvertion";    // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Active_Circuit_Edit_Mode = "ActiveCircuitEditMode";              // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Add_Var_On_Macrocode_FB = "AddVarOnMacrocodeFB";                 // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Arbitary_System_Label_Name = "ArbitarySystemLabelName";          // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Auto_Complete_Setting_Enabled = "AutoCompleteSettingEnabled";    // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Auto_Complete_Visible_Comment = "AutoCompleteVisibleComment";    // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Auto_Complete_Visible_Status_Bar = "AutoCompleteVisibleStatusBar"; // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Auto_Complete_Visible_Title = "AutoCompleteVisibleTitle";        // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Auto_Complete_Visible_Type = "AutoCompleteVisibleType";          // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Auto_Complete_NonUsedDevice = "AutoCompleteNonUsedDevice";        // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Auto_Complete_Comment_Assigned_Device = "AutoCompleteCommentAssignedDevice";        // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        /// <summary>
        /// These three identifiers have no underscore before their camel-case tail. Removing the
        /// underscores still gives the value exactly: Auto_Complete_LocalLabel becomes
        /// AutoCompleteLocalLabel.
        /// </summary>
        public const string Auto_Complete_LocalLabel= "AutoCompleteLocalLabel";              // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Auto_Complete_GlobalLabel= "AutoCompleteGlobalLabel";            // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Auto_Complete_UnitLabel= "AutoCompleteUnitLabel";                // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        /// <summary>
        /// Unlike its neighbors it has no page comment, so this list does not record which option
        /// page it belongs to.
        /// </summary>
        public const string Auto_Convert = "AutoConvert";
        public const string Auto_Format_When_Paste = "AutoFormatWhenPaste";                  // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Auto_Inc_AndCopy_After_Add_Row = "AutoIncAndCopyAfterAddRow";    // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Auto_Indent = "AutoIndent";                                      // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Auto_Regist_On_Watch = "AutoRegistOnWatch";                      // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Auto_Save_History_When_Save_Project = "AutoSaveHistoryWhenSaveProject";  // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        /// <summary>
        /// The five Auto_Save_Project_ keys from here differ only in the event at their end: TC
        /// change with upload, online program change, upload, convert and simulate. Choosing the
        /// wrong one raises no error, since each is just a distinct string.
        /// </summary>
        public const string Auto_Save_Project_After_Change_TC_And_Upload = "AutoSaveProjectAfterChangeTCAndUpload"; // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Auto_Save_Project_After_Online_Program_Change = "AutoSaveProjectAfterOnlineProgramChange"; // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Auto_Save_Project_After_Upload = "AutoSaveProjectAfterUpload";  // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Auto_Save_Project_After_Convert = "AutoSaveProjectAfterConvert";  // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Auto_Save_Project_In_Simulate = "AutoSaveProjectInSimulate";  // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Blank_Line_At_End_Is_One = "BlankLineAtEndIsOne";                // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Change_Editor = "ChangeEditor";                                  // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Character_Num = "CharacterNum";                                  // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Check_Duplicated_Coil = "CheckDuplicatedCoil";                   // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Check_Operating_State_WhenUpdate = "CheckOperatingStateWhenUpdate";   // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Check_Over_Allocate_Range = "CheckOverAllocateRange";            // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Check_Program_After_Compile = "CheckProgramAfterCompile";        // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        /// <summary>
        /// The value keeps SET in upper case inside the word, CheckOffSETInstructionDuplicatedCoil,
        /// so any case-sensitive comparison needs exactly that casing.
        /// </summary>
        public const string Check_Off_SETInstruction_Duplicated_Coil = "CheckOffSETInstructionDuplicatedCoil"; // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Clear_Device_Value_After_All_Compile_And_Upload = "ClearDeviceValueAfterAllCompileAndUpload";    // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        /// <summary>
        /// The two ConnectFunOutputToOtherInput keys differ only in the final digit, 1 or 2. They
        /// are separate settings, so a wrong digit reads or writes the other one.
        /// </summary>
        public const string Connect_Fun_Output_To_Other_Input1 = "ConnectFunOutputToOtherInput1";    // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Connect_Fun_Output_To_Other_Input2 = "ConnectFunOutputToOtherInput2";    // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Copy_Data_Type_And_Comment = "CopyDataTypeAndComment";           // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Copy_Device_Comment_Together_Circuit = "CopyDeviceCommentTogetherCircuit"; // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Data_Length_Of_String = "DataLengthOfString";                    // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Deactive_Warning_Codes = "DeactiveWarningCodes";                 // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Device_Comment_Col = "DeviceCommentCol";                         // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Device_Comment_Row = "DeviceCommentRow";                         // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Display_Connection_Num = "DisplayConnectionNum";                 // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Display_Connection_Width = "DisplayConnectionWidth";             // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Display_Flap_Row_Of_Device_Or_Label_Name = "DisplayFlapRowOfDeviceOrLabelName"; // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        /// <summary>
        /// The value spells Clic without a k. Later double-click keys such as NavigationDoubleClick
        /// and DiagramFbFunDoubleClick spell Click in full, so a single search pattern will not
        /// find all of them.
        /// </summary>
        public const string Double_Clic_Action_On_FB = "DoubleClicActionOnFB";               // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        /// <summary>
        /// LadderFollowupLabel through LadderEnableMouseEdit have identifiers equal to their values
        /// and carry no page comment.
        /// </summary>
        public const string LadderFollowupLabel = "LadderFollowupLabel";
        public const string LadderDiagramComparison = "LadderDiagramComparison";
        public const string LadderEnableMouseEdit = "LadderEnableMouseEdit";
        public const string Enter_Label_Comment_And_Device_Comment = "EnterLabelCommentAndDeviceComment"; // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string SelectIncrementTarget = "SelectIncrementTarget";                       // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string ColumnWidthActionByMouse = "ColumnWidthActionByMouse";           // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string FixColumnWidthForFBFUN = "FixColumnWidthForFBFUN";               // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        /// <summary>
        /// Like the Ladder keys above, this key has no page comment and its identifier equals its
        /// value.
        /// </summary>
        public const string ShowDialogForPasteFB = "ShowDialogForPasteFB";
        /// <summary>
        /// Its trailing comment differs from the CAD-option comment on the keys around it, so its
        /// position in the list does not show which page it belongs to.
        /// </summary>
        public const string ISTAutoResize = "ISTAutoResize";                                 // デフォルト参照画面幅自動調整/カスタム
        public const string Execute_Online_Change_When_Compile = "ExecuteOnlineChangeWhenCompile"; // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        /// <summary>
        /// Seven keys that differ only in the final digit, 1 to 7, which is part of the value:
        /// Hold_Bit_Type_Output_Case_3 gives HoldBitTypeOutputCase3. No eighth case is defined, so
        /// code that forms one of these texts from a number must stay within 1 to 7.
        /// </summary>
        public const string Hold_Bit_Type_Output_Case_1 = "HoldBitTypeOutputCase1";          // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Hold_Bit_Type_Output_Case_2 = "HoldBitTypeOutputCase2";          // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Hold_Bit_Type_Output_Case_3 = "HoldBitTypeOutputCase3";          // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Hold_Bit_Type_Output_Case_4 = "HoldBitTypeOutputCase4";          // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Hold_Bit_Type_Output_Case_5 = "HoldBitTypeOutputCase5";          // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Hold_Bit_Type_Output_Case_6 = "HoldBitTypeOutputCase6";          // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Hold_Bit_Type_Output_Case_7 = "HoldBitTypeOutputCase7";          // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Initial_Value_Of_Enter_HLine_Is_One = "InitialValueOfEnterHLineIsOne";   // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Monitor_Buffer_And_Link_Memory = "MonitorBufferAndLinkMemory";   // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Modify_Value_Regist_Watch_Window = "ModifyValueRegistWatchWindow";   // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Modify_Value_Show_Confirmation_Message = "ModifyValueShowConfirmationMessage";   // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Monitor_Value_Display_Mode = "MonitorValueDisplayMode";          // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        /// <summary>
        /// The value keeps the spelling Puls, and that exact text is the key.
        /// </summary>
        public const string Puls_Monitor_Customize = "PulsMonitorCustomize";                 // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Naming_Convertion = "NamingConvertion";                          // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Naming_Rule_When_Add_Row = "NamingRuleWhenAddRow";               // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Permit_Use_Var_Output = "PermitUseVarOutput";                    // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Program_File_Copy_With_Glv_Dev_Comment = "ProgramFileCopyWithGlvDevComment";  // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Check_Symbol_RunWrite = "CheckSymbolRunWrite";                   // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        /// <summary>
        /// The identifier reads Lavel but the value reads Label, so the key text is
        /// CheckLabelInitValueRunWrite. A search for the identifier spelling in stored text finds
        /// nothing.
        /// </summary>
        public const string Check_Lavel_Init_Value_RunWrite = "CheckLabelInitValueRunWrite"; // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Check_Device_Comment_RunWrite = "CheckDeviceCommentRunWrite";    // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Refer_Other_Device_Comment = "ReferOtherDeviceComment";          // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string SameLabelName = "SameLabelName";                                 // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        /// <summary>
        /// OptimizeProgramInConvert has an FXV counterpart, OptimizeProgramInConvertFXV, declared
        /// near the end of the class, while OptimizeLevel and OptimizeLevelFXV sit next to each
        /// other here. Each pair is two separate keys that differ only by the FXV suffix.
        /// </summary>
        public const string OptimizeProgramInConvert = "OptimizeProgramInConvert";           // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string OptimizeLevel = "OptimizeLevel";                                 // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string OptimizeLevelFXV = "OptimizeLevelFXV";                           // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Use_Phase_Instruction = "UsePhaseInstruction";                   // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Args_Connect_Device = "ArgsConnectDevice";            // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string ReAllocateLabel = "ReAllocateLabel";                  // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Check_DataType_Of_Arguments = "CheckDataTypeOfArguments";   // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string IntType_To_Check_DataType_Of_Arguments = "IntTypeToCheckDataTypeOfArguments";   // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Compile_Locale = "CompileLocale";                                // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        /// <summary>
        /// The value runs MC and MCR together with no separator, giving UseMCMCRSubroutineFB.
        /// </summary>
        public const string Use_MC_MCR_Subroutine_FB = "UseMCMCRSubroutineFB";               // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Use_FB_Reserved_Area = "UseFBReservedArea";                      // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Localize_Uncompiled_Flag = "LocalizeUncompiledFlag";             // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Use_Sdt_Reserved_Area = "UseSdtReservedArea";                    // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        /// <summary>
        /// The value keeps the spelling Devided, and its page comment differs from that of the
        /// CAD-option keys around it.
        /// </summary>
        public const string Devided_SymbolicInfo_WriteFXV = "DevidedSymbolicInfoWriteFXV";   // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:接点配線図FXVﾌﾞｯｸシンボリック情報出力モード
        /// <summary>
        /// The three keys from here to DeleteUnusedZoom share one page comment, which differs from
        /// that of the keys above. The blank line after this one is only spacing.
        /// </summary>
        public const string SpecInstructionPosition_Check_Error_Warning_Switch = "SpecInstructionPositionCheckErrorWarningSwitch"; // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:FXチェック設定

        public const string GlobalLabelIntegration_Check_Switch = "GlobalLabelIntegrationCheckSwitch"; // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:FXチェック設定
        public const string DeleteUnusedZoom = "DeleteUnusedZoom";    // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:FXチェック設定
        /// <summary>
        /// CheckFreeSpaceThresholdOfLabel and FreeSpaceThresholdOfLabel are separate keys that
        /// differ only by the Check prefix. FreeSpaceOfLabelForCollectiveSetting further down is a
        /// third distinct string, so none of the three can stand in for another.
        /// </summary>
        public const string CheckFreeSpaceThresholdOfLabel = "CheckFreeSpaceThresholdOfLabel";  // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string FreeSpaceThresholdOfLabel = "FreeSpaceThresholdOfLabel";  // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string PermitRebuildAllReassignment = "PermitRebuildAllReassignment";   // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string PermitRebuildAllRetain = "PermitRebuildAllRetain";   // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string PermitConvert = "PermitConvert";   // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:Convert
        /// <summary>
        /// PermitRebuildAll is a prefix of PermitRebuildAllReassignment and PermitRebuildAllRetain.
        /// A prefix or StartsWith match on it would also hit those two, while an exact comparison
        /// keeps the three apart.
        /// </summary>
        public const string PermitRebuildAll = "PermitRebuildAll";   // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        /// <summary>
        /// The value keeps the capital L in DownLoad.
        /// </summary>
        public const string Save_Selection_File_At_Upload_And_DownLoad = "SaveSelectionFileAtUploadAndDownLoad";  // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Set_Default_Upload_Destination_Of_Device_Comment = "SetDefaultUploadDestinationOfDeviceComment"; // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Set_History_Title_When_Auto_Save_History = "SetHistoryTitleWhenAutoSaveHistory";  // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Set_History_File_Size = "SetHistoryFileSize";                  // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Show_Candidate_Instruction_When_Edit = "ShowCandidateInstructionWhenEdit";  // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Show_Candidate_Label_When_Edit = "ShowCandidateLabelWhenEdit";  // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Show_Current_Line_Highlight = "ShowCurrentLineHighlight";      // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Show_Current_Monitor_Value_Line = "ShowCurrentMonitorValueLine";// ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Show_Device = "ShowDevice";                                    // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Show_Device_Comment = "ShowDeviceComment";                      // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        /// <summary>
        /// The value keeps the spelling Occored.
        /// </summary>
        public const string Show_Error_Occored_Position = "ShowErrorOccoredPosition";       // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Show_Help = "ShowHelp";                                         // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Show_Label_And_Device = "ShowLabelAndDevice";                   // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Show_Line_Number = "ShowLineNumber";                            // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Show_Message_When_Auto_Save_History = "ShowMessageWhenAutoSaveHistory";  // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Show_Message_When_Program_File_Copy = "ShowMessageWhenProgramFileCopy";  // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Show_Monitor_Value_By_Device_And_Label_Name = "ShowMonitorValueByDeviceAndLabelName";   // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Show_Note = "ShowNote";                                         // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Show_Note_On_Editor_When_Edit_Instruction = "ShowNoteOnEditorWhenEditInstruction";  // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Show_Outline = "ShowOutline";                                   // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Show_Bracket_Highlight = "ShowBracketHighlight";                // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Show_Line_Modification_Marking = "ShowLineModificationMarking";    // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Show_Statement = "ShowStatement";                               // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Show_Display_Grid = "ShowDisplayGrid";                          // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Show_Tool_Hint_When_Edit = "ShowToolHintWhenEdit";              // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Show_Undefined_Label_Dialog_After_Enter_Symbol = "ShowUndefinedLabelDialogAfterEnterSymbol";  // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Stop_Compile_Error_Num = "StopCompileErrorNum";                 // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Stop_Compile_Warning_Num = "StopCompileWarningNum";             // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Stop_HLine_At_Connection_Point = "StopHLineAtConnectionPoint";  // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        /// <summary>
        /// The value keeps the spelling Agter.
        /// </summary>
        public const string Stop_PC_And_Not_Remote_Run_Agter_All_Compile_And_Upload = "StopPCAndNotRemoteRunAgterAllCompileAndUpload"; // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string String_Length_At_Monitor = "StringLengthAtMonitor";             // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string System_Label_Name_Pattern = "SystemLabelNamePattern";           // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Tab_Size = "TabSize";                                           // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Template_Arguments = "TemplateArguments";                       // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        /// <summary>
        /// The keys from here to Tool_Hint_Remarks are fifteen separate settings sharing the
        /// ToolHint value prefix. Show_Tool_Hint_When_Edit above is not part of this run, since its
        /// value begins with Show. ToolHintDevice is also a prefix of ToolHintDeviceComment, so
        /// only an exact match keeps those two apart.
        /// </summary>
        public const string Tool_Hint_Address = "ToolHintAddress";                          // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Tool_Hint_Base_Label_Name = "ToolHintBaseLabelName";            // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Tool_Hint_Argument_Description = "ToolHintArgumentDescription"; // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Tool_Hint_Class = "ToolHintClass";                              // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Tool_Hint_Comment = "ToolHintComment";                          // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Tool_Hint_Const = "ToolHintConst";                              // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Tool_Hint_DataType = "ToolHintDataType";                        // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Tool_Hint_Device = "ToolHintDevice";                            // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Tool_Hint_Device_Comment = "ToolHintDeviceComment";             // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Tool_Hint_Display_Mode_Multi_Line = "ToolHintDisplayModeMultiLine"; // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Tool_Hint_Instruction_Description = "ToolHintInstructionDescription"; // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Tool_Hint_Instruction_Format = "ToolHintInstructionFormat";     // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Tool_Hint_Label_Comment = "ToolHintLabelComment";               // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Tool_Hint_Monitor_Value = "ToolHintMonitorValue";               // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Tool_Hint_Remarks = "ToolHintRemarks";                          // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Upload_Destination_Of_Device_Memory = "UploadDestinationOfDeviceMemory";  // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Upload_Destination_Of_Symbolic_Info = "UploadDestinationOfSymbolicInfo";  // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string Upload_Mode_Of_SymbolicInfo = "UploadModeOfSymbolicInfo";  // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        /// <summary>
        /// Find-and-replace and cross-reference keys are interleaved here. The FindReplaceCommon
        /// keys carry the CAD-option page comment and the CrossRef keys carry a different one, so
        /// their grouping has to be read from the comments, not from their position.
        /// </summary>
        public const string FindReplaceCommon_ContactInstructionKindSensitive = "FindReplaceCommonContactInstructionKindSensitive"; // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string CrossRef_FindInLabel = "CrossRefFindInLabel";                    // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:相互参照ｵﾌﾟｼｮﾝ
        public const string CrossRef_IncludeDeviceSequence = "CrossRefIncludeDeviceSequence";// ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:相互参照ｵﾌﾟｼｮﾝ
        public const string CrossRef_ConvertConstArrayIndex = "CrossRefConvertConstArrayIndex";    // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:相互参照ｵﾌﾟｼｮﾝ
        public const string FindReplaceCommon_DistinguishXYAndDXDY = "FindReplaceCommonDistinguishXYAndDXDY"; // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string FindReplaceCommon_ShowConfirmationMessage = "FindReplaceCommonShowConfirmationMessage"; // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string CrossRef_Disp_Sort = "CrossRefDispSort";                         // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:相互参照ｵﾌﾟｼｮﾝ
        public const string CrossRef_Auto_Synchro = "CrossRefAutoSynchro";                   // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:相互参照ｵﾌﾟｼｮﾝ
        public const string CrossRef_Search_Window = "CrossRefSearchWindow";                 // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:相互参照ｵﾌﾟｼｮﾝ
        public const string CrossRef_Update_Timing = "CrossRefUpdateTiming";                 // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:相互参照ｵﾌﾟｼｮﾝ
        /// <summary>
        /// The value writes Unitconfig with a lower-case c, while its page comment writes
        /// UnitConfig. Only the value's casing is the key.
        /// </summary>
        public const string UnitconfigMessageOpening = "UnitconfigMessageOpening";           // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:UnitConfigエディタ:UnitConfigﾒｯｾｰｼﾞ
        public const string Auto_IME = "AutoIME";                                            // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:自動IME
        public const string NavigationDoubleClick = "NavigationDoubleClick";                 // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string NavigationCursorSync = "NavigationCursorSync";                   // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string AutomaticallyCalcMemoryCapacity = "AutomaticallyCalcMemoryCapacity";  // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string WriteDeviceComment = "WriteDeviceComment";                       // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        /// <summary>
        /// The keys from here through DiagramDisplayLabelAssignedDevice share one page comment.
        /// Most start with Diagram, but ContactCellCountOfDispLabel, FbLabelWrappingRows,
        /// FbCellCountOfDispLabel, StComparisonHideSystemCode and the four NwArrange keys do not.
        /// The prefix alone therefore does not identify the group.
        /// </summary>
        public const string DiagramDisplayRegistrationMonitor = "DiagramDisplayRegistrationMonitor";  // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:接点配線図
        public const string DiagramSmartTagDisplay = "DiagramSmartTagDisplay";               // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:接点配線図
        public const string DiagramGridDisplay = "DiagramGridDisplay";                       // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:接点配線図
        public const string DiagramFbFunHeight = "DiagramFbFunHeight";                       // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:接点配線図
        public const string DiagramCommentDisplayLabelDevice = "DiagramCommentDisplayLabelDevice";  // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:接点配線図
        public const string DiagramCommentDisplayReturn = "DiagramCommentDisplayReturn";     // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:接点配線図
        public const string ContactCellCountOfDispLabel = "ContactCellCountOfDispLabel";     // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:接点配線図
        public const string DiagramCommentDisplaySingleLine = "DiagramCommentDisplaySingleLine";     // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:接点配線図
        public const string DiagramLayoutDisplayWordsNum = "DiagramLayoutDisplayWordsNum";   // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:接点配線図
        public const string DiagramContactCoilDisplayReturn = "DiagramContactCoilDisplayReturn";     // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:接点配線図
        public const string DiagramContactCoilDisplaySingleLine = "DiagramContactCoilDisplaySingleLine";     // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:接点配線図
        public const string DiagramVariableDisplayWordsNum = "DiagramVariableDisplayWordsNum";     // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:接点配線図
        public const string FbLabelWrappingRows = "FbLabelWrappingRows";                     // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:接点配線図
        public const string FbCellCountOfDispLabel = "FbCellCountOfDispLabel";               // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:接点配線図
        public const string DiagramFbFunInstanceReturn = "DiagramFbFunInstanceReturn";       // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:接点配線図
        public const string DiagramFbFunInstanceSingleLine = "DiagramFbFunInstanceSingleLine";       // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:接点配線図
        public const string DiagramFbFunFormWordsNum = "DiagramFbFunFormWordsNum";           // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:接点配線図
        public const string DiagramFbFunIOLabelWordsNum = "DiagramFbFunIOLabelWordsNum";     // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:接点配線図
        public const string DiagramFbFunDoubleClick = "DiagramFbFunDoubleClick";             // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:接点配線図
        public const string DiagramDefaultHorizontalAlignment = "DiagramDefaultHorizontalAlignment";    // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:接点配線図
        public const string DiagramCommentDefaultVerticalAlignment = "DiagramCommentDefaultVerticalAlignment";  // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:接点配線図
        public const string DiagramPartsAutoLocalLabel = "DiagramPartsAutoLocalLabel";       // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:接点配線図
        public const string DiagramAutoNameSet = "DiagramAutoNameSet";                       // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:接点配線図
        public const string DiagramOptionalNameRule = "DiagramOptionalNameRule";             // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:接点配線図
        /// <summary>
        /// The value keeps the spelling Diaplay.
        /// </summary>
        public const string DiagramExecutionOrderDiaplay = "DiagramExecutionOrderDiaplay";   // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:接点配線図
        public const string DiagramComparisonHideSystemCode = "DiagramComparisonHideSystemCode";   // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:接点配線図
        /// <summary>
        /// The value CompHideSysCode is an abbreviation, not the identifier with its underscores
        /// removed, so searching stored text for StComparisonHideSystemCode will not find it. It is
        /// also a separate key from DiagramComparisonHideSystemCode on the line above.
        /// </summary>
        public const string StComparisonHideSystemCode = "CompHideSysCode";   // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:接点配線図
        public const string DiagramNetworkNumberDisplay = "DiagramNetworkNumberDisplay";     // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:接点配線図
        public const string DiagramNetworkListAutoClose = "DiagramNetworkListAutoClose";     // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:接点配線図
        public const string NwArrangeConnection = "NwArrangeConnection";                     // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:接点配線図
        public const string NwArrangeFbFunArg = "NwArrangeFbFunArg";                         // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:接点配線図
        public const string NwArrangeRemoveCol = "NwArrangeRemoveCol";                       // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:接点配線図
        public const string NwArrangeRemoveRow = "NwArrangeRemoveRow";                       // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:接点配線図
        public const string DiagramAutoConnect = "DiagramAutoConnect";                       // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:接点配線図
        public const string DiagramSwitchFbFunParamComment = "DiagramSwitchFbFunParamComment";       // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:接点配線図
        /// <summary>
        /// The value drops the Diagram prefix of the identifier and equals the value of
        /// LadderInputLabelUseAssignedDevice further down. Both constants therefore name one key,
        /// and anything indexed by that text holds a single value for the two.
        /// </summary>
        public const string DiagramInputLabelUseAssignedDevice = "InputLabelUseAssignedDevice";     // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:接点配線図
        public const string DiagramDisplayLabelAssignedDevice = "DiagramDisplayLabelAssignedDevice";     // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:接点配線図
        /// <summary>
        /// The Sfc keys from here to SfcActionTransitionNewNameCopy carry the same page comment.
        /// SfcTransitionAutoSetting at the end of the class is another Sfc key outside this run.
        /// </summary>
        public const string SfcBlockListDisplayLabelDevice = "SfcBlockListDisplayLabelDevice";     // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:STｴﾃﾞｨﾀ
        public const string SfcActionTransitionWindowPositioning = "SfcActionTransitionWindowPositioning";       // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:STｴﾃﾞｨﾀ
        public const string SfcActionTransitionWindowViewType = "SfcActionTransitionWindowViewType";       // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:STｴﾃﾞｨﾀ
        public const string SfcActionTransitionWindowZoom = "SfcActionTransitionWindowZoom";      // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:STｴﾃﾞｨﾀ
        public const string SfcDetailLadderDisplay = "SfcDetailLadderDisplay";               // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:STｴﾃﾞｨﾀ
        public const string SfcStepTransitionDeviceDisplay = "SfcStepTransitionDeviceDisplay"; // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:STｴﾃﾞｨﾀ
        public const string SfcHideActions = "SfcHideActions";                              // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:STｴﾃﾞｨﾀ
        public const string SfcManualControl = "SfcManualControl";                          // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:STｴﾃﾞｨﾀ
        public const string SfcActionTransitionZoomCopy = "SfcActionTransitionZoomCopy";    // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:STｴﾃﾞｨﾀ
        public const string SfcStepTransitionCommentCopy = "SfcStepTransitionCommentCopy";  // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:STｴﾃﾞｨﾀ
        public const string SfcActionTransitionNewNameCopy = "SfcActionTransitionNewNameCopy";  // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:STｴﾃﾞｨﾀ
        /// <summary>
        /// The identifier ends in Sync but the value ends in Synchro, the same ending as
        /// CrossRefAutoSynchro. Code must use the constant, not a text guessed from the identifier.
        /// </summary>
        public const string LabelAutoSync = "LabelAutoSynchro";                             // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ﾗﾍﾞﾙｴﾃﾞｨﾀ
        public const string SymbolicInfoWrite = "SymbolicInfoWrite";                        // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ﾗﾍﾞﾙｴﾃﾞｨﾀ
        public const string LabelVerifyAutoAssignedDevice = "LabelVerifyAutoAssignedDevice";        // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ﾗﾍﾞﾙｴﾃﾞｨﾀ
        public const string CheckDuplicatePou = "CheckDuplicatePou";                        // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:重複POUチェック
        /// <summary>
        /// The process-control keys from here to TrackingBlockNoForProcessCtrExp all end in
        /// ForProcessCtrExp. The head and last keys for the ZR and Z registers and the low, middle
        /// and high cycle keys are all separate settings.
        /// </summary>
        public const string HeadPointOfFileRegisterZRForProcessCtrExp = "HeadPointOfFileRegisterZRForProcessCtrExp";   // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ﾌﾟﾛｾｽ制御命令ｵﾌﾟｼｮﾝ
        public const string LastPointOfFileRegisterZRForProcessCtrExp = "LastPointOfFileRegisterZRForProcessCtrExp";     // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ﾌﾟﾛｾｽ制御命令ｵﾌﾟｼｮﾝ
        public const string RangePointsOfIndexRegisterZForProcessCtrExp = "RangePointsOfIndexRegisterZForProcessCtrExp";   // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ﾌﾟﾛｾｽ制御命令ｵﾌﾟｼｮﾝ
        public const string HeadPointOfIndexRegisterZForProcessCtrExp = "HeadPointOfIndexRegisterZForProcessCtrExp";     // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ﾌﾟﾛｾｽ制御命令ｵﾌﾟｼｮﾝ
        public const string LastPointOfIndexRegisterZForProcessCtrExp = "LastPointOfIndexRegisterZForProcessCtrExp";     // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ﾌﾟﾛｾｽ制御命令ｵﾌﾟｼｮﾝ
        public const string MaxTagFBForProcessCtrExp = "MaxTagFBForProcessCtrExp";           // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ﾌﾟﾛｾｽ制御命令ｵﾌﾟｼｮﾝ
        public const string LimitToNumberOfCharactersForTagNameForProcessCtrExp = "LimitToNumberOfCharactersForTagNameForProcessCtrExp";    // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ﾌﾟﾛｾｽ制御命令ｵﾌﾟｼｮﾝ
        public const string RemoveUnderscoreFromTheEndOfTagNameForProcessCtrExp = "RemoveUnderscoreFromTheEndOfTagNameForProcessCtrExp";    // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ﾌﾟﾛｾｽ制御命令ｵﾌﾟｼｮﾝ
        public const string CycleLowSpeedOfProgExecutForProcessCtrExp = "CycleLowSpeedOfProgExecutForProcessCtrExp";     // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ﾌﾟﾛｾｽ制御命令ｵﾌﾟｼｮﾝ
        public const string CycleMiddleSpeedOfProgExecutForProcessCtrExp = "CycleMiddleSpeedOfProgExecutForProcessCtrExp";   // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ﾌﾟﾛｾｽ制御命令ｵﾌﾟｼｮﾝ
        public const string CycleHighSpeedOfProgExecutForProcessCtrExp = "CycleHighSpeedOfProgExecutForProcessCtrExp";     // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ﾌﾟﾛｾｽ制御命令ｵﾌﾟｼｮﾝ
        public const string LimiterProcessingOfP_INForProcessCtrExp = "LimiterProcessingOfP_INForProcessCtrExp";         // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ﾌﾟﾛｾｽ制御命令ｵﾌﾟｼｮﾝ
        public const string HoldOutputOfP_INForProcessCtrExp = "HoldOutputOfP_INForProcessCtrExp";         // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ﾌﾟﾛｾｽ制御命令ｵﾌﾟｼｮﾝ
        public const string HoldOutputOfP_POINT1And2AndP_DUTYForProcessCtrExp = "HoldOutputOfP_POINT1And2AndP_DUTYForProcessCtrExp"; // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ﾌﾟﾛｾｽ制御命令ｵﾌﾟｼｮﾝ
        public const string ControlModeShiftToMANUALForProcessCtrExp = "ControlModeShiftToMANUALForProcessCtrExp";       // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ﾌﾟﾛｾｽ制御命令ｵﾌﾟｼｮﾝ
        public const string EventNoticeFunctionForProcessCtrExp = "EventNoticeFunctionForProcessCtrExp";         // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ﾌﾟﾛｾｽ制御命令ｵﾌﾟｼｮﾝ
        public const string HeadInOutNoOfEventNoticeForProcessCtrExp = "HeadInOutNoOfEventNoticeForProcessCtrExp";         // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ﾌﾟﾛｾｽ制御命令ｵﾌﾟｼｮﾝ
        public const string ConnectionNoOfEventNoticeForProcessCtrExp = "ConnectionNoOfEventNoticeForProcessCtrExp";     // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ﾌﾟﾛｾｽ制御命令ｵﾌﾟｼｮﾝ
        public const string PCSideNetworkNoOfEventNoticeForProcessCtrExp = "PCSideNetworkNoOfEventNoticeForProcessCtrExp"; // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ﾌﾟﾛｾｽ制御命令ｵﾌﾟｼｮﾝ
        public const string PCSideDesignationOfEventNoticeForProcessCtrExp = "PCSideDesignationOfEventNoticeForProcessCtrExp"; // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ﾌﾟﾛｾｽ制御命令ｵﾌﾟｼｮﾝ
        public const string PCSideStationNoOfEventNoticeForProcessCtrExp = "PCSideStationNoOfEventNoticeForProcessCtrExp"; // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ﾌﾟﾛｾｽ制御命令ｵﾌﾟｼｮﾝ
        public const string PCSideGroupNoOfEventNoticeForProcessCtrExp = "PCSideGroupNoOfEventNoticeForProcessCtrExp";     // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ﾌﾟﾛｾｽ制御命令ｵﾌﾟｼｮﾝ
        public const string LocalStationUseChannelOfNoticeEventForProcessCtrExp = "LocalStationUseChannelOfNoticeEventForProcessCtrExp";     // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ﾌﾟﾛｾｽ制御命令ｵﾌﾟｼｮﾝ
        public const string TrackingBlockNoForProcessCtrExp = "TrackingBlockNoForProcessCtrExp";      // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ﾌﾟﾛｾｽ制御命令ｵﾌﾟｼｮﾝ
        /// <summary>
        /// AutoScrollOpenBlock and SimpleDisplayDeviceLabelArea carry the process-control page
        /// comment but lack the ForProcessCtrExp suffix, so a search by that suffix misses them.
        /// </summary>
        public const string AutoScrollOpenBlock = "AutoScrollOpenBlock"; // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ﾌﾟﾛｾｽ制御命令ｵﾌﾟｼｮﾝ
        public const string SimpleDisplayDeviceLabelArea = "SimpleDisplayDeviceLabelArea"; // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ﾌﾟﾛｾｽ制御命令ｵﾌﾟｼｮﾝ
        public const string FreeSpaceOfLabelForCollectiveSetting = "FreeSpaceOfLabelForCollectiveSetting";   // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ﾗﾍﾞﾙ一括設定オプション
        public const string TargetFWVersionForCollectiveSetting = "TargetFWVersionForCollectiveSetting";     // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ﾗﾍﾞﾙ一括設定オプション
        public const string UpperLimitMessageForFBDSFC = "UpperLimitMessageForFBDSFC";       // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:FBD/LD・SFCオプション
        public const string MessagePasswordProtectedVisible = "MessagePasswordProtectedVisible"; // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:パスワード保護設定オプション
        public const string ShowConnectionSelectDialog = "ShowConnectionSelectDialog";       // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:接続先ユニット選択オプション
        public const string OnlineSkipProgramFbFunComparison = "OnlineSkipProgramFbFunComparison"; // プログラムオプション:オンライン：プログラム・FB/ファンクション比較部を省略
        public const string OptimizeProgramInConvertFXV = "OptimizeProgramInConvertFXV";                                   // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string DisplaySymbolicInfoWriteMode = "DisplaySymbolicInfoWriteMode";   // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:フローチャートオプション
        public const string LadderTextExportStepNo = "LadderTextExportStepNo";               // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:出力オプション
        /// <summary>
        /// Same value as DiagramInputLabelUseAssignedDevice above, so the two constants are one key
        /// under two names despite their different page comments.
        /// </summary>
        public const string LadderInputLabelUseAssignedDevice = "InputLabelUseAssignedDevice"; // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:梯子図診断オプション
        public const string ReferAssignedDeviceComment = "ReferAssignedDeviceComment";       // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:梯子図診断オプション
        public const string AutoScaleFontSize = "AutoScaleFontSize";                         // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:CADｵﾌﾟｼｮﾝ
        public const string LabelNameDisplaySetting = "LabelNameDisplaySetting";             // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ラベル名称表示設定オプション
        /// <summary>
        /// The value keeps the spelling Hierarychy.
        /// </summary>
        public const string ItemNameShowInHierarychyArea = "ItemNameShowInHierarychyArea";   // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ツリー表示項目設定オプション
        public const string StopMonitorForBuild = "StopMonitorForBuild";                     // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:オプション
        public const string LabelDisplayHierarchicalViewForm = "LabelDisplayHierarchicalViewForm";        // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:オプション
        public const string LabelDisplayHierarchicalViewFormCustomRule = "LabelDisplayHierarchicalViewFormCustomRule";        // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:オプション
        public const string EditMelsapLComment = "EditMelsapLComment";                       // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:オプション
        /// <summary>
        /// Has no page comment; its value equals the identifier.
        /// </summary>
        public const string ParamDoubleClickMode = "ParamDoubleClickMode";
        /// <summary>
        /// The six Program_Structure_Data_ keys share the ProgramStructureData value prefix and one
        /// page comment. Program_Structure_Hold_Parts_Position after them is a separate key whose
        /// value starts only with ProgramStructure.
        /// </summary>
        public const string Program_Structure_Data_UnrelatedProgramBlock = "ProgramStructureDataUnrelatedProgramBlock"; // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ﾌﾟﾛｸﾞﾗﾑ構成:参照関係保持部品
        public const string Program_Structure_Data_UnrelatedFunctionBlock = "ProgramStructureDataUnrelatedFunctionBlock";// ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ﾌﾟﾛｸﾞﾗﾑ構成:参照関係保持部品
        public const string Program_Structure_Data_UnrelatedFunction = "ProgramStructureDataUnrelatedFunction"; // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ﾌﾟﾛｸﾞﾗﾑ構成:参照関係保持部品
        public const string Program_Structure_Data_UnregisteredPrg = "ProgramStructureDataUnregisteredPrg"; // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ﾌﾟﾛｸﾞﾗﾑ構成:参照関係保持部品
        public const string Program_Structure_Data_UnusedFbFun = "ProgramStructureDataUnusedFbFun"; // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ﾌﾟﾛｸﾞﾗﾑ構成:参照関係保持部品
        public const string Program_Structure_Data_MakerFbFun = "ProgramStructureDataMakerFbFun"; // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ﾌﾟﾛｸﾞﾗﾑ構成:参照関係保持部品
        public const string Program_Structure_Hold_Parts_Position = "ProgramStructureHoldPartsPosition"; // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ﾌﾟﾛｸﾞﾗﾑ構成:参照関係保持部品格納位置
        /// <summary>
        /// These three keys carry the same page comment as Program_Structure_Hold_Parts_Position,
        /// although their values start with Show rather than ProgramStructure.
        /// </summary>
        public const string Show_Confirmation_Message_When_Delete_Parts = "ShowConfirmationMessageWhenDeleteParts"; // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ﾌﾟﾛｸﾞﾗﾑ構成:参照関係保持部品格納位置
        public const string Show_Message_When_Paste_Block = "ShowMessageWhenPasteBlock"; // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ﾌﾟﾛｸﾞﾗﾑ構成:参照関係保持部品格納位置
        public const string Show_Confirmation_Message_When_Edit_Label = "ShowConfirmationMessageWhenEditLabel"; // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ﾌﾟﾛｸﾞﾗﾑ構成:参照関係保持部品格納位置
        public const string Check_AnyType_Label = "CheckAnyTypeLabel";                       // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:ﾗﾍﾞﾙd一括設定:開始前にANY型ラベルチェック
        public const string SfcTransitionAutoSetting = "SfcTransitionAutoSetting";           // ﾌﾟﾛｼﾞｪｸﾄｵﾌﾟｼｮﾝ:SFCの図のTRANSITION自動設定
    }
}
#endregion

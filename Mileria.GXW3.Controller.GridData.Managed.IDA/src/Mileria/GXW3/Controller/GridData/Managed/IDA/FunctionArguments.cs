/*
 * Numeric codes that name operation kinds, merge state, result status and display modes. Each
 * FunctionId enum follows one pattern: a Start member at 0, the real codes from 1 upward with no
 * gaps, and an End member one past the last code. A valid code therefore lies strictly between
 * Start and End, and adding a code means moving End up by one. Result uses 0 for success.
 */
namespace Mileria.GXW3.Controller.GridData.Managed.IDA
{
    public enum FunctionId_Check
    {
        Check_Cell_InputChar = 2,
        Check_Cell_InputRange = 3,
        Check_End = 4,
        Check_File_Version = 1,
        Check_Start = 0
    }

    public enum FunctionId_Clear
    {
        Clear_DataElemClipboard = 1,
        Clear_End = 2,
        Clear_Start = 0
    }

    public enum FunctionId_Create
    {
        Create_End = 4,
        Create_Item = 3,
        Create_Root = 1,
        Create_Start = 0,
        Create_Tree = 2
    }

    /// <summary>
    /// The members are listed out of numeric order. Only the values count, and 1–11 are the real
    /// edit codes.
    /// </summary>
    public enum FunctionId_Edit
    {
        Edit_CopyDataElem = 8,
        Edit_Default = 4,
        Edit_Delete = 3,
        Edit_DeleteDataElem = 7,
        Edit_End = 12,
        Edit_InitializeDataElem = 6,
        Edit_InsertDataElem = 5,
        Edit_Paste = 2,
        Edit_PasteDataElem = 9,
        Edit_PasteInsertDataElem = 10,
        Edit_Set = 1,
        Edit_Start = 0,
        Edit_RequestRedo = 11
    }

    /// <summary>
    /// The members are listed out of numeric order. Real codes run 1–0x1a, and End is 0x1b.
    /// </summary>
    public enum FunctionId_Get
    {
        Get_Cell = 7,
        Get_CellHelpInfo = 0x13,
        Get_CellList = 5,
        Get_ArgumentList = 9,
        Get_CheckBoxMode = 0x19,
        Get_ChgDataIndexNum = 0x12,
        Get_DataIndexNum = 0x10,
        Get_End = 0x1b,
        Get_Format = 3,
        Get_GridDataNum = 10,
        Get_HasPathDataFlg = 0x15,
        Get_InputLength = 0x17,
        Get_InputRange = 0x16,
        Get_ItemList = 4,
        Get_JumpPos = 13,
        Get_RootPosition = 20,
        Get_Start = 0,
        Get_State_Clipboard = 2,
        Get_State_DataElemClipBoard = 12,
        Get_State_Edit = 1,
        Get_SubDataNumByPosition = 0x11,
        Get_UpdateCellList = 6,
        Get_UpdateDisplayRange = 15,
        Get_UpdateDisplayList = 14,
        Get_ViewTypeList = 0x18,
        Get_PathElementRange = 11,
        Get_CellValue = 8,
        Get_CanUndoRedo = 0x1a
    }

    public enum FunctionId_Initialize
    {
        Initialize_All = 1,
        Initialize_End = 3,
        Initialize_Start = 0,
        Initialize_SelectView = 2
    }

    public enum FunctionId_Order
    {
        Order_Col_MovePosition = 1,
        Order_End = 2,
        Order_Start = 0
    }

    public enum FunctionId_Register
    {
        Register_End = 2,
        Register_Event = 1,
        Register_Start = 0
    }

    public enum FunctionId_Show
    {
        Show_Dialog = 1,
        Show_End = 2,
        Show_Start = 0
    }

    public enum FunctionId_Terminate
    {
        Terminate_All = 1,
        Terminate_End = 2,
        Terminate_Start = 0
    }

    public enum FunctionId_Update
    {
        Update_End = 4,
        Update_MaxDataNum = 1,
        Update_MultiCommentSetting = 2,
        Update_Start = 0,
        Update_ItemStatusAll = 3
    }

    /// <summary>
    /// NO_MERGE is 0, and MERGE_START, MERGE_MID and MERGE_END take 1, 2 and 3 in that order.
    /// </summary>
    public enum MergeStatus
    {
        MERGE_END = 3,
        MERGE_MID = 2,
        MERGE_START = 1,
        NO_MERGE = 0
    }

    /// <summary>
    /// Result_Error_Success is 0, so success can be tested against zero. The error codes fill 1
    /// through 0x22 with each value used once, and Result_Error_End is 0x23.
    /// </summary>
    public enum Result
    {
        Result_Error_Argument = 5,
        Result_Error_DataAccess = 0x18,
        Result_Error_DataCorruption = 0x17,
        Result_Error_DataNotFound = 0x16,
        Result_Error_DataNumOver = 0x22,
        Result_Error_DataSize = 0x15,
        Result_Error_End = 0x23,
        Result_Error_Exception = 1,
        Result_Error_FileCorruption = 0x13,
        Result_Error_FileNotFound = 0x12,
        Result_Error_FileOpen = 20,
        Result_Error_FunctionDefinition = 0x21,
        Result_Error_IfDefininiton = 0x20,
        Result_Error_Internal = 4,
        Result_Error_Interface = 3,
        Result_Error_FileSize = 0x11,
        Result_Error_InputChar = 0x1c,
        Result_Error_InputDecimalLengthOver = 30,
        Result_Error_InputIncrement = 0x1a,
        Result_Error_InputLength = 0x1b,
        Result_Error_InputRange = 0x19,
        Result_Error_InputValues = 0x1d,
        /// <summary>
        /// The five file-version results sit together at 12 through 16.
        /// </summary>
        Result_Error_FileVersion_Invalid = 0x10,
        Result_Error_FileVersion_MajorOld = 15,
        Result_Error_FileVersion_MajorNew = 14,
        Result_Error_FileVersion_MinorOld = 13,
        Result_Error_FileVersion_MinorNew = 12,
        Result_Error_NotAnalyzed = 9,
        Result_Error_NotCreated = 8,
        Result_Error_NotInitialized = 7,
        Result_Error_NotRegistered = 10,
        Result_Error_NotSupported = 11,
        Result_Error_Success = 0,
        Result_Error_TimeOut = 6,
        Result_Error_VariableDefinition = 0x1f,
        Result_Error_Memory = 2
    }

    /// <summary>
    /// ShowMode_Detail is 0, so a ShowMode field that was never assigned reads as the detailed
    /// mode.
    /// </summary>
    public enum ShowMode
    {
        ShowMode_Detail = 0,
        ShowMode_Simple = 1
    }

    /// <summary>
    /// STATUS_ALWAYS_SHOW is 0 and is therefore the default of a ShowType field. The five values
    /// cover 0 through 4 but are listed out of numeric order, so rely on the values and not on
    /// member position.
    /// </summary>
    public enum ShowType
    {
        STATUS_ALWAYS_HIDE = 4,
        STATUS_ALWAYS_SHOW = 0,
        STATUS_ALWAYS_SHOW_CANT_SELECT = 3,
        STATUS_DEFAULT_HIDE = 2,
        STATUS_DEFAULT_SHOW = 1
    }
}

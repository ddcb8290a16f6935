// Written from its callers: the ladder editor's application error, raised with one of these codes and
// shown by LDEditorErrorMessage, which maps each code to its message.
using System;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception
{
    /// <summary>
    /// アプリケーション例外
    /// </summary>
    [Serializable]
    sealed class LDApplicationException
        : Mileria.GXW3.Exception.Managed.Gxw3ApplicationException
    {
        #region enum

        /// <summary>
        /// エラーコード
        /// </summary>
        internal enum ErrorCode
        {
#pragma warning disable 1591
            /// <summary>
            /// Every member has an explicit value, running 0 to 174 with no gaps and no repeats, so
            /// reordering the lines changes nothing, but a new member needs the next unused number,
            /// 175. C# accepts two names with one value, and such names could not be told apart
            /// once stored as a code. Value 0 is also the enum's default, so an ErrorCode that was
            /// never assigned reads as CANT_EXEC_CELL_ERROR.
            /// </summary>
            CANT_EXEC_CELL_ERROR = 0,
            CIRCUIT_ELEMENT_UNEDITABLE = 1,
            CANT_SHOW_LINE_DLG_ERROR = 2,
            /// <summary>
            /// CIRCUIT_ELEMENT_UNEDITABLEEND (3) is a code of its own, apart from
            /// CIRCUIT_ELEMENT_UNEDITABLE (1); related codes follow at 27, 31, 125 and 126, with
            /// 115 spelled Circuit_Element_UneditableDummy in mixed case, so they do not form one
            /// numeric range.
            /// </summary>
            CIRCUIT_ELEMENT_UNEDITABLEEND = 3,
            CANT_INSERT_COL_ERROR = 4,
            CANT_SHOW_DEVICECOMMENT_DLG_ERROR = 5,
            /// <summary>
            /// Codes 6 to 14 are the CANT_COPYPASTE_ codes, but two more sit at 55 and 56, so a
            /// test on the range 6 to 14 would miss them.
            /// </summary>
            CANT_COPYPASTE_CELL_ERROR = 6,
            CANT_COPYPASTE_ENDCELL_ERROR = 7,
            CANT_COPYPASTE_STATEMENT_SELECT_ERROR = 8,
            CANT_COPYPASTE_PISTATEMENT_RANGE_SELECT_ERROR = 9,
            CANT_COPYPASTE_NOTE_RANGE_SELECT_ERROR = 10,
            CANT_COPYPASTE_LDBLOCK_NUMOVER = 11,
            CANT_COPYPASTE_PISTATEMENT_SINGLE_SELECT_ERROR = 12,
            CANT_COPYPASTE_NOTE_SINGLE_SELECT_ERROR = 13,
            CANT_COPYPASTE_SRC_WRAP_SYMBOL_ERROR = 14,
            COIL_EMPTY_STRING = 15,
            STATEMENTNOTEEDIT_SFC_UNEDITABLE = 16,
            INVALID_SELECT_RANGE_DELETE_WRAPSYMBOL = 17,
            INVALID_INSTRUCTION_OR_DEVICE_NAME = 18,
            /// <summary>
            /// Names here mix upper case and mixed case (Device_range_Error, Same_Statement_Error);
            /// C# names are case-sensitive, so each must be written exactly as declared.
            /// </summary>
            Device_range_Error = 19,
            Same_Statement_Error = 20,
            Wrap_Range_OverFlow_Error = 21,
            UNEDITABLE_VLINE_ERROR = 22,
            UNEDITABLE_EQUIPMENT_NAME = 23,
            Cant_Edit_Note = 24,
            Paste_Pointer_To_Circuit = 25,
            UnCopy_Cell = 26,
            CIRCUIT_ELEMENT_UNEDITABLEIST_WRAPPED_BLOCK = 27,
            CANT_IST_ON_INSERT_COL = 28,
            CANT_IST_ON_INSERT_VLINE = 29,
            CANT_IST_ON_INSERT_HLINE = 30,
            CIRCUIT_ELEMENT_UNEDITABLERANGE = 31,
            /// <summary>
            /// The two SPRIT_PROGRAM codes at 32 and 33 and the two MAXIMUM_SPRIT_PROGRAM codes at
            /// 34 and 35 form one run; 34 and 35 differ only in ending IN_PROGRAM or IN_PROJECT.
            /// </summary>
            SPRIT_PROGRAM_EMPTY_STRING = 32,
            SPRIT_PROGRAM_DUPRICATION_NAME = 33,
            MAXIMUM_SPRIT_PROGRAM_OVER_IN_PROGRAM = 34,
            MAXIMUM_SPRIT_PROGRAM_OVER_IN_PROJECT = 35,
            StatmentNote_Line_MaxOver = 36,
            SECTTIONSTATEMENT_MAXOVER = 37,
            STATEMENTNOTEDLG_PI_MAXOVER = 38,
            CANT_FUN_IN_FBPROGRAM = 39,
            CANT_TRAN_IN_FBPROGRAM = 40,
            CANT_ACTION_IN_INSTRUCTION = 41,
            CANT_TRAN_IN_INSTRUCTION = 42,
            CONVERT_LABEL_ERROR = 43,
            Pou_Delete_Cols_Error = 44,
            Fb_Circular_Reference_Error = 45,
            /// <summary>
            /// Section_Statement codes are spread over 46, 50, 52, 88, 89, 132 to 135 and 145, so
            /// they can only be matched member by member; 46 Section_Statement_Same_Name_Error and
            /// 134 Section_Statement_Same_Error are different codes.
            /// </summary>
            Section_Statement_Same_Name_Error = 46,
            Statement_Ittai_Start_With_Semicolon = 47,
            Paste_Undefine_FB = 48,
            Paste_Undefine_Function = 49,
            Section_Statement_In_LimitedShow = 50,
            Line_VLine_Max_Error = 51,
            Section_Statement_In_SFC = 52,
            Illigal_UnitFB_Open = 53,
            Error_In_FB_Paste = 54,
            CANT_COPYPASTE_RIGHTLINE_OVER_ERROR = 55,
            CANT_COPYPASTE_RIGHTLINE_OVER_NOTRANSLATED_ERROR = 56,
            Error_Out_Of_Memory_Paste = 57,
            CANT_IST_IST_ALREADY_EXIST = 58,
            Error_Not_Found_FbFun_Define = 59,
            CANT_WRITE_HLINE = 60,
            CANT_WRITE_VLINE = 61,
            /// <summary>
            /// CANT_CONTINUEPASTE_ codes run 62 to 67 and recur at 82, 83 and 87, while
            /// FAILED_CONTINUEPASTE_ takes 68 and 69 between them.
            /// </summary>
            CANT_CONTINUEPASTE_INVALID_IMAGE = 62,
            CANT_CONTINUEPASTE_NOT_SEQUENTIAL = 63,
            CANT_CONTINUEPASTE_INVALID_CONTINUENUM = 64,
            CANT_CONTINUEPASTE_DUPLICATE_COIL = 65,
            CANT_CONTINUEPASTE_RIGHTPASTE_POINTER = 66,
            CANT_CONTINUEPASTE_INVALID_INCREMENTNUM = 67,
            FAILED_CONTINUEPASTE_FAILED_INCREMENT = 68,
            FAILED_CONTINUEPASTE_INVALID_INSTRUCTION = 69,
            /// <summary>
            /// COMFIRM_CONTINUEPASTE_ codes are 70 to 76, 79, 80, 86, 116 and 121 to 124; the
            /// COMFIRM_BLOCK_CONTINUEPASTE_ codes sit at 117 to 119, with BREAK_CONTINUEPASTE at
            /// 120 between the two groups.
            /// </summary>
            COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_INVASION_AUTOAREA = 70,
            COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_NO = 71,
            COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_BITNO = 72,
            COMFIRM_CONTINUEPASTE_OUTOF_INSTRUCTION = 73,
            COMFIRM_CONTINUEPASTE_OUTOF_RIGHT = 74,
            COMFIRM_CONTINUEPASTE_OUTOF_WRAPSYMBOL = 75,
            COMFIRM_CONTINUEPASTE_MISMATCH_DATATYPE = 76,
            NOT_EXISTS_FBINSTANCE_IN_GLOBALLABEL = 77,
            NOT_EXISTS_FBINSTANCE_IN_LOCALLABEL = 78,
            COMFIRM_CONTINUEPASTE_OUTOF_MEMBER = 79,
            COMFIRM_CONTINUEPASTE_NO_FBDATA = 80,
            Note_Max_Over_Error = 81,
            CANT_CONTINUEPASTE_LDBLOCK_NUMOVER = 82,
            CANT_CONTINUEPASTE_ISTCELL = 83,
            NOT_EXISTS_LAST_EMPTY_ROW_IN_LOCALLABEL = 84,
            NOT_EXISTS_LAST_EMPTY_ROW_IN_GLOBALLABEL = 85,
            COMFIRM_CONTINUEPASTE_NO_UNDODATA = 86,
            CANT_CONTINUEPASTE_RIGHTLINE_OVER_ERROR = 87,
            Section_Statement_AllSpace_Error = 88,
            Section_Statement_Changingline_Error = 89,
            /// <summary>
            /// Codes 90 to 93 come in two pairs, NOT_SELECT_ and INCLUDE_SOME_, each with a
            /// NOP_TEMPORARAY and a CIRCUIT_BLOCK ending.
            /// </summary>
            NOT_SELECT_NOP_TEMPORARAY = 90,
            NOT_SELECT_CIRCUIT_BLOCK = 91,
            INCLUDE_SOME_NOP_TEMPORARAY = 92,
            INCLUDE_SOME_CIRCUIT_BLOCK = 93,
            NOT_CONTINUITY_CIRCUIT_BLOCK = 94,
            INCLUDE_NOT_TRANSLATED_CIRCUIT_BLOCK = 95,
            SELECT_UPPER_LIMIT_CIRCUIT_BLOCK = 96,
            INCLUDE_SETTED_POINTER_CIRCUIT_BLOCK = 97,
            INPUT_UNDEFINED_POINTER_NAME = 98,
            LAST_BLOCK_IS_STATEMENT = 99,
            LAST_BLOCK_IS_DISPLAYRANGE = 100,
            /// <summary>
            /// FAULT_SAVE_HTML (101) and FAULT_SAVE_MONITOR_HTML (114) are separate codes, and the
            /// FAULT_EXPORT_HTML_ codes are 102 to 104 plus 173.
            /// </summary>
            FAULT_SAVE_HTML = 101,
            FAULT_EXPORT_HTML_UNCOMPILED = 102,
            FAULT_EXPORT_HTML_MONITORED = 103,
            FAULT_EXPORT_HTML_LONGPATH = 104,
            /// <summary>
            /// All nine GENERATE_FB_ codes form one unbroken run, 105 to 113.
            /// </summary>
            GENERATE_FB_NOT_ROWS_SELECTED = 105,
            GENERATE_FB_IN_FUN_PROGRAM = 106,
            GENERATE_FB_IN_SFCTRANSITION = 107,
            GENERATE_FB_PROGRAM_NOT_COMPILED = 108,
            GENERATE_FB_LOCALLABEL_OVER_COUNT = 109,
            GENERATE_FB_NOT_TARGET_BLOCK = 110,
            GENERATE_FB_SAFETY_POU = 111,
            GENERATE_FB_END_BLOCK = 112,
            GENERATE_FB_FAIL = 113,
            FAULT_SAVE_MONITOR_HTML = 114,
            Circuit_Element_UneditableDummy = 115,
            COMFIRM_CONTINUEPASTE_OUTOF_ARRAY_DIMENSIONS = 116,
            COMFIRM_BLOCK_CONTINUEPASTE_OUTOF_DEVICE_NO = 117,
            COMFIRM_BLOCK_CONTINUEPASTE_OUTOF_DEVICE_BITNO = 118,
            COMFIRM_BLOCK_CONTINUEPASTE_OUTOF_ARRAY_DIMENSIONS = 119,
            BREAK_CONTINUEPASTE = 120,
            COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_RANGE = 121,
            COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_INDEX = 122,
            COMFIRM_CONTINUEPASTE_OUTOF_LABEL = 123,
            COMFIRM_CONTINUEPASTE_OUTOF_ARRAY = 124,
            CIRCUIT_ELEMENT_UNEDITABLEIST = 125,
            CIRCUIT_ELEMENT_UNEDITABLE_NOTE = 126,
            INVALID_INSTRUCTION_NAME = 127,
            DATABASE_OPERATION_FAILED = 128,
            ABNORMAL_REDO_LIST = 129,
            MEMENTO_REDO_OPERATION_FAILED = 130,
            CANT_EDIT_END_CELL_ERROR = 131,
            Section_Statement_Colon_Error = 132,
            Section_Statement_End_Error = 133,
            Section_Statement_Same_Error = 134,
            Section_Statement_StringCounts_Over = 135,
            CANT_MONITOR_VALUE = 136,
            CANT_MONITOR_VALUE_SPECIFIED_PROGRAMMONITOR_SAFETY = 137,
            PLATFORM_ADAPTER_ERROR = 138,
            Not_Set_Cmnt_Data = 139,
            UNEDITABLE_HIDE_BLOCK = 140,
            NOTE_ON_INLINEST_ERROR = 141,
            CANT_WRITE_TO_DEVICE_COMMENT = 142,
            MAXIMUM_COMMENT_LENGTH_OVER = 143,
            Statement_Max_Over_Error = 144,
            Section_Statement_Max_Over_Error = 145,
            Cant_Input_Nop_Error = 146,
            CANT_SFCTRAN_IN_FUNPROGRAM = 147,
            UNDEFINED_FUNDEFINE_NAME = 148,
            UNDEFINED_FBDEFINE_NAME = 149,
            CANT_SFCTRAN_IN_FBPROGRAM = 150,
            FB_PROGRAM_UNUSED_INSTRUCTION = 151,
            STATEMENT_RESERVE_WORDS_ERROR = 152,
            CANT_FBINSTANCE_IN_FBPROGRAM = 153,
            MAXIMUM_PROGRAM_CAPACITY_OVER = 154,
            CANT_INSERTIST_IN_WRAPPED_BLOCK = 155,
            CANT_INSERTIST_IN_BRANCH_BLOCK = 156,
            CANT_UPDATEIST_IN_IST_BLOCK = 157,
            OVERLAP_COILS_ERROR = 158,
            INVALID_INSTRUCTION_NAME_OUTPUT = 159,
            INVALID_COMBINATION_INSTRUCTION_AND_DEVICE = 160,
            DEVICE_NAME_EMPTY_STRING = 161,
            CANT_INSERTCOL_IN_FBBLOCK = 162,
            FBINSTANCE_NAME_EMPTY_STRING = 163,
            /// <summary>
            /// Codes 163 to 167 all concern the FB instance name: empty string, INVLID name,
            /// overlap, over length and reserve words.
            /// </summary>
            INVLID_FBINSTANCE_NAME = 164,
            OVERLAP_FBINSTANCE_NAME = 165,
            MAXIMUM_FBINSTANCE_NAME_OVER_LENGTH = 166,
            FBINSTANCE_RESERVE_WORDS_ERROR = 167,
            UNDEFINED_FBDEFINE_IMAGE_DATA = 168,
            CANT_FUN_RESURSION = 169,
            INVALID_INSTRUCTION_IN_FUN = 170,
            UNDEFINED_FUNDEFINE_IMAGE_DATA = 171,
            INVALID_INPUT_WORDS = 172,
            FAULT_EXPORT_HTML_PRECONDITION = 173,
            /// <summary>
            /// CANT_START_MONITOR holds the highest value, 174; the other monitor codes,
            /// CANT_MONITOR_VALUE and its safety variant, are 136 and 137.
            /// </summary>
            CANT_START_MONITOR = 174
#pragma warning restore 1591
        }
        #endregion

        #region constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        internal LDApplicationException(ErrorCode errorCode)
        {
            // Code is declared new, so it hides an inherited Code instead of overriding it: a
            // caller holding this object through a base-class reference reads that inherited
            // member, which this constructor does not set, and only a reference typed as
            // LDApplicationException sees errorCode. The private setter means the code can change
            // only inside this class.
            Code = errorCode;
        }
        #endregion

        #region property

        /// <summary>
        /// エラーコード
        /// </summary>
        internal new LDApplicationException.ErrorCode Code { get; private set; }
        #endregion
    }
}

namespace Mileria.GXW3.Utility.Managed.ImportExport
{
    public enum ImportErrorCode
    {
        /// <summary>
        /// Success must stay 0. Every other member takes its value from its position, so inserting
        /// or reordering members shifts the numeric codes of every later member. Anything that
        /// stores or compares these codes as numbers would then misread them.
        /// </summary>
        Success = 0,

        Error_Command_Device_Out_Of_Range,		//!< ワク外デバイスエラー 命令
        Error_Command_Device_Several_Causes,		//!< デバイス-複数の原因で解釈出来ないステートメントエラー 命令
        Error_Command_Invalid_Instruction,		//!< 解釈不能な命令エラー 命令
        Error_Command_Invalid_Instruction_Or_Device,		//!< 命令が認識出来ないかデバイスが認識出来ないエラー 命令
        Error_Command_Invalid_Number_Of_Arguments,		//!< 引数の数が不適切です。エラー 命令
        Error_Command_Sfc,		//!<  SFC関連命令エラー
        Error_Device_Invalid_Instruction,		//!< 接点命令が認識出来ないエラー デバイス
        Error_Device_No_Instruction,		//!< 命令なしエラー デバイス
        Error_FbFun_EnEno_Invalid,		//!< EN(ENO)ファンクションをグリッドで書いているエラー
        Error_FbFun_InputGrid_Label_Multi_Used,		//!< 入力ラベル複数出現エラー
        Error_FbFun_InputParam_Undefined_Label_Move,		//!< 入力パラメータ未定義ラベルMOVEエラー
        Error_FbFun_InputParam_Undefined_Label_Out,		//!< 入力パラメータ未定義ラベル OUTエラー
        Error_FbFun_Invalid_Block,		//!< ファンクションブロック関連エラー
        Error_FbFun_Invalid_Instruction,		//!< FB/FUNステートメント内の命令の構造エラー
        Error_FbFun_Invalid_Instruction_Stb_Mc_Mcr,		//!< FB/FUNステートメント内のSTB/MC/MCRの位置エラー
        Error_FbFun_Label_DataType_Unsupport,		//!< 使用できないデータ型のラベル
        Error_FbFun_Label_Used,		//!< ラベル複数出現エラー
        Error_FbFun_Name_GenericFbFun_SameName_DifferentParameter,		//!< ジェネリック(FB/FUN)で同名で異なる引数リストのエラー
        Error_FbFun_Name_InvalidChar,		//!< FB/FUN名エラー
        Error_FbFun_Note_In_InputGrid,		//!< 入力グリッド内コメントエラー
        Error_FbFun_OutputGrid_Label_Multi_Used,		//!< 出力ラベル複数出現エラー
        Error_FbFun_OutputParam_Undefined_Label_Ld,		//!< 出力パラメータ未定義ラベル LDエラー
        Error_FbFun_OutputParam_Undefined_Label_Move, //!< 出力パラメータ未定義ラベル MOVEエラー
        Error_FbFun_ParamterCount_Over,		//!< パラメータ数オーバーエラー
        Error_FbFun_Paramter_Sort,		//!< パラメータ不整合エラー
        Error_FbFun_Pointer,		//!< ポインタ無しエラー
        Error_FbFun_Skip,		//!< 入力グリッドのラベルがSKIPエラー
        Error_FbFun_Statement_In_Block,		//!< ファンクションブロック矩形内のステートメントエラー
        Error_FbFun_TransitionZoom,		//!< 矩形回路中のステートメントの出力に以降の段がスキップするようなステートメントを書いているエラー
        Error_Fb_Circular_Reference,		//!< FBブロック循環参照エラー
        Error_Fun_FbBlockStart,		//!< ブロック生成時のFUNエラー
        Error_Fun_ReturnValue_Invalid,		//!< 戻り値が不正
        Error_InlineST_Format,		//!< InlineSTステートメントが記述されているエラー
        /// <summary>
        /// The limit is 100 bytes per line, and newline characters count toward it.
        /// </summary>
        Error_InlineST_Length_Over,		//!< InlineSTの改行文字を含む行長が100byteを超えている
        Error_InlineST_No_Data,		//!< InlineSTデータ無しエラー
        Error_InlineST_No_Instruction,		//!< InlineST回路に命令がないエラー
        /// <summary>
        /// The limit is at most 64 InlineST blocks.
        /// </summary>
        Error_InlineST_Number_Over,		//!< InlineSTブロックの数が64を超えている
        Error_InlineST_Number_Used,		//!< InlineSTブロックの番号の指定が重複している
        Error_Invalid_Circuit,		//!< 理解出来ない回路エラー 回路全体
        Error_Note_Both_Device_And_Note,		//!< コメント属性ファイルとデバイスコメント設定エラー
        Error_Note_Both_Instruction_And_Note,		//!< 命令列のステートメントにコメントを指定したエラー
        Error_Note_Mixed_PIStatement_Note,		//!< 命令列ではないステートメントの構造とコメントが混在したエラー
        Error_Note_Mixed_Statement_Note,		//!< ラダーのステートメントの構造とコメントが混在したエラー
        Error_Note_No_Instruction,		//!< 命令のないコメントエラー
        Error_Note_Statement_Mixed_PIStatement_Note,		//!< ラダーと命令列の構造の終了部とコメント(;で始まる)の混在
        Error_Note_Statement_Mixed_PIStatement_Statement,		//!< ラダーと命令列の構造の終了部とラダー(;で始まる)の混在
        Error_Note_Statement_Mixed_Statement_Note,		//!< ラダーの構造とコメント(;で始まる)の混在
        Error_Note_Statement_Mixed_Statement_PIStatement_Note,		//!< ラダーと命令列の構造の終了部(;で始まる)とコメントの混在
        Error_Output_ErrorCount_Over,		//!< ログエラー出力数オーバエラー
        Error_Output_WarningCount_Over,		//!< ログ警告出力数オーバエラー
        Error_PIStatement_Both_Instruction_And_PIStatement,		//!< ラダーと命令列の構造のエラー (命令とラダーと命令列の構造の指定エラー)
        Error_PIStatement_Mixed_PIStatement_Device,		//!< 命令列とラダーで同一行に記述している
        Error_PIStatement_Mixed_PIStatement_Note,		//!< 命令列と(コメントの)ラダー構造をステートメント行に混在させている
        Error_PIStatement_Mixed_Statement_PIStatement,		//!< ラダー中の命令列の構造のステートメントエラー
        Error_PIStatement_No_Instruction,		//!< ラダーと命令列の構造の命令なしエラー
        Error_Program_Capacity_Over,		//!< プログラム容量エラー 回路全体
        Error_Statement_Mixed_Statement_Device,		//!< ラダーステートメントと命令列、入出力ステートメントが混在したエラー
        Error_Statement_Section_Blank,		//!< ブロック名の先頭に空白がついているエラー
        Error_Statement_Section_In_Zoom,		//!< ブロック名が矩形内にあるエラー
        Error_Statement_Section_Used,		//!< 同一のブロック名が出現したエラー
        Error_Statement_Startwith_Semicolon,		//!< ";"から始まるステートメントエラー
        /// <summary>
        /// Members from here to Unknown are warnings, while those above are errors. The prefix, not
        /// the value, separates the two groups.
        /// </summary>
        Warning_Command_Invalid,		//!< 構造物の中にないワイヤエラー(遷移構造物入力中の命令警告)
        Warning_Device_SingleQuotation_To_DoubleQuotation,		//!< シングルクテーション内の文字列をダブルクワォーテーションに変換の警告
        /// <summary>
        /// The title limit is 32 bytes.
        /// </summary>
        Warning_InlineST_Title_Length_Over,		//!< InlineSTブロックのタイトルが32バイトを超過している
        Warning_Note_Invalid_Instruction,		//!< 不正な命令のコメント行警告
        Warning_Note_Length_Over,		//!< コメント長オーバー警告
        Warning_Note_Length_Over_GXW2,		//!< コメント長オーバーGXW2警告
        Warning_Statement_Length_Over,		//!< ステートメント長オーバー警告
        Warning_Statement_Length_Over_GXW2,		//!< ステートメント長オーバーGXW2のワーニング
        Warning_Statement_Section_Length_Over,		//!< ステートメント長オーバー
        /// <summary>
        /// Unknown takes the last position, so its value grows whenever a member is added before
        /// it.
        /// </summary>
        Unknown,
        Error_FbFun_Note_In_OutputGrid,		// A note (comment) written in an FB/FUN's output grid; added at the end
        // The ladder editor's CSV import (089) reports these: a row after the END step, an FB block in a
        // function or a transition program, an operand that is neither label nor device; added at the end
        EXIST_FBEN,
        FB_IN_FUN,
        FB_IN_TRANSITION,
        CONVERT_POINTER_ERR,
        // The ladder editor's output list (089) has a message for each of these import and export codes
        // of its ladder source and engineering tool formats; added at the end
        LadSourceNoElemError,
        LadSourceNoCurrentSource,
        LadSourceDupRungNumberError,
        LadSourceRungDescError,
        LadSourceDupGotoLabelError,
        LadSourceSectionNumberError,
        LadSourceCommentError,
        LadSourceSectionCommentError,
        LadSourceBranchConnectError,
        LadSourceMarkError,
        LadSourceLineMarkError,
        LadSourceCoilError,
        LadSourceOutputFunctionError,
        LadSourceEndNopError,
        LadSourceRungInstError,
        LadSourceGotoPairError,
        LadSourceGotoLabelNumberError,
        LadSourceGotoLabelSectionError,
        LadSourceNotGotoLabelDescError,
        LadSourceSectionBodyDescPairError,
        LadSourceSectionBodyStackError,
        LadSourceOldGXDevelopError,
        LadSourceUnknownInstructionError,
        LadSourceDuplicateCheckFunctionError,
        LadSourceErrorWindow,
        LadSourceLongRung,
        LadSourceOverBranchLimitError,
        LadSourceOverInputLimitError,
        LadSourceOverLabelDescLimitError,
        LadSourceOverLabelUseLimitError,
        LadSourceDevicePointerError,
        LadSourceIncompletePointerError,
        LadSourceNoCrlfError,
        LadSourceDocLadErrorAtNetwork,
        LadSourceNoSection,
        LadSourceIncorrectFunctionPointerError,
        LadSourceMisAlignErrorMessage,
        LadSourceUsingDefaultNameWarning,
        LadSourceRungCountOverErrorMessage,
        FileOpenError,
        EngineeringToolExportSourceNoElemError,
        EngineeringToolExportSourceStackError,
        EngineeringToolExportSourceInstructionRungError,
        EngineeringToolExportSourceCoilError,
        EngineeringToolExportSourceFunctionError,
        EngineeringToolExportSourceOutputJumpPairError,
        EngineeringToolExportSourceFromToLabelPairError,
        EngineeringToolExportSourceLDJumpInstructionError,
        EngineeringToolExportSourceLDJumpLabelError,
        EngineeringToolExportSourceJumpRungOverlapError,
        EngineeringToolExportSourceDefineFunctionCheckFunctionError,
        EngineeringToolOutputQuotaConstraintError,
        FromToRungOutputJumpRungDisAgreeError,
        EngineeringToolExportSourceFromToLabelDuplicateError,
        EngineeringToolExportSourceFromToLabelRangeError,
        ExportLadderToGenErrInstruction,
        ExportLadderToGenErrDevice,
        ExportLadderToGenErrFile,
        EngineeringToolExportSourceDefineFunctionDuplicateError,
        EngineeringToolExportSourceDefineFunctionNotFoundError,
        EngineeringToolExportSourceFormatError,
        EngineeringToolExportSourceLDJumpRungError,
        ExportLadderToGenErrStepCount,
        ExportLadderToGenErrRungCount,
        ExportLadderToGenErrCommentRow,
        ExportLadderToGenErrCommentColumn,
        ExportLadderToGenErrNoAnnounciator,
        ExportLadderToGenErrLabel,
        CommentPrintWarning,
        CommentExportMLCWarning,
    }
}

/*
 * Turns editor error codes into localized message boxes and hands back what the user chose. Every
 * message text is fetched once from the string resource when the type initializes. Three static
 * tables then decide, for each LDApplicationException code, the normal text, the text used during
 * batch export, and any buttons, icon or default button that differ from the defaults.
 * System-level and out-of-memory errors bypass the tables and use a fixed switch with fixed
 * options. Callers pass an exception; the code is looked up, placeholders are optionally filled
 * from the exception's Data or a program name, and the box is shown directly or through a progress
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.Progress;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception
{
    /// <summary>
    /// Holds only static members and is abstract, so it works as a helper that is never
    /// instantiated; the only objects it creates are the nested MessageBoxConfig entries in the
    /// option table. C# runs static field initializers in textual order, and the three tables read
    /// the message fields. Every message field must therefore stay above the tables, because a
    /// table placed higher would store null for each message not yet loaded. The collection
    /// initializers call Add, so a duplicated key throws during type initialization, and every
    /// later use of the class then fails with TypeInitializationException.
    /// </summary>
    internal abstract class LDEditorErrorMessage
    {
        #region メンバ

        /// <summary>GX works3 タイトルの文字列</summary>
        private static readonly string GXW3_TITLE =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.IDS_GXW3_TITLE);

        /// <summary>Out of Memory エラーメッセージ用文字列</summary>
        private static readonly string MEMORY_ERROR_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.IDS_MEMORY_ERROR_MSG);

        /// <summary>プログラムエラーメッセージ用文字列</summary>
        private static readonly string PROGRAM_ERROR_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.IDS_PROGRAM_ERROR_MSG);

        /// <summary>Environmentエラーメッセージ用文字列</summary>
        private static readonly string Environment_Error_Msg =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.Environment_Error_Msg);

        /// <summary>セル実行不可エラーメッセージ用文字列</summary>
        private static readonly string CANT_EXEC_CELL_ERROR_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_CANT_EXEC_CELL);

        /// <summary>行データ変更不可能エラーメッセージ用文字列</summary>
        private static readonly string CANT_SHOW_LINE_DLG_ERROR_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_CANT_SHOW_LINEDLG);

        /// <summary>編集不可能要素エラーメッセージ用文字列</summary>
        private static readonly string CANT_EDIT_END_CELL_ERROR_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_CANT_EDITEND_ON_BAKEDCIRCUIT);

        /// <summary>列挿入不可能エラーメッセージ用文字列</summary>
        private static readonly string CANT_INSERT_COL_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_CANT_INSERT_COL);

        /// <summary>デバイスコメント編集不可能エラーメッセージ用文字列</summary>
        private static readonly string CANT_SHOW_DEVICECOMMENT_DLG_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_CANT_SHOW_DEVICECOMMENT);

        /// <summary>クリップボードへのペーストエラーメッセージ用文字列</summary>
        private static readonly string PASTETOCLIPBOARD_ERROR_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_CANT_PASTE_TO_CLIPBOARD);

        /// <summary>セルのコピー＆ペースト不可エラーメッセージ用文字列</summary>
        private static readonly string CANT_COPYPASTE_CELL_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_CANT_COPY_CELL);

        /// <summary>サイド要素のコピー＆ペースト不可エラーメッセージ用文字列</summary>
        private static readonly string CANT_COPYPASTE_ENDCELL_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_CANT_COPY_ENDCELL);

        /// <summary>文選択領域コピー＆ペースト不可エラーメッセージ用文字列</summary>
        private static readonly string CANT_COPYPASTE_STATEMENT_SELECT_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_CANT_COPYSTTCTRL_SELECT);

        /// <summary>文選択領域コピー＆ペースト不可エラーメッセージ用文字列</summary>
        private static readonly string CANT_COPYPASTE_PISTATEMENT_RANGE_SELECT_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_CANT_COPYPI_SELECT);
        /// <summary>文選択領域コピー＆ペースト不可エラーメッセージ用文字列</summary>
        private static readonly string CANT_COPYPASTE_NOTE_RANGE_SELECT_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_CANT_COPYNOTE_SELECT);
        /// <summary>ラダーブロック数オーバーのコピー＆ペースト不可エラーメッセージ用文字列</summary>
        private static readonly string CANT_COPYPASTE_LDBLOCK_NUMOVER_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_CANT_COPYLDBLOCK_NUMOVER);
        /// <summary>プログラム文選択コピー＆ペースト不可エラーメッセージ用文字列</summary>
        private static readonly string CANT_COPYPASTE_PISTATEMENT_SINGLE_SELECT_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_CANT_COPYPI_PASTE);

        /// <summary>プログラム文選択コピー＆ペースト不可エラーメッセージ用文字列</summary>
        private static readonly string CANT_COPYPASTE_NOTE_SINGLE_SELECT_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_CANT_COPYNOTE_PASTE);

        /// <summary>シンボルの囲み：コピー＆ペースト不可エラーメッセージ用文字列</summary>
        private static readonly string CANT_COPYPASTE_SRC_WRAP_SYMBOL_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_CANT_COPY_WRAPSYMBOL);

        /// <summary>コイル文字列：空文字列エラーメッセージ用文字列</summary>
        private static readonly string COIL_EMPTY_STRING_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_COIL_EMPTY_STRING);

        /// <summary>文選択領域ダイアログ：SFC中のSFCコメント編集エラーメッセージ</summary>
        private static readonly string CANT_SHOW_STATEMENTNOTEEDIT_SFC_UNEDITABLE =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_CANT_SHOW_STATEMENTNOTEEDIT_SFC_UNEDITABLE);

        /// <summary>シンボルの囲み削除：選択範囲不正エラーメッセージ用文字列</summary>
        private static readonly string DELETE_WRAPSYMBOL_RANGE_SELECT_ERROR_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_CANT_DELETE_WRAPSYMBOL);
        
        /// <summary>無効な命令名、またはデバイス名エラーメッセージ用文字列</summary>
        private static readonly string INSTRUCTION_DEVICE_ERROR_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_INVALID_CONFIRM_INSTRUCTION_DEVICE);

        /// <summary>無効な回路の連続ペースト不可能エラーメッセージ用文字列</summary>
        private static readonly string CANT_CONTINUEPASTE_INVALID_IMAGE_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_CANT_CONTINUEPASTE_INVALID_IMAGE);

        /// <summary>連続していない範囲の連続ペースト不可能エラーメッセージ用文字列</summary>
        private static readonly string CANT_CONTINUEPASTE_NOT_SEQUENTIAL_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_CANT_CONTINUEPASTE_NOT_SEQUENTIAL);

        /// <summary>連続ペースト回数が不正でペースト不可能エラーメッセージ用文字列</summary>
        private static readonly string CANT_CONTINUEPASTE_INVALID_CONTINUENUM_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_CANT_CONTINUEPASTE_INVALID_CONTINUENUM);

        /// <summary>加算項目が不正でペースト不可能エラーメッセージ用文字列</summary>
        private static readonly string CANT_CONTINUEPASTE_INVALID_INCREMENTNUM_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_CANT_CONTINUEPASTE_INVALID_INCREMENTNUM);

        /// <summary>コイル重複による連続ペースト不可能エラーメッセージ用文字列</summary>
        private static readonly string CANT_CONTINUEPASTE_DUPLICATE_COIL_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_CANT_CONTINUEPASTE_DUPLICATE_COIL);

        /// <summary>ラダーブロック数オーバーエラーメッセージ用文字列</summary>
        private static readonly string CANT_CONTINUEPASTE_LDBLOCK_NUMOVER_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_CANT_CONTINUEPASTE_LDBLOCK_NUMOVER);

        /// <summary>ISTセルを含む場合の連続ペースト不可能エラーメッセージ用文字列</summary>
        private static readonly string CANT_CONTINUEPASTE_ISTCELL_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_CANT_CONTINUEPASTE_ISTCELL);
        
        /// <summary>連続ペースト時の最終列超過エラーメッセージ用文字列</summary>
        private static readonly string CANT_CONTINUEPASTE_RIGHTLINE_OVER_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_CANT_CONTINUEPASTE_RIGHTLINE_OVER);

        /// <summary>連続ペースト時のポインタペースト不可能エラーメッセージ用文字列</summary>
        private static readonly string CANT_CONTINUEPASTE_RIGHTPASTE_POINTER_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_CANT_CONTINUEPASTE_RIGHTPASTE_POINTER_MSG);

        /// <summary>命令の無効で連続ペーストが失敗した場合のエラーメッセージ用文字列</summary>
        private static readonly string FAILED_CONTINUEPASTE_INVALID_INSTRUCTION_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_FAILED_CONTINUEPASTE_INVALID_INSTRUCTION);

        /// <summary>加算項目の計算に失敗および上限を超えたことによる連続ペーストが失敗した場合のエラーメッセージ用文字列</summary>
        private static readonly string FAILED_CONTINUEPASTE_FAILED_INCREMENT_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_FAILED_CONTINUEPASTE_FAILED_INCREMENT);

        /// <summary>カレントデバイスの範囲外となった場合の確認用文字列</summary>
        private static readonly string COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_INVASION_AUTOAREA_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_OUTOF_DEVICE_INVASION_AUTOAREA);

        /// <summary>デバイスの範囲外となった場合のエラーメッセージ用文字列</summary>
        private static readonly string Device_range_Over =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_DEVICE_RANGE);

        /// <summary>デバイスの範囲外となった場合の確認用文字列</summary>
        private static readonly string COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_NO_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_OUTOF_DEVICE_NO);

        /// <summary>デバイスのビット番号の範囲外となった場合の確認用文字列</summary>
        private static readonly string COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_BITNO_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_OUTOF_DEVICE_BITNO);

        /// <summary>命令の対象範囲外となった場合の確認用文字列</summary>
        private static readonly string COMFIRM_CONTINUEPASTE_OUTOF_INSTRUCTION_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_OUTOF_INSTRUCTION);

        /// <summary>列の範囲外となった場合の確認用文字列</summary>
        private static readonly string COMFIRM_CONTINUEPASTE_OUTOF_RIGHT_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_OUTOF_RIGHT);

        /// <summary>シンボルの囲み範囲外となった場合の確認用文字列</summary>
        private static readonly string COMFIRM_CONTINUEPASTE_OUTOF_WRAPSYMBOL_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_OUTOF_WRAPSYMBOL);

        /// <summary>型不一致となった場合の確認用文字列</summary>
        private static readonly string COMFIRM_CONTINUEPASTE_MISMATCH_DATATYPE_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_MISMATCH_DATATYPE);

        /// <summary>FBインスタンスがグローバルデータ一覧に存在していない場合の確認用文字列</summary>
        private static readonly string COMFIRM_CONTINUEPASTE_NOT_EXISTS_IN_GLABEL_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_GLABEL_NOT_EXISTS_FBINSTANCE);

        /// <summary>FBインスタンスがローカルデータ一覧に存在していない場合の確認用文字列</summary>
        private static readonly string COMFIRM_CONTINUEPASTE_NOT_EXISTS_IN_LLABEL_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_LLABEL_NOT_EXISTS_FBINSTANCE);

        /// <summary>要素数の上限を超えた場合の確認用文字列</summary>
        private static readonly string COMFIRM_CONTINUEPASTE_OUTOF_MAX_MEMBERCOUNT_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_OUTOF_MAX_MEMBERCOUNT);

        /// <summary>FBコピーデータが存在しない場合の確認用文字列</summary>
        private static readonly string COMFIRM_CONTINUEPASTE_NO_FBDATA_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_NO_FBDATA);

        /// <summary>ラベルの最終行に空き行が存在しない場合の確認用文字列</summary>
        private static readonly string COMFIRM_CONTINUEPASTE_NOT_EXISTS_NO_BLANK_LAST_ROW_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_NOT_EXISTS_LAST_EMPTY_ROW);

        /// <summary>アンドゥ用データがない場合の確認用文字列</summary>
        private static readonly string COMFIRM_CONTINUEPASTE_NO_UNDODATA_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_NO_UNDODATA);

        /// <summary>編集不可能位置エラーメッセージ用文字列</summary>
        private static readonly string POS_ERROR_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_POS_ERROR_MSG);

        /// <summary>同一文エラーメッセージ用文字列</summary>
        private static readonly string Same_Statement_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_SAME_STATEMENT);

        /// <summary>囲み範囲オーバーフローエラーメッセージ用文字列</summary>
        private static readonly string Wrap_Range_OverFlow_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_WRAP_RANGE_OVERFLOW);

        /// <summary>縦線編集不可能エラーメッセージ用文字列</summary>
        private static readonly string UNEDITABLE_VLINE_ERROR_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_UNEDITABLE_VLINE);

        /// <summary>機器名編集不可能エラーメッセージ用文字列</summary>
        private static readonly string UNEDITABLE_EQUIPMENT_NAME_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_UNEDITABLE_VLINE);

        /// <summary>注釈編集不可能エラーメッセージ用文字列</summary>
        private static readonly string Cant_Edit_Note_Msg =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_CANT_EDIT_NOTE);

        /// <summary>回路へのポインタペーストエラーメッセージ用文字列</summary>
        private static readonly string Paste_Pointer_To_Circuit_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_PASTE_POINTER_TO_CIRCUIT);

        /// <summary>編集不可能範囲エラーメッセージ用文字列</summary>
        private static readonly string Uneditable_End_Range_Msg =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_UNEDITABLE_END_RANGE);

        /// <summary>コピー不可能セルエラーメッセージ用文字列</summary>
        private static readonly string Copy_UnCopy_Cell_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_UNCOPY_CELL);

        /// <summary>囲み回路ブロック上のISTエラーメッセージ用文字列</summary>
        private static readonly string IST_ON_SRC_CIRCUIT_BLOCK =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_IST_ON_SRC_CIRCUIT_BLOCK);

        /// <summary>IST上の列挿入エラーメッセージ用文字列</summary>
        private static readonly string IDS_ERROR_IST_ON_INSERT_COL =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_IST_ON_INSERT_COL);

        /// <summary>IST上の縦線挿入エラーメッセージ用文字列</summary>
        private static readonly string IDS_ERROR_IST_ON_INSERT_VLINE =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_IST_ON_INSERT_VLINE);

        /// <summary>IST上の横線挿入エラーメッセージ用文字列</summary>
        private static readonly string IDS_ERROR_IST_ON_INSERT_HLINE =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_IST_ON_INSERT_HLINE);

        /// <summary>IST既存エラーメッセージ用文字列</summary>
        private static readonly string IDS_ERROR_IST_ALREADY_EXIST =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_IST_ALREADY_EXIST);

        /// <summary>空白コメント除く文字数超過エラーメッセージ用文字列</summary>
        private static readonly string IDS_ERROR_MSG_STATEMENTNOTEDLG_NOTE_MAXOVER =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_STATEMENTNOTEDLG_NOTE_MAXOVER);

        /// <summary>分割プログラム名の空文字エラーメッセージ用文字列</summary>
        private static readonly string SPRIT_PROGRAM_EMPTY_STRING =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_SPRIT_PROGRAM_EMPTY_STRING);

        /// <summary>分割プログラム名の重復エラーメッセージ用文字列</summary>
        private static readonly string SPRIT_PROGRAM_DUPRICATION_NAME =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_SECTTIONSTATEMENT_MISNAMES);

        /// <summary>1プログラム中に分割プログラムの上限を超えた場合に発生するエラーメッセージ用文字列</summary>
        private static readonly string MAXIMUM_SPRIT_PROGRAM_OVER_IN_PROGRAM =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_MAXIMUM_SPRIT_PROGRAM_OVER_IN_PROGRAM);

        /// <summary>プロジェクト中に分割プログラムの上限を超えた場合に発生するエラーメッセージ用文字列</summary>
        private static readonly string MAXIMUM_SPRIT_PROGRAM_OVER_IN_PROJECT =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_MAXIMUM_SPRIT_PROGRAM_OVER_IN_PROJECT);

        /// <summary>文選択領域＆コメントダイアログ： コメントの1行文字数超過エラーメッセージ</summary>
        private static readonly string ERROR_MSG_STATEMENTNOTEDLG_LINE_MAXOVER =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_STATEMENTNOTEDLG_LINE_MAXOVER);

        /// <summary>文選択領域＆分割プログラム：マックス行数を超えたエラーメッセージ用文字列</summary>
        private static readonly string ERROR_MSG_SECTTIONSTATEMENT_MAXOVER =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_SECTTIONSTATEMENT_MAXOVER);

        /// <summary>文選択領域＆分割プログラム：空白の表示文字列エラーメッセージ用文字列</summary>
        private static readonly string ERROR_MSG_SECTTIONSTATEMENT_ALLSPACE =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_SECTTIONSTATEMENT_ALLSPACE);

        /// <summary>文選択領域＆分割プログラム：行をまたぐ範囲を選択した場合に発生するエラーメッセージ用文字列</summary>
        private static readonly string ERROR_MSG_SECTTIONSTATEMENT_CHANGINGLINE =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_SECTTIONSTATEMENT_CHANGINGLINE);

        /// <summary>文選択領域＆分割プログラム：文の名前が重複しているエラーメッセージ用文字列</summary>
        private static readonly string ERROR_MSG_SECTTIONSTATEMENT_SAMENAME =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_SECTTIONSTATEMENT_MISNAMES);

        /// <summary>文選択領域＆分割プログラム：分割プログラムの挿入時でSFCプログラムの場合</summary>
        private static readonly string ERROR_MSG_SECTIONSTATEMENT_IN_SFC =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_SECTIONSTATEMENT_IN_SFC);

        /// <summary>文選択領域＆プロシージャ－ＩＤ：マックス行数を超えたエラーメッセージ用文字列</summary>
        private static readonly string ERROR_MSG_STATEMENTNOTEDLG_PI_MAXOVER =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_STATEMENTNOTEDLG_PI_MAXOVER);

        /// <summary>FB中で回路作成時に発生するエラーメッセージ用文字列</summary>
        private static readonly string ERROR_MSG_FUN_IN_FB =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_FUN_IN_FB);

        /// <summary>変換時のラベルエラーメッセージ用文字列</summary>
        private static readonly string ERROR_MSG_CNV_LABEL_ERROR =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_CNV_LABEL_ERROR);

        /// <summary>POU列削除ダイアログ：全データ選択時のエラーメッセージ用文字列</summary>
        private static readonly string ERROE_POU_DELETE_COLS_ERROR =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_DELETE_POU_COL_ERROR);

        /// <summary>FB間の循環参照があるエラーメッセージ用文字列</summary>
        private static readonly string ERROR_MSG_FB_CIRCULAR_REF_ERROR =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_FB_CIRCULAR_REF_ERROR);

        /// <summary>分割プログラムの開始ステップ名重復エラーメッセージ用文字列</summary>
        private static readonly string ERROR_MSG_SEC_SAME_NAME =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_SEC_SAME_NAME);

        /// <summary>文の先頭がセミコロンで始まる場合のエラーメッセージ用文字列</summary>
        private static readonly string ERROR_MSG_TOP_SEMICOLON =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_TOP_SEMICOLON);

        /// <summary>未定義FBのペースト時に発生するエラーメッセージ用文字列</summary>
        private static readonly string ERROR_MSG_PASTE_UNDEFINE_FB =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_PASTE_UNDEFINE_FB);

        /// <summary>未定義ファンクションのペースト時に発生するエラーメッセージ用文字列</summary>
        private static readonly string ERROR_MSG_PASTE_UNDEFINE_FUNCTION =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_PASTE_UNDEFINE_FUNCTION);

        /// <summary>限定表示中に分割プログラムを操作しようとした場合のエラーメッセージ用文字列</summary>
        private static readonly string ERROR_MSG_SECTION_STATEMENT_IN_LimitedShow =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_PREF_STATEMENT_IN_LimitedShow);

        /// <summary>縦線数の上限超過エラーメッセージ用文字列</summary>
        private static readonly string ERROR_MSG_LINE_VLINE_MAX_ERROR =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_LINE_VLINE_MAX_ERROR);

        /// <summary>FB中で遷移条件作成時に発生するエラーメッセージ用文字列</summary>
        private static readonly string ERROR_MSG_TRAN_IN_FB =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_TRAN_IN_FB);

        /// <summary>命令中でアクション作成時に発生するエラーメッセージ用文字列</summary>
        private static readonly string ERROR_MSG_ACTION =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_ACTION);

        /// <summary>命令中で遷移条件作成時に発生するエラーメッセージ用文字列</summary>
        private static readonly string ERROR_MSG_TRAN =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_TRAN);

        /// <summary>不正なユニットFBを開く場合のエラーメッセージ用文字列</summary>
        private static readonly string Error_MSG_illeGAL_UnitFB =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_ILLEGAL_UnitFB);

        /// <summary>回路コピー・ペースト：         FBのペーストエラーメッセージ用文字列</summary>
        private static readonly string Error_MSG_FB_PASTE =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_FB_PASTE);

        /// <summary>コピー＆ペースト時の最終列超過エラーメッセージ用文字列</summary>
        private static readonly string CANT_COPYPASTE_RIGHTLINE_OVER_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_CANT_COPY_OVERRIGHT);

        /// <summary>未作成回路でのコピー＆ペースト時の最終列超過エラーメッセージ用文字列</summary>
        private static readonly string CANT_COPYPASTE_RIGHTLINE_OVER_NOTRANSLATED_MSG =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_CANT_COPY_OVERRIGHT_NOTRANSLATED);

        /// <summary>回路コピー・ペースト：         メモリ不足のペーストエラーメッセージ用文字列</summary>
        private static readonly string Error_MSG_OUT_OF_MEMORY_PASTE =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_OUTOF_PASTE);

        /// <summary>FB・ファンクションの定義が見つからない場合のエラーメッセージ文字列</summary>
        private static readonly string Error_MSG_NOT_FOUND_FBFUN_DEF =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_NOT_FOUND_FBFUN_DEF);

        /// <summary>横線を配置できないエラーメッセージ用文字列</summary>
        private static readonly string Error_CANT_WRITE_HLINE =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_CANT_WRITE_HLINE);

        /// <summary>縦線を配置できないエラーメッセージ用文字列</summary>
        private static readonly string Error_CANT_WRITE_VLINE =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_CANT_WRITE_VLINE);
        
        /// <summary>仮NOPが選択されていない場合のエラーメッセージ用文字列</summary>
        private static readonly string ERROR_MSG_NOT_SELECT_NOP_TEMPORARAY =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_NOT_SELECT_NOP_TEMPORARAY);

        /// <summary>ラダーブロックが選択されていない場合のエラーメッセージ用文字列</summary>
        private static readonly string ERROR_MSG_NOT_SELECT_CIRCUIT_BLOCK =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_NOT_SELECT_CIRCUIT_BLOCK);

        /// <summary>選択範囲に仮NOPを含む場合のエラーメッセージ用文字列</summary>
        private static readonly string ERROR_MSG_INCLUDE_SOME_NOP_TEMPORARAY =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_INCLUDE_SOME_NOP_TEMPORARAY);

        /// <summary>選択範囲にラダーブロックを含む場合のエラーメッセージ用文字列</summary>
        private static readonly string ERROR_MSG_INCLUDE_SOME_CIRCUIT_BLOCK =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_INCLUDE_SOME_CIRCUIT_BLOCK);

        /// <summary>ラダーブロックが連続していない場合のエラーメッセージ用文字列</summary>
        private static readonly string ERROR_MSG_NOT_CONTINUITY_CIRCUIT_BLOCK =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_NOT_CONTINUITY_CIRCUIT_BLOCK);
        
        /// <summary>未作成回路を含むエラーメッセージ用文字列</summary>
        private static readonly string ERROR_MSG_INCLUDE_NOT_TRANSLATED_CIRCUIT_BLOCK =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_INCLUDE_NOT_TRANSLATED_CIRCUIT_BLOCK);

        /// <summary>ラダーブロックを作成できる上限エラーメッセージ用文字列</summary>
        private static readonly string ERROR_MSG_SELECT_UPPER_LIMIT_CIRCUIT_BLOCK =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_OVER_UPPER_LIMIT_CIRCUIT_BLOCK);

        /// <summary>ポインタが設定されたラダーブロックを含む場合のエラーメッセージ用文字列</summary>
        private static readonly string ERROR_MSG_INCLUDE_SETTED_POINTER_CIRCUIT_BLOCK =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_INCLUDE_SETTED_POINTER_CIRCUIT_BLOCK);

        /// <summary>無効なポインター名の設定エラーメッセージ用文字列</summary>
        private static readonly string ERROR_MSG_INPUT_UNDEFINED_POINTER_NAME =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_INPUT_UNDEFINED_POINTER_NAME);

        /// <summary>ラダーブロックの最終範囲が文選択範囲エラーメッセージ用文字列</summary>
        private static readonly string ERROR_MSG_LAST_BLOCK_IS_STATEMENT =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_LAST_BLOCK_IS_STATEMENT);

        /// <summary>ラダーブロックの最終範囲が表示範囲指定エラーメッセージ用文字列</summary>
        private static readonly string ERROR_MSG_LAST_BLOCK_IS_DISPLAYRANGE =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_LAST_BLOCK_IS_DISPLAYRANGE);

        /// <summary>HTML書き込み失敗エラーメッセージ用文字列</summary>
        private static readonly string Error_MSG_FAULT_SAVE_HTML =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_FAULT_SAVE_HTML);

        /// <summary>HTML変換時 モニタ中エラーメッセージ用文字列</summary>
        private static readonly string Error_MSG_EXPORT_HTML_MONITORED =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_EXPORT_HTML_MONITORED);

        /// <summary>HTML変換時 選択プログラム中にコンパイルエラーメッセージ用文字列</summary>
        private static readonly string Error_MSG_EXPORT_HTML_UNCOMPILED =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_EXPORT_HTML_UNCOMPILED);

        /// <summary>長パス指定エラーメッセージ用文字列</summary>
        private static readonly string Error_MSG_EXPORT_HTML_LONGPATH =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_EXPORT_HTML_LONGPATH);

        /// <summary>一括変換時 HTML書き込み失敗エラーメッセージ用文字列</summary>
        private static readonly string Error_MSG_FAULT_MULTIEXPORT_SAVE =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_FAULT_MULTIEXPORT_SAVE);

        /// <summary>一括変換時 モニタ中エラーメッセージ用文字列</summary>
        private static readonly string Error_MSG_FAULT_MULTIEXPORT_MONITORED =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_FAULT_MULTIEXPORT_MONITORED);

        /// <summary>一括変換時 選択プログラムにコンパイル未実行エラーメッセージ用文字列</summary>
        private static readonly string Error_MSG_FAULT_MULTIEXPORT_UNCOMPILED =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_FAULT_MULTIEXPORT_UNCOMPILED);

        /// <summary>長パス指定エラーメッセージ用文字列</summary>
        private static readonly string Error_MSG_FAULT_MULTIEXPORT_LONGPATH =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_FAULT_MULTIEXPORT_LONGPATH);

        /// <summary>FB生成エラーメッセージ用文字列(行が未選択)</summary>
        private static readonly string ERROR_MESSAGE_GENERATE_FB_NOT_ROWS_SELECTED =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_GENERATE_FB_NOT_ROWS_SELECTED);

        /// <summary>FB生成エラーメッセージ用文字列(ファンクションプログラム中)</summary>
        private static readonly string ERROR_MESSAGE_GENERATE_FB_IN_FUN_PROGRAM =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_GENERATE_FB_IN_FUN_PROGRAM);

        /// <summary>FB生成エラーメッセージ用文字列(SFC遷移条件)</summary>
        private static readonly string ERROR_MESSAGE_GENERATE_FB_IN_SFCTRANSITION =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_GENERATE_FB_IN_SFCTRANSITION);

        /// <summary>FB生成エラーメッセージ用文字列(未作成プログラム)</summary>
        private static readonly string ERROR_MESSAGE_GENERATE_FB_PROGRAM_NOT_COMPILED =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_GENERATE_FB_PROGRAM_NOT_COMPILED);

        /// <summary>FB生成エラーメッセージ用文字列(ローカルラベル個数超過)</summary>
        private static readonly string ERROR_MESSAGE_GENERATE_FB_LOCALLABEL_OVER_COUNT =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_GENERATE_FB_LOCALLABEL_OVER_COUNT);

        /// <summary>FB生成エラーメッセージ用文字列(対象外ブロック)</summary>
        private static readonly string ERROR_MESSAGE_GENERATE_FB_NOT_TARGET_BLOCK =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_GENERATE_FB_NOT_TARGET_BLOCK);

        /// <summary>FB生成エラーメッセージ用文字列(安全POU)</summary>
        private static readonly string ERROR_MESSAGE_GENERATE_FB_SAFETY_POU =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_GENERATE_FB_SAFETY_POU);

        /// <summary>FB生成エラーメッセージ用文字列(ENDを含む)</summary>
        private static readonly string ERROR_MESSAGE_GENERATE_FB_END_BLOCK =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_GENERATE_FB_END_BLOCK);

        /// <summary>FB生成失敗 エラーメッセージ</summary>
        private static readonly string ERROR_MESSAGE_GENERATE_FB_FAIL =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MESSAGE_GENERATE_FB_FAIL);

        /// <summary>モニタHTML書き込み失敗エラーメッセージ用文字列</summary>
        private static readonly string Error_MSG_FAULT_SAVE_MONITOR_HTML =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                GXW3StringID.IDS_ERROR_MSG_FAULT_SAVE_MONITOR_HTML);

        /// <summary>ErrorCodeと表示文の辞書</summary>
        private static Dictionary<LDApplicationException.ErrorCode, string> m_errorMessageDictionary =
            new Dictionary<LDApplicationException.ErrorCode, string>()
            {
                #region コード:メッセージの辞書追加
                {LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR, CANT_EXEC_CELL_ERROR_MSG},
                {LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE, POS_ERROR_MSG},
                {LDApplicationException.ErrorCode.CANT_SHOW_LINE_DLG_ERROR, CANT_SHOW_LINE_DLG_ERROR_MSG},
                {LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLEEND, CANT_EDIT_END_CELL_ERROR_MSG},
                {LDApplicationException.ErrorCode.CANT_INSERT_COL_ERROR, CANT_INSERT_COL_MSG},
                {LDApplicationException.ErrorCode.CANT_SHOW_DEVICECOMMENT_DLG_ERROR, CANT_SHOW_DEVICECOMMENT_DLG_MSG},
                {LDApplicationException.ErrorCode.CANT_COPYPASTE_CELL_ERROR, CANT_COPYPASTE_CELL_MSG},
                {LDApplicationException.ErrorCode.CANT_COPYPASTE_ENDCELL_ERROR, CANT_COPYPASTE_ENDCELL_MSG},
                {LDApplicationException.ErrorCode.CANT_COPYPASTE_STATEMENT_SELECT_ERROR, CANT_COPYPASTE_STATEMENT_SELECT_MSG},
                {LDApplicationException.ErrorCode.CANT_COPYPASTE_PISTATEMENT_RANGE_SELECT_ERROR, CANT_COPYPASTE_PISTATEMENT_RANGE_SELECT_MSG},
                {LDApplicationException.ErrorCode.CANT_COPYPASTE_NOTE_RANGE_SELECT_ERROR, CANT_COPYPASTE_NOTE_RANGE_SELECT_MSG},
                {LDApplicationException.ErrorCode.CANT_COPYPASTE_LDBLOCK_NUMOVER, CANT_COPYPASTE_LDBLOCK_NUMOVER_MSG},
                {LDApplicationException.ErrorCode.CANT_COPYPASTE_PISTATEMENT_SINGLE_SELECT_ERROR, CANT_COPYPASTE_PISTATEMENT_SINGLE_SELECT_MSG},
                {LDApplicationException.ErrorCode.CANT_COPYPASTE_NOTE_SINGLE_SELECT_ERROR, CANT_COPYPASTE_NOTE_SINGLE_SELECT_MSG},
                {LDApplicationException.ErrorCode.CANT_COPYPASTE_SRC_WRAP_SYMBOL_ERROR, CANT_COPYPASTE_SRC_WRAP_SYMBOL_MSG},
                {LDApplicationException.ErrorCode.COIL_EMPTY_STRING, COIL_EMPTY_STRING_MSG},
                {LDApplicationException.ErrorCode.STATEMENTNOTEEDIT_SFC_UNEDITABLE, CANT_SHOW_STATEMENTNOTEEDIT_SFC_UNEDITABLE},
                {LDApplicationException.ErrorCode.INVALID_SELECT_RANGE_DELETE_WRAPSYMBOL, DELETE_WRAPSYMBOL_RANGE_SELECT_ERROR_MSG},
                {LDApplicationException.ErrorCode.INVALID_INSTRUCTION_OR_DEVICE_NAME, INSTRUCTION_DEVICE_ERROR_MSG},
                {LDApplicationException.ErrorCode.Device_range_Error, Device_range_Over},
                {LDApplicationException.ErrorCode.Same_Statement_Error, Same_Statement_MSG},
                {LDApplicationException.ErrorCode.Wrap_Range_OverFlow_Error, Wrap_Range_OverFlow_MSG},
                {LDApplicationException.ErrorCode.UNEDITABLE_VLINE_ERROR, UNEDITABLE_VLINE_ERROR_MSG},
                {LDApplicationException.ErrorCode.UNEDITABLE_EQUIPMENT_NAME, UNEDITABLE_EQUIPMENT_NAME_MSG},
                {LDApplicationException.ErrorCode.Cant_Edit_Note, Cant_Edit_Note_Msg},
                {LDApplicationException.ErrorCode.Paste_Pointer_To_Circuit, Paste_Pointer_To_Circuit_MSG},
                {LDApplicationException.ErrorCode.UnCopy_Cell, Copy_UnCopy_Cell_MSG},
                {LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLEIST_WRAPPED_BLOCK, IST_ON_SRC_CIRCUIT_BLOCK},
                {LDApplicationException.ErrorCode.CANT_IST_ON_INSERT_COL, IDS_ERROR_IST_ON_INSERT_COL},
                {LDApplicationException.ErrorCode.CANT_IST_ON_INSERT_VLINE, IDS_ERROR_IST_ON_INSERT_VLINE},
                {LDApplicationException.ErrorCode.CANT_IST_ON_INSERT_HLINE, IDS_ERROR_IST_ON_INSERT_HLINE},
                {LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLERANGE, Uneditable_End_Range_Msg},                
                {LDApplicationException.ErrorCode.SPRIT_PROGRAM_EMPTY_STRING, SPRIT_PROGRAM_EMPTY_STRING},
                {LDApplicationException.ErrorCode.SPRIT_PROGRAM_DUPRICATION_NAME, SPRIT_PROGRAM_DUPRICATION_NAME},
                {LDApplicationException.ErrorCode.MAXIMUM_SPRIT_PROGRAM_OVER_IN_PROGRAM, MAXIMUM_SPRIT_PROGRAM_OVER_IN_PROGRAM},
                {LDApplicationException.ErrorCode.MAXIMUM_SPRIT_PROGRAM_OVER_IN_PROJECT, MAXIMUM_SPRIT_PROGRAM_OVER_IN_PROJECT},
                {LDApplicationException.ErrorCode.StatmentNote_Line_MaxOver, ERROR_MSG_STATEMENTNOTEDLG_LINE_MAXOVER},
                {LDApplicationException.ErrorCode.SECTTIONSTATEMENT_MAXOVER, ERROR_MSG_SECTTIONSTATEMENT_MAXOVER},
                {LDApplicationException.ErrorCode.STATEMENTNOTEDLG_PI_MAXOVER, ERROR_MSG_STATEMENTNOTEDLG_PI_MAXOVER},
                {LDApplicationException.ErrorCode.CANT_FUN_IN_FBPROGRAM, ERROR_MSG_FUN_IN_FB},
                {LDApplicationException.ErrorCode.CANT_TRAN_IN_FBPROGRAM, ERROR_MSG_TRAN_IN_FB},
                {LDApplicationException.ErrorCode.CANT_ACTION_IN_INSTRUCTION, ERROR_MSG_ACTION},
                {LDApplicationException.ErrorCode.CANT_TRAN_IN_INSTRUCTION, ERROR_MSG_TRAN},
                {LDApplicationException.ErrorCode.CONVERT_LABEL_ERROR, ERROR_MSG_CNV_LABEL_ERROR},
                {LDApplicationException.ErrorCode.Pou_Delete_Cols_Error, ERROE_POU_DELETE_COLS_ERROR},
                {LDApplicationException.ErrorCode.Fb_Circular_Reference_Error, ERROR_MSG_FB_CIRCULAR_REF_ERROR},
                {LDApplicationException.ErrorCode.Section_Statement_Same_Name_Error, ERROR_MSG_SEC_SAME_NAME},
                {LDApplicationException.ErrorCode.Statement_Ittai_Start_With_Semicolon, ERROR_MSG_TOP_SEMICOLON},
                {LDApplicationException.ErrorCode.Paste_Undefine_FB, ERROR_MSG_PASTE_UNDEFINE_FB},
                {LDApplicationException.ErrorCode.Paste_Undefine_Function, ERROR_MSG_PASTE_UNDEFINE_FUNCTION},
                {LDApplicationException.ErrorCode.Section_Statement_In_LimitedShow, ERROR_MSG_SECTION_STATEMENT_IN_LimitedShow},
                {LDApplicationException.ErrorCode.Line_VLine_Max_Error, ERROR_MSG_LINE_VLINE_MAX_ERROR},
                {LDApplicationException.ErrorCode.Section_Statement_In_SFC, ERROR_MSG_SECTIONSTATEMENT_IN_SFC},
                {LDApplicationException.ErrorCode.Illigal_UnitFB_Open, Error_MSG_illeGAL_UnitFB},
                {LDApplicationException.ErrorCode.Error_In_FB_Paste, Error_MSG_FB_PASTE},
                {LDApplicationException.ErrorCode.CANT_COPYPASTE_RIGHTLINE_OVER_ERROR, CANT_COPYPASTE_RIGHTLINE_OVER_MSG},
                {LDApplicationException.ErrorCode.CANT_COPYPASTE_RIGHTLINE_OVER_NOTRANSLATED_ERROR, CANT_COPYPASTE_RIGHTLINE_OVER_NOTRANSLATED_MSG},
                {LDApplicationException.ErrorCode.Error_Out_Of_Memory_Paste, Error_MSG_OUT_OF_MEMORY_PASTE},
                {LDApplicationException.ErrorCode.CANT_IST_IST_ALREADY_EXIST, IDS_ERROR_IST_ALREADY_EXIST},
                {LDApplicationException.ErrorCode.Error_Not_Found_FbFun_Define, Error_MSG_NOT_FOUND_FBFUN_DEF},
                {LDApplicationException.ErrorCode.CANT_WRITE_HLINE, Error_CANT_WRITE_HLINE},
                {LDApplicationException.ErrorCode.CANT_WRITE_VLINE, Error_CANT_WRITE_VLINE},
                {LDApplicationException.ErrorCode.CANT_CONTINUEPASTE_INVALID_IMAGE, CANT_CONTINUEPASTE_INVALID_IMAGE_MSG},
                {LDApplicationException.ErrorCode.CANT_CONTINUEPASTE_NOT_SEQUENTIAL, CANT_CONTINUEPASTE_NOT_SEQUENTIAL_MSG},
                {LDApplicationException.ErrorCode.CANT_CONTINUEPASTE_INVALID_CONTINUENUM, CANT_CONTINUEPASTE_INVALID_CONTINUENUM_MSG},
                {LDApplicationException.ErrorCode.CANT_CONTINUEPASTE_DUPLICATE_COIL, CANT_CONTINUEPASTE_DUPLICATE_COIL_MSG},
                {LDApplicationException.ErrorCode.CANT_CONTINUEPASTE_RIGHTPASTE_POINTER, CANT_CONTINUEPASTE_RIGHTPASTE_POINTER_MSG},
                {LDApplicationException.ErrorCode.CANT_CONTINUEPASTE_INVALID_INCREMENTNUM, CANT_CONTINUEPASTE_INVALID_INCREMENTNUM_MSG},
                {LDApplicationException.ErrorCode.FAILED_CONTINUEPASTE_FAILED_INCREMENT, FAILED_CONTINUEPASTE_FAILED_INCREMENT_MSG},
                {LDApplicationException.ErrorCode.FAILED_CONTINUEPASTE_INVALID_INSTRUCTION, FAILED_CONTINUEPASTE_INVALID_INSTRUCTION_MSG},
                {LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_INVASION_AUTOAREA, COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_INVASION_AUTOAREA_MSG},
                {LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_NO, COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_NO_MSG},
                {LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_BITNO, COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_BITNO_MSG},
                {LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_INSTRUCTION, COMFIRM_CONTINUEPASTE_OUTOF_INSTRUCTION_MSG},
                {LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_RIGHT, COMFIRM_CONTINUEPASTE_OUTOF_RIGHT_MSG},
                {LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_WRAPSYMBOL, COMFIRM_CONTINUEPASTE_OUTOF_WRAPSYMBOL_MSG},
                {LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_MISMATCH_DATATYPE, COMFIRM_CONTINUEPASTE_MISMATCH_DATATYPE_MSG},
                {LDApplicationException.ErrorCode.NOT_EXISTS_FBINSTANCE_IN_GLOBALLABEL, COMFIRM_CONTINUEPASTE_NOT_EXISTS_IN_GLABEL_MSG},
                {LDApplicationException.ErrorCode.NOT_EXISTS_FBINSTANCE_IN_LOCALLABEL, COMFIRM_CONTINUEPASTE_NOT_EXISTS_IN_LLABEL_MSG},
                {LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_MEMBER, COMFIRM_CONTINUEPASTE_OUTOF_MAX_MEMBERCOUNT_MSG},
                {LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_NO_FBDATA, COMFIRM_CONTINUEPASTE_NO_FBDATA_MSG},
                {LDApplicationException.ErrorCode.Note_Max_Over_Error, IDS_ERROR_MSG_STATEMENTNOTEDLG_NOTE_MAXOVER},
                {LDApplicationException.ErrorCode.CANT_CONTINUEPASTE_LDBLOCK_NUMOVER, CANT_CONTINUEPASTE_LDBLOCK_NUMOVER_MSG},
                {LDApplicationException.ErrorCode.CANT_CONTINUEPASTE_ISTCELL, CANT_CONTINUEPASTE_ISTCELL_MSG},
                {LDApplicationException.ErrorCode.NOT_EXISTS_LAST_EMPTY_ROW_IN_LOCALLABEL, COMFIRM_CONTINUEPASTE_NOT_EXISTS_NO_BLANK_LAST_ROW_MSG},
                {LDApplicationException.ErrorCode.NOT_EXISTS_LAST_EMPTY_ROW_IN_GLOBALLABEL, COMFIRM_CONTINUEPASTE_NOT_EXISTS_NO_BLANK_LAST_ROW_MSG},
                {LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_NO_UNDODATA, COMFIRM_CONTINUEPASTE_NO_UNDODATA_MSG},
                {LDApplicationException.ErrorCode.CANT_CONTINUEPASTE_RIGHTLINE_OVER_ERROR, CANT_CONTINUEPASTE_RIGHTLINE_OVER_MSG},
                {LDApplicationException.ErrorCode.Section_Statement_AllSpace_Error, ERROR_MSG_SECTTIONSTATEMENT_ALLSPACE},
                {LDApplicationException.ErrorCode.Section_Statement_Changingline_Error, ERROR_MSG_SECTTIONSTATEMENT_CHANGINGLINE},
                {LDApplicationException.ErrorCode.NOT_SELECT_NOP_TEMPORARAY, ERROR_MSG_NOT_SELECT_NOP_TEMPORARAY},
                {LDApplicationException.ErrorCode.NOT_SELECT_CIRCUIT_BLOCK, ERROR_MSG_NOT_SELECT_CIRCUIT_BLOCK},
                {LDApplicationException.ErrorCode.INCLUDE_SOME_NOP_TEMPORARAY, ERROR_MSG_INCLUDE_SOME_NOP_TEMPORARAY},
                {LDApplicationException.ErrorCode.INCLUDE_SOME_CIRCUIT_BLOCK, ERROR_MSG_INCLUDE_SOME_CIRCUIT_BLOCK},
                {LDApplicationException.ErrorCode.NOT_CONTINUITY_CIRCUIT_BLOCK, ERROR_MSG_NOT_CONTINUITY_CIRCUIT_BLOCK},
                {LDApplicationException.ErrorCode.INCLUDE_NOT_TRANSLATED_CIRCUIT_BLOCK, ERROR_MSG_INCLUDE_NOT_TRANSLATED_CIRCUIT_BLOCK},
                {LDApplicationException.ErrorCode.SELECT_UPPER_LIMIT_CIRCUIT_BLOCK, ERROR_MSG_SELECT_UPPER_LIMIT_CIRCUIT_BLOCK},
                {LDApplicationException.ErrorCode.INCLUDE_SETTED_POINTER_CIRCUIT_BLOCK, ERROR_MSG_INCLUDE_SETTED_POINTER_CIRCUIT_BLOCK},
                {LDApplicationException.ErrorCode.INPUT_UNDEFINED_POINTER_NAME, ERROR_MSG_INPUT_UNDEFINED_POINTER_NAME},
                {LDApplicationException.ErrorCode.LAST_BLOCK_IS_STATEMENT, ERROR_MSG_LAST_BLOCK_IS_STATEMENT},
                {LDApplicationException.ErrorCode.LAST_BLOCK_IS_DISPLAYRANGE, ERROR_MSG_LAST_BLOCK_IS_DISPLAYRANGE},
                {LDApplicationException.ErrorCode.FAULT_SAVE_HTML, Error_MSG_FAULT_SAVE_HTML},
                {LDApplicationException.ErrorCode.FAULT_EXPORT_HTML_UNCOMPILED, Error_MSG_EXPORT_HTML_UNCOMPILED},
                {LDApplicationException.ErrorCode.FAULT_EXPORT_HTML_MONITORED, Error_MSG_EXPORT_HTML_MONITORED},
                {LDApplicationException.ErrorCode.FAULT_EXPORT_HTML_LONGPATH, Error_MSG_EXPORT_HTML_LONGPATH},
                {LDApplicationException.ErrorCode.GENERATE_FB_NOT_ROWS_SELECTED, ERROR_MESSAGE_GENERATE_FB_NOT_ROWS_SELECTED},
                {LDApplicationException.ErrorCode.GENERATE_FB_IN_FUN_PROGRAM, ERROR_MESSAGE_GENERATE_FB_IN_FUN_PROGRAM},
                {LDApplicationException.ErrorCode.GENERATE_FB_IN_SFCTRANSITION, ERROR_MESSAGE_GENERATE_FB_IN_SFCTRANSITION},
                {LDApplicationException.ErrorCode.GENERATE_FB_PROGRAM_NOT_COMPILED, ERROR_MESSAGE_GENERATE_FB_PROGRAM_NOT_COMPILED},
                {LDApplicationException.ErrorCode.GENERATE_FB_LOCALLABEL_OVER_COUNT, ERROR_MESSAGE_GENERATE_FB_LOCALLABEL_OVER_COUNT},
                {LDApplicationException.ErrorCode.GENERATE_FB_NOT_TARGET_BLOCK, ERROR_MESSAGE_GENERATE_FB_NOT_TARGET_BLOCK},
                {LDApplicationException.ErrorCode.GENERATE_FB_SAFETY_POU, ERROR_MESSAGE_GENERATE_FB_SAFETY_POU},
                {LDApplicationException.ErrorCode.GENERATE_FB_END_BLOCK, ERROR_MESSAGE_GENERATE_FB_END_BLOCK},
                {LDApplicationException.ErrorCode.GENERATE_FB_FAIL, ERROR_MESSAGE_GENERATE_FB_FAIL},
                {LDApplicationException.ErrorCode.FAULT_SAVE_MONITOR_HTML, Error_MSG_FAULT_SAVE_MONITOR_HTML},
                #endregion
            };

        /// <summary>ErrorCodeと表示文の辞書(一括変換時)</summary>
        private static Dictionary<LDApplicationException.ErrorCode, string> m_errorMessageDictionaryMultiExport =
            new Dictionary<LDApplicationException.ErrorCode, string>()
            {
                #region コード:メッセージの辞書追加
                {LDApplicationException.ErrorCode.FAULT_SAVE_HTML, Error_MSG_FAULT_MULTIEXPORT_SAVE},
                {LDApplicationException.ErrorCode.FAULT_EXPORT_HTML_UNCOMPILED, Error_MSG_FAULT_MULTIEXPORT_UNCOMPILED},
                {LDApplicationException.ErrorCode.FAULT_EXPORT_HTML_MONITORED, Error_MSG_FAULT_MULTIEXPORT_MONITORED},
                {LDApplicationException.ErrorCode.FAULT_EXPORT_HTML_LONGPATH, Error_MSG_FAULT_MULTIEXPORT_LONGPATH}
                #endregion
            };

        /// <summary>ErrorCodeとMesseageBoxのオプションを格納する辞書</summary>
        private static Dictionary<LDApplicationException.ErrorCode, LDEditorErrorMessage.MessageBoxConfig>
            m_errorMessageBoxConfigDictionary =
                new Dictionary<LDApplicationException.ErrorCode, LDEditorErrorMessage.MessageBoxConfig>()
                    {
                        #region コード:メッセージボックスオプションの辞書追加
                        {
                            LDApplicationException.ErrorCode.CONVERT_LABEL_ERROR,
                            new MessageBoxConfig
                                {
                                    MessageIcon = MessageBoxIcon.Asterisk,
                                    DefaultButton = MessageBoxDefaultButton.Button1,
                                    ShowButtons = MessageBoxButtons.OK
                                }
                            },
                        {
                            LDApplicationException.ErrorCode.Paste_Undefine_FB, 
                            new MessageBoxConfig
                                {
                                    MessageIcon = MessageBoxIcon.Asterisk,
                                    DefaultButton = MessageBoxDefaultButton.Button1,
                                    ShowButtons = MessageBoxButtons.OK
                                }
                            },
                        {
                            LDApplicationException.ErrorCode.Paste_Undefine_Function, 
                            new MessageBoxConfig
                                {
                                    MessageIcon = MessageBoxIcon.Asterisk,
                                    DefaultButton = MessageBoxDefaultButton.Button1,
                                    ShowButtons = MessageBoxButtons.OK
                                }
                            },
                        {
                            LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_INVASION_AUTOAREA,
                            new MessageBoxConfig
                                {
                                    MessageIcon = MessageBoxIcon.Exclamation,
                                    DefaultButton = MessageBoxDefaultButton.Button1,
                                    ShowButtons = MessageBoxButtons.YesNo
                                }
                            },
                        {
                            LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_NO,
                            new MessageBoxConfig
                                {
                                    MessageIcon = MessageBoxIcon.Exclamation,
                                    DefaultButton = MessageBoxDefaultButton.Button1,
                                    ShowButtons = MessageBoxButtons.YesNo
                                }
                            },
                        {
                            LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_BITNO,
                            new MessageBoxConfig
                                {
                                    MessageIcon = MessageBoxIcon.Exclamation,
                                    DefaultButton = MessageBoxDefaultButton.Button1,
                                    ShowButtons = MessageBoxButtons.YesNo
                                }
                            },
                        {
                            LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_INSTRUCTION,
                            new MessageBoxConfig
                                {
                                    MessageIcon = MessageBoxIcon.Exclamation,
                                    DefaultButton = MessageBoxDefaultButton.Button1,
                                    ShowButtons = MessageBoxButtons.YesNo
                                }
                            },
                        {
                            LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_RIGHT,
                            new MessageBoxConfig
                                {
                                    MessageIcon = MessageBoxIcon.Exclamation,
                                    DefaultButton = MessageBoxDefaultButton.Button1,
                                    ShowButtons = MessageBoxButtons.YesNo
                                }
                            },
                        {
                            LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_WRAPSYMBOL,
                            new MessageBoxConfig
                                {
                                    MessageIcon = MessageBoxIcon.Exclamation,
                                    DefaultButton = MessageBoxDefaultButton.Button1,
                                    ShowButtons = MessageBoxButtons.YesNo
                                }
                            },
                        {
                            LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_MISMATCH_DATATYPE,
                            new MessageBoxConfig
                                {
                                    MessageIcon = MessageBoxIcon.Exclamation,
                                    DefaultButton = MessageBoxDefaultButton.Button1,
                                    ShowButtons = MessageBoxButtons.YesNo
                                }
                            },
                        {
                            LDApplicationException.ErrorCode.Note_Max_Over_Error,
                            new MessageBoxConfig
                                {
                                    MessageIcon = MessageBoxIcon.Asterisk,
                                    DefaultButton = MessageBoxDefaultButton.Button1,
                                    ShowButtons = MessageBoxButtons.OK
                                }
                            },
                        {
                            LDApplicationException.ErrorCode.SPRIT_PROGRAM_DUPRICATION_NAME,
                            new MessageBoxConfig
                                {
                                    MessageIcon = MessageBoxIcon.Asterisk,
                                    DefaultButton = MessageBoxDefaultButton.Button1,
                                    ShowButtons = MessageBoxButtons.OK
                                }
                            },
                        {
                            LDApplicationException.ErrorCode.MAXIMUM_SPRIT_PROGRAM_OVER_IN_PROGRAM,
                            new MessageBoxConfig
                                {
                                    MessageIcon = MessageBoxIcon.Asterisk,
                                    DefaultButton = MessageBoxDefaultButton.Button1,
                                    ShowButtons = MessageBoxButtons.OK
                                }
                            },
                        {
                            LDApplicationException.ErrorCode.MAXIMUM_SPRIT_PROGRAM_OVER_IN_PROJECT,
                            new MessageBoxConfig
                                {
                                    MessageIcon = MessageBoxIcon.Asterisk,
                                    DefaultButton = MessageBoxDefaultButton.Button1,
                                    ShowButtons = MessageBoxButtons.OK
                                }
                            },
                        {
                            LDApplicationException.ErrorCode.StatmentNote_Line_MaxOver,
                            new MessageBoxConfig
                                {
                                    MessageIcon = MessageBoxIcon.Asterisk,
                                    DefaultButton = MessageBoxDefaultButton.Button1,
                                    ShowButtons = MessageBoxButtons.OK
                                }
                            },
                        {
                            LDApplicationException.ErrorCode.SECTTIONSTATEMENT_MAXOVER,
                            new MessageBoxConfig
                                {
                                    MessageIcon = MessageBoxIcon.Asterisk,
                                    DefaultButton = MessageBoxDefaultButton.Button1,
                                    ShowButtons = MessageBoxButtons.OK
                                }
                            },
                        {
                            LDApplicationException.ErrorCode.STATEMENTNOTEDLG_PI_MAXOVER,
                            new MessageBoxConfig
                                {
                                    MessageIcon = MessageBoxIcon.Asterisk,
                                    DefaultButton = MessageBoxDefaultButton.Button1,
                                    ShowButtons = MessageBoxButtons.OK
                                }
                            },
                        {
                            LDApplicationException.ErrorCode.NOT_EXISTS_FBINSTANCE_IN_GLOBALLABEL,
                            new MessageBoxConfig
                                {
                                    MessageIcon = MessageBoxIcon.Exclamation,
                                    DefaultButton = MessageBoxDefaultButton.Button1,
                                    ShowButtons = MessageBoxButtons.YesNo
                                }
                            },
                        {
                            LDApplicationException.ErrorCode.NOT_EXISTS_FBINSTANCE_IN_LOCALLABEL,
                            new MessageBoxConfig
                                {
                                    MessageIcon = MessageBoxIcon.Exclamation,
                                    DefaultButton = MessageBoxDefaultButton.Button1,
                                    ShowButtons = MessageBoxButtons.YesNo
                                }
                            },
                        {
                            LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_MEMBER,
                            new MessageBoxConfig
                                {
                                    MessageIcon = MessageBoxIcon.Exclamation,
                                    DefaultButton = MessageBoxDefaultButton.Button1,
                                    ShowButtons = MessageBoxButtons.YesNo
                                }
                            },
                        {
                            LDApplicationException.ErrorCode.NOT_EXISTS_LAST_EMPTY_ROW_IN_LOCALLABEL,
                            new MessageBoxConfig
                                {
                                    MessageIcon = MessageBoxIcon.Exclamation,
                                    DefaultButton = MessageBoxDefaultButton.Button1,
                                    ShowButtons = MessageBoxButtons.YesNo
                                }
                            },
                        {
                            LDApplicationException.ErrorCode.NOT_EXISTS_LAST_EMPTY_ROW_IN_GLOBALLABEL,
                            new MessageBoxConfig
                                {
                                    MessageIcon = MessageBoxIcon.Exclamation,
                                    DefaultButton = MessageBoxDefaultButton.Button1,
                                    ShowButtons = MessageBoxButtons.YesNo
                                }
                            },
                        #endregion
                    };

        #endregion

        #region メソッド

        /// <summary>
        /// OutOfMemoryExceptionをGX works 表示します
        /// </summary>
        /// <param name="exception">メモリー不足のエラー情報</param>
        internal static void ShowErrorMessage(System.OutOfMemoryException exception)
        {
            // Every call shows the same preloaded memory text with one OK button, the Asterisk
            // icon and Button1 as default, and returns nothing. The text was loaded when the type
            // initialized, so showing it needs no resource lookup at the moment memory has run
            // out.
            MessageBox.Show(MEMORY_ERROR_MSG, GXW3_TITLE, MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// LDSystemExceptionをGX works 表示します
        /// </summary>
        /// <param name="exception">ラダーシステムエラー情報</param>
        internal static void ShowErrorMessage(LDSystemException exception)
        {
            // An empty string marks "nothing to show": any code without a case below leaves it
            // empty, and the method then returns without a dialog.
            string errorMessage = string.Empty;
            // These three options are never reassigned in this method, so every LDSystemException
            // box has a single OK button, the Asterisk icon and Button1 as default. Unlike the
            // LDApplicationException path, no option table can change them.
            MessageBoxButtons showButtons = MessageBoxButtons.OK;
            MessageBoxIcon messageIcon = MessageBoxIcon.Asterisk;
            MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1;
            // Only four system codes have text. Because the mapping is a switch rather than a
            // table, a new LDSystemException code needs its own case here, or it is dropped
            // silently by the default branch.
            switch (exception.Code)
            {
                // Uses the same text as the OutOfMemoryException overload, so both routes to a
                // memory failure produce identical wording.
                case LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR:
                    errorMessage = MEMORY_ERROR_MSG;
                    break;
                // Clipboard paste failures get the one preloaded clipboard text. Nothing from the
                // exception, such as what was being pasted, is added to it.
                case LDSystemException.ErrorCode.PASTETOCLIPBOARD_ERROR:
                    errorMessage = PASTETOCLIPBOARD_ERROR_MSG;
                    break;
                // Programming errors get the generic program error text. As in every case of this
                // switch, the text is shown as loaded, with no placeholders filled.
                case LDSystemException.ErrorCode.PROGRAMMING_ERROR:
                    errorMessage = PROGRAM_ERROR_MSG;
                    break;
                // Environment errors get their own preloaded text, shown with the same fixed OK
                // and Asterisk options as the other system codes.
                case LDSystemException.ErrorCode.Environment_Error:
                    errorMessage = Environment_Error_Msg;
                    break;

                default:
                    // Unlisted codes end with empty text, which the check below treats as "show
                    // nothing". This overload returns void, so the caller gets no sign that the
                    // code was ignored.
                    errorMessage = string.Empty;
                    break;
            }

            // エラーメッセージのボックスを表示
            if (!string.IsNullOrEmpty(errorMessage))
            {
                // IsNullOrEmpty would also catch a resource lookup that produced null or empty
                // text, so such a text suppresses the box instead of showing a blank one. The
                // result is discarded because an OK-only box has no choice to report.
                MessageBox.Show(errorMessage, GXW3_TITLE, showButtons, messageIcon, defaultButton);
            }
        }

        /// <summary>
        /// 確認メッセージのボックスを表示[YES/NO]
        /// </summary>
        /// <param name="stringId">メッセージのID番号</param>
        /// <param name="icon">アイコンの種類</param>
        /// <param name="defaultButton">デフォルトボタンの表示</param>
        /// <returns>対話型ボックスのダイアログ結果</returns>
        internal static DialogResult ShowOKCancelDialog(GXW3StringID stringId, MessageBoxIcon icon,
                                                        MessageBoxDefaultButton defaultButton)
        {
            // Unlike the other methods, the text is fetched from the resource controller on every
            // call rather than read from a preloaded field, so any GXW3StringID can be passed. The
            // buttons are fixed to Yes and No, so callers should compare the result with
            // DialogResult.Yes or DialogResult.No. The icon and default button come from the
            // caller, and the title is the preloaded application title.
            return
                MessageBox.Show(
                    Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                        stringId), GXW3_TITLE, MessageBoxButtons.YesNo, icon, defaultButton);
        }

        /// <summary>
        /// LDApplicationExceptionをGX works 表示
        /// </summary>
        /// <param name="exception">ラダーアプリケーションエラー情報</param>
        /// <param name="pou">POU</param>
        /// <param name="functionMode">モニター機能</param>
        /// <returns>ボタン</returns>
        internal static DialogResult? ShowErrorMessage(LDApplicationException exception, IPou pou, int functionMode)
        {
            // Filters three codes tied to end cells and uneditable ranges before any text is
            // looked up. Every other code goes straight to the general overload, whatever pou and
            // functionMode hold.
            if ((LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLEEND == exception.Code ||
                 LDApplicationException.ErrorCode.CANT_COPYPASTE_ENDCELL_ERROR == exception.Code ||
                 LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLERANGE == exception.Code))
            {
                // When functionMode equals 384 or 640, these three codes are dropped without a
                // dialog. For example, CANT_COPYPASTE_ENDCELL_ERROR with functionMode 384 returns
                // null. The same code with functionMode 0 and a pou that implements IPrgPou falls
                // through and is shown.
                if (384 == functionMode
                    || 640 == functionMode)
                {
                    // A null result means no box was displayed. Callers must tell it apart from a
                    // real answer such as DialogResult.No or OK.
                    return null;
                }
                else if (!(pou is IPrgPou))
                {
                    // The is test is false for a null pou as well as for any POU that does not
                    // implement IPrgPou. These three codes are therefore shown only for program
                    // POUs outside the two suppressed modes.
                    return null;
                }
            }
            // Reached for all other codes, and for the three filtered codes only when the mode is
            // neither 384 nor 640 and pou is an IPrgPou. The general overload's result, including
            // its null for unknown codes, is passed back unchanged.
            return ShowErrorMessage(exception);
        }

        /// <summary>
        /// LDApplicationExceptionをGX works 表示用処理を継続させる
        /// </summary>
        /// <param name="exception">処理を継続させるメッセージを出力するエラー</param>
        /// <param name="pouName">名前</param>
        /// <param name="progressDialog">プログレスバーのダイアログ</param>
        /// <returns>対話型ボックスのダイアログ結果  </returns>
        internal static DialogResult? ShowContinueMessage(LDApplicationException exception, string pouName,
                                                          GXWorks3StandardProgressAdapter progressDialog)
        {
            // Batch-export variant: only the four HTML export codes in the batch table get the
            // Yes/No prompt naming the POU. Any other code falls back to the ordinary single-box
            // path below.
            string errorMessage = string.Empty;
            // Yes/No with the Exclamation icon and Button2 makes No the preselected answer, so
            // pressing Enter declines to continue. These options are fixed here and are not taken
            // from the option table.
            MessageBoxButtons showButtons = MessageBoxButtons.YesNo;
            MessageBoxIcon messageIcon = MessageBoxIcon.Exclamation;
            MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button2;
            // The batch table is checked instead of the normal table. On a miss, TryGetValue
            // leaves errorMessage null, which is why the method returns before the Format call
            // below can see it.
            if (!m_errorMessageDictionaryMultiExport.TryGetValue(exception.Code, out errorMessage))
            {
                // The fallback is the general overload, so that box goes through MessageBox.Show
                // rather than progressDialog, uses the option table's settings, and never receives
                // pouName.
                return ShowErrorMessage(exception);
            }

            // Each batch text is a format string whose {0} receives pouName. For example, a text
            // of the form "Save failed: {0}" with pouName "Main" becomes "Save failed: Main". Only
            // one argument is supplied, so a placeholder index above {0} in any batch text would
            // make string.Format throw FormatException.
            errorMessage = string.Format(errorMessage, pouName);

            // エラーメッセージのボックスを表示
            return progressDialog.ShowMessageBox(errorMessage, GXW3_TITLE, showButtons, messageIcon,
                                   defaultButton);
        }

        /// <summary>
        /// LDApplicationExceptionをGX works 表示
        /// </summary>
        /// <param name="exception">ラダーアプリケーションエラー情報</param>
        /// <returns>対話型ボックスのダイアログ結果</returns>
        internal static DialogResult? ShowErrorMessage(LDApplicationException exception)
        {
            // This start value is overwritten by TryGetValue below, which leaves null for a code
            // without a message entry. Null and empty both end in returning null without a box.
            string errorMessage = string.Empty;
            // These are the defaults for codes missing from the option table: one OK button, the
            // Asterisk icon and Button1. A table entry replaces all three at once.
            MessageBoxButtons showButtons = MessageBoxButtons.OK;
            MessageBoxIcon messageIcon = MessageBoxIcon.Asterisk;
            MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1;
            // The lookup result is not checked here; an unknown code just leaves errorMessage null
            // and reaches the final check. Note that the local-label and global-label "no empty
            // last row" codes share one text in the message table.
            m_errorMessageDictionary.TryGetValue(exception.Code, out errorMessage);

            // Only codes in the option table reach the placeholder-filling block, so text for any
            // other code is shown exactly as loaded, braces included. Every code in the option
            // table currently has a message entry as well. A code added to the option table
            // without a message would hand null to string.Format whenever Data carries arguments,
            // and string.Format throws ArgumentNullException for a null format.
            if (m_errorMessageBoxConfigDictionary.ContainsKey(exception.Code))
            {
                // Every entry in the table sets all three options. An entry that omitted one would
                // get that enum's zero value, not the defaults declared above; for the icon that
                // is MessageBoxIcon.None instead of Asterisk.
                messageIcon = m_errorMessageBoxConfigDictionary[exception.Code].MessageIcon;
                // YesNo entries make this method return DialogResult.Yes or DialogResult.No. That
                // result is how callers of the continue-paste, FB-instance and label confirmations
                // learn the user's answer.
                showButtons = m_errorMessageBoxConfigDictionary[exception.Code].ShowButtons;
                // All entries use Button1, so for the YesNo codes here Yes is preselected.
                // ShowContinueMessage instead preselects No.
                defaultButton = m_errorMessageBoxConfigDictionary[exception.Code].DefaultButton;

                #region ラベル名の追加対応

                // Placeholder arguments come from exception.Data under keys built from type names.
                // typeof(string[]).ToString() is "System.String[]", and
                // typeof(List<string>).ToString() is
                // "System.Collections.Generic.List`1[System.String]". The three sources are tried
                // in this order and at most one is used. Once this key is present, the later
                // branches are skipped even if its value has the wrong type, so the text is then
                // shown unformatted.
                if (null != exception.Data && exception.Data.Contains(typeof(string[]).ToString()))
                {
                    // The type check catches a value of another type stored under the same key.
                    // Without it, the as cast would give null, and string.Format would receive a
                    // null argument array and throw ArgumentNullException.
                    if (exception.Data[typeof(string[]).ToString()] is string[])
                    {
                        // A string[] converts directly to the params object[] argument, so element
                        // 0 fills {0}, element 1 fills {1}, and so on. For example, ["LabelA",
                        // "FB1"] against a text with {0} and {1} puts LabelA and FB1 in those
                        // places. Fewer elements than the highest index needs throws
                        // FormatException, and extra elements are ignored.
                        errorMessage = string.Format(errorMessage, exception.Data[typeof(string[]).ToString()] as string[]);
                    }
                }
                else if (null != exception.Data && exception.Data.Contains(typeof(List<string>).ToString()))
                {
                    // Same handling as the array branch, for callers that collect names in a
                    // List<string>. It is reached only when no string[] key is present in Data.
                    if (exception.Data[typeof(List<string>).ToString()] is List<string>)
                    {
                        // ToArray produces the object[] that string.Format spreads over {0}, {1},
                        // and so on. Passing the list itself would fill only {0}, with the list's
                        // type name as its text.
                        errorMessage = string.Format(errorMessage,
                                                     (exception.Data[typeof(List<string>).ToString()] as
                                                      List<string>).ToArray());
                    }
                }
                else if (null != exception.Data
                         && exception.Data.Contains(EditorCommon.Exception_Additional_Info)
                         && exception.Data[EditorCommon.Exception_Additional_Info] is List<string>)
                {
                    // Last source, keyed by EditorCommon.Exception_Additional_Info. Here the type
                    // test sits in the condition itself, so a value of another type under that key
                    // leaves the text unformatted without error. The list elements fill the
                    // placeholders in order, as in the branches above.
                    errorMessage = string.Format(errorMessage,
                                                    (exception.Data[EditorCommon.Exception_Additional_Info] as List<string>).ToArray());
                }

                #endregion 
            }

            // エラーメッセージのボックスを表示
            if (!string.IsNullOrEmpty(errorMessage))
            {
                // The returned DialogResult reflects the buttons chosen above: OK for codes using
                // the default options, Yes or No for the YesNo codes in the option table.
                return MessageBox.Show(errorMessage, GXW3_TITLE, showButtons,
                                       messageIcon, defaultButton);
            }
            // Reached when the code has no message entry or its text is empty. The nullable result
            // tells the caller that nothing was displayed.
            return null;
        }

        #endregion

        #region メソッド＆メンバ（MessageBoxConfig構造体）

        /// <summary>
        ///  MessageBoxのオプション構造体
        /// </summary>
        protected class MessageBoxConfig
        {
            /// <summary>
            /// メッセージボックスのボタン
            /// </summary>
            internal MessageBoxButtons ShowButtons
            {
                // Button set passed to MessageBox.Show. It fixes which DialogResult values
                // ShowErrorMessage can return for the code.
                get;
                // Settable so the object initializers in the option table can fill it; nothing in
                // this class assigns it afterwards.
                set;
            }

            /// <summary>
            /// メッセージボックスのアイコン
            /// </summary>
            internal MessageBoxIcon MessageIcon
            {
                // Icon passed to MessageBox.Show. The table uses Asterisk for plain notices and
                // Exclamation for the Yes/No confirmations; an entry that omitted it would get
                // MessageBoxIcon.None, the enum's zero value.
                get;
                // Filled only by the option table's object initializers.
                set;
            }

            /// <summary>
            /// 対話型のデフォルト値
            /// </summary>
            internal MessageBoxDefaultButton DefaultButton
            {
                // Which button starts focused. Every table entry uses Button1, so Yes is
                // preselected for the YesNo codes. An omitted value would also be Button1, since
                // that is the enum's zero value.
                get;
                // Filled only by the option table's object initializers; ShowErrorMessage reads it
                // together with the other two options.
                set;
            }
        }

        #endregion
    }
}

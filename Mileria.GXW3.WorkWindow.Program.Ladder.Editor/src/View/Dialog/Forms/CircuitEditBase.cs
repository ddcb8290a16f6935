using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.PlatformAdapter;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Checker;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Checker.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Memento;
using DataType = Mileria.GXW3.Domain.Managed.Lang.DataType;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
    /// <summary>
    /// ダイアログ表示を行う派生Forms基底クラスです。
    /// </summary>
    internal class CircuitEditBase : Form
    {
        /// <summary>
        /// FBプログラム編集中の機能モード
        /// </summary>
        private const int FB_PROGRAM_EDIT_MODE = 384;

        /// <summary>
        /// FUNプログラム編集中の機能モード
        /// </summary>
        private const int FUN_PROGRAM_EDIT_MODE = 640;

        /// <summary>
        /// インスタンス生成不可のエラーコード
        /// </summary>
        private const int CanNotCreatingInstrancesErrorCode = 303108101;

        /// <summary>
        /// MIL_INVALID_INST のエラーコード
        /// </summary>
        private const int NotMatchingRegisterErrorCode = 67239938;

        /// <summary>
        /// MIL_INVALID_RESULT_COIL のエラーコード
        /// </summary>
        private const int NotMatchingOutputcErrorCode = 67239939;

        /// <summary>
        /// 編集ダイアログ単位のリソースコントローラ
        /// </summary>
        internal protected Resource.StringTable.Managed.StringTable m_resourceController = Singleton<ResourceControllerFactory>.Instance.Create();

        /// <summary>
        /// 編集ファミリ名
        /// </summary>
        internal protected string m_instructionName = string.Empty;

        /// <summary>
        /// 編集命令リスト用 参照パラメータ（[in]）
        /// </summary>
        internal protected HashSet<InstructionDataList> m_hsInstructionList = new HashSet<InstructionDataList>();

        /// <summary>
        /// 引数編集用 参照パラメータ（[in]）
        /// </summary>
        internal protected HashSet<CommandArgument> m_hsArgEditDetail = new HashSet<CommandArgument>();

        /// <summary>
        /// 編集セル単位の引数情報
        /// </summary>
        internal protected Dictionary<int, ArgumentCellData> m_dyArgumentData = new Dictionary<int, ArgumentCellData>();

        /// <summary>
        /// 引数の数
        /// </summary>
        internal protected int m_argumentCount = (-1);

        /// <summary>
        /// 上書きモードフラグ
        /// </summary>
        internal protected bool m_overWriteMode = true;

        /// <summary>
        /// トリム文字列
        /// </summary>
        internal protected char[] CharToTrim = new char[]{' ', '　'};

        /// <summary>
        /// エスケープ文字
        /// </summary>
        internal protected char m_escapeChar = '$';

        /// <summary>
        /// 半角スペース文字
        /// </summary>
        internal protected char m_spaceChar = " "[0];

        /// <summary>
        /// 全角スペース文字
        /// </summary>
        internal protected char m_fullSpaceChar = "　"[0];

        /// <summary>
        /// .(period)
        /// </summary>
        private static readonly string LABEL_PERIOD = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.IDS_XGPED_LVALIDSTR_DOT);

        /// <summary>
        /// 文字列開始記号(シングルクォーテーション
        /// </summary>
        internal protected string m_startStringSingleQuot = " '";

        /// <summary>
        /// 文字列開始記号(ダブルクォーテーション)
        /// </summary>
        internal protected string m_startStringDoubleQuot = " \"";

        /// <summary>
        /// 文字列終了記号(シングルクォーテーション
        /// </summary>
        internal protected string m_endStringSingQuot = "' ";

        /// <summary>
        /// 文字列終了記号(ダブルクォーテーション)
        /// </summary>
        internal protected string m_endStringDoubleQuot = "\" ";

        /// <summary>
        /// ErrorCode/StringIDの対応表
        /// </summary>
        readonly private Dictionary<LDApplicationException.ErrorCode, GXW3StringID> m_errMessage = new Dictionary<LDApplicationException.ErrorCode, GXW3StringID>
        {
            { LDApplicationException.ErrorCode.CONVERT_LABEL_ERROR,                 GXW3StringID.IDS_XGPLDE_CONVERT_LABEL_ERROR },
            { LDApplicationException.ErrorCode.COIL_EMPTY_STRING,                   GXW3StringID.IDS_XGPLDE_COIL_EMPTY_STRING },
            { LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE,          GXW3StringID.IDS_XGPLDE_CIRCUIT_ELEMENT_UNEDITABLE },
            { LDApplicationException.ErrorCode.NOTE_ON_INLINEST_ERROR,              GXW3StringID.IDS_XGPLDE_NOTE_ON_INLINEST_ERROR },
            { LDApplicationException.ErrorCode.STATEMENT_RESERVE_WORDS_ERROR,       GXW3StringID.IDS_XGPLDE_STATEMENT_RESERVE_WORDS_ERROR },
            { LDApplicationException.ErrorCode.SPRIT_PROGRAM_EMPTY_STRING,          GXW3StringID.IDS_XGPLDE_SPRIT_PROGRAM_EMPTY_STRING },
            { LDApplicationException.ErrorCode.SPRIT_PROGRAM_DUPRICATION_NAME,      GXW3StringID.IDS_XGPLDE_SPRIT_PROGRAM_DUPRICATION_NAME },
            { LDApplicationException.ErrorCode.MAXIMUM_SPRIT_PROGRAM_OVER_IN_PROGRAM,   GXW3StringID.IDS_XGPLDE_MAXIMUM_SPRIT_PROGRAM_OVER_IN_PROGRAM },
            { LDApplicationException.ErrorCode.MAXIMUM_SPRIT_PROGRAM_OVER_IN_PROJECT,   GXW3StringID.IDS_XGPLDE_MAXIMUM_SPRIT_PROGRAM_OVER_IN_PROJECT },
            { LDApplicationException.ErrorCode.FB_PROGRAM_UNUSED_INSTRUCTION,       GXW3StringID.IDS_XGPLDE_FB_PROGRAM_UNUSED_INSTRUCTION},
            { LDApplicationException.ErrorCode.UNDEFINED_FBDEFINE_NAME,             GXW3StringID.IDS_XGPLDE_UNDEFINED_FBDEFINE_NAME },
            { LDApplicationException.ErrorCode.CANT_SFCTRAN_IN_FBPROGRAM,           GXW3StringID.IDS_XGPLDE_CANT_SFCTRAN_IN_FBPROGRAM },
            { LDApplicationException.ErrorCode.CANT_FBINSTANCE_IN_FBPROGRAM,        GXW3StringID.IDS_XGPLDE_CANT_FBINSTANCE_IN_FBPROGRAM },
            { LDApplicationException.ErrorCode.UNEDITABLE_HIDE_BLOCK,               GXW3StringID.IDS_XGPLDE_UNEDITABLE_HIDE_BLOCK },
            { LDApplicationException.ErrorCode.MAXIMUM_PROGRAM_CAPACITY_OVER,       GXW3StringID.IDS_XGPLDE_MAXIMUM_PROGRAM_CAPACITY_OVER },
            { LDApplicationException.ErrorCode.NOT_EXISTS_FBINSTANCE_IN_LOCALLABEL, GXW3StringID.IDS_XGPLDE_NOT_EXISTS_FBINSTANCE_IN_LOCALLABEL },
            { LDApplicationException.ErrorCode.NOT_EXISTS_FBINSTANCE_IN_GLOBALLABEL, GXW3StringID.IDS_XGPLDE_NOT_EXISTS_FBINSTANCE_IN_GLOBALLABEL },
            { LDApplicationException.ErrorCode.CANT_WRITE_TO_DEVICE_COMMENT, GXW3StringID.IDS_XGPLDE_CANT_WRITE_TO_DEVICE_COMMENT },
            { LDApplicationException.ErrorCode.MAXIMUM_COMMENT_LENGTH_OVER,         GXW3StringID.IDS_XGPLDE_MAXIMUM_COMMENT_LENGTH_OVER },
            { LDApplicationException.ErrorCode.UNEDITABLE_EQUIPMENT_NAME, GXW3StringID.IDS_XGPLDE_UNEDITABLE_EQUIPMENT_NAME },
            { LDApplicationException.ErrorCode.CANT_INSERTIST_IN_WRAPPED_BLOCK,     GXW3StringID.IDS_XGPLDE_CANT_INSERTIST_IN_WRAPPED_BLOCK },
            { LDApplicationException.ErrorCode.CANT_INSERTIST_IN_BRANCH_BLOCK, GXW3StringID.IDS_XGPLDE_CANT_INSERTIST_IN_BRANCH_BLOCK },
            { LDApplicationException.ErrorCode.CANT_UPDATEIST_IN_IST_BLOCK, GXW3StringID.IDS_XGPLDE_CANT_UPDATEIST_IN_IST_BLOCK },
            { LDApplicationException.ErrorCode.OVERLAP_COILS_ERROR,                    GXW3StringID.IDS_XGPLDE_OVERLAP_COILS_ERROR },
            { LDApplicationException.ErrorCode.INVALID_INSTRUCTION_OR_DEVICE_NAME,     GXW3StringID.IDS_XGPLDE_INVALID_INSTRUCTION_OR_DEVICE_NAME },
            { LDApplicationException.ErrorCode.INVALID_INSTRUCTION_NAME, GXW3StringID.IDS_XGPLDE_INVALID_INSTRUCTION_NAME },
            { LDApplicationException.ErrorCode.INVALID_INSTRUCTION_NAME_OUTPUT,        GXW3StringID.IDS_XGPLDE_INVALID_INSTRUCTION_NAME_OUTPUT },
            { LDApplicationException.ErrorCode.INVALID_COMBINATION_INSTRUCTION_AND_DEVICE, GXW3StringID.IDS_XGPLDE_INVALID_COMBINATION_INSTRUCTION_AND_DEVICE },
            { LDApplicationException.ErrorCode.DEVICE_NAME_EMPTY_STRING,    GXW3StringID.IDS_XGPLDE_DEVICE_NAME_EMPTY_STRING },
            { LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLEEND,                 GXW3StringID.IDS_XGPLDE_CIRCUIT_ELEMENT_UNEDITABLEEND },
            { LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLERANGE, GXW3StringID.IDS_XGPLDE_CIRCUIT_ELEMENT_UNEDITABLERANGE },
            { LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLEIST, GXW3StringID.IDS_XGPLDE_CANT_UPDATEIST_IN_IST_BLOCK },
            { LDApplicationException.ErrorCode.CANT_INSERTCOL_IN_FBBLOCK, GXW3StringID.IDS_XGPLDE_CANT_INSERTCOL_IN_FBBLOCK },
            { LDApplicationException.ErrorCode.FBINSTANCE_NAME_EMPTY_STRING, GXW3StringID.IDS_XGPLDE_FBINSTANCE_NAME_EMPTY_STRING },
            { LDApplicationException.ErrorCode.INVLID_FBINSTANCE_NAME,         GXW3StringID.IDS_XGPLDE_INVLID_FBINSTANCE_NAME },
            { LDApplicationException.ErrorCode.OVERLAP_FBINSTANCE_NAME,   GXW3StringID.IDS_XGPLDE_OVERLAP_FBINSTANCE_NAME },
            { LDApplicationException.ErrorCode.MAXIMUM_FBINSTANCE_NAME_OVER_LENGTH,    GXW3StringID.IDS_XGPLDE_MAXIMUM_FBINSTANCE_NAME_OVER_LENGTH },
            { LDApplicationException.ErrorCode.FBINSTANCE_RESERVE_WORDS_ERROR,          GXW3StringID.IDS_XGPLDE_FBINSTANCE_RESERVE_WORDS_ERROR },
            { LDApplicationException.ErrorCode.UNDEFINED_FBDEFINE_IMAGE_DATA,          GXW3StringID.IDS_XGPLDE_UNDEFINED_FBDEFINE_IMAGE_DATA },
            { LDApplicationException.ErrorCode.CANT_EDIT_END_CELL_ERROR, GXW3StringID.IDS_XGPLDE_CANT_EDIT_END_CELL_ERROR },
            { LDApplicationException.ErrorCode.Device_range_Error, GXW3StringID.IDS_XGPLDE_DEVICE_RANGE_ERROR },
            { LDApplicationException.ErrorCode.Wrap_Range_OverFlow_Error, GXW3StringID.IDS_XGPLDE_WRAP_RANGE_OVERFLOW_ERROR },
            { LDApplicationException.ErrorCode.Cant_Input_Nop_Error, GXW3StringID.IDS_XGPLDE_CANT_INPUT_NOP_ERROR},
            { LDApplicationException.ErrorCode.UNEDITABLE_VLINE_ERROR,                 GXW3StringID.IDS_XGPLDE_UNEDITABLE_VLINE },
            { LDApplicationException.ErrorCode.STATEMENTNOTEDLG_PI_MAXOVER, GXW3StringID.IDS_XGPLDE_STATEMENTNOTE_MAXOVER },
            { LDApplicationException.ErrorCode.CANT_INSERT_COL_ERROR, GXW3StringID.IDS_XGPLDE_CANT_INSERTCOL_IN_FBBLOCK },
            { LDApplicationException.ErrorCode.CANT_SFCTRAN_IN_FUNPROGRAM, GXW3StringID.IDS_XGPLDE_CANT_SFCTRAN_IN_FUNPROGRAM},
            { LDApplicationException.ErrorCode.CANT_FUN_RESURSION, GXW3StringID.IDS_XGPLDE_CANT_FUN_RESURSION },
            { LDApplicationException.ErrorCode.UNDEFINED_FUNDEFINE_NAME, GXW3StringID.IDS_XGPLDE_UNDEFINED_FUNDEFINE_NAME },
            { LDApplicationException.ErrorCode.INVALID_INSTRUCTION_IN_FUN, GXW3StringID.IDS_XGPLDE_INVALID_INSTRUCTION_IN_FUN },
            { LDApplicationException.ErrorCode.UNDEFINED_FUNDEFINE_IMAGE_DATA, GXW3StringID.IDS_XGPLDE_UNDEFINED_FUNDEFINE_IMAGE_DATA },
            { LDApplicationException.ErrorCode.CANT_FUN_IN_FBPROGRAM, GXW3StringID.IDS_XGPLDE_CANT_FUN_IN_FBPROGRAM},
            { LDApplicationException.ErrorCode.Not_Set_Cmnt_Data, GXW3StringID.IDS_XGPLDE_NOT_SET_CMNT_DATA },
            { LDApplicationException.ErrorCode.CANT_IST_IST_ALREADY_EXIST, GXW3StringID.IDS_XGPLDE_CANT_UPDATEIST_IN_IST_BLOCK },
            { LDApplicationException.ErrorCode.CANT_IST_ON_INSERT_COL, GXW3StringID.IDS_XGPLDE_CANT_IST_ON_INSERT_COL },
            { LDApplicationException.ErrorCode.CANT_IST_ON_INSERT_VLINE, GXW3StringID.IDS_XGPLDE_CANT_IST_ON_INSERT_VLINE },
            { LDApplicationException.ErrorCode.CANT_IST_ON_INSERT_HLINE, GXW3StringID.IDS_XGPLDE_CANT_IST_ON_INSERT_HLINE },
            { LDApplicationException.ErrorCode.Fb_Circular_Reference_Error, GXW3StringID.IDS_XGPLDE_FB_CIRCULAR_REFERENCE_ERROR },
            { LDApplicationException.ErrorCode.Section_Statement_In_SFC, GXW3StringID.IDS_XGPLDE_SETCTION_STATEMENT_SKIIP },
            { LDApplicationException.ErrorCode.CANT_ACTION_IN_INSTRUCTION, GXW3StringID.IDS_XGPLDE_INVALID_INSTRUCTION_NAME_OUTPUT},
            { LDApplicationException.ErrorCode.CANT_TRAN_IN_INSTRUCTION, GXW3StringID.IDS_XGPLDE_CANT_INSERT_TRANSITION_TO_INSTRUCTION},
            { LDApplicationException.ErrorCode.NOT_EXISTS_LAST_EMPTY_ROW_IN_LOCALLABEL, GXW3StringID.IDS_XGPLDE_NOT_EXISTS_LAST_EMPTY_ROW_IN_LOCALLABEL},
            { LDApplicationException.ErrorCode.NOT_EXISTS_LAST_EMPTY_ROW_IN_GLOBALLABEL, GXW3StringID.IDS_XGPLDE_NOT_EXISTS_LAST_EMPTY_ROW_IN_GLOBALLABEL}
        };

        /// <summary>
        /// OVERLAP_COILS_ERROR 表示チェック対象コイル系命令一覧
        /// </summary>
        private static readonly Dictionary<string, int> m_doubleCoilCheckCoilInstList = new Dictionary<string, int>()
        {
            {"OUT", 0},
            {"OUTH", 0},
            {"SET", 0},
            {"PLS", 0},
            {"PLF", 0},
            {"FF", 0},
            {"DELTA", 0},
            {"DELTAP", 0},
            {"SFT", 0},
            {"SFTP", 0},
            {"MC", 1},
            {"OUTHS",  0},
            {"BLKMOVB", 1},
            {"BLKMOVBP", 1},
            {"MOVB", 1},
            {"MOVBP", 1},
            {"CMLB", 1},
            {"CMLBP", 1},
            {"UDCNTF", 0},
        };

        /// <summary>
        /// OVERLAP_COILS_ERROR 表示チェック対象EG類命令一覧
        /// </summary>
        private static readonly List<string> m_doubleCoilCheckContactInstList = new List<string>()
        {
            {"EGP"},
            {"EGF"}
        };

        /// <summary>
        /// 編集データ確定時のメッセージボックス表示フラグ
        /// </summary>
        protected HashSet<int> m_KeyValue = new HashSet<int>()
        {
            ((int)Keys.F1),
            ((int)Keys.F2),
            ((int)Keys.F3),
            ((int)Keys.F4),
            ((int)Keys.F5),
            ((int)Keys.F6),
            ((int)Keys.F7),
            ((int)Keys.F8),
            ((int)Keys.F9),
            ((int)Keys.F10),
            ((int)Keys.F11),
            ((int)Keys.F12),
            ((int)Keys.F13),
            ((int)Keys.F14),
            ((int)Keys.F15),
            ((int)Keys.F16),
            ((int)Keys.F17),
            ((int)Keys.F18),
            ((int)Keys.F19),
            ((int)Keys.F20),
            ((int)Keys.F21),
            ((int)Keys.F22),
            ((int)Keys.F23),
            ((int)Keys.F24),

            ((int)Keys.Up),
            ((int)Keys.Down),
            ((int)Keys.Left),
            ((int)Keys.Right),
            ((int)Keys.Home),
            ((int)Keys.End),
            ((int)Keys.Insert),
            ((int)Keys.Delete),
        };

        /// <summary>
        /// 編集ダイアログ結果
        /// </summary>
        protected internal CircuitDialogResult m_result;
        
        /// <summary>
        /// 表示設定
        /// </summary>
        protected internal DialogParamBase m_param;

        /// <summary>
        /// 共通コントロール
        /// </summary>
        protected internal CommonControl m_commonControl;

        /// <summary>
        /// パルスON フラグ
        /// </summary>
        protected internal bool m_pulse;

        /// <summary>
        /// 引数の位置
        /// </summary>
        protected internal int m_argumentNumber;

        /// <summary>
        /// 引数移動完了通知関数定義
        /// </summary>
        /// <param name="direction">移動方向</param>
        internal delegate void MoveCurrectCellEventHandler(MoveDirection direction);

        /// <summary>
        /// 引数移動完了通知関数
        /// </summary>
        internal MoveCurrectCellEventHandler MoveCurrectCellEvent { get; set; }

        /// <summary>
        /// 対象セルMoveイベントの起動
        /// </summary>
        /// <param name="e">KeyEventArgSのインスタンス</param>
        internal protected void SendMoveCurrectCellEvent(KeyEventArgs e)
        {
            // MEMO: EventHandleeが存在しない場合
            if (MoveCurrectCellEvent == null)
            {
                // Without a subscriber nothing happens and e.Handled keeps its value, so a
                // SendKeyDownEvent call with the same arguments can still forward the key.
                return;
            }
            // MEMO: 既に発生しているKeyEventArgの場合はスキップ
            if (e.Handled == true)
            {
                // A key marked handled earlier is not turned into a second move; the branch at the
                // end sets Handled itself after firing.
                return;
            }
            
            // None means the key is not one of the four Ctrl+arrow chords, and only in that case
            // is the event skipped.
            MoveDirection direction = MoveDirection.None;
            
            // MEMO: Ctrl + ↑
            if (e.KeyData == (Keys.Space | Keys.Control | Keys.MButton | Keys.RButton))
            {
                // Keys.Up is 0x26, the same bits as Space|MButton|RButton, so together with
                // Control this equals Ctrl+Up exactly; adding Shift or Alt changes KeyData and the
                // press maps to no direction.
                direction = MoveDirection.UP;
            }

            // MEMO: Ctrl + ↓
            else if (e.KeyData == (Keys.Space | Keys.Control | Keys.Back))
            {
                // Keys.Down is 0x28, which is Space|Back, so this comparison matches Ctrl+Down.
                direction = MoveDirection.DOWN;
            }

            // MEMO: Ctrl + ←
            else if (e.KeyData == (Keys.Space | Keys.Control | Keys.MButton | Keys.LButton))
            {
                // Keys.Left is 0x25, which is Space|MButton|LButton, so this comparison matches
                // Ctrl+Left.
                direction = MoveDirection.LEFT;
            }
            
            // MEMO: Ctrl + →
            else if (e.KeyData == (Keys.Space | Keys.Control | Keys.MButton | Keys.LButton | Keys.RButton))
            {
                // Keys.Right is 0x27, which is Space|MButton|LButton|RButton, so this comparison
                // matches Ctrl+Right.
                direction = MoveDirection.RIGHT;
            }

            // MEMO: 有効なCtrl + 矢印キーの場合のみイベントを発生する
            if (direction != MoveDirection.None)
            {
                // The subscriber receives only the direction; choosing the new current cell
                // happens on its side.
                MoveCurrectCellEvent(direction);
                // Marking the key handled after the move makes SendKeyDownEvent and this method
                // skip the same KeyEventArgs, and lets the calling control treat the key as
                // consumed.
                e.Handled = true;
            }
        }

        /// <summary>
        /// 編集ダイアログの起動要求通知関数定義
        /// </summary>
        /// <param name="commandParam">編集ファミリに渡す引数情報</param>
        internal delegate void ChangeDialogEventHandler(CommandParam commandParam);

        /// <summary>
        /// 編集ダイアログの起動要求通知関数
        /// </summary>
        internal ChangeDialogEventHandler ChangeDialogEvent { get; set; }

        /// <summary>
        /// 編集ダイアログの起動イベントの起動
        /// </summary>
        /// <param name="editCommand">編集ファミリに渡す引数情報</param>
        internal protected void SendChangeDialogEvent(CommandParam editCommand)
        {
            // The dialog-switch request is dropped silently when no handler is attached, so
            // callers need no null check of their own.
            if (ChangeDialogEvent == null)
            {
                return;
            }

            // The CommandParam is passed through unchanged; building it is the caller's job and
            // acting on it is the subscriber's.
            ChangeDialogEvent(editCommand);
        }

        /// <summary>
        /// 継続入力要求通知関数定義
        /// </summary>
        internal delegate void ChangeContinueEventHandler();

        /// <summary>
        /// 継続入力要求通知関数
        /// </summary>
        internal ChangeContinueEventHandler ChangeContinueEvent { get; set; }

        /// <summary>
        /// 継続入力要求イベントの起動
        /// </summary>
        internal protected void SendChangeContinueEvent()
        {
            // As with the other Send methods, a missing handler makes this a no-op rather than a
            // NullReferenceException.
            if (ChangeContinueEvent == null)
            {
                return;
            }

            // The request carries no arguments, so any context the handler needs must come from
            // state it already holds.
            ChangeContinueEvent();
        }

        /// <summary>
        /// キーダウンイベント通知関数定義
        /// </summary>
        /// <param name="e">キー押下時イベント</param>
        internal delegate void KeyDownEventHandler(KeyEventArgs e);

        /// <summary>
        /// キーダウンイベント通知関数
        /// </summary>
        internal KeyDownEventHandler KeyDownEvent { get; set; }

        /// <summary>
        /// キーダウンイベントの起動
        /// </summary>
        /// <param name="e">キー押下時イベント</param>
        internal protected void SendKeyDownEvent(KeyEventArgs e)
        {
            // MEMO: EventHandleeが存在しない場合
            if (KeyDownEvent == null)
            {
                // With no KeyDownEvent handler the key is left untouched for the form's own
                // processing.
                return;
            }

            // MEMO: 既に発生しているKeyEventArgの場合はスキップ
            if (e.Handled == true)
            {
                // Keys already consumed, for example by SendMoveCurrectCellEvent setting Handled,
                // are not forwarded again.
                return;
            }

            // The handler gets the same KeyEventArgs instance, so setting Handled there affects
            // any later check on it.
            KeyDownEvent(e);
        }
        
        /// <summary>
        /// 検索開始Index
        /// </summary>
        internal protected int GetSearchStartIndex(string strWork, int indexSearchStart, bool searchType)
        {

            // 右端に到達した場合
            if (searchType == true)
            {
                // Rightward search wraps: a start at or past the end restarts at index 0, so for
                // "LD X0" (length 5) a start of 5 becomes 0.
                if (strWork.Length <= indexSearchStart)
                {
                    indexSearchStart = 0;
                }
            }
            else
            {
                // Leftward search restarts at the last character when the start is past the end,
                // at or before index 0, or when everything up to and including it is whitespace;
                // for "  X0" a start of 1 sees "  " and becomes 3. The length test comes first, so
                // Substring never asks for more characters than exist, and an empty string yields
                // -1.
                if (strWork.Length <= indexSearchStart || 0 >= indexSearchStart || string.IsNullOrWhiteSpace(strWork.Substring(0, indexSearchStart + 1)))
                {
                    indexSearchStart = strWork.Length - 1;
                }
            }


            // A start that lies inside the text and is preceded by more than blanks comes back
            // unchanged.
            return indexSearchStart;

        }

        /// <summary>
        /// 文字判定（選択状態）
        /// </summary>
        /// <param name="strWork">指定対象文字列</param>
        /// <param name="selectionSearchStart">統合文字開始位置</param>
        /// <param name="searchSelectionEnd">統合文字終了位置</param>
        /// <returns>判定結果</returns>
        internal protected bool IsSelectionString(string strWork, int selectionSearchStart, int searchSelectionEnd)
        {
            // Stays false unless both ends are accepted.
            bool result = false;
            bool result_Start = false;
            bool result_End = false;


            //開始文字判定
            result_Start = IsStartString(strWork, selectionSearchStart);
            //終了文字判定
            result_End = IsEndString(strWork, searchSelectionEnd);

            // True only when IsStartString accepts selectionSearchStart and IsEndString accepts
            // searchSelectionEnd; both checks always run, even when the first already failed.
            if (true == result_Start
                && true == result_End)
            {
                result = true;
            }

            return result;

        }

        /// <summary>
        /// 文字判定（文字列開始記号）
        /// </summary>
        /// <param name="targetString">指定対象文字列</param>
        /// <param name="searchIndex">指定対象文字ポインタ</param>
        /// <returns>判定結果</returns>
        internal protected bool IsStartString(string targetString, int searchIndex)
        {
            bool result = false;


            //指定位置が文字列中であるか
            if (false == StringOperator.IsWithinString(targetString, searchIndex))
            {
                // Indices below 2 return false without looking at the text, because the cut below
                // needs the character before searchIndex.
                if (2 > searchIndex)
                {
                    return result;
                }

                //終了記号：" or ' と開始記号：" or ' un' の判断
                //一旦切り取り（２文字～即時そのまま判断）
                string cutString = targetString.Substring(searchIndex - 1, 2);

                //改めて全角半角を置き換え
                cutString = cutString.Replace(m_fullSpaceChar, m_spaceChar);


                //文字列開始記号ヒットの場合
                if (m_startStringSingleQuot.Equals(cutString)
                    || m_startStringDoubleQuot.Equals(cutString))
                {
                    // Matches when the two characters at searchIndex-1 and searchIndex are a blank
                    // followed by a quote, a full-width blank counting as a blank after the
                    // replacement above. For "MOV 'ab'" a searchIndex of 4 cuts " '" and returns
                    // true. The cut needs searchIndex below targetString.Length.
                    result = true;
                }
            }

            // Positions that IsWithinString reports as inside a string never count as an opening
            // marker.
            return result;

        }
        /// <summary>
        /// 文字判定（文字列終了記号）
        /// </summary>
        /// <param name="targetString">指定対象文字列</param>
        /// <param name="searchIndex">指定対象文字ポインタ</param>
        /// <returns>判定結果</returns>
        internal protected bool IsEndString(string targetString, int searchIndex)
        {
            bool result = false;


            // Rejects indices outside 1 to Length-1, so the character read below always exists and
            // index 0 can never be an end marker.
            if ((targetString.Length - searchIndex) < 1 ||
                (searchIndex < 1 ))
            {
                return result;
            }

            //指定位置が文字列中である
            if (true == StringOperator.IsWithinString(targetString, searchIndex))
            {
                //死文字列
                string strWork = targetString.Substring(searchIndex, 1);

                // Empty unless a preceding character is read, so the escape test below passes when
                // there is none.
                string strWork_Before = "";

                // The preceding character is read only from index 2 upward.
                if (1 < searchIndex)
                {
                   strWork_Before = targetString.Substring(searchIndex - 1, 1);
                }


                //前文字確認
                if (!m_escapeChar.ToString().Equals(strWork_Before))
                {

                    //文字列終了記号ヒットの場合
                    if ("'".Equals(strWork)
                        || "\"".Equals(strWork))
                    {
                        // A single or double quote not preceded by the $ escape character ends the
                        // string: in "'a$'b'" the quote at index 3 follows $ and is rejected,
                        // while the one at index 5 is accepted, provided IsWithinString reports
                        // both positions as inside a string.
                        result = true;
                    }
                }
            }

            return result;

        }
        /// <summary>
        /// スペース飛ばし位置の取得
        /// </summary>
        /// <param name="indexSearchStart">開始位置</param>
        internal protected int GetSkipSpaceIndex(string strWork, int indexSearchStart, bool direction)
        {
            //文字列中である場合
            if (true == StringOperator.IsWithinString(strWork, indexSearchStart))
            {
                // Inside a quoted string blanks are content, so the index is not moved.
                return indexSearchStart;
            }


            // true scans rightward and false leftward; both treat half-width and full-width spaces
            // alike.
            if (true == direction)
            {
                //右スペース飛ばし
                while (strWork.Length > indexSearchStart &&
                       (" " == strWork[indexSearchStart].ToString() ||
                       "　" == strWork[indexSearchStart].ToString()))
                {
                    //ポインタを進める
                    indexSearchStart++;
                }
            }
            else
            {
                // 左スペース飛ばし
                // MEMO: カーソル移動性能向上のため比較方法修正（文字列が長くなるほど比較時間がかかる為）
                while (0 < indexSearchStart && //左スペース飛ばし
                       (" "  == strWork[indexSearchStart].ToString() ||
                       "　" == strWork[indexSearchStart].ToString()))
                {
                    //ポインタを戻す
                    indexSearchStart--;
                }
            }


            // Rightward the result can equal strWork.Length when only blanks follow, so "LD  "
            // from 2 gives 4. Leftward the scan stops at 0 even if index 0 is a blank, and it
            // reads strWork[indexSearchStart] first, so the start must be below Length.
            return indexSearchStart;

        }

        /// <summary>
        /// 選択開始位置の取得メソッド
        /// </summary>
        /// <param name="targetString">対象文字列</param>
        /// <param name="indexSemicolon">最後の有効な半角セミコロンのインデックス</param>
        /// <param name="indexSearchStart">文字列カッコが存在する場合の開始インデックス</param>
        /// <returns>選択開始位置</returns>
        internal protected int GetSelectionStart(string targetString, int indexSemicolon, int indexSearchStart) 
        {
            //編集データリストの検索を開始するインデックス取得
            //※ まとめて文字列が存在する場合は、そのまとめて文字列の開始位置を返却する。
            int selectionSearchStart = 0;

            // Only the text before the cursor is searched, so the result is never greater than
            // indexSearchStart, and indexSearchStart must not exceed targetString.Length.
            string strTmp = targetString.Substring(0, indexSearchStart);    //現在のポインタ以前の文字列を切り取り

            //ポインタ位置が文字列であるか
            if (true == StringOperator.IsWithinString(strTmp, selectionSearchStart))
            {
                //ポインタ編以降一番近い文字列開始記号を見つける
                //1文字「'」検索
                int indexSingleQuot = StringOperator.GetLastIndex(strTmp, 0, "'");
                //1文字「"」検索
                int indexDoubleQuot = StringOperator.GetLastIndex(strTmp, 0, "\"");
                
                // With selectionSearchStart still 0, the test above asks IsWithinString about
                // position 0 of the prefix. In that case the selection starts just after the later
                // of the last single and last double quote in the prefix, because a -1 loses every
                // comparison against a found index; with no quote at all it collapses to the
                // cursor itself.
                if (-1 == indexSingleQuot && -1 == indexDoubleQuot)
                {
                    //引用符共になし。
                    selectionSearchStart = strTmp.Length;
                }
                else if (indexSingleQuot < indexDoubleQuot)
                {
                    //一旦開始位置と文字列開始記号を見つける
                    selectionSearchStart = indexDoubleQuot + 1;
                }
                else
                {
                    //一旦開始位置と文字列開始記号を見つける
                    selectionSearchStart = indexSingleQuot + 1;
                }
            }
            else
            {
                //ポインタ位置が文字列ではない。
                //ポインタ位置以降一番近いスペース発見
                //半角スペース検索
                int indexSpace = StringOperator.GetLastIndexIgnoreString(strTmp, " ");

                //全角スペース検索
                int indexWideSpace = StringOperator.GetLastIndexIgnoreString(strTmp, "　");

                // Outside strings the word starts after the later of the last half-width or
                // full-width blank, found by a search that skips quoted text. For "MOV K1 D0" with
                // the cursor at 8 the prefix "MOV K1 D" has its last blank at 6, so the start is
                // 7; with no blank the word starts at 0.
                if (-1 == indexSpace && -1 == indexWideSpace)
                {
                    //半角スペース・全角スペース共になし。
                    selectionSearchStart = 0;
                }
                else if (indexSpace < indexWideSpace)
                {
                    //次スペースがブランクの場合 開始位置はここ
                    selectionSearchStart = indexWideSpace + 1;
                }
                else
                {
                    //半角スペースの次を開始位置に設定
                    selectionSearchStart = indexSpace + 1;
                }
            }


            return selectionSearchStart;
        }
        /// <summary>
        /// 選択終了位置の取得メソッド
        /// </summary>
        /// <param name="searchString">入力文字列</param>
        /// <param name="indexSemicolon">最後の有効な半角セミコロンのインデックス</param>
        /// <param name="selectionStart">選択開始位置</param>
        /// <returns>選択終了位置</returns>
        internal protected int GetSelectionEnd(string searchString, int indexSemicolon, int selectionStart)
        {
            //編集データリストの検索を開始するインデックス取得
            //※ まとめて文字列が存在する場合は、そのまとめて文字列の開始位置を返却する。
            int selectionSearchEnd = searchString.Length;

            // Holds the first single quote at or after selectionStart when the string branch runs.
            int indexEndAfter = 0;


            //指定データ以前の文字列を切り取り
            //ポインタ位置が文字列であるか
            if (true == StringOperator.IsWithinString(searchString.Substring(0, selectionStart), 0))
            {
                //ポインタ位置以降一番近い文字列開始記号を見つける
                //文字列終了記号を連れて
                //1文字「'」検索
                indexEndAfter = StringOperator.GetFirstIndex(searchString, selectionStart, "'");
                //1文字「"」検索
                int indexDoubleQuot = StringOperator.GetFirstIndex(searchString, selectionStart, "\"");

                // In the string branch the selection ends just before the nearer of the next
                // single or double quote from selectionStart, and with neither it runs to the end
                // of the text. The IsWithinString test looks at position 0 of the text before
                // selectionStart.
                if (-1 == indexEndAfter && -1 == indexDoubleQuot)
                {
                    selectionSearchEnd = searchString.Length;
                }
                else if (-1 == indexEndAfter)
                {
                    selectionSearchEnd = indexDoubleQuot;
                }
                else if (-1 == indexDoubleQuot)
                {
                    selectionSearchEnd = indexEndAfter;
                }
                else if (indexEndAfter < indexDoubleQuot)
                {
                    // These branches together pick the smaller of the two indices that is not -1.
                    selectionSearchEnd = indexEndAfter;
                }
                else
                {
                    selectionSearchEnd = indexDoubleQuot;
                }

            }
            else
            {
                //ポインタ位置が文字列ではない。
                //ポインタ位置以降一番近いスペース発見
                // 半角スペースを検索
                int indexSpaceAfter = StringOperator.GetFirstIndex(searchString, selectionStart, " ");

                // 全角スペースを検索
                int indexDoubleSpaceAfter = StringOperator.GetFirstIndex(searchString, selectionStart, "　");

                // Outside strings the end is the nearer following half- or full-width blank; for
                // "MOV K1 D0" from 4 the next blank is at 6, so the word "K1" spans 4 to 6, end
                // exclusive.
                if (-1 == indexSpaceAfter && -1 == indexDoubleSpaceAfter)
                {
                    //半角スペース・全角スペース共になし。
                    selectionSearchEnd = searchString.Length;
                }
                else if (-1 == indexDoubleSpaceAfter)
                {
                    selectionSearchEnd = indexSpaceAfter;
                }
                else if (-1 == indexSpaceAfter)
                {
                    selectionSearchEnd = indexDoubleSpaceAfter;
                }
                else if (indexSpaceAfter < indexDoubleSpaceAfter)
                {
                    selectionSearchEnd = indexSpaceAfter;
                }
                else
                {
                    //ポインタエリア以降でヒットしたスペースで少ない方を格納
                    selectionSearchEnd = indexDoubleSpaceAfter;
                }


                // Only the non-string branch honours the semicolon position, and a value of -1
                // disables this step.
                if (-1 != indexSemicolon)
                {
                    // A semicolon between the start and the blank cuts the word there: in "OUT
                    // Y0;ab cd" from 4 the next blank is at 9 and the semicolon at 6, so the end
                    // becomes 6.
                    if ((selectionStart < indexSemicolon) &&
                         (indexSemicolon < selectionSearchEnd))
                    {
                        //ポインタ位置以降のブランクより手前に「；」がある場合は検索終了位置を「；」の位置の位置にする
                        selectionSearchEnd = indexSemicolon;
                    }
                    //指定データ以前にセミコロンが存在する場合は、セミコロン以降にカーソルがあるので、カーソル以降を全部検索する
                    else if (indexSemicolon < selectionStart)
                    {
                        // A start past the semicolon selects everything to the end, blanks
                        // included, so "OUT Y0;ab cd" from 7 ends at 12. A start exactly on the
                        // semicolon matches neither rule and keeps the blank-based end.
                        selectionSearchEnd = searchString.Length;
                    }
                }
            }

            return selectionSearchEnd;

        }

        /// <summary>
        /// 各ダイアログ共通処理
        /// </summary>
        /// <param name="param">読み込んだパラメータ</param>
        internal CircuitEditBase(DialogParamBase param)
        {
            // A null param is a programming error and throws before any member is set, so a
            // constructed dialog has both m_param and m_commonControl.
            if (param == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // The same param object is kept; UpdateParam later changes its contents through
            // m_param.UpdateParam rather than replacing the reference.
            m_param = param;

            // CommonControl is built from the same param, and the cell lookups and element
            // registrations in this class go through it.
            m_commonControl = new CommonControl(param);

            // MEMO: 本メンバー変数は各派生クラスで更新されて返却する仕組みだが
            // MEMO: 各ダイアログ派生クラスで正常に値が設定されていない可能性がある為、CircuitEditBase側でデフォルトを設定しておく
            m_result.Result = DialogResult.Cancel;
            // No undefined label is reported unless a derived dialog sets this flag.
            m_result.IsUndefinedLabel = false;
            // ShiftPos starts at the block and cell being edited, so a result returned without any
            // registration still points there; the Create* helpers overwrite it when they register
            // an element.
            m_result.ShiftPos = new CircuitShiftPos(param.BlockID, param.CellPos);

            //AutoScaleModeを明示的にdpi依存しない[None]に再度設定。
            //手入力ではダイアログ表示にdpi依存しないように[Font] を明示的に設定したが[AutoScaleMode]の設定が何もしないので、
            //[Font]を少し大きめ設定したもので[AutoScaleMode]がDpi依存で動作する事が判明。
            //[Font]で設定しているフォントサイズが少し大きめと認識し、親のドキュメントからdpi毎にスケールを変更する事の問題により、手入力との見た目の整合を取る為、本実装を行う
            this.AutoScaleMode = AutoScaleMode.None;  

            //明示的にダイアログフォントを[MS UI Gothic] を設定して、DPIにフォント表示が依存しないように設定
            this.Font = new Font("MS UI Gothic", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));

            //ダイアログフォント反映
            Standard.Managed.FontSizeAdjustment.ChangeFontInControl(this, m_resourceController.GetFontName());
        }

        /// <summary>
        /// 回路素子編集用ダイアログ表示
        /// </summary>
        /// <returns>編集ダイアログ結果</returns>
        internal virtual CircuitDialogResult ShowCircuitDialog()
        {
            try
            {
                // Reset on every call, so an OK left from an earlier showing of the same form
                // cannot be returned again; a derived dialog has to set Result itself to report
                // success.
                m_result.Result = DialogResult.Cancel;
                // Blocks until the modal form closes; the value ShowDialog returns is ignored and
                // only m_result counts.
                this.ShowDialog();
            }
            catch
            {
                // Any exception thrown while the dialog runs is swallowed and reported as Cancel,
                // and fields set before the failure stay in m_result.
                m_result.Result = DialogResult.Cancel;
            }

            // The caller receives Result together with ShiftPos, IsInlineST, IsUndefinedLabel and
            // the label-editor fields that ShowUndefineLabelDialog fills.
            return m_result;
        }

        /// <summary>
        /// パラメータ変更
        /// </summary>
        /// <param name="param">表示設定</param>
        internal virtual void UpdateParamChange(DialogParamBase param)
        {
            // Virtual so a derived dialog can refresh its controls after the base swaps the
            // parameters and rebuilds the result.
            UpdateParam(param);
        }

        /// <summary>
        /// パラメータ移動
        /// </summary>
        /// <param name="param">表示設定</param>
        internal virtual void UpdateParamMove(DialogParamBase param)
        {
            // Shares the base behaviour with UpdateParamChange; a derived class tells a move from
            // a change only by which override runs.
            UpdateParam(param);
        }

        /// <summary>
        /// 行間・桁間の矩形からダイアログの表示位置を指定する。
        /// </summary>
        internal void SetLocationByExpertEditRectangle(Rectangle expertEditRectangle)
        {
            // Only follow-cell parameters carry the program and cell rectangles; for any other
            // parameter type the location is left as it was.
            if(m_param is FollowCellDialogParam)
            {
                var followCellParam = m_param as FollowCellDialogParam;

                // 行間・桁間の矩形から、表示位置を計算
                SetLocation(followCellParam.LadderProgramRectangle, expertEditRectangle);

                // もし計算された表示位置が、セルの矩形に触れていたら
                // 重ならない位置に計算し直す。
                var newCommentRectangle = new Rectangle(this.Location.X, this.Location.Y, this.Width, this.Height);

                // The expert rectangle was passed as the cell rectangle above, so that first
                // placement can land on the real ladder cell. Only vertical overlap is tested: for
                // a ladder cell spanning y 100 to 120, an 80-pixel-high dialog placed at y 110
                // overlaps.
                if (newCommentRectangle.Top < followCellParam.LadderCellRectangle.Bottom
                    &&
                    newCommentRectangle.Bottom > followCellParam.LadderCellRectangle.Top)
                {
                    // A dialog whose top lies above the expert rectangle's top moves up until its
                    // bottom meets the ladder cell's top: with the cell top at 100 and a height of
                    // 80 it lands at y 20.
                    if (newCommentRectangle.Top < expertEditRectangle.Top)
                    {
                        // セルの矩形の上側に表示する
                        this.Location = new Point(this.Location.X, followCellParam.LadderCellRectangle.Top - Height);
                    }
                    else
                    {
                        // Otherwise the dialog sits 5 pixels below the expert rectangle, keeping
                        // its X position.
                        this.Location = new Point(this.Location.X, expertEditRectangle.Bottom + 5);
                    }
                }
            }
        }

        /// <summary>
        /// ダイアログの表示位置を指定する。
        /// </summary>
        protected internal void SetLocation(Rectangle ladderProgramRectangle, Rectangle ladderCellRectangle)
        {
            // A form's Location is honoured when it is shown only with the Manual start position,
            // so this setting is what makes the computed point take effect.
            this.StartPosition = FormStartPosition.Manual;
            // CalcLocation reads the form's current Width and Height, so the size must be final
            // before this call.
            this.Location = CalcLocation(ladderProgramRectangle, ladderCellRectangle);
        }

        /// <summary>
        /// 中央寄様のダイアログの表示位置を指定する。
        /// </summary>
        protected internal void SetLocationCenterParent()
        {
            // CenterParent is applied when ShowDialog runs, centring on the owning window instead
            // of any computed Location.
            this.StartPosition = FormStartPosition.CenterParent;
        }

        // 各ファミリ編集ダイアログ内で使用する
        // 引数Viewcell情報を取得して格納するメソッド
        internal protected void SetCurrentCellInfo()
        {
            // MEMO: 使い回すので初期化
            m_dyArgumentData.Clear();

            // The runtime type of the current cell picks the loader, and each loader sets
            // m_instructionName, m_argumentCount and m_dyArgumentData in its own way.
            ViewCell cellViewCell = m_commonControl.GetLadderViewCellCurrent();
            
            // 単一回路素子セル
            if (cellViewCell is SingleCellElementViewCell)
            {
                // Contacts and other one-cell elements give a single argument stored under key 1.
                GetSingleElementCell(cellViewCell as SingleCellElementViewCell);
            }
            // 無引数命令セル（括弧系命令）
            else if (cellViewCell is NoArgElementViewCell)
            {
                // Instructions without arguments give a count of 0 and no argument data.
                GetNoArgElementCell(cellViewCell as NoArgElementViewCell);
            }
            // 有引数命令セル（中に引数を含む）
            else if (cellViewCell is CommandViewCell)
            {
                // Opening the instruction cell itself loads every argument, numbered from 1.
                GetCommandCell(cellViewCell as CommandViewCell);
            }
            // 有引数命令の引数セル
            else if (cellViewCell is ArgumentViewCell)
            {
                // Remembers which argument cell was opened; CreateTimerCellElement and
                // CreateCommandCellElement pass this number on when registering.
                m_argumentNumber = (cellViewCell as ArgumentViewCell).ArgNumber;

                // From an argument cell the owning instruction cell is fetched so that all of its
                // arguments are loaded, not just the opened one.
                ViewCell cellCommand = m_commonControl.GetLadderViewCellCommand();
                
                // The direct cast throws InvalidCastException if the fetched cell is not a
                // CommandViewCell, while a null passes through and GetCommandCell raises a
                // programming error.
                GetCommandCell((CommandViewCell)cellCommand);
            }
            // 独立ポインターセル
            else if (cellViewCell is PointerViewCell)
            {
                // Pointer cells fill key 1 from the pointer's variable but leave m_instructionName
                // and m_argumentCount as they were.
                GetPointerCell(cellViewCell as PointerViewCell);
            }
            //FENDセル
            else if (cellViewCell is EndViewCell)
            {
                // End cells are edited as FEND with no arguments and no argument data.
                m_instructionName = "FEND";
                m_argumentCount = 0;

            }
            // 個別で定義するので何もしない、基底クラスでは基本的な処理はしない
            else
            {
                // Other cell kinds switch overwrite mode off and keep the instruction name and
                // argument count from before, since nothing above reset them.
                m_overWriteMode = false;
            }
        }

        /// <summary>
        /// 説明欄の更新処理メソッド
        /// </summary>
        /// <param name="argNumber">引数の位置(-1より大きい値)</param>
        protected internal void UpdateDescription(DescriptionControl descriptionCtrl, int instructID, string instructName)
        {
            // A negative ID, a null name or a missing control is a programming error; an ID of 0
            // is allowed and selects a row by operand count instead.
            if (null == descriptionCtrl || 0 > instructID || null == instructName)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // Stored so that OpenManual and later registration use the instruction whose
            // description is shown.
            m_instructionName = instructName;

            // ダイアログ表示命令一覧
            var dlist = m_commonControl.GetInstructionToList(instructName);

            // 選択インデックス番号
            int selectIndex = 0;
            // Starts at -1 and is incremented inside each Add call before the key is used, so
            // table keys run 0, 1, 2 and so on in list order.
            int matchIndex = -1; // 一致したインデックス

            // Once set by an operand match, later operand-count matches cannot move the selection;
            // exact ID matches still can.
            bool operandMatch = false; // オペランド数が一致したか

            var dialogInstructionList = new Dictionary<int, DescriptionControl.DescriptionTable>();

            // Step for the compound assignment inside Add; a value of 1 keeps the keys
            // consecutive.
            int incrementIndex = 1;
            
            // Every entry of the family list becomes a row, whether or not it matches.
            foreach (var item in dlist)
            {
                DescriptionControl.DescriptionTable tableData = new DescriptionControl.DescriptionTable();

                tableData.InstructionID = item.InstructionID;
                tableData.Title = item.InstructionTitle;
                tableData.Comment = item.Comment;

                // 参照テーブルにセット
                dialogInstructionList.Add(matchIndex = matchIndex + incrementIndex, tableData);

                // An exact ID match takes the row even after an operand match, and a later exact
                // match replaces an earlier one.
                if (item.InstructionID == instructID)
                {
                    // すべて一致した場合
                    selectIndex = matchIndex;
                    operandMatch = true;
                }
                else if (0 == instructID)
                {
                    // オペランド数が一致 かつ まだ一致していない場合
                    if ((m_argumentCount == item.Operand) && !operandMatch)
                    {
                        // With ID 0 the first row whose Operand equals m_argumentCount wins: for
                        // operands 1, 2, 2 and a count of 2 the selection is row 1. With no match
                        // of either kind the first row stays selected.
                        selectIndex = matchIndex;
                        operandMatch = true;
                    }
                }
            }

            // 説明欄更新用のパラメータをセット
            descriptionCtrl.DescriptionList = dialogInstructionList;

            // 選択するインデックス番号を指定
            descriptionCtrl.DescriptionIndex = selectIndex;

            // 更新
            descriptionCtrl.UpdateDescription();
        }

        /// <summary>
        /// 引数編集の更新処理メソッド
        /// </summary>
        /// <param name="argNumber">引数の位置(-1以上の値。デフォルトは命令名を表す)</param>
        protected internal void UpdateArgEdit(ArgEditControl argEditCtrl, int instructionID)
        {
            // Negative IDs and a missing control are programming errors; an ID of 0 is allowed and
            // means no instruction is chosen yet.
            if (null == argEditCtrl || 0 > instructionID || null == m_dyArgumentData)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // A real ID reloads the argument definitions into m_hsArgEditDetail through ref, which
            // replaces what UpdateUseDevices searches next.
            if (0 != instructionID)
            {
                m_commonControl.LoadInstructionArgData(instructionID, ref m_hsArgEditDetail);
            }
            else
            {
                // 命令名="0"の場合は空の引数リストをセット
                m_hsArgEditDetail.Clear();
            }

            // An empty or missing row list means nothing has been entered yet, so rows are seeded
            // from the current cell's argument data.
            if (null == argEditCtrl.ArgEditList || 0 == argEditCtrl.ArgEditList.Count)
            {
                argEditCtrl.ArgEditList = GetArgumentData(null, m_hsArgEditDetail);
            }
            else
            {
                // Existing rows are kept by position, so values entered for one family member
                // survive switching to another; arguments beyond the old rows fall back to the
                // cell data.
                argEditCtrl.ArgEditList = GetArgumentData(argEditCtrl.ArgEditList, m_hsArgEditDetail);
            }

            // デバイスコメントIssue No.25927
            // FB入力引数(ラベルネーム、デバイスネーム)のコメント変更有線無線判定の為
            // FB入力引数時　デバイスコメントの編集前値取得
            m_commonControl.m_commentListBefore.Clear();
            // The before-edit comment snapshot on m_commonControl is rebuilt from scratch on every
            // call, one entry per distinct label.
            foreach (ArgEditControl.ArgEditData tmp in argEditCtrl.ArgEditList)
            {
                // For duplicate labels, including several empty ones, only the first row's comment
                // is kept, which also avoids the exception Dictionary.Add throws on a repeated
                // key. Labels are never null here because GetArgumentData replaces null with an
                // empty string.
                if (false == m_commonControl.m_commentListBefore.ContainsKey(tmp.DeviceLabel)) 
                {
                    m_commonControl.m_commentListBefore.Add(tmp.DeviceLabel, tmp.Comment);
                }
            }

            //FB/FUN 命令名="0"、まだ挿入していない状況（引数は空的）でも、
            //argEditCtrl.ArgEditListからは空行が追加され表示がすでに更新されているので更新処理を追加で行う
            argEditCtrl.UpdateArgEdit();
        }

        /// <summary>
        /// 使用デバイスの更新処理メソッド
        /// </summary>
        /// <param name="argNumber">引数の位置(-1以上の値。デフォルトは命令名を表す)</param>
        protected internal void UpdateUseDevices(UseDeviceControl useDeviceCtrl, int argNumber)
        {
            // argNumber 0 passes the check; only negative numbers are rejected.
            if (null == useDeviceCtrl || 0 > argNumber)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // デフォルトの表示内容が設定される場合
            // 使用デバイス表示内容リストから一致データの取得
            bool isMatch = false;

            // m_hsArgEditDetail must already hold the current instruction's definitions, which
            // UpdateArgEdit loads; before that the set is empty and the control is simply cleared.
            foreach (var item in m_hsArgEditDetail)
            {
                // The first entry in enumeration order with the requested argument number is used,
                // then the loop stops.
                if (argNumber == item.ArgNumber)
                {
                    // The array is sized to the device collection so each entry maps to one slot.
                    string[] strDeviceName = new string[item.UseDevices.Count];

                    int incrementIndex = 0;

                    foreach (var devItem in item.UseDevices)
                    {
                        // Entries that are not strings become null through the as-cast.
                        strDeviceName[incrementIndex++] = devItem as string;
                    }

                    useDeviceCtrl.DataType = item.DataType;
                    useDeviceCtrl.UseDeviceTable = strDeviceName;

                    // 使用デバイスのデータを表示
                    useDeviceCtrl.UpdateUseDevices();

                    // 対象データが見つかった
                    isMatch = true;

                    break;
                }
            }

            // 対象データが見つからない場合
            if (!isMatch)
            {
                // BAのデータを指定
                useDeviceCtrl.DataType = string.Empty;
                // Clearing the type and the table and then refreshing empties the control when the
                // argument has no definition, instead of leaving the previous argument's devices
                // visible.
                useDeviceCtrl.UseDeviceTable = null;

                // 使用デバイスの更新処理
                useDeviceCtrl.UpdateUseDevices();
            }
        }

        /// <summary>
        /// KやLがタイマ以外の型で使用されている場合警告を出す為 
        /// UpdateUseDevicesを上書き 
        /// </summary>
        /// <param name="argNumber">引数の位置(-1以上の値。デフォルトは命令名を表す)</param>
        protected internal void UpdateUseDevicesPatternOne(UseDeviceControlPattern1 useDeviceCtrlPatternOne, int argNumber)
        {
            // Same validation as UpdateUseDevices, applied to the pattern-one control.
            if (null == useDeviceCtrlPatternOne || 0 > argNumber)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // デフォルトの表示内容が設定される場合
            // 使用デバイス表示内容リストから一致データの取得
            bool isMatch = false;

            // Search and copy follow UpdateUseDevices step for step; only the control type
            // differs.
            foreach (var item in m_hsArgEditDetail)
            {
                if (argNumber == item.ArgNumber)
                {
                    string[] strDeviceName = new string[item.UseDevices.Count];

                    int incrementIndex = 0;

                    foreach (var devItem in item.UseDevices)
                    {
                        strDeviceName[incrementIndex++] = devItem as string;
                    }

                    // 使用デバイスのデータを表示
                    useDeviceCtrlPatternOne.DataType = item.DataType;
                    useDeviceCtrlPatternOne.UseDeviceTable = strDeviceName;

                    // 使用デバイスの更新処理
                    useDeviceCtrlPatternOne.UpdateUseDevices();

                    // 対象データが見つかった
                    isMatch = true;

                    break;
                }
            }

            // 対象データが見つからない場合
            if (!isMatch)
            {
                // BAのデータを指定
                useDeviceCtrlPatternOne.DataType = string.Empty;
                // An argument without a definition clears the pattern-one control the same way.
                useDeviceCtrlPatternOne.UseDeviceTable = null;

                // 使用デバイスの更新処理
                useDeviceCtrlPatternOne.UpdateUseDevices();
            }
        }
        
        /// <summary>
        /// エラー・応答ダイアログ表示
        /// </summary>
        /// <param name="exception">例外オブジェクト</param>
        protected void ShowMessage(System.Exception exception)
        {

            // A null exception shows nothing.
            if (exception == null)
            {
                return;
            }

            // Application exceptions may carry format parameters in Data, keyed by the type-name
            // string of List<string> or of string[].
            if (exception is LDApplicationException)
            {
                // MEMO: CONVERT_LABEL_ERR用　IssueNo.5521 クロスリファレンス検索で[ラベル最大文字数][配列部最大数]にされてしまう不具合修正
                //既存で検索結果リスナーで使用しているExceptionに.Clone()拡張メソッド追加し、一部フィールド情報もクローンを作成した。
                //本編集データの動きはクローン後/Cloneしないエラー、どちらの場合でも動くようにしなければならない。
                if (exception.Data.Contains(typeof(List<string>).ToString()))
                {
                    // CheckErrorInstruction stores its parameters under the List<string> key.
                    if (exception.Data[typeof(List<string>).ToString()] is List<string>)
                    {
                        // The code and the list go to the overload that fills the resource text's
                        // placeholders.
                        ShowMessage(((LDApplicationException)exception).Code, exception.Data[typeof(List<string>).ToString()] as List<string>); 
                        return;
                    }
                }
                else if (exception.Data.Contains(typeof(string[]).ToString()))
                {
                    // CheckFBInstanceName throws with a string[] entry, which is converted to a
                    // list here.
                    if (exception.Data[typeof(string[]).ToString()] is string[])
                    {
                        ShowMessage(((LDApplicationException)exception).Code, (exception.Data[typeof(string[]).ToString()] as string[]).ToList<string>());
                        return;
                    }
                }
                else
                {
                    // Without either key the message is shown with no parameters.
                    ShowMessage(((LDApplicationException)exception).Code, null);
                    return;
                }
            }
            else if (exception is LDSystemException)
            {
                //復帰不可能なシステムエラー
                LDEditorErrorMessage.ShowErrorMessage(exception as LDSystemException);
                // System exceptions go to the editor's error dialog instead of a plain message
                // box.
                return;
            }
            else
            {
                // Any other exception type is reported as a generic programming error, and its own
                // text is not shown.
                LDEditorErrorMessage.ShowErrorMessage(new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR));
            }
        }

        /// <summary>
        /// エラー・応答ダイアログ表示
        /// </summary>
        /// <param name="errorCode">表示パラメータのエラーコード</param>
        /// <param name="messageParams">写しこむパラメータ</param>
        protected void ShowMessage(LDApplicationException.ErrorCode errorCode, List<string> messageParams = null)
        {
            // デフォルト値
            string message = m_resourceController.GetString(GXW3StringID.IDS_XGPLDE_UNEXPECTED_ERROR);

            // Codes without a table entry keep the unexpected-error text and are never formatted.
            if (m_errMessage.ContainsKey(errorCode))
            {
                GXW3StringID stringId = m_errMessage[errorCode];

                message = m_resourceController.GetString(stringId);

                // Parameters are applied only when present: with OVERLAP_COILS_ERROR and the list
                // holding Y0, a {0} in the resource text becomes Y0. A placeholder index beyond
                // the list makes string.Format throw FormatException.
                if (null != messageParams && 0 < messageParams.Count)
                {
                    // 書式設定を含むパラメータに置き換え
                    message = string.Format(message, messageParams.ToArray());
                }
            }

            //上記以外IST以外でのコメントタイミングでエラーに入る状態
            if (LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLEEND == errorCode ||
                LDApplicationException.ErrorCode.CANT_COPYPASTE_ENDCELL_ERROR == errorCode)
            {
                // For the two end-cell codes the box is suppressed in the FB and FUN program edit
                // modes, matched through the two mode constants, and for any POU element that is
                // not an IPrgPou. CANT_COPYPASTE_ENDCELL_ERROR has no table entry, so when it is
                // shown its text is the unexpected-error default.
                int funMode = m_param.PlatformAdapter.GetFunctionMode();

                if (FB_PROGRAM_EDIT_MODE == funMode ||
                    FUN_PROGRAM_EDIT_MODE == funMode)
                {
                    return;
                }
                if (!(m_param.PlatformAdapter.GetPouElement(m_param.PouID) is IPrgPou))
                {
                    return;
                }
            }

            // Shown modally with the application name as caption and a single OK button; the
            // method returns after the box closes.
            MessageBox.Show(message,
                            m_resourceController.GetString(GXW3StringID.IDS_COMMON_APPNAME),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk,
                            MessageBoxDefaultButton.Button1);
        }
        
        /// <summary>
        /// マウスクリックイベント処理
        /// 後ろに対象命令のマニュアルを表示
        /// </summary>
        protected internal void OpenManual()
        {
            // Nothing happens until an instruction name is known, set by SetCurrentCellInfo,
            // UpdateDescription or a registration path.
            if (false == string.IsNullOrEmpty(m_instructionName))
            {
                string message = string.Empty;

                // OpenHelp is asked for the instruction's manual; false with a message gives an
                // error box, while false with an empty message stays silent.
                if (false == m_param.PlatformAdapter.OpenHelp(m_instructionName, string.Empty, out message, false))
                {
                    if (false == string.IsNullOrEmpty(message))
                    {
                        System.Windows.Forms.MessageBox.Show(message,
                                                             Singleton<ResourceControllerFactory>.Instance.Create().GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME),
                                                             System.Windows.Forms.MessageBoxButtons.OK,
                                                             System.Windows.Forms.MessageBoxIcon.Error,
                                                             System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    }
                }
            }
        }
        
        /// <summary>
        /// 編集ダイアログ専用　回路素子登録前の事前チェック処理メソッド
        /// </summary>
        /// <param name="parserResult">編集ダイアログ用 パーサー結果</param>
        /// <param name="commandParam">編集ファミリに渡す引数情報</param>
        /// <returns>正常終了場合は true それ以外の場合はエラー</returns>
        protected internal bool EntryCircuitElement(ParserResult parserResult, CommandParam commandParam)
        {
            // Registration without exception forwarding; the flag only matters for device
            // comments.
            return EntryCircuitElement(parserResult, commandParam, false);
        }

        // MEMO: 下記のメソッドで、未定義ラベルが引用符付きでも無しでも問題なく登録できることをIssue#4181で修正
        /// <summary>
        /// 編集ダイアログ専用　回路素子登録前の事前チェック処理メソッド
        /// </summary>
        /// <param name="parserResult">編集ダイアログ用 パーサー結果</param>
        /// <param name="commandParam">編集ファミリに渡す引数情報</param>
        /// <param name="bException">転記用Exception発生フラグ</param>
        /// <returns>正常終了場合は true それ以外の場合はエラー</returns>
        protected internal bool EntryCircuitElement(ParserResult parserResult, CommandParam commandParam, bool bException)
        {
            // Each parse result takes its own registration path; LDApplicationException thrown
            // below reaches the caller, and false means a label could not be prepared or an FB/FUN
            // override failed.
            switch (parserResult)
            {
                // ポインターの場合
                case ParserResult.CreatePointerElement:
                {
                    // 解析の結果"fend"以外で解析不可、登録しないようにする
                    // ただし、空のPI文は登録可能にする為、文字列の最後が状態により判断する
                    bool bEmptyPiStateCell = false;

                    //特殊な終了判定
                    bEmptyPiStateCell = this.CheckEmptyPiStatamentCell(commandParam);

                    // A pointer entry must carry no instruction: NOP gets its own error, anything
                    // else is reported as uneditable, and the empty-PI result computed above has
                    // no effect in these cases.
                    if (false == string.IsNullOrEmpty(commandParam.Instruction))
                    {
                        if ("NOP"== commandParam.Instruction)
                        {
                            throw new LDApplicationException(LDApplicationException.ErrorCode.Cant_Input_Nop_Error);                            
                        }

                        // ポインターには命令が存在しない予定
                        throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                    }

                    // The pointer's label is Argument[0], so Argument must hold at least one
                    // element here.
                    string labelName = commandParam.Argument[0];
                    // PrepareRegisterUndefinedLabel may rewrite the label in place; when it
                    // returns false nothing is registered and the method returns false.
                    if (!m_param.PlatformAdapter.PrepareRegisterUndefinedLabel(ref labelName))
                    {
                        return false;
                    }

                    // ポインターの登録
                    this.m_commonControl.CreatePointer(labelName, commandParam.Note, bEmptyPiStateCell);

                    break;
                }

                // ISTの場合
                case ParserResult.CreateIST:
                {
                    // ISTコメントの登録
                    this.m_commonControl.CreateIST();
                    // Flags the result so the caller can see that an inline ST block was created.
                    m_result.IsInlineST = true;
                    break;
                }

                // FBの場合
                case ParserResult.CreateFB:
                {
                    // ファンクションブロックの登録
                    bool bRet = this.CreateFB(commandParam);
                    // After a successful FB registration, and only with the fixed-width option on,
                    // the block's FB/FUN columns are adjusted on the active pane. ViewOriginator
                    // must be a MoveCursorOriginator whose active pane is an LDEditorGridControl
                    // for this to work.
                    if (bRet && m_param.PlatformAdapter.LadderOptionAccessor.FixColumnWidthForFBFUN)
                    {
                        LDEditorGridControl activePane =
                            (((m_param.ViewOriginator as MoveCursorOriginator).m_splitterControl.ActivePane) as
                             LDEditorGridControl);
                        // The block comes from m_result.ShiftPos, which holds whatever CreateFB
                        // left there, or else the start position set by the constructor or
                        // UpdateParam.
                        activePane.AdjustFBFUNColumn(m_result.ShiftPos.BlockId);
                    }

                    // Returns the override's result directly instead of the shared true at the
                    // end.
                    return bRet;

                }

                // FUNの場合
                case ParserResult.CreateFUN:
                {
                    // ファンクションの登録
                    bool bRet = this.CreateFun(commandParam);
                    // Function input follows the same sequence as FB input, including the column
                    // adjustment and its preconditions.
                    if (bRet && m_param.PlatformAdapter.LadderOptionAccessor.FixColumnWidthForFBFUN)
                    {
                        LDEditorGridControl activePane =
                            (((m_param.ViewOriginator as MoveCursorOriginator).m_splitterControl.ActivePane) as
                             LDEditorGridControl);
                        activePane.AdjustFBFUNColumn(m_result.ShiftPos.BlockId);
                    }
                    return bRet;
                }

                // ラベルセルの場合
                case ParserResult.CreatePouVariable:
                {
                     // A POU variable cell takes its label from Argument[0].
                     string labelName = commandParam.Argument[0];
                    // As for pointers, a label that cannot be prepared aborts with false before
                    // anything is created.
                    if (!m_param.PlatformAdapter.PrepareRegisterUndefinedLabel(ref labelName))
                    {
                        return false;
                    }
                    // The note and varType from the parser are registered together with the label.
                    this.m_commonControl.CreatePouVariable(labelName, commandParam.Note, commandParam.varType);
                    break;
                }

                // 文の場合
                case ParserResult.CreateStatement:
                {
                    // 文の登録
                    this.m_commonControl.CreateStatement(commandParam.Statement);
                    // Statements are registered as text, with no label preparation.
                    break;
                }

                // デバイスコメントの場合
                case ParserResult.CreateDeviceComment:
                {
                    // デバイスコメントの登録
                    this.m_commonControl.RegistComment(commandParam.Argument[0], commandParam.DeviceComment, bException);
                    // bException is forwarded only here, to the RegistComment method of
                    // m_commonControl.
                    break;
                }

                // A接点の場合
                case ParserResult.CreateAContact:
                {
                    // An A contact is registered as LD with an Always condition, built directly
                    // rather than looked up in CircuitSymbolList.
                    ViewCommon.CellTypeInfomation cellTypeInfo = new ViewCommon.CellTypeInfomation(ViewCommon.CircuitSymbol.LD, Mileria.GXW3.Domain.Managed.Mil.MilCondType.Always);
                    List<Tuple<string, string>> argumentList = new List<Tuple<string, string>>();
                    // Only the first argument is used, with an empty comment.
                    argumentList.Add(new Tuple<string, string>(commandParam.Argument[0],string.Empty));
                    // Setting the name to LD makes CreateSingleCellElement build the text LD
                    // followed by the argument and test the OR prefix on LD.
                    m_instructionName = ViewCommon.CircuitSymbol.LD.ToString();
                    try
                    {
                        if (commandParam.CircuitElment != null)
                        {
                            // The parsed element is used first; if registering it throws, the
                            // catch retries once with a null element and the same text.
                            this.CreateSingleCellElement(cellTypeInfo, argumentList, commandParam.CircuitElment, "a", commandParam.Note);
                        }
                    }
                    catch
                    {
                        this.CreateSingleCellElement(cellTypeInfo, argumentList, null, "a", commandParam.Note);
                    }
                    break;
                }

                // コイルの場合
                case ParserResult.CreateCoilElement:
                {
                    // Coil input uses only the first argument and is registered under the OUT
                    // name.
                    List<Tuple<string, string>> argumentList = new List<Tuple<string, string>>();
                    argumentList.Add(new Tuple<string, string>(commandParam.Argument[0], string.Empty));
                    m_instructionName = ViewCommon.CircuitSymbol.OUT.ToString();

                    // MEMO: ヌルを持つ場合goto文を持つ場合
                    bool bNoteFlag = this.CheckEmptyNoteCell(argumentList, commandParam);

                    // bNoteFlag, computed before the try, tells the timer path whether the input
                    // ended in a single semicolon with no note.
                    try
                    {
                        if (commandParam.CircuitElment != null)
                        {
                            // CreateTimerCellElement builds OUT plus the argument and, with one
                            // argument, registers it as a single element.
                            this.CreateTimerCellElement(argumentList, commandParam.CircuitElment, commandParam.Note, bNoteFlag);
                        }
                    }
                    catch
                    {
                        // A failure with the parsed element is retried once with a null element; a
                        // failure in the retry propagates to the caller.
                        this.CreateTimerCellElement(argumentList, null, commandParam.Note, bNoteFlag);
                    }

                    break;
                }

                // その他の段落の場合
                default:
                {
                    // Any other result registers a general instruction under the parsed
                    // instruction name, which RegistCircuitElement uses to pick the circuit
                    // symbol.
                    m_instructionName = commandParam.Instruction;
                    List<Tuple<string, string>> argumentList = new List<Tuple<string, string>>();

                    foreach (var item in commandParam.Argument)
                    {
                        // Arguments enter the list with empty comments.
                        argumentList.Add(new Tuple<string, string>(item, string.Empty));
                    }

                    bool bNoteFlag = this.CheckEmptyNoteCell(argumentList, commandParam);

                    // The note goes in both as the note text and, through bNoteFlag, as the
                    // single-semicolon marker for coils.
                    this.RegistCircuitElement(argumentList, commandParam, commandParam.Note, bNoteFlag);
                    break;
                }
            }
             // Reached by every path that did not return early, including the pointer, label,
             // statement, comment and contact registrations.
             return true;
        }


        /// <summary>
        /// 回路素子登録前の事前チェック処理メソッド
        /// </summary>
        /// <param name="argumentList">入力用の引数リスト</param>
        /// <param name="commandParam">編集ファミリに渡す引数情報</param>
        /// <param name="note">コメント文章</param>
        protected internal void EntryCircuitElement(List<Tuple<string, string>> argumentList, CommandParam commandParam, string note = "")
        {
            // デバイスコメントの重複チェックを行う
            this.RegistComment(argumentList.ToList());

            // 回路素子の登録
            this.RegistCircuitElement(argumentList.ToList(), commandParam, note);
        }

        /// <summary>
        /// 回路素子登録前の事前チェック処理メソッド
        /// </summary>
        /// <param name="argumentList">編集ファミリに渡す引数情報</param>
        /// <param name="argumentNumber">引数番号(1か2)</param>
        protected internal void EntryCircuitVariable(List<Tuple<string, string>> argumentList, int argumentNumber)
        {
            // デバイスコメントの重複チェックを行う
            this.RegistComment(argumentList.ToList());

            // MEMO: ラベルは引用符付きと無しで格納できない
            // MEMO: RemoveSingleQuot(argumentList[i].Item1) と RemoveDoubleQuot(argumentList[i].Item1)を呼び出した結果の形で登録するため、引用符付きで入力された場合は引用符無しに直されていた
            // MEMO: 引用符付きと無しで別物として扱う仕様変更が発生しているように見えるので、修正を行う
            List<string> newLabelList = new List<string>();
            // Only the label text, Item1, is passed on; comments were already handled by
            // RegistComment on a copy of the list.
            for (int i = 0; (argumentList.Count > i); i++)
            {
                newLabelList.Add(argumentList[i].Item1);
            }

            // MEMO: ラベルとして登録して良いかの確認はChangeVariables側で行われるのでそちらにお願いすることとする
            this.m_commonControl.ChangeVariables(newLabelList, argumentNumber);

        }

        /// <summary>
        /// 回路素子専用ポインター登録前の事前チェック処理メソッド
        /// </summary>
        /// <param name="argumentTuple">編集ファミリに渡す引数情報</param>
        /// <param name="piStatement">PIコメント</param>
        /// <param name="bNoteFlag">EGコイル定義フラグ</param>
        protected internal void EntryCircuitPointer(Tuple<string, string> argumentTuple, string piStatement, bool bNoteFlag = false)
        {
            // ポインターの場合・・・。
            // ポインターの登録
            this.m_commonControl.RegistComment(argumentTuple.Item1, argumentTuple.Item2);
            // The comment is registered before the pointer, with the tuple's first item as the
            // label and the second as its comment.
            this.m_commonControl.CreatePointer(argumentTuple.Item1, piStatement, bNoteFlag);
        }

        /// <summary>
        /// 回路素子の引数リストからデバイスコメントの重複チェックを行う処理メソッド
        /// </summary>
        /// <param name="argumentList">入力用の引数リスト</param>
        protected void RegistComment(List<Tuple<string, string>> argumentList)
        {
            // Collects the indices to drop so that each label's comment is registered once,
            // keeping the earliest occurrence.
            IList<int> duplicationIndexList = new List<int>();

            // 8vs9比較の場合のデバイスコメント対応
            for (int i = (argumentList.Count - 1); (0 < i); i--)
            {
                // Each later entry i is compared with every earlier entry j, giving n(n-1)/2
                // comparisons for n arguments.
                for (int j = (i - 1); (0 <= j); j--)
                {
                    // With assigned-device reference on, two labels count as duplicates when their
                    // assigned devices for the global label match after upper-casing in the
                    // current culture.
                    if (m_param.PlatformAdapter.IsReferenceAssinedDeviceComment())
                    {
                        if (m_param.PlatformAdapter.GetAssingedDeviceForGlobalLabel(m_param.PouID, argumentList[i].Item1).ToUpper(GXW3CultureInfo.CurrentCulture).Equals(
                            m_param.PlatformAdapter.GetAssingedDeviceForGlobalLabel(m_param.PouID, argumentList[j].Item1).ToUpper(GXW3CultureInfo.CurrentCulture)))
                        {
                            // continue only moves to the next j, so one index can be added several
                            // times; Distinct below removes the repeats.
                            duplicationIndexList.Add(i);
                            continue;
                        }
                    }
                    else
                    {
                        // Otherwise the argument texts themselves are compared after upper-casing:
                        // for x0, Y1 and X0 the third matches the first.
                        if (argumentList[i].Item1.ToUpper(GXW3CultureInfo.CurrentCulture).Equals(
                            argumentList[j].Item1.ToUpper(GXW3CultureInfo.CurrentCulture)))
                        {
                            duplicationIndexList.Add(i);
                            continue;
                        }
                    }
                }
            }

            // リストから重複候補を削除する処理
            foreach (var item in duplicationIndexList.Distinct().OrderByDescending(val => val))
            {
                // Removing from the highest index down keeps the remaining indices valid; with x0,
                // Y1 and X0 index 2 is removed, so the comment of x0 is the one registered.
                argumentList.RemoveAt(item);
            }

            // リストからデバイスコメントを登録する処理
            foreach (var item in argumentList)
            {
                // MEMO: 上書きっぽくなるが一度すべて抜けが出ないように、無条件で実行しておく
                // MEMO: DevComment要求番号#25736にて修正
                m_commonControl.RegistComment(item.Item1, item.Item2);
            }
        }

        /// <summary>
        /// 設定内容更新メソッド
        /// </summary>
        /// <param name="param">表示設定</param>
        private void UpdateParam(DialogParamBase param)
        {
            // パラメータ差し替え
            m_param.UpdateParam(param);

            // 編集ダイアログの表示結果
            m_result = new CircuitDialogResult(new CircuitShiftPos(param.BlockID, param.CellPos));
        }

        // フレームの大きさを超えるかどうか
        // デスクトップの大きさを超えるかどうか
        // 画像に重なるかどうか
        // コメント領域の周りに表示するようにする

        /// <summary>
        /// ダイアログの表示領域を取得する
        /// ダイアログは呼び出し元のセルを表示しているアクティブなフレームの矩形領域からはみ出して展開することはない
        /// たとえそのアプリケーションウィンドウの外であってもである
        /// </summary>
        /// <param name="ladderProgramRectangle">プログラムエディタ部分矩形</param>
        /// <param name="ladderCellRectangle">セル矩形</param>
        private Rectangle GetDialogDesplayPossibleRectangle(Rectangle ladderProgramRectangle, Rectangle ladderCellRectangle)
        {
            // セルが属する画面の範囲を取得する
            Rectangle screenWorkingRectangle = Screen.GetWorkingArea(ladderCellRectangle);

            // Only the bottom is clipped: when the screen's working area reaches below the program
            // area, its bottom is pulled up to the program area's bottom, while top, left and
            // right stay the screen's.
            if (screenWorkingRectangle.Bottom > ladderProgramRectangle.Bottom)
            {
                // Example: a working area starting at y 0 with height 1040 and a program area
                // bottom of 900 gives height 900, so the usable bottom is 900.
                screenWorkingRectangle.Height = ladderProgramRectangle.Bottom - screenWorkingRectangle.Top;
            }

            // Screen.GetWorkingArea picks the screen holding the cell rectangle, so on several
            // monitors the bounds follow the cell.
            return screenWorkingRectangle;
        }
        
        /// <summary>
        /// ダイアログの表示位置を計算する
        /// ダイアログは呼び出し元のセルを表示しているアクティブなフレームの矩形領域からはみ出して展開することはない
        /// たとえそのアプリケーションウィンドウの外であってもである
        /// </summary>
        /// <param name="ladderProgramRectangle">ラダープログラムエリア矩形</param>
        /// <param name="ladderCellRectangle">ダイアログを展開するラダーセルの矩形</param>
        private Point CalcLocation(Rectangle ladderProgramRectangle, Rectangle ladderCellRectangle)
        {
            // Both coordinates are overwritten below, so the initial point is never returned as
            // is.
            Point result = new Point(0, 0);

            // 呼び出し元のセルを表示しているアクティブなフレームの領域を取得する
            Rectangle dialogDesplayPossibleRectangle = GetDialogDesplayPossibleRectangle(ladderProgramRectangle, ladderCellRectangle);

            // X座標を計算する

            // 右方向に展開した場合に、画面からはみ出してしまう場合は左方向に展開する
            if (((ladderCellRectangle.Left + Width) > dialogDesplayPossibleRectangle.Right))
            {
                // When the dialog would pass the right edge it is right-aligned to it: with an
                // edge at 1920, a width of 400 and a cell left of 1700, X becomes 1520.
                result.X = (dialogDesplayPossibleRectangle.Right - Width);
            }
            // セルが表示領域の左端より左にある場合は表示領域の左端に合わせる
            else if (ladderCellRectangle.Left < dialogDesplayPossibleRectangle.Left)
            {
                // A cell lying left of the area snaps the dialog to the area's left edge.
                result.X = dialogDesplayPossibleRectangle.Left;
            }
            // 右方向に展開した場合に、画面からはみ出さない場合は右方向に展開する
            else
            {
                // Otherwise the dialog opens 4 pixels right of the cell's left edge.
                result.X = (ladderCellRectangle.Left + 4);
            }

            // Y座標を計算する

            // セルが表示領域より下にある場合は表示領域の下端に合わせる
            if (ladderCellRectangle.Top > dialogDesplayPossibleRectangle.Bottom)
            {
                // A cell below the usable bottom puts the dialog 4 pixels above that bottom.
                result.Y = (dialogDesplayPossibleRectangle.Bottom - Height - 4);
            }
            
            // 下側に展開するとダイアログの表示領域からはみ出してしまう場合には上側に展開表示を行う
            else if ((ladderCellRectangle.Bottom + Height + 4) > dialogDesplayPossibleRectangle.Bottom)
            {
                // Without room below, the dialog goes above with a 4-pixel gap: cell top 700, cell
                // bottom 720, height 300 and usable bottom 900 give 1024 > 900, so Y is 396.
                result.Y = (ladderCellRectangle.Top - Height - 4);
            }
            // 下側に収まる場合には、下側に展開表示を行う
            else
            {
                // With room below, it opens 4 pixels under the cell, so a cell bottom of 120 gives
                // Y 124.
                result.Y = (ladderCellRectangle.Bottom + 4);
            }

            // 上の処理では、上側に展開した場合は画面からはみ出してしまう場合がるので、強制的に画面の上部からさせるようにする
            if (result.Y < dialogDesplayPossibleRectangle.Top)
            {
                // The top clamp runs last, so a dialog pushed above the area sits at the area's
                // top even if it then overlaps the cell.
                result.Y = dialogDesplayPossibleRectangle.Top;
            }

            return result;
        }

        /// <summary>
        /// 単一回路素子セル情報を取得する
        /// </summary>
        /// <param name="singleCell">単一回路素子セル情報</param>
        private void GetSingleElementCell(SingleCellElementViewCell singleCell)
        {
            // A null cell is rejected as a programming error.
            if (singleCell == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // Renderer keys missing from the map leave m_instructionName as it was.
            if (ModelerCommon.ViewCelltoKeyName.ContainsKey(singleCell.RendererKey))
            {
                m_instructionName = ModelerCommon.ViewCelltoKeyName[singleCell.RendererKey];
            }

            ArgumentCellData data = new ArgumentCellData();
            // Starts empty so a cell with neither a label nor a device still yields an entry.
            data.argString = string.Empty;

            // A label name is preferred over a device name when both are set.
            if (false == string.IsNullOrEmpty(singleCell.LabelName))
            {
                // ラベル名
                data.argString = singleCell.LabelName;
            }
            else if (false == string.IsNullOrEmpty(singleCell.DeviceName))
            {
                // デバイス名
                data.argString = singleCell.DeviceName;
            }

            data.argComment = singleCell.Comment;

            // Single-cell elements always report one argument.
            m_argumentCount = 1;

            // Dictionary.Add throws on a repeated key, so this relies on SetCurrentCellInfo
            // clearing the map first.
            m_dyArgumentData.Add(m_argumentCount, data);
        }

        /// <summary>
        /// 無引数命令セル情報を取得する
        /// </summary>
        /// <param name="cellNoArgElement">無引数命令セル情報</param>
        private void GetNoArgElementCell(NoArgElementViewCell cellNoArgElement)
        {
            if (cellNoArgElement == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // Same renderer-key lookup as for single cells; unmapped keys keep the old name.
            if (ModelerCommon.ViewCelltoKeyName.ContainsKey(cellNoArgElement.RendererKey))
            {
                m_instructionName = ModelerCommon.ViewCelltoKeyName[cellNoArgElement.RendererKey];
            }

            // 無引数命令セルデフォルト
            m_argumentCount = 0;
        }

        /// <summary>
        /// 有引数命令セル情報を取得する
        /// </summary>
        /// <param name="commandCell">有引数命令セル情報</param>
        private void GetCommandCell(CommandViewCell commandCell)
        {
            if (commandCell == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // The view cell's command name passes through ConvCommandName before it is stored.
            m_instructionName = EditorCommon.ConvCommandName(commandCell.CommandName);

            // The loop count comes from the cell; argument cells are fetched by zero-based index
            // and stored under i + 1, so a three-argument command fills keys 1, 2 and 3, matching
            // CommandArgument.ArgNumber.
            m_argumentCount = commandCell.ArgumentCount;

            for (int i = 0; i < m_argumentCount; i++)
            {
                // 引数セルの情報を取得するための処理
                ArgumentViewCell argCell = m_commonControl.GetLadderViewCellArg(i) as ArgumentViewCell;

                // A fresh data instance is made for each argument so entries never share values.
                ArgumentCellData data = new ArgumentCellData();
                data.argString = string.Empty;

                // A missing or non-argument cell at any index aborts with a programming error,
                // leaving the earlier arguments already in the map.
                if (argCell == null)
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }

                // Label first, then device name, as for single cells.
                if (false == string.IsNullOrEmpty(argCell.LabelName))
                {
                    // ラベル名
                    data.argString = argCell.LabelName;
                }
                else if (false == string.IsNullOrEmpty(argCell.DeviceName))
                {
                    // デバイス名
                    data.argString = argCell.DeviceName;
                }

                // A null comment is later replaced by an empty string in GetArgumentData.
                data.argComment = argCell.Comment;

                // 編集データリストに追加
                m_dyArgumentData.Add(i + 1, data);
            }
        }

        /// <summary>
        /// ポインターセル情報を取得する
        /// </summary>
        /// <param name="pointerCell">ポインターセル情報</param>
        private void GetPointerCell(PointerViewCell pointerCell)
        {
            if (pointerCell == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            ArgumentCellData data = new ArgumentCellData();
            // Unlike the other cells there is no label or device choice; the text comes from
            // VariableToUserString applied to the pointer's variable.
            data.argString = m_param.PlatformAdapter.VariableToUserString(pointerCell.Pointer.Variable, false);
            data.argComment = pointerCell.Comment;

            // 編集データリストに追加
            m_dyArgumentData.Add(1, data);
        }

        /// <summary>
        /// 引数表示編集表示項目の作成メソッド
        /// </summary>
        /// <param name="argList">前回引数表示テーブル情報</param>
        /// <param name="argeditDetail">引数編集リスト用データ</param>
        /// <returns>引数表示編集表示項目</returns>
        private ArrayList GetArgumentData(ArrayList argList, HashSet<CommandArgument> argeditDetail)
        {
            // Counts only details with ArgNumber above 0, so hashCount is the row position in the
            // argument list, not the argument number.
            int hashCount = -1;
            ArrayList result = new ArrayList();

            // Rows follow the enumeration order of argeditDetail, and definitions with ArgNumber 0
            // or below produce no row.
            foreach (var arg in argeditDetail)
            {
                // 命令・ファミリエリアの表示を防ぐために、引数1以上のデータを処理する
                if (0 < arg.ArgNumber)
                {
                    hashCount++;
                    // 表示項目格納用
                    ArgEditControl.ArgEditData argData = new ArgEditControl.ArgEditData();

                    string dataKind = arg.DataKind;

                    // JSON上の定義からの表示データ
                    argData.DataKindName = dataKind;

                    // 命令リストから変更された場合の処理
                    if ((null != argList
                         && argList.Count > hashCount) ||
                        m_dyArgumentData.ContainsKey(arg.ArgNumber))
                    {
                        // データ取得処理
                        GetArgumentData(argList, arg, hashCount, ref argData);
                    }

                    // うまく値が取れなかった場合に表示用のデータを空データにする
                    if (null == argData.DeviceLabel)
                    {
                        // Rows with nothing to copy show empty text rather than null, which also
                        // keeps labels usable as dictionary keys in UpdateArgEdit.
                        argData.DeviceLabel = string.Empty;
                    }

                    if (null == argData.Comment)
                    {
                        argData.Comment = string.Empty;
                    }

                    // 表示項目の作成
                    result.Add(argData);
                }
            }

            // Example: a previous list of two rows and a new definition with arguments 1 to 3
            // gives rows 0 and 1 from the previous list, and row 2 from cell data key 3 when that
            // key holds text, else empty strings.
            return result;
        }

        /// <summary>
        /// 引数格納用のデータ取得処理
        /// </summary>
        /// <param name="argList">前回引数表示テーブル情報</param>
        /// <param name="arg">引数編集リスト</param>
        /// <param name="hashCount">引数番号</param>
        /// <param name="argData">データ格納用</param>
        private void GetArgumentData(ArrayList argList, CommandArgument arg, int hashCount, ref ArgEditControl.ArgEditData argData)
        {
            // 内部で保持している引数用の表示データ
            if (null != argList && 0 < argList.Count && hashCount <= argList.Count - 1)
            {
                // A previous row at the same position wins, so entered values outlive a change of
                // family member.
                argData.DeviceLabel = ((ArgEditControl.ArgEditData)argList[hashCount]).DeviceLabel;
                argData.Comment = ((ArgEditControl.ArgEditData)argList[hashCount]).Comment;
            }
            // 常設リストから
            else if (false == string.IsNullOrEmpty(m_dyArgumentData[arg.ArgNumber].argString))
            {
                // This indexer is reached only when no previous row exists at this position, and
                // then the caller's ContainsKey test is what let execution in, so the key is
                // present. Empty cell text leaves the row blank.
                argData.DeviceLabel = m_dyArgumentData[arg.ArgNumber].argString;
                argData.Comment = m_dyArgumentData[arg.ArgNumber].argComment;
            }
        }

        /// <summary>
        /// 回路素子登録メソッド
        /// </summary>
        /// <param name="argumentList">入力用の引数リスト</param>
        /// <param name="commandParam">編集ファミリに渡す引数情報</param>
        /// <param name="noteString">NOTE文字列</param>
        /// <param name="bNoteFlag">コイル空文字フラグ</param>
        private void RegistCircuitElement(List<Tuple<string, string>> argumentList, CommandParam commandParam, string noteString = "", bool bNoteFlag = false)
        {
            // Starts from the parser's element, which is replaced only when an argument is
            // accepted below.
            CircuitElement circuitElement = commandParam.CircuitElment;
            // argwork holds the arguments actually registered, possibly rewritten, each with its
            // comment.
            List<Tuple<string, string>> argwork = new List<Tuple<string, string>>();

            // With the assigned-device option on, each argument goes through
            // PrepareRegisterUndefinedLabel and the whole input text is rebuilt from the parts.
            if (m_param.PlatformAdapter.LadderOptionAccessor.LadderInputLabelUseAssignedDevice)
            {
                // 上書きモードの場合、ブロックで囲まれた領域の回路素子を、
                // 一度削除してから再度作成し直す必要がある為
                // 引数[0]を回路素子の判定に使用する。

                // ブロックで囲んだ部分が全体的に削除される場合があるため
                // 0番目の引数(命令）から作った論理演算子を個別に作って対応している

                // １番目の引数は必ず存在するため下記の処理を実施する。


                string strTargetArg = string.Empty;


                // The rebuilt text starts with the typed instruction, or with m_instructionName
                // when no instruction was typed.
                if (false == string.IsNullOrEmpty(commandParam.Instruction))
                {
                    //1から例えばAと入力#8031した場合#8031に入れ替える為の処理
                    strTargetArg = commandParam.Instruction;
                }
                else
                {
                    //空ブランクのまま転記ダイアログ4へ入力した#8031場合を救うための処理
                    strTargetArg = m_instructionName;
                }

                // Set when any argument is accepted by PrepareRegisterUndefinedLabel; the rebuilt
                // text is then parsed again to replace circuitElement.
                bool bDeviceChangeFlag = false; //AssignedDevice置き換え処理を行うフラグ

                //元の文字列
                for (int i = 0; argumentList.Count > i; i++)
                {
                    // MEMOQ: ラベルが引用符付きだった場合、デバイスコメントが登録されないためラベルは引用符無しへ置き換える処理を追加
                    // MEMOQ: ラベルを差し替えるのではなく、登録用に引用符無しDeviceNameを作成し差し替えに使う形となるので、もしラベルでデバイスコメントを登録したい場合は注意（これは元からだが）
                    string targetArg = argumentList[i].Item1;
                    // When preparation declines, the original argument text and the original tuple
                    // are kept.
                    if (!m_param.PlatformAdapter.PrepareRegisterUndefinedLabel(ref targetArg)){

                        //置き換え対象でない場合は元の文字列のまま
                        strTargetArg = strTargetArg + " " + argumentList[i].Item1;
                        argwork.Add(argumentList[i]);
                    }
                    else
                    {
                        //変更ある場合のみ書き換え
                        strTargetArg = strTargetArg + " " + targetArg;
                        // An accepted argument contributes its possibly rewritten text and keeps
                        // its comment: for MOV with A and B where only B is accepted, the rebuilt
                        // text is MOV, A and B's prepared value joined by single spaces.
                        bDeviceChangeFlag = true;

                        argwork.Add(new Tuple<string, string>(targetArg, argumentList[i].Item2));

                    }
                }

                //引数が置き換えられた場合
                if (bDeviceChangeFlag)
                {
                    //回路素子の生成
                    circuitElement = commandParam.PlatAdapter.UserStringToCircuitElement(strTargetArg);
                }
            }
            else
            {
                //元の文字列
                for (int i = 0; argumentList.Count > i; i++)
                {
                    // Without the option the arguments are registered exactly as given.
                    argwork.Add(argumentList[i]);
                }
            }

            // Names not in CircuitSymbolList fall back to CMD, which the switch sends to the
            // general command path.
            ViewCommon.CellTypeInfomation cellTypeInfo = new ViewCommon.CellTypeInfomation(ViewCommon.CircuitSymbol.CMD, Mileria.GXW3.Domain.Managed.Mil.MilCondType.Always);

            // 回路種別を取得
            if(ViewCommon.CircuitSymbolList.ContainsKey(m_instructionName))
            {
                // The lookup uses m_instructionName, so it must be set before this method runs.
                cellTypeInfo = ViewCommon.CircuitSymbolList[m_instructionName];
            }

            // 回路種別よって、処理を変える
            switch (cellTypeInfo.symbol)
            {
                // A接点
                case ViewCommon.CircuitSymbol.LD:
                // a接点立ち上がりパルス
                case ViewCommon.CircuitSymbol.LDP:
                // a接点立下りパルス
                case ViewCommon.CircuitSymbol.LDF:
                    // Normally-open contacts, including the pulse forms, pass the key a.
                    this.CreateSingleCellElement(cellTypeInfo, argwork, circuitElement, "a", noteString);
                    break;
                // B接点
                case ViewCommon.CircuitSymbol.LDI:
                // b接点立ち上がりパルス
                case ViewCommon.CircuitSymbol.LDPI:
                // 立ち下がりパルスb接点
                case ViewCommon.CircuitSymbol.LDFI:
                    // Normally-closed contacts, including the pulse forms, pass the key b.
                    this.CreateSingleCellElement(cellTypeInfo, argwork, circuitElement, "b", noteString);
                    break;
                // 単一命令回路素子
                case ViewCommon.CircuitSymbol.MEP:
                case ViewCommon.CircuitSymbol.MEF:
                case ViewCommon.CircuitSymbol.INV:
                    // An empty key sends these to CreateNoArgElement, so any arguments are
                    // ignored.
                    this.CreateSingleCellElement(cellTypeInfo, argwork, circuitElement, string.Empty, noteString);
                    break;
                // EG命令回路素子
                case ViewCommon.CircuitSymbol.EGP:
                case ViewCommon.CircuitSymbol.EGF:
                    // Both edge forms pass EG, the first two letters of EGF, which
                    // CreateSingleCellElement accepts.
                    this.CreateSingleCellElement(cellTypeInfo, argwork, circuitElement, ViewCommon.CircuitSymbol.EGF.ToString().Substring(0,2), noteString);
                    break;
                // タイマ１
                case ViewCommon.CircuitSymbol.OUT:
                    // OUT goes to the timer path, which chooses between a single element and a
                    // timer by argument count.
                    this.CreateTimerCellElement(argwork, circuitElement, noteString, bNoteFlag);
                    break;

                // 有引数命令
                default:
                    // Everything else, including unmapped names, becomes a command cell.
                    this.CreateCommandCellElement(argwork, circuitElement, noteString, bNoteFlag);
                    break;
            }
        }

        /// <summary>
        /// 単一回路素子セルの作成
        /// </summary>
        /// <param name="cellTypeInfo">回路記号情報</param>
        /// <param name="argumentList">引数リスト</param>
        /// <param name="circuitElement">回路素子情報</param>
        /// <param name="key">接点 or コイル タイプキー</param>
        /// <param name="noteString">NOTE";"検出時の文字列</param>
        private void CreateSingleCellElement(ViewCommon.CellTypeInfomation cellTypeInfo, List<Tuple<string, string>> argumentList, Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.CircuitElement circuitElement, string key, string noteString = "")
        {

            // Only the keys a, b and EG build a text with an argument; the comparison is
            // case-sensitive.
            if (key.Equals("a") || key.Equals("b") || key.Equals(ViewCommon.CircuitSymbol.EGF.ToString().Substring(0,2)))
            {
                string arguments = m_instructionName;

                if (0 < argumentList.Count)
                {
                    // Only the first argument is appended: LDP with X0 gives "LDP X0", and with no
                    // arguments the trimmed text is just LDP.
                    arguments = arguments + " " + argumentList[0].Item1;
                }

                // The note flag is always false here, and the returned shift position replaces the
                // one in m_result.
                m_result.ShiftPos = this.m_commonControl.CreateSingleElement(arguments.Trim(), circuitElement, IsORCommandCategory(m_instructionName), noteString, false);
            }
            else
            {
                // No-argument elements are created from the name alone.
                m_result.ShiftPos = this.m_commonControl.CreateNoArgElement(m_instructionName);
            }
        }

        /// <summary>
        /// タイマー命令１セルの作成
        /// </summary>
        /// <param name="argumentList">引数リスト</param>
        /// <param name="circuitElement">回路素子情報</param>
        /// <param name="noteString">NOTE";"検出時の文字列</param>
        private void CreateTimerCellElement(List<Tuple<string, string>> argumentList, Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.CircuitElement circuitElement, string noteString = "", bool bNoteFlag=false)
        {
            // 引数１が存在しない場合
            if (argumentList.Count == 0)
            {
                // 空文字を設定する
                argumentList.Add(new Tuple<string,string>(string.Empty, string.Empty));
            }
            
            // The blank argument added above goes into the caller's own list, so after this call
            // an empty list holds one entry.
            string arguments = m_instructionName;

            for (int i = 0; (argumentList.Count > i); i++)
            {
                // Arguments are joined with single spaces: OUT with T0 and K10 gives "OUT T0 K10".
                arguments = arguments + " " + argumentList[i].Item1;
            }


            // 引数数と内容によって処理を変える
            if (1 < argumentList.Count)
            {
                // More than one argument registers a timer-style element with the opened argument
                // number; a single argument becomes a single element with the OR test applied.
                m_result.ShiftPos = this.m_commonControl.CreateTimer(m_argumentNumber, arguments.Trim(), circuitElement, noteString, bNoteFlag);
            }
            else
            {
                // 引数が１のとき
                m_result.ShiftPos = this.m_commonControl.CreateSingleElement(arguments.Trim(), circuitElement, IsORCommandCategory(m_instructionName), noteString, bNoteFlag);
            }
        }

        /// <summary>
        /// 有引数命令セルの作成
        /// </summary>
        /// <param name="argumentList">引数リスト</param>
        /// <param name="circuitElement">回路素子情報</param>
        /// <param name="noteString">NOTE";"検出時の文字列</param>
        private void CreateCommandCellElement(List<Tuple<string, string>> argumentList, Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.CircuitElement circuitElement, string noteString = "", bool bNoteFlag = false)
        {
            string arguments = m_instructionName;

            for (int i = 0; (argumentList.Count > i); i++)
            {
                // The text is the name followed by every argument; an empty list gives just the
                // name after Trim.
                arguments = arguments + " " + argumentList[i].Item1;
            }

            // The opened argument number, the OR category and the note flag go with the text, and
            // the returned position replaces m_result.ShiftPos.
            m_result.ShiftPos = this.m_commonControl.CreateCommandElement(m_argumentNumber, arguments.Trim(), circuitElement, IsORCommandCategory(m_instructionName), noteString, bNoteFlag);
        }


        /// <summary>
        /// ファンクションブロックを作成・更新する常設メソッド
        /// </summary>
        /// <param name="commandParam">編集ファミリに渡す引数情報</param>
        /// <returns>常設メソッド戻り値</returns>
        protected virtual bool CreateFB(CommandParam commandParam)
        {
            // The base registers nothing and reports success; a dialog that handles FB input
            // overrides this.
            return true;
        }

        /// <summary>
        /// ファンクションを作成・更新する常設メソッド
        /// </summary>
        /// <returns>常設メソッド戻り値</returns>
        protected virtual bool CreateFun(CommandParam commandParam)
        {
            // Likewise a no-op success for function input unless overridden.
            return true;
        }

        /// <summary>
        /// OR系命令文かを判断する
        /// </summary>
        /// <param name="commandName">回路情報</param>
        /// <returns>判断結果</returns>
        private bool IsORCommandCategory(string commandName)
        {
            bool result = false;

            // A plain StartsWith on the enum name OR, which is case-sensitive: ORI and ORP match,
            // lowercase or does not. A null name would throw, so m_instructionName must be set.
            if (commandName.StartsWith(ViewCommon.CircuitSymbol.OR.ToString()))
            {
                result = true;
            }
            return result;
        }
        
        /// <summary>
        /// 処理：夕ブルを含まない、Noteがない、「;」で終わるを判断する
        /// </summary>
        /// <param name="argumentList">回路情報</param>
        /// <param name="commandParam">編集ファミリに渡す引数情報</param>
        /// <returns>判断結果</returns>
        private bool CheckEmptyNoteCell(List<Tuple<string, string>> argumentList, CommandParam commandParam)
        {
            try
            {
                // Reading the parsed element and the edit text may throw; the catch below then
                // repeats the test with a freshly parsed element.
                Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.CircuitElement circuit = commandParam.CircuitElment;
                
                // 回路素子として成り立たない内容
                if (null == circuit)
                {
                    // Input that did not parse into an element never counts.
                    return false;
                }

                // コイルではない場合は対象外
                if (false == circuit.IsCoil)
                {
                    // Only coils qualify.
                    return false;
                }

                // コイル＋ダブル引用符（goto文）を含む場合はgoto文は空文字として判定する
                if (commandParam.Note.Equals("") && commandParam.EditData.EndsWith(";") && !commandParam.EditData.EndsWith(";;"))
                {
                    // True for an empty note with text ending in exactly one semicolon: "OUT Y0;"
                    // gives true, while "OUT Y0;;" and "OUT Y0" give false.
                    return true;
                }
            }
            catch
            {
                // MEMO: ここに来た＝回路素子作成失敗
                // MEMO: 再度命令名称を作成して回路素子を取得してみる
                // MEMO: 全体として、ここに来る（回路素子作成失敗）がコイルかどうかを判定している箇所等で使われているへんなコードが残っている
                // MEMO: これらを実行している箇所の回路素子が通常通り取れないので、この場所で取得してみる

                var userString = m_instructionName;
                
                // Rebuilds the input as the instruction name followed by the arguments, separated
                // by single spaces.
                for (var i = 0; argumentList.Count > i; ++i)
                {
                    userString = string.Format("{0} {1}", userString, argumentList[i].Item1);
                }                

                Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.CircuitElement circuit = null;

                if (false == string.IsNullOrEmpty(userString))
                {
                    // Parsed again through the adapter; an exception thrown here leaves the
                    // method.
                    circuit = commandParam.PlatAdapter.UserStringToCircuitElement(userString);
                }

                // 回路素子として成り立たない内容
                if (null == circuit)
                {
                    return false;
                }

                // コイルではない場合は対象外
                if (false == circuit.IsCoil)
                {
                    return false;
                }

                // コイル＋ダブル引用符（goto文）を含む場合はgoto文は空文字として判定する
                if (commandParam.Note.Equals("") && commandParam.EditData.EndsWith(";") && !commandParam.EditData.EndsWith(";;"))
                {
                    // The same single-semicolon rule as in the try block.
                    return true;
                }
            }
            // Reached when the element is a coil but the semicolon rule fails.
            return false;
        }

        /// <summary>
        /// 空のPI文セルかどうかを判断する
        /// </summary>
        /// <param name="commandParam">編集ファミリに渡す引数情報</param>
        /// <returns>判断結果</returns>
        private bool CheckEmptyPiStatamentCell(CommandParam commandParam)
        {
            // 入力ダイアログ３の場合　"fend"以外で解析不可

            // ただし、空のPI文は登録可能にする為、文字列の最後が状態により判断する
            // コイル＋ダブル引用符（goto文）を含む場合はgoto文は空文字として判定する
            if (commandParam.Note.Equals("") 
                &&
                commandParam.EditData.EndsWith(";") 
                && 
                !commandParam.EditData.EndsWith(";;"))
            {
                // Same single-semicolon rule as CheckEmptyNoteCell without any element check: an
                // empty note and text ending in one semicolon give true. A null Note or EditData
                // throws.
                return true;
            }

            return false;
        }

        /// <summary>
        /// OVERLAP_COILS_ERROR表示チェック対象命令かどうか
        /// </summary>
        /// <param name="strInstruction">命令文字列</param>
        /// <param name="parserResult">パーサー結果</param>
        protected bool IsDoubleCoilCheckObject(string strInstruction, ParserResult parserResult)
        {
            bool result = false;

            // 二重コイルチェックが有効な場合
            if (false != m_param.PlatformAdapter.LadderOptionAccessor.CheckDoubleCoil)
            {
                // コイル系
                if (m_doubleCoilCheckCoilInstList.ContainsKey(strInstruction))
                {
                    // Only the keys of the coil table are tested here; the argument index stored
                    // with each key is used by CheckDoubleCoil.
                    result = true;
                }
                // EG類
                else if(m_doubleCoilCheckContactInstList.Contains(strInstruction)) 
                {
                    // EGP and EGF count as well, matched case-sensitively.
                    result = true;
                }
                //pointer
                else if (ParserResult.CreatePointerElement == parserResult)
                {
                    // Pointer input is checked whatever its instruction text.
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            else
            {
                // With the option off nothing is checked.
                result = false;
            }
            return result;
        }

        /// <summary>
        /// OVERLAP_COILS_ERROR 表示チェック
        /// </summary>
        /// <param name="strInstString">命令文字列</param>
        /// <param name="argStringList">引数文字列リスト</param>
        protected void CheckDoubleCoil(string strInstString, List<string> argStringList)
        {
            // An empty list is skipped, so the index reads below never see an empty list.
            if(0 == argStringList.Count)
            {
                return;
            }
            
            string strArgString = string.Empty;

            if (false == string.IsNullOrEmpty(strInstString))
            {
                // Coil-table names pick the argument at their stored index, so MC checks its
                // second argument and OUT its first; when the list is too short for that index the
                // check ends without a message.
                if (m_doubleCoilCheckCoilInstList.ContainsKey(strInstString))
                {
                    //index番目取得
                    int index = m_doubleCoilCheckCoilInstList[strInstString];

                    //indexが存在する場合
                    if (index < argStringList.Count)
                    {
                        strArgString = argStringList[index];
                    }
                    else
                    {
                        //存在しない場合
                        return;
                    }
                }
                else
                {
                    // Other names, including EGP and EGF, check the first argument.
                    strArgString = argStringList[0];
                }
            }
            else
            {
                // An empty instruction, as for pointer input, also checks the first argument.
                strArgString = argStringList[0];
            }


            // The overlap search itself runs in CommonControl, given both tables, the edited
            // position, the model-to-view converter and the overwrite mode.
            if (m_commonControl.CheckDoubleCoil(strInstString, 
                                                strArgString,
                                                m_doubleCoilCheckCoilInstList,
                                                m_doubleCoilCheckContactInstList,
                                                m_param.BlockID,
                                                m_param.CellPos,
                                                GetViewPosFromModelPos,
                                                m_param.Processor.IsOverwriteMode))
            {
                // The checked argument fills the message's first parameter; the method only warns
                // and does not throw.
                List<string> messenges = new List<string>();
                messenges.Add(strArgString);
                ShowMessage(LDApplicationException.ErrorCode.OVERLAP_COILS_ERROR, messenges);
            }
        }

        /// <summary>
        /// Passed as a delegate to CommonControl.CheckDoubleCoil to turn model grid positions into
        /// view positions.
        /// </summary>
        internal Mileria.GXW3.Domain.Managed.Grid.GridPos GetViewPosFromModelPos( Id blockId, GridPos pos)
        {
            // The view model does the conversion for the given block.
            return m_param.ViewModel.ConvertNormalModelPosToViewPos(blockId, pos);
        }


        /// <summary>
        /// 長さをチェックし続けるか判断するメソッド
        /// </summary>
        /// <param name="checker">文字数チェッククラス</param>
        /// <param name="checkType">文字数チェック引数格納用の型</param>
        /// <param name="argumentList">引数情報</param>
        /// <param name="array">検索結果</param>
        /// <returns>判定結果</returns>
        protected ParserResult CheckCommandLength(CheckerBase checker, CheckerBase.TypeCheck checkType, string[] argumentList, ref int array)
        {
            // Stays Continue when every item passes.
            ParserResult result = ParserResult.Continue;

            // Zero-based position of the item being checked.
            int count = 0;

            foreach (string item in argumentList)
            {
                // A new list per item receives any message parameters from the checker.
                var argument = new List<string>();

                // The first failing item ends the loop: for A, B and C with B failing, array
                // becomes 1 and ErrorRet is returned.
                if (ParserResult.Continue != checker.CheckCommandLength(checkType, item, ref argument))
                {
                    LDApplicationException.ErrorCode errorCode = LDApplicationException.ErrorCode.CONVERT_LABEL_ERROR;

                    // Comment checks report the comment-length message; every other check type
                    // reports the label conversion message.
                    if (CheckerBase.TypeCheck.Comment == checkType)
                    {
                        errorCode = LDApplicationException.ErrorCode.MAXIMUM_COMMENT_LENGTH_OVER;
                    }

                    // The checker's parameters fill the message text.
                    ShowMessage(errorCode, argument);
                    result = ParserResult.ErrorRet;
                    // array is written only on failure, so on success it keeps the caller's value.
                    array = count;
                    break;
                }

                count++;
            }

            return result;
        }

        /// <summary>
        /// FBインスタンス名(ラベル)をチェックし続けるか判断するメソッド
        /// </summary>
        /// <param name="fbInstanceName">FBインスタンス名(ラベル)</param>
        /// <param name="fbDefineName">FBそ定義名(ラベル)</param>
        /// <param name="labelType">FBインスタンス名のスコープ</param>
        /// <returns>判定結果</returns>
        protected bool CheckFBInstanceName(string fbInstanceName, string fbDefineName, LabelScope labelType = LabelScope.Local)
        {
            // 未入力判定
            if (string.IsNullOrEmpty(fbInstanceName))
            {
                // FBインスタンス名が未入力です
                ShowMessage(LDApplicationException.ErrorCode.FBINSTANCE_NAME_EMPTY_STRING);
                // Each check shows its own message and returns false, and they run in order, so
                // only the first problem is reported.
                return false;
            }

            if (string.IsNullOrEmpty(fbDefineName))
            {
                // 該当するFB定義が見つからない
                ShowMessage(new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR));
                // A missing FB definition name is treated as a programming error rather than a
                // user input error.
                return false;
            }

            // The limit comes from CommonControl and is compared with the character count.
            uint labelMaxLength = m_commonControl.GetLabelMaxLength();

            // 文字数
            if (labelMaxLength < fbInstanceName.Length)
            {
                // 入力可能な文字数がオーバーしています。
                List<string> messenges = new List<string>();
                // The limit itself is the message parameter.
                messenges.Add(labelMaxLength.ToString());
                ShowMessage(LDApplicationException.ErrorCode.MAXIMUM_FBINSTANCE_NAME_OVER_LENGTH, messenges);
                return false;
            }

            // 含まれてはいけない文字
            if (fbInstanceName.StartsWith("__"))
            {
                // FBインスタンス名として使用できない文字です
                ShowMessage(LDApplicationException.ErrorCode.INVLID_FBINSTANCE_NAME);
                // Names beginning with two underscores are rejected.
                return false;
            }

            // Without the IsM2GCPU flag any '[' or '.' is rejected; with it, '.' is rejected only
            // when the name has no brackets, so a dot inside an index survives this test.
            if (!m_param.PlatformAdapter.IsM2GCPU)
            {
                // 含まれてはいけない文字
                if (0 <= fbInstanceName.IndexOfAny(new char[] { '[', '.' }))
                {
                    // FBインスタンス名として使用できない文字です
                    ShowMessage(LDApplicationException.ErrorCode.INVLID_FBINSTANCE_NAME);
                    return false;
                }
            }
            else
            {
                // 旧方式の配列型の場合はエラー。(配列添え字に.が含まれエラーにならないよう)
                if (!fbInstanceName.Contains("[")
                    && !fbInstanceName.Contains("]")
                    && 0 <= fbInstanceName.IndexOfAny(new char[] { '.' }))
                {
                    // FBインスタンス名として使用できない文字です
                    ShowMessage(LDApplicationException.ErrorCode.INVLID_FBINSTANCE_NAME);
                    // With the IsM2GCPU flag a failed array-number check throws instead of showing
                    // a message; the string[] entry holds the label and array limits that
                    // ShowMessage(Exception) puts into the text.
                    return false;
                }
                else if (!m_param.PlatformAdapter.FBCheckArrayNo(fbInstanceName))
                {
                    // MEMO: 配列表記の番号部分が64bitを超えるか、桁数が配列番号の制限（32bit:15 or 64bit:23)を超える場合はエラー
                    uint labelMax = m_param.PlatformAdapter.GetLabelMaxLength();
                    ulong arrMax = m_param.PlatformAdapter.GetArrayLabelMaxLength();

                    // 文字数オーバーエラー
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CONVERT_LABEL_ERROR) { Data = { [typeof(string[]).ToString()] = new string[] { labelMax.ToString(), arrMax.ToString() } } };
                }
            }

            // 含まれてはいけない文字の部分列
            if (2 <= fbInstanceName.Length
                && 0 <= fbInstanceName.Substring(0, 1).IndexOfAny(new char[] { 'K', 'k' })
                && 0 <= fbInstanceName.Substring(1, 1).IndexOfAny(new char[] { '1', '2', '3', '4', '5', '6', '7', '8' }))
            {
                // FBインスタンス名として使用できない文字です
                ShowMessage(LDApplicationException.ErrorCode.INVLID_FBINSTANCE_NAME);
                // A leading K or k followed by a digit from 1 to 8 is rejected, so K4abc fails
                // while K9abc and K0abc pass this check.
                return false;
            }

            // 予約語
            string variableName = m_param.PlatformAdapter.DivideVariableAndIndex(fbInstanceName);
            // The reserved-word test sees only the variable part split off by
            // DivideVariableAndIndex.
            if (!m_commonControl.CheckKeywordByLabelName(variableName))
            {
                // 使用できない文字列です
                ShowMessage(LDApplicationException.ErrorCode.FBINSTANCE_RESERVE_WORDS_ERROR);
                return false;
            }

            // 重複
            switch (m_commonControl.DuplicateCheckByLabelName(fbInstanceName, fbDefineName))
            {
                // 「FBインスタンス名」だけが一致した場合
                // →　重複エラー
                case LabelDuplicateCheck.OnlyInstanceName:
                    // 既に使用されています
                    ShowMessage(LDApplicationException.ErrorCode.OVERLAP_FBINSTANCE_NAME);
                    // Only a match on the instance name alone is a conflict; a complete match is
                    // accepted.
                    return false;

                // 重複の事前チェック項目に引っかからない場合
                case LabelDuplicateCheck.NoDuplication:
                // 下がっこまで一緒の場合
                case LabelDuplicateCheck.CompleteMatch:
                default:
                    // Any result value not listed also counts as acceptable.
                    return true;
            }
        }

        /// <summary>
        /// LinkDirectの解析ができない文字列の対応
        /// </summary>
        /// <param name="errorCode">表示パラメータのエラーコード</param>
        /// <param name="helpStart">ヘルプ起動有無</param>
        protected void CheckErrorInstruction(int errorCode, bool helpStart)
        {
            // This code is compared before helpStart is looked at, so it throws even when help is
            // being started.
            if (CanNotCreatingInstrancesErrorCode == errorCode)
            {
                uint labelMax = m_param.PlatformAdapter.GetLabelMaxLength();
                ulong arrMax  = m_param.PlatformAdapter.GetArrayLabelMaxLength();

                // Parameters go under the List<string> type-name key that ShowMessage(Exception)
                // looks up, label maximum first and array maximum second.
                throw new LDApplicationException(LDApplicationException.ErrorCode.CONVERT_LABEL_ERROR)
                { Data = { [typeof(List<string>).ToString()] = new List<string>() { labelMax.ToString(), arrMax.ToString() }}};
            }
            else
            {
                if (helpStart)
                {
                    // With help starting, every other code returns without throwing.
                    return;
                }
                else
                {
                    switch (errorCode)
                    {
                        // MIL_INVALID_INST
                        case NotMatchingRegisterErrorCode:
                            throw new LDApplicationException(LDApplicationException.ErrorCode.INVALID_INSTRUCTION_NAME);

                        // MIL_INVALID_RESULT_COIL
                        case NotMatchingOutputcErrorCode:
                            throw new LDApplicationException(LDApplicationException.ErrorCode.INVALID_INSTRUCTION_NAME_OUTPUT);

                        // MIL_INVALID_INST_DEV or その他エラーコード
                        default:
                            // Any code not named above falls to the instruction-or-device message.
                            throw new LDApplicationException(LDApplicationException.ErrorCode.INVALID_INSTRUCTION_OR_DEVICE_NAME);
                    }
                }
            }
        }

        /// <summary>
        /// 未定義ラベル登録ダイアログ表示
        /// </summary>
        /// <param name="op">命令名</param>
        /// <param name="arguments">引数</param>
        /// <param name="varType">FB/FUNタイプ</param>
        protected void ShowUndefineLabelDialog(string op, List<string> arguments, VariableType varType = VariableType.Unknown)
        {
            if (null == arguments)
            {
                // With no argument list the label-editor fields in m_result stay as they were.
                return;
            }

            // Shared by all dialog calls below through ref, and the final values are copied into
            // m_result.
            string jumpLabelEditor = string.Empty;
            bool isOpenLabelEditor = false;


            // Argument specs for the instruction at this argument count; when null, the spec
            // branch below is never taken.
            List<Mileria.GXW3.Domain.Managed.Mil.MilArgSpec> miliSpec = m_param.PlatformAdapter.GetOperatorArgFromCPU(op, arguments.Count);

            // One translator, backed by the label database, serves every argument.
            Mileria.GXW3.Utility.Managed.Translator.Lang.UserStringToVariableTranslator translator =
                          new Mileria.GXW3.Utility.Managed.Translator.Lang.UserStringToVariableTranslator(m_param.PlatformAdapter.LabelDatabase);

            for (int i = 0; i < arguments.Count; i++)
            {
                // Each argument text is parsed into a Variable tree so that undefined labels
                // nested in it can be found.
                Variable variable = translator.Translate(arguments[i]);

                // 未定義のラベル名を取得するための処理メソッド
                List<UndefinedLabel> labelNames = new List<UndefinedLabel>();
                // Collects undefined labels depth-first in the order getUndefinedLabelNames walks
                // the tree.
                getUndefinedLabelNames(variable, labelNames);



                // Labels are handled in that order, each one possibly opening its own registration
                // dialog.
                foreach (UndefinedLabel undefinedLabel in labelNames)
                {
                    // ラベル表示が必要かどうかを判断する
                    if (m_param.PlatformAdapter.CanRegisterLabel(undefinedLabel.Name))
                    {
                        // The comment offered for this label comes from CommonControl.
                        string comment = m_commonControl.GetUndefineLabelComment(undefinedLabel.Name);

                        //命令の引数の場合
                        if (null != miliSpec && arguments[i].StartsWith(undefinedLabel.Name))
                        {
                            // Only a label at the start of the argument text takes the
                            // instruction's spec for argument i, which needs miliSpec to have that
                            // index. If the argument arr[idx] yields an array member whose array
                            // and index are both undefined labels, arr gets the spec, and idx, not
                            // being a prefix, falls to the INT branch when op is set.
                            m_param.PlatformAdapter.ShowUnDefinedLabelDlg(m_param.PouID, undefinedLabel.Name, miliSpec[i], ref isOpenLabelEditor, ref jumpLabelEditor, comment);
                        }
                        // #23422 ラベル名入力ダイアログ発生後に回路編集画面から転記を指定した場合、左辺値入力においてエラーが発生する事象の対策を追加
                        // 左辺値入力の場合は、DataTypeがIndetermined固定のためデバイス型もまた固定で処理を継続
                        else if (string.IsNullOrEmpty(op))
                        {
                            // 左辺値はPointer CellからしかExceptionが来ないが、念の為
                            // 表示パラメータから定義を見てみる
                            if (PointerGridGeometry.PointerCol == m_param.CellPos.Col)
                            {                            
                                // データタイプは不定で表示する
                                m_param.PlatformAdapter.ShowUnDefinedLabelDlg(m_param.PouID, undefinedLabel.Name, DataType.Indetermined, ref isOpenLabelEditor, ref jumpLabelEditor, comment);
                            }
                            else
                            {
                                    // ポインターじゃない場合
                                    Mileria.GXW3.Domain.Managed.Mil.MilArgSpec specArg = new Mileria.GXW3.Domain.Managed.Mil.MilArgSpec(varType, -1, Mileria.GXW3.Domain.Managed.Mil.MilArgType.Address);

                                    // データタイプはFB/FUNタイプをもとに設定してみる
                                    m_param.PlatformAdapter.ShowUnDefinedLabelDlg(m_param.PouID, undefinedLabel.Name, m_param.PlatformAdapter.MilArgSpecToDomainType(specArg), ref isOpenLabelEditor, ref jumpLabelEditor, comment);

                                
                            }
                            
                        }
                        // その他の場合は命令スペック参照不可かつ、Integer型で良し…
                        else
                        {
                            // データタイプはINTで表示する
                            m_param.PlatformAdapter.ShowUnDefinedLabelDlg(m_param.PouID, undefinedLabel.Name, Mileria.GXW3.Domain.Managed.Mil.MilArgSpec.INT, ref isOpenLabelEditor, ref jumpLabelEditor, comment);
                        }
                    }
                }
            }

            // Written even when no dialog opened, which then leaves false and an empty jump
            // position.
            m_result.IsOpenLabelEditor = isOpenLabelEditor;
            m_result.JumpPosLabelEditor = jumpLabelEditor;
        }

        /// <summary>
        /// 未定義ラベル取得メソッド
        /// </summary>
        /// <param name="variable">変数情報</param>
        /// <param name="names">未定義ラベルリスト</param>
        private void getUndefinedLabelNames(Variable variable, List<UndefinedLabel> names)
        {
            if (null == variable ||
                null == names)
            {
                // A null node or list ends the walk for that branch only.
                return;
            }

            if (variable is UndefinedLabel)
            {
                // 未定義ラベルを追加する
                names.Add((UndefinedLabel)variable);
                // An undefined label is a leaf, and its own parts are not searched.
                return;
            }

            if (variable is BlockVariable)
            {
                BlockVariable blockVariable = (BlockVariable)variable;
                // For a block variable the block is visited before the entry.
                getUndefinedLabelNames(blockVariable.Block, names);
                getUndefinedLabelNames(blockVariable.Entry, names);
                return;
            }

            if (variable is ModifiedVariable)
            {
                ModifiedVariable modifiedVariable = (ModifiedVariable)variable;
                // For a modified variable the modifier is visited before the base.
                getUndefinedLabelNames(modifiedVariable.Modifier, names);
                getUndefinedLabelNames(modifiedVariable.Base, names);
                return;
            }

            if (variable is InstanceMember)
            {
                InstanceMember instanceMember = (InstanceMember)variable;
                // An instance member is checked as a whole: if either part holds an undefined
                // variable, one combined name is added instead of recursing into the parts.
                bool isFound = m_param.PlatformAdapter.HasUndefinedVariable(instanceMember.Block);

                if (!isFound)
                {
                    isFound = m_param.PlatformAdapter.HasUndefinedVariable(instanceMember.Member);
                }

                if (isFound)
                {
                    string blockName = m_param.PlatformAdapter.VariableToUserString(instanceMember.Block, false);

                    string memberName = m_param.PlatformAdapter.VariableToUserString(instanceMember.Member, false);
                    
                    // The name is the block text and member text joined by the LABEL_PERIOD
                    // resource string, so the whole member path is reported as one label.
                    names.Add(new UndefinedLabel(blockName + LABEL_PERIOD + memberName));
                }
                return;
            }

            if (variable is ArrayMember)
            {
                ArrayMember arrayMember = (ArrayMember)variable;
                // For array members the array comes first, then each index in order.
                getUndefinedLabelNames(arrayMember.Array, names);

                // Array members without an index list contribute only the array part.
                if (null != arrayMember.Indices)
                {
                    for (int idx = 0; idx < arrayMember.Indices.Length; idx++)
                    {
                        getUndefinedLabelNames(arrayMember.Indices[idx], names);
                    }
                }
                // Variable kinds not tested above add nothing.
                return;
            }
        }
        
        /// <summary>
        /// 除去ブランケットの対応確認用のメソッド
        /// </summary>
        /// <param name="szString">文字列</param>
        /// <returns>判定結果</returns>
        protected bool IsPairedBrackets(string szString)
        {
            // Running balance: each '[' adds one and each ']' subtracts one.
            int bracketsCount = 0;
            bool result = true;

            for (int iLoopCnt = 0; iLoopCnt < szString.Length; iLoopCnt++)
            {
                if ('[' == szString[iLoopCnt])
                {
                    bracketsCount++;
                }
                else if (']' == szString[iLoopCnt])
                {
                    bracketsCount--;
                }
            }

            // Only the final balance is checked, not the order of brackets: a[b[1]] ends at 0 and
            // passes, while a[1 ends at 1 and fails.
            if (0 != bracketsCount)
            {
                result = false;
            }

            // An empty string has balance 0 and returns true.
            return result;
        }
    }
}

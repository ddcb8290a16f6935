/*
 * Holds shared constants and small value types for the ladder editor's dialogs.
 * CircuitDialogResult carries what a circuit dialog returns: close result, cursor shift, jump
 * target and label editor request. DialogDefine keeps the help program path and the column numbers
 * of cells that open particular dialogs. ArgumentCellData pairs an argument string with its
 * comment.
 */
using System.Windows.Forms;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common {
    /// <summary>
    /// ダイアログとしての返却定数保持クラス
    /// </summary>
    internal struct CircuitDialogResult {
        /// <summary>ダイアログ終了データ</summary>
        internal DialogResult                       Result;
        /// <summary>未定義Label登録フラグ</summary>
        internal bool                               IsUndefinedLabel;
        /// <summary>次カーソル位置</summary>
        internal CircuitShiftPos                    ShiftPos;
        /// <summary>インラインSＴ否か</summary>
        internal bool                               IsInlineST;
        /// <summary>ジャンプダイアログか否か</summary>
        internal bool                               IsJump;
        /// <summary>ラベル作成ダイアログを開くか</summary>
        internal bool                               IsOpenLabelEditor;
        /// <summary>ラベル名を設定してラベル作成ダイアログを表示</summary>
        internal string                             JumpPosLabelEditor;
        /// <summary>ジャンプ先BodyID</summary>
        internal ulong                              ulJumpBodyID;
        /// <summary>他edLDへのジャンプか否か</summary>
        internal bool                               bOtherLadderJump;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="currntPos"></param>
        internal CircuitDialogResult(CircuitShiftPos currntPos) {
            // A struct constructor must assign every field; the defaults describe a dialog closed
            // with Cancel, no jump and no label editor, with the cursor left at currntPos.
            this.Result                             = DialogResult.Cancel;
            this.IsUndefinedLabel                   = false;
            this.ShiftPos                           = currntPos;
            this.IsInlineST                         = false;
            this.IsJump                             = false;
            this.IsOpenLabelEditor                  = false;
            // Starts as an empty string rather than null, so readers can compare or measure it
            // without a null check.
            this.JumpPosLabelEditor                 = string.Empty;
            this.bOtherLadderJump                   = false;
            this.ulJumpBodyID                       = 0;
        }
    }
    internal static class DialogDefine
    {
        //help用変数
        internal static readonly string HelpProcess = @"help\MELHLP.exe";

        /// <summary>
        /// ポインタ定義ダイアログを開くセルの列番号
        /// </summary>
        internal static readonly int PointerCellCol = 2;
        /// <summary>
        /// ST文定義ダイアログを開くセルの列番号
        /// </summary>
        internal static readonly int StatementCellCol = 2;
        /// <summary>
        /// PI命令定義STダイアログを開くセルの列番号
        /// </summary>
        internal static readonly int PIStatementCellCol = 4;

        /// <summary>
        /// edLDの"左⇔右母線を連結する横線"を開くセルの列番号
        /// </summary>
        internal static readonly int LeftGenerationgLineRightCellCol = 4;

    }
    /// <summary>
    /// A mutable pair of argument text and its comment, set together by the constructor.
    /// </summary>
    internal struct ArgumentCellData {
        internal ArgumentCellData(string argString, string argComment) {
            this.argString  = argString;
            this.argComment = argComment;
        }

        internal string argString;
        internal string argComment;
    }
}

/*
 * Holds the state passed to a cell edit command: which input dialog to open and the character
 * typed to start it, the screen rectangles of the cell and the ladder area, the continue flag, and
 * the dialog command parameter. It also carries the horizontal line length, the dialog control,
 * the POU ID, a help-start flag, the total column count and a cell-selection interface. The two
 * constructors fill slightly different sets of these members.
 */
using System.Drawing;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Checker.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// 編集セルコマンドパラメータ
    /// </summary>
    internal class EditCellCommandParam : CellCommandParamBase
    {
        /// <summary>
        /// Constructor
        /// <param name="initialDlgType">ダイアログ種別</param>
        /// <param name="inputChar">入力文字</param>
        /// </summary>
        internal EditCellCommandParam(INITIAL_DLG_TYPE initialDlgType, string inputChar)
        {
            // The typed character can be set only here, because InputChar has a private setter.
            InitialDlgType = initialDlgType;
            InputChar = inputChar;
            DialogControl = null;
            CellRectangle = Rectangle.Empty;
            LadderProgramRectangle = Rectangle.Empty;
            ContinueButton = false;
            DialogCommandParam = null;
            // IsHelpStart and SelectCell are not assigned in this constructor and keep their
            // defaults of false and null. PouId and TotalColCount are assigned in neither
            // constructor, so they stay zero until set.
            LineColCount = 0;
        }

        /// <summary>
        /// Without arguments, the dialog type defaults to LD_DLG and the input character to an
        /// empty string rather than null.
        /// </summary>
        internal EditCellCommandParam()
        {
            InitialDlgType = INITIAL_DLG_TYPE.LD_DLG;
            InputChar = string.Empty;
            DialogControl = null;
            CellRectangle = Rectangle.Empty;
            LadderProgramRectangle = Rectangle.Empty;
            ContinueButton = false;
            DialogCommandParam = null;
            LineColCount = 0;
            IsHelpStart = false;
            SelectCell = null;
        }

        /// <summary>
        /// ダイアログ種別
        /// </summary>
        public INITIAL_DLG_TYPE InitialDlgType { get; set; }

        /// <summary>
        /// 入力文字
        /// </summary>
        public string InputChar { private set; get; }

        /// <summary>
        /// Ladder表示領域
        /// </summary>
        internal Rectangle CellRectangle { get; set; }

        /// <summary>
        /// ラダー表示領域
        /// </summary>
        internal Rectangle LadderProgramRectangle { get; set; }

        /// <summary>
        /// 連続
        /// </summary>
        internal bool ContinueButton { get; set; }

        /// <summary>
        /// 編集コマンドパラメータ
        /// </summary>
        internal CommandParam DialogCommandParam { get; set; }

        /// <summary>
        /// 横枠線長
        /// </summary>
        internal int LineColCount { get; set; }

        /// <summary>
        /// ダイアログ制御   
        /// </summary>
        internal DialogControl DialogControl { get; set; }

        /// <summary>
        /// POU ID
        /// </summary>
        internal ulong PouId { get; set; }

        /// <summary>
        /// ヘルプから来たか
        /// </summary>
        internal bool IsHelpStart { get; set; }

        /// <summary>
        /// 全体の列数
        /// </summary>
        internal int TotalColCount { get; set; }

        /// <summary>
        /// セル選択
        /// </summary>
        internal ISelectCell SelectCell { get; set; }
    }
}

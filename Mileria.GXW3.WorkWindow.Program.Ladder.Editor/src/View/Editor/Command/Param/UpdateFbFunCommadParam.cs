/*
 * Carries an FB/function update request: the grid model, the cell and program rectangles, the
 * dialog manager, a POU id, a total column count and a cell selector. All of them are filled in
 * through setters after construction.
 */
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;
using System.Drawing;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// 命令制御用パラメータクラス
    /// </summary>
    internal class UpdateFbFunCommadParam : CellCommandParamBase
    {
        #region コンストラクター
        internal UpdateFbFunCommadParam()
        {
            this.EditorGridModel = null;
            this.DialogControl = null;
            this.PouId = 0;
            // References start null and the numbers start at 0, while both rectangles keep their
            // all-zero default. TotalColCount stays 0 until a caller supplies a count.
            this.TotalColCount = 0;
            this.SelectCell = null;
        }
        #endregion

        #region プロパティ

        internal Rectangle CellRectangle { get; set; }
        internal LDEditorGridModel EditorGridModel { get; set; }
        internal Rectangle LadderProgramRectangle { get; set; }
        internal DialogControl DialogControl { get; set; }
        internal ulong PouId { get; set; }
        internal int TotalColCount { get; set; }
        internal ISelectCell SelectCell { get; set; }

        #endregion
    }
}

/*
 * Bundles what an argument-editing command receives: the IEditArgmentCommand handler, the grid
 * model, the cell and ladder-program rectangles, the dialog manager and a POU id. All of these are
 * set through setters after construction.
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
    internal class EditArgmentCommadParam : CellCommandParamBase
    {
        #region コンストラクター

        /// <summary>
        /// References start null and PouId starts at 0. The two rectangles are not set here and
        /// keep their default, an all-zero rectangle, until the caller assigns them.
        /// </summary>
        internal EditArgmentCommadParam()
        {
            this.EditArgmentCommand = null;
            this.EditorGridModel = null;
            this.DialogControl = null;
            this.PouId = 0;
        }

        #endregion

        #region プロパティ

        public IEditArgmentCommand EditArgmentCommand { get; set; }

        internal Rectangle CellRectangle { get; set; }
        internal LDEditorGridModel EditorGridModel { get; set; }
        internal Rectangle LadderProgramRectangle { get; set; }
        internal DialogControl DialogControl { get; set; }
        /// <summary>
        /// Unsigned 64-bit id; 0 is the value it holds when no POU has been assigned.
        /// </summary>
        internal ulong PouId { get; set; }

        #endregion
    }
}

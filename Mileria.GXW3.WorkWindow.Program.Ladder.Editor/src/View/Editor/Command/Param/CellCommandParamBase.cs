/*
 * Base class for parameters of commands that act on a ladder cell. It holds the shared context
 * that each derived parameter inherits: current block ID, grid position, splitter control, view
 * model, platform adapter and a body ID. All of it starts as null or zero and is filled in through
 * the internal setters.
 */
using System.Windows.Forms;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Cache;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// セルコマンドパラメータ
    /// </summary>
    internal class CellCommandParamBase : CommandParamBase
    {
        internal CellCommandParamBase()
            : base()
        {
            CurrentBlockID = null;
            CurrentGridPos = null;
            SplitterControl = null;
            PlatformAdapter = null;
            LadderViewModel = null;
            // Zero stands in for the nulls above, because a ulong cannot be null.
            LdBodyId = 0;
        }
        internal Id CurrentBlockID { get; set; }

        internal GridPos CurrentGridPos { get; set; }

        internal Syncfusion.Windows.Forms.SplitterControl SplitterControl { get; set; }

        internal LadderViewModel LadderViewModel { get; set; }

        internal Model.PlatformAdapter PlatformAdapter { get; set; }

        internal ulong    LdBodyId { get; set; }

    }
}

// Written from its callers: the editor's command parameters and the grid-side class that implements it.
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF
{
    /// <summary>Switches how devices and labels are shown in the cells (LDChangeLabelDisp).</summary>
    internal interface IChangeDispLabel
    {
        void SetLabelDispMode(DEV_LBL_DISP_TYPE type);
    }
}

// Written from its callers and implementers in 089 (VariableViewCell, McNameViewCell, LadderViewModel, GridPosConverter, LDCellForeRendererBase).
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell
{
    /// <summary>
    /// A view cell that shows a monitored value (and possibly a second one).
    /// </summary>
    public interface IMonitorViewCell
    {
        MonitorValue MonitorValue { get; set; }

        bool HasSubMonitorValue { get; }

        MonitorValue MonitorValueSub { get; set; }

        Variable Variable { get; }

        LabelInfo LabelInfo { get; set; }
    }
}

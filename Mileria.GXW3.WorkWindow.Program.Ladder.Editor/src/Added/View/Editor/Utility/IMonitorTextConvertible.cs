// Written from its implementers (the MonitorText*Converter classes) and its caller MonitorValue.ToDisplayText in the grid model.
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility
{
    /// <summary>
    /// Turns a monitored value into the text shown in the ladder for one data type.
    /// </summary>
    internal interface IMonitorTextConvertible
    {
        string ToDisplayText(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.MonitorValue fromValue,
                             Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Monitor_Value displayOption);
    }
}

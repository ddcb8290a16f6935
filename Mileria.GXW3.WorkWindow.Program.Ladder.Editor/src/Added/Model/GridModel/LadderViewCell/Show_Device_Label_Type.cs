// Written from its callers in 089 (view cells' ShowType, CompoundVariableinfoAnalyzer, cell commands).
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell
{
    /// <summary>
    /// What a cell shows for its operand: a label, an undefined label, or a device. The cells set
    /// Device_Only and the commands and renderers test Device: both name the same value.
    /// </summary>
    public enum Show_Device_Label_Type
    {
        Label,
        UndefinedLabel,
        Device,
        Device_Only = Device,
    }
}

// Written from its callers in 089 (CompoundVariableinfoAnalyzer, view cells, renderers).
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell
{
    /// <summary>
    /// Safety class of the device or label a cell names.
    /// </summary>
    public enum DeviceLabelSafetyType
    {
        None,
        Normal,
        Safety,
        SafetyCommon,
    }
}

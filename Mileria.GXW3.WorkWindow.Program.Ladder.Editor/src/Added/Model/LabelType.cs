// Written from its callers in 089 (IntellisenseAnalyzer.LabelReference).
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
    /// <summary>
    /// Kind of label a label reference stands for; Undefine while it is not known.
    /// </summary>
    public enum LabelType
    {
        Undefine,
    }
}

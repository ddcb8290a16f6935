// Written from its callers in 089 (StepNoViewCell.Blockdata, LDOutlineCellData, LDOutlineCellRenderer, LDHtml, LDEditorControl).
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell
{
    /// <summary>
    /// Where a row stands in a folded (outlined) block: outside one, its top, middle or end row, or the current one.
    /// </summary>
    public enum CellBlockData
    {
        NONE,
        CURRENT,
        TOP,
        END,
        MEDIUM,
        // Names LDEditorControl's fold check uses (another version's members, appended).
        Up,
        Center,
        CenterPouOrIst,
        // The outline cell that holds the blue-parts (plus) icon, which LDEditorGridControl's icon hit test checks.
        BLUE_PARTS,
    }
}

// Stand-in for the C1 FlexGrid grid control (C1.Win.C1FlexGrid), which NuGet does not serve:
// the line style of a cell style's border (CellBorder.Style); the grid control's own frame takes
// Util.BaseControls.BorderStyleEnum.
namespace C1.Win.C1FlexGrid
{
    public enum BorderStyleEnum { None, Flat, Double, Raised, Inset, Groove, Fillet, Dotted }
}

// The cell kinds of the work windows' common grid (in no part; 236's network label grid switches on
// the numbers: 0 text, 1 combo list, 2 button, 3 check box; a colour box has no editor there).
namespace Mileria.GXW3.WorkWindow.General.Editor
{
    public enum COMMON_GRID_ITEM_TYPE
    {
        ePropType = 1,
        eColor = 4
    }
}

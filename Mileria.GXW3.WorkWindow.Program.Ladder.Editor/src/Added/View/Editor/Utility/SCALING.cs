// Written from its callers: ScaleUtility.CalculateScale and SetScaleCommandParam.
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility
{
    /// <summary>
    /// How a zoom request changes the scale: to a given value, one step up or one step down.
    /// </summary>
    public enum SCALING
    {
        SPECIFICATION,
        UP,
        DOWN,
    }
}

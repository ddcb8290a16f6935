/*
 * Numbering starts at 1, so the default value 0 names no member.
 */
namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
    /// <summary>
    /// 親に対しての相対位置
    /// </summary>
    public enum RelativePosition
    {
        Top = 1,
        Right,
        Bottom,
        Left,
    }
}

/*
 * Navigation targets: the four screen directions, plus Next and Prev.
 */
namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
    internal enum Destination
    {
        Right,
        Left,
        Up,
        Down,
        Next,
        Prev
    }
}

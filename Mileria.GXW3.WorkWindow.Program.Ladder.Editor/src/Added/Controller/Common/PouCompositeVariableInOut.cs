// Written from its callers: which side of a FB/FUN block a view position lies on (PouCompositeCellOperator.GetPouCompositeVariableInOutType).
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common
{
    internal enum PouCompositeVariableInOut
    {
        NONE,
        IN,
        OUT,
    }
}

// Written from its callers: EmulateUtility builds a ComapreOperator per comparison instruction with one of these.
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility
{
    /// <summary>
    /// Comparison done by a comparison instruction (LD=, AND<>, OR>, ...).
    /// </summary>
    internal enum CompareType
    {
        Equals,
        NotEquals,
        Greater,
        GreaterOrEquals,
        Less,
        LessOrEquals,
    }
}

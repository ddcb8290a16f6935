// Written from its callers (CheckerBase and SymbolChecker).
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Checker
{
    /// <summary>The kind of program (POU) the checked circuit belongs to.</summary>
    internal enum POUType
    {
        UNKNOWN,
        PROGRAM,
        FB,
        FUN,
    }
}

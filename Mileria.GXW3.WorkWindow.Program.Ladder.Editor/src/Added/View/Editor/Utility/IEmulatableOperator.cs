// Written from its implementers (ComapreOperator, SequenceOperator) and EmulateUtility, which calls Execute.
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility
{
    /// <summary>
    /// An instruction whose state can be computed from its operands' current values.
    /// </summary>
    internal interface IEmulatableOperator
    {
        EmulateResult<bool> Execute(params object[] args);
    }
}

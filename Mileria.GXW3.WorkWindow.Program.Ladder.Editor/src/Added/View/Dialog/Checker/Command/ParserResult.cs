// Written from its callers (the circuit edit checkers and the command parser).
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Checker.Command
{
    /// <summary>
    /// The outcome of checking one input of a circuit edit dialog: go on with the next check,
    /// an error, a normal end, the help request, or which element the input creates.
    /// </summary>
    internal enum ParserResult
    {
        Continue,
        ErrorRet,
        NormalRet,
        CreateIST,
        CreateStatement,
        HelpStart,
        CreateDeviceComment,
        CreatePointerElement,
        CreateFUN,
        CreateFB,
        CreatePouVariable,
        CreateInVariable,
        CreateOutVariable,
        CreateAContact,
        CreateCoilElement,
    }
}

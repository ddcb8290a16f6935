// Written from its callers: the argument kinds PasteOperator reads back from InTypeList/OutTypeList; VARIABLE is the value CopyOperator writes as ArgType.Bottom.
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Block
{
    internal enum SymbolType
    {
        VARIABLE = ArgType.Bottom,
    }
}

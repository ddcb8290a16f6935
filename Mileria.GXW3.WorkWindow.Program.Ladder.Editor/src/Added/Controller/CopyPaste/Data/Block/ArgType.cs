// Written from its callers: how a FB/FUN argument of a copied block is drawn, stored as int in CopyPasteFBBlock/CopyPasteFunBlock.InTypeList/OutTypeList (CopyOperator).
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Block
{
    internal enum ArgType
    {
        /// <summary>A variable argument (VariableArgGrid).</summary>
        Bottom,
        /// <summary>A circuit argument.</summary>
        Right,
    }
}

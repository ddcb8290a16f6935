// Written from its callers: the editor's command parameters and the grid-side class that implements it.
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF
{
    /// <summary>Opens or closes outline groups of rows (LDEditorOutlineOpenClose).</summary>
    internal interface IOutlineOpenClose
    {
        void OutlineOpenClose(List<Tuple<int, int>> outlineList, bool showflag);
    }
}

// Written from its callers in 089 (GridPosConverter, LadderViewModel) and its implementer LDEditorGridModel.
using System;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel
{
    /// <summary>
    /// Measures statement text for the grid layout.
    /// </summary>
    public interface ITextExtentCalculator
    {
        /// <summary>Width of the statement text as drawn.</summary>
        int GetTextExtent(string statement);

        /// <summary>Row height a statement/note needs.</summary>
        int GetStatementNoteRowHeight(String statementString);
    }
}

// Written from its callers: a shift command's view position whose column and row are both NonPos
// stands for "no cell in this block"; the model layer writes that position as GridPos(-1, -1).
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// Special coordinates of a ladder editor view position.
    /// </summary>
    internal enum LadderEditorViewPos
    {
        /// <summary>No position.</summary>
        NonPos = -1,
    }
}

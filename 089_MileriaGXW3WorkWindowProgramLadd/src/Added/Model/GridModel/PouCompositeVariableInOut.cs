// Written from its callers in 089 (LadderModeler's argument grid copies).
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel
{
    /// <summary>
    /// Side of a POU composite's argument: input or output.
    /// </summary>
    public enum PouCompositeVariableInOut
    {
        IN,
        OUT,
    }
}

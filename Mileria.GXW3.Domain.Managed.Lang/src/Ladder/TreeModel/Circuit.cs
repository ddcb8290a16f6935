namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel
{
    /// <summary>
    /// A whole ladder block whose rungs stand side by side from the left bus: an OR of circuit
    /// blocks, each translated as a block of its own (the ladder converter front end, 123, builds
    /// it when a parallel group covers every element of the block).
    /// </summary>
    public class Circuit : OrCircuitCompositeNode
    {
    }
}

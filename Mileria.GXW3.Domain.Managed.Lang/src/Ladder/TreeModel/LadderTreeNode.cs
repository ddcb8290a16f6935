using System.Collections.Generic;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel
{
    /// <summary>
    /// A node of the tree form of a ladder circuit: series (AND) and parallel (OR) composites whose
    /// leaves are circuit elements and POU calls. The front end records where in the source a node
    /// came from.
    /// </summary>
    public abstract class LadderFrontEndTreeNode
    {
        public AbsoluteLadderLocation SourceLocation { get; set; }
    }

    public abstract class LadderTreeNode : LadderFrontEndTreeNode
    {
        /// <summary>
        /// True when the node ends the circuit with an output (coil or call).
        /// </summary>
        public abstract bool IsCoil();

        /// <summary>
        /// Brings the subtree into its simplest form.
        /// </summary>
        public abstract void Normalize();

        /// <summary>
        /// True when an element with the operator op stands in this subtree.
        /// </summary>
        public abstract bool HasElement(string op);

        /// <summary>
        /// The element nodes with the operator op in this subtree, in circuit order.
        /// </summary>
        public abstract List<LadderTreeElementNode> GetElements(string op);

        public abstract Dictionary<string, string> Properties { get; }
    }

    public abstract class LadderTreeLeafNode : LadderTreeNode
    {
    }
}

using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel
{
    /// <summary>
    /// A node with ordered children: connected in series (AND) or in parallel (OR).
    /// </summary>
    public abstract class LadderTreeCompositeNode : LadderTreeNode
    {
        private readonly Dictionary<string, string> properties = new Dictionary<string, string>();

        public List<LadderTreeNode> Children { get; private set; }

        protected LadderTreeCompositeNode()
        {
            Children = new List<LadderTreeNode>();
        }

        public override Dictionary<string, string> Properties
        {
            get { return properties; }
        }

        /// <summary>
        /// Inserts ch before the child next; with next null (or not a child) ch is appended.
        /// </summary>
        public void InsertChildBefore(LadderTreeNode ch, LadderTreeNode next)
        {
            int index = next == null ? -1 : Children.IndexOf(next);
            if (index < 0)
            {
                Children.Add(ch);
            }
            else
            {
                Children.Insert(index, ch);
            }
        }

        /// <summary>
        /// Normalizes the children, then lifts the children of a child of the same kind (series in
        /// series, parallel in parallel) into this node, and a bare series or parallel node with a
        /// single child into its place.
        /// </summary>
        public override void Normalize()
        {
            List<LadderTreeNode> flat = new List<LadderTreeNode>();
            foreach (LadderTreeNode child in Children)
            {
                child.Normalize();
                LadderTreeNode node = child;
                LadderTreeCompositeNode cs = node as LadderTreeCompositeNode;
                if (cs != null && IsPlain(cs) && cs.Children.Count == 1 && cs.Properties.Count == 0)
                {
                    node = cs.Children[0];
                    cs = node as LadderTreeCompositeNode;
                }
                if (cs != null && IsSameKind(cs) && cs.Properties.Count == 0)
                {
                    flat.AddRange(cs.Children);
                }
                else
                {
                    flat.Add(node);
                }
            }
            Children.Clear();
            Children.AddRange(flat);
        }

        /// <summary>
        /// A bare series or parallel node: one that carries nothing beyond its children (a call or
        /// a whole block does).
        /// </summary>
        private static bool IsPlain(LadderTreeCompositeNode cs)
        {
            return cs.GetType() == typeof(AndCircuitCompositeNode) || cs.GetType() == typeof(OrCircuitCompositeNode);
        }

        private bool IsSameKind(LadderTreeCompositeNode cs)
        {
            return IsPlain(cs) && (this is AndCircuitCompositeNode) == (cs is AndCircuitCompositeNode);
        }

        public override bool HasElement(string op)
        {
            return Children.Any(c => c.HasElement(op));
        }

        public override List<LadderTreeElementNode> GetElements(string op)
        {
            return Children.SelectMany(c => c.GetElements(op)).ToList();
        }
    }

    /// <summary>
    /// Children connected in series, left to right: it ends in an output when its last child does.
    /// </summary>
    public class AndCircuitCompositeNode : LadderTreeCompositeNode
    {
        public override bool IsCoil()
        {
            return Children.Count > 0 && Children.Last().IsCoil();
        }
    }

    /// <summary>
    /// Children connected in parallel, top to bottom: it ends in an output when a branch does.
    /// </summary>
    public class OrCircuitCompositeNode : LadderTreeCompositeNode
    {
        public override bool IsCoil()
        {
            return Children.Any(c => c.IsCoil());
        }
    }

    /// <summary>
    /// The series circuit of one whole ladder block (from the left bus to the outputs).
    /// </summary>
    public class CircuitBlockNode : AndCircuitCompositeNode
    {
        /// <summary>
        /// The block's id and pointer; each node starts with a block of its own.
        /// </summary>
        public CircuitBlock CircuitBlock { get; set; }

        public CircuitBlockNode()
        {
            CircuitBlock = new CircuitBlock();
        }

        public bool HasPointer()
        {
            return CircuitBlock.Pointer != null;
        }
    }
}

/*
 * Wraps a single CircuitElement as a leaf of the ladder tree and answers the tree's queries by
 * delegating to it: the coil test, operator match, properties and text. GetElements yields this
 * node alone when its element matches the operator, so a search of the tree ends here.
 */
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel
{
    /// <summary>
    /// A leaf that holds one circuit element (contact, coil, instruction).
    /// </summary>
    public class LadderTreeElementNode : LadderTreeLeafNode
    {
        public CircuitElement CircuitElement { get; set; }

        public LadderTreeElementNode(CircuitElement circuitElement)
        {
            CircuitElement = circuitElement;
        }

        public override bool IsCoil()
        {
            // CircuitElement must be non-null for this and the other delegating members, or they
            // throw NullReferenceException.
            return CircuitElement.IsCoil;
        }

        public override void Normalize()
        {
        }

        public override bool HasElement(string op)
        {
            return CircuitElement.IsOperatorType(op);
        }

        public override List<LadderTreeElementNode> GetElements(string op)
        {
            List<LadderTreeElementNode> ret = new List<LadderTreeElementNode>();
            if (HasElement(op))
            {
                ret.Add(this);
            }
            return ret;
        }

        public override Dictionary<string, string> Properties
        {
            get { return CircuitElement.Properties; }
        }

        public override string ToString()
        {
            return CircuitElement.ToString();
        }
    }
}

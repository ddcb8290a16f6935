using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel
{
    /// <summary>
    /// A leaf that holds one NOP row; the ladder front end translates it to and from a MIL NOP
    /// annotation carrying the NOP number.
    /// </summary>
    public class NopNode : LadderTreeLeafNode
    {
        private readonly Dictionary<string, string> properties = new Dictionary<string, string>();

        public Nop Nop { get; set; }

        public NopNode(Nop nop)
        {
            Nop = nop;
        }

        public override bool IsCoil() { return false; }

        public override void Normalize() { }

        public override bool HasElement(string op) { return false; }

        public override List<LadderTreeElementNode> GetElements(string op) { return new List<LadderTreeElementNode>(); }

        public override Dictionary<string, string> Properties { get { return properties; } }
    }
}

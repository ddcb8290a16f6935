using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel
{
    /// <summary>
    /// A leaf that holds one statement row (a comment line between circuits); the ladder front end
    /// translates it to and from a MIL statement annotation.
    /// </summary>
    public class StatementNode : LadderTreeLeafNode
    {
        private readonly Dictionary<string, string> properties = new Dictionary<string, string>();

        public Statement Statement { get; set; }

        public StatementNode(Statement statement)
        {
            Statement = statement;
        }

        public override bool IsCoil() { return false; }

        public override void Normalize() { }

        public override bool HasElement(string op) { return false; }

        public override List<LadderTreeElementNode> GetElements(string op) { return new List<LadderTreeElementNode>(); }

        public override Dictionary<string, string> Properties { get { return properties; } }
    }
}

/*
 * Leaf node wrapping a FunctionBlock. Reads and writes of Instance go straight to the wrapped
 * block, so a change is seen by any composite built on that block.
 */
using Mileria.GXW3.Domain.Managed.Mil;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid
{
    public class FunctionBlockNode : PouNode
    {
        private const string OperatorName = "fb";

        public FunctionBlock FunctionBlock
        {
            get { return Pou as FunctionBlock; }
        }

        public Variable Instance
        {
            get { return FunctionBlock.Instance; }
            set { FunctionBlock.Instance = value; }
        }

        public FunctionBlockNode(FunctionBlock fb) : base(fb)
        {
        }

        public FunctionBlockNode(FunctionBlockDef def, Variable instance) : base(new FunctionBlock(def, instance))
        {
        }

        public override string ToString()
        {
            return FunctionBlock.ToString();
        }
    }
}

/*
 * Leaf node wrapping a Function. Function is null if the wrapped Pou is not a Function, and
 * ToString then throws.
 */
using Mileria.GXW3.Domain.Managed.Mil;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid
{
    public class FunctionNode : PouNode
    {
        private const string OperatorName = "fun";

        public Function Function
        {
            get { return Pou as Function; }
        }

        public FunctionNode(Function fun) : base(fun)
        {
        }

        public override string ToString()
        {
            return Function.ToString();
        }
    }
}

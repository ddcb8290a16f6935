/*
 * Grid tree node that pairs a FunctionNode with a function composite. Two constructors build the
 * composite from the node's Function and a label database. The third takes an existing composite
 * as given, without any database. Each stores the node and adds it to Children.
 */
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Mil;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid
{
    public class FunctionCompositeNode : PouCompositeNode
    {
        public const string OperatorName = "funcs";

        public FunctionNode FunctionNode
        {
            get { return PouNode as FunctionNode; }
            set { PouNode = value; }
        }

        public FunctionComposite FunctionComposite
        {
            get { return PouComposite as FunctionComposite; }
            set { PouComposite = value; }
        }

        public Function Function
        {
            // Function and FunctionDef follow the composite, not the node, so they match the node
            // only when the composite was built from the node's Function.
            get { return FunctionComposite.Function; }
        }

        public FunctionDef FunctionDef
        {
            get { return Function.FunctionDef; }
        }

        public FunctionCompositeNode(Id id, FunctionNode fun, AbstractLabelDatabase db)
        {
            FunctionComposite = new FunctionComposite(id, fun.Function, db);
            FunctionNode = fun;
            Children.Add(fun);
        }

        public FunctionCompositeNode(Id id, FunctionNode fun, FunctionComposite composite)
        {
            FunctionComposite = composite;
            FunctionNode = fun;
            Children.Add(fun);
        }

        public FunctionCompositeNode(Id id, List<CircuitElementArg> args, FunctionNode fun, AbstractLabelDatabase db)
        {
            FunctionComposite = new FunctionComposite(id, fun.Function, db);
            FunctionNode = fun;
            Children.Add(fun);
        }
    }
}

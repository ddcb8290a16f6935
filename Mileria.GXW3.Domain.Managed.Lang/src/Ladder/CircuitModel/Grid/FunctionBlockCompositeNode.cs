/*
 * Grid tree node that pairs a FunctionBlockNode with a FunctionBlockComposite built from the same
 * FunctionBlock. Both constructors build the composite first, then store the node and add it to
 * Children. The typed accessors then chain through the composite to the block and its definition.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid
{
    public class FunctionBlockCompositeNode : PouCompositeNode
    {
        public const string OperatorName = "fbcs";

        public FunctionBlockNode FunctionBlockNode
        {
            get { return PouNode as FunctionBlockNode; }
            set { PouNode = value; }
        }

        public FunctionBlockComposite FunctionBlockComposite
        {
            get { return PouComposite as FunctionBlockComposite; }
            set { PouComposite = value; }
        }

        public FunctionBlock FunctionBlock
        {
            get { return FunctionBlockComposite.FunctionBlock; }
        }

        public FunctionBlockDef FunctionBlockDef
        {
            get { return FunctionBlock.FunctionBlockDef; }
        }

        public FunctionBlockCompositeNode(Id id, FunctionBlockNode fb, AbstractLabelDatabase db)
        {
            // The label database is consulted here to decide the kind of each argument.
            FunctionBlockComposite = new FunctionBlockComposite(id, fb.FunctionBlock, db);
            FunctionBlockNode = fb;
            Children.Add(fb);
        }

        public FunctionBlockCompositeNode(Id id, List<CircuitElementArg> args, FunctionBlockNode fb, AbstractLabelDatabase db)
        {
            FunctionBlockComposite = new FunctionBlockComposite(id, fb.FunctionBlock, db);
            FunctionBlockNode = fb;
            Children.Add(fb);
        }
    }
}

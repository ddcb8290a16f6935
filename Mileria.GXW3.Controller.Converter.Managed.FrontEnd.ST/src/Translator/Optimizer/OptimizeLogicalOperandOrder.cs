/*
 * Reorders the operands of BOOL And/Or chains. An operand that is not a simple reference, a
 * literal, the negation of one or a comparison of two is moved to the leftmost position of its
 * chain, and the simple operand that was there takes its place. OptimeizeSwitchOperand handles one
 * chain by walking down the left spine of nodes of the same operator type. If it makes no swap,
 * Optimeize recurses into both children; after a swap it recurses only into the moved operand. The
 * tree is changed in place.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Optimizer;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Model;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Optimizer
{
    /// <summary>
    /// 論理演算の式の順序の最適化処理クラス
    /// </summary>
    class OptimizeLogicalOperandOrder
    {
        /// <summary>
        /// Only And and Or roots are processed; any other expression is left as it is.
        /// </summary>
        public static void Optimeize(Operand expr)
        {
            if (expr is AndExpr) { Optimeize(expr as AndExpr); }
            if (expr is OrExpr) { Optimeize(expr as OrExpr); }
        }

        static void Optimeize(LogicalExpr2 expr)
        {
            // expr is null when the caller's cast met a child that is not a LogicalExpr2, such as
            // a reference or comparison, which ends the recursion there.
            if (expr == null)
            {
                return;
            }
            if (expr.Type.IsBOOL == false)
            {
                return;
            }
            // After a swap every right operand in the chain is movable, so only the moved operand
            // can hold further chains worth searching.
            if (OptimeizeSwitchOperand(expr))
            {
                return;
            }
            Optimeize(expr.left as LogicalExpr2);
            Optimeize(expr.right as LogicalExpr2);
        }

        // オペランドの入れ替えを行う
        static bool OptimeizeSwitchOperand(LogicalExpr2 expr)
        {
            // Example: for ((a AND f(x)) AND b) AND c the walk visits the three AND nodes from the
            // root. It records the node holding f(x) as neExpr and ends with orExpr as the
            // innermost AND, whose left operand is a. The swap gives ((f(x) AND a) AND b) AND c.
            var type = expr.GetType();
            LogicalExpr2 orExpr = null;
            LogicalExpr2 neExpr = null;
            var node = expr;
            // The walk stops at the first left operand of a different node type, so an Or nested
            // under an And counts as a single operand of the And chain.
            while (node != null && type.Equals(node.GetType()))
            {
                if (CheckMovableOperand(node.right) == false)
                {
                    // Only one non-movable operand per chain is allowed; a second one leaves the
                    // chain as it is, and the caller recurses into the children.
                    if (neExpr != null)
                    {
                        return false;
                    }
                    // An operand that fails CheckTargetOperand, such as one containing a call with
                    // an OUT or IO argument, is never moved.
                    if (CheckTargetOperand(node.right) == false)
                    {
                        return false;
                    }
                    neExpr = node;
                }
                orExpr = node;
                node = node.left as LogicalExpr2;
            }
            if (neExpr == null)
            {
                return false;
            }
            // The leftmost operand takes the moved operand's place on the right of the chain, so
            // it has to be movable as well.
            if (CheckMovableOperand(orExpr.left) == false)
            {
                return false;
            }
            SwitchOperand(ref orExpr.left, ref neExpr.right);
            Optimeize(orExpr.left as LogicalExpr2);
            return true;
        }

        static void SwitchOperand(ref Operand op1, ref Operand op2)
        {
            var tmp = op1;
            op1 = op2;
            op2 = tmp;
        }

        /// <summary>
        /// Returns true unless the operand holds, at any depth through unary, binary, indexed,
        /// membered or call operands, a function call with an OUT or IO parameter. Such a call
        /// writes back through that argument, so evaluating it at another point could change values
        /// that other operands read.
        /// </summary>
        static bool CheckTargetOperand(Operand ope)
        {
            if (ope is Expr1) { return CheckTargetOperand(ope as Expr1); }
            if (ope is Expr2) { return CheckTargetOperand(ope as Expr2); }
            if (ope is IndexedReference) { return CheckTargetOperand(ope as IndexedReference); }
            if (ope is MemberedReference) { return CheckTargetOperand(ope as MemberedReference); }
            if (ope is FunctionCall) { return CheckTargetOperand(ope as FunctionCall); }
            return true;
        }

        static bool CheckTargetOperand(Expr1 ope)
        {
            return CheckTargetOperand(ope.left);
        }
        
        static bool CheckTargetOperand(Expr2 ope)
        {
            return CheckTargetOperand(ope.left) && CheckTargetOperand(ope.right);
        }
        
        static bool CheckTargetOperand(IndexedReference ope)
        {
            foreach (var index in ope.IndexList.List)
            {
                if (CheckTargetOperand(index) == false)
                {
                    return false;
                }
            }
            return CheckTargetOperand(ope.Array);
        }
        
        static bool CheckTargetOperand(MemberedReference ope)
        {
            return CheckTargetOperand(ope.Struct) && CheckTargetOperand(ope.Member);
        }
        
        static bool CheckTargetOperand(FunctionCall ope)
        {
            foreach (var node in ope.Paramater.List)
            {
                var param = node as FunctionParam;
                if (param is FunctionParamOUT) { return false; }
                if (param is FunctionParamIO) { return false; }
                if (CheckTargetOperand(param.right) == false)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// A negation is movable when its operand is a simple reference, and a comparison when both
        /// its operands are. Anything else must itself be a simple reference or literal.
        /// </summary>
        static bool CheckMovableOperand(Operand ope)
        {
            if (ope is NotExpr) { return CheckMovableOperand(ope as NotExpr); }
            if (ope is CompareExpr) { return CheckMovableOperand(ope as CompareExpr); }
            return CheckSimplReference(ope);
        }

        static bool CheckMovableOperand(NotExpr ope)
        {
            return CheckSimplReference(ope.left);
        }

        static bool CheckMovableOperand(Expr2 ope)
        {
            return CheckSimplReference(ope.left) && CheckSimplReference(ope.right);
        }

        /// <summary>
        /// Indexed references also need literal indices and a simple array, and membered references
        /// need a simple structure and member. Unlike the operand check in
        /// OptimizeAssignmentStatement, BOOL types and BitReference are accepted here, and every
        /// device symbol passes.
        /// </summary>
        static bool CheckSimplReference(Operand ope)
        {
            if (ope is DeviceReference) { return true; }
            if (ope is BitReference) { return true; }
            if (ope is WordReference) { return true; }
            if (ope is IndirectReference) { return true; }
            if (ope is IndexReference) { return true; }
            if (ope is UnitReference) { return true; }
            if (ope is LabelReference) { return true; }
            if (ope is IndexedReference) { return CheckSimplReference(ope as IndexedReference); }
            if (ope is MemberedReference) { return CheckSimplReference(ope as MemberedReference); }
            if (ope is MemberReference) { return true; }
            if (ope is Literal) { return true; }
            return false;
        }

        static bool CheckSimplReference(IndexedReference ope)
        {
            foreach (var index in ope.IndexList.List)
            {
                if ((index is Literal) == false)
                {
                    return false;
                }
            }
            return CheckSimplReference(ope.Array);
        }
        
        static bool CheckSimplReference(MemberedReference ope)
        {
            return CheckSimplReference(ope.Struct) && CheckSimplReference(ope.Member);
        }
    }
}

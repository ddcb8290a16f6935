/*
 * Walks an ST expression tree as an IExprProcessor visitor and stores whatever each child's
 * optimization returns back into its parent, so a pass can replace a subtree and not only change
 * it. Most node kinds just recurse into their operands. BOOL-typed And, Or, Xor and Not nodes
 * instead go through OptimizeLogicalExpr, which runs the logical passes enabled in option over the
 * whole logical tree and then hands the tree's non-logical leaves back to this visitor. Function
 * calls have each argument optimized in place.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Model;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Optimizer
{
    class ExprOptimizer : IExprProcessor
    {
        /// <summary>
        /// Holds the switches for each logical pass; OptimizeLogicalExpr reads it, so it has to be
        /// set before a BOOL And/Or/Xor/Not node is visited.
        /// </summary>
        protected CompileOption option;

        /// <summary>
        /// Runs the enabled passes in a fixed order and returns the possibly new root.
        /// Normalization and operand reordering change the tree in place, so their results are not
        /// kept. The Not removal pass may return a different node, so expr is reassigned, and the
        /// later steps and the caller receive that node.
        /// </summary>
        Operand OptimizeLogicalExpr(Operand expr)
        {
            // 式の正規化
            if (option.isOptimizeLogicalExprNormalize)
            {
                NormalizeLogicalExpr.Normalize(expr);
            }
            // ノットオペレータの削除
            if (option.isOptimizeLogicalNotOperator)
            {
                expr = OptimizeLogicalNotExpr.Optimeize(expr);
            }
            // オペレーターリストの順番の最適化
            if (option.isOptimizeLogicalOperatorOrder)
            {
                OptimizeLogicalOperandOrder.Optimeize(expr);
            }
            // After the logical passes, comparisons, references and non-BOOL subexpressions inside
            // the logical tree still need their own optimization, which this walk provides.
            TraverseLogicalExprLeaf(expr);
            return expr;
        }

        /// <summary>
        /// Recursion goes straight through BOOL LogicalExpr2 and NotExpr nodes and does not call
        /// OptimizeExpr on them, which for a BOOL logical node would lead back into
        /// OptimizeLogicalExpr. Every other node is handed to the visitor. For example, in a AND (b
        /// + 1 &gt; c) the AND is descended and the comparison goes to OptimizeExpr.
        /// </summary>
        void TraverseLogicalExprLeaf(Operand expr)
        {
            // A non-BOOL operand is not part of the logical structure, so it is optimized as an
            // ordinary expression even when it is itself an And/Or/Xor/Not node.
            if (expr.Type.IsBOOL == false)
            {
                expr.OptimizeExpr(this);
                return;
            }
            if (expr is LogicalExpr2)
            {
                var logicalExpr = expr as LogicalExpr2;
                TraverseLogicalExprLeaf(logicalExpr.left);
                TraverseLogicalExprLeaf(logicalExpr.right);
                return;
            }
            if (expr is NotExpr)
            {
                var notExpr = expr as NotExpr;
                TraverseLogicalExprLeaf(notExpr.left);
                return;
            }
            expr.OptimizeExpr(this);
        }

        /// <summary>
        /// Fallback for node kinds without a more specific overload: the node comes back unchanged.
        /// </summary>
        public Operand Perform(Operand expr, Operand[] arg)
        {
            return expr;
        }

        public void OptimizeExpr2(Expr2 expr)
        {
            expr.left = expr.left.OptimizeExpr(this);
            expr.right = expr.right.OptimizeExpr(this);
        }

        public void OptimizeExpr1(Expr1 expr)
        {
            expr.left = expr.left.OptimizeExpr(this);
        }

        public Operand Perform(AssignmentExpr expr, Operand[] arg)
        {
            OptimizeExpr2(expr);
            return expr;
        }

        public Operand Perform(EqExpr expr, Operand[] arg)
        {
            OptimizeExpr2(expr);
            return expr;
        }

        public Operand Perform(NeExpr expr, Operand[] arg)
        {
            OptimizeExpr2(expr);
            return expr;
        }

        public Operand Perform(LeExpr expr, Operand[] arg)
        {
            OptimizeExpr2(expr);
            return expr;
        }

        public Operand Perform(LtExpr expr, Operand[] arg)
        {
            OptimizeExpr2(expr);
            return expr;
        }

        public Operand Perform(GeExpr expr, Operand[] arg)
        {
            OptimizeExpr2(expr);
            return expr;
        }

        public Operand Perform(GtExpr expr, Operand[] arg)
        {
            OptimizeExpr2(expr);
            return expr;
        }

        /// <summary>
        /// On BOOL operands the logical passes handle the whole subtree and may return a different
        /// root. On other types only the two operands are optimized. Or and Xor below follow the
        /// same split.
        /// </summary>
        public Operand Perform(AndExpr expr, Operand[] arg)
        {
            if (expr.Type.IsBOOL)
            {
                return OptimizeLogicalExpr(expr);
            }
            OptimizeExpr2(expr);
            return expr;
        }

        public Operand Perform(OrExpr expr, Operand[] arg)
        {
            if (expr.Type.IsBOOL)
            {
                return OptimizeLogicalExpr(expr);
            }
            OptimizeExpr2(expr);
            return expr;
        }

        public Operand Perform(XorExpr expr, Operand[] arg)
        {
            if (expr.Type.IsBOOL)
            {
                return OptimizeLogicalExpr(expr);
            }
            OptimizeExpr2(expr);
            return expr;
        }

        /// <summary>
        /// Same split as And/Or/Xor, except that the non-BOOL case has a single operand.
        /// </summary>
        public Operand Perform(NotExpr expr, Operand[] arg)
        {
            if (expr.Type.IsBOOL)
            {
                return OptimizeLogicalExpr(expr);
            }
            OptimizeExpr1(expr);
            return expr;
        }

        public Operand Perform(AddExpr expr, Operand[] arg)
        {
            OptimizeExpr2(expr);
            return expr;
        }

        public Operand Perform(SubExpr expr, Operand[] arg)
        {
            OptimizeExpr2(expr);
            return expr;
        }

        public Operand Perform(MulExpr expr, Operand[] arg)
        {
            OptimizeExpr2(expr);
            return expr;
        }

        public Operand Perform(DivExpr expr, Operand[] arg)
        {
            OptimizeExpr2(expr);
            return expr;
        }

        public Operand Perform(ModExpr expr, Operand[] arg)
        {
            OptimizeExpr2(expr);
            return expr;
        }

        public Operand Perform(PowerExpr expr, Operand[] arg)
        {
            OptimizeExpr2(expr);
            return expr;
        }

        public Operand Perform(USubExpr expr, Operand[] arg)
        {
            OptimizeExpr1(expr);
            return expr;
        }

        public Operand Perform(FunctionCall expr, Operand[] arg)
        {
            for (int i = 0; i < expr.Paramater.List.Count; i++)
            {
                // Arguments are visited and any replacement node they return is stored back
                // into the parameter list.
                expr.Paramater.List[i] = expr.Paramater.List[i].OptimizeExpr(this);
            }
            return expr;
        }
    }
}

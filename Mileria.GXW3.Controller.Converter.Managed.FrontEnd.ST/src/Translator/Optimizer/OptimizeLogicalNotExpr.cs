/*
 * Pushes NOT down through BOOL expressions: Optimeize walks And, Or and Xor trees, and at each
 * NotExpr it asks OptimeizeOperataer for an equivalent of the negated operand that needs no NOT
 * node. That helper applies double negation, De Morgan, negation of one Xor side, or the inverse
 * comparison, and returns null when none of these fits, in which case the NOT stays. The caller
 * must store the returned operand, because a NOT node can be replaced.
 */
using System;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Model;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Optimizer
{
    class OptimizeLogicalNotExpr
    {
        static public Operand Optimeize(Operand expr)
        {
            if (!expr.Type.IsBOOL)
            {
                return expr;
            }
            else if (expr is LogicalExpr2)
            {
                return Optimeize(expr as LogicalExpr2);
            }
            else if (expr is NotExpr)
            {
                return Optimeize(expr as NotExpr);
            }
            else
            {
                return expr;
            }
        }

        static Operand Optimeize(LogicalExpr2 expr)
        {
            expr.left = Optimeize(expr.left);
            expr.right = Optimeize(expr.right);
            return expr;
        }

        static Operand Optimeize(NotExpr expr)
        {
            // For NOT (a < b) the result is a >= b and the NotExpr itself is dropped; a null from
            // the helper keeps the NOT node.
            return OptimeizeOperataer(expr.left) ?? expr;
        }

        /// <summary>
        /// The CompareExpr test matches every comparison subclass; the null returned at the end is
        /// the signal that callers fall back on.
        /// </summary>
        static Operand OptimeizeOperataer(Operand operand)
        {
            if (operand is NotExpr)
            {
                return OptimeizeOperataerNot(operand as NotExpr);
            }

            if (operand is AndExpr)
            {
                return OptimeizeOperataerAndOr(operand as AndExpr);
            }

            if (operand is OrExpr)
            {
                return OptimeizeOperataerAndOr(operand as OrExpr);
            }

            if (operand is XorExpr)
            {
                return OptimeizeOperataerXor(operand as XorExpr);
            }
            if (operand is CompareExpr)
            {
                return OptimeizeOperataerCompare(operand as CompareExpr);
            }

            // 最適化不能だったのでnullを返す
            return null;
        }

        static Operand CreateNotOperataer(Operand expr)
        {
            return new NotExpr()
            {
                Type = expr.Type,
                left = expr,
                Location = expr.Location
            };
        }

        static Operand InsertNotOperataer(Operand expr)
        {
            // Negates expr by pushing the NOT down when possible, and otherwise by wrapping expr
            // in a new NotExpr.
            return OptimeizeOperataer(expr) ?? CreateNotOperataer(expr);
        }

        static Operand OptimeizeOperataerNot(NotExpr expr)
        {
            // NOT NOT x reduces to x, which takes the inner NOT's Location before x itself is
            // optimized.
            expr.left.Location = expr.Location;
            return Optimeize(expr.left);
        }

        static Operand OptimeizeOperataerAndOr(LogicalExpr2 expr)
        {
            // De Morgan: NOT (A and B) becomes (NOT A) or (NOT B) on a new node. The cast cannot
            // fail here, because only And and Or nodes are passed and their inverses are Or and
            // And.
            var rc = expr.InverseExpr() as LogicalExpr2;
            rc.left = InsertNotOperataer(rc.left);
            rc.right = InsertNotOperataer(rc.right);

            return rc;
        }

        static Operand OptimeizeOperataerXor(XorExpr expr)
        {
            // NOT (A xor B) equals (NOT A) xor B, so only one side is negated: the left side if it
            // can absorb the NOT, otherwise the right side, wrapped if needed. For example, NOT (a
            // xor c) with plain variables gives a xor (NOT c).
            var left = OptimeizeOperataer(expr.left);

            if (left != null)
            {
                expr.left = left;
                expr.right = Optimeize(expr.right);
            }
            else
            {
                expr.left = Optimeize(expr.left);
                expr.right = InsertNotOperataer(expr.right);
            }

            return expr;
        }

        static Operand OptimeizeOperataerCompare(CompareExpr expr)
        {
            return expr.InverseExpr();
        }
    }
}

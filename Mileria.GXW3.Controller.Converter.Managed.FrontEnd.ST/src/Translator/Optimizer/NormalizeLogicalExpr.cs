/*
 * Rewrites chains of the same logical operator in place into a left-leaning shape, and repeats
 * this down the whole BOOL expression tree, looking through NOT nodes.
 */
using System;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Model;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Optimizer
{
    class NormalizeLogicalExpr
    {
        public static void Normalize(Operand expr)
        {
            if (!expr.Type.IsBOOL)
            {
                return;
            }

            // The as cast gives the argument the static type LogicalExpr2, so the private overload
            // is chosen; without the cast the call would resolve to this same method again.
            if (expr is LogicalExpr2)
            {
                Normalize(expr as LogicalExpr2);
            }
            else if (expr is NotExpr)
            {
                Normalize((expr as NotExpr).left);
            }
        }

        static void Normalize(LogicalExpr2 expr)
        {
            var type = expr.GetType();
            // 例: A and (B and C) -> (A and B) and C
            // これをしておくと ld A かつ ld B のみ / ld A かつ and B のみの2択で良くなり楽になる
            while (type.Equals(expr.right.GetType()))
            {
                // _expr is reused as the new left node and takes the old left plus its own old
                // left, while its old right moves up. Exact runtime types are compared, so an
                // AndExpr under an OrExpr stays where it is. Repeating the step turns A and (B and
                // (C and D)) into ((A and B) and C) and D.
                var _expr = expr.right as LogicalExpr2;
                {
                    var left = expr.left;
                    expr.left = _expr;
                    expr.right = _expr.right;
                    _expr.right = _expr.left;
                    _expr.left = left;
                }

                // The reused node now holds different operands, so it is passed to
                // ExprTools.ResetLocation.
                Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Optimizer.ExprTools.ResetLocation(_expr);
            }

            // Children are normalized after the loop, so the rebuilt left node and any nested
            // chains are handled too.
            Normalize(expr.left);
            Normalize(expr.right);
        }
    }
}

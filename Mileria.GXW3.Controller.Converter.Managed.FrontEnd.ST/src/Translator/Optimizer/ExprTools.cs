/*
 * Recomputes a binary expression's Location as the merge of its left and right operand locations.
 */
using System;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Model;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Optimizer
{
    class ExprTools
    {
        public static void ResetLocation(Expr2 expr)
        {
            expr.Location = Location.Marge(expr.left.Location, expr.right.Location);
        }
    }
}

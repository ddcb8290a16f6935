/*
 * Logical NOT node with a single operand; Perform sends it to the processor's NotExpr overload,
 * where the comparator takes its one-child path.
 */
using System;

using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;

using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Model;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Model
{
    class NotExpr : Expr1
    {
        public override Operand Perform(IExprProcessor tx, Operand[] arg) { return tx.Perform(this, arg); }
    }
}

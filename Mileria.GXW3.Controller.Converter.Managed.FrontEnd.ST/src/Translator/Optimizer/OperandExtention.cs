/*
 * Three thin wrappers that run an operand's Perform with the given processor; the callers shown
 * mostly discard the result and rely on changes made in place.
 */
using System;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Model;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Optimizer
{
    static class OperandExtention
    {
        public static Operand Optimize(this Operand _this, IOperandProcessor tx, params Operand[] arg)
        {
            return _this.Perform(tx, arg);
        }

        public static Statement OptimizeStatement(this Operand _this, IOperandProcessor tx, params Operand[] arg)
        {
            // The as cast yields null when Perform returns something that is not a Statement.
            return _this.Perform(tx, arg) as Statement;
        }

        public static Operand OptimizeExpr(this Operand _this, IOperandProcessor tx, params Operand[] arg)
        {
            return _this.Perform(tx, arg);
        }
    }
}

/*
 * Syntax-tree nodes for an ST function call and for its parameter assignments. FunctionCall sends
 * itself to the processor's FunctionCall overload. The parameter classes add no members of their
 * own, so a processor tells IN, OUT, IO and return parameters apart only by their runtime type.
 */
using System;

using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model.Comparator;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model;


namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Model
{
    class FunctionCall : Expr
    {
        public Operand Function;
        public OperandList Paramater;
        public Operand Assignment;

        public override Operand Perform(IExprProcessor tx, Operand[] arg) { return tx.Perform(this, arg); }

        /// <summary>
        /// Only Function and Paramater are exposed as children, so traversals do not reach
        /// Assignment.
        /// </summary>
        public override Operand[] Childs() { return ToChilds(new Operand[] { Function, Paramater }); }
    }

    class NonTypeFunctionCall : FunctionCall
    {
    }

    class FunctionParam : AssignmentExpr
    {
        /// <summary>
        /// Flags that a checker can read per parameter; nothing in these classes sets them.
        /// </summary>
        public ParamaterType ParamaterType;
        public bool SkipDataTypeCheck, IsDataTypeCheckOption, IsInheritedParameter;
    }

    class FunctionParamIN : FunctionParam
    {
    }

    class FunctionParamOUT : FunctionParam
    {
    }
    class FunctionParamIO : FunctionParam
    {
    }

    class FunctionParamReturn : FunctionParam
    {
    }

    class ForAssignment : AssignmentExpr
    {
    }
}

/*
 * Extension methods let an Operand be analyzed by passing it, with an IOperandProcessor and
 * optional extra operands, to the operand's own Perform method. The three entry points differ only
 * in the type of the result they return.
 */
using System;
using Mileria.GXW3.Controller.Converter.Managed.CompilerBase;
using Mileria.GXW3.Controller.Converter.Managed.MILChecker;
using Mileria.GXW3.Controller.Converter.Managed.ConvertTable;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Model;
using TAnalyzer = Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Checker.OperandAnalyzer;
using OpType = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model.OperandType;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;
using Mileria.GXW3.Common.Model.Inside.Logging;
using Mileria.GXW3.Common.Managed;
using Mileria.GXW3.Logging.Managed;
using Mileria.GXW3.Common.Managed.Resource;
using Md = Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Model;
using Mileria.GXW3.Controller.Converter.Managed.StepInfo;
using Mileria.GXW3.Controller.Project.Managed.DataOperationController;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Semantic
{
    internal static class OperandExtention
    {
        public static Operand Analyze(this Operand _this, IOperandProcessor tx, params Operand[] arg)
		{
			return _this.Perform(tx, arg);
		}

        /// <summary>
        /// The result is cast with as, so if the processor returns something other than a
        /// Statement, the caller gets null and no exception is thrown.
        /// </summary>
        public static Statement AnalyzeStatement(this Operand _this, IOperandProcessor tx, params Operand[] arg)
        {
            return _this.Perform(tx, arg) as Statement;
        }

        /// <summary>
        /// This behaves exactly like Analyze; the name only marks the operand as an expression
        /// where it is called.
        /// </summary>
        public static Operand AnalyzeExpr(this Operand _this, IOperandProcessor tx, params Operand[] arg)
		{
			return _this.Perform(tx, arg);
		}
    }
}

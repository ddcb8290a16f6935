/*
 * Declares handlers for the three compile-unit node types, Program, Function and FunctionBlock.
 * Each handler takes the node and an operand array and returns a single Operand, building on
 * IOperandProcessor.
 */
using CommonNodes = global::Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Model {
    internal interface ICompileUnitProcessor : CommonNodes.IOperandProcessor {
        CommonNodes.Operand Perform(Program program, CommonNodes.Operand[] arg);
        CommonNodes.Operand Perform(Function program, CommonNodes.Operand[] arg);
        CommonNodes.Operand Perform(FunctionBlock program, CommonNodes.Operand[] arg);
    }
}

/*
 * Base node for compile units: a named operand whose visitor dispatch is typed to
 * ICompileVariableProcessor.
 */
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;
namespace Mileria.GXW3.Utility.Managed.Translator.Lang.UserStringToVariableTranslatorImpl.Model
{
    /// <summary>
    /// ユニット
    /// </summary>	
    internal class CompileUnit : OperandEx<ICompileVariableProcessor> {
		public global::Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model.Identifier Name;		
    }
}

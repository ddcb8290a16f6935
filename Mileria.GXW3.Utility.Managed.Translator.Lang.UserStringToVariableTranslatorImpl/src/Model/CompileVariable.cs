/*
 * A compile unit that wraps one operand and routes its dispatch to the processor's CompileVariable
 * overload, where MilCodeTranslator visits the wrapped operand.
 */
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;
namespace Mileria.GXW3.Utility.Managed.Translator.Lang.UserStringToVariableTranslatorImpl.Model
{
    /// <summary>
    /// 変数へのコンパイル
    /// </summary>	
    internal class CompileVariable : CompileUnit {
		public global::Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model.Operand Variable;
		/// <summary>
		/// Passing this picks the Perform(CompileVariable, Operand[]) overload at compile time,
		/// which completes the typed double dispatch.
		/// </summary>
		public override global::Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model.Operand Perform(ICompileVariableProcessor tx, global::Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model.Operand[] arg) { return tx.Perform(this, arg); }
    }
}

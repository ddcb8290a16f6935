/*
 * Extension methods that forward an operand to a processor's Perform overloads, letting code
 * generation write operand.Gen(tx).
 */
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.CodeGeneration;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.CodeGeneration {
	internal static class OperandExtention {
		public static Operand Gen(this Operand _this, IOperandProcessor tx) {
			return _this.Perform(tx);
		}
		public static MilOperand GenOperand(this Operand _this, IOperandProcessor tx) {
			// Because of as, a result that isn't a MilOperand comes back as null rather than
			// throwing.
			return _this.Perform(tx) as MilOperand;
		}
		public static Operand Gen(this Operand _this, IOperandProcessor tx, Operand dest, Operand location) {
			return _this.Perform(tx, dest, location);
		}

	}
}

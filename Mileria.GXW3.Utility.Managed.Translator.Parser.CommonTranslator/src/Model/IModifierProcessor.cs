/*
 * Processor for operand modifiers: bit, word, indirect, index and unit references, each handled by
 * its own Perform overload returning an operand.
 */
namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model
{
    public interface IModifierProcessor : IOperandProcessor
    {
        Operand Perform(BitReference reference, Operand[] arg);
        Operand Perform(WordReference reference, Operand[] arg);
        Operand Perform(IndirectReference reference, Operand[] arg);
        Operand Perform(IndexReference reference, Operand[] arg);
        Operand Perform(UnitReference reference, Operand[] arg);
    }
}

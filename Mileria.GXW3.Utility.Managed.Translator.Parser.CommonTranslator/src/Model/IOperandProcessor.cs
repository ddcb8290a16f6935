/*
 * Base processor contract: transform an operand using argument operands, returning the result.
 */
namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model
{
    public interface IOperandProcessor
    {
        Operand Perform(Operand operand, Operand[] arg);
    }
}

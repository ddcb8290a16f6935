/*
 * Processor with one Perform overload per literal kind (int, real, hex, string, time, logical),
 * each taking argument operands and returning a resulting operand.
 */
namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model
{
    public interface ILiteralProcessor : IOperandProcessor
    {
        Operand Perform(IntLiteral literal, Operand[] arg);
        Operand Perform(RealLiteral literal, Operand[] arg);
        Operand Perform(HexLiteral literal, Operand[] arg);
        Operand Perform(StringLiteral literal, Operand[] arg);
        Operand Perform(TimeLiteral literal, Operand[] arg);
        Operand Perform(LogicalLiteral literal, Operand[] arg);
    }
}

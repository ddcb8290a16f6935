/*
 * Processor for syntax-level operands, from identifiers to device, IEC variable, dot, index and
 * type specifications, each with its own Perform overload.
 */
namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model
{
    public interface ISyntaxProcessor : IOperandProcessor
    {
        Operand Perform(Identifier identifier, Operand[] arg);
        Operand Perform(MELSECDeviceSpec expr, Operand[] arg);
        Operand Perform(DeviceSpec expr, Operand[] arg);
        Operand Perform(IecVariableSpec expr, Operand[] arg);
        Operand Perform(DotSpec expr, Operand[] arg);
        Operand Perform(IndexSpec expr, Operand[] arg);
        Operand Perform(LiteralTypeSpec expr, Operand[] arg);
        Operand Perform(DeviceTypeSpec expr, Operand[] arg);
    }
}

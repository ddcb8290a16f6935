/*
 * Processor for reference operands (label, device, member, function, indexed and membered
 * references); the compiler picks the overload from the first argument's static type.
 */
namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model
{
    public interface IReferenceProcessor : IOperandProcessor
    {
        Operand Perform(LabelReference reference, Operand[] arg);
        Operand Perform(DeviceReference reference, Operand[] arg);
        Operand Perform(MemberReference reference, Operand[] arg);
        Operand Perform(FunctionReference reference, Operand[] arg);
        Operand Perform(IndexedReference reference, Operand[] arg);
        Operand Perform(MemberedReference reference, Operand[] arg);
    }
}

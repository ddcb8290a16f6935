/*
 * Lists the variable kinds that XmlBlock.AddVariable sorts into its input or output lists.
 */
namespace Mileria.GXW3.Utility.Managed.IlConverter.GidMLibSlib
{
    public enum VariableClass
    {
        Invalid,
        VarInput,
        VarInputConstant,
        VarInputExtensible,
        VarOutput,
        Var
    }
}

/*
 * Classifies pins by direction or role, with Unknown as the zero default.
 */
namespace Mileria.GXW3.Utility.Managed.GIDProgramConverter
{
    public enum PinType
    {
        Unknown,
        Input,
        InputOutput,
        Output,
        Public,
        OutFb,
        BothIOFb
    }
}

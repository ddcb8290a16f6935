/*
 * Lists the signal configurations for a box connection. Unknown is listed first, so it is the
 * value zero and the enum's default.
 */
namespace Mileria.GXW3.Utility.Managed.GIDProgramConverter
{
    public enum BoxSignalConf
    {
        Unknown,
        Normal,
        Negation,
        Set,
        Reset,
        FallingEdge,
        RisingEdge,
        FallingCloseEdge,
        RisingCloseEdge,
        NegaPositive,
        NegaNegative,
        NONBLOCKING,
        EXTERNAL,
        REVERSE
    }
}

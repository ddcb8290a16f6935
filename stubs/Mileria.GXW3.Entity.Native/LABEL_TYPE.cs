// Stand-in for the native domain layer's label type enum (Mileria.GXW3.Domain.Native.Lang), as the
// label reference-data proxy (183) reads it: the same numbers as the managed LABEL_TYPE.
namespace Mileria.GXW3.Domain.Native.Lang
{
    public enum LABEL_TYPE
    {
        LOCAL = 0x1401,
        GLOBAL = 0x1402,
        STRUCT = 0x1403,
        TASK = 0x1404,
        FUNCTION = 0x1405,
        FB = 0x1406,
        LABELTYPE_UNKNOWN = 0x1407,
    }
}

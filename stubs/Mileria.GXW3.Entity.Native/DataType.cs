// Stand-in for the native domain layer's data type enum (Mileria.GXW3.Domain.Native.Lang), which
// the real-time monitor's native half (180) reads as a 4-byte value; no member is named there.
namespace Mileria.GXW3.Domain.Native.Lang
{
    public enum DataType
    {
    }
}

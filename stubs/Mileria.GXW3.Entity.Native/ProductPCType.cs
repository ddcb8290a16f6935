// Stand-in for the native project database's PC type record (Base.Product), as part 208's
// Module1 functions hold it in a vector: the record is only passed by address.
namespace Mileria.GXW3.Entity.Native.Base.Product
{
    public struct stPCType { }
}

// Stand-in for the maker's native string table object, which the C++/CLI code constructs, reads
// and destroys only through its address (StringTableConstruct, StringTableGetString, ...). The texts
// themselves come from the managed Mileria.GXW3.Resource.StringTable.Managed.StringTable.
namespace Mileria.GXW3.Resource.StringTable.Native
{
    public struct StringTable
    {
    }
}

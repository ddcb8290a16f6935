// Stand-in for the native indexable symbol object the program indexer proxy (191) iterates.
namespace Mileria.GXW3.Entity.Native.Base.ProjectInfo.Symbols
{
    public struct IIndexable { }
}


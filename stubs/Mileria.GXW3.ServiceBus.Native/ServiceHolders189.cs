// Stand-in for the ServiceBus's native service holders that the search services' mixed assembly
// (189, 191) creates for its proxies.
namespace Mileria.GXW3.ServiceBus.Native
{
    public struct dz { }
    public struct ProgramIndexerHolder { }
    public struct PositionConverterHolder { }
    public struct StringSearchEngineGeneratorHolder { }
}


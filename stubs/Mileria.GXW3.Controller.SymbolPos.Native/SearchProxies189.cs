// Stand-in for the native symbol position engine's search and indexer objects that the search
// services' mixed assembly (189, 191) holds pointers to.
namespace Mileria.GXW3.Controller.SymbolPos.Native
{
    public struct IPositionConverter { }
    public struct PositionConverterProxy { }
    public struct ProgramIndexerProxy { }
}

namespace Mileria.GXW3.Controller.SymbolPos.Native.Diagram
{
    public struct DiagramInformationProxy { }
}

namespace Mileria.GXW3.Controller.SymbolPos.Native.Search
{
    public struct FindReplaceLangOption { }
    public struct IDeviceListGenerator { }
    public struct IDeviceSearch { }
    public struct IDeviceSearchGenerator { }
    public struct IDtvSearch { }
    public struct IDtvSearchGenerator { }
    public struct SingleRange { }
    public struct StringSearchEngineGeneratorProxy { }
    public struct StringSearchEngineProxy { }
}


// Stand-in for the native utility engine's interface objects that the managed utility proxies
// only hold by pointer (label parameter analyzer, axis parameter JSON parser, parameter dialog
// bridge): opaque native objects.
namespace Mileria.GXW3.Utility.Native.Label
{
    /// <summary>Native label parameter analyzer (held by CLabelProxy).</summary>
    public struct IParameterAnalyzer
    {
        public int unused;
    }

    public static unsafe class ParameterAnalyzerNative
    {
        /// <summary>Deletes an analyzer the engine created.</summary>
        public static void Release(IParameterAnalyzer* analyzer)
        {
            CppRuntime.CppHeap.Free(analyzer);
        }
    }
}

namespace Mileria.GXW3.Utility.Native.AxisParameter
{
    /// <summary>Native axis parameter instance JSON parser (held by CInstanceJsonParserProxy).</summary>
    public struct IInstanceJsonParser
    {
        public int unused;
    }

    public static unsafe class InstanceJsonParserNative
    {
        /// <summary>Deletes a parser the engine created.</summary>
        public static void Release(IInstanceJsonParser* parser)
        {
            CppRuntime.CppHeap.Free(parser);
        }
    }
}

namespace Mileria.GXW3.Utility.Native.PVD
{
    /// <summary>Native side of the parameter dialog bridge (set into ParameterDialogBridge).</summary>
    public struct IParameterDialogBridgeNative
    {
        public int unused;
    }
}

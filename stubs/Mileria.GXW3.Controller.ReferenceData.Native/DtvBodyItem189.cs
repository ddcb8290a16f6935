// Stand-in for the native label reference data item the DTV search (189) reads.
namespace Mileria.GXW3.Controller.ReferenceData.Native.Label
{
    public struct DtvBodyItem { }
}


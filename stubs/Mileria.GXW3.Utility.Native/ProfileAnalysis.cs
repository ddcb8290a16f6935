// Stand-in for the native profile database's top records: the loaded profile
// (Mileria.GXW3.Utility.Native.ProfileAnalyzer.CMSF_Profile_ProfileData) and the intelligent unit's
// analysis record that holds it (Mileria.GXW3.Utility.Native.Common.IntelliUnitProfileAnalysis).
namespace Mileria.GXW3.Utility.Native.ProfileAnalyzer
{
    /// <summary>A loaded profile; the wrappers pass its address on and read nothing in it.</summary>
    public struct CMSF_Profile_ProfileData
    {
    }
}

namespace Mileria.GXW3.Utility.Native.Common
{
    using Mileria.GXW3.Utility.Native.ProfileAnalyzer;

    /// <summary>The analysis record of an intelligent unit: the profile it reads.</summary>
    public unsafe struct IntelliUnitProfileAnalysis
    {
        public CMSF_Profile_ProfileData* m_ProfileData;
    }
}

// The units the environment setting dialog places: the R series CPUs (a host CPU is one of them)
// and the RD77MS simple motion units, by unit code.
namespace EnvSetting
{
    public enum UnitType : ushort
    {
        R04CPU = 0x4800,
        R08CPU = 0x4801,
        R16CPU = 0x4802,
        R32CPU = 0x4803,
        R120CPU = 0x4804,
        R04ENCPU = 0x4805,
        R08ENCPU = 0x4806,
        R16ENCPU = 0x4807,
        R32ENCPU = 0x4808,
        R120ENCPU = 0x4809,
        RD77MS2 = 0x6250,
        RD77MS4 = 0x6251,
        RD77MS8 = 0x6252,
        RD77MS16 = 0x6253,
    }
}

/*
 * Assigns each CPU model a 16-bit code, and zero is DISCONNECTED. CPUInfo compares against these
 * members directly and casts raw ushort codes to them. Changing a value therefore changes which
 * raw codes those checks accept.
 */
namespace EVNORIX3.Common
{
    public enum CPUType : ushort
    {
        DISCONNECTED = 0,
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
        R08PCPU = 0x4841,
        R16PCPU = 0x4842,
        R32PCPU = 0x4843,
        R120PCPU = 0x4844,
        R08SFCPU = 0x4891,
        R16SFCPU = 0x4892,
        R32SFCPU = 0x4893,
        R120SFCPU = 0x4894,
        R16MTCPU = 0x4C00,
        R32MTCPU = 0x4C01,
        R64MTCPU = 0x4C02,
        FX5UCPU = 0x4A00,
        FX5UJCPU = 0x4B00,
        /// <summary>
        /// The low byte of this value is nonzero. CPUInfo's UInt16 overload masks it to FX5UJCPU's
        /// value, not to this one.
        /// </summary>
        FX5SCPU = 0x4B40,
        R00CPU = 0x48A0,
        R01CPU = 0x48A1,
        R02CPU = 0x48A2,
        R08PSFCPU = 0x4851,
        R16PSFCPU = 0x4852,
        R32PSFCPU = 0x4853,
        R120PSFCPU = 0x4854,
        L04HCPU = 0x48C0,
        L08HCPU = 0x48C1,
        L16HCPU = 0x48C2,
    }

    
}

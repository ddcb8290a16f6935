/*
 * Defines the 16-bit CPU model codes, the 16-bit codes of the L02 units and the three-way category
 * those units are sorted into. CPUInfo tests CPUType values, and
 * EVNORIX3GridView.CheckNonDisplayUnit turns LUnitCode values into LUnitType.
 */
namespace EVNORIX3.Common
{
    /// <summary>
    /// CPUタイプ
    /// </summary>
    public enum CPUType : ushort
    {
        /// <summary>
        /// Code zero has its own member, so it is not read as any CPU model.
        /// </summary>
        DISCONNECTED = 0x0000,
        R04CPU       = 0x4800,
        R08CPU       = 0x4801,
        R16CPU       = 0x4802,
        R32CPU       = 0x4803,
        R120CPU      = 0x4804,
        /// <summary>
        /// The EN models 0x4805 to 0x4809 run on directly from R04CPU to R120CPU at 0x4800 to
        /// 0x4804.
        /// </summary>
        R04ENCPU     = 0x4805, //R系列EN CPU
        R08ENCPU     = 0x4806,
        R16ENCPU     = 0x4807,
        R32ENCPU     = 0x4808,
        R120ENCPU    = 0x4809, //R系列EN CPU終り 

        R08PCPU      = 0x4841,
        R16PCPU      = 0x4842,
        R32PCPU      = 0x4843,
        R120PCPU     = 0x4844,

        R08SFCPU     = 0x4891,
        R16SFCPU     = 0x4892,
        R32SFCPU     = 0x4893,
        R120SFCPU    = 0x4894,

        R16MTCPU     = 0x4C00, //Multi CPU R16MTCPU
        R32MTCPU     = 0x4C01, //Multi CPU R32MTCPU
        R64MTCPU     = 0x4C02, //Multi CPU R64MTCPU

        /// <summary>
        /// CPUInfo.IsFX5CPU accepts only these three values; its ushort overload first keeps the
        /// high byte, so a raw code of 0x4A12 becomes 0x4A00 and matches FX5UCPU.
        /// </summary>
        FX5UCPU      = 0x4A00,
        FX5UJCPU     = 0x4B00,
        FX5SCPU      = 0x4B40,

        R00CPU       = 0x48A0, //RCPU追加対応（ベース装着不要形CPU）
        R01CPU       = 0x48A1, //RCPU追加対応（ベース装着不要形CPU）
        R02CPU       = 0x48A2, //RCPU追加対応（ベース装着不要形CPU）

        R08PSFCPU    = 0x4851,   // No44(2991):CPU名称対応
        R16PSFCPU    = 0x4852,   // No44(2991):CPU名称対応
        R32PSFCPU    = 0x4853,   // No44(2991):CPU名称対応
        R120PSFCPU   = 0x4854,   // No44(2991):CPU名称対応

        /// <summary>
        /// CPUInfo.IsLnHCPU is true for exactly these three values.
        /// </summary>
        L04HCPU      = 0x48C0,
        L08HCPU      = 0x48C1,
        L16HCPU      = 0x48C2,

    }

    /// <summary>
    /// L02ユニットのコード情報
    /// </summary>
    public enum LUnitCode : ushort
    {
        /// <summary>
        /// CheckNonDisplayUnit maps this code and UNIT_CODE_L6EXB to UNITTYPE_L6EX, and maps
        /// UNIT_CODE_L6EC and UNIT_CODE_L6ECET to UNITTYPE_L6EC.
        /// </summary>
        UNIT_CODE_L6EXE  = 0x7C03, /* DV形L02ユニット */

        UNIT_CODE_L6EXB  = 0x7C04, /* DV形L02ユニット */

        UNIT_CODE_L6EC   = 0x7C05, //LJ72GFエミュレーション
        UNIT_CODE_L6ECET = 0x7C06, //LJ72GFエミュレーション(MT)

    }

    /// <summary>
    /// L02ユニットのタイプ
    /// </summary>
    public enum LUnitType : byte
    {
        UNITTYPE_L6EX     = 0,  //L6EXB/L6EXE          
        UNITTYPE_L6EC     = 1,  //L6EC系
        /// <summary>
        /// CheckNonDisplayUnit returns this for any unlisted code, and for every code when the
        /// series is not 7.
        /// </summary>
        UNITTYPE_OTHERS   = 2,  //それ以外
    }
}

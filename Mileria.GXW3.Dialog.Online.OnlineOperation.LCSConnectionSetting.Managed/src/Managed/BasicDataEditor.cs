using System;
using System.Windows.Forms;


namespace Mileria.GXW3.Dialog.Online.OnlineOperation.LCSConnectionSetting.Managed
{
    #region CPU種類
    /// <summary>
    /// CPU model codes as 16-bit values; the underlying ushort keeps every code within 0x0000 to
    /// 0xFFFF, and the declaration order here is not the numeric order.
    /// </summary>
    public enum CPUType : ushort
    {
        /// <summary>
        /// Zero is the default for an unset CPUType field, so an uninitialised value reads as
        /// disconnected.
        /// </summary>
        DISCONNECTED = 0x0000,   // 不明
        R04CPU = 0x4800,   // R04CPU
        R08CPU = 0x4801,   // R08CPU
        R16CPU = 0x4802,   // R16CPU
        R32CPU = 0x4803,   // R32CPU
        R120CPU = 0x4804,   // R120CPU
        R04ENCPU = 0x4805,   // R04ENCPU
        R08ENCPU = 0x4806,   // R08ENCPU
        R16ENCPU = 0x4807,   // R16ENCPU
        R32ENCPU = 0x4808,   // R32ENCPU
        R120ENCPU = 0x4809,   // R120ENCPU
        R08PCPU = 0x4841,   // R08PCPU
        R16PCPU = 0x4842,   // R16PCPU
        R32PCPU = 0x4843,   // R32PCPU
        R120PCPU = 0x4844,   // R120PCPU
        R08SFCPU = 0x4891,   // R08SFCPU
        R16SFCPU = 0x4892,   // R16SFCPU
        R32SFCPU = 0x4893,   // R32SFCPU
        R120SFCPU = 0x4894,   // R120SFCPU
        R16MTCPU = 0x4C00,   // R16MTCPU
        R32MTCPU = 0x4C01,   // R32MTCPU
        R64MTCPU = 0x4C02,   // R64MTCPU
        FX5UCPU = 0x4A00,   // FX5UCPU
        FX5UJCPU = 0x4B00,   // FX5UJCPU
        FX5SCPU = 0x4B40,   // FX5SCPU

        /// <summary>
        /// These codes sit between the PCPU and SFCPU blocks numerically, so ranges cannot be
        /// assumed from member position.
        /// </summary>
        R00CPU = 0x48A0,   // R00CPU
        R01CPU = 0x48A1,   // R01CPU
        R02CPU = 0x48A2,   // R02CPU

        R08PSFCPU = 0x4851,   // R08PSFCPU
        R16PSFCPU = 0x4852,   // R16PSFCPU
        R32PSFCPU = 0x4853,   // R32PSFCPU
        R120PSFCPU = 0x4854,   // R120PSFCPU

        L04HCPU = 0x48C0,    // L04HCPU
        L08HCPU = 0x48C1,    // L08HCPU
        L16HCPU = 0x48C2,

    }

    #endregion

    #region PLC品種
    /// <summary>
    /// Values are not contiguous; 0x0004 to 0x0006 have no member, so casting those yields an
    /// unnamed value.
    /// </summary>
    public enum UnitSeries : UInt16
    {
        SERIES_R = 0x0000,    // R 品種
        SERIES_Q = 0x0001,    // Q 品種
        SERIES_General = 0x0002,           // それ以外の品種
        SERIES_F = 0x0003,                 // F 品種
        SERIES_L = 0x0007,					// L品種
    }

    #endregion

    #region Axis項目
    /// <summary>
    /// Byte-sized kind of a unit, separate from the 16-bit unit codes below.
    /// </summary>
    public enum LUnitType : byte
    {
        UNITTYPE_L6EX = 0x00,					// L6ExA
        UNITTYPE_L6EC = 0x01,					// L6EC
        UNITTYPE_OTHERS = 0x02,					// L6ExA,L6EC以外のユニット
    }

    /// <summary>
    /// Each model has its own code, so matching one unit kind can mean checking several codes.
    /// </summary>
    public enum LUnitCode : ushort
    {
        UNIT_CODE_L6EXE = 0x7C03,                  // 形式 L6ExEの時の値
        UNIT_CODE_L6EXB = 0x7C04,                  // 形式 L6ExBの時の値
        UNIT_CODE_L6EC = 0x7C05,                  // 形式 L6ECの時の値
        UNIT_CODE_L6ECET = 0x7C06,                  // 形式 L6ECETの時の値
    }

    #endregion
}

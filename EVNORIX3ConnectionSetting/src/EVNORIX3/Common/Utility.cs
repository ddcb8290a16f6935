/*
 * Classifies PLC hardware for the connection settings grid. The CPUType, LUnitCode and UnitSeries
 * enums give names to raw codes, and CPUInfo tests a CPU code against fixed groups.
 * EVNORIX3GridView turns a series byte, base number and unit code into the base label and the
 * display category for a row. Each helper is a pure function of its arguments, with no shared
 * state.
 */
using System;

namespace EVNORIX3.Common
{
    /// <summary>
    /// CPUタイプ
    /// </summary>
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
        R16MTCPU = 0x4c00,
        R32MTCPU = 0x4c01,
        R64MTCPU = 0x4c02,
        FX5UCPU = 0x4a00,
        FX5UJCPU = 0x4b00,
        FX5SCPU = 0x4b40,
        R00CPU = 0x48a0,
        R01CPU = 0x48a1,
        R02CPU = 0x48a2,
        R08PSFCPU = 0x4851,
        R16PSFCPU = 0x4852,
        R32PSFCPU = 0x4853,
        R120PSFCPU = 0x4854,
        L04HCPU = 0x48c0,
        L08HCPU = 0x48c1,
        L16HCPU = 0x48c2,
    }

    /// <summary>
    /// CPUなのかチェック
    /// </summary>
    static class CPUInfo
    {
        /// <summary>
        /// FXCPUチェック
        /// </summary>
        /// <param name="code"></param>
        public static bool IsFX5CPU(CPUType code)
        {
            // Exact match only, so a raw code with bits set in the low byte fails here; the ushort
            // overload masks first.
            return ((CPUType.FX5UCPU == code) ||
                    (CPUType.FX5UJCPU == code) ||
                    (CPUType.FX5SCPU == code));
        }

        /// <summary>
        /// FXCPUチェック
        /// </summary>
        /// <param name="code"></param>
        public static bool IsFX5CPU(ushort code)
        {
            // Keeps the high byte and drops the low one before comparing. For example, 0x4a05
            // becomes 0x4a00 and matches FX5UCPU. A raw 0x4b40 becomes 0x4b00, which equals
            // FX5UJCPU, so it still returns true.
            return IsFX5CPU((CPUType)(0xff00 & code));
        }

        /// <summary>
        /// LnH CPUチェック
        /// </summary>
        /// <param name="code"></param>
        public static bool IsLnHCPU(CPUType code)
        {
            // Exact match against the three L codes; no masking is done here.
            return ((CPUType.L04HCPU == code) ||
                    (CPUType.L08HCPU == code) ||
                    (CPUType.L16HCPU == code));
        }
    }

    /// <summary>
    /// Lユニットタイプ
    /// </summary>
    public enum LUnitCode : ushort
    {
        UNIT_CODE_L6EXE = 0x7C03,
        UNIT_CODE_L6EXB = 0x7C04,
        UNIT_CODE_L6EC = 0x7C05,
        UNIT_CODE_L6ECET = 0x7C06
    }

    public enum LUnitType : byte
    {
        UNITTYPE_L6EX,
        UNITTYPE_L6EC,
        UNITTYPE_OTHERS,
    }

    public enum UnitSeries : ushort
    {
        SERIES_R = 0,
        SERIES_Q = 1,
        SERIES_General = 2,
        SERIES_F = 3,
        SERIES_L = 7
    }

    /// <summary>
    /// EVNORIX3として利用した GridView 用データ作成
    /// </summary>
    static class EVNORIX3GridView
    {
        // 指定したLUnitのBase名を作成する
        public static string MakeBaseStr(byte series, int baseNo, string unitName)
        {
            // LJT
            if (series == (byte)UnitSeries.SERIES_L)
            {
                // The concatenation is built before formatting, and unitName is ignored for this
                // series. So baseNo 0 gives "Block0: L Main" and baseNo 2 gives "Block2: L Ext".
                return String.Format(@"Block{0}" + (baseNo == 0 ? @": L Main" : @": L Ext"), baseNo);
            }

            // Any other series, e.g. baseNo 1 with unitName "X", gives "Base1:X".
            return String.Format("Base{0}:{1}", baseNo, unitName);
        }

        /// <summary>
        /// 値が真の場合は対象LUnitであり、ベースには表示しない
        /// </summary>
        public static LUnitType CheckNonDisplayUnit(byte series, ushort code)
        {
            // Returns an LUnitType rather than a bool. The unit code is only examined when series
            // is 7, so the same code under any other series yields UNITTYPE_OTHERS.
            if (series == (byte)UnitSeries.SERIES_L)
            {
                // Codes outside the four listed values fall to default. With series 7, 0x7C05
                // yields UNITTYPE_L6EC and 0x7C00 yields UNITTYPE_OTHERS.
                switch ((LUnitCode)code)
                {
                    case LUnitCode.UNIT_CODE_L6EXE:				// L6EXE
                    case LUnitCode.UNIT_CODE_L6EXB:				// L6EXB
                        return LUnitType.UNITTYPE_L6EX;
                    case LUnitCode.UNIT_CODE_L6EC:				// L6EC
                    case (LUnitCode.UNIT_CODE_L6ECET):			// L6ECET
                        return LUnitType.UNITTYPE_L6EC;
                    default:
                        return LUnitType.UNITTYPE_OTHERS;
                }
            }
            else
            {
                return LUnitType.UNITTYPE_OTHERS;
            }
        }
    }
}

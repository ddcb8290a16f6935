/*
 * Defines which CPU and unit codes the simulator knows about, and maps each code to a simulator
 * engine type and a property panel type. The mapping is a fixed list of GXSysSimInfo records. Each
 * GXSysSimSupport instance builds this list when it is created, and GetSysSimSupportList hands it
 * out as is. The enums give names and ushort codes to the unit models and to the engine and panel
 * kinds, while the two EX enums hold only zero-valued names that fill the extension field. The
 * static is_iosys_support works by code alone, without the list, and returns true for a fixed set
 * of codes that covers the table's TYPECPU_R, TYPECPU_F and TYPECPU_L rows.
 */
using System.Collections.Generic;

namespace GXSysSim3
{
    /// <summary>
    /// The table is the only state and lives per instance, so two instances never share entries.
    /// The constructor adds nothing beyond the field initializer.
    /// </summary>
    public class GXSysSimSupport
    {
        /// <summary>
        /// unitcode 実体
        /// </summary>
        public enum UnitType : ushort
        {
            /// <summary>
            /// 未接続
            /// </summary>
            DISCONNECTED = 0x00,
            /// <summary>
            /// These values reach GXSysSimInfo.UnitCode through casts such as
            /// (ushort)UnitType.RD77MS2. CPU codes have no members here and appear in the table as
            /// raw hex literals. Every member has an explicit value, so reordering the declarations
            /// changes no number.
            /// </summary>
            RD77MS2 = 0x6250,
            RD77MS4 = 0x6251,
            RD77MS8 = 0x6252,
            RD77MS16 = 0x6253,
            /// <summary>
            /// The RD77GF codes 0x6830 to 0x6832 continue at 0x6833 for RD77GF32 further down, one
            /// step apart like the RD77MS block at 0x6250 to 0x6253.
            /// </summary>
            RD77GF4 = 0x6830,
            RD77GF8 = 0x6831,
            RD77GF16 = 0x6832,
            RD77GF32 = 0x6833,
            FX5_40SSC_S = 0x63C0,
            FX5_80SSC_S = 0x63C1,
            RJ71GP21_SX = 0x6800,
            RJ71GP21_SX_R = 0x6804,
            RJ71GF11_T2 = 0x6820,
            RJ71GF11_T2_MR = 0x6822,
            RJ71GF11_T2_SR = 0x6823,
            RJ71GF11_T2_LR = 0x6824,
            RJ71EN71_E_CCIEC = 0x6841,
            RJ71EN71_CCIEC = 0x6842,
            RJ71EN71_E_CCIEF = 0x6843,
            RJ71EN71_CCIEF = 0x6844,
            _RJ71EN71_E_IEC = 0x6851,
            _RJ71EN71_CCIEC = 0x6852,
            _RJ71EN71_E_IEF = 0x6853,
            /// <summary>
            /// 0x00006854 is the same ushort value as 0x6854, and the leading zeros change nothing.
            /// Any literal above 0xFFFF would fail to compile against the ushort base type.
            /// </summary>
            _RJ71EN71_CCIEF = 0x00006854,
            FX5_CCIEF = 0x00006980,
            RJ71GP21S_SX = 0x6801,
            RJ71GP21S_SX_R = 0x6805,
            RJ71GN11_T2 = 0x6880,
            /// <summary>
            /// RD78G models run 0x6940 to 0x6946, and the _S variants run 0x6948 to 0x694A, so
            /// 0x6947 has no member in this enum.
            /// </summary>
            RD78G4 = 0x6940,
            RD78G8 = 0x6941,
            RD78G16 = 0x6942,
            RD78G32 = 0x6943,
            RD78G64 = 0x6944,
            RD78GHV = 0x6945,
            RD78GHW = 0x6946,
            RD78G4_S = 0x6948,
            RD78G8_S = 0x6949,
            RD78G16_S = 0x694A,
            /// <summary>
            /// FX5_40SSC_G_S and FX5_80SSC_G_S take 0x6959 and 0x695A. They are separate from
            /// FX5_40SSC_S and FX5_80SSC_S at 0x63C0 and 0x63C1, so the table gives them different
            /// panel types.
            /// </summary>
            FX5_40SSC_G_S = 0x6959,
            FX5_80SSC_G_S = 0x695A,
            FX5_CCLGN_MS = 0x00006988
        }

        /// <summary>
        /// unitcodeex シリーズ拡張
        /// </summary>
        public enum UnitTypeEX : ushort
        {
            /// <summary>
            /// 未接続
            /// </summary>
            DISCONNECTED = 0x00,
            /// <summary>
            /// Every member from here down is 0, so all of them are aliases of one value. Casting
            /// any of them to ushort yields 0, and Enum.ToString on 0 may return any of these
            /// names. The table only ever reads UnitTypeEX.DISCONNECTED.
            /// </summary>
            RD77MS2 = 0x00,
            RD77MS4 = 0x00,
            RD77MS8 = 0x00,
            RD77MS16 = 0x00,
            RD77GF4 = 0x00,
            RD77GF8 = 0x00,
            RD77GF16 = 0x00,
            RD77GF32 = 0x00,
            FX5_40SSC_S = 0x00,
            FX5_80SSC_S = 0x00,
            RJ71GP21_SX = 0x00,
            RJ71GP21_SX_R = 0x00,
            RJ71GF11_T2 = 0x00,
            RJ71GF11_T2_MR = 0x00,
            RJ71GF11_T2_SR = 0x00,
            RJ71GF11_T2_LR = 0x00,
            RJ71EN71_E_CCIEC = 0x00,
            RJ71EN71_CCIEC = 0x00,
            RJ71EN71_E_CCIEF = 0x00,
            RJ71EN71_CCIEF = 0x00,
            _RJ71EN71_E_IEC = 0x00,
            _RJ71EN71_CCIEC = 0x00,
            _RJ71EN71_CCIEF = 0x00,
            _RJ71EN71_E_IEF = 0x0,
            FX5_CCIEF = 0x00,
            RJ71GP21S_SX = 0x00,
            RJ71GP21S_SX_R = 0x00,
            RJ71GN11_T2 = 0x00,
            RD78G4 = 0x00,
            RD78G8 = 0x00,
            RD78G16 = 0x00,
            RD78G32 = 0x00,
            RD78G64 = 0x00,
            RD78GHV = 0x00,
            RD78GHW = 0x00,
            RD78G4_S = 0x00,
            RD78G8_S = 0x00,
            RD78G16_S = 0x00,
            FX5_40SSC_G_S = 0x00,
            FX5_80SSC_G_S = 0x00,
            FX5_CCLGN_MS = 0x00

        }
        /// <summary>
        /// As with UnitTypeEX, every member equals 0. Its one use in the table is
        /// CPUTypeEX.DISCONNECTED as the codeex of the two FX5 SSC-S rows, which gives the same 0
        /// that every other row stores.
        /// </summary>
        public enum CPUTypeEX : ushort
        {
            /// <summary>
            /// 切断
            /// </summary>
            DISCONNECTED = 0x00,
            /// <summary>
            /// The CPU names here carry no codes of their own. The real CPU codes exist only as
            /// literals in the table and in is_iosys_support.
            /// </summary>
            R04CPU = 0x00,
            R08CPU = 0x00,
            R16CPU = 0x00,
            R32CPU = 0x00,
            R120CPU = 0x00,
            R04ENCPU = 0x00,
            R08ENCPU = 0x00,
            R16ENCPU = 0x00,
            R32ENCPU = 0x00,
            R120ENCPU = 0x00,
            R08PCPU = 0x00,
            R16PCPU = 0x00,
            R32PCPU = 0x00,
            R120PCPU = 0x00,
            R08SFCPU = 0x00,
            R16SFCPU = 0x00,
            R32SFCPU = 0x00,
            R120SFCPU = 0x00,
            R16MTCPU = 0x00,
            R32MTCPU = 0x00,
            R64MTCPU = 0x00,
            FX5UCPU = 0x00,
            FX5UJCPU = 0x00,
            FX5SCPU = 0x00,
            R00CPU = 0x00,
            R01CPU = 0x00,
            R02CPU = 0x00,
            R08PSFCPU = 0x00,
            R16PSFCPU = 0x00,
            R32PSFCPU = 0x00,
            R120PSFCPU = 0x00,
            L04HCPU = 0x00,
            L08HCPU = 0x00,
            L16HCPU = 0x00
        }
        /// <summary>
        /// シミュレータエンジンのタイプ
        /// </summary>
        public enum SimEngType : ushort
        {
            /// <summary>
            /// Values are implicit and follow declaration order, from NONTYPE as 0 to TYPECPU_L as
            /// 6. Inserting a member in the middle renumbers every member after it.
            /// </summary>
            NONTYPE,
            TYPECPU_R,
            TYPEUNIT_MOTION,
            TYPECPU_MT_R,
            TYPECPU_F,
            TYPEUNIT_NETWORK,
            TYPECPU_L
        };

        /// <summary>
        /// シミュレータプロパティパネルタイプ
        /// </summary>
        public enum UnitPanelType : ushort
        {
            /// <summary>
            /// Implicit values from NONTYPE as 0 to TYPEUNIT_MOTION_FX5_SSC_G_S as 13. The table
            /// uses TYPECPU_R both for TYPECPU_R engine rows and for TYPECPU_L engine rows, so the
            /// panel type alone does not tell which engine a row uses.
            /// </summary>
            NONTYPE,
            TYPECPU_R,
            TYPEUNIT_SIMPLE_RD77MS,
            TYPEUNIT_SIMPLE_RD77GF,
            TYPECPU_MT_R,
            TYPECPU_F,
            TYPEUNIT_SIMPLE_FX5_SSC_S,
            TYPEUNIT_NETWORK_CCIEF_R,
            TYPEUNIT_NETWORK_CCIEF_F,
            TYPEUNIT_NETWORK_CCIEC,
            TYPEUNIT_NETWORK_CCIETSN_R,
            TYPEUNIT_MOTION_RD78G,
            TYPEUNIT_MOTION_RD78G_S,
            TYPEUNIT_MOTION_FX5_SSC_G_S

        };

        /// <summary>
        /// シリーズとシミュレータエンジンのタイプ
        /// </summary>
        public struct GXSysSimInfo
        {
            /// <summary>
            /// Copies the five arguments straight into the public fields with no checks. Engine and
            /// panel types are given separately, so any pairing can be built.
            /// </summary>
            public GXSysSimInfo(ushort series , ushort code, ushort codeex, SimEngType etype, UnitPanelType ptype)
            {
                this.Series = series;
                this.UnitCode = code;
                this.UnitCodeEX = codeex;
                this.SimEngType = etype;
                this.SimUnitPanelType = ptype;
            }
            /// <summary>
            /// In the table, Series is 3 for the TYPECPU_F rows and every FX5-named unit, 7 for the
            /// TYPECPU_L rows, and 0 for all others.
            /// </summary>
            public ushort Series;
            /// <summary>
            /// Each UnitCode value appears exactly once in the table. The values are 0 for
            /// DISCONNECTED, raw literals for CPUs, and UnitType casts for units.
            /// </summary>
            public ushort UnitCode;
            /// <summary>
            /// Every row in the table stores 0 here, whichever enum or literal it is written with.
            /// </summary>
            public ushort UnitCodeEX;
            /// <summary>
            /// The engine and panel fields are independent. For example, the 0x48C0 row pairs
            /// TYPECPU_L with panel TYPECPU_R.
            /// </summary>
            public SimEngType SimEngType;
            public UnitPanelType SimUnitPanelType;
        };
        /// <summary>
        /// The table holds one row for DISCONNECTED, rows for CPU codes written as hex literals,
        /// and exactly one row for every UnitType member. It is not sorted by code; for example,
        /// RD77GF32 sits after the 0x4C00 to 0x4C02 TYPECPU_MT_R rows. GXSysSimInfo is a struct, so
        /// reading list[i] gives a copy, and changing an entry means assigning a whole new
        /// GXSysSimInfo to that slot.
        /// </summary>
        private List<GXSysSimInfo> _gxsyssimsupportinfolist = new List<GXSysSimInfo>()
                {
                    new GXSysSimInfo(0, (ushort)UnitType.DISCONNECTED, 0x00, SimEngType.NONTYPE, UnitPanelType.NONTYPE),                    // 未接続
                    new GXSysSimInfo(0, (ushort)0x4800, 0x00, SimEngType.TYPECPU_R, UnitPanelType.TYPECPU_R),
                    new GXSysSimInfo(0, (ushort)0x4801, 0x00, SimEngType.TYPECPU_R, UnitPanelType.TYPECPU_R),
                    new GXSysSimInfo(0, (ushort)0x4802, 0x00, SimEngType.TYPECPU_R, UnitPanelType.TYPECPU_R),
                    new GXSysSimInfo(0, (ushort)0x4803, 0x00, SimEngType.TYPECPU_R, UnitPanelType.TYPECPU_R),
                    new GXSysSimInfo(0, (ushort)0x4804, 0x00, SimEngType.TYPECPU_R, UnitPanelType.TYPECPU_R),
                    new GXSysSimInfo(0, (ushort)0x4805, 0x00, SimEngType.TYPECPU_R, UnitPanelType.TYPECPU_R),
                    new GXSysSimInfo(0, (ushort)0x4806, 0x00, SimEngType.TYPECPU_R, UnitPanelType.TYPECPU_R),
                    new GXSysSimInfo(0, (ushort)0x4807, 0x00, SimEngType.TYPECPU_R, UnitPanelType.TYPECPU_R),
                    new GXSysSimInfo(0, (ushort)0x4808, 0x00, SimEngType.TYPECPU_R, UnitPanelType.TYPECPU_R),
                    new GXSysSimInfo(0, (ushort)0x4809, 0x00, SimEngType.TYPECPU_R, UnitPanelType.TYPECPU_R),
                    new GXSysSimInfo(0, (ushort)0x4841, 0x00, SimEngType.TYPECPU_R, UnitPanelType.TYPECPU_R),
                    new GXSysSimInfo(0, (ushort)0x4842, 0x00, SimEngType.TYPECPU_R, UnitPanelType.TYPECPU_R),
                    new GXSysSimInfo(0, (ushort)0x4843, 0x00, SimEngType.TYPECPU_R, UnitPanelType.TYPECPU_R),
                    new GXSysSimInfo(0, (ushort)0x4844, 0x00, SimEngType.TYPECPU_R, UnitPanelType.TYPECPU_R),
                    new GXSysSimInfo(0, (ushort)0x4891, 0x00, SimEngType.TYPECPU_R, UnitPanelType.TYPECPU_R),
                    new GXSysSimInfo(0, (ushort)0x4892, 0x00, SimEngType.TYPECPU_R, UnitPanelType.TYPECPU_R),
                    new GXSysSimInfo(0, (ushort)0x4893, 0x00, SimEngType.TYPECPU_R, UnitPanelType.TYPECPU_R),
                    new GXSysSimInfo(0, (ushort)0x4894, 0x00, SimEngType.TYPECPU_R, UnitPanelType.TYPECPU_R),
                    new GXSysSimInfo(0, (ushort)0x48A0, 0x00, SimEngType.TYPECPU_R, UnitPanelType.TYPECPU_R),
                    new GXSysSimInfo(0, (ushort)0x48A1, 0x00, SimEngType.TYPECPU_R, UnitPanelType.TYPECPU_R),
                    new GXSysSimInfo(0, (ushort)0x48A2, 0x00, SimEngType.TYPECPU_R, UnitPanelType.TYPECPU_R),
                    new GXSysSimInfo(0, (ushort)0x4851, 0x00, SimEngType.TYPECPU_R, UnitPanelType.TYPECPU_R),
                    new GXSysSimInfo(0, (ushort)0x4852, 0x00, SimEngType.TYPECPU_R, UnitPanelType.TYPECPU_R),
                    new GXSysSimInfo(0, (ushort)0x4853, 0x00, SimEngType.TYPECPU_R, UnitPanelType.TYPECPU_R),
                    new GXSysSimInfo(0, (ushort)0x4854, 0x00, SimEngType.TYPECPU_R, UnitPanelType.TYPECPU_R),
                    new GXSysSimInfo(0, (ushort)UnitType.RD77MS2, (ushort)0, SimEngType.TYPEUNIT_MOTION, UnitPanelType.TYPEUNIT_SIMPLE_RD77MS),                    // "RD77MS2"
                    new GXSysSimInfo(0, (ushort)UnitType.RD77MS4, (ushort)0, SimEngType.TYPEUNIT_MOTION, UnitPanelType.TYPEUNIT_SIMPLE_RD77MS),                    // "RD77MS4"
                    new GXSysSimInfo(0, (ushort)UnitType.RD77MS8, (ushort)0, SimEngType.TYPEUNIT_MOTION, UnitPanelType.TYPEUNIT_SIMPLE_RD77MS),                    // "RD77MS8"
                    new GXSysSimInfo(0, (ushort)UnitType.RD77MS16, (ushort)0, SimEngType.TYPEUNIT_MOTION, UnitPanelType.TYPEUNIT_SIMPLE_RD77MS),                    // "RD77MS16"
                    new GXSysSimInfo(0, (ushort)UnitType.RD77GF4, (ushort)0, SimEngType.TYPEUNIT_MOTION, UnitPanelType.TYPEUNIT_SIMPLE_RD77GF),                    // "RD77GF4"
                    new GXSysSimInfo(0, (ushort)UnitType.RD77GF8, (ushort)0, SimEngType.TYPEUNIT_MOTION, UnitPanelType.TYPEUNIT_SIMPLE_RD77GF),                    // "RD77GF8"
                    new GXSysSimInfo(0, (ushort)UnitType.RD77GF16, (ushort)0, SimEngType.TYPEUNIT_MOTION, UnitPanelType.TYPEUNIT_SIMPLE_RD77GF),                    // "RD77GF16"
                    new GXSysSimInfo(0, (ushort)0x4C00, (ushort)0, SimEngType.TYPECPU_MT_R, UnitPanelType.TYPECPU_MT_R),
                    new GXSysSimInfo(0, (ushort)0x4C01, (ushort)0, SimEngType.TYPECPU_MT_R, UnitPanelType.TYPECPU_MT_R),
                    new GXSysSimInfo(0, (ushort)0x4C02, (ushort)0, SimEngType.TYPECPU_MT_R, UnitPanelType.TYPECPU_MT_R),
                    new GXSysSimInfo(0, (ushort)UnitType.RD77GF32, (ushort)0, SimEngType.TYPEUNIT_MOTION, UnitPanelType.TYPEUNIT_SIMPLE_RD77GF),                    // "RD77GF32"
                    new GXSysSimInfo(3, (ushort)0x4A00, (ushort)0, SimEngType.TYPECPU_F, UnitPanelType.TYPECPU_F),
                    new GXSysSimInfo(3, (ushort)0x4B00, (ushort)0, SimEngType.TYPECPU_F, UnitPanelType.TYPECPU_F),
                    new GXSysSimInfo(3, (ushort)0x4B40, (ushort)0, SimEngType.TYPECPU_F, UnitPanelType.TYPECPU_F),
                    new GXSysSimInfo(3, (ushort)UnitType.FX5_40SSC_S, (ushort)CPUTypeEX.DISCONNECTED, SimEngType.TYPEUNIT_MOTION, UnitPanelType.TYPEUNIT_SIMPLE_FX5_SSC_S),                    // "FX5-40SSC-S"
                    new GXSysSimInfo(3, (ushort)UnitType.FX5_80SSC_S, (ushort)CPUTypeEX.DISCONNECTED, SimEngType.TYPEUNIT_MOTION, UnitPanelType.TYPEUNIT_SIMPLE_FX5_SSC_S),                    // "FX5-80SSC-S"
                    new GXSysSimInfo(0, (ushort)UnitType.RJ71GP21_SX, (ushort)UnitTypeEX.DISCONNECTED, SimEngType.TYPEUNIT_NETWORK, UnitPanelType.TYPEUNIT_NETWORK_CCIEC),                    // "RJ71GP21_SX"
                    new GXSysSimInfo(0, (ushort)UnitType.RJ71GP21_SX_R, (ushort)UnitTypeEX.DISCONNECTED, SimEngType.TYPEUNIT_NETWORK, UnitPanelType.TYPEUNIT_NETWORK_CCIEC),                    // "RJ71GP21_SX_R"
                    new GXSysSimInfo(0, (ushort)UnitType.RJ71GF11_T2, (ushort)UnitTypeEX.DISCONNECTED, SimEngType.TYPEUNIT_NETWORK, UnitPanelType.TYPEUNIT_NETWORK_CCIEF_R),                    // "RJ71GF11_T2"
                    new GXSysSimInfo(0, (ushort)UnitType.RJ71GF11_T2_MR, (ushort)UnitTypeEX.DISCONNECTED, SimEngType.TYPEUNIT_NETWORK, UnitPanelType.TYPEUNIT_NETWORK_CCIEF_R),                    // "RJ71GF11_T2_MR"
                    new GXSysSimInfo(0, (ushort)UnitType.RJ71GF11_T2_SR, (ushort)UnitTypeEX.DISCONNECTED, SimEngType.TYPEUNIT_NETWORK, UnitPanelType.TYPEUNIT_NETWORK_CCIEF_R),                    // "RJ71GF11_T2_SR"
                    new GXSysSimInfo(0, (ushort)UnitType.RJ71GF11_T2_LR, (ushort)UnitTypeEX.DISCONNECTED, SimEngType.TYPEUNIT_NETWORK, UnitPanelType.TYPEUNIT_NETWORK_CCIEF_R),                    // "RJ71GF11_T2_LR"
                    new GXSysSimInfo(0, (ushort)UnitType.RJ71EN71_E_CCIEC, (ushort)UnitTypeEX.DISCONNECTED, SimEngType.TYPEUNIT_NETWORK, UnitPanelType.TYPEUNIT_NETWORK_CCIEC),                    // "RJ71EN71_E_CCIEC"
                    new GXSysSimInfo(0, (ushort)UnitType.RJ71EN71_CCIEC, (ushort)UnitTypeEX.DISCONNECTED, SimEngType.TYPEUNIT_NETWORK, UnitPanelType.TYPEUNIT_NETWORK_CCIEC),                    // "RJ71EN71_CCIEC"
                    new GXSysSimInfo(0, (ushort)UnitType.RJ71EN71_E_CCIEF, (ushort)UnitTypeEX.DISCONNECTED, SimEngType.TYPEUNIT_NETWORK, UnitPanelType.TYPEUNIT_NETWORK_CCIEF_R),                    // "RJ71EN71_E_CCIEF"
                    new GXSysSimInfo(0, (ushort)UnitType.RJ71EN71_CCIEF, (ushort)UnitTypeEX.DISCONNECTED, SimEngType.TYPEUNIT_NETWORK, UnitPanelType.TYPEUNIT_NETWORK_CCIEF_R),                    // "RJ71EN71_CCIEF"
                    new GXSysSimInfo(0, (ushort)UnitType._RJ71EN71_E_IEC, (ushort)UnitTypeEX.DISCONNECTED, SimEngType.TYPEUNIT_NETWORK, UnitPanelType.TYPEUNIT_NETWORK_CCIEC),                    // "_RJ71EN71_E_IEC"
                    new GXSysSimInfo(0, (ushort)UnitType._RJ71EN71_CCIEC, (ushort)UnitTypeEX.DISCONNECTED, SimEngType.TYPEUNIT_NETWORK, UnitPanelType.TYPEUNIT_NETWORK_CCIEC),                    // "_RJ71EN71_CCIEC"
                    new GXSysSimInfo(0, (ushort)UnitType._RJ71EN71_E_IEF, (ushort)UnitTypeEX.DISCONNECTED, SimEngType.TYPEUNIT_NETWORK, UnitPanelType.TYPEUNIT_NETWORK_CCIEF_R),                    // "_RJ71EN71_E_IEF"
                    new GXSysSimInfo(0, (ushort)UnitType._RJ71EN71_CCIEF, (ushort)UnitTypeEX.DISCONNECTED, SimEngType.TYPEUNIT_NETWORK, UnitPanelType.TYPEUNIT_NETWORK_CCIEF_R),                    // "_RJ71EN71_CCIEF"
                    new GXSysSimInfo(3, (ushort)UnitType.FX5_CCIEF, (ushort)UnitTypeEX.DISCONNECTED, SimEngType.TYPEUNIT_NETWORK, UnitPanelType.TYPEUNIT_NETWORK_CCIEF_F),                    // "FX5_CCIEF"
                    new GXSysSimInfo(0, (ushort)UnitType.RJ71GP21S_SX, (ushort)UnitTypeEX.DISCONNECTED, SimEngType.TYPEUNIT_NETWORK, UnitPanelType.TYPEUNIT_NETWORK_CCIEC),                    // "RJ71GP21S_SX"
                    new GXSysSimInfo(0, (ushort)UnitType.RJ71GP21S_SX_R, (ushort)UnitTypeEX.DISCONNECTED, SimEngType.TYPEUNIT_NETWORK, UnitPanelType.TYPEUNIT_NETWORK_CCIEC),                    // "RJ71GP21S_SX_R"
                    new GXSysSimInfo(0, (ushort)UnitType.RJ71GN11_T2, (ushort)UnitTypeEX.DISCONNECTED, SimEngType.TYPEUNIT_NETWORK, UnitPanelType.TYPEUNIT_NETWORK_CCIETSN_R),                    // "RJ71GN11_T2"
                    new GXSysSimInfo(0, (ushort)UnitType.RD78G4, (ushort)UnitTypeEX.DISCONNECTED, SimEngType.TYPEUNIT_MOTION, UnitPanelType.TYPEUNIT_MOTION_RD78G),                    // "RD78G4"
                    new GXSysSimInfo(0, (ushort)UnitType.RD78G8, (ushort)UnitTypeEX.DISCONNECTED, SimEngType.TYPEUNIT_MOTION, UnitPanelType.TYPEUNIT_MOTION_RD78G),                    // "RD78G8"
                    new GXSysSimInfo(0, (ushort)UnitType.RD78G16, (ushort)UnitTypeEX.DISCONNECTED, SimEngType.TYPEUNIT_MOTION, UnitPanelType.TYPEUNIT_MOTION_RD78G),                    // "RD78G16"
                    new GXSysSimInfo(0, (ushort)UnitType.RD78G32, (ushort)UnitTypeEX.DISCONNECTED, SimEngType.TYPEUNIT_MOTION, UnitPanelType.TYPEUNIT_MOTION_RD78G),                    // "RD78G32"
                    new GXSysSimInfo(0, (ushort)UnitType.RD78G64, (ushort)UnitTypeEX.DISCONNECTED, SimEngType.TYPEUNIT_MOTION, UnitPanelType.TYPEUNIT_MOTION_RD78G),                    // "RD78G64"
                    new GXSysSimInfo(0, (ushort)UnitType.RD78GHV, (ushort)UnitTypeEX.DISCONNECTED, SimEngType.TYPEUNIT_MOTION, UnitPanelType.TYPEUNIT_MOTION_RD78G),                    // "RD78GHV"
                    new GXSysSimInfo(0, (ushort)UnitType.RD78GHW, (ushort)UnitTypeEX.DISCONNECTED, SimEngType.TYPEUNIT_MOTION, UnitPanelType.TYPEUNIT_MOTION_RD78G),                    // "RD78GHW"
                    new GXSysSimInfo(7, (ushort)0x48C0, (ushort)0, SimEngType.TYPECPU_L, UnitPanelType.TYPECPU_R),
                    new GXSysSimInfo(7, (ushort)0x48C1, (ushort)0, SimEngType.TYPECPU_L, UnitPanelType.TYPECPU_R),
                    new GXSysSimInfo(7, (ushort)0x48C2, (ushort)0, SimEngType.TYPECPU_L, UnitPanelType.TYPECPU_R),
                    new GXSysSimInfo(3, (ushort)UnitType.FX5_CCLGN_MS, (ushort)UnitTypeEX.DISCONNECTED, SimEngType.TYPEUNIT_NETWORK, UnitPanelType.TYPEUNIT_NETWORK_CCIETSN_R),                    // "FX5_CCLGN_MS"
                    new GXSysSimInfo(0, (ushort)UnitType.RD78G4_S, (ushort)UnitTypeEX.DISCONNECTED, SimEngType.TYPEUNIT_MOTION, UnitPanelType.TYPEUNIT_MOTION_RD78G_S),                    // "RD78G4_S"
                    new GXSysSimInfo(0, (ushort)UnitType.RD78G8_S, (ushort)UnitTypeEX.DISCONNECTED, SimEngType.TYPEUNIT_MOTION, UnitPanelType.TYPEUNIT_MOTION_RD78G_S),                    // "RD78G8_S"
                    new GXSysSimInfo(0, (ushort)UnitType.RD78G16_S, (ushort)UnitTypeEX.DISCONNECTED, SimEngType.TYPEUNIT_MOTION, UnitPanelType.TYPEUNIT_MOTION_RD78G_S),                    // "RD78G16_S"
                    new GXSysSimInfo(3, (ushort)UnitType.FX5_40SSC_G_S, (ushort)UnitTypeEX.DISCONNECTED, SimEngType.TYPEUNIT_MOTION, UnitPanelType.TYPEUNIT_MOTION_FX5_SSC_G_S),                    // "FX5_40SSC_G_S"
                    new GXSysSimInfo(3, (ushort)UnitType.FX5_80SSC_G_S, (ushort)UnitTypeEX.DISCONNECTED, SimEngType.TYPEUNIT_MOTION, UnitPanelType.TYPEUNIT_MOTION_FX5_SSC_G_S)
                };
        /// <summary>
        /// The body is empty because the field initializer builds the table before this body runs,
        /// once for every new instance.
        /// </summary>
        public GXSysSimSupport()
        {

        }

        /// <summary>
        /// シミュレータリストを取得
        /// </summary>
        /// <returns></returns>
        public List<GXSysSimInfo> GetSysSimSupportList()
        {
            // Returns this instance's own list object, not a copy. An Add, a Remove or a replaced
            // element done through the result shows up in later calls on the same instance. Other
            // instances keep their own lists.
            return _gxsyssimsupportinfolist;
        }
        /// <summary>
        /// Static and independent of the table, so it can be called without an instance. Each test
        /// returns on its own, so their order does not change the result. It returns true for every
        /// code of a TYPECPU_R, TYPECPU_F or TYPECPU_L row. It returns false for 0, for the
        /// TYPECPU_MT_R codes 0x4C00 to 0x4C02, and for every UnitType code.
        /// </summary>
        public static bool is_iosys_support(ushort code)
        {
            // 18432 through 18441 are 0x4800 through 0x4809, the first ten TYPECPU_R codes in the
            // table.
            if (code == 18432) return true;
            if (code == 18433) return true;
            if (code == 18434) return true;
            if (code == 18435) return true;
            if (code == 18436) return true;
            if (code == 18437) return true;
            if (code == 18438) return true;
            if (code == 18439) return true;
            if (code == 18440) return true;
            if (code == 18441) return true;
            // 18497 through 18500 are 0x4841 through 0x4844.
            if (code == 18497) return true;
            if (code == 18498) return true;
            if (code == 18499) return true;
            if (code == 18500) return true;
            // 18577 through 18580 are 0x4891 through 0x4894.
            if (code == 18577) return true;
            if (code == 18578) return true;
            if (code == 18579) return true;
            if (code == 18580) return true;
            // The mask keeps only the high byte, so any code from 0x4A00 to 0x4AFF passes, which
            // is wider than the single 0x4A00 row. For example, 0x4A05 & 0xFF00 = 0x4A00, so the
            // result is true.
            if ((code & 0xff00) == 0x4a00) return true;
            // The mask keeps the high byte plus bit 0x40, so codes 0x4B00 to 0x4B3F and 0x4B80 to
            // 0x4BBF pass here. For example, 0x4B12 & 0xFF40 = 0x4B00.
            if ((code & 0xff40) == 0x4b00) return true;
            // This is the half with bit 0x40 set, for example 0x4B40 & 0xFF40 = 0x4B40. Together
            // with the line above, every code from 0x4B00 to 0x4BFF returns true.
            if ((code & 0xff40) == 0x4b40) return true;
            // 18592 through 18594 are 0x48A0 through 0x48A2.
            if (code == 18592) return true;
            if (code == 18593) return true;
            if (code == 18594) return true;
            // 18513 through 18516 are 0x4851 through 0x4854, the last TYPECPU_R group in the
            // table.
            if (code == 18513) return true;
            if (code == 18514) return true;
            if (code == 18515) return true;
            if (code == 18516) return true;
            // 18624 through 18626 are 0x48C0 through 0x48C2, the series-7 TYPECPU_L rows.
            if (code == 18624) return true;
            if (code == 18625) return true;
            if (code == 18626) return true;
            // Every other code ends here. For example, 0x4C00 gives 0x4C00 under both masks and
            // matches neither compared value, and a unit code such as 0x6250 has a different high
            // byte.
            return false;
        }
    }
}

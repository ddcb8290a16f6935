// The FXV positioning data model the positioning speed calculation (279) reads, which no part holds:
// per axis the unit parameter (PosiCommonFXV.UNIT_MM .. UNIT_PLS) and the degree x10 setting, kept in
// memory as the editor that opens the tool sets them; an axis never set reads as pulse unit and 0.
// Also each axis's speed limit and speed change mode and its positioning data (PosiPosiDataFXV per
// point number), which the positioning simulation (304) walks; a point never set reads as all 0.
using System.Collections.Generic;
using System.Globalization;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    public class PosiUnitDataFXV
    {
        private readonly Dictionary<PosiCommonFXV.SRCH_AXIS_NO, int> m_Unit = new Dictionary<PosiCommonFXV.SRCH_AXIS_NO, int>();
        private readonly Dictionary<PosiCommonFXV.SRCH_AXIS_NO, uint> m_Degree10Times = new Dictionary<PosiCommonFXV.SRCH_AXIS_NO, uint>();

        private readonly Dictionary<PosiCommonFXV.SRCH_AXIS_NO, int> m_SpeedLimit = new Dictionary<PosiCommonFXV.SRCH_AXIS_NO, int>();
        private readonly Dictionary<PosiCommonFXV.SRCH_AXIS_NO, uint> m_SpeedChgMode = new Dictionary<PosiCommonFXV.SRCH_AXIS_NO, uint>();
        private readonly Dictionary<KeyValuePair<PosiCommonFXV.SRCH_AXIS_NO, int>, PosiPosiDataFXV> m_PosiData = new Dictionary<KeyValuePair<PosiCommonFXV.SRCH_AXIS_NO, int>, PosiPosiDataFXV>();

        public void SetParaSpeedData(PosiCommonFXV.SRCH_AXIS_NO iAxis, int iSpeedLimit, uint iSpeedChgMode)
        {
            m_SpeedLimit[iAxis] = iSpeedLimit;
            m_SpeedChgMode[iAxis] = iSpeedChgMode;
        }

        public int GetParaSpeedLimitData(PosiCommonFXV.SRCH_AXIS_NO iAxis)
        {
            int i;
            return m_SpeedLimit.TryGetValue(iAxis, out i) ? i : 0;
        }

        public uint GetParaSpeedChgModeData(PosiCommonFXV.SRCH_AXIS_NO iAxis)
        {
            uint u;
            return m_SpeedChgMode.TryGetValue(iAxis, out u) ? u : 0;
        }

        /// <summary>Stores a copy of positioning data <paramref name="iPosiDataNo"/> of the axis.</summary>
        public void SetPosiData(PosiCommonFXV.SRCH_AXIS_NO iAxis, int iPosiDataNo, PosiPosiDataFXV posiData)
        {
            m_PosiData[new KeyValuePair<PosiCommonFXV.SRCH_AXIS_NO, int>(iAxis, iPosiDataNo)] = new PosiPosiDataFXV(posiData);
        }

        private PosiPosiDataFXV GetPosi(PosiCommonFXV.SRCH_AXIS_NO iAxis, int iPosiDataNo)
        {
            PosiPosiDataFXV posi;
            return m_PosiData.TryGetValue(new KeyValuePair<PosiCommonFXV.SRCH_AXIS_NO, int>(iAxis, iPosiDataNo), out posi) ? posi : new PosiPosiDataFXV();
        }

        public uint GetPosiCtrlData(PosiCommonFXV.SRCH_AXIS_NO iAxis, int iPosiDataNo) { return GetPosi(iAxis, iPosiDataNo).GetCtrl(); }
        public uint GetPosiPatternData(PosiCommonFXV.SRCH_AXIS_NO iAxis, int iPosiDataNo) { return GetPosi(iAxis, iPosiDataNo).GetPattern(); }
        /// <summary>The interpolation partner axis (NO_AITE_AXIS when none).</summary>
        public ushort GetPosiAiteAxisData(PosiCommonFXV.SRCH_AXIS_NO iAxis, int iPosiDataNo) { return GetPosi(iAxis, iPosiDataNo).GetAxis(); }
        public int GetPosiAddrData(PosiCommonFXV.SRCH_AXIS_NO iAxis, int iPosiDataNo) { return GetPosi(iAxis, iPosiDataNo).GetAddress(); }
        /// <summary>The command speed; -1 keeps the speed commanded before.</summary>
        public int GetPosiSpeedData(PosiCommonFXV.SRCH_AXIS_NO iAxis, int iPosiDataNo) { return GetPosi(iAxis, iPosiDataNo).GetSpeed(); }
        public int GetAccTime(PosiCommonFXV.SRCH_AXIS_NO iAxis, int iPosiDataNo) { return GetPosi(iAxis, iPosiDataNo).GetAcc(); }
        public int GetDecTime(PosiCommonFXV.SRCH_AXIS_NO iAxis, int iPosiDataNo) { return GetPosi(iAxis, iPosiDataNo).GetDec(); }
        /// <summary>The dwell time (a JUMP's target point number).</summary>
        public ushort GetPosiDwellData(PosiCommonFXV.SRCH_AXIS_NO iAxis, int iPosiDataNo) { return GetPosi(iAxis, iPosiDataNo).GetDwellTime(); }
        /// <summary>The M code (a FOR's repeat count).</summary>
        public ushort GetPosiMCodeData(PosiCommonFXV.SRCH_AXIS_NO iAxis, int iPosiDataNo) { return GetPosi(iAxis, iPosiDataNo).GetMCode(); }

        /// <summary>The control code of the point as the error messages show it.</summary>
        public string GetPosiCtrlDispStr(PosiCommonFXV.SRCH_AXIS_NO iAxis, int iPosiDataNo)
        {
            return GetPosiCtrlData(iAxis, iPosiDataNo).ToString(CultureInfo.InvariantCulture);
        }

        public void SetParaUnitData(PosiCommonFXV.SRCH_AXIS_NO iAxis, int iUnit, uint dwDegree10Times)
        {
            m_Unit[iAxis] = iUnit;
            m_Degree10Times[iAxis] = dwDegree10Times;
        }

        /// <summary>The axis's unit: UNIT_MM, UNIT_INCH, UNIT_DEGREE or UNIT_PLS.</summary>
        public int GetParaUnitData(PosiCommonFXV.SRCH_AXIS_NO iAxis)
        {
            int iUnit;
            return m_Unit.TryGetValue(iAxis, out iUnit) ? iUnit : PosiCommonFXV.UNIT_PLS;
        }

        /// <summary>1 when the axis's degree values are set ten times finer.</summary>
        public uint GetParaDegree10TimesData(PosiCommonFXV.SRCH_AXIS_NO iAxis)
        {
            uint dw;
            return m_Degree10Times.TryGetValue(iAxis, out dw) ? dw : 0;
        }

        /// <summary>
        /// A position value of positioning data <paramref name="iPosiDataNo"/> in the axis's unit, with
        /// the decimals the unit's address scale gives (mm 4, inch and degree 5, pulse none):
        /// 123456 on a mm axis is "12.3456".
        /// </summary>
        public string GetDWORDValueStr(int iValue, PosiCommonFXV.SRCH_AXIS_NO iAxis, int iPosiDataNo)
        {
            int iDecimals = AddrDecimals(GetParaUnitData(iAxis));
            decimal dValue = iValue;
            for (int i = 0; i < iDecimals; i++)
            {
                dValue /= 10;
            }
            return dValue.ToString("F" + iDecimals, CultureInfo.InvariantCulture);
        }

        /// <summary>The unit name of positioning data <paramref name="iPosiDataNo"/>'s address on the axis.</summary>
        public string GetPosiAddrUnitStr(PosiCommonFXV.SRCH_AXIS_NO iAxis, int iPosiDataNo)
        {
            switch (GetParaUnitData(iAxis))
            {
                case PosiCommonFXV.UNIT_MM: return "mm";
                case PosiCommonFXV.UNIT_INCH: return "inch";
                case PosiCommonFXV.UNIT_DEGREE: return "degree";
                default: return "pulse";
            }
        }

        private static int AddrDecimals(int iUnit)
        {
            switch (iUnit)
            {
                case PosiCommonFXV.UNIT_MM: return 4;
                case PosiCommonFXV.UNIT_INCH:
                case PosiCommonFXV.UNIT_DEGREE: return 5;
                default: return 0;
            }
        }
    }
}

// The FXV positioning data model the positioning speed calculation (279) reads, which no part holds:
// per axis the unit parameter (PosiCommonFXV.UNIT_MM .. UNIT_PLS) and the degree x10 setting, kept in
// memory as the editor that opens the tool sets them; an axis never set reads as pulse unit and 0.
using System.Collections.Generic;
using System.Globalization;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    public class PosiUnitDataFXV
    {
        private readonly Dictionary<PosiCommonFXV.SRCH_AXIS_NO, int> m_Unit = new Dictionary<PosiCommonFXV.SRCH_AXIS_NO, int>();
        private readonly Dictionary<PosiCommonFXV.SRCH_AXIS_NO, uint> m_Degree10Times = new Dictionary<PosiCommonFXV.SRCH_AXIS_NO, uint>();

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

using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    /// <summary>
    /// The positioning data of a unit as the positioning-data tools read it: per axis and data
    /// number, the control method, the partner (interpolation) axis and the operation pattern.
    /// The editor that opens a tool fills it; a data number never set reads as 0 (pattern END).
    /// </summary>
    public class PosiUnitData
    {
        private readonly Dictionary<KeyValuePair<PosiCommon.SRCH_AXIS_NO, int>, uint[]> m_PosiData =
            new Dictionary<KeyValuePair<PosiCommon.SRCH_AXIS_NO, int>, uint[]>();

        public void SetPosiData(PosiCommon.SRCH_AXIS_NO iAxis, int iPosiDataNo, uint dwCtrl, uint dwAiteAxis, uint dwPattern)
        {
            m_PosiData[new KeyValuePair<PosiCommon.SRCH_AXIS_NO, int>(iAxis, iPosiDataNo)] = new uint[] { dwCtrl, dwAiteAxis, dwPattern };
        }

        public uint GetPosiCtrlData(PosiCommon.SRCH_AXIS_NO iAxis, int iPosiDataNo) { return Get(iAxis, iPosiDataNo, 0); }

        public uint GetPosiAiteAxisData(PosiCommon.SRCH_AXIS_NO iAxis, int iPosiDataNo) { return Get(iAxis, iPosiDataNo, 1); }

        public uint GetPosiPatternData(PosiCommon.SRCH_AXIS_NO iAxis, int iPosiDataNo) { return Get(iAxis, iPosiDataNo, 2); }

        private uint Get(PosiCommon.SRCH_AXIS_NO iAxis, int iPosiDataNo, int index)
        {
            uint[] data;
            return m_PosiData.TryGetValue(new KeyValuePair<PosiCommon.SRCH_AXIS_NO, int>(iAxis, iPosiDataNo), out data) ? data[index] : 0;
        }
    }

    /// <summary>The positioning data of an L-series unit (PosiArcCalcL).</summary>
    public class PosiUnitDataL : PosiUnitData
    {
    }
}

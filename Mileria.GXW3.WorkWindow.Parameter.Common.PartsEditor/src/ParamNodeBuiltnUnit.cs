/*
 * Values that tie each parameter node of a built-in unit definition to a single enum member. The
 * values run from 0 to 42 with no gaps or duplicates, so a value can serve as a dense index.
 */
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// ユニット定義関連ノード。
    /// 組み込みユニット定義が持っているパラメータのノードを一意に一致させるための値
    /// </summary>
    public enum ParamNodeBuiltnUnit
    {
        ProtocolType = 0,

        ModbusSelfNum = 1,

        ModbusRetryCount = 2,

        /// <summary>
        /// ExProtocolType, ExModbusSelfNum and ExModbusRetryCount (4 to 6) match ProtocolType,
        /// ModbusSelfNum and ModbusRetryCount (0 to 2), each 4 higher, with ExPort at 3 between the
        /// two groups.
        /// </summary>
        ExPort = 3,

        ExProtocolType = 4,

        ExModbusSelfNum = 5,

        ExModbusRetryCount = 6,

        ICheckInterRise = 7,

        ICheckInterPulseCatch = 8,

        ICheckCounter = 9,

        ICheckPulseWidthMeas = 10,

        ICheckExStartSignData = 11,

        ICheckInputSignHigh = 12,

        ICheckInputSignNorm = 13,

        ICheckNearPointSign = 14,

        ICheckZeroPointSign = 15,

        ICheckInterInputSign2 = 16,

        OCheckPulseOutput = 17,

        OCheckClearSign = 18,

        OtCheckPWM = 19,

        GenInterPulseCatch = 20,

        CounterUse = 21,

        CounterPulseInputModel = 22,

        CounterHighTblNo = 23,

        CounterMultiTblDev = 24,

        CounterMultiTblODev = 25,

        CounterMultiTblOData = 26,

        PulseWidthMeasUse = 27,

        PulseWidthMeasOutputMode = 28,

        PosOutputDevice = 29,

        PosDataOneTableData = 30,

        PosDataOneDevice = 31,

        PosDataOneFirstCtrl = 32,

        PosDataOneLastCtrl = 33,

        PWMOutputUse = 34,

        LongCounterUse = 35,

        LongCounterDevice = 36,

        HSCounterSpecMethod = 37,

        /// <summary>
        /// ExStartSignDataForAdd, CountDeviceStartForAdd and CountDeviceEndForAdd sit with
        /// InputAnswerTimeX0 and PosDataTwoTableData in the range 38 to 42, apart from the groups
        /// they relate to.
        /// </summary>
        ExStartSignDataForAdd = 38,
        
        /// <summary>X0入力応答時間</summary>
        InputAnswerTimeX0 = 39,

        CountDeviceStartForAdd = 40,

        CountDeviceEndForAdd = 41,

        /// <summary>
        /// This is the highest value, so the enum has 43 members, and a new member takes 43 to keep
        /// the range free of gaps.
        /// </summary>
        PosDataTwoTableData = 42

    }
}

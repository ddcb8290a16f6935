using System;
using System.Windows.Forms;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.PositioningMonitorTestTypeFXV
{
    /// <summary>
    /// Monitor Mode Enum
    /// </summary>
    public enum MonitoringMode
    {
        /// <summary>
        /// Values run 0 to 8 in declaration order; inserting a member in the middle shifts every
        /// later value.
        /// </summary>
        Operation = 0,                          ///< Operation Monitor
        OperationAxisControl,                   ///< Axis Control Operation Monitor
        OperationSpeedPositionControl,          ///< Speed-Position Control Operation Monitor
        OperationPositionSpeedControl,          ///< Position-Speed Control Operation Monitor
        OperationHoming,                        ///< Homing Operation Monitor
        OperationJOG,                           ///< JOG Operation Monitor
        StartUpHistory,                         ///< Start Up History Monitor
        ErrorHistory,                           ///< Error History Monitor
        WarningHistory,                         ///< Warning History Monitor
    }

    /// <summary>
    /// Used to Monitoring Status
    /// </summary>
    public enum MonitoringStatus
    {
        /// <summary>
        /// Stop is 0, so a default MonitoringStatus reads as stopped.
        /// </summary>
        Stop = 0,                       ///< Monitoring is Stopping
        Start,                          ///< Monitoring is Starting
    }

    /// <summary>
    /// 文字列種別
    /// </summary>
    public enum ERROR_INFO_ID
    {
        ID_DESCRIPTION = 0,         ///< 説明
        ID_SOLUTION,                ///< 対処
    }

    /// <summary>
    /// 情報種別
    /// </summary>
    public enum INFO_TYPE
    {
        SINGLE = 0,             ///< 通常
        VARIABLE,               ///< 変数型
        TITLE						///< 見出し
    }

    /// <summary>
    /// OFFSET種別
    /// </summary>
    public enum OFFSET_TYPE
    {
        /// <summary>
        /// START_END is 0, so an unset OFFSET_TYPE reads as START_END rather than START.
        /// </summary>
        START_END = 0,   ///< 前後
        START,           ///< 前
        MID,             ///< 間
        END              ///< 後
    }

    /// <summary>
    /// Type of pane
    /// </summary>
    public enum PANE_TYPE
    {
        /// Update data: left pane
        UPDATE_DATA_TYPE_LEFT_PANE = 0,

        /// Update data: right pane
        UPDATE_DATA_TYPE_RIGHT_PANE,

        /// Update data: hidden pane
        UPDATE_DATA_TYPE_HIDDEN_PANE,

        /// <summary>
        /// Count of the pane values above it, not a pane itself; it stays last so its value equals
        /// the number of panes (3), usable to size per-pane arrays.
        /// </summary>
        MONITOR_PANE_NUM
    }

    /// <summary>
    /// Cell status.
    /// </summary>
    public enum CellStatus
    {
        /// <summary>
        /// Invalid
        /// </summary>
        None = -1,

        /// <summary>
        /// Normal data (gray text, white background)
        /// </summary>
        Normal = 0,

        /// <summary>
        /// Warning data (red text, white background)
        /// </summary>
        Warning,

        /// <summary>
        /// Error data (white text, red background)
        /// </summary>
        Error,
    }
    
    /// <summary>
    /// Status or ErrWrn
    /// </summary>
    public enum BitStatus
    {
        Status = 0,
        ErrWrn
    }

    /// <summary>
    /// Bit OFF or ON
    /// </summary>
    public enum BitType
    {
        /// <summary>
        /// BIT_OFF is 0, so a default BitType reads as off.
        /// </summary>
        BIT_OFF = 0,
        BIT_ON
    }
    /// <summary>
    /// Diagnosis Monitor's class
    /// </summary>
    public enum CLASS_TYPE
    {
        /// <summary>
        /// Numbering starts at 1, not 0, so SHORT is 2, INT is 3 and NULL is 10; a zero value
        /// matches no member of this enum.
        /// </summary>
        BIT = 1,
        SHORT,
        INT,
        LONG,
        STRING,
        TIME,
        ERRCODE,
        WARNINGCODE,
        MCODE,
        NULL
    }
}

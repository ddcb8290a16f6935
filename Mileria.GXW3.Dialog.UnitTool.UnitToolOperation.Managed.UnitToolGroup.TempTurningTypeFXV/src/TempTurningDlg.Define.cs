/*
 * Declares the dialog's nested data holders and enumerations, with no behaviour of its own. A CSV
 * record pairs a name, a timestamp and one double. A range struct carries a switch type with
 * minimum and maximum values, and a column class describes a grid column per channel. A basic-info
 * struct groups a unit name with a list of named value series. The enums fix the integer codes for
 * modes, span and protection kinds, grids, timers, control-order rows, monitor data kinds, a
 * sub-dialog result and alarm kinds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurningTypeFXV
{
    /// <summary>
    /// TempTurningDlg Defineクラスです。
    /// </summary>
    public partial class TempTurningDlg : Form
    {
        #region データ構造

        /// <summary>トレースデータCsvファイル情報</summary>
        public class CsvData
        {
            // トレースデータ名
            public string szTraceDataName;
            // トレース日付(日付、時刻を含む)
            public DateTime TraceDateTime;
            // トレースデータ
            public double TraceData;
            
            /// <summary>
            /// Sets nothing, so a new record starts with a null name, DateTime.MinValue and a value
            /// of 0 until the caller fills the public fields.
            /// </summary>
            public CsvData()
            {

            }
        }

        public struct ST_RANGE_DEF
        {
            public ushort usSwitchType;
            public double dMinVal;
            public double dMaxVal;

            /// <summary>
            /// Copies the three arguments into the fields. Because this is a struct, assigning it
            /// elsewhere copies all three values.
            /// </summary>
            public ST_RANGE_DEF(ushort usSwitchType, double dMinVal, double dMaxVal)
            {
                this.usSwitchType = usSwitchType;
                this.dMinVal = dMinVal;
                this.dMaxVal = dMaxVal;
            }
        }


        /// <summary>Grid列情報クラス。チャンネル非依存</summary>
        public class ST_COLUMN_INFO
        {
            public int iCH;
            public string ParamName;
            public CATEGORY category;
            public CHART_TYPE chartType;
            public int iColorArgb;
            public bool bVisible;
            public bool bAppendInfo;

            /// <summary>
            /// Only channel, name, category, chart type and the append flag come from the
            /// arguments. Every new column starts hidden with colour value 0 and must be made
            /// visible and coloured afterwards.
            /// </summary>
            public ST_COLUMN_INFO(int i, string p, CATEGORY c, CHART_TYPE c2, bool a)
            {
                this.iCH = i;
                this.ParamName = p;
                this.category = c;
                this.chartType = c2;
                this.iColorArgb = 0;
                this.bVisible = false;
                this.bAppendInfo = a;
            }
        }

        /// <summary>
        /// A struct holding a list reference, so copies of one instance share the same
        /// traceInfoList and see each other's additions.
        /// </summary>
        public struct ST_BASIC_INFO
        {
            public string UnitName;
            
            public List<ST_TRACE_INFO> traceInfoList;
        }

        /// <summary>
        /// The constructor stores the caller's list itself, not a copy, so later changes to that
        /// list show up in Values.
        /// </summary>
        public struct ST_TRACE_INFO
        {
            public string ParamName;
            public List<double> Values;

            public ST_TRACE_INFO(string p, List<double> v)
            {
                this.ParamName = p;
                this.Values = v;
            }
        }

        #endregion

        #region ENUM

        /// <summary>操作Mode</summary>
        public enum ENUM_MODE_KIND : int
        {
            MODE_MOVE_ON,
            MODE_SETTING,
            MODE_UNKNOWN,
        }

        /// <summary>図示したスパンの種類</summary>
        private enum SPANTYPE : int
        {
            InRange = 0,
            LowVolt = 1,
            EI = 2,
            /// <summary>
            /// The -1 sentinel lies outside the 0 to 2 range of real span kinds.
            /// </summary>
            _NotSupport = -1,
        }

        private enum PROTKIND : int
        {
            NOMAL = 0,
            BAND_Mon = 1,
            UPPER_Mon = 2,
            BAND_SetVal = 3,
            UPPER_SetVal = 4,
            BAND_AdjustSens = 5,
            BAND_SetValPercent = 6,
            /// <summary>
            /// The -1 sentinel marks an unsupported kind, below the real codes 0 to 6.
            /// </summary>
            _NotSupport = -1,
        }

        /// <summary>パラメータモニタ、制御命令グリッド</summary>
        public enum ENUM_TARGET_GRID_KIND : int
        {
            TARGET_GRID_KIND_MONITOR,
            TARGET_GRID_KIND_CONTROL_ORDER,
        }

        /// <summary>Timer</summary>
        public enum ENUM_ID_TIMER_KIND : int
        {
            ID_TIMER_MONITOR,
            ID_TIMER_PROT_AUTO,
            ID_TIMER_PROT_USER,
            /// <summary>
            /// Implicitly numbered 0 to 3, with this member last.
            /// </summary>
            ID_TIMER_ALL,
        }

        /// <summary>GridのID</summary>
        public enum ENUM_ID_CONTROL_ORDER : int
        {
            /// <summary>
            /// Numbering starts at 2 and runs without gaps to 8, so casting 0 or 1 to this enum
            /// yields no named member.
            /// </summary>
            ID_CONTROL_ORDER_SETMOVE = 2,
            ID_CONTROL_ORDER_AUTOTURNING = 3,
            ID_CONTROL_ORDER_PIDCONTROL = 4,
            ID_CONTROL_ORDER_BACKUP = 5,
            ID_CONTROL_ORDER_DEFAULTSET = 6,
            ID_CONTROL_ORDER_FEEDFORWARD = 7,
            ID_CONTROL_ORDER_AUTOMAN =8,
        }

        /// <summary>Monitor項目,命令項目の数値データ区分</summary>
        private enum MONITOR_DATA_KIND : int
        {
            INPUT_RANGE,
            PV_VALUE,
            DECIMAL_POINT,
        }

        /// <summary>SensorCompDialogのダイアログリザルト</summary>
        public enum SENSORCOMP_DIALOG_RESULT : int
        {
            SENSORCOMP_DIALOG_RESULT_CANCELL,

            SENSORCOMP_DIALOG_RESULT_FAIL,

            SENSORCOMP_DIALOG_RESULT_SUCCESS
        }

        /// <summary>アラームの種類</summary>
        public enum ENUM_ID_ALARM_KIND : uint
        {
            ID_ALARM_KIND_NONE = 0,
            ID_ALARM_KIND_INPUT_UPPER = 1,
            ID_ALARM_KIND_INPUT_LOWER = 2,
            ID_ALARM_KIND_DEVIATION_UPPER = 3,
            ID_ALARM_KIND_DEVIATION_LOWER = 4,
            ID_ALARM_KIND_DEVIATION_UPLOWER = 5,
            ID_ALARM_KIND_RANGE = 6,
            ID_ALARM_KIND_WAIT_INPUT_UPPER = 7,
            ID_ALARM_KIND_WAIT_INPUT_LOWER = 8,
            ID_ALARM_KIND_WAIT_DEVIATION_UPPER = 9,
            ID_ALARM_KIND_WAIT_DEVIATION_LOWER = 10,
            ID_ALARM_KIND_WAIT_DEVIATION_UPLOWER = 11,
            ID_ALARM_KIND_RE_WAIT_DEVIATION_UPPER = 12,
            ID_ALARM_KIND_RE_WAIT_DEVIATION_LOWER = 13,
            ID_ALARM_KIND_RE_WAIT_DEVIATION_UPLOWER = 14,
            ID_ALARM_KIND_DEVIATION_UPPER_SV = 15,
            ID_ALARM_KIND_DEVIATION_LOWER_SV = 16,
            ID_ALARM_KIND_DEVIATION_UPLOWER_SV = 17,
            ID_ALARM_KIND_RANGE_SV = 18,
            ID_ALARM_KIND_WAIT_DEVIATION_UPPER_SV = 19,
            ID_ALARM_KIND_WAIT_DEVIATION_LOWER_SV = 20,
            ID_ALARM_KIND_WAIT_DEVIATION_UPLOWER_SV = 21,
            ID_ALARM_KIND_RE_WAIT_DEVIATION_UPPER_SV = 22,
            ID_ALARM_KIND_RE_WAIT_DEVIATION_LOWER_SV = 23,
            ID_ALARM_KIND_RE_WAIT_DEVIATION_UPLOWER_SV = 24,
        }

        #endregion
    }
}

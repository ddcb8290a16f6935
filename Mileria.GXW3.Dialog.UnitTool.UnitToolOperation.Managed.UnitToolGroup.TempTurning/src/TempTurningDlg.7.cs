using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using Mileria.GXW3.Standard.Managed.Globalization;
using System.Windows.Forms.DataVisualization.Charting;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning
{
    public partial class TempTurningDlg : Form
    {
        #region ENUM定義
        /// <summary>
        /// 警報の種類
        /// </summary>
        public enum ENUM_ID_ALARM_KIND : uint
        {
            /// <summary>
            /// 定義なし
            /// </summary>
            ID_ALARM_KIND_NONE = 0,

            /// <summary>
            /// 入力上限異常
            /// </summary>
            ID_ALARM_KIND_INPUT_UPPER,

            /// <summary>
            /// 入力下限異常
            /// </summary>
            ID_ALARM_KIND_INPUT_LOWER,

            /// <summary>
            /// 温調上限偏差異常
            /// </summary>
            ID_ALARM_KIND_DEVIATION_UPPER,

            /// <summary>
            /// 温調下限偏差異常
            /// </summary>
            ID_ALARM_KIND_DEVIATION_LOWER,

            /// <summary>
            /// 温調上限偏差異常＋温調下限偏差異常
            /// </summary>
            ID_ALARM_KIND_DEVIATION_UPLOWER,

            /// <summary>
            /// 温調レンジ上下限異常
            /// </summary>
            ID_ALARM_KIND_RANGE,

            /// <summary>
            /// 待機時入力上限異常
            /// </summary>
            ID_ALARM_KIND_WAIT_INPUT_UPPER,

            /// <summary>
            /// 待機時入力下限異常
            /// </summary>
            ID_ALARM_KIND_WAIT_INPUT_LOWER,

            /// <summary>
            /// 待機時温調上限偏差異常
            /// </summary>
            ID_ALARM_KIND_WAIT_DEVIATION_UPPER,

            /// <summary>
            /// 待機時温調下限偏差異常2
            /// </summary>
            ID_ALARM_KIND_WAIT_DEVIATION_LOWER,

            /// <summary>
            /// 待機時温調上限偏差異常+待機時温調下限偏差異常2
            /// </summary>
            ID_ALARM_KIND_WAIT_DEVIATION_UPLOWER,

            /// <summary>
            /// 待機解除後温調上限偏差異常
            /// </summary>
            ID_ALARM_KIND_RE_WAIT_DEVIATION_UPPER,

            /// <summary>
            /// 待機解除後温調下限偏差異常
            /// </summary>
            ID_ALARM_KIND_RE_WAIT_DEVIATION_LOWER,

            /// <summary>
            /// 待機解除後温調上限偏差異常+待機解除後温調下限偏差異常
            /// </summary>
            ID_ALARM_KIND_RE_WAIT_DEVIATION_UPLOWER,

            /// <summary>
            /// SV2温調上限偏差異常
            /// </summary>
            ID_ALARM_KIND_DEVIATION_UPPER_SV,

            /// <summary>
            /// SV2温調下限偏差異常
            /// </summary>
            ID_ALARM_KIND_DEVIATION_LOWER_SV,

            /// <summary>
            /// SV2温調上限偏差異常+SV2温調下限偏差異常
            /// </summary>
            ID_ALARM_KIND_DEVIATION_UPLOWER_SV,

            /// <summary>
            /// 温調2レンジ上下限異常
            /// </summary>
            ID_ALARM_KIND_RANGE_SV,
            /// <summary>
            /// 待機時SV2温調上限偏差異常
            /// </summary>
            ID_ALARM_KIND_WAIT_DEVIATION_UPPER_SV,

            /// <summary>
            /// 待機時SV2温調下限偏差異常
            /// </summary>
            ID_ALARM_KIND_WAIT_DEVIATION_LOWER_SV,

            /// <summary>
            /// 待機時SV2温調上限偏差異常+待機時SV2温調下限偏差異常
            /// </summary>
            ID_ALARM_KIND_WAIT_DEVIATION_UPLOWER_SV,

            /// <summary>
            /// 待機解除後SV2温調上限偏差異常
            /// </summary>
            ID_ALARM_KIND_RE_WAIT_DEVIATION_UPPER_SV,

            /// <summary>
            /// 待機解除後SV2温調下限偏差異常
            /// </summary>
            ID_ALARM_KIND_RE_WAIT_DEVIATION_LOWER_SV,

            /// <summary>
            /// 待機解除後SV2温調上限偏差異常+待機解除後SV2温調下限偏差異常
            /// </summary>
            ID_ALARM_KIND_RE_WAIT_DEVIATION_UPLOWER_SV,
        };

        

        /// <summary>
        /// 制御指令の種類
        /// </summary>
        public enum ENUM_ID_CONTROL_ORDER : int
        {
            /// <summary>
            /// 設定運転移行
            /// </summary>
            ID_CONTROL_ORDER_SETMOVE = 2,

            /// <summary>
            /// AI-TM値設定/解除
            /// </summary>
            ID_CONTROL_ORDER_AUTOTURNING = 3,

            /// <summary>
            /// PID制御方式値設定
            /// </summary>
            ID_CONTROL_ORDER_PIDCONTROL = 4,

            /// <summary>
            /// サイクルバックアップ値設定
            /// </summary>
            ID_CONTROL_ORDER_BACKUP = 5,

            /// <summary>
            /// デフォルト設定値設定
            /// </summary>
            ID_CONTROL_ORDER_DEFAULTSET = 6,

            /// <summary>
            /// フィードフォワード値設定
            /// </summary>
            ID_CONTROL_ORDER_FEEDFORWARD = 7,

            /// <summary>
            /// 制御方式
            /// </summary>
            ID_CONTROL_ORDER_AUTOMAN = 8,

        };

        /// <summary>
        /// タイマーの種類
        /// </summary>
        public enum ENUM_ID_TIMER_KIND : int
        {
            /// <summary>
            /// 監視タイマー
            /// </summary>
            ID_TIMER_MONITOR = 0,

            /// <summary>
            /// 自動プロトコル実行
            /// </summary>
            ID_TIMER_PROT_AUTO,

            /// <summary>
            /// ユーザープロトコル実行
            /// </summary>
            ID_TIMER_PROT_USER,

            /// <summary>
            /// すべてのタイマー
            /// </summary>
            ID_TIMER_ALL
        }

        /// <summary>
        /// 使用モードの種類
        /// </summary>
        public enum ENUM_MODE_KIND : int
        {
            /// <summary>
            /// 稼働／停止モード
            /// </summary>
            MODE_MOVE_ON = 0,

            /// <summary>
            /// 設定モード
            /// </summary>
            MODE_SETTING,

            /// <summary>
            /// 不明
            /// </summary>
            MODE_UNKNOWN
        };

        /// <summary>
        /// 変更対象グリッドの種類
        /// </summary>
        public enum ENUM_TARGET_GRID_KIND : int
        {
            /// <summary>
            /// モニターデータ
            /// </summary>
            TARGET_GRID_KIND_MONITOR = 0,

            /// <summary>
            /// 制御指令
            /// </summary>
            TARGET_GRID_KIND_CONTROL_ORDER
        };

        /// <summary>
        /// モニターデータの種類
        /// </summary>
        private enum MONITOR_DATA_KIND : int
        {
            /// <summary>
            /// 入力レンジ
            /// </summary>
            INPUT_RANGE = 0,

            /// <summary>
            /// PV値
            /// </summary>
            PV_VALUE,

            /// <summary>
            /// 小数点位置
            /// </summary>
            DECIMAL_POINT
        };

        /// <summary>
        /// 温調偏差補正ダイアログの戻り値
        /// </summary>
        public enum SENSORCOMP_DIALOG_RESULT : int
        {
            /// <summary>
            /// キャンセル
            /// </summary>
            SENSORCOMP_DIALOG_RESULT_CANCELL = 0,

            /// <summary>
            /// 失敗
            /// </summary>
            SENSORCOMP_DIALOG_RESULT_FAIL,

            /// <summary>
            /// 成功
            /// </summary>
            SENSORCOMP_DIALOG_RESULT_SUCCESS
        };
        #endregion

        #region GRID_DATA
        /// <summary>
        /// グリッド内情報
        /// </summary>
        public class GRID_DATA
        {
            /// <summary>
            /// チャンネル (単位 : -)
            /// </summary>
            public int iCH = 0;

            /// <summary>
            /// パラメータ情報
            /// </summary>
            public PARAM_DATA ParamData = new PARAM_DATA();

            /// <summary>
            /// パラメータ情報
            /// </summary>
            public class PARAM_DATA
            {
                /// <summary>
                /// パラメータカテゴリ
                /// </summary>
                public ENUM_PARAM_GROUP Param_Category;

                /// <summary>
                /// パラメータ名称
                /// </summary>
                public string szParamName;

                /// <summary>
                /// 変色用
                /// </summary>
                public Color monitorColor;

                /// <summary>
                /// データタイプ
                /// </summary>
                public ENUM_PARAM_DATATYPE Data_Type;

                /// <summary>
                /// 数値
                /// </summary>
                public object ParamValue;

                /// <summary>
                /// 温調種類
                /// </summary>
                public TempTurningHandller.TEMPTURNING_DEVICE_TYPE DeviceType;

                /// <summary>
                /// チャートに表示する線の形状
                /// </summary>
                public ENUM_CHART_TYPE chart_Type;

                /// <summary>
                /// プロトアドレス
                /// </summary>
                public double dAddress = 0.0;

                /// <summary>
                /// 単位 (グリッド表示用)
                /// </summary>
                public ENUM_ENG_UNIT Data_EngUnit;

                /// <summary>
                /// データ最小変化量 (グリッド表示用)
                /// </summary>
                public ENUM_MIN_INC Data_MinInc;

                /// <summary>
                /// 変更可否
                /// </summary>
                public ENUM_DATA_ACCESS Data_Access;

                /// <summary>
                /// データを格納しているグリッドの行番号
                /// </summary>
                public int iRowIndex;

                /// <summary>
                /// データを格納しているグリッドの列番号
                /// </summary>
                public int iColIndex;

                /// <summary>
                /// コンボボックス名称辞書
                /// <para>パラメータがコンボボックスパラメータの場合：Value = EngText、それ以外 = null</para>
                /// </summary>
                public Dictionary<int, string> Dictionary_ComboVal;

                /// <summary>
                /// 全チャンネル共通データ情報フラグ
                /// </summary>
                public ENUM_COMMON_DATA_FLG CHCommflg;

                /// <summary>
                /// プロトコル取得アドレス情報フラグ
                /// </summary>
                public ENUM_PROT_WAY ProtWay;

                /// <summary>
                /// グラフ表示するか
                /// </summary>
                public bool Dispgraph;
            }
        }
        #endregion
        #region ST_RANGE_DEF
        /// <summary>
        /// 温調、温調２レンジの取得に使用する構造体
        /// <para>入力種類、入力下限値、入力上限値を保持する</para>
        /// </summary>
        public struct ST_RANGE_DEF
        {
            /// <summary>
            /// 入力種類
            /// <para>入力レンジを表す値を保持する。</para>
            /// </summary>
            public UInt16 usSwitchType;

            /// <summary>
            /// 入力下限値
            /// <para>調節計の物理接点仕様毎の入力下限値を保持する。</para>
            /// </summary>
            public double dMinVal;

            /// <summary>
            /// 入力上限値
            /// <para>調節計の物理接点仕様毎の入力上限値を保持する。</para>
            /// </summary>
            public double dMaxVal;

            /// <summary>
            /// 入力種類、入力下限値、入力上限値を保持する
            /// </summary>
            /// <param name="usSwitchType">入力種類</param>
            /// <param name="dMinVal">入力下限値</param>
            /// <param name="dMaxVal">入力上限値</param>
            public ST_RANGE_DEF(UInt16 usSwitchType, double dMinVal, double dMaxVal)
            {
                // No check is made that dMinVal is below dMaxVal; the caller's order is kept as
                // given.
                this.usSwitchType = usSwitchType;
                this.dMinVal = dMinVal;
                // ST_RANGE_DEF is a value type, so copies taken from it keep their own range;
                // changing a copy does not change the original.
                this.dMaxVal = dMaxVal;
            }
        }
        #endregion
        #region ST_COLUMN_INFO
        /// <summary>
        /// グリッドの列表示用情報管理構造体
        /// </summary>
        public class ST_COLUMN_INFO
        {
            /// <summary>
            /// チャンネル値
            /// </summary>
            public int iCH;

            /// <summary>
            /// パラメータ名称
            /// </summary>
            public string ParamName;

            /// <summary>
            /// パラメータグループ
            /// </summary>
            public ENUM_PARAM_GROUP category;

            /// <summary>
            /// チャートに表示する線の形状
            /// </summary>
            public ENUM_CHART_TYPE chartType;

            /// <summary>
            /// パラメータの現在の表示色
            /// </summary>
            public int iColorArgb;

            /// <summary>
            /// 「モニター表示」項目が選択されているか
            /// </summary>
            public bool bVisible;

            /// <summary>
            /// 補足情報であるか
            /// </summary>
            public bool bAppendInfo;

            /// <summary>
            /// 構造体初期化
            /// </summary>
            /// <param name="i">チャンネル値</param>
            /// <param name="p">パラメータ名称</param>
            /// <param name="c">パラメータグループ</param>
            /// <param name="c2">チャートに表示する線の形状</param>
            /// <param name="a">補足情報であるか</param>
            public ST_COLUMN_INFO(int i, string p, ENUM_PARAM_GROUP c, ENUM_CHART_TYPE c2, bool a)
            {
                // ST_COLUMN_INFO is a class, so every holder of a reference sees changes to iCH,
                // bVisible or iColorArgb made through any other reference.
                this.iCH = i;
                this.ParamName = p;
                this.category = c;
                this.chartType = c2;
                // A new column always starts with colour value 0 and hidden; the caller has to set
                // iColorArgb and bVisible afterwards for the column to show in the chart.
                this.iColorArgb = 0;
                this.bVisible = false;
                // Only the supplementary-information flag comes from the caller; bVisible is left
                // false whatever the value of a.
                this.bAppendInfo = a;
            }
        }
        #endregion
        #region ST_TRACE_INFO
        /// <summary>
        /// トレースデータ管理構造体
        /// </summary>
        public struct ST_TRACE_INFO
        {
            /// <summary>
            /// パラメータ名称
            /// </summary>
            public string ParamName;

            /// <summary>
            /// トレースデータリスト (時系列昇順)
            /// </summary>
            public List<double> Values;

            /// <summary>
            /// 初期化
            /// </summary>
            /// <param name="p">パラメータ名称</param>
            /// <param name="v">トレースデータリスト</param>
            public ST_TRACE_INFO(string p, List<double> v)
            {
                // ParamName is stored as given, with no check for null or for an empty string.
                this.ParamName = p;
                // The list is stored by reference, not copied. Appending to the caller's list
                // after construction also changes this trace, and since ST_TRACE_INFO is a struct,
                // copies of it share the same list.
                this.Values = v;
            }
        }
        #endregion
        #region ST_GRIDSIZE_INFO

        /// <summary>
        /// グリッドのサイズ情報
        /// </summary>
        private struct ST_GRIDSIZE_INFO
        {
            /// <summary>
            /// チャートパネルのサイズ
            /// <para>スプリッタやウィンドウ最大化等によるサイズ変更の検知用</para>
            /// </summary>
            public Size panelSize;

            /// <summary>
            /// 列の表示幅情報
            /// </summary>
            public List<int> colWidth;

            /// <summary>
            /// 初期化
            /// </summary>
            /// <param name="panel">チャート表示Panel</param>
            /// <param name="grid">モニターデータグリッド</param>
            public ST_GRIDSIZE_INFO(SplitterPanel panel, C1.Win.C1FlexGrid.C1FlexGrid grid)
            {
                // Captures the chart panel's size at construction time so a later size from a
                // splitter move or a window maximise can be compared against it; the snapshot is
                // not updated afterwards.
                this.panelSize = new Size(panel.Width, panel.Height);
                this.colWidth = new List<int>();
                // Records one width per grid column, in the grid's column order, so index n of
                // colWidth matches column n of the grid when the snapshot was taken. Fixed columns
                // are included because grid.Cols enumerates every column.
                foreach (C1.Win.C1FlexGrid.Column tColumn in grid.Cols)
                {
                    // Widths are copied as plain int values, so later resizing of a column does
                    // not change this list.
                    this.colWidth.Add(tColumn.Width);
                }
            }
        }
        #endregion
        #region ST_BASIC_INFO
        /// <summary>
        /// Groups a unit name with its trace lists. As a struct with no constructor, a default
        /// instance holds a null traceInfoList, so code that reads it has to create the list first.
        /// </summary>
        public struct ST_BASIC_INFO
        {
            public string UnitName;
            /// <summary>
            /// Each entry keeps its own Values list, ordered oldest first according to
            /// ST_TRACE_INFO.
            /// </summary>
            public List<ST_TRACE_INFO> traceInfoList;
        }
        #endregion
        /// <summary>
        /// One row of traced-value export: a name, a sample time and a value. A trace with N
        /// samples becomes N CsvData rows that share the same szTraceDataName.
        /// </summary>
        public class CsvData
        {
            public string szTraceDataName;
            /// <summary>
            /// DateTime is stored as given, with no change of time zone or Kind.
            /// </summary>
            public DateTime TraceDateTime;
            public double TraceData;
        }
    }
}

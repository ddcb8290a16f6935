/*
 * Drives sensor calibration of one unit through a SensorCompCabHandler. Initialize loads the
 * channel count and the error and alarm tables from the profile, saves each channel's StopMode
 * word, and builds lookup tables keyed by input range code; most other calls depend on it having
 * run. For display, StartMonitor registers three devices per channel plus the error code and
 * control mode, and GetMonitorData slices the polled values by channel and turns them into
 * ST_MONITOR_DATA. For calibration, ChangeToSettingMode switches mode and forces the listed
 * StopMode words to 1, the Exec methods write compensation kind and values, pulse command bits and
 * poll status flags, and ExecRegistration and ChangeToOperationMode write the saved StopMode
 * values back. Every unit access goes through four private helpers that build a device string
 * relative to the handler's start I/O.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.ProfileAccess;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.SensorCompTypeL
{
    /// <summary>
    /// センサ校正(PV unitなし) ユニットクラス
    /// </summary>
    internal class SensorCompUnit
    {
        /// <summary> スリープ時間[ms] </summary>
        private const int SLEEP_MS = 100;

        /// <summary> スリープループ回数 </summary>
        private const int SLEEP_LOOP_NUM = 50;

        /// <summary> スリープループ回数 </summary>
        private const int SLEEP_BACKUP_LOOP_NUM = 200;

        /// <summary> 監視周期[ms] </summary>
        private const int MONITOR_MS = 200;

        /// <summary> センサ校正1点の入力可能最小値 </summary>
        private const int ONEPOINT_INPUT_VALUE_MIN = -5000;

        /// <summary> センサ校正1点の入力可能最大値</summary>
        private const int ONEPOINT_INPUT_VALUE_MAX = 5000;

        /// <summary> 補正値の小数点位置 </summary>
        private const int COMP_DECIMALPOINT = 2;

        /// <summary> ユニットで使用しているチャンネル数 </summary>
        private int m_chCount;

        /// <summary> 処理中断時の元に戻すためのStopModeの状態 </summary>
        private List<int> m_stopModeState;

        /// <summary> プロファイル情報：エラー番号対応テーブル配列 </summary>
        private List<ST_ERROR_INFO> m_errorInfo;

        /// <summary> プロファイル情報：ALM番号対応テーブル配列 </summary>
        private List<ST_ALARM_INFO> m_alarmInfo;

        /// <summary>
        /// Maps an input range code to its display text. MakeMonitorDictionary fills it and
        /// GetInputRangeInfo reads it, so a code missing here gives no text.
        /// </summary>
        private Dictionary<int, string> m_inputRangeInfo;

        /// <summary>
        /// Maps an input range code to the upper limit that GetMonitorData returns as twoPointMax.
        /// It has the same keys as m_rangeInfoMin.
        /// </summary>
        private Dictionary<int, int> m_rangeInfoMax;

        /// <summary>
        /// Maps an input range code to the lower limit returned as twoPointMin. A code missing here
        /// makes GetRangeInfo report failure.
        /// </summary>
        private Dictionary<int, int> m_rangeInfoMin;

        /// <summary>
        /// Maps an input range code to its engineering-unit text. The five OTHER codes map to an
        /// empty string, so no unit is shown for them.
        /// </summary>
        private Dictionary<int, string> m_inputRangeEngUnit;

        /// <summary>
        /// Created at the start of Initialize for this class. MakeMonitorDictionary, GetChannelList
        /// and GetMonitorData read texts from it, so it must exist before they run.
        /// </summary>
        private Mileria.GXW3.Resource.StringTable.Managed.StringTable m_stringTable;

        /// <summary>
        /// ユニット制御用クラスインスタンス
        /// </summary>
        private SensorCompCabHandler m_handler;

        /// <summary>
        /// ポップアップで使用する情報が格納されているDBクラスインスタンス
        /// </summary>
        private SensorCompUnitDB m_unitDB;

        /// <summary>
        /// 監視値取得用 定数定義
        /// </summary>
        /// <remarks>
        /// ユニットから取得している値の定数、ポップアップ画面ごとでによりリード順が変わるので
        /// ちゅーい。
        /// </remarks>
        private enum MONITOR_DATA_KIND
        {
            /// <summary>
            /// Offset of each value inside a channel's three-entry block of the monitor list.
            /// StartMonitor adds devices in this same order, so changing one without the other
            /// shifts every value GetMonitorData reads.
            /// </summary>
            INPUT_RANGE = 0x00,
            /// <summary>
            /// Second entry of each block. GetMonitorData reads it as UInt16 and reinterprets it as
            /// Int16.
            /// </summary>
            PV_VALUE = 0x01,
            /// <summary>
            /// Last entry of each block. GetMonitorData uses the member count of this enum as the
            /// block size, so adding a member changes the stride for every channel.
            /// </summary>
            DECIMAL_POINT = 0x02
        }

        /// <summary>
        /// 監視値リード用全データ定義
        /// </summary>
        private enum MONITOR_DATA_ALL_KIND
        {
            /// <summary>エラーコード</summary>
            ERROR_CODE = -1,

            /// <summary>操作モード</summary>
            CONTORL_MODE = 0x00
        }

        /// <summary>
        /// OUTレンジ定数定義
        /// </summary>
        public enum RANGE_COMPARE_TYPE : ushort
        {
            /// <summary>
            /// NEQ is zero and each other member is a single distinct bit, so the members can be
            /// combined with bitwise OR and tested with AND.
            /// </summary>
            NEQ = 0x0000,
            RT = 0x0001,
            RTE = 0x0002,
            LT = 0x0004,
            LTE = 0x0008
        }

        /// <summary>
        /// レンジ値定数定義
        /// </summary>
        private enum RANGE_VALUE
        {
            /// <summary>
            /// Raw input range codes as read from each channel's InputRange device. They are used
            /// only as dictionary keys, so gaps and out-of-order values are expected. Each must be
            /// distinct, because the collection initializers in MakeMonitorDictionary throw
            /// ArgumentException on a repeated key.
            /// </summary>
            INPUT_RANGE_R_C = 1,
            INPUT_RANGE_K_C1 = 11,
            INPUT_RANGE_K_C2 = 12,
            INPUT_RANGE_K_C3 = 2,
            INPUT_RANGE_K_C4 = 38,
            INPUT_RANGE_K_C5 = 36,
            INPUT_RANGE_K_C6 = 40,
            INPUT_RANGE_K_C7 = 41,
            INPUT_RANGE_K_C8 = 49,
            INPUT_RANGE_J_C1 = 13,
            INPUT_RANGE_J_C2 = 14,
            INPUT_RANGE_J_C3 = 3,
            INPUT_RANGE_J_C4 = 37,
            INPUT_RANGE_J_C5 = 42,
            INPUT_RANGE_J_C6 = 43,
            INPUT_RANGE_J_C7 = 50,
            INPUT_RANGE_T_C1 = 4,
            INPUT_RANGE_T_C2 = 21,
            INPUT_RANGE_T_C3 = 19,
            INPUT_RANGE_T_C4 = 20,
            INPUT_RANGE_T_C5 = 39,
            INPUT_RANGE_T_C6 = 45,
            INPUT_RANGE_S_C = 15,
            INPUT_RANGE_B_C = 16,
            INPUT_RANGE_E_C1 = 17,
            INPUT_RANGE_E_C2 = 18,
            INPUT_RANGE_E_C3 = 44,
            INPUT_RANGE_E_C4 = 51,
            INPUT_RANGE_N_C1 = 22,
            INPUT_RANGE_N_C2 = 52,
            INPUT_RANGE_U_C1 = 25,
            INPUT_RANGE_U_C2 = 26,
            INPUT_RANGE_U_C3 = 46,
            INPUT_RANGE_L_C1 = 27,
            INPUT_RANGE_L_C2 = 28,
            INPUT_RANGE_L_C3 = 47,
            INPUT_RANGE_L_C4 = 48,
            INPUT_RANGE_PL2_C = 23,
            INPUT_RANGE_W5RE_C = 24,
            INPUT_RANGE_PT100_C1 = 7,
            INPUT_RANGE_PT100_C2 = 8,
            INPUT_RANGE_PT100_C3 = 54,
            INPUT_RANGE_JPT100_C1 = 5,
            INPUT_RANGE_JPT100_C2 = 6,
            INPUT_RANGE_JPT100_C3 = 53,
            /// <summary>
            /// The members from here through the JPT100 entries share the second engineering-unit
            /// string in m_inputRangeEngUnit; the members above share the first.
            /// </summary>
            INPUT_RANGE_R_F = 105,
            INPUT_RANGE_K_F1 = 100,
            INPUT_RANGE_K_F2 = 101,
            INPUT_RANGE_K_F3 = 130,
            INPUT_RANGE_J_F1 = 102,
            INPUT_RANGE_J_F2 = 103,
            INPUT_RANGE_J_F3 = 104,
            INPUT_RANGE_J_F4 = 131,
            INPUT_RANGE_T_F1 = 109,
            INPUT_RANGE_T_F2 = 110,
            INPUT_RANGE_T_F3 = 132,
            INPUT_RANGE_S_F = 106,
            INPUT_RANGE_B_F = 107,
            INPUT_RANGE_E_F1 = 108,
            INPUT_RANGE_N_F = 111,
            INPUT_RANGE_U_F1 = 114,
            INPUT_RANGE_U_F2 = 115,
            INPUT_RANGE_L_F1 = 116,
            INPUT_RANGE_L_F2 = 117,
            INPUT_RANGE_PL2_F = 112,
            INPUT_RANGE_W5RE_F = 113,
            INPUT_RANGE_PT100_F1 = 141,
            INPUT_RANGE_PT100_F2 = 143,
            INPUT_RANGE_JPT100_F1 = 140,
            INPUT_RANGE_JPT100_F2 = 142,
            /// <summary>
            /// The five OTHER codes all have a lower limit of 0 and an empty engineering unit.
            /// </summary>
            INPUT_RANGE_OTHER_C1 = 201,
            INPUT_RANGE_OTHER_C2 = 202,
            INPUT_RANGE_OTHER_C3 = 203,
            INPUT_RANGE_OTHER_C4 = 204,
            INPUT_RANGE_OTHER_C5 = 205
        }

        /// <summary>
        /// 監視値構造体
        /// </summary>
        public struct ST_MONITOR_DATA
        {
            /// <summary>入力種</summary>
            public string inputRange;

            /// <summary>PV 値</summary>
            public Int16 PVValue;

            /// <summary>工学単位</summary>
            public string engUnit;

            /// <summary>小数点位置</summary>
            public int decimalPoint;

            /// <summary>エラーコード</summary>
            public UInt16 errorCode;

            /// <summary>１点入力入力値下限値</summary>
            public int onePointMin;

            /// <summary>１点入力入力値上限値</summary>
            public int onePointMax;

            /// <summary>１点入力 小数点位置</summary>
            public int onePointDecimalPoint;

            /// <summary>１点入力 入力値</summary>
            public string onePointValueStr;

            /// <summary>１点入力 有効入力値域</summary>
            public string onePointDescStr;

            /// <summary>２点入力入力値上限値</summary>
            public int twoPointMin;

            /// <summary>２点入力入力値上限値</summary>
            public int twoPointMax;
        }

        /// <summary>
        /// センサ校正(PV unitなし) 処理結果
        /// </summary>
        public enum SENSORCOMP_RESULT_TYPE
        {
            /// <summary>
            /// Returned when every step succeeded and the polled flag or status reached its
            /// expected value.
            /// </summary>
            SUCCESS,
            /// <summary>
            /// Returned as soon as any device read or write, or SetCompensationKind, reports
            /// failure. No later steps run after that.
            /// </summary>
            ERROR,
            /// <summary>
            /// Returned when all communication succeeded but the polled flag or status still read 0
            /// after the whole wait loop.
            /// </summary>
            TIME_OUT
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="handler">Cabハンドラー</param>
        public SensorCompUnit(SensorCompCabHandler handler)
        {
            // The handler is kept for every device access. Dispose calls DisposeDzClient on it and
            // clears this reference.
            m_handler = handler;

            // CreateDB returns a delegate that is invoked at once. The resulting DB supplies the
            // per-channel buffer-memory address lists, the StopMode change table and the
            // device-address conversion.
            m_unitDB = SensorCompUnitDB.CreateDB().Invoke();
        }

        /// <summary>
        /// 初期化（生成直後に呼び出し必須）
        /// </summary>
        /// <returns>成功時は true、 失敗時は false。</returns>
        /// <remarks>
        /// ProfileAccessor の初期化。
        /// ユニットハンドラーの初期化
        /// </remarks>
        public bool Initialize()
        {
            // Order matters here. The string table is created first because MakeMonitorDictionary
            // reads texts from it at the end. ReadProfileData sets m_chCount, which the StopMode
            // count check needs. On any false return the object is only partly set up, for example
            // with profile data loaded but no dictionaries.
            m_stringTable =
                Resource.StringTable.Managed.StringTable.
                CreateStringTable<SensorCompUnit>(this);

            // プロファイルから情報を取得する
            if (!ReadProfileData()) { return false; }
            else
            {
                // チャンネル数分のStopModeにアクセスするためのデータが取得できているかを確認する
                if (m_chCount != m_unitDB.StopMode.Count()) { return false; }
            }

            // チャンネル数分のStopModeの値を取得する
            m_stopModeState = new List<int>();
            // The channel count from the profile must equal the number of StopMode addresses, as
            // checked just above. This keeps m_stopModeState indexed like m_unitDB.StopMode, which
            // RestoreStopMode relies on when it uses one channel number for both.
            foreach (uint addr in m_unitDB.StopMode)
            {
                int val = 0;
                if (!ReadBufferMemoryData(addr, ref val))
                {
                    // A failed read empties the list so that no partial set of saved values
                    // remains.
                    m_stopModeState.Clear();

                    return false;
                }
                // Values are appended in the order of m_unitDB.StopMode, so position i holds the
                // value read from StopMode[i].
                m_stopModeState.Add(val);
            }

            // UI制御用の辞書配列作成
            MakeMonitorDictionary();

            return true;
        }

        /// <summary>
        /// インスタンス破棄
        /// </summary>
        /// <remarks>
        /// このインスタンスの破棄前に必ずこのメソッドを呼び出すようにしてください。
        /// </remarks>
        public void Dispose()
        {
            // ユニットハンドラーの破棄
            if (m_handler != null)
            {
                // Releases the handler's client before the reference is dropped. A second Dispose
                // call finds every checked field null and does nothing.
                m_handler.DisposeDzClient();

                m_handler = null;
            }

            // m_errorInfoの破棄
            if (m_errorInfo != null)
            {
                // Each list or dictionary is emptied and then released. A field that was never
                // created, because Initialize stopped early, is skipped by its null check.
                m_errorInfo.Clear();
                m_errorInfo = null;
            }

            if (m_alarmInfo != null)
            {
                m_alarmInfo.Clear();
                m_alarmInfo = null;
            }

            if (m_inputRangeInfo != null)
            {
                m_inputRangeInfo.Clear();
                m_inputRangeInfo = null;
            }

            if (m_rangeInfoMax != null)
            {
                m_rangeInfoMax.Clear();
                m_rangeInfoMax = null;
            }

            if (m_rangeInfoMin != null)
            {
                m_rangeInfoMin.Clear();
                m_rangeInfoMin = null;
            }

            if (m_inputRangeEngUnit != null)
            {
                m_inputRangeEngUnit.Clear();
                m_inputRangeEngUnit = null;
            }

            // ユニットDBの破棄
            if (m_unitDB != null)
            {
                // Only the reference is dropped; no dispose method is called on the DB.
                m_unitDB = null;
            }

            // m_stringTable の破棄
            if (m_stringTable != null)
            {
                // The string table is disposed last, after the dictionaries whose texts came from
                // it.
                m_stringTable.Dispose();
                m_stringTable = null;
            }
        }
        
        /// <summary>
        /// ポップアップ用辞書作成
        /// </summary>
        private void MakeMonitorDictionary()
        {
            // The four tables below each list the same 75 RANGE_VALUE codes, so a code found in
            // one is found in all. When adding a code, add it to all four, or GetMonitorData
            // returns a partly filled result for it. Texts are fetched once here, so the tables
            // keep the strings current at Initialize time.
            m_inputRangeInfo = new Dictionary<int, string>()
            {
                {(int)RANGE_VALUE.INPUT_RANGE_R_C, m_stringTable.GetString(GXW3StringID._6000004)},
                {(int)RANGE_VALUE.INPUT_RANGE_K_C1, m_stringTable.GetString(GXW3StringID._6000005)},
                {(int)RANGE_VALUE.INPUT_RANGE_K_C2, m_stringTable.GetString(GXW3StringID._6000006)},
                {(int)RANGE_VALUE.INPUT_RANGE_K_C3, m_stringTable.GetString(GXW3StringID._6000007)},
                {(int)RANGE_VALUE.INPUT_RANGE_K_C4, m_stringTable.GetString(GXW3StringID._6000008)},
                {(int)RANGE_VALUE.INPUT_RANGE_K_C5, m_stringTable.GetString(GXW3StringID._6000009)},
                {(int)RANGE_VALUE.INPUT_RANGE_K_C6, m_stringTable.GetString(GXW3StringID._6000010)},
                {(int)RANGE_VALUE.INPUT_RANGE_K_C7, m_stringTable.GetString(GXW3StringID._6000011)},
                {(int)RANGE_VALUE.INPUT_RANGE_K_C8, m_stringTable.GetString(GXW3StringID._6000012)},
                {(int)RANGE_VALUE.INPUT_RANGE_J_C1, m_stringTable.GetString(GXW3StringID._6000013)},
                {(int)RANGE_VALUE.INPUT_RANGE_J_C2, m_stringTable.GetString(GXW3StringID._6000014)},
                {(int)RANGE_VALUE.INPUT_RANGE_J_C3, m_stringTable.GetString(GXW3StringID._6000015)},
                {(int)RANGE_VALUE.INPUT_RANGE_J_C4, m_stringTable.GetString(GXW3StringID._6000016)},
                {(int)RANGE_VALUE.INPUT_RANGE_J_C5, m_stringTable.GetString(GXW3StringID._6000017)},
                {(int)RANGE_VALUE.INPUT_RANGE_J_C6, m_stringTable.GetString(GXW3StringID._6000018)},
                {(int)RANGE_VALUE.INPUT_RANGE_J_C7, m_stringTable.GetString(GXW3StringID._6000019)},
                {(int)RANGE_VALUE.INPUT_RANGE_T_C1, m_stringTable.GetString(GXW3StringID._6000020)},
                {(int)RANGE_VALUE.INPUT_RANGE_T_C2, m_stringTable.GetString(GXW3StringID._6000021)},
                {(int)RANGE_VALUE.INPUT_RANGE_T_C3, m_stringTable.GetString(GXW3StringID._6000022)},
                {(int)RANGE_VALUE.INPUT_RANGE_T_C4, m_stringTable.GetString(GXW3StringID._6000023)},
                {(int)RANGE_VALUE.INPUT_RANGE_T_C5, m_stringTable.GetString(GXW3StringID._6000024)},
                {(int)RANGE_VALUE.INPUT_RANGE_T_C6, m_stringTable.GetString(GXW3StringID._6000025)},
                {(int)RANGE_VALUE.INPUT_RANGE_S_C, m_stringTable.GetString(GXW3StringID._6000026)},
                {(int)RANGE_VALUE.INPUT_RANGE_B_C, m_stringTable.GetString(GXW3StringID._6000027)},
                {(int)RANGE_VALUE.INPUT_RANGE_E_C1, m_stringTable.GetString(GXW3StringID._6000028)},
                {(int)RANGE_VALUE.INPUT_RANGE_E_C2, m_stringTable.GetString(GXW3StringID._6000029)},
                {(int)RANGE_VALUE.INPUT_RANGE_E_C3, m_stringTable.GetString(GXW3StringID._6000030)},
                {(int)RANGE_VALUE.INPUT_RANGE_E_C4, m_stringTable.GetString(GXW3StringID._6000031)},
                {(int)RANGE_VALUE.INPUT_RANGE_N_C1, m_stringTable.GetString(GXW3StringID._6000032)},
                {(int)RANGE_VALUE.INPUT_RANGE_N_C2, m_stringTable.GetString(GXW3StringID._6000033)},
                {(int)RANGE_VALUE.INPUT_RANGE_U_C1, m_stringTable.GetString(GXW3StringID._6000034)},
                {(int)RANGE_VALUE.INPUT_RANGE_U_C2, m_stringTable.GetString(GXW3StringID._6000035)},
                {(int)RANGE_VALUE.INPUT_RANGE_U_C3, m_stringTable.GetString(GXW3StringID._6000036)},
                {(int)RANGE_VALUE.INPUT_RANGE_L_C1, m_stringTable.GetString(GXW3StringID._6000037)},
                {(int)RANGE_VALUE.INPUT_RANGE_L_C2, m_stringTable.GetString(GXW3StringID._6000038)},
                {(int)RANGE_VALUE.INPUT_RANGE_L_C3, m_stringTable.GetString(GXW3StringID._6000039)},
                {(int)RANGE_VALUE.INPUT_RANGE_L_C4, m_stringTable.GetString(GXW3StringID._6000040)},
                {(int)RANGE_VALUE.INPUT_RANGE_PL2_C, m_stringTable.GetString(GXW3StringID._6000041)},
                {(int)RANGE_VALUE.INPUT_RANGE_W5RE_C, m_stringTable.GetString(GXW3StringID._6000042)},
                {(int)RANGE_VALUE.INPUT_RANGE_PT100_C1, m_stringTable.GetString(GXW3StringID._6000064)},
                {(int)RANGE_VALUE.INPUT_RANGE_PT100_C2, m_stringTable.GetString(GXW3StringID._6000065)},
                {(int)RANGE_VALUE.INPUT_RANGE_PT100_C3, m_stringTable.GetString(GXW3StringID._6000066)},
                {(int)RANGE_VALUE.INPUT_RANGE_JPT100_C1, m_stringTable.GetString(GXW3StringID._6000067)},
                {(int)RANGE_VALUE.INPUT_RANGE_JPT100_C2, m_stringTable.GetString(GXW3StringID._6000068)},
                {(int)RANGE_VALUE.INPUT_RANGE_JPT100_C3, m_stringTable.GetString(GXW3StringID._6000069)},
                {(int)RANGE_VALUE.INPUT_RANGE_R_F, m_stringTable.GetString(GXW3StringID._6000043)},
                {(int)RANGE_VALUE.INPUT_RANGE_K_F1, m_stringTable.GetString(GXW3StringID._6000044)},
                {(int)RANGE_VALUE.INPUT_RANGE_K_F2, m_stringTable.GetString(GXW3StringID._6000045)},
                {(int)RANGE_VALUE.INPUT_RANGE_K_F3, m_stringTable.GetString(GXW3StringID._6000046)},
                {(int)RANGE_VALUE.INPUT_RANGE_J_F1, m_stringTable.GetString(GXW3StringID._6000047)},
                {(int)RANGE_VALUE.INPUT_RANGE_J_F2, m_stringTable.GetString(GXW3StringID._6000048)},
                {(int)RANGE_VALUE.INPUT_RANGE_J_F3, m_stringTable.GetString(GXW3StringID._6000049)},
                {(int)RANGE_VALUE.INPUT_RANGE_J_F4, m_stringTable.GetString(GXW3StringID._6000050)},
                {(int)RANGE_VALUE.INPUT_RANGE_T_F1, m_stringTable.GetString(GXW3StringID._6000051)},
                {(int)RANGE_VALUE.INPUT_RANGE_T_F2, m_stringTable.GetString(GXW3StringID._6000052)},
                {(int)RANGE_VALUE.INPUT_RANGE_T_F3, m_stringTable.GetString(GXW3StringID._6000053)},
                {(int)RANGE_VALUE.INPUT_RANGE_S_F, m_stringTable.GetString(GXW3StringID._6000054)},
                {(int)RANGE_VALUE.INPUT_RANGE_B_F, m_stringTable.GetString(GXW3StringID._6000055)},
                {(int)RANGE_VALUE.INPUT_RANGE_E_F1, m_stringTable.GetString(GXW3StringID._6000056)},
                {(int)RANGE_VALUE.INPUT_RANGE_N_F, m_stringTable.GetString(GXW3StringID._6000057)},
                {(int)RANGE_VALUE.INPUT_RANGE_U_F1, m_stringTable.GetString(GXW3StringID._6000058)},
                {(int)RANGE_VALUE.INPUT_RANGE_U_F2, m_stringTable.GetString(GXW3StringID._6000059)},
                {(int)RANGE_VALUE.INPUT_RANGE_L_F1, m_stringTable.GetString(GXW3StringID._6000060)},
                {(int)RANGE_VALUE.INPUT_RANGE_L_F2, m_stringTable.GetString(GXW3StringID._6000061)},
                {(int)RANGE_VALUE.INPUT_RANGE_PL2_F, m_stringTable.GetString(GXW3StringID._6000062)},
                {(int)RANGE_VALUE.INPUT_RANGE_W5RE_F, m_stringTable.GetString(GXW3StringID._6000063)},
                {(int)RANGE_VALUE.INPUT_RANGE_PT100_F1, m_stringTable.GetString(GXW3StringID._6000070)},
                {(int)RANGE_VALUE.INPUT_RANGE_PT100_F2, m_stringTable.GetString(GXW3StringID._6000071)},
                {(int)RANGE_VALUE.INPUT_RANGE_JPT100_F1, m_stringTable.GetString(GXW3StringID._6000072)},
                {(int)RANGE_VALUE.INPUT_RANGE_JPT100_F2, m_stringTable.GetString(GXW3StringID._6000073)},
                {(int)RANGE_VALUE.INPUT_RANGE_OTHER_C1, m_stringTable.GetString(GXW3StringID._6000074)},
                {(int)RANGE_VALUE.INPUT_RANGE_OTHER_C2, m_stringTable.GetString(GXW3StringID._6000075)},
                {(int)RANGE_VALUE.INPUT_RANGE_OTHER_C3, m_stringTable.GetString(GXW3StringID._6000076)},
                {(int)RANGE_VALUE.INPUT_RANGE_OTHER_C4, m_stringTable.GetString(GXW3StringID._6000077)},
                {(int)RANGE_VALUE.INPUT_RANGE_OTHER_C5, m_stringTable.GetString(GXW3StringID._6000078)}
            };

            // Upper limits per range code. GetMonitorData passes them through as twoPointMax
            // without applying the decimal point. For example, INPUT_RANGE_K_C4 (38) gives 4000.
            m_rangeInfoMax = new Dictionary<int, int>()
            {
                {(int)RANGE_VALUE.INPUT_RANGE_R_C, 1700},
                {(int)RANGE_VALUE.INPUT_RANGE_K_C1, 500},
                {(int)RANGE_VALUE.INPUT_RANGE_K_C2, 800},
                {(int)RANGE_VALUE.INPUT_RANGE_K_C3, 1300},
                {(int)RANGE_VALUE.INPUT_RANGE_K_C4, 4000},
                {(int)RANGE_VALUE.INPUT_RANGE_K_C5, 4000},
                {(int)RANGE_VALUE.INPUT_RANGE_K_C6, 5000},
                {(int)RANGE_VALUE.INPUT_RANGE_K_C7, 8000},
                {(int)RANGE_VALUE.INPUT_RANGE_K_C8, 13000},
                {(int)RANGE_VALUE.INPUT_RANGE_J_C1, 500},
                {(int)RANGE_VALUE.INPUT_RANGE_J_C2, 800},
                {(int)RANGE_VALUE.INPUT_RANGE_J_C3, 1200},
                {(int)RANGE_VALUE.INPUT_RANGE_J_C4, 4000},
                {(int)RANGE_VALUE.INPUT_RANGE_J_C5, 5000},
                {(int)RANGE_VALUE.INPUT_RANGE_J_C6, 8000},
                {(int)RANGE_VALUE.INPUT_RANGE_J_C7, 10000},
                {(int)RANGE_VALUE.INPUT_RANGE_T_C1, 400},
                {(int)RANGE_VALUE.INPUT_RANGE_T_C2, 200},
                {(int)RANGE_VALUE.INPUT_RANGE_T_C3, 200},
                {(int)RANGE_VALUE.INPUT_RANGE_T_C4, 400},
                {(int)RANGE_VALUE.INPUT_RANGE_T_C5, 4000},
                {(int)RANGE_VALUE.INPUT_RANGE_T_C6, 4000},
                {(int)RANGE_VALUE.INPUT_RANGE_S_C, 1700},
                {(int)RANGE_VALUE.INPUT_RANGE_B_C, 1800},
                {(int)RANGE_VALUE.INPUT_RANGE_E_C1, 400},
                {(int)RANGE_VALUE.INPUT_RANGE_E_C2, 1000},
                {(int)RANGE_VALUE.INPUT_RANGE_E_C3, 7000},
                {(int)RANGE_VALUE.INPUT_RANGE_E_C4, 10000},
                {(int)RANGE_VALUE.INPUT_RANGE_N_C1, 1300},
                {(int)RANGE_VALUE.INPUT_RANGE_N_C2, 10000},
                {(int)RANGE_VALUE.INPUT_RANGE_U_C1, 400},
                {(int)RANGE_VALUE.INPUT_RANGE_U_C2, 200},
                {(int)RANGE_VALUE.INPUT_RANGE_U_C3, 6000},
                {(int)RANGE_VALUE.INPUT_RANGE_L_C1, 400},
                {(int)RANGE_VALUE.INPUT_RANGE_L_C2, 900},
                {(int)RANGE_VALUE.INPUT_RANGE_L_C3, 4000},
                {(int)RANGE_VALUE.INPUT_RANGE_L_C4, 9000},
                {(int)RANGE_VALUE.INPUT_RANGE_PL2_C, 1200},
                {(int)RANGE_VALUE.INPUT_RANGE_W5RE_C, 2300},
                {(int)RANGE_VALUE.INPUT_RANGE_PT100_C1, 6000},
                {(int)RANGE_VALUE.INPUT_RANGE_PT100_C2, 2000},
                {(int)RANGE_VALUE.INPUT_RANGE_PT100_C3, 8500},
                {(int)RANGE_VALUE.INPUT_RANGE_JPT100_C1, 5000},
                {(int)RANGE_VALUE.INPUT_RANGE_JPT100_C2, 2000},
                {(int)RANGE_VALUE.INPUT_RANGE_JPT100_C3, 6400},
                {(int)RANGE_VALUE.INPUT_RANGE_R_F, 3000},
                {(int)RANGE_VALUE.INPUT_RANGE_K_F1, 1000},
                {(int)RANGE_VALUE.INPUT_RANGE_K_F2, 2400},
                {(int)RANGE_VALUE.INPUT_RANGE_K_F3, 10000},
                {(int)RANGE_VALUE.INPUT_RANGE_J_F1, 1000},
                {(int)RANGE_VALUE.INPUT_RANGE_J_F2, 1600},
                {(int)RANGE_VALUE.INPUT_RANGE_J_F3, 2100},
                {(int)RANGE_VALUE.INPUT_RANGE_J_F4, 10000},
                {(int)RANGE_VALUE.INPUT_RANGE_T_F1, 700},
                {(int)RANGE_VALUE.INPUT_RANGE_T_F2, 400},
                {(int)RANGE_VALUE.INPUT_RANGE_T_F3, 7000},
                {(int)RANGE_VALUE.INPUT_RANGE_S_F, 3000},
                {(int)RANGE_VALUE.INPUT_RANGE_B_F, 3000},
                {(int)RANGE_VALUE.INPUT_RANGE_E_F1, 1800},
                {(int)RANGE_VALUE.INPUT_RANGE_N_F, 2300},
                {(int)RANGE_VALUE.INPUT_RANGE_U_F1, 700},
                {(int)RANGE_VALUE.INPUT_RANGE_U_F2, 400},
                {(int)RANGE_VALUE.INPUT_RANGE_L_F1, 800},
                {(int)RANGE_VALUE.INPUT_RANGE_L_F2, 1600},
                {(int)RANGE_VALUE.INPUT_RANGE_PL2_F, 2300},
                {(int)RANGE_VALUE.INPUT_RANGE_W5RE_F, 3000},
                {(int)RANGE_VALUE.INPUT_RANGE_PT100_F1, 1100},
                {(int)RANGE_VALUE.INPUT_RANGE_PT100_F2, 3000},
                {(int)RANGE_VALUE.INPUT_RANGE_JPT100_F1, 900},
                {(int)RANGE_VALUE.INPUT_RANGE_JPT100_F2, 3000},
                {(int)RANGE_VALUE.INPUT_RANGE_OTHER_C1, 4000},
                {(int)RANGE_VALUE.INPUT_RANGE_OTHER_C2, 12000},
                {(int)RANGE_VALUE.INPUT_RANGE_OTHER_C3, 16000},
                {(int)RANGE_VALUE.INPUT_RANGE_OTHER_C4, 20000},
                {(int)RANGE_VALUE.INPUT_RANGE_OTHER_C5, 32000}
            };

            // Lower limits for the same keys. For example, code 38 gives -2000, so that channel's
            // two-point range is -2000 to 4000.
            m_rangeInfoMin = new Dictionary<int, int>()
            {
                {(int)RANGE_VALUE.INPUT_RANGE_R_C, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_K_C1, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_K_C2, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_K_C3, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_K_C4, -2000},
                {(int)RANGE_VALUE.INPUT_RANGE_K_C5, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_K_C6, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_K_C7, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_K_C8, -2000},
                {(int)RANGE_VALUE.INPUT_RANGE_J_C1, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_J_C2, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_J_C3, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_J_C4, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_J_C5, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_J_C6, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_J_C7, -2000},
                {(int)RANGE_VALUE.INPUT_RANGE_T_C1, -200},
                {(int)RANGE_VALUE.INPUT_RANGE_T_C2, -200},
                {(int)RANGE_VALUE.INPUT_RANGE_T_C3, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_T_C4, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_T_C5, -2000},
                {(int)RANGE_VALUE.INPUT_RANGE_T_C6, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_S_C, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_B_C, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_E_C1, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_E_C2, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_E_C3, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_E_C4, -2000},
                {(int)RANGE_VALUE.INPUT_RANGE_N_C1, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_N_C2, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_U_C1, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_U_C2, -200},
                {(int)RANGE_VALUE.INPUT_RANGE_U_C3, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_L_C1, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_L_C2, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_L_C3, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_L_C4, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_PL2_C, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_W5RE_C, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_PT100_C1, -2000},
                {(int)RANGE_VALUE.INPUT_RANGE_PT100_C2, -2000},
                {(int)RANGE_VALUE.INPUT_RANGE_PT100_C3, -2000},
                {(int)RANGE_VALUE.INPUT_RANGE_JPT100_C1, -2000},
                {(int)RANGE_VALUE.INPUT_RANGE_JPT100_C2, -2000},
                {(int)RANGE_VALUE.INPUT_RANGE_JPT100_C3, -2000},
                {(int)RANGE_VALUE.INPUT_RANGE_R_F, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_K_F1, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_K_F2, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_K_F3, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_J_F1, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_J_F2, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_J_F3, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_J_F4, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_T_F1, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_T_F2, -300},
                {(int)RANGE_VALUE.INPUT_RANGE_T_F3, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_S_F, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_B_F, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_E_F1, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_N_F, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_U_F1, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_U_F2, -300},
                {(int)RANGE_VALUE.INPUT_RANGE_L_F1, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_L_F2, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_PL2_F, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_W5RE_F, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_PT100_F1, -300},
                {(int)RANGE_VALUE.INPUT_RANGE_PT100_F2, -3000},
                {(int)RANGE_VALUE.INPUT_RANGE_JPT100_F1, -300},
                {(int)RANGE_VALUE.INPUT_RANGE_JPT100_F2, -3000},
                {(int)RANGE_VALUE.INPUT_RANGE_OTHER_C1, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_OTHER_C2, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_OTHER_C3, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_OTHER_C4, 0},
                {(int)RANGE_VALUE.INPUT_RANGE_OTHER_C5, 0}
            };

            // Each code whose name ends in _C maps to one unit string, each ending in _F maps to
            // another, and the OTHER codes get an empty string.
            m_inputRangeEngUnit = new Dictionary<int, string>()
            {
                {(int)RANGE_VALUE.INPUT_RANGE_R_C, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_K_C1, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_K_C2, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_K_C3, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_K_C4, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_K_C5, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_K_C6, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_K_C7, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_K_C8, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_J_C1, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_J_C2, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_J_C3, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_J_C4, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_J_C5, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_J_C6, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_J_C7, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_T_C1, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_T_C2, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_T_C3, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_T_C4, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_T_C5, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_T_C6, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_S_C, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_B_C, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_E_C1, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_E_C2, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_E_C3, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_E_C4, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_N_C1, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_N_C2, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_U_C1, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_U_C2, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_U_C3, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_L_C1, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_L_C2, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_L_C3, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_L_C4, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_PL2_C, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_W5RE_C, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_PT100_C1, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_PT100_C2, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_PT100_C3, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_JPT100_C1, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_JPT100_C2, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_JPT100_C3, m_stringTable.GetString(GXW3StringID._6000079)},
                {(int)RANGE_VALUE.INPUT_RANGE_R_F, m_stringTable.GetString(GXW3StringID._6000080)},
                {(int)RANGE_VALUE.INPUT_RANGE_K_F1, m_stringTable.GetString(GXW3StringID._6000080)},
                {(int)RANGE_VALUE.INPUT_RANGE_K_F2, m_stringTable.GetString(GXW3StringID._6000080)},
                {(int)RANGE_VALUE.INPUT_RANGE_K_F3, m_stringTable.GetString(GXW3StringID._6000080)},
                {(int)RANGE_VALUE.INPUT_RANGE_J_F1, m_stringTable.GetString(GXW3StringID._6000080)},
                {(int)RANGE_VALUE.INPUT_RANGE_J_F2, m_stringTable.GetString(GXW3StringID._6000080)},
                {(int)RANGE_VALUE.INPUT_RANGE_J_F3, m_stringTable.GetString(GXW3StringID._6000080)},
                {(int)RANGE_VALUE.INPUT_RANGE_J_F4, m_stringTable.GetString(GXW3StringID._6000080)},
                {(int)RANGE_VALUE.INPUT_RANGE_T_F1, m_stringTable.GetString(GXW3StringID._6000080)},
                {(int)RANGE_VALUE.INPUT_RANGE_T_F2, m_stringTable.GetString(GXW3StringID._6000080)},
                {(int)RANGE_VALUE.INPUT_RANGE_T_F3, m_stringTable.GetString(GXW3StringID._6000080)},
                {(int)RANGE_VALUE.INPUT_RANGE_S_F, m_stringTable.GetString(GXW3StringID._6000080)},
                {(int)RANGE_VALUE.INPUT_RANGE_B_F, m_stringTable.GetString(GXW3StringID._6000080)},
                {(int)RANGE_VALUE.INPUT_RANGE_E_F1, m_stringTable.GetString(GXW3StringID._6000080)},
                {(int)RANGE_VALUE.INPUT_RANGE_N_F, m_stringTable.GetString(GXW3StringID._6000080)},
                {(int)RANGE_VALUE.INPUT_RANGE_U_F1, m_stringTable.GetString(GXW3StringID._6000080)},
                {(int)RANGE_VALUE.INPUT_RANGE_U_F2, m_stringTable.GetString(GXW3StringID._6000080)},
                {(int)RANGE_VALUE.INPUT_RANGE_L_F1, m_stringTable.GetString(GXW3StringID._6000080)},
                {(int)RANGE_VALUE.INPUT_RANGE_L_F2, m_stringTable.GetString(GXW3StringID._6000080)},
                {(int)RANGE_VALUE.INPUT_RANGE_PL2_F, m_stringTable.GetString(GXW3StringID._6000080)},
                {(int)RANGE_VALUE.INPUT_RANGE_W5RE_F, m_stringTable.GetString(GXW3StringID._6000080)},
                {(int)RANGE_VALUE.INPUT_RANGE_PT100_F1, m_stringTable.GetString(GXW3StringID._6000080)},
                {(int)RANGE_VALUE.INPUT_RANGE_PT100_F2, m_stringTable.GetString(GXW3StringID._6000080)},
                {(int)RANGE_VALUE.INPUT_RANGE_JPT100_F1, m_stringTable.GetString(GXW3StringID._6000080)},
                {(int)RANGE_VALUE.INPUT_RANGE_JPT100_F2, m_stringTable.GetString(GXW3StringID._6000080)},
                {(int)RANGE_VALUE.INPUT_RANGE_OTHER_C1, ""},
                {(int)RANGE_VALUE.INPUT_RANGE_OTHER_C2, ""},
                {(int)RANGE_VALUE.INPUT_RANGE_OTHER_C3, ""},
                {(int)RANGE_VALUE.INPUT_RANGE_OTHER_C4, ""},
                {(int)RANGE_VALUE.INPUT_RANGE_OTHER_C5, ""}
            };
        }

        /// <summary>
        /// ユニットで使用するチャンネルの一覧を取得
        /// </summary>
        /// <returns>チャンネルの一覧</returns>
        public string[] GetChannelList()
        {
            // The label is read once and prefixed to 1-based numbers. With m_chCount of 4 the
            // result has four entries numbered 1 to 4, and with a count of 0 it is empty. Entry k
            // of the array corresponds to the zero-based chNo k used by the other methods.
            string chLabel = m_stringTable.GetString(Resource.StringTable.Managed.GXW3StringID._2000106);

            return Enumerable.Range(1, m_chCount).
                Select<int, string>(chNo => { return chLabel + chNo.ToString(); }).ToArray();
        }

        /// <summary>
        /// エラーコードにおける文言などの情報を取得する。
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        /// <param name="errorInfo">文言などの情報</param>
        /// <returns>true:成功, false:失敗</returns>
        /// <remarks>
        /// 詳細な結果をご確認される場合は前回RESULTにて確認してください。
        /// </remarks>
        public bool GetErrorInfo(int errorCode, ref ST_ERROR_INFO errorInfo)
        {
            // Linear search of the profile error table. The first entry with a matching iErrorCode
            // is copied into errorInfo. When none matches, errorInfo keeps the caller's value and
            // false is returned.
            bool ret = false;

            foreach (ST_ERROR_INFO info in m_errorInfo)
            {
                if (errorCode == info.iErrorCode)
                {
                    errorInfo = info;
                    ret = true;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// アラームコードにおける文言などの情報を取得する。
        /// </summary>
        /// <param name="alarmCode">アラームコード</param>
        /// <param name="alarmInfo">文言などの情報</param>
        /// <returns>true:成功, false:失敗</returns>
        /// <remarks>
        /// 詳細な結果をご確認される場合は前回RESULTにて確認してください。
        /// </remarks>
        public bool GetAlarmInfo(int alarmCode, ref ST_ALARM_INFO alarmInfo)
        {
            // Same search over the alarm table, matched on iAlarmCode. With duplicate codes the
            // earliest entry wins, and on no match alarmInfo is left unchanged.
            bool ret = false;

            foreach (ST_ALARM_INFO info in m_alarmInfo)
            {
                if (alarmCode == info.iAlarmCode)
                {
                    alarmInfo = info;
                    ret = true;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// 入力レンジの最大値、最小値を取得する。
        /// </summary>
        /// <param name="inputRange">入力種類</param>
        /// <param name="val">入力レンジ最大値、最小値</param>
        /// <returns>true:成功, false:失敗</returns>
        private bool GetRangeInfo(int inputRange, ref int[] val)
        {
            // val must have at least two elements: index 0 receives the maximum and index 1 the
            // minimum. GetMonitorData applies Max and Min to the array, so the order does not
            // matter there.
            if (!m_rangeInfoMax.ContainsKey(inputRange))
            {
                return false;
            }

            // When the code is present in the maximum table but not the minimum table, val[0] is
            // written before false is returned.
            val[0] = m_rangeInfoMax[inputRange];

            if (!m_rangeInfoMin.ContainsKey(inputRange))
            {
                return false;
            }

            val[1] = m_rangeInfoMin[inputRange];

            return true;
        }

        /// <summary>
        /// 入力レンジを取得する。
        /// </summary>
        /// <param name="inputRange">入力種類</param>
        /// <param name="val">入力種類のレンジ</param>
        /// <returns>true:成功, false:失敗</returns>
        private bool GetInputRangeInfo(int inputRange, ref string val)
        {
            // An unknown code leaves val unchanged. GetMonitorData starts it as an empty string
            // and does not use the return value.
            if (!m_inputRangeInfo.ContainsKey(inputRange))
            {
                return false;
            }
            val = m_inputRangeInfo[inputRange];

            return true;
        }

        /// <summary>
        /// 入力レンジの工学単位を取得する。
        /// </summary>
        /// <param name="inputRange">入力種類</param>
        /// <param name="val">入力種類の工学単位</param>
        /// <returns>true:成功, false:失敗</returns>
        private bool GetInputRangeEngUnit(int inputRange, ref string val)
        {
            // Same pattern for the unit text. The OTHER codes succeed but yield an empty string.
            if (!m_inputRangeEngUnit.ContainsKey(inputRange))
            {
                return false;
            }
            val = m_inputRangeEngUnit[inputRange];

            return true;
        }

        /// <summary>
        /// 監視を開始する。
        /// </summary>
        /// <returns>true:成功, false:失敗</returns>
        /// <remarks>
        /// 監視を行う前に必ず呼び出すこと。
        /// </remarks>
        public bool StartMonitor()
        {
            // Devices are added channel by channel as input range, PV and decimal point, and then
            // error code and control mode once at the end. GetMonitorData relies on this exact
            // order; with 4 channels the list holds 14 devices.
            List<string> listDevice = new List<string>();
            // Start I/O is read once, so every device string in the list uses the same base.
            UInt16 unitNo = m_handler.GetStartIO();

            string device = "";

            // ダウンロードする変数をリストに追加
            for (int i = 0; i < m_chCount; i++)
            {
                // レンジ： EN
                device = m_unitDB.GetDeviceAddr(unitNo, m_unitDB.InputRange[i]);
                listDevice.Add(device);

                // PV： EN
                device = m_unitDB.GetDeviceAddr(unitNo, m_unitDB.PVValue[i]);
                listDevice.Add(device);

                // 小数点： EN
                device = m_unitDB.GetDeviceAddr(unitNo, m_unitDB.DecimalPoint[i]);
                listDevice.Add(device);
            }

            // エラーコード：EN
            device = m_unitDB.GetDeviceAddr(unitNo, m_unitDB.ErrorCode);
            // The error code is second to last. GetMonitorData finds it at Count - 1 plus
            // ERROR_CODE (-1).
            listDevice.Add(device);

            // 操作モード：EN
            device = m_unitDB.GetDeviceAddr(unitNo, m_unitDB.ControlMode);
            // The control mode is last, where GetMonitorData reads it with Last().
            listDevice.Add(device);

            // 監視開始
            if (!m_handler.StartMonitor(listDevice, MONITOR_MS)) { return false; }

            return true;
        }

        /// <summary>
        /// 監視を終了する。
        /// </summary>
        /// <remarks>
        /// 画面を閉じる前に必ず呼び出すこと。
        /// </remarks>
        public void StopMonitor()
        {
            // 監視終了
            m_handler.StopMonitor();
        }

        /// <summary>
        /// 監視値を取得する
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="val">監視値</param>
        /// <returns>true:成功, false:失敗</returns>
        public bool GetMonitorData(int chNo, ref ST_MONITOR_DATA val)
        {
            // Reads the latest values for the devices registered by StartMonitor. When this read
            // fails, nothing is written to val.
            List<UInt16> values = new List<UInt16>();
            if (!m_handler.ReadRandomDeviceData(ref values))
            {
                return false;
            }

            // 先頭インデックス
            int enumTotalNum = Enum.GetValues(typeof(MONITOR_DATA_KIND)).Length;
            // The stride is the MONITOR_DATA_KIND member count, 3, and chNo is zero-based. For
            // example, chNo 2 starts at index 6 and reads range at 6, PV at 7 and decimal point at
            // 8. A chNo outside 0 to m_chCount - 1 makes the list indexer throw
            // ArgumentOutOfRangeException.
            int headIndex = chNo * enumTotalNum;

            // 小数点ベース(エラーコード・操作モードがたされるのでー1)
            int requestDataTotalNum = values.Count() - 1;

            UInt16 inputRange = values[headIndex + (int)MONITOR_DATA_KIND.INPUT_RANGE];
            UInt16 pvValue = values[headIndex + (int)MONITOR_DATA_KIND.PV_VALUE];
            UInt16 decimalPoint = values[headIndex + (int)MONITOR_DATA_KIND.DECIMAL_POINT];

            // With 4 channels, values.Count is 14 and requestDataTotalNum is 13. Adding ERROR_CODE
            // (-1) selects index 12, the error-code device that StartMonitor added second to last.
            UInt16 errorCode = values[requestDataTotalNum + (int)MONITOR_DATA_ALL_KIND.ERROR_CODE];

            // 操作モード： EN
            UInt16 conrolMode = values.Last();

            // 監視値に置き換える
            string inputRangeStr = "";
            // The three lookup results are not checked. An unknown range code leaves both strings
            // empty and rangeArray at {0, 0}, so both two-point limits become 0.
            GetInputRangeInfo(inputRange, ref inputRangeStr);
            string engUnit = "";
            GetInputRangeEngUnit(inputRange, ref engUnit);

            int[] rangeArray = new int[2];
            GetRangeInfo(inputRange, ref rangeArray);

            // 監視値に入れて戻す
            val.inputRange = inputRangeStr;
            // In the default unchecked context the raw 16-bit word is reinterpreted as signed, so
            // 0xFFFF becomes -1 and 0x8000 becomes -32768.
            val.PVValue = (Int16)pvValue;
            val.engUnit = engUnit;
            // The decimal point is copied as read. It is not applied to PVValue or to the range
            // limits here.
            val.decimalPoint = decimalPoint;
            val.errorCode = errorCode;

            // １点入力
            val.onePointMax = ONEPOINT_INPUT_VALUE_MAX;
            // The one-point limits are fixed constants, -5000 to 5000 with 2 decimal places, and
            // do not depend on the channel's range code. The value and description texts are also
            // fixed strings.
            val.onePointMin = ONEPOINT_INPUT_VALUE_MIN;
            val.onePointDecimalPoint = COMP_DECIMALPOINT;
            val.onePointValueStr = m_stringTable.GetString(Resource.StringTable.Managed.GXW3StringID._2000020);
            val.onePointDescStr = m_stringTable.GetString(Resource.StringTable.Managed.GXW3StringID._2000022);

            // 2点入力
            val.twoPointMax = rangeArray.Max();
            // Max and Min over the two-element array give the limits whichever index holds which.
            // For range code 38 this yields twoPointMax 4000 and twoPointMin -2000.
            val.twoPointMin = rangeArray.Min();

            return true;
        }

        /// <summary>
        /// ユニット名称を取得する。
        /// </summary>
        /// <returns>ユニット名称</returns>
        public string GetUnitName()
        {
            // Delegates to the handler. ReadProfileData uses the same name to initialise the
            // profile accessor.
            return m_handler.GetUnitName();
        }

        /// <summary>
        /// 先頭アドレスを取得する。
        /// </summary>
        /// <returns>先頭アドレス</returns>
        public UInt16 GetStartIO()
        {
            // Start I/O from the handler. Every device address string in this class is built
            // relative to it.
            return m_handler.GetStartIO();
        }

        /// <summary>
        /// 設定操作モード状態を取得
        /// </summary>
        /// <param name="statusKind">設定モードの状態</param>
        /// <returns>true:成功, false:失敗</returns>
        /// <remarks>
        /// 設定操作モードの状態をON/OFFで取得する
        /// </remarks>
        public bool GetSettingOperationModeStatus(ref SensorCompUnitDB.ON_OFF statusKind)
        {
            // 操作モードの取得
            if (!ReadPcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.SETTING_OPERATION_MODE_STATUS, ref statusKind))
            {
                // ReadPcOneDeviceData updates statusKind only after a successful read, so on
                // failure the caller's value is kept.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 補正種別を取得する
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="val">補正種別</param>
        public bool GetCompensationKind(
            int chNo, ref int val)
        {
            // CompensationKindは全チャンネルのデータが合わさったかたちの取得となるため、
            // 搭載しているチャンネル数関係なく番地を指定する
            // N/32でなく今は１番地のみ指定している。
            uint realAddr = 0;

            // Only the first CompensationKind address is read. Each channel has a 4-bit field in
            // that word, with channel chNo at bits chNo*4 to chNo*4+3.
            realAddr = m_unitDB.CompensationKind.First();

            // CHごとの情報に切り出し
            if (!ReadBufferMemoryData(realAddr, ref val))
            {
                return false;
            }

            // 一旦uintに直し後、シフトする
            UInt32 compensationKind = Convert.ToUInt32(val);

            //  CHの該当箇所を切り出し
            compensationKind = (compensationKind >> (chNo * 4)) & (UInt32)0x0F;

            // 結果をvalに
            val = (int)compensationKind;

            // Example: a read of 0x0010 with chNo 1 gives (0x0010 >> 4) & 0x0F = 1, and with chNo
            // 0 gives 0. SetCompensationKind writes 1 into the field for POINT2 and 0 for other
            // kinds. A negative read value would make Convert.ToUInt32 throw OverflowException.
            return true;
        }

        /// <summary>
        /// 補正値を取得する
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="val">補正値</param>
        public bool GetCompensationValue(
            int chNo, ref int val)
        {
             // uiAddr + m_fixCh(0,4,8,12)番地を指定する。
            uint realAddr = m_unitDB.Compensation[chNo];
            // Compensation is indexed by the zero-based chNo, and val receives the raw word with
            // no scaling. ExecSensorCompensation writes to this same address.
            if (!ReadBufferMemoryData(realAddr, ref val))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// オフセット値を取得する
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="val">オフセット値</param>
        public bool GetOffsetValue(
            int chNo, ref int val)
        {
            // uiAddr + m_fixCh(0,4,8,12)番地を指定する。
            uint realAddr = m_unitDB.Offset[chNo];
            // Reads the same Offset address that ExecOffsetSetting writes, returning the raw word.
            if (!ReadBufferMemoryData(realAddr, ref val))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ゲイン値を取得する
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="val">ゲイン値</param>
        public bool GetGainValue(
            int chNo, ref int val)
        {
            // uiAddr + m_fixCh(0,4,8,12)番地を指定する。
            uint realAddr = m_unitDB.Gain[chNo];
            // Reads the same Gain address that ExecGainSetting writes, returning the raw word.
            if (!ReadBufferMemoryData(realAddr, ref val))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 設定操作モードへ変更
        /// </summary>
        /// <returns>true:成功, false:失敗</returns>
        /// <remarks>
        /// 設定値変更/再登録が必要なときのみ設定操作モードへ移行する
        /// </remarks>
        public bool ChangeToSettingMode()
        {
            // 操作モードの変更
            if (!WritePcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.SETTING_OPERATION_MODE_COMMAND, SensorCompUnitDB.ON_OFF.OFF))
            {
                // Writing OFF to the setting-operation-mode command starts the switch. The loop
                // below then waits for the status bit to read 0.
                return false;
            }

            // チェックソフトにて3秒待ってるので同じ条件にする。
            // BIT確認
            SensorCompUnitDB.ON_OFF modeStatus = SensorCompUnitDB.ON_OFF.ON;
            // The loop runs SLEEP_LOOP_NUM + 1 = 51 times and sleeps 100 ms before each read, so
            // on timeout the sleeps alone total 5.1 seconds. The calling thread is blocked for the
            // whole wait. The literal 0 compares against the enum's zero value.
            for (int retu = 0; retu <= SLEEP_LOOP_NUM; retu++)
            {
                Thread.Sleep(SLEEP_MS);

                if (!ReadPcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.SETTING_OPERATION_MODE_STATUS, ref modeStatus))
                {
                    return false;
                }

                if (0 == modeStatus)
                {
                    break;
                }
            }

            // Only a status still ON counts as failure. In that case the StopMode words are not
            // read or changed.
            if (SensorCompUnitDB.ON_OFF.ON == modeStatus)
            {
                return false;
            }

            // 各チャンネルの断線時リレー動作指定モードを元に戻せるよう
            // 各StopModeの番地の現在値を保存しておく
            m_stopModeState.Clear();
            // The saved values are taken again on each entry to setting mode, replacing those from
            // Initialize. RestoreStopMode therefore writes back the values current just before
            // this switch, and they are saved before any word is forced to 1.
            foreach (uint addr in m_unitDB.StopMode)
            {
                int val = 0;
                if (!ReadBufferMemoryData(addr, ref val))
                {
                    // On a failed read the saved list is left empty while the unit has already
                    // switched mode.
                    m_stopModeState.Clear();

                    return false;
                }
                m_stopModeState.Add(val);
            }

            // 各チャンネルの断線時リレー動作指定モードを「監視優先」に変更する。
            if (!ChangeStopModeToMonitor())
            {
                // If forcing stops part way, some StopMode words may already be 1; the list saved
                // above still holds their earlier values.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 操作モードへ変更
        /// </summary>
        /// <returns>true:成功, false:失敗</returns>
        /// <remarks>
        /// 設定操作モードから元の操作モードへ戻す時に、使用する。
        /// </remarks>
        public bool ChangeToOperationMode()
        {
            // 各チャンネルの断線時リレー動作指定モードを元に戻す
            if (!RestoreStopMode())
            {
                // StopMode words are restored while still in setting mode, before the mode command
                // is written. If restoring fails, the mode command is not written.
                return false;
            }

            // 操作モードの変更
            if (!WritePcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.SETTING_OPERATION_MODE_COMMAND, SensorCompUnitDB.ON_OFF.ON))
            {
                return false;
            }

            // チェックソフトにて3秒待ってるので同じ条件にする。
            // BIT確認
            SensorCompUnitDB.ON_OFF modeStatus = SensorCompUnitDB.ON_OFF.OFF;
            // Mirror of ChangeToSettingMode: after writing ON, it waits up to 51 polls of 100 ms
            // for the status to become ON, and fails if the status still reads 0.
            for (int retu = 0; retu <= SLEEP_LOOP_NUM; retu++)
            {
                Thread.Sleep(SLEEP_MS);

                if (!ReadPcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.SETTING_OPERATION_MODE_STATUS, ref modeStatus))
                {
                    return false;
                }

                if (SensorCompUnitDB.ON_OFF.ON == modeStatus)
                {
                    break;
                }
            }


            if (0 == modeStatus)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// エラー解除
        /// </summary>
        /// <returns>true:成功, false:失敗</returns>
        /// <remarks>
        /// 実施要領書に記載される「エラー解除」操作を行う。
        /// </remarks>
        public bool ClearError()
        {
            // The reset command is written OFF and then ON, so the bit changes from OFF to ON even
            // if an earlier call left it ON.
            if (!WritePcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.ERROR_RESET_COMMAND, SensorCompUnitDB.ON_OFF.OFF))
            {
                return false;
            }

            if (!WritePcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.ERROR_RESET_COMMAND, SensorCompUnitDB.ON_OFF.ON))
            {
                return false;
            }

            // チェックソフトにて3秒待ってるので同じ条件にする。
            // BIT確認
            SensorCompUnitDB.ON_OFF errorFlag = SensorCompUnitDB.ON_OFF.ON;
            // Waits up to 51 polls of 100 ms for ERROR_FLAG to read 0. The result does not depend
            // on whether the flag cleared: after the loop the command is set back to OFF and true
            // is returned, so only communication failures give false.
            for (int retu = 0; retu <= SLEEP_LOOP_NUM; retu++)
            {
                Thread.Sleep(SLEEP_MS);

                if (!ReadPcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.ERROR_FLAG, ref errorFlag))
                {
                    return false;
                }

                if (0 == errorFlag)
                {
                    break;
                }
            }

            // Leaving the reset command OFF means the next ClearError again produces an OFF-to-ON
            // change.
            if (!WritePcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.ERROR_RESET_COMMAND, SensorCompUnitDB.ON_OFF.OFF))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// センサ補正実行
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="compensationValue">補正値</param>
        /// <returns>処理結果</returns>
        public SENSORCOMP_RESULT_TYPE ExecSensorCompensation(int chNo, int compensationValue)
        {
            // Selects one-point compensation in this channel's field of the shared
            // CompensationKind word before the value is written. The value then goes to
            // Compensation[chNo], and the result of ExecSettingChangeCommand is returned as is.
            if (!SetCompensationKind(chNo, SensorCompUnitDB.COMPRNSATION_KIND.POINT1))
            {
                return SENSORCOMP_RESULT_TYPE.ERROR;
            }

            // uiAddr + m_adjusPoint1ValueCH番地を指定
            if (!WriteBufferMemoryData(m_unitDB.Compensation[chNo], compensationValue))
            {
                return SENSORCOMP_RESULT_TYPE.ERROR;
            }

            // 現在設定変更動作
            return ExecSettingChangeCommand();
        }

        /// <summary>
        /// オフセット設定
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="offsetValue">オフセット値</param>
        /// <returns>処理結果</returns>
        public SENSORCOMP_RESULT_TYPE ExecOffsetSetting(int chNo, int offsetValue)
        {
            // Offset and gain use two-point compensation. This writes the offset value, sets
            // OffsetLatchCommand to 0 and then 1, and waits for OffsetLatchStatus to read 1.
            if (!SetCompensationKind(chNo, SensorCompUnitDB.COMPRNSATION_KIND.POINT2))
            {
                return SENSORCOMP_RESULT_TYPE.ERROR;
            }

            // uiAddr + m_cfDataOffsetCH番地を指定
            if (!WriteBufferMemoryData(m_unitDB.Offset[chNo], offsetValue))
            {
                return SENSORCOMP_RESULT_TYPE.ERROR;
            }

            // Writing 0 first ensures the command goes from 0 to 1 even if a previous call left it
            // at 1.
            if (!WriteBufferMemoryData(m_unitDB.OffsetLatchCommand[chNo], 0))
            {
                return SENSORCOMP_RESULT_TYPE.ERROR;
            }

            if (!WriteBufferMemoryData(m_unitDB.OffsetLatchCommand[chNo], 1))
            {
                return SENSORCOMP_RESULT_TYPE.ERROR;
            }

            // オフセット値取り込み開始後、オフセット値取り込みステータスがONになるまで待つ。
            int val = 0;
            // Up to 51 polls of 100 ms. val keeps the last status read, and that value decides the
            // result below.
            for (int retu = 0; retu <= SLEEP_LOOP_NUM; retu++)
            {
                Thread.Sleep(SLEEP_MS);

                if (!ReadBufferMemoryData(m_unitDB.OffsetLatchStatus[chNo], ref val))
                {
                    return SENSORCOMP_RESULT_TYPE.ERROR;
                }

                if (1 == val)
                {
                    break;
                }
            }

            // オフセット値取り込み終了待ち
            if (!WriteBufferMemoryData(m_unitDB.OffsetLatchCommand[chNo], 0))
            {
                return SENSORCOMP_RESULT_TYPE.ERROR;
            }

            // The latch command is already back at 0 whether or not the status arrived. Only a
            // final status of 0 gives TIME_OUT.
            if (val == 0)
            {
                return SENSORCOMP_RESULT_TYPE.TIME_OUT;
            }
            else
            {
                return SENSORCOMP_RESULT_TYPE.SUCCESS;
            }
        }

        /// <summary>
        /// ゲイン設定
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="gainValue">ゲイン値</param>
        /// <returns>処理結果</returns>
        public SENSORCOMP_RESULT_TYPE ExecGainSetting(int chNo, int gainValue)
        {
            // Same sequence as ExecOffsetSetting, applied to Gain, GainLatchCommand and
            // GainLatchStatus.
            if (!SetCompensationKind(chNo, SensorCompUnitDB.COMPRNSATION_KIND.POINT2))
            {
                return SENSORCOMP_RESULT_TYPE.ERROR;
            }

            // uiAddr + m_uiGainCH番地を指定
            if (!WriteBufferMemoryData(m_unitDB.Gain[chNo], gainValue))
            {
                return SENSORCOMP_RESULT_TYPE.ERROR;
            }
            
            // Writing 0 and then 1 gives the latch command a fresh 0-to-1 change.
            if (!WriteBufferMemoryData(m_unitDB.GainLatchCommand[chNo], 0))
            {
                return SENSORCOMP_RESULT_TYPE.ERROR;
            }

            if (!WriteBufferMemoryData(m_unitDB.GainLatchCommand[chNo], 1))
            {
                return SENSORCOMP_RESULT_TYPE.ERROR;
            }

            // ゲイン値取り込み開始
            int val = 0;
            for (int retu = 0; retu <= SLEEP_LOOP_NUM; retu++)
            {
                Thread.Sleep(SLEEP_MS);

                if (!ReadBufferMemoryData(m_unitDB.GainLatchStatus[chNo], ref val))
                {
                    return SENSORCOMP_RESULT_TYPE.ERROR;
                }

                if (1 == val)
                {
                    break;
                }
            }

            // ゲイン値取り込み終了待ち
            if (!WriteBufferMemoryData(m_unitDB.GainLatchCommand[chNo], 0))
            {
                return SENSORCOMP_RESULT_TYPE.ERROR;
            }

            // Only a final status of 0 is TIME_OUT; the command has already been returned to 0
            // above.
            if (val == 0)
            {
                return SENSORCOMP_RESULT_TYPE.TIME_OUT;
            }
            else
            {
                return SENSORCOMP_RESULT_TYPE.SUCCESS;
            }
        }

        /// <summary>
        /// 補正確定
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <returns>処理結果</returns>
        public SENSORCOMP_RESULT_TYPE ExecFixSetting(int chNo)
        {
            // Sets the channel's field to POINT2 again and then issues the setting change command.
            // Offset and gain written earlier stay in their buffer-memory addresses.
            if (!SetCompensationKind(chNo, SensorCompUnitDB.COMPRNSATION_KIND.POINT2))
            {
                return SENSORCOMP_RESULT_TYPE.ERROR;
            }

            // 現在設定変更動作
            return ExecSettingChangeCommand();
        }

        /// <summary>
        /// 登録実行
        /// </summary>
        /// <returns>処理結果</returns>
        /// <remarks>
        /// 操作モードに変更して設定値を保証することも行うこと。
        /// </remarks>
        public SENSORCOMP_RESULT_TYPE ExecRegistration()
        {
            // 各チャンネルの断線時リレー動作指定モードを元に戻すことをわすれないようにすること。
            if (!RestoreStopMode())
            {
                // StopMode words are restored first, so the backup below runs with the saved
                // values rather than the forced 1s. This method does not change the operation
                // mode, so they are forced back to 1 after the backup.
                return SENSORCOMP_RESULT_TYPE.ERROR;
            }

            // This clearing write's result is not used; only the following ON write is checked.
            WritePcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.SETTING_VALUE_BUCKUP_COMMAND, SensorCompUnitDB.ON_OFF.OFF); // クリア。

            if (!WritePcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.SETTING_VALUE_BUCKUP_COMMAND, SensorCompUnitDB.ON_OFF.ON))
            {
                return SENSORCOMP_RESULT_TYPE.ERROR;
            }

            SensorCompUnitDB.ON_OFF val = SensorCompUnitDB.ON_OFF.OFF;
            // The backup gets a longer wait of SLEEP_BACKUP_LOOP_NUM + 1 = 201 polls at 100 ms, so
            // on timeout the sleeps total 20.1 seconds.
            for (int retu = 0; retu <= SLEEP_BACKUP_LOOP_NUM; retu++)
            {
                Thread.Sleep(SLEEP_MS);

                if (!ReadPcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.SETTING_VALUE_BUCKUP_COMPLETION_FLAG, ref val))
                {
                    return SENSORCOMP_RESULT_TYPE.ERROR;
                }

                if (SensorCompUnitDB.ON_OFF.ON == val)
                {
                    break;
                }
            }

            // The command is returned to OFF and StopMode is forced again before a timeout is
            // reported, so a TIME_OUT still leaves the listed words at 1.
            if (!WritePcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.SETTING_VALUE_BUCKUP_COMMAND, SensorCompUnitDB.ON_OFF.OFF))
            {
                return SENSORCOMP_RESULT_TYPE.ERROR;
            }

            // 各チャンネルの断線時リレー動作指定を監視優先に変更することを忘れないようにすること
            if (!ChangeStopModeToMonitor())
            {
                return SENSORCOMP_RESULT_TYPE.ERROR;
            }

            // TIME_OUT when the completion flag still reads 0 after the wait.
            if (0 == val)
            {
                return SENSORCOMP_RESULT_TYPE.TIME_OUT;
            }
            else
            {
                return SENSORCOMP_RESULT_TYPE.SUCCESS;
            }
        }

        /// <summary>
        /// 設定値変更動作
        /// </summary>
        /// <returns>処理結果</returns>
        private SENSORCOMP_RESULT_TYPE ExecSettingChangeCommand()
        {
            // Shared by ExecSensorCompensation and ExecFixSetting. SETTING_CHANGE_COMMAND is
            // written OFF then ON, the completion flag is polled up to 51 times at 100 ms, and the
            // command is set back to OFF before the result is chosen.
            if (!WritePcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.SETTING_CHANGE_COMMAND, SensorCompUnitDB.ON_OFF.OFF))
            {
                return SENSORCOMP_RESULT_TYPE.ERROR;
            }

            if (!WritePcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.SETTING_CHANGE_COMMAND, SensorCompUnitDB.ON_OFF.ON))
            {
                return SENSORCOMP_RESULT_TYPE.ERROR;
            }

            SensorCompUnitDB.ON_OFF val = SensorCompUnitDB.ON_OFF.OFF;
            for (int retu = 0; retu <= SLEEP_LOOP_NUM; retu++)
            {
                Thread.Sleep(SLEEP_MS);

                if (!ReadPcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.SETTING_CHANGE_COMPLETION_FLAG, ref val))
                {
                    return SENSORCOMP_RESULT_TYPE.ERROR;
                }

                if (SensorCompUnitDB.ON_OFF.ON == val)
                {
                    break;
                }
            }

            if (!WritePcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.SETTING_CHANGE_COMMAND, SensorCompUnitDB.ON_OFF.OFF))
            {
                return SENSORCOMP_RESULT_TYPE.ERROR;
            }

            // A completion flag of 0 after the loop gives TIME_OUT; any earlier failed write or
            // read has already returned ERROR.
            if (0 == val)
            {
                return SENSORCOMP_RESULT_TYPE.TIME_OUT;
            }
            else
            {
                return SENSORCOMP_RESULT_TYPE.SUCCESS;
            }
        }

        /// <summary>
        /// 補正種別を設定する。CH1～CH16、CH17～CH32の2ワード分まとめて設定
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="kind">１点補正or2点補正</param>
        /// <returns>true:成功, false:失敗</returns>
        private bool SetCompensationKind(int chNo, SensorCompUnitDB.COMPRNSATION_KIND kind)
        {
            // Read-modify-write of the first CompensationKind word: only chNo's 4-bit field
            // changes, and the other channels' fields keep their read values.
            uint realAddr = 0;
            int val = 0;

            realAddr = m_unitDB.CompensationKind.First();

            if (!ReadBufferMemoryData(realAddr, ref val))
            {
                return false;
            }

            // CH1（3～0bit）
            UInt32 compensationKind = Convert.ToUInt32(val);
            // The mask clears the channel's field and keeps the low 16 bits; for chNo 1 it is
            // 0xFFFF - 0x00F0 = 0xFF0F. A read of 0x0011 becomes 0x0001. POINT2 then sets bit 4,
            // giving 0x0011, while any other kind leaves 0x0001.
            compensationKind = compensationKind & (0xFFFFu - (0xFu << chNo*4));

            if (SensorCompUnitDB.COMPRNSATION_KIND.POINT2 == kind)
            {
                compensationKind |= ((UInt32)0x1 << chNo*4);
            }

            val = Convert.ToInt32(compensationKind);

            if (!WriteBufferMemoryData(realAddr, val))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Stopモードを現在の操作モードで「SM_NORMAL_OPERATION_REC」以外であった場合、
        /// 「監視優先」に書き換える
        /// メソッド自体はStopModeを書き換えるだけに留め、変更対象のモードかどうかは外で判断する
        /// </summary>
        private bool ChangeStopModeToMonitor()
        {
            // The current control mode number is read from buffer memory on each call and selects
            // which channel indices to force. A mode number absent from
            // TAGET_STOP_MODE_CHANGE_LIST makes the call fail before anything is written.
            int humModeNo = 0;
            if (!ReadBufferMemoryData(m_unitDB.ControlMode, ref humModeNo))
            {
                return false;
            }

            // 操作モードで判定し、ねらいの値のみ入る配列作成
            if (!m_unitDB.TAGET_STOP_MODE_CHANGE_LIST.ContainsKey(humModeNo))
            {
                return false;
            }

            // 指定の断線時リレー動作を1(監視優先)に変更する
            foreach (int no in m_unitDB.TAGET_STOP_MODE_CHANGE_LIST[humModeNo])
            {
                // Each listed number indexes StopMode. The loop stops at the first failed write,
                // so channels earlier in the list may already be 1.
                if (!WriteBufferMemoryData(m_unitDB.StopMode[no], 1))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Stopモードを初期化の時保存しておいた値に戻す
        /// </summary>
        private bool RestoreStopMode()
        {
            // The mode is read again now, so the restored channels match the ones forced earlier
            // only if the control mode has not changed since ChangeStopModeToMonitor ran.
            int humModeNo = 0;
            if (!ReadBufferMemoryData(m_unitDB.ControlMode, ref humModeNo))
            {
                return false;
            }

            // 操作モードで判定し、ねらいの値のみ入る配列作成
            if (!m_unitDB.TAGET_STOP_MODE_CHANGE_LIST.ContainsKey(humModeNo))
            {
                return false;
            }

            // 指定の断線時リレー動作を保存しておいた値に戻す
            foreach (int no in m_unitDB.TAGET_STOP_MODE_CHANGE_LIST[humModeNo])
            {
                // m_stopModeState[no] must exist, which holds once Initialize or
                // ChangeToSettingMode has completed its save. The same index is used for the
                // address list and the saved values.
                if (!WriteBufferMemoryData(m_unitDB.StopMode[no], m_stopModeState[no]))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// プロファイルデータを読み込んで内部に設定する。
        /// </summary>
        /// <returns>true:成功, false:失敗</returns>
        private bool ReadProfileData()
        {
            // The accessor is created for each call and disposed by the using block, including on
            // every early return.
            using (IProfileAccessor profileAccessor = new ProfileAccessor())
            {
                string unitName = m_handler.GetUnitName();

                // プロファイルにおける初期化
                if (!profileAccessor.Initialize(unitName))
                {
                    return false;
                }

                // チャンネル数の取得
                int chCount = 0;
                if (!profileAccessor.GetChannelCount(ref chCount))
                {
                    return false;
                }
                // m_chCount is set before the tables are read, so it stays set even if a later
                // step fails.
                m_chCount = chCount;

                // エラーコード取得
                m_errorInfo = new List<ST_ERROR_INFO>();
                // A fresh list is created before each read and passed by ref. The field holds
                // whatever list the call left, even when it returns false.
                if (!profileAccessor.GetErrorInfo(ref m_errorInfo))
                {
                    return false;
                }

                // ALMコード取得
                m_alarmInfo = new List<ST_ALARM_INFO>();
                if (!profileAccessor.GetAlarmInfo(ref m_alarmInfo))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// ユニットにデータを書き込む。
        /// </summary>
        /// <param name="type">設定種</param>
        /// <param name="onOff">書き込むデータ</param>
        /// <returns>true:成功, false:失敗</returns>
        private bool WritePcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE type, SensorCompUnitDB.ON_OFF onOff)
        {
            string addr = "";

            // This overload takes the operation type first and the start I/O second, the reverse
            // of the buffer-memory overload used below.
            addr = m_unitDB.GetDeviceAddr(type, m_handler.GetStartIO());

            // The ON_OFF value is cast to UInt32 and written as the device value.
            if (!m_handler.WritePcOneDeviceData(addr, (UInt32)onOff))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ユニットからデータを読み込む。
        /// </summary>
        /// <param name="type">設定種</param>
        /// <param name="onOff">読み込んだデータ</param>
        /// <returns>true:成功, false:失敗</returns>
        private bool ReadPcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE type, ref SensorCompUnitDB.ON_OFF onOff)
        {
            string addr = m_unitDB.GetDeviceAddr(type, m_handler.GetStartIO());
            // val is seeded with the incoming value, and onOff is updated only after a successful
            // read, so on failure the caller's value is kept.
            UInt32 val = (UInt32)onOff;
            if (!m_handler.ReadPcOneDeviceData(addr, ref val))
            {
                return false;
            }
            // Any value read is cast to ON_OFF even if it matches no named member. Callers compare
            // it against ON or 0.
            onOff = (SensorCompUnitDB.ON_OFF)val;

            return true;
        }

        /// <summary>
        /// ユニットにバッファメモリデータを書き込む。
        /// </summary>
        /// <param name="realAddr">設定種</param>
        /// <param name="val">書き込むデータ</param>
        /// <returns>true:成功, false:失敗</returns>
        private bool WriteBufferMemoryData(uint realAddr, int val)
        {
            // The address string is built from the start I/O and the DB address, and the start I/O
            // is fetched fresh from the handler on each call.
            string addr = m_unitDB.GetDeviceAddr(m_handler.GetStartIO(), realAddr);
            if (!m_handler.WriteBufferMemoryData(addr, val))
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// ユニットからバッファメモリデータを読み込む。
        /// </summary>
        /// <param name="realAddr">設定種</param>
        /// <param name="val">読み込んだデータ</param>
        /// <returns>true:成功, false:失敗</returns>
        private bool ReadBufferMemoryData(uint realAddr, ref int val)
        {
            string addr = m_unitDB.GetDeviceAddr(m_handler.GetStartIO(), realAddr);
            // val is passed straight to the handler by ref and receives whatever the handler
            // writes into it.
            if (!m_handler.ReadBufferMemoryData(addr, ref val))
            {
                return false;
            }

            return true;
        }
    }
}

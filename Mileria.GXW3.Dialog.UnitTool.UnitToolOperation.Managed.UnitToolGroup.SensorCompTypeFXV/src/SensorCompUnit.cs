/*
 * Drives the sensor-compensation operations of one unit through a handler and a per-unit address
 * database. It first loads the channel count and the error, alarm, input-range and
 * engineering-unit tables from a profile. A caller constructs it with a handler and calls
 * Initialize before anything else. It can then start monitoring, read monitor data per channel,
 * switch between setting and operation mode, and run one-point, offset, gain, fix and registration
 * steps. Each hardware command is a bit or buffer-memory word whose address comes from the
 * database, and most commands are pulsed and then polled every 100 ms until a status changes or
 * the wait runs out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.ProfileAccessTypeFXV;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationControllerFXV;


namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.SensorCompTypeFXV
{
    /// <summary>
    /// センサ補正関連のユニットを制御するためのスーパークラス
    /// </summary>
    class SensorCompUnit
        : IDisposable
    {
        #region 定数定義

        /// <summary>
        /// Interval between polls in each wait loop below.
        /// </summary>
        private const int SLEEP_MS = 100;
        /// <summary>
        /// Each normal wait loop runs i from 0 to SLEEP_LOOP_NUM inclusive, so it makes 51 polls of
        /// 100 ms, about 5.1 s, before giving up.
        /// </summary>
        private const int SLEEP_LOOP_NUM = 50;  //100ms * 50 = 5000ms = 5sec
        /// <summary>
        /// Only the registration (backup) wait uses this bound. Because the loop bound is
        /// inclusive, that is 201 polls of 100 ms, about 20.1 s.
        /// </summary>
        private const int SLEEP_BACKUP_LOOP_NUM = SLEEP_LOOP_NUM * 4;  //100ms * 50 * 4 = 20000ms = 20sec
        /// <summary>
        /// Refresh period in milliseconds that StartMonitor passes to the handler when it registers
        /// the device list.
        /// </summary>
        private const int MONITOR_MS = 200;

        /// <summary>
        /// These bounds are reported to the caller as the one-point setting range through
        /// GetMonitorData. Nothing in this class clamps the value that ExecSensorCompensation
        /// writes to them.
        /// </summary>
        private const int ONEPOINT_INPUT_VALUE_MIN = -5000;
        private const int ONEPOINT_INPUT_VALUE_MAX = 5000;

        /// <summary>
        /// Passed out as onePointDecimalPoint together with the one-point bounds.
        /// </summary>
        private const int COMP_DECIMALPOINT = 2;

        /// <summary>プロファイル基本設定名</summary>
        private const string B_BASICSETTING = "B_BasicSetting";

        private const char DECIMAL_POINT = '.';
        #endregion

        #region private変数定義
        /// <summary>CH数</summary>
        private int m_chCount;

        /// <summary>エラー情報</summary>
        private List<ST_ERROR_INFO> m_errorInfo;

        /// <summary>アラーム情報</summary>
        private List<ST_ALARM_INFO> m_alarmInfo;

        /// <summary>入力レンジ情報(リストのindex;ch　辞書のkey;設定選択 辞書のvalue;<入力レンジ値、表示名>)</summary>
        private List<Dictionary<int, Dictionary<int, string>>> m_inputRangeInfo;

        /// <summary>レンジ上限情報(リストのindex;ch　辞書のkey;設定値 辞書のvalue2;<入力レンジ値、比較方法、表示フラグ>)</summary>
        private List<Dictionary<int, Dictionary<int, List<ST_RANGE_INFO>>>> m_rangeInfoMax;

        /// <summary>レンジ下限情報(リストのindex;ch　辞書のkey;設定値 辞書のvalue2;<入力レンジ値、比較方法、表示フラグ>)</summary>
        private List<Dictionary<int, Dictionary<int, List<ST_RANGE_INFO>>>> m_rangeInfoMin;

        /// <summary>入力レンジ情報FV-AD(リストのindex;ch　リストのvalue,<リスト<リスト<条件>、表示名>></summary>
        private List<List<ST_MULTIPLECONDITION_INFO>> m_inputRangeEngUnit;

        /// <summary>StringTable</summary>
        private StringTable m_stringTable;

        /// <summary>ハンドラ</summary>
        private SensorCompCabHandler m_handler;

        /// <summary>ユニット情報データベース</summary>
        private SensorCompUnitDB m_unitDB;
        #endregion

        /// <summary>
        /// The handler is stored first because the database is chosen by the handler's proper code.
        /// CreateDB returns something that is invoked at once to build the database. The profile
        /// tables are not loaded here, so Initialize must run before any other member.
        /// </summary>
        public SensorCompUnit(SensorCompCabHandler handler)
        {
            m_handler = handler;
            m_unitDB = SensorCompUnitDB.CreateDB(m_handler.GetProperCode())();
        }

        /// <summary>
        /// ユニットの初期化を行います。
        /// </summary>
        /// <returns>初期化に成功した場合はtrue、失敗した場合はfalseを返却します。</returns>
        public bool Initialize()
        {
            // The string table must exist before ReadProfileData runs, because that method fetches
            // the profile command strings from it.
            m_stringTable = StringTable.CreateStringTable<SensorCompUnit>(this);

            //プロファイルデータの読み込み
            if (!ReadProfileData())
            {
                // A failed profile read can leave some tables allocated and partly filled, and the
                // object is not ready for use.
                return false;
            }

            //プロファイルの設定値とハードウェア識別による設定値に相違がないか確認
            if (m_chCount != m_unitDB.Compensation.Count())
            {
                // The profile's channel count must equal the number of compensation addresses the
                // database holds for this unit. For example, a profile reporting 4 channels
                // against a database with 2 entries fails here. Passing this check keeps chNo
                // indexes into the database arrays in range for every channel the profile reports.
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// オブジェクトの破棄を行います。
        /// </summary>
        public void Dispose()
        {
            // ハンドラの破棄
            if (m_handler != null)
            {
                // The handler's client is released first and the reference is dropped. Any later
                // member call that goes through m_handler would then throw a
                // NullReferenceException.
                m_handler.DisposeDzClient();
                m_handler = null;
            }

            // エラー情報の破棄
            if (m_errorInfo != null)
            {
                // Each collection is cleared and set to null. Every field is checked for null
                // first, so a second Dispose call does nothing.
                m_errorInfo.Clear();
                m_errorInfo = null;
            }

            // アラーム情報の破棄
            if (m_alarmInfo != null)
            {
                m_alarmInfo.Clear();
                m_alarmInfo = null;
            }

            // 入力レンジ情報の破棄
            if (m_inputRangeInfo != null)
            {
                m_inputRangeInfo.Clear();
                m_inputRangeInfo = null;
            }

            // レンジ上限情報の破棄
            if (m_rangeInfoMax != null)
            {
                m_rangeInfoMax.Clear();
                m_rangeInfoMax = null;
            }

            // レンジ下限情報の破棄
            if (m_rangeInfoMin != null)
            {
                m_rangeInfoMin.Clear();
                m_rangeInfoMin = null;
            }

            // 入力レンジ情報(単位)の破棄
            if (m_inputRangeEngUnit != null)
            {
                m_inputRangeEngUnit.Clear();
                m_inputRangeEngUnit = null;
            }


            // ユニット情報データベースの破棄
            if (m_unitDB != null)
            {
                // The database only loses its reference here; it gets no release call of its own.
                m_unitDB = null;
            }
            
            // StringTableの破棄
            if (m_stringTable != null)
            {
                // Besides the handler, the string table is the only member that gets an explicit
                // release call.
                m_stringTable.Dispose();
                m_stringTable = null;
            }
        }

        /// <summary>
        /// チャネル番号一覧を取得します。
        /// </summary>
        /// <returns>チャネル番号一覧を返却します。</returns>
        public string[] GetChannelList()
        {
            // 「チャネル」を取得               
            string chLabel = m_stringTable.GetString((GXW3StringID)(2000106));
            // Labels are 1-based, while every other method takes a 0-based chNo. With m_chCount 3
            // the result is the channel label followed by 1, 2 and 3, and entry k corresponds to
            // chNo k. This needs Initialize first, because the label comes from the string table.
            return Enumerable.Range(1, m_chCount).Select(chNo => chLabel + chNo.ToString()).ToArray();
        }

        /// <summary>
        /// エラー情報を取得します。
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>エラー情報が得られた場合はtrue。得られない場合はfalseを返却します。</returns>
        public bool GetErrorInfo(int errorCode, ref ST_ERROR_INFO errorInfo)
        {
            bool isSuccess = false;

            // Linear search over the profile's error list in which the first entry with a matching
            // code wins, so a duplicate code later in the list is never returned. The list is null
            // until Initialize has run.
            foreach (ST_ERROR_INFO errorData in m_errorInfo)
            {
                if (errorCode == errorData.iErrorCode)
                {
                    errorInfo = errorData;
                    isSuccess = true;
                    break;
                }
            }

            //データが見つからない場合はエラー不明エラーを表示
            if (!isSuccess)
            {
                // Code 0 that is not listed in the profile gets the normal-state cause and
                // solution texts. Any other unlisted code gets the generic unknown-error texts. In
                // both cases iErrorCode is set to the requested code.
                if (errorCode == 0)
                {
                    //MELSERVER　正常
                    errorInfo.iErrorCode = errorCode;
                    errorInfo.szCause = m_stringTable.GetString((GXW3StringID)(5000117));
                    errorInfo.szSolution = m_stringTable.GetString((GXW3StringID)(5000118));
                }
                else
                {
                    //MELSERVER　異常
                    errorInfo.iErrorCode = errorCode;
                    errorInfo.szCause = m_stringTable.GetString((GXW3StringID)(5000115));
                    errorInfo.szSolution = m_stringTable.GetString((GXW3StringID)(5000116));
                }

                //データが正しく取得できた場合はisSuccessにtrueをセット
                if (!string.IsNullOrEmpty(errorInfo.szCause) && !string.IsNullOrEmpty(errorInfo.szSolution))
                {
                    isSuccess = true;
                }
            }

            return isSuccess;
        }

        /// <summary>
        /// アラーム情報を取得します。
        /// </summary>
        /// <param name="alarmCode">アラーム番号</param>
        /// <param name="alarmInfo">アラーム情報</param>
        /// <returns>アラーム情報が得られた場合はtrue。得られない場合はfalseを返却します。</returns>
        public bool GetAlarmInfo(int alarmCode, ref ST_ALARM_INFO alarmInfo)
        {
            bool isSuccess = false;

            // Same first-match lookup as GetErrorInfo, run over the profile's alarm list.
            foreach (ST_ALARM_INFO alarmData in m_alarmInfo)
            {
                if (alarmCode == alarmData.iAlarmCode)
                {
                    alarmInfo = alarmData;
                    isSuccess = true;
                    break;
                }
            }

            //データが見つからない場合はアラーム不明アラームを表示
            if (!isSuccess)
            {
                if (alarmCode == 0)
                {
                    // Unlike errors, an unlisted alarm code 0 returns false and leaves alarmInfo
                    // untouched, so monitor data with no alarm produces no message.
                    return isSuccess;  // 計測値モニタでアラームが0の場合でも、アラーム情報が見つからずに呼ばれてしまうため、処理を抜ける
                }

                // Any other unlisted alarm code gets the same generic unknown texts used for
                // errors.
                alarmInfo.iAlarmCode = alarmCode;
                alarmInfo.szCause = m_stringTable.GetString((GXW3StringID)(5000115));
                alarmInfo.szSolution = m_stringTable.GetString((GXW3StringID)(5000116));

                //データが正しく取得できた場合はisSuccessにtrueをセット
                if (!string.IsNullOrEmpty(alarmInfo.szCause) && !string.IsNullOrEmpty(alarmInfo.szSolution))
                {
                    isSuccess = true;
                }
            }

            return isSuccess;
        }

        /// <summary>
        /// レンジ情報を取得します。
        /// </summary>
        /// <param name="chNo">CH番号</param>
        /// <param name="inputRange">入力レンジ</param>
        /// <param name="rangeInfo">判定対象のレンジ情報</param>
        /// <param name="val">比較方法を反映したレンジ値が入る</param>
        /// <returns>取得できた場合はtrue、できない場合はfalse</returns>
        private bool GetRangeInfo(int chNo, int inputRange, List<Dictionary<int, Dictionary<int, List<ST_RANGE_INFO>>>> rangeInfo, ref int[] val)
        {
            // chNoが入力レンジ範囲内かどうか
            if (0 > chNo || rangeInfo.Count <= chNo)
            {
                // 範囲外の場合、呼び出し元で例外メッセージを表示する
                return false;
            }

            // The outer list is indexed by 0-based channel, the next dictionary by input range,
            // and the innermost one by a limit key.
            Dictionary<int, Dictionary<int, List<ST_RANGE_INFO>>> inputRangeDic = rangeInfo[chNo];

            // An unknown input range returns false without changing val, just as an out-of-range
            // channel does.
            if (false == inputRangeDic.ContainsKey(inputRange))
            {
                // 入力レンジが存在しない場合、メッセージなしで処理を抜ける
                return false;
            }
            Dictionary<int, List<ST_RANGE_INFO>> limitDic = inputRangeDic[inputRange];

            // An empty limit table also returns false and leaves val unchanged.
            if (limitDic.Count() <= 0)
            {
                // レンジ情報が無い場合、呼び出し元で例外メッセージを表示する
                return false;
            }

            // 入力レンジ値に比較方法から+1/-1をした値を返す
            val = limitDic[0 /* 上限下限に関係のないprofileなので、リストのキーは0固定。 */].Select(info =>
                {
                    // Each entry's stored value becomes an inclusive bound. A strict "greater
                    // than" limit of 100 becomes 101 and a strict "less than" limit of 100 becomes
                    // 99. Entries with neither flag, including the inclusive RTE and LTE kinds,
                    // keep 100.
                    int rangeValue = info.rangeValue;
                    // +1(RT:超)
                    if (0 != ((int)RANGE_COMPARE_TYPE.RT & info.compareFlag))
                    {
                        // RT is tested first, so an entry that carries both RT and LT is only
                        // incremented.
                        rangeValue++;
                    }
                    // -1(LT:未満)
                    else if (0 != ((int)RANGE_COMPARE_TYPE.LT & info.compareFlag))
                    {
                        rangeValue--;
                    }

                    return rangeValue;
                }).ToArray();

            return true;
        }

        /// <summary>
        /// 入力レンジ情報を取得します。
        /// </summary>
        /// <param name="chNo">CH番号</param>
        /// <param name="inputRange">入力レンジ</param>
        /// <param name="val">入力レンジ値。</param>
        private bool GetInputRangeInfo(int chNo, int inputRange, ref string val)
        {
            // chNoが入力レンジ範囲内かどうか
            if (0 > chNo || m_inputRangeInfo.Count <= chNo)
            {
                return false;
            }

            // 誤差補正の入力レンジは共通であるため0
            Dictionary<int, Dictionary<int, string>> inputRangeDic = m_inputRangeInfo[chNo];
            // Key 0 of the outer dictionary holds the input-range names used for compensation,
            // since the range table is common to all compensation settings.
            int _compensationVal = 0;

            if (false == inputRangeDic.ContainsKey(_compensationVal))
            {
                return false;
            }
            Dictionary<int, string> limitDic = inputRangeDic[_compensationVal];

            // The inner dictionary maps the raw input-range code read from the unit to its display
            // name. An unknown code returns false, which makes GetMonitorData fail for that
            // channel.
            if (false == limitDic.ContainsKey(inputRange))
            {
                return false;
            }
            val = limitDic[inputRange];

            return true;
        }

        /// <summary>
        /// 入力レンジに対する工業値単位を返す
        /// </summary>
        /// <param name="chNo">CH番号</param>
        /// <param name="controlMode">制御モード</param>
        /// <param name="inputRange">入力レンジ</param>
        /// <param name="val">工業値単位文字列。</param>
        /// <returns></returns>
        private bool GetInputRangeEngUnit(int chNo, int controlMode, int inputRange, ref string val)
        {
            // チャネル数が範囲内かどうか 
            if (0 > chNo || m_inputRangeEngUnit.Count <= chNo)
            {
                return false;
            }

            // 制御モードはbit列でchごとに位置が違うためchによりマスクをかける。
            List<ST_MULTIPLECONDITION_INFO> multipleCondition = m_inputRangeEngUnit[chNo];
            // Control mode is one word with a 4-bit field per channel, of which the low 3 bits are
            // taken. For chNo 1 and controlMode 0x0030, shifting right by 4 gives 0x3 and masking
            // with 0x7 leaves mode 3. For chNo 0 the shift is 0, so only bits 0 to 2 count.
            int bit = chNo * 4;
            int controlModeNumber = (controlMode >> bit) & 0x7;

            // Multipleに格納された条件通りで検索
            foreach (ST_MULTIPLECONDITION_INFO info in multipleCondition)
            {
                // An entry matches when its first condition list contains the mode and its second
                // contains the raw input range. The first match in profile order wins, so each
                // entry needs at least two condition lists.
                if (info.multipleConditionsList[0].Contains(controlModeNumber) && info.multipleConditionsList[1].Contains(inputRange))
                {
                    val = info.result;
                    return true;
                }
            }
            // No match is not an error: the unit string becomes empty and the method still returns
            // true. Only an out-of-range channel makes GetMonitorData fail at this step.
            val = "";
            return true;
        }

        /// <summary>
        /// 監視開始(監視対象を追加)
        /// </summary>
        /// <returns>正常に動作した場合はtrue、異常があった場合はfalse</returns>
        public bool StartMonitor()
        {
            List<string> deviceList = new List<string>();
            ushort unitNo = m_handler.GetUnitNo();
            string addr = "";

            // The registration order fixes the layout that GetMonitorData reads back. Each channel
            // contributes three words (input range, PV value, decimal point), followed by error
            // code, alarm code and control mode at the very end. With 4 channels that is 15 words:
            // the per-channel blocks occupy indices 0 to 11 and the unit-wide words sit at 12, 13
            // and 14.
            for (int chNo = 0; m_chCount > chNo; ++chNo)
            {
                // This GetDeviceAddr overload takes the unit number first and then a buffer-memory
                // address. The bit-device overload used by WritePcOneDeviceData takes the
                // operation type first.
                addr = m_unitDB.GetDeviceAddr(unitNo, m_unitDB.InputRange[chNo]);
                deviceList.Add(addr);
                addr = m_unitDB.GetDeviceAddr(unitNo, m_unitDB.PVValue[chNo]);
                deviceList.Add(addr);
                addr = m_unitDB.GetDeviceAddr(unitNo, m_unitDB.DecimalPoint[chNo]);
                deviceList.Add(addr);
            }

            // その他エラーコード、アラーム
            addr = m_unitDB.GetDeviceAddr(unitNo, m_unitDB.ErrorCode);
            deviceList.Add(addr);
            addr = m_unitDB.GetDeviceAddr(unitNo, m_unitDB.AlarmCode);
            deviceList.Add(addr);
            
            // Control mode is registered last, so it is the final word of the read-back list.
            addr = m_unitDB.GetDeviceAddr(unitNo, m_unitDB.ControlMode);
            deviceList.Add(addr);
            
            // 計測値の取得
            if (!m_handler.StartMonitor(deviceList, MONITOR_MS))
            {
                // Monitoring uses the MONITOR_MS refresh period. If it fails to start, the method
                // returns false and undoes nothing.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 監視終了.
        /// </summary>
        public void StopMonitor()
        {
            // Delegates straight to the handler without checking whether StartMonitor succeeded.
            m_handler.StopMonitor();
        }

        /// <summary>
        /// 計測値モニタデータを取得します。
        /// </summary>
        /// <param name="chNo">チャネル番号</param>
        /// <param name="val">計測値モニタデータ</param>
        /// <returns>計測値モニタデータの取得に成功した場合はtrue、失敗した場合はfalseを返却します。</returns>
        public bool GetMonitorData(int chNo, ref ST_MONITOR_DATA val)
        {
            
            List<UInt16> monitorDataList = new List<ushort>();
            
            // 計測値モニタデータを取得する
            if (!m_handler.ReadRandomDeviceData(ref monitorDataList))
            {
                // A failed random read returns false before any index is computed or val is
                // touched.
                return false;
            }

            // 計測値モニタデータを取得
            int resRanVal_CntPerCh = Enum.GetValues(typeof(MONITOR_DATA_KIND)).Length;  // CH毎に。
            int startPos = chNo * resRanVal_CntPerCh;
            // Unit-wide items are addressed backward from the last index using the negative
            // MONITOR_DATA_ALL_KIND offsets. With 15 words, endPos is 14, so error code is at 12,
            // alarm code at 13 and control mode at 14. This holds only while StartMonitor keeps
            // those three registered last and in that order.
            int endPos = (monitorDataList.Count() - 1);

            UInt16 rangeVal = monitorDataList[startPos + (int)MONITOR_DATA_KIND.INPUT_RANGE];
            UInt16 PVVal = monitorDataList[startPos + (int)MONITOR_DATA_KIND.PV_VALUE];
            UInt16 decimalpoint = monitorDataList[startPos + (int)MONITOR_DATA_KIND.DECIMAL_POINT];
            UInt16 errorCode = monitorDataList[endPos + (int)MONITOR_DATA_ALL_KIND.ERROR_CODE];
            UInt16 alarmCode = monitorDataList[endPos + (int)MONITOR_DATA_ALL_KIND.ALARM_CODE];
            UInt16 controlMode = monitorDataList[endPos + (int)MONITOR_DATA_ALL_KIND.CONTROL_MODE];

            // 入力レンジ
            string inputRange = "";
            // Turns the raw range code into its display name; a failure ends the method before val
            // is written.
            if (!GetInputRangeInfo(chNo, rangeVal, ref inputRange))
            {
                return false;
            }

            // 工業値単位
            string engUnit = "";
            // Both lookups finish before any field of val is written, so on false the caller's
            // struct keeps its previous contents.
            if (!GetInputRangeEngUnit(chNo, controlMode, rangeVal, ref engUnit))
            {
                return false;
            }

            int[] val1 = new int[2];
            int[] val2 = new int[2];


            val.inputRange = inputRange;
            // The PV word is reinterpreted as a signed 16-bit value, so 0xFFFF reads as -1 and
            // 0x8000 as -32768. The decimal point, error code and alarm code are copied as raw
            // words.
            val.PVValue = (Int16)PVVal;
            val.engUnit = engUnit;
            val.decimalPoint = decimalpoint;
            val.errorCode = errorCode;
            val.alarmCode = alarmCode;

            // The one-point fields are constants and localized labels that are the same for every
            // channel.
            val.onePointMax = ONEPOINT_INPUT_VALUE_MAX;
            val.onePointMin = ONEPOINT_INPUT_VALUE_MIN;
            val.onePointDecimalPoint = COMP_DECIMALPOINT;
            val.onePointValueStr = m_stringTable.GetString((GXW3StringID)(2000020));            // 1点設定値
            val.onePointDescStr = m_stringTable.GetString((GXW3StringID)(2000022));             // <入力範囲:{0}～{1}>

            // val1 and val2 are not filled in this method, so their elements stay 0 and both
            // two-point bounds come out as 0.
            val.twoPointMin = val2.Min();
            val.twoPointMax = val1.Max();

            return true;
        }

        /// <summary>
        /// ユニット名を返す
        /// </summary>
        /// <returns>モデル文字列</returns>
        public string GetUnitName()
        {
            return m_handler.GetUnitName();
        }

        /// <summary>
        /// ユニットNo.を返す
        /// </summary>
        /// <returns>0～0fh</returns>
        public ushort GetUnitNo()
        {
            // This is the same unit number used to build every device address in this class.
            return m_handler.GetUnitNo();
        }

        /// <summary>
        /// 設定運転モード状態をリードする
        /// </summary>
        /// <param name="statusKind">結果が格納される（enum）</param>
        /// <returns>正常に動作した場合はtrue、異常があった場合はfalse</returns>
        public bool GetSettingOperationModeStatus(ref SensorCompUnitDB.ON_OFF statusKind)
        {
            // Reads the setting/operation mode status bit; statusKind is replaced only when the
            // read succeeds.
            if (!ReadPcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.SETTING_OPERATION_MODE_STATUS, ref statusKind))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 誤差補正種類を取得する
        /// </summary>
        /// <param name="chNo">CH番号</param>
        /// <param name="val">誤差補正の種類が格納される(1点、2点)</param>
        public bool GetCompensationKind(int chNo, ref int val)
        {
            uint compensationKindAddr = 0;

            // chNo indexes the database address table directly and is not range-checked here. The
            // compensation, offset and gain getters below do the same.
            compensationKindAddr = m_unitDB.CompensationKind[chNo];

            // val keeps the caller's previous value when the buffer-memory read fails.
            if (!ReadBufferMemoryData(compensationKindAddr, ref val))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 誤差補正値を取得する
        /// </summary>
        /// <param name="chNo">CH番号</param>
        /// <param name="val">誤差補正値が格納される</param>
        public bool GetCompensationValue(int chNo, ref int val)
        {
            uint compensationAddr = m_unitDB.Compensation[chNo];

            if (!ReadBufferMemoryData(compensationAddr, ref val))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// オフセット値を取得する
        /// </summary>
        /// <param name="chNo">CH番号</param>
        /// <param name="val">オフセット値が格納される</param>
        public bool GetOffsetValue(int chNo, ref int val)
        {
            // Returns the raw buffer-memory word for the channel's offset, with no scaling
            // applied.
            uint offsetAddr = m_unitDB.Offset[chNo];

            if (!ReadBufferMemoryData(offsetAddr, ref val))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ゲイン値を取得する
        /// </summary>
        /// <param name="chNo">CH番号</param>
        /// <param name="val">ゲイン値が格納される</param>
        public bool GetGainValue(int chNo, ref int val)
        {
            // Returns the raw buffer-memory word for the channel's gain, read the same way as the
            // offset.
            uint gainAddr = m_unitDB.Gain[chNo];

            if (!ReadBufferMemoryData(gainAddr, ref val))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 設定のモード変更を行う
        /// </summary>
        /// <returns>正常に動作した場合はtrue、異常があった場合はfalse</returns>
        public bool ChangeToSettingMode()
        {
            // Writing OFF to the mode command requests setting mode. ChangeToOperationMode writes
            // ON to request operation mode.
            if (!WritePcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.SETTING_OPERATION_MODE_COMMAND, SensorCompUnitDB.ON_OFF.OFF))
            {
                return false;
            }

            SensorCompUnitDB.ON_OFF settingOperationModeStatus = SensorCompUnitDB.ON_OFF.ON;

            // Polls the status bit every 100 ms for up to 51 reads, and any failed read aborts at
            // once with false.
            for (int i = 0; i <= SLEEP_LOOP_NUM; i++)
            {
                //100ms待つ
                System.Threading.Thread.Sleep(SLEEP_MS);

                //設定運転モード状態をリードする
                if (!ReadPcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.SETTING_OPERATION_MODE_STATUS, ref settingOperationModeStatus))
                {
                    return false;
                }

                //設定運転モード状態が設定モードであればループを抜ける
                if ((ushort)SensorCompUnitDB.ON_OFF.OFF == (ushort)settingOperationModeStatus)
                {
                    break;
                }

                //5sec経過してしまったらあきらめる
            }

            //念のためのチェック
            if (SensorCompUnitDB.ON_OFF.ON == settingOperationModeStatus)
            {
                // A status still ON after about 5.1 s means setting mode was not entered. The
                // method then returns false, the same result as a failed write or read.
                return false;
            }


            return true;
        }

        /// <summary>
        /// 運転モードに変更する
        /// </summary>
        /// <returns>正常に動作した場合はtrue、異常があった場合はfalse</returns>                
        public bool ChangeToOperationMode()
        {
            // Mirror of ChangeToSettingMode: ON requests operation mode, and the loop waits for
            // the status bit to read ON.
            if (!WritePcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.SETTING_OPERATION_MODE_COMMAND, SensorCompUnitDB.ON_OFF.ON))
            {
                return false;
            }

            SensorCompUnitDB.ON_OFF settingOperationModeStatus = SensorCompUnitDB.ON_OFF.OFF;

            for (int i = 0; i <= SLEEP_LOOP_NUM; i++)
            {
                //100ms待つ
                System.Threading.Thread.Sleep(SLEEP_MS);

                //設定運転モード状態をリードする
                if (!ReadPcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.SETTING_OPERATION_MODE_STATUS, ref settingOperationModeStatus))
                {
                    return false;
                }

                //設定運転モード状態が運転モードであればループを抜ける
                if (SensorCompUnitDB.ON_OFF.ON == settingOperationModeStatus)
                {
                    break;
                }

                //5sec経過してしまったらあきらめる
            }

            //念のためのチェック
            if (SensorCompUnitDB.ON_OFF.OFF == settingOperationModeStatus)
            {
                // This fails only when the status still reads OFF after the wait.
                return false;
            }

            return true;
        }

        /// <summary>
        /// エラーをクリアする
        /// </summary>
        /// <returns>正常に動作した場合はtrue、異常があった場合はfalse</returns>
        public bool ClearError()
        {
            // The reset command is pulsed. It is forced OFF first, so the following ON is a fresh
            // rising edge even if an earlier call left it ON.
            if (!WritePcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.ERROR_RESET_COMMAND, SensorCompUnitDB.ON_OFF.OFF))
            {
                return false;
            }

            if (!WritePcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.ERROR_RESET_COMMAND, SensorCompUnitDB.ON_OFF.ON))
            {
                return false;
            }

            SensorCompUnitDB.ON_OFF errorFlagDat = SensorCompUnitDB.ON_OFF.ON;

            for (int i = 0; i <= SLEEP_LOOP_NUM; i++)
            {
                //100ms待つ
                System.Threading.Thread.Sleep(SLEEP_MS);

                //異常値フラグをリードする
                if (!ReadPcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.ERROR_FLAG, ref errorFlagDat))
                {
                    return false;
                }

                //異常値フラグがOFFであればループを抜ける
                if ((uint)SensorCompUnitDB.ON_OFF.OFF == (uint)errorFlagDat)
                {
                    break;
                }

                //5sec経過してしまったらあきらめる
            }

            // The command always goes back to OFF, and the method then reports success whether or
            // not the flag cleared in time. Only write or read failures produce false.
            if (!WritePcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.ERROR_RESET_COMMAND, SensorCompUnitDB.ON_OFF.OFF))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// One-point compensation: sets the channel's compensation kind to one-point, writes the
        /// value to the channel's compensation word, then pulses the setting-change command and
        /// waits. A failed write returns ERROR and leaves earlier writes in place. The value is
        /// written as given, so range checks against the one-point bounds are up to the caller.
        /// </summary>
        public SENSORCOMP_RESULT_TYPE ExecSensorCompensation(int chNo, int compensationValue)
        {
            //補正種類を1点に設定
            if (!SetCompensationKind(chNo, SensorCompUnitDB.COMPRNSATION_KIND.POINT1))
            {
                return SENSORCOMP_RESULT_TYPE.ERROR;
            }
            //誤差補正値をライト
            if (!WriteBufferMemoryData(m_unitDB.Compensation[chNo], compensationValue))
            {
                return SENSORCOMP_RESULT_TYPE.ERROR;
            }

            return ExecSettingChangeCommand();
        }

        /// <summary>
        /// オフセット設定
        /// </summary>
        /// <param name="chNo">CH番号</param>
        /// <param name="offsetValue">オフセット値。</param>
        /// <returns></returns>
        public SENSORCOMP_RESULT_TYPE ExecOffsetSetting(int chNo, int offsetValue)
        { 
            //補正種類を2点に設定
            if (!SetCompensationKind(chNo, SensorCompUnitDB.COMPRNSATION_KIND.POINT2))
            {
                // Offset setting switches the channel to two-point compensation before the offset
                // word is written and latched.
                return SENSORCOMP_RESULT_TYPE.ERROR;
            }

            //オフセット値をライト
            if (!WriteBufferMemoryData(m_unitDB.Offset[chNo], offsetValue))
            {
                return SENSORCOMP_RESULT_TYPE.ERROR;
            }

            //オフセットラッチ命令をLowライト
            if (!WriteBufferMemoryData(m_unitDB.OffsetLatchCommand[chNo], 0))
            {
                // The latch command is written low and then high, so the unit sees a rising edge
                // after the new offset is in place.
                return SENSORCOMP_RESULT_TYPE.ERROR;
            }

            //オフセットラッチ命令をHighライト
            if (!WriteBufferMemoryData(m_unitDB.OffsetLatchCommand[chNo], 1))
            {
                return SENSORCOMP_RESULT_TYPE.ERROR;
            }

            // Starting at 0 lets the check after the loop tell a completed latch, status 1, apart
            // from a wait that ran out.
            int offsetLatchStatus = 0;
            // オフセットラッチ状態を監視する
            for (int i = 0; i <= SLEEP_LOOP_NUM; i++)
            {
                //100ms待つ
                System.Threading.Thread.Sleep(SLEEP_MS);

                // Reads the latch status every 100 ms for up to 51 reads. A failed read returns
                // ERROR at once, without lowering the latch command.
                if (!ReadBufferMemoryData(m_unitDB.OffsetLatchStatus[chNo], ref offsetLatchStatus))  // ラッチ完了1になることを期待
                {
                    return SENSORCOMP_RESULT_TYPE.ERROR;
                }

                //ラッチ完了1であればループを抜ける
                if (1 == offsetLatchStatus)
                {
                    break;
                }

                //5sec経過してしまったらあきらめる
            }

            //オフセットラッチ命令をLowライト
            if (!WriteBufferMemoryData(m_unitDB.OffsetLatchCommand[chNo], 0))
            {
                // The latch command is lowered after the wait whether or not the latch completed.
                // If this write fails, the result is ERROR even when the latch had completed.
                return SENSORCOMP_RESULT_TYPE.ERROR;
            }


            // タイムアウトチェック。ラッチ完了1でループを抜け出した場合はオフセットラッチ状態は0でない。
            if (0 == offsetLatchStatus)
            {
                // TIME_OUT is reported only when the status is still 0; a status of 1 at this
                // point gives SUCCESS.
                return SENSORCOMP_RESULT_TYPE.TIME_OUT;
            }

            return SENSORCOMP_RESULT_TYPE.SUCCESS;
        }
        /// <summary>
        /// ゲイン設定
        /// </summary>
        /// <param name="chNo">CH番号</param>
        /// <param name="gainValue">ゲイン値。</param>
        /// <returns></returns>
        public SENSORCOMP_RESULT_TYPE ExecGainSetting(int chNo, int gainValue)
        {
           
            //補正種類を2点に設定
            if (!SetCompensationKind(chNo, SensorCompUnitDB.COMPRNSATION_KIND.POINT2))
            {
                // Gain follows the same two-point sequence as ExecOffsetSetting, using the gain
                // value, gain latch command and gain latch status addresses.
                return SENSORCOMP_RESULT_TYPE.ERROR;
            }

            //ゲイン値をライト
            if (!WriteBufferMemoryData(m_unitDB.Gain[chNo], gainValue))
            {
                return SENSORCOMP_RESULT_TYPE.ERROR;
            }

            //ゲインラッチ命令をLowライト
            if (!WriteBufferMemoryData(m_unitDB.GainLatchCommand[chNo], 0))
            {
                return SENSORCOMP_RESULT_TYPE.ERROR;
            }

            //ゲインラッチ命令をHighライト
            if (!WriteBufferMemoryData(m_unitDB.GainLatchCommand[chNo], 1))
            {
                return SENSORCOMP_RESULT_TYPE.ERROR;
            }


            int gainLatchStatus = 0;
            // ゲインラッチ状態を監視する
            for (int i = 0; i <= SLEEP_LOOP_NUM; i++)
            {
                //100ms待つ
                System.Threading.Thread.Sleep(SLEEP_MS);

                // Polls the gain latch status for up to 51 reads of 100 ms and stops early when it
                // reads 1.
                if (!ReadBufferMemoryData(m_unitDB.GainLatchStatus[chNo], ref gainLatchStatus))  // ラッチ完了1になることを期待
                {
                    return SENSORCOMP_RESULT_TYPE.ERROR;
                }

                //ラッチ完了1であればループを抜ける
                if (1 == gainLatchStatus)
                {
                    break;
                }

                //5sec経過してしまったらあきらめる
            }

            //ゲインラッチ命令をLowライト
            if (!WriteBufferMemoryData(m_unitDB.GainLatchCommand[chNo], 0))
            {
                // Same lowering step as for offset, performed after both success and timeout.
                return SENSORCOMP_RESULT_TYPE.ERROR;
            }

            // タイムアウトチェック。ラッチ完了1でループを抜け出した場合はゲインラッチ状態は0でない。
            if (0 == gainLatchStatus)
            {
                return SENSORCOMP_RESULT_TYPE.TIME_OUT;
            }

            return SENSORCOMP_RESULT_TYPE.SUCCESS;
        }

        /// <summary>
        /// 補正を固定する設定
        /// </summary>
        /// <param name="chNo">CH番号</param>
        /// <returns></returns>
        public SENSORCOMP_RESULT_TYPE ExecFixSetting(int chNo)
        {
            
            //補正種類を2点に設定
            if (!SetCompensationKind(chNo, SensorCompUnitDB.COMPRNSATION_KIND.POINT2))
            {
                // Only the compensation kind changes to two-point here; no offset or gain value is
                // written. After that, the setting-change command is pulsed as in one-point
                // compensation.
                return SENSORCOMP_RESULT_TYPE.ERROR;
            }
            
            return ExecSettingChangeCommand();
        }

        /// <summary>
        /// 登録
        /// </summary>
        public SENSORCOMP_RESULT_TYPE ExecRegistration()
        {
            // エラーチェックではないので返り値の結果は問わないが、OFFにできているか確認
            WritePcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.SETTING_VALUE_BUCKUP_COMMAND, SensorCompUnitDB.ON_OFF.OFF);

            // 登録実施
            if (!WritePcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.SETTING_VALUE_BUCKUP_COMMAND, SensorCompUnitDB.ON_OFF.ON))
            {
                return SENSORCOMP_RESULT_TYPE.ERROR;
            }

            // Starting from OFF means a wait that ends without the completion flag turning ON is
            // reported as TIME_OUT.
            SensorCompUnitDB.ON_OFF comp = SensorCompUnitDB.ON_OFF.OFF;
            // 登録完了待ち
            for (int i = 0; i <= SLEEP_BACKUP_LOOP_NUM; i++)
            {
                //100ms待つ
                System.Threading.Thread.Sleep(SLEEP_MS);

                // Polls the backup completion flag for up to 201 reads of 100 ms, about 20.1 s,
                // which is the longest wait in this class.
                if (!ReadPcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.SETTING_VALUE_BUCKUP_COMPLETION_FLAG, ref comp))
                {
                    return SENSORCOMP_RESULT_TYPE.ERROR;
                }

                //設定値バックアップ完了フラグが完了であればループを抜ける
                if (SensorCompUnitDB.ON_OFF.ON == comp)
                {
                    break;
                }

                //20sec経過してしまったらあきらめる
            }

            // 登録停止
            if (!WritePcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.SETTING_VALUE_BUCKUP_COMMAND, SensorCompUnitDB.ON_OFF.OFF))
            {
                // Whenever no read has failed, the backup command is lowered after the wait,
                // before the timeout is judged.
                return SENSORCOMP_RESULT_TYPE.ERROR;
            }

            // ループ待ち時間超過した場合
            if (0 == (int)comp)
            {
                // The comparison uses the raw value, so only a flag that still reads 0 counts as a
                // timeout.
                return SENSORCOMP_RESULT_TYPE.TIME_OUT;
            }

            return SENSORCOMP_RESULT_TYPE.SUCCESS;
        }

        /// <summary>
        /// Shared by ExecSensorCompensation and ExecFixSetting. It pulses the setting-change
        /// command OFF then ON, polls the completion flag every 100 ms for up to 51 reads, and
        /// lowers the command again. It returns TIME_OUT if the flag stayed at raw 0, ERROR on any
        /// failed write or read, and SUCCESS otherwise.
        /// </summary>
        private SENSORCOMP_RESULT_TYPE ExecSettingChangeCommand()
        {
            //設定値変更命令をLowライト
            if (!WritePcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.SETTING_CHANGE_COMMAND, SensorCompUnitDB.ON_OFF.OFF))
            {
                return SENSORCOMP_RESULT_TYPE.ERROR;
            }

            //設定値変更命令をHighライト
            if (!WritePcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.SETTING_CHANGE_COMMAND, SensorCompUnitDB.ON_OFF.ON))
            {
                return SENSORCOMP_RESULT_TYPE.ERROR;
            }
            SensorCompUnitDB.ON_OFF setComp = SensorCompUnitDB.ON_OFF.OFF;
            // 完了待ち
            for (int i = 0; i <= SLEEP_LOOP_NUM; i++)
            {
                //100ms待つ
                System.Threading.Thread.Sleep(SLEEP_MS);

                if (!ReadPcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.SETTING_CHANGE_COMPLETION_FLAG, ref setComp))
                {
                    return SENSORCOMP_RESULT_TYPE.ERROR;
                }

                //設定値変更完了フラグが完了であればループを抜ける
                if (SensorCompUnitDB.ON_OFF.ON == setComp)
                {
                    break;
                }
            }
            //設定値変更命令をLowライト
            if (!WritePcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.SETTING_CHANGE_COMMAND, SensorCompUnitDB.ON_OFF.OFF))
            {
                return SENSORCOMP_RESULT_TYPE.ERROR;
            }

            // ループ待ち時間超過した場合
            if (0 == (int)setComp)
            {
                return SENSORCOMP_RESULT_TYPE.TIME_OUT;
            }

            return SENSORCOMP_RESULT_TYPE.SUCCESS;
        }

        /// <summary>
        /// 補正種類を設定する
        /// </summary>
        /// <param name="chNo">CH番号</param>
        /// <param name="kind">補正種類</param>
        private bool SetCompensationKind(int chNo, SensorCompUnitDB.COMPRNSATION_KIND kind)
        {          
            uint compensastionKindAddr = 0;
            int val = 0;

            compensastionKindAddr = m_unitDB.CompensationKind[chNo];
            // The enum value is written as the raw buffer-memory word, so the numeric values of
            // COMPRNSATION_KIND are what the unit receives.
            val = (int)(kind);

            if (!WriteBufferMemoryData(compensastionKindAddr, val))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// プロファイルのデータを読み取る
        /// </summary>
        /// <returns>正常に動作した場合はtrue、異常があった場合はfalse</returns>
        private bool ReadProfileData()
        {
            // The accessor is disposed on every exit, including each early false return.
            using (IProfileAccessorTypeFXV accessor = new ProfileAccessorTypeFXV())
            {
                //オブジェクト生成
                string unitName = m_handler.GetUnitNameForFXV();
                // The profile is selected by the handler's unit name for this unit family, not by
                // the proper code the database was built from.
                if (!accessor.Initialize(unitName))
                {
                    return false;
                }

                // 伝送CMDの取得
                string inputRangeCmd = m_stringTable.GetString((GXW3StringID)(6000001));   //「入力レンジ」に読み替える
                string engUnitCmd = m_stringTable.GetString((GXW3StringID)(6000002));      //「工業値単位」に読み替える
                string rangeMaxCmd = m_stringTable.GetString((GXW3StringID)(6000003));     //「レンジ上限」に読み替える

                // チャネル数の取得
                int chCnt = 0;
                // The channel count is stored before the remaining reads, so it stays set even if
                // a later read fails.
                if (!accessor.GetChannelCount(ref chCnt))
                {
                    return false;
                }

                // チャネル数を保存
                this.m_chCount = chCnt;

                
                // エラー情報の取得
                m_errorInfo = new List<ST_ERROR_INFO>();
                // Each table is allocated before the accessor fills it through ref, so a failed
                // read leaves that table allocated but possibly incomplete.
                if (!accessor.GetErrorInfo(ref m_errorInfo))
                {
                    return false;
                }


                // アラーム情報の取得
                m_alarmInfo = new List<ST_ALARM_INFO>();
                if (!accessor.GetAlarmInfo(ref m_alarmInfo))
                {
                    return false;
                }

                // 入力レンジの取得
                m_inputRangeInfo = new List<Dictionary<int, Dictionary<int, string>>>();
                // Input-range names come from the basic-setting section. They are keyed by
                // channel, then setting (0 for compensation), then raw range code, which is the
                // order GetInputRangeInfo reads them in.
                if (!accessor.GetRangeComboInfo(B_BASICSETTING, inputRangeCmd, ref m_inputRangeInfo))
                {
                    return false;
                }

                // レンジ上限値・レンジ下限値の領域確保
                m_rangeInfoMax = new List<Dictionary<int, Dictionary<int, List<ST_RANGE_INFO>>>>();
                // The upper and lower range tables are allocated empty, and nothing in this method
                // fills them.
                m_rangeInfoMin = new List<Dictionary<int, Dictionary<int, List<ST_RANGE_INFO>>>>();

                // 入力レンジ情報(単位)の取得
                m_inputRangeEngUnit = new List<List<ST_MULTIPLECONDITION_INFO>>();
                // Engineering-unit conditions are read per channel from the same section, in the
                // shape GetInputRangeEngUnit searches.
                if (!accessor.GetEngUnitInfoForMultipleCondition(B_BASICSETTING, engUnitCmd, ref m_inputRangeEngUnit))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 1点デバイスを書き込む
        /// </summary>
        /// <param name="type">エラーリセット命令、設定運転モード命令、設定値変更命令、設定値バックアップ命令など(Enum、OPERATION_TYPE)</param>
        /// <param name="onOff">ONOFF指定(0:OFF, 1:ON)</param>
        /// <returns>正常に動作した場合はtrue、異常があった場合はfalse</returns>
        private bool WritePcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE type, SensorCompUnitDB.ON_OFF onOff)
        {
            // The address is rebuilt on every call from the operation type and the current unit
            // number. The ON_OFF value is sent as its numeric value, 0 for OFF and 1 for ON.
            string addr = "";
                            
            // デバイス番号を取得する
            addr = m_unitDB.GetDeviceAddr(type, m_handler.GetUnitNo());

            // 1点デバイスを書き込む
            if (!m_handler.WritePcOneDeviceData(addr, (uint)onOff))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 1点デバイスを読み込む
        /// </summary>
        /// <returns>正常に動作した場合はtrue、異常があった場合はfalse</returns>
        private bool ReadPcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE type, ref SensorCompUnitDB.ON_OFF onOff)
        {
            string addr = m_unitDB.GetDeviceAddr(type, m_handler.GetUnitNo());
            // val is preloaded with the caller's current value, so a failed read leaves onOff as
            // it was. On success, the raw number is cast back to ON_OFF without checking that it
            // is 0 or 1.
            uint val = (uint)onOff;

            if (!m_handler.ReadPcOneDeviceData(addr, ref val))
            {
                return false;
            }

            onOff = (SensorCompUnitDB.ON_OFF)val;

            return true;
        }

        /// <summary>
        /// ユニットバッファメモリを書き込む
        /// </summary>
        /// <param name="realAddr">バッファメモリアドレス</param>
        /// <param name="val">送信値</param>
        /// <returns>正常に動作した場合はtrue、異常があった場合はfalse</returns>
        private bool WriteBufferMemoryData(uint realAddr, int val)
        {
            // Builds the device string from the unit number and the raw buffer-memory address,
            // then hands the int value to the handler unchanged.
            string addr = m_unitDB.GetDeviceAddr(m_handler.GetUnitNo(), realAddr);

            if (!m_handler.WriteBufferMemoryData(addr, val))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ユニットバッファメモリを読み込む
        /// </summary>
        /// <param name="realAddr">バッファメモリアドレス</param>
        /// <param name="val">読み込んだ値</param>
        /// <returns>正常に動作した場合はtrue、異常があった場合はfalse</returns>
        private bool ReadBufferMemoryData(uint realAddr, ref int val)
        {
            // Callers in this class return at once when this reports false, so a value from a
            // failed read is never used.
            string addr = m_unitDB.GetDeviceAddr(m_handler.GetUnitNo(), realAddr);

            if (!m_handler.ReadBufferMemoryData(addr, ref val))
            {
                return false;
            }

            return true;
        }

        /// <summary>計測値モニタ(全て)の項目</summary>
        private enum MONITOR_DATA_ALL_KIND
        {
            /// <summary>
            /// These are offsets from the last index of the monitor list, not absolute indices: -2
            /// and -1 step back from the control mode word at the end.
            /// </summary>
            ERROR_CODE = -2,
            ALARM_CODE = -1,
            CONTROL_MODE = 0,
        }

        /// <summary>計測値モニタ(チャネル別)の項目</summary>
        private enum MONITOR_DATA_KIND
        {
            /// <summary>
            /// Position within each channel's three-word block. The member count also serves as the
            /// block stride in GetMonitorData, so adding a member shifts every channel's offset.
            /// </summary>
            INPUT_RANGE = 0,
            PV_VALUE,
            DECIMAL_POINT,
        }

        #region 定義

        /// <summary>
        /// Bit flags. GetRangeInfo tests only RT and LT, moving a limit by one, and leaves the
        /// value unchanged for NEQ, RTE and LTE.
        /// </summary>
        public enum RANGE_COMPARE_TYPE : ushort
        {
            NEQ = 0,
            RT = 0x1,    //超
            RTE = 0x2,
            LT = 0x0004,    //未満
            LTE = 0x8,
        }

        /// <summary>
        /// センサ補正の処理の結果
        /// </summary>
        public enum SENSORCOMP_RESULT_TYPE
        {
            /// <summary>正常</summary>
            SUCCESS = 0,

            /// <summary>エラー</summary>
            ERROR = 1,

            /// <summary>タイムアウト</summary>
            TIME_OUT,
        }

        /// <summary>計測値モニタデータ情報構造体</summary>
        public struct ST_MONITOR_DATA
        {
            /// <summary>入力レンジ</summary>
            public string inputRange;

            /// <summary>PV値</summary>
            public Int16 PVValue;

            /// <summary>工業値単位</summary>
            public string engUnit;

            /// <summary>小数点位置</summary>
            public int decimalPoint;

            /// <summary>エラーコード</summary>
            public UInt16 errorCode;

            /// <summary>アラーム番号</summary>
            public UInt16 alarmCode;

            /// <summary>1点設定値(最小値)</summary>
            public int onePointMin;

            /// <summary>1点設定値(最大値)</summary>
            public int onePointMax;

            /// <summary>1点設定値(小数点位置)</summary>
            public int onePointDecimalPoint;

            /// <summary>1点設定値(値のヘッダ)</summary>
            public string onePointValueStr;

            /// <summary>1点設定値(説明)</summary>
            public string onePointDescStr;

            /// <summary>2点設定値(最小値)</summary>
            public int twoPointMin;

            /// <summary>2点設定値(最大値)</summary>
            public int twoPointMax;
        }

        #endregion
    }
}

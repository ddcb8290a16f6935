/*
 * Wraps a driver client to read and write the device values of a temperature-control unit, and to
 * run a cyclic random-device monitor for a dialog. GetCabClient creates and initializes the client
 * lazily on first use. Device reads and writes are bracketed by Open and Close, and the single
 * m_open flag ties each Close to an earlier successful Open. Device addresses come from m_unitDB,
 * which CreateDB must fill first, combined with the unit number from GetUnitNo. ReadProfileData
 * loads error, alarm and range tables that GetErrorInfo, GetAlarmInfo and GetInputRange later
 * search, while StartMonitor, ReadRandomDeviceData and StopMonitor track monitor progress in three
 * flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Windows.Forms.DataVisualization.Charting;
using C1.Win.C1FlexGrid;

using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationControllerFXV;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.ProfileAccessTypeFXV;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurningTypeFXV
{
    /// <summary>
    /// 定数/機能切替式温調ユニットリソースハンドラ
    /// </summary>
    public class TempTurningHandller
    {
        #region 列挙
        /// <summary>
        /// システムモニタデータ種別
        /// </summary>
        public enum SYSMON_DATA
        {
            /// <summary>
            /// Numbering starts at 1, so a zero-initialized SYSMON_DATA value matches none of the
            /// members.
            /// </summary>
            BASE_JISSO = 1,     //基本実装構成
            BASE_DOUSA = 2,     //基本動作構成
            UNIT_JISSO = 3,     //基本ユニット実装構成
            UNIT_DOUSA = 4,     //基本ユニット動作構成
            XY_INFO = 5,        //XY情報
            UNIT_DETAIL = 6,    //ユニット詳細種別取得
            BASE_MON = 7,       //ベースモニタ情報取得
            UNIT_ALLMON = 8,    //ユニットオールモニタ情報取得
            DETAIL_MON1 = 9,    //ユニット詳細モニタ情報取得1
            DETAIL_MON2 = 10,    //ユニット詳細モニタ情報取得2
            UNIT_ONLYCODE = 11,   //仮想ベース間ユニットオンリーコード取得
            BASE_INFOALL = 12, //スロット情報拡張ms
            SYSTEM_STATUS = 13,   //システム稼動状態
            MULTI_INFO = 14,    //多重化設定状態一覧情報取得
            SUPPORT_INF = 15,   //アダプタ対応製品情報取得
            ELECAP_INFO = 16,   //アダプタ対応製品情報取得
            STOPELE_CNT = 17,   //UPS停止時間情報
            UNIT_JISSO2 = 18,
        }

        #region
        /// <summary>
        /// デバイス操作方法
        /// </summary>
        private enum DEVICE_IO_TYPE
        {
            /// <summary>
            /// Open and Close test only for READ; any other value, including Write, selects the
            /// write-side driver calls.
            /// </summary>
            READ = 0,
            Write,
        }

        /// <summary>
        /// デバイスデータ型
        /// </summary>
        public enum TEMPTURNING_DEVICE_RW_DATATYPE
        {
            /// <summary>
            /// BIT = 0 and WORD = 1 are used directly as indexes into the three-slot length and
            /// name arrays in Read and Write, so their order must match the bit-then-word argument
            /// order of DeviceReadRun and DeviceWriteRun.
            /// </summary>
            BIT = 0,
            WORD,
        }

        /// <summary>
        /// Returned by Watch: SUCCESS when the polled bit reached the requested value, FAILURE when
        /// a read failed, and TIMEOUT when the wait ran out first.
        /// </summary>
        public enum TEMPTURNING_RESULT
        {
            SUCCESS = 0,
            FAILURE,
            TIMEOUT
        };
        #endregion


        /// <summary>
        /// 範囲比較種別
        /// </summary>
        public enum RANGE_COMPARE_TYPE : ushort
        {
            /// <summary>
            /// 等しくない場合のみ対象として取得
            /// </summary>
            NEQ = 0,
            /// <summary>
            /// 境遇のみ取得
            /// </summary>
            RT = 1,
            /// <summary>
            /// 境遇を含めて取得
            /// </summary>
            RTE = 2,
            /// <summary>
            /// 境遇を除いて取得
            /// </summary>
            LT = 4,
            /// <summary>
            /// 境遇を含み、境遇を除いて取得
            /// </summary>
            LTE = 8,
        };

        public enum TEMPTURNING_BIT_VALUE
        {
            VALUE_OFF = 0,
            VALUE_ON,
        }
        #endregion

        #region 関数
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~TempTurningHandller()
        {
            //Close the cabinet client
            if (null != m_dzClient)
            {
                ((UnitToolCommonOperationControllerFXVProxy)m_dzClient).Dispose();
            }
            // Cleared even when it is already null, so the finalizer leaves the field in the same
            // state that Dispose does.
            m_dzClient = null;
        }
        /// <summary>
        /// 廃棄
        /// </summary>
        public void Dispose()
        {
            //Close the cabinet client
            if (null != m_dzClient)
            {
                ((UnitToolCommonOperationControllerFXVProxy)m_dzClient).Dispose();
                // Nulling the field lets GetCabClient build and initialize a fresh client on its
                // next call, and it stops a second Dispose or the finalizer from disposing the
                // same proxy again.
                m_dzClient = null;
            }
        }

        #region プロパティテーブル関連
        /// <summary>
        /// プロパティテーブル読込
        /// </summary>
        /// <param name="szUnitName">ユニット名</param>
        /// <param name="iCH">チャンネル数</param>
        /// <param name="InputRangeInfo">入力範囲情報</param>
        /// <returns>処理結果</returns>
        public bool ReadProfileData(string szUnitName, ref int iCH, ref List<Dictionary<int, Dictionary<int, string>>> InputRangeInfo)
        {
            // The profile accessor is disposed when the block ends, whether a step fails early or
            // all of them succeed. The steps run in a fixed order and the first failure returns
            // false, so the tables loaded before that point keep their new values and the later
            // ones keep their previous values.
            using (IProfileAccessorTypeFXV dzProfileClient = new ProfileAccessorTypeFXV())
            {
                // Initialize binds the accessor to the named unit's profile, and every later query
                // in this block depends on it.
                if (false == dzProfileClient.Initialize(szUnitName))
                {
                    return false;
                }

                // iCH receives the channel count from the profile, and nothing else in this class
                // reads that value.
                if (false == dzProfileClient.GetChannelCount(ref iCH))
                {
                    return false;
                }

                // A fresh list is assigned before each query, so a reload replaces the earlier
                // table instead of appending to it. GetErrorInfo and GetAlarmInfo search these
                // lists.
                m_errorInfo = new List<ST_ERROR_INFO>();
                if (false == dzProfileClient.GetErrorInfo(ref m_errorInfo))
                {
                    return false;
                }

                m_alarmInfo = new List<ST_ALARM_INFO>();
                if (false == dzProfileClient.GetAlarmInfo(ref m_alarmInfo))
                {
                    return false;
                }

                // The localized texts fetched here are passed to the profile queries as item
                // names, so the range lookups depend on the current string table text.
                var stringTable = StringTable.CreateStringTable(this);

                var rangeValueMax = stringTable.GetString(GXW3StringID.IDS_DLG_TEMPTURNINGDLG_RANGEVALUE_MAX);
                var rangeValueMin = stringTable.GetString(GXW3StringID.IDS_DLG_TEMPTURNINGDLG_RANGEVALUE_MIN);

                var inputRangeCmBoName = stringTable.GetString(GXW3StringID.IDS_DLG_TEMPTURNINGDLG_RANGE);

                // getcombo
                if (false == dzProfileClient.GetRangeComboInfo(B_BASICSETTING, inputRangeCmBoName, ref InputRangeInfo))
                {
                    return false;
                }
                // Both range tables are indexed first by zero-based channel and then hold a list
                // of condition entries, which is how GetLocalInputRange walks them.
                m_rangeInfoMax = new List<List<ST_MULTIPLECONDITION_RANGE_INFO>>();
                if (false == dzProfileClient.GetRangeInfoForMultipleCondition(B_BASICSETTING, rangeValueMax, ref m_rangeInfoMax))
                {
                    return false;
                }
                m_rangeInfoMin = new List<List<ST_MULTIPLECONDITION_RANGE_INFO>>();
                if (false == dzProfileClient.GetRangeInfoForMultipleCondition(B_BASICSETTING, rangeValueMin, ref m_rangeInfoMin))
                {
                    return false;
                }
            }

            return true;
        }
        #endregion
        /// <summary>
        /// UnitDB.CreateDB returns a factory for the given proper code, and invoking it sets
        /// m_unitDB. Every address lookup through m_unitDB dereferences it, so this must run before
        /// any of them.
        /// </summary>
        public void CreateDB(uint properCode)
        {
            var func = UnitDB.CreateDB(properCode);
            m_unitDB = func();
        }

        #region ユニット情報関連
        /// <summary>
        /// プロパーコードを取得
        /// </summary>
        /// <returns>プロパーコード</returns>
        public uint GetProperCode()
        {
            // Stays 0 when no client could be created.
            uint ret = 0;
            // Builds and initializes the client on first use and does nothing when it already
            // exists.
            GetCabClient();
            if (null != m_dzClient)
            {
                ret = m_dzClient.GetProperCode();
            }
            return ret;
        }

        /// <summary>
        /// チャンネル数取得
        /// </summary>
        /// <returns>チャンネル数</returns>
        public ushort GetUnitNo()
        {
            // Does not call GetCabClient, so the client must already exist. The result is the unit
            // number passed to every m_unitDB address lookup and to GetDeviceAddr.
            return (ushort)m_dzClient.GetChCnt();
        }

        /// <summary>
        /// 親局・子局からのスロット番号取得
        /// </summary>
        /// <returns>ユニットNo</returns>
        public ushort GetSlotNo()
        {
            // Like GetUnitNo, this relies on a client created earlier.
            return (ushort)m_dzClient.GetAdpNo();
        }

        /// <summary>
        /// ユニット名取得
        /// </summary>
        /// <returns>ユニット名</returns>
        public string GetUnitName()
        {
            // Stays empty when no client could be created.
            string ret = "";
            GetCabClient();
            if (null != m_dzClient)
            {
                ret = m_dzClient.GetUnitName();
            }
            return ret;
        }
        #endregion

        #region CPU操作
        /// <summary>
        /// 調節モード取得処理
        /// </summary>
        /// <param name="controlMode_GR1"></param>
        /// <param name="controlMode_GR2"></param>
        /// <returns></returns>
        public bool GetControlMode(ref short controlMode_GR1, ref short controlMode_GR2)
        {
            bool bRet = false;
            string addr = "";
            GetCabClient();
            if (null != m_dzClient)
            {
                // One read session covers every bit read of both groups, and Close runs once at
                // the end.
                bRet = Open(DEVICE_IO_TYPE.READ);
                if (bRet)
                {
                    // GR1読出し
                    controlMode_GR1 = 0;
                    // Assembles the mode from ControlModeBitSize consecutive bits starting at
                    // ControlMode_GR1, least significant first. For example, with size 2 and bits
                    // reading 1 then 1, the result is 1 + (1 << 1) = 3.
                    for (uint bitpos = 0; bitpos < m_unitDB.ControlModeBitSize; bitpos++)
                    {
                        addr = m_unitDB.GetDeviceAddr_Bit(GetUnitNo(), m_unitDB.ControlMode, m_unitDB.ControlMode_GR1 + bitpos);
                        uint outVal = 0;
                        // Read leaves outVal at 0 when it fails, so a failed bit adds nothing to
                        // the sum.
                        bRet = Read(TEMPTURNING_DEVICE_RW_DATATYPE.BIT, addr, ref outVal);
                        controlMode_GR1 += (short)(outVal << (int)bitpos);
                    }

                    // GR2読出し
                    controlMode_GR2 = 0;
                    // Group 2 uses the same bit layout, starting at ControlMode_GR2.
                    for (uint bitpos = 0; bitpos < m_unitDB.ControlModeBitSize; bitpos++)
                    {
                        addr = m_unitDB.GetDeviceAddr_Bit(GetUnitNo(), m_unitDB.ControlMode, m_unitDB.ControlMode_GR2 + bitpos);
                        uint outVal = 0;
                        bRet = Read(TEMPTURNING_DEVICE_RW_DATATYPE.BIT, addr, ref outVal);
                        controlMode_GR2 += (short)(outVal << (int)bitpos);
                    }

                    Close(DEVICE_IO_TYPE.READ);
                }

            }
            return bRet;
        }

        /// <summary>
        /// チャンネル別加熱冷却設定読み込み処理
        /// </summary>
        /// <param name="sInputRange"></param>
        /// <returns></returns>
        public bool GetCHInputRange(ref short[] sInputRange)
        {
            bool bRet = false;
            GetCabClient();
            if (null != m_dzClient)
            {
                // An Open failure returns at once without calling Close, because Open has already
                // shown the driver error and left m_open unset.
                bRet = Open(DEVICE_IO_TYPE.READ);
                if (!bRet) return false;

                string addr = "";
                // Reads a fixed four words, one for each of the first four InputRange entries, so
                // the caller's array must hold at least four elements.
                for (int i = 0; i < 4; i++)
                {
                    addr = m_unitDB.GetDeviceAddr(GetUnitNo(), m_unitDB.InputRange[i]);
                    uint outVal = 0;
                    bRet = Read(TEMPTURNING_DEVICE_RW_DATATYPE.WORD, addr, ref outVal);
                    // The unsigned word is cast to short, so a raw 0xFFFF comes back as -1.
                    sInputRange[i] = (short)outVal;
                }

                // The result of Close decides the return value, after the reads.
                bRet = Close(DEVICE_IO_TYPE.READ);
                if (!bRet) return false;
            }
            return bRet;
        }
        /// <summary>
        /// 設定目標値（正逆切替直前保持値）読込み処理
        /// </summary>
        /// <param name="sTargetVal"></param>
        /// <returns></returns>
        public bool GetCHTargetValSet(ref short[] sTargetVal)
        {
            bool bRet = false;
            GetCabClient();
            if (null != m_dzClient)
            {
                bRet = Open(DEVICE_IO_TYPE.READ);
                if (!bRet) return false;

                string addr = "";
                // Same four-word pattern as GetCHInputRange, here over the TargetValSet addresses.
                // The caller's array needs four elements.
                for (int i = 0; i < 4; i++)
                {
                    addr = m_unitDB.GetDeviceAddr(GetUnitNo(), m_unitDB.TargetValSet[i]);
                    uint outVal = 0;
                    bRet = Read(TEMPTURNING_DEVICE_RW_DATATYPE.WORD, addr, ref outVal);
                    sTargetVal[i] = (short)outVal;
                }

                bRet = Close(DEVICE_IO_TYPE.READ);
                if (!bRet) return false;
            }
            return bRet;
        }
        /// <summary>
        /// 現在の目標値読込み処理
        /// </summary>
        /// <param name="sTargetVal"></param>
        /// <returns></returns>
        public bool GetCHTargetValMonitor(ref short[] sTargetVal)
        {
            bool bRet = false;
            GetCabClient();
            if (null != m_dzClient)
            {
                bRet = Open(DEVICE_IO_TYPE.READ);
                if (!bRet) return false;

                string addr = "";
                // Reads the four TargetValMonitor words in one session, and the caller's array
                // needs four elements.
                for (int i = 0; i < 4; i++)
                {
                    addr = m_unitDB.GetDeviceAddr(GetUnitNo(), m_unitDB.TargetValMonitor[i]);
                    uint outVal = 0;
                    bRet = Read(TEMPTURNING_DEVICE_RW_DATATYPE.WORD, addr, ref outVal);
                    sTargetVal[i] = (short)outVal;
                }

                bRet = Close(DEVICE_IO_TYPE.READ);
                if (!bRet) return false;
            }
            return bRet;
        }
        /// <summary>
        /// 警報モード1～4取得処理
        /// </summary>
        /// <param name="iCH"></param>
        /// <param name="AlarmNo"></param>
        /// <param name="sAlarmMode"></param>
        /// <returns></returns>
        public bool GetAlarmMode(int iCH, short AlarmNo, ref short sAlarmMode)
        {
            bool bRet = false;
            string addr = "";
            GetCabClient();
            if (null != m_dzClient)
            {
                // iCH is 1-based, so channel 1 maps to index 0 of the selected AlarmModeN table.
                // An AlarmNo outside 1 to 4 leaves addr empty, and the read is still attempted
                // with an empty device name.
                switch (AlarmNo)
                {
                    case 1:
                        addr = m_unitDB.GetDeviceAddr(GetUnitNo(), m_unitDB.AlarmMode1[iCH - 1]);
                        break;
                    case 2:
                        addr = m_unitDB.GetDeviceAddr(GetUnitNo(), m_unitDB.AlarmMode2[iCH - 1]);
                        break;
                    case 3:
                        addr = m_unitDB.GetDeviceAddr(GetUnitNo(), m_unitDB.AlarmMode3[iCH - 1]);
                        break;
                    case 4:
                        addr = m_unitDB.GetDeviceAddr(GetUnitNo(), m_unitDB.AlarmMode4[iCH - 1]);
                        break;
                }

                // The address is resolved before Open, so the session spans only the single read.
                bRet = Open(DEVICE_IO_TYPE.READ);
                if (bRet)
                {
                    uint outVal = 0;
                    bRet = Read(TEMPTURNING_DEVICE_RW_DATATYPE.WORD, addr, ref outVal);
                    // When Open succeeds but the read fails, outVal keeps its initial 0, so
                    // sAlarmMode becomes 0. When Open fails, the caller's value is left untouched.
                    sAlarmMode = (short)outVal;

                    Close(DEVICE_IO_TYPE.READ);
                }
            }
            return bRet;
        }

        /// <summary>
        /// 警報デッドゾーン取得処理
        /// </summary>
        /// <param name="sAlarmDeadZone"></param>
        /// <returns></returns>
        public bool GetAlarmDeadZone(ref short[] sAlarmDeadZone)
        {
            bool bRet = false;
            GetCabClient();
            if (null != m_dzClient)
            {
                bRet = Open(DEVICE_IO_TYPE.READ);
                if (!bRet) return false;

                string addr = "";
                // Reads four AlarmDeadZone words into the caller's array, which needs at least
                // four elements.
                for (int i = 0; i < 4; i++)
                {
                    addr = m_unitDB.GetDeviceAddr(GetUnitNo(), m_unitDB.AlarmDeadZone[i]);
                    uint outVal = 0;
                    bRet = Read(TEMPTURNING_DEVICE_RW_DATATYPE.WORD, addr, ref outVal);
                    sAlarmDeadZone[i] = (short)outVal;
                }

                bRet = Close(DEVICE_IO_TYPE.READ);
                if (!bRet) return false;
            }
            return bRet;
        }
        /// <summary>
        /// 警報1～4値読込み処理
        /// </summary>
        /// <param name="iCH"></param>
        /// <param name="AlarmNo"></param>
        /// <param name="sAlarmMode"></param>
        /// <returns></returns>
        public bool GetAlarmVal(int iCH, short AlarmNo, ref short sAlarmMode)
        {
            bool bRet = false;
            string addr = "";
            GetCabClient();
            if (null != m_dzClient)
            {
                // Same selection as GetAlarmMode, over AlarmVal1 to AlarmVal4 with a 1-based
                // channel. The read value goes into the parameter named sAlarmMode.
                switch (AlarmNo)
                {
                    case 1:
                        addr = m_unitDB.GetDeviceAddr(GetUnitNo(), m_unitDB.AlarmVal1[iCH - 1]);
                        break;
                    case 2:
                        addr = m_unitDB.GetDeviceAddr(GetUnitNo(), m_unitDB.AlarmVal2[iCH - 1]);
                        break;
                    case 3:
                        addr = m_unitDB.GetDeviceAddr(GetUnitNo(), m_unitDB.AlarmVal3[iCH - 1]);
                        break;
                    case 4:
                        addr = m_unitDB.GetDeviceAddr(GetUnitNo(), m_unitDB.AlarmVal4[iCH - 1]);
                        break;
                }

                bRet = Open(DEVICE_IO_TYPE.READ);
                if (bRet)
                {
                    uint outVal = 0;
                    bRet = Read(TEMPTURNING_DEVICE_RW_DATATYPE.WORD, addr, ref outVal);
                    sAlarmMode = (short)outVal;

                    Close(DEVICE_IO_TYPE.READ);
                }
            }
            return bRet;
        }

        /// <summary>
        ///エラーコード、警報コード読込み処理
        /// </summary>
        /// <param name="sErrInfo"></param>
        /// <param name="sAlmInfo"></param>
        /// <returns></returns>
        public bool GetErrAlmCode(ref short sErrInfo, ref short sAlmInfo)
        {
            bool bRet = false;
            GetCabClient();
            if (null != m_dzClient)
            {
                // Both codes are read in one session, and each read must succeed before the next
                // step. A failed read returns false at once, without reaching Close.
                bRet = Open(DEVICE_IO_TYPE.READ);
                if (!bRet) return false;

                string addrErrCode = m_unitDB.GetDeviceAddr(GetUnitNo(), m_unitDB.ErrorCode);
                uint outVal = 0;
                bRet = Read(TEMPTURNING_DEVICE_RW_DATATYPE.WORD, addrErrCode, ref outVal);
                if (!bRet) return false;
                // sErrInfo is assigned before the alarm code is read, so it can already hold the
                // new value when the method returns false.
                sErrInfo = (short)outVal;

                string addrAlarmCode = m_unitDB.GetDeviceAddr(GetUnitNo(), m_unitDB.AlarmCode);
                uint outVal1 = 0;
                bRet = Read(TEMPTURNING_DEVICE_RW_DATATYPE.WORD, addrAlarmCode, ref outVal1);
                if (!bRet) return false;
                sAlmInfo = (short)outVal1;

                bRet = Close(DEVICE_IO_TYPE.READ);
                if (!bRet) return false;
            }
            return bRet;
        }

        /// <summary>
        /// 低電圧警報通知スケーリング値読込み処理
        /// </summary>
        /// <param name="iCH"></param>
        /// <param name="bIsUpper"></param>
        /// <param name="iLowVoltageScaling"></param>
        /// <returns></returns>
        public bool GetLowVoltageScaling(int iCH, bool bIsUpper, out int iLowVoltageScaling)
        {
            bool bRet = false;
            iLowVoltageScaling = 0;
            return bRet;
        }

        #endregion
        #region SWT
        /// <summary>
        /// キャビネットドライバのオープン処理
        /// </summary>
        /// <param name="type">デバイス種類（読込or書込）</param>
        /// <returns>キャビネットドライバのオープン有無</returns>
        private bool Open(DEVICE_IO_TYPE type)
        {
            bool ret = false;
            // Open creates the client itself when needed, so it can run before any other method
            // has touched the client.
            GetCabClient();
            if (null != m_dzClient)
            {
                // The driver error code is not inspected here. Success is judged by the return
                // value, and on failure the error is shown through ShowNaviErrorMessage.
                int dnaviError = 0;
                if (DEVICE_IO_TYPE.READ == type)
                {
                    ret = m_dzClient.DeviceReadOpen(ref dnaviError);
                }
                else
                {
                    ret = m_dzClient.DeviceWriteOpen(ref dnaviError);
                }

                if (ret)
                {
                    // m_open is a single flag, not a counter, so sessions do not nest, and a Close
                    // for either direction ends whatever session is open.
                    m_open = true;
                }
                else
                {
                    //エラー画面表示
                    ShowNaviErrorMessage();
                }
            }
            return ret;
        }

        /// <summary>
        /// キャビネットドライバのクローズ処理
        /// </summary>
        /// <param name="type">デバイス種類（読込or書込）</param>
        /// <returns>キャビネットドライバのクローズ有無</returns>
        private bool Close(DEVICE_IO_TYPE type)
        {
            bool ret = false;
            GetCabClient();
            // Without a prior successful Open, Close does nothing and returns false, which is why
            // GetLowVoltRange can call it unconditionally.
            if ((null != m_dzClient) && m_open)
            {
                int dnaviError = 0;
                if (DEVICE_IO_TYPE.READ == type)
                {
                    ret = m_dzClient.DeviceReadClose(ref dnaviError);
                }
                else
                {
                    ret = m_dzClient.DeviceWriteClose(ref dnaviError);
                }

                if (!ret)
                {
                    //エラー画面表示
                    ShowNaviErrorMessage();
                }
                // The flag is cleared even when the driver close fails, so a later Close will not
                // try to close again.
                m_open = false;;
            }
            return ret;
        }

        /// <summary>
        /// デバイスモニタリング開始処理
        /// </summary>
        /// <param name="tempTurningDlg">モニターを行うダイアログ</param>
        /// <returns>成功・失敗</returns>
        public bool StartMonitor(TempTurningDlg tempTurningDlg)
        {

            // The unit check runs before any monitor resource is created, so its failure needs no
            // cleanup.
            if (!ChkCPUType()) return false; //制御CPUとリソースの整合性チェック

            var bitaddrlist = new List<string>();
            var wordaddrlist = new List<string>();
            var qwordaddrlist = new List<string>();
            var dwordaddrlist = new List<string>();

            // The dialog fills the four address lists that decide which devices the monitor
            // samples.
            tempTurningDlg.MakeDeviceList(ref bitaddrlist, ref wordaddrlist, ref qwordaddrlist, ref dwordaddrlist);

            // モニタリング開始処理
            if (!StartCabMonitor(bitaddrlist, wordaddrlist, qwordaddrlist, dwordaddrlist, TEMPTURNING_CABMONITOR_TIMER))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Passed as the cycle-time argument when the monitor connection is opened.
        /// </summary>
        protected const int TEMPTURNING_CABMONITOR_TIMER = 200;

        /// <summary>
        /// デバイスのモニタリング終了処理
        /// </summary>
        public void StopMonitor()
        {
            // Tears down in the reverse order of StartCabMonitor: stop sampling, close the
            // connection, then delete the monitor window. Each step is gated by its own flag, so a
            // monitor that was only partly started is still cleaned up.
            int dnaviError=0;
            // モニタ処理停止
            if(m_bisCabMonitor)
            {
                // StopCabMonitor clears m_bisCabMonitor itself.
                StopCabMonitor();
            }
            // モニタ接続済みの場合はクローズ
            if (m_bisCabOpen)
            {
                // The driver result is ignored and the flag is cleared regardless, so the step is
                // not repeated on the next stop.
                m_dzClient.MMRandomDeviceCrtOpenClose(ref dnaviError);
                m_bisCabOpen = false;
            }
            // モニタ設定窓作成済みの場合は破棄
            if (m_bIsMonitor)
            {
                m_dzClient.MMRandomDeviceCreateClose(ref dnaviError);
                m_bIsMonitor = false;
            }
        }

        /// <summary>
        /// キャビドライバのモニタリング開始処理
        /// </summary>
        /// <param name="BitaddrList">ビットデバイスリスト</param>
        /// <param name="WordaddrList">ワードデバイスリスト</param>
        /// <param name="DwordaddrList">ダブルワードデバイスリスト</param>
        /// <param name="QwordaddrList">クワッドワードデバイスリスト</param>
        /// <param name="cycleTime">モニタ周期</param>
        /// <returns>成功・失敗</returns>
        public bool StartCabMonitor(List<string> BitaddrList, List<string> WordaddrList, List<string> DwordaddrList, List<string> QwordaddrList, int cycleTime)
        {
            // モニタ中の場合は一旦停止
            if (m_bIsMonitor)
            {
                // A second start first tears down the existing monitor, so the monitor is rebuilt
                // from scratch.
                StopMonitor();
            }

            int dnaviError = 0;
            // モニタ設定窓作成
            if (!m_dzClient.MMRandomDeviceCreate(ref dnaviError))
            {
                // Nothing has been created yet, so no flag needs resetting.
                return false;
            }
            // Set immediately, so that StopMonitor deletes the window if a later step fails.
            m_bIsMonitor = true;

            // モニタ接続開始
            if (!m_dzClient.MMRandomDeviceCrtOpen(cycleTime, ref dnaviError))
            {
                StopMonitor();
                return false;
            }

            // MONITOR_DEVICE_FORMAT appends a NUL after each address, giving one NUL-separated
            // string. For example, the addresses A and B become "A\0B\0", and an empty list gives
            // an empty string.
            string bitDevices = BitaddrList.Aggregate(new StringBuilder(), (sb, addr) => sb.AppendFormat(MONITOR_DEVICE_FORMAT, addr)).ToString();
            string wordDevices = WordaddrList.Aggregate(new StringBuilder(), (sb, addr) => sb.AppendFormat(MONITOR_DEVICE_FORMAT, addr)).ToString();
            string dwordDevices = DwordaddrList.Aggregate(new StringBuilder(), (sb, addr) => sb.AppendFormat(MONITOR_DEVICE_FORMAT, addr)).ToString();
            string qwordDevices = QwordaddrList.Aggregate(new StringBuilder(), (sb, addr) => sb.AppendFormat(MONITOR_DEVICE_FORMAT, addr)).ToString();

            // Set only after the connection has opened, so StopMonitor closes it during any later
            // teardown.
            m_bisCabOpen = true;

            // モニタ開始
            if (!m_bisCabMonitor)
            {
                // The device counts come from the public m_ul...Length fields, not from the list
                // sizes, so callers must set those fields to match the lists before starting.
                if (!m_dzClient.MMRandomDeviceStart(m_ulBitLength, m_ulWordLength, m_ulDwordLength, m_ulQwordLength,
                                                    bitDevices, wordDevices, dwordDevices, qwordDevices, ref dnaviError))
                {
                    StopMonitor();
                    return false;
                }
                // StopMonitor checks this flag to decide whether sampling must be stopped, and a
                // repeated call here skips MMRandomDeviceStart while it is set.
                m_bisCabMonitor = true;
            }
            return true;
        }

        /// <summary>
        /// キャビドライバのモニタリング停止処理
        /// </summary>
        /// <returns>成功・失敗</returns>
        private bool StopCabMonitor()
        {
            int dnaviError = 0;
            // Both driver calls run even when the stop fails, and the flag is cleared either way.
            // The return value only reports whether both calls succeeded.
            bool bStop = m_dzClient.MMRandomDeviceStop(ref dnaviError);
            bool bDelete = m_dzClient.MMRandomDeviceDeleteAll(ref dnaviError);
            m_bisCabMonitor = false;
            if (!bDelete || !bStop)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region エラーメッセージ（共通）

        /// <summary>
        /// 例外発生時のエラー内容表示
        /// (アプリケーションからのエラー表示).
        /// </summary>
        public void ShowErrorMessage(GXW3StringID id)
        {
            // m_lock suppresses a second message while one is on screen, and the lock object
            // serializes threads that pass the check at the same moment.
            if(!m_lock)
            {
                lock(m_lockErrorMessage)
                {
                    m_lock=true;
                    // The caption is the common application name, and the body text comes from the
                    // given ID.
                    var stringTable = StringTable.CreateStringTable(this);
                    System.Windows.Forms.MessageBox.Show(
                        stringTable.GetString(id),
                        stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME),
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk
                        );

                    // MessageBox.Show blocks until the user closes the box, so the flag covers the
                    // whole time the message is visible.
                    m_lock=false;
                }
            }
        }

        /// <summary>
        /// モニタ対象CPU判定処理
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        public bool ChkCPUType()
        {
            bool bRet = true;
            int dnaviErr = 0;
            // Fixed query arguments: a timeout of 1, a count of 1, one retry and an empty module
            // name. The rack, slot, bus and status values that come back are discarded, and only
            // success matters.
            int nTimeOutValue = 1;
            string moduleName = "";
            int nCount = 1;
            int rackNo = 0;
            int slotNo = 0;
            uint busType = 0;
            int nRetry = 1;
            uint status = 0;
            int nErrCount = 0;

            int busNo = 0;

            // Tries the identity query up to six times with no pause between attempts. After each
            // failure nErrCount goes up by one, and once it reaches 5 the sixth failed attempt
            // ends the loop.
            while (true)
            {
                bRet = m_dzClient.NeoWhoAreYou(ref busNo, nCount, moduleName, nTimeOutValue,
                ref rackNo, ref slotNo, ref busType, nRetry, ref status, ref dnaviErr);

                if (bRet || (5 <= nErrCount))
                {
                    break;
                }
                nErrCount++;
            }

            if (!bRet)
            {
                // Called directly on the client, which bypasses the m_lock check that this class's
                // own ShowNaviErrorMessage applies.
                m_dzClient.ShowNaviErrorMessage();
                return false;
            }

            return true;
        }

        /// <summary>
        /// 下位ドライバエラー発生時のエラー表示（アプリケーションからのエラー表示）.
        /// </summary>
        public void ShowNaviErrorMessage()
        {
            // Does nothing when there is no client. While the driver's error display runs,
            // m_lockShowNaviMessage is true, and GetLockStatus reports it.
            if (null != m_dzClient)
            {
                if (!m_lock)
                {
                    lock(m_lockErrorMessage)
                    {
                        // Set inside the lock, so the flag is raised only by the thread that is
                        // actually showing the driver error.
                        m_lockShowNaviMessage = true;
                        m_dzClient.ShowNaviErrorMessage();

                        m_lock=false;
                        m_lockShowNaviMessage = false;
                    }
                }
            }
        }

        /// <summary>
        /// 下位ドライバエラー表示中チェック
        /// </summary>
        /// <returns></returns>
        public bool GetLockStatus()
        {
            return m_lockShowNaviMessage;
        }
        #endregion
        #region キャビ接続制御

        /// <summary>
        /// キャビネット ドライバ ハンドルを取得
        /// </summary>
        private void GetCabClient()
        {
            // Creation happens only while the field is null. Each failure path shows a message and
            // calls Dispose, which nulls the field, so callers see null and the next call tries
            // again from the start.
            if (null == m_dzClient)
            {
                m_dzClient = new UnitToolCommonOperationControllerFXVProxy();
                int dnaviError = 0;

                if (null == m_dzClient)
                {
                    ShowErrorMessage(GXW3StringID.IDS_COMMON_MANAGEDATE_ERROR);
                    return;
                }

                if (!m_dzClient.Initialize())
                {
                    ShowErrorMessage(GXW3StringID.IDS_COMMON_MANAGEDATE_ERROR);
                    Dispose();
                    return;
                }

                // Success requires both a true return and a zero error code. A true return with a
                // nonzero code is treated as a failure.
                if (m_dzClient.SetInitialParameter(ref dnaviError))
                {
                    if (dnaviError != 0)
                    {
                        ShowErrorMessage(GXW3StringID.IDS_COMMON_MANAGEDATE_ERROR);
                        Dispose();
                        return;
                    }
                }
                else
                {
                    ShowErrorMessage(GXW3StringID.IDS_COMMON_MANAGEDATE_ERROR);
                    Dispose();
                    return;
                }
            }
        }
        #endregion

        /// <summary>
        /// キャビ接続ドライバのユニット選択ダイアログの表示
        /// </summary>
        /// <param name="supportCpu"></param>
        /// <returns></returns>
        public bool ShowUnitSelectDlg(ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] supportCpu)
        {
            // 下位ドライバインスタンス確認
            GetCabClient();
            // Returns false when the client cannot be created, without showing the selection
            // dialog.
            if (null == m_dzClient)
            {
                return false;
            }

            string strMsg = StringTable.CreateStringTable(this).GetString(GXW3StringID.IDS_DLG_CMNDLG_MAINTE_UNITSEL);

            m_dzClient.SetTitle(strMsg);
            // The selection list is filtered by the unit codes that the caller passes in.
            m_dzClient.SetCodeFilterAry(supportCpu, false);

            // Only a DoModal result of 1 counts as a confirmed selection.
            if (1 != m_dzClient.DoModal())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// デバイスアドレスの取得
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="relAddr"></param>
        /// <returns></returns>
        public string GetDeviceAddr(DEVICE_TYPE devType, int relAddr)
        {
            string strAddr = "";

            if ((null != m_dzClient) && (DEVICE_TYPE.DEVICE_U == devType))
            {
                // Only unit-relative devices produce an address, with the unit number in hex and
                // the offset in decimal. For example, unit 10 and offset 100 give "UA\G100". Any
                // other device type, or a missing client, gives an empty string.
                strAddr = String.Format("U{0:X}\\G{1:d}", GetUnitNo(), relAddr);
            }
            return strAddr;
        }

        /// <summary>
        /// モニタリング中フラグの取得
        /// </summary>
        /// <returns></returns>
        public bool GetMonitorStatus()
        {
            return m_bIsMonitor;
        }

        /// <summary>
        /// モニタリング中フラグの状態書換
        /// </summary>
        /// <param name="bMonitorFlg"></param>
        public void SetMonitorStatus(bool bMonitorFlg)
        {
            // StopMonitor and StartCabMonitor test this flag to decide whether the monitor window
            // exists, so setting it by hand changes whether a later stop deletes that window.
            m_bIsMonitor = bMonitorFlg;
        }

        /// <summary>
        /// プロテクトフラグの取得
        /// </summary>
        /// <returns></returns>
        public bool GetProtStatus()
        {
            // m_bIsProt is only read and written through this pair of accessors in this class.
            return m_bIsProt;
        }

        /// <summary>
        /// プロテクトフラグの状態書換
        /// </summary>
        /// <param name="bProtFlg"></param>
        public void SetProtStatus(bool bProtFlg)
        {
            m_bIsProt = bProtFlg;
        }

        /// <summary>
        /// CPU操作(読込)
        /// </summary>
        /// <param name="datatype"></param>
        /// <param name="addr"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private bool Read(TEMPTURNING_DEVICE_RW_DATATYPE datatype, String addr, ref uint value)
        {
            bool ret = false;
            // Slot 0 belongs to BIT and slot 1 to WORD, indexed by the data type value. The dword
            // and qword arguments are passed as literals instead.
            ulong[] length = new ulong[3];
            string[] devName = { "", "", "" };
            ushort[] bitVal = { 0 };
            ushort[] wordVal = { 0 };
            ulong[] dwordVal = { 0 };
            ulong[] qwordVal = { 0 };
            int dnaviError = 0;

            if (null != m_dzClient)
            {
                // Only the slot for the requested type gets length 1 and the address. The other
                // type is requested with length 0 and an empty name, so one call reads exactly one
                // device. For WORD, the lengths become {0, 1, 0}.
                length[((int)datatype)] = 1;
                devName[((int)datatype)] = addr;

                //キャビ接続ドライバにデバイス読込み要求
                ret = m_dzClient.DeviceReadRun(
                    length[0],     //ビット長
                    length[1],     //ワード長
                    0,     //ダブルワード長 null設定
                    0,     //クワッドワード長 null設定
                    devName[0],    //ビット開始デバイス名
                    devName[1],    //ワード開始デバイス名
                    "",            //ダブルワード開始デバイス名
                    "",            //クワッドワード開始デバイス名
                    ref bitVal,    //読込みビットデータ格納用バッファ
                    ref wordVal,   //読込みワードデータ格納用バッファ
                    ref dwordVal,  //読込みダブルワードデータ格納用バッファ
                    ref qwordVal,  //読込みクワッドワードデータ格納用バッファ
                    0,     //時間待ち指定
                    ref dnaviError //エラーコード格納用バッファ
                  );

                // On failure value keeps what the caller passed in, which is why callers start
                // their output variable at 0.
                if (!ret)
                {
                    ShowNaviErrorMessage();
                }
                else
                {
                    switch (datatype)
                    {
                        case TEMPTURNING_DEVICE_RW_DATATYPE.BIT:
                            value = bitVal[0];
                            break;
                        case TEMPTURNING_DEVICE_RW_DATATYPE.WORD:
                            value = wordVal[0];
                            break;
                        default:
                            break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// CPU操作(書込)
        /// </summary>
        /// <param name="datatype"></param>
        /// <param name="addr"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private bool Write(TEMPTURNING_DEVICE_RW_DATATYPE datatype, string addr, uint value)
        {
            bool ret = false;
            ulong[] length = new ulong[3];
            string[] devName = { "", "", "" };
            ushort[] bitVal = { 0 };
            ushort[] wordVal = { 0 };
            ulong[] dwordVal = { 0 };
            ulong[] qwordVal = { 0 };
            int dnaviError = 0;

            if (null != m_dzClient)
            {
                // Uses the same slot scheme as Read, so exactly one bit or one word is written per
                // call.
                length[((int)datatype)] = 1;
                devName[((int)datatype)] = addr;

                switch (datatype)
                {
                    case TEMPTURNING_DEVICE_RW_DATATYPE.BIT:
                        // The value is truncated to 16 bits, so 0x10001 is written as 1.
                        bitVal[0] = (ushort)value;
                        break;
                    case TEMPTURNING_DEVICE_RW_DATATYPE.WORD:
                        wordVal[0] = (ushort)value;
                        break;
                }

                ret = m_dzClient.DeviceWriteRun(
                    length[0],     //ビット長
                    length[1],     //ワード長
                    0,     //ダブルワード長 null設定
                    0,     //クワッドワード長 null設定
                    devName[0],    //ビット開始デバイス名
                    devName[1],    //ワード開始デバイス名
                    "",            //ダブルワード開始デバイス名
                    "",            //クワッドワード開始デバイス名
                    bitVal,        //書込みビットデータ格納用バッファ
                    wordVal,       //書込みワードデータ格納用バッファ
                    dwordVal,      //書込みダブルワードデータ格納用バッファ
                    qwordVal,      //書込みクワッドワードデータ格納用バッファ
                    ref dnaviError //エラーコード格納用バッファ
                  );

                if (!ret)
                {
                    ShowNaviErrorMessage();
                }
            }
            return ret;
        }

        /// <summary>
        /// 共通関数
        /// Start および Endがかたまり、Stepは可変長
        /// </summary>
        private TEMPTURNING_RESULT Watch(String addr, int requestValue, int timeout, int retrySpan = 500)
        {
            // Polls a bit every retrySpan milliseconds on the calling thread. With a timeout of
            // 2000 and a span of 500, it reads at most four times, at 0, 500, 1000 and 1500,
            // sleeping after each miss, and then returns TIMEOUT.
            TEMPTURNING_RESULT ret = TEMPTURNING_RESULT.TIMEOUT;
            for (int time = 0; time < timeout; time += retrySpan)
            {        
                uint value = 0;

                if( !Read(TEMPTURNING_DEVICE_RW_DATATYPE.BIT, addr, ref value ) ) 
                {
                    ret = TEMPTURNING_RESULT.FAILURE;

                    break;
                }            

                // The uint and the int are both widened to long for this comparison, so a negative
                // requestValue never matches.
                if (value == requestValue)
                {
                    ret = TEMPTURNING_RESULT.SUCCESS;

                    break;
                }
                Thread.Sleep( retrySpan );
            }
            return ret;
        }

        /// <summary>
        /// 下位エラーチェック処理(監視窓上の監視条件不正エラー)
        /// </summary>
        /// <returns>処理結果</returns>
        public bool CheckMonCondError(ulong dwDNaviError)
        {
            // Returns true for the listed driver error codes, which ReadRandomDeviceData then
            // treats as success. All other codes, including 0, return false.
            bool bRet = false;

            switch (dwDNaviError)
            {
                case 0x010A0002:
                case 0x010A4109:
                case 0x010E0002:
                case ESCOMM_RECEIVE_DATA_ERR:
                case ESCOMM_CONDITION_FAIL_ERR:
                case ESCOMM_TIMEOUT_ERR:
                case ESCOMM_USBD_TIMEOUT_ERR:
                case ESCOMM_USBD_MISC_ERR:
                case DNAVI_FAKE_ESERR__MM_SAME_ERROR:
                    /// パターン一致時は無視
                    bRet = true;
                    break;
                default:
                    break;
            }

            return bRet;
        }

        /// <summary>
        /// 温調ユニットのエラー解除処理
        /// </summary>
        /// <returns></returns>
        public bool ClearError()
        {
            // Writes the ErrorReset bit of OutputSignal to 0 first, so the following write of 1 is
            // a change from 0 to 1. It then waits for the bit to read OFF and finally forces it
            // back to 0.
            if (!WriteBufferMemoryData(m_unitDB.OutputSignal, m_unitDB.ErrorReset, 0))
            {
                return false;
            }

            if (!WriteBufferMemoryData(m_unitDB.OutputSignal, m_unitDB.ErrorReset, 1))
            {
                return false;
            }

            // onOff starts as ON, so a failed read inside ReadBufferMemoryData leaves it ON and
            // the wait continues.
            ON_OFF onOff = ON_OFF.ON;
            // i runs from 0 to SLEEP_LOOP_NUM inclusive, giving up to 51 checks 100 ms apart,
            // about 5.1 s in all. After that the final write of 0 runs whether or not the bit has
            // cleared.
            for (int i = 0; i <= SLEEP_LOOP_NUM; i++)
            {
                Thread.Sleep(SLEEP_MS);
                if (!ReadBufferMemoryData(m_unitDB.OutputSignal, m_unitDB.ErrorReset, ref onOff))
                {
                    return false;
                }

                if (ON_OFF.OFF == onOff)
                {
                    break;
                }
            }

            if (!WriteBufferMemoryData(m_unitDB.OutputSignal, m_unitDB.ErrorReset, 0))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// システムモニタデータチェック
        /// </summary>
        /// <param name="slotNo"></param>
        /// <param name="unitNo"></param>
        /// <param name="properCode"></param>
        /// <returns></returns>
        private bool CheckSysMonData(UInt16 slotNo, Int32 unitNo, UInt32 properCode)
        {
            const int ONE_UNIT_SIZE = 8;                   //１スロット本体情報のバイトサイズ
            const int MAX_UNIT = 16;                       //１ベースの制御可能スロット数

            const int OFFSET_UNITPROPERCODE = 2;           //ユニットプロパーコードまでのオフセット
            const int OFFSET_SLOTNO = 0;                   //スロット番号までのオフセット

            const UInt16 PRODUCT_NONE = 0x0000;            //未接続のときのプロパーコード

            int dataSize = -1;
            int dnaviError = 0;
            int unitSlotNo = 0;
            UInt16 unitProperCode = PRODUCT_NONE;
            byte[] pData = null;

            GetCabClient();
            if (null == m_dzClient)
            {
                return false;
            }

            // データサイズ取得
            if (!m_dzClient.GetSystemInformationData(0x61C0, 0, ref dataSize, ref pData, ref dnaviError))
            {
                return false;
            }

            // The first call only reports dataSize. The buffer is then sized from it, and the
            // second call with the same arguments fills it.
            pData = new byte[dataSize];

            if (!m_dzClient.GetSystemInformationData(0x61C0, 0, ref dataSize, ref pData, ref dnaviError))
            {
                return false;
            }

            // Walks up to 16 records of 8 bytes each, where record n starts at byte n*8. Each
            // record holds the slot number at offset 0 and the proper code at offset 2, both read
            // with BitConverter in machine byte order. For unitNo 3, the record at bytes 24 to 31
            // is the one compared.
            for (uint unitaddr = 0; unitaddr < MAX_UNIT * ONE_UNIT_SIZE; unitaddr += ONE_UNIT_SIZE)
            {
                if (dataSize < unitaddr)
                { /// バイトサイズをチェック
                    break;
                }

                unitProperCode = BitConverter.ToUInt16(pData, (int)unitaddr + OFFSET_UNITPROPERCODE);
                // Records with proper code 0 are skipped before the unit number is tested.
                if (unitProperCode == PRODUCT_NONE)
                { /// プロパーコードが未接続以外ならデータ取得
                    continue;
                }

                // Only the record whose index equals unitNo is examined. For that record the
                // answer is final: true when both the slot and the proper code match, false
                // otherwise.
                if ((int)(unitaddr / ONE_UNIT_SIZE) != unitNo)
                { /// ユニットNoが一致したら
                    continue;
                }

                unitSlotNo = BitConverter.ToUInt16(pData, (int)unitaddr + OFFSET_SLOTNO);

                if ((unitSlotNo == slotNo) && (unitProperCode == properCode))
                { /// スロット番号,プロパーコードが一致したら
                    return true;
                }
                return false;
            }
            // Reached when the matching record was empty or the data ran out before it.
            return false;
        }

        /// <summary>
        /// ランダムモニタからのデバイス値読込み
        /// </summary>
        /// <param name="Bitval"></param>
        /// <param name="Wordval"></param>
        /// <param name="Dwordval"></param>
        /// <param name="Qwordval"></param>
        /// <returns></returns>
        public bool ReadRandomDeviceData(ref List<UInt16> Bitval, ref List<UInt16> Wordval, ref List<UInt64> Dwordval, ref List<UInt64> Qwordval)
        {
            if (0 > m_ulBitLength && 0 > m_ulWordLength && 0 > m_ulDwordLength && 0 > m_ulQwordLength)
            {
                return false;
            }

            bool bRet = false;

            // The buffers are sized from the same public length fields that StartCabMonitor passed
            // to the driver.
            ulong bitLen = m_ulBitLength;
            ulong wordLen = m_ulWordLength;
            ulong dwordLen = m_ulDwordLength;
            ulong qwordLen = m_ulQwordLength;

            UInt16[] bitVal = new UInt16[bitLen];
            UInt16[] wordVal = new UInt16[wordLen];
            UInt64[] dwordVal = new UInt64[dwordLen];
            UInt64[] qwordVal = new UInt64[qwordLen];
            int cnt = 0;

            int comErrCnt = 0;
            uint dnaviError = 0;
            // Breaks on success. ESMON_NO_GET_CURVALUE waits 100 ms and retries with no limit.
            // ESCOMM_NOOPEN_ERR waits 500 ms and is retried up to 10 times, about 5 s in all. Any
            // other error ends the loop.
            while (true)
            {
                bRet = m_dzClient.MMRandomDeviceGetValue(ref bitLen, ref wordLen, ref dwordLen, ref qwordLen,
                                             ref bitVal, ref wordVal, ref dwordVal, ref qwordVal, ref cnt);
                if (bRet)
                {
                    break;
                }

                dnaviError = 0;
                m_dzClient.GetLastError(ref dnaviError);

                if (ESMON_NO_GET_CURVALUE == dnaviError)
                {
                    Thread.Sleep(SLEEP_ESMON_NO_GET_CURVALUE);
                }
                else
                {
                    if ((ESCOMM_NOOPEN_ERR == dnaviError) && (10 > comErrCnt))
                    {
                        Thread.Sleep(SLEEP_ESCOMM_NOOPEN_ERR);
                        comErrCnt++;
                    }
                    else
                    {
                        break;
                    }
                }
            }

            // Codes that CheckMonCondError accepts count as success even though the driver call
            // failed, and the buffers, possibly still all zero, are handed to the caller.
            if (CheckMonCondError(dnaviError))
            {
                bRet = true;
            }

            if (bRet)
            {
                // The caller's lists are replaced by new lists only on success. On failure they
                // are left untouched, and the driver error is shown.
                Bitval = bitVal.ToList();
                Wordval = wordVal.ToList();
                Dwordval = dwordVal.ToList();
                Qwordval = qwordVal.ToList();
            }
            else
            {
                ShowNaviErrorMessage();
            }


            return bRet;
        }

        /// <summary>
        /// ユニットのリセット操作
        /// </summary>
        /// <param name="type"></param>
        /// <param name="onOff"></param>
        /// <returns></returns>
        public bool WritePcOneDeviceData(OPERATION_TYPE type, ON_OFF onOff)
        {
            string addr = "";
            // GetUnitNo runs before Open, so the client must already exist when this is called.
            addr = m_unitDB.GetDeviceAddr(type, GetUnitNo());
            bool bRet = false;
            bRet = Open(DEVICE_IO_TYPE.Write);
            if (bRet)
            {
                // The ON_OFF value is written as its numeric value into the single bit.
                bRet = Write(TEMPTURNING_DEVICE_RW_DATATYPE.BIT, addr, (uint)onOff);
                Close(DEVICE_IO_TYPE.Write);
            }
            return bRet;
        }

        /// <summary>
        /// ユニット操作状態の取得
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private bool ReadPcOneDeviceData(OPERATION_TYPE type, ref ON_OFF onOff)
        {
            // Starts from the caller's onOff, so a failed Open or read leaves it unchanged. The
            // method returns true whatever happened.
            uint readvalue = (uint)onOff;
            string addr = m_unitDB.GetDeviceAddr(type, GetUnitNo());
            if (true == Open(DEVICE_IO_TYPE.READ))
            {
                Read(TEMPTURNING_DEVICE_RW_DATATYPE.BIT, addr, ref readvalue);
                Close(DEVICE_IO_TYPE.READ);
            }
            onOff = (ON_OFF)readvalue;
            return true;
        }

        /// <summary>
        /// バッファメモリ対象デバイス値読込み
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="bitPos">チェック対象ビット</param>
        /// <param name="onOff">onOff格納用</param>
        /// <returns>処理結果</returns>
        private bool ReadBufferMemoryData(uint addr, uint bitPos, ref ON_OFF onOff)
        {
            // Same pattern for a bit in buffer memory: a failed Open or read leaves onOff as
            // passed in, which is what keeps ClearError's wait running.
            uint readvalue = (uint)onOff;

            string bufDevaddr = "";
            bufDevaddr = m_unitDB.GetDeviceAddr_Bit(GetUnitNo(), addr, bitPos);

            if (true == Open(DEVICE_IO_TYPE.READ))
            {
                Read(TEMPTURNING_DEVICE_RW_DATATYPE.BIT, bufDevaddr, ref readvalue);
                Close(DEVICE_IO_TYPE.READ);
            }
            onOff = (ON_OFF)readvalue;
            return true;
        }

        /// <summary>
        /// バッファメモリ対象デバイス値書込
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public bool WriteBufferMemoryData(uint addr, int val)
        {
            string addrValue = "";
            // Writes a whole word. val is cast to uint and then truncated to 16 bits in Write, so
            // -1 is written as 0xFFFF.
            addrValue = m_unitDB.GetDeviceAddr(GetUnitNo(), addr);

            bool bRet = false;
            bRet = Open(DEVICE_IO_TYPE.Write);
            if (bRet)
            {
                uint writeValue = (uint)val;
                bRet = Write(TEMPTURNING_DEVICE_RW_DATATYPE.WORD, addrValue, writeValue);
                Close(DEVICE_IO_TYPE.Write);
            }

            return bRet;
        }

        /// <summary>
        /// バッファメモリ対象デバイス値書込
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public bool WriteBufferMemoryData(uint addr, uint bitPos, int val)
        {
            string bufDevaddr = "";
            // The bit overload that ClearError uses to set and clear ErrorReset.
            bufDevaddr = m_unitDB.GetDeviceAddr_Bit(GetUnitNo(), addr, bitPos);

            bool bRet = false;
            bRet = Open(DEVICE_IO_TYPE.Write);
            if (bRet)
            {
                uint writeValue = (uint)val;
                bRet = Write(TEMPTURNING_DEVICE_RW_DATATYPE.BIT, bufDevaddr, writeValue);
                Close(DEVICE_IO_TYPE.Write);
            }
            return bRet;
        }

        /// <summary>
        /// バッファメモリ対象デバイス値書込 小数
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public bool WriteBufferMemoryData_Sepalate(double addr, int val)
        {
            string bufDevaddr = "";
            // m_unitDB converts the fractional address for the unit, and the value is written as a
            // single bit.
            bufDevaddr = m_unitDB.GetDeviceAddr_Sepalate(GetUnitNo(), addr);

            bool bRet = false;
            bRet = Open(DEVICE_IO_TYPE.Write);
            if (bRet)
            {
                uint writeValue = (uint)val;
                bRet = Write(TEMPTURNING_DEVICE_RW_DATATYPE.BIT, bufDevaddr, writeValue);
                Close(DEVICE_IO_TYPE.Write);
            }
            return bRet;
        }

        #region エラーメッセージオブジェクトでのロック
        /// <summary>
        /// Shared by ShowErrorMessage and ShowNaviErrorMessage, so the two kinds of message are
        /// serialized against each other.
        /// </summary>
        private Object m_lockErrorMessage = new object();
        #endregion
        /// <summary>
        /// グリッドに指定のセルで新規行を挿入
        /// </summary>
        /// <param name="C1FrexGrid"></param>
        /// <param name="CellValue"></param>
        /// <param name="iNodeLevel"></param>
        public void GridAddNodeItem(C1FlexGrid C1FrexGrid, string CellValue, int iNodeLevel)
        {
            // AddItem appends the row, so the new row is the last one. It is then marked as an
            // outline node with the grid's Node style at the given level.
            C1FrexGrid.AddItem(CellValue);

            Row row = C1FrexGrid.Rows[C1FrexGrid.Rows.Count - 1];
            row.IsNode = true;
            row.Style = C1FrexGrid.Styles["Node"];
            row.Node.Level = iNodeLevel;
        }

        /// <summary>
        /// 指定セルのデータ変更
        /// </summary>
        /// <param name="C1FlexGrid"></param>
        /// <param name="iRow"></param>
        /// <param name="iCol"></param>
        /// <param name="objData"></param>
        public void ChangeCellValue(C1FlexGrid C1FlexGrid, int iRow, int iCol, object objData)
        {
            // Sets the cell's data through a single-cell CellRange.
            CellRange cellRange = C1FlexGrid.GetCellRange(iRow, iCol);
            cellRange.Data = objData;
            return;
        }

        /// <summary>
        /// Returned by OpenSensorComp when loading or showing the dialog throws, and it has the
        /// same value as DialogResult.OK.
        /// </summary>
        private const int DLG_OK = 1;
        /// <summary>
        /// Filled with the directory of the executing assembly, so the dialog assembly is looked up
        /// next to this one.
        /// </summary>
        private const string TEMPTURNING_SENSOR_DLLPATH = @"{0}\SensorCompTypeFXV.Impl.dll";
        private const string TEMPTURNING_SENSOR_NAMESPACE = @"Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.SensorCompTypeFXV.SensorCompDlg";
        #region センサコンプ処理
        /// <summary>
        /// センサコンプ表示
        /// </summary>
        /// <returns>ボタン押下結果</returns>
        public int OpenSensorComp()
        {
            // Loads the dialog assembly at run time, creates the type by name, and calls
            // Initialize and ShowDialog late-bound through dynamic. It returns 0 when Initialize
            // fails and the DialogResult as an int otherwise; any exception, such as a missing
            // file or type, yields DLG_OK.
            int dlgClickBtn = 0;
            try
            {
                String DLLDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                var func = Assembly.LoadFrom(string.Format(TEMPTURNING_SENSOR_DLLPATH, DLLDirectory));
                if (null == func)
                {
                    return dlgClickBtn;
                }

                dynamic dynModuleClass = Activator.CreateInstance(func.GetType(TEMPTURNING_SENSOR_NAMESPACE));

                // Hands this handler's existing client to the dialog, which may be null if no
                // earlier call created it.
                if (!dynModuleClass.Initialize((IUnitToolCommonOperationControllerFXV)m_dzClient))
                {
                    return dlgClickBtn;
                }

                dlgClickBtn = (int)(DialogResult)dynModuleClass.ShowDialog();
                return dlgClickBtn;
            }
            catch
            {
                dlgClickBtn = DLG_OK;
                return dlgClickBtn;
            }
        }
        #endregion
        #region SYSMONでのエラー情報取得/設定
        /// <summary>
        /// エラーID対応情報取得処理
        /// </summary>
        /// <param name="errorCode"></param>
        /// <param name="errorInfo"></param>
        /// <returns></returns>
        public bool GetErrorInfo(int errorCode, ref ST_ERROR_INFO errorInfo)
        {
            // Linear search of the table loaded by ReadProfileData, where the first matching code
            // wins and errorInfo is left untouched when none matches. Before ReadProfileData has
            // run, m_errorInfo is null and foreach throws.
            bool bRet = false;
            foreach (var tmperrorInfo in m_errorInfo)
            {
                if (errorCode == tmperrorInfo.iErrorCode)
                {
                    errorInfo = tmperrorInfo;
                    bRet = true;
                    break;
                }
            }
            return bRet;
        }

        /// <summary>
        /// 温調ユニットの警報IDへの対応情報による 情報
        /// </summary>
        /// <param name="alarmCode"></param>
        /// <param name="alarmInfo"></param>
        /// <returns></returns>
        public bool GetAlarmInfo(int alarmCode, ref ST_ALARM_INFO alarmInfo)
        {
            // Same first-match search over the alarm table, with the same dependency on
            // ReadProfileData.
            bool bRet = false;
            foreach (var tmpAlarmInfo in m_alarmInfo)
            {
                if (alarmCode == tmpAlarmInfo.iAlarmCode)
                {
                    alarmInfo = tmpAlarmInfo;
                    bRet = true;
                    break;
                }
            }
            return bRet;
        }

        /// <summary>
        /// 調節周期取得処理
        /// </summary>
        /// <param name="sControlCycle"></param>
        /// <returns></returns>
        public bool GetControlCycle(ref short[] sControlCycle)
        {
            bool bRet = false;
            GetCabClient();
            if (null != m_dzClient)
            {
                string addr = "";
                // Opens and closes a session for each of the four entries, and the caller's array
                // needs four elements.
                for (int i = 0; i < 4; i++)
                {
                    addr = m_unitDB.GetDeviceAddr(GetUnitNo(), m_unitDB.ControlCycle[i]);

                    bRet = Open(DEVICE_IO_TYPE.READ);
                    if (bRet)
                    {
                        uint outVal = 0;
                        bRet = Read(TEMPTURNING_DEVICE_RW_DATATYPE.WORD, addr, ref outVal);
                        sControlCycle[i] = (short)outVal;

                        Close(DEVICE_IO_TYPE.READ);
                    }
                }
            }
            return bRet;
        }
        #endregion

        #region パラメータアドレス取得

        /// <summary>
        /// NvrmでのLagAlarm追加による Addr取得
        /// </summary>
        /// <param name="szVariableName"></param>
        /// <param name="iCH"></param>
        /// <returns></returns>
        public double GetParamAddressQ(string szVariableName, int iCH)
        {
            // Returns the address that m_unitDB gives for the variable and channel. It is a
            // double, the same type that WriteBufferMemoryData_Sepalate accepts.
            return m_unitDB.GetAddress(szVariableName, iCH);
        }

        /// <summary>
        /// 入力範囲取得
        /// </summary>
        /// <param name="chNo">[0..]</param>
        /// <param name="inputRange">[0..]</param>
        /// <param name="conditonMode">調節モード値</param>
        /// <param name="val">[スケーリング下限値、スケーリング上限値]</param>
        /// <returns></returns>
        private bool GetLocalInputRange(int chNo, int inputRange, short conditonMode,
            List<List<ST_MULTIPLECONDITION_RANGE_INFO>> rangeInfo, ref int[] val)
        {
            int rangeValue = 0;

            var conditionResultList = new List<ST_RANGE_INFO_MULTIPLE_CONDITON>();

            // chNo is zero-based, and an index outside the table returns false.
            if (chNo < 0 || rangeInfo.Count() <= chNo)
            {
                return false;
            }

            // Picks the first entry whose first condition list contains the control mode and whose
            // second contains the input range. When none matches, the result list stays empty, and
            // val becomes an empty array while the method still returns true.
            foreach (var rangeInfoList in rangeInfo[chNo])
            {
                if (rangeInfoList.multipleConditionsList[0].Contains(conditonMode)
                    &&
                    rangeInfoList.multipleConditionsList[1].Contains(inputRange))
                {
                    conditionResultList = rangeInfoList.result;
                    break;
                }
            }

            // Each result entry becomes one range value. An RT flag adds one and an LT flag
            // subtracts one, with RT checked first. A bound of 100 gives 101 with RT and 99 with
            // LT, and RTE, LTE or NEQ leave it at 100.
            val = conditionResultList.Select((info) =>
            {
                var rangeInfoList = info.rangeValue;
                rangeValue = GetRangeValue(inputRange, conditonMode, rangeInfoList);
                // 複数条件の場合＞・＜を考慮し1足す。
                if ((((int)RANGE_COMPARE_TYPE.RT) & info.compareFlag) != 0)
                {
                    rangeValue++;
                }
                else if ((((int)RANGE_COMPARE_TYPE.LT) & info.compareFlag) != 0)
                {
                    rangeValue--;
                }
                return rangeValue;
            }).ToArray();

            return true;
        }

        /// <summary>
        /// 入力タイプと端子名に対応するレンジ値を取得する
        /// </summary>
        /// <param name="inputRange"></param>
        /// <param name="conditonMode"></param>
        /// <param name="conditionList">対象の周囲条件リスト</param>
        /// <returns></returns>
        private int GetRangeValue(int inputRange, short conditonMode, List<ST_RANGE_INFO_MULTIPLE> conditionList)
        {
            // An entry with no condition lists matches unconditionally. Otherwise the first entry
            // whose mode and range lists both match wins, and 0 comes back when none does.
            int rangeValue = 0;

            foreach (var condition in conditionList)
            {
                if (null == condition.multipleRangesList)
                {
                    rangeValue = condition.rangeValue;
                    break;
                }

                if ((condition.multipleRangesList[0].Contains(conditonMode))
                    &&
                    (condition.multipleRangesList[1].Contains(inputRange)))
                {
                    rangeValue = condition.rangeValue;
                    break;
                }
            }
            return rangeValue;
        }

        /// <summary>
        /// 入力範囲取得
        /// </summary>
        /// <param name="chNo">[0..]</param>
        /// <param name="conditonMode">調節モード値</param>
        /// <param name="val">[スケーリング下限値、スケーリング上限値]</param>
        /// <returns></returns>
        public bool GetInputRange(int chNo, int inputRange, short conditonMode, ref int[] val)
        {
            bool retVal = true;

            int[] maxVal = new int[2];
            int[] minVal = new int[2];

            // val must have room for two values, or no lookup is made.
            if (2 > val.Length) { retVal = false;}

            // Both lookups use the same channel, input range and mode, one against the max table
            // and one against the min table.
            if (retVal) { retVal = GetLocalInputRange(chNo, inputRange, conditonMode, m_rangeInfoMax, ref maxVal); }
            if (retVal) { retVal = GetLocalInputRange(chNo, inputRange, conditonMode, m_rangeInfoMin, ref minVal); }

            if(retVal)
            {
                // val[0] takes the second element of the max result and val[1] the first element
                // of the min result. A lookup that matched no entry yields an empty array, and
                // indexing it throws IndexOutOfRangeException.
                val[0] = maxVal[1];
                val[1] = minVal[0];
            }

            return retVal;
        }

        /// <summary>
        /// 低電圧範囲情報取得処理
        /// </summary>
        /// <param name="iCh"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public bool GetLowVoltRange(int iCh, ref int[] val)
        {
            bool bRet = true;
            uint loopVal = 0;

            // When a precondition fails, Open is skipped but Close still runs. Close returns false
            // when nothing is open, so bRet stays false.
            if (2 > val.Length) { bRet = false; }

            GetCabClient();
            if (null == m_dzClient) { bRet = false; }

            if (bRet) bRet = Open(DEVICE_IO_TYPE.READ);

            if (bRet)
            {
                // iCh indexes LowVoltULimit directly, so it is zero-based here, unlike the 1-based
                // channel in GetAlarmMode.
                bRet = Read(TEMPTURNING_DEVICE_RW_DATATYPE.WORD, m_unitDB.GetDeviceAddr(GetUnitNo(), m_unitDB.LowVoltULimit[iCh]), ref loopVal);
                // Casting to short before storing in int sign-extends, so 0xFFFF becomes -1 rather
                // than 65535.
                short ret = (short)loopVal;
                val[0] = ret;
            }

            if (bRet)
            {
                bRet = Read(TEMPTURNING_DEVICE_RW_DATATYPE.WORD, m_unitDB.GetDeviceAddr(GetUnitNo(), m_unitDB.LowVoltLLimit[iCh]), ref loopVal);
                short ret = (short)loopVal;
                val[1] = ret;
            }

            // A failed Close turns an otherwise successful read into false.
            if (!Close(DEVICE_IO_TYPE.READ)) { bRet = false; }
            
            return bRet;
        }

        /// <summary>
        /// 外部入力範囲情報取得
        /// </summary>
        /// <param name="iCh"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public bool GetExternalRange(int iCh, ref int[] val)
        {
            bool bRet = true;
            uint loopVal = 0;

            if (2 > val.Length) { bRet = false; }

            GetCabClient();
            if (null == m_dzClient) { bRet = false; }

            if (bRet) bRet = Open(DEVICE_IO_TYPE.READ);

            if (bRet)
            {
                // Same flow as GetLowVoltRange: zero-based iCh, val[0] from EIUpperLimit, then
                // val[1] from EILowerLimit, each sign-extended from 16 bits.
                bRet = Read(TEMPTURNING_DEVICE_RW_DATATYPE.WORD, m_unitDB.GetDeviceAddr(GetUnitNo(), m_unitDB.EIUpperLimit[iCh]), ref loopVal);
                short ret = (short)loopVal;
                val[0] = ret;
            }

            if (bRet)
            {
                bRet = Read(TEMPTURNING_DEVICE_RW_DATATYPE.WORD, m_unitDB.GetDeviceAddr(GetUnitNo(), m_unitDB.EILowerLimit[iCh]), ref loopVal);
                short ret = (short)loopVal;
                val[1] = ret;
            }

            if (!Close(DEVICE_IO_TYPE.READ)) { bRet = false; }

            return bRet;
        }
        #endregion
        #endregion

        #region メンバ
        /// <summary>
        /// 監視条件待ちのリトライ間隔（既定値）
        /// </summary>
        private const int TEMPTURNING_WATCH_RETRYSPAN_DEFAULT = 500;

        /// <summary>
        /// システムモニタ最大スロット数
        /// </summary>
        private const int SYSMON_MAXSLOT = 65;

        /// <summary>
        /// モニタデバイス書式
        /// </summary>
        const string MONITOR_DEVICE_FORMAT = "{0}\0";

        /// <summary>
        /// 現在値未取得時の待ち時間
        /// </summary>
        private const int SLEEP_ESMON_NO_GET_CURVALUE = 100;

        /// <summary>
        /// 未オープン時の待ち時間
        /// </summary>
        private const int SLEEP_ESCOMM_NOOPEN_ERR = 500;

        /// <summary>
        /// モニタ制御関連エラーコード
        /// </summary>
        private const uint ESMON_NO_GET_CURVALUE = 0x02000010;

        /// <summary>
        /// 通信関連エラーコード
        /// </summary>
        private const uint ESCOMM_NOOPEN_ERR = 0x01801003;
        /// <summary>
        /// These ulong codes are matched in CheckMonCondError. ESCOMM_NOOPEN_ERR above is uint
        /// because it is compared with the uint that GetLastError fills.
        /// </summary>
        private const ulong ESCOMM_TIMEOUT_ERR = 0x0180840B;
        private const ulong ESCOMM_RECEIVE_DATA_ERR = 0x01802007;
        private const ulong ESCOMM_CONDITION_FAIL_ERR = 0x01802045;
        private const ulong ESCOMM_USBD_TIMEOUT_ERR = 0x01808505;
        private const ulong ESCOMM_USBD_MISC_ERR = 0x01808507;
        private const ulong DNAVI_FAKE_ESERR__MM_SAME_ERROR = 0x0180FFF0;

        /// <summary>
        /// 基本設定のシート名
        /// </summary>
        private const string B_BASICSETTING = "B_BasicSetting";

        /// <summary>
        /// エラー解除待ちの回数と間隔
        /// </summary>
        private const int SLEEP_LOOP_NUM = 50;
        /// <summary>
        /// Together with SLEEP_LOOP_NUM, this bounds ClearError's wait at 51 polls 100 ms apart.
        /// </summary>
        private const int SLEEP_MS = 100;

        /// <summary>
        /// 下位ドライバエラー表示中フラグ
        /// </summary>
        private bool m_lockShowNaviMessage = false;

        /// <summary>
        /// インテリユニット情報
        /// </summary>
        private const uint INTELLI_UNIT_SIZE = 4;
        private const uint INTELLI_UNIT_COUNT = 16;
        private const UInt16 INTELLI_UNIT_Offset = 0;
        /// <summary>
        /// 起動スロット番号
        /// </summary>
        private const UInt16 INTELLI_UNIT_START_SLOT_NO = 0;

        #region エスワンソフト通信関連
        /// <summary>
        /// モニタ処理開始状態
        /// </summary>
        private bool m_bIsMonitor = false;

        /// <summary>
        /// プロテクト機能使用フラグ
        /// </summary>
        private bool m_bIsProt = false;
        /// <summary>
        /// キャビボードドライバキャビ開始済みフラグ
        /// </summary>
        private bool m_bisCabOpen = false;

        /// <summary>
        /// キャビボードドライバモニター開始済みフラグ
        /// </summary>
        private bool m_bisCabMonitor = false;
        /// <summary>
        /// キャビドライバインスタンス
        /// </summary>
        private IUnitToolCommonOperationControllerFXV m_dzClient = null;
        #endregion
        #endregion
        #region プロパティ
        /// <summary>
        /// エラーメッセージ表示中フラグ
        /// </summary>
        private bool m_lock;

        /// <summary>
        /// ダイアログのオープン履歴
        /// </summary>
        private bool m_open;
        #endregion

        /// <summary>
        /// Device counts passed to MMRandomDeviceStart and used to size the buffers in
        /// ReadRandomDeviceData. This class never assigns them after initialization, so callers
        /// must set them before starting a monitor.
        /// </summary>
        public ulong m_ulBitLength = 0;
        public ulong m_ulWordLength = 0;
        public ulong m_ulDwordLength = 0;
        public ulong m_ulQwordLength = 0;

        #region EEPROM
        /// <summary>
        /// ユニットDB
        /// </summary>
        private UnitDB m_unitDB;
        #endregion

        #region プロファイル情報
        /// <summary>
        /// エラーID対応情報
        /// </summary>
        private List<ST_ERROR_INFO> m_errorInfo;
        /// <summary>
        /// 警報ID対応情報
        /// </summary>
        private List<ST_ALARM_INFO> m_alarmInfo;
        /// <summary>
        /// レンジ値情報：MAX
        /// </summary>
        public List<List<ST_MULTIPLECONDITION_RANGE_INFO>> m_rangeInfoMax = null;
        /// <summary>
        /// レンジ値情報：MIN
        /// </summary>
        public List<List<ST_MULTIPLECONDITION_RANGE_INFO>> m_rangeInfoMin = null;
        #endregion

    }
}

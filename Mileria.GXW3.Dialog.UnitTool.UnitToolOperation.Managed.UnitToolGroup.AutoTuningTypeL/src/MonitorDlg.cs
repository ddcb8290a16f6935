/*
 * Serves as the base dialog for monitoring one target unit through a ConfigToolDataIF, and also
 * validates numeric text entered for that unit. SetTargetUnit sets the target. StartMonitor then
 * checks the CPU and the unit, opens monitoring for the devices listed by SetMonitorDeviceList,
 * and starts a 500 ms timer whose ticks call UpdateMonitorTimerEvent until it returns false.
 * StopMonitor halts the timer before releasing the connection. CheckDataStr turns a decimal string
 * into a scaled short and reports problems as codes from MK_GC2_ERROR or MK_GC2_WARNING, which
 * DispErrMessage turns into a message.
 */
using System;
using System.Text;

using System.Windows.Forms;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationController;
using System.Drawing;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.AutoTuningTypeL
{ 
/// <summary>
/// <br>DLL\UnitToolOperation_AutoTuningTypeL_Implementation.dll\MonitorDlg.cs</br>
/// <br/>
/// </summary>
    public class MonitorDlg:Form
    {
        /// <summary>
        /// 値返信
        /// </summary>
        public const uint SUCCESS = 0;
        /// <summary>
        /// 真
        /// </summary>
        public const bool TRUE = true;
        /// <summary>
        /// 偽
        /// </summary>
        public const bool FALSE = false;

        /// <summary>
        /// エラーコード:GC2レベルアプリケーションエラー
        /// </summary>
        public const uint GC2_APP_ERR = 0x8F000000;
        /// <summary>
        /// エラーコード:GC2レベルエラー
        /// </summary>
        public const uint GC2_LEVEL_ERORR_ERR = 0x8F800000;
        /// <summary>
        ///エラーコード:GC2レベルワーニング
        /// </summary>
        public const uint GC2_LEVEL_WARNING_ERR = GC2_APP_ERR;
        /// <summary>
        /// モニタ開始
        /// </summary>
        public const uint MONITOR_START = 0;
        /// <summary>
        /// モニタ停止
        /// </summary>
        public const uint MONITOR_STOP = 1;
        /// <summary>
        /// モニタリング間隔
        /// </summary>
        public const int MONITOR_CYCLE_TIME = 100;
        /// <summary>
        /// 知能ユニットリスト内ユニット属性
        /// </summary>
        public const int UNITTYPEACT_INTELLIGENTUNIT = 3;
        /// <summary>
        /// 知能ユニットリスト内ユニットリスト
        /// </summary>
        private const int DZDEF_CAB_SYSMON_MAXBASE = 8;
        /// <summary>
        /// 知能ユニットリスト内スロットリスト
        /// </summary>
        private const int DZDEF_CAB_SYSMON_MAXSLOT = 12;
        /// <summary>
        /// 知能ユニットリスト内ユニットリスト
        /// </summary>
        private const int DZDEF_CAB_SYSMON_MAXUNIT = 64;

        /// <summary>
        /// エラーコードの詳細
        /// </summary>
        private enum MonitorErrorCodeDetail
        {
            /// <summary>
            /// エラーの理由はCPU通信
            /// </summary>
            GC2_ERR_MEMORY_ERR = 0x0001,
            /// <summary>
            /// エラーの理由は入力パラメータ
            /// </summary>
            GC2_ERR_PARAMETER_ERR = 0x0002,
            /// <summary>
            /// エラーの理由は小数点以下の桁数
            /// </summary>
            GC2_ERR_DECIMAL_RANGE = 0x0003,
            /// <summary>
            /// エラーの理由は入力範囲
            /// </summary>
            GC2_ERR_INPUT_RANGE = 0x0004,
            /// <summary>
            /// エラーの理由は入力値組合せ
            /// </summary>
            GC2_ERR_INPUT_ILLEGAL = 0x0005
        };

        /// <summary>
        /// モニタリングのステータス
        /// </summary>
        private bool m_blTimerStatus;
        /// <summary>
        /// I/O アドレス
        /// </summary>
        protected int m_lIOAddress;
        /// <summary>
        /// 型名
        /// </summary>
        protected ushort m_wUnitCode;
        /// <summary>
        /// 対象ユニット名
        /// </summary>
        protected string m_szTargetUnitName = "";
        /// <summary>
        /// ユニット名
        /// </summary>
        protected string m_szUnitName = "";
        /// <summary>
        /// 間隔時間（miliseconds）
        /// </summary>
        private int m_iIntervalTime = 500;
        /// <summary>
        /// タイマー
        /// </summary>
        private System.Windows.Forms.Timer m_timer;
        /// <summary>
        /// CGD2DataMngのデータ操作
        /// </summary>
        protected CGD2DataMng m_lpcgd2DataMng;
        /// <summary>
        /// モニター・計測、センサレス自動チューニングデータ操作
        /// </summary>
        protected ConfigToolDataIF m_dataIF;
        /// <summary>
        /// 文字列テーブル
        /// </summary>
        protected Mileria.GXW3.Resource.StringTable.Managed.StringTable m_stringTable;

        /// <summary>文字列転換__仮</summary>
        /// <param name="s">文字対象</param>
        /// <returns>文字列</returns>
        public string _T(string s)
        {
            return s;
        }

        /// <summary>
        /// アサート__仮
        /// </summary>
        /// <param name="p"></param>
        public void ASSERT(bool p)
        {

        }

        /// <summary>
        /// アサート__仮
        /// </summary>
        /// <param name="s"></param>
        public void VERIFY(Object s)
        {

        }

        /// <summary>
        /// Float型のstringを戻す
        /// </summary>
        /// <param name="effectDigit"></param>
        /// <returns></returns>
        protected string FORMAT_DECIMAL_VALUE(long effectDigit)
        {
            // Builds a composite format string, not a number. 2 gives "{0:f2}" and 0 gives
            // "{0:f0}", which prints a value rounded to a whole number.
            return string.Format("{{0:f{0}}}", effectDigit);
        }

        /// <summary>
        /// エラーコードがGC2_APP_ERRを含んでいるかどうかを検証する
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public bool IS_GC2_ERR(uint s)
        {
            // Only the top byte is compared. Error codes (0x8F800000 and up) and warning codes
            // (0x8F000000 and up) share the top byte 0x8F, so this is true for either kind.
            return ((s & (0xFF000000)) == MonitorDlg.GC2_APP_ERR);
        }

        /// <summary>
        /// エラーコードがGC2_LEVEL_ERORR_ERRを含んでいるかどうかを検証する
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public bool IS_GC2_LEVEL_ERROR(uint s)
        {
            // Bit 23 separates the two levels. An error code such as 0x8F800004 has it set and
            // passes, while a warning such as 0x8F000003 does not.
            return ((s & (0xFF800000)) == MonitorDlg.GC2_LEVEL_ERORR_ERR);
        }

        /// <summary>
        /// エラーコードがGC2_LEVEL_WARNING_ERRを含んでいるかどうかを検証する（異常が無で警告）
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public bool IS_GC2_LEVEL_WARNING(uint s)
        {
            // The warning constant equals GC2_APP_ERR, so this is true when the top byte is 0x8F
            // and bit 23 is clear, as in 0x8F000003.
            return ((s & (0xFF800000)) == MonitorDlg.GC2_LEVEL_WARNING_ERR);
        }

        /// <summary>
        /// エラーコードの詳細が既知かどうか
        /// </summary>
        /// <param name="s1"></param>
        /// <param name="s2"></param>
        /// <returns></returns>
        public bool IS_GC2_DETAIL_ERROR(uint s1, uint s2)
        {
            // Compares only the low 16 bits, so any two error codes that carry the same
            // MonitorErrorCodeDetail value match.
            return ((IS_GC2_LEVEL_ERROR(s1)) && ((s1 & 0x0000FFFF) == (s2 & 0x0000FFFF)));
        }

        /// <summary>
        /// 警告コードの詳細が既知かどうか
        /// </summary>
        /// <param name="s1"></param>
        /// <param name="s2"></param>
        /// <returns></returns>
        public bool IS_GC2_DETAIL_WARNING(uint s1, uint s2)
        {
            return ((IS_GC2_LEVEL_WARNING(s1)) && ((s1 & 0x0000FFFF) == (s2 & 0x0000FFFF)));
        }


        /// <summary>
        /// エラーコードを作成する
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public uint MK_GC2_ERROR(uint s)
        {
            // ORs the detail into the error base; for example, GC2_ERR_INPUT_RANGE (4) gives
            // 0x8F800004.
            return MonitorDlg.GC2_LEVEL_ERORR_ERR | s;
        }

        /// <summary>
        ///  警告コードを作成する
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public uint MK_GC2_WARNING(uint s)
        {
            // For example, GC2_ERR_DECIMAL_RANGE (3) gives the warning 0x8F000003.
            return MonitorDlg.GC2_LEVEL_WARNING_ERR | s;
        }

        /// <summary>
        ///  詳細コードを取り出す
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public uint GET_DETAIL_ERROR(uint s)
        {
            // Recovers the MonitorErrorCodeDetail value from either an error code or a warning
            // code.
            return s & 0x0000FFFF;
        }

        /// <summary>
        /// 異常が無で警告
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public bool IS_PROCESS_WARING(uint s)
        {
            // True for success or a warning. This is how CheckDataStr lets a truncated value
            // continue to conversion and range checking.
            return (((s) == SUCCESS) || IS_GC2_LEVEL_WARNING(s));
        }

        /// <summary>
        /// タイマー動作中かどうか
        /// </summary>
        /// <returns>モニタリングのステータス</returns>
        public bool IsMonitorTimer()
        {
            // Mirrors whether m_timer is running. StartMonitorTimer and OnTimer set it;
            // StopMonitorTimer clears it, as does the start of each tick.
            return m_blTimerStatus;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MonitorDlg()
        {
            // The string table is created before any text or font is set, because the font name
            // and the culture both come from it.
            m_stringTable = StringTable.CreateStringTable(this);
            FontSizeAdjustment.ChangeFontName(this, this.m_stringTable.GetFontName());
             
            // For Korean and Traditional Chinese cultures, the font is forced to 8 points while
            // keeping its family, style and character set.
            if( ( "ko-KR" == this.m_stringTable.GetCulture() ) || ( "zh-TW" == this.m_stringTable.GetCulture() ) )
            {
                int font_size = 8;
                this.Font = new System.Drawing.Font(this.Font.Name, font_size, this.Font.Style, System.Drawing.GraphicsUnit.Point, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
            }

            // The dialog owns its own data manager. The data interface is given project ID 0,
            // which IsLCPU then uses.
            m_lpcgd2DataMng = new CGD2DataMng();
            m_dataIF = new ConfigToolDataIF(m_lpcgd2DataMng, 0);

            // The timer starts disabled, so ticks reach OnTimer only after StartMonitorTimer
            // starts it while monitoring is active.
            m_timer = new System.Windows.Forms.Timer();
            // The timer interval (500 ms) is separate from MONITOR_CYCLE_TIME (100 ms), which is
            // the cycle handed to the device monitor.
            m_timer.Interval = m_iIntervalTime;
            m_timer.Enabled = false;
            m_timer.Tick += new EventHandler(OnTimer);
        }

        /// <summary>
        /// イベントを処理 
        /// </summary>
        public virtual void OnInitDialog(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// モニタ開始
        /// </summary>
        /// <returns>モニタを開始できたかどうかを判定する</returns>
        public bool StartMonitor()
        {
            //処理正常終了(大小関係)
            uint dwRetCode = 0;
            //CPUタイプチック
            dwRetCode = m_dataIF.ChkCPUType();
            // ChkCPUType has already shown its own message on failure, so only the controls and
            // the title are refreshed here.
            if (dwRetCode != SUCCESS)
            {
                UpdateMonitorControls();
                UpdateControls();
                return false;
            }

            // The target set by SetTargetUnit is checked against the connection. If the check
            // fails, StopMonitor releases the client that ChkCPUType acquired, and the dialog
            // closes with DialogResult.Abort.
            if (false == m_dataIF.CheckSysMonData(m_lIOAddress, m_wUnitCode) )
            {
                StopMonitor();

                System.Windows.Forms.MessageBox.Show(m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2000102), m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_COMMON_APPNAME), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                this.DialogResult = DialogResult.Abort;
                this.Close();
                return false;
            }

            uint dev_len = 0;
            string dev_data = _T("");
            // Derived dialogs override SetMonitorDeviceList to fill the count and the list, which
            // are passed on unchanged to the data interface.
            SetMonitorDeviceList(ref dev_len, ref dev_data);

            // The data interface shows its own messages, so on failure the dialog only refreshes
            // its controls and title.
            dwRetCode = m_dataIF.StartMonitor(dev_len, dev_data, MONITOR_CYCLE_TIME);
            if (dwRetCode != SUCCESS)
            {
                UpdateControls();
                UpdateMonitorControls();
                return false;
            }
            // The first update runs before the timer starts, so an override gets one immediate
            // refresh. If it returns false, the start is aborted through StopMonitor.
            if (!UpdateMonitorTimerEvent())
            {
                StopMonitor();
                return false;
            }
            StartMonitorTimer();

            UpdateMonitorControls();
            UpdateControls();

            // OnStartMonitor runs last, after the timer is running and the controls show the
            // monitoring state.
            OnStartMonitor();

            return true;
        }

        /// <summary>
        /// モニタ停止
        /// </summary>
        public void StopMonitor()
        {
            // The timer is stopped before the data interface closes the connection, so no tick
            // polls a closed monitor. The controls are then refreshed and OnStopMonitor runs.
            StopMonitorTimer();
            m_dataIF.StopMonitor();

            UpdateMonitorControls();
            UpdateControls();

            OnStopMonitor();
        }

        /// <summary>
        /// タイマー開始
        /// </summary>
        public void StartMonitorTimer()
        {
            // Does nothing unless monitoring is active and the timer is not already running, so
            // repeated calls never restart it.
            if( ( m_dataIF.IsMonitor() == true ) && ( m_blTimerStatus == false ) )
            {
                m_timer.Start();
                m_blTimerStatus = true;
            }
        }

        /// <summary>
        /// タイマー停止
        /// </summary>
        public virtual void StopMonitorTimer()
        {
            m_timer.Stop();
            m_blTimerStatus = false;
        }

        /// <summary>
        /// ターゲットユニットの設定
        /// </summary>
        /// <param name="lIOAddress">対象I/0アドレス</param>
        /// <param name="wUnitCode">型名</param>
        /// <param name="szUnitName">全パス</param>
        /// <param name="szCpuFuncVer">対象ユニットのCPU機能バージョン</param>
        /// <returns>ターゲットユニットの設定が出来たかどうかを戻す</returns>
        protected virtual bool SetTargetUnit(int lIOAddress, ushort wUnitCode, string szUnitName, string szCpuFuncVer)
        {
            string szIOAddress = "";
            m_lIOAddress = lIOAddress;
            m_wUnitCode = wUnitCode;
            m_szUnitName = szUnitName;
            // The I/O address is printed as four uppercase hex digits. Address 0x20 with unit name
            // "Unit" gives the target name "0020:Unit".
            szIOAddress = string.Format(_T("{0:X4}"), m_lIOAddress);
            m_szTargetUnitName = string.Format(_T("{0}:{1}"), szIOAddress, m_szUnitName);
            return true;
        }

        /// <summary>
        /// 数字チック
        /// </summary>
        /// <param name="lpszDataValue">設定する値</param>
        /// <param name="sMin">最小値</param>
        /// <param name="sMax">最大値</param>
        /// <param name="lEffectiveDigit">有効桁数</param>
        /// <param name="sValue">変換後の値</param>
        /// <returns>エラー</returns>
        public uint CheckDataStr(string lpszDataValue, short sMin, short sMax, int lEffectiveDigit, ref short sValue)
        {
            uint dwRetCode = 0;
            double dbTmp = 0.0;
            string szValue = _T("");
            string lpszDataChk = _T("");

            // Checks and converts in stages: format, decimal-digit truncation, scaling to an
            // integer, the short range, then sMin to sMax. Each stage runs only while the result
            // so far is success or a warning, and an error stops the later stages.
            lpszDataChk = lpszDataValue;
            //IsNumericFormat
            if (false == IsNumericFormat(lpszDataValue))
            {
                // Non-numeric text gives 0x8F800005 and leaves sValue as the caller passed it.
                dwRetCode = MK_GC2_ERROR((uint)MonitorErrorCodeDetail.GC2_ERR_INPUT_ILLEGAL);
            }
            else
            {
                //CheckEffectiveDigitCount
                dwRetCode = CheckEffectiveDigitCount(ref lpszDataChk, lEffectiveDigit);
                // A warning here means digits beyond lEffectiveDigit were dropped. The shortened
                // text in lpszDataChk is what gets converted.
                if (IS_PROCESS_WARING(dwRetCode))
                {
                    //ConvBuffValue
                    dbTmp = ConvBuffValue(lpszDataChk, lEffectiveDigit);
                    if ((IsSHORT(dbTmp)))
                    {
                        // Formatting through "{0:f0}" and parsing back gives a whole number, so
                        // 1234.0 becomes 1234.
                        szValue = string.Format(NumberFormat.DefaultInfo, FORMAT_DECIMAL_VALUE(0), dbTmp);
                        sValue = (short)Convert.ToInt32(szValue);
                    }
                    else
                    {
                        // Values outside -32768 to 32767 fail with 0x8F800004 before the caller's
                        // limits are checked.
                        dwRetCode = MK_GC2_ERROR((uint)MonitorErrorCodeDetail.GC2_ERR_INPUT_RANGE);
                    }
                }
            }
            if (IS_PROCESS_WARING(dwRetCode))
            {
                // A warning that reaches this point is returned unchanged when the value is in
                // range. Callers can therefore show the truncation message and still use sValue.
                if ((sMin > sValue) || (sMax < sValue))
                {
                    dwRetCode = MK_GC2_ERROR((uint)MonitorErrorCodeDetail.GC2_ERR_INPUT_RANGE);
                }
            }
            return dwRetCode;
        }

        /// <summary>
        /// エラー情報を戻す
        /// </summary>
        /// <param name="dwErrCode">エラーCode</param>
        /// <param name="lEffectiveDigit">小数点の桁</param>
        public void DispErrMessage(uint dwErrCode, int lEffectiveDigit = 0)
        {
            string szErrMessage = _T("");
            // Only the detail code is examined. GC2_ERR_DECIMAL_RANGE gets a digit-count message,
            // and every other detail, including 0, gets message 2000089.
            switch ((MonitorErrorCodeDetail)(GET_DETAIL_ERROR(dwErrCode)))
            {
                case MonitorErrorCodeDetail.GC2_ERR_DECIMAL_RANGE:
                    if (lEffectiveDigit == 0)
                    {
                        // The assignment is an argument expression, so szErrMessage is set before
                        // VERIFY is called.
                        VERIFY(szErrMessage = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2000091));
                    }
                    else
                    {
                        // The message is formatted with one more than lEffectiveDigit; for
                        // example, 2 allowed decimals give 3.
                        szErrMessage = string.Format(m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2000092), (lEffectiveDigit + 1));
                    }
                    break;

                default:
                    szErrMessage = string.Format(m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2000089));
                    break;
            }
            System.Windows.Forms.MessageBox.Show(szErrMessage, m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_COMMON_APPNAME), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// UIを更新する
        /// </summary>
        protected virtual void UpdateControls()
        {
            // The base only repaints invalidated areas; derived dialogs can override it.
            this.Update();
        }

        /// <summary>
        /// モニタデバイス設定
        /// </summary>
        /// <param name="dwLength">モニタデバイス個数</param>
        /// <param name="szDeviceList">モニタデバイスリスト</param>
        protected virtual void SetMonitorDeviceList(ref uint dwLength, ref string szDeviceList)
        {
            // The default registers the single device X0; derived dialogs override it with their
            // own list.
            dwLength = 1;
            szDeviceList = _T("X0");
        }

        /// <summary>
        /// モニタリング情報を更新する
        /// </summary>
        /// <returns>更新できたかどうかを戻す</returns>
        protected virtual bool UpdateMonitorTimerEvent()
        {
            // Returning true keeps the timer running. An override can return false to stop
            // polling, and a false result on the call from StartMonitor stops monitoring
            // altogether.
            return true;
        }


        /// <summary>
        /// モニター・計測、センサレス自動チューニング情報を更新する
        /// </summary>
        protected void UpdateMonitorControls()
        {
            // The title is built from format 1000000, filled with message 2000164 while monitoring
            // and 2000165 otherwise.
            if (m_dataIF.IsMonitor())
            {
                this.Text = string.Format(m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)1000000), m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2000164));
            }
            else
            {
                this.Text = string.Format(m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)1000000), m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2000165));
            }
        }

        /// <summary>
        /// モニタ開始した時に呼ばれる関数
        /// </summary>
        protected virtual void OnStartMonitor()
        {
        }
        /// <summary>
        /// モニタ停止した時に呼ばれる関数
        /// </summary>
        protected virtual void OnStopMonitor()
        {
        }

        /// <summary>
        /// Timer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTimer(object sender, EventArgs e)
        {
            // The timer is stopped while the update runs, so no further tick arrives in the
            // meantime, including while a message box raised during the update is open. It
            // restarts only if the update returns true. Otherwise it stays stopped while the data
            // interface may still be monitoring.
            m_timer.Stop();
            m_blTimerStatus = false;
            if (UpdateMonitorTimerEvent())
            {
                m_timer.Start();
                m_blTimerStatus = true;
            }

        }

        /// <summary>
        /// 数字チック
        /// </summary>
        /// <param name="lpszChkData"></param>
        /// <returns>文字種別(true:数値　false：数値以外)</returns>
        private bool IsNumericFormat(string lpszChkData)
        {
            bool result = true;
            char TmpChar = new char();

            bool bIsDecimal;
            bIsDecimal = false;

            string sChkData = lpszChkData;
            // The text is trimmed first, so surrounding spaces are allowed, and an empty or
            // all-space string passes as numeric.
            sChkData = sChkData.Trim();
            for (ushort lcount = 0; lcount < sChkData.Length; lcount++)
            {
                TmpChar = sChkData[lcount];
                // Characters that take more than one byte in Shift-JIS, such as full-width digits,
                // are rejected before the digit test.
                if (!__isascii(TmpChar))
                {
                    result = false;
                    break;
                }
                else if (!char.IsDigit(TmpChar))
                {
                    // Apart from digits, only one '.' and a leading '-' are allowed. "-1.5" and a
                    // lone "-" pass, while "1-" and "1.2.3" fail.
                    if (TmpChar.Equals('.'))
                    {
                        //２度以上の入力は不可
                        if (false == bIsDecimal)
                        {
                            bIsDecimal = true;
                        }
                        else
                        {
                            result = false;
                            break;
                        }
                    }
                    else if (TmpChar.Equals('-'))
                    {
                        //入力桁数で確認!先頭以下なら不可
                        if (lcount != 0)
                        {
                            result = false;
                            break;
                        }
                    }
                    else
                    {
                        result = false;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 小数点如何の桁数を確認
        /// </summary>
        /// <param name="szChkData"></param>
        /// <param name="iEffectiveDigit"></param>
        /// <returns>エラーコード</returns>
        private uint CheckEffectiveDigitCount(ref string szChkData, int iEffectiveDigit)
        {
            uint result = 0;

            int iCount = 0;
            int iChkVal = 0;

            // The trimmed text is written back through szChkData even when nothing is truncated.
            szChkData = szChkData.Trim();

            int iDataSize = szChkData.Length;

            iCount = szChkData.IndexOf(_T("."));
            if (-1 != iCount)
            {
                // A second '.' after the first makes the input illegal.
                int iRtnCnt2 = szChkData.Substring(iCount + 1).IndexOf(_T("."));
                if (-1 != iRtnCnt2)
                {
                    result = MK_GC2_ERROR((uint)MonitorErrorCodeDetail.GC2_ERR_INPUT_ILLEGAL);
                }
                else if (iEffectiveDigit == 0)
                {
                    // With no decimals allowed, any fraction is cut off with a warning, so "7.5"
                    // becomes "7".
                    result = MK_GC2_WARNING((uint)MonitorErrorCodeDetail.GC2_ERR_DECIMAL_RANGE);
                    szChkData = szChkData.Substring(0, iCount);
                }
                else
                {
                    // Keeps at most iEffectiveDigit digits after the point, cutting without
                    // rounding. For "3.14159" with 2, iChkVal is 1+2+1 = 4, which is below the
                    // length 7, so the text becomes "3.14" with a warning. "3.1" is left as is.
                    iChkVal = iCount + iEffectiveDigit + 1;
                    if (iChkVal < iDataSize)
                    {
                        result = MK_GC2_WARNING((uint)MonitorErrorCodeDetail.GC2_ERR_DECIMAL_RANGE);
                        szChkData = szChkData.Substring(0, iChkVal);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 値単位を除く
        /// </summary>
        /// <param name="lpszChkData"></param>
        /// <param name="iEffectiveDigit"></param>
        /// <returns>値</returns>
        private double ConvBuffValue(string lpszChkData, int iEffectiveDigit)
        {
            double result = 0;

            string szBuf = _T("");
            string szConvBuf = _T("");

            int iPos = 0;
            int iPointerCount = 0;
            int lcount = 0;

            szBuf = lpszChkData;

            // iPointerCount is the index of '.' in the text that MakeReverse returns, or 0 when
            // there is no point.
            iPos = szBuf.MakeReverse().IndexOf('.');
            if (-1 != iPos)
            {
                iPointerCount = iPos;
            }

            // All points are removed before parsing, so "12.3" is parsed as 123. When parsing
            // fails, for example on empty text, TryParse sets result to 0.
            szConvBuf = szBuf.Replace(".", "");

            /* 以下でデータをチェックする。無効であった場合は、result は 0.0 */
            double.TryParse(szConvBuf,
                            System.Globalization.NumberStyles.AllowLeadingWhite
                            | System.Globalization.NumberStyles.AllowTrailingWhite
                            | System.Globalization.NumberStyles.AllowLeadingSign
                            | System.Globalization.NumberStyles.AllowDecimalPoint
                            | System.Globalization.NumberStyles.AllowThousands
                            | System.Globalization.NumberStyles.AllowExponent,
                            NumberFormat.DefaultInfo,
                            out result);

            // The parsed value is multiplied by ten once for each of the (iEffectiveDigit -
            // iPointerCount) steps. With iEffectiveDigit 2 and iPointerCount 1, 123 becomes 1230.
            // When the difference is zero or negative, the value is left unchanged.
            for (lcount = 0; lcount < (iEffectiveDigit - iPointerCount); lcount++)
            {
                result = result * 10;
            }
            return result;
        }

        /// <summary>
        /// shortチック
        /// </summary>
        /// <param name="dbChkData"></param>
        /// <returns>shortの最小値最大値内かどうかを戻す</returns>
        private bool IsSHORT(double dbChkData)
        {
            bool bResult = true;
            // Bounds are inclusive, from -32768 to 32767, and fractional values between them still
            // pass.
            if ((short.MinValue > dbChkData) || (short.MaxValue < dbChkData))
            {
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// 全角チック
        /// </summary>
        /// <param name="c"></param>
        /// <returns>半角かどうかを戻す</returns> 
        private bool __isascii(char c)
        {
            string sChar = c.ToString();
            // A character counts as half-width when its Shift-JIS encoding takes one byte per
            // char. Full-width characters take two bytes and return false.
            if ((System.Text.Encoding.GetEncoding("Shift-JIS").GetByteCount(sChar) == sChar.Length))
            {
                return true;
            }
            return false;
        }
    }
}

/*
 * Drives a preset dialog for a unit picked on a unit selection screen. It records the selection,
 * builds PresetLDlg around it, and then opens a random-device monitor through
 * IUnitToolCommonOperationController to read and write two channels' count, outside-preset, preset
 * and present values. The order of calls is Initialize, then ShowDialog. PresetLDlg receives this
 * manager in its own Initialize, and the monitor, read and write methods call back into the dialog
 * for device lists, checks, timers and control updates. Before monitoring starts, system monitor
 * data for the selected slot is decoded into STSYSMONITORDATA and checked. m_bMonitorFlg,
 * m_bStartCabMonitor, m_bDeviceWriteOpen and m_lMyCpuNo are shared state that the start and stop
 * paths set and clear in a fixed order.
 */
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.PresetL
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Windows.Forms;

    using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationController;
    using Mileria.GXW3.Resource.Common;
    using Mileria.GXW3.Resource.StringTable.Managed;

    /// <summary>
    /// Preset L制御Libraryクラス
    /// </summary>
    public class PresetLMgr
    {
        /// <summary>
        /// SystemMonitorのデータ
        /// </summary>
        public enum SYSMON_DATA
        {
            /// <summary>
            /// 基板実装情報
            /// </summary>
            BASE_JISSO = 1,

            /// <summary>
            /// 基板動作情報
            /// </summary>
            BASE_DOUSA = 2,

            /// <summary>
            /// ユニット実装情報
            /// </summary>
            UNIT_JISSO = 3,

            /// <summary>
            /// ユニット動作情報
            /// </summary>
            UNIT_DOUSA = 4,

            /// <summary>
            /// ユニットI／O情報
            /// </summary>
            XY_INFO = 5,

            /// <summary>
            /// ユニット入出力詳細ID
            /// </summary>
            UNIT_DETAIL = 6,

            /// <summary>
            /// 基板モニタ情報
            /// </summary>
            BASE_MON = 7,

            /// <summary>
            /// ユニットモニタ情報　全ユニット
            /// </summary>
            UNIT_ALLMON = 8,

            /// <summary>
            /// ユニットモニタ情報　個別ユニット1
            /// </summary>
            DETAIL_MON1 = 9,

            /// <summary>
            /// ユニットモニタ情報　個別ユニット2
            /// </summary>
            DETAIL_MON2 = 10,

            /// <summary>
            /// ユニットモニタ情報　ユニットコード
            /// </summary>
            UNIT_ONLYCODE = 11,

            /// <summary>
            /// 基板情報まとめて
            /// </summary>
            BASE_INFOALL = 12,

            /// <summary>
            /// CPU状態取得
            /// </summary>
            SYSTEM_STATUS = 13,

            /// <summary>
            /// マルチCPU構成情報
            /// </summary>
            MULTI_INFO = 14,

            /// <summary>
            /// CPU動作対象尾情報
            /// </summary>
            SUPPORT_INF = 15,

            /// <summary>
            /// ユニット実装型名情報(第1版)
            /// </summary>
            ELECAP_INFO = 16,

            /// <summary>
            /// 出力停止回数情報
            /// </summary>
            STOPELE_CNT = 17,

            /// <summary>
            /// ユニット実装型名情報(单体CPU対応版)
            /// </summary>
            UNIT_JISSO2 = 18,
        }

        /// <summary>
        /// SystemMonitorのベース最大数
        /// </summary>
        public const int SYSMON_MAXBASE = 8;    // SystemMonitorベース最大数

        /// <summary>
        /// SystemMonitorスロット最大数（実装型名取得用/129はCPU分まで足している）
        /// </summary>
        public const int SYSMON_MAXSLOT = 65;   // SystemMonitorスロット最大数（実装型名取得用/129はCPU分まで足している）

        /// <summary>
        /// ユニット情報実装区分
        /// </summary>
        public const int UNITTYPEACT_INTELLIGENTUNIT = 3;   // ユニット情報実装区分

        /// <summary>
        /// 正常の戻り値
        /// </summary>
        public const ulong SUCCESS = 0;             // 関数正常終了

        /// <summary>
        /// モニタ処理時の周期
        /// </summary>
        public const int MONITOR_CYCLE_TIME = 100;

        /// <summary>
        /// 最大値64
        /// </summary>
        public const int IINTELLITOOL_CPU_IO_MAX = 64;

        /// <summary>
        /// 取得エラー
        /// </summary>
        public const uint ESMON_NO_GET_CURVALUE = 0x2000010;

        /// <summary>
        /// 通信エラー
        /// </summary>
        public const uint ESCOMM_NOOPEN_ERR = 0x1801003;

        /// <summary>
        /// デバイス文字列を切り離す文字
        /// </summary>
        public const string DEVICE_DELIMITA = "\0";	// デバイス文字列を切り離す文字

        /// <summary>
        /// デバイスのON
        /// </summary>
        public const int DEVICE_ON = 1;	// デバイスのON

        /// <summary>
        /// デバイスのOFF
        /// </summary>
        public const int DEVICE_OFF = 0;	// デバイスのOFF

        /// <summary>
        /// OK
        /// </summary>
        public const int ID_OK = 1;

        /// <summary>
        /// PresetLDlgクラス
        /// </summary>
        private PresetLDlg m_PresetDlg = null;

        /// <summary>
        /// 共通制御インターフェイス
        /// </summary>
        private IUnitToolCommonOperationController m_UnitToolCtrl = null;

        /// <summary>
        /// CPUナンバ
        /// </summary>
        private long m_lMyCpuNo;                                            // CPUナンバ

        /// <summary>
        /// モニタフラグ
        /// </summary>
        private bool m_bMonitorFlg;                                         // モニタフラグ

        /// <summary>
        /// 簡易モニタフラグ
        /// </summary>
        private bool m_bStartCabMonitor;                                    // モニタフラグ

        /// <summary>
        /// 多言語対応
        /// </summary>
        private StringTable m_stringTable = null;

        /// <summary>
        /// デバイスライトのポート切断状態
        /// </summary>
        private bool m_bDeviceWriteOpen;                                    //デバイスライトのポート切断状態

        /// <summary>
        /// UNITINFODATA構造体
        /// </summary>
        private UNITINFODATA m_stUnitInfoFromSelectDlg;                     // UNITINFODATA構造体

        /// <summary>
        /// PresetLMgrクラス
        /// </summary>
        public PresetLMgr()
        {
            // Every flag starts cleared and the CPU number starts at 0, which IsControlableUnit
            // treats as not yet known; only the controller proxy is created here, while the string
            // table and the dialog are created later on demand.
            m_lMyCpuNo = 0;
            m_bMonitorFlg = false;
            m_bDeviceWriteOpen = false;
            m_bStartCabMonitor = false;

            // 共通制御インターフェイス生成
            m_UnitToolCtrl = new UnitToolCommonOperationControllerProxy();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <returns>trueの場合は成功</returns>
        public bool Initialize()
        {
            // 戻り値変数
            bool bRet = false;

            // エラー格納
            int iErrCode = 0;

            // 共通操作機能IF初期化
            m_UnitToolCtrl.Initialize();

            // ユニット選択画面
            bRet = this.ShowUnitSelectDlg();
            // A cancelled or failed unit selection ends initialization before the dialog is
            // created, so m_PresetDlg stays null and ShowDialog must not be called after a false
            // return.
            if (!bRet)
            {
                return false;
            }

            // PresetLDlg初期化
            m_PresetDlg = new PresetLDlg(m_stUnitInfoFromSelectDlg);

            // 初期パラメータの設定
            bRet = m_UnitToolCtrl.SetInitialParameter(ref iErrCode);
            if (!bRet)
            {
                // Unlike the selection cancel above, this failure shows the controller's
                // navigation error; the dialog object already exists but has not been initialized.
                m_UnitToolCtrl.ShowNaviErrorMessage();
                return bRet;
            }

            // 初期処理
            bRet = m_PresetDlg.Initialize(this);
            // Passing this manager into the dialog is how its later monitor and write actions
            // reach the methods below; a failure here is returned without any message from this
            // class.
            if (!bRet)
            {
                return bRet;
            }

            return true;
        }

        /// <summary>
        /// ShowDialog関数
        /// </summary>
        /// <returns>trueの場合は成功</returns>
        public bool ShowDialog()
        {
            // Any result other than DialogResult.OK, such as Cancel or a window closed another
            // way, yields false.
            bool bRet = false;

            // プリセットダイアログを表示し
            if (m_PresetDlg.ShowDialog() == DialogResult.OK)
            {
                bRet = true;
                return bRet;
            }

            return bRet;
        }

        /// <summary>
        /// ユニット情報選択選択ダイアログボックス表示
        /// </summary>
        /// <returns>trueの場合は成功</returns>
        public bool ShowUnitSelectDlg()
        {
            //戻り値変数
            int iRet = 0;

            //タイトルの文字を設定
            string szTitleString = this.GetString(StringID.IDS_PRESET_DLG_TITLE);

            //ユニット選択画面タイトルの文字を設定
            m_UnitToolCtrl.SetTitle(szTitleString);

            // ユニット選択画面フィルタの設定
            ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] stUnitCodeFilter = new ST_GD2COMUIINTELLITOOL_UNITCODETYPE[3];
            // Only the first two of the three filter entries are filled; they share the same
            // wCorrProperCode and wCPUSeries values and differ only in wProperCode.
            stUnitCodeFilter[0].wProperCode = 0XD040;
            stUnitCodeFilter[0].wCorrProperCode = 0X0000;
            stUnitCodeFilter[0].wCPUSeries = 0X0002;
            stUnitCodeFilter[1].wProperCode = 0XD041;
            stUnitCodeFilter[1].wCorrProperCode = 0X0000;
            stUnitCodeFilter[1].wCPUSeries = 0X0002;

            // The filters are handed over before DoModal so they are already in place when the
            // selection screen opens; the second argument is passed as false.
            m_UnitToolCtrl.SetCodeFilterAry(stUnitCodeFilter, false);

            //ユニット選択画面を表示
            iRet = m_UnitToolCtrl.DoModal();
            // DoModal's result is compared with ID_OK (1), and any other value is treated as a
            // cancel, so nothing is copied into m_stUnitInfoFromSelectDlg.
            if (ID_OK != iRet)
            {
                return false;
            }

            // ユニット選択の値を変数に格納
            m_stUnitInfoFromSelectDlg.iUnitNo = m_UnitToolCtrl.GetUnitNo();
            m_stUnitInfoFromSelectDlg.szUnitName = m_UnitToolCtrl.GetUnitName();
            m_stUnitInfoFromSelectDlg.uiProperCode = m_UnitToolCtrl.GetProperCode();
            m_stUnitInfoFromSelectDlg.uiCorrProperCode = m_UnitToolCtrl.GetCorrProperCode();
            m_stUnitInfoFromSelectDlg.uiCorrProperCodeAry = m_UnitToolCtrl.GetCorrProperCodeAry();
            m_stUnitInfoFromSelectDlg.usStartIO = m_UnitToolCtrl.GetStartIO();
            m_stUnitInfoFromSelectDlg.szStartIOString = m_UnitToolCtrl.GetStartIOString();
            // usSlotNoIO is the slot number passed to every GetSystemMonitorData call in this
            // class and returned by GetSlotNoIO, so it must be filled before any monitoring
            // starts.
            m_stUnitInfoFromSelectDlg.usSlotNoIO = m_UnitToolCtrl.GetSlotNoIO();
            m_stUnitInfoFromSelectDlg.bWritable = m_UnitToolCtrl.IsWritable();
            m_stUnitInfoFromSelectDlg.bVersionFlg = m_UnitToolCtrl.GetVersionflg();

            // True is returned only after all ten copied fields are set; uiNetWorkKind is left at
            // its default value.
            return true;
        }

        /// <summary>
        /// 文字フォントを取得します。
        /// </summary>
        /// <returns>フォント</returns>
        public string GetFontName()
        {
            // 多言語対応管理クラスが作成されていない場合は作成する
            if (null == m_stringTable)
            {
                // The table is built on first use by whichever of GetFontName, GetCulture or
                // GetString runs first, and all three then share that one instance;
                // ShowUnitSelectDlg's title lookup is normally that first use.
                m_stringTable = StringTable.CreateStringTable<PresetLMgr>(this);
            }

            return m_stringTable.GetFontName();
        }

        /// <summary>
        /// カルチャ設定を取得します。
        /// </summary>
        /// <returns>カルチャ設定</returns>
        public string GetCulture()
        {
            // 多言語対応管理クラスが作成されていない場合は作成する
            if (null == m_stringTable)
            {
                m_stringTable = StringTable.CreateStringTable<PresetLMgr>(this);
            }

            return m_stringTable.GetCulture();
        }

        /// <summary>
        /// 文字列を取得します。
        /// </summary>
        /// <param name="id">取得する文字列ID</param>
        /// <returns>文字列</returns>
        public string GetString(GXW3StringID id)
        {
            // 多言語対応管理クラスが作成されていない場合は作成する
            if (null == m_stringTable)
            {
                m_stringTable = StringTable.CreateStringTable<PresetLMgr>(this);
            }

            // Message texts and the selection title come from here; Common StringID values are
            // cast to GXW3StringID at the call sites.
            return m_stringTable.GetString(id);
        }

        /// <summary>
        /// モニタ中かどうかを返す
        /// </summary>
        /// <returns>true:モニタ中、false:モニタ停止中</returns>
        public bool IsMonitor()
        {
            // m_bMonitorFlg is set by StartMonitor only after DeviceOpen succeeds and is cleared
            // by StopMonitor; DeviceRead and StartCabMonitor do nothing unless it is true.
            return this.m_bMonitorFlg;
        }

        /// <summary>
        /// デバイス操作が出来るかチェック
        /// </summary>
        /// <returns>true:デバイス操作可能、false:デバイス操作不可能</returns>
        public bool IsDeviceOpenFlg()
        {
            // This flag is set by DeviceOpen and by DeviceWrite's open step, and cleared by
            // DeviceClose and by DeviceWrite's close step, so it reflects whichever of those ran
            // last.
            return this.m_bDeviceWriteOpen;
        }

        /// <summary>
        /// モニタ中かどうかセットする
        /// </summary>
        /// <param name="bMonitorStatus">true:モニタ中、false:モニタ停止中</param>
        public void SetMonitorStatus(bool bMonitorStatus)
        {
            // Sets the flag directly, without opening or closing devices or touching the timer,
            // unlike StartMonitor and StopMonitor.
            this.m_bMonitorFlg = bMonitorStatus;
        }

        /// <summary>
        /// デバイスデータのOPEN処理
        /// </summary>
        /// <returns>true:成功/false:失敗</returns>
        public bool DeviceOpen()
        {
            //戻り値変数
            bool bRet = false;

            //処理を通過した時、エラー格納
            int iErrCode = 0;

            //IF共通制御機能がNULL以外
            if (null != m_UnitToolCtrl)
            {
                // 既に通信が開始されている場合はそのまま返ります。
                if (true == this.m_bDeviceWriteOpen)
                {
                    // An open connection is reused, so a second call does not create the random
                    // device again.
                    return true;
                }

                // ランダムアクセスデバイスの生成
                bRet = m_UnitToolCtrl.MMRandomDeviceCreate(ref iErrCode);
                // エラー処理
                if (!bRet)
                {
                    //エラーメッセージ
                    m_UnitToolCtrl.ShowNaviErrorMessage();

                    //デバイスライトのポート切断状態　false
                    this.m_bDeviceWriteOpen = false;
                
                    // If creation fails, the flag stays false and the open step below is never
                    // attempted.
                    return bRet;
                }


                //ランダムアクセスデバイスの作成
                bRet = m_UnitToolCtrl.MMRandomDeviceCrtOpen(PresetLMgr.MONITOR_CYCLE_TIME, ref iErrCode);
                // The open step is given MONITOR_CYCLE_TIME (100), the same value DeviceRead
                // sleeps between ESMON_NO_GET_CURVALUE retries.
                if (!bRet)
                {
                    //エラーメッセージ
                    m_UnitToolCtrl.ShowNaviErrorMessage();

                    //デバイスライトのポート切断状態 Fals
                    this.m_bDeviceWriteOpen = false;
                    return bRet;
                }

                //デバイスライトのポート切断状態 True
                this.m_bDeviceWriteOpen = true;
            }

            // With a null controller, bRet keeps its initial false, so the method returns false
            // without attempting to open anything.
            return bRet;
        }

        /// <summary>
        /// デバイスデータのCLOSE処理
        /// </summary>
        /// <returns>true:成功/false:失敗</returns>
        public bool DeviceClose()
        {
            //戻り値変数
            bool bRet = true;

            //処理を通過した時、エラー格納
            int iErrCode = 0;

            //IF共通制御機能がNULL以外
            if (null != m_UnitToolCtrl)
            {
                //モニターランダムデバイス停止
                bRet = m_UnitToolCtrl.MMRandomDeviceStop(ref iErrCode);
                
                //エラー処理
                if (!bRet)
                {
                    //エラーメッセージ
                    m_UnitToolCtrl.ShowNaviErrorMessage();

                    // Close undoes DeviceOpen in reverse order: stop, then undo the open step,
                    // then release the created device. A failure at any step returns false at
                    // once, skips the later steps and leaves m_bDeviceWriteOpen unchanged.
                    return false;
                }
                
                //ランダムアクセスデバイスの作成を解除
                bRet = m_UnitToolCtrl.MMRandomDeviceCrtOpenClose(ref iErrCode);
                
                //エラー処理
                if (!bRet)
                {
                    //エラーメッセージ
                    m_UnitToolCtrl.ShowNaviErrorMessage();
                    
                    return false;
                }
                
                //ランダムアクセスデバイスを解放
                bRet = m_UnitToolCtrl.MMRandomDeviceCreateClose(ref iErrCode);
                
                //エラー処理
                if (!bRet)
                {
                    //エラーメッセージ
                    m_UnitToolCtrl.ShowNaviErrorMessage();
                    
                    return false;
                }
                
                //デバイスライトのポート切断状態 False
                this.m_bDeviceWriteOpen = false;
            }

            // With a null controller nothing runs and true is returned, because bRet starts as
            // true in this method.
            return bRet;
        }

        /// <summary>
        /// モニタ開始
        /// </summary>
        /// <returns>true:成功/false:失敗</returns>
        public bool StartMonitor()
        {
            //戻り値変数
            bool bRet = false;

            //常に値入れ
            bool bState = false;

            //常に値入れ
            bool bTime = true;

            //ユニット情報取得バッファ
            PresetLMgr.STSYSMONITORDATA stsystemMonitorData;

            //ユニット情報取得バッファ初期化
            stsystemMonitorData = new STSYSMONITORDATA();
            // initialize must run before any GetSystemMonitorData call, because the decode loops
            // index IoSlotDetailArray and a default struct leaves that array null.
            stsystemMonitorData.initialize();

            // CPUタイプ
            bRet = ChkCPUType();
            // ChkCPUType stores the CPU number that IsControlableUnit compares against; on
            // failure, StopMonitor resets that number to 0 and closes the devices.
            if (!bRet)
            {
                //モニター停止
                bRet = this.StopMonitor();

                //表示状態を更新
                m_PresetDlg.UpdateControls();

                return false;
            }

            //Sytem0　ユニット情報取得
            bRet = GetSystemMonitorData(ref stsystemMonitorData, 5, m_stUnitInfoFromSelectDlg.usSlotNoIO);
            // The 5 passed above is SYSMON_DATA.XY_INFO, which fills iIONo for each returned slot;
            // GetSystemMonitorData has already shown the navigation error when it fails.
            if (!bRet)
            {
                //モニター停止
                bRet = this.StopMonitor();

                //表示状態を更新
                m_PresetDlg.UpdateControls();

                return false;
            }

            //Sytem0　ユニット情報取得
            bRet = GetSystemMonitorData(ref stsystemMonitorData, 4, m_stUnitInfoFromSelectDlg.usSlotNoIO);

            //エラー処理
            if (!bRet)
            {
                //モニター停止
                bRet = this.StopMonitor();

                //表示状態を更新
                m_PresetDlg.UpdateControls();

                // The 4 passed above is SYSMON_DATA.UNIT_DOUSA, which fills usUnitTypeAct,
                // usManagementCpu and bUnitEquip in the same buffer, so CheckSysMonData sees both
                // reads together.
                return false;
            }

            // bTime is passed as true here, while UnitEquipCheck passes false; the dialog sets
            // bState, which decides how a failed check is handled.
            bRet = m_PresetDlg.CheckSysMonData(stsystemMonitorData, ref bState, ref bTime);
            if (!bRet)
            {
                // When bState is true, the monitor is stopped, the unit-change message is shown
                // and the dialog is asked to close; UnitEquipCheck's matching branch does not
                // close the dialog.
                if (bState)
                {
                    //モニター停止
                    this.StopMonitor();

                    //エラーメッセージ
                    MessageBox.Show(GetString(StringID.IDS_PRESET_MESSAGE_ON_UNITCHANGE_ERROR),
                        GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information,
                        MessageBoxDefaultButton.Button1);

                    //ダイアログをクローズを要求する
                    m_PresetDlg.Close();

                    return false;
                }
                else
                {
                    // When bState is false, the failure is returned quietly: there is no
                    // StopMonitor call and no message, and no device has been opened yet.
                    return bRet;
                }
            }

            //モニタリングの準備をする
            m_PresetDlg.SetMonitorDeviceList();

            ////モニタリングを開始します。
            bRet = DeviceOpen();
            // DeviceOpen shows its own error; m_bMonitorFlg is not set yet, so returning here
            // leaves IsMonitor false even though SetMonitorDeviceList has already run.
            if (!bRet)
            {
                return false;
            }

            //モニタ中にする
            this.m_bMonitorFlg = true;

            //デバイスリストを取得
            List<PresetLDlg.PresetBuffer> presetBufferList = m_PresetDlg .GetDeviceBufferList();

            //デバイスの値を予約する
            bRet = this.StartMonitorSetting(presetBufferList);
            // The flag must be true before StartMonitorSetting, because StartCabMonitor starts
            // nothing unless m_bMonitorFlg is set; StartMonitorSetting calls StopMonitor itself
            // when it fails.
            if (!bRet)
            {
                return false;
            }

            //監視デバイスをセット
            if (!m_PresetDlg.UpdateMonitorTimerEvent())
            {
                // If the dialog cannot set up its timer event, StopMonitor tears everything down,
                // which closes the devices and clears the flag.
                this.StopMonitor();
                return false;
            }

            //監視タイマをスタート
            m_PresetDlg.StartMonitorTimer();

            // The timer starts last, only after the devices are open and registered.
            return true;
        }

        /// <summary>
        /// モニタ終了
        /// </summary>
        /// <returns>true:成功/false:失敗</returns>
        public bool StopMonitor()
        {
            //モニタフラグ
            this.m_bMonitorFlg = false;

            //モニタ終了
            m_PresetDlg.StopMonitorTimer();

            //簡易モニタ中なら簡易モニタを終了
            if (m_bStartCabMonitor)
            {
                // The flag is cleared and the timer stopped before any device call, so DeviceRead
                // does nothing during teardown. The simple monitor is stopped before DeviceClose,
                // which then stops and releases the random device.
                this.StopCabMonitor();
            }

            //モニタ終了
            bool bRet = DeviceClose();

            //モニタフラグ
            this.m_bMonitorFlg = false;

            //自局のCPU番号
            this.m_lMyCpuNo = 0;

            //表示状態を更新
            m_PresetDlg.UpdateControls();

            // The result comes from DeviceClose, but the flag is cleared, m_lMyCpuNo is reset to 0
            // and the controls are refreshed whatever it returned.
            return bRet;
        }

        /// <summary>
        /// 簡易モニタ開始
        /// </summary>
        /// <param name="ulBitLength">デバイスビット数</param>
        /// <param name="ulWordLength">デバイスワード数</param>
        /// <param name="ulDWordLength">デバイスダブルワード数</param>
        /// <param name="ulQWordLength">デバイスクワッドワード数</param>
        /// <param name="szBitDevice">デバイスビット格納先</param>
        /// <param name="szWordDevice">デバイスワード格納先</param>
        /// <param name="szDWordDevice">デバイスダブルワード格納先</param>
        /// <param name="szQWordDevice">デバイスクワッドワード格納先</param>
        /// <returns>true:成功/false:失敗</returns>
        public bool StartCabMonitor(ulong ulBitLength, ulong ulWordLength, ulong ulDWordLength, ulong ulQWordLength, string szBitDevice, string szWordDevice, string szDWordDevice, string szQWordDevice)
        {
            //戻り値変数
            bool bRet = true;

            //操作
            int iErrCode = 0;

            //モニタ中か
            if (this.m_bMonitorFlg && !m_bStartCabMonitor)
            {
                //簡易モニタを開始
                bRet = m_UnitToolCtrl.MMRandomDeviceStart(ulBitLength, ulWordLength, ulDWordLength, ulQWordLength, szBitDevice, szWordDevice, szDWordDevice, szQWordDevice, ref iErrCode);
                // MMRandomDeviceStart runs only when the full monitor is on and the simple monitor
                // is not already running. In any other state no call is made and true is returned,
                // so a repeat call does not register the devices twice.
                if (!bRet)
                {
                    m_UnitToolCtrl.ShowNaviErrorMessage();

                    // After a failure, m_bStartCabMonitor stays false, so a later call can try the
                    // start again.
                    return false;
                }
                else
                {
                    // 開始フラグをON
                    m_bStartCabMonitor = true;
                }
            }

            return bRet;
        }

        /// <summary>
        /// 簡易モニタ終了
        /// </summary>
        /// <returns>true:成功/false:失敗</returns>
        public bool StopCabMonitor()
        {
            //戻り値変数
            bool bRet = true;

            //操作
            int iErrCode = 0;

            //開始していたとき終了する
            if (m_bStartCabMonitor)
            {
                // Both teardown calls run even if the stop fails, and the flag is cleared before
                // either result is checked, so a failed stop never leaves the simple monitor
                // marked as running.
                bool bRetStop = m_UnitToolCtrl.MMRandomDeviceStop(ref iErrCode);
                bRet = m_UnitToolCtrl.MMRandomDeviceDeleteAll(ref iErrCode);
                
                // 開始フラグをoff
                m_bStartCabMonitor = false;
                
                // Either failure shows a single navigation message, but the method still returns
                // true, so StopMonitor always goes on to DeviceClose.
                if (!bRetStop || !bRet)
                {
                    m_UnitToolCtrl.ShowNaviErrorMessage();
                }
            }

            return true;
        }

        /// <summary>
        /// ユニットの有無の確認
        /// </summary>
        /// <returns>true:成功/false:失敗</returns>
        public bool UnitEquipCheck()
        {
            //戻り値変数
            bool bRet = true;

            //常に値入れ
            bool bState = false;

            //常に値入れ
            bool bTime = false;

            //ユニット情報取得バッファ
            PresetLMgr.STSYSMONITORDATA stsystemMonitorData;

            //ユニット情報取得バッファ初期化
            stsystemMonitorData = new STSYSMONITORDATA();
            // Repeats StartMonitor's slot check without opening any device. It reads XY_INFO and
            // then UNIT_DOUSA into a fresh buffer and lets CheckSysMonData judge the result, this
            // time with bTime passed as false.
            stsystemMonitorData.initialize();

            // システムモニタ取得
            // ユニット情報
            bRet = GetSystemMonitorData(ref stsystemMonitorData, (int)SYSMON_DATA.XY_INFO, m_stUnitInfoFromSelectDlg.usSlotNoIO);
            // A read failure stops the whole monitor; UpdateControls runs here and also inside
            // StopMonitor.
            if (!bRet)
            {
                //モニタ停止
                bRet = this.StopMonitor();
                m_PresetDlg.UpdateControls();

                return false;
            }

            // 動作情報
            bRet = GetSystemMonitorData(ref stsystemMonitorData, (int)SYSMON_DATA.UNIT_DOUSA, m_stUnitInfoFromSelectDlg.usSlotNoIO);
            if (!bRet)
            {
                //モニタ停止
                bRet = this.StopMonitor();
                m_PresetDlg.UpdateControls();

                return false;
            }

            //ユニットの状態
            bRet = m_PresetDlg.CheckSysMonData(stsystemMonitorData, ref bState, ref bTime);
            if (!bRet)
            {
                // When bState is true, the monitor is stopped and the unit-change message is
                // shown, but unlike StartMonitor the dialog is left open.
                if (bState)
                {
                    //モニター停止
                    this.StopMonitor();

                    //エラーメッセージ
                    MessageBox.Show(GetString(StringID.IDS_PRESET_MESSAGE_ON_UNITCHANGE_ERROR),
                        GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information,
                        MessageBoxDefaultButton.Button1);

                    return false;
                }
                else
                {
                    return bRet;
                }
            }

            return bRet;
        }

        /// <summary>
        /// CPUの確認
        /// </summary>
        /// <returns>true:成功/false:失敗</returns>
        public bool ChkCPUType()
        {
            //戻り値変数
            bool bRet = true;

            //エラー変数
            int iErrCode = 0;

            //タイミング変数
            int iTiming = 0;

            //自局以外のOSタイプ
            string szOsTypeInfo = "";

            //自局以外のOSタイプサイズ
            int iOsTypeInfoSize = 1;

            //自局以外のOSタイプ実サイズ
            int iOsTypeInfoSizeResult = 1;

            //自局のOSバージョン取得状態
            int iMyCpuOsverAcqMsg = 0;

            //自局のOSバージョン
            uint uiVCpuOsver = 0;

            //自局のCPU番号
            int iMyCpuNo = 0;

            //自局のCPU番号取得要求
            int iMyCpuNoReq = 1;

            //CPU番号取得状態
            uint uiMyCpuNoAcqMsg = 0;

            //リトライ回数
            int i = 0;
            // NeoWhoAreYou is tried up to six times with no pause. After the attempt at i = 0, the
            // counter is incremented and the loop repeats while it is at most 5, which adds
            // attempts at i = 1 to 5; the first success leaves the loop.
            do
            {
                //自局制御クラス取得
                bRet = m_UnitToolCtrl.NeoWhoAreYou(
                    ref iTiming,
                    iOsTypeInfoSize,
                    szOsTypeInfo,
                    iOsTypeInfoSizeResult,
                    ref iMyCpuOsverAcqMsg,
                    ref iMyCpuNo,
                    ref uiVCpuOsver,
                    iMyCpuNoReq,
                    ref uiMyCpuNoAcqMsg,
                    ref iErrCode);
                if (bRet == true)
                {
                    break;
                }

                i++;
            }while (i <= 5);

            // After six failures, the navigation error is shown once and m_lMyCpuNo keeps its
            // previous value.
            if (bRet == false)
            {
                //エラーメッセージ
                m_UnitToolCtrl.ShowNaviErrorMessage();

                return false;
            }

            //自局のCPU番号
            this.m_lMyCpuNo = (long)iMyCpuNo;

            // The CPU number from the successful call is stored as a long for IsControlableUnit;
            // StopMonitor later resets it to 0.
            return bRet;
        }

        /// <summary>
        /// デバイスリードの取得 デバイス格納も行う
        /// </summary>
        /// <param name="presetDeviceList">リストボックス格納</param>
        /// <returns>Success:true/Failed:false</returns>
        public bool DeviceRead(List<PresetLDlg.PresetValue> presetDeviceList)
        {
            //戻り値変数
            bool bRet = true;

            //プロット変数
            uint uiErrCode = 0;

            //操作
            int iErr = 0;

            // These arrays are allocated only inside the monitoring branch; when IsMonitor is
            // false nothing is read, presetDeviceList is left unchanged and true is returned.
            ushort[] usBitValueList;

            ushort[] usWordValueList;

            ulong[] ulDWordValueList;

            ulong[] ulQWordValueList;

            // presetValue is created once and reused for both channels, and each channel sets all
            // four of its fields before it is stored.
            PresetLDlg.PresetValue presetValue;
            presetValue = new PresetLDlg.PresetValue();

            //モニタ中の時
            if (IsMonitor())
            {
                // アクセス時のエラーの時はリトライして止まるようにするが、５秒以上かかると動作が遅くなり、
                // 一部動作が鈍くなるように見えるので、条件付で、５秒打ち切りにする。
                int iRetryCount = 0;
                // Each retry rule has its own counter: iCurValueRetryCount for
                // ESMON_NO_GET_CURVALUE, iRetryCount for ESCOMM_NOOPEN_ERR and iLoopCount for
                // every other failure.
                int iCurValueRetryCount = 0;

                //プロット変数
                uiErrCode = 0;

                //ビット数
                ulong ulBitLength = 4;

                //ワード数
                ulong ulWordLength = 0;

                //ダブルワード数
                ulong ulDWordLength = 4;

                //クワッドワード数
                ulong ulQWordLength = 0;
                
                //ビット値リスト
                usBitValueList = new ushort[4];

                //ワード値リスト
                usWordValueList = new ushort[0];

                //ダブルワード値リスト
                ulDWordValueList = new ulong[4];

                //クワッドワード値リスト
                ulQWordValueList = new ulong[0];

                //ループを止めるためのループ処理
                int iLoopCount = 0;
                //値取得	
                string szErrMessage = "";

                //モニタリングを行う関数を呼び出す。
                while (true)
                {
                    // The retry rules depend on the error code. ESMON_NO_GET_CURVALUE waits one
                    // monitor cycle and retries for up to five seconds. ESCOMM_NOOPEN_ERR retries up to 10
                    // times at 500 ms. Any other error retries 5 times at 500 ms before giving up.
                    // After their limits, ESMON_NO_GET_CURVALUE and ESCOMM_NOOPEN_ERR fall into that last branch.
                    bRet = m_UnitToolCtrl.MMRandomDeviceGetValue(
                        ref ulBitLength,
                        ref ulWordLength,
                        ref ulDWordLength,
                        ref ulQWordLength,
                        ref usBitValueList,
                        ref usWordValueList,
                        ref ulDWordValueList,
                        ref ulQWordValueList,
                        ref iErr);
                    
                    //エラー処理
                    if (bRet)
                    {
                        break;
                    }

                    //エラー取得
                    m_UnitToolCtrl.GetLastError(ref uiErrCode);

                    //もう一回モニタリングしなおすエラーかを調べる
                    if (PresetLMgr.ESMON_NO_GET_CURVALUE == uiErrCode && iCurValueRetryCount < 5000 / PresetLMgr.MONITOR_CYCLE_TIME)
                    {
                        // 5000 / MONITOR_CYCLE_TIME gives 50 retries of 100 ms each, which is five
                        // seconds of waiting.
                        System.Threading.Thread.Sleep(PresetLMgr.MONITOR_CYCLE_TIME);
                        iCurValueRetryCount++;
                    }
                    else if (PresetLMgr.ESCOMM_NOOPEN_ERR == uiErrCode && iRetryCount < 10)
                    {
                        //アクセス中のエラーは通信が関係しているので、ここでリトライした方がよい。
                        System.Threading.Thread.Sleep(500);
                        // Ten retries of 500 ms also add up to five seconds of waiting.
                        iRetryCount++;
                    }
                    else
                    {
                        //500ミリ秒ごとのリトライ
                        if (iLoopCount == 5)
                        {
                            // The else branch sleeps after each of its first five failures
                            // (iLoopCount 0 to 4); the sixth failure arrives with iLoopCount at 5
                            // and leaves the loop with bRet false.
                            break;
                        }
                        // In the worst case the three counters add 5 s, 5 s and 2.5 s of sleeping,
                        // 12.5 s in all, before the read gives up.
                        iLoopCount++;
                        System.Threading.Thread.Sleep(500);
                    }
                }

                //値取得
                if (bRet)
                {
                    // Values come back in the order StartMonitorSetting built the device strings.
                    // For channel i, bit 2i is the count, bit 2i+1 the outside preset, double word
                    // 2i the preset value and 2i+1 the present value, so channel 1 uses indexes 2
                    // and 3. presetDeviceList must already hold at least two entries, because
                    // results are stored by index, not added.
                    for (int i = 0; i < 2; i++)
                    {
                        // Any nonzero bit value counts as on, not only DEVICE_ON (1).
                        if (usBitValueList[i * 2] == PresetLMgr.DEVICE_OFF)
                        {
                            //値セット
                            presetValue.bCount = false;
                        }
                        else
                        {
                            //値セット
                            presetValue.bCount = true;
                        }

                        if (usBitValueList[i * 2 + 1] == PresetLMgr.DEVICE_OFF)
                        {
                            //値セット
                            presetValue.bOutsidePreset = false;
                        }
                        else
                        {
                            //値セット
                            presetValue.bOutsidePreset = true;
                        }

                        //値セット
                        presetValue.iPresetValue = (int)ulDWordValueList[i * 2];

                        //値セット
                        presetValue.iPresent = (int)ulDWordValueList[i * 2 + 1];

                        //値セット
                        presetDeviceList[i] = presetValue;
                    }
                }

                // The message text is looked up from iErr, set by the last MMRandomDeviceGetValue
                // call, not from the uiErrCode that the retry rules tested.
                if (!bRet)
                {
                    //エラー文章を取得
                    m_UnitToolCtrl.GetErrorMessage((uint)iErr, ref szErrMessage);

                    //エラーメッセージ
                    MessageBox.Show(szErrMessage,
                        GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information,
                        MessageBoxDefaultButton.Button1);
                }
            }

            return bRet;
        }

        /// <summary>
        /// デバイスライトの取得 デバイス格納も行う
        /// </summary>
        /// <param name="ulBitDeviceLength">BitDeviceの数</param>
        /// <param name="ulWordDeviceLength">WordDeviceの数</param>
        /// <param name="ulDWordDeviceLength">DWordDeviceの数</param>
        /// <param name="ulQWordDeviceLength">QWordDeviceの数</param>
        /// <param name="szBitDevice">Bitデバイス</param>
        /// <param name="szWordDevice">Wordデバイス</param>
        /// <param name="szDWordDevice">DWordデバイス</param>
        /// <param name="szQWordDevice">QWordデバイス</param>
        /// <param name="ulBitValueList">Bit値</param>
        /// <param name="ulWordValueList">Word値</param>
        /// <param name="ulDWordValueList">DWord値</param>
        /// <param name="ulQWordValueList">QWord値</param>
        /// <returns>true:成功/false:失敗</returns>
        public bool DeviceWrite(
            ulong ulBitDeviceLength, 
            ulong ulWordDeviceLength, 
            ulong ulDWordDeviceLength, 
            ulong ulQWordDeviceLength, 
            string szBitDevice, 
            string szWordDevice, 
            string szDWordDevice,
            string szQWordDevice,
            UInt16[] ulBitValueList,
            UInt16[] ulWordValueList,
            ulong[] ulDWordValueList,
            ulong[] ulQWordValueList )
        {
            //戻り値変数
            bool bRet = true;

            //操作
            int iErrCode = 0;

            //デバイスライトを開始します。
            bRet = m_UnitToolCtrl.DeviceWriteOpen(ref iErrCode);
            // A write port of its own is opened on each call, independent of DeviceOpen, and
            // m_bDeviceWriteOpen is set from that open result.
            if (!bRet)
            {
                //エラーメッセージを表示します。
                //初期化処理中のデバイスライトの紐つけが出来ない時エラーメッセージを
                m_UnitToolCtrl.ShowNaviErrorMessage();
                
                //デバイスライトのポート切断状態　False
                m_bDeviceWriteOpen = false;
                
                return bRet;
            }
            else
            {
                //デバイスライトのポート切断状態　True
                m_bDeviceWriteOpen = true;
            }

            //ループ用
            int i = 0;

            //デバイスライトします。
            while (true)
            {
                // Up to six write attempts are made. A failure with i below 5 waits 300 ms and
                // retries, and the failure at i = 5 shows the navigation error and stops, so at
                // most 1.5 s is spent waiting.
                bRet = m_UnitToolCtrl.DeviceWriteRun(
                    ulBitDeviceLength,
                    ulWordDeviceLength,
                    ulDWordDeviceLength,
                    ulQWordDeviceLength,
                    szBitDevice,
                    szWordDevice,
                    szDWordDevice,
                    szQWordDevice,
                    ulBitValueList,
                    ulWordValueList,
                    ulDWordValueList,
                    ulQWordValueList,
                    ref iErrCode);
                if (bRet)
                {
                    break;
                }

                //数秒でタイムアウトする関数なので、通信が切れたことが想定されるのでここでエラー処理に入る。
                if (i == 5)
                {
                    m_UnitToolCtrl.ShowNaviErrorMessage();
                    
                    break;
                }

                System.Threading.Thread.Sleep(300);
                i++;
            }

            // 300ミリ秒のWAIT
            if (bRet)
            {
                // After a successful write, the method waits 300 ms before closing the port.
                System.Threading.Thread.Sleep(300);
            }

            //デバイスライトを終了します。
            bRet = m_UnitToolCtrl.DeviceWriteClose(ref iErrCode);
            
            // The close runs whether or not the write succeeded, and bRet now holds the close
            // result, which is what the caller receives; m_bDeviceWriteOpen is cleared only when
            // the close succeeds.
            if (!bRet)
            {
                //エラーメッセージ
                m_UnitToolCtrl.ShowNaviErrorMessage();
                
                return false;
            }
            else
            {
                //デバイスライトのポート切断状態　False
                m_bDeviceWriteOpen = false;
            }
         
            return bRet;
        }

        /// <summary>
        /// SystemMonitor取得処理
        /// </summary>
        /// <param name="stsystemMonitorData">ユニット情報の構造体</param>
        /// <param name="iSystemInfoNo">SystemMonitorデータ</param>
        /// <param name="usSlot">格納するスロット番号</param>
        /// <returns>true:成功/false:失敗</returns>
        public bool GetSystemMonitorData(ref STSYSMONITORDATA stsystemMonitorData, int iSystemInfoNo, ushort usSlot)
        {
            //戻り値変数
            bool bRet = true;

            //データ取り出し方
            int iErroFlag = 1;

            //取得数
            int iFilled = -1;

            //取得バイナリデータ（最大データ数）
            byte[] bySysinfData = new byte[256];

            //詳細情報
            byte[] bySysinfDetail = new byte[43];  // データ部を０あけしているので41byte

            //エラーコード
            int iErrCode = 0;

            //スロット番号（IO入力番号）
            int iSlotNo = Convert.ToInt32(usSlot);

            //取得モード
            bRet = m_UnitToolCtrl.GetSystemMonitorDataOpenForX(ref iErrCode);
            // Every request first opens the system monitor read; for XY_INFO, UNIT_ONLYCODE,
            // UNIT_DOUSA and UNIT_ALLMON, the matching close runs after decoding.
            if (!bRet)
            {
                m_UnitToolCtrl.ShowNaviErrorMessage();
                return bRet;
            }

            // Each decoded request reads into the 256-byte buffer as two bytes per slot and writes
            // slot i / 2 for byte offset i. The loop stops at iFilled bytes or at SYSMON_MAXSLOT *
            // 2 = 130 bytes, whichever comes first, so at most slots 0 to 64 are written.
            switch (iSystemInfoNo)
            {
                case (int)SYSMON_DATA.XY_INFO:	// ユニットI／O情報(第1版)
                    //取得
                    //IoSlotDetail
                    bRet = m_UnitToolCtrl.GetSystemMonitorDataRunForX(
                        iSystemInfoNo,
                        iSlotNo,
                        iErroFlag,
                        ref iFilled,
                        ref bySysinfData,
                        ref bySysinfDetail,
                        ref iErrCode);
                    
                    // If the run leaves iFilled at its initial -1 or at 0, the loop below writes
                    // no slot.
                    if (!bRet)
                    {
                        //エラーを取得
                        m_UnitToolCtrl.ShowNaviErrorMessage();

                        return bRet;
                    }


                    //実サイズ分ループして値をセットする
                    for (int i = 0; iFilled > i && SYSMON_MAXSLOT * 2 > i; i++, i++)
                    {
                        // The first byte is shifted left 4 and the second left 12 inside a ushort,
                        // so only the second byte's low four bits survive; bytes 0x02 and 0x01
                        // give 0x0020 + 0x1000 = 0x1020.
                        ushort usTemp = Convert.ToUInt16(bySysinfData[i + 0]);
                        usTemp = (ushort)(usTemp << 4);

                        ushort usTemp1 = Convert.ToUInt16(bySysinfData[i + 1]);
                        usTemp1 = (ushort)(usTemp1 << 12);

                        //データを結合
                        stsystemMonitorData.IoSlotDetailArray[i / 2].iIONo = (int)(usTemp1 + usTemp);               // ユニット入出力番号
                    }

                    // The close result is not checked; bRet still holds the run result.
                    m_UnitToolCtrl.GetSystemMonitorDataCloseForX(ref iErrCode);
                    break;
                case (int)SYSMON_DATA.UNIT_ONLYCODE:	// ユニットモニタ情報(ユニットコードのみ)
                    //取得
                    //IoSlotDetail
                    bRet = m_UnitToolCtrl.GetSystemMonitorDataRunForX(
                        iSystemInfoNo,
                        iSlotNo,
                        iErroFlag,
                        ref iFilled,
                        ref bySysinfData,
                        ref bySysinfDetail,
                        ref iErrCode);
                    
                    if (!bRet)
                    {
                        //エラーを取得
                        m_UnitToolCtrl.ShowNaviErrorMessage();
                        
                        return bRet;
                    }

                    //実サイズ分ループして値をセットする
                    for (int i = 0; iFilled > i && SYSMON_MAXSLOT * 2 > i; i++, i++)
                    {
                        // The unit code is read low byte first: bytes 0x34 and 0x12 give 0x0034 +
                        // 0x1200 = 0x1234.
                        ushort usTemp = Convert.ToUInt16(bySysinfData[i + 0]);
                        ushort usTemp1 = Convert.ToUInt16(bySysinfData[i + 1]);
                        usTemp1 = (ushort)(usTemp1 << 8);
                        stsystemMonitorData.IoSlotDetailArray[i / 2].usUnitCode = (ushort)(usTemp1 + usTemp);       // 実装ユニットコード
                    }

                    m_UnitToolCtrl.GetSystemMonitorDataCloseForX(ref iErrCode);
                    break;
                case (int)SYSMON_DATA.UNIT_DOUSA:	// ユニット動作情報
                     //取得
                    //IoSlotDetail
                    bRet = m_UnitToolCtrl.GetSystemMonitorDataRunForX(
                        iSystemInfoNo,
                        Convert.ToInt32(usSlot),
                        iErroFlag,
                        ref iFilled,
                        ref bySysinfData,
                        ref bySysinfDetail,
                        ref iErrCode);
                    
                    if (!bRet)
                    {
                        //エラーを取得
                        m_UnitToolCtrl.ShowNaviErrorMessage();

                        return bRet;
                    }
                   
                    //実サイズ分ループして値をセットする
                    for (int i = 0; iFilled > i && SYSMON_MAXSLOT * 2 > i; i++, i++)
                    {
                        // The first byte's upper four bits are kept in place, not shifted down, so
                        // 0x35 gives 0x30.
                        stsystemMonitorData.IoSlotDetailArray[i / 2].usUnitTypeAct = (ushort)(bySysinfData[i + 0] & 0xF0);					// ユニット情報実装区分

                        // The second byte holds the managing CPU in its two low bits and the
                        // mounted flag in bit 7: 0x82 gives usManagementCpu 2 with bUnitEquip
                        // true, and 0x02 gives 2 with false.
                        stsystemMonitorData.IoSlotDetailArray[i / 2].usManagementCpu = (ushort)(bySysinfData[i + 1] & 0x03);				// 管理ＣＰＵ情報

                        //1にかけたので1byte mask
                        if (0x80 == ((bySysinfData[i + 1]) & 0x80))																			// ユニット実装状態			
                        {
                            stsystemMonitorData.IoSlotDetailArray[i / 2].bUnitEquip = true;
                        }
                        else
                        {
                            stsystemMonitorData.IoSlotDetailArray[i / 2].bUnitEquip = false;
                        }
                    }

                    m_UnitToolCtrl.GetSystemMonitorDataCloseForX(ref iErrCode);
                    break;
                case (int)SYSMON_DATA.UNIT_ALLMON:  // ユニットモニタ情報　全ユニット
                    //取得
                    //IoSlotDetail
                    bRet = m_UnitToolCtrl.GetSystemMonitorDataRunForX(
                        iSystemInfoNo,
                        Convert.ToInt32(usSlot),
                        iErroFlag,
                        ref iFilled,
                        ref bySysinfData,
                        ref bySysinfDetail,
                        ref iErrCode);
                    
                    if (!bRet)
                    {
                        //エラーを取得
                        m_UnitToolCtrl.ShowNaviErrorMessage();

                        return bRet;
                    }

                    //実サイズ分ループして値をセットする
                    for (int i = 0; iFilled > i && SYSMON_MAXSLOT * 2 > i; i++, i++)
                    {
                        ushort usTemp = Convert.ToUInt16(bySysinfData[i + 1]);
						 // Only bits 2 and 3 of the second byte are used, giving 0 to 3: 0x0C
						 // gives 3 and 0x08 gives 2; the first byte of each pair is not read.
						 stsystemMonitorData.IoSlotDetailArray[i / 2].usUnitErr = (ushort)((usTemp & 0X0C) >> 2);			// ユニットエラー情報
                    }

                    m_UnitToolCtrl.GetSystemMonitorDataCloseForX(ref iErrCode);
                    break;
                // These request numbers leave the buffer untouched and return the open step's
                // result.
                case (int)SYSMON_DATA.UNIT_DETAIL:	// ユニット入出力詳細ID
                    // 今回は使用しません
                    break;
                case (int)SYSMON_DATA.BASE_MON:	// 基板モニタ情報
                    // 今回は使用しません
                    break;
                // Any other request number also leaves the buffer untouched.
                default:
                    break;
            }

            // A false return from a decoding case means the run step failed and its message was
            // already shown; callers add only StopMonitor and a control refresh.
            return bRet;
        }

        /// <summary>
        /// モニター対象ユニットかどうかを判定
        /// </summary>
        /// <param name="mgrCpu">管理ＣＰＵ情報</param>
        /// <returns>true:対象であるかどうか</returns>
        public bool IsControlableUnit(ushort mgrCpu)
        {
            //自局のCPU番号
            long lMyCpuNo = this.m_lMyCpuNo;
            // m_lMyCpuNo is 0 before ChkCPUType succeeds and after every StopMonitor, and in that
            // state every unit counts as controllable.
            if (0 == lMyCpuNo)
            {
                // まだ未取得の場合はここに到達しない
                return true;
            }

            // The managing-CPU value, 0 to 3 when it comes from UNIT_DOUSA decoding, must equal
            // the stored number: with CPU 2 stored, mgrCpu 2 passes and 1 fails.
            if (lMyCpuNo == mgrCpu)
            {
                // 自局のCPU番号にあったとき
                return true;
            }

            return false;
        }

        /// <summary>
        /// ユニット情報の取得（モニタのデータから該当するデータを検索する）
        /// </summary>
        /// <param name="iIOAddress">取得したいIOアドレス</param>
        /// <param name="stSytemMonitorData">取得データ格納先の構造体</param>
        /// <returns>true:取得できたかどうか</returns>
        public bool GetUnitCodeFromIOAddress(int iIOAddress, ref STSYSMONITORDATA stSytemMonitorData)
        {
            // The 11 is SYSMON_DATA.UNIT_ONLYCODE, which fills usUnitCode for each returned slot
            // using the selected unit's slot number; the buffer must already have been prepared
            // with initialize.
            return this.GetSystemMonitorData(ref stSytemMonitorData, 11, m_stUnitInfoFromSelectDlg.usSlotNoIO);
        }

        /// <summary>
        /// スロット番号を取得する
        /// </summary>
        /// <returns>スロット番号</returns>
        public ushort GetSlotNoIO()
        {
            // Returns the usSlotNoIO that ShowUnitSelectDlg copied from the selection screen.
            return m_stUnitInfoFromSelectDlg.usSlotNoIO;
        }

        /// <summary>
        /// モニタ用のデバイス情報の文字列を作成する。
        /// </summary>
        /// <param name="presetBufferList">リストに格納されたデバイスリスト</param>
        /// <returns>true:成功する/false:失敗する</returns>
        public bool StartMonitorSetting(List<PresetLDlg.PresetBuffer> presetBufferList)
        {
            //戻り値変数
            bool bRet = true;

            //デバイスベース
            ulong ulBitLength = 4;

            //デバイスベース
            ulong ulWordLength = 0;

            //デバイスベース
            ulong ulDWordLength = 4;

            //デバイスベース
            ulong ulQWordLength = 0;

            //カウント組み合わせの文
            string szBitLength = "";

            //デバイス・値取得結果
            string szWordLength = "";

            //プリセットに格納されている値
            string szDWordLength = "";

            //デバイス・値取得結果
            string szQWordLength = "";

            // Only the first two entries are read, so the list must hold at least two. The bit
            // string is count then outside preset per channel, and the double-word string is
            // preset value then present value, giving four devices of each kind to match the
            // lengths of 4; DeviceRead decodes its results in this same order.
            for (int i = 0; i < 2; i++)
            {
                szBitLength = szBitLength + presetBufferList[i].szCount + presetBufferList[i].szOutsidePreset;

                szDWordLength = szDWordLength + presetBufferList[i].szPresetValue + presetBufferList[i].szPresentValue;
            }

            // The word and quad-word strings stay empty, with lengths of 0.
            bRet = StartCabMonitor(ulBitLength, ulWordLength, ulDWordLength, ulQWordLength, szBitLength, szWordLength, szDWordLength, szQWordLength);
            if (!bRet)
            {
                // A failed start stops the whole monitor here, so StartMonitor can return without
                // further cleanup.
                this.StopMonitor();
                m_PresetDlg.UpdateControls();

                return bRet;
            }

            return bRet;
        }

        /// <summary>
        /// 親ダイアログを閉じる時に行う処理
        /// </summary>
        public void ParentDlgClose()
        {
            //モニタを終了する
            DeviceClose();

            //モニタのタイマ処理の終了
            m_PresetDlg.StopMonitorTimer();

            //親ダイアログのクローズ
            m_PresetDlg.Close();
        }

        #region 構造体

        /// <summary>
        /// ユニット情報の取得データ
        /// </summary>
        public struct STSYSMONITORDATA
        {
            /// <summary>
            /// IO・スロット詳細情報  ユニット情報
            /// </summary>
            public STIOSLOTDETAIL[] IoSlotDetailArray;

            /// <summary>
            /// true/CPUユニット    false/使用時の単体CPUでない    true/使用時の単体CPU
            /// </summary>
            public bool bCpuVer;

            /// <summary>
            /// マルチCPU構成かどうか
            /// </summary>
            public bool bMultiCpu;

            /// <summary>
            /// ユニット搭載大数                     ユニット情報
            /// </summary>
            public int usAllSlot;

            /// <summary>
            /// CPUを除いたユニット搭載大数          ユニット情報
            /// </summary>
            public int usAllUnit;

            /// <summary>
            /// マルチCPU接続構成
            /// </summary>
            public int usMuttiCpuConct;

            /// <summary>
            /// 初期化
            /// </summary>
            public void initialize()
            {
                // Each call replaces the array with SYSMON_MAXSLOT * 2 = 130 default entries, so
                // StartMonitor and UnitEquipCheck each start from cleared slot data.
                IoSlotDetailArray = new STIOSLOTDETAIL[SYSMON_MAXSLOT * 2];
            }
        }

        /// <summary>
        /// ユニット情報の取得データ詳細
        /// </summary>
        public struct STIOSLOTDETAIL
        {
            /// <summary>
            /// ユニットの実装有無
            /// </summary>
            public bool bUnitEquip;

            /// <summary>
            /// ユニット入出力番号
            /// </summary>
            public int iIONo;										            // ユニット入出力番号

            /// <summary>
            /// 実装ユニットコード
            /// </summary>
            public ushort usUnitCode;									        // 実装ユニットコード

            /// <summary>
            /// CPU機能バージョン
            /// </summary>
            public string szCpuFuncVer;							                // CPU機能バージョン

            /// <summary>
            /// 製造番号
            /// </summary>
            public string szSerialNo;								        // 製造番号

            /// <summary>
            /// ユニット名
            /// </summary>
            public string szUnitName;							                // ユニット名

            /// <summary>
            /// 管理ＣＰＵ情報
            /// </summary>
            public ushort usManagementCpu;						                // 管理ＣＰＵ情報

            /// <summary>
            /// ユニットエラー情報
            /// </summary>
            public ushort usUnitErr;								            // ユニットエラー情報

            /// <summary>
            /// ユニットエラーコード
            /// </summary>
            public ushort usUnitErrCode;			  				            // ユニットエラーコード

            /// <summary>
            /// ユニットケイリョウ
            /// </summary>
            public ushort usUnitSeries;							                // ユニットケイリョウ

            /// <summary>
            /// ユニット情報実装区分
            /// </summary>
            public ushort usUnitTypeAct;							            // ユニット情報実装区分
        }

        /// <summary>
        /// ユニット情報選択ダイアログボックス(UNITSELECT.DLL)から抽出した
        /// ユニット情報構造体
        /// </summary>
        public struct UNITINFODATA
        {
            /// <summary>
            /// ユニット選択ダイアログボックスから取得したユニット番号
            /// </summary>
            public int iUnitNo;

            /// <summary>
            /// ユニット選択ダイアログボックスから取得したユニット名
            /// </summary>
            public string szUnitName;

            /// <summary>
            /// ユニット選択ダイアログボックスから取得した型名コード
            /// </summary>
            public uint uiProperCode;

            /// <summary>
            /// ユニット選択ダイアログボックスから取得した互換型名コード
            /// </summary>
            public uint uiCorrProperCode;

            /// <summary>
            /// ユニット選択ダイアログボックスから取得した互換型名コード配置
            /// </summary>
            public uint[] uiCorrProperCodeAry;

            /// <summary>
            /// Ｉ／Ｏ割り付け開始番号
            /// </summary>
            public ushort usStartIO;

            /// <summary>
            /// Ｉ／Ｏ割り付け開始番号表示文字列
            /// </summary>
            public string szStartIOString;

            /// <summary>
            /// スロット番号＋１
            /// </summary>
            public ushort usSlotNoIO;

            /// <summary>
            /// 機能ユニットの書込み可否
            /// </summary>
            public bool bWritable;

            /// <summary>
            /// バージョンフラグ
            /// </summary>
            public bool bVersionFlg;

            /// <summary>
            /// ネットワーク種別
            /// </summary>
            public uint uiNetWorkKind;
        }
        #endregion
    }
}

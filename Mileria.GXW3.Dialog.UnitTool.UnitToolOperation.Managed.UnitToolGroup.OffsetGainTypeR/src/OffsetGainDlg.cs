/*
 * Supplies the shared behaviour of an offset/gain adjustment dialog for one selected unit.
 * Initialize creates the handler, lets the user pick a unit, opens the handler and chooses
 * Q-compatible mode from the unit code. A timer-driven watch (StartErrorWatch/StopErrorWatch) lets
 * TimerBase poll the unit's mode and error code and update the error controls; any failed poll
 * leaves the watch stopped. The flags m_commErr, m_modeErr, m_errFlg and m_settingCheckFlg, set by
 * these steps, decide what CancelBase does when the form closes: write the settings, keep the form
 * open, or close the handler and shift the unit back to standard mode. Initialize must run, and
 * the controls, string table and timer must be assigned, before any other method is used.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.Resource.StringTable.Managed;
using SCID = Mileria.GXW3.Resource.IDS_SCID;
using CommonSCID = Mileria.GXW3.Resource.Common.StringID;

using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.ProfileAccess;
using Mileria.GXW3.Dialog.UnitTool.Common.Managed;
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.OffsetGainTypeR
{
    /// <summary>
    /// Derived dialogs can override Initialize and KillButtonEnable; this class calls
    /// KillButtonEnable after a communication or mode failure so that a subclass can disable its
    /// own controls.
    /// </summary>
    public class OffsetGainDlg : Form
    {
        // インスタンス化
        public OffsetGainDlg()
        {
            // Only the flags and codes are reset here; the controls, m_handler, m_stringTable and
            // m_timer are left null and must be set before the methods that use them run.
            m_settingCheckFlg = false;
            m_errFlg = false;
            m_errCode = 0;
            m_unitCode = 0;
            m_commErr = false;
            m_modeErr = false;
            m_formLoading = false;
        }

        //  実装ファイルに定義したデータメンバ
        protected TextBox m_mfcUnitName;
        protected TextBox m_mfcErrCode;
        protected Button m_mfcUnitErrDetails;
        protected Button m_mfcErrClear;
        protected Button m_mfcClose;
        /// <summary>
        /// Set by Initialize from the handler's proper code. It chooses Q-compatible mode there,
        /// and in CancelBase it marks the R60DAH4 case, whose switch value is normalized.
        /// </summary>
        protected uint m_unitCode;
        /// <summary>
        /// Set to true whenever a handler call fails during clear, write or polling. Once it is
        /// set, CancelBase only reports a network error and lets the form close, without writing,
        /// closing the handler or shifting the mode.
        /// </summary>
        protected Boolean m_commErr;
        protected Boolean m_formLoading;
        /// <summary>
        /// Created in Initialize and used directly by SetUnitName and GetProfileErrorList;
        /// ClearError, CancelBase and TimerBase work on the handler passed to them instead.
        /// </summary>
        protected OffsetGainCabHandler m_handler;
        protected StringTable m_stringTable;
        // :ADD: ver1.53
        protected Timer m_timer;
        /// <summary>
        /// Filled lazily from the unit's profile the first time error details are requested; an
        /// empty list triggers another load attempt on the next request.
        /// </summary>
        private List<ST_ERROR_INFO> m_stErrorInfoList = new List<ST_ERROR_INFO>();
        private List<ST_ALARM_INFO> m_stAlarmInfoList = new List<ST_ALARM_INFO>();
        // :ADD::ver1.53
        private Boolean m_settingCheckFlg;
        /// <summary>
        /// Mirrors the errState last passed to ChangeErrorControls; while it is true, CancelBase
        /// refuses a write.
        /// </summary>
        private Boolean m_errFlg;
        /// <summary>
        /// Last error code shown; OnUnitErrorDetails looks it up in the profile lists, and 0 means
        /// no error.
        /// </summary>
        private ushort m_errCode;

        // :ADD: ver1.53
        protected Boolean m_modeErr;
        // :ADD: ver1.53

        // 定数

        private const int INTELLIOFFSET_HWDATA_SWITCHINFO_SWICH_4 = 2;
        /// <summary>
        /// Compared with the switch information read in CancelBase: when the value equals this
        /// string, the unit is shifted back to standard mode.
        /// </summary>
        protected const string INTELLIOFFSET_SWITCH_SZ_NOMALMODE = "0";
        protected const string INTELLIOFFSET_SWITCH_SZ_OFFSETGAINMODE = "F";

        //+START :Add: Ver1.80
        protected const int INTELLIOFFSETGAIN_GROUP_CH3 = 3;
        protected const int INTELLIOFFSETGAIN_GROUP_CH4 = 4;
        protected const int INTELLIOFFSETGAIN_GROUP_CH8 = 8;
        //+END   :Add: Ver1.80

        // :ADD: ver1.90 2016.03.23
        protected const int INTELLIOFFSETGAIN_MAX_CH = 16;
        // :ADD: ver1.90 2016.03.23

        protected const uint INTELLIOFFSETGAIN_TIMER_VAL_AD = 1000;
        protected const uint INTELLIOFFSETGAIN_TIMER_VAL_DA = 5000;
        protected const uint INTELLIOFFSETGAIN_TIMER_VAL_TI = 5000;

        protected const uint INTELLIOFFSETGAIN_TUNING_VAL_MIN = 1;
        protected const uint INTELLIOFFSETGAIN_TUNING_VAL_MAX = 3000;

        /// <summary>
        /// Of the unit codes below, this class tests only the *_QMODE codes (in Initialize) and
        /// R60DAH4 (in CancelBase).
        /// </summary>
        protected const uint INTELLIOFFSETGAIN_UNITCODE_X64AD = 0x6000;       // 24576
        protected const uint INTELLIOFFSETGAIN_UNITCODE_X68ADV = 0x6001;      // 24577
        protected const uint INTELLIOFFSETGAIN_UNITCODE_X68ADI = 0x6002;      // 24578

        /// <summary>
        /// Each *_QMODE code listed here and below turns on Q-compatible mode in Initialize; any
        /// other code turns it off.
        /// </summary>
        protected const uint INTELLIOFFSETGAIN_UNITCODE_X64AD_QMODE = 0x6005;     // 24581
        protected const uint INTELLIOFFSETGAIN_UNITCODE_X68ADV_QMODE = 0x6006;    // 24582
        protected const uint INTELLIOFFSETGAIN_UNITCODE_X68ADI_QMODE = 0x6007;    // 24583

        protected const uint INTELLIOFFSETGAIN_UNITCODE_X64DA = 0x6020;       // 24608
        protected const uint INTELLIOFFSETGAIN_UNITCODE_X68DAV = 0x6021;      // 24609
        protected const uint INTELLIOFFSETGAIN_UNITCODE_X68DAI = 0x6022;      // 24610

        protected const uint INTELLIOFFSETGAIN_UNITCODE_X64DA_QMODE = 0x6025;     // 24613
        protected const uint INTELLIOFFSETGAIN_UNITCODE_X68DAV_QMODE = 0x6026;    // 24614
        protected const uint INTELLIOFFSETGAIN_UNITCODE_X68DAI_QMODE = 0x6027;    // 24615

//+ADD START 2019/09/19 精度改善設定対応
        protected const uint INTELLIOFFSETGAIN_UNITCODE_R60AD8G = 0x6003;     // 24579
        protected const uint INTELLIOFFSETGAIN_UNITCODE_R60AD8G_QMODE = 0x6008;     // 24584
        protected const uint INTELLIOFFSETGAIN_UNITCODE_R60AD16G = 0x6004;    // 24580
        protected const uint INTELLIOFFSETGAIN_UNITCODE_R60DA8G = 0x6023;    // 24611
        protected const uint INTELLIOFFSETGAIN_UNITCODE_R60DA8G_QMODE = 0x6028;    // 24616
        protected const uint INTELLIOFFSETGAIN_UNITCODE_R60DA16G = 0x6024;    // 24612
        protected const uint INTELLIOFFSETGAIN_UNITCODE_R60RD8G = 0x6040;    // 24640
        protected const uint INTELLIOFFSETGAIN_UNITCODE_R60RD8G_QMODE = 0x6041;    // 24641
        protected const uint INTELLIOFFSETGAIN_UNITCODE_R60TD8G = 0x6060;    // 24672
        protected const uint INTELLIOFFSETGAIN_UNITCODE_R60TD8G_QMODE = 0x6061;    // 24673
//+ADD E N D 2019/09/19 精度改善設定対応

//+ADD START 2019/09/19 精度改善ユニット対応
        protected const uint INTELLIOFFSETGAIN_UNITCODE_R60ADH4 = 0x600D;         // 24589
        protected const uint INTELLIOFFSETGAIN_UNITCODE_R60DAH4 = 0x602B;         // 24619
//+ADD END 2019/09/19 精度改善ユニット対応

        protected const uint INTELLIOFFSETGAIN_UNITCODE_R60ADH3FR = 0x6011;       // 24593:[ADD]:ver.1.84

        /// <summary>
        /// Start I/O as four uppercase hex digits, then a colon and the unit name; for example
        /// start I/O 32 and name "U1" give "0020:U1".
        /// </summary>
        protected const string IO_UNIT_FORMAT = "{0:X4}:{1}";

        protected const ushort INTELLIOFFSETGAIN_UNITCORRESPOND_VERSION = 0x0002;

        protected const int INTELLIOFFSETGAIN_BIT_ON = 1;
        protected const int INTELLIOFFSETGAIN_BIT_OFF = 0;

        //  システムファイルに定義したメソッド

        public virtual Boolean Initialize(uint groupType)
        {
            // A new handler is created on each call. If selection or Open fails, false is returned
            // and m_unitCode keeps its previous value.
            m_handler = new OffsetGainCabHandler();

            //+START :Add: Ver1.80
            //スロット選択ダイアログ表示呼出
            if (false == m_handler.ShowUnitSelectDlg(groupType))
            {
                // Returning here happens before Open, so the handler is never opened when unit
                // selection does not succeed.
                return false;
            }
            //+END   :Add: Ver1.80

            //ハンドラのオープン処理
            if (false == m_handler.Open())
            {
                return false;
            }

            // ユニットコードの格納
            m_unitCode = m_handler.GetProperCode();

            // +ST.NO(3)
            switch (m_unitCode)
            {
                // Q-compatible mode is turned on only for the listed *_QMODE codes.
                case INTELLIOFFSETGAIN_UNITCODE_X64AD_QMODE:
                case INTELLIOFFSETGAIN_UNITCODE_X68ADV_QMODE:
                case INTELLIOFFSETGAIN_UNITCODE_X68ADI_QMODE:
                //+ADD START 2019/09/19 精度改善AD対応ユニット対応
                case INTELLIOFFSETGAIN_UNITCODE_R60AD8G_QMODE:
                //+ADD E N D 2019/09/19 精度改善AD対応ユニット対応
                case INTELLIOFFSETGAIN_UNITCODE_X64DA_QMODE:
                case INTELLIOFFSETGAIN_UNITCODE_X68DAV_QMODE:
                case INTELLIOFFSETGAIN_UNITCODE_X68DAI_QMODE:
                case INTELLIOFFSETGAIN_UNITCODE_R60DA8G_QMODE:
                case INTELLIOFFSETGAIN_UNITCODE_R60RD8G_QMODE:
//+ADD START 2019/09/19 精度改善TI対応
                case INTELLIOFFSETGAIN_UNITCODE_R60TD8G_QMODE:
//+ADD E N D 2019/09/19 精度改善TI対応
                    m_handler.SetQCompatibleMode(true);
                    break;
                // All other codes, including R60ADH4, R60DAH4, R60ADH3FR and unknown codes, run in
                // non-Q-compatible mode.
                default:
                    m_handler.SetQCompatibleMode(false);
                    break;
            }
            // -ST.NO(3)

            return true;
        }

        /// <summary>
        /// For StartPosition to take effect, this has to be called before the form is first shown;
        /// the fixed dialog border stops the user from resizing the form.
        /// </summary>
        protected void OnInitDialog()
        {
            // 表示位置の設定
            this.StartPosition = FormStartPosition.CenterScreen;

            // リサイズ禁止
            FormBorderStyle = FormBorderStyle.FixedDialog;
        }

        /* SetUnitName() */
        /*
		********************************************************************************
		*  Function Name    : SetUnitName()
		*  Function/Output  : 表示項目設定
		*  Input            : なし
		*  Return Value     : なし
		*  Common Resource  : なし 
		********************************************************************************
		*/
        public void SetUnitName()
        {
            // Needs Initialize to have created m_handler; both values come from the unit selected
            // there.
            UInt16 startIo = m_handler.GetStartIO();
            String unitName = m_handler.GetUnitName();
            String strTemp = "";

            strTemp = String.Format(IO_UNIT_FORMAT, startIo, unitName);
            m_mfcUnitName.Text = strTemp;
        }

        /* ClearError() */
        /*
		********************************************************************************
		*  Function Name    : ClearError()
		*  Function/Output  : エラークリア操作
		*  Input            : offsetGainCabHandler
		*                     interval
		*  Return Value     : Boolean 正常終了(TRUE)/異常終了(FALSE)
		*  Common Resource  : なし 
		********************************************************************************
		*/
        public Boolean ClearError(ref OffsetGainCabHandler offsetGainCabHandler, uint interval)
        {
            // A null handler returns false before the cursor or the timer is touched, so the watch
            // keeps running.
            if (offsetGainCabHandler == null)
            {
                return false;
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // The periodic poll is halted so that it cannot read the error code while the clear
            // request is in progress.
            StopErrorWatch();

            //エラークリア操作
            OffsetGainCabHandler.OFFSETGAIN_RESULT result = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            result = offsetGainCabHandler.ClearError();

            // Only FAILURE counts as an error here; any other result is treated as a successful
            // clear. On failure the method returns with the watch stopped, so polling does not
            // resume.
            if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE == result)
            {
                m_commErr = true;
                return false;
            }

            // Code 0 with state false disables the details and clear buttons and replaces the code
            // text with the string-table notice.
            ChangeErrorControls(0, false);
            // Focus moves to Close because the clear button, which presumably held it, has just
            // been disabled.
            m_mfcClose.Focus();
            StartErrorWatch(interval);

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

            return true;
        }

        // :ADD: ver1.53
        /* StartErrorWatch() */
        /*
		********************************************************************************
		*  Function Name    : StartErrorWatch()
		*  Function/Output  : タイマースタート
		*  Input            : interval
		*  Return Value     : なし
		*  Common Resource  : なし 
		********************************************************************************
		*/
        protected void StartErrorWatch(uint interval)
        {
            // The uint is cast to int. WinForms Timer.Interval throws ArgumentOutOfRangeException
            // for values below 1, so 0, or a value above int.MaxValue that wraps to a negative
            // number, fails here.
            m_timer.Interval = (int)interval;
            m_timer.Start();
        }


        /* StopErrorWatch() */
        /*
		********************************************************************************
		*  Function Name    : StopErrorWatch()
		*  Function/Output  : タイマーストップ
		*  Input            : なし
		*  Return Value     : なし
		*  Common Resource  : なし 
		********************************************************************************
		*/
        protected void StopErrorWatch()
        {
            m_timer.Stop();
        }


        /* SetSettingFlg() */
        /*
		********************************************************************************
		*  Function Name    : SetSettingFlg()
		*  Function/Output  : 設定フラグのセット
		*  Input            : settingFlg
		*  Return Value     : なし
		*  Common Resource  : なし 
		********************************************************************************
		*/
        protected void SetSettingFlg(Boolean settingFlg)
        {
            // Read twice by CancelBase: once to decide whether to offer the write and once to
            // decide whether to show the "not written" notice.
            m_settingCheckFlg = settingFlg;
        }


        /* GetSettingFlg() */
        /*
		********************************************************************************
		*  Function Name    : GetSettingFlg()
		*  Function/Output  : 設定フラグの返り値
		*  Input            : なし
		*  Return Value     : 設定フラグ
		*  Common Resource  : なし 
		********************************************************************************
		*/
        protected Boolean GetSettingFlg()
        {
            return m_settingCheckFlg;
        }


        /* ChangeErrorControls() */
        /*
		********************************************************************************
		*  Function Name    : ChangeErrorControls()
		*  Function/Output  : エラー情報／エラーコードの更新
		*  Input            : errCode
		*                     errState
		*  Return Value     : なし
		*  Common Resource  : なし 
		********************************************************************************
		*/
        protected void ChangeErrorControls(ushort errCode, Boolean errState)
        {
            String strTemp = "";

            // Both buttons are enabled exactly when errState is true. errState is stored
            // separately from the code, so callers decide what counts as an error; TimerBase
            // passes true only for nonzero codes.
            m_mfcUnitErrDetails.Enabled = errState;
            m_mfcErrClear.Enabled = errState;
            m_errFlg = errState;
            m_errCode = errCode;

            // A nonzero code is shown in hex, for example 418 becomes "01A2". Zero shows the
            // string-table notice instead of "0000".
            if (errCode != 0)
            {
                strTemp = String.Format("{0:X4}",errCode);
                m_mfcErrCode.Text = strTemp;
            }
            else
            {
                strTemp = (String)m_stringTable.GetString((GXW3StringID)SCID.IDS_APP_OFFGAIN_NOTIFY);
                m_mfcErrCode.Text = strTemp;
            }
        }


        /* GetErrFlg() */
        /*
		********************************************************************************
		*  Function Name    : GetErrFlg()
		*  Function/Output  : エラーフラグの返り値
		*  Input            : なし
		*  Return Value     : エラーフラグ
		*  Common Resource  : なし 
		********************************************************************************
		*/
        protected Boolean GetErrFlg()
        {
            return m_errFlg;
        }

        /* OnUnitErrorDetails() */
        /*
		********************************************************************************
		*  Function Name    : OnUnitErrorDetails()
		*  Function/Output  : エラー詳細ダイアログを表示する
		*  Input            : なし
		*  Return Value     : なし
		*  Common Resource  : なし
		********************************************************************************
		*/
        public void OnUnitErrorDetails()
        {
            String description = "";
            String solution = "";

            // プロファイルから情報を取得する
            if (0 == m_stErrorInfoList.Count || 0 == m_stAlarmInfoList.Count)
            {
                GetProfileErrorList();
            }

            // エラーコードから説明文、対応策を取得する
            if (GetErrorDetail(m_errCode, ref description, ref solution))
            {
                // エラー詳細ダイアログの表示
                OffsetGainUnitErrDetailDlg errDetailDlg = new OffsetGainUnitErrDetailDlg();
                errDetailDlg.SetShowErrorDetail(m_errCode, description, solution);
                errDetailDlg.ShowDialog();
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // explicitly here.
                errDetailDlg.Dispose();
            }

            return;
        }

        /* CancelBase() */
        /*
		********************************************************************************
		*  Function Name    : CancelBase()
		*  Function/Output  : キャンセルボタン押下時の操作(基本クラス)
		*  Input            : offsetGainCabHandler
		*                     unitGroupType
		*                     interval
		*                     e
		*  Return Value     : なし
		*  Common Resource  : なし 
		********************************************************************************
		*/
        public void CancelBase(ref OffsetGainCabHandler offsetGainCabHandler, long unitGroupType, uint interval, FormClosingEventArgs e)
        {
            String strTemp="";

            OffsetGainCabHandler.OFFSETGAIN_RESULT result = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            ushort errCode = 0;

            // With a null handler nothing is done and e.Cancel is left as it is, so the form
            // closes.
            if (offsetGainCabHandler == null)
            {
                return;
            }

            //ネットワーク異常
            if (m_commErr)
            {
                // After a communication failure only this message is shown; e.Cancel is left
                // untouched, so the form closes without writing, closing the handler or changing
                // the mode.
                strTemp = (String)m_stringTable.GetString((GXW3StringID)SCID.IDS_APP_OFFGAIN_NETWRKERR);
                MessageBox.Show(strTemp, ((String)m_stringTable.GetString((GXW3StringID)CommonSCID.IDS_COMMON_APPNAME)), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // :ADD: ver1.53
            // モード状態不一致エラー
		    // [[[2010/05/21_ST.d109_不具合対応d0520124]]]
            if(m_modeErr)
            {
                // On a mode mismatch found by TimerBase, the form closes silently; TimerBase has
                // already shown the state error.
                return;
            }
            
            String szMode;
            //設定OKの場合、設定内容登録処理を行う
            if(GetSettingFlg())
            {
                strTemp = (String)m_stringTable.GetString((GXW3StringID)SCID.IDS_APP_OFFGAIN_WRITE);

                // Group type 1 adds a second line to the prompt with the string-table reboot
                // notice.
                if (1 == unitGroupType)
                {
                    strTemp = strTemp + "\n" + (String)m_stringTable.GetString((GXW3StringID)SCID.IDS_APP_OFFGAIN_REBOOT);
                }
                // The third button, Cancel, is the default, so pressing Enter keeps the form open
                // rather than writing or discarding.
                DialogResult	mbRet = MessageBox.Show(strTemp, ((String)m_stringTable.GetString((GXW3StringID)CommonSCID.IDS_COMMON_APPNAME)), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button3);
                // No skips the write and falls through to close the handler and restore the mode,
                // just as when no setting was made.
                if(mbRet != DialogResult.Cancel)
                {
                    if(mbRet == DialogResult.Yes)
                    {
                        // While an error is shown, the write is refused and the form stays open,
                        // so the user can clear the error and try again.
                        if(GetErrFlg())//ERROR
                        {
                            strTemp = (String)m_stringTable.GetString((GXW3StringID)SCID.IDS_APP_OFFGAIN_WRITEERR);
                            MessageBox.Show(strTemp, ((String)m_stringTable.GetString((GXW3StringID)CommonSCID.IDS_COMMON_APPNAME)), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            e.Cancel = true;
                            return;
                        }
                        else//NOERROR
                        {
                            // The watch is stopped so that polling cannot run at the same time as
                            // the register request.
                            StopErrorWatch();

                            result = offsetGainCabHandler.RegisterOffsetGain();

                            // On failure the form stays open with m_commErr set; the next close
                            // attempt takes the network-error branch above and closes.
                            if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE == result)
                            {
                                m_commErr = true;
                                KillButtonEnable();
                                e.Cancel = true;
                                return;
                            }
                            // On a timeout the watch is restarted and the form stays open, so the
                            // user can retry closing.
                            if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == result)
                            {
                                strTemp = (String)m_stringTable.GetString((GXW3StringID)SCID.IDS_APP_OFFGAIN_REGST_TIMEOUT);
                                MessageBox.Show(strTemp, ((String)m_stringTable.GetString((GXW3StringID)CommonSCID.IDS_COMMON_APPNAME)), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                StartErrorWatch(interval);
                                e.Cancel = true;
                                return;
                            }

                            // The error code is read again after registering, because the unit may
                            // report a write error even though the request itself succeeded.
                            result = offsetGainCabHandler.GetErrorCode(ref errCode);
                            if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS != result)
                            {
                                m_commErr = true;
                                KillButtonEnable();
                                e.Cancel = true;
                                return;
                            }
                            // A nonzero code is shown in the error controls, a write-error message
                            // follows, and the form stays open with the watch running.
                            if (0 != errCode)
                            {
                                ChangeErrorControls(errCode, true);
                                strTemp = (String)m_stringTable.GetString((GXW3StringID)SCID.IDS_APP_OFFGAIN_WRITEERR);
                                MessageBox.Show(strTemp, ((String)m_stringTable.GetString((GXW3StringID)CommonSCID.IDS_COMMON_APPNAME)), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                StartErrorWatch(interval);
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                }
                else //Cancel
                {
                    e.Cancel = true;
                    return;
                }
            }

            // Reached after a successful write, after No, or when no setting was made. The watch
            // is stopped for good because the form is closing.
            StopErrorWatch();
		    
		    
            // The handler is closed before the switch information is read. If Close fails, the
            // method returns and the form closes without a mode shift.
            if (!offsetGainCabHandler.Close())
            {
                return;
            }

            //スイッチ情報取得
            szMode = INTELLIOFFSET_SWITCH_SZ_NOMALMODE;

            // If the switch information cannot be read, the unit's mode is left as it is and only
            // an error message is shown.
            if (!offsetGainCabHandler.GetSwitchInformationData(offsetGainCabHandler.GetSlotNoIO(), ref szMode))
            {
                strTemp = (String)m_stringTable.GetString((GXW3StringID)SCID.IDS_APP_OFFGAIN_SWITCHERR);
                MessageBox.Show(strTemp, ((String)m_stringTable.GetString((GXW3StringID)CommonSCID.IDS_COMMON_APPNAME)), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // This notice appears only when no setting was applied; after No with a setting, no
            // notice is shown.
            if (!GetSettingFlg())
            {
                strTemp = (String)m_stringTable.GetString((GXW3StringID)SCID.IDS_APP_OFFGAIN_NOTWRITE);
                MessageBox.Show(strTemp, ((String)m_stringTable.GetString((GXW3StringID)CommonSCID.IDS_COMMON_APPNAME)), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            //DAのときはswitch≠FならNomalへ
            if (INTELLIOFFSETGAIN_UNITCODE_R60DAH4 == m_unitCode)
            {
                // For R60DAH4, any switch value other than "F" is treated as normal, so for
                // example "1" becomes "0" and triggers the shift back to standard mode.
                if (INTELLIOFFSET_SWITCH_SZ_OFFSETGAINMODE != szMode)
                {
                    szMode = INTELLIOFFSET_SWITCH_SZ_NOMALMODE;
                }
            }

            //NomalModeの場合Mode遷移
            if(INTELLIOFFSET_SWITCH_SZ_NOMALMODE == szMode)
            {
                // The handler was closed above, so it is opened again before ShiftMode. If Open
                // fails, the mode is left unchanged.
                if (!offsetGainCabHandler.Open())
                {
                    return;
                }

                // The long group type is cast to UInt32 for the handler; the same value chose the
                // reboot line in the prompt.
                result = offsetGainCabHandler.ShiftMode(OffsetGainCabHandler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_STANDARD, (UInt32)unitGroupType);
                if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE == result)
                {
                    return;
                }
                // A timeout is reported to the user, but the form still closes because e.Cancel is
                // not set.
                if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == result)
                {
                    strTemp = (String)m_stringTable.GetString((GXW3StringID)SCID.IDS_APP_OFFGAIN_TERMTIMEOUT);
                    MessageBox.Show(strTemp, ((String)m_stringTable.GetString((GXW3StringID)CommonSCID.IDS_COMMON_APPNAME)), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
        }

        /* TimerBase() */
        /*
		********************************************************************************
		*  Function Name    : TimerBase()
		*  Function/Output  : 周期処理の基本
		*  Input            : offsetGainCabHandler
		*                     interval
		*  Return Value     : なし
		*  Common Resource  : なし 
		********************************************************************************
		*/
        public void TimerBase(ref OffsetGainCabHandler offsetGainCabHandler, uint interval)
        {
            //変数定義
            UInt16 errCode = 0;

            //処理開始
            StopErrorWatch();

            //モード確認
            OffsetGainCabHandler.OFFSETGAIN_RESULT result = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            // Set to UNKNOWN so that a value not filled in by GetMode can never pass the
            // OFFSETGAIN check below.
            OffsetGainCabHandler.OFFSETGAIN_MODE mode = OffsetGainCabHandler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_UNKNOWN;

            //モード状態取得
            result = offsetGainCabHandler.GetMode(ref mode);

            // When a handler call fails, the method returns without restarting the watch, so
            // polling stops until something calls StartErrorWatch again.
            if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS != result)
            {
                m_commErr = true;
                KillButtonEnable();
                return;
            }
            // A unit that has left offset/gain mode ends polling. CancelBase then closes the form
            // without any write or mode shift, because m_modeErr is set.
            if (OffsetGainCabHandler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_OFFSETGAIN != mode)
            {
                MessageBox.Show(((String)m_stringTable.GetString((GXW3StringID)SCID.IDS_APP_OFFGAIN_STATEERR)), ((String)m_stringTable.GetString((GXW3StringID)CommonSCID.IDS_COMMON_APPNAME)), MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_modeErr = true;
                KillButtonEnable();
                return;
            }

            //エラー発生確認
            result = offsetGainCabHandler.GetErrorCode(ref errCode);

            if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS != result)
            {
                m_commErr = true;
                KillButtonEnable();
                return;
            }
            else
            {
                // The controls are marked as in error only for a nonzero code; zero clears the
                // error state and disables the buttons.
                if (0 != errCode)
                {
                    ChangeErrorControls(errCode, true);
                }
                else
                {
                    ChangeErrorControls(errCode, false);
                }
            }

            // The watch restarts only after both the mode check and the error read have succeeded.
            StartErrorWatch(interval);
        }

        /// <summary>
        /// This base class does nothing here; a subclass can override it to disable its controls
        /// after a communication or mode failure.
        /// </summary>
        public virtual void KillButtonEnable()
        {
        }


        /* GetErrorDetail() */
        /*
		********************************************************************************
		*  Function Name    : GetErrorDetail()
		*  Function/Output  : エラーコードから説明文と対応策を取得する
		*  Input            : errCode
		*  Output           : description
		                      solution
		*  Return Value     : 正常終了(TRUE) / 異常終了(FALSE)
		*  Common Resource  : なし
		********************************************************************************
		*/
        private Boolean GetErrorDetail(int errCode, ref string description, ref string solution)
        {
            // The non-short-circuit | evaluates both null checks. With non-null arguments the
            // method always returns true.
            if ((description == null) | (solution == null))
            {
                return false;
            }

            // The error list is searched first and the alarm list only if no error entry matches,
            // so a code present in both lists takes its texts from the error entry.
            Boolean get = false;
            // エラー情報を検索する
            foreach (ST_ERROR_INFO errInfo in m_stErrorInfoList)
            {
                // The int parameter receives the ushort m_errCode widened to int, so codes are
                // compared as numbers from 0 to 65535.
                if (errCode == errInfo.iErrorCode)
                {
                    description = errInfo.szCause;
                    solution = errInfo.szSolution;
                    get = true;
                    break;
                }
            }
            if (!get)
            {
                // アラーム情報を検索する
                foreach (ST_ALARM_INFO alarmInfo in m_stAlarmInfoList)
                {
                    if (errCode == alarmInfo.iAlarmCode)
                    {
                        description = alarmInfo.szCause;
                        solution = alarmInfo.szSolution;
                        break;
                    }
                }
            }

            // The string-table fallback texts replace empty results, both when no entry matches
            // and when an entry has empty cause or solution text.
            if (String.IsNullOrEmpty(description))
            {
                description = (String)m_stringTable.GetString((GXW3StringID)SCID.IDS_OFFSETGAIN_ERR_FILE);
            }
            if (String.IsNullOrEmpty(solution))
            {
                solution = (String)m_stringTable.GetString((GXW3StringID)SCID.IDS_OFFSETGAIN_ERR_MATTER);
            }

            return true;
        }


        /* GetProfileErrorList() */
        /*
		********************************************************************************
		*  Function Name    : GetProfileErrorList()
		*  Function/Output  : プロファイルエラーリストを取得する
		*  Input            : なし
		*  Return Value     : なし
		********************************************************************************
		*/
        private void GetProfileErrorList()
        {
            // The using block disposes the accessor on every exit, including the early returns
            // below.
            using (IProfileAccessor p = new ProfileAccessor())
            {
                // 現在選択中のモジュール名を取得するとともにプロファイルを初期化
                String unitName = m_handler.GetUnitName();
                // If the profile for the unit cannot be initialized, both lists stay empty, so the
                // next details request tries again.
                if (!p.Initialize(unitName)) return;

                if (0 == m_stErrorInfoList.Count)
                {
                    // If reading the error info fails, the method returns before the alarm list is
                    // loaded; that list is then tried again on the next request.
                    if (!p.GetErrorInfo(ref m_stErrorInfoList)) return;
                }
                if (0 == m_stAlarmInfoList.Count)
                {
                    if (!p.GetAlarmInfo(ref m_stAlarmInfoList)) return;
                }
            }
        }
    }
}

/*
 * Provides a base Windows Forms dialog for offset/gain adjustment of a unit through an
 * OffsetGainCabHandler. Initialize opens the handler and reads the unit code. After that, a timer
 * repeatedly calls TimerBase, which reads the unit's error code and updates the error controls.
 * ClearError and CancelBase stop this polling while they talk to the handler and restart it if the
 * dialog stays open. CancelBase runs during form closing: it registers the settings, keeps the
 * form open, or releases the change permission, then finalizes per group type and closes the
 * handler. Error details come from a profile error list that is loaded on first use and cached.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;

using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.ProfileAccessTypeFXV;
using Mileria.GXW3.Dialog.UnitTool.Common.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.OffsetGainTypeFXV
{
    /// <summary>
    /// The protected controls, m_timer and m_stringTable are read but never assigned in this class,
    /// so they must be non-null before the methods that use them run.
    /// </summary>
    public class OffsetGainDlg : System.Windows.Forms.Form
    {

        #region メンバ変数

        protected TextBox m_mfcUnitName;
        protected uint m_unitCode;
        protected TextBox m_mfcErrCode;
        protected Button m_mfcErrClear;
        protected Button m_mfcClose;
        protected Button m_mfcUnitErrDetails;
        /// <summary>
        /// When true, CancelBase asks whether to register the changes before closing; when false it
        /// only shows a closing message.
        /// </summary>
        private bool m_settingCheckFlg;
        private bool m_errFlg;
        /// <summary>
        /// Last error code shown by ChangeErrorControls; OnUnitErrorDetails looks this value up in
        /// the profile error list.
        /// </summary>
        private uint m_errCode;
        /// <summary>
        /// Set when ClearError or TimerBase gets a failure from the handler; CancelBase then shows
        /// a communication error and releases the handler without finalizing.
        /// </summary>
        protected bool m_commErr;
        protected bool m_formLoading;

        /// <summary>
        /// Starts at INTELLIOFFSETGAIN_MAX_CH and is replaced by the handler's channel count in
        /// Initialize.
        /// </summary>
        protected int m_channelNum;

        protected OffsetGainCabHandler m_handler;

        protected StringTable m_stringTable;

        /// <summary>
        /// Cache of profile error entries, filled by GetProfileErrorList only while it is empty.
        /// </summary>
        private List<ST_ERROR_INFO> m_stErrorInfoList = new List<ST_ERROR_INFO>();

        /// <summary>
        /// Drives the periodic error polling; its interval is set again on every StartErrorWatch
        /// call.
        /// </summary>
        protected System.Windows.Forms.Timer m_timer;

        /// <summary>
        /// Passed to the profile accessor's Initialize; it stays empty unless a caller sets it.
        /// </summary>
        protected string m_CpuTypeName;
        #endregion

        #region メンバ定数
        /// <summary>
        /// Default channel count, used until Initialize reads the real one from the handler.
        /// </summary>
        protected const int INTELLIOFFSETGAIN_MAX_CH = 8;

        protected const uint INTELLIOFFSETGAIN_TUNING_VAL_MIN = 1;      // 細調整量の最小値
        protected const uint INTELLIOFFSETGAIN_TUNING_VAL_MAX = 3000; // 細調整量の最大値

        protected const string OFFSET_CHANNEL = "m_offsetCh";
        protected const string GAIN_CHANNEL = "m_gainCh";

        protected const string OFFSET_TEMP_CHANNEL = "m_offsetTempCh";
        protected const string GAIN_TEMP_CHANNEL = "m_gainTempCh";

        protected const string RANGE_SET_CHANNEL = "m_RangeSetCh";

        protected const string GUIDANCE2_LABEL = "m_guidance2Label";

        protected const string TEXTBOX_STR = "TextBox";
        protected const string CHECKBOX_STR = "CheckBox";
        protected const string LABEL_STR = "Label";
        protected const string CHECKBOX_STR_ADA = "CheckBoxAD";

        // for timer -----------------------------
        protected const uint INTELLIOFFSETGAIN_TIMER_VAL_AD = 1000; // Inetegratedタイマー間隔：AD
        /// <summary>
        /// Used as a Timer.Interval in milliseconds, 1000 polls once per second.
        /// </summary>
        protected const uint INTELLIOFFSETGAIN_TIMER_VAL_DA = 1000; // Inetegratedタイマー間隔：DA
        protected const uint INTELLIOFFSETGAIN_TIMER_VAL_TI = 1000; // Inetegratedタイマー間隔：HC
        protected const uint INTELLIOFFSETGAIN_TIMER_VAL_ADA = 1000;// Inetegratedタイマー間隔：ADA
        // ---------------------------------------
        private const uint ERR_MSG_ID_DESCRIPTION = 4000000;
        private const uint ERR_MSG_ID_SOLUTION = 5000000;
        /// <summary>
        /// These three strings are used only by FixNewLineCode.
        /// </summary>
        private const string CONTROL_CHAR_CR = "\r";
        private const string CONTROL_CHAR_LF = "\n";
        private const string CONTROL_CHAR_CRLF = "\r\n";
        #endregion

        /// <summary>
        /// Sets neutral defaults so that no error is shown, nothing is pending and there is no
        /// communication error before Initialize runs.
        /// </summary>
        public OffsetGainDlg()
        {
            m_settingCheckFlg = false;
            m_errFlg = false;
            m_unitCode = 0;
            m_CpuTypeName = "";
            m_errCode = 0;
            m_commErr = false;
            m_formLoading = false;
            m_channelNum = INTELLIOFFSETGAIN_MAX_CH;
        }

        /// <summary>
        /// The handler is stored and its channel count read before Open. So if Open fails,
        /// m_handler is still set (Dispose will still close it) and m_unitCode stays 0.
        /// </summary>
        public virtual Boolean Initialize(OffsetGainCabHandler handler)
        {
            m_handler = handler;
            m_channelNum = m_handler.ChannelNum;

            if (!(m_handler.Open()))
            {
                return false;
            }
            m_unitCode = m_handler.GetProperCode();

            return true;
        }

        /// <summary>
        /// Releases the handler once and nulls it, so a second call skips straight to base.Dispose.
        /// </summary>
        public void Dispose()
        {
            if (m_handler != null)
            {
                m_handler.Close();
                m_handler.DisposeDzClient();
                m_handler = null;
            }
            base.Dispose();
        }

        /// <summary>
        /// Centres the dialog and makes its border non-resizable.
        /// </summary>
        protected void OnInitDialog()
        {
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
        }

        public void SetUnitName()
        {
            m_mfcUnitName.Text = m_handler.GetUnitName();
        }

        /// <summary>
        /// Returns false on a null handler or a communication failure, and true on both success and
        /// timeout. On failure the timer stays stopped and m_commErr is set, so CancelBase later
        /// takes its communication-error path.
        /// </summary>
        public bool ClearError(ref OffsetGainCabHandler offsetGainCabHandler, uint interval)
        {
            if (offsetGainCabHandler == null)
            {
                return false;
            }

            // Polling is stopped so that a timer tick does not query the error code while the
            // clear request is in progress.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            StopErrorWatch();
            OffsetGainCabHandler.OFFSETGAIN_RESULT result = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            result = offsetGainCabHandler.ClearError();
            if (result == OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE)
            {
                m_commErr = true;
                return false;
            }
            // On a timeout the displayed error is left as it was; only the message is shown before
            // polling resumes.
            if (result == OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT)
            {
                System.Windows.Forms.MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_ERR_CLEAR_TIMEOUT),
                    m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                StartErrorWatch(interval);
            }
            else
            {
                // On success the display is reset to the no-error text and the error buttons are
                // disabled, without waiting for the next poll.
                ChangeErrorControls(0, false);
                m_mfcClose.Focus();

                StartErrorWatch(interval);
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            return true;

        }

        protected void SetSettingFlg(bool settingFlg)
        {
            m_settingCheckFlg = settingFlg;
        }

        private bool GetSettingFlg()
        {
            return m_settingCheckFlg;
        }

        /// <summary>
        /// With a non-zero code the text is at least four upper-case hex digits, for example 0x1A3
        /// gives "01A3" and 0x12345 gives "12345". A zero code always shows the no-error string,
        /// whatever errState is.
        /// </summary>
        protected void ChangeErrorControls(uint errCode, bool errState)
        {
            string strbuf = "";

            m_mfcErrClear.Enabled = errState;
            m_mfcUnitErrDetails.Enabled = errState;

            m_errFlg = errState;
            m_errCode = errCode;

            if (errCode != 0)
            {
                strbuf = String.Format("{0:X4}", errCode);
                m_mfcErrCode.Text = strbuf;
            }
            else
            {
                strbuf = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETUNIT_NO_ERROR);
                m_mfcErrCode.Text = strbuf;
            }
        }

        /// <summary>
        /// Meant for FormClosing: leaving e.Cancel false lets the form close, setting it true keeps
        /// the dialog open with polling restarted. Only the paths that reach the finalize block
        /// call a Finalize method; the communication-error path and a failed SetChangeAllow release
        /// the handler without finalizing.
        /// </summary>
        public void CancelBase(ref OffsetGainCabHandler offsetGainCabHandler, UInt16 modifyStatus, OffsetGainCabHandler.OFFSETGAIN_GROUP_TYPE type,
            uint interval, System.Windows.Forms.FormClosingEventArgs e)
        {
            OffsetGainCabHandler.OFFSETGAIN_RESULT result = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            uint errcode = 0;
            bool isPhaseDA = false;

            if (offsetGainCabHandler == null)
            {
                return;
            }

            // After a communication error nothing more is sent to the unit apart from Close.
            // e.Cancel is left as it was, so the form closes.
            if (m_commErr)
            {
                StopErrorWatch();
                System.Windows.Forms.MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_ERR_COMM),
                    m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                m_handler.Close();
                m_handler.DisposeDzClient();
                m_handler = null;
                return;
            }

            if (GetSettingFlg())
            {
                // Button3 makes Cancel the default, so pressing Enter keeps the dialog open.
                DialogResult button = System.Windows.Forms.MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_DLG_CLOSECONTINUE),
                    m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                    System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Warning,
                    System.Windows.Forms.MessageBoxDefaultButton.Button3);

                StopErrorWatch();
                switch (button)
                {
                    case DialogResult.Yes:
                        // Registering writes the pending offset/gain values. A failure or timeout
                        // sets e.Cancel, so the user stays in the dialog. Success falls through to
                        // the finalize block.
                        result = offsetGainCabHandler.RegisterOffsetGain(modifyStatus, type, ref errcode);
                        if (result == OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE)
                        {
                            if (errcode != 0)
                            {
                                ChangeErrorControls(errcode, true);
                                System.Windows.Forms.MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_ERR_REQ_ERR),
                                    m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_ERR_REQUEST),
                                    m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            }
                            e.Cancel = true;
                        }
                        else if (result == OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT)
                        {
                            System.Windows.Forms.MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_ERR_REQUEST),
                                m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            e.Cancel = true;

                        }
                        break;
                    // Returns early so that the finalize block and the final StartErrorWatch are
                    // not reached twice.
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        StartErrorWatch(interval);
                        return;
                    case DialogResult.No:
                        // DA and ADA groups use the DA phase flag; AD and TI groups do not.
                        if (type == OffsetGainCabHandler.OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_DA ||
                            type == OffsetGainCabHandler.OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_ADA)
                        {
                            isPhaseDA = true;
                        }
                        else
                        {
                            isPhaseDA = false;
                        }
                        result = offsetGainCabHandler.SetChangeAllow(type, 1,
                            isPhaseDA, 255);
                        // If the permission change does not succeed, the handler is released and
                        // the method returns before finalizing.
                        if (result != OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS)
                        {
                            m_handler.Close();
                            m_handler.DisposeDzClient();
                            m_handler = null;

                            return;
                        }
                        break;
                    default:
                        break;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_ERR_CLOSE),
                    m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }

            // Each group type gets its own finalize call. ADA finalizes both the AD part and the
            // DA part, and any type not listed is treated as DA.
            if (!e.Cancel)
            {
                if (type == OffsetGainCabHandler.OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_AD)
                {
                    offsetGainCabHandler.FinalizeForAD(255);
                }
                else if (type == OffsetGainCabHandler.OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_TI)
                {
                    offsetGainCabHandler.FinalizeForTI();
                }
                else if (type == OffsetGainCabHandler.OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_ADA)
                {
                    offsetGainCabHandler.FinalizeForAD(3);
                    offsetGainCabHandler.FinalizeForDA(12);
                }
                else
                {
                    offsetGainCabHandler.FinalizeForDA(255);
                }

                StopErrorWatch();
                m_handler.Close();
                m_handler.DisposeDzClient();
                m_handler = null;
            }
            else
            {
                // Closing was cancelled, so the error watch that was stopped above is restarted.
                StartErrorWatch(interval);
            }

            return;
        }

        /// <summary>
        /// Hook called when polling fails; it does nothing here and is virtual so derived dialogs
        /// can override it.
        /// </summary>
        public virtual void KillButtonEnable()
        {
        }

        /// <summary>
        /// Called on each timer tick. The timer is stopped first so that no further tick fires
        /// while the handler query runs, and it is restarted only after a successful read. A null
        /// handler or a failed read therefore leaves polling stopped.
        /// </summary>
        public void TimerBase(ref OffsetGainCabHandler offsetGainCabHandler, OffsetGainCabHandler.OFFSETGAIN_GROUP_TYPE offsetGainType, uint interval)
        {
            OffsetGainCabHandler.OFFSETGAIN_RESULT result = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            uint errcode = 0;

            StopErrorWatch();

            if (offsetGainCabHandler == null)
            {
                return;
            }

            result = offsetGainCabHandler.GetErrorCode(offsetGainType, ref errcode);

            // Any result other than success, including a timeout, counts as a communication error.
            if (result != OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS)
            {
                m_commErr = true;
                this.KillButtonEnable();
                return;
            }
            else
            {
                if (errcode != 0)
                {
                    ChangeErrorControls(errcode, true);
                }
                else
                {
                    ChangeErrorControls(errcode, false);
                }
            }

            StartErrorWatch(interval);
        }

        /// <summary>
        /// interval is cast to int, so a value of 0, or one above int.MaxValue (which becomes
        /// negative), makes the Interval setter throw ArgumentOutOfRangeException.
        /// </summary>
        protected void StartErrorWatch(uint interval)
        {
            m_timer.Interval = (int)interval;
            m_timer.Start();
        }

        protected void StopErrorWatch()
        {
            m_timer.Stop();
        }

        //
        // タイトル：        OnUnitErrorDetails
        // 引数　：
        //             なし
        // 戻り値:
        //             なし
        // 処理概要：
        //              エラー詳細ボタン押下処理
        // 備考：
        //              なし
        //
        //
        public void OnUnitErrorDetails()
        {
            // GetProfileErrorDetail fills in fallback texts when the code is not found, so the
            // dialog still opens with those texts.
            string description = "";
            string solution = "";
            
            // エラー情報を取得します。
            bool ret = GetProfileErrorDetail(m_errCode, ref description, ref solution);

            // 表示用に改行コードを置換えます。（抽出：\r\n・\r → 表示：\n(，\r\n)）
            description = FixNewLineCode(description);
            solution = FixNewLineCode(solution);

            if (ret)
            {
                // エラー詳細ダイアログを表示します。
                OffsetGainUnitErrDetailDlg dlg = new OffsetGainUnitErrDetailDlg();
                // 取得したエラー情報をダイアログにセットします。
                dlg.SetShowErrorDetail((int)m_errCode, description, solution);
                dlg.ShowDialog();
                dlg.Dispose();
            }

            return;
        }

        /// <summary>
        /// Normalizes every line break to CRLF. The order matters: CRLF is collapsed first so that
        /// the CR replacement does not produce a double LF. Example: "a\r\nb\rc\nd" becomes
        /// "a\nb\rc\nd", then "a\nb\nc\nd", then "a\r\nb\r\nc\r\nd". A null string throws at the
        /// first Contains.
        /// </summary>
        public string FixNewLineCode(string strContent)
        {
            if (strContent.Contains(CONTROL_CHAR_CRLF))
                strContent = strContent.Replace(CONTROL_CHAR_CRLF, (CONTROL_CHAR_LF));
            if (strContent.Contains(CONTROL_CHAR_CR))
                strContent = strContent.Replace(CONTROL_CHAR_CR, (CONTROL_CHAR_LF));
            if (strContent.Contains(CONTROL_CHAR_LF))
                strContent = strContent.Replace(CONTROL_CHAR_LF, (CONTROL_CHAR_CRLF));
            return strContent;
        }

        /// <summary>
        /// Takes the first entry whose code matches. If the list could not be loaded, or holds no
        /// non-empty cause or solution for the code, the matching fallback string is used instead.
        /// The result is always true.
        /// </summary>
        private Boolean GetProfileErrorDetail(uint errCode, ref string description, ref string solution)
        {
            // 変数を初期化します。
            description = "";
            solution = "";

            // エラー情報を取得します。
            GetProfileErrorList();

            foreach (ST_ERROR_INFO errInfo in m_stErrorInfoList)
            {
                // エラーコードが一致した場合
                if (errCode == errInfo.iErrorCode)
                {
                    // 原因と対処方法を記録します
                    description = errInfo.szCause;
                    solution = errInfo.szSolution;
                    break;
                }
            }

            if (string.IsNullOrEmpty(description))
            {
                description = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_ERR_DtlsDispFailed);
            }
            if (string.IsNullOrEmpty(solution))
            {
                solution = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_ERR_DtlsDispFailedSolution);
            }

            return true;
        }

        /// <summary>
        /// Loads the list only while it is empty, so a profile that yields no entries is read again
        /// on every call. Returns false when the accessor cannot be initialized or cannot read the
        /// error info; the accessor is disposed by the using block in every case.
        /// </summary>
        public bool GetProfileErrorList()
        {
            if (m_stErrorInfoList.Count == 0)
            {
                using (IProfileAccessorTypeFXV profileAccessorTypeFXV = new ProfileAccessorTypeFXV())
                {
                    // プロファイルアクセサーオブジェクトを初期化します
                    if (!profileAccessorTypeFXV.Initialize(m_CpuTypeName))
                    {
                        return false;
                    }

                    // プロファイルからエラー情報を取得します
                    if (!profileAccessorTypeFXV.GetErrorInfo(ref m_stErrorInfoList))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}

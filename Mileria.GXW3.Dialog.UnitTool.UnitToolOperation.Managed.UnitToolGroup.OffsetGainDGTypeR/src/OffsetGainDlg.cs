using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.ProfileAccess;
using Mileria.GXW3.Dialog.UnitTool.Common.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.OffsetGainDGTypeR
{
    /// <summary>
    /// The base form for Offset Gain screen of DG Input Channel Unit
    /// </summary>
    public partial class OffsetGainDlg : Form
    {
        #region Control members
        /// <summary>
        /// The control of the property display of module name.
        /// </summary>
        protected TextBox m_mfcUnitName = null;

        /// <summary>
        /// The control of the property display of error code.
        /// </summary>
        protected TextBox m_mfcErrCode = null;

        /// <summary>
        /// The control of the button which displays the error code details
        /// </summary>
        protected Button m_mfcUnitErrDetails = null;

        /// <summary>
        /// The control of the button which clears the error.
        /// </summary>
        protected Button m_mfcErrClear = null;

        /// <summary>
        /// The control of the button for ending the screen.
        /// </summary>
        protected Button m_mfcClose = null;

        #endregion Control members

        /// <summary>
        /// The unit code of the module to operate.
        /// </summary>
        protected uint m_unitCode = 0;

        protected bool m_settingCheckFlg { get; set; }
        protected bool m_errFlg { get; set; }

        /// <summary>
        /// Both lists start empty and are filled from the unit's profile on the first detail
        /// request.
        /// </summary>
        private List<ST_ERROR_INFO> m_stErrorInfoList = new List<ST_ERROR_INFO>();
        private List<ST_ALARM_INFO> m_stAlarmInfoList = new List<ST_ALARM_INFO>();

        /// <summary>
        /// The comunication error flag
        /// </summary>
        protected bool m_commErr = false;
        /// <summary>
        /// The latest error code information
        /// </summary>
        private ushort m_errCode = 0;
        /// <summary>
        /// The mode error flag
        /// </summary>
        protected bool m_modeErr = false;
        /// <summary>
        /// The flag whether the form is loaded
        /// </summary>
        protected bool m_formLoading = false; 

        /// <summary>
        /// Intelligent Offset Gain module's header size
        /// </summary>
        private const int INTELLIOFFSET_HWDATA_SWITCHINFO_SWICH_4 = 2;
        /// <summary>
        /// Intelligent Offset Gain normal mode value
        /// </summary>
        protected const string INTELLIOFFSET_SWITCH_SZ_NOMALMODE = "0";
        /// <summary>
        /// The maximum number of channel per module
        /// </summary>
        protected const int INTELLIOFFSETGAIN_MAX_CH = 6;
        /// <summary>
        /// The interval time to put a check on an error clear and an error occurrence [ms]
        /// </summary>
        protected const uint INTELLIOFFSETGAIN_TIMER_VAL_AD = 1000;
        /// <summary>
        /// The unit code corresponding to the UnitType UNIT_TYPE_R60_DGWH_DIO
        /// </summary>
        protected const uint INTELLIOFFSETGAIN_UNITCODE_R60AD6_DG = 0x600F;
        /// <summary>
        /// The unit code corresponding to the UnitType UNIT_TYPE_R60_DGWH_QMODE
        /// </summary>
        protected const uint INTELLIOFFSETGAIN_UNITCODE_R60AD6_DG_QMODE = 0x6010;
        /// <summary>
        /// The bit value of ON
        /// </summary>
        protected const int INTELLIOFFSETGAIN_BIT_ON = 0x01;
        /// <summary>
        /// The bit value of OFF
        /// </summary>
        protected const int INTELLIOFFSETGAIN_BIT_OFF = 0x00;

        /// <summary>
        /// The format of description in the Unit selection drop drow
        /// </summary>
        protected const string IO_UNIT_FORMAT = "{0:X4}:{1}";

        /// <summary>
        /// The unit correspond version
        /// </summary>
        protected const ushort INTELLIOFFSETGAIN_UNITCORRESPOND_VERSION = 2;

        /// <summary>
        /// The Offset/Gain handler
        /// </summary>
        protected OffsetGainCabHandler m_handler = null; 
        /// <summary>
        /// The string table resource for Offset/Gain
        /// </summary>
        protected StringTable m_stringTable;
        /// <summary>
        /// The element of Watch
        /// </summary>
        protected System.Windows.Forms.Timer m_timer;

        # region Public members

        /// <summary>
        /// Constructor
        /// </summary>
        public OffsetGainDlg()
        {
            m_settingCheckFlg = false;
            m_errFlg = false;
            m_errCode = 0;
            m_unitCode = 0;
            m_commErr = false;
            m_modeErr = false;
            m_formLoading = false;
        }

        /// <summary>
        /// The process at the first time of module starting
        /// </summary>
        /// <returns>The success or failure of the process</returns>
        public virtual bool Initialize()
        {
            // It prepares for handler
            m_handler = new OffsetGainCabHandler();

            // The process of UnitSelectDlg starting
            // CANCELED
            if (!m_handler.ShowUnitSelectDlg())
            {
                // On cancel the method returns before Open, and m_unitCode stays 0.
                return false;
            }

            // The process of handler starting
            // FAILURE
            if (!m_handler.Open())
            {
                // If Open fails, m_unitCode is not read and stays 0.
                return false;
            }

            // Takes the unit code from the unit information which is selected with UnitSelectDlg
            m_unitCode = m_handler.GetProperCode();

            // In the case of UNIT_TYPE_R60_DGWH_QMODE
            if (INTELLIOFFSETGAIN_UNITCODE_R60AD6_DG_QMODE == m_unitCode)
            {
                // Q compatible mode is switched on only for unit code 0x6010. Every other code
                // sets it off explicitly.
                m_handler.SetQCompatibleMode(true);
            }
            // Except for UNIT_TYPE_R60_DGWH_QMODE
            else
            {
                m_handler.SetQCompatibleMode(false);
            }

            return true;
        }

        #endregion Public members
        #region Protected members
        /// <summary>
        /// The process of UI starting
        /// </summary>
        protected void OnInitDialog()
        {
            // Dialog box is appeared in the center of the display.
            this.StartPosition = FormStartPosition.CenterScreen;

            // The appearance of dialog box is not changed by expanding and shrinking.
            this.FormBorderStyle = FormBorderStyle.FixedDialog;

        }

        /// <summary>
        /// The process of clearing error
        /// </summary>
        /// <param name="offsetGainCabHandler">The instance of handler</param>
        /// <param name="interval">The interval to update channel information</param>
        /// <returns>The success or failure of the process</returns>
        public bool ClearError(ref OffsetGainCabHandler offsetGainCabHandler, uint interval)
        {

            // A null handler returns false before the timer or cursor is touched.
            if (offsetGainCabHandler == null)
            {
                return false;
            }

            // It displays the mouse cursor to be a sandglass.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor; 

            // It stops the error monitor.
            StopErrorWatch();       

            // Requests error clear.
            OffsetGainCabHandler.OFFSETGAIN_RESULT result
                = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            result = offsetGainCabHandler.ClearError();

            // failure
            // (Error clear fails in communication error)
            if (result == OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE)
            {
                // After a communication failure the watch is not restarted, and false is returned.
                // m_commErr records the cause.
                m_commErr = true;
                return false;
            }
            // Timeout error
            else if (result == OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT)
            {
                // On timeout the error display is left unchanged and polling resumes, so the next
                // tick shows the unit's real state.
                System.Windows.Forms.MessageBox.Show(
                    m_stringTable.GetString(StringID.IDS_INTELLIOFFSET_ERRCLEAR_ERR),
                    m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME),
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Information
                );

                // Restart error watch
                StartErrorWatch(interval);

            }else{
                // Updates display of erroe information
                ChangeErrorControls(0, false);

                // focus on Close button
                m_mfcClose.Focus();

                // Restart error watch
                StartErrorWatch(interval);  
            }


            // It releases mouse capture.
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            return true;
        }

        /// <summary>
        /// It starts the error monitor.
        /// </summary>
        protected void StartErrorWatch(uint interval)
        {
            // Timer.Interval must be positive. An interval of 0, or one above int.MaxValue that
            // wraps negative after the cast, throws. m_timer must be assigned before the watch
            // starts, because this class never creates it.
            m_timer.Interval = (int)interval;
            m_timer.Start();
        }

        /// <summary>
        /// It stops the error monitor.
        /// </summary>
        protected void StopErrorWatch()
        {
            m_timer.Stop();
        }
        /// <summary>
        /// The error controls
        /// </summary>
        /// <param name="errCode">The error code</param>
        /// <param name="errState">The flag to change Error Controls</param>
        protected void ChangeErrorControls(ushort errCode, bool errState)
        {
            // The state of the controls for displaying error code is changed.
            m_mfcUnitErrDetails.Enabled = errState;
            // The detail and clear buttons are enabled only while an error is present.
            m_mfcErrClear.Enabled = errState;

            // The mode is changed.
            // Error information is updated.
            m_errFlg = errState;
            // OnUnitErrorDetails looks up this stored code, not the one on screen.
            m_errCode = errCode;

            // Display error code
            if (errCode != 0)
            {
                // The code is shown as four hex digits, for example 0x1A2 becomes "01A2". Zero
                // shows the no-error text, not "0000".
                this.m_mfcErrCode.Text = string.Format("{0:X4}", errCode);
            }
            else
            {
                this.m_mfcErrCode.Text = m_stringTable.GetString(StringID.IDS_INTELLIOFFSET_ERRCODE_DEFAULT);
            }
            
        }

        /// <summary>
        /// The process of sending to UnitErrDetailDlg
        /// </summary>
        public void OnUnitErrorDetails()
        {
            string description = "";
            string solution = "";

            // The profile is read lazily on the first detail request. While either list stays
            // empty, for example a profile with no alarms, it is read again on every request.
            if (m_stErrorInfoList.Count == 0 || m_stAlarmInfoList.Count == 0)
            {
                GetProfileErrorList();
            }

            // When description and Solution are retrieved correctly
            if (GetErrorDetail(m_errCode, ref description, ref solution))
            {

                OffsetGainUnitErrDetailDlg offsetGainUnitErrDetailDlg
                    = new OffsetGainUnitErrDetailDlg();

                offsetGainUnitErrDetailDlg.SetShowErrorDetail(
                    m_errCode,
                    description,
                    solution
                );

                
                // Show modal dialog
                offsetGainUnitErrDetailDlg.ShowDialog();

                // Release resource
                offsetGainUnitErrDetailDlg.Dispose();
            }
        }
        
        /// <summary>
        /// Timer base for Watch
        /// </summary>
        /// <param name="offsetGainCabHandler">Intelligent Offset/Gain handler</param>
        /// <param name="interval">Interval of Watch</param>
        public void TimerBase(ref OffsetGainCabHandler offsetGainCabHandler, uint interval)
        {
            // Error code
            ushort errorCode = 0;

            // It stops the error monitor.
            StopErrorWatch();

            OffsetGainCabHandler.OFFSETGAIN_RESULT result
                = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            // Mode
            OffsetGainCabHandler.OFFSETGAIN_MODE mode
                = OffsetGainCabHandler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_UNKNOWN;

            // Get Mode
            result = offsetGainCabHandler.GetMode(ref mode);
            // Any result other than success, a timeout included, counts as a communication error.
            // The watch then stays stopped.
            if (result != OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS)
            {
                m_commErr = true;
                // This is an overridable hook and does nothing in this class.
                KillButtonEnable();
                return;
            }

            // It changes into IntelliOffset dialog when it is not Offset/Gain mode.
            if (mode != OffsetGainCabHandler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_OFFSETGAIN)
            {
                System.Windows.Forms.MessageBox.Show(
                    m_stringTable.GetString(StringID.IDS_INTELLIOFFSET_MODE_ERR),
                    m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME),
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Information
                );

                // A wrong mode is kept apart from a communication error by its own flag. As with a
                // failure, the watch is not restarted.
                m_modeErr = true;
                KillButtonEnable();
                return;
            }

            // Get error information
            result = offsetGainCabHandler.GetErrorCode(ref errorCode);
            if (result != OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS)
            {
                m_commErr = true;
                KillButtonEnable();
                return;
            }

            if (errorCode != 0)
            {
                ChangeErrorControls(errorCode, true);
            }
            else
            {
                ChangeErrorControls(errorCode, false);
            }

            // The watch restarts only when both reads succeeded.
            StartErrorWatch(interval);
        }

        /// <summary>
        /// Abstructed KillButtonEnable
        /// </summary>
        public virtual void KillButtonEnable()
        {
        }
        #endregion // Protected members

        #region Private members

        /// <summary>
        /// Get Description and Solution for target error code form profile.
        /// </summary>
        /// <param name="errCode">error code</param>
        /// <param name="description">description</param>
        /// <param name="solution">solution</param>
        /// <returns>value of whether succeeded to get Description and Solution</returns>
        private bool GetErrorDetail(int errCode, ref string description, ref string solution)
        {
            // The search order matters: the error list is checked first, and the alarm list only
            // when no error entry matched, so a code in both lists shows the error entry. Both
            // strings start empty, so the null check only rejects null arguments. After it, the
            // method always returns true, so the detail dialog opens even for an unknown code.
            if (description == null  | solution == null)
            {
                return false;
            }

            bool isSettingGetted = false;

            // search solution from error list
            foreach (ST_ERROR_INFO stErrorInfo in m_stErrorInfoList)
            {
                if (errCode == stErrorInfo.iErrorCode)
                {
                    description = stErrorInfo.szCause;
                    solution    = stErrorInfo.szSolution;

                    isSettingGetted = true;

                    break;
                }
            }

            // search solution from alarm list
            if (!isSettingGetted)
            {
                foreach (ST_ALARM_INFO stAlarmInfo in m_stAlarmInfoList)
                {
                    if (errCode == stAlarmInfo.iAlarmCode)
                    {
                        description = stAlarmInfo.szCause;
                        solution = stAlarmInfo.szSolution;

                        break;
                    }
                }
            }

            // An empty description means no entry matched, or the matched entry had an empty
            // cause. Either way the fixed fallback text is shown in its place.
            if (string.IsNullOrEmpty(description))
            {
                description = m_stringTable.GetString(StringID.IDS_INTELLIOFFSET_ERR_UNKNOWN_DESCRIPTION);
            }

            if (string.IsNullOrEmpty(solution))
            {
                solution = m_stringTable.GetString(StringID.IDS_INTELLIOFFSET_ERR_UNKNOWN_SOLUTION);
            }

            return true;
        }

        private void GetProfileErrorList()
        {
            // The using block disposes the accessor on every early return as well.
            using (IProfileAccessor pa = new ProfileAccessor())
            {
                // m_handler must already be set by Initialize, or this call has no handler to ask.
                string m_unitName = m_handler.GetUnitName();

                if (!pa.Initialize( m_unitName))
                {
                    return;
                }

                // Only an empty list is loaded. If reading errors fails, alarms are not attempted,
                // and the early returns leave both lists as they were.
                if (m_stErrorInfoList.Count == 0)
                {
                    if (!pa.GetErrorInfo(ref m_stErrorInfoList))
                    {
                        return;
                    }
                }

                if (m_stAlarmInfoList.Count == 0)
                {
                    if (!pa.GetAlarmInfo( ref m_stAlarmInfoList))
                    {
                        return;
                    }
                }

            }
            return;
        }

        #endregion Private members

    }
}

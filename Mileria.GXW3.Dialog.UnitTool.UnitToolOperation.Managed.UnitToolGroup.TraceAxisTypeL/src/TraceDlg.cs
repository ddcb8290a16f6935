/*
 * Provides a base trace dialog that starts, stops and recovers a trace session through a
 * communication manager, and keeps the trace data and display state that its subclasses show.
 * StartTrace runs a chain of checks before asking the communication manager to start: unsaved
 * data, simulation, project open, a CPU error check for data types 2 and 4, a unit check, and user
 * confirmation. On success it sets m_iTracing to 0 and calls DispStartTrace. ConError handles
 * error codes raised while tracing and may offer a restart; otherwise it stops the thread, sets
 * m_iTracing back to 1 and calls DispStopTrace. CloseAnyWay stops an active trace, asks about
 * unsaved data and removes the dialog from its owning manager's list. The base ConfirmNoSaveData,
 * DispStartTrace and DispStopTrace do nothing but call the empty ASSERT, so subclasses supply the
 * real behaviour.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationController;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TraceAxisTypeL
{
    public class TraceDlg: Form
    {
        #region Constant
        protected const bool TRUE = true;
        protected const bool FALSE = false;
        protected const int FW_BLACK = 900;
        #endregion

        #region public method
        public string LoadString(GXW3StringID id)
        {
            // Depends on the string table created in the constructor, so it can only be used after
            // construction.
            return this.m_stringTable.GetString(id);
        }

        public TraceData GetIntelliTraceData()
        {
            // Returns the trace data field that Initialize, StartTrace, ConError and CloseAnyWay
            // pass to the communication manager.
            return this.m_gd2IntelliTraceData;
        }

        public virtual bool ConfirmNoSaveData()
        {
            ASSERT(false);
            // Returning true means proceed. StartTrace treats false as a cancel and returns 4096,
            // while CloseAnyWay ignores the result.
            return true;
        }

        public virtual void DispStartTrace()
        {
            ASSERT(false);
        }

        public virtual void DispStopTrace()
        {
            ASSERT(false);
        }

        public TraceDlg(TraceMng mng)
        {
            // m_iTracing uses 1 for idle and 0 for tracing. m_bSaved starts true, so StartTrace
            // and CloseAnyWay do not ask about unsaved data until something clears it.
            this.m_MessageTitle = "";

            this.m_iTracing = 1;
            this.m_lpgd2IntelliTraceMng = mng;
            // Each dialog gets its own communication manager, which TraceDlg_Dispose terminates.
            this.m_lpgd2IntelliTraceCabMng = new TraceCabMng();
            this.m_bSaved = true;
            this.m_iCurrentWindowSizeX = -1;
            this.m_iCurrentWindowSizeY = -1;
            this.m_bCharShow = true;
            this.m_uiBlinkWndID = null;
            this.m_szUnitName = _T("");
            this.m_bGetData = false;

            // String Table_MessageTitle
            this.m_stringTable = StringTable.CreateStringTable(this);
            // Replaces the empty title set above with the application name; every message box in
            // this class uses it as its caption.
            this.m_MessageTitle = this.m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME);
        }
        #endregion

        #region protected method
        // dispose
        protected void TraceDlg_Dispose()
        {
            // Both font fields are filled only by OnInitDialog, hence the null checks when
            // disposal runs on a dialog that was never initialised.
            if (this.m_cFontDefault != null)
            {
                this.m_cFontDefault.DeleteObject();
            }
            if (this.m_cFontBold != null)
            {
                this.m_cFontBold.DeleteObject();
            }
            if (this.m_lpgd2IntelliTraceCabMng != null)
            {
                this.m_lpgd2IntelliTraceCabMng.Terminate();
            }
        }

        public virtual UInt32 Initialize(UInt16 wWndType)
        {
            // Check
            ASSERT(4 == wWndType || 2 == wWndType);

            // ASSERT has an empty body, so a window type other than 4 or 2 still reaches the trace
            // data, and its result is returned unchanged.
            return this.m_gd2IntelliTraceData.Initialize(wWndType);
        }

        public virtual UInt32 CloseAnyWay()
        {
            // This result is never changed, so the method always reports OK.
            UInt32 uiResult = (UInt32)enumResultData.OK;
            // Finish communication if tracing.
            if (1 != this.m_iTracing)
            {
                // STOP COMMUNICATION
                this.m_lpgd2IntelliTraceCabMng.StopTrace(this.m_gd2IntelliTraceData, this, 2);
                // The trace is stopped before its thread. m_iTracing is not reset here, because
                // the dialog is being closed.
                this.m_lpgd2IntelliTraceCabMng.StopThread(this.m_gd2IntelliTraceData, this);
            }

            // Confirm whether data is saved or not.
            if (!this.m_bSaved)
            {
                // The answer is ignored, so closing goes ahead whatever the user chooses.
                this.ConfirmNoSaveData();
            }

            // close
            this.OnCancel();

            return uiResult;
        }

        public virtual bool OnInitDialog()
        {
            Font fontDialog = null;
            fontDialog = this.GetFont();
            this.m_logFontDefault = fontDialog;
            // The default font field holds a copy of the dialog's Font object. The bold font
            // is a new Font built from it. TraceDlg_Dispose releases both fields.
            this.m_cFontDefault = (Font)this.m_logFontDefault.Clone();

            // The bold font is a new Font built from the dialog font, and m_logFontBold and
            // m_cFontBold then refer to the same object.
            this.m_logFontBold = fontDialog;
            this.m_logFontBold = new Font(this.m_logFontBold, FontStyle.Bold);
            this.m_cFontBold = this.m_logFontBold;

            return true;
        }

        protected virtual void OnCancel()
        {
            ASSERT(this.m_lpgd2IntelliTraceMng != null);
            // Only deregisters this dialog from the trace manager passed to the constructor; the
            // shown code does nothing else on cancel.
            this.m_lpgd2IntelliTraceMng.RemoveDlgFromList(this);
        }

        public virtual bool IsSimulation()
        {
            // Check
            return this.m_lpgd2IntelliTraceMng.IsSimulation();
        }

        public virtual uint StartTrace()
        {
            // result
            uint uiResult = (uint)enumResultData.OK;

            // Confirm whether data is saved or not.
            if (!this.m_bSaved && !ConfirmNoSaveData())
            {
                // 4096 is the generic failure code used throughout StartTrace and ConError when a
                // check or the user stops the start.
                return 4096u;
            }

            // check
            if (this.IsSimulation())
            {
                ExtensionMethods.AfxMessageBox(this.LoadString((GXW3StringID)StringID.IDS_SIMULATION_ERROR), this.m_MessageTitle, 33u);
                return 4096u;
            }

            // The project is opened only once; on failure the open call's own code is returned,
            // not 4096.
            if (!this.m_lpgd2IntelliTraceCabMng.IsOpen())
            {
                // open
                uiResult = this.m_lpgd2IntelliTraceCabMng.OpenProject();

                // check
                if (uiResult != (uint)enumResultData.OK)
                {
                    ExtensionMethods.AfxMessageBox(this.LoadString((GXW3StringID)StringID.IDS_OPEN_ERROR), this.m_MessageTitle, 33u);
                    return uiResult;
                }
            }

            // 現在のCPUエラー確認
            if (this.m_gd2IntelliTraceData.GetDataType() == 2 ||
                this.m_gd2IntelliTraceData.GetDataType() == 4)
            {
                Boolean bCPUError = false;

                // A communication failure here returns 4096 without a message, while a reported
                // CPU error shows the scanning message first.
                uiResult = this.m_lpgd2IntelliTraceCabMng.GetCPUErr(true, ref bCPUError);
                if (uiResult != (uint)enumResultData.OK)
                {
                    uiResult = 4096u;
                    return uiResult;
                }
                if (bCPUError)
                {
                    ExtensionMethods.AfxMessageBox(this.LoadString((GXW3StringID)StringID.IDS_SCANNING_DYNAMIC_CHECK_FORBID), this.m_MessageTitle, 33u);
                    uiResult = 4096u;
                    return uiResult;
                }
            }

            // 描画されているグラフデータのユニット番号の軸数と装置の軸数を比較し、使用可能な場合はトレースを開始する。
            uiResult = this.m_lpgd2IntelliTraceCabMng.CheckTraceUnit(this.m_gd2IntelliTraceData);
            // The unit check runs even when a trace is already active. In that case m_iTracing is
            // 0, the block below is skipped, and OK is returned without restarting.
            if (uiResult != (uint)enumResultData.OK)
            {
                uiResult = 4096u;
                return uiResult;
            }

            if (this.m_iTracing == 1)
            {
                // Check whether DO change or not
                int retUserSelect = ExtensionMethods.AfxMessageBox(
                    this.LoadString((GXW3StringID)StringID.IDS_CONFIRM_OUTPUTDO), this.m_MessageTitle, 531u);
                // 6 is Yes in the Windows message box result codes, so any other answer cancels
                // before anything is sent.
                if (retUserSelect != 6)
                {   
                    uiResult = 4096u;
                    return uiResult;
                }

                // 描画されているグラフデータのユニット番号の軸数と装置の軸数を比較し、使用可能な場合はトレースを開始する。
                uiResult = this.m_lpgd2IntelliTraceCabMng.CheckTraceUnit(this.m_gd2IntelliTraceData);
                if (uiResult != (uint)enumResultData.OK)
                {
                    uiResult = 4096u;
                    return uiResult;
                }
                
                // Tracing
                uiResult = this.m_lpgd2IntelliTraceCabMng.StartTrace(this.m_gd2IntelliTraceData, this, false);
                // Only a successful start sets the tracing state and refreshes the display. On
                // failure a message is shown, the start call's code is returned, and m_iTracing
                // stays 1.
                if (uiResult == (uint)enumResultData.OK)
                {
                    this.m_iTracing = 0;

                    this.DispStartTrace();
                }
                else if ((uint)enumResultData.UntraceableUnitError == uiResult)
                {   
                    ExtensionMethods.AfxMessageBox(this.LoadString((GXW3StringID)StringID.IDS_UNTRACEABLE_UNIT_TYPE), this.m_MessageTitle, 33u);
                }
                else
                {
                    ExtensionMethods.AfxMessageBox(this.LoadString((GXW3StringID)StringID.IDS_COMMEND_ERROR), this.m_MessageTitle, 33u);
                }
            }

            return uiResult;
        }

        /// <summary>
        /// The early return inside the CPU RUN branch is the only path that leaves a trace running.
        /// It is taken only when the user answers Retry (4) and the mode check and restart both succeed.
        /// Every other code, including a declined restart, falls through to stop the thread and
        /// mark the dialog idle.
        /// </summary>
        public virtual void ConError(UInt32 uiErrorCode)
        {
            // Tracks whether the restart path below succeeds; it stays OK until a check fails.
            uint uiResult = (uint)enumResultData.OK;

            // OK is not expected here and shows nothing, but it still falls through to stop the
            // thread.
            if (uiErrorCode == (uint)enumResultData.OK)
            {
                // Check
                ASSERT(false);
            }
            else if (
                (uint)enumResultData.OpenCpuError == uiErrorCode)
            {
                ExtensionMethods.AfxMessageBox(this.LoadString((GXW3StringID)StringID.IDS_COMMEND_ERROR), this.m_MessageTitle, 33u);
            }
            else if ((uint)enumResultData.CpuMaintenanceVersionError == uiErrorCode)
            {
                ExtensionMethods.AfxMessageBox(this.LoadString((GXW3StringID)StringID.IDS_VERSION_ERROR), this.m_MessageTitle, 33u);
            }
            else if ((uint)enumResultData.CpuRunningError == uiErrorCode)
            {
                // Confirm RUN state
                int retUserSelect = ExtensionMethods.AfxMessageBox(
                    this.LoadString((GXW3StringID)StringID.IDS_CPU_STATUS_RUN), this.m_MessageTitle, 530u);
                // Any answer other than 4 falls through to the stop steps below.
                if (retUserSelect == 4)
                {
                    // check
                    if (this.IsSimulation())
                    {
                        ExtensionMethods.AfxMessageBox(this.LoadString((GXW3StringID)StringID.IDS_SIMULATION_ERROR), this.m_MessageTitle, 33u);
                        uiResult = 4096u;
                    }
                    // ユニットモードに正常なモードが設定されているかどうか確認
                    if (uiResult == (uint)enumResultData.OK)
                    {
                        uint uiCheckProperCodeResult;
                        // Every non-OK mode result blocks the restart, but only the custom-mode
                        // case shows its own message.
                        uiCheckProperCodeResult = this.m_lpgd2IntelliTraceCabMng.CheckProperCode(this.m_gd2IntelliTraceData);
                        if (uiCheckProperCodeResult!= (uint)enumResultData.OK)
                        {
                            if ((uint)enumResultData.MotorControlModeNeedCustomMode == uiCheckProperCodeResult)
                            {
                                ExtensionMethods.AfxMessageBox(this.LoadString((GXW3StringID)StringID.IDS_OPEN_MODE_NEED_CUSTOM_MODE), this.m_MessageTitle, 33u);
                                uiResult = uiCheckProperCodeResult;
                            }
                            else
                            {
                                uiResult = uiCheckProperCodeResult;
                            }
                        }
                    }
                    //Tracing
                    if (uiResult == (uint)enumResultData.OK)
                    {
                        // The restart passes true where StartTrace passes false.
                        uiResult = this.m_lpgd2IntelliTraceCabMng.StartTrace(this.m_gd2IntelliTraceData, this, true);
                        if (uiResult != (uint)enumResultData.OK)
                        {
                            if ((uint)enumResultData.UntraceableUnitError == uiResult)
                            {
                                ExtensionMethods.AfxMessageBox(this.LoadString((GXW3StringID)StringID.IDS_UNTRACEABLE_UNIT_TYPE), this.m_MessageTitle, 33u);
                            }
                            else
                            {
                                ExtensionMethods.AfxMessageBox(this.LoadString((GXW3StringID)StringID.IDS_COMMEND_ERROR), this.m_MessageTitle, 33u);
                            }
                        }
                    }
                    // 正常終了ならば初期表示。
                    if (uiResult == (uint)enumResultData.OK)
                    {
                        // PASS
                        return;
                    }
                }
            }
            else if ((uint)enumResultData.ResumeCommandNotExecuteError == uiErrorCode)
            {
                ExtensionMethods.AfxMessageBox(this.LoadString((GXW3StringID)2000115), this.m_MessageTitle, 33u);
            }
            else
            {
                // Any code not listed above is passed to the communication manager to display,
                // with the trace data and this dialog.
                this.m_lpgd2IntelliTraceCabMng.ShowNaviErrorMessage(this.m_gd2IntelliTraceData, this);
            }

            // stop thread
            this.m_lpgd2IntelliTraceCabMng.StopThread(this.m_gd2IntelliTraceData, this);

            // 通信停止。
            this.m_iTracing = 1;

            // Runs after m_iTracing is set to 1, so overrides see the idle state.
            this.DispStopTrace();
        }
        #endregion

        #region 変数
        /// <summary>
        /// Tracing control.
        /// </summary>
        protected int m_iTracing;                                 // Tracing
        /// <summary>
        /// Save or not.
        /// </summary>
        protected bool m_bSaved;                                  // Whether save or not

        /// <summary>
        /// Trace manager.
        /// </summary>
        private TraceMng m_lpgd2IntelliTraceMng;

        /// <summary>
        /// Unit code list.
        /// </summary>
        protected List<ST_GD2COMUIINTELLITOOL_UNITCODETYPE> m_stUnitCodeAry = new List<ST_GD2COMUIINTELLITOOL_UNITCODETYPE>();

        /// <summary>
        /// Communication managing.
        /// </summary>
        protected TraceCabMng m_lpgd2IntelliTraceCabMng;

        /// <summary>
        /// Trace data.
        /// </summary>
        protected TraceData m_gd2IntelliTraceData = new TraceData();

        /// <summary>
        /// Resource manager.
        /// </summary>
        protected StringTable m_stringTable;

        /// <summary>
        /// Set to false in the constructor and not read in this class.
        /// </summary>
        protected Boolean m_bGetData;

        /// <summary>
        /// Both are set to -1 in the constructor and not read in this class.
        /// </summary>
        protected int m_iCurrentWindowSizeX, m_iCurrentWindowSizeY;
        
        /// <summary>
        /// Char flicker.
        /// </summary>
        protected Boolean m_bCharShow;
        /// <summary>
        /// Starts as null; this class never assigns a control to it.
        /// </summary>
        protected Control m_uiBlinkWndID;

        #endregion

        #region Base Class
        protected static string _T(string s)
        {
            // Returns its argument unchanged.
            return s;
        }

        /// <summary>
        /// Assert condition.
        /// </summary>
        /// <param name="b">Boolean value</param>
        protected static void ASSERT(Boolean b)
        {
        }
        #endregion

        #region Utility
        /// <summary>
        /// 變數，用來登陸字型結構
        /// </summary>
        protected Font m_logFontDefault;
        /// <summary>
        /// After OnInitDialog this holds the same bold Font object as m_cFontBold.
        /// </summary>
        protected Font m_logFontBold;
        
        /// <summary>
        /// A clone of the dialog font, made in OnInitDialog and released in TraceDlg_Dispose.
        /// </summary>
        protected Font m_cFontDefault;
        protected Font m_cFontBold;

        /// <summary>
        /// Set to an empty string in the constructor and not read in this class.
        /// </summary>
        protected String m_szUnitName;

        /// <summary>
        /// Message title string.
        /// </summary>
        protected String m_MessageTitle;
        #endregion
    }
}

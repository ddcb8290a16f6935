/*
 * Manages one lazily created unit-tool controller client and at most one TraceThreadComm, and
 * sends trace start, stop, data and error requests to them. StartTrace opens the client through
 * OpenProject when needed. It then builds and initializes the thread object, clears the client's
 * error state, and starts the thread and the trace. StopTrace, StopThread and Terminate tear these
 * down. The getters and dialog helpers call GetCabClient before they forward to the client.
 * CheckSysMonData and GetCPUErr each open a system-monitor read handle on the client, run one or
 * two reads, and close the handle.
 */
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TraceAxisTypeL
{
    using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationController;
    using Mileria.GXW3.Resource.Common;
    using Mileria.GXW3.Resource.StringTable.Managed;
    using System;
    using System.Windows.Forms;

    public class TraceCabMng
    {
        /// <summary>
        /// Never assigned in this class, so it stays 0 unless a caller sets it; Terminate passes it
        /// to the DeleteCabClient overload that ignores its first argument.
        /// </summary>
        public int CABTYPE_MONITOR;
        private const uint SUCCESS = 0;
        private const int DLG_OK = 1;
        private const uint FAIL = 1;
        private const int SYSMON_MAXSLOT = 0x41;
        /// <summary>
        /// Same value as the literal 0x1000 that UpdateCPUType, CheckTraceUnit and GetCPUErr return
        /// when no client exists.
        /// </summary>
        public const uint PROCESS_CANCEL = 0x1000;
        public const uint PROCESS_SKIP = 0x1001;
        public const uint MAX_WINDOW_ERR = 0x1002;
        public const uint ERR_MEMORY_NEW = 1;
        public const uint ERR_DATA_NOTFOUND = 2;
        public const uint ERR_ISSIMLATION = 3;
        /// <summary>
        /// Null means "not open": IsOpen tests exactly this, GetCabClient fills it, and
        /// DeleteCabClient clears it through its ref parameter.
        /// </summary>
        private IUnitToolCommonOperationController m_lpDZClient;
        /// <summary>
        /// A single slot for the trace thread; GetThreadComm returns it whatever TraceData is
        /// passed, so only one trace can run per instance.
        /// </summary>
        private TraceThreadComm m_lplstcgd2ThreadComm;
        protected StringTable m_stringTable;

        /// <summary>
        /// The body is empty, so every ASSERT call in this class lets execution continue whatever
        /// the condition is.
        /// </summary>
        protected void ASSERT(bool bl)
        {
        }

        protected string LoadString(GXW3StringID id)
        {
            return this.m_stringTable.GetString(id);
        }

        public bool IsOpen()
        {
            if (this.m_lpDZClient != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Creates the client only once and returns 0 when it already exists. On a failed setup the
        /// half-made client is released, so the next call tries again.
        /// </summary>
        public uint GetCabClient()
        {
            if (this.m_lpDZClient == null)
            {
                this.m_lpDZClient = new UnitToolCommonOperationControllerProxy();
                if (!this.m_lpDZClient.Initialize())
                {
                    this.DeleteCabClient(ref this.m_lpDZClient);
                    return 1;
                }
                // Success needs both a true return and a zero status in num; either failure
                // releases the client and returns 1.
                int num = 0;
                if (this.m_lpDZClient.SetInitialParameter(ref num))
                {
                    if (num != 0)
                    {
                        this.DeleteCabClient(ref this.m_lpDZClient);
                        return 1;
                    }
                }
                else
                {
                    this.DeleteCabClient(ref this.m_lpDZClient);
                    return 1;
                }
            }
            // 0 covers both a fresh successful setup and a client that already existed.
            return 0;
        }

        /// <summary>
        /// cabType is ignored; the result is always 0.
        /// </summary>
        public uint DeleteCabClient(int cabType, ref IUnitToolCommonOperationController lpcdzClient)
        {
            this.DeleteCabClient(ref lpcdzClient);
            return 0;
        }

        /// <summary>
        /// The cast means only a UnitToolCommonOperationControllerProxy can be released here; any
        /// other implementation throws InvalidCastException. Setting the ref parameter to null is
        /// what clears the caller's field.
        /// </summary>
        public uint DeleteCabClient(ref IUnitToolCommonOperationController lpcdzClient)
        {
            if (lpcdzClient != null)
            {
                ((UnitToolCommonOperationControllerProxy) lpcdzClient).Dispose();
                lpcdzClient = null;
            }
            return 0;
        }

        public TraceCabMng()
        {
            this.m_MessageTitle = "";
            this.m_stringTable = StringTable.CreateStringTable<TraceCabMng>(this);
            // m_MessageTitle becomes the caption of every message box this class shows.
            this.m_MessageTitle = this.m_stringTable.GetString((GXW3StringID) StringID.IDS_COMMON_APPNAME);
        }

        protected string m_MessageTitle;

        /// <summary>
        /// Releases the client first, then terminates and drops the trace thread; returns the
        /// DeleteCabClient result, which is 0.
        /// </summary>
        public uint Terminate()
        {
            uint num = 0;
            if (this.m_lpDZClient != null)
            {
                num = this.DeleteCabClient(this.CABTYPE_MONITOR, ref this.m_lpDZClient);
                this.m_lpDZClient = null;
            }
            if (this.m_lplstcgd2ThreadComm != null)
            {
                this.m_lplstcgd2ThreadComm.Terminate();
                this.m_lplstcgd2ThreadComm = null;
            }
            return num;
        }

        public uint StartTrace(TraceData lpgd2IntelliTraceData, Form lpWnd, bool bAbortTrace = false)
        {
            uint result = 0;
            // A missing client is opened here, and any OpenProject failure code is returned before
            // a thread is touched.
            if (this.m_lpDZClient == null)
            {
                result = this.OpenProject();
                if (result != 0)
                {
                    return result;
                }
            }
            TraceThreadComm threadComm = this.GetThreadComm(lpgd2IntelliTraceData);
            // With a thread already present, the call restarts it only when bAbortTrace is set and
            // lpWnd is that thread's target window. Otherwise it returns 0x86302005 and leaves the
            // thread as it is; for example, a second plain StartTrace call gets 0x86302005.
            if (threadComm != null)
            {
                if (bAbortTrace && lpWnd == threadComm.GetTargetWnd())
                {
                    threadComm.StartTrace(bAbortTrace);
                }
                else
                {
                    result = 0x86302005;
                }
                return result;
            }
            try
            {
                threadComm = new TraceThreadComm();
            }
            catch (OutOfMemoryException)
            {
                // Allocation failure maps to 1, the same value as ERR_MEMORY_NEW.
                result = 1;
                return result;
            }
            result = threadComm.Initialze(this, lpgd2IntelliTraceData, lpWnd);
            // A failed Initialze drops the new object without storing it, so m_lplstcgd2ThreadComm
            // keeps its previous value.
            if (result != 0)
            {
                if (threadComm != null)
                {
                    threadComm = null;
                }
                return result;
            }
            // Stored before starting, so StopTrace, GetTraceData and ShowNaviErrorMessage reach
            // this thread through GetThreadComm.
            this.m_lplstcgd2ThreadComm = threadComm;
            int num2 = 0;
            // Resets the client's error filter and stored last error code to 0, so
            // ShowNaviErrorMessage treats the first error of this trace as new.
            this.m_lpDZClient.ResetMMErrorFilter(ref num2);
            this.m_lpDZClient.SetMMLastErrorCode(0, ref num2);
            threadComm.Start();
            threadComm.StartTrace(false);
            return result;
        }

        /// <summary>
        /// nStopType 1 calls StopTrace and 2 calls AbortTrace; any other value returns 0 without
        /// acting. With no thread the result is 2 (ERR_DATA_NOTFOUND). The thread object stays
        /// stored either way.
        /// </summary>
        public uint StopTrace(TraceData lpgd2IntelliTraceData, Form lpWnd, int nStopType = 1)
        {
            uint result = 0;
            TraceThreadComm threadComm = this.GetThreadComm(lpgd2IntelliTraceData);
            if (threadComm != null)
            {
                switch (nStopType)
                {
                    case 1:
                        result = threadComm.StopTrace();
                        break;

                    case 2:
                        result = threadComm.AbortTrace();
                        break;

                    default:
                        this.ASSERT(false);
                        break;
                }
            }
            else
            {
                result = 2;
            }
            return result;
        }

        public uint GetTraceData(ref TraceData lpgd2IntelliTraceData)
        {
            // Precondition: a trace thread must exist, because the ASSERT does not stop execution
            // and a null threadComm throws NullReferenceException.
            this.ASSERT(lpgd2IntelliTraceData != null);
            TraceThreadComm threadComm = this.GetThreadComm(lpgd2IntelliTraceData);
            this.ASSERT(threadComm != null);
            return threadComm.GetTraceData(ref lpgd2IntelliTraceData);
        }

        /// <summary>
        /// Returns 0x1000 without a client; with one it returns 0 and makes no call to it.
        /// </summary>
        public uint UpdateCPUType()
        {
            uint num = 0;
            byte[] buffer = null;
            if (this.m_lpDZClient == null)
            {
                this.ASSERT(false);
                return 0x1000;
            }
            if (buffer != null)
            {
                buffer = null;
            }
            return num;
        }

        public uint OpenProject()
        {
            // After a successful GetCabClient a client exists, so UpdateCPUType returns 0;
            // GetCabClient failure returns 1.
            this.ASSERT(this.m_lpDZClient == null);
            uint num = 0;
            num = this.GetCabClient();
            if (num != 0)
            {
                return num;
            }
            return this.UpdateCPUType();
        }

        public uint CheckProperCode(TraceData lpgd2IntelliTraceData)
        {
            this.ASSERT(lpgd2IntelliTraceData != null);
            // The corrected proper code is read but not used; only the start I/O and the unit code
            // reach CheckSysMonData.
            ushort startIODiv = 0;
            ushort unitCode = 0;
            ushort corrProperCode = 0;
            new System.Collections.Generic.List<ushort>();
            startIODiv = lpgd2IntelliTraceData.GetStartIODiv16();
            lpgd2IntelliTraceData.GetProperCode(ref unitCode, ref corrProperCode);
            return this.CheckSysMonData((int) startIODiv, unitCode);
        }

        public bool StopThread(TraceData lpgd2IntelliTraceData, Form lpWnd)
        {
            this.ASSERT(lpgd2IntelliTraceData != null);
            bool flag = false;
            TraceThreadComm threadComm = this.GetThreadComm(lpgd2IntelliTraceData);
            if (threadComm != null)
            {
                // Passes 0x3e8 (1000) to StopToJoin. DeleteThreadComm then terminates and clears
                // the thread even when the join reports false. The result is false when no thread
                // exists.
                flag = threadComm.StopToJoin(0x3e8);
                this.DeleteThreadComm(threadComm);
            }
            return flag;
        }

        public bool ShowNaviErrorMessage(TraceData lpgd2IntelliTraceData, Form lpWnd)
        {
            this.ASSERT(lpgd2IntelliTraceData != null);
            uint num = 0;
            int lastErrorCode = 0;
            int num3 = 0;
            bool mMLastErrorCode = false;
            int num4 = 0;
            TraceThreadComm threadComm = this.GetThreadComm(lpgd2IntelliTraceData);
            if (threadComm != null)
            {
                lastErrorCode = (int) threadComm.GetLastErrorCode();
                this.ASSERT(lastErrorCode != 0);
                // Precondition: the client must be open whenever a thread exists. num stays 0, so
                // the message shows only when GetMMLastErrorCode succeeds and the stored code
                // differs from the thread's code. Example: the thread reports 5 and the stored
                // code is 0, so 5 is stored and the message shows; a later call with 5 shows
                // nothing.
                mMLastErrorCode = this.m_lpDZClient.GetMMLastErrorCode(ref num3, ref num4);
                if ((num == 0) && (mMLastErrorCode && (num3 != lastErrorCode)))
                {
                    this.m_lpDZClient.SetMMLastErrorCode(lastErrorCode, ref num4);
                    string errorMsg = "";
                    this.m_lpDZClient.GetErrorMessage((uint) lastErrorCode, ref errorMsg);
                    errorMsg.AfxMessageBox(this.m_MessageTitle, 0x21);
                }
            }
            // Returns whether GetMMLastErrorCode succeeded, not whether a message was shown.
            return mMLastErrorCode;
        }

        public uint DeleteThreadComm(TraceThreadComm lpgd2ThreadComm)
        {
            this.ASSERT(lpgd2ThreadComm != null);
            // Terminates and clears the stored field, not the argument; the two coincide in
            // StopThread because its argument came from GetThreadComm.
            this.m_lplstcgd2ThreadComm.Terminate();
            this.m_lplstcgd2ThreadComm = null;
            return 0;
        }

        public TraceThreadComm GetThreadComm(TraceData lpgd2IntelliTraceData)
        {
            return this.m_lplstcgd2ThreadComm;
        }

        public uint CheckTraceUnit(TraceData gd2IntelliTraceData)
        {
            uint num = 0;
            num = this.CheckProperCode(gd2IntelliTraceData);
            if (num != 0)
            {
                // 0x86302004 is CheckSysMonData's result when no entry matches the I/O address and
                // unit code, and only that code shows the message. Any nonzero result becomes
                // 0x1000; for example, a client open failure returns no message and 0x1000.
                if (0x86302004 == num)
                {
                    this.LoadString((GXW3StringID) 2000133).AfxMessageBox(this.m_MessageTitle, 0x21);
                }
                num = 0x1000;
            }
            return num;
        }

        public uint GetCPUErr(bool bShowErr, ref bool bCPUErr)
        {
            bool flag = true;
            uint lastError = 0;
            int readSlot = 0;
            byte[] datas = new byte[500];
            byte[] status = new byte[0x2a];
            // Cleared first, so bCPUErr is false on every failure path.
            bCPUErr = false;
            if (this.m_lpDZClient == null)
            {
                if (bShowErr)
                {
                    this.LoadString((GXW3StringID) 2000015).AfxMessageBox(this.m_MessageTitle, 0x21);
                }
                lastError = 0x1000;
                flag = false;
            }
            if (flag)
            {
                bool flag2 = false;
                int readHandle = 0;
                flag = this.m_lpDZClient.GetSystemMonitorDataOpenForX(ref readHandle);
                if (!flag)
                {
                    // lastError is taken from the client only when a call fails, so it stays 0 on
                    // success and decides whether the error is shown.
                    this.m_lpDZClient.GetLastError(ref lastError);
                }
                else
                {
                    flag2 = true;
                }
                bool flag3 = true;
                if (flag && flag3)
                {
                    // Read type 8 (UNIT_ALLMON in SYSMON_DATA) on slot 0.
                    flag = this.m_lpDZClient.GetSystemMonitorDataRunForX(8, 0, 0, ref readSlot, ref datas, ref status, ref readHandle);
                    if (!flag)
                    {
                        this.m_lpDZClient.GetLastError(ref lastError);
                    }
                }
                if (flag && flag3)
                {
                    // Takes bits 2 and 3 of datas[1], and values 2 or 3 count as a CPU error.
                    // Example: datas[1] = 0x08 gives (0x08 & 12) >> 2 = 2, an error; 0x04 gives 1,
                    // no error.
                    int num4 = (datas[1] & 12) >> 2;
                    if (2 <= num4)
                    {
                        bCPUErr = true;
                    }
                }
                if (lastError != 0)
                {
                    if (bShowErr)
                    {
                        this.m_lpDZClient.ShowNaviErrorMessage();
                    }
                }
                // The handle is closed only when the open succeeded.
                if (flag2)
                {
                    this.m_lpDZClient.GetSystemMonitorDataCloseForX(ref readHandle);
                }
            }
            return lastError;
        }

        public bool ShowUnitSelectDlg(string title, ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] filterAry)
        {
            // The return value is ignored; a failed setup releases the client, so the null check
            // below catches it.
            this.GetCabClient();
            if (this.m_lpDZClient == null)
            {
                return false;
            }
            this.m_lpDZClient.SetTitle(title);
            this.m_lpDZClient.SetCodeFilterAry(filterAry, true);
            // Only a DoModal result of 1, the DLG_OK value, counts as confirmed.
            if (1 != this.m_lpDZClient.DoModal())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// These getters create the client lazily. Once one exists, they pass its values through.
        /// </summary>
        public string GetUnitName()
        {
            this.GetCabClient();
            if (this.m_lpDZClient == null)
            {
                // On client failure these getters return "" or 0 rather than an error code, so
                // callers cannot tell failure from a real empty or zero value.
                return "";
            }
            return this.m_lpDZClient.GetUnitName();
        }

        public uint GetProperCode()
        {
            this.GetCabClient();
            if (this.m_lpDZClient == null)
            {
                return 0;
            }
            return this.m_lpDZClient.GetProperCode();
        }

        public uint GetCorrProperCode()
        {
            this.GetCabClient();
            if (this.m_lpDZClient == null)
            {
                return 0;
            }
            return this.m_lpDZClient.GetCorrProperCode();
        }

        public uint GetStartIO()
        {
            this.GetCabClient();
            if (this.m_lpDZClient == null)
            {
                return 0;
            }
            return this.m_lpDZClient.GetStartIO();
        }

        public uint CheckSysMonData(int ioAddress, ushort unitCode)
        {
            // Stays 0x86302004 unless an entry matches both the I/O address and the unit code.
            uint num = 0x86302004;
            byte[] datas = new byte[500];
            byte[] unitCodes = new byte[500];
            byte[] status = new byte[0x2a];
            int datasLength = -1;
            int readHandle = 0;
            this.GetCabClient();
            if (this.m_lpDZClient != null)
            {
                if (!this.m_lpDZClient.GetSystemMonitorDataOpenForX(ref readHandle))
                {
                    this.m_lpDZClient.ShowNaviErrorMessage();
                    // On open failure the error is shown and the value left in readHandle is
                    // returned as the result; no close is attempted.
                    num = (uint) readHandle;
                    return num;
                }
                // Read type 5 (XY_INFO) fills datas and sets datasLength. Read type 11
                // (UNIT_ONLYCODE) then fills unitCodes for the same slot, and its entries are
                // indexed the same way.
                if (!this.m_lpDZClient.GetSystemMonitorDataRunForX(5, (int) this.m_lpDZClient.GetSlotNoIO(), 1, ref datasLength, ref datas, ref status, ref readHandle))
                {
                    this.m_lpDZClient.ShowNaviErrorMessage();
                    num = (uint) readHandle;
                }
                else if (!this.m_lpDZClient.GetSystemMonitorDataRunForX(11, (int) this.m_lpDZClient.GetSlotNoIO(), 1, ref datasLength, ref unitCodes, ref status, ref readHandle))
                {
                    this.m_lpDZClient.ShowNaviErrorMessage();
                    num = (uint) readHandle;
                }
                else
                {
                    // Walks 2-byte entries, at most 65 of them (i below 130), and never beyond
                    // datasLength.
                    for (int i = 0; (datasLength > i) && (130 > i); i += 2)
                    {
                        // ((hi << 12) + (lo << 4)) / 16 equals hi * 256 + lo, a little-endian
                        // 16-bit value. Example: datas[i] = 0x20 and datas[i+1] = 0x01 give (4096
                        // + 512) / 16 = 288 = 0x120.
                        if ((ushort) (((datas[i + 1] << 12) + (datas[i] << 4)) / 0x10) == ioAddress)
                        {
                            if ((ushort) ((unitCodes[i + 1] * 0x100) + unitCodes[i]) == unitCode)
                            {
                                num = 0;
                            }
                            // The first address match ends the search; if its unit code differs,
                            // the result stays 0x86302004.
                            break;
                        }
                    }
                }
                // Reached after either read path once the open has succeeded, so the handle is
                // always closed here.
                this.m_lpDZClient.GetSystemMonitorDataCloseForX(ref readHandle);
            }
            return num;
        }

        /// <summary>
        /// Read-type numbers for GetSystemMonitorDataRunForX; this class passes XY_INFO (5),
        /// UNIT_ALLMON (8) and UNIT_ONLYCODE (11).
        /// </summary>
        private enum SYSMON_DATA
        {
            BASE_DOUSA = 2,
            BASE_INFOALL = 12,
            BASE_JISSO = 1,
            BASE_MON = 7,
            DETAIL_MON1 = 9,
            DETAIL_MON2 = 10,
            ELECAP_INFO = 0x10,
            MULTI_INFO = 14,
            STOPELE_CNT = 0x11,
            SUPPORT_INF = 15,
            SYSTEM_STATUS = 13,
            UNIT_ALLMON = 8,
            UNIT_DETAIL = 6,
            UNIT_DOUSA = 4,
            UNIT_JISSO = 3,
            UNIT_JISSO2 = 0x12,
            UNIT_ONLYCODE = 11,
            XY_INFO = 5
        }
    }
}

/*
 * Wraps a `UnitToolCommonOperationControllerProxy` that is created on demand, so that trace
 * classes can read and write unit memory, poll transfer progress and query CPU state through one
 * object. `Initialize` stores the manager, the thread-communication object and the target form,
 * copies the caller's trace settings into an owned `TraceData`, and creates the proxy; `Terminate`
 * closes any open session and disposes the proxy. The shared field `m_wOpenFlg` gates most calls:
 * 0 means nothing is open, 1 means a session opened by `Open()` for the random read/write,
 * read-area and progress calls, and 2 means a device-all-read session. Failures record a code in
 * `m_dwLastCabErrorCode`, which `GetLastError` returns and the retry loops inspect. The
 * trace-running methods are virtual and return `PROCESS_CANCEL` here, so a derived class supplies
 * the actual sequence.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationController;


namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TraceAxisTypeL
{
    /**
	 * TraceCabBase
	 */
    public class TraceCabBase
    {
        /// <summary>
        /// Spelled-out bool constants, used mainly as arguments to `ASSERT`, as in `ASSERT(FALSE)`
        /// on paths that are not expected to be reached.
        /// </summary>
        private const bool TRUE = true;
        private const bool FALSE = false;

        /// <summary>
        /// The error code that the polling loops in `SetSPUnitReadArea` and `WaitProgress` treat as
        /// "try again" rather than as a failure, checked through `NO_BREAK_ERR_NO`.
        /// </summary>
        private const uint ESMON_NO_GET_CURVALUE = 0x02000010;
        /// <summary>
        /// `MODE_READ` is the open flag that the parameterless `Open()` passes when it starts a
        /// session.
        /// </summary>
        public const short MODE_READ = 0;
        public const short MODE_WRITE = 7;
        private const int DLG_OK = 1;
        /// <summary>
        /// `SUCCESS` is 0, so results are tested with `== SUCCESS` rather than as a bool;
        /// `PROCESS_CANCEL` is what the base Run methods and a terminated thread return.
        /// </summary>
        private const uint SUCCESS = 0;
        private const uint FAIL = 1;
        private const uint PROCESS_CANCEL = 0x1000;
        private const int INTELLITRACE_OFFSET_BUFAREA = 0x10000;
        /// <summary>
        /// The offset that `SetSysReadArea` hands to `SetSPUnitReadArea`.
        /// </summary>
        private const int INTELLITRACE_OFFSET_SYSAREA = 0;

        public enum DEVICE_RW_DATATYPE : int
        {
            BIT = 0,        //!< Bit device
            WORD,           //!< Word device
            DWORD,          //!< DWord device
        }

        /// <summary>
        /// The mode values fill the low bits while the share values sit within 0x70, so one value
        /// from each group can be combined with OR.
        /// </summary>
        private enum OpenFlags : int
        {
            modeRead = 0x0000,
            modeWrite = 0x0001,
            modeReadWrite = 0x0002,
            shareCompat = 0x0000,
            shareExclusive = 0x0010,
            shareDenyWrite = 0x0020,
            shareDenyRead = 0x0030,
            shareDenyNone = 0x0040,
            modeNoInherit = 0x0080,
            modeCreate = 0x1000,
            modeNoTruncate = 0x2000,
            typeText = 0x4000,
            typeBinary = 0x8000,
            osNoBuffer = 0x00010000,
            osWriteThrough = 0x00020000,
            osRandomAccess = 0x00040000,
            osSequentialScan = 0x00080000
        }
        /// <summary>
        /// Many names are aliases with the same value (`WEN` and `GEN` are both 0, for example), so
        /// turning a number back into a name with `ToString` may give either alias.
        /// </summary>
        private enum FilePcFileType : int
        {
            WEN = 0x00000000,   // Windows Source Program
            GEN = 0x00000000,   // GENIUS Source Program
            WPA = 0x00000001,   // Windows Parameter
            GPA = 0x00000001,   // GENIUS Parameter
            WPN = 0x00000002,   // Windows Parameter
            GPN = 0x00000002,   // GENIUS Parameter
            WBT = 0x00000003,   // Windows BAT Execution
            GBT = 0x00000003,   // GENIUS BAT Execution
            WTM = 0x00000004,   // Windows Tool
            WPG = 0x00000005,   // Windows Object Code
            GPG = 0x00000005,   // GENIUS Object Code
            WSP = 0x00000006,   // Windows Object Symbol Parameter
            GSP = 0x00000006,   // GENIUS Object Symbol Parameter
            WPG_MIC = 0x00000006,   // Use in MICRO,STATEM,NOTE
            GPG_MIC = 0x00000006,   // Use in MICRO,STATEM,NOTE
            WPL = 0x00000007,   // Windows Library Code
            GPL = 0x00000007,   // GENIUS Library Code
            WPF = 0x00000008,   // Windows Function
            WCF = 0x00000009,   // Windows File
            WFB = 0x0000000A,   // Windows DRAW File
            WFT = 0x0000000B,   // Windows DRAW File
            WSD = 0x0000000C,   // Windows Batch Registration Symbol File
            WPS = 0x0000000D,   // Windows Standard Subprogram
            WTF = 0x0000000E,   // Windows Standard Function
            WSI = 0x0000000F,   // Windows System Interruption
            LIB_WPG = 0x00000010,   // LIB Object Code
            LIB_GPG = 0x00000010,   // LIB Object Code
            LIB_WPL = 0x00000011,   // LIB Library Code
            LIB_GPL = 0x00000011,   // LIB Library Code
            LIB_APG = 0x00000012,   // LIB Assignment Automatic Combination List
            LIB_FPG = 0x00000013,   // LIB Coincidence Cutter List
            LIB_WPQ = 0x00000014,   // LIB Part Program List
            LIB_GPQ = 0x00000014,   // LIB Part Program List
            LIB_LPG = 0x00000015,   // LIB Library List
            MAC_WPG = 0x00000016,   // LIB Object Code
            MAC_GPG = 0x00000016,   // LIB Object Code
            MAC_WPL = 0x00000017,   // LIB Library Code
            MAC_GPL = 0x00000017,   // LIB Library Code
            MAC_APG = 0x00000018,   // LIB Assignment Automatic Combination List
            MAC_FPG = 0x00000019,   // LIB Coincidence Cutter List
            MAC_WPQ = 0x0000001A,   // LIB Part Program List
            MAC_GPQ = 0x0000001A,   // LIB Part Program List
            MAC_LPG = 0x0000001B,   // LIB Library List
            PAT_WQK = 0x0000001C,   // Windows Part
            PAT_GQK = 0x0000001C,   // GENIUS Part
            MICRO = 0x0000001D,   // Micro-block (Used only in conversion)
            STATEM = 0x0000001E,   // Statement (Used only in conversion)
            NOTE = 0x0000001F,   // Notice (Used only in conversion)
            SFC_SBG = 0x00000020,   // SFC Block Diagram
            SFC_SBL = 0x00000021,   // SFC Block Diagram Library

            /* from here for PLC3102/3102C/3102H */
            LIB_ACT_SPG = 0x00000022,   // Use in LIB Object Code
            LIB_ACT_SPL = 0x00000023,   // Use in  LIB Library Code
            LIB_ACT_APG = 0x00000024,   // Use in LIB Assignment Automatic Combination List
            LIB_ACT_FPG = 0x00000025,   // Use in LIB Coincidence Cutter List
            LIB_ACT_WPQ = 0x00000026,   // Use in LIB Part Program List
            LIB_ACT_GPQ = 0x00000026,   // Use in LIB Part Program List
            LIB_ACT_LPG = 0x00000027,   // Use in LIB Library List
            MAC_ACT_SPG = 0x00000028,   // Use in LIB Object Code
            MAC_ACT_SPL = 0x00000029,   // Use in LIB Library Code
            MAC_ACT_APG = 0x0000002A,   // Use in LIB Assignment Automatic Combination List
            MAC_ACT_FPG = 0x0000002B,   // Use in LIB Coincidence Cutter List
            MAC_ACT_WPQ = 0x0000002C,   // Use in LIB Part Program List
            MAC_ACT_GPQ = 0x0000002C,   // Use in LIB Part Program List
            MAC_ACT_LPG = 0x0000002D,   // Use in LIB Library List
            PAT_ACT_SQK = 0x0000002E,

            LIB_TRN_SPG = 0x0000002F,   // Use in LIB Object Code
            LIB_TRN_SPL = 0x00000030,   // Use in LIB Library Code
            LIB_TRN_APG = 0x00000031,   // Use in LIB Assignment Automatic Combination List
            LIB_TRN_FPG = 0x00000032,   // Use in LIB Coincidence Cutter List
            LIB_TRN_WPQ = 0x00000033,   // Use in LIB Part Program List
            LIB_TRN_GPQ = 0x00000033,   // Use in LIB Part Program List
            LIB_TRN_LPG = 0x00000034,   // Use in LIB Library List
            MAC_TRN_SPG = 0x00000035,   // Use in LIB Object Code
            MAC_TRN_SPL = 0x00000036,   // Use in LIB Library Code
            MAC_TRN_APG = 0x00000037,   // Use in LIB Assignment Automatic Combination List
            MAC_TRN_FPG = 0x00000038,   // Use in LIB Coincidence Cutter List
            MAC_TRN_WPQ = 0x00000039,   // Use in LIB Part Program List
            MAC_TRN_GPQ = 0x00000039,   // Use in LIB Part Program List
            MAC_TRN_LPG = 0x0000003A,   // Use in LIB Library List
            PAT_TRN_SQK = 0x0000003B,

            /*E8 specific file*/
            SRF = 0x0000003C,   // Use in module reference file
            SER = 0x0000003D,   // Use in S device comment file
            SCG = 0x0000003E,   // LIB Object Code
            SCL = 0x0000003F,   // LIB Library Code
            WCD = 0x00000040,   //!< Card Whole device
            GCD = 0x00000040,   //!< Card Whole device
            WDI = 0x00000041,   //!< Card Base Device
            GDI = 0x00000041,   //!< Card Base Device
            WCL = 0x00000042,   // Card Loopback
            WDV = 0x00000043,   //!< DeviceVariable File
            GDV = 0x00000043,   //!< DeviceVariable File
            DMD = 0x00000043,   //!< DeviceVariable File
            WDR = 0x00000044,   //!< DeviceConstant File
            GDR = 0x00000044,   //!< DeviceConstant File
            DME = 0x00000044,   //!< DeviceConstant File
            WDG = 0x00000045,   //!< DigitalOutput File
            GDG = 0x00000045,   //!< DigitalOutput File
            DMF = 0x00000045,   //!< DigitalOutput File
            WDJ = 0x00000046,   //!< DigitalInput File
            GDJ = 0x00000046,   //!< DigitalInput File
            DMG = 0x00000046,   //!< DigitalInput File
            WTS = 0x00000047,   //!< Timer Sampling File
            GTS = 0x00000047,   //!< Timer Sampling File
            WTS_RSLT = 0x00000048,   //!< Timer Sampling Result File
            GTS_RSLT = 0x00000048,   //!< Timer Sampling Result File
            WTD = 0x00000049,   //!< Timer Cycle File
            GTD = 0x00000049,   //!< Timer Cycle File
            GTS_Q = 0x00000049,   //!< Timer Cycle File
            WTD_RSLT = 0x0000004A,   //!< Timer Cycle Result File
            GTD_RSLT = 0x0000004A,   //!< Timer Cycle Result File
            GTS_Q_RSLT = 0x0000004A,   //!< Timer Cycle Result File
            WST = 0x0000004B,   //!< System Monitor Timer File
            GST = 0x0000004B,   //!< System Monitor Timer File
            STR = 0x0000004B,   //!< System Monitor Timer File
            WST_RSLT = 0x0000004C,   //!< Global Reference File
            GST_RSLT = 0x0000004C,   //!< Global Reference File
            STR_RSLT = 0x0000004C,   //!< Global Reference File
            WTL = 0x0000004D,   //!< Trace Sampling Setting File
            GTL = 0x0000004D,   //!< Trace Sampling Setting File
            WTP = 0x0000004E,   //!< Trace Sampling Result File
            GTP = 0x0000004E,   //!< Trace Sampling Result File
            MTR = 0x0000004F,   //!< Trace Sampling Result File

            /* E9,E10S specific file */
            WFD = 0x00000050,   //!< FTP Down-load File Setting File
            GFD = 0x00000050,   //!< FTP Down-load File Setting File
            WFL = 0x00000051,   //!< FTP Up-load File Setting File
            GFL = 0x00000051,   //!< FTP Up-load File Setting File
            WDA = 0x00000052,   //!< FTP Transfer Setting File
            GDA = 0x00000052,   //!< FTP Transfer Setting File
            WSU = 0x00000053,   //!< Web Shortcut File
            GSU = 0x00000053,   //!< Web Shortcut File
            WER = 0x00000054,   //!< Error Information File
            GER = 0x00000054,   //!< Error Information File

            /* E9/E10S specific Sub File */
            PC_GCD = 0x00000055,   // CgdData File (OnLine Transmission Setting Information File)

            WDS = 0x00000056,   //!  DNS File
            GDS = 0x00000056,   //!  DNS File
            WDL = 0x00000057,   //!  Log File
            GDL = 0x00000057,   //!  Log File

            QnADATFILE = 0x00000058,   // QnA Comment File
            QMnDATFILE = 0x00000059,   // QMn Comment File
            GEN_BIN = 0x0000005A,   // GXW2 Conversion File
            GPA_I = 0x0000005B,   // Pre-conversion information on parameter setting value
            GSU_F = 0x0000005C,   // E8 Shortcut Cut Back File
            TMP_FILE = 0x0000005D,   // Temporary backup file
            ES_FILE = 0x0000005E,   // E7/E8 replacement tool setting file
            ES_CNFDATA = 0x0000005F,   // E7/E8 replacement (drawing) package file

            MSEQUENC = 0x00000060,   // SEQUENCEFILXAAAX.M
            SSEQUENC = 0x00000061,   // SEQUENCEFILXAAAX.S
            TSEQUENC = 0x00000062,   // SEQUENCEFILXAAAX.T
            USEQUENC = 0x00000063,   // SEQUENCEFILXAAAX.U

            MMICRO = 0x00000064,   // MICROBLOXFILXAAAX.M
            SMICRO = 0x00000065,   // MICROBLOXFILXAAAX.S

            MSTATEM = 0x00000066,   // STATMENTFILEXAAAX.M
            SSTATEM = 0x00000067,   // STATMENTFILEXAAAX.S
            TSTATEM = 0x00000068,   // STATMENTFILEXAAAX.T
            USTATEM = 0x00000069,   // STATMENTFILEXAAAX.U

            MNOTE = 0x0000006A,   // NOTABLEFILEXAAAX.M
            SNOTE = 0x0000006B,   // NOTABLEFILEXAAAX.S
            TNOTE = 0x0000006C,   // NOTABLEFILEXAAAX.T
            UNOTE = 0x0000006D,   // NOTABLEFILEXAAAX.U

            KANJICOM = 0x0000006E,   // Kanji Comment Transform File

            NEWCOM = 0x0000006F,   // For new comment converting
            NEWCOM2 = 0x00000070,   // For new comment converting
            NEWCOM3 = 0x00000071,   // For new comment converting
            NEWCOM4 = 0x00000072,   // For new comment converting

            KANACOM = 0x00000073,   // Kana Comment Transform File

            SFC_STP_COM = 0x00000074,   // SFCSTEPCOMFILEXAAAX.S
            SFC_TRN_COM = 0x00000075,   // SFCTRANCOMFILEXAAAX.S
            SFC_BLK_TTL = 0x00000076,   // SFCBLKNAMFILXAAAX.S

            GTL_RSLT = 0x00000077,

            WFI = 0x00000078,   //!< FTP Function Start/End Batch File
            CAB = 0x00000079,   // Communication Path Definition File

            WSQ = 0x0000007A,    // Project Backup File
            WSF = 0x0000007B,   //$O Format File
            GSF = 0x0000007B,   //$O Format File
            PCHIS = 0x0000007C,
            GENRUN = 0x0000007D
        }

        /// <summary>
        /// `IC` and `IC_IMG_QnA` share 2, and `GPPA` and `ROM` share 6, so those pairs cannot be
        /// told apart at run time.
        /// </summary>
        private enum FilePcGroup : int
        {
            DB = 0,
            PC = 1,
            IC = 2,
            IC_IMG_QnA = 2,
            IC_IMG_Q = 3,
            IC_DRV_QnA = 4,
            IC_DRV_Q = 5,
            GPPA = 6,
            ROM = 6,
            GPPQ = 7,
            GPPFXW = 8,
            GPPFXD = 9,
            MEDOC = 10,
            GPPW = 11,
            UNIV = 12,
            CNV = 13,
            SHAREDB = 14,
            REGISTRY = 15
        }

        protected TraceCabMng m_lpcgd2CabMng;
        /// <summary>
        /// Polled by `CheckThreadEvent`, so `Initialize` must have stored it before that method
        /// runs.
        /// </summary>
        protected TraceThreadComm m_lpcgd2ThreadComm;
        /// <summary>
        /// Filled either from the proxy's `GetLastError` or from an `lErrorCode` out value, and
        /// written only on failure, so after a success it still holds the previous error.
        /// </summary>
        public uint m_dwLastCabErrorCode;
        /// <summary>
        /// Session state: 0 closed; 1 opened by `Open()`, required by `GetProgress`, `Read`,
        /// `SetSpecialUnitReadArea` and the `QUnitRandom` methods; 2 opened by `DeviceAllReadOpen`,
        /// required by `DeviceAllReadRun` and `DeviceAllReadClose`. Each opener requires 0, so the
        /// two kinds of session are never open together.
        /// </summary>
        public ushort m_wOpenFlg;
        public uint m_dwTrAreaBase;
        /// <summary>
        /// `Initialize` sets this to 1, and `CheckThreadEvent` turns a successful check into
        /// 0x86301006 when it equals 9.
        /// </summary>
        public ushort m_wDetailStatus;
        protected Form m_lpTargetWnd;
        /// <summary>
        /// Captured by `SetStartTime` and compared in `CheckLimitTime`; `m_bTimeLimitOver` makes
        /// the limit message post once per start.
        /// </summary>
        private uint m_dwStartTime;
        private bool m_bTimeLimitOver;
        /// <summary>
        /// Created by `GetCabClient` and disposed by `DeleteCabClient`; null means it was not yet
        /// created or was released after a failed setup.
        /// </summary>
        private IUnitToolCommonOperationController m_dzClient;
        /// <summary>
        /// `Initialize` fills this from the caller's settings, and `GetTraceData` passes it to the
        /// caller's `SetTraceData`.
        /// </summary>
        protected TraceData m_gd2IntelliTraceData = new TraceData();

        /// <summary>
        /// Returns its argument unchanged, so strings wrapped in `_T` pass through as they are.
        /// </summary>
        public static string _T(string s)
        {
            return s;
        }

        /// <summary>
        /// The body is empty, so no `ASSERT` call in this class stops execution or throws; the
        /// explicit returns after them are what handle the bad case.
        /// </summary>
        public static void ASSERT(bool b)
        {
        }

        public ushort GetTraceStatus()
        {
            return m_wDetailStatus;
        }

        /// <summary>
        /// Returns the owned instance itself, so changes the caller makes to it affect this
        /// object's data.
        /// </summary>
        public TraceData Getgd2IntelliTraceData()
        {
            return m_gd2IntelliTraceData;
        }

        public Form GetTargetWnd()
        {
            return m_lpTargetWnd;
        }

        /// <summary>
        /// True only for `ESMON_NO_GET_CURVALUE`, the one code on which the polling loops retry
        /// instead of stopping.
        /// </summary>
        private bool NO_BREAK_ERR_NO(uint err)
        {
            return err == ESMON_NO_GET_CURVALUE;
        }

        public TraceCabBase()
        {
        }

        /// <summary>
        /// Stores the collaborators and resets the detail status to 1. The result of `GetCabClient`
        /// is not used, so the returned code reflects only the `TraceData` setup; a proxy that
        /// failed to start shows up later as a null `m_dzClient`, and several methods try again
        /// through `GetCabClient`.
        /// </summary>
        public virtual uint Initialize(TraceCabMng lpgd2CabMng, TraceThreadComm lpgd2ThreadComm, TraceData lpgd2IntelliTraceData, Form lpWnd)
        {
            uint dwResult = SUCCESS;
            m_lpcgd2CabMng = lpgd2CabMng;
            m_lpcgd2ThreadComm = lpgd2ThreadComm;
            m_lpTargetWnd = lpWnd;
            m_wDetailStatus = 1;
            if (lpgd2IntelliTraceData != null)
            {
                // The series is set before `Initialize(dataType)` and the axis data is copied
                // after it, so the owned data is prepared for the same type before its axes are
                // filled.
                m_gd2IntelliTraceData.SetPlcSeries(lpgd2IntelliTraceData.GetPlcSeries());
                dwResult = m_gd2IntelliTraceData.Initialize(lpgd2IntelliTraceData.GetDataType());
                m_gd2IntelliTraceData.CopyAxisData(lpgd2IntelliTraceData);
            }
            GetCabClient();
            return dwResult;
        }

        /// <summary>
        /// This creates the proxy only once. When Initialize or SetInitialParameter fails, the
        /// half-set-up proxy is released, so callers that check for null stop and the next call
        /// tries again.
        /// </summary>
        private uint GetCabClient()
        {
            if (m_dzClient == null)
            {
                m_dzClient = new UnitToolCommonOperationControllerProxy();
                if (!m_dzClient.Initialize())
                {
                    DeleteCabClient();
                    return FAIL;
                }
                int lResult = 0;
                // Setup counts as failed when the call returns false, and also when it returns
                // true but reports a nonzero `lResult`.
                if (!m_dzClient.SetInitialParameter(ref lResult) || lResult != 0)
                {
                    DeleteCabClient();
                    return FAIL;
                }
            }
            return SUCCESS;
        }

        /// <summary>
        /// The interface is cast to the concrete proxy type to reach `Dispose`; nulling the field
        /// lets `GetCabClient` build a fresh proxy on the next call.
        /// </summary>
        private void DeleteCabClient()
        {
            if (m_dzClient != null)
            {
                ((UnitToolCommonOperationControllerProxy)m_dzClient).Dispose();
                m_dzClient = null;
            }
        }

        /// <summary>
        /// `Close` runs before `DeleteCabClient` because `Close` goes through `CloseSub`, which
        /// calls `GetCabClient` and would otherwise create a new proxy just to close. `Close` acts
        /// only in state 1, so a state-2 session is left to `DeviceAllReadClose`.
        /// </summary>
        public virtual uint Terminate()
        {
            Close();
            DeleteCabClient();
            return SUCCESS;
        }

        /// <summary>
        /// The base versions of the trace steps do no work and report `PROCESS_CANCEL`; a derived
        /// class overrides them.
        /// </summary>
        public virtual uint RunTrace()
        {
            ASSERT(FALSE);
            return PROCESS_CANCEL;
        }

        public virtual uint RunTraceStartAndWait()
        {
            ASSERT(FALSE);
            return PROCESS_CANCEL;
        }

        public virtual uint RunTraceReadData()
        {
            ASSERT(FALSE);
            return PROCESS_CANCEL;
        }

        public virtual uint RunTraceStop()
        {
            ASSERT(FALSE);
            return PROCESS_CANCEL;
        }

        public virtual uint RunTraceAbort()
        {
            ASSERT(FALSE);
            return PROCESS_CANCEL;
        }

        public uint GetLastError()
        {
            return m_dwLastCabErrorCode;
        }

        /// <summary>
        /// A null target gives `PROCESS_CANCEL`; otherwise the result is whatever the target's
        /// `SetTraceData` returns when given the owned data.
        /// </summary>
        public uint GetTraceData(TraceData lpgd2IntelliTraceData)
        {
            if (lpgd2IntelliTraceData == null)
            {
                ASSERT(FALSE);
                return PROCESS_CANCEL;
            }
            return lpgd2IntelliTraceData.SetTraceData(m_gd2IntelliTraceData);
        }

        /// <summary>
        /// Sends a fixed request, with three inputs of 1 and a null string, and discards every out
        /// value; the only result is whether the call succeeded, and the proxy's error is stored on
        /// failure. If no proxy can be created, it returns false without touching the error field.
        /// </summary>
        public bool NeoWhoAreYou()
        {
            bool bResult = false;
            GetCabClient();
            if (m_dzClient == null)
            {
                return false;
            }
            int lOut1 = 0;
            int lParam1 = 1;
            string szParam = null;
            int lParam2 = 1;
            int lOut2 = 0;
            int lOut3 = 0;
            uint dwOut1 = 0;
            int lParam3 = 1;
            uint dwOut2 = 0;
            int lOut4 = 0;
            if (!m_dzClient.NeoWhoAreYou(ref lOut1, lParam1, szParam, lParam2, ref lOut2, ref lOut3, ref dwOut1, lParam3, ref dwOut2, ref lOut4))
            {
                m_dzClient.GetLastError(ref m_dwLastCabErrorCode);
            }
            else
            {
                bResult = true;
            }
            return bResult;
        }

        public ushort GetTraceType()
        {
            return m_gd2IntelliTraceData.GetDataType();
        }

        /// <summary>
        /// A termination request wins over any event. Otherwise the event code is used, with
        /// 0x86300004 counted as success, and a success while the detail status is 9 is replaced by
        /// 0x86301006; for example, no termination, `CheckEvent` returning 0x86300004 and status 9
        /// together give 0x86301006.
        /// </summary>
        protected uint CheckThreadEvent()
        {
            ASSERT(m_lpcgd2ThreadComm != null);
            uint dwResult = SUCCESS;
            if (m_lpcgd2ThreadComm.IsTerminate(0))
            {
                dwResult = PROCESS_CANCEL;
            }
            else
            {
                dwResult = m_lpcgd2ThreadComm.CheckEvent();
                if (dwResult == 0x86300004)
                {
                    dwResult = SUCCESS;
                }
                if (dwResult == SUCCESS && m_wDetailStatus == 9)
                {
                    dwResult = 0x86301006;
                }
            }
            return dwResult;
        }

        /// <summary>
        /// Requires state 0 and moves it to 2 on success. Unlike `Open`, it does not call
        /// `GetCabClient`, so the proxy must already exist from `Initialize` or an earlier call.
        /// </summary>
        public bool DeviceAllReadOpen()
        {
            if (m_wOpenFlg != 0)
            {
                return false;
            }
            int lErrorCode = 0;
            bool bResult = m_dzClient.DeviceAllReadOpen(ref lErrorCode);
            if (!bResult)
            {
                m_dwLastCabErrorCode = (uint)lErrorCode;
            }
            else
            {
                m_wOpenFlg = 2;
            }
            return bResult;
        }

        /// <summary>
        /// Only closes a state-2 session; on success the state returns to 0, and on failure it
        /// stays 2 so the close can be tried again.
        /// </summary>
        public bool DeviceAllReadClose()
        {
            if (m_wOpenFlg != 2)
            {
                return false;
            }
            int lErrorCode = 0;
            bool bResult = m_dzClient.DeviceAllReadClose(ref lErrorCode);
            if (!bResult)
            {
                m_dwLastCabErrorCode = (uint)lErrorCode;
            }
            else
            {
                m_wOpenFlg = 0;
            }
            return bResult;
        }

        /// <summary>
        /// Reads `wLen` values into a ulong buffer and narrows each one into `lpwData`, which must
        /// already hold at least `wLen` elements. The device string has the I/O number in
        /// hexadecimal and the address in decimal: `wIO` 0x20 and `dwAddress` 100 give `U20\G100`.
        /// </summary>
        public bool DeviceAllReadRun(ushort wIO, uint dwAddress, ushort wLen, ref ushort[] lpwData)
        {
            if (m_wOpenFlg != 2)
            {
                return false;
            }
            ulong[] dwBuffer;
            try
            {
                // A failed allocation returns false without recording any error code.
                dwBuffer = new ulong[wLen];
            }
            catch
            {
                return false;
            }
            string szDevice = string.Format("U{0:X}\\G{1}", wIO, dwAddress);
            int lErrorCode = 0;
            bool bResult = m_dzClient.DeviceAllReadRun((ulong)wLen, szDevice, ref dwBuffer, ref lErrorCode);
            if (bResult)
            {
                // Values are copied only on success, so `lpwData` is left as it was after a failed
                // read.
                ChgDword2Word(ref lpwData, wLen, dwBuffer);
            }
            else
            {
                m_dwLastCabErrorCode = (uint)lErrorCode;
            }
            return bResult;
        }

        /// <summary>
        /// Asks the proxy how far the current state-1 transfer has got, as a percentage;
        /// `WaitProgress` polls this until it reaches 100. On failure the proxy's error is both
        /// stored and returned.
        /// </summary>
        public uint GetProgress(ref int lplProgress)
        {
            if (m_wOpenFlg != 1)
            {
                ASSERT(FALSE);
                return 0x86300002;
            }
            bool bCancel = false;
            if (!m_dzClient.GetProgress(ref lplProgress, false, ref bCancel))
            {
                m_dzClient.GetLastError(ref m_dwLastCabErrorCode);
                return m_dwLastCabErrorCode;
            }
            return SUCCESS;
        }

        /// <summary>
        /// The address and size are passed to the proxy as given; `SetSPUnitReadArea` supplies byte
        /// values after doubling the word counts.
        /// </summary>
        public uint SetSpecialUnitReadArea(int lStartIO, int lAddrees, int lReadSize, int loffset)
        {
            uint dwResult = SUCCESS;
            if (m_wOpenFlg != 1)
            {
                ASSERT(FALSE);
                return 0x86300002;
            }
            if (!m_dzClient.SetSpecialUnitReadArea(lStartIO, lAddrees, lReadSize, loffset))
            {
                m_dzClient.GetLastError(ref m_dwLastCabErrorCode);
                dwResult = m_dwLastCabErrorCode;
            }
            return dwResult;
        }

        /// <summary>
        /// Reads up to `lDataSize` bytes of a transfer prepared earlier, by
        /// `SetSpecialUnitReadArea` or `QUnitRandomRead`, into `lpbyData`; the count actually read
        /// comes back through `lplReadSize`.
        /// </summary>
        public uint Read(ref byte[] lpbyData, int lDataSize, ref int lplReadSize)
        {
            ASSERT(lpbyData != null);
            uint dwResult = SUCCESS;
            if (m_wOpenFlg != 1)
            {
                ASSERT(FALSE);
                return 0x86300002;
            }
            bool bCancel = false;
            if (!m_dzClient.Read(lpbyData, lDataSize, ref lplReadSize, false, ref bCancel))
            {
                m_dzClient.GetLastError(ref m_dwLastCabErrorCode);
                dwResult = m_dwLastCabErrorCode;
            }
            return dwResult;
        }

        /// <summary>
        /// The first of the three write steps that `QUnitInsideMemWrite` runs in order
        /// (`AreaStart`, `WriteRun`, `AreaEnd`), all with the same byte address and size. Address
        /// and size go to the proxy by ref, but any change the proxy makes does not reach the
        /// caller.
        /// </summary>
        public uint QUnitRandomWriteAreaStart(int lplAddress, ushort lpwSize, int lIONumber, int lDestinationIONumber)
        {
            uint dwResult = SUCCESS;
            if (m_wOpenFlg != 1)
            {
                ASSERT(FALSE);
                return 0x86300002;
            }
            int lErrorCode = 0;
            if (!m_dzClient.QUnitRandomWriteAreaStart(ref lplAddress, ref lpwSize, lIONumber, lDestinationIONumber, ref lErrorCode))
            {
                m_dzClient.GetLastError(ref m_dwLastCabErrorCode);
                dwResult = m_dwLastCabErrorCode;
            }
            return dwResult;
        }

        /// <summary>
        /// Sends the data block; `QUnitInsideMemWrite` passes a block size of 1 and the whole
        /// buffer in a single run.
        /// </summary>
        public uint QUnitRandomWriteRun(byte bBlockSize, int lpBlockAddress, ushort lpBlockSize, byte[] lpBlockData, int lIONumber, int lDestinationIONumber)
        {
            ASSERT(lpBlockData != null);
            uint dwResult = SUCCESS;
            if (m_wOpenFlg != 1)
            {
                ASSERT(FALSE);
                return 0x86300002;
            }
            int lErrorCode = 0;
            if (!m_dzClient.QUnitRandomWriteRun(bBlockSize, ref lpBlockAddress, ref lpBlockSize, ref lpBlockData, lIONumber, lDestinationIONumber, ref lErrorCode))
            {
                m_dzClient.GetLastError(ref m_dwLastCabErrorCode);
                dwResult = m_dwLastCabErrorCode;
            }
            return dwResult;
        }

        /// <summary>
        /// Closes the write area; `QUnitInsideMemWrite` calls it whenever `AreaStart` succeeded,
        /// even if `WriteRun` failed.
        /// </summary>
        public uint QUnitRandomWriteAreaEnd(int lpAddress, ushort lpSize, int lIONumber, int lDestinationIONumber)
        {
            uint dwResult = SUCCESS;
            if (m_wOpenFlg != 1)
            {
                ASSERT(FALSE);
                return 0x86300002;
            }
            int lErrorCode = 0;
            if (!m_dzClient.QUnitRandomWriteAreaEnd(ref lpAddress, ref lpSize, lIONumber, lDestinationIONumber, ref lErrorCode))
            {
                m_dzClient.GetLastError(ref m_dwLastCabErrorCode);
                dwResult = m_dwLastCabErrorCode;
            }
            return dwResult;
        }

        /// <summary>
        /// Requests `lpSize` bytes at byte address `lpAddress` of the unit; the data is fetched
        /// afterwards with `WaitProgress` and `Read`. Unlike the other state-1 methods, it also
        /// checks for a missing proxy.
        /// </summary>
        public uint QUnitRandomRead(int lpAddress, ushort lpSize, byte bBlockSize, int lIONumber, int lDestinationIONumber, int lReciveDataSize)
        {
            uint dwResult = SUCCESS;
            if (m_dzClient == null || m_wOpenFlg != 1)
            {
                ASSERT(FALSE);
                return 0x86300002;
            }
            int lErrorCode = 0;
            if (!m_dzClient.QUnitRandomRead(ref lpAddress, ref lpSize, bBlockSize, lIONumber, lDestinationIONumber, lReciveDataSize, ref lErrorCode))
            {
                m_dzClient.GetLastError(ref m_dwLastCabErrorCode);
                dwResult = m_dwLastCabErrorCode;
            }
            return dwResult;
        }

        /// <summary>
        /// Opens a transfer session on the proxy with the given parameters but leaves `m_wOpenFlg`
        /// unchanged; only the parameterless `Open()` sets it to 1.
        /// </summary>
        public uint Open(int lplFileSize, short sOpenFlag, string lpszFileName, short sFileType, string lpszDrive, short sGroup, int lStart, int lEnd, int lRunWStep, int lStartIO, byte[] lpvMemoryData, int lFlag, int lDeviceNumber)
        {
            uint dwResult = SUCCESS;
            GetCabClient();
            if (m_dzClient == null)
            {
                return 0x86300002;
            }
            bool bCancel = false;
            if (!m_dzClient.Open(ref lplFileSize, sOpenFlag, lpszFileName, sFileType, lpszDrive, sGroup, lStart, lEnd, lRunWStep, lStartIO, ref lpvMemoryData, lFlag, lDeviceNumber, false, ref bCancel))
            {
                m_dzClient.GetLastError(ref m_dwLastCabErrorCode);
                dwResult = m_dwLastCabErrorCode;
            }
            return dwResult;
        }

        /// <summary>
        /// Closes the proxy session without touching `m_wOpenFlg`; `Close()` resets the state.
        /// </summary>
        public uint CloseSub()
        {
            uint dwResult = SUCCESS;
            GetCabClient();
            if (m_dzClient == null)
            {
                return 0x86300002;
            }
            bool bCancel = false;
            if (!m_dzClient.Close(false, ref bCancel))
            {
                m_dzClient.GetLastError(ref m_dwLastCabErrorCode);
                dwResult = m_dwLastCabErrorCode;
            }
            return dwResult;
        }

        /// <summary>
        /// Polls one word up to `wWait` times until it equals `wResult`, and a failed read ends the
        /// wait with false at once. With `wWait` 4, it waits at most about 2 seconds. When the loop
        /// runs out, or never runs because `wWait` is 0, `wCount` equals `wWait` and the result is
        /// false.
        /// </summary>
        protected bool ReqTRResultWait(ushort wIO, uint dwAdr, ushort wWait, ushort wResult)
        {
            bool bResult = false;
            ushort[] wData = new ushort[1];
            ushort wSize = 1;
            ushort wCount = 0;
            for (; wCount < wWait; wCount++)
            {
                // The sleep comes before each read, so even a match on the first poll takes 500
                // ms.
                Thread.Sleep(500);
                bResult = QUnitInsideMemRead(wIO, dwAdr, wSize, ref wData);
                if (!bResult)
                {
                    break;
                }
                if (wData[0] == wResult)
                {
                    bResult = true;
                    break;
                }
            }
            if (wCount >= wWait)
            {
                ASSERT(FALSE);
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// Converts word units to bytes before calling the proxy: address 100 and size 10 become
        /// 200 and 20. While the failure code is `ESMON_NO_GET_CURVALUE`, it retries every
        /// millisecond with no limit on attempts; any other failure returns false.
        /// </summary>
        protected bool SetSPUnitReadArea(int lStartIO, int lAddress, int lReadSize, int lOffset)
        {
            int lByteAddress = lAddress * 2;
            int lByteSize = lReadSize * 2;
            while (true)
            {
                uint dwResult = SetSpecialUnitReadArea(lStartIO, lByteAddress, lByteSize, lOffset);
                if (dwResult == SUCCESS)
                {
                    return true;
                }
                dwResult = GetLastError();
                if (!NO_BREAK_ERR_NO(dwResult))
                {
                    return false;
                }
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Sets up a read in the system area at offset `INTELLITRACE_OFFSET_SYSAREA`; the address
        /// and size are in words.
        /// </summary>
        protected bool SetSysReadArea(int lStartIO, int lAddress, int lReadSize)
        {
            return SetSPUnitReadArea(lStartIO, lAddress, lReadSize, INTELLITRACE_OFFSET_SYSAREA);
        }

        /// <summary>
        /// Three steps run in this order: set the read area, wait for progress to reach 100, then
        /// read `wSize` words. Any failure stops the chain and returns false.
        /// </summary>
        protected bool SysReadData(ushort wI0, ushort wAdr, ref ushort[] lpwData, ushort wSize)
        {
            ASSERT(lpwData != null);
            int lReadSize = 0;
            bool bResult = SetSysReadArea(wI0, wAdr, wSize);
            if (bResult)
            {
                bResult = WaitProgress();
                if (bResult)
                {
                    uint dwResult = Readw(ref lpwData, wSize, ref lReadSize);
                    bResult = (dwResult == SUCCESS);
                }
            }
            return bResult;
        }

        /// <summary>
        /// Reads `lDataSize` words as twice as many bytes and rebuilds each word with
        /// `BitConverter` in the machine's byte order; on a little-endian machine, bytes 0x34 and
        /// 0x12 give 0x1234. `lpwData` must hold `lDataSize` elements, and `lplReadSize` receives
        /// the byte count from `Read`, not a word count.
        /// </summary>
        protected uint Readw(ref ushort[] lpwData, int lDataSize, ref int lplReadSize)
        {
            ASSERT(lpwData != null);
            int lByteSize = lDataSize * 2;
            byte[] byBuffer;
            int lReadSize = 0;
            try
            {
                byBuffer = new byte[lByteSize];
            }
            catch (OutOfMemoryException)
            {
                ASSERT(FALSE);
                return FAIL;
            }
            uint dwResult = Read(ref byBuffer, lByteSize, ref lReadSize);
            if (dwResult == SUCCESS)
            {
                for (ushort i = 0; i < lDataSize; i++)
                {
                    lpwData[i] = BitConverter.ToUInt16(byBuffer, i * 2);
                }
                lplReadSize = lReadSize;
            }
            return dwResult;
        }

        /// <summary>
        /// Opens a session only from state 0, passing `MODE_READ`, file type 83, group 1, start 0,
        /// end -1 and a one-byte memory buffer, and moves to state 1 on success. If state is
        /// already 1, it returns true without reopening; in state 2 it returns false.
        /// </summary>
        protected bool Open()
        {
            bool bResult = false;
            string szEmpty = "";
            byte[] byMemoryData = new byte[1];
            if (m_wOpenFlg == 1)
            {
                bResult = true;
            }
            else if (m_wOpenFlg == 0)
            {
                int lFileSize = 0;
                uint dwResult = Open(lFileSize, MODE_READ, szEmpty, 83, szEmpty, 1, 0, -1, 0, 0, byMemoryData, 0, 0);
                if (dwResult == SUCCESS)
                {
                    m_wOpenFlg = 1;
                    bResult = true;
                }
            }
            return bResult;
        }

        /// <summary>
        /// Closes only a state-1 session. The state goes back to 0 even when `CloseSub` fails, so a
        /// later `Open()` starts a new session.
        /// </summary>
        protected bool Close()
        {
            if (m_wOpenFlg != 1)
            {
                return false;
            }
            uint dwResult = CloseSub();
            if (dwResult != SUCCESS)
            {
                ASSERT(FALSE);
            }
            m_wOpenFlg = 0;
            return false;
        }

        /// <summary>
        /// Keeps the low 16 bits of each source value, so 0x12345 becomes 0x2345; both arrays must
        /// hold `wDataSize` elements.
        /// </summary>
        protected void ChgDword2Word(ref ushort[] lpwData, ushort wDataSize, ulong[] lpdwSource)
        {
            ASSERT(lpwData != null && lpdwSource != null);
            for (ushort i = 0; i < wDataSize; i++)
            {
                lpwData[i] = (ushort)lpdwSource[i];
            }
        }

        /// <summary>
        /// Polls `GetProgress` every 10 ms until it reports 100, giving true, or fails with a code
        /// other than `ESMON_NO_GET_CURVALUE`, giving false. A retryable failure and any progress
        /// below 100 both just sleep and poll again, with no time limit.
        /// </summary>
        protected bool WaitProgress()
        {
            bool bResult = false;
            int lProgress = 0;
            while (true)
            {
                uint dwResult = GetProgress(ref lProgress);
                if (dwResult != SUCCESS)
                {
                    uint dwError = GetLastError();
                    if (!NO_BREAK_ERR_NO(dwError))
                    {
                        // Refreshes the stored error from the proxy before giving up.
                        m_dzClient.GetLastError(ref m_dwLastCabErrorCode);
                        break;
                    }
                }
                else if (lProgress == 100)
                {
                    bResult = true;
                    break;
                }
                Thread.Sleep(10);
            }
            return bResult;
        }

        /// <summary>
        /// Reads `wSize` words from the unit's memory, in state 1. The word address and size are
        /// doubled into bytes, the request asks for a reply of `wByteSize + 6` bytes, the read
        /// buffer has 14 extra bytes, and the words are taken from byte 14 onward. Example: `wSize`
        /// 2 at address 50 gives byte address 100, 4 data bytes, a reply size of 10 and an 18-byte
        /// buffer.
        /// </summary>
        protected bool QUnitInsideMemRead(ushort wIO, uint lAddress, ushort wSize, ref ushort[] lpwData)
        {
            ASSERT(lpwData != null);
            bool bResult = false;
            // `wSize` must stay at or below 32760, so that `wSize * 2 + 14` fits the ushort cast.
            ushort wBufferSize = (ushort)(wSize * 2 + 14);
            byte[] byBuffer;
            int lByteAddress = (int)lAddress * 2;
            ushort wByteSize = (ushort)(wSize * 2);
            int lReadSize = 0;
            try
            {
                byBuffer = new byte[wBufferSize];
            }
            catch (OutOfMemoryException)
            {
                ASSERT(FALSE);
                return false;
            }
            int lIONumber = wIO;
            int lDestinationIONumber = 0;
            uint dwResult = QUnitRandomRead(lByteAddress, wByteSize, 1, lIONumber, lDestinationIONumber, wByteSize + 6);
            if (dwResult == SUCCESS)
            {
                // If `WaitProgress` fails, `Read` is never called and the result stays false.
                if (WaitProgress())
                {
                    dwResult = Read(ref byBuffer, wBufferSize, ref lReadSize);
                    if (dwResult == SUCCESS)
                    {
                        ExtensionMethods.memcpy(lpwData, 0, byBuffer, 14, wByteSize);
                        bResult = true;
                    }
                }
                else
                {
                    bResult = false;
                }
            }
            return bResult;
        }

        /// <summary>
        /// Writes `wSize` words in three steps kept in this order: `AreaStart`, `WriteRun`,
        /// `AreaEnd`. `AreaEnd` runs whenever `AreaStart` succeeded, and a `WriteRun` error takes
        /// precedence over an `AreaEnd` error; for example, if `WriteRun` fails and `AreaEnd`
        /// succeeds, the result is false and the `WriteRun` code stays in `m_dwLastCabErrorCode`.
        /// </summary>
        protected bool QUnitInsideMemWrite(ushort wIO, uint lAddress, ushort wSize, ushort[] lpwData)
        {
            ASSERT(lpwData != null);
            uint dwResult = SUCCESS;
            byte[] byBuffer;
            int lByteAddress = (int)lAddress * 2;
            ushort wByteSize = (ushort)(wSize * 2);
            try
            {
                byBuffer = new byte[wByteSize];
                // The words are copied into a byte buffer of `wSize * 2` bytes, which is what the
                // write calls send.
                ExtensionMethods.memcpy(byBuffer, 0, lpwData, 0, wByteSize);
            }
            catch (OutOfMemoryException)
            {
                ASSERT(FALSE);
                return false;
            }
            int lIONumber = wIO;
            int lDestinationIONumber = 0;
            dwResult = QUnitRandomWriteAreaStart(lByteAddress, wByteSize, lIONumber, lDestinationIONumber);
            if (dwResult == SUCCESS)
            {
                dwResult = QUnitRandomWriteRun(1, lByteAddress, wByteSize, byBuffer, lIONumber, lDestinationIONumber);
                uint dwEndResult = QUnitRandomWriteAreaEnd(lByteAddress, wByteSize, lIONumber, lDestinationIONumber);
                if (dwResult == SUCCESS && dwEndResult != SUCCESS)
                {
                    dwResult = dwEndResult;
                }
            }
            return dwResult == SUCCESS;
        }

        /// <summary>
        /// Must run before `CheckLimitTime`; it also clears the once-only flag so that a new limit
        /// message can be posted.
        /// </summary>
        public void SetStartTime()
        {
            m_dwStartTime = (uint)Environment.TickCount;
            m_bTimeLimitOver = false;
        }

        /// <summary>
        /// Measures milliseconds since `SetStartTime` and allows for `TickCount` wrapping: with a
        /// start of 4294967000 and a current value of 200, the elapsed value is 200 + 295 = 495. At
        /// 9,999,999 or more, it posts message 0x040F to the target form once and sets the flag, so
        /// later calls do nothing.
        /// </summary>
        public void CheckLimitTime()
        {
            uint dwNow = 0;
            uint dwElapsed = 0;
            if (!m_bTimeLimitOver)
            {
                dwNow = (uint)Environment.TickCount;
                if (dwNow < m_dwStartTime)
                {
                    dwElapsed = dwNow + (uint.MaxValue - m_dwStartTime);
                }
                else
                {
                    dwElapsed = dwNow - m_dwStartTime;
                }
                if (dwElapsed >= 9999999)
                {
                    ExtensionMethods.PostMessage(m_lpTargetWnd, 0x040F, 0);
                    m_bTimeLimitOver = true;
                }
            }
        }

        /// <summary>
        /// Opens the system monitor, reads one block of data and then closes it; the close runs
        /// only when the open succeeded, even if the read failed. The close result is not checked,
        /// so the returned code comes from the open or the read.
        /// </summary>
        protected uint GetCPUErr(ref bool bCPUErr)
        {
            uint dwResult = SUCCESS;
            int lDataSize = 0;
            byte[] byMonitorData = new byte[500];
            byte[] byExtraData = new byte[42];
            int lErrorCode = 0;
            // `bCPUErr` is cleared first, so every early return reports no CPU error.
            bCPUErr = false;
            GetCabClient();
            if (m_dzClient == null)
            {
                return 0x86300002;
            }
            bool bOpened = false;
            bool bResult = m_dzClient.GetSystemMonitorDataOpenForX(ref lErrorCode);
            if (!bResult)
            {
                dwResult = (uint)lErrorCode;
            }
            else
            {
                bOpened = true;
                bResult = m_dzClient.GetSystemMonitorDataRunForX(8, 0, 0, ref lDataSize, ref byMonitorData, ref byExtraData, ref lErrorCode);
                if (!bResult)
                {
                    dwResult = (uint)lErrorCode;
                }
                else
                {
                    // The error level is bits 2 and 3 of byte 1: 0x08 gives (0x08 & 0x0C) >> 2 =
                    // 2, so `bCPUErr` becomes true, while 0x04 gives 1 and leaves it false.
                    int lErrorLevel = (byMonitorData[1] & 0x0C) >> 2;
                    if (lErrorLevel >= 2)
                    {
                        bCPUErr = true;
                    }
                }
            }
            if (bOpened)
            {
                m_dzClient.GetSystemMonitorDataCloseForX(ref lErrorCode);
            }
            return dwResult;
        }
    }
    
}

/*
 * Reads a PLC's event history through the IDNavi proxies and turns the raw records into display
 * entries, which the event history dialog can page, export, clear or jump from. Initialize must
 * run first: it creates m_IDNavi, m_IDNaviServer and the m_UtilityAnalyser that parses records,
 * then runs CheckConnect and GetEventHistoryData. During a read the comm proxy is kept in
 * m_lpiPcCommOpe, and UpdataEventHistoryData alternates GetEventHistoryDataForDnavi and
 * AnalysisEventHistoryData until enough records are in m_bData. That leaves up to 25000 parsed
 * entries in m_stDispEventData for GetDispEventInfo and MakeCSVFile. Failures are reported through
 * ShowNaviErrorMessage or ShowNaviErrorMessageDuplex, which set an OpenIF error code instead of a
 * dialog in hidden mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Threading;
using System.IO;
using System.Runtime.InteropServices;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;

using Mileria.GXW3.Dialog.Online.OnlineOperation.EventHistory.Managed;
using Mileria.GXW3.Dialog.Online.OnlineOperation.EventHistory.View;

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Platform.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.User.Functions;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.ProfileAnalyzerEventHistory;
using Mileria.GXW3.Standard.Managed;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using FunctionTypes = Mileria.GXW3.Entity.Managed.Base.User.Functions.Types;
using OptionTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types;


namespace Mileria.GXW3.Dialog.Online.OnlineOperation.EventHistory.Managed 
{
    //**************************************************************
    // Miscellaneous class
    //**************************************************************
    #region Miscellaneous class

    public partial class EventHistoryModel 
    {
        #region variable

        /// <summary>
        /// Event number displayed
        /// </summary>
        private uint m_uiEventNum = 0;
        /// <summary>
        /// Interface class
        /// </summary>
        private IDNaviServerLiteProxy m_IDNaviServer = null;
        /// <summary>
        /// D-Navi internal control interface
        /// </summary>
        private IDNaviLiteProxy m_IDNavi = null;
        /// <summary>
        /// FXV match count
        /// </summary>
        private int m_iMatchCountFXV = 0;
        /// <summary>
        /// FXV file name count
        /// </summary>
        private const int FILENAMECNT_FXV = 5;
        /// <summary>
        /// Project file path
        /// </summary>
        private const string m_szProfilePath = "Recipe\\ProfileData\\";
        /// <summary>
        /// Bitmap profile path
        /// </summary>
        private const string m_szProfileBmpPath = @"BMP\EventHistory\";
        /// <summary>
        /// Extention
        /// </summary>
        private const string m_szKakutyousi = ".xml";
        /// <summary>
        /// Icon path
        /// </summary>
        private const string m_szProfileICOPath = @"Icon\";
        /// <summary>
        /// Warning icon
        /// </summary>
        private const string m_szWarningIco = "ICON_WARNING.ico";
        /// <summary>
        /// Error (middle grade) icon
        /// </summary>
        private const string m_szMiddleIco = "ICON_Middle.ico";
        /// <summary>
        /// Error (major failure) icon
        /// </summary>
        private const string m_szHeavyIco = "ICON_Heavy.ico";
        /// <summary>
        /// Last event error "The units displayed for event history can not be read yet."
        /// </summary>
        public const int m_iESOLE_ERR_NO_READ = 0x1000001A;
        /// <summary>
        /// Warning icon
        /// </summary>
        public const int m_iIconWarning = 3;
        /// <summary>
        /// Error (middle grade) icon
        /// </summary>
        public const int m_iIconMiddle = 2;
        /// <summary>
        /// Error (major failure) icon
        /// </summary>
        public const int m_iIconHeavy = 1;
        /// <summary>
        /// Event status: none
        /// </summary>
        private const UInt16 Error_Status_Non      = 0; 
        /// <summary>
        /// Event status: minor
        /// </summary>
        private const UInt16 Error_Status_Minor    = 1; 
        /// <summary>
        /// Event status: moderate
        /// </summary>
        private const UInt16 Error_Status_Moderate = 2; 
        /// <summary>
        /// Event status: major
        /// </summary>
        private const UInt16 Error_Status_Major    = 3; 
        /// <summary>
        /// Event status: warning
        /// </summary>
        private const UInt16 Error_Status_Warning  = 4;
        /// <summary>
        /// Composite error code returned when user authentication is required.
        /// </summary>
        const UInt32 UserAuthenticattionLogoneError = 0x010A4300;
        /// <summary>
        /// Event history control
        /// </summary>
        private EventHistoryControl m_EventHistoryCtl = null;
        /// <summary>
        /// CPU slot No.
        /// </summary>
        private int m_iSlotNo = 0;
        /// <summary>
        /// Displaying event history data count
        /// </summary>
        private const int m_iDispNum = 25000;
        /// <summary>Top index of the displayed page.</summary>
        private int  m_DispTop = 0;
        /// <summary>Whether all data has been read.</summary>
        private bool bAllDataFlag = false;
        /// <summary>Event history data (binary)</summary>
        private byte[] m_bData = null;
        /// <summary>
        /// Event history information for display
        /// </summary>
        private List<stDispEventData> m_stDispEventData = new List<stDispEventData>();
        /// <summary>
        /// CPU type
        /// </summary>
        private string m_szCpuType = "";
        /// <summary>
        /// FXV file name
        /// </summary>
        private string m_szMatchFileNameFXV = "";
        /// <summary>
        /// Discard flag
        /// </summary>
        private bool bisDisposed = false;
        /// <summary>
        /// D-Navi event history readout interface (kept while reading)
        /// </summary>
        private IDNavi_PcCommOperationLiteProxy m_lpiPcCommOpe;
        /// <summary>
        /// CPU Name.(Ex."Q06PRH")
        /// </summary>
        private string m_szUnitName = "";
        /// <summary>
        /// CPU I/O number
        /// </summary>
        private int m_iIONumber = (int)MULTIPLE_CPU_SETTING_NOT_SPECIFIED;
        /// <summary>
        /// CPU I/O number (string)
        /// </summary>
        private string m_szIONumber = "";
        /// <summary>
        /// Parameter jump conversion tables
        /// </summary>
        private List<ST_PARAM_JUMP_CONV> m_stCPUParamJumpConvList = new List<ST_PARAM_JUMP_CONV>();
        /// <summary>
        /// The system parameter table is used for parameter IDs 256 to 2304. It is filled in the
        /// same GetParameterJumpTbl call as the CPU and unit tables, made by MakeJumpInfoForParam
        /// whenever any of the three lists is empty, so the tables are normally loaded once per
        /// model.
        /// </summary>
        private List<ST_PARAM_JUMP_CONV> m_stSystemParamJumpConvList = new List<ST_PARAM_JUMP_CONV>();
        /// <summary>
        /// The unit parameter table serves parameter IDs 28672 to 32512 and 40960 to 44800. Those
        /// are built-in Ethernet ports and network or motion modules, and the entries are matched
        /// by block number and target number in MakeJumpInfoForParamDetail.
        /// </summary>
        private List<ST_PARAM_JUMP_CONV> m_stUnitParamJumpConvList = new List<ST_PARAM_JUMP_CONV>();

        /// <summary>
        /// Passed as an int to the M2G clear, address and read calls, which are only used when
        /// EVEN2PRFDISP support is 2. SetReadTarget replaces it; the default selects value 2, the
        /// standard PLC event log.
        /// </summary>
        private EventHistoryTarget m_EventHistoryTarget = EventHistoryTarget.M2G_EVENT_LOG;

        /// <summary>Contents of work No.99.</summary>
        private List<UInt16> m_WorkDeviceNo99  = new List<UInt16>();

        /// <summary>
        /// Maps an event code to the number of detail columns to show.
        /// MakeDetailInfoDispColumnNumberDictionary fills it from Initialize with Dictionary.Add,
        /// which throws on a key that already exists, so the fill must happen only once per
        /// instance.
        /// </summary>
        private Dictionary<ulong, int> m_DetailInfoDispClmNumDict = new Dictionary<ulong, int>();

        /// <summary>I/O numbers that specify a CPU.</summary>
        private List<int> m_SpecifyCpuList = new List<int>()
        {
            MULTIPLE_CPU_SETTING_NOT_SPECIFIED,
            MULTIPLE_CPU_SETTING_NO1,
            MULTIPLE_CPU_SETTING_NO2,
            MULTIPLE_CPU_SETTING_NO3,
            MULTIPLE_CPU_SETTING_NO4,
            SPECIFY_REDUNDANT_CPU_CONTROL,
            SPECIFY_REDUNDANT_CPU_STANDBY,
            SPECIFY_REDUNDANT_CPU_A,
            SPECIFY_REDUNDANT_CPU_B,
            SPECIFY_REDUNDANT_CPU_OTHER
        };

        /// <summary>
        /// The four public duplex fields are reset and then refilled by every GetCpuNo call.
        /// m_isDuplexCpuSystem also decides whether GetCpuSupportSaveDeviceLavelOperation may query
        /// the CPU at all.
        /// </summary>
        public DuplexCpuConnectionSystem m_currentDuplexCpuConnectionSystem = DuplexCpuConnectionSystem.Unknown;
        public DuplexCpuModeType m_currentDuplexCpuModeType = DuplexCpuModeType.Backup;
        public DuplexCpuRedundantType m_currentDuplexCpuRedundantType = DuplexCpuRedundantType.Unknown;
        public bool m_isDuplexCpuSystem = false;
        /// <summary>
        /// NeoWhoAreYou in CheckConnect writes this value. GetCpuNo compares it with
        /// EXA2_CPU_DUPLEX and EXA2_CPU_DUPLEX_SIL2, so GetCpuNo reflects the CPU seen by the most
        /// recent CheckConnect.
        /// </summary>
        private UInt16 m_CpuExArea2Info = 0;
        /// <summary>
        /// SaveDuplexStatus copies the current connection system and redundant type here, and
        /// CheckDuplexStatusDifference compares them with a fresh reading; the mode type is not
        /// saved.
        /// </summary>
        private DuplexCpuConnectionSystem m_saveDuplexCpuConnectionSystem = DuplexCpuConnectionSystem.Unknown;
        private DuplexCpuRedundantType m_saveDuplexCpuRedundantType = DuplexCpuRedundantType.Unknown;

        //Progress dialog
        private Progress m_progress = null;
        /// <summary>
        /// RequestBeginProgress sets this flag and RequestEndProgress clears it. While it is set,
        /// both error message helpers close the progress form before they report an error.
        /// </summary>
        private bool m_bProgressUsing = false;

        /// <summary>
        /// Created in Initialize and used for record analysis, error text lookup and unit info
        /// clearing. Terminate calls it without a null check, so Terminate needs a prior
        /// Initialize.
        /// </summary>
        public ProfileAnalyzerEventHistoryProcess m_UtilityAnalyser = null;
        /// <summary>
        /// Reset to Default at the start of each GetEventHistoryData. It becomes
        /// DeviceLavelValueChg for M2G reads or when the extended address call reports block 2. The
        /// analyser reads it, and MakeCSVFile uses it to choose the title and between 12 and 14
        /// columns.
        /// </summary>
        private EventHistoryFileType m_EventHistoryFileType = EventHistoryFileType.Default;
        #endregion variable

        #region constant

        /// <summary>
        /// Series
        /// </summary>
        public const int Series_A = 0;
        /// <summary>
        /// Series codes that callers pass in; IsLSeries compares its argument with Series_L only.
        /// </summary>
        public const int Series_QnA = 1;
        public const int Series_Qn = 2;
        public const int Series_QnX = 3;
        public const int Series_L = 4;
        public const int Series_iQL = 6;
        public const int Series_Unknown = 7;
        /// <summary>
        /// Profile series
        /// </summary>
        public const int ProfileSeries_R = 121;
        public const int ProfileSeries_Q = 122;
        public const int ProfileSeries_M2G = 127;
        public const int ProfileSeries_F = 131;
        public const int ProfileSeries_iQL = 151;
        public const int ProfileSeries_L = 152;

        /// <summary>
        /// CPU extended area 2 information
        /// </summary>
        private const UInt16 EXA2_CPU_PROCESS = 640;
        /// <summary>
        /// Only EXA2_CPU_DUPLEX and EXA2_CPU_DUPLEX_SIL2 count as a duplex CPU in CheckConnect and
        /// GetCpuNo; the other values fall into the non-duplex branches.
        /// </summary>
        private const UInt16 EXA2_CPU_DUPLEX = 641;
        private const UInt16 EXA2_CPU_SIL2 = 648;
        private const UInt16 EXA2_CPU_DUPLEX_SIL2 = 649;
        private const UInt16 EXA2_CPU_SIL3 = 656;

        /// <summary>
        /// Duplex CPU status return values
        /// </summary>
        private const int RET_AB_A_KIND = 1;
        private const int RET_AB_B_KIND = 2;
        private const int RET_AB_AB_UNKNOWN = 3;
        private const int RET_MODE_BACKUP_SUCCESS = 1;
        private const int RET_MODE_BACKUP_ERROR = 2;
        private const int RET_MODE_SEPARATE = 3;
        private const int RET_MODE_DEBUG = 4;
        private const int RET_ACT_MASTER = 1;
        private const int RET_ACT_SUBMASTER = 2;
        private const int RET_ACT_UNKNOWN = 3;

        /// <summary>
        /// No. 99 working process
        /// </summary>
        private const int WORK_DEVICE_INFO_NO99 = 99;
        /// <summary>
        /// No. 99 number of work data / size
        /// </summary>
        private const int WORK_DEVICE_INFO_NO99_SIZE = 8;
        /// <summary>
        /// Number of work backup size / No. 7
        /// </summary>
        private const int WORK_DEVICE_INFO_NO99_SETTING7_SIZE = 8;
        /// <summary>
        /// Backup setting No. 7 / target
        /// </summary>
        private const int WORK_DEVICE_INFO_NO99_SETTING7 = 7;
        /// <summary>
        /// Whether or not devices / labels / device latch labels can be stored
        /// </summary>
        private const int WORK_DEVICE_INFO_NO99_DEVICE_LAVEL_OPE = 8;

        /// <summary>
        /// Event log
        /// </summary>
        private const int EVENT_LOG = 1;
        private const int EVENT2_LOG = 2;
        /// <summary>
        /// Detail information column count
        /// </summary>
        private const int COLUMN_NUM_DETAILINFO3 = 4;
        /// <summary>
        /// GetDetailInfoColumnNumber returns COLUMN_NUM_DETAILINFO3 for any event code that is
        /// absent from the dictionary.
        /// </summary>
        private const int COLUMN_NUM_DETAILINFO4 = 5;
        /// <summary>
        /// Every key added by MakeDetailInfoDispColumnNumberDictionary maps to this value, so
        /// listed codes get 6 columns instead of 4.
        /// </summary>
        private const int COLUMN_NUM_DETAILINFO5 = 6;

        /// <summary>
        /// Detail strings longer than this limit are shortened by ConvertStringToCSV to at most
        /// this many characters, including the three-character omission mark.
        /// </summary>
        private const int MAX_READ_CHARA_COUNT = 31737;
        //Mark for omitted output
        private const string OMIT_OUTPUT_CHARA = "...";
        //Delimiter of detail information
        private const string DETEIL_INFO_DELIMITER_COMMA = ",";
        //
        private const int EVEN2_SUPPRT_VERSION = 1;

        /// <summary>
        /// These are I/O numbers that select a CPU rather than a module. SetCpuNo gets one from a
        /// four-digit hex string by dropping the low nibble: "3E00" parses to 0x3E00, and shifting
        /// right by 4 gives 0x3E0, which is MULTIPLE_CPU_SETTING_NO1. ChangeEventHistoryTarget and
        /// ChangeConnectionData test connection I/O numbers against this set.
        /// </summary>
        private const int MULTIPLE_CPU_SETTING_NOT_SPECIFIED = (int)0x3ff;
        private const int MULTIPLE_CPU_SETTING_NO1 = (int)0x3e0;
        private const int MULTIPLE_CPU_SETTING_NO2 = (int)0x3e1;
        private const int MULTIPLE_CPU_SETTING_NO3 = (int)0x3e2;
        private const int MULTIPLE_CPU_SETTING_NO4 = (int)0x3e3;
        private const int SPECIFY_REDUNDANT_CPU_CONTROL = (int)0x3d0;
        private const int SPECIFY_REDUNDANT_CPU_STANDBY = (int)0x3d1;
        private const int SPECIFY_REDUNDANT_CPU_A       = (int)0x3d2;
        private const int SPECIFY_REDUNDANT_CPU_B       = (int)0x3d3;
        private const int SPECIFY_REDUNDANT_CPU_OTHER = (int)0x3d4;

        /// <summary>
        /// Function ID of the duplex check support information
        /// </summary>
        private const ulong UNIT_HISTORY_FUNCTION_ID_DUPLEX_CHECK = 27621;

        /// <summary>
        /// Default I/O number
        /// </summary>
        private const uint DEFAULT_IO_NO = 0xFFFF;

        /// <summary>
        /// Error codes for OpenIF
        /// </summary>
        public static readonly uint GXW3_EVENTHISTORY_SUCCESS = 0;
        /// <summary>
        /// Result codes handed to SetErrorCodeOpenIF in hidden mode. CheckConnect uses NOT_DUPLEX
        /// and GetEventHistoryData uses UNSUPPORT_FILE_VERSION; other failures forward the code
        /// obtained from IDNavi or the redundant controller.
        /// </summary>
        public static readonly uint GXW3_ERROR_EVENTHISTORY_FAILED = 1;
        public static readonly uint GXW3_ERROR_EVENTHISTORY_NOT_DUPLEX = 2;
        public static readonly uint GXW3_ERROR_EVENTHISTORY_UNSUPPORT_FILE_VERSION = 3;
        public static readonly uint GXW3_ERROR_EVENTHISTORY_EXCEPTION = 4;
        public static readonly uint GXW3_ERROR_EVENTHISTORY_JSON_CONVERT = 5;
        #endregion constant

        #region external DLL

        /// <summary>
        /// Return the handle of the caller's Window by making GetActiveWindow external call.
        /// </summary>
        [DllImport("User32.DLL")]
        public static extern IntPtr GetActiveWindow();

        /// <summary>
        /// Used by CreateCSVFile to get the active window's screen rectangle, so the progress
        /// dialog can be centred over it.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int GetWindowRect(IntPtr hwnd, ref RECT lpRect);

        #endregion external DLL

        //**************************************************************
        // Structure for miscellaneous class
        //**************************************************************
        #region Structure

        /// <summary>
        /// Exception Error CSV output list
        /// </summary>
        public struct ST_ESCAPEERROR_CSVFORMAT
        {
            /// <summary>
            /// Holds one title string and one format string for a CSV output definition; the
            /// constructor sets both.
            /// </summary>
            public string szTitle;
            public string szFormat;
            public ST_ESCAPEERROR_CSVFORMAT(string szTitleIn, string szFormatIn)
            {
                szTitle = szTitleIn;
                szFormat = szFormatIn;
            }
        }

        /// <summary>
        /// RECT
        /// </summary>
        private struct RECT
        {
            /// <summary>
            /// The field order must stay left, top, right, bottom as four ints, because
            /// GetWindowRect writes the Win32 RECT layout straight into this struct by reference.
            /// </summary>
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

	    /// <summary>
	    /// Language table.
	    /// </summary>
        public struct ST_LANG_TABLE
        {
            public string szCultureName;    // Culture Name(ex."ja-JP", "en-US"...)
            public uint uiCodePage;         // Code Page(ex.932, 950....)
        }

        /// <summary>Node search index.</summary>
        public struct stNodeMatch 
        {
            /// <summary>
            /// For parameter 40979, MakeJumpInfoParamSubInfo compares iIndex with the target number
            /// at the sub-info position and iParamNo3 with the one at the sub-info-2 position, then
            /// takes uiNodeID from the first entry where both match.
            /// </summary>
            public int  iIndex;
            public int  iParamNo3;
            public uint uiNodeID;
            /// <summary>
            /// Constructor that fills all three fields in order, so the table in
            /// MakeJumpInfoParamSubInfo can list each mapping on one line.
            /// </summary>
            public stNodeMatch(int iIx, int iPN3, uint uiNID)
            { 
                iIndex    = iIx;
                iParamNo3 = iPN3;
                uiNodeID  = uiNID;
            }
        }

        //Duplex CPU connection system
        public enum DuplexCpuConnectionSystem
        {
            /// <summary>
            /// GetCpuNo maps the raw connection system 1 to SystemA and 2 to SystemB. Any other
            /// value, or a non-duplex CPU, gives Unknown.
            /// </summary>
            Unknown = 0,
            SystemA,
            SystemB,
            Count
        }
        //Duplex CPU type
        public enum DuplexCpuModeType
        {
            /// <summary>
            /// GetCpuNo maps raw modes 1 and 2 to Backup and 3 to Separate. Any other value also
            /// falls back to Backup, which is the reset value as well.
            /// </summary>
            Backup = 0,
            Separate,
            Count
        }
        //Duplex CPU redundant type
        public enum DuplexCpuRedundantType
        {
            /// <summary>
            /// The raw redundant type is compared with these members' integer values, so 1 becomes
            /// Control and 2 becomes Standby, and anything else becomes Unknown.
            /// </summary>
            Unknown = 0,
            Control,
            Standby,
            Count
        }

        public enum EventHistoryTarget
        {
            /// <summary>
            /// These values are cast to int and sent as the log kind to the M2G clear, address and
            /// read calls.
            /// </summary>
            M2G_EVENT_LOG                   = 2,    //PLC standard event
            M2G_BUILTINMOTION_EVENT_LOG     = 3,    //Motion CPU builtin event
        }
            
        #endregion structure

        /// <summary>
        /// Interface with OpenIF
        /// </summary>
        /// <param name="errorCode">Error code</param>
        private void SetErrorCodeOpenIF(uint errorCode)
        {
            // Looks up the first Mainframe element under "User" and forwards the code to it. When
            // no mainframe is found nothing is recorded, and the EntityProvider is disposed either
            // way.
            using (EntityProvider entityProvider = new EntityProvider())
            {
                IMainframe mainframe = entityProvider.FindFirstElement(FunctionTypes.Mainframe, "User") as IMainframe;
                if (null != mainframe)
                {
                    mainframe.SetErrorCodeOpenIF(errorCode);
                }
            }
        }

        /// <summary>
        /// Startup mode determination
        /// </summary>
        /// <returns>Either normal or OpenIF hidden mode / true: OpenIF hidden mode</returns>
	    private bool IsOpenIFHiddenMode()
        {
            // Returns true only when a mainframe is found and reports OPENIF_HIDDENMODE. Callers
            // use the result to choose between recording an OpenIF error code and showing a
            // MessageBox.
            bool ret = false;
            using (EntityProvider entityProvider = new EntityProvider())
            {
                IMainframe mainframe = entityProvider.FindFirstElement(FunctionTypes.Mainframe, "User") as IMainframe;
                if (null != mainframe)
                {
                    if (StartupMode.OPENIF_HIDDENMODE == mainframe.GetOpenIF())
                    {
                        ret = true;
                    }
                }
            }
            return ret;
        }

        //////////////////////////////////////////////////////////////
        #region EventHistoryModel

        /// <summary>
        /// (Destructor)
        /// </summary>
        ~EventHistoryModel() 
        {
        }

        /// <summary>
        /// Release of unmanaged resource
        /// </summary>
        public void Dispose()
        {
            // Runs the shared cleanup and then suppresses finalization, so the empty finalizer is
            // skipped for a disposed model.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Release of unmanaged resource
        /// </summary>
        /// <param name="disposing">Discard flag</param>
        protected virtual void Dispose(bool disposing)
        {
            // The bisDisposed guard makes repeated Dispose calls harmless. Only the progress form
            // is released here; the IDNavi objects and the open read are released by Terminate.
            if (this.bisDisposed)
            {
                return;
            }
            else
            {
                if (m_progress != null) { m_progress.Dispose(); m_progress = null; }
                this.bisDisposed = true;
            }
        }
               
        /// <summary>
        /// End processing
        /// </summary>
        public bool Terminate()
        {
            // TerminateDNavi runs first, so an open event history read is closed and released
            // before the IDNavi instance it came from is deleted.
            TerminateDNavi();
            using (PlatformProviderProxy provider = new PlatformProviderProxy())
            {
                ICommunicationServiceProxy dNaviController = provider.GetCommunicationService();
                if (null != dNaviController)
                {
                    // DeleteDNavi gets the same (200, 1) arguments that Initialize passes to
                    // CreateDNavi, so it removes the instance this model created.
                    dNaviController.DeleteDNavi(200, 1);
                }
                if (null != m_IDNavi)
                {
                    m_IDNavi = null;
                }
                if (null != m_IDNaviServer)
                {
                    m_IDNaviServer = null;
                }
                // The analyser is terminated last, after the IDNavi references have been dropped;
                // a forced collection then follows.
                m_UtilityAnalyser.Terminate();
                System.GC.Collect();
            }
            return true;
        }
       
        /// <summary>
        /// Initialize and display D-Navi processing
        /// </summary>
        /// <param name="cEventHistoryCtrl"></param>
        /// <returns></returns>
        public bool Initialize(EventHistoryControl cEventHistoryCtrl)
        {
            // Control and analyser are stored before the IDNavi objects are requested, so the
            // analyser exists even when the method returns false early.
            bool bRet = true;
            m_EventHistoryCtl = cEventHistoryCtrl;
            m_UtilityAnalyser = new ProfileAnalyzerEventHistoryProcess();
            using (PlatformProviderProxy provider = new PlatformProviderProxy())
            {
                ICommunicationServiceProxy service = provider.GetCommunicationService();
                // CreateDNavi(200, 1) pairs with DeleteDNavi(200, 1) in Terminate. If either the
                // server or the instance is null, the method returns false before any filter or
                // read setup.
                m_IDNaviServer = service.GetDNaviServer();
                m_IDNavi = service.CreateDNavi(200, 1);
                if ((null == m_IDNavi) || (null == m_IDNaviServer))
                {
                    return false;
                }
                // Sets the filtering mode and then resets the filter on the monitor proxy, so
                // reads start from the default filter state.
                m_IDNavi.GetDNavi_PcMonOperationProxy().SetMMErrorFilteringMode(1);
                m_IDNavi.GetDNavi_PcMonOperationProxy().ResetMMErrorFilter();
                // For a duplex project, ChangeEventHistoryTarget replaces m_iIONumber with the
                // CPU-selecting I/O number from the current connection data before the first read.
                if (IsDuplexProject()) { ChangeEventHistoryTarget(); }
                MakeDetailInfoDispColumnNumberDictionary();
                // The first read runs CheckConnect and then GetEventHistoryData, and Initialize
                // returns that result.
                bRet = UpdateEventHistoryDisp();
            }
            return bRet;
        }
        #endregion

        /// <summary>CPUNo setting</summary>
        /// <param name="szUnitName">CPU name</param>
        /// <param name="iSlotNo">CPU slot</param>
        /// <param name="szIO">CPUI / O number</param>
        /// <returns>Normally true, false for error</returns>
        public bool SetCpuNo(string szUnitName, int iSlotNo, string szIO)
        {
            // Name and slot are stored even when parsing fails. A string that is not valid hex
            // throws inside Convert.ToInt32, so m_iIONumber keeps its previous value and the
            // method returns false.
            bool bRet = true;
            m_szUnitName = szUnitName;
            m_iSlotNo = iSlotNo;
            m_szIONumber = szIO;
            try
            {
                m_iIONumber = Convert.ToInt32(szIO, 16);
                // Parsing and shifting: "3E10" parses to 0x3E10, and shifting right by 4 stores
                // 0x3E1, which is MULTIPLE_CPU_SETTING_NO2.
                m_iIONumber = m_iIONumber >> 4;
            }
            catch (System.Exception)
            {
                bRet = false;
            }
            return bRet;
        }


        /// <summary>
        /// Reads the current connection data and keeps lIONumber when it is one of the
        /// CPU-selecting values; otherwise it takes lDestinationIONumber. A failed
        /// GetConnectionData is reported and makes the result false.
        /// </summary>
        public bool ChangeEventHistoryTarget()
        {
            bool bRet = true;
            IDNavi_PcOfflineDataLiteProxy piOffline = null;
            int iRet = 0;
            uint uiRetValue = 0;

            // With no IDNavi instance or no offline proxy, nothing is read and the method still
            // returns true.
            if (m_IDNavi != null)
            {
                piOffline = m_IDNavi.GetDNavi_PcOfflineDataProxy();
                if (piOffline != null)
                {
                    ST_CNCTDATA stCncData;
                    stCncData = new ST_CNCTDATA();
                    iRet = piOffline.GetConnectionData(ref stCncData);
                    if (iRet != 0)
                    {
                        iRet = ShowNaviErrorMessage(ref uiRetValue);
                        bRet = false;
                    }
                    m_iIONumber = stCncData.lIONumber;
                    // The ten values compared here are the same ones held in m_SpecifyCpuList.
                    if ((m_iIONumber != MULTIPLE_CPU_SETTING_NOT_SPECIFIED)
                        && (m_iIONumber != MULTIPLE_CPU_SETTING_NO1)
                        && (m_iIONumber != MULTIPLE_CPU_SETTING_NO2)
                        && (m_iIONumber != MULTIPLE_CPU_SETTING_NO3)
                        && (m_iIONumber != MULTIPLE_CPU_SETTING_NO4)
                        && (m_iIONumber != SPECIFY_REDUNDANT_CPU_CONTROL)
                        && (m_iIONumber != SPECIFY_REDUNDANT_CPU_STANDBY)
                        && (m_iIONumber != SPECIFY_REDUNDANT_CPU_A)
                        && (m_iIONumber != SPECIFY_REDUNDANT_CPU_B)
                        && (m_iIONumber != SPECIFY_REDUNDANT_CPU_OTHER))
                    {
                        m_iIONumber = stCncData.lDestinationIONumber;
                    }
                    piOffline.ReleasePcOfflineData();
                }
            }
            return bRet;
        }

        /// <summary>CPUNo acquisition</summary>
        /// <param name="szUnitName">CPU name</param>
        /// <param name="iSlotNo">CPU slot</param>
        /// <param name="szIO">CPUI / O number</param>
        public void GetCpuNo(ref string szUnitName, ref int iSlotNo, ref string szIO)
        {
            // Besides returning the stored CPU name, slot and I/O text, every call re-derives the
            // duplex status from m_CpuExArea2Info, which was captured by the last CheckConnect.
            szUnitName = m_szUnitName; 
            szIO = m_szIONumber;
            iSlotNo = m_iSlotNo;
            int iRet = 0;
            uint uiRetValue = 0;
            
            // All four duplex fields are reset first, so non-duplex and error paths leave them at
            // Unknown and Backup.
            m_isDuplexCpuSystem = false;
            m_currentDuplexCpuConnectionSystem = DuplexCpuConnectionSystem.Unknown;
            m_currentDuplexCpuModeType = DuplexCpuModeType.Backup;
            m_currentDuplexCpuRedundantType = DuplexCpuRedundantType.Unknown;

            // A support value equal to EVEN2_SUPPRT_VERSION (1) sends a duplex-flagged CPU down
            // the motion branch, where it is treated as non-duplex.
            int iEventProfile = GetSupportInfo((ulong)HardwareInfoDocID.UNIT_HISTORY, (ulong)DUNIT_HISTORY_FUNCTION_ID.EVENTPRFDISP);
            if((EXA2_CPU_DUPLEX == m_CpuExArea2Info) 
            || (EXA2_CPU_DUPLEX_SIL2 == m_CpuExArea2Info))
            {
                if (EVEN2_SUPPRT_VERSION != iEventProfile)
                {
                    //RCPU only
                    m_isDuplexCpuSystem = true;
                    IDNavi_PcEasyFunctionOperationLiteProxy piEasyFunc = null;
                    piEasyFunc = m_IDNavi.GetDNavi_PcEasyFunctionProxy();

                    /* ---Get Duplex CPU Status ---  */
                    int iModeType = 0;
                    int iRedundantType = 0;
                    int iConnectionSystem = 0;
                    // The three out values are raw codes; they are copied into the enums only when
                    // the call returns 0.
                    iRet = piEasyFunc.GetDuplexCPUStatusForDownload(ref iModeType, ref iRedundantType, ref iConnectionSystem);


                    if (iRet == 0)
                    {
                        //Connection system
                        switch (iConnectionSystem)
                        {
                            case 1: //A System
                                m_currentDuplexCpuConnectionSystem = DuplexCpuConnectionSystem.SystemA;
                                break;
                            case 2: //B System.
                                m_currentDuplexCpuConnectionSystem = DuplexCpuConnectionSystem.SystemB;
                                break;
                            default:
                                m_currentDuplexCpuConnectionSystem = DuplexCpuConnectionSystem.Unknown;
                                break;
                        }
                        //Mode type
                        switch (iModeType)
                        {
                            case 1: //Backup mode
                            case 2: //Backup mode during system switching.
                                m_currentDuplexCpuModeType = DuplexCpuModeType.Backup;
                                break;
                            case 3: //Separate mode.
                                m_currentDuplexCpuModeType = DuplexCpuModeType.Separate;
                                break;
                            default:
                                m_currentDuplexCpuModeType = DuplexCpuModeType.Backup;
                                break;
                        }

                        //Duplex redundant type
                        switch (iRedundantType)
                        {
                            case (int)DuplexCpuRedundantType.Control:
                                m_currentDuplexCpuRedundantType = DuplexCpuRedundantType.Control;
                                break;
                            case (int)DuplexCpuRedundantType.Standby:
                                m_currentDuplexCpuRedundantType = DuplexCpuRedundantType.Standby;
                                break;
                            default:
                                m_currentDuplexCpuRedundantType = DuplexCpuRedundantType.Unknown;
                                break;
                        }
                    }
                    // The easy-function proxy is released before the error check, so it is
                    // released on both the success path and the error path.
                    piEasyFunc.ReleasePCEasyFunction();
                    /*--- Judge ---*/
                    if (iRet != 0)
                    {
                        // On failure the error is reported and the method returns with
                        // m_isDuplexCpuSystem still true but the connection system and redundant
                        // type left at Unknown.
                        iRet = ShowNaviErrorMessage(ref uiRetValue);
                        return;
                    }
                }
                else
                {   //MOTION
                    m_isDuplexCpuSystem = false;
                    m_currentDuplexCpuConnectionSystem = DuplexCpuConnectionSystem.Unknown;
                }
            }
            else
            {   //Not a duplex CPU
                m_isDuplexCpuSystem = false;
                m_currentDuplexCpuConnectionSystem = DuplexCpuConnectionSystem.Unknown;
            }
        }

        /// <summary>
        /// Acquisition of event number
        /// </summary>
        /// <param name="uiEventNum">Event number</param>
        /// <returns>Normally true False</returns>
        public bool GetEventNum(ref uint uiEventNum)
        {
            bool bRet = true;
          
            // m_uiEventNum is the record count that GetEventHistoryDataForDnavi found by walking
            // the raw buffer; this method always returns true.
            uiEventNum = m_uiEventNum;

            return bRet;
        }

        /// <summary>
        /// Connection confirmation
        /// </summary>
        /// <returns></returns>
        public bool CheckConnect()
        {
            bool bRet = true;
            int iRet = 0;
            uint uiRetValue = 0;
           
            string szCpuType = "";
            int iCpuType = 0;
            int iCpuF = 0;
            // Receives four CPU info words from NeoWhoAreYou. The same call writes
            // m_CpuExArea2Info, which GetCpuNo later uses to tell a duplex CPU.
            ushort[] usCpuInfo = new ushort[4];
            uint uiCpuInfo = 0;
            uint uiErrValue = 0;

            IDNavi_PcEasyFunctionOperationLiteProxy piEasyFunc = m_IDNavi.GetDNavi_PcEasyFunctionProxy();
            iRet = piEasyFunc.NeoWhoAreYou(ref uiRetValue, 1, ref szCpuType, 1, ref iCpuType, ref iCpuF, ref usCpuInfo, 1, ref uiCpuInfo, ref m_CpuExArea2Info);
            
            // A failed query is reported, but the method continues so the CPU type string is still
            // stored and the proxy is still released at the end.
            if (iRet != 0)
            {
                iRet = ShowNaviErrorMessage(ref uiErrValue);
                bRet = false;
            }

            // The project/CPU duplex consistency check runs only when the DUPLEX_CHECK support
            // value is not 1, and only after a successful query.
            int iEventProfile = GetSupportInfo((ulong)HardwareInfoDocID.UNIT_HISTORY, UNIT_HISTORY_FUNCTION_ID_DUPLEX_CHECK);
            if (EVEN2_SUPPRT_VERSION != iEventProfile)
            {
                if (bRet)
                { 
                    if (this.IsDuplexProject())
                    {
                        // Duplex project on a non-duplex CPU: MSG4, or NOT_DUPLEX in hidden mode,
                        // and the connection check fails.
                        if ((EXA2_CPU_DUPLEX != m_CpuExArea2Info) && (EXA2_CPU_DUPLEX_SIL2 != m_CpuExArea2Info))
                        {
                            if (IsOpenIFHiddenMode())
                            {
                                SetErrorCodeOpenIF(GXW3_ERROR_EVENTHISTORY_NOT_DUPLEX);
                            }
                            else
                            {
                                MessageBox.Show(EventHistoryMessage.Instance.GetString(GXW3StringID.IDS_OPT_CHILD_DIALOG_EVENTHISTORY_MSG4), EventHistoryMessage.Instance.GetString(GXW3StringID.IDS_OPT_CHILD_DIALOG_EVENTHISTORY_CAPTION), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            bRet = false;
                        }
                    }
                    else
                    {
                        // Non-duplex project on a duplex CPU: MSG5, or the same NOT_DUPLEX code in
                        // hidden mode, and the check fails.
                        if ((EXA2_CPU_DUPLEX == m_CpuExArea2Info) || (EXA2_CPU_DUPLEX_SIL2 == m_CpuExArea2Info))
                        {
                            if (IsOpenIFHiddenMode())
                            {
                                SetErrorCodeOpenIF(GXW3_ERROR_EVENTHISTORY_NOT_DUPLEX);
                            }
                            else
                            {
                                MessageBox.Show(EventHistoryMessage.Instance.GetString(GXW3StringID.IDS_OPT_CHILD_DIALOG_EVENTHISTORY_MSG5), EventHistoryMessage.Instance.GetString(GXW3StringID.IDS_OPT_CHILD_DIALOG_EVENTHISTORY_CAPTION), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            bRet = false;
                        }
                    }
                }
            }
            // m_szCpuType is updated and the proxy released on every path, including query failure
            // and duplex mismatch.
            m_szCpuType = szCpuType;
            piEasyFunc.ReleasePCEasyFunction();

            return bRet;
        }

        /// <summary>Acquisition of event history information for display</summary>
        /// <param name="stDispData"></param>
        /// <param name="bFilterFlag"> Determinate whether or not the filter has been applied</param>
        /// <returns>Normally true False</returns>
        public bool GetDispEventInfo(ref List<stDispEventData> stDispData, bool bFilterFlag)
        {
            bool bRet = true;

            // The caller's list is emptied and then the ref is pointed at a new list, so the
            // caller sees only the copies made below.
            stDispData.Clear();

            int i;
            int j;
            int k;

            stDispData = new List<stDispEventData>();
            //With filtering, start from the beginning
            int i_start = 0;
            //Without filtering, start from the page top
            if (!bFilterFlag)
            { 
                i_start = m_DispTop; 
            }
            for (i = i_start; i < (int)m_stDispEventData.Count; i++)
            {
                if (!bFilterFlag)
                { 
                    if (i == (m_DispTop + m_iDispNum)) { break; } //Processing of page sections
                }
                stDispEventData tDispData = new stDispEventData();
                
                tDispData.bBaseNum    = m_stDispEventData[i].bBaseNum;    //Base No.
                tDispData.bEventType  = m_stDispEventData[i].bEventType;  //Event category
                tDispData.bManageCPUNo= m_stDispEventData[i].bManageCPUNo;//Control CPU number
                tDispData.bSlotNo     = m_stDispEventData[i].bSlotNo;     //Slot number
                tDispData.szCause     = m_stDispEventData[i].szCause;     //Error factor
                tDispData.cOccurTime  = m_stDispEventData[i].cOccurTime;  //Occurrence time
                tDispData.lEpocns     = m_stDispEventData[i].lEpocns;     
                tDispData.szOutline   = m_stDispEventData[i].szOutline;   //Outline
                tDispData.szSolution  = m_stDispEventData[i].szSolution;  //Response method
                tDispData.szUnitName  = m_stDispEventData[i].szUnitName;  //CPU name
                tDispData.usEventCode = m_stDispEventData[i].usEventCode; //Event code
                tDispData.usEventStatus=m_stDispEventData[i].usEventStatus;//Event status


                tDispData.usIONo      = m_stDispEventData[i].usIONo;      //CPU I/O number
                tDispData.usProperCode= m_stDispEventData[i].usProperCode;//Properly code
                tDispData.bSeries     = m_stDispEventData[i].bSeries;     //Product type
                tDispData.usDetailNum = m_stDispEventData[i].usDetailNum; //Detailed data number

                //Time zone
                tDispData.bTimeZone   = m_stDispEventData[i].bTimeZone;   //Time-Zone
                tDispData.bSummerTime = m_stDispEventData[i].bSummerTime; //Daylight saving hours

                //Detail data
                tDispData.stDetailDataList = new List<stDetailData>(m_stDispEventData[i].usDetailNum);
                // Each detail item carries (usDetailSize - 1) * 2 bytes, because its size counts
                // 16-bit words including the size word itself. A size of 5 copies 8 bytes; a size
                // of 1 copies none and leaves bDetailData null.
                for (j = 0; j < m_stDispEventData[i].usDetailNum; j++)
                {
                    stDetailData tDetailData = new stDetailData();
                    tDetailData.usDetailSize    = m_stDispEventData[i].stDetailDataList[j].usDetailSize;      //Detail medium length
                    tDetailData.usInformation   = m_stDispEventData[i].stDetailDataList[j].usInformation;     //Information attributes
                    tDetailData.usConvert       = m_stDispEventData[i].stDetailDataList[j].usConvert;         //Conversion availability flag

                    for (k = 0; k < (tDetailData.usDetailSize - 1) * 2; k++)
                    {
                        // The byte list is created lazily inside the loop, so items with no
                        // payload keep a null list rather than an empty one.
                        if(tDetailData.bDetailData == null )
                        { 
                            tDetailData.bDetailData  = new List<byte>((tDetailData.usDetailSize - 1) * 2);
                        }
                        byte detaildata = m_stDispEventData[i].stDetailDataList[j].bDetailData[k];
                        tDetailData.bDetailData.Add(detaildata);
                    }
                    tDispData.stDetailDataList.Add(tDetailData);
                }
                stDispData.Add(tDispData);
            }
           
            return bRet;
        }

        /// <summary>
        /// Acquisition of common information for display
        /// </summary>
        /// <param name="stUnitInfoList"></param>
        /// <returns></returns>
        public bool GetDispCommonInfo(ref List<EventHistoryProfileDataAnalysis.ST_UNITINFO> stUnitInfoList)
        {
            return true;
        }


        /// <summary>Monitor start</summary>
        /// <returns>Normally true False</returns>
        public bool MonitorStart()
        {
            return true;
        }

        /// <summary>
        /// Error clearing
        /// </summary>
        /// <returns></returns>
        public bool ErrorClear()
        {
            // CheckConnect runs first. If the project and CPU do not match or the CPU query fails,
            // nothing is cleared and false is returned.
            bool bRet = true;
            int iRet = 0;
            uint uiRetValue = 0;

                bRet = CheckConnect();      //CPU status check
                if (bRet == true)
                {
                    ServiceProvider provider = new ServiceProvider();
                    IRedundantController pIRedundantCtrl = null;
                    provider.ProvideService<IRedundantController>(out pIRedundantCtrl);
                    // The redundant controller gets (1, 200), the same 200 used to create the
                    // IDNavi instance. The current connection is then saved so it can be put back
                    // after ReplaceConnectCpu(false) redirects it.
                    pIRedundantCtrl.SetInitialParameter(1, 200);
                    ST_BACKUP_CNCTDATA ConnectData = new ST_BACKUP_CNCTDATA();
                    uiRetValue = pIRedundantCtrl.GetConnectionData(ref ConnectData);
                    if (uiRetValue == 0)
                    {
                        uiRetValue = pIRedundantCtrl.ReplaceConnectCpu(false);
                    }
                    if (uiRetValue != 0)
                    {
                        // When saving or switching the connection fails, the error goes through
                        // the duplex message helper and the saved connection is not written back.
                        ShowNaviErrorMessageDuplex(uiRetValue, ref pIRedundantCtrl);
                        bRet = false;
                    }
                    else
                    {
                        IHWInfoProvider wHWProvider;
                        ServiceProvider wProvider = new ServiceProvider();
                        wProvider.ProvideService<IHWInfoProvider>(out wHWProvider);
                        int wSupport = wHWProvider.GetSupportInfo((ulong)HardwareInfoDocID.UNIT_HISTORY, (ulong)DUNIT_HISTORY_FUNCTION_ID.EVEN2PRFDISP);

                        IDNavi_PcCommOperationLiteProxy piPcCommOpe = null;
                        piPcCommOpe = m_IDNavi.GetDNavi_PcCommOperationProxy();
                        // A support value of 2 selects the M2G clear with the log kind in
                        // m_EventHistoryTarget; any other value clears the single standard history
                        // at m_iIONumber.
                        if (2 == wSupport)
                        {
                            iRet = piPcCommOpe.ClearEventHistoryDataM2G(m_iIONumber, (int)m_EventHistoryTarget);
                        }
                        else
                        {
                            iRet = piPcCommOpe.ClearEventHistoryData(m_iIONumber);
                        }

                        if (iRet != 0)
                        {
                            ShowNaviErrorMessage(ref uiRetValue);
                            bRet = false;
                        
                            // After a failed clear the composite error code is checked. Only the
                            // user authentication error leads to the logon dialog and one retry;
                            // any other error ends with false.
                            uint naviError = 0;
                            m_IDNavi.GetLastCompositeErrorCode(ref naviError);
                            if (naviError == UserAuthenticattionLogoneError)
                            {
                                int flags = 3;
                                uint displayResult = pIRedundantCtrl.ShowUserAuthLogonDlgToPLC(flags);
                                if (displayResult == 0/*DIALOG_SUCCESS*/)
                                {
                                    //Wait start (Clear error history)
                                    RequestBeginProgress(EventHistoryMessage.Instance.GetString(GXW3StringID.IDS_OPT_CHILD_DIALOG_EVENTHISTORY_MSG23));

                                    // Try again
                                    if (2 == wSupport)
                                    {
                                        iRet = piPcCommOpe.ClearEventHistoryDataM2G(m_iIONumber, (int)m_EventHistoryTarget);
                                    }
                                    else
                                    {
                                        iRet = piPcCommOpe.ClearEventHistoryData(m_iIONumber);
                                    }
                                    
                                    if (iRet != 0)
                                    {
                                        ShowNaviErrorMessage(ref uiRetValue);
                                        bRet = false;
                                    }
                                    else
                                    {
                                        bRet = true;
                                    }
                                }
                            }
                        }
                            // The comm proxy is released and the saved connection restored on
                            // every path that reached the clear, whether it succeeded, failed or
                            // was retried.
                            piPcCommOpe.ReleasePCCommOperation();
                            pIRedundantCtrl.SetConnectionData(ref ConnectData);
                        }
                }
            
            return bRet;
        }

        /// <summary>
        /// ICO file path acquisition
        /// </summary>
        /// <param name="iError"></param>
        /// <param name="szPath"></param>
        /// <returns></returns>
        public bool GetICOPath(int iError, ref string szPath)
        {
            // Builds install path + "Recipe\ProfileData\" + "Icon\" + file name, so iError 3 gives
            // ...\Recipe\ProfileData\Icon\ICON_WARNING.ico. Any other iError leaves szPath
            // unchanged but still returns true.
            bool bRet = true;
            string szTmpPath = "";
            string szTmpIco = "";

            szTmpPath = GetInstallPath();
            szTmpPath += m_szProfilePath + m_szProfileICOPath;
            switch (iError)
            {
                case m_iIconWarning:
                    szPath = szTmpPath + szTmpIco + m_szWarningIco;
                    break;
                case m_iIconMiddle:
                    szPath = szTmpPath + szTmpIco + m_szMiddleIco;
                    break;
                case m_iIconHeavy:
                    szPath = szTmpPath + szTmpIco + m_szHeavyIco;
                    break;
            }

            return bRet;
        }

        /// <summary>
        /// I / F with D-Navi-Control
        /// </summary>
        /// <param name="uiValueList">Error list</param>
        /// <returns>Normally true False</returns>
        public bool MonitorGetValue(ref uint[] uiValueList)
        {
            bool bRet = true;
            int iRet = 0;
            uint uiRetValue = 0;
            uint[] uiRetList = new uint[1];

            IDNavi_PcMonOperationLiteProxy piPcMonOpe = null;
            piPcMonOpe = m_IDNavi.GetDNavi_PcMonOperationProxy();

            while (true)
            {
                if (iRet == 0) break;

                m_IDNaviServer.GetCorrESError(ref uiRetValue);
                if (0x200010 == uiRetValue)
                {
                    Thread.Sleep(100);
                    iRet = 0;
                }
                else
                {
                    iRet = ShowNaviErrorMessage(ref uiRetValue);
                    bRet = false;
                }
            }
            piPcMonOpe.ReleaseMonOperation();

            return bRet;
        }
      /// <summary>Event history data acquisition</summary>
      /// <returns></returns>
        public bool GetEventHistoryData()
        {
            bool bRet = true;
            ulong ulSpoolTopAdd = 0;
            ulong ulCurAdd = 0;
            int iRet = 0;
            // The all-data flag is cleared before the new read, so UpdataEventHistoryData waits
            // for this read to report completion.
            bAllDataFlag = false;
            uint ulErrCode = 0;

            int iBlockNoParamEx = 0;
            int iSubIndexParamEx = 0;
            // InitializeDNavi cancels and closes any earlier read and clears the parsed entries,
            // the raw buffer and the page top, so the new read starts from page 0.
            InitializeDNavi();

            ServiceProvider provider = new ServiceProvider();
            IRedundantController pIRedundantCtrl = null;
            provider.ProvideService<IRedundantController>(out pIRedundantCtrl);
            pIRedundantCtrl.SetInitialParameter(1, 200);
            ST_BACKUP_CNCTDATA ConnectData = new ST_BACKUP_CNCTDATA();
            uint uiRet = pIRedundantCtrl.GetConnectionData(ref ConnectData);
            // Without saved connection data the read stops quietly, because there would be nothing
            // to restore afterwards.
            if (uiRet != 0)
            {
                return false;
            }
            uiRet = pIRedundantCtrl.ReplaceConnectCpu(false);
            if (uiRet != 0)
            {
                ShowNaviErrorMessageDuplex(uiRet, ref pIRedundantCtrl);
                return false;
            }

            m_EventHistoryFileType = EventHistoryFileType.Default;
            bool bSupport = false;
            // Decides between the extended address and read calls (true) and the standard or M2G
            // calls (false). It may redirect the connection briefly, so on failure the saved
            // connection is restored here before returning.
            uiRet = this.GetCpuSupportSaveDeviceLavelOperation(ref bSupport);
            if (uiRet != 0)
            {
                ShowNaviErrorMessage(ref ulErrCode);
                pIRedundantCtrl.SetConnectionData(ref ConnectData);
                return false;
            }

            int iBlockNoParam = 0;
            int iSubIndexParam = 0;
            IHWInfoProvider wHWProvider;
            ServiceProvider wProvider = new ServiceProvider();
            wProvider.ProvideService<IHWInfoProvider>(out wHWProvider);
            // A value of 2 selects the M2G calls that take the log kind; a value of 1 enables the
            // empty-history shortcut after the address query.
            int wSupport = wHWProvider.GetSupportInfo((ulong)HardwareInfoDocID.UNIT_HISTORY, (ulong)DUNIT_HISTORY_FUNCTION_ID.EVEN2PRFDISP);
            IDNavi_PcCommOperationLiteProxy piPcCommOpe = null;
            piPcCommOpe = m_IDNavi.GetDNavi_PcCommOperationProxy();

            iRet = piPcCommOpe.EventHistoryOpen();
            if (iRet == 0)
            {
                // The address query has three forms. Standard CPUs use M2G when support is 2 and
                // the plain call otherwise; extended CPUs use the EX call, which also returns a
                // block number and sub index.
                if (!bSupport)
                {
                    if (2 == wSupport)
                    {
                        iRet = piPcCommOpe.GetEventHistoryAddressM2G(m_iIONumber, (int)m_EventHistoryTarget, ref iBlockNoParam, ref iSubIndexParam, ref ulSpoolTopAdd, ref ulCurAdd);
                        // The M2G block and sub index land in iBlockNoParam and iSubIndexParam;
                        // only the sub index is passed to the M2G read below.
                        m_EventHistoryFileType = EventHistoryFileType.DeviceLavelValueChg;
                    }
                    else
                    {
                        iRet = piPcCommOpe.GetEventHistoryAddress(m_iIONumber, ref ulSpoolTopAdd, ref ulCurAdd);
                    }
                }
                else
                {
                    iRet = piPcCommOpe.GetEventHistoryAddressEX(m_iIONumber, ref iBlockNoParamEx, ref iSubIndexParamEx, ref ulSpoolTopAdd, ref ulCurAdd);
                    // Block 2 in the EX reply means the device/label value-change format, and only
                    // sub index 0 or 1 is accepted. A higher sub index is reported as an
                    // unsupported file version, and the read is closed, released and the
                    // connection restored before returning false.
                    if (2 == iBlockNoParamEx)
                    {
                        m_EventHistoryFileType = EventHistoryFileType.DeviceLavelValueChg;
                        if (1 < iSubIndexParamEx)
                        {
                            if (IsOpenIFHiddenMode())
                            {
                                SetErrorCodeOpenIF(GXW3_ERROR_EVENTHISTORY_UNSUPPORT_FILE_VERSION);
                            }
                            else
                            {
                                MessageBox.Show(EventHistoryMessage.Instance.GetString(GXW3StringID.IDS_OPT_CHILD_DIALOG_EVENTHISTORY_MSG30),
                                    EventHistoryMessage.Instance.GetString(GXW3StringID.IDS_OPT_CHILD_DIALOG_EVENTHISTORY_CAPTION), 
                                    MessageBoxButtons.OK, 
                                    MessageBoxIcon.Asterisk);
                            }
                            m_uiEventNum = 0;
                            bRet = false;
                            piPcCommOpe.EventHistoryClose();
                            piPcCommOpe.ReleasePCCommOperation();
                            pIRedundantCtrl.SetConnectionData(ref ConnectData);
                            return bRet;
                        }
                    }
                }

                if (iRet != 0)
                {
                    ShowNaviErrorMessage(ref ulErrCode);
                    bRet = false;
                }
                // When support is 1 and the spool top equals the current address, the history is
                // empty. The count becomes 0 and everything is closed and restored without
                // starting a data read.
                if (1 == wSupport)
                {
                    if (bRet && ulSpoolTopAdd == ulCurAdd)
                    {
                        m_uiEventNum = 0;
                        piPcCommOpe.EventHistoryClose();
                        piPcCommOpe.ReleasePCCommOperation();
                        pIRedundantCtrl.SetConnectionData(ref ConnectData);
                        return bRet;
                    }
                }
            }

            if (iRet == 0)
            {
                // The read form is chosen with M2G checked first, so a CPU that supports M2G
                // always uses it, even when the address query above used the EX form.
                if (2 == wSupport)
                {
                    iRet = piPcCommOpe.ReadEventHistoryDataM2G(m_iIONumber, (int)m_EventHistoryTarget, iSubIndexParam, ulSpoolTopAdd, ulCurAdd);
                }
                else if (!bSupport)
                {
                    iRet = piPcCommOpe.ReadEventHistoryData(m_iIONumber, ulSpoolTopAdd, ulCurAdd);
                }
                else
                {
                    iRet = piPcCommOpe.ReadEventHistoryDataEX(m_iIONumber, iBlockNoParamEx, iSubIndexParamEx, ulSpoolTopAdd, ulCurAdd);
                }

                if (iRet != 0)
                {
                    ShowNaviErrorMessage(ref ulErrCode);
                    bRet = false;
                }
            }

            if (iRet == 0)
            {
                // On success the comm proxy is kept open in m_lpiPcCommOpe so that
                // UpdataEventHistoryData can keep fetching. The first page limit is 0 + 25000,
                // since m_DispTop was reset above, and equal addresses are passed on as the
                // empty-history flag.
                m_lpiPcCommOpe = piPcCommOpe;
                int iDispMaxNum = m_DispTop + m_iDispNum;
                bRet = UpdataEventHistoryData(iDispMaxNum, ulSpoolTopAdd == ulCurAdd);
            }
            // Restores the connection saved before ReplaceConnectCpu on every path past the
            // support check that did not already return.
            pIRedundantCtrl.SetConnectionData(ref ConnectData);
            return bRet;
        }

        /// <summary>
        /// Analysis of event history data
        /// </summary>
        /// <param name="bData"></param>
        /// <param name="iDispLast"></param>
        /// <returns></returns>
        public bool AnalysisEventHistoryData(byte[] bData, int iDispLast)
        {
            bool bRet = true;

            // False means the read is still open and fewer events have been counted than the page
            // end needs; UpdataEventHistoryData then waits and fetches again.
            if ((m_lpiPcCommOpe != null) && ((m_uiEventNum) < (uint)iDispLast))
            {
                bRet = false;
            }

            // Analysis is capped at one page: 30000 counted events analyse 25000, while 120 events
            // analyse 120.
            int iDispNumTmp = 0;
            if((m_iDispNum) < (int)m_uiEventNum)
            { 
                iDispNumTmp = m_iDispNum;
            }
            else
            { 
                iDispNumTmp = (int)m_uiEventNum;
            }

            // The analyser replaces m_stDispEventData with freshly parsed entries each time,
            // interpreting the bytes according to m_EventHistoryFileType.
            m_UtilityAnalyser.AnalysisEventHistoryData(bData, iDispNumTmp, m_EventHistoryFileType, out m_stDispEventData);

            return bRet;
        }



        /// <summary>
        /// Error information acquisition method
        /// </summary>
        /// <param name="iErrorCode"></param>
        /// <param name="stErrorInfo"></param>
        /// <returns></returns>
        public bool GetErrorInfo(int iErrorCode, stDispEventData stEventData, ref ST_ERROR_INFO stErrorInfo, bool bJumpNeedFlag = false)
        {
            // iErrorCode is not used; the texts come from the analyser, based on the event entry
            // and on whether jump data is wanted.
            return m_UtilityAnalyser.GetErrorInfo(stEventData, ref stErrorInfo, bJumpNeedFlag);
        }


        /// <summary>
        /// Acquisition of profile storage directory of currently opened project.
        /// </summary>
        /// <param name="szUnitName"></param>
        /// <param name="szProfilePath"></param>
        /// <returns></returns>
        public bool GetProfilePath(string szUnitName, ref string szProfilePath)
        {
            string szInstallPath = "";          //Install path
            string szFileName = "";             //Short file name
            string szCodePageStr = "";          //Code name

            bool bRet = true;

            // The path is install path + "Recipe\ProfileData\" + unit name + code page string. If
            // GetCodePageString fails, szProfilePath is left unchanged and false is returned.
            szInstallPath = GetInstallPath();
            bRet = GetCodePageString(ref szCodePageStr);
            if (bRet)
            {
                szFileName = szUnitName + szCodePageStr;
                szProfilePath = szInstallPath + m_szProfilePath + szFileName; 
            }
            return bRet;
        }

        /// <summary>
        /// Acquisition of error detailed information
        /// </summary>
        /// <param name="iErrorCode"></param>
        /// <param name="stErrorInfo"></param>
        /// <returns></returns>
        public bool GetErrorDetailInfo(int iErrorCode, ref ST_ERROR_INFO stErrorInfo)
        {
            bool bRet = true;

            bRet = false;

            return bRet;
        }

        /// <summary>
        /// Profile update area
        /// </summary>
        /// <returns></returns>
        public bool UpdatedispData()
        {
            return true;
        }

        /// <summary>
        /// Profile  extraction region
        /// </summary>
        /// <returns></returns>
        public bool GetdispData()
        {
            return true;
        }

        /// <summary>
        /// Acquisition of a registry value
        /// </summary>
        /// <param name="lpSubKey"></param>
        /// <param name="lpValueName"></param>
        /// <param name="lpData"></param>
        /// <returns></returns>
        public bool GetRegValue(string lpSubKey, string lpValueName, ref long lpData)
        {
            // Null key or value names return false without touching the registry, and a key absent
            // from HKEY_CURRENT_USER also returns false.
            if ((lpSubKey == null) || (lpValueName == null))
            {
                return (false);
            }

            bool bRet = false;
            RegistryKey hCur = null;

            try
            {
                hCur = Registry.CurrentUser.OpenSubKey(lpSubKey);
                if (hCur == null) return (bRet);
                object o = hCur.GetValue(lpValueName);
                // The value is unboxed as Int64, so only a 64-bit value converts. Any other stored
                // type, or an absent value, throws from the cast and the exception leaves the
                // method, while the finally block still closes the key.
                Int64 lValue = (Int64)o;
                lpData = lValue;
                bRet = true;
            }
            finally
            {
                if (hCur != null) { hCur.Close(); }
            }
            return (bRet);
        }
        
        /// <summary>
        /// Creation of CSV file
        /// </summary>
        /// <param name="szPath"></param>
        /// <returns></returns>
        public bool CreateCSVFile(string szPath)
        {

            //Show the progress dialog while creating the file
            Progres Dialog = new Progres();
            string szText = EventHistoryMessage.Instance.GetString(GXW3StringID.IDS_OPT_CHILD_DIALOG_EVENTHISTORY_MSG20);
            string szMessage = EventHistoryMessage.Instance.GetString(GXW3StringID.IDS_OPT_CHILD_DIALOG_EVENTHISTORY_MSG21);
            string szImage = "";
            // The progress image text depends on EVENTPRFDISP support: DETAIL_17 when it equals 1,
            // DETAIL_16 otherwise.
            int iEventProfile = GetSupportInfo((ulong)HardwareInfoDocID.UNIT_HISTORY, (ulong)DUNIT_HISTORY_FUNCTION_ID.EVENTPRFDISP);
            if (EVEN2_SUPPRT_VERSION == iEventProfile)
            { 
                szImage = EventHistoryMessage.Instance.GetString(GXW3StringID.IDS_OPT_CHILD_EVENTHISTORY_DETAIL_17);
            }
            else
            {
                szImage = EventHistoryMessage.Instance.GetString(GXW3StringID.IDS_OPT_CHILD_EVENTHISTORY_DETAIL_16);
            }
            Dialog.Initialize(this, szText, szMessage, szImage);
            // The active window is used both for its rectangle and for the owner wrapper created
            // from it.
            IntPtr hWnd = GetActiveWindow();
            OwnerWindowWrapper owWrapper = new OwnerWindowWrapper(hWnd);
            RECT rt = new RECT();
            GetWindowRect(hWnd, ref rt);

            Dialog.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            // Centres the dialog over that window. Left 100, right 900 and a 400-wide dialog give
            // 100 + (800 - 400) / 2 = 300; Top uses the heights the same way.
            Dialog.Left = rt.left + (rt.right - rt.left - Dialog.Width) / 2;
            Dialog.Top = rt.top + (rt.bottom - rt.top - Dialog.Height) / 2;

            // The dialog is shown modelessly so it stays visible while its CreateCSVFile runs on
            // this thread, and it is closed once that returns.
            Dialog.Show();
            bool bRet = Dialog.CreateCSVFile(szPath);

                //Close progress dialog here
            Dialog.Close();

            return bRet;
        }

        /// <summary>
        /// CSV file creation processing
        /// </summary>
        /// <param name="szPath"></param>
        /// <returns></returns>
        public bool MakeCSVFile(string szPath)
        {
            bool bRet = true;
            try
            {
                //Overwrite the file in Unicode
                StreamWriter sw = new StreamWriter(szPath, false, Encoding.Unicode);

                //Write the title
                string szTitle = "";
                // This profile value reads EVEN2PRFDISP, unlike CreateCSVFile. The value 1 selects
                // the title, the slot-based location text and, with 2, the nanosecond time format
                // below.
                int iEventProfile = GetSupportInfo((ulong)HardwareInfoDocID.UNIT_HISTORY, (ulong)DUNIT_HISTORY_FUNCTION_ID.EVEN2PRFDISP);
                if (EVEN2_SUPPRT_VERSION == iEventProfile)
                {
                    szTitle = EventHistoryMessage.Instance.GetString(GXW3StringID.IDS_OPT_CHILD_DIALOG_EVENTHISTORY_TITLE_09);
                }
                else if (m_EventHistoryFileType == EventHistoryFileType.Default)
                {
                    szTitle = EventHistoryMessage.Instance.GetString(GXW3StringID.IDS_OPT_CHILD_DIALOG_EVENTHISTORY_TITLE_01);
                }
                else
                {
                    szTitle = EventHistoryMessage.Instance.GetString(GXW3StringID.IDS_OPT_CHILD_DIALOG_EVENTHISTORY_TITLE_11);
                }
                sw.Write(szTitle);

                //Error data group
                int iLoop = 0;
                ST_ERROR_INFO stErrInfo = new ST_ERROR_INFO();
                string szDetail01;
                string szDetail02;
                string szDetail03;
                string szDetail04;
                string szDetail05;
                // Exports every parsed entry in m_stDispEventData (up to one page of 25000), not
                // only the filtered rows on screen.
                for (iLoop = 0; iLoop < m_stDispEventData.Count; iLoop++)
                {
                    szDetail01 = "-";
                    szDetail02 = "-";
                    szDetail03 = "-";
                    szDetail04 = "-";
                    szDetail05 = "-";
                    stErrInfo = new ST_ERROR_INFO();
                    
                    //Detailed information group separated by comma.
                    m_UtilityAnalyser.GetErrorInfo(m_stDispEventData[iLoop], ref stErrInfo, false);
                    // Present detail texts are shortened by ConvertStringToCSV and their line
                    // feeds become spaces so each event stays on one line; absent ones print "-".
                    if (stErrInfo.szDetail01 != null) { szDetail01 = ConvertStringToCSV(stErrInfo.szDetail01); szDetail01 = szDetail01.Replace("\n", " "); }
                    if (stErrInfo.szDetail02 != null) { szDetail02 = ConvertStringToCSV(stErrInfo.szDetail02); szDetail02 = szDetail02.Replace("\n", " "); }
                    if (stErrInfo.szDetail03 != null) { szDetail03 = ConvertStringToCSV(stErrInfo.szDetail03); szDetail03 = szDetail03.Replace("\n", " "); }
                    if (stErrInfo.szDetail04 != null) { szDetail04 = ConvertStringToCSV(stErrInfo.szDetail04); szDetail04 = szDetail04.Replace("\n", " "); }
                    if (stErrInfo.szDetail05 != null) { szDetail05 = ConvertStringToCSV(stErrInfo.szDetail05); szDetail05 = szDetail05.Replace("\n", " "); }
                    

                    //Error code
                    ulong ulerror = 0;
                    // Composite code = event code + category shifted 16 bits: category 1 with code
                    // 0x2400 gives 0x12400, written as ="12400". X5 pads to five hex digits and
                    // the ="..." wrapping keeps leading digits as text.
                    ulerror = m_stDispEventData[iLoop].usEventCode;
                    ulerror += (ulong)(m_stDispEventData[iLoop].bEventType << 16);
                    string szOutline = "-";
                    if (m_stDispEventData[iLoop].szOutline != null)
                    { 
                        //Remove the line feed for outline.
                        szOutline = m_stDispEventData[iLoop].szOutline.Replace("\n", " "); 
                    }
                    string szCode = "=\"" + ulerror.ToString("X5") + "\"";


                    //Event classification
                    string szType = "";
                    // Categories 0, 1 and 2 map to fixed list texts. Category 255 also replaces
                    // the outline with "-" and the code with a fixed text; any other category
                    // prints an empty type field.
                    if (m_stDispEventData[iLoop].bEventType == 0)
                    { 
                        szType = EventHistoryMessage.Instance.GetString(GXW3StringID.IDS_OPT_CHILD_EVENTHISTORY_LIST_05); 
                    }
                    else if (1 == m_stDispEventData[iLoop].bEventType)
                    { 
                        szType = EventHistoryMessage.Instance.GetString(GXW3StringID.IDS_OPT_CHILD_EVENTHISTORY_LIST_04); 
                    }
                    else if (2 == m_stDispEventData[iLoop].bEventType)
                    {
                        szType = EventHistoryMessage.Instance.GetString(GXW3StringID.IDS_OPT_CHILD_EVENTHISTORY_LIST_03); 
                    }
                    else if (255 == m_stDispEventData[iLoop].bEventType)
                    {
                        szType = EventHistoryMessage.Instance.GetString(GXW3StringID.IDS_OPT_CHILD_EVENTHISTORY_LIST_10);
                        szOutline = "-";
                        szCode = EventHistoryMessage.Instance.GetString(GXW3StringID.IDS_OPT_CHILD_EVENTHISTORY_LIST_16);
                    }

                    string szLocation = "";
                    //No I/O number
                    if (m_stDispEventData[iLoop].usIONo != 0xfff0)
                    {
                        if (EVEN2_SUPPRT_VERSION == iEventProfile)
                        {
                            szLocation = GetUnitPositionNo(m_stDispEventData[iLoop].bSlotNo); 
                        }
                        else
                        {
                            szLocation = "=\"" + m_stDispEventData[iLoop].usIONo.ToString("X4") + "\"";
                        }
                    }
                    else
                    { 
                        szLocation = "-"; 
                    }

                    string szCause = "-";
                    if (m_stDispEventData[iLoop].szCause != null)
                    { 
                        //Line feed removal.
                        szCause = m_stDispEventData[iLoop].szCause.Replace("\n", " "); 
                    }
                    string szCountermeasure = "-";
                    if (m_stDispEventData[iLoop].szSolution != null)
                    { 
                        //Remove line feed.
                        szCountermeasure = m_stDispEventData[iLoop].szSolution.Replace("\n", " "); 
                    }
                    string szCpu = "-";
                    if (m_stDispEventData[iLoop].szUnitName != null)
                    { 
                        szCpu = m_stDispEventData[iLoop].szUnitName; 
                        //Do not perform CPU line break removal.
                    }
                    string szTime = "";
                    // With profile 2 the nanoseconds are padded to nine digits (1234 becomes
                    // 000001234) and appended after the seconds; other profiles show milliseconds
                    // through the fff format.
                    if (2 == iEventProfile)
                    {
                        string szMicrosec = m_stDispEventData[iLoop].lEpocns.ToString();
                        if (9 > szMicrosec.Length)
                        {
                            int i;
                            for (i = 9 - szMicrosec.Length; i > 0; i--)
                            {
                                szMicrosec = "0" + szMicrosec;
                            }
                        }
                        szTime = m_stDispEventData[iLoop].cOccurTime.ToString("yyyy/MM/dd HH:mm:ss") + "." + szMicrosec;
                    }
                    else
                    {
                        szTime = m_stDispEventData[iLoop].cOccurTime.ToString("yyyy/MM/dd HH:mm:ss.fff");
                    }

                    // Default files write 12 fields per row starting with a 1-based row number;
                    // the value-change format adds detail 4 and 5 for 14 fields.
                    if (m_EventHistoryFileType == EventHistoryFileType.Default)
                    {
                        string tmpStr = string.Format("{0:d}\t{1:s}\t{2:s}\t{3:s}\t{4:s}\t{5:s}\t{6:s}\t{7:s}\t{8:s}\t{9:s}\t{10:s}\t{11:s}\n",
                            (iLoop + 1), szTime, szType, szCode, szOutline, szCpu, szLocation, szDetail01, szDetail02, szDetail03, szCause, szCountermeasure);
                        sw.Write(tmpStr);
                    }
                    else
                    {
                        string tmpStr = string.Format("{0:d}\t{1:s}\t{2:s}\t{3:s}\t{4:s}\t{5:s}\t{6:s}\t{7:s}\t{8:s}\t{9:s}\t{10:s}\t{11:s}\t{12:s}\t{13:s}\n",
                            (iLoop + 1), szTime, szType, szCode, szOutline, szCpu, szLocation, szDetail01, szDetail02, szDetail03, szDetail04, szDetail05, szCause, szCountermeasure);
                        sw.Write(tmpStr);
                    }
                }
                sw.Close();
            }
            catch (System.Exception)
            {
                // Any exception while opening or writing shows MSG6 and returns false.
                MessageBox.Show(EventHistoryMessage.Instance.GetString(GXW3StringID.IDS_OPT_CHILD_DIALOG_EVENTHISTORY_MSG6),
                                EventHistoryMessage.Instance.GetString(GXW3StringID.IDS_OPT_CHILD_DIALOG_EVENTHISTORY_CAPTION), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return bRet;
        }

        public bool UpdateEventHistoryDisp()
        {
            bool bRet = true;

            // Checks the CPU and project first and reads only if they match. GetEventHistoryData
            // runs the same check again through InitializeDNavi.
            bRet = CheckConnect();
            if (bRet)
            {
                bRet = GetEventHistoryData();
            }
            return bRet;
        }

        public bool Jump(stProfileJumpInfo stJumpInfo, UInt16 usEventStatus)
        {
            IHWInfoProvider wHWProvider;
            ServiceProvider wProvider = new ServiceProvider();
            wProvider.ProvideService<IHWInfoProvider>(out wHWProvider);
            // ERRORHISJUMP support 1 enables the detailed message that lists matching program
            // files when the jump string cannot be built.
            int wSupport = wHWProvider.GetSupportInfo((ulong)HardwareInfoDocID.UNIT_HISTORY, (ulong)DUNIT_HISTORY_FUNCTION_ID.ERRORHISJUMP);
            bool bRet = true;

            string szJump = null;
            szJump = MakeJumpInfo(stJumpInfo, usEventStatus);
            if (string.IsNullOrEmpty(szJump))
            {
                if (EVEN2_SUPPRT_VERSION == wSupport)
                {
                    string szErrMessage = "";
                    // More than one match: the message lists up to five names from
                    // m_szMatchFileNameFXV, and MSG25 adds the remainder, so 8 matches add a count
                    // of 3. The match state is reset afterwards so the next jump starts clean.
                    if (1 < m_iMatchCountFXV)
                    {
                        szErrMessage = EventHistoryMessage.Instance.GetString(GXW3StringID.IDS_OPT_CHILD_DIALOG_EVENTHISTORY_MSG24);
                        szErrMessage += m_szMatchFileNameFXV;
                        if (FILENAMECNT_FXV < m_iMatchCountFXV)
                        {
                            string szErrForm = EventHistoryMessage.Instance.GetString(GXW3StringID.IDS_OPT_CHILD_DIALOG_EVENTHISTORY_MSG25);
                            szErrMessage += string.Format(szErrForm, m_iMatchCountFXV - FILENAMECNT_FXV);
                        }
                        MessageBox.Show(szErrMessage,
                            EventHistoryMessage.Instance.GetString(GXW3StringID.IDS_OPT_CHILD_DIALOG_EVENTHISTORY_CAPTION),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                        m_iMatchCountFXV = 0;
                        m_szMatchFileNameFXV = "";
                        return false;
                    }
                }
                // For every other empty jump string the generic MSG26 is shown, and false is
                // returned.
                MessageBox.Show(EventHistoryMessage.Instance.GetString(GXW3StringID.IDS_OPT_CHILD_DIALOG_EVENTHISTORY_MSG26),
                    EventHistoryMessage.Instance.GetString(GXW3StringID.IDS_OPT_CHILD_DIALOG_EVENTHISTORY_CAPTION),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return false;
            }

            IJumpAction pJumpAction = null;
            ServiceProvider provider = new ServiceProvider();
            provider.ProvideService<IJumpAction>(out pJumpAction);
            // The jump is handed to IJumpAction only when that service is available; true is
            // returned either way.
            if (pJumpAction != null)
            {
                pJumpAction.Jump(szJump);
            }
            return bRet;
        }

        /// <summary>
        /// Jump information creation processing
        /// </summary>
        /// <param name="stJumpInfo"></param>
        /// <param name="usEventStatus"></param>
        /// <returns></returns>
        public string MakeJumpInfo(stProfileJumpInfo stJumpInfo, UInt16 usEventStatus)
        {
            string szJump = "";
            // Program jumps need a step number of 0 or more and a file name, and parameter jumps
            // need a parameter ID of 0 or more and at least one target number. Otherwise the
            // result is empty, which Jump reports as an error.
            if((0 <= stJumpInfo.iStepNo) && (stJumpInfo.szFileName != null))
            { 
                //program.
                szJump = MakeJumpInfoForProg(stJumpInfo, usEventStatus);
            }
            else if((0 <= stJumpInfo.iParamID) && (0 < stJumpInfo.iParamTargetNoCount))
            { 
                //parameter
                szJump = MakeJumpInfoForParam(stJumpInfo, usEventStatus); 
            }
            return szJump;
        }

        /// <summary>
        /// Jump Information creation processing (parameter)
        /// </summary>
        /// <param name="stJumpInfo"></param>
        /// <param name="usEventStatus"></param>
        /// <returns></returns>
        private string MakeJumpInfoForParam(stProfileJumpInfo stJumpInfo, UInt16 usEventStatus)
        {
            string szErrType = "";
            string szJump = "";
            using (EntityProvider entityProvider = new EntityProvider())
            {
            IRoot project = entityProvider.FindRoot("Project");
            if (null == project) return szJump;

            // The three conversion tables are loaded together whenever any of them is empty; if
            // loading fails the jump string stays empty.
            if ((0 == m_stCPUParamJumpConvList.Count()) || 0 == m_stSystemParamJumpConvList.Count() || 0 == m_stUnitParamJumpConvList.Count())
            {
                IParameterData param;
                ServiceProvider provider = new ServiceProvider();
                provider.ProvideService<IParameterData>(out param);
                if(!param.GetParameterJumpTbl(out m_stCPUParamJumpConvList, out m_stSystemParamJumpConvList, out m_stUnitParamJumpConvList)) return szJump;
            }


            //CPU parameters
            if (((12288 <= stJumpInfo.iParamID) && (stJumpInfo.iParamID <= 16128))
            || ((20480 <= stJumpInfo.iParamID) && (stJumpInfo.iParamID <= 20735))
            || ((23040 <= stJumpInfo.iParamID) && (stJumpInfo.iParamID <= 24320))
            || ((27648 <= stJumpInfo.iParamID) && (stJumpInfo.iParamID <= 27903))
            || ((27904 <= stJumpInfo.iParamID) && (stJumpInfo.iParamID <= 28159)))
            {
                IElement[] OwnCpuFolder = project.FindDescendants(ProjectTypes.ParameterOwnCpuInfo);
                if (null == OwnCpuFolder) return szJump;
                if (Enumerable.Count(OwnCpuFolder) == 0) return szJump;
                IElement[] parameterCpu = OwnCpuFolder[0].FindChildren(ProjectTypes.ParameterCpuInfo);
                if (null == parameterCpu) return szJump;
                if (Enumerable.Count(parameterCpu) == 0) return szJump;
                szJump = MakeJumpInfoForParamDetail(m_stCPUParamJumpConvList, OwnCpuFolder[0].ElemId, parameterCpu[0].ElemId, stJumpInfo.iParamID, stJumpInfo.iParamTargetNoList[0], stJumpInfo);
                // The error type suffix ("\tT=Warning" or "\tT=Error") is added only when a jump
                // string was produced.
                GetJumpInfoErrorType(usEventStatus, ref szErrType);
                if (!string.IsNullOrEmpty(szJump))
                {
                    szJump += szErrType;
                }
            }
            //System parameters
            else if ((256 <= stJumpInfo.iParamID) && (stJumpInfo.iParamID <= 2304))
            {
                IElement[] folder = project.FindDescendants(ProjectTypes.ParameterSystemFolder);
                if (null == folder) return szJump;
                if (Enumerable.Count(folder) == 0) return szJump;
                IElement[] parameterCpu = folder[0].FindChildren(ProjectTypes.ParameterCpuInfo);
                if (null == parameterCpu) return szJump;
                if (Enumerable.Count(parameterCpu) == 0) return szJump;
                szJump = MakeJumpInfoForParamDetail(m_stSystemParamJumpConvList, folder[0].ElemId, parameterCpu[0].ElemId, stJumpInfo.iParamID, stJumpInfo.iParamTargetNoList[0], stJumpInfo);
                GetJumpInfoErrorType(usEventStatus, ref szErrType);
                if (!string.IsNullOrEmpty(szJump))
                {
                    szJump += szErrType;
                }
            }
            //Unit parameter
            else if (((28672 <= stJumpInfo.iParamID) && (stJumpInfo.iParamID <= 32512))
                || ((40960 <= stJumpInfo.iParamID) && (stJumpInfo.iParamID <= 44800)))
            {
                IElement[] ethernetBuildInCPU = null;
                string szErrType2 = "";

                // I/O 0x3E00 to 0x3E30 in steps of 0x10 means the CPU built-in Ethernet port. The
                // first port element is used with child ID 0.
                if((0x3E00 == stJumpInfo.iIO) || (0x3E10 == stJumpInfo.iIO) || (0x3E20 == stJumpInfo.iIO) || (0x3E30 == stJumpInfo.iIO))
                {
                    ethernetBuildInCPU = project.FindDescendants(ProjectTypes.ParameterEthernetPort);
                    if (null == ethernetBuildInCPU) return szJump;
                    if (Enumerable.Count(ethernetBuildInCPU) == 0) return szJump;
                    szJump = MakeJumpInfoForParamDetail(m_stUnitParamJumpConvList, ethernetBuildInCPU[0].ElemId, 0, stJumpInfo.iParamID, stJumpInfo.iParamTargetNoList[0], stJumpInfo);
                    GetJumpInfoErrorType(usEventStatus, ref szErrType2);
                    if (!string.IsNullOrEmpty(szJump))
                    {
                        szJump += szErrType2;
                    }
                }
                else
                {
                    // Network, simple motion, motion and PC network folders are searched together;
                    // a null result for any of them ends the search with an empty string.
                    IElement[] eNetH         = project.FindDescendants(ProjectTypes.ParameterNetworkFolder);
                    if (null == eNetH) return szJump;
                    IElement[] eSimpleMotion = project.FindDescendants(ProjectTypes.SimpleMotionUnitModuleFolder);
                    if (null == eSimpleMotion) return szJump;
                    IElement[] eMotion = project.FindDescendants(ProjectTypes.MotionUnitModuleFolder);
                    if (null == eMotion) return szJump;

                    //PC network parameter folder.
                    IElement[] PCNetworkParamFolder = project.FindDescendants(ProjectTypes.PcUnitParameterNetworkFolder);
                    if (null == PCNetworkParamFolder) return szJump;

                    // The four arrays are concatenated in that order, so an earlier folder kind
                    // wins when several units match.
                    IElement[] elementFolder = new IElement[eNetH.Length + eSimpleMotion.Length + eMotion.Length + PCNetworkParamFolder.Length];
                    eNetH.CopyTo(elementFolder, 0);
                    eSimpleMotion.CopyTo(elementFolder, eNetH.Length);
                    eMotion.CopyTo(elementFolder, eNetH.Length + eSimpleMotion.Length);
                    PCNetworkParamFolder.CopyTo(elementFolder, eNetH.Length + eSimpleMotion.Length + eMotion.Length);

                    if (Enumerable.Count(elementFolder) == 0) return szJump;
                    IParameterMELSECNETUnitInfo paramUnitNetH = null;
                    byte wPortNo = 1;

                    foreach (IElement eParent in elementFolder)
                    {
                        IElement[] eChildren = eParent.FindChildren(ProjectTypes.ParameterMELSECNETUnitInfo);
                        if (null == eChildren) return szJump;

                        foreach (IElement e in eChildren)
                        {
                            if (e is IParameterMELSECNETUnitInfo)
                            {
                                IParameterMELSECNETUnitInfo paramUnit = (IParameterMELSECNETUnitInfo)e;
                                if (null == stJumpInfo.iParamTargetNoList)
                                {
                                    break;
                                }
                                // A first target number of 1000 or more selects port 2. A unit
                                // matches when its I/O equals the event's and its port equals the
                                // selected one or is 0.
                                if (1000 <= stJumpInfo.iParamTargetNoList[0])
                                {
                                    wPortNo = 2;
                                }
                                byte tmpPortNo = paramUnit.GetPortNo();
                                uint tmpIO = paramUnit.GetIONo();
                                if ((stJumpInfo.iIO == tmpIO) && ((tmpPortNo == wPortNo) || (tmpPortNo == 0)))
                                {
                                    paramUnitNetH = (IParameterMELSECNETUnitInfo)e;
                                    break;
                                }                            
                            }
                        }
                    }
                    if (null != paramUnitNetH)
                    {
                        int iGetItemIndex = (int)paramUnitNetH.GetIntParamTreeID();
                        if (2 == wPortNo)
                        {
                            // For port 2 the port offset is removed before the table lookup:
                            // target 1005 becomes 5.
                            stJumpInfo.iParamTargetNoList[0] -= 1000;
                        }
                        szJump = MakeJumpInfoForParamDetail(m_stUnitParamJumpConvList, paramUnitNetH.ElemId, 0, stJumpInfo.iParamID, stJumpInfo.iParamTargetNoList[0], stJumpInfo, paramUnitNetH);
                        string szErrType3 = "";
                        GetJumpInfoErrorType(usEventStatus, ref szErrType3);
                        if (!string.IsNullOrEmpty(szJump))
                        {
                            szJump += szErrType3;
                        }
                    }
                }
            }
            }
            return szJump;
        }

        /// <summary>
        /// Jump Information creation processing (parameter details part)
        /// </summary>
        /// <param name="JumpConvList"></param>
        /// <param name="iParamID"></param>
        /// <param name="iParamTargetNo"></param>
        /// <returns></returns>
        private string MakeJumpInfoForParamDetail(List<ST_PARAM_JUMP_CONV> JumpConvList, ulong ulTargetID, ulong ulChildId, int iParamID, int iParamTargetNo, stProfileJumpInfo stJumpInfo, IElement elem = null)
        {
            // Takes the first conversion entry whose block and target numbers match, adjusts its
            // node and sub indexes, and formats the jump string only when bMatch is set.
            string szJump = "";
            int iGetSubIndex = 0;
            int iGetSub2Index = 0;
            uint uiNodeID = 0;
            bool bMatch = false;
            uint uiRetValue = 0;
            foreach (ST_PARAM_JUMP_CONV stParamJumpConv in JumpConvList)
            {
                if ((stParamJumpConv.iBlockNo == iParamID) && (stParamJumpConv.iTargetNo == iParamTargetNo))
                {
                   uiNodeID = stParamJumpConv.uiNodeID;
                   // Entries with a sub-info position greater than 0 get their sub indexes, and
                   // sometimes the node ID, from the event's target number list.
                   if ((0 < stParamJumpConv.iSubInfoIndex) || (0 < stParamJumpConv.iSubInfo2Index))
                   {
                       MakeJumpInfoParamSubInfo(stParamJumpConv.iSubInfoIndex, stParamJumpConv.iSubInfo2Index, stJumpInfo, ref iGetSubIndex, ref iGetSub2Index, ref uiNodeID);
                   }
                   // Only network unit lookups pass an element. For those, the node is probed with
                   // GetParameterData: result 0 or 12, or block 29952, accepts the entry.
                   if (null != elem)
                   {
                       IParameterInfo info = null;
                       if (elem is IParameterInfo)
                       {
                           info = (IParameterInfo)elem;                            //Type conversion
                           IGCParam_IntermediateParam iGcPrtParam = null;
                           uiRetValue = info.GetParameterData(uiNodeID, iGcPrtParam);       //Get data.
                           if ((0 == uiRetValue) || (12 == uiRetValue) || (29952 == stParamJumpConv.iBlockNo))
                           {
                               bMatch = true;
                               break;
                           } 
                           else if (NID.MNET_StationKind != uiNodeID)
                           {
                               break;
                           }
                           CGCParam_IntermediateParam_UInteger iGcPrtParamUint = new CGCParam_IntermediateParam_UInteger();
                           uiRetValue = info.GetParameterData(uiNodeID, iGcPrtParamUint);       //Get data.
                           if (0 == uiRetValue)
                           {
                               bMatch = true;                    
                               break;
                           } 
                           uiNodeID = NID.ENET_OwnNode_Setting;
                           uiRetValue = info.GetParameterData(uiNodeID, iGcPrtParamUint);       //Get data.
                           if(0 != uiRetValue)     
                           {
                               break;
                           }
                           bMatch = true;
                           break;
                       }                   
                   }
                   // Without an element, or an element that is not IParameterInfo, the first
                   // matching entry is accepted.
                   bMatch = true;
                   break;
                }
            }
            if (bMatch)
            {
                // Target 100, child 200, node 5, sub 0, sub2 1 give
                // "ID=100\tPI=ChildElementID=200,NodeID=5,SubInfo=0,SubInfo2=1".
                szJump = "ID=" + ulTargetID + "\tPI=ChildElementID=" + ulChildId + "," + "NodeID=" + uiNodeID
                    + "," + "SubInfo=" + iGetSubIndex + "," + "SubInfo2=" + iGetSub2Index;
            }
            return szJump;
        }
        
        /// <summary>
        /// Detailed information part processing of parameter
        /// </summary>
        /// <param name="iSubIndex"></param>
        /// <param name="iSub2Index"></param>
        /// <param name="stJumpInfo"></param>
        /// <param name="iGetSubIndex"></param>
        /// <param name="iGetSub2Index"></param>
        /// <returns></returns>
        private bool MakeJumpInfoParamSubInfo(int iSubIndex, int iSub2Index, stProfileJumpInfo stJumpInfo, ref int iGetSubIndex, ref int iGetSub2Index, ref uint uiNodeID)    
        {
            // iSubIndex and iSub2Index are positions in the event's target number list, taken from
            // the conversion table. A position beyond the list length throws, and the method
            // always returns true.
            bool bRet = true;

            // For 29697 and 29728 a nonzero target n becomes sub index n - 1, so 3 gives 2; a
            // second target of 0 to 3 gives sub2 0, and any other value gives 1.
            if (29697 == stJumpInfo.iParamID || 29728 == stJumpInfo.iParamID)
            {
                if (0 != stJumpInfo.iParamTargetNoList[iSubIndex])
                {
                    iGetSubIndex = stJumpInfo.iParamTargetNoList[iSubIndex] - 1;

                }
                if (0 == stJumpInfo.iParamTargetNoList[iSub2Index] || 1 == stJumpInfo.iParamTargetNoList[iSub2Index]
                    || 2 == stJumpInfo.iParamTargetNoList[iSub2Index] || 3 == stJumpInfo.iParamTargetNoList[iSub2Index])
                {
                    iGetSub2Index = 0;
                }
                else
                {
                    iGetSub2Index = 1;
                }            
            }
            else if (31248 == stJumpInfo.iParamID)
            {
                if (0 != stJumpInfo.iParamTargetNoList[iSubIndex])
                {
                    iGetSubIndex = stJumpInfo.iParamTargetNoList[iSubIndex] - 1;
                }
                // For 31248 with first target 2: values 1 to 3 map to themselves, 4 to 7 map to 4,
                // and 8 to 12 map to 6, 21, 22, 23 and 24.
                if (2 == stJumpInfo.iParamTargetNoList[0])
                {
                    if (1 == stJumpInfo.iParamTargetNoList[iSub2Index]
                        || 2 == stJumpInfo.iParamTargetNoList[iSub2Index]
                        || 3 == stJumpInfo.iParamTargetNoList[iSub2Index])
                    {
                        iGetSub2Index = stJumpInfo.iParamTargetNoList[iSub2Index];
                    }
                    else if (4 == stJumpInfo.iParamTargetNoList[iSub2Index] || 5 == stJumpInfo.iParamTargetNoList[iSub2Index]
                        || 6 == stJumpInfo.iParamTargetNoList[iSub2Index] || 7 == stJumpInfo.iParamTargetNoList[iSub2Index])
                    {
                        iGetSub2Index = 4;
                    }
                    else if (8 == stJumpInfo.iParamTargetNoList[iSub2Index])
                    {
                        iGetSub2Index = 6;
                    }
                    else if (9 == stJumpInfo.iParamTargetNoList[iSub2Index])
                    {
                        iGetSub2Index = 21;
                    }
                    else if (10 == stJumpInfo.iParamTargetNoList[iSub2Index])
                    {
                        iGetSub2Index = 22;
                    }
                    else if (11 == stJumpInfo.iParamTargetNoList[iSub2Index])
                    {
                        iGetSub2Index = 23;        
                    }
                    else if (12 == stJumpInfo.iParamTargetNoList[iSub2Index])
                    {
                        iGetSub2Index = 24;
                    }
                }
                // With first target 3 the three pairs are tested independently, each assigning
                // only for its own values: 0/1 give 7/14, 2/3 give 11/18, 4/5 give 8/15.
                if (3 == stJumpInfo.iParamTargetNoList[0])
                {
                    if (0 == stJumpInfo.iParamTargetNoList[iSub2Index])
                    {
                        iGetSub2Index = 7;
                    }
                    else if (1 == stJumpInfo.iParamTargetNoList[iSub2Index])
                    {
                        iGetSub2Index = 14;
                    }
                    
                    if (2 == stJumpInfo.iParamTargetNoList[iSub2Index])
                    {
                        iGetSub2Index = 11;
                    }
                    else if (3 == stJumpInfo.iParamTargetNoList[iSub2Index])
                    {
                        iGetSub2Index = 18;
                    }

                    if (4 == stJumpInfo.iParamTargetNoList[iSub2Index])
                    {
                        iGetSub2Index = 8;
                    }
                    else if (5 == stJumpInfo.iParamTargetNoList[iSub2Index])
                    {
                        iGetSub2Index = 15;
                    }
                }
            }
            else if (29952 == stJumpInfo.iParamID)
            {
                // For 29952 the sub index is always target - 1, even for target 0, which gives -1;
                // second targets 1 to 4 give sub2 0, others 1.
                iGetSubIndex = stJumpInfo.iParamTargetNoList[iSubIndex] - 1;
                if (1 <= stJumpInfo.iParamTargetNoList[iSub2Index] && 4 >= stJumpInfo.iParamTargetNoList[iSub2Index])
                {
                    iGetSub2Index = 0;
                }
                else
                {
                    iGetSub2Index = 1;
                }
            }
            else if (13312 == stJumpInfo.iParamID)
            {
                // For 13312 the second target picks the capacity node: 1 and 4 device, 2 label, 3
                // latch label, 5 file store. Other values keep the table's node.
                switch (stJumpInfo.iParamTargetNoList[1])
                {
                    case 1:
                    case 4:
                        uiNodeID = NID.PCDev_Device_Capa;
                        break;
                    case 2:
                        uiNodeID = NID.PCDev_Label_Capa;
                        break;
                    case 3:
                        uiNodeID = NID.PCDev_LatchLabel_Capa;
                        break;
                    case 5:
                        uiNodeID = NID.PCDev_FileStore_Capa;
                        break;
                    default:
                        break;
                }
            }
            else if (13327 == stJumpInfo.iParamID)
            {
                // 13327 always jumps to the write prohibition list with sub index 16 and sub2 0.
                uiNodeID = NID.DevWriteProhibitionList;
                iGetSubIndex = 16;
                iGetSub2Index = 0;
            }
            else if (41185 == stJumpInfo.iParamID)
            {
                if (0 != stJumpInfo.iParamTargetNoList[iSubIndex])
                {
                    iGetSubIndex = stJumpInfo.iParamTargetNoList[iSubIndex] - 1;
                }
                // 41185 follows the 31248 mapping shifted by one: 4 to 8 give 4, and 9 to 13 give
                // 6, 21, 22, 23 and 24.
                if (2 == stJumpInfo.iParamTargetNoList[0])
                {
                    if (1 == stJumpInfo.iParamTargetNoList[iSub2Index]
                        || 2 == stJumpInfo.iParamTargetNoList[iSub2Index]
                        || 3 == stJumpInfo.iParamTargetNoList[iSub2Index])
                    {
                        iGetSub2Index = stJumpInfo.iParamTargetNoList[iSub2Index];
                    }
                    else if (4 == stJumpInfo.iParamTargetNoList[iSub2Index] || 5 == stJumpInfo.iParamTargetNoList[iSub2Index]
                        || 6 == stJumpInfo.iParamTargetNoList[iSub2Index] || 7 == stJumpInfo.iParamTargetNoList[iSub2Index] || 8 == stJumpInfo.iParamTargetNoList[iSub2Index])
                    {
                        iGetSub2Index = 4;
                    }
                    else if (9 == stJumpInfo.iParamTargetNoList[iSub2Index])
                    {
                        iGetSub2Index = 6;
                    }
                    else if (10 == stJumpInfo.iParamTargetNoList[iSub2Index])
                    {
                        iGetSub2Index = 21;
                    }
                    else if (11 == stJumpInfo.iParamTargetNoList[iSub2Index])
                    {
                        iGetSub2Index = 22;
                    }
                    else if (12 == stJumpInfo.iParamTargetNoList[iSub2Index])
                    {
                        iGetSub2Index = 23;
                    }
                    else if (13 == stJumpInfo.iParamTargetNoList[iSub2Index])
                    {
                        iGetSub2Index = 24;
                    }
                }
                if (3 == stJumpInfo.iParamTargetNoList[0])
                {
                    if (0 == stJumpInfo.iParamTargetNoList[iSub2Index])
                    {
                        iGetSub2Index = 7;
                    }
                    else if (1 == stJumpInfo.iParamTargetNoList[iSub2Index])
                    {
                        iGetSub2Index = 14;
                    }

                    if (2 == stJumpInfo.iParamTargetNoList[iSub2Index])
                    {
                        iGetSub2Index = 11;
                    }
                    else if (3 == stJumpInfo.iParamTargetNoList[iSub2Index])
                    {
                        iGetSub2Index = 18;
                    }

                    if (4 == stJumpInfo.iParamTargetNoList[iSub2Index])
                    {
                        iGetSub2Index = 8;
                    }
                    else if (5 == stJumpInfo.iParamTargetNoList[iSub2Index])
                    {
                        iGetSub2Index = 15;
                    }
                }
            }
            else if (13574 == stJumpInfo.iParamID)
            {
                // For 13574 the second target chooses between the run-prevent availability node
                // (1) and the allowed time node (2).
                switch (stJumpInfo.iParamTargetNoList[1])
                {
                    case 1:
                        uiNodeID = NID.PCRas_RnSFOpeMode_RunPrevent_Availability;
                        break;
                    case 2:
                        uiNodeID = NID.PCRas_RnSFOpeMode_RunPrevent_AllowedTime;
                        break;
                    default:
                        break;
                }
            }
            else if (23040 == stJumpInfo.iParamID)
            {
                // For 23040 the second target picks the safety device (1), safety label (2),
                // shared label (6) or safety device/label (4 and 7) capacity node.
                switch (stJumpInfo.iParamTargetNoList[1])
                {
                    case 1:
                        uiNodeID = NID.PCDev_SafetyDevice_Capa;
                        break;
                    case 2:
                        uiNodeID = NID.PCDev_SafetyLabel_Capa;
                        break;
                    case 6:
                        uiNodeID = NID.PCDev_SharedLabel_Capa;
                        break;
                    case 4:
                    case 7:
                        uiNodeID = NID.PCDev_SafetyDeviceLabel_Capa;
                        break;
                    default:
                        break;
                }
            }
            else if (40979 == stJumpInfo.iParamID)
            {
                int iIndex = stJumpInfo.iParamTargetNoList[iSubIndex];
                int iParamNo3 = stJumpInfo.iParamTargetNoList[iSub2Index];
                // Index 1 to 8 and third number 1 to 5 select one of eight gateway entries: 1 to 3
                // the IP address node, 4 and 5 the sub address node. For example index 3 with
                // number 4 gives SubAddr_3.
                List<stNodeMatch> matchTable = new List<stNodeMatch>()
                {
                    new stNodeMatch(1, 1, NID.ENET_Gateway_RouterInfo_IPAddr_1),
                    new stNodeMatch(1, 2, NID.ENET_Gateway_RouterInfo_IPAddr_1),
                    new stNodeMatch(1, 3, NID.ENET_Gateway_RouterInfo_IPAddr_1),
                    new stNodeMatch(1, 4, NID.ENET_Gateway_RouterInfo_SubAddr_1),
                    new stNodeMatch(1, 5, NID.ENET_Gateway_RouterInfo_SubAddr_1),
                    new stNodeMatch(2, 1, NID.ENET_Gateway_RouterInfo_IPAddr_2),
                    new stNodeMatch(2, 2, NID.ENET_Gateway_RouterInfo_IPAddr_2),
                    new stNodeMatch(2, 3, NID.ENET_Gateway_RouterInfo_IPAddr_2),
                    new stNodeMatch(2, 4, NID.ENET_Gateway_RouterInfo_SubAddr_2),
                    new stNodeMatch(2, 5, NID.ENET_Gateway_RouterInfo_SubAddr_2),
                    new stNodeMatch(3, 1, NID.ENET_Gateway_RouterInfo_IPAddr_3),
                    new stNodeMatch(3, 2, NID.ENET_Gateway_RouterInfo_IPAddr_3),
                    new stNodeMatch(3, 3, NID.ENET_Gateway_RouterInfo_IPAddr_3),
                    new stNodeMatch(3, 4, NID.ENET_Gateway_RouterInfo_SubAddr_3),
                    new stNodeMatch(3, 5, NID.ENET_Gateway_RouterInfo_SubAddr_3),
                    new stNodeMatch(4, 1, NID.ENET_Gateway_RouterInfo_IPAddr_4),
                    new stNodeMatch(4, 2, NID.ENET_Gateway_RouterInfo_IPAddr_4),
                    new stNodeMatch(4, 3, NID.ENET_Gateway_RouterInfo_IPAddr_4),
                    new stNodeMatch(4, 4, NID.ENET_Gateway_RouterInfo_SubAddr_4),
                    new stNodeMatch(4, 5, NID.ENET_Gateway_RouterInfo_SubAddr_4),
                    new stNodeMatch(5, 1, NID.ENET_Gateway_RouterInfo_IPAddr_5),
                    new stNodeMatch(5, 2, NID.ENET_Gateway_RouterInfo_IPAddr_5),
                    new stNodeMatch(5, 3, NID.ENET_Gateway_RouterInfo_IPAddr_5),
                    new stNodeMatch(5, 4, NID.ENET_Gateway_RouterInfo_SubAddr_5),
                    new stNodeMatch(5, 5, NID.ENET_Gateway_RouterInfo_SubAddr_5),
                    new stNodeMatch(6, 1, NID.ENET_Gateway_RouterInfo_IPAddr_6),
                    new stNodeMatch(6, 2, NID.ENET_Gateway_RouterInfo_IPAddr_6),
                    new stNodeMatch(6, 3, NID.ENET_Gateway_RouterInfo_IPAddr_6),
                    new stNodeMatch(6, 4, NID.ENET_Gateway_RouterInfo_SubAddr_6),
                    new stNodeMatch(6, 5, NID.ENET_Gateway_RouterInfo_SubAddr_6),
                    new stNodeMatch(7, 1, NID.ENET_Gateway_RouterInfo_IPAddr_7),
                    new stNodeMatch(7, 2, NID.ENET_Gateway_RouterInfo_IPAddr_7),
                    new stNodeMatch(7, 3, NID.ENET_Gateway_RouterInfo_IPAddr_7),
                    new stNodeMatch(7, 4, NID.ENET_Gateway_RouterInfo_SubAddr_7),
                    new stNodeMatch(7, 5, NID.ENET_Gateway_RouterInfo_SubAddr_7),
                    new stNodeMatch(8, 1, NID.ENET_Gateway_RouterInfo_IPAddr_8),
                    new stNodeMatch(8, 2, NID.ENET_Gateway_RouterInfo_IPAddr_8),
                    new stNodeMatch(8, 3, NID.ENET_Gateway_RouterInfo_IPAddr_8),
                    new stNodeMatch(8, 4, NID.ENET_Gateway_RouterInfo_SubAddr_8),
                    new stNodeMatch(8, 5, NID.ENET_Gateway_RouterInfo_SubAddr_8),
                };
                // Without a matching pair uiNodeID keeps the value from the conversion table.
                foreach (var node in matchTable)
                {
                    if ((node.iIndex == iIndex) && (node.iParamNo3 == iParamNo3))
                    {
                        uiNodeID = node.uiNodeID;
                        break;
                    }
                }
            }
            else if (14080 == stJumpInfo.iParamID)
            {
                // 14080: nonzero target n gives sub index n - 1; second target 1 or 3 gives sub2
                // 0, 4 gives 2, 29 gives 3.
                if (0 != stJumpInfo.iParamTargetNoList[iSubIndex])
                {
                    iGetSubIndex = stJumpInfo.iParamTargetNoList[iSubIndex] - 1;
                }
                if (1 == stJumpInfo.iParamTargetNoList[iSub2Index]
                    || 3 == stJumpInfo.iParamTargetNoList[iSub2Index])
                {
                    iGetSub2Index = 0;
                }
                else if (4 == stJumpInfo.iParamTargetNoList[iSub2Index])
                {
                    iGetSub2Index = 2;
                }
                else if (29 == stJumpInfo.iParamTargetNoList[iSub2Index])
                {
                    iGetSub2Index = 3;
                }
            }
            else if (14081 == stJumpInfo.iParamID)
            {
                if (0 != stJumpInfo.iParamTargetNoList[iSubIndex])
                {
                    iGetSubIndex = stJumpInfo.iParamTargetNoList[iSubIndex] - 1;
                }
                if (1 == stJumpInfo.iParamTargetNoList[iSub2Index]
                    || 3 == stJumpInfo.iParamTargetNoList[iSub2Index]
                    || 17 == stJumpInfo.iParamTargetNoList[iSub2Index]
                    || 18 == stJumpInfo.iParamTargetNoList[iSub2Index])
                {
                    iGetSub2Index = 3;
                }
            }
            else if (14082 == stJumpInfo.iParamID)
            {
                if (0 != stJumpInfo.iParamTargetNoList[iSubIndex])
                {
                    iGetSubIndex = stJumpInfo.iParamTargetNoList[iSubIndex] - 1;
                }
                if (1 == stJumpInfo.iParamTargetNoList[iSub2Index]
                    || 2 == stJumpInfo.iParamTargetNoList[iSub2Index]
                    || 3 == stJumpInfo.iParamTargetNoList[iSub2Index])
                {
                    iGetSub2Index = 1;
                }
            }
            else if (14336 == stJumpInfo.iParamID)
            {
                if (0 != stJumpInfo.iParamTargetNoList[iSubIndex])
                {
                    iGetSubIndex = stJumpInfo.iParamTargetNoList[iSubIndex] - 1;
                }
                if (1 == stJumpInfo.iParamTargetNoList[iSub2Index]
                    || 2 == stJumpInfo.iParamTargetNoList[iSub2Index]
                    || 3 == stJumpInfo.iParamTargetNoList[iSub2Index])
                {
                    iGetSub2Index = stJumpInfo.iParamTargetNoList[iSub2Index];
                }
            }
            else if (14849 == stJumpInfo.iParamID)
            {
                if (0 != stJumpInfo.iParamTargetNoList[iSubIndex])
                {
                    // Unlike the other IDs, 14849 uses the target number itself as the sub index,
                    // without subtracting 1.
                    iGetSubIndex = stJumpInfo.iParamTargetNoList[iSubIndex];
                }
                iGetSub2Index = 0;
            }
            else if (14593 == stJumpInfo.iParamID)
            {
                // For 14593 and 14594 the first target picks the node for CPU 2, 3 or 4. A second
                // target from 1 to 32 becomes sub index target - 1 (32 gives 31), and sub2 is
                // always 1.
                if (2 == stJumpInfo.iParamTargetNoList[iSubIndex])
                {
                    uiNodeID = NID.CpuSetting_MultiRefleshDev_END_2;
                }
                else if (3 == stJumpInfo.iParamTargetNoList[iSubIndex])
                {
                    uiNodeID = NID.CpuSetting_MultiRefleshDev_END_3;
                }
                else if (4 == stJumpInfo.iParamTargetNoList[iSubIndex])
                {
                    uiNodeID = NID.CpuSetting_MultiRefleshDev_END_4;
                }
                if (1 <= stJumpInfo.iParamTargetNoList[iSub2Index] && 32 >= stJumpInfo.iParamTargetNoList[iSub2Index])
                {
                    iGetSubIndex = stJumpInfo.iParamTargetNoList[iSub2Index] - 1;
                }
                iGetSub2Index = 1;
            }
            else if (14594 == stJumpInfo.iParamID)
            {
                if (2 == stJumpInfo.iParamTargetNoList[iSubIndex])
                {
                    uiNodeID = NID.CpuSetting_MultiRefleshDev_I45_2;
                }
                else if (3 == stJumpInfo.iParamTargetNoList[iSubIndex])
                {
                    uiNodeID = NID.CpuSetting_MultiRefleshDev_I45_3;
                }
                else if (4 == stJumpInfo.iParamTargetNoList[iSubIndex])
                {
                    uiNodeID = NID.CpuSetting_MultiRefleshDev_I45_4;
                }
                if (1 <= stJumpInfo.iParamTargetNoList[iSub2Index] && 32 >= stJumpInfo.iParamTargetNoList[iSub2Index])
                {
                    iGetSubIndex = stJumpInfo.iParamTargetNoList[iSub2Index] - 1;
                }
                iGetSub2Index = 1;
            }

            // This test sits outside the else-if chain, so it applies whatever ran above: a second
            // target of 4 moves the node ID forward by 3.
            if (13326 == stJumpInfo.iParamID)
            {
                //The first target No. is the offset.
                uiNodeID += (UInt32)(stJumpInfo.iParamTargetNoList[1] - 1);
            }

            return bRet;
        }

        /// <summary>
        /// Check whether the ladder body is displayed with MELSAP-L instructions
        /// </summary>
        /// <param name="ZoomBodyID"></param>
        /// <returns></returns>
        private bool IsMelsapL(ulong ZoomBodyID)
        {
            // Returns true only for a ladder body element whose project SFC option sets the detail
            // ladder display to the MELSAP-L instruction string ID; element 0, other element types
            // or no option give false.
            if (0 == ZoomBodyID) { return false; }
            using (EntityProvider entityProvider = new EntityProvider())
            {
            if (!(entityProvider.FindElement(ZoomBodyID) is ILdBody)) { return false; }

            IRoot project = entityProvider.FindRoot("Project");
            if (null == project) { return false; }
            IElement[] OptionFolder = project.FindDescendants(OptionTypes.OptionFolder);
            if (null == OptionFolder) { return false; }
            // With no option folder there is no SFC setting to read, so MELSAP-L display is
            // treated as off.
            if(1 > OptionFolder.Length) { return false; }

            ISfcOption SfcOption = OptionFolder[0].FindChild("Sfc") as ISfcOption;
            if ((null != SfcOption) && (StringID.IDS_OPT_CHILD_SFC_EDITOR_MELSAP_L_INSTRUCTION == ((IOption)SfcOption).get_IntValue("SfcDetailLadderDisplay"))) { return true; }

            return false;
            }
        }

        //////////////////////////////////////////////////////////////
        // Initialize / terminate D-Navi for event history
        /*-------------------------------*/
        public bool InitializeDNavi(bool bDataClearFlag = true)
        {
            bool bRet = true;
            // The connection check runs first. If it fails, the method returns before any open
            // read is closed or any data cleared.
            bRet = CheckConnect();
            if (!bRet)
            {
                return bRet;
            }
            if (m_lpiPcCommOpe != null)
            {
                int iRet = 0;
                // A nonzero access flag means data is still being transferred, so the request is
                // cancelled before the history is closed and the proxy released.
                m_lpiPcCommOpe.ReadEventHistoryDataIsAccess(ref iRet);
                if (0 != iRet)
                {
                    m_lpiPcCommOpe.ReadEventHistoryDataRequestCancel();
                }
                iRet = m_lpiPcCommOpe.EventHistoryClose();
                m_lpiPcCommOpe.ReleasePCCommOperation();
                m_lpiPcCommOpe = null;
            }
            // The default true also clears the parsed entries, the raw buffer and the page top;
            // passing false closes the read but keeps the data already fetched.
            if (bDataClearFlag)
            {
                m_stDispEventData.Clear();
                m_bData = null;
                m_DispTop = 0;
            }
            return bRet;
        }

        public bool TerminateDNavi()
        {
            // Unlike InitializeDNavi, this closes without cancelling and without a connection
            // check. It also empties the work No.99 cache, so the next support check queries the
            // CPU again.
            if (m_lpiPcCommOpe != null)
            {
                m_lpiPcCommOpe.EventHistoryClose();
                m_lpiPcCommOpe.ReleasePCCommOperation();
                m_lpiPcCommOpe = null;
            }
            m_stDispEventData.Clear();
            m_bData = null;
            m_DispTop = 0;
            m_WorkDeviceNo99.Clear();
            return (true);
        }

        public bool UpdataEventHistoryData(int iDispMaxNum, bool bAddressZero)
        {
            // With no open read, the buffer already in m_bData is analysed again for the requested
            // page end and true is returned.
            bool bRet = false;
            int iRet = 0;

            //No open communication: analyze the data already read
            if (m_lpiPcCommOpe == null)
            {
                AnalysisEventHistoryData(m_bData, iDispMaxNum);
                bRet = true;
            }
            else
            {
                bool bLoop = true;

                // Each pass fetches the current buffer, counts its records and analyses it. The
                // loop ends when the CPU reports all data read, or when the analysis counts enough
                // records for the page; otherwise it waits 50 ms and fetches again.
                while (bLoop)
                {
                    bRet = this.GetEventHistoryDataForDnavi(bAddressZero);

                    if(iRet == 0)
                    {
                        bRet = AnalysisEventHistoryData(m_bData, iDispMaxNum);                            //Analysis processing
                    }
                    if (bAllDataFlag)
                    {
                        // Once all data has been read, success means a non-empty buffer; an empty
                        // history (equal addresses) is accepted as success anyway.
                        bRet = ((m_bData).Length != 0);
                        bLoop = false;
                        if( bAddressZero )
                        { 
                            bRet = true; 
                        }
                    }
                    else
                    {
                        if (bRet)
                        {
                            bRet = true;
                            bLoop = false;
                        }
                        else
                        {
                            Thread.Sleep(50);
                        }
                    }
                }
            }
            return bRet;
        }

        public int GetDispTop()
        {
            return (m_DispTop);
        }
        public bool GetDataFlag()
        {
            return (bAllDataFlag);
        }

        public bool GetEventHistoryDataForDnavi(bool bAddressZero)
        {
            bool bRet = false;
            // iStartOffset stays 0, so each call requests the whole buffer from the start at the
            // size the proxy reports.
            int iRet = 0, iDataSize = 0, iStartOffset = 0;
            ulong ulTmpTopAdd = 0, ulTmpCurAdd = 0;
            uint uiRetValue = 0;

            if (m_lpiPcCommOpe != null)
            {

                int iIsAccess = 0;
                iRet = m_lpiPcCommOpe.ReadEventHistoryDataIsAccess(ref iIsAccess);
                // An access flag of 0 means the CPU has delivered everything; the read is closed
                // at the end of this call.
                if (iIsAccess == 0)
                {
                    bAllDataFlag = true;
                }
                if (iRet == 0)
                {
                    iRet = m_lpiPcCommOpe.GetEventHistoryDataSize(ref iDataSize);
                    if (iRet == 0)
                    {
                        m_bData = new byte[iDataSize];
                        iRet = m_lpiPcCommOpe.GetEventHistoryData(ref iStartOffset, ref iDataSize, ref m_bData, ref ulTmpTopAdd, ref ulTmpCurAdd);
                    }
                }

                if (iRet != 0)
                {
                    // For an empty history a fetch error is expected and not reported; the method
                    // returns true. Otherwise the error is shown and false returned.
                    if (!bAddressZero)
                    {
                        ShowNaviErrorMessage(ref uiRetValue);
                    }
                    else
                    {
                        bRet = true;
                    }
                    //Reading failed: close the communication and clear the data.

                    iRet = m_lpiPcCommOpe.EventHistoryClose();
                    // After a failed fetch the read is closed and released, and the buffer, count
                    // and parsed entries are emptied, so later calls see no open read.
                    m_bData = new byte[0];

                    m_uiEventNum = 0;
                    m_stDispEventData.Clear();
                    m_lpiPcCommOpe.ReleasePCCommOperation();
                    m_lpiPcCommOpe = null;

                    return bRet;
                }

                if (iRet == 0)
                {
                    if (0 == m_bData.Length)
                    {
                        bRet = false;
                    }
                    else
                    {
                        uint uiLoopTmp = 0;
                        ushort usDetailSize = 0;        //1 detailed data length
                        ushort usTmp = 0;               //Working temporarily
                        ulong index = 0;                //Subscript
                        do
                        {
                            // Each record starts with a little-endian 16-bit length in words that
                            // includes the length word itself. Bytes 05 00 give length 5, so the
                            // record spans 10 bytes and the next one starts 10 bytes later.
                            usDetailSize = m_bData[index];
                            index++;
                            usTmp = m_bData[index];
                            index++;
                            usTmp = (ushort)(usTmp << 8);
                            usDetailSize = (ushort)(usDetailSize + usTmp);
                            if (0 < usDetailSize)
                            {
                                uiLoopTmp++;
                                index = index + (ulong)(usDetailSize - 1) * 2;
                            }
                        } while ((0 < usDetailSize) &&  (index < (ulong)m_bData.Length));
                        
                        //Number of events
                        m_uiEventNum = uiLoopTmp;
                        bRet = true;
                    }
                }

                if (bAllDataFlag)
                {
                    //Processing After reading all values
                    iRet = m_lpiPcCommOpe.EventHistoryClose();
                    m_lpiPcCommOpe.ReleasePCCommOperation();
                    m_lpiPcCommOpe = null;
                    // After the final fetch the proxy is closed, released and cleared, so
                    // UpdataEventHistoryData falls into its no-open-read branch next time.
                    bRet = ((m_bData).Length != 0);
                }
            }
            else
            {
                // With no open read, the result only says whether a buffer from an earlier fetch
                // holds any bytes.
                bRet = ((m_bData).Length != 0);
            }
            return (bRet);
        }
        //////////*****************************
        public void ProfileUnitInfoArrayClear(bool bAllClear = false)
        {
            // Forwards to the analyser; bAllClear selects how much of its unit info cache it
            // drops.
            m_UtilityAnalyser.ProfileUnitInfoArrayClear(bAllClear);
        }

        /// <summary>
        /// Error type string for jump information
        /// </summary>
        /// <param name="iErrStatus">Event status</param>
        /// <param name="szErrType">Error type string</param>
        private void GetJumpInfoErrorType(int iErrStatus, ref string szErrType)
        {
            // Minor and warning give "\tT=Warning", and moderate and major give "\tT=Error".
            // Status 0 and unknown values leave szErrType untouched, and callers pass "", so those
            // jumps get no suffix.
            switch (iErrStatus)
            {
                case Error_Status_Minor:
                case Error_Status_Warning:
                    szErrType = "\tT=Warning";
                    break;
                case Error_Status_Moderate:
                case Error_Status_Major:
                    szErrType = "\tT=Error";
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Unit position string acquisition
        /// </summary>
        /// <param name="bSlotNo"></param>
        /// <returns></returns>
        public string GetUnitPositionNo(byte bSlotNo)
        {
            // Slot 0 or 0x40 to 0x46 give the main base text, and 0x60 to 0x65 the first extension
            // text. 0x71 to 0x76 give the second text plus slot - 0x70, so 0x73 adds "3". Any
            // other slot prints in decimal, so 0x05 gives "5".
            if (0 == bSlotNo || ((0x40 <= bSlotNo) && (bSlotNo <= 0x46)))
            { 
                return EventHistoryMessage.Instance.GetString(GXW3StringID.IDS_OPT_CHILD_EVENTHISTORY_MAINBASE); 
            }
            else if((0x60 <= bSlotNo) && (bSlotNo <= 0x65))
            { 
                return EventHistoryMessage.Instance.GetString(GXW3StringID.IDS_OPT_CHILD_EVENTHISTORY_TANDEMBASE1); 
            }
            else if((0x71 <= bSlotNo) && (bSlotNo <= 0x76))
            {
                bSlotNo = (byte)(bSlotNo - 0x70);
                return EventHistoryMessage.Instance.GetString(GXW3StringID.IDS_OPT_CHILD_EVENTHISTORY_TANDEMBASE2) + bSlotNo.ToString(); 
            }
            else
            { 
                return bSlotNo.ToString(); 
            }
        }

        /// <summary>
        /// Get support information from XML
        /// </summary>
        /// <param name="ulDocId">document ID</param>
        /// <param name="ulFuncId">functionn ID</param>
        /// <returns></returns>
        public int GetSupportInfo(ulong ulDocId, ulong ulFuncId)
        {
            // A new ServiceProvider is used for each call, and the hardware info provider's value
            // is returned unchanged.
            IHWInfoProvider wHWInfoProvider;
            ServiceProvider wProvider = new ServiceProvider();
            wProvider.ProvideService<IHWInfoProvider>(out wHWInfoProvider);
            return wHWInfoProvider.GetSupportInfo(ulDocId, ulFuncId);
        }

        /// <summary>Check if the current project type is redundant</summary>
        public bool IsDuplexProject()
        {
            // Looks at the first Project element and reports duplex only when its ExecMode is 2; a
            // null result from the search gives false.
            bool bRet = false;
            EntityProvider wEntity = new EntityProvider();
            IRoot dataProject = wEntity.FindRoot("Project");
            IElement[] Projects = dataProject.FindDescendants(ProjectTypes.Project);
            if ((null != Projects) && (Projects[0] is IProject))
            {
                IProject project = Projects[0] as IProject;
                if (2 == project.ExecMode)
                {
                    bRet = true;
                }
                else
                {
                    bRet = false;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Determining if the current project type is an LH series
        /// </summary>
        public bool IsLHSeriesProject()
        {
            // Same lookup as IsDuplexProject, but tests the first project's PC series against
            // LHSeries.
            bool bRet = false;
            EntityProvider wEntity = new EntityProvider();
            IRoot dataProject = wEntity.FindRoot("Project");
            IElement[] Projects = dataProject.FindDescendants(ProjectTypes.Project);
            if ((null != Projects) && (Projects[0] is IProject))
            {
                IProject project = Projects[0] as IProject;
                if (PcSeries.LHSeries == project.PCSeries)
                {
                    bRet = true;
                }
                else
                {
                    bRet = false;
                }
            }
            return bRet;
        }

        //////////////////////////////////////////////////////////////
        //Save of DuplexCPU Status
        public void SaveDuplexStatus()
        {
            // Saves only the connection system and redundant type; CheckDuplexStatusDifference
            // compares exactly these two.
            m_saveDuplexCpuConnectionSystem = m_currentDuplexCpuConnectionSystem;
            m_saveDuplexCpuRedundantType = m_currentDuplexCpuRedundantType;
        }
        //Difference check between the saved DuplexCPU status and the current DuplexCPU status
        public bool CheckDuplexStatusDifference()
        {
            // GetCpuNo refreshes the current duplex fields first. Despite the name, true means
            // nothing changed: saved SystemA/Control against current SystemB/Control gives false.
            bool bRet = false;
            string szUnitName = "";
            int iSlotNo = 0;
            string szIO = "";
            GetCpuNo(ref szUnitName, ref iSlotNo, ref szIO);
            if ((m_saveDuplexCpuConnectionSystem == m_currentDuplexCpuConnectionSystem)
            && (m_saveDuplexCpuRedundantType == m_currentDuplexCpuRedundantType))
            {
                bRet = true;
            }
            return bRet;
        }

        //////////////////////////////////////////////////////////////
        /// <summary>
        /// Diagnostic monitor information storage processing
        /// Collects the state of the open diagnostic monitors and stores it.
        /// </summary>
        internal void CollectDispDiagnosticMonitorInformation()
        {
            // Loads the stored monitor list, updates it with the system monitor, the unit
            // diagnosis opened from the menu and 65 unit diagnosis slots opened from the system
            // monitor, then stores it back.
            DiagnosticMonitorInfoList stGetMonitorInfoList = new DiagnosticMonitorInfoList();
            bool bEmpData = false;
            List<DiagnosticMonitorInfo> tmpMonitorInfo;

            GetDiagnosticMonitorInformation(ref stGetMonitorInfoList);

            tmpMonitorInfo = stGetMonitorInfoList.MonitorInfo;

            // An empty stored list gets one new entry per monitor object and a dialog count of 1.
            // A non-empty list is updated in place and its dialog count goes up by one.
            if (stGetMonitorInfoList.MonitorInfo.Count() == 0)
            {
                bEmpData = true;
                stGetMonitorInfoList.iCountDiagDlg = 1;
            }
            else
            {
                stGetMonitorInfoList.iCountDiagDlg += 1;
            }
            CollectDispSystemMonitorInfo(ref tmpMonitorInfo, bEmpData);
            CollectDispUnitDiagFromMenuInfo(ref tmpMonitorInfo, bEmpData);
            CollectDispUnitDiagFromSystemMonInfo(ref tmpMonitorInfo, bEmpData);

            stGetMonitorInfoList.MonitorInfo = tmpMonitorInfo;

            SetDiagnosticMonitorInformation(ref stGetMonitorInfoList);
        }

        /// <summary>
        /// System diagnostics monitor display information
        /// </summary>
        /// <param name="MonitorInfoList">Display monitor information group</param>
        /// <param name="bEmpFlag">Empty information flag</param>
        private void CollectDispSystemMonitorInfo(ref List<DiagnosticMonitorInfo> MonitorInfoList, bool bEmpFlag)
        {
            bool bExist = false;
            bool bMonitor = false;
            int iObjectNo = 0;

            string strPluginName = "";
            string strObjectName = "";
            // The system monitor is recorded as kind 0 with object number 0, with no unit name and
            // the default I/O number.
            GetPluginDiagnosticMonitorInfoKind((int)Diag_Mon_Info_Kind.SELF_DIAG_MON, ref strPluginName, ref strObjectName);

            //Get monitor information.
            CollectDispDiagnosticMonitorInfo(strPluginName, strObjectName, iObjectNo, ref bExist, ref bMonitor);

            if (bEmpFlag)
            {
                DiagnosticMonitorInfo stMonitorInfo = CreteDiagnosticMonitorInfo(bExist, bMonitor, iObjectNo, "", DEFAULT_IO_NO, 0);
                MonitorInfoList.Add(stMonitorInfo);
            }
            else
            {
                UpdateDispDiagnosticMonitorInformation(ref MonitorInfoList, bExist, bMonitor, iObjectNo, "", DEFAULT_IO_NO, 0);
            }
        }

        /// <summary>
        ///Unit self-diagnosis monitor display information from menu
        /// </summary>
        /// <param name="MonitorInfoList">Display monitor information group</param>
        /// <param name="bEmpFlag">Empty information flag</param>
        private void CollectDispUnitDiagFromMenuInfo(ref List<DiagnosticMonitorInfo> MonitorInfoList, bool bEmpFlag)
        {
            bool bExist = false;
            bool bMonitor = false;
            // The unit diagnosis opened from the menu is recorded as kind 1 under object number
            // -1.
            int iObjectNo = -1;
            string strUnitName = "";

            uint uiIONUmber = DEFAULT_IO_NO;

            string strPluginName = "";
            string strObjectName = "";
            GetPluginDiagnosticMonitorInfoKind((int)Diag_Mon_Info_Kind.SELF_DIAG_UNIT_MON_MENU, ref strPluginName, ref strObjectName);

            //Get monitor information.
            CollectDispDiagnosticMonitorInfo(strPluginName, strObjectName, iObjectNo, ref bExist, ref bMonitor);

            //Get the unit information you are paying attention to.
            GetUnitInfo(strPluginName, strObjectName, iObjectNo, ref strUnitName, ref uiIONUmber);


            if (bEmpFlag)
            {
                DiagnosticMonitorInfo stMonitorInfo = CreteDiagnosticMonitorInfo(bExist, bMonitor, iObjectNo, strUnitName, uiIONUmber, 1);
                MonitorInfoList.Add(stMonitorInfo);
            }
            else
            {
                UpdateDispDiagnosticMonitorInformation(ref MonitorInfoList, bExist, bMonitor, iObjectNo, strUnitName, uiIONUmber, 1);
            }
        }

        /// <summary>
        ///Unit self-diagnosis monitor display information from system monitor
        /// </summary>
        /// <param name="MonitorInfoList">Display monitor information group</param>
        /// <param name="bEmpFlag">Empty information flag</param>
        private void CollectDispUnitDiagFromSystemMonInfo(ref List<DiagnosticMonitorInfo> MonitorInfoList, bool bEmpFlag)
        {
            string strPluginName = "";
            string strObjectName = "";
            GetPluginDiagnosticMonitorInfoKind((int)Diag_Mon_Info_Kind.SELF_DIAG_UNIT_MON_SYSTEM, ref strPluginName, ref strObjectName);


            // Object numbers 0 to 64 are each queried and recorded as kind 2, so an empty list
            // gains 65 entries here.
            for (int j = 0; j < 65; j++)
            {
                bool bExist = false;
                bool bMonitor = false;

                string strUnitName = "";
                uint uiIONUmber = DEFAULT_IO_NO;

                //Get monitor information.
                CollectDispDiagnosticMonitorInfo(strPluginName, strObjectName, j, ref bExist, ref bMonitor);

                //Get the unit information you are paying attention to.
                GetUnitInfo(strPluginName, strObjectName, j, ref strUnitName, ref uiIONUmber);

                if (bEmpFlag)
                {
                    DiagnosticMonitorInfo stMonitorInfo = CreteDiagnosticMonitorInfo(bExist, bMonitor, j, strUnitName, uiIONUmber, 2);
                    MonitorInfoList.Add(stMonitorInfo);
                }
                else
                {
                    //Update the matching information.
                    UpdateDispDiagnosticMonitorInformation(ref MonitorInfoList, bExist, bMonitor, j, strUnitName, uiIONUmber, 2);
                }
            }
        }

        /// <summary>
        ///  Get monitor information.
        /// </summary>
        /// <param name="strPluginName"></param>
        /// <param name="strObjectName"></param>
        /// <param name="iObjectNo"></param>
        /// <param name="bExist"></param>
        /// <param name="bMonitor"></param>
        private void CollectDispDiagnosticMonitorInfo(string strPluginName, string strObjectName, int iObjectNo, ref bool bExist, ref bool bMonitor)
        {
            // bMonitor is true only when the dialog exists, is monitoring, and the controller
            // accepts setting its monitor status to false; the entry therefore records which
            // dialogs had monitoring turned off.
            bExist = false;
            bMonitor = false;
            ISystemMonitorController sysMonCtrl = null;
            ServiceProvider service = new ServiceProvider();
            service.ProvideService(out sysMonCtrl);

            bExist = sysMonCtrl.IsExist(strPluginName, strObjectName, iObjectNo);

            if (bExist)
            {
                //Check for monitoring.
                bool bGet = sysMonCtrl.IsMonitor(strPluginName, strObjectName, iObjectNo);

                if (bGet)
                {
                    bool bResult = sysMonCtrl.SetMonitorStatusSpecifiedDialog(strPluginName, strObjectName, iObjectNo, false);
                    if (bResult)
                    {
                        bMonitor = true;
                    }
                }
            }
        }

        /// <summary>
        /// Call the plugin interface to get the specified unit information.
        /// </summary>
        /// <param name="strPluginName"></param>
        /// <param name="strObjectName"></param>
        /// <param name="iObjectNo"></param>
        /// <param name="strUnitName"></param>
        /// <param name="uiIONUmber"></param>
        private void GetUnitInfo(string strPluginName, string strObjectName, int iObjectNo, ref string strUnitName, ref uint uiIONUmber)
        {
            // Outputs are reset first, so a dialog that does not exist leaves an empty name and
            // DEFAULT_IO_NO (0xFFFF).
            strUnitName = "";
            uiIONUmber = DEFAULT_IO_NO;
            ISystemMonitorController sysMonCtrl = null;
            ServiceProvider service = new ServiceProvider();
            service.ProvideService(out sysMonCtrl);
            if (sysMonCtrl.IsExist(strPluginName, strObjectName, iObjectNo))
            {
                sysMonCtrl.GetUnitInfo(strPluginName, strObjectName, iObjectNo, out strUnitName, out uiIONUmber);
            }
        }

        /// <summary>
        /// Create a DiagnosticMonitorInfo class.
        /// </summary>
        /// <param name="bExist"></param>
        /// <param name="bMonitor"></param>
        /// <param name="iObjectNo"></param>
        /// <param name="strUnitName"></param>
        /// <param name="uiIONUmber"></param>
        /// <param name="iInfoKind"></param>
        /// <returns></returns>
        private DiagnosticMonitorInfo CreteDiagnosticMonitorInfo(bool bExist, bool bMonitor, int iObjectNo, string strUnitName, uint uiIONUmber, int iInfoKind)
        {
            DiagnosticMonitorInfo stMonitorInfo = new DiagnosticMonitorInfo();

            stMonitorInfo.bExist = bExist;
            stMonitorInfo.bMonitor = bMonitor;
            stMonitorInfo.iObjectNo = iObjectNo;
            stMonitorInfo.stUnitName = strUnitName;
            stMonitorInfo.uiIONo = uiIONUmber;
            stMonitorInfo.iInfoKind = iInfoKind;

            return stMonitorInfo;
        }

        /// <summary>
        /// Check whether this is the only open event history dialog.
        /// </summary>
        /// <returns></returns>
        internal bool ResumeMonitorClosing()
        {
            // True only when the controller counts exactly one open event history dialog; with 0
            // or with 2 or more it is false.
            bool bReturn = false;

            ISystemMonitorController sysMonCtrl = null;
            ServiceProvider service = new ServiceProvider();
            service.ProvideService(out sysMonCtrl);

            int iCountDialog = sysMonCtrl.GetEventHistoryDialogCount();


            if (iCountDialog == 1)
            {
                bReturn = true;
            }

            return bReturn;
        }
        
        private void GetPluginDiagnosticMonitorInfoKind(int iInfoKind, ref string strPluginName, ref string strObjectName)
        {
            // Both unit diagnosis kinds use the same plugin and object names; they differ only in
            // the object numbers used. Unknown kinds give empty names.
            switch ((Diag_Mon_Info_Kind)iInfoKind)
            {
                case Diag_Mon_Info_Kind.SELF_DIAG_MON:
                    strPluginName = "SystemMonitor";
                    strObjectName = "ISystemMonitor"; 
                    break;
                case Diag_Mon_Info_Kind.SELF_DIAG_UNIT_MON_MENU:
                case Diag_Mon_Info_Kind.SELF_DIAG_UNIT_MON_SYSTEM:
                    strPluginName = "Unitdiagnostics"; 
                    strObjectName = "IUnitdiagnostics"; 
                    break;

                default:
                    strPluginName = ""; 
                    strObjectName = ""; 
                    break;
            }
        }


        #region Progress form control

        internal void RequestBeginProgress(string strMessage)
        {
            // The progress form is created once and reused, and each call restarts it in marquee
            // mode with the new message.
            if (m_progress == null)
            {
                m_progress = new Progress();
            }
            // Begin the progress
            m_progress.BeginProcess(EPROGRESSTYPE.EPROGRESS_MARQUEE, strMessage);
            m_bProgressUsing = true ;
        }

        internal void RequestEndProgress()
        {
            // The form is disposed and dropped, so the next RequestBeginProgress creates a new
            // one; the in-use flag is cleared either way.
            if (m_progress != null)
            {
                // End the progress
                m_progress.Dispose();
                m_progress = null;
            }
            m_bProgressUsing = false;
        }

        private int ShowNaviErrorMessage(ref uint uiRetValue)
        {
            // In hidden mode the current IDNavi error code is recorded for OpenIF when it can be
            // read, nothing is shown and 0 is returned; uiRetValue is passed only to the dialog
            // path.
            if (IsOpenIFHiddenMode())
            {
                uint openIfErrorCode = 0;
                if (0 == m_IDNavi.GetCorrESError(ref openIfErrorCode))
                {
                    SetErrorCodeOpenIF(openIfErrorCode);
                }
                return 0;
            }
            // An open progress form is closed before the IDNavi error dialog is shown.
            if (m_bProgressUsing)
            { 
                RequestEndProgress(); 
            }
            return m_IDNavi.ShowNaviErrorMessage(ref uiRetValue);
        }

        private int ShowNaviErrorMessageDuplex(uint uiRet, ref IRedundantController redundantCtrl)
        {
            // In hidden mode uiRet itself becomes the OpenIF code and 0 is returned. With no
            // controller nothing is shown and -1 is returned.
            int iRetShow = -1;

            if (IsOpenIFHiddenMode())
            {
                SetErrorCodeOpenIF(uiRet);
                iRetShow = 0;
            }
            else if (redundantCtrl != null)
            {
                if (m_bProgressUsing) { RequestEndProgress(); }
                iRetShow = redundantCtrl.ShowNaviErrorMessage(uiRet);
            }
            return iRetShow;
        }
        #endregion
        /// <summary>
        /// File name prefix search (FXV)
        /// ( Order of search priority ) program→Function block→function
        /// </summary>
        /// <param name="project"></param>
        /// <param name="szSearchFileName"></param>
        /// <param name="szMatchFileName"></param>
        /// <returns></returns>
        private int GetFileNameFXV(IRoot project, string szSearchFileName, ref string szMatchFileName)
        {
            //Search for a program.
            string szGetFileNameFXV = "";
            // Programs, function blocks and functions are searched in that order with one shared
            // counter; szMatchFileName is set only when exactly one file in total matched.
            int iMatchCount = 0;
            szMatchFileName = "";
            
            uint ulObjectType = ProjectTypes.ProgramFile;
            szGetFileNameFXV = FindFileNameFXV(project, ulObjectType, szSearchFileName, ref iMatchCount);

            ulObjectType = ProjectTypes.FbFile;   //Search for Functionblock
            // The three results are concatenated, but only the single-match case above uses them;
            // with two or more matches szMatchFileName stays "".
            szGetFileNameFXV += FindFileNameFXV(project, ulObjectType, szSearchFileName, ref iMatchCount);

            ulObjectType = ProjectTypes.FunFile;   //Function search
            szGetFileNameFXV += FindFileNameFXV(project, ulObjectType, szSearchFileName, ref iMatchCount);

            if (1 == iMatchCount)
            {
                szMatchFileName = szGetFileNameFXV;
            }

            return iMatchCount;
        }

        private string FindFileNameFXV(IRoot project, uint uiType, string szSearchFileName, ref int iMatchCount)
        {
            // szGetFileNameFXV ends up with the last matching name of this type, or "" when none
            // matched.
            string szGetFileNameFXV = "";
            string szGetFileName = "";

            IElement[] elementPou = project.FindDescendants(uiType);
            foreach (IElement ite in elementPou)
            {
                //Prefix consistency check
                if (szSearchFileName.Length <= ite.Name.Length && ite.Name.StartsWith(szSearchFileName, StringComparison.OrdinalIgnoreCase))
                {
                    iMatchCount++;
                    szGetFileNameFXV = ite.Name;
                    // Every match is counted, but only the first five overall are appended to
                    // m_szMatchFileNameFXV, each with its type label and a line feed. The list
                    // grows across calls until Jump resets it.
                    if (FILENAMECNT_FXV >= iMatchCount)
                    {
                        if (ProjectTypes.ProgramFile == uiType)
                        {
                            szGetFileName = EventHistoryMessage.Instance.GetString(GXW3StringID.IDS_OPT_CHILD_DIALOG_EVENTHISTORY_MSG31);
                        }
                        else if (ProjectTypes.FbFile == uiType)
                        {
                            szGetFileName = EventHistoryMessage.Instance.GetString(GXW3StringID.IDS_OPT_CHILD_DIALOG_EVENTHISTORY_MSG32);
                        }
                        else if (ProjectTypes.FunFile == uiType)
                        {
                            szGetFileName = EventHistoryMessage.Instance.GetString(GXW3StringID.IDS_OPT_CHILD_DIALOG_EVENTHISTORY_MSG33);
                        }

                        m_szMatchFileNameFXV += szGetFileName + ite.Name + "\n";
                    }
                }
            }
            return szGetFileNameFXV;
        }

        #region Allow L Target support
        public bool IsLSeries(int iSeries)
        {
            // True only for Series_L when EVEN2PRFDISP support is not 1.
            int wSupport = GetSupportInfo((ulong)HardwareInfoDocID.UNIT_HISTORY, (ulong)DUNIT_HISTORY_FUNCTION_ID.EVEN2PRFDISP);

            if ((EVEN2_SUPPRT_VERSION != wSupport) && (iSeries == Series_L))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Request for CPU support status
        /// </summary>
        public uint GetCpuSupportStatusForR()
        {
            int iRet = 0;
            uint uiRetValue = 0;

            IDNavi_PcEasyFunctionOperationLiteProxy piEasyFunc = null;

            ushort[] usCpuBaseArray = new ushort[8];

            // The cache is emptied before the query, so after a failure it stays empty and a later
            // check queries again.
            m_WorkDeviceNo99.Clear();

            piEasyFunc = m_IDNavi.GetDNavi_PcEasyFunctionProxy();
            // On success the eight words are cached in m_WorkDeviceNo99; on failure the composite
            // error code becomes the return value, and 0 means success.
            iRet = piEasyFunc.GetCpuSupportStatusForR(ref usCpuBaseArray);

            if (iRet == 0)
            {
                foreach (ushort usTmp in usCpuBaseArray)
                {
                    m_WorkDeviceNo99.Add(usTmp);
                }
            }
            else
            {
                //Get the error code.
                m_IDNavi.GetLastCompositeErrorCode(ref uiRetValue);
            }
            piEasyFunc.ReleasePCEasyFunction();

            return uiRetValue;
        }

        /// <summary>
        /// Whether or not the CPU's device and label and latch label can be saved
        /// </summary>
        /// <param name="bSupport"></param>
        /// <returns></returns>
        private uint GetCpuSupportSaveDeviceLavelOperation(ref bool bSupport)
        {
            uint ulErrCode = 0;
            bool bDisconnect = false;

            int iIONumber = 0;
            int iDestinationIONumber = 0;

            bSupport = false;

            // Only non-duplex CPUs are queried. For a duplex CPU bSupport stays false and 0 is
            // returned, so the standard address and read calls are used.
            if (!m_isDuplexCpuSystem)
            {
                // The connection is pointed at the selected CPU for the query; the original I/O
                // numbers are kept for the restore below.
                ulErrCode = ChangeConnectionData(ref bDisconnect, ref iIONumber, ref iDestinationIONumber);
                if (0 == ulErrCode)
                {
                    // The CPU is queried only when nothing is cached; otherwise the words from the
                    // earlier query are reused.
                    if (0 == m_WorkDeviceNo99.Count())
                    {
                        ulErrCode = GetCpuSupportStatusForR();
                    }

                    if (0 == ulErrCode)
                    {
                        // Fewer than eight words means no support. Otherwise bit 0x8 of word index
                        // 7 decides: 0x000C has it and gives true, 0x0004 does not and gives
                        // false.
                        if (WORK_DEVICE_INFO_NO99_SIZE > m_WorkDeviceNo99.Count())
                        {
                            bSupport = false;
                        }
                        else if (0 == (WORK_DEVICE_INFO_NO99_DEVICE_LAVEL_OPE & m_WorkDeviceNo99[WORK_DEVICE_INFO_NO99_SETTING7]))//The value of the 8th element is judged.
                        {
                            bSupport = false;
                        }
                        else
                        {
                            bSupport = true;
                        }
                    }
                }
            }
            //Restore the connection
            if (bDisconnect)
            {
                // The restore runs whenever the connection was changed, and its result replaces
                // the earlier error code.
                ulErrCode = RestoreConnectionData(iIONumber, iDestinationIONumber);
            }

            return ulErrCode;
        } 

        public void ClearWorkDeviceNo99()
        {
            // Dropping the cached words makes the next support check query the CPU again.
            m_WorkDeviceNo99.Clear();
        }

        private void MakeDetailInfoDispColumnNumberDictionary()
        {
            // Registers 36 event codes (8 in 0x024Axx, 12 in 0x024Bxx, 16 in 0x024Cxx), all with 6
            // detail columns; both lookup methods below read this table.
            m_DetailInfoDispClmNumDict.Add(0x024A00,    COLUMN_NUM_DETAILINFO5);
            m_DetailInfoDispClmNumDict.Add(0x024A01,    COLUMN_NUM_DETAILINFO5);
            m_DetailInfoDispClmNumDict.Add(0x024A10,    COLUMN_NUM_DETAILINFO5);
            m_DetailInfoDispClmNumDict.Add(0x024A11,    COLUMN_NUM_DETAILINFO5);
            m_DetailInfoDispClmNumDict.Add(0x024A20,    COLUMN_NUM_DETAILINFO5);
            m_DetailInfoDispClmNumDict.Add(0x024A21,    COLUMN_NUM_DETAILINFO5);
            m_DetailInfoDispClmNumDict.Add(0x024A40,    COLUMN_NUM_DETAILINFO5);
            m_DetailInfoDispClmNumDict.Add(0x024A50,    COLUMN_NUM_DETAILINFO5);

            m_DetailInfoDispClmNumDict.Add(0x024B00,    COLUMN_NUM_DETAILINFO5);
            m_DetailInfoDispClmNumDict.Add(0x024B01,    COLUMN_NUM_DETAILINFO5);
            m_DetailInfoDispClmNumDict.Add(0x024B10,    COLUMN_NUM_DETAILINFO5);
            m_DetailInfoDispClmNumDict.Add(0x024B11,    COLUMN_NUM_DETAILINFO5);
            m_DetailInfoDispClmNumDict.Add(0x024B20,    COLUMN_NUM_DETAILINFO5);
            m_DetailInfoDispClmNumDict.Add(0x024B21,    COLUMN_NUM_DETAILINFO5);
            m_DetailInfoDispClmNumDict.Add(0x024B30,    COLUMN_NUM_DETAILINFO5);
            m_DetailInfoDispClmNumDict.Add(0x024B31,    COLUMN_NUM_DETAILINFO5);
            m_DetailInfoDispClmNumDict.Add(0x024B40,    COLUMN_NUM_DETAILINFO5);
            m_DetailInfoDispClmNumDict.Add(0x024B50,    COLUMN_NUM_DETAILINFO5);
            m_DetailInfoDispClmNumDict.Add(0x024B60,    COLUMN_NUM_DETAILINFO5);
            m_DetailInfoDispClmNumDict.Add(0x024B70,    COLUMN_NUM_DETAILINFO5);

            m_DetailInfoDispClmNumDict.Add(0x024C00,    COLUMN_NUM_DETAILINFO5);
            m_DetailInfoDispClmNumDict.Add(0x024C01,    COLUMN_NUM_DETAILINFO5);
            m_DetailInfoDispClmNumDict.Add(0x024C10,    COLUMN_NUM_DETAILINFO5);
            m_DetailInfoDispClmNumDict.Add(0x024C11,    COLUMN_NUM_DETAILINFO5);
            m_DetailInfoDispClmNumDict.Add(0x024C20,    COLUMN_NUM_DETAILINFO5);
            m_DetailInfoDispClmNumDict.Add(0x024C21,    COLUMN_NUM_DETAILINFO5);
            m_DetailInfoDispClmNumDict.Add(0x024C30,    COLUMN_NUM_DETAILINFO5);
            m_DetailInfoDispClmNumDict.Add(0x024C31,    COLUMN_NUM_DETAILINFO5);
            m_DetailInfoDispClmNumDict.Add(0x024C40,    COLUMN_NUM_DETAILINFO5);
            m_DetailInfoDispClmNumDict.Add(0x024C41,    COLUMN_NUM_DETAILINFO5);
            m_DetailInfoDispClmNumDict.Add(0x024C50,    COLUMN_NUM_DETAILINFO5);
            m_DetailInfoDispClmNumDict.Add(0x024C51,    COLUMN_NUM_DETAILINFO5);
            m_DetailInfoDispClmNumDict.Add(0x024C60,    COLUMN_NUM_DETAILINFO5);
            m_DetailInfoDispClmNumDict.Add(0x024C61,    COLUMN_NUM_DETAILINFO5);
            m_DetailInfoDispClmNumDict.Add(0x024C70,    COLUMN_NUM_DETAILINFO5);
            m_DetailInfoDispClmNumDict.Add(0x024C71,    COLUMN_NUM_DETAILINFO5);
        }

        public bool IsDeviceLabelValueChg(ulong ulEventCode)
        {
            bool bIsDeviceLabelValueChg = false;

            //Whether or not a key exists.
            if (m_DetailInfoDispClmNumDict.ContainsKey(ulEventCode))
            {
                bIsDeviceLabelValueChg = true;
            }
            else
            {
                bIsDeviceLabelValueChg = false;
            }

            return bIsDeviceLabelValueChg;
        }

        public int GetDetailInfoColumnNumber(ulong ulEventCode)
        {
            // Codes in the table return their stored count (6), and all others return 4.
            int iReturn = COLUMN_NUM_DETAILINFO3;

            if (m_DetailInfoDispClmNumDict.ContainsKey(ulEventCode))
            {
                iReturn = m_DetailInfoDispClmNumDict[ulEventCode];
            }

            return iReturn;
        }

        private string ConvertStringToCSV(string szOutputStr)
        {
            string szRetnValue = "";
            int iReadStrlas = 0;

            // Text over 31737 characters is cut to its first 31734, then back to the last comma,
            // which is dropped, and "..." is appended. With the last comma at index 31700 the
            // result is 31700 characters plus "...".
            if (MAX_READ_CHARA_COUNT < szOutputStr.Length)
            {
                string tmpValue = szOutputStr.Substring(0, MAX_READ_CHARA_COUNT - OMIT_OUTPUT_CHARA.Length);

                //Acquisition of array position of half-width comma delimiter on the far right side of character string
                iReadStrlas = tmpValue.LastIndexOf(DETEIL_INFO_DELIMITER_COMMA);
                // Without any comma the whole 31734-character prefix is kept before the mark is
                // appended.
                if (iReadStrlas < 0)
                {
                    iReadStrlas = tmpValue.Length;
                }

                szRetnValue = tmpValue.Substring(0, iReadStrlas);

                szRetnValue += OMIT_OUTPUT_CHARA;
            }
            else
            {
                szRetnValue = szOutputStr;
            }
            return szRetnValue;
        }

        private uint ChangeConnectionData(ref bool bChange, ref int iIONumber, ref int iDestinationIONumber)
        {
            uint uiRet = 0;
            IDNavi_PcOfflineDataLiteProxy piOffline = null;
            ST_CNCTDATA stCncData = new ST_CNCTDATA();
            bChange = false;
            if (m_IDNavi != null)
            {
                piOffline = m_IDNavi.GetDNavi_PcOfflineDataProxy();
                if (piOffline != null)
                {
                    uiRet = (uint)piOffline.GetConnectionData(ref stCncData);
                    if(0 == uiRet)
                    {
                        iIONumber = stCncData.lIONumber;
                        iDestinationIONumber = stCncData.lDestinationIONumber;

                        // A CPU-selecting source I/O is replaced by m_iIONumber; otherwise a
                        // CPU-selecting destination is. If neither is, nothing is written and
                        // bChange stays false, so no restore follows.
                        if (m_SpecifyCpuList.Contains(iIONumber))
                        {
                            stCncData.lIONumber = m_iIONumber;
                        }
                        else if (m_SpecifyCpuList.Contains(iDestinationIONumber))
                        {
                            stCncData.lDestinationIONumber = m_iIONumber;
                        }
                        else
                        {
                            return uiRet;
                        }
                        uiRet = (uint)piOffline.SetConnectionData(stCncData);
                        if(0 == uiRet)
                        {
                            // bChange is set only after a successful write;
                            // GetCpuSupportSaveDeviceLavelOperation uses it to decide whether
                            // RestoreConnectionData must run.
                            bChange = true;
                        }
                        piOffline.ReleasePcOfflineData();
                    }
                }
            }
            return uiRet;
        }

        private uint RestoreConnectionData(int iIONumber, int iDestinationIONumber)
        {
            uint uiRet = 0;
            IDNavi_PcOfflineDataLiteProxy piOffline = null;
            ST_CNCTDATA stCncData = new ST_CNCTDATA();
            piOffline = m_IDNavi.GetDNavi_PcOfflineDataProxy();
            if (piOffline != null)
            {
                uiRet = (uint)piOffline.GetConnectionData(ref stCncData);
                if (0 == uiRet)
                {
                    // Writes back both saved I/O numbers, undoing whichever one
                    // ChangeConnectionData replaced.
                    stCncData.lIONumber = iIONumber;
                    stCncData.lDestinationIONumber = iDestinationIONumber;

                    uiRet = (uint)piOffline.SetConnectionData(stCncData);

                    piOffline.ReleasePcOfflineData();
                }
            }
            return uiRet;
        }
        private void UpdateDispDiagnosticMonitorInformation(ref List<DiagnosticMonitorInfo> MonitorInfoList, bool bExist, bool bMonitor, int iObjectNo, string stUnitName, uint uiIONo, int iInfoKind)
        {
            // bExist flag different for same object number and information type?
            foreach (var element in MonitorInfoList)
            {
                // Only the first entry with the same object number and kind whose exist flag
                // differs is updated. If the exist flag is unchanged, a changed monitor flag is
                // not stored.
                if (element.iObjectNo == iObjectNo && element.iInfoKind == iInfoKind && element.bExist != bExist)
                {
                    element.bExist = bExist;
                    element.bMonitor = bMonitor;
                    element.stUnitName = stUnitName;
                    element.uiIONo = uiIONo;

                    break;
                }
            }
        }
        public void SetReadTarget(EventHistoryTarget EventHistoryTarget)
        {
         
            // The new log kind applies to later M2G clear, address and read calls.
            m_EventHistoryTarget = EventHistoryTarget;
        }
        #endregion

        /// <summary>
        /// Wrapper of the owner window handle
        /// </summary>
        public class OwnerWindowWrapper : IWin32Window, IDisposable
        {
            /// <summary>
            /// Exposes a raw window handle as an IWin32Window owner; the wrapper does not own the
            /// handle and never closes it.
            /// </summary>
            private IntPtr _hwnd;

            public OwnerWindowWrapper(IntPtr handle)
            {
                _hwnd = handle;
            }

            /// <summary>
            /// The finalizer calls the public Dispose; the virtual Dispose(bool) is empty, so
            /// neither path releases anything.
            /// </summary>
            ~OwnerWindowWrapper()
            {
                Dispose();
            }

            #region IWin32Window Members

            public IntPtr Handle
            {
                get { return _hwnd; }
            }

            #endregion

            #region IDisposable Members

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            protected virtual void Dispose(Boolean disposing)
            {
            }

            #endregion
        }
    }
    #endregion
}

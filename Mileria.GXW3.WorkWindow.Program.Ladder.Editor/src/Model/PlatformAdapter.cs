/*
 * Holds the shared state of a ladder editor adapter: label, function-block and function databases,
 * monitor and checker controllers, string/variable translators, option objects and caches. Other
 * parts of the partial class use these fields. This part covers one-time static setup, a Dispose
 * pattern that releases held resources once, and small flag properties. LocalSetSupportInfoPattern
 * must run before IsFXCPU gives a meaningful answer. The AutoScaling setter pushes each change to
 * the ladder body identified by ElementID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Converter.Managed.SourcePositionInfo;
using Mileria.GXW3.Controller.Converter.Managed.StepInfo;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;
using Mileria.GXW3.Controller.Library.Managed.LibraryController;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Controller.Offline.AutoComplete.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Controller.SymbolPos.Managed.DeviceServer;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.SystemInfo;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common.ContinuePasteInformation;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;
using Variable = Mileria.GXW3.Domain.Managed.Lang.Variable;
using Mileria.GXW3.Resource.StringTable.Managed;
using DataType = Mileria.GXW3.Domain.Managed.Lang.DataType;
using DeviceKind = Mileria.GXW3.Utility.Managed.DeviceAnalyzer.DeviceKind;
using GuidIdHandler = Mileria.GXW3.Utility.Managed.Storage.Base.GuidIdHandler;


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
    public partial class PlatformAdapter : IDisposable
    {
        /// <summary>
        /// Guards Dispose(bool) so that repeated calls, or a finalizer run after an explicit
        /// Dispose, release nothing a second time.
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// These database fields are public and start as null, so any reader must handle the unset
        /// case.
        /// </summary>
        public AbstractLabelDatabase LabelDatabase = null;
        public AbstractLabelDatabase m_labelDatabaseForIsDevice = null;
        public AbstractFunctionBlockDatabase FunctionBlockDatabase = null;
        public AbstractFunctionDatabase FunctionDatabase = null;
        IDeviceServer m_deviceServer;
        /// <summary>
        /// Read-only view of m_monitorController; it returns null while that field has not been
        /// assigned.
        /// </summary>
        internal IMonitorController MonitorController { get { return m_monitorController; } }
        private IMonitorController m_monitorController = null;
        private IOffMonController m_offmonController = null;

        /// <summary>
        /// 監視中のDEVICE情報
        /// </summary>
        private Dictionary<DeviceDataType, List<string>> m_monitaringDeviceList = new Dictionary<DeviceDataType, List<string>>();
        /// <summary>
        /// Starts as null here, unlike m_monitaringDeviceList above, which is created empty when
        /// the object is built.
        /// </summary>
        private Dictionary<DeviceDataType, List<STDYNAMIC_LABEL_INFOEX>> m_MonitorDynamicDeviceList;
        private Dictionary<Tuple<Id, string>, Variable> m_MonitorDynamicFBVarible;
        private bool m_bDynamicString;

        private Dictionary<string, DYNAMIC_FB_INFO> m_MonitorFBInstanceInfo;



        // key : CpuID, value : ボディ単位の回路内命令・アーギュメント情報
        private int m_CpuIdForMonitor;

        private const string m_szSingleQuotation = "'";
        private const string m_szDoubleQuotation = "\"";
        private IParameterCpuProgramSetting m_CpuProgramSetting = null;

        private IHWInfoProvider m_HWInfoProvider;

        /// <summary>
        /// Holds the value from GetSupportInfo; it stays 0 until LocalSetSupportInfoPattern runs,
        /// so IsFXCPU reads false before then.
        /// </summary>
        int m_iRetSupport;

        private bool m_bIsM2GProject = false;

        private bool m_bIsPrint = false;

        internal IStepInfoController m_stepInfo = null;
        private ICheckerController m_checker = null;
        private ILabelReferenceDataController m_labelReferenceDataCtrl = null;

        private ILibraryController m_LibraryController = null;
        internal Mileria.GXW3.Entity.Managed.Storage.LadderStorage LadderStorage { get; set; }
        private IPLCFormatController m_PLCFormatController;

        internal ISourcePositionInfoController m_sourcePositionInfo = null;
        internal ulong m_sourcePositionPouId = 0;
        private Tuple<int, int> m_dnaviFunctionId;

        /// <summary>
        /// Return code compared against for a successful call.
        /// </summary>
        private const int SUCCESS = 0;

        //書き込み命令データタイプ状態定義用文字列

        //書き込み命令データタイプ状態定義用文字列

        //表示倍率情報設定用
        private IZoomInfo m_ZoomInfo;


        private bool m_bAutoScaling = false;

        private bool m_bColChange = false;
        private bool m_bLeftRightNotSync = false;


        private IAutoCompleteController m_autoCompleteIF;
        /// <summary>
        /// Backing value of ElementID; it is 0 until assigned, and AutoScaling passes it as the
        /// target body.
        /// </summary>
        private ulong m_elementID = 0;



        public TranslatorContext TranslatorContext;

        private IWatchViewAction m_watchController = null;

        /// <summary>
        /// These values equal PouType_Fb and PouType_Fun declared further down.
        /// </summary>
        private const int POU_KIND_FB = 1;
        private const int POU_KIND_FUN = 2;

        private const string VAR_INPUT = "VAR_INPUT";
        private const string VAR_OUTPUT = "VAR_OUTPUT";
        private const string m_szPointer = "P0";

        /// <summary>
        /// Public const values are copied into any assembly compiled against them, so changing a
        /// value needs those callers rebuilt too.
        /// </summary>
        public const Int32 NO_EXTEND_CAPACITY = 0;
        public const Int32 EXTEND_CAPACITY_128KSTEP = 1;
        /// <summary>
        /// The step limits are written as exact thousands (48000, 64000, 128000), not multiples of
        /// 1024.
        /// </summary>
        private const Int32 NOP_MAXSIZE_64KSTEP = 64000;
        private const Int32 NOP_MAXSIZE_128KSTEP = 128000;
        private const Int32 NOP_MAXSIZE_48KSTEP = 48000;


        //編集された情報の保有場所



        private ICondDeviceTestController m_CondDeviceTest = null;

        internal List<ST_CONDDEVICETEST_INFO_MNG> m_stCondDeviceTestInfo { get; set; }

        internal List<Tuple<string, string, int, int>> m_CondDeviceTestList { get; set; }

        private uint m_CondDeviceTestCRC { get; set; }


        private ulong m_FunctionMode = 0;


        internal string m_szFbInstanceNameString { get; set; }

        /// <summary>
        /// Only these six device kinds have an entry; a lookup by any other kind finds nothing, so
        /// callers need TryGetValue or ContainsKey.
        /// </summary>
        private static readonly Dictionary<short, VariableType> m_systemStructDeviceKindMap = new Dictionary<short, VariableType>()
        {
            { DeviceKind.DeviceKindTimer,              VariableType.TimerDevice},
            {DeviceKind.DeviceKindLongTimer,           VariableType.LongTimerDevice},
            {DeviceKind.DeviceKindCounter,             VariableType.CounterDevice},
            {DeviceKind.DeviceKindLongCounter,         VariableType.LongCounterDevice},
            {DeviceKind.DeviceKindRetentiveTimer,      VariableType.RetentiveTimerDevice},
            {DeviceKind.DeviceKindLongRetentiveTimer,  VariableType.LongRetentiveTimerDevice},
        };

        //グローバルグローバル(1)、グローバルグローバル以外(2)
        private const int m_iScopeGlobalGlobal = 1;
        private const int m_iNotScopeGlobalGlobal = 2;


        private bool m_bStopConsumer = false;

        private bool m_bstackque = false;

        /// <summary>
        /// Built at field initialisation with a null argument, so the cache object exists from
        /// construction onward.
        /// </summary>
        internal LabelInfoCashe m_LabelInfoCashe = new LabelInfoCashe(null);

        private const string User = "User";
        private const string Project = "Project";
        private const string ProjectInfo = "ProjectInfo";
        private const string SystemInfo = "SystemInfo";
        private const string Default = "Default";

        //[wallpad] デバイスコメントキャッシュ用
        //デバイスコメントトランザクション
        private DeviceCommentTransaction m_deviceCommentTransaction;

        //[wallpad] デバイスコメントキャッシュ無視フラグ
        private bool m_ignoreClearCommentCashe;

        //[cbx] 連続貼付情報を操作するコントローラ
        internal IncrementType m_continuePasteLabelPositionSetting;

        //回路エディター_次回路_ラダー

        //回路エディター_次回路_ラダー

        //SFCアクションエディタ、ラダー表示アクションブロック

        //SFCトランジションエディタ



        protected const int SectionStatementMaxLength = 255;

        //[wallpad] 命令表示色CODE-B用フォントデータ取得用V2Sトランスレータ用

        private Mileria.GXW3.Entity.Managed.SignalHandler m_signalHandler = null;

        /// <summary>
        /// Static readonly rather than const, so referencing assemblies read the value at run time
        /// instead of embedding it.
        /// </summary>
        internal static readonly int PouType_instruction = 0;
        internal static readonly int PouType_Fb = 1;
        internal static readonly int PouType_Fun = 2;



        private UserStringToVariableTranslator m_us2v;
        private UserStringToVariableTranslator m_us2vForIsDevice;
        private UserStringToCircuitElementTranslator m_us2ce;
        internal VariableToUserStringTranslator m_v2us;
        private UserStringToVariableTranslator m_us2vMon;

        private ulong m_monitoringBodyId;

        private VariableToBackEndInputStringTranslator m_v2BEs;
        private DeviceToBackEndInputStringTranslatorOption m_optionForUs2BE;
        private IdStringToVariableTranslator m_is2v;
        private VariableToIdStringTranslator m_v2is;
        private CircuitElementOperatorToUserStringTranslator m_op2us;

        protected LadderOption m_ladderOption;
        protected LabelOption m_labelOption;
        protected StOption m_stOption;
        private CommonOption _mCommonOption;
        private DeviceCommentOption m_deviceCommentOption;
        private CommentRefOption m_commentRefOption;
        protected SfcOption m_sfcOption;

        /// <summary>
        /// Keys and separators for the extra text of a cross-reference: entries end with a carriage
        /// return, and a tab is also available as a separator.
        /// </summary>
        private const string CROSS_REF_ADD_INFO_DEVICE_NAME = "DeviceName=";
        private const string CROSS_REF_ADD_INFO_DELIMITER = "\r";
        private const string CROSS_REF_ADD_INFO_DATA_NAME = "DataName=";
        private const string CROSS_REF_ADD_INFO_TAB = "\t";

        public bool m_UndefinedFbFunFlg;

        /// <summary>
        /// Win32 WM_COMMAND message number, used with the SendMessage import below.
        /// </summary>
        private const int WM_COMMAND = 273;

        private bool m_bExistString;

        private Dictionary<string, List<string>> m_IncrementedDeviceNames;

        private const string prohibitionChars = "+-!#()`";
        private const char replaceNewChar = '_';


        /// <summary>
        /// Several DataType keys share a result: 12, 13 and 15 map to 2 like key 4, and 14, 16 and
        /// 17 map to 3 like key 5. A DataType missing from the table has no entry at all.
        /// </summary>
        private static Dictionary<DataType, int> typeDic = new Dictionary<DataType, int>()
        {
            { (DataType)99, 0 },
            { (DataType)1, 1 },
            { (DataType)4, 2 },
            { (DataType)5, 3 },
            { (DataType)2, 4 },
            { (DataType)3, 5 },
            { (DataType)6, 6 },
            { (DataType)7, 7 },
            { (DataType)8, 8 },
            { (DataType)9, 9 },
            { (DataType)10, 10 },
            { (DataType)12, 2 },
            { (DataType)13, 2 },
            { (DataType)15, 2 },
            { (DataType)17, 3 },
            { (DataType)14, 3 },
            { (DataType)16, 3 },
        };

        /// <summary>
        /// Direct P/Invoke of the Win32 SendMessage function; it blocks until the target window has
        /// processed the message.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        /// <summary>
        /// Runs once per process, before the first instance is created or any static member is
        /// used, so the GUID and label ID handlers are active before any field initialiser or
        /// instance method needs them.
        /// </summary>
        static PlatformAdapter()
        {
            GuidIdHandler.ActivateGenerator();
            GuidIdHandler.ActivateTranslator();
            Mileria.GXW3.Utility.Managed.Storage.Base.LabelIdHandler.ActivateTranslator();
        }

        /// <summary>
        /// Finalizer path: passes false so only the disposed flag is set and the managed objects
        /// are not touched, since they may already be finalised.
        /// </summary>
        ~PlatformAdapter()
        {
            Dispose(false);
        }

        /// <summary>
        /// Suppresses finalisation after cleanup so the finalizer does not run Dispose(false)
        /// later.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Virtual so a derived class can release its own resources and then call this one.
        /// </summary>
        protected virtual void Dispose(bool bDisposing)
        {
            if (!m_bDisposed)
            {
                // Managed members are released only on the explicit Dispose path; the provider is
                // set to null after disposal so it cannot be disposed twice, and the source
                // position cache is cleared for the POU held in m_sourcePositionPouId.
                if (bDisposing)
                {
                    if (m_provider != null)
                    {
                        m_provider.Dispose();
                        m_provider = null;
                    }
                    if (m_sourcePositionInfo != null)
                    {
                        m_sourcePositionInfo.ClearAllCache(m_sourcePositionPouId);
                    }
                }
            }
            // Set on both the disposing and the finalizer path, so any later call does nothing.
            m_bDisposed = true;
        }

        public bool IsFXCPU
        {
            // Exact comparison: only a support value of 1 counts; 0 (unset) or any other value
            // gives false.
            get { return 1 == m_iRetSupport; }
        }

        public bool IsM2GCPU
        {
            get { return m_bIsM2GProject; }
        }

        protected string RootName { get; set; }

        public void SetIsPrint(bool bIsPrint)
        {
            m_bIsPrint = bIsPrint;
        }

        internal void LocalSetSupportInfoPattern()
        {
            IHWInfoProvider hwInfoProvider;
            // A new service provider is created on each call, and the provider it returns is held
            // only in a local.
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<IHWInfoProvider>(out hwInfoProvider);
            // The result overwrites m_iRetSupport on every call, so calling again refreshes the
            // value that IsFXCPU reads.
            m_iRetSupport = hwInfoProvider.GetSupportInfo(1ul, 27100ul);
        }

        internal bool AutoScaling
        {
            get { return m_bAutoScaling; }
            set
            {
                // Assigning the current value does nothing, which avoids a call to the body for no
                // change.
                if (value != m_bAutoScaling)
                {
                    // The body is updated before the flag is stored, so if SetLdBodyAutoScaling
                    // throws, m_bAutoScaling keeps its old value and stays in step with the body.
                    SetLdBodyAutoScaling(ElementID, value);
                    m_bAutoScaling = value;
                }
            }
        }

        internal bool IsColChange
        {
            get { return m_bColChange; }
            set { m_bColChange = value; }
        }

        internal bool IsLeftRightNotSync
        {
            get { return m_bLeftRightNotSync; }
            set { m_bLeftRightNotSync = value; }
        }

        /// <summary>
        /// Only code in this class can change the flag; others can read it.
        /// </summary>
        internal bool IsDNaviMonitoring { get; private set; }

        internal ulong ElementID
        {
            // Read-only here; nothing in this part of the class assigns m_elementID, so it reads 0
            // unless it is set elsewhere in the class.
            get { return m_elementID; }
        }
    }
}

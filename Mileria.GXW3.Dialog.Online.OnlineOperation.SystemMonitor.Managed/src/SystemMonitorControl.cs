/*
 * Coordinates the system monitor window for a controller connection. The constructor reads a
 * support value once, and that value chooses between two main dialog classes, two item-name tables
 * and two column layouts for as long as the object lives. DoModeless builds and shows a dialog and
 * registers status and connection callbacks; Close undoes this by restoring the connection IO
 * number, disposing sub-dialogs, terminating the model and notifying the controller. In duplex
 * projects it reads work devices to get tracking, running, control/standby and A/B state, switches
 * the transient path between the two systems' IO numbers, and merges both systems' base data into
 * one list. The other members format per-unit display text, keep display item settings in the User
 * entity, and search units by name prefix.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using OnlineOperationDlg = Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using ISystemMonitorEntityManager = Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.IOnlineOperationSystemMonitor;
using GXW3Platform = Mileria.GXW3.Platform.Managed;
using GXW3Resource = Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.HardwareInfo.Managed;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SystemMonitor.Managed
{
    /// <summary>
    /// システムモニタControlクラス
    /// システムモニタ表示制御を行うオブジェクトを提供する。
    /// ユーザインタフェースインスタンスの生成・管理を行う。
    /// </summary>
    public partial class SystemMonitorControl : ISystemMonitor, IDialog
    {
        /// <summary>
        /// 機能識別ディレクトリ用のGroup ID
        /// </summary>
        public const int GroupID = 2;

        /// <summary>
        /// 機能識別ディレクトリ用のFunc ID
        /// </summary>
        public const int FuncID = 5;

        /// <summary>
        /// Win32 import that returns the handle of the active window attached to the calling
        /// thread's message queue.
        /// </summary>
        [DllImport("User32.DLL")]
        public static extern IntPtr GetActiveWindow();
        /// <summary>
        /// Mirrors the Win32 RECT layout field for field, so GetWindowRect can fill it in place;
        /// right and bottom are edge coordinates, not sizes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            /// <summary>
            /// Screen coordinate of the left edge; width is derived later as right - left.
            /// </summary>
            public int left;
            public int top;
            public int right;
            public int bottom;
        }
        /// <summary>
        /// Win32 import that fills lpRect with the window's outer rectangle in screen coordinates;
        /// DoModeless uses it to centre the new dialog over the main frame.
        /// </summary>
        [DllImport("user32.dll")]
        extern static int GetWindowRect(IntPtr hwnd, ref RECT lpRect);

        /// <summary>
        /// Adapts a raw window handle to IWin32Window so the main frame can be passed as owner to
        /// ShowSystemMonitorDialog. The wrapper only stores the handle and does not close or
        /// release the window in Dispose.
        /// </summary>
        public class MainframeWrapper : IWin32Window, IDisposable
        {
            /// <summary>
            /// Window handle as received from the controller; never changed after construction.
            /// </summary>
            private IntPtr _hwnd;

            /// <summary>
            /// Takes the handle as given; IntPtr.Zero is filtered out by callers before
            /// construction.
            /// </summary>
            public MainframeWrapper(IntPtr handle)
            {
                _hwnd = handle;
            }

            public IntPtr Handle
            {
                get { return _hwnd; }
            }

            /// <summary>
            /// Standard dispose pattern: explicit disposal suppresses the finalizer, whose only job
            /// is the same Dispose(false) call.
            /// </summary>
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            // デストラクタ
            ~MainframeWrapper()
            {
                // Runs only when Dispose was never called, because Dispose() suppresses
                // finalization.
                Dispose(false);
            }

            /// <summary>
            /// Empty hook; the wrapper holds no resource of its own, so both disposal paths do
            /// nothing here.
            /// </summary>
            protected virtual void Dispose(bool disposing)
            {
            }
        }

        /// <summary>
        /// ワークデバイス104のインデックス
        /// </summary>
        private enum WorkDevice104Index : int
        {
            /// <summary>
            /// Word offsets inside the 8-word block read from work device 104
            /// (WorkDevice104DeviceSize); Direct words describe the connected system, Other words
            /// the partner. GetDuplexInfo reads only the two status flag words.
            /// </summary>
            DirectStatusFlag = 0,
            OtherStatusFlag = 1,
            DirectAbnoemalInfo = 2,
            OtherAbnoemalInfo = 3,
            DirectModeInfo = 4,
            OtherModeInfo = 5,
            DirectChangeNerwork = 6,
            OtherChangeNerwork = 7,
            /// <summary>
            /// Equals the block length of 8 words.
            /// </summary>
            Max = 8,
        }

        /// <summary>
        /// Index of the base the user selected; DoModeless resets it to 0 (own system), and
        /// ResetTransientPathSelectedExBase treats values of 2 and above as extension bases.
        /// </summary>
        public int selectBaseNum { set; get; }
        /// <summary>
        /// 機能サポート情報
        /// </summary>
        public int iSupportInfo
        {
            // Returns the value cached by the constructor; it is not queried again, so the dialog
            // choice stays fixed for this instance.
            get
            {
                return m_iSupportInfo;
            }
        }

        /// <summary>
        /// システムモニタに表示するユニットタイプ[ACT]
        /// </summary>
        public readonly Dictionary<UNIT_TYPE, GXW3Resource.GXW3StringID> m_unitTypeActTable = new Dictionary<UNIT_TYPE, GXW3Resource.GXW3StringID>
        {
            { UNIT_TYPE.Input   ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_UNIT_TYPE_INPUT },
            { UNIT_TYPE.Output  ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_UNIT_TYPE_OUTPUT},
            { UNIT_TYPE.Inout      ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_UNIT_TYPE_IO },
            { UNIT_TYPE.Intelli ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_UNIT_TYPE_INTELLI},
            { UNIT_TYPE.Network ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_UNIT_TYPE_NETWORK},
            { UNIT_TYPE.CCLink ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_UNIT_TYPE_CCLINK},
            { UNIT_TYPE.Ethernet ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_UNIT_TYPE_ETHERNET},
            { UNIT_TYPE.CPU     ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_UNIT_TYPE_CPU},
            { UNIT_TYPE.UNIT_TYPE_ALLOCERR ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_UNIT_TYPE_ALLOCERR},
            { UNIT_TYPE.ExPower   ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_UNIT_TYPE_POWER},
            { UNIT_TYPE.BusExtension ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_UNIT_TYPE_BUS_EXTENSION},
            { UNIT_TYPE.UNIT_TYPE_POWER2   ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_UNIT_TYPE_POWER2},
            { UNIT_TYPE.UNIT_TYPE_SAFETY ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_UNIT_TYPE_SAFETY},
            { UNIT_TYPE.UNIT_TYPE_MC      ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_UNIT_TYPE_MC},
            { UNIT_TYPE.UNIT_TYPE_SCPU    ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_UNIT_TYPE_SCPU},
            { UNIT_TYPE.UNIT_TYPE_PCI     ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_UNIT_TYPE_PCI},
            { UNIT_TYPE.UNIT_TYPE_IO_MB   ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_UNIT_TYPE_IO_MB},
            { UNIT_TYPE.UNIT_TYPE_REMOTEHEAD ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_UNIT_TYPE_REMOTEHEAD},
            { UNIT_TYPE.UNIT_TYPE_BLANK ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_UNIT_TYPE_BLANK}
        };

        /// <summary>
        /// システムモニタに表示するユニットタイプイメージ[ACT]
        /// </summary>
        public readonly Dictionary<UNIT_TYPE, string> m_unitTypeActImageTable = new Dictionary<UNIT_TYPE, string>
        {
            { UNIT_TYPE.Input,     "inputunit.bmp" },
            { UNIT_TYPE.Output,    "outputunit.bmp" },
            { UNIT_TYPE.Inout,        "Inoutunit.bmp" },
            { UNIT_TYPE.Intelli,   "intelli.bmp" },
            { UNIT_TYPE.Network,   "network.bmp" },
            { UNIT_TYPE.CCLink,    "cc-link.bmp" },
            { UNIT_TYPE.Ethernet,  "ethernet.bmp" },
            { UNIT_TYPE.CPU,       "xcpu.bmp" },
            { UNIT_TYPE.UNIT_TYPE_ALLOCERR,  "allocerror_unit.bmp" },
            { UNIT_TYPE.ExPower,     "base_unit.bmp" },
            { UNIT_TYPE.BusExtension,   "bus_extension.bmp" },
            { UNIT_TYPE.UNIT_TYPE_BLANK,     "blankslot.bmp" }
        };

        /// <summary>
        /// システムモニタに表示するアイテム表示用文字列（多言語対応）
        /// </summary>
        private readonly Dictionary<DisplayItemKind, GXW3Resource.GXW3StringID> m_itemTypeStringIDTable = new Dictionary<DisplayItemKind, GXW3Resource.GXW3StringID>
        {
            { DisplayItemKind.UnitName       ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_MODEL_NO   },
            { DisplayItemKind.Fuse       ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_FUSE  },
            { DisplayItemKind.PowerSupply  ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_POWERSUPPLY},
            { DisplayItemKind.IOAssignment  ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_IO    },
            { DisplayItemKind.SerialNo   ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_SERIAL_NO},
            { DisplayItemKind.CpuMode    ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_OPERATION_MODE},
            { DisplayItemKind.VersionNo  ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_VERSION_NO},
            { DisplayItemKind.ManagementCPU ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_MANAGEMENT_CPU},
            { DisplayItemKind.LEDLevel   ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_LEDLEVEL},
            { DisplayItemKind.SwitchSetting ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_SWITCHSETTING},
            { DisplayItemKind.RefreshSet ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_REFRESHSET},
            { DisplayItemKind.SafeUnitStatus     ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_SAFETY},
            { DisplayItemKind.SafetyMasterID  ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_SAFETY_MASTER_ID},
            { DisplayItemKind.IEGateWay     ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_IEGATEWAY},
            { DisplayItemKind.IPAddressV4  ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_IPADDRESS},
            { DisplayItemKind.LastError  ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_LASTERR}
        };

        /// <summary>
        /// システムモニタに表示するアイテム表示用文字列（多言語対応）
        /// </summary>
        private readonly Dictionary<DisplayItemKind, GXW3Resource.GXW3StringID> m_itemTypeStringIDTableFXV = new Dictionary<DisplayItemKind, GXW3Resource.GXW3StringID>
        {
            { DisplayItemKind.UnitName       ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_UNIT    },
            { DisplayItemKind.Fuse       ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_FUSE  },
            { DisplayItemKind.PowerSupply  ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_POWERSUPPLY},
            { DisplayItemKind.IOAssignment  ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_IO    },
            { DisplayItemKind.SerialNo   ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_SERIAL_NO},
            { DisplayItemKind.CpuMode    ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_MODE},
            { DisplayItemKind.VersionNo  ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_VERSION_NO},
            { DisplayItemKind.ManagementCPU ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_MANAGEMENT_CPU_2},
            { DisplayItemKind.LEDLevel   ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_LEDLEVEL},
            { DisplayItemKind.RefreshSet ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_REFRESHSET_2},
            { DisplayItemKind.SafeUnitStatus     ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_SAFETY},
            { DisplayItemKind.IEGateWay     ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_IEGATEWAY},
            { DisplayItemKind.IPAddressV4  ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_IPADDRESS},
            { DisplayItemKind.LastError  ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_ERROR}
        };

        /// <summary>
        /// システムモニタ表示用文字列（多言語対応）
        /// </summary>
        private readonly Dictionary<UInt16, GXW3Resource.GXW3StringID> m_SyncUnitStringIDTable = new Dictionary<UInt16, GXW3Resource.GXW3StringID>
        {
            { (UInt16)0   ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_SYNCUNIT_DISPLAY_TEXT0   },
            { (UInt16)1  ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_SYNCUNIT_DISPLAY_TEXT1    },
            { (UInt16)2  ,GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_SYNCUNIT_DISPLAY_TEXT2},
        };

        /// <summary>
        /// ユーザインタフェースインスタンス
        /// </summary>
        private SystemMonitorDlg m_SystemMonitorDlg;
        /// <summary>
        /// At most one of the two main dialogs is built per DoModeless call, chosen by
        /// m_iSupportInfo == 1; most members that touch a main dialog branch on that same test and
        /// expect the matching field to be non-null.
        /// </summary>
        private SystemMonitorDlgFXV m_SystemMonitorDlgFXV;
        /// <summary>
        /// Unit information list window; created on demand by UnitInfoDlgView, reused while open,
        /// disposed by UnitInfoListDlgClose.
        /// </summary>
        private UnitInfoListDlg m_UnitInfoDlg;
        /// <summary>
        /// Search result window; replaced on each multi-hit search and disposed by
        /// SearchResultDlgClose.
        /// </summary>
        private SearchResultDlg m_SearchResultDlg;
        /// <summary>
        /// Display item settings window; created on demand, finalized and disposed by
        /// DisplayConfigDlgClose.
        /// </summary>
        private DisplayConfigDlg m_DispConfigDlg;

        /// <summary>
        /// システムモニタModel
        /// </summary>
        private SystemMonitorModel m_SystemMonitorModel;

        /// <summary>
        /// システムモニタController
        /// </summary>
        private Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor.ISystemMonitorController m_SystemMonitorController;

        // 接続状態（CS状態・AB状態・コピー状態）
        private const int CONFIRM_STATUS_CONTROL = 0;
        /// <summary>
        /// CS status codes: 0 control, 1 standby, 2 invalid bit pattern, 3 not yet read.
        /// GetCsStatusInfo produces 0 to 2, and 3 only appears as the initial value or from an
        /// out-of-range GetCsStatus index.
        /// </summary>
        private const int CONFIRM_STATUS_STANDBY = 1;
        private const int CONFIRM_STATUS_ERROR = 2;
        private const int CONFIRM_STATUS_NONCONFIRMED = 3;
        /// <summary>
        /// A/B codes reuse 0 (main) and 1 (sub); ERROR (2) and NONCONFIRMED (3) are shared by both
        /// codings, so a stored value must be read knowing which array it came from.
        /// </summary>
        private const int CONFIRM_STATUS_MAIN = 0;
        private const int CONFIRM_STATUS_SUB = 1;

        // 機能サポート情報
        private const int SYSTEM_MONITOR_DISPINFO_DUALMILLIOFF = 1;
        /// <summary>
        /// First argument for every GetSupportInfo call in this class.
        /// </summary>
        private const ulong FUNC_INFO_SUPPORT_INFO = 1;
        /// <summary>
        /// Queried once in the constructor; the result 1 selects the FXV dialog, 4 selects the
        /// safety-column rules in GetDisplaySettingList, and 3 affects IP address display.
        /// </summary>
        private const ulong FUNC_DETAIL_ID_SUPPORT_INFO = 27600;
        /// <summary>
        /// Queried on demand in several members; results 1, 2 and 3 are compared against it to
        /// enable the remote head query, safety base labels and the safety default list.
        /// </summary>
        private const ulong FUNC_DETAIL_SUPPORT_MELSEC_SAFETY_CPU = 27631;

        // 多重系用
        private int m_trackingStatus = 2;
        /// <summary>
        /// 2 means not yet read, matching the getter descriptions; GetDuplexInfo replaces it with 0
        /// or 1 after a successful work device read.
        /// </summary>
        private int m_runningStatus = 2;
        /// <summary>
        /// Indexed by ConnectSystem value (DirectBase, OtherBase); holds CS codes and starts as not
        /// confirmed for both systems.
        /// </summary>
        private int[] m_csStatus = { CONFIRM_STATUS_NONCONFIRMED, CONFIRM_STATUS_NONCONFIRMED };
        /// <summary>
        /// Same indexing as m_csStatus but holds A/B codes from GetAbStatusInfo.
        /// </summary>
        private int[] m_abStatus = { CONFIRM_STATUS_NONCONFIRMED, CONFIRM_STATUS_NONCONFIRMED };
        /// <summary>
        /// Drive copy state; set to NONCONFIRMED, ERROR or the running status returned by the drive
        /// copy query in GetDuplexStatus.
        /// </summary>
        private int m_copyStatus = CONFIRM_STATUS_NONCONFIRMED;

        /// <summary>
        /// Original IO number (976–980 or 1023) of the connection before any transient path switch;
        /// 0 means nothing is saved. It is written only while it is 0, so the first value is kept;
        /// Close writes it back and resets it, and ConnectionCallBack resets it so Close skips the
        /// restore.
        /// </summary>
        private int lIONumberBackup;

        /// <summary>
        /// Slot id from registering the system status callback; 0 means not registered, so
        /// DoModeless registers at most once per id.
        /// </summary>
        private ulong m_sytemStatusSlotId;
        /// <summary>
        /// Same rule as m_sytemStatusSlotId for the connection change callback.
        /// </summary>
        private ulong m_connectionSlotId;

        /// <summary>
        /// Values handed back by GetCpuinfo.
        /// </summary>
        private int m_iSlotNo;
        private int m_iCpuNo;
        private uint m_uiIO;

        /// <summary>
        /// Last drive copy status read successfully; failed or unconfirmed reads leave it
        /// unchanged.
        /// </summary>
        private int m_copyProgress;

        /// <summary>
        /// Number of 16-bit words read from work device 104, matching WorkDevice104Index.Max.
        /// </summary>
        private const int WorkDevice104DeviceSize = 8;
        /// <summary>
        /// Masks on a device 104 status word: bit 0 running, bits 1–2 A/B, bits 3–4
        /// control/standby, bit 6 tracking. Example 0x004B: 0x004B &amp; 0x0006 = 0x0002 (A), &amp;
        /// 0x0018 = 0x0008 (control), &amp; 0x0040 is set, &amp; 0x0001 is set.
        /// </summary>
        private const ushort MaskRunningStatus = 0x0001;
        private const ushort MaskAbStatus = 0x0006;
        private const ushort MaskCsStatus = 0x0018;
        private const ushort MaskTrackingStatus = 0x0040;
        /// <summary>
        /// Exact values that bits 1–2 must hold for A or B; 0x0000 or 0x0006 count as invalid.
        /// </summary>
        private const ushort AbKind_A = 0x0002;
        private const ushort AbKind_B = 0x0004;
        /// <summary>
        /// Exact values that bits 3–4 must hold for control or standby; 0x0000 or 0x0018 count as
        /// invalid.
        /// </summary>
        private const ushort CsKind_Control = 0x0008;
        private const ushort CsKind_Standby = 0x0010;
        private const string stringDelimiter = "\0";
        private const uint uiDeviceReadBitLength = 2;
        /// <summary>
        /// Two device names, each terminated by a nul character, read together by one DeviceRead
        /// call in GetDuplexStatus into a two-word buffer.
        /// </summary>
        private const string szDeviceReadTargetName = "SM1654\0SM1655\0";
        /// <summary>
        /// Result code from GetDriveCopyResultForDuplexQCPU that GetDuplexStatus maps to not
        /// confirmed rather than to an error.
        /// </summary>
        private const int iDeviceReadError4240 = 0x010A4240;
        /// <summary>
        /// Passed as both IO numbers to SetConnectionPath when Close hands the controller its
        /// connection back.
        /// </summary>
        public const int SYSMON_CONNECTION_IONUMBER_INITIAL = 65535;
        /// <summary>
        /// Backing field for iSupportInfo, set once in the constructor.
        /// </summary>
        private int m_iSupportInfo;
        private const int BaseDetailArray_BaseNo_2 = 1;
        /// <summary>
        /// Columns per row of the stored display item table: column 0 is the row index, columns 1–3
        /// hold kind, visible and editable for the standard layout, and columns 4–6 hold the same
        /// three for the FXV layout.
        /// </summary>
        private const int DISPSETTING_ITEM_COUNT = 7;
        /// <summary>
        /// Words read from work device 116: words 0 and 1 describe the two extension cables, and
        /// each later pair describes route 1 and route 2 of one extension stage, giving (14 - 2) /
        /// 2 = 6 stages.
        /// </summary>
        private const int WORK_DEVICE116_DEVICE_SIZE = 14;
        /// <summary>
        /// Index in BaseDetailArray of the first extension base in the duplex layout, where indices
        /// 0 and 1 are the two basic bases.
        /// </summary>
        private const int SYSTEMMONITORDATA_EXTENSION_BASE1_NUMBER = 2;
        /// <summary>
        /// One basic base per system in a duplex project; GetSystemMonitorData inserts base data at
        /// index 1 and GetBaseDataFromOppositeSystem copies extension data starting at index 2.
        /// </summary>
        private const int REDUNDANT_BASIC_BASE_COUNT = 2;

        /// <summary>
        /// 0xFF in a remote head network or station number means not set;
        /// GetItemDataIEGatewayString replaces such fields in its output.
        /// </summary>
        private readonly ushort REMOTEHEAD_NETWORKNO_UNSET = 0xFF;
        private readonly ushort REMOTEHEAD_STATION_UNSET = 0xFF;

        /// <summary>
        /// task10.複合エラー対応
        /// コンストラクタ
        /// </summary>
        public SystemMonitorControl()
        {
            // システムモニタModelの生成
            m_SystemMonitorModel = new SystemMonitorModel();
            // The model receives this control and must exist before any dialog is built, because
            // nearly every accessor below forwards to it.
            m_SystemMonitorModel.Initialize(this);

            m_sytemStatusSlotId = 0;

            // task10.複合エラー対応
            ServiceProvider serviceProvider = new ServiceProvider();
            // The controller is resolved through an out parameter; later members call it without a
            // null check.
            serviceProvider.ProvideService(out m_SystemMonitorController);

            // Read once: the value chooses the dialog class, the item-name table and the column
            // layout for this object's whole life.
            m_iSupportInfo = GetSupportInfo(FUNC_INFO_SUPPORT_INFO, FUNC_DETAIL_ID_SUPPORT_INFO);
        }

        /// <summary>
        /// モーダルダイアログを生成し、表示する。
        /// システムモニタの起動処理を行う。
        /// モーダルダイアログから呼び出されます。
        /// </summary>
        /// <returns>DialogResult ダイアログの戻り値</returns>
        public virtual DialogResult DoModal()
        {
            // Shows whichever main dialog matches the support value; DoModal creates none itself,
            // so DoModeless must have built it first.
            if (SYSTEM_MONITOR_DISPINFO_DUALMILLIOFF == m_iSupportInfo)
            {
                return this.m_SystemMonitorDlgFXV.ShowDialog();
            }
            else
            {
                return this.m_SystemMonitorDlg.ShowDialog();
            }
        }

        /// <summary>
        /// モードレスダイアログを生成し、表示する。
        /// メインフレームから呼び出されます。
        /// </summary>
        /// <param name="Parent">親ウィンドウのポインタ</param>
        /// <returns>bool true:成功 false:失敗</returns>
        public virtual bool DoModeless(IntPtr Parent)
        {
            // Returns true without creating or showing anything; the parameterless overload does
            // the real work.
            return true;
        }

        /// <summary>
        /// モードレスダイアログを生成し、表示する。
        /// システムモニタの起動処理を行う。
        /// ランチャーダイアログから呼び出されます。
        /// </summary>
        /// <returns>bool true:成功 false:失敗</returns>
        public virtual bool DoModeless()
        {
            try
            {
                //ダイアログ生成済みの場合は表示状態にします
                if (null != m_SystemMonitorDlgFXV)
                {
                    // A second call while a dialog exists only brings it to the front and returns
                    // true; no controller initialization or callback registration runs again.
                    m_SystemMonitorDlgFXV.Activate();
                    return true;
                }

                if (null != m_SystemMonitorDlg)
                {
                    m_SystemMonitorDlg.Activate();
                    return true;
                }

                int iRetCode;
                int iErrorCode = 0;

                //システムモニタControllerの初期化
                iRetCode = m_SystemMonitorController.Initialize(out iErrorCode);
                // Both controller steps must return 0; a nonzero result returns false before any
                // dialog object exists, so nothing needs tearing down.
                if (0 != iRetCode)
                {
                    return false;
                }

                iRetCode = m_SystemMonitorController.OpenSystemMonitorDialog(out iErrorCode);
                if (0 != iRetCode)
                {
                    return false;
                }

                // Support value 1 builds the FXV dialog; any other value builds the standard or
                // redundant dialog in the else branch.
                if (SYSTEM_MONITOR_DISPINFO_DUALMILLIOFF == m_iSupportInfo)
                {
                    m_SystemMonitorDlgFXV = new SystemMonitorDlgFXV();

                    // ダイアログの初期化
                    if (!m_SystemMonitorDlgFXV.InitializeSetting(this))
                    {
                        // Clearing the field makes the next call try a full build instead of
                        // activating this dialog.
                        m_SystemMonitorDlgFXV = null;
                        return false;
                    }

                    //コネクション上で現在開いている基板を認識させる
                    if (!m_SystemMonitorDlgFXV.NeoWhoAreYou(true))
                    {
                        // NeoWhoAreYou(true) identifies the base open on the connection; on
                        // failure the dialog is finalized, disposed and cleared so a later call
                        // starts clean.
                        m_SystemMonitorDlgFXV.FinalizeSystemMonitor();
                        m_SystemMonitorDlgFXV.Dispose();
                        m_SystemMonitorDlgFXV = null;
                        return false;
                    }

                    // The controller supplies the main frame handle, which serves as owner and as
                    // the reference rectangle for placement.
                    IntPtr mainframeHWND = m_SystemMonitorController.GetWindowHandle();


                    if (IntPtr.Zero != mainframeHWND)
                    {
                        // Wrapped so WinForms can accept the native handle as an IWin32Window
                        // owner.
                        MainframeWrapper mainframeWrapper = new MainframeWrapper(mainframeHWND);
                        RECT rect = new RECT();
                        GetWindowRect(mainframeHWND, ref rect);
                        // Converts edge coordinates to a size, e.g. left 100, top 50, right 900,
                        // bottom 650 gives Rectangle(100, 50, 800, 600).
                        System.Drawing.Rectangle rc = new System.Drawing.Rectangle(rect.left, rect.top, rect.right - rect.left, rect.bottom - rect.top);
                        // SetDialogPosition(Form, Rectangle) reads the working area of the screen
                        // holding m_SystemMonitorDlgFXV, so the field must be assigned before this
                        // call, as it is above.
                        SetDialogPosition(m_SystemMonitorDlgFXV, rc);

                        m_SystemMonitorDlgFXV.ShowSystemMonitorDialog(mainframeWrapper);
                    }
                    else
                    {
                        // Without a main frame handle the dialog has no owner and is centred on
                        // the screen instead.
                        m_SystemMonitorDlgFXV.StartPosition = FormStartPosition.CenterScreen;

                        m_SystemMonitorDlgFXV.ShowSystemMonitorDialog();
                        m_SystemMonitorDlgFXV.Activate();
                    }
                }
                else
                {
                    //冗長の場合はラジオボタンを表示
                    if (IsDuplexProject())
                    {
                        // ExecMode 2 marks a duplex project, which gets the
                        // SystemMonitorDlgRedundant subclass; both cases end up in the same
                        // m_SystemMonitorDlg field.
                        m_SystemMonitorDlg = new SystemMonitorDlgRedundant();
                    }
                    else
                    {
                        m_SystemMonitorDlg = new SystemMonitorDlg();
                    }

                    // 選択基板No
                    selectBaseNum = 0;

                    //拡張用伝送パスの場合
                    if (IsDuplexProject())
                    {
                        // In duplex projects the original IO number must be saved before the path
                        // can change; if neither IO number is 976–980 or 1023, or the connection
                        // cannot be read, everything built so far is torn down, including
                        // terminating the model.
                        if (!SaveIONumberBackup())
                        {
                            if (m_SystemMonitorDlg != null)
                            {
                                m_SystemMonitorDlg.FinalizeSystemMonitor();
                                m_SystemMonitorDlg.Dispose();
                                m_SystemMonitorDlg = null;
                            }
                            if (m_SystemMonitorModel != null)
                            {
                                m_SystemMonitorModel.Terminate();
                                m_SystemMonitorModel = null;
                            }
                            return false;
                        }

                        // 接続PCは拡張伝送パスにする
                        int lDstIONo = GetTransientPath(selectBaseNum);
                        // GetTransientPath(0) returns the saved IO number itself, e.g. a backup of
                        // 977 yields path 977; only when it yields 0 is 0x3FF (1023) used instead.
                        if (lDstIONo == 0)
                        {
                            lDstIONo = 0x3FF;
                        }
                        // ChangeTransientPath writes the path into the connection data and informs
                        // the controller; a failure triggers the same teardown as a failed backup.
                        if (!ChangeTransientPath(lDstIONo))
                        {
                            m_SystemMonitorDlg.FinalizeSystemMonitor();
                            m_SystemMonitorDlg.Dispose();
                            m_SystemMonitorDlg = null;
                            if (m_SystemMonitorModel != null)
                            {
                                m_SystemMonitorModel.Terminate();
                                m_SystemMonitorModel = null;
                            }
                            return false;
                        }
                        // After the switch, the model records DirectBase as the connected system;
                        // ChangeTransientAndNeoWhoAreYou and RestoreTransientPath rely on
                        // DirectBase meaning the saved IO number.
                        m_SystemMonitorModel.SetLocalConnectSystem(ConnectSystem.DirectBase);
                    }

                    // ダイアログの初期化
                    if (!m_SystemMonitorDlg.InitializeSetting(this))
                    {
                        // Cleared so the next call rebuilds the dialog instead of activating this
                        // one.
                        m_SystemMonitorDlg = null;
                        return false;
                    }


                    //コネクション上で現在開いている基板を認識させる
                    if (!m_SystemMonitorDlg.NeoWhoAreYou(true))
                    {
                        // Same teardown as the FXV path, and in addition the model is terminated
                        // and released.
                        m_SystemMonitorDlg.FinalizeSystemMonitor();
                        m_SystemMonitorDlg.Dispose();
                        m_SystemMonitorDlg = null;
                        if (m_SystemMonitorModel != null)
                        {
                            m_SystemMonitorModel.Terminate();
                            m_SystemMonitorModel = null;
                        }
                        return false;
                    }


                    // Same owner and centring logic as the FXV branch, here applied to the
                    // standard or redundant dialog.
                    IntPtr mainframeHWND = m_SystemMonitorController.GetWindowHandle();
                    if (IntPtr.Zero != mainframeHWND)
                    {
                        MainframeWrapper mainframeWrapper = new MainframeWrapper(mainframeHWND);
                        RECT rect = new RECT();
                        GetWindowRect(mainframeHWND, ref rect);
                        System.Drawing.Rectangle rc = new System.Drawing.Rectangle(rect.left, rect.top, rect.right - rect.left, rect.bottom - rect.top);
                        SetDialogPosition(m_SystemMonitorDlg, rc);

                        m_SystemMonitorDlg.ShowSystemMonitorDialog(mainframeWrapper);
                    }
                    else
                    {
                        m_SystemMonitorDlg.StartPosition = FormStartPosition.CenterScreen;

                        m_SystemMonitorDlg.ShowSystemMonitorDialog();
                        m_SystemMonitorDlg.Activate();
                    }
                }

                // A nonzero id means the callback is already attached, so it is never attached
                // twice.
                if (0 == m_sytemStatusSlotId)
                {
                    // The system status callback lets a StartOfCloseWindowProcess signal close
                    // this monitor.
                    m_sytemStatusSlotId = m_SystemMonitorModel.SetSystemStatusCallback(SystemStatusCallBack);
                }

                if (0 == m_connectionSlotId)
                {
                    // The connection callback closes the monitor whenever the connection changes.
                    m_connectionSlotId = m_SystemMonitorModel.SetconnectionCallback(ConnectionCallBack);
                }
            }
            catch (System.Exception)
            {
                //ダイアログの破棄
                m_SystemMonitorDlg = null;
                // With the line above, both main dialog fields end up null, so a later call cannot
                // merely Activate a half-built dialog; the exception is then rethrown to the
                // caller.
                m_SystemMonitorDlgFXV = null;
                throw;
            }

            return true;
        }

        /// <summary>
        /// 表示アクティブ処理を行う。
        /// 外部から呼び出されます。
        /// </summary>
        /// <returns>bool true:成功 false:失敗</returns>
        public virtual bool DoActive()
        {
            // Activates the dialog matching the support value; DoModeless must already have built
            // it.
            if (SYSTEM_MONITOR_DISPINFO_DUALMILLIOFF == m_iSupportInfo)
            {
                m_SystemMonitorDlgFXV.Activate();
            }
            else
            {
                m_SystemMonitorDlg.Activate();
            }
            return true;

        }

        /// <summary>
        /// システムステータス変更通知コールバック関数
        /// </summary>
        /// <param name="e"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        private bool SystemStatusCallBack(IElement e, SignalArgs args)
        {
            // A null argument set is ignored; only the StartOfCloseWindowProcess key triggers
            // Close, and any other signal is acknowledged with true.
            if (null != args)
            {
                if (args.ContainsKey("StartOfCloseWindowProcess"))
                {
                    Close();
                }
            }
            return true;
        }

        /// <summary>
        /// 接続変更通知コールバック関数
        /// </summary>
        /// <param name="e"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        private bool ConnectionCallBack(IElement e, SignalArgs args)
        {
            // Resetting the backup first makes Close skip writing the old IO number into
            // connection data that has just changed elsewhere.
            lIONumberBackup = 0;
            this.Close();
            return true;
        }

        /// <summary>
        /// ダイアログの終了処理を行います
        /// 外部から呼び出される場合と、システム異常で呼び出される場合があります
        /// </summary>
        /// <returns></returns>
        public virtual bool Close()
        {
            try
            {
                // Restores the saved IO number into whichever of IO number and destination IO
                // number is still in the transient range, e.g. current 979 with backup 978 becomes
                // 978; nothing is restored when nothing was saved.
                if (0 != lIONumberBackup)
                {
                    //拡張段NO.に変更していた場合には元のIO_NO.に戻す
                    GXW3Platform.ST_CNCTDATA stOrigCnctData = new GXW3Platform.ST_CNCTDATA();
                    // The result is not checked; if the read fails, the structure stays default
                    // and the range tests below decide what is written back.
                    GetConnectionData(ref stOrigCnctData);
                    if (IsTransientPathToIONumber(stOrigCnctData.lIONumber))
                    {
                        stOrigCnctData.lIONumber = lIONumberBackup;
                    }
                    else if (IsTransientPathToIONumber(stOrigCnctData.lDestinationIONumber))
                    {
                        stOrigCnctData.lDestinationIONumber = lIONumberBackup;
                    }
                    SetConnectionData(stOrigCnctData);
                }

                // Controllerに対してコネクション情報を変更前に戻して開放する
                m_SystemMonitorController.SetConnectionPath(SYSMON_CONNECTION_IONUMBER_INITIAL, SYSMON_CONNECTION_IONUMBER_INITIAL);
                // Reset so a second Close, or a later callback, does not restore again.
                lIONumberBackup = 0;

                //各ダイアログの終了処理
                DisplayConfigDlgClose();
                // Sub-dialogs (display config above, search result here, unit list next) close
                // before the main dialog that owns them.
                SearchResultDlgClose();
                UnitInfoListDlgClose();

                //ダイアログの終了処理
                if (m_SystemMonitorDlgFXV != null)
                {
                    // FinalizeSystemMonitor runs before Dispose on each main dialog, in the same
                    // order DoModeless uses on its failure paths.
                    m_SystemMonitorDlgFXV.FinalizeSystemMonitor();
                    m_SystemMonitorDlgFXV.Dispose();
                    m_SystemMonitorDlgFXV = null;

                }
                if (m_SystemMonitorDlg != null)
                {
                    m_SystemMonitorDlg.FinalizeSystemMonitor();
                    m_SystemMonitorDlg.Dispose();
                    m_SystemMonitorDlg = null;

                }
                
                // After this the model reference is null, so the control cannot serve model calls
                // until a new instance is built.
                if (m_SystemMonitorModel != null)
                {
                    m_SystemMonitorModel.Terminate();
                    m_SystemMonitorModel = null;

                }

                // task10.複合エラー対応
                // Controllerに対して終了処理を通知する
                m_SystemMonitorController.Close("SystemMonitor", "ISystemMonitor", 0/*Dummy*/);
            }
            catch (System.Exception)
            {
                // Any exception stops the remaining steps and reports false; steps already
                // completed are not undone.
                return false;
            }

            return true;
        }

        /// <summary>
        /// FXシステムモニタ情報取得処理
        /// </summary>
        /// <returns>STSYSMONITORDATA FXシステムモニタ情報</returns>
        public STSYSMONITORDATA GetLocalSystemMonitorData()
        {
            // Returns what the model holds, last stored by GetSystemMonitorData through
            // SetLocalSystemMonitorData; no device is read.
            return m_SystemMonitorModel.GetSystemMonitorData();
        }

        /// <summary>
        /// 複合エラー確認処理
        /// </summary>
        /// <param name="lCpuNo">CPUNo</param>
        /// <returns>false エラー/true 正常</returns>
        public bool IsCompositionError(int lCpuNo)
        {
            // Passed straight to the controller with the given CPU number.
            return m_SystemMonitorController.IsCompositionError(lCpuNo);
        }
        /// <summary>
        /// FXシステムモニタ情報設定処理
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        public bool SetLocalSystemMonitorData(STSYSMONITORDATA systemMonitorData)
        {
            return m_SystemMonitorModel.SetSystemMonitorData(systemMonitorData);
        }

        /// <summary>
        /// FXシステムモニタ 表示項目設定取得
        /// </summary>
        /// <returns></returns>
        internal List<DisplayItemData> GetLocalDisplaySettingList()
        {
            return m_SystemMonitorModel.GetLocalDisplaySettingList();
        }

        /// <summary>
        /// FXシステムモニタ 表示項目設定変更
        /// </summary>
        /// <param name="displayItemDataList"></param>
        /// <returns></returns>
        internal bool SetLocalDisplaySettingList(List<DisplayItemData> displayItemDataList)
        {
            return m_SystemMonitorModel.SetLocalDisplaySettingList(displayItemDataList);
        }

        /// <summary>
        /// エラーコード表示設定を行う。(エンティティを更新する)
        /// </summary>
        /// <param name="iErrCodeCardinal">エラーコード基数</param>
        internal void SetErrCodeDispSetting(int iErrCodeCardinal)
        {
            //ユーザエンティティ取得
            IElement[] rgRootChildren = (new EntityProvider()).FindRoot("User").FindDescendants(OnlineOperationDlg.Types.OnlineOperationSystemMonitor);
            // Persists the format in the first SystemMonitor element of the User entity tree; the
            // model update below runs whether or not that lookup found anything.
            if (null != rgRootChildren)
            {
                IOnlineOperationSystemMonitor sysMon = (rgRootChildren[0] as IOnlineOperationSystemMonitor);
                sysMon.SetErrCodeDispFormat(iErrCodeCardinal);
            }
            //Modelクラス更新
            m_SystemMonitorModel.SetLocalErrCodeDispFormat(iErrCodeCardinal);
        }

        /// <summary>
        /// エラーコード基数取得を行う。(Modelクラスから取得)
        /// </summary>
        /// <returns>エラーコード基数</returns>
        internal int GetLocalErrCodeDispFormat()
        {
            return m_SystemMonitorModel.GetLocalErrCodeDispFormat();
        }

        /// <summary>
        /// エラーコード基数変更を行う。
        /// </summary>
        /// <param name="iErrCodeCardinal">エラーコード基数</param>
        internal void SetLocalErrCodeDispFormat(int iErrCodeCardinal)
        {
            m_SystemMonitorModel.SetLocalErrCodeDispFormat(iErrCodeCardinal);
        }

        /// <summary>
        /// CPU稼働状態保持を行う。
        /// </summary>
        /// <param name="listCPUStatus">State of all CPUs</param>
        internal void SetLocalCPUStatus(List<ushort> listCPUStatus)
        {
            m_SystemMonitorModel.SetCPUStatus(listCPUStatus);
        }

        /// <summary>
        /// CPU稼働状態取得を行う。
        /// </summary>
        /// <param name="iCPUNo">CPU(0-3)</param>
        /// <returns>CPUの稼働状態文字列</returns>
        public string GetLocalCPUStatus(int iCPUNo)
        {
            ushort uCPUStatus = m_SystemMonitorModel.GetCPUStatus(iCPUNo);
            // Maps a CPU status code to a string ID: 0, 1, 2, 4 each have their own text,
            // 3/6/7/8/10 share one text and 5/9 share another; any other code, e.g. 11, leaves the
            // result '-'. The table is rebuilt on every call.
            Dictionary<ushort, GXW3Resource.GXW3StringID> CPUStatusStringIDTable = new Dictionary<ushort, GXW3Resource.GXW3StringID>();
            CPUStatusStringIDTable.Add(0,  GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_STRING_CPU_STATUS_NOMMALITY);
            CPUStatusStringIDTable.Add(1,  GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_STRING_CPU_STATUS_MODECHANGE);
            CPUStatusStringIDTable.Add(2,  GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_STRING_CPU_STATUS_STOP);
            CPUStatusStringIDTable.Add(3,  GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_STRING_CPU_STATUS_ABNOMALITY);
            CPUStatusStringIDTable.Add(4,  GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_STRING_CPU_STATUS_REMOTESTOP);
            CPUStatusStringIDTable.Add(5,  GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_STRING_CPU_STATUS_WATCHDOG);
            CPUStatusStringIDTable.Add(6,  GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_STRING_CPU_STATUS_ABNOMALITY);
            CPUStatusStringIDTable.Add(7,  GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_STRING_CPU_STATUS_ABNOMALITY);
            CPUStatusStringIDTable.Add(8,  GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_STRING_CPU_STATUS_ABNOMALITY);
            CPUStatusStringIDTable.Add(9,  GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_STRING_CPU_STATUS_WATCHDOG);
            CPUStatusStringIDTable.Add(10, GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_STRING_CPU_STATUS_ABNOMALITY);

            string strStatus = "-";
            GXW3Resource.GXW3StringID strStatusId;
            if (CPUStatusStringIDTable.TryGetValue(uCPUStatus, out strStatusId))
            {
                // GetString resolves through the message singleton, so the text follows the
                // current language.
                strStatus = GetString(strStatusId);
            }

            return strStatus;
        }

        /// <summary>
        /// システムモニタ制御
        /// 該当CPUスロット選択時に呼び出される。
        /// </summary>
        public void GetCpuinfo(ref int iSlotNo, ref int iCpuNo, uint uiIO)
        {
            // Copies the cached slot and CPU numbers into the caller's ref variables.
            iSlotNo = m_iSlotNo;
            iCpuNo = m_iCpuNo;
            uiIO = m_uiIO;
        }

        /// <summary>
        /// 自動更新要求(逐次監視スタート)
        /// </summary>
        /// <returns>bool true:成功 false:失敗</returns>
        public bool StartMonitor()
        {
            // The model is flagged as started before the controller starts; StopMonitor does the
            // reverse, and in both the result reflects the controller only.
            m_SystemMonitorModel.SetStartSysMon();
            return m_SystemMonitorController.StartMonitor();
        }

        /// <summary>
        /// 自動更新要求のキャンセル(逐次監視ストップ)
        /// </summary>
        /// <returns>bool true:成功 false:失敗</returns>
        public bool StopMonitor()
        {
            // Controller first, then the model flag, so the model never shows monitoring stopped
            // while the controller is still running.
            bool bRet = m_SystemMonitorController.StopMonitor();
            m_SystemMonitorModel.SetStopSysMon();
            return bRet;
        }

        /// <summary>
        /// シーケンサCPUP,E監視停止
        /// </summary>
        /// <returns></returns>
        public bool StopAllMonitor()
        {
            bool blnResult = true;

            // Resolves the general monitor controller separately from m_SystemMonitorController
            // and stops every monitor it runs; the result is always true.
            IMonitorController cMonitorController;
            ServiceProvider sProvider = new ServiceProvider();
            sProvider.ProvideService(out cMonitorController);
            cMonitorController.StopAll();

            return blnResult;
        }


        /// <summary>
        /// TimerEvent 発生時の処理通知
        /// </summary>
        /// <returns>bool true:処理継続 false:処理終了</returns>
        public bool TimerEventMonitor()
        {
            // The controller decides whether the caller should keep its timer running.
            return m_SystemMonitorController.TimerEventHandler();
        }

        public bool OnInitDialog()
        {
            return m_SystemMonitorController.OnInitDialog();
        }

        /// <summary>
        /// システムモニタ情報取得処理
        /// </summary>
        /// <returns>STSYSMONITORDATA システムモニタ情報</returns>
        public STSYSMONITORDATA GetSystemMonitorData(bool bDuplexGetBothSystemData = true)
        {
            int iErrorCode = 0;
            STSYSMONITORDATA systemMonitorData = new STSYSMONITORDATA();

            // On read failure the error is shown and the empty STSYSMONITORDATA is returned,
            // skipping the model update, the duplex merge and the CPU status query.
            if (false == m_SystemMonitorController.GetSystemMonitorData(systemMonitorData, out iErrorCode))
            {
                // 情報取得結果
                ShowNaviErrorMessage(iErrorCode);
                return systemMonitorData;
            }

            int iCpuNos;
            List<ushort> multiCPUStatus;

            //冗長の場合、拡張段AB線を取得する
            if (IsDuplexProject())
            {
                // 多重系のDevice取得
                GetDuplexStatus();

                // Duplex layout: base 0 is cloned into index 1 so the list starts with two basic
                // bases, e.g. [B0, E1, E2] becomes [B0, B0', E1, E2]. Index 1 is later replaced
                // with the other system's data or marked not equipped.
                STBASEDETAIL duplex = systemMonitorData.BaseDetailArray[0].Clone();
                systemMonitorData.BaseDetailArray.Insert(REDUNDANT_BASIC_BASE_COUNT - 1, duplex);

                // A successful work device 116 read keeps the extension bases; on failure every
                // base except indices 0 and 1 is marked not equipped.
                if (GetDuplexExtensionCableInfo())
                {
                    ConnectSystem connSys = GetLocalConnectSystem();
                    // The extension flag is set only when the connection is DirectBase or
                    // OtherBase, that system is control, and base index 2 (the first extension) is
                    // equipped.
                    if (ConnectSystem.DirectBase == connSys || ConnectSystem.OtherBase == connSys)
                    {
                        //拡張増設設定処理
                        //冗長拡張ユニット搭載フラグ更新を行う。
                        if (CONFIRM_STATUS_CONTROL == m_csStatus[(UInt16)connSys])
                        {
                            if (systemMonitorData.BaseDetailArray[2].bBaseEquip)
                            {
                                SetLocalDuplexExtensionInfoFlag(true);
                            }
                        }
                    }
                }
                else
                {
                    DeleteDuplexExtensionBaseInfo(ref systemMonitorData);
                }

                // If no original IO number has been saved yet, it is taken from the current
                // connection now so later path switches can restore it.
                if (0 == lIONumberBackup)
                {
                    GXW3Platform.ST_CNCTDATA stOrigCnctData = new GXW3Platform.ST_CNCTDATA();
                    if (GetConnectionData(ref stOrigCnctData))
                    {
                        if (IsTransientPathToIONumber(stOrigCnctData.lIONumber))
                        {
                            lIONumberBackup = stOrigCnctData.lIONumber;
                        }
                        else if (IsTransientPathToIONumber(stOrigCnctData.lDestinationIONumber))
                        {
                            lIONumberBackup = stOrigCnctData.lDestinationIONumber;
                        }
                    }
                }
                //task10.複合エラー対応
                if (0 == GetTrackingStatus())
                { //自系の場合
                    // Tracking status 0 allows the other system's data: true switches the path and
                    // reads it live, false copies it from the model's previous snapshot.
                    if (bDuplexGetBothSystemData)
                    {
                        // If the live read fails, the cloned base at index 1 is hidden rather than
                        // shown with the connected system's own data.
                        if (!GetBaseDataFromOppositeSystem(ref systemMonitorData))
                        {
                            systemMonitorData.BaseDetailArray[1].bBaseEquip = false;
                        }
                    }
                    else
                    {
                        GetLocalBaseInfoForDuplex(ref systemMonitorData);
                    }
                }
                else
                {
                    // Without tracking, the cloned base at index 1 is always hidden.
                    if (systemMonitorData.BaseDetailArray[1].bBaseEquip)
                    {
                        systemMonitorData.BaseDetailArray[1].bBaseEquip = false;
                    }
                }

                // Display states are derived from the final merged list, after every equip flag
                // above has been settled.
                StoreBaseDispState(systemMonitorData);
            }
            
            // FXV only: each equipped I/O slot of base 0 gets a diagnostics flag. iSlotCount
            // starts at 1 and also advances for empty slots, so the third slot asks for unit 3
            // even if slot 2 is empty.
            if (SYSTEM_MONITOR_DISPINFO_DUALMILLIOFF == m_iSupportInfo)
            {
                int iSlotCount = 1;
                foreach (var slotDetail in systemMonitorData.BaseDetailArray[0].IoSlotDetailArray)
                {
                    if(slotDetail.bUnitEquip)
                    {
                        // Each call opens its own platform proxy and reads system information
                        // twice, so the cost grows with the number of equipped slots.
                        slotDetail.bUnitDiagnosticsFlg = CheckUnitDiagnoseSupport(iSlotCount);
                    }
                    iSlotCount++;
                }
            }
                
            // The merged data is stored in the model; SearchResultView and
            // GetLocalSystemMonitorData read this copy later.
            SetLocalSystemMonitorData(systemMonitorData);

            // The CPU count of base 0 sizes the multi-CPU status query; the controller fills
            // multiCPUStatus, which is handed to the model for GetLocalCPUStatus.
            iCpuNos = systemMonitorData.BaseDetailArray[0].usCpuCnt;
            multiCPUStatus = new List<ushort>();

            m_SystemMonitorController.GetMultiCPUStatus(iCpuNos, multiCPUStatus);

            m_SystemMonitorModel.SetCPUStatus(multiCPUStatus);

            // Safety support value 1 enables the remote head query; the active number is stored
            // only when the query succeeds and reports a duplex configuration, otherwise -1, which
            // GetLocalRemoteHeadActivePlcStatus shows as '-'.
            int iSupportInfo = GetSupportInfo(FUNC_INFO_SUPPORT_INFO, FUNC_DETAIL_SUPPORT_MELSEC_SAFETY_CPU);
            if (1 == iSupportInfo)
            {
                int ioNo;
                int retCode;
                bool bisduplex;
                if (GetDuplexRemoteHeadActivePlcNumber(out ioNo, out retCode, out bisduplex) && bisduplex != false)
                {
                    m_SystemMonitorModel.SetRemoteHeadActivePlcNumber(ioNo);
                }
                else
                {
                    m_SystemMonitorModel.SetRemoteHeadActivePlcNumber(-1);
                }
            }

            return systemMonitorData;
        }



        // 多重アラート対応
        public void UpdateWindow()
        {
            // Refreshes the unit information list only when it is open.
            if (m_UnitInfoDlg != null)
            {
                m_UnitInfoDlg.UpdataDisplay();
            }            
        }

        /// <summary>
        /// 多重系情報を取得する。
        /// </summary>
        public void GetDuplexStatus()
        {
            // Reads duplex state into the fields: work device 104 for tracking, running, CS and
            // A/B, then two devices and a drive copy session for copy state and progress.
            GXW3Platform.IDNaviLiteProxy cDNavi = null;
            GXW3Platform.IDNavi_PcHighSpeedOperationLiteProxy cDNaviHighSpeed = null;

            int iResult = 0;
            int iWorkDevice104DeviceSize = WorkDevice104DeviceSize;
            ushort[] workDevice = new ushort[iWorkDevice104DeviceSize];
            int iRunningStatus = 0;
            int iTrackingStatus = 0;
            int iDriveCopyStatus = 0;

            ushort[] usdevicedata = new ushort[2];
            ushort[] ussPlcCpuStatus = new ushort[1];
            uint[] ulErrorCode = new uint[1];
            ulong[] ulOccurTime = new ulong[1];
            int iDeviceReadSize = 0;

            // Each call creates its own provider proxy and DNavi; a null DNavi returns at once and
            // leaves every duplex field unchanged.
            using (var instance = new GXW3Platform.PlatformProviderProxy())
            {
                var sProvider = instance.GetCommunicationService();
                cDNavi = sProvider.CreateDNavi(GroupID, FuncID);
                if (cDNavi == null)
                {
                    return;
                }

                var cDNaviCommOperation = cDNavi.GetDNavi_PcCommOperationProxy();

                // 多重系情報（ワークデバイス）の読出し
                iResult = cDNaviCommOperation.WorkDeviceRead(104, 0, ref iWorkDevice104DeviceSize, ref workDevice);
                // 8 words are requested from work device 104 at offset 0; only result 0 updates
                // the state, so a failed read keeps the previous values.
                if (0 == iResult)
                {
                    GetDuplexInfo(workDevice);
                }

                //ドライブコピー中の確認
                iResult = cDNaviCommOperation.DeviceRead(2u, 0u, 0u, 0u, szDeviceReadTargetName, null, null, null,
                    ref usdevicedata, ref ussPlcCpuStatus, ref ulErrorCode, ref ulOccurTime, iDeviceReadSize);
                // A copy session is opened only when at least one of the two devices is nonzero
                // and the connected system is control; otherwise copy status becomes not
                // confirmed. GetDuplexInfo ran first, so GetCsStatus here sees the status just
                // read.
                if (0 == iResult)
                {
                    if ((0 == usdevicedata[0] && 0 == usdevicedata[1])
                        || CONFIRM_STATUS_CONTROL != GetCsStatus((UInt16)m_SystemMonitorModel.GetLocalConnectSystem()))
                    {
                        m_copyStatus = CONFIRM_STATUS_NONCONFIRMED;
                    }
                    else
                    {
                        // Open, result and close run in that order; close is issued only after a
                        // successful open, and the high-speed proxy is released either way.
                        cDNaviHighSpeed = cDNavi.GetDNavi_PcHighSpeedOperationProxy();

                        // ドライブコピー開始要求
                        iResult = cDNaviHighSpeed.DriveCopyOpenForDuplexQCPU();
                        if (0 == iResult)
                        {
                            iResult = cDNaviHighSpeed.GetDriveCopyResultForDuplexQCPU(ref iRunningStatus, ref iTrackingStatus, ref iDriveCopyStatus);
                            // Result mapping: iDeviceReadError4240 gives not confirmed (3), any
                            // other nonzero gives error (2), and 0 stores the running status as
                            // copy status and the drive copy status as progress.
                            if (iDeviceReadError4240 == iResult)
                            {
                                m_copyStatus = CONFIRM_STATUS_NONCONFIRMED;
                            }
                            else if (0 != iResult)
                            {
                                m_copyStatus = CONFIRM_STATUS_ERROR;
                            }
                            else
                            {
                                m_copyStatus = iRunningStatus;
                                m_copyProgress = iDriveCopyStatus;
                            }

                            // ドライブコピー終了要求
                            iResult = cDNaviHighSpeed.DriveCopyCloseForDuplexQCPU();
                        }
                        cDNaviHighSpeed.ReleasePCHighSpeedOperation();
                    }
                }
                // The comm operation proxy is released after both reads, whatever their results.
                cDNaviCommOperation.ReleasePCCommOperation();
            }
            cDNavi = null;
        }

        /// <summary>
        /// 冗長状態取得処理
        /// </summary>
        /// <param name="usData">Data</param>
        private void GetDuplexInfo(ushort[] usData)
        {
            // Both values come from the DirectStatusFlag word only: tracking bit 0x0040 set gives
            // 0 and clear gives 1; running bit 0x0001 clear gives 0 and set gives 1. E.g. 0x0041
            // yields tracking 0, running 1.
            m_trackingStatus = MaskTrackingStatus == (MaskTrackingStatus & usData[(int)WorkDevice104Index.DirectStatusFlag]) ? 0 : 1;
            m_runningStatus = 0 == (MaskRunningStatus & usData[(int)WorkDevice104Index.DirectStatusFlag]) ? 0 : 1;

            // The device words are relative to the connected system, while the arrays are indexed
            // by absolute system; for an Unknown connection the CS and A/B arrays are left
            // unchanged.
            ConnectSystem connSys = m_SystemMonitorModel.GetLocalConnectSystem();
            if (ConnectSystem.DirectBase == connSys)
            {
                m_csStatus[(int)ConnectSystem.DirectBase] = GetCsStatusInfo(usData[(int)WorkDevice104Index.DirectStatusFlag]);
                m_csStatus[(int)ConnectSystem.OtherBase] = GetCsStatusInfo(usData[(int)WorkDevice104Index.OtherStatusFlag]);

                m_abStatus[(int)ConnectSystem.DirectBase] = GetAbStatusInfo(usData[(int)WorkDevice104Index.DirectStatusFlag]);
                m_abStatus[(int)ConnectSystem.OtherBase] = GetAbStatusInfo(usData[(int)WorkDevice104Index.OtherStatusFlag]);
            }
            else if (ConnectSystem.OtherBase == connSys)
            {
                // Connected to OtherBase, the Direct word describes OtherBase, so the words land
                // in swapped array slots compared to the branch above.
                m_csStatus[(int)ConnectSystem.OtherBase] = GetCsStatusInfo(usData[(int)WorkDevice104Index.DirectStatusFlag]);
                m_csStatus[(int)ConnectSystem.DirectBase] = GetCsStatusInfo(usData[(int)WorkDevice104Index.OtherStatusFlag]);

                m_abStatus[(int)ConnectSystem.OtherBase] = GetAbStatusInfo(usData[(int)WorkDevice104Index.DirectStatusFlag]);
                m_abStatus[(int)ConnectSystem.DirectBase] = GetAbStatusInfo(usData[(int)WorkDevice104Index.OtherStatusFlag]);
            }
        }

        /// <summary>
        /// Classifies bits 3–4 of a status word: exactly 0x0008 is control (0), exactly 0x0010 is
        /// standby (1), and 0x0000 or 0x0018 is invalid (2); it never returns NONCONFIRMED.
        /// </summary>
        private int GetCsStatusInfo(ushort usData)
        {
            int iStatus = CONFIRM_STATUS_NONCONFIRMED;
            switch (MaskCsStatus & usData)
            {
                case CsKind_Control:
                    iStatus = CONFIRM_STATUS_CONTROL;
                    break;
                case CsKind_Standby:
                    iStatus = CONFIRM_STATUS_STANDBY;
                    break;
                default:
                    iStatus = CONFIRM_STATUS_ERROR;
                    break;
            }
            return iStatus;
        }

        /// <summary>
        /// Classifies bits 1–2: exactly 0x0002 is A (0), exactly 0x0004 is B (1), and 0x0000 or
        /// 0x0006 is invalid (2).
        /// </summary>
        private int GetAbStatusInfo(ushort usData)
        {
            int iStatus = CONFIRM_STATUS_NONCONFIRMED;
            switch (MaskAbStatus & usData)
            {
                case AbKind_A:
                    iStatus = CONFIRM_STATUS_MAIN;
                    break;
                case AbKind_B:
                    iStatus = CONFIRM_STATUS_SUB;
                    break;
                default:
                    iStatus = CONFIRM_STATUS_ERROR;
                    break;
            }
            return iStatus;
        }

        /// <summary>
        /// 拡張用伝送パスを指定されたIO番号に変更する
        /// </summary>
        /// <param name="lTransientPath">変更先IO番号（976～980、0x3FF）</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool ChangeTransientPath(int lTransientPath)
        {
            // Reads the current connection, replaces whichever IO number is in the transient range
            // with lTransientPath, writes it back, then tells the controller; if neither IO number
            // is in range, nothing is written.
            GXW3Platform.ST_CNCTDATA stCnctData = new GXW3Platform.ST_CNCTDATA();
            // 現在の接続情報を取得する
            if (false == GetConnectionData(ref stCnctData))
            {
                return false;
            }

            // lIONumber is tested first, so if both numbers were in range only lIONumber would
            // change.
            if (IsTransientPathToIONumber(stCnctData.lIONumber))
            {
                // IO_NO.を拡張段NO.へ変更
                //   ※一度変更した場合は、元のIO_NO.を上書きしない
                if (0 == lIONumberBackup)
                {
                    lIONumberBackup = stCnctData.lIONumber;
                }
                stCnctData.lIONumber = lTransientPath;
            }
            else if (IsTransientPathToIONumber(stCnctData.lDestinationIONumber))
            {
                // IO_NO.を拡張段NO.へ変更
                //   ※一度変更した場合は、元のIO_NO.を上書きしない
                if (0 == lIONumberBackup)
                {
                    lIONumberBackup = stCnctData.lDestinationIONumber;
                }
                stCnctData.lDestinationIONumber = lTransientPath;
            }
            else
            {
                // Returns false before any write, so the connection and lIONumberBackup stay as
                // they were.
                return false;
            }

            // connection pathの情報を設定する
            if (false == SetConnectionData(stCnctData))
            {
                // A failed write returns before the controller hears of the new path;
                // lIONumberBackup may already hold the saved value at this point.
                return false;
            }

            //Controllerの接続情報を更新する
            m_SystemMonitorController.SetTransienPath(lTransientPath);

            return true;
        }



        /// <summary>
        /// 接続PCの状態からIO_No.を取得する（ST_CNCTDATA構造体）
        /// </summary>
        /// <param name="stCnctData">接続PCの状態構造体</param>
        /// <returns>true：成功、false：失敗</returns>
        public bool GetConnectionData(ref GXW3Platform.ST_CNCTDATA stCnctData)
        {
            // Opens a fresh provider and DNavi per call; a null DNavi returns false without a
            // message.
            int iErrorCode = 0;
            uint ulErrorCode = 0;
            GXW3Platform.IDNaviLiteProxy cDNavi = null;
            using (var instance = new GXW3Platform.PlatformProviderProxy())
            {
                var sProvider = instance.GetCommunicationService();

                cDNavi = sProvider.CreateDNavi(GroupID, FuncID);
                if (cDNavi == null)
                {
                    return false;
                }

                GXW3Platform.IDNavi_PcOfflineDataLiteProxy cDNaviOfflineData = null;

                cDNaviOfflineData = cDNavi.GetDNavi_PcOfflineDataProxy();

                // On a nonzero code the navigator shows its own error message, the offline-data
                // proxy is released, and false is returned; stCnctData may be partly filled.
                iErrorCode = cDNaviOfflineData.GetConnectionData(ref stCnctData);
                if (0 != iErrorCode)
                {
                    iErrorCode = cDNavi.ShowNaviErrorMessage(ref ulErrorCode);
                    cDNaviOfflineData.ReleasePcOfflineData();
                    return false;
                }
                cDNaviOfflineData.ReleasePcOfflineData();
            }

            cDNavi = null;

            return true;
        }

        /// <summary>
        /// 接続PCの状態からIO_No.を設定する（ST_CNCTDATA構造体）
        /// </summary>
        /// <param name="stCnctData">接続PCの状態構造体</param>
        /// <returns>true：成功、false：失敗</returns>
        public bool SetConnectionData(GXW3Platform.ST_CNCTDATA stCnctData)
        {
            // Write counterpart of GetConnectionData, with the same proxy lifetime and error
            // display.
            int iErrorCode = 0;
            uint ulErrorCode = 0;
            GXW3Platform.IDNaviLiteProxy cDNavi = null;

            using (var instance = new GXW3Platform.PlatformProviderProxy())
            {
                var sProvider = instance.GetCommunicationService();

                //DNavi
                cDNavi = sProvider.CreateDNavi(GroupID, FuncID);
                if (cDNavi == null)
                {
                    return false;
                }

                GXW3Platform.IDNavi_PcOfflineDataLiteProxy cDNaviOfflineData = null;

                cDNaviOfflineData = cDNavi.GetDNavi_PcOfflineDataProxy();

                // The structure is passed by value, so the caller's copy is unaffected; a nonzero
                // code shows the navigator error and returns false.
                iErrorCode = cDNaviOfflineData.SetConnectionData(stCnctData);
                if (0 != iErrorCode)
                {
                    iErrorCode = cDNavi.ShowNaviErrorMessage(ref ulErrorCode);
                    cDNaviOfflineData.ReleasePcOfflineData();
                    return false;
                }
                cDNaviOfflineData.ReleasePcOfflineData();
            }

            cDNavi = null;

            return true;
        }

        /// <summary>
        /// DLL用表示項目設定を作成して取得する。
        /// </summary>
        /// <returns>現在の表示項目設定リスト</returns>
        internal List<DisplayItemData> GetDisplaySettingList()
        {
            List<DisplayItemData> displaySettingList = new List<DisplayItemData>();
            // Defaults to 1 and is forced back to 1 whenever the default list is used, so a stored
            // format applies only together with stored items.
            int iErrCodeFormat = 1;

            //ユーザエンティティ取得
            IElement[] rgRootChildren = (new EntityProvider()).FindRoot("User").FindDescendants(OnlineOperationDlg.Types.OnlineOperationSystemMonitor);

            // Without a SystemMonitor element the list stays empty, and the model still receives
            // the empty list with format 1.
            if (rgRootChildren != null && rgRootChildren.Length > 0)
            {
                //ユーザエンティティからインタフェースを取得
                ISystemMonitorEntityManager sysMon = (rgRootChildren[0] as ISystemMonitorEntityManager);

                //DB登録値の格納エリア作成
                int[,] m_DispItemSizeList = new int[(int)DisplayItemKind.Max, DISPSETTING_ITEM_COUNT];

                //設定値を取得する
                sysMon.GetDispSettingDlgData(m_DispItemSizeList);
                //エラーコードの表示設定情報を取得する
                sysMon.GetErrCodeDispFormat(out iErrCodeFormat);

                // Any row whose standard kind column (1) holds SafetyMasterID marks the stored
                // table as a safety layout; every row is checked.
                bool bIsSafetyCPU = false;
                // DisplayItemKind.Max rows are scanned, matching the first dimension of the table
                // allocated above.
                for (int cnt = 0; cnt < (int)DisplayItemKind.Max; cnt++)
                {
                    if ((int)DisplayItemKind.SafetyMasterID == m_DispItemSizeList[cnt, 1])
                    {
                        bIsSafetyCPU = true;
                    }
                }

                // Three rules: support 1 (FXV) reads columns 4/5/6 and needs UnitName visible with
                // no safety marker; support 4 reads columns 1/2/3 and needs the safety marker; any
                // other value reads columns 1/2/3 and needs UnitName visible with no safety
                // marker. Data failing its rule is replaced by defaults.
                if (SYSTEM_MONITOR_DISPINFO_DUALMILLIOFF == m_iSupportInfo)
                {
                    //DLL用の表示項目データリストを作成
                    if ((1 != m_DispItemSizeList[(int)DisplayItemKind.UnitName, 5])
                        || bIsSafetyCPU)
                    {
                        // Stored FXV data is rejected, so the FXV default list and format 1 are
                        // used.
                        displaySettingList = GetDefaultDisplaySettingList();
                        iErrCodeFormat = 1;
                    }
                    else
                    {
                        for (int cnt = 0; cnt < (int)DisplayItemKind.Max; cnt++)
                        {
                            bool visible = (m_DispItemSizeList[cnt, 5] == 1);
                            bool edit = (m_DispItemSizeList[cnt, 6] == 1);
                            // ToEnum turns the stored kind number back into DisplayItemKind; rows
                            // keep their stored order, which becomes the display order.
                            DisplayItemData itemData = new DisplayItemData(ConvertDisplayItemKind.ToEnum(m_DispItemSizeList[cnt, 4]), visible, edit);
                            displaySettingList.Add(itemData);
                        }
                    }
                }
                else if (4 == m_iSupportInfo)
                {
                    // Support 4 accepts only stored data carrying the safety marker; without it
                    // the defaults are used.
                    if(!bIsSafetyCPU)
                    {
                        displaySettingList = GetDefaultDisplaySettingList();
                        iErrCodeFormat = 1;
                    }
                    else
                    {
                        //DLL用の表示項目データリストを作成
                        for (int cnt = 0; cnt < (int)DisplayItemKind.Max; cnt++)
                        {
                            bool visible = (m_DispItemSizeList[cnt, 2] == 1);
                            bool edit = (m_DispItemSizeList[cnt, 3] == 1);
                            DisplayItemData itemData = new DisplayItemData(ConvertDisplayItemKind.ToEnum(m_DispItemSizeList[cnt, 1]), visible, edit);
                            displaySettingList.Add(itemData);
                        }
                    }
                }
                else
                {
                    // UnitName's visible flag in column 2 must be 1 for stored standard data to
                    // count.
                    if ((1 != m_DispItemSizeList[(int)DisplayItemKind.UnitName, 2])
                        || bIsSafetyCPU)
                    {
                        displaySettingList = GetDefaultDisplaySettingList();
                        iErrCodeFormat = 1;
                    }
                    else
                    {

                        //DLL用の表示項目データリストを作成
                        for (int cnt = 0; cnt < (int)DisplayItemKind.Max; cnt++)
                        {
                            bool visible = (m_DispItemSizeList[cnt, 2] == 1);
                            bool edit = (m_DispItemSizeList[cnt, 3] == 1);
                            DisplayItemData itemData = new DisplayItemData(ConvertDisplayItemKind.ToEnum(m_DispItemSizeList[cnt, 1]), visible, edit);
                            displaySettingList.Add(itemData);
                        }
                    }

                }
            }

            // The list and format are cached in the model whichever branch built them, including
            // the empty-list case.
            m_SystemMonitorModel.SetLocalDisplaySettingList(displaySettingList);
            m_SystemMonitorModel.SetLocalErrCodeDispFormat(iErrCodeFormat);

            return displaySettingList;
        }

        /// <summary>
        /// 表示項目設定デフォルト値取得
        /// </summary>
        /// <returns></returns>
        internal List<DisplayItemData> GetDefaultDisplaySettingList()
        {
            List<DisplayItemData> displaySettingList = null;
            // Defaults depend on support: FXV has 14 items without SwitchSetting or
            // SafetyMasterID; safety support 3 has 16 items including both; the remaining case has
            // 14 items like FXV. In every list the first six items are visible and locked.
            if (SYSTEM_MONITOR_DISPINFO_DUALMILLIOFF == m_iSupportInfo)
            {
                displaySettingList = new List<DisplayItemData>
                {
                    new DisplayItemData(   DisplayItemKind.UnitName,              true,  false),  //表示 変更不可
                    new DisplayItemData(   DisplayItemKind.CpuMode,           true,  false),  //表示 変更不可
                    new DisplayItemData(   DisplayItemKind.Fuse,              true,  false),  //表示 変更不可
                    new DisplayItemData(   DisplayItemKind.PowerSupply,       false, false),  //未表示

                    new DisplayItemData(   DisplayItemKind.IOAssignment,      true,  false),  //表示 変更不可
                    new DisplayItemData(   DisplayItemKind.SerialNo,          true,  false),  //表示 変更不可
                    new DisplayItemData(   DisplayItemKind.VersionNo,         false, false),  //未表示

                    new DisplayItemData(   DisplayItemKind.ManagementCPU,     true,  true),   //表示 変更可
                    new DisplayItemData(   DisplayItemKind.LEDLevel,          false, false),  //未表示
                    new DisplayItemData(   DisplayItemKind.RefreshSet,        true,  true),   //表示 変更可
                    new DisplayItemData(   DisplayItemKind.SafeUnitStatus,            false, false),  //未表示
                    new DisplayItemData(   DisplayItemKind.IEGateWay,         false, false),  //未表示
                    new DisplayItemData(   DisplayItemKind.IPAddressV4,         false, true),   //未表示 変更可
                    new DisplayItemData(   DisplayItemKind.LastError,         false, true),   //未表示 変更可
                };
            }
            else
            {
                // Queried on each call rather than cached, unlike m_iSupportInfo.
                int iSupportInfo = GetSupportInfo(FUNC_INFO_SUPPORT_INFO, FUNC_DETAIL_SUPPORT_MELSEC_SAFETY_CPU);
                if (3 == iSupportInfo)
                {
                    // Safety list: unlike the other two lists, SwitchSetting and SafetyMasterID
                    // are present and editable, and LEDLevel and SafeUnitStatus are visible.
                    displaySettingList = new List<DisplayItemData>
                    {
                        new DisplayItemData(   DisplayItemKind.UnitName,              true,  false),  //表示 変更不可
                        new DisplayItemData(   DisplayItemKind.CpuMode,           true,  false),  //表示 変更不可
                        new DisplayItemData(   DisplayItemKind.Fuse,              true,  false),  //表示 変更不可
                        new DisplayItemData(   DisplayItemKind.PowerSupply,       false, false),  //未表示

                        new DisplayItemData(   DisplayItemKind.IOAssignment,      true,  false),  //表示 変更不可
                        new DisplayItemData(   DisplayItemKind.SerialNo,          true,  false),  //表示 変更不可
                        new DisplayItemData(   DisplayItemKind.VersionNo,         true, true),   //表示 変更可

                        new DisplayItemData(   DisplayItemKind.ManagementCPU,     true, true),   //表示 変更可
                        new DisplayItemData(   DisplayItemKind.LEDLevel,          true, true),   //表示 変更可
                        new DisplayItemData(   DisplayItemKind.SwitchSetting,     true, true),   //表示 変更可
                        new DisplayItemData(   DisplayItemKind.RefreshSet,        true, true),   //表示 変更可
                        new DisplayItemData(   DisplayItemKind.SafeUnitStatus,            true, true),   //表示 変更可
                        new DisplayItemData(   DisplayItemKind.SafetyMasterID,    true, true),   //表示 変更可
                        new DisplayItemData(   DisplayItemKind.IEGateWay,         false, false),  //未表示
                        new DisplayItemData(   DisplayItemKind.IPAddressV4,         false, false),  //未表示
                        new DisplayItemData(   DisplayItemKind.LastError,         false, false),  //未表示
                    };
                }
                else
                {
                    // Standard list: IEGateWay is shown by default, which differs from both other
                    // lists.
                    displaySettingList = new List<DisplayItemData>
                    {
                        new DisplayItemData(   DisplayItemKind.UnitName,              true,  false),  //表示 変更不可
                        new DisplayItemData(   DisplayItemKind.CpuMode,           true,  false),  //表示 変更不可
                        new DisplayItemData(   DisplayItemKind.Fuse,              true,  false),  //表示 変更不可
                        new DisplayItemData(   DisplayItemKind.PowerSupply,       false, false),  //未表示

                        new DisplayItemData(   DisplayItemKind.IOAssignment,      true,  false),  //表示 変更不可
                        new DisplayItemData(   DisplayItemKind.SerialNo,          true,  false),  //表示 変更不可
                        new DisplayItemData(   DisplayItemKind.VersionNo,         true,  true),   //表示 変更可

                        new DisplayItemData(   DisplayItemKind.ManagementCPU,     true,  true),   //表示 変更可
                        new DisplayItemData(   DisplayItemKind.LEDLevel,          false, true),   //未表示 変更可
                        new DisplayItemData(   DisplayItemKind.RefreshSet,        true,  true),   //表示 変更可
                        new DisplayItemData(   DisplayItemKind.SafeUnitStatus,            false, true),   //未表示 変更可
                        new DisplayItemData(   DisplayItemKind.IEGateWay,         true,  true),   //表示 変更可
                        new DisplayItemData(   DisplayItemKind.IPAddressV4,         false, false),  //未表示
                        new DisplayItemData(   DisplayItemKind.LastError,         false, false),  //未表示
                    };
                }
            }

            return displaySettingList;
        }

        /// <summary>
        /// 表示項目名称を取得する。
        /// </summary>
        /// <param name="itemKind">取得する項目種</param>
        /// <returns>表示項目名称文字列</returns>
        internal string GetItemDataKindString(DisplayItemKind itemKind)
        {
            //表示項目名称文字列取得
            string name = "";

            try
            {
                GXW3Resource.GXW3StringID strStatusId;
                // Kinds missing from the chosen table, e.g. SwitchSetting or SafetyMasterID in the
                // FXV table, return the empty string; any exception during lookup also returns the
                // empty string.
                if (SYSTEM_MONITOR_DISPINFO_DUALMILLIOFF == m_iSupportInfo)
                {
                    if (m_itemTypeStringIDTableFXV.TryGetValue(itemKind, out strStatusId))
                    {
                        name = GetString(strStatusId);
                    }
                }
                else
                {
                    if (m_itemTypeStringIDTable.TryGetValue(itemKind, out strStatusId))
                    {
                        name = GetString(strStatusId);
                    }
                }
            }
            catch (System.Exception)
            {
                return name;
            }

            //表示項目名称文字列取得
            return name;
        }

        /// <summary>
        /// 表示項目名称から項目種を取得する。
        /// </summary>
        /// <param name="szKind">表示項目名称文字列</param>
        /// <returns>取得した項目種</returns>
        internal DisplayItemKind GetItemDataStringKind(string szKind)
        {
            // Reverse lookup: kinds are visited in numeric order and their localized names
            // compared exactly (case-sensitive) with szKind; the first match ends the loop.
            DisplayItemKind itemKind = DisplayItemKind.UnitName;
            string itemNameKindStr = "";

            GXW3Resource.GXW3StringID strStatusId;
            if (SYSTEM_MONITOR_DISPINFO_DUALMILLIOFF == m_iSupportInfo)
            {
                // The FXV branch tries every kind value below Max, skipping names for kinds
                // missing from the FXV table.
                for (int i = 0; i < (int)DisplayItemKind.Max; i++)
                {
                    itemKind = ConvertDisplayItemKind.ToEnum(i);
                    if (m_itemTypeStringIDTableFXV.TryGetValue(itemKind, out strStatusId))
                    {
                        itemNameKindStr = GetString(strStatusId);
                    }

                    if (szKind == itemNameKindStr)
                    {
                        break;
                    }
                }
            }
            else
            {
                // The standard branch visits kind values 0 to 15, one per entry in the 16-entry
                // standard table.
                for (int i = 0; i < m_itemTypeStringIDTable.Count; i++)
                {
                    itemKind = ConvertDisplayItemKind.ToEnum(i);
                    if (m_itemTypeStringIDTable.TryGetValue(itemKind, out strStatusId))
                    {
                        itemNameKindStr = GetString(strStatusId);
                    }
                    if (szKind == itemNameKindStr)
                    {
                        break;
                    }
                }
            }

            return itemKind;
        }

        /// <summary>
        /// カードの情報から管理CPUを表示する文字列を取得する。
        /// </summary>
        /// <param name="stSlot">ユニット情報</param>
        /// <param name="bMultiCPU">CPUが複数かどうかのフラグ</param>
        /// <returns>カードの管理CPUを表示する文字列</returns>
        public string GetItemDataManagementCPU(STIOSLOTDETAIL stSlot, bool bMultiCPU)
        {
            // '-' unless the unit is equipped, several CPUs are present and the management CPU is
            // nonzero; then the number fills argument 0 of the localized template, e.g. 2.
            string text = "-";
            if (stSlot.bUnitEquip)
            {
                if (bMultiCPU && stSlot.usManagementCpu != 0)
                {
                    text = string.Format(GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_MANAGEMENT_CPU_DISPLAY_TEXT0), stSlot.usManagementCpu);
                }
            }
            
            return text;
        }

        /// <summary>
        /// IEゲートウェイを表示する文字列を取得する。
        /// </summary>
        /// <param name="stSlot">ユニット情報</param>
        /// <param name="port">インデックス(1～)</param>
        /// <returns>IEゲートウェイを表示する文字列</returns>
        public string GetItemDataIEGateway(STIOSLOTDETAIL stSlot, int port)
        {
            string text = "-";

            if (stSlot.bUnitEquip)
            {
                // Port 2 maps to list index 1, port 3 to index 2, and any other port, including 1,
                // to index 0; an index beyond the list gives '-'.
                int index = 0;

                if (2 == port)
                {
                    index = 1;
                }
                if (3 == port)
                {
                    index = 2;
                }
                
                // The bounds check guards lists shorter than three, e.g. port 3 with a two-entry
                // list stays '-'.
                if (index < stSlot.IEGatewayList.Count)
                {
                    text = GetItemDataIEGatewayString(stSlot.szUnitName, stSlot.IEGatewayList[index].wNetworkNo, stSlot.IEGatewayList[index].wStationNo);
                }
            }
            return text;
        }

        /// <summary>
        /// IEゲートウェイを表示する文字列を取得する。
        /// </summary>
        /// <param name="stCpu">CPU情報</param>
        /// <param name="port">インデックス(1～)</param>
        /// <returns>IEゲートウェイを表示する文字列</returns>
        public string GetItemDataIEGateway(STCPUSLOTDETAIL stCpu, int port)
        {
            // Same port-to-index mapping as the I/O slot overload, applied to the CPU's gateway
            // list.
            string text = "-";

            if (stCpu.bUnitEquip)
            {
                int index = 0;

                if (2 == port)
                {
                    index = 1;
                }
                if (3 == port)
                {
                    index = 2;
                }

                if (index < stCpu.IEGatewayList.Count)
                {
                    text = GetItemDataIEGatewayString(stCpu.szUnitName, stCpu.IEGatewayList[index].wNetworkNo, stCpu.IEGatewayList[index].wStationNo);
                }
            }

            return text;
        }

        /// <summary>
        /// IEゲートウェイリストを取得する。
        /// </summary>
        /// <param name="stSlot">ユニット情報</param>
        /// <returns>IEゲートウェイリスト</returns>
        public List<string> GetItemDataIEGatewayList(STIOSLOTDETAIL stSlot)
        {
            List<string> listIEGateway = new List<string>();

            if (stSlot.bUnitEquip)
            {
                // Passes 1-based ports, one per list entry; GetItemDataIEGateway maps each to a
                // list index as described there.
                for (int i = 0; i < stSlot.IEGatewayList.Count; i++)
                {
                    string text = GetItemDataIEGateway(stSlot, i + 1);
                    listIEGateway.Add(text);
                }
            }

            return listIEGateway;
        }

        /// <summary>
        /// IEゲートウェイリストを取得する。
        /// </summary>
        /// <param name="stCpu">CPU情報</param>
        /// <returns>IEゲートウェイリスト</returns>
        public List<string> GetItemDataIEGatewayList(STCPUSLOTDETAIL stCpu)
        {
            List<string> listIEGateway = new List<string>();

            if (stCpu.bUnitEquip)
            {
                // Same construction as the slot overload, for a CPU.
                for (int i = 0; i < stCpu.IEGatewayList.Count; i++)
                {
                    string text = GetItemDataIEGateway(stCpu, i + 1);
                    listIEGateway.Add(text);
                }
            }

            return listIEGateway;
        }

        /// <summary>
        /// カードの情報からIPアドレスを表示する文字列を取得する。
        /// </summary>
        /// <param name="stSlot">ユニット情報</param>
        /// <param name="port">インデックス(1～)</param>
        /// <param name="bIPv4">IPバージョンフラグ</param>
        /// <returns>IPアドレスを表示する文字列</returns>
        public string GetItemDataIPAddress(STIOSLOTDETAIL stSlot, int port, bool bIPv4, bool bForceGet = false)
        {
            string text = "-";

            // bForceGet lets a caller format addresses of a unit not marked equipped.
            if (stSlot.bUnitEquip || bForceGet)
            {
                // With support value 3, a unit whose wUnitSeries is 4 always shows '-'.
                if (3 == m_iSupportInfo && 4 == stSlot.wUnitSeries)
                {
                    return text;
                }

                // port is 1-based, so port 0 or a port beyond the list leaves '-'.
                int index = port - 1;
                
                if (0 <= index && index < stSlot.IPAddressList.Count)
                {
                    STIPADDRESS addr = stSlot.IPAddressList[index];
                    if (bIPv4)
                    {
                        // IPv4
                        if (addr.bIPv4)
                        {
                            text = string.Format("{0}.{1}.{2}.{3}", addr.byIPv4[3], addr.byIPv4[2], addr.byIPv4[1], addr.byIPv4[0]);
                        }
                    }
                    else
                    {
                        // IPv6
                        if (addr.bIPv6)
                        {
                            // The eight words are printed from highest index down, each as four
                            // lowercase hex digits without zero compression, e.g. wIPv6[7] =
                            // 0xFE80 begins the text with fe80.
                            text = string.Format("{0:x4}:{1:x4}:{2:x4}:{3:x4}:{4:x4}:{5:x4}:{6:x4}:{7:x4}", addr.wIPv6[7], addr.wIPv6[6], addr.wIPv6[5], addr.wIPv6[4], addr.wIPv6[3], addr.wIPv6[2], addr.wIPv6[1], addr.wIPv6[0]);
                        }
                    }
                }
            }
            return text;
        }

        /// <summary>
        /// CPUの情報からIPアドレスを表示する文字列を取得する。
        /// </summary>
        /// <param name="stCpu">CPU情報</param>
        /// <param name="port">インデックス(1～)</param>
        /// <param name="bIPv4">IPバージョンフラグ</param>
        /// <returns>IPアドレスを表示する文字列</returns>
        public string GetItemDataIPAddress(STCPUSLOTDETAIL stCpu, int port, bool bIPv4)
        {
            string text = "-";

            if (stCpu.bUnitEquip)
            {
                // Same formatting as the slot overload, but without the force flag and the series
                // exception.
                int index = port - 1;

                if (0 <= index && index < stCpu.IPAddressList.Count)
                {
                    STIPADDRESS addr = stCpu.IPAddressList[index];
                    if (bIPv4)
                    {
                        // IPv4
                        if (addr.bIPv4)
                        {
                            text = string.Format("{0}.{1}.{2}.{3}", addr.byIPv4[3], addr.byIPv4[2], addr.byIPv4[1], addr.byIPv4[0]);
                        }
                    }
                    else
                    {
                        // IPv6
                        if (addr.bIPv6)
                        {
                            text = string.Format("{0:x4}:{1:x4}:{2:x4}:{3:x4}:{4:x4}:{5:x4}:{6:x4}:{7:x4}", addr.wIPv6[7], addr.wIPv6[6], addr.wIPv6[5], addr.wIPv6[4], addr.wIPv6[3], addr.wIPv6[2], addr.wIPv6[1], addr.wIPv6[0]);
                        }
                    }
                }
            }
            return text;
        }

        /// <summary>
        /// カードの情報からIPアドレスの表示文字列リストを取得する。
        /// </summary>
        /// <param name="stSlot">ユニット情報.</param>
        /// <param name="bIPv4">IPv4フラグ</param>
        /// <returns>IPアドレスの表示文字列リスト</returns>
        public List<string> GetItemDataIPAddressList(STIOSLOTDETAIL stSlot, bool bIPv4)
        {
            List<string> listIPAddress = new List<string>();

            if (stSlot.bUnitEquip)
            {
                for (int i = 0; i < stSlot.IPAddressList.Count; i++)
                {
                    string text = GetItemDataIPAddress(stSlot, i + 1, bIPv4,false);
                    listIPAddress.Add(text);
                }
            }
            return listIPAddress;
        }

        /// <summary>
        /// CPUの情報からIPアドレスの表示文字列リストを取得する。
        /// </summary>
        /// <param name="stCpu">CPU情報.</param>
        /// <param name="bIPv4">IPv4フラグ</param>
        /// <returns>IPアドレスの表示文字列リスト</returns>
        public List<string> GetItemDataIPAddressList(STCPUSLOTDETAIL stCpu, bool bIPv4)
        {
            List<string> listIPAddress = new List<string>();

            if (stCpu.bUnitEquip)
            {
                for (int i = 0; i < stCpu.IPAddressList.Count; i++)
                {
                    string text = GetItemDataIPAddress(stCpu, i + 1, bIPv4);
                    listIPAddress.Add(text);
                }
            }
            return listIPAddress;
        }

        /// <summary>
        /// CPUの情報からIPアドレス変更機能フラグのリストを取得する。
        /// </summary>
        /// <param name="stCpu">CPU情報</param>
        /// <returns>IPアドレス変更機能フラグのリスト</returns>
        public List<bool> GetItemDataIPAddressChangeList(STCPUSLOTDETAIL stCpu)
        {
            List<bool> listChangeFlg = new List<bool>();

            // One flag per IP address entry in list order, so positions line up with
            // GetItemDataIPAddressList; an unequipped unit yields an empty list.
            if (stCpu.bUnitEquip)
            {
                for (int i = 0; i < stCpu.IPAddressList.Count; i++)
                {
                    listChangeFlg.Add(stCpu.IPAddressList[i].bIpAddressChangeFunFlg);
                }
            }
            return listChangeFlg;
        }

        /// <summary>
        /// カードの情報からIPアドレス変更機能フラグのリストを取得する。
        /// </summary>
        /// <param name="stSlot">ユニット情報</param>
        /// <returns>IPアドレス変更機能フラグのリスト</returns>
        public List<bool> GetItemDataIPAddressChangeList(STIOSLOTDETAIL stSlot)
        {
            List<bool> listChangeFlg = new List<bool>();

            if (stSlot.bUnitEquip)
            {
                for (int i = 0; i < stSlot.IPAddressList.Count; i++)
                {
                    listChangeFlg.Add(stSlot.IPAddressList[i].bIpAddressChangeFunFlg);
                }
            }
            return listChangeFlg;
        }

        /// <summary>
        /// カードの同期ユニット表示文字列を取得する。
        /// </summary>
        /// <param name="stSlot">ユニット情報</param>
        /// <returns>カードの同期ユニット表示文字列</returns>
        public string GetItemDataSyncUnit(STIOSLOTDETAIL stSlot)
        {
            string text = "-";
            GXW3Resource.GXW3StringID strId;
            // Synchronization codes 0–2 have strings; the unit must be equipped and flagged for
            // synchronization, and any other code, e.g. 3, gives '-'.
            if (stSlot.bUnitEquip && stSlot.bUnitEquip && stSlot.bSynchronizationFlg && m_SyncUnitStringIDTable.TryGetValue(stSlot.wSynchronization, out strId))
            {
                text = GetString(strId);
            }
            return text;
        }

        /// <summary>
        /// CPUの同期ユニット表示文字列を取得する。
        /// </summary>
        /// <param name="stSlot">CPU情報</param>
        /// <returns>同期ユニット表示文字列</returns>
        public string GetItemDataSyncUnit(STCPUSLOTDETAIL stSlot)
        {
            string text = "-";
            GXW3Resource.GXW3StringID strId;
            if (stSlot.bUnitEquip && stSlot.bUnitEquip && stSlot.bSynchronizationFlg && m_SyncUnitStringIDTable.TryGetValue(stSlot.wSynchronization, out strId))
            {
                text = GetString(strId);
            }
            return text;
        }
        /// <summary>
        /// Tracking Status情報を取得する。(該当基板が正・副かどうか)
        /// </summary>
        /// <returns>Tracking Status (0：standby系、1：制御系、2：未取得）</returns>
        public int GetTrackingStatus()
        {
            // Value set by GetDuplexInfo or SetTrackingStatus; 2 until the first successful read.
            return m_trackingStatus;
        }
        // task23 UpdateWindow対策
        public void SetTrackingStatus(int iTrackingStatus)
        {
            // Overrides the stored value until the next successful work device read replaces it.
            m_trackingStatus = iTrackingStatus;
        }
        /// <summary>
        /// 多重系情報(稼動状態)を取得する。
        /// </summary>
        /// <returns>Running Status (0：停止中、1：運転中、2：未取得）</returns>
        public int GetRunningStatus()
        {
            return m_runningStatus;
        }
        /// <summary>
        /// 多重系情報(接続系状態)を取得する。
        /// </summary>
        /// <returns>CS Status （0：制御系、1：待機系、2：不正、3：未取得）</returns>
        public int GetCsStatus(int iIndex)
        {
            try
            {
                // An index outside 0–1, e.g. 2 or -1, raises an out-of-range exception that is
                // caught and reported as not confirmed (3).
                return m_csStatus[iIndex];
            }
            catch
            {
                return CONFIRM_STATUS_NONCONFIRMED;
            }
        }

        /// <summary>
        /// 多重系情報(AB系状態)を取得する。
        /// </summary>
        /// <returns>AB Status （0：A系、1：B系、2：不正、3：未取得）</returns>
        public int GetAbStatus(int iIndex)
        {
            try
            {
                // Same out-of-range handling as GetCsStatus.
                return m_abStatus[iIndex];
            }
            catch
            {
                return CONFIRM_STATUS_NONCONFIRMED;
            }
        }

        /// <summary>
        /// 多重系情報（ドライブコピー状態）を取得する。
        /// </summary>
        /// <returns>ドライブコピー状態（　2:エラー　3:未取得　それ以外:取得値）</returns>
        public int GetCopyStatus()
        {
            return m_copyStatus;
        }

        /// <summary>
        /// 多重系情報（ドライブコピー進捗状況）を取得する。
        /// </summary>
        /// <returns>ドライブコピー進捗状況</returns>
        public int GetCopyProgress()
        {
            // Keeps the last value read successfully; it is not reset when the copy status
            // changes.
            return m_copyProgress;
        }

        /// <summary>
        /// 一覧情報ダイアログを表示する。
        /// </summary>
        /// <returns>bool true:成功</returns>
        public bool UnitInfoDlgView()
        {
            try
            {
                if (m_UnitInfoDlg != null)
                {
                    m_UnitInfoDlg.Activate();
                    return true;
                }

                //一覧情報ダイアログ情報の生成
                m_UnitInfoDlg = new UnitInfoListDlg();
                // The true argument is the same flag CreateCSVFile passes as bFullCollumn.
                m_UnitInfoDlg.Initialize(this, true);

                if (SYSTEM_MONITOR_DISPINFO_DUALMILLIOFF == m_iSupportInfo)
                {
                    m_UnitInfoDlg.Owner = m_SystemMonitorDlgFXV;
                }
                else
                {
                    m_UnitInfoDlg.Owner = m_SystemMonitorDlg;
                }
                // Owned by the current main dialog and centred on its bounds through
                // SetDialogPosition(Form).
                SetDialogPosition(m_UnitInfoDlg);
                m_UnitInfoDlg.Show();
            }
            catch (System.Exception)
            {
                // Cleared so the next call builds a new dialog instead of activating a broken one;
                // the exception is rethrown.
                m_UnitInfoDlg = null;
                throw;
            }
            return true;
        }

        /// <summary>
        /// 一覧情報ダイアログを破棄する。
        /// </summary>
        /// <returns>bool true:成功</returns>
        public bool UnitInfoListDlgClose()
        {
            try
            {
                if (m_UnitInfoDlg != null)
                {
                    // Only disposed; DisplayConfigDlgClose additionally calls
                    // FinalizeSystemMonitor.
                    m_UnitInfoDlg.Dispose();
                    m_UnitInfoDlg = null;
                }
            }
            catch (System.Exception)
            {
                return false;
            }
            return true;
        }

        public void CreateCSVFile(bool bFullCollumn)
        {
            // Uses a separate UnitInfoListDlg that is never shown: it loads data, fills its view,
            // writes the file and is disposed, leaving any open list dialog untouched.
            UnitInfoListDlg listInfoDlg = new UnitInfoListDlg();
            listInfoDlg.Initialize(this, bFullCollumn);

            listInfoDlg.GetSystemMonitorData();
            listInfoDlg.DisplayData();
            listInfoDlg.CreateCSVFile();
            listInfoDlg.Dispose();
        }

        /// <summary>
        /// 表示項目設定ダイアログを表示する。
        /// </summary>
        /// <returns>bool true:成功 false:失敗</returns>
        public bool DisplayConfigDlgView()
        {
            // An open settings dialog is reused; otherwise a new one is created, owned by the
            // current main dialog and centred on it.
            if (m_DispConfigDlg != null)
            {
                m_DispConfigDlg.Activate();
                return true;
            }

            //表示項目設定ダイアログの生成
            m_DispConfigDlg = new DisplayConfigDlg();
            m_DispConfigDlg.Initialize(this);

            if (SYSTEM_MONITOR_DISPINFO_DUALMILLIOFF == m_iSupportInfo)
            {
                m_DispConfigDlg.Owner = m_SystemMonitorDlgFXV;
            }
            else
            {
                m_DispConfigDlg.Owner = m_SystemMonitorDlg;
            }

            SetDialogPosition(m_DispConfigDlg);
            m_DispConfigDlg.Show();
            return true;
        }

        /// <summary>
        /// 表示項目リストを保存する。
        /// </summary>
        /// <returns>bool true:成功 false：失敗</returns>
        internal bool SetDisplayConfigData(List<DisplayItemData> DisplaySettingList)
        {
            bool bRetVal = false;

            try
            {
                // A null list returns false before the model, the entity or the view is touched.
                if (DisplaySettingList == null)
                {
                    return false;
                }

                //表示項目設定のModelを更新
                bRetVal = SetLocalDisplaySettingList(DisplaySettingList);
                // The model is updated first; if that fails, the entity and the view keep their
                // previous state.
                if (bRetVal == false)
                {
                    return false;
                }

                //ユーザエンティティ取得
                IElement[] rgRootChildren = (new EntityProvider()).FindRoot("User").FindDescendants(OnlineOperationDlg.Types.OnlineOperationSystemMonitor);

                //ユーザエンティティ更新
                if (rgRootChildren != null)
                {
                    //ユーザエンティティインターフェイス取得
                    ISystemMonitorEntityManager sysMon = (rgRootChildren[0] as ISystemMonitorEntityManager);

                    // The table has one row per list entry and is filled from the entity first, so
                    // columns of the other layout keep their stored values. E.g. FXV row 9
                    // (RefreshSet, visible, editable) gets [9,0]=9, [9,4]=kind number, [9,5]=1,
                    // [9,6]=1.
                    int[,] DispItemSizeList = new int[DisplaySettingList.Count, DISPSETTING_ITEM_COUNT];

                    sysMon.GetDispSettingDlgData(DispItemSizeList);

                    for (int i = 0; i < DisplaySettingList.Count; i++)
                    {
                        // Column 0 always gets the row index, in both layouts.
                        DispItemSizeList[i, 0] = i;
                        if (SYSTEM_MONITOR_DISPINFO_DUALMILLIOFF == m_iSupportInfo)
                        {
                            DispItemSizeList[i, 4] = ConvertDisplayItemKind.ToInt(DisplaySettingList[i].Kind);

                            //表示可能項目
                            DispItemSizeList[i, 5] = (DisplaySettingList[i].Visble == true) ? 1 : 0;

                            //編集可能項目
                            DispItemSizeList[i, 6] = (DisplaySettingList[i].SettingEnable == true) ? 1 : 0;
                        }
                        else
                        {
                            DispItemSizeList[i, 1] = ConvertDisplayItemKind.ToInt(DisplaySettingList[i].Kind);

                            //表示可能項目
                            DispItemSizeList[i, 2] = (DisplaySettingList[i].Visble == true) ? 1 : 0;

                            //編集可能項目
                            DispItemSizeList[i, 3] = (DisplaySettingList[i].SettingEnable == true) ? 1 : 0;
                        }
                    }

                    //DB(+ユーザエンティティ)に保存
                    sysMon.SetDispSettingDlgData(DispItemSizeList);
                }

                //ダイアログのビュー更新
                if (SYSTEM_MONITOR_DISPINFO_DUALMILLIOFF == m_iSupportInfo)
                {
                    // The main dialog re-renders with the new settings, and its result becomes the
                    // method's result; any exception along the way returns false.
                    bRetVal = m_SystemMonitorDlgFXV.DlgViewUpdate();
                }
                else
                {
                    bRetVal = m_SystemMonitorDlg.DlgViewUpdate();
                }

                return bRetVal;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 表示項目設定ダイアログを破棄する。
        /// </summary>
        /// <returns>bool true:成功 false:失敗</returns>
        public bool DisplayConfigDlgClose()
        {
            try
            {
                if (m_DispConfigDlg != null)
                {
                    // FinalizeSystemMonitor runs before Dispose; any exception yields false.
                    m_DispConfigDlg.FinalizeSystemMonitor();
                    m_DispConfigDlg.Dispose();
                    m_DispConfigDlg = null;
                }
            }
            catch (System.Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 検索条件にヒットするユニット一覧を表示する。
        /// </summary>
        /// <param name="searchUnit">検索ユニット名称文字列</param>
        /// <param name="selectUnitData">選択ユニット情報</param>
        /// <returns>ヒット件数</returns>
        internal int SearchResultView(string searchUnit, ref SelectUnitData selectUnitData)
        {
            STSYSMONITORDATA systemData = new STSYSMONITORDATA();

            // Searches the snapshot last stored in the model, not a fresh device read.
            systemData = m_SystemMonitorModel.GetSystemMonitorData();

            List<SearchResultData> searchResult = new List<SearchResultData>();
            int iBaseCnt = 0;
            int iSlotCnt = 0;
            // iBaseCnt counts every base, equipped or not, so it stays equal to the
            // BaseDetailArray position; for each equipped base the power units, then the CPU, then
            // each I/O slot are tested.
            foreach (var baseDetail in systemData.BaseDetailArray)
            {
                if (baseDetail.bBaseEquip)
                {
                    // Slot numbering restarts at 0 for each base.
                    iSlotCnt = 0;

                    // 電源ユニット
                    SearchResultViewByPowerUnit(searchUnit, iBaseCnt, baseDetail, ref searchResult);

                    // CPU ユニット
                    SearchResultViewByCPUUnit(searchUnit, iBaseCnt, baseDetail, ref searchResult);

                    // IO スロット
                    foreach (var slotDetail in baseDetail.IoSlotDetailArray)
                    {
                        SearchResultViewByIoSlot(searchUnit, iBaseCnt, iSlotCnt, baseDetail, slotDetail, ref searchResult);
                        iSlotCnt++;
                    }
                }
                iBaseCnt++;
            }

            // 0 hits opens nothing; 1 hit writes its base, slot, kind and power number to
            // selectUnitData for the caller; several hits replace any previous result window with
            // a new one owned by the standard main dialog.
            if (searchResult.Count == 0)
            {
                // ヒットしない場合、検索結果窓口を開かないで処理を終了する
                return 0;
            }
            else if (searchResult.Count == 1)
            {
                // ヒットした１件に対して直接ユニット選択画面に移動
                SearchResultData data = searchResult[0];
                selectUnitData.SelectChainBaseNo = data.iBaseIndex;
                selectUnitData.SelectSlotNo = data.iSlotIndex;
                selectUnitData.SelectUnitKind = data.eKind;
                selectUnitData.SelectPowerNo = data.iPowerNo;
            }
            else
            {
                // Any previous result window is closed first, so only one is ever open.
                if (m_SearchResultDlg != null)
                {
                    m_SearchResultDlg.Close();
                    m_SearchResultDlg = null;
                }

                //検索結果ダイアログ情報の生成
                m_SearchResultDlg = new SearchResultDlg();
                m_SearchResultDlg.Initialize(searchResult, this);

                m_SearchResultDlg.Owner = m_SystemMonitorDlg;

                SetDialogPosition(m_SearchResultDlg);
                m_SearchResultDlg.Show();
            }

            return searchResult.Count;
        }

        /// <summary>
        /// 検索条件にヒットする電源ユニットの一覧を表示する。
        /// (システムMON情報の電源ユニットのみ)
        /// </summary>
        /// <param name="searchUnit">検索ユニット名称文字列</param>
        /// <param name="iBaseCnt">基板番号</param>
        /// <param name="wBaseDetail">システムMON構造体(基板)</param>
        /// <param name="listSearchResult">検索結果情報リスト</param>
        /// <returns>void</returns>
        private void SearchResultViewByPowerUnit(string searchUnit, int iBaseCnt, STBASEDETAIL wBaseDetail, ref List<SearchResultData> listSearchResult)
        {
            // usPowerCnt of 1 searches the first power unit as number 1; 2 or more also searches
            // the second as number 2.
            if (0 < wBaseDetail.usPowerCnt)
            {
                this.SearchResultViewByPowerUnit(searchUnit, iBaseCnt, wBaseDetail.stPowerInfo, 1, ref listSearchResult);
            }
            if (1 < wBaseDetail.usPowerCnt)
            {
                this.SearchResultViewByPowerUnit(searchUnit, iBaseCnt, wBaseDetail.stPower2Info, 2, ref listSearchResult);
            }
        }
        private void SearchResultViewByPowerUnit(string searchUnit, int iBaseCnt, STPOWERINFO stPowerInfo, int iPowerNo, ref List<SearchResultData> listSearchResult)
        {
            // Skipped when the result list is null, the name is null, or the unit series is not 3.
            if (listSearchResult == null)
            {
                return;
            }
            if (stPowerInfo.szPowerName == null)
            {
                return;
            }
            if (3 != stPowerInfo.wUnitSeries)
            {
                return;
            }

            // A case-insensitive prefix test: IndexOf must return 0, so searching AB matches ABC1
            // but not XABC.
            if (stPowerInfo.szPowerName.IndexOf(searchUnit, GXW3StringComparison.CurrentCultureIgnoreCase) == 0)
            {
                SearchResultData data = new SearchResultData();

                // Basic base labels: plain outside duplex; in duplex, the CS state of that base
                // index picks the control or standby text, and any other state falls back to
                // plain.
                if (this.IsFoundationBase(iBaseCnt))
                {
                    if (!IsDuplexProject())
                    {
                        data.szBaseName = GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_CS_BASE) + "-" + GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_POWER);
                    }
                    else if (CONFIRM_STATUS_CONTROL == m_csStatus[iBaseCnt])
                    {
                        data.szBaseName = GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_CS_BASE_CONTROL) + "-" + GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_POWER);
                    }
                    else if (CONFIRM_STATUS_STANDBY == m_csStatus[iBaseCnt])
                    {
                        data.szBaseName = GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_CS_BASE_STANDBY) + "-" + GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_POWER);
                    }
                    else
                    {
                        data.szBaseName = GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_CS_BASE) + "-" + GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_POWER);
                    }
                }
                else
                {
                    // In duplex redundant display mode extension bases are numbered iBaseCnt - 1,
                    // e.g. index 2 shows as 1, because two basic bases come first; otherwise the
                    // index itself is shown.
                    if (IsDuplexProject() && SystemMonitorDispMode.REDUDANT == GetSystemMonitorDispMode())
                    {
                        data.szBaseName = GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_EXTENSION_BASE) + (iBaseCnt - 1).ToString() + "-" + GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_POWER);
                    }
                    else
                    {
                        data.szBaseName = GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_EXTENSION_BASE) + iBaseCnt.ToString() + "-" + GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_POWER);
                    }
                }

                // Power hits carry IO number 0 and slot 0; iPowerNo tells the two power units of
                // one base apart.
                data.iIONo = 0;
                data.szName = stPowerInfo.szPowerName;
                data.szLabel = "";
                data.iBaseIndex = iBaseCnt;
                data.iSlotIndex = 0;
                data.eKind = SelectUnitKind.POWER;
                data.iPowerNo = iPowerNo;

                listSearchResult.Add(data);
            }
        }

        /// <summary>
        /// 検索条件にヒットするCPUユニットの一覧を表示する。
        /// (システムMON情報のCPUユニット)
        /// </summary>
        /// <param name="searchUnit">検索ユニット名称文字列</param>
        /// <param name="iBaseCnt">基板番号</param>
        /// <param name="wBaseDetail">システムMON構造体(基板)</param>
        /// <param name="listSearchResult">検索結果情報リスト</param>
        /// <returns>void</returns>
        private void SearchResultViewByCPUUnit(string searchUnit, int iBaseCnt, STBASEDETAIL wBaseDetail, ref List<SearchResultData> listSearchResult)
        {
            // Queried once per base; value 2 replaces the labels below with the safety base texts.
            int iSupportInfo = GetSupportInfo(FUNC_INFO_SUPPORT_INFO, FUNC_DETAIL_SUPPORT_MELSEC_SAFETY_CPU);
            if (listSearchResult == null)
            {
                return;
            }
            if (wBaseDetail.stCpuSlotDetail.szUnitName == null)
            {
                return;
            }
            // Both a null name and an unequipped CPU end the check before matching.
            if (!wBaseDetail.stCpuSlotDetail.bUnitEquip)
            {
                //未装着はキャンセル
                return;
            }

            // Same case-insensitive prefix test as for power units.
            if (wBaseDetail.stCpuSlotDetail.szUnitName.IndexOf(searchUnit, GXW3StringComparison.CurrentCultureIgnoreCase) == 0)
            {
                SearchResultData data = new SearchResultData();

                if (this.IsFoundationBase(iBaseCnt))
                {
                    // Safety support 2 takes precedence over the duplex labels for the basic base.
                    if(2 == iSupportInfo)
                    {
                        data.szBaseName = GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_DISPLAY_MELSEC_SAFETY_CS_BASE) + "-" + GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_CPU);
                    }
                    else if (!IsDuplexProject())
                    {
                        data.szBaseName = GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_CS_BASE) + "-" + GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_CPU);
                    }
                    else if (CONFIRM_STATUS_CONTROL == m_csStatus[iBaseCnt])
                    {
                        data.szBaseName = GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_CS_BASE_CONTROL) + "-" + GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_CPU);
                    }
                    else if (CONFIRM_STATUS_STANDBY == m_csStatus[iBaseCnt])
                    {
                        data.szBaseName = GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_CS_BASE_STANDBY) + "-" + GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_CPU);
                    }
                    else
                    {
                        data.szBaseName = GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_CS_BASE) + "-" + GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_CPU);
                    }
                }
                else
                {
                    // With safety support 2, extension base CPU labels carry no base number,
                    // unlike the I/O slot labels.
                    if (2 == iSupportInfo)
                    {
                        data.szBaseName = GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_DISPLAY_MELSEC_SAFETY_EXTENSION_BASE) + "-" + GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_CPU);
                    }
                    else if (IsDuplexProject() && SystemMonitorDispMode.REDUDANT == GetSystemMonitorDispMode())
                    {
                        data.szBaseName = GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_EXTENSION_BASE) + (iBaseCnt - 1).ToString() + "-" + GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_CPU);
                    }
                    else
                    {
                        data.szBaseName = GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_EXTENSION_BASE) + iBaseCnt.ToString() + "-" + GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_CPU);
                    }
                }

                data.iIONo = 0;
                data.szName = wBaseDetail.stCpuSlotDetail.szUnitName;
                data.szLabel = "";
                // CPU hits use slot index 0, so the hit's kind, not its slot, identifies a CPU.
                data.iBaseIndex = iBaseCnt;// 基板番号 0～7
                data.iSlotIndex = 0;// CPUは1つしかないため、常時0
                data.eKind = SelectUnitKind.CPU;
                listSearchResult.Add(data);
            }
        }

        /// <summary>
        /// 検索条件にヒットするユニットの一覧を表示する。
        /// (システムMON情報のIOスロット)
        /// </summary>
        /// <param name="searchUnit">検索ユニット名称文字列</param>
        /// <param name="iBaseCnt">基板番号</param>
        /// <param name="iSlotCnt">スロット番号</param>
        /// <param name="wBaseDetail">システムMON構造体(基板)</param>
        /// <param name="wIoSlotDetail">システムMON構造体(スロット)</param>
        /// <param name="listSearchResult">検索結果情報リスト</param>
        /// <returns>void</returns>
        private void SearchResultViewByIoSlot(String searchUnit, int iBaseCnt, int iSlotCnt, STBASEDETAIL wBaseDetail, STIOSLOTDETAIL wIoSlotDetail, ref List<SearchResultData> listSearchResult)
        {
            // Queried on every slot call, so one search issues a support query per slot.
            int iSupportInfo = GetSupportInfo(FUNC_INFO_SUPPORT_INFO, FUNC_DETAIL_SUPPORT_MELSEC_SAFETY_CPU);
            if (listSearchResult == null)
            {
                return;
            }
            if (wIoSlotDetail.szUnitName == null)
            {
                return;
            }
            if (!wIoSlotDetail.bUnitEquip)
            {
                //未装着はキャンセル
                return;
            }
            // Slots at or beyond usBaseSlot are ignored even if the array holds data for them.
            if (iSlotCnt >= wBaseDetail.usBaseSlot)
            {
                return;
            }

            // Same prefix test as the other search helpers.
            if (wIoSlotDetail.szUnitName.IndexOf(searchUnit, GXW3StringComparison.CurrentCultureIgnoreCase) == 0)
            {
                SearchResultData data = new SearchResultData();

                if (IsFoundationBase(iBaseCnt))
                {
                    if (2 == iSupportInfo)
                    {
                        // Safety labels show a bare slot number without the slot word, e.g. base
                        // text-3.
                        data.szBaseName = GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_DISPLAY_MELSEC_SAFETY_CS_BASE) + "-" + iSlotCnt.ToString();
                    }
                    else if (!IsDuplexProject())
                    {
                        data.szBaseName = GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_CS_BASE) + "-" + GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_SLOT) + " " + iSlotCnt.ToString();
                    }
                    else if (CONFIRM_STATUS_CONTROL == m_csStatus[iBaseCnt])
                    {
                        data.szBaseName = GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_CS_BASE_CONTROL) + "-" + GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_SLOT) + " " + iSlotCnt.ToString();
                    }
                    else if (CONFIRM_STATUS_STANDBY == m_csStatus[iBaseCnt])
                    {
                        data.szBaseName = GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_CS_BASE_STANDBY) + "-" + GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_SLOT) + " " + iSlotCnt.ToString();
                    }
                    else
                    {
                        data.szBaseName = GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_CS_BASE) + "-" + GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_SLOT) + " " + iSlotCnt.ToString();
                    }
                }
                else
                {
                    // Safety extension labels append both the base index and the slot number.
                    if(2 == iSupportInfo)
                    {
                        data.szBaseName = GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_DISPLAY_MELSEC_SAFETY_EXTENSION_BASE) + iBaseCnt.ToString() + "-" + iSlotCnt.ToString();
                    }
                    else if (IsDuplexProject() && SystemMonitorDispMode.REDUDANT == GetSystemMonitorDispMode())
                    {
                        data.szBaseName = GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_EXTENSION_BASE) + (iBaseCnt - 1).ToString() + "-" + GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_SLOT) + " " + iSlotCnt.ToString();
                    }
                    else
                    {
                        data.szBaseName = GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_EXTENSION_BASE) + iBaseCnt.ToString() + "-" + GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_DISPINFO_SLOT) + " " + iSlotCnt.ToString();
                    }
                }

                // Only I/O slot hits carry a real IO number; power and CPU hits use 0.
                data.iIONo = wIoSlotDetail.lIONo;
                data.szName = wIoSlotDetail.szUnitName;
                data.szLabel = "";
                data.iBaseIndex = iBaseCnt;// 基板番号 0～7
                data.iSlotIndex = iSlotCnt;// IOスロット番号 0～11
                data.eKind = SelectUnitKind.UNIT;
                listSearchResult.Add(data);
            }
        }

        internal bool SelectSearchResult(SelectUnitData selectUnitData)
        {
            try
            {
                // Delegates to the standard main dialog; any exception reports false.
                return m_SystemMonitorDlg.SelectSearchResult(selectUnitData);
            }
            catch (System.Exception)
            {
                return false;
            }
            finally
            {
                // Runs in finally, so a progress request is ended on success, failure and
                // exception alike.
                RequestEndProgress();
            }
        }

        /// <summary>
        /// 検索結果ダイアログを破棄する。
        /// </summary>
        /// <returns>bool true:成功 false:失敗</returns>
        public bool SearchResultDlgClose()
        {
            try
            {
                if (m_SearchResultDlg != null)
                {
                    // Dispose only; the field is cleared so the next search builds a new window.
                    m_SearchResultDlg.Dispose();
                    m_SearchResultDlg = null;
                }
            }
            catch (System.Exception)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// 与えられた IDに対応した、表示用文字列を取得する
        /// </summary>
        /// <param name="id">文字列ID</param>
        /// <returns>文字列ID対応文字列</returns>
        public string GetString(GXW3Resource.GXW3StringID id)
        {
            // Resolves through the message singleton, so every string follows the current language
            // setting.
            return SystemMonitorMessage.Instance.GetString(id);
        }

        /// <summary>
        /// フォームに対応した Fontを指定する。
        /// </summary>
        /// <param name="cFormControl">フォントを設定するフォーム</param>
        public void SetFont(Form cFormControl)
        {
            SystemMonitorMessage.Instance.SetFont(cFormControl);
        }

        /// <summary>
        /// エンティティプロジェクト情報を取得し、二重化設定か否かを返却する。
        /// </summary>
        /// <returns>bool true:二重化設定 false:二重化設定ではない</returns>
        public bool IsDuplexProject()
        {
            //プロジェクト情報の取得
            IElement[] rgRootChildren = (new EntityProvider()).FindRoot("Project").FindDescendants(Project.Types.Project);

            // Duplex means the first Project element's ExecMode is 2; a missing tree or a
            // different element type gives false. The entity tree is searched on every call.
            if (rgRootChildren != null && rgRootChildren[0] is Project.IProject)
            {
                Project.IProject project = (rgRootChildren[0] as Project.IProject);

                if (2 == project.ExecMode)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// LHSシリーズの場合に表示する項目かどうかを判定する。
        /// </summary>
        /// <param name="itemKind">表示項目種別</param>
        /// <param name="dispItemType">表示先種別</param>
        /// <returns>true:表示する項目, false:表示しない</returns>
        public bool IsLHSeriesDispItem(DisplayItemKind itemKind, int dispItemType)
        {
            // dispItemType is cast to DispItemType: UnitView allows 7 kinds, DispConfig 2 and
            // UnitInfo 10; any other value returns false.
            switch ((DispItemType)dispItemType)
            {
                case DispItemType.UnitView:
                {
                    if (DisplayItemKind.UnitName == itemKind
                        || DisplayItemKind.CpuMode == itemKind
                        || DisplayItemKind.Fuse == itemKind
                        || DisplayItemKind.IOAssignment == itemKind
                        || DisplayItemKind.SerialNo == itemKind
                        || DisplayItemKind.ManagementCPU == itemKind
                        || DisplayItemKind.RefreshSet == itemKind
                        )
                    {
                        return true;
                    }
                }
                break;
                // Only ManagementCPU and RefreshSet can be configured in this series.
                case DispItemType.DispConfig:
                {
                    if (DisplayItemKind.ManagementCPU == itemKind
                        || DisplayItemKind.RefreshSet == itemKind
                        )
                    {
                        return true;
                    }
                }
                break;
                // Adds PowerSupply, IPAddressV4 and LastError to the UnitView set for the
                // information list.
                case DispItemType.UnitInfo:
                {
                    if (DisplayItemKind.UnitName == itemKind
                        || DisplayItemKind.CpuMode == itemKind
                        || DisplayItemKind.PowerSupply == itemKind
                        || DisplayItemKind.Fuse == itemKind
                        || DisplayItemKind.IOAssignment == itemKind
                        || DisplayItemKind.SerialNo == itemKind
                        || DisplayItemKind.ManagementCPU == itemKind
                        || DisplayItemKind.RefreshSet == itemKind
                        || DisplayItemKind.IPAddressV4 == itemKind
                        || DisplayItemKind.LastError == itemKind
                        )
                    {
                        return true;
                    }
                }
                break;
            }
            return false;
        }

        /// <summary>
        /// M2Gシリーズの場合に表示する項目かどうかを判定する。
        /// </summary>
        /// <param name="itemKind">表示項目種別</param>
        /// <param name="dispItemType">表示先種別</param>
        /// <returns>true:表示する項目, false:表示しない</returns>
        public bool IsM2GSeriesDispItem(DisplayItemKind itemKind, int dispItemType)
        {
            // Same structure as IsLHSeriesDispItem: UnitView allows 12 kinds, DispConfig 7 and
            // UnitInfo 15; any other value returns false.
            switch ((DispItemType)dispItemType)
            {
                case DispItemType.UnitView:
                {
                    if (DisplayItemKind.UnitName == itemKind
                        || DisplayItemKind.CpuMode == itemKind
                        || DisplayItemKind.Fuse == itemKind
                        || DisplayItemKind.IOAssignment == itemKind
                        || DisplayItemKind.SerialNo == itemKind
                        || DisplayItemKind.VersionNo == itemKind
                        || DisplayItemKind.ManagementCPU == itemKind
                        || DisplayItemKind.LEDLevel == itemKind
                        || DisplayItemKind.SwitchSetting == itemKind
                        || DisplayItemKind.RefreshSet == itemKind
                        || DisplayItemKind.SafeUnitStatus == itemKind
                        || DisplayItemKind.SafetyMasterID == itemKind
                        )
                    {
                        return true;
                    }
                }
                break;
                case DispItemType.DispConfig:
                {
                    if (DisplayItemKind.VersionNo == itemKind
                        || DisplayItemKind.ManagementCPU == itemKind
                        || DisplayItemKind.LEDLevel == itemKind
                        || DisplayItemKind.SwitchSetting == itemKind
                        || DisplayItemKind.RefreshSet == itemKind
                        || DisplayItemKind.SafeUnitStatus == itemKind
                        || DisplayItemKind.SafetyMasterID == itemKind
                        )
                    {
                        return true;
                    }
                }
                break;
                case DispItemType.UnitInfo:
                {
                    if (DisplayItemKind.UnitName == itemKind
                        || DisplayItemKind.CpuMode == itemKind
                        || DisplayItemKind.PowerSupply == itemKind
                        || DisplayItemKind.Fuse == itemKind
                        || DisplayItemKind.IOAssignment == itemKind
                        || DisplayItemKind.SerialNo == itemKind
                        || DisplayItemKind.VersionNo == itemKind
                        || DisplayItemKind.ManagementCPU == itemKind
                        || DisplayItemKind.LEDLevel == itemKind
                        || DisplayItemKind.SwitchSetting == itemKind
                        || DisplayItemKind.RefreshSet == itemKind
                        || DisplayItemKind.SafeUnitStatus == itemKind
                        || DisplayItemKind.SafetyMasterID == itemKind
                        || DisplayItemKind.IPAddressV4 == itemKind
                        || DisplayItemKind.LastError == itemKind
                        )
                    {
                        return true;
                    }
                }
                break;
            }
            return false;
        }

        /// <summary>
        /// 基本ベースかどうかを判定する。
        /// </summary>
        /// <param name="index">基板番号</param>
        /// <returns>true: 基本ベース, false: 増設ベース</returns>
        public bool IsFoundationBase(int index)
        {
            // Index 0 is always basic; index 1 is basic only in duplex projects, so outside duplex
            // index 1 is the first extension base.
            if (index == 0)
            {
                return true;
            }
            //二重化設定時は0と1が基本ベース
            if (index == 1 && IsDuplexProject())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ユニット診断操作機能を呼び出す。
        /// </summary>
        /// <param name="szUnitName">ユニット名称（文字列）</param>
        /// <param name="iSlotNo">スロット番号</param>
        /// <param name="szIO">IO番号（文字列）</param>
        /// <returns>呼び出し結果　true:成功　false:失敗</returns>
        public bool OpenUnitDiag(string szUnitName, int iSlotNo, string szIO)
        {
            bool bRet = true;

            // Resolves a fresh controller from the service provider instead of the cached field;
            // if none is provided, true is returned without doing anything.
            ISystemMonitorController iSysMon = null;
            ServiceProvider sProvider = new ServiceProvider();
            sProvider.ProvideService(out iSysMon);
            if (iSysMon != null)
            {
                bRet = iSysMon.OpenUnitDiag(szUnitName, iSlotNo, szIO);
            }
            
            return bRet;
        }

        /// <summary>
        /// イベント履歴操作ダイアログを呼び出す。
        /// </summary>
        /// <param name="iSlotNo">スロット番号</param>
        /// <param name="szIO">IO番号（文字列）</param>
        /// <returns>呼び出し結果　true:成功　false:失敗</returns>
        // task26 新イベント対策
        public bool OpenEventHistory(string szUnitName, int iSlotNo, string szIO)
        {
            bool bRet = true;

            ISystemMonitorController iSysMon = null;
            ServiceProvider sProvider = new ServiceProvider();
            sProvider.ProvideService(out iSysMon);
            if (iSysMon != null)
            {
                // szIO is parsed as hexadecimal, e.g. 03E0 gives 992; a non-hex string throws
                // FormatException from Convert.ToInt32.
                int iIoNo = Convert.ToInt32(szIO, 16);
                // An event history window already open for that IO number is activated instead of
                // opening a second one.
                if (iSysMon.IsExist("EventHistory", "IEventHistory", iIoNo) == false)
                {
                    bRet = iSysMon.OpenEventHistory(szUnitName, iSlotNo, szIO);
                }
                else
                {
                    iSysMon.DoActive("EventHistory", "IEventHistory", iIoNo);
                }
            }
            
            return bRet;
        }

        /// <summary>
        /// 通信例外エラー表示
        /// </summary>
        /// <param name="iErrorCode">メッセージID</param>
        private void ShowNaviErrorMessage(int iErrorCode)
        {
            // 情報取得結果
            if (iErrorCode == 0)
            {
                //処理完了
                return;
            }

            int retCode;
            // Any nonzero code makes the controller show its own last message; the code itself is
            // not passed on.
            m_SystemMonitorController.ShowNaviErrorMessage(out retCode);
                               
        }

        /// <summary>
        /// ダイアログ表示位置を呼び出し元の親ウィンドウの位置に設定する。
        /// </summary>
        private void SetDialogPosition(Form targetDlg)
        {
            Rectangle parentSize;
            // The reference rectangle is the bounds of whichever main dialog the support value
            // selects.
            if (SYSTEM_MONITOR_DISPINFO_DUALMILLIOFF == m_iSupportInfo)
            {
                parentSize = m_SystemMonitorDlgFXV.Bounds;
                SetDialogPosition(targetDlg, parentSize);
            }
            else
            {
                Rectangle parentFrmSize = m_SystemMonitorDlg.Bounds;
                SetDialogPosition(targetDlg, parentFrmSize);
            }
        }

        /// <summary>
        /// ダイアログ表示位置を指定した領域の中央に設定する。
        /// </summary>
        private void SetDialogPosition(Form targetDlg, Rectangle rc)
        {
            // The screen used for the fallback is the one holding the main dialog, not the target
            // dialog.
            int screenHeight = 0;
            int screenWidth = 0;
            if (SYSTEM_MONITOR_DISPINFO_DUALMILLIOFF == m_iSupportInfo)
            {
                screenHeight = Screen.GetWorkingArea(m_SystemMonitorDlgFXV).Height;
                screenWidth = Screen.GetWorkingArea(m_SystemMonitorDlgFXV).Width;
            }
            else
            {
                screenHeight = Screen.GetWorkingArea(m_SystemMonitorDlg).Height;
                screenWidth = Screen.GetWorkingArea(m_SystemMonitorDlg).Width;
            }

            //ダイアログの表示位置を設定
            targetDlg.StartPosition = FormStartPosition.Manual;
            // Centres inside rc, e.g. rc (100, 50, 800, 600) and a 400×300 dialog give Left 100 +
            // (800 - 400) / 2 = 300 and Top 50 + (600 - 300) / 2 = 200.
            targetDlg.Left = rc.Left + (rc.Width - targetDlg.Width) / 2;
            targetDlg.Top = rc.Top + (rc.Height - targetDlg.Height) / 2;

            // 画面外にはみ出す場合は画面中央に表示する
            Rectangle cscreen = GetTotalBound();
            // If the centred position leaves the rectangle from GetTotalBound, the dialog moves to
            // the centre of the main dialog screen's working area.
            if (targetDlg.Left < cscreen.Left
                || targetDlg.Left + targetDlg.Width > cscreen.Width
                || targetDlg.Top < cscreen.Top
                || targetDlg.Top + targetDlg.Height > cscreen.Height)
            {
                targetDlg.Left = (screenWidth / 2) - (targetDlg.Width / 2);
                targetDlg.Top = (screenHeight / 2) - (targetDlg.Height / 2);
            }
        }

        public Rectangle GetTotalBound()
        {
            // Extremes start at 0, so the origin always lies inside the result; minimums can only
            // move negative and maximums only grow.
            int min_left   = 0;
            int max_right  = 0;
            int min_top    = 0;
            int max_bottom = 0;
            int Width  = 0;
            int Height = 0;

            // E.g. screens (0, 0, 1920, 1080) and (1920, 0, 1280, 1024) give max_right 3200 and
            // max_bottom 1080, so the result is (0, 0, 3200, 1080).
            foreach (Screen s in Screen.AllScreens)
            {
                int sLeft   = s.Bounds.X;
                int sTop    = s.Bounds.Y;
                int sRight  = s.Bounds.X + s.Bounds.Width;
                int sBottom = s.Bounds.Y + s.Bounds.Height;

                if (sLeft < min_left)
                {
                    min_left = sLeft;
                }
                if (sTop < min_top)
                {
                    min_top = sTop;
                }
                if (max_right < sRight)
                {
                    max_right = sRight;
                }
                if (max_bottom < sBottom)
                {
                    max_bottom = sBottom;
                }
            }

            if (min_left >= 0)
            {
                Width = max_right - min_left;
            }
            else
            {
                Width = max_right;
            }
            if (min_top >= 0)
            {
                Height = max_bottom - min_top;
            }
            else
            {
                Height = max_bottom;
            }

            return new Rectangle(min_left, min_top, Width, Height);
        }

        /// <summary>
        /// ワークデバイスの取得要求を行う。
        /// </summary>
        /// <param name="lWorkDevNo">取得先ワークデバイスNo.</param>
        /// <param name="workDevdata">取得したワークデバイス格納先</param>
        /// <returns>リターンコード</returns>
        public uint GetWorkDevice(long lWorkDevNo, out UInt16[] workDevdata)
        {
            // The work device number is narrowed from long to int for the controller.
            return m_SystemMonitorController.GetWorkDevice((int)lWorkDevNo, out workDevdata);
        }

        /// <summary>
        /// 指定された基板位置から、チェンジトランジェント用のIO番号を取得する
        /// </summary>
        /// <param name="selectBaseNum">基板の基数</param>
        /// <returns>チェンジトランジェント用のIO番号</returns>
        public int GetTransientPath(int selectBaseNum)
        {
            // Base 0 (own system) returns the saved IO number unchanged; any other base returns
            // its partner: 976↔977, 978↔979, 980↔1023.
            int lDstIONumber = 0;
            //接続自系
            if (selectBaseNum == 0)
            {
                lDstIONumber = lIONumberBackup;
            }
            else
            { // 相手系
                switch (lIONumberBackup)
                {
                    case 976:
                        lDstIONumber = 977;
                        break;
                    case 977:
                        lDstIONumber = 976;
                        break;
                    case 978:
                        lDstIONumber = 979;
                        break;
                    case 979:
                        lDstIONumber = 978;
                        break;
                    case 980:
                        lDstIONumber = 1023;
                        break;
                    case 1023:
                        lDstIONumber = 980;
                        break;
                    // An unpaired value, including 0 when nothing is saved, yields 0, which
                    // callers treat as no path.
                    default:
                        break;
                }
            }
            return lDstIONumber;
        }

        /// <summary>
        /// 機能サポート情報要求メッセージを行う。
        /// </summary>
        /// <returns>機能サポート情報要求結果</returns>
        public int GetSupportInfo(ulong ulDocId, ulong ulFuncId)
        {
            // The hardware info provider is resolved on each call and used without a null check.
            IHWInfoProvider provider = null;
            ServiceProvider sProvider = new ServiceProvider();
            sProvider.ProvideService(out provider);
            return provider.GetSupportInfo(ulDocId, ulFuncId);
        }

        /// <summary>
        /// IEゲートウェイの表示文字列を作成する
        /// </summary>
        private string GetItemDataIEGatewayString(string szUnitName, ushort wNetworkNo, ushort wStationNo)
        {
            // Default text is network-station, e.g. 1 and 3 give 1-3.
            string szIEGateway = string.Format("{0}-{1}", wNetworkNo, wStationNo);

            // For three specific remote head unit names only, network 0xFF gives '-' and station
            // 0xFF gives e.g. 1-****; names are compared exactly.
            if (("RJ72GF15-T2" == szUnitName) || ("RJ72GF15-T2(SR)" == szUnitName) || ("RJ72GF15-T2(LR)" == szUnitName))
            {
                if (REMOTEHEAD_NETWORKNO_UNSET == wNetworkNo)
                {
                    szIEGateway = "-";
                }
                else if (REMOTEHEAD_NETWORKNO_UNSET == wStationNo)
                {
                    szIEGateway = string.Format("{0}-****", wNetworkNo);
                }
            }
            return szIEGateway;
        }

        /// <summary>
        /// 二重化リモートヘッドの稼動系表示文字列を取得する。
        /// </summary>
        /// <returns>稼動系表示文字列</returns>
        public string GetLocalRemoteHeadActivePlcStatus()
        {
            string strStatus = "-";
            // -1 (not read) gives '-', 0 gives the ACTIVE_UNKNOWN text, and any other number fills
            // the localized template, e.g. 2.
            int iPlcNumber = m_SystemMonitorModel.GetRemoteHeadActivePlcNumber();
            if (-1 == iPlcNumber)
            {
                strStatus = "-";
            }
            else if (0 == iPlcNumber)
            {
                strStatus = GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_STRING_REMOTEHEAD_ACTIVE_UNKNOWN);
            }
            else
            {
                strStatus = string.Format(GetString(GXW3Resource.GXW3StringID.IDS_SYSTEMMONITOR_STRING_REMOTEHEAD_ACTIVE_PLC), iPlcNumber);
            }
            return strStatus;
        }

        /// <summary>
        /// 二重化リモートヘッドの稼動系番号を取得する。
        /// </summary>
        /// <param name="plcNumber">稼動系番号（-1:未取得、0:稼動系なし）</param>
        /// <param name="retCode">リターンコード</param>
        /// <param name="bIsDuplex">二重化構成かどうか</param>
        /// <returns>取得結果　true:成功　false:失敗</returns>
        private bool GetDuplexRemoteHeadActivePlcNumber(out int plcNumber, out int retCode, out bool bIsDuplex)
        {
            ST_DUPLEXREMOTEHEAD_SYSTEMSTATUS systemStatus = new ST_DUPLEXREMOTEHEAD_SYSTEMSTATUS();
            // Defaults survive a failed query: -1 and not duplex.
            plcNumber = -1;
            bIsDuplex = false;

            bool bRet = m_SystemMonitorController.GetDuplexRemoteHeadSystemStatus(systemStatus, out retCode);
            if (bRet)
            {
                // Own status 1 takes precedence over partner status 1, e.g. own 0, partner 1 with
                // lOtherNo 2 yields 2; neither active yields 0.
                if (1 == systemStatus.lSelfStatus)
                {
                    plcNumber = systemStatus.lSelfNo;
                }
                else if (1 == systemStatus.lOtherStatus)
                {
                    plcNumber = systemStatus.lOtherNo;
                }
                else
                {
                    plcNumber = 0;
                }
                bIsDuplex = systemStatus.bIsDuplex;
            }
            return bRet;
        }

        /// <summary>
        /// バックアップしたIO番号を取得する。
        /// </summary>
        /// <returns>バックアップしたIO番号</returns>
        public int GetIONumberBackup()
        {
            // 0 means no IO number is saved.
            return lIONumberBackup;
        }

        /// <summary>
        /// 拡張用伝送パスに切り替え可能なIO番号かどうかを判定する。
        /// </summary>
        /// <param name="iIONumber">IO番号</param>
        /// <returns>true:切り替え可能 false:切り替え不可</returns>
        public bool IsTransientPathToIONumber(int iIONumber)
        {
            bool bRet = false;
            // Accepts 976–980 and 1023 (0x3FF); e.g. 975, 981 or 0 give false.
            if ((976 <= iIONumber && iIONumber <= 980) || 1023 == iIONumber)
            {
                bRet = true;
            }
            else
            {
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// 接続先のIO番号をバックアップする。
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        public bool SaveIONumberBackup()
        {
            bool bRet = true;
            // Acts only in duplex projects while nothing is saved; otherwise it returns true
            // without change. It fails when the connection cannot be read or neither IO number is
            // in the transient range.
            if (IsDuplexProject() && 0 == lIONumberBackup)
            {
                GXW3Platform.ST_CNCTDATA stCnctData = new GXW3Platform.ST_CNCTDATA();
                if (GetConnectionData(ref stCnctData))
                {
                    if (IsTransientPathToIONumber(stCnctData.lIONumber))
                    {
                        lIONumberBackup = stCnctData.lIONumber;
                    }
                    else if (IsTransientPathToIONumber(stCnctData.lDestinationIONumber))
                    {
                        lIONumberBackup = stCnctData.lDestinationIONumber;
                    }
                    else
                    {
                        bRet = false;
                    }
                }
                else
                {
                    bRet = false;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Controllerのコネクション情報を設定する。
        /// </summary>
        /// <param name="iIONumber">IO番号</param>
        /// <param name="iDestinationIONumber">接続先IO番号</param>
        public void SetConnectionPath(int iIONumber, int iDestinationIONumber)
        {
            m_SystemMonitorController.SetConnectionPath(iIONumber, iDestinationIONumber);
        }

        /// <summary>
        /// 接続PCの状態からIO番号を取得する。
        /// </summary>
        /// <param name="iIONumber">IO番号</param>
        /// <param name="iDestinationIONumber">接続先IO番号</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool GetConnectionDataIONumber(out int iIONumber, out int iDestinationIONumber)
        {
            bool bRet = true;
            GXW3Platform.ST_CNCTDATA stCnctData = new GXW3Platform.ST_CNCTDATA();
            // On failure both outputs are 0 and false is returned.
            if (GetConnectionData(ref stCnctData))
            {
                iIONumber = stCnctData.lIONumber;
                iDestinationIONumber = stCnctData.lDestinationIONumber;
            }
            else
            {
                iIONumber = 0;
                iDestinationIONumber = 0;
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// モニタ状態を取得する。
        /// </summary>
        /// <returns>true:モニタ中 false:モニタ停止中</returns>
        public virtual bool GetMonitorStatus()
        {
            // Asks whichever main dialog the support value selects.
            if (SYSTEM_MONITOR_DISPINFO_DUALMILLIOFF == m_iSupportInfo)
            {
                return m_SystemMonitorDlgFXV.IsMonitor();
            }
            return m_SystemMonitorDlg.IsMonitor();
        }

        /// <summary>
        /// ダイアログのモニタを開始する。
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        private bool StartSystemMonitorDialog()
        {
            bool bRet = true;
            // Toggles only when monitoring is off; success means the state really changed, so a
            // dialog still reporting false after MonitorStatusChange yields false. Already
            // monitoring returns true without a toggle.
            if (SYSTEM_MONITOR_DISPINFO_DUALMILLIOFF == m_iSupportInfo)
            {
                bool bMonitor = m_SystemMonitorDlgFXV.IsMonitor();
                if (!bMonitor)
                {
                    m_SystemMonitorDlgFXV.MonitorStatusChange();
                    if (bMonitor == m_SystemMonitorDlgFXV.IsMonitor())
                    {
                        bRet = false;
                    }
                }
            }
            else
            {
                bool bMonitor = m_SystemMonitorDlg.IsMonitor();
                if (!bMonitor)
                {
                    m_SystemMonitorDlg.MonitorStatusChange();
                    if (bMonitor == m_SystemMonitorDlg.IsMonitor())
                    {
                        bRet = false;
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// ダイアログのモニタを停止する。
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        private bool StopSystemMonitorDialog()
        {
            // Mirror of StartSystemMonitorDialog: toggles only when monitoring is on and checks
            // that the state really changed.
            bool bRet = true;
            if (SYSTEM_MONITOR_DISPINFO_DUALMILLIOFF == m_iSupportInfo)
            {
                bool bMonitor = m_SystemMonitorDlgFXV.IsMonitor();
                if (bMonitor)
                {
                    m_SystemMonitorDlgFXV.MonitorStatusChange();
                    if (bMonitor == m_SystemMonitorDlgFXV.IsMonitor())
                    {
                        bRet = false;
                    }
                }
            }
            else
            {
                bool bMonitor = m_SystemMonitorDlg.IsMonitor();
                if (bMonitor)
                {
                    m_SystemMonitorDlg.MonitorStatusChange();
                    if (bMonitor == m_SystemMonitorDlg.IsMonitor())
                    {
                        bRet = false;
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// ダイアログのモニタ状態を指定した状態にする。
        /// </summary>
        /// <param name="bMonitorStatus">true:モニタ開始 false:モニタ停止</param>
        /// <returns>true:成功 false:失敗</returns>
        public virtual bool SetMonitorStatusSpecifiedDialog(bool bMonitorStatus)
        {
            bool bRet = true;
            if (bMonitorStatus)
            {
                bRet = StartSystemMonitorDialog();
            }
            else
            {
                bRet = StopSystemMonitorDialog();
            }
            return bRet;
        }

        /// <summary>
        /// エラーフィルタをリセットする。
        /// </summary>
        /// <returns>リターンコード</returns>
        internal uint ResetMMErrorFilter()
        {
            return m_SystemMonitorController.ResetMMErrorFilter();
        }

        /// <summary>
        /// ユニット種別からユニットタイプ[ACT]を取得する。
        /// </summary>
        /// <param name="wUnitType">ユニット種別</param>
        /// <param name="wUnitCode">ユニットコード</param>
        /// <returns>ユニットタイプ[ACT]</returns>
        public UNIT_TYPE GetUnitTypeAct(ushort wUnitType, ushort wUnitCode)
        {
            // Only bits 4–7 decide, e.g. 0x23 & 0xF0 = 0x20 gives Output; values such as 0x30 or
            // 0x50 fall to UNIT_TYPE_BLANK.
            switch (wUnitType & 0xF0)
            {
                case 0x00:
                    return UNIT_TYPE.Input;
                case 0x10:
                    return UNIT_TYPE.UNIT_TYPE_POWER2;
                case 0x20:
                    return UNIT_TYPE.Output;
                case 0x40:
                    return UNIT_TYPE.Inout;
                case 0x80:
                    return UNIT_TYPE.Intelli;
                case 0x90:
                    return UNIT_TYPE.CPU;
                case 0xA0:
                    return UNIT_TYPE.UNIT_TYPE_SAFETY;
                case 0xB0:
                    return UNIT_TYPE.UNIT_TYPE_MC;
                default:
                    return UNIT_TYPE.UNIT_TYPE_BLANK;
            }
        }

        /// <summary>
        /// ユニット診断操作機能に対応しているかを確認する。
        /// </summary>
        /// <param name="iUnitNo">ユニット番号</param>
        /// <returns>対応(true)/非対応(false)</returns>
        public bool CheckUnitDiagnoseSupport(int iUnitNo)
        {
            using (var instance = new GXW3Platform.PlatformProviderProxy())
            {
                var sProvider = instance.GetCommunicationService();
                // The navigator server is requested before the DNavi is created.
                sProvider.GetDNaviServer();
                var cDNavi = sProvider.CreateDNavi(GroupID, FuncID);
                GXW3Platform.IDNavi_PcHighSpeedOperationLiteProxy cDNaviHighSpeed = null;

                int iResult = 0;
                int iDataSize = 0;
                ushort[] usData = null;

                cDNaviHighSpeed = cDNavi.GetDNavi_PcHighSpeedOperationProxy();

                // 初回はデータサイズを取得する
                iResult = cDNaviHighSpeed.GetSystemInformationData(1105u, ref iDataSize, ref usData);
                // Two-call pattern: the first call with a null buffer reports the size in bytes,
                // the second fills a buffer of iDataSize / 2 words, e.g. 48 bytes give 24 words.
                if (iResult != 0)
                {
                    cDNaviHighSpeed.ReleasePCHighSpeedOperation();
                    return false;
                }

                usData = new ushort[iDataSize / sizeof(ushort)];

                // 管理情報の取得を行う
                iResult = cDNaviHighSpeed.GetSystemInformationData(1105u, ref iDataSize, ref usData);
                // The proxy is released before the result check, so both outcomes release it.
                cDNaviHighSpeed.ReleasePCHighSpeedOperation();
                if (iResult != 0)
                {
                    return false;
                }

                // ユニット診断操作機能情報のビットがすべて立っている場合:対応
                int iUnitDiagnostics = iUnitNo * 6;
                // Six words per unit, starting at iUnitNo * 6; all three bits of 0x1003 must be
                // set, e.g. 0x1007 passes and 0x1001 fails.
                if (0x1003 != (0x1003 & usData[iUnitDiagnostics]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// スロット位置情報を取得する。
        /// </summary>
        /// <param name="iIO">I/O番号(0000H～)</param>
        /// <param name="iSlotNo">スロット番号</param>
        /// <returns>情報取得可否（true：取得可能　false：取得失敗）</returns>
        public bool GetSlotNo(int iIO, out int iSlotNo)
        {
            int retCode = 0;
            uint ul = 0;
            // Stays 0 unless a matching entry is found.
            iSlotNo = 0;
            using (var instance = new GXW3Platform.PlatformProviderProxy())
            {
                var sProvider = instance.GetCommunicationService();

                GXW3Platform.IDNaviLiteProxy cDNavi = null;
                cDNavi = sProvider.CreateDNavi(GroupID, FuncID);

                if (cDNavi != null)
                {
                    GXW3Platform.IDNavi_PcHighSpeedOperationLiteProxy cDNaviHSPC = null;
                    cDNaviHSPC = cDNavi.GetDNavi_PcHighSpeedOperationProxy();

                    int iDataSize = 0;
                    ushort[] usdata = null;
                    // Same two-call pattern as CheckUnitDiagnoseSupport, with each failure shown
                    // through the navigator before returning false.
                    retCode = cDNaviHSPC.GetSystemInformationData(563u, ref iDataSize, ref usdata);
                    if (retCode != 0)
                    {
                        cDNavi.ShowNaviErrorMessage(ref ul);
                        cDNaviHSPC.ReleasePCHighSpeedOperation();
                        return false;
                    }

                    usdata = new ushort[iDataSize / 2];
                    retCode = cDNaviHSPC.GetSystemInformationData(563u, ref iDataSize, ref usdata);
                    if (retCode != 0)
                    {
                        cDNavi.ShowNaviErrorMessage(ref ul);
                        cDNaviHSPC.ReleasePCHighSpeedOperation();
                        return false;
                    }

                    cDNaviHSPC.ReleasePCHighSpeedOperation();
                    // Each word holds an IO number divided by 16, and the index of the first equal
                    // word is the slot, e.g. iIO 0x0020 gives 2 and a match at index 3 gives slot
                    // 3.
                    for (int i = 0; i < iDataSize / 2; i++)
                    {
                        ushort value = usdata[i];
                        if (iIO / 16 == value)
                        {
                            iSlotNo = i;
                            return true;
                        }
                    }
                }
            }
            return true;
        }

        private bool GetBaseDataFromOppositeSystem(ref STSYSMONITORDATA systemMonitorData)
        {
            // Reads the partner system's base data: stop monitoring, switch the path and
            // re-identify, restart, run one timer cycle, then read; each step runs only if the
            // previous one succeeded.
            bool bRet = false;
            bool bPathChanged = false;
            bool bMontoring = false;

            // A successful stop records that monitoring must be restarted at the end.
            bRet = StopMonitor();
            if (bRet)
            {
                bMontoring = true;
                // After this switch the model names the newly connected system, i.e. the partner.
                bRet = ChangeTransientAndNeoWhoAreYou(true);
                if (bRet)
                {
                    bPathChanged = true;
                    bRet = StartMonitor();
                    if (bRet)
                    {
                        //相手系のデータ取得を一度行ってから、システムモニタへ情報取得を求める。
                        bRet = TimerEventMonitor();
                        // One timer cycle runs first so the controller holds the partner's data
                        // before it is read.
                        if (bRet)
                        {
                            STSYSMONITORDATA wTemp = new STSYSMONITORDATA();

                            int iErrorCode = 0;
                            bRet = m_SystemMonitorController.GetSystemMonitorData(wTemp, out iErrorCode);
                            if (bRet)
                            {
                                List<STBASEDETAIL> BaseDetailArray = new List<STBASEDETAIL>();

                                // wTemp came from the newly connected system, so placing it by
                                // that system's name keeps DirectBase data at index 0 and
                                // OtherBase data at index 1.
                                ConnectSystem connSys = m_SystemMonitorModel.GetLocalConnectSystem();
                                if (ConnectSystem.DirectBase == connSys)
                                {
                                    BaseDetailArray.Add(wTemp.BaseDetailArray[0]);//一段目、相手系情報
                                    BaseDetailArray.Add(systemMonitorData.BaseDetailArray[0]);//二段目、自系情報
                                }
                                else if (ConnectSystem.OtherBase == connSys)
                                {
                                    BaseDetailArray.Add(systemMonitorData.BaseDetailArray[0]);//一段目、自系情報
                                    BaseDetailArray.Add(wTemp.BaseDetailArray[0]);//二段目、相手系情報
                                }
                                else
                                {
                                    bRet = false;
                                }

                                if (bRet)
                                {
                                    // If cable info reads and the newly connected system is
                                    // control, extension bases come from wTemp from its index 1
                                    // on; otherwise the original list's extension bases from index
                                    // 2 on are kept.
                                    bRet = GetDuplexExtensionCableInfo();
                                    if (bRet && CONFIRM_STATUS_CONTROL == m_csStatus[(UInt16)connSys])
                                    {
                                        if (wTemp.BaseDetailArray[1].bBaseEquip)
                                        {
                                            SetLocalDuplexExtensionInfoFlag(true);
                                        }

                                        for (int i = 1; i < wTemp.BaseDetailArray.Count; i++)
                                        {
                                            BaseDetailArray.Add(wTemp.BaseDetailArray[i]);//3段目以降
                                        }
                                    }
                                    else
                                    {
                                        for (int i = REDUNDANT_BASIC_BASE_COUNT; i < systemMonitorData.BaseDetailArray.Count; i++)
                                        {
                                            BaseDetailArray.Add(systemMonitorData.BaseDetailArray[i]);//3段目以降
                                        }
                                    }

                                    // The merged list replaces the original one.
                                    systemMonitorData.BaseDetailArray.Clear();
                                    systemMonitorData.BaseDetailArray = BaseDetailArray;

                                    // Reported as success once the lists are merged, even when the
                                    // cable info read above returned false.
                                    bRet = true;
                                }
                            }
                        }
                    }
                }
            }

            //伝送パスを変更した場合は元に戻す
            if (bPathChanged)
            {
                // Cleanup runs whatever happened: a changed path is switched back without
                // re-identification, and the restart below then depends on whether this stop
                // succeeded.
                bMontoring = StopMonitor();

                //開いた基板を元に戻す
                ChangeTransientAndNeoWhoAreYou(false);
            }

            //モニタを停止した場合は再スタートさせる
            if (bMontoring)
            {
                // Restarts monitoring whenever a stop above succeeded.
                StartMonitor();
            }

            return bRet;
        }

        /// <summary>
        /// 拡張ケーブル取得処理
        /// </summary>
        private bool GetDuplexExtensionCableInfo()
        {
            GXW3Platform.IDNaviLiteProxy cDNavi = null;
            GXW3Platform.IDNavi_PcCommOperationLiteProxy cDNaviCommOperation = null;

            int iResult = 0;
            bool result = true;
            // Reads 14 words of work device 116; success stores them, failure resets the stored
            // info to Unused and returns false. A null DNavi returns false without touching the
            // stored info.
            int iWorkDevice116DeviceSize = 0;
            iWorkDevice116DeviceSize = WORK_DEVICE116_DEVICE_SIZE;
            ushort[] usData = new ushort[WORK_DEVICE116_DEVICE_SIZE];

            using (var instance = new GXW3Platform.PlatformProviderProxy())
            {
                var sProvider = instance.GetCommunicationService();
                cDNavi = sProvider.CreateDNavi(GroupID, FuncID);
                if (cDNavi == null)
                {
                    result = false;
                }
                else
                {
                    cDNaviCommOperation = cDNavi.GetDNavi_PcCommOperationProxy();

                    iResult = cDNaviCommOperation.WorkDeviceRead(116, 0, ref iWorkDevice116DeviceSize, ref usData);
                    if (iResult == 0)
                    {
                        //ワークデバイス116をModelに格納する
                        StoreDuplexExtensionCableInfo(usData);
                        // The comm operation proxy is released here only on a successful read.
                        cDNaviCommOperation.ReleasePCCommOperation();
                    }
                    else
                    {
                        //初期化
                        StoreDuplexExCableInfoInitialValue();

                        result = false;
                    }
                }
            }

            cDNavi = null;
            usData = null;

            return result;
        }

        /// <summary>
        /// 拡張ケーブル取得結果格納処理
        /// </summary>
        /// <param name="usData">Data</param>
        private void StoreDuplexExtensionCableInfo(ushort[] usData)
        {
            DuplexExtensionCableInfo duplexExtensionCableInfo;
            DuplexExtensionCableState duplexExtensionCableState = DuplexExtensionCableState.Unused;
            DuplexExtensionActiveState duplexExtensionActiveState = DuplexExtensionActiveState.Unused;

            if (usData == null)
            {
                return;
            }

            // Updates the model's existing object, so InitializeDuplexExtensionCableInfo must have
            // allocated its arrays.
            duplexExtensionCableInfo = GetLocalDuplexExtensionCableInfo();

            ConnectSystem connSys = m_SystemMonitorModel.GetLocalConnectSystem();
            // Only a DirectBase or OtherBase connection can be mapped to cable slots; otherwise
            // nothing is stored.
            if (connSys != ConnectSystem.DirectBase && connSys != ConnectSystem.OtherBase)
            {
                return;
            }

            //拡張用AB線1のケーブル状態(b1～b0)とアクティブ状態(b7)を取得する
            duplexExtensionCableState = (DuplexExtensionCableState)(usData[0] & 0x0003);
            // Each word: bits 0–1 are the cable state, bit 7 the active state, e.g. 0x0081 gives
            // state 1 and active 1.
            duplexExtensionActiveState = (DuplexExtensionActiveState)((usData[0] & 0x0080) >> 7);

            // An unused cable leaves its previous route state and cable number in place.
            if (duplexExtensionCableState != DuplexExtensionCableState.Unused)
            {
                duplexExtensionCableInfo.Route1CableState[0].duplexExtensionCableState = duplexExtensionCableState;
                duplexExtensionCableInfo.Route1CableState[0].duplexExtensionActiveState = duplexExtensionActiveState;

                //拡張用AB線1の状態を格納する
                if (connSys == ConnectSystem.DirectBase)
                {
                    // Cable number slot [0] belongs to DirectBase and [1] to OtherBase; the
                    // connected system takes Route1 here.
                    duplexExtensionCableInfo.duplexExtensionCableNumber[0] = DuplexExtensionCableNumber.Route1;
                }
                else
                {
                    duplexExtensionCableInfo.duplexExtensionCableNumber[1] = DuplexExtensionCableNumber.Route1;
                }

                // A clash is resolved by giving the partner the other route, e.g. connected
                // DirectBase with previous [Unused, Route1] becomes [Route1, Route1] and then
                // [Route1, Route2].
                if (duplexExtensionCableInfo.duplexExtensionCableNumber[0] == duplexExtensionCableInfo.duplexExtensionCableNumber[1])
                {
                    if (connSys == ConnectSystem.DirectBase)
                    {
                        duplexExtensionCableInfo.duplexExtensionCableNumber[1] = DuplexExtensionCableNumber.Route2;
                    }
                    else
                    {
                        duplexExtensionCableInfo.duplexExtensionCableNumber[0] = DuplexExtensionCableNumber.Route2;
                    }
                }
            }

            //拡張用AB線2のケーブル状態(b1～b0)とアクティブ状態(b7)を取得する
            duplexExtensionCableState = (DuplexExtensionCableState)(usData[1] & 0x0003);
            duplexExtensionActiveState = (DuplexExtensionActiveState)((usData[1] & 0x0080) >> 7);

            // The same assignment for cable 2, which runs after cable 1 and can overwrite its
            // result.
            if (duplexExtensionCableState != DuplexExtensionCableState.Unused)
            {
                duplexExtensionCableInfo.Route2CableState[0].duplexExtensionCableState = duplexExtensionCableState;
                duplexExtensionCableInfo.Route2CableState[0].duplexExtensionActiveState = duplexExtensionActiveState;

                //拡張用AB線2の状態を格納する
                if (connSys == ConnectSystem.DirectBase)
                {
                    duplexExtensionCableInfo.duplexExtensionCableNumber[0] = DuplexExtensionCableNumber.Route2;
                }
                else
                {
                    duplexExtensionCableInfo.duplexExtensionCableNumber[1] = DuplexExtensionCableNumber.Route2;
                }

                if (duplexExtensionCableInfo.duplexExtensionCableNumber[0] == duplexExtensionCableInfo.duplexExtensionCableNumber[1])
                {
                    if (connSys == ConnectSystem.DirectBase)
                    {
                        duplexExtensionCableInfo.duplexExtensionCableNumber[1] = DuplexExtensionCableNumber.Route1;
                    }
                    else
                    {
                        duplexExtensionCableInfo.duplexExtensionCableNumber[0] = DuplexExtensionCableNumber.Route1;
                    }
                }
            }

            //制御系であるならば、拡張段の状態を格納する
            if (m_csStatus[(UInt16)connSys] == CONFIRM_STATUS_CONTROL)
            {
                // Only the control system stores stage data: word pairs 2–3, 4–5 … 12–13 fill
                // route entries 1 to 6, because entry 0 holds the cable words above, so the arrays
                // need at least 7 entries.
                int i = 1;
                int j = 2;
                for (; j < WORK_DEVICE116_DEVICE_SIZE; j += 2)
                {
                    duplexExtensionCableState = (DuplexExtensionCableState)(usData[j + 0] & 0x0003);
                    duplexExtensionActiveState = (DuplexExtensionActiveState)((usData[j + 0] & 0x0080) >> 7);

                    duplexExtensionCableInfo.Route1CableState[i].duplexExtensionCableState = duplexExtensionCableState;
                    duplexExtensionCableInfo.Route1CableState[i].duplexExtensionActiveState = duplexExtensionActiveState;

                    duplexExtensionCableState = (DuplexExtensionCableState)(usData[j + 1] & 0x0003);
                    duplexExtensionActiveState = (DuplexExtensionActiveState)((usData[j + 1] & 0x0080) >> 7);

                    duplexExtensionCableInfo.Route2CableState[i].duplexExtensionCableState = duplexExtensionCableState;
                    duplexExtensionCableInfo.Route2CableState[i].duplexExtensionActiveState = duplexExtensionActiveState;
                    i++;
                }
            }

            // The updated object is written back to the model.
            SetLocalExtensionCableInfo(duplexExtensionCableInfo);
        }

        /// <summary>
        /// 基本ベース以外の基板を増設なしとして扱う
        /// </summary>
        /// <param name="systemMonitorData">システムモニタ情報</param>
        private void DeleteDuplexExtensionBaseInfo(ref STSYSMONITORDATA systemMonitorData)
        {
            for (int i = 0; i < systemMonitorData.BaseDetailArray.Count; i++)
            {
                //基本ベース以外は増設無しとして扱う
                if (!IsFoundationBase(i))
                {
                    // Only the equip flag changes; the rest of each base's data stays.
                    systemMonitorData.BaseDetailArray[i].bBaseEquip = false;
                }
            }
        }

        /// <summary>
        /// パス種類自系⇔相手系変更
        /// </summary>
        /// <param name="bNeoWhoAreYou">接続先の再認識を行うかどうか</param>
        private bool ChangeTransientAndNeoWhoAreYou(bool bNeoWhoAreYou)
        {
            int iTransientPath = 0;

            //--現在の接続先を取得する--
            ConnectSystem currentCS = ConnectSystem.Unknown;
            ConnectSystem bForNextCS = ConnectSystem.Unknown;

            bool bRet = false;

            // Switches to the partner: from DirectBase it uses the partner IO number, from
            // OtherBase the saved number, e.g. backup 976 on DirectBase gives 977; an Unknown
            // connection returns false.
            currentCS = m_SystemMonitorModel.GetLocalConnectSystem();
            if (currentCS == ConnectSystem.DirectBase)
            {
                //変更する
                iTransientPath = GetTransientPath(1);
                bForNextCS = ConnectSystem.OtherBase;
            }
            else if (currentCS == ConnectSystem.OtherBase)
            {
                //変更する
                iTransientPath = GetTransientPath(0);
                bForNextCS = ConnectSystem.DirectBase;
            }
            else
            {
                return false;
            }

            // 0 means no partner mapping exists, so nothing is written.
            if (iTransientPath == 0)
            {
                bRet = false;
                return bRet;
            }
            else
            {
                //伝送経路を変える
                bRet = ChangeTransientPath(iTransientPath);
            }

            //伝送パスが変わった場合、Whoareyou要求を処理する
            if (bRet == true)
            {
                // The model is updated only after a successful path write; if re-identification
                // fails, RestoreTransientPath switches back and false is returned.
                m_SystemMonitorModel.SetLocalConnectSystem(bForNextCS);
                if (bNeoWhoAreYou)
                {
                    if (!m_SystemMonitorDlg.NeoWhoAreYou(false))
                    {
                        RestoreTransientPath(currentCS);
                        bRet = false;
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// パス伝送先への切り替えの復元を行う
        /// </summary>
        /// <param name="RestoreConnectSystem">復元する接続経路</param>
        private void RestoreTransientPath(ConnectSystem RestoreConnectSystem)
        {
            // DirectBase restores the saved IO number, OtherBase its partner; the model changes
            // only if the write succeeds, and failures are not reported.
            int iTransientPath = 0;

            if (RestoreConnectSystem == ConnectSystem.DirectBase)
            {
                //変更する
                iTransientPath = GetTransientPath(0);
            }
            else if (RestoreConnectSystem == ConnectSystem.OtherBase)
            {
                //変更する
                iTransientPath = GetTransientPath(1);
            }
            else
            {
                return;
            }

            if (iTransientPath != 0)
            {
                //伝送経路を変える
                if (ChangeTransientPath(iTransientPath))
                {
                    m_SystemMonitorModel.SetLocalConnectSystem(RestoreConnectSystem);
                }
            }
        }

        /// <summary>
        /// 基板／拡張段のDispState表示状態保持を行う
        /// </summary>
        /// <param name="systemMonitorData">List of detailed information of base</param>
        private void StoreBaseDispState(STSYSMONITORDATA systemMonitorData)
        {
            DuplexExtensionCableInfo cableInfo = GetLocalDuplexExtensionCableInfo();
            int BaseDispStateCount = systemMonitorData.BaseDetailArray.Count; //自系 + 他系
            // Works only when the model's state array has exactly as many entries as there are
            // bases; otherwise it leaves every state unchanged.
            if (GetLocalBaseDispStateCount() != BaseDispStateCount)
            {
                return;
            }

            //Account for multiple errors of base extension
            for (int i = 0; i < systemMonitorData.BaseDetailArray.Count; i++)
            {
                // Equipped gives Disp; an unequipped basic base gives NoInstalling; an unequipped
                // extension base at index i reads cable stage i - 2, e.g. index 2 reads stage 0.
                if (systemMonitorData.BaseDetailArray[i].bBaseEquip)
                {
                    SetLocalBaseDispState(BaseDispState.Disp, i);
                }
                else if (IsFoundationBase(i))
                {
                    SetLocalBaseDispState(BaseDispState.NoInstalling, i);
                }
                else
                {
                    // Both routes unused gives NoInstalling when the base reports an error and
                    // NoDisp otherwise; any route in use gives NoInstalling.
                    if ((DuplexExtensionCableState.Unused == cableInfo.Route1CableState[i - 2].duplexExtensionCableState
                        && DuplexExtensionCableState.Unused == cableInfo.Route2CableState[i - 2].duplexExtensionCableState)
                        || (DuplexExtensionCableState.Unused == cableInfo.Route1CableState[i - 2].duplexExtensionCableState
                        && DuplexExtensionCableState.Unused == cableInfo.Route2CableState[i - 2].duplexExtensionCableState))
                    {
                        if (0 != systemMonitorData.BaseDetailArray[i].usBaseErr)
                        {
                            SetLocalBaseDispState(BaseDispState.NoInstalling, i);
                        }
                        else
                        {
                            SetLocalBaseDispState(BaseDispState.NoDisp, i);
                        }
                    }
                    else
                    {
                        SetLocalBaseDispState(BaseDispState.NoInstalling, i);
                    }
                }
            }
        }

        /// <summary>
        /// 二重化 自系 　取得処理
        /// </summary>
        /// <param name="systemMonitorData">List of detailed information of base</param>
        private void GetLocalBaseInfoForDuplex(ref STSYSMONITORDATA systemMonitorData)
        {
            // Fills the partner's basic base from the model's previous snapshot: connected
            // DirectBase copies index 1, OtherBase copies index 0; the freshly read own-system
            // index is kept.
            STSYSMONITORDATA wTemp = GetLocalSystemMonitorData();
            if (wTemp == null)
            {
                return; //取得に失敗したならば抜ける
            }
            ConnectSystem currentCS = m_SystemMonitorModel.GetLocalConnectSystem();

            if (currentCS == ConnectSystem.DirectBase)
            {
                //Modelから基板1部分のデータを取得する
                systemMonitorData.BaseDetailArray[1] = wTemp.BaseDetailArray[1];
            }
            else if (currentCS == ConnectSystem.OtherBase)
            {
                //Modelから基板0部分のデータを取得する
                systemMonitorData.BaseDetailArray[0] = wTemp.BaseDetailArray[0];
            }
            else
            {
                return;
            }

            //制御系でない場合は、Modelから拡張段（基板2以降）部分のデータを取得する
            if (m_csStatus[(UInt16)currentCS] != CONFIRM_STATUS_CONTROL)
            {
                // For a non-control connection every extension base comes from the snapshot, which
                // must hold at least as many bases as the fresh data.
                for (int i = 0; i < systemMonitorData.BaseDetailArray.Count; i++)
                {
                    if (!IsFoundationBase(i))
                    {
                        systemMonitorData.BaseDetailArray[i] = wTemp.BaseDetailArray[i];
                    }
                }
            }
        }

        /// <summary>
        /// 拡張用AB線の接続先を取得
        /// </summary>
        /// <param name="duplexExtensionCableNumber"></param>
        /// <returns></returns>
        public ConnectSystem GetExtensionCableConnectSystem(DuplexExtensionCableNumber duplexExtensionCableNumber)
        {
            ConnectSystem targetCS = ConnectSystem.Unknown;

            // Resolved only when the extension flag is set: cable number at [0] gives DirectBase,
            // at [1] OtherBase, else Unknown.
            if (GetLocalDuplexExtensionInfoFlag())
            {
                DuplexExtensionCableInfo cableInfo = GetLocalDuplexExtensionCableInfo();

                if (cableInfo.duplexExtensionCableNumber[0] == duplexExtensionCableNumber)
                {
                    targetCS = ConnectSystem.DirectBase;
                }
                else if (cableInfo.duplexExtensionCableNumber[1] == duplexExtensionCableNumber)
                {
                    targetCS = ConnectSystem.OtherBase;
                }
                else
                {
                    targetCS = ConnectSystem.Unknown;
                }
            }

            return targetCS;
        }

        /// <summary>
        /// 拡張段からの基数で確認すべき基板位置を取得
        /// </summary>
        public ConnectSystem GetConnectBaseNumForExtensionBase(int iBaseNum)
        {
            ConnectSystem targetCS = ConnectSystem.Unknown;
            CsStatus bForCsStatus = CsStatus.Unknown;

            // Base 0 is DirectBase and base 1 OtherBase; extension bases belong to whichever
            // system is control, DirectBase checked first.
            if (iBaseNum == 0)
            {
                targetCS = ConnectSystem.DirectBase;
            }
            else if (iBaseNum == 1)
            {
                targetCS = ConnectSystem.OtherBase;
            }
            else
            {
                // Status is re-read first when the saved IO number is 0x3FF (1023), 0x3D2 (978) or
                // 0x3D3 (979).
                if (0x3FF == lIONumberBackup || 0x3D2 == lIONumberBackup || 0x3D3 == lIONumberBackup)
                {
                    //自系、他系の状態を取得しなおす。
                    GetDuplexStatus();
                }

                //制御系の基板を判定する
                bForCsStatus = (CsStatus)GetCsStatus((UInt16)ConnectSystem.DirectBase);
                if (bForCsStatus == CsStatus.Control)
                {
                    targetCS = ConnectSystem.DirectBase;
                }
                else
                {
                    bForCsStatus = (CsStatus)GetCsStatus((UInt16)ConnectSystem.OtherBase);
                    if (bForCsStatus == CsStatus.Control)
                    {
                        targetCS = ConnectSystem.OtherBase;
                    }
                    else
                    {
                        targetCS = ConnectSystem.Unknown;
                    }
                }
            }
            return targetCS;
        }

        /// <summary>
        /// 二重化設定の拡張用AB線の初期化を行う
        /// </summary>
        /// <param name="duplexExtensionCableInfo"></param>
        public void InitializeDuplexExtensionCableInfo(ref DuplexExtensionCableInfo duplexExtensionCableInfo)
        {
            // Array lengths come from the standard main dialog's maximum base count minus the two
            // basic bases.
            int baseMaxNumber = m_SystemMonitorDlg.GetBaseMaxNumber();

            //新規生成する前に初期化する
            if (duplexExtensionCableInfo.Route1CableState != null)
            {
                duplexExtensionCableInfo.Route1CableState = null;
            }
            if (duplexExtensionCableInfo.Route2CableState != null)
            {
                duplexExtensionCableInfo.Route2CableState = null;
            }
            if (duplexExtensionCableInfo.duplexExtensionCableNumber != null)
            {
                duplexExtensionCableInfo.duplexExtensionCableNumber = null;
            }

            //拡張段の数に合わせて格納エリアを作る。
            duplexExtensionCableInfo.Route1CableState = new DuplexExtensionConnectState[baseMaxNumber - 2];
            // E.g. a maximum of 9 bases gives 7 stage entries per route.
            duplexExtensionCableInfo.Route2CableState = new DuplexExtensionConnectState[baseMaxNumber - 2];

            // Two cable number slots: [0] for DirectBase, [1] for OtherBase, as used by
            // StoreDuplexExtensionCableInfo.
            duplexExtensionCableInfo.duplexExtensionCableNumber = new DuplexExtensionCableNumber[2];

            for (int i = 0; i < (baseMaxNumber - 2); i++)
            {
                duplexExtensionCableInfo.Route1CableState[i].duplexExtensionCableState = DuplexExtensionCableState.Unused;
                duplexExtensionCableInfo.Route1CableState[i].duplexExtensionActiveState = DuplexExtensionActiveState.Unused;

                duplexExtensionCableInfo.Route2CableState[i].duplexExtensionCableState = DuplexExtensionCableState.Unused;
                duplexExtensionCableInfo.Route2CableState[i].duplexExtensionActiveState = DuplexExtensionActiveState.Unused;
            }

            for (int i = 0; i < 2; i++)
            {
                duplexExtensionCableInfo.duplexExtensionCableNumber[i] = DuplexExtensionCableNumber.Unused;
            }
        }

        /// <summary>
        /// 拡張用AB線の値を初期化する
        /// </summary>
        public void StoreDuplexExCableInfoInitialValue()
        {
            int iExtensionMaxBaseNumber = 0;
            DuplexExtensionCableInfo duplexExtensionCableInfo = GetLocalDuplexExtensionCableInfo();

            // Resets in place only when all three arrays exist, keeping their lengths so the
            // layout from InitializeDuplexExtensionCableInfo survives.
            if (duplexExtensionCableInfo.Route1CableState != null
                && duplexExtensionCableInfo.Route2CableState != null
                && duplexExtensionCableInfo.duplexExtensionCableNumber != null)
            {
                //初期化した上で、Modelにこの拡張用AB線情報を格納する
                iExtensionMaxBaseNumber = duplexExtensionCableInfo.Route1CableState.Length;
                for (int i = 0; i < iExtensionMaxBaseNumber; i++)
                {
                    duplexExtensionCableInfo.Route1CableState[i].duplexExtensionCableState = DuplexExtensionCableState.Unused;
                    duplexExtensionCableInfo.Route1CableState[i].duplexExtensionActiveState = DuplexExtensionActiveState.Unused;

                    duplexExtensionCableInfo.Route2CableState[i].duplexExtensionCableState = DuplexExtensionCableState.Unused;
                    duplexExtensionCableInfo.Route2CableState[i].duplexExtensionActiveState = DuplexExtensionActiveState.Unused;
                }
                for (int i = 0; i < 2; i++)
                {
                    duplexExtensionCableInfo.duplexExtensionCableNumber[i] = DuplexExtensionCableNumber.Unused;
                }

                SetLocalExtensionCableInfo(duplexExtensionCableInfo);
            }
        }

        /// <summary>
        /// 拡張段選択時、制御系に伝送経路を切り替える
        /// </summary>
        /// <param name="bMonitoring">モニタ中かどうか</param>
        /// <returns></returns>
        public bool ResetTransientPathSelectedExBase(bool bMonitoring)
        {
            bool bRet = true;
            // Acts only for extension bases (selectBaseNum 2 or above) and a saved IO number of
            // 1023, 978 or 979; any other case returns true without change.
            if (SYSTEMMONITORDATA_EXTENSION_BASE1_NUMBER <= selectBaseNum)
            {
                if (0x3FF == lIONumberBackup || 0x3D2 == lIONumberBackup || 0x3D3 == lIONumberBackup)
                {
                    //自系、他系の状態を取得しなおす。
                    GetDuplexStatus();

                    ConnectSystem currentCS = ConnectSystem.Unknown;
                    ConnectSystem bChangeCS = ConnectSystem.Unknown;

                    CsStatus forCSStatus = CsStatus.Unknown;

                    // An Unknown connection cannot be switched and returns false.
                    currentCS = GetLocalConnectSystem();
                    if (currentCS == ConnectSystem.DirectBase
                        || currentCS == ConnectSystem.OtherBase)
                    {
                        forCSStatus = (CsStatus)GetCsStatus((UInt16)currentCS);
                        // A connection that is already control needs no switch and returns true.
                        if (forCSStatus != CsStatus.Control)
                        {
                            if (currentCS == ConnectSystem.DirectBase)
                            {
                                bChangeCS = ConnectSystem.OtherBase;
                            }
                            else
                            {
                                bChangeCS = ConnectSystem.DirectBase;
                            }

                            forCSStatus = (CsStatus)GetCsStatus((UInt16)bChangeCS);
                            // If neither system is control, false is returned without touching the
                            // path.
                            if (forCSStatus != CsStatus.Control)
                            {
                                //両系とも制御系ではない
                                bRet = false;
                            }
                            else
                            {
                                // Monitoring is stopped around the switch only when the caller
                                // says it is running, and restarted only if the switch succeeded.
                                if (bMonitoring)
                                {
                                    bRet = StopMonitor();
                                }

                                if (bRet)
                                {
                                    // Switches without re-identification, so the dialog keeps its
                                    // current base view.
                                    bRet = ChangeTransientAndNeoWhoAreYou(false);
                                    if (bRet == true)
                                    {
                                        if (bMonitoring)
                                        {
                                            bRet = StartMonitor();
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        bRet = false;
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// ユニット診断ダイアログ終了要求
        /// </summary>
        public void CloseDiagnosticDialog()
        {
            // Forwards the close request to the controller.
            m_SystemMonitorController.CloseDiagnosticDialog();
        }


        /// <summary>
        /// プログレスバー開始要求送信
        /// </summary>
        internal void RequestBeginProgress(string strMessage)
        {
            // The model carries the progress request with its message.
            m_SystemMonitorModel.RequestBeginProgress(strMessage);
        }

        /// <summary>
        /// プログレスバー終了要求送信
        /// </summary>
        internal void RequestEndProgress()
        {
            m_SystemMonitorModel.RequestEndProgress();
        }

        /// <summary>
        /// 二重化-拡張ケーブルの反映を行うかの取得を行う
        /// </summary>
        /// <returns>true:拡張設定 false:拡張未設定</returns>
        public bool GetLocalDuplexExtensionInfoFlag()
        {
            // The flag is set in GetSystemMonitorData and GetBaseDataFromOppositeSystem and read
            // by GetExtensionCableConnectSystem.
            return m_SystemMonitorModel.GetLocalDuplexExtensionInfoFlag();
        }

        /// <summary>
        /// 二重化-拡張ケーブルの反映を行うかの記録を行う
        /// </summary>
        /// <param name="DuplexExtensionInfoFlag">拡張設定状態を反映するか否か</param>
        public void SetLocalDuplexExtensionInfoFlag(bool DuplexExtensionInfoFlag)
        {
            m_SystemMonitorModel.SetLocalDuplexExtensionInfoFlag(DuplexExtensionInfoFlag);
        }

        /// <summary>
        /// 基板／拡張段の接続状態表示種別取得
        /// </summary>
        /// <param name="iIndex">基板位置</param>
        /// <returns>接続状態表示種別</returns>
        public BaseDispState GetLocalBaseDispState(int iIndex)
        {
            // Index order matches BaseDetailArray, as written by StoreBaseDispState.
            return m_SystemMonitorModel.GetLocalBaseDispState(iIndex);
        }

        /// <summary>
        /// 基板／拡張段の表示状態保持配列サイズ取得
        /// </summary>
        /// <returns></returns>
        public ushort GetLocalBaseDispStateCount()
        {
            return m_SystemMonitorModel.GetLocalBaseDispStateCount();
        }

        /// <summary>
        /// 基板／拡張段の接続状態表示種別保持
        /// </summary>
        /// <param name="baseDispState">BaseDispState</param>
        /// <param name="iIndex">Index</param>
        /// <returns></returns>
        public void SetLocalBaseDispState(BaseDispState baseDispState, int iIndex)
        {
            m_SystemMonitorModel.SetLocalBaseDispState(baseDispState, iIndex);
        }

        /// <summary>
        /// 二重化-拡張ケーブル状態取得
        /// </summary>
        /// <returns>状態</returns>
        public DuplexExtensionCableInfo GetLocalDuplexExtensionCableInfo()
        {
            // Returns the model's object that StoreDuplexExtensionCableInfo modifies and then
            // writes back.
            return m_SystemMonitorModel.GetLocalDuplexExtensionCableInfo();
        }

        /// <summary>
        /// 二重化-拡張ケーブル状態保持
        /// </summary>
        /// <param name="duplexExtensionCableInfo">状態</param>
        public void SetLocalExtensionCableInfo(DuplexExtensionCableInfo duplexExtensionCableInfo)
        {
            m_SystemMonitorModel.SetLocalExtensionCableInfo(duplexExtensionCableInfo);
        }

        /// <summary>
        /// 伝送パスの状態取得
        /// </summary>
        /// <returns>取得値</returns>
        public ConnectSystem GetLocalConnectSystem()
        {
            // The connected system, as last recorded after a path switch or restore.
            return m_SystemMonitorModel.GetLocalConnectSystem();
        }

        /// <summary>
        /// 伝送パスの状態格納
        /// </summary>
        /// <param name="connectSystem">格納値</param>
        /// <returns></returns>
        public void SetLocalConnectSystem(ConnectSystem connectSystem)
        {
            m_SystemMonitorModel.SetLocalConnectSystem(connectSystem);
        }

        /// <summary>
        /// 表示モードタイプを取得
        /// </summary>
        /// <returns>表示モードタイプ</returns>
        public SystemMonitorDispMode GetSystemMonitorDispMode()
        {
            // Read from the standard main dialog in every mode.
            return m_SystemMonitorDlg.DispSystemMonitorMode;
        }

    }
}

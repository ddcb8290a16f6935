/*
 * Builds and refreshes the state behind the PLC data operation screens: the CPU support words read
 * from the PLC, the memory card status, and a flat list of FileTreeItemData entries for the
 * project's parameters, programs, labels, device memory and comments. SetParameter is the refresh
 * path. It clears the work device lists and reads the support words for the connected CPU, and for
 * a redundant project also for the other CPU. It then rebuilds projectFileTree through
 * GetProjectFileTree, and finally checks the memory card and reads the CAB files.
 * GetProjectFileTree walks the project entity tree and appends entries through the GetFileTreeItem
 * family, and the series value from GetSupportInfo(1, 26300) decides which folders are included.
 * The write controller obtained in the constructor is shared by the support-status methods, and
 * Dispose empties and nulls the cached lists, which is why SetParameter null-checks them before
 * clearing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO.Compression;

using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.MemoryOperation;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.Product;
using Mileria.GXW3.Entity.Managed.Base.User.Functions;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Controller.Library.Managed.LibraryController;
using Mileria.GXW3.Controller.Help.Managed.EManualController;
using Mileria.GXW3.Controller.Converter.Managed;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed;
using Mileria.GXW3.Controller.Settings.Managed;
using Mileria.GXW3.ServiceBus.Managed.Background;
using Types = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    /// <summary>
    /// PLCデータ操作のコモンコントロール基底画面クラス
    /// </summary>
    public partial class PLCDataOperationCommonCtrlBase : IDisposable
    {
        /// <summary>
        /// タブモード
        /// </summary>
        public tabMode m_TabMode;

        /// <summary>
        /// プロジェクト読出しログ記録フラグ
        /// </summary>
        public bool m_RecLogProjectReadFlag;

        /// <summary>
        /// シンボリック情報書き込みモード
        /// </summary>
        public SymbolicInfoWriteMode m_SymbolicMode;

        /// <summary>
        /// ウィンドウハンドル
        /// </summary>
        public IntPtr m_Handle;

        protected bool m_IsCreateOperationDialog;

        /// <summary>
        /// Bound in the constructor to this instance's MySetExistSlaveUnitParam,
        /// MyGetExistSlaveUnitParam and RunWriteAttention, so other code can reach those members
        /// through these public delegate fields.
        /// </summary>
        public SetExistSlaveUnitParamDelegate m_SetExistSlvPrmDelegate;
        public GetExistSlaveUnitParamDelegate m_GetExistSlvPrmDelegate;
        public RunWriteAttentionDelegate m_RunWriteAttentionDelegate;

        private bool m_bSetExistSlvPrm;

        private IMainframe m_Mainframe;

        /// <summary>
        /// プロジェクトのファイル一覧
        /// </summary>
        protected List<FileTreeItemData> projectFileTree;

        /// <summary>
        /// メモリーカード対応であるかどうかのフラグ
        /// </summary>
        protected bool m_bMemCardReadWrite;

        /// <summary>
        /// ドライブ0(パラメータファイル/MELSEC-Q)
        /// </summary>
        public const int DZDEF_DRIVE_0 = 0;

        /// <summary>
        /// ドライブ2(メモリーカード)
        /// </summary>
        public const int DZDEF_DRIVE_2 = 2;

        /// <summary>
        /// ドライブ3(標準ROM)
        /// </summary>
        public const int DZDEF_DRIVE_3 = 3;

        /// <summary>
        /// ドライブ4(プログラムメモリ/システムデータメモリ/MELSEC-Qシリーズ)
        /// </summary>
        public const int DZDEF_DRIVE_4 = 4;

        // 拡張容量
        /// <summary>
        /// 容量拡張なし
        /// </summary>
        public const int NO_EXTEND_CAPACITY = 0;

        /// <summary>
        /// 128Kステップを容量拡張する
        /// </summary>
        public const int EXTEND_CAPACITY_128KSTEP = 1;

        protected const int MEMCARD_FILENAME_MAX = 60;      // ファイル名/ディレクトリ名の文字数の最大値（拡張子含む）
        /// <summary>
        /// Obtained once in the constructor. UpdateCPUSupportStatus and the redundant variant call
        /// it without a null check, so they rely on the constructor having received a controller.
        /// </summary>
        protected IPLCDataOperationWriteController m_lpiPlcDataOperationWriteController;   //PLCデータ操作コード生成コントローラへのインタフェース

        /// <summary>
        /// シンボリック情報書き込み
        /// </summary>
        public int m_SymbolicInfoWriteMode;

        /// <summary>
        /// Cache of label initial-value data, filled once by GetProjectFileTree through
        /// GetLabelInitExist and reused on later builds. Dispose clears and nulls it, so a build
        /// after that would fetch it again.
        /// </summary>
        protected List<ulong> m_LabelInitialDataList;

        protected const uint UserAuthenticattionLogoneError = 17449728u;
        private const ushort FUNCTIONBIT_IQR_MELSECNETH_WORD = 2;
        private const ushort FUNCTIONBIT_IQR_MELSECNETH_BIT_MASK_PATTERN = 32768;
        private const uint MemoryCardSetting_NGNSlave_NoUse = 0u;
        private const uint MemoryCardSetting_NGNSlave_Use = 1u;
        private const uint LinkDirectDeviceSetting_QMode = 0u;
        private const uint LinkDirectDeviceSetting_ExMode = 1u;
        private const uint DeviceLabel_Ops_Save = 1u;
        private const uint DeviceLabel_DataCollect_Use = 1u;
        private const uint ParameterSettingMode_Param = 0u;
        private const uint ParameterSettingMode_Program = 1u;
        private const uint SubMasterSetting_Master = 0u;
        private const uint SubMasterSetting_SubMaster = 1u;
        private const uint SlaveParamDelivery = 1u;
        /// <summary>
        /// Replaces the 1024 default of m_uiSlaveUnitMax in the constructor when the series value
        /// is 4 or 5.
        /// </summary>
        private const uint m_uiSlaveUnitMaxM2G = 2048u;
        private const uint m_uiSlaveUnitMaxFXV = 80u;
        private const string RecordingUnitName = "RD81RC96";
        private const string CameRecoUnitName = "RD81RC96-CA";
        private bool m_bShowedSlaveUnitWarning;
        /// <summary>
        /// Equal to uint.MaxValue and to one less than uint.MaxValue.
        /// </summary>
        protected const uint SlaveUnitCheckCompleted = 4294967295u;
        protected const uint SlaveUnitReCheckCompleted = 4294967294u;
        private const int EXIST_SLAVE_UNIT_PARAM_ARRAYNUM_DRIVE_4 = 0;
        private const int EXIST_SLAVE_UNIT_PARAM_ARRAYNUM_DRIVE_2 = 1;
        private const int EXIST_SLAVE_UNIT_PARAM_ARRAYNUM_DRIVE_4_SAFETY = 2;

        /// <summary>
        /// Set at the end of the first Dispose(bool) call, so any later call, whether from Dispose
        /// or from the finalizer, does nothing.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Three flags indexed by the EXIST_SLAVE_UNIT_PARAM_ARRAYNUM_* constants above: 0 for
        /// drive 4, 1 for drive 2 and 2 for drive 4 safety. All start false.
        /// </summary>
        private bool[] m_bExist_SlaveUnitParam = new bool[3] { false, false, false };

        /// <summary>
        /// リモートデバイステストからの読み出しの判定
        /// </summary>
        protected bool m_CalledFromOpenIF = true;

        /// <summary>
        /// ドライブ4のCABファイル選択抑止制御可否
        /// </summary>
        public bool m_bAreaSD { get; set; }

        /// <summary>
        /// ドライブ2のCABファイル選択抑止制御可否
        /// </summary>
        public bool m_bReadySD { get; set; }

        /// <summary>
        /// GlobalLabel or Local or Program Label判定
        /// </summary>
        public bool m_bIsExistLabel { get; set; }

        /// <summary>
        /// 不一致パラメータ一覧判定
        /// </summary>
        public bool m_bMisMatchParam { get; set; }

        /// <summary>
        /// プロファイルユニット情報格納用
        /// (Rの場合はCPU、MRの場合はMCU_FUNC_DLの情報)
        /// </summary>
        protected List<ST_PROFILE_UNIT_INFO> stProfileUnitInfoArray = new List<ST_PROFILE_UNIT_INFO>();

        /// <summary>
        /// <para>ソースデータがすべて最新か否かを格納する配列</para>
        /// <para>Index0:プログラムソースデータ</para>
        /// <para>Index1:GlobalLabelソースデータ</para>
        /// <para>Index2:LocalLabelソースデータ</para>
        /// <para>Index3:パラメータソースデータ(パラメータ)</para>
        /// <para>Index4:パラメータソースデータ(プログラム)</para>
        /// </summary>
        public bool[] m_bSourceDataSame = new bool[5];

        /// <summary>
        /// サービスプロバイダオブジェクト
        /// </summary>
        protected ServiceProvider m_objServiceProvider = new ServiceProvider();

        /// <summary>
        /// WorkDevice[1]情報格納用
        /// </summary>
        public List<ushort> WorkDeviceNo99 = new List<ushort>();

        /// <summary>
        /// WorkDevice[2]情報格納用
        /// </summary>
        public List<ushort> WorkDeviceNo123 = new List<ushort>();

        /// <summary>
        /// WorkDevice[3]情報格納用
        /// </summary>
        public List<ushort> WorkDeviceNo107 = new List<ushort>();

        /// <summary>
        /// WorkDevice[1] Redundant System用Information格納用。
        /// </summary>
        public List<ushort> WorkDeviceNo99ForRedundant = new List<ushort>();

        /// <summary>
        /// WorkDevice[3] Redundant System用Information格納用。
        /// </summary>
        public List<ushort> WorkDeviceNo107ForRedundant = new List<ushort>();


        /// <summary>
        /// Q/L/F/RnCPU最大スロット数
        /// </summary>
        private uint m_uiSlaveUnitMax = 1024;

        /// <summary>
        /// Q/L/F/RnCPUインテリジェント機能ユニットスロット情報名称格納
        /// </summary>
        private readonly string[] RecordUnitNameArray = { "RD81RC96", "RD81RC96-CA" };

        /// <summary>
        /// Slave unit情報表示時にWarningIOを格納するクラス
        /// </summary>
        public List<uint> m_SlaveUnitWarningIOList = new List<uint>();

        private ulong CPU_SYSTEM_PARAMETER_NOT_EXIST = 3ul;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PLCDataOperationCommonCtrlBase()
        {
            // Same series query as GetProjectFileTree and GetFileTreeItem. Here the result is used
            // only at the end of the constructor to pick the slave unit maximum.
            IHWInfoProvider hardwareInfoService;
            ServiceProvider sp = new ServiceProvider();
            sp.ProvideService<IHWInfoProvider>(out hardwareInfoService);
            int supportstatus = hardwareInfoService.GetSupportInfo(1ul, 26300ul);

            this.m_TabMode = tabMode.Write;
            m_bIsExistLabel = false;
            // The delegates wrap this instance's own methods, so they stay valid only as long as
            // this object is used.
            m_SetExistSlvPrmDelegate = new SetExistSlaveUnitParamDelegate(MySetExistSlaveUnitParam);
            m_GetExistSlvPrmDelegate = new GetExistSlaveUnitParamDelegate(MyGetExistSlaveUnitParam);
            m_RunWriteAttentionDelegate = new RunWriteAttentionDelegate(RunWriteAttention);

            // The write controller comes from the member service provider and is kept for the
            // instance's lifetime. DeleteOtherFile is called once here, and only when the service
            // supplied a controller.
            m_objServiceProvider.ProvideService<IPLCDataOperationWriteController>(out m_lpiPlcDataOperationWriteController);
            if (m_lpiPlcDataOperationWriteController != null)
            {
                m_lpiPlcDataOperationWriteController.DeleteOtherFile();
            }
            // The main frame is looked up under the User root. If the root or a Mainframe element
            // is missing, or the element is not an IMainframe, m_Mainframe stays null.
            IRoot user_Root = new Mileria.GXW3.Entity.Managed.EntityProvider().FindRoot("User");

            if (user_Root != null)
            {
                IElement element = ((IElement)user_Root).FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.User.Functions.Types.Mainframe);

                if (element is IMainframe)
                {
                    m_Mainframe = element as IMainframe;
                }
            }

            // Series values 4 and 5 raise the slave unit limit from the 1024 default to
            // m_uiSlaveUnitMaxM2G (2048). Every other value keeps 1024.
            if (4 == supportstatus || 5 == supportstatus)
            {
                this.m_uiSlaveUnitMax = m_uiSlaveUnitMaxM2G;
            }
            return;
        }

        /// <summary>
        /// The finalizer passes false, so only stProfileUnitInfoArray is cleared and the other
        /// lists are left to the garbage collector.
        /// </summary>
        ~PLCDataOperationCommonCtrlBase()
        {
            this.Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                // This list is cleared and nulled on both the Dispose path and the finalizer path.
                // The lists below are handled only when disposing is true, and each is
                // null-checked because it may already be null.
                this.stProfileUnitInfoArray.Clear();
                this.stProfileUnitInfoArray = null;

                if (disposing)
                {
                    if (this.m_LabelInitialDataList != null)
                    {
                        this.m_LabelInitialDataList.Clear();
                        this.m_LabelInitialDataList = null;
                    }
                    if (this.WorkDeviceNo99 != null)
                    {
                        this.WorkDeviceNo99.Clear();
                        this.WorkDeviceNo99 = null;
                    }
                    if (this.WorkDeviceNo123 != null)
                    {
                        this.WorkDeviceNo123.Clear();
                        this.WorkDeviceNo123 = null;
                    }
                    if (this.WorkDeviceNo107 != null)
                    {
                        this.WorkDeviceNo107.Clear();
                        this.WorkDeviceNo107 = null;
                    }
                    if (this.WorkDeviceNo99ForRedundant != null)
                    {
                        this.WorkDeviceNo99ForRedundant.Clear();
                        this.WorkDeviceNo99ForRedundant = null;
                    }
                    if (this.WorkDeviceNo107ForRedundant != null)
                    {
                        this.WorkDeviceNo107ForRedundant.Clear();
                        this.WorkDeviceNo107ForRedundant = null;
                    }
                    if (this.projectFileTree != null)
                    {
                        this.projectFileTree.Clear();
                        this.projectFileTree = null;
                    }
                    if (this.m_SlaveUnitWarningIOList != null)
                    {
                        this.m_SlaveUnitWarningIOList.Clear();
                        this.m_SlaveUnitWarningIOList = null;
                    }
                }
                this._disposed = true;
            }
        }

        /// <summary>
        /// リソース開放
        /// </summary>
        public virtual void Dispose()
        {
            // SuppressFinalize after a full dispose keeps the finalizer from running
            // Dispose(false) later. The _disposed flag would turn that second call into a no-op
            // anyway.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 冗長コントローラ生成
        /// </summary>
        /// <param name="redundantCtrl"></param>
        /// <returns></returns>
        protected uint CreateRedundantCtrl(ref Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.IRedundantController redundantCtrl)
        {
            // RedundantCtrl_Error (0) is returned both when a new controller was obtained and when
            // the caller already passed one in. The value 1 is returned only when the service
            // could not supply a controller, so callers also check the reference for null.
            const uint RedundantCtrl_Error = 0u;

            // A controller that is already set is returned untouched and SetInitialParameter is
            // not called on it. Only a newly provided controller gets SetInitialParameter(3, 1).
            if (redundantCtrl != null)
            {
                return RedundantCtrl_Error;
            }

            ServiceProvider sp = new ServiceProvider();
            sp.ProvideService<IRedundantController>(out redundantCtrl);
            if (redundantCtrl == null)
            {
                return 1u;
            }
            redundantCtrl.SetInitialParameter(3, 1);
            return RedundantCtrl_Error;
        }

        /// <summary>
        /// パラメータデータ取得処理
        /// </summary>
        /// <param name="iMode"></param>
        /// <returns></returns>
        public virtual bool SetParameter(int iMode)
        {
            // Only the memory card check and ReadCabFiles affect the result. It is true only when
            // both return 0, or when the check alone returns 0 and ReadCabFiles also returns 0.
            bool ret = true;

            // The lists are null-checked because Dispose nulls them. WorkDeviceNo123 is cleared
            // here because UpdateCPUSupportStatus refills it only when a support bit is set, so an
            // earlier value could otherwise remain after a refresh.
            if (this.WorkDeviceNo99 != null)
            {
                this.WorkDeviceNo99.Clear();
            }
            if (this.WorkDeviceNo107 != null)
            {
                this.WorkDeviceNo107.Clear();
            }
            if (this.WorkDeviceNo123 != null)
            {
                this.WorkDeviceNo123.Clear();
            }
            if (this.WorkDeviceNo99ForRedundant != null)
            {
                this.WorkDeviceNo99ForRedundant.Clear();
            }
            if (this.WorkDeviceNo107ForRedundant != null)
            {
                this.WorkDeviceNo107ForRedundant.Clear();
            }
            //CPU対応状態の取得
            UpdateCPUSupportStatus();
            // IsProjectModeRedundant builds its own redundant controller, and
            // UpdateCPUSupportStatusForRedundant builds another one.
            if (IsProjectModeRedundant())
            {
                //CPU対応状態の取得(Redundant System)。
                UpdateCPUSupportStatusForRedundant();
            }

            //依存関係XMLの取得
            InitializeFileDependInfo();

            //プロファイルユニット情報の取得
            GetProfileUnitInfo();

            //ファイル一覧を作成する
            string szTitle = "";
            // The tree is rebuilt on every call and replaces the previous list. szTitle receives
            // the project name but is not stored by this method.
            this.projectFileTree = GetProjectFileTree(ref szTitle);

            //メモリーカード装着状態の取得
            bool bMemCard;
            bool bMemProSts;
            bool bMemAreaSD;
            bool bMemReadySD;

            // A nonzero result, cast to uint, skips storing the SD flags and reading the CAB
            // files, so m_bReadySD and m_bAreaSD keep their previous values and the method returns
            // false.
            uint iResRet = (uint)CheckMemCardInstall(out bMemReadySD, out bMemCard, out bMemAreaSD, out bMemProSts);
            if (iResRet == 0u)
            {
                this.m_bReadySD = bMemReadySD;
                this.m_bAreaSD = bMemAreaSD;

                //CABファイル情報の取得
                iResRet = ReadCabFiles(iMode);
            }

            if (iResRet != 0u)
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// CPU対応状態の取得
        /// </summary>
        public virtual void UpdateCPUSupportStatus()
        {
            // Fills WorkDeviceNo99 through the write controller. The word at index 1 of that list
            // carries the bit that decides whether the extended status is read.
            m_lpiPlcDataOperationWriteController.GetCpuSupportStatusForR(ref this.WorkDeviceNo99);
            if (0 < this.WorkDeviceNo99.Count)
            {
                // Bit 0x400 (1024) of the second word gates the REX read into WorkDeviceNo123. For
                // example, 0x0401 has it set and 0x0001 does not. When it is clear,
                // WorkDeviceNo123 stays as SetParameter left it.
                if ((this.WorkDeviceNo99[1] & 1024) != 0)
                {
                    m_lpiPlcDataOperationWriteController.GetCpuSupportStatusForREX(ref this.WorkDeviceNo123);
                }
            }
            // WorkDeviceNo107 is read from the PLC only when IsSupportWithoutSymbolicInfoWriteMode
            // returns true. Otherwise it is emptied, so it keeps no values from an earlier read in
            // that case.
            if (IsSupportWithoutSymbolicInfoWriteMode())
            {
                m_lpiPlcDataOperationWriteController.GetWorkDevice107FromPLC(ref this.WorkDeviceNo107);
            }
            else
            {
                this.WorkDeviceNo107.Clear();
            }
        }

        /// <summary>
        /// CPU対応状態の取得(Redundant System用)。
        /// </summary>
        public virtual void UpdateCPUSupportStatusForRedundant()
        {
            const uint ERROR = 0u;
            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.IRedundantController redundantCtrl = null;
            // If no controller can be obtained, the method returns at once and the ...ForRedundant
            // lists stay as SetParameter cleared them.
            uint ret = CreateRedundantCtrl(ref redundantCtrl);
            if (ret != ERROR || redundantCtrl == null)
            {
                //冗長コントローラの生成失敗
                return;
            }
            // The current connection data is saved before ConnectOtherCPU, and SetConnectionData
            // at the end puts it back. The reads in between run after the switch, and later
            // operations use the saved connection again. A return added between these calls would
            // leave the connection switched.
            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.ST_BACKUP_CNCTDATA connectionBackUpData = new Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.ST_BACKUP_CNCTDATA();

            //元データのバックアップ
            redundantCtrl.GetConnectionData(ref connectionBackUpData);

            redundantCtrl.ConnectOtherCPU();

            bool exists = true;
            //シンボリック情報対応確認
            ret = redundantCtrl.CheckCpuSupportLabelFmt(0u, (ushort)0, ref exists);

            // Same controller calls as UpdateCPUSupportStatus, but writing into the
            // ...ForRedundant lists. There is no REX read into a redundant counterpart of
            // WorkDeviceNo123 here.
            m_lpiPlcDataOperationWriteController.GetCpuSupportStatusForR(ref this.WorkDeviceNo99ForRedundant);
            if (IsSupportWithoutSymbolicInfoWriteModeForRedundant())
            {
                m_lpiPlcDataOperationWriteController.GetWorkDevice107FromPLC(ref this.WorkDeviceNo107ForRedundant);
            }
            else
            {
                this.WorkDeviceNo107ForRedundant.Clear();
            }
            //元データの書き戻し
            redundantCtrl.SetConnectionData(ref connectionBackUpData);
            return;
        }

        /// <summary>
        /// プロジェクトの共通パラメータセッティング(冗長設定)。
        /// </summary>
        public virtual bool IsProjectModeRedundant()
        {
            const uint ERROR = 0u;
            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.IRedundantController redundantCtrl = null;
            // A new redundant controller is created on each call. When none can be made, the
            // project is treated as non-redundant.
            uint ret = CreateRedundantCtrl(ref redundantCtrl);
            if (ret != ERROR || redundantCtrl == null)
            {
                //冗長コントローラの生成失敗
                return false; // デフォルトの動作とする
            }

            return redundantCtrl.IsDuplexProject();
        }

        /// <summary>
        /// ファイルツリー取得処理
        /// </summary>
        /// <param name="szTitle"></param>
        /// <returns></returns>
        internal virtual List<FileTreeItemData> GetProjectFileTree(ref string szTitle)
        {
            //プロジェクトエンティティツリーRootの作成
            IRoot root = new Mileria.GXW3.Entity.Managed.EntityProvider().FindRoot("Project");

            //情報取得に必要なクラスのオブジェクト生成
            ServiceProvider sp = new ServiceProvider();
            IHWInfoProvider hw_info;

            //プロジェクト管理ツリーを検索し、FileTreeItemData型のListを作成する
            List<FileTreeItemData> list = new List<FileTreeItemData>();

            // With no Project root the returned list is empty and szTitle is left unchanged.
            if (null != root)
            {
                //シリーズ情報
                sp.ProvideService<IHWInfoProvider>(out hw_info);
                // ProjectType is the series value from GetSupportInfo(1, 26300). The folder steps
                // below run in a fixed order and all append to the same list, so this order is the
                // order of the entries in the result.
                int ProjectType = hw_info.GetSupportInfo(1ul, 26300ul);

                //パラメータフォルダ
                GetFileTreeItemParameter(((IElement)root).FindDescendants(Types.ParameterFolder), list);
                //パラメータメモリーカードフォルダ
                GetFileTreeItem(((IElement)root).FindDescendants(Types.ParameterMemoryCard), list, TreeItemKind.MemoryCardParameter);
                //リモートパスワードユニット登録
                if (4 != ProjectType && 5 != ProjectType)
                {
                    // Remote password entries are skipped for series 4 and 5.
                    GetFileTreeItem(((IElement)root).FindDescendants(Types.RemotePasswordInfo), list, TreeItemKind.RemotePassword);
                }
                //プログラムファイルフォルダ
                GetFileTreeItemProgram(list);
                //FB/FUNフォルダ
                GetFileTreeItemFBFUN(list);
                //グローバルラベルフォルダ
                GetFileTreeItemGlobalLabel(((IElement)root).FindDescendants(Types.GlobalLabel), list, TreeItemKind.GlobalLabel);

                // Label initial values and the safety label folders are added for series 0, 2, 3,
                // 4 and 5, that is, for every series value except 1 and any value outside these.
                if (0 == ProjectType
                    || 2 == ProjectType
                    || 3 == ProjectType
                    || 4 == ProjectType
                    || 5 == ProjectType
                    )
                {
                    List<ulong> LabelInitList = null;
                    // When m_bMemCardReadWrite is true, null is passed as the initial-data list.
                    // Otherwise the cache is fetched on first use and a copy is handed on, so
                    // changes made to the copy do not reach m_LabelInitialDataList.
                    if (m_bMemCardReadWrite == false)
                    {
                        if (this.m_LabelInitialDataList == null)
                        {
                            this.m_LabelInitialDataList = new List<ulong>();
                            this.GetLabelInitExist(ref this.m_LabelInitialDataList);
                        }
                        LabelInitList = new List<ulong>(this.m_LabelInitialDataList);
                    }
                    GetFileTreeItemGlobalLabelInit(((IElement)root).FindDescendants(Types.GlobalLabel), list, TreeItemKind.GlobalLabelInit, LabelInitList, ProjectType);
                    GetFileTreeItemLocalLabelInit(((IElement)root).FindDescendants(Types.ProgramFile), list, TreeItemKind.LocalLabelInit, LabelInitList);
                    GetFileTreeItemGlobalLabel(((IElement)root).FindDescendants(Types.SafetyGlobalLabel), list, TreeItemKind.SafetyGlobalLabel);
                    GetFileTreeItemGlobalLabel(((IElement)root).FindDescendants(Types.SafetyCommonGlobalLabel), list, TreeItemKind.SafetyCommonGlobalLabel);
                }


                // Device memory entries are added for every series. Series 0, 3, 4 and 5 then add
                // file register and tag memory entries, series 1 adds extended file register
                // entries, and series 2 adds neither.
                GetFileTreeItemDeviceMemory(((IElement)root).FindDescendants(Types.DeviceMemory), list, TreeItemKind.DeviceMemory);
                if (0 == ProjectType || 3 == ProjectType
                    || 4 == ProjectType || 5 == ProjectType
                    )
                {
                    //デバイスメモリファイルフォルダ
                    GetFileTreeItem(((IElement)root).FindDescendants(Types.DeviceMemory), list, TreeItemKind.FileRegstor);
                    //K0U0エリア
                    GetFileTreeItemTagMemory(list);
                }
                else if (1 == ProjectType)
                {
                    //拡張デバイスメモリファイルフォルダ
                    GetFileTreeItem(((IElement)root).FindDescendants(Types.DeviceMemory), list, TreeItemKind.ExFileRegister);
                }
                //デバイスイニシャルフォルダ
                GetFileTreeItem(((IElement)root).FindDescendants(Types.DeviceInitialValue), list, TreeItemKind.DeviceInit);
                //グローバルデバイスコメントフォルダ
                GetFileTreeItem(((IElement)root).FindDescendants(Types.GlobalDeviceComment), list, TreeItemKind.GlobalDeviceComment);
                // Local device comments are added for every series except 1.
                if (1 != ProjectType)
                {
                    //ローカルデバイスコメントフォルダ
                    GetFileTreeItem(((IElement)root).FindDescendants(Types.LocalDeviceComment), list, TreeItemKind.LocalDeviceComment);
                }
                //CC-Link IE コントローラネットワークシステム管理情報
                GetFileTreeItemCCIENexusSetting(list);

                //RecordingSetting
                GetFileTreeItemRecordingSetting(list, TreeItemKind.RecordingSetting);

                //演算プロファイル
                if (5 == ProjectType)
                {
                    // Calculation profile entries are collected only for series 5.
                    Mileria.GXW3.Entity.Managed.Framework.IElement[] ccieProfile = ((IElement)root).FindDescendants(Types.OperateProfileData);
                    GetFileTreeItemCalculationProfile(ccieProfile, list, TreeItemKind.CalculationProfile);
                }

                //プロジェクト
                Mileria.GXW3.Entity.Managed.Framework.IElement[] projectEle = ((IElement)root).FindDescendants(Types.Project);
                if (null != projectEle)
                {
                    //名前入力等で、プロジェクトファイルが保存されていない場合の考慮
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject proj = projectEle[0] as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject;
                    // Only the first Project element is used. An unsaved project has an empty
                    // FilePathName, and in that case the title falls back to a string-table entry.
                    if (proj.FilePathName != "")
                    {
                        // The title is the file name without its directory and extension. For
                        // "D:\work\line1.prj" the last backslash is at index 7, so Substring(8)
                        // gives "line1.prj". The last dot is then at index 5, and Substring(0, 5)
                        // gives "line1".
                        string szRtnAA = proj.FilePathName;
                        int iPos1 = szRtnAA.LastIndexOf("\\") + 1;
                        szRtnAA = szRtnAA.Substring(iPos1);
                        int iPos2 = szRtnAA.LastIndexOf(".");
                        szRtnAA = szRtnAA.Substring(0, iPos2);

                        szTitle = szRtnAA;
                    }
                    else
                    {
                        szTitle = GetString((GXW3StringID)2000110);
                    }

                }
            }
            return list;
        }

        /// <summary>
        /// Uses its own service-provided write controller rather than
        /// m_lpiPlcDataOperationWriteController. It returns false and leaves ElementList as passed
        /// when none is provided; otherwise it returns whatever the controller's GetLabelInitExist
        /// returns.
        /// </summary>
        protected bool GetLabelInitExist(ref List<ulong> ElementList)
        {
            bool ret = false;

            ServiceProvider sp = new ServiceProvider();
            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.IPLCDataOperationWriteController controller = null;
            sp.ProvideService<IPLCDataOperationWriteController>(out controller);
            if (controller == null)
            {
                //失敗
                return ret;
            }
            ret = controller.GetLabelInitExist(ref ElementList);

            return ret;
        }

        /// <summary>
        /// 与えられたIElementのListと、
        /// 与えられたFileTreeItemDataの種類からFileTreeItemDataをListに追加する
        /// </summary>
        /// <param name="ElementList">エレメントのリスト</param>
        /// <param name="list">追加先のリスト</param>
        /// <param name="Kind">FileTreeItemDataの種類</param>
        /// <returns>エレメントリストがnullならばfalse</returns>
        internal bool GetFileTreeItem(Mileria.GXW3.Entity.Managed.Framework.IElement[] ElementList, List<FileTreeItemData> list, TreeItemKind Kind)
        {
            const ulong TYPE_UNKNOWN = 4;

            //エレメントリストがnullならばfalseを返す
            if (null == ElementList)
            {
                return false;
            }

            //下位ファイルの取得
            using (EntityProvider entityProvider = new EntityProvider())
            {
                IRoot proot = (entityProvider).FindRoot("Project");
                if (null != proot)
                {
                    //シリーズ情報
                    int SupportStatus = GetSupportInfo(1ul, 26300ul);
                    // Drive number 4 (TYPE_UNKNOWN) is stored unless the series is 4 or 5, in
                    // which case GetDriveNoForM2G maps the item kind to a drive. Because Kind is
                    // fixed for the whole call, every entry gets the same value.
                    ulong iDriveNo = TYPE_UNKNOWN;
                    if (4 == SupportStatus || 5 == SupportStatus)
                    {
                        iDriveNo = (ulong)GetDriveNoForM2G((int)Kind);
                    }

                    //並び順序指定  得たIdをArrayListとして返す
                    List<ulong> SortIdList = new List<ulong>();
                    // The project sort order is fetched only when there is more than one element.
                    // A single element takes the unsorted path below.
                    if (1 < ElementList.Count())
                    {
                        foreach (Mileria.GXW3.Entity.Managed.Framework.IElement pElem in GetProjectSortArray())
                        {
                            SortIdList.Add(pElem.Id);
                        }
                    }

                    // In the sorted path the outer loop runs over the sort ids, so entries come
                    // out in sort order. An element is added only when its Id is in the sort list
                    // or it is the SlibFbFile special case, and each matching pair of sort id and
                    // element adds one entry.
                    if (0 < SortIdList.Count)
                    {
                        bool bPrgFbDone = false;
                        for (int i = 0; i < SortIdList.Count; i++)
                        {
                            foreach (Mileria.GXW3.Entity.Managed.Framework.IElement pElem in ElementList)
                            {
                                // The SlibFbFile clause admits that Fb element on the first sort
                                // id whatever its Id is. After it is added, bPrgFbDone closes this
                                // clause, but a match on its own Id still counts.
                                if (SortIdList[i] == pElem.Id
                                || ("SlibFbFile" == pElem.Name && TreeItemKind.Fb == Kind && false == bPrgFbDone))
                                {
                                    bool bRet = false;
                                    if (null != pElem.Parent)
                                    {
                                        if (true == CheckElement(pElem, Kind))
                                        {
                                            // The direct cast requires every element that passes
                                            // CheckElement to implement IProjectData; otherwise it
                                            // throws InvalidCastException.
                                            String szTreeItemName =
                                            ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProjectData)(object)pElem).Title;

                                            DateTime localTime;

                                            // The SlibFbFile Fb element takes the project root's
                                            // modification time and passes its compile flag as the
                                            // first constructor argument. Every other element uses
                                            // its own modification time and passes false there.
                                            if ("SlibFbFile" != pElem.Name || TreeItemKind.Fb != Kind)
                                            {
                                                localTime = pElem.ModifiedDate.ToLocalTime();
                                            }
                                            else
                                            {
                                                localTime = ((IElement)proot).ModifiedDate.ToLocalTime();
                                                bPrgFbDone = true;
                                                bRet = GetCompileFlg(pElem, Kind);
                                            }
                                            list.Add(new FileTreeItemData(bRet, Kind, pElem.Name,
                                            pElem.Id, CreateDeteilDataElement(pElem, Kind), iDriveNo, szTreeItemName, 0, localTime, GetCompileFlg(pElem, Kind), false));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without a sort list, elements keep the array's order and each is visited
                        // once, so no done flag is needed.
                        foreach (Mileria.GXW3.Entity.Managed.Framework.IElement pElem in ElementList)
                        {
                            bool bRet = false;
                            if (null != pElem.Parent)
                            {
                                if (true == CheckElement(pElem, Kind))
                                {
                                    String szTreeItemName =
                                    ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProjectData)(object)pElem).Title;

                                    DateTime localTime;

                                    if ("SlibFbFile" != pElem.Name || TreeItemKind.Fb != Kind)
                                    {
                                        localTime = pElem.ModifiedDate.ToLocalTime();
                                    }
                                    else
                                    {
                                        localTime = ((IElement)proot).ModifiedDate.ToLocalTime();
                                        bRet = GetCompileFlg(pElem, Kind);
                                    }

                                    list.Add(new FileTreeItemData(bRet, Kind, pElem.Name,
                                    pElem.Id, CreateDeteilDataElement(pElem, Kind), iDriveNo, szTreeItemName, 0, localTime, GetCompileFlg(pElem, Kind), false));
                                }
                            }
                        }
                    }
                }

            }

            return true;
        }
        /// <summary>
        /// プログラムファイルの種類に従い、プロジェクトエンティティツリーからFileTreeItemDataをListに追加する
        /// </summary>
        /// <returns>プロジェクトまたはプログラムファイルが取得できなければfalse</returns>
        internal bool GetFileTreeItemProgram(List<FileTreeItemData> list)
        {
            const ulong TYPE_UNKNOWN = 4;

            //プロジェクトエンティティツリーRootの作成
            IRoot root = null;
            using (EntityProvider entityProvider = new EntityProvider())
            {
                root = entityProvider.FindRoot("Project");
            }
            // Returns false when there is no Project root or no ProgramFile array. Otherwise it
            // returns true, even if no entry is added.
            if (null == root)
            {
                return false;;
            }

            //プログラムファイルエレメント
            Mileria.GXW3.Entity.Managed.Framework.IElement[] elements = ((IElement)root).FindDescendants(Types.ProgramFile);
            if (null == elements)
            {
                return false;
            }

            //シリーズ情報
            int SupportStatus = GetSupportInfo(1ul, 26300ul);

            //並び順序指定  得たIdをArrayListとして返す  
            List<ulong> SortIdList = new List<ulong>();
            // As in GetFileTreeItem, the sort order is used only when there is more than one
            // program file.
            if (1 < elements.Count())
            {
                foreach (Mileria.GXW3.Entity.Managed.Framework.IElement pElem in GetProjectSortArray())
                {
                    SortIdList.Add(pElem.Id);
                }
            }

            if (0 < SortIdList.Count)
            {
                bool bPrgFbDone = false;
                for (int i = 0; i < SortIdList.Count; i++)
                {
                    foreach (Mileria.GXW3.Entity.Managed.Framework.IElement pElem in elements)
                    {
                        // Unlike GetFileTreeItem, the kind is worked out for each element by
                        // GetTreeItemKind, so the SlibFbFile clause and the drive number depend on
                        // each element's own kind.
                        TreeItemKind Kind = GetTreeItemKind(pElem);
                        if (SortIdList[i] == pElem.Id
                        || ("SlibFbFile" == pElem.Name && TreeItemKind.Fb == Kind && false == bPrgFbDone))
                        {
                            bool bRet = false;
                            if (null != pElem.Parent)
                            {
                                if (true == CheckElement(pElem, Kind))
                                {
                                    // IsExistLabelLocal is called for each element that passes
                                    // CheckElement, before that element's entry is built.
                                    IsExistLabelLocal(pElem);
                                    String szTreeItemName =
                                    ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProjectData)(object)pElem).Title;

                                    DateTime localTime;

                                    if ("SlibFbFile" != pElem.Name || TreeItemKind.Fb != Kind)
                                    {
                                        localTime = pElem.ModifiedDate.ToLocalTime();
                                    }
                                    else
                                    {
                                        localTime = ((IElement)root).ModifiedDate.ToLocalTime();
                                        bPrgFbDone = true;
                                        bRet = GetCompileFlg(pElem, Kind);
                                    }
                                    // The drive number is computed per element here because Kind
                                    // can differ from one element to the next. It stays 4 unless
                                    // the series is 4 or 5.
                                    ulong iDriveNo = TYPE_UNKNOWN;
                                    if (4 == SupportStatus || 5 == SupportStatus)
                                    {
                                        iDriveNo = (ulong)GetDriveNoForM2G((int)Kind);
                                    }
                                    list.Add(new FileTreeItemData(bRet, Kind, pElem.Name,
                                    pElem.Id, CreateDeteilDataElement(pElem, Kind), iDriveNo, szTreeItemName, 0, localTime, GetCompileFlg(pElem, Kind), false));
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Unsorted path: elements are taken in the array's order and each one is visited
                // once, with the same checks and entry layout as the sorted path.
                foreach (Mileria.GXW3.Entity.Managed.Framework.IElement pElem in elements)
                {
                    TreeItemKind Kind = GetTreeItemKind(pElem);
                    bool bRet = false;
                    if (null != pElem.Parent)
                    {
                        if (true == CheckElement(pElem, Kind))
                        {
                            IsExistLabelLocal(pElem);
                            String szTreeItemName =
                            ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProjectData)(object)pElem).Title;

                            DateTime localTime;

                            if ("SlibFbFile" != pElem.Name || TreeItemKind.Fb != Kind)
                            {
                                localTime = pElem.ModifiedDate.ToLocalTime();
                            }
                            else
                            {
                                localTime = ((IElement)root).ModifiedDate.ToLocalTime();
                                bRet = GetCompileFlg(pElem, Kind);
                            }
                            ulong iDriveNo = TYPE_UNKNOWN;
                            if (4 == SupportStatus || 5 == SupportStatus)
                            {
                                iDriveNo = (ulong)GetDriveNoForM2G((int)Kind);
                            }

                            list.Add(new FileTreeItemData(bRet, Kind, pElem.Name,
                        pElem.Id, CreateDeteilDataElement(pElem, Kind), iDriveNo, szTreeItemName, 0, localTime, GetCompileFlg(pElem, Kind), false));
                        }
                    }
                }
            }

            return true;
        }
    }
}

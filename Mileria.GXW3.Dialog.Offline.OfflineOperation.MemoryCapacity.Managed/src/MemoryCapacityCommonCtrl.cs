/*
 * Builds and runs a memory capacity dialog and supplies it with a flat list of the project's data
 * items. The constructor calls MakeSysMonStatus(true), gets the PLC data operation write
 * controller, deletes its leftover files and prepares the capacity data and favorite settings.
 * SetParameter creates the dialog, runs the system label check and hands this controller to the
 * dialog, and DoModal then shows it and calls MakeSysMonStatus(false). GetProjectFileTree reads
 * the "Project" entity root and appends FileTreeItemData entries kind by kind, with branches
 * chosen by one hardware support value. Close removes temporary files and the setting elements
 * under the "User" root, and Dispose releases the data objects and the cached label list.
 */
using Mileria.GXW3.Controller.SyroBex.Managed.SystemLabel;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.Product;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using System;
using Mileria.GXW3.Controller.Offline.MemoryCapacity.Managed;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using TreeView = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using OnlineOperationDlg = Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using PLCDataOperation = Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation;

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    /// <summary>
    /// memory capacity check
    /// </summary>
    public partial class MemoryCapacityCommonCtrl : IMemoryCapacity, IDialog, IDisposable
    {
        /// <summary>
        /// 
        /// </summary>
        public MemoryCapacityDlg m_PcReadWriteDlg;

        /// <summary>
        /// Created and initialized in the constructor, and released by Dispose(true) or by the
        /// finalizer.
        /// </summary>
        private MemoryCapacityData m_PcReadWriteData;
        /// <summary>
        /// Initialized with this controller, so the favorite settings can call back into it;
        /// disposed only on the explicit Dispose path.
        /// </summary>
        private FavoriteSetting m_FavoriteDlg;
        private const string SystemFileExtension = ".SYS";
        private bool bNewReadFinish = false;
        /// <summary>
        /// Reset to false by SetParameter. While false, GetProjectFileTree builds and passes the
        /// label initial list, and GetFileTreeItemGlobalLabel checks label allocation for the
        /// GlobalLabel kind.
        /// </summary>
        private bool m_bMemCardReadWrite = false;

        /// <summary>
        /// Section values step by 256. HSDEVICE, DEVICE and LATCHDEVICE reuse 0, 256 and 512, the
        /// same values as PROGRAM, SOURCE and PARAMETER, so a value from one set cannot be told
        /// apart from the other set.
        /// </summary>
        public const int DZDEF_DRIVE_SECT_PROGRAM = 0;
        public const int DZDEF_DRIVE_SECT_SOURCE = 256;
        public const int DZDEF_DRIVE_SECT_PARAMETER = 512;
        public const int DZDEF_DRIVE_SECT_COMMENT = 768;
        public const int DZDEF_DRIVE_SECT_OTHER = 1024;
        public const int DZDEF_DRIVE_SECT_HSDEVICE = 0;
        public const int DZDEF_DRIVE_SECT_DEVICE = 256;
        public const int DZDEF_DRIVE_SECT_LATCHDEVICE = 512;
        public const int DZDEF_DRIVE_2 = 2;
        public const int DZDEF_DRIVE_4 = 4;
        /// <summary>
        /// The _SD values are the single bits 1, 2, 4 and 8, and the _MEM values are the single
        /// bits 256 to 2048, so the two groups can be OR-combined without overlapping.
        /// </summary>
        public const int DZDEF_SECT_PROGRAM_SD = 1;
        public const int DZDEF_SECT_SOURCE_SD = 2;
        public const int DZDEF_SECT_PARAMETER_SD = 4;
        public const int DZDEF_SECT_COMMENT_SD = 8;
        public const int DZDEF_SECT_PROGRAM_MEM = 256;
        public const int DZDEF_SECT_SOURCE_MEM = 512;
        public const int DZDEF_SECT_PARAMETER_MEM = 1024;
        public const int DZDEF_SECT_COMMENT_MEM = 2048;
        public const int DZDEF_AREA_DATA_COUNT = 24;
        private const int DEF_DEVICE_CATEGORYID_SIMPLE_MOTION = 26368;
        private const int DEF_DEVICE_CATEGORYID_MOTION_UNIT = 26192;
        private const int WORKDEVICE99_SFCSUPPORT = 1;
        protected const int MEMCARD_FILENAME_MAX = 60;

        /// <summary>
        /// Set in the constructor and left null if the service provider supplies no instance, which
        /// is why the constructor checks it before use.
        /// </summary>
        private IPLCDataOperationWriteController m_lpiPlcDataOperationWriteController;
        /// <summary>
        /// Filled lazily, once, by GetProjectFileTree; each call works on a copy. Cleared and set
        /// to null on explicit Dispose.
        /// </summary>
        private List<ulong> m_LabelInitialDataList;

        private const uint ParameterSettingMode_Param = 0u;
        private const uint ParameterSettingMode_Program = 1u;
        private const uint SubMasterSetting_Master = 0u;
        private const uint SubMasterSetting_SubMaster = 1u;
        private const uint SlaveParamDelivery = 1u;
        private const string CameRecoUnitName = "RD81RC96-CA";

        /// <summary>
        /// Set at the end of Dispose(bool), so a second Dispose call does nothing.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Set to true at the end of every GetProjectFileTree call, even when no "Project" root
        /// exists.
        /// </summary>
        public bool m_bSourceDataSame { get; set; }
        public bool m_bAreaSD { get; set; }
        public bool m_bReadySD { get; set; }
        public bool m_bIsExistLabel { get; set; }

        /// <summary>
        /// Returns false when no controller is available or when the project requires sync before
        /// going online. Returns true when auto update is deterred, when no change notice is
        /// pending, or when the user declines the update. After an accepted update, it returns true
        /// only for the results counted as success.
        /// </summary>
        private bool PCSystemLabelProcess()
        {
            ServiceProvider ObjServiceProvider = new ServiceProvider();
            ISystemLabelController iSystemLabelController = null;
            ObjServiceProvider.ProvideService<ISystemLabelController >(out iSystemLabelController);
            // Without the controller none of the checks can run, so the process reports failure.
            if (iSystemLabelController == null)
            {
                return false;
            }
            // プロジェクトのオンライン時常時同期設定値を取得する
            if (iSystemLabelController.GetAutoUpDateDeterrence())
            {
                // When the always-sync setting is deterred, the remaining checks are skipped and
                // the process counts as passed.
                return true;
            }

            // プロジェクトの属性を取得
            if (iSystemLabelController.GetSystemLabelSynchroFlag())
            {
                // α１バージョン判定　(対象バージョン以外の場合は、同期が必要なオンラインは禁止)
                ShowMessage((GXW3StringID)StringID.IDS_COMMON_SYSLBL_OPEN_SYNCRO_NECESSARY, null);
                // A project that needs synchronization is refused after the message is shown.
                return false;
            }

            // システムラベル更新チェック
            bool isUpdate = true; // PC側のチェック。未チェックの場合には全てインフォ
            if (iSystemLabelController.CheckSystemLableChangeNotice())
            {
                // Yes/No prompt with Yes as the default button.
                DialogResult result = MemoryCapacityMessage.Instance.ShowSelectDialog((GXW3StringID)StringID.IDS_COMMON_SYSTEMLABEL_AUTOUPDATE_CONFIRMATION, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1);
                if (DialogResult.Yes != result)
                {
                    // Declining the automatic update is not a failure; the caller continues
                    // without updating.
                    return true;
                }
                            
                SystemLabelResult systemLabelResult = SystemLabelResult.IDek_OK;
                systemLabelResult = iSystemLabelController.SystemLabelInfoToAutoUpDate();
                isUpdate = false;
                // The SyroBexLink write-end socket result counts as a successful update, the same
                // as IDek_OK.
                if (systemLabelResult == SystemLabelResult.IDek_OK || (int)systemLabelResult == (int)SystemLabelResult.IDek_SyroBexLink_WriteEndSocket_Connect)
                {
                    isUpdate = true;
                }
                else
                {
                    isUpdate = false;
                }
            }
            else
            {
                isUpdate = true; // これ以外はチェックOKとして、実行を継続
            }
            // Reaching this line means either no change notice was pending (true) or the update
            // result was mapped above.
            return isUpdate;
        }
        private readonly string FileRegisterExtension = ".QDR";
        /// <summary>
        /// Cleared and set to null in Dispose(bool) on both the disposing and the finalizer paths.
        /// </summary>
        private List<ST_PROFILE_UNIT_INFO> stProfileUnitInfoArray = new List<ST_PROFILE_UNIT_INFO>(); // 2011/09/20 シュミレーション成果物追加対応

        /// <summary>
        /// Shared by the constructor and CheckbLabelAllocationAll; other methods create their own
        /// ServiceProvider.
        /// </summary>
        private ServiceProvider m_objServiceProvider = new ServiceProvider();
        /// <summary>
        /// Holds five list slots. As with any new C# array of reference types, each slot is null
        /// until a list is assigned.
        /// </summary>
        protected List<ReadPLCFileData>[] LocalFileTreeData = new List<ReadPLCFileData>[5];

        private List<ushort> WorkDeviceNo99 = new List<ushort>(); // CPUユニット対応

        /// <summary>
        /// 
        /// </summary>
        public MemoryCapacityCommonCtrl()
        {
            // オンラインSystemMonick開始
            MakeSysMonStatus(true);

            // The controller has to be obtained before the final step, which uses it to delete
            // leftover files.
            m_objServiceProvider.ProvideService<IPLCDataOperationWriteController>(out m_lpiPlcDataOperationWriteController);

            m_PcReadWriteData = new MemoryCapacityData();
            m_PcReadWriteData.Initialize();

            m_FavoriteDlg = new FavoriteSetting();
            m_FavoriteDlg.Initialize(this);
            if (m_lpiPlcDataOperationWriteController != null)
            {
                // Close calls DeleteOtherFile as well, so leftover files are removed both when the
                // controller is built and when it is closed.
                m_lpiPlcDataOperationWriteController.DeleteOtherFile();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        ~MemoryCapacityCommonCtrl()
        {
            // メモリの解放
            if (m_PcReadWriteData != null)
            {
                // Releases the capacity data here, because Dispose(false) releases only the
                // profile list.
                m_PcReadWriteData.Dispose();
                m_PcReadWriteData = null;
            }
            // Passing false keeps the favorite settings and the label list out of finalizer
            // cleanup.
            Dispose(false);
        }

        // dispose対応
        ///<summary>
        /// Dispose(bool disposing) executes in two distinct scenarios.
        /// If disposing equals true, the method has been called directly
        /// or indirectly by a user's code. Managed and unmanaged resources
        /// can be disposed.
        /// If disposing equals false, the method has been called by the
        /// runtime from inside the finalizer and you should not reference
        /// other objects. Only unmanaged resources can be disposed.
        ///</summary>
        protected virtual void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this._disposed)
            {
                // If disposing equals true, dispose all managed
                // and unmanaged resources.
                if (this.stProfileUnitInfoArray != null)
                {
                    // Done before the disposing check, so it runs on both the explicit and the
                    // finalizer path.
                    this.stProfileUnitInfoArray.Clear();
                    this.stProfileUnitInfoArray = null;
                }


                // Other managed objects are touched only when Dispose is called explicitly.
                if (disposing)
                {
                    // Dispose managed resources.
                    if (m_PcReadWriteData != null)
                    {
                        m_PcReadWriteData.Dispose();
                        m_PcReadWriteData = null;
                    }
                    if (m_FavoriteDlg != null)
                    {
                        m_FavoriteDlg.Dispose();
                        m_FavoriteDlg = null;
                    }
                    if (m_LabelInitialDataList != null)
                    {
                        m_LabelInitialDataList.Clear();
                        m_LabelInitialDataList = null;
                    }
                }

                // Note that this is not thread safe.
                // Another thread could start disposing the object
                // after the managed resources are disposed,
                // but before the disposed flag is set to true.
                // If thread safety is necessary, it must be
                // implemented by the client.
                _disposed = true;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public void Dispose()
        {
            // Releases the managed objects, then marks the object disposed.
            Dispose(true);
            // Once everything is released, the finalizer is not needed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="iMode"></param>
        /// <returns></returns>
        public virtual bool SetParameter(int iMode)
        {
            // A plain open is not a memory card read/write, so GetProjectFileTree builds the label
            // initial list and checks label allocation.
            m_bMemCardReadWrite = false;

            // Each call creates a fresh dialog, which DoModal then shows.
            m_PcReadWriteDlg = new MemoryCapacityDlg();

            // The dialog is initialized whatever this check returns; only the prompts and the
            // update inside it take effect.
            PCSystemLabelProcess();
            // The dialog receives this controller, and the mode value is passed on unchanged.
            m_PcReadWriteDlg.Initialize(this, iMode);
            // Returns true on every call.
            return true;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public virtual DialogResult DoModal()
        {
            // Returned if the dialog does not set a result of its own.
            DialogResult ret = DialogResult.Cancel;
            // メインウィンドウのハンドルが取得可能なら、Ownerを指定して動作させる
            try
            {
                IntPtr hWnd;

                // The handle is IntPtr.Zero when the process has no main window; the dialog is
                // then centered by hand.
                hWnd = Process.GetCurrentProcess().MainWindowHandle;

                if (IntPtr.Zero != hWnd)
                {
                    MainframeWrapper hmWnd;
                    hmWnd = new MainframeWrapper(hWnd);
                    // The main window handle is wrapped and passed as the dialog's owner.
                    ret = m_PcReadWriteDlg.ShowDialog(hmWnd);
                }
                else
                {
                    // Example: a working area of 1920x1040 and a 400x300 dialog give Left = 960 -
                    // 200 = 760 and Top = 520 - 150 = 370.
                    m_PcReadWriteDlg.StartPosition = FormStartPosition.CenterScreen;
                    // メイン画面の作業エリアを設定しています。 
                    int iDispayHeight = Screen.GetWorkingArea(m_PcReadWriteDlg).Height;
                    int iDispayWidth = Screen.GetWorkingArea(m_PcReadWriteDlg).Width;

                    m_PcReadWriteDlg.Left = iDispayWidth / 2 - (m_PcReadWriteDlg.Width / 2);
                    m_PcReadWriteDlg.Top = iDispayHeight / 2 - (m_PcReadWriteDlg.Height / 2);

                    ret = m_PcReadWriteDlg.ShowDialog();
                }
            }
            catch (System.Exception)
            {
                // The dialog reference is dropped and the exception is passed on, so
                // MakeSysMonStatus(false) below does not run on this path.
                m_PcReadWriteDlg = null;
                throw;
            }
            // オンラインSystemMonick開始
            MakeSysMonStatus(false);

            // Reached only after the dialog closes normally.
            return ret;
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="Parent"></param>
        /// <returns></returns>
        public virtual bool DoModeless(IntPtr Parent)
        {
            // Does nothing and reports success.
            return true;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public virtual bool Close()
        {
            // Any exception from the steps below turns into a false return.
            try
            {
                // メモリーエラー防ぐためにオンライン終了の時、残り使ったメソリを削除する
                ServiceProvider objServiceProvider = new ServiceProvider();
                IPLCDataOperationWriteController WriteInstance = null;
                objServiceProvider.ProvideService<IPLCDataOperationWriteController>(out WriteInstance);
                if (WriteInstance != null)
                {
                    // Removes the controller's leftover files, as the constructor does when the
                    // controller is created.
                    WriteInstance.DeleteOtherFile();
                }
                IPLCDataOperationWriteController objWriteController = null;
                // Gets the same service a second time to clear the slave unit item list.
                objServiceProvider.ProvideService<IPLCDataOperationWriteController>(out objWriteController);
                if (objWriteController != null)
                {
                    // Clears the slave unit item data so none of it carries over to a later use.
                    objWriteController.ClearSlaveUnitItemDataList();
                }
                // LocalHolder データを全て 削除する
                using (EntityProvider entityProvider = new EntityProvider())
                {
                    // If the "User" root is absent, the method returns false even though the file
                    // cleanup above has already run.
                    IRoot uscRoot = entityProvider.FindRoot("User");
                    if (null == uscRoot)
                    {
                        return false;
                    }
                    // Under every online operation folder, three kinds of setting elements are
                    // deleted: device comment, simple motion unit and motion unit settings.
                    foreach (IElement onlineFolder in uscRoot.FindDescendants(OnlineOperationDlg.Types.OnlineOperationDlgFolder))
                    {
                        foreach (IElement deviceCommentSettingDataElement in onlineFolder.FindChildren(PLCDataOperation.Types.DeviceCommentSettingData))
                        {
                            IElement temp = deviceCommentSettingDataElement;
                            // DeleteElement takes a ref argument, and a foreach variable is
                            // read-only in C#, so each element is copied into a local first.
                            entityProvider.DeleteElement(ref temp);
                        }
                        foreach (IElement simpleMotionUnitSettingData in onlineFolder.FindChildren(PLCDataOperation.Types.SimpleMotionUnitSettingData))
                        {
                            IElement temp = simpleMotionUnitSettingData;
                            entityProvider.DeleteElement(ref temp);
                        }
                        foreach (IElement motionUnitSettingData in onlineFolder.FindChildren(PLCDataOperation.Types.MotionUnitSettingData))
                        {
                            IElement temp = motionUnitSettingData;
                            entityProvider.DeleteElement(ref temp);
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="Ctrl"></param>
        /// <param name="sizeX"></param>
        /// <param name="sizeY"></param>
        /// <param name="ColorStart"></param>
        /// <param name="ColorEnd"></param>
        /// <returns></returns>
        internal bool DispBitmap(Label Ctrl, int sizeX, int sizeY, Color ColorStart, Color ColorEnd)
        {
            //Bitmapインスタンスの生成
            System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(sizeX,
                                                                    sizeY);
            //Graphicsの作成
            Graphics g = Graphics.FromImage(bmp);

            //ブラシの作成
            System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(
                g.VisibleClipBounds,
                ColorStart,
                ColorEnd,
                System.Drawing.Drawing2D.LinearGradientMode.Vertical);

            // VisibleClipBounds spans the whole bitmap, so the brush and the fill cover the same
            // rectangle.
            g.FillRectangle(brush, g.VisibleClipBounds);

            //リソースを解放する
            brush.Dispose();
            // The brush and the graphics are released before the bitmap is handed over; the bitmap
            // itself stays alive because the label displays it.
            g.Dispose();

            Ctrl.Image = bmp;

            // Returns true whenever no exception is thrown.
            return true;
        }

       
        /// <summary>
        /// Entries are appended in the order of the calls below, and the dialog's list follows that
        /// order. szTitle is changed only when the root and at least one Project element are found.
        /// </summary>
        internal List<FileTreeItemData> GetProjectFileTree(ref string szTitle)
        {
            using (EntityProvider entityProvider = new EntityProvider())
            {
                // With no "Project" root, an empty list is returned.
                IRoot root = entityProvider.FindRoot("Project");
                ServiceProvider serviceProvider = new ServiceProvider();
                IHWInfoProvider ihWInfoProvider;
                List<FileTreeItemData> list = new List<FileTreeItemData>();
                if (null != root)
                {
                    serviceProvider.ProvideService<IHWInfoProvider>(out ihWInfoProvider);
                    // This value selects the branches below: 4 or 5 skips the remote password; 0,
                    // 4 or 5 adds label initial values, safety labels and the file register; 5
                    // adds the calculation profile; 1 skips local device comments.
                    int cpuSupportInfo = ihWInfoProvider.GetSupportInfo(1, 31300);

                    GetFileTreeItemParameter(root.FindDescendants(Project.Types.ParameterFolder), list);
                    GetFileTreeItem(root.FindDescendants(Project.Types.ParameterMemoryCard), list, TreeItemKind.MemoryCardParameter);

                    if (4 != cpuSupportInfo && 5 != cpuSupportInfo)
                    {
                        GetFileTreeItem(root.FindDescendants(Project.Types.RemotePasswordInfo), list, TreeItemKind.RemotePassword);
                    }

                    GetFileTreeItemProgram(list);
                    GetFileTreeItemFBFUN(list);
                    GetFileTreeItemGlobalLabel(root.FindDescendants(Project.Types.GlobalLabel), list, TreeItemKind.GlobalLabel);

                    if (0 == cpuSupportInfo || 4 == cpuSupportInfo || 5 == cpuSupportInfo)
                    {
                        List<ulong> LabelInitListForProcess = null;
                        // Memory card read/write passes null here. Otherwise the cached list is
                        // built once and each call receives a new copy, so changes made by the
                        // callees never reach the cache.
                        if (!m_bMemCardReadWrite)
                        {
                            if (m_LabelInitialDataList == null)
                            {
                                m_LabelInitialDataList = new List<ulong>();
                                GetLabelInitExist(ref m_LabelInitialDataList);
                            }
                            LabelInitListForProcess = new List<ulong>(m_LabelInitialDataList);
                        }

                        // Label initial entries are added after the global label entry.
                        GetFileTreeItemGlobalLabelInit(root.FindDescendants(Project.Types.GlobalLabel), list, TreeItemKind.GlobalLabelInit, LabelInitListForProcess, cpuSupportInfo);
                        GetFileTreeItemLocalLabelInit(root.FindDescendants(Project.Types.ProgramFile), list, TreeItemKind.LocalLabelInit, LabelInitListForProcess);
                        // The safety variants go through the same method, which chooses their
                        // names and allocation kinds from the kind passed in.
                        GetFileTreeItemGlobalLabel(root.FindDescendants(Project.Types.SafetyGlobalLabel), list, TreeItemKind.SafetyGlobalLabel);
                        GetFileTreeItemGlobalLabel(root.FindDescendants(Project.Types.SafetyCommonGlobalLabel), list, TreeItemKind.SafetyCommonGlobalLabel);

                        if (5 == cpuSupportInfo)
                        {
                            // Added only when the support value is 5.
                            GetFileTreeItemCalculationProfile(root.FindDescendants(Project.Types.OperateProfileData), list, TreeItemKind.CalculationProfile);    // 2011/09/20 シュミレーション成果物追加対応
                        }
                    }

                    GetFileTreeItemDeviceMemory(root.FindDescendants(Project.Types.DeviceMemory), list, TreeItemKind.DeviceMemory);
                    if (0 == cpuSupportInfo || 4 == cpuSupportInfo || 5 == cpuSupportInfo)
                    {
                        // Uses the same DeviceMemory elements as the entry above but with a
                        // different kind; CheckElement excludes "MemoryDump" for both kinds.
                        GetFileTreeItem(root.FindDescendants(Project.Types.DeviceMemory), list, TreeItemKind.FileRegstor);
                    }
                    GetFileTreeItem(root.FindDescendants(Project.Types.DeviceInitialValue), list, TreeItemKind.DeviceInit);
                    GetFileTreeItem(root.FindDescendants(Project.Types.GlobalDeviceComment), list, TreeItemKind.GlobalDeviceComment);

                    if (1 != cpuSupportInfo)
                    {
                        // リモートPCU監視コメントはサポートしない
                        GetFileTreeItem(root.FindDescendants(Project.Types.LocalDeviceComment), list, TreeItemKind.LocalDeviceComment);
                    }

                    // CCIE Nexus Process
                    GetFileTreeItemCCIENexusSetting(list);
                    // Recording setting entries come last, after the CCIE Nexus setting entries.
                    GetFileTreeItemRecordingSetting(list, TreeItemKind.RecordingSetting);

                    //プロジェク名保存
                    IElement[] iElement = root.FindDescendants(Project.Types.Project);
                    if (null != iElement)
                    {
                        IProject iProject = iElement[0] as IProject;
                        if ("" != iProject.FilePathName)
                        {
                            String szName = iProject.FilePathName;
                            // Example: "D:\data\Line1.prj" has its last backslash at index 7, so
                            // the name starts at 8, giving "Line1.prj". With no backslash, -1 + 1
                            // = 0 keeps the whole string.
                            int iIndex = szName.LastIndexOf("\\") + 1;
                            szName = szName.Substring(iIndex);

                            int iPointIndex = szName.LastIndexOf(".");
                            // Cuts the text at the last dot, so "Line1.prj" becomes "Line1".
                            szName = szName.Substring(0, iPointIndex);
                            szTitle = szName;
                        }
                        else
                        {
                            // A project with an empty file path is titled with the new-project
                            // string.
                            szTitle = GetString(GXW3StringID.IDS_COMMON_NEW_PRJ);
                        }
                    }
                }
                // Set whether or not anything was found.
                m_bSourceDataSame = true;
                return list;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="ElementList"></param>
        /// <returns></returns>
        private bool GetLabelInitExist(ref List<ulong> ElementList)
        {
            // Uses its own provider instead of the shared one and lets the controller fill
            // ElementList.
            ServiceProvider objServiceProvider = new ServiceProvider();
            IPLCDataOperationWriteController WriteInstance = null;
            objServiceProvider.ProvideService<IPLCDataOperationWriteController>(out WriteInstance);
            if (WriteInstance == null)
            {
                // When the controller is missing, the list is left unchanged and false is
                // returned.
                return false;
            }

            return WriteInstance.GetLabelInitExist(ref ElementList); 
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="Element"></param>
        /// <returns></returns>
        private TreeItemKind GetTreeItemKind(IElement Element)
        {
            // Maps the six program, FB and FUN file types, safety ones included, to their kinds.
            // Any other element type gives ProjectFolder.
            TreeItemKind ret = TreeItemKind.ProjectFolder;
            if (Project.Types.ProgramFile == Element.Type)
            {
                ret = TreeItemKind.Program;
            }
            else if (Project.Types.SafetyProgramFile == Element.Type)
            {
                ret = TreeItemKind.SafetyProgram;
            }
            else if (Project.Types.FbFile == Element.Type)
            {
                ret = TreeItemKind.Fb;
            }
            else if (Project.Types.FunFile == Element.Type)
            {
                ret = TreeItemKind.Fun;
            }
            else if (Project.Types.SafetyFbFile == Element.Type)
            {
                ret = TreeItemKind.SafetyFbFile;
            }
            else if (Project.Types.SafetyFunFile == Element.Type)
            {
                ret = TreeItemKind.SafetyFunFile;
            }
            return ret;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        private IElement[] GetProjectSortArray()
        {
            // Collects project elements in the order shown in the tree view, folder type by folder
            // type, in the order listed below.
            List<IElement> serchElements = new List<IElement>();

            using (EntityProvider lpEntityProvider = new EntityProvider())
            {

                // With no "Project" root, an empty array is returned.
                IRoot lpProjectRoot = lpEntityProvider.FindRoot("Project");
                if (lpProjectRoot != null)
                {

                    IProjectAndTreeViewBridge Bridge = lpProjectRoot.FindFirstDescendant(TreeView.Types.ProjectAndTreeViewBridge) as IProjectAndTreeViewBridge;

                    // Project IDSortにはPEへのポインタが格納されているが
                    // TreeView IDSortにはPVへのポインタが格納されているので
                    // 両者の変換テーブルを用意する
                    List<uint> ProjectTyper = new List<uint>();
                    // Fixed order: programs, FB/FUN, local device comments, device initial values,
                    // device memory.
                    ProjectTyper.Add(TreeView.Types.ProgramFolder);
                    ProjectTyper.Add(TreeView.Types.FbAndFunFolder);
                    ProjectTyper.Add(TreeView.Types.LocalDeviceCommentFolder);
                    ProjectTyper.Add(TreeView.Types.DeviceInitialValueFolder);
                    ProjectTyper.Add(TreeView.Types.DeviceMemoryFolder);
                    foreach (uint type in ProjectTyper)
                    {
                        ITreeViewCategory lpProgramFolder = lpProjectRoot.FindFirstDescendant(type) as ITreeViewCategory;

                        // A folder type missing from the project gives null, and the callee
                        // returns at once.
                        GetProjectElementTreeViewOrder(lpProgramFolder, lpEntityProvider, Bridge, ref serchElements);
                    }
                }
                return serchElements.ToArray();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="target"></param>
        /// <param name="provider"></param>
        /// <param name="bridge"></param>
        /// <param name="serchElements"></param>
        private void GetProjectElementTreeViewOrder(ITreeViewCategory target, EntityProvider provider, IProjectAndTreeViewBridge bridge, ref List<IElement> serchElements)
        {
            // Recursive depth-first walk; reaching a null category ends the branch.
            if (null == target)
            {
                return;
            }

            // The sort id list gives the children in their display order, and that order is kept
            // in the result.
            foreach (ulong elementId in target.GetSortIdList())
            {
                IElement element = provider.FindElement(elementId);
                if (element != null)
                {
                    if (TreeView.Types.ProgramFile == element.Type || TreeView.Types.FbFile == element.Type || TreeView.Types.FunFile == element.Type ||
                        TreeView.Types.SafetyProgramFile == element.Type || TreeView.Types.SafetyFbFile == element.Type || TreeView.Types.SafetyFunFile == element.Type ||
                        TreeView.Types.LocalDeviceComment == element.Type || TreeView.Types.DeviceMemory == element.Type || TreeView.Types.DeviceInitialValue == element.Type)
                    {
                        // Tree view elements are separate from project elements, so the bridge
                        // converts the tree view id into the matching project element.
                        IElement IProject = provider.FindElement(bridge.GetProjectElementId(element.Id));
                        serchElements.Add(IProject);
                    }
                    else
                    {
                        ITreeViewCategory lpTreeViewCategory = element as ITreeViewCategory;
                        // Any other element is treated as a subfolder and walked. If it is not a
                        // category, the cast gives null and that branch adds nothing.
                        GetProjectElementTreeViewOrder(lpTreeViewCategory, provider, bridge, ref serchElements);
                    }
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="Element"></param>
        /// <param name="Kind"></param>
        /// <returns></returns>
        internal bool CheckElement(IElement Element, TreeItemKind Kind)
        {
            // Checks that only ever set false, so an element matching any one rule is excluded
            // from the given kind.
            bool ret = true;
            if (("MlibFbFile" == Element.Name) && (TreeItemKind.Fb == Kind))
            {
                ret = false;
            }
            if (("MlibFunFile" == Element.Name) || ("SlibFunFile" == Element.Name))
            {
                if (TreeItemKind.Fun == Kind)
                {
                    ret = false;
                }
            }
            if ("MemoryDump" == Element.Name)
            {
                if ((TreeItemKind.DeviceMemory == Kind) || (TreeItemKind.FileRegstor == Kind))
                {
                    ret = false;
                }
            }

            // 10109 F40 add start
            if ((Kind == TreeItemKind.Program) && (Element.Type == Project.Types.SafetyProgramFile))
            {
                // Safety program, FB and FUN files are kept out of the plain Program, Fb, Fun and
                // LocalLabelInit kinds; they have safety kinds of their own.
                ret = false;
            }
            if ((Kind == TreeItemKind.Fb) && (Element.Type == Project.Types.SafetyFbFile))
            {
                ret = false;
            }
            if ((Kind == TreeItemKind.Fun) && (Element.Type == Project.Types.SafetyFunFile))
            {
                ret = false;
            }
            if ((Kind == TreeItemKind.LocalLabelInit) && (Element.Type == Project.Types.SafetyProgramFile))
            {
                ret = false;
            }
            // F40 add end
            return ret;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="ElementList"></param>
        /// <param name="list"></param>
        /// <param name="Kind"></param>
        /// <returns></returns>
        internal bool GetFileTreeItemGlobalLabel(IElement[] ElementList, List<FileTreeItemData> list, TreeItemKind Kind)
        {

            // Adds at most two entries for all qualifying elements: the label entry and, when
            // allocation applies, an allocation entry.
            List<IElement> tmpIElementList = new List<IElement>();

            tmpIElementList.Clear();

            // Default names are for the plain global label. They are replaced for support values 4
            // or 5 and for the safety kinds.
            String szName = GetString(GXW3StringID.IDS_COMMON_GL);
            String szName1 = GetString(GXW3StringID.IDS_COMMON_GL_ASSIGMENT_SETTING);

            // 配置情報追加対応
            TreeItemKind LAYOUTKind = TreeItemKind.GlobalLabelAllocation;

            int iSupport = GetSupportInfo(1, 31300);
            if (iSupport == 4 || iSupport == 5)
            {
                szName = GetString(GXW3StringID.IDS_COMMON_LOCALLABELSETTING);
            }

            if (TreeItemKind.SafetyGlobalLabel == Kind)
            {
                szName = GetString(GXW3StringID.IDS_COMMON_SAFETYGLOBALLABELSETTING);
                szName1 = GetString(GXW3StringID.IDS_COMMON_SAFETYGLOBALLABEL_ASSIGMENT_SETTING);
                LAYOUTKind = TreeItemKind.SafetyGlobalLabelAllocation;
            }
            else if (TreeItemKind.SafetyCommonGlobalLabel == Kind)
            {
                szName = GetString(GXW3StringID.IDS_COMMON_SAFETYCOMMONGLOBALLABELSETTING);
                szName1 = GetString(GXW3StringID.IDS_COMMON_SAFETYCOMMONGLOBALLABEL_ASSIGMENT_SETTING);
                LAYOUTKind = TreeItemKind.SafetyCommonGlobalLabelAllocation;
            }

            // A null array is a failure. An empty array is treated as success with nothing added.
            if (null == ElementList)
            {
                return false;
            }
            if (ElementList.Count() == 0)
            {
                return true; //対象ファイルがない場合、エラーで落ちるのを防ぐ
            }

            // bCompileFlgPJ becomes false if any qualifying element's flag is false, and it never
            // turns back to true.
            bool bCompileFlg = true;
            bool bCompileFlgPJ = true;
            // new DateTime() is DateTime.MinValue, so the first qualifying element's date is
            // always taken and the loop keeps the latest one.
            DateTime dtModifiedDate = new DateTime();

            bool bIsLabelAllocatn = false;

            // The allocation check runs only for the plain GlobalLabel kind outside memory card
            // read/write.
            if ((m_bMemCardReadWrite != true) && (Kind == TreeItemKind.GlobalLabel))
            {
                bIsLabelAllocatn = CheckbLabelAllocationAll();
            }

            foreach (IElement element in ElementList)
            {
                // An element needs a parent and must pass CheckGlobalLabelElement for the given
                // kind before it counts.
                if ((null != element.Parent) && CheckGlobalLabelElement(element, Kind))
                {
                    tmpIElementList.Add(element);
                    IsExistLabelGvl(element);
                    bCompileFlg = GetCompileFlg(element, Kind);

                    if (bCompileFlg == false)
                    {
                        bCompileFlgPJ = bCompileFlg;
                    }

                    if (element.ModifiedDate > dtModifiedDate) // シーケンスに領域がなくても、ラベ編集してコンパイルが通っているかをチェック
                    {
                        dtModifiedDate = element.ModifiedDate;
                    }
                }
            }

            // When no element qualifies, success is returned with nothing added.
            if (tmpIElementList.Count <= 0)
            {
                //対象ファイルがなしのケースつまり、FB／FUN２つしかなくて、GLOBALは含まなくて、０とか
                return true;
            }

            // Drive number 4 is the default; support values 4 or 5 get theirs from
            // GetDriveNoForM2G for the kind.
            ulong rulDriveNo = 4;

            if (iSupport == 4 || iSupport == 5)
            {
                rulDriveNo = (ulong)GetDriveNoForM2G((int)Kind);
            }

            // The entry carries the first qualifying element's Id, the combined compile flag and
            // the latest modified date in local time.
            list.Add(new FileTreeItemData(false, Kind, szName, tmpIElementList[0].Id, 0, rulDriveNo,
                                                                    "", 0, dtModifiedDate.ToLocalTime(), bCompileFlgPJ, false));

            // 配置情報追加対応
            if (bIsLabelAllocatn == true)
            {
                // Same data as the label entry, with the allocation kind and name.
                list.Add(new FileTreeItemData(false, LAYOUTKind, szName1, tmpIElementList[0].Id, 0, rulDriveNo,
                                                                        "", 0, dtModifiedDate.ToLocalTime(), bCompileFlgPJ, false));
            }
            return true;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        internal bool CheckbLabelAllocationAll()
        {
            // Uses the shared provider; the result comes directly from the reference data
            // controller.
            ILabelReferenceDataController ilrd;
            m_objServiceProvider.ProvideService<ILabelReferenceDataController>(out ilrd);

            return ilrd.CheckGlobalLabelEXACCESS();
        }
    }
}

/*
 * Reads project data from a memory-card data folder into the open project and lists it as a tree
 * for the user to pick from. DispTree takes the folder chosen on the parent memory-card dialog,
 * asks the controller for its file list, and turns each file into a grid row with CreateTreeItem,
 * which also looks up or creates a matching entity element. It then adds slave unit parameter and
 * calculation profile rows. Do checks the rows the user ticked, closes related tools, limits
 * duplicate names and path length, and checks security information before handing the list to the
 * controller's MemCardRead. After a successful read it updates compiled flags. DispTree and Do
 * both cast the controller's dialog straight to MemCardOperationDlg, so that must be its real
 * type.
 */
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    using AdvancedDataGridView;
    using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
    using Mileria.GXW3.Entity.Managed;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
    using Mileria.GXW3.Entity.Managed.Framework;
    using Mileria.GXW3.HardwareInfo.Managed;
    using Mileria.GXW3.Resource.Common;
    using Mileria.GXW3.Resource.StringTable.Managed;
    using Mileria.GXW3.ServiceBus.Managed;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
    using UserFunctions = Mileria.GXW3.Entity.Managed.Base.User.Functions;
    using UserOnlineOperationDlg = Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;

    /// <summary>
    /// Tab page for the memory-card read mode; it builds its own TreeGridView and hands it to the
    /// base class as GridData in the dialog constructor.
    /// </summary>
    public class TabPageMemCardRead : TabPageMemCard
    {
        /// <summary>
        /// Designer container; Dispose(bool) only unhooks the grid events and disposes it when this
        /// is non-null, and InitializeComponent always sets it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// The read tree grid, created in InitializeComponent and shared with the base class
        /// through GridData.
        /// </summary>
        protected TreeGridView treeGridView;

        /// <summary>
        /// Reports the memory-card read mode so the base class and dialog can tell this tab apart
        /// from the other modes.
        /// </summary>
        public override tabMode TabMode
        {
            get
            {
                return tabMode.MemCardRead;
            }
        }

        /// <summary>
        /// Builds the controls only; unlike the dialog constructor it does not assign GridData, so
        /// the base class grid stays unset.
        /// </summary>
        public TabPageMemCardRead()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the base setup with the owning dialog first, then builds the controls and publishes
        /// treeGridView as GridData for the shared tree routines.
        /// </summary>
        public TabPageMemCardRead(PLCDataOperationDlg pd) : 
                base(pd)
        {
            InitializeComponent();
            GridData = treeGridView;
        }

        /// <summary>
        /// Finalizer path: passes false so managed controls and event handlers are not touched
        /// during finalization.
        /// </summary>
        ~TabPageMemCardRead()
        {
            Dispose(false);
        }

        /// <summary>
        /// Releases this class's resources through Dispose(true), then the base class, and
        /// suppresses finalization so the finalizer does not run Dispose(false) later.
        /// </summary>
        public override void Dispose()
        {
            Dispose(true);
            base.Dispose();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Adjusts the shared layout for reading from a folder, with a path row above the grid.
        /// Column 2 (DriveCPU) and column 4 (DriveIntelli) are hidden, and column 6 (Title) gets
        /// 102 pixels wider. The grid moves down 55 pixels and shrinks by the same amount, so its
        /// bottom edge stays put while the path label, text box and browse button fill the space
        /// freed above it.
        /// </summary>
        public override void Initialize(PLCDataOperationCommonCtrl cReadWriteCtrl)
        {
            base.Initialize(cReadWriteCtrl);
            treeGridView.Columns[2].Visible = false;
            treeGridView.Columns[4].Visible = false;
            treeGridView.Columns[6].Width += 0x66;
            treeGridView.Location = new System.Drawing.Point(treeGridView.Location.X, treeGridView.Location.Y + 0x37);
            treeGridView.Height = treeGridView.Size.Height - 0x37;
            text_Reference.Location = new System.Drawing.Point(0x72, 10);
            label_Path.Location = new System.Drawing.Point(10, 13);
            btn_Reference.Location = new System.Drawing.Point(0x351, 8);
            label_Path.Visible = true;
            text_Reference.Visible = true;
            btn_Reference.Visible = true;
            label_Path.Text = m_pcReadWriteCtrl.GetString((GXW3StringID) 2000622);
            btn_Reference.Text = m_pcReadWriteCtrl.GetString((GXW3StringID) 2000128);
            // Both flags are set only after the layout and texts are in place, as the last steps
            // of setup.
            m_bArea = true;
            m_bReady = true;
        }

        /// <summary>
        /// Ignores the caller's mode, file list and verify type: it always sets image 0x34 on the
        /// node and builds the read tree in MemCardRead mode.
        /// </summary>
        protected override void CreateTreeSub(TreeGridNode aNode, List<FileTreeItemData> aList, Mode aEMode, Dictionary<int, ReadPLCFileTreeViewData> plcFileList, int aVerifyType = 0)
        {
            aNode.ImageIndex = 0x34;
            CreateReadTree(aNode, aList, Mode.MemCardRead);
        }

        /// <summary>
        /// Rebuilds the grid from the folder on the parent dialog and returns 0 or an error code. A
        /// non-zero result from reading the file list returns at once, leaving the grid cleared and
        /// not rebuilt. An empty folder path skips the listing and the extra rows, so only the root
        /// node is drawn.
        /// </summary>
        public override uint DispTree(bool bReadCabFiles, Dictionary<int, ReadPLCFileTreeViewData> plcFileList)
        {
            IHWInfoProvider provider;
            new ServiceProvider().ProvideService<IHWInfoProvider>(out provider);
            // The support value is compared with 5 further down to decide whether calculation
            // profile rows are added.
            int supportInfo = provider.GetSupportInfo(1UL, 26300UL);
            uint num = 0;
            string aCpu = "";
            bool flag = false;
            List<FileTreeItemData> aList = new List<FileTreeItemData>();
            // Clears the grid before anything else, so even an early return leaves no stale rows
            // from an earlier folder.
            GridData.Nodes.Clear();
            ReadPLCFileTreeViewData aData = new ReadPLCFileTreeViewData {
                FileList = new List<ReadPLCFileData>()
            };
            MemCardOperationDlg parent = (MemCardOperationDlg) m_pcReadWriteCtrl.m_PcReadWriteDlg;
            // Shows the current folder path in the path box on every call, even when the listing
            // then fails.
            text_Reference.Text = parent.szMemCardDataFolderPass;
            if ("" != parent.szMemCardDataFolderPass)
            {
                num = m_pcReadWriteCtrl.GetMemCardFileList(parent.szMemCardDataFolderPass, ref aData);
                if (num != 0)
                {
                    return num;
                }
                // Records that the folder was actually listed; only then can an empty result be
                // reported as error 0x15.
                flag = true;
            }
            aCpu = parent.szMemCardDataFolderPass;
            aData.szCpuName = parent.szMemCardDataFolderPass;
            // Each listed file becomes one tree item, in the order the controller returned them.
            // Type 0x3a entries get a fixed display name, and type 10 entries that the Profibus
            // filter accepts are retyped as 0x3b before the item is built.
            for (int i = 0; i < aData.FileList.Count; i++)
            {
                if (0x3a == aData.FileList[i].usFileType)
                {
                    aData.FileList[i].szFileName = m_pcReadWriteCtrl.GetString((GXW3StringID) 2000521);
                }
                else if (10 == aData.FileList[i].usFileType)
                {
                    // The filter takes a single-element sequence by ref, so each file is tested on
                    // its own against the folder path.
                    IEnumerable<string> fileNames = Enumerable.AsEnumerable<string>(new List<string> { aData.FileList[i].szFileName });
                    if (m_pcReadWriteCtrl.MemCardFilterProfibusUnitParameter((ushort) aData.FileList[i].lDriveType, ref fileNames, parent.szMemCardDataFolderPass))
                    {
                        aData.FileList[i].usFileType = 0x3b;
                    }
                }
                aList.Add(CreateTreeItem(aData.FileList[i]));
            }
            // Extra rows are only looked for when a folder is set; drive 2 is passed for the slave
            // unit parameters.
            if ("" != parent.szMemCardDataFolderPass)
            {
                List<FileTreeItemData> list2;
                if (CreateTreeSlaveUnitParamItem(2, Mode.MemCardRead, out list2))
                {
                    aList.AddRange(list2);
                    if (0 < Enumerable.Count<FileTreeItemData>(aList))
                    {
                        num = 0;
                    }
                }
                else
                {
                    // With no slave unit parameter rows, the existence flags for drive 2 are
                    // cleared so later steps do not expect them.
                    SetExistSlaveUnitParam(false, false, 2);
                }
                // Calculation profile rows need support value 5 and a success code so far.
                if ((5 == supportInfo) && (num == 0))
                {
                    List<FileTreeItemData> list3;
                    if (CreateTreeCalcProfileItem_MemCardRead(out list3))
                    {
                        aList.AddRange(list3);
                    }
                }
            }
            // A folder that was listed but gave no rows at all yields 0x15. The $MELPRJ$ subfolder
            // is then removed with a non-recursive delete, which throws on a non-empty or missing
            // folder. That exception is swallowed, so the delete is a best-effort step and the
            // tree is still drawn.
            if (flag && (aList.Count == 0))
            {
                num = 0x15;
                string path = parent.szMemCardDataFolderPass + @"\$MELPRJ$";
                try
                {
                    Directory.Delete(path);
                }
                catch (Exception)
                {
                }
            }
            // The root node is labelled with the folder path, and the tree is built in whatever
            // mode the dialog currently holds.
            CreateTree(GridData, aCpu, aList, (Mode) this.ParentDialog.CurrentMode, plcFileList, 0);
            ExpandAll(GridData);
            // Stores the built item list so other base class routines can work on the same rows.
            FileTreeList = aList;
            if (num == 0)
            {
                // Cab files are read only after a successful listing and when the caller asks for
                // it. Any failure other than 0x14 is folded into code 9, so callers see only 0,
                // 0x14 or 9 from this step.
                if (bReadCabFiles && ("" != parent.szMemCardDataFolderPass))
                {
                    num = m_pcReadWriteCtrl.MemCardReadCabFiles(parent.szMemCardDataFolderPass, 10);
                    if ((num != 0) && (0x14 != num))
                    {
                        num = 9;
                    }
                }
            }
            // Refreshes the shown items on every path that gets past the early return, including
            // the 0x15 case.
            ChangeDispItem();
            return num;
        }

        /// <summary>
        /// Turns one listed file into a tree item. The date and time fields use the packed FAT/DOS
        /// layout. In the date, bits 9–15 are a year offset added to 1980, bits 5–8 the month and
        /// bits 0–4 the day. In the time, bits 11–15 are the hour, bits 5–10 the minute and bits
        /// 0–4 the seconds halved. For example, a time of 27591 splits into hour 13, minute 30 and
        /// seconds 7×2 = 14. A zero date gives month 0 and day 0, and the DateTime constructor
        /// throws ArgumentOutOfRangeException for that.
        /// </summary>
        public FileTreeItemData CreateTreeItem(ReadPLCFileData FileTreeData)
        {
            TreeItemKind kind = (TreeItemKind) FileTreeData.usFileType;
            int year = ((FileTreeData.usLastDay >> 9) & 0x7f) + 0x7bc;
            int month = (FileTreeData.usLastDay >> 5) & 15;
            int day = FileTreeData.usLastDay & 0x1f;
            int hour = (FileTreeData.usLastTime >> 11) & 0x1f;
            int minute = (FileTreeData.usLastTime >> 5) & 0x3f;
            int second = (FileTreeData.usLastTime & 0x1f) * 2;
            return new FileTreeItemData(false, kind, FileTreeData.szFileName, 0UL, CreateDetailDataElement(kind, FileTreeData.szFileName), (ulong) FileTreeData.lDriveType, FileTreeData.szTitleData, (ulong) FileTreeData.lFileSize, new DateTime(year, month, day, hour, minute, second), true, false);
        }

        /// <summary>
        /// Chooses where the detail element for a row lives, then looks it up or creates it through
        /// GetDetailElementID. Global device comments all share one fixed name under the Project
        /// root, so every global comment row maps to the same element. Local device comments keep
        /// their file name but also go under Project, and every other kind stays under User.
        /// </summary>
        public ulong CreateDetailDataElement(TreeItemKind Kind, string szFileName)
        {
            string rootName = "User";
            uint functionsFolderType = UserFunctions.Types.FunctionsFolder;
            uint onlineOperationDlgFolderType = UserOnlineOperationDlg.Types.OnlineOperationDlgFolder;
            uint type = UserOnlineOperationDlg.PLCDataOperation.Types.DeviceCommentSettingData;
            if (Kind == TreeItemKind.GlobalDeviceComment)
            {
                szFileName = "Global_DeviceCommentSetting";
                rootName = "Project";
                functionsFolderType = ProjectInfo.Functions.Types.FunctionsFolder;
                onlineOperationDlgFolderType = ProjectInfo.Functions.OnlineOperationDlg.Types.OnlineOperationDlgFolder;
                type = ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.Types.DeviceCommentSettingData;
            }
            else if (Kind == TreeItemKind.LocalDeviceComment)
            {
                rootName = "Project";
                functionsFolderType = ProjectInfo.Functions.Types.FunctionsFolder;
                onlineOperationDlgFolderType = ProjectInfo.Functions.OnlineOperationDlg.Types.OnlineOperationDlgFolder;
                type = ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.Types.DeviceCommentSettingData;
            }
            return this.GetDetailElementID(rootName, szFileName, functionsFolderType, onlineOperationDlgFolderType, type);
        }

        /// <summary>
        /// Walks root, then the functions folder, then the online-operation dialog folder, then the
        /// named child, and returns the child's Id. The dialog folder and the named child are
        /// created if missing, so even listing the tree can add elements to the entity model. It
        /// returns 0 only when creating the child yields null. The root and functions folder are
        /// not null-checked and must already exist.
        /// </summary>
        public ulong GetDetailElementID(string rootName, string szDataName, uint functionsFolderType, uint onlineOperationDlgFolderType, uint type)
        {
            ulong num = 0L;
            EntityProvider provider = new EntityProvider();
            IElement element = provider.FindRoot(rootName).FindFirstDescendant(functionsFolderType);
            IElement element2 = element.FindFirstChild(onlineOperationDlgFolderType);
            if (element2 == null)
            {
                element2 = provider.CreateElement(onlineOperationDlgFolderType, "OnlineOperationDlgFolder", element);
            }
            IElement element3 = element2.FindChild(szDataName);
            if (element3 == null)
            {
                IElement element4 = provider.CreateElement(type, szDataName, element2);
                if (element4 != null)
                {
                    num = element4.Id;
                }
            }
            else
            {
                num = element3.Id;
            }
            return num;
        }

        /// <summary>
        /// Looks only at the direct children of the first root node. If any of them is sited the
        /// whole grid collapses, otherwise it expands. The grid must hold at least one root node,
        /// or Nodes[0] throws.
        /// </summary>
        public override void ChangeTreeState()
        {
            bool flag = false;
            for (int i = 0; i < GridData.Nodes[0].Nodes.Count; i++)
            {
                if (GridData.Nodes[0].Nodes[i].IsSited)
                {
                    flag = true;
                }
            }
            if (flag)
            {
                CollapseAll(GridData);
            }
            else
            {
                ExpandAll(GridData);
            }
        }

        /// <summary>
        /// Builds the single calculation profile row from the CSV files in the card's
        /// $MELPRJ$\calc_profile_ folder and passes their names to the User-side PLC data operation
        /// element. It returns true only when the files have a non-zero total size and that element
        /// exists.
        /// </summary>
        private bool CreateTreeCalcProfileItem_MemCardRead(out List<FileTreeItemData> FileData)
        {
            bool flag = false;
            string szMemCardDataFolderPass = null;
            FileData = new List<FileTreeItemData>();
            szMemCardDataFolderPass = ((MemCardOperationDlg) m_pcReadWriteCtrl.m_PcReadWriteDlg).szMemCardDataFolderPass;
            // When the folder path equals the text of string 2000500, the path is treated as
            // unset. The null then joins as an empty string, so the search runs on a path that
            // starts with the separator.
            if (m_pcReadWriteCtrl.GetString((GXW3StringID) 2000500) == szMemCardDataFolderPass)
            {
                szMemCardDataFolderPass = null;
            }
            EntityProvider provider = new EntityProvider();
            IRoot root = provider.FindRoot("Project");
            IElement element = null;
            element = root.FindFirstDescendant(ProjectInfo.Project.Types.OperateProfileData);
            // Without an operate-profile element in the project there is nowhere to attach the
            // profiles, so no row is produced.
            if (element == null)
            {
                return false;
            }
            ulong len = 0L;
            CalcProfileMgmtData data = new CalcProfileMgmtData {
                fileDataList = new List<CalcProfileData>()
            };
            DirectoryInfo info = new DirectoryInfo(szMemCardDataFolderPass + @"\$MELPRJ$\calc_profile_\");
            try
            {
                // Only the top level is searched. Each file name loses every ".csv" occurrence to
                // form its profile name, and all profiles point at the same operate-profile
                // element.
                FileInfo[] files = info.GetFiles("*.csv", SearchOption.TopDirectoryOnly);
                if (0 < Enumerable.Count<FileInfo>(files))
                {
                    foreach (FileInfo info2 in files)
                    {
                        CalcProfileData item = new CalcProfileData();
                        string name = info2.Name;
                        item.fileName = name.Replace(".csv", "");
                        item.elementID = element.Id;
                        item.iAutoExpansion = 0;
                        data.fileDataList.Add(item);
                        // The summed length becomes the size shown on the row; for example, CSV
                        // files of 100 and 250 bytes give one row of size 350.
                        len += (ulong) info2.Length;
                    }
                }
            }
            catch (Exception)
            {
            }
            // Empty CSV files add nothing to the size, so a folder holding only empty files yields
            // no row either.
            if (len != 0)
            {
                // The row is fixed to drive 2, with no detail element and the current time as its
                // date, since it stands for a folder rather than one file.
                FileData.Add(new FileTreeItemData(false, TreeItemKind.CalculationProfile, m_pcReadWriteCtrl.GetString((GXW3StringID) 2000662), 0L, 0L, 2UL, "", len, DateTime.Now, true, false));
                data.driveNo = 2;
                data.forCpuFlag = true;
                IOnlineOperationPLCDataOperation operationPLCDataOperation = null;
                IElement[] elementArray = provider.FindRoot("User").FindDescendants(UserOnlineOperationDlg.Types.OnlineOperationPLCDataOperation);
                if (elementArray != null)
                {
                    // Only the first matching element under the User root receives the profile
                    // data.
                    operationPLCDataOperation = elementArray[0] as IOnlineOperationPLCDataOperation;
                }
                if (operationPLCDataOperation != null)
                {
                    operationPLCDataOperation.SetCalcProfileData(data);
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// Checks and then reads the ticked rows from the card folder into the project. It returns
        /// 0 on success or an error or cancel code. With no ticked rows num keeps its starting
        /// value, so the method returns 1 without reading anything.
        /// </summary>
        public override uint Do(PcReadWriteItemDataList stPcReadWriteItemDataList, IntPtr Handle)
        {
            uint num = 1;
            MemCardOperationDlg parent = (MemCardOperationDlg) m_pcReadWriteCtrl.m_PcReadWriteDlg;
            bool[] isSlavePCParameterTarget = new bool[2];
            bool[] isUnitParameterTarget = new bool[2];
            bool[] isCip_UCMMParameterTarget = new bool[2];
            bool flag = false;
            ulong getSecurityPoint = 0L;
            bool isSecurityCheck = false;
            bool isAfterProjectData = false;
            // Whether this read follows a project read changes how the security check is judged
            // and which message is shown.
            isAfterProjectData = ParentDialog.RecLogProjectReadFlag;
            string path = parent.szMemCardDataFolderPass + @"\$MELPRJ$";
            try
            {
                if (!Directory.Exists(path))
                {
                    // The card folder must contain a $MELPRJ$ subfolder; otherwise the read stops
                    // with 0x0601100F before any tool is closed.
                    return 0x0601100F;
                }
            }
            catch (Exception)
            {
            }
            for (int i = 0; i < stPcReadWriteItemDataList.ItemDataList.Count; i++)
            {
                if (stPcReadWriteItemDataList.ItemDataList[i].Cheked)
                {
                    // Before the read, open tools tied to certain kinds are asked to close. If any
                    // refuses, the method returns 6 at once, and tools closed for earlier rows
                    // stay closed.
                    if (((7 == stPcReadWriteItemDataList.ItemDataList[i].Kind) || (9 == stPcReadWriteItemDataList.ItemDataList[i].Kind)) || ((10 == stPcReadWriteItemDataList.ItemDataList[i].Kind) || (0x25 == stPcReadWriteItemDataList.ItemDataList[i].Kind)))
                    {
                        if (!base.CloseSimpleMotionTool())
                        {
                            return 6;
                        }
                    }
                    if ((7 == stPcReadWriteItemDataList.ItemDataList[i].Kind) || (9 == stPcReadWriteItemDataList.ItemDataList[i].Kind))
                    {
                        if (!base.CloseDriveSlaveTools())
                        {
                            return 6;
                        }
                    }
                    if ((((7 == stPcReadWriteItemDataList.ItemDataList[i].Kind) || (9 == stPcReadWriteItemDataList.ItemDataList[i].Kind)) || (10 == stPcReadWriteItemDataList.ItemDataList[i].Kind)) || (0x3e == stPcReadWriteItemDataList.ItemDataList[i].Kind))
                    {
                        if (!base.CloseMotionUnitTool())
                        {
                            return 6;
                        }
                    }
                    if ((((7 == stPcReadWriteItemDataList.ItemDataList[i].Kind) || (9 == stPcReadWriteItemDataList.ItemDataList[i].Kind)) || (0x29 == stPcReadWriteItemDataList.ItemDataList[i].Kind)) || (40 == stPcReadWriteItemDataList.ItemDataList[i].Kind))
                    {
                        if (!base.CloseCipSafetyTool())
                        {
                            return 6;
                        }
                    }
                    // These kinds mark the read as touching security-relevant data. Such a read
                    // later calls CheckSecurityInfoRead, and also sets isSecurityCheck when it
                    // follows a project read.
                    if ((((((((((((5 == stPcReadWriteItemDataList.ItemDataList[i].Kind) || (0x30 == stPcReadWriteItemDataList.ItemDataList[i].Kind)) || ((0x10 == stPcReadWriteItemDataList.ItemDataList[i].Kind) || (0x31 == stPcReadWriteItemDataList.ItemDataList[i].Kind))) || (0x24 == stPcReadWriteItemDataList.ItemDataList[i].Kind)) || ((50 == stPcReadWriteItemDataList.ItemDataList[i].Kind) || (13 == stPcReadWriteItemDataList.ItemDataList[i].Kind))) || ((0x2b == stPcReadWriteItemDataList.ItemDataList[i].Kind) || (0x2e == stPcReadWriteItemDataList.ItemDataList[i].Kind))) || (((9 == stPcReadWriteItemDataList.ItemDataList[i].Kind) || (0x29 == stPcReadWriteItemDataList.ItemDataList[i].Kind)) || ((0x17 == stPcReadWriteItemDataList.ItemDataList[i].Kind) || (0x15 == stPcReadWriteItemDataList.ItemDataList[i].Kind)))))))))
                    {
                        flag = true;
                        if (isAfterProjectData)
                        {
                            isSecurityCheck = true;
                        }
                    }
                    // This narrower list, which leaves out 9, 0x29, 0x17 and 0x15, presets the
                    // security point to 4 before CheckSecurityInfoRead may overwrite it.
                    if (((5 == stPcReadWriteItemDataList.ItemDataList[i].Kind) || (0x30 == stPcReadWriteItemDataList.ItemDataList[i].Kind)) || (((0x10 == stPcReadWriteItemDataList.ItemDataList[i].Kind) || (0x31 == stPcReadWriteItemDataList.ItemDataList[i].Kind)) || (0x24 == stPcReadWriteItemDataList.ItemDataList[i].Kind)) || ((50 == stPcReadWriteItemDataList.ItemDataList[i].Kind) || (13 == stPcReadWriteItemDataList.ItemDataList[i].Kind)) || ((0x2b == stPcReadWriteItemDataList.ItemDataList[i].Kind) || (0x2e == stPcReadWriteItemDataList.ItemDataList[i].Kind)))
                    {
                        getSecurityPoint = 4L;
                    }
                    // Counts how often this row's file name appears in the controller's read file
                    // list. Kinds 7 and 9 may appear up to twice, and kinds 0x2A, 0x26 and 40
                    // once. Kind 0x16 may appear once unless its name is "$$$HW_RACK". Going over
                    // the limit ends the loop with 0x52.
                    int count = m_pcReadWriteCtrl._strMemCardReadFilelist.FindAll(p => p == stPcReadWriteItemDataList.ItemDataList[i].FileName).Count;
                    if ((stPcReadWriteItemDataList.ItemDataList[i].Kind == 7) || (stPcReadWriteItemDataList.ItemDataList[i].Kind == 9))
                    {
                        if (2 < count)
                        {
                            num = 0x52;
                            break;
                        }
                    }
                    else if (stPcReadWriteItemDataList.ItemDataList[i].Kind == 0x2A)
                    {
                        if (1 < count)
                        {
                            num = 0x52;
                            break;
                        }
                    }
                    else if (stPcReadWriteItemDataList.ItemDataList[i].Kind == 0x26)
                    {
                        if (1 < count)
                        {
                            num = 0x52;
                            break;
                        }
                    }
                    else if (stPcReadWriteItemDataList.ItemDataList[i].Kind == 40)
                    {
                        if (1 < count)
                        {
                            num = 0x52;
                            break;
                        }
                    }
                    else if (((stPcReadWriteItemDataList.ItemDataList[i].Kind == 0x16) && (1 < count)) && ("$$$HW_RACK" != stPcReadWriteItemDataList.ItemDataList[i].FileName))
                    {
                        num = 0x52;
                        break;
                    }
                    string filePath = parent.szMemCardDataFolderPass + @"\$MELPRJ$\" + stPcReadWriteItemDataList.ItemDataList[i].FileName;
                    // A full path of 252 characters or more returns 0x16 at once. For example, a
                    // 240-character folder path leaves at most 1 character for the file name.
                    if (0xfc <= filePath.Length)
                    {
                        return 0x16;
                    }
                    // Resetting to 0 here means a ticked row that passes every check overrides the
                    // starting 1, while a later duplicate can still set 0x52.
                    num = 0;
                    // Accumulates, through the ref arrays, which slave PC, unit and CIP UCMM
                    // parameter targets the ticked rows include; the arrays are checked together
                    // after the loop.
                    base.CheckReadItemCheckStatus_Nexus(stPcReadWriteItemDataList.ItemDataList[i], ref isSlavePCParameterTarget, ref isUnitParameterTarget, ref isCip_UCMMParameterTarget);
                }
            }
            if (num != 0)
            {
                return num;
            }
            // A refusal of the accumulated slave and unit setting check is returned as 6, the same
            // code used when a tool refuses to close.
            if (!base.CheckSlaveUnitSettingToRead(isUnitParameterTarget, isSlavePCParameterTarget, isCip_UCMMParameterTarget))
            {
                return 6;
            }
            // Runs only when a security-relevant row was ticked, and it rechecks that $MELPRJ$
            // still exists. The check may rewrite getSecurityPoint. On result 1, point 3 after a
            // project read or point 1 otherwise shows a message and returns 6. Any other point
            // returns the controller's last application error instead.
            if (flag && Directory.Exists(parent.szMemCardDataFolderPass + @"\$MELPRJ$"))
            {
                num = m_pcReadWriteCtrl.CheckSecurityInfoRead(0, parent.szMemCardDataFolderPass, isAfterProjectData, isSecurityCheck, ref getSecurityPoint);
                if (1 == num)
                {
                    if (isAfterProjectData)
                    {
                        if (3L == getSecurityPoint)
                        {
                            MessageBox.Show(m_pcReadWriteCtrl.GetString((GXW3StringID) 3000362), PLCDataOperationMessage.Instance.GetString((GXW3StringID) StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            num = 6;
                        }
                        else
                        {
                            this.m_ulLastFailedAppError = m_pcReadWriteCtrl.GetLastAppErrorCode();
                            num = (uint) this.m_ulLastFailedAppError;
                        }
                    }
                    else if (1L == getSecurityPoint)
                    {
                        MessageBox.Show(m_pcReadWriteCtrl.GetString((GXW3StringID) 3000363), PLCDataOperationMessage.Instance.GetString((GXW3StringID) StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        num = 6;
                    }
                    else
                    {
                        this.m_ulLastFailedAppError = m_pcReadWriteCtrl.GetLastAppErrorCode();
                        num = (uint) this.m_ulLastFailedAppError;
                    }
                }
                if (num != 0)
                {
                    return num;
                }
            }
            // The rows are sorted before the POU link check and the read, so the order of the
            // ticked rows matters for both.
            base.SortLastItem(stPcReadWriteItemDataList);
            bool hasPlug = false;
            // When the POU link check fails nothing is read and 4 is returned; hasPlug is passed
            // on to the rebuild setting and later decides the post-read steps.
            if (base.CheckPouLink(stPcReadWriteItemDataList, out hasPlug))
            {
                EntityProvider provider = new EntityProvider();
                List<ulong> nonCompiledSourceFilesList = new List<ulong>();
                // Unless this is a new read, the project's compilable data is collected before the
                // read. The list leaves out anything under the built-in library FB/FUN folder or
                // the MC parts library folder, names containing '@', and FB, FUN, safety FB and
                // safety FUN files. The result is checked after the read to decide the FB/FUN
                // compiled flag.
                if (!ParentDialog.NewReadFlag)
                {
                    IRoot root = provider.FindRoot("Project");
                    if (root != null)
                    {
                        IElement[] descendants = new IElement[0];
                        IElement element = root.FindFirstDescendant(ProjectInfo.Project.Types.BuildinLibFbFunFolder);
                        if (element != null)
                        {
                            descendants = element.FindDescendants(ProjectInfo.Project.Types.CompilableData);
                        }
                        IElement[] elementArray2 = new IElement[0];
                        IElement element2 = root.FindFirstDescendant(ProjectInfo.Project.Types.MCPartsLibFolder);
                        if (element2 != null)
                        {
                            elementArray2 = element2.FindDescendants(ProjectInfo.Project.Types.CompilableData);
                        }
                        // Library membership is found by comparing Ids in nested loops, so the
                        // cost grows with project size times library size.
                        foreach (IElement element3 in root.FindDescendants(ProjectInfo.Project.Types.CompilableData))
                        {
                            bool flag2 = false;
                            foreach (IElement element4 in descendants)
                            {
                                if (element4.Id == element3.Id)
                                {
                                    flag2 = true;
                                    break;
                                }
                            }
                            bool flag3 = false;
                            foreach (IElement element5 in elementArray2)
                            {
                                if (element5.Id == element3.Id)
                                {
                                    flag3 = true;
                                    break;
                                }
                            }
                            if (((!flag2 && !flag3) && (-1 == element3.Name.IndexOf('@'))) && (((ProjectInfo.Project.Types.FbFile != element3.Type) && (ProjectInfo.Project.Types.FunFile != element3.Type)) && (ProjectInfo.Project.Types.SafetyFbFile != element3.Type) && (ProjectInfo.Project.Types.SafetyFunFile != element3.Type)))
                            {
                                nonCompiledSourceFilesList.Add(element3.Id);
                            }
                        }
                    }
                }
                m_pcReadWriteCtrl.SetRebuildInstanceMC(hasPlug);
                num = m_pcReadWriteCtrl.MemCardRead(stPcReadWriteItemDataList, Handle, parent.szMemCardDataFolderPass);
                // After a read involving security-relevant rows, the security version from source
                // info is reset to 0 whatever the read returned.
                if (flag)
                {
                    IOnlineOperationPLCDataOperation pLCDataOperation = provider.FindRoot("User").FindFirstDescendant(UserOnlineOperationDlg.Types.OnlineOperationPLCDataOperation) as IOnlineOperationPLCDataOperation;
                    if (pLCDataOperation != null)
                    {
                        pLCDataOperation.SetSecurityVersionFromSourceInfo(0);
                    }
                }
                // Code 1 from the read keeps the controller's last application error so the dialog
                // can report it.
                if (1 == num)
                {
                    this.m_ulLastFailedAppError = m_pcReadWriteCtrl.GetLastAppErrorCode();
                }
                if (num == 0)
                {
                    // With plug-ins present, files that were not read are marked uncompiled, and
                    // the structure data and EN/ENO return types are registered again.
                    if (hasPlug)
                    {
                        m_pcReadWriteCtrl.UnCompileNotReadFiles();
                        base.RegistStructureData();
                        base.RegistEnEnoReturnType(stPcReadWriteItemDataList);
                    }
                    // If any collected element is still uncompiled after the read, the flag turns
                    // false. With a new read the list is empty, so the flag stays true.
                    bool inCompilableFlag = true;
                    foreach (ulong num5 in nonCompiledSourceFilesList)
                    {
                        ICompilableData data2 = provider.FindElement(num5) as ICompilableData;
                        if ((data2 != null) && !data2.CompiledFlag)
                        {
                            inCompilableFlag = false;
                            break;
                        }
                    }
                    base.LocalCheckSymbolDbBuild(stPcReadWriteItemDataList);
                    base.LocalSetCompiledFlagForUsedFbFun(stPcReadWriteItemDataList, inCompilableFlag);
                    bool flag6 = false;
                    base.LocalSetCompiledFlagForUsedLabelReferencedParameter(stPcReadWriteItemDataList, false, ref flag6);
                    // When a security-relevant read did not follow a project read and the check
                    // set point 2, every piece of data is marked uncompiled and the user is told.
                    if ((flag && !isAfterProjectData) && (2L == getSecurityPoint))
                    {
                        m_pcReadWriteCtrl.UncompiledAllData();
                        MessageBox.Show(m_pcReadWriteCtrl.GetString((GXW3StringID) 3000361), PLCDataOperationMessage.Instance.GetString((GXW3StringID) StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                return num;
            }
            return 4;
        }

        /// <summary>
        /// Event handlers are removed only when disposing and the container exists, so a finalizer
        /// call never touches the grid. Failures while unhooking are ignored so the container and
        /// base class are still disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                try
                {
                    treeGridView.CellContentClick -= new DataGridViewCellEventHandler(treeGridView_CellContentClick);
                    treeGridView.CellContentDoubleClick -= new DataGridViewCellEventHandler(treeGridView_CellContentClick);
                    treeGridView.CellPainting -= new DataGridViewCellPaintingEventHandler(treeGridView_CellPainting);
                }
                catch
                {
                }
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid with fixed columns in this order: image, name, CPU, SD and
        /// intelligent-module drives, detail, title, date, size and local-device flag. Initialize
        /// hides and resizes columns by position, so this order must match those indexes. Single
        /// clicks and double clicks go to the same handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            base.SuspendLayout();
            this.treeGridView = new TreeGridView();
            this.treeGridView.AllowUserToAddRows = false;
            this.treeGridView.AllowUserToDeleteRows = false;
            this.treeGridView.AllowUserToResizeColumns = false;
            this.treeGridView.AllowUserToResizeRows = false;
            this.treeGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.treeGridView.Columns.AddRange(new DataGridViewColumn[] { this.column_ItemImage, this.column_ItemName, this.column_DriveCPU, this.column_DriveSD, this.column_DriveIntelli, this.column_Detail, this.column_Title, this.column_Date, this.column_Size, this.column_LocalDeviceFlg });
            this.treeGridView.EditMode = DataGridViewEditMode.EditOnEnter;
            this.treeGridView.ImageList = this.ParentDialog.GetTreeItemImages;
            this.treeGridView.Location = new System.Drawing.Point(10, 0x40);
            this.treeGridView.MultiSelect = false;
            this.treeGridView.Name = "treeGridView_Read";
            this.treeGridView.RowHeadersVisible = false;
            this.treeGridView.Size = new System.Drawing.Size(0x3b3, 0x117);
            this.treeGridView.TabIndex = 11;
            this.treeGridView.CellContentClick += new DataGridViewCellEventHandler(this.treeGridView_CellContentClick);
            this.treeGridView.CellContentDoubleClick += new DataGridViewCellEventHandler(this.treeGridView_CellContentClick);
            this.treeGridView.CellPainting += new DataGridViewCellPaintingEventHandler(this.treeGridView_CellPainting);
            this.column_ItemImage.Visible = false;
            this.column_ItemName.Width = 260;
            this.column_DriveCPU.Width = 50;
            this.column_DriveSD.Width = 50;
            this.column_DriveIntelli.Width = 50;
            this.column_Detail.Width = 0x4b;
            this.column_Title.Width = 150;
            this.column_Date.Width = 120;
            this.column_Size.Width = 170;
            base.Controls.Add(this.treeGridView);
            ((ISupportInitialize) this.treeGridView).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
            base.AutoScaleMode = AutoScaleMode.None;
            this.Font = new System.Drawing.Font("Tahoma", 8f);
        }
    }
}

/*
 * A WinForms user control that serves as the shared base for the memory-capacity dialog's tab
 * pages. It reads capacity limits from the project, the hardware-info service and the
 * memory-capacity controller, and it picks a file cluster size from the PC type string. It draws
 * icons in the header cells of the tree grid's check columns and routes clicks in columns 2–5 to
 * check-state changes or to detail-setting dialogs. Most of that behaviour branches on the TabMode
 * a derived page reports and on each node's ImageIndex. ParentDialog must be set through the
 * overloaded constructor, and Initialize must run before any method that uses m_pcReadWriteCtrl.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;
using AdvancedDataGridView;
using Mileria.GXW3.Resource.StringTable.Managed;
using PLCDataOperationMode = Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed.Mode;

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    /// <summary>
    /// This class contains common functions and values for Read/Write/Delete/Compare dialogs.
    /// </summary>
    public partial class RWTabPage : UserControl
    {
        /// <summary>
        /// Shared helper that supplies strings, fonts, the safety-project flag and check-state
        /// services. It stays null until Initialize runs, so ResourceDefinition, GetMaxSize and the
        /// detail dialogs opened from column 5 must not run before that.
        /// </summary>
        protected MemoryCapacityCommonCtrl m_pcReadWriteCtrl = null;
        protected int m_CurrentSDCardType;
        protected bool m_bNotCompiled = false;

        public PLCOpeResult m_pcConnect;
        public bool m_bReady;
        public bool m_bProtect;
        public bool m_bArea;
        public bool m_bUsing;
        /// <summary>
        /// Card type that the base GetSDCardType returns; GetMaxSize passes it to GetSDCardCapacity
        /// to fill slot 1 of the capacity array.
        /// </summary>
        public int m_SDCardType;
        public int m_DispType;
        /// <summary>
        /// Constants with values 0 and 1 that tell project verification from sequence verification.
        /// </summary>
        public const int m_iVerifyProject = 0;
        public const int m_iVerifySeq = 1;
        /// <summary>
        /// Three detail-button codes with the values 0, 1 and 2.
        /// </summary>
        public readonly int DEDATIL_BTN_NON = 0;
        public readonly int DEDATIL_BTN_FOLDER = 1;
        public readonly int DEDATIL_BTN_ITEM = 2;
        /// <summary>
        /// RGB components, each 0–255, kept as separate ints so a colour can be built with
        /// Color.FromArgb(colBkRed, colBkGreen, colBkBlue) or with the matching fore values.
        /// </summary>
        public readonly int colBkRed = 214;
        public readonly int colBkGreen = 232;
        public readonly int colBkBlue = 255;
        public readonly int colForeRed = 21;
        public readonly int colForeGreen = 66;
        public readonly int colForeBlue = 139;

        private long m_SourceinfoSize = 0;
        private long m_CallTreeSize = 0;

        public const int DZDEF_DRIVE_2 = 2;
        public const int DZDEF_DRIVE_4 = 4;

        private System.ComponentModel.IContainer componentsRWTabPage;
        protected System.Windows.Forms.Button m_btn_Favorite;
        protected System.Windows.Forms.Button m_btn_AllChoice;
        protected System.Windows.Forms.Button m_btn_TreeOpen;
        protected System.Windows.Forms.Button m_btn_AllDelete;
        protected System.Windows.Forms.GroupBox groupBox_CpuRomVer;
        protected System.Windows.Forms.ComboBox comboBox_CpuRomVer;
        protected System.Windows.Forms.GroupBox groupBox_MemoryCardKind;
        protected System.Windows.Forms.ComboBox comboBox_MemoryCardKind;
        protected System.Windows.Forms.GroupBox groupBox_Disp;
        protected System.Windows.Forms.ComboBox comboBox_Disp;
        protected System.Windows.Forms.GroupBox groupBox_Example;
        protected System.Windows.Forms.Label label_SD;
        protected System.Windows.Forms.Label label_CPU;
        protected System.Windows.Forms.PictureBox pictureBox_SD;
        protected System.Windows.Forms.PictureBox pictureBox_CPU;

        /// <summary>
        /// Reads the mode from the parent dialog each time it is used. It throws a
        /// NullReferenceException on a page built with the default constructor, because only the
        /// overloaded constructor sets ParentDialog.
        /// </summary>
        protected int GetCurrentMode
        {
            get { return this.ParentDialog.CurrentMode; }
        }

        #region Properties

        /// <summary>
        /// Parent dialog
        /// </summary>
        protected MemoryCapacityDlg ParentDialog { get; set; }

        /// <summary>
        /// Tab mode ID
        /// </summary>
        public virtual tabMode TabMode { get { return tabMode.Undefined; } }

        /// <summary>
        /// File tree list for drop
        /// </summary>
        public virtual List<FileTreeItemData> FileTreeList { get; set; }

        /// <summary>
        /// Data grid view
        /// </summary>
        public virtual TreeGridView GridData { get; set; }

        /// <summary>
        /// Select disp tree list
        /// </summary>
        public virtual List<PLCDataOpeCheckData> m_OnlineSelectTreeList { get; set; }

        public long m_System_CPUParameterSize = 0;

        /// <summary>
        /// Extension flags 0 and 1, and program capacities given in steps, where each "K" is
        /// counted as 1000 (48000, 64000, 128000).
        /// </summary>
        public const int NO_EXTEND_CAPACITY = 0;
        public const int EXTEND_CAPACITY_128KSTEP = 1;
        public const int PROGRAM_CAPACITY_64KSTEP = 64000;
        public const int PROGRAM_CAPACITY_128KSTEP = 128000;
        public const int PROGRAM_CAPACITY_48KSTEP = 48000;
        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public RWTabPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Overloaded constructor
        /// </summary>
        /// <param name="pd">Read/Write dialog</param>
        public RWTabPage(MemoryCapacityDlg pd)
        {
            // The dialog is stored before InitializeComponent so that every later call that goes
            // through ParentDialog (icons, mode, detail dialogs) can reach it.
            this.ParentDialog = pd;
            InitializeComponent();
        }

        #endregion

        #region Methods

        ///<summary>
        ///Cleans up unmanaged and managed resources.
        ///</summary>
        public virtual void Dispose()
        {
            // Runs Dispose(true) and then stops the finalizer from running a second Dispose(false)
            // pass on the same object.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~RWTabPage()
        {
            // Finalizer path: it calls Dispose(false) only when the public Dispose was never
            // called, since that call suppresses finalization.
            Dispose(false);
        }

        /// <summary>
        /// Overloaded initialize method.
        /// </summary>
        /// <param name="cReadWriteCtrl">Common control</param>
        public virtual void Initialize(MemoryCapacityCommonCtrl cReadWriteCtrl)
        {
            // Every call to Initialize replaces the selection list with a new empty one, so
            // selections made before a re-initialize are discarded.
            m_OnlineSelectTreeList = new List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.PLCDataOpeCheckData>();

            m_pcReadWriteCtrl = cReadWriteCtrl;
            // Applies the helper's font settings to this control before the button texts are set.
            m_pcReadWriteCtrl.ChangeFontInControl(this);
            // Must follow the assignment of m_pcReadWriteCtrl above, because ResourceDefinition
            // reads its strings through that helper.
            ResourceDefinition();
        }

        /// <summary>
        /// Virtual so a derived page can report a different card type. GetMaxSize calls this method
        /// instead of reading m_SDCardType directly, so an override changes which SD capacity is
        /// queried.
        /// </summary>
        protected virtual int GetSDCardType()
        {
            return m_SDCardType;
        }

        /// <summary>
        /// Get maximum capacity sizes (drive/SD card/comment/local device).
        /// </summary>
        /// <param name="lMaxCapacitySize">Receives capacity array: [0],[3]=Drive, [1]=SD card, [2]=Comment, [4]=Local device, [5]=Safety local device</param>
        protected void GetMaxSize(ulong[] lMaxCapacitySize)
        {
            // The provider is disposed at the end of this block, so the project object and the CPU
            // info taken from it are only used inside it.
            using (EntityProvider pProvider = new EntityProvider())
            {
                #region プログラム容量取得
                // Finds the root named "Project" and takes its first Project-type descendant.
                // PCType and ExecMode from this object feed both the drive queries and the CPU
                // info.
                IProject pProject = ((IElement)pProvider.FindRoot("Project"))
                                        .FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project) as IProject;

                IHWInfoProvider pHWInfoProvider;
                ServiceProvider pServiceBus = new ServiceProvider();
                // The hardware-info service answers the drive-capacity and SD-card-capacity
                // queries below.
                pServiceBus.ProvideService<IHWInfoProvider>(out pHWInfoProvider);

                ST_PARAM_CPU_INFO pParamCPUInfo = null;
                // The CPU info built from PC type and execution mode is used only for the
                // comment-data read inside the loop.
                pParamCPUInfo = new ST_PARAM_CPU_INFO(pProject.PCType, pProject.ExecMode);

                // Only i = 0, 3 and 4 get through the filter. The drive number i and the output
                // slot differ: i=0 fills slot 0 from drive 0, i=3 fills slot 2 with the comment
                // capacity, and i=4 fills slot 3 from drive 4.
                for (int i = 0; i < 6; i++)
                {
                    if (0 != i && 3 != i && 4 != i)
                    {
                        continue;
                    }

                    ulong ulCapacity = 0;
                    int iIndex = 0;

                    // Shifts drive numbers 3 and 4 down by one slot, so 3 → 2 and 4 → 3, while 0
                    // stays 0.
                    if (3 == i || 4 == i)
                    {
                        iIndex = i - 1;
                    }
                    else
                    {
                        iIndex = i;
                    }


                    // Slot 2 (from i=3) is not asked of GetDriveCapacity. Its value comes from the
                    // CPU comment data, so drive 3 itself is never queried.
                    if (2 == iIndex)
                    {
                        // コメント容量取得
                        List<byte> ListCommnetData = new List<byte>();
                        ServiceProvider ServiceBus = new ServiceProvider();
                        IPLCFormatController iPLCFormatController = null;
                        ServiceBus.ProvideService<IPLCFormatController>(out iPLCFormatController);
                        // Fills the byte list with CPU data for the given request code. The
                        // indexing below needs at least 32 bytes back, or it throws
                        // ArgumentOutOfRangeException.
                        iPLCFormatController.GetPLCData_CPU(pParamCPUInfo, 0x3400, ListCommnetData);

                        // Bytes 28–31 form a little-endian 32-bit count. For example, bytes 28..31
                        // = 0x00, 0x10, 0x00, 0x00 give 0x1000 = 4096.
                        ulCapacity = ((ulong)(ListCommnetData[31] << 24));
                        ulCapacity += ((ulong)(ListCommnetData[30] << 16));
                        ulCapacity += ((ulong)(ListCommnetData[29] << 8));
                        ulCapacity += ((ulong)ListCommnetData[28]);

                        // The count is doubled before it is stored, so 4096 becomes 8192. The
                        // local-device values further down are doubled the same way.
                        lMaxCapacitySize[iIndex] = ulCapacity * 2;
                    }
                    else if (false == pHWInfoProvider.GetDriveCapacity(pProject.PCType, i, out ulCapacity))
                    {
                        // A failed drive query stores 0 and does not leave whatever value the
                        // caller put in this slot.
                        lMaxCapacitySize[iIndex] = 0;
                    }
                    else
                    {
                        // On success the capacity from the hardware provider is stored without
                        // change.
                        lMaxCapacitySize[iIndex] = ulCapacity;
                    }
                }
                #endregion

                #region SDメモリカード容量取得
                ulong ulMaxSize = 0;
                // The card type comes from the overridable GetSDCardType, and slot 1 gets 0 when
                // the query fails.
                int cardtype = GetSDCardType();
                if (false == pHWInfoProvider.GetSDCardCapacity(cardtype, out ulMaxSize))
                {
                    lMaxCapacitySize[1] = 0;
                }
                else
                {
                    lMaxCapacitySize[1] = ulMaxSize;
                }
                #endregion
            }

            #region 安全デバイス・ラベルの容量を取得
            // This part runs after the entity provider is disposed and uses its own service
            // lookup. Slots 4 and 5 are written only on the conditions below; otherwise they keep
            // the caller's values, so the array must hold at least six elements.
            ServiceProvider MCPvd = new ServiceProvider();
            Mileria.GXW3.Controller.Offline.MemoryCapacity.Managed.IMemoryCapacityController pMemoryCapacity;
            MCPvd.ProvideService<Mileria.GXW3.Controller.Offline.MemoryCapacity.Managed.IMemoryCapacityController>(out pMemoryCapacity);

            int iCapacity = 0;
            bool bSafety = m_pcReadWriteCtrl.IsSafetyProject();

            IHWInfoProvider IHWInfo;
            MCPvd.ProvideService<IHWInfoProvider>(out IHWInfo);
            // The support query's result gates the local-device capacity: any value other than 2
            // leads to the calculation.
            int iRetVersion = IHWInfo.GetSupportInfo(0x1, 31300);

            // When the support value is 2, slot 4 is not written here.
            if (2 != iRetVersion)
            {
                pMemoryCapacity.CalcLocalDevCapacity(out iCapacity, bSafety);
                // The controller reports the local-device capacity in the out parameter, and the
                // stored value is twice that; for example, 1000 becomes 2000.
                lMaxCapacitySize[4] = (ulong)iCapacity * 2;
            }
            // Slot 5 (safety local device) is filled only for safety projects, and it is doubled
            // like slot 4.
            if (true == bSafety)
            {
                int iSafety = 0;
                pMemoryCapacity.CalcSafetyLocalDevCapacity(out iSafety);
                lMaxCapacitySize[5] = (ulong)iSafety * 2;
            }
            #endregion
        }

        /// <summary>
        /// Collects all referenced data.
        /// </summary>
        protected virtual void ResourceDefinition()
        {
            // The favorite button takes its caption from GetFavoriteBtnName(false), and the other
            // three buttons take theirs from the string table.
            this.m_btn_Favorite.Text = m_pcReadWriteCtrl.GetFavoriteBtnName(false);
            this.m_btn_AllChoice.Text = m_pcReadWriteCtrl.GetString(GXW3StringID.SID_2000012);
            this.m_btn_TreeOpen.Text = m_pcReadWriteCtrl.GetString(GXW3StringID.SID_2000011);
            this.m_btn_AllDelete.Text = m_pcReadWriteCtrl.GetString(GXW3StringID.SID_2000013);
        }

        /// <summary>
        /// Initializes SDCard selection drop down list(ReadTabPage/WriteTabPage).
        /// </summary>
        /// <param name="bArea">TRUE if equipment format active</param>
        /// <param name="bReady">TRUE if ready</param>
        public virtual void InitDlgCtrlSD(bool bArea, bool bReady)
        {

        }

        /// <summary>
        /// Draws icon in the column header of data grid view
        /// </summary>
        /// <param name="colIdx">Column index</param>
        /// <returns></returns>
        protected Image GetImageIconForColumnIndex(int colIdx)
        {
            Image img = null;

            // Only columns 2, 3 and 4 map to an image, and every other index returns null.
            // treeGridView_CellPainting asks only for columns 2–4, so it never gets null from
            // here.
            switch (colIdx)
            {
                case 2:
                    img = this.ParentDialog.GetTreeItemImages.Images[(int)IconID.Program_Execute];
                    break;
                case 3:
                    img = this.ParentDialog.GetTreeItemImages.Images[(int)IconID.Folder_Closed];
                    break;
                case 4:
                    img = this.ParentDialog.GetTreeItemImages.Images[(int)IconID.SystemParameter];
                    break;
            }

            return img;
        }

        /// <summary>
        /// Judge cluster size from PC Type
        /// </summary>
        /// <param name="szPCType">PC Type</param>
        protected long PCTypeToClusterSize(string szPCType)
        {
            // 1024 is the default when no pattern below matches.
            long lcluster = 1024;

            IHWInfoProvider ihw;
            new ServiceProvider().ProvideService<IHWInfoProvider>(out ihw);
            int iRetVersion = ihw.GetSupportInfo(0x01, 31300);

            // The checks are separate ifs, not else-ifs, so a later match overwrites an earlier
            // one. A string containing both "08" and "120" ends at 16384. szPCType must not be
            // null, or IndexOf throws.
            if (-1 != szPCType.IndexOf("00") ||
                -1 != szPCType.IndexOf("01") ||
                -1 != szPCType.IndexOf("02"))
            {
                lcluster = 1024;
            }
            if (-1 != szPCType.IndexOf("04"))
            {
                lcluster = 1024;
            }
            if (-1 != szPCType.IndexOf("08"))
            {
                lcluster = 2048;
            }

            // A type containing "16" gets 4096, except when it also contains "NC", which gives
            // 1024.
            if (-1 != szPCType.IndexOf("16"))
            {
                lcluster = 4096;
                if (-1 != szPCType.IndexOf("NC"))
                {
                    lcluster = 1024;
                }
            }

            // Only the exact string "L32H" gets 4096, and every other string containing "32" gets
            // 8192.
            if (-1 != szPCType.IndexOf("32"))
            {
                if ("L32H" == szPCType)
                {
                    lcluster = 4096;
                }
                else
                {
                    lcluster = 8192;
                }
            }

            // The "120" check comes last, so it overrides all the earlier results.
            if (-1 != szPCType.IndexOf("120"))
            {
                lcluster = 16384;
            }
            return lcluster;
        }



        /// <summary>
        /// Event method for cell painting.
        /// </summary>
        /// <param name="sender">Target object</param>
        /// <param name="e">Source object</param>
        protected void treeGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            IHWInfoProvider ihw;
            new ServiceProvider().ProvideService<IHWInfoProvider>(out ihw);
            int iRetVersion = ihw.GetSupportInfo(0x01, 31300);

            #region DrawIcon
            // Acts only on header cells (RowIndex −1) of columns 2–4, and only while the
            // background is part of this paint pass. Every other cell is left to the grid's
            // default painting.
            if (e.ColumnIndex >= 2 && e.ColumnIndex <= 4 && e.RowIndex == -1 && (e.PaintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
            {
                // Works on a Bitmap copy of the list image, which is disposed once drawn, so the
                // shared ImageList entry is not touched.
                Bitmap bm = new Bitmap(this.GetImageIconForColumnIndex(e.ColumnIndex));

                // Background and selection background are painted first so that the icon is drawn
                // on top of them.
                DataGridViewPaintParts parts = e.PaintParts & (DataGridViewPaintParts.Background | DataGridViewPaintParts.SelectionBackground);
                e.Paint(e.ClipBounds, parts);

                // Draw the image clipped to the cell.
                Rectangle ResultRec = e.CellBounds;
                // The icon is drawn 4 pixels larger than the source image and offset 15 pixels
                // right and 8 down from the cell's top-left corner; for example, a 16×16 image
                // fills a 20×20 area at (X+15, Y+8).
                ResultRec.Size = new Size(bm.Size.Width + 4, bm.Size.Height + 4);
                ResultRec.X += 15;
                ResultRec.Y += 8;
                e.Graphics.DrawImage(bm, ResultRec);
                bm.Dispose();

                // Paint the parts of the cell that the DataGridView hasn't painted yet.
                DataGridViewPaintParts NewParts = e.PaintParts & (~(parts));
                // Paints the remaining parts, such as border and content, after the icon so they
                // end up above it. Setting Handled then stops the grid from painting the cell
                // again over the icon.
                e.Paint(e.ClipBounds, NewParts);

                // Signal that the cell has been painted.
                e.Handled = true;
            }
            #endregion
        }

        /// <summary>
        /// Event method for cell content click
        /// </summary>
        /// <param name="sender">Source object</param>
        /// <param name="e">Event argument</param>
        protected virtual void treeGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // CurrentNode is the grid's selected node. Each branch below relies on the clicked row
            // having become current and reads its ImageIndex to find the item kind.
            var currentNode = ((TreeGridView)sender).CurrentNode;

            // CPU
            if (e.ColumnIndex >= 2 && e.ColumnIndex <= 3)
            {
                // ImageIndex 0 is treated as the root row, and clicking it selects or clears the
                // whole column. In Verify mode the root row is toggled like any other node
                // instead.
                if (currentNode.ImageIndex == 0 && TabMode != tabMode.Verify)
                {
                    this.DoAllChoice(false, e.ColumnIndex);
                }
                else
                {
                    // The order matters: toggle and propagate first, then recompute the parent
                    // check boxes of both CPU columns 2 and 3, because a change in one column can
                    // affect the other.
                    this.ChangeCheckStateCPU(e.ColumnIndex, currentNode);
                    FixedConditionCheck(e.ColumnIndex, currentNode);
                    this.ChangeParentCheckBox(2);
                    this.ChangeParentCheckBox(3);
                }

                // Saved-state refresh runs after every click in columns 2–3, whichever branch was
                // taken.
                this.UpdateSavedState();
            }
            // SD
            else if (e.ColumnIndex == 4)
            {
                // For the SD column only the root row and the system/safety parameter, global
                // comment and favorite rows can be toggled. Clicks on any other row change nothing
                // but still refresh the saved state.
                if (currentNode.ImageIndex == 0)
                {
                    this.DoAllChoice(false, e.ColumnIndex);
                }
                else if ((int)IconID.SystemParameter == currentNode.ImageIndex ||
                         (int)IconID.SafetySystemParameter == currentNode.ImageIndex)                  // Safety
                {
                    this.ChangeCheckState(e.ColumnIndex, currentNode);
                }
                else if ((int)IconID.GlobalDeviceComment == currentNode.ImageIndex)
                {
                    this.ChangeCheckState(e.ColumnIndex, currentNode);
                }
                else if ((int)IconID.Favorite == currentNode.ImageIndex)
                {
                    this.ChangeCheckState(e.ColumnIndex, currentNode);
                }
                this.UpdateSavedState();
            }
            // Settings
            else if (e.ColumnIndex == 5)
            {
                // Program detail settings
                if ((int)IconID.ProgramFolder == currentNode.ImageIndex ||
                    (int)IconID.FBFolder == currentNode.ImageIndex)
                {
                    // Program folders and FB folders share one detail dialog flow; they differ
                    // only in the dialog instance taken from the parent and in the execMode value
                    // (5 or 16) passed to Initialize.
                    ProgramDetailSetting prgDetail;
                    int execMode;
                    if ((int)IconID.ProgramFolder == currentNode.ImageIndex)
                    {
                        prgDetail = this.ParentDialog.ProgramDetail;
                        execMode = 5;
                    }
                    else
                    {
                        prgDetail = this.ParentDialog.FBDetail;
                        execMode = 16;
                    }
                    // The dialog is re-initialized with the clicked folder node on each click, so
                    // it reflects the node's current children.
                    prgDetail.Initialize(currentNode, m_pcReadWriteCtrl, GetCurrentMode, execMode);
                    if (TabMode == tabMode.Read ||
                        TabMode == tabMode.MemCardRead)
                    {
                        // In the read tabs the run-step information is fetched before the dialog
                        // is shown.
                        prgDetail.GetRunStep();
                    }
                    DialogResult ret = prgDetail.ShowDialog();

                    // The follow-up runs only when the dialog was not cancelled, the tab is the
                    // zero-value mode or MemCardWrite, and the parent's file-size menu item is
                    // checked.
                    if ((DialogResult.Cancel != ret) &&
                        ((TabMode == default(tabMode)) || (TabMode == tabMode.MemCardWrite)))
                    {
                        if (this.ParentDialog.m_ToolStripMenuItem_FileSize.Checked)
                        {
                            for (int i = 0; i < currentNode.Nodes.Count; i++)
                            {
                                bool bCallTreeFlg = false;

                                // A child counts when column 2 is true or column 3 is non-null and
                                // true. Column 2 is cast without a null check, so it must hold a
                                // bool.
                                if (((bool)currentNode.Nodes[i].Cells[2].Value) || (currentNode.Nodes[i].Cells[3].Value != null && ((bool)currentNode.Nodes[i].Cells[3].Value)))
                                {
                                    bCallTreeFlg = true;
                                }

                                if (bCallTreeFlg)
                                {

                                    ulong ResultPRGSize = 0;
                                    // Column 9 holds the size as a string, and TryParse leaves 0
                                    // when the text is null or not a number.
                                    ulong.TryParse((string)currentNode.Nodes[i].Cells[9].Value, out ResultPRGSize);
                                }
                            }
                        }
                    }
                }
                // Slave unit details
                else if ((int)IconID.SlaveUnit_Ethernet == currentNode.ImageIndex ||
                         (int)IconID.SlaveUnit_CCLink == currentNode.ImageIndex)
                {
                    // Module id 4 is passed to both kinds of slave unit; only the CC-Link icon
                    // sets the flag that is passed as isCCIEInfo.
                    ushort moduleid = 4;
                    bool isCCIEInfo = (int)IconID.SlaveUnit_CCLink == currentNode.ImageIndex;
                    using (SlaveUnitDetail plcPasswordsDlg = new SlaveUnitDetail())
                    {
                        // The dialog opens only when Initialize reports success, and the using
                        // block disposes it either way.
                        if (plcPasswordsDlg.Initialize(m_pcReadWriteCtrl, moduleid, isCCIEInfo))
                        {
                            plcPasswordsDlg.ShowDialog();
                        }
                    }
                }
                else
                {
                    // All remaining rows are matched against FileTreeList by comparing each
                    // entry's Kind with the row's ImageIndex, which relies on TreeItemKind values
                    // matching the icon indices.
                    for (int i = 0; i < this.FileTreeList.Count; i++)
                    {
                        if (currentNode.ImageIndex == (int)this.FileTreeList[i].Kind)
                        {
                            if (TreeItemKind.GlobalDeviceComment == this.FileTreeList[i].Kind)
                            {
                                #region Global Device Comment
                                // A global device comment row opens a dialog for every list entry
                                // of that kind, without the file-name check that the
                                // local-comment, device-memory and file-register branches use.
                                using (CommentSettingDlg commentDetail = new CommentSettingDlg())
                                {
                                    commentDetail.Initialize((PLCDataOperationMode)GetCurrentMode, this.FileTreeList[i].FileName, this.FileTreeList[i].DetailDataID, m_pcReadWriteCtrl);
                                    commentDetail.ShowDialog();
                                }
                                #endregion
                            }
                            else if (TreeItemKind.LocalDeviceComment == this.FileTreeList[i].Kind)
                            {
                                #region Local Device Comment
                                // Local comments, device memory and file registers also need
                                // column 1 (the displayed name) to equal the entry's FileName, so
                                // only the entry for the clicked row opens.
                                if ((string)currentNode.Cells[1].Value == this.FileTreeList[i].FileName)
                                {
                                    using (CommentSettingDlg commentDetail = new CommentSettingDlg())
                                    {
                                        commentDetail.Initialize((PLCDataOperationMode)GetCurrentMode, this.FileTreeList[i].FileName, this.FileTreeList[i].DetailDataID, m_pcReadWriteCtrl);
                                        commentDetail.ShowDialog();
                                    }
                                }
                                #endregion
                            }
                            else if (TreeItemKind.DeviceMemory == this.FileTreeList[i].Kind)
                            {
                                // Device memory
                                if ((string)currentNode.Cells[1].Value == this.FileTreeList[i].FileName)
                                {
                                    string strDvMName = this.FileTreeList[i].FileName;
                                    // When the entry's name equals the localized string
                                    // SID_2000119, the name actually read is taken from the helper
                                    // instead and passed to the device-memory dialog.
                                    if (m_pcReadWriteCtrl.GetString(GXW3StringID.SID_2000119) == strDvMName)
                                    {
                                        strDvMName = m_pcReadWriteCtrl.GetReadDevMenName();
                                    }

                                    using (DevMemDetailSetting devMemSetting = new DevMemDetailSetting())
                                    {
                                        devMemSetting.Initialize(m_pcReadWriteCtrl, GetCurrentMode, strDvMName, this.FileTreeList[i].LocalDeviceMemory);

                                        // After a non-cancelled edit in the zero-value tab mode, a
                                        // device memory that was checked in column 2 is unchecked.
                                        if ((DialogResult.Cancel != devMemSetting.ShowDialog()) &&
                                            (TabMode == default(tabMode)) && ((bool)currentNode.Cells[2].Value))
                                        {
                                            // Change check to uncheck
                                            currentNode.Cells[2].Value = false;
                                            // The unchecked state is pushed through
                                            // ChangeCheckStateForOneFile so that dependent state
                                            // follows the cell value.
                                            this.ChangeCheckStateForOneFile(2, currentNode);
                                        }
                                    }
                                }
                            }
                            else if (TreeItemKind.FileRegstor == this.FileTreeList[i].Kind)
                            {
                                // File Register
                                if ((string)currentNode.Cells[1].Value == this.FileTreeList[i].FileName)
                                {
                                    ulong ulFileRegSize = 0;
                                    // In the zero-value tab mode the file-register dialog gets
                                    // size 0; in every other mode it gets the size stored in the
                                    // list entry.
                                    if (TabMode == default(tabMode))
                                    {
                                        ulFileRegSize = 0;
                                    }
                                    else
                                    {
                                        ulFileRegSize = this.FileTreeList[i].size;
                                    }
                                    using (FileRegDetailSetting frSetting = new FileRegDetailSetting())
                                    {
                                        frSetting.Initialize(m_pcReadWriteCtrl, GetCurrentMode, (string)currentNode.Cells[1].Value, ulFileRegSize);
                                        frSetting.ShowDialog();
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Executes when cell content click occurs.
        /// </summary>
        /// <param name="nColumnIndex">Index of column</param>
        /// <param name="CurrentNode">Current node</param>
        public virtual void ChangeCheckStateCPU(int nColumnIndex, TreeGridNode CurrentNode)
        {
            // Filter of item kinds for folder propagation. An empty list means every child of the
            // folder is processed.
            List<TreeItemKind> TargetList = new List<TreeItemKind>();

            IHWInfoProvider ihw;
            new ServiceProvider().ProvideService<IHWInfoProvider>(out ihw);
            int iRetVersion = ihw.GetSupportInfo(0x01, 31300);
            // Unit parameters are toggled on their own with no call/caller processing.
            if ((int)IconID.UnitParameter == CurrentNode.ImageIndex)
            {
                ChangeCheckStateForOneFile(nColumnIndex, CurrentNode);
                return;
            }
            // The call/caller pairing below applies only when the support query returns 1. For
            // other values these two icons fall through to ChangeCheckStateCPU_Child further down.
            if ((int)IconID.Call_02 == CurrentNode.ImageIndex && 1 == iRetVersion)
            {
                //--------------------------------------------------------------------------
                // Call/Caller - Caller is selected
                //--------------------------------------------------------------------------
                ChangeCheckState(nColumnIndex, CurrentNode);
                bool bCheck = (bool)CurrentNode.Cells[nColumnIndex].Value;
                // Outside Verify, every CalledItemForCall node under a ParamFolder child of the
                // first root node is made to match the caller. Nodes whose column cell is null are
                // skipped, and a node is toggled only when its state differs, so matching nodes
                // are left as they are.
                if (TabMode != tabMode.Verify)
                {
                    // Caller is corresponding to Call
                    for (int i = 0; i < this.GridData.Nodes[0].Nodes.Count; i++)
                    {
                        // Search folder
                        if ((int)IconID.ParamFolder == this.GridData.Nodes[0].Nodes[i].ImageIndex)
                        {
                            // Search file
                            for (int t = 0; t < this.GridData.Nodes[0].Nodes[i].Nodes.Count; t++)
                            {
                                // Only two levels are searched: root → parameter folder → item. A
                                // called item deeper in the tree is not synchronized.
                                if ((int)IconID.CalledItemForCall == this.GridData.Nodes[0].Nodes[i].Nodes[t].ImageIndex)
                                {
                                    if (this.GridData.Nodes[0].Nodes[i].Nodes[t].Cells[nColumnIndex].Value != null &&
                                        bCheck != (bool)this.GridData.Nodes[0].Nodes[i].Nodes[t].Cells[nColumnIndex].Value)
                                    {
                                        this.ChangeCheckState(nColumnIndex, this.GridData.Nodes[0].Nodes[i].Nodes[t]);
                                    }
                                }
                            }
                        }
                    }
                }
                // Returns right away so that the generic ChangeCheckState at the end is not
                // applied a second time.
                return;
            }
            else if ((int)IconID.CalledItemForCall == CurrentNode.ImageIndex && 1 == iRetVersion)
            {
                //--------------------------------------------------------------------------
                // Call/Caller - Call is selected
                //--------------------------------------------------------------------------
                ChangeCheckState(nColumnIndex, CurrentNode);
                // Mirror of the branch above: the clicked called item's new state is pushed to
                // every Call_02 node under the parameter folders.
                bool bCheck = (bool)CurrentNode.Cells[nColumnIndex].Value;
                if (TabMode != tabMode.Verify)
                {
                    // Call is corresponding to Caller
                    for (int i = 0; i < this.GridData.Nodes[0].Nodes.Count; i++)
                    {
                        // Search folder
                        if ((int)IconID.ParamFolder == this.GridData.Nodes[0].Nodes[i].ImageIndex)
                        {
                            // Search file
                            for (int t = 0; t < this.GridData.Nodes[0].Nodes[i].Nodes.Count; t++)
                            {
                                if ((int)IconID.Call_02 == this.GridData.Nodes[0].Nodes[i].Nodes[t].ImageIndex)
                                {
                                    if (this.GridData.Nodes[0].Nodes[i].Nodes[t].Cells[nColumnIndex].Value != null &&
                                        bCheck != (bool)this.GridData.Nodes[0].Nodes[i].Nodes[t].Cells[nColumnIndex].Value)
                                    {
                                        this.ChangeCheckState(nColumnIndex, this.GridData.Nodes[0].Nodes[i].Nodes[t]);
                                    }
                                }
                            }
                        }
                    }
                }
                return;
            }
            else if ((int)IconID.Program == CurrentNode.ImageIndex || (int)IconID.SafeProgram == CurrentNode.ImageIndex)   // Safety
            {
                // Program and safety program rows are toggled and then checked for call/caller
                // size, with the verify branch enabled.
                ChangeCheckStateCPU_Child(nColumnIndex, CurrentNode, true);
                return;
            }
            else if ((int)IconID.FunctionFolder == CurrentNode.ImageIndex
                     || (int)IconID.FBInitialFolder == CurrentNode.ImageIndex
                     || (int)IconID.GlobalLabelInitFolder == CurrentNode.ImageIndex
                     || ((int)IconID.Call_02 == CurrentNode.ImageIndex && 1 != iRetVersion)
                     || ((int)IconID.CalledItemForCall == CurrentNode.ImageIndex && 1 != iRetVersion)
                     || (int)IconID.SFCWithoutStart == CurrentNode.ImageIndex
                     || (int)IconID.FuctionBlockSFC == CurrentNode.ImageIndex
                     || (int)IconID.FunctionSFC == CurrentNode.ImageIndex
                     || (int)IconID.SafetySFCWithoutStart == CurrentNode.ImageIndex
                     || ((int)IconID.SFCWithStart == CurrentNode.ImageIndex && 1 != iRetVersion))
            {
                // SFC kinds, FB/function/initial folders, and the call/caller icons when the
                // support value is not 1, all take the same single-node path as programs.
                ChangeCheckStateCPU_Child(nColumnIndex, CurrentNode, true);
                return;
            }
            else if ((int)IconID.ProgramFolder == CurrentNode.ImageIndex
                     || (int)IconID.FBFolder == CurrentNode.ImageIndex)
            {
                // Program and FB folders pass the still-empty TargetList, so every child goes
                // through the call/caller handling.
                this.ChangeCheckStateCPU_ChildinFolder(TargetList, nColumnIndex, CurrentNode, true);
                return;
            }
            else if ((int)IconID.GlobalLabelFolder == CurrentNode.ImageIndex)
            {
                // Only GlobalLabel children are processed under a global label folder.
                TargetList.Add(TreeItemKind.GlobalLabel);                           // Label file
                this.ChangeCheckStateCPU_ChildinFolder(TargetList, nColumnIndex, CurrentNode, true);
                return;
            }
            else if ((int)IconID.ParamFolder == CurrentNode.ImageIndex)
            {
                // Only UnitParameter and SystemParameter children are processed under a parameter
                // folder.
                TargetList.Add(TreeItemKind.UnitParameter);                         // Unit parameter
                TargetList.Add(TreeItemKind.SystemParameter);                       // System parameter

                this.ChangeCheckStateCPU_ChildinFolder(TargetList, nColumnIndex, CurrentNode, true);
                return;
            }
            else if ((int)IconID.Folder_FavoriteKindClose == CurrentNode.ImageIndex)
            {
                // Favorite-kind folders use the folder-wide toggle and skip call/caller checks.
                this.ChangeCheckStateForFolder(nColumnIndex, CurrentNode);
                return;
            }
            else
            {
                // Any other kind is a plain toggle with no propagation.
                this.ChangeCheckState(nColumnIndex, CurrentNode);
            }
        }

        /// <summary>
        /// Execute change check state for child node.
        /// </summary>
        /// <param name="nColumnIndex">Index of column</param>
        /// <param name="CurrentNode">CPU node</param>
        /// <param name="bVerify">TRUE if verify</param>
        private void ChangeCheckStateCPU_Child(int nColumnIndex, TreeGridNode CurrentNode, bool bVerify)
        {
            // Toggles first, then reads the resulting value. A null cell means the row has no
            // check box in this column, and the method stops there.
            ChangeCheckState(nColumnIndex, CurrentNode);

            if (CurrentNode.Cells[nColumnIndex].Value == null)
            {
                return;
            }

            bool bCheck = (bool)CurrentNode.Cells[nColumnIndex].Value;
            // Size-checked path: the zero-value mode, MemCardWrite, or Verify when the row has at
            // least 10 cells, so that column 9 (the size) exists. bVerify false shuts out both
            // Verify branches.
            if ((TabMode == default(tabMode)) ||
                (TabMode == tabMode.MemCardWrite) ||
                ((TabMode == tabMode.Verify) && bVerify && 10 <= CurrentNode.Cells.Count))
            {
                ulong ulSize = 0;
                // Nothing more happens when column 9 does not parse as a number.
                if (ulong.TryParse((string)CurrentNode.Cells[9].Value, out ulSize) == true)
                {
                    // When CheckCallCallerTree returns false, ChangeCheckState is called on the
                    // node a second time.
                    if (CheckCallCallerTree(nColumnIndex, ulSize, CurrentNode.ImageIndex, bCheck) == false)
                    {
                        ChangeCheckState(nColumnIndex, CurrentNode);
                    }
                }
            }
            else if ((TabMode == tabMode.Read) ||
                (TabMode == tabMode.MemCardRead) ||
                (TabMode == tabMode.Delete) ||
                ((TabMode == tabMode.Verify) && bVerify && 10 > CurrentNode.Cells.Count))
            {
                // Name-based path for the read-type modes, and for Verify rows with fewer than 10
                // cells; the name in column 1 identifies the item.
                CheckCallCallerTreeRead(nColumnIndex, (string)CurrentNode.Cells[1].Value, CurrentNode.ImageIndex, bCheck);
            }
        }

        /// <summary>
        /// Execute change check state for child node in folder.
        /// </summary>
        /// <param name="TargetList">Target list</param>
        /// <param name="nColumnIndex">Index of column</param>
        /// <param name="CurrentNode">CPU node</param>
        /// <param name="bVerify">TRUE if verify</param>
        private void ChangeCheckStateCPU_ChildinFolder(List<TreeItemKind> TargetList, int nColumnIndex, TreeGridNode CurrentNode, bool bVerify)
        {
            // Same flow as ChangeCheckStateCPU_Child, except the folder itself is toggled and the
            // size or name checks run for each child.
            ChangeCheckState(nColumnIndex, CurrentNode);

            if (CurrentNode.Cells[nColumnIndex].Value == null)
            {
                return;
            }

            bool bCheck = (bool)CurrentNode.Cells[nColumnIndex].Value;
            if ((TabMode == default(tabMode)) ||
                (TabMode == tabMode.MemCardWrite) ||
                ((TabMode == tabMode.Verify) && bVerify && 10 <= CurrentNode.Cells.Count))
            {
                for (int i = 0; i < CurrentNode.Nodes.Count; i++)
                {
                    // A non-empty TargetList skips children whose ImageIndex is not in the list;
                    // for example, with [GlobalLabel] only global-label children are checked.
                    if (0 < TargetList.Count)
                    {
                        bool bTarget = false;
                        for (int n = 0; n < TargetList.Count; n++)
                        {
                            if ((int)TargetList[n] == CurrentNode.Nodes[i].ImageIndex)
                            {
                                bTarget = true;
                                break;
                            }
                        }
                        if (!bTarget)
                        {
                            continue;
                        }
                    }

                    ulong ulSize = 0;
                    // Each child's size comes from its own column 9. Unlike the single-node path,
                    // a false result from CheckCallCallerTree is not acted on here.
                    if (ulong.TryParse((string)CurrentNode.Nodes[i].Cells[9].Value, out ulSize) == true)
                    {
                        this.CheckCallCallerTree(nColumnIndex, ulSize, CurrentNode.Nodes[i].ImageIndex, bCheck);
                    }
                }
            }
            else if ((TabMode == tabMode.Read) ||
                (TabMode == tabMode.MemCardRead) ||
                (TabMode == tabMode.Delete) ||
                ((TabMode == tabMode.Verify) && bVerify && 10 > CurrentNode.Cells.Count))
            {
                // In the name-based modes every child is passed on, because TargetList is not
                // applied on this path.
                for (int i = 0; i < CurrentNode.Nodes.Count; i++)
                {
                    CheckCallCallerTreeRead(nColumnIndex, (string)CurrentNode.Nodes[i].Cells[1].Value, CurrentNode.Nodes[i].ImageIndex, bCheck);
                }
            }
        }

        /// <summary>
        /// Execute fixed condition check
        /// </summary>
        /// <param name="nIndex">Index of column</param>
        /// <param name="CurrentNode">CPU node</param>
        private void FixedConditionCheck(int nIndex, TreeGridNode CurrentNode)
        {
        }

        /// <summary>
        /// Gearing check with forcibly fixed
        /// </summary>
        /// <param name="nIndex">Index of column</param>
        /// <param name="bCheck">TRUE if check</param>
        /// <param name="CurrentNode">Current node</param>
        /// <param name="iRetSupport">Support information</param>
        /// <param name="objFolderNode">Folder node</param>
        /// <param name="objFileNode">PRG node</param>
        private void GearingCheckForciblyFixed(int nIndex, bool bCheck, TreeGridNode CurrentNode, int iRetSupport, TreeGridNode objFolderNode, TreeGridNode objFileNode)
        {
            // The folder and file kinds are read by casting ImageIndex to TreeItemKind, and the
            // clicked node's kind is kept as a raw icon index.
            TreeItemKind TreeKindForFolder = (TreeItemKind)objFolderNode.ImageIndex;
            TreeItemKind TreeKindForFile = (TreeItemKind)objFileNode.ImageIndex;
            int iCurrentImageIndex = CurrentNode.ImageIndex;

            // Acts only under the six listed folder kinds and when the clicked node is one of the
            // listed program, label, folder or SFC kinds; Call_02 counts only when the support
            // value is 1.
            if ((TreeItemKind.ParamFolder == TreeKindForFolder) ||
                (TreeItemKind.ProgramFolder == TreeKindForFolder) ||
                (TreeItemKind.GlobalLabelFolder == TreeKindForFolder) ||
                (TreeItemKind.FBFUNFolder == TreeKindForFolder) ||
                (TreeItemKind.GlobalLabelInitFolder == TreeKindForFolder) ||
                (TreeItemKind.LocalLabelInitFolder == TreeKindForFolder))
            {
                if ((int)IconID.ProgramFolder == iCurrentImageIndex ||
                    (int)IconID.GlobalLabelFolder == iCurrentImageIndex ||
                    (int)IconID.FBFolder == iCurrentImageIndex ||
                    (int)IconID.GlobalLabel == iCurrentImageIndex ||
                    (int)IconID.FBLabelINIT == iCurrentImageIndex ||
                    (((int)IconID.Call_02 == iCurrentImageIndex && 1 == iRetSupport) ||
                     (int)IconID.Program == iCurrentImageIndex ||
                     (int)IconID.FunctionFolder == iCurrentImageIndex ||
                     (int)IconID.FBInitialFolder == iCurrentImageIndex ||
                     (int)IconID.GlobalLabelInitFolder == iCurrentImageIndex ||
                     (int)IconID.SafeGlobalLabel == iCurrentImageIndex ||
                     (int)IconID.GlobalLabelINIT == iCurrentImageIndex ||
                     (int)IconID.FunctionLabelINIT == iCurrentImageIndex ||
                     // Safety
                     (int)IconID.SafeProgram == iCurrentImageIndex ||
                     (int)IconID.SFCWithoutStart == iCurrentImageIndex ||
                     (int)IconID.FuctionBlockSFC == iCurrentImageIndex ||
                     (int)IconID.SafetySFCWithoutStart == iCurrentImageIndex ||
                     (int)IconID.FunctionSFC == iCurrentImageIndex))
                {
                    // Under a parameter folder the method continues only when the support value is
                    // 1 and the file is a unit or system parameter; otherwise it returns without
                    // changing anything.
                    if (TreeItemKind.ParamFolder == TreeKindForFolder)
                    {
                        // Folder and item type compare
                        if (1 == iRetSupport)
                        {
                            // Folder and item type compare
                            if ((TreeItemKind.UnitParameter != TreeKindForFile) &&
                                (TreeItemKind.SystemParameter != TreeKindForFile))
                            {
                                // With support 1, any file other than a unit or system parameter
                                // stops the method here.
                                return;
                            }
                        }
                        else
                        {
                            // Any support value other than 1 stops the method for parameter
                            // folders.
                            return;
                        }
                    }
                    else if (TreeItemKind.FBFUNFolder == TreeKindForFolder)
                    {
                        // FBFolder and item type compare
                        if (((TreeItemKind.Fb == TreeKindForFile) || (TreeItemKind.Fun == TreeKindForFile)) &&
                            (objFileNode.Cells[1].Style.ForeColor == System.Drawing.Color.DarkGray))
                        {
                            // Cannot compare READ
                            return;
                        }
                    }
                    else
                    {
                        // Only the other folder kinds get their own check set here; parameter and
                        // FB/function folders keep their folder cell as it is.
                        objFolderNode.Cells[nIndex].Value = bCheck;
                        this.ReverceCheckOff(nIndex, objFolderNode, false);
                    }

                    // Call is selected automatically
                    if (objFileNode.Cells[nIndex].Value != null)
                    {
                        // Unchecked for CALL
                        objFileNode.Cells[nIndex].Value = bCheck;
                        // The file is first set to bCheck and its ReverceCheckOff is run with
                        // false.
                        this.ReverceCheckOff(nIndex, objFileNode, false);
                        // For the listed program, label, FB/function and safety kinds, and for
                        // system parameters when support is 1, the file is set to the opposite of
                        // bCheck before ChangeCheckStateCPU_Child. That method starts with its own
                        // ChangeCheckState call and then runs the call/caller check, with the
                        // verify branch disabled.
                        if (((TreeItemKind.SystemParameter == TreeKindForFile && 1 == iRetSupport) ||
                             (TreeItemKind.Program == TreeKindForFile) ||
                             (TreeItemKind.Fb == TreeKindForFile) ||
                             (TreeItemKind.Fun == TreeKindForFile) ||
                             (TreeItemKind.GlobalLabel == TreeKindForFile) ||
                            // Safety
                             (TreeItemKind.SafetyProgram == TreeKindForFile) ||
                             (TreeItemKind.SafetyFbFile == TreeKindForFile) ||
                             (TreeItemKind.SafetyFunFile == TreeKindForFile) ||
                             (TreeItemKind.SafetyCommonGlobalLabel == TreeKindForFile) ||
                             (TreeItemKind.SafetyGlobalLabel == TreeKindForFile)))
                        {
                            objFileNode.Cells[nIndex].Value = !bCheck;
                            this.ChangeCheckStateCPU_Child(nIndex, objFileNode, false);
                            // ReverceCheckOff runs again with true after the call/caller
                            // processing, and the method returns.
                            this.ReverceCheckOff(nIndex, objFileNode, true);
                            return;
                        }
                    }
                }
                // Parameter
                else if ((int)IconID.ParamFolder == iCurrentImageIndex)
                {
                    // When the clicked node is the parameter folder itself, the folder cell is
                    // always set to bCheck first.
                    objFolderNode.Cells[nIndex].Value = bCheck;
                    this.ReverceCheckOff(nIndex, objFolderNode, false);

                    // Call is selected automatically
                    if (objFileNode.Cells[nIndex].Value != null)
                    {
                        // Unchecked for CALL
                        objFileNode.Cells[nIndex].Value = bCheck;
                        // Unit parameters are in this list too, unlike in the branch above, so
                        // clicking the parameter folder also runs call/caller handling for unit
                        // parameters.
                        if (TreeItemKind.UnitParameter == TreeKindForFile ||
                            (TreeItemKind.SystemParameter == TreeKindForFile && 1 == iRetSupport) ||
                            (TreeItemKind.Program == TreeKindForFile) ||
                            (TreeItemKind.Fb == TreeKindForFile) ||
                            (TreeItemKind.Fun == TreeKindForFile) ||
                            (TreeItemKind.GlobalLabel == TreeKindForFile) ||
                           // Safety
                            (TreeItemKind.SafetyProgram == TreeKindForFile) ||
                            (TreeItemKind.SafetyFbFile == TreeKindForFile) ||
                            (TreeItemKind.SafetyFunFile == TreeKindForFile) ||
                            (TreeItemKind.SafetyCommonGlobalLabel == TreeKindForFile) ||
                            (TreeItemKind.SafetyGlobalLabel == TreeKindForFile))
                        {
                            objFileNode.Cells[nIndex].Value = !bCheck;
                            this.ChangeCheckStateCPU_Child(nIndex, objFileNode, false);
                            this.ReverceCheckOff(nIndex, objFileNode, true);
                            return;
                        }
                        else
                        {
                            // Kinds not listed just get ReverceCheckOff with false after their
                            // value is set.
                            this.ReverceCheckOff(nIndex, objFileNode, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gearing check to ractivate the fixed condition
        /// </summary>
        /// <param name="nIndex">Index of column</param>
        /// <param name="bCheck">TRUE if check</param>
        /// <param name="CurrentNode">Current node</param>
        /// <param name="iRetSupport">Support information</param>
        /// <param name="objFolderNode">Folder node</param>
        /// <param name="objFileNode">PRG node</param>
        private void GearingCheckFixed(int nIndex, bool bCheck, TreeGridNode CurrentNode, int iRetSupport, TreeGridNode objFolderNode, TreeGridNode objFileNode)
        {
            TreeItemKind TreeKindForFolder = (TreeItemKind)objFolderNode.ImageIndex;
            TreeItemKind TreeKindForFile = (TreeItemKind)objFileNode.ImageIndex;
            int iCurrentImageIndex = CurrentNode.ImageIndex;

            // Global-label and global-label-init folders go to the GVL handler, and program and
            // local-label-init folders go to the PRG handler. The two conditions test different
            // folder kinds, so each call runs at most one handler.
            if ((TreeItemKind.GlobalLabelFolder == TreeKindForFolder) ||
                (TreeItemKind.GlobalLabelInitFolder == TreeKindForFolder))
            {
                // GlobalLabel
                GearingCheckFixedForGVLFolder(nIndex, bCheck, CurrentNode, iRetSupport, objFolderNode, objFileNode);
            }
            if ((TreeItemKind.ProgramFolder == TreeKindForFolder) ||
                (TreeItemKind.LocalLabelInitFolder == TreeKindForFolder))
            {
                // Program/FunctionBlock/Function
                GearingCheckFixedForPRGFolder(nIndex, bCheck, CurrentNode, iRetSupport, objFolderNode, objFileNode);
            }
        }

        /// <summary>
        /// Gearing check in global label folder
        /// </summary>
        /// <param name="nIndex">Index of column</param>
        /// <param name="bCheck">TRUE if check</param>
        /// <param name="CurrentNode">Current node</param>
        /// <param name="iRetSupport">Support information</param>
        /// <param name="objFolderNode">Folder node</param>
        /// <param name="objFileNode">PRG node</param>
        private void GearingCheckFixedForGVLFolder(int nIndex, bool bCheck, TreeGridNode CurrentNode, int iRetSupport, TreeGridNode objFolderNode, TreeGridNode objFileNode)
        {
            TreeItemKind TreeKindForFile = (TreeItemKind)objFileNode.ImageIndex;
            int iCurrentImageIndex = CurrentNode.ImageIndex;

            if ((int)IconID.GlobalLabel == iCurrentImageIndex || 
                (int)IconID.GlobalLabelFolder == iCurrentImageIndex ||
                (int)IconID.SafeGlobalLabel == iCurrentImageIndex || // Safety
                (int)IconID.GlobalLabelInitFolder == iCurrentImageIndex ||
                (int)IconID.GlobalLabelINIT == iCurrentImageIndex)
            {
                // GlobalLabelLinkCheck decides whether the clicked kind and the file kind are
                // linked. When it returns false, neither the folder nor the file is changed.
                if (false == GlobalLabelLinkCheck(iCurrentImageIndex, TreeKindForFile))
                {
                    return;
                }

                // Folder
                objFolderNode.Cells[nIndex].Value = bCheck;
                // The folder and the item are both set to bCheck, and each gets ReverceCheckOff
                // with false.
                this.ReverceCheckOff(nIndex, objFolderNode, false);

                // Item
                objFileNode.Cells[nIndex].Value = bCheck;
                this.ReverceCheckOff(nIndex, objFileNode, false);
                // Global, safety global and safety common global labels are set to the opposite of
                // bCheck and sent through ChangeCheckStateCPU_Child with the verify branch
                // enabled. ReverceCheckOff then runs with true on the file.
                if (TreeItemKind.GlobalLabel == TreeKindForFile ||
                    TreeItemKind.SafetyGlobalLabel == TreeKindForFile ||
                    TreeItemKind.SafetyCommonGlobalLabel == TreeKindForFile)
                {
                    // Call is selected automatically
                    objFileNode.Cells[nIndex].Value = !bCheck;
                    this.ChangeCheckStateCPU_Child(nIndex, objFileNode, true);
                    this.ReverceCheckOff(nIndex, objFileNode, true);
                }
            }
        }
        #endregion

    }
}

/*
 * Provides the memory-card "write" tab of the PLC data operation dialog. It lists project files in
 * a tree grid, shows the memory-card folder path, and writes the checked items to that folder. The
 * dialog constructor wires the grid into GridData, and Initialize reshapes the layout once base
 * setup is done. DispTree rebuilds the tree from the project file list and the folder path, then
 * restores its expand and collapse state. SetPLCWriteCollapseList and ChangeTreeState work on the
 * top-level nodes under the first root. Do validates the items and runs the write, and any error
 * text it keeps is later returned by GetErrorString.
 */
using Functions = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data;
using AdvancedDataGridView;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Resource.StringTable.Managed;

using Mileria.GXW3.ServiceBus.Managed.Dialog;

using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Framework;


namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    /// <summary>
    /// TabPage for Write
    /// </summary>
    public class TabPageMemCardWrite : TabPageMemCard
    {
        /// <summary>
        /// Temporary error string storage
        /// </summary>
        private string m_szErrorString;

        /// <summary>
        /// TabMode "Write" return
        /// </summary>
        public override tabMode TabMode
        {
            // The mode is fixed: this tab reports MemCardWrite whatever its state.
            get { return tabMode.MemCardWrite; }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public TabPageMemCardWrite()
        {
            // This constructor builds the grid but neither assigns ParentDialog nor points
            // GridData at the grid, unlike the dialog constructor below.
            InitializeComponent();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="pd">PLCDataOperationDlg object</param>
        public TabPageMemCardWrite(PLCDataOperationDlg pd)
            : base(pd)
        {
            //ParentDialog create is called before InitializeComponent
            //Configure GUI data
            ParentDialog = pd;
            // ParentDialog must be set before this call, because InitializeComponent reads
            // ParentDialog.GetTreeItemImages for the grid's image list.
            InitializeComponent();

            m_Update_Button.Visible = false;

            // GridData refers to this tab's grid, so DispTree and ChangeTreeState build and expand
            // this grid through it.
            GridData = treeGridView;
        }

        #region "VS"

        /// <summary>
        /// Release resources
        /// </summary>
        public override void Dispose()
        {
            // Dispose(true) detaches the grid handlers and releases components before the base
            // class disposes; SuppressFinalize keeps the finalizer from running Dispose(false)
            // afterwards.
            Dispose(true);
            base.Dispose();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Release resources
        /// </summary>
        ~TabPageMemCardWrite()
        {
            // The finalizer passes false, so the block that detaches handlers and disposes
            // components is skipped.
            Dispose(false);
        }

        /// <summary>
        /// Component designers variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Write TreeView
        /// </summary>
        protected TreeGridView treeGridView;

        #region Windows Web Form Designer generated code 

        /// <summary>
        /// The procedure which releases the resource which the tab page uses.
        /// </summary>
        /// <param name="disposing">If it is true resources for both managed and unmanaged are free.If it is false only unmanaged resources are released.</param>
        protected override void Dispose(bool disposing)
        {
            // Do not remove this method.
            // Never change signature.
            if (disposing)
            {
                // Handlers are detached only when components exists; it is created at the start of
                // InitializeComponent.
                if (components != null)
                {
                    // Exceptions while detaching are swallowed, so components.Dispose and
                    // base.Dispose still run.
                    try
                    {
                        this.treeGridView.CellContentClick -= new System.Windows.Forms.DataGridViewCellEventHandler(treeGridView_CellContentClick);
                        // Double-click was bound to the same click handler, so the same method is
                        // removed here.
                        this.treeGridView.CellContentDoubleClick -= new System.Windows.Forms.DataGridViewCellEventHandler(treeGridView_CellContentClick);
                        this.treeGridView.CellPainting -= new System.Windows.Forms.DataGridViewCellPaintingEventHandler(treeGridView_CellPainting);
                    }
                    catch
                    {
                    }
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// I initialize it by details control.
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();
            this.treeGridView = new TreeGridView();

            //
            // treeGridView
            //
            this.treeGridView.AllowUserToAddRows = false;
            this.treeGridView.AllowUserToDeleteRows = false;
            this.treeGridView.AllowUserToResizeColumns = false;
            this.treeGridView.AllowUserToResizeRows = false;
            this.treeGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.treeGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
																		this.column_ItemImage,
																		this.column_ItemName,
																		this.column_DriveCPU,
																		this.column_DriveSD,
																		this.column_DriveIntelli,
                                                                        this.column_Detail,
																		this.column_Title,
																		this.column_Date,
																		this.column_Size,
																		this.column_ElementID,
                                                                        this.column_LocalDeviceFlg});
            this.treeGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.treeGridView.ImageList = ParentDialog.GetTreeItemImages;
            this.treeGridView.Location = new System.Drawing.Point(10, 64);
            this.treeGridView.MultiSelect = false;
            this.treeGridView.Name = "treeGridView_Write";
            this.treeGridView.RowHeadersVisible = false;
            this.treeGridView.Size = new System.Drawing.Size(947, 279);
            this.treeGridView.TabIndex = 10;
            this.treeGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.treeGridView_CellContentClick);
            this.treeGridView.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.treeGridView_CellContentClick);
            this.treeGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.treeGridView_CellPainting);
            this.column_ItemImage.Visible = false;
            this.column_ItemName.Width = 260;
            this.column_DriveCPU.Width = 50;
            this.column_DriveSD.Width = 50;
            this.column_DriveIntelli.Width = 50;
            this.column_Detail.Width = 75;
            this.column_Title.Width = 150;
            this.column_Date.Width = 120;
            this.column_Size.Width = 170;
            this.column_ElementID.Visible = false;

            this.Controls.Add(this.treeGridView);


            ((System.ComponentModel.ISupportInitialize)(this.treeGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Font = new System.Drawing.Font("Tahoma", 8F);

        }

        #endregion


        /// <summary>
        /// "Write" tab, which I will initialize with dialog.
        /// </summary>
        /// <param name="cReadWriteCtrl">PLCDataOperationCommonCtrl object</param>
        public override void Initialize(PLCDataOperationCommonCtrl cReadWriteCtrl)
        {
            // Base setup runs first, and the tab-specific layout changes below are applied on top
            // of it.
            base.Initialize(cReadWriteCtrl);

            // Indexes follow the AddRange order in InitializeComponent: 2 is column_DriveCPU, 4 is
            // column_DriveIntelli and 6 is column_Title, which widens from 150 to 252.
            treeGridView.Columns[2].Visible = false;
            treeGridView.Columns[4].Visible = false;
            treeGridView.Columns[6].Width += 102;

            // The grid moves down 55 pixels and loses 55 pixels of height, so its bottom edge
            // stays put. For example, Y 64 with height 279 becomes Y 119 with height 224, and the
            // bottom stays at 343.
            this.treeGridView.Location = new System.Drawing.Point(this.treeGridView.Location.X, this.treeGridView.Location.Y + 55);
            this.treeGridView.Height -= 55;

            // The path label, text box and reference button fill the 55-pixel strip freed above
            // the grid.
            text_Reference.Location = new System.Drawing.Point(114, 10);
            label_Path.Location = new System.Drawing.Point(10, 13);
            btn_Reference.Location = new System.Drawing.Point(849, 8);

            label_Path.Visible = true;
            text_Reference.Visible = true;
            btn_Reference.Visible = true;

            label_Path.Text = m_pcReadWriteCtrl.GetString(GXW3StringID.ID_FOLDERPATH);
            btn_Reference.Text = m_pcReadWriteCtrl.GetString(GXW3StringID.ID_REFERENCE);

            // Both flags are set only after all layout and captions are in place.
            m_bArea = true;
            m_bReady = true;
        }

        /// <summary>
        /// I will insert an object into the tree structure and make it.
        /// </summary>
        /// <param name="aNode">Node pointer</param>
        /// <param name="aList">List</param>
        /// <param name="aEMode">dialog mode</param>
        protected override void CreateTreeSub(TreeGridNode aNode,
                                              List<FileTreeItemData> aList,
                                              Mode aEMode,
                                              Dictionary<int, Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadPLCFileTreeViewData> plcFileList,
                                              int aVerifyType = 0)
        {
            // The write tab ignores aEMode, plcFileList and aVerifyType and always builds the
            // write tree from aList.
            CreateWriteTree(aNode, aList);
        }


        /// <summary>
        /// It does tree.
        /// </summary>
        /// <param name="bReadCabFiles">read cab file flag</param>
        public override uint DispTree(bool bReadCabFiles, System.Collections.Generic.Dictionary<int, Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadPLCFileTreeViewData> plcFileList)
        {
            // uli is never changed, so DispTree always returns 0.
            uint uli = 0;
            string szPrjName = "";
            // szPrjName is filled by ref and passed to CreateTree together with the file list.
            List<FileTreeItemData> stProjectFileTree = m_pcReadWriteCtrl.GetProjectFileTree(ref szPrjName);

            // remove safety-communication setting file.
            m_pcReadWriteCtrl.RemoveSafetyFileFromFileList(ref stProjectFileTree);

            // The grid is cleared before rebuilding, so repeated calls do not duplicate nodes.
            GridData.Nodes.Clear();		// Tree data is initialized

            // The cast needs the controller's dialog to be a MemCardOperationDlg; any other type
            // throws InvalidCastException.
            MemCardOperationDlg cDlg = (MemCardOperationDlg)m_pcReadWriteCtrl.m_PcReadWriteDlg;

            text_Reference.Text = cDlg.szMemCardDataFolderPass;

            // The same folder path shown in text_Reference is handed to the controller before the
            // tree is built.
            m_pcReadWriteCtrl.MemCardReadCabFiles(cDlg.szMemCardDataFolderPass, 9);

            CreateTree(GridData, szPrjName, stProjectFileTree, Mode.MemCardWrite, plcFileList);
            ExpandAll(GridData);
            // FileTreeList keeps the filtered list that the tree was built from, with the safety
            // file already removed.
            FileTreeList = stProjectFileTree;
            // The tree is first fully expanded. InitGridChecked then makes sure the dialog-info
            // elements exist in the project before InitGridTreeCollapse runs.
            InitGridChecked(GridData);
            InitGridTreeCollapse(GridData);
            ChangeDispItem();
            return uli;
        }

        /// <summary>
        /// Set flag
        /// </summary>
        /// <param name="treeGridView"></param>
        private void InitGridChecked(TreeGridView treeGridView)
        {
            // Get online function dialog
            EntityProvider provider = new EntityProvider();
            // funcs is used without a null check, so the project must already contain a functions
            // folder.
            IRoot project = provider.FindRoot("Project");

            // Get root container of online function dialog
            IElement funcs = project.FindFirstDescendant(Functions.Types.FunctionsFolder);
            IElement onlineOpeDlgFolder = funcs.FindFirstChild(Functions.OnlineOperationDlg.Types.OnlineOperationDlgFolder);
            // The dialog folder is created under the functions folder only when it is missing.
            if (onlineOpeDlgFolder == null)
            {
                onlineOpeDlgFolder = provider.CreateElement(Functions.OnlineOperationDlg.Types.OnlineOperationDlgFolder,
                                                 "OnlineOperationDlgFolder", funcs);
            }
            // Get root element
            IElement infoDlgRoot = project.FindFirstDescendant(Functions.OnlineOperationDlg.PLCDataOperation.Types.OnlineOperationDlgInfo);

            // The info element is searched across the whole project, not just under the dialog
            // folder. It is created under that folder only when none is found anywhere. This
            // method never reads or changes its grid parameter.
            if (infoDlgRoot == null)
            {
                infoDlgRoot = provider.CreateElement(Functions.OnlineOperationDlg.PLCDataOperation.Types.OnlineOperationDlgInfo,
                                                 "OnlineOperationDlgInfo", onlineOpeDlgFolder);

            }
        }

        /// <summary>
        /// I preserve the state when the read displays it at the next activation follows.
        /// </summary>
        public override void SetPLCWriteCollapseList()
        {
            EntityProvider prv = new EntityProvider();
            IRoot ioRoot = prv.FindRoot("Project");
            // The as-cast yields null if the element is missing; DispTree creates it through
            // InitGridChecked.
            Functions.OnlineOperationDlg.PLCDataOperation.IOnlineOperationDlgInfo infoLock = ioRoot.FindFirstDescendant(Functions.OnlineOperationDlg.PLCDataOperation.Types.OnlineOperationDlgInfo) as Functions.OnlineOperationDlg.PLCDataOperation.IOnlineOperationDlgInfo;

            List<int> sList = new List<int>();
            List<int> rList = new List<int>();

            // rList is replaced by the out argument, so its initial empty list is discarded.
            infoLock.GetPLCWriteCollapseList(out rList);
            for (int i = 0; i < rList.Count; i++)
            {
                // Only stored entries equal to 17 or 33 are carried over; every other stored value
                // is dropped and rebuilt from the current grid.
                if ((17 == rList[i])
                    || (33 == rList[i]))
                {
                    sList.Add(rList[i]);
                }
            }


            // A top-level child whose first child is not sited counts as collapsed, and its
            // ImageIndex is recorded. Each top-level child must therefore have at least one child.
            // For example, stored [17, 5, 33] and one collapsed node with image 9 give [17, 33,
            // 9].
            for (int i = 0; i < treeGridView.Nodes[0].Nodes.Count; i++)
            {
                TreeGridNode node = treeGridView.Nodes[0].Nodes[i];
                if (node.Nodes[0].IsSited == false)
                {
                    sList.Add(node.ImageIndex);
                }
            }


            // The stored list is replaced as a whole, not merged.
            infoLock.SetPLCWriteCollapseList(sList);

        }
        /// <summary>
        /// switches expand to collapse for all node 
        /// </summary>
        public override void ChangeTreeState()
        {
            bool isSited = false;
            for (int i = 0; i < GridData.Nodes[0].Nodes.Count; i++)
            {
                if (GridData.Nodes[0].Nodes[i].IsSited)
                {
                    isSited = true;
                }
            }

            // If any top-level child is sited, the whole tree collapses; it expands only when none
            // is sited. So with three children and one of them sited, the tree collapses.
            if (isSited)
            {
                CollapseAll(GridData); //Collapse all node
            }
            else
            {
                ExpandAll(GridData);  //Expand all node
            }
        }

        /// <summary>
        /// Write
        /// </summary>
        /// <param name="stPcReadWriteItemDataList">PcReadWriteItemDataList</param>
        /// <param name="Handle">Handle</param>
        public override uint Do(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PcReadWriteItemDataList stPcReadWriteItemDataList, IntPtr Handle)
        {
            // change item order for write.
            changeWriteOrder(stPcReadWriteItemDataList);

            // CPU or option module no use Fb file then alert disp 
            if (0 != CheckFbFileUseNoUseFbFile(stPcReadWriteItemDataList))
            {
                // A nonzero FB-file check result ends the write with code 2 before any path check
                // or write.
                return 2u;
            }

            // The result starts at 3 and stays there if no item is checked. Each checked item that
            // passes the path test sets it to 0.
            uint function_result = 3u;
            MemCardOperationDlg cDlg = (MemCardOperationDlg)m_pcReadWriteCtrl.m_PcReadWriteDlg;
            for (int i = 0; i < stPcReadWriteItemDataList.ItemDataList.Count; i++)
            {
                // Not write free FB file.
                if (16 == stPcReadWriteItemDataList.ItemDataList[i].Kind
                    && "SlibFbFile" == stPcReadWriteItemDataList.ItemDataList[i].FileName)
                {
                    // Items with Kind 16 named "SlibFbFile" are skipped entirely: they neither
                    // count as checked nor go through the length test.
                    continue;
                }

                if (stPcReadWriteItemDataList.ItemDataList[i].Cheked)
                {
                    string Temp = cDlg.szMemCardDataFolderPass + "\\$MELPRJ$\\" + stPcReadWriteItemDataList.ItemDataList[i].FileName;
                    // The built path adds 10 characters of "\$MELPRJ$\" between the folder and the
                    // file name. With a folder "C:\Card" (7 characters), a 235-character name
                    // gives exactly 252 and fails.
                    if (252 <= Temp.Length)
                    {
                        // Maximum path length exceeded 
                        function_result = 22u;
                        // The first over-long path stops the loop with 22, even if earlier items
                        // had set 0, and no write happens.
                        break;
                    }
                    function_result = 0u;
                }
            }
            // parameter item (globalinfo,profile) is selected?
            if (Project.PcSeries.M2GSeries == this.m_pcReadWriteCtrl.GetCpuSeries()
                && function_result == 0u)
            {

                // The parameter check runs only for M2GSeries CPUs when path validation ended with
                // 0.
                uint chkFlags = 0;

                //check input file in list
                for (int i = 0; i < stPcReadWriteItemDataList.ItemDataList.Count; ++i)
                {
                    // Every item is scanned, checked or not. Kind 26 sets the global-info flag and
                    // ends the scan, so a Kind 72 item after it is never seen.
                    if (26 == stPcReadWriteItemDataList.ItemDataList[i].Kind)
                    {
                        chkFlags |= CHECK_PARAMETER_SELECT_GLBLINF_DATA;
                        break;
                    }
                    else if (72 == stPcReadWriteItemDataList.ItemDataList[i].Kind)
                    {
                        chkFlags |= CHECK_PARAMETER_SELECT_PROFILE_DATA;
                    }
                }


                // With no flags set, the checker is skipped and the write proceeds directly.
                if (chkFlags != 0)
                {
                    // In processing increases figure the mouse pointer.
                    System.Windows.Forms.Cursor m_orgCursor2 = System.Windows.Forms.Cursor.Current;
                    try
                    {
                        // The finally block restores the original cursor even when the method
                        // returns early with 57.
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                        Mileria.GXW3.Controller.Checker.Managed.ICheckerController mCheckerController;

                        Mileria.GXW3.ServiceBus.Managed.ServiceProvider mServiceProvider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
                        mServiceProvider.ProvideService<Mileria.GXW3.Controller.Checker.Managed.ICheckerController>(out mCheckerController);

                        bool bErrorOccurent = false;
                        // Both a failed preparation and a reported error return 57, and
                        // MemCardWrite is never called.
                        if (!mCheckerController.PrepareWriteCheck(chkFlags, out bErrorOccurent))
                        {
                            function_result = 57u;
                            return function_result;
                        }

                        if (bErrorOccurent)
                        {
                            function_result = 57u;
                            return function_result;
                        }
                    }
                    finally
                    {
                        System.Windows.Forms.Cursor.Current = m_orgCursor2;
                    }
                }

            }
            if (function_result == 0u)
            {
                // The controller's result replaces the validation result and becomes the value Do
                // returns.
                function_result = m_pcReadWriteCtrl.MemCardWrite(stPcReadWriteItemDataList, Handle, cDlg.szMemCardDataFolderPass);

                // Code 1 keeps the application error code, while codes 45 and 46 keep the
                // controller's error text.
                if (1u == function_result)
                {
                    // Get error information
                    m_ulLastFailedAppError = m_pcReadWriteCtrl.GetLastAppErrorCode();
                }
                else if (45u == function_result
                    || 46u == function_result)
                {
                    m_szErrorString = m_pcReadWriteCtrl.GetErrorString();
                }
            }

            //When the parameters differ
            if (285212673u == function_result
                || 285212674u == function_result)
            {
                // These two codes can come only from MemCardWrite, because every other path ends
                // with 2, 3, 22, 57 or 0.
                m_szErrorString = m_pcReadWriteCtrl.GetErrorString();
            }

            return function_result;
        }

        #endregion

        /// <summary>
        /// Error = I return the string.
        /// </summary>
        /// <returns></returns>
        public override string GetErrorString()
        {
            // Returns the text last stored by Do. It is null until Do stores one, and Do never
            // clears it, so it can come from an earlier write.
            return m_szErrorString;
        }
    }
}

/*
 * Shows the user data files a PLC holds and deletes the ones the user ticks. Initialize hands the
 * controller to the base class first, because the layout and caption code after it reads
 * m_pcReadWriteCtrl. DispTree calls CreateFileTreeList, which identifies the CPU, lists its user
 * data files and adds memory card files when the card is ready. It then filters the entries by
 * m_iRetPattern and m_iRetPatternFxv before the grid is rebuilt. Do checks that at least one item
 * is ticked and runs the card and duplex-file checks. It then passes the CPU and SD folder paths
 * to UserDataDelete and redraws the tree after a full or partial success.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    /// <summary>
    /// Delete tab of the user data dialog; its TabMode is UserDelete.
    /// </summary>
    public class TabPageUserDelete : TabPageUser
    {
        private IContainer components;
        /// <summary>
        /// Built in InitializeComponent and handed to GridData, so code that works through GridData
        /// reaches this grid.
        /// </summary>
        protected AdvancedDataGridView.TreeGridView treeGridView;

        public override tabMode TabMode
        {
            get { return tabMode.UserDelete; }
        }

        public TabPageUserDelete()
        {
            InitializeComponent();
        }

        public TabPageUserDelete(PLCDataOperationDlg pd)
            : base(pd)
        {
            // ParentDialog is set before InitializeComponent, because InitializeComponent reads
            // ParentDialog.GetTreeItemImages for the grid's ImageList.
            this.ParentDialog = pd;
            InitializeComponent();
            this.GridData = this.treeGridView;
        }

        #region Pubric Method
        /// <summary>
        /// Dispose(true) detaches the grid handlers and disposes components before base.Dispose
        /// runs. SuppressFinalize then keeps the finalizer from running the cleanup a second time.
        /// </summary>
        public override void Dispose()
        {
            Dispose(true);
            base.Dispose();
            GC.SuppressFinalize(this);
        }

        ~TabPageUserDelete()
        {
            // 派生クラスのファイナライザでは Dispose(bool disposing) メソッドを disposing パラメータを false にして呼び出す必要があります。
            Dispose(false);
        }

        public override void Initialize(PLCDataOperationCommonCtrl cReadWriteCtrl)
        {
            base.Initialize(cReadWriteCtrl);

            // Column 3 is column_DriveSD by the AddRange order in InitializeComponent. With FxV
            // pattern 1 it stays visible, because CreateFileTreeList then lists drive-2 firmware
            // files.
            if (1 == m_iRetPattern && 1 != m_iRetPatternFxv)
            {
                //SD列は非表示にする
                treeGridView.Columns[3].Visible = false;
            }
            //Intelli列、詳細、タイトルは不要なので非表示にする
            treeGridView.Columns[4].Visible = false;
            // Indices 4, 5 and 6 are column_DriveIntelli, column_Detail and column_Title, in
            // AddRange order.
            treeGridView.Columns[5].Visible = false;
            treeGridView.Columns[6].Visible = false;

            // The CPU and SD rows are 26 pixels apart: the labels sit at y 12 and 38, the text
            // boxes at 9 and 35, and the buttons at 5 and 31.
            label_PassCPU.Location = new Point(10, 12);
            label_PassSD.Location = new Point(10, 38);

            text_ReferenceCPU.Location = new Point(231, 9);
            text_ReferenceSD.Location = new Point(231, 35);

            btn_ReferenceCPU.Location = new Point(849, 5);
            btn_ReferenceSD.Location = new Point(849, 31);

            label_PassCPU.Visible = true;
            text_ReferenceCPU.Visible = true;
            // Under pattern 1 only the browse button is hidden; the CPU path label and text box
            // stay visible.
            if (1 == m_iRetPattern)
            {
                btn_ReferenceCPU.Visible = false;
            }
            else
            {
                btn_ReferenceCPU.Visible = true;
            }
            label_PassCPU.Text = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.FLID_USERDATA_DELETE_PASSCPU);
            btn_ReferenceCPU.Text = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.FLID_USERDATA_DELETE_REFERENCECPU);

            label_PassSD.Text = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.FLID_USERDATA_DELETE_PASSSD);
            btn_ReferenceSD.Text = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.FLID_USERDATA_DELETE_REFERENCESD);
        }

        /// <summary>
        /// Rebuilds the grid from nothing on each call and replaces FileTreeList with the new list.
        /// It returns the code from CreateFileTreeList.
        /// </summary>
        public override uint DispTree(bool bReadCabFiles, Dictionary<int, ReadPLCFileTreeViewData> plcFileList)
        {
            string strTitle = "";
            List<FileTreeItemData> list = new List<FileTreeItemData>();

            this.treeGridView.Nodes.Clear();

            // The result is not checked before CreateTree. On failure the list is empty and the
            // title holds the error text, so the tree shows just that title row.
            uint ret = CreateFileTreeList(plcFileList, ref list, ref strTitle);

            //ツリーに表示
            CreateTree(this.treeGridView,
                strTitle,
                list,
                Mode.UserDataDelete, plcFileList, 0);

            ExpandAll(this.treeGridView);   //編集可能セルの表示だとツリー全展開の挙動が変になるため個別で対応。
            GridData = this.treeGridView;   //DispTreeでは、GridDataをクリアしないので、ここで設定する。

            this.FileTreeList = list;

            return ret;
        }

        /// <summary>
        /// 削除処理
        /// </summary>
        /// <param name="stPcReadWriteItemDataList"></param>
        /// <param name="Handle"></param>
        public override uint Do(PcReadWriteItemDataList stPcReadWriteItemDataList, IntPtr Handle)
        {
            // Starts as FAILURE, so an empty or wholly unticked item list reaches the else branch
            // and returns E_CHECK_NO_DELETE_RECORD.
            uint ret = (uint)COMMON_RESULT.FAILURE;

            #region 操作対象となるアイテムがあるかを判断
            // The loop does not stop at the first tick; any one ticked item is enough to go on.
            for (int i = 0; i < stPcReadWriteItemDataList.ItemDataList.Count; i++)
            {
                if (stPcReadWriteItemDataList.ItemDataList[i].Cheked)
                {
                    //1つでも操作対象アイテムが見つかれば処理を続行
                    ret = (uint)COMMON_RESULT.SUCCESS;
                }
            }
            #endregion

            if (ret == (uint)COMMON_RESULT.SUCCESS)
            {

                //エラー判定を行う
                ret = base.CheckSDMemoryCard(stPcReadWriteItemDataList, Mode.UserDataDelete);

                // If the card check fails, control falls through to the final return with that
                // check's code.
                if (ret == (uint)COMMON_RESULT.SUCCESS)
                {
                    int emCheckMemoryCardResult = 0;

                    // SetDuplexFileList must succeed before anything is deleted; any other code is
                    // returned at once.
                    ret = SetDuplexFileList(ref emCheckMemoryCardResult);

                    if (ret != (uint)COMMON_RESULT.SUCCESS)
                    {
                        return ret;
                    }

                    // Both the CPU and the SD folder paths are passed, so the controller can act
                    // on entries from either drive.
                    ret = this.m_pcReadWriteCtrl.UserDataDelete(stPcReadWriteItemDataList, Handle, this.szUserDataFolderPassCPU, this.szUserDataFolderPassSD);
                    if ((uint)COMMON_RESULT.FAILURE == ret)
                    {
                        // Only a plain FAILURE records the controller's last app error. Partial
                        // success and other codes leave m_ulLastFailedAppError as it was.
                        m_ulLastFailedAppError = m_pcReadWriteCtrl.GetLastAppErrorCode();
                    }

                    // Files change on a partial success as well, so the tree is rebuilt in both
                    // cases.
                    if ((ret == (uint)COMMON_RESULT.SUCCESS) || ((uint)COMMON_RESULT.SUCCESS_PARTS == ret))
                    {
                        this.DispTree(false);
                    }

                    return ret;
                }
            }
            else
            {
                ret = ((uint)PLCDataOperationDlg.UserDataResult.E_CHECK_NO_DELETE_RECORD);
            }

            return ret;
        }

        /// <summary>
        /// Runs the chain NeoWhoAreYou, CPU file list, PLC file list, then card status, stopping at
        /// the first code other than SUCCESS. It then filters the gathered entries into list.
        /// </summary>
        protected override uint CreateFileTreeList(Dictionary<int, ReadPLCFileTreeViewData> plcFileList, ref List<FileTreeItemData> list, ref string szTreeTitle)
        {
            uint ret = (uint)COMMON_RESULT.SUCCESS;

            string strCpuName = "";

            int iCpuStatus = 1;     //1:STOP
            uint ulCpuCardInst = (uint)0;
            uint CPU_INSTALL = 4;  //CPUのドライブ
            uint SD_INSTALL = 2;   //SDカードのドライブ

            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadUserDataFileTreeViewData stCPUReadUserDataFileTreeViewData = new Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadUserDataFileTreeViewData();

            stCPUReadUserDataFileTreeViewData.FileList = new List<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadUserDataFileData>();

            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadUserDataFileTreeViewData stSDReadUserDataFileTreeViewData = new Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadUserDataFileTreeViewData();

            stSDReadUserDataFileTreeViewData.FileList = new List<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadUserDataFileData>();


            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadPLCFileTreeViewData stReadPLCFileTreeViewData = new Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadPLCFileTreeViewData();

            stReadPLCFileTreeViewData.FileList = new List<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadPLCFileData>();

            // The CPU name found here becomes the tree title once the whole chain has succeeded.
            ret = m_pcReadWriteCtrl.NeoWhoAreYou(ref strCpuName, iCpuStatus, ref ulCpuCardInst);

            if ((uint)COMMON_RESULT.SUCCESS == ret)
            {

                ret = m_pcReadWriteCtrl.GetUserDataFileList((int)CPU_INSTALL, this.szUserDataFolderPassCPU, ref stCPUReadUserDataFileTreeViewData, false, true);

                if ((uint)COMMON_RESULT.SUCCESS == ret)
                {

                    // This PLC file list is passed, with each user data entry, to CreateTreeItem
                    // below.
                    m_pcReadWriteCtrl.GetPLCFileList(0, ref stReadPLCFileTreeViewData,
                        plcFileList);

                    // Stores the card's ready, protect, area and using flags in the shared fields.
                    ret = (uint)m_pcReadWriteCtrl.CheckMemCardInstall(out m_bReady, out m_bProtect, out m_bArea, out m_bUsing);
                    if (ret == (uint)COMMON_RESULT.SUCCESS)
                    {
                        // SD files are added only when the card has an area, is ready and the SD
                        // path is not empty. Otherwise only CPU files are listed.
                        if ((m_bArea == true) && (m_bReady == true) && ("" != szUserDataFolderPassSD))
                        {


                            // This call's result does not change ret. Whatever it puts in the SD
                            // FileList is appended after the CPU entries.
                            m_pcReadWriteCtrl.GetUserDataFileList((int)SD_INSTALL, this.szUserDataFolderPassSD, ref stSDReadUserDataFileTreeViewData, false, true);

                            for (int i = 0; i < stSDReadUserDataFileTreeViewData.FileList.Count; i++)
                            {
                                stCPUReadUserDataFileTreeViewData.FileList.Add(stSDReadUserDataFileTreeViewData.FileList[i]);
                            }
                        }

                        szTreeTitle = strCpuName;
                        stCPUReadUserDataFileTreeViewData.szCpuName = strCpuName;
                    }
                }
            }

            // Any failure in the chain replaces the title with an error string and empties the
            // list, so the loop below adds nothing.
            if ((uint)COMMON_RESULT.SUCCESS != ret)
            {
                szTreeTitle = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.FLID_DUMMY_ERROR_201_010001_00000022);
                stCPUReadUserDataFileTreeViewData.FileList.Clear();
            }

            for (int iCount = 0; iCount < stCPUReadUserDataFileTreeViewData.FileList.Count; iCount++)
            {
                // Under pattern 1, only firmware update files pass. That means drive 4 files
                // accepted by IsFobadUpdateForFWFile and, when FxV pattern is 1, drive 2 files
                // accepted by IsFirmwareUpdateFile_FXV. For example, a drive 2 file with FxV
                // pattern 0 is always skipped.
                if (1 == m_iRetPattern)
                {
                    //ファームウェア更新ファイルのみを表示する
                    bool bFile = false;

                    bool bIsFWUpdateFile = IsFobadUpdateForFWFile(stCPUReadUserDataFileTreeViewData.FileList[iCount].szFileName);
                    // 4 and 2 match the CPU_INSTALL and SD_INSTALL drive codes used for the
                    // listings above.
                    if (4 == stCPUReadUserDataFileTreeViewData.FileList[iCount].lDriveType)
                    {
                        if (bIsFWUpdateFile)
                        {
                            bFile = true;
                        }
                    }

                    if (1 == m_iRetPatternFxv)
                    {
                        bool bIsSystemFirmwareUpdateFile = IsFirmwareUpdateFile_FXV(stCPUReadUserDataFileTreeViewData.FileList[iCount].szFileName);
                        if (2 == stCPUReadUserDataFileTreeViewData.FileList[iCount].lDriveType)
                        {
                            if (bIsSystemFirmwareUpdateFile)
                            {
                                bFile = true;
                            }
                        }
                    }

                    if (!bFile)
                    {
                        continue;
                    }
                }

                //安全スレーブパラメータファイルはスキップする
                if (IsSafetySlaveParameterFile(stCPUReadUserDataFileTreeViewData.FileList[iCount].szFileName))
                {
                    continue;
                }
                // Safety slave parameter files are skipped in every pattern; each other surviving
                // entry becomes one tree item.
                list.Add(CreateTreeItem(stCPUReadUserDataFileTreeViewData.FileList[iCount], stReadPLCFileTreeViewData.FileList));

            }

            // SUCCESS only when every step of the chain succeeded. The tree is filled even when it
            // is not.
            return ret;
        }

        #endregion


        #region Private
        /// <summary>
        /// Exceptions while detaching the handlers are swallowed, so components.Dispose and
        /// base.Dispose still run. On the finalizer path only base.Dispose is called.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                try
                {
                    this.treeGridView.CellContentClick -= new DataGridViewCellEventHandler(treeGridView_CellContentClick);
                    this.treeGridView.CellContentDoubleClick -= new DataGridViewCellEventHandler(treeGridView_CellContentClick);
                    this.treeGridView.CellPainting -= new DataGridViewCellPaintingEventHandler(treeGridView_CellPainting);
                }
                catch
                {
                }
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the base-class columns in a fixed order that Initialize relies on when it hides
        /// columns by index. The handlers attached here are detached again in Dispose(bool).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.SuspendLayout();
            this.treeGridView = new AdvancedDataGridView.TreeGridView();
            this.treeGridView.AllowUserToAddRows = false;
            this.treeGridView.AllowUserToDeleteRows = false;
            this.treeGridView.AllowUserToResizeColumns = false;
            this.treeGridView.AllowUserToResizeRows = false;
            this.treeGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.treeGridView.Columns.AddRange(new DataGridViewColumn[] {
                this.column_ItemImage,
                this.column_ItemName,
                this.column_DriveCPU,
                this.column_DriveSD,
                this.column_DriveIntelli,
                this.column_Detail,
                this.column_Title,
                this.column_Date,
                this.column_Size});
            this.treeGridView.EditMode = DataGridViewEditMode.EditOnEnter;
            this.treeGridView.ImageList = this.ParentDialog.GetTreeItemImages;
            this.treeGridView.Location = new Point(10, 142);
            this.treeGridView.MultiSelect = false;
            this.treeGridView.Name = "treeGridView_Delete";
            this.treeGridView.RowHeadersVisible = false;
            this.treeGridView.Size = new Size(947, 202);
            this.treeGridView.TabIndex = 9;
            this.treeGridView.CellContentClick += new DataGridViewCellEventHandler(treeGridView_CellContentClick);
            this.treeGridView.CellContentDoubleClick += new DataGridViewCellEventHandler(treeGridView_CellContentClick);
            this.treeGridView.CellPainting += new DataGridViewCellPaintingEventHandler(treeGridView_CellPainting);
            this.column_ItemImage.Visible = false;
            this.column_ItemName.Width = 260;
            this.column_DriveCPU.Width = 50;
            this.column_DriveSD.Width = 50;
            this.column_DriveIntelli.Width = 50;
            this.column_DriveIntelli.Visible = false;
            this.column_Detail.Width = 75;
            this.column_Detail.Visible = false;
            this.column_Title.Width = 150;
            this.column_Date.Width = 120;
            this.column_Size.Width = 170;
            this.column_ElementID.Visible = false;
            this.Controls.Add(this.treeGridView);
            ((ISupportInitialize)this.treeGridView).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
            this.AutoScaleMode = AutoScaleMode.None;
            this.Font = new Font("Tahoma", 8f);
        }
        #endregion
    }
}

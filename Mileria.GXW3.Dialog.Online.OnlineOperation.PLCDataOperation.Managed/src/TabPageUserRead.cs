/*
 * Lets the user pick ticked user data files and read them from the PLC's CPU or SD drive into a PC
 * folder. Initialize lays out three path rows, CPU, SD and PC, and loads their captions through
 * the controller. Do needs at least one ticked item and a non-null PC path, runs the memory card
 * check, then calls UserDataRead with the PC, CPU and SD paths. The tree is rebuilt only after a
 * full success.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    /// <summary>
    /// Read tab of the user data dialog; its TabMode is UserRead.
    /// </summary>
    public class TabPageUserRead : TabPageUser
    {
        private IContainer components;
        protected AdvancedDataGridView.TreeGridView treeGridView;

        public override tabMode TabMode
        {
            get { return tabMode.UserRead; }
        }

        public TabPageUserRead()
        {
            InitializeComponent();
        }

        public TabPageUserRead(PLCDataOperationDlg pd)
            : base(pd)
        {
            // ParentDialog is set first because InitializeComponent reads its tree item images.
            this.ParentDialog = pd;
            InitializeComponent();
            this.GridData = this.treeGridView;
        }

        #region Pubric Method
        public override void Dispose()
        {
            Dispose(true);
            base.Dispose();
            GC.SuppressFinalize(this);
        }

        ~TabPageUserRead()
        {
            // 派生クラスのファイナライザでは Dispose(bool disposing) メソッドを disposing パラメータを false にして呼び出す必要があります。
            Dispose(false);
        }

        public override void Initialize(PLCDataOperationCommonCtrl cReadWriteCtrl)
        {
            base.Initialize(cReadWriteCtrl);

            // Unlike the delete tab, the SD column is hidden for every pattern 1 case, whatever
            // the FxV pattern.
            if (1 == m_iRetPattern)
            {
                //SD列は非表示にする
                treeGridView.Columns[3].Visible = false;
            }

            //Intelli列、詳細、タイトルは不要なので非表示にする
            treeGridView.Columns[4].Visible = false;
            treeGridView.Columns[5].Visible = false;
            treeGridView.Columns[6].Visible = false;

            //ラベル、参照ボタン、テキストボックスの位置を調節
            label_PassCPU.Location = new Point(10, 12);
            label_PassSD.Location = new Point(10, 38);
            // The PC row sits 26 pixels below the SD row: its label is at y 64, its text box at 61
            // and its button at 57.
            label_PassPC.Location = new Point(10, 64);

            text_ReferenceCPU.Location = new Point(231, 9);
            text_ReferenceSD.Location = new Point(231, 35);
            text_ReferencePC.Location = new Point(231, 61);

            btn_ReferenceCPU.Location = new Point(849, 5);
            btn_ReferenceSD.Location = new Point(849, 31);
            btn_ReferencePC.Location = new Point(849, 57);

            label_PassCPU.Visible = true;
            text_ReferenceCPU.Visible = true;
            if (1 == m_iRetPattern)
            {
                btn_ReferenceCPU.Visible = false;
            }
            else
            {
                btn_ReferenceCPU.Visible = true;
            }

            label_PassCPU.Text = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.FLID_USERDATA_READ_PASSCPU);
            btn_ReferenceCPU.Text = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.FLID_USERDATA_DELETE_REFERENCECPU);

            // The PC row is always shown, because the read needs a destination folder on the PC.
            label_PassPC.Visible = true;
            text_ReferencePC.Visible = true;
            btn_ReferencePC.Visible = true;

            label_PassPC.Text = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.FLID_USERDATA_READ_PASSPC); ;
            btn_ReferencePC.Text = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.FLID_COMMON_0032_DEVICE_REFERENCE);

            label_PassSD.Text = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.FLID_USERDATA_READ_PASSSD);
            btn_ReferenceSD.Text = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.FLID_USERDATA_DELETE_REFERENCESD);

        }


        #endregion


        #region Private

        /// <summary>
        /// 読み出し処理
        /// </summary>
        /// <param name="stPcReadWriteItemDataList"></param>
        /// <param name="Handle"></param>
        public override uint Do(PcReadWriteItemDataList stPcReadWriteItemDataList, IntPtr Handle)
        {
            // Starts as FAILURE, so with no ticked item the method returns E_CHECK_NO_RECORD.
            uint ret = (uint)COMMON_RESULT.FAILURE;

            #region 操作対象となるアイテムがあるかを判断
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
                // Only null counts as a missing PC path; an empty string goes on to the card
                // check.
                if (null != szUserDataFolderPassPC)
                {
                    //エラー判定を行う
                    ret = base.CheckSDMemoryCard(stPcReadWriteItemDataList, Mode.UserDataRead);

                    if (ret == (uint)COMMON_RESULT.SUCCESS)
                    {
                        // The PC path is the first path argument, before the CPU and SD paths.
                        ret = this.m_pcReadWriteCtrl.UserDataRead(stPcReadWriteItemDataList, Handle, this.szUserDataFolderPassPC, this.szUserDataFolderPassCPU, this.szUserDataFolderPassSD);
                        if ((uint)COMMON_RESULT.FAILURE == ret)
                        {
                            m_ulLastFailedAppError = m_pcReadWriteCtrl.GetLastAppErrorCode();
                        }

                        // Only full success rebuilds the tree; any other code is returned without
                        // a refresh.
                        if (ret == (uint)COMMON_RESULT.SUCCESS)
                        {
                            this.DispTree(false);
                        }

                        return ret;

                    }
                }
                else
                {
                    // The message box is shown before the E_CHECK_NO_PC_PATH code is returned.
                    m_pcReadWriteCtrl.ShowMessage(Resource.StringTable.Managed.GXW3StringID.FLID_USERDATA_CHECK_NOFILE_PC, null);
                    ret = ((uint)PLCDataOperationDlg.UserDataResult.E_CHECK_NO_PC_PATH);
                }
            }
            else
            {
                ret = ((uint)PLCDataOperationDlg.UserDataResult.E_CHECK_NO_RECORD);
            }

            return ret;
        }


        #endregion


        #region Private
        /// <summary>
        /// Same cleanup as the delete tab: swallowed handler-removal errors, then components, then
        /// the base.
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
        /// Adds column_LocalDeviceFlg as the tenth column, index 9, after the nine columns the
        /// delete tab also uses.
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
                this.column_Size,
                this.column_LocalDeviceFlg});
            this.treeGridView.EditMode = DataGridViewEditMode.EditOnEnter;
            this.treeGridView.ImageList = this.ParentDialog.GetTreeItemImages;
            this.treeGridView.Location = new Point(10, 142);
            this.treeGridView.MultiSelect = false;
            this.treeGridView.Name = "treeGridView_Read";
            this.treeGridView.RowHeadersVisible = false;
            this.treeGridView.Size = new Size(947, 202);
            this.treeGridView.TabIndex = 11;
            this.treeGridView.CellContentClick += new DataGridViewCellEventHandler(treeGridView_CellContentClick);
            this.treeGridView.CellContentDoubleClick += new DataGridViewCellEventHandler(treeGridView_CellContentClick);
            this.treeGridView.CellPainting += new DataGridViewCellPaintingEventHandler(treeGridView_CellPainting);
            this.column_ItemImage.Visible = false;
            this.column_ItemName.Width = 260;
            this.column_DriveCPU.Width = 50;
            this.column_DriveSD.Width = 50;
            this.column_DriveIntelli.Width = 50;
            this.column_Detail.Width = 75;
            this.column_Title.Width = 150;
            this.column_Date.Width = 120;
            this.column_Size.Width = 170;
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

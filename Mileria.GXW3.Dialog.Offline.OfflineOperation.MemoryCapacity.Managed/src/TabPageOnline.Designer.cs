using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Mileria.GXW3.Resource.Common;

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    public partial class TabPageOnline
    {
        private IContainer componentsTabPageOnline = null;

        protected DataGridViewImageColumn column_ItemImage;
        protected AdvancedDataGridView.TreeGridColumn column_ItemName;
        protected DataGridViewTextBoxColumn column_Detail;
        protected DataGridViewTextBoxColumn column_Title;
        protected DataGridViewTextBoxColumn column_Date;
        protected DataGridViewTextBoxColumn column_Size;
        protected DataGridViewTextBoxColumn column_ElementID;

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコードエディタで変更しないでください。
        /// </summary>
        protected void InitializeComponent()
        {
            this.componentsTabPageOnline = new System.ComponentModel.Container();

            this.SuspendLayout();

            //
            // column_ItemImage
            //
            this.column_ItemImage = new DataGridViewImageColumn();
            this.column_ItemImage.HeaderText = "";
            this.column_ItemImage.Name = "column_ItemImage";
            this.column_ItemImage.ReadOnly = true;
            this.column_ItemImage.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.column_ItemImage.Visible = false;
            //
            // column_ItemName
            //
            this.column_ItemName = new AdvancedDataGridView.TreeGridColumn();
            this.column_ItemName.DefaultNodeImage = null;
            this.column_ItemName.HeaderText = "";
            this.column_ItemName.Name = "column_ItemName";
            this.column_ItemName.ReadOnly = true;
            this.column_ItemName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.column_ItemName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.column_ItemName.Width = 280;
            //
            // column_DriveCPU
            //
            this.column_DriveCPU = new DataGridViewTextBoxColumn();
            this.column_DriveCPU.HeaderText = "";
            this.column_DriveCPU.Name = "column_DriveCPU";
            this.column_DriveCPU.ReadOnly = true;
            this.column_DriveCPU.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.column_DriveCPU.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.column_DriveCPU.Width = 50;
            //
            // column_DriveSD
            //
            this.column_DriveSD = new DataGridViewTextBoxColumn();
            this.column_DriveSD.HeaderText = "";
            this.column_DriveSD.Name = "column_DriveSD";
            this.column_DriveSD.ReadOnly = true;
            this.column_DriveSD.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.column_DriveSD.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.column_DriveSD.Width = 50;
            //
            // column_DriveIntelli
            //
            this.column_DriveIntelli = new DataGridViewTextBoxColumn();
            this.column_DriveIntelli.HeaderText = "";
            this.column_DriveIntelli.Name = "column_DriveIntelli";
            this.column_DriveIntelli.ReadOnly = true;
            this.column_DriveIntelli.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.column_DriveIntelli.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.column_DriveIntelli.Width = 50;
            //
            // column_Detail
            //
            this.column_Detail = new DataGridViewTextBoxColumn();
            this.column_Detail.HeaderText = "";
            this.column_Detail.Name = "column_Detail";
            this.column_Detail.ReadOnly = true;
            this.column_Detail.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.column_Detail.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.column_Detail.Width = 75;
            //
            // column_Title
            //
            this.column_Title = new DataGridViewTextBoxColumn();
            this.column_Title.HeaderText = "";
            this.column_Title.Name = "column_Title";
            this.column_Title.ReadOnly = true;
            this.column_Title.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.column_Title.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.column_Title.Width = 150;
            //
            // column_Date
            //
            this.column_Date = new DataGridViewTextBoxColumn();
            this.column_Date.HeaderText = "";
            this.column_Date.Name = "column_Date";
            this.column_Date.ReadOnly = true;
            this.column_Date.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.column_Date.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.column_Date.Width = 120;
            //
            // column_Size
            //
            this.column_Size = new DataGridViewTextBoxColumn();
            this.column_Size.HeaderText = "";
            this.column_Size.Name = "column_Size";
            this.column_Size.ReadOnly = true;
            this.column_Size.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.column_Size.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.column_Size.Width = 170;
            //
            // column_ElementID
            //
            this.column_ElementID = new DataGridViewTextBoxColumn();
            this.column_ElementID.HeaderText = "";
            this.column_ElementID.Name = "column_ElementID";
            this.column_ElementID.ReadOnly = true;
            this.column_ElementID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.column_ElementID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.column_ElementID.Visible = false;
            //
            // column_LocalDeviceFlg
            //
            this.column_LocalDeviceFlg = new DataGridViewTextBoxColumn();
            this.column_LocalDeviceFlg.HeaderText = "";
            this.column_LocalDeviceFlg.Name = "column_LocalDeviceFlg";
            this.column_LocalDeviceFlg.ReadOnly = true;
            this.column_LocalDeviceFlg.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.column_LocalDeviceFlg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.column_LocalDeviceFlg.Visible = false;
            //
            // TabPageOnline
            //
            this.groupBox_CpuRomVer.SuspendLayout();
            this.groupBox_MemoryCardKind.SuspendLayout();
            this.groupBox_Disp.SuspendLayout();
            this.m_btn_Favorite.Location = new System.Drawing.Point(10, 67);
            this.m_btn_AllChoice.Location = new System.Drawing.Point(156, 67);
            this.m_btn_TreeOpen.Location = new System.Drawing.Point(10, 96);
            this.m_btn_AllDelete.Location = new System.Drawing.Point(156, 96);
            this.Name = "TabPageOnline";
            this.Controls.SetChildIndex(this.m_btn_AllDelete, 0);
            this.Controls.SetChildIndex(this.m_btn_TreeOpen, 0);
            this.Controls.SetChildIndex(this.m_btn_AllChoice, 0);
            this.Controls.SetChildIndex(this.m_btn_Favorite, 0);
            this.groupBox_CpuRomVer.ResumeLayout(false);
            this.groupBox_MemoryCardKind.ResumeLayout(false);
            this.groupBox_Disp.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Font = new System.Drawing.Font("Tahoma", 8F);
        }

        protected override void Dispose(bool disposing)
        {
            // リソースを破棄する場合 true、破棄しない場合 false
            if (disposing)
            {
                if (componentsTabPageOnline != null)
                {
                    componentsTabPageOnline.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        protected override void SetcolumnSizeHeaderText(string szSizeText)
        {
            this.column_Size.HeaderText = szSizeText;
        }

        /// <summary>
        /// 読み出しツリー作成
        /// </summary>
        /// <param name="ProjectNode"></param>
        /// <param name="list"></param>
        /// <param name="eMode"></param>
        protected void CreateReadTree(AdvancedDataGridView.TreeGridNode ProjectNode, List<FileTreeItemData> list, Mode eMode)
        {
            // ハードウェア情報取得
            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider Provider = null;
            Mileria.GXW3.ServiceBus.Managed.ServiceProvider   servicPro = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
            servicPro.ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>(out Provider);
            int nFxInfoType = Provider.GetSupportInfo((ulong)Mileria.GXW3.HardwareInfo.Service.HWInfoSupportInfoType.eHWInfoSupportInfoType_SequencerSeries,
                                                      (ulong)Mileria.GXW3.HardwareInfo.Service.HWInfoSupportInfoStyle.eHWInfoSupportInfoStyle_SequencerSeries_Fx);

            if ((int)m_pcConnect != (int)RemoteConnectType.None )
            {
                return;
            }

            // パラメータ
            AdvancedDataGridView.TreeGridNode ParameterNode = ProjectNode.Nodes.Add(null, m_pcReadWriteCtrl.GetString(IDS_TREE_PARAMETER), null, null, null, null, null, null, null);

            // 追加チェックボックス
            ParameterNode.Cells[2] = CreateItemCheckBox(false);

            if (m_bArea && m_bReady)
            {
                ParameterNode.Cells[3] = CreateItemCheckBox(false);
            }

            ParameterNode.DefaultCellStyle.BackColor = Color.FromArgb(214, 232, 255);
            ParameterNode.Cells[1].Style.ForeColor = Color.FromArgb(21, 66, 139);
            ParameterNode.Cells[1].Style.Font = new Font(Control.DefaultFont, FontStyle.Bold);

            ParameterNode.ImageIndex = (int)ImageType.Parameter;

            // 2019.2 AC16対応 Save-Load
            bool bSafety = m_pcReadWriteCtrl.IsSafetyTree(eMode);
            CreateReadSystemParameterTree(bSafety, ParameterNode, list, false);
            CreateReadUnitParameterTree(bSafety, ParameterNode, list, false);
            CreateReadParameterTree(TreeItemKind.UnitData, ParameterNode, list, false);
            CreateReadParameterTree(TreeItemKind.SimpleMotion, ParameterNode, list, true);
            CreateReadParameterTree(TreeItemKind.MemoryCardParameter, ParameterNode, list, false);
            CreateReadParameterTree(TreeItemKind.RemotePassword, ParameterNode, list, false);

            // グローバルラベル
            CreateReadGlobalTree(bSafety, ProjectNode, list, 0);

            // グローバルラベル初期値
            if (eMode != Mode.Read)
            {
                CreateReadChildTree(TreeItemKind.GlobalLabelInitFolder, TreeItemKind.GlobalLabelInit, m_pcReadWriteCtrl.GetString(IDS_TREE_GLOBAL_LABEL_INITIAL), ProjectNode, list, 0);
                CreateReadChildTree(TreeItemKind.LocalLabelInitFolder, TreeItemKind.LocalLabelInit, m_pcReadWriteCtrl.GetString(IDS_TREE_LOCAL_LABEL_INITIAL), ProjectNode, list, 0);
            }

            // プログラム
            if (nFxInfoType == 0)
            {
                CreateReadProgramTree(bSafety, ProjectNode, list, 1);        // プログラム
            }
            else if (1 == nFxInfoType)
            {
                CreateReadProgramTree(bSafety, ProjectNode, list, 0);        // プログラム
            }

            // FBFUN
            if (eMode == Mode.Delete)
            {
                CreateDeleteChildTreeFbFun(TreeItemKind.FBFUNFolder, m_pcReadWriteCtrl.GetString(IDS_TREE_FUNCTION_BLOCK), ProjectNode, list, 1);
            }
            else if (1 == nFxInfoType)
            {
                CreateReadChildTreeFbFun(TreeItemKind.FBFUNFolder, m_pcReadWriteCtrl.GetString(IDS_TREE_FUNCTION_BLOCK), ProjectNode, list, 0);
            }
            else
            {
                CreateReadChildTreeFbFun(TreeItemKind.FBFUNFolder, m_pcReadWriteCtrl.GetString(IDS_TREE_FUNCTION_BLOCK), ProjectNode, list, 1);
            }

            // デバイスデータ
            CreateReadChildTreeDeviceMemory(TreeItemKind.DeviceMemoryFolder, TreeItemKind.DeviceMemory, m_pcReadWriteCtrl.GetString(IDS_TREE_DEVICE_DATA), ProjectNode, list, 2);

            // ファイルレジスタ
            if (Mode.Delete == eMode)
            {
                CreateReadChildTree(TreeItemKind.FileRegstorFolder, TreeItemKind.FileRegstor, m_pcReadWriteCtrl.GetString(IDS_TREE_FILE_REGISTER), ProjectNode, list, 0);
            }
            else if (Mode.Read == eMode)
            {
                CreateReadChildTreeFileRegstor(TreeItemKind.FileRegstorFolder, TreeItemKind.FileRegstor, m_pcReadWriteCtrl.GetString(IDS_TREE_FILE_REGISTER), ProjectNode, list, 2);
            }

            // デバイス初期値
            CreateReadChildTree(TreeItemKind.DeviceInitFolder, TreeItemKind.DeviceInit, m_pcReadWriteCtrl.GetString(IDS_TREE_DEVICE_INITIAL), ProjectNode, list, 0);

            // グローバルデバイスコメント
            CreateReadChildTree(TreeItemKind.GlobalDeviceComment, TreeItemKind.GlobalDeviceComment, m_pcReadWriteCtrl.GetString(IDS_TREE_GLOBAL_DEVICE_COMMENT), ProjectNode, list, 2);
            // ローカルデバイスコメント
            CreateReadChildTree(TreeItemKind.DeviceComment, TreeItemKind.LocalDeviceComment, m_pcReadWriteCtrl.GetString(IDS_TREE_DEVICE_COMMENT), ProjectNode, list, 2);
        }

        /// <summary>
        /// 読み出しツリー作成（読み出しモードのみ）
        /// </summary>
        /// <param name="ProjectNode"></param>
        /// <param name="list"></param>
        /// <param name="eMode"></param>
        protected void CreateNewReadTree(AdvancedDataGridView.TreeGridNode ProjectNode, List<FileTreeItemData> list, Mode eMode)
        {
            // 読み出し以外は作成しない
            if (Mode.Read != eMode)
            {
                return;
            }
            // ハードウェア情報取得
            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider Provider = null;
            Mileria.GXW3.ServiceBus.Managed.ServiceProvider   servicPro = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
            servicPro.ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>(out Provider);
            int nFxInfoType = Provider.GetSupportInfo((ulong)Mileria.GXW3.HardwareInfo.Service.HWInfoSupportInfoType.eHWInfoSupportInfoType_SequencerSeries,
                                                      (ulong)Mileria.GXW3.HardwareInfo.Service.HWInfoSupportInfoStyle.eHWInfoSupportInfoStyle_SequencerSeries_Fx);

            // パラメータ
            AdvancedDataGridView.TreeGridNode ParameterNode = ProjectNode.Nodes.Add(null, m_pcReadWriteCtrl.GetString(IDS_TREE_PARAMETER), null, null, null, null, null, null, null);

            // 追加チェックボックス
            ParameterNode.Cells[2] = CreateItemCheckBox(false);
            if (m_bArea && m_bReady)
            {
                ParameterNode.Cells[3] = CreateItemCheckBox(false);
            }

            ParameterNode.DefaultCellStyle.BackColor = Color.FromArgb(214, 232, 255);
            ParameterNode.Cells[1].Style.ForeColor = Color.FromArgb(21, 66, 139);
            ParameterNode.Cells[1].Style.Font = new Font(Control.DefaultFont, FontStyle.Bold);

            ParameterNode.ImageIndex = (int)ImageType.Parameter;

            // 2019.2 AC16対応 Save-Load
            bool bSafety = m_pcReadWriteCtrl.IsSafetyTree(eMode);
            CreateReadSystemParameterTree(bSafety, ParameterNode, list, false);
            CreateReadUnitParameterTree(bSafety, ParameterNode, list, false);
            CreateReadParameterTree(TreeItemKind.UnitData, ParameterNode, list, false);
            CreateReadParameterTree(TreeItemKind.SimpleMotion, ParameterNode, list, true);
            CreateReadParameterTree(TreeItemKind.MemoryCardParameter, ParameterNode, list, false);
            CreateReadParameterTree(TreeItemKind.RemotePassword, ParameterNode, list, false);

            // グローバルラベル
            CreateReadGlobalTree(bSafety, ProjectNode, list, 0);

            // プログラム
            if (nFxInfoType == 0)
            {
                CreateReadProgramTree(bSafety, ProjectNode, list, 1);        // プログラム
            }
            else if (1 == nFxInfoType)
            {
                CreateReadProgramTree(bSafety, ProjectNode, list, 0);        // プログラム
            }

            // FBFUN
            CreateReadChildTreeFbFun(TreeItemKind.FBFUNFolder, m_pcReadWriteCtrl.GetString(IDS_TREE_FUNCTION_BLOCK), ProjectNode, list, 1);

            // デバイスデータ
            CreateReadChildTreeDeviceMemory(TreeItemKind.DeviceMemoryFolder, TreeItemKind.DeviceMemory, m_pcReadWriteCtrl.GetString(IDS_TREE_DEVICE_DATA), ProjectNode, list, 2);

            // ファイルレジスタ
            CreateReadChildTreeFileRegstor(TreeItemKind.FileRegstorFolder, TreeItemKind.FileRegstor, m_pcReadWriteCtrl.GetString(IDS_TREE_FILE_REGISTER), ProjectNode, list, 2);

            // デバイス初期値
            CreateReadChildTree(TreeItemKind.DeviceInitFolder, TreeItemKind.DeviceInit, m_pcReadWriteCtrl.GetString(IDS_TREE_DEVICE_INITIAL), ProjectNode, list, 0);

            // グローバルデバイスコメント
            CreateReadChildTree(TreeItemKind.GlobalDeviceComment, TreeItemKind.GlobalDeviceComment, m_pcReadWriteCtrl.GetString(IDS_TREE_GLOBAL_DEVICE_COMMENT), ProjectNode, list, 2);
            // ローカルデバイスコメント
            CreateReadChildTree(TreeItemKind.DeviceComment, TreeItemKind.LocalDeviceComment, m_pcReadWriteCtrl.GetString(IDS_TREE_DEVICE_COMMENT), ProjectNode, list, 2);
        }

        /// <summary>
        /// 書き込みツリー作成
        /// </summary>
        /// <param name="ProjectNode"></param>
        /// <param name="list"></param>
        public void CreateWriteTree(AdvancedDataGridView.TreeGridNode ProjectNode, List<FileTreeItemData> list)
        {
            // ハードウェア情報取得
            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider Provider = null;
            Mileria.GXW3.ServiceBus.Managed.ServiceProvider   servicPro = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
            servicPro.ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>(out Provider);
            int nFxInfoType = Provider.GetSupportInfo((ulong)Mileria.GXW3.HardwareInfo.Service.HWInfoSupportInfoType.eHWInfoSupportInfoType_SequencerSeries,
                                                      (ulong)Mileria.GXW3.HardwareInfo.Service.HWInfoSupportInfoStyle.eHWInfoSupportInfoStyle_SequencerSeries_Fx);

            // パラメータ
            AdvancedDataGridView.TreeGridNode ParameterNode = ProjectNode.Nodes.Add(null, m_pcReadWriteCtrl.GetString(IDS_TREE_PARAMETER), false, null, null, null, null, null, null);

            // チェックボックス
            ParameterNode.Cells[2] = CreateItemCheckBox(false);
            if (m_bArea && m_bReady)
            {
                ParameterNode.Cells[3] = CreateItemCheckBox(false);
            }

            ParameterNode.DefaultCellStyle.BackColor = Color.FromArgb(214, 232, 255);
            ParameterNode.Cells[1].Style.ForeColor = Color.FromArgb(21, 66, 139);
            ParameterNode.Cells[1].Style.Font = new Font(Control.DefaultFont, FontStyle.Bold);

            ParameterNode.ImageIndex = (int)ImageType.Parameter;
             
            // 2019.2 AC16対応 Save-Load
            bool bSafety = m_pcReadWriteCtrl.IsSafetyTree(Mode.Write);
            // システムパラメータはツリー項目分、アイコンを追加する
            CreateWriteSystemParameterTree(bSafety, ParameterNode, list, false);
            // ユニットパラメータはツリー項目分、アイコンを追加する
            CreateWriteUnitParameterTree(bSafety, ParameterNode, list, false);
            // PCユニットデータ（ユニットパラメータ）
            if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.PcSeries.LHSeries != m_pcReadWriteCtrl.GetCpuSeries())
            {
                CreateWriteParameterTree(TreeItemKind.UnitData,
                                         ParameterNode, list, false, true);
                CreateWriteParameterTree(TreeItemKind.UnitDataQ,
                                         ParameterNode, list, false, true);
                CreateWriteParameterTree(TreeItemKind.CameRecoUnitData,
                                         ParameterNode, list, false, true);
                CreateWriteParameterTree(TreeItemKind.TSNPlusUnitData,
                                         ParameterNode, list, false, true);
                // シンプルモーションパラメータ
                	CreateWriteParameterTree(TreeItemKind.SimpleMotionEx, ParameterNode, list, false, true);
            }

            int nFxInfoTypeMemory = m_pcReadWriteCtrl.GetSupportInfo((ulong) SupportInfoType.eHWInfoSupportInfoType_SequencerSeries,(ulong) SupportInfoStyle.eHWInfoSupportInfoStyle_SequencerSeries_Fx3);
            if (1 != nFxInfoTypeMemory)
            {
                // メモリカードパラメータ
                CreateWriteParameterTree(TreeItemKind.MemoryCardParameter, ParameterNode, list, false, true);
            }

            // リモートパスワードのメニューはツリー項目分、アイコンを追加する
            CreateWriteParameterTree(TreeItemKind.RemotePassword, ParameterNode, list, false, true);

            bool bNotControl = !bSafety;    // Safetyは編集不可

            // スレーブユニットパラメータはツリー項目分、アイコンを追加する
            CreateWriteChildSlaveUnitTree(m_pcReadWriteCtrl.GetString(IDS_TREE_SLAVE_AXIS_SETTING), ProjectNode, list, 2, bNotControl, false);

            // 計算条件設定
            CreateWriteChildTree(TreeItemKind.MotionSettingFolder, TreeItemKind.CalculationProfile,
                                 m_pcReadWriteCtrl.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_MOTION_SETTING), ProjectNode, list, 0, bNotControl);

            // 記録設定
            CreateWriteChildRecordingSettingTree(m_pcReadWriteCtrl.GetString(IDS_TREE_RECORDING_SETTING), ProjectNode, list, 0, true, false);

            // グローバルラベル（ラベルデータ）はツリー項目分、アイコンを追加する
            CreateWriteGlobalLabelTree(m_pcReadWriteCtrl.GetString(IDS_TREE_GLOBAL_LABEL_SETTING), ProjectNode, list, 0, bNotControl);

            // グローバルラベル初期値
            CreateWriteChildTree(TreeItemKind.GlobalLabelInitFolder, TreeItemKind.GlobalLabelInit,
                                 m_pcReadWriteCtrl.GetString(IDS_TREE_GLOBAL_LABEL_INITIAL), ProjectNode, list, 0, bNotControl);
            CreateWriteChildTree(TreeItemKind.LocalLabelInitFolder, TreeItemKind.LocalLabelInit,
                                 m_pcReadWriteCtrl.GetString(IDS_TREE_LOCAL_LABEL_INITIAL), ProjectNode, list, 0, bNotControl);


            // プログラム
            if (nFxInfoType == 0)
            {
                CreateWriteProgramTree(bSafety, ProjectNode, list, 1);
            }
            else if ((1 == nFxInfoType) || (4 == nFxInfoType ) || (5 == nFxInfoType))
            {
                CreateWriteProgramTree(bSafety, ProjectNode, list, 0);
            }

            // FBFUNはツリー項目分、アイコンを追加する
            if ((1 == nFxInfoType) || (4 == nFxInfoType) || (5 == nFxInfoType)   )//iQF/D/ST/AC
            {
                CreateWriteChildTreeFbFun(TreeItemKind.FBFUNFolder, m_pcReadWriteCtrl.GetString(IDS_TREE_FUNCTION_BLOCK), ProjectNode, list, 0, bNotControl);
            }
            else
            {
                CreateWriteChildTreeFbFun(TreeItemKind.FBFUNFolder, m_pcReadWriteCtrl.GetString(IDS_TREE_FUNCTION_BLOCK), ProjectNode, list, 1, bNotControl);
            }

            // デバイスデータ
            CreateWriteChildDeviceMemoryTree(TreeItemKind.DeviceMemoryFolder, TreeItemKind.DeviceMemory, m_pcReadWriteCtrl.GetString(IDS_TREE_DEVICE_DATA), ProjectNode, list, 2);

            // ファイルレジスタ
            CreateWriteChildFileRegstorTree(TreeItemKind.FileRegstorFolder, TreeItemKind.FileRegstor, m_pcReadWriteCtrl.GetString(IDS_TREE_FILE_REGISTER), ProjectNode, list, 2);

            // デバイス初期値
            CreateWriteChildTree(TreeItemKind.DeviceInitFolder, TreeItemKind.DeviceInit,
                                 m_pcReadWriteCtrl.GetString(IDS_TREE_DEVICE_INITIAL), ProjectNode, list, 0, bNotControl);

            // グローバルデバイスコメント（デバイスコメント）はツリー項目分、アイコンを追加する
            CreateWriteChildTree(TreeItemKind.GlobalDeviceComment, TreeItemKind.GlobalDeviceComment,
                                 m_pcReadWriteCtrl.GetString(IDS_TREE_GLOBAL_DEVICE_COMMENT), ProjectNode, list, 2, true);

            // ローカルデバイスコメント
            CreateWriteChildTree(TreeItemKind.DeviceComment, TreeItemKind.LocalDeviceComment,
                                 m_pcReadWriteCtrl.GetString(IDS_TREE_DEVICE_COMMENT), ProjectNode, list, 2, true);
        }

        /// <summary>
        ///  システムパラメータ（書き込み）
        /// </summary>
        /// <param name="ParameterNode"></param>
        private void CreateWriteSystemParameterTree(bool bSafety, AdvancedDataGridView.TreeGridNode ParameterNode, List<FileTreeItemData> listFileTree, bool bDetailButton)
        {
            // 2019.2 AC16対策
            TreeItemKind eKind = TreeItemKind.SystemParameter;
            bool bControl = true;
            if (bSafety)
            {
                foreach (var item in listFileTree)
                {
                    if (item.Kind == TreeItemKind.SafetySystemParameter || item.Kind == TreeItemKind.SafetyCpuParameter)
                    {
                        eKind = item.Kind;
                        bControl = false;
                        break;
                    }
                }
            }
            CreateWriteParameterTree(eKind, ParameterNode, listFileTree, bDetailButton, bControl);
        }

        /// <summary>
        /// システムパラメータ（読込）
        /// </summary>
        /// <param name="ParameterNode"></param>
        private void CreateReadSystemParameterTree(bool bSafety, AdvancedDataGridView.TreeGridNode ParameterNode, List<FileTreeItemData> listFileTree, bool bDetailButton)
        {
            // 2019.2 AC16対策
            TreeItemKind eKind = TreeItemKind.SystemParameter;
            if (bSafety)
            {
                foreach (var item in listFileTree)
                {
                    if (item.Kind == TreeItemKind.SafetySystemParameter || item.Kind == TreeItemKind.SafetyCpuParameter)
                    {
                        eKind = item.Kind;
                        break;
                    }
                }
            }
            CreateReadParameterTree(eKind, ParameterNode, listFileTree, bDetailButton);
        }

        /// <summary>
        /// ユニットパラメータ（書き込み）
        /// </summary>
        /// <param name="ParameterNode"></param>
        private void CreateWriteUnitParameterTree(bool bSafety, AdvancedDataGridView.TreeGridNode ParameterNode, List<FileTreeItemData> listFileTree, bool bDetailButton)
        {
            // 2019.2 AC16対策
            TreeItemKind eKind = TreeItemKind.UnitParameter;
            bool bControl = true;
            if (bSafety)
            {
                foreach (var item in listFileTree)
                {
                    // safetyを持っているならば
                    bControl = false;
                    if (item.Kind == TreeItemKind.SafetyUnitParameter)
                    {
                        eKind = item.Kind;
                        break;
                    }
                }
            }
            CreateWriteParameterTree(eKind, ParameterNode, listFileTree, bDetailButton, bControl);
        }

        /// <summary>
        /// ユニットパラメータ（読込）
        /// </summary>
        /// <param name="ParameterNode"></param>
        private void CreateReadUnitParameterTree(bool bSafety, AdvancedDataGridView.TreeGridNode ParameterNode, List<FileTreeItemData> listFileTree, bool bDetailButton)
        {
            // 2019.2 AC16対策
            TreeItemKind eKind = TreeItemKind.UnitParameter;
            if (bSafety)
            {
                foreach (var item in listFileTree)
                {
                    // safetyを持っているならば
                    if (item.Kind == TreeItemKind.SafetyUnitParameter)
                    {
                        eKind = item.Kind;
                        break;
                    }
                }
            }
            CreateReadParameterTree(eKind, ParameterNode, listFileTree, bDetailButton);
        }

        #region 2018.1 メモリスロット別表示対応

        protected DataGridViewTextBoxColumn column_DriveCPU;
        protected DataGridViewTextBoxColumn column_DriveSD;
        protected DataGridViewTextBoxColumn column_DriveIntelli;
		protected DataGridViewTextBoxColumn column_LocalDeviceFlg;

		#endregion    

    }
}

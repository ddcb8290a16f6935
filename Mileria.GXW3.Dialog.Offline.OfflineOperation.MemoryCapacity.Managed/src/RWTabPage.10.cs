/*
 * Sums the drive space that calculation profile files take up. A write controller is obtained from
 * a service provider, and the profile list is read from the first matching operation element under
 * the "User" root. Each file's size is then rounded through RequestCapacityClasterSize for the
 * given drive and added to the total. The controller must be found first: without it, the entity
 * tree is never searched. The rest of this part of the tab page disposes of the designer component
 * container and builds the buttons, combo boxes, group boxes and legend pictures, wiring their
 * click and selection handlers; the memory card combo gets its initial selection before its
 * handler is attached, so that first selection raises no event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Offline.MemoryCapacity.Managed;
using Mileria.GXW3.Controller.Settings.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Standard;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    public partial class RWTabPage : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 計装プロファイル使用量取得
        /// </summary>
        /// <param name="iDriveNo">ドライブ番号</param>
        /// <returns>計装プロファイル使用量</returns>
        protected long GetMemoryUsedAmountOfCalculationProfile(int iDriveNo)
        {
            // Returns 0 when the write controller cannot be provided, no operation element is
            // found, or reading the profile data fails; an empty file list also gives 0.
            long lProfileSize = 0;
            // A new provider is created on every call and nothing is cached, so each call repeats
            // the service lookup and the tree search.
            ServiceProvider _SeProvider = new ServiceProvider();
            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.IPLCDataOperationWriteController _IPLCDataOperationWriteController = null;

            _SeProvider.ProvideService<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.IPLCDataOperationWriteController>(out _IPLCDataOperationWriteController);
            if (_IPLCDataOperationWriteController != null)
            {
                EntityProvider _EntityProvider = new EntityProvider();
                IOnlineOperationPLCDataOperation _IOnlineOperationPLCDataOperation = null;
                // The out argument of GetCalcProfileData overwrites this instance before
                // fileDataList is read, so the initial value is never iterated.
                CalcProfileMgmtData _CalcProfileMgmtData = new CalcProfileMgmtData();
                IElement[] _ElementArray = null;
                // The result of FindRoot is cast straight to IElement, so a root of any other type
                // throws InvalidCastException instead of giving 0.
                _ElementArray = ((IElement)_EntityProvider.FindRoot("User")).FindDescendants(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.OnlineOperationPLCDataOperation);
                if (_ElementArray != null)
                {
                    // Only the first matching descendant is used, and an empty array would throw
                    // here, since only null is checked.
                    _IOnlineOperationPLCDataOperation = _ElementArray[0] as IOnlineOperationPLCDataOperation;
                }
                // The arguments -1 and false are passed as fixed values; the result is summed only
                // when the call returns true, so a failed read adds nothing.
                if (_IOnlineOperationPLCDataOperation != null && true == _IOnlineOperationPLCDataOperation.GetCalcProfileData(-1, false, out _CalcProfileMgmtData))
                {
                    // Only the Boolean result of the read is checked before this loop, so a null
                    // fileDataList would throw here.
                    foreach (CalcProfileData _CalcProfileData in _CalcProfileMgmtData.fileDataList)
                    {
                        // Both values are declared inside the loop, so each file starts from zero
                        // and no size carries over from the previous one.
                        long lSize = 0;
                        long lClusterSize = 0;

                        // The size comes from the write controller, keyed by each profile's
                        // element ID and file name, and is rounded up to whole clusters of the
                        // given drive before it is added to the total.
                        lSize = _IPLCDataOperationWriteController.GetCalculationProfileSize(_CalcProfileData.elementID, _CalcProfileData.fileName);

                        //要求容量をクラスタサイズ単位で丸めた後の容量を取得する
                        lClusterSize = this.RequestCapacityClasterSize(iDriveNo, lSize);

                        // Each profile is rounded on its own, so two files of one byte each count
                        // as two clusters, not one.
                        lProfileSize += lClusterSize;
                    }
                }
            }
            // The total is kept as a long, so large per-file sizes or totals are not cut to the
            // int range.
            return lProfileSize;
        }

        #region Component Designer generated code
        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing )
        {
            // Only the component container is disposed here; controls are released by the base
            // class.
            if( disposing && ( componentsRWTabPage != null ) )
            {
                // This is the container created at the start of InitializeComponent; disposing of
                // it releases the components added to it.
                componentsRWTabPage.Dispose();
            }
            // The base call runs even when disposing is false, so the base control always gets to
            // release its own resources.
            base.Dispose( disposing );
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            componentsRWTabPage = new System.ComponentModel.Container();
            this.SuspendLayout();
            this.m_btn_Favorite = new System.Windows.Forms.Button();
            this.m_btn_AllChoice = new System.Windows.Forms.Button();
            this.m_btn_TreeOpen = new System.Windows.Forms.Button();
            this.m_btn_AllDelete = new System.Windows.Forms.Button();
            this.groupBox_CpuRomVer = new System.Windows.Forms.GroupBox();
            this.comboBox_CpuRomVer = new System.Windows.Forms.ComboBox();
            this.groupBox_MemoryCardKind = new System.Windows.Forms.GroupBox();
            this.comboBox_MemoryCardKind = new System.Windows.Forms.ComboBox();
            this.groupBox_Disp = new System.Windows.Forms.GroupBox();
            this.comboBox_Disp = new System.Windows.Forms.ComboBox();
            this.groupBox_Example = new System.Windows.Forms.GroupBox();
            this.pictureBox_SD = new System.Windows.Forms.PictureBox();
            this.pictureBox_CPU = new System.Windows.Forms.PictureBox();
            this.label_SD = new System.Windows.Forms.Label();
            this.label_CPU = new System.Windows.Forms.Label();
            // 
            // m_btn_Favorite
            // 
            this.m_btn_Favorite.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_btn_Favorite.BackColor = System.Drawing.SystemColors.Control;
            this.m_btn_Favorite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_btn_Favorite.Font = new System.Drawing.Font("MS Shell Dlg 2", 8F);
            this.m_btn_Favorite.Location = new System.Drawing.Point(10, 6);
            this.m_btn_Favorite.Name = "m_btn_Favorite";
            this.m_btn_Favorite.Size = new System.Drawing.Size(133, 25);
            this.m_btn_Favorite.TabIndex = 3;
            this.m_btn_Favorite.Text = "m_btn_Favorite";
            this.m_btn_Favorite.UseVisualStyleBackColor = true;
            this.m_btn_Favorite.Click += new System.EventHandler(this.btn_Favorite_Click);
            // 
            // m_btn_AllChoice
            // 
            this.m_btn_AllChoice.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_btn_AllChoice.BackColor = System.Drawing.SystemColors.Control;
            this.m_btn_AllChoice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_btn_AllChoice.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F);
            this.m_btn_AllChoice.Location = new System.Drawing.Point(156, 6);
            this.m_btn_AllChoice.Name = "m_btn_AllChoice";
            this.m_btn_AllChoice.Size = new System.Drawing.Size(95, 25);
            this.m_btn_AllChoice.TabIndex = 4;
            this.m_btn_AllChoice.Text = "m_btn_AllChoice";
            this.m_btn_AllChoice.UseVisualStyleBackColor = true;
            this.m_btn_AllChoice.Click += new System.EventHandler(this.btn_AllChoice_Click);
            // 
            // m_btn_TreeOpen
            // 
            this.m_btn_TreeOpen.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_btn_TreeOpen.BackColor = System.Drawing.SystemColors.Control;
            this.m_btn_TreeOpen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_btn_TreeOpen.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F);
            this.m_btn_TreeOpen.Location = new System.Drawing.Point(10, 35);
            this.m_btn_TreeOpen.Name = "m_btn_TreeOpen";
            this.m_btn_TreeOpen.Size = new System.Drawing.Size(133, 25);
            this.m_btn_TreeOpen.TabIndex = 5;
            this.m_btn_TreeOpen.Text = "m_btn_TreeOpen";
            this.m_btn_TreeOpen.UseVisualStyleBackColor = true;
            this.m_btn_TreeOpen.Click += new System.EventHandler(this.btn_TreeOpen_Click);
            // 
            // m_btn_AllDelete
            // 
            this.m_btn_AllDelete.BackColor = System.Drawing.SystemColors.Control;
            this.m_btn_AllDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_btn_AllDelete.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F);
            this.m_btn_AllDelete.Location = new System.Drawing.Point(156, 35);
            this.m_btn_AllDelete.Name = "m_btn_AllDelete";
            this.m_btn_AllDelete.Size = new System.Drawing.Size(95, 25);
            this.m_btn_AllDelete.TabIndex = 6;
            this.m_btn_AllDelete.Text = "m_btn_AllDelete";
            this.m_btn_AllDelete.UseVisualStyleBackColor = true;
            this.m_btn_AllDelete.Click += new System.EventHandler(this.btn_AllDelete_Click);
            // 
            // groupBox_CpuRomVer
            // 
            this.groupBox_CpuRomVer.Controls.Add(this.comboBox_CpuRomVer);
            this.groupBox_CpuRomVer.Location = new System.Drawing.Point(306, 6);
            this.groupBox_CpuRomVer.Name = "groupBox_CpuRomVer";
            this.groupBox_CpuRomVer.Size = new System.Drawing.Size(194, 52);
            this.groupBox_CpuRomVer.TabIndex = 7;
            this.groupBox_CpuRomVer.TabStop = false;
            this.groupBox_CpuRomVer.Text = "groupBox1";
            // 
            // comboBox_CpuRomVer
            // 
            this.comboBox_CpuRomVer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CpuRomVer.FormattingEnabled = true;
            this.comboBox_CpuRomVer.Location = new System.Drawing.Point(26, 19);
            this.comboBox_CpuRomVer.Name = "comboBox_CpuRomVer";
            this.comboBox_CpuRomVer.Size = new System.Drawing.Size(140, 20);
            this.comboBox_CpuRomVer.SelectedIndexChanged += new System.EventHandler(this.comboBox_CpuRomVer_SelectedIndexChanged);
            // 
            // groupBox_MemoryCardKind
            // 
            this.groupBox_MemoryCardKind.Controls.Add(this.comboBox_MemoryCardKind);
            this.groupBox_MemoryCardKind.Location = new System.Drawing.Point(306, 6);
            this.groupBox_MemoryCardKind.Name = "groupBox1";
            this.groupBox_MemoryCardKind.Size = new System.Drawing.Size(194, 52);
            this.groupBox_MemoryCardKind.TabIndex = 8;
            this.groupBox_MemoryCardKind.TabStop = false;
            this.groupBox_MemoryCardKind.Text = "groupBox1";
            // 
            // comboBox_MemoryCardKind
            // 
            this.comboBox_MemoryCardKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MemoryCardKind.FormattingEnabled = true;
            this.comboBox_MemoryCardKind.Location = new System.Drawing.Point(26, 19);
            this.comboBox_MemoryCardKind.Name = "comboBox1";
            this.comboBox_MemoryCardKind.Size = new System.Drawing.Size(140, 20);
            //Item設定
            this.comboBox_MemoryCardKind.Items.Add("");
            this.comboBox_MemoryCardKind.Items.Add("NZ1MEM-2GBSD");
            this.comboBox_MemoryCardKind.Items.Add("NZ1MEM-4GBSD");
            this.comboBox_MemoryCardKind.Items.Add("NZ1MEM-8GBSD");
            this.comboBox_MemoryCardKind.Items.Add("NZ1MEM-16GBSD");
            this.comboBox_MemoryCardKind.Items.Add("L1MEM-2GBSD");
            this.comboBox_MemoryCardKind.Items.Add("L1MEM-4GBSD");
            this.comboBox_MemoryCardKind.SelectedIndex = 0;
            comboBox_MemoryCardKind.SelectedIndexChanged += new System.EventHandler(comboBox_MemoryCardKind_SelectedIndexChanged);
            // 
            // groupBox_Disp
            // 
            this.groupBox_Disp.Controls.Add(this.comboBox_Disp);
            this.groupBox_Disp.Location = new System.Drawing.Point(516, 6);
            this.groupBox_Disp.Name = "groupBox_Disp";
            this.groupBox_Disp.Size = new System.Drawing.Size(105, 52);
            this.groupBox_Disp.TabIndex = 9;
            this.groupBox_Disp.TabStop = false;
            this.groupBox_Disp.Text = "groupBox1";
            // 
            // comboBox_Disp
            // 
            this.comboBox_Disp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Disp.DropDownWidth = 140;
            this.comboBox_Disp.FormattingEnabled = true;
            this.comboBox_Disp.Location = new System.Drawing.Point(9, 19);
            this.comboBox_Disp.Name = "comboBox_Disp";
            this.comboBox_Disp.Size = new System.Drawing.Size(87, 21);
            this.comboBox_Disp.SelectedIndexChanged += new System.EventHandler(this.comboBox_Disp_SelectedIndexChanged);
            // 
            // groupBox_Example
            // 
            this.groupBox_Example.Controls.Add(this.pictureBox_SD);
            this.groupBox_Example.Controls.Add(this.pictureBox_CPU);
            this.groupBox_Example.Controls.Add(this.label_SD);
            this.groupBox_Example.Controls.Add(this.label_CPU);
            this.groupBox_Example.Location = new System.Drawing.Point(13, 6);
            this.groupBox_Example.Name = "groupBox_Example";
            this.groupBox_Example.Size = new System.Drawing.Size(300, 52);
            this.groupBox_Example.TabIndex = 4;
            this.groupBox_Example.TabStop = false;
            this.groupBox_Example.Text = "groupBox_Example";
            // 
            // pictureBox_SD
            // 
            this.pictureBox_SD.Location = new System.Drawing.Point(152, 24);
            this.pictureBox_SD.Name = "pictureBox_SD";
            this.pictureBox_SD.Size = new System.Drawing.Size(16, 16);
            this.pictureBox_SD.TabIndex = 130;
            this.pictureBox_SD.TabStop = false;
            // 
            // pictureBox_CPU
            // 
            this.pictureBox_CPU.Location = new System.Drawing.Point(14, 24);
            this.pictureBox_CPU.Name = "pictureBox_CPU";
            this.pictureBox_CPU.Size = new System.Drawing.Size(16, 16);
            this.pictureBox_CPU.TabIndex = 129;
            this.pictureBox_CPU.TabStop = false;
            // 
            // label_SD
            // 
            this.label_SD.AutoSize = true;
            this.label_SD.Location = new System.Drawing.Point(173, 26);
            this.label_SD.Name = "label_SD";
            this.label_SD.Size = new System.Drawing.Size(48, 12);
            this.label_SD.TabIndex = 1;
            this.label_SD.Text = "label_SD";
            // 
            // label_CPU
            // 
            this.label_CPU.AutoSize = true;
            this.label_CPU.Location = new System.Drawing.Point(34, 26);
            this.label_CPU.Name = "label_CPU";
            this.label_CPU.Size = new System.Drawing.Size(56, 12);
            this.label_CPU.TabIndex = 0;
            this.label_CPU.Text = "label_CPU";
            // 
            // RWTabPage
            // 
            this.Controls.Add(this.m_btn_Favorite);
            this.Controls.Add(this.m_btn_AllChoice);
            this.Controls.Add(this.m_btn_TreeOpen);
            this.Controls.Add(this.m_btn_AllDelete);
            this.Controls.Add(this.groupBox_CpuRomVer);
            this.Controls.Add(this.groupBox_MemoryCardKind);
            this.Controls.Add(this.groupBox_Disp);
            this.Controls.Add(this.groupBox_Example);
            this.Name = "RWTabPage";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(967, 395);
            this.ResumeLayout(false);
            this.PerformLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Font = new System.Drawing.Font("Tahoma", 8F);

        }
        #endregion
    }
}

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    //コードアナライザを抑制
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1501")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506")]
    partial class TabPageOnlineRead
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 読み出し形式を返します。
        /// </summary>
        public override tabMode TabMode
        {
            get { return tabMode.Read; }
        }

        /// <summary>
        /// リソースを破棄
        /// </summary>
#pragma warning disable 1591
        public override void Dispose()
        {
            Dispose(true);
            base.Dispose();
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~TabPageOnlineRead()
        {
            //アンマネージドリソースを解放
            Dispose(false);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                try
                {
                    this.treeGridView.CellContentClick -= new System.Windows.Forms.DataGridViewCellEventHandler(this.treeGridView_CellContentClick);
                    this.treeGridView.CellContentDoubleClick -= new System.Windows.Forms.DataGridViewCellEventHandler(this.treeGridView_CellContentClick);
                    this.treeGridView.CellPainting -= new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.treeGridView_CellPainting);
                }
                catch
                {
                    //無視
                }
                components.Dispose();
            }
            base.Dispose(disposing);
        }
#pragma warning restore 1591

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();
            // 
            // treeGridView
            // 
            this.treeGridView = new AdvancedDataGridView.TreeGridView();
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
            this.column_LocalDeviceFlg});
            this.treeGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.treeGridView.ImageList = ParentDialog.GetTreeItemImages;
            this.treeGridView.Location = new System.Drawing.Point(10, 64);
            this.treeGridView.MultiSelect = false;
            this.treeGridView.Name = "treeGridView_Read";
            this.treeGridView.RowHeadersVisible = false;
            this.treeGridView.Size = new System.Drawing.Size(947, 279);
            this.treeGridView.TabIndex = 11;
            this.treeGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.treeGridView_CellContentClick);
            this.treeGridView.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.treeGridView_CellContentClick);
            this.treeGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.treeGridView_CellPainting);
            // 
            // column_ItemImage
            // 
            column_ItemImage.Visible = false;
            // 
            // column_ItemName
            // 
            column_ItemName.Width = 280;
            // 
            // column_DriveCPU
            // 
            this.column_DriveCPU.Width = 50;
            // 
            // column_DriveSD
            // 
            this.column_DriveSD.Width = 50;
            // 
            // column_DriveIntelli
            // 
            this.column_DriveIntelli.Width = 50;
            // 
            // column_Detail
            // 
            this.column_Detail.Width = 75;
            // 
            // column_Title
            // 
            this.column_Title.Width = 130;
            // 
            // column_Date
            // 
            this.column_Date.Width = 120;
            // 
            // column_Size
            // 
            this.column_Size.Width = 170;
            // 
            // TabPageOnlineRead
            // 
            this.Controls.Add(this.treeGridView);
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Font = new System.Drawing.Font("Tahoma", 8f);

        }
        #endregion

        /// <summary>
        /// ファイルツリー
        /// </summary>
        protected AdvancedDataGridView.TreeGridView treeGridView;
    }
}

namespace Mileria.GXW3.Dialog.Parameter.Managed.SlaveObjectDialog
{
    partial class GridEditControl
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridEditControl));
            this.FlexGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // FlexGrid
            // 
            this.FlexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.FlexGrid.AutoClipboard = true;
            this.FlexGrid.ColumnInfo = resources.GetString("FlexGrid.ColumnInfo");
            this.FlexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlexGrid.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.Light;
            this.FlexGrid.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.FlexGrid.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.FlexGrid.Location = new System.Drawing.Point(0, 1);
            this.FlexGrid.Name = "FlexGrid";
            this.FlexGrid.Rows.Count = 2;
            this.FlexGrid.Rows.DefaultSize = 18;
            this.FlexGrid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.FlexGrid.Size = new System.Drawing.Size(457, 314);
            this.FlexGrid.ExtendLastCol = true;
            this.FlexGrid.StyleInfo = resources.GetString("FlexGrid.StyleInfo");
            this.FlexGrid.TabIndex = 0;
            this.FlexGrid.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_StartEdit);
            this.FlexGrid.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_CellChanged);
            this.FlexGrid.ChangeEdit += new System.EventHandler(this.FlexGrid_ChangeEdit);
            this.FlexGrid.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_LeaveEdit);
            this.FlexGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_AfterEdit);
            this.FlexGrid.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(this.OnSetUpEditor);
            this.FlexGrid.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_BeforeSelChange);
            this.FlexGrid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_AfterSelChange);
            this.FlexGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyUp);
            this.FlexGrid.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_CellButtonClick);
            this.FlexGrid.MouseEnterCell += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_MouseEnterCell);
            this.FlexGrid.MouseLeaveCell += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_MouseLeaveCell);
            this.FlexGrid.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.FlexGrid_KeyDownEdit);
            this.FlexGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyDown);
            // 
            // GridEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FlexGrid);
            this.Name = "GridEditControl";
            this.Size = new System.Drawing.Size(490, 42);
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        internal C1.Win.C1FlexGrid.C1FlexGrid FlexGrid;
        private System.Windows.Forms.ToolTip m_ToolTip;
    }
}

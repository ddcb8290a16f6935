namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    partial class LatchSettingDialog
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.TabControlFlexGridErea = new System.Windows.Forms.TabControl();
            this.FlexGrid1 = new Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx();
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid1)).BeginInit();
            this.FlexGrid2 = new Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx();
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid2)).BeginInit();
            this.Latch1 = new System.Windows.Forms.TabPage();
            this.Latch2 = new System.Windows.Forms.TabPage();
            this.TabControlFlexGridErea.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            this.ShowInTaskbar = false;
            // 
            // FlexGrid1
            // 
            this.FlexGrid1.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.FlexGrid1.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.FlexGrid1.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.FlexGrid1.AutoClipboard = true;
            this.FlexGrid1.AutoGenerateColumns = false;
            this.FlexGrid1.ColumnInfo = "10,2,0,0,0,90,Columns:";
            this.FlexGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlexGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.FlexGrid1.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)(90));
            this.FlexGrid1.GotFocus += new System.EventHandler(this.FlexGrid_GotFocus);
            this.FlexGrid1.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.FlexGrid1.Location = new System.Drawing.Point(4, 4);
            this.FlexGrid1.Name = "FlexGrid1";
            this.FlexGrid1.Rows.Count = 2;
            this.FlexGrid1.Rows.DefaultSize = 18;
            this.FlexGrid1.Rows.Fixed = 2;
            this.FlexGrid1.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.ScrollByRowColumn;
            this.FlexGrid1.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.FlexGrid1.Size = new System.Drawing.Size(457, 314);
            this.FlexGrid1.TabIndex = 2;
            this.FlexGrid1.Tree.Column = 0;
            this.FlexGrid1.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf;
            this.FlexGrid1.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_StartEdit);
            this.FlexGrid1.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_AfterEdit);
            this.FlexGrid1.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_AfterSelChange);
            this.FlexGrid1.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_LeaveEdit);
            this.FlexGrid1.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.FlexGrid_ValidateEdit);
            this.FlexGrid1.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.FlexGrid_KeyPressEdit);
            this.FlexGrid1.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.FlexGrid_KeyDownEdit);
            this.FlexGrid1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyUp);
            this.FlexGrid1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyDown);
            this.FlexGrid1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FlexGrid_MouseUp);
            // 
            // FlexGrid2
            // 
            this.FlexGrid2.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.FlexGrid2.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.FlexGrid2.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.FlexGrid2.AutoClipboard = true;
            this.FlexGrid2.AutoGenerateColumns = false;
            this.FlexGrid2.ColumnInfo = "10,2,0,0,0,90,Columns:";
            this.FlexGrid2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlexGrid2.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.FlexGrid2.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)(90));
            this.FlexGrid2.GotFocus += new System.EventHandler(this.FlexGrid_GotFocus);
            this.FlexGrid2.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.FlexGrid2.Location = new System.Drawing.Point(4, 4);
            this.FlexGrid2.Name = "FlexGrid2";
            this.FlexGrid2.Rows.Count = 2;
            this.FlexGrid2.Rows.DefaultSize = 18;
            this.FlexGrid2.Rows.Fixed = 2;
            this.FlexGrid2.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.ScrollByRowColumn;
            this.FlexGrid2.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.FlexGrid2.Size = new System.Drawing.Size(457, 314);
            this.FlexGrid2.TabIndex = 2;
            this.FlexGrid2.Tree.Column = 0;
            this.FlexGrid2.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf;
            this.FlexGrid2.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_StartEdit);
            this.FlexGrid2.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_AfterEdit);
            this.FlexGrid2.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_AfterSelChange);
            this.FlexGrid2.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_LeaveEdit);
            this.FlexGrid2.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.FlexGrid_ValidateEdit);
            this.FlexGrid2.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.FlexGrid_KeyPressEdit);
            this.FlexGrid2.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.FlexGrid_KeyDownEdit);
            this.FlexGrid2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyUp);
            this.FlexGrid2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyDown);
            this.FlexGrid2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FlexGrid_MouseUp);
            this.OK.Click += new System.EventHandler(this.OK_Click);
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // TabControlFlexGridErea
            // 
            this.TabControlFlexGridErea.Controls.Add(this.Latch1);
            this.TabControlFlexGridErea.Controls.Add(this.Latch2);
            this.TabControlFlexGridErea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControlFlexGridErea.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.TabControlFlexGridErea.GotFocus += new System.EventHandler(this.TabControlFlexGridErea_GotFocus);
            this.TabControlFlexGridErea.Location = new System.Drawing.Point(0, 0);
            this.TabControlFlexGridErea.Name = "TabControlFlexGridErea";
            this.TabControlFlexGridErea.SelectedIndex = 0;
            this.TabControlFlexGridErea.Size = new System.Drawing.Size(465, 260);
            this.TabControlFlexGridErea.TabIndex = 4;
            this.TabControlFlexGridErea.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.TabControlFlexGridErea_DrawItem);
            // 
            // Latch1
            // 
            this.Latch1.Controls.Add(this.FlexGrid1);
            this.Latch1.Location = new System.Drawing.Point(4, 21);
            this.Latch1.Name = "Latch1";
            this.Latch1.Padding = new System.Windows.Forms.Padding(3);
            this.Latch1.Size = new System.Drawing.Size(457, 235);
            this.Latch1.TabIndex = 0;
            this.Latch1.Text = "Latch 1";
            this.Latch1.UseVisualStyleBackColor = true;
            // 
            // Latch2
            // 
            this.Latch2.Controls.Add(this.FlexGrid2);
            this.Latch2.Location = new System.Drawing.Point(4, 21);
            this.Latch2.Name = "Latch2";
            this.Latch2.Padding = new System.Windows.Forms.Padding(3);
            this.Latch2.Size = new System.Drawing.Size(457, 242);
            this.Latch2.TabIndex = 1;
            this.Latch2.Text = "Latch 2";
            this.Latch2.UseVisualStyleBackColor = true;
            //
            // contextMenuStrip
            //
            this.Cut.Click += new System.EventHandler(this.Cut_Click);
            this.Copy.Click += new System.EventHandler(this.Copy_Click);
            this.Paste.Click += new System.EventHandler(this.Paste_Click);
            this.Start_End.Click += new System.EventHandler(this.Start_End_Click);
            this.Points_Start.Click += new System.EventHandler(this.Points_Start_Click);
            //
            // splitContainer
            //
            splitContainer.Panel1.Controls.Add(TabControlFlexGridErea);
            splitContainer.Size = new System.Drawing.Size(460, 240);
            splitContainer.SplitterDistance = 240;

            //
            // PatternTypeIsOn
            //
            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider hwInfoProvider;
            Mileria.GXW3.ServiceBus.Managed.ServiceProvider serviceProvider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
            serviceProvider.ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>(out hwInfoProvider);
            int dev = hwInfoProvider.GetSupportInfo(1ul, 11000ul);
            if (1 == dev)
            {
                //
                // LatchDevHiSpeedTotal
                //
                this.LatchDevHiSpeedTotal = new System.Windows.Forms.Label();
                //
                // LatchDevHiSpeedTotalValue
                //
                this.LatchDevHiSpeedTotalValue = new System.Windows.Forms.TextBox();
                //
                // LatchLevelArea
                //
                this.LatchLevelArea = new System.Windows.Forms.Label();
                //
                // LatchLevelAreaValue
                //
                this.LatchLevelAreaValue = new System.Windows.Forms.TextBox();
                //
                // Unit1
                //
                this.Unit1 = new System.Windows.Forms.Label();
                //
                // Unit2
                //
                this.Unit2 = new System.Windows.Forms.Label();
                //
                // LatchSettingDialog
                //
                this.ClientSize = new System.Drawing.Size(485, 450);


                TableLayoutPanel.Size = new System.Drawing.Size(485, 450);
                TableLayoutPanel.RowStyles[1].Height = 50f;
                BottomPanel.Controls.Add(this.LatchDevHiSpeedTotal);
                BottomPanel.Controls.Add(this.LatchDevHiSpeedTotalValue);
                BottomPanel.Controls.Add(this.LatchLevelArea);
                BottomPanel.Controls.Add(this.LatchLevelAreaValue);
                BottomPanel.Controls.Add(this.Unit1);
                BottomPanel.Controls.Add(this.Unit2);
                BottomPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                BottomPanel.Location = new System.Drawing.Point(0, 380);
                BottomPanel.Size = new System.Drawing.Size(485, 60);
                // 
                // LatchDevHiSpeedTotal
                //
                this.LatchDevHiSpeedTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
                this.LatchDevHiSpeedTotal.Location = new System.Drawing.Point(2, 0);
                this.LatchDevHiSpeedTotal.Name = "label1";
                this.LatchDevHiSpeedTotal.Size = new System.Drawing.Size(215, 14);
                this.LatchDevHiSpeedTotal.Text = "";
                //
                // LatchDevHiSpeedTotalValue
                //
                this.LatchDevHiSpeedTotalValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
                this.LatchDevHiSpeedTotalValue.Location = new System.Drawing.Point(218, 0);
                this.LatchDevHiSpeedTotalValue.Name = "textBox1";
                this.LatchDevHiSpeedTotalValue.Size = new System.Drawing.Size(45, 20);
                this.LatchDevHiSpeedTotalValue.TabStop = false;
                this.LatchDevHiSpeedTotalValue.ReadOnly = true;
                this.LatchDevHiSpeedTotalValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                //
                // LatchLevelArea
                //
                this.LatchLevelArea.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
                this.LatchLevelArea.Location = new System.Drawing.Point(2, 20);
                this.LatchLevelArea.Name = "label2";
                this.LatchLevelArea.Size = new System.Drawing.Size(215, 14);
                this.LatchLevelArea.Text = "";
                //
                // LatchLevelAreaValue
                //
                this.LatchLevelAreaValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
                this.LatchLevelAreaValue.Location = new System.Drawing.Point(218, 20);
                this.LatchLevelAreaValue.Name = "textBox2";
                this.LatchLevelAreaValue.Size = new System.Drawing.Size(45, 20);
                this.LatchLevelAreaValue.TabStop = false;
                this.LatchLevelAreaValue.ReadOnly = true;
                this.LatchLevelAreaValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                //
                // Unit1
                //
                this.Unit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
                this.Unit1.Location = new System.Drawing.Point(268, 0);
                this.Unit1.Name = "label3";
                this.Unit1.Size = new System.Drawing.Size(45, 12);
                this.Unit1.Text = "";
                //
                // Unit2
                //
                this.Unit2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
                this.Unit2.Location = new System.Drawing.Point(268, 20);
                this.Unit2.Name = "label4";
                this.Unit2.Size = new System.Drawing.Size(45, 12);
                this.Unit2.Text = "";
                //
                // OK
                //
                this.OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
                this.OK.Location = new System.Drawing.Point(328, 14);
                this.OK.Size = new System.Drawing.Size(72, 25);
                //
                // Cancel
                //
                this.Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
                this.Cancel.Location = new System.Drawing.Point(404, 14);
                this.Cancel.Size = new System.Drawing.Size(72, 25);
            }
            this.ClientSize = new System.Drawing.Size(470, 500);
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid2)).EndInit();
            this.Name = "LatchSettingDialog";
            this.Shown += new System.EventHandler(this.LatchSettingDialog_Shown);
            this.TabControlFlexGridErea.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.MinimumSize = this.Size;
            this.CancelButton = this.Cancel;
        }

        #endregion
        #region fild define
        private System.Windows.Forms.TabControl TabControlFlexGridErea;
        protected System.Windows.Forms.TabPage Latch1;
        protected C1FlexGridEx FlexGrid1;
        protected System.Windows.Forms.TabPage Latch2;
        protected C1FlexGridEx FlexGrid2;
        private System.Windows.Forms.Label LatchDevHiSpeedTotal;
        private System.Windows.Forms.TextBox LatchDevHiSpeedTotalValue;
        private System.Windows.Forms.Label LatchLevelArea;
        private System.Windows.Forms.TextBox LatchLevelAreaValue;
        private System.Windows.Forms.Label Unit1;
        private System.Windows.Forms.Label Unit2;
        #endregion fild define
    }
}

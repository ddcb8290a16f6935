namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    partial class SimpleDevCommExtDevController
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.FlexGrid = new Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.packageSetupButton = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.GroupBox = new System.Windows.Forms.GroupBox();
            this.LatencyTime = new System.Windows.Forms.Label();
            this.LatencyTimeValue = new CommStartWaitTimeTextBox();
            this.LatencyTimeRange = new System.Windows.Forms.Label();
            this.Setting_Import_Export_GroupBox = new System.Windows.Forms.GroupBox();
            this.Setting_Export_Button = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.Setting_Import_Button = new Mileria.GXW3.Standard.Managed.ButtonEx();
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.GroupBox.SuspendLayout();
            this.Setting_Import_Export_GroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // FlexGrid
            // 
            this.FlexGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.FlexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.FlexGrid.AutoGenerateColumns = false;
            this.FlexGrid.ColumnInfo = "44,1,0,0,0,90,Columns:";
            this.FlexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlexGrid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.FlexGrid.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)(((((C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick
                        | C1.Win.C1FlexGrid.EditFlags.MultiCheck)
                        | C1.Win.C1FlexGrid.EditFlags.UseMnemonic)
                        | C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys)
                        | C1.Win.C1FlexGrid.EditFlags.EditOnRequest)));
            this.FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.FlexGrid.Location = new System.Drawing.Point(4, 72);
            this.FlexGrid.Name = "FlexGrid";
            this.FlexGrid.Rows.Count = 2;
            this.FlexGrid.Rows.DefaultSize = 18;
            this.FlexGrid.Rows.Fixed = 2;
            this.FlexGrid.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.FlexGrid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.FlexGrid.Size = new System.Drawing.Size(764, 0);
            this.FlexGrid.TabIndex = 10;
            this.FlexGrid.Tree.Column = 0;
            this.FlexGrid.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Simple;
            this.FlexGrid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_AfterSelChange);
            this.FlexGrid.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_StartEdit);
            this.FlexGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_AfterEdit);
            this.FlexGrid.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_LeaveEdit);
            this.FlexGrid.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_CellButtonClick);
            this.FlexGrid.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.FlexGrid_ValidateEdit);
            this.FlexGrid.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.FlexGrid_KeyPressEdit);
            this.FlexGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyUp);
            this.FlexGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FlexGrid_MouseUp);
            this.FlexGrid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.FlexGrid_MouseDoubleClick);
            this.FlexGrid.CellChecked += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_CellChecked);
            this.FlexGrid.GotFocus += new System.EventHandler(this.FlexGrid_GotFocus);
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.FlexGrid, 0, 1);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(772, 217);
            this.tableLayoutPanel.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.GroupBox);
            this.panel1.Controls.Add(this.Setting_Import_Export_GroupBox);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(764, 94);
            this.panel1.TabIndex = 2;
            // 
            // GroupBox
            // 
            this.GroupBox.Controls.Add(this.LatencyTime);
            this.GroupBox.Controls.Add(this.LatencyTimeValue);
            this.GroupBox.Controls.Add(this.LatencyTimeRange);
            this.GroupBox.Location = new System.Drawing.Point(10, 10);
            this.GroupBox.Name = "GroupBox";
            this.GroupBox.Size = new System.Drawing.Size(320, 62);
            this.GroupBox.Text = "GroupBox";
            this.GroupBox.TabIndex = 3;
            this.GroupBox.TabStop = false;
            // 
            // LatencyTime
            // 
            this.LatencyTime.Location = new System.Drawing.Point(8, 20);
            this.LatencyTime.Name = "LatencyTime";
            this.LatencyTime.Size = new System.Drawing.Size(110, 25);
            this.LatencyTime.Text = "LatencyTime";
            this.LatencyTime.TabIndex = 4;
            this.LatencyTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LatencyTimeValue
            // 
            this.LatencyTimeValue.Location = new System.Drawing.Point(124, 24);
            this.LatencyTimeValue.MaxLength = 3;
            this.LatencyTimeValue.Name = "CommStartWaitTimeValue";
            this.LatencyTimeValue.Size = new System.Drawing.Size(90, 19);
            this.LatencyTimeValue.TabIndex = 5;
            this.LatencyTimeValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.LatencyTimeValue.GotFocus += new System.EventHandler(this.LatencyTimeTextBox_GotFocus);
            this.LatencyTimeValue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.LatencyTimeTextBox_KeyUp);
            this.LatencyTimeValue.Validated += new System.EventHandler(this.LatencyTimeTextBox_Validated);
            // 
            // LatencyTimeRange
            // 
            this.LatencyTimeRange.Location = new System.Drawing.Point(222, 20);
            this.LatencyTimeRange.Name = "CommStartWaitTime";
            this.LatencyTimeRange.Size = new System.Drawing.Size(90, 25);
            this.LatencyTimeRange.Text = "CommStartWaitTime";
            this.LatencyTimeRange.TabIndex = 6;
            this.LatencyTimeRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Setting_Import_Export_GroupBox
            // 
            this.Setting_Import_Export_GroupBox.Controls.Add(this.Setting_Export_Button);
            this.Setting_Import_Export_GroupBox.Controls.Add(this.Setting_Import_Button);
            this.Setting_Import_Export_GroupBox.Location = new System.Drawing.Point(350, 10);
            this.Setting_Import_Export_GroupBox.Name = "Setting_Import_Export_GroupBox";
            this.Setting_Import_Export_GroupBox.Size = new System.Drawing.Size(225, 62);
            this.Setting_Import_Export_GroupBox.Text = "Setting_Import_Export_GroupBox";
            this.Setting_Import_Export_GroupBox.TabIndex = 7;
            this.Setting_Import_Export_GroupBox.TabStop = false;
            // 
            // Setting_Import_Button
            // 
            this.Setting_Import_Button.Location = new System.Drawing.Point(30, 20);
            this.Setting_Import_Button.Name = "Setting_Import_Button";
            this.Setting_Import_Button.Size = new System.Drawing.Size(75, 25);
            this.Setting_Import_Button.TabIndex = 8;
            this.Setting_Import_Button.UseVisualStyleBackColor = true;
            this.Setting_Import_Button.Click += new System.EventHandler(this.OnSettingImportButtonClicked);
            // 
            // Setting_Export_Button
            // 
            this.Setting_Export_Button.Location = new System.Drawing.Point(120, 20);
            this.Setting_Export_Button.Name = "Setting_Export_Button";
            this.Setting_Export_Button.Size = new System.Drawing.Size(75, 25);
            this.Setting_Export_Button.TabIndex = 9;
            this.Setting_Export_Button.UseVisualStyleBackColor = true;
            this.Setting_Export_Button.Click += new System.EventHandler(this.OnSettingExportButtonClicked);
            // 
            // SimpleDevCommExtDevController
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "ExternalDev";
            this.Size = new System.Drawing.Size(772, 217);
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.Setting_Import_Export_GroupBox.ResumeLayout(false);
            this.Setting_Import_Export_GroupBox.PerformLayout();
            this.GroupBox.ResumeLayout(false);
            this.GroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        protected Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx FlexGrid;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel panel1;
        private Mileria.GXW3.Standard.Managed.ButtonEx packageSetupButton;
        private System.Windows.Forms.GroupBox GroupBox;
        protected System.Windows.Forms.Label LatencyTime;
        private CommStartWaitTimeTextBox LatencyTimeValue;
        protected System.Windows.Forms.Label LatencyTimeRange;
        private System.Windows.Forms.GroupBox Setting_Import_Export_GroupBox;
        protected Mileria.GXW3.Standard.Managed.ButtonEx Setting_Export_Button;
        protected Mileria.GXW3.Standard.Managed.ButtonEx Setting_Import_Button;
    }
}

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    partial class SimpleCPUCommunicationController
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && ( components != null )) {
                components.Dispose();
            }

            if (disposing && null != m_ItemController) {
                DisposeEditType();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.FlexGrid = new Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.packageSetupButton = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.GroupBox = new System.Windows.Forms.GroupBox();
            this.CommStartWaitTime = new System.Windows.Forms.Label();
            this.CommStartWaitTimeValue = new Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.CommStartWaitTimeTextBox();
            this.CommStartWaitTimeRange = new System.Windows.Forms.Label();
            this.Filter_GroupBox = new System.Windows.Forms.GroupBox();
            this.Filter_ComboBox = new System.Windows.Forms.ComboBox();
            this.FilterType_CheckBox = new System.Windows.Forms.CheckBox();
            this.FirstCommSetting_GroupBox = new System.Windows.Forms.GroupBox();
            this.FirstCommSetting_CheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.GroupBox.SuspendLayout();
            this.Filter_GroupBox.SuspendLayout();
            this.FirstCommSetting_GroupBox.SuspendLayout();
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
            this.FlexGrid.EditOptions = ( (C1.Win.C1FlexGrid.EditFlags)94 );
            this.FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.FlexGrid.Location = new System.Drawing.Point( 4, 72 );
            this.FlexGrid.Name = "FlexGrid";
            this.FlexGrid.Rows.Count = 3;
            this.FlexGrid.Rows.DefaultSize = 18;
            this.FlexGrid.Rows.Fixed = 3;
            this.FlexGrid.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.FlexGrid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.FlexGrid.Size = new System.Drawing.Size( 764, 0 );
            this.FlexGrid.TabIndex = 12;
            this.FlexGrid.Tree.Column = 0;
            this.FlexGrid.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf;

            this.FlexGrid.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler( this.FlexGrid_BeforeSelChange );
            this.FlexGrid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler( this.FlexGrid_AfterSelChange );
            this.FlexGrid.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler( this.FlexGrid_StartEdit );
            this.FlexGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler( this.FlexGrid_AfterEdit );
            this.FlexGrid.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler( this.FlexGrid_LeaveEdit );
            this.FlexGrid.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler( this.FlexGrid_CellButtonClick );
            this.FlexGrid.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler( this.FlexGrid_ValidateEdit );
            this.FlexGrid.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler( this.FlexGrid_KeyPressEdit );
            this.FlexGrid.KeyUp += new System.Windows.Forms.KeyEventHandler( this.FlexGrid_KeyUp );
            this.FlexGrid.MouseUp += new System.Windows.Forms.MouseEventHandler( this.FlexGrid_MouseUp );
            this.FlexGrid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler( this.FlexGrid_MouseDoubleClick );
            this.FlexGrid.GotFocus += new System.EventHandler( this.FlexGrid_GotFocus );
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tableLayoutPanel.Controls.Add( this.panel1, 0, 0 );
            this.tableLayoutPanel.Controls.Add( this.FlexGrid, 0, 1 );
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point( 0, 0 );
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 100F ) );
            this.tableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel.Size = new System.Drawing.Size( 772, 217 );
            this.tableLayoutPanel.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add( this.GroupBox );
            this.panel1.Controls.Add( this.Filter_GroupBox );
            this.panel1.Controls.Add( this.FirstCommSetting_GroupBox );
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point( 4, 4 );
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size( 764, 60 );
            this.panel1.TabIndex = 3;
            // 
            // GroupBox
            // 
            this.GroupBox.Controls.Add( this.CommStartWaitTime );
            this.GroupBox.Controls.Add( this.CommStartWaitTimeValue );
            this.GroupBox.Controls.Add( this.CommStartWaitTimeRange );
            this.GroupBox.Location = new System.Drawing.Point( 10, 2 );
            this.GroupBox.Name = "GroupBox";
            this.GroupBox.Size = new System.Drawing.Size( 320, 44 );
            this.GroupBox.Text = "GroupBox";
            this.GroupBox.TabIndex = 4;
            this.GroupBox.TabStop = false;
            // 
            // CommStartWaitTime
            // 
            this.CommStartWaitTime.Location = new System.Drawing.Point( 16, 15 );
            this.CommStartWaitTime.Name = "CommStartWaitTime";
            this.CommStartWaitTime.Size = new System.Drawing.Size( 110, 25 );
            this.CommStartWaitTime.Text = "CommStartWaitTime";
            this.CommStartWaitTime.TabIndex = 5;
            this.CommStartWaitTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CommStartWaitTimeValue
            // 
            this.CommStartWaitTimeValue.Location = new System.Drawing.Point( 128, 16 );
            this.CommStartWaitTimeValue.MaxLength = 3;
            this.CommStartWaitTimeValue.Name = "CommStartWaitTimeValue";
            this.CommStartWaitTimeValue.Size = new System.Drawing.Size( 90, 25 );
            this.CommStartWaitTimeValue.TabIndex = 6;
            this.CommStartWaitTimeValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.CommStartWaitTimeValue.GotFocus += new System.EventHandler( this.CommStartWaitTimeTextBox_GotFocus );
            this.CommStartWaitTimeValue.KeyUp += new System.Windows.Forms.KeyEventHandler( this.CommStartWaitTimeTextBox_KeyUp );
            this.CommStartWaitTimeValue.Validated += new System.EventHandler( this.CommStartWaitTimeTextBox_Validated );
            // 
            // CommStartWaitTimeRange
            // 
            this.CommStartWaitTimeRange.Location = new System.Drawing.Point( 220, 15 );
            this.CommStartWaitTimeRange.Name = "CommStartWaitTime";
            this.CommStartWaitTimeRange.Size = new System.Drawing.Size( 98, 25 );
            this.CommStartWaitTimeRange.Text = "CommStartWaitTime";
            this.CommStartWaitTimeRange.TabIndex = 7;
            this.CommStartWaitTimeRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Filter_GroupBox
            // 
            this.Filter_GroupBox.AutoSize = true;
            this.Filter_GroupBox.Controls.Add( this.Filter_ComboBox );
            this.Filter_GroupBox.Controls.Add( this.FilterType_CheckBox );
            this.Filter_GroupBox.Location = new System.Drawing.Point( 340, 2 );
            this.Filter_GroupBox.Name = "Filter_GroupBox";
            this.Filter_GroupBox.Size = new System.Drawing.Size( 400, 44 );
            this.Filter_GroupBox.Text = "Filter_GroupBox";
            this.Filter_GroupBox.TabIndex = 8;
            this.Filter_GroupBox.TabStop = false;
            // 
            // Filter_ComboBox
            // 
            this.Filter_ComboBox.FormattingEnabled = true;
            this.Filter_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Filter_ComboBox.Location = new System.Drawing.Point( 10, 15 );
            this.Filter_ComboBox.Name = "Filter_ComboBox";
            this.Filter_ComboBox.Size = new System.Drawing.Size( 220, 10 );
            this.Filter_ComboBox.TabIndex = 9;
            this.Filter_ComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler( this.OnComboKeyDown );
            this.Filter_ComboBox.DropDown += new System.EventHandler( this.OnDropDown );
            this.Filter_ComboBox.DropDownClosed += new System.EventHandler( this.OnDropDownClosed );
            this.Filter_ComboBox.SelectionChangeCommitted += new System.EventHandler( this.OnSelectionChangeCommitted );
            // 
            // FilterType_CheckBox
            // 
            this.FilterType_CheckBox.AutoSize = true;
            this.FilterType_CheckBox.Location = new System.Drawing.Point( 240, 15 );
            this.FilterType_CheckBox.Name = "FilterType_CheckBox";
            this.FilterType_CheckBox.Text = "FilterType";
            this.FilterType_CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.FilterType_CheckBox.Size = new System.Drawing.Size( 120, 20 );
            this.FilterType_CheckBox.TabIndex = 10;

            this.FilterType_CheckBox.CheckedChanged += new System.EventHandler( this.OnButtonCheckedChanged );
            // 
            // FirstCommSetting_GroupBox
            // 
            this.FirstCommSetting_GroupBox.Controls.Add( this.FirstCommSetting_CheckBox );
            this.FirstCommSetting_GroupBox.Location = new System.Drawing.Point( 10, 50 );
            this.FirstCommSetting_GroupBox.Name = "FirstCommSetting_GroupBox";
            this.FirstCommSetting_GroupBox.Size = new System.Drawing.Size( 320, 43 );
            this.FirstCommSetting_GroupBox.Text = "FirstCommSetting_GroupBox";
            this.FirstCommSetting_GroupBox.TabIndex = 11;
            this.FirstCommSetting_GroupBox.TabStop = false;
            // 
            // FirstCommSetting_CheckBox
            // 
            this.FirstCommSetting_CheckBox.AutoSize = true;
            this.FirstCommSetting_CheckBox.Location = new System.Drawing.Point( 16, 15 );
            this.FirstCommSetting_CheckBox.Name = "FirstCommSetting_CheckBox";
            this.FirstCommSetting_CheckBox.Text = "FirstCommSetting";
            this.FirstCommSetting_CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.FirstCommSetting_CheckBox.Size = new System.Drawing.Size( 200, 25 );
            this.FirstCommSetting_CheckBox.TabIndex = 11;
            this.FirstCommSetting_CheckBox.Click += new System.EventHandler( this.OnFirstCommSettingButtonCheckedChanged );
            // 
            // SimpleCPUCommunication
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.tableLayoutPanel );
            this.Name = "SimpleCPUCommunication";
            this.Size = new System.Drawing.Size( 772, 217 );
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).EndInit();
            this.tableLayoutPanel.ResumeLayout( false );
            this.panel1.ResumeLayout( false );
            this.panel1.PerformLayout();
            this.Filter_GroupBox.ResumeLayout( false );
            this.Filter_GroupBox.PerformLayout();
            this.GroupBox.ResumeLayout( false );
            this.GroupBox.PerformLayout();
            this.FirstCommSetting_GroupBox.ResumeLayout( false );
            this.FirstCommSetting_GroupBox.PerformLayout();
            this.ResumeLayout( false );

        }

        #endregion

        //プロパティコントロールユニット処理
        protected Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx FlexGrid;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel panel1;
        private Mileria.GXW3.Standard.Managed.ButtonEx packageSetupButton;

        private System.Windows.Forms.GroupBox GroupBox;
        protected System.Windows.Forms.Label CommStartWaitTime;
        private CommStartWaitTimeTextBox CommStartWaitTimeValue;
        protected System.Windows.Forms.Label CommStartWaitTimeRange;

        private System.Windows.Forms.GroupBox Filter_GroupBox;
        protected System.Windows.Forms.ComboBox Filter_ComboBox;
        protected System.Windows.Forms.CheckBox FilterType_CheckBox;

        private System.Windows.Forms.GroupBox FirstCommSetting_GroupBox;
        protected System.Windows.Forms.CheckBox FirstCommSetting_CheckBox;
    }
}

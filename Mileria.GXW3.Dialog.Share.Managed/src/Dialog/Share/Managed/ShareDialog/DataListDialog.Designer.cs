using System.ComponentModel;
namespace Mileria.GXW3.Dialog.Share.Managed.ShareDialog
{
    partial class DataListDialog
    {
        private IContainer components = null;

        protected Syncfusion.Windows.Forms.Grid.GridControl m_ListViewGrid;
        private System.Windows.Forms.Label m_FindText;
        private System.Windows.Forms.ComboBox m_findComboBox;
        private System.Windows.Forms.Button m_CancelButton;
        private System.Windows.Forms.Button m_findUpButton;
        private System.Windows.Forms.Button m_findDownButton;
        protected System.Windows.Forms.CheckBox m_CloseDialogCheckBox;

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_ListViewGrid = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.m_FindText = new System.Windows.Forms.Label();
            this.m_findComboBox = new System.Windows.Forms.ComboBox();
            this.m_CancelButton = new System.Windows.Forms.Button();
            this.m_findUpButton = new System.Windows.Forms.Button();
            this.m_findDownButton = new System.Windows.Forms.Button();
            this.m_CloseDialogCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_ListViewGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // m_ListViewGrid
            // 
            this.m_ListViewGrid.AllowSelection = ((Syncfusion.Windows.Forms.Grid.GridSelectionFlags)((((((Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Row | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Cell) 
            | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Multiple) 
            | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Shift) 
            | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Keyboard) 
            | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.AlphaBlend)));
            this.m_ListViewGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ListViewGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_ListViewGrid.ColCount = 2;
            this.m_ListViewGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 0),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 576)});
            this.m_ListViewGrid.ControllerOptions = ((Syncfusion.Windows.Forms.Grid.GridControllerOptions)((Syncfusion.Windows.Forms.Grid.GridControllerOptions.ClickCells 
            | Syncfusion.Windows.Forms.Grid.GridControllerOptions.DragColumnHeader)));
            this.m_ListViewGrid.DefaultGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.FixedDottedSkipFirstRowColumn;
            this.m_ListViewGrid.EnterKeyBehavior = Syncfusion.Windows.Forms.Grid.GridDirectionType.None;
            this.m_ListViewGrid.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_ListViewGrid.GridVisualStyles = Syncfusion.Windows.Forms.GridVisualStyles.Office2007Blue;
            this.m_ListViewGrid.Location = new System.Drawing.Point(12, 42);
            this.m_ListViewGrid.Margin = new System.Windows.Forms.Padding(0);
            this.m_ListViewGrid.Name = "m_ListViewGrid";
            this.m_ListViewGrid.Properties.RowHeaders = false;
            this.m_ListViewGrid.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeIntoCode;
            this.m_ListViewGrid.ShowCurrentCellBorderBehavior = Syncfusion.Windows.Forms.Grid.GridShowCurrentCellBorder.HideAlways;
            this.m_ListViewGrid.Size = new System.Drawing.Size(628, 153);
            this.m_ListViewGrid.SmartSizeBox = false;
            this.m_ListViewGrid.SmoothControlResize = false;
            this.m_ListViewGrid.TabIndex = 8;
            this.m_ListViewGrid.Text = "";
            this.m_ListViewGrid.ThemesEnabled = true;
            this.m_ListViewGrid.UseRightToLeftCompatibleTextBox = true;
            this.m_ListViewGrid.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.None;
            this.m_ListViewGrid.ResizeRowsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.None;
            this.m_ListViewGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enabled;
            this.m_ListViewGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.m_ListViewGrid.SelectCellsMouseButtonsMask = System.Windows.Forms.MouseButtons.Left;
            this.m_ListViewGrid.WantEscapeKey = false;
            // 
            // m_FindText
            // 
            this.m_FindText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.m_FindText.AutoSize = true;
            this.m_FindText.Location = new System.Drawing.Point(12, 19);
            this.m_FindText.Name = "m_FindText";
            this.m_FindText.Size = new System.Drawing.Size(46, 13);
            this.m_FindText.TabIndex = 0;
            this.m_FindText.Text = "Find text";
            // 
            // m_findComboBox
            // 
            this.m_findComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_findComboBox.FormattingEnabled = true;
            this.m_findComboBox.Location = new System.Drawing.Point(64, 16);
            this.m_findComboBox.MaxLength = 256;
            this.m_findComboBox.Name = "m_findComboBox";
            this.m_findComboBox.Size = new System.Drawing.Size(301, 21);
            this.m_findComboBox.TabIndex = 0;
            // 
            // m_CancelButton
            // 
            this.m_CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_CancelButton.Location = new System.Drawing.Point(565, 202);
            this.m_CancelButton.Name = "m_CancelButton";
            this.m_CancelButton.Size = new System.Drawing.Size(75, 25);
            this.m_CancelButton.TabIndex = 9;
            this.m_CancelButton.Text = "&Cancel";
            this.m_CancelButton.UseVisualStyleBackColor = true;
            this.m_CancelButton.Click += new System.EventHandler(this.OnCloseButtonClick);
            // 
            // m_findUpButton
            // 
            this.m_findUpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_findUpButton.Location = new System.Drawing.Point(371, 12);
            this.m_findUpButton.Name = "m_findUpButton";
            this.m_findUpButton.Size = new System.Drawing.Size(114, 30);
            this.m_findUpButton.TabIndex = 1;
            this.m_findUpButton.Text = "Find Up";
            this.m_findUpButton.UseVisualStyleBackColor = true;
            // 
            // m_findDownButton
            // 
            this.m_findDownButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_findDownButton.Location = new System.Drawing.Point(490, 12);
            this.m_findDownButton.Name = "m_findDownButton";
            this.m_findDownButton.Size = new System.Drawing.Size(114, 30);
            this.m_findDownButton.TabIndex = 2;
            this.m_findDownButton.Text = "Find Down";
            this.m_findDownButton.UseVisualStyleBackColor = true;
            // 
            // m_CloseDialogCheckBox
            // 
            this.m_CloseDialogCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_CloseDialogCheckBox.AutoSize = true;
            this.m_CloseDialogCheckBox.Location = new System.Drawing.Point(12, 208);
            this.m_CloseDialogCheckBox.Name = "m_CloseDialogCheckBox";
            this.m_CloseDialogCheckBox.Size = new System.Drawing.Size(130, 17);
            this.m_CloseDialogCheckBox.TabIndex = 8;
            this.m_CloseDialogCheckBox.Text = "Close dialog after select";
            // 
            // DataListDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.m_CancelButton;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(652, 237);
            this.Controls.Add(this.m_FindText);
            this.Controls.Add(this.m_findComboBox);
            this.Controls.Add(this.m_findUpButton);
            this.Controls.Add(this.m_findDownButton);
            this.Controls.Add(this.m_ListViewGrid);
            this.Controls.Add(this.m_CancelButton);
            this.Controls.Add(this.m_CloseDialogCheckBox);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = this.Size;
            this.Name = "DataListDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Select";
            ((System.ComponentModel.ISupportInitialize)(this.m_ListViewGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyUnitOperation.Managed
{
    partial class MainOpeDlg
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainOpeDlg));
            this.FlexGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.label_UnitTitle = new System.Windows.Forms.Label();
            this.textBox_UnitName = new System.Windows.Forms.TextBox();
            this.button_UnitChange = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.button_AllOn = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.button_AllOff = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.button_Update = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.button_Valid = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.button_Invalid = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.button_LEDStop = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.button_LEDStart = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.button_Close = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.groupBox_Operation = new System.Windows.Forms.GroupBox();
            this.groupBox_Confirm = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).BeginInit();
            this.groupBox_Operation.SuspendLayout();
            this.groupBox_Confirm.SuspendLayout();
            this.SuspendLayout();
            // 
            // FlexGrid
            // 
            this.FlexGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.FlexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.FlexGrid.AutoGenerateColumns = false;
            this.FlexGrid.ColumnInfo = "7,0,0,0,0,90,Columns:";
            this.FlexGrid.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)((((C1.Win.C1FlexGrid.EditFlags.StartOnClick | C1.Win.C1FlexGrid.EditFlags.AutoEdit) 
            | C1.Win.C1FlexGrid.EditFlags.ReadOnlyEdit) 
            | C1.Win.C1FlexGrid.EditFlags.AutoSearchDelay)));
            this.FlexGrid.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.Solid;
            this.FlexGrid.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.FlexGrid.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.FlexGrid.Location = new System.Drawing.Point(18, 86);
            this.FlexGrid.Name = "FlexGrid";
            this.FlexGrid.Rows.Count = 1;
            this.FlexGrid.Rows.DefaultSize = 18;
            this.FlexGrid.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.ShowScrollLabels;
            this.FlexGrid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.FlexGrid.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Always;
            this.FlexGrid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.FlexGrid.ShowThemedHeaders = C1.Win.C1FlexGrid.ShowThemedHeadersEnum.Columns;
            this.FlexGrid.Size = new System.Drawing.Size(721, 195);
            this.FlexGrid.StyleInfo = resources.GetString("FlexGrid.StyleInfo");
            this.FlexGrid.TabIndex = 3;
            this.FlexGrid.Tree.Column = 0;
            // 
            // label_UnitTitle
            // 
            this.label_UnitTitle.AutoSize = true;
            this.label_UnitTitle.Location = new System.Drawing.Point(16, 20);
            this.label_UnitTitle.Name = "label_UnitTitle";
            this.label_UnitTitle.Size = new System.Drawing.Size(0, 12);
            this.label_UnitTitle.TabIndex = 7;
            // 
            // textBox_UnitName
            // 
            this.textBox_UnitName.Location = new System.Drawing.Point(109, 16);
            this.textBox_UnitName.Name = "textBox_UnitName";
            this.textBox_UnitName.ReadOnly = true;
            this.textBox_UnitName.Size = new System.Drawing.Size(350, 19);
            this.textBox_UnitName.TabIndex = 8;
            // 
            // button_UnitChange
            // 
            this.button_UnitChange.Location = new System.Drawing.Point(465, 12);
            this.button_UnitChange.Name = "button_UnitChange";
            this.button_UnitChange.Size = new System.Drawing.Size(130, 26);
            this.button_UnitChange.TabIndex = 9;
            this.button_UnitChange.UseVisualStyleBackColor = true;
            this.button_UnitChange.Click += new System.EventHandler(this.button_UnitChange_Click);
            // 
            // button_AllOn
            // 
            this.button_AllOn.Location = new System.Drawing.Point(25, 52);
            this.button_AllOn.Name = "button_AllOn";
            this.button_AllOn.Size = new System.Drawing.Size(110, 26);
            this.button_AllOn.TabIndex = 0;
            this.button_AllOn.UseVisualStyleBackColor = true;
            this.button_AllOn.Click += new System.EventHandler(this.button_AllOn_Click);
            // 
            // button_AllOff
            // 
            this.button_AllOff.Location = new System.Drawing.Point(141, 52);
            this.button_AllOff.Name = "button_AllOff";
            this.button_AllOff.Size = new System.Drawing.Size(110, 26);
            this.button_AllOff.TabIndex = 1;
            this.button_AllOff.UseVisualStyleBackColor = true;
            this.button_AllOff.Click += new System.EventHandler(this.button_AllOff_Click);
            // 
            // button_Update
            // 
            this.button_Update.Location = new System.Drawing.Point(620, 52);
            this.button_Update.Name = "button_Update";
            this.button_Update.Size = new System.Drawing.Size(110, 26);
            this.button_Update.TabIndex = 2;
            this.button_Update.UseVisualStyleBackColor = true;
            this.button_Update.Click += new System.EventHandler(this.button_Update_Click);
            // 
            // button_Valid
            // 
            this.button_Valid.Location = new System.Drawing.Point(17, 18);
            this.button_Valid.Name = "button_Valid";
            this.button_Valid.Size = new System.Drawing.Size(110, 26);
            this.button_Valid.TabIndex = 0;
            this.button_Valid.UseVisualStyleBackColor = true;
            this.button_Valid.Click += new System.EventHandler(this.button_Valid_Click);
            // 
            // button_Invalid
            // 
            this.button_Invalid.Location = new System.Drawing.Point(133, 18);
            this.button_Invalid.Name = "button_Invalid";
            this.button_Invalid.Size = new System.Drawing.Size(110, 26);
            this.button_Invalid.TabIndex = 1;
            this.button_Invalid.UseVisualStyleBackColor = true;
            this.button_Invalid.Click += new System.EventHandler(this.button_Invalid_Click);
            // 
            // button_LEDStop
            // 
            this.button_LEDStop.Location = new System.Drawing.Point(198, 18);
            this.button_LEDStop.Name = "button_LEDStop";
            this.button_LEDStop.Size = new System.Drawing.Size(175, 26);
            this.button_LEDStop.TabIndex = 1;
            this.button_LEDStop.UseVisualStyleBackColor = true;
            this.button_LEDStop.Click += new System.EventHandler(this.button_LEDStop_Click);
            // 
            // button_LEDStart
            // 
            this.button_LEDStart.Location = new System.Drawing.Point(17, 18);
            this.button_LEDStart.Name = "button_LEDStart";
            this.button_LEDStart.Size = new System.Drawing.Size(175, 26);
            this.button_LEDStart.TabIndex = 0;
            this.button_LEDStart.UseVisualStyleBackColor = true;
            this.button_LEDStart.Click += new System.EventHandler(this.button_LEDStart_Click);
            // 
            // button_Close
            // 
            this.button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Close.Location = new System.Drawing.Point(629, 374);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(110, 26);
            this.button_Close.TabIndex = 6;
            this.button_Close.UseVisualStyleBackColor = true;
            // 
            // groupBox_Operation
            // 
            this.groupBox_Operation.Controls.Add(this.button_Valid);
            this.groupBox_Operation.Controls.Add(this.button_Invalid);
            this.groupBox_Operation.Location = new System.Drawing.Point(18, 293);
            this.groupBox_Operation.Name = "groupBox_Operation";
            this.groupBox_Operation.Size = new System.Drawing.Size(390, 53);
            this.groupBox_Operation.TabIndex = 4;
            this.groupBox_Operation.TabStop = false;
            // 
            // groupBox_Confirm
            // 
            this.groupBox_Confirm.Controls.Add(this.button_LEDStart);
            this.groupBox_Confirm.Controls.Add(this.button_LEDStop);
            this.groupBox_Confirm.Location = new System.Drawing.Point(18, 356);
            this.groupBox_Confirm.Name = "groupBox_Confirm";
            this.groupBox_Confirm.Size = new System.Drawing.Size(390, 55);
            this.groupBox_Confirm.TabIndex = 5;
            this.groupBox_Confirm.TabStop = false;
            // 
            // MainOpeDlg
            // 
            this.AcceptButton = this.button_Close;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Close;
            this.ClientSize = new System.Drawing.Size(757, 425);
            this.Controls.Add(this.groupBox_Confirm);
            this.Controls.Add(this.groupBox_Operation);
            this.Controls.Add(this.button_Update);
            this.Controls.Add(this.button_AllOff);
            this.Controls.Add(this.button_AllOn);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.button_UnitChange);
            this.Controls.Add(this.textBox_UnitName);
            this.Controls.Add(this.label_UnitTitle);
            this.Controls.Add(this.FlexGrid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SafetyUnitOperationDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).EndInit();
            this.groupBox_Operation.ResumeLayout(false);
            this.groupBox_Confirm.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private C1.Win.C1FlexGrid.C1FlexGrid FlexGrid;
        private System.Windows.Forms.Label label_UnitTitle;
        private System.Windows.Forms.TextBox textBox_UnitName;
        private Mileria.GXW3.Standard.Managed.ButtonEx button_UnitChange;
        private Mileria.GXW3.Standard.Managed.ButtonEx button_AllOn;
        private Mileria.GXW3.Standard.Managed.ButtonEx button_AllOff;
        private Mileria.GXW3.Standard.Managed.ButtonEx button_Update;
        private Mileria.GXW3.Standard.Managed.ButtonEx button_Valid;
        private Mileria.GXW3.Standard.Managed.ButtonEx button_Invalid;
        private Mileria.GXW3.Standard.Managed.ButtonEx button_LEDStop;
        private Mileria.GXW3.Standard.Managed.ButtonEx button_LEDStart;
        private Mileria.GXW3.Standard.Managed.ButtonEx button_Close;
        private System.Windows.Forms.GroupBox groupBox_Operation;
        private System.Windows.Forms.GroupBox groupBox_Confirm;
    }
}

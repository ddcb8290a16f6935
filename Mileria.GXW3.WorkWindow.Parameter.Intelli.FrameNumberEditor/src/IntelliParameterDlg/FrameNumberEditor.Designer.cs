namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
  partial class FrameNumberEditor
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.numberLabel = new System.Windows.Forms.Label();
      this.typeLabel = new System.Windows.Forms.Label();
      this.strHexLabel = new System.Windows.Forms.Label();
      this.numberText = new System.Windows.Forms.TextBox();
      this.typeCombo = new System.Windows.Forms.ComboBox();
      this.strRadio = new System.Windows.Forms.RadioButton();
      this.hexRadio = new System.Windows.Forms.RadioButton();
      this.okButton = new System.Windows.Forms.Button();
      this.cancelButton = new System.Windows.Forms.Button();
      this.mainGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
      this.ascBinCheck = new System.Windows.Forms.CheckBox();
      this.commentLabel = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // numberLabel
      // 
      this.numberLabel.Location = new System.Drawing.Point(10, 8);
      this.numberLabel.Name = "numberLabel";
      this.numberLabel.Size = new System.Drawing.Size(120, 26);
      this.numberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // numberText
      // 
      this.numberText.Location = new System.Drawing.Point(140, 10);
      this.numberText.Name = "numberText";
      this.numberText.Size = new System.Drawing.Size(85, 22);
      this.numberText.ReadOnly = true;
      this.numberText.TabStop = false;
      // 
      // typeLabel
      // 
      this.typeLabel.Location = new System.Drawing.Point(10, 42);
      this.typeLabel.Name = "typeLabel";
      this.typeLabel.Size = new System.Drawing.Size(100, 22);
      // 
      // typeCombo
      // 
      this.typeCombo.Location = new System.Drawing.Point(140, 38);
      this.typeCombo.Name = "typeCombo";
      this.typeCombo.Size = new System.Drawing.Size(70, 22);
      this.typeCombo.Width = 465;
      this.typeCombo.TabIndex = 0;
      this.typeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      // 
      // strHexLabel
      // 
      this.strHexLabel.Location = new System.Drawing.Point(240, 8);
      this.strHexLabel.Name = "strHexLabel";
      this.strHexLabel.Size = new System.Drawing.Size(120, 26);
      this.strHexLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // strRadio
      // 
      this.strRadio.Location = new System.Drawing.Point(365, 10);
      this.strRadio.Name = "button1";
      this.strRadio.Size = new System.Drawing.Size(80, 22);
      this.strRadio.TabIndex = 1;
      this.strRadio.UseVisualStyleBackColor = true;
      this.strRadio.Checked = true;
      // 
      // hexRadio
      // 
      this.hexRadio.Location = new System.Drawing.Point(455, 10);
      this.hexRadio.Name = "button1";
      this.hexRadio.Size = new System.Drawing.Size(80, 22);
      this.hexRadio.TabIndex = 1;
      this.hexRadio.UseVisualStyleBackColor = true;
      // 
      // mainGrid
      // 
      this.mainGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
      this.mainGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
      this.mainGrid.AutoGenerateColumns = false;
      this.mainGrid.ColumnInfo = "4,1,0,0,0,90,Columns:";
      this.mainGrid.Location = new System.Drawing.Point(10, 65);
      this.mainGrid.Margin = new System.Windows.Forms.Padding(10);
      this.mainGrid.Name = "ParameterGrid";
      this.mainGrid.Size = new System.Drawing.Size(595, 238);
      this.mainGrid.TabIndex = 2;
      this.mainGrid.ExtendLastCol = true;
      this.mainGrid.Cols[ColFrameNum].Width = WidthFrameNum;
      this.mainGrid.Cols[ColDataCode].Width = WidthDataCode;
      this.mainGrid.AfterRowColChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.MainGrid_AfterRowColChange);
      this.mainGrid.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.MainGrid_BeforeEditor);
      this.mainGrid.Cols[0].Visible = false;
      this.mainGrid.Cols[3].Visible = false;
      this.mainGrid.Styles.Add("LeftAlign");
      this.mainGrid.Styles["LeftAlign"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
      this.mainGrid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
      this.mainGrid.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
      this.mainGrid.Styles.Normal.WordWrap = true;
      this.mainGrid.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
      // 
      // ascBinCheck
      // 
      this.ascBinCheck.Location = new System.Drawing.Point(10, 305);
      this.ascBinCheck.Name = "ascBinCheck";
      this.ascBinCheck.Size = new System.Drawing.Size(200, 22);
      this.ascBinCheck.TabIndex = 3;
      // 
      // commentLabel
      // 
      this.commentLabel.Location = new System.Drawing.Point(10, 330);
      this.commentLabel.Name = "valueLabel";
      this.commentLabel.Size = new System.Drawing.Size(530, 25);
      this.commentLabel.UseMnemonic = false;
      // 
      // okButton
      // 
      this.okButton.Location = new System.Drawing.Point(420, 360);
      this.okButton.Name = "okButton";
      this.okButton.Size = new System.Drawing.Size(85, 22);
      this.okButton.TabIndex = 4;
      this.okButton.UseVisualStyleBackColor = true;
      this.okButton.Click += new System.EventHandler(this.OkButton_Click);
      // 
      // cancelButton
      // 
      this.cancelButton.Location = new System.Drawing.Point(520, 360);
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.Size = new System.Drawing.Size(85, 22);
      this.cancelButton.TabIndex = 5;
      this.cancelButton.UseVisualStyleBackColor = true;
      this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
      // 
      // FrameNumberEditor
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(617, 395);
      this.Controls.Add(this.numberLabel);
      this.Controls.Add(this.typeLabel);
      this.Controls.Add(this.strHexLabel);
      this.Controls.Add(this.numberText);
      this.Controls.Add(this.typeCombo);
      this.Controls.Add(this.strRadio);
      this.Controls.Add(this.hexRadio);
      this.Controls.Add(this.mainGrid);
      this.Controls.Add(this.ascBinCheck);
      this.Controls.Add(this.commentLabel);
      this.Controls.Add(this.okButton);
      this.Controls.Add(this.cancelButton);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrameNumberEditDialog";
      this.Padding = new System.Windows.Forms.Padding(10);
      this.ShowIcon = false;
      this.ResumeLayout(false);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.AcceptButton = this.okButton;
      this.CancelButton = this.cancelButton;
      this.ShowInTaskbar = false;
    }

    private System.Windows.Forms.Label numberLabel;
    private System.Windows.Forms.TextBox numberText;
    private System.Windows.Forms.Label typeLabel;
    private System.Windows.Forms.ComboBox typeCombo;
    private System.Windows.Forms.Label strHexLabel;
    private System.Windows.Forms.RadioButton strRadio;
    private System.Windows.Forms.RadioButton hexRadio;
    private System.Windows.Forms.Button okButton;
    private System.Windows.Forms.Button cancelButton;
    private C1.Win.C1FlexGrid.C1FlexGrid mainGrid;
    private System.Windows.Forms.CheckBox ascBinCheck;
    private System.Windows.Forms.Label commentLabel;
  }
}

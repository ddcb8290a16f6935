namespace Recording.UserInterfaceLayer.View.Setting.MainPanel
{
  partial class SavePeriodSaveTriggerPanel
  {
    /// <summary> 
    /// 必要なデザイナー変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージドオブジェクトのみが破棄なら true、それ以外なら false。</param>
    protected override void Dispose( bool disposing )
    {
      if( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region コンポーネント デザイナーで生成されたコード

    /// <summary> 
    /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
    /// コード エディターで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
      this.legendLabel = new Recording.UserInterfaceLayer.Common.HorizontalSeparatorLabel();
      this.beforeSaveTimeUnitComboBox = new Recording.UserInterfaceLayer.Common.CustomComboBox();
      this.legend6PictureBox = new System.Windows.Forms.PictureBox();
      this.legend5PictureBox = new System.Windows.Forms.PictureBox();
      this.legend4PictureBox = new System.Windows.Forms.PictureBox();
      this.legend3PictureBox = new System.Windows.Forms.PictureBox();
      this.legend2PictureBox = new System.Windows.Forms.PictureBox();
      this.legend1PictureBox = new System.Windows.Forms.PictureBox();
      this.legend3Label = new System.Windows.Forms.Label();
      this.legend2Label = new System.Windows.Forms.Label();
      this.legend6Label = new System.Windows.Forms.Label();
      this.legend5Label = new System.Windows.Forms.Label();
      this.legend4Label = new System.Windows.Forms.Label();
      this.legend1Label = new System.Windows.Forms.Label();
      this.saveTimeUnitLabel = new System.Windows.Forms.Label();
      this.beforeSaveTimeTextBox = new Recording.UserInterfaceLayer.Common.CustomTextBox();
      this.afterSaveTimeTextBox = new Recording.UserInterfaceLayer.Common.CustomTextBox();
      this.saveTimeLabel = new System.Windows.Forms.Label();
      this.afterSaveTimeUnitLabel = new System.Windows.Forms.Label();
      this.afterSaveTimeLabel = new System.Windows.Forms.Label();
      this.beforeSaveTimeLabel = new System.Windows.Forms.Label();
      this.saveTimeTextBox = new Recording.UserInterfaceLayer.Common.CustomTextBox();
      this.recordingTypePictureBox = new System.Windows.Forms.PictureBox();
      ((System.ComponentModel.ISupportInitialize)(this.legend6PictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.legend5PictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.legend4PictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.legend3PictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.legend2PictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.legend1PictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.recordingTypePictureBox)).BeginInit();
      this.SuspendLayout();
      // 
      // legendLabel
      // 
      this.legendLabel.Location = new System.Drawing.Point( 6, 259 );
      this.legendLabel.Name = "legendLabel";
      this.legendLabel.Size = new System.Drawing.Size( 669, 16 );
      this.legendLabel.TabIndex = 39;
      this.legendLabel.TabStop = false;
      this.legendLabel.Text = "XXX";
      // 
      // beforeSaveTimeUnitComboBox
      // 
      this.beforeSaveTimeUnitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.beforeSaveTimeUnitComboBox.FormattingEnabled = true;
      this.beforeSaveTimeUnitComboBox.Location = new System.Drawing.Point( 575, 22 );
      this.beforeSaveTimeUnitComboBox.Name = "beforeSaveTimeUnitComboBox";
      this.beforeSaveTimeUnitComboBox.Size = new System.Drawing.Size( 75, 20 );
      this.beforeSaveTimeUnitComboBox.TabIndex = 9;
      // 
      // legend6PictureBox
      // 
      this.legend6PictureBox.Image = global::Recording.Properties.Resources.T3;
      this.legend6PictureBox.Location = new System.Drawing.Point( 499, 307 );
      this.legend6PictureBox.Name = "legend6PictureBox";
      this.legend6PictureBox.Size = new System.Drawing.Size( 20, 20 );
      this.legend6PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.legend6PictureBox.TabIndex = 33;
      this.legend6PictureBox.TabStop = false;
      // 
      // legend5PictureBox
      // 
      this.legend5PictureBox.Image = global::Recording.Properties.Resources.T2;
      this.legend5PictureBox.Location = new System.Drawing.Point( 311, 307 );
      this.legend5PictureBox.Name = "legend5PictureBox";
      this.legend5PictureBox.Size = new System.Drawing.Size( 20, 20 );
      this.legend5PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.legend5PictureBox.TabIndex = 34;
      this.legend5PictureBox.TabStop = false;
      // 
      // legend4PictureBox
      // 
      this.legend4PictureBox.Image = global::Recording.Properties.Resources.T1;
      this.legend4PictureBox.Location = new System.Drawing.Point( 6, 307 );
      this.legend4PictureBox.Name = "legend4PictureBox";
      this.legend4PictureBox.Size = new System.Drawing.Size( 20, 20 );
      this.legend4PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.legend4PictureBox.TabIndex = 35;
      this.legend4PictureBox.TabStop = false;
      // 
      // legend3PictureBox
      // 
      this.legend3PictureBox.Image = global::Recording.Properties.Resources.SaveStart;
      this.legend3PictureBox.Location = new System.Drawing.Point( 499, 278 );
      this.legend3PictureBox.Name = "legend3PictureBox";
      this.legend3PictureBox.Size = new System.Drawing.Size( 20, 20 );
      this.legend3PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.legend3PictureBox.TabIndex = 36;
      this.legend3PictureBox.TabStop = false;
      // 
      // legend2PictureBox
      // 
      this.legend2PictureBox.Image = global::Recording.Properties.Resources.SaveTarget;
      this.legend2PictureBox.Location = new System.Drawing.Point( 311, 278 );
      this.legend2PictureBox.Name = "legend2PictureBox";
      this.legend2PictureBox.Size = new System.Drawing.Size( 20, 20 );
      this.legend2PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.legend2PictureBox.TabIndex = 37;
      this.legend2PictureBox.TabStop = false;
      // 
      // legend1PictureBox
      // 
      this.legend1PictureBox.Image = global::Recording.Properties.Resources.FileSaveTrigger;
      this.legend1PictureBox.Location = new System.Drawing.Point( 6, 278 );
      this.legend1PictureBox.Name = "legend1PictureBox";
      this.legend1PictureBox.Size = new System.Drawing.Size( 20, 20 );
      this.legend1PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.legend1PictureBox.TabIndex = 38;
      this.legend1PictureBox.TabStop = false;
      // 
      // legend3Label
      // 
      this.legend3Label.Location = new System.Drawing.Point( 524, 282 );
      this.legend3Label.Name = "legend3Label";
      this.legend3Label.Size = new System.Drawing.Size( 150, 16 );
      this.legend3Label.TabIndex = 27;
      this.legend3Label.Text = "XXX";
      this.legend3Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // legend2Label
      // 
      this.legend2Label.Location = new System.Drawing.Point( 334, 282 );
      this.legend2Label.Name = "legend2Label";
      this.legend2Label.Size = new System.Drawing.Size( 180, 16 );
      this.legend2Label.TabIndex = 28;
      this.legend2Label.Text = "XXX";
      this.legend2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // legend6Label
      // 
      this.legend6Label.Location = new System.Drawing.Point( 522, 311 );
      this.legend6Label.Name = "legend6Label";
      this.legend6Label.Size = new System.Drawing.Size( 180, 16 );
      this.legend6Label.TabIndex = 29;
      this.legend6Label.Text = "XXX";
      this.legend6Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // legend5Label
      // 
      this.legend5Label.Location = new System.Drawing.Point( 335, 311 );
      this.legend5Label.Name = "legend5Label";
      this.legend5Label.Size = new System.Drawing.Size( 180, 16 );
      this.legend5Label.TabIndex = 30;
      this.legend5Label.Text = "XXX";
      this.legend5Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // legend4Label
      // 
      this.legend4Label.Location = new System.Drawing.Point( 30, 311 );
      this.legend4Label.Name = "legend4Label";
      this.legend4Label.Size = new System.Drawing.Size( 300, 16 );
      this.legend4Label.TabIndex = 31;
      this.legend4Label.Text = "XXX";
      this.legend4Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // legend1Label
      // 
      this.legend1Label.Location = new System.Drawing.Point( 29, 282 );
      this.legend1Label.Name = "legend1Label";
      this.legend1Label.Size = new System.Drawing.Size( 180, 16 );
      this.legend1Label.TabIndex = 32;
      this.legend1Label.Text = "XXX";
      this.legend1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // saveTimeUnitLabel
      // 
      this.saveTimeUnitLabel.AutoSize = true;
      this.saveTimeUnitLabel.Location = new System.Drawing.Point( 148, 26 );
      this.saveTimeUnitLabel.Name = "saveTimeUnitLabel";
      this.saveTimeUnitLabel.Size = new System.Drawing.Size( 26, 12 );
      this.saveTimeUnitLabel.TabIndex = 6;
      this.saveTimeUnitLabel.Text = "XXX";
      this.saveTimeUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // beforeSaveTimeTextBox
      // 
      this.beforeSaveTimeTextBox.Location = new System.Drawing.Point( 504, 23 );
      this.beforeSaveTimeTextBox.MaxLength = 5;
      this.beforeSaveTimeTextBox.Name = "beforeSaveTimeTextBox";
      this.beforeSaveTimeTextBox.Size = new System.Drawing.Size( 65, 19 );
      this.beforeSaveTimeTextBox.TabIndex = 8;
      this.beforeSaveTimeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // afterSaveTimeTextBox
      // 
      this.afterSaveTimeTextBox.Location = new System.Drawing.Point( 504, 48 );
      this.afterSaveTimeTextBox.MaxLength = 2;
      this.afterSaveTimeTextBox.Name = "afterSaveTimeTextBox";
      this.afterSaveTimeTextBox.Size = new System.Drawing.Size( 65, 19 );
      this.afterSaveTimeTextBox.TabIndex = 11;
      this.afterSaveTimeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // saveTimeLabel
      // 
      this.saveTimeLabel.Location = new System.Drawing.Point( 45, 6 );
      this.saveTimeLabel.Name = "saveTimeLabel";
      this.saveTimeLabel.Size = new System.Drawing.Size( 300, 16 );
      this.saveTimeLabel.TabIndex = 4;
      this.saveTimeLabel.Text = "XXX";
      this.saveTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // afterSaveTimeUnitLabel
      // 
      this.afterSaveTimeUnitLabel.AutoSize = true;
      this.afterSaveTimeUnitLabel.Location = new System.Drawing.Point( 575, 51 );
      this.afterSaveTimeUnitLabel.Name = "afterSaveTimeUnitLabel";
      this.afterSaveTimeUnitLabel.Size = new System.Drawing.Size( 26, 12 );
      this.afterSaveTimeUnitLabel.TabIndex = 12;
      this.afterSaveTimeUnitLabel.Text = "XXX";
      this.afterSaveTimeUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // afterSaveTimeLabel
      // 
      this.afterSaveTimeLabel.Location = new System.Drawing.Point( 298, 51 );
      this.afterSaveTimeLabel.Name = "afterSaveTimeLabel";
      this.afterSaveTimeLabel.Size = new System.Drawing.Size( 200, 16 );
      this.afterSaveTimeLabel.TabIndex = 10;
      this.afterSaveTimeLabel.Text = "XXX";
      this.afterSaveTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // beforeSaveTimeLabel
      // 
      this.beforeSaveTimeLabel.Location = new System.Drawing.Point( 298, 26 );
      this.beforeSaveTimeLabel.Name = "beforeSaveTimeLabel";
      this.beforeSaveTimeLabel.Size = new System.Drawing.Size( 200, 16 );
      this.beforeSaveTimeLabel.TabIndex = 7;
      this.beforeSaveTimeLabel.Text = "XXX";
      this.beforeSaveTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // saveTimeTextBox
      // 
      this.saveTimeTextBox.Location = new System.Drawing.Point( 62, 23 );
      this.saveTimeTextBox.MaxLength = 5;
      this.saveTimeTextBox.Name = "saveTimeTextBox";
      this.saveTimeTextBox.ReadOnly = true;
      this.saveTimeTextBox.Size = new System.Drawing.Size( 80, 19 );
      this.saveTimeTextBox.TabIndex = 5;
      this.saveTimeTextBox.TabStop = false;
      this.saveTimeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // recordingTypePictureBox
      // 
      this.recordingTypePictureBox.BackColor = System.Drawing.SystemColors.Window;
      this.recordingTypePictureBox.Image = global::Recording.Properties.Resources.FileSaveTriggerOnly;
      this.recordingTypePictureBox.Location = new System.Drawing.Point( 27, 121 );
      this.recordingTypePictureBox.Name = "recordingTypePictureBox";
      this.recordingTypePictureBox.Size = new System.Drawing.Size( 605, 132 );
      this.recordingTypePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.recordingTypePictureBox.TabIndex = 22;
      this.recordingTypePictureBox.TabStop = false;
      // 
      // SavePeriodSaveTriggerPanel
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add( this.legendLabel );
      this.Controls.Add( this.beforeSaveTimeUnitComboBox );
      this.Controls.Add( this.legend6PictureBox );
      this.Controls.Add( this.legend5PictureBox );
      this.Controls.Add( this.legend4PictureBox );
      this.Controls.Add( this.legend3PictureBox );
      this.Controls.Add( this.legend2PictureBox );
      this.Controls.Add( this.legend1PictureBox );
      this.Controls.Add( this.legend3Label );
      this.Controls.Add( this.legend2Label );
      this.Controls.Add( this.legend6Label );
      this.Controls.Add( this.legend5Label );
      this.Controls.Add( this.legend4Label );
      this.Controls.Add( this.legend1Label );
      this.Controls.Add( this.saveTimeUnitLabel );
      this.Controls.Add( this.beforeSaveTimeTextBox );
      this.Controls.Add( this.afterSaveTimeTextBox );
      this.Controls.Add( this.saveTimeLabel );
      this.Controls.Add( this.afterSaveTimeUnitLabel );
      this.Controls.Add( this.afterSaveTimeLabel );
      this.Controls.Add( this.beforeSaveTimeLabel );
      this.Controls.Add( this.saveTimeTextBox );
      this.Controls.Add( this.recordingTypePictureBox );
      this.Name = "SavePeriodSaveTriggerPanel";
      this.Size = new System.Drawing.Size( 685, 335 );
      ((System.ComponentModel.ISupportInitialize)(this.legend6PictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.legend5PictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.legend4PictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.legend3PictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.legend2PictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.legend1PictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.recordingTypePictureBox)).EndInit();
      this.ResumeLayout( false );
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label beforeSaveTimeLabel;
    private System.Windows.Forms.Label afterSaveTimeUnitLabel;
    private System.Windows.Forms.Label afterSaveTimeLabel;
    private System.Windows.Forms.Label saveTimeLabel;
    private Common.CustomTextBox afterSaveTimeTextBox;
    private Common.CustomTextBox beforeSaveTimeTextBox;
    private Common.CustomTextBox saveTimeTextBox;
    private System.Windows.Forms.Label saveTimeUnitLabel;
    private System.Windows.Forms.PictureBox recordingTypePictureBox;
    private System.Windows.Forms.PictureBox legend6PictureBox;
    private System.Windows.Forms.PictureBox legend5PictureBox;
    private System.Windows.Forms.PictureBox legend4PictureBox;
    private System.Windows.Forms.PictureBox legend3PictureBox;
    private System.Windows.Forms.PictureBox legend2PictureBox;
    private System.Windows.Forms.PictureBox legend1PictureBox;
    private System.Windows.Forms.Label legend3Label;
    private System.Windows.Forms.Label legend2Label;
    private System.Windows.Forms.Label legend6Label;
    private System.Windows.Forms.Label legend5Label;
    private System.Windows.Forms.Label legend4Label;
    private System.Windows.Forms.Label legend1Label;
    private Common.CustomComboBox beforeSaveTimeUnitComboBox;
    private Common.HorizontalSeparatorLabel legendLabel;

  }
}

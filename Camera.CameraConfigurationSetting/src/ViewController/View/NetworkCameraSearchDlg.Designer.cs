namespace Camera.CameraConfigurationSetting.ViewController.View {
  partial class NetworkCameraSearchDlg {
    /// <summary>
    /// 必要なデザイナー変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows フォーム デザイナーで生成されたコード

    /// <summary>
    /// デザイナー サポートに必要なメソッドです。
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkCameraSearchDlg));
      this.guidanceLabel = new System.Windows.Forms.Label();
      this.cautionLabel = new System.Windows.Forms.Label();
      this.cancelButton = new System.Windows.Forms.Button();
      this.okButton = new System.Windows.Forms.Button();
      this.searchButton = new System.Windows.Forms.Button();
      this.searchResultTitleLabel = new System.Windows.Forms.Label();
      this.searchResultGrid = new Camera.CameraConfigurationSetting.ViewController.CustomControls.GridTemplate();
      ((System.ComponentModel.ISupportInitialize)(this.searchResultGrid)).BeginInit();
      this.SuspendLayout();
      // 
      // guidanceLabel
      // 
      this.guidanceLabel.Location = new System.Drawing.Point(10, 13);
      this.guidanceLabel.Margin = new System.Windows.Forms.Padding(3);
      this.guidanceLabel.Name = "guidanceLabel";
      this.guidanceLabel.Size = new System.Drawing.Size(546, 59);
      this.guidanceLabel.TabIndex = 0;
      this.guidanceLabel.Text = "";
      // 
      // cautionLabel
      // 
      this.cautionLabel.Location = new System.Drawing.Point(10, 368);
      this.cautionLabel.Margin = new System.Windows.Forms.Padding(3);
      this.cautionLabel.Name = "cautionLabel";
      this.cautionLabel.Size = new System.Drawing.Size(624, 65);
      this.cautionLabel.TabIndex = 4;
      this.cautionLabel.Text = "";
      // 
      // cancelButton
      // 
      this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.cancelButton.Location = new System.Drawing.Point(559, 439);
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.Size = new System.Drawing.Size(75, 23);
      this.cancelButton.TabIndex = 6;
      this.cancelButton.Text = "";
      this.cancelButton.UseVisualStyleBackColor = true;
      this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
      // 
      // okButton
      // 
      this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.okButton.Location = new System.Drawing.Point(478, 439);
      this.okButton.Name = "okButton";
      this.okButton.Size = new System.Drawing.Size(75, 23);
      this.okButton.TabIndex = 5;
      this.okButton.Text = "";
      this.okButton.UseVisualStyleBackColor = true;
      this.okButton.Click += new System.EventHandler(this.okButton_Click);
      // 
      // searchButton
      // 
      this.searchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.searchButton.Location = new System.Drawing.Point(562, 13);
      this.searchButton.Name = "searchButton";
      this.searchButton.Size = new System.Drawing.Size(75, 23);
      this.searchButton.TabIndex = 1;
      this.searchButton.Text = "";
      this.searchButton.UseVisualStyleBackColor = true;
      this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
      // 
      // searchResultTitleLabel
      // 
      this.searchResultTitleLabel.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.searchResultTitleLabel.Location = new System.Drawing.Point(12, 78);
      this.searchResultTitleLabel.Margin = new System.Windows.Forms.Padding(3);
      this.searchResultTitleLabel.Name = "searchResultTitleLabel";
      this.searchResultTitleLabel.Size = new System.Drawing.Size(207, 21);
      this.searchResultTitleLabel.TabIndex = 2;
      this.searchResultTitleLabel.Text = "";
      this.searchResultTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // searchResultGrid
      // 
      this.searchResultGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.searchResultGrid.BackColor = System.Drawing.Color.White;
      this.searchResultGrid.ColumnInfo = "10,1,0,0,0,90,Columns:";
      this.searchResultGrid.Font = new System.Drawing.Font("MS UI Gothic", 9F);
      this.searchResultGrid.Location = new System.Drawing.Point(10, 105);
      this.searchResultGrid.Name = "searchResultGrid";
      this.searchResultGrid.Rows.DefaultSize = 18;
      this.searchResultGrid.Size = new System.Drawing.Size(623, 257);
      this.searchResultGrid.StyleInfo = resources.GetString("searchResultGrid.StyleInfo");
      this.searchResultGrid.TabIndex = 3;
      this.searchResultGrid.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.searchResultGrid_BeforeEdit);
      // 
      // NetworkCameraSearchDlg
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(647, 474);
      this.Controls.Add(this.searchResultTitleLabel);
      this.Controls.Add(this.searchButton);
      this.Controls.Add(this.okButton);
      this.Controls.Add(this.cancelButton);
      this.Controls.Add(this.cautionLabel);
      this.Controls.Add(this.guidanceLabel);
      this.Controls.Add(this.searchResultGrid);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Name = "NetworkCameraSearchDlg";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.Text = "";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NetworkCameraSearchDlg_FormClosing);
      this.Load += new System.EventHandler(this.NetworkCameraSearchDlg_Load);
      ((System.ComponentModel.ISupportInitialize)(this.searchResultGrid)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private Camera.CameraConfigurationSetting.ViewController.CustomControls.GridTemplate searchResultGrid;
    private System.Windows.Forms.Label guidanceLabel;
    private System.Windows.Forms.Label cautionLabel;
    private System.Windows.Forms.Button cancelButton;
    private System.Windows.Forms.Button okButton;
    private System.Windows.Forms.Button searchButton;
    private System.Windows.Forms.Label searchResultTitleLabel;
  }
}

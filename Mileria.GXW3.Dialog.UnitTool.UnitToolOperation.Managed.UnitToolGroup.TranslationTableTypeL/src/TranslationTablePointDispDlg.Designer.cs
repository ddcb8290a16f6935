namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL
{
    partial class TranslationTablePointDispDlg
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TranslationTablePointDispDlg));
            this.buttonClose = new System.Windows.Forms.Button();
            this.labelGuide = new System.Windows.Forms.Label();
            this.gridDigitalValue = new C1.Win.C1FlexGrid.C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.gridDigitalValue)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(460, 425);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(81, 28);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.UseCompatibleTextRendering = false;
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // labelGuide
            // 
            this.labelGuide.AutoSize = true;
            this.labelGuide.Location = new System.Drawing.Point(12, 399);
            this.labelGuide.Name = "labelGuide";
            this.labelGuide.Size = new System.Drawing.Size(0, 13);
            this.labelGuide.TabIndex = 1;
            this.labelGuide.UseCompatibleTextRendering = false;
            // 
            // gridDigitalValue
            // 
            this.gridDigitalValue.ColumnInfo = "10,1,0,0,0,95,Columns:";
            this.gridDigitalValue.Location = new System.Drawing.Point(27, 14);
            this.gridDigitalValue.Name = "gridDigitalValue";
            this.gridDigitalValue.Rows.DefaultSize = 19;
            this.gridDigitalValue.Size = new System.Drawing.Size(527, 372);
            this.gridDigitalValue.StyleInfo = resources.GetString("gridDigitalValue.StyleInfo");
            this.gridDigitalValue.TabIndex = 2;
            this.gridDigitalValue.UseCompatibleTextRendering = false;
            // 
            // TranslationTablePointDispDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(583, 465);
            this.Controls.Add(this.gridDigitalValue);
            this.Controls.Add(this.labelGuide);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TranslationTablePointDispDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.gridDigitalValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Label labelGuide;
        private C1.Win.C1FlexGrid.C1FlexGrid gridDigitalValue;

    }
}

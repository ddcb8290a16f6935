namespace Mileria.SOLNORIA.Protocol.EIP
{
    partial class MILALIAConnectionAddEdit
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_cConectionLabel = new System.Windows.Forms.Label();
            this.m_cOKButton = new System.Windows.Forms.Button();
            this.m_cCancelButton = new System.Windows.Forms.Button();
            this.m_cConnectionComboBox = new System.Windows.Forms.ComboBox();
            this.m_toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // m_cConectionLabel
            // 
            this.m_cConectionLabel.AutoSize = true;
            this.m_cConectionLabel.Location = new System.Drawing.Point(12, 32);
            this.m_cConectionLabel.Name = "m_cConectionLabel";
            this.m_cConectionLabel.Size = new System.Drawing.Size(22, 12);
            this.m_cConectionLabel.TabIndex = 0;
            // 
            // m_cOKButton
            // 
            this.m_cOKButton.Location = new System.Drawing.Point(196, 86);
            this.m_cOKButton.Name = "m_cOKButton";
            this.m_cOKButton.Size = new System.Drawing.Size(75, 23);
            this.m_cOKButton.TabIndex = 2;
            this.m_cOKButton.UseVisualStyleBackColor = true;
            this.m_cOKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // m_cCancelButton
            // 
            this.m_cCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cCancelButton.Location = new System.Drawing.Point(277, 86);
            this.m_cCancelButton.Name = "m_cCancelButton";
            this.m_cCancelButton.Size = new System.Drawing.Size(75, 23);
            this.m_cCancelButton.TabIndex = 3;
            this.m_cCancelButton.UseVisualStyleBackColor = true;
            this.m_cCancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // m_cConnectionComboBox
            // 
            this.m_cConnectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cConnectionComboBox.FormattingEnabled = true;
            this.m_cConnectionComboBox.Location = new System.Drawing.Point(12, 47);
            this.m_cConnectionComboBox.Name = "m_cConnectionComboBox";
            this.m_cConnectionComboBox.Size = new System.Drawing.Size(340, 20);
            this.m_cConnectionComboBox.TabIndex = 1;
            // 
            // m_toolTip
            // 
            this.m_toolTip.Popup += new System.Windows.Forms.PopupEventHandler(this.ToolTip_Popup);
            // 
            // MILALIAConnectionAddEdit
            // 
            this.AcceptButton = this.m_cOKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_cCancelButton;
            this.ClientSize = new System.Drawing.Size(374, 131);
            this.Controls.Add(this.m_cConnectionComboBox);
            this.Controls.Add(this.m_cCancelButton);
            this.Controls.Add(this.m_cOKButton);
            this.Controls.Add(this.m_cConectionLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(380, 160);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(380, 160);
            this.Name = "MILALIAConnectionAddEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MILALIAConnectionAddEdit_FormClosing);
            this.Load += new System.EventHandler(this.MILALIAConnectionAddEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label m_cConectionLabel;
        private System.Windows.Forms.Button m_cOKButton;
        private System.Windows.Forms.Button m_cCancelButton;
        private System.Windows.Forms.ComboBox m_cConnectionComboBox;
        private System.Windows.Forms.ToolTip m_toolTip;
    }
}

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.Sensor2TypeL
{
    partial class IntelliSensor2InputRangeDlg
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_selectChannelLabel = new System.Windows.Forms.Label();
            this.m_selectChannelTextBox = new System.Windows.Forms.TextBox();
            this.m_inputRangeLabel = new System.Windows.Forms.Label();
            this.m_inputRangeTextBox = new System.Windows.Forms.TextBox();
            this.m_selectInputRangeLabel = new System.Windows.Forms.Label();
            this.m_selectInputRangeComboBox = new System.Windows.Forms.ComboBox();
            this.m_guidanceInfolabel1 = new System.Windows.Forms.Label();
            this.m_guidanceInfolabel2 = new System.Windows.Forms.Label();
            this.m_okButton = new System.Windows.Forms.Button();
            this.m_canselButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_selectChannelLabel
            // 
            this.m_selectChannelLabel.AutoSize = true;
            this.m_selectChannelLabel.Location = new System.Drawing.Point(10, 19);
            this.m_selectChannelLabel.Name = "m_selectChannelLabel";
            this.m_selectChannelLabel.Size = new System.Drawing.Size(102, 13);
            // 
            // m_selectChannelTextBox
            // 
            this.m_selectChannelTextBox.Location = new System.Drawing.Point(135, 17);
            this.m_selectChannelTextBox.Name = "m_selectChannelTextBox";
            this.m_selectChannelTextBox.ReadOnly = true;
            this.m_selectChannelTextBox.Size = new System.Drawing.Size(38, 18);
            this.m_selectChannelTextBox.TabStop = false;
            // 
            // m_inputRangeLabel
            // 
            this.m_inputRangeLabel.AutoSize = true;
            this.m_inputRangeLabel.Location = new System.Drawing.Point(10, 50);
            this.m_inputRangeLabel.Name = "m_inputRangeLabel";
            this.m_inputRangeLabel.Size = new System.Drawing.Size(102, 13);
            // 
            // m_inputRangeTextBox
            // 
            this.m_inputRangeTextBox.Location = new System.Drawing.Point(135, 48);
            this.m_inputRangeTextBox.Name = "m_inputRangeTextBox";
            this.m_inputRangeTextBox.ReadOnly = true;
            this.m_inputRangeTextBox.Size = new System.Drawing.Size(276, 18);
            this.m_inputRangeTextBox.TabStop = false;
            // 
            // m_selectInputRangeLabel
            // 
            this.m_selectInputRangeLabel.AutoSize = true;
            this.m_selectInputRangeLabel.Location = new System.Drawing.Point(10, 84);
            this.m_selectInputRangeLabel.Name = "m_selectInputRangeLabel";
            this.m_selectInputRangeLabel.Size = new System.Drawing.Size(122, 13);
            this.m_selectInputRangeLabel.TabIndex = 1;
            // 
            // m_selectInputRangeComboBox
            // 
            this.m_selectInputRangeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_selectInputRangeComboBox.FormattingEnabled = true;
            this.m_selectInputRangeComboBox.Location = new System.Drawing.Point(135, 81);
            this.m_selectInputRangeComboBox.Name = "m_selectInputRangeComboBox";
            this.m_selectInputRangeComboBox.Size = new System.Drawing.Size(276, 21);
            this.m_selectInputRangeComboBox.TabIndex = 2;
            // 
            // m_guidanceInfolabel1
            // 
            this.m_guidanceInfolabel1.AutoSize = true;
            this.m_guidanceInfolabel1.Location = new System.Drawing.Point(10, 113);
            this.m_guidanceInfolabel1.Name = "m_guidanceInfolabel1";
            this.m_guidanceInfolabel1.Size = new System.Drawing.Size(401, 15);
            // 
            // m_guidanceInfolabel2
            // 
            this.m_guidanceInfolabel2.AutoSize = true;
            this.m_guidanceInfolabel2.Location = new System.Drawing.Point(10, 137);
            this.m_guidanceInfolabel2.Name = "m_guidanceInfolabel2";
            this.m_guidanceInfolabel2.Size = new System.Drawing.Size(401, 57);
            // 
            // m_okButton
            // 
            this.m_okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_okButton.Location = new System.Drawing.Point(250, 198);
            this.m_okButton.Name = "m_okButton";
            this.m_okButton.Size = new System.Drawing.Size(75, 23);
            this.m_okButton.TabIndex = 3;
            this.m_okButton.UseVisualStyleBackColor = true;
            this.m_okButton.Click += new System.EventHandler(this.OnOK);
            // 
            // m_canselButton
            // 
            this.m_canselButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_canselButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_canselButton.Location = new System.Drawing.Point(335, 198);
            this.m_canselButton.Name = "m_canselButton";
            this.m_canselButton.Size = new System.Drawing.Size(75, 23);
            this.m_canselButton.TabIndex = 4;
            this.m_canselButton.UseVisualStyleBackColor = true;
            // 
            // IntelliSensor2InputRangeDlg
            // 
            this.AcceptButton = this.m_okButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.m_canselButton;
            this.ClientSize = new System.Drawing.Size(428, 228);
            this.Controls.Add(this.m_selectChannelLabel);
            this.Controls.Add(this.m_selectChannelTextBox);
            this.Controls.Add(this.m_inputRangeLabel);
            this.Controls.Add(this.m_inputRangeTextBox);
            this.Controls.Add(this.m_selectInputRangeLabel);
            this.Controls.Add(this.m_selectInputRangeComboBox);
            this.Controls.Add(this.m_guidanceInfolabel1);
            this.Controls.Add(this.m_guidanceInfolabel2);
            this.Controls.Add(this.m_okButton);
            this.Controls.Add(this.m_canselButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IntelliSensor2InputRangeDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.OnInitDialog);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label m_selectChannelLabel;
        private System.Windows.Forms.TextBox m_selectChannelTextBox;
        private System.Windows.Forms.Label m_inputRangeLabel;
        private System.Windows.Forms.TextBox m_inputRangeTextBox;
        private System.Windows.Forms.Label m_selectInputRangeLabel;
        private System.Windows.Forms.ComboBox m_selectInputRangeComboBox;
        private System.Windows.Forms.Label m_guidanceInfolabel1;
        private System.Windows.Forms.Label m_guidanceInfolabel2;
        private System.Windows.Forms.Button m_okButton;
        private System.Windows.Forms.Button m_canselButton;

        #endregion
    }
}

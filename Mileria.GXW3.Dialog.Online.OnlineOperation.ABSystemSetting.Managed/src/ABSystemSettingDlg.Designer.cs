namespace Mileria.GXW3.Dialog.Online.OnlineOperation.ABSystemSetting.Managed
{
    partial class ABSystemSettingDlg
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_ExecuteButton = new System.Windows.Forms.Button();
            this.m_CloseButton = new System.Windows.Forms.Button();
            this.m_GuideLabel = new System.Windows.Forms.Label();
            this.m_GroupSystemStatus = new System.Windows.Forms.GroupBox();
            this.m_OtherText = new System.Windows.Forms.TextBox();
            this.m_DirectText = new System.Windows.Forms.TextBox();
            this.m_OtherLabel = new System.Windows.Forms.Label();
            this.m_DirectLabel = new System.Windows.Forms.Label();
            this.m_GroupDirectSet = new System.Windows.Forms.GroupBox();
            this.m_DirectCombo = new System.Windows.Forms.ComboBox();
            this.m_GroupSystemStatus.SuspendLayout();
            this.m_GroupDirectSet.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ExecuteButton
            // 
            this.m_ExecuteButton.Location = new System.Drawing.Point( 298, 148 );
            this.m_ExecuteButton.Name = "m_ExecuteButton";
            this.m_ExecuteButton.Size = new System.Drawing.Size( 75, 25 );
            this.m_ExecuteButton.TabIndex = 0;
            this.m_ExecuteButton.Text = "m_ExecuteButton";
            this.m_ExecuteButton.UseVisualStyleBackColor = true;
            // 
            // m_CloseButton
            // 
            this.m_CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_CloseButton.Location = new System.Drawing.Point( 388, 148 );
            this.m_CloseButton.Name = "m_CloseButton";
            this.m_CloseButton.Size = new System.Drawing.Size( 75, 25 );
            this.m_CloseButton.TabIndex = 1;
            this.m_CloseButton.Text = "m_CloseButton";
            this.m_CloseButton.UseVisualStyleBackColor = true;
            // 
            // m_GuideLabel
            // 
            this.m_GuideLabel.AutoSize = true;
            this.m_GuideLabel.Location = new System.Drawing.Point( 12, 9 );
            this.m_GuideLabel.Name = "m_GuideLabel";
            this.m_GuideLabel.Size = new System.Drawing.Size( 74, 12 );
            this.m_GuideLabel.TabIndex = 2;
            this.m_GuideLabel.Text = "m_GuideLabel";
            // 
            // m_GroupSystemStatus
            // 
            this.m_GroupSystemStatus.Controls.Add( this.m_OtherText );
            this.m_GroupSystemStatus.Controls.Add( this.m_DirectText );
            this.m_GroupSystemStatus.Controls.Add( this.m_OtherLabel );
            this.m_GroupSystemStatus.Controls.Add( this.m_DirectLabel );
            this.m_GroupSystemStatus.Location = new System.Drawing.Point( 11, 42 );
            this.m_GroupSystemStatus.Name = "m_GroupSystemStatus";
            this.m_GroupSystemStatus.Size = new System.Drawing.Size( 246, 100 );
            this.m_GroupSystemStatus.TabIndex = 3;
            this.m_GroupSystemStatus.TabStop = false;
            this.m_GroupSystemStatus.Text = "m_GroupSystemStatus";
            // 
            // m_OtherText
            // 
            this.m_OtherText.Enabled = false;
            this.m_OtherText.Location = new System.Drawing.Point( 134, 62 );
            this.m_OtherText.Name = "m_OtherText";
            this.m_OtherText.Size = new System.Drawing.Size( 102, 19 );
            this.m_OtherText.TabIndex = 3;
            this.m_OtherText.Text = "m_OtherText";
            // 
            // m_DirectText
            // 
            this.m_DirectText.Enabled = false;
            this.m_DirectText.Location = new System.Drawing.Point( 134, 28 );
            this.m_DirectText.Name = "m_DirectText";
            this.m_DirectText.Size = new System.Drawing.Size( 102, 19 );
            this.m_DirectText.TabIndex = 2;
            this.m_DirectText.Text = "m_DirectText";
            // 
            // m_OtherLabel
            // 
            this.m_OtherLabel.AutoSize = true;
            this.m_OtherLabel.Location = new System.Drawing.Point( 6, 62 );
            this.m_OtherLabel.Name = "m_OtherLabel";
            this.m_OtherLabel.Size = new System.Drawing.Size( 73, 12 );
            this.m_OtherLabel.TabIndex = 1;
            this.m_OtherLabel.Text = "m_OtherLabel";
            // 
            // m_DirectLabel
            // 
            this.m_DirectLabel.AutoSize = true;
            this.m_DirectLabel.Location = new System.Drawing.Point( 6, 28 );
            this.m_DirectLabel.Name = "m_DirectLabel";
            this.m_DirectLabel.Size = new System.Drawing.Size( 76, 12 );
            this.m_DirectLabel.TabIndex = 0;
            this.m_DirectLabel.Text = "m_DirectLabel";
            // 
            // m_GroupDirectSet
            // 
            this.m_GroupDirectSet.Controls.Add( this.m_DirectCombo );
            this.m_GroupDirectSet.Location = new System.Drawing.Point( 264, 42 );
            this.m_GroupDirectSet.Name = "m_GroupDirectSet";
            this.m_GroupDirectSet.Size = new System.Drawing.Size( 200, 100 );
            this.m_GroupDirectSet.TabIndex = 4;
            this.m_GroupDirectSet.TabStop = false;
            this.m_GroupDirectSet.Text = "m_GroupDirectSet";
            // 
            // m_DirectCombo
            // 
            this.m_DirectCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_DirectCombo.FormattingEnabled = true;
            this.m_DirectCombo.Location = new System.Drawing.Point( 58, 28 );
            this.m_DirectCombo.Name = "m_DirectCombo";
            this.m_DirectCombo.Size = new System.Drawing.Size( 121, 20 );
            this.m_DirectCombo.TabIndex = 0;
            // 
            // ABSystemSettingDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.m_CloseButton;
            this.ClientSize = new System.Drawing.Size( 477, 179 );
            this.Controls.Add( this.m_GroupDirectSet );
            this.Controls.Add( this.m_GroupSystemStatus );
            this.Controls.Add( this.m_GuideLabel );
            this.Controls.Add( this.m_CloseButton );
            this.Controls.Add( this.m_ExecuteButton );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ABSystemSettingDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ABSystemSettingDlg";
            this.m_GroupSystemStatus.ResumeLayout( false );
            this.m_GroupSystemStatus.PerformLayout();
            this.m_GroupDirectSet.ResumeLayout( false );
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button m_ExecuteButton;
        private System.Windows.Forms.Button m_CloseButton;
        private System.Windows.Forms.Label m_GuideLabel;
        private System.Windows.Forms.GroupBox m_GroupSystemStatus;
        private System.Windows.Forms.GroupBox m_GroupDirectSet;
        private System.Windows.Forms.Label m_OtherLabel;
        private System.Windows.Forms.Label m_DirectLabel;
        private System.Windows.Forms.TextBox m_OtherText;
        private System.Windows.Forms.TextBox m_DirectText;
        private System.Windows.Forms.ComboBox m_DirectCombo;
    }
}

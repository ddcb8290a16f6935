namespace Mileria.SOLNORIA.Protocol.EIP
{
    partial class MILALIAProfileMgrDlg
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_grBoxDisplayDevice = new System.Windows.Forms.GroupBox();
            this.m_rdoChassisBtn = new System.Windows.Forms.RadioButton();
            this.m_rdoModuleBtn = new System.Windows.Forms.RadioButton();
            this.m_rdoEipBtn = new System.Windows.Forms.RadioButton();
            this.m_rdoAllBtn = new System.Windows.Forms.RadioButton();
            this.m_flowLPanelDisplayDevice = new System.Windows.Forms.FlowLayoutPanel();
            this.m_grBoxDisplayDevice.SuspendLayout();
            this.m_flowLPanelDisplayDevice.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_grBoxDisplayDevice
            // 
            this.m_grBoxDisplayDevice.Controls.Add(this.m_flowLPanelDisplayDevice);
            this.m_grBoxDisplayDevice.Location = new System.Drawing.Point(12, 12);
            this.m_grBoxDisplayDevice.Name = "m_grBoxDisplayDevice";
            this.m_grBoxDisplayDevice.Size = new System.Drawing.Size(560, 45);
            this.m_grBoxDisplayDevice.TabIndex = 0;
            this.m_grBoxDisplayDevice.TabStop = false;
            // 
            // m_rdoChassisBtn
            // 
            this.m_rdoChassisBtn.AutoSize = true;
            this.m_rdoChassisBtn.Location = new System.Drawing.Point(63, 3);
            this.m_rdoChassisBtn.Name = "m_rdoChassisBtn";
            this.m_rdoChassisBtn.Size = new System.Drawing.Size(14, 13);
            this.m_rdoChassisBtn.TabIndex = 3;
            this.m_rdoChassisBtn.TabStop = true;
            this.m_rdoChassisBtn.UseVisualStyleBackColor = true;
            this.m_rdoChassisBtn.CheckedChanged += new System.EventHandler(this.RedioBtm_CheckedChanged);
            // 
            // m_rdoModuleBtn
            // 
            this.m_rdoModuleBtn.AutoSize = true;
            this.m_rdoModuleBtn.Location = new System.Drawing.Point(43, 3);
            this.m_rdoModuleBtn.Name = "m_rdoModuleBtn";
            this.m_rdoModuleBtn.Size = new System.Drawing.Size(14, 13);
            this.m_rdoModuleBtn.TabIndex = 2;
            this.m_rdoModuleBtn.TabStop = true;
            this.m_rdoModuleBtn.UseVisualStyleBackColor = true;
            this.m_rdoModuleBtn.CheckedChanged += new System.EventHandler(this.RedioBtm_CheckedChanged);
            // 
            // m_rdoEipBtn
            // 
            this.m_rdoEipBtn.AutoSize = true;
            this.m_rdoEipBtn.Location = new System.Drawing.Point(23, 3);
            this.m_rdoEipBtn.Name = "m_rdoEipBtn";
            this.m_rdoEipBtn.Size = new System.Drawing.Size(14, 13);
            this.m_rdoEipBtn.TabIndex = 1;
            this.m_rdoEipBtn.TabStop = true;
            this.m_rdoEipBtn.UseVisualStyleBackColor = true;
            this.m_rdoEipBtn.CheckedChanged += new System.EventHandler(this.RedioBtm_CheckedChanged);
            // 
            // m_rdoAllBtn
            // 
            this.m_rdoAllBtn.AutoSize = true;
            this.m_rdoAllBtn.Location = new System.Drawing.Point(3, 3);
            this.m_rdoAllBtn.Name = "m_rdoAllBtn";
            this.m_rdoAllBtn.Size = new System.Drawing.Size(14, 13);
            this.m_rdoAllBtn.TabIndex = 0;
            this.m_rdoAllBtn.TabStop = true;
            this.m_rdoAllBtn.UseVisualStyleBackColor = true;
            this.m_rdoAllBtn.CheckedChanged += new System.EventHandler(this.RedioBtm_CheckedChanged);
            // 
            // m_flowLPanelDisplayDevice
            // 
            this.m_flowLPanelDisplayDevice.Controls.Add(this.m_rdoAllBtn);
            this.m_flowLPanelDisplayDevice.Controls.Add(this.m_rdoEipBtn);
            this.m_flowLPanelDisplayDevice.Controls.Add(this.m_rdoModuleBtn);
            this.m_flowLPanelDisplayDevice.Controls.Add(this.m_rdoChassisBtn);
            this.m_flowLPanelDisplayDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_flowLPanelDisplayDevice.Location = new System.Drawing.Point(3, 15);
            this.m_flowLPanelDisplayDevice.Name = "m_flowLPanelDisplayDevice";
            this.m_flowLPanelDisplayDevice.Size = new System.Drawing.Size(554, 27);
            // 
            // MILALIAProfileMgrDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 461);
            this.Controls.Add(this.m_grBoxDisplayDevice);
            this.Name = "MILALIAProfileMgrDlg";
            this.Load += new System.EventHandler(this.MILALIAProfileMgrDlg_Load);
            this.Controls.SetChildIndex(this.m_grBoxDisplayDevice, 0);
            this.m_grBoxDisplayDevice.ResumeLayout(false);
            this.m_flowLPanelDisplayDevice.ResumeLayout(false);
            this.m_flowLPanelDisplayDevice.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

using System;
using System.ComponentModel;
using System.Drawing;
using Mileria.SOLNORIA.Protocol.EIP.Properties;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// バージョン情報ダイアログ
    /// </summary>
    partial class MILALIAVersionDlg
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
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303")]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MILALIAVersionDlg));
            this.btnOK = new System.Windows.Forms.Button();
            this.m_szSettingToolName = new System.Windows.Forms.Label();
            this.m_szCaution = new System.Windows.Forms.Label();
            this.m_pctBoxTool = new System.Windows.Forms.PictureBox();
            this.m_szVersion = new System.Windows.Forms.Label();
            this.m_szCopyLight = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_pctBoxTool)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(304, 178);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // m_szSettingToolName
            // 
            this.m_szSettingToolName.Location = new System.Drawing.Point(60, 14);
            this.m_szSettingToolName.Name = "m_szSettingToolName";
            this.m_szSettingToolName.Size = new System.Drawing.Size(319, 16);
            this.m_szSettingToolName.TabIndex = 4;
            this.m_szSettingToolName.Text = "EtherNet/IP Configuration";
            // 
            // m_szCaution
            // 
            this.m_szCaution.Location = new System.Drawing.Point(12, 106);
            this.m_szCaution.Name = "m_szCaution";
            this.m_szCaution.Size = new System.Drawing.Size(367, 69);
            this.m_szCaution.TabIndex = 1;
            this.m_szCaution.Text = "Caution";
            // 
            // m_pctBoxTool
            // 
            this.m_pctBoxTool.Image = ((System.Drawing.Image)(resources.GetObject("m_pctBoxTool.Image")));
            this.m_pctBoxTool.Location = new System.Drawing.Point(12, 14);
            this.m_pctBoxTool.Name = "m_pctBoxTool";
            this.m_pctBoxTool.Size = new System.Drawing.Size(32, 32);
            this.m_pctBoxTool.TabIndex = 0;
            this.m_pctBoxTool.TabStop = false;
            // 
            // m_szVersion
            // 
            this.m_szVersion.Location = new System.Drawing.Point(60, 41);
            this.m_szVersion.Name = "m_szVersion";
            this.m_szVersion.Size = new System.Drawing.Size(319, 16);
            this.m_szVersion.TabIndex = 3;
            this.m_szVersion.Text = "Version";
            // 
            // m_szCopyLight
            // 
            this.m_szCopyLight.Location = new System.Drawing.Point(29, 68);
            this.m_szCopyLight.Name = "m_szCopyLight";
            this.m_szCopyLight.Size = new System.Drawing.Size(329, 38);
            this.m_szCopyLight.TabIndex = 2;
            this.m_szCopyLight.Text = "Copyright";
            // 
            // MILALIAVersionDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(391, 213);
            this.Controls.Add(this.m_pctBoxTool);
            this.Controls.Add(this.m_szCaution);
            this.Controls.Add(this.m_szCopyLight);
            this.Controls.Add(this.m_szVersion);
            this.Controls.Add(this.m_szSettingToolName);
            this.Controls.Add(this.btnOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MILALIAVersionDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            this.Load += new System.EventHandler(this.OnLoad);
            ((System.ComponentModel.ISupportInitialize)(this.m_pctBoxTool)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.PictureBox m_pctBoxTool;
        private System.Windows.Forms.Label m_szSettingToolName;
        private System.Windows.Forms.Label m_szVersion;
        private System.Windows.Forms.Label m_szCopyLight;
        private System.Windows.Forms.Label m_szCaution;
    }
}

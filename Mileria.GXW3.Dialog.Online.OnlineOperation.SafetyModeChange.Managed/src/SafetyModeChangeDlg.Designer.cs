using System.Windows.Forms;
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyModeChange.Managed
{
    /// <summary>
    /// SafetyModeChangeDlg.Designer
    /// </summary>
    partial class SafetyModeChangeDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 切替ボタン
		/// </summary>
        private System.Windows.Forms.Button m_ModeChangeButton;

		/// <summary>
		/// 閉じるボタン
		/// </summary>
        private System.Windows.Forms.Button m_CancelButton;

		/// <summary>
		/// タイトルラベル
		/// </summary>
        private System.Windows.Forms.Label title;
        private MaskedTextBox MaskedText;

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
		#region Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            m_ModeChangeButton = new System.Windows.Forms.Button();
            m_CancelButton = new System.Windows.Forms.Button();
            title = new System.Windows.Forms.Label();
            MaskedText = new MaskedTextBox();
            this.SuspendLayout();
            // 
            // m_ModeChangeButton
            // 
            this.m_ModeChangeButton.Location = new System.Drawing.Point(62, 78);
            this.m_ModeChangeButton.Name = "m_ModeChangeButton";
            this.m_ModeChangeButton.Size = new System.Drawing.Size(107, 26);
            this.m_ModeChangeButton.TabIndex = 0;
            this.m_ModeChangeButton.UseVisualStyleBackColor = true;
            this.m_ModeChangeButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_ModeChangeButton.Click += new System.EventHandler(OnSwitchExecution);
            // 
            // m_CancelButton
            // 
            this.m_CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_CancelButton.Location = new System.Drawing.Point(218, 78);
            this.m_CancelButton.Name = "m_CancelButton";
            this.m_CancelButton.Size = new System.Drawing.Size(110, 26);
            this.m_CancelButton.TabIndex = 1;            
            this.m_CancelButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_CancelButton.UseVisualStyleBackColor = true;
            // 
            // title
            // 
            this.title.AutoSize = false;            
            this.title.Location = new System.Drawing.Point(62, 39);
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(150, 30);
            this.title.TabIndex = 2;
            //
            // MaskedText
            //
            this.MaskedText.Location = new System.Drawing.Point(200,36);
            this.MaskedText.Name = "MaskedText";
            this.MaskedText.Size = new System.Drawing.Size(128, 24);
            this.MaskedText.TabIndex = 3;
            this.MaskedText.TabStop = false;
            //
            //SafetyModeChangeDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_CancelButton;
            this.ClientSize = new System.Drawing.Size(381, 121);
            this.Controls.Add(this.MaskedText);
            this.Controls.Add(this.title);
            this.Controls.Add(this.m_CancelButton);
            this.Controls.Add(this.m_ModeChangeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SafetyModeChangeDlg";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
            //
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(OnKeyDown);
        }
		#endregion
    }
}

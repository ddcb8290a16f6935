namespace Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch.Managed
{
	partial class BinaryWatchDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel m_PanelFront;
        private MemoryPaneControl m_MemoryPanelControl;
        private System.Windows.Forms.Button m_FormatButton;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
            FormClosing -= new System.Windows.Forms.FormClosingEventHandler(BinaryWatch_FormClosing);
            Deactivate -= new System.EventHandler(BinaryWatch_DeActivated);

			if( disposing && components != null )
			{
				components.Dispose();
			}

            if (disposing)
            {
                if (m_PanelFront != null)
                {
                    m_PanelFront.Dispose();
                    m_PanelFront = null;
                }

                if (m_FormatButton != null)
                {
                    m_FormatButton.Dispose();
                    m_FormatButton = null;
                }

                if (m_MemoryPanelControl != null)
                {
                    m_MemoryPanelControl.Dispose();
                    m_MemoryPanelControl = null;
                }
            }


			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BinaryWatchDialog));
            this.m_PanelFront = new System.Windows.Forms.Panel();
            this.m_MemoryPanelControl = new Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch.Managed.OnlinePaneControl();
            this.m_FormatButton = new System.Windows.Forms.Button();
            this.m_PanelFront.SuspendLayout();
            this.SuspendLayout();

            // 
            // m_MemoryPanelControl
            // 
            this.m_MemoryPanelControl.Location = new System.Drawing.Point(0, 35);
            this.m_MemoryPanelControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.m_MemoryPanelControl, "m_MemoryPanelControl");
            this.m_MemoryPanelControl.Name = "m_MemoryPanelControl";
            this.m_MemoryPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // m_FormatButton
            // 
            this.m_FormatButton.Location = new System.Drawing.Point(0, 8);
            this.m_FormatButton.Name = "FormatButton";
            this.m_FormatButton.Size = new System.Drawing.Size(161, 25);
            this.m_FormatButton.TabIndex = 1;
            this.m_FormatButton.Click += new System.EventHandler(this.FormatButton_Click);
            // 
            // panel
            // 
            this.m_PanelFront.Controls.Add(this.m_MemoryPanelControl);
            resources.ApplyResources(this.m_PanelFront, "m_PanelFront");
            this.m_PanelFront.Name = "m_PanelFront";
            this.m_PanelFront.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.m_PanelFront.Location = new System.Drawing.Point(0, 40);
            this.m_PanelFront.Controls.Add(this.m_MemoryPanelControl);
            // 
            // Form
            // 
            this.Controls.Add(this.m_FormatButton);
            this.Controls.Add(this.m_PanelFront);
            this.ShowIcon = false;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BinaryWatch_FormClosing);
            this.Deactivate += new System.EventHandler(this.BinaryWatch_DeActivated);
            this.ClientSize = new System.Drawing.Size(1100, 400);
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BinaryWatchDialog_KeyDown);
            this.m_PanelFront.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
	}
}

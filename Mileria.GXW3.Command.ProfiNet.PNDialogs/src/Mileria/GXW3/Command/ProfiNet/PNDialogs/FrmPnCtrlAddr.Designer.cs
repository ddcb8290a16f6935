namespace Mileria.GXW3.Command.ProfiNet.PNDialogs
{
	partial class FrmPnCtrlAddr
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnRead;
		private System.Windows.Forms.Label lblMacAddrPC;
		private System.Windows.Forms.ComboBox cbMacAddrPC;
		private System.Windows.Forms.GroupBox gbPNController;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Label lblNamePN;
		private PnNameCtrl efNamePN;
		private System.Windows.Forms.Label lblIpAddrPN;
		private IpAddrCtrl efIpAddrPN;
		private System.Windows.Forms.Label lblMacAddrPN;
		private MacAddrCtrl efMacAddrPN;
		private System.Windows.Forms.HelpProvider pnCtrlAddrHelpProvider;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Von Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnRead = new System.Windows.Forms.Button();
			this.lblMacAddrPC = new System.Windows.Forms.Label();
			this.cbMacAddrPC = new System.Windows.Forms.ComboBox();
			this.gbPNController = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.lblNamePN = new System.Windows.Forms.Label();
			this.efNamePN = new Mileria.GXW3.Command.ProfiNet.PNDialogs.PnNameCtrl();
			this.lblIpAddrPN = new System.Windows.Forms.Label();
			this.efIpAddrPN = new Mileria.GXW3.Command.ProfiNet.PNDialogs.IpAddrCtrl();
			this.lblMacAddrPN = new System.Windows.Forms.Label();
			this.efMacAddrPN = new Mileria.GXW3.Command.ProfiNet.PNDialogs.MacAddrCtrl();
			this.pnCtrlAddrHelpProvider = new System.Windows.Forms.HelpProvider();
			this.gbPNController.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(229, 178);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "&OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(310, 178);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnRead
			// 
			this.btnRead.Location = new System.Drawing.Point(148, 178);
			this.btnRead.Name = "btnRead";
			this.btnRead.Size = new System.Drawing.Size(75, 23);
			this.btnRead.TabIndex = 2;
			this.btnRead.Text = "&Read";
			this.btnRead.UseVisualStyleBackColor = true;
			this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
			// 
			// lblMacAddrPC
			// 
			this.lblMacAddrPC.AutoSize = true;
			this.lblMacAddrPC.Location = new System.Drawing.Point(12, 23);
			this.lblMacAddrPC.Name = "lblMacAddrPC";
			this.lblMacAddrPC.Size = new System.Drawing.Size(109, 13);
			this.lblMacAddrPC.TabIndex = 3;
			this.lblMacAddrPC.Text = "&PC Network Interface";
			// 
			// cbMacAddrPC
			// 
			this.cbMacAddrPC.FormattingEnabled = true;
			this.cbMacAddrPC.Location = new System.Drawing.Point(132, 20);
			this.cbMacAddrPC.Name = "cbMacAddrPC";
			this.cbMacAddrPC.Size = new System.Drawing.Size(253, 21);
			this.cbMacAddrPC.TabIndex = 4;
			// 
			// gbPNController
			// 
			this.gbPNController.Controls.Add(this.tableLayoutPanel1);
			this.gbPNController.Location = new System.Drawing.Point(12, 47);
			this.gbPNController.Name = "gbPNController";
			this.gbPNController.Size = new System.Drawing.Size(373, 126);
			this.gbPNController.TabIndex = 5;
			this.gbPNController.TabStop = false;
			this.gbPNController.Text = "PROFINET Controller";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40.51627F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 59.48373F));
			this.tableLayoutPanel1.Controls.Add(this.lblNamePN, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.efNamePN, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblIpAddrPN, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.efIpAddrPN, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblMacAddrPN, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.efMacAddrPN, 1, 0);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 19);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(361, 100);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// lblNamePN
			// 
			this.lblNamePN.AutoSize = true;
			this.lblNamePN.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblNamePN.Location = new System.Drawing.Point(3, 66);
			this.lblNamePN.Name = "lblNamePN";
			this.lblNamePN.Size = new System.Drawing.Size(140, 34);
			this.lblNamePN.TabIndex = 4;
			this.lblNamePN.Text = "Controller &Name";
			this.lblNamePN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// efNamePN
			// 
			this.efNamePN.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.efNamePN.Location = new System.Drawing.Point(149, 73);
			this.efNamePN.Name = "efNamePN";
			this.efNamePN.Size = new System.Drawing.Size(206, 20);
			this.efNamePN.TabIndex = 5;
			// 
			// lblIpAddrPN
			// 
			this.lblIpAddrPN.AutoSize = true;
			this.lblIpAddrPN.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblIpAddrPN.Location = new System.Drawing.Point(3, 33);
			this.lblIpAddrPN.Name = "lblIpAddrPN";
			this.lblIpAddrPN.Size = new System.Drawing.Size(140, 33);
			this.lblIpAddrPN.TabIndex = 2;
			this.lblIpAddrPN.Text = "Controller &IP Address";
			this.lblIpAddrPN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// efIpAddrPN
			// 
			this.efIpAddrPN.AllowInternalTab = false;
			this.efIpAddrPN.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.efIpAddrPN.AutoHeight = true;
			this.efIpAddrPN.BackColor = System.Drawing.SystemColors.Window;
			this.efIpAddrPN.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.efIpAddrPN.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.efIpAddrPN.Location = new System.Drawing.Point(149, 39);
			this.efIpAddrPN.Name = "efIpAddrPN";
			this.efIpAddrPN.ReadOnly = false;
			this.efIpAddrPN.Size = new System.Drawing.Size(206, 20);
			this.efIpAddrPN.TabIndex = 3;
			this.efIpAddrPN.Text = "...";
			// 
			// lblMacAddrPN
			// 
			this.lblMacAddrPN.AutoSize = true;
			this.lblMacAddrPN.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblMacAddrPN.Location = new System.Drawing.Point(3, 0);
			this.lblMacAddrPN.Name = "lblMacAddrPN";
			this.lblMacAddrPN.Size = new System.Drawing.Size(140, 33);
			this.lblMacAddrPN.TabIndex = 0;
			this.lblMacAddrPN.Text = "Controller &MAC Address";
			this.lblMacAddrPN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// efMacAddrPN
			// 
			this.efMacAddrPN.AllowInternalTab = false;
			this.efMacAddrPN.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.efMacAddrPN.AutoHeight = true;
			this.efMacAddrPN.BackColor = System.Drawing.SystemColors.Window;
			this.efMacAddrPN.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.efMacAddrPN.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.efMacAddrPN.Location = new System.Drawing.Point(149, 6);
			this.efMacAddrPN.Name = "efMacAddrPN";
			this.efMacAddrPN.ReadOnly = false;
			this.efMacAddrPN.Size = new System.Drawing.Size(209, 20);
			this.efMacAddrPN.TabIndex = 1;
			this.efMacAddrPN.Text = ":::::";
			// 
			// FrmPnCtrlAddr
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(397, 204);
			this.Controls.Add(this.gbPNController);
			this.Controls.Add(this.cbMacAddrPC);
			this.Controls.Add(this.lblMacAddrPC);
			this.Controls.Add(this.btnRead);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmPnCtrlAddr";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "PROFINET Controller Address";
			this.gbPNController.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}

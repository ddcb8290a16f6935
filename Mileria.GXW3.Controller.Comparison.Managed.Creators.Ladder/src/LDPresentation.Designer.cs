namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.Ladder
{
	partial class LDPresentation
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( LDPresentation ) );
			this.m_statusStrip = new System.Windows.Forms.StatusStrip();
			this.m_statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.m_ldCompListView = new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Comparison.LDComparisonListView();
			this.pnlTop = new System.Windows.Forms.Panel();
			this.btnToolListVerify = new System.Windows.Forms.Button();
			this.m_statusStrip.SuspendLayout();
			this.pnlTop.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnToolListVerify
			// 
			this.btnToolListVerify.Location = new System.Drawing.Point( 10, 6 );
			this.btnToolListVerify.Name = "btnToolListVerify";
			this.btnToolListVerify.Size = new System.Drawing.Size( 160, 20 );
			this.btnToolListVerify.TabIndex = 2;
			this.btnToolListVerify.Text = "btnToolListVerify";
			// 
			// m_statusStrip
			// 
			this.m_statusStrip.BackColor = System.Drawing.Color.FromArgb( 188, 199, 216 );
			this.m_statusStrip.Font = new System.Drawing.Font( "MS Shell Dlg 2", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)) );
			this.m_statusStrip.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
			this.m_statusLabel} );
			this.m_statusStrip.Location = new System.Drawing.Point( 0, 450 );
			this.m_statusStrip.Name = "m_statusStrip";
			this.m_statusStrip.Size = new System.Drawing.Size( 1048, 22 );
			this.m_statusStrip.TabIndex = 0;
			this.m_statusStrip.Text = "statusStrip1";
			// 
			// m_statusLabel
			// 
			this.m_statusLabel.Name = "m_statusLabel";
			this.m_statusLabel.Size = new System.Drawing.Size( 123, 17 );
			this.m_statusLabel.Text = "toolStripStatusLabel1";
			// 
			// m_ldCompListView
			// 
			this.m_ldCompListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_ldCompListView.FullRowSelect = true;
			this.m_ldCompListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.m_ldCompListView.ListViewItemCache = ((System.Collections.Generic.List<System.Windows.Forms.ListViewItem>)(resources.GetObject( "m_ldCompListView.ListViewItemCache" )));
			this.m_ldCompListView.Location = new System.Drawing.Point( 0, 32 );
			this.m_ldCompListView.Margin = new System.Windows.Forms.Padding( 0 );
			this.m_ldCompListView.Name = "m_ldCompListView";
			this.m_ldCompListView.SelectedItemCache = ((System.Collections.Generic.List<System.Windows.Forms.ListViewItem>)(resources.GetObject( "m_ldCompListView.SelectedItemCache" )));
			this.m_ldCompListView.Size = new System.Drawing.Size( 1048, 418 );
			this.m_ldCompListView.TabIndex = 3;
			this.m_ldCompListView.UseCompatibleStateImageBehavior = false;
			this.m_ldCompListView.View = System.Windows.Forms.View.Details;
			this.m_ldCompListView.VirtualMode = true;
			this.m_ldCompListView.Visible = true;
			this.m_ldCompListView.HideSelection = true;
			// 
			// pnlTop
			// 
			this.pnlTop.Controls.Add( this.btnToolListVerify );
			this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTop.Location = new System.Drawing.Point( 0, 0 );
			this.pnlTop.Name = "pnlHed";
			this.pnlTop.Size = new System.Drawing.Size( 1048, 32 );
			this.pnlTop.TabIndex = 1;
			// 
			// LDPresentation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.m_ldCompListView );
			this.Controls.Add( this.pnlTop );
			this.Controls.Add( this.m_statusStrip );
			this.Name = "LDPresentation";
			this.Size = new System.Drawing.Size( 1048, 472 );
			this.m_statusStrip.ResumeLayout( false );
			this.m_statusStrip.PerformLayout();
			this.pnlTop.ResumeLayout( false );
			this.pnlTop.PerformLayout();
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.StatusStrip m_statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel m_statusLabel;
		private System.Windows.Forms.Panel pnlTop;
		private Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Comparison.LDComparisonListView m_ldCompListView;
		private System.Windows.Forms.Button btnToolListVerify;
	}
}

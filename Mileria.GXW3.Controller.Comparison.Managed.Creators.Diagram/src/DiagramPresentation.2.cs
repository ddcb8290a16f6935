/*
 * Builds a Windows Forms view in which a list takes the main area, with a top panel holding one
 * button and a hidden status strip. A derived class supplies the list through CreateListView,
 * which Initialize calls while laying out the controls. Initialize also wires the inputs: a left
 * double-click on a row passes that row's index to the DoubleClickJump delegate, Enter asks the
 * owning control to jump, and the button raises this presentation's Click.
 * OnDisplaySwitchingChanged flips the only-differences flag and, when a callback is set, clears
 * the list's selection state around reapplying the view settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Mileria.GXW3.Standard.Managed.PAC;
using Mileria.GXW3.Controller.Comparison.Managed.Creators.Diagram;
namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.Diagram
{
	/// <summary>
	/// DiagramPresentation is the diagram of DiagramControl. 
	/// </summary>
	public abstract partial class DiagramPresentation : Mileria.GXW3.Standard.Managed.PAC.Presentation
	{
		/// <summary>
		/// 検証結果を一覧表示するリストボックスを生成します。
		/// </summary>
		protected abstract DiagramListView CreateListView();

		#region フィールド
		private System.Windows.Forms.Panel pnlTop;
		private System.Windows.Forms.Button btnToolListVerify;
		public DiagramListView ListView { get; set; }
		public ToolStrip StatusStrip { get; set; }
		public ToolStripStatusLabel StatusLabel { get; set; }
		public Jump DoubleClickJump { get; set; }
		/// <summary>
		/// Backing value for ListVerifyDisplayed; nothing in this class reads or changes it except
		/// that property.
		/// </summary>
		private bool m_bListVerifyDisplayed = false;
		public Button ToolListVerify { get { return (btnToolListVerify); } }
		public bool ListVerifyDisplayed { get { return (this.m_bListVerifyDisplayed); } set { this.m_bListVerifyDisplayed = value; } }
		/// <summary>
		///  ビューのOnlyDiffスイッチのデフォルトを設定します。
		///  （trueの時のみデフォルトあり）
		/// </summary>
		public bool DisplaySwitchingOnlyDiff { get; set; }
		/// <summary>
		/// Callback run by OnDisplaySwitchingChanged after the only-differences flag flips; when it
		/// is null, the flag still flips but the view is not reapplied.
		/// </summary>
		public ViewSettingChange ApplyViewSetting { get; set; }
		#endregion フィールド
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DiagramPresentation()
		{
			// Initialize is virtual and calls the abstract CreateListView, so both run before a
			// derived constructor's body; an override must not rely on fields that body sets.
			this.Initialize();
		}
		/// <summary>
		/// 初期化処理を行います。
		/// コンストラクタ内において明示的に実行されるため、個別に実行する必要はないです。
		/// </summary>
		protected virtual void Initialize()
		{
			InitializeComponent();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagramPresentation));
			// The list comes from the derived class, so every property set below applies to
			// whatever DiagramListView subtype it returns.
			this.ListView = this.CreateListView();
			this.StatusStrip = new System.Windows.Forms.StatusStrip();
			this.StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();

			// Layout stays suspended while sizes, docking and children are set, so one layout pass
			// runs at the end instead of one per change.
			this.StatusStrip.SuspendLayout();
			this.SuspendLayout();

			this.pnlTop = new System.Windows.Forms.Panel();
			this.pnlTop.SuspendLayout();
			this.btnToolListVerify = new System.Windows.Forms.Button();
			
			//
			// statusStrip
			//
			this.StatusStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
			this.StatusStrip.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.StatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.StatusLabel});
			this.StatusStrip.Location = new System.Drawing.Point(0, 128);
			this.StatusStrip.Name = "StatusStrip";
			this.StatusStrip.Size = new System.Drawing.Size(150, 22);
			this.StatusStrip.TabIndex = 0;
			this.StatusStrip.Text = "StatusStrip1";
			// Hidden, so the docked strip takes no space until something shows it.
			this.StatusStrip.Visible = false;
			//
			// toolStripStatusLabel
			//
			this.StatusLabel.Name = "StatusLabel";
			this.StatusLabel.Size = new System.Drawing.Size(114, 17);
			this.StatusLabel.Text = "toolStripStatusLabel1";
			//
			// pnlTop
			//
			this.pnlTop.Controls.Add(this.btnToolListVerify);
			this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTop.Location = new System.Drawing.Point(0, 0);
			this.pnlTop.Name = "pnlHed";
			this.pnlTop.Size = new System.Drawing.Size(1048, 32);
			this.pnlTop.TabIndex = 1;

			//
			// btnListVerify
			//
			this.btnToolListVerify.Location = new System.Drawing.Point(10, 6);
			this.btnToolListVerify.Name = "btnToolListVerify";
			this.btnToolListVerify.Size = new System.Drawing.Size(160, 20);
			this.btnToolListVerify.TabIndex = 2;
			this.btnToolListVerify.Text = "btnToolListVerify";

			//
			// DiagramListView
			//
			this.ListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ListView.FullRowSelect = true;
			this.ListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.ListView.ListViewItemCache = ((System.Collections.Generic.List<System.Windows.Forms.ListViewItem>)(resources.GetObject("DiagramListView.ListViewItemCache")));
			this.ListView.Location = new System.Drawing.Point(0, 80);
			this.ListView.Margin = new System.Windows.Forms.Padding(0);
			this.ListView.Name = "DiagramListView";
			this.ListView.SelectedItemCache = ((System.Collections.Generic.List<System.Windows.Forms.ListViewItem>)(resources.GetObject("DiagramListView.SelectedItemCache")));
			this.ListView.Size = new System.Drawing.Size(1048, 418);
			this.ListView.TabIndex = 3;
			this.ListView.UseCompatibleStateImageBehavior = false;
			this.ListView.View = System.Windows.Forms.View.Details;
			// In virtual mode the list asks for rows by index instead of holding its own items,
			// which is why the handlers below work with item indices.
			this.ListView.VirtualMode = true;

			//
			// DiagramPresentation
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			// WinForms docks children from the last added to the first, so the top panel claims
			// its 32-pixel strip before the filled list takes the remaining area.
			this.Controls.Add(this.ListView);
			this.Controls.Add(this.pnlTop);
			this.Controls.Add(this.StatusStrip);
			this.Name = "DiagramPresentation";
			this.StatusStrip.ResumeLayout(false);
			this.StatusStrip.PerformLayout();
			this.pnlTop.ResumeLayout(false);
			this.pnlTop.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

			// Lambdas forward to private handlers; they are attached only after layout resumes.
			this.ListView.MouseDoubleClick += (sender, e) => this.OnMouseDoubleClick(sender, e);
			this.ListView.KeyDown += (sender, e) => this.OnKeyDown(sender, e);
			this.btnToolListVerify.Click += (sender, e) => { this.OnClick(e); };
		}
		private void OnMouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// HitTest returns no item when the click lands below the last row or on empty
				// space, so such clicks are ignored.
				ListViewItem item = this.ListView.HitTest(e.Location).Item;
				if (item != null)
				{
					this.DoubleClickJump(item.Index);
				}
			}
		}
		private void OnKeyDown(object sender, KeyEventArgs e)
		{
			// KeyData includes modifier keys, so Shift+Enter or Ctrl+Enter does not match; only
			// plain Enter triggers the jump.
			if (e.KeyData == Keys.Enter)
			{
				(this.Control as Mileria.GXW3.Controller.Comparison.Managed.Creators.IBaseControl).Jump();
			}
		}
		/// <summary>
		/// ビューのOnlyDiffスイッチを切り替えると呼ばれます。
		/// </summary>
		public void OnDisplaySwitchingChanged( object sender ,EventArgs e )
		{

			// The flag flips on every call whether or not ApplyViewSetting is set.
			this.DisplaySwitchingOnlyDiff = !this.DisplaySwitchingOnlyDiff;
			if (this.ApplyViewSetting != null)
			{
				// Cached selected items from the previous view are dropped before the settings are
				// reapplied, and the last-selected index list starts empty afterwards.
				this.ListView.SelectedItemCache.Clear();
				this.ApplyViewSetting();
				this.ListView.LastSelectedIndices = new List<int>();
			}
		}
	}
}

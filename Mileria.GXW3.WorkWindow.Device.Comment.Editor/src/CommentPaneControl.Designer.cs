using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.WorkWindow.Device.Comment.Editor
{
    public partial class CommentPaneControl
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommentPaneControl));
			this.conditions = new Mileria.GXW3.Standard.Managed.ButtonEx();
			this.viewFilterImageList = new System.Windows.Forms.ImageList(this.components);
			this.deviceNameLabel = new System.Windows.Forms.Label();
			this.deviceNamePanel = new System.Windows.Forms.Panel();
			this.deviceNameCombo = new Mileria.GXW3.WorkWindow.Device.Comment.Editor.BaseComboBox();
			this.filterPanel = new System.Windows.Forms.Panel();
			this.filterGroup = new System.Windows.Forms.GroupBox();
			this.showIncompleteCommentCheck = new System.Windows.Forms.CheckBox();
			this.showRegisterdCommentCheck = new System.Windows.Forms.CheckBox();
			this.useUnusedGroup = new System.Windows.Forms.GroupBox();
			this.unusedDevicesRadio = new System.Windows.Forms.RadioButton();
			this.usedDevicesRadio = new System.Windows.Forms.RadioButton();
			this.allDevicesRadio = new System.Windows.Forms.RadioButton();
			this.filterRightPanel = new System.Windows.Forms.Panel();
			this.filterLeftPanel = new System.Windows.Forms.Panel();
			this.deviceCommentViewPanel = new System.Windows.Forms.Panel();
			this.grid = new Mileria.GXW3.WorkWindow.Device.Comment.Editor.CommentGridControl(this.components);
			this.deviceNamePanel.SuspendLayout();
			this.filterPanel.SuspendLayout();
			this.filterGroup.SuspendLayout();
			this.useUnusedGroup.SuspendLayout();
			this.deviceCommentViewPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			this.toolButton = new Mileria.GXW3.Standard.Managed.ButtonEx();
			this.toolButtonImageList = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// conditions
			// 
			resources.ApplyResources(this.conditions, "conditions");
			this.conditions.ImageList = this.viewFilterImageList;
			this.conditions.Name = "conditions";
			this.conditions.TabStop = false;
			this.conditions.UseVisualStyleBackColor = true;
			this.conditions.Click += new System.EventHandler(this.conditions_Click);
			// 
			// viewFilterImageList
			// 
			this.viewFilterImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("viewFilterImageList.ImageStream")));
			this.viewFilterImageList.TransparentColor = System.Drawing.Color.Magenta;
			this.viewFilterImageList.Images.SetKeyName(0, "Expand_large.bmp");
			this.viewFilterImageList.Images.SetKeyName(1, "Collapse_large.bmp");
			// 
			// deviceNameLabel
			// 
			resources.ApplyResources(this.deviceNameLabel, "deviceNameLabel");
			this.deviceNameLabel.Name = "deviceNameLabel";
			// 
			// deviceNamePanel
			// 
			resources.ApplyResources(this.deviceNamePanel, "deviceNamePanel");
			this.deviceNamePanel.BackColor = System.Drawing.Color.Transparent;
			this.deviceNamePanel.Controls.Add(this.deviceNameLabel);
			this.deviceNamePanel.Controls.Add(this.deviceNameCombo);
			this.deviceNamePanel.Controls.Add(this.conditions);
			this.deviceNamePanel.Controls.Add(this.toolButton);
			this.deviceNamePanel.Name = "deviceNamePanel";
			// 
			// deviceNameCombo
			// 
			resources.ApplyResources(this.deviceNameCombo, "deviceNameCombo");
			this.deviceNameCombo.FormattingEnabled = true;
			this.deviceNameCombo.MaxDropDownItems = 5;
			this.deviceNameCombo.Name = "deviceNameCombo";
			this.deviceNameCombo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.deviceNameCombo_KeyDown);
			// 
			// filterPanel
			// 
			resources.ApplyResources(this.filterPanel, "filterPanel");
			this.filterPanel.BackColor = System.Drawing.Color.Transparent;
			this.filterPanel.Controls.Add(this.filterGroup);
			this.filterPanel.Controls.Add(this.filterRightPanel);
			this.filterPanel.Controls.Add(this.filterLeftPanel);
			this.filterPanel.Name = "filterPanel";
			// 
			// filterGroup
			// 
			resources.ApplyResources(this.filterGroup, "filterGroup");
			this.filterGroup.Controls.Add(this.showIncompleteCommentCheck);
			this.filterGroup.Controls.Add(this.showRegisterdCommentCheck);
			this.filterGroup.Controls.Add(this.useUnusedGroup);
			this.filterGroup.Name = "filterGroup";
			this.filterGroup.TabStop = false;
			// 
			// showRegisterdCommentCheck
			// 
			resources.ApplyResources(this.showRegisterdCommentCheck, "showRegisterdCommentCheck");
			this.showRegisterdCommentCheck.Name = "showRegisterdCommentCheck";
			this.showRegisterdCommentCheck.UseVisualStyleBackColor = true;
			this.showRegisterdCommentCheck.CheckedChanged += new System.EventHandler(this.showRegisterdCommentCheck_CheckedChanged);
			// 
			// showIncompleteCommentCheck
			// 
			resources.ApplyResources(this.showIncompleteCommentCheck, "showIncompleteCommentCheck");
			this.showIncompleteCommentCheck.Name = "showIncompleteCommentCheck";
			this.showIncompleteCommentCheck.UseVisualStyleBackColor = true;
			this.showIncompleteCommentCheck.CheckedChanged += new System.EventHandler(this.showIncompleteCommentCheck_CheckedChanged);
			// 
			// useUnusedGroup
			// 
			resources.ApplyResources(this.useUnusedGroup, "useUnusedGroup");
			this.useUnusedGroup.Controls.Add(this.unusedDevicesRadio);
			this.useUnusedGroup.Controls.Add(this.usedDevicesRadio);
			this.useUnusedGroup.Controls.Add(this.allDevicesRadio);
			this.useUnusedGroup.Name = "useUnusedGroup";
			this.useUnusedGroup.TabStop = false;
			// 
			// unusedDevicesRadio
			// 
			resources.ApplyResources(this.unusedDevicesRadio, "unusedDevicesRadio");
			this.unusedDevicesRadio.Name = "unusedDevicesRadio";
			this.unusedDevicesRadio.UseVisualStyleBackColor = true;
			this.unusedDevicesRadio.CheckedChanged += new System.EventHandler(this.unusedDevicesRadio_CheckedChanged);
			// 
			// usedDevicesRadio
			// 
			resources.ApplyResources(this.usedDevicesRadio, "usedDevicesRadio");
			this.usedDevicesRadio.Name = "usedDevicesRadio";
			this.usedDevicesRadio.UseVisualStyleBackColor = true;
			this.usedDevicesRadio.CheckedChanged += new System.EventHandler(this.usedDevicesRadio_CheckedChanged);
			// 
			// allDevicesRadio
			// 
			resources.ApplyResources(this.allDevicesRadio, "allDevicesRadio");
			this.allDevicesRadio.Checked = true;
			this.allDevicesRadio.Name = "allDevicesRadio";
			this.allDevicesRadio.TabStop = true;
			this.allDevicesRadio.UseVisualStyleBackColor = true;
			this.allDevicesRadio.CheckedChanged += new System.EventHandler(this.allDevicesRadio_CheckedChanged);
			// 
			// filterRightPanel
			// 
			resources.ApplyResources(this.filterRightPanel, "filterRightPanel");
			this.filterRightPanel.Name = "filterRightPanel";
			// 
			// filterLeftPanel
			// 
			resources.ApplyResources(this.filterLeftPanel, "filterLeftPanel");
			this.filterLeftPanel.BackColor = System.Drawing.Color.Transparent;
			this.filterLeftPanel.Name = "filterLeftPanel";
			// 
			// deviceCommentViewPanel
			// 
			resources.ApplyResources(this.deviceCommentViewPanel, "deviceCommentViewPanel");
			this.deviceCommentViewPanel.BackColor = System.Drawing.Color.Transparent;
			this.deviceCommentViewPanel.Controls.Add(this.grid);
			this.deviceCommentViewPanel.Name = "deviceCommentViewPanel";
			// 
			// grid
			// 
			resources.ApplyResources(this.grid, "grid");
			this.grid.ShowContextMenuEventHandler += new System.EventHandler<ContextMenuEventArgs>(this.grid_ShowCommentContextMenu);
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.deviceCommentViewPanel);
			this.Controls.Add(this.filterPanel);
			this.Controls.Add(this.deviceNamePanel);
			this.Name = "DeviceCommentPainControl";
			this.deviceNamePanel.ResumeLayout(false);
			this.deviceNamePanel.PerformLayout();
			this.filterPanel.ResumeLayout(false);
			this.filterGroup.ResumeLayout(false);
			this.filterGroup.PerformLayout();
			this.useUnusedGroup.ResumeLayout(false);
			this.useUnusedGroup.PerformLayout();
			this.deviceCommentViewPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			// 
			// toolButton
			// 
			resources.ApplyResources(this.toolButton, "toolButton");
			this.toolButton.Location = new System.Drawing.Point(390, 2);
			this.toolButton.Name = "toolButton";
			this.toolButton.Size = new System.Drawing.Size(30, 25);
			this.toolButton.TabStop = true;
			this.toolButton.ImageList = this.toolButtonImageList;
			this.toolButton.ImageIndex = 0;
			this.toolButton.UseVisualStyleBackColor = false;
			this.toolButton.Click += new System.EventHandler(this.ToolBottun_MouseClick);
			// toolButtonImageList
			this.toolButtonImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("toolButtonImageList.ImageStream")));
			this.toolButtonImageList.TransparentColor = System.Drawing.Color.Magenta;
			this.toolButtonImageList.Images.SetKeyName(0, "toolButton.bmp");
			this.ResumeLayout(false);

		}
		#endregion

		#region Nested type
		private readonly int MaxDeviceNameComboItems = 10;
		#endregion

		#region event
		/// <summary>
		/// Occurs when display the popup menu during control key operation.
		/// ShowContextMenuEventArgs has the display position (point) of the popup menu.
		/// </summary>
		public event System.EventHandler<ContextMenuEventArgs> ShowContextMenuEventHandler = delegate { };
		#endregion

		/// <summary>Device name combo box</summary>
		private BaseComboBox deviceNameCombo;

		/// <summary>Device name label</summary>
		private System.Windows.Forms.Label deviceNameLabel;

		/// <summary>Button image list</summary>
		private System.Windows.Forms.ImageList viewFilterImageList;

		/// <summary>Device name panel</summary>
		private System.Windows.Forms.Panel deviceNamePanel;

		/// <summary>Filter panel</summary>
		private System.Windows.Forms.Panel filterPanel;

		/// <summary>Filter group</summary>
		private System.Windows.Forms.GroupBox filterGroup;

		/// <summary>Show incomplete comment checkbox</summary>
		private System.Windows.Forms.CheckBox showIncompleteCommentCheck;

		/// <summary>Show registerd comment checkbox</summary>
		private System.Windows.Forms.CheckBox showRegisterdCommentCheck;

		/// <summary>Used, unused radio button group</summary>
		private System.Windows.Forms.GroupBox useUnusedGroup;

		/// <summary>Unused devices radio button</summary>
		private System.Windows.Forms.RadioButton unusedDevicesRadio;

		/// <summary>Used devices radio button</summary>
		private System.Windows.Forms.RadioButton usedDevicesRadio;

		/// <summary>All devices radio button</summary>
		private System.Windows.Forms.RadioButton allDevicesRadio;

		/// <summary>Filter right side panel</summary>
		private System.Windows.Forms.Panel filterRightPanel;

		/// <summary>Filter left side panel</summary>
		private System.Windows.Forms.Panel filterLeftPanel;

		/// <summary>Device comment view panel</summary>
		private System.Windows.Forms.Panel deviceCommentViewPanel;

		/// <summary>Content grid control</summary>
		private CommentGridControl grid;

		/// <summary>conditions button</summary>
		private ButtonEx conditions;

		private ButtonEx toolButton;

		private System.Windows.Forms.ImageList toolButtonImageList;

	}
}

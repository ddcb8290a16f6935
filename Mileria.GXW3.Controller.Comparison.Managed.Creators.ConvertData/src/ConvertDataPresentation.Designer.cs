using System.Windows.Forms;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.ConvertData
{
    partial class ConvertDataPresentation
    {
        public Label lblMessage
        {
            get { return m_lblMessage; }
        }
        public ComboBox ListBoxViewSettings
        {
            get { return m_listBoxViewSettings; }
        }
        public ComboBox cmbView
        {
            get { return m_cmbView; }
        }

        public ConvertDataListView ListView
        {
            get { return m_ldCompListView; }
        }
        public ToolStripStatusLabel StatusLabel
        {
            get { return m_statusLabel; }
        }
        public ToolStrip StatusStrip
        {
            get { return m_statusStrip; }
        }
        public Jump DoubleClickJump
        {
            get;
            set;
        }
        public int HideShowSystemGeneratedCode
        {
            get;
            set;
        }

        public bool DisplaySwitchingOnlyDiff
        {
            get;
            set;
        }

        public ViewSettingChange ApplyViewSetting
        {
            get;
            set;
        }

        public ConvertDataPresentation()
        {
            InitializeComponent();
            m_statusStrip.Visible = false;
            this.m_ldCompListView.KeyDown += (sender, e) =>
            {
                OnKeyDown(sender, e);
            };
            this.m_ldCompListView.MouseDoubleClick += (sender, e) =>
            {
                OnMouseDoubleClick(sender, e);
            };

            ListBoxViewSettings.SelectedIndexChanged += (sender, e) =>
            {
                OnViewSelectedIndexChanged(sender, e);
            };
        }

        private void OnViewSelectedIndexChanged(object sender, System.EventArgs e)
        {
            HideShowSystemGeneratedCode = ListBoxViewSettings.SelectedIndex;
            if (ApplyViewSetting != null)
            {
                m_ldCompListView.SelectedItemCache.Clear();
                ApplyViewSetting();
                m_ldCompListView.LastSelectedIndices = new System.Collections.Generic.List<int>();
            }
        }

        public void OnDisplaySwitchingChanged(object sender, System.EventArgs e)
        {
            DisplaySwitchingOnlyDiff = !DisplaySwitchingOnlyDiff;
            if (ApplyViewSetting != null)
            {
                m_ldCompListView.SelectedItemCache.Clear();
                ApplyViewSetting();
                m_ldCompListView.LastSelectedIndices = new System.Collections.Generic.List<int>();
            }
        }

        void OnMouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                var hittest = this.m_ldCompListView.HitTest(e.Location);
                ListViewItem item = hittest.Item;
                if (item != null)
                {
                    DoubleClickJump(item.Index);
                }
            }
        }

        void OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (Keys.F1 == e.KeyCode && e.Alt)
            {
                return;
            }
            if (e.KeyData == Keys.Return)
            {
                (Control as IBaseControl).Jump();
            }
        }

        public System.Drawing.Printing.PrintDocument GetPrintDocument(Mileria.GXW3.Controller.Print.Managed.IPrintDocument gxw3PrintDocument)
        {
            return ListView.GetPrintDocument(gxw3PrintDocument);
        }

        #region Coding Template

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private StatusStrip m_statusStrip;
        private ToolStripStatusLabel m_statusLabel;
        private Panel pnlTop;
        private ComboBox m_cmbView;
        private ComboBox m_listBoxViewSettings;
        private Label m_lblMessage;
        private ConvertDataListView m_ldCompListView;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConvertDataPresentation));
            this.m_statusStrip = new System.Windows.Forms.StatusStrip();
            this.m_statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.m_cmbView = new System.Windows.Forms.ComboBox();
            this.m_listBoxViewSettings = new System.Windows.Forms.ComboBox();
            this.m_lblMessage = new System.Windows.Forms.Label();
            this.m_ldCompListView = new Mileria.GXW3.Controller.Comparison.Managed.Creators.ConvertData.ConvertDataListView();
            this.m_statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_statusStrip
            // 
            this.m_statusStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
            this.m_statusStrip.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_statusLabel});
            this.m_statusStrip.Location = new System.Drawing.Point(0, 450);
            this.m_statusStrip.Name = "m_statusStrip";
            this.m_statusStrip.Size = new System.Drawing.Size(1048, 22);
            this.m_statusStrip.TabIndex = 0;
            this.m_statusStrip.Text = "statusStrip1";
            // 
            // m_statusLabel
            // 
            this.m_statusLabel.Name = "m_statusLabel";
            this.m_statusLabel.Size = new System.Drawing.Size(123, 17);
            this.m_statusLabel.Text = "toolStripStatusLabel1";
            // 
            // m_ldCompListView
            // 
            this.m_ldCompListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ldCompListView.FullRowSelect = true;
            this.m_ldCompListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.m_ldCompListView.ListViewItemCache = ((System.Collections.Generic.List<System.Windows.Forms.ListViewItem>)(resources.GetObject("m_ldCompListView.ListViewItemCache")));
            this.m_ldCompListView.Location = new System.Drawing.Point(0, 32);
            this.m_ldCompListView.Margin = new System.Windows.Forms.Padding(0);
            this.m_ldCompListView.Name = "m_ldCompListView";
            this.m_ldCompListView.SelectedItemCache = ((System.Collections.Generic.List<System.Windows.Forms.ListViewItem>)(resources.GetObject("m_ldCompListView.SelectedItemCache")));
            this.m_ldCompListView.Size = new System.Drawing.Size(1048, 418);
            this.m_ldCompListView.TabIndex = 4;
            this.m_ldCompListView.UseCompatibleStateImageBehavior = false;
            this.m_ldCompListView.View = System.Windows.Forms.View.Details;
            this.m_ldCompListView.VirtualMode = true;
            this.m_ldCompListView.Visible = true;
            this.m_ldCompListView.HideSelection = true;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.m_lblMessage);
            this.pnlTop.Controls.Add(this.m_cmbView);
            this.pnlTop.Controls.Add(this.m_listBoxViewSettings);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlHed";
            this.pnlTop.Size = new System.Drawing.Size(1048, 32);
            this.pnlTop.TabIndex = 3;
            // 
            // m_cmbView
            // 
            this.m_cmbView.FormattingEnabled = true;
            this.m_cmbView.Location = new System.Drawing.Point(10, 7);
            this.m_cmbView.Name = "cmbView";
            this.m_cmbView.Size = new System.Drawing.Size(146, 20);
            this.m_cmbView.TabIndex = 1;
            this.m_cmbView.SelectedIndex = -1;
            this.m_cmbView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // m_listBoxViewSettings
            // 
            this.m_listBoxViewSettings.FormattingEnabled = true;
            this.m_listBoxViewSettings.Location = new System.Drawing.Point(166, 7);
            this.m_listBoxViewSettings.Name = "listBoxViewSettings";
            this.m_listBoxViewSettings.Size = new System.Drawing.Size(206, 20);
            this.m_listBoxViewSettings.TabIndex = 2;
            this.m_listBoxViewSettings.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_listBoxViewSettings.SelectedIndex = -1;
            // 
            // m_lblMessage
            // 
            this.m_lblMessage.AutoSize = true;
            this.m_lblMessage.Location = new System.Drawing.Point(162, 9);
            this.m_lblMessage.Name = "label1";
            this.m_lblMessage.Size = new System.Drawing.Size(35, 12);
            this.m_lblMessage.TabIndex = 2;
            this.m_lblMessage.Text = "label1";
            // 
            // ConvertDataPresentation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_ldCompListView);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.m_statusStrip);
            this.Name = "ConvertDataPresentation";
            this.Size = new System.Drawing.Size(1048, 472);
            this.m_statusStrip.ResumeLayout(false);
            this.m_statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #endregion
    }
}

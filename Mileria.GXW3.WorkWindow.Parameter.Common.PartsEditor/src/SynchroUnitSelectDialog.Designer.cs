using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class SynchroUnitSelectDialog
    {
        private System.ComponentModel.IContainer components;

        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem redoToolStripMenuItem;
        private ToolStripMenuItem undoToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripMenuItem cutToolStripMenuItem;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem pasteToolStripMenuItem;
        private Button buttonOK;
        private Button buttonCancel;
        private Button buttonCheck;
        private Label InfoLbl;
        private TextBox GuidanceView;
        private Panel buttonPanel;
        protected C1.Win.C1FlexGrid.C1FlexGrid mainGrid;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.contextMenuStrip = new ContextMenuStrip();
            this.undoToolStripMenuItem = new ToolStripMenuItem();
            this.redoToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator = new ToolStripSeparator();
            this.cutToolStripMenuItem = new ToolStripMenuItem();
            this.copyToolStripMenuItem = new ToolStripMenuItem();
            this.pasteToolStripMenuItem = new ToolStripMenuItem();
            this.buttonCheck = new Button();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.InfoLbl = new Label();
            this.GuidanceView = new TextBox();
            this.buttonPanel = new Panel();
            this.mainGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.SuspendLayout();
            // 
            // buttonCheck
            // 
            this.buttonCheck.Location = new Point(295, 130);
            this.buttonCheck.Name = "button1";
            this.buttonCheck.Size = new Size(85, 26);
            this.buttonCheck.TabIndex = 2;
            this.buttonCheck.UseVisualStyleBackColor = true;
            this.buttonCheck.Click += new EventHandler(this.buttonCheck_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new Point(400, 130);
            this.buttonOK.Name = "button2";
            this.buttonOK.Size = new Size(85, 26);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new Point(505, 130);
            this.buttonCancel.Name = "button3";
            this.buttonCancel.Size = new Size(85, 26);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // InfoLbl
            // 
            this.InfoLbl.Location = new Point(10, 10);
            this.InfoLbl.BackColor = SystemColors.MenuHighlight;
            this.InfoLbl.Dock = DockStyle.Top;
            this.InfoLbl.ForeColor = SystemColors.Window;
            this.InfoLbl.Name = "LabelText";
            this.InfoLbl.Size = new Size(343, 20);
            this.InfoLbl.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // GuidanceView
            // 
            this.GuidanceView.Cursor = Cursors.Default;
            this.GuidanceView.Location = new Point(0, 20);
            this.GuidanceView.Dock = DockStyle.Top;
            this.GuidanceView.Multiline = true;
            this.GuidanceView.Name = "GuidanceView";
            this.GuidanceView.ReadOnly = true;
            this.GuidanceView.ScrollBars = ScrollBars.Vertical;
            this.GuidanceView.Size = new Size(600, 100);
            this.GuidanceView.TabIndex = 1;
            this.GuidanceView.TabStop = true;
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.buttonCheck);
            this.buttonPanel.Controls.Add(this.buttonOK);
            this.buttonPanel.Controls.Add(this.buttonCancel);
            this.buttonPanel.Controls.Add(this.GuidanceView);
            this.buttonPanel.Controls.Add(this.InfoLbl);
            this.buttonPanel.Dock = DockStyle.Bottom;
            this.buttonPanel.Location = new Point(10, 390);
            this.buttonPanel.Name = "panel1";
            this.buttonPanel.Size = new Size(600, 160);
            // 
            // mainGrid
            // 
            this.mainGrid.EditOptions = C1.Win.C1FlexGrid.EditFlags.All;
            this.mainGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.mainGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.mainGrid.AutoGenerateColumns = false;
            this.mainGrid.ColumnInfo = "1,1,0,0,0,90,Columns:";
            this.mainGrid.Dock = DockStyle.Fill;
            this.mainGrid.Location = new Point(10, 10);
            this.mainGrid.Margin = new Padding(10);
            this.mainGrid.Name = "ParameterGrid";
            this.mainGrid.Cols.Fixed = 0;
            this.mainGrid.Rows.Count = 1;
            this.mainGrid.Cols.Count = 11;
            this.mainGrid.Rows.DefaultSize = 18;
            this.mainGrid.Size = new Size(600, 380);
            this.mainGrid.TabIndex = 0;
            this.mainGrid.Cols[1].Width = 130;
            this.mainGrid.Cols[3].Width = 80;
            this.mainGrid.Cols[4].Width = 0;
            SetHideColsWidth(ref this.mainGrid);
            this.mainGrid.ExtendLastCol = true;
            this.mainGrid.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.mainGrid_BeforeEdit);
            this.mainGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.mainGrid_AfterEdit);
            this.mainGrid.ContextMenuStrip = this.contextMenuStrip;
            this.mainGrid.KeyUp += new KeyEventHandler(this.mainGrid_KeyUp);
            this.mainGrid.MouseUp += new MouseEventHandler(this.mainGrid_MouseUp);
            // 
            // SynchroUnitSelectDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(620, 560);
            this.Controls.Add(this.mainGrid);
            this.Controls.Add(this.buttonPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MCodeCommentEditDialog";
            this.Padding = new Padding(10);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.Load += new EventHandler(this.SynchroUnitSelectDialogForm_Load);
            this.FormClosing += new FormClosingEventHandler(this.SynchroUnitSelectDialogForm_FormClosing);
            this.CancelButton = this.buttonCancel;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new ToolStripItem[] {
                this.undoToolStripMenuItem,
                this.redoToolStripMenuItem,
                this.toolStripSeparator,
                this.cutToolStripMenuItem,
                this.copyToolStripMenuItem,
                this.pasteToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new Size(153, 142);
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);

            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            // 
            // undoToolStripMenuItem
            // 
            this.undoToolStripMenuItem.Image = new Bitmap(executingAssembly.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor._Image.Undo.bmp"));
            this.undoToolStripMenuItem.ImageTransparentColor = Color.Fuchsia;
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.Size = new Size(152, 22);
            this.undoToolStripMenuItem.Click += new EventHandler(this.undoToolStripMenuItem_Click);
            // 
            // redoToolStripMenuItem
            // 
            this.redoToolStripMenuItem.Image = new Bitmap(executingAssembly.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor._Image.Redo.bmp"));
            this.redoToolStripMenuItem.ImageTransparentColor = Color.Fuchsia;
            this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            this.redoToolStripMenuItem.Size = new Size(152, 22);
            this.redoToolStripMenuItem.Click += new EventHandler(this.redoToolStripMenuItem_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new Size(149, 6);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Image = new Bitmap(executingAssembly.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor._Image.Cut.bmp"));
            this.cutToolStripMenuItem.ImageTransparentColor = Color.Fuchsia;
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Size = new Size(152, 22);
            this.cutToolStripMenuItem.Click += new EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Image = new Bitmap(executingAssembly.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor._Image.Copy.bmp"));
            this.copyToolStripMenuItem.ImageTransparentColor = Color.Fuchsia;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new Size(152, 22);
            this.copyToolStripMenuItem.Click += new EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Image = new Bitmap(executingAssembly.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor._Image.Paste.bmp"));
            this.pasteToolStripMenuItem.ImageTransparentColor = Color.Fuchsia;
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new Size(152, 22);
            this.pasteToolStripMenuItem.Click += new EventHandler(this.pasteToolStripMenuItem_Click);
        }
    }
}

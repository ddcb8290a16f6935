// Missing from this assembly's files: the base of the parts editor's grid dialogs (device file,
// fixed cycle interval, global device range, program event, latch setting): the dialog frame their
// designers fill, a split container whose upper panel takes the dialog's grid and whose lower panel
// shows the selected item's guidance text, a bottom row (BottomPanel, the second row of
// TableLayoutPanel) with the OK and Cancel buttons, and the grid's context menu (cut, copy, paste
// and the input type setting: start/end or points/start), laid out as the boot file setting dialog
// lays out its own.
using System.Drawing;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class GuidanceDialog : Form
    {
        protected SplitContainer splitContainer;
        protected Button OK;
        protected Button Cancel;
        private TextBox GuidanceView;
        protected TableLayoutPanel TableLayoutPanel;
        protected Panel BottomPanel;
        protected ContextMenuStrip contextMenuStrip1;
        protected ToolStripMenuItem Cut;
        protected ToolStripMenuItem Copy;
        protected ToolStripMenuItem Paste;
        protected ToolStripMenuItem Setting;
        protected ToolStripMenuItem Start_End;
        protected ToolStripMenuItem Points_Start;

        public GuidanceDialog()
        {
            this.splitContainer = new SplitContainer();
            this.GuidanceView = new TextBox();
            this.OK = new Button();
            this.Cancel = new Button();
            this.TableLayoutPanel = new TableLayoutPanel();
            this.BottomPanel = new Panel();
            this.contextMenuStrip1 = new ContextMenuStrip();
            this.Cut = new ToolStripMenuItem();
            this.Copy = new ToolStripMenuItem();
            this.Paste = new ToolStripMenuItem();
            this.Setting = new ToolStripMenuItem();
            this.Start_End = new ToolStripMenuItem();
            this.Points_Start = new ToolStripMenuItem();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();

            this.splitContainer.Dock = DockStyle.Fill;
            // The dialogs give the grid's panel its height (SplitterDistance); a taller dialog
            // gives the room to the guidance and buttons below it.
            this.splitContainer.FixedPanel = FixedPanel.Panel1;
            this.splitContainer.Orientation = Orientation.Horizontal;
            this.splitContainer.Size = new Size(600, 400);
            this.splitContainer.SplitterDistance = 260;
            this.splitContainer.SplitterWidth = 1;
            this.splitContainer.TabStop = false;
            this.splitContainer.Panel2.Controls.Add(this.GuidanceView);

            this.TableLayoutPanel.ColumnCount = 1;
            this.TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.TableLayoutPanel.RowCount = 2;
            this.TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 35f));
            this.TableLayoutPanel.Controls.Add(this.splitContainer, 0, 0);
            this.TableLayoutPanel.Controls.Add(this.BottomPanel, 0, 1);
            this.TableLayoutPanel.Dock = DockStyle.Fill;
            this.TableLayoutPanel.Name = "TableLayoutPanel";
            this.TableLayoutPanel.Size = new Size(600, 435);
            this.BottomPanel.Controls.Add(this.OK);
            this.BottomPanel.Controls.Add(this.Cancel);
            this.BottomPanel.Dock = DockStyle.Fill;
            this.BottomPanel.Margin = new Padding(0);
            this.BottomPanel.Name = "BottomPanel";
            this.BottomPanel.Size = new Size(600, 35);

            this.Setting.DropDownItems.AddRange(new ToolStripItem[] { this.Start_End, this.Points_Start });
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.Cut, this.Copy, this.Paste, new ToolStripSeparator(), this.Setting });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.Cut.Name = "Cut";
            this.Copy.Name = "Copy";
            this.Paste.Name = "Paste";
            this.Setting.Name = "Setting";
            this.Start_End.Name = "Start_End";
            this.Points_Start.Name = "Points_Start";

            this.GuidanceView.Dock = DockStyle.Fill;
            this.GuidanceView.Location = new Point(0, 0);
            this.GuidanceView.Multiline = true;
            this.GuidanceView.Name = "GuidanceView";
            this.GuidanceView.ReadOnly = true;
            this.GuidanceView.ScrollBars = ScrollBars.Vertical;
            this.GuidanceView.Size = new Size(600, 100);
            this.GuidanceView.TabStop = false;

            this.OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.OK.Location = new Point(400, 5);
            this.OK.Name = "OK";
            this.OK.Size = new Size(85, 25);
            this.OK.UseVisualStyleBackColor = true;

            this.Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Cancel.DialogResult = DialogResult.Cancel;
            this.Cancel.Location = new Point(505, 5);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new Size(85, 25);
            this.Cancel.UseVisualStyleBackColor = true;

            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(600, 435);
            this.Controls.Add(this.TableLayoutPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>Shows the selected item's guidance text from its start.</summary>
        protected void UpdateGuidance(string szGuidance)
        {
            this.GuidanceView.Text = szGuidance;
            this.GuidanceView.Select(0, 0);
        }
    }
}

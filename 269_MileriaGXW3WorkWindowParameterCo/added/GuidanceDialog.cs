// Missing from this assembly's files: the base of the parts editor's grid dialogs (device file,
// fixed cycle interval, global device range, program event, latch setting): the dialog frame their
// designers fill, a split container whose upper panel takes the dialog's grid and whose lower panel
// shows the selected item's guidance text above the OK and Cancel buttons, laid out as the boot file
// setting dialog lays out its own.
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

        public GuidanceDialog()
        {
            this.splitContainer = new SplitContainer();
            this.GuidanceView = new TextBox();
            this.OK = new Button();
            this.Cancel = new Button();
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
            this.splitContainer.Panel2.Controls.Add(this.OK);
            this.splitContainer.Panel2.Controls.Add(this.Cancel);

            this.GuidanceView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.GuidanceView.Location = new Point(0, 0);
            this.GuidanceView.Multiline = true;
            this.GuidanceView.Name = "GuidanceView";
            this.GuidanceView.ReadOnly = true;
            this.GuidanceView.ScrollBars = ScrollBars.Vertical;
            this.GuidanceView.Size = new Size(600, 100);
            this.GuidanceView.TabStop = false;

            this.OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.OK.Location = new Point(400, 108);
            this.OK.Name = "OK";
            this.OK.Size = new Size(85, 25);
            this.OK.UseVisualStyleBackColor = true;

            this.Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Cancel.DialogResult = DialogResult.Cancel;
            this.Cancel.Location = new Point(505, 108);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new Size(85, 25);
            this.Cancel.UseVisualStyleBackColor = true;

            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(600, 400);
            this.Controls.Add(this.splitContainer);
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

// Written from its caller (the GID program converter's ProjectImport.GetCpuType): asks which CPU
// family a GID file that holds no PLC data is converted for. OK with the FX choice sets
// seriesFXSelected; the other choice is the R series.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.ImportExport.PLCFamilyDialog
{
    /// <summary>The CPU family choice of a GID import.</summary>
    public class PLCFamilyDialog : Form
    {
        private readonly RadioButton fxButton;
        private readonly RadioButton rButton;

        /// <summary>True when the FX family was chosen (read after OK).</summary>
        public bool seriesFXSelected
        {
            get { return this.fxButton.Checked; }
        }

        public PLCFamilyDialog()
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(240, 110);

            this.fxButton = new RadioButton { Text = "FX5U", Location = new Point(20, 15), AutoSize = true, Checked = true };
            this.rButton = new RadioButton { Text = "R120", Location = new Point(20, 40), AutoSize = true };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(70, 75), Size = new Size(75, 23) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(150, 75), Size = new Size(75, 23) };
            this.Controls.AddRange(new Control[] { this.fxButton, this.rButton, ok, cancel });
            this.AcceptButton = ok;
            this.CancelButton = cancel;
        }
    }
}

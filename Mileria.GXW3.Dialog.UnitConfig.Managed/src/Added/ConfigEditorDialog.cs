// The plain dialog the stand-ins for the outside configuration editors (field basic and Ethernet)
// share: grids of numbers edited in place, an accept button that closes the dialog only when its
// check passes, and Cancel.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.UnitConfig.Managed
{
    internal static class ConfigEditorDialog
    {
        internal static DataGridView Grid(Point location, Size size, IEnumerable<string> columns)
        {
            DataGridView grid = new DataGridView { Location = location, Size = size, AllowUserToAddRows = true };
            foreach (string column in columns)
            {
                grid.Columns.Add(column, column);
            }
            return grid;
        }

        /// <summary>Shows the grids with the accept button and Cancel at the bottom right; true when accept's check passed.</summary>
        internal static bool Show(string title, Size clientSize, string acceptText, Func<bool> accept, params DataGridView[] grids)
        {
            using (Form dialog = new Form())
            {
                Button ok = new Button { Text = acceptText, Location = new Point(clientSize.Width - 168, clientSize.Height - 35), Size = new Size(75, 23) };
                Button cancel = new Button { Text = "Cancel", Location = new Point(clientSize.Width - 87, clientSize.Height - 35), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
                ok.Click += (s, e) =>
                {
                    if (accept())
                    {
                        dialog.DialogResult = DialogResult.OK;
                    }
                };
                dialog.Text = title;
                dialog.ClientSize = clientSize;
                dialog.Controls.AddRange(grids);
                dialog.Controls.AddRange(new Control[] { ok, cancel });
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                dialog.MinimizeBox = dialog.MaximizeBox = false;
                dialog.ShowInTaskbar = false;
                dialog.StartPosition = FormStartPosition.CenterParent;
                return dialog.ShowDialog() == DialogResult.OK;
            }
        }

        /// <summary>The row's first count cells as numbers (an empty cell is 0); null, with a message naming the column, when one is no number.</summary>
        internal static uint[] Numbers(DataGridViewRow row, int count)
        {
            DataGridView grid = row.DataGridView;
            uint[] values = new uint[count];
            for (int col = 0; col < count; col++)
            {
                string text = Convert.ToString(row.Cells[col].Value, CultureInfo.InvariantCulture);
                if (!uint.TryParse(string.IsNullOrEmpty(text) ? "0" : text, NumberStyles.Integer, CultureInfo.InvariantCulture, out values[col]))
                {
                    grid.CurrentCell = row.Cells[col];
                    MessageBox.Show(grid.FindForm(), grid.Columns[col].HeaderText, grid.FindForm().Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return null;
                }
            }
            return values;
        }
    }
}

/*
 * Shows a list of error codes in a grid, one row per entry. The constructor builds the grid, then
 * SetError fills it.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics
{
    public partial class QUnitErrorHistory : Form
    {
        public QUnitErrorHistory()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Appends rows without clearing, so a second call adds more rows. Always returns true. For
        /// example, {5, 7} gives rows "0"/"5" and "1"/"7".
        /// </summary>
        public bool SetError(List<ushort> usErrorHistory)
        {
            bool ret = true;
            int i = 0;
            int pos = 0;

            for (i = 0; i < usErrorHistory.Count; i++)
            {
                // Add returns the new row's index.
                pos = dataGridView1.Rows.Add();
                dataGridView1.Rows[pos].Cells["No"].Value = i.ToString();
                dataGridView1.Rows[pos].Cells["ErrorNo"].Value = usErrorHistory[i].ToString();
            }
            return ret;
        }
    }
}

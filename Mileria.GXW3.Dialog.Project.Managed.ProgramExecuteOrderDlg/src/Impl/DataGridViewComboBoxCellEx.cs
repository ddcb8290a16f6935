/*
 * Widens a grid combo box cell's drop-down list to fit its widest item text each time the cell is
 * entered.
 */
using System.Linq;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Project.Managed.ProgramExecuteOrderDlg.Impl
{
	public class DataGridViewComboBoxCellEx:DataGridViewComboBoxCell
	{
		protected override void OnEnter(int rowIndex, bool throughMouseClick)
		{
			// Max would throw on an empty sequence, so an empty list keeps its current drop-down
			// width.
			if (Items.Count == 0)
			{
				return;
			}
			// Widths are measured in pixels with the cell style's font, so the widest string sets
			// the width.
			DropDownWidth = Items.Cast<string>().Select(s => TextRenderer.MeasureText(s, this.Style.Font).Width).Max();
		}
	}
}

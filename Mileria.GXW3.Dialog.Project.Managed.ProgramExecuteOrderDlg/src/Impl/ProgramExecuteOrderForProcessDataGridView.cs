// The grid of the process program execute order dialog (ProgramExecuteOrderForProcessDlg): its
// class was not in the first commit; it is written from the dialog's calls.
using System.Drawing;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Project.Managed.ProgramExecuteOrderDlg.Impl
{
    /// <summary>
    /// The execute order grid: header rows at the top that are never selected, a selection anchor
    /// that the dialog can hold while it moves the current cell, and phase cells whose spin buttons
    /// commit their value at once.
    /// </summary>
    public class ProgramExecuteOrderForProcessDataGridView : DataGridView
    {
        /// <summary>The number of header rows at the top of the grid.</summary>
        public int HeaderRowCount { get; set; }

        /// <summary>While true, moving the current cell keeps the anchor of a range selection.</summary>
        public bool SuppressUpdateAnchorCell { get; set; }

        /// <summary>Makes the phase editor's spin buttons commit the value to the cell when pressed.</summary>
        public void SetUpDownButtonEvent()
        {
            var control = EditingControl as DataGridViewNumericUpDownEditingControl;
            if (control == null) return;
            control.ValueChanged -= UpDownValueChanged;
            control.ValueChanged += UpDownValueChanged;
        }

        void UpDownValueChanged(object sender, System.EventArgs e)
        {
            if (IsCurrentCellInEditMode) CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress && !SuppressUpdateAnchorCell, validateCurrentCell, throughMouseClick);
        }

        protected override void SetSelectedCellCore(int columnIndex, int rowIndex, bool selected)
        {
            base.SetSelectedCellCore(columnIndex, rowIndex, selected && rowIndex >= HeaderRowCount);
        }
    }
}

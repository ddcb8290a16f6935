// The phase cell of the process program execute order dialog and its spin box editor: their
// classes were not in the first commit; they are written from the dialog's calls.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Project.Managed.ProgramExecuteOrderDlg.Impl
{
    /// <summary>A cell edited with a spin box between DownLimit and UpLimit.</summary>
    public class DataGridViewNumericUpDownCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// Both limits default to 1, so a new cell allows only 1 until they are set. The editor
        /// takes the smaller limit as Minimum and the larger as Maximum, so the order they are set
        /// in does not matter.
        /// </summary>
        public int UpLimit { get; set; } = 1;

        public int DownLimit { get; set; } = 1;

        /// <summary>The background colour of the cell.</summary>
        public Color BackColor
        {
            get { return Style.BackColor; }
            set { Style.BackColor = value; }
        }

        /// <summary>
        /// When the cell enters edit mode, the grid hosts this spin box type, and
        /// InitializeEditingControl then fits it to the cell.
        /// </summary>
        public override Type EditType => typeof(DataGridViewNumericUpDownEditingControl);

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            var control = DataGridView.EditingControl as DataGridViewNumericUpDownEditingControl;
            // If the hosted control is not the spin box, no limits or value are set.
            if (control == null) return;
            control.Minimum = Math.Min(DownLimit, UpLimit);
            control.Maximum = Math.Max(DownLimit, UpLimit);
            decimal value;
            // Text that does not parse as a decimal in the current culture, such as an empty cell,
            // starts the spin box at its minimum.
            if (!decimal.TryParse(Convert.ToString(initialFormattedValue, CultureInfo.CurrentCulture), out value)) value = control.Minimum;
            // The value is clamped because NumericUpDown.Value throws outside Minimum..Maximum.
            // For example, with limits 4 and 1 and the cell text "7", the box opens at 4.
            control.Value = Math.Max(control.Minimum, Math.Min(control.Maximum, value));
        }

        public override object Clone()
        {
            // base.Clone makes a new cell of this type without the limits, so they are copied
            // here. This keeps cells cloned from a template within the same range.
            var cell = (DataGridViewNumericUpDownCell)base.Clone();
            cell.UpLimit = UpLimit;
            cell.DownLimit = DownLimit;
            return cell;
        }
    }

    /// <summary>The spin box that edits a <see cref="DataGridViewNumericUpDownCell"/>.</summary>
    public class DataGridViewNumericUpDownEditingControl : NumericUpDown, IDataGridViewEditingControl
    {
        public DataGridView EditingControlDataGridView { get; set; }

        public object EditingControlFormattedValue
        {
            get { return Value.ToString(CultureInfo.CurrentCulture); }
            set
            {
                decimal v;
                // A value that does not parse leaves Value unchanged; a value that parses is
                // clamped as in InitializeEditingControl.
                if (decimal.TryParse(Convert.ToString(value, CultureInfo.CurrentCulture), out v)) Value = Math.Max(Minimum, Math.Min(Maximum, v));
            }
        }

        public int EditingControlRowIndex { get; set; }

        public bool EditingControlValueChanged { get; set; }

        public Cursor EditingPanelCursor => Cursors.Default;

        public bool RepositionEditingControlOnValueChange => false;

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
            ForeColor = dataGridViewCellStyle.ForeColor;
            BackColor = dataGridViewCellStyle.BackColor;
        }

        /// <summary>
        /// The arrow, Home and End keys stay with the spin box for stepping and moving in its text.
        /// Other keys go to the grid only when the grid wants them.
        /// </summary>
        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                    return true;
            }
            return !dataGridViewWantsInputKey;
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            if (selectAll) Select(0, Text.Length);
        }

        protected override void OnValueChanged(EventArgs e)
        {
            // The flags are set before base.OnValueChanged raises ValueChanged. A handler such as
            // the grid's UpDownValueChanged then sees a dirty cell it can commit.
            EditingControlValueChanged = true;
            EditingControlDataGridView?.NotifyCurrentCellDirty(true);
            base.OnValueChanged(e);
        }
    }
}

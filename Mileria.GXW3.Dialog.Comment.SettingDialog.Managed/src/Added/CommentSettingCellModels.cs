// The three cell types of the multi-comment setting grid (MultiSettingGridControl registers them
// under "RowSelectShowComment", "RowEnableComment" and "RowEditComment"); not in the first commit.
// The show column is one choice per grid: its checked row holds 0, every other row -1 (the grid's
// OnCurrentCellChanging clears the old one). The enable column is a check box holding "1" or "0".
// The title column is a text box whose pending input-method text is confirmed before validation.
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace Mileria.GXW3.Dialog.Comment.SettingDialog.Managed
{
    internal class RowSelectShowCommentModel : GridStaticCellModel
    {
        public RowSelectShowCommentModel(GridModel grid) : base(grid) { }
        public override GridCellRendererBase CreateRenderer(GridControlBase control) => new RowCheckCommentRenderer(control, this, "0", -1, true);
    }

    internal class RowEnableCommentModel : GridStaticCellModel
    {
        public RowEnableCommentModel(GridModel grid) : base(grid) { }
        public override GridCellRendererBase CreateRenderer(GridControlBase control) => new RowCheckCommentRenderer(control, this, "1", "0", false);
    }

    /// <summary>Draws a check box for the cell and sets it on a click; a choice cell is set only, never cleared.</summary>
    internal class RowCheckCommentRenderer : GridStaticCellRenderer
    {
        private readonly string m_checkedText;
        private readonly object m_checkedValue;
        private readonly object m_uncheckedValue;
        private readonly bool m_choice;

        public RowCheckCommentRenderer(GridControlBase grid, GridCellModelBase model, string checkedText, object uncheckedValue, bool choice)
            : base(grid, model)
        {
            m_checkedText = checkedText;
            m_checkedValue = choice ? (object)0 : checkedText;
            m_uncheckedValue = uncheckedValue;
            m_choice = choice;
        }

        protected override void OnDraw(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {
            bool check = m_checkedText == Convert.ToString(style.CellValue);
            Rectangle box = new Rectangle(clientRectangle.X + (clientRectangle.Width - 13) / 2, clientRectangle.Y + (clientRectangle.Height - 13) / 2, 13, 13);
            if (m_choice)
            {
                RadioButtonRenderer.DrawRadioButton(g, box.Location, check ? System.Windows.Forms.VisualStyles.RadioButtonState.CheckedNormal : System.Windows.Forms.VisualStyles.RadioButtonState.UncheckedNormal);
            }
            else
            {
                CheckBoxRenderer.DrawCheckBox(g, box.Location, check ? System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
            }
        }

        protected override void OnMouseDown(int rowIndex, int colIndex, MouseEventArgs e)
        {
            GridControl grid = (GridControl)Grid;
            if (!CurrentCell.MoveTo(rowIndex, colIndex) || !NotifyCurrentCellChanging())
            {
                return;
            }
            bool check = m_checkedText == Convert.ToString(grid[rowIndex, colIndex].CellValue);
            grid[rowIndex, colIndex].CellValue = m_choice || !check ? m_checkedValue : m_uncheckedValue;
            grid.Invalidate();
        }
    }

    internal class RowEditCommentModel : GridTextBoxCellModel
    {
        public RowEditCommentModel(GridModel grid) : base(grid) { }
        public override GridCellRendererBase CreateRenderer(GridControlBase control) => new RowEditCommentRenderer(control, this);
    }

    internal class RowEditCommentRenderer : GridTextBoxCellRenderer
    {
        private const int GCS_COMPSTR = 0x0008;
        private const int NI_COMPOSITIONSTR = 0x0015;
        private const int CPS_CANCEL = 0x0004;

        public RowEditCommentRenderer(GridControlBase grid, GridCellModelBase cellModel) : base(grid, cellModel) { }

        /// <summary>Puts the input method's pending composition into the edited text and cancels it there.</summary>
        public void ConfirmCompositionString()
        {
            if (!IsEditing)
            {
                return;
            }
            IntPtr imc;
            try
            {
                imc = NativeMethods.ImmGetContext(TextBox.Handle);
            }
            catch (DllNotFoundException)
            {
                // No input method on this system: nothing can be pending.
                return;
            }
            int length = ImmGetCompositionString(imc, GCS_COMPSTR, null, 0);
            if (0 < length)
            {
                StringBuilder str = new StringBuilder(length / 2);
                length = ImmGetCompositionString(imc, GCS_COMPSTR, str, length) / 2;
                string value = str.ToString();
                TextBox.SelectedText = value.Length > length ? value.Substring(0, length) : value;
                ImmNotifyIME(imc, NI_COMPOSITIONSTR, CPS_CANCEL, 0);
            }
            NativeMethods.ImmReleaseContext(TextBox.Handle, imc);
        }

        [DllImport("imm32.dll", CharSet = CharSet.Unicode)]
        private static extern int ImmGetCompositionString(IntPtr hIMC, int dwIndex, StringBuilder lpBuf, int dwBufLen);

        [DllImport("imm32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool ImmNotifyIME(IntPtr hIMC, int dwAction, int dwIndex, int dwValue);
    }
}

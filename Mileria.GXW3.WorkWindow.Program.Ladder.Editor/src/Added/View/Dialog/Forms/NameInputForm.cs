// Written from its callers (DialogController opens it for the rename command of a function block cell).
using System;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
    /// <summary>
    /// Renames the instance of the function block at the edited cell: the new name is checked
    /// as an FB instance name of the block's definition, then set through the processor (one
    /// undoable edit).
    /// </summary>
    internal class NameInputForm : CircuitEditBase
    {
        /// <summary>
        /// The controls are built in their field initialisers, which run before the constructor
        /// body, so the body can lay them out at once.
        /// </summary>
        private readonly TextBox m_nameTextBox = new TextBox();
        private readonly Button m_okButton = new Button();
        private readonly Button m_cancelButton = new Button();

        internal NameInputForm(FollowCellDialogParam param)
            : base(param)
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 64);
            m_nameTextBox.SetBounds(8, 8, 284, 20);
            m_okButton.SetBounds(136, 34, 75, 23);
            m_okButton.Text = "OK";
            m_okButton.Click += OnOkButtonClick;
            m_cancelButton.SetBounds(217, 34, 75, 23);
            m_cancelButton.Text = "Cancel";
            // Setting the button's DialogResult is all Cancel needs: a click closes a modal form
            // with Cancel without a handler, and m_result is not written on this path.
            m_cancelButton.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { m_nameTextBox, m_okButton, m_cancelButton });
            AcceptButton = m_okButton;
            CancelButton = m_cancelButton;

            // The as cast gives null when the lookup does not yield a FunctionBlockCompositeGrid;
            // the title and the box then stay empty, though the form still opens.
            FunctionBlockCompositeGrid grid = GetFunctionBlockGrid();
            if (grid != null)
            {
                Text = DefineName(grid);
                // A block with no instance starts with an empty box; SelectAll makes the first
                // keystroke replace the current name.
                m_nameTextBox.Text = grid.FunctionBlock.Instance == null ? string.Empty : grid.FunctionBlock.Instance.ToString();
                m_nameTextBox.SelectAll();
            }
        }

        private FunctionBlockCompositeGrid GetFunctionBlockGrid()
        {
            // The block is looked up afresh on every call instead of being kept, so the OK handler
            // checks against the block as it is at click time.
            return m_param.ViewModel.LadderModel.GetLadderBlock(m_param.BlockID) as FunctionBlockCompositeGrid;
        }

        private static string DefineName(FunctionBlockCompositeGrid grid)
        {
            // Without a definition the name is empty, and that empty string serves as both the
            // title and the definition name handed to the check.
            return grid.FunctionBlock.FunctionBlockDef == null ? string.Empty : grid.FunctionBlock.FunctionBlockDef.DataName;
        }

        private void OnOkButtonClick(object sender, EventArgs e)
        {
            try
            {
                FunctionBlockCompositeGrid grid = GetFunctionBlockGrid();
                string name = m_nameTextBox.Text.Trim();
                // The grid test comes first, so DefineName is never reached with a null grid;
                // either failure keeps the dialog open with focus on the box.
                if (grid == null || !CheckFBInstanceName(name, DefineName(grid)))
                {
                    m_nameTextBox.Focus();
                    return;
                }
                // The text becomes an FB-typed Variable, the processor then changes the name of
                // the block at BlockID and CellPos, and only after that is OK recorded.
                Variable label = m_param.PlatformAdapter.UserStringToVariable(name, VariableType.FB);
                m_param.Processor.ChangeFBInstanceName(m_param.BlockID, m_param.CellPos, label, m_param.ViewOriginator);
                m_result.Result = DialogResult.OK;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (System.Exception ex)
            {
                // Any exception, from the check, the conversion or the change itself, is shown and
                // the dialog stays open with no result recorded.
                ShowMessage(ex);
            }
        }
    }
}

// Written from its callers (DialogController opens it for the expert (list-style) circuit input and registers its input for completion).
using System;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Checker;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Checker.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
    /// <summary>
    /// The circuit input dialog: one line of text (an instruction with its operands, a statement,
    /// a comment ...) that ExpertEditChecker parses and the base class enters at the edited cell.
    /// </summary>
    internal class ExpertEditForm : CircuitEditBase
    {
        protected readonly ExpertEditTextBox m_inputTextBox = new ExpertEditTextBox();
        private readonly Button m_okButton = new Button();
        private readonly Button m_cancelButton = new Button();
        private readonly AutoCompleteStringCollection m_history = new AutoCompleteStringCollection();
        private string m_lastEntered = string.Empty;

        internal ExpertEditForm(ExpertDialogParam param)
            : base(param)
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 64);

            m_inputTextBox.SetBounds(8, 8, 344, 20);
            m_inputTextBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            m_inputTextBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
            m_inputTextBox.AutoCompleteCustomSource = m_history;

            m_okButton.SetBounds(196, 34, 75, 23);
            m_okButton.Text = "OK";
            m_okButton.Click += OnOkButtonClick;
            m_cancelButton.SetBounds(277, 34, 75, 23);
            m_cancelButton.Text = "Cancel";
            m_cancelButton.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { m_inputTextBox, m_okButton, m_cancelButton });
            AcceptButton = m_okButton;
            CancelButton = m_cancelButton;
            SetInitialText(param);
        }

        /// <summary>The parameter the dialog was opened (or last changed) with.</summary>
        protected ExpertDialogParam ExpertParam
        {
            get { return m_param as ExpertDialogParam; }
        }

        internal override void UpdateParamChange(DialogParamBase param)
        {
            base.UpdateParamChange(param);
            SetInitialText(param as ExpertDialogParam);
        }

        internal override void UpdateParamMove(DialogParamBase param)
        {
            base.UpdateParamMove(param);
            SetInitialText(param as ExpertDialogParam);
        }

        /// <summary>
        /// Adds the line last entered to the completion list, so that it is offered when the
        /// dialog opens again on the next cell.
        /// </summary>
        internal void DoRegistAutoComplete()
        {
            if (!string.IsNullOrEmpty(m_lastEntered) && !m_history.Contains(m_lastEntered))
            {
                m_history.Add(m_lastEntered);
            }
            m_inputTextBox.SelectAll();
            m_inputTextBox.Focus();
        }

        /// <summary>Parses the line and enters it; the dialog stays open on an error.</summary>
        protected virtual void OnOkButtonClick(object sender, EventArgs e)
        {
            try
            {
                string text = m_inputTextBox.Text.Trim();
                ExpertDialogParam param = ExpertParam;
                CommandParam commandParam = new CommandParam(m_param.PlatformAdapter, m_param.ViewModel, m_param.PouID,
                                                             m_param.BlockID, m_param.CellPos, text,
                                                             ViewCommon.CircuitSymbol.NONE,
                                                             param == null ? string.Empty : param.InitString);
                ParserResult result = new ExpertEditChecker(commandParam).Check();
                if (ParserResult.HelpStart == result)
                {
                    OpenManual();
                    return;
                }
                // As the instruction form does: the labels the line names and no one defined are
                // offered for registration (318) before the line is entered; a line without
                // operands names none.
                if (ParserResult.ErrorRet != result && 0 < commandParam.Argument.Count
                    && m_param.PlatformAdapter.LadderOptionAccessor.ShowUndefinedLabelDialogOption)
                {
                    ShowUndefineLabelDialog(commandParam.Instruction, commandParam.Argument, commandParam.varType);
                }
                if (ParserResult.ErrorRet == result || !EntryCircuitElement(result, commandParam))
                {
                    m_inputTextBox.Focus();
                    return;
                }
                m_lastEntered = text;
                m_result.Result = DialogResult.OK;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (System.Exception ex)
            {
                ShowMessage(ex);
            }
        }

        private void SetInitialText(ExpertDialogParam param)
        {
            if (param == null)
            {
                return;
            }
            Text = param.CircuitType.ToString();
            m_inputTextBox.Text = param.InitString ?? string.Empty;
            m_inputTextBox.SelectionStart = m_inputTextBox.Text.Length;
        }
    }
}

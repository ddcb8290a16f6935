// Written from its caller (ContinuePasteForm's batch input button): one increment number for all rows.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
    /// <summary>
    /// Asks for one increment number that the continue paste dialog sets on every row. OK is
    /// taken only for a whole number from MinValue to MaxValue.
    /// </summary>
    internal class ContinuePasteIncNumBatchInputDlg : Form
    {
        private readonly TextBox m_numberTextBox = new TextBox();
        private readonly Button m_okButton = new Button();
        private readonly Button m_cancelButton = new Button();

        internal ContinuePasteIncNumBatchInputDlg(long initialNumber)
        {
            MinValue = long.MinValue;
            MaxValue = long.MaxValue;
            InputNumber = initialNumber;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(220, 64);
            m_numberTextBox.SetBounds(8, 8, 204, 20);
            m_numberTextBox.Text = initialNumber.ToString(CultureInfo.InvariantCulture);
            m_okButton.SetBounds(56, 34, 75, 23);
            m_okButton.Text = "OK";
            m_okButton.Click += OnOkButtonClick;
            m_cancelButton.SetBounds(137, 34, 75, 23);
            m_cancelButton.Text = "Cancel";
            m_cancelButton.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { m_numberTextBox, m_okButton, m_cancelButton });
            AcceptButton = m_okButton;
            CancelButton = m_cancelButton;
        }

        /// <summary>The smallest number taken.</summary>
        internal long MinValue { get; set; }

        /// <summary>The largest number taken.</summary>
        internal long MaxValue { get; set; }

        /// <summary>The number entered (the initial one until OK).</summary>
        internal long InputNumber { get; private set; }

        private void OnOkButtonClick(object sender, EventArgs e)
        {
            long number;
            if (!long.TryParse(m_numberTextBox.Text.Trim(), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out number)
                || number < MinValue || number > MaxValue)
            {
                m_numberTextBox.Focus();
                m_numberTextBox.SelectAll();
                return;
            }
            InputNumber = number;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

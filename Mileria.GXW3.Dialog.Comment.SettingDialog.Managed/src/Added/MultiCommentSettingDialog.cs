// The multi-comment setting dialog that MultiSettingGridControl is the grid of and that 276's
// MultiCommentSettingDialogProxy opens (the network label editor's "MultiCommentSetting" command asks
// the dialog provider for IMultiCommentSettingDialog); not in the first commit. It shows the
// project's comment sets (which one is shown, which are enabled, their titles) and the switch that
// turns multiple comments on; OK writes them back to the project, Cancel leaves it as it was.
using System;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Dialog.Comment.SettingDialog.Managed
{
    public class MultiCommentSettingDialog : IMultiCommentSettingDialog, IDisposable
    {
        private MultiCommentSettingForm m_dlg;
        private readonly bool m_initialized;

        public MultiCommentSettingDialog()
        {
            m_dlg = new MultiCommentSettingForm();
            m_initialized = m_dlg.InitializeSetting(new DataAdapter());
        }

        /// <summary>Shows the dialog modally; Cancel at once when the project holds no comment setting.</summary>
        public virtual DialogResult DoModal() => m_initialized ? m_dlg.ShowDialog() : DialogResult.Cancel;

        /// <summary>The dialog is modal only.</summary>
        public virtual bool DoModeless(IntPtr Parent) => false;

        public void Dispose()
        {
            if (m_dlg != null)
            {
                m_dlg.Dispose();
                m_dlg = null;
            }
        }
    }

    public class MultiCommentSettingForm : Form
    {
        private readonly CheckBox m_showCommentCheckBox = new CheckBox();
        private readonly Button m_okButton = new Button();
        private readonly Button m_cancelButton = new Button();

        public MultiCommentSettingForm()
        {
            Grid = new MultiSettingGridControl();
            Text = "Multiple Comment Setting";
            ClientSize = new System.Drawing.Size(460, 300);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            m_showCommentCheckBox.Text = "Use multiple comments";
            m_showCommentCheckBox.SetBounds(12, 10, 300, 22);
            Grid.SetBounds(12, 38, 436, 214);
            Grid.ColCount = (int)MultiSettingGridControl.ColTypeIndex.CommentTitle;
            Grid.ColWidths[(int)MultiSettingGridControl.ColTypeIndex.CommentTitle] = 250;
            m_okButton.Text = "OK";
            m_okButton.SetBounds(292, 262, 75, 26);
            m_okButton.Click += OkButton_Click;
            m_cancelButton.Text = "Cancel";
            m_cancelButton.SetBounds(373, 262, 75, 26);
            m_cancelButton.DialogResult = DialogResult.Cancel;
            AcceptButton = m_okButton;
            CancelButton = m_cancelButton;
            Controls.AddRange(new Control[] { m_showCommentCheckBox, Grid, m_okButton, m_cancelButton });
        }

        public MultiSettingGridControl Grid { get; }

        /// <summary>Fills the grid and the switch from the project; false when it holds no comment setting.</summary>
        public bool InitializeSetting(IDataAdapter dataAdapter)
        {
            MultiCommentInfo settings;
            if (!Grid.InitializeSetting(dataAdapter) || !dataAdapter.GetMulticommentSettings(out settings))
            {
                return false;
            }
            m_showCommentCheckBox.Checked = settings.Enabled;
            return true;
        }

        /// <summary>Ends the title being edited (a duplicate or empty title keeps the dialog open), then saves.</summary>
        public void OkButton_Click(object sender, EventArgs e)
        {
            if (!Grid.CurrentCell.EndEdit())
            {
                return;
            }
            Grid.SaveMulticommentSetting(m_showCommentCheckBox.Checked);
            DialogResult = DialogResult.OK;
        }
    }
}

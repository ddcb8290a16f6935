// Written from its callers (the paste operators that place an FB, a unit FB or a library FB) and
// the FB instance parameter and checks it works on (FBInstanceDialogParam, CircuitEditBase.CheckFBInstanceName).
using System;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
using Types = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using Label = System.Windows.Forms.Label;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
    /// <summary>
    /// FBインスタンス編集フォームクラス
    /// Asks for the instance name of the FB being placed and for the label it is registered to:
    /// entry 0 of the list is the POU's local labels, entry N the N-th global label of
    /// FBInstanceDialogParam.GlobalLabelName, so the chosen entry is the param's 1-based LabelIndex.
    /// On OK the name, scope, index and "add to last row" choice are written back to the param.
    /// </summary>
    internal class FBInstanceEditForm : CircuitEditBase
    {
        /// <summary>ラベル名の書式</summary>
        private const string LABELNAMEBASE = "({0})";

        /// <summary>
        /// The same object the base constructor receives; the form reads the name, label index and
        /// last-row flag from it when built and writes the user's choices back only on an accepted
        /// OK, so after Cancel or a rejected name it keeps its old values.
        /// </summary>
        private readonly FBInstanceDialogParam m_fbParam;

        /// <summary>
        /// These controls are null until InitializeComponent creates them, so nothing may touch
        /// them before that call.
        /// </summary>
        private Label m_instanceNameLabel;
        private TextBox m_instanceNameTextBox;
        private Label m_labelDataLabel;
        private ComboBox m_labelDataComboBox;
        private CheckBox m_addToLastRowCheckBox;
        private Button m_okButton;
        private Button m_cancelButton;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="param">FBインスタンス編集用パラメータ</param>
        internal FBInstanceEditForm(FBInstanceDialogParam param)
            : base(param)
        {
            m_fbParam = param;
            // InitializeComponent must run first: the two calls after it set Text, Items and
            // SelectedIndex on the controls it creates and would throw NullReferenceException on
            // still-null fields.
            InitializeComponent();
            InitializeSettingResource();
            InitializeData();
        }

        /// <summary>
        /// 表示言語リソース初期化
        /// </summary>
        private void InitializeSettingResource()
        {
            // Every caption, the title included, is looked up by string ID through the resource
            // controller, so the form holds no display text of its own.
            Text = m_resourceController.GetString(GXW3StringID.IDP_ST_TITLE_FB_INSTANCE_NAME);
            m_instanceNameLabel.Text = m_resourceController.GetString(GXW3StringID.DIALOG_LABEL_TEXT_ID_UNDEFINED_LABEL_NAME);
            m_labelDataLabel.Text = m_resourceController.GetString(GXW3StringID.DIALOG_LABEL_TEXT_ID_UNDEFINED_LABEL_PAIR_DATA_NAME);
            m_addToLastRowCheckBox.Text = m_resourceController.GetString(GXW3StringID.DIALOG_CHECKBOX_TEXT_ID_ADD_LABEL_LAST_ROW);
            m_okButton.Text = m_resourceController.GetString(GXW3StringID.DIALOG_OK_BUTTON_TEXT);
            m_cancelButton.Text = m_resourceController.GetString(GXW3StringID.DIALOG_CANCEL_BUTTON_TEXT);
        }

        /// <summary>
        /// 表示データ初期化
        /// </summary>
        private void InitializeData()
        {
            // A null FBInstanceName shows as an empty box instead of failing.
            m_instanceNameTextBox.Text = m_fbParam.FBInstanceName ?? string.Empty;

            // The local entry is added first and always, so the list is never empty and index 0 is
            // always valid; a null LocalLabelName formats as "()" because string.Format writes
            // null as empty, and a name such as Main gives the local prefix followed by "(Main)".
            m_labelDataComboBox.Items.Add(m_resourceController.GetString(GXW3StringID.DIALOG_SENTENCE_TEXT_ID_UNDEFINED_LABEL_LABEL_EDITOR)
                                          + string.Format(LABELNAMEBASE, m_fbParam.LocalLabelName));
            // With a null GlobalLabelName the list holds only the local entry, so only index 0 can
            // be chosen.
            if (null != m_fbParam.GlobalLabelName)
            {
                // Item1 is compared with the label type constants to pick the prefix and Item2 is
                // the name shown; entries keep the list's order, so the global at list position i
                // lands at combo index i + 1.
                foreach (Tuple<uint, string> globalLabel in m_fbParam.GlobalLabelName)
                {
                    // Any type other than the two safety kinds keeps the plain global prefix.
                    GXW3StringID prefix = GXW3StringID.DIALOG_SENTENCE_TEXT_ID_UNDEFINED_LABEL_GLOBAL_LABEL;
                    if (Types.SafetyGlobalLabel == globalLabel.Item1)
                    {
                        prefix = GXW3StringID.DIALOG_SENTENCE_TEXT_ID_UNDEFINED_LABEL_SAFETY_GLOBAL_LABEL;
                    }
                    else if (Types.SafetyCommonGlobalLabel == globalLabel.Item1)
                    {
                        prefix = GXW3StringID.DIALOG_SENTENCE_TEXT_ID_UNDEFINED_LABEL_SAFETY_COMMON_GLOBAL_LABEL;
                    }
                    m_labelDataComboBox.Items.Add(m_resourceController.GetString(prefix) + string.Format(LABELNAMEBASE, globalLabel.Item2));
                }
            }

            // An index outside the list (none preselected) starts on the local labels.
            int index = m_fbParam.LabelIndex;
            // In a DropDownList combo, assigning an index below -1 or at or past Count throws
            // ArgumentOutOfRangeException, hence the check; with the local entry and two globals
            // Count is 3, so LabelIndex 2 selects the second global while 3 or -1 fall back to 0.
            m_labelDataComboBox.SelectedIndex = (0 <= index && index < m_labelDataComboBox.Items.Count) ? index : 0;
            m_addToLastRowCheckBox.Checked = m_fbParam.IsAddedToLastRow;
        }

        /// <summary>
        /// OKボタン押下イベントハンドラ
        /// The name is checked against the definition before anything is written back; a rejected
        /// name shows its message and keeps the dialog open.
        /// </summary>
        private void m_okButton_Click(object sender, EventArgs e)
        {
            // Leading and trailing blanks are dropped before the check, and the trimmed text is
            // what gets stored: "  FB1 " is checked and saved as "FB1".
            string instanceName = m_instanceNameTextBox.Text.Trim();
            // The shown code always leaves an entry selected and a DropDownList only lets the user
            // pick another item, so this is 0 or more here.
            int labelIndex = m_labelDataComboBox.SelectedIndex;
            // Any positive index, plain or safety global, gives Global scope; which global list
            // was chosen travels in LabelIndex, and only index 0 gives Local.
            LabelScope scope = (0 < labelIndex) ? LabelScope.Global : LabelScope.Local;
            try
            {
                // A false result returns before any write, leaving the param as it was and the
                // dialog open.
                if (!CheckFBInstanceName(instanceName, m_fbParam.FBDefineName, scope))
                {
                    m_instanceNameTextBox.Focus();
                    return;
                }
            }
            catch (LDApplicationException exception)
            {
                // Only LDApplicationException is caught here; any other exception leaves the click
                // handler uncaught.
                ShowMessage(exception);
                m_instanceNameTextBox.Focus();
                return;
            }

            m_fbParam.FBInstanceName = instanceName;
            m_fbParam.LabelReferences = scope;
            // This equals labelIndex for any real entry; only a SelectedIndex of -1 would be
            // stored as 0.
            m_fbParam.LabelIndex = (0 < labelIndex) ? labelIndex : 0;
            m_fbParam.IsAddedToLastRow = m_addToLastRowCheckBox.Checked;

            // The outcome goes both to the base's result object and to the form's DialogResult, so
            // a caller reading either sees OK.
            m_result.Result = DialogResult.OK;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// キャンセルボタン押下イベントハンドラ
        /// </summary>
        private void m_cancelButton_Click(object sender, EventArgs e)
        {
            // Cancel writes nothing to the param, so its name, scope, index and last-row flag stay
            // as the caller set them.
            m_result.Result = DialogResult.Cancel;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Builds the fixed-size layout with tab order name box, label list, check box, OK, Cancel;
        /// AcceptButton makes Enter raise OK's click and so run the name check, and CancelButton
        /// makes Escape raise Cancel's click.
        /// </summary>
        private void InitializeComponent()
        {
            m_instanceNameLabel = new Label();
            m_instanceNameTextBox = new TextBox();
            m_labelDataLabel = new Label();
            m_labelDataComboBox = new ComboBox();
            m_addToLastRowCheckBox = new CheckBox();
            m_okButton = new Button();
            m_cancelButton = new Button();
            SuspendLayout();

            m_instanceNameLabel.AutoSize = true;
            m_instanceNameLabel.Location = new Point(12, 15);
            m_instanceNameLabel.Name = "m_instanceNameLabel";

            m_instanceNameTextBox.Location = new Point(130, 12);
            m_instanceNameTextBox.Name = "m_instanceNameTextBox";
            m_instanceNameTextBox.Size = new Size(262, 20);
            m_instanceNameTextBox.TabIndex = 0;

            m_labelDataLabel.AutoSize = true;
            m_labelDataLabel.Location = new Point(12, 45);
            m_labelDataLabel.Name = "m_labelDataLabel";

            m_labelDataComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            m_labelDataComboBox.Location = new Point(130, 42);
            m_labelDataComboBox.Name = "m_labelDataComboBox";
            m_labelDataComboBox.Size = new Size(262, 21);
            m_labelDataComboBox.TabIndex = 1;

            m_addToLastRowCheckBox.AutoSize = true;
            m_addToLastRowCheckBox.Location = new Point(130, 74);
            m_addToLastRowCheckBox.Name = "m_addToLastRowCheckBox";
            m_addToLastRowCheckBox.TabIndex = 2;

            m_okButton.Location = new Point(236, 104);
            m_okButton.Name = "m_okButton";
            m_okButton.Size = new Size(75, 23);
            m_okButton.TabIndex = 3;
            m_okButton.Click += new EventHandler(m_okButton_Click);

            m_cancelButton.Location = new Point(317, 104);
            m_cancelButton.Name = "m_cancelButton";
            m_cancelButton.Size = new Size(75, 23);
            m_cancelButton.TabIndex = 4;
            m_cancelButton.Click += new EventHandler(m_cancelButton_Click);

            AcceptButton = m_okButton;
            CancelButton = m_cancelButton;
            ClientSize = new Size(404, 139);
            Controls.Add(m_instanceNameLabel);
            Controls.Add(m_instanceNameTextBox);
            Controls.Add(m_labelDataLabel);
            Controls.Add(m_labelDataComboBox);
            Controls.Add(m_addToLastRowCheckBox);
            Controls.Add(m_okButton);
            Controls.Add(m_cancelButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FBInstanceEditForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

/*
 * Shows a dialog where the user enters how many NOP steps to insert into a ladder program. The
 * constructor computes the largest allowed count once and puts it in a disabled box. The count is
 * the max step size minus the program's step number, reduced by 2 when the hardware does not
 * report ladder Itr support, and clamped at zero. Each edit of the input box re-parses the entry
 * through GetInputNopCount and enables or disables OK by comparing it against that stored cap. The
 * OK handler parses the entry again, passes it to m_commonControl.AddNOPCount, and then closes the
 * form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Checker.Command;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
    /// <summary>
    /// NOP挿入フォームクラス
    /// </summary>
    internal class NopInsertForm : CircuitEditBase
    {
        #region メンバ変数
        /// <summary>NOPの最大挿入個数</summary>
        private long m_maxNopSize;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="param">NOP挿入フォーム生成用パラメータ</param>
        public NopInsertForm(DialogParamBase param)
            : base(param)
        {
            // InitializeSettingResource runs after InitializeComponent because it writes to
            // controls that InitializeComponent creates.
            InitializeComponent();
            InitializeSettingResource();

            // A new ServiceProvider supplies the hardware info provider. Its support flag decides
            // whether the step number is reduced by 2.
            IHWInfoProvider prv;
            ServiceProvider p = new ServiceProvider();
            p.ProvideService<IHWInfoProvider>(out prv);
            // ラダーItr対応フラグ
            int supportLadderItrFlag = prv.GetSupportInfo(
                (ulong)HWAttribute.File.Plc,
                (ulong)HWAttribute.Plc.LadderItr);

            //挿入可能個数算出
            int maxStepSize = m_commonControl.GetMaxStepSize();
            // The step count is read for the program identified by m_param.PouID, through the
            // platform adapter.
            int stepNumber = m_commonControl.Param.PlatformAdapter.GetPOUStepNo(m_param.PouID);
            // ラダーItr対応していない場合は-2
            if (1 != supportLadderItrFlag)
            {
                // This adjustment comes before the clamp below, so a step number under 2 still
                // ends at 0.
                stepNumber = stepNumber - 2;
            }

            //Remarkが多いとステップ数が負の値になってしまう事があるので0を代入
            if (0 > stepNumber)
            {
                stepNumber = 0;
            }

            int nopCount = m_param.ViewModel.LadderModel.GetNOPCount();

            // The NOP count cancels out, so the cap is maxStepSize - stepNumber. For example,
            // maxStepSize 8000, stepNumber 1200 and nopCount 50 give 7950 - 1150 = 6800.
            m_maxNopSize = (maxStepSize - nopCount);
            m_maxNopSize = m_maxNopSize - (stepNumber - nopCount);

            // The displayed cap is never negative. A full program shows 0 here.
            if (0 > m_maxNopSize)
            {
                m_maxNopSize = 0;
            }

            // The cap is computed only here. The TextChanged handler compares each entry against
            // this fixed value, even if the program changes while the dialog is open.
            m_nopMaxCountTextBox.Text = m_maxNopSize.ToString();
        }
        #endregion

        #region 表示言語リソース初期化
        /// <summary>
        /// 表示言語リソース初期化
        /// </summary>
        private void InitializeSettingResource()
        {
            // The designer leaves every label's Text empty, so these captions appear only because
            // the constructor calls this method after InitializeComponent.
            m_insertNopCountLabel.Text = m_resourceController.GetString(GXW3StringID.WORKWINDOW_PROGRAM_LADDER_EDITOR_VIEW_DIALOG_CIRCUITNOPINSERTFORM_INSERTNOPCOUNT_LABEL);
            m_insertMaxNopCountLabel.Text = m_resourceController.GetString(GXW3StringID.WORKWINDOW_PROGRAM_LADDER_EDITOR_VIEW_DIALOG_CIRCUITNOPINSERTFORM_INSERTMAXNOPCOUNT_LABEL);
            m_okButton.Text = m_resourceController.GetString(GXW3StringID.WORKWINDOW_PROGRAM_LADDER_EDITOR_VIEW_DIALOG_CIRCUITNOPINSERTFORM_OK_BUTTON);
            m_cancelButton.Text = m_resourceController.GetString(GXW3StringID.WORKWINDOW_PROGRAM_LADDER_EDITOR_VIEW_DIALOG_CIRCUITNOPINSERTFORM_CANCEL_BUTTON);
            m_noticeLabel.Text = m_resourceController.GetString(GXW3StringID.WORKWINDOW_PROGRAM_LADDER_EDITOR_VIEW_DIALOG_CIRCUITNOPINSERTFORM_NOPTITLE);
            m_noticeDetailLabel.Text = m_resourceController.GetString(GXW3StringID.WORKWINDOW_PROGRAM_LADDER_EDITOR_VIEW_DIALOG_CIRCUITNOPINSERTFORM_NOPTEXT);
            // The form title also comes from the string table, using the ID shown.
            this.Text = m_resourceController.GetString(GXW3StringID.WORKWINDOW_PROGRAM_LADDER_EDITOR_VIEW_DIALOG_CIRCUITNOPINSERTFORM_INSERTCOUNT_BUTTON);
        }
        #endregion

        #region イベントハンドラ

        /// <summary>
        /// 入力ボックスの変更イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベントデータ</param>
        private void m_inputNopCountTextBox_TextChanged(object sender, EventArgs e)
        {
            // Empty text always disables OK.
            string inputText = m_inputNopCountTextBox.Text;
            // MaxLength 11 keeps an entry of up to 11 digits within long range. Large digit
            // strings therefore parse, and the cap comparison decides them.
            if (0 < inputText.Length)
            {
                // OK is enabled only when the parsed count is nonzero and does not exceed
                // m_maxNopSize.
                if (m_maxNopSize >= GetInputNopCount() &&
                    GetInputNopCount() != 0)
                {
                    m_okButton.Enabled = true;
                }
                else
                {
                    m_okButton.Enabled = false;
                }
            }
            else
            {
                m_okButton.Enabled = false;
            }
        }

        /// <summary>
        /// OKボタン押下イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベントデータ</param>
        private void m_okButton_Click(object sender, EventArgs e)
        {
            // m_okButton has DialogResult.OK in the designer, so a modal caller receives OK even
            // when the catch below runs.
            try
            {
                // The text is parsed again here, not taken from the value used by the TextChanged
                // check.
                long inputNumber = GetInputNopCount();
                // With the -1 sentinel nothing is added. The dialog still closes below.
                if (-1 != inputNumber)
                {
                    // This form edits no ladder data itself. The insertion is delegated to
                    // m_commonControl with the parsed count.
                    m_commonControl.AddNOPCount((int)inputNumber);
                }
            }
            catch (System.Exception)
            {
                // Any exception from parsing or from AddNOPCount ends up here. The user sees only
                // a generic system error with an asterisk icon.
                MessageBox.Show(m_resourceController.GetString(GXW3StringID.WORK_WINDOW_COMMON_SYSTEMERROR), m_resourceController.GetString(GXW3StringID.WORK_WINDOW_COMMON_ERROR), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }

            // The dialog closes whether the insertion succeeded, failed with the message above, or
            // was skipped.
            Close();
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 入力値取得メソッド
        /// </summary>
        /// <returns>入力値</returns>
        private long GetInputNopCount()
        {
            // TryParse overwrites this initial 0 on both success and failure, so the 0 is never
            // returned as is.
            long inputNumber = 0;
            // Text that does not parse as a long, such as empty text, yields the -1 sentinel.
            if (!long.TryParse(m_inputNopCountTextBox.Text, out inputNumber))
            {
                inputNumber = -1;
            }

            return inputNumber;
        }
        #endregion

        #region デザイナ生成コード
        /// <summary>必要なデザイナ変数</summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label m_insertNopCountLabel;
        private System.Windows.Forms.Label m_insertMaxNopCountLabel;
        /// <summary>
        /// This is the count entry box. Its TextChanged handler keeps m_okButton's Enabled state in
        /// step with the parsed value.
        /// </summary>
        private Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.OnlyNumbersTextBox m_inputNopCountTextBox;
        /// <summary>
        /// This box shows m_maxNopSize. The designer disables it and removes it from the tab order,
        /// so the user cannot edit it.
        /// </summary>
        private System.Windows.Forms.TextBox m_nopMaxCountTextBox;
        /// <summary>
        /// This button is the form's AcceptButton, so Enter triggers it, but only while the
        /// TextChanged handler has enabled it.
        /// </summary>
        private System.Windows.Forms.Button m_okButton;
        /// <summary>
        /// This button is the form's CancelButton with DialogResult.Cancel, so Escape closes the
        /// dialog without calling AddNOPCount.
        /// </summary>
        private System.Windows.Forms.Button m_cancelButton;
        private System.Windows.Forms.Label m_noticeLabel;
        private System.Windows.Forms.Label m_noticeDetailLabel;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null here. Only the base
            // disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            this.m_insertNopCountLabel = new System.Windows.Forms.Label();
            this.m_insertMaxNopCountLabel = new System.Windows.Forms.Label();
            this.m_inputNopCountTextBox = new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.OnlyNumbersTextBox();
            this.m_nopMaxCountTextBox = new System.Windows.Forms.TextBox();
            this.m_okButton = new System.Windows.Forms.Button();
            this.m_cancelButton = new System.Windows.Forms.Button();
            this.m_noticeLabel = new System.Windows.Forms.Label();
            this.m_noticeDetailLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_insertNopCountLabel
            // 
            this.m_insertNopCountLabel.AutoSize = true;
            this.m_insertNopCountLabel.Location = new System.Drawing.Point(14, 24);
            this.m_insertNopCountLabel.Name = "m_insertNopCountLabel";
            this.m_insertNopCountLabel.Size = new System.Drawing.Size(75, 12);
            this.m_insertNopCountLabel.TabIndex = 1;
            this.m_insertNopCountLabel.Text = "";
            // 
            // m_insertMaxNopCountLabel
            // 
            this.m_insertMaxNopCountLabel.AutoSize = true;
            this.m_insertMaxNopCountLabel.Location = new System.Drawing.Point(14, 53);
            this.m_insertMaxNopCountLabel.Name = "m_insertMaxNopCountLabel";
            this.m_insertMaxNopCountLabel.Size = new System.Drawing.Size(122, 12);
            this.m_insertMaxNopCountLabel.TabIndex = 2;
            this.m_insertMaxNopCountLabel.Text = "";
            // 
            // m_inputNopCountTextBox
            // 
            this.m_inputNopCountTextBox.Location = new System.Drawing.Point(253, 19);
            this.m_inputNopCountTextBox.MaxLength = 11;
            this.m_inputNopCountTextBox.Name = "m_inputNopCountTextBox";
            this.m_inputNopCountTextBox.Size = new System.Drawing.Size(75, 25);
            this.m_inputNopCountTextBox.TabIndex = 3;
            this.m_inputNopCountTextBox.TextChanged += new System.EventHandler(this.m_inputNopCountTextBox_TextChanged);
            // 
            // m_nopMaxCountTextBox
            // 
            this.m_nopMaxCountTextBox.Enabled = false;
            this.m_nopMaxCountTextBox.Location = new System.Drawing.Point(253, 50);
            this.m_nopMaxCountTextBox.Name = "m_nopMaxCountTextBox";
            this.m_nopMaxCountTextBox.Size = new System.Drawing.Size(75, 25);
            this.m_nopMaxCountTextBox.TabIndex = 4;
            this.m_nopMaxCountTextBox.TabStop = false;
            // 
            // m_okButton
            // 
            this.m_okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_okButton.Enabled = false;
            this.m_okButton.Location = new System.Drawing.Point(401, 19);
            this.m_okButton.Name = "m_okButton";
            this.m_okButton.Size = new System.Drawing.Size(75, 25);
            this.m_okButton.TabIndex = 5;
            this.m_okButton.Text = "";
            this.m_okButton.UseVisualStyleBackColor = true;
            this.m_okButton.Click += new System.EventHandler(this.m_okButton_Click);
            // 
            // m_cancelButton
            // 
            this.m_cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cancelButton.Location = new System.Drawing.Point(401, 50);
            this.m_cancelButton.Name = "m_cancelButton";
            this.m_cancelButton.Size = new System.Drawing.Size(75, 25);
            this.m_cancelButton.TabIndex = 6;
            this.m_cancelButton.Text = "";
            this.m_cancelButton.UseVisualStyleBackColor = true;
            // 
            // m_noticeLabel
            // 
            this.m_noticeLabel.AutoSize = true;
            this.m_noticeLabel.Location = new System.Drawing.Point(19, 86);
            this.m_noticeLabel.Name = "m_noticeLabel";
            this.m_noticeLabel.Size = new System.Drawing.Size(65, 12);
            this.m_noticeLabel.TabIndex = 7;
            this.m_noticeLabel.Text = "";
            // 
            // m_noticeDetailLabel
            // 
            this.m_noticeDetailLabel.Location = new System.Drawing.Point(19, 114);
            this.m_noticeDetailLabel.Name = "m_noticeDetailLabel";
            this.m_noticeDetailLabel.Size = new System.Drawing.Size(410, 53);
            this.m_noticeDetailLabel.TabIndex = 8;
            this.m_noticeDetailLabel.Text = "";
            // 
            // NopInsertForm
            // 
            this.AcceptButton = this.m_okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_cancelButton;
            this.ClientSize = new System.Drawing.Size(504, 192);
            this.Controls.Add(this.m_noticeDetailLabel);
            this.Controls.Add(this.m_noticeLabel);
            this.Controls.Add(this.m_insertMaxNopCountLabel);
            this.Controls.Add(this.m_insertNopCountLabel);
            this.Controls.Add(this.m_cancelButton);
            this.Controls.Add(this.m_okButton);
            this.Controls.Add(this.m_nopMaxCountTextBox);
            this.Controls.Add(this.m_inputNopCountTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NopInsertForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

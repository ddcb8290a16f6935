/*
 * A modal WinForms dialog for entering an inline ST row count and choosing how widely to apply it.
 * The constructor builds the controls through InitializeComponent and then replaces their fallback
 * captions and the three combo entries with localized strings. The caller must then call
 * InitializeCommon to set the starting value and the inclusive bounds before the dialog is shown.
 * OK parses and range-checks the text, stores the number and the combo index, and closes with Yes;
 * invalid input shows a warning and keeps the dialog open. OnTextChanged trims any text that is
 * longer than MaxLength.
 */
using System.Windows.Forms;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed.ClipboardFormat;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Dialog for the inline ST row count. Read Value and Target only after ShowDialog returns
    /// DialogResult.Yes; after Cancel both stay 0.
    /// </summary>
    public class ISTHeightSettingForm : Form
    {
        /// <summary>
        /// Set only in m_btnYes_Click, from the combo's SelectedIndex, and exposed through Target.
        /// </summary>
        private int m_settingTarget;
        /// <summary>
        /// The accepted row count, written only after the range check in m_btnYes_Click passes.
        /// </summary>
        private int m_Value;
        /// <summary>
        /// Inclusive bounds for the OK check; InitializeCommon is the only place that gives them
        /// non-zero values.
        /// </summary>
        private int m_maxHeight;
        private int m_minHeight;

        /// <summary>
        /// Values must match the combo item order (0, 1, 2), because Target returns the combo
        /// SelectedIndex as is.
        /// </summary>
        internal enum SettingTarget
        {
            SelectedIstEditorOnly = 0,
            CurentLDEditorOnly = 1,
            AllLDEditor = 2
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Configured in InitializeComponent with MaxLength 3 and negatives disallowed, and
        /// OnTextChanged also enforces the length limit, so at most three characters reach the
        /// parse on OK.
        /// </summary>
        private OnlyNumbersTextBox m_text;
        private System.Windows.Forms.Label m_label;
        private System.Windows.Forms.Label m_labelHelp;
        private System.Windows.Forms.Label m_label_TroubleShoot;
        private System.Windows.Forms.Label m_ComboLabel;
        private System.Windows.Forms.ComboBox m_SettingModeCombo;
        private System.Windows.Forms.Button m_btnYes;
        private System.Windows.Forms.Button m_btnNo;
        private System.Windows.Forms.GroupBox m_groupHelp;


        /// <summary>
        /// Initialize a new instance of the <see cref="ISTHeightSettingForm"/> class.
        /// </summary>
        public ISTHeightSettingForm()
        {
            // This must run first, because the localized assignments below overwrite captions and
            // combo items that it creates.
            InitializeComponent();

            //ISTHeightSettingForm
            Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.INF_ISTHEIGHTSETTINGDIALOG_TITLE_TITLE);

            //m_btnYes
            m_btnYes.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.INF_DIALOG_BUTTON_OK);

            //m_btnNo
            m_btnNo.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.INF_DIALOG_BUTTON_CANCEL);

            //m_label
            m_label.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.INF_ISTHEIGHTSETTINGDIALOG_TITLE_SETTING);

            //m_groupHelp
            m_groupHelp.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.INF_DIALOG_TITLE_HELP);

            //m_label_TroubleShoot
            m_label_TroubleShoot.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.INF_ISTHEIGHTSETTINGDIALOG_LODING_ISTHEIGHTTROUBLE);

            //m_ComboLabel
            m_ComboLabel.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.INF_ISTHEIGHTSETTINGDIALOG_LABEL_SETTINGTARGET);
                            
            //m_SettingModeCombo
            m_SettingModeCombo.Items[0] = Singleton<ResourceControllerFactory>.Instance.Create().GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.INF_ISTHEIGHTSETTINGDIALOG_COMBO_SELECTEDIST);
            // Items are replaced by index, so InitializeComponent must already have added exactly
            // three items in enum order.
            m_SettingModeCombo.Items[1] = Singleton<ResourceControllerFactory>.Instance.Create().GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.INF_ISTHEIGHTSETTINGDIALOG_COMBO_LDEDITOR);
            m_SettingModeCombo.Items[2] = Singleton<ResourceControllerFactory>.Instance.Create().GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.INF_ISTHEIGHTSETTINGDIALOG_COMBO_PROJECT);

            // Resetting these means a dialog that is shown without InitializeCommon, or closed by
            // Cancel, reports 0 for both Value and Target.
            m_Value = 0;
            m_maxHeight = 0;
            m_minHeight = 0;

            // 初期化
            m_settingTarget = 0;
        }

        /// <summary>
        /// 値の初期化
        /// </summary>
        /// <param name="value">設定値</param>
        /// <param name="maxHeight">最大値</param>
        /// <param name="minHeight">最小値</param>
        public void InitializeCommon(int value, int maxHeight, int minHeight)
        {
            // minHeight and maxHeight are passed to the localized range format in that order to
            // build the help label.
            m_labelHelp.Text = string.Format(Singleton<ResourceControllerFactory>.Instance.Create().GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.INF_ISTHEIGHTSETTINGDIALOG_LBLHELP_RANGE), minHeight, maxHeight);
            // Only the upper bound is clamped here. A value below minHeight is shown unchanged and
            // is rejected on OK.
            if (maxHeight >= value)
            {
                // For example, with value 5 and maxHeight 30 the box shows "5".
                m_text.Text = value.ToString();
            }
            else
            {
                // For example, with value 40 and maxHeight 30 the box shows "30" instead.
                m_text.Text = maxHeight.ToString();
            }

            // Until this runs both bounds are 0, so OK accepts only 0.
            m_maxHeight = maxHeight;
            m_minHeight = minHeight;
        }

        /// <summary>
        /// OKボタンクリック時の処理.
        /// 正しい数値が入力されていたら、OKで閉じる。しかし、間違って場合は入力をさせるため、メッセージを表示
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントハンドラー情報</param>
        private void m_btnYes_Click(object sender, System.EventArgs e)
        {
            int height = 0;
            // TryParse sets height to 0 on failure. Empty or non-numeric text is therefore
            // accepted only when m_minHeight is 0.
            int.TryParse(m_text.Text, out height);
            // Both bounds are inclusive. With min 1 and max 30, "30" is accepted and "31" is
            // rejected.
            if (m_minHeight <= height && m_maxHeight >= height)
            {
                m_Value = height;
                // The index is stored raw and compared against SettingTarget values.
                m_settingTarget = m_SettingModeCombo.SelectedIndex;
                // This returns Yes rather than OK, so callers must test for Yes.
                DialogResult = System.Windows.Forms.DialogResult.Yes;

                // DialogResult is set before Close so that ShowDialog returns Yes, and the return
                // skips the warning below.
                Close();
                return;
            }

            // Out-of-range input leaves m_Value and m_settingTarget unchanged, and the dialog
            // stays open until a valid number is entered or the user cancels.
            MessageBox.Show(Singleton<ResourceControllerFactory>.Instance.Create().GetString
                (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.WRN_ISTHEIGHTSETTING_INVALIDVALUE)
                , Singleton<ResourceControllerFactory>.Instance.Create().GetString(
                    Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.WRN_DYNAMICDELETELABEL_MESSAGEBOX_TITLE)
                , MessageBoxButtons.OK
                , MessageBoxIcon.Asterisk
                , MessageBoxDefaultButton.Button1);

            //エラー後はフォーカスを当てて、入力させやすいように
            m_text.Focus();
            // Selecting all the text lets the user's next keystroke replace the rejected value.
            m_text.SelectAll();
        }


        /// <summary>
        /// Cancelボタンクリック時の処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントハンドラー情報</param>
        private void m_btnNo_Click(object sender, System.EventArgs e)
        {
            // Nothing is stored on Cancel. Pressing Escape also lands here, because the form's
            // CancelButton is m_btnNo.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }


        /// <summary>
        /// 入力文字数をMaxLengthに制限する処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントハンドラー情報</param>
        private void OnTextChanged(object sender, EventArgs e)
        {
            // A standard TextBox does not limit text assigned in code by MaxLength, so the cut-off
            // happens here. With MaxLength 3, "1234" becomes "123". The reassignment raises
            // TextChanged again, but the length then equals MaxLength, so it stops.
            if (m_text.MaxLength < m_text.TextLength)
            {
                m_text.Text = m_text.Text.Substring(0, m_text.MaxLength);
                // After the cut the caret would otherwise jump to the start, so it is put back at
                // the end.
                m_text.SelectionStart = m_text.MaxLength;
            }
        }


        /// <summary>
        /// get Target
        /// </summary>
        internal int Target
        {
            get
            {
                // Compare this with the SettingTarget values; it is meaningful only after
                // ShowDialog has returned Yes.
                return m_settingTarget;
            }
        }

        /// <summary>
        /// get Value
        /// </summary>
        internal int Value
        {
            get
            {
                // After a Yes result this lies within the bounds given to InitializeCommon;
                // otherwise it is 0.
                return m_Value;
            }
        }

        // Visual Studioのフォーム デザイナでは "Dispose"が boolean値を  
        // パラメータとしてひとつのメソッド オーバーライドを生成します.
        // このオーバーライド メソッドを必要に応じて変更して
        // コンポーネントをクリーンアップすることもできます.
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The child controls are disposed by
            // base.Dispose through the Controls collection.
            if ((disposing) && (this.components != null))
                this.components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control with Japanese fallback captions that the constructor
        /// later replaces. It fills the combo with three items in SettingTarget order and selects
        /// index 0, so Target defaults to the selected ST only. It wires the OK, Cancel and
        /// TextChanged handlers, and it sets AcceptButton and CancelButton so that Enter and Escape
        /// trigger them.
        /// </summary>
        private void InitializeComponent()
        {
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "ISTHeightSettingForm";
            this.m_text = new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.OnlyNumbersTextBox();
            this.m_btnYes = new System.Windows.Forms.Button();
            this.m_btnNo = new System.Windows.Forms.Button();
            this.m_label = new System.Windows.Forms.Label();
            this.m_labelHelp = new System.Windows.Forms.Label();
            this.m_groupHelp = new System.Windows.Forms.GroupBox();
            this.m_label_TroubleShoot = new System.Windows.Forms.Label();
            this.m_ComboLabel = new System.Windows.Forms.Label();
            this.m_SettingModeCombo = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();

            //m_text
            this.m_text.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left);
            this.m_text.Location = new System.Drawing.Point(165, 14);
            this.m_text.Name = "m_text";
            this.m_text.Size = new System.Drawing.Size(192, 50);
            this.m_text.TabIndex = 1;
            this.m_text.TabStop = true;
            this.m_text.Text = "";
            this.m_text.MaxLength = 3;
            this.m_text.EnableAdjustmentMaxLength = false;
            this.m_text.AllowNegativeNumber = false;
            this.m_text.TextChanged += new System.EventHandler(OnTextChanged);
            //m_label
            this.m_label.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left);
            this.m_label.Location = new System.Drawing.Point(12, 17);
            this.m_label.Name = "m_label";
            this.m_label.Size = new System.Drawing.Size(150, 20);
            this.m_label.TabIndex = 0;
            this.m_label.TabStop = false;
            this.m_label.Text = "表示行数(&R):";
            //m_labelHelp
            this.m_labelHelp.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left);
            this.m_labelHelp.Location = new System.Drawing.Point(360, 15);
            this.m_labelHelp.Name = "m_labelHelp";
            this.m_labelHelp.Size = new System.Drawing.Size(150, 20);
            this.m_labelHelp.TabIndex = 0;
            this.m_labelHelp.TabStop = false;
            this.m_labelHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_labelHelp.Text = "範囲( ～ )";

            //m_ComboLabel
            this.m_ComboLabel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left);
            this.m_ComboLabel.Location = new System.Drawing.Point(12, 42);
            this.m_ComboLabel.Name = "m_ComboLabel";
            this.m_ComboLabel.Size = new System.Drawing.Size(104, 20);
            this.m_ComboLabel.TabIndex = 2;
            this.m_ComboLabel.TabStop = false;
            this.m_ComboLabel.Text = "設定対象(&T):";
            //m_SettingModeCombo
            this.m_SettingModeCombo.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left);
            this.m_SettingModeCombo.Location = new System.Drawing.Point(165, 40);
            this.m_SettingModeCombo.Name = "m_SettingModeCombo";
            this.m_SettingModeCombo.Size = new System.Drawing.Size(290, 20);
            this.m_SettingModeCombo.TabIndex = 3;
            this.m_SettingModeCombo.TabStop = true;
            this.m_SettingModeCombo.Items.Add("選択中のインラインST");
            this.m_SettingModeCombo.Items.Add("現在のプログラムエディタ内のすべてのインラインST");
            this.m_SettingModeCombo.Items.Add("プロジェクト内のすべてのインラインST");
            this.m_SettingModeCombo.SelectedIndex = 0;
            this.m_SettingModeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            // 
            // m_groupHelp
            // 
            this.m_groupHelp.Controls.Add(this.m_label_TroubleShoot);
            this.m_groupHelp.Location = new System.Drawing.Point(12, 68);
            this.m_groupHelp.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left);
            this.m_groupHelp.Name = "m_groupHelp";
            this.m_groupHelp.Size = new System.Drawing.Size(511, 132);
            this.m_groupHelp.TabIndex = 0;
            this.m_groupHelp.TabStop = false;
            this.m_groupHelp.Text = "説明";
            // 
            // m_label_TroubleShoot
            // 
            this.m_label_TroubleShoot.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left);
            this.m_label_TroubleShoot.Location = new System.Drawing.Point(5, 18);
            this.m_label_TroubleShoot.Name = "m_label_TroubleShoot";
            this.m_label_TroubleShoot.Size = new System.Drawing.Size(500, 110);
            this.m_label_TroubleShoot.TabIndex = 0;
            this.m_label_TroubleShoot.TabStop = false;
            this.m_label_TroubleShoot.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.m_label_TroubleShoot.Text = "*1: 設定範囲の上限値は、現在のラダーエディタのウィンドウサイズから算出されます。\n*2: 以下のオプション表示設定によっては、接点セルの高さの方が大きくなるため、インラインSTの高さが変更されない場合があります。\n・コメント表示\n・現在値モニタ行表示\n・デバイス表示\n・文字のサイズ　など";
            //
            //m_btnYes
            //
            this.m_btnYes.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_btnYes.Location = new System.Drawing.Point(362, 205);
            this.m_btnYes.Name = "m_btnYes";
            this.m_btnYes.Size = new System.Drawing.Size(75, 25);
            this.m_btnYes.TabIndex = 4;
            this.m_btnYes.TabStop = true;
            this.m_btnYes.Text = "OK";
            this.m_btnYes.UseVisualStyleBackColor = true;
            this.m_btnYes.Click += new System.EventHandler(this.m_btnYes_Click);
            // 
            // m_btnNo
            // 
            this.m_btnNo.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_btnNo.Location = new System.Drawing.Point(447, 205);
            this.m_btnNo.Name = "m_btnNo";
            this.m_btnNo.Size = new System.Drawing.Size(75, 25);
            this.m_btnNo.TabIndex = 5;
            this.m_btnNo.TabStop = true;
            this.m_btnNo.Text = "キャンセル";
            this.m_btnNo.UseVisualStyleBackColor = true;
            this.m_btnNo.Click += new System.EventHandler(this.m_btnNo_Click);
            // 
            // ISTHeightSettingForm
            // 
            this.ShowInTaskbar = false;
            this.AcceptButton = this.m_btnYes;
            this.CancelButton = this.m_btnNo;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(535, 240);
            this.Controls.Add(this.m_text);
            this.Controls.Add(this.m_label);
            this.Controls.Add(this.m_labelHelp);
            this.Controls.Add(this.m_groupHelp);
            this.Controls.Add(this.m_ComboLabel);
            this.Controls.Add(this.m_SettingModeCombo);
            this.Controls.Add(this.m_btnNo);
            this.Controls.Add(this.m_btnYes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ISTHeightSettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "インラインSTの高さ設定";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

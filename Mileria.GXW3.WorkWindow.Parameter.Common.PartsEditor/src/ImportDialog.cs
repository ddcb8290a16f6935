/*
 * Modal WinForms dialog that asks from which setting number an import should start. The caller
 * calls SetData to show the setting count and fill the combo box with the numbers 1 to 16 or 1 to
 * 32. Each selection change stores the chosen number in m_iStartSettingNo, and the caller reads it
 * with GetData after the dialog closes. OK closes the dialog with DialogResult.OK; the Cancel
 * button carries DialogResult.Cancel and is the form's CancelButton, so it closes the dialog
 * without any handler.
 */
#region using

using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;

#endregion

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class ImportDialog : Form
    {
        /// <summary>
        /// Export系の最大値を扱うクラス.
        /// </summary>
        private static class ExportMaxSettingNo
        {
            /// <summary>
            /// 通常面の最大設定値.
            /// </summary>
            public const ushort Max_Normal = 16;

            /// <summary>
            /// 拡張I面の最大設定値.
            /// </summary>
            public const ushort Max_Extend1 = 32;
        }

        /// <summary>
        /// 取込開始設定No.
        /// </summary>
        private int m_iStartSettingNo;

        private IContainer components;
        private Button button_OK;
        private Button button_Cancel;
        private GroupBox Explain_GroupBox;
        protected Label Explain;
        protected Label SettingNum_Label;
        protected Label ImportStartNo_Label;
        protected Label SettingNumText;
        private ComboBox ImportStartNoComboBox;

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        public ImportDialog()
        {
            // InitializeComponent must run first, because InitializeControlString assigns text to
            // controls that only exist after it has created them.
            InitializeComponent();
            InitializeControlString();
        }

        /// <summary>
        /// 初期文字列を設定します.
        /// </summary>
        private void InitializeControlString()
        {
            //フォームタイトル.
            Text = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID.IDS_85700_CommonImport);
            //OKボタン.
            button_OK.Text = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID.IDS_85061_ButtonCaption_OK);
            //キャンセルボタン.
            button_Cancel.Text = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID.IDS_85062_ButtonCaption_Cancel);
            //設定数.
            SettingNum_Label.Text = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID.IDS_85701_ImportSettingCount);
            // 取込開始No. 
            ImportStartNo_Label.Text = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID.IDS_85702_ImportStartSettiingNo);
            // 説明 
            Explain_GroupBox.Text = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID.IDS_85703_ImportStartSettiingNoExplain);
            // 取込開始No.の設定値コンボボックスの選択肢を説明する文章 
            Explain.Text = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID.IDS_85704_ImportStartSettiingNoExplain);
        }

        /// <summary>
        /// データの設定を行います.
        /// </summary>
        /// <param name="iResourceSetting">面を表します</param>
        /// <param name="iCommunicationDestinationCount">設定数</param>
        public void SetData(int iResourceSetting, int iCommunicationDestinationCount)
        {
            SettingNumText.Text = iCommunicationDestinationCount.ToString();
            // iEndIndex stays 0 for any iResourceSetting other than 0 or 1, so the loop below adds
            // no items.
            int iEndIndex = 0;

            if (iResourceSetting == 0)
            {
                iEndIndex = ExportMaxSettingNo.Max_Normal;
            }
            else if (iResourceSetting == 1)
            {
                iEndIndex = ExportMaxSettingNo.Max_Extend1;
            }

            // Items are the numbers from 1 up to iEndIndex as text. For example, iResourceSetting
            // 1 gives "1" to "32".
            for (int i = 1; i <= iEndIndex; i++)
            {
                ImportStartNoComboBox.Items.Add(i.ToString());
            }
            // Setting the index raises SelectedIndexChanged, so m_iStartSettingNo becomes 1 even
            // if the user never touches the combo box. On an empty list, this assignment throws
            // ArgumentOutOfRangeException.
            ImportStartNoComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// データの取得を行います.
        /// </summary>
        /// <param name="iStartSettingNo">取込開始設定No</param>
        public void GetData(ref int iStartSettingNo)
        {
            // Returns 0, the field's default, if no item was ever selected.
            iStartSettingNo = m_iStartSettingNo;
        }
        /// <summary>
        /// OKボタンのクリック時の処理.
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">OK押下時の処理.</param>
        private void OnOKButtonClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            // GetData reads only a field, so the caller can still call it after this Dispose.
            Dispose();
        }
        /// <summary>
        /// 取込開始Noのコンボボックスの選択変更時の処理.
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">取込開始Noのコンボボックス選択変更時の処理</param>
        private void comboBox_ImportStartNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list starts at 1 with no gaps, so index plus one is the setting number. For
            // example, index 0 gives 1 and index 15 gives 16.
            m_iStartSettingNo = this.ImportStartNoComboBox.SelectedIndex + 1;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします.
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コントロールを初期化します.
        /// </summary>
        private void InitializeComponent()
        {
            Font tahoma = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            AnchorStyles topLeftRight = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            this.ImportStartNoComboBox = new ComboBox();
            this.button_OK = new Button();
            this.button_Cancel = new Button();
            this.Explain_GroupBox = new GroupBox();
            this.Explain = new Label();
            this.SettingNum_Label = new Label();
            this.ImportStartNo_Label = new Label();
            this.SettingNumText = new Label();
            this.Explain_GroupBox.SuspendLayout();
            this.SuspendLayout();

            // ImportStartNoComboBox
            this.ImportStartNoComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ImportStartNoComboBox.FormattingEnabled = true;
            this.ImportStartNoComboBox.Location = new Point(189, 36);
            this.ImportStartNoComboBox.Name = "ImportStartNoComboBox";
            this.ImportStartNoComboBox.Size = new Size(68, 20);
            this.ImportStartNoComboBox.TabIndex = 4;
            this.ImportStartNoComboBox.Font = tahoma;
            this.ImportStartNoComboBox.SelectedIndexChanged += new EventHandler(this.comboBox_ImportStartNo_SelectedIndexChanged);

            // button_OK
            this.button_OK.Location = new Point(172, 173);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new Size(81, 25);
            this.button_OK.TabIndex = 5;
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Font = tahoma;
            this.button_OK.TextAlign = ContentAlignment.MiddleCenter;
            this.button_OK.Click += new EventHandler(this.OnOKButtonClick);

            // button_Cancel
            this.button_Cancel.DialogResult = DialogResult.Cancel;
            this.button_Cancel.Location = new Point(262, 173);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new Size(81, 25);
            this.button_Cancel.TabIndex = 6;
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Font = tahoma;
            this.button_Cancel.TextAlign = ContentAlignment.MiddleCenter;

            // Explain_GroupBox
            this.Explain_GroupBox.Controls.Add(this.Explain);
            this.Explain_GroupBox.Location = new Point(19, 70);
            this.Explain_GroupBox.Name = "Explain_GroupBox";
            this.Explain_GroupBox.Size = new Size(325, 91);
            this.Explain_GroupBox.TabIndex = 7;
            this.Explain_GroupBox.TabStop = false;
            this.Explain_GroupBox.Text = "Explain_GroupBox";
            this.Explain_GroupBox.Font = tahoma;

            // Explain
            this.Explain.Anchor = topLeftRight;
            this.Explain.AutoEllipsis = true;
            this.Explain.Location = new Point(8, 15);
            this.Explain.Name = "Explain";
            this.Explain.Size = new Size(310, 59);
            this.Explain.TabIndex = 1;
            this.Explain.Text = "Explain";
            this.Explain.Font = tahoma;

            // SettingNum_Label
            this.SettingNum_Label.Anchor = topLeftRight;
            this.SettingNum_Label.AutoEllipsis = true;
            this.SettingNum_Label.Location = new Point(27, 12);
            this.SettingNum_Label.Name = "SettingNum_Label";
            this.SettingNum_Label.Size = new Size(156, 16);
            this.SettingNum_Label.TabIndex = 1;
            this.SettingNum_Label.Text = "SettingNum";
            this.SettingNum_Label.Font = tahoma;

            // ImportStartNo_Label
            this.ImportStartNo_Label.Anchor = topLeftRight;
            this.ImportStartNo_Label.AutoEllipsis = true;
            this.ImportStartNo_Label.Location = new Point(27, 38);
            this.ImportStartNo_Label.Name = "ImportStartNo_Label";
            this.ImportStartNo_Label.Size = new Size(156, 16);
            this.ImportStartNo_Label.TabIndex = 3;
            this.ImportStartNo_Label.Text = "ImportStartNo";
            this.ImportStartNo_Label.Font = tahoma;

            // SettingNumText
            this.SettingNumText.Anchor = topLeftRight;
            this.SettingNumText.AutoEllipsis = true;
            this.SettingNumText.BorderStyle = BorderStyle.FixedSingle;
            this.SettingNumText.Location = new Point(189, 12);
            this.SettingNumText.Name = "SettingNumText";
            this.SettingNumText.Size = new Size(68, 15);
            this.SettingNumText.TabIndex = 2;
            this.SettingNumText.Text = "SettingNum";
            this.SettingNumText.TextAlign = ContentAlignment.MiddleLeft;
            this.SettingNumText.Font = tahoma;

            // ImportDialog
            this.AcceptButton = this.button_OK;
            this.CancelButton = this.button_Cancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(363, 209);
            this.Controls.Add(this.SettingNum_Label);
            this.Controls.Add(this.SettingNumText);
            this.Controls.Add(this.ImportStartNo_Label);
            this.Controls.Add(this.ImportStartNoComboBox);
            this.Controls.Add(this.Explain_GroupBox);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportDialog";
            this.Font = tahoma;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Explain_GroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

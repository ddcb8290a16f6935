/*
 * Shows one error's hex code, description and remedy in read-only text boxes. The constructor
 * applies the string table's font (8 point for ko-KR and zh-TW), builds the controls, then
 * replaces the designer texts with localized ones and fills both multiline boxes with the "none"
 * string. The code box stays empty until SetShowErrorDetail runs, and that method overwrites all
 * three boxes, so it belongs between construction and display.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text;

using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.ProfileAccess;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationController;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.SensorCompTypeL
{
    /// <summary>
    /// ユニットエラー詳細表示ダイアログ.
    /// </summary>
    internal class SensorCompUnitErrDetailDlg : Form
    {
        /// <summary>
        /// Uppercase hex, zero-padded to at least four digits: 26 shows as 001A. A negative int
        /// shows its eight-digit two's-complement form, so -1 shows as FFFFFFFF.
        /// </summary>
        private const string CODE_FORMAT = "{0:X4}";

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        public SensorCompUnitErrDetailDlg()
        {
            // 文字列テーブルアクセサ作成.
            using (StringTable stringTable = StringTable.CreateStringTable(this))
            {
                // 選択フォントに切り替える。
                FontSizeAdjustment.ChangeFontName(this, stringTable.GetFontName());
                // The culture is matched as a string; other cultures keep the designer font size.
                if ((stringTable.GetCulture() == "ko-KR") ||
            (stringTable.GetCulture() == "zh-TW"))
                {
                    float fontSize = 8.0f;
                    // Changes only the size and keeps the name, style and charset. It runs before
                    // InitializeComponent, and with AutoScaleMode None the pixel layout is not
                    // rescaled.
                    this.Font = new System.Drawing.Font(this.Font.Name, fontSize, this.Font.Style, GraphicsUnit.Point, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
                }

                // コントロールの初期化.
                InitializeComponent();

                // IntelliTextBoxコントロールのテキストを表示用に変更する.
                IntelliTextRenderCtrl.ChgTextRender(this.Controls);

                // 文字列テーブルの設定.
                this.Text = stringTable.GetString(GXW3StringID.SensorCab_IDS_DLGTITLE_DETAILINFO); // 『詳細情報』
                // These overwrite the designer's default texts, so they must follow
                // InitializeComponent.
                m_errorCodeLabel.Text = stringTable.GetString(GXW3StringID.SensorCab_IDS_DESCR_ERRORCODE);  // 『コード(&C)』
                m_errorDescriptionLabel.Text = stringTable.GetString(GXW3StringID.SensorCab_IDS_DESCR_ERRORDETAIL);  // 『内容(&E)』
                m_errorSolutionLabel.Text = stringTable.GetString(GXW3StringID.SensorCab_IDS_DESCR_ERRORSOLUTION);  // 『処置(&N)』
                CloseButton.Text = stringTable.GetString(GXW3StringID.SensorCab_IDS_DESCR_CLOSE);  // 『閉じる』

                // フォームコントロールにエラー情報を設定
                // ※ErrorCode・・・値を設定するまで空欄.
                // ※ErrorDecription・・・エラーが無いときは「なし」と表示.
                // ※ErrorSolution・・・エラーが無いときは「なし」と表示.
                string msgDesc = stringTable.GetString(GXW3StringID.SensorCab_IDS_DESCR_NONE);
                m_errorDescriptionTextBox.Text = msgDesc;
                m_errorSolutionTextBox.Text = msgDesc;
            }

            // OKボタン(閉じる)にフォーカスを当てる.
            ActiveControl = this.CloseButton;
        }

        /// <summary>
        /// ダイアログに表示するエラーの詳細情報を設定.
        /// </summary>
        /// <param name="errCode">エラーコード</param>
        /// <param name="description">内容</param>
        /// <param name="solution">処置</param>
        public void SetShowErrorDetail(int errCode, string description, string solution)
        {
            // Formats with CODE_FORMAT, so 4660 becomes 1234.
            m_errorCodeTextBox.Text = string.Format(NumberFormat.DefaultInfo, CODE_FORMAT, errCode);

            // 改行コード(LF)を改行コード(CR+LF)に変換して設定する.
            m_errorDescriptionTextBox.Text = description.Replace("\n", "\r\n");
            // Both strings must be non-null, since a null throws after the code box has already
            // been updated. An existing CR+LF becomes CR+CR+LF.
            m_errorSolutionTextBox.Text = solution.Replace("\n", "\r\n");
        }

        /// <summary>
        /// 閉じるボタンの処理.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            // The dialog also closes through Esc, since CloseButton is the form's CancelButton and
            // carries DialogResult Cancel.
            Close();
        }

        #region コンポーネントデザイナーで生成されたコード

        /// <summary>
        /// Disposes the designer component container when present, then the form and its controls
        /// through the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Uses a fixed pixel layout in a non-resizable window. The labels are AutoSize with zero
        /// width, so they take their size from the localized text set later.
        /// </summary>
        private void InitializeComponent()
        {
            m_errorSolutionTextBox = new TextBox();
            m_errorDescriptionTextBox = new TextBox();
            m_errorSolutionLabel = new System.Windows.Forms.Label();
            CloseButton = new Button();
            m_errorCodeTextBox = new TextBox();
            m_errorDescriptionLabel = new System.Windows.Forms.Label();
            m_errorCodeLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // m_errorSolutionTextBox
            //
            m_errorSolutionTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            m_errorSolutionTextBox.Location = new System.Drawing.Point(81, 169);
            m_errorSolutionTextBox.Multiline = true;
            m_errorSolutionTextBox.Name = "m_errorSolutionTextBox";
            m_errorSolutionTextBox.ReadOnly = true;
            m_errorSolutionTextBox.ScrollBars = ScrollBars.Vertical;
            m_errorSolutionTextBox.Size = new System.Drawing.Size(401, 117);
            m_errorSolutionTextBox.TabIndex = 5;
            //
            // m_errorDescriptionTextBox
            //
            m_errorDescriptionTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            m_errorDescriptionTextBox.Location = new System.Drawing.Point(81, 44);
            m_errorDescriptionTextBox.Multiline = true;
            m_errorDescriptionTextBox.Name = "m_errorDescriptionTextBox";
            m_errorDescriptionTextBox.ReadOnly = true;
            m_errorDescriptionTextBox.ScrollBars = ScrollBars.Vertical;
            m_errorDescriptionTextBox.Size = new System.Drawing.Size(401, 112);
            m_errorDescriptionTextBox.TabIndex = 3;
            //
            // m_errorSolutionLabel
            //
            m_errorSolutionLabel.AutoSize = true;
            m_errorSolutionLabel.Location = new System.Drawing.Point(15, 172);
            m_errorSolutionLabel.Name = "m_errorSolutionLabel";
            m_errorSolutionLabel.Size = new System.Drawing.Size(0, 12);
            m_errorSolutionLabel.TabIndex = 4;
            m_errorSolutionLabel.Text = "処置(&N)";
            //
            // CloseButton
            //
            CloseButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            CloseButton.DialogResult = DialogResult.Cancel;
            CloseButton.Location = new System.Drawing.Point(389, 306);
            CloseButton.Name = "CloseButton";
            CloseButton.Size = new System.Drawing.Size(93, 23);
            CloseButton.TabIndex = 2;
            CloseButton.Text = "閉じる";
            CloseButton.UseVisualStyleBackColor = true;
            CloseButton.Click += new EventHandler(this.CloseButton_Click);
            //
            // m_errorCodeTextBox
            //
            m_errorCodeTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            m_errorCodeTextBox.Location = new System.Drawing.Point(81, 10);
            m_errorCodeTextBox.Name = "m_errorCodeTextBox";
            m_errorCodeTextBox.ReadOnly = true;
            m_errorCodeTextBox.Size = new System.Drawing.Size(401, 19);
            m_errorCodeTextBox.TabIndex = 1;
            //
            // m_errorDescriptionLabel
            //
            m_errorDescriptionLabel.AutoSize = true;
            m_errorDescriptionLabel.Location = new System.Drawing.Point(15, 47);
            m_errorDescriptionLabel.Name = "m_errorDescriptionLabel";
            m_errorDescriptionLabel.Size = new System.Drawing.Size(0, 12);
            m_errorDescriptionLabel.TabIndex = 2;
            m_errorDescriptionLabel.Text = "内容(&E)";
            //
            // m_errorCodeLabel
            //
            m_errorCodeLabel.AutoSize = true;
            m_errorCodeLabel.Location = new System.Drawing.Point(13, 13);
            m_errorCodeLabel.Name = "m_errorCodeLabel";
            m_errorCodeLabel.Size = new System.Drawing.Size(0, 12);
            m_errorCodeLabel.TabIndex = 0;
            m_errorCodeLabel.Text = "コード(&C)";
            //
            // SensorCompUnitErrDetailDlg
            //
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.CloseButton;
            this.ClientSize = new System.Drawing.Size(494, 340);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.m_errorSolutionTextBox);
            this.Controls.Add(this.m_errorDescriptionTextBox);
            this.Controls.Add(this.m_errorCodeTextBox);
            this.Controls.Add(this.m_errorSolutionLabel);
            this.Controls.Add(this.m_errorDescriptionLabel);
            this.Controls.Add(this.m_errorCodeLabel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SensorCompUnitErrDetailDlg";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "詳細情報";
            this.ResumeLayout(false);
        }

        #endregion

        #region コントロール

        /// <summary>
        /// コンポーネント デザイナーで、必要な変数です。
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// エラー処置テキストボックス
        /// </summary>
        private System.Windows.Forms.TextBox m_errorSolutionTextBox;

        /// <summary>
        /// エラー内容テキストボックス
        /// </summary>
        private System.Windows.Forms.TextBox m_errorDescriptionTextBox;

        /// <summary>
        /// エラー処置ラベル
        /// </summary>
        private System.Windows.Forms.Label m_errorSolutionLabel;

        /// <summary>
        /// 閉じるボタン
        /// </summary>
        private System.Windows.Forms.Button CloseButton;

        /// <summary>
        /// エラーコードテキストボックス
        /// </summary>
        private System.Windows.Forms.TextBox m_errorCodeTextBox;

        /// <summary>
        /// エラー内容ラベル
        /// </summary>
        private System.Windows.Forms.Label m_errorDescriptionLabel;

        /// <summary>
        /// エラーコードラベル
        /// </summary>
        private System.Windows.Forms.Label m_errorCodeLabel;

        #endregion

    }
}

/*
 * A small fixed dialog that shows an information icon, a message, a check box and an OK button,
 * and reports the check box state back to its caller. The constructor builds the controls, then
 * fills the title, check box and button captions from the resource table and draws the icon. The
 * caller sets the message through SetDescription before showing the form. When the text is larger
 * than the default label area, SetDescription grows the form and moves the lower controls.
 * Pressing OK copies the check box state into bCheck and closes with an OK result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
    /// <summary>
    /// 確認フォームクラス
    /// </summary>
    /// <remarks>
    /// 確認フォームを実装するクラス。フォームの実装は、表示するアイコンと文字数のみ。
    /// </remarks>
    internal class ConfirmForm : Form
    {
        #region フィールド

        /// <summary>
        /// Check box state as last captured by the OK handler; it stays false until OK is pressed,
        /// so a form closed any other way reports its earlier value.
        /// </summary>
        private bool m_check = false;

        /// <summary>
        /// アイコンタイプ
        /// </summary>
        private MessageBoxIcon m_icon = MessageBoxIcon.Asterisk;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components = null;

        private PictureBox m_pictureIcon;
        private Label m_label_Description;
        private Button m_button_Ok;
        private CheckBox m_checkBox;

        #endregion フィールド

        #region 定数宣言

        /// <summary>
        /// 説明ラベルの幅
        /// </summary>
        private const int DESCRIPTION_WIDTH = 230;
        /// <summary>
        /// 説明ラベルの高さ
        /// </summary>
        private const int DESCRIPTION_HEIGHT = 50;

        #endregion 定数宣言

        #region プロパティ

        /// <summary>
        /// アイコンタイプを取得または設定します。
        /// </summary>
        internal MessageBoxIcon icon
        {
            get { return m_icon; }
            set { m_icon = value; }
        }

        /// <summary>
        /// チェックボックスの状態を取得または設定します。
        /// </summary>
        internal bool bCheck
        {
            // Returns the value copied from the check box when OK was pressed, not the live state
            // of the control.
            get { return m_check; }
            set { m_check = value; }
        }

        /// <summary>
        /// 表示メッセージを設定します。
        /// </summary>
        /// <param name="szDescription">表示文字</param>
        internal void SetDescription(string szDescription)
        {
            // The label has AutoSize on, so setting its text is what gives it the size compared
            // below against the designer size of 230 by 50.
            m_label_Description.Text = szDescription;
            // Each call compares against the fixed constants, not the current layout, so a second
            // call with long text grows the form and shifts the controls again.
            if (DESCRIPTION_WIDTH < m_label_Description.Size.Width)
            {
                // The form widens by the whole excess while the check box and OK button shift
                // right by half of it; a 290-wide label gives diff 60, widening the form by 60 and
                // moving the button from x 115 to 145.
                int diff = m_label_Description.Size.Width - DESCRIPTION_WIDTH;
                this.Width += diff;
                m_checkBox.Location = new Point(m_checkBox.Location.X + diff / 2, m_checkBox.Location.Y);
                m_button_Ok.Location = new Point(m_button_Ok.Location.X + diff / 2, m_button_Ok.Location.Y);
            }
            if (DESCRIPTION_HEIGHT < m_label_Description.Size.Height)
            {
                // Extra height pushes the check box and button down by the full amount so they
                // stay below the text; a label 80 high gives diff 30 and moves the button from y
                // 100 to 130.
                int diff = m_label_Description.Size.Height - DESCRIPTION_HEIGHT;
                this.Height += diff;
                m_checkBox.Location = new Point(m_checkBox.Location.X, m_checkBox.Location.Y + diff);
                m_button_Ok.Location = new Point(m_button_Ok.Location.X, m_button_Ok.Location.Y + diff);
            }
        }

        #endregion プロパティ

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal ConfirmForm()
        {
            // Controls must exist before InitializeSettingResource writes their captions and draws
            // into the picture box.
            InitializeComponent();
            InitializeSettingResource();
            // Makes the Enter key act as a click on OK, so the check box state is captured the
            // same way as with the mouse.
            AcceptButton = m_button_Ok;
            ImeMode = ImeMode.Off;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion コンストラクタ

        #region イベントハンドラ
        /// <summary>
        /// OKボタンが押されたときのイベントハンドラ
        /// </summary>
        private void m_button_Ok_Click(object sender, EventArgs e)
        {
            // Captured before Close so bCheck already holds the new value when ShowDialog returns
            // to the caller.
            m_check = m_checkBox.Checked;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Cancelボタンが押されたときのイベント
        /// </summary>
        private void m_button_Cancel_Click(object sender, EventArgs e)
        {
            // Closes with Cancel without copying the check box state.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// フォームが表示されたときのイベント
        /// </summary>
        private void ConfirmForm_Shown(object sender, EventArgs e)
        {
            // Puts focus on OK when the form first appears, so the user can confirm at once from
            // the keyboard.
            m_button_Ok.Focus();
        }
        #endregion イベントハンドラ



        /// <summary>
        /// リソース文字設定を行います。
        /// </summary>
        private void InitializeSettingResource()
        {
            // Replaces the designer's fixed title with the resource string.
            this.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRID_ELVIVIA_GXW3);

            // アイコンを設定
            Bitmap bmp = new Bitmap(m_pictureIcon.Width, m_pictureIcon.Height);
            // Draws the system information icon into a bitmap the size of the picture box, which
            // is 40 by 40 in the designer.
            Graphics g = Graphics.FromImage(bmp);
            //クロス記号とiマークを使用しているが、使用しているアイコンが同じため、まとめて処理
            g.DrawIcon(SystemIcons.Information, 0, 0);
            // The drawing surface is released once the icon is painted; the bitmap itself stays in
            // use as the picture box image.
            g.Dispose();
            m_pictureIcon.Image = bmp;

            // チェックボックスの文字設定
            m_checkBox.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRID_WORKWINDOW_DO_NOT_DISPLAY_THIS_MESSAGE);
            // Replaces the designer's fixed OK caption with the resource string.
            m_button_Ok.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRID_GX_WORKS3_OK);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_pictureIcon = new PictureBox();
            this.m_button_Ok = new Button();
            this.m_label_Description = new Label();
            this.m_checkBox = new CheckBox();
            this.SuspendLayout();
            // 
            // m_pictureIcon
            // 
            this.m_pictureIcon.Location = new Point(20, 20);
            this.m_pictureIcon.Name = "pictureIcon";
            this.m_pictureIcon.Size = new Size(40, 40);
            this.m_pictureIcon.TabStop = false;
            // 
            // m_label_Description
            // 
            this.m_label_Description.AutoSize = true;
            this.m_label_Description.Font = new Font(this.m_label_Description.Font.FontFamily, 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.m_label_Description.Location = new Point(60, 20);
            this.m_label_Description.Name = "m_label_Description";
            this.m_label_Description.Size = new Size(DESCRIPTION_WIDTH, DESCRIPTION_HEIGHT);
            this.m_label_Description.TabIndex = 1;
            this.m_label_Description.TextAlign = ContentAlignment.TopLeft;
            // 
            // m_checkBox
            // 
            this.m_checkBox.Location = new Point(60, 76);
            this.m_checkBox.Name = "m_textBox";
            this.m_checkBox.Size = new Size(240, 24);
            this.m_checkBox.TabIndex = 2;
            // 
            // m_button_Ok
            // 
            this.m_button_Ok.CausesValidation = false;
            this.m_button_Ok.Font = new Font(this.m_button_Ok.Font.FontFamily, 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.m_button_Ok.Location = new Point(115, 100);
            this.m_button_Ok.Name = "m_button_Ok";
            this.m_button_Ok.Size = new Size(70, 24);
            this.m_button_Ok.TabIndex = 3;
            this.m_button_Ok.Text = "OK";
            this.m_button_Ok.UseVisualStyleBackColor = true;
            this.m_button_Ok.Click += new EventHandler(this.m_button_Ok_Click);
            // 
            // ConfirmForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(300, 130);
            this.Controls.Add(this.m_pictureIcon);
            this.Controls.Add(this.m_checkBox);
            this.Controls.Add(this.m_button_Ok);
            this.Controls.Add(this.m_label_Description);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfirmForm";
            this.ShowInTaskbar = false;
            this.Shown += new EventHandler(this.ConfirmForm_Shown);
            this.Text = "ELVIVIA GX Works3";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

/*
 * Shows a small modal message form at a caller-given screen position, with an icon, a message, and
 * either OK alone or OK and Cancel. It returns which button closed it. Show fills the title and
 * button texts from the string resource, draws the icon into a bitmap, places the buttons, then
 * blocks in ShowDialog. The two click handlers set DialogResult and close the form, and Show
 * returns that value.
 */
using System;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ParameterHSCounterSimpleSetting
{
    using System.ComponentModel;
    using System.Drawing;
    using Mileria.GXW3.Resource.StringTable.Managed;
    using GS_Resources = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource;

    /// <summary>
    /// HSカウンタSimpleSetting　メッセージダイアログ
    /// </summary>
    public class HSCounterSimpleSettingMessage : System.Windows.Forms.Form
    {
        #region Constractor
        /// <summary>
        /// HSカウンタSimpleSetting　メッセージダイアログ
        /// </summary>
        public HSCounterSimpleSettingMessage()
        {
            this.InitializeComponent();
        }
        #endregion

        #region "コントロールメソッド"
        /// <summary>
        /// コントロール初期化処理
        /// </summary>
        /// <param name="szMessage">メッセージ</param>
        /// <param name="buttons">ボタン種別</param>
        /// <param name="icon">アイコン種別</param>
        /// <param name="dispPoint">表示位置</param>
        /// <returns>ダイアログ結果</returns>
        public DialogResult Show(string szMessage, MessageBoxButtons buttons, MessageBoxIcon icon, Point dispPoint)
        {
            this.Text = GS_Resources.Instance.GetString(GXW3StringID.STR_ID_10000);

            //アイコン表示とメッセージ表示
            Bitmap BmpData = new Bitmap(this.pictureIcon.Width, this.pictureIcon.Height);
            // The bitmap matches the 40 by 40 picture box, and the icon is drawn at its top-left
            // corner.
            Graphics Grp = Graphics.FromImage(BmpData);
            // Only Exclamation, and Warning, which shares its value, gets the exclamation icon.
            // Every other value, including Error, Question and None, shows the information icon.
            switch (icon)
            {
                case MessageBoxIcon.Exclamation:
                    Grp.DrawIcon(SystemIcons.Exclamation, 0, 0);
                    break;
                default:
                    Grp.DrawIcon(SystemIcons.Information, 0, 0);
                    break;
            }

            // The Graphics is released once drawing ends; the bitmap stays in use as the picture
            // box image.
            Grp.Dispose();
            this.pictureIcon.Image = BmpData;
            this.labelMessage.Text = szMessage;

            this.buttonOK.Text = GS_Resources.Instance.GetString(GXW3StringID.STR_ID_83307);
            this.buttonCancel.Text = GS_Resources.Instance.GetString(GXW3StringID.STR_ID_83305);

            //ボタン（OK[キャンセル]）表示
            if (MessageBoxButtons.OK != buttons && MessageBoxButtons.OKCancel == buttons)
            {
                // The condition reduces to buttons being OKCancel. Then OK sits at x 240 and
                // Cancel at 340 inside the 440-pixel-wide client area, with both buttons ending at
                // y 140 of its 152-pixel height.
                this.buttonOK.Location = new Point(240, 110);
                this.buttonCancel.Location = new Point(340, 110);
            }
            else
            {
                // Any other buttons value, such as OK or YesNo, shows only the OK button, moved to
                // where Cancel would be.
                this.buttonOK.Location = new Point(340, 110);
                this.buttonCancel.Enabled = false;
                this.buttonCancel.Visible = false;
            }

            //ダイアログの表示位置を決定
            this.Location = dispPoint;
            // Manual start position makes the form open at dispPoint rather than at a default
            // place.
            this.StartPosition = FormStartPosition.Manual;
            // ShowDialog blocks until the form closes, normally through one of the button
            // handlers.
            this.ShowDialog();

            return this.DialogResult;
        }

        /// <summary>
        /// OKボタンクリック時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // This value is what Show returns once ShowDialog ends.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Cancelボタンクリック時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        #region Variable
        private System.ComponentModel.IContainer components = null;
        private PictureBox pictureIcon;
        private Label labelMessage;
        private Button buttonOK;
        private Button buttonCancel;
        #endregion
        #region WindowsFormsDesignerのコード

        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent creates the container, so this branch runs on disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Text = "HSCounterSimpleSettingMessage";

            this.pictureIcon = new PictureBox();
            this.labelMessage = new Label();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();

            this.pictureIcon.Location = new Point(20, 20);
            this.pictureIcon.Name = "pictureIcon";
            this.pictureIcon.Size = new Size(40, 40);
            this.pictureIcon.TabStop = false;

            this.labelMessage.Location = new Point(70, 20);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new Size(350, 70);
            this.labelMessage.TabStop = false;

            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(85, 30);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);

            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(85, 30);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.ControlBox = false;
            this.ShowIcon = false;

            this.ClientSize = new System.Drawing.Size(440, 28 + 65 + 59);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            
            this.Controls.Add(this.pictureIcon);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
        }

        #endregion
    }
}

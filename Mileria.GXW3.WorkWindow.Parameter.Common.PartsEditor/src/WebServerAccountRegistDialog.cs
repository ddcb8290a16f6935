/*
 * Runs a modal dialog that collects a web server account as a user name, a password and a
 * confirmation of that password. Every text change calls CheckInputState, which enables OK only
 * when the user name is non-empty and both passwords are 6 to 32 characters long and identical.
 * When focus leaves a box, text containing multi-byte Shift_JIS characters is rejected, as is a
 * user name longer than 20 characters, and the last accepted value is put back. On OK, a user name
 * already in the list given to SetData keeps the dialog open. The eye button switches the
 * passwords between masked and plain display, and while they are plain it keeps the confirmation
 * equal to the password.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Drawing;

using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class WebServerAccountRegistDialog : Form
    {
        /// <summary>
        /// Names already in use, checked by button_OK_Click. Starting as an empty list lets OK work
        /// even if SetData is never called.
        /// </summary>
        private List<string> m_UserNameList = new List<string>();

        /// <summary>
        /// True while passwords are shown in plain text; in that state the confirmation box is
        /// disabled and follows the password box.
        /// </summary>
        bool m_btnEye = false;
        /// <summary>
        /// Last accepted values, restored by the Leave handlers when a new entry is rejected.
        /// </summary>
        string m_oldUserName = "";
        string m_oldPassword = "";
        string m_oldReviewPassword = "";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WebServerAccountRegistDialog()
        {
            // デザイナで生成されたコンポーネントの初期化
            InitializeComponent();

            // テキスト初期化
            InitializeControlString();

            // 変更前のユーザー名パスワードのformを保存する
            m_oldUserName = textBox_UserName.Text;
            m_oldPassword = textBox_ReviewPassword.Text;
            m_oldReviewPassword = textBox_ReviewPassword.Text;

            StringResource.Instance.ChangeFontInControl(this);

            // OKボタンは入力されるまで押させない
            button_OK.Enabled = false;
        }
        /// <summary>
        /// ユーザー名のテキストが変更されたら入力状態をチェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_UserName_TextChanged(object sender, EventArgs e)
        {
            // 入力状態をチェック
            this.CheckInputState();
        }
        /// <summary>
        /// パスワードのテキストが変更されたら入力状態チェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_Password_TextChanged(object sender, EventArgs e)
        {
            // In plain display the user cannot type into the disabled confirmation box, so it is
            // copied here to keep the match check in CheckInputState passing.
            if (m_btnEye == true)
            {
                textBox_ReviewPassword.Text = textBox_Password.Text;
            }
            // 入力状態をチェック
            this.CheckInputState();
        }
        /// <summary>
        /// 確認用パスワードが変更されたら入力状態チェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_ReviewPassword_TextChanged(object sender, EventArgs e)
        {
            // 入力状態をチェック
            this.CheckInputState();
        }
        /// <summary>
        /// ユーザー名のテキスト確定時に日本語チェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_UserName_TextConf(object sender, EventArgs e)
        {
            // CheckLength shows its own message on failure, so this branch only restores the
            // previous user name.
            if (CheckLength(textBox_UserName.Text) == false)
            {
                // Clears DialogResult so that a focus change caused by the OK or Cancel buttons
                // does not also close the dialog with a rejected value.
                DialogResult = DialogResult.None;
                textBox_UserName.SelectAll();
                textBox_UserName.Focus();
                // Setting Text raises TextChanged, so the OK button state is recomputed for the
                // restored value.
                textBox_UserName.Text = m_oldUserName;
                return;
            }
            // とりあえず入力値を取得
            String inputUserName = textBox_UserName.Text;
            //文字数が20文字より多いなら
            if (20 < inputUserName.Length)
            {
                // The 20-character limit is checked only here, when focus leaves the box;
                // CheckInputState only requires the name to be non-empty.
                MessageBox.Show((StringResource.Instance.GetString((GXW3StringID)82464)), (StringResource.Instance.GetString((GXW3StringID)10000)), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button3);
                DialogResult = DialogResult.None;
                textBox_UserName.SelectAll();
                textBox_UserName.Focus();
                textBox_UserName.Text = m_oldUserName;
                return;
            }
            // Only a name that passed both checks becomes the value to restore later.
            m_oldUserName = inputUserName;
        }
        /// <summary>
        /// パスワードのテキスト確定時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_Password_TextConf(object sender, EventArgs e)
        {
            if (CheckLength(textBox_Password.Text) == false)
            {
                DialogResult = DialogResult.None;
                textBox_Password.SelectAll();
                textBox_Password.Focus();
                textBox_Password.Text = m_oldPassword;
                return;
            }
            // Records the accepted password so a later rejected edit returns to it.
            m_oldPassword = textBox_Password.Text;
        }
        /// <summary>
        /// 確認用パスワードのテキスト確定時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_ReviewPassword_TextConf(object sender, EventArgs e)
        {
            if (CheckLength(textBox_ReviewPassword.Text) == false)
            {
                DialogResult = DialogResult.None;
                textBox_ReviewPassword.SelectAll();
                textBox_ReviewPassword.Focus();
                textBox_ReviewPassword.Text = m_oldReviewPassword;
                return;
            }
            // Records the accepted confirmation so a later rejected edit returns to it.
            m_oldReviewPassword = textBox_ReviewPassword.Text;
        }
        /// <summary>
        /// Webサーバーアカウント情報設定OKボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_OK_Click(object sender, EventArgs e)
        {
            //ユーザー名リストの数ループ
            for (int iIndex = 0; iIndex < m_UserNameList.Count; ++iIndex)
            {
                //入力値とユーザー名リストの各アイテムを比較
                if (textBox_UserName.Text == m_UserNameList[iIndex])
                {
                    // button_OK has DialogResult.OK, which WinForms copies to the form before
                    // raising Click; resetting it to None in this branch keeps the dialog open.
                    // The comparison is exact and case-sensitive.
                    MessageBox.Show((StringResource.Instance.GetString((GXW3StringID)82462)), (StringResource.Instance.GetString((GXW3StringID)10000)), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button3);
                    DialogResult = DialogResult.None;
                    textBox_UserName.SelectAll();
                    textBox_UserName.Focus();
                    return;
                }
            }
        }
        /// <summary>
        /// パスワード表示・非表示ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_PASS_SHOW_Click(object sender, EventArgs e)
        {
            // Showing the passwords switches the masking off and disables the confirmation box;
            // hiding them masks both boxes and enables it again.
            if (m_btnEye == false)
            {
                m_btnEye = true;
                UpdateDialogParts(false);

            }
            else
            {
                m_btnEye = false;
                UpdateDialogParts(true);
            }
            // Copying on every toggle means both boxes hold the same text after returning to
            // masked display, so no mismatch appears then.
            textBox_ReviewPassword.Text = textBox_Password.Text;
            // Refreshes the button colour for the new m_btnEye state.
            SetImage();
        }
        /// <summary>
        /// テキストボックスフォーカス取得時にSelectAll
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textbox_GotFocus(object sender, EventArgs e)
        {
            // Shared by all three text boxes, so the sender is always one of them.
            TextBox textbox = (TextBox)sender;
            textbox.SelectAll();
        }

        /// <summary>
        /// ユーザー名のリストを取得する
        /// </summary>
        /// <param name="UserNameList">ユーザー名のリスト</param>
        public void SetData(List<string> UserNameList)
        {
            // Stores the caller's list itself, without a copy, and it must not be null because
            // button_OK_Click reads its Count. Call it before showing the dialog so duplicate
            // names are caught.
            m_UserNameList = UserNameList;
        }
        /// <summary>
        /// パスワードの入力状態を確認する
        /// </summary>
        /// <returns>チェックのOKNG</returns>
        public bool CheckInputState()
        {
            // 確認用パスワードの色を変更する
            this.ChangeReviewPasswordColor();

            // Password validity is computed first and then passed into the user name check, so OK
            // is enabled only when both rules hold.
            bool bCanRegist = false;
            // パスワードの長さをチェック
            bCanRegist = this.CheckPasswordLength(textBox_Password.Text.Length, textBox_ReviewPassword.Text.Length);
            // ユーザー名の長さをチェック
            bCanRegist = this.CheckUserNameLength(bCanRegist, textBox_UserName.Text.Length);
            // The result reaches the user only through the OK button's Enabled state.
            button_OK.Enabled = bCanRegist;

            // Callers get true in every case; the outcome of the check is in button_OK.Enabled.
            return true;
        }
        /// <summary>
        /// 文字長をチェックする
        /// </summary>
        /// <param  name="Inputstring">チェック値</param>
        /// <returns>チェックのOKNG</returns>
        public bool CheckLength(string Inputstring)
        {
            // In Shift_JIS, ASCII and half-width katakana take one byte and full-width characters
            // take two. For example, "abc" gives 3 bytes for 3 characters and passes, while "あ1"
            // gives 3 bytes for 2 characters and fails.
            int Length = Inputstring.Length;
            if (Encoding.GetEncoding("Shift_JIS").GetByteCount(Inputstring) != Length)
            {
                // The message is shown here, so callers only restore the old text and return.
                MessageBox.Show((StringResource.Instance.GetString((GXW3StringID)82466)), (StringResource.Instance.GetString((GXW3StringID)10000)), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button3);
                return false;
            }
            return true;
        }
        /// <summary>
        /// コントロールのテキスト初期化
        /// </summary>
        private void InitializeControlString()
        {
            // タイトル文字列
            this.Text = StringResource.Instance.GetString(GXW3StringID.Text_Account_Title);
            // Okボタン
            this.button_OK.Text = StringResource.Instance.GetString(GXW3StringID.Text_Account_Ok);
            // キャンセルボタン
            this.button_Cancel.Text = StringResource.Instance.GetString(GXW3StringID.Text_Account_Ng);
            // ユーザー名Tagと入力ボックス
            this.label_UserName.Text = StringResource.Instance.GetString(GXW3StringID.Text_Account_UserName_Tag);
            // パスワードTagと入力ボックス
            this.label_Password.Text = StringResource.Instance.GetString(GXW3StringID.Text_Account_Password_Tag);
            // 再入力パスワードTagと入力ボックス
            this.label_ReviewPassword.Text = StringResource.Instance.GetString(GXW3StringID.Text_Account_ReviewPassword_Tag);
            // メッセージ
            this.label_Msg_Password.Text = StringResource.Instance.GetString(GXW3StringID.Text_Account_Msg);

            // Sets the eye button's first image, with m_btnEye still false at this point.
            this.SetImage();
        }
        /// <summary>
        /// 画像の設定
        /// </summary>
        private void SetImage()
        {
            // Each call creates a new Bitmap from image 0 of the list, so the image list itself is
            // not changed by MakeTransparent.
            Bitmap bitmap = new Bitmap(Pass_ImageList.Images[0]);
            bitmap.MakeTransparent(ColorDefine.Icon_TransparentColor);

            // The background colour shows the current state: the Show colour while masked and the
            // Hide colour while the passwords are in plain text.
            if (m_btnEye == false)
            {
                this.button_PASS_SHOW.BackColor = WebServerAccountCommon.PasswordChgBtn_Show_Color;
            }
            else
            {
                this.button_PASS_SHOW.BackColor = WebServerAccountCommon.PasswordChgBtn_Hide_Color;
            }

            button_PASS_SHOW.Image = bitmap;
        }
        /// <summary>
        /// パスワードの表示状態設定
        /// </summary>
        /// <param name="bState">パスワードの表示状態</param>
        private void UpdateDialogParts(bool bState)
        {
            // bState true means masked display with the confirmation box usable; false means plain
            // text with the confirmation box and its label disabled.
            if (bState == true)
            {
                // パスワードは'●'で表示
                this.textBox_Password.PasswordChar = '●';
                this.textBox_ReviewPassword.PasswordChar = '●';
            }
            else
            {
                // パスワードはそのまま表示
                this.textBox_Password.PasswordChar = (char)0;
                this.textBox_ReviewPassword.PasswordChar = (char)0;
            }
            this.textBox_ReviewPassword.Enabled = bState;
            this.label_ReviewPassword.Enabled = bState;
        }

        /// <summary>
        /// 確認用パスワードの色設定
        /// </summary>
        private void ChangeReviewPasswordColor()
        {
            // Gives immediate feedback through the background colour, independent of whether the
            // lengths are valid.
            if (textBox_Password.Text != textBox_ReviewPassword.Text)
            {
                textBox_ReviewPassword.BackColor = WebServerAccountCommon.Password_Unmatch_Color;
            }
            else
            {
                textBox_ReviewPassword.BackColor = WebServerAccountCommon.Password_match_Color;
            }
        }
        /// <summary>
        /// パスワードの長さチェック
        /// </summary>
        /// <param name="iPasswordLength">パスワード長さ</param>
        /// <param name="iReviewPasswordLength">確認用パスワード長さ</param>
        private bool CheckPasswordLength(int iPasswordLength, int iReviewPasswordLength)
        {
            bool bResult = true;
            // Each box must hold 6 to 32 characters, which agrees with their MaxLength of 32. For
            // example, lengths 5 and 5 fail here even if the texts match.
            if ((6 > textBox_Password.Text.Length) || (32 < textBox_Password.Text.Length)
             || (6 > textBox_ReviewPassword.Text.Length) || (32 < textBox_ReviewPassword.Text.Length))
            {
                bResult = false;
            }
            else if ((iPasswordLength != iReviewPasswordLength) || (textBox_Password.Text != textBox_ReviewPassword.Text))
            {
                bResult = false;
            }
            // パスワードのチェック結果を戻り値に格納
            return bResult;
        }
        /// <summary>
        /// ユーザー名の長さをチェックする
        /// </summary>
        /// <param name="bPasswordcheck">パスワードチェック結果</param>
        /// <param name="iUserNameLength">ユーザー名の長さ</param>
        private bool CheckUserNameLength(bool bPasswordcheck, int iUserNameLength)
        {
            bool bResult = false;
            // For example, a valid password with a name of length 0 gives false, and a valid
            // password with a name of length 3 gives true.
            if ((bPasswordcheck == true) && (0 < iUserNameLength))
            {
                bResult = true;
            }
            return bResult;
        }
    }
}

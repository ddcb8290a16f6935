/*
 * Dialog that takes the current, new and confirmation web-server passwords for one user and checks
 * them as they are typed. Every text change runs CheckInputState, which colours the confirmation
 * box by match and enables OK only when new and confirmation are identical and 6 to 32 characters
 * long. Leaving a box rejects any character that is not single-byte in Shift_JIS and restores the
 * last accepted text. The eye button toggles plain-text display and mirrors the new password into
 * the disabled confirmation box. SetData must be called before showing, to supply the title parts
 * and the password to compare against.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class WebServerPasswordChangeDialog : Form
    {
        /// <summary>
        /// Replaced by the caller's list in SetData; nothing else in this class reads it.
        /// </summary>
        List<String> m_UserNameList = new List<string>();
        String m_username;          // ユーザー名
        /// <summary>
        /// Shown with the user name in the title by SetTitle.
        /// </summary>
        String m_szNo;              // 伝送No
        
        /// <summary>
        /// Value the current-password box must equal for OK to be accepted; set only by SetData.
        /// </summary>
        String m_oldPassword;       // 現在のパスワード
        /// <summary>
        /// Last text that passed CheckLength when the box lost focus, restored if a later entry
        /// fails; reset to empty by SetData.
        /// </summary>
        String m_oldCurrentPassword;// 現在のパスワードテキストボックス値保持用
        String m_oldNewPassword;    // 新規パスワードテキストボックス値保持用
        String m_oldReviewPassword; // 確認用パスワードテキストボックス値保持用

        /// <summary>
        /// True while passwords are shown in plain text; in that state the confirmation box is
        /// disabled and mirrors the new password.
        /// </summary>
        bool m_btnEye = false;      //目ボタン表示切り替えフラグ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WebServerPasswordChangeDialog()
        {
            //画面の初期化
            InitializeComponent();

            //コントロールの文字列設定
            InitializeControlString();

            // Runs before SetData, while all boxes are empty, so OK starts disabled and the
            // confirmation box starts with the match colour.
            CheckInputState();

            // 当クラスのWindowsフォーム及び子コントロールにフォント反映（高DPI対応）
            StringResource.Instance.ChangeFontInControl(this);
        }

        #region ダイアログイベント

        /// <summary>
        /// 新規パスワードテキストボックス変更時処理
        /// 
        ///     引数：sender オブジェクト参照
        ///           e 引数
        /// </summary>
        private void textBox_NewPassword_TextChanged(object sender, EventArgs e)
        {
            // In plain-text mode the user cannot type in the disabled confirmation box, so copying
            // keeps the two equal and lets OK be enabled by length alone.
            if (true == m_btnEye)
            {
                //確認用パスワードテキストボックスに新規パスワードの値をセットする
                textBox_ReviewPassword.Text = textBox_NewPassword.Text;
            }
            //入力チェック
            CheckInputState();
        }

        /// <summary>
        /// 確認用パスワードテキストボックス変更時処理
        /// 
        ///     引数：sender オブジェクト参照
        ///           e 引数
        /// </summary>
        private void textBox_ReviewPassword_TextChanged(object sender, EventArgs e)
        {
            //入力チェック
            CheckInputState();
        }

        /// <summary>
        /// 現在のパスワードテキストボックス変更時処理
        /// 
        ///     引数：sender オブジェクト参照
        ///           e 引数
        /// </summary>
        private void textBox_CurrentPassword_TextChanged(object sender, EventArgs e)
        {
            //入力チェック
            CheckInputState();
        }


        /// <summary>
        /// OKボタン押下時処理
        ///     引数：sender オブジェクト参照
        ///           e 引数
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            // 現在のパスワード相違エラー
            if (this.textBox_CurrentPassword.Text != m_oldPassword)
            {
                // Mismatch: resetting DialogResult to None cancels the OK result set by the
                // button, so the form stays open with the current password selected for retyping.
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.GXW3_WORKWINDOW_PARAMETER_STRID_82465),
                                  StringResource.Instance.GetString(GXW3StringID.GXW3_WORKWINDOW_PARAMETER_STRID_10000),
                                  MessageBoxButtons.OK,
                                  MessageBoxIcon.Asterisk,
                                  MessageBoxDefaultButton.Button3);

                //ダイアログを消さない
                this.DialogResult = DialogResult.None;
                this.textBox_CurrentPassword.SelectAll();
                this.textBox_CurrentPassword.Focus();
                
                return;
            }
            else
            {
                // Match: DialogResult stays OK from the button, so the form closes after this
                // message.
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.GXW3_WORKWINDOW_PARAMETER_STRID_82463),
                    StringResource.Instance.GetString(GXW3StringID.GXW3_WORKWINDOW_PARAMETER_STRID_10000),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button3);

                return;
                
            }

        }

        #endregion
        #region 入力パスワードテキストボックス変更完了時イベント

        /// <summary>
        /// パスワードテキストボックス変更時処理
        /// 
        ///     引数：sender オブジェクト参照
        ///           e 引数
        /// </summary>
        private void textBox_CurrentPassword_TextConf(object sender, EventArgs e)
        {
            // Runs on Leave, so a rejected entry is caught as soon as focus moves on; the reset
            // DialogResult keeps the form open if OK caused the focus change.
            if (false == CheckLength(this.textBox_CurrentPassword.Text))
            {
                this.DialogResult = DialogResult.None;
                this.textBox_CurrentPassword.SelectAll();
                this.textBox_CurrentPassword.Focus();
                // Restoring the text fires TextChanged, which reruns CheckInputState on the
                // restored value.
                this.textBox_CurrentPassword.Text = m_oldCurrentPassword;
                return;
            }
            // Remember the accepted text as the value to fall back to next time.
            m_oldCurrentPassword = this.textBox_CurrentPassword.Text;
            return;
        }

        /// <summary>
        /// パスワードテキストボックス変更時処理
        /// 
        ///     引数：sender オブジェクト参照
        ///           e 引数
        /// </summary>
        private void textBox_NewPassword_TextConf(object sender, EventArgs e)
        {
            // Same Leave check as for the current password, applied to the new password.
            if (false == CheckLength(this.textBox_NewPassword.Text))
            {
                this.DialogResult = DialogResult.None;
                this.textBox_NewPassword.SelectAll();
                this.textBox_NewPassword.Focus();
                this.textBox_NewPassword.Text = m_oldNewPassword;
                return;
            }
            m_oldNewPassword = this.textBox_NewPassword.Text;
            return;
        }

        /// <summary>
        /// パスワードテキストボックス変更時処理
        /// 
        ///     引数：sender オブジェクト参照
        ///           e 引数
        /// </summary>
        private void textBox_ReviewPassword_TextConf(object sender, EventArgs e)
        {
            // Same Leave check, applied to the confirmation password.
            if (false == CheckLength(this.textBox_ReviewPassword.Text))
            {
                this.DialogResult = DialogResult.None;
                this.textBox_ReviewPassword.SelectAll();
                this.textBox_ReviewPassword.Focus();
                this.textBox_ReviewPassword.Text = m_oldReviewPassword;
                return;
            }
            m_oldReviewPassword = this.textBox_ReviewPassword.Text;
            return;
        }
        #endregion

        #region パブリックメソッド

        /// <summary>
        /// ダイアログにデータをセット
        /// 
        ///     引数：szNo 伝送No
        ///           username ユーザー名
        ///           UserNameList ユーザー名リスト
        ///           oldPassword 現在のパスワード
        /// </summary>
        public void SetData(String szNo, String username, List<String> UserNameList, String oldPassword)
        {
            this.m_szNo = szNo;
            this.m_username = username;
            this.m_UserNameList = UserNameList;
            this.m_oldPassword = oldPassword;
            // Clear the fallback values so a rejected first entry restores an empty box.
            this.m_oldCurrentPassword = "";
            this.m_oldNewPassword = "";
            this.m_oldReviewPassword = "";
            // Needs m_szNo and m_username set above.
            SetTitle();
        }

        /// <summary>
        /// 目ボタンのイベント
        /// 
        ///     引数：sender オブジェクト参照
        ///           e 引数
        /// </summary>
        private void button_PASS_SHOW_Click(object sender, EventArgs e)
        {
            // Toggle: switching to shown clears the mask and disables confirmation; switching back
            // restores the mask and re-enables it.
            if(false == m_btnEye)
            {
                m_btnEye = true;
                UpdateDialogParts(false);
            }
            else
            {
                m_btnEye = false;
                UpdateDialogParts(true);
            }

            // 確認用パスワードに新規パスワードをセットする
            textBox_ReviewPassword.Text = textBox_NewPassword.Text;

            // Redraw the button so its colour reflects the new m_btnEye state.
            SetImage();
        }

        /// <summary>
        /// テストボックスフォーカス取得時処理
        /// 
        ///     引数：sender オブジェクト参照
        ///           e 引数
        /// </summary>
        private void textbox_GotFocus(object sender, EventArgs e)
        {
            // Select the whole text on focus, so typing replaces the entry instead of appending to
            // it.
            TextBox tex = (TextBox)sender;
            tex.SelectAll();
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// タイトルをセット
        /// </summary>
        private void SetTitle()
        {
            //ダイアログタイトルを伝送Noとユーザー名を付けて表示
            this.Text = StringResource.Instance.GetString(GXW3StringID.GXW3_WORKWINDOW_PARAMETER_STRID_82416) +
                        "(" + m_szNo + ":" + m_username + ")";
        }

        /// <summary>
        /// 入力内容チェック
        /// </summary>
        /// <returns>常にtrue</returns>
        public bool CheckInputState()
        {
            //再入力用パスワード比較チェック
            ChangeReviewPasswordColor();
            //パスワード比較チェック
            bool lengthCheck = false;
            // Both arguments are the current text lengths, so the result depends only on the two
            // boxes' contents.
            lengthCheck = CheckPasswordLength(this.textBox_NewPassword.Text.Length, this.textBox_ReviewPassword.Text.Length);

            this.button_OK.Enabled = lengthCheck;

            // The result lies in OK's Enabled state; the return value carries no information.
            return true;
        }

        /// <summary>
        /// Shift_JISのバイト長チェック
        /// </summary>
        /// <param name="Inputstring">入力文字列</param>
        public Boolean CheckLength(String Inputstring)
        {
            // For example "abc123" is 6 chars and 6 Shift_JIS bytes and passes; any character
            // encoded in two bytes makes the byte count exceed the length and fails.
            int StringLength = Inputstring.Length;
            // An empty string gives 0 bytes for 0 chars and passes.
            if (System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(Inputstring) != StringLength)
            {
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.GXW3_WORKWINDOW_PARAMETER_STRID_82466),
                                StringResource.Instance.GetString(GXW3StringID.GXW3_WORKWINDOW_PARAMETER_STRID_10000),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk,
                                MessageBoxDefaultButton.Button3);
                // The caller then restores the previous accepted text.
                return false;
            }
            return true;
        }

        /// <summary>
        /// コントロールプロパティ文字列設定
        /// </summary>
        private void InitializeControlString()
        {
            this.button_OK.Text                     = StringResource.Instance.GetString(GXW3StringID.GXW3_WORKWINDOW_PARAMETER_STRID_82401);
            this.button_Cancel.Text                 = StringResource.Instance.GetString(GXW3StringID.GXW3_WORKWINDOW_PARAMETER_STRID_82402);
            this.label_NewPassword.Text             = StringResource.Instance.GetString(GXW3StringID.GXW3_WORKWINDOW_PARAMETER_STRID_82417);
            this.label_ReviewPassword.Text          = StringResource.Instance.GetString(GXW3StringID.GXW3_WORKWINDOW_PARAMETER_STRID_82418);
            this.label_MSG_Password.Text            = StringResource.Instance.GetString(GXW3StringID.GXW3_WORKWINDOW_PARAMETER_STRID_82450);
            this.label_Explan.Text                  = StringResource.Instance.GetString(GXW3StringID.GXW3_WORKWINDOW_PARAMETER_STRID_82451);
            this.label_CurrentPassword.Text         = StringResource.Instance.GetString(GXW3StringID.GXW3_WORKWINDOW_PARAMETER_STRID_82419);
            // The button needs its image and colour set before the form is first shown.
            SetImage();
        }

        /// <summary>
        /// 画像設定
        /// </summary>
        private void SetImage()
        {
            // パスワードの目ボタンに目の画像を設定し、背景カラーを灰色にする
            Bitmap b = new Bitmap(this.Pass_ImageList.Images[0]);
            // Makes the configured transparent colour see-through in this copy, leaving the image
            // list's image unchanged.
            b.MakeTransparent(ColorDefine.Icon_TransparentColor);
            // Colour signals the state: one colour while masked, another while the text is shown.
            if(false == m_btnEye)
            {
                this.button_PASS_SHOW.BackColor = WebServerAccountCommon.PasswordChgBtn_Show_Color;
            }
            else
            {
                this.button_PASS_SHOW.BackColor = WebServerAccountCommon.PasswordChgBtn_Hide_Color;
            }
            this.button_PASS_SHOW.Image = b;
        }

        /// <summary>
        /// ダイアログ上のパーツを更新するメソッド
        /// 
        /// 引数　：状態
        /// </summary>
        private void UpdateDialogParts(bool bState)
        {
            // True means masked, the state used when leaving plain-text mode.
            if (true == bState)
            {
                textBox_CurrentPassword.PasswordChar = '●';
                textBox_NewPassword.PasswordChar = '●';
                textBox_ReviewPassword.PasswordChar = '●';
            }
            else
            {
                // '\0' turns the mask off, so the text shows as typed.
                textBox_CurrentPassword.PasswordChar = '\0';
                textBox_NewPassword.PasswordChar = '\0';
                textBox_ReviewPassword.PasswordChar = '\0';
            }
            
            // The confirmation box and its label are usable only while masked; in plain-text mode
            // the box is fed from the new password instead.
            textBox_ReviewPassword.Enabled = bState;
            label_ReviewPassword.Enabled = bState;

            return;
        }

        /// <summary>
        /// 確認用パスワード比較して背景色を変更するメソッド
        /// 
        /// 引数　：なし
        /// 戻り値：なし
        /// </summary>
        private void ChangeReviewPasswordColor()
        {
            //新規パスワード・確認用パスワード比較チェック
            if (this.textBox_NewPassword.Text != this.textBox_ReviewPassword.Text)
            {
                // Any difference, including empty against non-empty, gives the mismatch colour;
                // two empty boxes count as matching.
                this.textBox_ReviewPassword.BackColor = WebServerAccountCommon.Password_Unmatch_Color;
            }
            else
            {
                this.textBox_ReviewPassword.BackColor = WebServerAccountCommon.Password_match_Color;
            }
        }

        /// <summary>
        /// パスワード長チェックメソッド
        /// 
        /// 引数　：パスワードLength
        ///         確認用パスワードLength
        /// 戻り値：true:チェックOK false:チェックNG
        /// </summary>
        private bool CheckPasswordLength(int iPasswordLength, int iReviewPasswordLength)
        {
            bool bRet = true;
            // Both boxes must be 6 to 32 characters; 32 also equals each box's MaxLength. For
            // example 5 characters in either box fails here before any comparison.
            if ((6 > textBox_NewPassword.Text.Length) ||
                 textBox_NewPassword.Text.Length > 32 ||
                6 > textBox_ReviewPassword.Text.Length ||
                 textBox_ReviewPassword.Text.Length > 32)
            {
                bRet = false;
            }
            else
            {
                // Lengths in range; the texts must now be equal, for example "abc123" against
                // "abc124" fails.
                if (iPasswordLength != iReviewPasswordLength ||
                    this.textBox_NewPassword.Text != this.textBox_ReviewPassword.Text)
                {
                    bRet = false;
                }
            }

            // True only when both checks pass; it becomes OK's Enabled state.
            return bRet;
        }
        #endregion
    }
}

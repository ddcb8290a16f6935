/*
 * Shows a password prompt and checks the typed text against a stored hash. The caller passes the
 * registered hash to Initialize; OK then hashes the text box contents through HashController,
 * using a byte position of 32, and compares the result with that hash. On a match it sets
 * DialogResult.OK, clears m_ShowMessageFlag and closes. On a mismatch it shows an error and the
 * dialog stays open. Every other way of closing goes through OnFormClosing, which asks for Yes/No
 * confirmation while the flag is still set. An eye icon switches masking of the text box on and
 * off and colours its background by mode and mouse hover.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Reflection; //追加

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;
using System.Runtime.InteropServices; //追加

using System.IO;


namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.ServiceAccountSetting
{
    /// <summary>
    /// 端末付属品設定パスワード認証ダイアログスーパークラス
    /// </summary>
    public class PasswordAuthenticationDialog : ServiceAccountSettingBaseDialog
    {
        #region 固有定数宣言

        /// <summary>
        /// 背景色スタイル指定用列挙型
        /// </summary>
        private enum BackColorStyle
        {
            /// <summary>
            /// Chosen when the text is masked; it is also the colour set at start-up.
            /// </summary>
            HidePassword,       // パスワード非表示モード
            ShowPassword,       // パスワード表示モード
            /// <summary>
            /// Only used while the cursor rests on the eye icon; MouseLeave replaces it with the
            /// colour for the current mode.
            /// </summary>
            HoverPassword,      // マウスホバー状態モード
        }

        #endregion

        #region メンバ変数

        /// <summary>
        /// Set only by Initialize and compared against the hash of the typed text on every OK
        /// click.
        /// </summary>
        private List<byte> m_RegistPassword;            // 登録されているハッシュ値
        private int m_ByteCount;                        // ハッシュ計算時、何バイト目から文字列を使用するか
        /// <summary>
        /// Stays null until Initialize runs, so OkButton_Click needs Initialize to have been called
        /// before the dialog is shown.
        /// </summary>
        private HashController m_HashController = null; // ハッシュ関数制御用
        /// <summary>
        /// Masking state is read by comparing the text box's PasswordChar with this value, so this
        /// field must match what InitializeDialog assigns.
        /// </summary>
        private char m_PasswordChar;                    // パスワード文字
        private Color m_BackColor_HidePassword;         // パスワード非表示モードの背景色
        private Color m_BackColor_ShowPassword;         // パスワード表示モードの背景色
        private Color m_BackColor_HoverPassword;        // ホバーモードの背景色

        #endregion

        #region public メソッド

        /// <summary>
        /// 初期化時のプロパティの初期値と表示状態を
        /// 設定する処理を呼び出します。
        /// </summary>
        public PasswordAuthenticationDialog()
        {
            // ハッシュ計算時の使用バイト位置
            this.m_ByteCount = 32;

            // パスワード文字の設定
            this.m_PasswordChar = '●';

            // 背景色の設定
            this.m_BackColor_HidePassword = Color.FromArgb(169, 199, 204);
            // The colours are assigned before InitializeComponent and InitializeDialog, because
            // InitializeDialog already paints the icon with the hide colour.
            this.m_BackColor_ShowPassword = Color.FromArgb(255, 180, 95);
            this.m_BackColor_HoverPassword = Color.FromArgb(255, 226, 174);

            // デザイナで作られたメソッドのコール
            InitializeComponent();

            // 表示文字列取得のためのリソース情報設定
            m_stringTable = StringTable.CreateStringTable<PasswordAuthenticationDialog>(this);
            // m_stringTable must exist before InitializeDialog runs, since every caption there is
            // fetched from it.
            AppName = m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME);

            // 本ダイアログの初期化処理
            InitializeDialog();

            //キャンセルボタン設定
            this.CancelButton = this.Cancelbutton;
        }

        /// <summary>
        /// 初期化時の処理を行います
        /// </summary>
        private void InitializeDialog()
        {
            // ダイアログタイトルの初期設定
            this.Text = m_stringTable.GetString(GXW3StringID.PasswordAuthenticationTitle);

            Title_Description.Text = m_stringTable.GetString(GXW3StringID.PasswordAuthenticationDescription);
            Title_Password.Text = m_stringTable.GetString(GXW3StringID.Password);
            OKButton.Text = m_stringTable.GetString(GXW3StringID.OK);
            Cancelbutton.Text = m_stringTable.GetString(GXW3StringID.Cancel);
            // Replaces the designer's '*'; without this the click and leave handlers would treat
            // the box as unmasked from the start.
            TextBoxPassword.PasswordChar = m_PasswordChar;

            // アプリケーション埋め込みリソースからのBitmap取得
            Assembly assembly = Assembly.GetExecutingAssembly();
            // The resource name is built from the runtime type's namespace, so a derived class in
            // another namespace looks up a different name.
            string imageResourceLocation = this.GetType().Namespace + @".Resources.PasswordEye.bmp";
            System.IO.Stream imageStream = assembly.GetManifestResourceStream(imageResourceLocation);

            // ストリームからBitmap生成
            Bitmap image = new Bitmap(imageStream);
            // MakeTransparent with no argument takes the colour of the bitmap's lower-left pixel
            // as the transparent colour, so the icon background shows through.
            image.MakeTransparent();    // Bitmap全体を透明化

            // パスワード表示・非表示切替スイッチ
            PB_PasswordEye.Image = image;
            PB_PasswordEye.BorderStyle = BorderStyle.FixedSingle;
            PB_PasswordEye.BackColor = this.m_BackColor_HidePassword;

            // ツールチップ作成
            SetToolTip();

            // 終了メッセージ表示フラグ初期化
            m_ShowMessageFlag = true;

            // Called last, after the captions, the icon, the tooltip and the close-confirmation
            // flag are all in place.
            OnInitDialog();
        }

        /// <summary>
        /// Appends the unit to the title; for example "0010" and "X" give the title text followed
        /// by "(0010:X)". It overwrites the title set during initialization, so call it after
        /// construction.
        /// </summary>
        public void SetUnitInformation(string strStartIO, string strUnitName)
        {
            // The base title is fetched again instead of appending to this.Text, so repeated calls
            // do not stack suffixes.
            this.Text = m_stringTable.GetString(GXW3StringID.PasswordAuthenticationTitle)
                        + "(" + strStartIO + ":" + strUnitName + ")";
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// ツールチップ設定
        /// </summary>
        private void SetToolTip()
        {

            // ToolTipのインスタンスを設定
            this.m_ToolTip = new ToolTip(this.components);

            // 設定
            m_ToolTip.InitialDelay = 2000;
            // The tooltip appears 2 s after hovering, 1 s when moving between tips, and hides
            // after 10 s; ShowAlways false limits it to when the form is active.
            m_ToolTip.ReshowDelay = 1000;
            m_ToolTip.AutoPopDelay = 10000;
            m_ToolTip.ShowAlways = false;

            // ToolTip文字列
            string strToolTip = GetResourceName(GXW3StringID.PasswordAuthenticationBackColorSwitchTooltip);

            // ControlにToolTipを設定
            m_ToolTip.SetToolTip(this.PB_PasswordEye, strToolTip);
        }

        /// <summary>
        /// ダイアログ初期化時の処理を行います。
        /// </summary>
        /// <param name="registPassword">認証用ハッシュ値</param>
        /// <returns>true:成功,false:失敗</returns>
        public bool Initialize(List<byte> registPassword)
        {
            // 認証用ハッシュ値を設定
            this.m_RegistPassword = registPassword;

            // ハッシュ制御クラス初期化
            this.m_HashController = new HashController();

            // Always returns true; no check is made on registPassword.
            return true;
        }

        /// <summary>
        /// OKボタン押下イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void OkButton_Click(object sender, EventArgs e)
        {
            // Up to 16 characters, as limited by the text box's MaxLength.
            string dispPass = "";

            // テキストの取得
            dispPass = this.TextBoxPassword.Text;

            // テキストのハッシュ値を計算
            List<byte> hashValue = this.m_HashController.GetHashValue(dispPass, m_ByteCount);

            // 認証失敗の場合はメッセージ表示
            if (!this.m_HashController.CompareHashValue(m_RegistPassword, hashValue))
            {
                // 認証を促すメッセージ文章の取得
                string message = "";
                // On a wrong password the dialog stays open and the flag is left set, so a later
                // close still asks for confirmation.
                message = m_stringTable.GetString(GXW3StringID.ErrorPasswordAuthentication);
                MessageBox.Show(message, AppName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                // フォーカス設定
                this.TextBoxPassword.Focus();
                // Selecting all lets the user type over the rejected text directly.
                this.TextBoxPassword.SelectAll();
                return;
            }

            // OK結果設定
            this.DialogResult = DialogResult.OK;

            // 終了メッセージ表示フラグ初期化
            this.m_ShowMessageFlag = false;

            // The flag is cleared before Close, so OnFormClosing returns at once and the OK result
            // is kept without a confirmation prompt.
            this.Close();
        }

        /// <summary>
        /// Cancelボタン押下イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            // ダイアログクローズ
            Close();
        }

        /// <summary>
        /// ダイアログクローズ通知ハンドラ。
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // 認証成功時には何も行わない。
            if (!m_ShowMessageFlag) return;

            // 確認メッセージの取得
            string message = m_stringTable.GetString(GXW3StringID.QuestionExitPasswordAuthentication);

            // MessageBoxによる確認
            DialogResult yesnoresult = MessageBox.Show(message, AppName, MessageBoxButtons.YesNo,
                            MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);

            // Noが押された場合、処理を抜ける
            if (DialogResult.Yes != yesnoresult)
            {
                // クローズ不可能に設定
                e.Cancel = true;
                // Setting e.Cancel keeps the form open; this path also covers Esc, because the
                // constructor makes Cancelbutton the form's CancelButton.
                return;
            }

            // ダイアログの応答を設定
            DialogResult = DialogResult.Cancel;
        }

        #region パスワード表示・非表示切り替えイベント

        /// <summary>
        /// クリック時、パスワード表示・非表示し、色を変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PB_PasswordEye_Click(object sender, EventArgs e)
        {
            // デフォルト表示の場合
            if (m_PasswordChar == this.TextBoxPassword.PasswordChar)
            {
                // パスワード文字を解除し、その文字列を直に見えるようにする
                this.TextBoxPassword.PasswordChar = '\0';

                // パスワード表示モードへ変更
                SetBackColorStyle(BackColorStyle.ShowPassword);
            }
            else
            {
                // パスワード文字を●に設定し、その文字列を見えないようにする
                this.TextBoxPassword.PasswordChar = m_PasswordChar;

                // パスワード非表示モードへ変更
                SetBackColorStyle(BackColorStyle.HidePassword);
            }
        }

        /// <summary>
        /// パスワード表示切替アイコンにマウスカーソルが重なっているとき、背景色を変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PB_PasswordEye_MouseHover(object sender, EventArgs e)
        {
            // ホバーモードへ変更
            SetBackColorStyle(BackColorStyle.HoverPassword);
        }

        /// <summary>
        /// パスワード表示切替アイコンからマウスカーソルが離れた時、背景色を変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PB_PasswordEye_MouseLeave(object sender, EventArgs e)
        {
            // Restores the mode colour after hover: a masked box gets the hide colour, and an
            // unmasked box (PasswordChar '\0') gets the show colour.
            if (m_PasswordChar == this.TextBoxPassword.PasswordChar)
            {
                // パスワード非表示モードへ変更
                SetBackColorStyle(BackColorStyle.HidePassword);
            }
            else
            {
                // パスワード表示モードへ変更
                SetBackColorStyle(BackColorStyle.ShowPassword);
            }
        }

        /// <summary>
        /// パスワード表示切替アイコンに背景色の状態による色を与えている
        /// </summary>
        /// <param name="style">パスワード表示切替アイコンの背景色状態</param>
        private void SetBackColorStyle(BackColorStyle style)
        {
            // 色の入れ物を作る
            Color backColor = this.m_BackColor_HidePassword;

            // 指定されたスタイルで処理分け
            switch (style)
            {
                // Each case maps one style to its stored colour; a value outside the enum keeps
                // the hide colour set just before the switch.
                case BackColorStyle.HidePassword:     // パスワード非表示モード
                    // パスワード非表示モードの背景色を設定
                    backColor = this.m_BackColor_HidePassword;
                    break;

                // Click calls this right away, so the mode colour replaces the hover colour while
                // the cursor is still over the icon.
                case BackColorStyle.ShowPassword:     // パスワード表示モード
                    // パスワード表示モードの背景色を設定
                    backColor = this.m_BackColor_ShowPassword;
                    break;

                // Hover colour is independent of mode; only MouseLeave works out which mode colour
                // to return to.
                case BackColorStyle.HoverPassword:    // ホバーモード
                    // ホバーモードの背景色を設定
                    backColor = this.m_BackColor_HoverPassword;
                    break;
            }
            // パスワード表示照会アイコンにバックグラウンド色を与える
            PB_PasswordEye.BackColor = backColor;
        }

        #endregion
        #endregion

        /// <summary>
        /// 
        ///     リソースを使用するすべてのアンマネージド リソースをクリーンアップします。
        /// 
        /// </summary>
        /// 
        /// <param name="disposing">
        /// 
        ///     マネージド リソースが破棄される場合は true。マネージド リソースが破棄されない場合は false。
        /// 
        /// </param>
        /// 
        protected override void Dispose(bool disposing)
        {
            // Both tooltips were created with this container, so disposing it also disposes them.
            if (disposing && (components != null))
            {
                // Disposing components releases the objects that were added to the container.
                components.Dispose();               // コンポーネントの破棄処理
            }
            // Called in every case so the base form releases its own resources.
            base.Dispose(disposing);                // 基底クラス破棄処理呼出
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        ///     デザイナ サポートに必要なメソッドです。
        ///     このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Cancelbutton = new System.Windows.Forms.Button();
            this.OKButton = new System.Windows.Forms.Button();
            this.Title_Description = new System.Windows.Forms.Label();
            this.Title_Password = new System.Windows.Forms.Label();
            this.TextBoxPassword = new System.Windows.Forms.TextBox();
            this.PB_PasswordEye = new System.Windows.Forms.PictureBox();
            this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.PB_PasswordEye)).BeginInit();
            this.SuspendLayout();
            // 
            // Cancelbutton
            // 
            this.Cancelbutton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancelbutton.Location = new System.Drawing.Point(351, 90);
            this.Cancelbutton.Name = "Cancelbutton";
            this.Cancelbutton.Size = new System.Drawing.Size(77, 25);
            this.Cancelbutton.TabIndex = 4;
            this.Cancelbutton.UseVisualStyleBackColor = true;
            this.Cancelbutton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // OKButton
            // 
            this.OKButton.Location = new System.Drawing.Point(268, 90);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(77, 25);
            this.OKButton.TabIndex = 3;
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // Title_Description
            // 
            this.Title_Description.Location = new System.Drawing.Point(12, 26);
            this.Title_Description.Name = "Title_Description";
            this.Title_Description.Size = new System.Drawing.Size(410, 19);
            this.Title_Description.TabIndex = 0;
            // 
            // Title_Password
            // 
            this.Title_Password.Location = new System.Drawing.Point(14, 60);
            this.Title_Password.Name = "Title_Password";
            this.Title_Password.Size = new System.Drawing.Size(89, 19);
            this.Title_Password.TabIndex = 1;
            this.Title_Password.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TextBoxPassword
            // 
            this.TextBoxPassword.Location = new System.Drawing.Point(128, 60);
            this.TextBoxPassword.MaxLength = 16;
            this.TextBoxPassword.Name = "TextBoxPassword";
            this.TextBoxPassword.PasswordChar = '*';
            this.TextBoxPassword.Size = new System.Drawing.Size(269, 19);
            this.TextBoxPassword.TabIndex = 2;
            // 
            // PB_PasswordEye
            // 
            this.PB_PasswordEye.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PB_PasswordEye.Location = new System.Drawing.Point(404, 60);
            this.PB_PasswordEye.Name = "PB_PasswordEye";
            this.PB_PasswordEye.Size = new System.Drawing.Size(24, 19);
            this.PB_PasswordEye.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PB_PasswordEye.TabIndex = 5;
            this.PB_PasswordEye.TabStop = false;
            this.PB_PasswordEye.Click += new System.EventHandler(this.PB_PasswordEye_Click);
            this.PB_PasswordEye.MouseLeave += new System.EventHandler(this.PB_PasswordEye_MouseLeave);
            this.PB_PasswordEye.MouseHover += new System.EventHandler(this.PB_PasswordEye_MouseHover);
            // 
            // PasswordAuthenticationDialog
            // 
            this.AcceptButton = this.OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 124);
            this.Controls.Add(this.PB_PasswordEye);
            this.Controls.Add(this.TextBoxPassword);
            this.Controls.Add(this.Title_Password);
            this.Controls.Add(this.Title_Description);
            this.Controls.Add(this.Cancelbutton);
            this.Controls.Add(this.OKButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PasswordAuthenticationDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.PB_PasswordEye)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region メンバ変数
        /// <summary>
        /// Holds the components given to it at construction, so Dispose can release them together.
        /// </summary>
        private IContainer components;                                 // コンポーネント (設計に必要です)
        private System.Windows.Forms.Button Cancelbutton;               // [キャンセル]ボタン
        /// <summary>
        /// Protected, unlike the other controls, so derived dialogs can reach the OK button.
        /// </summary>
        protected System.Windows.Forms.Button OKButton;                 // [OK]ボタン
        private System.Windows.Forms.Label Title_Description;           // 認証用文字列
        private System.Windows.Forms.Label Title_Password;              // 標題用（パスワード）文字列
        /// <summary>
        /// MaxLength 16; the designer sets '*' as its mask, and InitializeDialog replaces it with
        /// m_PasswordChar.
        /// </summary>
        private System.Windows.Forms.TextBox TextBoxPassword;					 // パスワード入力欄
        private System.Windows.Forms.PictureBox PB_PasswordEye;         // パスワード表示用ビットマップ
        private System.Windows.Forms.ToolTip ToolTip;                   // ツールチップインスタンス作成
        /// <summary>
        /// Created in SetToolTip and holds the eye icon's tooltip text.
        /// </summary>
        private ToolTip          m_ToolTip;                             // メッセージ表示用ツールチップ

        #endregion
    }
}

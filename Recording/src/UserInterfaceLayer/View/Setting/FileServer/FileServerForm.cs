/*
 * Provides a dialog that edits a file server setting model and keeps the three text boxes tied to
 * it. TextChanging handlers refuse any edit that would pass the length limit, and TextValidating
 * handlers push the committed text into the model through its Change methods. After each attempt,
 * the boxes are rewritten from the model. The OK and test buttons first run the model's overall
 * check, which focuses the offending box and reports it. The shared edited flag decides whether
 * closing without OK asks the user to confirm discarding changes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Recording.BusinessLogicLayer.Function.Setting.FileServer;
using Recording.BusinessLogicLayer.ModelData.Setting.FileServer;
using Recording.Properties;
using Recording.UserInterfaceLayer.Common;
using Recording.UserInterfaceLayer.Helper;
using Recording.UserInterfaceLayer.View.Helper;

namespace Recording.UserInterfaceLayer.View.Setting.FileServer
{
	/// <summary>
	/// ファイルサーバ設定フォーム
	/// </summary>
	internal partial class FileServerForm : Form
	{
		/// <summary>
		/// エラーメッセージ用マップ（Map[エラー理由]=エラーメッセージ）
		/// </summary>
		private readonly Dictionary<FileServerSetting.CheckSettingsResult, string> errorMessageMap = new Dictionary<FileServerSetting.CheckSettingsResult, string> {
			{ FileServerSetting.CheckSettingsResult.NoUserNameEntered, CreateNoEnteredMessage(UIResources.UI_00190012) },
			{ FileServerSetting.CheckSettingsResult.NoPasswordEntered, CreateNoEnteredMessage(UIResources.UI_00190013) },
			{ FileServerSetting.CheckSettingsResult.NoPathEntered    , CreateNoEnteredMessage(UIResources.UI_00190015) }
		};

		/// <summary>
		/// 注目テキストボックス用マップ
		/// （Map[エラー理由]=注目するテキストボックス）
		/// </summary>
		private readonly Dictionary<FileServerSetting.CheckSettingsResult, Control> focusedControlMap;
		
		/// <summary>
		/// ファイルサーバ設定クラスのインスタンス
		/// </summary>
		private readonly FileServerSetting model;
		
		/// <summary>
		/// データ編集されたかどうか
		/// </summary>
		private bool edited;
		
		/// <summary>
		/// 未入力エラーのメッセージを生成して返却する
		/// </summary>
		/// <param name="itemName">項目名</param>
		/// <returns>メッセージの文字列</returns>
		private static string CreateNoEnteredMessage(string itemName)
		{
			// Fills the shared "not entered" message template with the item name, using the
			// invariant culture so the output does not depend on the current locale.
			return string.Format(CultureInfo.InvariantCulture, UIMessages.MI_00000005, itemName);
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="model">ファイルサーバ設定クラスのインスタンス</param>
		public FileServerForm(FileServerSetting model)
		{
			// Must run before the focus map is built, because the text boxes it references are
			// created here; building the map first would store null controls.
			this.InitializeComponent();

			// Only these three check results have a target control, so looking up any other result
			// in ChangeFocusedControl throws KeyNotFoundException.
			this.focusedControlMap = new Dictionary<FileServerSetting.CheckSettingsResult, Control>
			{
				{ FileServerSetting.CheckSettingsResult.NoPathEntered    , this.pathTextBox     },
				{ FileServerSetting.CheckSettingsResult.NoUserNameEntered, this.userNameTextBox },
				{ FileServerSetting.CheckSettingsResult.NoPasswordEntered, this.passwordTextBox }
			};

			// ユーザ名、パスワード、ファイル保存場所について入力可能な最大文字数を設定する。ただし、文字列には空白も含みます。
			this.pathTextBox.MaxLength     = FileServerSetting.MaximumTextLengthMap[FileServerSetting.PropertyType.SaveLocation];
			this.userNameTextBox.MaxLength = FileServerSetting.MaximumTextLengthMap[FileServerSetting.PropertyType.UserName];
			this.passwordTextBox.MaxLength = FileServerSetting.MaximumTextLengthMap[FileServerSetting.PropertyType.Password];
			
			// The model is only stored here; nothing is read from it until the Load event fills
			// the boxes.
			this.model = model;
		}

		/// <summary>
		/// リソースから文字列を読み込んで各コントロールにセットする
		/// </summary>
		private void LoadResources()
		{
			// Replaces the designer's placeholder texts with resource strings, so this must run
			// before the form is shown.
			this.Text                              = UIResources.UI_00190001;
			this.fileServerGroupLabel.Text         = UIResources.UI_00190002;
			this.userNameLabel.Text                = UIResources.UI_00190004;
			this.passwordLabel.Text                = UIResources.UI_00190005;
			this.pathLabel.Text                    = UIResources.UI_00190007;
			this.fileSaveTestButton.Text           = UIResources.UI_00190010;
			this.okButton.Text                     = UIResources.UI_00000001;
			this.cancelButton.Text                 = UIResources.UI_00000002;
		}
		
		/// <summary>
		/// 各コントロールをリフレッシュする
		/// </summary>
		private void RefreshDisplay()
		{
			// Overwrites all three boxes from the model, so each box shows what the model holds
			// after a change attempt rather than what the user typed.
			this.pathTextBox.Text     = this.model.SaveLocation;
			this.userNameTextBox.Text = this.model.UserName;
			this.passwordTextBox.Text = this.model.Password;
		}

		/// <summary>
		/// 入力エラーのあるコントロールにフォーカスを移動する
		/// </summary>
		/// <param name="checkSettingResult">入力チェック結果</param>
		private void ChangeFocusedControl(FileServerSetting.CheckSettingsResult checkSettingResult)
		{
			// Throws if the result has no entry in the focus map.
			this.focusedControlMap[checkSettingResult].Focus();
		}
		
		/// <summary>
		/// 入力ミスのダイアログを表示する
		/// </summary>
		/// <param name="checkSettingResult">入力チェック結果</param> 
		private void ShowMessageDialog(FileServerSetting.CheckSettingsResult checkSettingResult)
		{
			// Uses the message map built at field initialisation, so the same key rule as the
			// focus map applies.
			string checkSettingResultMessage = this.errorMessageMap[checkSettingResult];
			MessageHelper.ShowInformationMessage(this, checkSettingResultMessage);
		}

		/// <summary>
		/// 入力チェックする
		/// </summary>
		/// <returns>true:入力OK／false:入力NG</returns>
		private bool CheckModelSetting()
		{
			// Any result other than IsSet counts as a failure. Focus is moved to the matching box
			// before the dialog is shown, and the caller gets false.
			FileServerSetting.CheckSettingsResult checkSettingsResult = this.model.CheckSettings();
			if (checkSettingsResult != FileServerSetting.CheckSettingsResult.IsSet)
			{
				// 入力チェックエラーのあるコントロールにフォーカスを移動する
				this.ChangeFocusedControl(checkSettingsResult);

				// 入力チェックエラーを表示する
				this.ShowMessageDialog(checkSettingsResult);

				// エラー終了する
				return false;
			}
			return true;
		}

		/// <summary>
		/// ファイル保存のテストを実行する
		/// </summary>
		private void FileSaveTest()
		{
			// Passes the model's current values, not the text box contents. The caller only
			// reaches this after the check passes and the user confirms.
			var wrapper = new TestWriteFileWrapper(this);
			wrapper.TestWriteFile(
				this.model.SettingNo,
				this.model.HostName, this.model.UserName, this.model.Password,
				this.model.Path);
		}
		
		/// <summary>
		/// フォームが開かれた時に発生するイベント
		/// </summary>
		private void FileServerForm_Load(object sender, EventArgs e)
		{
			// Texts and data are set before the font adjustment, so the adjustment works on the
			// final contents.
			LoadResources();
			this.RefreshDisplay();
			FontSizeAdjustHelper.AdjustFont(this);
		}
		
		/// <summary>
		/// フォームが閉じられる時に発生するイベント
		/// </summary>
		private void FileServerForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Asks only when something was accepted and the close is not the OK path. The flag is
			// never cleared, so undoing an edit by hand still triggers the prompt. Answering No
			// cancels the close and keeps the dialog open.
			if (this.edited && DialogResult.OK != this.DialogResult)
			{
				string message = UIMessages.MW_00000000;
				DialogResult result = MessageHelper.ShowWarningMessage(this, message, MessageHelper.ConfirmMessageButtons.YesNo);
				if (result == DialogResult.No)
				{
					e.Cancel = true;
				}
			}
		}
		
		/// <summary>
		/// ユーザ名テキストボックスで入力文字が確定されたタイミングで発生するイベント
		/// </summary>
		private void UserNameTextBox_TextValidating(object sender, CustomTextBoxTextValidatingEventArgs e)
		{
			// ユーザ名の文字数チェックをする
			if (this.model.ChangeUserName(e.NextText))
			{
				// Only an accepted change marks the form as edited; a rejected one leaves the flag
				// as it was.
				this.edited = true;
			}
			// ユーザ名の文字数による不正の場合
			else
			{
				string message = UIMessages.MI_00180012;
				MessageHelper.ShowInformationMessage(this, message);
				// Marks the committed text as rejected after the user has been told why.
				e.Cancel = true;
			}

			this.RefreshDisplay();
		}

		/// <summary>
		/// パスワードテキストボックスで入力文字が確定されたタイミングで発生するイベント
		/// </summary>
		private void PasswordTextBox_TextValidating(object sender, CustomTextBoxTextValidatingEventArgs e)
		{
			//パスワードの文字数チェックをする
			if (this.model.ChangePassword(e.NextText))
			{
				this.edited = true;
			}
			// パスワードの文字数による不正の場合
			else
			{
				string message = UIMessages.MI_00180013;
				MessageHelper.ShowInformationMessage(this, message);
				e.Cancel = true;
			}

			this.RefreshDisplay();
		}

		/// <summary>
		/// ファイル保存場所テキストボックスで入力文字が確定されたタイミングで発生するイベント
		/// </summary>
		private void PathTextBox_TextValidating(object sender, CustomTextBoxTextValidatingEventArgs e)
		{
			FileServerSetting.ChangeSaveLocationResult message;
			// The out value names the reason for failure and is read only when the change is
			// refused.
			if (this.model.ChangeSaveLocation(e.NextText, out message))
			{
				this.edited = true;
			}
			// ファイル保存先の入力値に関するエラーパターン
			else
			{
				string messageCode;
				// No default branch: a reason not listed here shows no message, but the input is
				// still rejected below.
				switch (message)
				{
					case FileServerSetting.ChangeSaveLocationResult.AbortByStringFormat:
						messageCode = UIMessages.MI_00180001;
						MessageHelper.ShowInformationMessage(this, messageCode);
						break;
					case FileServerSetting.ChangeSaveLocationResult.AbortHostName:
						messageCode = UIMessages.MI_00180003;
						MessageHelper.ShowInformationMessage(this, messageCode);
						break;
					case FileServerSetting.ChangeSaveLocationResult.AbortHostNameLength:
						messageCode = UIMessages.MI_00180004;
						MessageHelper.ShowInformationMessage(this, messageCode);
						break;
					case FileServerSetting.ChangeSaveLocationResult.AbortPathFormat:
						messageCode = UIMessages.MI_00180010;
						MessageHelper.ShowInformationMessage(this, messageCode);
						break;
					case FileServerSetting.ChangeSaveLocationResult.AbortHostNameCharCategory:
						messageCode = UIMessages.MI_00180014;
						MessageHelper.ShowInformationMessage(this, messageCode);
						break;
					case FileServerSetting.ChangeSaveLocationResult.AbortPathCharCategory:
						messageCode = UIMessages.MI_00180015;
						MessageHelper.ShowInformationMessage(this, messageCode);
						break;
				}

				// Rejects the input for every failure reason, whether or not a message was shown.
				e.Cancel = true;
			}

			this.RefreshDisplay();
		}

		/// <summary>
		/// ファイル保存テストボタンがクリックされた時に発生するイベント
		/// </summary>
		private void FileSaveTestButton_Click(object sender, EventArgs e)
		{
			// 入力チェックをする
			if (this.CheckModelSetting())
			{
				// The test runs only after the settings pass the check and the user answers Yes to
				// this warning.
				string message = UIMessages.MW_00180005;
				DialogResult result = MessageHelper.ShowWarningMessage(this, message, MessageHelper.ConfirmMessageButtons.YesNo);
				if (DialogResult.No == result)
				{
					return;
				}

				// ファイル保存のテストを実行する
				this.FileSaveTest();
			}
		}

		/// <summary>
		/// OKボタンがクリックされた時に発生するイベント
		/// </summary>
		private void OkButton_Click(object sender, EventArgs e)
		{
			// 入力チェックをする
			if (this.CheckModelSetting())
			{
				// DialogResult is set before Close so that FormClosing skips the unsaved-changes
				// prompt.
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}
		
		/// <summary>
		/// ファイル保存場所テキストボックスで文字入力が変更された時に発生するイベント
		/// </summary>
		private void PathTextBox_TextChanging(object sender, CustomTextBoxTextChangingEventArgs e)
		{
			// 入力値の文字数が不正（最大文字数を超過）の場合
			if (e.NextText.Length > FileServerSetting.MaximumTextLengthMap[FileServerSetting.PropertyType.SaveLocation])
			{
				// Checked on every change before it is applied: with a limit of N, text of N
				// characters is allowed and N+1 is refused, which also covers pasted text.
				e.Cancel = true;
			}
		}
		
		/// <summary>
		/// 「ユーザ名」テキストボックスで文字入力が変更された時に発生するイベント
		/// </summary>
		private void UserNameTextBox_TextChanging(object sender, CustomTextBoxTextChangingEventArgs e)
		{
			// 入力値の文字数が不正（最大文字数を超過）の場合
			if (e.NextText.Length > FileServerSetting.MaximumTextLengthMap[FileServerSetting.PropertyType.UserName])
			{
				// Same length rule as the path box, using the user name limit that is also set as
				// MaxLength.
				e.Cancel = true;
			}
		}

		/// <summary>
		/// 「パスワード」テキストボックスで文字入力が変更された時に発生するイベント
		/// </summary>
		private void PasswordTextBox_TextChanging(object sender, CustomTextBoxTextChangingEventArgs e)
		{
			// 入力値の文字数が不正（最大文字数を超過）の場合
			if (e.NextText.Length > FileServerSetting.MaximumTextLengthMap[FileServerSetting.PropertyType.Password])
			{
				// Same length rule, using the password limit.
				e.Cancel = true;
			}
		}
	}
}

/*
 * Runs a dialog that shows the controller's current operation mode and switches it between safety
 * and test mode. Initialize must be called before the form is shown. It takes the controller, gets
 * the mode service from the service bus, checks that an administrator is registered, reads the
 * mode into m_iMode and fills in the control texts. The switch button repeats the administrator
 * check and a user-authentication check, then branches on m_iMode. Test mode opens a confirmation
 * dialog that leads back to safety mode. Safety mode runs one or two Yes/No prompts before asking
 * the controller to enter test mode. Errors from either controller are turned into message boxes
 * through ModeChangeOperationMessage.
 */
using System;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Help.Managed.EManualController;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SafetyModeChg;
using Mileria.GXW3.Standard.Managed;
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyModeChange.Managed
{
	/// <summary>
	/// SafetyModeChangeDlg
	/// </summary>
	public partial class SafetyModeChangeDlg : Form
    {
		/// <summary>
		/// インスタンス化した時に一度だけセットされるインスタンス変数
		/// </summary>
        public StringTable m_stringTable;
		private Mileria.GXW3.Platform.Managed.IDNaviLiteProxy m_IDNavi;
		/// <summary>
		/// Obtained from the service bus in Initialize; OnSwitchExecution shows a system error if
		/// it is still null.
		/// </summary>
		private Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SafetyModeChg.ISafetyModeChangeController m_ISafetyModeCtrl;
		/// <summary>
		/// Passed in to Initialize and used for the duplex message lookup, the authentication check
		/// and the actual mode changes.
		/// </summary>
		private SafetyModeChangeControl m_safetyModeChgCtrl;

		/// <summary>
		/// 初期表示での
		/// </summary>
		private int m_iMode;
        

        private const uint UserAuthenticattionLogoneError = 0x010A4300;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SafetyModeChangeDlg()
        {
            // Only builds the controls; their texts stay unset until Initialize runs.
            InitializeComponent();
        }

        /// <summary>
        /// ダイアログの初期化を行う
        /// </summary>
        /// <param name="safetyModeChgCtrl">SafetyModeChangeControlの参照</param>
        /// <returns></returns>
		public bool Initialize(SafetyModeChangeControl safetyModeChgCtrl)
		{
			UInt32 error = (uint)0;
			UInt32 result = (uint)0;
			String ErrorMsg = null;
            string loginId = "";
            int flag = 1;
			if (safetyModeChgCtrl == null)
			{
				ModeChangeOperationMessage.Instance.ShowSystemErrorMessage();
				return false;
			}

			//コントローラ参照をセットする
			m_safetyModeChgCtrl = safetyModeChgCtrl;

			//モードを制御するISafetyModeControllerのインスタンスの参照をメンバ変数にセットする
			Mileria.GXW3.ServiceBus.Managed.ServiceProvider ServiceProvider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
			// If no service is registered, the dialog reports a system error and Initialize
			// returns false.
			ServiceProvider.ProvideService(out m_ISafetyModeCtrl);
			if (m_ISafetyModeCtrl == null)
			{
				ModeChangeOperationMessage.Instance.ShowSystemErrorMessage();
				return false; ;
			}

			
            //任意の管理者が登録されているかチェックする
			error = m_ISafetyModeCtrl.NeoWhoAreYou(ref loginId, flag, ref result);

			// The mode is read only after the administrator check succeeds, so one error variable
			// carries the first failure of either call.
			if (error == 0)
			{
                //Imode→安全: 0:安全, 1:テスト
    			error = m_ISafetyModeCtrl.GetSafetyMode(out this.m_iMode);
			}
			//オペレーションキャンセルの場合、ユーザ認証エラー復帰
			if (((int)SafetyModeChange.Managed.OpeResult.Ope_UserAuthCancel) == error)
			{
				// A user-authentication cancel returns false without showing a message box.
				return false;
			}

			//NeoWhoAreYou、GetSafetyModeの何れかでエラーが起きていたら、メッセージボックスを表示し、モードの取得を行わない
			if (error != 0)
			{
                // The controller's message is shown only when the lookup succeeds and yields
                // non-null text; otherwise the generic system error is shown.
                if (this.m_ISafetyModeCtrl.GetErrorMessage(error, out ErrorMsg) && ErrorMsg != null)
				{
					this.ShowMessage(ErrorMsg);
				}
				else
				{
					ModeChangeOperationMessage.Instance.ShowSystemErrorMessage();
				}

				return false;
			}

			//文字列リソースをセットする
			m_stringTable = StringTable.CreateStringTable<SafetyModeChangeDlg>(this);
			// A missing string table throws instead of returning false, unlike the earlier
			// failures.
			if (m_stringTable == null)
			{
				throw new Mileria.GXW3.Exception.Managed.Gxw3SystemException();
			}

			//モードによって文字列表示を変更する
			switch (this.m_iMode)
			{
				case 0:
					//0:安全
					//安全モード
					this.MaskedText.Text = m_stringTable.GetString(StringID.IDS_MASKEDTEXT_SAFETYMODE);
					break;

				case 1:
                    //1:テスト
					//テストモード
					this.MaskedText.Text = m_stringTable.GetString(StringID.IDS_MASKEDTEXT_TESTMODE);
					break;

				// Any other mode value, such as 2, leaves the mode box without text from this
				// method.
				default:
					//何もしない
					break;
			}

			//メンバ変数定義
			this.Text = m_stringTable.GetString(StringID.IDS_WINDOWTITLE_SAFETYMODECHANGE);			//ウィンドウタイトル
			this.m_ModeChangeButton.Text = m_stringTable.GetString(StringID.IDS_BUTTON_SWITCHEXECUTION);		//切り替えボタン
			this.m_CancelButton.Text = m_stringTable.GetString(StringID.IDS_BUTTON_CLOSE);							//閉じるボタン
			this.title.Text = m_stringTable.GetString(StringID.IDS_LABEL_OPERATION_MODE);				//モードチェンジラベル
			this.MaskedText.ReadOnly = true;
			// Focus starts on the Close button rather than the switch button, even though the
			// switch button has TabIndex 0.
			this.ActiveControl = this.m_CancelButton;

			//文字強制
			FontSizeAdjustment.ChangeFontInControl(this, m_stringTable.GetFontName());

			return true;
		}

		/// <summary>
		/// メッセージボックスを表示する(ID指定Verで)
		/// </summary>
		/// <param name="id">表示するメッセージのID</param>
		public void ShowMessage(GXW3StringID id)
		{
			ModeChangeOperationMessage.Instance.ShowMessage(id);
		}

		/// <summary>
		/// メッセージボックスを表示する(メッセージ指定Verで)
		/// </summary>
		/// <param name="messageStr">表示するメッセージ</param>
		public void ShowMessage(string messageStr)
		{
			ModeChangeOperationMessage.Instance.ShowMessage(messageStr);
		}

		/// <summary>
		/// ファンクションキーが押されたときの処理
		/// </summary>
		/// <param name="sender">イベントのソース</param>
		/// <param name="e">イベント引数</param>
        void OnKeyDown(object sender, KeyEventArgs e)
        {
			//ファンクションキーF1が入力されたら
            if (e.KeyData == Keys.F1)
            {
				// Help topic name passed unchanged to the manual controller.
				const string strHelpName = "2C4C";
				//ヘルプ画面を表示する
				this.OpenHelp(strHelpName);
            }
        }

		/// <summary>
		/// ヘルプ画面を表示する
		/// </summary>
		/// <param name="name">表示するヘルプ画面のファイル名</param>
		private void OpenHelp(string name)
		{
			string message = "";

			//ヘルプ画面を表示する
			Mileria.GXW3.ServiceBus.Managed.ServiceProvider ServiceProvider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
			IEManualController eManualController = null;
			ServiceProvider.ProvideService(out eManualController);
			if (eManualController == null)
			{
				ModeChangeOperationMessage.Instance.ShowSystemErrorMessage();
				return;
			}

			// If the help cannot be shown and no message comes back, the failure passes silently.
			if (!eManualController.DispHelpID(name, out message))
			{
				if (!String.IsNullOrEmpty(message))
				{
					//エラーメッセージをダイアログで表示する。
					this.ShowMessage(message);
				}
			}
		}

		/// <summary>
		/// 切替えボタン押下時の処理
		/// </summary>
		/// <param name="sender">イベントのソース</param>
		/// <param name="e">イベント引数</param>
		private void OnSwitchExecution(object sender, System.EventArgs e)
		{
			UInt32 error = (uint)0;
			UInt32 result = (uint)0;
			String ErrorMsg = null;
            string loginId = "";
            int flag = 1;

			if ( m_ISafetyModeCtrl == null)
			{
				ModeChangeOperationMessage.Instance.ShowSystemErrorMessage();
				return;
			}

			//任意の管理者が登録されているかチェックする
			error = m_ISafetyModeCtrl.NeoWhoAreYou(ref loginId, flag, ref result);
			if (error != 0)
			{
				if (m_ISafetyModeCtrl.GetErrorMessage(error, out ErrorMsg) && ErrorMsg != null)
				{
					this.ShowMessage(ErrorMsg);
				}
				else
				{
					ModeChangeOperationMessage.Instance.ShowSystemErrorMessage();
				}
				return;
			}

			//ログインチェック：メインで使用メソッド
			UInt32 userAuthSafetyMde = m_safetyModeChgCtrl.CheckAlreadyUserAuthenticatedDuplex();
			// A nonzero result returns without showing anything from this method.
			if (userAuthSafetyMde != 0)
			{
				return;
			}

			//モード変更チェック
			if (((int)OpeMode.TestMode) == this.m_iMode)
			{
				// The return value is not needed because ShowSaftyModeDlg closes this form itself
				// on success.
				this.ShowSaftyModeDlg();
			}
			else if (((int)OpeMode.SafetyMode) == this.m_iMode)
			{
				if (this.ShowTestModeDlg())
				{
					this.Close();
				}
			}
			else
			{
				//本ラインには来ない
				ModeChangeOperationMessage.Instance.ShowSystemErrorMessage();
				// Reached only when m_iMode held neither 0 nor 1 at Initialize.
				return;
			}
		}

		/// <summary>
		/// テストモード確認ダイアログを表示する
		/// </summary>
		/// <returns>成否（成功する:true、成功しない:false）</returns>
		private bool ShowTestModeDlg()
		{
			bool funcReturn = true;

			UInt32 error = (uint)0;

			bool isDuplexComplete = false;
			Controller.Online.Managed.OnlineOperation.CommonOperation._stDuplexModePrmMsg2 dupMsg = null;

			dupMsg = new Controller.Online.Managed.OnlineOperation.CommonOperation._stDuplexModePrmMsg2();
			// Fills dupMsg with up to two prompt texts, Msg1 and Msg2, before any question is
			// asked. A nonzero error skips both prompts and goes to the error branch.
			error = m_safetyModeChgCtrl.GetDuplexModeMsgSafetyModeChg(false, ref dupMsg);
			if (error == 0)
			{
				//continue or cancel
				if(!String.IsNullOrEmpty(dupMsg.Msg1))
				if (DialogResult.Yes == ModeChangeOperationMessage.Instance.ShowSelectDialog(dupMsg.Msg1))
				{
					// Msg1 is asked only when it is non-empty. Yes skips the second prompt and
					// later calls TryToTestMode(true). Each prompt preselects No because the
					// string overload defaults to Button2.
					isDuplexComplete = true;
				}
				if (!isDuplexComplete)
				{
					//try to test mode or cancel
					string checkMsg = "";
					if (!String.IsNullOrEmpty(dupMsg.Msg2))
					{
						checkMsg = dupMsg.Msg2;
					}
					else
					{
						// Example: if both Msg1 and Msg2 are empty, the user sees the built-in
						// try-to-test question, and Yes leads to TryToTestMode(false).
						checkMsg = ModeChangeOperationMessage.Instance.GetString(StringID.IDS_MESSAGEBOX_TRYTOTEST);
					}

					if (DialogResult.Yes == ModeChangeOperationMessage.Instance.ShowSelectDialog(checkMsg))
					{
						isDuplexComplete = false;
					}
					else
					{
						//cancel
						funcReturn = false;
					}
				}


				//change mode
				if (funcReturn)
				{
					// Called only when the user did not cancel. On cancel the error is still 0, so
					// funcReturn stays false through the next check.
					error = m_safetyModeChgCtrl.TryToTestMode(isDuplexComplete);
				}

				if (error != 0)
				{
					funcReturn = false;
				}

			}
			else
			{
				funcReturn = false;
				String ErrorMsg = string.Empty;
				// The Boolean result is ignored; only whether the returned text is non-empty
				// decides between that text and the generic error.
				m_ISafetyModeCtrl.GetErrorMessage(error, out ErrorMsg);
				if (!string.IsNullOrEmpty(ErrorMsg))
				{
					ShowMessage(ErrorMsg);
				}
				else
				{
					ModeChangeOperationMessage.Instance.ShowSystemErrorMessage();
				}
			}


			return funcReturn;
		}

		/// <summary>
		/// 安全モード確認ダイアログを表示する
		/// </summary>
		/// <returns>成功する:true／キャンセル:false</returns>
		private bool ShowSaftyModeDlg()
        {
            bool bResult = false;
            // 安全モードに切り替えますか？ダイアログ初期化
            using (ConfirmationDlg ConfDlg = new ConfirmationDlg())
			{
				if (ConfDlg == null)
				{
					ModeChangeOperationMessage.Instance.ShowSystemErrorMessage();
					return bResult;
				}
				// The confirmation dialog is shown only if its own Initialize succeeds; otherwise
				// this method returns false without showing it.
				bResult = ConfDlg.Initialize(this,m_safetyModeChgCtrl);

				if (bResult)
				{
					ConfDlg.ShowDialog();
					// This method succeeds when the confirmation dialog leaves
					// m_ConfirmationToSafetyDlg false after it closes.
					bResult = !ConfDlg.m_ConfirmationToSafetyDlg;
				}

				if (bResult)
				{
					// Closes this form while still inside the using block; the confirmation dialog
					// is disposed when the block ends.
					this.Close();
				}
			}
			return bResult;
        }
    }
}

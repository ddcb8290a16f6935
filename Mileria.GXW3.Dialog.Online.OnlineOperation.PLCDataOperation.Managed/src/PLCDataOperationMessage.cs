/*
 * Lazily created shared object that loads its string table on first use and shows message boxes
 * titled with the application name. Each display method first asks IsCalledFromOpenIF. In that
 * mode, information and exception messages are dropped, and selection dialogs return a fixed
 * default answer without appearing. Exception messages are chosen by looking up the exact
 * exception type in a small table, falling back to a generic text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
	/// <summary>
	/// Messageクラス
	/// </summary>
    internal class PLCDataOperationMessage
	{
		#region メンバ
		/// <summary>
		/// クラス本身を格納
		/// </summary>
		static private PLCDataOperationMessage m_me;
        /// <summary>
		/// 文字列テーブル取得用
		/// </summary>
		private StringTable m_stringTable = null;
		/// <summary>
		/// Exceptionの型とStringTableのIDを対応テーブル
		/// </summary>
		private struct MessageMap
		{
			/// <summary>
			/// Pairs an exception type with the string ID of the text shown for it;
			/// ShowMessage(Exception) scans these pairs in list order.
			/// </summary>
			public Type exception;
			public GXW3StringID id;
			public MessageMap(Type type, GXW3StringID id)
			{
				this.exception = type;
				this.id = id;
			}

		}

		/// <summary>
		/// Exceptionとメッセージの対応テーブル
		/// </summary>
		private List<MessageMap> m_listMessage = new List<MessageMap>()
		{
			new MessageMap(typeof(OutOfMemoryException),		StringID.IDS_COMMON_MEMORY_NOT_ENOUGH)
		};
		#endregion

		#region プロパティ
		/// <summary>
		/// インスタンスプロパティ
		/// </summary>
		static public PLCDataOperationMessage Instance
		{
			get
			{
				// Created on first access, after which every caller shares this single instance
				// along with its cached string table and message table.
				if (m_me == null) m_me = new PLCDataOperationMessage();
				return m_me;
			}
		}
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
        private PLCDataOperationMessage()
		{
			
			
		}
		#endregion

		#region メンバ関数
		/// <summary>
		/// 文字列テーブルからメッセージ取得
		/// </summary>
		/// <param name="id">文字列テーブルID</param>
		/// <returns>文字列テーブルから取得した文字列</returns>
		public string GetString(GXW3StringID id)
		{
			// 文字列テーブルが未取得の場合は取得しておく
			if (m_stringTable == null)
				m_stringTable = StringTable.CreateStringTable<PLCDataOperationMessage>(this);
			
			// The string table is loaded only on the first GetString call and reused for every
			// later call.
			return m_stringTable.GetString(id);
		}
		/// <summary>
		/// メッセージ表示関数
		/// </summary>
		/// <param name="id">文字列テーブルID</param>
		/// <param name="owner">オーナーウィンドウ</param>
		public void ShowMessage(GXW3StringID id, IWin32Window owner = null)
		{
			ShowMessage(GetString(id), owner);
		}

		/// <summary>
		/// メッセージ表示関数
		/// </summary>
		/// <param name="messageStr">メッセージ文字列</param>
		/// <param name="owner">オーナーウィンドウ</param>
		public void ShowMessage(string messageStr, IWin32Window owner = null)
		{
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			MessageBoxIcon icon = MessageBoxIcon.Information;
			MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1;

			// OpenIF呼び出し時は抑止する
			if (IsCalledFromOpenIF())
			{
				return;
			}
			// Without an owner the box is shown unowned; with one it is shown modal to that
			// window.
			if (null == owner)
			{
				MessageBox.Show(	messageStr, GetString(StringID.IDS_COMMON_APPNAME), 
									buttons, icon, defaultButton);
			}
			else
			{
				MessageBox.Show(	owner, messageStr, GetString(StringID.IDS_COMMON_APPNAME), 
									buttons, icon, defaultButton);

			}

		}
    		/// <summary>
		/// フォントを変更します
		/// </summary>
		public void SetFont(Form cFormControl)
		{
			// Does nothing until the string table has been loaded by an earlier GetString or
			// ChangeFontInControl call. ChangeFontInControl, by contrast, loads the table itself.
			if (null != m_stringTable)
				Standard.Managed.FontSizeAdjustment.ChangeFontInControl(cFormControl, m_stringTable.GetFontName());
		}


		/// <summary>
		/// 選択メッセージ表示関数
		/// </summary>
		/// <param name="id">文字列テーブルID</param>
		/// <param name="buttons">ボタン種類</param>
		/// <param name="defaultButton">デフォルトボタン</param>
		/// <returns>メッセージの戻り値列挙定数</returns>
		public DialogResult ShowSelectDialog(GXW3StringID id, MessageBoxButtons buttons = MessageBoxButtons.YesNo, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
		{
			return ShowSelectDialog(GetString(id), buttons, defaultButton);
		}

		/// <summary>
		/// 選択メッセージ表示関数
		/// </summary>
		/// <param name="messageStr">メッセージ文字列</param>
		/// <param name="buttons">ボタン種類</param>
		/// <param name="defaultButton">デフォルトボタン</param>
		/// <returns>メッセージの戻り値列挙定数</returns>
		public DialogResult ShowSelectDialog(string messageStr, MessageBoxButtons buttons = MessageBoxButtons.YesNo, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
		{
			MessageBoxIcon icon = MessageBoxIcon.Warning;

			if (IsCalledFromOpenIF())
			{
				// In OpenIF or silent mode no dialog appears, and the caller receives the fixed
				// answer for the button set.
				return GetDialogResultForOpenIF(buttons);
			}
			return MessageBox.Show(	messageStr, GetString(StringID.IDS_COMMON_APPNAME), buttons, icon, defaultButton);
		}

		/// <summary>
		/// Exceptionからメッセージを出力
		/// </summary>
		/// <param name="ex">無名名Excelption</param>
		public void ShowMessage(System.Exception ex)
		{
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			MessageBoxIcon icon = MessageBoxIcon.Error;
			MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1;

			// OpenIF呼び出し時は抑止する
			if (IsCalledFromOpenIF())
			{
				return;
			}

			string messageStr = "";
			foreach (MessageMap map in m_listMessage)
			{
				// The type must match exactly, so a subclass of a mapped exception type is not
				// matched and gets the generic text.
				if (ex.GetType().Equals(map.exception))
				{
					messageStr = GetString(map.id);
					break;
				}
					
			}

			// An empty string means no table entry matched, so the generic exception text is used.
			if (0 == messageStr.Length)
			{
				messageStr = GetString(StringID.IDS_COMMON_MSG_EXCEPTION);
			}

			// This box is always shown without an owner window.
			MessageBox.Show(	messageStr, GetString(StringID.IDS_COMMON_APPNAME), 
								buttons, icon, defaultButton);
		}

		public void ChangeFontInControl(Control topcontrol)
		{
			if (m_stringTable == null)
				m_stringTable = StringTable.CreateStringTable<PLCDataOperationMessage>(this);
			Mileria.GXW3.Standard.Managed.FontSizeAdjustment.ChangeFontInControl(topcontrol, m_stringTable.GetFontName());
		}

		/// <summary>
		/// OpenIF呼び出し判定処理
		/// </summary>
		/// <returns>呼び出し元がOpenIFか</returns>
		/// <remarks>
		/// ユーザ情報から起動モードを取得し判定を行う
		/// </remarks>
		public bool IsCalledFromOpenIF()
		{
			bool result = false;

			using (Mileria.GXW3.Entity.Managed.EntityProvider entityProvider = new Mileria.GXW3.Entity.Managed.EntityProvider())
			{
				// ユーザールートを指定する
				Mileria.GXW3.Entity.Managed.Framework.IRoot root = entityProvider.FindRoot("User");

				if (null != root)
				{

					// メインフレームの取得
					Mileria.GXW3.Entity.Managed.Base.User.Functions.IMainframe mainframe = root.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.User.Functions.Types.Mainframe) as Mileria.GXW3.Entity.Managed.Base.User.Functions.IMainframe;

					// システム情報の取得
					Mileria.GXW3.Entity.Managed.Base.SystemInfo.ISystemStatus systemstatus = entityProvider.FindFirstElement(Mileria.GXW3.Entity.Managed.Base.SystemInfo.Types.SystemStatus, "SystemInfo") as Mileria.GXW3.Entity.Managed.Base.SystemInfo.ISystemStatus;

					if (null != mainframe && null != systemstatus)
					{
						// True when UI silent mode is on or the mainframe was started in hidden
						// OpenIF mode. If the user root, the mainframe or the system status cannot
						// be found, the result stays false.
						if (systemstatus.GetUISilentMode() || mainframe.GetOpenIF() == Mileria.GXW3.Entity.Managed.Base.User.Functions.StartupMode.OPENIF_HIDDENMODE)
						{
							result = true;
						}
					}
				}
			}

			return result;
		}


		/// <summary>
		/// Picks an affirmative or continue-style answer: OK for OK and OKCancel, Yes for YesNo and
		/// YesNoCancel, Ignore for AbortRetryIgnore, and Cancel for RetryCancel. Any other value
		/// keeps the initial OK.
		/// </summary>
		private DialogResult GetDialogResultForOpenIF(MessageBoxButtons buttons)
		{
			DialogResult result = DialogResult.OK;
			switch (buttons)
			{ 
				case MessageBoxButtons.OK:
				case MessageBoxButtons.OKCancel:
					result = DialogResult.OK;
					break;
				case MessageBoxButtons.YesNoCancel:
				case MessageBoxButtons.YesNo:
					result = DialogResult.Yes;
					break;
				case MessageBoxButtons.AbortRetryIgnore:
					result = DialogResult.Ignore;
					break;
				case MessageBoxButtons.RetryCancel:
					result = DialogResult.Cancel;
					break;
			}

			return result;
		}


		#endregion
	}
}

/*
 * Shows this feature's message boxes through one shared instance, looking up text by string ID in
 * a string table that is built on the first lookup. Every box uses the common application name as
 * its caption. Plain messages use OK with the Information icon, selection dialogs use the
 * Exclamation icon with buttons the caller chooses, and exception messages use the Error icon.
 * Exception text comes from a list that maps exception types to string IDs and falls back to the
 * common exception message when no entry matches.
 */
using CommonStringID = Mileria.GXW3.Resource.Common.StringID;
using Mileria.GXW3.Resource.StringTable.Managed;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyModeChange.Managed
{
	/// <summary>
	/// ダイアログメッセージ
	/// </summary>
	/// <convention>
	/// singletonで動く。
	/// 使い方はこんな感じ
	/// ModeChangeOperationMessage.Instance.ShowMessage(StringID.ERR_OPEN_TARGET_FILE);
	/// </convention>
	internal class ModeChangeOperationMessage
	{
		/// <summary>
		/// Created on the first read of Instance and reused after that, so all callers share one
		/// string table and one exception map.
		/// </summary>
		private static ModeChangeOperationMessage m_me = null;
		/// <summary>
		/// シングルトン
		/// </summary>
		public static ModeChangeOperationMessage Instance
		{
			get
			{
				// インスタンスが無い場合作成
				if (m_me == null)
				{
					m_me = new ModeChangeOperationMessage();
				}

				return m_me;
			}
		}

		private ModeChangeOperationMessage()
		{
			// The map holds one entry: OutOfMemoryException shows the common not-enough-memory
			// string, and every other type gets the generic exception text in
			// ShowMessage(Exception).
			m_listMessage = new List<MessageMap>(){new MessageMap(typeof(OutOfMemoryException),(GXW3StringID)CommonStringID.IDS_COMMON_MEMORY_NOT_ENOUGH)};
		}

		/// <summary>
		/// Stays null until the first GetString call creates it; every message and caption,
		/// including the application-name caption, goes through that call.
		/// </summary>
		private StringTable m_stringTable = null;
		private struct MessageMap
		{
			public Type exception;
			public GXW3StringID id;
			public MessageMap(Type type, GXW3StringID id)
			{
				this.exception = type;
				this.id = id;
			}
		}
		private List<MessageMap> m_listMessage;

		public string GetString(GXW3StringID id)
		{
			if (m_stringTable == null)
			{
				m_stringTable = StringTable.CreateStringTable<ModeChangeOperationMessage>(this);
			}
			return m_stringTable.GetString(id);
		}
		/// <summary>
		/// メッセージボックス（IDで表示
		/// </summary>
		/// <param name="id"></param>
		public void ShowMessage(GXW3StringID id)
		{
			// Resolves the ID to text first, then shows it through the string overload as an OK
			// box with the Information icon.
			this.ShowMessage(this.GetString(id));
		}

		/// <summary>
		/// メッセージボックス（メッセージボックスで表示
		/// </summary>
		/// <param name="messageStr"></param>
		public void ShowMessage(string messageStr)
		{
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			MessageBoxIcon icon = MessageBoxIcon.Information;
			MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1;
			MessageBox.Show(
				messageStr,
				GetString((GXW3StringID)CommonStringID.IDS_COMMON_APPNAME),
				buttons,
				icon,
				defaultButton);
		}

		/// <summary>
		/// 選択ダイアログ表示
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public DialogResult ShowSelectDialog(GXW3StringID id, MessageBoxButtons buttons = MessageBoxButtons.YesNo, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
		{
			// Passes its own default button on, so this overload preselects Button1. Calling the
			// string overload directly without a default preselects Button2, which is No for
			// YesNo.
			return ShowSelectDialog(GetString(id), buttons, defaultButton);
		}

		/// <summary>
		/// 選択ダイアログ表示(通信Operationよりコール
		/// </summary>
		/// <param name="id"></param>
		/// <param name="buttons"></param>
		/// <param name="defaultButton"></param>
		/// <returns></returns>
		public DialogResult ShowSelectDialog(string messageStr, MessageBoxButtons buttons = MessageBoxButtons.YesNo, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button2)
		{
			MessageBoxIcon icon = MessageBoxIcon.Exclamation;
			return MessageBox.Show(
				messageStr,
				GetString((GXW3StringID)CommonStringID.IDS_COMMON_APPNAME),
				buttons,
				icon,
				defaultButton);
		}

		/// <summary>
		/// 例外エラーメッセージ
		/// </summary>
		/// <param name="ex"></param>
		public void ShowMessage(System.Exception ex)
		{
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			MessageBoxIcon icon = MessageBoxIcon.Error;
			MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1;

			string str = "";
			foreach (MessageMap item in m_listMessage)
			{
				// Compares exact runtime types, so a subclass of a mapped exception does not match
				// and gets the generic text. If several entries matched, the last one would win.
				if (ex.GetType().Equals(item.exception))
				{
					str = GetString(item.id);
				}
			}

			// An empty string here means no entry matched, so the common exception message is used
			// instead.
			if (str.Length == 0)
			{
				str = this.GetString((GXW3StringID)CommonStringID.IDS_COMMON_MSG_EXCEPTION);
			}

			MessageBox.Show(
				str,
				GetString((GXW3StringID)CommonStringID.IDS_COMMON_APPNAME),
				buttons,
				icon,
				defaultButton);
		}
		/// <summary>
		/// システムエラー
		/// </summary>
		public void ShowSystemErrorMessage()
		{
			// Shows the common exception text without needing an exception object; the dialog uses
			// it when a service or controller is missing or no specific message is available.
			MessageBox.Show(GetString((GXW3StringID)CommonStringID.IDS_COMMON_MSG_EXCEPTION),
							GetString((GXW3StringID)CommonStringID.IDS_COMMON_APPNAME),
							MessageBoxButtons.OK,
							MessageBoxIcon.Error,
							MessageBoxDefaultButton.Button1);
		}
	}
}

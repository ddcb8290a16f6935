/*
 * Lets a key press cancel a running SharpSvn client operation. EnableApiCancel stores the client
 * and key code, Start attaches handlers and End detaches them, so calls go Enable, Start, End,
 * Disable. Each Cancel event polls the key and cancels when its state is nonzero. Processing
 * records the command type, and Committed then stops checks for a commit.
 */
using System;
using System.Runtime.InteropServices;
using SharpSvn;

namespace Mileria.Svn.Managed
{
	class SvnCanceller
	{
		private SvnClient m_client;
		private int m_cancelKeyCode;
		public bool m_skipCheck;
		private SvnCommandType m_Command;
		private bool m_enabledApiCancel;

		[DllImport("user32.dll")]
		private static extern int GetAsyncKeyState(int vKeys);

		public SvnCanceller()
		{
		}
		~SvnCanceller()
		{
		}

		/// <summary>
		/// Returns 1 when it enables, or 0x8000000D with no change if already enabled.
		/// </summary>
		public uint EnableApiCancel(SvnClient svnClient, int cancelKeyCode)
		{
			uint retVal = 1u;
			if (m_enabledApiCancel == true)
			{
				retVal = 0x8000000Du;
			}
			else
			{
				m_enabledApiCancel = true;
				m_client = svnClient;
				m_cancelKeyCode = cancelKeyCode;
			}
			return retVal;
		}

		/// <summary>
		/// Returns 0x8000000E if not enabled; call End first, since afterwards the client is
		/// cleared and End does nothing.
		/// </summary>
		public uint DisableApiCancel()
		{
			uint retVal = 1u;
			if (m_enabledApiCancel == false)
			{
				retVal = 0x8000000Eu;
			}
			else
			{
				m_enabledApiCancel = false;
				m_client = null;
				m_cancelKeyCode = 0;
			}
			return retVal;
		}

		public void Start()
		{
			if (m_enabledApiCancel == true)
			{
				// 操作履歴からキャンセルキーが押されたものを抽出するためのフラグをリセットする
				m_skipCheck = false;
				m_Command = SvnCommandType.Unknown;
				// ハンドラを登録する
				m_client.Cancel += new EventHandler<SvnCancelEventArgs>(OnCancel);
				m_client.Committed += new EventHandler<SvnCommittedEventArgs>(OnCommitted);
				m_client.Processing += new EventHandler<SvnProcessingEventArgs>(OnProcessing);
			}
		}

		public void End()
		{
			/// ユーザーキャンセルハンドラを登録解除する
			if (m_enabledApiCancel == true)
			{
				m_client.Cancel -= new EventHandler<SvnCancelEventArgs>(OnCancel);
				m_client.Committed -= new EventHandler<SvnCommittedEventArgs>(OnCommitted);
				m_client.Processing -= new EventHandler<SvnProcessingEventArgs>(OnProcessing);
			}
		}

		private void OnCancel(object sender, SvnCancelEventArgs args)
		{
			if (m_skipCheck == false)
			{
				// Any nonzero state counts, including a press recorded since the previous poll.
				if (GetAsyncKeyState(m_cancelKeyCode) != 0)
				{
					// キャンセルする
					args.Cancel = true;
				}
			}
		}
		
		private void OnCommitted(object sender, SvnCommittedEventArgs args)
		{
			if (m_Command == SvnCommandType.Commit)
			{
				// コミットの場合のみキャンセルチェックは発生させない
				m_skipCheck = true;
			}
		}
		
		private void OnProcessing(object sender, SvnProcessingEventArgs args)
		{
			// 処理しているSubversionのコマンド作業名を取得
			m_Command = args.CommandType;
			m_skipCheck = false;
		}
	}
}

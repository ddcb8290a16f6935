/*
 * Asks for a new SD memory title and applies it through
 * MemoryOperationControl.SDMemoryTitleChange. Initialize must run before the dialog is shown,
 * because Load and OK both use the stored control. OK leaves DialogResult at OK on success and at
 * Abort when the change returns false, and Cancel sets Cancel. While the user types, the text is
 * trimmed so its Shift_JIS encoding fits the text box's MaxLength in bytes.
 */
using System;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Framework;

using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.MemoryOperation.Managed
{
	/// <summary>
	/// タイトル変更ダイアログ
	/// </summary>
	public partial class TitleChangeDlg : Form
	{
		// メモリ操作情報
		private MemoryOperationControl m_MemoryOperationCtl = null;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public TitleChangeDlg()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="memoryOperationCtl"></param>
		public void Initialize(MemoryOperationControl memoryOperationCtl)
		{
			// メモリ操作コントロール
			m_MemoryOperationCtl = memoryOperationCtl;


			// The title, prompt, group caption and Cancel caption come from the control's string
			// table. The OK button keeps its designer text.
			this.Text = m_MemoryOperationCtl.GetString((GXW3StringID)StringID.IDS_MEMOP_SDTITLECHANGE);
			this.LabelMessage.Text = m_MemoryOperationCtl.GetString((GXW3StringID)StringID.IDS_MEMOP_SDTITLE_CHECK);
			this.TitleGroupBox.Text = m_MemoryOperationCtl.GetString((GXW3StringID)StringID.IDS_MEMOP_SDTITLE_NAME);
			// The dialog always opens with an empty title, so the user must type the full new
			// name.
			this.TitleNameTextBox.Text = "";
			this.CancelBtn.Text = m_MemoryOperationCtl.GetString((GXW3StringID)StringID.IDS_DIALOG_CANCEL);
		}


		/// <summary>
		/// TitleChangeDlgLoadイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TitleChangeDlg_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Focus starts on the Cancel button rather than on the text box.
				this.ActiveControl = this.CancelBtn;

				// Same centering arithmetic as in ProgressDlg, based on the control's parent
				// window location and size.
				int popParentX = m_MemoryOperationCtl.ParentWndLocation.X;
				int popParentY = m_MemoryOperationCtl.ParentWndLocation.Y;
				int popParentWidth = m_MemoryOperationCtl.ParentWndSize.Width;
				int popParentHeight = m_MemoryOperationCtl.ParentWndSize.Height;
				int left = popParentX + (popParentWidth - this.Width)/2;
				int top = popParentY + (popParentHeight - this.Height)/2;

				this.Left = left;
				this.Top = top;

			}
			catch(System.Exception exp)
			{
				MemoryOperationMessage.Instance.ShowMessage(exp);
			}
		}


		/// <summary>
		/// OKボタンClickイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OKBtn_Click(object sender, EventArgs e)
		{
			try
			{
				// Abort is preset so that a false return from SDMemoryTitleChange leaves Abort as
				// the result when the dialog closes.
				this.DialogResult = DialogResult.Abort;
				if(m_MemoryOperationCtl.SDMemoryTitleChange(this.TitleNameTextBox.Text,this.Handle))
				{
					this.DialogResult = DialogResult.OK;
				}
				
				this.Close();
			}
			catch(System.Exception exp)
			{
				MemoryOperationMessage.Instance.ShowMessage(exp);
			}
		}

		/// <summary>
		/// キャンセルボタンClickイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CancelBtn_Click(object sender, EventArgs e)
		{
			try
			{
				this.DialogResult = DialogResult.Cancel;
				this.Close();
			}
			catch(System.Exception exp)
			{
				MemoryOperationMessage.Instance.ShowMessage(exp);
			}
		}

		/// <summary>
		/// タイトル名TextBoxTextChangedイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TitleNameTextBox_TextChanged(object sender, EventArgs e)
		{
			// MaxLength (32 in the designer) is treated as a Shift_JIS byte limit, and the last
			// character is dropped until the text fits. For example, 17 full-width characters take
			// 34 bytes and are cut to 16 characters, which take 32 bytes. Assigning Text raises
			// this handler again, and the nested call simply finds the text already within the
			// limit or trims it further.
			Encoding sjisEnc = Encoding.GetEncoding("Shift_JIS");
			while(true)
			{
				int byteCnt = sjisEnc.GetByteCount(TitleNameTextBox.Text);
				if(TitleNameTextBox.MaxLength >= byteCnt)
				{
					break;
				}
				TitleNameTextBox.Text = TitleNameTextBox.Text.Substring(0,TitleNameTextBox.Text.Length - 1);
			}
		}
	}
}

/*
 * Drives a progress dialog for memory clear and initialize runs, where the caller reports each
 * step's start and end. One of the two Initialize overloads must run first: it stores the
 * MemoryOperationControl, sets the owner and title, and sets the step total from either a
 * ClearSetting or a list of selected memories. Each *Start method writes the "action(target)
 * n/max" label, and each matching *End method advances the hidden bar. When the bar reaches its
 * maximum, the end method shows the completion message and closes the dialog. AllClearStart and
 * AllClearEnd instead handle one combined step, and AllClearEnd closes the dialog unconditionally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Runtime.InteropServices;

using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Framework;


namespace Mileria.GXW3.Dialog.Online.OnlineOperation.MemoryOperation.Managed
{
	/// <summary>
	/// プログレスダイアログクラス
	/// </summary>
	public partial class ProgressDlg : Form
	{
		/// <summary>
		/// Win32 EnableWindow, which turns mouse and keyboard input to the window with the given
		/// handle on or off.
		/// </summary>
		[DllImport("User32.dll")]
		public extern static bool EnableWindow(IntPtr hWnd, bool bEnable);

		// 初期化
		private ClearSetting m_ClearSetting;
		/// <summary>
		/// Set only by the list overload of Initialize, so it stays null when the ClearSetting
		/// overload is used.
		/// </summary>
		private List<bool> m_SelectMemoryList = null;

		//メモリ操作コントロール
		private MemoryOperationControl m_MemoryOperationCtl = null;

        /// <summary>
        /// Step total, used both as the ProgressBar maximum and as the denominator of the "n/max"
        /// label text.
        /// </summary>
        private int m_MaxCount = 0;             //!< 最大数

        private const int ViewTypeClear = 0;    //!< View表示種別(クリア)
        private const int ViewTypeInitialize = 1;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ProgressDlg()
		{
			// Preset to OK; no method in this class assigns another result.
			this.DialogResult = DialogResult.OK;
			InitializeComponent();
		}

		/// <summary>
		/// 初期化一式クリア処理
		/// </summary>
		/// <param name="clearSetting"></param>
		/// <param name="memoryOperationCtl"></param>
		public void Initialize(ClearSetting clearSetting,MemoryOperationControl memoryOperationCtl,Form owner)
		{
			m_ClearSetting = clearSetting;
			// メモリ操作コントロール情報
			m_MemoryOperationCtl = memoryOperationCtl;
			// オーナー
			this.Owner = owner;
            // タイトル
            this.Text = m_MemoryOperationCtl.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME);

			// Progress
			m_MaxCount = 0;
			// The device clear, not-latch-2 and all-latch flags together count as one step, and
			// file clear counts as a second. For example, all four flags set gives 2, and only
			// bAllLatchFlg set gives 1.
			if (m_ClearSetting.bDeviceClearFlg || m_ClearSetting.bNotLatch2Flg || m_ClearSetting.bAllLatchFlg)
			{
				m_MaxCount++;
			}
			if (m_ClearSetting.bFileClearFlg)
			{
				m_MaxCount++;
			}

            // For the M2G series the total is forced to 1, whatever the flags are, even when no
            // flag is set.
            if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.PcSeries.M2GSeries == m_MemoryOperationCtl.GetCpuSeries())
            {
                m_MaxCount = 1;
            }

			// The bar is never shown, but its Value still acts as the step counter that the Start
			// and End methods read.
			this.ProgressBar1.Visible = false;
            this.ProgressBar1.Minimum = 0;
			// With a total of 0, the first End call already finds Value equal to Maximum, so it
			// shows the completion message and closes.
			this.ProgressBar1.Maximum = m_MaxCount;
            this.ProgressBar1.Value = 0;

            m_MemoryOperationCtl.SetFont(this);
		}


		/// <summary>
		/// 初期化処理
		/// </summary>
		/// <param name="selectMemoryList"></param>
		/// <param name="memoryOperationCtl"></param>
		public void Initialize( List<bool> selectMemoryList, MemoryOperationControl memoryOperationCtl,Form owner)
		{
			// Each true entry in the list is one step; for example, {true, false, true} gives a
			// total of 2.
			m_SelectMemoryList = selectMemoryList;

			// メモリ操作コントロール情報
			m_MemoryOperationCtl = memoryOperationCtl;
			// オーナー
			this.Owner = owner;

			// タイトル
			this.Text = m_MemoryOperationCtl.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME);

			// Progress
			m_MaxCount = 0;
            foreach (bool b_Value in m_SelectMemoryList)
			{
                if (b_Value)
				{
					m_MaxCount++;
				}
			}


            this.ProgressBar1.Visible = false;
            this.ProgressBar1.Minimum = 0;
			this.ProgressBar1.Maximum = m_MaxCount;
            this.ProgressBar1.Value = 0;

            m_MemoryOperationCtl.SetFont(this);
		}


		/// <summary>
		/// メモリ初期化開始処理
		/// </summary>
		/// <param name="index"></param>
		public void MemoryInitilizeStart(int index)
		{
            // Value + 1 is the 1-based number of the step about to run. For example, after one End
            // call with a total of 3, the label reads "2/3".
            int count = this.ProgressBar1.Value + 1;
            string strProgress = count.ToString() + @"/" + m_MaxCount.ToString();
            // index chooses which memory name GetSelectMemoryString places in the parentheses.
            this.MessageLabel.Text = m_MemoryOperationCtl.GetString((GXW3StringID)StringID.IDS_PRG_NORMAL_MEMORY) + @"(" + m_MemoryOperationCtl.GetSelectMemoryString(index) + @")  " + strProgress;
		}

		/// <summary>
		/// メモリ初期化終了処理
		/// </summary>
		/// <param name="index"></param>
		public void MemoryInitilizeEnd(int index)
		{
			// Progress
			this.ProgressBar1.PerformStep();
			// Completion is detected only by Value reaching Maximum, so the dialog closes after
			// the last expected End call.
			if (this.ProgressBar1.Value == this.ProgressBar1.Maximum)
			{
                MemoryOperationMessage.Instance.ShowMessage((GXW3StringID)StringID.IDS_COMP_INITIALIZE);
				this.Close();
			}
		}



		/// <summary>
		/// ファイルレジスタクリア開始イベント
		/// </summary>
		public void FileRegisterClearStart()
		{
            // Uses the same numbering as MemoryInitilizeStart, with the file register name as the
            // target.
            int count = this.ProgressBar1.Value + 1;
            string strProgress = count.ToString() + @"/" + m_MaxCount.ToString();
			this.MessageLabel.Text = m_MemoryOperationCtl.GetString((GXW3StringID)StringID.IDS_PRG_CLEAR) + @"(" + m_MemoryOperationCtl.GetString((GXW3StringID)StringID.IDS_CLEAR_FILEREG) + @")  " + strProgress;
		}

        /// <summary>
        /// 拡張ファイルレジスタクリア開始イベント
        /// </summary>
        public void ExFileRegisterClearStart()
        {
            // Same as FileRegisterClearStart, but with the extended file register name as the
            // target.
            int count = this.ProgressBar1.Value + 1;
            string strProgress = count.ToString() + @"/" + m_MaxCount.ToString();
            this.MessageLabel.Text = m_MemoryOperationCtl.GetString((GXW3StringID)StringID.IDS_PRG_CLEAR) + @"(" + m_MemoryOperationCtl.GetString((GXW3StringID)StringID.IDS_2040044) + @")  " + strProgress;
        }


		/// <summary>
		/// ファイルレジスタクリア終了イベント
		/// </summary>
        public void FileRegisterClearEnd()
        {
             // Progress
            this.ProgressBar1.PerformStep();
            // Shares the completion rule of MemoryInitilizeEnd.
            if (this.ProgressBar1.Value == this.ProgressBar1.Maximum)
            {
                MemoryOperationMessage.Instance.ShowMessage((GXW3StringID)StringID.IDS_COMP_INITIALIZE);
                this.Close();
            }
        }

		/// <summary>
		/// Device/Labelクリア開始イベント
		/// </summary>
		public void DeviceLabelClearStart()
		{
            // Same numbering as the other Start methods, with the device/label name as the target.
            int count = this.ProgressBar1.Value + 1;
            string strProgress = count.ToString() + @"/" + m_MaxCount.ToString();
			this.MessageLabel.Text = m_MemoryOperationCtl.GetString((GXW3StringID)StringID.IDS_PRG_CLEAR) + @"(" + m_MemoryOperationCtl.GetString((GXW3StringID)StringID.IDS_CLEAR_DEVICELABEL) + @")  " + strProgress;

		}

		/// <summary>
		/// Device/Labelクリア終了イベント
		/// </summary>
		public void DeviceLabelClearEnd()
		{
            // Progress
            this.ProgressBar1.PerformStep();
            // Shares the completion rule of MemoryInitilizeEnd.
            if (this.ProgressBar1.Value == this.ProgressBar1.Maximum)
            {
                MemoryOperationMessage.Instance.ShowMessage((GXW3StringID)StringID.IDS_COMP_INITIALIZE);
                this.Close();
            }
		}
        
     

		/// <summary>
		/// クリア開始(または初期化開始)(一括)イベント
		/// </summary>
		/// <param name="bAll"></param>
		/// <param name="bDeviceLabel"></param>
		/// <param name="bFileRegstor"></param>
		public void AllClearStart(bool bAll,bool bDeviceLabel,bool bFileRegstor)
		{
			// The combined operation is shown as a single step, so the label always reads "1/1",
			// independent of m_MaxCount.
			int count = 1;
            string strProgress = count.ToString() + @"/" + count.ToString();
			// All, or device/label together with file register, shows the "all" target.
			// Device/label alone shows that target. Every other case, including all three false,
			// falls to the file register target.
			if(bAll || (bDeviceLabel && bFileRegstor ))
			{
				this.MessageLabel.Text = m_MemoryOperationCtl.GetString((GXW3StringID)StringID.IDS_PRG_CLEAR) + @"(" + m_MemoryOperationCtl.GetString((GXW3StringID)StringID.IDS_CLEAR_ALL) + @")  " + strProgress;
			}
			else if(bDeviceLabel)
			{
				this.MessageLabel.Text = m_MemoryOperationCtl.GetString((GXW3StringID)StringID.IDS_PRG_CLEAR) + @"(" + m_MemoryOperationCtl.GetString((GXW3StringID)StringID.IDS_CLEAR_DEVICELABEL) + @")  " + strProgress;
			}
			else
			{
				this.MessageLabel.Text = m_MemoryOperationCtl.GetString((GXW3StringID)StringID.IDS_PRG_CLEAR) + @"(" + m_MemoryOperationCtl.GetString((GXW3StringID)StringID.IDS_CLEAR_FILEREG) + @")  " + strProgress;
			}
		}

		/// <summary>
		/// クリア終了(または初期化終了)(一括)イベント
		/// </summary>
		public void AllClearEnd(bool bComplete)
		{
			// Progress
			this.ProgressBar1.PerformStep();
			// The completion message depends only on bComplete; the dialog closes in either case
			// and Maximum is not checked.
			if (bComplete)
			{
                MemoryOperationMessage.Instance.ShowMessage((GXW3StringID)StringID.IDS_COMP_INITIALIZE);
			}
			this.Close();
		}



		/// <summary>
		/// フォームLoadイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ProgressDlg_Load(object sender, System.EventArgs e)
		{
			// Centers the dialog over the parent rectangle held by the control, using integer
			// division. For example, a parent at (100,100) sized 800x600 and a dialog 405x94 give
			// left 100+(800-405)/2=297 and top 100+(600-94)/2=353. Any exception is reported and
			// loading continues.
			try
			{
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

	}
}

//------------------------------------------------------------------------------------------------------------
//	: CondDeviceTest (Dialog): スキャンタイム計測ダイアログ　スキャンタイム計測機能
//------------------------------------------------------------------------------------------------------------

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using CommonOperation = Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.CondDeviceTest.Managed
{
	/// <summary>
	/// ScanTimeDialog
	/// </summary>
	public class ScanTimeDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// This mode value is not read by any of the methods shown here.
		/// </summary>
		private const int NORMAL_MODE = 0x00;

		// 安全プログラムが指定された場合のエラー番号
		private const int M_SAFETY_PROGRAM = 12;

		// スキャンタイムの自動無効化状態
		private const int SCANTIME_STATUS_AUTOMATIC_STOP = 2;

		// ブロック名の区切り文字
		private static readonly char[] DELIMITER = new char[] { ':' };

		/// <summary>
		/// This is set by Initialize. Every resource string, program lookup, check and measurement
		/// call in the dialog goes through it, so Initialize must run before DoModal.
		/// </summary>
		protected ScanTimeDialogControl	m_cScanTimeDialogCtl;
		/// <summary>
		/// This is refilled by GetDisplayData on every InitDisplayInfo. The step-number handlers
		/// update its start and end fields as the user types.
		/// </summary>
		protected CommonOperation.ST_SCANTIME_MEASUREMENT_DISPLAY_DATA	m_stDisplayData;

		/// <summary>
		/// This is empty except in SFC action mode. The SFC check and MakeRegistData both look up
		/// step numbers in it.
		/// </summary>
		private System.Collections.Generic.List<CommonOperation.ST_SCANTIME_STEPLIST>	m_listStepDevice;

		/// <summary>
		/// This is true only between a successful registration and a stop, a failed poll, or a
		/// close.
		/// </summary>
		protected bool		m_bMonitorStatus;

		/// <summary>
		/// InitializeComponent always creates this container, and the timer and tooltip are created
		/// with it as their owner. Dispose unhooks the event handlers only when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox m_GroupMeasurementRange;
		private System.Windows.Forms.GroupBox m_GroupStartStep;
		private System.Windows.Forms.Label m_LabelProgramName;
		private System.Windows.Forms.Label m_LabelStartStepNo;
		private System.Windows.Forms.Label m_LabelStartProgramBlock;
		private System.Windows.Forms.ComboBox m_ComboStartProgramBlock;
		private System.Windows.Forms.GroupBox m_GroupEndStep;
		private System.Windows.Forms.TextBox m_TextEndStepNo;
		private System.Windows.Forms.ComboBox m_ComboEndProgramBlock;
		private System.Windows.Forms.Label m_LabelEndStepNo;
		private System.Windows.Forms.Label m_LabelEndProgramBlock;
		private System.Windows.Forms.TextBox m_TextProgramName;
		private System.Windows.Forms.TextBox m_TextStartStepNo;
		private System.Windows.Forms.Button m_ButtonStart;
		private System.Windows.Forms.Button m_ButtonStop;
		private System.Windows.Forms.Button m_ButtonClose;
		private System.Windows.Forms.GroupBox m_GroupResults;
		private System.Windows.Forms.Label m_LabelMinValue;
		private System.Windows.Forms.Label m_LabelMaxValue;
		private System.Windows.Forms.Label m_LabelCurrentValue;
		private System.Windows.Forms.Label m_LabelInitialValue;
		private System.Windows.Forms.TextBox m_TextMinValue;
		private System.Windows.Forms.TextBox m_TextMaxValue;
		private System.Windows.Forms.TextBox m_TextCurrentValue;
		private System.Windows.Forms.TextBox m_TextInitialValue;
		private System.Windows.Forms.Label m_LabelMinMilSec;
		private System.Windows.Forms.Label m_LabelMaxMilSec;
		private System.Windows.Forms.Label m_LabelCurrentMilSec;
		private System.Windows.Forms.Label m_LabelInitialMilSec;
		private System.Windows.Forms.ComboBox m_ComboStepName;
		private System.Windows.Forms.Label m_LabelStepNameSFC;
		private System.Windows.Forms.TextBox m_TextBlockName;
		private System.Windows.Forms.Label m_LabelBlockName;
		/// <summary>
		/// InitializeComponent sets no Interval, so the WinForms default of 100 ms applies. It is
		/// started only after a successful registration, and each tick stops it and restarts it
		/// only after a good poll.
		/// </summary>
		private System.Windows.Forms.Timer m_TimerUpdateDisplay;
		/// <summary>
		/// The tooltips of the name fields are reset to the displayed text whenever a selection
		/// changes or the display is refilled.
		/// </summary>
		private System.Windows.Forms.ToolTip m_ToolTip;

		[DllImport("user32.dll")]
		public static extern bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, Int32 lParam);

		/// <summary>
		/// コンストラクタ (ScanTimeDialog)
		/// </summary>
		public ScanTimeDialog()
		{
			// This creates every control and hooks every handler. Dispose removes the same
			// handlers in the same set.
			InitializeComponent();
		}

		/// <summary>
		/// デストラクタ (ScanTimeDialog)
		/// </summary>
		~ScanTimeDialog()
		{
		}

		/// <summary>
		/// オブジェクトの初期化を行います。
		/// </summary>
		/// <param name="cScanTimeDialogCtrl"></param>
		/// <returns>
		/// true :初期化に成功した
		/// false:初期化に失敗した
		/// </returns>
		public bool Initialize(ScanTimeDialogControl cScanTimeDialogCtrl)
		{
			// This always returns true; a GetString failure is not reported through the result.
			bool bRet = true;

			// Resetting the flag here makes the later ChangeDispParts call in InitDisplayInfo
			// enable Start and disable Stop.
			m_bMonitorStatus = false;

			// This is stored before any GetString call below, because each of them goes through
			// it.
			m_cScanTimeDialogCtl = cScanTimeDialogCtrl;

			//
			// リソースから文字列を取得して設定を行う
			//
			this.Text = m_cScanTimeDialogCtl.GetString(GXW3StringID.IDS_STRING_MES_TITLE);
			// The designer leaves every label and group caption empty (auto-sized labels with zero
			// width), so these calls are the only source of the visible texts.
			m_GroupMeasurementRange.Text = m_cScanTimeDialogCtl.GetString(GXW3StringID.IDS_STRING_MES_MES_RANGE);
			m_GroupEndStep.Text = m_cScanTimeDialogCtl.GetString(GXW3StringID.IDS_STRING_MES_END_STEP);
			m_LabelEndStepNo.Text = m_cScanTimeDialogCtl.GetString(GXW3StringID.IDS_STRING_MES_END_STEP_NO);
			m_LabelEndProgramBlock.Text = m_cScanTimeDialogCtl.GetString(GXW3StringID.IDS_STRING_MES_END_PROGRAM_BLOCK);
			m_LabelProgramName.Text = m_cScanTimeDialogCtl.GetString(GXW3StringID.IDS_STRING_MES_PROGRAM_NAM);
			m_LabelStepNameSFC.Text = m_cScanTimeDialogCtl.GetString(GXW3StringID.IDS_STRING_MES_STEP_NAM_SFC);
			m_LabelBlockName.Text = m_cScanTimeDialogCtl.GetString(GXW3StringID.IDS_STRING_MES_BLOCK_NAM);
			m_GroupStartStep.Text = m_cScanTimeDialogCtl.GetString(GXW3StringID.IDS_STRING_MES_START_STEP);
			m_LabelStartStepNo.Text = m_cScanTimeDialogCtl.GetString(GXW3StringID.IDS_STRING_MES_STEP_NO);
			m_LabelStartProgramBlock.Text = m_cScanTimeDialogCtl.GetString(GXW3StringID.IDS_STRING_MES_PROGRAM_BLOCK);
			m_ButtonStart.Text = m_cScanTimeDialogCtl.GetString(GXW3StringID.IDS_STRING_MES_START);
			m_ButtonStop.Text = m_cScanTimeDialogCtl.GetString(GXW3StringID.IDS_STRING_MES_STOP);
			m_ButtonClose.Text = m_cScanTimeDialogCtl.GetString(GXW3StringID.IDS_STRING_CLOSE);
			m_GroupResults.Text = m_cScanTimeDialogCtl.GetString(GXW3StringID.IDS_STRING_MES_RESULTS);
			// The same unit string goes to all four result rows.
			m_LabelMinMilSec.Text = m_cScanTimeDialogCtl.GetString(GXW3StringID.IDS_STRING_UNIT_MILSEC);
			m_LabelMaxMilSec.Text = m_cScanTimeDialogCtl.GetString(GXW3StringID.IDS_STRING_UNIT_MILSEC);
			m_LabelCurrentMilSec.Text = m_cScanTimeDialogCtl.GetString(GXW3StringID.IDS_STRING_UNIT_MILSEC);
			m_LabelInitialMilSec.Text = m_cScanTimeDialogCtl.GetString(GXW3StringID.IDS_STRING_UNIT_MILSEC);
			m_LabelMinValue.Text = m_cScanTimeDialogCtl.GetString(GXW3StringID.IDS_STRING_MES_MIN);
			m_LabelMaxValue.Text = m_cScanTimeDialogCtl.GetString(GXW3StringID.IDS_STRING_MES_MAX);
			m_LabelCurrentValue.Text = m_cScanTimeDialogCtl.GetString(GXW3StringID.IDS_STRING_MES_NOW);
			m_LabelInitialValue.Text = m_cScanTimeDialogCtl.GetString(GXW3StringID.IDS_STRING_MES_INIT);

			// Callers can ignore the result; it never reports failure.
			return bRet;
		}

		/// <summary>
		/// ウィンドウクローズ時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ScanTimeDialogClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			//
			// スキャンタイム計測機能のサービスを止める
			//
			if (m_bMonitorStatus)
			{
				// The timer is stopped before the measurement is freed so no tick queries a
				// measurement that is already released.
				m_TimerUpdateDisplay.Stop();
				// The flag is cleared before the release, so nothing else treats the measurement
				// as running once it is freed.
				m_bMonitorStatus = false;
				// The argument is the same 0 the Stop button passes.
				m_cScanTimeDialogCtl.FreeScanTimeMeasurement(0);
			}

			// BeforeClose runs on every close, whether or not a measurement was active.
			m_cScanTimeDialogCtl.BeforeClose();
		}

		/// <summary>
		/// ウィンドウが閉じた時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ScanTimeDialogClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// The form disposes itself once closed. Dispose also unhooks every handler registered
			// in InitializeComponent.
			Dispose(true);
		}

		/// <summary>
		/// ダイアログを表示します。
		/// </summary>
		/// <returns>DialogResult</returns>
		public virtual System.Windows.Forms.DialogResult DoModal()
		{
			// The display data must be loaded before the dialog is shown. Initialize must have
			// been called first, because every step here goes through m_cScanTimeDialogCtl.
			InitDisplayInfo();

			// ShowDialog blocks until the form closes. The FormClosed handler disposes the form,
			// so an instance cannot be shown a second time.
			return ShowDialog();
		}

		#region 表示関連

		/// <summary>
		/// 表示様式更新
		/// </summary>
		/// <param name="iDialogType"></param>
		private void UpdateViewForm(int iDialogType)
		{
			// Zoom ladder (SFCStep) shares the ladder controls. SFC action swaps to the step-name
			// controls.
			switch (iDialogType)
			{
				// Ladder and zoom ladder fall through to the same layout. UpdateDispLadderParts
				// then disables the inputs only for SFCStep.
				case (int)ScanTimeDialogData.DialogType.Ladder:
				case (int)ScanTimeDialogData.DialogType.SFCStep:
					// SFC表示なし、ラダー表示あり
					UpdateDispSFCParts(false);
					UpdateDispLadderParts(true, iDialogType);
					break;

				// In SFC action mode the whole start/end step area is hidden, and the step name
				// and block name take its place.
				case (int)ScanTimeDialogData.DialogType.SFCAction:
					// SFC表示あり、ラダー表示なし
					UpdateDispSFCParts(true);
					UpdateDispLadderParts(false, iDialogType);
					break;

				// An unknown type changes nothing, so every control keeps the designer's visible
				// state.
				default:
					break;
			}
		}

		/// <summary>
		/// SFC表示文字の設定
		/// </summary>
		/// <param name="bShow"></param>
		private void UpdateDispSFCParts(bool bShow)
		{
			// ブロック名
			m_LabelStepNameSFC.Visible = bShow;
			// These four controls sit directly in the measurement range group rather than in a
			// sub-group, so each one is switched on its own.
			m_ComboStepName.Visible = bShow;
			m_TextBlockName.Visible = bShow;
			m_LabelBlockName.Visible = bShow;
		}

		/// <summary>
		/// ラダー表示部品の表示設定
		/// </summary>
		/// <param name="bShow"></param>
		/// <param name="iDialogType"></param>
		private void UpdateDispLadderParts(bool bShow, int iDialogType)
		{
			// [開始ステップ]
			m_GroupStartStep.Visible = bShow;
			// ﾌﾟﾛｸﾞﾗﾑﾌﾞﾛｯｸ
			m_LabelStartProgramBlock.Visible = bShow;
			// The child controls are switched along with their group boxes, so each control's own
			// Visible flag matches the mode.
			m_ComboStartProgramBlock.Visible = bShow;
			// ｽﾃｯﾌﾟ
			m_LabelStartStepNo.Visible = bShow;
			m_TextStartStepNo.Visible = bShow;

			// [終了ステップ]
			m_GroupEndStep.Visible = bShow;
			// ﾌﾟﾛｸﾞﾗﾑﾌﾞﾛｯｸ
			m_LabelEndProgramBlock.Visible = bShow;
			m_ComboEndProgramBlock.Visible = bShow;
			// ｽﾃｯﾌﾟ
			m_LabelEndStepNo.Visible = bShow;
			m_TextEndStepNo.Visible = bShow;

			// SFCステップのズームラダーからの起動時は、Disableとする
			if ((int)ScanTimeDialogData.DialogType.SFCStep == iDialogType)
			{
				// 開始
				m_ComboStartProgramBlock.Enabled = false;
				// Nothing re-enables these for SFCStep, because ChangeDispParts has no SFCStep
				// case. The zoom ladder range therefore stays as the display data gave it.
				m_TextStartStepNo.Enabled = false;

				// 終了
				m_ComboEndProgramBlock.Enabled = false;
				// The end step inputs are locked the same way as the start step inputs.
				m_TextEndStepNo.Enabled = false;
			}
		}

		/// <summary>
		/// 表示文字部分初期化
		/// </summary>
		private void InitDisplayInfo()
		{
			// Every later step branches on iDialogType from this struct, so it must be filled
			// before the form is laid out.
			m_cScanTimeDialogCtl.GetDisplayData(out m_stDisplayData);

			// 表示様式を更新
			UpdateViewForm(m_stDisplayData.iDialogType);

			// 表示箇所の位置と大きさを調整
			ModifyDispParts(m_stDisplayData.iDialogType);

			// モニタ中・監視中の表示状態を更新
			ChangeDispParts(m_bMonitorStatus, m_stDisplayData.iDialogType);

			// 表示文字
			UpdateDisplayInfo(m_stDisplayData.iDialogType);
		}

		/// <summary>
		/// 表示文字部分更新
		/// </summary>
		/// <param name="iDialogType"></param>
		private void UpdateDisplayInfo(int iDialogType)
		{
			// プログラム名
			m_TextProgramName.Text = m_stDisplayData.szFileName;
			// The read-only program name field always shows the file name from the display data.
			m_ToolTip.SetToolTip(m_TextProgramName, m_stDisplayData.szFileName);

			//ステップ名(SFCのみの時に範囲チェック等に使う)
			m_listStepDevice = new System.Collections.Generic.List<CommonOperation.ST_SCANTIME_STEPLIST>();

			// The names are upper-cased in the current culture so that the display data's block
			// name matches regardless of case. For example, "main" in the display data selects a
			// combo entry "MAIN".
			List<string> sTempPouNameList = new System.Collections.Generic.List<string>();	// プログラムブロック番号
			// This stays -1 when the saved step name is empty, which selects the blank entry
			// below.
			int iFindIndex = -1;

			// Only the Ladder case fills the block combos. SFCStep leaves them empty, and its
			// checks read only the display data.
			switch (iDialogType)
			{
				case (int)ScanTimeDialogData.DialogType.Ladder:
					// 開始ステップ
					m_TextStartStepNo.Text = (0 <= m_stDisplayData.iStartStepNo) ? m_stDisplayData.iStartStepNo.ToString() : "0";

					// 終了ステップ
					m_TextEndStepNo.Text = (0 <= m_stDisplayData.iEndStepNo) ? m_stDisplayData.iEndStepNo.ToString() : "0";


					// プログラムブロック番号リスト(番号なしのブロック名の場合がある)
					List<string> sDevBlockNo = m_cScanTimeDialogCtl.GetPrgPouNameListByPrgFileName(m_stDisplayData.szFileName);

					// プログラムブロック
					m_ComboStartProgramBlock.Items.Clear();
					// Both combos are cleared and refilled together, so their indexes refer to the
					// same blocks.
					m_ComboEndProgramBlock.Items.Clear();
					// Both combos get the names in the same order. That shared order lets
					// CheckBeforeStartForLadder compare the two SelectedIndex values as block
					// positions.
					foreach (string sStr in sDevBlockNo)
					{
						// Empty names are skipped so the combo indexes stay aligned with
						// sTempPouNameList.
						if (!(string.IsNullOrEmpty(sStr)))
						{
							// The combos keep the original spelling; only the lookup list is
							// upper-cased.
							m_ComboStartProgramBlock.Items.Add(sStr);
							m_ComboEndProgramBlock.Items.Add(sStr);
							// This list runs parallel to the combo items, so an index found in it
							// is a combo index.
							sTempPouNameList.Add(sStr.ToUpper(GXW3CultureInfo.CurrentCulture));
						}
					}

					// 開始プログラムブロック
					m_ComboStartProgramBlock.SelectedIndex = sTempPouNameList.IndexOf(m_stDisplayData.szPouName.ToUpper(GXW3CultureInfo.CurrentCulture));
					// When the name is not in the list, IndexOf gives -1 and the combo is left
					// with no selection. Its Text is then empty for the checks.
					m_ToolTip.SetToolTip(m_ComboStartProgramBlock, m_stDisplayData.szPouName);

					// 終了プログラムブロック
					m_ComboEndProgramBlock.SelectedIndex = sTempPouNameList.IndexOf(m_stDisplayData.szPouName.ToUpper(GXW3CultureInfo.CurrentCulture));
					// Start and end both begin on the same block taken from the display data.
					m_ToolTip.SetToolTip(m_ComboEndProgramBlock, m_stDisplayData.szPouName);

					break;

				// Zoom ladder only shows the step numbers. The block combos stay empty and the
				// inputs stay disabled.
				case (int)ScanTimeDialogData.DialogType.SFCStep:
					// 開始ステップ
					m_TextStartStepNo.Text = (0 <= m_stDisplayData.iStartStepNo) ? m_stDisplayData.iStartStepNo.ToString() : "0";

					// 終了ステップ
					m_TextEndStepNo.Text = (0 <= m_stDisplayData.iEndStepNo) ? m_stDisplayData.iEndStepNo.ToString() : "0";
					break;

				// SFC action mode fills the block name and the step list, and ignores the step
				// number fields.
				case (int)ScanTimeDialogData.DialogType.SFCAction:
					// ブロック名
					m_TextBlockName.Text = m_stDisplayData.szBlockName;
					// The block name is shown exactly as stored. The checks later split this same
					// text at ':'.
					m_ToolTip.SetToolTip(m_TextBlockName, m_stDisplayData.szBlockName);

					// デバイスリスト
					m_cScanTimeDialogCtl.GetStepDeviceList(out m_listStepDevice);

					// ステップ名
					m_ComboStepName.Items.Clear();
					// Entries with an empty device name are left out of the combo, but they stay
					// in m_listStepDevice.
					foreach (CommonOperation.ST_SCANTIME_STEPLIST stStepList in m_listStepDevice)
					{
						// An entry is only listed if its device name is non-empty.
						if (!(string.IsNullOrEmpty(stStepList.szStepDevice)))
						{
							m_ComboStepName.Items.Add(stStepList.szStepDevice);
						}
					}
					// A blank first entry is added so index 0 means no selection. The validation
					// relies on this position.
					m_ComboStepName.Items.Insert(0, string.Empty);

					// ステップ名
					if (!(string.IsNullOrEmpty(m_stDisplayData.szStepDeviceName)))
					{
						// This is an exact, case-sensitive match of the saved name against the
						// listed device names.
						iFindIndex = m_ComboStepName.Items.IndexOf(m_stDisplayData.szStepDeviceName);
					}
					// An unknown or empty saved step name falls back to the blank entry.
					if (0 <= iFindIndex)
					{
						m_ComboStepName.SelectedIndex = iFindIndex;
					}
					else
					{
						// A saved name that is not listed falls back to the blank entry, so Start
						// then reports an invalid format until a step is chosen.
						m_ComboStepName.SelectedIndex = 0;
					}
					// The tooltip follows the selected item, which is empty when the blank entry
					// is selected.
					m_ToolTip.SetToolTip(m_ComboStepName, m_ComboStepName.Text);
					break;

				default:
					break;
			}
		}

		/// <summary>
		/// モニタ中・監視中の表示状態の変更
		/// </summary>
		/// <param name="bMonitoring"></param>
		/// <param name="iDialogType"></param>
		private void ChangeDispParts(bool bMonitoring, int iDialogType)
		{
			// 開始ボタン
			m_ButtonStart.Enabled = !(bMonitoring);
			// 停止ボタン
			m_ButtonStop.Enabled = bMonitoring;

			// SFCStep is not handled here, so its inputs keep the disabled state set in
			// UpdateDispLadderParts.
			switch (iDialogType)
			{
				// プログラムからの起動
				case (int)ScanTimeDialogData.DialogType.Ladder:
					// 開始
					m_ComboStartProgramBlock.Enabled = !(bMonitoring);
					// Ladder mode locks both block combos and both step boxes while a measurement
					// runs, and unlocks them when it stops.
					m_TextStartStepNo.Enabled = !(bMonitoring);

					// 終了
					m_ComboEndProgramBlock.Enabled = !(bMonitoring);
					// The end step inputs follow the same rule as the start step inputs.
					m_TextEndStepNo.Enabled = !(bMonitoring);
					break;

				// SFCからの起動
				case (int)ScanTimeDialogData.DialogType.SFCAction:
					// ステップ名
					m_ComboStepName.Enabled = !(bMonitoring);
					// In SFC action mode only the step name can change, so only it is locked while
					// monitoring.
					break;
			}
		}

		/// <summary>
		/// 表示箇所を新しい様式に合わせて、位置と大きさを調整する
		/// </summary>
		/// <param name="iDialogType"></param>
		private void ModifyDispParts(int iDialogType)
		{
			// The ladder and zoom ladder cases do nothing.
			switch (iDialogType)
			{
				case (int)ScanTimeDialogData.DialogType.Ladder:
					break;

				case (int)ScanTimeDialogData.DialogType.SFCStep:
					break;

				// Only the SFC action layout is resized and moved; the ladder layouts keep the
				// designer positions.
				case (int)ScanTimeDialogData.DialogType.SFCAction:
					// [計測範囲]エリアの大きさを変更
					m_GroupMeasurementRange.Size = ScanTimeDialogViewDefine.GroupMeasurementRangeSizeType2;
					// [計測結果]エリアを移動
					m_GroupResults.Location = ScanTimeDialogViewDefine.GroupResultsPointType2;
					// [開始]ボタンを移動
					m_ButtonStart.Location = ScanTimeDialogViewDefine.ButtonStartPointType2;
					// [中断]ボタンを移動
					m_ButtonStop.Location = ScanTimeDialogViewDefine.ButtonStopPointType2;
					// [閉じる]ボタンを移動
					m_ButtonClose.Location = ScanTimeDialogViewDefine.ButtonClosePointType2;
					// ダイアログのサイズを変更
					this.ClientSize = ScanTimeDialogViewDefine.ScanTimeDialogSizeType2;
					// The client size is set last, after the groups and buttons have been moved
					// into the smaller SFC layout.
					break;

				default:
					break;
			}
		}

		#endregion

		#region 計測開始

		/// <summary>
		/// 計測開始前のチェック処理
		/// </summary>
		/// <param name="iPouEndStep"></param>
		/// <returns></returns>
		private int CheckBeforeStart(out int iPouEndStep)
		{
			// An unknown dialog type passes this check with M_OK. MakeRegistData then returns
			// false for it, so Start stops without a message.
			int iRet = ScanTimeDialogData.M_OK;

			// This carries a step number back only with M_OVER_POUSTEPNUMBER (for the message) or
			// from the zoom ladder check.
			iPouEndStep = 0;

			// The checks are chosen by the same dialog type that chose the layout.
			switch (m_stDisplayData.iDialogType)
			{
				case (int)ScanTimeDialogData.DialogType.Ladder:
					iRet = CheckBeforeStartForLadder(out iPouEndStep);
					break;

				case (int)ScanTimeDialogData.DialogType.SFCStep:
					iRet = CheckBeforeStartForZoomLadder(out iPouEndStep);
					break;

				case (int)ScanTimeDialogData.DialogType.SFCAction:
					iRet = CheckBeforeStartForSfc();
					break;

				default:
					break;
			}

			return iRet;
		}

		/// <summary>
		/// ラダー開始時のチェック処理
		/// </summary>
		/// <param name="iPouEndStep"></param>
		/// <returns></returns>
		private int CheckBeforeStartForLadder(out int iPouEndStep)
		{
			// The checks run in a fixed order: safety block, block end steps, empty or invalid
			// numbers, range, block order, step order, and finally correction to real step
			// boundaries. The first failure returns, and focus goes to the field that needs
			// changing.
			int iRet = ScanTimeDialogData.M_OK;

			int nRungTotal = 0;
			int iSelIndex_startPou = 0;
			int iSelIndex_endPou = 0;
			int iStartStepIndex = 0;
			int iEndStepIndex = 0;
			int nNumOfStep = 0;

			// The block names are the combos' displayed texts, which are empty when nothing is
			// selected.
			string szStartPou=string.Empty;
			string szEndPou = string.Empty;

			iPouEndStep = 0;

			szStartPou = m_ComboStartProgramBlock.Text;
			szEndPou = m_ComboEndProgramBlock.Text;

			// 安全プログラムは対象外
			if (m_cScanTimeDialogCtl.IsSafetyPou(szStartPou) || m_cScanTimeDialogCtl.IsSafetyPou(szEndPou))
			{
				// Focus goes to Close, because no change in the range fields can make a safety
				// block measurable.
				m_ButtonClose.Focus();
				return M_SAFETY_PROGRAM;
			}

			////////////////////////////////////
			//** プログラムブロックチェック
			////////////////////////////////////
			// プログラムブロック
			nRungTotal = m_cScanTimeDialogCtl.GetPouEndStepSize(szStartPou);

			// 末尾ステップなしの場合
			if (nRungTotal == 0)
			{
				// A start block whose end step size is 0 is reported as having no active window.
				m_ButtonClose.Focus();
				return ScanTimeDialogData.M_NOTACTIVE_DRWINDOW;
			}

			// 範囲指定
			// プログラムブロック
			nNumOfStep = m_cScanTimeDialogCtl.GetPouEndStepSize(szEndPou);

			// 末尾ステップなしの場合
			if (nNumOfStep == 0)
			{
				// The end block is checked the same way as the start block.
				m_ButtonClose.Focus();
				return ScanTimeDialogData.M_NOTACTIVE_DRWINDOW;
			}

			////////////////////////////////////
			//** ステップ値チェック
			////////////////////////////////////
			// 開始ステップ
			if(string.IsNullOrEmpty(m_TextStartStepNo.Text))
			{
				// An empty start box is reported as a missing step number before any parsing.
				m_TextStartStepNo.Focus();
				return ScanTimeDialogData.M_NO_STEPNUMBER;
			}
			else
			{
				// The KeyPress handler blocks typed signs, but pasted text can still hold a
				// negative number. That is why the sign is checked again after parsing.
				if (!(int.TryParse(m_TextStartStepNo.Text, out iStartStepIndex)))
				{
					m_TextStartStepNo.Focus();
					// Text that does not parse as an integer gives the same message as an empty
					// box.
					return ScanTimeDialogData.M_NO_STEPNUMBER;
				}
				else if (0 > iStartStepIndex)
				{
					m_TextStartStepNo.Focus();
					return ScanTimeDialogData.M_NO_STEPNUMBER;
				}
			}

			// ステップ値チェック
			// 開始ステップ
			if (nRungTotal < iStartStepIndex)
			{
				// The block's last step is handed back so the message can show it. For example,
				// with a block ending at 500 and a typed start of 600, ShowMessage gets 500 as the
				// format argument.
				iPouEndStep = nRungTotal;
				m_TextStartStepNo.Focus();
				return ScanTimeDialogData.M_OVER_POUSTEPNUMBER;
			}

			// 終了ステップ
			if (string.IsNullOrEmpty(m_TextEndStepNo.Text))
			{
				// The end step gets the same empty, parse and sign checks as the start step.
				m_TextEndStepNo.Focus();
				return ScanTimeDialogData.M_NO_STEPNUMBER;
			}
			else
			{
				if (!(int.TryParse(m_TextEndStepNo.Text, out iEndStepIndex)))
				{
					m_TextEndStepNo.Focus();
					return ScanTimeDialogData.M_NO_STEPNUMBER;
				}
				else if (0 > iEndStepIndex)
				{
					m_TextEndStepNo.Focus();
					return ScanTimeDialogData.M_NO_STEPNUMBER;
				}
			}

			// ステップ値チェック
			// 終了ステップ
			if (nNumOfStep < iEndStepIndex)
			{
				// For the end step, the end block's last step is handed back for the message.
				iPouEndStep = nNumOfStep;
				m_TextEndStepNo.Focus();
				return ScanTimeDialogData.M_OVER_POUSTEPNUMBER;
			}

			////////////////////////////////////
			//** 開始ステップ範囲指定チェック
			////////////////////////////////////
			// 終了プログラムブロック
			// 終了プログラムブロックが設定した番号より後に配置されているかをチェック
			if (m_ComboEndProgramBlock.SelectedIndex < m_ComboStartProgramBlock.SelectedIndex)
			{
				// The combos list blocks in the same order, so a lower end index means the end
				// block comes before the start block.
				m_ComboStartProgramBlock.Focus();
				return ScanTimeDialogData.M_INVALID_PRGBLOCKNO;
			}

			// 終了ステップ
			// 終了ステップが設定した番号より後に配置されているかをチェック
			if (m_ComboEndProgramBlock.SelectedIndex == m_ComboStartProgramBlock.SelectedIndex)
			{
				// The step order is only compared within one block. For example, start 100 and end
				// 50 in the same block fail, while the same numbers in different blocks pass.
				if (iEndStepIndex < iStartStepIndex)
				{
					m_TextStartStepNo.Focus();
					return ScanTimeDialogData.M_INVALID_PRGBLOCKNO;
				}
			}

			// 【要注意】
			// 開始のプログラムブロックチェック(プログラムブロック番号は未対応)
			iSelIndex_startPou = m_cScanTimeDialogCtl.GetHeadStepFromStepNo(szStartPou, iStartStepIndex);

			// 開始のステップ番号チェック、存在しない場合、補正し、メッセージを表示する。
			if (iStartStepIndex != iSelIndex_startPou)
			{
				// The control maps the typed start step to a step that exists. For example, a
				// typed 101 that maps to 100 gives M_STEP_CORRECT, and the box is rewritten below.
				iRet = ScanTimeDialogData.M_STEP_CORRECT;
			}

			// 【要注意】
			// 終了のプログラムブロックチェック(プログラムブロック番号は未対応)
			iSelIndex_endPou = m_cScanTimeDialogCtl.GetTailStepFromStepNo(szEndPou, iEndStepIndex);

			// 終了のステップ番号チェック、存在しない場合、補正し、メッセージを表示する。
			if (iEndStepIndex != iSelIndex_endPou)
			{
				// The end step is mapped the same way, using the block's tail step.
				iRet = ScanTimeDialogData.M_STEP_CORRECT;
			}

			//ステップ番号補正をしていたら、
			if (iStartStepIndex != iSelIndex_startPou)
			{
				// 補正した値をｺﾝﾄﾛｰﾙに反映する
				m_TextStartStepNo.Text = iSelIndex_startPou.ToString();
				// Writing the text raises TextChanged, which also stores the corrected number in
				// m_stDisplayData.iStartStepNo.
				m_TextStartStepNo.Focus();
			}
			if (iEndStepIndex != iSelIndex_endPou)
			{
				// 補正した値をｺﾝﾄﾛｰﾙに反映する
				m_TextEndStepNo.Text = iSelIndex_endPou.ToString();
				// When both values are corrected, the end box is written last and ends up with the
				// focus.
				m_TextEndStepNo.Focus();
			}

			// The result is M_OK or M_STEP_CORRECT; every other outcome returned earlier.
			return iRet;
		}

		/// <summary>
		/// SFCステップのズームラダー開始時のチェック処理
		/// </summary>
		/// <param name="iPouEndStep"></param>
		/// <returns></returns>
		private int CheckBeforeStartForZoomLadder(out int iPouEndStep)
		{
			int iRet = ScanTimeDialogData.M_OK;

			iPouEndStep = 0;

			// This is replaced by the out parameter of GetInitDataForSFCAction below.
			CommonOperation.ST_SCANTIME_MEASUREMENT_ZOOM_DATA stWindowData = new CommonOperation.ST_SCANTIME_MEASUREMENT_ZOOM_DATA();

			// ':'で分割
			string[] szTmp = m_stDisplayData.szBlockName.Split(DELIMITER);
			// The block name must look like "number:name" with exactly one colon; anything else is
			// treated as having no active window.
			if (szTmp.Length != 2)
			{
				// For example, "3:BLK" splits into two parts and passes, while "BLK" (one part) or
				// "3:A:B" (three parts) is refused.
				m_ButtonClose.Focus();
				return ScanTimeDialogData.M_NOTACTIVE_DRWINDOW;
			}

			// SFCウィンドウ情報から呼出し元を取得
			m_cScanTimeDialogCtl.GetInitDataForSFCAction(out stWindowData);

			// [0]:ﾌﾟﾛｸﾞﾗﾑﾌﾞﾛｯｸ番号  [1]:ﾌﾞﾛｯｸ名
			string szBlockNam = szTmp[1];

			// ズームラダーの末尾ステップ
			iPouEndStep = m_cScanTimeDialogCtl.GetZoomLadderEndStepNo(stWindowData, szBlockNam);

			// 末尾ステップなしの場合
			if (iPouEndStep == 0)
			{
				// An end step of 0 means the zoom ladder has no steps to measure.
				m_ButtonClose.Focus();
				// This same end step is also returned to the caller through iPouEndStep.
				return ScanTimeDialogData.M_NOTACTIVE_DRWINDOW;
			}

			return iRet;
		}

		/// <summary>
		/// SFC開始時のチェック
		/// </summary>
		/// <returns></returns>
		private int CheckBeforeStartForSfc()
		{
			// The SFC action check needs a chosen step name that is in the device list, that is
			// not a bit device, and that has something to measure.
			int iRet = ScanTimeDialogData.M_OK;

			CommonOperation.ST_SCANTIME_MEASUREMENT_ZOOM_DATA stWindowData = new CommonOperation.ST_SCANTIME_MEASUREMENT_ZOOM_DATA();

			int nNo;
			string[] szTmp;
			string szTmpNam;
			string szBlockNam;


			////////////////
			//** ステップ名
			////////////////
			if (0 == m_ComboStepName.SelectedIndex)
			{
				// Index 0 is the blank entry inserted by UpdateDisplayInfo.
				m_ComboStepName.Focus();
				return ScanTimeDialogData.M_INVALID_FORMAT;
			}

			// デバイス情報
			szTmpNam = m_ComboStepName.Text;

			// SFCウィンドウ情報から呼出し元を取得
			m_cScanTimeDialogCtl.GetInitDataForSFCAction(out stWindowData);
			// ':'で分割
			szTmp = m_stDisplayData.szBlockName.Split(DELIMITER);
			// A block name that does not have exactly one ':' is reported as an invalid format,
			// with focus on the step name.
			if (2 != szTmp.Length)
			{
				m_ComboStepName.Focus();
				return ScanTimeDialogData.M_INVALID_FORMAT;
			}
			// [0]:ﾌﾟﾛｸﾞﾗﾑﾌﾞﾛｯｸ番号  [1]:ﾌﾞﾛｯｸ名
			szBlockNam = szTmp[1];

			// SFCステップ番号
			nNo = -1;
			// This is a linear search by exact device name, and the first match decides.
			foreach (CommonOperation.ST_SCANTIME_STEPLIST stStepList in m_listStepDevice)
			{
				if (szTmpNam == stStepList.szStepDevice)
				{
					// Steps whose property is BC or BS are rejected. The comparison ignores case.
					if (stStepList.szProperty.Equals("BC", StringComparison.OrdinalIgnoreCase)
						|| stStepList.szProperty.Equals("BS", StringComparison.OrdinalIgnoreCase))
					{
						// ビットデバイスの場合
						m_ComboStepName.Focus();
						return ScanTimeDialogData.M_INVALID_STEPNAME;
					}
					// This number is the SFC step number that IsStepDeviceEmpty checks next.
					nNo = stStepList.iSfcStepNo;
					break;
				}
			}

			// nNo stays at -1 when the chosen name is not in the device list.
			if (-1 >= nNo)
			{
				m_ComboStepName.Focus();
				return ScanTimeDialogData.M_INVALID_STEPNAME;
			}

			// ステップの末尾事前チェック
			if (m_cScanTimeDialogCtl.IsStepDeviceEmpty(stWindowData, szBlockNam, nNo))
			{
				// The control judges whether this step in this block has no content; such a step
				// is refused like an unknown name.
				m_ComboStepName.Focus();
				return ScanTimeDialogData.M_INVALID_STEPNAME;
			}

			return iRet;
		}

		/// <summary>
		/// スキャンタイム計測の登録データを作成する。
		/// </summary>
		/// <param name="stRegistData"></param>
		/// <returns></returns>
		private bool MakeRegistData(out CommonOperation.ST_SCANTIME_MEASUREMENT_REGIST_DATA stRegistData)
		{
			// This returns false, with nothing shown, on any parse or split failure, or when the
			// control cannot build the data. The start handler then simply returns.
			bool bRet = false;

			// This default is replaced by whichever GetRegistData call runs below.
			stRegistData = new CommonOperation.ST_SCANTIME_MEASUREMENT_REGIST_DATA();

			switch (m_stDisplayData.iDialogType)
			{
				case (int)ScanTimeDialogData.DialogType.Ladder:
					// 開始ステップの数値変更
					int iStartStepNo = 0;
					int iEndStepNo = 0;
					// The numbers are read from the text boxes again, so any values corrected by
					// CheckBeforeStartForLadder are the ones registered.
					if (!(int.TryParse(m_TextStartStepNo.Text, out iStartStepNo)))
					{
						//数値でない場合リターン
						return bRet;
					}
					if (!(int.TryParse(m_TextEndStepNo.Text, out iEndStepNo)))
					{
						//数値でない場合リターン
						return bRet;
					}
					// Ladder registration passes the block names as text and the step numbers as
					// integers. The control fills the struct.
					if (!(m_cScanTimeDialogCtl.GetRegistDataForLadder(
						m_TextProgramName.Text,
						m_ComboStartProgramBlock.Text,
						m_ComboEndProgramBlock.Text,
						iStartStepNo,
						iEndStepNo,
						out stRegistData)))
					{
						return bRet;
					}
					break;

				case (int)ScanTimeDialogData.DialogType.SFCStep:
					int iStartStepNoSFC = 0;
					int iEndStepNoSFC = 0;
					// Zoom ladder reads the numbers filled from the display data, because its
					// boxes are disabled.
					if (!(int.TryParse(m_TextStartStepNo.Text, out iStartStepNoSFC)))
					{
						//数値でない場合リターン
						return bRet;
					}
					if (!(int.TryParse(m_TextEndStepNo.Text, out iEndStepNoSFC)))
					{
						//数値でない場合リターン
						return bRet;
					}

					// SFCのZoom_LadderとSFCActionは異なるリストデータなので別々でブロック番号を作る
					// SFCActionのブロック番号
					string[] szTmp = m_stDisplayData.szBlockName.Split(DELIMITER);	// ':'で分割
					// Part 0 of the block name gives the block number. For example, "3:BLK" gives
					// 3.
					if (2 != szTmp.Length)
					{
						return bRet;
					}
					// ブロック番号初期化
					int nPouNoSFC = 1;
					// ブロック番号を取得
					if (!(int.TryParse(szTmp[0], out nPouNoSFC)))
					{
						return bRet;
					}
					// The block number is narrowed to ushort. In the default unchecked context
					// this keeps the low 16 bits.
					if (!(m_cScanTimeDialogCtl.GetRegistDataForSfcZoomLadder(
						m_TextProgramName.Text,
						(ushort)nPouNoSFC,
						iStartStepNoSFC,
						iEndStepNoSFC,
						out stRegistData)))
					{
						return bRet;
					}
					break;

				case (int)ScanTimeDialogData.DialogType.SFCAction:
					// SFC action splits the same block name text, and takes the block number from
					// part 0.
					string[] szTmpSFC = m_stDisplayData.szBlockName.Split(DELIMITER);	// ':'で分割
					if (2 != szTmpSFC.Length)
					{
						return bRet;
					}
					// ブロック番号初期化
					int nPouNoSFCAction = 1;
					// ブロック番号を取得
					if (!(int.TryParse(szTmpSFC[0], out nPouNoSFCAction)))
					{
						return bRet;
					}

					// SFCステップ番号
					int nSFCStepNo = 0;
					string szTmpNam = m_ComboStepName.Text;
					// The step number is looked up by name again. It stays 0 if the name is
					// missing, but CheckBeforeStartForSfc has already refused such names.
					foreach (CommonOperation.ST_SCANTIME_STEPLIST stStepList in m_listStepDevice)
					{
						if (szTmpNam == stStepList.szStepDevice)
						{
							nSFCStepNo = stStepList.iSfcStepNo;
							break;
						}
					}

					if (!m_cScanTimeDialogCtl.GetRegistDataForSFC(
						m_TextProgramName.Text,
						(ushort)nPouNoSFCAction,
						nSFCStepNo,
						out stRegistData))
					{
						return bRet;
					}
					break;

				default:
					// An unknown dialog type never yields registration data.
					return bRet;
			}

			// This is reached only after the control has filled stRegistData.
			return true;
		}

		#endregion

		#region 補助メソッド関数 ShowMessage

		/// <summary>
		/// メッセージ表示
		/// </summary>
		/// <param name="iErrCode">エラー番号</param>
		/// <param name="iStepEnd">末尾ステップ番号</param>
		private void ShowMessage(int iErrCode, int iStepEnd = 0)
		{
			// Every message box goes through here, so codes without text are dropped in one place.
			string sMessage = string.Empty;

			sMessage = GetMessage(iErrCode, iStepEnd);

			// Codes that GetMessage does not know give an empty string, and no box is shown.
			if (string.Empty != sMessage)
			{
				string sTitle = m_cScanTimeDialogCtl.GetString(GXW3StringID.IDS_STRING_MES_TITLE_NORMAL);
				// Every message, errors included, uses the same title and the Asterisk icon.
				System.Windows.Forms.MessageBox.Show(sMessage, sTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// メッセージ取得
		/// </summary>
		/// <param name="iErrCode">エラー番号</param>
		/// <param name="iStepEnd">末尾ステップ番号</param>
		public string GetMessage(int iErrCode, int iStepEnd = 0)
		{
			// The method maps a code to its resource text. M_OK and any code outside 1 to 12 map
			// to an empty string.
			string sMessage = string.Empty;

			switch (iErrCode)
			{
				case ScanTimeDialogData.M_NOTACTIVE_DRWINDOW:
					sMessage = m_cScanTimeDialogCtl.GetString(GXW3StringID.IDS_STRING_MES_NOTACTIVE_DRWINDOW);
					break;

				case ScanTimeDialogData.M_NO_STEPNUMBER:
					sMessage = m_cScanTimeDialogCtl.GetString(GXW3StringID.IDS_STRING_MES_NO_STEP_NO);
					break;

				// This is the only message that uses iStepEnd, which is passed as the format
				// argument. A check that did not set it shows 0.
				case ScanTimeDialogData.M_OVER_POUSTEPNUMBER:
					sMessage = string.Format(m_cScanTimeDialogCtl.GetString(GXW3StringID.IDS_STRING_MES_ENDSTEPNO_NOTEXIST), iStepEnd);
					break;

				case ScanTimeDialogData.M_INVALID_PRGBLOCKNO:
					sMessage = m_cScanTimeDialogCtl.GetString(GXW3StringID.IDS_STRING_MES_INVALID_STEP_SCORP);
					break;

				case ScanTimeDialogData.M_STEP_CORRECT:
					sMessage = m_cScanTimeDialogCtl.GetString(GXW3StringID.IDS_STRING_MES_STEP_CORRECT);
					break;

				case ScanTimeDialogData.M_INVALID_STEPNAME:
					sMessage = m_cScanTimeDialogCtl.GetString(GXW3StringID.IDS_STRING_MES_INVALIDSTEPNAME);
					break;

				case ScanTimeDialogData.M_INVALID_FORMAT:
					sMessage = m_cScanTimeDialogCtl.GetString(GXW3StringID.IDS_STRING_MES_INVALID_FORMAT);
					break;

				case ScanTimeDialogData.M_AUTOMATIC_STOP:
					sMessage = m_cScanTimeDialogCtl.GetString(GXW3StringID.IDS_STRING_MES_AUTOMATIC_STOP);
					break;
				
				case ScanTimeDialogData.M_INVALID_BIT_SCANTIME:
					sMessage = m_cScanTimeDialogCtl.GetString(GXW3StringID.IDS_STRING_SCANTIME_INVALID_BIT_SCANTIME);
					break;

				case ScanTimeDialogData.M_ALREADY_REGIST:
					sMessage = m_cScanTimeDialogCtl.GetString(GXW3StringID.IDS_STRING_ERROR_SCAN_TIME);
					break;

				case ScanTimeDialogData.M_UNSUPPORT_INTELLIGENT:
					sMessage = m_cScanTimeDialogCtl.GetString(GXW3StringID.SCNTIM_UNSUPPORT_INTELLIGENT);
					break;

				// This private code, 12, comes right after the shared codes 1 to 11, so it cannot
				// be confused with them.
				case M_SAFETY_PROGRAM:
					sMessage = m_cScanTimeDialogCtl.GetString(GXW3StringID.IDS_STRING_MES_SAFETY_PROGRAM);
					break;

				default:
					sMessage = string.Empty;
					break;
			}

			return sMessage;
		}

		#endregion

		#region EventCtl

		/// <summary>
		/// ScanTimeDialog:[開始]ボタンが押された時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_ButtonStart_Click(object sender, System.EventArgs e)
		{
			int iRetCheckBeforeStart = 0;
			int iPouEndStep = 0;
			// Start runs these steps in order: range checks, connection, bit scan time support,
			// building the registration data, registering, and then starting the timer. Any
			// failure stops at its step with the display left idle.
			iRetCheckBeforeStart = CheckBeforeStart(out iPouEndStep);

			// M_STEP_CORRECT is the only nonzero result that still lets measurement start. The
			// message is shown first, and the corrected step numbers have already been written
			// back into the text boxes for MakeRegistData to read.
			if(iRetCheckBeforeStart != 0)
			{
				ShowMessage(iRetCheckBeforeStart, iPouEndStep);
				// With M_STEP_CORRECT, the user has seen the message about the corrected range,
				// and measurement goes on.
				if (ScanTimeDialogData.M_STEP_CORRECT != iRetCheckBeforeStart)
				{
					return;
				}
			}

			// 接続チェック
			if (!(m_cScanTimeDialogCtl.CheckConnect()))
			{
				// A failed connection check returns without a message from this dialog.
				return;
			}

			bool bCheckBitScanTime = false;
			// A message is shown only when the check fails and reports that bit scan time is the
			// cause. Other failures return without a message, on the assumption that the control
			// has handled them.
			if (!m_cScanTimeDialogCtl.CheckSupportBitScanTime(out bCheckBitScanTime))
			{
				if (bCheckBitScanTime)
				{
					ShowMessage(ScanTimeDialogData.M_INVALID_BIT_SCANTIME);
				}
				return;
			}

			// スキャンタイム計測の登録内容を作成する
			CommonOperation.ST_SCANTIME_MEASUREMENT_REGIST_DATA stRegistData = new CommonOperation.ST_SCANTIME_MEASUREMENT_REGIST_DATA();
			if (!MakeRegistData(out stRegistData))
			{
				// A false result here shows nothing.
				return;
			}

			//スキャンタイム計測を開始
			if ( !m_cScanTimeDialogCtl.RegistScanTimeMeasurement( stRegistData , out iRetCheckBeforeStart ) )
			{
				// The registration result reuses the check variable. Only these two codes get a
				// message; any other failure returns silently.
				if (ScanTimeDialogData.M_UNSUPPORT_INTELLIGENT == iRetCheckBeforeStart
					|| ScanTimeDialogData.M_ALREADY_REGIST == iRetCheckBeforeStart)
				{
					ShowMessage(iRetCheckBeforeStart);
				}
				return;
			}

			//タイマ再セット(繰り返し計測開始)
			m_TimerUpdateDisplay.Start();

			// This flag decides whether closing must stop the timer and free the measurement.
			m_bMonitorStatus = true;

			//処理中は、ダイアログを変化させる
			ChangeDispParts(m_bMonitorStatus, m_stDisplayData.iDialogType);

			// Focus moves to Stop, which the Enter handling in KeyDown then clicks.
			m_ButtonStop.Focus();
		}

		/// <summary>
		/// ScanTimeDialog:[中止]ボタンが押された時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_ButtonStop_Click(object sender, System.EventArgs e)
		{
			// The timer stops and the controls unlock before the measurement is freed. The
			// argument 0 marks a manual stop.
			m_TimerUpdateDisplay.Stop();

			// Clearing the flag first means a later close does not free the measurement a second
			// time.
			m_bMonitorStatus = false;

			// This unlocks the inputs and re-enables Start for the current dialog type.
			ChangeDispParts(m_bMonitorStatus, m_stDisplayData.iDialogType);

			m_ButtonStart.Focus();

			//スキャンタイム計測を中断(0:手動)
			m_cScanTimeDialogCtl.FreeScanTimeMeasurement(0);
		}

		/// <summary>
		/// ScanTimeDialog:[閉じる]ボタンが押された時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_ButtonClose_Click(object sender, System.EventArgs e)
		{
			//ダイアログを閉じる
			Close();
		}

		/// <summary>
		/// ScanTimeDialog:開始ステップ番号テキスト値が変更された時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_TextStartStepNo_TextChanged(object sender, System.EventArgs e)
		{
			// This also runs when the code sets Text itself, such as the corrections and the
			// initial fill. For example, typing "a" after "12" fails to parse, and the text is
			// reset to "12". That reset raises this handler again, which stores 12.
			int iStepNo = 0;
			// Empty text is accepted and stores 0, so clearing the box does not snap the value
			// back.
			if (int.TryParse(m_TextStartStepNo.Text, out iStepNo) || string.IsNullOrEmpty(m_TextStartStepNo.Text))
			{
				// With MaxLength 7, typed values stay at or below 9,999,999, which always fits in
				// int.
				m_stDisplayData.iStartStepNo = iStepNo;
			}
			else
			{
				// 数値でない場合は元の値に戻す
				m_TextStartStepNo.Text = m_stDisplayData.iStartStepNo.ToString();
			}
		}

		/// <summary>
		/// ScanTimeDialog:終了ステップ番号
		/// テキスト値が変更された時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_TextEndStepNo_TextChanged(object sender, System.EventArgs e)
		{

			int iStepNo = 0;
			// Both boxes keep m_stDisplayData in step with what is shown.
			if (int.TryParse(m_TextEndStepNo.Text, out iStepNo) || string.IsNullOrEmpty(m_TextEndStepNo.Text))
			{
				// This keeps the same rule as the start box: empty stores 0, and a non-numeric
				// value is reverted.
				m_stDisplayData.iEndStepNo = iStepNo;
			}
			else
			{
				// 数値でない場合は元の値に戻す
				m_TextEndStepNo.Text = m_stDisplayData.iEndStepNo.ToString();
			}
		}

		/// <summary>
		/// ScanTimeDialog:開始プログラムブロック名
		/// コンボボックスの値が変更された時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_ComboStartProgramBlock_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The block combos' tooltips follow the selection.
			m_ToolTip.SetToolTip(m_ComboStartProgramBlock, m_ComboStartProgramBlock.Text);
		}

		/// <summary>
		/// ScanTimeDialog:終了プログラムブロック名
		/// コンボボックスの値が変更された時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_ComboEndProgramBlock_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			m_ToolTip.SetToolTip(m_ComboEndProgramBlock, m_ComboEndProgramBlock.Text);
		}

		/// <summary>
		/// ScanTimeDialog:ステップ名
		/// コンボボックスの値が変更された時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_ComboStepName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The step name tooltip is updated here as well as in UpdateDisplayInfo.
			m_ToolTip.SetToolTip(m_ComboStepName, m_ComboStepName.Text);
		}

		/// <summary>
		/// ScanTimeDialog:タイマ時の画面値表示更新処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_TimerUpdateDisplay_Tick(object sender, System.EventArgs e)
		{
			// This receives the status from GetScanTimeDetail and is compared against the
			// automatic stop status.
			int			iRet = ScanTimeDialogData.M_OK;
			// The base clock starts at 1, so an unchanged value leaves the raw count scaled only
			// by 1/1000.
			uint		iBaseClock = 1;
			// These four raw counts are filled by the controller and scaled below before display.
			uint		iInitial = 0;
			uint		iCurrent = 0;
			uint		iMaxValue = 0;
			uint		iMinValue = 0;

			//一応止めて…
			m_TimerUpdateDisplay.Stop();

			// Each tick polls the controller once. Any failure leaves the timer stopped and
			// returns the buttons and inputs to the idle state. The measurement is not freed here,
			// so a later close or Stop is what calls FreeScanTimeMeasurement.
			if ( !( m_cScanTimeDialogCtl.GetScanTimeDetail( ref iRet , ref iBaseClock , ref iInitial , ref iCurrent , ref iMaxValue , ref iMinValue ) ) )
			{
				//計測値を取得できなかったので中止状態へ戻す
				m_bMonitorStatus = false;

				//ダイアログを変化させる
				ChangeDispParts( m_bMonitorStatus, m_stDisplayData.iDialogType );

				// The result boxes keep the last values shown.
				return;
			}

			//スキャンタイムの自動無効化がされた場合、終了ボタンを押下する
			if( SCANTIME_STATUS_AUTOMATIC_STOP == iRet )
			{
				// The message is shown before the stop, so the user sees why measurement ended.
				// The Stop click then frees the measurement and resets the display.
				ShowMessage( ScanTimeDialogData.M_AUTOMATIC_STOP );
				m_ButtonStop.PerformClick();
			}
			else
			{
				// Each raw count is multiplied by the base clock and divided by 1000, then shown
				// with three decimals. For example, a count of 2500 with a base clock of 10 gives
				// 2500 * 10 / 1000 = "25.000". The product is computed in float, so counts whose
				// product exceeds 16,777,216 are rounded before the division.
				m_TextInitialValue.Text = string.Format( NumberFormat.DefaultInfo , "{0:f3}" , ( ( (float)iInitial * (float)iBaseClock ) / 1000d ) );
				// The current, maximum and minimum values use the same scaling as the initial
				// value.
				m_TextCurrentValue.Text = string.Format( NumberFormat.DefaultInfo , "{0:f3}" , ( ( (float)iCurrent * (float)iBaseClock ) / 1000d ) );
				m_TextMaxValue.Text = string.Format( NumberFormat.DefaultInfo , "{0:f3}" , ( ( (float)iMaxValue * (float)iBaseClock ) / 1000d ) );
				m_TextMinValue.Text = string.Format( NumberFormat.DefaultInfo , "{0:f3}" , ( ( (float)iMinValue * (float)iBaseClock ) / 1000d ) );

				//タイマ再セット(繰り返し計測開始)
				m_TimerUpdateDisplay.Start();
			}
		}

		/// <summary>
		/// ScanTimeDialog:キー押下時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ScanTimeDialog_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is set, so the form sees these keys before the focused control. Handled
			// stops the same key from acting a second time on the focused button.
			if (Keys.Escape == e.KeyCode)			// ESCキー
			{
				// 連続リターン抑止
				e.Handled = true;
				
				// Escape goes through the Close button, so it takes the same close path.
				m_ButtonClose.PerformClick();
			}
			else if (Keys.Return == e.KeyCode)		// リターンキー
			{
				// Enter only acts when one of the three buttons has focus; otherwise the key
				// reaches the focused control as usual.
				if (m_ButtonStart.Focused)
				{
					// 連続リターン抑止
					e.Handled = true;

					// 押されたのが[開始]ボタンの場合
					m_ButtonStart.PerformClick();
				}
				else if (m_ButtonStop.Focused)
				{
					// 連続リターン抑止
					e.Handled = true;

					// 押されたのが[中止]ボタンの場合
					m_ButtonStop.PerformClick();
				}
				else if (m_ButtonClose.Focused)
				{
					// 連続リターン抑止
					e.Handled = true;

					// 押されたのが[閉じる]ボタンの場合
					m_ButtonClose.PerformClick();
				}
			}
			else if (e.Alt)
			{
				// Alt+F4 is routed through the Close button as well.
				if (Keys.F4 == e.KeyCode)
				{
					// 連続リターン抑止
					e.Handled = true;
					
					m_ButtonClose.PerformClick();
				}

				// SuppressKeyPress stops Alt+letter from also triggering a menu or mnemonic.
				if (Keys.P == e.KeyCode)
				{
					// 連続リターン抑止
					e.Handled = true;
					// プログラム名へ移動
					e.SuppressKeyPress = true;
					// Alt+P works in every dialog type.
					m_TextProgramName.Focus();
				}

				// The Alt shortcuts depend on the dialog type; Alt+E goes to the start step in
				// ladder mode and to the step name in SFC action mode.
				if ((int)ScanTimeDialogData.DialogType.Ladder == m_stDisplayData.iDialogType)
				{
					// Alt+R, Alt+E, Alt+O and Alt+N exist only in Ladder mode. In zoom ladder mode
					// those inputs are disabled, and no shortcut is mapped to them.
					if (Keys.R == e.KeyCode)
					{
						// 連続リターン抑止
						e.Handled = true;
						e.SuppressKeyPress = true;
						// Alt+R moves to the start block combo.
						m_ComboStartProgramBlock.Focus();
					}

					if (Keys.E == e.KeyCode)
					{
						// 連続リターン抑止
						e.Handled = true;
						e.SuppressKeyPress = true;
						m_TextStartStepNo.Focus();
					}

					if (Keys.O == e.KeyCode)
					{
						// 連続リターン抑止
						e.Handled = true;
						e.SuppressKeyPress = true;
						// Alt+O moves to the end block combo.
						m_ComboEndProgramBlock.Focus();
					}

					if (Keys.N == e.KeyCode)
					{
						// 連続リターン抑止
						e.Handled = true;
						e.SuppressKeyPress = true;
						// Alt+N moves to the end step box.
						m_TextEndStepNo.Focus();
					}
				}
				else if ((int)ScanTimeDialogData.DialogType.SFCAction == m_stDisplayData.iDialogType)
				{
					// In SFC action mode, Alt+B goes to the read-only block name and Alt+E goes to
					// the step name combo.
					if (Keys.B == e.KeyCode)
					{
						// 連続リターン抑止
						e.Handled = true;
						e.SuppressKeyPress = true;
						m_TextBlockName.Focus();
					}

					if (Keys.E == e.KeyCode)
					{
						// 連続リターン抑止
						e.Handled = true;
						e.SuppressKeyPress = true;
						m_ComboStepName.Focus();
					}
				}

			}
		}

		/// <summary>
		/// ScanTimeDialog:開始ステップ番号テキスト値のキー入力
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_TextStartStepNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// 符号の入力を無効にする
			if('+' == e.KeyChar || '-' == e.KeyChar)
			{
				// Blocking signs here keeps typed step numbers non-negative.
				e.Handled = true;
			}
		}

		/// <summary>
		/// ScanTimeDialog:終了ステップ番号テキスト値のキー入力
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_TextEndStepNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// 符号の入力を無効にする
			if('+' == e.KeyChar || '-' == e.KeyChar)
			{
				// The end box blocks typed signs the same way as the start box.
				e.Handled = true;
			}
		}


		#endregion	//EventCtl

		#region 自動生成

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The FormClosed handler calls this with true, and the framework may call it again.
			// The second call unhooks handlers that are already gone, which removes nothing.
			if( disposing )
			{
				// Handlers are removed only when components exist. Any failure while unhooking is
				// ignored so that components and the base class still get disposed.
				if( components != null )
				{

					try
					{
						// Removing a newly created delegate works because delegates compare equal
						// when the target and method match.
						m_TextEndStepNo.KeyPress -= new KeyPressEventHandler( m_TextEndStepNo_KeyPress );
						m_TextEndStepNo.TextChanged -= new EventHandler( m_TextEndStepNo_TextChanged );

						m_ComboEndProgramBlock.SelectedIndexChanged -= new EventHandler( m_ComboEndProgramBlock_SelectedIndexChanged );

						m_TextStartStepNo.KeyPress -= new KeyPressEventHandler( m_TextStartStepNo_KeyPress );
						m_TextStartStepNo.TextChanged -= new EventHandler( m_TextStartStepNo_TextChanged );

						m_ComboStartProgramBlock.SelectedIndexChanged -= new EventHandler( m_ComboStartProgramBlock_SelectedIndexChanged );

						m_ComboStepName.SelectedIndexChanged -= new EventHandler( m_ComboStepName_SelectedIndexChanged );

						m_ButtonStart.Click -= new EventHandler( m_ButtonStart_Click );
						m_ButtonStop.Click -= new EventHandler( m_ButtonStop_Click );
						m_ButtonClose.Click -= new EventHandler( m_ButtonClose_Click );

						m_TimerUpdateDisplay.Tick  -= new EventHandler(m_TimerUpdateDisplay_Tick);

						// These unhook the closing handlers from inside the FormClosed handler
						// that called Dispose.
						FormClosing -= new System.Windows.Forms.FormClosingEventHandler(ScanTimeDialogClosing);
						FormClosed -= new System.Windows.Forms.FormClosedEventHandler(ScanTimeDialogClosed);
						this.KeyDown -= new KeyEventHandler( ScanTimeDialog_KeyDown );
					}
					catch
					{
					}
					// This disposes the timer and tooltip, which were created with this container
					// as owner.
					components.Dispose();
				}
			}
			// The base form is disposed whether or not the handlers were unhooked.
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_GroupMeasurementRange = new System.Windows.Forms.GroupBox();
			this.m_GroupEndStep = new System.Windows.Forms.GroupBox();
			this.m_TextEndStepNo = new System.Windows.Forms.TextBox();
			this.m_ComboEndProgramBlock = new System.Windows.Forms.ComboBox();
			this.m_LabelEndStepNo = new System.Windows.Forms.Label();
			this.m_LabelEndProgramBlock = new System.Windows.Forms.Label();
			this.m_TextProgramName = new System.Windows.Forms.TextBox();
			this.m_LabelProgramName = new System.Windows.Forms.Label();
			this.m_ComboStepName = new System.Windows.Forms.ComboBox();
			this.m_LabelStepNameSFC = new System.Windows.Forms.Label();
			this.m_TextBlockName = new System.Windows.Forms.TextBox();
			this.m_LabelBlockName = new System.Windows.Forms.Label();
			this.m_GroupStartStep = new System.Windows.Forms.GroupBox();
			this.m_TextStartStepNo = new System.Windows.Forms.TextBox();
			this.m_ComboStartProgramBlock = new System.Windows.Forms.ComboBox();
			this.m_LabelStartStepNo = new System.Windows.Forms.Label();
			this.m_LabelStartProgramBlock = new System.Windows.Forms.Label();
			this.m_ButtonStart = new System.Windows.Forms.Button();
			this.m_ButtonStop = new System.Windows.Forms.Button();
			this.m_ButtonClose = new System.Windows.Forms.Button();
			this.m_GroupResults = new System.Windows.Forms.GroupBox();
			this.m_LabelMinMilSec = new System.Windows.Forms.Label();
			this.m_LabelMaxMilSec = new System.Windows.Forms.Label();
			this.m_LabelCurrentMilSec = new System.Windows.Forms.Label();
			this.m_LabelInitialMilSec = new System.Windows.Forms.Label();
			this.m_TextMinValue = new System.Windows.Forms.TextBox();
			this.m_TextMaxValue = new System.Windows.Forms.TextBox();
			this.m_TextCurrentValue = new System.Windows.Forms.TextBox();
			this.m_TextInitialValue = new System.Windows.Forms.TextBox();
			this.m_LabelMinValue = new System.Windows.Forms.Label();
			this.m_LabelMaxValue = new System.Windows.Forms.Label();
			this.m_LabelCurrentValue = new System.Windows.Forms.Label();
			this.m_LabelInitialValue = new System.Windows.Forms.Label();
			this.m_TimerUpdateDisplay = new System.Windows.Forms.Timer(this.components);
			this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.m_GroupMeasurementRange.SuspendLayout();
			this.m_GroupEndStep.SuspendLayout();
			this.m_GroupStartStep.SuspendLayout();
			this.m_GroupResults.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_GroupMeasurementRange
			// 
			this.m_GroupMeasurementRange.Controls.Add(this.m_GroupEndStep);
			this.m_GroupMeasurementRange.Controls.Add(this.m_TextProgramName);
			this.m_GroupMeasurementRange.Controls.Add(this.m_LabelProgramName);
			this.m_GroupMeasurementRange.Controls.Add(this.m_ComboStepName);
			this.m_GroupMeasurementRange.Controls.Add(this.m_LabelStepNameSFC);
			this.m_GroupMeasurementRange.Controls.Add(this.m_TextBlockName);
			this.m_GroupMeasurementRange.Controls.Add(this.m_LabelBlockName);
			this.m_GroupMeasurementRange.Controls.Add(this.m_GroupStartStep);
			this.m_GroupMeasurementRange.Location = new System.Drawing.Point(14, 12);
			this.m_GroupMeasurementRange.Name = "m_GroupMeasurementRange";
			this.m_GroupMeasurementRange.Size = new System.Drawing.Size(405, 258);
			this.m_GroupMeasurementRange.TabIndex = 3;
			this.m_GroupMeasurementRange.TabStop = false;
			// 
			// m_GroupEndStep
			// 
			this.m_GroupEndStep.Controls.Add(this.m_TextEndStepNo);
			this.m_GroupEndStep.Controls.Add(this.m_ComboEndProgramBlock);
			this.m_GroupEndStep.Controls.Add(this.m_LabelEndStepNo);
			this.m_GroupEndStep.Controls.Add(this.m_LabelEndProgramBlock);
			this.m_GroupEndStep.Location = new System.Drawing.Point(9, 152);
			this.m_GroupEndStep.Name = "m_GroupEndStep";
			this.m_GroupEndStep.Size = new System.Drawing.Size(386, 95);
			this.m_GroupEndStep.TabIndex = 11;
			this.m_GroupEndStep.TabStop = false;
			// 
			// m_TextEndStepNo
			// 
			this.m_TextEndStepNo.Location = new System.Drawing.Point(161, 58);
			this.m_TextEndStepNo.MaxLength = 7;
			this.m_TextEndStepNo.Name = "m_TextEndStepNo";
			this.m_TextEndStepNo.Size = new System.Drawing.Size(85, 22);
			this.m_TextEndStepNo.TabIndex = 15;
			this.m_TextEndStepNo.TextChanged += new System.EventHandler(this.m_TextEndStepNo_TextChanged);
			this.m_TextEndStepNo.KeyPress += new KeyPressEventHandler(this.m_TextEndStepNo_KeyPress);
			// 
			// m_ComboEndProgramBlock
			// 
			this.m_ComboEndProgramBlock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ComboEndProgramBlock.FormattingEnabled = true;
			this.m_ComboEndProgramBlock.IntegralHeight = false;
			this.m_ComboEndProgramBlock.Location = new System.Drawing.Point(161, 22);
			this.m_ComboEndProgramBlock.MaxDropDownItems = 30;
			this.m_ComboEndProgramBlock.Name = "m_ComboEndProgramBlock";
			this.m_ComboEndProgramBlock.Size = new System.Drawing.Size(161, 23);
			this.m_ComboEndProgramBlock.TabIndex = 13;
			this.m_ComboEndProgramBlock.SelectedIndexChanged += new System.EventHandler(this.m_ComboEndProgramBlock_SelectedIndexChanged);
			// 
			// m_LabelEndStepNo
			// 
			this.m_LabelEndStepNo.AutoSize = true;
			this.m_LabelEndStepNo.Location = new System.Drawing.Point(9, 61);
			this.m_LabelEndStepNo.Name = "m_LabelEndStepNo";
			this.m_LabelEndStepNo.Size = new System.Drawing.Size(0, 15);
			this.m_LabelEndStepNo.TabIndex = 14;
			// 
			// m_LabelEndProgramBlock
			// 
			this.m_LabelEndProgramBlock.AutoSize = true;
			this.m_LabelEndProgramBlock.Location = new System.Drawing.Point(9, 25);
			this.m_LabelEndProgramBlock.Name = "m_LabelEndProgramBlock";
			this.m_LabelEndProgramBlock.Size = new System.Drawing.Size(0, 15);
			this.m_LabelEndProgramBlock.TabIndex = 12;
			// 
			// m_TextProgramName
			// 
			this.m_TextProgramName.BackColor = System.Drawing.SystemColors.ControlLight;
			this.m_TextProgramName.Location = new System.Drawing.Point(128, 18);
			this.m_TextProgramName.Name = "m_TextProgramName";
			this.m_TextProgramName.ReadOnly = true;
			this.m_TextProgramName.Size = new System.Drawing.Size(154, 22);
			this.m_TextProgramName.TabIndex = 5;
			// 
			// m_LabelProgramName
			// 
			this.m_LabelProgramName.AutoSize = true;
			this.m_LabelProgramName.Location = new System.Drawing.Point(15, 22);
			this.m_LabelProgramName.Name = "m_LabelProgramName";
			this.m_LabelProgramName.Size = new System.Drawing.Size(0, 15);
			this.m_LabelProgramName.TabIndex = 4;
			// 
			// m_ComboStepName
			// 
			this.m_ComboStepName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ComboStepName.FormattingEnabled = true;
			this.m_ComboStepName.IntegralHeight = false;
			this.m_ComboStepName.Location = new System.Drawing.Point(128, 78);
			this.m_ComboStepName.MaxDropDownItems = 30;
			this.m_ComboStepName.Name = "m_ComboStepName";
			this.m_ComboStepName.Size = new System.Drawing.Size(161, 23);
			this.m_ComboStepName.Sorted = true;
			this.m_ComboStepName.TabIndex = 19;
			this.m_ComboStepName.SelectedIndexChanged += new System.EventHandler(this.m_ComboStepName_SelectedIndexChanged);
			// 
			// m_LabelStepNameSFC
			// 
			this.m_LabelStepNameSFC.AutoSize = true;
			this.m_LabelStepNameSFC.Location = new System.Drawing.Point(15, 82);
			this.m_LabelStepNameSFC.Name = "m_LabelStepNameSFC";
			this.m_LabelStepNameSFC.Size = new System.Drawing.Size(0, 15);
			this.m_LabelStepNameSFC.TabIndex = 18;
			// 
			// m_TextBlockName
			// 
			this.m_TextBlockName.BackColor = System.Drawing.SystemColors.ControlLight;
			this.m_TextBlockName.Location = new System.Drawing.Point(128, 48);
			this.m_TextBlockName.Name = "m_TextBlockName";
			this.m_TextBlockName.ReadOnly = true;
			this.m_TextBlockName.Size = new System.Drawing.Size(154, 22);
			this.m_TextBlockName.TabIndex = 17;
			// 
			// m_LabelBlockName
			// 
			this.m_LabelBlockName.AutoSize = true;
			this.m_LabelBlockName.Location = new System.Drawing.Point(15, 52);
			this.m_LabelBlockName.Name = "m_LabelBlockName";
			this.m_LabelBlockName.Size = new System.Drawing.Size(0, 15);
			this.m_LabelBlockName.TabIndex = 16;
			// 
			// m_GroupStartStep
			// 
			this.m_GroupStartStep.Controls.Add(this.m_TextStartStepNo);
			this.m_GroupStartStep.Controls.Add(this.m_ComboStartProgramBlock);
			this.m_GroupStartStep.Controls.Add(this.m_LabelStartStepNo);
			this.m_GroupStartStep.Controls.Add(this.m_LabelStartProgramBlock);
			this.m_GroupStartStep.Location = new System.Drawing.Point(9, 46);
			this.m_GroupStartStep.Name = "m_GroupStartStep";
			this.m_GroupStartStep.Size = new System.Drawing.Size(386, 95);
			this.m_GroupStartStep.TabIndex = 6;
			this.m_GroupStartStep.TabStop = false;
			// 
			// m_TextStartStepNo
			// 
			this.m_TextStartStepNo.Location = new System.Drawing.Point(161, 58);
			this.m_TextStartStepNo.MaxLength = 7;
			this.m_TextStartStepNo.Name = "m_TextStartStepNo";
			this.m_TextStartStepNo.Size = new System.Drawing.Size(85, 22);
			this.m_TextStartStepNo.TabIndex = 10;
			this.m_TextStartStepNo.TextChanged += new System.EventHandler(this.m_TextStartStepNo_TextChanged);
			this.m_TextStartStepNo.KeyPress += new KeyPressEventHandler(this.m_TextStartStepNo_KeyPress);
			// 
			// m_ComboStartProgramBlock
			// 
			this.m_ComboStartProgramBlock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ComboStartProgramBlock.FormattingEnabled = true;
			this.m_ComboStartProgramBlock.IntegralHeight = false;
			this.m_ComboStartProgramBlock.Location = new System.Drawing.Point(161, 22);
			this.m_ComboStartProgramBlock.MaxDropDownItems = 30;
			this.m_ComboStartProgramBlock.Name = "m_ComboStartProgramBlock";
			this.m_ComboStartProgramBlock.Size = new System.Drawing.Size(161, 23);
			this.m_ComboStartProgramBlock.TabIndex = 8;
			this.m_ComboStartProgramBlock.SelectedIndexChanged += new System.EventHandler(this.m_ComboStartProgramBlock_SelectedIndexChanged);
			// 
			// m_LabelStartStepNo
			// 
			this.m_LabelStartStepNo.AutoSize = true;
			this.m_LabelStartStepNo.Location = new System.Drawing.Point(9, 61);
			this.m_LabelStartStepNo.Name = "m_LabelStartStepNo";
			this.m_LabelStartStepNo.Size = new System.Drawing.Size(0, 15);
			this.m_LabelStartStepNo.TabIndex = 9;
			// 
			// m_LabelStartProgramBlock
			// 
			this.m_LabelStartProgramBlock.AutoSize = true;
			this.m_LabelStartProgramBlock.Location = new System.Drawing.Point(9, 25);
			this.m_LabelStartProgramBlock.Name = "m_LabelStartProgramBlock";
			this.m_LabelStartProgramBlock.Size = new System.Drawing.Size(0, 15);
			this.m_LabelStartProgramBlock.TabIndex = 7;
			// 
			// m_ButtonStart
			// 
			this.m_ButtonStart.Location = new System.Drawing.Point(429, 19);
			this.m_ButtonStart.Name = "m_ButtonStart";
			this.m_ButtonStart.Size = new System.Drawing.Size(75, 30);
			this.m_ButtonStart.TabIndex = 0;
			this.m_ButtonStart.UseVisualStyleBackColor = true;
			this.m_ButtonStart.Click += new System.EventHandler(this.m_ButtonStart_Click);
			// 
			// m_ButtonStop
			// 
			this.m_ButtonStop.Enabled = false;
			this.m_ButtonStop.Location = new System.Drawing.Point(429, 56);
			this.m_ButtonStop.Name = "m_ButtonStop";
			this.m_ButtonStop.Size = new System.Drawing.Size(75, 30);
			this.m_ButtonStop.TabIndex = 1;
			this.m_ButtonStop.UseVisualStyleBackColor = true;
			this.m_ButtonStop.Click += new System.EventHandler(this.m_ButtonStop_Click);
			// 
			// m_ButtonClose
			// 
			this.m_ButtonClose.Location = new System.Drawing.Point(429, 95);
			this.m_ButtonClose.Name = "m_ButtonClose";
			this.m_ButtonClose.Size = new System.Drawing.Size(75, 30);
			this.m_ButtonClose.TabIndex = 2;
			this.m_ButtonClose.UseVisualStyleBackColor = true;
			this.m_ButtonClose.Click += new System.EventHandler(this.m_ButtonClose_Click);
			// 
			// m_GroupResults
			// 
			this.m_GroupResults.Controls.Add(this.m_LabelMinMilSec);
			this.m_GroupResults.Controls.Add(this.m_LabelMaxMilSec);
			this.m_GroupResults.Controls.Add(this.m_LabelCurrentMilSec);
			this.m_GroupResults.Controls.Add(this.m_LabelInitialMilSec);
			this.m_GroupResults.Controls.Add(this.m_TextMinValue);
			this.m_GroupResults.Controls.Add(this.m_TextMaxValue);
			this.m_GroupResults.Controls.Add(this.m_TextCurrentValue);
			this.m_GroupResults.Controls.Add(this.m_TextInitialValue);
			this.m_GroupResults.Controls.Add(this.m_LabelMinValue);
			this.m_GroupResults.Controls.Add(this.m_LabelMaxValue);
			this.m_GroupResults.Controls.Add(this.m_LabelCurrentValue);
			this.m_GroupResults.Controls.Add(this.m_LabelInitialValue);
			this.m_GroupResults.Location = new System.Drawing.Point(14, 280);
			this.m_GroupResults.Name = "m_GroupResults";
			this.m_GroupResults.Size = new System.Drawing.Size(307, 143);
			this.m_GroupResults.TabIndex = 20;
			this.m_GroupResults.TabStop = false;
			// 
			// m_LabelMinMilSec
			// 
			this.m_LabelMinMilSec.AutoSize = true;
			this.m_LabelMinMilSec.Location = new System.Drawing.Point(227, 115);
			this.m_LabelMinMilSec.Name = "m_LabelMinMilSec";
			this.m_LabelMinMilSec.Size = new System.Drawing.Size(0, 15);
			this.m_LabelMinMilSec.TabIndex = 32;
			// 
			// m_LabelMaxMilSec
			// 
			this.m_LabelMaxMilSec.AutoSize = true;
			this.m_LabelMaxMilSec.Location = new System.Drawing.Point(227, 85);
			this.m_LabelMaxMilSec.Name = "m_LabelMaxMilSec";
			this.m_LabelMaxMilSec.Size = new System.Drawing.Size(0, 15);
			this.m_LabelMaxMilSec.TabIndex = 29;
			// 
			// m_LabelCurrentMilSec
			// 
			this.m_LabelCurrentMilSec.AutoSize = true;
			this.m_LabelCurrentMilSec.Location = new System.Drawing.Point(227, 55);
			this.m_LabelCurrentMilSec.Name = "m_LabelCurrentMilSec";
			this.m_LabelCurrentMilSec.Size = new System.Drawing.Size(0, 15);
			this.m_LabelCurrentMilSec.TabIndex = 26;
			// 
			// m_LabelInitialMilSec
			// 
			this.m_LabelInitialMilSec.AutoSize = true;
			this.m_LabelInitialMilSec.Location = new System.Drawing.Point(227, 25);
			this.m_LabelInitialMilSec.Name = "m_LabelInitialMilSec";
			this.m_LabelInitialMilSec.Size = new System.Drawing.Size(0, 15);
			this.m_LabelInitialMilSec.TabIndex = 23;
			// 
			// m_TextMinValue
			// 
			this.m_TextMinValue.BackColor = System.Drawing.SystemColors.ControlLight;
			this.m_TextMinValue.Location = new System.Drawing.Point(113, 112);
			this.m_TextMinValue.Name = "m_TextMinValue";
			this.m_TextMinValue.ReadOnly = true;
			this.m_TextMinValue.Size = new System.Drawing.Size(103, 22);
			this.m_TextMinValue.TabIndex = 31;
			this.m_TextMinValue.TabStop = false;
			this.m_TextMinValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// m_TextMaxValue
			// 
			this.m_TextMaxValue.BackColor = System.Drawing.SystemColors.ControlLight;
			this.m_TextMaxValue.Location = new System.Drawing.Point(113, 82);
			this.m_TextMaxValue.Name = "m_TextMaxValue";
			this.m_TextMaxValue.ReadOnly = true;
			this.m_TextMaxValue.Size = new System.Drawing.Size(103, 22);
			this.m_TextMaxValue.TabIndex = 28;
			this.m_TextMaxValue.TabStop = false;
			this.m_TextMaxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// m_TextCurrentValue
			// 
			this.m_TextCurrentValue.BackColor = System.Drawing.SystemColors.ControlLight;
			this.m_TextCurrentValue.Location = new System.Drawing.Point(113, 52);
			this.m_TextCurrentValue.Name = "m_TextCurrentValue";
			this.m_TextCurrentValue.ReadOnly = true;
			this.m_TextCurrentValue.Size = new System.Drawing.Size(103, 22);
			this.m_TextCurrentValue.TabIndex = 25;
			this.m_TextCurrentValue.TabStop = false;
			this.m_TextCurrentValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// m_TextInitialValue
			// 
			this.m_TextInitialValue.BackColor = System.Drawing.SystemColors.ControlLight;
			this.m_TextInitialValue.Location = new System.Drawing.Point(113, 22);
			this.m_TextInitialValue.Name = "m_TextInitialValue";
			this.m_TextInitialValue.ReadOnly = true;
			this.m_TextInitialValue.Size = new System.Drawing.Size(103, 22);
			this.m_TextInitialValue.TabIndex = 22;
			this.m_TextInitialValue.TabStop = false;
			this.m_TextInitialValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// m_LabelMinValue
			// 
			this.m_LabelMinValue.AutoSize = true;
			this.m_LabelMinValue.Location = new System.Drawing.Point(11, 115);
			this.m_LabelMinValue.Name = "m_LabelMinValue";
			this.m_LabelMinValue.Size = new System.Drawing.Size(0, 15);
			this.m_LabelMinValue.TabIndex = 30;
			// 
			// m_LabelMaxValue
			// 
			this.m_LabelMaxValue.AutoSize = true;
			this.m_LabelMaxValue.Location = new System.Drawing.Point(11, 85);
			this.m_LabelMaxValue.Name = "m_LabelMaxValue";
			this.m_LabelMaxValue.Size = new System.Drawing.Size(0, 15);
			this.m_LabelMaxValue.TabIndex = 27;
			// 
			// m_LabelCurrentValue
			// 
			this.m_LabelCurrentValue.AutoSize = true;
			this.m_LabelCurrentValue.Location = new System.Drawing.Point(11, 55);
			this.m_LabelCurrentValue.Name = "m_LabelCurrentValue";
			this.m_LabelCurrentValue.Size = new System.Drawing.Size(0, 15);
			this.m_LabelCurrentValue.TabIndex = 24;
			// 
			// m_LabelInitialValue
			// 
			this.m_LabelInitialValue.AutoSize = true;
			this.m_LabelInitialValue.Location = new System.Drawing.Point(11, 25);
			this.m_LabelInitialValue.Name = "m_LabelInitialValue";
			this.m_LabelInitialValue.Size = new System.Drawing.Size(0, 15);
			this.m_LabelInitialValue.TabIndex = 21;
			// 
			// m_TimerUpdateDisplay
			// 
			this.m_TimerUpdateDisplay.Tick += new System.EventHandler(this.m_TimerUpdateDisplay_Tick);
			// 
			// ScanTimeDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(514, 438);
			this.Controls.Add(this.m_GroupResults);
			this.Controls.Add(this.m_ButtonClose);
			this.Controls.Add(this.m_ButtonStop);
			this.Controls.Add(this.m_ButtonStart);
			this.Controls.Add(this.m_GroupMeasurementRange);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ScanTimeDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ScanTimeDialogClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ScanTimeDialogClosed);
			this.KeyDown  += new KeyEventHandler(this.ScanTimeDialog_KeyDown);
			this.m_GroupMeasurementRange.ResumeLayout(false);
			this.m_GroupMeasurementRange.PerformLayout();
			this.m_GroupEndStep.ResumeLayout(false);
			this.m_GroupEndStep.PerformLayout();
			this.m_GroupStartStep.ResumeLayout(false);
			this.m_GroupStartStep.PerformLayout();
			this.m_GroupResults.ResumeLayout(false);
			this.m_GroupResults.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#endregion

	}
}

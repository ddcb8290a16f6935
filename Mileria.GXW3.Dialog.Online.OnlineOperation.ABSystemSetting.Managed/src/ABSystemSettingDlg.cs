/*
 * Shows the A/B status of the direct and the other system and lets the user request that the
 * direct system be switched to A or B; all strings, fonts, status reads and the switch itself go
 * through an ABSystemSettingControl. Initialize must be called after construction: it stores the
 * control, sets the texts, fills the combo with A then B, reads both statuses, preselects the
 * combo and fills the disabled text boxes. Execute checks the connection and reads the statuses
 * again before passing the combo index to the control. Closing the form, by any route, runs
 * FinalizeABSystemSetting.
 */
using System;
using System.Windows.Forms;

using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.ABSystemSetting.Managed
{

	#region Enum

	/// <summary>
	/// A/B系情報
	/// </summary>
	public enum AB_STATUS
	{
		/// <summary> A系 </summary>
		SYSTEM_A = 0x00,
		/// <summary> B系 </summary>
		SYSTEM_B,									
		/// <summary> 不明 </summary>
		UNKNOWN,
		/// <summary> 無効</summary>
		DISABLE
	}

	#endregion

	public partial class ABSystemSettingDlg : Form
	{
		private ABSystemSettingControl		m_ABSystemSettingControl;			// A/B系切替えダイアログ管理クラス
		/// <summary>
		/// Both statuses start as DISABLE, which GetABSystemString turns into an empty string, so
		/// the boxes stay blank until a status is read.
		/// </summary>
		private AB_STATUS					m_DirectABStatus = AB_STATUS.DISABLE;						// A/B系切替え自系のステータス
		private AB_STATUS					m_OtherABStatus = AB_STATUS.DISABLE;						// A/B系切替え他系のステータス

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ABSystemSettingDlg()
		{
			InitializeComponent();

			m_ExecuteButton.Click += new EventHandler( OnExecute );
			m_CloseButton.Click += new EventHandler( OnClose );
			this.KeyDown += new KeyEventHandler( OnKeyDown );
			// Every close path ends here, so the form is disposed and the control terminated once
			// the dialog closes.
			FormClosed += new FormClosedEventHandler( ABSystemSettingDlg_FormClosed );
		}

		#region Publicメソッド

		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="cABSystemSettingCtl">A/B系切替えダイアログ管理クラス</param>
		/// <returns>実行結果</returns>
		public bool Initialize( ABSystemSettingControl cABSystemSettingCtl )
		{
			// Must be stored before the GetString calls below and before any handler runs, since
			// they all dereference this field.
			m_ABSystemSettingControl = cABSystemSettingCtl;

			// フォント設定
			cABSystemSettingCtl.SetFont( this );

			// ラベルに文字を設定
			Text						= m_ABSystemSettingControl.GetString( GXW3StringID.str_dlg_ABSystemSetting );
			m_ExecuteButton.Text		= m_ABSystemSettingControl.GetString( GXW3StringID.str_btn_Execute );
			m_CloseButton.Text			= m_ABSystemSettingControl.GetString( GXW3StringID.str_btn_Close );
			m_GuideLabel.Text			= m_ABSystemSettingControl.GetString( GXW3StringID.str_dlg_ABSystemSetting_Guide );
			m_GroupSystemStatus.Text	= m_ABSystemSettingControl.GetString( GXW3StringID.str_dlg_ABSystemSetting_SystemStatus );
			m_DirectLabel.Text			= m_ABSystemSettingControl.GetString( GXW3StringID.str_dlg_ABSystemSetting_DirectStatus );
			m_OtherLabel.Text			= m_ABSystemSettingControl.GetString( GXW3StringID.str_dlg_ABSystemSetting_OtherStatus );

			// テキストボックスの初期化
			m_DirectText.Text			= string.Empty;
			m_OtherText.Text			= string.Empty;

			// プルダウンに設定
			m_GroupDirectSet.Text		= m_ABSystemSettingControl.GetString( GXW3StringID.str_dlg_ABSystemSetting_DirectSet );
			m_DirectCombo.Items.Clear();
			// A is added before B so that index 0 means A and index 1 means B; SetDefaultIndex and
			// SetABSystemStatus depend on this order.
			m_DirectCombo.Items.Add( m_ABSystemSettingControl.GetString( GXW3StringID.str_dlg_ABSystemSetting_SystemA ) );
			m_DirectCombo.Items.Add( m_ABSystemSettingControl.GetString( GXW3StringID.str_dlg_ABSystemSetting_SystemB ) );

			// The return value is not checked here, unlike in OnExecute.
			m_ABSystemSettingControl.GetABSystemStatus( ref m_DirectABStatus, ref m_OtherABStatus );
			m_DirectCombo.SelectedIndex = SetDefaultIndex();

			UpdateDisplay();

			return true;
		}

		/// <summary>
		/// 終了処理
		/// </summary>
		public void FinalizeABSystemSetting()
		{
			// The form is disposed first; the control is still reachable through the field and is
			// terminated afterwards.
			Dispose( true );

			m_ABSystemSettingControl.Terminate();
		}

		#endregion

		#region privateメソッド

		/// <summary>
		/// Closeボタンを押したときの処理
		/// </summary>
		/// <param name="sender">イベント送信源</param>
		/// <param name="e">EventArgs</param>
		private void OnClose( object sender, EventArgs e )
		{
			this.Close();
		}

		/// <summary>
		/// ダイアログがクローズしたときの処理
		/// </summary>
		/// <param name="sender">イベント送信源</param>
		/// <param name="e">EventArgs</param>
		private void ABSystemSettingDlg_FormClosed( object sender, EventArgs e )
		{
			FinalizeABSystemSetting();
		}

		/// <summary>
		/// Executeボタンを押したときの処理
		/// </summary>
		/// <param name="sender">イベント送信源</param>
		/// <param name="e">EventArgs</param>
		private void OnExecute( object sender, EventArgs e )
		{
			// 接続チェック
			if( !m_ABSystemSettingControl.CheckConnect() )
			{
				// With no connection, nothing is read, shown or switched.
				return;
			}
			// A/B系ステータス取得
			if( !m_ABSystemSettingControl.GetABSystemStatus( ref m_DirectABStatus, ref m_OtherABStatus ) )
			{
				return;
			}
			// Shows the statuses read just before the switch; the display is not refreshed after
			// SetABSystemStatus.
			UpdateDisplay();
			// A/B系切替え
			m_ABSystemSettingControl.SetABSystemStatus( m_DirectCombo.SelectedIndex );
		}

		/// <summary>
		/// キーが押せれたときの処理
		/// </summary>
		/// <param name="sender">イベント送信源</param>
		/// <param name="e">KeyEventArgs</param>
		private void OnKeyDown( object sender, KeyEventArgs e )
		{
			// KeyPreview is set in the designer, so the form sees keys before the focused control.
			// Alt+E presses Execute and Escape presses Close; focus moves to the button first, and
			// the key is suppressed so the control does not also handle it.
			if( e.Alt )
			{
				if( Keys.E == e.KeyCode )
				{
					e.Handled = true;
					e.SuppressKeyPress = true;
					this.m_ExecuteButton.Focus();
					this.m_ExecuteButton.PerformClick();
				}
			}
			else if( Keys.Escape == e.KeyCode )
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
				this.m_CloseButton.Focus();
				this.m_CloseButton.PerformClick();
			}
		}

		/// <summary>
		/// 表示更新
		/// </summary>
		private void UpdateDisplay()
		{
			m_DirectText.Text = GetABSystemString( m_DirectABStatus );
			m_OtherText.Text = GetABSystemString( m_OtherABStatus );
		}

		/// <summary>
		/// A/B系情報文字列取得
		/// </summary>
		/// <param name="usStatus">A/B系情報</param>
		/// <returns>A/B系情報文字列</returns>
		private string GetABSystemString( AB_STATUS usStatus )
		{
			string sString = string.Empty;

			// DISABLE has no case and keeps the empty string.
			switch( usStatus )
			{
				// A系
				case AB_STATUS.SYSTEM_A:
					sString = m_ABSystemSettingControl.GetString( GXW3StringID.str_dlg_ABSystemSetting_SystemA );
					break;
				// B系
				case AB_STATUS.SYSTEM_B:
					sString = m_ABSystemSettingControl.GetString( GXW3StringID.str_dlg_ABSystemSetting_SystemB );
					break;
				// 不明
				case AB_STATUS.UNKNOWN:
					sString = m_ABSystemSettingControl.GetString( GXW3StringID.str_dlg_ABSystemSetting_SystemUnknown );
					break;
			}

			return sString;
		}

		/// <summary>
		/// A/B切替え選択デフォルトインデックス取得
		/// </summary>
		/// <returns>デフォルトインデックス0：A系、1:B系</returns>
		private int SetDefaultIndex()
		{
			int iDefault = 0;

			// Only SYSTEM_B selects index 1; SYSTEM_A, UNKNOWN and DISABLE all select index 0, the
			// A entry.
			switch( this.m_DirectABStatus )
			{
				case AB_STATUS.SYSTEM_B:
					iDefault = 1;
					break;

				default:
					iDefault = 0;
					break;

			}

			return iDefault;
		}
		#endregion
	}
}

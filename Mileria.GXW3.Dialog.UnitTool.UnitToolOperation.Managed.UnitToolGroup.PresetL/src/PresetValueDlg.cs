/*
 * A WinForms dialog that shows a channel's current integer value in a text box, lets the user type
 * a replacement, and hands the accepted value back through GetPresetValue. Initialize(PresetLMgr)
 * must run after the constructor and before the form is shown, because it creates the controls and
 * fills their text from the manager. Clicking Change validates the entry with a pattern and a
 * 32-bit range check. A rejected entry sets an error flag, which FormClosing uses to keep the
 * dialog open. If the manager's unit check fails, a separate flag is set and the manager is asked
 * to close the parent, and IsError reports either flag to the caller.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.PresetL
{
	/// <summary>
	/// プリセットパルスチェンジダイアログ
	/// </summary>
	public class PresetValueDlg : System.Windows.Forms.Form
	{
		/// <summary> プリセットパルス入力最小値 </summary>
		public const long INPUT_RANGE_MIN = -2147483648;
		
		/// <summary> プリセットパルス入力最大値 </summary>
		public const long INPUT_RANGE_MAX = 2147483647;

		/// <summary>
		/// These controls stay null until Initialize calls InitializeComponent, so no member that
		/// touches them may run before Initialize.
		/// </summary>
		private System.Windows.Forms.Label m_label_PresetChange;
		private System.Windows.Forms.Label m_label_NewPresetValue;
		private System.Windows.Forms.Label m_label_InputRange;
		private System.Windows.Forms.Label m_label_Explanation;
		private System.Windows.Forms.Button m_btn_PresetChange;
		private System.Windows.Forms.Button m_btn_Cancel;
		private System.Windows.Forms.TextBox m_textBox_PresetValue;
		
		/// <summary> プリセットパルスチェンジ画面操作マネージャのポインタ </summary>
		private PresetLMgr m_PresetMgr;
		
		/// <summary> 設定後プリセットパルス値 </summary>
		private long m_PresetValue;

		/// <summary> 変更前プリセットパルス現在値（文字列） </summary>
		private string m_szPresetValue;
		
		/// <summary> 選択しているチャンネル　例）CH1設定単票　のCH1部分 </summary>
		private string m_szCH;

		/// <summary> ユニットコード </summary>
		private ushort m_usUnitCode = 0;

		/// <summary> エラーフラグ </summary>
		private bool m_bErrorFlg = false;

		/// <summary> 親画面を閉じるフラグ </summary>
		private bool m_bParentDlgCloseFlg = false;
		
		private System.ComponentModel.IContainer components = null;



		/// <summary>
		/// コンストラクタ 
		/// </summary>
		/// <param name="szCH">選択しているチャンネル 例）CH1設定単票のCH1部分</param>
		/// <param name="usUnitCode">ユニットコード</param>
		/// <param name="lPresetValue">変更前プリセットパルス現在値</param>
		public PresetValueDlg( string szCH, ushort usUnitCode, int lPresetValue)
		{
			// This stays 0 until an entry is accepted, so GetPresetValue returns 0 after a cancel
			// or a rejected entry.
			m_PresetValue = 0;
			// The value is formatted as plain decimal (for example -1500 becomes "-1500"), and
			// Initialize copies it into the text box.
			m_szPresetValue = string.Format("{0:d}", lPresetValue );
			m_szCH = szCH;
			m_usUnitCode = usUnitCode;
			m_bErrorFlg = false;
		}
		
		/// <summary>
		/// 初期化
		/// </summary>
		public void Initialize( PresetLMgr presetMgr )
		{
			m_PresetMgr = presetMgr;
			
			//	Changes Font Name.
			Mileria.GXW3.Standard.Managed.FontSizeAdjustment.ChangeFontName(this, m_PresetMgr.GetFontName());
			
			// The font is set before InitializeComponent, so the controls it then creates take on
			// the 8-point form font for these two cultures.
			if ("ko-KR" == m_PresetMgr.GetCulture() || "zh-TW" == m_PresetMgr.GetCulture())
			{
				int nFontSize = 8;
				Font = new Font(this.Font.Name, nFontSize, this.Font.Style, GraphicsUnit.Point, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
			}
			InitializeComponent();
			
			//	テキストレンダリング変更処理
			IntelliTextRenderCtrl.ChgTextRender(this.Controls);

			Text = m_PresetMgr.GetString( StringID.IDS_PRESETVALUE_DLG_TITLE );
			m_label_PresetChange.Text    = m_szCH + m_PresetMgr.GetString( StringID.IDS_PRESET_PRESET_CHANGE );
			m_label_NewPresetValue.Text  = m_PresetMgr.GetString( StringID.IDS_PRESETVALUE_NEWVALUE );
			m_label_Explanation.Text     = m_PresetMgr.GetString( StringID.IDS_PRESETVALUE_ATTENTION );
			m_btn_PresetChange.Text      = m_PresetMgr.GetString( StringID.IDS_PRESETVALUE_CHANGE );
			m_btn_Cancel.Text            = m_PresetMgr.GetString( StringID.IDS_PRESETVALUE_CANCEL );
			m_textBox_PresetValue.Text   = m_szPresetValue;
			// Eleven characters fit a minus sign plus ten digits, as in "-2147483648".
			m_textBox_PresetValue.MaxLength	= 11;
			m_label_InputRange.Text		 = string.Format("(" + m_PresetMgr.GetString( StringID.IDS_PRESETVALUE_INPUT_RANGE ) + ":" + INPUT_RANGE_MIN + "～" + INPUT_RANGE_MAX + ")");
		}
		
		/// <summary>
		/// 設定後プリセットパルス値を返す関数
		/// </summary>
		/// <returns>プリセットパルス値</returns>
		public long GetPresetValue()
		{
			return ( m_PresetValue );
		}

		/// <summary>
		/// エラーが発生したかどうかを返す関数
		/// </summary>
		/// <returns>bool型</returns>
		public bool IsError()
		{
			if ( true == m_bErrorFlg || true == m_bParentDlgCloseFlg )
			{
				return ( true );
			}
			return ( false );
		}
		
		//************************************
		//
		// GXW3独自実装の関数
		//
		//************************************
		#region 
		/// <summary>
		/// プリセットパルスチェンジする場合の処理
		/// </summary>
		private void OnPresetChange()
		{
			string szMessage = "";
			string szCaption = "";
			
			// This is reset on every click, so a missing unit from an earlier click does not carry
			// over.
			m_bParentDlgCloseFlg = false;
			szCaption = m_PresetMgr.GetString( (GXW3StringID)StringID.IDS_COMMON_APPNAME );
			szMessage = m_PresetMgr.GetString( StringID.IDS_PRESET_MESSAGE_INPUTRANGE_ERROR );
			
			//ファンクション呼び出し前にユニットチェックを行う
			if ( true == m_PresetMgr.UnitEquipCheck() )
			{
				//入力値をチェックする 小数点は認めない
				if ( Regex.IsMatch( m_textBox_PresetValue.Text, @"^-?[0-9]{1,10}$" ) != true )
				{
					m_bErrorFlg = true;
				}
				else
				{
					//チェック後数値へ変換
					long lValue = Convert.ToInt64(m_textBox_PresetValue.Text);
					// A value like 9999999999 passes the pattern but fails here, as does
					// 2147483648.
					if ( lValue < INPUT_RANGE_MIN || lValue > INPUT_RANGE_MAX )
					{
						m_bErrorFlg = true;
					}
					else
					{
						//値を保持する
						m_PresetValue = lValue;
					}
				}
			}
			else
			{
				//ユニットがなくなっていたので親画面を終了させる
				m_bParentDlgCloseFlg = true;
			}
			
			//エラーが発生したらメッセージ
			if ( true == m_bErrorFlg )
			{
				MessageBox.Show( szMessage, szCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
				m_textBox_PresetValue.Focus();
			}
		}
		
		#endregion


		private void PresetValueDlg_FormClosing_1(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// The Change button's OK result closes the form after the click handler has run.
			// Cancelling here keeps a rejected entry on screen, and clearing the flag lets Cancel
			// or Escape close the form later.
			if ( true == m_bErrorFlg )
			{
				m_bErrorFlg = false;
				e.Cancel	= true;
				m_textBox_PresetValue.Focus();
			}
		}

		private void m_btn_PresetChange_Click(object sender, System.EventArgs e)
		{
			OnPresetChange();
			
			//
			//	ユニットがなくなっていたとき親画面を閉じる
			//
			if ( true == m_bParentDlgCloseFlg )
			{
				// The dialog itself still closes through the Change button's OK result, because
				// m_bErrorFlg was not set on this path.
				m_PresetMgr.ParentDlgClose();
			}
		}
		
		private void m_btn_Cancel_Click(object sender, System.EventArgs e)
		{
			try
			{
				Close();
			}
			catch( Exception )
			{
			}
		}

		/// <summary>
		/// リソースを使用中のものすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 
		/// <summary>
		/// デザイナー サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.m_label_PresetChange = new System.Windows.Forms.Label();
			this.m_label_NewPresetValue = new System.Windows.Forms.Label();
			this.m_label_InputRange = new System.Windows.Forms.Label();
			this.m_label_Explanation = new System.Windows.Forms.Label();
			this.m_btn_PresetChange = new System.Windows.Forms.Button();
			this.m_btn_Cancel = new System.Windows.Forms.Button();
			this.m_textBox_PresetValue = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// m_label_PresetChange
			// 
			this.m_label_PresetChange.AutoSize = true;
			this.m_label_PresetChange.Location = new System.Drawing.Point(12, 9);
			this.m_label_PresetChange.Name = "m_label_PresetChange";
			this.m_label_PresetChange.Size = new System.Drawing.Size(98, 12);
			this.m_label_PresetChange.TabIndex = 0;
			this.m_label_PresetChange.Text = "CH1PresetChange";
			// 
			// m_label_NewPresetValue
			// 
			this.m_label_NewPresetValue.AutoSize = true;
			this.m_label_NewPresetValue.Location = new System.Drawing.Point(45, 33);
			this.m_label_NewPresetValue.Name = "m_label_NewPresetValue";
			this.m_label_NewPresetValue.Size = new System.Drawing.Size(89, 12);
			this.m_label_NewPresetValue.TabIndex = 0;
			this.m_label_NewPresetValue.Text = "NewPresetValue";
			// 
			// m_label_InputRange
			// 
			this.m_label_InputRange.AutoSize = true;
			this.m_label_InputRange.Location = new System.Drawing.Point(75, 55);
			this.m_label_InputRange.Name = "m_label_InputRange";
			this.m_label_InputRange.Size = new System.Drawing.Size(210, 12);
			this.m_label_InputRange.TabIndex = 0;
			this.m_label_InputRange.Text = "(InputRange:-2147483648～2147483647)";
			// 
			// m_label_Explanation
			// 
			this.m_label_Explanation.Location = new System.Drawing.Point(12, 81);
			this.m_label_Explanation.Name = "m_label_Explanation";
			this.m_label_Explanation.Size = new System.Drawing.Size(324, 42);
			this.m_label_Explanation.TabIndex = 0;
			this.m_label_Explanation.Text = "Attension";
			// 
			// m_btn_PresetChange
			// 
			this.m_btn_PresetChange.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_btn_PresetChange.Location = new System.Drawing.Point(68, 126);
			this.m_btn_PresetChange.Name = "m_btn_PresetChange";
			this.m_btn_PresetChange.Size = new System.Drawing.Size(90, 24);
			this.m_btn_PresetChange.TabIndex = 2;
			this.m_btn_PresetChange.Text = "Change";
			this.m_btn_PresetChange.UseVisualStyleBackColor = true;
			this.m_btn_PresetChange.Click += new System.EventHandler(this.m_btn_PresetChange_Click);
			// 
			// m_btn_Cancel
			// 
			this.m_btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btn_Cancel.Location = new System.Drawing.Point(187, 126);
			this.m_btn_Cancel.Name = "m_btn_Cancel";
			this.m_btn_Cancel.Size = new System.Drawing.Size(90, 24);
			this.m_btn_Cancel.TabIndex = 3;
			this.m_btn_Cancel.Text = "Cancel";
			this.m_btn_Cancel.UseVisualStyleBackColor = true;
			this.m_btn_Cancel.Click += new System.EventHandler(this.m_btn_Cancel_Click);
			// 
			// m_textBox_PresetValue
			// 
			this.m_textBox_PresetValue.Location = new System.Drawing.Point(197, 30);
			this.m_textBox_PresetValue.Name = "m_textBox_PresetValue";
			this.m_textBox_PresetValue.Size = new System.Drawing.Size(100, 19);
			this.m_textBox_PresetValue.TabIndex = 1;
			this.m_textBox_PresetValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.m_textBox_PresetValue.Enter += new System.EventHandler(this.m_textBox_PresetValue_Enter);
			this.m_textBox_PresetValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_textBox_PresetValue_KeyPress);
			// 
			// PresetValueDlg
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(339, 160);
			this.Controls.Add(this.m_textBox_PresetValue);
			this.Controls.Add(this.m_btn_Cancel);
			this.Controls.Add(this.m_btn_PresetChange);
			this.Controls.Add(this.m_label_Explanation);
			this.Controls.Add(this.m_label_InputRange);
			this.Controls.Add(this.m_label_NewPresetValue);
			this.Controls.Add(this.m_label_PresetChange);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PresetLValueDlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ChangePreset";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PresetValueDlg_FormClosing_1);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PresetValueDlg_KeyPress);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Control keys, digits, and one '-' at any position are let through. The '-' position and
		/// other Unicode digits are caught later by the pattern in OnPresetChange.
		/// </summary>
		private void m_textBox_PresetValue_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//押されたキーが制御文字（バックスペース等）か？
			if (char.IsControl(e.KeyChar) == true)
			{
				e.Handled = false;
				return;
			}
			
			//押されたキーが 0～9 か？ 
			if (char.IsDigit(e.KeyChar) == true)
			{
				e.Handled = false;
				return;
			}
			
			if ( (e.KeyChar == '-') && ((sender as TextBox).Text.IndexOf('-') < 0))
			{
				e.Handled = false;
				return;
			}

			//イベントをキャンセルする
			e.Handled = true;
		}

		/// <summary>
		/// ESCキーで画面を閉じるイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PresetValueDlg_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// KeyPreview is on, so Escape pressed inside the text box also reaches this handler.
			if ((Keys)e.KeyChar == Keys.Escape)
			{
				Close();
			}
		}

		// ValueTextBoxにentarが押下された時はプリセットパルスボタンが押下されたことと同じになる
		private void m_textBox_PresetValue_Enter(object sender, System.EventArgs e)
		{
			// Once the text box has had focus, pressing Enter clicks Change, so the same
			// validation runs.
			this.AcceptButton = m_btn_PresetChange;
		}
	}
}

/*
 * Shows one error and one alarm in a modal details dialog, each as a hex code, a description and a
 * remedy. The constructor loads localized strings, picks the font, builds the designer controls,
 * relabels them and fills both description and remedy boxes with a "no detail" placeholder. The
 * caller then calls SetShowErrorDetail and/or SetShowAlarmDetail to overwrite a section; a section
 * left unset keeps the placeholder and an empty code box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.SensorCompTypeFXV
{
	/// <summary>
	/// インポート単体エラー詳細ダイアログ
	/// </summary>
	internal partial class SensorCompUnitErrDetailDlg : Form
	{		
		#region Constants
		/// <summary>
		/// コード表示フォーマット
		/// </summary>
		private const string CODE_FORMAT = "{0:X4}";        
		#endregion

		#region Constructors
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SensorCompUnitErrDetailDlg()
			: base()
		{
            StringTable m_StringTable = StringTable.CreateStringTable<SensorCompUnitErrDetailDlg>(this);

			//フォント名変更
			FontSizeAdjustment.ChangeFontName(this, m_StringTable.GetFontName());
			//フォントサイズ変更チェック
			float fSize = 0.0f;
			if (0.0f == fSize)
			{
				// Only the ko-KR and zh-TW string tables get an 8-point font; any other culture
				// leaves fSize at zero, so the designer font is kept.
				if (("ko-KR" == m_StringTable.GetCulture()) ||
                    ("zh-TW" == m_StringTable.GetCulture()))
				{
					fSize = 8.0f;	//韓国語・中国語 テーブルの場合は8pに固定
				}
			}
			if (0.0f != fSize)
			{
				//フォントサイズ変更
				this.Font = new Font(this.Font.Name, fSize, this.Font.Style, GraphicsUnit.Point, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
			}

			// The form's Font is replaced before the controls exist, so the designer controls,
			// which set no font of their own, take that font.
			InitializeComponent();

            // Runs after InitializeComponent, because before it the form's Controls collection is
            // still empty.
            IntelliTextRenderCtrl.ChgTextRender(this.Controls);

			//文字配列設定
            this.Text = m_StringTable.GetString(GXW3StringID.DIALOG_TITLE_ERROR_DETAIL);
            m_errorInfoGroup.Text = m_StringTable.GetString(GXW3StringID.LBL_TEXT_ERROR);
            m_errorCodeLabel.Text = m_StringTable.GetString(GXW3StringID.LBL_TEXT_CODE);
            m_errorDescriptionLabel.Text = m_StringTable.GetString(GXW3StringID.LBL_TEXT_CONTENT);
            m_errorSolutionLabel.Text = m_StringTable.GetString(GXW3StringID.LBL_TEXT_ACTION);
            m_alarmInfoGroup.Text = m_StringTable.GetString(GXW3StringID.LBL_TEXT_ALARM);
            m_alarmCodeLabel.Text = m_StringTable.GetString(GXW3StringID.LBL_TEXT_CODE);
            m_alarmDescriptionLabel.Text = m_StringTable.GetString(GXW3StringID.LBL_TEXT_CONTENT);
            m_alarmSolutionLabel.Text = m_StringTable.GetString(GXW3StringID.LBL_TEXT_ACTION);
            CloseButton.Text = m_StringTable.GetString(GXW3StringID.BTN_TEXT_CLOSE);
            // The placeholder is visible until a SetShow call replaces that section's text.
            string NoDetailInfo = m_StringTable.GetString(GXW3StringID.NAVIGATION_TEXT_NO_DETAILINFO);
            m_errorDescriptionTextBox.Text = NoDetailInfo;
            m_errorSolutionTextBox.Text = NoDetailInfo;
            m_alarmDescriptionTextBox.Text = NoDetailInfo;
            m_alarmSolutionTextBox.Text = NoDetailInfo;

			//フォーカスを設定
            ActiveControl = CloseButton;
		}
		#endregion
	
		#region Public Methods
		/// <summary>
		/// 詳細情報をコントロールに設定
		/// </summary>
		/// <param name="errCode">エラーコード</param>
		/// <param name="description">エラー内容文字列</param>
		/// <param name="solution">エラー処置文字列</param>
		public void SetShowErrorDetail(int errCode, string description, string solution)
		{
			// X4 pads to at least four upper-case hex digits: 255 gives "00FF", 0x12345 gives
			// "12345", and -1 gives "FFFFFFFF".
			m_errorCodeTextBox.Text = string.Format(CODE_FORMAT, errCode);
            // A multiline TextBox breaks lines only on CRLF, so bare LF is widened; a null
            // description or solution throws here.
            m_errorDescriptionTextBox.Text = description.Replace("\n", "\r\n");
            m_errorSolutionTextBox.Text = solution.Replace("\n", "\r\n");
		}
		/// <summary>
		/// 詳細情報をコントロールに設定
		/// </summary>
		/// <param name="alarmCode">アラームコード</param>
		/// <param name="description">アラーム内容文字列</param>
		/// <param name="solution">アラーム処置文字列</param>
        public void SetShowAlarmDetail(int alarmCode, string description, string solution)
		{
			m_alarmCodeTextBox.Text = string.Format(CODE_FORMAT, alarmCode);
            m_alarmDescriptionTextBox.Text = description.Replace("\n", "\r\n");
            m_alarmSolutionTextBox.Text = solution.Replace("\n", "\r\n");
		}
		#endregion

		#region EventHandler
		/// <summary>
		/// 「閉じる」ボタンクリック
		/// </summary>
		/// <param name="sender">イベント送信元</param>
		/// <param name="e">イベント情報</param>
		private void CloseButton_Click(object sender, EventArgs e)
		{
			// Esc closes the dialog too, since this button is the form's CancelButton with
			// DialogResult Cancel.
			Close();
		}

		#endregion

		#region Dispose
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}

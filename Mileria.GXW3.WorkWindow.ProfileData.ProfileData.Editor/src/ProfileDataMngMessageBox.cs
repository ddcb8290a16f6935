/*
 * Static helpers that show localized message boxes for profile-data input errors and notices, all
 * titled with the ID_83017 string from a shared StringTable. Most methods return at once while
 * m_bIsClosing is set; the stroke, paste, default-input, paste-round-down and empty-unit messages
 * show regardless. ShowRangErrorMsg does the real work: it measures each bound with
 * profileDataMngNumString.GetNumberLength, may widen the bounds, formats them through
 * ProfileInOutUnit.GetFromat and adds one range line for each range.
 * ShowChange1CycleInformationMsg is the only one that returns the user's choice.
 */
using System;
using System.Windows.Forms;
using System.Text;
using Mileria.GXW3.Resource.StringTable;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
	/// <summary>
	/// 共通エラーメッセージ
	/// </summary>
	internal class ProfileDataMngMessageBox
	{
		/// <summary>
		/// 3D情報アプリを終了を示すフラグ
		/// </summary>
        public static bool m_bIsClosing = false;

		/// <summary>
		/// 多言語
		/// </summary>
		private static Mileria.GXW3.Resource.StringTable.Managed.StringTable  m_resourceController = Singleton<ResourceControllerFactory>.Instance.Create();

		#region "入力欄警告表示部"

		/// <summary>
		/// 値範囲外のメッセージボックス
		/// </summary>
		/// <param name="dMin">minimum value</param>
		/// <param name="dMax">maximum value</param>
		/// <param name="dMin2">Second minimum value</param>
		/// <param name="dMax2">Second maximum value</param>
		/// <param name="wDecLen">Decimal length (for 3C switching)</param>
		public static void ShowRangErrorMsg(
			double dMin = -1d, 
			double dMax = 1d, 
			double dMin2 = 1e-15, 
			double dMax2 = 1e-15,
			int wDecLen = -1 )
		{
			// While closing, no dialog is shown and the call does nothing.
			if( m_bIsClosing )
			{
				return;
			}

			string szMinVal = string.Empty;
			string szMaxVal = string.Empty;

			// Supplies the numeric format strings used for the bounds below.
			ProfileInOutUnit objPIOEditUnit = new ProfileInOutUnit();

			int iLength = 0;
			int iDecimalLength = 0;
			bool bROundFlg = false;
			// 整数部の桁数
			int iMinLength = 0;
			int iMaxLength = 0;
			int iMinLength2 = 0;
			int iMaxLength2 = 0;
			// 小数部の桁数
			int iMinDecimalLength = 0;
			int iMaxDecimalLength = 0;
			int iMinDecimalLength2 = 0;
			int iMaxDecimalLength2 = 0;

			// dMin2 or dMax2 left at the 1e-15 default means there is no second range, so only the
			// first pair is measured.
			if (dMin2 == 1e-15 || dMax2 == 1e-15)
			{
				profileDataMngNumString.GetNumberLength(dMin, ref iMinLength, ref iMinDecimalLength);
				profileDataMngNumString.GetNumberLength(dMax, ref iMaxLength, ref iMaxDecimalLength);
				// When both bounds fill 15 digits in total and both have decimals, each is pushed
				// outward by one unit in its last decimal place. A minimum with 3 decimals loses
				// 0.001, and the alternate message text is chosen.
				if (iMinLength + iMinDecimalLength == 15 &&
					iMaxLength + iMaxDecimalLength == 15 &&
					iMinDecimalLength > 0 && iMaxDecimalLength > 0)
				{
					double dMinusVal = System.Math.Pow(0.1, iMinDecimalLength);
					dMin = dMin - dMinusVal;

					double dPlusVal = System.Math.Pow(0.1, iMaxDecimalLength);
					dMax = dMax + dPlusVal;

					bROundFlg = true;
				}
			}
			else
			{
				profileDataMngNumString.GetNumberLength(dMin, ref iMinLength, ref iMinDecimalLength);
				profileDataMngNumString.GetNumberLength(dMax, ref iMaxLength, ref iMaxDecimalLength);
				profileDataMngNumString.GetNumberLength(dMin2, ref iMinLength2, ref iMinDecimalLength2);
				profileDataMngNumString.GetNumberLength(dMax2, ref iMaxLength2, ref iMaxDecimalLength2);
				// With two ranges, the widening happens only when all four bounds meet the same
				// digit and decimal conditions together.
				if (iMinLength + iMinDecimalLength == 15 &&
					iMaxLength + iMaxDecimalLength == 15 &&
					iMinLength2 + iMinDecimalLength2 == 15 &&
					iMaxLength2 + iMaxDecimalLength2 == 15 &&
					iMinDecimalLength > 0 && iMaxDecimalLength > 0 &&
					iMinDecimalLength2 > 0 && iMaxDecimalLength2 > 0)
				{
					double dMinusVal = System.Math.Pow(0.1, iMinDecimalLength);
					dMin = dMin - dMinusVal;

					double dPlusVal = System.Math.Pow(0.1, iMaxDecimalLength);
					dMax = dMax + dPlusVal;

					double dMinusVal2 = System.Math.Pow(0.1, iMinDecimalLength2);
					dMin2 = dMin2 - dMinusVal2;

					double dPlusVal2 = System.Math.Pow(0.1, iMaxDecimalLength2);
					dMax2 = dMax2 + dPlusVal2;

					bROundFlg = true;
				}
			}
			// The ref arguments are swapped against the calls above, so iLength gets the second
			// output, the one those calls treat as decimal digits, and it picks the format unless
			// wDecLen is given.
			profileDataMngNumString.GetNumberLength(dMin, ref iDecimalLength, ref iLength);
			szMinVal = string.Format((wDecLen != -1) ? objPIOEditUnit.GetFromat((ushort)wDecLen) : objPIOEditUnit.GetFromat((ushort)iLength), dMin);
			profileDataMngNumString.GetNumberLength(dMax, ref iDecimalLength, ref iLength);
			szMaxVal = string.Format((wDecLen != -1) ? objPIOEditUnit.GetFromat((ushort)wDecLen) : objPIOEditUnit.GetFromat((ushort)iLength), dMax);

			// ダイアログで使用する文字列
			string szCaption = m_resourceController.GetString(GXW3StringID.ID_83017);

			// 単一モードログ表示
			StringBuilder strMessage = new StringBuilder();
			strMessage.AppendLine(m_resourceController.GetString(GXW3StringID.ID_83019));

			string szFromat = string.Empty;
			// The widened-bounds case uses the ID_83029 template and the plain case uses ID_83028,
			// and both take the min and max strings as placeholders 0 and 1.
			if (bROundFlg == true)
			{
					szFromat = m_resourceController.GetString(GXW3StringID.ID_83029);
			}
			else
			{
					szFromat = m_resourceController.GetString(GXW3StringID.ID_83028);
			}
			strMessage.AppendLine(string.Format(szFromat, szMinVal, szMaxVal));

			// 第二範囲の情報がある場合
			if (dMin2 != 1e-15 && dMax2 != 1e-15)
			{
				// The second range line reuses the same template, so it is marked as widened only
				// when the first range was.
				profileDataMngNumString.GetNumberLength(dMin2, ref iDecimalLength, ref iLength);
				szMinVal = string.Format((wDecLen != -1) ? objPIOEditUnit.GetFromat((ushort)wDecLen) : objPIOEditUnit.GetFromat((ushort)iLength), dMin2);
				profileDataMngNumString.GetNumberLength(dMax2, ref iDecimalLength, ref iLength);
				szMaxVal = string.Format((wDecLen != -1) ? objPIOEditUnit.GetFromat((ushort)wDecLen) : objPIOEditUnit.GetFromat((ushort)iLength), dMax2);
				strMessage.AppendLine(string.Format(szFromat, szMinVal, szMaxVal));
			}

			// メッセージ表示
			MessageBox.Show(strMessage.ToString(), szCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// 単一モードの入力値をcsv全体へ反映した際に表示する警告メッセージ
		/// </summary>
		/// <returns>ダイアログボックスの選択結果</returns>
		public static DialogResult ShowChange1CycleInformationMsg()
		{
			// While closing this returns DialogResult.None, which callers must not read as OK.
			// Otherwise the second button, Cancel, is the default.
			DialogResult dlgResult = DialogResult.None;
			if( m_bIsClosing == false )
			{
				// ダイアログで使用する文字列
				String strCaption = m_resourceController.GetString(GXW3StringID.ID_83017);

				//単一モードログ表示
				dlgResult = MessageBox.Show(m_resourceController.GetString(GXW3StringID.ID_83018), strCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
			}
			return dlgResult;
		}

		/// <summary>
		/// カーブピクセルの範囲外メッセージ
		/// </summary>
		/// <param name="szStr">Message content</param>
		public static void ShowCurvePRangeErrorMsg(string szStr)
		{
			// The caller's text goes below the common header line unchanged.
			if( m_bIsClosing )
			{
				return;
			}
			// ダイアログで使用する文字列
			string szCaption = m_resourceController.GetString(GXW3StringID.ID_83017);

			// 単一モードログ表示
			StringBuilder strMessage = new StringBuilder();
			strMessage.AppendLine(m_resourceController.GetString(GXW3StringID.ID_83019));
			strMessage.AppendLine(szStr);

			// メッセージ表示
			MessageBox.Show(strMessage.ToString(), szCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// カーブ長さの範囲外メッセージ
		/// </summary>
		public static void ShowCurveLRangeErrorMsg()
		{
			if( m_bIsClosing )
			{
				return;
			}
			// ダイアログで使用する文字列
			string szCaption = m_resourceController.GetString(GXW3StringID.ID_83017);

			// 単一モードログ表示
			StringBuilder strMessage = new StringBuilder();
			// Builds the message from two groups of lines, each set off by an empty line.
			strMessage.AppendLine(m_resourceController.GetString(GXW3StringID.ID_83023));
			strMessage.AppendLine(string.Empty);
			strMessage.AppendLine(m_resourceController.GetString(GXW3StringID.ID_83024));
			strMessage.AppendLine(m_resourceController.GetString(GXW3StringID.ID_83102));
			strMessage.AppendLine(string.Empty);
			strMessage.AppendLine(m_resourceController.GetString(GXW3StringID.ID_83026));
			strMessage.AppendLine(m_resourceController.GetString(GXW3StringID.ID_83103));

			// メッセージ表示
			MessageBox.Show(strMessage.ToString(), szCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// 1サイクルの小数点以下桁数オーバー時発生するメッセージ
		/// </summary>
		public static void Show1CycleDecimalOverErrorMsg()
		{
			if( m_bIsClosing )
			{
				return;
			}
			// ダイアログで使用する文字列
			string szCaption = m_resourceController.GetString(GXW3StringID.ID_83017);

			// 単一モードログ表示
			StringBuilder strMessage = new StringBuilder();
			strMessage.AppendLine(m_resourceController.GetString(GXW3StringID.ID_83106));

			// メッセージ表示
			MessageBox.Show(strMessage.ToString(), szCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// 入力値小数点以下桁数オーバー時発生するメッセージ
		/// </summary>
		public static void ShowInputDecimalOverErrorMsg()
		{
			if( m_bIsClosing )
			{
				return;
			}
			// ダイアログで使用する文字列
			string szCaption = m_resourceController.GetString(GXW3StringID.ID_83017);

			// 単一モードログ表示
			StringBuilder strMessage = new StringBuilder();
			strMessage.AppendLine(m_resourceController.GetString(GXW3StringID.ID_83107));

			// メッセージ表示
			MessageBox.Show(strMessage.ToString(), szCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}


		/// <summary>
		/// サーボプレス機械ストローク量小数点以下桁数オーバー時発生するメッセージ
		/// </summary>
		public static void ShowStrokeDecimalOverErrorMsg()
		{
			// ダイアログで使用する文字列
			string szCaption = m_resourceController.GetString(GXW3StringID.ID_83017);

			// 単一モードログ表示
			StringBuilder strMessage = new StringBuilder();
			// Unlike most helpers here, this one has no closing check and shows even while
			// m_bIsClosing is set.
			strMessage.AppendLine(m_resourceController.GetString(GXW3StringID.ID_83144));

			// メッセージ表示
			MessageBox.Show(strMessage.ToString(), szCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// 入力値異常時発生するメッセージ
		/// </summary>
		public static void ShowPasteErrorMsg()
		{
			// ダイアログで使用する文字列
			string szCaption = m_resourceController.GetString(GXW3StringID.ID_83017);

			// 単一モードログ表示
			StringBuilder strMessage = new StringBuilder();
			// Also shown even during closing.
			strMessage.AppendLine(m_resourceController.GetString(GXW3StringID.ID_83148));

			// メッセージ表示
			MessageBox.Show(strMessage.ToString(), szCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// 入力値異常入力データ値エラー
		/// </summary>
		public static void ShowInputDefaultErrorMsg()
		{
			// ダイアログで使用する文字列
			string szCaption = m_resourceController.GetString(GXW3StringID.ID_83017);

			// 単一モードログ表示
			StringBuilder strMessage = new StringBuilder();
			// Used by the combo box when text holds characters the CSV format forbids, and it
			// shows during closing too.
			strMessage.AppendLine(m_resourceController.GetString(GXW3StringID.ID_83167));

			// メッセージ表示
			MessageBox.Show(strMessage.ToString(), szCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}	

		/// <summary>
		/// 入力値異常入力データ値エラー
		/// </summary>
		/// <param name="dStart">dStart</param>
		public static void ShowInputFinalPointErrorMsg(double dStart)
		{
			if( m_bIsClosing )
			{
				return;
			}
			// ダイアログで使用する文字列
			string szCaption = m_resourceController.GetString(GXW3StringID.ID_83017);

			// 単一モードログ表示
			StringBuilder strMessage = new StringBuilder();
			// dStart fills placeholder 0 of the ID_83149 template with default number formatting.
			strMessage.AppendLine(string.Format(m_resourceController.GetString(GXW3StringID.ID_83149), dStart) );

			// メッセージ表示
			MessageBox.Show(strMessage.ToString(), szCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// テキストのデータを切捨てて貼付けする場合のメッセージ
		/// </summary>
		public static void ShowPasteRoundDownInfoMsg()
		{
			// ダイアログで使用する文字列
			string szCaption = m_resourceController.GetString(GXW3StringID.ID_83017);

			// 単一モードログ表示
			StringBuilder strMessage = new StringBuilder();
			// No closing check, so it always shows.
			strMessage.AppendLine(m_resourceController.GetString(GXW3StringID.ID_83152));

			// メッセージ表示
			MessageBox.Show(strMessage.ToString(), szCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// データ貼付け時にデータが入力されていない場合のメッセージ
		/// </summary>
		public static void ShowUnitStringEmptyErrorMsg()
		{
			// ダイアログで使用する文字列
			string szCaption = m_resourceController.GetString(GXW3StringID.ID_83017);

			// 単一モードログ表示
			StringBuilder strMessage = new StringBuilder();
			// Used by the combo box when the text field is left empty.
			strMessage.AppendLine(m_resourceController.GetString(GXW3StringID.ID_83168));

			// メッセージ表示
			MessageBox.Show(strMessage.ToString(), szCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
		#endregion
	}
}

/*
 * A combo box that edits either a number bounded by dValMin and dValMax or a free text that must
 * not be empty or hold CSV-breaking control characters, chosen by IsCheckNumber. m_szBeforeText
 * holds the last accepted text: it is refreshed on Enter, on selection change, on a passed Enter
 * key and on a passed leave, and every failed check writes it back into Text. OnKeyPress and
 * OnKeyDown set m_bInputflag so that the next OnTextChanged treats the change as typed and passes
 * it on. Text set by code is checked instead, and reverted when it fails. Copy, cut and paste
 * messages are handled in WndProc, and paste goes through the same numeric checks before it is
 * written.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{

	/// <summary>
	/// コンボボックス
	/// </summary>
	internal class CamWndCombox : ComboBox {

		/// <summary>
		/// コピーメッセージ
		/// </summary>
		private const int WM_COPY = 1032;

		/// <summary>
		/// 切り取りメッセージ
		/// </summary>
		private const int WM_CUT = 1033;

		/// <summary>
		/// 貼り付けメッセージ
		/// </summary>
		private const int WM_PASTE = 1040;

		/// <summary>
		/// 範囲 Min
		/// </summary>
		public Double dValMin;

		/// <summary>
		/// 範囲 Max
		/// </summary>
		public Double dValMax;

		/// <summary>
		/// 要素ID
		/// </summary>
		public int ID;

		/// <summary>
		/// 変更前の文字列
		/// </summary>
		private string m_szBeforeText;

		/// <summary>
		/// 小数切捨フラグ
		/// </summary>
		private bool m_EnableDecimal;

		/// <summary>
		/// チェックフラグ
		/// </summary>
		private bool m_isCheckNumber;

		/// <summary>
		/// 入力時のフラグ
		/// </summary>
		private bool	m_bInputflag;
		
		/// <summary>
		/// Numeric checking starts off, and m_EnableDecimal starts false by field default, so
		/// numeric mode accepts only integers until EnableDecimal(true) is called.
		/// </summary>
		public CamWndCombox() : base()
		{
			m_isCheckNumber = false;
		}

		/// <summary>
		/// 数字としてチェックを行うかを設定
		/// </summary>
		/// <param name="isCheck">チェック要否</param>
		public void IsCheckNumber(bool isCheck){
			// Call this before editing starts, because it picks which branch every later check
			// takes.
			m_isCheckNumber = isCheck;
		}

		protected override void OnSelectedValueChanged(EventArgs e)
		{
			base.OnSelectedValueChanged(e);
			// In numeric mode the before-text is only refreshed when the selected text passes the
			// range check, so an invalid item never becomes the restore point.
			if (m_isCheckNumber)
			{
				if (CheckNumber() == true){
					m_szBeforeText = this.Text;					
				}
			}else{
				m_szBeforeText = this.Text;
			}
		}

		/// <summary>
		/// 小数の切捨てを設定
		/// </summary>
		/// <param name="value">切捨フラグ</param>
		public void EnableDecimal(bool value)
		{
			m_EnableDecimal = value;
			if (!m_EnableDecimal)
			{
				// Assigning Text here goes through OnTextChanged as a change made by code, so in
				// numeric mode the stripped text is checked against the range and reverted if it
				// fails.
				Text = Text.Replace(".", "");
			}
		}

		/// <summary>
		/// Enter時の挙動
		/// </summary>
		/// <param name="e">イベント引数</param>
		protected override void OnEnter(EventArgs e)
		{
			// Selecting everything on entry lets the first typed digit replace the whole value.
			SelectAll();
			base.OnEnter(e);
			if (m_isCheckNumber)
			{
				if (CheckNumber() == true){
					m_szBeforeText = this.Text;					
				}
			}else{
				m_szBeforeText = this.Text;
			}
		}

		/// <summary>
		/// 文字入力時の挙動
		/// </summary>
		/// <param name="e">イベント引数</param>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// In numeric mode only digits, Backspace, Enter and a conditional '.' get through, and
			// all other characters, space included, are marked handled and dropped.
			if (m_isCheckNumber)
			{
				// 0～9、RETURN、BackSpace のみ受け付ける
				if((e.KeyChar == (char)ConsoleKey.Backspace) || (e.KeyChar == (char)ConsoleKey.Enter))
				{
					e.Handled = false;
				}
				else if((e.KeyChar >= (char)ConsoleKey.D0) && (e.KeyChar <= (char)ConsoleKey.D9))
				{
					e.Handled = false;
				}
				else if(e.KeyChar == '.')
				{
					// 少数対応していない時は受け付けない
					if( (m_EnableDecimal == false) || (SelectionStart == 0) || Text.IndexOf('.') != -1 || MaxLength == SelectionStart + 1 )
					{
						e.Handled = true;
					}
					else
					{
						e.Handled = false;
					}
				}
				else if(e.KeyChar == (char)ConsoleKey.Spacebar)
				{
					e.Handled = true;
				}
				else
				{
					e.Handled = true;
				}
			}
			else
			{
				e.Handled = false;
			}

			// Only an accepted key sets the flag, so the TextChanged it causes is passed through
			// without being rechecked.
			if(e.Handled == false)
			{
				m_bInputflag = true;
				base.OnKeyPress(e);
			}

		}

		/// <summary>
		/// 入力値検査
		/// </summary>
		/// <returns>データ整形の可否</returns>
		private bool ComBoxExtremumCheck()
		{
			// Returns false and restores the before-text when the value is rejected, and callers
			// then skip their base handler.
			bool bReturn = true;

			if (m_isCheckNumber)
			{
				if (CheckNumber() == false)
				{
					// The restore point is read before the modal message box is shown and written
					// back afterwards.
					string szText = m_szBeforeText;
					ProfileDataMngMessageBox.ShowRangErrorMsg(dValMin,dValMax);
					Text = szText;
					bReturn = false;
				}
				else
				{
					// Leading zeros are trimmed, so "007" becomes "7" and "00" becomes "0",
					// because an all-zero trim leaves an empty string.
					if(Text.Length > 1)
					{
						// ０詰めを削除する
						if('0' == Text[0])
						{
							string tmpString = Text.TrimStart('0');
							Text = (tmpString.Length == 0) ? "0" : tmpString;
						}
					}
				}
			}
			else
			{
				// In text mode an empty value or one holding a line feed, tab, form feed, carriage
				// return or vertical tab is refused, and focus is pulled back to the box.
				if(string.IsNullOrEmpty(Text))
				{
					string szText = m_szBeforeText;
					ProfileDataMngMessageBox.ShowUnitStringEmptyErrorMsg();
					Focus();
					Text = szText;
					bReturn = false;
				}
				else if(IsStringContainCharacterForbidInCsv(Text))
				{
					string szText = m_szBeforeText;
					ProfileDataMngMessageBox.ShowInputDefaultErrorMsg();
					Focus();
					Text = szText;
					bReturn = false;
				}
			}
			return bReturn;
		}

		/// <summary>
		/// CSVで使用できない文字を含むか
		/// </summary>
		/// <param name="text">対象の文字列</param>
		/// <returns>含む場合true</returns>
		protected bool IsStringContainCharacterForbidInCsv(String text)
		{
			
			// Returns true on the first forbidden control character found.
			List<string> cannot_input_chara = new List<string>(){"\n", "\t", "\f", "\r", "\v"};
			for (int i = 0; i < cannot_input_chara.Count; i++)
			{
				if (text.Contains(cannot_input_chara[i]))
				{
					return true;
				}
			}
			return false;
		} 
		
		/// <summary>
		/// キーが押された時の挙動
		/// </summary>
		/// <param name="e">イベント引数</param>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Enter commits the text only when the check passes, and only then is base.OnKeyDown,
			// which raises KeyDown, called.
			if (e.KeyCode == Keys.Enter)
			{
				if (ComBoxExtremumCheck())
				{
					m_szBeforeText = Text;
					base.OnKeyDown(e);
				}
			}

			//Enter,Altキー によってDropDownしないように制御
			if ((Keys.Enter == e.KeyCode) || (Keys.Menu == e.KeyCode)){
				// With no list item selected, Enter or Alt must not leave the drop-down open.
				if (-1 == SelectedIndex){
					DroppedDown = false;
				}
			}

			// Delete raises no KeyPress, so the typed-input flag is set here to let the coming
			// text change through.
			if (Keys.Delete == e.KeyCode){
				m_bInputflag = true;
			}
		}

		/// <summary>
		/// フォーカスが外れた時の挙動
		/// </summary>
		/// <param name="e">イベント引数</param>
		protected override void OnLeave(EventArgs e)
		{
			// When the check fails, base.OnLeave is skipped, so the Leave event is not raised for
			// a rejected value.
			if (ComBoxExtremumCheck())
			{
				m_szBeforeText = Text;
				base.OnLeave(e);
			}
		}

		/// <summary>
		/// 小数チェック
		/// </summary>
		/// <returns>チェック結果</returns>
		private bool CheckNumber()
		{
			double dData = 0;
			bool isSuccess = false;

			// Example with range 0 to 100 and decimals off: "12.5" parses as a double inside the
			// range, but int.TryParse fails, so the result is false.
			if (double.TryParse(this.Text, out dData) == false)
			{
				isSuccess = false;
			}
			else if (dData < dValMin || dData > dValMax)
			{
				isSuccess = false;
			}
			else
			{
				isSuccess = true;
				if (m_EnableDecimal == false)
				{
					int iData = 0;
					if (int.TryParse(this.Text, out iData) == true)
					{
						isSuccess = true;
					}
					else
					{
						isSuccess = false;
					}
				}
			}

			return isSuccess;
		}

		/// <summary>
		/// コンポーネントから発生した処理をオーバーライド
		/// </summary>
		/// <param name="m">WM要素</param>
		protected override void WndProc( ref Message m )
		{
			// Copy and cut are done here without calling base, so the control's default clipboard
			// handling does not run for them.
			switch (m.Msg)
			{
					// WM_COPY
				case WM_COPY:
				{
					// Clipboard access failures (ExternalException) are swallowed, so a failed
					// copy leaves the text unchanged.
					try
					{
						// クリップボードに選択文字列を書き込む
						Clipboard.SetDataObject(SelectedText);
					}
					catch (System.Runtime.InteropServices.ExternalException)
					{
						// Webで情報検索しても、どのようなケースで発生するか情報収集できないのでcatchだけしておき、処理は何もしない。
					}
				}

				break;

					// WM_CUT
				case WM_CUT:
				{
					try
					{
						// クリップボードに選択文字列を書き込む
						Clipboard.SetDataObject(SelectedText);

						// 貼り付け領域の文字列を空にする
						SelectedText = "";
					}
					catch (System.Runtime.InteropServices.ExternalException)
					{
						// Webで情報検索しても、どのようなケースで発生するか情報収集できないのでcatchだけしておき、処理は何もしない。
					}
				}

				break;

					// WM_PASTE
				case WM_PASTE:
				{
					// 貼り付け処理
					PasteEx();
					// Returning without base.WndProc stops the default paste, and PasteEx alone
					// decides what is written.
					return;
				}
					// 上記以外の処理は親の処理をそのまま行う
				default:
				{
					base.WndProc(ref m);
				}
				break;
			}
		}

		/// <summary>
		/// 貼り付け時の処理調整
		/// </summary>
		private void PasteEx()
		{
			string sTemp = "";
			// The pasted text is applied only when the merged text can be built and passes
			// CheckViewData; otherwise the paste is dropped silently.
			bool bDataCheck = MakeViewData(out sTemp);
			if ((bDataCheck == true) && (CheckViewData(sTemp)))
			{
				// 数値が編集できている場合、編集後の数値が 32 バイトを超過していた場合切詰めを行う
				if(sTemp.Length > 31)
				{
					// Merged text longer than 31 characters keeps only its first 31.
					Text = sTemp.Substring(0, 31);
				}
				else
				{
					Text = sTemp;
				}
				// 選択範囲は空にしておく
				SelectedText = "";
			}
			else
			{
				// 貼り付け対象が有効出ない場合は処理を行わない
				return;
			}


		}

		/// <summary>
		/// 貼り付けテキストを組み込んでから値を確認
		/// </summary>
		/// <param name="szViewData">貼り付けを行ったViewの文字列データ</param>
		/// <returns>可否</returns>
		private bool MakeViewData(out string szViewData)
		{
			// Builds the text as it would look after the paste. With Text "1234", SelectionStart
			// 1, SelectionLength 2 and clipboard "9", the result is "1" + "9" + "4" = "194", and
			// the caret moves to 2.
			bool bReturn = true;
			szViewData = "";
			try
			{
				// クリップボードからテキストを取得
				string szText = Clipboard.GetText();
				if( string.IsNullOrEmpty( szText ) )
				{
					bReturn = false;
					return bReturn;
				}
				// カーソルの先頭の位置を取得
				int iSelectionStart = SelectionStart;
				// カーソルの先頭までをSubstringする
				szViewData = Text.Substring(0,iSelectionStart);
				// 取得したテキストを挿入
				szViewData = szViewData + szText;
				// カーソルの先頭から注目している文字列の選択文字数分を追加する
				szViewData = szViewData + Text.Substring(iSelectionStart + SelectionLength);
				// カーソル先頭の位置を日にゅうした文字数分ずらす
				SelectionStart = iSelectionStart + szText.Length;
				// 文字列の選択は行わない
				SelectionLength = 0;
			}
			catch (System.Exception)
			{
				// Any failure, such as a clipboard or substring error, makes the paste count as
				// invalid.
				bReturn = false;
			}

			return bReturn;
		}

		/// <summary>
		/// 貼り付けた際のデータをチェックをかけてOKならTrue
		/// </summary>
		/// <param name="szViewData">組み込んだ際の文字列</param>
		/// <returns>可否</returns>
		private bool CheckViewData(string szViewData)
		{
			bool bReturn = true;
			double dData = 0;
			int iData = 0;
			// In numeric mode the merged text must parse as a double, and with decimals off it
			// must also parse as an int.
			if ((m_isCheckNumber == true) && (double.TryParse(szViewData, out dData) == false))
			{
				bReturn = false;
			}
			else if (m_EnableDecimal == false)
			{
				if (int.TryParse(szViewData, out iData) == false)
				{
					bReturn = false;
				}
			}
			return bReturn;
		}

		/// <summary>
		/// テキストが変更されたときの処理
		/// </summary>
		/// <param name="e">イベント引数</param>
		protected override void OnTextChanged(EventArgs e)
		{
			// 入力方法により、処理分岐
			bool bOnTextChanged	= false;
			// The flag is used up by one change, so only the first change after a key press skips
			// the check.
			if (m_bInputflag)
			{
				m_bInputflag = false;
				bOnTextChanged = true;
			}
			else if (m_szBeforeText == null)
			{
				bOnTextChanged = true;
			}
			else if (m_isCheckNumber)
			{
				double dData = 0;
				bool isSuccess = false;
				isSuccess = double.TryParse(this.Text, out dData);
				if (isSuccess == false)
				{
					// Writing the before-text back raises OnTextChanged again, this time with a
					// valid value, while the rejected change is not passed on.
					Text = m_szBeforeText;
				}
				else
				{
					if (dData < dValMin || dData > dValMax)
					{
						isSuccess = false;
					}
					else
					{
						isSuccess = true;
						if (m_EnableDecimal == false)
						{
							int iData = 0;
							if (int.TryParse(this.Text, out iData) == true)
							{
								isSuccess = true;
							}
							else
							{
								isSuccess = false;
							}
						}
					}
					if (isSuccess == false)
					{
						Text = m_szBeforeText;
					}
					else
					{
						bOnTextChanged = true;
					}
				}
			}

			// Outside numeric mode, once a before-text exists, a change made by code and not
			// marked as typed does not raise TextChanged.
			if(bOnTextChanged == true)
			{
				base.OnTextChanged(e);
			}
		}
	}
}

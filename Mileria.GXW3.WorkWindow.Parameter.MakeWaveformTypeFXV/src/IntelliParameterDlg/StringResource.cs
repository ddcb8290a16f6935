/*
 * Holds one eagerly created StringResource that wraps a StringTable made for it in the private
 * constructor. It exposes localized string lookup, the ANSI code page of the table's culture, and
 * a font adjustment for dialogs. Instance and GetInstance return the same object.
 */
using System;
using System.Text;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

using GXW3StringTable = Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    public class StringResource
    {
		/// <summary>
		/// 唯一のインスタンス
		/// </summary>
		private static StringResource m_OwnInstance = new StringResource();
		public static StringResource Instance
		{
			get { return m_OwnInstance; }
		}

		/// <summary>
		/// String Table
		/// </summary>
		private StringTable m_StringTable;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		private StringResource()
		{
			m_StringTable = StringTable.CreateStringTable(this);
		}

        /// <summary>
        /// インスタンスを取得する。
        /// </summary>
        /// <returns>uniqueのインスタンス</returns>
        public static StringResource GetInstance()
        {
            return m_OwnInstance;
        }

        /// <summary>
        /// String IDからメッセージ文字列を取得する。
        /// </summary>
        /// <param name="StringID">取得するString ID</param>
        /// <returns>メッセージ文字列</returns>
        public string GetString(GXW3StringID StringID)
        {
            return (m_StringTable.GetString((GXW3StringID)StringID));
        }

		/// <summary>
		/// CodePageを取得する。
		/// </summary>
		public int GetCodePage()
		{
			// The culture name from the string table is turned into a CultureInfo only to read its
			// ANSI code page.
			CultureInfo Info = new CultureInfo(m_StringTable.GetCulture());
			return (Info.TextInfo.ANSICodePage);
		}

		/// <summary>
		/// フォントサイズ、フォント変更相当処理
		/// </summary>
		/// <param name="topControl">変更対象ダイアログ</param>
		public void ChangeFontInControl(Control topControl)
		{
			// The font name is applied first, and the size change below then reuses whatever name
			// topControl.Font has after this call.
			FontSizeAdjustment.ChangeFontName(topControl, m_StringTable.GetFontName());

			// 言語切り替え時フォントサイズ調整
			Single	fontSize = 0.0f;
			// fontSize starts at 0, so the culture test always runs. A value still 0 afterwards
			// means the size is left alone; only ko-KR and zh-TW get 8 points.
			if( fontSize == 0.0f )
			{
				if ("ko-KR" == m_StringTable.GetCulture() || "zh-TW" == m_StringTable.GetCulture())
				{

					fontSize = 8.0f;
				}
			}

			if ( fontSize != 0.0f )
			{
				// Font objects are immutable, so a new one is built that keeps the name, style,
				// charset and vertical setting and changes only the size.
				topControl.Font = new Font(topControl.Font.Name, fontSize, topControl.Font.Style, GraphicsUnit.Point, topControl.Font.GdiCharSet, topControl.Font.GdiVerticalFont);
			}

			return;
		}
	}
}

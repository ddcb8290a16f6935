/*
 * Keeps one StringTable for the whole process behind a single eagerly created instance, and uses
 * it to serve three things: localized strings by ID, the ANSI code page of the table's culture,
 * and font replacement for a control tree.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    /// <summary>
    /// 文字列管理クラス
    /// <para> 使用可能言語とStringIDは管理されていません </para>
    /// </summary>
    public class StringResource
    {
        /// <summary>
        /// Created during type initialization; Instance and GetInstance both return this same
        /// object.
        /// </summary>
        private static StringResource m_OwnInstance = new StringResource();
        private StringTable m_StringTable;

        public static StringResource Instance
        {
            get
            {
                return m_OwnInstance;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private StringResource()
        {
            m_StringTable = StringTable.CreateStringTable(this);
        }

        public static StringResource GetInstance()
        {
            StringResource tmp = m_OwnInstance;
            return m_OwnInstance;
        }
        /// <summary>
        /// 文字列取得
        /// </summary>
        /// <param name="StringID">求めたいStringID</param>
        /// <exception cref="Mileria.GXW3.Resource.StringTable.Managed.UnLocalizedIdException">UnLocalizedIdExceptionの生成使用可能MakeID内にないstringIDを指定</exception>
        /// <returns>求めた文字列</returns>
        public string GetString(GXW3StringID StringID)
        {
            return m_StringTable.GetString(StringID);
        }

        /// <summary>
        /// 言語ファイルの国家コードを返す
        /// </summary>
        /// <returns>国家コード</returns>
        public int GetCodePage()
        {
            // GetCulture supplies a culture name; for example, ja-JP maps to ANSI code page 932.
            CultureInfo cultureInfo = new CultureInfo(m_StringTable.GetCulture());
            return cultureInfo.TextInfo.ANSICodePage;
        }

        /// <summary>
        /// 渡されたコントロールと、その子のコントロールの文字フォント、サイズを置き換える
        /// </summary>
        /// <param name="topControl">開始コントロール（これを含む）</param>
        public void ChangeFontInControl(Control topControl)
        {
            // ダイアログごとに指定
            FontSizeAdjustment.ChangeFontName(topControl, m_StringTable.GetFontName());

            // DlgFontSize starts at 0, so only a ko-KR or zh-TW table sets it to 8 points; for any
            // other culture the font size is left as it was.
            float DlgFontSize = 0;
            if (0.0f == DlgFontSize)
            {
                if ("ko-KR" == m_StringTable.GetCulture() || "zh-TW" == m_StringTable.GetCulture())
                {
                    // 簡易説明分のためにもサイズを小さくする
                    DlgFontSize = 8.0f;
                }
            }
            if (0.0f != DlgFontSize)
            {
                // The new Font keeps the existing name, style, GDI charset and vertical flag, and
                // changes only the size, which is given in points.
                topControl.Font = new Font(topControl.Font.Name, DlgFontSize, topControl.Font.Style, GraphicsUnit.Point, topControl.Font.GdiCharSet, topControl.Font.GdiVerticalFont);
            }
        }
    }
}

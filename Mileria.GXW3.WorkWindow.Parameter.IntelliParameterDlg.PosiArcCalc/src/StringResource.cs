/*
 * Holds the one string table this assembly uses and offers text lookup, the ANSI code page of the
 * table's culture, and font adjustment for a control. The single instance is created by the static
 * initializer and is reached through Instance or GetInstance, which return the same object.
 * ArcCalcException reads its messages through it.
 */
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    public class StringResource
    {
        //一つのインスタンスのみ作成
        private static StringResource m_OwnInstance = new StringResource();

        //文字列リソース
        private StringTable m_StringTable;

        public static StringResource Instance
        {
            get
            {
                return m_OwnInstance;
            }
        }

        private StringResource()
        {
            // The table is created once, from this instance, and kept in the singleton. The
            // culture and font name are read from it again on each call below.
            m_StringTable = StringTable.CreateStringTable(this);
        }

        public static StringResource GetInstance()
        {
            return m_OwnInstance;
        }
        /// <summary>
        /// 文字列を取得する
        /// </summary>
        /// <param name="StringID">文字列番号</param>
        /// <returns>文字列</returns>
        public string GetString(GXW3StringID StringID)
        {
            return m_StringTable.GetString(StringID);
        }

        /// <summary>
        /// 現在のカルチャーのコードページを取得する。
        /// </summary>
        /// <returns>コードページ</returns>
        public int GetCodePage()
        {
            // A new CultureInfo is built on each call from the table's culture name; a name that
            // .NET does not recognize makes this constructor throw.
            System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo(m_StringTable.GetCulture());
            return culture.TextInfo.ANSICodePage;
        }
        /// <summary>
        /// 指定したコントロールのフォントを変更する。
        /// </summary>
        /// <param name="topControl">対象の親コントロール</param>
        public void ChangeFontInControl(Control topControl)
        {
            FontSizeAdjustment.ChangeFontName(topControl, m_StringTable.GetFontName());

            //現在のカルチャーが韓国語、繁体語の場合、フォントサイズ変更
            if ("ko-KR" == m_StringTable.GetCulture() || "zh-TW" == m_StringTable.GetCulture())
            {
                //フォントサイズは8.0

                int nFontSize = 8;
                // Rebuilding the Font changes only the size, keeping the name set above together
                // with the style, GDI character set and vertical flag.
                topControl.Font = new System.Drawing.Font(topControl.Font.Name, nFontSize,
                    topControl.Font.Style, System.Drawing.GraphicsUnit.Point,
                    ((byte)(topControl.Font.GdiCharSet)), topControl.Font.GdiVerticalFont);
            }
        }
    }
}

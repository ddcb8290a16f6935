/*
 * Provides one shared StringResource, created once by its static field initializer, that wraps a
 * StringTable. Callers get the object through Instance or GetInstance, which return the same
 * object. They can then look up strings by GXW3StringID, read the ANSI code page of the table's
 * culture, or apply the table's font name to a control with an 8-point size for Korean and
 * Traditional Chinese.
 */
using System;
using System.Data;
using System.Text;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using System.Windows.Forms;
using System.Globalization;
using System.Drawing;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    /// <summary>
    /// string resource class
    /// </summary>
    public class StringResource
    {
        #region Constructor

        /// <summary>
        /// constructor
        /// </summary>
        private StringResource()
        {
            // The table is created with this instance passed in, and because the constructor is
            // private, only the static field below runs it.
            m_StringTable = StringTable.CreateStringTable(this);
        }

        #endregion

        #region StringResource public method

        /// <summary>
        /// string resource instance 
        /// </summary>
        public static StringResource Instance
        {
            get
            {
                return m_OwnInstance;
            }
        }

        /// <summary>
        /// get instance of string resource. 
        /// </summary>
        /// <returns>this class's instance</returns>
        public static StringResource GetInstance()
        {
            return m_OwnInstance;
        }


        /// <summary>
        /// get string string resource.
        /// </summary>
        /// <param name="StringID">string-ID</param>
        /// <returns>string corresponding to StringID</returns>
        public string GetString( GXW3StringID StringID )
        {
            return m_StringTable.GetString( StringID );            
        }

        /// <summary>
        /// 文字コードページ番号を取得を得る
        /// とりあえず日本語ならShift-JISということにしておく
        /// </summary>
        /// <returns></returns>
        public int GetCodePage()
        {
            String culture = m_StringTable.GetCulture();

            // An unknown culture name makes this constructor throw CultureNotFoundException.
            CultureInfo ci = new CultureInfo( culture );

            // For example, the culture ja-JP gives ANSI code page 932.
            return ci.TextInfo.ANSICodePage;
        }


		/// <summary>
		/// 新フォントセットを行います
		/// </summary>
		/// <param name="topControl"> 親 </param>
		public void ChangeFontInControl(Control topControl)
		{
			FontSizeAdjustment.ChangeFontName(topControl, m_StringTable.GetFontName());

			// Point.
            float fontSize = 0;

			if (fontSize == 0)
			{
				// Only ko-KR and zh-TW set 8 points; every other culture leaves fontSize at 0, so
				// the size stays as it was.
				if ("ko-KR" == m_StringTable.GetCulture() || "zh-TW" == m_StringTable.GetCulture())
				{
                    fontSize = 8;
				}
			}

			if (fontSize != 0)
			{
				// The new Font keeps topControl.Font's name, style, charset and vertical flag and
				// changes only the size, and it is set on the top control alone.
				topControl.Font = new Font(topControl.Font.Name, fontSize, topControl.Font.Style, GraphicsUnit.Point, topControl.Font.GdiCharSet, topControl.Font.GdiVerticalFont);
			}
		}

        #endregion

        #region member variables

        private StringTable m_StringTable;

        /// <summary>
        /// Because this is built once when the class initializes, Instance and GetInstance always
        /// hand out this same object.
        /// </summary>
        private static StringResource m_OwnInstance = new StringResource();

        #endregion
    }
}

using System;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
	/// <summary>
	/// String resource class.
	/// </summary>
	public class PVDStringResource
	{
		/// <summary>
		/// The single instance is built when the type is first used, so the string table is loaded
		/// once and shared by every caller.
		/// </summary>
		private static PVDStringResource	m_OwnInstance	= new PVDStringResource();
		private StringTable					m_StringTable	= null;

		/// <summary>
		/// Get instance.
		/// </summary>
		public static PVDStringResource Instance
		{
			get
			{
				return	m_OwnInstance;
			}
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		private PVDStringResource()
		{
			m_StringTable = StringTable.CreateStringTable<PVDStringResource>(this);
		}
		/// <summary>
		/// Get instance.
		/// </summary>
		/// <returns>The self-instance</returns>
		public static PVDStringResource GetInstance()
		{
			// The local is never read; the method returns the same shared instance as the Instance
			// property.
			PVDStringResource	dummy	= m_OwnInstance;

			return	m_OwnInstance;
		}
		/// <summary>
		/// Get a string.
		/// </summary>
		/// <param name="StringID">The ID of string</param>
		/// <returns>The string</returns>
		public string GetString(GXW3StringID StringID)
		{
			return	m_StringTable.GetString(StringID);
		}
		/// <summary>
		/// Get code page.
		/// </summary>
		/// <returns>Code page</returns>
		public int GetCodePage()
		{
			// Culture name from the string table mapped to its Windows ANSI code page, so text
			// follows the UI language rather than the system locale.
			return	new CultureInfo(m_StringTable.GetCulture()).TextInfo.ANSICodePage;
		}
		/// <summary>
		/// Get culture name
		/// </summary>
		/// <returns>Culture name string</returns>
		public string GetCultureName()
		{
			return	m_StringTable.GetCulture();
		}
		/// <summary>
		/// Get code page for MSF.
		/// </summary>
		/// <returns>Code page</returns>
		public int GetCodePageForMSF()
		{
			// The culture is normalized through CultureInfo.Name before the code page lookup.
			return	CodePage.GetCodePageForMSF(new CultureInfo(m_StringTable.GetCulture()).Name);
		}
		/// <summary>
		/// Font Change in Tool
		/// </summary>
		/// <param name="topControl">Top Control</param>
		public void ChangeFontInControl(Control topControl)
		{
			// Font name comes from the string table, so dialogs use the font that matches the
			// loaded language.
			FontSizeAdjustment.ChangeFontInControl(topControl, m_StringTable.GetFontName());
		}
		/// <summary>
		/// Change font in descendants
		/// </summary>
		/// <param name="topControl">top control</param>
		public void ChangeFontInDescendants(Control topControl)
		{
			FontSizeAdjustment.ChangeFontInDescendants(topControl, m_StringTable.GetFontName());
		}
	}
}

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
	/// <summary>
	/// Singleton accessor to the resource strings.
	/// </summary>
	public class StringResource
	{
		#region Member variables

		/// <summary> The instance that accesses the resource string. </summary>
		static private StringResource m_OwnInstance = new StringResource();
		/// <summary> Accessor to resource strings. </summary>
		private Mileria.GXW3.Resource.StringTable.Managed.StringTable m_StringTable;

		#endregion Member variables


		#region Property

		/// <summary>
		/// The string table is created once, when the type is first used, and is shared by every
		/// caller.
		/// </summary>
		public static StringResource Instance { get { return m_OwnInstance; } }

		#endregion Property

		#region constructor

		/// <summary>
        /// one-valued access interface class constructor
		/// </summary>
		private StringResource()
		{
			// Create an instance that accesses the resource string.
			m_StringTable = Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable<StringResource>(this);
		}

		/// <summary>
		/// Gets the one instance.
		/// </summary>
        /// <returns>pointer to single-valued value in single-valued access interface class</returns>
        public static StringResource GetInstance()
        {
            return m_OwnInstance;
        }

		/// <summary>
        /// Gets a resource string.
		/// </summary>
		public string GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID StringID)
		{
			return m_StringTable.GetString(StringID);
		}

		/// <summary>
		/// Gets the code page.
		/// </summary>
		/// <returns>code page.</returns>
		public int GetCodePage()
		{
			// The code page comes from the resource culture, not from the thread's current
			// culture.
			System.Globalization.CultureInfo	CultureInfo = new System.Globalization.CultureInfo(m_StringTable.GetCulture());
			return CultureInfo.TextInfo.ANSICodePage;
		}

		/// <summary>
		/// Change the resource font in the control.
		/// </summary>
		public void ChangeFontInControl(System.Windows.Forms.Control topControl)
		{
			string		cultureName;
			string		fontName;
			float		defaultPointSize;

			// Gets the font information resource.
			cultureName = m_StringTable.GetCulture();
			// The resource font name is applied to the whole control tree before the size is
			// adjusted.
			fontName = m_StringTable.GetFontName();

			// Change all fonts in the control to a resource font.
			Mileria.GXW3.Standard.Managed.FontSizeAdjustment.ChangeFontName(topControl, fontName);

			// Adjust the size to "8 Pt" if it is a Chinese/Korean culture.
			if (cultureName == "ko-KR" || cultureName == "zh-TW")
			{
				// Only the top control gets a new Font object; its child controls pick up the size
				// only where they inherit the font.
				defaultPointSize = 8;

				// Set the font of the control.
				topControl.Font = new System.Drawing.Font(
					topControl.Font.Name,
					defaultPointSize,
					topControl.Font.Style,
					System.Drawing.GraphicsUnit.Point,
					topControl.Font.GdiCharSet,
					topControl.Font.GdiVerticalFont );
			}
		}

		#endregion constructor
	}
}

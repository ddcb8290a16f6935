using System;
using System.Drawing;
using System.Globalization;

namespace Mileria.GXW3.Resource.StringTable.Managed
{
    /// <summary>
    /// The suite's string table: turns a string ID into the text shown for the current UI culture.
    /// No translated texts ship with the program, so the text of an ID is its own name (the number
    /// for an ID that has no name).
    /// </summary>
    public class StringTable : IDisposable
    {
        private StringTable()
        {
        }

        /// <summary>Creates the table for the object whose texts it serves.</summary>
        public static StringTable CreateStringTable(object owner)
        {
            return new StringTable();
        }

        public static StringTable CreateStringTable<T>(T owner)
        {
            return CreateStringTable((object)owner);
        }

        public string GetString(GXW3StringID id)
        {
            return id.ToString();
        }

        /// <summary>Texts of the common IDs (Mileria.GXW3.Resource.Common.StringID) share the same numbers.</summary>
        public string GetCommonString(int id)
        {
            return GetString((GXW3StringID)id);
        }

        /// <summary>Name of the current UI culture, e.g. "ja-JP" or "ko-KR".</summary>
        public string GetCulture()
        {
            return CultureInfo.CurrentUICulture.Name;
        }

        /// <summary>The font the texts are shown in.</summary>
        public string GetFontName()
        {
            return SystemFonts.DefaultFont.Name;
        }

        /// <summary>The table holds nothing that needs releasing.</summary>
        public void Dispose()
        {
        }
    }
}

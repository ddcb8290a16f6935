using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.Controller.Offline.AutoComplete.Managed
{
    /// <summary>
    /// A class of singleton pattern for StringTable object.
    /// </summary>
    internal class ResourceAdapter : Singleton<ResourceAdapter>
    {
        #region Variables

        /// <summary>
        /// String table class object.
        /// </summary>
        protected internal readonly StringTable m_stringTable;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructors.
        /// </summary>
        private ResourceAdapter()
        {
            // The string table is created once per process because the constructor is private and
            // reached only through the singleton instance.
            m_stringTable = StringTable.CreateStringTable<ResourceAdapter>(this);
        }

        #endregion

        #region Public operation

        /// <summary>
        /// Gets a string value of specified string id from string table.
        /// </summary>
        /// <param name="resuorceID">String id.</param>
        /// <returns>String value of specified string id.</returns>
        public string GetString(GXW3StringID resuorceID)
        {
            // The lookup uses the string table's current language, so the text can change if the
            // UI language changes between calls.
            return m_stringTable.GetString(resuorceID);
        }

        /// <summary>
        /// Get font name from string table using current language.
        /// </summary>
        /// <returns>Font name.</returns>
        public string GetFontName()
        {
            return m_stringTable.GetFontName();
        }

        #endregion
    }
}

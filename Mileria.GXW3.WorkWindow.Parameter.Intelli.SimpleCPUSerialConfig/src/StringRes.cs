/*
 * Keeps one shared string table, which New creates and GetString reads, so New must run before any
 * lookup.
 */
using System.Text;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Intelli.SimpleCPUSerialConfig
{
    class StringRes
    {
        /// <summary>
        /// Replaces any table created earlier, passing the generic argument straight to
        /// StringTable.CreateStringTable.
        /// </summary>
        public static void New<T>( T value )
        {
            m_stringTable = StringTable.CreateStringTable<T>( value ) ;
        }

        /// <summary>
        /// Before New has run, m_stringTable is still null, and this call throws
        /// NullReferenceException.
        /// </summary>
        public static string GetString( GXW3StringID resId )
        {
            return m_stringTable.GetString( resId );
        }

        /// <summary>
        /// Static, so one table serves every caller, and a second New call swaps it for all of
        /// them.
        /// </summary>
        static StringTable m_stringTable = null;
    }
}

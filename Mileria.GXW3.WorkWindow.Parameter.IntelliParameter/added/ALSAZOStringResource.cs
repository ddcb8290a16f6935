/*
 * Gives every ALSAZO parameter dialog one shared string table. The single instance is created with
 * the class, and GetString passes each ID straight to that table.
 */
using Mileria.ALSAZO.Resource.StringTable.Managed;

namespace Mileria.ALSAZO.WorkWindow.Parameter.Common
{
    /// <summary>The ALSAZO parameter dialogs' messages (one shared string table).</summary>
    public class StringResource
    {
        private static readonly StringResource m_OwnInstance = new StringResource();
        private readonly StringTable m_StringTable;

        /// <summary>
        /// Private so that Instance remains the only object and the table is created once.
        /// </summary>
        private StringResource()
        {
            m_StringTable = StringTable.CreateStringTable<StringResource>(this);
        }

        public static StringResource Instance
        {
            get { return m_OwnInstance; }
        }

        public string GetString(GXW3StringID StringID)
        {
            return m_StringTable.GetString(StringID);
        }
    }
}

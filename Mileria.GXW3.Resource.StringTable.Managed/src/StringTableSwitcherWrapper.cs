using System;

namespace Mileria.GXW3.Resource.StringTable.Managed
{
    /// <summary>
    /// The suite's string table for the length of a using block: the comparers, translators and
    /// editors read one text by its GXW3StringID and let it go.
    /// </summary>
    public class StringTableSwitcherWrapper : IDisposable
    {
        private readonly StringTable m_table = StringTable.CreateStringTable(null);

        public string GetString(GXW3StringID id)
        {
            return m_table.GetString(id);
        }

        public void Dispose()
        {
            m_table.Dispose();
        }
    }
}

using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.Resource.StringTable.Managed
{
    /// <summary>
    /// One string table shared by callers that have none of their own
    /// (StringTableAccessor.Instance.GetString(id)).
    /// </summary>
    public class StringTableAccessor : Singleton<StringTableAccessor>
    {
        private readonly StringTable m_table;

        protected StringTableAccessor()
        {
            m_table = StringTable.CreateStringTable(this);
        }

        public virtual string GetString(GXW3StringID id)
        {
            return m_table.GetString(id);
        }
    }

    /// <summary>The same shared table as reached through Singleton&lt;StringResource&gt;.Instance.</summary>
    public class StringResource : StringTableAccessor
    {
        protected StringResource()
        {
        }
    }
}

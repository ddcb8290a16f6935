/*
 * Gives the ALSAZO files a string table for their own IDs while the suite's table does the
 * underlying work. The wrapper creates the suite table for the given owner, answers culture and
 * font name from it, and disposes it when the wrapper is disposed. The enum numbers start at
 * 1000001 and count up by one per member, so IDS_COMMON_MEMORY_NOT_ENOUGH is 1000002 and
 * IDS_PARAMETER_COPY_TITLE is 1000015. StringID republishes three members as constants for code
 * written against the common names.
 */
using System;

namespace Mileria.ALSAZO.Resource.StringTable.Managed
{
    /// <summary>The string IDs of the ALSAZO files; those they name stand in Mileria.ALSAZO.Resource.Common.StringID.</summary>
    public enum GXW3StringID
    {
        /// <summary>
        /// Inserting a member anywhere but at the end renumbers every member after it.
        /// </summary>
        IDS_COMMON_APPNAME = 1000001,
        IDS_COMMON_MEMORY_NOT_ENOUGH,
        IDS_COMMON_MSG_EXCEPTION,
        IDS_PARAMETER_COMMON_CANCEL,
        IDS_PARAMETER_COMMON_OK,
        IDS_PARAMETER_COPY_MESSAGE_COPYCONFIRM,
        IDS_PARAMETER_COPY_MESSAGE_SELECTCOPYCHANNELERROR,
        IDS_PARAMETER_COPY_MESSAGE_SELECTCOPYPARAMERROR,
        IDS_PARAMETER_COPY_NAME_COPYDESTINATION,
        IDS_PARAMETER_COPY_NAME_COPYTARGERT,
        IDS_PARAMETER_COPY_NAME_COPYTARGETCH,
        IDS_PARAMETER_COPY_NAME_MODULEPARAM,
        IDS_PARAMETER_COPY_NAME_MODULEXPARAM,
        IDS_PARAMETER_COPY_NAME_SOURCEPARAMBOARD,
        IDS_PARAMETER_COPY_TITLE,
    }

    /// <summary>
    /// The ALSAZO files' string table: the same table as the suite's
    /// (Mileria.GXW3.Resource.StringTable.Managed.StringTable), for their own IDs.
    /// </summary>
    public class StringTable : IDisposable
    {
        private readonly Mileria.GXW3.Resource.StringTable.Managed.StringTable m_table;

        private StringTable(object owner)
        {
            m_table = Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable(owner);
        }

        public static StringTable CreateStringTable(object owner)
        {
            return new StringTable(owner);
        }

        /// <summary>
        /// The generic overload passes owner through as object, so a value-type owner is boxed;
        /// both overloads give the same kind of table.
        /// </summary>
        public static StringTable CreateStringTable<T>(T owner)
        {
            return new StringTable(owner);
        }

        public string GetString(GXW3StringID id)
        {
            return id.ToString();
        }

        public string GetCulture()
        {
            return m_table.GetCulture();
        }

        public string GetFontName()
        {
            return m_table.GetFontName();
        }

        /// <summary>
        /// The suite table is created by this wrapper and is disposed with it.
        /// </summary>
        public void Dispose()
        {
            m_table.Dispose();
        }
    }
}

namespace Mileria.ALSAZO.Resource.Common
{
    using Mileria.ALSAZO.Resource.StringTable.Managed;

    public class StringID
    {
        public const GXW3StringID IDS_COMMON_APPNAME = GXW3StringID.IDS_COMMON_APPNAME;
        public const GXW3StringID IDS_COMMON_MEMORY_NOT_ENOUGH = GXW3StringID.IDS_COMMON_MEMORY_NOT_ENOUGH;
        public const GXW3StringID IDS_COMMON_MSG_EXCEPTION = GXW3StringID.IDS_COMMON_MSG_EXCEPTION;
    }
}

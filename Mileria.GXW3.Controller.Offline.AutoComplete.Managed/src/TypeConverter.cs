/*
 * Converts a numeric data type id to its definition name, caching each result in a static
 * dictionary so that every id goes through the converter only once.
 */
using System.Collections.Generic;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;

namespace Mileria.GXW3.Controller.Offline.AutoComplete.Managed
{
    public class TypeConverter
    {
        #region Fields
        /// <summary>
        /// Shared by all callers and grows by one entry for each distinct id converted.
        /// </summary>
        private static Dictionary<int, string> m_typeMapper = new Dictionary<int, string>();
        #endregion

        #region Methods
        public static string ToString(int type)
        {
            string strRet = null;
            // For example, the first call with a given id converts it and stores the result; later
            // calls with that id return the stored string without creating a converter.
            if (!m_typeMapper.TryGetValue(type, out strRet))
            {
                using (IDataTypeConverter converter = new DataTypeConverter())
                {
                    // The id is widened to ulong, converted to a type name, and that name is
                    // converted to its definition name.
                    strRet = converter.ConvertNameToDefName(converter.ConvertIdToName((ulong)type));
                    m_typeMapper[type] = strRet;
                }
            }
            return strRet;
        } 
        #endregion
    }
}

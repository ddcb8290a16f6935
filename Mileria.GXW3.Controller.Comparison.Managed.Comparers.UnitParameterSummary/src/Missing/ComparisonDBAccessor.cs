// The comparer table reader of the UnitParameter comparer assembly (not in the first commit): it
// reads Comparison.db beside this dll, the file the comparison window (235) reads.
using System;
using System.Collections.Generic;
using System.IO;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Controller.Comparison.Managed.Comparers.UnitParameter
{
    public class ComparisonDBAccessor : IDisposable
    {
        private DataConnection _connection;

        /// <summary>
        /// Adds to typeList the element types whose comparer in the table is the interface
        /// comparerName (its name without namespace); false when the table can't be read.
        /// </summary>
        public bool GetElementTypeList(string tableName, string comparerName, ref List<uint> typeList)
        {
            if (_connection == null)
            {
                string dir = Path.GetDirectoryName(typeof(ComparisonDBAccessor).Assembly.Location);
                using (EntityProvider provider = new EntityProvider())
                {
                    _connection = provider.GetDataConnection(Path.Combine(dir, "Comparison.db"));
                }
            }
            Context context = new Context();
            try
            {
                if (!_connection.Prepare("SELECT target_type, comparer_key FROM " + tableName, ref context))
                {
                    return false;
                }
                while (_connection.HasNextResultRow(ref context))
                {
                    int type;
                    string key;
                    if (_connection.GetResult(ref context, 0, out type) && _connection.GetResult(ref context, 1, out key)
                        && key != null && key.EndsWith("." + comparerName, StringComparison.Ordinal) && !typeList.Contains((uint)type))
                    {
                        typeList.Add((uint)type);
                    }
                }
                return _connection.Finalize(ref context);
            }
            finally
            {
                context.Dispose();
            }
        }

        /// <summary>Closes the table; the next lookup opens it again.</summary>
        public void Dispose()
        {
            if (_connection != null)
            {
                _connection.Close();
                _connection = null;
            }
        }
    }
}

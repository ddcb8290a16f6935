// Stand-in for the maker's native label repository engine behind Mileria.GXW3.Labels.Managed: its
// definition graph. Each label container (a structure, FB or program's label table, known by its
// root id and traceability id) holds its member records: name, row, label type and the container
// of the member's own type. The graph lives in memory in the process.
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Labels.Native
{
    /// <summary>One member of a label container.</summary>
    public sealed class LabelGraphRecord
    {
        public string Name { get; set; }
        public int Row { get; set; }
        public int LabelType { get; set; }
        public int TypeId { get; set; }
        /// <summary>The container of the member's type (0 when the type is a basic one).</summary>
        public uint TypeRootId { get; set; }
        public ulong TypeTraceId { get; set; }
    }

    public static class LabelGraph
    {
        private static readonly Dictionary<Tuple<uint, ulong>, List<LabelGraphRecord>> s_nodes = new Dictionary<Tuple<uint, ulong>, List<LabelGraphRecord>>();

        /// <summary>Stores (or replaces) the records of a container.</summary>
        public static void Define(uint rid, ulong tid, IEnumerable<LabelGraphRecord> records)
        {
            lock (s_nodes)
            {
                s_nodes[Tuple.Create(rid, tid)] = new List<LabelGraphRecord>(records);
            }
        }

        public static void Remove(uint rid, ulong tid)
        {
            lock (s_nodes)
            {
                s_nodes.Remove(Tuple.Create(rid, tid));
            }
        }

        /// <summary>The records of a container, or null when it has none defined.</summary>
        public static IList<LabelGraphRecord> Find(uint rid, ulong tid)
        {
            lock (s_nodes)
            {
                List<LabelGraphRecord> records;
                return s_nodes.TryGetValue(Tuple.Create(rid, tid), out records) ? records.AsReadOnly() : null;
            }
        }
    }
}

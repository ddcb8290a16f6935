using System;
using Mileria.GXW3.Labels.Native;

namespace Mileria.GXW3.Labels.Managed
{
    /// <summary>
    /// A label container in the label graph (a structure, FB or program label table), known by its
    /// root id and traceability id.
    /// </summary>
    public class GraphElement
    {
        internal GraphElement(uint rootId, ulong traceId)
        {
            RootId = rootId;
            TraceId = traceId;
        }

        public uint RootId { get; }

        public ulong TraceId { get; }

        /// <summary>The member record of that name (names compare without case, as labels do), or null.</summary>
        public GraphRecord GetRecordByName(string name)
        {
            var records = LabelGraph.Find(RootId, TraceId);
            if (records == null || name == null)
            {
                return null;
            }
            foreach (var record in records)
            {
                if (string.Equals(record.Name, name, StringComparison.OrdinalIgnoreCase))
                {
                    return new GraphRecord(record);
                }
            }
            return null;
        }
    }

    /// <summary>One member of a label container.</summary>
    public class GraphRecord
    {
        private readonly LabelGraphRecord m_record;

        internal GraphRecord(LabelGraphRecord record)
        {
            m_record = record;
        }

        public string Name => m_record.Name;

        /// <summary>The member's row in its table (negative when it has no row).</summary>
        public int Row => m_record.Row;

        public int TypeId => m_record.TypeId;

        /// <summary>The container of the member's type; null for a basic type.</summary>
        public GraphElement TypeElement => m_record.TypeTraceId == 0 ? null : new GraphElement(m_record.TypeRootId, m_record.TypeTraceId);
    }

    public partial class Repository
    {
        /// <summary>The graph element of a label container, or null when the graph holds none.</summary>
        public static GraphElement FindGraphElement(uint rid, ulong tid)
        {
            return LabelGraph.Find(rid, tid) == null ? null : new GraphElement(rid, tid);
        }
    }
}

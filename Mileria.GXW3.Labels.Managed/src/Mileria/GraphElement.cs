using System.Collections.Generic;
using Mileria.GXW3.Labels.Native;

namespace Mileria.GXW3.Labels.Managed
{
    /// <summary>
    /// The label definition graph of one structure or FB definition (root rid, trace tid): its
    /// records by name.
    /// </summary>
    public class GraphElement
    {
        private readonly Dictionary<string, GraphRecord> m_records = new Dictionary<string, GraphRecord>(System.StringComparer.OrdinalIgnoreCase);

        public GraphElement(uint rid, ulong tid)
        {
            RootId = rid;
            TraceId = tid;
        }

        public uint RootId { get; }

        public ulong TraceId { get; }

        public void AddRecord(GraphRecord record)
        {
            m_records[record.Name] = record;
        }

        /// <summary>The record (member) of this name (names compare without case, as labels do), or null.</summary>
        public GraphRecord GetRecordByName(string name)
        {
            GraphRecord record;
            return m_records.TryGetValue(name, out record) ? record : null;
        }
    }

    /// <summary>
    /// One record of a label definition graph: a member with its row, its data type id, its label
    /// type and scope, and the definition graph of its type (null for a plain type).
    /// </summary>
    public class GraphRecord
    {
        public string Name { get; set; }

        public int Row { get; set; }

        public uint TypeId { get; set; }

        public LabelTypeEnum LabelType { get; set; }

        public ScopeTypeEnum Scope { get; set; }

        public GraphElement TypeElement { get; set; }
    }

    public partial class Repository
    {
        /// <summary>The label definition graph of this root and trace, or null.</summary>
        public static GraphElement FindGraphElement(uint rid, ulong tid)
        {
            return LabelGraphs.Find(rid, tid) as GraphElement;
        }

        /// <summary>
        /// The record named name in the graph of rid/tid, when its scope is scope; labelType gets
        /// its label type (Unknown when no record).
        /// </summary>
        public static GraphRecord FindGraphRecord(uint rid, ulong tid, ScopeTypeEnum scope, string name, out LabelTypeEnum labelType)
        {
            labelType = LabelTypeEnum.Unknown;
            GraphElement element = FindGraphElement(rid, tid);
            GraphRecord record = element == null ? null : element.GetRecordByName(name);
            if (record == null || record.Scope != scope)
            {
                return null;
            }
            labelType = record.LabelType;
            return record;
        }
    }
}

// Stand-in for the maker's native label repository engine behind Mileria.GXW3.Labels.Managed: the
// label definition graphs (one per root and trace: the records of a structure or FB definition),
// kept in the process. The engine fills them when it loads a project's label definitions; here
// whoever loads the definitions puts them.
using System.Collections.Generic;

namespace Mileria.GXW3.Labels.Native
{
    public static class LabelGraphs
    {
        private static readonly Dictionary<KeyValuePair<uint, ulong>, object> s_graphs = new Dictionary<KeyValuePair<uint, ulong>, object>();

        public static void Put(uint rootId, ulong traceId, object graph)
        {
            lock (s_graphs)
            {
                s_graphs[new KeyValuePair<uint, ulong>(rootId, traceId)] = graph;
            }
        }

        /// <summary>The graph put for this root and trace, or null.</summary>
        public static object Find(uint rootId, ulong traceId)
        {
            lock (s_graphs)
            {
                object graph;
                return s_graphs.TryGetValue(new KeyValuePair<uint, ulong>(rootId, traceId), out graph) ? graph : null;
            }
        }
    }
}

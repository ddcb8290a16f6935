// Stand-in for the maker's native preprocessor engine behind the call graph operator service: the
// call graph it builds from the compiled program database. Here the graph is kept in memory in the
// process: each call is an edge from a caller element (program, FB or function POU) to the element
// it calls, with the instance name the caller uses (empty for a function call).
using System.Collections.Generic;
using System.Linq;

namespace Mileria.GXW3.Controller.Preprocessor.Native
{
    public sealed class CallEdge
    {
        public ulong Caller;
        public ulong Callee;
        public string InstanceName;
    }

    public static class CallGraph
    {
        private static readonly List<CallEdge> s_edges = new List<CallEdge>();
        private static readonly Dictionary<ulong, string> s_names = new Dictionary<ulong, string>();

        /// <summary>Names a node (the POU name shown in the trees).</summary>
        public static void SetName(ulong id, string name)
        {
            lock (s_edges) { s_names[id] = name; }
        }

        public static string GetName(ulong id)
        {
            lock (s_edges) { string name; return s_names.TryGetValue(id, out name) ? name : string.Empty; }
        }

        public static void AddCall(ulong caller, ulong callee, string instanceName)
        {
            lock (s_edges) { s_edges.Add(new CallEdge { Caller = caller, Callee = callee, InstanceName = instanceName ?? string.Empty }); }
        }

        public static void Clear()
        {
            lock (s_edges) { s_edges.Clear(); s_names.Clear(); }
        }

        public static List<CallEdge> AllEdges()
        {
            lock (s_edges) { return new List<CallEdge>(s_edges); }
        }

        /// <summary>The calls an element makes, in the order they were added.</summary>
        public static List<CallEdge> CallsFrom(ulong caller)
        {
            lock (s_edges) { return s_edges.Where(e => e.Caller == caller).ToList(); }
        }

        /// <summary>The calls made to an element, in the order they were added.</summary>
        public static List<CallEdge> CallsTo(ulong callee)
        {
            lock (s_edges) { return s_edges.Where(e => e.Callee == callee).ToList(); }
        }
    }
}

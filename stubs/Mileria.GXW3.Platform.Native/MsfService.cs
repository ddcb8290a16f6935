// Stand-in for the maker's native MSF (system label) service behind MsfServiceProxy: the opened
// label instances and the CPUs, projects and lists added to them, kept in memory so that what is
// added reads back. Records are kept as the managed wrappers the proxy hands in.
using System.Collections.Generic;

namespace Mileria.GXW3.Platform.Native
{
    public class MsfService
    {
        public class Instance
        {
            public string WorkspacePath;
            public string ProjectName;
            public int AppType;
            public int NotifyStatus;
            public readonly Dictionary<uint, uint> Status = new Dictionary<uint, uint>();
            public readonly List<object> CPUs = new List<object>();
            public readonly List<object> Projects = new List<object>();
        }

        public static readonly MsfService Current = new MsfService();

        private readonly Dictionary<int, Instance> m_instances = new Dictionary<int, Instance>();
        private int m_nextId = 1;

        /// <summary>Opens a label instance; returns its ID.</summary>
        public int Open(string workspacePath, string projectName, int appType)
        {
            lock (m_instances)
            {
                int id = m_nextId++;
                m_instances[id] = new Instance { WorkspacePath = workspacePath, ProjectName = projectName, AppType = appType };
                return id;
            }
        }

        /// <summary>The open instance, or null.</summary>
        public Instance Find(int id)
        {
            lock (m_instances)
            {
                Instance inst;
                return m_instances.TryGetValue(id, out inst) ? inst : null;
            }
        }

        public bool Close(int id)
        {
            lock (m_instances) { return m_instances.Remove(id); }
        }

        /// <summary>Copies up to count records from start into target (all of them when count is 0,
        /// as the system label adapter asks); returns how many.</summary>
        public static int Read<T>(List<object> source, int start, int count, List<T> target)
        {
            if (count <= 0)
            {
                count = int.MaxValue;
            }
            int n = 0;
            for (int i = start; i < source.Count && n < count; i++, n++)
            {
                target.Add((T)source[i]);
            }
            return n;
        }
    }
}

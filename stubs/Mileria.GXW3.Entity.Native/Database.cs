// Stand-in for the maker's native project database: the element trees (roots such as "Project",
// "User", "SystemInfo" and their descendants) kept in process memory, with the values the
// managed layer stores on each element, the signals raised on change, and a plain file form so a
// root can be saved to a folder and loaded back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;

namespace Mileria.GXW3.Entity.Native
{
    /// <summary>One element of a tree.</summary>
    [Serializable]
    public class Node
    {
        public ulong Id;
        public string Name;
        public uint Type;
        public uint RootId;
        public uint NodeId;
        public ulong ParentId;
        public List<ulong> Children = new List<ulong>();
        public DateTime ModifiedDate = DateTime.Now;
        public uint Version;
        public string WorkAreaPath = "";
        public bool Compiled;
        public bool Unsaved;
        public Dictionary<string, object> Values = new Dictionary<string, object>();

        [NonSerialized]
        public IntPtr Native;
    }

    /// <summary>The callback a slot calls on an event: false vetoes an Updating/Deleting change.</summary>
    public delegate bool SlotCallback(ulong elementId, Events ev);

    public static unsafe class Database
    {
        static readonly object _sync = new object();
        static readonly Dictionary<ulong, Node> _nodes = new Dictionary<ulong, Node>();
        static readonly Dictionary<string, ulong> _roots = new Dictionary<string, ulong>();
        static readonly Dictionary<ulong, Slot> _slots = new Dictionary<ulong, Slot>();
        static ulong _nextId = 1;
        static ulong _nextSlot = 1;
        static string _currentRoot = "";
        static readonly Mutex _lock = new Mutex();

        class Slot
        {
            public Events Event;
            public uint Type;
            public ulong Element;
            public SlotCallback Callback;
        }

        public static string CurrentRoot
        {
            get { return _currentRoot; }
            set { _currentRoot = value ?? ""; }
        }

        /// <summary>The node whose native element block is at the given address, or null.</summary>
        public static Node Get(Framework.IElement* e)
        {
            return e == null ? null : Get(e->Id);
        }

        public static Node Get(ulong id)
        {
            lock (_sync)
            {
                Node n;
                _nodes.TryGetValue(id, out n);
                return n;
            }
        }

        /// <summary>The native element block of a node, made on first use.</summary>
        public static IntPtr NativeOf(Node n)
        {
            if (n.Native == IntPtr.Zero)
            {
                n.Native = Marshal.AllocHGlobal(sizeof(Framework.IElement));
                ((Framework.IElement*)n.Native)->Id = n.Id;
            }
            return n.Native;
        }

        public static Node CreateRoot(string name, string workArea)
        {
            lock (_sync)
            {
                ulong old;
                if (_roots.TryGetValue(name, out old))
                {
                    Remove(old);
                }
                var n = NewNode(name, 0, null);
                n.WorkAreaPath = workArea ?? "";
                n.RootId = (uint)(_roots.Count + 1);
                _roots[name] = n.Id;
                return n;
            }
        }

        public static Node FindRoot(string name)
        {
            lock (_sync)
            {
                ulong id;
                if (string.IsNullOrEmpty(name)) name = _currentRoot;
                return name != null && _roots.TryGetValue(name, out id) ? _nodes[id] : null;
            }
        }

        public static Node CreateElement(uint type, string name, Node parent)
        {
            Node n;
            lock (_sync)
            {
                n = NewNode(name, type, parent);
            }
            Raise(n, Events.Created);
            return n;
        }

        static Node NewNode(string name, uint type, Node parent)
        {
            var n = new Node { Id = _nextId++, Name = name ?? "", Type = type };
            if (parent != null)
            {
                n.ParentId = parent.Id;
                n.RootId = parent.RootId;
                n.NodeId = (uint)parent.Children.Count + 1;
                parent.Children.Add(n.Id);
                parent.Unsaved = true;
            }
            _nodes[n.Id] = n;
            return n;
        }

        /// <summary>Deletes an element and its descendants; false when a Deleting slot vetoes it.</summary>
        public static bool Delete(ulong id)
        {
            var n = Get(id);
            if (n == null || !Raise(n, Events.Deleting)) return false;
            lock (_sync)
            {
                Node p;
                if (_nodes.TryGetValue(n.ParentId, out p)) p.Children.Remove(id);
                Remove(id);
            }
            Raise(n, Events.Deleted);
            return true;
        }

        static void Remove(ulong id)
        {
            Node n;
            if (!_nodes.TryGetValue(id, out n)) return;
            foreach (var c in n.Children.ToArray()) Remove(c);
            _nodes.Remove(id);
            if (n.ParentId == 0) _roots.Remove(n.Name);
            if (n.Native != IntPtr.Zero) Marshal.FreeHGlobal(n.Native);
        }

        public static Node Parent(Node n)
        {
            return n == null ? null : Get(n.ParentId);
        }

        public static Node Root(Node n)
        {
            while (n != null && n.ParentId != 0) n = Get(n.ParentId);
            return n;
        }

        public static List<Node> Children(Node n)
        {
            lock (_sync)
            {
                return n.Children.Select(c => _nodes[c]).ToList();
            }
        }

        public static List<Node> Descendants(Node n)
        {
            var list = new List<Node>();
            foreach (var c in Children(n))
            {
                list.Add(c);
                list.AddRange(Descendants(c));
            }
            return list;
        }

        /// <summary>All elements of the named root (every root when none is named).</summary>
        public static List<Node> All(string rootName)
        {
            lock (_sync)
            {
                if (string.IsNullOrEmpty(rootName)) return _nodes.Values.Where(n => n.ParentId != 0).ToList();
            }
            var r = FindRoot(rootName);
            return r == null ? new List<Node>() : Descendants(r);
        }

        /// <summary>Stores a value on an element, raising Updating (which may veto) and Updated.</summary>
        public static bool SetValue(Node n, string key, object value)
        {
            lock (_sync)
            {
                // Writing the value a column already holds changes nothing, so nothing is signalled.
                object old;
                if (n.Values.TryGetValue(key, out old) && Equals(old, value)) return true;
            }
            if (!Raise(n, Events.Updating)) return false;
            lock (_sync)
            {
                n.Values[key] = value;
                n.ModifiedDate = DateTime.Now;
                var r = Root(n);
                if (r != null) r.Unsaved = true;
            }
            Raise(n, Events.Updated);
            return true;
        }

        public static object GetValue(Node n, string key)
        {
            lock (_sync)
            {
                object v;
                return n.Values.TryGetValue(key, out v) ? v : null;
            }
        }

        /// <summary>Registers a callback for an event on elements of a type (0: every type).</summary>
        public static ulong CreateSlot(Events ev, uint type, SlotCallback callback)
        {
            lock (_sync)
            {
                var id = _nextSlot++;
                _slots[id] = new Slot { Event = ev, Type = type, Callback = callback };
                return id;
            }
        }

        /// <summary>Binds a slot to one element; returns the slot id, 0 when there is no such slot.</summary>
        public static ulong Connect(ulong element, ulong slot)
        {
            lock (_sync)
            {
                Slot s;
                if (!_slots.TryGetValue(slot, out s)) return 0;
                s.Element = element;
                return slot;
            }
        }

        public static bool Disconnect(ulong slot)
        {
            lock (_sync)
            {
                return _slots.Remove(slot);
            }
        }

        /// <summary>Whether an element type derives from another; set by the managed layer, which knows the classes.</summary>
        public static Func<uint, uint, bool> Derives;

        // Each pair's answer, asked once: the managed lookup loads and scans assemblies, and every
        // change raised passes here.
        static readonly Dictionary<ulong, bool> _derived = new Dictionary<ulong, bool>();

        static bool IsDerived(uint type, uint baseType)
        {
            var derives = Derives;
            if (derives == null) return false;
            ulong key = ((ulong)type << 32) | baseType;
            bool d;
            lock (_derived)
            {
                if (_derived.TryGetValue(key, out d)) return d;
            }
            d = derives(type, baseType);
            lock (_derived)
            {
                _derived[key] = d;
            }
            return d;
        }

        static bool Raise(Node n, Events ev)
        {
            List<Slot> hit;
            lock (_sync)
            {
                // A slot connected to an element hears the element and every element below it.
                var path = new HashSet<ulong> { n.Id };
                Node a;
                for (ulong p = n.ParentId; p != 0 && path.Add(p) && _nodes.TryGetValue(p, out a); p = a.ParentId) { }
                hit = _slots.Values.Where(s => s.Event == ev
                    && (s.Element == 0 || path.Contains(s.Element))).ToList();
            }
            // Of the type it names or one derived from it (as the managed layer's classes derive).
            hit = hit.Where(s => s.Type == 0 || s.Type == n.Type || IsDerived(n.Type, s.Type)).ToList();
            bool ok = true;
            foreach (var s in hit)
            {
                if (s.Callback != null && !s.Callback(n.Id, ev)) ok = false;
            }
            return ok;
        }

        static readonly Dictionary<string, byte[]> _blobs = new Dictionary<string, byte[]>();

        /// <summary>Stores a blob of a table cell of a data connection.</summary>
        public static void PutBlob(int connection, string table, string column, long rowId, byte[] data)
        {
            lock (_sync) { _blobs[connection + "|" + table + "|" + column + "|" + rowId] = data; }
        }

        /// <summary>The blob of a table cell, or null when none was stored.</summary>
        public static byte[] GetBlob(int connection, string table, string column, long rowId)
        {
            lock (_sync)
            {
                byte[] b;
                return _blobs.TryGetValue(connection + "|" + table + "|" + column + "|" + rowId, out b) ? b : null;
            }
        }

        public static bool Lock() { return _lock.WaitOne(); }
        public static bool TryLock() { return _lock.WaitOne(0); }
        public static bool Unlock() { _lock.ReleaseMutex(); return true; }

        /// <summary>Writes a root and its descendants to a file.</summary>
        public static void Save(Node root, string path)
        {
            List<Node> all;
            lock (_sync)
            {
                all = new List<Node> { root };
            }
            all.AddRange(Descendants(root));
            // Values that cannot be written (screen state held as objects) stay in memory only.
            all = all.Select(n => new Node
            {
                Id = n.Id, Name = n.Name, Type = n.Type, RootId = n.RootId, NodeId = n.NodeId,
                ParentId = n.ParentId, Children = n.Children, ModifiedDate = n.ModifiedDate,
                Version = n.Version, WorkAreaPath = n.WorkAreaPath, Compiled = n.Compiled,
                Values = n.Values.Where(v => v.Value == null || v.Value.GetType().IsSerializable)
                    .ToDictionary(v => v.Key, v => v.Value),
            }).ToList();
            using (var fs = File.Create(path))
            {
                new BinaryFormatter().Serialize(fs, all);
            }
            root.Unsaved = false;
        }

        /// <summary>
        /// Reads a root written by Save in place of a root of that name. Its elements keep their
        /// saved ids (values such as the tree bridge's name elements by id) when this process has
        /// handed none of them out yet, as in a start that opens the file first; else new ids.
        /// </summary>
        public static Node Load(string path)
        {
            List<Node> all;
            using (var fs = File.OpenRead(path))
            {
                all = (List<Node>)new BinaryFormatter().Deserialize(fs);
            }
            lock (_sync)
            {
                var map = new Dictionary<ulong, ulong>();
                bool keep = all.Skip(1).All(n => n.Id > _nextId);
                var root = CreateRoot(all[0].Name, all[0].WorkAreaPath);
                map[all[0].Id] = root.Id;
                root.Values = all[0].Values;
                foreach (var n in all.Skip(1))
                {
                    if (keep) _nextId = n.Id;
                    var c = NewNode(n.Name, n.Type, _nodes[map[n.ParentId]]);
                    c.Values = n.Values;
                    c.Version = n.Version;
                    c.ModifiedDate = n.ModifiedDate;
                    map[n.Id] = c.Id;
                }
                if (keep) _nextId = all.Max(n => n.Id) + 1;
                root.Unsaved = false;
                return root;
            }
        }
    }
}

// The native half of this mixed assembly's classes (the C++/CLI bodies the decompiler did not
// keep): each member works on the in-memory project database of the Entity.Native stand-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Mileria.GXW3.AppEnvironment.Managed;
using Db = Mileria.GXW3.Entity.Native.Database;
using Node = Mileria.GXW3.Entity.Native.Node;

namespace Mileria.GXW3.Entity.Managed.Framework
{
    public partial class DataConnection
    {
        public DataConnection()
        {
            _holder = new Mileria.GXW3.Standard.DataConnectionHolder();
        }

        unsafe void Release()
        {
            Close();
            _provider = null;
        }
    }

    public partial class Element
    {
        unsafe Node Node => Db.Get(GetNativeElement());

        public ulong Id => Node?.Id ?? 0;
        public ulong TraceabilityId => Id;
        /// <summary>The element's name; the ladder editor (089) renames its statement tree items.</summary>
        public string Name
        {
            get { return Node?.Name ?? ""; }
            set { var n = Node; if (n != null) n.Name = value; }
        }
        public uint Type => Node?.Type ?? 0;
        public IElement Parent => EntityProvider.Wrap(Db.Parent(Node));
        public ulong ElemId => Id;
        public uint RootId => Node?.RootId ?? 0;
        public uint NodeId => Node?.NodeId ?? 0;
        public string RootName => Db.Root(Node)?.Name ?? "";

        public DateTime ModifiedDate
        {
            get { return Node?.ModifiedDate ?? DateTime.MinValue; }
            set { var n = Node; if (n != null) n.ModifiedDate = value; }
        }

        public uint Version
        {
            get { return Node?.Version ?? 0; }
            set { var n = Node; if (n != null) n.Version = value; }
        }

        public DateTime SelfModifiedDate
        {
            set { ModifiedDate = value; }
        }

        public virtual Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion => new Mileria.GXW3.AppEnvironment.Managed.Version();
        public virtual Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion => new Mileria.GXW3.AppEnvironment.Managed.Version();
        public virtual Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion => new Mileria.GXW3.AppEnvironment.Managed.Version();

        public virtual string ToStringAll()
        {
            return string.Format("{0} (Id={1}, Type=0x{2:x8}, Root={3})", Name, Id, Type, RootName);
        }

        public virtual unsafe ulong Connect(ISlot slot)
        {
            var s = (Mileria.GXW3.Entity.Native.Framework.ISlot*)slot.ReleaseNativeSlot();
            return s == null ? 0 : Db.Connect(Id, s->Id);
        }

        public virtual bool Disconnect(ulong slotId)
        {
            return Db.Disconnect(slotId);
        }

        public virtual IElement FindChild(string name)
        {
            var n = Node;
            return n == null ? null : EntityProvider.Wrap(Db.Children(n).FirstOrDefault(c => c.Name == name));
        }

        public virtual IElement FindFirstChild(uint type, bool derived) { return FindChildren(type, derived).FirstOrDefault(); }
        public virtual IElement[] FindChildren(uint type, bool derived) { return Select(Node == null ? null : Db.Children(Node), type, derived); }
        public virtual IElement FindFirstDescendant(uint type, bool derived) { return FindDescendants(type, derived).FirstOrDefault(); }
        public virtual IElement[] FindDescendants(uint type, bool derived) { return Select(Node == null ? null : Db.Descendants(Node), type, derived); }

        public virtual IElement FindChildWithoutLock(string name) { return FindChild(name); }
        public virtual IElement FindFirstChildWithoutLock(uint type, bool derived) { return FindFirstChild(type, derived); }
        public virtual IElement[] FindChildrenWithoutLock(uint type, bool derived) { return FindChildren(type, derived); }
        public virtual IElement FindFirstDescendantWithoutLock(uint type, bool derived) { return FindFirstDescendant(type, derived); }
        public virtual IElement[] FindDescendantsWithoutLock(uint type, bool derived) { return FindDescendants(type, derived); }

        static IElement[] Select(List<Node> nodes, uint type, bool derived)
        {
            if (nodes == null) return new IElement[0];
            return nodes.Where(n => n.Type == type || (derived && ElementServer.Instance.IsDerived(n.Type, type)))
                .Select(n => EntityProvider.Wrap(n)).Where(e => e != null).ToArray();
        }

        /// <summary>Stores a value under a key on this element (the element's own column).</summary>
        protected bool SetValue(string key, object value)
        {
            var n = Node;
            return n != null && Db.SetValue(n, key, value);
        }

        /// <summary>The value stored under a key, or the given default.</summary>
        protected T GetValue<T>(string key, T def)
        {
            var n = Node;
            object v = n == null ? null : Db.GetValue(n, key);
            return v is T ? (T)v : def;
        }
    }

    /// <summary>The top element of a tree ("Project", "User", "SystemInfo").</summary>
    public class Root : Element, IRoot
    {
        unsafe Node RootNode => Db.Get(GetNativeElement());

        public bool RootCompiledFlag
        {
            get { return RootNode?.Compiled ?? false; }
            set { var n = RootNode; if (n != null) n.Compiled = value; }
        }

        public string WorkAreaPath
        {
            get { return RootNode?.WorkAreaPath ?? ""; }
            set { var n = RootNode; if (n != null) n.WorkAreaPath = value ?? ""; }
        }

        public bool RootUnsavedFlag
        {
            get { return RootNode?.Unsaved ?? false; }
            set { var n = RootNode; if (n != null) n.Unsaved = value; }
        }
    }

    /// <summary>A creator of one element class, numbered in the order it was first loaded.</summary>
    public class CreatorCacheItem
    {
        public CreatorCacheItem(int index, Func<IElement> creator, int gen, bool used)
        {
            Index = index;
            Creator = creator;
            Gen = gen;
            Used = used;
        }

        public int Index { get; }
        public Func<IElement> Creator { get; }
        public int Gen { get; set; }
        public bool Used { get; set; }
    }

    /// <summary>The native callback block the server registers with the database.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct FrameworkCallbackAdapter
    {
        public int Registered;
    }

    /// <summary>The native signal handler: no state beyond its block.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 36)]
    public struct SignalHandlerAdaptee
    {
        public int Slots;
    }

    /// <summary>A native slot: the database slot id first, the managed callback at offset 28.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 36)]
    public struct SlotAdaptee
    {
        [FieldOffset(0)] public Mileria.GXW3.Entity.Native.Framework.ISlot Slot;
        [FieldOffset(28)] public CallbackHandle Callback;
    }

    public partial class ElementServer
    {
        readonly Dictionary<uint, string> _typeKeys = new Dictionary<uint, string>();
        /// <summary>Every class key a type value stands under (Types fields of one value).</summary>
        readonly Dictionary<uint, HashSet<string>> _sharedKeys = new Dictionary<uint, HashSet<string>>();

        ElementServer()
        {
            _lock = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
            _asmCache = new Dictionary<string, Assembly>();
            _creatorCache = new Dictionary<string, CreatorCacheItem>();
            _elemCache = new Dictionary<ulong, IElement>();
            _preloadCache = new Dictionary<string, IElement>();
            _eraseCallbacks = new Dictionary<string, Action<ulong>>();
            _notifyDetachList = new List<string>();
            _app = AppDomain.CurrentDomain.BaseDirectory;
            // A slot connected for a type hears the elements of the types derived from it.
            Db.Derives = IsDerived;
        }

        unsafe void Release()
        {
            _elemCache.Clear();
            _frameworkCallbackAdapter = null;
        }

        /// <summary>Reads the element list (one "key gen" a line) that Preload then works through.</summary>
        public bool PreparePreload(string path)
        {
            if (!File.Exists(path)) return false;
            _preloadSrc = new Queue<Tuple<string, int>>();
            foreach (var line in File.ReadAllLines(path))
            {
                var parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0) continue;
                int gen = 0;
                if (parts.Length > 1) int.TryParse(parts[1], out gen);
                _preloadSrc.Enqueue(Tuple.Create(parts[0], gen));
            }
            return true;
        }

        /// <summary>Writes the keys of the classes loaded so far, in load order, with their generation.</summary>
        public bool SavePreloadList(string path)
        {
            try
            {
                var dir = Path.GetDirectoryName(path);
                if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
                File.WriteAllLines(path, _creatorCache.OrderBy(p => p.Value.Index).Select(p => p.Key + " " + p.Value.Gen));
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }

        IElement _Create(string key, ulong id)
        {
            CreatorCacheItem creator;
            if (!_creatorCache.TryGetValue(key, out creator))
            {
                creator = new CreatorCacheItem(_creatorCache.Count, _CreateCreator(key), 0, true);
                _creatorCache.Add(key, creator);
            }
            if (creator.Creator == null) return null;
            creator.Used = true;
            var elem = creator.Creator();
            _elemCache[id] = elem;
            return elem;
        }

        /// <summary>The assembly of an entity module: one already loaded, else the dll beside the program.</summary>
        Assembly _LoadForm(string mod)
        {
            var name = "Mileria.GXW3.Entity.Managed." + mod + ("Base" == mod ? "Impl" : "");
            var asm = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == name);
            if (asm != null) return asm;
            try
            {
                return Assembly.Load(name);
            }
            catch (IOException)
            {
                var file = Path.Combine(_app, name + ".dll");
                // Without the module's assembly its classes are looked up in the framework's
                // own, which has none of them: the element is kept as a plain element (Wrap).
                return File.Exists(file) ? Assembly.LoadFrom(file) : typeof(ElementServer).Assembly;
            }
        }

        /// <summary>
        /// The class key of an element type: the name a Types struct gives the value, with the
        /// struct's namespace, as "Mileria:GXW3:Entity:Managed:Base:ProjectInfo:Project:Pou".
        /// </summary>
        public string KeyOf(uint type)
        {
            lock (_typeKeys)
            {
                string key;
                if (_typeKeys.TryGetValue(type, out key)) return key;
                foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
                {
                    if (!asm.GetName().Name.StartsWith("Mileria.GXW3.Entity.Managed.")) continue;
                    foreach (var t in SafeTypes(asm).Where(x => x.Name == "Types" && x.Namespace != null))
                    {
                        foreach (var f in t.GetFields(BindingFlags.Public | BindingFlags.Static).Where(x => x.FieldType == typeof(uint)))
                        {
                            var k = (t.Namespace + "." + f.Name).Replace('.', ':');
                            var v = (uint)f.GetValue(null);
                            // Two Types fields may share a value (SystemLabel and ParameterGenericIoInfo):
                            // the one whose class is loaded stands for it.
                            if (v != 0 && (!_typeKeys.ContainsKey(v) || (ClassOfKey(_typeKeys[v]) == null && ClassOfKey(k) != null))) _typeKeys[v] = k;
                            if (v != 0)
                            {
                                HashSet<string> keys;
                                if (!_sharedKeys.TryGetValue(v, out keys)) _sharedKeys[v] = keys = new HashSet<string>();
                                keys.Add(k);
                            }
                        }
                    }
                }
                _typeKeys.TryGetValue(type, out key);
                return key;
            }
        }

        /// <summary>
        /// The class key of an element of the type named name: where Types fields of several
        /// classes share the value (DeviceBufferMonitor and ParameterEthernetPort), the one named as
        /// the element is; otherwise KeyOf(type).
        /// </summary>
        public string KeyOf(uint type, string name)
        {
            var key = KeyOf(type);
            lock (_typeKeys)
            {
                HashSet<string> keys;
                if (!string.IsNullOrEmpty(name) && _sharedKeys.TryGetValue(type, out keys) && keys.Count > 1)
                {
                    var named = keys.FirstOrDefault(k => k.EndsWith(":" + name) && ClassOfKey(k) != null);
                    if (named != null) return named;
                }
            }
            return key;
        }

        static Type[] SafeTypes(Assembly asm)
        {
            try { return asm.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); }
        }

        /// <summary>The class that stands for an element type, or null when none is loaded.</summary>
        public Type ClassOf(uint type)
        {
            return ClassOfKey(KeyOf(type));
        }

        Type ClassOfKey(string key)
        {
            if (key == null) return null;
            var names = key.Split(new[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
            var asm = _LoadForm(names[4]);
            var typename = "Mileria.GXW3.Entity.Managed." + names[4] + ("Base" == names[4] ? "Impl" : "");
            for (var i = 5; i < names.Length; ++i) typename += "." + names[i];
            return asm?.GetType(typename);
        }

        /// <summary>True when the type is the base type or its class derives from the base type's class.</summary>
        public bool IsDerived(uint type, uint baseType)
        {
            if (type == baseType) return true;
            var t = ClassOf(type);
            var b = ClassOf(baseType);
            return t != null && b != null && b.IsAssignableFrom(t);
        }
    }
}

namespace Mileria.GXW3.Entity.Managed
{
    using Mileria.GXW3.Entity.Managed.Framework;

    public partial class EntityProvider
    {
        public unsafe EntityProvider()
        {
            _provider = (Mileria.GXW3.Entity.Native.EntityProvider*)global::Module1.@new(4u);
        }

        /// <summary>A provider for the named root; each query still names the root it reads.</summary>
        public EntityProvider(string rootName) : this()
        {
        }

        unsafe void Release()
        {
            if (_provider != null)
            {
                global::Module1.delete(_provider, 4u);
                _provider = null;
            }
        }

        /// <summary>The managed element of a database node (one per node, kept by the element server).</summary>
        internal static IElement Wrap(Node n)
        {
            if (n == null) return null;
            var server = Mileria.GXW3.Standard.Managed.Singleton<ElementServer>.Instance;
            var elem = server.TryGet(n.Id);
            if (elem != null) return elem;
            // A type with no class of its own is kept as a plain element.
            var key = n.ParentId == 0 && n.Type == 0 ? "Mileria:GXW3:Entity:Managed:Framework:Root"
                : server.KeyOf(n.Type, n.Name) ?? "Mileria:GXW3:Entity:Managed:Framework:Element";
            // So is a type whose class's assembly is not there.
            return server.Create(key, n.Id, Db.NativeOf(n))
                ?? server.Create("Mileria:GXW3:Entity:Managed:Framework:Element", n.Id, Db.NativeOf(n));
        }

        /// <summary>Creates a root named name; from names a file saved by SaveElement to load it from.</summary>
        public IRoot CreateRoot(string from, string workArea, string name, bool notify)
        {
            Node n;
            if (!string.IsNullOrEmpty(from) && File.Exists(from))
            {
                n = Db.Load(from);
                n.WorkAreaPath = workArea ?? "";
            }
            else
            {
                n = Db.CreateRoot(name, workArea);
            }
            return Wrap(n) as IRoot;
        }

        public IRoot FindRoot(string name)
        {
            return Wrap(Db.FindRoot(name)) as IRoot;
        }

        public void SetCurrentRoot(string name)
        {
            Db.CurrentRoot = name;
        }

        /// <summary>Adds a copy of the elements saved in the file "from" under target.</summary>
        public IElement CreateElements(string from, IElement target, string name, bool notify)
        {
            var src = Db.Load(from);
            var parent = Db.Get(target.Id);
            Node first = null;
            foreach (var c in Db.Children(src))
            {
                var copy = Copy(c, parent);
                if (first == null) first = copy;
            }
            Db.Delete(src.Id);
            if (first != null && !string.IsNullOrEmpty(name)) first.Name = name;
            return Wrap(first);
        }

        static Node Copy(Node src, Node parent)
        {
            var n = Db.CreateElement(src.Type, src.Name, parent);
            n.Values = new Dictionary<string, object>(src.Values);
            foreach (var c in Db.Children(src)) Copy(c, n);
            return n;
        }

        public IElement CreateElement(uint type, string name, IElement target, bool notify)
        {
            var parent = target == null ? null : Db.Get(target.Id);
            if (parent == null) return null;
            return Wrap(Db.CreateElement(type, name, parent));
        }

        public bool DeleteElement(ref IElement element)
        {
            if (element == null) return false;
            var id = element.Id;
            if (!Db.Delete(id)) return false;
            Mileria.GXW3.Standard.Managed.Singleton<ElementServer>.Instance.EraseElementCache(id);
            element = null;
            return true;
        }

        /// <summary>Writes an element and its descendants to a file.</summary>
        public bool SaveElement(string path, IElement element)
        {
            var n = element == null ? null : Db.Get(element.Id);
            if (n == null) return false;
            Db.Save(n, path);
            return true;
        }

        public IElement FindElement(ulong id, string rootName)
        {
            var n = Db.Get(id);
            if (n == null || (!string.IsNullOrEmpty(rootName) && Db.Root(n)?.Name != rootName)) return null;
            return Wrap(n);
        }

        public IElement[] FindElements(uint type, string rootName, bool derived)
        {
            var server = Mileria.GXW3.Standard.Managed.Singleton<ElementServer>.Instance;
            return Db.All(rootName).Where(n => n.Type == type || (derived && server.IsDerived(n.Type, type)))
                .Select(Wrap).Where(e => e != null).ToArray();
        }

        public IElement FindFirstElement(uint type, string rootName, bool derived)
        {
            return FindElements(type, rootName, derived).FirstOrDefault();
        }

        public bool IsDerived(uint type, uint baseType)
        {
            return Mileria.GXW3.Standard.Managed.Singleton<ElementServer>.Instance.IsDerived(type, baseType);
        }

        public ulong ToElementId(ulong traceabilityId)
        {
            return traceabilityId;
        }

        public ulong ToElementId(ulong traceabilityId, string rootName)
        {
            var e = FindElement(traceabilityId, rootName);
            return e == null ? 0 : e.Id;
        }

        /// <summary>The data connection of a database file, one store per file name.</summary>
        public unsafe DataConnection GetDataConnection(string name)
        {
            var c = new DataConnection();
            var p = (global::std.lv*)global::Module1.@new((uint)sizeof(global::std.lv));
            p->Handle = StringComparer.OrdinalIgnoreCase.GetHashCode(Path.GetFullPath(name));
            c.SetNativeDataConnection(p);
            c.SetFile(name);
            return c;
        }

        public DataConnection GetDataConnection(string name, string extension)
        {
            return GetDataConnection(Path.ChangeExtension(name, extension));
        }
    }

    public partial class SignalHandler
    {
        unsafe void Release()
        {
            if (_eventHandler != null)
            {
                global::Module1.delete(_eventHandler, 36u);
                _eventHandler = null;
            }
        }
    }
}

namespace Mileria.GXW3.Entity.Managed.Framework
{
    partial class Slot
    {
        unsafe void Release()
        {
            // A slot never handed to an element is dropped from the database here.
            if (_slot != null)
            {
                Db.Disconnect(_slot->Id);
                _slot = null;
            }
        }
    }

    /// <summary>A handle that keeps a managed callback reachable from a native block.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct CallbackHandle
    {
        public IntPtr Handle;
    }
}

namespace Mileria.GXW3.Standard
{
    /// <summary>The holder of a native data connection.</summary>
    public unsafe class DataConnectionHolder : IDisposable
    {
        global::std.lv* _p;

        public void Assign(global::std.lv* p)
        {
            _p = p;
        }

        public global::std.lv* Get()
        {
            return _p;
        }

        public void Dispose()
        {
            _p = null;
        }
    }
}

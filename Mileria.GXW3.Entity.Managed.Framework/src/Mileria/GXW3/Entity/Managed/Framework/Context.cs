/*
 * Wraps native framework objects in managed classes and coordinates their lifetime. Context,
 * DataConnection, EntityProvider, SignalHandler and Slot each hold a native pointer, or a holder
 * for one. Most of them follow the Dispose(true)/finalizer pattern, and several call
 * GC.KeepAlive(this) after native calls. Element keeps its native address as a ulong.
 * ElementServer is a singleton that caches assemblies, element creators and elements behind a
 * single ReaderWriterLockSlim. It also runs erase callbacks when a cached element is removed.
 * EntityProvider forwards its preload calls to that singleton, and SignalHandler maps managed
 * events onto native slots, which it returns wrapped in Slot.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Reflection;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
namespace Mileria.GXW3.Entity.Managed.Framework
{
    public partial class Context : System.IDisposable
    {
        //*** PROPERTY ***

        //******** ********

        //*** FIELD ***
        unsafe private Mileria.GXW3.Entity.Native.Framework.Context* _context;
        /// <summary>
        /// Objects passed to StoreObject stay reachable for as long as this Context is reachable,
        /// until ClearObjects empties the list.
        /// </summary>
        private readonly List<Object> _objects;

        //******** ********

        //*** METHOD ***
        public unsafe Context()
        {
            // The native context stays null until CreateNativeContext allocates it, so
            // GetNativeContext returns null before that call.
            _context = null;
            _objects = new List<Object>();
        }

        //--------

        protected virtual void Dispose(bool disposing)
        {
        }

        //--------

        unsafe void Release()
        {
            return;
        }

        //*Extension
        public void ClearObjects()
        {
            _objects.Clear();
        }

        /// <summary>
        /// Duplicates are allowed. Each call appends another reference, and ClearObjects drops all
        /// of them at once.
        /// </summary>
        public void StoreObject(Object o)
        {
            _objects.Add(o);
        }

        /// <summary>
        /// Returns null before CreateNativeContext and after ClearNativeContext.
        /// </summary>
        public unsafe Mileria.GXW3.Entity.Native.Framework.Context* GetNativeContext()
        {
            return _context;
        }

        public unsafe void CreateNativeContext()
        {
            // Asks Module1.@new for 5 bytes: an int at offset 0 and one byte at offset 4, both
            // zeroed below. If the allocation returns null, ctx stays null and so does _context.
            Mileria.GXW3.Entity.Native.Framework.Context* ret = (Mileria.GXW3.Entity.Native.Framework.Context*)global::Module1.@new(0x5u);
            Mileria.GXW3.Entity.Native.Framework.Context* ctx = null;
            bool nf = false;
            try
            {
                // nf becomes true only when the block finishes, so the finally frees the raw
                // allocation only if something in between threw.
                if (null != ret)
                {
                    *((int*)ret + 0x0) = 0;
                    *(sbyte*)((byte*)ret + 0x4) = 0;
                    ctx = ret;
                }
                nf = true;
            }
            finally
            {
                if (false == nf)
                {
                    global::Module1.delete((void*)ret, 0x5u);
                }
            }
            // Assigns a new pointer without freeing any earlier one, so calling ClearNativeContext
            // first is what releases a previous context.
            _context = ctx;
            // Keeps this object from being finalized until the native pointer has been stored.
            GC.KeepAlive(this);
        }

        public unsafe void ClearNativeContext()
        {
            // Frees the 5-byte block with the same size it was allocated with, then nulls the
            // field so GetNativeContext no longer returns the freed address.
            global::Module1.delete((void*)_context, 0x5u);
            _context = null;
            GC.KeepAlive(this);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

    }
}
namespace Mileria.GXW3.Entity.Managed.Framework
{
    public partial class DataConnection : System.IDisposable
    {
        //*** PROPERTY ***

        //******** ********

        //*** FIELD ***
        private readonly Mileria.GXW3.Standard.DataConnectionHolder _holder;
        unsafe private Mileria.GXW3.Entity.Native.EntityProvider* _provider;

        //******** ********

        //*** METHOD ***
        ~DataConnection()
        {
            Dispose(false);
        }

        /// <summary>
        /// When disposing explicitly, _holder is disposed in a finally, so it is released even if
        /// Release throws. The finalizer path calls only Release and does not touch the managed
        /// holder.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Release();
                }
                finally
                {
                    ((System.IDisposable)_holder).Dispose();
                }
            }
            else
            {
                Release();
            }
        }

        /// <summary>
        /// Converts the IntPtr to a std.lv pointer and then behaves exactly like the pointer
        /// overload below.
        /// </summary>
        unsafe public void SetNativeDataConnection(System.IntPtr ptr)
        {
            global::std.lv* connection = (global::std.lv*)ptr.ToPointer();
            _holder.Assign(connection);
        }

        unsafe public void SetNativeDataConnection(global::std.lv* connection)
        {
            _holder.Assign(connection);
        }

        /// <summary>
        /// Passes 4096 as the fifth argument to the five-argument ImportBlob.
        /// </summary>
        public bool ImportBlob(string table, string column, long rowId, string path)
        {
            return ImportBlob(table, column, rowId, path, 4096u);
        }

        /// <summary>
        /// Passes 4096 as the fifth argument to the five-argument ExportBlob.
        /// </summary>
        public bool ExportBlob(string table, string column, long rowId, string path)
        {
            return ExportBlob(table, column, rowId, path, 4096u);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        //******** ********
    }
}
namespace Mileria.GXW3.Entity.Managed.Framework
{
    public partial class Element : IElement, System.IDisposable
    {
        //*** PROPERTY ***

        //******** ********

        //*** FIELD ***
        protected ulong _element;
        //******** ********

        //*** METHOD ***
        public Element()
        {
            // Zero marks an element with no native object, and IsEmpty tests for exactly this
            // value.
            _element = 0;
        }

        //--------
        protected virtual void Dispose(bool disposing)
        {
        }

        //*Extension
        public virtual IElement[] FindChildren(uint type) { return FindChildren(type, true); }
        /// <summary>
        /// Each single-argument Find overload in this group, with or without lock, forwards to its
        /// two-argument form with true as the second argument.
        /// </summary>
        public virtual IElement[] FindChildrenWithoutLock(uint type) { return FindChildrenWithoutLock(type, true); }
        public virtual IElement[] FindDescendants(uint type) { return FindDescendants(type, true); }
        public virtual IElement[] FindDescendantsWithoutLock(uint type) { return FindDescendantsWithoutLock(type, true); }
        public virtual IElement FindFirstChild(uint type) { return FindFirstChild(type, true); }
        public virtual IElement FindFirstChildWithoutLock(uint type) { return FindFirstChildWithoutLock(type, true); }
        public virtual IElement FindFirstDescendant(uint type) { return FindFirstDescendant(type, true); }
        public virtual IElement FindFirstDescendantWithoutLock(uint type) { return FindFirstDescendantWithoutLock(type, true); }

        /// <summary>
        /// Two Elements are equal only when both wrap the same native address. Null or a
        /// non-Element object gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool result;
            {
                Mileria.GXW3.Entity.Managed.Framework.Element right = obj as Mileria.GXW3.Entity.Managed.Framework.Element;
                unsafe
                {
                    result = ((null != right) && (this._element == right._element));
                }
            }
            return result;
        }

        /// <summary>
        /// Folds the 64-bit Id into an int by XORing its high half into the low half. For example,
        /// Id 0x100000002 gives 0x100000003, and the cast keeps 3.
        /// </summary>
        public override int GetHashCode()
        {
            return (int)(this.Id ^ (this.Id >> 32));
        }

        public virtual bool IsEmpty()
        {
            unsafe
            {
                return (this._element == 0);
            }
        }

        /// <summary>
        /// Stores the pointer's bits as a ulong, so GetNativeElement can cast them straight back to
        /// a native IElement pointer.
        /// </summary>
        public virtual void SetNativeElement(IntPtr e)
        {
            unsafe
            {
                this._element = (ulong)e.ToInt64();
            }
        }

        unsafe public Mileria.GXW3.Entity.Native.Framework.IElement* GetNativeElement()
        {
            return (Mileria.GXW3.Entity.Native.Framework.IElement*)_element;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        //******** ********
    }
}
namespace Mileria.GXW3.Entity.Managed.Framework
{
    public partial class ElementServer : Mileria.GXW3.Standard.Managed.Singleton<ElementServer>, System.IDisposable
    {
        //*** PROPERTY ***

        //******** ********

        //*** FIELD ***
        private ReaderWriterLockSlim _lock;

        /// <summary>
        /// Loaded assemblies, keyed by the module segment of an element key, so each module is
        /// loaded once.
        /// </summary>
        private Dictionary<string, Assembly> _asmCache;
        /// <summary>
        /// Creator entries, keyed by the full colon-separated element key. Preload fills this
        /// dictionary.
        /// </summary>
        private Dictionary<string, CreatorCacheItem> _creatorCache;
        /// <summary>
        /// Wrapped elements keyed by native id. TryGet reads it and EraseElementCache removes
        /// entries from it.
        /// </summary>
        private Dictionary<ulong, IElement> _elemCache;
        /// <summary>
        /// Elements built during Preload, keyed like the creator cache.
        /// </summary>
        private Dictionary<string, IElement> _preloadCache;
        private string _app;
        unsafe private FrameworkCallbackAdapter* _frameworkCallbackAdapter;
        /// <summary>
        /// Pairs of element key and generation value that Preload consumes one at a time.
        /// </summary>
        private Queue<Tuple<string, int>> _preloadSrc;

        //--GXW3-1156 Fix 002 : defined Callback list and Notify List
        private Dictionary<string, Action<ulong>> _eraseCallbacks;
        /// <summary>
        /// Keys queued by NotifyDetachEraseCallback. They are removed from _eraseCallbacks only
        /// inside EraseElementCache, after the callbacks have run.
        /// </summary>
        private List<string> _notifyDetachList;
        //--------

        //******** ********

        //*** METHOD ***
        ~ElementServer()
        {
            Dispose(false);
        }

        /// <summary>
        /// Both explicit disposal and finalization go through Release.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            Release();
        }

        //--------

        public IElement TryGet(ulong id)
        {
            // Takes a read lock, so lookups can run at the same time. Returns null when the id is
            // not cached.
            IElement elem = null;
            {
                _lock.EnterReadLock();
                try
                {
                    _elemCache.TryGetValue(id, out elem);
                }
                finally
                {
                    _lock.ExitReadLock();
                }
            }
            return elem;
        }

        /// <summary>
        /// Holds the write lock across both the lookup and the creation, so two callers with the
        /// same id cannot both reach _Create at once. The pointer is attached only when _Create
        /// returns a non-null element.
        /// </summary>
        public IElement Create(string key, ulong id, System.IntPtr ptr)
        {
            IElement elem = null;
            _lock.EnterWriteLock();
            try
            {
                _elemCache.TryGetValue(id, out elem);
                if (null == elem)
                {
                    elem = _Create(key, id);
                    if (null != elem)
                    {
                        elem.SetNativeElement(ptr);
                    }
                }
            }
            finally
            {
                _lock.ExitWriteLock();
            }
            return elem;
        }

        /// <summary>
        /// Id 0 is ignored.
        /// </summary>
        public void EraseElementCache(ulong id)
        {
            if (0 != id)
            {
                // The upgradeable read lock allows the containment check alongside ordinary
                // readers, and upgrades to a write lock only when the id is actually cached.
                _lock.EnterUpgradeableReadLock();
                try
                {
                    if (_elemCache.ContainsKey(id))
                    {
                        _lock.EnterWriteLock();
                        try
                        {
                            // Each erase callback receives the id while the element is still in
                            // the cache, under the write lock.
                            foreach (var item in _eraseCallbacks.Values)
                            {
                                item(id);
                            }
                            // Removals are deferred to this point because removing from
                            // _eraseCallbacks while enumerating its Values would throw.
                            foreach (var item in _notifyDetachList)
                            {
                                _eraseCallbacks.Remove(item);
                            }
                            _notifyDetachList.Clear();

                            _elemCache.Remove(id);
                        }
                        finally
                        {
                            _lock.ExitWriteLock();
                        }
                    }
                }
                finally
                {
                    _lock.ExitUpgradeableReadLock();
                }
            }
        }

        /// <summary>
        /// Processes one queued entry per call and returns whether more remain. Callers loop until
        /// it returns false. An empty or null queue returns false straight away.
        /// </summary>
        public bool Preload()
        {
            bool more;
            if (null != _preloadSrc && 0 != _preloadSrc.Count)
            {
                var item = _preloadSrc.Dequeue();
                more = (0 != _preloadSrc.Count);
                CreatorCacheItem creator = null;
                var key = item.Item1;
                var gen = item.Item2;

                _lock.EnterUpgradeableReadLock();
                try
                {
                    // For a key that is already known, only the generation is updated. No element
                    // is created, and the result is the remaining-items flag.
                    if (_creatorCache.TryGetValue(key, out creator))
                    {
                        creator.Gen = gen;
                        return more;
                    }
                    else
                    {
                        _lock.EnterWriteLock();
                        try
                        {
                            var c = _CreateCreator(key);
                            // The creator's index is the cache count before insertion, so the
                            // first key preloaded gets 0 and the next new key gets 1.
                            creator = new CreatorCacheItem(_creatorCache.Count, c, gen, false);
                            _creatorCache.Add(key, creator);

                            // A null creator is still cached, which marks the key as handled, but
                            // no element is added to _preloadCache.
                            if (null != creator.Creator)
                            {
                                var elem = creator.Creator();

                                _preloadCache.Add(key, elem);
                            }
                        }
                        finally
                        {
                            _lock.ExitWriteLock();
                        }
                    }
                }
                finally
                {
                    _lock.ExitUpgradeableReadLock();
                }
                return more;
            }
            return false;
        }

        /// <summary>
        /// Dictionary.Add throws if the key is already attached.
        /// </summary>
        public void AttachEraseCallback(string key, Action<ulong> callback)
        {
            _lock.EnterWriteLock();
            try
            {
                _eraseCallbacks.Add(key, callback);
            }
            finally
            {
                _lock.ExitWriteLock();
            }
        }

        /// <summary>
        /// Removing a key that is not attached does nothing.
        /// </summary>
        public void DetachEraseCallback(string key)
        {
            _lock.EnterWriteLock();
            try
            {
                _eraseCallbacks.Remove(key);
            }
            finally
            {
                _lock.ExitWriteLock();
            }
        }

        /// <summary>
        /// Adds to the list without taking the lock, for use from inside an erase callback. The key
        /// is removed at the next EraseElementCache call that finds its id in the cache.
        /// </summary>
        public void NotifyDetachEraseCallback(string key)
        {
            _notifyDetachList.Add(key);
        }

        System.Func<IElement> _CreateCreator(string key)
        {
            Assembly asm = null;
            // RemoveEmptyEntries drops empty segments, so "a::b" counts as two segments. A key
            // needs at least five segments, or names[4] throws.
            var names = key.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
            var mod = names[4];

            asm = null;
            // The assembly is loaded through _LoadForm only on first use of a module. Later keys
            // in the same module reuse it.
            if (!_asmCache.TryGetValue(mod, out asm))
            {
                asm = _LoadForm(mod);
                _asmCache.Add(mod, asm);
            }
            // Segments after the module are appended with dots. For example,
            // "a:b:c:d:Geo:Pipe:Bend" gives "Mileria.GXW3.Entity.Managed.Geo.Pipe.Bend".
            var typename = "Mileria.GXW3.Entity.Managed." + mod;

            // When the module segment is "Base", the type name becomes "BaseImpl", so the key
            // "x:x:x:x:Base:Root" resolves to "Mileria.GXW3.Entity.Managed.BaseImpl.Root".
            if ("Base" == mod) typename += "Impl";  // Base の場合入替え
            for (var i = 5; i < names.Length; ++i) typename += "." + names[i];

            // Returns whatever delegate InstanceCreator gives for the built type name. Preload
            // stores it even when it is null.
            var creator = Mileria.GXW3.Standard.Managed.InstanceCreator.GetCreator<IElement>(asm, typename);
            return creator;
        }

        public sealed override void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        //*Extension
    }
}
namespace Mileria.GXW3.Entity.Managed
{
    public partial class EntityProvider : System.IDisposable
    {
        //*** PROPERTY ***

        //******** ********

        //*** FIELD ***
        unsafe private Mileria.GXW3.Entity.Native.EntityProvider* _provider;

        //******** ********

        //*** METHOD ***
        ~EntityProvider()
        {
            Dispose(false);
        }

        /// <summary>
        /// Explicit disposal and finalization both call Release.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            Release();
        }

        /// <summary>
        /// The short overloads that follow fill defaults before forwarding: false for the trailing
        /// flag, and an empty string where a root name or second string is omitted.
        /// </summary>
        public Mileria.GXW3.Entity.Managed.Framework.IRoot CreateRoot(string from, string workArea, string name)
        {
            return CreateRoot(from, workArea, name, false);
        }

        public Mileria.GXW3.Entity.Managed.Framework.IElement CreateElements(string from, Mileria.GXW3.Entity.Managed.Framework.IElement target, string name)
        {
            return CreateElements(from, target, name, false);
        }

        public Mileria.GXW3.Entity.Managed.Framework.IElement CreateElement(uint type, string name, Mileria.GXW3.Entity.Managed.Framework.IElement target)
        {
            return CreateElement(type, name, target, false);
        }

        public Mileria.GXW3.Entity.Managed.Framework.IElement FindElement(System.UInt64 id)
        {
            return FindElement(id, "");
        }

        public Mileria.GXW3.Entity.Managed.Framework.IElement[] FindElements(uint type, string rootName)
        {
            return FindElements(type, rootName, false);
        }

        public Mileria.GXW3.Entity.Managed.Framework.IElement[] FindElements(uint type)
        {
            string str = "";
            return FindElements(type, str, false);
        }

        public Mileria.GXW3.Entity.Managed.Framework.IElement FindFirstElement(uint type, string rootName)
        {
            return FindFirstElement(type, rootName, false);
        }

        public Mileria.GXW3.Entity.Managed.Framework.IElement FindFirstElement(uint type)
        {
            string str = "";
            return FindFirstElement(type, str, false);
        }

        unsafe public ulong ToTraceabilityId(UInt64 id)
        {
            ulong retVal;
            unsafe
            {
                // The native provider pointer is passed to Module1.brb as an EntityProviderImpl
                // pointer, and its result is returned unchanged.
                retVal = global::Module1.brb((Mileria.GXW3.Entity.Native.EntityProviderImpl*)_provider, id);
            }
            // Keeps this object, and so its native provider, from being finalized while the native
            // call is still using it.
            GC.KeepAlive(this);
            return retVal;
        }

        /// <summary>
        /// Returns true only when Module1.bru returns 0.
        /// </summary>
        public System.Boolean Lock()
        {
            bool retVal;
            unsafe
            {
                retVal = (0 == global::Module1.bru());
            }
            GC.KeepAlive(this);
            return retVal;
        }

        /// <summary>
        /// Returns true only when Module1.brt returns 0.
        /// </summary>
        public System.Boolean TryLock()
        {
            bool retVal;
            unsafe
            {
                retVal = (0 == global::Module1.brt());
            }
            GC.KeepAlive(this);
            return retVal;
        }

        /// <summary>
        /// Returns true only when Module1.brs returns 0.
        /// </summary>
        public System.Boolean Unlock()
        {
            bool retVal;
            unsafe
            {
                retVal = (0 == global::Module1.brs());
            }
            GC.KeepAlive(this);
            return retVal;
        }

        /// <summary>
        /// PreparePreload, Preload and SavePreloadList all forward to the ElementServer singleton,
        /// so preload state is shared across every EntityProvider.
        /// </summary>
        public System.Boolean PreparePreload(string path)
        {
            return Mileria.GXW3.Standard.Managed.Singleton<Mileria.GXW3.Entity.Managed.Framework.ElementServer>.Instance.PreparePreload(path);
        }

        public bool Preload()
        {
            return Mileria.GXW3.Standard.Managed.Singleton<Mileria.GXW3.Entity.Managed.Framework.ElementServer>.Instance.Preload();
        }

        public System.Boolean SavePreloadList(string path)
        {
            return Mileria.GXW3.Standard.Managed.Singleton<Mileria.GXW3.Entity.Managed.Framework.ElementServer>.Instance.SavePreloadList(path);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        //******** ********
    }
}
namespace Mileria.GXW3.Entity.Managed
{
    /// <summary>
    /// Marks the inherited indexer as the default member, so string values are read and written by
    /// key.
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    public class SignalArgs : System.Collections.Generic.Dictionary<string, string>, System.IDisposable
    {
        //*** PROPERTY ***

        //******** ********

        //*** FIELD ***

        //******** ********

        //*** METHOD ***
        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        //******** ********
    }
}
namespace Mileria.GXW3.Entity.Managed
{
    public partial class SignalHandler : System.IDisposable
    {
        //*** PROPERTY ***

        //******** ********

        //*** FIELD ***
        unsafe private Mileria.GXW3.Entity.Managed.Framework.SignalHandlerAdaptee* _eventHandler;
        //******** ********

        //*** METHOD ***
        unsafe public SignalHandler()
        {
            _eventHandler = null;
            // Asks Module1.@new for 36 bytes and passes them to Module1.bum only when the
            // allocation is non-null. Otherwise _eventHandler stays null.
            Mileria.GXW3.Entity.Managed.Framework.SignalHandlerAdaptee* p = (Mileria.GXW3.Entity.Managed.Framework.SignalHandlerAdaptee*)global::Module1.@new(36u);
            Mileria.GXW3.Entity.Managed.Framework.SignalHandlerAdaptee* handler = null;
            bool constructed = false;
            try
            {
                if (null != p)
                {
                    handler = global::Module1.bum(p);
                }
                constructed = true;
            }
            finally
            {
                // constructed is still false only if bum threw, and then the raw 36 bytes are
                // returned with the same size.
                if (false == constructed)
                {
                    global::Module1.delete((void*)p, 36u);
                }
            }
            _eventHandler = handler;
            GC.KeepAlive(this);
        }

        ~SignalHandler()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool bDeleting)
        {
            Release();
        }

        /// <summary>
        /// Registers a native slot for the given event and type on this handler and attaches
        /// callBack to it. The result is wrapped in a Slot.
        /// </summary>
        public unsafe Mileria.GXW3.Entity.Managed.Framework.ISlot CreateSlot(Mileria.GXW3.Entity.Managed.Framework.CallBack callBack, Events ev, uint type)
        {
            Mileria.GXW3.Entity.Managed.Framework.SlotAdaptee* s;
            Mileria.GXW3.Entity.Native.Events nevt;
            switch (ev)
            {
                case Events.Created:
                {
                    nevt = Mileria.GXW3.Entity.Native.Events.Created;
                    break;
                }
                case Events.Updating:
                {
                    nevt = Mileria.GXW3.Entity.Native.Events.Updating;
                    break;
                }
                case Events.Updated:
                {
                    nevt = Mileria.GXW3.Entity.Native.Events.Updated;
                    break;
                }
                case Events.Deleting:
                {
                    nevt = Mileria.GXW3.Entity.Native.Events.Deleting;
                    break;
                }
                // Deleted, and any value not listed above, maps to the native Deleted event.
                default:
                {
                    nevt = Mileria.GXW3.Entity.Native.Events.Deleted;
                    break;
                }
            }
            s = global::Module1.buo(_eventHandler, nevt, type);
            // Module1.bvj is given the address 28 bytes into the native slot together with the
            // managed callback.
            global::Module1.bvj((CallbackHandle*)((byte*)s + 28), callBack);
            GC.KeepAlive(this);
            // The Slot takes the native pointer as it is. Release or ReleaseNativeSlot then
            // decides what happens to it.
            return new Mileria.GXW3.Entity.Managed.Framework.Slot((Mileria.GXW3.Entity.Native.Framework.ISlot*)s);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        //******** ********
    }
}
namespace Mileria.GXW3.Entity.Managed.Framework
{
    partial class Slot : ISlot, System.IDisposable
    {
        //*** PROPERTY ***

        //******** ********

        //*** FIELD ***
        unsafe private Mileria.GXW3.Entity.Native.Framework.ISlot* _slot;

        //******** ********

        //*** METHOD ***
        ~Slot()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool bDeleting)
        {
            Release();
        }

        /// <summary>
        /// Stores the pointer without copying or validating it. A null pointer is accepted.
        /// </summary>
        unsafe public Slot(Mileria.GXW3.Entity.Native.Framework.ISlot* slot)
        {
            unsafe
            {
                _slot = slot;
            }
        }

        /// <summary>
        /// Hands the native pointer to the caller and leaves this Slot holding null. A second call
        /// returns IntPtr.Zero.
        /// </summary>
        unsafe virtual public IntPtr ReleaseNativeSlot()
        {
            Mileria.GXW3.Entity.Native.Framework.ISlot* p;
            IntPtr retVal;
            unsafe
            {
                p = _slot;
                _slot = null;
            }
            unsafe
            {
                retVal = (IntPtr)p;
            }
            return retVal;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        //******** ********
    }
}

// The native functions of this mixed assembly that its managed classes call (memory, the
// provider lock, signal slots), working on the in-memory database of the Entity.Native stand-in.
using System;
using System.Runtime.InteropServices;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Db = Mileria.GXW3.Entity.Native.Database;

internal partial class Module1
{
    /// <summary>operator new.</summary>
    internal static unsafe void* @new(uint size)
    {
        return CppRuntime.CppHeap.New(size);
    }

    /// <summary>operator delete (sized).</summary>
    internal static unsafe void delete(void* p, uint size)
    {
        CppRuntime.CppHeap.Delete(p, size);
    }

    /// <summary>The traceability id of an element id: the database keeps one id for both.</summary>
    internal static unsafe ulong brb(Mileria.GXW3.Entity.Native.EntityProviderImpl* provider, ulong id)
    {
        return Db.Get(id) == null ? 0 : id;
    }

    /// <summary>Locks the database; 0 on success.</summary>
    internal static int bru()
    {
        return Db.Lock() ? 0 : 1;
    }

    /// <summary>Tries to lock the database; 0 on success.</summary>
    internal static int brt()
    {
        return Db.TryLock() ? 0 : 1;
    }

    /// <summary>Unlocks the database; 0 on success.</summary>
    internal static int brs()
    {
        return Db.Unlock() ? 0 : 1;
    }

    /// <summary>Constructs a signal handler in the given block.</summary>
    internal static unsafe SignalHandlerAdaptee* bum(SignalHandlerAdaptee* p)
    {
        p->Slots = 0;
        return p;
    }

    /// <summary>
    /// Creates a slot for an event on elements of a type. The database calls back through the
    /// managed callback later stored at the slot's offset 28 (see bvj).
    /// </summary>
    internal static unsafe SlotAdaptee* buo(SignalHandlerAdaptee* handler, Mileria.GXW3.Entity.Native.Events ev, uint type)
    {
        var s = (SlotAdaptee*)@new((uint)sizeof(SlotAdaptee));
        var at = (IntPtr)s;
        s->Slot.Id = Db.CreateSlot(ev, type, (id, e) =>
        {
            var h = ((SlotAdaptee*)at)->Callback.Handle;
            var cb = h == IntPtr.Zero ? null : GCHandle.FromIntPtr(h).Target as CallBack;
            if (cb == null) return true;
            using (var provider = new EntityProvider())
            using (var args = new SignalArgs())
            {
                args["Event"] = e.ToString();
                return cb(provider.FindElement(id), args);
            }
        });
        handler->Slots++;
        return s;
    }

    /// <summary>Stores the managed callback of a slot.</summary>
    internal static unsafe void bvj(CallbackHandle* at, CallBack callBack)
    {
        at->Handle = GCHandle.ToIntPtr(GCHandle.Alloc(callBack));
    }
}

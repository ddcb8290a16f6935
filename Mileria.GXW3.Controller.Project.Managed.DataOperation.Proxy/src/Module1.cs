/*
 * Helpers that let managed code read and build native container layouts in unmanaged memory
 * through raw pointers, plus GCHandle bridging so native structures can hold managed objects.
 * Vectors are three 32-bit address words (first element, one past the last element, end of
 * storage); sizes and element addresses come from those words and a fixed element stride (200, 34,
 * 60, 28, 8 or 1 bytes). Lists are circular and doubly linked, with a sentinel node whose next
 * word is at offset 0 and previous word at offset 4; values start at node offset 8. Growth,
 * copying and teardown go to the external helpers named at each call, and the methods here only
 * set up or read the words around those calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Security;
using System.Threading;

#pragma warning disable CS8981
#pragma warning disable CS0109
#pragma warning disable SA1313
#pragma warning disable SA1306
#pragma warning disable SA1302

internal partial class Module1
{
    /// <summary>
    /// Keeps the lock's address in the guard's first word so ScopedLockDestruct can find it again.
    /// The lock's own first word must hold a live GCHandle made by AllocateHandle. Every construct
    /// must be paired with exactly one destruct on the same guard, or the monitor stays held by
    /// this thread.
    /// </summary>
    internal static unsafe Mileria.GXW3.Standard.MonitorLock.ScopedLock* ScopedLockConstruct(Mileria.GXW3.Standard.MonitorLock.ScopedLock* self, Mileria.GXW3.Standard.MonitorLock* _lock)
    {
        *(int*)self = (int)_lock;
        Monitor.Enter(HandleToObject((bhw*)_lock));
        return self;
    }
    internal static unsafe void ScopedLockDestruct(Mileria.GXW3.Standard.MonitorLock.ScopedLock* self)
    {
        // Reads back the lock address stored by ScopedLockConstruct, then resolves that lock's
        // handle to reach the same object that was entered.
        Monitor.Exit(HandleToObject((bhw*)*(int*)self));
    }

    /// <summary>
    /// Copies exactly _count UTF-16 units with no terminator scan, so embedded zero characters are
    /// kept. A count above int.MaxValue, such as 0x80000000, would turn negative in the int cast,
    /// so it is rejected before the string constructor sees it.
    /// </summary>
    internal static unsafe string MarshalString(char* _src, uint _count)
    {
        if (_count > 2147483647u)
        {
            throw new System.ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
        }
        return new string(_src, 0, (int)_count);
    }

    /// <summary>
    /// The string object keeps up to 8 characters inline in its first 16 bytes, with the length at
    /// offset 16 and the capacity at offset 20. When the capacity is 8 or more, the first word
    /// holds the address of a separate buffer instead. For example, capacity 7 reads the text in
    /// place, while capacity 15 follows the pointer.
    /// </summary>
    internal static unsafe string MarshalWString(std.ij* _from_obj)
    {
        char* text;
        uint length = (uint)(*(int*)((nint)_from_obj + 16));
        text = (char*)_from_obj;
        int isExternal;
        // The threshold of 8 is the point where the inline buffer stops being used; the inline
        // branch never reads the first word as an address.
        if (8u > (uint)(*(int*)((nint)_from_obj + 20)))
        {
            isExternal = 0;
        }
        else
        {
            isExternal = 1;
        }
        if ((byte)isExternal != 0)
        {
            text = (char*)*(int*)_from_obj;
        }
        // Same bound as MarshalString, checked after the buffer choice so a bad length is reported
        // no matter where the text lives.
        if (length > 2147483647u)
        {
            throw new System.ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
        }
        return new string(text, 0, (int)length);
    }

    /// <summary>
    /// A default iterator holds a null address; it must be given a real position before it is
    /// dereferenced.
    /// </summary>
    internal static unsafe std.bhd* UInt64IteratorConstruct(std.bhd* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe std.bhe* GenerateFbIteratorConstruct(std.bhe* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// No bounds check: the element address is first plus _Pos times 200. For example, _Pos 2 with
    /// first at 0x1000 gives 0x1190. Callers must keep _Pos below SimpleItemVectorSize.
    /// </summary>
    internal static unsafe Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_SIMPLE_ITEM* SimpleItemVectorAt(std.bhf* self, uint _Pos)
    {
        return (Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_SIMPLE_ITEM*)((int)(_Pos * 200u) + *(int*)self);
    }

    internal static unsafe uint SimpleItemVectorSize(std.bhf* self)
    {
        // The size is the byte span between the first and last words divided by the stride. For
        // example, 0x1000 and 0x1190 differ by 400 bytes, which is 2 items.
        return (uint)((*(int*)((nint)self + 4) - *(int*)self) / 200);
    }

    internal static unsafe void SimpleItemVectorDestruct(std.bhf* self)
    {
        hlc(self);
    }

    /// <summary>
    /// All three words set to zero is the empty state; the size is then 0, and the destruct helper
    /// receives an empty vector.
    /// </summary>
    internal static unsafe std.bhf* SimpleItemVectorConstruct(std.bhf* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// The element stride here is 34 bytes, so _Pos 3 lands 102 bytes past the first element. As
    /// with the other At helpers, nothing checks the index.
    /// </summary>
    internal static unsafe Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_GROUP* GroupVectorAt(std.bhg* self, uint _Pos)
    {
        return (Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_GROUP*)((int)(_Pos * 34u) + *(int*)self);
    }

    internal static unsafe uint GroupVectorSize(std.bhg* self)
    {
        return (uint)((*(int*)((nint)self + 4) - *(int*)self) / 34);
    }

    internal static unsafe void GroupVectorDestruct(std.bhg* self)
    {
        hld(self);
    }

    internal static unsafe std.bhg* GroupVectorConstruct(std.bhg* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe Mileria.GXW3.Controller.Project.Native.DataOperation.ST_GENERATEFB* GenerateFbIteratorDeref(std.bhe* self)
    {
        return (Mileria.GXW3.Controller.Project.Native.DataOperation.ST_GENERATEFB*)*(int*)self;
    }

    internal static unsafe std.bgr* GenerateFbConstIteratorConstruct(std.bgr* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// The element stride is 60 bytes, and must match the +60 steps in
    /// GenerateFbVectorEmplaceBackUnused and GenerateFbUninitializedCopy.
    /// </summary>
    internal static unsafe uint GenerateFbVectorSize(std.bhh* self)
    {
        return (uint)((*(int*)((nint)self + 4) - *(int*)self) / 60);
    }

    internal static unsafe std.bhe* GenerateFbVectorBegin(std.bhh* self, std.bhe* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    internal static unsafe void GenerateFbVectorPushBack(std.bhh* self, Mileria.GXW3.Controller.Project.Native.DataOperation.ST_GENERATEFB* _Val)
    {
        GenerateFbVectorEmplaceBack(self, _Val);
    }

    /// <summary>
    /// The fast path applies only while the last word differs from the end-of-storage word at
    /// offset 8. For example, with first 0x2000, last 0x2078 (2 items) and end 0x20B4 (3 slots),
    /// the value is built at 0x2078. Once last equals end, hpw receives the insert position and
    /// handles the full case.
    /// </summary>
    internal static unsafe Mileria.GXW3.Controller.Project.Native.DataOperation.ST_GENERATEFB* GenerateFbVectorEmplaceBack(std.bhh* self, Mileria.GXW3.Controller.Project.Native.DataOperation.ST_GENERATEFB* _Val)
    {
        uint last = (uint)(*(int*)((nint)self + 4));
        if ((int)last != *(int*)((nint)self + 8))
        {
            return GenerateFbVectorEmplaceBackUnused(self, _Val);
        }
        int position = (int)last;
        return hpw(self, position, _Val);
    }

    /// <summary>
    /// The caller must have checked that spare capacity exists. The value is constructed at the
    /// current last address by hhm, and only then is last moved forward by one 60-byte element. The
    /// returned pointer is the slot that was filled, not the new last.
    /// </summary>
    internal static unsafe Mileria.GXW3.Controller.Project.Native.DataOperation.ST_GENERATEFB* GenerateFbVectorEmplaceBackUnused(std.bhh* self, Mileria.GXW3.Controller.Project.Native.DataOperation.ST_GENERATEFB* _Val)
    {
        hhm(*(int*)((nint)self + 4), _Val);
        int last = *(int*)((nint)self + 4);
        int inserted = last;
        *(int*)((nint)self + 4) = last + 60;
        return (Mileria.GXW3.Controller.Project.Native.DataOperation.ST_GENERATEFB*)inserted;
    }

    internal static unsafe void GenerateFbVectorDestruct(std.bhh* self)
    {
        hlh(self);
    }

    internal static unsafe std.bhh* GenerateFbVectorConstruct(std.bhh* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// The step is one byte because elements are bytes; the const byte iterator uses the same step.
    /// </summary>
    internal static unsafe std.bhi* ByteIteratorIncrement(std.bhi* self)
    {
        *(int*)self = *(int*)self + 1;
        return self;
    }
    internal static unsafe byte* ByteIteratorDeref(std.bhi* self)
    {
        return (byte*)*(int*)self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ByteConstIteratorNotEqual(std.bhj* self, std.bhj* _Right)
    {
        // This is the negation of ByteConstIteratorEqual: two iterators differ exactly when their
        // stored addresses differ.
        return ((byte)((byte)((*(int*)self == *(int*)((nint)_Right)) ? 1 : 0) == 0 ? 1 : 0)) != 0;
    }

    internal static unsafe ulong* UInt64IteratorDeref(std.bhd* self)
    {
        return (ulong*)*(int*)self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool UInt64ConstIteratorNotEqual(std.bhk* self, std.bhk* _Right)
    {
        return ((byte)((byte)((*(int*)self == *(int*)((nint)_Right)) ? 1 : 0) == 0 ? 1 : 0)) != 0;
    }

    /// <summary>
    /// Advances by 8 bytes, the size of one ulong, so loops from UInt64VectorBegin reach
    /// UInt64VectorEnd exactly when there is no partial element.
    /// </summary>
    internal static unsafe std.bhk* UInt64ConstIteratorIncrement(std.bhk* self)
    {
        *(int*)self = *(int*)self + 8;
        return self;
    }

    internal static unsafe ulong* UInt64ConstIteratorDeref(std.bhk* self)
    {
        return (ulong*)*(int*)self;
    }

    internal static unsafe std.bhk* UInt64ConstIteratorConstruct(std.bhk* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe uint UInt64VectorSize(std.bhl* self)
    {
        // The byte span shifted right by 3 is the same as dividing by 8 bytes per ulong; 24 bytes
        // gives 3 items.
        return (uint)(*(int*)((nint)self + 4) - *(int*)self >> 3);
    }

    /// <summary>
    /// End is the one-past-last address, so it must not be dereferenced. It is the stop value for
    /// loops that advance with UInt64ConstIteratorIncrement.
    /// </summary>
    internal static unsafe std.bhd* UInt64VectorEnd(std.bhl* self, std.bhd* result)
    {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    internal static unsafe std.bhd* UInt64VectorBegin(std.bhl* self, std.bhd* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    internal static unsafe void UInt64VectorPushBack(std.bhl* self, ulong* _Val)
    {
        hju(self, _Val);
    }

    internal static unsafe void UInt64VectorDestruct(std.bhl* self)
    {
        hlq(self);
    }

    internal static unsafe std.bhl* UInt64VectorConstruct(std.bhl* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe void IteratorVectorDestruct(std.mf* self)
    {
        hlr(self);
    }

    internal static unsafe void ListDestruct(std.mg* self)
    {
        hlw(self);
    }

    internal static unsafe Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_COMBO* ComboVectorAt(std.np* self, uint _Pos)
    {
        // The stride here is 28 bytes, so _Pos 1 addresses first plus 28. The index is not
        // checked.
        return (Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_COMBO*)((int)(_Pos * 28u) + *(int*)self);
    }

    internal static unsafe uint ComboVectorSize(std.np* self)
    {
        return (uint)((*(int*)((nint)self + 4) - *(int*)self) / 28);
    }

    internal static unsafe void ComboVectorDestruct(std.np* self)
    {
        hlz(self);
    }

    internal static unsafe std.km* KmMoveConstruct(std.km* self, std.km* _Right)
    {
        // Move construction builds a fresh object and then swaps with _Right, so _Right keeps a
        // valid, freshly allocated state instead of being left zeroed.
        QfConstruct((std.qf*)self, (std.qf*)_Right);
        return self;
    }

    /// <summary>
    /// Both words are cleared first so the object is in a known state while hrx runs; the first
    /// word is then replaced by the address hrx returns.
    /// </summary>
    internal static unsafe std.km* KmConstruct(std.km* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)self = (int)hrx((std.xm*)self);
        return self;
    }

    internal static unsafe void QfRelease(std.qf* self)
    {
        // Passes the same object as both arguments to hqm, because it is both of the views that
        // hqm expects.
        hqm((std.xl*)self, (std.xm*)self);
    }

    internal static unsafe std.bhi* ByteVectorEnd(std.ql* self, std.bhi* result)
    {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    internal static unsafe std.bhi* ByteVectorBegin(std.ql* self, std.bhi* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    internal static unsafe void ByteVectorPushBack(std.ql* self, byte* _Val)
    {
        hkn(self, _Val);
    }

    internal static unsafe void ByteVectorDestruct(std.ql* self)
    {
        hmi(self);
    }

    internal static unsafe std.ql* ByteVectorConstruct(std.ql* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe object GcRootGet(msclr.bhb* self)
    {
        return HandleToObject((bhw*)self);
    }

    /// <summary>
    /// Allocates a normal (strong) GCHandle, so the object stays alive until the handle is freed
    /// with FreeHandle. Only the handle's 32-bit value is stored in the root's first word.
    /// </summary>
    internal static unsafe msclr.bhb* GcRootConstruct(msclr.bhb* self, object _ptr)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(_ptr);
        *(int*)self = (int)handle.ToPointer();
        return self;
    }

    /// <summary>
    /// 32-bit FNV-1a over the four bytes of the key in memory order: each byte is xored into the
    /// running value, which is then multiplied by 16777619, starting from 2166136261. HashKey,
    /// HashKeyForVz and HashTableBucketIndex use the identical formula, so all of them place a key
    /// the same way.
    /// </summary>
    internal static unsafe uint HashKeyForTw(std.tw* self, int* _Keyval)
    {
        return ((((*(byte*)_Keyval ^ 2166136261u) * 16777619u ^ *(byte*)((nint)_Keyval + 1)) * 16777619u ^ *(byte*)((nint)_Keyval + 2)) * 16777619u ^ *(byte*)((nint)_Keyval + 3)) * 16777619u;
    }

    /// <summary>
    /// The length at offset 16 counts characters, not bytes, and excludes any terminator.
    /// </summary>
    internal static unsafe uint WStringSize(std.ij* self)
    {
        return (uint)(*(int*)((nint)self + 16));
    }

    /// <summary>
    /// The self-assignment check matters because fsh runs first on self; with self equal to _Right
    /// it would alter the source before fsm copies from it.
    /// </summary>
    internal static unsafe std.ij* WStringAssign(std.ij* self, std.ij* _Right)
    {
        if ((nint)self != (nint)_Right)
        {
            fsh(self);
            fsm(self, _Right);
        }
        return self;
    }

    internal static unsafe std.bhe* GenerateFbIteratorConstruct(std.bhe* self, Mileria.GXW3.Controller.Project.Native.DataOperation.ST_GENERATEFB* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }

    internal static unsafe std.bhd* UInt64IteratorConstruct(std.bhd* self, ulong* _Arg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Arg;
        return self;
    }

    /// <summary>
    /// The word at offset 4 is passed to epr only when it is nonzero, so an empty or moved-from
    /// object releases nothing. Bit 0 of _Flags additionally frees the 8-byte object itself. The
    /// pointer is returned in both cases.
    /// </summary>
    internal static unsafe void* BgpDeletingDestruct(Mileria.GXW3.Standard.Detail.bgp* self, uint _Flags)
    {
        uint owned = (uint)(*(int*)((nint)self + 4));
        if (owned != 0u)
        {
            epr(owned);
        }
        if ((_Flags & 1u) != 0u)
        {
            delete((void*)self, 8u);
        }
        return (void*)self;
    }

    internal static unsafe std.bhi* ByteIteratorConstruct(std.bhi* self, byte* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }

    /// <summary>
    /// Same release step as BgpDeletingDestruct without freeing the object's own memory.
    /// </summary>
    internal static unsafe void BgpDestruct(Mileria.GXW3.Standard.Detail.bgp* self)
    {
        uint owned = (uint)(*(int*)((nint)self + 4));
        if (owned != 0u)
        {
            epr(owned);
        }
    }

    internal static unsafe void BgqDestruct(std.bgq* self)
    {
        uint owned = (uint)(*(int*)((nint)self + 4));
        if (owned != 0u)
        {
            epr(owned);
        }
    }

    internal static unsafe Mileria.GXW3.Controller.Project.Native.DataOperation.IDataOperation* DataOperationPointerGet(std.bhr* self)
    {
        return (Mileria.GXW3.Controller.Project.Native.DataOperation.IDataOperation*)*(int*)self;
    }

    internal static unsafe Mileria.GXW3.Controller.Project.Native.DataOperation.ST_GENERATEFB* GenerateFbConstIteratorDeref(std.bgr* self)
    {
        return (Mileria.GXW3.Controller.Project.Native.DataOperation.ST_GENERATEFB*)*(int*)self;
    }

    internal static unsafe std.bgr* GenerateFbConstIteratorConstruct(std.bgr* self, Mileria.GXW3.Controller.Project.Native.DataOperation.ST_GENERATEFB* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }

    internal static unsafe std.bht* GenerateFbVectorGetAllocator(std.bhh* self)
    {
        return (std.bht*)self;
    }

    /// <summary>
    /// The elements need no per-element teardown here, so destroying a range does no work.
    /// SimpleItemVectorDestroyRange differs because its elements call hxo.
    /// </summary>
    internal static unsafe void GenerateFbVectorDestroyRange(std.bhh* self, Mileria.GXW3.Controller.Project.Native.DataOperation.ST_GENERATEFB* _First, Mileria.GXW3.Controller.Project.Native.DataOperation.ST_GENERATEFB* _Last)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ByteConstIteratorEqual(std.bhj* self, std.bhj* _Right)
    {
        return (byte)((*(int*)self == *(int*)((nint)_Right)) ? 1 : 0) != 0;
    }

    internal static unsafe std.bhj* ByteConstIteratorIncrement(std.bhj* self)
    {
        *(int*)self = *(int*)self + 1;
        return self;
    }

    internal static unsafe byte* ByteConstIteratorDeref(std.bhj* self)
    {
        return (byte*)*(int*)self;
    }

    internal static unsafe std.bhj* ByteConstIteratorConstruct(std.bhj* self, byte* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool UInt64ConstIteratorEqual(std.bhk* self, std.bhk* _Right)
    {
        return (byte)((*(int*)self == *(int*)((nint)_Right)) ? 1 : 0) != 0;
    }

    internal static unsafe std.bhk* UInt64ConstIteratorConstruct(std.bhk* self, ulong* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }

    internal static unsafe std.bhu* UInt64VectorGetAllocator(std.bhl* self)
    {
        return (std.bhu*)self;
    }

    internal static unsafe void UInt64VectorDestroyRange(std.bhl* self, ulong* _First, ulong* _Last)
    {
    }

    /// <summary>
    /// The bucket count is read from offset 28, while HashTableBucketIndex uses the mask at offset
    /// 24; both fields are updated outside this code.
    /// </summary>
    internal static unsafe uint HashTableBucketCount(std.lw* self)
    {
        return (uint)(*(int*)((nint)self + 28));
    }

    internal static unsafe std.fp* HashTableBegin(std.lw* self, std.fp* result)
    {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    /// <summary>
    /// A max load factor of 0 must be replaced before HashTableMinBuckets divides by it.
    /// </summary>
    internal static unsafe std.vz* MaxLoadFactorConstruct(std.vz* self)
    {
        *(float*)self = 0f;
        return self;
    }

    internal static unsafe std.xl* QfGetXl(std.qf* self)
    {
        return (std.xl*)self;
    }

    internal static unsafe std.xm* QfGetXm(std.qf* self)
    {
        return (std.xm*)self;
    }

    internal static unsafe std.xm* QfGetXmConst(std.qf* self)
    {
        return (std.xm*)self;
    }

    /// <summary>
    /// Starts from the same fresh state as KmConstruct, then swaps with _Right. self takes _Right's
    /// words, and _Right is left with the newly created proxy.
    /// </summary>
    internal static unsafe std.qf* QfConstruct(std.qf* self, std.qf* _Right)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)self = (int)hrx((std.xm*)self);
        QfSwap(self, _Right);
        return self;
    }

    internal static unsafe std.qf* QfConstruct(std.qf* self, std.xn* _Parg)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)self = (int)hrx((std.xm*)self);
        return self;
    }

    internal static unsafe std.xm* XmConstruct(std.xm* self, std.xm* _Al)
    {
        return self;
    }

    internal static unsafe std.wa* AllocatorConstruct(std.wa* self)
    {
        return self;
    }

    internal static unsafe std.abv* ByteVectorGetAllocator(std.ql* self)
    {
        return (std.abv*)self;
    }

    internal static unsafe void ByteVectorDestroyRange(std.ql* self, byte* _First, byte* _Last)
    {
    }

    /// <summary>
    /// Passes _Right's first two words, taken as its begin and end addresses, to hwe with a
    /// forward-iterator tag so the range is treated as one that can be traversed more than once.
    /// </summary>
    internal static unsafe void RaAssignRange(std.ra* self, std.ra* _Right, std.fh category)
    {
        std.forward_iterator_tag tag = default(std.forward_iterator_tag);
        hwe(self, *(int*)_Right, *(int*)((nint)_Right + 4), tag);
    }

    /// <summary>
    /// The stored word is taken as a GCHandle made by AllocateHandle or GcRootConstruct; Target is
    /// the managed object it keeps alive.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe object HandleToObject(bhw* self)
    {
        nint pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        return handle.Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeHandle(bhw* _ptr)
    {
        // Frees the handle, then zeroes the word so the same handle value is not freed a second
        // time.
        nint pointer = new IntPtr(*(int*)_ptr);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(int*)_ptr = 0;
    }

    internal static unsafe bhw* AllocateHandle(bhw* _ptr, object t)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(t);
        *(int*)_ptr = (int)handle.ToPointer();
        return _ptr;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GcRootIsSet(msclr.bhb* _this)
    {
        int isSet;
        if (HandleToObject((bhw*)_this) == null)
        {
            isSet = 0;
        }
        else
        {
            isSet = 1;
        }
        return (byte)isSet != 0;
    }

    internal static unsafe uint HashKey(int* _Keyval)
    {
        return ((((*(byte*)_Keyval ^ 2166136261u) * 16777619u ^ *(byte*)((nint)_Keyval + 1)) * 16777619u ^ *(byte*)((nint)_Keyval + 2)) * 16777619u ^ *(byte*)((nint)_Keyval + 3)) * 16777619u;
    }

    /// <summary>
    /// Unlike WStringAssign there is no self check, so the caller must not pass the same string as
    /// both arguments.
    /// </summary>
    internal static unsafe void WStringMoveAssign(std.ij* self, std.ij* _Right, std._Equal_allocators equalAllocators)
    {
        fsh(self);
        fsm(self, _Right);
    }

    internal static unsafe std.bgq* BgqConstruct(std.bgq* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    internal static unsafe std.bhr* DataOperationPointerConstruct(std.bhr* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Records the list, the node linked at _First_ offset 4 (its predecessor under the
    /// next/previous layout used by ListSplice), and _First_ itself, in that order.
    /// </summary>
    internal static unsafe std.lw._Range_eraser* RangeEraserConstruct(std.lw._Range_eraser* self, std.mg* _List_, std.vy* _First_)
    {
        *(int*)self = (int)_List_;
        *(int*)((nint)self + 4) = *(int*)((nint)_First_ + 4);
        *(int*)((nint)self + 8) = (int)_First_;
        return self;
    }

    /// <summary>
    /// Copying both words and then zeroing the source moves ownership. Only the destination then
    /// has a nonzero word at offset 4, so only it hands a value to epr on destruction.
    /// </summary>
    internal static unsafe std.bgq* BgqMoveConstruct(std.bgq* self, std.bgq* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        return self;
    }

    internal static unsafe void DataOperationPointerDestruct(std.bhr* self)
    {
        uint owned = (uint)(*(int*)((nint)self + 4));
        if (owned != 0u)
        {
            epr(owned);
        }
    }

    internal static unsafe std.bhx* SimpleItemVectorGetAllocator(std.bhf* self)
    {
        return (std.bhx*)self;
    }

    internal static unsafe void SimpleItemVectorDestroyRange(std.bhf* self, Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_SIMPLE_ITEM* _First, Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_SIMPLE_ITEM* _Last)
    {
        // An empty range, where _First equals _Last, skips the loop so hxo is never called.
        // Otherwise hxo runs once per 200-byte element, in address order.
        Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_SIMPLE_ITEM* current = _First;
        if ((nint)_First != (nint)_Last)
        {
            do
            {
                hxo(current);
                current = (Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_SIMPLE_ITEM*)((nint)current + 200);
            }
            while ((nint)current != (nint)_Last);
        }
    }

    internal static unsafe std.bhy* GroupVectorGetAllocator(std.bhg* self)
    {
        return (std.bhy*)self;
    }

    internal static unsafe std.bht* GenerateFbPairGetAllocator(std.bhz* _Arg)
    {
        return (std.bht*)_Arg;
    }

    internal static unsafe void ByteConstIteratorCompat(std.bhj* self, std.bhj* _Right)
    {
    }

    internal static unsafe void UInt64ConstIteratorCompat(std.bhk* self, std.bhk* _Right)
    {
    }

    internal static unsafe std.bhu* UInt64PairGetAllocator(std.bia* _Arg)
    {
        return (std.bhu*)_Arg;
    }

    internal static unsafe void UInt64VectorOrphanRange(std.bhl* self, ulong* _First, ulong* _Last)
    {
    }

    internal static unsafe std.ge* ListConstIteratorConstruct(std.ge* self, std.vy* _Pnode, std.zm* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }

    internal static unsafe std.zl* ZkGetAllocator(std.zk* _Arg)
    {
        return (std.zl*)_Arg;
    }

    internal static unsafe uint IteratorVectorSize(std.mf* self)
    {
        // The byte span shifted right by 2 gives the count of 4-byte entries, matching the count
        // times 4 allocation in IteratorAllocate.
        return (uint)(*(int*)((nint)self + 4) - *(int*)self >> 2);
    }

    internal static unsafe float* HashTableMaxLoadFactor(std.lw* _this)
    {
        return (float*)_this;
    }

    /// <summary>
    /// The hash is masked with the word at offset 24 instead of taking a remainder. This gives a
    /// valid index only when that mask is one less than a power-of-two bucket count. For example,
    /// mask 7 keeps the low three bits, so a hash of 0x2B maps to bucket 3.
    /// </summary>
    internal static unsafe uint HashTableBucketIndex(std.lw* self, int* _Keyval)
    {
        uint hash = ((((*(byte*)_Keyval ^ 2166136261u) * 16777619u ^ *(byte*)((nint)_Keyval + 1)) * 16777619u ^ *(byte*)((nint)_Keyval + 2)) * 16777619u ^ *(byte*)((nint)_Keyval + 3)) * 16777619u;
        return (uint)(*(int*)((nint)self + 24)) & hash;
    }

    internal static unsafe void ListAllocatorNoOp(std.zm* _Arg)
    {
    }

    internal static unsafe std.zn* ListGetAllocator(std.mg* _Arg)
    {
        return (std.zn*)_Arg;
    }

    /// <summary>
    /// For this list layout the end position is the sentinel node, stored in the list's first word.
    /// </summary>
    internal static unsafe std.fp* ListEnd(std.mg* self, std.fp* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    /// <summary>
    /// Clears the two words before ListAllocateSentinel, which then fills in the sentinel address;
    /// the second word stays 0.
    /// </summary>
    internal static unsafe std.mg* ListConstruct(std.mg* self, std.wa* _Al)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        ListAllocateSentinel(self);
        return self;
    }

    internal static unsafe std.aak* ComboVectorGetAllocator(std.np* _this)
    {
        return (std.aak*)_this;
    }

    internal static unsafe std.xm* AbnGetXm(std.abn* self)
    {
        return (std.xm*)self;
    }

    internal static unsafe std.xm* AbnGetXmConst(std.abn* self)
    {
        return (std.xm*)self;
    }

    internal static unsafe void QfAllocateProxy(std.qf* self)
    {
        *(int*)self = (int)hrx((std.xm*)self);
    }

    internal static unsafe std.xn* QfGetAllocator(std.qf* self, std.xn* result)
    {
        return result;
    }

    /// <summary>
    /// Exchanges both words, so each object takes over the other's proxy pointer and stored value,
    /// and nothing is copied or freed.
    /// </summary>
    internal static unsafe void QfSwap(std.qf* self, std.qf* _Right)
    {
        uint size;
        std.ajm* pointer = (std.ajm*)*(int*)self;
        *(int*)self = *(int*)_Right;
        *(int*)_Right = (int)pointer;
        size = (uint)(*(int*)((nint)self + 4));
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)((nint)_Right + 4) = (int)size;
    }

    internal static unsafe std.abv* BytePairGetAllocator(std.aff* _Arg)
    {
        return (std.abv*)_Arg;
    }

    internal static unsafe void ByteVectorOrphanRange(std.ql* self, byte* _First, byte* _Last)
    {
    }

    internal static unsafe std.fp* ListIteratorConstruct(std.fp* self, std.vy* _Pnode, std.zm* _Al)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }

    /// <summary>
    /// A null target means the guard has been disarmed, so hkd is skipped; otherwise hkd runs on
    /// the table when the guard is destroyed.
    /// </summary>
    internal static unsafe void ClearGuardDestruct(std.lw._Clear_guard* self)
    {
        uint target = (uint)(*(int*)self);
        if (target != 0u)
        {
            hkd(target);
        }
    }

    internal static unsafe std.lw._Clear_guard* ClearGuardConstruct(std.lw._Clear_guard* self, std.lw* _Target_)
    {
        *(int*)self = (int)_Target_;
        return self;
    }

    internal static unsafe std.bhx* SimpleItemPairGetAllocator(std.bic* _Arg)
    {
        return (std.bhx*)_Arg;
    }

    internal static unsafe std.bhy* GroupPairGetAllocator(std.bid* _Arg)
    {
        return (std.bhy*)_Arg;
    }

    internal static unsafe std.fp* IteratorAllocate(std.zl* self, uint count)
    {
        if (count > 1073741823u)
        {
            eob();
        }
        uint size = count * 4u;
        void* result;
        if (size >= 4096u)
        {
            result = ggq(size);
        }
        else if (size != 0u)
        {
            result = @new(size);
        }
        else
        {
            result = null;
        }
        return (std.fp*)result;
    }

    internal static unsafe std.zn* ListPairGetAllocator(std.adl* _Arg)
    {
        return (std.zn*)_Arg;
    }

    /// <summary>
    /// A single node whose next and previous words both point to itself is an empty circular list;
    /// ListEnd then returns this node.
    /// </summary>
    internal static unsafe void ListAllocateSentinel(std.mg* self)
    {
        std.vy* head = ListNodeAllocate((std.zn*)self, 1u);
        *(int*)head = (int)head;
        *(int*)((nint)head + 4) = (int)head;
        *(int*)self = (int)head;
    }

    internal static unsafe float* MaxLoadFactorPointer(std.vz* _this)
    {
        return (float*)_this;
    }

    internal static unsafe std.aak* ComboPairGetAllocator(std.aef* _Arg)
    {
        return (std.aak*)_Arg;
    }

    internal static unsafe std.xn* QfAsXn(std.qf* _this)
    {
        return (std.xn*)_this;
    }

    internal static unsafe std.zl* ZkGetAllocatorConst(std.zk* _this)
    {
        return (std.zl*)_this;
    }

    internal static unsafe std.zn* ListGetAllocatorConst(std.mg* _this)
    {
        return (std.zn*)_this;
    }

    internal static unsafe std.vy* ListNodeAllocate(std.zn* self, uint count)
    {
        if (count > 119304647u)
        {
            eob();
        }
        uint size = count * 36u;
        void* result;
        if (size >= 4096u)
        {
            result = ggq(size);
        }
        else if (size != 0u)
        {
            result = @new(size);
        }
        else
        {
            result = null;
        }
        return (std.vy*)result;
    }

    internal static unsafe std.xn* AjgAsXn(std.ajg* _this)
    {
        return (std.xn*)_this;
    }

    /// <summary>
    /// Skips the 8 bytes of next and previous links; PairKeyPointer then reads the key from the
    /// start of that value.
    /// </summary>
    internal static unsafe std.afz* ListIteratorValue(std.fp* self)
    {
        return (std.afz*)(*(int*)self + 8);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ListConstIteratorNotEqual(std.ge* self, std.ge* _Right)
    {
        return ((byte)((byte)((*(int*)self == *(int*)((nint)_Right)) ? 1 : 0) == 0 ? 1 : 0)) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ListConstIteratorEqual(std.ge* self, std.ge* _Right)
    {
        return (byte)((*(int*)self == *(int*)((nint)_Right)) ? 1 : 0) != 0;
    }

    internal static unsafe std.afz* ListConstIteratorValue(std.ge* self)
    {
        return (std.afz*)(*(int*)self + 8);
    }

    internal static unsafe uint IteratorVectorMaxSize(std.mf* _this)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Takes the max load factor from offset 0 and rounds up size divided by factor. For example, 7
    /// items at factor 2.0 gives ceil(3.5) = 4 buckets, and 10 items at factor 0.5 gives 20.
    /// </summary>
    internal static unsafe uint HashTableMinBuckets(std.lw* self, uint _For_size)
    {
        float maxLoadFactor = *(float*)self;
        return (uint)(double)(float)global::System.Math.Ceiling((double)(float)((float)_For_size / (double)maxLoadFactor));
    }

    internal static unsafe std.zn* ListPairGetAllocatorConst(std.adl* _Arg)
    {
        return (std.zn*)_Arg;
    }

    /// <summary>
    /// Moves the nodes from _First up to but not including _Last so they sit just before _Before.
    /// All three previous links are read before any of them are overwritten. For example, splicing
    /// [B, D) before the sentinel S of S-A-B-C-D gives S-A-D-B-C. The range must not contain
    /// _Before.
    /// </summary>
    internal static unsafe std.vy* ListSplice(std.vy* _Before, std.vy* _First, std.vy* _Last)
    {
        std.vy* beforePrevious;
        std.vy* lastPrevious;
        std.vy* firstPrevious = (std.vy*)*(int*)((nint)_First + 4);
        *(int*)firstPrevious = (int)_Last;
        lastPrevious = (std.vy*)*(int*)((nint)_Last + 4);
        *(int*)lastPrevious = (int)_Before;
        beforePrevious = (std.vy*)*(int*)((nint)_Before + 4);
        *(int*)beforePrevious = (int)_First;
        *(int*)((nint)_Before + 4) = (int)lastPrevious;
        *(int*)((nint)_Last + 4) = (int)firstPrevious;
        *(int*)((nint)_First + 4) = (int)beforePrevious;
        return _Last;
    }

    internal static unsafe uint ZlMaxSize(std.zl* _Arg)
    {
        return 1073741823u;
    }

    internal static unsafe float HashTableMaxLoadFactorValue(std.lw* _this)
    {
        return *(float*)_this;
    }

    internal static unsafe float* HashTableMaxLoadFactorConst(std.lw* _this)
    {
        return (float*)_this;
    }

    internal static unsafe float* MaxLoadFactorPointerConst(std.vz* _Arg)
    {
        return (float*)_Arg;
    }

    /// <summary>
    /// Returns the address 42 bytes into the object; the caller must know that a char array starts
    /// there.
    /// </summary>
    internal static unsafe char* AgeCharArray(c.age* _Array)
    {
        return (char*)((nint)_Array + 42);
    }

    internal static unsafe void DestroyCharPointerRange(char** _First, char** _Last)
    {
    }

    internal static unsafe std.bic* SimpleItemPairConstruct(std.bic* self, std._Zero_then_variadic_args_t tag)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe std.bid* GroupPairConstruct(std.bid* self, std._Zero_then_variadic_args_t tag)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe std.big* ForwardBig(std.big* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Constructs each 60-byte destination element from its source with hsc and returns the address
    /// just past the last element written. For example, 3 elements starting at _Dest return _Dest
    /// plus 180. An empty range returns _Dest unchanged.
    /// </summary>
    internal static unsafe Mileria.GXW3.Controller.Project.Native.DataOperation.ST_GENERATEFB* GenerateFbUninitializedCopy(Mileria.GXW3.Controller.Project.Native.DataOperation.ST_GENERATEFB* _First, Mileria.GXW3.Controller.Project.Native.DataOperation.ST_GENERATEFB* _Last, Mileria.GXW3.Controller.Project.Native.DataOperation.ST_GENERATEFB* _Dest)
    {
        if ((nint)_First != (nint)_Last)
        {
            do
            {
                hsc(_Dest, _First);
                _Dest = (Mileria.GXW3.Controller.Project.Native.DataOperation.ST_GENERATEFB*)((nint)_Dest + 60);
                _First = (Mileria.GXW3.Controller.Project.Native.DataOperation.ST_GENERATEFB*)((nint)_First + 60);
            }
            while ((nint)_First != (nint)_Last);
        }
        return _Dest;
    }

    internal static unsafe Mileria.GXW3.Controller.Project.Native.DataOperation.ST_GENERATEFB* GenerateFbUnfancy(Mileria.GXW3.Controller.Project.Native.DataOperation.ST_GENERATEFB* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe Mileria.GXW3.Controller.Project.Native.DataOperation.ST_GENERATEFB* GenerateFbForward(Mileria.GXW3.Controller.Project.Native.DataOperation.ST_GENERATEFB* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void GenerateFbConstructAt(std.bht* allocator, Mileria.GXW3.Controller.Project.Native.DataOperation.ST_GENERATEFB* _Ptr, Mileria.GXW3.Controller.Project.Native.DataOperation.ST_GENERATEFB* _Val)
    {
        hhm(_Ptr, _Val);
    }

    internal static unsafe std.bhz* GenerateFbPairConstruct(std.bhz* self, std._Zero_then_variadic_args_t tag)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe std.bii* ForwardBii(std.bii* _Val)
    {
        return _Val;
    }

    internal static unsafe ulong* UInt64Forward(ulong* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ulong* UInt64Unfancy(ulong* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Copies the 8 bytes as a single long; the bit pattern is identical to the ulong.
    /// </summary>
    internal static unsafe void UInt64ConstructAt(std.bhu* allocator, ulong* _Ptr, ulong* _Val)
    {
        *(long*)_Ptr = *(long*)_Val;
    }

    internal static unsafe std.bia* UInt64PairConstruct(std.bia* self, std._Zero_then_variadic_args_t tag)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe uint HashKeyForVz(std.vz* self, int* _Keyval)
    {
        return ((((*(byte*)_Keyval ^ 2166136261u) * 16777619u ^ *(byte*)((nint)_Keyval + 1)) * 16777619u ^ *(byte*)((nint)_Keyval + 2)) * 16777619u ^ *(byte*)((nint)_Keyval + 3)) * 16777619u;
    }

    internal static unsafe std.fp* IteratorPointerDeref(std.fp** _It)
    {
        return (std.fp*)*(int*)_It;
    }

    internal static unsafe std.km* ForwardKm(std.km* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.aoe* ForwardAoe(std.aoe* _Val)
    {
        return _Val;
    }

    internal static unsafe byte* ByteForward(byte* _Arg)
    {
        return _Arg;
    }

    internal static unsafe byte* ByteUnfancy(byte* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void ByteConstructAt(std.abv* allocator, byte* _Ptr, byte* _Val)
    {
        *_Ptr = *_Val;
    }

    internal static unsafe std.aff* BytePairConstruct(std.aff* self, std._Zero_then_variadic_args_t tag)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe std.ra* ForwardRa(std.ra* _Val)
    {
        return _Val;
    }

    internal static unsafe std.ij* ForwardWString(std.ij* _Val)
    {
        return _Val;
    }

    internal static unsafe void DestroyListIteratorRange(std.fp* _First, std.fp* _Last)
    {
    }

    internal static unsafe int* PairKeyPointer(std.afz* _Val)
    {
        return (int*)_Val;
    }

    internal static unsafe std.mf* IteratorVectorConstruct(std.mf* self, std.wa* _Al)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// The 36-byte size must match the per-node size used in ListNodeAllocate; this frees a single
    /// node.
    /// </summary>
    internal static unsafe void ListNodeDeallocate(std.zn* _Al, std.vy* _Ptr)
    {
        delete((void*)_Ptr, 36u);
    }
}

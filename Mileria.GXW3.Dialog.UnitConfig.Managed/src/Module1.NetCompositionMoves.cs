/*
 * Provides low-level helpers for three kinds of contiguous element arrays: link refresh settings
 * (40 bytes each), net compositions (420 bytes each) and PDO mappings (20 bytes each). Each array
 * header is read as three 4-byte pointer slots: first element at offset 0, end of constructed
 * elements at 4, and end of storage at 8. Growth, allocation and byte-count helpers cap counts so
 * that count times element size stays within a uint. Backout records (first, last, allocator) are
 * filled by the MoveIntoBackout and CopyIntoBackout helpers and are then either released or walked
 * for destruction. Moves hand over the three pointer slots and zero the source, and smaller
 * helpers reset holders, byte arrays, character buffers and slice I/O vectors.
 */
using System;

using std;

using Mileria.GXW3.Dialog.UnitConfig.Native;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Native.Parameter;

internal partial class Module1
{
    /// <summary>
    /// Passes btr the address 8 bytes into the mapping, where MovePdoMapping shows the embedded
    /// entry vector begins.
    /// </summary>
    internal static unsafe void DestroyPdoMapping(qi* allocator, ST_PARAM_NETCOMPOSITION_PDOMAPPING* item) => btr((pc*)((nint)item + 8));

    /// <summary>
    /// Returns its argument unchanged; the Forward, Move and Identity overloads in this class do no
    /// work beyond returning the pointer they receive.
    /// </summary>
    internal static unsafe sk* Forward(sk* value) => value;

    internal static unsafe ss* Move(ss* value) => value;

    internal static unsafe ST_PARAM_LINKREFLESH_SETTING* Forward(ST_PARAM_LINKREFLESH_SETTING* value) => value;

    internal static unsafe void CopyConstructLinkRefresh(sm* allocator, ST_PARAM_LINKREFLESH_SETTING* target, ST_PARAM_LINKREFLESH_SETTING* source) => cej(target, source);

    internal static unsafe st* Move(st* value) => value;

    internal static unsafe ST_PARAM_NETCCOMPOSITION* Forward(ST_PARAM_NETCCOMPOSITION* value) => value;

    internal static unsafe void CopyConstructNetComposition(sn* allocator, ST_PARAM_NETCCOMPOSITION* target, ST_PARAM_NETCCOMPOSITION* source) => cdl(target, source);

    /// <summary>
    /// Dereferences the iterator slot and returns the element pointer stored there; the slot itself
    /// is not changed.
    /// </summary>
    internal static unsafe ST_PARAM_NETCOMPOSITION_PDOMAPPING* Unwrap(ST_PARAM_NETCOMPOSITION_PDOMAPPING** iterator)
    {
        ST_PARAM_NETCOMPOSITION_PDOMAPPING* item = *iterator;
        return item;
    }

    /// <summary>
    /// Turns a PDO mapping count into bytes at 20 per element.
    /// </summary>
    internal static uint GetPdoMappingByteCount(uint count)
    {
        // Counts above 214748364 go to bdj first; 214748364 × 20 = 4,294,967,280, which still fits
        // in a uint.
        if (count > 214748364)
        {
            bdj();
        }
        return count * 20;
    }

    /// <summary>
    /// Copies two 4-byte slots from source to target, then zeroes both source slots so only the
    /// target holds the values.
    /// </summary>
    internal static unsafe void MovePair(sl* target, sl* source)
    {
        *(int*)target = *(int*)source;
        *(int*)((nint)target + 4) = *(int*)((nint)source + 4);
        *(int*)source = 0;
        *(int*)((nint)source + 4) = 0;
    }

    /// <summary>
    /// Exchanges the two stored interface pointers through a temporary; the pointed-to objects are
    /// not touched.
    /// </summary>
    internal static unsafe void Swap(ICCLinkIEFieldUnitConfig** left, ICCLinkIEFieldUnitConfig** right)
    {
        ICCLinkIEFieldUnitConfig* saved = *left;
        *left = *right;
        *right = saved;
    }

    /// <summary>
    /// Tears down a 420-byte net composition through cgx and returns the same address to the
    /// caller.
    /// </summary>
    internal static unsafe void* DeleteNetComposition(ST_PARAM_NETCCOMPOSITION* item, uint flags)
    {
        cgx(item);
        // Bit 0 of flags decides whether the storage is also freed: flags 0 only runs cgx, while
        // flags 1 also passes the item to delete with size 420.
        if ((flags & 1U) != 0U)
        {
            delete(item, 420);
        }
        return item;
    }

    /// <summary>
    /// Same pattern for a 20-byte PDO mapping: btr runs on the entry vector at offset 8, and flags
    /// bit 0 adds delete(item, 20).
    /// </summary>
    internal static unsafe void* DeletePdoMapping(ST_PARAM_NETCOMPOSITION_PDOMAPPING* item, uint flags)
    {
        btr((pc*)((nint)item + 8));
        if ((flags & 1U) != 0U)
        {
            delete(item, 20);
        }
        return item;
    }

    /// <summary>
    /// Sets the backout's first slot to its last slot and returns that address; afterwards
    /// DestroyBackoutRange sees an empty range, so the constructed elements stay alive.
    /// </summary>
    internal static unsafe ST_PARAM_NETCOMPOSITION_PDOMAPPING* ReleaseBackout(sw* backout)
    {
        ST_PARAM_NETCOMPOSITION_PDOMAPPING* last = *(ST_PARAM_NETCOMPOSITION_PDOMAPPING**)((nint)backout + 4);
        *(ST_PARAM_NETCOMPOSITION_PDOMAPPING**)backout = last;
        return last;
    }

    /// <summary>
    /// Walks the elements built so far, from the first slot up to the last slot, stepping 20 bytes
    /// at a time.
    /// </summary>
    internal static unsafe void DestroyBackoutRange(sw* backout)
    {
        ST_PARAM_NETCOMPOSITION_PDOMAPPING* current;
        ST_PARAM_NETCOMPOSITION_PDOMAPPING* last = *(ST_PARAM_NETCOMPOSITION_PDOMAPPING**)((nint)backout + 4);
        // When first equals last, as after InitializeBackout or ReleaseBackout, the loop body
        // never runs.
        for (current = *(ST_PARAM_NETCOMPOSITION_PDOMAPPING**)backout; (nint)current != (nint)last; current = (ST_PARAM_NETCOMPOSITION_PDOMAPPING*)((nint)current + 20))
        {
            btr((pc*)((nint)current + 8));
        }
    }

    /// <summary>
    /// Starts a backout with first and last both at destination (an empty range) and records the
    /// allocator in the third slot.
    /// </summary>
    internal static unsafe sw* InitializeBackout(sw* backout, ST_PARAM_NETCOMPOSITION_PDOMAPPING* destination, qi* allocator)
    {
        *(ST_PARAM_NETCOMPOSITION_PDOMAPPING**)backout = destination;
        *(ST_PARAM_NETCOMPOSITION_PDOMAPPING**)((nint)backout + 4) = destination;
        *(qi**)((nint)backout + 8) = allocator;
        return backout;
    }

    /// <summary>
    /// Computes the new capacity for the link refresh vector when newSize elements are needed.
    /// </summary>
    internal static unsafe uint CalculateLinkRefreshGrowth(LinkRefreshSettingVector* vector, uint newSize)
    {
        // Current capacity is (end-of-storage minus first) / 40; for example, 400 bytes gives 10.
        uint length = (uint)((*(int*)((nint)vector + 8) - *(int*)vector) / 40);
        // If growing by half would pass 107374182, the result is clamped to that limit; for
        // example, length 80,000,000 exceeds 107374182 - 40,000,000, so 107374182 is returned.
        if (length > 107374182 - (length >> 1))
        {
            return 107374182U;
        }
        // Grows by 1.5 times unless newSize is larger: capacity 10 gives 15, so newSize 12 yields
        // 15 but newSize 20 yields 20.
        return length + (length >> 1) is var num && num >= newSize ? num : newSize;
    }

    internal static unsafe void RelocateLinkRefreshRange(
      LinkRefreshSettingVector* vector,
      ST_PARAM_LINKREFLESH_SETTING* first,
      ST_PARAM_LINKREFLESH_SETTING* last,
      ST_PARAM_LINKREFLESH_SETTING* destination)
    {
        cln(first, last, destination, (sm*)vector);
    }

    internal static unsafe ST_PARAM_LINKREFLESH_SETTING* MoveLinkRefreshRange(
      LinkRefreshSettingVector* vector,
      ST_PARAM_LINKREFLESH_SETTING* first,
      ST_PARAM_LINKREFLESH_SETTING* last,
      ST_PARAM_LINKREFLESH_SETTING* destination)
    {
        return cln(first, last, destination, (sm*)vector);
    }

    internal static unsafe uint GetLinkRefreshMaxSize(LinkRefreshSettingVector* vector) => 107374182;

    /// <summary>
    /// Returns storage for count link refresh settings, or a null pointer when count is zero.
    /// </summary>
    internal static unsafe ST_PARAM_LINKREFLESH_SETTING* AllocateLinkRefresh(sm* allocator, uint count)
    {
        // Keeps count × 40 within a uint, since 107374182 × 40 = 4,294,967,280.
        if (count > 107374182)
        {
            bdj();
        }
        uint size = count * 40;
        // Requests of 4096 bytes or more go to bot and smaller ones to @new; for example, 100
        // elements (4000 bytes) use @new and 103 elements (4120 bytes) use bot.
        if (size >= 4096)
        {
            return (ST_PARAM_LINKREFLESH_SETTING*)bot(size);
        }
        return size != 0 ? (ST_PARAM_LINKREFLESH_SETTING*)@new(size) : (ST_PARAM_LINKREFLESH_SETTING*)0;
    }

    /// <summary>
    /// Same 1.5 times growth rule as the link refresh version, but with 420-byte elements and a
    /// limit of 10226112.
    /// </summary>
    internal static unsafe uint CalculateNetCompositionGrowth(NetCompositionVector* vector, uint newSize)
    {
        uint length = (uint)((*(int*)((nint)vector + 8) - *(int*)vector) / 420);
        // The limit keeps byte counts in range: 10226112 × 420 = 4,294,967,040.
        if (length > 10226112 - (length >> 1))
        {
            return 10226112U;
        }
        return length + (length >> 1) is var num && num >= newSize ? num : newSize;
    }

    internal static unsafe void RelocateNetCompositionRange(
      NetCompositionVector* vector,
      ST_PARAM_NETCCOMPOSITION* first,
      ST_PARAM_NETCCOMPOSITION* last,
      ST_PARAM_NETCCOMPOSITION* destination)
    {
        clq(first, last, destination, (sn*)vector);
    }

    internal static unsafe ST_PARAM_NETCCOMPOSITION* MoveNetCompositionRange(
      NetCompositionVector* vector,
      ST_PARAM_NETCCOMPOSITION* first,
      ST_PARAM_NETCCOMPOSITION* last,
      ST_PARAM_NETCCOMPOSITION* destination)
    {
        return clq(first, last, destination, (sn*)vector);
    }

    internal static unsafe uint GetNetCompositionMaxSize(NetCompositionVector* vector) => 10226112;

    internal static unsafe ST_PARAM_NETCCOMPOSITION* AllocateNetComposition(sn* allocator, uint count)
    {
        if (count > 10226112)
        {
            bdj();
        }
        uint size = count * 420;
        if (size >= 4096)
        {
            return (ST_PARAM_NETCCOMPOSITION*)bot(size);
        }
        return size != 0 ? (ST_PARAM_NETCCOMPOSITION*)@new(size) : (ST_PARAM_NETCCOMPOSITION*)0;
    }

    /// <summary>
    /// Reads the pointer held in the first slot and hands it to cfo only when it is non-zero, so an
    /// empty holder is left alone.
    /// </summary>
    internal static unsafe void ReleaseHolder(sx* holder)
    {
        uint pointer = (uint)*(int*)holder;
        if (pointer == 0)
        {
            return;
        }
        cfo(pointer);
    }

    internal static unsafe sm* GetLinkRefreshAllocator(LinkRefreshSettingVector* vector) => (sm*)vector;

    /// <summary>
    /// Behaves like the four-argument overload; the category argument does not affect the cln call.
    /// </summary>
    internal static unsafe void RelocateLinkRefreshRange(
      LinkRefreshSettingVector* vector,
      ST_PARAM_LINKREFLESH_SETTING* first,
      ST_PARAM_LINKREFLESH_SETTING* last,
      ST_PARAM_LINKREFLESH_SETTING* destination,
      el category)
    {
        cln(first, last, destination, (sm*)vector);
    }

    /// <summary>
    /// Reports capacity rather than size, because it divides the end-of-storage slot minus first by
    /// 40.
    /// </summary>
    internal static unsafe uint GetLinkRefreshCapacity(LinkRefreshSettingVector* vector)
    {
        return (uint)((*(int*)((nint)vector + 8) - *(int*)vector) / 40);
    }

    internal static unsafe uint GetLinkRefreshMaxSize(sm* allocator) => 107374182;

    internal static unsafe sn* GetNetCompositionAllocator(NetCompositionVector* vector) => (sn*)vector;

    internal static unsafe void RelocateNetCompositionRange(
      NetCompositionVector* vector,
      ST_PARAM_NETCCOMPOSITION* first,
      ST_PARAM_NETCCOMPOSITION* last,
      ST_PARAM_NETCCOMPOSITION* destination,
      el category)
    {
        clq(first, last, destination, (sn*)vector);
    }

    internal static unsafe uint GetNetCompositionCapacity(NetCompositionVector* vector)
    {
        return (uint)((*(int*)((nint)vector + 8) - *(int*)vector) / 420);
    }

    internal static unsafe uint GetNetCompositionMaxSize(sn* allocator) => 10226112;

    /// <summary>
    /// Obtains room for newCapacity mappings from cig and sets the vector's three slots so that it
    /// is empty but has that capacity.
    /// </summary>
    internal static unsafe void AllocatePdoMappingStorage(oz* vector, uint newCapacity)
    {
        // first and last both point at the new storage, and end of storage lies newCapacity × 20
        // bytes further; a capacity of 5 puts it 100 bytes past first.
        ST_PARAM_NETCOMPOSITION_PDOMAPPING* storage = cig((qi*)vector, newCapacity);
        *(ST_PARAM_NETCOMPOSITION_PDOMAPPING**)vector = storage;
        *(ST_PARAM_NETCOMPOSITION_PDOMAPPING**)((nint)vector + 4) = storage;
        *(ST_PARAM_NETCOMPOSITION_PDOMAPPING**)((nint)vector + 8) = (ST_PARAM_NETCOMPOSITION_PDOMAPPING*)((nint)storage + (int)newCapacity * 20);
    }

    /// <summary>
    /// Returns the first argument; the source is not read.
    /// </summary>
    internal static unsafe qi* CopyAllocator(qi* allocator, qi* source)
    {
        return allocator;
    }

    internal static unsafe sm* GetLinkRefreshAllocator(so* vector) => (sm*)vector;

    internal static unsafe sn* GetNetCompositionAllocator(sp* vector) => (sn*)vector;

    internal static unsafe void* ToVoidPointer(ST_PARAM_LINKREFLESH_SETTING* item) => (void*)item;

    internal static unsafe void* ToVoidPointer(ST_PARAM_NETCCOMPOSITION* item) => (void*)item;

    internal static unsafe ST_PARAM_NETCOMPOSITION_PDOMAPPING* Forward(ST_PARAM_NETCOMPOSITION_PDOMAPPING* value) => value;

    /// <summary>
    /// Move-constructs item into the slot at the backout's last pointer, then advances last by one
    /// 20-byte element so DestroyBackoutRange will cover it.
    /// </summary>
    internal static unsafe void MoveIntoBackout(sw* backout, ST_PARAM_NETCOMPOSITION_PDOMAPPING* item)
    {
        MovePdoMapping(*(ST_PARAM_NETCOMPOSITION_PDOMAPPING**)((nint)backout + 4), item);
        *(int*)((nint)backout + 4) = *(int*)((nint)backout + 4) + 20;
    }

    internal static unsafe ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* Forward(ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* value) => value;

    internal static unsafe ICCLinkIEFieldUnitConfig** Forward(ICCLinkIEFieldUnitConfig** value) => value;

    internal static unsafe ST_PARAM_LINKREFLESH_SETTING* Unwrap(ST_PARAM_LINKREFLESH_SETTING** iterator)
    {
        ST_PARAM_LINKREFLESH_SETTING* item = *iterator;
        return item;
    }

    /// <summary>
    /// Converts a link refresh count to bytes at 40 each, after the same limit check used for
    /// allocation.
    /// </summary>
    internal static uint GetLinkRefreshByteCount(uint count)
    {
        if (count > 107374182)
        {
            bdj();
        }
        return count * 40;
    }

    internal static unsafe ST_PARAM_NETCCOMPOSITION* Unwrap(ST_PARAM_NETCCOMPOSITION** iterator)
    {
        ST_PARAM_NETCCOMPOSITION* item = *iterator;
        return item;
    }

    /// <summary>
    /// Converts a net composition count to bytes at 420 each, after the same limit check used for
    /// allocation.
    /// </summary>
    internal static uint GetNetCompositionByteCount(uint count)
    {
        if (count > 10226112)
        {
            bdj();
        }
        return count * 420;
    }

    /// <summary>
    /// Zeroes the pair's three slots; neither the tag nor the allocator is read.
    /// </summary>
    internal static unsafe qs* InitializePdoMappingPair(qs* pair, _One_then_variadic_args_t tag, qi* allocator)
    {
        *(int*)pair = 0;
        *(int*)((nint)pair + 4) = 0;
        *(int*)((nint)pair + 8) = 0;
        return pair;
    }

    /// <summary>
    /// Moves the mappings in [first, last) to destination via cml, passing the vector address as
    /// the allocator, and returns what cml returns.
    /// </summary>
    internal static unsafe ST_PARAM_NETCOMPOSITION_PDOMAPPING* MovePdoMappingRange(
      oz* vector,
      ST_PARAM_NETCOMPOSITION_PDOMAPPING* first,
      ST_PARAM_NETCOMPOSITION_PDOMAPPING* last,
      ST_PARAM_NETCOMPOSITION_PDOMAPPING* destination)
    {
        return cml(first, last, destination, (qi*)vector);
    }

    /// <summary>
    /// Net composition version of ReleaseBackout: first is set to last, so the range becomes empty
    /// and last is returned.
    /// </summary>
    internal static unsafe ST_PARAM_NETCCOMPOSITION* ReleaseBackout(sy* backout)
    {
        ST_PARAM_NETCCOMPOSITION* last = *(ST_PARAM_NETCCOMPOSITION**)((nint)backout + 4);
        *(ST_PARAM_NETCCOMPOSITION**)backout = last;
        return last;
    }

    /// <summary>
    /// Runs cgx on each constructed 420-byte element between the backout's first and last slots.
    /// </summary>
    internal static unsafe void DestroyBackoutRange(sy* backout)
    {
        ST_PARAM_NETCCOMPOSITION* current;
        ST_PARAM_NETCCOMPOSITION* last = *(ST_PARAM_NETCCOMPOSITION**)((nint)backout + 4);
        for (current = *(ST_PARAM_NETCCOMPOSITION**)backout; (nint)current != (nint)last; current = (ST_PARAM_NETCCOMPOSITION*)((nint)current + 420))
        {
            cgx(current);
        }
    }

    /// <summary>
    /// Starts an empty net composition backout at destination and stores the allocator at offset 8.
    /// </summary>
    internal static unsafe sy* InitializeBackout(sy* backout, ST_PARAM_NETCCOMPOSITION* destination, sn* allocator)
    {
        *(ST_PARAM_NETCCOMPOSITION**)backout = destination;
        *(ST_PARAM_NETCCOMPOSITION**)((nint)backout + 4) = destination;
        *(sn**)((nint)backout + 8) = allocator;
        return backout;
    }

    internal static unsafe ST_PARAM_LINKREFLESH_SETTING* ReleaseBackout(sz* backout)
    {
        ST_PARAM_LINKREFLESH_SETTING* last = *(ST_PARAM_LINKREFLESH_SETTING**)((nint)backout + 4);
        *(ST_PARAM_LINKREFLESH_SETTING**)backout = last;
        return last;
    }

    /// <summary>
    /// Starts an empty link refresh backout at destination and stores the allocator at offset 8.
    /// </summary>
    internal static unsafe sz* InitializeBackout(sz* backout, ST_PARAM_LINKREFLESH_SETTING* destination, sm* allocator)
    {
        *(ST_PARAM_LINKREFLESH_SETTING**)backout = destination;
        *(ST_PARAM_LINKREFLESH_SETTING**)((nint)backout + 4) = destination;
        *(sm**)((nint)backout + 8) = allocator;
        return backout;
    }

    internal static unsafe ST_PARAM_NETCOMPOSITION_PDOMAPPING* Move(ST_PARAM_NETCOMPOSITION_PDOMAPPING* value) => value;

    internal static unsafe void MoveConstructPdoMapping(qi* allocator, ST_PARAM_NETCOMPOSITION_PDOMAPPING* target, ST_PARAM_NETCOMPOSITION_PDOMAPPING* source) => MovePdoMapping(target, source);

    internal static unsafe ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* Move(ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* value) => value;

    internal static unsafe ST_PARAM_LINKREFLESH_SETTING* Move(ST_PARAM_LINKREFLESH_SETTING* value) => value;

    /// <summary>
    /// Move-constructs item at the backout's last pointer through dkb, then advances last by 40
    /// bytes.
    /// </summary>
    internal static unsafe void MoveIntoBackout(sz* backout, ST_PARAM_LINKREFLESH_SETTING* item)
    {
        dkb(*(ST_PARAM_LINKREFLESH_SETTING**)((nint)backout + 4), item);
        *(int*)((nint)backout + 4) = *(int*)((nint)backout + 4) + 40;
    }

    internal static unsafe ST_PARAM_NETCCOMPOSITION* Move(ST_PARAM_NETCCOMPOSITION* value) => value;

    /// <summary>
    /// Move-constructs item at the backout's last pointer through dkc, then advances last by 420
    /// bytes.
    /// </summary>
    internal static unsafe void MoveIntoBackout(sy* backout, ST_PARAM_NETCCOMPOSITION* item)
    {
        dkc(*(ST_PARAM_NETCCOMPOSITION**)((nint)backout + 4), item);
        *(int*)((nint)backout + 4) = *(int*)((nint)backout + 4) + 420;
    }

    internal static unsafe qi* Forward(qi* value) => value;

    /// <summary>
    /// Moves one PDO mapping: the eight header bytes are copied field by field (a byte, three
    /// ushorts at offsets 1, 3 and 5, then a byte at 7).
    /// </summary>
    internal static unsafe ST_PARAM_NETCOMPOSITION_PDOMAPPING* MovePdoMapping(
      ST_PARAM_NETCOMPOSITION_PDOMAPPING* target,
      ST_PARAM_NETCOMPOSITION_PDOMAPPING* source)
    {
        *(byte*)target = *(byte*)source;
        *(ushort*)((nint)target + 1) = *(ushort*)((nint)source + 1);
        *(ushort*)((nint)target + 3) = *(ushort*)((nint)source + 3);
        *(ushort*)((nint)target + 5) = *(ushort*)((nint)source + 5);
        *(byte*)((nint)target + 7) = *(byte*)((nint)source + 7);
        // The entry vector at offset 8 is handed over rather than copied, so both mappings never
        // own the same entry storage; 8 header bytes plus three 4-byte slots make the 20-byte
        // element.
        MoveEntryVector((pc*)((nint)target + 8), (pc*)((nint)source + 8));
        return target;
    }

    /// <summary>
    /// Transfers the three entry pointers from source to target and leaves the source with null
    /// first, last and end.
    /// </summary>
    internal static unsafe pc* MoveEntryVector(pc* target, pc* source)
    {
        ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* first, last;
        // Each source slot is read and zeroed before any target slot is written, so moving a
        // vector onto itself still leaves its original pointers in place.
        ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* end = *(ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY**)((nint)source + 8);
        *(int*)((nint)source + 8) = 0;
        last = *(ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY**)((nint)source + 4);
        *(int*)((nint)source + 4) = 0;
        first = *(ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY**)source;
        *(int*)source = 0;
        *(ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY**)target = first;
        *(ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY**)((nint)target + 4) = last;
        *(ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY**)((nint)target + 8) = end;
        return target;
    }

    internal static unsafe ST_PARAM_LINKREFLESH_SETTING* Identity(ST_PARAM_LINKREFLESH_SETTING* value) => value;

    internal static unsafe void MoveConstructLinkRefresh(sm* allocator, ST_PARAM_LINKREFLESH_SETTING* target, ST_PARAM_LINKREFLESH_SETTING* source) => dkb(target, source);

    internal static unsafe ST_PARAM_NETCCOMPOSITION* Identity(ST_PARAM_NETCCOMPOSITION* value) => value;

    internal static unsafe void MoveConstructNetComposition(sn* allocator, ST_PARAM_NETCCOMPOSITION* target, ST_PARAM_NETCCOMPOSITION* source) => dkc(target, source);

    /// <summary>
    /// Copy-constructs item at the backout's last pointer through bpp, then advances last by 20
    /// bytes; the source mapping keeps its contents.
    /// </summary>
    internal static unsafe void CopyIntoBackout(sw* backout, ST_PARAM_NETCOMPOSITION_PDOMAPPING* item)
    {
        bpp(*(ST_PARAM_NETCOMPOSITION_PDOMAPPING**)((nint)backout + 4), item);
        *(int*)((nint)backout + 4) = *(int*)((nint)backout + 4) + 20;
    }

    internal static unsafe ps* Forward(ps* value) => value;

    /// <summary>
    /// Stores the pointer read from newValue into value and returns the pointer that was there
    /// before.
    /// </summary>
    internal static unsafe ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* Exchange(
      ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY** value,
      void** newValue)
    {
        ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* oldValue = *value;
        *value = (ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY*)*newValue;
        return oldValue;
    }

    /// <summary>
    /// Fills the pair's three slots from the pointers that first, last and end refer to; the tag
    /// and allocator are not read.
    /// </summary>
    internal static unsafe qj* InitializeEntryPair(
      qj* pair,
      _One_then_variadic_args_t tag,
      ps* allocator,
      ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY** first,
      ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY** last,
      ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY** end)
    {
        *(ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY**)pair = *first;
        *(ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY**)((nint)pair + 4) = *last;
        *(ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY**)((nint)pair + 8) = *end;
        return pair;
    }

    /// <summary>
    /// Moves a whole PDO mapping vector the same way MoveEntryVector moves an entry vector: read
    /// and zero the source slots, then write them to the target.
    /// </summary>
    internal static unsafe oz* MovePdoMappingVector(oz* target, oz* source)
    {
        ST_PARAM_NETCOMPOSITION_PDOMAPPING* first;
        ST_PARAM_NETCOMPOSITION_PDOMAPPING* end = *(ST_PARAM_NETCOMPOSITION_PDOMAPPING**)((nint)source + 8);
        *(int*)((nint)source + 8) = 0;
        ST_PARAM_NETCOMPOSITION_PDOMAPPING* last = *(ST_PARAM_NETCOMPOSITION_PDOMAPPING**)((nint)source + 4);
        *(int*)((nint)source + 4) = 0;
        first = *(ST_PARAM_NETCOMPOSITION_PDOMAPPING**)source;
        *(int*)source = 0;
        *(ST_PARAM_NETCOMPOSITION_PDOMAPPING**)target = first;
        *(ST_PARAM_NETCOMPOSITION_PDOMAPPING**)((nint)target + 4) = last;
        *(ST_PARAM_NETCOMPOSITION_PDOMAPPING**)((nint)target + 8) = end;
        return target;
    }

    /// <summary>
    /// Stores first, last and end into the value's three slots in that order.
    /// </summary>
    internal static unsafe rc* InitializeEntryVectorValue(
      rc* value,
      ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* first,
      ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* last,
      ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* end)
    {
        *(ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY**)value = first;
        *(ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY**)((nint)value + 4) = last;
        *(ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY**)((nint)value + 8) = end;
        return value;
    }

    internal static unsafe ST_PARAM_NETCOMPOSITION_PDOMAPPING* Identity(ST_PARAM_NETCOMPOSITION_PDOMAPPING* value) => value;

    internal static unsafe void CopyConstructPdoMapping(qi* allocator, ST_PARAM_NETCOMPOSITION_PDOMAPPING* target, ST_PARAM_NETCOMPOSITION_PDOMAPPING* source) => bpp(target, source);

    internal static unsafe ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY** Forward(ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY** value) => value;

    internal static unsafe qi* Move(qi* value) => value;

    internal static unsafe ST_PARAM_NETCOMPOSITION_PDOMAPPING* Exchange(
      ST_PARAM_NETCOMPOSITION_PDOMAPPING** value,
      void** newValue)
    {
        ST_PARAM_NETCOMPOSITION_PDOMAPPING* oldValue = *value;
        *value = (ST_PARAM_NETCOMPOSITION_PDOMAPPING*)*newValue;
        return oldValue;
    }

    /// <summary>
    /// Copies into the pair the three mapping pointers referred to by first, last and end, matching
    /// the vector slot layout.
    /// </summary>
    internal static unsafe qs* InitializePdoMappingPair(
      qs* pair,
      _One_then_variadic_args_t tag,
      qi* allocator,
      ST_PARAM_NETCOMPOSITION_PDOMAPPING** first,
      ST_PARAM_NETCOMPOSITION_PDOMAPPING** last,
      ST_PARAM_NETCOMPOSITION_PDOMAPPING** end)
    {
        *(ST_PARAM_NETCOMPOSITION_PDOMAPPING**)pair = *first;
        *(ST_PARAM_NETCOMPOSITION_PDOMAPPING**)((nint)pair + 4) = *last;
        *(ST_PARAM_NETCOMPOSITION_PDOMAPPING**)((nint)pair + 8) = *end;
        return pair;
    }

    internal static unsafe rb* InitializePdoMappingVectorValue(
      rb* value,
      ST_PARAM_NETCOMPOSITION_PDOMAPPING* first,
      ST_PARAM_NETCOMPOSITION_PDOMAPPING* last,
      ST_PARAM_NETCOMPOSITION_PDOMAPPING* end)
    {
        *(ST_PARAM_NETCOMPOSITION_PDOMAPPING**)value = first;
        *(ST_PARAM_NETCOMPOSITION_PDOMAPPING**)((nint)value + 4) = last;
        *(ST_PARAM_NETCOMPOSITION_PDOMAPPING**)((nint)value + 8) = end;
        return value;
    }

    internal static unsafe ST_PARAM_NETCOMPOSITION_PDOMAPPING** Forward(ST_PARAM_NETCOMPOSITION_PDOMAPPING** value) => value;

    /// <summary>
    /// A null source counts as length 0; otherwise wcsnlen stops at maxCount, so "abc" with
    /// maxCount 2 gives 2.
    /// </summary>
    internal static unsafe uint GetBoundedLength(char* source, uint maxCount)
    {
        return source == null ? 0U : wcsnlen(source, maxCount);
    }

    /// <summary>
    /// The element count is the int 8 bytes into the array object.
    /// </summary>
    internal static unsafe int GetByteArraySize(CByteArray* array) => *(int*)((nint)array + 8);

    /// <summary>
    /// Appends by writing at index equal to the current count through dhk, and returns that index;
    /// a size of 5 writes at 5 and returns 5.
    /// </summary>
    internal static unsafe int AddByte(CByteArray* array, byte value)
    {
        int index = *(int*)((nint)array + 8);
        dhk(array, index, value);
        return index;
    }

    /// <summary>
    /// Placement form: no memory is obtained, and the given address is returned as the object's
    /// location while size is ignored.
    /// </summary>
    internal static unsafe void* @new(uint size, void* where, o.__clr_placement_new_t placement) => where;

    /// <summary>
    /// Zeroes the unit's three 4-byte slots before use.
    /// </summary>
    internal static unsafe ST_PARAM_NETCCOMPOSITION_SLICEIO_EXUNIT* InitializeSliceIoExtensionUnit(ST_PARAM_NETCCOMPOSITION_SLICEIO_EXUNIT* unit)
    {
        *(int*)unit = 0;
        *(int*)((nint)unit + 4) = 0;
        *(int*)((nint)unit + 8) = 0;
        return unit;
    }

    /// <summary>
    /// Member-wise assignment: ints at offsets 0, 4, 8 and 16 are copied directly, and the field at
    /// 12 goes through dhl.
    /// </summary>
    internal static unsafe _ST_MSF_SERVICEMGR_UNIT_CODE_ID_INFO_WRAP* AssignUnitCodeIdInfo(
      _ST_MSF_SERVICEMGR_UNIT_CODE_ID_INFO_WRAP* target,
      _ST_MSF_SERVICEMGR_UNIT_CODE_ID_INFO_WRAP* source)
    {
        // Assigning an object to itself skips all copying and returns it unchanged.
        if ((nint)target != (nint)source)
        {
            *(int*)target = *(int*)source;
            *(int*)((nint)target + 4) = *(int*)((nint)source + 4);
            *(int*)((nint)target + 8) = *(int*)((nint)source + 8);
            dhl((ATL.tn*)((nint)target + 12), (ATL.tn*)((nint)source + 12));
            *(int*)((nint)target + 16) = *(int*)((nint)source + 16);
        }
        return target;
    }

    /// <summary>
    /// Zeroes both slots, so a later ReleaseHolder sees a null pointer at offset 4 and does
    /// nothing.
    /// </summary>
    internal static unsafe tc* InitializeHolder(tc* holder)
    {
        *(int*)holder = 0;
        *(int*)((nint)holder + 4) = 0;
        return holder;
    }

    internal static unsafe td* InitializeHolder(td* holder)
    {
        *(int*)holder = 0;
        *(int*)((nint)holder + 4) = 0;
        return holder;
    }

    /// <summary>
    /// Unlike the sx overload, this one reads the pointer from the second slot (offset 4) and
    /// passes it to beh only when it is non-zero.
    /// </summary>
    internal static unsafe void ReleaseHolder(tc* holder)
    {
        uint pointer = (uint)*(int*)((nint)holder + 4);
        if (pointer == 0)
        {
            return;
        }
        beh(pointer);
    }

    /// <summary>
    /// Sets last back to first, so the vector's size becomes zero while its storage and
    /// end-of-storage pointer stay as they were.
    /// </summary>
    internal static unsafe void ClearSliceIoVector(tb* vector)
    {
        *(int*)((nint)vector + 4) = *(int*)vector;
    }

    internal static unsafe void PushSliceIoUnit(tb* vector, ST_PARAM_NETCCOMPOSITION_SLICEIO_EXUNIT* unit) => coo(vector, unit);

    internal static unsafe void ReleaseSliceIoVector(tb* vector) => coz(vector);

    /// <summary>
    /// Zeroes first, last and end, giving an empty vector with no storage.
    /// </summary>
    internal static unsafe tb* InitializeSliceIoVector(tb* vector)
    {
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        return vector;
    }

    /// <summary>
    /// Adds position in ushort units to the buffer's first pointer, so position 3 points 6 bytes
    /// past the start.
    /// </summary>
    internal static unsafe ushort* GetCharacterPointer(ox* buffer, uint position)
    {
        return *(ushort**)buffer + position;
    }

    /// <summary>
    /// Empties the character buffer by setting last equal to first; the storage itself is kept.
    /// </summary>
    internal static unsafe void ClearCharacterBuffer(ox* buffer)
    {
        *(int*)((nint)buffer + 4) = *(int*)buffer;
    }

    internal static unsafe void PushCharacter(ox* buffer, ushort* character) => cou(buffer, character);

    /// <summary>
    /// Same release rule as the tc overload: a non-zero pointer at offset 4 goes to beh, and zero
    /// is ignored.
    /// </summary>
    internal static unsafe void ReleaseHolder(td* holder)
    {
        uint pointer = (uint)*(int*)((nint)holder + 4);
        if (pointer == 0)
        {
            return;
        }
        beh(pointer);
    }

    /// <summary>
    /// Returns the same address, reinterpreted as te.
    /// </summary>
    internal static unsafe te* GetSliceIoVectorBase(tb* vector) => (te*)vector;

    internal static unsafe void DestroySliceIoRange(
      tb* vector,
      ST_PARAM_NETCCOMPOSITION_SLICEIO_EXUNIT* first,
      ST_PARAM_NETCCOMPOSITION_SLICEIO_EXUNIT* last)
    {
    }
}

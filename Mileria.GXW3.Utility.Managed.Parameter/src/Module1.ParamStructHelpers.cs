/*
 * Sets up native parameter structures, and small containers held in native memory, by writing
 * through raw pointers at fixed byte offsets. Initializers fill default values and return the same
 * pointer. Copy, move and destroy routines handle scalar fields inline and pass each embedded
 * region to a helper. Containers are three 32-bit words, from which index, count, clear and append
 * are computed with fixed element strides. A managed dictionary is reached from native memory
 * through a GCHandle value kept in one word, set up by InitCreatorMap and ended by FreeCreatorMap.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using Native = Mileria.GXW3.Utility.Native.Parameter;
using CreatorMap = System.Collections.Generic.Dictionary<uint, Mileria.GXW3.Utility.Managed.Parameter.DelegateCreateIntermediateParam>;

internal partial class Module1
{
    /// <summary>
    /// Writes 0 into the first 32-bit field and 65535 into the second at byte offset 4. It returns
    /// the same pointer so the call can sit inside an expression.
    /// </summary>
    internal static unsafe Native.ST_PARAM_NET_LINKDEV* InitNetLinkDev(Native.ST_PARAM_NET_LINKDEV* h)
    {
        *(int*)h = 0;
        *(int*)((byte*)h + 4) = 65535;
        return h;
    }

    /// <summary>
    /// Applies the InitNetLinkDev pattern to six consecutive 8-byte pairs. Pair i starts at byte
    /// i*8, so index 5 writes at offsets 40 and 44, and bytes 0 through 47 are covered.
    /// </summary>
    internal static unsafe Native.ST_PARAM_NETCOMPOSITION_LINKDEV* InitNetCompositionLinkDev(Native.ST_PARAM_NETCOMPOSITION_LINKDEV* h)
    {
        byte* p = (byte*)h;
        for (int index = 0; index < 6; index++)
        {
            *(int*)(p + index * 8) = 0;
            *(int*)(p + index * 8 + 4) = 65535;
        }
        return h;
    }

    internal static unsafe Native.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* InitPdoMappingEntry(Native.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* h)
    {
        byte* p = (byte*)h;
        *(sbyte*)p = 0;
        *(sbyte*)(p + 1) = 0;
        *(short*)(p + 2) = 0;
        return h;
    }

    /// <summary>
    /// Clears a packed header before the three words at offset 8: a byte, three 16-bit values at
    /// the odd offsets 1, 3 and 5, and a byte at 7.
    /// </summary>
    internal static unsafe Native.ST_PARAM_NETCOMPOSITION_PDOMAPPING* InitPdoMapping(Native.ST_PARAM_NETCOMPOSITION_PDOMAPPING* h)
    {
        byte* p = (byte*)h;
        *(sbyte*)p = 0;
        *(short*)(p + 1) = 0;
        *(short*)(p + 3) = 0;
        *(short*)(p + 5) = 0;
        *(sbyte*)(p + 7) = 0;
        // The words at offset 8 are the region that CopyPdoMapping passes to bax and
        // DestroyPdoMapping passes to bff. They start at zero, the same pattern the container
        // initializers below use.
        int* entries = (int*)(p + 8);
        entries[0] = 0;
        entries[1] = 0;
        entries[2] = 0;
        return h;
    }

    internal static unsafe Native.ST_PARAM_NETCCOMPOSITION_SLICEIO_EXUNIT* InitSliceIoExUnit(Native.ST_PARAM_NETCCOMPOSITION_SLICEIO_EXUNIT* h)
    {
        int* fields = (int*)h;
        fields[0] = 0;
        fields[1] = 0;
        fields[2] = 0;
        return h;
    }

    /// <summary>
    /// Zeroes four 32-bit fields and a 16-bit field at offset 16, so the scalar part ends at byte
    /// 18.
    /// </summary>
    internal static unsafe Native.ST_PARAM_NET_BASIC_COMPOSITION* InitNetBasicComposition(Native.ST_PARAM_NET_BASIC_COMPOSITION* h)
    {
        byte* p = (byte*)h;
        *(int*)p = 0;
        *(int*)(p + 4) = 0;
        *(int*)(p + 8) = 0;
        *(int*)(p + 12) = 0;
        *(short*)(p + 16) = 0;
        // Offset 18 is not 4-byte aligned. These three words are the region that Copy, Move and
        // DestroyNetBasicComposition hand to baj, crv and beu.
        int* extArray = (int*)(p + 18);
        extArray[0] = 0;
        extArray[1] = 0;
        extArray[2] = 0;
        return h;
    }

    /// <summary>
    /// Two 16-bit values come first, then three 32-bit values from offset 4, so 16 bytes are
    /// written in all.
    /// </summary>
    internal static unsafe Native.ST_PARAM_NET_BASIC_LINK_SCAN* InitNetBasicLinkScan(Native.ST_PARAM_NET_BASIC_LINK_SCAN* h)
    {
        byte* p = (byte*)h;
        *(short*)p = 0;
        *(short*)(p + 2) = 0;
        *(int*)(p + 4) = 0;
        *(int*)(p + 8) = 0;
        *(int*)(p + 12) = 0;
        return h;
    }

    /// <summary>
    /// Unlike most initializers here, the first field starts at 8 rather than zero.
    /// </summary>
    internal static unsafe Native.ST_PARAM_INTERRUPT* InitInterrupt(Native.ST_PARAM_INTERRUPT* h)
    {
        int* fields = (int*)h;
        fields[0] = 8;
        fields[1] = 0;
        return h;
    }

    internal static unsafe Native.ST_PARAM_ROUTINGSETTING* InitRoutingSetting(Native.ST_PARAM_ROUTINGSETTING* h)
    {
        int* fields = (int*)h;
        fields[0] = 0;
        fields[1] = 0;
        fields[2] = 0;
        fields[3] = 0;
        return h;
    }

    /// <summary>
    /// Uses the same four-word zero fill as InitRoutingSetting, applied to a different structure.
    /// </summary>
    internal static unsafe Native.ST_PARAM_ETHER_REFLESH_RANGE* InitEtherRefreshRange(Native.ST_PARAM_ETHER_REFLESH_RANGE* h)
    {
        int* fields = (int*)h;
        fields[0] = 0;
        fields[1] = 0;
        fields[2] = 0;
        fields[3] = 0;
        return h;
    }

    /// <summary>
    /// Writes three 16-bit fields at offsets 0, 2 and 4, then three words at offset 6 that
    /// DestroyEtherRefreshSetting later passes to bed.
    /// </summary>
    internal static unsafe Native.ST_PARAM_ETHER_REFLESH_SETTING* InitEtherRefreshSetting(Native.ST_PARAM_ETHER_REFLESH_SETTING* h)
    {
        byte* p = (byte*)h;
        *(short*)p = 0;
        *(short*)(p + 2) = 0;
        *(short*)(p + 4) = 0;
        int* ranges = (int*)(p + 6);
        ranges[0] = 0;
        ranges[1] = 0;
        ranges[2] = 0;
        return h;
    }

    /// <summary>
    /// Two 32-bit fields are followed by three words at offset 8, which
    /// DestroyIpRelationInfoSetting passes to beu.
    /// </summary>
    internal static unsafe Native.ST_PARAM_IPRELATIONINFO_SETTING* InitIpRelationInfoSetting(Native.ST_PARAM_IPRELATIONINFO_SETTING* h)
    {
        byte* p = (byte*)h;
        *(int*)p = 0;
        *(int*)(p + 4) = 0;
        int* networks = (int*)(p + 8);
        networks[0] = 0;
        networks[1] = 0;
        networks[2] = 0;
        return h;
    }

    /// <summary>
    /// Both 16-byte blocks share one layout: a 16-bit field set to 1, a 32-bit field at +2, bytes
    /// at +6 and +7, and 32-bit fields at +8 and +12. Block 1 starts at byte 16, so its leading 1
    /// lands at offset 16.
    /// </summary>
    internal static unsafe Native.ST_PARAM_LINKTRANSFER_SETTING* InitLinkTransferSetting(Native.ST_PARAM_LINKTRANSFER_SETTING* h)
    {
        byte* p = (byte*)h;
        for (int block = 0; block < 2; block++)
        {
            byte* b = p + block * 16;
            *(short*)b = 1;
            *(int*)(b + 2) = 0;
            *(sbyte*)(b + 6) = 0;
            *(sbyte*)(b + 7) = 0;
            *(int*)(b + 8) = 0;
            *(int*)(b + 12) = 0;
        }
        *(int*)(p + 32) = 0;
        // By this point 36 bytes have been written: two 16-byte blocks plus the trailing 32-bit
        // field at offset 32.
        return h;
    }

    /// <summary>
    /// Zeroes five consecutive 32-bit fields, 20 bytes in all.
    /// </summary>
    internal static unsafe Native.ST_PARAM_MULTIMASTERFUNC_SETTING* InitMultiMasterFuncSetting(Native.ST_PARAM_MULTIMASTERFUNC_SETTING* h)
    {
        int* fields = (int*)h;
        for (int index = 0; index < 5; index++)
        {
            fields[index] = 0;
        }
        return h;
    }

    /// <summary>
    /// The MarshalAs attribute makes the result travel as a one-byte value to native callers. Only
    /// exactly 1 gives true, so 0 and 2 both give false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsUnitNumberOne(uint unit)
    {
        return unit == 1u;
    }

    internal static unsafe Native.ST_PARAM_SYNCHROMASTERINFO* InitSynchroMasterInfo(Native.ST_PARAM_SYNCHROMASTERINFO* h)
    {
        int* fields = (int*)h;
        fields[0] = 0;
        fields[1] = 0;
        return h;
    }

    internal static unsafe Native.ST_PARAM_BACNET_ACCUMULATOR_OBJECT* InitBacnetAccumulatorObject(Native.ST_PARAM_BACNET_ACCUMULATOR_OBJECT* h)
    {
        int* fields = (int*)h;
        fields[0] = 0;
        fields[1] = 0;
        fields[2] = 0;
        fields[3] = 0;
        return h;
    }

    /// <summary>
    /// Two 32-bit integers are followed by a float at offset 8, and all three are set to zero.
    /// </summary>
    internal static unsafe Native.ST_PARAM_BACNET_ANALOG_OBJECT* InitBacnetAnalogObject(Native.ST_PARAM_BACNET_ANALOG_OBJECT* h)
    {
        byte* p = (byte*)h;
        *(int*)p = 0;
        *(int*)(p + 4) = 0;
        *(float*)(p + 8) = 0f;
        return h;
    }

    /// <summary>
    /// Five 32-bit fields are zeroed, the sixth at offset 20 is set to 1, and the byte at offset 24
    /// is cleared, so 25 bytes are written.
    /// </summary>
    internal static unsafe Native.ST_PARAM_DEVWRITEPROHIBITION* InitDevWriteProhibition(Native.ST_PARAM_DEVWRITEPROHIBITION* h)
    {
        byte* p = (byte*)h;
        *(int*)p = 0;
        *(int*)(p + 4) = 0;
        *(int*)(p + 8) = 0;
        *(int*)(p + 12) = 0;
        *(int*)(p + 16) = 0;
        *(int*)(p + 20) = 1;
        *(sbyte*)(p + 24) = 0;
        return h;
    }

    /// <summary>
    /// Defaults are 4095 in the first word and -1 (all bits set) in the next two. The last three
    /// are zero because offset 12 is the region DestroyEventHistoryFilterSetting hands to bcp, the
    /// routine DestroyIntVector uses, and InitIntVector starts such a region the same way.
    /// </summary>
    internal static unsafe Native.ST_PARAM_EVENTHISTORYFILTER_SETTING* InitEventHistoryFilterSetting(Native.ST_PARAM_EVENTHISTORYFILTER_SETTING* h)
    {
        int* fields = (int*)h;
        fields[0] = 4095;
        fields[1] = -1;
        fields[2] = -1;
        fields[3] = 0;
        fields[4] = 0;
        fields[5] = 0;
        return h;
    }

    /// <summary>
    /// Copies the header field by field at the same offsets InitPdoMapping clears. The region at
    /// offset 8 goes to bax, destination first.
    /// </summary>
    internal static unsafe Native.ST_PARAM_NETCOMPOSITION_PDOMAPPING* CopyPdoMapping(Native.ST_PARAM_NETCOMPOSITION_PDOMAPPING* h, Native.ST_PARAM_NETCOMPOSITION_PDOMAPPING* source)
    {
        byte* dst = (byte*)h;
        byte* src = (byte*)source;
        *dst = *src;
        *(ushort*)(dst + 1) = *(ushort*)(src + 1);
        *(ushort*)(dst + 3) = *(ushort*)(src + 3);
        *(ushort*)(dst + 5) = *(ushort*)(src + 5);
        *(dst + 7) = *(src + 7);
        bax((std.gm*)(dst + 8), (std.gm*)(src + 8));
        return h;
    }

    /// <summary>
    /// Only the region at offset 8 is passed on for release; the header fields before it are left
    /// as they are.
    /// </summary>
    internal static unsafe void DestroyPdoMapping(Native.ST_PARAM_NETCOMPOSITION_PDOMAPPING* h)
    {
        bff((std.gm*)((byte*)h + 8));
    }

    /// <summary>
    /// Passes the region at byte offset 7 to beu. The same routine takes offset 18 of the net basic
    /// composition and offset 8 of the IP relation setting.
    /// </summary>
    internal static unsafe void DestroySimCpuCommTransTarget(Native.ST_PARAM_SIM_CPU_COMM_TRANS_TARGET* h)
    {
        beu((std.gc*)((byte*)h + 7));
    }

    /// <summary>
    /// Passes the same address to bnr twice, once under each of two pointer types.
    /// </summary>
    internal static unsafe void ReleaseStorage(std.fg* h)
    {
        bnr((std.iu*)h, (std.jx*)h);
    }

    /// <summary>
    /// Releases the region that CopyNetBasicComposition and MoveNetBasicComposition fill at offset
    /// 18.
    /// </summary>
    internal static unsafe void DestroyNetBasicComposition(Native.ST_PARAM_NET_BASIC_COMPOSITION* h)
    {
        beu((std.gc*)((byte*)h + 18));
    }

    /// <summary>
    /// Copies the scalar fields directly: four ints and a 16-bit value. Only the region at offset
    /// 18 goes through baj, so this layout must stay in step with InitNetBasicComposition.
    /// </summary>
    internal static unsafe Native.ST_PARAM_NET_BASIC_COMPOSITION* CopyNetBasicComposition(Native.ST_PARAM_NET_BASIC_COMPOSITION* h, Native.ST_PARAM_NET_BASIC_COMPOSITION* source)
    {
        byte* dst = (byte*)h;
        byte* src = (byte*)source;
        *(int*)dst = *(int*)src;
        *(int*)(dst + 4) = *(int*)(src + 4);
        *(int*)(dst + 8) = *(int*)(src + 8);
        *(int*)(dst + 12) = *(int*)(src + 12);
        *(ushort*)(dst + 16) = *(ushort*)(src + 16);
        baj((std.gc*)(dst + 18), (std.gc*)(src + 18));
        return h;
    }

    /// <summary>
    /// Does the same scalar copy as CopyNetBasicComposition, but the region at offset 18 is handed
    /// to crv instead of baj.
    /// </summary>
    internal static unsafe Native.ST_PARAM_NET_BASIC_COMPOSITION* MoveNetBasicComposition(Native.ST_PARAM_NET_BASIC_COMPOSITION* h, Native.ST_PARAM_NET_BASIC_COMPOSITION* source)
    {
        byte* dst = (byte*)h;
        byte* src = (byte*)source;
        *(int*)dst = *(int*)src;
        *(int*)(dst + 4) = *(int*)(src + 4);
        *(int*)(dst + 8) = *(int*)(src + 8);
        *(int*)(dst + 12) = *(int*)(src + 12);
        *(ushort*)(dst + 16) = *(ushort*)(src + 16);
        crv((std.gc*)(dst + 18), (std.gc*)(src + 18));
        return h;
    }

    /// <summary>
    /// Offset 6 is the region InitEtherRefreshSetting zeroed after its three 16-bit fields.
    /// </summary>
    internal static unsafe void DestroyEtherRefreshSetting(Native.ST_PARAM_ETHER_REFLESH_SETTING* h)
    {
        bed((std.gd*)((byte*)h + 6));
    }

    internal static unsafe void DestroyIpRelationInfoSetting(Native.ST_PARAM_IPRELATIONINFO_SETTING* h)
    {
        beu((std.gc*)((byte*)h + 8));
    }

    /// <summary>
    /// The leading 32-bit field is not written here. Only the three words at offset 4 are zeroed,
    /// and that is the region the destroy, copy and move routines for this structure pass on.
    /// </summary>
    internal static unsafe Native.ST_PARAM_INITIALSETTING* InitInitialSetting(Native.ST_PARAM_INITIALSETTING* h)
    {
        int* items = (int*)((byte*)h + 4);
        items[0] = 0;
        items[1] = 0;
        items[2] = 0;
        return h;
    }

    internal static unsafe void DestroyInitialSetting(Native.ST_PARAM_INITIALSETTING* h)
    {
        bdm((std.fv*)((byte*)h + 4));
    }

    /// <summary>
    /// The leading int is copied directly, and the regions at offset 4 go to ayj, destination
    /// first.
    /// </summary>
    internal static unsafe Native.ST_PARAM_INITIALSETTING* CopyInitialSetting(Native.ST_PARAM_INITIALSETTING* h, Native.ST_PARAM_INITIALSETTING* source)
    {
        *(int*)h = *(int*)source;
        ayj((std.fv*)((byte*)h + 4), (std.fv*)((byte*)source + 4));
        return h;
    }

    /// <summary>
    /// Copies the same way as CopyInitialSetting, except the region at offset 4 goes through crs.
    /// </summary>
    internal static unsafe Native.ST_PARAM_INITIALSETTING* MoveInitialSetting(Native.ST_PARAM_INITIALSETTING* h, Native.ST_PARAM_INITIALSETTING* source)
    {
        *(int*)h = *(int*)source;
        crs((std.fv*)((byte*)h + 4), (std.fv*)((byte*)source + 4));
        return h;
    }

    /// <summary>
    /// The three words start at byte offset 1, after a leading byte left untouched.
    /// DestroyAutoRefreshBlockData hands this region to bcs, the routine DestroyDevDataVector uses.
    /// </summary>
    internal static unsafe Native.ST_PARAM_AUTOREFRESH_SETTING_BLOCKDATA* InitAutoRefreshBlockData(Native.ST_PARAM_AUTOREFRESH_SETTING_BLOCKDATA* h)
    {
        int* devices = (int*)((byte*)h + 1);
        devices[0] = 0;
        devices[1] = 0;
        devices[2] = 0;
        return h;
    }

    internal static unsafe void DestroyAutoRefreshBlockData(Native.ST_PARAM_AUTOREFRESH_SETTING_BLOCKDATA* h)
    {
        bcs((std.fm*)((byte*)h + 1));
    }

    /// <summary>
    /// Skips the first two bytes, then clears bytes 2 and 3 and 32-bit values at offsets 4 and 8.
    /// That writes bytes 2 through 11 of a record that DevDataAt spaces 16 bytes apart.
    /// </summary>
    internal static unsafe Native.ST_PARAM_AUTOREFRESH_SETTING_DEVDATA* InitAutoRefreshDevData(Native.ST_PARAM_AUTOREFRESH_SETTING_DEVDATA* h)
    {
        byte* p = (byte*)h + 2;
        *(sbyte*)p = 0;
        *(sbyte*)(p + 1) = 0;
        *(int*)(p + 2) = 0;
        *(int*)(p + 6) = 0;
        return h;
    }

    internal static unsafe void DestroyEventHistoryFilterSetting(Native.ST_PARAM_EVENTHISTORYFILTER_SETTING* h)
    {
        // Offset 12 is where InitEventHistoryFilterSetting's three trailing zero words begin.
        bcp((std.ff*)((byte*)h + 12));
    }

    /// <summary>
    /// The iterator is one 32-bit address, so two iterators differ exactly when their addresses
    /// differ.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DevRangeIteratorNotEqual(std.fj* h, std.fj* right)
    {
        return *(int*)h != *(int*)right;
    }

    /// <summary>
    /// Advances by 17 bytes, the stride this iterator assumes between range records.
    /// </summary>
    internal static unsafe std.fj* DevRangeIteratorIncrement(std.fj* h)
    {
        *(int*)h = *(int*)h + 17;
        return h;
    }

    /// <summary>
    /// Reinterprets the stored address as a pointer to the current range record.
    /// </summary>
    internal static unsafe Native.ST_PARAM_DEVRANGE* DevRangeIteratorGet(std.fj* h)
    {
        return (Native.ST_PARAM_DEVRANGE*)*(int*)h;
    }

    /// <summary>
    /// The address is the first word plus position*60, so position 3 lands 180 bytes past the
    /// start. Position must be below RemoteIoSlaveStationCount; nothing here checks it.
    /// </summary>
    internal static unsafe Native.ST_PARAM_REMOTEIO_SLAVESTATION_SETTING* RemoteIoSlaveStationAt(std.fi* h, uint position)
    {
        return (Native.ST_PARAM_REMOTEIO_SLAVESTATION_SETTING*)((int)(position * 60u) + *(int*)h);
    }

    internal static unsafe uint RemoteIoSlaveStationCount(std.fi* h)
    {
        int* fields = (int*)h;
        // The byte distance between the first two words is divided by the 60-byte stride, so 300
        // bytes gives 5 stations.
        return (uint)((fields[1] - fields[0]) / 60);
    }

    internal static unsafe void RemoteIoSlaveStationPushBack(std.fi* h, Native.ST_PARAM_REMOTEIO_SLAVESTATION_SETTING* value)
    {
        // The element pointer that EmplaceBack returns is dropped.
        RemoteIoSlaveStationEmplaceBack(h, value);
    }

    internal static unsafe Native.ST_PARAM_REMOTEIO_SLAVESTATION_SETTING* RemoteIoSlaveStationEmplaceBack(std.fi* h, Native.ST_PARAM_REMOTEIO_SLAVESTATION_SETTING* value)
    {
        int* fields = (int*)h;
        int last = fields[1];
        // When the end word differs from the third word, the element is built in place at the end.
        // When they are equal, the append goes to blq along with the current end address.
        if (last != fields[2])
        {
            return RemoteIoSlaveStationEmplaceAtEnd(h, value);
        }
        return blq(h, (Native.ST_PARAM_REMOTEIO_SLAVESTATION_SETTING*)last, value);
    }

    internal static unsafe Native.ST_PARAM_REMOTEIO_SLAVESTATION_SETTING* RemoteIoSlaveStationEmplaceAtEnd(std.fi* h, Native.ST_PARAM_REMOTEIO_SLAVESTATION_SETTING* value)
    {
        int* fields = (int*)h;
        // atg builds the new element at the current end address from value.
        atg((Native.ST_PARAM_REMOTEIO_SLAVESTATION_SETTING*)fields[1], value);
        int last = fields[1];
        // The end word moves forward only after atg returns, so the count takes in the element
        // once it has been written. The address read before the bump is what the caller gets back.
        fields[1] = last + 60;
        return (Native.ST_PARAM_REMOTEIO_SLAVESTATION_SETTING*)last;
    }

    internal static unsafe void DestroyRemoteIoSlaveStationVector(std.fi* h)
    {
        bci(h);
    }

    /// <summary>
    /// All three words are read from right and each is zeroed before being stored in h, which
    /// leaves right as an empty container. Whatever h held before is overwritten without being
    /// passed to any release routine.
    /// </summary>
    internal static unsafe std.fi* MoveRemoteIoSlaveStationVector(std.fi* h, std.fi* right)
    {
        int* source = (int*)right;
        int* target = (int*)h;
        int end = source[2];
        source[2] = 0;
        int last = source[1];
        source[1] = 0;
        int first = source[0];
        source[0] = 0;
        target[0] = first;
        target[1] = last;
        target[2] = end;
        return h;
    }

    /// <summary>
    /// With all three words zero, the count reads as 0 and EmplaceBack finds end equal to the third
    /// word. The first append therefore goes through blq.
    /// </summary>
    internal static unsafe std.fi* InitRemoteIoSlaveStationVector(std.fi* h)
    {
        int* fields = (int*)h;
        fields[0] = 0;
        fields[1] = 0;
        fields[2] = 0;
        return h;
    }

    [SecuritySafeCritical]
    internal static unsafe CreatorMap CreatorMapValue(fk* h)
    {
        // The first word of h holds the IntPtr form of a GCHandle made by InitCreatorMap. Its
        // target is cast back to the dictionary and is null until SetCreatorMap stores one.
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)h));
        return (CreatorMap)handle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe CreatorMap CreatorMapAccess(fk* h)
    {
        // Performs the same lookup as CreatorMapValue.
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)h));
        return (CreatorMap)handle.Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe fk* SetCreatorMap(fk* h, CreatorMap map)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)h));
        // Changes the target of the existing handle, while the value stored at h stays the same.
        // Later lookups through h therefore see the new dictionary.
        handle.Target = map;
        return h;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeCreatorMap(fk* h)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)h));
        // After the handle is freed, the word is zeroed. Any later accessor call passes zero to
        // GCHandle.FromIntPtr, which throws rather than returning a stale target.
        handle.Free();
        *(int*)h = 0;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe fk* InitCreatorMap(fk* h)
    {
        // Allocates a normal handle with no target and stores its value as a 32-bit integer. This
        // must run before any other creator-map call, and the handle stays allocated until
        // FreeCreatorMap.
        IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        *(int*)h = handle.ToInt32();
        return h;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ByteIteratorNotEqual(std.fl* h, std.fl* right)
    {
        return *(int*)h != *(int*)right;
    }

    internal static unsafe std.fl* ByteIteratorIncrement(std.fl* h)
    {
        *(int*)h = *(int*)h + 1;
        return h;
    }

    internal static unsafe byte* ByteIteratorGet(std.fl* h)
    {
        return (byte*)*(int*)h;
    }

    internal static unsafe int* IntVectorAt(std.ff* h, uint position)
    {
        // The address is the first word plus position*4, so position 2 is 8 bytes in.
        return (int*)((int)(position * 4u) + *(int*)h);
    }

    internal static unsafe uint IntVectorCount(std.ff* h)
    {
        int* fields = (int*)h;
        // Shifting the byte span right by 2 divides it by the 4-byte element size, so 12 bytes
        // gives 3.
        return (uint)(fields[1] - fields[0] >> 2);
    }

    internal static unsafe void IntVectorPushBack(std.ff* h, int* value)
    {
        // The append is handed to awk with the container and the value's address.
        awk(h, value);
    }

    internal static unsafe void DestroyIntVector(std.ff* h)
    {
        bcp(h);
    }

    internal static unsafe std.ff* InitIntVector(std.ff* h)
    {
        int* fields = (int*)h;
        fields[0] = 0;
        fields[1] = 0;
        fields[2] = 0;
        return h;
    }

    internal static unsafe Native.ST_PARAM_AUTOREFRESH_SETTING_DEVDATA* DevDataAt(std.fm* h, uint position)
    {
        // Uses a 16-byte stride, so position 2 is 32 bytes past the first word.
        return (Native.ST_PARAM_AUTOREFRESH_SETTING_DEVDATA*)((int)(position * 16u) + *(int*)h);
    }

    internal static unsafe uint DevDataCount(std.fm* h)
    {
        int* fields = (int*)h;
        // Shifting right by 4 divides the span by 16, so 48 bytes gives 3 records.
        return (uint)(fields[1] - fields[0] >> 4);
    }

    internal static unsafe void DevDataClear(std.fm* h)
    {
        int* fields = (int*)h;
        // The end word is moved back to the start and the block is kept. Unlike ProtocolClear, no
        // routine runs for each element.
        fields[1] = fields[0];
    }

    internal static unsafe void DevDataPushBack(std.fm* h, Native.ST_PARAM_AUTOREFRESH_SETTING_DEVDATA* value)
    {
        aws(h, value);
    }

    internal static unsafe void DestroyDevDataVector(std.fm* h)
    {
        bcs(h);
    }

    internal static unsafe std.fm* InitDevDataVector(std.fm* h)
    {
        int* fields = (int*)h;
        fields[0] = 0;
        fields[1] = 0;
        fields[2] = 0;
        return h;
    }

    internal static unsafe Native.ST_PARAM_SIM_DEV_COMM_PROTOCOL* ProtocolAt(std.fn* h, uint position)
    {
        // Uses a 102-byte stride, so position 2 sits 204 bytes past the start.
        return (Native.ST_PARAM_SIM_DEV_COMM_PROTOCOL*)((int)(position * 102u) + *(int*)h);
    }

    internal static unsafe uint ProtocolCount(std.fn* h)
    {
        int* fields = (int*)h;
        // Plain division is used because 102 is not a power of two.
        return (uint)((fields[1] - fields[0]) / 102);
    }

    internal static unsafe void ProtocolClear(std.fn* h)
    {
        int* fields = (int*)h;
        var last = (Native.ST_PARAM_SIM_DEV_COMM_PROTOCOL*)fields[1];
        var current = (Native.ST_PARAM_SIM_DEV_COMM_PROTOCOL*)fields[0];
        // Each 102-byte element from first to end is passed to avh before the end word is reset.
        // The block and the third word are kept.
        while (current != last)
        {
            avh(current);
            current = (Native.ST_PARAM_SIM_DEV_COMM_PROTOCOL*)((byte*)current + 102);
        }
        fields[1] = fields[0];
    }

    internal static unsafe void ProtocolPushBack(std.fn* h, Native.ST_PARAM_SIM_DEV_COMM_PROTOCOL* value)
    {
        ProtocolEmplaceBack(h, value);
    }

    internal static unsafe Native.ST_PARAM_SIM_DEV_COMM_PROTOCOL* ProtocolEmplaceBack(std.fn* h, Native.ST_PARAM_SIM_DEV_COMM_PROTOCOL* value)
    {
        int* fields = (int*)h;
        int last = fields[1];
        // Uses the same fast-path test as the remote-IO container. When end equals the third word,
        // the append goes to bml.
        if (last != fields[2])
        {
            return ProtocolEmplaceAtEnd(h, value);
        }
        return bml(h, (Native.ST_PARAM_SIM_DEV_COMM_PROTOCOL*)last, value);
    }

    internal static unsafe Native.ST_PARAM_SIM_DEV_COMM_PROTOCOL* ProtocolEmplaceAtEnd(std.fn* h, Native.ST_PARAM_SIM_DEV_COMM_PROTOCOL* value)
    {
        int* fields = (int*)h;
        aty((Native.ST_PARAM_SIM_DEV_COMM_PROTOCOL*)fields[1], value);
        int last = fields[1];
        // The end word advances by 102 only after aty has built the element.
        fields[1] = last + 102;
        return (Native.ST_PARAM_SIM_DEV_COMM_PROTOCOL*)last;
    }

    internal static unsafe void DestroyProtocolVector(std.fn* h)
    {
        bcw(h);
    }

    internal static unsafe std.fn* InitProtocolVector(std.fn* h)
    {
        int* fields = (int*)h;
        fields[0] = 0;
        fields[1] = 0;
        fields[2] = 0;
        return h;
    }

    internal static unsafe Native.ST_PARAM_SIM_DEV_COMM_PACKET* PacketAt(std.fo* h, uint position)
    {
        // Uses a 37-byte stride, so position 2 is 74 bytes in.
        return (Native.ST_PARAM_SIM_DEV_COMM_PACKET*)((int)(position * 37u) + *(int*)h);
    }

    internal static unsafe uint PacketCount(std.fo* h)
    {
        int* fields = (int*)h;
        return (uint)((fields[1] - fields[0]) / 37);
    }

    internal static unsafe void PacketClear(std.fo* h)
    {
        int* fields = (int*)h;
        // bdb receives the start and end of the range before end is reset, so it sees every
        // element that was still counted.
        bdb(h, (Native.ST_PARAM_SIM_DEV_COMM_PACKET*)fields[0], (Native.ST_PARAM_SIM_DEV_COMM_PACKET*)fields[1]);
        fields[1] = fields[0];
    }

    internal static unsafe void PacketPushBack(std.fo* h, Native.ST_PARAM_SIM_DEV_COMM_PACKET* value)
    {
        PacketEmplaceBack(h, value);
    }

    internal static unsafe Native.ST_PARAM_SIM_DEV_COMM_PACKET* PacketEmplaceBack(std.fo* h, Native.ST_PARAM_SIM_DEV_COMM_PACKET* value)
    {
        int* fields = (int*)h;
        int last = fields[1];
        if (last != fields[2])
        {
            return PacketEmplaceAtEnd(h, value);
        }
        // When there is no room at the end, the append goes to bmq with the current end address.
        return bmq(h, (Native.ST_PARAM_SIM_DEV_COMM_PACKET*)last, value);
    }

    internal static unsafe Native.ST_PARAM_SIM_DEV_COMM_PACKET* PacketEmplaceAtEnd(std.fo* h, Native.ST_PARAM_SIM_DEV_COMM_PACKET* value)
    {
        int* fields = (int*)h;
        atx((Native.ST_PARAM_SIM_DEV_COMM_PACKET*)fields[1], value);
        int last = fields[1];
        // The end word advances by 37 after atx writes the element, and the address read before
        // the bump is returned.
        fields[1] = last + 37;
        return (Native.ST_PARAM_SIM_DEV_COMM_PACKET*)last;
    }

    internal static unsafe void DestroyPacketVector(std.fo* h)
    {
        bda(h);
    }

    internal static unsafe std.fo* InitPacketVector(std.fo* h)
    {
        int* fields = (int*)h;
        fields[0] = 0;
        fields[1] = 0;
        fields[2] = 0;
        return h;
    }

    internal static unsafe Native.ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT* PacketElementAt(std.fp* h, uint position)
    {
        // Packet elements also use a 37-byte stride, so position 1 is 37 bytes in.
        return (Native.ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT*)((int)(position * 37u) + *(int*)h);
    }

    internal static unsafe uint PacketElementCount(std.fp* h)
    {
        int* fields = (int*)h;
        return (uint)((fields[1] - fields[0]) / 37);
    }

    internal static unsafe void PacketElementClear(std.fp* h)
    {
        int* fields = (int*)h;
        // bdf sees the full range from first to end before the end word is reset.
        bdf(h, (Native.ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT*)fields[0], (Native.ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT*)fields[1]);
        fields[1] = fields[0];
    }

    internal static unsafe void PacketElementPushBack(std.fp* h, Native.ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT* value)
    {
        PacketElementEmplaceBack(h, value);
    }

    internal static unsafe Native.ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT* PacketElementEmplaceBack(std.fp* h, Native.ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT* value)
    {
        int* fields = (int*)h;
        int last = fields[1];
        if (last != fields[2])
        {
            return PacketElementEmplaceAtEnd(h, value);
        }
        // When end equals the third word, the append goes to bmw.
        return bmw(h, (Native.ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT*)last, value);
    }

    internal static unsafe Native.ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT* PacketElementEmplaceAtEnd(std.fp* h, Native.ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT* value)
    {
        int* fields = (int*)h;
        atw((Native.ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT*)fields[1], value);
        int last = fields[1];
        // The end word advances by 37 after atw has written the element.
        fields[1] = last + 37;
        return (Native.ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT*)last;
    }

    internal static unsafe void DestroyPacketElementVector(std.fp* h)
    {
        bde(h);
    }

    internal static unsafe std.fp* InitPacketElementVector(std.fp* h)
    {
        int* fields = (int*)h;
        fields[0] = 0;
        fields[1] = 0;
        fields[2] = 0;
        return h;
    }

    /// <summary>
    /// Copies the word at offset 4 of h into storage supplied by the caller and returns that
    /// storage.
    /// </summary>
    internal static unsafe std.fs* GetEndIterator(std.fr* h, std.fs* result)
    {
        *(int*)result = *(int*)((byte*)h + 4);
        return result;
    }
}

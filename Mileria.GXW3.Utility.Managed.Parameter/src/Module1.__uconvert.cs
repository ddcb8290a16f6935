/*
 * Helpers that work on raw native memory laid out as vectors, reading 32-bit values at offsets 0,
 * 4 and 8 of a vector block and dividing byte gaps by a fixed element size (2, 4, 12, 16, 20 or 37
 * bytes) to get counts. The byte-copy helpers such as UninitializedMove use memmove and return the
 * end of the copied elements. The Umove, MoveRange and Destroy overloads retype their arguments
 * and hand them to other members of the class. The allocation-size checks compare a count with a
 * limit before multiplying, and AllocateAligned over-allocates and records the raw block just
 * below a 32-byte-aligned address. The Create...Param methods return a fresh
 * IGCParam_IntermediateParam implementation on each call.
 */
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Native.Parameter;
using System;

internal partial class Module1
{
    /// <summary>
    /// Hands the range [_First, _Last) and _Dest to cev, together with the same vector address
    /// retyped as std.kb*. The tag argument is not passed on.
    /// </summary>
    internal static unsafe void Umove(std.gb* vector, std.gc* _First, std.gc* _Last, std.gc* _Dest, std.dj tag)
    {
        cev(_First, _Last, _Dest, (std.kb*)vector);
    }

    /// <summary>
    /// Reads the 32-bit value at offset 8 and the one at offset 0, subtracts them and divides the
    /// byte gap by 12 to count 12-byte slots. For example, values 1000 and 1060 give 60 / 12 = 5.
    /// </summary>
    internal static unsafe uint Capacity(std.gb* vector)
    {
        return (uint)((*(int*)((nint)vector + 8) - *(int*)vector) / 12);
    }

    /// <summary>
    /// Returns a fixed limit whatever the argument: 357913941 is 4294967295 / 12 rounded down, the
    /// same 12-byte divisor that Capacity(std.gb*) uses.
    /// </summary>
    internal static unsafe uint MaxSize(std.kb* vector)
    {
        return 357913941u;
    }

    /// <summary>
    /// Returns the vector's own address retyped, with no offset, so the allocator view and the
    /// vector share their first byte. Umove(std.gd*, ...) applies the same cast inline.
    /// </summary>
    internal static unsafe std.kc* GetAllocator(std.gd* vector)
    {
        return (std.kc*)vector;
    }

    internal static unsafe void Umove(std.gd* vector, ST_PARAM_ETHER_REFLESH_RANGE* _First, ST_PARAM_ETHER_REFLESH_RANGE* _Last, ST_PARAM_ETHER_REFLESH_RANGE* _Dest, std.dj tag)
    {
        cey(_First, _Last, _Dest, (std.kc*)vector);
    }

    /// <summary>
    /// Same gap between offset 8 and offset 0, but shifted right by 4, which divides it by 16; a
    /// 64-byte gap yields 4.
    /// </summary>
    internal static unsafe uint Capacity(std.gd* vector)
    {
        return (uint)(*(int*)((nint)vector + 8) - *(int*)vector >> 4);
    }

    /// <summary>
    /// 268435455 is 4294967295 / 16 rounded down, which matches the shift by 4 in Capacity(std.gd*)
    /// and the limit checked in GetAllocationSize16.
    /// </summary>
    internal static unsafe uint MaxSize(std.kc* vector)
    {
        return 268435455u;
    }

    /// <summary>
    /// 1073741823 is 4294967295 / 4 rounded down; the std.gg* and std.kj* overloads return the same
    /// value.
    /// </summary>
    internal static unsafe uint MaxSize(std.gf* vector)
    {
        return 1073741823u;
    }

    internal static unsafe std.ke* GetAllocator(std.gh* vector)
    {
        return (std.ke*)vector;
    }

    internal static unsafe void Umove(std.gh* vector, std.gf* _First, std.gf* _Last, std.gf* _Dest, std.dj tag)
    {
        cfb(_First, _Last, _Dest, (std.ke*)vector);
    }

    /// <summary>
    /// Works like Capacity(std.gb*): the gap between offsets 8 and 0 divided by 12, so 36 bytes
    /// give 3.
    /// </summary>
    internal static unsafe uint Capacity(std.gh* vector)
    {
        return (uint)((*(int*)((nint)vector + 8) - *(int*)vector) / 12);
    }

    internal static unsafe uint MaxSize(std.ke* vector)
    {
        return 357913941u;
    }

    internal static unsafe void Umove(std.gc* vector, ushort* _First, ushort* _Last, ushort* _Dest, std.dj tag)
    {
        cfd(_First, _Last, _Dest, (std.kf*)vector);
    }

    /// <summary>
    /// A right shift by 1 counts 2-byte slots, which matches the ushort ranges that Umove moves for
    /// this vector type; a 10-byte gap gives 5.
    /// </summary>
    internal static unsafe uint Capacity(std.gc* vector)
    {
        return (uint)(*(int*)((nint)vector + 8) - *(int*)vector >> 1);
    }

    /// <summary>
    /// 2147483647 is 4294967295 / 2 rounded down.
    /// </summary>
    internal static unsafe uint MaxSize(std.kf* vector)
    {
        return 2147483647u;
    }

    internal static unsafe void Umove(std.gj* vector, ST_PARAM_NETCOMPOSITION_PDOMAPPING* _First, ST_PARAM_NETCOMPOSITION_PDOMAPPING* _Last, ST_PARAM_NETCOMPOSITION_PDOMAPPING* _Dest, std.dj tag)
    {
        cfe(_First, _Last, _Dest, (std.kh*)vector);
    }

    /// <summary>
    /// Counts 20-byte slots: a 100-byte gap between offsets 8 and 0 gives 5.
    /// </summary>
    internal static unsafe uint Capacity(std.gj* vector)
    {
        return (uint)((*(int*)((nint)vector + 8) - *(int*)vector) / 20);
    }

    internal static unsafe uint MaxSize(std.kh* vector)
    {
        // 214748364 is 4294967295 / 20 rounded down (214748364.75), which pairs with the 20-byte
        // divisor in Capacity(std.gj*).
        return 214748364u;
    }

    internal static unsafe void Umove(std.gm* vector, ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* _First, ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* _Last, ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* _Dest, std.dj tag)
    {
        cff(_First, _Last, _Dest, (std.kj*)vector);
    }

    internal static unsafe uint Capacity(std.gm* vector)
    {
        // A right shift by 2 counts 4-byte slots; a 48-byte gap gives 12.
        return (uint)(*(int*)((nint)vector + 8) - *(int*)vector >> 2);
    }

    internal static unsafe uint MaxSize(std.kj* vector)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Writes zero into the first four bytes of the buffer and returns the same pointer, so the
    /// call can be chained. Bytes after the first four are left as they were.
    /// </summary>
    internal static unsafe std.jb._Bxty* ResetProxy(std.jb._Bxty* buffer)
    {
        *(int*)buffer = 0;
        return buffer;
    }

    /// <summary>
    /// Does the same as the std.jb overload, for the std.jc buffer type.
    /// </summary>
    internal static unsafe std.jc._Bxty* ResetProxy(std.jc._Bxty* buffer)
    {
        *(int*)buffer = 0;
        return buffer;
    }

    /// <summary>
    /// Like the earlier GetAllocator overloads, these return the vector's address under another
    /// pointer type without adjusting it.
    /// </summary>
    internal static unsafe std.jo* GetAllocator(std.kv* vector)
    {
        return (std.jo*)vector;
    }

    internal static unsafe std.jp* GetAllocator(std.kw* vector)
    {
        return (std.jp*)vector;
    }

    internal static unsafe std.jq* GetAllocator(std.kx* vector)
    {
        return (std.jq*)vector;
    }

    internal static unsafe std.jr* GetAllocator(std.ky* vector)
    {
        return (std.jr*)vector;
    }

    internal static unsafe std.jt* GetAllocator(std.lb* vector)
    {
        return (std.jt*)vector;
    }

    internal static unsafe std.ka* GetAllocator(std.le* vector)
    {
        return (std.ka*)vector;
    }

    internal static unsafe std.kb* GetAllocator(std.lf* vector)
    {
        return (std.kb*)vector;
    }

    internal static unsafe std.kc* GetAllocator(std.lg* vector)
    {
        return (std.kc*)vector;
    }

    internal static unsafe uint MaxSize(std.gg* allocator)
    {
        return 1073741823u;
    }

    internal static unsafe std.ke* GetAllocator(std.li* vector)
    {
        return (std.ke*)vector;
    }

    internal static unsafe void VerifyRange(std.cn* _First, std.cn* _Last)
    {
    }

    /// <summary>
    /// Searches from _First up to but not including _Last for the first element equal to *_Val, and
    /// returns the match or _Last if there is none. On an empty range *_Val is never read and
    /// _First, which equals _Last, is returned. For example, searching {7, 3, 9} for 3 stops at
    /// index 1.
    /// </summary>
    internal static unsafe uint* Find(uint* _First, uint* _Last, uint* _Val)
    {
        uint* current = _First;
        if (_First != _Last)
        {
            // The value is loaded once before the loop, so the comparisons use this snapshot even
            // if _Val points into the searched range.
            uint value = *_Val;
            while (*current != value)
            {
                current++;
                if (current == _Last)
                {
                    break;
                }
            }
        }
        return current;
    }

    /// <summary>
    /// Copies the 32-bit value stored at _UIt into the first four bytes of _It, leaving the rest of
    /// _It unchanged.
    /// </summary>
    internal static unsafe void SeekTo(std.cn* _It, uint** _UIt)
    {
        *(int*)_It = *(int*)_UIt;
    }

    /// <summary>
    /// Each Create...Param factory from here to CreateBACnetObjectSettingParam allocates a new
    /// object on every call and returns it through IGCParam_IntermediateParam. Callers never share
    /// instances, and the concrete kind depends only on which method they call.
    /// </summary>
    internal static IGCParam_IntermediateParam CreateParam()
    {
        return new CGCParam_IntermediateParam();
    }

    internal static IGCParam_IntermediateParam CreateArrangeParam()
    {
        return new CGCParam_IntermediateParam_Arrange();
    }

    internal static IGCParam_IntermediateParam CreateBoolParam()
    {
        return new CGCParam_IntermediateParam_Bool();
    }

    internal static IGCParam_IntermediateParam CreateDevRangeParam()
    {
        return new CGCParam_IntermediateParam_DevRange();
    }

    internal static IGCParam_IntermediateParam CreateDevRangeListParam()
    {
        return new CGCParam_IntermediateParam_DevRangeList();
    }

    internal static IGCParam_IntermediateParam CreateInterruptPriorityParam()
    {
        return new CGCParam_IntermediateParam_InterruptPriority();
    }

    internal static IGCParam_IntermediateParam CreateIntegerParam()
    {
        return new CGCParam_IntermediateParam_Integer();
    }

    internal static IGCParam_IntermediateParam CreateTextParam()
    {
        return new CGCParam_IntermediateParam_Text();
    }

    internal static IGCParam_IntermediateParam CreateTimeSpanParam()
    {
        return new CGCParam_IntermediateParam_TimeSpan();
    }

    internal static IGCParam_IntermediateParam CreateUIntegerParam()
    {
        return new CGCParam_IntermediateParam_UInteger();
    }

    internal static IGCParam_IntermediateParam CreateProgramSettingParam()
    {
        return new CGCParam_IntermediateParam_ProgramSetting();
    }

    internal static IGCParam_IntermediateParam CreateStringListParam()
    {
        return new CGCParam_IntermediateParam_StringList();
    }

    internal static IGCParam_IntermediateParam CreateNetCCompositionParam()
    {
        return new CGCParam_IntermediateParam_NetCComposition();
    }

    internal static IGCParam_IntermediateParam CreateMultiCpuRefleshParam()
    {
        return new CGCParam_IntermediateParam_MultiCpuReflesh();
    }

    internal static IGCParam_IntermediateParam CreateRoutingSettingParam()
    {
        return new CGCParam_IntermediateParam_RoutingSetting();
    }

    internal static IGCParam_IntermediateParam CreateBaseInfoParam()
    {
        return new CGCParam_IntermediateParam_BaseInfo();
    }

    internal static IGCParam_IntermediateParam CreateBaseInfoListParam()
    {
        return new CGCParam_IntermediateParam_BaseInfoList();
    }

    internal static IGCParam_IntermediateParam CreateSlotInfoParam()
    {
        return new CGCParam_IntermediateParam_SlotInfo();
    }

    internal static IGCParam_IntermediateParam CreateSlotInfoListParam()
    {
        return new CGCParam_IntermediateParam_SlotInfoList();
    }

    internal static IGCParam_IntermediateParam CreateSynchroMasterInfoParam()
    {
        return new CGCParam_IntermediateParam_SynchroMasterInfo();
    }

    internal static IGCParam_IntermediateParam CreateSynchroMasterInfoListParam()
    {
        return new CGCParam_IntermediateParam_SynchroMasterInfoList();
    }

    internal static IGCParam_IntermediateParam CreateRefleshSettingLinkParam()
    {
        return new CGCParam_IntermediateParam_RefleshSettingLink();
    }

    internal static IGCParam_IntermediateParam CreateNetInterruptSettingParam()
    {
        return new CGCParam_IntermediateParam_NetInterruptSetting();
    }

    internal static IGCParam_IntermediateParam CreateMultiMasterFuncSettingParam()
    {
        return new CGCParam_IntermediateParam_MultiMasterFuncSetting();
    }

    internal static IGCParam_IntermediateParam CreateConnectionSettingParam()
    {
        return new CGCParam_IntermediateParam_ConnectionSetting();
    }

    internal static IGCParam_IntermediateParam CreateIPFilterSettingParam()
    {
        return new CGCParam_IntermediateParam_IPFilterSetting();
    }

    internal static IGCParam_IntermediateParam CreateIPRelationInfoSettingParam()
    {
        return new CGCParam_IntermediateParam_IPRelationInfoSetting();
    }

    internal static IGCParam_IntermediateParam CreateLinkTransferSettingParam()
    {
        return new CGCParam_IntermediateParam_LinkTransferSetting();
    }

    internal static IGCParam_IntermediateParam CreateEtherRefleshSettingParam()
    {
        return new CGCParam_IntermediateParam_EtherRefleshSetting();
    }

    internal static IGCParam_IntermediateParam CreateByteListParam()
    {
        return new CGCParam_IntermediateParam_ByteList();
    }

    internal static IGCParam_IntermediateParam CreateBootFileSettingParam()
    {
        return new CGCParam_IntermediateParam_BootFileSetting();
    }

    internal static IGCParam_IntermediateParam CreateNetCCLinkSettingParam()
    {
        return new CGCParam_IntermediateParam_NetCCLinkSetting();
    }

    internal static IGCParam_IntermediateParam CreateInitialSettingParam()
    {
        return new CGCParam_IntermediateParam_InitialSetting();
    }

    internal static IGCParam_IntermediateParam CreateNetBasicCompositionParam()
    {
        return new CGCParam_IntermediateParam_NetBasicComposition();
    }

    /// <summary>
    /// Like every factory in this group it takes no arguments, so any setup of the returned object
    /// happens after the call.
    /// </summary>
    internal static IGCParam_IntermediateParam CreateBACnetObjectSettingParam()
    {
        return new CGCParam_IntermediateParam_BACnetObjectSetting();
    }

    /// <summary>
    /// The ToVoidPointer overloads only drop the element type and return the address unchanged.
    /// </summary>
    internal static unsafe void* ToVoidPointer(ST_PARAM_REMOTEIO_SLAVESTATION_SETTING* _It)
    {
        return (void*)_It;
    }

    /// <summary>
    /// The Forward, Move and Unfancy overloads in this class return their argument unchanged, and
    /// the Dereference overloads return the pointer stored at the given address; none of them has
    /// any other effect.
    /// </summary>
    internal static unsafe std.jm* Forward(std.jm* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ST_PARAM_REMOTEIO_SLAVESTATION_SETTING** Forward(ST_PARAM_REMOTEIO_SLAVESTATION_SETTING** _Arg)
    {
        return _Arg;
    }

    internal static unsafe ST_PARAM_REMOTEIO_SLAVESTATION_SETTING* Dereference(ST_PARAM_REMOTEIO_SLAVESTATION_SETTING** _It)
    {
        return *_It;
    }

    internal static unsafe void* ToVoidPointer(int* _It)
    {
        return (void*)_It;
    }

    internal static unsafe void* ToVoidPointer(ST_PARAM_AUTOREFRESH_SETTING_DEVDATA* _It)
    {
        return (void*)_It;
    }

    internal static unsafe void* ToVoidPointer(ST_PARAM_SIM_DEV_COMM_PROTOCOL* _It)
    {
        return (void*)_It;
    }

    internal static unsafe void* ToVoidPointer(ST_PARAM_SIM_DEV_COMM_PACKET* _It)
    {
        return (void*)_It;
    }

    internal static unsafe void* ToVoidPointer(ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT* _It)
    {
        return (void*)_It;
    }

    internal static unsafe void* ToVoidPointer(ST_PARAM_DEVRANGE* _It)
    {
        return (void*)_It;
    }

    internal static unsafe void* ToVoidPointer(ST_PARAM_PROCEDURE* _It)
    {
        return (void*)_It;
    }

    internal static unsafe std.ju* Forward(std.ju* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ST_PARAM_PROCEDURE** Forward(ST_PARAM_PROCEDURE** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies the raw bytes of [_First, _Last) to _Dest with memmove, which tolerates overlapping
    /// ranges, and returns the address just past the copied elements. For the return value the byte
    /// count is rounded down to a multiple of 22, so a 66-byte range returns _Dest + 66.
    /// </summary>
    internal static unsafe ST_PARAM_PROCEDURE* UninitializedMove(ST_PARAM_PROCEDURE* _First, ST_PARAM_PROCEDURE* _Last, ST_PARAM_PROCEDURE* _Dest, std.ju* _Al)
    {
        int length = (int)((nint)_Last - (nint)_First);
        memmove((void*)_Dest, (void*)_First, (uint)length);
        return (ST_PARAM_PROCEDURE*)(length / 22 * 22 + (nint)_Dest);
    }

    internal static unsafe ST_PARAM_PROCEDURE* Dereference(ST_PARAM_PROCEDURE** _It)
    {
        return *_It;
    }

    internal static unsafe std.jx* Forward(std.jx* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Writes zero into the two 32-bit slots at offsets 0 and 4 and returns pair. Only these two
    /// slots are written.
    /// </summary>
    internal static unsafe std.lt* InitializePair(std.lt* pair, std._One_then_variadic_args_t tag, std.jy* _Val1, std._One_then_variadic_args_t* args, std.jx* _Al)
    {
        *(int*)pair = 0;
        *(int*)((nint)pair + 4) = 0;
        return pair;
    }

    /// <summary>
    /// Stores the pointer held at _New_val into _Val and returns the pointer _Val held before.
    /// _New_val itself is left as it was.
    /// </summary>
    internal static unsafe std.it* Exchange(std.it** _Val, std.it** _New_val)
    {
        std.it* old = *_Val;
        *_Val = *_New_val;
        return old;
    }

    /// <summary>
    /// Passes _Ptr to delete with a size of 56 bytes, the same size that GetAllocationSize56
    /// multiplies by.
    /// </summary>
    internal static unsafe void Deallocate(std.jx* _Al, std.it* _Ptr)
    {
        delete((void*)_Ptr, 56u);
    }

    internal static unsafe void* ToVoidPointer(byte* _It)
    {
        return (void*)_It;
    }

    internal static unsafe void* ToVoidPointer(std.gc* _It)
    {
        return (void*)_It;
    }

    internal static unsafe void* ToVoidPointer(ST_PARAM_ETHER_REFLESH_RANGE* _It)
    {
        return (void*)_It;
    }

    internal static unsafe std.gg* Forward(std.gg* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Does the same byte copy as the ST_PARAM_PROCEDURE version, for 4-byte elements. The length
    /// is shifted down and back up by 2 so the returned end is _Dest plus whole elements; for
    /// example, 12 bytes return _Dest + 12.
    /// </summary>
    internal static unsafe uint* UninitializedMove(uint* _First, uint* _Last, uint* _Dest, std.gg* _Al)
    {
        int length = (int)((nint)_Last - (nint)_First);
        memmove((void*)_Dest, (void*)_First, (uint)length);
        return (uint*)((length >> 2) * 4 + (nint)_Dest);
    }

    internal static unsafe uint* Dereference(uint** _It)
    {
        return *_It;
    }

    internal static unsafe std.gg* Move(std.gg* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The byte gap shifted right by 2 gives the element count, so a 20-byte range gives 5.
    /// </summary>
    internal static unsafe int Distance(uint* _First, uint* _Last)
    {
        return (int)((nint)_Last - (nint)_First >> 2);
    }

    /// <summary>
    /// Delegates to cib with the vector address retyped as std.gg*, and passes back the pointer cib
    /// returns.
    /// </summary>
    internal static unsafe uint* MoveRange(std.gf* vector, uint* _First, uint* _Last, uint* _Dest)
    {
        return cib(_First, _Last, _Dest, (std.gg*)vector);
    }

    internal static unsafe void* ToVoidPointer(std.gf* _It)
    {
        return (void*)_It;
    }

    internal static unsafe void* ToVoidPointer(ushort* _It)
    {
        return (void*)_It;
    }

    internal static unsafe std.kf* Forward(std.kf* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ushort** Forward(ushort** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The 2-byte variant computes length &gt;&gt; 1, then * 2, so an 8-byte range returns _Dest +
    /// 8 after four ushorts are copied.
    /// </summary>
    internal static unsafe ushort* UninitializedMove(ushort* _First, ushort* _Last, ushort* _Dest, std.kf* _Al)
    {
        int length = (int)((nint)_Last - (nint)_First);
        memmove((void*)_Dest, (void*)_First, (uint)length);
        return (ushort*)((length >> 1) * 2 + (nint)_Dest);
    }

    internal static unsafe ushort* Dereference(ushort** _It)
    {
        return *_It;
    }

    internal static unsafe void* ToVoidPointer(ST_PARAM_NETCOMPOSITION_PDOMAPPING* _It)
    {
        return (void*)_It;
    }

    internal static unsafe std.kh* Forward(std.kh* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ST_PARAM_NETCOMPOSITION_PDOMAPPING** Forward(ST_PARAM_NETCOMPOSITION_PDOMAPPING** _Arg)
    {
        return _Arg;
    }

    internal static unsafe ST_PARAM_NETCOMPOSITION_PDOMAPPING* Dereference(ST_PARAM_NETCOMPOSITION_PDOMAPPING** _It)
    {
        return *_It;
    }

    internal static unsafe void* ToVoidPointer(ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* _It)
    {
        return (void*)_It;
    }

    internal static unsafe std.kj* Forward(std.kj* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* Dereference(ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY** _It)
    {
        return *_It;
    }

    internal static unsafe std.km* Forward(std.km* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ko* Forward(std.ko* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Hands the element pointer to avh; the allocator argument is not passed on.
    /// </summary>
    internal static unsafe void Destroy(std.jq* allocator, ST_PARAM_SIM_DEV_COMM_PROTOCOL* _Ptr)
    {
        avh(_Ptr);
    }

    internal static unsafe void VerifyRange(ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT** _First, ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT** _Last)
    {
    }

    /// <summary>
    /// Replaces the vector's contents with the 37-byte elements in [_First, _Last), treating the
    /// vector as a start at offset 0, an end at offset 4 and a storage end at offset 8. Existing
    /// slots are overwritten pairwise through ckc, the part beyond the old size goes to cjg at the
    /// old end, and when shrinking the surplus [newLast, old end) goes to bdf.
    /// </summary>
    internal static unsafe void AssignRange(std.fp* vector, ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT* _First, ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT* _Last, std.forward_iterator_tag tag)
    {
        // Both sizes come from byte gaps divided by 37, so a 185-byte source range gives newSize
        // 5.
        uint newSize = (uint)(int)(((nint)_Last - (nint)_First) / 37);
        int first = *(int*)vector;
        uint oldSize = (uint)((*(int*)((nint)vector + 4) - first) / 37);
        if (newSize > oldSize)
        {
            // The capacity check uses the storage end at offset 8. If the capacity is too small,
            // chj is called with newSize and oldSize is reset to 0, so no element is assigned
            // through ckc and the whole source range goes to cjg.
            if (newSize > (uint)((*(int*)((nint)vector + 8) - first) / 37))
            {
                chj(vector, newSize);
                oldSize = 0u;
            }
            // middle marks the first source element that has no existing slot to assign into; with
            // oldSize 3 it is _First + 111.
            ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT* middle = (ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT*)((int)(oldSize * 37u) + (nint)_First);
            // The target is read from offset 0 after the possible chj call, rather than from the
            // earlier first value, so it reflects whatever chj left there.
            ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT* target = (ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT*)*(int*)vector;
            ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT* source = _First;
            if (_First != middle)
            {
                do
                {
                    ckc(target, source);
                    target = (ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT*)((nint)target + 37);
                    source = (ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT*)((nint)source + 37);
                }
                while (source != middle);
            }
            // The remaining source elements [middle, _Last) go to cjg starting at the current end,
            // and the pointer cjg returns becomes the new end at offset 4. For example, with old
            // size 3 and new size 5, two elements pass to cjg.
            ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT* last = (ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT*)*(int*)((nint)vector + 4);
            *(int*)((nint)vector + 4) = (int)cjg(middle, _Last, last, (std.js*)vector);
        }
        else
        {
            // In the shrink or equal-size case, newLast is start + newSize * 37, so newSize 2
            // gives start + 74.
            ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT* newLast = (ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT*)((int)(newSize * 37u) + first);
            ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT* target = (ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT*)first;
            ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT* source = _First;
            if (_First != _Last)
            {
                do
                {
                    ckc(target, source);
                    target = (ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT*)((nint)target + 37);
                    source = (ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT*)((nint)source + 37);
                }
                while (source != _Last);
            }
            // After all newSize elements are assigned, bdf receives the range from newLast to the
            // old end, and then the end is set to newLast. When the sizes are equal, that range is
            // empty.
            bdf(vector, newLast, (ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT*)*(int*)((nint)vector + 4));
            *(int*)((nint)vector + 4) = (int)newLast;
        }
    }

    internal static unsafe char** Unfancy(char** _Val)
    {
        return _Val;
    }

    internal static unsafe void* ToVoidPointer(char** _It)
    {
        return (void*)_It;
    }

    internal static unsafe char** Forward(char** _Arg)
    {
        return _Arg;
    }

    internal static unsafe char** Move(char** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Requests 35 extra bytes so that rounding up to a 32-byte boundary still leaves at least four
    /// bytes before the aligned address for recording the raw block. If _Bytes + 35 wraps around,
    /// total is no larger than _Bytes and amw is called before any allocation.
    /// </summary>
    internal static unsafe void* AllocateAligned(uint _Bytes)
    {
        uint total = _Bytes + 35u;
        if (total <= _Bytes)
        {
            amw();
        }
        uint block = (uint)@new(total);
        if (block != 0u)
        {
            // Adding 35 and masking with 4294967264 (all bits except the low five) rounds up to a
            // multiple of 32 at least 4 bytes past block. For example, block 4096 gives 4128, and
            // the raw address 4096 is stored at 4124.
            void* aligned = (void*)(block + 35u & 4294967264u);
            *(int*)((nint)aligned - 4) = (int)block;
            return aligned;
        }
        // Reached only when the allocation returned zero; null is returned after this call.
        _invalid_parameter_noinfo_noreturn();
        return null;
    }

    internal static unsafe sbyte** Unfancy(sbyte** _Val)
    {
        return _Val;
    }

    internal static unsafe void* ToVoidPointer(sbyte** _It)
    {
        return (void*)_It;
    }

    internal static unsafe sbyte** Forward(sbyte** _Arg)
    {
        return _Arg;
    }

    internal static unsafe sbyte** Move(sbyte** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies the 32-bit value at value into the slot at _Obj without reading what _Obj held
    /// before.
    /// </summary>
    internal static unsafe void ConstructPointer(std.it** _Obj, std.it** value)
    {
        *(int*)_Obj = *(int*)value;
    }

    /// <summary>
    /// Passes the element to beu; the allocator argument is not passed on.
    /// </summary>
    internal static unsafe void Destroy(std.kb* allocator, std.gc* _Ptr)
    {
        beu(_Ptr);
    }

    internal static unsafe void Destroy(std.ke* allocator, std.gf* _Ptr)
    {
        bek(_Ptr);
    }

    internal static unsafe void Destroy(std.kh* allocator, ST_PARAM_NETCOMPOSITION_PDOMAPPING* _Ptr)
    {
        // Passes the address 8 bytes into the 20-byte element, retyped as std.gm*, to bff. The
        // element's first 8 bytes are not touched here.
        bff((std.gm*)((nint)_Ptr + 8));
    }

    /// <summary>
    /// This int variant copies the whole byte range with memmove and returns _Dest plus the length
    /// rounded down to a multiple of 4.
    /// </summary>
    internal static unsafe int* UninitializedMove(int* _First, int* _Last, int* _Dest, std.jo* _Al)
    {
        int length = (int)((nint)_Last - (nint)_First);
        memmove((void*)_Dest, (void*)_First, (uint)length);
        return (int*)((length >> 2) * 4 + (nint)_Dest);
    }

    internal static unsafe int* Dereference(int** _It)
    {
        return *_It;
    }

    internal static unsafe ST_PARAM_AUTOREFRESH_SETTING_DEVDATA* Dereference(ST_PARAM_AUTOREFRESH_SETTING_DEVDATA** _It)
    {
        return *_It;
    }

    /// <summary>
    /// Checks _Count against 268435455 before multiplying, since 268435455 * 16 = 4294967280 is the
    /// largest multiple of 16 that fits in a uint. A larger count reaches amw first.
    /// </summary>
    internal static uint GetAllocationSize16(uint _Count)
    {
        if (_Count > 268435455u)
        {
            amw();
        }
        return _Count * 16u;
    }

    internal static unsafe ST_PARAM_SIM_DEV_COMM_PROTOCOL* Dereference(ST_PARAM_SIM_DEV_COMM_PROTOCOL** _It)
    {
        return *_It;
    }

    /// <summary>
    /// The limit 42107522 is 4294967295 / 102 rounded down, and 42107522 * 102 = 4294967244 still
    /// fits in a uint.
    /// </summary>
    internal static uint GetAllocationSize102(uint _Count)
    {
        if (_Count > 42107522u)
        {
            amw();
        }
        return _Count * 102u;
    }

    internal static unsafe ST_PARAM_SIM_DEV_COMM_PACKET* Dereference(ST_PARAM_SIM_DEV_COMM_PACKET** _It)
    {
        return *_It;
    }

    /// <summary>
    /// Zeroes the 32-bit slots at offsets 0, 4 and 8 and returns vector, so start, end and storage
    /// end all read 0 and any gap between them is zero.
    /// </summary>
    internal static unsafe std.ky* ConstructEmpty(std.ky* vector, std._One_then_variadic_args_t tag, std.jr* _Val1)
    {
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        return vector;
    }

    /// <summary>
    /// Delegates to cjc with the vector retyped as std.jr*, and returns the pointer cjc gives back.
    /// </summary>
    internal static unsafe ST_PARAM_SIM_DEV_COMM_PACKET* MoveRange(std.fo* vector, ST_PARAM_SIM_DEV_COMM_PACKET* _First, ST_PARAM_SIM_DEV_COMM_PACKET* _Last, ST_PARAM_SIM_DEV_COMM_PACKET* _Dest)
    {
        return cjc(_First, _Last, _Dest, (std.jr*)vector);
    }

    /// <summary>
    /// 116080197 * 37 = 4294967289, the largest multiple of 37 within a uint, so any count up to
    /// this limit multiplies without wrapping.
    /// </summary>
    internal static uint GetAllocationSize37(uint _Count)
    {
        if (_Count > 116080197u)
        {
            amw();
        }
        return _Count * 37u;
    }

    internal static unsafe ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT* Dereference(ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT** _It)
    {
        return *_It;
    }

    /// <summary>
    /// Sets the same three zero slots as the std.ky overload, for the std.kz layout.
    /// </summary>
    internal static unsafe std.kz* ConstructEmpty(std.kz* vector, std._One_then_variadic_args_t tag, std.js* _Val1)
    {
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        return vector;
    }

    /// <summary>
    /// Makes the same cjg call that AssignRange uses for the part of the source beyond the old
    /// size.
    /// </summary>
    internal static unsafe ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT* MoveRange(std.fp* vector, ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT* _First, ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT* _Last, ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT* _Dest)
    {
        return cjg(_First, _Last, _Dest, (std.js*)vector);
    }

    internal static unsafe ST_PARAM_DEVRANGE* Dereference(ST_PARAM_DEVRANGE** _It)
    {
        return *_It;
    }

    /// <summary>
    /// 252645135 * 17 = 4294967295 exactly, so this limit is the largest count whose byte size fits
    /// in a uint.
    /// </summary>
    internal static uint GetAllocationSize17(uint _Count)
    {
        if (_Count > 252645135u)
        {
            amw();
        }
        return _Count * 17u;
    }

    /// <summary>
    /// Uses the same memmove and 22-byte rounding as UninitializedMove for ST_PARAM_PROCEDURE, so
    /// overlapping ranges are handled here as well.
    /// </summary>
    internal static unsafe ST_PARAM_PROCEDURE* UninitializedCopy(ST_PARAM_PROCEDURE* _First, ST_PARAM_PROCEDURE* _Last, ST_PARAM_PROCEDURE* _Dest, std.ju* _Al)
    {
        int length = (int)((nint)_Last - (nint)_First);
        memmove((void*)_Dest, (void*)_First, (uint)length);
        return (ST_PARAM_PROCEDURE*)(length / 22 * 22 + (nint)_Dest);
    }

    /// <summary>
    /// 76695844 * 56 = 4294967264 fits in a uint, and 56 matches the size that Deallocate passes to
    /// delete.
    /// </summary>
    internal static uint GetAllocationSize56(uint _Count)
    {
        if (_Count > 76695844u)
        {
            amw();
        }
        return _Count * 56u;
    }
}

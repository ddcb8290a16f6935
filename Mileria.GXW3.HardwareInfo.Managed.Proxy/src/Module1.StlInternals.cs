/*
 * Provides low-level helpers for native containers and owning pointers, all as static methods that
 * work directly on raw pointers and byte offsets. The _Get_size_of_n helpers turn an element count
 * into a byte size and check the count before multiplying. The _Init_backout, _Destroy_backout and
 * _Release trio guard a range while it is being filled: a guard that is not released tears down
 * what lies between its slots, and a released one hands back its end address. Teardown runs
 * through _Destroy, _Destroy_range, _Destroy_backout and _Deleting_destructor, which call per-type
 * routines and, in the deleting case, also free the block. Most other overloads only copy, swap or
 * reinterpret pointer values.
 */
using System.Runtime.InteropServices;

#pragma warning disable 1591

internal partial class Module1
{
    /// <summary>
    /// Elements here are pointers, so clearing the range needs no per-element teardown and the body
    /// is empty. Every two-argument _Destroy_range overload on a range of pointers is empty in the
    /// same way.
    /// </summary>
    internal static unsafe void _Destroy_range(uint** _First, uint** _Last)
    {

    }

    /// <summary>
    /// Returns its argument unchanged. Only the pointer value passes through, and the object it
    /// addresses is neither copied nor touched.
    /// </summary>
    internal static unsafe std.aal* _Ubiq(std.aal* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void _Destroy_range(std.tn** _First, std.tn** _Last)
    {

    }

    internal static unsafe std.aao* _Ubiq(std.aao* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void _Destroy_range(std.tq** _First, std.tq** _Last)
    {

    }

    internal static unsafe void _Destroy_range(std.oe** _First, std.oe** _Last)
    {

    }

    internal static unsafe void _Destroy_range(std.nz** _First, std.nz** _Last)
    {

    }

    /// <summary>
    /// Each _Decay_copy overload returns the incoming pointer as is. The caller gets back the
    /// address it passed, and no new object is made.
    /// </summary>
    internal static unsafe std.ob* _Decay_copy(std.ob* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void _Destroy_range(std.nx** _First, std.nx** _Last)
    {

    }

    internal static unsafe void _Destroy_range(std.nu** _First, std.nu** _Last)
    {

    }

    internal static unsafe void _Destroy_range(std.nr** _First, std.nr** _Last)
    {

    }

    internal static unsafe void _Destroy_range(std.ue** _First, std.ue** _Last)
    {

    }

    internal static unsafe std.aal* _Decay_copy(std.aal* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std._One_then_variadic_args_t* _Decay_copy(std._One_then_variadic_args_t* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void _Destroy_range(std.np** _First, std.np** _Last)
    {

    }

    internal static unsafe void _Destroy_range(std.dx** _First, std.dx** _Last)
    {

    }

    internal static unsafe std.abu* _Decay_copy(std.abu* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Swaps in a new pointer and returns the old one. It reads the current value first, then
    /// overwrites *_Val with the value that _New_val points to, and the _New_val slot itself is
    /// left unchanged. Example: if *_Val is A and *_New_val is B, the slot ends as B and A is
    /// returned, so A stays reachable through the result.
    /// </summary>
    internal static unsafe std.yl* _Unchecked_exchange(std.yl** _Val, std.yl** _New_val)
    {
        // The old value has to be read before the write below, or it would be overwritten and
        // lost.
        std.yl* _Old_val = *_Val;
        *_Val = *_New_val;
        return _Old_val;
    }

    internal static unsafe void _Destroy_range(std.ng** _First, std.ng** _Last)
    {

    }

    internal static unsafe std.acg* _Decay_copy(std.acg* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void _Destroy_range(std.oy** _First, std.oy** _Last)
    {

    }

    internal static unsafe void _Destroy_range(std.oh** _First, std.oh** _Last)
    {

    }

    internal static unsafe std.ys* _Unchecked_exchange(std.ys** _Val, std.ys** _New_val)
    {
        std.ys* _Old_val = *_Val;
        *_Val = *_New_val;
        return _Old_val;
    }

    internal static unsafe void _Destroy_range(std.ni** _First, std.ni** _Last)
    {

    }

    internal static unsafe char** _Decay_copy(char** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies the pointer held at _Val into the slot at _Obj. Nothing is allocated and _Val's slot
    /// keeps its value, so afterwards both slots point at the same object.
    /// </summary>
    internal static unsafe void _Construct_in_place(std.wt** _Obj, std.wt** _Val)
    {
        *_Obj = *_Val;
    }

    internal static unsafe void _Construct_in_place(std.wv** _Obj, std.wv** _Val)
    {
        *_Obj = *_Val;
    }

    internal static unsafe void _Construct_in_place(std.wx** _Obj, std.wx** _Val)
    {
        *_Obj = *_Val;
    }

    internal static unsafe void _Construct_in_place(std.wz** _Obj, std.wz** _Val)
    {
        *_Obj = *_Val;
    }

    internal static unsafe void _Construct_in_place(std.xb** _Obj, std.xb** _Val)
    {
        *_Obj = *_Val;
    }

    internal static unsafe void _Construct_in_place(std.xd** _Obj, std.xd** _Val)
    {
        *_Obj = *_Val;
    }

    internal static unsafe void _Construct_in_place(std.xf** _Obj, std.xf** _Val)
    {
        *_Obj = *_Val;
    }

    internal static unsafe void _Construct_in_place(std.xh** _Obj, std.xh** _Val)
    {
        *_Obj = *_Val;
    }

    internal static unsafe void _Construct_in_place(std.xj** _Obj, std.xj** _Val)
    {
        *_Obj = *_Val;
    }

    internal static unsafe std.rt* _Decay_copy(std.rt* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Makes the same dff call as the matching _Deleting_destructor but never frees the block, so
    /// the memory stays with whoever holds it.
    /// </summary>
    internal static unsafe void _Destroy(std.aah* _0, std.rt* _Ptr)
    {
        dff(_Ptr);
    }

    internal static unsafe void _Construct_in_place(std.xl** _Obj, std.xl** _Val)
    {
        *_Obj = *_Val;
    }

    internal static unsafe void _Construct_in_place(std.xn** _Obj, std.xn** _Val)
    {
        *_Obj = *_Val;
    }

    internal static unsafe void _Construct_in_place(std.xp** _Obj, std.xp** _Val)
    {
        *_Obj = *_Val;
    }

    internal static unsafe void _Construct_in_place(std.xr** _Obj, std.xr** _Val)
    {
        *_Obj = *_Val;
    }

    internal static unsafe void _Construct_in_place(std.xt** _Obj, std.xt** _Val)
    {
        *_Obj = *_Val;
    }

    internal static unsafe void _Construct_in_place(std.xv** _Obj, std.xv** _Val)
    {
        *_Obj = *_Val;
    }

    internal static unsafe Mileria.GXW3.HardwareInfo.ESProductDB.DbCpuRecord* _Decay_copy(Mileria.GXW3.HardwareInfo.ESProductDB.DbCpuRecord* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Pairs with the DbCpuRecord _Deleting_destructor: both call fkp, but only that one can also
    /// free the record.
    /// </summary>
    internal static unsafe void _Destroy(std.adl* _0, Mileria.GXW3.HardwareInfo.ESProductDB.DbCpuRecord* _Ptr)
    {
        fkp(_Ptr);
    }

    internal static unsafe void _Construct_in_place(std.xx** _Obj, std.xx** _Val)
    {
        *_Obj = *_Val;
    }

    internal static unsafe void _Construct_in_place(std.xz** _Obj, std.xz** _Val)
    {
        *_Obj = *_Val;
    }

    internal static unsafe void _Construct_in_place(std.yb** _Obj, std.yb** _Val)
    {
        *_Obj = *_Val;
    }

    internal static unsafe uint* _Decay_copy(uint* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void _Construct_in_place(std.yd** _Obj, std.yd** _Val)
    {
        *_Obj = *_Val;
    }

    internal static unsafe void _Construct_in_place(std.yf** _Obj, std.yf** _Val)
    {
        *_Obj = *_Val;
    }

    internal static unsafe void _Construct_in_place(std.yh** _Obj, std.yh** _Val)
    {
        *_Obj = *_Val;
    }

    internal static unsafe Mileria.GXW3.HardwareInfo.ESProductDB.DbInstructionListWithCircuit* _Decay_copy(Mileria.GXW3.HardwareInfo.ESProductDB.DbInstructionListWithCircuit* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Runs fkq without freeing. The matching _Deleting_destructor adds a 97-byte free when asked
    /// to.
    /// </summary>
    internal static unsafe void _Destroy(std.ady* _0, Mileria.GXW3.HardwareInfo.ESProductDB.DbInstructionListWithCircuit* _Ptr)
    {
        fkq(_Ptr);
    }

    internal static unsafe void _Construct_in_place(std.yj** _Obj, std.yj** _Val)
    {
        *_Obj = *_Val;
    }

    internal static unsafe Mileria.GXW3.HardwareInfo.ESProductDB.DbInstructionRecordWithID* _Decay_copy(Mileria.GXW3.HardwareInfo.ESProductDB.DbInstructionRecordWithID* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void _Destroy(std.aea* _0, Mileria.GXW3.HardwareInfo.ESProductDB.DbInstructionRecordWithID* _Ptr)
    {
        fkr(_Ptr);
    }

    internal static unsafe void _Construct_in_place(std.yl** _Obj, std.yl** _Val)
    {
        *_Obj = *_Val;
    }

    internal static unsafe std.aca* _Unchecked_exchange(std.aca** _Val, std.aca** _New_val)
    {
        std.aca* _Old_val = *_Val;
        *_Val = *_New_val;
        return _Old_val;
    }

    internal static unsafe std.ajs* _Decay_copy(std.ajs* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Does nothing with _Ptr, so this pairing has no teardown step at all.
    /// </summary>
    internal static unsafe void _Destroy(std.aet* _0, std.ajs* _Ptr)
    {

    }

    internal static unsafe std.acd* _Unchecked_exchange(std.acd** _Val, std.acd** _New_val)
    {
        std.acd* _Old_val = *_Val;
        *_Val = *_New_val;
        return _Old_val;
    }

    internal static unsafe std.ajq* _Decay_copy(std.ajq* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Casts the wrapper pointer to DbDeviceRecord* before calling cyb, so cyb receives the
    /// wrapper's address typed as a device record. The device-record _Deleting_destructor and
    /// _Destroy_backout use the same cast.
    /// </summary>
    internal static unsafe void _Destroy(std.acg* _0, Mileria.GXW3.HardwareInfo.Native._STESSTDBDEVICERECORDDUMWRAP* _Ptr)
    {
        cyb((Mileria.GXW3.HardwareInfo.ESProductDB.DbDeviceRecord*)_Ptr);
    }

    internal static unsafe void _Construct_in_place(std.agm** _Obj, std.agm** _Val)
    {
        *_Obj = *_Val;
    }

    internal static unsafe void _Construct_in_place(std.yo** _Obj, std.yo** _Val)
    {
        *_Obj = *_Val;
    }

    internal static unsafe void _Construct_in_place(std.yq** _Obj, std.yq** _Val)
    {
        *_Obj = *_Val;
    }

    internal static unsafe void _Construct_in_place(std.ys** _Obj, std.ys** _Val)
    {
        *_Obj = *_Val;
    }

    internal static unsafe Mileria.GXW3.HardwareInfo.ESProductDB.DbIdTable* _Decay_copy(Mileria.GXW3.HardwareInfo.ESProductDB.DbIdTable* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe std.gd* _Decay_copy(std.gd* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.xb* _Unchecked_exchange(std.xb** _Val, std.xb** _New_val)
    {
        std.xb* _Old_val = *_Val;
        *_Val = *_New_val;
        return _Old_val;
    }

    internal static unsafe sbyte* _Decay_copy(sbyte* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Empty because the slot holds only a pointer. Destroying the slot in place leaves the object
    /// it addresses alone.
    /// </summary>
    internal static unsafe void _Destroy_in_place(std.agm** _Obj)
    {

    }

    internal static unsafe std.oy* _Decay_copy(std.oy* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Performs the same swap as the typed overloads, but the new value arrives through a void**
    /// and is cast to std.agm* before it is stored. The slot that _New_val addresses must therefore
    /// really hold such a pointer.
    /// </summary>
    internal static unsafe std.agm* _Unchecked_exchange(std.agm** _Val, void** _New_val)
    {
        std.agm* _Old_val = *_Val;
        *_Val = (std.agm*)*_New_val;
        return _Old_val;
    }

    internal static unsafe void _Construct_in_place(std.afz** _Obj, std.afz** _Val)
    {
        *_Obj = *_Val;
    }

    internal static unsafe std.qz* _Decay_copy(std.qz* _Val)
    {
        return _Val;
    }

    internal static unsafe void _Destroy_in_place(std.wv** _Obj)
    {

    }

    internal static unsafe std.ald* _Decay_copy(std.ald* _Val)
    {
        return _Val;
    }

    internal static unsafe std.wv* _Unchecked_exchange(std.wv** _Val, void** _New_val)
    {
        std.wv* _Old_val = *_Val;
        *_Val = (std.wv*)*_New_val;
        return _Old_val;
    }

    /// <summary>
    /// Performs the same swap as the std.agm overload, with the value read from the void** slot
    /// cast to std._Facet_base*.
    /// </summary>
    internal static unsafe std._Facet_base* _Unchecked_exchange(std._Facet_base** _Val, void** _New_val)
    {
        std._Facet_base* _Old_val = *_Val;
        *_Val = (std._Facet_base*)*_New_val;
        return _Old_val;
    }

    /// <summary>
    /// Converts an element count into a byte size for 28-byte elements, checking first that the
    /// product fits in 32 bits. 153391689 is the largest count that fits: 153391689 × 28 =
    /// 4294967292. One more gives 4294967320, which is past the uint maximum 4294967295, where the
    /// multiplication would wrap.
    /// </summary>
    internal static uint _Get_size_of_n28(uint _Count)
    {
        if (_Count > 153391689U)
        {
            // Any count above the limit reaches cku before the multiplication below is done.
            cku();
        }
        return _Count * 28U;
    }

    internal static unsafe std.ww* _Decay_copy(std.ww* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// 44-byte elements: 97612893 × 44 = 4294967292 still fits, while 97612894 × 44 = 4294967336
    /// does not.
    /// </summary>
    internal static uint _Get_size_of_n44(uint _Count)
    {
        if (_Count > 97612893U)
        {
            cku();
        }
        return _Count * 44U;
    }

    internal static unsafe std.wy* _Decay_copy(std.wy* _Val)
    {
        return _Val;
    }

    internal static unsafe std.xa* _Decay_copy(std.xa* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// 24-byte elements: 178956970 × 24 = 4294967280 fits, and one more count gives 4294967304,
    /// past the uint maximum.
    /// </summary>
    internal static uint _Get_size_of_n24(uint _Count)
    {
        if (_Count > 178956970U)
        {
            cku();
        }
        return _Count * 24U;
    }

    internal static unsafe int* _Decay_copy(int* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// 20-byte elements: 214748364 × 20 = 4294967280, and the next count would give 4294967300.
    /// </summary>
    internal static uint _Get_size_of_n20(uint _Count)
    {
        if (_Count > 214748364U)
        {
            cku();
        }
        return _Count * 20U;
    }

    internal static unsafe std.xi* _Decay_copy(std.xi* _Val)
    {
        return _Val;
    }

    internal static unsafe std.xq* _Decay_copy(std.xq* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// 48-byte elements: 89478485 × 48 = 4294967280 fits, and 89478486 × 48 = 4294967328 would
    /// wrap.
    /// </summary>
    internal static uint _Get_size_of_n48(uint _Count)
    {
        if (_Count > 89478485U)
        {
            cku();
        }
        return _Count * 48U;
    }

    /// <summary>
    /// 52-byte elements: 82595524 × 52 = 4294967248, and the next count gives 4294967300, over the
    /// uint maximum.
    /// </summary>
    internal static uint _Get_size_of_n52(uint _Count)
    {
        if (_Count > 82595524U)
        {
            cku();
        }
        return _Count * 52U;
    }

    /// <summary>
    /// Builds the object in place by zeroing the first three uint words at _Ptr, so the block must
    /// hold at least 12 bytes. Neither the _One_then_variadic_args_t argument nor _Val1 is read.
    /// The same address is returned so the caller can use it as the built object.
    /// </summary>
    internal static unsafe std.aeo* _Compressed_pair(std.aeo* _Ptr, std._One_then_variadic_args_t _0, std.tx* _Val1)
    {
        *(uint*)_Ptr = 0;
        *((uint*)_Ptr + 1) = 0;
        *((uint*)_Ptr + 2) = 0;
        return _Ptr;
    }

    /// <summary>
    /// Forwards the [_First, _Last) range and _Dest to ggj, passing _This reinterpreted as std.tx*,
    /// and returns ggj's result unchanged.
    /// </summary>
    internal static unsafe std.ob* _Move(std.rn* _This, std.ob* _First, std.ob* _Last, std.ob* _Dest)
    {
        return ggj(_First, _Last, _Dest, (std.tx*)_This);
    }

    /// <summary>
    /// 88-byte elements: 48806446 × 88 = 4294967248 fits, while 48806447 × 88 = 4294967336 does
    /// not.
    /// </summary>
    internal static uint _Get_size_of_n88(uint _Count)
    {
        if (_Count > 48806446U)
        {
            cku();
        }
        return _Count * 88U;
    }

    internal static unsafe std.yc* _Decay_copy(std.yc* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Takes an allocator pointer but runs nothing, so clearing a range of std.ul costs no
    /// per-element work.
    /// </summary>
    internal static unsafe void _Destroy_range(std.ul* _First, std.ul* _Last, std.abh* _Al)
    {

    }

    /// <summary>
    /// Reads the pointer out of the slot that _It addresses. The slot itself is not changed.
    /// </summary>
    internal static unsafe std.ul* _Unfancy(std.ul** _It)
    {
        return *_It;
    }

    /// <summary>
    /// 16-byte elements: 268435455 × 16 = 4294967280. One more count would reach 2^32, which wraps
    /// to 0 in a uint.
    /// </summary>
    internal static uint _Get_size_of_n16(uint _Count)
    {
        if (_Count > 268435455U)
        {
            cku();
        }
        return _Count * 16U;
    }

    /// <summary>
    /// 40-byte elements: 107374182 × 40 = 4294967280, and the next count gives 4294967320.
    /// </summary>
    internal static uint _Get_size_of_n40(uint _Count)
    {
        if (_Count > 107374182U)
        {
            cku();
        }
        return _Count * 40U;
    }

    internal static unsafe std.us* _Unfancy(std.us** _It)
    {
        return *_It;
    }

    /// <summary>
    /// 8-byte elements: 536870911 × 8 = 4294967288. One more count would reach 2^32 and wrap to 0.
    /// </summary>
    internal static uint _Get_size_of_n8(uint _Count)
    {
        if (_Count > 536870911U)
        {
            cku();
        }
        return _Count * 8;
    }

    internal static unsafe Mileria.GXW3.HardwareInfo.UnitCPU.BuildinLib.stBuildinInstructionIdName* _Unfancy(Mileria.GXW3.HardwareInfo.UnitCPU.BuildinLib.stBuildinInstructionIdName** _It)
    {
        return *_It;
    }

    internal static unsafe Mileria.GXW3.HardwareInfo.UnitCPU.BuildinLib.stBuildinClassData* _Unfancy(Mileria.GXW3.HardwareInfo.UnitCPU.BuildinLib.stBuildinClassData** _It)
    {
        return *_It;
    }

    /// <summary>
    /// Tears down each element in [_First, _Last) by calling gki on it with 0u, stepping 85 bytes
    /// at a time, the same element size that _Get_size_of_n85 multiplies by. _Last must lie a whole
    /// number of 85-byte steps past _First, or the != test never ends the loop. An empty range,
    /// with equal pointers, makes no call.
    /// </summary>
    internal static unsafe void _Destroy_range(Mileria.GXW3.HardwareInfo.UnitCPU.BuildinLib.stBuildinInstructionData* _First, Mileria.GXW3.HardwareInfo.UnitCPU.BuildinLib.stBuildinInstructionData* _Last, std.abr* _Al)
    {
        // The step is taken on a byte pointer, so the 85-byte spacing is fixed right here and does
        // not depend on the struct's declared size.
        for (; _First != _Last; _First = (Mileria.GXW3.HardwareInfo.UnitCPU.BuildinLib.stBuildinInstructionData*)((byte*)_First + 85))
        {
            gki(_First, 0u);
        }
    }

    internal static unsafe Mileria.GXW3.HardwareInfo.UnitCPU.BuildinLib.stBuildinInstructionData* _Unfancy(Mileria.GXW3.HardwareInfo.UnitCPU.BuildinLib.stBuildinInstructionData** _It)
    {
        return *_It;
    }

    /// <summary>
    /// 85-byte elements: 50529027 × 85 = 4294967295, exactly the uint maximum, so this limit leaves
    /// no slack at all.
    /// </summary>
    internal static uint _Get_size_of_n85(uint _Count)
    {
        if (_Count > 50529027U)
        {
            cku();
        }
        return _Count * 85U;
    }

    internal static unsafe std.yk* _Decay_copy(std.yk* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// 108-byte elements: 39768215 × 108 = 4294967220 fits, and one more count gives 4294967328.
    /// </summary>
    internal static uint _Get_size_of_n108(uint _Count)
    {
        if (_Count > 39768215U)
        {
            cku();
        }
        return _Count * 108U;
    }

    internal static unsafe std.ym* _Decay_copy(std.ym* _Val)
    {
        return _Val;
    }

    internal static unsafe std.acb* _Decay_copy(std.acb* _Val)
    {
        return _Val;
    }

    internal static unsafe std.ace* _Decay_copy(std.ace* _Val)
    {
        return _Val;
    }

    internal static unsafe std.ahu* _Decay_copy(std.ahu* _Val)
    {
        return _Val;
    }

    internal static unsafe std.ahr* _Decay_copy(std.ahr* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Dereferences the slot and returns the stored wrapper pointer; the slot is not modified.
    /// </summary>
    internal static unsafe Mileria.GXW3.HardwareInfo.Native._STESSTDBDEVICERECORDDUMWRAP* _Unfancy(Mileria.GXW3.HardwareInfo.Native._STESSTDBDEVICERECORDDUMWRAP** _It)
    {
        return *_It;
    }

    /// <summary>
    /// 135-byte elements: 31814572 × 135 = 4294967220, and the next count gives 4294967355. The 135
    /// matches the step used by the device-record _Destroy_backout.
    /// </summary>
    internal static uint _Get_size_of_n135(uint _Count)
    {
        if (_Count > 31814572U)
        {
            cku();
        }
        return _Count * 135U;
    }

    internal static unsafe std.dx* _Unfancy(std.dx** _It)
    {
        return *_It;
    }

    /// <summary>
    /// 32-byte elements: 134217727 × 32 = 4294967264. One more count reaches 2^32 and wraps.
    /// </summary>
    internal static uint _Get_size_of_n32(uint _Count)
    {
        if (_Count > 134217727U)
        {
            cku();
        }
        return _Count * 32U;
    }

    /// <summary>
    /// 64-byte elements: 67108863 × 64 = 4294967232. One more count reaches 2^32 and wraps.
    /// </summary>
    internal static uint _Get_size_of_n64(uint _Count)
    {
        if (_Count > 67108863U)
        {
            cku();
        }
        return _Count * 64U;
    }

    internal static unsafe std.yr* _Decay_copy(std.yr* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Returns true only when fqv gives a negative result. A zero result and a positive result both
    /// count as not less.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool _Lexicographical_compare_one(std.dx* _Left, std.dx* _Right)
    {
        return fqv(_Left, _Right) < 0;
    }

    internal static unsafe std.yt* _Decay_copy(std.yt* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Tests two char buffers for equality, not order. Unequal sizes fail at once without reading
    /// either buffer; otherwise positions are compared until the first mismatch. Example: "abc" and
    /// "abd", both of size 3, return false at index 2. Two zero sizes return true without touching
    /// memory.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool _Memcmp(char* _Left, uint _Left_size, char* _Right, uint _Right_size)
    {
        if (_Left_size != _Right_size)
        {
            return false;
        }
        for (uint _Idx = 0; _Idx < _Left_size; _Idx++)
        {
            if (_Left[_Idx] != _Right[_Idx])
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Retypes the MonitorLock pointer as msclr.pw* and hands it to dou. No other work is done
    /// here.
    /// </summary>
    internal static unsafe void _Release_resource(Mileria.GXW3.Standard.MonitorLock* _This)
    {
        dou((msclr.pw*)_This);
    }

    /// <summary>
    /// Constructs in place by handing the storage, retyped as std.acc*, and both arguments to hqb.
    /// It then returns the same address so the caller can use it as the built object.
    /// </summary>
    internal static unsafe std.ale* _Construct_in_place(std.ale* _This, std.acd* _0, std.ace* _1)
    {
        hqb((std.acc*)_This, _0, _1);
        return _This;
    }

    /// <summary>
    /// Does the same as the std.ale overload, but goes through hqa with the storage cast to
    /// std.abz*.
    /// </summary>
    internal static unsafe std.alf* _Construct_in_place(std.alf* _This, std.aca* _0, std.acb* _1)
    {
        hqa((std.abz*)_This, _0, _1);
        return _This;
    }

    /// <summary>
    /// Each boost _Destroy_in_place overload casts to boost.asf* and calls fuk, so one routine
    /// tears all three types down.
    /// </summary>
    internal static unsafe void _Destroy_in_place(boost.algorithm.alg* _This)
    {
        fuk((boost.asf*)_This);
    }

    internal static unsafe void _Destroy_in_place(boost.iterators.alh* _This)
    {
        fuk((boost.asf*)_This);
    }

    /// <summary>
    /// Forwards to hro with the storage cast to std.aqb*, then returns the storage address.
    /// </summary>
    internal static unsafe std.alj* _Construct_in_place(std.alj* _This, std.agm* _0, std.acm* _1)
    {
        hro((std.aqb*)_This, _0, _1);
        return _This;
    }

    /// <summary>
    /// Runs the teardown call first, then frees the 72-byte block only if bit 0 of _Flags is set.
    /// With that bit clear the object is torn down but its memory is kept. The address is returned
    /// either way, even after it has been freed, so the result must not be dereferenced when bit 0
    /// was set.
    /// </summary>
    internal static unsafe void* _Deleting_destructor(std.rt* _This, uint _Flags)
    {
        dff(_This);
        // Only bit 0 is tested. For example, _Flags = 3 frees the block and _Flags = 2 does not.
        if ((_Flags & 1) != 0)
        {
            delete(_This, 72u);
        }
        return (void*)_This;
    }

    /// <summary>
    /// Follows the same two-step pattern: fkp first, then an 88-byte free when bit 0 is set.
    /// </summary>
    internal static unsafe void* _Deleting_destructor(Mileria.GXW3.HardwareInfo.ESProductDB.DbCpuRecord* _This, uint _Flags)
    {
        fkp(_This);
        if ((_Flags & 1) != 0)
        {
            delete(_This, 88u);
        }
        return (void*)_This;
    }

    internal static unsafe void* _Deleting_destructor(Mileria.GXW3.HardwareInfo.ESProductDB.DbInstructionListWithCircuit* _This, uint _Flags)
    {
        fkq(_This);
        if ((_Flags & 1) != 0)
        {
            delete(_This, 97u);
        }
        return (void*)_This;
    }

    /// <summary>
    /// fkr runs first, then a 131-byte free when bit 0 of _Flags is set.
    /// </summary>
    internal static unsafe void* _Deleting_destructor(Mileria.GXW3.HardwareInfo.ESProductDB.DbInstructionRecordWithID* _This, uint _Flags)
    {
        fkr(_This);
        if ((_Flags & 1) != 0)
        {
            delete(_This, 131u);
        }
        return (void*)_This;
    }

    /// <summary>
    /// Frees 135 bytes. That size matches the step of the device-record _Destroy_backout and the
    /// factor in _Get_size_of_n135.
    /// </summary>
    internal static unsafe void* _Deleting_destructor(Mileria.GXW3.HardwareInfo.Native._STESSTDBDEVICERECORDDUMWRAP* _This, uint _Flags)
    {
        cyb((Mileria.GXW3.HardwareInfo.ESProductDB.DbDeviceRecord*)_This);
        if ((_Flags & 1) != 0)
        {
            delete(_This, 135u);
        }
        return (void*)_This;
    }

    /// <summary>
    /// Uses the same forwarding as the std.ale overload: hqb receives the storage cast to std.acc*.
    /// </summary>
    internal static unsafe std.alk* _Construct_in_place(std.alk* _This, std.acd* _0, std.ace* _1)
    {
        hqb((std.acc*)_This, _0, _1);
        return _This;
    }

    internal static unsafe std.all* _Construct_in_place(std.all* _This, std.aca* _0, std.acb* _1)
    {
        hqa((std.abz*)_This, _0, _1);
        return _This;
    }

    internal static unsafe void _Destroy_in_place(boost.iterators.ali* _This)
    {
        fuk((boost.asf*)_This);
    }

    internal static unsafe std.alm* _Construct_in_place(std.alm* _This, std.agm* _0, std.acm* _1)
    {
        hro((std.aqb*)_This, _0, _1);
        return _This;
    }

    /// <summary>
    /// Commits a guard by copying slot 1 into slot 0, so both hold the same end address, and
    /// returns that address. After this the guarded range is empty.
    /// </summary>
    internal static unsafe std.dx* _Release(std.aln* _This)
    {
        std.dx* _Result = *((std.dx**)_This + 1);
        *(std.dx**)_This = _Result;
        return _Result;
    }

    /// <summary>
    /// Starts a guard over storage at _Dest. Slots 0 and 1 both get _Dest, which gives an empty
    /// range, and slot 2 keeps the allocator pointer. _This must provide room for three
    /// pointer-sized slots.
    /// </summary>
    internal static unsafe std.aln* _Init_backout(std.aln* _This, std.dx* _Dest, std.vn* _Al_)
    {
        *(std.dx**)_This = _Dest;
        *((std.dx**)_This + 1) = _Dest;
        *((std.vn**)_This + 2) = _Al_;
        return _This;
    }

    /// <summary>
    /// Copies slot 1 into slot 0 and returns the end address. A later _Destroy_backout on this
    /// guard then walks an empty range and destroys nothing.
    /// </summary>
    internal static unsafe Mileria.GXW3.HardwareInfo.Native._STESSTDBDEVICERECORDDUMWRAP* _Release(std.alo* _This)
    {
        Mileria.GXW3.HardwareInfo.Native._STESSTDBDEVICERECORDDUMWRAP* _Result = *((Mileria.GXW3.HardwareInfo.Native._STESSTDBDEVICERECORDDUMWRAP**)_This + 1);
        *(Mileria.GXW3.HardwareInfo.Native._STESSTDBDEVICERECORDDUMWRAP**)_This = _Result;
        return _Result;
    }

    /// <summary>
    /// Destroys every element from slot 0 up to slot 1, 135 bytes apart, passing each one to cyb as
    /// a device record. If _Release ran first the two slots are equal and nothing is destroyed. A
    /// guard that was not released tears down whatever lies between its slots.
    /// </summary>
    internal static unsafe void _Destroy_backout(std.alo* _This)
    {
        Mileria.GXW3.HardwareInfo.Native._STESSTDBDEVICERECORDDUMWRAP* _Cur = *(Mileria.GXW3.HardwareInfo.Native._STESSTDBDEVICERECORDDUMWRAP**)_This;
        Mileria.GXW3.HardwareInfo.Native._STESSTDBDEVICERECORDDUMWRAP* _Last = *((Mileria.GXW3.HardwareInfo.Native._STESSTDBDEVICERECORDDUMWRAP**)_This + 1);
        // The loop tests != rather than <, so slot 1 must lie a whole number of 135-byte steps
        // past slot 0.
        while (_Cur != _Last)
        {
            cyb((Mileria.GXW3.HardwareInfo.ESProductDB.DbDeviceRecord*)_Cur);
            _Cur = (Mileria.GXW3.HardwareInfo.Native._STESSTDBDEVICERECORDDUMWRAP*)((byte*)_Cur + 135);
        }
    }

    /// <summary>
    /// Sets both range slots to _Dest and stores _Al_ in slot 2, the same three-slot layout that
    /// _Destroy_backout reads.
    /// </summary>
    internal static unsafe std.alo* _Init_backout(std.alo* _This, Mileria.GXW3.HardwareInfo.Native._STESSTDBDEVICERECORDDUMWRAP* _Dest, std.acg* _Al_)
    {
        *(Mileria.GXW3.HardwareInfo.Native._STESSTDBDEVICERECORDDUMWRAP**)_This = _Dest;
        *((Mileria.GXW3.HardwareInfo.Native._STESSTDBDEVICERECORDDUMWRAP**)_This + 1) = _Dest;
        *((std.acg**)_This + 2) = _Al_;
        return _This;
    }

    internal static unsafe Mileria.GXW3.HardwareInfo.UnitCPU.BuildinLib.stBuildinInstructionData* _Release(std.alp* _This)
    {
        Mileria.GXW3.HardwareInfo.UnitCPU.BuildinLib.stBuildinInstructionData* _Result = *((Mileria.GXW3.HardwareInfo.UnitCPU.BuildinLib.stBuildinInstructionData**)_This + 1);
        *(Mileria.GXW3.HardwareInfo.UnitCPU.BuildinLib.stBuildinInstructionData**)_This = _Result;
        return _Result;
    }

    /// <summary>
    /// Performs the same walk as the device-record guard, but calls gki(…, 0u) and takes 85-byte
    /// steps, matching _Destroy_range for this element type.
    /// </summary>
    internal static unsafe void _Destroy_backout(std.alp* _This)
    {
        Mileria.GXW3.HardwareInfo.UnitCPU.BuildinLib.stBuildinInstructionData* _Cur = *(Mileria.GXW3.HardwareInfo.UnitCPU.BuildinLib.stBuildinInstructionData**)_This;
        Mileria.GXW3.HardwareInfo.UnitCPU.BuildinLib.stBuildinInstructionData* _Last = *((Mileria.GXW3.HardwareInfo.UnitCPU.BuildinLib.stBuildinInstructionData**)_This + 1);
        while (_Cur != _Last)
        {
            gki(_Cur, 0u);
            _Cur = (Mileria.GXW3.HardwareInfo.UnitCPU.BuildinLib.stBuildinInstructionData*)((byte*)_Cur + 85);
        }
    }

    internal static unsafe std.alp* _Init_backout(std.alp* _This, Mileria.GXW3.HardwareInfo.UnitCPU.BuildinLib.stBuildinInstructionData* _Dest, std.abr* _Al_)
    {
        *(Mileria.GXW3.HardwareInfo.UnitCPU.BuildinLib.stBuildinInstructionData**)_This = _Dest;
        *((Mileria.GXW3.HardwareInfo.UnitCPU.BuildinLib.stBuildinInstructionData**)_This + 1) = _Dest;
        *((std.abr**)_This + 2) = _Al_;
        return _This;
    }

    internal static unsafe Mileria.GXW3.HardwareInfo.UnitCPU.BuildinLib.stBuildinClassData* _Release(std.alq* _This)
    {
        Mileria.GXW3.HardwareInfo.UnitCPU.BuildinLib.stBuildinClassData* _Result = *((Mileria.GXW3.HardwareInfo.UnitCPU.BuildinLib.stBuildinClassData**)_This + 1);
        *(Mileria.GXW3.HardwareInfo.UnitCPU.BuildinLib.stBuildinClassData**)_This = _Result;
        return _Result;
    }

    /// <summary>
    /// Has the same three-slot setup as the other guards. No _Destroy_backout for
    /// stBuildinClassData appears here, so this guard's range is only ever committed by _Release.
    /// </summary>
    internal static unsafe std.alq* _Init_backout(std.alq* _This, Mileria.GXW3.HardwareInfo.UnitCPU.BuildinLib.stBuildinClassData* _Dest, std.abq* _Al_)
    {
        *(Mileria.GXW3.HardwareInfo.UnitCPU.BuildinLib.stBuildinClassData**)_This = _Dest;
        *((Mileria.GXW3.HardwareInfo.UnitCPU.BuildinLib.stBuildinClassData**)_This + 1) = _Dest;
        *((std.abq**)_This + 2) = _Al_;
        return _This;
    }

    internal static unsafe Mileria.GXW3.HardwareInfo.UnitCPU.BuildinLib.stBuildinInstructionIdName* _Release(std.alr* _This)
    {
        Mileria.GXW3.HardwareInfo.UnitCPU.BuildinLib.stBuildinInstructionIdName* _Result = *((Mileria.GXW3.HardwareInfo.UnitCPU.BuildinLib.stBuildinInstructionIdName**)_This + 1);
        *(Mileria.GXW3.HardwareInfo.UnitCPU.BuildinLib.stBuildinInstructionIdName**)_This = _Result;
        return _Result;
    }

    internal static unsafe std.alr* _Init_backout(std.alr* _This, Mileria.GXW3.HardwareInfo.UnitCPU.BuildinLib.stBuildinInstructionIdName* _Dest, std.abn* _Al_)
    {
        *(Mileria.GXW3.HardwareInfo.UnitCPU.BuildinLib.stBuildinInstructionIdName**)_This = _Dest;
        *((Mileria.GXW3.HardwareInfo.UnitCPU.BuildinLib.stBuildinInstructionIdName**)_This + 1) = _Dest;
        *((std.abn**)_This + 2) = _Al_;
        return _This;
    }

    /// <summary>
    /// Commits the std.us guard the same way as the other guards, leaving both slots at the end
    /// address.
    /// </summary>
    internal static unsafe std.us* _Release(std.als* _This)
    {
        std.us* _Result = *((std.us**)_This + 1);
        *(std.us**)_This = _Result;
        return _Result;
    }

    /// <summary>
    /// Empty, so a std.us guard tears nothing down whatever its slots hold.
    /// </summary>
    internal static unsafe void _Destroy_backout(std.als* _This)
    {

    }

    internal static unsafe std.als* _Init_backout(std.als* _This, std.us* _Dest, std.abm* _Al_)
    {
        *(std.us**)_This = _Dest;
        *((std.us**)_This + 1) = _Dest;
        *((std.abm**)_This + 2) = _Al_;
        return _This;
    }

    internal static unsafe std.ul* _Release(std.alu* _This)
    {
        std.ul* _Result = *((std.ul**)_This + 1);
        *(std.ul**)_This = _Result;
        return _Result;
    }

    /// <summary>
    /// Also empty: neither this guard nor _Destroy_range for std.ul runs any per-element code.
    /// </summary>
    internal static unsafe void _Destroy_backout(std.alu* _This)
    {

    }

    internal static unsafe std.alu* _Init_backout(std.alu* _This, std.ul* _Dest, std.abh* _Al_)
    {
        *(std.ul**)_This = _Dest;
        *((std.ul**)_This + 1) = _Dest;
        *((std.abh**)_This + 2) = _Al_;
        return _This;
    }

    /// <summary>
    /// Hands back the pointer stored in slot 1 and sets that slot to null, so the holder no longer
    /// refers to the object and the caller takes it over. Unlike the guard _Release overloads, slot
    /// 0 is not touched. Example: with P in slot 1 the first call returns P, and a second call
    /// returns null.
    /// </summary>
    internal static unsafe std.ys* _Release(std.alx* _This)
    {
        std.ys* _T__Val1 = *((std.ys**)_This + 1);
        *((std.ys**)_This + 1) = null;
        return _T__Val1;
    }

    /// <summary>
    /// Only retypes the pointer; the address comes back with no offset applied.
    /// </summary>
    internal static unsafe std.dx* _To_address(std.ni* _Val)
    {
        return (std.dx*)_Val;
    }

    internal static unsafe std.yo* _Release(std.ama* _This)
    {
        std.yo* _T__Val1 = *((std.yo**)_This + 1);
        *((std.yo**)_This + 1) = null;
        return _T__Val1;
    }

    internal static unsafe std.dx* _To_address(std.oh* _Val)
    {
        return (std.dx*)_Val;
    }

    internal static unsafe std.dx* _To_address(std.oy* _Val)
    {
        return (std.dx*)_Val;
    }

    internal static unsafe std.yl* _Release(std.ame* _This)
    {
        std.yl* _T__Val1 = *((std.yl**)_This + 1);
        *((std.yl**)_This + 1) = null;
        return _T__Val1;
    }

    internal static unsafe std.dx* _To_address(std.ng* _Val)
    {
        return (std.dx*)_Val;
    }

    internal static unsafe std.yh* _Release(std.amh* _This)
    {
        std.yh* _T__Val1 = *((std.yh**)_This + 1);
        *((std.yh**)_This + 1) = null;
        return _T__Val1;
    }

    /// <summary>
    /// Identity case: the argument is already std.dx* and is returned as is.
    /// </summary>
    internal static unsafe std.dx* _To_address(std.dx* _Val)
    {
        return _Val;
    }

    internal static unsafe std.yf* _Release(std.amk* _This)
    {
        std.yf* _T__Val1 = *((std.yf**)_This + 1);
        *((std.yf**)_This + 1) = null;
        return _T__Val1;
    }

    internal static unsafe ushort* _To_address(ushort* _Val)
    {
        return _Val;
    }

    internal static unsafe std.yd* _Release(std.amn* _This)
    {
        std.yd* _T__Val1 = *((std.yd**)_This + 1);
        *((std.yd**)_This + 1) = null;
        return _T__Val1;
    }

    internal static unsafe std.dx* _To_address(std.np* _Val)
    {
        return (std.dx*)_Val;
    }

    internal static unsafe std.yb* _Release(std.amq* _This)
    {
        std.yb* _T__Val1 = *((std.yb**)_This + 1);
        *((std.yb**)_This + 1) = null;
        return _T__Val1;
    }

    internal static unsafe uint* _To_address(std.ue* _Val)
    {
        return (uint*)_Val;
    }

    internal static unsafe std.xz* _Release(std.amt* _This)
    {
        std.xz* _T__Val1 = *((std.xz**)_This + 1);
        *((std.xz**)_This + 1) = null;
        return _T__Val1;
    }

    internal static unsafe std.dx* _To_address(std.nr* _Val)
    {
        return (std.dx*)_Val;
    }

    internal static unsafe std.xx* _Release(std.amw* _This)
    {
        std.xx* _T__Val1 = *((std.xx**)_This + 1);
        *((std.xx**)_This + 1) = null;
        return _T__Val1;
    }

    internal static unsafe std.dx* _To_address(std.nu* _Val)
    {
        return (std.dx*)_Val;
    }

    internal static unsafe std.xv* _Release(std.amz* _This)
    {
        std.xv* _T__Val1 = *((std.xv**)_This + 1);
        *((std.xv**)_This + 1) = null;
        return _T__Val1;
    }

    internal static unsafe std.dx* _To_address(std.nx* _Val)
    {
        return (std.dx*)_Val;
    }

    internal static unsafe std.xt* _Release(std.anc* _This)
    {
        std.xt* _T__Val1 = *((std.xt**)_This + 1);
        *((std.xt**)_This + 1) = null;
        return _T__Val1;
    }

    internal static unsafe std.dx* _To_address(std.nz* _Val)
    {
        return (std.dx*)_Val;
    }

    internal static unsafe std.xr* _Release(std.ang* _This)
    {
        std.xr* _T__Val1 = *((std.xr**)_This + 1);
        *((std.xr**)_This + 1) = null;
        return _T__Val1;
    }

    internal static unsafe std.dx* _To_address(std.oe* _Val)
    {
        return (std.dx*)_Val;
    }

    internal static unsafe std.xp* _Release(std.anj* _This)
    {
        std.xp* _T__Val1 = *((std.xp**)_This + 1);
        *((std.xp**)_This + 1) = null;
        return _T__Val1;
    }

    internal static unsafe uint* _To_address(std.tq* _Val)
    {
        return (uint*)_Val;
    }

    internal static unsafe std.xn* _Release(std.anm* _This)
    {
        std.xn* _T__Val1 = *((std.xn**)_This + 1);
        *((std.xn**)_This + 1) = null;
        return _T__Val1;
    }

    /// <summary>
    /// Retypes to ushort*, so this path and _To_address(ushort*) return the same pointer type.
    /// </summary>
    internal static unsafe ushort* _To_address(std.tn* _Val)
    {
        return (ushort*)_Val;
    }

    internal static unsafe std.xl* _Release(std.anp* _This)
    {
        std.xl* _T__Val1 = *((std.xl**)_This + 1);
        *((std.xl**)_This + 1) = null;
        return _T__Val1;
    }

    internal static unsafe uint* _To_address(uint* _Val)
    {
        return _Val;
    }

    internal static unsafe std.xj* _Release(std.ans* _This)
    {
        std.xj* _T__Val1 = *((std.xj**)_This + 1);
        *((std.xj**)_This + 1) = null;
        return _T__Val1;
    }

    internal static unsafe std.dx* _To_address(std.om* _Val)
    {
        return (std.dx*)_Val;
    }

    internal static unsafe std.xf* _Release(std.anv* _This)
    {
        std.xf* _T__Val1 = *((std.xf**)_This + 1);
        *((std.xf**)_This + 1) = null;
        return _T__Val1;
    }

    internal static unsafe int* _To_address(std.tb* _Val)
    {
        return (int*)_Val;
    }

    internal static unsafe std.xd* _Release(std.any* _This)
    {
        std.xd* _T__Val1 = *((std.xd**)_This + 1);
        *((std.xd**)_This + 1) = null;
        return _T__Val1;
    }

    internal static unsafe int* _To_address(std.ot* _Val)
    {
        return (int*)_Val;
    }

    internal static unsafe std.xb* _Release(std.aob* _This)
    {
        std.xb* _T__Val1 = *((std.xb**)_This + 1);
        *((std.xb**)_This + 1) = null;
        return _T__Val1;
    }

    internal static unsafe int* _To_address(int* _Val)
    {
        return _Val;
    }

    internal static unsafe std.wz* _Release(std.aoe* _This)
    {
        std.wz* _T__Val1 = *((std.wz**)_This + 1);
        *((std.wz**)_This + 1) = null;
        return _T__Val1;
    }

    internal static unsafe uint* _To_address(std.ss* _Val)
    {
        return (uint*)_Val;
    }

    internal static unsafe std.wx* _Release(std.aoh* _This)
    {
        std.wx* _T__Val1 = *((std.wx**)_This + 1);
        *((std.wx**)_This + 1) = null;
        return _T__Val1;
    }

    internal static unsafe uint* _To_address(std.pc* _Val)
    {
        return (uint*)_Val;
    }

    internal static unsafe std.wt* _Release(std.aok* _This)
    {
        std.wt* _T__Val1 = *((std.wt**)_This + 1);
        *((std.wt**)_This + 1) = null;
        return _T__Val1;
    }

    internal static unsafe int* _To_address(std.pe* _Val)
    {
        return (int*)_Val;
    }

    /// <summary>
    /// Like the other guard _Release overloads, copies slot 1 into slot 0 and returns it, here
    /// typed as int*.
    /// </summary>
    internal static unsafe int* _Release(std.aom* _This)
    {
        int* _Result = *((int**)_This + 1);
        *(int**)_This = _Result;
        return _Result;
    }

    /// <summary>
    /// Empty, since int elements need no teardown. A guard over them has nothing to undo whatever
    /// its slots hold.
    /// </summary>
    internal static unsafe void _Destroy_backout(std.aom* _This)
    {

    }
}

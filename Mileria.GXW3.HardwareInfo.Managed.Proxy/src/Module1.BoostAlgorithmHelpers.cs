/*
 * Low-level helpers that work on raw memory by byte offset. Most of them move a pointer slot, copy
 * a 2-byte or 4-byte value, swap in a new value and return the old one, retype a pointer, or pass
 * both ends of a copy to another routine. Pointers sit in 4-byte slots, so a pair of pointers lies
 * at offsets 0 and 4, and an allocator plus one element lies at the same two offsets. gwa and gwc
 * store an allocator at offset 0; gvz and gwb then get one element through gwe or gwf, which bound
 * the count before multiplying it by the element size. hbg and hbj rearrange signed-byte ranges in
 * place using sbyte's built-in signed order.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Mileria.GXW3.HardwareInfo.Native;
using Mileria.GXW3.HardwareInfo.Native.ad.__l2;
using Mileria.GXW3.HardwareInfo.UnitCPU.BuildinLib;

internal partial class Module1
{
    /// <summary>
    /// Copies only the first 4 bytes of the source slot into the destination slot, which is the
    /// pointer width this code relies on; gsx, gsz, gtb, gtd, gtf, gth, gtk, gtm, gwq, gwt, gwx and
    /// gxq repeat the same copy for other slot types.
    /// </summary>
    internal static unsafe void gsv(std.xx** _Obj, std.xx** value)
    {
        *(int*)_Obj = *(int*)value;
    }
    /// <summary>
    /// Hands the destination and the source to guy; gta, gtg, gti, gtj, gtl, gyc and gzx follow the
    /// same pattern through their own routines.
    /// </summary>
    internal static unsafe void gsw(std.abc* allocator, std.nr* _Ptr, std.nr* value)
    {
        guy(_Ptr, value);
    }
    internal static unsafe void gsx(std.xz** _Obj, std.xz** value)
    {
        *(int*)_Obj = *(int*)value;
    }
    internal static unsafe void gsz(std.yb** _Obj, std.yb** value)
    {
        *(int*)_Obj = *(int*)value;
    }
    internal static unsafe void gta(std.abg* allocator, std.np* _Ptr, std.np* value)
    {
        guz(_Ptr, value);
    }
    internal static unsafe void gtb(std.yd** _Obj, std.yd** value)
    {
        *(int*)_Obj = *(int*)value;
    }
    /// <summary>
    /// Copies a 2-byte value; reading it through short rather than ushort moves the same 16 bits
    /// unchanged.
    /// </summary>
    internal static unsafe void gtc(std.abj* allocator, ushort* _Ptr, ushort* value)
    {
        *(short*)_Ptr = *(short*)value;
    }
    internal static unsafe void gtd(std.yf** _Obj, std.yf** value)
    {
        *(int*)_Obj = *(int*)value;
    }
    internal static unsafe void gtf(std.yh** _Obj, std.yh** value)
    {
        *(int*)_Obj = *(int*)value;
    }
    internal static unsafe void gtg(std.abx* allocator, std.ng* _Ptr, std.ng* value)
    {
        gva(_Ptr, value);
    }
    internal static unsafe void gth(std.yl** _Obj, std.yl** value)
    {
        *(int*)_Obj = *(int*)value;
    }
    internal static unsafe void gti(std.acn* allocator, std.oy* _Ptr, std.oy* value)
    {
        gvb(_Ptr, value);
    }
    internal static unsafe void gtj(std.aco* allocator, std.oh* _Ptr, std.oh* value)
    {
        gvc(_Ptr, value);
    }
    internal static unsafe void gtk(std.yo** _Obj, std.yo** value)
    {
        *(int*)_Obj = *(int*)value;
    }
    internal static unsafe void gtl(std.acq* allocator, std.ni* _Ptr, std.ni* value)
    {
        gvd(_Ptr, value);
    }
    internal static unsafe void gtm(std.ys** _Obj, std.ys** value)
    {
        *(int*)_Obj = *(int*)value;
    }
    /// <summary>
    /// Hands back its argument unchanged, so the caller gets a pointer of the requested type with
    /// nothing copied; the other one-line methods that return _Arg or _Val, or cast _It to void*,
    /// do the same for their own types.
    /// </summary>
    internal static unsafe std.zp* gtn(std.zp* _Arg)
    {
        return _Arg;
    }
    internal static unsafe void gto(std.auv* self, std.ob* value)
    {
        // Reads the pointer stored at offset 4 and passes it with value to hae before changing it,
        // so hae works on the position the slot held on entry.
        hae((std.ob*)(*(int*)((long)self + 4)), value);
        *(int*)((long)self + 4) = *(int*)((long)self + 4) + 48;
    }
    internal static unsafe std.zs* gtp(std.zs* _Arg)
    {
        return _Arg;
    }
    internal static unsafe stBuildinInstructionIdName* gtq(stBuildinInstructionIdName* _Arg)
    {
        return _Arg;
    }
    internal static unsafe stBuildinClassData* gts(stBuildinClassData* _Arg)
    {
        return _Arg;
    }
    internal static unsafe stBuildinInstructionData* gtu(stBuildinInstructionData* _Arg)
    {
        return _Arg;
    }
    internal static unsafe void gtv(std.abr* allocator, stBuildinInstructionData* _Ptr, stBuildinInstructionData* value)
    {
        // Passes the copy to hwq; gww and hap reuse the same routine for the part that starts at
        // offset 4 of their targets.
        hwq(_Ptr, value);
    }
    internal static unsafe _STESSTDBDEVICERECORDDUMWRAP* gtw(_STESSTDBDEVICERECORDDUMWRAP* _Arg)
    {
        return _Arg;
    }
    internal static unsafe void gty(std.vn* allocator, std.dx* _Ptr)
    {
        cmv(_Ptr);
    }
    /// <summary>
    /// gua, gub and gvs all read the same 4-byte pointer at the start of the iterator object; gvr
    /// and gzz write it.
    /// </summary>
    internal static unsafe char* gua(std.ph* _It)
    {
        return (char*)(*(int*)_It);
    }
    internal static unsafe char* gub(std.ph* _It)
    {
        return (char*)(*(int*)_It);
    }
    internal static unsafe std.xh* gud(std.xh** _Val, void** _New_val)
    {
        int previous;
        // Saves the old slot value before overwriting it so the caller gets back what the slot
        // held; a slot holding A, given B, ends up holding B and returns A. gue, guf and gug do
        // the same.
        previous = *(int*)_Val;
        *(int*)_Val = *(int*)_New_val;
        return (std.xh*)previous;
    }
    internal static unsafe std.yj* gue(std.yj** _Val, void** _New_val)
    {
        int previous;
        previous = *(int*)_Val;
        *(int*)_Val = *(int*)_New_val;
        return (std.yj*)previous;
    }
    internal static unsafe std.aca* guf(std.aca** _Val, void** _New_val)
    {
        int previous;
        previous = *(int*)_Val;
        *(int*)_Val = *(int*)_New_val;
        return (std.aca*)previous;
    }
    internal static unsafe std.acd* gug(std.acd** _Val, void** _New_val)
    {
        int previous;
        previous = *(int*)_Val;
        *(int*)_Val = *(int*)_New_val;
        return (std.acd*)previous;
    }
    [return: MarshalAs(UnmanagedType.U2)]
    internal static unsafe char guh([MarshalAs(UnmanagedType.U2)] char _Ch, std.locale* _Loc)
    {
        // Passes the locale through eit first, then hands that result and the character to hif and
        // returns hif's result unchanged.
        return hif(eit(_Loc), _Ch);
    }
    internal static unsafe char* gui(char* _Ptr)
    {
        return _Ptr;
    }
    internal static unsafe std.ahu* guj(std.ahu* _Val)
    {
        return _Val;
    }
    internal static unsafe std.ahr* guk(std.ahr* _Val)
    {
        return _Val;
    }
    /// <summary>
    /// Assigns one member at a time: the first 4 bytes are copied directly, the member at offset 4
    /// goes through hxl, and target is returned so that calls can be chained.
    /// </summary>
    [SpecialName]
    internal static unsafe ProfileEnumDef* dcv(ProfileEnumDef* target, ProfileEnumDef* source)
    {
        *(int*)target = *(int*)source;
        hxl((std.rh*)((long)target + 4), (std.rh*)((long)source + 4));
        return target;
    }
    /// <summary>
    /// Runs glo on the object and returns the same address retyped; hak does the same for its own
    /// type, while gwd, hxi, ham and hxj retype without calling glo.
    /// </summary>
    internal static unsafe boost.iterators.alh* gvl(boost.iterators.detail.avz* self)
    {
        glo((boost.algorithm.alg*)self);
        return (boost.iterators.alh*)self;
    }
    internal static unsafe sbyte* gvn(boost.iterator_range_detail.awa* self)
    {
        // The range keeps its two pointers in 4-byte slots: gvo reads the first one at offset 0
        // and gvn the second at offset 4, matching the layout that gwz and hbf write.
        return (sbyte*)(*(int*)((long)self + 4));
    }
    internal static unsafe sbyte* gvo(boost.iterator_range_detail.awa* self)
    {
        return (sbyte*)(*(int*)self);
    }
    internal static unsafe void gvr(std.ph* self, char* _It)
    {
        *(int*)self = (int)_It;
    }
    internal static unsafe char* gvs(std.ph* self)
    {
        return (char*)(*(int*)self);
    }
    internal static unsafe void gvu(boost.avy* self, void* place)
    {
    }
    internal static unsafe void gvv(std.auy* self)
    {
        *(int*)((long)self + 4) = 0;
        // The slot at offset 4 is cleared before the allocation, so it holds null until the result
        // is stored; the allocator pointer comes from offset 0, where gvw put it.
        int allocator = *(int*)self;
        *(int*)((long)self + 4) = (int)eqc((std.aae*)allocator, 1u);
    }
    /// <summary>
    /// Keeps the allocator at offset 0 and starts with an empty slot at offset 4 for gvv to fill;
    /// gvy, gwa and gwc do the same for gvx, gvz and gwb.
    /// </summary>
    internal static unsafe std.auy* gvw(std.auy* self, std.aae* _Al_)
    {
        *(int*)self = (int)_Al_;
        *(int*)((long)self + 4) = 0;
        return self;
    }
    internal static unsafe void gvx(std.avc* self)
    {
        *(int*)((long)self + 4) = 0;
        int allocator = *(int*)self;
        *(int*)((long)self + 4) = (int)esz((std.abt*)allocator, 1u);
    }
    internal static unsafe std.avc* gvy(std.avc* self, std.abt* _Al_)
    {
        *(int*)self = (int)_Al_;
        *(int*)((long)self + 4) = 0;
        return self;
    }
    internal static unsafe void gvz(std.avf* self)
    {
        *(int*)((long)self + 4) = 0;
        int allocator = *(int*)self;
        *(int*)((long)self + 4) = (int)gwe((std.aet*)allocator, 1u);
    }
    internal static unsafe std.avf* gwa(std.avf* self, std.aet* _Al_)
    {
        *(int*)self = (int)_Al_;
        *(int*)((long)self + 4) = 0;
        return self;
    }
    internal static unsafe void gwb(std.avh* self)
    {
        *(int*)((long)self + 4) = 0;
        int allocator = *(int*)self;
        *(int*)((long)self + 4) = (int)gwf((std.aeu*)allocator, 1u);
    }
    internal static unsafe std.avh* gwc(std.avh* self, std.aeu* _Al_)
    {
        *(int*)self = (int)_Al_;
        *(int*)((long)self + 4) = 0;
        return self;
    }
    internal static unsafe boost.iterators.alh* gwd(boost.iterators.detail.avz* self)
    {
        return (boost.iterators.alh*)self;
    }
    internal static unsafe boost.iterators.alh* hxi(boost.iterators.detail.avz* self)
    {
        return (boost.iterators.alh*)self;
    }
    internal static unsafe std.aca* gwe(std.aet* allocator, uint _Count)
    {
        // Guards the multiplication below: 134217727 * 32 = 4294967264 still fits in a uint, but
        // 134217728 * 32 = 2^32 would wrap to 0, so larger counts go to cku before any size is
        // computed.
        if (_Count > 134217727u)
        {
            cku();
        }
        uint size;
        size = _Count * 32u;
        void* memory;
        // Requests of 4096 bytes or more go to cqi and smaller nonzero ones to @new; with 32-byte
        // elements, 128 elements (4096 bytes) reach cqi, while 127 elements (4064 bytes) still use
        // @new.
        if (size >= 4096u)
        {
            memory = cqi(size);
        }
        else if (size != 0u)
        {
            memory = @new(size);
        }
        else
        {
            // A count of zero gives size zero and returns null without calling either allocator.
            memory = null;
        }
        return (std.aca*)memory;
    }
    internal static unsafe std.acd* gwf(std.aeu* allocator, uint _Count)
    {
        // The same guard for 48-byte elements: 89478485 * 48 = 4294967280 fits in a uint, but
        // 89478486 * 48 = 4294967328 is above 4294967295 and would wrap.
        if (_Count > 89478485u)
        {
            cku();
        }
        uint size;
        size = _Count * 48u;
        void* memory;
        if (size >= 4096u)
        {
            // With 48-byte elements, 86 elements (4128 bytes) take this branch, while 85 elements
            // (4080 bytes) fall through to @new.
            memory = cqi(size);
        }
        else if (size != 0u)
        {
            memory = @new(size);
        }
        else
        {
            memory = null;
        }
        return (std.acd*)memory;
    }
    internal static unsafe std.dx** gwg(std.dx** _Arg)
    {
        return _Arg;
    }
    internal static unsafe void* gwi(std.qf* _It)
    {
        return (void*)_It;
    }
    internal static unsafe std.ahq** gwj(std.ahq** _Val)
    {
        return _Val;
    }
    internal static unsafe void* gwk(std.ahq** _It)
    {
        return (void*)_It;
    }
    internal static unsafe void* gwl(std.qg* _It)
    {
        return (void*)_It;
    }
    internal static unsafe void* gwm(std.afd* _It)
    {
        return (void*)_It;
    }
    internal static unsafe std.aht** gwn(std.aht** _Val)
    {
        return _Val;
    }
    internal static unsafe void* gwo(std.aht** _It)
    {
        return (void*)_It;
    }
    /// <summary>
    /// The source has a 4-byte value at offset 0 and a pointer at offset 4, but the target has an
    /// 8-byte field at offset 0 and its next member at offset 8. The value is therefore
    /// sign-extended (-1 stays -1), and cmv builds the target's member from the object the source's
    /// pointer refers to. han does the same and returns the target.
    /// </summary>
    internal static unsafe void gwp(std.aeu* allocator, std.ajq* _Ptr, std.afg* value)
    {
        *(long*)_Ptr = *(int*)value;
        cmv((std.dx*)((long)_Ptr + 8), (std.dx*)(*(int*)((long)value + 4)));
    }
    internal static unsafe void gwq(std.acd** _Obj, std.acd** value)
    {
        *(int*)_Obj = *(int*)value;
    }
    internal static unsafe std.acd** gwr(std.acd** _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// The same layout shift as in gwp: the 4-byte field is sign-extended into 8 bytes and the
    /// one-byte field moves from offset 4 to offset 8; hao is the form that returns the target.
    /// </summary>
    internal static unsafe void gws(std.aet* allocator, std.ajs* _Ptr, std.afi* value)
    {
        *(long*)_Ptr = *(int*)value;
        *(sbyte*)((long)_Ptr + 8) = *(sbyte*)((long)value + 4);
    }
    internal static unsafe void gwt(std.aca** _Obj, std.aca** value)
    {
        *(int*)_Obj = *(int*)value;
    }
    internal static unsafe std.aca** gwu(std.aca** _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.yj** gwv(std.yj** _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Copies the first 4 bytes directly, then has hwq copy the part from offset 4 of both sides;
    /// hap does the same and returns its target.
    /// </summary>
    internal static unsafe void gww(std.abt* allocator, std.uv* _Ptr, std.qt* value)
    {
        *(int*)_Ptr = *(int*)value;
        hwq((stBuildinInstructionData*)((long)_Ptr + 4), (stBuildinInstructionData*)((long)value + 4));
    }
    internal static unsafe void gwx(std.yj** _Obj, std.yj** value)
    {
        *(int*)_Obj = *(int*)value;
    }
    internal static unsafe std.yj** gwy(std.yj** _Arg)
    {
        return _Arg;
    }
    internal static unsafe boost.iterator_range_detail.awc* gwz(boost.iterator_range_detail.awc* self, sbyte* first, sbyte* last)
    {
        *(int*)self = (int)first;
        *(int*)((long)self + 4) = (int)last;
        return self;
    }
    internal static unsafe int gxa(sbyte* first, sbyte* last, boost.iterators.random_access_traversal_tag tag)
    {
        // Returns the distance in bytes, which for one-byte elements is also the element count;
        // first 0x100 and last 0x10A give 10.
        return (int)((long)last - (long)first);
    }
    internal static unsafe sbyte* gxb(sbyte* _First, sbyte* _Last, sbyte* _Dest)
    {
        uint length;
        // Length is the byte span of the source range, and memmove copies overlapping source and
        // destination ranges correctly.
        length = (uint)(int)((long)_Last - (long)_First);
        memmove((void*)_Dest, (void*)_First, length);
        // Returns the address just past the last byte written; copying 5 bytes to 0x200 returns
        // 0x205, so one copy can continue where the last one ended.
        return (sbyte*)((int)length + (long)_Dest);
    }
    internal static unsafe sbyte* gxc(sbyte** _Val)
    {
        return (sbyte*)(*(int*)_Val);
    }
    internal static unsafe sbyte** gxd(sbyte** _Arg)
    {
        return _Arg;
    }
    internal static std.pq gxe(std.pq _Val)
    {
        return _Val;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool gxi(boost.iterators.awd* lhs, boost.iterators.awd* rhs)
    {
        // Negates heh on the same pair, so for any two inputs gxi returns the opposite of hbm.
        return !heh((boost.algorithm.alg*)lhs, (boost.algorithm.alg*)rhs);
    }
    internal static unsafe std.yo** gxk(std.yo** _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.yo** gxl(std.yo** _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.xh** gxo(std.xh** _Arg)
    {
        return _Arg;
    }
    internal static unsafe void gxq(std.xh** _Obj, std.xh** value)
    {
        *(int*)_Obj = *(int*)value;
    }
    internal static unsafe std.xh** gxr(std.xh** _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.dv* evnorix(std.dv* self, std._Exact_args_t tag)
    {
        return self;
    }
    /// <summary>
    /// gxt and gxw both store the given pointer in the first 4-byte slot, and gxv and gxy read it
    /// back from their tuple types.
    /// </summary>
    internal static unsafe std.awe* gxt(std.awe* self, std.dx* _Arg)
    {
        *(int*)self = (int)_Arg;
        return self;
    }
    internal static unsafe std.dx* gxv(std.ajx* _Tuple)
    {
        return (std.dx*)(*(int*)_Tuple);
    }
    internal static unsafe std.awf* gxw(std.awf* self, std.dx* _Arg)
    {
        *(int*)self = (int)_Arg;
        return self;
    }
    internal static unsafe std.dx* gxy(std.ajy* _Tuple)
    {
        return (std.dx*)(*(int*)_Tuple);
    }
    /// <summary>
    /// Plain 4-byte copy of the value into the destination; hbu is identical.
    /// </summary>
    internal static unsafe void gxz(std.sw* allocator, int* _Ptr, int* value)
    {
        *_Ptr = *value;
    }
    internal static unsafe void* gya(std.rt* _It)
    {
        return (void*)_It;
    }
    internal static unsafe std.ob* gyb(std.ob* _Arg)
    {
        return _Arg;
    }
    internal static unsafe void gyc(std.tx* allocator, std.ob* _Ptr, std.ob* value)
    {
        hae(_Ptr, value);
    }
    internal static unsafe void* gyd(int* _It)
    {
        return (void*)_It;
    }
    internal static unsafe void* gyg(std.pe* _It)
    {
        return (void*)_It;
    }
    internal static unsafe std.wt** gyh(std.wt** _Arg)
    {
        return _Arg;
    }
    internal static unsafe void* gyi(std.pc* _It)
    {
        return (void*)_It;
    }
    internal static unsafe std.wx** gyj(std.wx** _Arg)
    {
        return _Arg;
    }
    internal static unsafe void* gyk(std.ss* _It)
    {
        return (void*)_It;
    }
    internal static unsafe std.wz** gyl(std.wz** _Arg)
    {
        return _Arg;
    }
    internal static unsafe void* gym(int* _It)
    {
        return (void*)_It;
    }
    internal static unsafe std.xb** gyn(std.xb** _Arg)
    {
        return _Arg;
    }
    internal static unsafe void* gyo(std.ot* _It)
    {
        return (void*)_It;
    }
    internal static unsafe std.xd** gyp(std.xd** _Arg)
    {
        return _Arg;
    }
    internal static unsafe void* gyq(std.tb* _It)
    {
        return (void*)_It;
    }
    internal static unsafe std.xf** gyr(std.xf** _Arg)
    {
        return _Arg;
    }
    internal static unsafe void* gys(std.om* _It)
    {
        return (void*)_It;
    }
    internal static unsafe std.xj** gyt(std.xj** _Arg)
    {
        return _Arg;
    }
    internal static unsafe void* gyu(uint* _It)
    {
        return (void*)_It;
    }
    internal static unsafe std.xl** gyv(std.xl** _Arg)
    {
        return _Arg;
    }
    internal static unsafe void* gyw(std.tn* _It)
    {
        return (void*)_It;
    }
    internal static unsafe std.xn** gyx(std.xn** _Arg)
    {
        return _Arg;
    }
    internal static unsafe void* gyy(std.tq* _It)
    {
        return (void*)_It;
    }
    internal static unsafe std.xp** gyz(std.xp** _Arg)
    {
        return _Arg;
    }
    internal static unsafe void* gza(std.oe* _It)
    {
        return (void*)_It;
    }
    internal static unsafe std.xr** gzb(std.xr** _Arg)
    {
        return _Arg;
    }
    internal static unsafe void* gzc(std.nz* _It)
    {
        return (void*)_It;
    }
    internal static unsafe std.xt** gzd(std.xt** _Arg)
    {
        return _Arg;
    }
    internal static unsafe void* gze(std.nx* _It)
    {
        return (void*)_It;
    }
    internal static unsafe std.xv** gzf(std.xv** _Arg)
    {
        return _Arg;
    }
    internal static unsafe void* gzg(std.nu* _It)
    {
        return (void*)_It;
    }
    internal static unsafe std.xx** gzh(std.xx** _Arg)
    {
        return _Arg;
    }
    internal static unsafe void* gzi(std.nr* _It)
    {
        return (void*)_It;
    }
    internal static unsafe std.xz** gzj(std.xz** _Arg)
    {
        return _Arg;
    }
    internal static unsafe void* gzk(std.ue* _It)
    {
        return (void*)_It;
    }
    internal static unsafe std.yb** gzl(std.yb** _Arg)
    {
        return _Arg;
    }
    internal static unsafe void* gzm(std.np* _It)
    {
        return (void*)_It;
    }
    internal static unsafe std.yd** gzn(std.yd** _Arg)
    {
        return _Arg;
    }
    internal static unsafe void* gzo(ushort* _It)
    {
        return (void*)_It;
    }
    internal static unsafe std.yf** gzp(std.yf** _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.yh** gzq(std.yh** _Arg)
    {
        return _Arg;
    }
    internal static unsafe void* gzr(std.ng* _It)
    {
        return (void*)_It;
    }
    internal static unsafe std.yl** gzs(std.yl** _Arg)
    {
        return _Arg;
    }
    internal static unsafe void* gzt(std.oh* _It)
    {
        return (void*)_It;
    }
    internal static unsafe void* gzu(std.ni* _It)
    {
        return (void*)_It;
    }
    internal static unsafe std.ys** gzv(std.ys** _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.ob* gzw(std.ob* _Arg)
    {
        return _Arg;
    }
    internal static unsafe void gzx(std.tx* allocator, std.ob* _Ptr, std.ob* value)
    {
        hae(_Ptr, value);
    }
    internal static unsafe void gzy(std.ph* _First, std.ph* _Last)
    {
    }
    internal static unsafe void gzz(std.ph* _It, char** _UIt)
    {
        *(int*)_It = *(int*)_UIt;
    }
    /// <summary>
    /// Runs glo on the functor; hag and hby do the same for their own argument types.
    /// </summary>
    internal static unsafe void hab(boost.iterators.alh* functor)
    {
        glo((boost.algorithm.alg*)functor);
    }
    internal static unsafe char* had(char* _Ptr)
    {
        return _Ptr;
    }
    internal static unsafe void hag(boost.iterators.ali* self)
    {
        glo((boost.algorithm.alg*)self);
    }
    internal static unsafe boost.mpl.pt* hah(boost.pu* self)
    {
        return (boost.mpl.pt*)bze;
    }
    internal static unsafe boost.algorithm.alg* hai(boost.iterators.ali* self)
    {
        return (boost.algorithm.alg*)self;
    }
    internal static unsafe boost.algorithm.alg* hak(boost.iterators.detail.awg* self)
    {
        glo((boost.algorithm.alg*)self);
        return (boost.algorithm.alg*)self;
    }
    internal static unsafe boost.asg* hal(boost.iterators.detail.awg* self)
    {
        // Returns the address of the member at offset 24; hbz and hcc compute the same offset for
        // their own types.
        return (boost.asg*)((long)self + 24);
    }
    internal static unsafe boost.algorithm.alg* ham(boost.iterators.detail.awg* self)
    {
        return (boost.algorithm.alg*)self;
    }
    internal static unsafe boost.algorithm.alg* hxj(boost.iterators.detail.awg* self)
    {
        return (boost.algorithm.alg*)self;
    }
    internal static unsafe std.ajq* han(std.ajq* self, std.afg* _Right)
    {
        *(long*)self = *(int*)_Right;
        cmv((std.dx*)((long)self + 8), (std.dx*)(*(int*)((long)_Right + 4)));
        return self;
    }
    internal static unsafe std.ajs* hao(std.ajs* self, std.afi* _Right)
    {
        *(long*)self = *(int*)_Right;
        *(sbyte*)((long)self + 8) = (sbyte)(*(sbyte*)((long)_Right + 4));
        return self;
    }
    internal static unsafe std.uv* hap(std.uv* self, std.qt* _Right)
    {
        *(int*)self = *(int*)_Right;
        hwq((stBuildinInstructionData*)((long)self + 4), (stBuildinInstructionData*)((long)_Right + 4));
        return self;
    }
    /// <summary>
    /// Picks where the characters are: when the 4-byte value at offset 20 is 8 or more, the text is
    /// reached through the pointer stored at offset 0; otherwise the characters start inside the
    /// object at offset 0. A value of 7 keeps the object's own address, and 8 follows the stored
    /// pointer.
    /// </summary>
    internal static unsafe std.po* hav(std.po* self, std.dx* source)
    {
        char* text;
        text = (char*)source;
        int isLarge;
        if (8u > (uint)(*(int*)((long)source + 20)))
        {
            isLarge = 0;
        }
        else
        {
            isLarge = 1;
        }
        if (isLarge != 0)
        {
            text = (char*)(*(int*)source);
        }
        *(int*)self = (int)text;
        return self;
    }
    internal static unsafe std.po* haw(std.po* self, std.dx* source)
    {
        // eai receives the source together with self, and self is returned at the same address.
        eai(source, self);
        return self;
    }
    internal static unsafe void* hay(std.ajq* _It)
    {
        return (void*)_It;
    }
    internal static unsafe std.acd** haz(std.acd** _Val)
    {
        return _Val;
    }
    internal static unsafe void* hba(std.acd** _It)
    {
        return (void*)_It;
    }
    internal static unsafe void* hbb(std.ajs* _It)
    {
        return (void*)_It;
    }
    internal static unsafe std.aca** hbc(std.aca** _Val)
    {
        return _Val;
    }
    internal static unsafe void* hbd(std.aca** _It)
    {
        return (void*)_It;
    }
    internal static unsafe void* hbe(std.uv* _It)
    {
        return (void*)_It;
    }
    internal static unsafe boost.iterator_range_detail.awj* hbf(boost.iterator_range_detail.awj* self, sbyte* first, sbyte* last)
    {
        *(int*)self = (int)first;
        *(int*)((long)self + 4) = (int)last;
        return self;
    }
    /// <summary>
    /// Insertion pass over the byte range: each element in turn is placed into the prefix before
    /// it, ordered by sbyte's signed &lt; operator.
    /// </summary>
    internal static unsafe sbyte* hbg(sbyte* _First, sbyte* _Last, std.pq _Pred)
    {
        // Empty and one-element ranges skip all work.
        if (_First != _Last)
        {
            sbyte* current;
            current = (sbyte*)((long)_First + 1);
            if (current != _Last)
            {
                do
                {
                    sbyte* hole = current;
                    sbyte value = *current;
                    // An element below the first one goes to the front: hco gets the span from
                    // _First up to and including current, and value is then written into _First.
                    if (value < *_First)
                    {
                        hco(_First, current, (sbyte*)((long)current + 1));
                        *_First = value;
                    }
                    else
                    {
                        sbyte* previous = current;
                        // This leftward walk needs no bound check, because value is not below
                        // *_First here, so the walk stops at _First at the latest.
                        while (true)
                        {
                            previous = (sbyte*)((long)previous - 1);
                            sbyte previousValue = *previous;
                            if (!(value < previousValue))
                            {
                                break;
                            }
                            *hole = previousValue;
                            // For {1,3,2} with current at the 2: the 3 is written into the last
                            // position, the 1 stops the walk, and the 2 lands in the middle,
                            // giving {1,2,3}.
                            hole = previous;
                        }
                        *hole = value;
                    }
                    current = (sbyte*)((long)current + 1);
                }
                while (current != _Last);
            }
        }
        // Every path returns _Last.
        return _Last;
    }
    /// <summary>
    /// Calls hcq on ranges that shrink by one from the end: for count n it runs n - 1 times on
    /// lengths n, n - 1, ..., 2, so count 4 gives calls on lengths 4, 3 and 2, and counts below 2
    /// make no call.
    /// </summary>
    internal static unsafe void hbi(sbyte* _First, sbyte* _Last, std.pq _Pred)
    {
        int count = (int)((long)_Last - (long)_First);
        if (count >= 2)
        {
            int remaining;
            remaining = count;
            do
            {
                hcq(_First, _Last, _Pred);
                _Last = (sbyte*)((long)_Last - 1);
                remaining--;
            }
            while (remaining >= 2);
        }
    }
    /// <summary>
    /// Splits the byte range three ways around the middle element, after hcs has been applied to
    /// the first, middle and last positions. On return, [equalFirst, equalLast) holds the elements
    /// equal to that pivot, with smaller ones before it and larger ones after it, and the two
    /// pointers are written into result's first two 4-byte slots.
    /// </summary>
    internal static unsafe std.awk* hbj(std.awk* result, sbyte* _First, sbyte* _Last, std.pq _Pred)
    {
        // middle is _First plus half the length rounded down; a length of 9 or 8 both give offset
        // 4.
        sbyte* middle = (sbyte*)((((long)_Last - (long)_First) >> 1) + (long)_First);
        hcs(_First, middle, (sbyte*)((long)_Last - 1), _Pred);
        sbyte* equalFirst = middle;
        sbyte* equalLast = (sbyte*)((long)middle + 1);
        // Widens the equal block to the left over neighbours equal to the middle element; equal
        // here means neither one is less than the other.
        if (_First < middle)
        {
            do
            {
                sbyte previous = *(sbyte*)((long)equalFirst - 1);
                sbyte current = *equalFirst;
                if (previous < current || current < previous)
                {
                    break;
                }
                equalFirst = (sbyte*)((long)equalFirst - 1);
            }
            while (_First < equalFirst);
        }
        // Widens it to the right in the same way, comparing against the element at equalFirst,
        // which now starts the block.
        if (equalLast < _Last)
        {
            sbyte pivot = *equalFirst;
            do
            {
                sbyte current = *equalLast;
                if (current < pivot || pivot < current)
                {
                    break;
                }
                equalLast = (sbyte*)((long)equalLast + 1);
            }
            while (equalLast < _Last);
        }
        // The layout from here on: [_First, lessLast) is not yet scanned, [lessLast, equalFirst)
        // is smaller, [equalFirst, equalLast) is equal, [equalLast, greaterFirst) is larger, and
        // [greaterFirst, _Last) is not yet scanned.
        sbyte* greaterFirst = equalLast;
        sbyte* lessLast = equalFirst;
        while (true)
        {
            // Right scan: larger elements stay put, equal ones are swapped to equalLast so the
            // block grows, and the scan stops at the first smaller element, leaving greaterFirst
            // on it.
            if (greaterFirst < _Last)
            {
                do
                {
                    sbyte pivot = *equalFirst;
                    sbyte current = *greaterFirst;
                    if (!(pivot < current))
                    {
                        if (current < pivot)
                        {
                            break;
                        }
                        if (equalLast != greaterFirst)
                        {
                            sbyte swapped = *equalLast;
                            *equalLast = current;
                            *greaterFirst = swapped;
                            equalLast = (sbyte*)((long)equalLast + 1);
                        }
                        else
                        {
                            equalLast = (sbyte*)((long)equalLast + 1);
                        }
                    }
                    greaterFirst = (sbyte*)((long)greaterFirst + 1);
                }
                while (greaterFirst < _Last);
            }
            // Left scan, the mirror image: smaller elements stay, equal ones are swapped in next
            // to the block by first moving equalFirst down, and the scan stops with a larger
            // element at lessLast - 1.
            if (_First < lessLast)
            {
                sbyte* candidate = (sbyte*)((long)lessLast - 1);
                do
                {
                    sbyte current = *candidate;
                    sbyte pivot = *equalFirst;
                    if (!(current < pivot))
                    {
                        if (pivot < current)
                        {
                            break;
                        }
                        equalFirst = (sbyte*)((long)equalFirst - 1);
                        if (equalFirst != candidate)
                        {
                            sbyte swapped = *equalFirst;
                            *equalFirst = current;
                            *candidate = swapped;
                        }
                    }
                    lessLast = (sbyte*)((long)lessLast - 1);
                    candidate = (sbyte*)((long)candidate - 1);
                }
                while (_First < lessLast);
            }
            // With nothing misplaced on the left, the split is done if the right side is also
            // finished; otherwise the smaller element at greaterFirst has to cross the equal
            // block.
            if (lessLast == _First)
            {
                if (greaterFirst == _Last)
                {
                    break;
                }
                // Shifts the block one step right: its first element trades places with the one
                // just past its end, the end advances, and the smaller element is swapped into the
                // old start, so the block keeps its size and the smaller element ends up before
                // it.
                if (equalLast != greaterFirst)
                {
                    sbyte swapped = *equalFirst;
                    *equalFirst = *equalLast;
                    *equalLast = swapped;
                }
                equalLast = (sbyte*)((long)equalLast + 1);
                sbyte moved = *equalFirst;
                *equalFirst = *greaterFirst;
                *greaterFirst = moved;
                equalFirst = (sbyte*)((long)equalFirst + 1);
                greaterFirst = (sbyte*)((long)greaterFirst + 1);
            }
            else
            {
                // The mirror case, where the larger element at lessLast - 1 crosses to the right
                // through the same kind of shift, with both ends of the block moving down by one.
                if (greaterFirst == _Last)
                {
                    lessLast = (sbyte*)((long)lessLast - 1);
                    equalFirst = (sbyte*)((long)equalFirst - 1);
                    if (lessLast != equalFirst)
                    {
                        sbyte swapped = *lessLast;
                        *lessLast = *equalFirst;
                        *equalFirst = swapped;
                    }
                    equalLast = (sbyte*)((long)equalLast - 1);
                    sbyte moved = *equalFirst;
                    *equalFirst = *equalLast;
                    *equalLast = moved;
                }
                else
                {
                    // Both sides hold a misplaced element, so the larger one at lessLast - 1 and
                    // the smaller one at greaterFirst trade places and both scans resume.
                    lessLast = (sbyte*)((long)lessLast - 1);
                    sbyte swapped = *greaterFirst;
                    *greaterFirst = *lessLast;
                    *lessLast = swapped;
                    greaterFirst = (sbyte*)((long)greaterFirst + 1);
                }
            }
        }
        *(int*)result = (int)equalFirst;
        *(int*)((long)result + 4) = (int)equalLast;
        return result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool hbm(boost.iterators.alh* f1, boost.iterators.alh* f2, boost.mpl.pt tag)
    {
        // The result comes straight from heh for the two functors; the tag argument only picks
        // this overload.
        return heh((boost.algorithm.alg*)f1, (boost.algorithm.alg*)f2);
    }
    internal static unsafe void* hbn(std.te* _It)
    {
        return (void*)_It;
    }
    internal static unsafe std.ajx* hbo(std.ajx* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Sets the first two bytes of the object to zero; hcd clears a single byte in the same way.
    /// </summary>
    internal static unsafe std.sl* hbp(std.sl* self)
    {
        *(sbyte*)self = 0;
        *(sbyte*)((long)self + 1) = 0;
        return self;
    }
    internal static unsafe std.ajy* hbq(std.ajy* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.tq* hbr(std.tq* _Arg)
    {
        return _Arg;
    }
    internal static unsafe void* hbs(std.ob* _It)
    {
        return (void*)_It;
    }
    internal static unsafe std.ue* hbt(std.ue* _Arg)
    {
        return _Arg;
    }
    internal static unsafe void hbu(std.zz* allocator, int* _Ptr, int* value)
    {
        *_Ptr = *value;
    }
    internal static unsafe char** hbv(char** _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// found is the position hdc gives for _Val in the range. The result is true only when that
    /// position is not _Last and *_Val is not below the byte there, with the char and the sbyte
    /// both widened to int for the comparison.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool hbw(sbyte* _First, sbyte* _Last, char* _Val, std.pq _Pred)
    {
        sbyte* found;
        std.pq predicate;
        predicate = _Pred;
        found = hdc(_First, _Last, _Val, predicate);
        int isFound;
        // If found points at 5, a *_Val of 5 gives true and 4 gives false; found equal to _Last
        // gives false without reading the byte, because && skips the second test.
        if (found != _Last && *_Val >= *(sbyte*)found)
        {
            isFound = 1;
        }
        else
        {
            isFound = 0;
        }
        return isFound != 0;
    }
    internal static unsafe void hby(boost.algorithm.alg* functor)
    {
        glo(functor);
    }
    internal static unsafe boost.asg* hbz(boost.algorithm.alg* functor)
    {
        return (boost.asg*)((long)functor + 24);
    }
    internal static unsafe boost.asg* hca(boost.asg* result, boost.detail.function.function_buffer* function_obj_ptr, std.ph a0, std.ph a1)
    {
        // gjf receives the buffer, the result location and both iterators, and the same result
        // pointer is then returned.
        gjf((boost.algorithm.detail.ahv*)function_obj_ptr, result, a0, a1);
        return result;
    }
    internal static unsafe boost.asg* hcc(boost.algorithm.alg* self)
    {
        return (boost.asg*)((long)self + 24);
    }
    internal static unsafe std.awn* hcd(std.awn* self)
    {
        *(sbyte*)self = 0;
        return self;
    }
    /// <summary>
    /// Both overloads pass the same three arguments on to hcf; only the tag type differs, and it
    /// just picks the overload.
    /// </summary>
    internal static unsafe void hce(boost.detail.function.function_buffer* in_buffer, boost.detail.function.function_buffer* out_buffer, boost.detail.function.functor_manager_operation_type op, boost.detail.function.function_obj_tag tag)
    {
        hcf(in_buffer, out_buffer, op);
    }
    internal static unsafe void hce(boost.detail.function.function_buffer* in_buffer, boost.detail.function.function_buffer* out_buffer, boost.detail.function.functor_manager_operation_type op, boost.pu tag)
    {
        hcf(in_buffer, out_buffer, op);
    }
    /// <summary>
    /// First handles the object's own storage, then optionally the object itself; the 4-byte value
    /// at offset 8 decides whether the pointer at offset 0 goes to hht.
    /// </summary>
    internal static unsafe void* hcg(boost.algorithm.detail.ahv* self, uint flags)
    {
        int isSmall;
        // Values up to 8 leave offset 0 alone; 8 skips hht, while 9 passes the stored pointer to
        // hht unless that pointer is zero.
        if ((uint)(*(int*)((long)self + 8)) > 8u)
        {
            isSmall = 0;
        }
        else
        {
            isSmall = 1;
        }
        if (isSmall == 0)
        {
            uint buffer = (uint)(*(int*)self);
            if (buffer != 0u)
            {
                hht(buffer);
            }
        }
        // Bit 0 of flags asks for the 16-byte object to be freed with @delete; with flags 0 only
        // the inner storage is handled, and self is returned in both cases.
        if ((flags & 1u) != 0u)
        {
            @delete((void*)self, 16u);
        }
        return (void*)self;
    }
}

/*
 * Helpers for storage laid out as three 4-byte pointers (start, end, end of capacity). They cover
 * arrays of 30-byte ST_PARAM_NET_BASIC_COMPOSITION records, 16-byte link-scan records, ushort and
 * uint elements, plus 56-byte tree nodes and pairs of an ICCIEFBasicConfig pointer with a
 * _Ref_count_base pointer. Sizes come from bxd or bxq, and storage from bxh, bxl or bxu, which use
 * bot for 4096 bytes and up, @new for smaller sizes, and null for zero. Elements move by memmove
 * or djt/dju, and cleanup runs btp or bjg, then delete with the block size. cae or cab opens a
 * guard, cbi appends to it, and cac or bzz commits before cad or caa runs.
 */
using System;
internal partial class Module1
{
    /// <summary>
    /// Imported memmove; bzp, cbn, byv, caw and cbj call it with a byte count taken from a pointer
    /// difference.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void* memmove(void* p0, void* p1, uint p2);

    /// <summary>
    /// Imported wcsnlen; in this file only ccz calls it, after checking that the source is not
    /// null.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe extern uint wcsnlen(char* p0, uint p1);

    /// <summary>
    /// Takes the block address and its byte size; callers here pass 56 for tree nodes, 30 for
    /// composition records and 16 for std.oc blocks.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void delete(void* p0, uint p1);

    /// <summary>
    /// Thiscall import on CByteArray; cdc calls it with 0 and -1.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void dhh(CByteArray* p0, int p1, int p2);
    /// <summary>
    /// Growth rule for the composition array: the proposal is the current capacity plus half of it,
    /// capped at 143165576 records and never below _Newsize. Example: capacity 10 gives 10 + 5 =
    /// 15, so _Newsize 12 returns 15 and _Newsize 20 returns 20.
    /// </summary>
    internal static unsafe uint bxd(std.BasicNetSettingVector* h, uint _Newsize)
    {
        // The byte span from the word at offset 0 to the word at offset 8, divided by the 30-byte
        // record size, is the capacity in records. byf fills the same layout for the ushort array.
        uint i = (uint)((*(int*)((byte*)h + 8) - *(int*)h) / 30);
        uint n;
        uint p = (uint)((((nuint)i)) >> (int)(((uint)(1))));
        // The test is written as i > max − p so the comparison itself cannot overflow; when adding
        // half would pass the cap, the cap is returned. 143165576 × 30 = 4,294,967,280 bytes,
        // which still fits in a uint.
        if ((((uint)(i))) > (((uint)(((uint)((((ulong)(((uint)(143165576))))) - (((ulong)(((uint)(p)))))))))))
        {
            return ((uint)(143165576));
        }
        n = (uint)(p + i);
        uint s;
        if ((((uint)(n))) >= (((uint)(_Newsize))))
        {
            s = (uint)(n);
        }
        else
        {
            s = (uint)(_Newsize);
        }
        return s;
    }
    /// <summary>
    /// Forwards the range move to bzk and passes the vector header reinterpreted as std.pk*; bxf
    /// and byc do the same, and bxf also returns what bzk returns.
    /// </summary>
    internal static unsafe void bxe(std.BasicNetSettingVector* h, Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION* _First, Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION* _Last, Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION* _Dest)
    {
        bzk(_First, _Last, _Dest, ((std.pk*)(h)));
    }
    internal static unsafe Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION* bxf(std.BasicNetSettingVector* h, Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION* _First, Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION* _Last, Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION* _Dest)
    {
        return bzk(_First, _Last, _Dest, ((std.pk*)(h)));
    }
    /// <summary>
    /// Largest record count for this array, the same limit used by bxd, bxh, bye and bzm.
    /// </summary>
    internal static unsafe uint bxg(std.BasicNetSettingVector* h)
    {
        return (uint)(143165576);
    }
    internal static unsafe Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION* bxh(std.pk* h, uint _Count)
    {
        if ((((uint)(_Count))) > (((uint)(143165576)))) 
        {
            bdj();
        }
        // After the count guard this product stays within a uint.
        uint i = (uint)(_Count * 30);
        void* n;
        if ((((uint)(i))) >= (((uint)(4096)))) 
        {
            n = bot(i);
        }
        else
        {
            if ((((uint)(i))) != (((uint)(0))))
            {
                n = @new((uint)(i));
            }
            else
            {
                n = null;
            }
        }
        return (Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION*)(n);
    }
    internal static unsafe std.pk* bxi(std.pk* h)
    {
        return h;
    }
    internal static unsafe std.pn* bxk(std.nv* h, std.pn* i)
    {
        return i;
    }
    /// <summary>
    /// Same size-routed allocation for 56-byte nodes with a cap of 76695844 (76695844 × 56 =
    /// 4,294,967,264 bytes); cco asks it for one node.
    /// </summary>
    internal static unsafe std.pd* bxl(std.pm* h, uint _Count)
    {
        if ((((uint)(_Count))) > (((uint)(76695844)))) 
        {
            bdj();
        }
        uint i = (uint)(_Count * 56);
        void* n;
        if ((((uint)(i))) >= (((uint)(4096)))) 
        {
            n = bot(i);
        }
        else
        {
            if ((((uint)(i))) != (((uint)(0))))
            {
                n = @new((uint)(i));
            }
            else
            {
                n = null;
            }
        }
        return (std.pd*)(n);
    }
    /// <summary>
    /// Zeroes the three 4-byte words, so any size or capacity computed from this header reads 0;
    /// bxn and bxw do the same for their types.
    /// </summary>
    internal static unsafe std.qy* bxm(std.qy* h)
    {
        *(int*)h = 0;
        *(int*)((byte*)h + 4) = 0;
        *(int*)((byte*)h + 8) = 0;
        return h;
    }
    internal static unsafe std.rn* bxn(std.rn* h)
    {
        *(int*)h = 0;
        *(int*)((byte*)h + 4) = 0;
        *(int*)((byte*)h + 8) = 0;
        return h;
    }
    /// <summary>
    /// Same growth rule as bxd for 2-byte elements: capacity is the byte span shifted right by 1,
    /// growth is 1.5×, and the cap is 2147483647. Example: capacity 8 proposes 12; with _Newsize 30
    /// the result is 30.
    /// </summary>
    internal static unsafe uint bxq(std.ox* h, uint _Newsize)
    {
        uint i = (uint)((*(int*)((byte*)h + 8) - *(int*)h) >> 1);
        uint n;
        uint p = (uint)((((nuint)i)) >> (int)(((uint)(1))));
        if ((((uint)(i))) > (((uint)(((uint)((((ulong)(((uint)(2147483647))))) - (((ulong)(((uint)(p)))))))))))
        {
            return ((uint)(2147483647));
        }
        n = (uint)(p + i);
        uint s;
        if ((((uint)(n))) >= (((uint)(_Newsize))))
        {
            s = (uint)(n);
        }
        else
        {
            s = (uint)(_Newsize);
        }
        return s;
    }
    /// <summary>
    /// Forwards to bzp with the header viewed as std.pr*; bxs returns the destination end, and bzs
    /// reaches the same memmove logic through cbn.
    /// </summary>
    internal static unsafe void bxr(std.ox* h, ushort* _First, ushort* _Last, ushort* _Dest)
    {
        bzp(_First, _Last, _Dest, ((std.pr*)(h)));
    }
    internal static unsafe ushort* bxs(std.ox* h, ushort* _First, ushort* _Last, ushort* _Dest)
    {
        return bzp(_First, _Last, _Dest, ((std.pr*)(h)));
    }
    internal static unsafe uint bxt(std.ox* h)
    {
        return (uint)(2147483647);
    }
    /// <summary>
    /// Size-routed allocation for ushort elements; 2147483647 × 2 = 4,294,967,294 bytes is the
    /// largest size the guard lets through.
    /// </summary>
    internal static unsafe ushort* bxu(std.pr* h, uint _Count)
    {
        if ((((uint)(_Count))) > (((uint)(2147483647)))) 
        {
            bdj();
        }
        uint i = (uint)(_Count * 2);
        void* n;
        if ((((uint)(i))) >= (((uint)(4096)))) 
        {
            n = bot(i);
        }
        else
        {
            if ((((uint)(i))) != (((uint)(0))))
            {
                n = @new((uint)(i));
            }
            else
            {
                n = null;
            }
        }
        return (ushort*)(n);
    }
    internal static unsafe std.pr* bxv(std.pr* h)
    {
        return h;
    }
    internal static unsafe std.rc* bxw(std.rc* h)
    {
        *(int*)h = 0;
        *(int*)((byte*)h + 4) = 0;
        *(int*)((byte*)h + 8) = 0;
        return h;
    }
    /// <summary>
    /// Reads the pointer held in h's first word. When it is non-null, that stored value,
    /// reinterpreted as std.ox*, is passed to btp; a null word skips the call.
    /// </summary>
    internal static unsafe void bxx(std.ro* h)
    {
        uint i = (uint)(*(ushort**)h);
        if ((((uint)(i))) != (((uint)(0))))
        {
            btp((std.ox*)i);
        }
    }
    /// <summary>
    /// Swaps two reference pairs word by word: the ICCIEFBasicConfig pointer at offset 0 and the
    /// _Ref_count_base pointer at offset 4. No count is read or changed, so each side keeps exactly
    /// the ownership it receives. byk does the same for std.oa.
    /// </summary>
    internal static unsafe void bxy(std.nz* h, std.nz* _Other)
    {
        std._Ref_count_base* i;
        Mileria.GXW3.Dialog.UnitConfig.Native.ICCIEFBasicConfig* n = *(Mileria.GXW3.Dialog.UnitConfig.Native.ICCIEFBasicConfig**)h;
        *(Mileria.GXW3.Dialog.UnitConfig.Native.ICCIEFBasicConfig**)h = *(Mileria.GXW3.Dialog.UnitConfig.Native.ICCIEFBasicConfig**)_Other;
        *(Mileria.GXW3.Dialog.UnitConfig.Native.ICCIEFBasicConfig**)_Other = n;
        i = *(std._Ref_count_base**)(((byte*)h) + 4);
        *(std._Ref_count_base**)(((byte*)h) + 4) = *(std._Ref_count_base**)(((byte*)_Other) + 4);
        *(std._Ref_count_base**)(((byte*)_Other) + 4) = i;
    }
    /// <summary>
    /// Moves _Right's pair into h and nulls both words of _Right, so the reference is then held
    /// only by h. h's previous words are overwritten with no call made on them. bzt repeats this
    /// for std.oa without returning h.
    /// </summary>
    internal static unsafe std.nz* bqx(std.nz* h, std.nz* _Right)
    {
        *(Mileria.GXW3.Dialog.UnitConfig.Native.ICCIEFBasicConfig**)h = *(Mileria.GXW3.Dialog.UnitConfig.Native.ICCIEFBasicConfig**)_Right;
        *(std._Ref_count_base**)(((byte*)h) + 4) = *(std._Ref_count_base**)(((byte*)_Right) + 4);
        *(Mileria.GXW3.Dialog.UnitConfig.Native.ICCIEFBasicConfig**)_Right = (Mileria.GXW3.Dialog.UnitConfig.Native.ICCIEFBasicConfig*)((uint)(0));
        *(std._Ref_count_base**)(((byte*)_Right) + 4) = (std._Ref_count_base*)((uint)(0));
        return h;
    }
    /// <summary>
    /// The same address viewed as std.pj*, the type that bzh and byb take as their allocator
    /// argument.
    /// </summary>
    internal static unsafe std.pj* djg(std.LinkScanSettingVector* h)
    {
        return ((std.pj*)(h));
    }
    /// <summary>
    /// Forwards to bzh; the std.el argument plays no part.
    /// </summary>
    internal static unsafe void bxz(std.LinkScanSettingVector* h, Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_LINK_SCAN* _First, Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_LINK_SCAN* _Last, Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_LINK_SCAN* _Dest, std.el __unnamed003)
    {
        bzh(_First, _Last, _Dest, ((std.pj*)(h)));
    }
    /// <summary>
    /// Capacity in 16-byte link-scan records: the byte span shifted right by 4, e.g. 64 bytes gives
    /// 4.
    /// </summary>
    internal static unsafe uint bya(std.LinkScanSettingVector* h)
    {
        return (uint)((*(int*)((byte*)h + 8) - *(int*)h) >> 4);
    }
    /// <summary>
    /// Link-scan record cap, equal to bzj's limit; 268435455 × 16 = 4,294,967,280 bytes.
    /// </summary>
    internal static unsafe uint byb(std.pj* A_0)
    {
        return (uint)(268435455);
    }
    internal static unsafe std.pk* djh(std.BasicNetSettingVector* h)
    {
        return ((std.pk*)(h));
    }
    internal static unsafe void byc(std.BasicNetSettingVector* h, Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION* _First, Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION* _Last, Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION* _Dest, std.el __unnamed003)
    {
        bzk(_First, _Last, _Dest, ((std.pk*)(h)));
    }
    /// <summary>
    /// Capacity in composition records: the byte span divided by 30, e.g. 90 bytes gives 3.
    /// </summary>
    internal static unsafe uint byd(std.BasicNetSettingVector* h)
    {
        return (uint)((*(int*)((byte*)h + 8) - *(int*)h) / 30);
    }
    internal static unsafe uint bye(std.pk* A_0)
    {
        return (uint)(143165576);
    }
    internal static unsafe std.pr* djl(std.ox* h)
    {
        return ((std.pr*)(h));
    }
    /// <summary>
    /// Gives the ushort array new storage for _Newcapacity elements from bxu. Start and end both
    /// point at the new block, so it holds no elements, and the capacity word sits 2 × _Newcapacity
    /// bytes past start. Example: 8 puts the capacity word 16 bytes past start. The buffer pointer
    /// h held before is overwritten here, not released.
    /// </summary>
    internal static unsafe void byf(std.ox* h, uint _Newcapacity)
    {
        ushort* i = bxu(((std.pr*)(h)), _Newcapacity);
        *(ushort**)h = i;
        *(ushort**)((byte*)h + 4) = i;
        *(ushort**)((byte*)h + 8) = ((ushort*)(((byte*)(i)) + ((int)(((uint)((_Newcapacity) * 2))))));
    }
    internal static unsafe void byg(std.ox* h, ushort* _First, ushort* _Last, ushort* _Dest, std.el __unnamed003)
    {
        bzp(_First, _Last, _Dest, ((std.pr*)(h)));
    }
    /// <summary>
    /// Capacity in ushort elements: the byte span halved.
    /// </summary>
    internal static unsafe uint byh(std.ox* h)
    {
        return (uint)((*(int*)((byte*)h + 8) - *(int*)h) >> 1);
    }
    internal static unsafe std.pr* byi(std.pr* h, std.pr* _Al)
    {
        return h;
    }
    internal static unsafe uint byj(std.pr* A_0)
    {
        return (uint)(2147483647);
    }
    internal static unsafe void byk(std.oa* h, std.oa* _Right)
    {
        std._Ref_count_base* i;
        Mileria.GXW3.Dialog.UnitConfig.Native.ICCIEFBasicConfig* n = *(Mileria.GXW3.Dialog.UnitConfig.Native.ICCIEFBasicConfig**)h;
        *(Mileria.GXW3.Dialog.UnitConfig.Native.ICCIEFBasicConfig**)h = *(Mileria.GXW3.Dialog.UnitConfig.Native.ICCIEFBasicConfig**)_Right;
        *(Mileria.GXW3.Dialog.UnitConfig.Native.ICCIEFBasicConfig**)_Right = n;
        i = *(std._Ref_count_base**)(((byte*)h) + 4);
        *(std._Ref_count_base**)(((byte*)h) + 4) = *(std._Ref_count_base**)(((byte*)_Right) + 4);
        *(std._Ref_count_base**)(((byte*)_Right) + 4) = i;
    }
    internal static unsafe std.pj* djn(std.pv* h)
    {
        return ((std.pj*)(h));
    }
    internal static unsafe std.pk* djo(std.pw* h)
    {
        return ((std.pk*)(h));
    }
    internal static unsafe std.pr* djr(std.qh* h)
    {
        return ((std.pr*)(h));
    }
    /// <summary>
    /// Returns true exactly when the interface pointer at offset 0 of _Right is non-null; the
    /// control-block word and the first argument are not consulted.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool bym(void* __unnamed000, std.nz* _Right)
    {
        int h;
        if ((*(Mileria.GXW3.Dialog.UnitConfig.Native.ICCIEFBasicConfig**)_Right) == null)
        {
            h = 0;
        }
        else
        {
            h = 1;
        }
        return ((byte)(h)) != 0;
    }
    internal static unsafe void* byn(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_LINK_SCAN* _It)
    {
        return ((void*)(_It));
    }
    internal static unsafe void* byo(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION* _It)
    {
        return ((void*)(_It));
    }
    internal static unsafe std.pm* byp(std.pm* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Leaves h as two null pointer words; the tag, value and allocator arguments do not change
    /// what is written.
    /// </summary>
    internal static unsafe std.qt* byq(std.qt* h, std._One_then_variadic_args_t __unnamed000, std.pn* _Val1, std._One_then_variadic_args_t* i, std.pm* n)
    {
        std._One_then_variadic_args_t p = *(std._One_then_variadic_args_t*)i;
        *(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY**)h = (Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY*)((uint)(0));
        *(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY**)(((byte*)h) + 4) = (Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY*)((uint)(0));
        return h;
    }
    /// <summary>
    /// Exchange: stores *_New_val into *_Val and returns the pointer that was there before; ccl and
    /// ccv do the same for other slot types.
    /// </summary>
    internal static unsafe std.pd* byr(std.pd** _Val, std.pd** _New_val)
    {
        std.pd* h = *(std.pd**)_Val;
        *(std.pd**)_Val = *(std.pd**)_New_val;
        return h;
    }
    /// <summary>
    /// Releases one tree node through delete, passing its exact 56-byte size.
    /// </summary>
    internal static unsafe void byt(std.pm* _Al, std.pd* _Ptr)
    {
        void* h;
        uint i = 56;
        h = ((void*)(_Ptr));
        delete(((void*)(_Ptr)), (uint)(56));
    }
    internal static unsafe std.ov* byu(std.ov* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Copies the uint range [_First, _Last) to _Dest with memmove and returns the position just
    /// past the copy. Example: 12 bytes is 12 &gt;&gt; 2 = 3 elements, so the result is _Dest + 3.
    /// caw reaches the same end by adding the byte count directly.
    /// </summary>
    internal static unsafe uint* byv(uint* _First, uint* _Last, uint* _Dest, std.ov* _Al)
    {
        int h = (int)((nint)(_Last) - (nint)(_First));
        memmove(((void*)(_Dest)), ((void*)(_First)), (uint)(h));
        return ((uint*)(((byte*)(_Dest)) + ((h) >> ((int)(2))) * 4));
    }
    internal static unsafe uint* byw(uint** _It)
    {
        return *(uint**)_It;
    }
    internal static unsafe void* byx(ushort* _It)
    {
        return ((void*)(_It));
    }
    internal static unsafe std.ps* byy(std.ps* _Arg)
    {
        return _Arg;
    }
    internal static unsafe Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* bza(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY** _It)
    {
        return *(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY**)_It;
    }
    /// <summary>
    /// Destroys the ushort array embedded at offset 18 of a composition record through btp; the
    /// first 18 bytes are plain values that need no cleanup.
    /// </summary>
    internal static unsafe void bzb(std.pk* __unnamed000, Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION* _Ptr)
    {
        btp(((std.ox*)(((byte*)_Ptr) + 18)));
    }
    internal static unsafe std.oc* bzc(std.oc* _Ptr)
    {
        return _Ptr;
    }
    /// <summary>
    /// Runs bjg on the std.rv that starts 4 bytes into the std.oc block; bzx does the same without
    /// the unused allocator parameter.
    /// </summary>
    internal static unsafe void bzd(std.pu* __unnamed000, std.oc* _Ptr)
    {
        std.rv* h = ((std.rv*)(((byte*)_Ptr) + 4));
        bjg(((std.ft*)(h)));
    }
    internal static unsafe void bze(std.pd** _Obj, std.pd** h)
    {
        *(std.pd**)_Obj = *(std.pd**)h;
    }
    internal static unsafe std.nz* bzg(std.nz* _Arg)
    {
        return _Arg;
    }
    internal static unsafe Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_LINK_SCAN* bzi(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_LINK_SCAN** _It)
    {
        return *(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_LINK_SCAN**)_It;
    }
    /// <summary>
    /// Byte size for _Count 16-byte records. Counts above 268435455 go to bdj first so that the
    /// multiplication stays within a uint. bzm (30 bytes) and bzn (56 bytes) follow the same
    /// pattern with their own caps.
    /// </summary>
    internal static uint bzj(uint _Count)
    {
        if ((((uint)(_Count))) > (((uint)(268435455)))) 
        {
            bdj();
        }
        return (uint)(_Count * 16);
    }
    internal static unsafe Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION* bzl(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION** _It)
    {
        return *(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION**)_It;
    }
    internal static uint bzm(uint _Count)
    {
        if ((((uint)(_Count))) > (((uint)(143165576)))) 
        {
            bdj();
        }
        return (uint)(_Count * 30);
    }
    internal static uint bzn(uint _Count)
    {
        if ((((uint)(_Count))) > (((uint)(76695844)))) 
        {
            bdj();
        }
        return (uint)(_Count * 56);
    }
    internal static unsafe uint* bzo(uint* _Ptr)
    {
        return _Ptr;
    }
    /// <summary>
    /// Moves a ushort range with memmove and returns the destination end. The byte distance is
    /// halved to an element count and doubled back: 6 bytes gives 3 elements, so the result is
    /// _Dest + 3. An empty range moves 0 bytes and returns _Dest. cbn is identical.
    /// </summary>
    internal static unsafe ushort* bzp(ushort* _First, ushort* _Last, ushort* _Dest, std.pr* _Al)
    {
        int h = (int)((nint)(_Last) - (nint)(_First));
        memmove(((void*)(_Dest)), ((void*)(_First)), (uint)(h));
        return ((ushort*)(((byte*)(_Dest)) + ((h) >> ((int)(1))) * 2));
    }
    internal static unsafe ushort* bzq(ushort** _It)
    {
        return *(ushort**)_It;
    }
    /// <summary>
    /// Zeroes all three pointers of the std.qh, giving an empty array; the tag and allocator are
    /// not stored.
    /// </summary>
    internal static unsafe std.qh* bzr(std.qh* h, std._One_then_variadic_args_t __unnamed000, std.pr* _Val1)
    {
        *(ushort**)h = (ushort*)((uint)(0));
        *(ushort**)((byte*)h + 4) = (ushort*)((uint)(0));
        *(ushort**)((byte*)h + 8) = (ushort*)((uint)(0));
        return h;
    }
    internal static unsafe ushort* bzs(std.ox* h, ushort* _First, ushort* _Last, ushort* _Dest)
    {
        return cbn(_First, _Last, _Dest, ((std.pr*)(h)));
    }
    internal static unsafe void bzt(std.oa* h, std.oa* _Right)
    {
        *(Mileria.GXW3.Dialog.UnitConfig.Native.ICCIEFBasicConfig**)h = *(Mileria.GXW3.Dialog.UnitConfig.Native.ICCIEFBasicConfig**)_Right;
        *(std._Ref_count_base**)(((byte*)h) + 4) = *(std._Ref_count_base**)(((byte*)_Right) + 4);
        *(Mileria.GXW3.Dialog.UnitConfig.Native.ICCIEFBasicConfig**)_Right = (Mileria.GXW3.Dialog.UnitConfig.Native.ICCIEFBasicConfig*)((uint)(0));
        *(std._Ref_count_base**)(((byte*)_Right) + 4) = (std._Ref_count_base*)((uint)(0));
    }
    /// <summary>
    /// Swaps only the two interface pointers, without touching any control block.
    /// </summary>
    internal static unsafe void bzu(Mileria.GXW3.Dialog.UnitConfig.Native.ICCIEFBasicConfig** _Left, Mileria.GXW3.Dialog.UnitConfig.Native.ICCIEFBasicConfig** _Right)
    {
        Mileria.GXW3.Dialog.UnitConfig.Native.ICCIEFBasicConfig* h = *(Mileria.GXW3.Dialog.UnitConfig.Native.ICCIEFBasicConfig**)_Left;
        *(Mileria.GXW3.Dialog.UnitConfig.Native.ICCIEFBasicConfig**)_Left = *(Mileria.GXW3.Dialog.UnitConfig.Native.ICCIEFBasicConfig**)_Right;
        *(Mileria.GXW3.Dialog.UnitConfig.Native.ICCIEFBasicConfig**)_Right = h;
    }
    /// <summary>
    /// Destroys the record's embedded array and also frees the 30-byte record when bit 0 of A_0 is
    /// set. Example: A_0 = 1 frees the record; A_0 = 0 or 2 only destroys its contents. h is
    /// returned in both cases.
    /// </summary>
    internal static unsafe void* bzv(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION* h, uint A_0)
    {
        btp(((std.ox*)(((byte*)h) + 18)));
        if ((((uint)(A_0)) & (((uint)(1)))) != (((uint)(0))))
        {
            delete(((void*)(h)), (uint)(30));
        }
        return ((void*)(h));
    }
    /// <summary>
    /// Same scheme for a std.oc block: bjg runs on the member at offset 4, and the 16-byte block is
    /// freed only when bit 0 of A_0 is set.
    /// </summary>
    internal static unsafe void* bzw(std.oc* h, uint A_0)
    {
        std.rv* i = ((std.rv*)(((byte*)h) + 4));
        bjg(((std.ft*)(i)));
        if ((((uint)(A_0)) & (((uint)(1)))) != (((uint)(0))))
        {
            delete(((void*)(h)), (uint)(16));
        }
        return ((void*)(h));
    }
    internal static unsafe void bzx(std.oc* h)
    {
        std.rv* i = ((std.rv*)(((byte*)h) + 4));
        bjg(((std.ft*)(i)));
    }
    internal static unsafe void bzy(std.rv* h)
    {
        bjg(((std.ft*)(h)));
    }
    /// <summary>
    /// Commits a ushort guard: copies the end word at offset 4 into the start word and returns it,
    /// so the guarded range becomes empty.
    /// </summary>
    internal static unsafe ushort* bzz(std.rw* h)
    {
        ushort* i = *(ushort**)((byte*)h + 4);
        *(ushort**)h = i;
        return i;
    }
    /// <summary>
    /// ushort elements need no destruction, so this guard's cleanup has nothing to undo.
    /// </summary>
    internal static unsafe void caa(std.rw* h)
    {
    }
    /// <summary>
    /// Opens a guard over an empty range at _Dest: start and end both hold _Dest, and the allocator
    /// is kept at offset 8.
    /// </summary>
    internal static unsafe std.rw* cab(std.rw* h, ushort* _Dest, std.pr* _Al_)
    {
        *(ushort**)h = _Dest;
        *(ushort**)((byte*)h + 4) = _Dest;
        *(std.pr**)((byte*)h + 8) = _Al_;
        return h;
    }
    /// <summary>
    /// Commit for the composition guard: start is set to end, so a later cad walks no records and
    /// the records built so far stay alive.
    /// </summary>
    internal static unsafe Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION* cac(std.ry* h)
    {
        Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION* i = *(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION**)((byte*)h + 4);
        *(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION**)h = i;
        return i;
    }
    /// <summary>
    /// Destroys every record the guard still covers, from start to end in 30-byte steps, by running
    /// btp on each record's array at offset 18. Example: a start 60 bytes before end means two
    /// records; equal pointers mean nothing happens.
    /// </summary>
    internal static unsafe void cad(std.ry* h)
    {
        Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION* i;
        Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION* n = *(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION**)((byte*)h + 4);
        i = *(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION**)h;
        if (((nint)(i)) != ((nint)(n)))
        {
            do
            {
                btp(((std.ox*)(((byte*)i) + 18)));
                i = (Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION*)(((byte*)i) + 30);
            }
            while (((nint)(i)) != ((nint)(n)));
        }
    }
    /// <summary>
    /// Opens a composition guard: the empty range starts at _Dest and the allocator is kept at
    /// offset 8 for later use.
    /// </summary>
    internal static unsafe std.ry* cae(std.ry* h, Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION* _Dest, std.pk* _Al_)
    {
        *(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION**)h = _Dest;
        *(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION**)((byte*)h + 4) = _Dest;
        *(std.pk**)((byte*)h + 8) = _Al_;
        return h;
    }
    /// <summary>
    /// Commit for link-scan guards; cag has nothing to destroy because these records need no
    /// per-element cleanup.
    /// </summary>
    internal static unsafe Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_LINK_SCAN* caf(std.rz* h)
    {
        Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_LINK_SCAN* i = *(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_LINK_SCAN**)((byte*)h + 4);
        *(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_LINK_SCAN**)h = i;
        return i;
    }
    internal static unsafe void cag(std.rz* h)
    {
    }
    internal static unsafe std.rz* cah(std.rz* h, Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_LINK_SCAN* _Dest, std.pj* _Al_)
    {
        *(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_LINK_SCAN**)h = _Dest;
        *(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_LINK_SCAN**)((byte*)h + 4) = _Dest;
        *(std.pj**)((byte*)h + 8) = _Al_;
        return h;
    }
    /// <summary>
    /// Commit for PDO-mapping entry guards; caj likewise has no cleanup to run.
    /// </summary>
    internal static unsafe Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* cai(std.sa* h)
    {
        Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* i = *(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY**)((byte*)h + 4);
        *(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY**)h = i;
        return i;
    }
    internal static unsafe void caj(std.sa* h)
    {
    }
    internal static unsafe std.sa* cak(std.sa* h, Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* _Dest, std.ps* _Al_)
    {
        *(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY**)h = _Dest;
        *(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY**)((byte*)h + 4) = _Dest;
        *(std.ps**)((byte*)h + 8) = _Al_;
        return h;
    }
    /// <summary>
    /// Commit for uint guards; cam is empty for the same reason as caa.
    /// </summary>
    internal static unsafe uint* cal(std.sb* h)
    {
        uint* i = *(uint**)((byte*)h + 4);
        *(uint**)h = i;
        return i;
    }
    internal static unsafe void cam(std.sb* h)
    {
    }
    internal static unsafe std.sb* can(std.sb* h, uint* _Dest, std.ov* _Al_)
    {
        *(uint**)h = _Dest;
        *(uint**)((byte*)h + 4) = _Dest;
        *(std.ov**)((byte*)h + 8) = _Al_;
        return h;
    }
    /// <summary>
    /// Zeroes both words of the std.pe.
    /// </summary>
    internal static unsafe std.pe* cao(std.pe* h)
    {
        *(int*)h = 0;
        *(int*)((byte*)h + 4) = 0;
        return h;
    }
    /// <summary>
    /// Initializes the std.qc's two link-scan pointers to null; the tag and allocator are not
    /// stored.
    /// </summary>
    internal static unsafe std.qc* caq(std.qc* h, std._One_then_variadic_args_t __unnamed000, std.pm* _Val1)
    {
        *(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_LINK_SCAN**)h = (Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_LINK_SCAN*)((uint)(0));
        *(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_LINK_SCAN**)(((byte*)h) + 4) = (Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_LINK_SCAN*)((uint)(0));
        return h;
    }
    internal static unsafe std.pn* cas(std.pn* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std._One_then_variadic_args_t* cat(std._One_then_variadic_args_t* _Arg)
    {
        return _Arg;
    }
    internal static unsafe void cav(std.pd** _Obj)
    {
    }
    /// <summary>
    /// Moves the uint range with memmove and returns _Dest advanced by the byte count.
    /// </summary>
    internal static unsafe uint* caw(uint* _First, uint* _Last, uint* _Dest)
    {
        uint h = (uint)((int)((nint)(_Last) - (nint)(_First)));
        memmove(((void*)(_Dest)), ((void*)(_First)), (uint)(h));
        return ((uint*)(((byte*)(_Dest)) + (int)(h)));
    }
    internal static unsafe uint* cax(uint** _Val)
    {
        return *(uint**)_Val;
    }
    internal static unsafe std.pd** cba(std.pd** _Val)
    {
        return _Val;
    }
    internal static unsafe void* cbb(std.pd** _It)
    {
        return ((void*)(_It));
    }
    internal static unsafe std.pd** cbc(std.pd** _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Passes h itself as the allocator, together with the node pointer from h's first word, on to
    /// cch; the tag arguments play no part. cby does the same.
    /// </summary>
    internal static unsafe std.pd* cbd(std.nv* h, std.oo* _Val, std.nv._Copy_tag __unnamed001, std.ek __unnamed002)
    {
        std.pd* i = *(std.pd**)h;
        return cch(((std.pm*)(h)), i, _Val);
    }
    /// <summary>
    /// Releases a subtree. For each node whose byte at offset 13 is zero, it first recurses into
    /// the link at offset 8, then steps to the link at offset 0 and hands the node it left to bys.
    /// A start node with a nonzero byte 13 does nothing. Recursion depth grows only along offset-8
    /// links; offset-0 links are followed by the loop.
    /// </summary>
    internal static unsafe void cbe(std.pe* h, std.pm* _Al, std.pd* _Rootnode)
    {
        if (((sbyte*)_Rootnode)[13] == 0)
        {
            do
            {
                cbe(h, _Al, *(std.pd**)((byte*)_Rootnode + 8));
                std.pd* i = _Rootnode;
                // The offset-0 link is read before bys receives the node, so the walk does not
                // depend on the node after its release.
                _Rootnode = *(std.pd**)_Rootnode;
                bys(_Al, i);
            }
            while (((sbyte*)_Rootnode)[13] == 0);
        }
    }
    internal static unsafe Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_LINK_SCAN* cbf(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_LINK_SCAN* _Arg)
    {
        return _Arg;
    }
    internal static unsafe Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION* cbh(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Move-constructs a record from i at the guard's end through djt, then moves the end 30 bytes
    /// forward. A record counts toward cad's cleanup only once it is fully built.
    /// </summary>
    internal static unsafe void cbi(std.ry* h, Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION* i)
    {
        djt(*(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION**)((byte*)h + 4), i);
        *(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION**)((byte*)h + 4) = (Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION*)(((byte*)*(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION**)((byte*)h + 4)) + 30);
    }
    /// <summary>
    /// ushort counterpart of caw: memmove, then the destination plus the byte count.
    /// </summary>
    internal static unsafe ushort* cbj(ushort* _First, ushort* _Last, ushort* _Dest)
    {
        uint h = (uint)((int)((nint)(_Last) - (nint)(_First)));
        memmove(((void*)(_Dest)), ((void*)(_First)), (uint)(h));
        return ((ushort*)(((byte*)(_Dest)) + (int)(h)));
    }
    internal static unsafe ushort* cbk(ushort** _Val)
    {
        return *(ushort**)_Val;
    }
    internal static unsafe std.pr* cbm(std.pr* _Arg)
    {
        return _Arg;
    }
    internal static unsafe ushort* cbn(ushort* _First, ushort* _Last, ushort* _Dest, std.pr* _Al)
    {
        int h = (int)((nint)(_Last) - (nint)(_First));
        memmove(((void*)(_Dest)), ((void*)(_First)), (uint)(h));
        return ((ushort*)(((byte*)(_Dest)) + ((h) >> ((int)(1))) * 2));
    }
    internal static unsafe Mileria.GXW3.Dialog.UnitConfig.Native.ICCIEFBasicConfig** cbo(Mileria.GXW3.Dialog.UnitConfig.Native.ICCIEFBasicConfig** _Arg)
    {
        return _Arg;
    }
    internal static unsafe uint* cbt(uint* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Copies a single uint from h into _Ptr; ccj does the same for a ushort.
    /// </summary>
    internal static unsafe void cbu(std.ov* __unnamed000, uint* _Ptr, uint* h)
    {
        *(uint*)_Ptr = *(uint*)h;
    }
    internal static unsafe Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* cbv(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* _Ptr)
    {
        return _Ptr;
    }
    internal static unsafe Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* cbw(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.pd* cby(std.nv* h, std.oo* i)
    {
        std.pd* n = *(std.pd**)h;
        return cch(((std.pm*)(h)), n, i);
    }
    internal static unsafe Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_LINK_SCAN* cbz(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_LINK_SCAN* _Arg)
    {
        return _Arg;
    }
    internal static unsafe Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION* ccb(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Constructs the record at _Ptr from h through djt, which moves h's array.
    /// </summary>
    internal static unsafe void ccc(std.pk* __unnamed000, Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION* _Ptr, Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION* h)
    {
        djt(_Ptr, h);
    }
    /// <summary>
    /// Move-constructs a 30-byte composition record. The first 18 bytes (four uints and one ushort)
    /// are copied, and the 12-byte ushort array at offset 18 is taken over by dju, leaving A_0's
    /// array empty. 18 + 12 accounts for the full 30 bytes.
    /// </summary>
    internal static unsafe Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION* djt(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION* h, Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_COMPOSITION* A_0)
    {
        *(uint*)h = *(uint*)A_0;
        *(uint*)((byte*)h + 4) = *(uint*)((byte*)A_0 + 4);
        *(uint*)((byte*)h + 8) = *(uint*)((byte*)A_0 + 8);
        *(uint*)((byte*)h + 12) = *(uint*)((byte*)A_0 + 12);
        *(ushort*)((byte*)h + 16) = *(ushort*)((byte*)A_0 + 16);
        dju(((std.ox*)((byte*)h + 18)), ((std.ox*)((byte*)A_0 + 18)));
        return h;
    }
    /// <summary>
    /// Takes the capacity, end and start pointers from _Right into h and nulls each in _Right, so
    /// the buffer ends up with one holder. h's former words are overwritten, not released.
    /// </summary>
    internal static unsafe std.ox* dju(std.ox* h, std.ox* _Right)
    {
        ushort* i, n;
        ushort* p = *(ushort**)((byte*)_Right + 8);
        *(ushort**)((byte*)_Right + 8) = (ushort*)((uint)(0));
        n = *(ushort**)((byte*)_Right + 4);
        *(ushort**)((byte*)_Right + 4) = (ushort*)((uint)(0));
        i = *(ushort**)_Right;
        *(ushort**)_Right = (ushort*)((uint)(0));
        *(ushort**)h = i;
        *(ushort**)((byte*)h + 4) = n;
        *(ushort**)((byte*)h + 8) = p;
        return h;
    }
    internal static unsafe void* cce(uint* _It)
    {
        return ((void*)(_It));
    }
    internal static unsafe void* ccf(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* _It)
    {
        return ((void*)(_It));
    }
    internal static unsafe std.oo* ccg(std.oo* _Arg)
    {
        return _Arg;
    }
    internal static unsafe ushort* cci(ushort* _Arg)
    {
        return _Arg;
    }
    internal static unsafe void ccj(std.pr* __unnamed000, ushort* _Ptr, ushort* h)
    {
        *_Ptr = *h;
    }
    internal static unsafe std.pr* cck(std.pr* _Arg)
    {
        return _Arg;
    }
    internal static unsafe ushort* ccl(ushort** _Val, void** _New_val)
    {
        ushort* h = *(ushort**)_Val;
        *(void**)_Val = *(void**)_New_val;
        return h;
    }
    /// <summary>
    /// Builds a std.qh from three separate pointer slots, in the order start, end, capacity; the
    /// tag and allocator are not stored.
    /// </summary>
    internal static unsafe std.qh* ccm(std.qh* h, std._One_then_variadic_args_t __unnamed000, std.pr* _Val1, ushort** i, ushort** n, ushort** p)
    {
        *(ushort**)h = *(ushort**)i;
        *(ushort**)((byte*)h + 4) = *(ushort**)n;
        *(ushort**)((byte*)h + 8) = *(ushort**)p;
        return h;
    }
    /// <summary>
    /// Frees the 56-byte node the holder still has at offset 4, but only when that word is
    /// non-null; once ccp has taken the node, this does nothing.
    /// </summary>
    internal static unsafe void ccn(std.sd* h)
    {
        Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* i = *(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY**)((byte*)h + 4);
        if (((uint)(i)) != (((uint)(0))))
        {
            uint n = (uint)(56);
            delete(i, (uint)(56));
        }
    }
    /// <summary>
    /// The slot is nulled before bxl runs, so it holds either null or the one new node it asked
    /// for.
    /// </summary>
    internal static unsafe void cco(std.sd* h)
    {
        *(std.pd**)((byte*)h + 4) = (std.pd*)((uint)(0));
        std.pm* i = *(std.pm**)h;
        *(std.pd**)((byte*)h + 4) = bxl(i, (uint)(1));
    }
    /// <summary>
    /// Hands out the held node and clears the slot, so a later ccn leaves that node alone.
    /// </summary>
    internal static unsafe std.pd* ccp(std.sd* h)
    {
        std.pd* i = *(std.pd**)((byte*)h + 4);
        *(std.pd**)((byte*)h + 4) = (std.pd*)((uint)(0));
        return i;
    }
    /// <summary>
    /// Sets up the node holder with the allocator at offset 0 and an empty node slot at offset 4.
    /// </summary>
    internal static unsafe std.sd* ccq(std.sd* h, std.pm* _Al_)
    {
        *(std.pm**)h = _Al_;
        *(std.pd**)((byte*)h + 4) = (std.pd*)((uint)(0));
        return h;
    }
    /// <summary>
    /// Fills the header directly from three supplied pointers: start, end and end of capacity.
    /// </summary>
    internal static unsafe std.rn* bxn(std.rn* h, ushort* _First, ushort* _Last, ushort* _End)
    {
        *(ushort**)h = _First;
        *(ushort**)((byte*)h + 4) = _Last;
        *(ushort**)((byte*)h + 8) = _End;
        return h;
    }
    /// <summary>
    /// Copies the 4-byte field at offset 0, then has bqo copy the ST_PARAM_BASEITEM at offset 4.
    /// ccw does the same and also returns h.
    /// </summary>
    internal static unsafe void ccs(std.pm* __unnamed000, std.oo* _Ptr, std.oo* h)
    {
        std.oo* i = _Ptr;
        *(uint*)_Ptr = *(uint*)h;
        bqo(((Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_BASEITEM*)(((byte*)_Ptr) + 4)), ((Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_BASEITEM*)(((byte*)h) + 4)));
    }
    internal static unsafe void cct(std.pd** _Obj, std.pd** h)
    {
        *(std.pd**)_Obj = *(std.pd**)h;
    }
    internal static unsafe ushort** ccu(ushort** _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.pd* ccv(std.pd** _Val, void** _New_val)
    {
        std.pd* h = *(std.pd**)_Val;
        *(void**)_Val = *(void**)_New_val;
        return h;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.oo* ccw(std.oo* h, std.oo* A_0)
    {
        *(uint*)h = *(uint*)A_0;
        bqo(((Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_BASEITEM*)(((byte*)h) + 4)), ((Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_BASEITEM*)(((byte*)A_0) + 4)));
        return h;
    }
    internal static unsafe void* ccx(std.oo* _It)
    {
        return ((void*)(_It));
    }
    internal static unsafe std.pd** ccy(std.pd** _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Bounded wide-string length: a null _Source gives 0 without calling wcsnlen; otherwise the
    /// count stops at _MaxCount. Example: a 5-character string with _MaxCount 3 returns 3.
    /// </summary>
    internal static unsafe uint ccz(char* _Source, uint _MaxCount)
    {
        int h;
        if (_Source == null)
        {
            h = 0;
        }
        else
        {
            h = ((int)(wcsnlen(_Source, _MaxCount)));
        }
        return (uint)(h);
    }
    /// <summary>
    /// Reads the int at offset 8 of the CByteArray; cdb reads the byte pointer at offset 4.
    /// </summary>
    internal static unsafe int cda(CByteArray* h)
    {
        return *(int*)((byte*)h + 8);
    }
    internal static unsafe byte* cdb(CByteArray* h)
    {
        return *(byte**)((byte*)h + 4);
    }
    /// <summary>
    /// Calls dhh with 0 and -1 on the given CByteArray.
    /// </summary>
    internal static unsafe void cdc(CByteArray* h)
    {
        dhh(h, 0, -1);
    }
    internal static unsafe void* @new(uint __unnamed000, void* _Where, e.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }
    /// <summary>
    /// Clears the first 10 bytes of the record: single bytes at offsets 0 and 1, then 4-byte ints
    /// at offsets 2 and 6, which are written without 4-byte alignment. Returns h.
    /// </summary>
    internal static unsafe Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_EDEVICE* cdd(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_EDEVICE* h)
    {
        ((sbyte*)h)[0] = (sbyte)((sbyte)(0));
        ((sbyte*)(((byte*)h) + 1))[0] = (sbyte)((sbyte)(0));
        *(int*)((byte*)h + 2) = 0;
        *(int*)((byte*)h + 6) = 0;
        return h;
    }
}

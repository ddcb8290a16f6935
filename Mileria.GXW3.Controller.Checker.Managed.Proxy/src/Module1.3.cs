/*
 * Pointer-level helpers for native storage records that keep _myFirst, _myLast and _myEnd
 * pointers, for wide string objects and for guard records. Growth helpers such as ett, eub and evk
 * turn the current capacity into a target of one and a half times that capacity, capped at the
 * largest element count whose byte size fits in a uint. euf, evc and ezf check a count against
 * that same cap, and allocation then goes to @new for small blocks or to the 32-byte-aligned eyl
 * for 4096 bytes and up. Element ranges are moved by exe and exy through memmove or handed to ezc,
 * ezd and ezh, while ewq assigns a new range by reusing slots, growing through fay and trimming
 * through ezq. evx and ezi test wide strings for exact equality, and the guard records track a
 * range with _Tmp and _Ptr, which ezz walks from one to the other.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    // _invalid_parameter_noinfo_noreturn, delete and memmove are declared with the module's other
    // native functions (Mileria.GXW3.Controller.Checker.Managed.Proxy.cs).

    internal static unsafe void etl(std.afu* e)
    {
        // A zero _flags value means there is nothing to pass on, so eps is called only when at
        // least one flag bit is set, and it receives the flags together with the stored _message.
        var h = e->@_flags;
        if (h != 0u)
        {
            eps(h, e->@_message);
        }
    }

    /// <summary>
    /// Zeroing _flags makes a later etl call on the same record skip eps; _message is left
    /// untouched.
    /// </summary>
    internal static unsafe void etm(std.afu* e)
    {
        e->@_flags = 0u;
    }

    internal static unsafe Mileria.GXW3.ServiceBus.Native.IService* eto(std.agd* e)
    {
        return e->@_value;
    }

    /// <summary>
    /// Sets all three storage pointers at once: _myFirst starts the used elements, _myLast ends
    /// them and _myEnd ends the reserved space, as ewq's size and capacity checks read them. The
    /// parameterless overload below nulls all three, the empty state the other reset helpers here
    /// also produce.
    /// </summary>
    internal static unsafe std.ahe* etq(std.ahe* e, Mileria.GXW3.Controller.Checker.Native.ST_CHECK_VALUE_DATA* _First, Mileria.GXW3.Controller.Checker.Native.ST_CHECK_VALUE_DATA* _Last, Mileria.GXW3.Controller.Checker.Native.ST_CHECK_VALUE_DATA* _End)
    {
        e->@_myFirst = _First;
        e->@_myLast = _Last;
        e->@_myEnd = _End;
        return e;
    }

    internal static unsafe std.ahe* etq(std.ahe* e)
    {
        e->@_myFirst = null;
        e->@_myLast = null;
        e->@_myEnd = null;
        return e;
    }

    /// <summary>
    /// Computes the element count to grow to for storage of 64-byte elements: current capacity plus
    /// half of it, raised to _Newsize if that is larger, or 67108863 when the one-and-a-half step
    /// would pass that limit.
    /// </summary>
    internal static unsafe uint ett(std.jt* e, uint _Newsize)
    {
        // The reserved byte span shifted right by 6 is the capacity in 64-byte elements, e.g. a
        // span of 640 bytes gives 10.
        var h = (uint)((int)e->@_myEnd - (int)e->@_myFirst >> 6);
        uint i;
        var n = h >> 1;
        // Comparing h with the limit minus half avoids computing h + n when that sum could pass
        // the limit; e.g. h = 60000000 gives n = 30000000, and 60000000 > 37108863, so the limit
        // is returned.
        if (h > 67108863u - n)
        {
            return 67108863u;
        }
        i = n + h;
        uint p;
        // With h = 10 the step gives 15; a request of 12 keeps 15, while a request of 20 is larger
        // and is returned as is.
        if (i >= _Newsize)
        {
            p = i;
        }
        else
        {
            p = _Newsize;
        }
        return p;
    }

    internal static unsafe void etu(std.jt* e, Mileria.GXW3.Controller.Checker.Native.ST_CHECK_VALUE_DATA* _First, Mileria.GXW3.Controller.Checker.Native.ST_CHECK_VALUE_DATA* _Last, Mileria.GXW3.Controller.Checker.Native.ST_CHECK_VALUE_DATA* _Dest)
    {
        ezc(_First, _Last, _Dest, (std.tk*)e);
    }

    internal static unsafe Mileria.GXW3.Controller.Checker.Native.ST_CHECK_VALUE_DATA* etv(std.jt* e, Mileria.GXW3.Controller.Checker.Native.ST_CHECK_VALUE_DATA* _First, Mileria.GXW3.Controller.Checker.Native.ST_CHECK_VALUE_DATA* _Last, Mileria.GXW3.Controller.Checker.Native.ST_CHECK_VALUE_DATA* _Dest)
    {
        return ezc(_First, _Last, _Dest, (std.tk*)e);
    }

    /// <summary>
    /// 67108863 is the largest count of 64-byte elements whose byte size still fits in a uint
    /// (67108863 * 64 = 4294967232), the same limit ett returns when growth would pass it.
    /// </summary>
    internal static unsafe uint etw(std.jt* e)
    {
        return 67108863u;
    }

    internal static unsafe std.tk* etx(std.tk* e)
    {
        return e;
    }

    internal static unsafe std.ahf* ety(std.ahf* e)
    {
        e->@_myFirst = null;
        e->@_myLast = null;
        e->@_myEnd = null;
        return e;
    }

    /// <summary>
    /// Same growth rule as ett for 156-byte elements, with the limit 27531841, whose byte size
    /// 4294967196 is the largest multiple of 156 within a uint.
    /// </summary>
    internal static unsafe uint eub(std.ju* e, uint _Newsize)
    {
        // 156 is no power of two, so the span is divided instead of shifted.
        var h = (uint)(((int)e->@_myEnd - (int)e->@_myFirst) / 156);
        uint i;
        var n = h >> 1;
        if (h > 27531841u - n)
        {
            return 27531841u;
        }
        i = n + h;
        uint p;
        if (i >= _Newsize)
        {
            p = i;
        }
        else
        {
            p = _Newsize;
        }
        return p;
    }

    internal static unsafe void euc(std.ju* e, Mileria.GXW3.Controller.Checker.Native.ST_INTELLIPARAM_CHECK* _First, Mileria.GXW3.Controller.Checker.Native.ST_INTELLIPARAM_CHECK* _Last, Mileria.GXW3.Controller.Checker.Native.ST_INTELLIPARAM_CHECK* _Dest)
    {
        ezd(_First, _Last, _Dest, (std.tn*)e);
    }

    internal static unsafe Mileria.GXW3.Controller.Checker.Native.ST_INTELLIPARAM_CHECK* eud(std.ju* e, Mileria.GXW3.Controller.Checker.Native.ST_INTELLIPARAM_CHECK* _First, Mileria.GXW3.Controller.Checker.Native.ST_INTELLIPARAM_CHECK* _Last, Mileria.GXW3.Controller.Checker.Native.ST_INTELLIPARAM_CHECK* _Dest)
    {
        return ezd(_First, _Last, _Dest, (std.tn*)e);
    }

    internal static unsafe uint eue(std.ju* e)
    {
        return 27531841u;
    }

    /// <summary>
    /// Reserves room for _Count 156-byte elements and returns it as a typed pointer; nothing is
    /// written into the block.
    /// </summary>
    internal static unsafe Mileria.GXW3.Controller.Checker.Native.ST_INTELLIPARAM_CHECK* euf(std.tn* e, uint _Count)
    {
        // Counts above 27531841 go to dfw first, because _Count * 156 would no longer fit in a
        // uint.
        if (_Count > 27531841u)
        {
            dfw();
        }
        uint h = _Count * 156u;
        void* i;
        // Requests of 4096 bytes or more use eyl's aligned block, smaller ones plain @new, and a
        // zero count yields null with no allocation; e.g. 20 elements are 3120 bytes and use @new,
        // 30 elements are 4680 bytes and use eyl.
        if (h >= 4096u)
        {
            i = eyl(h);
        }
        else
        if (h != 0u)
        {
            i = @new(h);
        }
        else
        {
            i = null;
        }
        return (Mileria.GXW3.Controller.Checker.Native.ST_INTELLIPARAM_CHECK*)i;
    }

    internal static unsafe std.tn* eug(std.tn* e)
    {
        return e;
    }

    internal static unsafe std.ahl* euh(std.ahl* e)
    {
        e->@_myFirst = null;
        e->@_myLast = null;
        e->@_myEnd = null;
        return e;
    }

    /// <summary>
    /// This record has only _myFirst and _myLast to clear.
    /// </summary>
    internal static unsafe std.wp* eui(std.wp* e)
    {
        e->@_myFirst = null;
        e->@_myLast = null;
        return e;
    }

    /// <summary>
    /// Stores _Where into h and returns h; e is not read.
    /// </summary>
    internal static unsafe std.ky* euj(std.lc* e, std.ky* h, std.wo* _Where)
    {
        h->@_value = _Where;
        return h;
    }

    internal static unsafe std.ahn* eup(std.ahn* e)
    {
        e->@_myFirst = null;
        e->@_myLast = null;
        e->@_myEnd = null;
        return e;
    }

    internal static unsafe std.aho* euq(std.aho* e)
    {
        e->@_myFirst = null;
        e->@_myLast = null;
        e->@_myEnd = null;
        return e;
    }

    internal static unsafe std.vi* evb(std.fk* e, std.vi* h)
    {
        return h;
    }

    /// <summary>
    /// Same allocation path as euf for 56-byte elements, with 76695844 as the largest count whose
    /// byte size (4294967264) fits in a uint.
    /// </summary>
    internal static unsafe std.sj* evc(std.vh* e, uint _Count)
    {
        if (_Count > 76695844u)
        {
            dfw();
        }
        uint h = _Count * 56u;
        void* i;
        if (h >= 4096u)
        {
            i = eyl(h);
        }
        else
        if (h != 0u)
        {
            i = @new(h);
        }
        else
        {
            i = null;
        }
        return (std.sj*)i;
    }

    internal static unsafe std.aet* evd(std.aet* e)
    {
        e->@_myFirst = null;
        e->@_myLast = null;
        e->@_myEnd = null;
        return e;
    }

    internal static unsafe std.aeu* eve(std.aeu* e)
    {
        e->@_myFirst = null;
        e->@_myLast = null;
        e->@_myEnd = null;
        return e;
    }

    internal static unsafe std.vo* evf(std.vo* e)
    {
        return e;
    }

    internal static unsafe Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA* evg(std.eb* e)
    {
        return e->@_value;
    }

    internal static unsafe std.aew* evh(std.aew* e, Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA* _First, Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA* _Last, Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA* _End)
    {
        e->@_myFirst = _First;
        e->@_myLast = _Last;
        e->@_myEnd = _End;
        return e;
    }

    internal static unsafe std.aew* evh(std.aew* e)
    {
        e->@_myFirst = null;
        e->@_myLast = null;
        e->@_myEnd = null;
        return e;
    }

    /// <summary>
    /// Growth rule of ett for 52-byte elements: capacity plus half, at least _Newsize, limited to
    /// 82595524, since 82595524 * 52 = 4294967248 is the last multiple of 52 within a uint.
    /// </summary>
    internal static unsafe uint evk(std.hz* e, uint _Newsize)
    {
        var h = (uint)(((int)e->@_myEnd - (int)e->@_myFirst) / 52);
        uint i;
        var n = h >> 1;
        if (h > 82595524u - n)
        {
            return 82595524u;
        }
        i = n + h;
        uint p;
        if (i >= _Newsize)
        {
            p = i;
        }
        else
        {
            p = _Newsize;
        }
        return p;
    }

    /// <summary>
    /// evl and evm both hand the range and destination to ezh with e reinterpreted as std.vt*; only
    /// evm passes ezh's result back.
    /// </summary>
    internal static unsafe void evl(std.hz* e, Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA* _First, Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA* _Last, Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA* _Dest)
    {
        ezh(_First, _Last, _Dest, (std.vt*)e);
    }

    internal static unsafe Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA* evm(std.hz* e, Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA* _First, Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA* _Last, Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA* _Dest)
    {
        return ezh(_First, _Last, _Dest, (std.vt*)e);
    }

    internal static unsafe uint evn(std.hz* e)
    {
        return 82595524u;
    }

    internal static unsafe std.vt* evo(std.vt* e)
    {
        return e;
    }

    /// <summary>
    /// Only _myFirst exists to be reset here.
    /// </summary>
    internal static unsafe std.ajb* evp(std.ajb* e)
    {
        e->@_myFirst = null;
        return e;
    }

    internal static unsafe std.aex* evq(std.aex* e)
    {
        e->@_myFirst = null;
        e->@_myLast = null;
        e->@_myEnd = null;
        return e;
    }

    internal static unsafe std.vy* evr(std.vy* e)
    {
        return e;
    }

    internal static unsafe std.aez* evs(std.aez* e)
    {
        e->@_myFirst = null;
        e->@_myLast = null;
        e->@_myEnd = null;
        return e;
    }

    internal static unsafe std.vz* evt(std.vz* e)
    {
        return e;
    }

    internal static unsafe std.afb* evv(std.afb* e)
    {
        e->@_myFirst = null;
        e->@_myLast = null;
        e->@_myEnd = null;
        return e;
    }

    /// <summary>
    /// Equality test for two string objects laid out with _Mysize and _Myres: once _Myres reaches 8
    /// the characters are read through the pointer stored at the object's start, otherwise they sit
    /// inline in the object itself.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool evx(std.hn* e, std.hn* _Right)
    {
        ushort h, i;
        char* n, p;
        uint s;
        char* t;
        uint v;
        int y;
        var by = _Right->@_Mysize;
        p = (char*)_Right;
        if (8u <= _Right->@_Myres)
        {
            p = *(char**)_Right;
        }
        v = e->@_Mysize;
        t = (char*)e;
        if (8u <= e->@_Myres)
        {
            t = *(char**)e;
        }
        // Different lengths can never be equal, so this returns before any character is read.
        if (v != by)
        {
            return false;
        }
        s = v;
        n = p;
        // Two empty strings skip the loop and compare equal.
        if (v != 0u)
        {
            i = *(ushort*)t;
            h = *(ushort*)p;
            if (i < h)
            {
                return false;
            }
            // y is the byte distance from the right buffer to the left one, so advancing the
            // single pointer n reads both strings at the same index.
            y = (int)((nint)t - (nint)p);
            // Each position is tested for less-than and greater-than, so the first differing code
            // unit returns false either way; e.g. "ab" against "ac" fails at index 1 because 'b' <
            // 'c'. Reaching the last index with every unit equal breaks out and returns true.
            while (true)
            {
                if (i > h)
                {
                    return false;
                }
                if (s == 1u)
                {
                    break;
                }
                s = s - 1u;
                n = n + 1;
                i = *(ushort*)(y + (nint)n);
                h = *(ushort*)n;
                if (i < h)
                {
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Same call as etu; the extra std.fr argument is ignored.
    /// </summary>
    internal static unsafe void ewa(std.jt* e, Mileria.GXW3.Controller.Checker.Native.ST_CHECK_VALUE_DATA* _First, Mileria.GXW3.Controller.Checker.Native.ST_CHECK_VALUE_DATA* _Last, Mileria.GXW3.Controller.Checker.Native.ST_CHECK_VALUE_DATA* _Dest, std.fr __unnamed003)
    {
        ezc(_First, _Last, _Dest, (std.tk*)e);
    }

    internal static unsafe uint ewb(std.jt* e)
    {
        // Capacity in 64-byte elements, the figure ett starts from.
        return (uint)((int)e->@_myEnd - (int)e->@_myFirst >> 6);
    }

    /// <summary>
    /// Ignores its argument and returns the 64-byte element limit shared with ett and etw.
    /// </summary>
    internal static unsafe uint ewc(std.tk* _unnamed)
    {
        return 67108863u;
    }

    internal static unsafe std.tn* fne(std.ju* e)
    {
        return (std.tn*)e;
    }

    internal static unsafe void ewd(std.ju* e, Mileria.GXW3.Controller.Checker.Native.ST_INTELLIPARAM_CHECK* _First, Mileria.GXW3.Controller.Checker.Native.ST_INTELLIPARAM_CHECK* _Last, Mileria.GXW3.Controller.Checker.Native.ST_INTELLIPARAM_CHECK* _Dest, std.fr __unnamed003)
    {
        ezd(_First, _Last, _Dest, (std.tn*)e);
    }

    internal static unsafe uint ewe(std.ju* e)
    {
        // Capacity in 156-byte elements, computed as in eub.
        return (uint)(((int)e->@_myEnd - (int)e->@_myFirst) / 156);
    }

    internal static unsafe uint ewf(std.tn* _unnamed)
    {
        return 27531841u;
    }

    internal static unsafe void ewg(std.hz* e, Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA* _First, Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA* _Last, Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA* _Dest, std.fr __unnamed003)
    {
        ezh(_First, _Last, _Dest, (std.vt*)e);
    }

    internal static unsafe uint ewh(std.hz* e)
    {
        // Capacity in 52-byte elements, computed as in evk.
        return (uint)(((int)e->@_myEnd - (int)e->@_myFirst) / 52);
    }

    internal static unsafe uint ewi(std.vt* _unnamed)
    {
        return 82595524u;
    }

    /// <summary>
    /// Nulls _Myhead; ewk does the same for its own record type.
    /// </summary>
    internal static unsafe std.ss._Bxty* ewj(std.ss._Bxty* e)
    {
        e->@_Myhead = null;
        return e;
    }

    internal static unsafe std.st._Bxty* ewk(std.st._Bxty* e)
    {
        e->@_Myhead = null;
        return e;
    }

    internal static unsafe std.tn* fns(std.wz* e)
    {
        return (std.tn*)e;
    }

    /// <summary>
    /// Reinterprets the start of e as a float pointer without reading anything.
    /// </summary>
    internal static unsafe float* ewl(std.um* e)
    {
        return (float*)e;
    }

    internal static unsafe std.xp* ewn(std.xp* e, std.un* _unnamed)
    {
        return e;
    }

    internal static unsafe std.aja* ewo(std.aja* e)
    {
        e->@_myFirst = null;
        return e;
    }

    internal static unsafe void ewp(std.eb* __formal, std.eb* _Last)
    {
    }

    /// <summary>
    /// Makes e hold the 52-byte elements of [_First, _Last): existing slots are paired with source
    /// elements through fco, extra source elements go to exu after the old end, and surplus old
    /// elements go to ezq.
    /// </summary>
    internal static unsafe void ewq(std.hz* e, Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA* _First, Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA* _Last, std.forward_iterator_tag __formal)
    {
        Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA* h, i, n;
        Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA* p;
        // s is the source count and by the current element count, both byte spans divided by 52.
        var s = (uint)(((byte*)_Last - (byte*)_First) / 52);
        p = e->@_myFirst;
        var by = (uint)(((byte*)e->@_myLast - (byte*)p) / 52);
        Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA* t;
        if (s > by)
        {
            // Only when s exceeds the capacity (_myEnd - _myFirst) is fay called with s; by is
            // then set to 0, so no old slot is paired and the whole source goes through exu.
            if (s > (uint)(((byte*)e->@_myEnd - (byte*)p) / 52))
            {
                fay(e, s);
                by = 0u;
            }
            // t splits the source: the first by elements meet existing slots, and the rest from t
            // on go to exu at _myLast, whose result becomes the new _myLast. E.g. size 5, capacity
            // 8 and 7 sources send 5 through fco and 2 through exu.
            t = (Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA*)((byte*)_First + by * 52u);
            i = e->@_myFirst;
            h = _First;
            if (_First != t)
            {
                do
                {
                    fco(i, h);
                    i = (Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA*)((byte*)i + 52);
                    h = (Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA*)((byte*)h + 52);
                } while (h != t);
            }
            n = e->@_myLast;
            e->@_myLast = exu(t, _Last, n, (std.vt*)e);
        }
        else
        {
            // Here s <= by, so t is the new end inside the current elements. E.g. size 5 and 3
            // sources: slots 0 to 2 meet the sources through fco, slots 3 and 4 go to ezq, and
            // _myLast moves to slot 3.
            t = (Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA*)((byte*)p + s * 52u);
            i = p;
            for (h = _First; h != _Last; h = (Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA*)((byte*)h + 52))
            {
                fco(i, h);
                i = (Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA*)((byte*)i + 52);
            }
            n = e->@_myLast;
            h = t;
            if (h != n)
            {
                do
                {
                    ezq(h, 0u);
                    h = (Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA*)((byte*)h + 52);
                } while (h != n);
            }
            e->@_myLast = t;
        }
    }

    /// <summary>
    /// Forwards the key to fau with e reinterpreted as std.amk*.
    /// </summary>
    internal static unsafe uint ewr(std.um* e, std.hn* _Keyval)
    {
        return fau((std.amk*)e, _Keyval);
    }

    internal static unsafe void* ewt(Mileria.GXW3.Controller.Checker.Native.ST_CHECK_VALUE_DATA* _It)
    {
        return _It;
    }

    internal static unsafe std.tk* ewu(std.tk* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Mileria.GXW3.Controller.Checker.Native.ST_CHECK_VALUE_DATA** ewv(Mileria.GXW3.Controller.Checker.Native.ST_CHECK_VALUE_DATA** _Arg)
    {
        return _Arg;
    }

    internal static unsafe Mileria.GXW3.Controller.Checker.Native.ST_CHECK_VALUE_DATA* ewx(Mileria.GXW3.Controller.Checker.Native.ST_CHECK_VALUE_DATA** _It)
    {
        return *_It;
    }

    internal static unsafe void* ewy(Mileria.GXW3.Controller.Checker.Native.ST_INTELLIPARAM_CHECK* _It)
    {
        return _It;
    }

    internal static unsafe std.uk* exa(std.uk* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.ST_INITIALVALUE_INFO* exc(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.ST_INITIALVALUE_INFO** _It)
    {
        return *_It;
    }

    internal static unsafe std.up* exd(std.up* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Moves the whole byte range with memmove, which allows overlapping source and destination,
    /// and returns the position just past the last element written: the byte count is rounded down
    /// to whole 16-byte elements and added to the destination that memmove returns. E.g. 3
    /// elements, 48 bytes, give _Dest + 48.
    /// </summary>
    internal static unsafe Mileria.GXW3.Labels.Native.InstanceIndex* exe(Mileria.GXW3.Labels.Native.InstanceIndex* _First, Mileria.GXW3.Labels.Native.InstanceIndex* _Last, Mileria.GXW3.Labels.Native.InstanceIndex* _Dest, std.up* _Al)
    {
        int e = (int)((byte*)_Last - (byte*)_First);
        return (Mileria.GXW3.Labels.Native.InstanceIndex*)((e >> 4) * 16 + (nint)memmove(_Dest, _First, (uint)e));
    }

    internal static unsafe Mileria.GXW3.Labels.Native.InstanceIndex* exf(Mileria.GXW3.Labels.Native.InstanceIndex** _It)
    {
        return *_It;
    }

    internal static unsafe std.ur* exg(std.ur* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Mileria.GXW3.Labels.Native.ST_REP_DEFINEID* exi(Mileria.GXW3.Labels.Native.ST_REP_DEFINEID** _It)
    {
        return *_It;
    }

    internal static unsafe std.vh* exj(std.vh* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.acd* exk(std.acd* e, std._One_then_variadic_args_t __formal, std.vi* _Val1, std._One_then_variadic_args_t* _Val2_tag, std.vh* _Val2_1)
    {
        e->@_myFirst = null;
        e->@_myLast = null;
        return e;
    }

    /// <summary>
    /// Writes *_New_val into *_Val and returns the value that was there before, leaving *_New_val
    /// as it was.
    /// </summary>
    internal static unsafe std.sj* exl(std.sj** _Val, std.sj** _New_val)
    {
        var e = *_Val;
        *_Val = *_New_val;
        return e;
    }

    /// <summary>
    /// Frees one 56-byte block through delete with its size; _Al is not used.
    /// </summary>
    internal static unsafe void exn(std.vh* _Al, std.sj* _Ptr)
    {
        delete(_Ptr, 56u);
    }

    internal static unsafe std.vl* exo(std.vl* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* exq(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY** _It)
    {
        return *_It;
    }

    internal static unsafe void* exr(Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA* _It)
    {
        return _It;
    }

    internal static unsafe std.vt* exs(std.vt* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA** ext(Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA** _Arg)
    {
        return _Arg;
    }

    internal static unsafe Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA* exv(Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA** _It)
    {
        return *_It;
    }

    internal static unsafe void* exw(uint* _It)
    {
        return _It;
    }

    internal static unsafe std.qa* exx(std.qa* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same relocation as exe for 4-byte uint elements: e &gt;&gt; 2 counts them, and the result
    /// points just past the last one copied.
    /// </summary>
    internal static unsafe uint* exy(uint* _First, uint* _Last, uint* _Dest, std.qa* _Al)
    {
        int e = (int)((byte*)_Last - (byte*)_First);
        return (uint*)((e >> 2) * 4 + (nint)memmove(_Dest, _First, (uint)e));
    }

    internal static unsafe uint* exz(uint** _It)
    {
        return *_It;
    }

    internal static unsafe std.wf* eya(std.wf* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.wh* eyb(std.wh* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.un* eyc(std.un* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Calls fcs on the node's _value field before freeing the 40-byte node, since the field is
    /// gone once delete has run.
    /// </summary>
    internal static unsafe void eyd(std.xp* _Al, std.wo* _Ptr)
    {
        fcs(&_Ptr->@_value, 0u);
        delete(_Ptr, 40u);
    }

    internal static unsafe void eye(std.wo** _unnamed)
    {
    }

    internal static unsafe void eyf(Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA** _First, Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA** _Last)
    {
    }

    internal static unsafe char** eyh(char** _Val)
    {
        return _Val;
    }

    internal static unsafe void* eyi(char** _It)
    {
        return _It;
    }

    internal static unsafe char** eyj(char** _Arg)
    {
        return _Arg;
    }

    internal static unsafe char** eyk(char** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void* eyl(uint _Bytes)
    {
        uint h;
        var unnamed = _Bytes + 35u;
        // If adding 35 wraps the uint, the sum is not larger than _Bytes, and dfw is called rather
        // than accepting a block that is too small.
        if (unnamed <= _Bytes)
        {
            dfw();
        }
        h = (uint)@new(unnamed);
        if (h != 0u)
        {
            // Adding 35 and clearing the low five bits (mask 0xFFFFFFE0) gives a 32-byte-aligned
            // address between h + 4 and h + 35, so _Bytes still fit and the 4 bytes below it hold
            // h. E.g. h = 0x1008 gives 0x1020, with 0x1008 stored at 0x101C.
            var i = (void*)(h + 35u & 4294967264u);
            *(int*)((nint)i - 4) = (int)h;
            return i;
        }
        // A zero address from @new goes to _invalid_parameter_noinfo_noreturn instead of being
        // aligned.
        _invalid_parameter_noinfo_noreturn();
        return null;
    }

    internal static unsafe sbyte** eym(sbyte** _Val)
    {
        return _Val;
    }

    internal static unsafe void* eyn(sbyte** _It)
    {
        return _It;
    }

    internal static unsafe sbyte** eyo(sbyte** _Arg)
    {
        return _Arg;
    }

    internal static unsafe sbyte** eyp(sbyte** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Passes one element to ezn with 0 as the second argument; the first argument is unused.
    /// </summary>
    internal static unsafe void eyq(std.tk* _unnamed, Mileria.GXW3.Controller.Checker.Native.ST_CHECK_VALUE_DATA* _Ptr)
    {
        ezn(_Ptr, 0u);
    }

    internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.ST_INITIALVALUE_INFO* eys(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.ST_INITIALVALUE_INFO* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void eyu(std.ev** _First, std.ev** __unnamed001)
    {
    }

    internal static unsafe void eyw(std.sj** _Obj, std.sj** _Val)
    {
        *_Obj = *_Val;
    }

    /// <summary>
    /// Passes one element to ezq with 0, the same call ewq and ezz make per surplus element.
    /// </summary>
    internal static unsafe void eyy(std.vt* _unnamed, Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA* _Ptr)
    {
        ezq(_Ptr, 0u);
    }

    internal static unsafe std.wo** eyz(std.wo** _Val)
    {
        return _Val;
    }

    internal static unsafe void* eza(std.wo** _It)
    {
        return _It;
    }

    internal static unsafe std.wo** ezb(std.wo** _Arg)
    {
        return _Arg;
    }

    internal static unsafe Mileria.GXW3.Controller.Checker.Native.ST_INTELLIPARAM_CHECK* eze(Mileria.GXW3.Controller.Checker.Native.ST_INTELLIPARAM_CHECK** _It)
    {
        return *_It;
    }

    /// <summary>
    /// Byte size for _Count 156-byte elements with the same 27531841 limit as euf, e.g. 10 elements
    /// give 1560.
    /// </summary>
    internal static uint ezf(uint _Count)
    {
        if (_Count > 27531841u)
        {
            dfw();
        }
        return _Count * 156u;
    }

    internal static unsafe std.wp* ezg(std.wp* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Same code-unit equality as evx on raw buffers with explicit sizes: unequal sizes give false,
    /// two zero sizes give true without reading either pointer, and otherwise every index must
    /// match.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ezi(char* _Left, uint _Left_size, char* _Right, uint _Right_size)
    {
        ushort e, h;
        char* i;
        uint n;
        int s;
        if (_Left_size != _Right_size)
        {
            return false;
        }
        n = _Left_size;
        i = _Right;
        if (_Left_size != 0u)
        {
            h = *(ushort*)_Left;
            e = *(ushort*)_Right;
            if (h < e)
            {
                return false;
            }
            // s is the byte offset from _Right to _Left, letting the one pointer i index both
            // buffers.
            s = (int)((nint)_Left - (nint)_Right);
            while (true)
            {
                if (h > e)
                {
                    return false;
                }
                if (n == 1u)
                {
                    break;
                }
                n = n - 1u;
                i = i + 1;
                h = *(ushort*)(s + (nint)i);
                e = *(ushort*)i;
                if (h < e)
                {
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Returns true when the two keys differ, as the negation of evx; e is not read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ezj(std.um* e, std.hn* _Keyval1, std.hn* _Keyval2)
    {
        return !evx(_Keyval1, _Keyval2);
    }

    internal static unsafe void ezl(Mileria.GXW3.Standard.MonitorLock* e)
    {
        ecv((msclr.jk*)e);
    }

    /// <summary>
    /// Guard pattern shared by the alo, alp, alq, alr, als and alt records: each initializer sets
    /// _Tmp and _Ptr both to _Dest and stores the allocator, and this read sets _Tmp to _Ptr and
    /// returns it.
    /// </summary>
    internal static unsafe Mileria.GXW3.Controller.Checker.Native.ST_INTELLIPARAM_CHECK* ezs(std.alo* e)
    {
        var h = e->@_Ptr;
        e->@_Tmp = h;
        return h;
    }

    internal static unsafe std.alo* ezu(std.alo* e, Mileria.GXW3.Controller.Checker.Native.ST_INTELLIPARAM_CHECK* _Dest, std.tn* _Al_)
    {
        e->@_Tmp = _Dest;
        e->@_Ptr = _Dest;
        e->@_Alloc = _Al_;
        return e;
    }

    internal static unsafe uint* ezv(std.alp* e)
    {
        var h = e->@_Ptr;
        e->@_Tmp = h;
        return h;
    }

    /// <summary>
    /// Tear-down for alp has nothing to process; fac, faf and fai are likewise empty.
    /// </summary>
    internal static unsafe void ezw(std.alp* e)
    {
    }

    internal static unsafe std.alp* ezx(std.alp* e, uint* _Dest, std.qa* _Al_)
    {
        e->@_Tmp = _Dest;
        e->@_Ptr = _Dest;
        e->@_Alloc = _Al_;
        return e;
    }

    internal static unsafe Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA* ezy(std.alq* e)
    {
        var h = e->@_Ptr;
        e->@_Tmp = h;
        return h;
    }

    /// <summary>
    /// Passes each 52-byte element in [_Tmp, _Ptr) to ezq; right after faa, or after ezy has set
    /// _Tmp to _Ptr, the range is empty and nothing happens. E.g. with _Ptr three elements past
    /// _Tmp, ezq runs three times.
    /// </summary>
    internal static unsafe void ezz(std.alq* e)
    {
        var h = e->@_Ptr;
        var i = e->@_Tmp;
        if (i != h)
        {
            do
            {
                ezq(i, 0u);
                i = (Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA*)((byte*)i + 52);
            } while (i != h);
        }
    }

    internal static unsafe std.alq* faa(std.alq* e, Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA* _Dest, std.vt* _Al_)
    {
        e->@_Tmp = _Dest;
        e->@_Ptr = _Dest;
        e->@_Alloc = _Al_;
        return e;
    }

    internal static unsafe Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* fab(std.alr* e)
    {
        var h = e->@_Ptr;
        e->@_Tmp = h;
        return h;
    }

    internal static unsafe void fac(std.alr* e)
    {
    }

    internal static unsafe std.alr* fad(std.alr* e, Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* _Dest, std.vl* _Al_)
    {
        e->@_Tmp = _Dest;
        e->@_Ptr = _Dest;
        e->@_Alloc = _Al_;
        return e;
    }

    internal static unsafe Mileria.GXW3.Labels.Native.ST_REP_DEFINEID* fae(std.als* e)
    {
        var h = e->@_Ptr;
        e->@_Tmp = h;
        return h;
    }

    internal static unsafe void faf(std.als* e)
    {
    }

    internal static unsafe std.als* fag(std.als* e, Mileria.GXW3.Labels.Native.ST_REP_DEFINEID* _Dest, std.ur* _Al_)
    {
        e->@_Tmp = _Dest;
        e->@_Ptr = _Dest;
        e->@_Alloc = _Al_;
        return e;
    }

    internal static unsafe Mileria.GXW3.Labels.Native.InstanceIndex* fah(std.alt* e)
    {
        var h = e->@_Ptr;
        e->@_Tmp = h;
        return h;
    }

    internal static unsafe void fai(std.alt* e)
    {
    }

    internal static unsafe std.alt* faj(std.alt* e, Mileria.GXW3.Labels.Native.InstanceIndex* _Dest, std.up* _Al_)
    {
        e->@_Tmp = _Dest;
        e->@_Ptr = _Dest;
        e->@_Alloc = _Al_;
        return e;
    }
}

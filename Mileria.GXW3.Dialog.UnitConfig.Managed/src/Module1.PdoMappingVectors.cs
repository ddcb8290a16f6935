/*
 * Sets up fixed-layout native records by writing 32-bit words at byte offsets, and maintains
 * three-word vector headers (start, used end, capacity end) for four element strides: 20-byte PDO
 * mappings, 4-byte mapping entries, 40-byte link refresh settings and 420-byte net compositions.
 * Addresses are stored in and read back from 32-bit int slots. Appends check the used end against
 * the capacity end and either build the element in place and bump the used end by one stride, or
 * pass the position to a separate routine. Clearing, teardown and range helpers walk elements
 * stride by stride, calling the per-element routines btr or cgx. Capacity helpers compute a growth
 * of 1.5 times with a fixed ceiling.
 */
using System;
using System.Runtime.InteropServices;

using std;
using Mileria.GXW3.Dialog.UnitConfig.Native;
using Mileria.GXW3.Utility.Native.Parameter;

internal partial class Module1
{
    /// <summary>
    /// Writes four ints in place (-1, 0, 65535, 0 at offsets 0, 4, 8, 12) and returns the same
    /// pointer so the call can be chained.
    /// </summary>
    internal static unsafe ST_PARAM_NETCCOMPOSITION_LBLW* cde(ST_PARAM_NETCCOMPOSITION_LBLW* h)
    {
        *((int*)h) = -1;
        *((int*)((nint)h + 4)) = 0;
        *((int*)((nint)h + 8)) = 65535;
        *((int*)((nint)h + 12)) = 0;
        return h;
    }

    /// <summary>
    /// Fills six ints at 4-byte steps with the pattern 65535, 0, 65535, 65535, 0, 65535 and returns
    /// the pointer it was given.
    /// </summary>
    internal static unsafe ST_PARAM_NETCCOMPOSITION_LXLY* cdf(ST_PARAM_NETCCOMPOSITION_LXLY* h)
    {
        *((int*)h) = 65535;
        *((int*)((nint)h + 4)) = 0;
        *((int*)((nint)h + 8)) = 65535;
        *((int*)((nint)h + 12)) = 65535;
        *((int*)((nint)h + 16)) = 0;
        *((int*)((nint)h + 20)) = 65535;
        return h;
    }

    /// <summary>
    /// Same pattern as cde except that the first word is 65535 instead of -1.
    /// </summary>
    internal static unsafe ST_PARAM_NETFCOMPOSITION_RWwRWr* cdg(ST_PARAM_NETFCOMPOSITION_RWwRWr* h)
    {
        *((int*)h) = 65535;
        *((int*)((nint)h + 4)) = 0;
        *((int*)((nint)h + 8)) = 65535;
        *((int*)((nint)h + 12)) = 0;
        return h;
    }

    /// <summary>
    /// Writes 65535 at offsets 0 and 12 and zero in the other four ints of this six-int record.
    /// </summary>
    internal static unsafe ST_PARAM_NETFCOMPOSITION_RXRY* cdh(ST_PARAM_NETFCOMPOSITION_RXRY* h)
    {
        *((int*)h) = 65535;
        *((int*)((nint)h + 4)) = 0;
        *((int*)((nint)h + 8)) = 0;
        *((int*)((nint)h + 12)) = 65535;
        *((int*)((nint)h + 16)) = 0;
        *((int*)((nint)h + 20)) = 0;
        return h;
    }

    /// <summary>
    /// Writes one (0, 65535) pair; cdj repeats this exact pair six times.
    /// </summary>
    internal static unsafe ST_PARAM_NET_LINKDEV* cdi(ST_PARAM_NET_LINKDEV* h)
    {
        *((int*)h) = 0;
        *((int*)((nint)h + 4)) = 65535;
        return h;
    }

    /// <summary>
    /// Fills six 8-byte slots, each with 0 in its low int and 65535 in its high int, covering
    /// offsets 0 through 47.
    /// </summary>
    internal static unsafe ST_PARAM_NETCOMPOSITION_LINKDEV* cdj(ST_PARAM_NETCOMPOSITION_LINKDEV* h)
    {
        *((int*)h) = 0;
        *((int*)((nint)h + 4)) = 65535;
        *((int*)((nint)h + 8)) = 0;
        *((int*)((nint)h + 8 + 4)) = 65535;
        *((int*)((nint)h + 16)) = 0;
        *((int*)((nint)h + 16 + 4)) = 65535;
        *((int*)((nint)h + 24)) = 0;
        *((int*)((nint)h + 24 + 4)) = 65535;
        *((int*)((nint)h + 32)) = 0;
        *((int*)((nint)h + 32 + 4)) = 65535;
        *((int*)((nint)h + 40)) = 0;
        *((int*)((nint)h + 40 + 4)) = 65535;
        return h;
    }

    /// <summary>
    /// Zeroes a 4-byte entry made of two signed bytes followed by one short at offset 2; cfe
    /// indexes these entries with the same 4-byte stride.
    /// </summary>
    internal static unsafe ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* cdk(ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* h)
    {
        *((sbyte*)h) = 0;
        *((sbyte*)((nint)h + 1)) = 0;
        *((short*)((nint)h + 2)) = 0;
        return h;
    }

    /// <summary>
    /// Lays out a 20-byte mapping as 8 bytes of scalars (byte at 0, shorts at 1, 3 and 5, byte at
    /// 7) followed by an empty three-word entry vector header at offset 8. The header layout
    /// matches bsj, and btr is later called on this same offset.
    /// </summary>
    internal static unsafe ST_PARAM_NETCOMPOSITION_PDOMAPPING* bpp(ST_PARAM_NETCOMPOSITION_PDOMAPPING* h)
    {
        *((sbyte*)h) = 0;
        *((short*)((nint)h + 1)) = 0;
        *((short*)((nint)h + 3)) = 0;
        *((short*)((nint)h + 5)) = 0;
        *((sbyte*)((nint)h + 7)) = 0;
        pc* entries = (pc*)((nint)h + 8);
        *((int*)entries) = 0;
        *((int*)((nint)entries + 4)) = 0;
        *((int*)((nint)entries + 8)) = 0;
        return h;
    }

    /// <summary>
    /// Tears down only the nested entry vector at offset 8. The scalar fields need no cleanup.
    /// </summary>
    internal static unsafe void cdm(ST_PARAM_NETCOMPOSITION_PDOMAPPING* h)
    {
        btr((pc*)((nint)h + 8));
    }

    /// <summary>
    /// Zeroes both words of the two-word holder. ceq and cgg read these two words back.
    /// </summary>
    internal static unsafe sk* cen(sk* h)
    {
        *((int*)h) = 0;
        *((int*)((nint)h + 4)) = 0;
        return h;
    }

    internal static unsafe sl* ceo(sl* h)
    {
        *((int*)h) = 0;
        *((int*)((nint)h + 4)) = 0;
        return h;
    }

    /// <summary>
    /// Passes the second word to beh only when it is nonzero, so an empty or moved-from holder (see
    /// the two-argument cen) is skipped.
    /// </summary>
    internal static unsafe void ceq(sk* h)
    {
        uint rep = (uint)(*((int*)((nint)h + 4)));
        if (rep != 0u)
        {
            beh(rep);
        }
    }

    internal static unsafe void cer(ju* h)
    {
        cfj(h);
    }

    /// <summary>
    /// Zeroes all three header words, which leaves the vector empty with no capacity.
    /// </summary>
    internal static unsafe ju* ces(ju* h)
    {
        *((int*)h) = 0;
        *((int*)((nint)h + 4)) = 0;
        *((int*)((nint)h + 8)) = 0;
        return h;
    }

    internal static unsafe void cet(LinkRefreshSettingVector* h)
    {
        cfk(h);
    }

    internal static unsafe LinkRefreshSettingVector* ceu(LinkRefreshSettingVector* h)
    {
        *((int*)h) = 0;
        *((int*)((nint)h + 4)) = 0;
        *((int*)((nint)h + 8)) = 0;
        return h;
    }

    internal static unsafe void cev(NetCompositionVector* h)
    {
        cfl(h);
    }

    internal static unsafe NetCompositionVector* cew(NetCompositionVector* h)
    {
        *((int*)h) = 0;
        *((int*)((nint)h + 4)) = 0;
        *((int*)((nint)h + 8)) = 0;
        return h;
    }

    /// <summary>
    /// Computes the element address as start + pos × 20. For example, position 3 lands at start +
    /// 60. No bounds check is made, so the caller must keep pos below the count from cey.
    /// </summary>
    internal static unsafe ST_PARAM_NETCOMPOSITION_PDOMAPPING* cex(oz* h, uint _Pos)
    {
        return (ST_PARAM_NETCOMPOSITION_PDOMAPPING*)((int)_Pos * 20 + *((int*)h));
    }

    /// <summary>
    /// Gets the element count as the byte distance from start to used end divided by the 20-byte
    /// stride. For example, a gap of 100 bytes gives 5.
    /// </summary>
    internal static unsafe uint cey(oz* h)
    {
        return (uint)(unchecked(*((int*)((nint)h + 4)) - *((int*)h)) / 20);
    }

    internal static unsafe void cez(oz* h, ST_PARAM_NETCOMPOSITION_PDOMAPPING* _Val)
    {
        cfa(h, _Val);
    }

    /// <summary>
    /// When the used end differs from the capacity end there is room, and cfb builds the element in
    /// place. Otherwise the used-end position and the value go to cgn, and its result is returned
    /// either way.
    /// </summary>
    internal static unsafe ST_PARAM_NETCOMPOSITION_PDOMAPPING* cfa(oz* h, ST_PARAM_NETCOMPOSITION_PDOMAPPING* i)
    {
        uint last = (uint)(*((int*)((nint)h + 4)));
        if ((int)last != *((int*)((nint)h + 8)))
        {
            return cfb(h, i);
        }
        else
        {
            int where = (int)last;
            return cgn(h, where, i);
        }
    }

    /// <summary>
    /// Builds the new element at the current used end with the two-argument bpp first, and only
    /// then advances the used end by 20. It returns the old used end, which is the address of the
    /// new element.
    /// </summary>
    internal static unsafe ST_PARAM_NETCOMPOSITION_PDOMAPPING* cfb(oz* h, ST_PARAM_NETCOMPOSITION_PDOMAPPING* i)
    {
        bpp((ST_PARAM_NETCOMPOSITION_PDOMAPPING*)(*((int*)((nint)h + 4))), i);
        int last = *((int*)((nint)h + 4));
        int result = last;
        *((int*)((nint)h + 4)) = last + 20;
        return (ST_PARAM_NETCOMPOSITION_PDOMAPPING*)result;
    }

    internal static unsafe void cfc(oz* h)
    {
        cfo(h);
    }

    internal static unsafe oz* cfd(oz* h)
    {
        *((int*)h) = 0;
        *((int*)((nint)h + 4)) = 0;
        *((int*)((nint)h + 8)) = 0;
        return h;
    }

    /// <summary>
    /// Indexes 4-byte entries: start + pos × 4. For example, pos 5 is start + 20.
    /// </summary>
    internal static unsafe ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* cfe(pc* h, uint _Pos)
    {
        return (ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY*)((int)_Pos * 4 + *((int*)h));
    }

    internal static unsafe void cff(pc* h, ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* _Val)
    {
        cfg(h, _Val);
    }

    internal static unsafe pc* bsj(pc* h)
    {
        *((int*)h) = 0;
        *((int*)((nint)h + 4)) = 0;
        *((int*)((nint)h + 8)) = 0;
        return h;
    }

    /// <summary>
    /// Same conditional release as ceq, applied to the sl holder's second word.
    /// </summary>
    internal static unsafe void cfi(sl* h)
    {
        uint rep = (uint)(*((int*)((nint)h + 4)));
        if (rep != 0u)
        {
            beh(rep);
        }
    }

    internal static unsafe qi* cfm(oz* h)
    {
        return (qi*)h;
    }

    internal static unsafe void cfn(oz* h, ST_PARAM_NETCOMPOSITION_PDOMAPPING* first, ST_PARAM_NETCOMPOSITION_PDOMAPPING* last)
    {
    }

    internal static unsafe void cfp(pc* h, ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* first, ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* last)
    {
    }

    internal static unsafe jv* cfq(ju* h)
    {
        return (jv*)h;
    }

    internal static unsafe void cfr(ju* h, byte* _First, byte* _Last)
    {
    }

    internal static unsafe sm* cft(LinkRefreshSettingVector* h)
    {
        return (sm*)h;
    }

    internal static unsafe sn* cfw(NetCompositionVector* h)
    {
        return (sn*)h;
    }

    /// <summary>
    /// Runs cgx on each 420-byte element in [_First, _Last). The loop stops only on exact equality,
    /// so _Last must be reachable from _First in whole 420-byte steps. The guard before the
    /// do-while makes an empty range a no-op.
    /// </summary>
    internal static unsafe void cfx(NetCompositionVector* h, ST_PARAM_NETCCOMPOSITION* _First, ST_PARAM_NETCCOMPOSITION* _Last)
    {
        ST_PARAM_NETCCOMPOSITION* current = _First;
        if ((nint)_First != (nint)_Last)
        {
            do
            {
                cgx(current);
                current = (ST_PARAM_NETCCOMPOSITION*)((nint)current + 420);
            }
            while ((nint)current != (nint)_Last);
        }
    }

    internal static unsafe qi* cfz(qs* h)
    {
        return (qi*)h;
    }

    /// <summary>
    /// Calls btr on the entry vector at offset 8 of each 20-byte mapping in the range. This is the
    /// per-element part of cdm applied across a span, with the same exact-stride requirement as
    /// cfx.
    /// </summary>
    internal static unsafe void cga(oz* h, ST_PARAM_NETCOMPOSITION_PDOMAPPING* _First, ST_PARAM_NETCOMPOSITION_PDOMAPPING* _Last)
    {
        ST_PARAM_NETCOMPOSITION_PDOMAPPING* current = _First;
        if ((nint)_First != (nint)_Last)
        {
            do
            {
                btr((pc*)((nint)current + 8));
                current = (ST_PARAM_NETCOMPOSITION_PDOMAPPING*)((nint)current + 20);
            }
            while ((nint)current != (nint)_Last);
        }
    }

    internal static unsafe jv* cgc(jw* h)
    {
        return (jv*)h;
    }

    internal static unsafe sm* cgd(so* h)
    {
        return (sm*)h;
    }

    internal static unsafe sn* cge(sp* h)
    {
        return (sn*)h;
    }

    /// <summary>
    /// Returns the first word of the holder as the interface pointer. ceq uses the second word of
    /// the same holder.
    /// </summary>
    internal static unsafe ICCLinkIEFieldUnitConfig* cgg(sk* h)
    {
        return (ICCLinkIEFieldUnitConfig*)(*((int*)h));
    }

    internal static unsafe jw* cgh(jw* h, _Zero_then_variadic_args_t tag)
    {
        *((int*)h) = 0;
        *((int*)((nint)h + 4)) = 0;
        *((int*)((nint)h + 8)) = 0;
        return h;
    }

    internal static unsafe so* cgi(so* h, _Zero_then_variadic_args_t tag)
    {
        *((int*)h) = 0;
        *((int*)((nint)h + 4)) = 0;
        *((int*)((nint)h + 8)) = 0;
        return h;
    }

    internal static unsafe sp* cgj(sp* h, _Zero_then_variadic_args_t tag)
    {
        *((int*)h) = 0;
        *((int*)((nint)h + 4)) = 0;
        *((int*)((nint)h + 8)) = 0;
        return h;
    }

    internal static unsafe ST_PARAM_NETCOMPOSITION_PDOMAPPING* cgk(ST_PARAM_NETCOMPOSITION_PDOMAPPING* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ST_PARAM_NETCOMPOSITION_PDOMAPPING* cgl(ST_PARAM_NETCOMPOSITION_PDOMAPPING* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Builds the element at _Ptr from h through the two-argument bpp. The allocator argument is
    /// not used.
    /// </summary>
    internal static unsafe void cgm(qi* allocator, ST_PARAM_NETCOMPOSITION_PDOMAPPING* _Ptr, ST_PARAM_NETCOMPOSITION_PDOMAPPING* h)
    {
        bpp(_Ptr, h);
    }

    internal static unsafe qs* cgo(qs* h, _Zero_then_variadic_args_t tag)
    {
        *((int*)h) = 0;
        *((int*)((nint)h + 4)) = 0;
        *((int*)((nint)h + 8)) = 0;
        return h;
    }

    internal static unsafe ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* cgp(ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* _Arg)
    {
        return _Arg;
    }

    internal static unsafe qj* cgs(qj* h, _Zero_then_variadic_args_t tag)
    {
        *((int*)h) = 0;
        *((int*)((nint)h + 4)) = 0;
        *((int*)((nint)h + 8)) = 0;
        return h;
    }

    internal static unsafe void cgt(byte* _First, byte* _Last, jv* _Al)
    {
    }

    /// <summary>
    /// Same walk as cfx over 420-byte elements, advancing _First itself. The allocator argument is
    /// ignored.
    /// </summary>
    internal static unsafe void cgv(ST_PARAM_NETCCOMPOSITION* _First, ST_PARAM_NETCCOMPOSITION* _Last, sn* _Al)
    {
        if ((nint)_First != (nint)_Last)
        {
            do
            {
                cgx(_First);
                _First = (ST_PARAM_NETCCOMPOSITION*)((nint)_First + 420);
            }
            while ((nint)_First != (nint)_Last);
        }
    }

    /// <summary>
    /// Same as cga over 20-byte mappings, ignoring the allocator argument.
    /// </summary>
    internal static unsafe void cgw(ST_PARAM_NETCOMPOSITION_PDOMAPPING* _First, ST_PARAM_NETCOMPOSITION_PDOMAPPING* _Last, qi* _Al)
    {
        if ((nint)_First != (nint)_Last)
        {
            do
            {
                btr((pc*)((nint)_First + 8));
                _First = (ST_PARAM_NETCOMPOSITION_PDOMAPPING*)((nint)_First + 20);
            }
            while ((nint)_First != (nint)_Last);
        }
    }

    /// <summary>
    /// Iterator inequality compares only the stored address words.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cgz(sq* h, sq* _Right)
    {
        return *((int*)h) != *((int*)_Right);
    }

    /// <summary>
    /// Advances the iterator by one 40-byte link refresh setting and returns it for chaining.
    /// </summary>
    internal static unsafe sq* cha(sq* h)
    {
        *((int*)h) = *((int*)h) + 40;
        return h;
    }

    internal static unsafe ST_PARAM_LINKREFLESH_SETTING* chb(sq* h)
    {
        return (ST_PARAM_LINKREFLESH_SETTING*)(*((int*)h));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool chc(sr* h, sr* _Right)
    {
        return *((int*)h) != *((int*)_Right);
    }

    /// <summary>
    /// Advances the iterator by one 420-byte net composition.
    /// </summary>
    internal static unsafe sr* chd(sr* h)
    {
        *((int*)h) = *((int*)h) + 420;
        return h;
    }

    internal static unsafe ST_PARAM_NETCCOMPOSITION* che(sr* h)
    {
        return (ST_PARAM_NETCCOMPOSITION*)(*((int*)h));
    }

    internal static unsafe ICCLinkIEFieldUnitConfig* chg(sl* h)
    {
        return (ICCLinkIEFieldUnitConfig*)(*((int*)h));
    }

    internal static unsafe lx* chh(lx* h)
    {
        *((int*)h) = 0;
        *((int*)((nint)h + 4)) = 0;
        *((int*)((nint)h + 8)) = 0;
        return h;
    }

    internal static unsafe jv* chi(jv* h)
    {
        return h;
    }

    internal static unsafe ss* chj(ss* h)
    {
        *((int*)h) = 0;
        *((int*)((nint)h + 4)) = 0;
        *((int*)((nint)h + 8)) = 0;
        return h;
    }

    /// <summary>
    /// Produces an end iterator from the used-end word. chl produces the begin iterator from the
    /// start word, so a loop runs chl until cgz reports equality with chk.
    /// </summary>
    internal static unsafe sq* chk(LinkRefreshSettingVector* h, sq* i)
    {
        *((int*)i) = *((int*)((nint)h + 4));
        return i;
    }

    internal static unsafe sq* chl(LinkRefreshSettingVector* h, sq* i)
    {
        *((int*)i) = *((int*)h);
        return i;
    }

    internal static unsafe void chn(LinkRefreshSettingVector* h, ST_PARAM_LINKREFLESH_SETTING* _Val)
    {
        cho(h, _Val);
    }

    /// <summary>
    /// Same append logic as cfa for 40-byte link refresh settings. Spare capacity goes to chp;
    /// otherwise the position goes to cjr.
    /// </summary>
    internal static unsafe ST_PARAM_LINKREFLESH_SETTING* cho(LinkRefreshSettingVector* h, ST_PARAM_LINKREFLESH_SETTING* i)
    {
        uint last = (uint)(*((int*)((nint)h + 4)));
        if ((int)last != *((int*)((nint)h + 8)))
        {
            return chp(h, i);
        }
        else
        {
            int where = (int)last;
            return cjr(h, where, i);
        }
    }

    /// <summary>
    /// Builds the element at the used end via cej, then bumps the used end by 40 and returns the
    /// new element's address.
    /// </summary>
    internal static unsafe ST_PARAM_LINKREFLESH_SETTING* chp(LinkRefreshSettingVector* h, ST_PARAM_LINKREFLESH_SETTING* i)
    {
        cej((ST_PARAM_LINKREFLESH_SETTING*)(*((int*)((nint)h + 4))), i);
        int last = *((int*)((nint)h + 4));
        int result = last;
        *((int*)((nint)h + 4)) = last + 40;
        return (ST_PARAM_LINKREFLESH_SETTING*)result;
    }

    internal static unsafe sm* chq(sm* h)
    {
        return h;
    }

    internal static unsafe st* chr(st* h)
    {
        *((int*)h) = 0;
        *((int*)((nint)h + 4)) = 0;
        *((int*)((nint)h + 8)) = 0;
        return h;
    }

    /// <summary>
    /// Produces an end iterator for 420-byte net compositions; cht produces the begin iterator.
    /// </summary>
    internal static unsafe sr* chs(NetCompositionVector* h, sr* i)
    {
        *((int*)i) = *((int*)((nint)h + 4));
        return i;
    }

    internal static unsafe sr* cht(NetCompositionVector* h, sr* i)
    {
        *((int*)i) = *((int*)h);
        return i;
    }

    /// <summary>
    /// Runs cgx on every element from start to used end, then sets the used end back to start. The
    /// count becomes zero while the capacity word is left alone, so the buffer stays allocated for
    /// reuse.
    /// </summary>
    internal static unsafe void chu(NetCompositionVector* h)
    {
        ST_PARAM_NETCCOMPOSITION* last = (ST_PARAM_NETCCOMPOSITION*)(*((int*)((nint)h + 4)));
        ST_PARAM_NETCCOMPOSITION* current = (ST_PARAM_NETCCOMPOSITION*)(*((int*)h));
        if ((nint)current != (nint)last)
        {
            do
            {
                cgx(current);
                current = (ST_PARAM_NETCCOMPOSITION*)((nint)current + 420);
            }
            while ((nint)current != (nint)last);
        }
        *((int*)((nint)h + 4)) = *((int*)h);
    }

    internal static unsafe void chv(NetCompositionVector* h, ST_PARAM_NETCCOMPOSITION* _Val)
    {
        chw(h, _Val);
    }

    /// <summary>
    /// Append for 420-byte net compositions. Spare capacity goes to chx (in-place build via cdl);
    /// otherwise the position goes to cjv.
    /// </summary>
    internal static unsafe ST_PARAM_NETCCOMPOSITION* chw(NetCompositionVector* h, ST_PARAM_NETCCOMPOSITION* i)
    {
        uint last = (uint)(*((int*)((nint)h + 4)));
        if ((int)last != *((int*)((nint)h + 8)))
        {
            return chx(h, i);
        }
        else
        {
            int where = (int)last;
            return cjv(h, where, i);
        }
    }

    internal static unsafe ST_PARAM_NETCCOMPOSITION* chx(NetCompositionVector* h, ST_PARAM_NETCCOMPOSITION* i)
    {
        cdl((ST_PARAM_NETCCOMPOSITION*)(*((int*)((nint)h + 4))), i);
        int last = *((int*)((nint)h + 4));
        int result = last;
        *((int*)((nint)h + 4)) = last + 420;
        return (ST_PARAM_NETCCOMPOSITION*)result;
    }

    internal static unsafe sn* chy(sn* h)
    {
        return h;
    }

    internal static unsafe rb* chz(rb* h)
    {
        *((int*)h) = 0;
        *((int*)((nint)h + 4)) = 0;
        *((int*)((nint)h + 8)) = 0;
        return h;
    }

    /// <summary>
    /// Computes a growth of 1.5 times the current capacity, with a floor at the requested size and
    /// a ceiling of 214748364. For example, a capacity of 10 grows to 15, so a request for 12
    /// yields 15 and a request for 20 yields 20. The check capacity &gt; ceiling − half catches
    /// overflow before the addition and returns the ceiling.
    /// </summary>
    internal static unsafe uint cic(oz* h, uint _Newsize)
    {
        uint capacity = (uint)((*((int*)((nint)h + 8)) - *((int*)h)) / 20);
        uint half = capacity >> 1;
        if (capacity > 214748364u - half)
        {
            return 214748364u;
        }
        uint grown = half + capacity;
        if (grown >= _Newsize)
        {
            return grown;
        }
        else
        {
            return _Newsize;
        }
    }

    /// <summary>
    /// Forwards the range and destination to cjw, passing the header reinterpreted as qi*. cie is
    /// identical but returns cjw's result.
    /// </summary>
    internal static unsafe void cid(oz* h, ST_PARAM_NETCOMPOSITION_PDOMAPPING* _First, ST_PARAM_NETCOMPOSITION_PDOMAPPING* _Last, ST_PARAM_NETCOMPOSITION_PDOMAPPING* _Dest)
    {
        cjw(_First, _Last, _Dest, (qi*)h);
    }

    internal static unsafe ST_PARAM_NETCOMPOSITION_PDOMAPPING* cie(oz* h, ST_PARAM_NETCOMPOSITION_PDOMAPPING* _First, ST_PARAM_NETCOMPOSITION_PDOMAPPING* _Last, ST_PARAM_NETCOMPOSITION_PDOMAPPING* _Dest)
    {
        return cjw(_First, _Last, _Dest, (qi*)h);
    }

    internal static unsafe uint cif(oz* h)
    {
        return 214748364u;
    }

    internal static unsafe ST_PARAM_NETCOMPOSITION_PDOMAPPING* cig(qi* h, uint _Count)
    {
        if (_Count > 214748364u)
        {
            bdj();
        }
        uint bytes = _Count * 20u;
        void* memory;
        if (bytes >= 4096u)
        {
            memory = bot(bytes);
        }
        else if (bytes != 0u)
        {
            memory = @new(bytes);
        }
        else
        {
            memory = null;
        }
        return (ST_PARAM_NETCOMPOSITION_PDOMAPPING*)memory;
    }

    internal static unsafe qi* cih(qi* h)
    {
        return h;
    }

    /// <summary>
    /// Same 1.5-times growth as cic, in 4-byte entry units with a ceiling of 1073741823. The shift
    /// by 2 divides the byte span by 4. For example, a capacity of 8 grows to 12.
    /// </summary>
    internal static unsafe uint cik(pc* h, uint _Newsize)
    {
        uint capacity = (uint)((*((int*)((nint)h + 8)) - *((int*)h)) >> 2);
        uint half = capacity >> 1;
        if (capacity > 1073741823u - half)
        {
            return 1073741823u;
        }
        uint grown = half + capacity;
        if (grown >= _Newsize)
        {
            return grown;
        }
        else
        {
            return _Newsize;
        }
    }

    /// <summary>
    /// Forwards to cjz with the header viewed as ps*. cim returns the result and ciz ignores its
    /// tag.
    /// </summary>
    internal static unsafe void cil(pc* h, ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* _First, ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* _Last, ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* _Dest)
    {
        cjz(_First, _Last, _Dest, (ps*)h);
    }

    internal static unsafe ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* cim(pc* h, ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* _First, ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* _Last, ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* _Dest)
    {
        return cjz(_First, _Last, _Dest, (ps*)h);
    }

    internal static unsafe uint cin(pc* h)
    {
        return 1073741823u;
    }

    internal static unsafe ps* cio(ps* h)
    {
        return h;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cip(sq* h, sq* _Right)
    {
        return *((int*)h) == *((int*)_Right);
    }

    /// <summary>
    /// Stores the element address as the iterator's only word. The container argument is not used.
    /// </summary>
    internal static unsafe sq* ciq(sq* h, ST_PARAM_LINKREFLESH_SETTING* _Parg, _Container_base0* _Pvector)
    {
        *((int*)h) = (int)_Parg;
        return h;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cir(sr* h, sr* _Right)
    {
        return *((int*)h) == *((int*)_Right);
    }

    internal static unsafe sr* cis(sr* h, ST_PARAM_NETCCOMPOSITION* _Parg, _Container_base0* _Pvector)
    {
        *((int*)h) = (int)_Parg;
        return h;
    }

    /// <summary>
    /// Swaps both words between the two holders, interface pointer and count word alike, so neither
    /// holder's second word changes owner in a way that ceq would see twice.
    /// </summary>
    internal static unsafe void cit(sk* h, sk* _Other)
    {
        ICCLinkIEFieldUnitConfig* pointer = (ICCLinkIEFieldUnitConfig*)(*((int*)h));
        *((int*)h) = *((int*)_Other);
        *((int*)_Other) = (int)pointer;
        _Ref_count_base* rep = (_Ref_count_base*)(*((int*)((nint)h + 4)));
        *((int*)((nint)h + 4)) = *((int*)((nint)_Other + 4));
        *((int*)((nint)_Other + 4)) = (int)rep;
    }

    /// <summary>
    /// Moves the two words out of _Right and zeroes _Right, so a later ceq on _Right skips beh and
    /// the count word is released only through h.
    /// </summary>
    internal static unsafe sk* cen(sk* h, sk* _Right)
    {
        *((int*)h) = *((int*)_Right);
        *((int*)((nint)h + 4)) = *((int*)((nint)_Right + 4));
        *((int*)_Right) = 0;
        *((int*)((nint)_Right + 4)) = 0;
        return h;
    }

    internal static unsafe void ciu(LinkRefreshSettingVector* h, ST_PARAM_LINKREFLESH_SETTING* first, ST_PARAM_LINKREFLESH_SETTING* last)
    {
    }

    internal static unsafe void civ(NetCompositionVector* h, ST_PARAM_NETCCOMPOSITION* first, ST_PARAM_NETCCOMPOSITION* last)
    {
    }

    internal static unsafe qi* djv(oz* h)
    {
        return (qi*)h;
    }

    internal static unsafe void ciw(oz* h, ST_PARAM_NETCOMPOSITION_PDOMAPPING* _First, ST_PARAM_NETCOMPOSITION_PDOMAPPING* _Last, ST_PARAM_NETCOMPOSITION_PDOMAPPING* _Dest, el tag)
    {
        cjw(_First, _Last, _Dest, (qi*)h);
    }

    /// <summary>
    /// Returns the capacity in elements, as the capacity-end word minus start divided by 20. cey
    /// uses the used end instead to give the count.
    /// </summary>
    internal static unsafe uint cix(oz* h)
    {
        return (uint)((*((int*)((nint)h + 8)) - *((int*)h)) / 20);
    }

    internal static unsafe uint ciy(qi* allocator)
    {
        return 214748364u;
    }

    internal static unsafe void ciz(pc* h, ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* _First, ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* _Last, ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* _Dest, el tag)
    {
        cjz(_First, _Last, _Dest, (ps*)h);
    }

    /// <summary>
    /// Capacity of the entry vector in 4-byte units.
    /// </summary>
    internal static unsafe uint cja(pc* h)
    {
        return (uint)((*((int*)((nint)h + 8)) - *((int*)h)) >> 2);
    }

    internal static unsafe uint cjb(ps* allocator)
    {
        return 1073741823u;
    }

    internal static unsafe void cjc(sq* h, sq* _Right)
    {
    }

    internal static unsafe void cjd(sr* h, sr* _Right)
    {
    }

    /// <summary>
    /// Same two-word swap as cit, for sl holders.
    /// </summary>
    internal static unsafe void cje(sl* h, sl* _Right)
    {
        ICCLinkIEFieldUnitConfig* pointer = (ICCLinkIEFieldUnitConfig*)(*((int*)h));
        *((int*)h) = *((int*)_Right);
        *((int*)_Right) = (int)pointer;
        _Ref_count_base* rep = (_Ref_count_base*)(*((int*)((nint)h + 4)));
        *((int*)((nint)h + 4)) = *((int*)((nint)_Right + 4));
        *((int*)((nint)_Right + 4)) = (int)rep;
    }

    internal static unsafe qi* djy(qs* h)
    {
        return (qi*)h;
    }

    /// <summary>
    /// Reports whether the holder's interface pointer word is nonzero. The first argument is never
    /// read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cjg(void* nullArg, sk* _Right)
    {
        return *((int*)_Right) != 0;
    }

    internal static unsafe void* cjh(ST_PARAM_NETCOMPOSITION_PDOMAPPING* _It)
    {
        return (void*)_It;
    }

    internal static unsafe ST_PARAM_LINKREFLESH_SETTING* cji(ST_PARAM_LINKREFLESH_SETTING* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe ST_PARAM_NETCCOMPOSITION* cjk(ST_PARAM_NETCCOMPOSITION* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Runs cgx on the single element. The allocator argument is not used.
    /// </summary>
    internal static unsafe void cjl(sn* allocator, ST_PARAM_NETCCOMPOSITION* _Ptr)
    {
        cgx(_Ptr);
    }
}

/*
 * Provides native helpers that work on raw memory through fixed byte offsets and keep addresses in
 * 4-byte int fields. Four-int version records are written, tested for equality and ordered. Win32
 * critical sections serve as a re-entrant mutex and a scoped lock. A service server's member
 * blocks are torn down, and GCHandle slots let native structures reach a managed IServiceBroker.
 * The rest are small accessors for strings, 56-byte element arrays, pointer pairs and node
 * positions, which mostly read or write one word and pass the rest to other routines of this
 * class.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Stores the four components at offsets 5, 9, 13 and 17, the same slots that bkn, bkr and bvu
    /// read. The first five bytes are left untouched.
    /// </summary>
    internal static unsafe void bkm(Mileria.GXW3.AppEnvironment.Native.Version* h, int major, int minor, int build, int division)
    {
        *(int*)((IntPtr)h + 5) = major;
        *(int*)((IntPtr)h + 9) = minor;
        *(int*)((IntPtr)h + 13) = build;
        *(int*)((IntPtr)h + 17) = division;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bkn(Mileria.GXW3.AppEnvironment.Native.Version* h, Mileria.GXW3.AppEnvironment.Native.Version* rhs)
    {
        // Equal only when all four ints match literally, negatives included. So {1,-1,0,0} and
        // {1,2,0,0} differ here, although bkr returns 0 for them.
        return *(int*)((IntPtr)h + 5) == *(int*)((IntPtr)rhs + 5) && *(int*)((IntPtr)h + 9) == *(int*)((IntPtr)rhs + 9) && *(int*)((IntPtr)h + 13) == *(int*)((IntPtr)rhs + 13) && *(int*)((IntPtr)h + 17) == *(int*)((IntPtr)rhs + 17);
    }

    /// <summary>
    /// Compares major, minor, build and division in that order. It returns -1 or 1 at the first
    /// level where both sides are non-negative and differ. Example: {2,5,0,0} against {2,7,0,0}
    /// ties on major and returns -1 at minor. If no level decides, the result is 0.
    /// </summary>
    internal static unsafe int bkr(Mileria.GXW3.AppEnvironment.Native.Version* h, Mileria.GXW3.AppEnvironment.Native.Version* rhs)
    {
        int major = *(int*)((IntPtr)h + 5);
        int rhsMajor = *(int*)((IntPtr)rhs + 5);
        // A negative value on either side turns this level into a wildcard, and the comparison
        // falls through to the next field. The same guard repeats for minor, build and division.
        if (0 <= major && 0 <= rhsMajor)
        {
            if (major < rhsMajor)
            {
                return -1;
            }
            if (major > rhsMajor)
            {
                return 1;
            }
        }
        int minor = *(int*)((IntPtr)h + 9);
        int rhsMinor = *(int*)((IntPtr)rhs + 9);
        if (0 <= minor && 0 <= rhsMinor)
        {
            if (minor < rhsMinor)
            {
                return -1;
            }
            if (minor > rhsMinor)
            {
                return 1;
            }
        }
        int build = *(int*)((IntPtr)h + 13);
        int rhsBuild = *(int*)((IntPtr)rhs + 13);
        if (0 <= build && 0 <= rhsBuild)
        {
            if (build < rhsBuild)
            {
                return -1;
            }
            if (build > rhsBuild)
            {
                return 1;
            }
        }
        int division = *(int*)((IntPtr)h + 17);
        int rhsDivision = *(int*)((IntPtr)rhs + 17);
        if (0 <= division && 0 <= rhsDivision)
        {
            if (division < rhsDivision)
            {
                return -1;
            }
            if (division > rhsDivision)
            {
                return 1;
            }
        }
        return 0;
    }

    /// <summary>
    /// True when h lies within [minv, maxv] inclusive under bkr's ordering, so wildcard fields
    /// count as matching. Example: h {3,0,0,0}, min {2,0,0,0}, max {3,-1,0,0}: bkr against min
    /// gives 1 and against max gives 0, so the result is true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bks(Mileria.GXW3.AppEnvironment.Native.Version* h, Mileria.GXW3.AppEnvironment.Native.Version* minv, Mileria.GXW3.AppEnvironment.Native.Version* maxv)
    {
        // Falling below the lower bound returns false before the upper bound is compared.
        if (0 > bkr(h, minv))
        {
            return false;
        }
        int result;
        if (0 >= bkr(h, maxv))
        {
            result = 1;
            return result != 0;
        }
        result = 0;
        return result != 0;
    }

    /// <summary>
    /// Passes the block at offset 104 to bvs and then, under another type, to eov, in that order.
    /// </summary>
    internal static unsafe void bku(std.fn* h)
    {
        std.fn* ptr = (std.fn*)((IntPtr)h + 104);
        bvs(ptr);
        eov((std.ix*)ptr);
    }

    internal static uint bkv(uint _Value)
    {
        // Under the default unchecked context, a _Value of 0 wraps to 4294967295 before eoo
        // receives it, and the final +1 is applied to eoo's result.
        return eoo(_Value - 1U) + 1U;
    }

    /// <summary>
    /// Sets up the critical section in place and returns the same pointer for chaining. Every later
    /// bky, bkz, bla and bkx call depends on this having run.
    /// </summary>
    internal static unsafe Mileria.GXW3.Standard.RecursiveMutex* bkw(Mileria.GXW3.Standard.RecursiveMutex* h)
    {
        // A spin count of 4000 lets a contending thread spin briefly before it blocks. On failure
        // the error code is read and discarded, and h is returned in both cases.
        if (0 == InitializeCriticalSectionAndSpinCount((_RTL_CRITICAL_SECTION*)h, 4000U))
        {
            GetLastError();
        }
        return h;
    }

    /// <summary>
    /// Win32 requires that no thread still owns or waits on the section when it is deleted. Use the
    /// section again only after another bkw.
    /// </summary>
    internal static unsafe void bkx(Mileria.GXW3.Standard.RecursiveMutex* h)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)h);
    }

    /// <summary>
    /// The owning thread may enter again without blocking, but each entry needs its own bkz before
    /// other threads can acquire the section.
    /// </summary>
    internal static unsafe void bky(Mileria.GXW3.Standard.RecursiveMutex* h)
    {
        EnterCriticalSection((_RTL_CRITICAL_SECTION*)h);
    }

    internal static unsafe void bkz(Mileria.GXW3.Standard.RecursiveMutex* h)
    {
        LeaveCriticalSection((_RTL_CRITICAL_SECTION*)h);
    }

    /// <summary>
    /// Keeps the mutex address in the lock's first word so that blb leaves the same section. bla
    /// and blb must run as a pair on the same thread, because only the owner may leave a critical
    /// section.
    /// </summary>
    internal static unsafe Mileria.GXW3.Standard.RecursiveMutex.ScopedLock* bla(Mileria.GXW3.Standard.RecursiveMutex.ScopedLock* h, Mileria.GXW3.Standard.RecursiveMutex* mutex)
    {
        *(int*)h = (int)mutex;
        EnterCriticalSection((_RTL_CRITICAL_SECTION*)mutex);
        return h;
    }

    internal static unsafe void blb(Mileria.GXW3.Standard.RecursiveMutex.ScopedLock* h)
    {
        // Reads back the address stored by bla. The lock therefore must not be moved or
        // overwritten between the two calls.
        LeaveCriticalSection((_RTL_CRITICAL_SECTION*)(*(int*)h));
    }

    /// <summary>
    /// Same shape as bku, for the block at offset 80, passed first to bvg and then to eov.
    /// </summary>
    internal static unsafe void bll(std.fo* h)
    {
        std.fo* ptr = (std.fo*)((IntPtr)h + 80);
        bvg(ptr);
        eov((std.ix*)ptr);
    }

    /// <summary>
    /// Tears the server down from the highest member offset downward: the block at 209, then the
    /// LibraryHandleCache at 161 with the same two calls as bue, then the ServiceObjectCache at 113
    /// as in bul, and finally the blocks at 81 and 49.
    /// </summary>
    internal static unsafe void blt(Mileria.GXW3.ServiceBus.Native.ServiceServer* h)
    {
        bub((std.gc*)((IntPtr)h + 209));
        Mileria.GXW3.Standard.LibraryHandleCache* ptr = (Mileria.GXW3.Standard.LibraryHandleCache*)((IntPtr)h + 161);
        cap((std.la*)((IntPtr)ptr + 8));
        caf((std.jv*)((IntPtr)ptr + 16));
        Mileria.GXW3.Standard.ServiceObjectCache* ptr2 = (Mileria.GXW3.Standard.ServiceObjectCache*)((IntPtr)h + 113);
        cap((std.la*)((IntPtr)ptr2 + 8));
        cal((std.jw*)((IntPtr)ptr2 + 16));
        buu((std.gb*)((IntPtr)h + 81));
        buz((std.ga*)((IntPtr)h + 49));
    }

    internal static unsafe void bma(Mileria.GXW3.ServiceBus.Native.aa.__l2.LibraryReleaseHook* h)
    {
        // The int at offset 24 is a GCHandle slot. bvc turns it back into the managed broker,
        // which receives the hook itself as the DetachNativeService argument. The slot must not
        // have been freed by bvd yet.
        bvc((ServiceBrokerHandle*)(*(int*)((IntPtr)h + 24))).DetachNativeService((std.dg*)h);
    }

    /// <summary>
    /// Forwards the size to the ServiceObjectCache member at offset 113. bmd reads offset 117, which is the +4
    /// field of that same member, as bun does.
    /// </summary>
    internal static unsafe void bmc(Mileria.GXW3.ServiceBus.Native.ServiceServer* h, uint size)
    {
        bum((Mileria.GXW3.Standard.ServiceObjectCache*)((IntPtr)h + 113), size);
    }

    internal static unsafe uint bmd(Mileria.GXW3.ServiceBus.Native.ServiceServer* h)
    {
        return (uint)(*(int*)((IntPtr)h + 117));
    }

    /// <summary>
    /// Zeroing both words gives the empty state, which btp reports as false and btr skips.
    /// </summary>
    internal static unsafe std.dh* bmi(std.dh* h)
    {
        *(int*)h = 0;
        *(int*)((IntPtr)h + 4) = 0;
        return h;
    }

    internal static unsafe std.fu* bmj(std.fu* h)
    {
        *(int*)h = 0;
        *(int*)((IntPtr)h + 4) = 0;
        return h;
    }

    /// <summary>
    /// Only a non-zero first word reaches bzl, which receives both the holder and that value. With
    /// zero stored, the call does nothing.
    /// </summary>
    internal static unsafe void bmo(std.fp* h)
    {
        int pointer = *(int*)h;
        if (pointer != 0)
        {
            bzl((std.kt*)h, (uint)pointer);
        }
    }

    internal static unsafe void bmr(std.fz* h)
    {
        bzg((std.ht*)h);
    }

    /// <summary>
    /// Counts above int.MaxValue throw ArgumentOutOfRangeException before any character is read,
    /// because the string constructor takes an int length. A count of 0 yields an empty string.
    /// </summary>
    internal static unsafe string bmx(char* _src, uint _count)
    {
        if (_count > 2147483647U)
        {
            throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
        }
        return new string(_src, 0, (int)_count);
    }

    /// <summary>
    /// Same shape as bku, for the block at offset 80, passed to bsz and then to eow.
    /// </summary>
    internal static unsafe void bnb(std.gd* h)
    {
        std.gd* ptr = (std.gd*)((IntPtr)h + 80);
        bsz(ptr);
        eow((std.iy*)ptr);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bpy(std.ge* A_0, std.dg* A_1)
    {
        // Accepts every pair unconditionally; neither argument is read. bpz behaves the same.
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bpz(std.ge* A_0, std.dg* A_1)
    {
        return true;
    }

    /// <summary>
    /// The length sits at +16 and the capacity at +20. A capacity below 8 means the characters are
    /// stored inline at the start of the structure; otherwise the first word points to them.
    /// Example: capacity 7 reads inline, while capacity 15 follows the pointer.
    /// </summary>
    internal static unsafe string bqe(std.dg* _from_obj)
    {
        uint length = (uint)(*(int*)((IntPtr)_from_obj + 16));
        char* value = (char*)_from_obj;
        int usesHeap;
        if (8U > (uint)(*(int*)((IntPtr)_from_obj + 20)))
        {
            usesHeap = 0;
        }
        else
        {
            usesHeap = 1;
        }
        if (usesHeap != 0)
        {
            value = (char*)(*(int*)_from_obj);
        }
        if (length > 2147483647U)
        {
            throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
        }
        return new string(value, 0, (int)length);
    }

    internal static unsafe std.dz* bqg(std.dz* h)
    {
        bsg((std.hl*)h);
        return h;
    }

    /// <summary>
    /// bsf always runs. Bit 0 of A_0 additionally frees the 20-byte block, after which h must not
    /// be used, even though it is still returned.
    /// </summary>
    internal static unsafe void* bqh(std.dz* h, uint A_0)
    {
        bsf((std.hl*)h);
        if ((A_0 & 1U) != 0U)
        {
            delete((void*)h, 20u);
        }
        return (void*)h;
    }

    /// <summary>
    /// Runs bls unconditionally, and frees the 241-byte server block only when bit 0 of A_0 is set.
    /// The pointer is returned either way.
    /// </summary>
    internal static unsafe void* bqj(Mileria.GXW3.ServiceBus.Native.ServiceServer* h, uint A_0)
    {
        bls(h);
        if ((A_0 & 1U) != 0U)
        {
            delete((void*)h, 241u);
        }
        return (void*)h;
    }

    internal static unsafe void bqk(Mileria.GXW3.Standard.gi* h)
    {
    }

    /// <summary>
    /// Zeroed pair: bts then reports false and btv skips the release.
    /// </summary>
    internal static unsafe std.eb* bqr(std.eb* h)
    {
        *(int*)h = 0;
        *(int*)((IntPtr)h + 4) = 0;
        return h;
    }

    internal static unsafe std.go* bqs(std.go* h)
    {
        *(int*)h = 0;
        *(int*)((IntPtr)h + 4) = 0;
        return h;
    }

    internal static unsafe void bqt(std.gp* h)
    {
        cog((std.jo*)h, (std.kl*)h);
    }

    internal static unsafe void bqx(std.dz* h)
    {
        bsf((std.hl*)h);
    }

    internal static unsafe std.gx* brf(std.gx* h)
    {
        cea((std.kk*)h);
        return h;
    }

    internal static unsafe std.gy* brg(std.gx* h)
    {
        // Follows the stored address and returns the location 16 bytes past it; bxp does the same.
        return (std.gy*)(*(int*)h + 16);
    }

    /// <summary>
    /// Positions are compared only by their first word, the stored address. bxq is the matching
    /// equality test.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool brh(std.gz* h, std.gz* _Right)
    {
        return *(int*)h != *(int*)_Right;
    }

    /// <summary>
    /// Both words are cleared before cso runs, so cso sees an empty object. Its result then becomes
    /// the first word.
    /// </summary>
    internal static unsafe std.gp* bri(std.gp* h)
    {
        *(int*)h = 0;
        *(int*)((IntPtr)h + 4) = 0;
        *(int*)h = cso((std.kl*)h);
        return h;
    }

    internal static unsafe std.gx* brj(std.ha* h, std.gx* n)
    {
        *(int*)n = *(int*)h;
        return n;
    }

    internal static unsafe void brl(std.ha* h)
    {
        cog((std.jo*)h, (std.kl*)h);
    }

    /// <summary>
    /// Steps 8 bytes past the stored address. brp, btg, btm, btx, bxb, bxd, bxw and bxz use the
    /// same offset for their types.
    /// </summary>
    internal static unsafe std.hc* brn(std.hb* h)
    {
        return (std.hc*)(*(int*)h + 8);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bro(std.hd* h, std.hd* _Right)
    {
        return *(int*)h != *(int*)_Right;
    }

    internal static unsafe std.hf* brp(std.he* h)
    {
        return (std.hf*)(*(int*)h + 8);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool brq(std.hg* h, std.hg* _Right)
    {
        return *(int*)h != *(int*)_Right;
    }

    /// <summary>
    /// Advances the stored address by one 56-byte element, the stride that bsp uses when appending.
    /// byc does the same.
    /// </summary>
    internal static unsafe std.hh* brr(std.hh* h)
    {
        *(int*)h = *(int*)h + 56;
        return h;
    }

    internal static unsafe std.gg* brs(std.hh* h)
    {
        return (std.gg*)(*(int*)h);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool brt(std.hi* h, std.hi* _Right)
    {
        return *(int*)h != *(int*)_Right;
    }

    internal static unsafe Mileria.GXW3.Standard.gi* bru(Mileria.GXW3.Standard.gi* h)
    {
        return h;
    }

    internal static unsafe void brw(std.hj* h)
    {
        byj(h);
    }

    internal static unsafe uint brx(std.gv* h)
    {
        return (uint)(*(int*)((IntPtr)h + 8));
    }

    /// <summary>
    /// Copies the word at +4 into n and returns n, so callers can chain the result.
    /// </summary>
    internal static unsafe std.hb* bry(std.gv* h, std.hb* n)
    {
        *(int*)n = *(int*)((IntPtr)h + 4);
        return n;
    }

    internal static unsafe void bsa(std.hk* h)
    {
        byl(h);
    }

    internal static unsafe void bsb(std.dz* h)
    {
        byt((std.hl*)h);
    }

    internal static unsafe void bsc(std.dz* h, std.gj* _Val)
    {
        cqu((std.hl*)h, _Val);
    }

    internal static unsafe uint bse(std.dz* h)
    {
        return (uint)(*(int*)((IntPtr)h + 16));
    }

    /// <summary>
    /// bys runs first. The first word is then zeroed before its 8-byte block is freed, so the
    /// object never keeps the released address.
    /// </summary>
    internal static unsafe void bsf(std.hl* h)
    {
        bys(h);
        void* proxy = (void*)(*(int*)h);
        *(int*)h = 0;
        delete(proxy, 8u);
    }

    internal static unsafe void bsi(std.hm* h)
    {
        byx(h);
    }

    internal static unsafe std.he* bsj(std.gh* h, std.he* n)
    {
        *(int*)n = *(int*)((IntPtr)h + 4);
        return n;
    }

    internal static unsafe void bsk(std.hn* h)
    {
        byy(h);
    }

    /// <summary>
    /// Yields the next-free slot at +4, which is the end of the used elements. bsm yields the start
    /// at +0.
    /// </summary>
    internal static unsafe std.hh* bsl(std.ge* h, std.hh* n)
    {
        *(int*)n = *(int*)((IntPtr)h + 4);
        return n;
    }

    internal static unsafe std.hh* bsm(std.ge* h, std.hh* n)
    {
        *(int*)n = *(int*)h;
        return n;
    }

    internal static unsafe void bsn(std.ge* h, std.gg* _Val)
    {
        bso(h, _Val);
    }

    /// <summary>
    /// The fast path applies when the next-free word at +4 differs from the capacity end at +8, and
    /// bsp then constructs in place. When they are equal there is no spare slot, so the position
    /// and n go to cou instead.
    /// </summary>
    internal static unsafe std.gg* bso(std.ge* h, std.gg* n)
    {
        uint last = (uint)(*(int*)((IntPtr)h + 4));
        if ((int)last != *(int*)((IntPtr)h + 8))
        {
            return bsp(h, n);
        }
        int position = (int)last;
        return cou(h, position, n);
    }

    /// <summary>
    /// eud builds the element at the next-free slot from n before +4 advances by 56. If
    /// construction throws, the count is left unchanged. The address of the new element is
    /// returned.
    /// </summary>
    internal static unsafe std.gg* bsp(std.ge* h, std.gg* n)
    {
        eud(*(int*)((IntPtr)h + 4), n);
        int last = *(int*)((IntPtr)h + 4);
        *(int*)((IntPtr)h + 4) = last + 56;
        return (std.gg*)last;
    }

    internal static unsafe void bsq(std.ge* h)
    {
        bzc(h);
    }

    /// <summary>
    /// All three words zero: no elements and no storage, so bso's first append takes the cou path.
    /// </summary>
    internal static unsafe std.ge* bsr(std.ge* h)
    {
        *(int*)h = 0;
        *(int*)((IntPtr)h + 4) = 0;
        *(int*)((IntPtr)h + 8) = 0;
        return h;
    }

    /// <summary>
    /// Tries to step the get position back one byte and store _Meta there. It returns _Meta, 0 when
    /// _Meta is -1, or -1 when nothing is done.
    /// </summary>
    internal static unsafe int bsv(std.ho* h, int _Meta)
    {
        sbyte* next = epx((std.jg*)h);
        if (next != null && next > epy((std.jg*)h))
        {
            // Put-back is allowed when _Meta is -1, when it equals the byte just behind the
            // position after both are read as sbyte, or when bit 2 of the flag word at +60 is
            // clear. Example: previous byte 'x' with _Meta 'x' steps back and returns 120.
            if (-1 == _Meta || (sbyte)_Meta == *(sbyte*)((IntPtr)next - 1) || (*(int*)((IntPtr)h + 60) & 2) == 0)
            {
                epu((std.jg*)h, -1);
                if (-1 != _Meta)
                {
                    *epx((std.jg*)h) = (sbyte)_Meta;
                }
                int result;
                // Mapping -1 to 0 means a successful call never returns -1, the value used for
                // failure.
                if (_Meta == -1)
                {
                    result = 0;
                }
                else
                {
                    result = _Meta;
                }
                return result;
            }
        }
        // Reached when the position is null, already at the start, or none of the put-back
        // conditions holds.
        return -1;
    }

    /// <summary>
    /// Hands over the stored pointer and clears the slot, so the holder no longer refers to it. btc
    /// reads the slot without clearing it.
    /// </summary>
    internal static unsafe sbyte* btb(msclr.interop.details.hq* h)
    {
        int pointer = *(int*)h;
        *(int*)h = 0;
        return (sbyte*)pointer;
    }

    internal static unsafe sbyte* btc(msclr.interop.details.hq* h)
    {
        return (sbyte*)(*(int*)h);
    }

    internal static unsafe void btd(msclr.interop.details.hq* h)
    {
        eqv(*(int*)h);
    }

    /// <summary>
    /// Stores the value that equ returns for _size as the held pointer.
    /// </summary>
    internal static unsafe msclr.interop.details.hq* bte(msclr.interop.details.hq* h, uint _size)
    {
        *(int*)h = equ(_size);
        return h;
    }

    internal static unsafe void btf(std.ht* h)
    {
        bzg(h);
    }

    internal static unsafe std.hu* btg(std.dv* h)
    {
        return (std.hu*)(*(int*)h + 8);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bth(std.hv* h, std.hv* _Right)
    {
        return *(int*)h != *(int*)_Right;
    }

    /// <summary>
    /// Same take-and-clear pattern as btb; btl mirrors bmo's zero check.
    /// </summary>
    internal static unsafe Mileria.GXW3.Standard.hw* btj(std.hx* h)
    {
        int pointer = *(int*)h;
        *(int*)h = 0;
        return (Mileria.GXW3.Standard.hw*)pointer;
    }

    internal static unsafe Mileria.GXW3.Standard.hw* btk(std.hx* h)
    {
        return (Mileria.GXW3.Standard.hw*)(*(int*)h);
    }

    internal static unsafe void btl(std.hx* h)
    {
        int pointer = *(int*)h;
        if (pointer != 0)
        {
            bzl((std.kt*)h, (uint)pointer);
        }
    }

    internal static unsafe std.hy* btm(std.du* h)
    {
        return (std.hy*)(*(int*)h + 8);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool btn(std.hz* h, std.hz* _Right)
    {
        return *(int*)h != *(int*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bto(std.hz* h, std.hz* _Right)
    {
        return *(int*)h == *(int*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool btp(std.dh* h)
    {
        int isSet;
        if (*(int*)h != 0)
        {
            isSet = 1;
        }
        else
        {
            isSet = 0;
        }
        return isSet != 0;
    }

    internal static unsafe void btr(std.dh* h)
    {
        // A zero word at +4 means there is nothing to release, so bjm runs only when one is
        // present. btv, bwj and bwn use the same check.
        uint control = (uint)(*(int*)((IntPtr)h + 4));
        if (control != 0U)
        {
            bjm(control);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bts(std.eb* h)
    {
        int isSet;
        if (*(int*)h != 0)
        {
            isSet = 1;
        }
        else
        {
            isSet = 0;
        }
        return isSet != 0;
    }

    /// <summary>
    /// Swaps both words of the two pairs, the IService pointer at +0 and the block at +4. No count
    /// is adjusted, so the two holders simply trade what they hold.
    /// </summary>
    internal static unsafe void btt(std.eb* h, std.eb* _Other)
    {
        Mileria.GXW3.ServiceBus.Native.IService* service = (Mileria.GXW3.ServiceBus.Native.IService*)(*(int*)h);
        *(int*)h = *(int*)_Other;
        *(int*)_Other = (int)service;
        std._Ref_count_base* refCount = (std._Ref_count_base*)(*(int*)((IntPtr)h + 4));
        *(int*)((IntPtr)h + 4) = *(int*)((IntPtr)_Other + 4);
        *(int*)((IntPtr)_Other + 4) = (int)refCount;
    }

    internal static unsafe void btv(std.eb* h)
    {
        uint control = (uint)(*(int*)((IntPtr)h + 4));
        if (control != 0U)
        {
            bjm(control);
        }
    }

    internal static unsafe Mileria.GXW3.ServiceBus.Native.IService* btw(std.go* h)
    {
        return (Mileria.GXW3.ServiceBus.Native.IService*)(*(int*)h);
    }

    internal static unsafe std.ib* btx(std.ia* h)
    {
        return (std.ib*)(*(int*)h + 8);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bty(std.ic* h, std.ic* _Right)
    {
        return *(int*)h != *(int*)_Right;
    }

    internal static unsafe void bua(std.ie* h)
    {
        bzu(h);
    }

    internal static unsafe std.ia* buc(std.gc* h, std.ia* n)
    {
        *(int*)n = *(int*)((IntPtr)h + 4);
        return n;
    }

    internal static unsafe void bud(std.ig* h)
    {
        bzz(h);
    }

    internal static unsafe void bue(Mileria.GXW3.Standard.LibraryHandleCache* h)
    {
        cap((std.la*)((IntPtr)h + 8));
        caf((std.jv*)((IntPtr)h + 16));
    }

    internal static unsafe void bul(Mileria.GXW3.Standard.ServiceObjectCache* h)
    {
        cap((std.la*)((IntPtr)h + 8));
        cal((std.jw*)((IntPtr)h + 16));
    }

    internal static unsafe uint bun(Mileria.GXW3.Standard.ServiceObjectCache* h)
    {
        return (uint)(*(int*)((IntPtr)h + 4));
    }

    internal static unsafe void but(std.ij* h)
    {
        caz(h);
    }

    internal static unsafe std.dv* buv(std.gb* h, std.dv* n)
    {
        *(int*)n = *(int*)((IntPtr)h + 4);
        return n;
    }

    internal static unsafe void buw(std.ik* h)
    {
        cbe(h);
    }

    internal static unsafe void buy(std.il* h)
    {
        cbi(h);
    }

    internal static unsafe std.du* bva(std.ga* h, std.du* n)
    {
        *(int*)n = *(int*)((IntPtr)h + 4);
        return n;
    }

    internal static unsafe void bvb(std.im* h)
    {
        cbn(h);
    }

    /// <summary>
    /// Rebuilds the GCHandle from the int slot and returns its target cast to IServiceBroker. The
    /// slot must hold a handle from bve that bvd has not freed.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Mileria.GXW3.ServiceBus.IServiceBroker bvc(ServiceBrokerHandle* h)
    {
        IntPtr intPtr = new IntPtr(*(int*)h);
        GCHandle gchandle = (GCHandle)intPtr;
        return (Mileria.GXW3.ServiceBus.IServiceBroker)gchandle.Target;
    }

    /// <summary>
    /// Frees the handle and zeroes the slot, after which the broker can be collected if nothing
    /// else refers to it. Each handle from bve should be freed once.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void bvd(ServiceBrokerHandle* h)
    {
        IntPtr intPtr = new IntPtr(*(int*)h);
        GCHandle gchandle = (GCHandle)intPtr;
        gchandle.Free();
        *(int*)h = 0;
    }

    /// <summary>
    /// GCHandle.Alloc without a type creates a Normal handle, which keeps t alive and reachable
    /// from native memory until bvd frees it.
    /// </summary>
    internal static unsafe ServiceBrokerHandle* bve(ServiceBrokerHandle* h, Mileria.GXW3.ServiceBus.IServiceBroker t)
    {
        IntPtr value = (IntPtr)GCHandle.Alloc(t);
        *(int*)h = (int)value.ToPointer();
        return h;
    }

    internal static unsafe msclr._detail.ed* bvj(msclr.gr* h, msclr._detail.ed* n)
    {
        *(int*)n = (int)h;
        return n;
    }

    /// <summary>
    /// Same allocation as bve, but for any object, stored in the first word of h.
    /// </summary>
    internal static unsafe msclr.gr* bvk(msclr.gr* h, object _ptr)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(_ptr);
        *(int*)h = (int)intPtr.ToPointer();
        return h;
    }

    /// <summary>
    /// Wide form of bsv: 65535 takes the role of -1, and the character behind the position is read
    /// 2 bytes back. The same flag bit at +60 applies.
    /// </summary>
    internal static unsafe ushort bvo(std.ip* h, ushort _Meta)
    {
        char* next = epo((std.jf*)h);
        if (next != null && next > epp((std.jf*)h))
        {
            if (65535 == _Meta || (int)_Meta == (int)(*(ushort*)((IntPtr)next - 2)) || (*(int*)((IntPtr)h + 60) & 2) == 0)
            {
                epl((std.jf*)h, -1);
                if (65535 != _Meta)
                {
                    *(ushort*)epo((std.jf*)h) = _Meta;
                }
                ushort result;
                if (_Meta == 65535)
                {
                    result = 0;
                }
                else
                {
                    result = _Meta;
                }
                return result;
            }
        }
        return 65535;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bvu(Mileria.GXW3.AppEnvironment.Native.Version* x, Mileria.GXW3.AppEnvironment.Native.Version* y)
    {
        // The negation covers the whole chain, making this the exact inverse of bkn: true when any
        // field differs.
        return !(*(int*)((IntPtr)x + 5) == *(int*)((IntPtr)y + 5) && *(int*)((IntPtr)x + 9) == *(int*)((IntPtr)y + 9) && *(int*)((IntPtr)x + 13) == *(int*)((IntPtr)y + 13) && *(int*)((IntPtr)x + 17) == *(int*)((IntPtr)y + 17));
    }

    /// <summary>
    /// Measures _Ptr up to its zero terminator and picks the string's active buffer by the
    /// capacity-below-8 rule. It then passes both buffers and their lengths to cpw. Example: "ab"
    /// gives a count of 2.
    /// </summary>
    internal static unsafe int bvv(std.dg* h, char* _Ptr)
    {
        char* end = _Ptr;
        // An empty _Ptr skips the loop, leaving a count of 0.
        if (0 != (int)(*(short*)_Ptr))
        {
            do
            {
                end++;
            }
            while (0 != (int)(*(short*)end));
        }
        uint count = (uint)(end - _Ptr);
        uint size = (uint)(*(int*)((IntPtr)h + 16));
        char* text = (char*)h;
        int usesHeap;
        if (8U > (uint)(*(int*)((IntPtr)h + 20)))
        {
            usesHeap = 0;
        }
        else
        {
            usesHeap = 1;
        }
        if (usesHeap != 0)
        {
            text = (char*)(*(int*)h);
        }
        return cpw(text, size, _Ptr, count);
    }

    /// <summary>
    /// Same preparation as bvv, with _Off passed through to cpx.
    /// </summary>
    internal static unsafe uint bvx(std.dg* h, char* _Ptr, uint _Off)
    {
        char* end = _Ptr;
        if (0 != (int)(*(short*)_Ptr))
        {
            do
            {
                end++;
            }
            while (0 != (int)(*(short*)end));
        }
        uint count = (uint)(end - _Ptr);
        uint size = (uint)(*(int*)((IntPtr)h + 16));
        char* text = (char*)h;
        int usesHeap;
        if (8U > (uint)(*(int*)((IntPtr)h + 20)))
        {
            usesHeap = 0;
        }
        else
        {
            usesHeap = 1;
        }
        if (usesHeap != 0)
        {
            text = (char*)(*(int*)h);
        }
        return cpx(text, size, _Off, _Ptr, count);
    }

    internal static unsafe uint bvy(std.dg* h)
    {
        return (uint)(*(int*)((IntPtr)h + 16));
    }

    /// <summary>
    /// When _Off is at or past the length at +16, ecb is called before the address is formed. The
    /// result is the address of character _Off in the active buffer.
    /// </summary>
    internal static unsafe char* bvz(std.dg* h, uint _Off)
    {
        if ((uint)(*(int*)((IntPtr)h + 16)) <= _Off)
        {
            ecb();
        }
        char* ptr = (char*)h;
        int usesHeap;
        if (8U > (uint)(*(int*)((IntPtr)h + 20)))
        {
            usesHeap = 0;
        }
        else
        {
            usesHeap = 1;
        }
        if (usesHeap != 0)
        {
            ptr = (char*)(*(int*)h);
        }
        return ptr + _Off;
    }

    /// <summary>
    /// efb runs on h before ecr copies from _Right. Without the identity check, assigning an object
    /// to itself would run efb on the source before it is read. bwd guards edr and een the same
    /// way.
    /// </summary>
    internal static unsafe std.dg* bwa(std.dg* h, std.dg* _Right)
    {
        if (h != _Right)
        {
            efb(h);
            ecr(h, _Right);
        }
        return h;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bwc(std.ff* h)
    {
        // Empty exactly when the word at +16 is zero.
        return *(int*)((IntPtr)h + 16) == 0;
    }

    internal static unsafe std.ff* bwd(std.ff* h, std.ff* _Right)
    {
        if (h != _Right)
        {
            edr(h);
            een(h, _Right);
        }
        return h;
    }

    /// <summary>
    /// Stores only the node address; the second argument is not read, as also in bwg, bwu and bxs.
    /// </summary>
    internal static unsafe std.gx* bwf(std.gx* h, std.jn* A_0, std.jo* A_1)
    {
        *(int*)h = (int)A_0;
        return h;
    }

    internal static unsafe std.hh* bwg(std.hh* h, std.gg* A_0, std._Container_base0* A_1)
    {
        *(int*)h = (int)A_0;
        return h;
    }

    internal static unsafe void bwj(std.jp* h)
    {
        uint control = (uint)(*(int*)((IntPtr)h + 4));
        if (control != 0U)
        {
            bjm(control);
        }
    }

    internal static unsafe void bwn(std.js* h)
    {
        uint control = (uint)(*(int*)((IntPtr)h + 4));
        if (control != 0U)
        {
            bjm(control);
        }
    }

    internal static unsafe std.gz* bwu(std.gz* h, std.jn* A_0, std.jo* A_1)
    {
        *(int*)h = (int)A_0;
        return h;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bwx(std.iv.sentry* h)
    {
        // True when the byte at +4 is non-zero.
        return *(byte*)((IntPtr)h + 4) != 0;
    }

    /// <summary>
    /// Returns the argument unchanged, as do bxf through bxn.
    /// </summary>
    internal static unsafe char* bxa(char* _Val)
    {
        return _Val;
    }

    internal static unsafe std.jz* bxb(std.jy* h)
    {
        return (std.jz*)(*(int*)h + 8);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bxc(std.ka* h, std.ka* _Right)
    {
        return *(int*)h != *(int*)_Right;
    }

    internal static unsafe std.kb* bxd(std.ef* h)
    {
        return (std.kb*)(*(int*)h + 8);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bxe(std.kc* h, std.kc* _Right)
    {
        return *(int*)h != *(int*)_Right;
    }

    internal static unsafe std.ib* bxf(std.ib* _Val)
    {
        return _Val;
    }

    internal static unsafe std.hy* bxg(std.hy* _Val)
    {
        return _Val;
    }

    internal static unsafe std.hu* bxh(std.hu* _Val)
    {
        return _Val;
    }

    internal static unsafe sbyte* bxi(sbyte* _Val)
    {
        return _Val;
    }

    internal static unsafe long bxj(std.hp* h)
    {
        // Sum of the two 64-bit values at +8 and +0.
        return *(long*)((IntPtr)h + 8) + *(long*)h;
    }

    internal static unsafe std.hf* bxl(std.hf* _Val)
    {
        return _Val;
    }

    internal static unsafe std.hc* bxm(std.hc* _Val)
    {
        return _Val;
    }

    internal static unsafe std.gy* bxn(std.gy* _Val)
    {
        return _Val;
    }

    internal static unsafe msclr._detail.ed* bxo(msclr._detail.ed* h, msclr.gr* @ref)
    {
        *(int*)h = (int)@ref;
        return h;
    }

    internal static unsafe std.gy* bxp(std.gx* h)
    {
        return (std.gy*)(*(int*)h + 16);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bxq(std.gz* h, std.gz* _Right)
    {
        return *(int*)h == *(int*)_Right;
    }

    internal static unsafe std.gz* bxr(std.gz* h)
    {
        cea((std.kk*)h);
        return h;
    }

    internal static unsafe std.kk* bxs(std.kk* h, std.jn* _Pnode, std.jo* _Plist)
    {
        *(int*)h = (int)_Pnode;
        return h;
    }

    internal static unsafe std.jo* bxt(std.ha* h)
    {
        return (std.jo*)h;
    }

    internal static unsafe std.kl* bxu(std.ha* h)
    {
        return (std.kl*)h;
    }

    /// <summary>
    /// Same initialization as bri; _Parg is not read.
    /// </summary>
    internal static unsafe std.ha* bxv(std.ha* h, std.km* _Parg)
    {
        *(int*)h = 0;
        *(int*)((IntPtr)h + 4) = 0;
        *(int*)h = cso((std.kl*)h);
        return h;
    }

    internal static unsafe std.hc* bxw(std.hb* h)
    {
        return (std.hc*)(*(int*)h + 8);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bxx(std.hd* h, std.hd* _Right)
    {
        return *(int*)h == *(int*)_Right;
    }

    internal static unsafe std.hf* bxz(std.he* h)
    {
        return (std.hf*)(*(int*)h + 8);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bya(std.hg* h, std.hg* _Right)
    {
        return *(int*)h == *(int*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool byb(std.hi* h, std.hi* _Right)
    {
        return *(int*)h == *(int*)_Right;
    }

    /// <summary>
    /// Advances the stored address by one 56-byte element, matching brr.
    /// </summary>
    internal static unsafe std.hi* byc(std.hi* h)
    {
        *(int*)h = *(int*)h + 56;
        return h;
    }
}

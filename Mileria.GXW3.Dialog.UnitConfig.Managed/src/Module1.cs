/*
 * Helpers that work on raw native memory at fixed byte offsets: they set up, read, copy, move and
 * release string, vector-like, iterator and two-pointer records, allocate buffers, guard critical
 * sections and hash byte ranges. A std.WideString keeps a 16-byte area at offset 0, its length at
 * 16 and its capacity at 20. When the capacity is 8 or more, that area holds a pointer to heap
 * characters; otherwise it holds the characters themselves, and bem, bib, bjo, bjv and diz all
 * choose by that test. std.hn records use the same rule with a threshold of 16. Requests of 4096
 * bytes or more go through bot, which over-allocates and aligns, while smaller non-zero requests
 * go straight to @new.
 */
using System;

internal partial class Module1
{
    internal static int bcw()
    {
        return int.MaxValue;
    }

    internal static unsafe void bdh(std.exception_ptr* h)
    {
        __ExceptionPtrDestroy(h);
    }

    internal static unsafe std.exception_ptr* bdi(std.exception_ptr* h, std.exception_ptr* _Rhs)
    {
        // Copies _Rhs into h through the runtime helper, then returns h so calls can be chained.
        __ExceptionPtrCopy(h, _Rhs);
        return h;
    }

    internal static unsafe void* bdk(uint _Bytes)
    {
        return @new(_Bytes);
    }

    internal static uint bdm(uint _Len)
    {
        return _Len;
    }

    internal static unsafe void bdn(std._Container_base0* h)
    {
    }

    internal static unsafe void bdo(std._Container_base0* h, std._Container_base0* A_0)
    {
    }

    internal static unsafe void bdp(std._Container_base0* h, std._Fake_allocator* A_0)
    {
    }

    internal static unsafe void bdq(std._Iterator_base0* h, void* A_0)
    {
    }

    /// <summary>
    /// Stores the first int of _Parent in h, or zero when there is no parent, so a null parent
    /// leaves h cleared rather than unset.
    /// </summary>
    internal static unsafe void bdt(std._Iterator_base12* h, std._Container_base12* _Parent)
    {
        if (_Parent != null)
        {
            *(int*)h = *(int*)_Parent;
        }
        else
        {
            *(int*)h = 0;
        }
    }

    internal static unsafe std._Fake_proxy_ptr_impl* bdu(std._Fake_proxy_ptr_impl* h, std._Fake_allocator* A_0, std._Container_base0* A_1)
    {
        return h;
    }

    internal static unsafe void bdv(std._Fake_proxy_ptr_impl* h)
    {
    }

    internal static unsafe std.fe* bdw(std.fe* h, std.fe* A_0)
    {
        return h;
    }

    /// <summary>
    /// The count is unsigned, so anything above int.MaxValue would turn negative when cast for the
    /// string constructor; the check throws first.
    /// </summary>
    internal static unsafe string bel(char* _src, uint _count)
    {
        if (_count > 2147483647)
        {
            throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
        }
        return new string(_src, 0, (int)_count);
    }

    internal static unsafe string bem(std.WideString* _from_obj)
    {
        // The inline buffer at offset 0 is the default source; it is replaced by the heap pointer
        // below only when the capacity at offset 20 is 8 or more.
        char* h = (char*)_from_obj;
        uint i = *(uint*)((nint)_from_obj + 16);
        if (8u <= *(uint*)((nint)_from_obj + 20))
        {
            h = *(char**)_from_obj;
        }
        // The length is checked against int.MaxValue before the cast, the same way bel checks its
        // count.
        if (i > 2147483647)
        {
            throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
        }
        return new string(h, 0, (int)i);
    }

    internal static unsafe uint bfe(uint* p, int i)
    {
        return p[i];
    }

    /// <summary>
    /// Mixes all 32 bits so that each input bit affects each output bit: xor-shift by 16, multiply,
    /// xor-shift by 13, multiply, xor-shift by 16. bfg ends with the same three steps.
    /// </summary>
    internal static uint bff(uint h)
    {
        h = (h >> 16) ^ h;
        h *= 2246822507u;
        h = (h >> 13) ^ h;
        h *= 3266489909u;
        return (h >> 16) ^ h;
    }

    internal static unsafe void bfg(void* key, int len, uint seed, void* @out)
    {
        uint num;
        int i;
        // For len 7 this gives one 4-byte block, and the tail below is 3 bytes starting at key +
        // 4.
        int i2 = len / 4;
        uint num2 = seed;
        // ptr points just past the last whole block. Indexing it with the negative i, which counts
        // up to zero, visits the blocks from first to last.
        void* ptr = (void*)(i2 * 4 + (nint)key);
        uint* ptr2 = (uint*)ptr;
        i = -i2;
        if (i != 0)
        {
            do
            {
                // Each block is multiplied, rotated left by 15 and multiplied again before it is
                // xored into the running value. That value is then rotated left by 13, multiplied
                // by 5 and offset.
                uint num3 = ptr2[i] * 3432918353u;
                uint num4 = (num3 << 15) | (num3 >> 17);
                num4 *= 461845907u;
                num2 = num4 ^ num2;
                num2 = (num2 << 13) | (num2 >> 19);
                num2 = num2 * 5 - 430675100u;
                i++;
            }
            while (i != 0);
        }
        byte* ptr3 = (byte*)ptr;
        uint num5 = 0u;
        int tail = len & 3;
        // Leftover bytes are packed little-endian (byte 2 into bits 16 to 23, byte 1 into bits 8
        // to 15, byte 0 lowest) and get the same multiply, rotate and multiply as a block, but
        // without the rotate-by-13 step.
        if (tail != 0)
        {
            if (tail == 3)
            {
                num5 = (uint)ptr3[2] << 16;
            }
            if (tail >= 2)
            {
                num5 ^= (uint)ptr3[1] << 8;
            }
            uint num6 = (ptr3[0] ^ num5) * 3432918353u;
            num2 ^= ((num6 << 15) | (num6 >> 17)) * 461845907u;
        }
        // Mixing in len keeps inputs that differ only in trailing zero bytes from hashing the
        // same.
        num = num2 ^ (uint)len;
        num = ((num >> 16) ^ num) * 2246822507u;
        num = ((num >> 13) ^ num) * 3266489909u;
        num = (num >> 16) ^ num;
        *(uint*)@out = num;
    }

    internal static void bfl()
    {
        anv = bma();
    }

    internal static void bfm()
    {
        ant = bmb();
    }

    internal static void bfn()
    {
        anr = bmc();
    }

    internal static unsafe Mileria.GXW3.Standard.Noncopyable_.Noncopyable* bfq(Mileria.GXW3.Standard.Noncopyable_.Noncopyable* h)
    {
        return h;
    }

    internal static unsafe void bfr(Mileria.GXW3.Standard.Noncopyable_.Noncopyable* h)
    {
    }

    /// <summary>
    /// Sets up the critical section with a spin count of 4000. This must run before bfu or bfw use
    /// the mutex, and bft must run only after every holder has left.
    /// </summary>
    internal static unsafe Mileria.GXW3.Standard.RecursiveMutex* bfs(Mileria.GXW3.Standard.RecursiveMutex* h)
    {
        if (InitializeCriticalSectionAndSpinCount((_RTL_CRITICAL_SECTION*)h, 4000u) == 0)
        {
            GetLastError();
        }
        return h;
    }

    internal static unsafe void bft(Mileria.GXW3.Standard.RecursiveMutex* h)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)h);
    }

    /// <summary>
    /// A thread that already holds a critical section can enter it again. It must call bfv once for
    /// each entry before another thread can get in.
    /// </summary>
    internal static unsafe void bfu(Mileria.GXW3.Standard.RecursiveMutex* h)
    {
        EnterCriticalSection((_RTL_CRITICAL_SECTION*)h);
    }

    internal static unsafe void bfv(Mileria.GXW3.Standard.RecursiveMutex* h)
    {
        LeaveCriticalSection((_RTL_CRITICAL_SECTION*)h);
    }

    /// <summary>
    /// Stores the mutex in the lock's first field before entering, because bfx reads that stored
    /// pointer to know which section to leave.
    /// </summary>
    internal static unsafe Mileria.GXW3.Standard.RecursiveMutex.ScopedLock* bfw(Mileria.GXW3.Standard.RecursiveMutex.ScopedLock* h, Mileria.GXW3.Standard.RecursiveMutex* mutex)
    {
        *(Mileria.GXW3.Standard.RecursiveMutex**)h = mutex;
        EnterCriticalSection((_RTL_CRITICAL_SECTION*)mutex);
        return h;
    }

    internal static unsafe void bfx(Mileria.GXW3.Standard.RecursiveMutex.ScopedLock* h)
    {
        LeaveCriticalSection((_RTL_CRITICAL_SECTION*)(*(Mileria.GXW3.Standard.RecursiveMutex**)h));
    }

    /// <summary>
    /// Works on the sub-object that starts 80 bytes into h, calling bhg on it and then dgf on the
    /// same address.
    /// </summary>
    internal static unsafe void bgh(std.fp* h)
    {
        std.fp* h2 = (std.fp*)((nint)h + 80);
        bhg(h2);
        dgf((std.gh*)h2);
    }

    internal static unsafe std.fq* bgq(std.fq* h)
    {
        *(int*)h = 0;
        *(int*)((nint)h + 4) = 0;
        return h;
    }

    internal static unsafe std.fr* bgr(std.fr* h)
    {
        *(int*)h = 0;
        *(int*)((nint)h + 4) = 0;
        return h;
    }

    /// <summary>
    /// Moves the stored pointer forward one 12-byte element. bkv and bnj step through std.ft ranges
    /// by the same stride.
    /// </summary>
    internal static unsafe std.fs* bgs(std.fs* h)
    {
        *(int*)h = *(int*)h + 12;
        return h;
    }

    internal static unsafe std.ft* bgt(std.fs* h)
    {
        return *(std.ft**)h;
    }

    internal static unsafe bool bgu(std.fu* h, std.fu* _Right)
    {
        return *(int*)h != *(int*)_Right;
    }

    /// <summary>
    /// Writes the second field of h (offset 4) into i and returns i. bgw does the same with the
    /// first field.
    /// </summary>
    internal static unsafe std.fs* bgv(std.fv* h, std.fs* i)
    {
        *(int*)i = *(int*)((nint)h + 4);
        return i;
    }

    internal static unsafe std.fs* bgw(std.fv* h, std.fs* i)
    {
        *(int*)i = *(int*)h;
        return i;
    }

    internal static unsafe void bgx(std.fv* h)
    {
        biy(h);
    }

    internal static unsafe std.fv* bgy(std.fv* h)
    {
        *(int*)h = 0;
        *(int*)((nint)h + 4) = 0;
        *(int*)((nint)h + 8) = 0;
        return h;
    }

    /// <summary>
    /// The record holds an object pointer at offset 0 and a count pointer at offset 4; only a
    /// non-null count pointer is passed to beh, so an empty record releases nothing.
    /// </summary>
    internal static unsafe void bgz(std.fq* h)
    {
        std._Ref_count_base* ptr = *(std._Ref_count_base**)((nint)h + 4);
        if (ptr != null)
        {
            beh(ptr);
        }
    }

    /// <summary>
    /// Each std.WideString element is 24 bytes: a 16-byte buffer, then the length and the capacity.
    /// </summary>
    internal static unsafe std.dq* bha(std.dq* h)
    {
        *(int*)h = *(int*)h + 24;
        return h;
    }

    internal static unsafe std.WideString* bhb(std.dq* h)
    {
        return *(std.WideString**)h;
    }

    internal static unsafe bool bhi(std.dp* h, std.dp* _Right)
    {
        return *(int*)h != *(int*)_Right;
    }

    /// <summary>
    /// Moves forward by one 24-byte std.WideString, the same stride as bha.
    /// </summary>
    internal static unsafe std.dp* bhj(std.dp* h)
    {
        *(int*)h = *(int*)h + 24;
        return h;
    }

    internal static unsafe std.dq* bhk(std.ft* h, std.dq* i)
    {
        *(int*)i = *(int*)((nint)h + 4);
        return i;
    }

    internal static unsafe std.dq* bhl(std.ft* h, std.dq* i)
    {
        *(int*)i = *(int*)h;
        return i;
    }

    internal static unsafe void bhm(std.ft* h)
    {
        bjg(h);
    }

    internal static unsafe std.ft* bhn(std.ft* h)
    {
        *(int*)h = 0;
        *(int*)((nint)h + 4) = 0;
        *(int*)((nint)h + 8) = 0;
        return h;
    }

    /// <summary>
    /// Puts _Meta back into the buffer. This works only when the pointer from dgt is non-null and
    /// above the one from dgu, and when _Meta is 65535, matches the character just before, or bit 2
    /// of the flags at offset 60 is clear.
    /// </summary>
    internal static unsafe ushort bhr(std.fx* h, ushort _Meta)
    {
        ushort* ptr = (ushort*)dgt((std.gp*)h);
        if (((ptr != null) && ((uint)ptr > (uint)dgu((std.gp*)h))) && (((65535 == _Meta) || (_Meta == ptr[-1])) || ((*(int*)((nint)h + 60) & 2) == 0)))
        {
            // Steps back one character first, so the write below lands on the slot just before the
            // old position.
            dgq((std.gp*)h, -1);
            if (65535 != _Meta)
            {
                ushort* ptr2 = (ushort*)dgt((std.gp*)h);
                *ptr2 = _Meta;
            }
            // 65535 is reserved as the failure result, so a successful put-back of 65535 returns 0
            // and the caller can tell the two apart.
            ushort num = ((_Meta == 65535) ? ((ushort)0) : _Meta);
            return num;
        }
        return 65535;
    }

    /// <summary>
    /// Hands the stored pointer to the caller and clears the field, so a later bhx on this holder
    /// passes zero to dhe instead of the pointer just handed out.
    /// </summary>
    internal static unsafe sbyte* bhv(msclr.interop.details.gx* h)
    {
        sbyte* result = (sbyte*)(*(uint*)h);
        *(uint*)h = 0u;
        return result;
    }

    internal static unsafe sbyte* bhw(msclr.interop.details.gx* h)
    {
        return (sbyte*)(*(uint*)h);
    }

    internal static unsafe void bhx(msclr.interop.details.gx* h)
    {
        dhe(*(uint*)h);
    }

    internal static unsafe msclr.interop.details.gx* bhy(msclr.interop.details.gx* h, uint _size)
    {
        *(uint*)h = dhd(_size);
        return h;
    }

    /// <summary>
    /// bhz and bia both read the character count at offset 16, which does not include the
    /// terminator.
    /// </summary>
    internal static unsafe uint bhz(std.WideString* h)
    {
        return *(uint*)((nint)h + 16);
    }

    internal static unsafe uint bia(std.WideString* h)
    {
        uint mysize = *(uint*)((nint)h + 16);
        return mysize;
    }

    internal static unsafe char* bib(std.WideString* h)
    {
        char* ptr = (char*)h;
        if (8u <= *(uint*)((nint)h + 20))
        {
            ptr = *(char**)h;
        }
        return ptr;
    }

    internal static unsafe std.fs* big(std.fs* h, std.ft* A_0, std._Container_base0* A_1)
    {
        *(std.ft**)h = A_0;
        return h;
    }

    internal static unsafe std.dq* bii(std.dq* h, std.WideString* A_0, std._Container_base0* A_1)
    {
        *(std.WideString**)h = A_0;
        return h;
    }

    internal static unsafe std.hf* bik(std.hf* h)
    {
        *(int*)h = 0;
        *(int*)((nint)h + 4) = 0;
        return h;
    }

    internal static unsafe void bil(std.hi* h)
    {
    }

    internal static unsafe void bim(std.hj* h)
    {
    }

    internal static unsafe void bin(std.hm* h)
    {
    }

    internal static unsafe void bio(std.hn* h)
    {
    }

    internal static unsafe bool bip(std.gf.sentry* h)
    {
        return *(sbyte*)((nint)h + 4) != 0;
    }

    internal static unsafe char* bis(char* _Val)
    {
        return _Val;
    }

    internal static unsafe long bit(std.fy* h)
    {
        return *(long*)((nint)h + 8) + *(long*)h;
    }

    internal static unsafe bool biv(std.fu* h, std.fu* _Right)
    {
        return *(int*)h == *(int*)_Right;
    }

    internal static unsafe std.fu* biw(std.fu* h)
    {
        *(int*)h = *(int*)h + 12;
        return h;
    }

    internal static unsafe std.fu* bix(std.fu* h, std.ft* _Parg, std._Container_base0* _Pvector)
    {
        *(std.ft**)h = _Parg;
        return h;
    }

    internal static unsafe void biz(std.fr* h)
    {
        std._Ref_count_base* ptr = *(std._Ref_count_base**)((nint)h + 4);
        if (ptr != null)
        {
            beh(ptr);
        }
    }

    internal static unsafe bool bjd(std.dp* h, std.dp* _Right)
    {
        return *(int*)h == *(int*)_Right;
    }

    internal static unsafe std.WideString* bje(std.dp* h)
    {
        return *(std.WideString**)h;
    }

    internal static unsafe std.dp* bjf(std.dp* h, std.WideString* _Parg, std._Container_base0* _Pvector)
    {
        *(std.WideString**)h = _Parg;
        return h;
    }

    internal static unsafe std.hu* bjl(std.WideString* h)
    {
        return (std.hu*)h;
    }

    internal static unsafe std.hu* diy(std.WideString* h)
    {
        return (std.hu*)h;
    }

    /// <summary>
    /// Returns the string to its empty inline state: length 0, capacity 7 (room for 8 chars
    /// including the terminator), and a terminator in the first char.
    /// </summary>
    internal static unsafe void bjn(std.WideString* h)
    {
        *(uint*)((nint)h + 16) = 0u;
        *(uint*)((nint)h + 20) = 7u;
        *(char*)h = '\0';
    }

    /// <summary>
    /// Sets the length and writes the terminator at index _Newsize in whichever buffer is active.
    /// It does not check _Newsize against the capacity, so callers such as blg check it first.
    /// </summary>
    internal static unsafe void bjo(std.WideString* h, uint _Newsize)
    {
        char* ptr = (char*)h;
        if (8u <= *(uint*)((nint)h + 20))
        {
            ptr = *(char**)h;
        }
        *(uint*)((nint)h + 16) = _Newsize;
        ptr[_Newsize] = '\0';
    }

    internal static unsafe void bjt(std.hm._Bxty* h)
    {
    }

    /// <summary>
    /// Calls bli when _Off is past the current length at offset 16. An offset equal to the length
    /// passes.
    /// </summary>
    internal static unsafe void bju(std.hm* h, uint _Off)
    {
        if (*(uint*)((nint)h + 16) < _Off)
        {
            bli();
        }
    }

    internal static unsafe char* bjv(std.hm* h)
    {
        char* ptr = (char*)h;
        if (8u <= *(uint*)((nint)h + 20))
        {
            ptr = *(char**)h;
        }
        return ptr;
    }

    internal static unsafe char* diz(std.hm* h)
    {
        char* ptr = (char*)h;
        if (8u <= *(uint*)((nint)h + 20))
        {
            ptr = *(char**)h;
        }
        return ptr;
    }

    internal static unsafe std.hu* bjw(std.hu* h, std.hu* _Al)
    {
        return h;
    }

    /// <summary>
    /// Converts a character count to bytes (2 per char) after sending counts above int.MaxValue to
    /// bdj. For 3000 chars, 6000 bytes go through bot; 0 chars return null without allocating.
    /// </summary>
    internal static unsafe char* bjx(std.hu* h, uint _Count)
    {
        if (_Count > 2147483647)
        {
            bdj();
        }
        uint num = _Count * 2;
        void* ptr = ((_Count * 2 >= 4096) ? bot(num) : ((num != 0) ? @new(num) : null));
        return (char*)ptr;
    }

    /// <summary>
    /// Returns the pointer to the larger value, or _Left when the two are equal.
    /// </summary>
    internal static unsafe uint* bjy(uint* _Left, uint* _Right)
    {
        return (*_Left < *_Right) ? _Right : _Left;
    }

    internal static unsafe std.hw* bka(std.ff* h)
    {
        return (std.hw*)h;
    }

    internal static unsafe std.hw* dja(std.ff* h)
    {
        return (std.hw*)h;
    }

    /// <summary>
    /// Resets a narrow string: length 0, capacity 15 (16 bytes inline including the terminator),
    /// and a zero first byte.
    /// </summary>
    internal static unsafe void bkc(std.ff* h)
    {
        *(int*)((nint)h + 16) = 0;
        *(int*)((nint)h + 20) = 15;
        *(sbyte*)h = 0;
    }

    internal static unsafe void bkf(std.hn._Bxty* h)
    {
    }

    /// <summary>
    /// Narrow counterpart of bib: the buffer holds a heap pointer only when the capacity is 16 or
    /// more.
    /// </summary>
    internal static unsafe sbyte* bkg(std.hn* h)
    {
        sbyte* ptr = (sbyte*)h;
        if (16u <= *(uint*)((nint)h + 20))
        {
            ptr = *(sbyte**)h;
        }
        return ptr;
    }

    internal static unsafe std.hw* bkh(std.hw* h, std.hw* _Al)
    {
        return h;
    }

    internal static ushort bkj()
    {
        return ushort.MaxValue;
    }

    /// <summary>
    /// Turns the 65535 marker into 0 and passes every other value through unchanged.
    /// </summary>
    internal static unsafe ushort bkk(ushort* _Meta)
    {
        ushort num = *_Meta;
        return (ushort)((num == 65535) ? 0u : num);
    }

    internal static unsafe bool bkl(ushort* _Left, ushort* _Right)
    {
        return *_Left == *_Right;
    }

    internal static unsafe ushort bkm(char* _Ch)
    {
        return *(ushort*)_Ch;
    }

    internal static unsafe char bkn(ushort* _Meta)
    {
        return (char)(*_Meta);
    }

    internal static unsafe bool bko(char* _Left, char* _Right)
    {
        return *(ushort*)_Left == *(ushort*)_Right;
    }

    /// <summary>
    /// Counts 16-bit units up to the first zero and returns that count, so an empty string gives 0.
    /// The input must contain a zero unit.
    /// </summary>
    internal static unsafe uint bkp(char* _First)
    {
        char* ptr = _First;
        while (*(ushort*)ptr != 0)
        {
            ptr++;
        }
        return (uint)(ptr - _First);
    }

    internal static unsafe void bkt(std.fu* h, std.fu* _Right)
    {
    }

    internal static unsafe std.ic* bku(std.fv* h)
    {
        return (std.ic*)h;
    }

    /// <summary>
    /// Calls bjg on each 12-byte element from _First up to but not including _Last. _Last must be
    /// reachable from _First in whole 12-byte steps, or the loop never stops.
    /// </summary>
    internal static unsafe void bkv(std.fv* h, std.ft* _First, std.ft* _Last)
    {
        std.ft* ptr = _First;
        if (_First != _Last)
        {
            do
            {
                bjg(ptr);
                ptr = (std.ft*)((nint)ptr + 12);
            }
            while (ptr != _Last);
        }
    }

    /// <summary>
    /// A null path counts as length 0, and wcsnlen stops after 260 chars, so an unterminated path
    /// is cut off there.
    /// </summary>
    internal static unsafe uint bkx(Mileria.GXW3.Standard.fw* h, char* path)
    {
        return (uint)((path != null) ? (int)wcsnlen(path, 260u) : 0);
    }

    internal static unsafe void bky(std.dp* h, std.dp* _Right)
    {
    }

    internal static unsafe std.ie* bkz(std.ft* h)
    {
        return (std.ie*)h;
    }

    /// <summary>
    /// Builds a new flag set from _Mode: bit 1 clear adds 4, bit 2 clear adds 2, bit 8 adds 8 and
    /// bit 4 adds 0x10. Mode 3 gives 0, and mode 8 gives 4|2|8 = 14.
    /// </summary>
    internal static int blb(int _Mode)
    {
        int num2 = (((_Mode & 1) == 0) ? 4 : 0) | (((_Mode & 2) == 0) ? 2 : 0);
        if ((_Mode & 8) != 0)
        {
            num2 |= 8;
        }
        if ((_Mode & 4) != 0)
        {
            num2 |= 0x10;
        }
        return num2;
    }

    internal static unsafe std.hu* bld(std.hi* h)
    {
        return (std.hu*)h;
    }

    internal static unsafe std.hu* djb(std.hi* h)
    {
        return (std.hu*)h;
    }

    internal static unsafe void ble(std.WideString* h, std.WideString* _Right)
    {
    }

    internal static unsafe uint blf(std.WideString* h)
    {
        return 2147483646u;
    }

    /// <summary>
    /// Truncates the string to _Off chars after the same range check bju makes, then keeps the
    /// buffer and writes the new terminator.
    /// </summary>
    internal static unsafe std.WideString* blg(std.WideString* h, uint _Off)
    {
        if (*(uint*)((nint)h + 16) < _Off)
        {
            bli();
        }
        bjo(h, _Off);
        return h;
    }

    /// <summary>
    /// True when the capacity is above 7, which means the characters are on the heap rather than
    /// inline.
    /// </summary>
    internal static unsafe bool blj(std.hm* h)
    {
        return *(uint*)((nint)h + 20) > 7;
    }

    internal static unsafe std.hu* blk(std.hu* h)
    {
        return h;
    }

    internal static unsafe std.hw* bll(std.hj* h)
    {
        return (std.hw*)h;
    }

    internal static unsafe std.hw* djc(std.hj* h)
    {
        return (std.hw*)h;
    }

    internal static unsafe void blm(std.ff* h, std.ff* _Right)
    {
    }

    internal static unsafe uint bln(std.ff* h)
    {
        return 2147483647u;
    }

    internal static unsafe bool blp(std.hn* h)
    {
        return *(uint*)((nint)h + 20) > 15;
    }

    internal static unsafe sbyte* blq(std.hw* h, uint _Count)
    {
        return (sbyte*)((_Count >= 4096) ? bot(_Count) : ((_Count != 0) ? @new(_Count) : null));
    }

    internal static unsafe void bls(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    internal static unsafe void blt(char* _Left, char* _Right)
    {
        *(ushort*)_Left = *(ushort*)_Right;
    }

    /// <summary>
    /// _Count is in chars, so the byte count is doubled; memmove allows the source and destination
    /// to overlap.
    /// </summary>
    internal static unsafe char* blu(char* _First1, char* _First2, uint _Count)
    {
        memmove(_First1, _First2, _Count << 1);
        return _First1;
    }

    internal static unsafe std.ic* blv(std.im* h)
    {
        return (std.ic*)h;
    }

    internal static unsafe std.ie* blw(std.io* h)
    {
        return (std.ie*)h;
    }

    internal static unsafe uint blx(std.hu* A_0)
    {
        return 2147483647u;
    }

    internal static unsafe uint bly(std.hw* A_0)
    {
        return uint.MaxValue;
    }

    internal static unsafe std.gf* bme(std.gf* _Ostr)
    {
        dgv(_Ostr);
        return _Ostr;
    }

    internal static unsafe Mileria.GXW3.Dialog.UnitConfig.Native.IASLINKUnitConfig* bmg(std.fq* h)
    {
        return *(Mileria.GXW3.Dialog.UnitConfig.Native.IASLINKUnitConfig**)h;
    }

    internal static unsafe std.ir* bmh(std.ir* _Val)
    {
        return _Val;
    }

    internal static unsafe std.im* bmi(std.im* h, std._Zero_then_variadic_args_t A_0)
    {
        *(int*)h = 0;
        *(int*)((nint)h + 4) = 0;
        *(int*)((nint)h + 8) = 0;
        return h;
    }

    internal static unsafe std.fx* bmj(std.fx* _Val)
    {
        return _Val;
    }

    internal static unsafe std.it* bmk(std.it* _Val)
    {
        return _Val;
    }

    internal static unsafe std.io* bml(std.io* h, std._Zero_then_variadic_args_t A_0)
    {
        *(int*)h = 0;
        *(int*)((nint)h + 4) = 0;
        *(int*)((nint)h + 8) = 0;
        return h;
    }

    /// <summary>
    /// Returns whichever of the two pointed-to char pointers holds the higher address, taking _Left
    /// on a tie.
    /// </summary>
    internal static unsafe char** bmm(char** _Left, char** _Right)
    {
        return (*_Left < *_Right) ? _Right : _Left;
    }

    internal static unsafe char* bmn(char* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Returns the pointer to the smaller value, or _Left on a tie, the opposite choice to bjy.
    /// </summary>
    internal static unsafe uint* bmp(uint* _Left, uint* _Right)
    {
        return (*_Right < *_Left) ? _Right : _Left;
    }

    internal static unsafe std.hu* bmq(std.hu* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.hw* bmt(std.hw* _Arg)
    {
        return _Arg;
    }

    internal static unsafe char* bmv(char* _Val)
    {
        return _Val;
    }

    internal static unsafe void bmx(char** _Obj)
    {
    }

    internal static unsafe void bmz(char** _Obj, char** h)
    {
        *_Obj = *h;
    }

    internal static unsafe void bna(char** _Obj, char** h)
    {
        *_Obj = *h;
    }

    /// <summary>
    /// Checks the count the same way bjx does, then doubles it into a byte size without allocating.
    /// </summary>
    internal static uint bnc(uint _Count)
    {
        if (_Count > 2147483647)
        {
            bdj();
        }
        return _Count << 1;
    }

    internal static unsafe void* bnd(uint _Bytes)
    {
        if (_Bytes >= 4096)
        {
            return bot(_Bytes);
        }
        if (_Bytes != 0)
        {
            return @new(_Bytes);
        }
        return null;
    }

    internal static unsafe void bnf(sbyte** _Obj)
    {
    }

    internal static unsafe void bng(sbyte** _Obj, sbyte** h)
    {
        *_Obj = *h;
    }

    internal static unsafe sbyte* bnh(sbyte* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void bni(sbyte** _Obj, sbyte** h)
    {
        *_Obj = *h;
    }

    internal static unsafe void bnj(std.ft* _First, std.ft* _Last, std.ic* _Al)
    {
        if (_First != _Last)
        {
            do
            {
                bjg(_First);
                _First = (std.ft*)((nint)_First + 12);
            }
            while (_First != _Last);
        }
    }

    internal static unsafe std.hm* bnk(std.hm* _Val)
    {
        return _Val;
    }

    internal static unsafe std.hm* bnl(std.hm* _Val)
    {
        return _Val;
    }

    internal static unsafe std.hn* bnm(std.hn* _Val)
    {
        return _Val;
    }

    internal static unsafe std.hn* bnn(std.hn* _Val)
    {
        return _Val;
    }

    internal static uint bno(uint _Count)
    {
        return _Count;
    }

    internal static unsafe std.ix* bnp(std.ix* h)
    {
        *(int*)h = 0;
        *(int*)((nint)h + 4) = 0;
        return h;
    }

    internal static unsafe std.iy* bnq(std.iy* h)
    {
        *(int*)h = 0;
        *(int*)((nint)h + 4) = 0;
        return h;
    }

    internal static unsafe void bnr(std.ix* h)
    {
        std._Ref_count_base* ptr = *(std._Ref_count_base**)((nint)h + 4);
        if (ptr != null)
        {
            beh(ptr);
        }
    }

    internal static unsafe std.ir* bns(std.ir* h)
    {
        *(int*)h = 0;
        *(int*)((nint)h + 4) = 0;
        *(int*)((nint)h + 8) = 0;
        return h;
    }

    internal static unsafe std.ic* bnt(std.ic* h)
    {
        return h;
    }

    internal static unsafe Mileria.GXW3.Dialog.UnitConfig.Native.IASLINKUnitConfig* bnv(std.fr* h)
    {
        return *(Mileria.GXW3.Dialog.UnitConfig.Native.IASLINKUnitConfig**)h;
    }

    internal static unsafe std.it* bnw(std.it* h)
    {
        *(int*)h = 0;
        *(int*)((nint)h + 4) = 0;
        *(int*)((nint)h + 8) = 0;
        return h;
    }

    internal static unsafe std.ie* bnx(std.ie* h)
    {
        return h;
    }

    internal static unsafe void boc(std.iy* h)
    {
        std._Ref_count_base* ptr = *(std._Ref_count_base**)((nint)h + 4);
        if (ptr != null)
        {
            beh(ptr);
        }
    }

    /// <summary>
    /// Swaps both the object pointer and the count pointer, so each record keeps a matching pair.
    /// </summary>
    internal static unsafe void bod(std.fq* h, std.fq* _Other)
    {
        Mileria.GXW3.Dialog.UnitConfig.Native.IASLINKUnitConfig* ptr = *(Mileria.GXW3.Dialog.UnitConfig.Native.IASLINKUnitConfig**)h;
        *(Mileria.GXW3.Dialog.UnitConfig.Native.IASLINKUnitConfig**)h = *(Mileria.GXW3.Dialog.UnitConfig.Native.IASLINKUnitConfig**)_Other;
        *(Mileria.GXW3.Dialog.UnitConfig.Native.IASLINKUnitConfig**)_Other = ptr;
        std._Ref_count_base* rep = *(std._Ref_count_base**)((nint)h + 4);
        *(std._Ref_count_base**)((nint)h + 4) = *(std._Ref_count_base**)((nint)_Other + 4);
        *(std._Ref_count_base**)((nint)_Other + 4) = rep;
    }

    /// <summary>
    /// Moves _Right into h and then zeroes _Right, so only h passes the count pointer on when
    /// released. Whatever h held before is overwritten without being released.
    /// </summary>
    internal static unsafe std.fq* bgq(std.fq* h, std.fq* _Right)
    {
        *(int*)h = *(int*)_Right;
        *(int*)((nint)h + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        return h;
    }

    internal static unsafe std.hm._Bxty* boe(std.hm._Bxty* h)
    {
        *(int*)h = 0;
        return h;
    }

    internal static unsafe std.hn._Bxty* bof(std.hn._Bxty* h)
    {
        *(int*)h = 0;
        return h;
    }

    internal static unsafe void bog(std.fr* h, std.fr* _Right)
    {
        Mileria.GXW3.Dialog.UnitConfig.Native.IASLINKUnitConfig* ptr = *(Mileria.GXW3.Dialog.UnitConfig.Native.IASLINKUnitConfig**)h;
        *(Mileria.GXW3.Dialog.UnitConfig.Native.IASLINKUnitConfig**)h = *(Mileria.GXW3.Dialog.UnitConfig.Native.IASLINKUnitConfig**)_Right;
        *(Mileria.GXW3.Dialog.UnitConfig.Native.IASLINKUnitConfig**)_Right = ptr;
        std._Ref_count_base* rep = *(std._Ref_count_base**)((nint)h + 4);
        *(std._Ref_count_base**)((nint)h + 4) = *(std._Ref_count_base**)((nint)_Right + 4);
        *(std._Ref_count_base**)((nint)_Right + 4) = rep;
    }

    /// <summary>
    /// Tests only the object pointer at offset 0; the first argument is not read.
    /// </summary>
    internal static unsafe bool boj(void* __unnamed000, std.fq* _Right)
    {
        return *(int*)_Right != 0;
    }

    internal static unsafe std.hu* bok(std.hu* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.hw* bol(std.hw* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.WideString* bom(std.WideString* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe char** boo(char** _Val)
    {
        return _Val;
    }

    internal static unsafe void* bop(char** _It)
    {
        return _It;
    }

    internal static unsafe char** boq(char** _Arg)
    {
        return _Arg;
    }

    internal static unsafe char** bor(char** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.hu* bos(std.hu* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void* bot(uint _Bytes)
    {
        uint num = _Bytes + 35;
        // If adding 35 wraps past uint.MaxValue, the sum is not larger than _Bytes; that case is
        // sent to bdj before anything is allocated.
        if (num <= _Bytes)
        {
            bdj();
        }
        void* result = @new(num);
        if (result != null)
        {
            void* result2 = (void*)(((uint)result + 35u) & 0xFFFFFFE0u);
            *((int*)result2 - 1) = (int)result;
            return result2;
        }
        _invalid_parameter_noinfo_noreturn();
        return null;
    }

    internal static unsafe sbyte** bou(sbyte** _Val)
    {
        return _Val;
    }

    internal static unsafe void* bov(sbyte** _It)
    {
        return _It;
    }

    internal static unsafe sbyte** bow(sbyte** _Arg)
    {
        return _Arg;
    }

    internal static unsafe sbyte** box(sbyte** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ft* boy(std.ft* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void boz(std.ic* __unnamed000, std.ft* _Ptr)
    {
        bjg(_Ptr);
    }

    internal static unsafe std.fq* bpa(std.fq* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same move as the two-argument bgq, but for std.fr and with no return value.
    /// </summary>
    internal static unsafe void bpb(std.fr* h, std.fr* _Right)
    {
        *(int*)h = *(int*)_Right;
        *(int*)((nint)h + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
    }

    internal static unsafe void bpc(Mileria.GXW3.Dialog.UnitConfig.Native.IASLINKUnitConfig** _Left, Mileria.GXW3.Dialog.UnitConfig.Native.IASLINKUnitConfig** _Right)
    {
        Mileria.GXW3.Dialog.UnitConfig.Native.IASLINKUnitConfig* ptr = *_Left;
        *_Left = *_Right;
        *_Right = ptr;
    }

    /// <summary>
    /// Swaps only the count pointers. bod and bog swap these together with the object pointers.
    /// </summary>
    internal static unsafe void bpd(std._Ref_count_base** _Left, std._Ref_count_base** _Right)
    {
        std._Ref_count_base* ptr = *_Left;
        *_Left = *_Right;
        *_Right = ptr;
    }
}

/*
 * Low-level helpers that let managed code work on native objects by reading and writing fixed byte
 * offsets inside them. Wide-character buffers become .NET strings using a count at offset 16 and a
 * choice between inline and pointed-to characters. A MurmurHash3 routine hashes raw bytes.
 * GCHandle values stored as 32-bit words root managed objects and back the monitor-based locks,
 * while Win32 critical sections back the recursive mutex. Container helpers zero, move and release
 * storage words, allocate element arrays behind a 32-bit size guard and walk ranges in 4-byte
 * steps. The InitializeGlobal methods fill static fields, and two of them copy fields set by
 * earlier ones, so their order matters.
 */
using Diagnostics = System.Diagnostics;
using Interop = System.Runtime.InteropServices;
using Runtime = System.Runtime.CompilerServices;
using Threading = System.Threading;
using CLR = Microsoft.VisualC.MFC;

internal static partial class Module1
{
    // Helper functions

    internal static unsafe string StringFromChars(char* _src, uint _count)
    {
        // The count arrives unsigned, so anything above int.MaxValue would turn negative in the
        // cast below; such counts are rejected with ArgumentOutOfRangeException before any
        // character is read.
        if (_count > 0x7fffffff/*int_max*/) {
            throw new System.ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
        }

        // Copies exactly _count UTF-16 units from _src without searching for a terminator, so
        // embedded NUL characters are kept.
        return new string(_src, 0, ((int) (_count)));
    }
    
    /// <summary>
    /// Reads the native object's layout directly: the character count is the 32-bit word at offset
    /// 16, and the word at offset 20 decides where the characters live.
    /// </summary>
    internal static unsafe string WStringToString(std.gx* _from_obj)
    {
        uint size = ((uint) (*((int*) (((sbyte*) _from_obj) + 16))));
        char* dums = (char*) _from_obj;
        
        // When the word at offset 20 is 8 or more, the first word holds a pointer to the
        // characters; below 8 the characters sit inline from offset 0. WStringConstructFrom makes
        // the same choice, so both must change together.
        if (8 <= *((uint*) (((sbyte*) _from_obj) + 20))) {
            dums = *(char**) _from_obj;
        }
        
        // Same guard as StringFromChars: a count above int.MaxValue cannot be cast to int for the
        // string constructor.
        if (size > 0x7fffffff/*int_max*/) { throw new System.ArgumentOutOfRangeException("Size of string exceeds INT_MAX."); }
        
        return new string(dums, 0, ((int) (size)));
    }
    
    /// <summary>
    /// The sender and event arguments are ignored; a points 240 bytes into an enclosing object, so
    /// subtracting 240 recovers that object's start before it goes to grw.
    /// </summary>
    internal static unsafe void HandleControlSiteEvent(CLR.CWinFormsControlSite* a, object A_0, System.EventArgs A_1)
    {
        grw(((CLR.CWinFormsControlSite*) ((sbyte*) a - 240)));
    }
    
    /// <summary>
    /// Same 240-byte step back as HandleControlSiteEvent, but the recovered pointer is retyped as
    /// COleControlSite and passed to grv.
    /// </summary>
    internal static unsafe void HandleOleControlSiteEvent(CLR.CWinFormsControlSite* a, object A_0, System.EventArgs A_1)
    {
        grv(((COleControlSite*) ((sbyte*) a - 240)));
    }
    
    /// <summary>
    /// Returns the 32-bit word i elements away from p; a negative i reads before p.
    /// </summary>
    internal static unsafe uint GetBlock(uint* p, int i)
    {
        return *(p + i);
    }
    
    /// <summary>
    /// The 32-bit MurmurHash3 finalizer: xor-shifts and multiplications spread each input bit over
    /// the result; MurmurHash3 repeats these three steps inline at its end.
    /// </summary>
    internal static uint FinalMix(uint h)
    {
        h = (h >> 16 ^ h) * 0x85ebca6b;
        h = (h >> 13 ^ h) * 0xc2b2ae35;
        return h >> 16 ^ h;
    }
    
    internal static unsafe void MurmurHash3(void* key, int len, uint seed, void* @out)
    {
        // Whole 4-byte blocks are mixed first and the 0 to 3 leftover bytes afterwards; for len 11
        // that is 2 blocks and a 3-byte tail.
        int nblocks = len / 4;
        uint h1 = seed;
        // Both pointers sit just past the last whole block, so the loop can count i from -nblocks
        // up to 0 and still read blocks in order from the start of key.
        void* tail = (void*) (((uint*) key) + nblocks);
        uint* blocks = ((uint*) tail);

        // Each block is multiplied, rotated left by 15, multiplied again and xored into h1, which
        // is then rotated left by 13 and scaled; with len below 4 the body never runs.
        for (int i = -nblocks; i != 0; ++i) {
            uint k1 = blocks[i] * 0xcc9e2d51;
            uint h1_3 = (k1 << 15 | k1 >> 17) * 0x1b873593 ^ h1;
            h1 = (h1_3 << 13 | h1_3 >> 19) * 5 + 0xe6546b64;
        }

        byte* datas = ((byte*) tail);
        uint k = 0;
        // The tail cases fall through like a switch: 3 leftover bytes take bytes 2, 1 and 0; 2
        // take bytes 1 and 0; 1 takes byte 0; 0 leaves h1 unchanged.
        int remaining = len & 3;

        if (remaining == 3) {
            k = ((uint) (datas[2])) << 16;
        }
        if (remaining >= 2) {
            k = k ^ (((uint) (datas[1])) << 8);
        }
        if (remaining >= 1) {
            k = (k ^ datas[0]) * 0xcc9e2d51;
            k = (k << 15 | k >> 17) * 0x1b873593;
            h1 = h1 ^ k;
        }

        // Mixing in the length separates inputs that differ only by trailing zero bytes; the three
        // steps after it match FinalMix.
        h1 = h1 ^ ((uint) (len));
        h1 = (h1 >> 16 ^ h1) * 0x85ebca6b;
        h1 = (h1 >> 13 ^ h1) * 0xc2b2ae35;
        *((uint*) @out) = h1 >> 16 ^ h1;
    }
    
    /// <summary>
    /// InitializeGlobal6 copies cjq, so this must run before it.
    /// </summary>
    internal static void InitializeGlobal1()
    {
        cjq = eal();
    }
    
    internal static void InitializeGlobal2()
    {
        cjo = eam();
    }
    
    internal static void InitializeGlobal3()
    {
        cjm = ean();
    }
    
    internal static void InitializeGlobal4()
    {
        cjk = eao();
    }
    
    internal static void InitializeGlobal5()
    {
        // cji is later copied into cje by InitializeGlobal7.
        cji = eap();
    }
    
    internal static void InitializeGlobal6()
    {
        // Copies rather than recomputes: cjg gets whatever cjq holds at this moment, so this must
        // follow InitializeGlobal1.
        cjg = cjq;
    }
    
    internal static void InitializeGlobal7()
    {
        // Takes cji's current value, so InitializeGlobal5 has to run first.
        cje = cji;
    }
    
    /// <summary>
    /// Nothing to set up; the pointer is returned so the call can be chained like a constructor.
    /// </summary>
    internal static unsafe Mileria.GXW3.Standard.Noncopyable_.Noncopyable* NoncopyableConstruct(Mileria.GXW3.Standard.Noncopyable_.Noncopyable* a)
    {
        return a;
    }
    
    internal static unsafe void NoncopyableDestruct(Mileria.GXW3.Standard.Noncopyable_.Noncopyable* a)
    {
    }

    /// <summary>
    /// Gives the lock a private managed object to synchronize on: a new object is rooted with a
    /// GCHandle and the handle value is kept as a 32-bit int in the lock's first word, where
    /// MonitorScopedLockConstruct reads it back through GcRootTarget.
    /// </summary>
    internal static unsafe Mileria.GXW3.Standard.MonitorLock* MonitorLockConstruct(Mileria.GXW3.Standard.MonitorLock* a)
    {
        Interop.GCHandle tmp = Interop.GCHandle.Alloc(new object());
        *((int*) a) = Interop.GCHandle.ToIntPtr(tmp).ToInt32();
        return a;
    }

    /// <summary>
    /// The handle word sits at offset 0, so the lock's address doubles as the address of its root.
    /// </summary>
    internal static unsafe msclr.hl* MonitorLockGetHandle(Mileria.GXW3.Standard.MonitorLock* a)
    {
        return ((msclr.hl*) a);
    }
    
    internal static unsafe Mileria.GXW3.Standard.MonitorLock.ScopedLock* MonitorScopedLockConstruct(Mileria.GXW3.Standard.MonitorLock.ScopedLock* a, Mileria.GXW3.Standard.MonitorLock* @lock)
    {
        *((int*) a) = ((int) (@lock));
        Threading.Monitor.Enter(GcRootTarget(((gz*) @lock)));
        return a;
    }

    /// <summary>
    /// Leaves the monitor of the object found through the address saved at construction; it must
    /// run on the thread that entered, since Monitor.Exit throws SynchronizationLockException for a
    /// caller that does not own the lock.
    /// </summary>
    internal static unsafe void MonitorScopedLockDestruct(Mileria.GXW3.Standard.MonitorLock.ScopedLock* a)
    {
        Threading.Monitor.Exit(GcRootTarget(((gz*) *((int*) a))));
    }

    internal static void InitializeGlobal8()
    {
        civ = eaq();
    }
    
    internal static void InitializeGlobal9()
    {
        cit = ear();
    }
    
    internal static void InitializeGlobal10()
    {
        cir = eas();
    }

    [Runtime.SpecialName]
    internal static unsafe boost.serialization.version_type* VersionTypeAssign(boost.serialization.version_type* a, boost.serialization.version_type* t_)
    {
        *((int*) a) = *((int*) t_);
        return a;
    }
    
    /// <summary>
    /// The first byte set to 1 is the same flag ScopeGuardAssign moves between guards.
    /// </summary>
    internal static unsafe void ScopeGuardDismiss(boost.multi_index.detail.scope_guard_impl_base* a)
    {
        *((sbyte*) a) = 1;
    }

    /// <summary>
    /// Hands the flag over: the target takes other's value and other gets 1, the value
    /// ScopeGuardDismiss writes, so the source ends up dismissed.
    /// </summary>
    [Runtime.SpecialName]
    internal static unsafe boost.multi_index.detail.scope_guard_impl_base* ScopeGuardAssign(boost.multi_index.detail.scope_guard_impl_base* a, boost.multi_index.detail.scope_guard_impl_base* other)
    {
        *((sbyte*) a) = *((sbyte*) other);
        *((sbyte*) other) = 1;
        return a;
    }
    
    [Runtime.SpecialName]
    internal static unsafe boost.serialization.collection_size_type* CollectionSizeTypeAssign(boost.serialization.collection_size_type* a, boost.serialization.collection_size_type* t_)
    {
        *((int*) a) = *((int*) t_);
        return a;
    }

    [Runtime.SpecialName]
    internal static unsafe boost.multi_index.detail.unbounded_helper* UnboundedHelperAssign(boost.multi_index.detail.unbounded_helper* a, boost.multi_index.detail.unbounded_helper* A_0)
    {
        return a;
    }

    internal static void InitializeGlobal11()
    {
        cil = eat();
    }
    
    internal static void InitializeGlobal12()
    {
        cij = eau();
    }
    
    internal static void InitializeGlobal13()
    {
        cih = eav();
    }
    
    internal static void InitializeGlobal14()
    {
        cif = eaw();
    }
    
    internal static void InitializeGlobal15()
    {
        cid = eax();
    }
    
    internal static void InitializeGlobal16()
    {
        cib = eay();
    }
    
    internal static void InitializeGlobal17()
    {
        chz = eaz();
    }
    
    internal static void InitializeGlobal18()
    {
        chx = eba();
    }
    
    internal static void InitializeGlobal19()
    {
        chv = ebb();
    }
    
    internal static void InitializeGlobal20()
    {
        cht = ebc();
    }
    
    internal static void InitializeGlobal21()
    {
        chr = ebd();
    }
    
    internal static void InitializeGlobal22()
    {
        chp = ebe();
    }
    
    internal static void InitializeGlobal23()
    {
        chn = ebf();
    }
    
    internal static void InitializeGlobal24()
    {
        chl = ebi();
    }
    
    /// <summary>
    /// Member-wise copy of a packed layout: a byte at 0, three 16-bit values at the unaligned
    /// offsets 1, 3 and 5, and a byte at 7.
    /// </summary>
    [Runtime.SpecialName]
    internal static unsafe Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING* PdoMappingAssign(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING* a, Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING* A_0)
    {
        *((byte*) a) = *((byte*) A_0);
        *((ushort*) (((sbyte*) a) + 1)) = *((ushort*) (((sbyte*) A_0) + 1));
        *((ushort*) (((sbyte*) a) + 3)) = *((ushort*) (((sbyte*) A_0) + 3));
        *((ushort*) (((sbyte*) a) + 5)) = *((ushort*) (((sbyte*) A_0) + 5));
        *(((sbyte*) a) + 7) = *(((sbyte*) A_0) + 7);
        // The part at offset 8 has the type that Buy(std.mq*) sets up; its copy is left to dut
        // rather than done word by word.
        dut(((std.mq*) (((sbyte*) a) + 8)), ((std.mq*) (((sbyte*) A_0) + 8)));
        return a;
    }
    
    /// <summary>
    /// Passes the same address to ech twice, once under each of two types.
    /// </summary>
    internal static unsafe void Destroy(std.hu* a)
    {
        ech(((std.pu*) a), ((std.ro*) a));
    }

    /// <summary>
    /// Sets up the critical section at the start of the mutex with a spin count of 4000, so a
    /// contended lock spins up to that many times before waiting. The owning thread may enter
    /// repeatedly; each enter needs a matching leave.
    /// </summary>
    internal static unsafe Mileria.GXW3.Standard.RecursiveMutex* RecursiveMutexConstruct(Mileria.GXW3.Standard.RecursiveMutex* a)
    {
        if (0 == InitializeCriticalSectionAndSpinCount(((_RTL_CRITICAL_SECTION*) a), 4000u))
        {
            GetLastError();
        }

        return a;
    }
    
    internal static unsafe void RecursiveMutexDestruct(Mileria.GXW3.Standard.RecursiveMutex* a)
    {
        DeleteCriticalSection(((_RTL_CRITICAL_SECTION*) a));
    }
    
    internal static unsafe void RecursiveMutexLock(Mileria.GXW3.Standard.RecursiveMutex* a)
    {
        EnterCriticalSection(((_RTL_CRITICAL_SECTION*) a));
    }
    
    internal static unsafe void RecursiveMutexUnlock(Mileria.GXW3.Standard.RecursiveMutex* a)
    {
        LeaveCriticalSection(((_RTL_CRITICAL_SECTION*) a));
    }

    /// <summary>
    /// The mutex address is stored before entering, so the destructor can leave exactly this
    /// critical section.
    /// </summary>
    internal static unsafe Mileria.GXW3.Standard.RecursiveMutex.ScopedLock* RecursiveScopedLockConstruct(Mileria.GXW3.Standard.RecursiveMutex.ScopedLock* a, Mileria.GXW3.Standard.RecursiveMutex* mutex)
    {
        *((int*) a) = ((int) (mutex));
        EnterCriticalSection(((_RTL_CRITICAL_SECTION*) mutex));
        return a;
    }

    internal static unsafe void RecursiveScopedLockDestruct(Mileria.GXW3.Standard.RecursiveMutex.ScopedLock* a)
    {
        // Balances the single enter made at construction, using the saved address.
        LeaveCriticalSection(((_RTL_CRITICAL_SECTION*) *((int*) a)));
    }

    /// <summary>
    /// Only the part at offset 80 is torn down: duk runs on it first, then gqo.
    /// </summary>
    internal static unsafe void Destroy(std.ie* a)
    {
        std.ie* member = ((std.ie*) (((sbyte*) a) + 80));
        duk(member);
        gqo(((std.oi*) member));
    }

    /// <summary>
    /// Copies the 32-bit fields at offsets 0 and 4; FileStatusCopyAssign does the same.
    /// </summary>
    [Runtime.SpecialName]
    internal static unsafe boost.filesystem.file_status* FileStatusAssign(boost.filesystem.file_status* a, boost.filesystem.file_status* rhs)
    {
        *((int*) a) = *((int*) rhs);
        *((int*) (((sbyte*) a) + 4)) = *((int*) (((sbyte*) rhs) + 4));
        return a;
    }

    internal static unsafe boost.filesystem.file_status* FileStatusCopyAssign(boost.filesystem.file_status* a, boost.filesystem.file_status* rhs)
    {
        *((int*) a) = *((int*) rhs);
        *((int*) (((sbyte*) a) + 4)) = *((int*) (((sbyte*) rhs) + 4));
        return a;
    }
    
    /// <summary>
    /// DestroyRange(std.jp*) applies the same duh call to every element of a range.
    /// </summary>
    internal static unsafe void Destroy(boost.filesystem.directory_iterator* a)
    {
        duh(((boost.jr*) a));
    }

    internal static void InitializeGlobal25()
    {
        ceu = ebu();
    }
    
    internal static void InitializeGlobal26()
    {
        ces = ebv();
    }

    /// <summary>
    /// Both words zeroed; a zero second word makes ReleaseSecond skip its dlo call.
    /// </summary>
    internal static unsafe std.im* ConstructEmpty(std.im* a)
    {
        *((int*) a) = 0;
        *((int*) (((sbyte*) a) + 4)) = 0;
        return a;
    }

    internal static unsafe std.ip* ConstructEmpty(std.ip* a)
    {
        *((int*) a) = 0;
        *((int*) (((sbyte*) a) + 4)) = 0;
        return a;
    }
    
    /// <summary>
    /// Passes the second word (offset 4) to dlo only when non-zero, so an object left zeroed by
    /// ConstructEmpty or emptied by MoveConstruct triggers no call.
    /// </summary>
    internal static unsafe void ReleaseSecond(std.iu* a)
    {
        uint size = ((uint) (*((int*) (((sbyte*) a) + 4))));
        if (size != 0) { dlo(size); }
    }

    internal static unsafe void ReleaseSecond(std.im* a)
    {
        uint size = ((uint) (*((int*) (((sbyte*) a) + 4))));
        if (size != 0) { dlo(size); }
    }
    
    /// <summary>
    /// Same zero check, but on the first word, which goes to ebt.
    /// </summary>
    internal static unsafe void ReleaseFirst(boost.jo* a)
    {
        uint size = ((uint) (*((int*) a)));
        if (size != 0) { ebt(size); }
    }

    internal static unsafe void Destroy(std.jp* a)
    {
        dxb(a);
    }
    
    internal static unsafe void Destroy(std.ka* a)
    {
        dxd(a);
    }
    
    internal static unsafe void Destroy(std.kh* a)
    {
        dxg(a);
    }

    internal static unsafe void Destroy(std.kj* a)
    {
        dxk(a);
    }
    
    internal static unsafe void Destroy(std.gc* a)
    {
        ech(((std.pu*) a), ((std.ro*) a));
    }
    
    internal static unsafe void Destroy(std.mq* a)
    {
        dxq(a);
    }
    
    internal static unsafe boost.exception_detail.error_info_container* RefCountPtrGet(boost.exception_detail.nl* a)
    {
        // The pointer is held as a 32-bit word at offset 0 and returned as is.
        return ((boost.exception_detail.error_info_container*) *((int*) a));
    }
    
    internal static unsafe boost.exception_detail.nl* RefCountPtrCopyConstruct(boost.exception_detail.nl* a, boost.exception_detail.nl* x)
    {
        // The copy is left to dxu, which receives a and the word stored in x.
        dxu(a, *((int*) x));
        return a;
    }

    internal static unsafe boost.exception_detail.nl* RefCountPtrConstruct(boost.exception_detail.nl* a)
    {
        *((int*) a) = 0;
        return a;
    }

    internal static unsafe object AutoGcRootGet(msclr.hl* a)
    {
        return GcRootTarget(((gz*) a));
    }

    /// <summary>
    /// Roots _ptr with a new GCHandle kept in the first word; AutoGcRootGet and AutoGcRootIsValid
    /// read it through GcRootTarget, and GcRootFree releases it.
    /// </summary>
    internal static unsafe msclr.hl* AutoGcRootConstruct(msclr.hl* a, object _ptr)
    {
        Interop.GCHandle tmp = Interop.GCHandle.Alloc(_ptr);
        *((int*) a) = Interop.GCHandle.ToIntPtr(tmp).ToInt32();
        return a;
    }
    
    /// <summary>
    /// Tries to step the read position back one place and put _Meta there. 65535 is the value
    /// EndOfFile returns: with it the position only moves back; otherwise the previous character
    /// must equal _Meta, or bit 2 of the word at offset 60 must be clear, before that slot is
    /// overwritten.
    /// </summary>
    internal static unsafe ushort PutBack(std.ny* a, ushort _Meta)
    {
        char* _Ptr = grc(((std.os*) a));
        // A null position, or one not past grd's position, leaves nothing to step back over, so
        // the call returns 65535.
        if ((_Ptr != null) && (_Ptr > grd(((std.os*) a)))) {
            if ((65535 == _Meta) || (_Meta == *(_Ptr - 1)) || ((*((int*) (((sbyte*) a) + 60)) & 2) == 0)) {
                gqz(((std.os*) a), -1);
                if (65535 != _Meta) {
                    *((ushort*) grc(((std.os*) a))) = _Meta;
                }
                // Putting back the EOF value returns 0 instead, as NotEndOfFile maps it, so
                // success never looks like failure; _Meta 'x' with 'x' just before the position
                // moves back and returns 'x'.
                return (_Meta == 65535) ? (((ushort) (0))) : (_Meta);
            }
        }
        
        // Reached for example with _Meta 'y' over a previous 'x' while bit 2 at offset 60 is set.
        return 65535;
    }

    [System.Security.SecurityCritical]
    [Diagnostics.DebuggerStepThrough]
    internal static unsafe void GcRootFree(gz* a)
    {
        // Frees the handle named by the first word and then zeroes the word; the root must be
        // built again before GcRootTarget reads it, since GCHandle.FromIntPtr rejects zero.
        Interop.GCHandle handle = Interop.GCHandle.FromIntPtr(new System.IntPtr(*((int*) a)));
        handle.Free();
        *((int*) a) = 0;
    }

    /// <summary>
    /// Gives up ownership: the stored address is returned and the field zeroed, so a later
    /// CharBufferDestruct passes 0 to gry instead of this buffer.
    /// </summary>
    internal static unsafe sbyte* CharBufferRelease(msclr.interop.details.pb* a)
    {
        int buffer = *((int*) a);
        *((int*) a) = 0;
        return ((sbyte*) buffer);
    }

    internal static unsafe sbyte* CharBufferGet(msclr.interop.details.pb* a)
    {
        return ((sbyte*) *((int*) a));
    }

    internal static unsafe void CharBufferDestruct(msclr.interop.details.pb* a)
    {
        // Whatever address is stored, possibly 0 after CharBufferRelease, goes to gry.
        gry(*((int*) a));
    }
    
    internal static unsafe msclr.interop.details.pb* CharBufferConstruct(msclr.interop.details.pb* a, uint _size)
    {
        *((int*) a) = ((int) (grm(_size)));
        return a;
    }

    [return: Interop.MarshalAs(Interop.UnmanagedType.U1)]
    internal static unsafe bool WStringEmpty(std.gx* a)
    {
        // The count at offset 16 is the same word WStringSize, WStringLength and WStringToString
        // read, in UTF-16 units.
        return *((int*) (((sbyte*) a) + 16)) == 0;
    }

    internal static unsafe uint WStringSize(std.gx* a)
    {
        return ((uint) (*((int*) (((sbyte*) a) + 16))));
    }
    
    internal static unsafe uint WStringLength(std.gx* a)
    {
        return ((uint) (*((int*) (((sbyte*) a) + 16))));
    }

    /// <summary>
    /// Counts bytes before the first zero byte and passes that count with _Ptr to dwb; "abc" gives
    /// 3 and an empty string 0.
    /// </summary>
    internal static unsafe std.hb* CallWithCStringLength(std.hb* a, sbyte* _Ptr)
    {
        sbyte* terminator = _Ptr;
        while (*terminator != 0) {
            ++terminator;
        }

        uint _count = ((uint) (((int) (((sbyte*) terminator) - ((sbyte*) _Ptr)))));
        
        return dwb(a, _Ptr, _count);
    }

    /// <summary>
    /// Same length scan as CallWithCStringLength, but the pointer and count go to dwc.
    /// </summary>
    internal static unsafe std.hb* CallWithCStringLength2(std.hb* a, sbyte* _Ptr)
    {
        sbyte* terminator = _Ptr;
        while (*terminator != 0) {
            ++terminator;
        }

        uint _count = ((uint) (((int) (((sbyte*) terminator) - ((sbyte*) _Ptr)))));
        
        return dwc(a, _Ptr, _count);
    }

    internal static unsafe std.hb* MoveAssign(std.hb* a, std.hb* _Right)
    {
        // With a equal to _Right, eof would run on the source before enu reads it, so
        // self-assignment does nothing.
        if (a != _Right) {
            eof(a);
            enu(a, _Right);
        }
        return a;
    }

    internal static unsafe std.pg* ConstructEmpty(std.pg* a)
    {
        *((int*) a) = 0;
        *((int*) (((sbyte*) a) + 4)) = 0;
        return a;
    }

    internal static unsafe std.pv* ConstructEmpty(std.pv* a)
    {
        *((int*) a) = 0;
        *((int*) (((sbyte*) a) + 4)) = 0;
        return a;
    }

    [return: Interop.MarshalAs(Interop.UnmanagedType.U1)]
    internal static unsafe bool SentryIsOk(std.og.sentry* a)
    {
        // The flag is the byte at offset 4; any non-zero value counts as ok.
        return *((byte*) (((sbyte*) a) + 4)) != 0;
    }

    internal static unsafe void ReleaseFirst(std.pz* a)
    {
        uint size = ((uint) (*((int*) a)));
        if (size != 0) { dya(size); }
    }

    internal static unsafe char* PassThrough(char* _Val)
    {
        return _Val;
    }
    
    internal static unsafe void ReleaseFirst(std.qd* a)
    {
        uint size = ((uint) (*((int*) a)));
        if (size != 0) { dxq(size); }
    }
    
    internal static unsafe void ReleaseFirst(std.qg* a)
    {
        uint size = ((uint) (*((int*) a)));
        if (size != 0) { dxg(size); }
    }

    internal static unsafe long PositionToOffset(std.jl* a)
    {
        // Adds the 64-bit values at offsets 8 and 0; 100 and 24 give 124.
        return *((long*) (((sbyte*) a) + 8)) + *((long*) a);
    }

    internal static unsafe void ReleaseSecond(std.pf* a)
    {
        uint size = ((uint) (*((int*) (((sbyte*) a) + 4))));
        if (size != 0) { dlo(size); }
    }

    /// <summary>
    /// Takes both words and zeroes them in _Right, so a later ReleaseSecond on _Right skips dlo and
    /// only a holds the values.
    /// </summary>
    internal static unsafe std.pf* MoveConstruct(std.pf* a, std.pf* _Right)
    {
        *((int*) a) = *((int*) _Right);
        *((int*) (((sbyte*) a) + 4)) = *((int*) (((sbyte*) _Right) + 4));
        *((int*) _Right) = 0;
        *((int*) (((sbyte*) _Right) + 4)) = 0;
        return a;
    }

    internal static unsafe void ReleaseSecond(std.pg* a)
    {
        uint size = ((uint) (*((int*) (((sbyte*) a) + 4))));
        if (size != 0) { dlo(size); }
    }

    internal static unsafe void ReleaseSecond(std.ip* a)
    {
        uint size = ((uint) (*((int*) (((sbyte*) a) + 4))));
        if (size != 0) { dlo(size); }
    }
    
    internal static unsafe void Destroy(std.qo* a)
    {
        dza(a);
    }
    
    internal static unsafe void Destroy(std.qp* a)
    {
        dzd(a);
    }

    internal static unsafe std.qr* GetImpl(std.ka* a)
    {
        // The word at offset 36 is the only state used by GetImpl, SetImpl, IsEmpty and IsLocal.
        return ((std.qr*) *((int*) (((sbyte*) a) + 36)));
    }

    [return: Interop.MarshalAs(Interop.UnmanagedType.U1)]
    internal static unsafe bool IsEmpty(std.ka* a)
    {
        return *((int*) (((sbyte*) a) + 36)) == 0;
    }

    internal static unsafe std.qx* GetAllocator(std.kh* a)
    {
        return ((std.qx*) a);
    }
    
    internal static unsafe void Buy(std.kh* a, uint _Newcapacity)
    {
        // Points the first two words at the new block and the third at its end: capacity 10 puts
        // the end 280 bytes past the start, as each element takes 28 bytes. Nothing previously
        // held is freed or copied here.
        Mileria.GXW3.Dialog.Project.Native.UnitOperationDlg.ST_CREATE_UNIT_COMBO* _Newvec = Allocate(((std.qx*) a), _Newcapacity);
        *((int*) a) = ((int) (_Newvec));
        *((int*) (((sbyte*) a) + 4)) = ((int) (_Newvec));
        *((int*) (((sbyte*) a) + 8)) = ((int) (_Newcapacity)) * 28 + ((int) (_Newvec));
    }
    
    /// <summary>
    /// No state is copied; the target is returned unchanged.
    /// </summary>
    internal static unsafe std.qx* AllocatorCopy(std.qx* a, std.qx* _Al)
    {
        return a;
    }

    internal static unsafe void DestroyElement(std.pu* a, std.pt* _Ptr)
    {
    }
    
    internal static unsafe std.pu* GetNodeAllocator(std.gc* a)
    {
        // Both allocator views are the object's own address retyped, which is what
        // Destroy(std.gc*) passes to ech.
        return ((std.pu*) a);
    }

    internal static unsafe std.pu* GetNodeAllocatorConst(std.gc* a)
    {
        return ((std.pu*) a);
    }
    
    internal static unsafe std.ro* GetValueAllocator(std.gc* a)
    {
        return ((std.ro*) a);
    }

    internal static unsafe std.ro* GetValueAllocatorConst(std.gc* a)
    {
        return ((std.ro*) a);
    }
    
    internal static unsafe std.ro* AllocatorCopy(std.ro* a, std.ro* _Al)
    {
        return a;
    }
    
    internal static unsafe std.rs* GetAllocator(std.mq* a)
    {
        return ((std.rs*) a);
    }
    
    internal static unsafe void Buy(std.mq* a, uint _Newcapacity)
    {
        // Same three-word setup as Buy(std.kh*) with 4-byte elements, so capacity 10 puts the end
        // word 40 bytes past the start.
        Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* _Newvec = Allocate(((std.rs*) a), _Newcapacity);
        *((int*) a) = ((int) (_Newvec));
        *((int*) (((sbyte*) a) + 4)) = ((int) (_Newvec));
        *((int*) (((sbyte*) a) + 8)) = ((int) (_Newcapacity)) * 4 + ((int) (_Newvec));
    }
    
    internal static unsafe std.rs* AllocatorCopy(std.rs* a, std.rs* _Al)
    {
        return a;
    }

    [return: Interop.MarshalAs(Interop.UnmanagedType.U1)]
    internal static unsafe bool AutoGcRootIsValid(msclr.hl* a)
    {
        return GcRootTarget(((gz*) a)) != null;
    }
    
    internal static unsafe std.ob* GetAllocator(std.mk* a)
    {
        return ((std.ob*) a);
    }
    
    internal static unsafe void Buy(std.mk* a, uint _Newcapacity)
    {
        // Same setup for plain uint elements via Allocate(std.ob*).
        uint* _Newvec = Allocate(((std.ob*) a), _Newcapacity);
        *((int*) a) = ((int) (_Newvec));
        *((int*) (((sbyte*) a) + 4)) = ((int) (_Newvec));
        *((int*) (((sbyte*) a) + 8)) = ((int) (_Newcapacity)) * 4 + ((int) (_Newvec));
    }
    
    internal static unsafe void DestroyRange(std.mk* a, uint* _First, uint* _Last)
    {
    }
    
    internal static unsafe std.ob* AllocatorCopy(std.ob* a, std.ob* _Al)
    {
        return a;
    }
    
    [System.Security.SecuritySafeCritical]
    internal static unsafe object GcRootTarget(gz* a)
    {
        // Turns the stored word back into a GCHandle and returns its target; a zero word, as
        // GcRootFree leaves it, is rejected by GCHandle.FromIntPtr.
        return Interop.GCHandle.FromIntPtr(new System.IntPtr(*((int*) a))).Target;
    }

    internal static unsafe gz* GcRootConstruct(gz* a, object t)
    {
        // Each call allocates a new handle, so each needs its own GcRootFree.
        Interop.GCHandle tmp = Interop.GCHandle.Alloc(t);
        *((int*) a) = Interop.GCHandle.ToIntPtr(tmp).ToInt32();
        return a;
    }

    internal static unsafe void WStringConstructFrom(std.gx* a, std.gx* _Right, std.fh __unnamed001)
    {
        // Uses the same offsets and inline-or-pointer choice as WStringToString, then hands the
        // character pointer and count to dvu; the last parameter is not used.
        uint size = ((uint) (*((int*) (((sbyte*) _Right) + 16))));
        char* _Right_mem_ptr = (char*) _Right;
        
        if (8 <= *((uint*) (((sbyte*) _Right) + 20))) {
            _Right_mem_ptr = *(char**) _Right;
        }
        
        dvu(a, _Right_mem_ptr, size);
    }
    
    internal static unsafe std.nn* AllocatorCopy(std.nn* a, std.nn* _Al)
    {
        return a;
    }

    internal static unsafe void MoveAssignEqualAllocators(std.hb* a, std.hb* _Right, std._Equal_allocators __unnamed001)
    {
        // Same sequence as MoveAssign without the self check, so a and _Right must be different
        // objects.
        eof(a);
        enu(a, _Right);
    }
    
    internal static unsafe std.sl* AllocatorCopy(std.sl* a, std.sl* _Al)
    {
        return a;
    }

    internal static unsafe uint CStringLength(sbyte* _First)
    {
        sbyte* _Next = _First;
        while (*_Next != 0) {
            ++_Next;
        }

        return ((uint) (((int) (_Next - _First))));
    }

    internal static ushort EndOfFile()
    {
        // 65535 is the all-ones 16-bit value used as end of input by PutBack and NotEndOfFile.
        return 65535;
    }

    internal static unsafe ushort NotEndOfFile(ushort* _Meta)
    {
        ushort _Metaval = *_Meta;
        // The EOF value becomes 0 and every other value passes through, so the result never equals
        // EndOfFile.
        return (_Metaval == 65535) ? (((ushort) (0))) : (_Metaval);
    }

    [return: Interop.MarshalAs(Interop.UnmanagedType.U1)]
    internal static unsafe bool EqualIntType(ushort* _Left, ushort* _Right)
    {
        return *_Left == *_Right;
    }
    
    internal static unsafe ushort ToIntType(char* _Ch)
    {
        // Reinterprets the UTF-16 unit as its unsigned 16-bit code; ToCharType converts back.
        return *((ushort*) _Ch);
    }
    
    [return: Interop.MarshalAs(Interop.UnmanagedType.U2)]
    internal static unsafe char ToCharType(ushort* _Meta)
    {
        return ((char) (*_Meta));
    }

    [return: Interop.MarshalAs(Interop.UnmanagedType.U1)]
    internal static unsafe bool EqualChars(char* _Left, char* _Right)
    {
        return *((ushort*) _Left) == *((ushort*) _Right);
    }

    internal static unsafe uint WideStringLength(char* _First)
    {
        char* _Next = _First;
        // Counts 16-bit units before the first zero unit; "hi" followed by a zero unit gives 2.
        while (*((short*) _Next) != 0) {
            ++_Next;
        }

        return ((uint) (((int) (_Next - _First))));
    }
        
    internal static unsafe std.so* ConstructEmpty(std.so* a)
    {
        *((int*) a) = 0;
        *((int*) (((sbyte*) a) + 4)) = 0;
        return a;
    }

    internal static unsafe void ReleaseSecond(std.so* a)
    {
        uint size = ((uint) (*((int*) (((sbyte*) a) + 4))));
        if (size != 0) { dlo(size); }
    }

    internal static unsafe std.tc* GetImpl(std.qo* a)
    {
        return ((std.tc*) *((int*) (((sbyte*) a) + 36)));
    }

    [return: Interop.MarshalAs(Interop.UnmanagedType.U1)]
    internal static unsafe bool IsEmpty(std.qo* a)
    {
        return *((int*) (((sbyte*) a) + 36)) == 0;
    }

    internal static unsafe std.td* GetImpl(std.qp* a)
    {
        return ((std.td*) *((int*) (((sbyte*) a) + 36)));
    }

    [return: Interop.MarshalAs(Interop.UnmanagedType.U1)]
    internal static unsafe bool IsEmpty(std.qp* a)
    {
        return *((int*) (((sbyte*) a) + 36)) == 0;
    }

    internal static unsafe std.te* GetAllocator(std.jp* a)
    {
        return ((std.te*) a);
    }

    internal static unsafe void DestroyRange(std.jp* a, boost.filesystem.directory_iterator* _First, boost.filesystem.directory_iterator* _Last)
    {
        boost.filesystem.directory_iterator* _Ptr = _First;
        // Steps 4 bytes at a time, the size of one element, calling duh on each; _First equal to
        // _Last does nothing.
        for (; _Ptr != _Last; _Ptr = (boost.filesystem.directory_iterator*) ((sbyte*) _Ptr + 4)) {
            duh(((boost.jr*) _Ptr));
        }
    }

    internal static unsafe void SetImpl(std.ka* a, std.qr* _Ptr)
    {
        *((int*) (((sbyte*) a) + 36)) = ((int) (_Ptr));
    }
    
    [return: Interop.MarshalAs(Interop.UnmanagedType.U1)]
    internal static unsafe bool IsLocal(std.ka* a)
    {
       // True when the pointer at offset 36 equals the object's own start address, so it points
       // into the object itself.
       return *((int*) (((sbyte*) a) + 36)) == ((int) (a));
    }

    internal static unsafe std.qx* GetAllocator(std.tl* a)
    {
        return ((std.qx*) a);
    }

    internal static unsafe std.qx* GetAllocatorConst(std.kh* a)
    {
        return ((std.qx*) a);
    }
    
    internal static unsafe Mileria.GXW3.Dialog.Project.Native.UnitOperationDlg.ST_CREATE_UNIT_COMBO* Allocate(std.qx* a, uint _Count)
    {
        // 153391689 is the largest count whose byte size, times 28, still fits in 32 bits
        // (4294967292 bytes); larger counts go to emn.
        if (153391689 < _Count) {
            emn();
        }

        uint _Bytes = _Count * 28;
        void* block;
        // Blocks of 4096 bytes or more go to eme, smaller ones to @new: 100 elements (2800 bytes)
        // take @new, 200 (5600 bytes) take eme, and a count of 0 gives null with no call.
        if (_Bytes >= 4096) {
            block = eme(_Bytes);
        } else if (_Bytes != 0) {
            block = @new(_Bytes);
        } else {
            block = null;
        }
        return ((Mileria.GXW3.Dialog.Project.Native.UnitOperationDlg.ST_CREATE_UNIT_COMBO*) block);
    }

    internal static unsafe std.tp* GetAllocator(std.kj* a)
    {
        return ((std.tp*) a);
    }

    internal static unsafe std.tp* GetAllocatorConst(std.kj* a)
    {
        return ((std.tp*) a);
    }

    internal static unsafe void DestroyRange(std.kj* a, boost.any* _First, boost.any* _Last)
    {
        boost.any* _Ptr = _First;
        for (; _Ptr != _Last; _Ptr = (boost.any*) ((sbyte*) _Ptr + 4)) {
            // Calls egf with 0 on each 4-byte element from _First up to _Last.
            egf(_Ptr, 0u);
        }
    }
    
    internal static unsafe std.ro* GetAllocator(std.uu* a)
    {
        return ((std.ro*) a);
    }
    
    internal static unsafe std.ro* GetAllocatorConst(std.uu* a)
    {
        return ((std.ro*) a);
    }
    
    internal static unsafe std.rs* GetAllocator(std.vb* a)
    {
        return ((std.rs*) a);
    }
    
    internal static unsafe std.rs* GetAllocatorConst(std.mq* a)
    {
        return ((std.rs*) a);
    }

    internal static unsafe void DestroyRange(std.mq* a, Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* _First, Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* _Last)
    {
    }
    
    internal static unsafe Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* Allocate(std.rs* a, uint _Count)
    {
        // 1073741823 is the largest count whose size times 4 still fits in 32 bits; larger counts
        // go to emn.
        if (1073741823 < _Count) {
            emn();
        }

        uint _Bytes = _Count * 4;
        void* block;
        // Same split as the 28-byte Allocate: 1024 entries make 4096 bytes and take eme, 1023 take
        // @new.
        if (_Bytes >= 4096) {
            block = eme(_Bytes);
        } else if (_Bytes != 0) {
            block = @new(_Bytes);
        } else {
            block = null;
        }
        return ((Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY*) block);
    }

    /// <summary>
    /// Builds the mask bit by bit: bit 1 of _Mode clear adds 4, bit 2 clear adds 2, bit 8 set adds
    /// 8 and bit 4 set adds 16.
    /// </summary>
    internal static int ModeToPermissionMask(int _Mode)
    {
        int _Prmask = 0;
        // Starts at 4 only when bit 1 is clear, so mode 0 yields 6, mode 3 yields 0 and mode 5
        // yields 2|16 = 18.
        _Prmask = ((_Mode & 1) != 0) ? (_Prmask) : (4);
        if ((_Mode & 2) == 0) {
            _Prmask |= 2;
        }

        if ((_Mode & 8) != 0) {
            _Prmask |= 8;
        }

        if ((_Mode & 4) != 0) {
            _Prmask |= 16;
        }

        return _Prmask;
    }
        
    internal static unsafe std.ob* GetAllocator(std.vr* a)
    {
        return ((std.ob*) a);
    }

    internal static unsafe std.ob* GetAllocatorConst(std.mk* a)
    {
        return ((std.ob*) a);
    }

    internal static unsafe uint* Allocate(std.ob* a, uint _Count)
    {
        // Same guard and size split as Allocate(std.rs*), returning plain uint storage.
        if (1073741823 < _Count) {
            emn();
        }

        uint _Bytes = _Count * 4;
        void* block;
        if (_Bytes >= 4096) {
            block = eme(_Bytes);
        } else if (_Bytes != 0) {
            block = @new(_Bytes);
        } else {
            block = null;
        }
        return ((uint*) block);
    }

    internal static unsafe void SetImpl(std.qo* a, std.tc* _Ptr)
    {
        *((int*) (((sbyte*) a) + 36)) = ((int) (_Ptr));
    }
    
    [return: Interop.MarshalAs(Interop.UnmanagedType.U1)]
    internal static unsafe bool IsLocal(std.qo* a)
    {
        return *((int*) (((sbyte*) a) + 36)) == ((int) (a));
    }
    
    internal static unsafe void SetImpl(std.qp* a, std.td* _Ptr)
    {
        *((int*) (((sbyte*) a) + 36)) = ((int) (_Ptr));
    }
    
    [return: Interop.MarshalAs(Interop.UnmanagedType.U1)]
    internal static unsafe bool IsLocal(std.qp* a)
    {
        return *((int*) (((sbyte*) a) + 36)) == ((int) (a));
    }
    
    internal static unsafe std.te* GetAllocator(std.vz* a)
    {
        return ((std.te*) a);
    }
    
    internal static unsafe std.qx* GetAllocatorConst(std.tl* a)
    {
        return ((std.qx*) a);
    }

    internal static unsafe std.tp* GetAllocator(std.we* a)
    {
        return ((std.tp*) a);
    }

    internal static unsafe std.tp* GetAllocatorConst(std.we* a)
    {
        return ((std.tp*) a);
    }

    internal static unsafe std.rp* GetAllocator(std.gc* a)
    {
        return ((std.rp*) a);
    }
    
    internal static unsafe std.rs* GetAllocatorConst(std.vb* a)
    {
        return ((std.rs*) a);
    }

    internal static unsafe std.ob* GetAllocatorConst(std.vr* a)
    {
        return ((std.ob*) a);
    }
    
    internal static unsafe std.rp* GetAllocator(std.xs* a)
    {
        return ((std.rp*) a);
    }

    internal static unsafe std.og* Flush(std.og* _Ostr)
    {
        // Calls gre on the stream and returns it so calls can be chained.
        gre(_Ostr);
        return _Ostr;
    }

    internal static unsafe std.gx* Forward(std.gx* _Arg)
    {
        return _Arg;
    }
            
    internal static unsafe Mileria.GXW3.HardwareInfo.Native.IHWInfoProvider* GetFirst(std.im* a)
    {
        // Returns the first word as a pointer; ConstructEmpty(std.im*) leaves it null.
        return ((Mileria.GXW3.HardwareInfo.Native.IHWInfoProvider*) *((int*) a));
    }
    
    internal static unsafe string WideCharsToString(c.ch* _from_object)
    {
        // A null pointer gives null; otherwise characters are copied up to the first NUL, so the
        // source must be terminated.
        return (_from_object == null) ? (null) : (new string((char*) _from_object));
    }

    internal static unsafe Mileria.GXW3.Standard.ir* GetFirst(std.pf* a)
    {
        // MoveConstruct(std.pf*) moves this first word and leaves 0 behind in the source.
        return ((Mileria.GXW3.Standard.ir*) *((int*) a));
    }
    
    internal static unsafe Mileria.GXW3.Standard.qj* GetFirst(std.iu* a)
    {
        // Reads the first word as a pointer; ReleaseSecond(std.iu*) works on the second word
        // instead.
        return ((Mileria.GXW3.Standard.qj*) *((int*) a));
    }    
}

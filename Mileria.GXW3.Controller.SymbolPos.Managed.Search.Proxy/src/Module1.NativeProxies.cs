/*
 * Provides low-level helpers that read and write fixed byte offsets inside native structures: a
 * seeded 32-bit hash over a byte buffer, field accessors, assignment helpers and thin forwarding
 * calls. Proxy and holder helpers fetch a managed object from a slot with azg, cast it to an
 * indexer, converter or search interface, and call into it. Proxy null checks read the slot at
 * offset 8; holder null checks read offset 0. Search-engine helpers keep a GCHandle as a 4-byte
 * integer: bnv allocates it, bnt reads its target, and bnu frees it and zeroes the slot, so each
 * bnv needs one later bnu.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Hashes len bytes at key with seed and writes the 32-bit result to out, in three stages:
    /// whole 4-byte blocks, up to three leftover bytes, then a final mix with the length. Example:
    /// len 7 gives one block (bytes 0–3) and a 3-byte tail (bytes 4–6). With len 0, both stages are
    /// skipped and only seed ^ 0 is mixed.
    /// </summary>
    internal static unsafe void bgs(void* key, int len, uint seed, void* @out)
    {
        uint hash;
        int blockIndex;
        uint state;
        uint tail;
        int tailLength;
        byte* tailBytes;
        uint tailKey;
        uint mixed;
        uint block;
        void* blocksEnd;
        // Integer division drops the leftover bytes; they are handled as the tail below, and len &
        // 3 gives their count.
        int blockCount = len / 4;
        state = seed;
        // blocksEnd points just past the last whole block and also serves as the start of the tail
        // bytes.
        blocksEnd = (void*)((byte*)key + blockCount * 4);
        uint* blocks = (uint*)blocksEnd;
        // The index runs from -blockCount up to zero, so reading relative to the end pointer still
        // walks the blocks from the first one forward. With blockCount 2 it reads blocks[-2], then
        // blocks[-1].
        blockIndex = -blockCount;
        if (blockIndex != 0)
        {
            do
            {
                // Each block is multiplied, rotated left by 15, multiplied again and xored into
                // state. State is then rotated left by 13, multiplied by 5 and has a constant
                // subtracted. The signed multiply wraps to the same low 32 bits as an unsigned
                // one.
                block = (uint)((int)blocks[blockIndex] * -862048943);
                mixed = (block << 15 | block >> 17) * 461845907u ^ state;
                state = (mixed << 13 | mixed >> 19) * 5u - 430675100u;
                blockIndex++;
            }
            while (blockIndex != 0);
        }
        tailBytes = (byte*)blocksEnd;
        tail = 0;
        // Tail bytes are combined little-end first: with 3 bytes, byte 2 goes to bits 16–23, byte
        // 1 to bits 8–15 and byte 0 to bits 0–7.
        tailLength = len & 3;
        if (tailLength != 0)
        {
            // The two checks are not exclusive: length 3 sets byte 2 and then also adds byte 1,
            // length 2 adds only byte 1, and length 1 adds neither.
            if (tailLength == 3)
            {
                tail = (uint)tailBytes[2] << 16;
            }
            if (tailLength != 1)
            {
                tail = tail ^ (uint)tailBytes[1] << 8;
            }
            // The tail word gets the same multiply–rotate–multiply as a block, but it is only
            // xored into state, with no rotate-by-13 step afterwards.
            tailKey = (*tailBytes ^ tail) * 3432918353u;
            state = state ^ (tailKey << 15 | tailKey >> 17) * 461845907u;
        }
        // Mixing in the length separates inputs whose tails differ only in trailing zero bytes.
        // The three xor-shift steps (16, 13, 16) with two multiplies carry high bits into low bits
        // and back.
        hash = state ^ (uint)len;
        hash = (hash >> 16 ^ hash) * 2246822507u;
        hash = (hash >> 13 ^ hash) * 3266489909u;
        *(int*)@out = (int)(hash >> 16 ^ hash);
    }

    /// <summary>
    /// Stores four numbers as consecutive 4-byte integers at byte offsets 5, 9, 13 and 17. The last
    /// one ends at offset 21, the same 21-byte spacing used between the Version pointers returned
    /// below.
    /// </summary>
    internal static unsafe void bgu(Mileria.GXW3.AppEnvironment.Native.Version* self, int major, int minor, int build, int division)
    {
        *(int*)((byte*)self + 5) = major;
        *(int*)((byte*)self + 9) = minor;
        *(int*)((byte*)self + 13) = build;
        *(int*)((byte*)self + 17) = division;
        return;
    }

    /// <summary>
    /// Caches bwj's result in the static field atv; bgy, bgz and bim do the same for att, atr and
    /// asy.
    /// </summary>
    internal static void bgx()
    {
        atv = bwj();
        return;
    }

    internal static void bgy()
    {
        att = bwk();
        return;
    }

    internal static void bgz()
    {
        atr = bwl();
        return;
    }

    /// <summary>
    /// Clears the first 4-byte word and returns self, so bhr reports true until that word is set
    /// again.
    /// </summary>
    internal static unsafe boost.function_base* bhq(boost.function_base* self)
    {
        *(int*)self = 0;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bhr(boost.function_base* self)
    {
        return (*(int*)self == 0 ? true : false);
    }

    /// <summary>
    /// Tests only the lowest bit of the first word, so 2 reports false and 3 reports true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bhs(boost.function_base* self)
    {
        return (*(int*)self & 1) != 0;
    }

    /// <summary>
    /// Copies the single 4-byte value from t_ and returns self so assignments can chain; bhy does
    /// the same for its type.
    /// </summary>
    [SpecialName]
    internal static unsafe boost.serialization.version_type* bhv(boost.serialization.version_type* self, boost.serialization.version_type* t_)
    {
        *(int*)self = *(int*)t_;
        return self;
    }

    internal static unsafe void bhw(boost.multi_index.detail.scope_guard_impl_base* self)
    {
        *(sbyte*)self = 1;
    }

    /// <summary>
    /// Copies other's flag byte into self, then sets other's flag to 1, as bhw would. The order
    /// matters: setting other first would make self always receive 1.
    /// </summary>
    [SpecialName]
    internal static unsafe boost.multi_index.detail.scope_guard_impl_base* bhx(boost.multi_index.detail.scope_guard_impl_base* self, boost.multi_index.detail.scope_guard_impl_base* other)
    {
        *(byte*)self = *(byte*)other;
        *(sbyte*)other = 1;
        return self;
    }

    [SpecialName]
    internal static unsafe boost.serialization.collection_size_type* bhy(boost.serialization.collection_size_type* self, boost.serialization.collection_size_type* t_)
    {
        *(int*)self = *(int*)t_;
        return self;
    }

    /// <summary>
    /// Copies nothing from other and returns self unchanged.
    /// </summary>
    [SpecialName]
    internal static unsafe boost.multi_index.detail.unbounded_helper* bih(boost.multi_index.detail.unbounded_helper* self, boost.multi_index.detail.unbounded_helper* other)
    {
        return self;
    }

    internal static void bim()
    {
        asy = bwp();
        return;
    }

    /// <summary>
    /// Works on the member at byte offset 80: bpp is called on it first, then ctl on the same
    /// address viewed as std.eo.
    /// </summary>
    internal static unsafe void biv(std.of* self)
    {
        std.of* member = (std.of*)((byte*)self + 80);
        bpp(member);
        ctl((std.eo*)member);
    }

    /// <summary>
    /// Returns true when azg finds no object in the slot at byte offset 8, the inverse of
    /// hasTarget. bku, bmg and bmu repeat this pattern.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bjb(Mileria.GXW3.Controller.SymbolPos.Native.ProgramIndexerProxy* self)
    {
        int hasTarget;
        if (azg((ga*)((byte*)self + 8)) == null)
        {
            hasTarget = 0;
        }
        else
        {
            hasTarget = 1;
        }
        return ((ulong)hasTarget == 0 ? true : false);
    }

    /// <summary>
    /// bjc, bjd and bje step back from self by 79, 58 and 37 bytes. Each offset is 21 bytes past
    /// the previous one, the span that bgu's four integers end at.
    /// </summary>
    internal static unsafe Mileria.GXW3.AppEnvironment.Native.Version* bjc(Mileria.GXW3.Controller.SymbolPos.Native.ProgramIndexerProxy* self)
    {
        return (Mileria.GXW3.AppEnvironment.Native.Version*)((byte*)self - 79);
    }

    internal static unsafe Mileria.GXW3.AppEnvironment.Native.Version* bjd(Mileria.GXW3.Controller.SymbolPos.Native.ProgramIndexerProxy* self)
    {
        return (Mileria.GXW3.AppEnvironment.Native.Version*)((byte*)self - 58);
    }

    internal static unsafe Mileria.GXW3.AppEnvironment.Native.Version* bje(Mileria.GXW3.Controller.SymbolPos.Native.ProgramIndexerProxy* self)
    {
        return (Mileria.GXW3.AppEnvironment.Native.Version*)((byte*)self - 37);
    }

    /// <summary>
    /// Fetches the object in the slot at byte offset 16 and calls OnInitialize. The object must
    /// implement IProgramIndexer, since the as cast otherwise yields null and the call throws
    /// NullReferenceException.
    /// </summary>
    internal static unsafe void bjg(Mileria.GXW3.Controller.SymbolPos.Native.ProgramIndexerProxy* self)
    {
        (azg((ga*)((byte*)self + 16)) as Mileria.GXW3.Controller.SymbolPos.Managed.IProgramIndexer).OnInitialize();
    }

    /// <summary>
    /// Uses the same offset-16 lookup as bjg; only the called method differs, here and in bjm
    /// through bjp.
    /// </summary>
    internal static unsafe void bjl(Mileria.GXW3.Controller.SymbolPos.Native.ProgramIndexerProxy* self)
    {
        (azg((ga*)((byte*)self + 16)) as Mileria.GXW3.Controller.SymbolPos.Managed.IProgramIndexer).OnFinalize();
    }

    internal static unsafe void bjm(Mileria.GXW3.Controller.SymbolPos.Native.ProgramIndexerProxy* self)
    {
        (azg((ga*)((byte*)self + 16)) as Mileria.GXW3.Controller.SymbolPos.Managed.IProgramIndexer).OnSuspendBeginning();
    }

    internal static unsafe void bjn(Mileria.GXW3.Controller.SymbolPos.Native.ProgramIndexerProxy* self)
    {
        (azg((ga*)((byte*)self + 16)) as Mileria.GXW3.Controller.SymbolPos.Managed.IProgramIndexer).OnSuspendEnding();
    }

    internal static unsafe void bjo(Mileria.GXW3.Controller.SymbolPos.Native.ProgramIndexerProxy* self)
    {
        (azg((ga*)((byte*)self + 16)) as Mileria.GXW3.Controller.SymbolPos.Managed.IProgramIndexer).OnIdle();
    }

    internal static unsafe void bjp(Mileria.GXW3.Controller.SymbolPos.Native.ProgramIndexerProxy* self)
    {
        (azg((ga*)((byte*)self + 16)) as Mileria.GXW3.Controller.SymbolPos.Managed.IProgramIndexer).OnIndexableUpdated();
    }

    internal static unsafe void bkn(Mileria.GXW3.Controller.SymbolPos.Native.IPositionConverter* self)
    {
    }

    /// <summary>
    /// Uses the same offset-16 lookup, but the object must implement IPositionConverter.
    /// </summary>
    internal static unsafe void bks(Mileria.GXW3.Controller.SymbolPos.Native.PositionConverterProxy* self)
    {
        (azg((ga*)((byte*)self + 16)) as Mileria.GXW3.Controller.SymbolPos.Managed.IPositionConverter).FinalizeConvert();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bku(Mileria.GXW3.Controller.SymbolPos.Native.PositionConverterProxy* self)
    {
        int hasTarget;
        if (azg((ga*)((byte*)self + 8)) == null)
        {
            hasTarget = 0;
        }
        else
        {
            hasTarget = 1;
        }
        return ((ulong)hasTarget == 0 ? true : false);
    }

    /// <summary>
    /// Offsets 67, 46 and 25 back from self, again 21 bytes apart; bmh–bmj and bmv–bmx use the same
    /// three offsets for their types.
    /// </summary>
    internal static unsafe Mileria.GXW3.AppEnvironment.Native.Version* bkv(Mileria.GXW3.Controller.SymbolPos.Native.PositionConverterProxy* self)
    {
        return (Mileria.GXW3.AppEnvironment.Native.Version*)((byte*)self - 67);
    }

    internal static unsafe Mileria.GXW3.AppEnvironment.Native.Version* bkw(Mileria.GXW3.Controller.SymbolPos.Native.PositionConverterProxy* self)
    {
        return (Mileria.GXW3.AppEnvironment.Native.Version*)((byte*)self - 46);
    }

    internal static unsafe Mileria.GXW3.AppEnvironment.Native.Version* bkx(Mileria.GXW3.Controller.SymbolPos.Native.PositionConverterProxy* self)
    {
        return (Mileria.GXW3.AppEnvironment.Native.Version*)((byte*)self - 25);
    }

    /// <summary>
    /// Any nonzero byte at offset 4 counts as true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool blg(Mileria.GXW3.Controller.SymbolPos.Native.Search.FindReplaceLangOption* self)
    {
        return *(sbyte*)((byte*)self + 4) != 0;
    }

    /// <summary>
    /// Zeroes both 4-byte words and returns self.
    /// </summary>
    internal static unsafe std.ou* blk(std.ou* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Each setter resolves the engine from the handle slot at byte offset 4 through bnt and
    /// assigns one property. The slot must hold a live handle stored by bnv.
    /// </summary>
    internal static unsafe void bln(Mileria.GXW3.Controller.SymbolPos.Native.Search.StringSearchEngineProxy* self, int direction)
    {
        bnt((pd*)((byte*)self + 4)).SearchDirection = direction;
    }

    internal static unsafe void blo(Mileria.GXW3.Controller.SymbolPos.Native.Search.StringSearchEngineProxy* self, [MarshalAs(UnmanagedType.U1)] bool flag)
    {
        bnt((pd*)((byte*)self + 4)).CaseSensitive = flag;
    }

    internal static unsafe void blp(Mileria.GXW3.Controller.SymbolPos.Native.Search.StringSearchEngineProxy* self, [MarshalAs(UnmanagedType.U1)] bool flag)
    {
        bnt((pd*)((byte*)self + 4)).WordSearch = flag;
    }

    internal static unsafe void blq(Mileria.GXW3.Controller.SymbolPos.Native.Search.StringSearchEngineProxy* self, [MarshalAs(UnmanagedType.U1)] bool flag)
    {
        bnt((pd*)((byte*)self + 4)).IgnoreComment = flag;
    }

    /// <summary>
    /// Reads EnginePriority through the same handle slot.
    /// </summary>
    internal static unsafe int blr(Mileria.GXW3.Controller.SymbolPos.Native.Search.StringSearchEngineProxy* self)
    {
        return bnt((pd*)((byte*)self + 4)).EnginePriority;
    }

    /// <summary>
    /// Calls AfterSearchAll on the engine in the handle slot; blz calls AfterSearchAndReplaceAll
    /// the same way.
    /// </summary>
    internal static unsafe void bly(Mileria.GXW3.Controller.SymbolPos.Native.Search.StringSearchEngineProxy* self)
    {
        bnt((pd*)((byte*)self + 4)).AfterSearchAll();
    }

    internal static unsafe void blz(Mileria.GXW3.Controller.SymbolPos.Native.Search.StringSearchEngineProxy* self)
    {
        bnt((pd*)((byte*)self + 4)).AfterSearchAndReplaceAll();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bmg(Mileria.GXW3.Controller.SymbolPos.Native.Search.StringSearchEngineGeneratorProxy* self)
    {
        int hasTarget;
        if (azg((ga*)((byte*)self + 8)) == null)
        {
            hasTarget = 0;
        }
        else
        {
            hasTarget = 1;
        }
        return ((ulong)hasTarget == 0 ? true : false);
    }

    internal static unsafe Mileria.GXW3.AppEnvironment.Native.Version* bmh(Mileria.GXW3.Controller.SymbolPos.Native.Search.StringSearchEngineGeneratorProxy* self)
    {
        return (Mileria.GXW3.AppEnvironment.Native.Version*)((byte*)self - 67);
    }

    internal static unsafe Mileria.GXW3.AppEnvironment.Native.Version* bmi(Mileria.GXW3.Controller.SymbolPos.Native.Search.StringSearchEngineGeneratorProxy* self)
    {
        return (Mileria.GXW3.AppEnvironment.Native.Version*)((byte*)self - 46);
    }

    internal static unsafe Mileria.GXW3.AppEnvironment.Native.Version* bmj(Mileria.GXW3.Controller.SymbolPos.Native.Search.StringSearchEngineGeneratorProxy* self)
    {
        return (Mileria.GXW3.AppEnvironment.Native.Version*)((byte*)self - 25);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bmu(Mileria.GXW3.Controller.SymbolPos.Native.Diagram.DiagramInformationProxy* self)
    {
        int hasTarget;
        if (azg((ga*)((byte*)self + 8)) == null)
        {
            hasTarget = 0;
        }
        else
        {
            hasTarget = 1;
        }
        return ((ulong)hasTarget == 0 ? true : false);
    }

    internal static unsafe Mileria.GXW3.AppEnvironment.Native.Version* bmv(Mileria.GXW3.Controller.SymbolPos.Native.Diagram.DiagramInformationProxy* self)
    {
        return (Mileria.GXW3.AppEnvironment.Native.Version*)((byte*)self - 67);
    }

    internal static unsafe Mileria.GXW3.AppEnvironment.Native.Version* bmw(Mileria.GXW3.Controller.SymbolPos.Native.Diagram.DiagramInformationProxy* self)
    {
        return (Mileria.GXW3.AppEnvironment.Native.Version*)((byte*)self - 46);
    }

    internal static unsafe Mileria.GXW3.AppEnvironment.Native.Version* bmx(Mileria.GXW3.Controller.SymbolPos.Native.Diagram.DiagramInformationProxy* self)
    {
        return (Mileria.GXW3.AppEnvironment.Native.Version*)((byte*)self - 25);
    }

    /// <summary>
    /// Forwards both pointers to bxa and returns its result; the three functions below forward in
    /// the same way to bxd, bxg and bxj.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CreateDiagramIndexerProxy(std.oz* detacher, std.pa* service)
    {
        return bxa(detacher, service);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CreateDiagramPositionConverterProxy(std.oz* detacher, std.pa* service)
    {
        return bxd(detacher, service);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CreateDiagramSearchEngineGeneratorProxy(std.oz* detacher, std.pa* service)
    {
        return bxg(detacher, service);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CreateDiagramInformationProxy(std.oz* detacher, std.pa* service)
    {
        return bxj(detacher, service);
    }

    /// <summary>
    /// Holder accessors point forward from self by 46, 25 and 4 bytes, 21 bytes apart, whereas the
    /// proxy accessors point backward. The same offsets serve all three holder types.
    /// </summary>
    internal static unsafe Mileria.GXW3.AppEnvironment.Native.Version* bnd(Mileria.GXW3.ServiceBus.Native.dz* self)
    {
        return (Mileria.GXW3.AppEnvironment.Native.Version*)((byte*)self + 46);
    }

    internal static unsafe Mileria.GXW3.AppEnvironment.Native.Version* bne(Mileria.GXW3.ServiceBus.Native.dz* self)
    {
        return (Mileria.GXW3.AppEnvironment.Native.Version*)((byte*)self + 25);
    }

    internal static unsafe Mileria.GXW3.AppEnvironment.Native.Version* bnf(Mileria.GXW3.ServiceBus.Native.dz* self)
    {
        return (Mileria.GXW3.AppEnvironment.Native.Version*)((byte*)self + 4);
    }

    /// <summary>
    /// Holders keep their object slot at offset 0, so azg reads self directly; the result is true
    /// when azg yields null.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bng(Mileria.GXW3.ServiceBus.Native.dz* self)
    {
        int hasTarget;
        if (azg((ga*)self) == null)
        {
            hasTarget = 0;
        }
        else
        {
            hasTarget = 1;
        }
        return ((ulong)hasTarget == 0 ? true : false);
    }

    /// <summary>
    /// Passes the 4-byte value at offset 4 to bgk only when it is nonzero; bnp, bnr and boj repeat
    /// this for their types.
    /// </summary>
    internal static unsafe void bni(std.ox* self)
    {
        uint counter = (uint)*(int*)((byte*)self + 4);
        if (counter != 0)
        {
            bgk(counter);
        }
    }

    internal static unsafe Mileria.GXW3.AppEnvironment.Native.Version* bnj(Mileria.GXW3.ServiceBus.Native.StringSearchEngineGeneratorHolder* self)
    {
        return (Mileria.GXW3.AppEnvironment.Native.Version*)((byte*)self + 46);
    }

    internal static unsafe Mileria.GXW3.AppEnvironment.Native.Version* bnk(Mileria.GXW3.ServiceBus.Native.StringSearchEngineGeneratorHolder* self)
    {
        return (Mileria.GXW3.AppEnvironment.Native.Version*)((byte*)self + 25);
    }

    internal static unsafe Mileria.GXW3.AppEnvironment.Native.Version* bnl(Mileria.GXW3.ServiceBus.Native.StringSearchEngineGeneratorHolder* self)
    {
        return (Mileria.GXW3.AppEnvironment.Native.Version*)((byte*)self + 4);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bnm(Mileria.GXW3.ServiceBus.Native.StringSearchEngineGeneratorHolder* self)
    {
        int hasTarget;
        if (azg((ga*)self) == null)
        {
            hasTarget = 0;
        }
        else
        {
            hasTarget = 1;
        }
        return ((ulong)hasTarget == 0 ? true : false);
    }

    /// <summary>
    /// Yields null, rather than throwing, when the held object does not implement
    /// IStringSearchEngineGenerator; bob and bpa behave the same for their interfaces.
    /// </summary>
    internal static unsafe Mileria.GXW3.Controller.SymbolPos.Managed.Search.IStringSearchEngineGenerator bnn(Mileria.GXW3.ServiceBus.Native.StringSearchEngineGeneratorHolder* self)
    {
        return azg((ga*)self) as Mileria.GXW3.Controller.SymbolPos.Managed.Search.IStringSearchEngineGenerator;
    }

    internal static unsafe void bnp(std.ow* self)
    {
        uint counter = (uint)*(int*)((byte*)self + 4);
        if (counter != 0)
        {
            bgk(counter);
        }
    }

    /// <summary>
    /// Treats the first 4-byte word as a pointer and returns it; bns does the same.
    /// </summary>
    internal static unsafe Mileria.GXW3.Controller.SymbolPos.Native.Search.IResultLocalList* bnq(std.pb* self)
    {
        return (Mileria.GXW3.Controller.SymbolPos.Native.Search.IResultLocalList*)*(int*)self;
    }

    internal static unsafe void bnr(std.ov* self)
    {
        uint counter = (uint)*(int*)((byte*)self + 4);
        if (counter != 0)
        {
            bgk(counter);
        }
    }

    internal static unsafe Mileria.GXW3.Controller.SymbolPos.Native.Search.IResultRecord* bns(std.pc* self)
    {
        return (Mileria.GXW3.Controller.SymbolPos.Native.Search.IResultRecord*)*(int*)self;
    }

    /// <summary>
    /// The first word of pd holds a GCHandle as a 32-bit integer. It is widened to IntPtr, turned
    /// back into a GCHandle, and its Target is cast to IStringSearchEngine; the cast throws
    /// InvalidCastException for any other type.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Mileria.GXW3.Controller.SymbolPos.Managed.Search.IStringSearchEngine bnt(pd* self)
    {
        IntPtr handlePtr = new IntPtr(*(int*)self);
        return (Mileria.GXW3.Controller.SymbolPos.Managed.Search.IStringSearchEngine)((GCHandle)handlePtr).Target;
    }

    /// <summary>
    /// Each handle stored by bnv must be freed here exactly once; zeroing the slot afterwards marks
    /// it empty.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void bnu(pd* self)
    {
        IntPtr handlePtr = new IntPtr(*(int*)self);
        ((GCHandle)handlePtr).Free();
        *(int*)self = 0;
    }

    /// <summary>
    /// Allocates a normal GCHandle that keeps t reachable and stores it in the slot's first 4
    /// bytes. The IntPtr-to-int cast throws OverflowException if the value exceeds 32 bits. The
    /// slot holds one handle, so free any earlier one with bnu first.
    /// </summary>
    internal static unsafe pd* bnv(pd* self, Mileria.GXW3.Controller.SymbolPos.Managed.Search.IStringSearchEngine t)
    {
        IntPtr handlePtr = (IntPtr)GCHandle.Alloc(t);
        *(int*)self = (int)handlePtr;
        return self;
    }

    internal static unsafe Mileria.GXW3.AppEnvironment.Native.Version* bnx(Mileria.GXW3.ServiceBus.Native.PositionConverterHolder* self)
    {
        return (Mileria.GXW3.AppEnvironment.Native.Version*)((byte*)self + 46);
    }

    internal static unsafe Mileria.GXW3.AppEnvironment.Native.Version* bny(Mileria.GXW3.ServiceBus.Native.PositionConverterHolder* self)
    {
        return (Mileria.GXW3.AppEnvironment.Native.Version*)((byte*)self + 25);
    }

    internal static unsafe Mileria.GXW3.AppEnvironment.Native.Version* bnz(Mileria.GXW3.ServiceBus.Native.PositionConverterHolder* self)
    {
        return (Mileria.GXW3.AppEnvironment.Native.Version*)((byte*)self + 4);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool boa(Mileria.GXW3.ServiceBus.Native.PositionConverterHolder* self)
    {
        int hasTarget;
        if (azg((ga*)self) == null)
        {
            hasTarget = 0;
        }
        else
        {
            hasTarget = 1;
        }
        return ((ulong)hasTarget == 0 ? true : false);
    }

    internal static unsafe Mileria.GXW3.Controller.SymbolPos.Managed.IPositionConverter bob(Mileria.GXW3.ServiceBus.Native.PositionConverterHolder* self)
    {
        return azg((ga*)self) as Mileria.GXW3.Controller.SymbolPos.Managed.IPositionConverter;
    }

    /// <summary>
    /// Compares only the stored 4-byte pointers.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool boe(std.pe* self, std.pe* _Right)
    {
        return (*(int*)self != *(int*)_Right ? true : false);
    }

    /// <summary>
    /// Advances by 4 bytes, one IIndexable pointer, so bog then reads the next element.
    /// </summary>
    internal static unsafe std.pe* bof(std.pe* self)
    {
        *(int*)self = *(int*)self + 4;
        return self;
    }

    internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Symbols.IIndexable** bog(std.pe* self)
    {
        return (Mileria.GXW3.Entity.Native.Base.ProjectInfo.Symbols.IIndexable**)*(int*)self;
    }

    /// <summary>
    /// boh copies the word at offset 4 into result; boi copies the word at offset 0.
    /// </summary>
    internal static unsafe std.pe* boh(std.oi* self, std.pe* result)
    {
        *(int*)result = *(int*)((byte*)self + 4);
        return result;
    }

    internal static unsafe std.pe* boi(std.oi* self, std.pe* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    internal static unsafe void boj(std.pf* self)
    {
        uint counter = (uint)*(int*)((byte*)self + 4);
        if (counter != 0)
        {
            bgk(counter);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bok(std.pg* self, std.pg* _Right)
    {
        return (*(int*)self != *(int*)_Right ? true : false);
    }

    /// <summary>
    /// Returns the stored pointer plus 8 bytes, an address inside the element rather than its
    /// start.
    /// </summary>
    internal static unsafe std.ph* bom(std.pg* self)
    {
        return (std.ph*)(*(int*)self + 8);
    }

    internal static unsafe void boo(std.pi* self)
    {
        brv(self);
    }

    internal static unsafe std.pg* bop(std.oq* self, std.pg* result)
    {
        *(int*)result = *(int*)((byte*)self + 4);
        return result;
    }

    internal static unsafe void bor(std.pj* self)
    {
        bry(self);
    }

    /// <summary>
    /// bot returns bse's result for the same object; bou hands _right to bur and returns self.
    /// </summary>
    internal static unsafe Mileria.GXW3.Entity.Managed.EntityProvider bot(msclr.pk* self)
    {
        return bse((rf*)self);
    }

    internal static unsafe msclr.pk* bou(msclr.pk* self, Mileria.GXW3.Entity.Managed.EntityProvider _right)
    {
        bur(self, _right);
        return self;
    }

    /// <summary>
    /// Stores a new GCHandle to _ptr in the first 4 bytes, as bnv and ayg do.
    /// </summary>
    internal static unsafe msclr.pk* bov(msclr.pk* self, Mileria.GXW3.Entity.Managed.EntityProvider _ptr)
    {
        IntPtr handlePtr = (IntPtr)GCHandle.Alloc(_ptr);
        *(int*)self = (int)handlePtr;
        return self;
    }

    internal static unsafe Mileria.GXW3.AppEnvironment.Native.Version* bow(Mileria.GXW3.ServiceBus.Native.ProgramIndexerHolder* self)
    {
        return (Mileria.GXW3.AppEnvironment.Native.Version*)((byte*)self + 46);
    }

    internal static unsafe Mileria.GXW3.AppEnvironment.Native.Version* box(Mileria.GXW3.ServiceBus.Native.ProgramIndexerHolder* self)
    {
        return (Mileria.GXW3.AppEnvironment.Native.Version*)((byte*)self + 25);
    }

    internal static unsafe Mileria.GXW3.AppEnvironment.Native.Version* boy(Mileria.GXW3.ServiceBus.Native.ProgramIndexerHolder* self)
    {
        return (Mileria.GXW3.AppEnvironment.Native.Version*)((byte*)self + 4);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool boz(Mileria.GXW3.ServiceBus.Native.ProgramIndexerHolder* self)
    {
        int hasTarget;
        if (azg((ga*)self) == null)
        {
            hasTarget = 0;
        }
        else
        {
            hasTarget = 1;
        }
        return ((ulong)hasTarget == 0 ? true : false);
    }

    internal static unsafe Mileria.GXW3.Controller.SymbolPos.Managed.IProgramIndexer bpa(Mileria.GXW3.ServiceBus.Native.ProgramIndexerHolder* self)
    {
        return azg((ga*)self) as Mileria.GXW3.Controller.SymbolPos.Managed.IProgramIndexer;
    }

    internal static unsafe void bpf(Mileria.GXW3.Standard.pl* self, Mileria.GXW3.Standard.og* impl)
    {
        *(int*)((byte*)self + 4) = (int)impl;
        return;
    }

    /// <summary>
    /// Steps the current position back one byte, optionally writing _Meta there. This requires a
    /// non-null position past ctx's, and _Meta must be -1, equal the previous byte, or the flag bit
    /// with value 2 at offset 60 must be clear. The comparison uses (sbyte)_Meta, so 200 is
    /// compared as -56. Example: previous byte 65 with _Meta 65 steps back, writes 65 and returns
    /// 65.
    /// </summary>
    internal static unsafe int bpl(std.pm* self, int _Meta)
    {
        sbyte* current = ctw((std.ew*)self);
        if (current != null && (ulong)current > (ulong)ctx((std.ew*)self) && (-1 == _Meta || (sbyte)_Meta == *(current - 1) || (*(int*)((byte*)self + 60) & 2) == 0))
        {
            ctt((std.ew*)self, -1);
            if (!(-1 == _Meta))
            {
                *ctw((std.ew*)self) = (sbyte)_Meta;
            }
            // A successful request with -1 writes nothing and reports 0, keeping -1 for failure.
            return (_Meta == -1 ? 0 : _Meta);
        }
        return -1;
    }

    internal static unsafe msclr.dy* ayg(msclr.dy* self, object _ptr)
    {
        IntPtr handlePtr = (IntPtr)GCHandle.Alloc(_ptr);
        *(int*)self = (int)handlePtr;
        return self;
    }

    internal static unsafe void bpr(std.pn* self)
    {
        bso(self);
        return;
    }

    /// <summary>
    /// Capacity is (end of storage − first) &gt;&gt; 3, counted in 8-byte elements; requests that
    /// do not exceed it do nothing. Above 536870911 elements (× 8 = 4294967288, the largest
    /// multiple of 8 under 2^32), bsr is called before bsv.
    /// </summary>
    internal static unsafe void bps(std.po* self, uint _Newcapacity)
    {
        if (_Newcapacity > (uint)(*(int*)((byte*)self + 8) - *(int*)self >> 3))
        {
            if (_Newcapacity > 536870911)
            {
                bsr();
            }
            bsv(self, _Newcapacity);
        }
        return;
    }

    internal static unsafe void bpt(std.po* self, std.pf* _Val)
    {
        bpu(self, _Val);
        return;
    }

    /// <summary>
    /// When last equals end of storage there is no free slot, so bxv inserts at last; otherwise bpv
    /// fills the free slot. Either way the inserted element is returned.
    /// </summary>
    internal static unsafe std.pf* bpu(std.po* self, std.pf* value)
    {
        std.pf* inserted;
        uint last = (uint)*(int*)((byte*)self + 4);
        if ((int)last == *(int*)((byte*)self + 8))
        {
            int position = (int)last;
            inserted = bxv(self, position, value);
        }
        else
        {
            inserted = bpv(self, value);
        }
        return inserted;
    }

    /// <summary>
    /// Moves an 8-byte pair into the slot at last: zeroes the slot, copies both words from value,
    /// then zeroes value's words so the source is left empty. last then advances by 8, and the old
    /// last is returned.
    /// </summary>
    internal static unsafe std.pf* bpv(std.po* self, std.pf* value)
    {
        std.pf* slot = (std.pf*)*(int*)((byte*)self + 4);
        *(int*)slot = 0;
        *(int*)((byte*)slot + 4) = 0;
        *(int*)slot = *(int*)value;
        *(int*)((byte*)slot + 4) = *(int*)((byte*)value + 4);
        *(int*)value = 0;
        *(int*)((byte*)value + 4) = 0;
        int last = *(int*)((byte*)self + 4);
        int inserted = last;
        *(int*)((byte*)self + 4) = last + 8;
        return (std.pf*)inserted;
    }

    internal static unsafe void bpw(std.po* self)
    {
        bss(self);
        return;
    }

    /// <summary>
    /// Applies the same capacity check as bps for std.oe, calling bsy and btd.
    /// </summary>
    internal static unsafe void bpx(std.oe* self, uint _Newcapacity)
    {
        if (_Newcapacity > (uint)(*(int*)((byte*)self + 8) - *(int*)self >> 3))
        {
            if (_Newcapacity > 536870911)
            {
                bsy();
            }
            btd(self, _Newcapacity);
        }
        return;
    }

    internal static unsafe void bpy(std.oe* self, std.pq* _Val)
    {
        bpz(self, _Val);
        return;
    }

    internal static unsafe void bqb(std.oe* self)
    {
        bsz(self);
        return;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bqd(std.mv* self, std.mv* _Right)
    {
        return (*(int*)self != *(int*)_Right ? true : false);
    }

    /// <summary>
    /// Advances by 24 bytes, matching bqi's element size.
    /// </summary>
    internal static unsafe std.mv* bqe(std.mv* self)
    {
        *(int*)self = *(int*)self + 24;
        return self;
    }

    internal static unsafe std.dl* bqf(std.mv* self)
    {
        return (std.dl*)*(int*)self;
    }

    internal static unsafe std.mv* bqg(std.ec* self, std.mv* result)
    {
        *(int*)result = *(int*)((byte*)self + 4);
        return result;
    }

    internal static unsafe std.mv* bqh(std.ec* self, std.mv* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    /// <summary>
    /// Elements are 24 bytes, so capacity is the byte span / 24. 178956970 × 24 = 4294967280 is the
    /// largest such count within 32 bits; larger requests call bdc first.
    /// </summary>
    internal static unsafe void bqi(std.ec* self, uint _Newcapacity)
    {
        if (_Newcapacity > (uint)((*(int*)((byte*)self + 8) - *(int*)self) / 24))
        {
            if (_Newcapacity > 178956970)
            {
                bdc();
            }
            bti(self, _Newcapacity);
        }
        return;
    }

    internal static unsafe void bqj(std.ec* self)
    {
        bth(self);
        return;
    }

    /// <summary>
    /// A value of 8 or less at offset 16 means inline data, and nothing is freed. Above 8, a
    /// nonzero pointer at offset 0 goes to cta. Example: 8 keeps the storage, 9 frees it.
    /// </summary>
    internal static unsafe void bqk(boost.algorithm.detail.oa* self)
    {
        ulong isInline;
        if ((uint)*(int*)((byte*)self + 16) > 8)
        {
            isInline = 0;
        }
        else
        {
            isInline = 1;
        }
        if ((ulong)isInline == 0)
        {
            uint storage = (uint)*(int*)self;
            if (storage != 0)
            {
                cta(storage);
            }
        }
        return;
    }

    internal static unsafe void bqm(std.pv* self)
    {
        btl(self);
        return;
    }

    internal static unsafe void bqo(std.pw* self)
    {
        btp(self);
        return;
    }

    internal static unsafe boost.exception_detail.error_info_container* bqq(boost.exception_detail.qr* self)
    {
        return (boost.exception_detail.error_info_container*)*(int*)self;
    }

    internal static unsafe boost.exception_detail.qr* bqr(boost.exception_detail.qr* self, boost.exception_detail.qr* x)
    {
        btt(self, *(int*)x);
        return self;
    }

    internal static unsafe boost.exception_detail.qr* bqt(boost.exception_detail.qr* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Size is the word at offset 16: bqv tests it for zero and bqw returns it, and bqx and bqy do
    /// the same for std.dk.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bqv(std.dl* self)
    {
        return (*(int*)((byte*)self + 16) == 0 ? true : false);
    }

    internal static unsafe uint bqw(std.dl* self)
    {
        return (uint)*(int*)((byte*)self + 16);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bqx(std.dk* self)
    {
        return (*(int*)((byte*)self + 16) == 0 ? true : false);
    }

    internal static unsafe uint bqy(std.dk* self)
    {
        return (uint)*(int*)((byte*)self + 16);
    }

    /// <summary>
    /// Capacity at offset 20 decides where the bytes live. Below 16 they sit in the object's first
    /// 16 bytes; from 16 up, the first word points to them. Example: capacity 15 returns self,
    /// while 31 returns the stored pointer.
    /// </summary>
    internal static unsafe sbyte* bqz(std.dk* self)
    {
        ulong usesHeap;
        sbyte* data = (sbyte*)self;
        if (16 > (uint)*(int*)((byte*)self + 20))
        {
            usesHeap = 0;
        }
        else
        {
            usesHeap = 1;
        }
        if ((ulong)usesHeap != 0)
        {
            data = (sbyte*)*(int*)self;
        }
        return data;
    }

    /// <summary>
    /// The self-check keeps azz and bac from running when both pointers name the same object.
    /// </summary>
    internal static unsafe std.dk* bra(std.dk* self, std.dk* _Right)
    {
        if ((ulong)self != (ulong)_Right)
        {
            azz(self);
            bac(self, _Right);
        }
        return self;
    }

    internal static unsafe std.gd* brb(std.gd* self)
    {
        return self;
    }

    internal static unsafe std.qt* brf(std.qt* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Passes the stored pointer to btp only when it is nonzero; brh and bri do the same with btl
    /// and bsz.
    /// </summary>
    internal static unsafe void brg(std.qu* self)
    {
        uint pointer = (uint)*(int*)self;
        if (pointer != 0)
        {
            btp(pointer);
        }
        return;
    }

    internal static unsafe void brh(std.qv* self)
    {
        uint pointer = (uint)*(int*)self;
        if (pointer != 0)
        {
            btl(pointer);
        }
        return;
    }

    internal static unsafe void bri(std.qw* self)
    {
        uint pointer = (uint)*(int*)self;
        if (pointer != 0)
        {
            bsz(pointer);
        }
        return;
    }

    internal static unsafe sbyte* brj(sbyte* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Adds the 8-byte values at offsets 0 and 8; in the default unchecked context, overflow wraps.
    /// </summary>
    internal static unsafe long brk(std.eg* self)
    {
        return *(long*)((byte*)self + 8) + *(long*)self;
    }
}

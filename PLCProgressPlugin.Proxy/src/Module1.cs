/*
 * Low-level native helpers that work directly on 32-bit memory layouts: containers held as
 * first/last/end pointer triples, list iterators and a list head node, strings that keep short
 * text inline, and pairs whose word at offset 4 is released through azx. Buffer allocation follows
 * one shared pattern. First a count is checked so its byte size cannot wrap 32 bits. Then sizes of
 * 4096 bytes or more go to bnw, smaller nonzero sizes go to @new, and zero yields null. Move
 * helpers copy words to the destination and zero the source, so only one object still refers to
 * the memory. Pointers are stored as int throughout, so every layout assumes 4-byte pointers.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1 {
    /// <summary>
    /// Hashes len bytes at key with seed and writes the 32-bit result to output, in the MurmurHash3
    /// x86 32-bit manner: whole 4-byte blocks are mixed first, then the 0 to 3 leftover bytes, then
    /// a final avalanche.
    /// </summary>
    internal static unsafe void bbe(void* key, int len, uint seed, void* output) {
        int blockCount = len / 4;
        uint hash = seed;
        // tail points just past the last whole block; for len 7, blockCount is 1, tail is key+4,
        // and the leftover bytes are tail[0] to tail[2].
        byte* tail = (byte*)key + blockCount * 4;
        // blocks is based at tail and indexed with negative offsets, so blocks[-blockCount] is the
        // first block at key.
        uint* blocks = (uint*)tail;
        // Counting from -blockCount up to zero reads blocks in address order; with len below 4 the
        // body never runs.
        for (int index = -blockCount; index != 0; index++) {
            uint block = blocks[index] * 3432918353u;
            uint mixed = (block << 15 | block >> 17) * 461845907u ^ hash;
            hash = (mixed << 13 | mixed >> 19) * 5u - 430675100u;
        }
        uint remainderValue = 0u;
        // len & 3 is len mod 4, so len 7 leaves 3 bytes.
        int remainder = len & 3;
        // The checks cascade: remainder 3 puts tail[2] into bits 16-23, 2 or more adds tail[1]
        // into bits 8-15, and any nonzero remainder adds tail[0] and mixes once; remainder 0
        // leaves hash untouched here.
        if (remainder == 3) {
            remainderValue = (uint)tail[2] << 16;
        }
        if (remainder >= 2) {
            remainderValue ^= (uint)tail[1] << 8;
        }
        if (remainder != 0) {
            uint value = (tail[0] ^ remainderValue) * 3432918353u;
            hash ^= (value << 15 | value >> 17) * 461845907u;
        }
        // Folding in len keeps apart inputs that differ only by trailing zero bytes; one byte 0x61
        // and the two bytes 0x61,0x00 give the same tail value and differ only here.
        hash ^= (uint)len;
        // These shift-xor-multiply steps spread every input bit across the whole word before the
        // result is stored.
        hash = (hash >> 16 ^ hash) * 2246822507u;
        hash = (hash >> 13 ^ hash) * 3266489909u;
        *(uint*)output = hash >> 16 ^ hash;
    }
    
    /// <summary>
    /// Each call reruns bhi and overwrites amq; bbh does the same for amo with bhj.
    /// </summary>
    internal static void bbg() {
        amq = bhi();
    }
    
    internal static void bbh() {
        amo = bhj();
    }
    
    /// <summary>
    /// Sets the stored node pointer to 0 and returns self so construction can chain.
    /// </summary>
    internal static unsafe std.fl* bbi(std.fl* self) {
        *(int*)self = 0;
        return self;
    }
    
    internal static unsafe void bbj(std.fm* self, int* _Val) {
        bbk(self, _Val);
    }
    
    internal static unsafe void bbm(std.fm* self) {
        bdg(self);
    }
    
    /// <summary>
    /// Moves a first/last/end triple from _Right into self; each source word is read and then
    /// zeroed, so _Right ends empty and only self refers to the buffer.
    /// </summary>
    internal static unsafe std.fm* dbl(std.fm* self, std.fm* _Right) {
        int end = *(int*)((nint)_Right + 8);
        *(int*)((nint)_Right + 8) = 0;
        int last = *(int*)((nint)_Right + 4);
        *(int*)((nint)_Right + 4) = 0;
        int first = *(int*)_Right;
        *(int*)_Right = 0;
        *(int*)self = first;
        *(int*)((nint)self + 4) = last;
        *(int*)((nint)self + 8) = end;
        return self;
    }
    
    /// <summary>
    /// All three words null means both size (last - first) and capacity (end - first) are zero.
    /// </summary>
    internal static unsafe std.fm* bbn(std.fm* self) {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }
    
    /// <summary>
    /// Compares only the first word, the node pointer; bdj is the equality counterpart.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bbo(std.fl* self, std.fl* _Right) {
        return *(int*)self != *(int*)_Right;
    }
    
    /// <summary>
    /// The value sits 8 bytes into the node, after two link words; the node address is the first
    /// word of self. bdk does the same.
    /// </summary>
    internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.SlaveUnitItemData* bbq(std.fl* self) {
        return (Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.SlaveUnitItemData*)(*(int*)self + 8);
    }
    
    internal static unsafe std.fn* bbr(std.fn* self) {
        *(int*)self = 0;
        return self;
    }
    
    /// <summary>
    /// Copies self's first word into caller-provided result storage and returns that storage.
    /// </summary>
    internal static unsafe std.fp* bbs(std.fo* self, std.fp* result) {
        *(int*)result = *(int*)self;
        return result;
    }
    
    internal static unsafe void bbu(std.fo* self) {
        bdm(self);
    }
    
    /// <summary>
    /// Both words are zeroed first, then bdl allocates the head node and overwrites the first word;
    /// the second word stays 0.
    /// </summary>
    internal static unsafe std.fo* bbv(std.fo* self) {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        bdl(self);
        return self;
    }
    
    /// <summary>
    /// Size is (last - first) &gt;&gt; 1 in 16-bit units, so 10 used bytes give 5 elements: _Pos 0
    /// to 4 pass, and 5 or more calls bdo before the address first + _Pos*2 is formed.
    /// </summary>
    internal static unsafe ushort* bbw(std.fq* self, uint _Pos) {
        int first = *(int*)self;
        if ((uint)(*(int*)((nint)self + 4) - first >> 1) <= _Pos) {
            bdo();
        }
        return (ushort*)((int)(_Pos * 2u) + first);
    }
    
    /// <summary>
    /// Same element count as bbw: byte span shifted right by one.
    /// </summary>
    internal static unsafe uint bbx(std.fq* self) {
        return (uint)(*(int*)((nint)self + 4) - *(int*)self >> 1);
    }
    
    internal static unsafe void bby(std.fq* self) {
        bdp(self);
    }
    
    /// <summary>
    /// Hands the stored buffer to the caller and clears the field, so self no longer holds it.
    /// </summary>
    internal static unsafe sbyte* bcg(msclr.interop.details.gy* self) {
        int buffer = *(int*)self;
        *(int*)self = 0;
        return (sbyte*)buffer;
    }
    
    /// <summary>
    /// Reads the buffer without clearing it, so self keeps it.
    /// </summary>
    internal static unsafe sbyte* bch(msclr.interop.details.gy* self) {
        return (sbyte*)(*(int*)self);
    }
    
    /// <summary>
    /// Passes the stored word to cza; the field itself is not cleared.
    /// </summary>
    internal static unsafe void bci(msclr.interop.details.gy* self) {
        cza(*(int*)self);
    }
    
    /// <summary>
    /// Stores the result of cyz(_size) as self's buffer.
    /// </summary>
    internal static unsafe msclr.interop.details.gy* bcj(msclr.interop.details.gy* self, uint _size) {
        *(int*)self = (int)cyz(_size);
        return self;
    }
    
    /// <summary>
    /// The word at offset 20 decides the layout: at 8 or more, offset 0 holds a pointer to the
    /// 16-bit characters; below 8, they are stored inline from offset 0. bep sets it to 7, the
    /// inline case.
    /// </summary>
    internal static unsafe char* bck(std.fb* self) {
        char* result = (char*)self;
        bool isLarge = 8u <= (uint)(*(int*)((nint)self + 20));
        if (isLarge) {
            result = (char*)(*(int*)self);
        }
        return result;
    }
    
    /// <summary>
    /// Releases the word at offset 4 through azx when it is nonzero, then frees the 8-byte object
    /// only if flags bit 0 is set; with flags 0 only the release happens. The same address is
    /// returned even after the delete, so it must not be used then.
    /// </summary>
    internal static unsafe void* bcp(Mileria.GXW3.Standard.Detail.di* self, uint flags) {
        uint counter = (uint)(*(int*)((nint)self + 4));
        if (counter != 0u) {
            azx(counter);
        }
        if ((flags & 1u) != 0u) {
            delete((void*)self, 8u);
        }
        return (void*)self;
    }
    
    /// <summary>
    /// Stores the node pointer; list is not read.
    /// </summary>
    internal static unsafe std.fp* bcq(std.fp* self, std.hg* node, std.hh* list) {
        *(int*)self = (int)node;
        return self;
    }
    
    internal static unsafe std.hi* bcr(std.hi* self) {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }
    
    internal static unsafe void bcs(std.hl* self) {
    }
    
    internal static unsafe void bct(std.hm* self) {
    }
    
    /// <summary>
    /// Same release as bcp, without freeing self.
    /// </summary>
    internal static unsafe void bcu(Mileria.GXW3.Standard.Detail.di* self) {
        uint counter = (uint)(*(int*)((nint)self + 4));
        if (counter != 0u) {
            azx(counter);
        }
    }
    
    /// <summary>
    /// Overload that stores the node pointer; list is not read.
    /// </summary>
    internal static unsafe std.fl* bbi(std.fl* self, std.hg* node, std.hh* list) {
        *(int*)self = (int)node;
        return self;
    }
    
    internal static unsafe void bcv(std.hp* self) {
    }
    
    internal static unsafe void bcw(std.hq* self) {
    }
    
    /// <summary>
    /// Acts only when the held pointer is nonzero and leaves the field unchanged; bcy, bcz and bdd
    /// follow this pattern with beb, bdp and bdg.
    /// </summary>
    internal static unsafe void bcx(std.ht* self) {
        uint pointer = (uint)(*(int*)self);
        if (pointer != 0u) {
            bej(pointer);
        }
    }
    
    internal static unsafe void bcy(std.hu* self) {
        uint pointer = (uint)(*(int*)self);
        if (pointer != 0u) {
            beb(pointer);
        }
    }
    
    internal static unsafe void bcz(std.hv* self) {
        uint pointer = (uint)(*(int*)self);
        if (pointer != 0u) {
            bdp((std.fq*)pointer);
        }
    }
    
    /// <summary>
    /// Same release through azx of the word at offset 4.
    /// </summary>
    internal static unsafe void bda(std.dj* self) {
        uint counter = (uint)(*(int*)((nint)self + 4));
        if (counter != 0u) {
            azx(counter);
        }
    }
    
    /// <summary>
    /// Returns the first word as the controller pointer without changing what self holds.
    /// </summary>
    internal static unsafe Mileria.GXW3.Controller.Online.Native.OnlineOperation.PLCDataOperation.IPLCDataOperationDeleteController* bdb(std.hw* self) {
        return (Mileria.GXW3.Controller.Online.Native.OnlineOperation.PLCDataOperation.IPLCDataOperationDeleteController*)(*(int*)self);
    }
    
    internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.SlaveUnitItemData* bdc(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.SlaveUnitItemData* _Val) {
        return _Val;
    }
    
    internal static unsafe void bdd(std.hy* self) {
        uint pointer = (uint)(*(int*)self);
        if (pointer != 0u) {
            bdg((std.fm*)pointer);
        }
    }
    
    /// <summary>
    /// Reinterprets self at the same address, with no offset; dbo is identical.
    /// </summary>
    internal static unsafe std.hz* bde(std.fm* self) {
        return (std.hz*)self;
    }
    
    internal static unsafe std.hz* dbo(std.fm* self) {
        return (std.hz*)self;
    }
    
    internal static unsafe void bdf(std.fm* self, int* first, int* last) {
    }
    
    /// <summary>
    /// Allocates room for _Newcapacity 4-byte elements through bfy, sets first and last to the
    /// buffer, and sets end to buffer + 4*capacity; capacity 3 gives end = buffer+12 and size 0.
    /// Any earlier buffer pointer is overwritten, not freed.
    /// </summary>
    internal static unsafe void bdh(std.fm* self, uint _Newcapacity) {
        int* buffer = bfy((std.hz*)self, _Newcapacity);
        *(int*)self = (int)buffer;
        *(int*)((nint)self + 4) = (int)buffer;
        *(int*)((nint)self + 8) = (int)((int)_Newcapacity * 4 + (nint)buffer);
    }
    
    /// <summary>
    /// Returns self; _Al is not read.
    /// </summary>
    internal static unsafe std.hz* bdi(std.hz* self, std.hz* _Al) {
        return self;
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bdj(std.fl* self, std.fl* _Right) {
        return *(int*)self == *(int*)_Right;
    }
    
    internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.SlaveUnitItemData* bdk(std.fl* self) {
        return (Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.SlaveUnitItemData*)(*(int*)self + 8);
    }
    
    internal static unsafe std.fn* bbr(std.fn* self, std.hg* _Pnode, std.hh* _Plist) {
        *(int*)self = (int)_Pnode;
        return self;
    }
    
    internal static unsafe void bdl(std.fo* self) {
        std.hg* head = bgb((std.jl*)self, 1u);
        *(int*)head = (int)head;
        *(int*)((nint)head + 4) = (int)head;
        *(int*)self = (int)head;
    }
    
    internal static unsafe std.ib* bdn(std.fq* self) {
        return (std.ib*)self;
    }
    
    /// <summary>
    /// Same as bdh with 2-byte elements; capacity 5 gives end = buffer+10.
    /// </summary>
    internal static unsafe void bdq(std.fq* self, uint _Newcapacity) {
        ushort* buffer = bgf((std.ib*)self, _Newcapacity);
        *(int*)self = (int)buffer;
        *(int*)((nint)self + 4) = (int)buffer;
        *(int*)((nint)self + 8) = (int)((int)_Newcapacity * 2 + (nint)buffer);
    }
    
    internal static unsafe std.ih* bdr(std.ft* self) {
        return (std.ih*)self;
    }
    
    /// <summary>
    /// Copies the first word into result; bdx and bef do the same.
    /// </summary>
    internal static unsafe std.dk* bds(std.ft* self, std.dk* result) {
        *(int*)result = *(int*)self;
        return result;
    }
    
    internal static unsafe std.ih* bdu(std.ih* self, std.ih* _Al) {
        return self;
    }
    
    internal static unsafe std.ib* bdv(std.ib* self, std.ib* _Al) {
        return self;
    }
    
    internal static unsafe std.ik* bdw(std.fu* self) {
        return (std.ik*)self;
    }
    
    internal static unsafe std.dl* bdx(std.fu* self, std.dl* result) {
        *(int*)result = *(int*)self;
        return result;
    }
    
    internal static unsafe std.ik* bdz(std.ik* self, std.ik* _Al) {
        return self;
    }
    
    internal static unsafe std.fw* bea(std.fv* self) {
        return (std.fw*)self;
    }
    
    /// <summary>
    /// Same as bdh with 24-byte elements; capacity 2 gives end = buffer+48.
    /// </summary>
    internal static unsafe void bec(std.fv* self, uint _Newcapacity) {
        std.fb* buffer = bgk((std.fw*)self, _Newcapacity);
        *(int*)self = (int)buffer;
        *(int*)((nint)self + 4) = (int)buffer;
        *(int*)((nint)self + 8) = (int)((int)_Newcapacity * 24 + (nint)buffer);
    }
    
    internal static unsafe std.fw* bed(std.fw* self, std.fw* _Al) {
        return self;
    }
    
    internal static unsafe std.io* bee(std.fx* self) {
        return (std.io*)self;
    }
    
    internal static unsafe std.dm* bef(std.fx* self, std.dm* result) {
        *(int*)result = *(int*)self;
        return result;
    }
    
    internal static unsafe std.io* beh(std.io* self, std.io* _Al) {
        return self;
    }
    
    internal static unsafe std.fz* bei(std.fy* self) {
        return (std.fz*)self;
    }
    
    /// <summary>
    /// Elements are one byte, so capacity is already the byte count and needs no overflow check.
    /// With 0, first, last and end are all null.
    /// </summary>
    internal static unsafe void bek(std.fy* self, uint _Newcapacity) {
        void* buffer;
        if (_Newcapacity >= 4096u) {
            buffer = bnw(_Newcapacity);
        } else if (_Newcapacity != 0u) {
            buffer = @new(_Newcapacity);
        } else {
            buffer = null;
        }
        *(int*)self = (int)buffer;
        *(int*)((nint)self + 4) = (int)buffer;
        *(int*)((nint)self + 8) = (int)((nint)buffer + (int)_Newcapacity);
    }
    
    internal static unsafe void bel(std.fy* self, byte* _First, byte* _Last) {
    }
    
    internal static unsafe std.fz* bem(std.fz* self, std.fz* _Al) {
        return self;
    }
    
    internal static unsafe std.it* ben(std.fb* self) {
        return (std.it*)self;
    }
    
    internal static unsafe std.it* dbv(std.fb* self) {
        return (std.it*)self;
    }
    
    /// <summary>
    /// Resets to the empty inline state: length word at 16 is 0, capacity word at 20 is 7, and the
    /// first 16-bit unit is a terminating 0. It does not free any heap buffer the word at offset 0
    /// might hold.
    /// </summary>
    internal static unsafe void bep(std.fb* self) {
        *(int*)((nint)self + 16) = 0;
        *(int*)((nint)self + 20) = 7;
        *(short*)self = 0;
    }
    
    internal static unsafe void bet(std.hp._Bxty* self) {
    }
    
    /// <summary>
    /// Same inline-or-heap test as bck, with threshold 8; dbw is identical.
    /// </summary>
    internal static unsafe char* beu(std.hp* self) {
        char* result = (char*)self;
        bool isLarge = 8u <= (uint)(*(int*)((nint)self + 20));
        if (isLarge) {
            result = (char*)(*(int*)self);
        }
        return result;
    }
    
    internal static unsafe char* dbw(std.hp* self) {
        char* result = (char*)self;
        bool isLarge = 8u <= (uint)(*(int*)((nint)self + 20));
        if (isLarge) {
            result = (char*)(*(int*)self);
        }
        return result;
    }
    
    internal static unsafe std.it* bev(std.it* self, std.it* _Al) {
        return self;
    }
    
    /// <summary>
    /// Counts above 2147483647 call ayz before doubling, because _Count*2 would exceed 32 bits;
    /// 2147483647 gives 4294967294 bytes, which still fits.
    /// </summary>
    internal static unsafe char* bew(std.it* self, uint _Count) {
        if (_Count > 2147483647u) {
            ayz();
        }
        uint bytes = _Count * 2u;
        void* buffer;
        if (bytes >= 4096u) {
            buffer = bnw(bytes);
        } else if (bytes != 0u) {
            buffer = @new(bytes);
        } else {
            buffer = null;
        }
        return (char*)buffer;
    }
    
    /// <summary>
    /// Returns the pointer to the larger value; on a tie _Left wins, so with both values 5 _Left is
    /// returned.
    /// </summary>
    internal static unsafe uint* bex(uint* _Left, uint* _Right) {
        uint* result;
        if (*_Left >= *_Right) {
            result = _Left;
        } else {
            result = _Right;
        }
        return result;
    }
    
    internal static unsafe std.iv* bez(std.fa* self) {
        return (std.iv*)self;
    }
    
    internal static unsafe std.iv* dbx(std.fa* self) {
        return (std.iv*)self;
    }
    
    /// <summary>
    /// One-byte-character variant of bep: capacity word 15 and a single zero byte.
    /// </summary>
    internal static unsafe void bfb(std.fa* self) {
        *(int*)((nint)self + 16) = 0;
        *(int*)((nint)self + 20) = 15;
        *(sbyte*)self = 0;
    }
    
    internal static unsafe void bfe(std.hq._Bxty* self) {
    }
    
    /// <summary>
    /// The threshold is 16 here; below it the characters are inline.
    /// </summary>
    internal static unsafe sbyte* bff(std.hq* self) {
        sbyte* result = (sbyte*)self;
        bool isLarge = 16u <= (uint)(*(int*)((nint)self + 20));
        if (isLarge) {
            result = (sbyte*)(*(int*)self);
        }
        return result;
    }
    
    internal static unsafe std.iv* bfg(std.iv* self, std.iv* _Al) {
        return self;
    }
    
    /// <summary>
    /// Zeroes both words of the pair; bfk does the same.
    /// </summary>
    internal static unsafe std.dj* bfj(std.dj* self) {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }
    
    internal static unsafe std.hw* bfk(std.hw* self) {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }
    
    /// <summary>
    /// Stores the allocator pointer at offset 0 and clears offset 4; bfo and bfq do the same.
    /// </summary>
    internal static unsafe std.jb* bfm(std.jb* self, std.io* _Al_) {
        *(int*)self = (int)_Al_;
        *(int*)((nint)self + 4) = 0;
        return self;
    }
    
    internal static unsafe std.jc* bfo(std.jc* self, std.ik* _Al_) {
        *(int*)self = (int)_Al_;
        *(int*)((nint)self + 4) = 0;
        return self;
    }
    
    internal static unsafe std.jd* bfq(std.jd* self, std.ih* _Al_) {
        *(int*)self = (int)_Al_;
        *(int*)((nint)self + 4) = 0;
        return self;
    }
    
    /// <summary>
    /// Stores the node pointer; _Plist is not read. bfs and bft match.
    /// </summary>
    internal static unsafe std.dm* bfr(std.dm* self, std.je* _Pnode, std.jf* _Plist) {
        *(int*)self = (int)_Pnode;
        return self;
    }
    
    internal static unsafe std.dl* bfs(std.dl* self, std.jg* _Pnode, std.jh* _Plist) {
        *(int*)self = (int)_Pnode;
        return self;
    }
    
    internal static unsafe std.dk* bft(std.dk* self, std.ji* _Pnode, std.jj* _Plist) {
        *(int*)self = (int)_Pnode;
        return self;
    }
    
    /// <summary>
    /// Copies both words and then zeroes the source, so a later bda acts only on self's word at
    /// offset 4.
    /// </summary>
    internal static unsafe std.dj* dby(std.dj* self, std.dj* _Right) {
        *(int*)self = *(int*)_Right;
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        return self;
    }
    
    /// <summary>
    /// Same azx release of the word at offset 4.
    /// </summary>
    internal static unsafe void bfv(std.hw* self) {
        uint counter = (uint)(*(int*)((nint)self + 4));
        if (counter != 0u) {
            azx(counter);
        }
    }
    
    internal static unsafe std.hz* bfw(std.jk* self) {
        return (std.hz*)self;
    }
    
    internal static unsafe std.hz* dbz(std.jk* self) {
        return (std.hz*)self;
    }
    
    internal static unsafe void bfx(std.fm* self, int* _First, int* _Last) {
    }
    
    /// <summary>
    /// 1073741823 is the largest count whose byte size fits 32 bits: 1073741823*4 = 4294967292.
    /// </summary>
    internal static unsafe int* bfy(std.hz* self, uint _Count) {
        if (_Count > 1073741823u) {
            ayz();
        }
        uint bytes = _Count * 4u;
        void* buffer;
        if (bytes >= 4096u) {
            buffer = bnw(bytes);
        } else if (bytes != 0u) {
            buffer = @new(bytes);
        } else {
            buffer = null;
        }
        return (int*)buffer;
    }
    
    internal static unsafe std.jl* bga(std.fo* self) {
        return (std.jl*)self;
    }
    
    internal static unsafe std.hg* bgb(std.jl* self, uint _Count) {
        if (_Count > 41297762u) {
            ayz();
        }
        uint bytes = _Count * 104u;
        void* buffer;
        if (bytes >= 4096u) {
            buffer = bnw(bytes);
        } else if (bytes != 0u) {
            buffer = @new(bytes);
        } else {
            buffer = null;
        }
        return (std.hg*)buffer;
    }
    
    internal static unsafe std.ib* bgc(std.jm* self) {
        return (std.ib*)self;
    }
    
    internal static unsafe std.ib* dbp(std.fq* self) {
        return (std.ib*)self;
    }
    
    internal static unsafe void bgd(std.fq* self, ushort* _First, ushort* _Last) {
    }
    
    internal static unsafe std.ih* bge(std.jo* self) {
        return (std.ih*)self;
    }
    
    internal static unsafe std.ih* dbq(std.ft* self) {
        return (std.ih*)self;
    }
    
    /// <summary>
    /// 2-byte elements, with the same limit and split as bew.
    /// </summary>
    internal static unsafe ushort* bgf(std.ib* self, uint _Count) {
        if (_Count > 2147483647u) {
            ayz();
        }
        uint bytes = _Count * 2u;
        void* buffer;
        if (bytes >= 4096u) {
            buffer = bnw(bytes);
        } else if (bytes != 0u) {
            buffer = @new(bytes);
        } else {
            buffer = null;
        }
        return (ushort*)buffer;
    }
    
    internal static unsafe std.ik* bgh(std.jp* self) {
        return (std.ik*)self;
    }
    
    internal static unsafe std.ik* dbr(std.fu* self) {
        return (std.ik*)self;
    }
    
    internal static unsafe std.fw* bgi(std.jq* self) {
        return (std.fw*)self;
    }
    
    internal static unsafe std.fw* dbs(std.fv* self) {
        return (std.fw*)self;
    }
    
    /// <summary>
    /// 24-byte elements: 178956970*24 = 4294967280 still fits 32 bits.
    /// </summary>
    internal static unsafe std.fb* bgk(std.fw* self, uint _Count) {
        if (_Count > 178956970u) {
            ayz();
        }
        uint bytes = _Count * 24u;
        void* buffer;
        if (bytes >= 4096u) {
            buffer = bnw(bytes);
        } else if (bytes != 0u) {
            buffer = @new(bytes);
        } else {
            buffer = null;
        }
        return (std.fb*)buffer;
    }
    
    internal static unsafe std.io* bgm(std.jr* self) {
        return (std.io*)self;
    }
    
    internal static unsafe std.io* dbt(std.fx* self) {
        return (std.io*)self;
    }
    
    internal static unsafe std.fz* bgn(std.js* self) {
        return (std.fz*)self;
    }
    
    internal static unsafe std.fz* dbu(std.fy* self) {
        return (std.fz*)self;
    }
    
    /// <summary>
    /// Byte counts go straight to the size split with no overflow check.
    /// </summary>
    internal static unsafe byte* bgo(std.fz* self, uint _Count) {
        void* buffer;
        if (_Count >= 4096u) {
            buffer = bnw(_Count);
        } else if (_Count != 0u) {
            buffer = @new(_Count);
        } else {
            buffer = null;
        }
        return (byte*)buffer;
    }
    
    internal static unsafe std.it* bgq(std.hl* self) {
        return (std.it*)self;
    }
    
    internal static unsafe std.it* dcg(std.hl* self) {
        return (std.it*)self;
    }
    
    /// <summary>
    /// Returns a fixed limit and never reads self; bgw, bhg and bhh are fixed too.
    /// </summary>
    internal static unsafe uint bgr(std.fb* self) {
        return 2147483646u;
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bgs(std.hp* self) {
        return 8u <= (uint)(*(int*)((nint)self + 20));
    }
    
    internal static unsafe std.it* bgt(std.it* self) {
        return self;
    }
    
    internal static unsafe std.iv* bgu(std.hm* self) {
        return (std.iv*)self;
    }
    
    internal static unsafe std.iv* dch(std.hm* self) {
        return (std.iv*)self;
    }
    
    internal static unsafe void bgv(std.fa* self, std.fa* _Right) {
    }
    
    internal static unsafe uint bgw(std.fa* self) {
        return 2147483647u;
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bgy(std.hq* self) {
        // Same test with threshold 16, matching bff.
        return 16u <= (uint)(*(int*)((nint)self + 20));
    }
    
    /// <summary>
    /// Same as bgo, returning one-byte characters.
    /// </summary>
    internal static unsafe sbyte* bgz(std.iv* self, uint _Count) {
        void* buffer;
        if (_Count >= 4096u) {
            buffer = bnw(_Count);
        } else if (_Count != 0u) {
            buffer = @new(_Count);
        } else {
            buffer = null;
        }
        return (sbyte*)buffer;
    }
    
    /// <summary>
    /// Copies one element; bhc does the same for 16-bit characters.
    /// </summary>
    internal static unsafe void bhb(sbyte* _Left, sbyte* _Right) {
        *_Left = *_Right;
    }
    
    internal static unsafe void bhc(char* _Left, char* _Right) {
        *_Left = *_Right;
    }
    
    /// <summary>
    /// Counts 16-bit units up to, not including, the first zero unit. Units 'h','i',0 give 2, and
    /// an immediate zero gives 0. The text must be zero-terminated.
    /// </summary>
    internal static unsafe uint bhd(char* _First) {
        char* end = _First;
        while (*(short*)end != 0) {
            end++;
        }
        return (uint)(end - _First);
    }
    
    /// <summary>
    /// Moves _Count 16-bit units (_Count&lt;&lt;1 bytes) with memmove, so overlapping ranges are
    /// handled; returns the destination.
    /// </summary>
    internal static unsafe char* bhe(char* _First1, char* _First2, uint _Count) {
        memmove((void*)_First1, (void*)_First2, _Count << 1);
        return _First1;
    }
    
    internal static unsafe std.jl* bhf(std.jy* self) {
        return (std.jl*)self;
    }
    
    internal static unsafe std.ib* dca(std.jm* self) {
        return (std.ib*)self;
    }
    
    internal static unsafe std.ih* dcb(std.jo* self) {
        return (std.ih*)self;
    }
    
    internal static unsafe std.ik* dcc(std.jp* self) {
        return (std.ik*)self;
    }
    
    internal static unsafe std.fw* dcd(std.jq* self) {
        return (std.fw*)self;
    }
    
    internal static unsafe std.io* dce(std.jr* self) {
        return (std.io*)self;
    }
    
    internal static unsafe std.fz* dcf(std.js* self) {
        return (std.fz*)self;
    }
    
    internal static unsafe uint bhg(std.it* allocator) {
        return 2147483647u;
    }
    
    internal static unsafe uint bhh(std.iv* allocator) {
        return uint.MaxValue;
    }
    
    internal static unsafe int* bhk(int* _Arg) {
        return _Arg;
    }
    
    internal static unsafe int* bhl(int* _Arg) {
        return _Arg;
    }
    
    internal static unsafe int* bhm(int* _Ptr) {
        return _Ptr;
    }
    
    /// <summary>
    /// Stores *value into *_Ptr; the allocator is not read.
    /// </summary>
    internal static unsafe void bhn(std.hz* allocator, int* _Ptr, int* value) {
        *_Ptr = *value;
    }
    
    internal static unsafe std.hz* bhp(std.hz* _Arg) {
        return _Arg;
    }
    
    /// <summary>
    /// Exchanges the slot: it holds the new value afterwards and the old one is returned; old A and
    /// new B leave B in the slot and return A.
    /// </summary>
    internal static unsafe int* bhq(int** _Val, void** _New_val) {
        int oldValue = *(int*)_Val;
        *(int*)_Val = *(int*)_New_val;
        return (int*)oldValue;
    }
    
    /// <summary>
    /// Copies the three given pointers into first, last and end; the tag and allocator are not
    /// stored.
    /// </summary>
    internal static unsafe std.jk* bhr(std.jk* self, std._One_then_variadic_args_t tag, std.hz* _Val1, int** first, int** last, int** end) {
        *(int*)self = *(int*)first;
        *(int*)((nint)self + 4) = *(int*)last;
        *(int*)((nint)self + 8) = *(int*)end;
        return self;
    }
    
    /// <summary>
    /// Builds an empty triple; bhu does the same with a different tag.
    /// </summary>
    internal static unsafe std.jk* bhs(std.jk* self, std._One_then_variadic_args_t tag, std.hz* _Val1) {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }
    
    /// <summary>
    /// Forwards to bmh with self reinterpreted as the allocator, passed last; bhz, big and bik
    /// forward to bml, bms and bmx the same way.
    /// </summary>
    internal static unsafe int* bht(std.fm* self, int* _First, int* _Last, int* _Dest) {
        return bmh(_First, _Last, _Dest, (std.hz*)self);
    }
    
    internal static unsafe std.jk* bhu(std.jk* self, std._Zero_then_variadic_args_t tag) {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }
    
    internal static unsafe std.hh* bhw(std.hh* _Val) {
        return _Val;
    }
    
    internal static unsafe std.jy* bhx(std.jy* self, std._Zero_then_variadic_args_t tag) {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }
    
    internal static unsafe std.jm* bhy(std.jm* self, std._One_then_variadic_args_t tag, std.ib* _Val1) {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }
    
    internal static unsafe ushort* bhz(std.fq* self, ushort* _First, ushort* _Last, ushort* _Dest) {
        return bml(_First, _Last, _Dest, (std.ib*)self);
    }
    
    internal static unsafe std.jo* bib(std.jo* self, std._One_then_variadic_args_t tag, std.ih* _Val1) {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }
    
    internal static unsafe std.jp* bid(std.jp* self, std._One_then_variadic_args_t tag, std.ik* _Val1) {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }
    
    internal static unsafe std.jq* bif(std.jq* self, std._One_then_variadic_args_t tag, std.fw* _Val1) {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }
    
    internal static unsafe std.fb* big(std.fv* self, std.fb* _First, std.fb* _Last, std.fb* _Dest) {
        return bms(_First, _Last, _Dest, (std.fw*)self);
    }
    
    internal static unsafe std.jr* bih(std.jr* self, std._One_then_variadic_args_t tag, std.io* _Val1) {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }
    
    internal static unsafe std.js* bij(std.js* self, std._One_then_variadic_args_t tag, std.fz* _Val1) {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }
    
    internal static unsafe byte* bik(std.fy* self, byte* _First, byte* _Last, byte* _Dest) {
        return bmx(_First, _Last, _Dest, (std.fz*)self);
    }
    
    internal static unsafe char* bil(char* _Ptr) {
        return _Ptr;
    }
    
    /// <summary>
    /// Returns the pointer to the smaller value; on a tie _Left wins.
    /// </summary>
    internal static unsafe uint* bim(uint* _Left, uint* _Right) {
        uint* result;
        if (*_Right >= *_Left) {
            result = _Left;
        } else {
            result = _Right;
        }
        return result;
    }
    
    internal static unsafe std.iv* bip(std.iv* _Arg) {
        return _Arg;
    }
    
    internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.SlaveUnitItemData* bir(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.SlaveUnitItemData* _Val) {
        return _Val;
    }
    
    internal static unsafe void bis(std.hg** _Obj, std.hg** value) {
        *(int*)_Obj = *(int*)value;
    }
    
    /// <summary>
    /// Frees one 104-byte node, the same per-node size bgb allocates.
    /// </summary>
    internal static unsafe void biu(std.jl* _Al, std.hg* _Ptr) {
        delete((void*)_Ptr, 104u);
    }
    
    /// <summary>
    /// Frees a 12-byte node; bix and biz free 88-byte nodes.
    /// </summary>
    internal static unsafe void biv(std.ih* _Al, std.ji* _Ptr) {
        delete((void*)_Ptr, 12u);
    }
    
    internal static unsafe void bix(std.ik* _Al, std.jg* _Ptr) {
        delete((void*)_Ptr, 88u);
    }
    
    internal static unsafe void biz(std.io* _Al, std.je* _Ptr) {
        delete((void*)_Ptr, 88u);
    }
    
    internal static unsafe void bjb(byte* _First, byte* _Last, std.fz* _Al) {
    }
    
    internal static unsafe void bjc(char** _Obj) {
    }
    
    internal static unsafe void bje(char** _Obj, char** value) {
        *(int*)_Obj = *(int*)value;
    }
    
    /// <summary>
    /// Converts a count of 2-byte units to bytes, with the same overflow check as bew.
    /// </summary>
    internal static uint bjf(uint _Count) {
        if (_Count > 2147483647u) {
            ayz();
        }
        return _Count << 1;
    }
    
    internal static unsafe void* bjg(uint _Bytes) {
        if (_Bytes >= 4096u) {
            return bnw(_Bytes);
        }
        if (_Bytes != 0u) {
            return @new(_Bytes);
        }
        return null;
    }
    
    internal static unsafe void bji(sbyte** _Obj) {
    }
    
    internal static unsafe void bjj(sbyte** _Obj, sbyte** value) {
        *(int*)_Obj = *(int*)value;
    }
    
    internal static unsafe sbyte* bjk(sbyte* _Ptr) {
        return _Ptr;
    }
    
    internal static unsafe void bjl(sbyte** _Obj, sbyte** value) {
        *(int*)_Obj = *(int*)value;
    }
    
    internal static unsafe void bjm(std.je** _Obj, std.je** value) {
        *(int*)_Obj = *(int*)value;
    }
    
    /// <summary>
    /// Same exchange as bhq; bjq and bjt match.
    /// </summary>
    internal static unsafe std.je* bjn(std.je** _Val, std.je** _New_val) {
        int oldValue = *(int*)_Val;
        *(int*)_Val = *(int*)_New_val;
        return (std.je*)oldValue;
    }
    
    /// <summary>
    /// Runs boz on the value 8 bytes into the node before freeing the whole 88 bytes, so the value
    /// is torn down while its memory is still valid.
    /// </summary>
    internal static unsafe void bjo(std.io* _Al, std.je* _Ptr) {
        boz((Mileria.GXW3.Controller.Online.Native.OnlineOperation.PLCDataOperation.OverWriteFilesViewInfo*)((nint)_Ptr + 8));
        delete((void*)_Ptr, 88u);
    }
    
    internal static unsafe void bjp(std.jg** _Obj, std.jg** value) {
        *(int*)_Obj = *(int*)value;
    }
    
    internal static unsafe std.jg* bjq(std.jg** _Val, std.jg** _New_val) {
        int oldValue = *(int*)_Val;
        *(int*)_Val = *(int*)_New_val;
        return (std.jg*)oldValue;
    }
    
    /// <summary>
    /// Same order as bjo, with bpa tearing down the value.
    /// </summary>
    internal static unsafe void bjr(std.ik* _Al, std.jg* _Ptr) {
        bpa((Mileria.GXW3.Controller.Online.Native.OnlineOperation.PLCDataOperation.STCheckDuplicatePouResult*)((nint)_Ptr + 8));
        delete((void*)_Ptr, 88u);
    }
    
    internal static unsafe void bjs(std.ji** _Obj, std.ji** value) {
        *(int*)_Obj = *(int*)value;
    }
    
    internal static unsafe std.ji* bjt(std.ji** _Val, std.ji** _New_val) {
        int oldValue = *(int*)_Val;
        *(int*)_Val = *(int*)_New_val;
        return (std.ji*)oldValue;
    }
    
    /// <summary>
    /// Frees a 12-byte node, like biv.
    /// </summary>
    internal static unsafe void bju(std.ih* _Al, std.ji* _Ptr) {
        delete((void*)_Ptr, 12u);
    }
    
    internal static unsafe std.dj* bjv(std.dj* _Arg) {
        return _Arg;
    }
}

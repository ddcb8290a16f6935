/*
 * Helpers that lay out and manage native container memory through raw pointers at fixed byte
 * offsets. They size and allocate blocks, check additions and byte sizes for overflow, and build
 * and tear down vector headers, list heads and tree heads. Every allocator here follows one
 * routing rule: a byte size too large for a uint goes to dfw first, 4096 bytes or more come from
 * eyl, smaller non-zero sizes come from @new, and zero gives null. The list head and the tree head
 * are self-linked sentinel nodes, and EraseTree stops on the marker byte that CreateTreeHead sets.
 * Many members only return their argument or have empty bodies, so they do no work of their own.
 */
#pragma warning disable 105, 109, 114, 219, 162

internal unsafe partial class Module1
{
    /// <summary>
    /// Turns a count of 32-bit elements into bytes and allocates that many; the allocator argument
    /// is never read. Counts above 1073741823 go to dfw first, because that is the largest count
    /// whose product with four still fits in a uint (1073741823 * 4 = 4294967292).
    /// </summary>
    internal static unsafe uint* AllocateUIntArray(std.qa* allocator, uint _Count)
    {
        if (_Count > 1073741823u)
        {
            dfw();
        }
        // Example: 1000 elements give 4000 bytes, which is under 4096, so the block comes from
        // @new. 1024 elements give exactly 4096 bytes and take the eyl branch instead.
        uint byteCount = _Count * 4u;
        void* block;
        if (byteCount >= 4096u)
        {
            block = eyl(byteCount);
        }
        else if (byteCount != 0u)
        {
            block = @new(byteCount);
        }
        else
        {
            // A zero count returns null instead of a zero-byte block, so callers must accept null
            // for an empty array.
            block = null;
        }
        return (uint*)block;
    }

    /// <summary>
    /// Reinterprets the pair's own address as its first member, which holds only while that member
    /// sits at offset zero. The same pattern repeats in the other GetFirst overloads.
    /// </summary>
    internal static unsafe std.wf* GetFirst(std.so* pair)
    {
        return (std.wf*)pair;
    }

    internal static unsafe std.wf* GetFirstConst(std.so* pair)
    {
        return (std.wf*)pair;
    }

    /// <summary>
    /// Empty body: the proxy is not set up and _Right is not read.
    /// </summary>
    internal static unsafe void InitContainerProxy(std.hn* proxy, std.hn* _Right)
    {
    }

    /// <summary>
    /// Returns a fixed bound and never looks at str; it is one less than the bound from the std.hm
    /// and std.wf overloads.
    /// </summary>
    internal static unsafe uint GetMaxSize(std.hn* str)
    {
        return 2147483646u;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsLargeString(std.ss* str)
    {
        // Reads the 32-bit value at byte offset 20 and returns true once it reaches 8. The std.st
        // overload reads the same offset but compares against 16.
        return *(uint*)((byte*)str + 20) >= 8u;
    }

    /// <summary>
    /// Identity: the same pointer comes back and no data is copied or cleared. The other Move,
    /// Forward, Reference and Unfancy overloads below behave the same way.
    /// </summary>
    internal static unsafe std.wf* Move(std.wf* value)
    {
        return value;
    }

    internal static unsafe std.wh* GetFirst(std.sp* pair)
    {
        return (std.wh*)pair;
    }

    internal static unsafe std.wh* GetFirstConst(std.sp* pair)
    {
        return (std.wh*)pair;
    }

    internal static unsafe void InitContainerProxy(std.hm* proxy, std.hm* _Right)
    {
    }

    internal static unsafe uint GetMaxSize(std.hm* str)
    {
        return 2147483647u;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsLargeString(std.st* str)
    {
        return *(uint*)((byte*)str + 20) >= 16u;
    }

    internal static unsafe sbyte* AllocateBytes(std.wh* allocator, uint _Count)
    {
        void* block;
        if (_Count >= 4096u)
        {
            block = eyl(_Count);
        }
        else if (_Count != 0u)
        {
            block = @new(_Count);
        }
        else
        {
            block = null;
        }
        return (sbyte*)block;
    }

    /// <summary>
    /// Copies exactly one element from _Right to _Left, with no terminator handling.
    /// </summary>
    internal static unsafe void AssignChar(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    internal static unsafe void AssignChar(char* _Left, char* _Right)
    {
        *_Left = *_Right;
    }

    /// <summary>
    /// _Count is measured in 16-bit chars, so it is shifted left by one to get bytes: 5 chars move
    /// 10 bytes. memmove copies overlapping ranges correctly, so the source and destination may
    /// share memory. The destination pointer is returned.
    /// </summary>
    internal static unsafe char* MoveChars(char* _First1, char* _First2, uint _Count)
    {
        memmove(_First1, _First2, _Count << 1);
        return _First1;
    }

    /// <summary>
    /// Only the node pointer is stored, in the iterator's first slot; container is ignored. The
    /// iterator pointer is returned.
    /// </summary>
    internal static unsafe std.ev* InitIterator(std.ev* iterator, std.wo* node, std.wp* container)
    {
        *(std.wo**)iterator = node;
        return iterator;
    }

    internal static unsafe std.uk* GetFirst(std.xm* pair)
    {
        return (std.uk*)pair;
    }

    /// <summary>
    /// Same 4-byte element size, limit and routing as the uint* overload; only the returned pointer
    /// type differs.
    /// </summary>
    internal static unsafe std.ev* AllocateUIntArray(std.xo* allocator, uint _Count)
    {
        if (_Count > 1073741823u)
        {
            dfw();
        }
        uint byteCount = _Count * 4u;
        void* block;
        if (byteCount >= 4096u)
        {
            block = eyl(byteCount);
        }
        else if (byteCount != 0u)
        {
            block = @new(byteCount);
        }
        else
        {
            block = null;
        }
        return (std.ev*)block;
    }

    internal static unsafe std.xp* GetFirst(std.aan* pair)
    {
        return (std.xp*)pair;
    }

    /// <summary>
    /// Creates the sentinel head of an empty list. AllocateListNodes supplies one 40-byte node, and
    /// both link slots (offsets 0 and 4) are pointed back at the node itself. Only then is the node
    /// stored as the list's first field, so following either link from the head comes straight back
    /// to it.
    /// </summary>
    internal static unsafe void InitListHead(std.lc* list)
    {
        std.wo* head = AllocateListNodes((std.xp*)list, 1u);
        *(std.wo**)head = head;
        *(std.wo**)((byte*)head + 4) = head;
        *(std.wo**)list = head;
    }

    internal static unsafe std.vi* GetFirst(std.fk* pair)
    {
        return (std.vi*)pair;
    }

    internal static unsafe std.vl* GetFirst(std.zj* pair)
    {
        return (std.vl*)pair;
    }

    /// <summary>
    /// Constant bound, independent of str.
    /// </summary>
    internal static unsafe uint GetMaxSize(std.wf* str)
    {
        return 2147483647u;
    }

    /// <summary>
    /// Returns the full uint range, the largest bound among the GetMaxSize overloads.
    /// </summary>
    internal static unsafe uint GetMaxSize(std.wh* str)
    {
        return uint.MaxValue;
    }

    /// <summary>
    /// Allocates list nodes of 40 bytes each; the allocator argument is unused. 107374182 is the
    /// largest count that fits, since 107374182 * 40 = 4294967280 and one more node would pass
    /// uint.MaxValue. FreeListNode releases nodes with the same 40-byte size.
    /// </summary>
    internal static unsafe std.wo* AllocateListNodes(std.xp* allocator, uint _Count)
    {
        if (_Count > 107374182u)
        {
            dfw();
        }
        // Example: a single node is 40 bytes, which is below 4096, so InitListHead's head comes
        // from @new. 103 nodes make 4120 bytes and go to eyl.
        uint byteCount = _Count * 40u;
        void* block;
        if (byteCount >= 4096u)
        {
            block = eyl(byteCount);
        }
        else if (byteCount != 0u)
        {
            block = @new(byteCount);
        }
        else
        {
            block = null;
        }
        return (std.wo*)block;
    }

    internal static unsafe std.vi* GetFirst(std.acd* pair)
    {
        return (std.vi*)pair;
    }

    /// <summary>
    /// Detects overflow without forming the sum first: if the room left above tLeft is smaller than
    /// tRight, the add would wrap. Example: tLeft 4294967290 and tRight 10 leave room 5, which is
    /// less than 10, so the error code is returned and *ptResult is left untouched. tLeft 10 and
    /// tRight 20 store 30 and return 0.
    /// </summary>
    internal static unsafe int CheckedAddUInt32(uint* ptResult, uint tLeft, uint tRight)
    {
        if (uint.MaxValue - tLeft < tRight)
        {
            return -2147024362;
        }
        *ptResult = tLeft + tRight;
        return 0;
    }

    /// <summary>
    /// Returns category unchanged and never reads pszCategoryName; every InitCategory overload that
    /// follows does the same.
    /// </summary>
    internal static unsafe ATL.ace* InitCategory(ATL.ace* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe ATL.acg* InitCategory(ATL.acg* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe ATL.aci* InitCategory(ATL.aci* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe ATL.ack* InitCategory(ATL.ack* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe ATL.acm* InitCategory(ATL.acm* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe ATL.aco* InitCategory(ATL.aco* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe ATL.acq* InitCategory(ATL.acq* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe ATL.acs* InitCategory(ATL.acs* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe ATL.acu* InitCategory(ATL.acu* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe ATL.acw* InitCategory(ATL.acw* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe ATL.acy* InitCategory(ATL.acy* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe ATL.ada* InitCategory(ATL.ada* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe ATL.adc* InitCategory(ATL.adc* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe ATL.adf* InitCategory(ATL.adf* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe ATL.adh* InitCategory(ATL.adh* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe ATL.adj* InitCategory(ATL.adj* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe ATL.adl* InitCategory(ATL.adl* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe ATL.adn* InitCategory(ATL.adn* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe ATL.adp* InitCategory(ATL.adp* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe ATL.adr* InitCategory(ATL.adr* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe ATL.adt* InitCategory(ATL.adt* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe ATL.adv* InitCategory(ATL.adv* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe ATL.adx* InitCategory(ATL.adx* category, char* pszCategoryName)
    {
        return category;
    }

    /// <summary>
    /// Same check and result codes as CheckedAddUInt32: the sum is written only when it fits, and
    /// then 0 is returned.
    /// </summary>
    internal static unsafe int CheckedAddSize(uint* ptResult, uint tLeft, uint tRight)
    {
        if (uint.MaxValue - tLeft < tRight)
        {
            return -2147024362;
        }
        *ptResult = tLeft + tRight;
        return 0;
    }

    /// <summary>
    /// Destruction is left entirely to eej.
    /// </summary>
    internal static unsafe void Destroy(ATL.rw* target)
    {
        eej(target);
    }

    /// <summary>
    /// Signed variant that measures the room against int.MaxValue. Example: tLeft 2147483600 and
    /// tRight 100 leave room 47, which is less than 100, so the error code is returned and nothing
    /// is written. tLeft 5 and tRight 7 store 12.
    /// </summary>
    internal static unsafe int CheckedAddInt32(int* ptResult, int tLeft, int tRight)
    {
        if (int.MaxValue - tLeft < tRight)
        {
            return -2147024362;
        }
        *ptResult = tLeft + tRight;
        return 0;
    }

    /// <summary>
    /// Rounds n up to the next multiple of nAlign by adding nAlign - 1 and then clearing the low
    /// bits. The mask is only correct when nAlign is a power of two. Example: n 13 with nAlign 8
    /// gives 20 &amp; ~7 = 16; n 16 stays 16; n 0 stays 0.
    /// </summary>
    internal static int AlignUp(int n, uint nAlign)
    {
        return ((int)nAlign + n - 1) & ~((int)nAlign - 1);
    }

    /// <summary>
    /// Hashes the raw bytes of _Count 16-bit chars in memory order: each byte is XORed into the
    /// running value, which is then multiplied by a fixed constant. A zero count returns the
    /// starting value unchanged. Because bytes rather than chars are fed in, the result depends on
    /// how each char is laid out in memory.
    /// </summary>
    internal static unsafe uint HashChars(char* _First, uint _Count)
    {
        uint hash = 2166136261u;
        // Two bytes per char, so 3 chars hash 6 bytes.
        uint byteCount = _Count * 2u;
        byte* bytes = (byte*)_First;
        for (uint index = 0u; index < byteCount; index++)
        {
            hash = (bytes[index] ^ hash) * 16777619u;
        }
        return hash;
    }

    /// <summary>
    /// Zeroes the two 4-byte slots at offsets 0 and 4 and returns the same pair.
    /// </summary>
    internal static unsafe std.aec* InitEmptyPair(std.aec* pair)
    {
        *(int*)pair = 0;
        *(int*)((byte*)pair + 4) = 0;
        return pair;
    }

    /// <summary>
    /// Returns the element pointer held in the iterator's first slot.
    /// </summary>
    internal static unsafe Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA* Dereference(std.eb* _It)
    {
        return *(Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA**)_It;
    }

    /// <summary>
    /// The result comes entirely from evx.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AreEqual(std.hn* _Left, std.hn* _Right)
    {
        return evx(_Left, _Right);
    }

    internal static unsafe Mileria.GXW3.Controller.Checker.Native.ST_CHECK_VALUE_DATA* Forward(Mileria.GXW3.Controller.Checker.Native.ST_CHECK_VALUE_DATA* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Mileria.GXW3.Controller.Checker.Native.ST_CHECK_VALUE_DATA* Unfancy(Mileria.GXW3.Controller.Checker.Native.ST_CHECK_VALUE_DATA* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Delegates to dzp with both element pointers; the allocator is unused.
    /// </summary>
    internal static unsafe void DestroyElement(std.tk* allocator, Mileria.GXW3.Controller.Checker.Native.ST_CHECK_VALUE_DATA* _Ptr, Mileria.GXW3.Controller.Checker.Native.ST_CHECK_VALUE_DATA* other)
    {
        dzp(_Ptr, other);
    }

    internal static unsafe std.tk* Forward(std.tk* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Reads the old pointer before *_Val is overwritten, then stores *_New_val, so the caller gets
    /// back the previous value. Swapping those two steps would lose the old pointer.
    /// </summary>
    internal static unsafe Mileria.GXW3.Controller.Checker.Native.ST_CHECK_VALUE_DATA* Exchange(Mileria.GXW3.Controller.Checker.Native.ST_CHECK_VALUE_DATA** _Val, void** _New_val)
    {
        Mileria.GXW3.Controller.Checker.Native.ST_CHECK_VALUE_DATA* old = *_Val;
        *_Val = (Mileria.GXW3.Controller.Checker.Native.ST_CHECK_VALUE_DATA*)*_New_val;
        return old;
    }

    /// <summary>
    /// Fills the three 4-byte slots at offsets 0, 4 and 8 from first, last and end, in that order;
    /// tag and _Val1 are not read.
    /// </summary>
    internal static unsafe std.wy* InitVectorData(std.wy* data, std._One_then_variadic_args_t tag, std.tk* _Val1, Mileria.GXW3.Controller.Checker.Native.ST_CHECK_VALUE_DATA** first, Mileria.GXW3.Controller.Checker.Native.ST_CHECK_VALUE_DATA** last, Mileria.GXW3.Controller.Checker.Native.ST_CHECK_VALUE_DATA** end)
    {
        *(Mileria.GXW3.Controller.Checker.Native.ST_CHECK_VALUE_DATA**)data = *first;
        *(Mileria.GXW3.Controller.Checker.Native.ST_CHECK_VALUE_DATA**)((byte*)data + 4) = *last;
        *(Mileria.GXW3.Controller.Checker.Native.ST_CHECK_VALUE_DATA**)((byte*)data + 8) = *end;
        return data;
    }

    /// <summary>
    /// Clears all three slots, giving a header whose three pointers are all null.
    /// </summary>
    internal static unsafe std.wy* InitVectorData(std.wy* data, std._One_then_variadic_args_t tag, std.tk* _Val1)
    {
        *(int*)data = 0;
        *(int*)((byte*)data + 4) = 0;
        *(int*)((byte*)data + 8) = 0;
        return data;
    }

    /// <summary>
    /// Forwards to eww with the allocator cast to std.tk*, and returns eww's result unchanged.
    /// </summary>
    internal static unsafe Mileria.GXW3.Controller.Checker.Native.ST_CHECK_VALUE_DATA* UninitializedMove(std.jt* allocator, Mileria.GXW3.Controller.Checker.Native.ST_CHECK_VALUE_DATA* _First, Mileria.GXW3.Controller.Checker.Native.ST_CHECK_VALUE_DATA* _Last, Mileria.GXW3.Controller.Checker.Native.ST_CHECK_VALUE_DATA* _Dest)
    {
        return eww(_First, _Last, _Dest, (std.tk*)allocator);
    }

    internal static unsafe std.wy* InitVectorData(std.wy* data, std._Zero_then_variadic_args_t tag)
    {
        *(int*)data = 0;
        *(int*)((byte*)data + 4) = 0;
        *(int*)((byte*)data + 8) = 0;
        return data;
    }

    internal static unsafe Mileria.GXW3.Controller.Checker.Native.ST_INTELLIPARAM_CHECK* Forward(Mileria.GXW3.Controller.Checker.Native.ST_INTELLIPARAM_CHECK* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Mileria.GXW3.Controller.Checker.Native.ST_INTELLIPARAM_CHECK* Unfancy(Mileria.GXW3.Controller.Checker.Native.ST_INTELLIPARAM_CHECK* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void DestroyElement(std.tn* allocator, Mileria.GXW3.Controller.Checker.Native.ST_INTELLIPARAM_CHECK* _Ptr, Mileria.GXW3.Controller.Checker.Native.ST_INTELLIPARAM_CHECK* other)
    {
        dzz(_Ptr, other);
    }

    internal static unsafe std.wz* InitVectorData(std.wz* data, std._Zero_then_variadic_args_t tag)
    {
        *(int*)data = 0;
        *(int*)((byte*)data + 4) = 0;
        *(int*)((byte*)data + 8) = 0;
        return data;
    }

    /// <summary>
    /// Like the other three-slot InitVectorData overloads, this zeroes offsets 0, 4 and 8 and
    /// ignores the tag and value arguments.
    /// </summary>
    internal static unsafe std.xm* InitVectorData(std.xm* data, std._One_then_variadic_args_t tag, std.uk* _Val1)
    {
        *(int*)data = 0;
        *(int*)((byte*)data + 4) = 0;
        *(int*)((byte*)data + 8) = 0;
        return data;
    }

    /// <summary>
    /// Passes the range straight to exb; the other typed UninitializedMove overloads follow the
    /// same pattern with their own callee.
    /// </summary>
    internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.ST_INITIALVALUE_INFO* UninitializedMove(std.kx* allocator, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.ST_INITIALVALUE_INFO* _First, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.ST_INITIALVALUE_INFO* _Last, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.ST_INITIALVALUE_INFO* _Dest)
    {
        return exb(_First, _Last, _Dest, (std.uk*)allocator);
    }

    internal static unsafe std.ix* Forward(std.ix* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Transfers two 4-byte slots from _Right to target and then zeroes _Right's slots. The copy
    /// must come before the clear, and afterwards only target refers to the data. The MoveConstruct
    /// overloads for std.ja, std.iv, std.mk and std.ti do the same.
    /// </summary>
    internal static unsafe void MoveConstruct(std.jc* target, std.jc* _Right)
    {
        *(int*)target = *(int*)_Right;
        *(int*)((byte*)target + 4) = *(int*)((byte*)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
    }

    internal static unsafe std.xs* InitVectorData(std.xs* data, std._One_then_variadic_args_t tag, std.up* _Val1)
    {
        *(int*)data = 0;
        *(int*)((byte*)data + 4) = 0;
        *(int*)((byte*)data + 8) = 0;
        return data;
    }

    internal static unsafe Mileria.GXW3.Labels.Native.InstanceIndex* UninitializedMove(std.lw* allocator, Mileria.GXW3.Labels.Native.InstanceIndex* _First, Mileria.GXW3.Labels.Native.InstanceIndex* _Last, Mileria.GXW3.Labels.Native.InstanceIndex* _Dest)
    {
        return exe(_First, _Last, _Dest, (std.up*)allocator);
    }

    internal static unsafe std.xt* InitVectorData(std.xt* data, std._One_then_variadic_args_t tag, std.ur* _Val1)
    {
        *(int*)data = 0;
        *(int*)((byte*)data + 4) = 0;
        *(int*)((byte*)data + 8) = 0;
        return data;
    }

    internal static unsafe Mileria.GXW3.Labels.Native.ST_REP_DEFINEID* UninitializedMove(std.lx* allocator, Mileria.GXW3.Labels.Native.ST_REP_DEFINEID* _First, Mileria.GXW3.Labels.Native.ST_REP_DEFINEID* _Last, Mileria.GXW3.Labels.Native.ST_REP_DEFINEID* _Dest)
    {
        return exh(_First, _Last, _Dest, (std.ur*)allocator);
    }

    internal static unsafe std.iw* Forward(std.iw* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void MoveConstruct(std.ja* target, std.ja* _Right)
    {
        *(int*)target = *(int*)_Right;
        *(int*)((byte*)target + 4) = *(int*)((byte*)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
    }

    internal static unsafe std.iq* Forward(std.iq* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void MoveConstruct(std.iv* target, std.iv* _Right)
    {
        *(int*)target = *(int*)_Right;
        *(int*)((byte*)target + 4) = *(int*)((byte*)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
    }

    internal static unsafe std.ip* Forward(std.ip* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void MoveConstruct(std.mk* target, std.mk* _Right)
    {
        *(int*)target = *(int*)_Right;
        *(int*)((byte*)target + 4) = *(int*)((byte*)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
    }

    /// <summary>
    /// Frees a subtree by recursing into the link at offset 8 and looping along the link at offset
    /// 0. The walk ends at any node whose byte at offset 13 is non-zero. CreateTreeHead sets that
    /// byte to 1 on the head, so reaching the head stops the erase, and an empty tree frees
    /// nothing.
    /// </summary>
    internal static unsafe void EraseTree(std.sk* tree, std.vh* _Al, std.sj* _Rootnode)
    {
        while (*((sbyte*)_Rootnode + 13) == 0)
        {
            EraseTree(tree, _Al, *(std.sj**)((byte*)_Rootnode + 8));
            // The next link is read before exm receives the node, so the walk never touches the
            // node after it has been handed over.
            std.sj* node = _Rootnode;
            _Rootnode = *(std.sj**)_Rootnode;
            exm(_Al, node);
        }
    }

    internal static unsafe std.zj* InitVectorData(std.zj* data, std._One_then_variadic_args_t tag, std.vl* _Val1)
    {
        *(int*)data = 0;
        *(int*)((byte*)data + 4) = 0;
        *(int*)((byte*)data + 8) = 0;
        return data;
    }

    internal static unsafe Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* UninitializedMove(std.pd* allocator, Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* _First, Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* _Last, Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* _Dest)
    {
        return exp(_First, _Last, _Dest, (std.vl*)allocator);
    }

    internal static unsafe Mileria.GXW3.Controller.Checker.Native.ST_PARAM_CHECKRESULT* Unfancy(Mileria.GXW3.Controller.Checker.Native.ST_PARAM_CHECKRESULT* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Calls eth with 0 on this one element; the allocator is unused.
    /// </summary>
    internal static unsafe void DestroyElement(std.vo* allocator, Mileria.GXW3.Controller.Checker.Native.ST_PARAM_CHECKRESULT* _Ptr)
    {
        eth(_Ptr, 0u);
    }

    internal static unsafe std.zk* InitVectorData(std.zk* data, std._Zero_then_variadic_args_t tag)
    {
        *(int*)data = 0;
        *(int*)((byte*)data + 4) = 0;
        *(int*)((byte*)data + 8) = 0;
        return data;
    }

    internal static unsafe std.aew* Move(std.aew* _Val)
    {
        return _Val;
    }

    internal static unsafe std.hz* Move(std.hz* _Val)
    {
        return _Val;
    }

    internal static unsafe Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA* Forward(Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA* Unfancy(Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void DestroyElement(std.vt* allocator, Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA* _Ptr, Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA* other)
    {
        diu(_Ptr, other);
    }

    internal static unsafe std.vt* Forward(std.vt* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns the previous pointer after storing *_New_val; the read has to happen before the
    /// write.
    /// </summary>
    internal static unsafe Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA* Exchange(Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA** _Val, void** _New_val)
    {
        Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA* old = *_Val;
        *_Val = (Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA*)*_New_val;
        return old;
    }

    /// <summary>
    /// Same slot layout as the ST_CHECK_VALUE_DATA overload: first, last and end go to offsets 0, 4
    /// and 8.
    /// </summary>
    internal static unsafe std.zn* InitVectorData(std.zn* data, std._One_then_variadic_args_t tag, std.vt* _Val1, Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA** first, Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA** last, Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA** end)
    {
        *(Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA**)data = *first;
        *(Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA**)((byte*)data + 4) = *last;
        *(Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA**)((byte*)data + 8) = *end;
        return data;
    }

    internal static unsafe std.zn* InitVectorData(std.zn* data, std._One_then_variadic_args_t tag, std.vt* _Val1)
    {
        *(int*)data = 0;
        *(int*)((byte*)data + 4) = 0;
        *(int*)((byte*)data + 8) = 0;
        return data;
    }

    /// <summary>
    /// Passes the range to exu with the allocator cast to std.vt*.
    /// </summary>
    internal static unsafe Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA* UninitializedMove(std.hz* allocator, Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA* _First, Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA* _Last, Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA* _Dest)
    {
        return exu(_First, _Last, _Dest, (std.vt*)allocator);
    }

    internal static unsafe std.zn* InitVectorData(std.zn* data, std._Zero_then_variadic_args_t tag)
    {
        *(int*)data = 0;
        *(int*)((byte*)data + 4) = 0;
        *(int*)((byte*)data + 8) = 0;
        return data;
    }

    internal static unsafe std.hn* Unfancy(std.hn* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe std.zz* InitVectorData(std.zz* data, std._Zero_then_variadic_args_t tag)
    {
        *(int*)data = 0;
        *(int*)((byte*)data + 4) = 0;
        *(int*)((byte*)data + 8) = 0;
        return data;
    }

    internal static unsafe std.aaa* InitVectorData(std.aaa* data, std._Zero_then_variadic_args_t tag)
    {
        *(int*)data = 0;
        *(int*)((byte*)data + 4) = 0;
        *(int*)((byte*)data + 8) = 0;
        return data;
    }

    internal static unsafe char* Unfancy(char* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe uint* Unfancy(uint* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe std.aac* InitVectorData(std.aac* data, std._One_then_variadic_args_t tag, std.qa* _Val1)
    {
        *(int*)data = 0;
        *(int*)((byte*)data + 4) = 0;
        *(int*)((byte*)data + 8) = 0;
        return data;
    }

    internal static unsafe uint* UninitializedMove(std.oy* allocator, uint* _First, uint* _Last, uint* _Dest)
    {
        return exy(_First, _Last, _Dest, (std.qa*)allocator);
    }

    internal static unsafe std.aac* InitVectorData(std.aac* data, std._Zero_then_variadic_args_t tag)
    {
        *(int*)data = 0;
        *(int*)((byte*)data + 4) = 0;
        *(int*)((byte*)data + 8) = 0;
        return data;
    }

    /// <summary>
    /// Returns a pointer to the smaller value. Because the test is &gt;=, a tie returns _Left.
    /// Example: *_Left 5 and *_Right 5 return _Left, while *_Right 3 returns _Right.
    /// </summary>
    internal static unsafe uint* Min(uint* _Left, uint* _Right)
    {
        if (*_Right >= *_Left)
        {
            return _Left;
        }
        return _Right;
    }

    internal static unsafe std.hn* Move(std.hn* _Val)
    {
        return _Val;
    }

    internal static unsafe std.hn* Reference(std.hn* _Val)
    {
        return _Val;
    }

    internal static unsafe std.wf* Forward(std.wf* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.wh* Forward(std.wh* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.os* Move(std.os* _Val)
    {
        return _Val;
    }

    internal static unsafe std.kz* Move(std.kz* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Empty: the range is not walked and no element is touched.
    /// </summary>
    internal static unsafe void DestroyRange(std.ev* _First, std.ev* _Last)
    {
    }

    /// <summary>
    /// Releases the node with size 40, which matches the per-node size in AllocateListNodes; _Al is
    /// not read.
    /// </summary>
    internal static unsafe void FreeListNode(std.xp* _Al, std.wo* _Ptr)
    {
        delete(_Ptr, 40u);
    }

    internal static unsafe std.sk* Move(std.sk* _Val)
    {
        return _Val;
    }

    internal static unsafe std.sk* Reference(std.sk* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Walks the range in 77-byte steps and calls eth with 0 on each element. _Last must lie a
    /// whole number of 77-byte steps past _First, because the loop only stops on exact equality. An
    /// empty range (_First == _Last) does nothing.
    /// </summary>
    internal static unsafe void DestroyRange(Mileria.GXW3.Controller.Checker.Native.ST_PARAM_CHECKRESULT* _First, Mileria.GXW3.Controller.Checker.Native.ST_PARAM_CHECKRESULT* _Last, std.vo* _Al)
    {
        while (_First != _Last)
        {
            eth(_First, 0u);
            _First = (Mileria.GXW3.Controller.Checker.Native.ST_PARAM_CHECKRESULT*)((byte*)_First + 77);
        }
    }

    internal static unsafe void VerifyRange(std.vt* _Left, std.vt* _Right)
    {
    }

    /// <summary>
    /// Passes the range to ewq together with a forward_iterator_tag value, which picks that
    /// overload.
    /// </summary>
    internal static unsafe void AssignRange(std.hz* vector, Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA* _First, Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA* _Last)
    {
        std.forward_iterator_tag tag = new std.forward_iterator_tag();
        ewq(vector, _First, _Last, tag);
    }

    internal static unsafe Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA* Dereference(Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA** _It)
    {
        return *_It;
    }

    internal static unsafe void DestroyRange(int* _First, int* _Last, std.vz* _Al)
    {
    }

    internal static unsafe void DestroyRange(uint* _First, uint* _Last, std.qa* _Al)
    {
    }

    internal static unsafe void DestroyPointer(char** _Obj)
    {
    }

    internal static unsafe void VerifyRange(std.wf* _Left, std.wf* _Right)
    {
    }

    /// <summary>
    /// Copies only the pointer value; the chars it points to are shared, not copied.
    /// </summary>
    internal static unsafe void ConstructPointer(char** _Obj, char** source)
    {
        *_Obj = *source;
    }

    internal static unsafe void AssignPointer(char** _Obj, char** source)
    {
        *_Obj = *source;
    }

    internal static unsafe void CheckCompatible(std.wf* _Left, std.wf* _Right)
    {
    }

    /// <summary>
    /// Byte size of _Count two-byte elements. Counts above 2147483647 go to dfw first, because
    /// doubling any larger count would not fit in a uint.
    /// </summary>
    internal static uint GetByteSize2(uint _Count)
    {
        if (_Count > 2147483647u)
        {
            dfw();
        }
        return _Count << 1;
    }

    internal static unsafe void* Allocate(uint _Bytes)
    {
        if (_Bytes >= 4096u)
        {
            return eyl(_Bytes);
        }
        if (_Bytes != 0u)
        {
            return @new(_Bytes);
        }
        return null;
    }

    internal static unsafe void DestroyPointer(sbyte** _Obj)
    {
    }

    internal static unsafe void ConstructPointer(sbyte** _Obj, sbyte** source)
    {
        *_Obj = *source;
    }

    internal static unsafe sbyte* Unfancy(sbyte* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void AssignPointer(sbyte** _Obj, sbyte** source)
    {
        *_Obj = *source;
    }

    internal static unsafe std.em* Forward(std.em* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void MoveConstruct(std.ti* target, std.ti* _Right)
    {
        *(int*)target = *(int*)_Right;
        *(int*)((byte*)target + 4) = *(int*)((byte*)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
    }

    /// <summary>
    /// Walks the range in 64-byte steps and calls ezn with 0 on each element; as with the 77-byte
    /// walk, the end pointer must be reached exactly.
    /// </summary>
    internal static unsafe void DestroyRange(Mileria.GXW3.Controller.Checker.Native.ST_CHECK_VALUE_DATA* _First, Mileria.GXW3.Controller.Checker.Native.ST_CHECK_VALUE_DATA* _Last, std.tk* _Al)
    {
        while (_First != _Last)
        {
            ezn(_First, 0u);
            _First = (Mileria.GXW3.Controller.Checker.Native.ST_CHECK_VALUE_DATA*)((byte*)_First + 64);
        }
    }

    /// <summary>
    /// 67108863 * 64 = 4294967232 is the largest product that fits; 67108864 elements would reach
    /// 2^32 bytes.
    /// </summary>
    internal static uint GetByteSize64(uint _Count)
    {
        if (_Count > 67108863u)
        {
            dfw();
        }
        return _Count * 64u;
    }

    /// <summary>
    /// 119304647 * 36 = 4294967292, just under uint.MaxValue; one more element would pass it.
    /// </summary>
    internal static uint GetByteSize36(uint _Count)
    {
        if (_Count > 119304647u)
        {
            dfw();
        }
        return _Count * 36u;
    }

    internal static unsafe std.ev* Dereference(std.ev** _It)
    {
        return *_It;
    }

    /// <summary>
    /// Zeroes offsets 0 and 4; the tag and _Val1 are ignored.
    /// </summary>
    internal static unsafe std.aan* InitEmptyPair(std.aan* pair, std._One_then_variadic_args_t tag, std.un* _Val1)
    {
        *(int*)pair = 0;
        *(int*)((byte*)pair + 4) = 0;
        return pair;
    }

    internal static unsafe void DestroyRange(Mileria.GXW3.Labels.Native.InstanceIndex* _First, Mileria.GXW3.Labels.Native.InstanceIndex* _Last, std.up* _Al)
    {
    }

    /// <summary>
    /// 268435455 * 16 = 4294967280 is the largest product that still fits in a uint.
    /// </summary>
    internal static uint GetByteSize16(uint _Count)
    {
        if (_Count > 268435455u)
        {
            dfw();
        }
        return _Count * 16u;
    }

    internal static unsafe void DestroyRange(Mileria.GXW3.Labels.Native.ST_REP_DEFINEID* _First, Mileria.GXW3.Labels.Native.ST_REP_DEFINEID* _Last, std.ur* _Al)
    {
    }

    /// <summary>
    /// Builds the tree head from one element returned by evc: the three links at offsets 0, 4 and 8
    /// all point to the node itself, and bytes 12 and 13 are set to 1. Byte 13 is the value
    /// EraseTree stops on, so the head bounds every erase.
    /// </summary>
    internal static unsafe std.sj* CreateTreeHead(std.vh* _Al)
    {
        std.sj* head = evc(_Al, 1u);
        *(std.sj**)head = head;
        *(std.sj**)((byte*)head + 4) = head;
        *(std.sj**)((byte*)head + 8) = head;
        *((sbyte*)head + 12) = 1;
        *((sbyte*)head + 13) = 1;
        return head;
    }

    internal static unsafe void DestroyRange(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* _First, Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* _Last, std.vl* _Al)
    {
    }

    /// <summary>
    /// Same limit as AllocateUIntArray; a shift by 2 is the same as multiplying by four.
    /// </summary>
    internal static uint GetByteSize4(uint _Count)
    {
        if (_Count > 1073741823u)
        {
            dfw();
        }
        return _Count << 2;
    }

    /// <summary>
    /// Walks the range in 52-byte steps and calls ezq with 0 on each element.
    /// </summary>
    internal static unsafe void DestroyRange(Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA* _First, Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA* _Last, std.vt* _Al)
    {
        while (_First != _Last)
        {
            ezq(_First, 0u);
            _First = (Mileria.GXW3.Utility.Native.ProfileAnalyzer._ST_RANGE_DATA*)((byte*)_First + 52);
        }
    }

    /// <summary>
    /// 82595524 * 52 = 4294967248, while 82595525 * 52 = 4294967300 would exceed uint.MaxValue.
    /// </summary>
    internal static uint GetByteSize52(uint _Count)
    {
        if (_Count > 82595524u)
        {
            dfw();
        }
        return _Count * 52u;
    }

    internal static unsafe std.ss* Move(std.ss* _Val)
    {
        return _Val;
    }

    internal static unsafe std.ss* Reference(std.ss* _Val)
    {
        return _Val;
    }

    internal static unsafe std.st* Move(std.st* _Val)
    {
        return _Val;
    }

    internal static unsafe std.st* Reference(std.st* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// One-byte elements need no check, because the count already is the byte size.
    /// </summary>
    internal static uint GetByteSize1(uint _Count)
    {
        return _Count;
    }

    internal static unsafe void ConstructPointer(std.wo** _Obj, std.wo** source)
    {
        *_Obj = *source;
    }

    /// <summary>
    /// Same element size and limit as AllocateListNodes.
    /// </summary>
    internal static uint GetByteSize40(uint _Count)
    {
        if (_Count > 107374182u)
        {
            dfw();
        }
        return _Count * 40u;
    }

    /// <summary>
    /// 76695844 * 56 = 4294967264 fits; one more element would add 56 and pass uint.MaxValue.
    /// </summary>
    internal static uint GetByteSize56(uint _Count)
    {
        if (_Count > 76695844u)
        {
            dfw();
        }
        return _Count * 56u;
    }

    /// <summary>
    /// Copies the slot at offset 4 into offset 0 and returns it. InitBackout starts both slots at
    /// _Dest, so with no change in between this returns _Dest.
    /// </summary>
    internal static unsafe std.ev* ReleaseBackout(std.aft* backout)
    {
        std.ev* last = *(std.ev**)((byte*)backout + 4);
        *(std.ev**)backout = last;
        return last;
    }

    /// <summary>
    /// Empty: nothing is destroyed when the backout goes away.
    /// </summary>
    internal static unsafe void DestroyBackout(std.aft* backout)
    {
    }

    /// <summary>
    /// Sets both 4-byte slots to _Dest, which is the state ReleaseBackout later reads from offset
    /// 4.
    /// </summary>
    internal static unsafe std.aft* InitBackout(std.aft* backout, std.ev* _Dest)
    {
        *(std.ev**)backout = _Dest;
        *(std.ev**)((byte*)backout + 4) = _Dest;
        return backout;
    }
}

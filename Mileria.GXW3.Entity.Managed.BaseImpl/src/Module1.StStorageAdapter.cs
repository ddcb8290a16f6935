/*
 * Bridges native storage-adapter calls to a managed IStStorage and supplies low-level helpers that
 * read and write native container layouts directly through 32-bit words at fixed byte offsets.
 * Each adapter entry point finds a GCHandle value stored beside the adapter, turns it back into
 * the IStStorage through GetStorageFromHandle, and forwards the call, converting native strings
 * with aram first. Handle slots follow a fixed lifecycle: allocate with SetStorageHandle,
 * SetRootedStorage or AllocateEmptyProxyHandle, read or retarget while allocated, then release
 * with FreeStorageHandle or FreeProxyHandle, which also zero the slot. The remaining helpers
 * build, walk and release lists, trees, symbol vectors and typed vectors by writing their pointer
 * words directly and leaving allocation to separate routines.
 */
using System;
using System.Runtime.InteropServices;

using IStStorage = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IStStorage;
using StStorageAdapter = Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project.StStorageAdapter;
using NativeStorageAdapter = Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IStStorageAdapter;
using NativeBody = Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IStBody;
using NativeSymbol = Mileria.GXW3.Entity.Native.Base.ProjectInfo.Symbols.Symbol;
using NativeInstanceNode = Mileria.GXW3.Entity.Native.Base.ProjectInfo.Symbols.InstanceNode;

internal partial class Module1
{
    #region tuple

    /// <summary>
    /// The second element starts 4 bytes after the tuple's address, behind a 4-byte first element;
    /// a tuple at 1000 yields 1004.
    /// </summary>
    internal static unsafe NativeBody** GetTupleSecondElement(std.hog* tuple)
    {
        return (NativeBody**)((nint)tuple + 4);
    }

    /// <summary>
    /// Both ForwardBody overloads return the body pointer unchanged and ignore the tag.
    /// GetTupleBase likewise reuses the tuple's own address.
    /// </summary>
    internal static unsafe NativeBody** ForwardBody(NativeBody** body, std.dss* tag)
    {
        return body;
    }

    internal static unsafe std.dso* GetTupleBase(std.hog* tuple)
    {
        return (std.dso*)tuple;
    }

    internal static unsafe NativeBody** ForwardBodyIgnoringTag(NativeBody** body, std.dss* tag)
    {
        return body;
    }

    #endregion

    #region placement new / checked copy

    /// <summary>
    /// Each placement overload returns where as is and allocates nothing; size and tag go unused,
    /// so the caller must supply storage of at least size bytes. The overloads differ only in the
    /// tag type.
    /// </summary>
    internal static unsafe void* @new(uint size, void* where, ia.__clr_placement_new_t tag)
    {
        return where;
    }

    internal static unsafe void* @new(uint size, void* where, lj.__clr_placement_new_t tag)
    {
        return where;
    }

    internal static unsafe void* @new(uint size, void* where, iw.__clr_placement_new_t tag)
    {
        return where;
    }

    internal static unsafe void* @new(uint size, void* where, oz.__clr_placement_new_t tag)
    {
        return where;
    }

    internal static unsafe void* @new(uint size, void* where, q.__clr_placement_new_t tag)
    {
        return where;
    }

    internal static unsafe void* @new(uint size, void* where, hu.__clr_placement_new_t tag)
    {
        return where;
    }

    internal static unsafe void* @new(uint size, void* where, ne.__clr_placement_new_t tag)
    {
        return where;
    }

    internal static unsafe void* @new(uint size, void* where, oh.__clr_placement_new_t tag)
    {
        return where;
    }

    /// <summary>
    /// Does nothing; the memory at where stays with whoever supplied it.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* where, oz.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// サイズを検査してメモリをコピーする.
    /// </summary>
    /// <return>成功なら0、引数不正なら22、サイズ不足なら34</return>
    internal static unsafe int CheckedMemoryCopy1(void* destination, uint destinationSize, void* source, uint sourceSize)
    {
        // A zero-length copy succeeds before the pointers are checked, so null pointers with
        // sourceSize 0 still return 0.
        if (sourceSize == 0u)
            return 0;
        // The null test wins over the size test: a null destination with destinationSize 4 and
        // sourceSize 8 gives 22, not 34. Valid pointers with 4 < 8 give 34, and equal sizes give
        // 0.
        int error = (destination == null || source == null) ? 22 : (destinationSize < sourceSize ? 34 : 0);
        if (error != 0)
        {
            *_errno() = error;
            // errno is set before the invalid-parameter handler runs, and the destination is left
            // untouched on every failure.
            _invalid_parameter_noinfo();
            return error;
        }
        // memmove copies overlapping ranges correctly. Only sourceSize bytes are written, so any
        // destination bytes past that keep their old values.
        memmove(destination, source, sourceSize);
        return 0;
    }

    /// <summary>
    /// CheckedMemoryCopy2 through CheckedMemoryCopy8 repeat the same checks, codes and copy, so a
    /// change to the rule has to be made in each of them.
    /// </summary>
    internal static unsafe int CheckedMemoryCopy2(void* destination, uint destinationSize, void* source, uint sourceSize)
    {
        if (sourceSize == 0u)
            return 0;
        int error = (destination == null || source == null) ? 22 : (destinationSize < sourceSize ? 34 : 0);
        if (error != 0)
        {
            *_errno() = error;
            _invalid_parameter_noinfo();
            return error;
        }
        memmove(destination, source, sourceSize);
        return 0;
    }

    internal static unsafe int CheckedMemoryCopy3(void* destination, uint destinationSize, void* source, uint sourceSize)
    {
        if (sourceSize == 0u)
            return 0;
        int error = (destination == null || source == null) ? 22 : (destinationSize < sourceSize ? 34 : 0);
        if (error != 0)
        {
            *_errno() = error;
            _invalid_parameter_noinfo();
            return error;
        }
        memmove(destination, source, sourceSize);
        return 0;
    }

    internal static unsafe int CheckedMemoryCopy4(void* destination, uint destinationSize, void* source, uint sourceSize)
    {
        if (sourceSize == 0u)
            return 0;
        int error = (destination == null || source == null) ? 22 : (destinationSize < sourceSize ? 34 : 0);
        if (error != 0)
        {
            *_errno() = error;
            _invalid_parameter_noinfo();
            return error;
        }
        memmove(destination, source, sourceSize);
        return 0;
    }

    internal static unsafe int CheckedMemoryCopy5(void* destination, uint destinationSize, void* source, uint sourceSize)
    {
        if (sourceSize == 0u)
            return 0;
        int error = (destination == null || source == null) ? 22 : (destinationSize < sourceSize ? 34 : 0);
        if (error != 0)
        {
            *_errno() = error;
            _invalid_parameter_noinfo();
            return error;
        }
        memmove(destination, source, sourceSize);
        return 0;
    }

    internal static unsafe int CheckedMemoryCopy6(void* destination, uint destinationSize, void* source, uint sourceSize)
    {
        if (sourceSize == 0u)
            return 0;
        int error = (destination == null || source == null) ? 22 : (destinationSize < sourceSize ? 34 : 0);
        if (error != 0)
        {
            *_errno() = error;
            _invalid_parameter_noinfo();
            return error;
        }
        memmove(destination, source, sourceSize);
        return 0;
    }

    internal static unsafe int CheckedMemoryCopy7(void* destination, uint destinationSize, void* source, uint sourceSize)
    {
        if (sourceSize == 0u)
            return 0;
        int error = (destination == null || source == null) ? 22 : (destinationSize < sourceSize ? 34 : 0);
        if (error != 0)
        {
            *_errno() = error;
            _invalid_parameter_noinfo();
            return error;
        }
        memmove(destination, source, sourceSize);
        return 0;
    }

    internal static unsafe int CheckedMemoryCopy8(void* destination, uint destinationSize, void* source, uint sourceSize)
    {
        if (sourceSize == 0u)
            return 0;
        int error = (destination == null || source == null) ? 22 : (destinationSize < sourceSize ? 34 : 0);
        if (error != 0)
        {
            *_errno() = error;
            _invalid_parameter_noinfo();
            return error;
        }
        memmove(destination, source, sourceSize);
        return 0;
    }

    #endregion

    #region IStStorageAdapter メンバ

    /// <summary>
    /// 既定の応答を返す.
    /// </summary>
    /// <return>true固定</return>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AdapterDefaultResult(NativeStorageAdapter* adapter)
    {
        // The U1 marshalling hands true to native callers as a single byte.
        return true;
    }

    /// <summary>
    /// 既定の応答を返す.
    /// </summary>
    /// <return>true固定</return>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AdapterDefaultResultAlternate(NativeStorageAdapter* adapter)
    {
        return true;
    }

    /// <summary>
    /// エクスポートしたファイルを解放する.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReleaseExportedFile(StStorageAdapter* adapter)
    {
        // The handle slot is read 136 bytes before the adapter pointer, not 8 bytes after it as in
        // GetStorage. The storage is used without a null test, so one must be attached.
        return GetStorageFromHandle((eeo*)((nint)adapter - 136)).ReleaseExportedFile();
    }

    internal static unsafe void AdapterNoOperation(NativeStorageAdapter* adapter)
    {
    }

    /// <summary>
    /// アダプタに結ばれたIStStorageを返す.
    /// </summary>
    internal static unsafe IStStorage GetStorage(StStorageAdapter* adapter)
    {
        // The adapter's storage handle sits in the 32-bit word 8 bytes past the adapter pointer.
        return GetStorageFromHandle((eeo*)((nint)adapter + 8));
    }

    /// <summary>
    /// プログラムのソースを設定する.
    /// </summary>
    internal static unsafe void SetProgramSource(StStorageAdapter* adapter, std.uc* source)
    {
        IStStorage istStorage = GetStorageFromHandle((eeo*)((nint)adapter + 8));
        // The native string is converted by aram before the storage call.
        string location = aram(source);
        istStorage.SetProgramSource(location);
    }

    /// <summary>
    /// 変更結果をストレージへ保存する.
    /// </summary>
    /// <return>ストレージが無ければtrue</return>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Save(StStorageAdapter* adapter)
    {
        eeo* handle = (eeo*)((nint)adapter + 8);
        // The null test skips storage that is absent; the handle is read again for the actual
        // call.
        if (null != (object)GetStorageFromHandle(handle))
        {
            return GetStorageFromHandle(handle).Save();
        }
        // Having no storage counts as a successful save.
        return true;
    }

    /// <summary>
    /// ストレージをクローズする.
    /// </summary>
    internal static unsafe void Close(StStorageAdapter* adapter)
    {
        // Uses the same negative 136-byte offset as ReleaseExportedFile and does nothing when no
        // storage is attached.
        eeo* handle = (eeo*)((nint)adapter - 136);
        if (null != (object)GetStorageFromHandle(handle))
        {
            GetStorageFromHandle(handle).Close();
        }
    }

    /// <summary>
    /// ブロックIDを再割り当てする.
    /// </summary>
    internal static unsafe void RenumberBlockId(StStorageAdapter* adapter)
    {
        eeo* handle = (eeo*)((nint)adapter + 8);
        if (null != (object)GetStorageFromHandle(handle))
        {
            GetStorageFromHandle(handle).RenumberBlockId();
        }
    }

    /// <summary>
    /// 指定したエレメントへPOUデータを統合する.
    /// </summary>
    /// <param name="wDstElementId">統合先のエレメントID</param>
    /// <param name="wLocation">統合元の位置</param>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool MergePouData(StStorageAdapter* adapter, std.uc* wDstElementId, std.uc* wLocation)
    {
        // Unlike Save and RenumberBlockId, this path does not test for absent storage.
        IStStorage istStorage = GetStorageFromHandle((eeo*)((nint)adapter + 8));
        string dstElementId;
        // The location is converted before the destination ID, but the two are passed to
        // MergePouData as destination first, then location.
        string location = aram(wLocation);
        dstElementId = aram(wDstElementId);
        return istStorage.MergePouData(dstElementId, location);
    }

    #endregion

    #region delegate & handle

    /// <summary>
    /// pNativeTargetと結ばれたデリゲートを返す. 未作成なら作成する.
    /// </summary>
    internal static unsafe StStorageAdapter.delegate_proxy_type GetDelegateProxy(msclr.delegate_map.@internal.eel* map, StStorageAdapter* pNativeTarget)
    {
        // The proxy's handle slot is the word 4 bytes past the map.
        een* proxy = (een*)((nint)map + 4);
        // The delegate is created on the first call only; later calls return the same delegate
        // from the handle.
        if (GetProxyDelegateTarget(proxy) == null)
        {
            // SetProxyDelegate retargets a handle that is already in the slot, so
            // AllocateEmptyProxyHandle must have filled the slot before the first call.
            SetProxyDelegate(proxy, new StStorageAdapter.delegate_proxy_type(pNativeTarget));
        }
        return GetProxyDelegateTarget(proxy);
    }

    internal static unsafe IStStorage GetRootedStorage(msclr.eem* root)
    {
        return GetStorageFromHandle((eeo*)root);
    }

    internal static unsafe IStStorage GetRootedStorageTarget(msclr.eem* root)
    {
        return GetStorageFromHandle((eeo*)root);
    }

    internal static unsafe msclr.eem* SetRootedStorage(msclr.eem* root, IStStorage _ptr)
    {
        // A normal GCHandle keeps the storage reachable for as long as the handle stays allocated,
        // and its value is kept in the 32-bit slot.
        IntPtr handle = (IntPtr)GCHandle.Alloc((object)_ptr);
        *(int*)root = (int)handle;
        return root;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe StStorageAdapter.delegate_proxy_type GetProxyDelegate(een* proxy)
    {
        // Rebuilds the GCHandle from the 32-bit value in the slot; GetProxyDelegate and
        // GetProxyDelegateTarget read it the same way.
        nint pointer = new IntPtr(*(int*)proxy);
        GCHandle handle = (GCHandle)pointer;
        return (StStorageAdapter.delegate_proxy_type)handle.Target;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe StStorageAdapter.delegate_proxy_type GetProxyDelegateTarget(een* proxy)
    {
        nint pointer = new IntPtr(*(int*)proxy);
        GCHandle handle = (GCHandle)pointer;
        return (StStorageAdapter.delegate_proxy_type)handle.Target;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe een* SetProxyDelegate(een* proxy, StStorageAdapter.delegate_proxy_type t)
    {
        nint pointer = new IntPtr(*(int*)proxy);
        GCHandle handle = (GCHandle)pointer;
        // Only the handle's Target changes, not the slot value, so any copy of the slot keeps
        // referring to the same handle.
        handle.Target = (object)t;
        return proxy;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeProxyHandle(een* proxy)
    {
        nint pointer = new IntPtr(*(int*)proxy);
        GCHandle handle = (GCHandle)pointer;
        // The slot is zeroed after freeing so that a stale handle value is not left behind; no
        // getter may be called on the slot afterwards.
        handle.Free();
        *(int*)proxy = 0;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe een* AllocateEmptyProxyHandle(een* proxy)
    {
        // The new handle has a null target, so GetProxyDelegateTarget returns null until
        // GetDelegateProxy creates the delegate.
        IntPtr handle = (IntPtr)GCHandle.Alloc((object)null);
        *(int*)proxy = (int)handle;
        return proxy;
    }

    /// <summary>
    /// ハンドルに結ばれたIStStorageを返す.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe IStStorage GetStorageFromHandle(eeo* storage)
    {
        // Every storage lookup in this class goes through here, taking the handle from the first
        // 32-bit word at the given address.
        nint pointer = new IntPtr(*(int*)storage);
        GCHandle handle = (GCHandle)pointer;
        return (IStStorage)handle.Target;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeStorageHandle(eeo* storage)
    {
        nint pointer = new IntPtr(*(int*)storage);
        GCHandle handle = (GCHandle)pointer;
        // Frees the handle and clears the slot, mirroring FreeProxyHandle.
        handle.Free();
        *(int*)storage = 0;
    }

    internal static unsafe eeo* SetStorageHandle(eeo* storage, IStStorage t)
    {
        // The slot owns this handle until FreeStorageHandle releases it.
        IntPtr handle = (IntPtr)GCHandle.Alloc((object)t);
        *(int*)storage = (int)handle;
        return storage;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasStorage(msclr.eem* root)
    {
        // Returns false for a handle whose target is null, such as one allocated empty.
        return (object)GetStorageFromHandle((eeo*)root) != null;
    }

    #endregion

    #region list

    internal static unsafe int* ListNodeValue(std.bxl* node)
    {
        // The node word holds a pointer, and the value lies 8 bytes into the node it points to,
        // after the two link words that ListCreateHead sets.
        return (int*)(*(int*)node + 8);
    }

    internal static unsafe void ListPushBack(std.bxk* list, int* value)
    {
        // Passes the head node, read from the list's first word, to cczp together with the value.
        cczp(list, *(int*)list, value);
    }

    internal static unsafe std.bxk* ListConstruct(std.bxk* list)
    {
        *(int*)list = 0;
        *(int*)((nint)list + 4) = 0;
        // Both words are zeroed first so the list is in a defined state before the head is
        // allocated.
        ListCreateHead(list);
        return list;
    }

    internal static unsafe void ListCreateHead(std.bxk* list)
    {
        // A single node is allocated and both of its links point back to itself, so an empty list
        // is a ring holding only the head. The list's first word then refers to that head.
        std.bxm* head = autz((std.bxo*)list, 1u);
        *(int*)head = (int)head;
        *(int*)((nint)head + 4) = (int)head;
        *(int*)list = (int)head;
    }

    internal static unsafe std.bxq* ListPairInitialize(std.bxq* pair, std._Zero_then_variadic_args_t tag)
    {
        *(int*)pair = 0;
        *(int*)((nint)pair + 4) = 0;
        return pair;
    }

    internal static unsafe void ListTidy(std.hqf* list)
    {
        autr((std.bxs*)list);
    }

    internal static unsafe uint ListMaxSize(std.bxk* list)
    {
        // The limit is a constant that does not depend on the list's contents;
        // ListAllocatorMaxSize returns the same value.
        return 357913941u;
    }

    internal static unsafe std.bxo* GetListAllocator(std.bxo* allocator)
    {
        return allocator;
    }

    internal static unsafe uint ListAllocatorMaxSize(std.bxo* allocator)
    {
        return 357913941u;
    }

    #endregion

    #region function_base

    /// <summary>
    /// Zeroing the first word makes FunctionBaseIsEmpty report true for a freshly initialized
    /// object.
    /// </summary>
    internal static unsafe boost.function_base* FunctionBaseInitialize(boost.function_base* function)
    {
        *(int*)function = 0;
        return function;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FunctionBaseIsEmpty(boost.function_base* function)
    {
        return *(int*)function == 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FunctionBaseHasTrivialManager(boost.function_base* function)
    {
        // The low bit of the same word marks a trivial manager: a word of 5 gives true, and 4
        // gives false.
        return (*(int*)function & 1) != 0;
    }

    #endregion

    #region tree

    internal static unsafe void TreeTidy(std.bdx* tree)
    {
        // The tree's own address is passed as both the tree and its allocator, since the allocator
        // shares that address.
        cdui((std.bdb*)tree, (std.bdd*)tree);
    }

    internal static unsafe void TreeTidy(std.bcw* tree)
    {
        cdui((std.bdb*)tree, (std.bdd*)tree);
    }

    /// <summary>
    /// Both words are zeroed, then the head from cduu is stored in the first word while the second
    /// stays 0.
    /// </summary>
    internal static unsafe std.bdx* TreeConstruct(std.bdx* tree)
    {
        *(int*)tree = 0;
        *(int*)((nint)tree + 4) = 0;
        *(int*)tree = cduu((std.bdd*)tree);
        return tree;
    }

    internal static unsafe std.bcw* TreeConstruct(std.bcw* tree, std.wh* argument)
    {
        *(int*)tree = 0;
        *(int*)((nint)tree + 4) = 0;
        *(int*)tree = cduu((std.bdd*)tree);
        return tree;
    }

    /// <summary>
    /// Only the head word is replaced; the second word is left as it was.
    /// </summary>
    internal static unsafe void TreeAllocateHead(std.bcw* tree)
    {
        *(int*)tree = cduu((std.bdd*)tree);
    }

    internal static unsafe std.bdb* GetTreeBase(std.bcw* tree)
    {
        return (std.bdb*)tree;
    }

    internal static unsafe std.bdd* GetTreeAllocator(std.bcw* tree)
    {
        return (std.bdd*)tree;
    }

    internal static unsafe std.bdd* GetTreeAllocator(std.bdf* tree)
    {
        return (std.bdd*)tree;
    }

    #endregion

    #region symbol iterator

    /// <summary>
    /// Each step adds 72 bytes, the stride of one symbol element, so an iterator at 1000 moves to
    /// 1072, then 1144. The hsk overload uses the same stride.
    /// </summary>
    internal static unsafe std.hsj* SymbolIteratorIncrement(std.hsj* iterator)
    {
        *(int*)iterator = *(int*)iterator + 72;
        return iterator;
    }

    internal static unsafe NativeSymbol* SymbolIteratorDereference(std.hsj* iterator)
    {
        // The iterator's word is the symbol's own address.
        return (NativeSymbol*)(*(int*)iterator);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SymbolIteratorNotEqual(std.hsk* iterator, std.hsk* right)
    {
        // Compares raw addresses. CheckIteratorCompatibility does nothing, so iterators over
        // different vectors are compared by address alone.
        return *(int*)iterator != *(int*)right;
    }

    /// <summary>
    /// The end pointer is the vector's second word; SymbolVectorBegin reads the first.
    /// </summary>
    internal static unsafe std.hsj* SymbolVectorEnd(std.hsl* vector, std.hsj* result)
    {
        *(int*)result = *(int*)((nint)vector + 4);
        return result;
    }

    internal static unsafe std.hsj* SymbolVectorBegin(std.hsl* vector, std.hsj* result)
    {
        *(int*)result = *(int*)vector;
        return result;
    }

    internal static unsafe void SymbolVectorDestroy(std.hsl* vector)
    {
        cdsk(vector);
    }

    /// <summary>
    /// Zeroing the begin, end and capacity words gives an empty vector in which Begin equals End.
    /// </summary>
    internal static unsafe std.hsl* SymbolVectorInitialize(std.hsl* vector)
    {
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        return vector;
    }

    /// <summary>
    /// The container argument is not used; only the symbol's address is stored.
    /// </summary>
    internal static unsafe std.hsj* SymbolIteratorConstruct(std.hsj* iterator, NativeSymbol* symbol, std._Container_base0* container)
    {
        *(int*)iterator = (int)symbol;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SymbolIteratorEqual(std.hsk* iterator, std.hsk* right)
    {
        return *(int*)iterator == *(int*)right;
    }

    internal static unsafe std.hsk* SymbolIteratorIncrement(std.hsk* iterator)
    {
        *(int*)iterator = *(int*)iterator + 72;
        return iterator;
    }

    internal static unsafe NativeSymbol* SymbolIteratorDereference(std.hsk* iterator)
    {
        return (NativeSymbol*)(*(int*)iterator);
    }

    internal static unsafe std.hsk* SymbolIteratorConstruct(std.hsk* iterator, NativeSymbol* symbol, std._Container_base0* container)
    {
        *(int*)iterator = (int)symbol;
        return iterator;
    }

    internal static unsafe void CheckIteratorCompatibility(std.hsk* iterator, std.hsk* right)
    {
    }

    internal static unsafe std.htb* GetSymbolVectorPair(std.hsl* vector)
    {
        return (std.htb*)vector;
    }

    #endregion

    #region vector

    /// <summary>
    /// Each overload hands its vector to a separate release routine for that element type.
    /// </summary>
    internal static unsafe void DestroyVector(std.hsm* vector)
    {
        cdso(vector);
    }

    internal static unsafe void DestroyVector(std.hsn* vector)
    {
        cdsp(vector);
    }

    internal static unsafe void DestroyVector(std.hsi* vector)
    {
        cdsr(vector);
    }

    internal static unsafe void DestroyVector(std.hsr* vector)
    {
        cdsw(vector);
    }

    internal static unsafe void DestroyVector(std.hss* vector)
    {
        cdta(vector);
    }

    internal static unsafe void ReleaseDynamicStorage(boost.algorithm.detail.hse* storage)
    {
        // A value above 8 in the word at offset 16 means the data lives in a heap buffer; at 8 or
        // below it is held inline, matching IsSmallBuffer. A value of 8 frees nothing, while 9
        // frees the pointer at offset 0 if it is non-zero.
        if ((uint)(*(int*)((nint)storage + 16)) > 8u)
        {
            uint buffer = (uint)(*(int*)storage);
            if (buffer != 0u)
            {
                chiw(buffer);
            }
        }
    }

    internal static unsafe void ReleaseOwnedVector(std.hst* owner)
    {
        // Owners that hold a zero pointer are skipped, so releasing an empty owner does nothing.
        uint vector = (uint)(*(int*)owner);
        if (vector != 0u)
        {
            cdta(vector);
        }
    }

    internal static unsafe void ReleaseOwnedVector(std.hsu* owner)
    {
        uint vector = (uint)(*(int*)owner);
        if (vector != 0u)
        {
            cdsw(vector);
        }
    }

    internal static unsafe void ReleaseOwnedVector(std.hsv* owner)
    {
        uint vector = (uint)(*(int*)owner);
        if (vector != 0u)
        {
            cdsr(vector);
        }
    }

    internal static unsafe std.hsp* GetVectorAllocator(std.hsi* vector)
    {
        return (std.hsp*)vector;
    }

    internal static unsafe std.hsp* GetVectorAllocatorConst(std.hsi* vector)
    {
        return (std.hsp*)vector;
    }

    internal static unsafe std.hsx* GetVectorAllocator(std.hsr* vector)
    {
        return (std.hsx*)vector;
    }

    internal static unsafe std.hsx* GetVectorAllocatorConst(std.hsr* vector)
    {
        return (std.hsx*)vector;
    }

    internal static unsafe std.hsz* GetVectorAllocator(std.hss* vector)
    {
        return (std.hsz*)vector;
    }

    internal static unsafe std.hsz* GetVectorAllocatorConst(std.hss* vector)
    {
        return (std.hsz*)vector;
    }

    internal static unsafe std.htc* GetVectorAllocator(std.hsm* vector)
    {
        return (std.htc*)vector;
    }

    internal static unsafe std.htc* GetVectorAllocatorConst(std.hsm* vector)
    {
        return (std.htc*)vector;
    }

    internal static unsafe std.hte* GetVectorAllocator(std.hsn* vector)
    {
        return (std.hte*)vector;
    }

    internal static unsafe std.hte* GetVectorAllocatorConst(std.hsn* vector)
    {
        return (std.hte*)vector;
    }

    internal static unsafe void ReserveVector(std.hsi* vector, uint newCapacity)
    {
        // All three words are overwritten without releasing an earlier buffer, so the vector must
        // hold none. Begin and last both point at the buffer, giving zero elements, and the
        // capacity end lies newCapacity 8-byte elements past it.
        std.fdk* buffer = AllocateElements((std.hsp*)vector, newCapacity);
        *(int*)vector = (int)buffer;
        *(int*)((nint)vector + 4) = (int)buffer;
        *(int*)((nint)vector + 8) = (int)((nint)buffer + (int)newCapacity * 8);
    }

    /// <summary>
    /// Uses a 36-byte stride, so a capacity of 10 puts the capacity end 360 bytes past the buffer.
    /// </summary>
    internal static unsafe void ReserveVector(std.hsr* vector, uint newCapacity)
    {
        NativeInstanceNode* buffer = AllocateElements((std.hsx*)vector, newCapacity);
        *(int*)vector = (int)buffer;
        *(int*)((nint)vector + 4) = (int)buffer;
        *(int*)((nint)vector + 8) = (int)((nint)buffer + (int)newCapacity * 36);
    }

    /// <summary>
    /// Uses a 32-byte stride, so a capacity of 10 puts the capacity end 320 bytes past the buffer.
    /// </summary>
    internal static unsafe void ReserveVector(std.hss* vector, uint newCapacity)
    {
        std.hsh* buffer = AllocateElements((std.hsz*)vector, newCapacity);
        *(int*)vector = (int)buffer;
        *(int*)((nint)vector + 4) = (int)buffer;
        *(int*)((nint)vector + 8) = (int)((nint)buffer + (int)newCapacity * 32);
    }

    /// <summary>
    /// The allocators hold no state, so each copy overload returns the target unchanged.
    /// </summary>
    internal static unsafe std.hsp* CopyAllocator(std.hsp* allocator, std.hsp* source)
    {
        return allocator;
    }

    internal static unsafe std.hsx* CopyAllocator(std.hsx* allocator, std.hsx* source)
    {
        return allocator;
    }

    internal static unsafe std.hsz* CopyAllocator(std.hsz* allocator, std.hsz* source)
    {
        return allocator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsSmallBuffer(uint size)
    {
        // Uses the same limit of 8 as ReleaseDynamicStorage, so both agree on when data is held
        // inline.
        return size <= 8u;
    }

    internal static unsafe void DestroySharedRange(std.hsn* vector, std.htf* first, std.htf* last)
    {
        // An empty range skips the loop completely.
        if ((nint)first != (nint)last)
        {
            // Elements are 8 bytes each, with a counter pointer at offset 4. For two elements the
            // loop visits first+4 and first+12, then stops because first+20 minus 4 equals last,
            // so last minus first must be a multiple of 8.
            std.htf* counter = (std.htf*)((nint)first + 4);
            do
            {
                uint reference = (uint)(*(int*)counter);
                if (reference != 0u)
                {
                    // Only non-zero counters are passed to asiy.
                    asiy(reference);
                }
                counter = (std.htf*)((nint)counter + 8);
            } while ((nint)counter - 4 != (nint)last);
        }
    }

    /// <summary>
    /// Elements of this type are released without any per-element work.
    /// </summary>
    internal static unsafe void DestroyRange(std.hsi* vector, std.fdk* first, std.fdk* last)
    {
    }

    internal static unsafe std.fdk* AllocateElements(std.hsp* allocator, uint count)
    {
        // The limit keeps count*8 within uint: 536870911*8 is 4294967288, and one more element
        // would wrap to 0. Larger counts go to aqyo.
        if (count > 536870911u)
        {
            aqyo();
        }
        uint size = count * 8u;
        void* memory;
        // Requests of 4096 bytes or more, such as 512 eight-byte elements, go to arec. Smaller
        // ones, such as 511 elements (4088 bytes), use the one-argument @new, and a count of 0
        // yields null.
        if (size >= 4096u)
            memory = arec(size);
        else if (size != 0u)
            memory = @new(size);
        else
            memory = null;
        return (std.fdk*)memory;
    }

    internal static unsafe NativeInstanceNode* AllocateElements(std.hsx* allocator, uint count)
    {
        // 119304647*36 is 4294967292, the largest product that still fits in uint; the size
        // thresholds below match the 8-byte overload.
        if (count > 119304647u)
        {
            aqyo();
        }
        uint size = count * 36u;
        void* memory;
        if (size >= 4096u)
            memory = arec(size);
        else if (size != 0u)
            memory = @new(size);
        else
            memory = null;
        return (NativeInstanceNode*)memory;
    }

    internal static unsafe std.hsh* AllocateElements(std.hsz* allocator, uint count)
    {
        // 134217727*32 is 4294967264, which keeps the 32-byte size in range.
        if (count > 134217727u)
        {
            aqyo();
        }
        uint size = count * 32u;
        void* memory;
        if (size >= 4096u)
            memory = arec(size);
        else if (size != 0u)
            memory = @new(size);
        else
            memory = null;
        return (std.hsh*)memory;
    }

    /// <summary>
    /// Every pair allocator getter returns the pair's own address, since the allocator shares it.
    /// </summary>
    internal static unsafe std.hsp* GetPairAllocator(std.htg* pair)
    {
        return (std.hsp*)pair;
    }

    internal static unsafe std.hsp* GetPairAllocatorConst(std.htg* pair)
    {
        return (std.hsp*)pair;
    }

    internal static unsafe std.hsx* GetPairAllocator(std.hth* pair)
    {
        return (std.hsx*)pair;
    }

    internal static unsafe std.hsx* GetPairAllocatorConst(std.hth* pair)
    {
        return (std.hsx*)pair;
    }

    internal static unsafe std.hsz* GetPairAllocator(std.hti* pair)
    {
        return (std.hsz*)pair;
    }

    internal static unsafe std.hsz* GetPairAllocatorConst(std.hti* pair)
    {
        return (std.hsz*)pair;
    }

    internal static unsafe std.htb* GetPairAllocator(std.htj* pair)
    {
        return (std.htb*)pair;
    }

    internal static unsafe std.htc* GetPairAllocator(std.htk* pair)
    {
        return (std.htc*)pair;
    }

    internal static unsafe std.htc* GetPairAllocatorConst(std.htk* pair)
    {
        return (std.htc*)pair;
    }

    internal static unsafe std.hte* GetPairAllocator(std.htl* pair)
    {
        return (std.hte*)pair;
    }

    internal static unsafe std.hte* GetPairAllocatorConst(std.htl* pair)
    {
        return (std.hte*)pair;
    }

    internal static unsafe std.htm* Forward(std.htm* value)
    {
        return value;
    }

    /// <summary>
    /// Zeroes the three words that make up the pair.
    /// </summary>
    internal static unsafe std.htj* PairInitialize(std.htj* pair, std._Zero_then_variadic_args_t tag)
    {
        *(int*)pair = 0;
        *(int*)((nint)pair + 4) = 0;
        *(int*)((nint)pair + 8) = 0;
        return pair;
    }

    /// <summary>
    /// The allocator argument is not used; the three words are simply zeroed.
    /// </summary>
    internal static unsafe std.htg* PairInitialize(std.htg* pair, std._One_then_variadic_args_t tag, std.hsp* allocator)
    {
        *(int*)pair = 0;
        *(int*)((nint)pair + 4) = 0;
        *(int*)((nint)pair + 8) = 0;
        return pair;
    }

    internal static unsafe std.fdk* MoveRange(std.hsi* vector, std.fdk* first, std.fdk* last, std.fdk* destination)
    {
        // The vector's address is passed to cdvs as its allocator.
        return cdvs(first, last, destination, (std.hsp*)vector);
    }

    /// <summary>
    /// Returns the pointer unchanged.
    /// </summary>
    internal static unsafe NativeInstanceNode* Unfancy(NativeInstanceNode* pointer)
    {
        return pointer;
    }

    #endregion
}

/*
 * Supplies the low-level routines behind three native doubly linked lists of parameter,
 * block-start and positioning records, along with a few wide-character and bounds-checked memory
 * copies, static field initializers and tag FB setting accessors. Each list keeps its head pointer
 * in its first word. Initialization zeroes two words and then allocates a sentinel head node whose
 * two link words point back at itself. Push-back hands the head to a per-type insert helper, and
 * destruction frees the nodes before deleting the head. Nodes are 12, 16 or 20 bytes with the item
 * stored at byte 8, and iterators and node guards hold raw node pointers that are compared,
 * dereferenced or freed by size.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Fills a two-word guard with the allocator pointer in word 0 and a cleared word 4, the same
    /// layout the node guard initializers below use.
    /// </summary>
    internal static unsafe std.biu* InitAllocConstructPtr(std.biu* guard, std.biq* allocator)
    {
        *(std.biq**)guard = allocator;
        *(int*)((int)guard + 4) = 0;
        return guard;
    }

    /// <summary>
    /// Copy-constructs a slave unit item at _Ptr from source through atnf; the allocator argument
    /// is not read.
    /// </summary>
    internal static unsafe void ConstructSlaveUnitItem(std.biq* allocator, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.SlaveUnitItemData* _Ptr,
                                   Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.SlaveUnitItemData* source)
    {
        atnf(_Ptr, source);
    }

    /// <summary>
    /// num is the byte distance between the pointers, not an element count, so the copy uses
    /// memmove and allows overlapping ranges. For example, 5 wide chars give num = 10, and the
    /// result is _Dest advanced by 10 bytes, which is 5 elements past the last written one.
    /// </summary>
    internal static unsafe ushort* CopyWideChars(ushort* _First, ushort* _Last, ushort* _Dest)
    {
        uint num = (uint)((int)_Last - (int)_First);
        memmove(_Dest, _First, num);
        return (ushort*)((byte*)_Dest + num);
    }

    /// <summary>
    /// Reads the pointer stored at _Val and returns it as a plain wide-char pointer.
    /// </summary>
    internal static unsafe ushort* UnfancyWideChar(ushort** _Val)
    {
        return (ushort*)(*(int*)_Val);
    }

    /// <summary>
    /// The Forward, Unwrap, Pass, Voidify and address helpers in this file return their argument
    /// unchanged. They exist only to satisfy the call shapes of the code that invokes them.
    /// </summary>
    internal static unsafe std.bim** ForwardBimPointer(std.bim** _Arg)
    {
        return _Arg;
    }

    internal static unsafe ushort* ForwardWideChar(ushort* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void* VoidifySlaveUnitItem(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.SlaveUnitItemData* _It)
    {
        return _It;
    }

    internal static unsafe ushort* GetWideCharAddress(ushort* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Assignment and construction of a wide char are both a single element copy, and the allocator
    /// is ignored.
    /// </summary>
    internal static unsafe void AssignWideChar(std.adq* allocator, ushort* _Ptr, ushort* source)
    {
        *_Ptr = *source;
    }

    internal static unsafe ushort* UnwrapWideChar(ushort* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructWideChar(std.adq* allocator, ushort* _Ptr, ushort* source)
    {
        *_Ptr = *source;
    }

    /// <summary>
    /// Placement form: returns the caller's storage unchanged and ignores size, so no memory is
    /// allocated here.
    /// </summary>
    internal static unsafe void* @new(uint size, void* _Where, cs.__clr_placement_new_t placement)
    {
        return _Where;
    }

    /// <summary>
    /// Follows the C runtime memcpy_s contract and returns 0 on success or an errno code. A zero
    /// source size succeeds before any pointer is checked, so null pointers are accepted when
    /// nothing is copied.
    /// </summary>
    internal static unsafe int CopyMemoryChecked(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0u)
        {
            return 0;
        }
        // A null destination or source sets errno to EINVAL (22), reports through
        // _invalid_parameter_noinfo and returns 22 without copying.
        if (_Destination == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        // When the destination is too small, for example 8 bytes for a 10-byte source, the
        // function sets ERANGE (34) and copies nothing at all rather than a truncated part.
        if (_DestinationSize < _SourceSize)
        {
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        // memmove is used so that overlapping source and destination regions still copy correctly.
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    /// <summary>
    /// Stores the result of arcp in the static field lfm; lft and lhe below are filled the same
    /// way.
    /// </summary>
    internal static void InitializeLfm()
    {
        lfm = arcp();
    }

    /// <summary>
    /// Clears a positioning item field by field: one byte at offset 0 and ints at offsets 1 and 5.
    /// The int fields are unaligned, so they are written through byte offsets.
    /// </summary>
    internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.PositioningItemData* InitPositioningItem(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.PositioningItemData* item)
    {
        *(sbyte*)item = 0;
        *(int*)((int)item + 1) = 0;
        *(int*)((int)item + 5) = 0;
        return item;
    }

    /// <summary>
    /// Clears a block-start item: one byte at offset 0 and an int at offset 1.
    /// </summary>
    internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.BlockStartDataItem* InitBlockStartItem(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.BlockStartDataItem* item)
    {
        *(sbyte*)item = 0;
        *(int*)((int)item + 1) = 0;
        return item;
    }

    /// <summary>
    /// A parameter item is reset by clearing only its first byte.
    /// </summary>
    internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.ParameterDataItem* InitParameterItem(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.ParameterDataItem* item)
    {
        *(sbyte*)item = 0;
        return item;
    }

    /// <summary>
    /// Stores the result of atug in the static field lfk.
    /// </summary>
    internal static void InitializeLfk()
    {
        lfk = atug();
    }

    /// <summary>
    /// Default iterators hold a single node pointer word, and setting it to 0 gives a null iterator
    /// that compares equal only to another null one.
    /// </summary>
    internal static unsafe std.bjd* InitPositioningIterator(std.bjd* iterator)
    {
        *(int*)iterator = 0;
        return iterator;
    }

    internal static unsafe std.bje* InitBlockStartIterator(std.bje* iterator)
    {
        *(int*)iterator = 0;
        return iterator;
    }

    internal static unsafe std.bjf* InitParameterIterator(std.bjf* iterator)
    {
        *(int*)iterator = 0;
        return iterator;
    }

    /// <summary>
    /// Compares only the stored node pointers, so two iterators into different lists are unequal
    /// unless they share a node.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ParameterIteratorNotEqual(std.bjf* left, std.bjf* _Right)
    {
        return *(int*)left != *(int*)_Right;
    }

    /// <summary>
    /// The item lives 8 bytes into the node, just past the two link words. The dereference returns
    /// that address and does not check for a null or sentinel node.
    /// </summary>
    internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.ParameterDataItem* DerefParameterIterator(std.bjf* iterator)
    {
        return (Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.ParameterDataItem*)(*(int*)iterator + 8);
    }

    internal static unsafe std.bjg* InitParameterConstIterator(std.bjg* iterator)
    {
        *(int*)iterator = 0;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool BlockStartIteratorNotEqual(std.bje* left, std.bje* _Right)
    {
        return *(int*)left != *(int*)_Right;
    }

    internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.BlockStartDataItem* DerefBlockStartIterator(std.bje* iterator)
    {
        return (Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.BlockStartDataItem*)(*(int*)iterator + 8);
    }

    internal static unsafe std.bjh* InitBlockStartConstIterator(std.bjh* iterator)
    {
        *(int*)iterator = 0;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PositioningIteratorNotEqual(std.bjd* left, std.bjd* _Right)
    {
        return *(int*)left != *(int*)_Right;
    }

    internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.PositioningItemData* DerefPositioningIterator(std.bjd* iterator)
    {
        return (Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.PositioningItemData*)(*(int*)iterator + 8);
    }

    internal static unsafe std.bji* InitPositioningConstIterator(std.bji* iterator)
    {
        *(int*)iterator = 0;
        return iterator;
    }

    /// <summary>
    /// Appends before the head sentinel by passing the list's head node, read from word 0, to atuh.
    /// In a circular list, inserting before the sentinel places the item at the end.
    /// </summary>
    internal static unsafe void ParameterListPushBack(std.bjj* list, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.ParameterDataItem* _Val)
    {
        atuh(list, *(std.bjp**)list, _Val);
    }

    /// <summary>
    /// The end iterator is the head sentinel itself, copied from word 0 of the list.
    /// </summary>
    internal static unsafe std.bjk* ParameterListEnd(std.bjj* list, std.bjk* result)
    {
        *(int*)result = *(int*)list;
        return result;
    }

    /// <summary>
    /// Destroying a list releases every node, including the sentinel, so the list must not be used
    /// again until InitParameterList runs.
    /// </summary>
    internal static unsafe void DestroyParameterList(std.bjj* list)
    {
        FreeParameterListNodes(list);
    }

    /// <summary>
    /// Both words are zeroed before the head is allocated, so the list is in a defined empty state
    /// even while allocation is in progress. InitBlockStartList and InitPositioningList below
    /// follow the same sequence.
    /// </summary>
    internal static unsafe std.bjj* InitParameterList(std.bjj* list)
    {
        *(int*)list = 0;
        *(int*)((int)list + 4) = 0;
        AllocParameterListHead(list);
        return list;
    }

    /// <summary>
    /// Same insert-before-head pattern as the parameter list, using atuk with block-start nodes.
    /// </summary>
    internal static unsafe void BlockStartListPushBack(std.bjl* list, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.BlockStartDataItem* _Val)
    {
        atuk(list, *(std.bjr**)list, _Val);
    }

    internal static unsafe std.bjm* BlockStartListEnd(std.bjl* list, std.bjm* result)
    {
        *(int*)result = *(int*)list;
        return result;
    }

    internal static unsafe void DestroyBlockStartList(std.bjl* list)
    {
        FreeBlockStartListNodes(list);
    }

    internal static unsafe std.bjl* InitBlockStartList(std.bjl* list)
    {
        *(int*)list = 0;
        *(int*)((int)list + 4) = 0;
        AllocBlockStartListHead(list);
        return list;
    }

    /// <summary>
    /// Same insert-before-head pattern, using atun with positioning nodes.
    /// </summary>
    internal static unsafe void PositioningListPushBack(std.bjn* list, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.PositioningItemData* _Val)
    {
        atun(list, *(std.bjt**)list, _Val);
    }

    internal static unsafe std.bjo* PositioningListEnd(std.bjn* list, std.bjo* result)
    {
        *(int*)result = *(int*)list;
        return result;
    }

    internal static unsafe void DestroyPositioningList(std.bjn* list)
    {
        FreePositioningListNodes(list);
    }

    internal static unsafe std.bjn* InitPositioningList(std.bjn* list)
    {
        *(int*)list = 0;
        *(int*)((int)list + 4) = 0;
        AllocPositioningListHead(list);
        return list;
    }

    /// <summary>
    /// The list data argument is ignored; the iterator stores just the node pointer. The other
    /// node-based iterator initializers below work the same way.
    /// </summary>
    internal static unsafe std.bjk* InitParameterListIterator(std.bjk* iterator, std.bjp* node, std.bjq* listData)
    {
        *(std.bjp**)iterator = node;
        return iterator;
    }

    internal static unsafe std.bjm* InitBlockStartListIterator(std.bjm* iterator, std.bjr* node, std.bjs* listData)
    {
        *(std.bjr**)iterator = node;
        return iterator;
    }

    internal static unsafe std.bjo* InitPositioningListIterator(std.bjo* iterator, std.bjt* node, std.bju* listData)
    {
        *(std.bjt**)iterator = node;
        return iterator;
    }

    internal static unsafe std.bjf* InitParameterIterator(std.bjf* iterator, std.bjp* node, std.bjq* listData)
    {
        *(std.bjp**)iterator = node;
        return iterator;
    }

    internal static unsafe std.bje* InitBlockStartIterator(std.bje* iterator, std.bjr* node, std.bjs* listData)
    {
        *(std.bjr**)iterator = node;
        return iterator;
    }

    internal static unsafe std.bjd* InitPositioningIterator(std.bjd* iterator, std.bjt* node, std.bju* listData)
    {
        *(std.bjt**)iterator = node;
        return iterator;
    }

    internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.PositioningItemData* ForwardPositioningItem(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.PositioningItemData* _Val)
    {
        return _Val;
    }

    internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.BlockStartDataItem* ForwardBlockStartItem(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.BlockStartDataItem* _Val)
    {
        return _Val;
    }

    internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.ParameterDataItem* ForwardParameterItem(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.ParameterDataItem* _Val)
    {
        return _Val;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ParameterIteratorEqual(std.bjf* left, std.bjf* _Right)
    {
        return *(int*)left == *(int*)_Right;
    }

    internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.ParameterDataItem* GetParameterIteratorValue(std.bjf* iterator)
    {
        return (Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.ParameterDataItem*)(*(int*)iterator + 8);
    }

    internal static unsafe std.bjg* InitParameterConstIterator(std.bjg* iterator, std.bjp* _Pnode, std.bjq* _Plist)
    {
        *(std.bjp**)iterator = _Pnode;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool BlockStartIteratorEqual(std.bje* left, std.bje* _Right)
    {
        return *(int*)left == *(int*)_Right;
    }

    internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.BlockStartDataItem* GetBlockStartIteratorValue(std.bje* iterator)
    {
        return (Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.BlockStartDataItem*)(*(int*)iterator + 8);
    }

    internal static unsafe std.bjh* InitBlockStartConstIterator(std.bjh* iterator, std.bjr* _Pnode, std.bjs* _Plist)
    {
        *(std.bjr**)iterator = _Pnode;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PositioningIteratorEqual(std.bjd* left, std.bjd* _Right)
    {
        return *(int*)left == *(int*)_Right;
    }

    internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.PositioningItemData* GetPositioningIteratorValue(std.bjd* iterator)
    {
        return (Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.PositioningItemData*)(*(int*)iterator + 8);
    }

    internal static unsafe std.bji* InitPositioningConstIterator(std.bji* iterator, std.bjt* _Pnode, std.bju* _Plist)
    {
        *(std.bjt**)iterator = _Pnode;
        return iterator;
    }

    /// <summary>
    /// Allocates one 12-byte node and points both link words back at the node itself. This builds
    /// the empty circular sentinel, and its address is stored as the list head.
    /// </summary>
    internal static unsafe void AllocParameterListHead(std.bjj* list)
    {
        std.bjp* head = AllocateParameterNodes((std.bjy*)list, 1u);
        *(std.bjp**)head = head;
        *(std.bjp**)((int)head + 4) = head;
        *(std.bjp**)list = head;
    }

    /// <summary>
    /// atuu receives the head and runs before the delete, so it can still walk from the sentinel.
    /// The head is then freed with the parameter node size of 12 bytes.
    /// </summary>
    internal static unsafe void FreeParameterListNodes(std.bjj* list)
    {
        atuu((std.bjy*)list, *(std.bjp**)list);
        delete(*(void**)list, 0xCu);
    }

    internal static unsafe void AllocBlockStartListHead(std.bjl* list)
    {
        std.bjr* head = AllocateBlockStartNodes((std.bjz*)list, 1u);
        *(std.bjr**)head = head;
        *(std.bjr**)((int)head + 4) = head;
        *(std.bjr**)list = head;
    }

    /// <summary>
    /// Same teardown as the parameter list, freeing the 16-byte block-start head last.
    /// </summary>
    internal static unsafe void FreeBlockStartListNodes(std.bjl* list)
    {
        atux((std.bjz*)list, *(std.bjr**)list);
        delete(*(void**)list, 0x10u);
    }

    internal static unsafe void AllocPositioningListHead(std.bjn* list)
    {
        std.bjt* head = AllocatePositioningNodes((std.bka*)list, 1u);
        *(std.bjt**)head = head;
        *(std.bjt**)((int)head + 4) = head;
        *(std.bjt**)list = head;
    }

    /// <summary>
    /// Same teardown, with the 20-byte positioning head freed last.
    /// </summary>
    internal static unsafe void FreePositioningListNodes(std.bjn* list)
    {
        atva((std.bka*)list, *(std.bjt**)list);
        delete(*(void**)list, 0x14u);
    }

    /// <summary>
    /// The allocator is reached by reinterpreting the list address itself, so it takes no storage
    /// of its own.
    /// </summary>
    internal static unsafe std.bjy* GetParameterListAllocator(std.bjj* list)
    {
        return (std.bjy*)list;
    }

    /// <summary>
    /// 0x15555555 is the largest count whose product with 12 fits in 32 bits (0x15555555 * 12 =
    /// 0xFFFFFFFC). Larger counts reach aqyo before the multiplication.
    /// </summary>
    internal static unsafe std.bjp* AllocateParameterNodes(std.bjy* allocator, uint count)
    {
        if (count > 0x15555555u)
        {
            aqyo();
        }
        uint num = count * 0xCu;
        // Requests of 4096 bytes or more go to arec and smaller ones to @new. For example, 342
        // nodes need 4104 bytes and use arec, while 341 nodes need 4092 bytes and use @new.
        if (num >= 0x1000u)
        {
            return (std.bjp*)arec(num);
        }
        if (num != 0u)
        {
            return (std.bjp*)@new(num);
        }
        // A count of zero allocates nothing and yields null.
        return null;
    }

    internal static unsafe std.bjz* GetBlockStartListAllocator(std.bjl* list)
    {
        return (std.bjz*)list;
    }

    /// <summary>
    /// The 16-byte node cap is 0xFFFFFFF, since 0xFFFFFFF * 16 = 0xFFFFFFF0 still fits in 32 bits.
    /// The same 4096-byte split applies.
    /// </summary>
    internal static unsafe std.bjr* AllocateBlockStartNodes(std.bjz* allocator, uint count)
    {
        if (count > 0xFFFFFFFu)
        {
            aqyo();
        }
        uint num = count * 0x10u;
        if (num >= 0x1000u)
        {
            return (std.bjr*)arec(num);
        }
        if (num != 0u)
        {
            return (std.bjr*)@new(num);
        }
        return null;
    }

    internal static unsafe std.bka* GetPositioningListAllocator(std.bjn* list)
    {
        return (std.bka*)list;
    }

    /// <summary>
    /// The 20-byte node cap is 0xCCCCCCC, since 0xCCCCCCC * 20 = 0xFFFFFFF0. The same 4096-byte
    /// split applies.
    /// </summary>
    internal static unsafe std.bjt* AllocatePositioningNodes(std.bka* allocator, uint count)
    {
        if (count > 0xCCCCCCCu)
        {
            aqyo();
        }
        uint num = count * 0x14u;
        if (num >= 0x1000u)
        {
            return (std.bjt*)arec(num);
        }
        if (num != 0u)
        {
            return (std.bjt*)@new(num);
        }
        return null;
    }

    /// <summary>
    /// The pair-to-allocator getters reinterpret the pair address, matching the list-address casts
    /// above.
    /// </summary>
    internal static unsafe std.bjy* GetParameterPairAllocator(std.bkb* pair)
    {
        return (std.bjy*)pair;
    }

    internal static unsafe std.bjz* GetBlockStartPairAllocator(std.bkc* pair)
    {
        return (std.bjz*)pair;
    }

    internal static unsafe std.bka* GetPositioningPairAllocator(std.bkd* pair)
    {
        return (std.bka*)pair;
    }

    internal static unsafe std.bjq* ForwardParameterListData(std.bjq* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Zeroes the two words of the pair; the tag argument only selects this overload.
    /// </summary>
    internal static unsafe std.bkb* InitParameterListPair(std.bkb* pair, std._Zero_then_variadic_args_t tag)
    {
        *(int*)pair = 0;
        *(int*)((int)pair + 4) = 0;
        return pair;
    }

    internal static unsafe std.bjs* ForwardBlockStartListData(std.bjs* _Val)
    {
        return _Val;
    }

    internal static unsafe std.bkc* InitBlockStartListPair(std.bkc* pair, std._Zero_then_variadic_args_t tag)
    {
        *(int*)pair = 0;
        *(int*)((int)pair + 4) = 0;
        return pair;
    }

    internal static unsafe std.bju* ForwardPositioningListData(std.bju* _Val)
    {
        return _Val;
    }

    internal static unsafe std.bkd* InitPositioningListPair(std.bkd* pair, std._Zero_then_variadic_args_t tag)
    {
        *(int*)pair = 0;
        *(int*)((int)pair + 4) = 0;
        return pair;
    }

    internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.PositioningItemData* PassPositioningItem(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.PositioningItemData* _Val)
    {
        return _Val;
    }

    internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.BlockStartDataItem* PassBlockStartItem(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.BlockStartDataItem* _Val)
    {
        return _Val;
    }

    internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.ParameterDataItem* PassParameterItem(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.ParameterDataItem* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Node pointer assignment and construction copy a single pointer word.
    /// </summary>
    internal static unsafe void AssignParameterNodePointer(std.bjp** _Obj, std.bjp** source)
    {
        *(int*)_Obj = *(int*)source;
    }

    /// <summary>
    /// Node memory must be freed with the same per-type size used to allocate it: 12 bytes for
    /// parameter, 16 for block-start and 20 for positioning nodes.
    /// </summary>
    internal static unsafe void DeallocateParameterNode(std.bjy* _Al, std.bjp* _Ptr)
    {
        delete(_Ptr, 0xCu);
    }

    internal static unsafe void AssignBlockStartNodePointer(std.bjr** _Obj, std.bjr** source)
    {
        *(int*)_Obj = *(int*)source;
    }

    internal static unsafe void DeallocateBlockStartNode(std.bjz* _Al, std.bjr* _Ptr)
    {
        delete(_Ptr, 0x10u);
    }

    internal static unsafe void AssignPositioningNodePointer(std.bjt** _Obj, std.bjt** source)
    {
        *(int*)_Obj = *(int*)source;
    }

    internal static unsafe void DeallocatePositioningNode(std.bka* _Al, std.bjt* _Ptr)
    {
        delete(_Ptr, 0x14u);
    }

    /// <summary>
    /// Returns the byte size for count parameter nodes, applying the same cap as
    /// AllocateParameterNodes so both paths agree on overflow.
    /// </summary>
    internal static uint ParameterNodeBytes(uint count)
    {
        if (count > 0x15555555u)
        {
            aqyo();
        }
        return count * 0xCu;
    }

    /// <summary>
    /// Same size calculation for 20-byte positioning nodes. For example, 3 nodes give 60 bytes.
    /// </summary>
    internal static uint PositioningNodeBytes(uint count)
    {
        if (count > 0xCCCCCCCu)
        {
            aqyo();
        }
        return count * 0x14u;
    }

    /// <summary>
    /// The release wrappers reinterpret the guard and hand it to the matching Destroy...NodeGuard,
    /// which frees any node still held.
    /// </summary>
    internal static unsafe void ReleasePositioningNodeGuard(std.bke* guard)
    {
        DestroyPositioningNodeGuard((std.bkk*)guard);
    }

    internal static unsafe void ReleaseBlockStartNodeGuard(std.bkf* guard)
    {
        DestroyBlockStartNodeGuard((std.bkl*)guard);
    }

    internal static unsafe void ReleaseParameterNodeGuard(std.bkg* guard)
    {
        DestroyParameterNodeGuard((std.bkm*)guard);
    }

    /// <summary>
    /// List data starts as two zeroed words.
    /// </summary>
    internal static unsafe std.bjq* InitParameterListData(std.bjq* listData)
    {
        *(int*)listData = 0;
        *(int*)((int)listData + 4) = 0;
        return listData;
    }

    /// <summary>
    /// The reported maximum equals the allocation cap, so a size check against it cannot let count
    /// * 12 overflow. The block-start and positioning variants below match their own caps the same
    /// way.
    /// </summary>
    internal static unsafe uint ParameterListMaxSize(std.bjj* list)
    {
        return 0x15555555u;
    }

    internal static unsafe std.bjy* CopyParameterNodeAllocator(std.bjy* allocator)
    {
        return allocator;
    }

    internal static unsafe std.bjs* InitBlockStartListData(std.bjs* listData)
    {
        *(int*)listData = 0;
        *(int*)((int)listData + 4) = 0;
        return listData;
    }

    internal static unsafe uint BlockStartListMaxSize(std.bjl* list)
    {
        return 0xFFFFFFFu;
    }

    internal static unsafe std.bjz* CopyBlockStartNodeAllocator(std.bjz* allocator)
    {
        return allocator;
    }

    internal static unsafe std.bju* InitPositioningListData(std.bju* listData)
    {
        *(int*)listData = 0;
        *(int*)((int)listData + 4) = 0;
        return listData;
    }

    internal static unsafe uint PositioningListMaxSize(std.bjn* list)
    {
        return 0xCCCCCCCu;
    }

    internal static unsafe std.bka* CopyPositioningNodeAllocator(std.bka* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// The guard holds its node at word 4. A node that has been taken out of the guard reads as
    /// null there and is not freed, so only a still-owned node is deleted, with the 20-byte size.
    /// </summary>
    internal static unsafe void DestroyPositioningNodeGuard(std.bkk* guard)
    {
        void* node = *(void**)((int)guard + 4);
        if (node != null)
        {
            delete(node, 0x14u);
        }
    }

    /// <summary>
    /// Same guard release, with the 16-byte block-start size.
    /// </summary>
    internal static unsafe void DestroyBlockStartNodeGuard(std.bkl* guard)
    {
        void* node = *(void**)((int)guard + 4);
        if (node != null)
        {
            delete(node, 0x10u);
        }
    }

    /// <summary>
    /// Same guard release, with the 12-byte parameter size.
    /// </summary>
    internal static unsafe void DestroyParameterNodeGuard(std.bkm* guard)
    {
        void* node = *(void**)((int)guard + 4);
        if (node != null)
        {
            delete(node, 0xCu);
        }
    }

    internal static unsafe std.bjy* ParameterListAllocatorOf(std.bjj* list)
    {
        return (std.bjy*)list;
    }

    internal static unsafe uint ParameterAllocatorMaxSize(std.bjy* _Al)
    {
        return 0x15555555u;
    }

    internal static unsafe std.bjz* BlockStartListAllocatorOf(std.bjl* list)
    {
        return (std.bjz*)list;
    }

    internal static unsafe uint BlockStartAllocatorMaxSize(std.bjz* _Al)
    {
        return 0xFFFFFFFu;
    }

    internal static unsafe std.bka* PositioningListAllocatorOf(std.bjn* list)
    {
        return (std.bka*)list;
    }

    internal static unsafe uint PositioningAllocatorMaxSize(std.bka* _Al)
    {
        return 0xCCCCCCCu;
    }

    internal static unsafe std.bjy* ParameterPairAllocatorOf(std.bkb* pair)
    {
        return (std.bjy*)pair;
    }

    internal static unsafe std.bjz* BlockStartPairAllocatorOf(std.bkc* pair)
    {
        return (std.bjz*)pair;
    }

    internal static unsafe std.bka* PositioningPairAllocatorOf(std.bkd* pair)
    {
        return (std.bka*)pair;
    }

    internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.ParameterDataItem* ForwardParameterArg(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.ParameterDataItem* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.BlockStartDataItem* ForwardBlockStartArg(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.BlockStartDataItem* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.PositioningItemData* ForwardPositioningArg(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.PositioningItemData* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.bjp** ForwardParameterNodeRef(std.bjp** _Val)
    {
        return _Val;
    }

    internal static unsafe void* VoidifyParameterNodeRef(std.bjp** _It)
    {
        return _It;
    }

    internal static unsafe std.bjp** UnwrapParameterNodeRef(std.bjp** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ReleaseParameterNode(std.bjy* _Al, std.bjp* _Ptr)
    {
        delete(_Ptr, 0xCu);
    }

    /// <summary>
    /// Does nothing, so destroying a stored node pointer releases no memory; the node is freed only
    /// through the release and deallocate calls.
    /// </summary>
    internal static unsafe void DestroyParameterNodeRef(std.bjp** _Obj)
    {
    }

    internal static unsafe std.bjr** ForwardBlockStartNodeRef(std.bjr** _Val)
    {
        return _Val;
    }

    internal static unsafe void* VoidifyBlockStartNodeRef(std.bjr** _It)
    {
        return _It;
    }

    internal static unsafe std.bjr** UnwrapBlockStartNodeRef(std.bjr** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ReleaseBlockStartNode(std.bjz* _Al, std.bjr* _Ptr)
    {
        delete(_Ptr, 0x10u);
    }

    internal static unsafe void DestroyBlockStartNodeRef(std.bjr** _Obj)
    {
    }

    internal static unsafe std.bjt** ForwardPositioningNodeRef(std.bjt** _Val)
    {
        return _Val;
    }

    internal static unsafe void* VoidifyPositioningNodeRef(std.bjt** _It)
    {
        return _It;
    }

    internal static unsafe std.bjt** UnwrapPositioningNodeRef(std.bjt** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ReleasePositioningNode(std.bka* _Al, std.bjt* _Ptr)
    {
        delete(_Ptr, 0x14u);
    }

    internal static unsafe void DestroyPositioningNodeRef(std.bjt** _Obj)
    {
    }

    internal static unsafe void ConstructPositioningNodeRef(std.bjt** _Obj, std.bjt** source)
    {
        *(int*)_Obj = *(int*)source;
    }

    internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.PositioningItemData* ForwardPositioningValue(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.PositioningItemData* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Destroying a positioning item does nothing, so freeing its node releases nothing beyond the
    /// node memory. The block-start and parameter variants below behave the same way.
    /// </summary>
    internal static unsafe void DestroyPositioningItem(std.bka* allocator, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.PositioningItemData* _Ptr)
    {
    }

    internal static unsafe void ConstructBlockStartNodeRef(std.bjr** _Obj, std.bjr** source)
    {
        *(int*)_Obj = *(int*)source;
    }

    internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.BlockStartDataItem* ForwardBlockStartValue(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.BlockStartDataItem* _Val)
    {
        return _Val;
    }

    internal static unsafe void DestroyBlockStartItem(std.bjz* allocator, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.BlockStartDataItem* _Ptr)
    {
    }

    internal static unsafe void ConstructParameterNodeRef(std.bjp** _Obj, std.bjp** source)
    {
        *(int*)_Obj = *(int*)source;
    }

    internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.ParameterDataItem* ForwardParameterValue(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.ParameterDataItem* _Val)
    {
        return _Val;
    }

    internal static unsafe void DestroyParameterItem(std.bjy* allocator, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.ParameterDataItem* _Ptr)
    {
    }

    /// <summary>
    /// Word 4 is cleared before the allocation call, so the guard holds null rather than a stale
    /// value if allocation does not return. The allocator is then read from word 0 and one node is
    /// stored.
    /// </summary>
    internal static unsafe void AllocatePositioningNodeGuard(std.bkk* guard)
    {
        *(int*)((int)guard + 4) = 0;
        std.bka* allocator = *(std.bka**)guard;
        *(std.bjt**)((int)guard + 4) = AllocatePositioningNodes(allocator, 1u);
    }

    /// <summary>
    /// Must run before AllocatePositioningNodeGuard, because that call reads the allocator from
    /// word 0.
    /// </summary>
    internal static unsafe std.bkk* InitPositioningNodeGuard(std.bkk* guard, std.bka* allocator)
    {
        *(std.bka**)guard = allocator;
        *(int*)((int)guard + 4) = 0;
        return guard;
    }

    /// <summary>
    /// Same clear-then-allocate sequence for a single 16-byte block-start node.
    /// </summary>
    internal static unsafe void AllocateBlockStartNodeGuard(std.bkl* guard)
    {
        *(int*)((int)guard + 4) = 0;
        std.bjz* allocator = *(std.bjz**)guard;
        *(std.bjr**)((int)guard + 4) = AllocateBlockStartNodes(allocator, 1u);
    }

    internal static unsafe std.bkl* InitBlockStartNodeGuard(std.bkl* guard, std.bjz* allocator)
    {
        *(std.bjz**)guard = allocator;
        *(int*)((int)guard + 4) = 0;
        return guard;
    }

    /// <summary>
    /// Same clear-then-allocate sequence for a single 12-byte parameter node.
    /// </summary>
    internal static unsafe void AllocateParameterNodeGuard(std.bkm* guard)
    {
        *(int*)((int)guard + 4) = 0;
        std.bjy* allocator = *(std.bjy**)guard;
        *(std.bjp**)((int)guard + 4) = AllocateParameterNodes(allocator, 1u);
    }

    internal static unsafe std.bkm* InitParameterNodeGuard(std.bkm* guard, std.bjy* allocator)
    {
        *(std.bjy**)guard = allocator;
        *(int*)((int)guard + 4) = 0;
        return guard;
    }

    internal static unsafe std.bjt** PassPositioningNodeRef(std.bjt** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.bjr** PassBlockStartNodeRef(std.bjr** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.bjp** PassParameterNodeRef(std.bjp** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void* VoidifyParameterItem(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.ParameterDataItem* _It)
    {
        return _It;
    }

    internal static unsafe void* VoidifyBlockStartItem(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.BlockStartDataItem* _It)
    {
        return _It;
    }

    internal static unsafe void* VoidifyPositioningItem(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.PositioningItemData* _It)
    {
        return _It;
    }

    /// <summary>
    /// A second placement overload that, like the first, returns _Where untouched.
    /// </summary>
    internal static unsafe void* @new(uint size, void* _Where, hs.__clr_placement_new_t placement)
    {
        return _Where;
    }

    /// <summary>
    /// Identical in contract to CopyMemoryChecked: zero size succeeds, null pointers give 22, a
    /// short destination gives 34, and otherwise memmove runs and 0 is returned.
    /// </summary>
    internal static unsafe int CopyMemoryCheckedSecond(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0u)
        {
            return 0;
        }
        if (_Destination == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize)
        {
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    /// <summary>
    /// Stores the result of arcp in lft.
    /// </summary>
    internal static void InitializeLft()
    {
        lft = arcp();
    }

    /// <summary>
    /// Stores the result of atyd in lfr.
    /// </summary>
    internal static void InitializeLfr()
    {
        lfr = atyd();
    }

    internal static unsafe void* @new(uint size, void* _Where, na.__clr_placement_new_t placement)
    {
        return _Where;
    }

    /// <summary>
    /// Identical in contract to CopyMemoryChecked, including returning success for a zero-length
    /// copy with null pointers.
    /// </summary>
    internal static unsafe int CopyMemoryCheckedThird(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0u)
        {
            return 0;
        }
        if (_Destination == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize)
        {
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    internal static void InitializeLhe()
    {
        lhe = arcp();
    }

    /// <summary>
    /// Stores the result of assu in lhc.
    /// </summary>
    internal static void InitializeLhc()
    {
        lhc = assu();
    }

    /// <summary>
    /// Reads the int at byte 4 of the info record and reinterprets it as unsigned, so a stored -1
    /// comes back as 0xFFFFFFFF.
    /// </summary>
    internal static unsafe uint GetTagFbSettingInfoField(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.TagFbSetting.TagFbSettingInfo* info)
    {
        return (uint)(*(int*)((int)info + 4));
    }

    /// <summary>
    /// The two column property fields are ints at bytes 4 and 8 of the record.
    /// </summary>
    internal static unsafe int GetTagFbGridColFirstField(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.TagFbSetting.TagFbGridColPropertyInfo* info)
    {
        return *(int*)((int)info + 4);
    }

    internal static unsafe int GetTagFbGridColSecondField(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.TagFbSetting.TagFbGridColPropertyInfo* info)
    {
        return *(int*)((int)info + 8);
    }

    /// <summary>
    /// Tears down the two embedded lists: the one at byte 4 through auab and the one at byte 12
    /// through atzx. These are the same offsets the two setters below write.
    /// </summary>
    internal static unsafe void DestroyTagFbGridPropertyInfo(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.TagFbSetting.TagFbGridPropertyInfo* info)
    {
        auab((std.blg*)((int)info + 4));
        atzx((std.blh*)((int)info + 12));
    }

    internal static unsafe void SetTagFbGridColPropertyInfoList(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.TagFbSetting.TagFbGridPropertyInfo* info, std.blg* tagFbGridColPropertyInfoList)
    {
        // Assigns the column list by passing the embedded list at byte 4 and the source to auac.
        auac((std.blg*)((int)info + 4), tagFbGridColPropertyInfoList);
    }

    internal static unsafe void SetTagFbGridRowPropertyInfoList(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.TagFbSetting.TagFbGridPropertyInfo* info, std.blh* tagFbGridRowPropertyInfoList)
    {
        // Assigns the row list by passing the embedded list at byte 12 and the source to atzy.
        atzy((std.blh*)((int)info + 12), tagFbGridRowPropertyInfoList);
    }
}

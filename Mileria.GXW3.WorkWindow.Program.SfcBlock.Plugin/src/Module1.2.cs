/*
 * Low-level helpers that work on native objects through raw pointers and fixed byte offsets. Reads
 * of pointers as 4-byte ints mean every layout assumes 32-bit addresses. The storage helpers come
 * in matching sets: a capacity routine grows by half and clamps to the same element limit as its
 * allocator, and a copy routine moves elements with memmove and returns the destination end.
 * Doubly linked node helpers erase or splice chains and keep a size count at offset 4 of the
 * owner. Many one-line initializers fill shared static fields from parameterless calls or
 * registered window message ids, and the Assign methods copy fields that earlier initializers must
 * already have set. The remaining methods are dialog, property sheet and list box handlers that
 * forward to base calls or read embedded members at fixed offsets.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

internal unsafe partial class Module1 {
    internal static unsafe int* AllocateIntArray(std.VectorAllocator* e, uint _Count) {
        // 1,073,741,823 is the largest count whose byte size, 4,294,967,292, still fits in a uint.
        // Larger counts reach hom before the multiplication.
        if (_Count > 1_073_741_823u) {
            hom();
        }
        var bytesToAllocate = _Count * 4u;
        void* r;
        if (bytesToAllocate >= 0x1000u) {
            r = hon(bytesToAllocate);
        } else if (bytesToAllocate != 0u) {
            r = @new(bytesToAllocate);
        } else {
            r = null;
        }
        return (int*)r;
    }
    /// <summary>
    /// Reinterprets the handle as a NodeBuffer, so its memory pointer must sit at offset 4, where
    /// ReleaseNodeBuffer reads it.
    /// </summary>
    internal static unsafe void FreeListBuffer(std.ListBufferHandle* e) {
        ReleaseNodeBuffer((std.NodeBuffer*)e);
    }
    /// <summary>
    /// Computes the capacity for a vector of 56-byte elements from the span between the first
    /// pointer (offset 0) and the storage-end pointer (offset 8). The result is the larger of one
    /// and a half times the old count and _Newsize, clamped to 76,695,844, the largest count whose
    /// byte size fits in a uint. Example: an old count of 10 gives 15, or 20 when _Newsize is 20.
    /// </summary>
    internal static unsafe uint ComputeGrownCapacity(std.VectorCore* e, uint _Newsize) {
        // The pointer difference is in bytes, so dividing by 56 turns it into an element count.
        var _Oldsize = (uint)((*(int*)((nint)e + 8) - *(int*)e) / 56);
        uint x68 = 76_695_844u;
        var _Grow = _Oldsize >> 1;
        uint _Newcapacity;
        // Comparing against the limit minus the growth avoids an overflow in _Grow + _Oldsize.
        // Once the vector is this large, the limit is returned and _Newsize is not consulted.
        if (_Oldsize > x68 - _Grow) {
            _Newcapacity = x68;
        } else {
            _Newcapacity = _Grow + _Oldsize;
            uint _Maxread;
            if (_Newcapacity < _Newsize) {
                _Maxread = _Newsize;
            } else {
                _Maxread = _Newcapacity;
            }
            _Newcapacity = _Maxread;
        }
        return _Newcapacity;
    }
    internal static unsafe Mileria.GXW3.Entity.Native.Base.Product.stPropertyInfo* AllocatePropertyInfoArray(std.PropertyInfoAllocator* e, uint _Count) {
        // The 76,695,844 limit matches ComputeGrownCapacity, so any capacity it returns passes
        // this check; 76,695,844 × 56 = 4,294,967,264.
        if (_Count > 76_695_844u) {
            hom();
        }
        var bytesToAllocate = _Count * 56u;
        void* r;
        if (bytesToAllocate >= 0x1000u) {
            r = hon(bytesToAllocate);
        } else if (bytesToAllocate != 0u) {
            r = @new(bytesToAllocate);
        } else {
            r = null;
        }
        return (Mileria.GXW3.Entity.Native.Base.Product.stPropertyInfo*)r;
    }
    /// <summary>
    /// Capacity growth for 4-byte elements. The shift by 2 turns the byte span into a count, and
    /// the result is clamped to 1,073,741,823. Example: 8 elements grow to 12, or to 13 when 13 is
    /// requested.
    /// </summary>
    internal static unsafe uint ComputeGrownIntCapacity(std.NativeTriple* e, uint _Newsize) {
        var _Oldsize = (uint)(*(int*)((nint)e + 8) - *(int*)e >> 2);
        uint x4 = 1_073_741_823u;
        var _Grow = _Oldsize >> 1;
        uint _Newcapacity;
        if (_Oldsize > x4 - _Grow) {
            _Newcapacity = x4;
        } else {
            _Newcapacity = _Grow + _Oldsize;
            uint _Maxread;
            if (_Newcapacity < _Newsize) {
                _Maxread = _Newsize;
            } else {
                _Maxread = _Newcapacity;
            }
            _Newcapacity = _Maxread;
        }
        return _Newcapacity;
    }
    /// <summary>
    /// Removes the nodes in [_First, _Last) from a list whose nodes hold one link at offset 0 and
    /// the other at offset 4. The neighbours are relinked first. The walk then hands each node to
    /// hlx and subtracts the number removed from the count at offset 4. An empty range returns
    /// _Last and changes nothing.
    /// </summary>
    internal static unsafe std.ListNode2* EraseNodeRange(std.ListRange* e, std.ListNode2* _First, std.ListNode2* _Last) {
        if (_First == _Last) {
            return _Last;
        }
        // _Before is the node that precedes _First. Making it point to _Last, and _Last point back
        // to it, closes the gap before any node is released.
        var _Before = *(std.ListNode2**)((nint)_First + 4);
        *(std.ListNode2**)_Before = _Last;
        *(std.ListNode2**)((nint)_Last + 4) = _Before;
        var _This_size = (uint)0;
        std.ListNode2* _Next;
        do {
            // The next link is read before hlx receives the node, so the walk does not depend on
            // that node after the call. The loop stops when it reaches _Last, which stays in the
            // list.
            _Next = *(std.ListNode2**)_First;
            hlx((std.ListNodeAllocator*)e, _First);
            _First = _Next;
            ++_This_size;
        } while (_Next != _Last);
        *(uint*)((nint)e + 4) -= _This_size;
        return _Last;
    }
    /// <summary>
    /// The node memory pointer is at offset 4. A zero pointer is skipped; otherwise it is deleted
    /// with a size of 12 bytes.
    /// </summary>
    internal static unsafe void ReleaseNodeBuffer(std.NodeBuffer* e) {
        var _Pmem = *(int*)((nint)e + 4);
        if (_Pmem != 0) {
            delete((void*)_Pmem, 12u);
        }
    }
    /// <summary>
    /// Copies the ints in [_First, _Last) with memmove, so overlapping ranges are allowed. Returns
    /// the position just past the copied data. Example: 5 ints is 20 bytes, so the result is _Dest
    /// + 5.
    /// </summary>
    internal static unsafe int* CopyIntRange(int* _First, int* _Last, int* _Dest, std.VectorAllocator* _Al) {
        var pe = (byte*)_Last - (byte*)_First;
        var pd = (byte*)_Dest;
        memmove((void*)pd, (void*)_First, (uint)pe);

        var d = _Dest + (pe >> 2);
        return d;
    }
    /// <summary>
    /// Copies 56-byte records. The byte count divided and multiplied by 56 gives the end of the
    /// last whole record. Example: 3 records span 168 bytes, so the result is _Dest + 168 bytes.
    /// </summary>
    internal static unsafe Mileria.GXW3.Entity.Native.Base.Product.stPropertyInfo* CopyPropertyInfoRange(Mileria.GXW3.Entity.Native.Base.Product.stPropertyInfo* _First, Mileria.GXW3.Entity.Native.Base.Product.stPropertyInfo* _Last, Mileria.GXW3.Entity.Native.Base.Product.stPropertyInfo* _Dest, std.PropertyInfoAllocator* _Al) {
        var pe = (byte*)_Last - (byte*)_First;
        var pd = (byte*)_Dest;
        memmove((void*)pd, (void*)_First, (uint)pe);
        var d = (Mileria.GXW3.Entity.Native.Base.Product.stPropertyInfo*)(pd + (pe / 56) * 56);
        return d;
    }
    /// <summary>
    /// Same as CopyIntRange: a memmove of the byte span, returning _Dest advanced by span / 4 ints.
    /// </summary>
    internal static unsafe int* CopyIntRangeForward(int* _First, int* _Last, int* _Dest, std.VectorAllocator* _Al) {
        var pe = (byte*)_Last - (byte*)_First;
        var pd = (byte*)_Dest;
        memmove((void*)pd, (void*)_First, (uint)pe);

        var d = _Dest + (pe >> 2);
        return d;
    }
    /// <summary>
    /// Moves the chain held by the splicer next to _Insert_before. The splicer stores its count at
    /// offset 4, one end node at offset 8 and the other end node at offset 12. The count is added
    /// to the list size at offset 4 of _List_data. The splicer count is then reset to 0, so a
    /// second call returns at once. Returns the node from offset 12.
    /// </summary>
    internal static unsafe std.ListNode2* SpliceNodes(std.ListSplicer* e, std.ListHeadRef* _List_data, std.ListNode2* _Insert_before) {
        var _Count = (uint)(*(int*)((nint)e + 4));
        if (_Count == 0u) {
            return _Insert_before;
        }
        var _Insert_after = _Insert_before;
        // _Oldnext is the insertion node's current offset-4 neighbour. The chain is linked in
        // between it and the insertion node: the offset-12 node joins _Oldnext, and the offset-8
        // node joins _Insert_after.
        var _Oldnext = *(std.ListNode2**)((nint)_Insert_after + 4);
        var _Last = *(std.ListNode2**)((nint)e + 12);
        var _First = *(std.ListNode2**)((nint)e + 8);
        *(std.ListNode2**)((nint)_Last + 4) = _Oldnext;
        *(std.ListNode2**)_Oldnext = _Last;
        *(std.ListNode2**)_First = _Insert_after;
        *(std.ListNode2**)((nint)_Insert_after + 4) = _First;
        *(uint*)((nint)_List_data + 4) += _Count;
        *(uint*)((nint)e + 4) = 0u;
        return _Last;
    }
    /// <summary>
    /// A bounds-checked copy in the style of memcpy_s. A zero _SourceSize returns 0 before any
    /// pointer is checked. A null pointer sets errno to 22 (EINVAL), and a destination smaller than
    /// the source sets it to 34 (ERANGE). Both cases call the invalid-parameter handler and copy
    /// nothing. Example: a destination size of 8 with a source size of 10 returns 34. memmove
    /// tolerates overlap.
    /// </summary>
    internal static unsafe int SafeCopyMemory(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize) {
        if (_SourceSize == 0u) {
            return 0;
        }
        if (_Destination == null) {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }

        if (_Source == null) {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }

        if (_DestinationSize < _SourceSize) {
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }

        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    /// <summary>
    /// RegisterWindowMessageW returns the same id for the same string throughout the session, or 0
    /// on failure. That id is stored in dyi.
    /// </summary>
    internal static unsafe void InitDyiMessage() {
        var id = RegisterWindowMessageW(dyk);
        dyi = id;
    }
    internal static unsafe void ResetInplaceList(Mileria.GXW3.Standard.PropertyGridInplaceList* e) {
        mgc((CXTPPropertyGridInplaceList*)e);
    }
    internal static unsafe CRuntimeClass* GetMfvRuntimeClass() {
        return mfv();
    }
    /// <summary>
    /// Each Init method stores the result of one parameterless call in a shared static field.
    /// Several calls, such as hki, hkk and hkj, feed more than one field.
    /// </summary>
    internal static unsafe void InitEbkValue() {
        ebk = hki();
    }
    internal static unsafe void InitEbiValue() {
        ebi = hkj();
    }
    internal static unsafe void InitEbgValue() {
        ebg = hkk();
    }
    /// <summary>
    /// Copies whatever ebk holds at the time of the call, so InitEbkValue must run first for ebe to
    /// receive that value.
    /// </summary>
    internal static unsafe void AssignEbeFromEbk() {
        ebe = ebk;
    }
    /// <summary>
    /// Depends on InitEbgValue having set ebg first, in the same way as AssignEbeFromEbk.
    /// </summary>
    internal static unsafe void AssignEbcFromEbg() {
        ebc = ebg;
    }
    internal static unsafe void InitEbaValue() {
        eba = hkl();
    }
    internal static unsafe void InitEaxMessage() {
        var id = RegisterWindowMessageW(eaz);
        eax = id;
    }
    internal static unsafe void InitEalValue() {
        eal = hkn();
    }
    internal static unsafe void InitEajValue() {
        eaj = hko();
    }
    internal static unsafe void InitEahValue() {
        eah = hkp();
    }
    internal static unsafe void InitEafValue() {
        eaf = hkq();
    }
    internal static unsafe void InitEadValue() {
        ead = hkr();
    }
    internal static unsafe void InitEabValue() {
        eab = hks();
    }
    internal static unsafe void InitDzzValue() {
        dzz = hkt();
    }
    internal static unsafe void InitDzxValue() {
        dzx = hku();
    }
    internal static unsafe void InitDzvValue() {
        dzv = hkv();
    }
    /// <summary>
    /// Zeroes the first six bytes of the entry (two bytes, then two 16-bit values) and leaves
    /// anything beyond offset 6 as it was. Returns the same pointer so the call can be chained.
    /// </summary>
    internal static unsafe Mileria.GXW3.Mainframe.Tools.GD2ACCEL* ClearAccelEntry(Mileria.GXW3.Mainframe.Tools.GD2ACCEL* e) {
        *(sbyte*)e = 0;
        *(sbyte*)((nint)e + 1) = 0;
        *(short*)((nint)e + 2) = 0;
        *(short*)((nint)e + 4) = 0;
        return e;
    }
    internal static unsafe CRuntimeClass* GetPropertyDlgRuntimeClass() {
        return mgp();
    }
    internal static unsafe AFX_MSGMAP* GetPropertyDlgMessageMap(Mileria.GXW3.WorkWindow.Program.Sfc.CPropertyDlgImpl* e) {
        return kbh();
    }
    /// <summary>
    /// Returns the address of the Contents embedded at offset 708 inside the dialog. Nothing is
    /// copied, so the pointer stays valid only while the dialog object does.
    /// </summary>
    internal static unsafe Mileria.GXW3.WorkWindow.Program.Sfc.Contents* GetPropertyDlgContents(Mileria.GXW3.WorkWindow.Program.Sfc.CPropertyDlgImpl* e) {
        var r = (Mileria.GXW3.WorkWindow.Program.Sfc.Contents*)((nint)e + 708);
        return r;
    }
    /// <summary>
    /// Adds the general tab page, embedded at offset 740, to the sheet through mgj. It then fills
    /// the page from the Contents at offset 708. Finally it stores the dialog's own address at
    /// offset 1714 as a back-reference.
    /// </summary>
    internal static unsafe void InitPropertyDlgPages(Mileria.GXW3.WorkWindow.Program.Sfc.CPropertyDlgImpl* e) {
        var tabDlg = (Mileria.GXW3.WorkWindow.Program.Sfc.CGeneralTabDlg*)((nint)e + 740);
        mgj((CPropertySheet*)e, (CPropertyPage*)tabDlg);
        ApplyPropertyContents(tabDlg, (Mileria.GXW3.WorkWindow.Program.Sfc.Contents*)((nint)e + 708));
        *(Mileria.GXW3.WorkWindow.Program.Sfc.CPropertyDlgImpl**)((nint)e + 1714) = e;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsPropertyDlgModified(Mileria.GXW3.WorkWindow.Program.Sfc.CPropertyDlgImpl* e) {
        // Reads the modified flag as a single byte at offset 1807; any non-zero value counts as
        // true.
        return *(byte*)((nint)e + 1807) != 0;
    }
    /// <summary>
    /// Gives the accelerator table at offset 1817 the first chance at the message, using the window
    /// handle stored at offset 32. A translated message returns 1. A zero table, or a message that
    /// is not translated, falls through to mgf.
    /// </summary>
    internal static unsafe int PreTranslatePropertyDlgMessage(Mileria.GXW3.WorkWindow.Program.Sfc.CPropertyDlgImpl* e, tagMSG* pMsg) {
        var hAccel = *(uint*)((nint)e + 1817);
        if (hAccel != 0u) {
            if (TranslateAcceleratorW(*(int*)((nint)e + 32), hAccel, pMsg) != 0) {
                return 1;
            }
        }
        return mgf((CPropertySheet*)e, pMsg);
    }
    /// <summary>
    /// States 1 and 2 are WA_ACTIVE and WA_CLICKACTIVE, so mdg runs on the dialog for either kind
    /// of activation. Deactivation (0) does nothing.
    /// </summary>
    internal static unsafe void OnPropertyDlgStateChanged(Mileria.GXW3.WorkWindow.Program.Sfc.CPropertyDlgImpl* e, uint nState, CWnd* pWndOther, int bMinimized) {
        if (nState == 0x1u || nState == 0x2u) {
            mdg((CWnd*)e);
        }
    }
    internal static unsafe void ReleaseContentsBuffer(std.ContentsBuffer* e) {
        kca(e);
    }
    /// <summary>
    /// Always returns 1, whatever the sheet's state.
    /// </summary>
    internal static unsafe int AllowPropertySheetClose(CPropertySheet* e) {
        return 1;
    }
    /// <summary>
    /// Always returns 0 and does no other work.
    /// </summary>
    internal static unsafe int SkipPropertySheetInit(CPropertySheet* e, HWND__* A_0) {
        return 0;
    }
    /// <summary>
    /// The id is cut to 16 bits so it can serve as an integer resource name; for example, 0x10065
    /// becomes 0x65. Type 4 is RT_MENU. AfxFindResourceHandle picks the module that holds the menu,
    /// LoadMenuW loads it, and the handle goes to mgq, whose result is returned.
    /// </summary>
    internal static unsafe int LoadMenuFromResource(CMenu* e, uint nIDResource) {
        ushort id = (ushort)nIDResource;
        var m = AfxFindResourceHandle((char*)id, (char*)4);
        var hMenu = LoadMenuW(m, (char*)id);
        return mgq(e, hMenu);
    }
    /// <summary>
    /// Stores the message id registered for the string in emj; 0 means registration failed.
    /// </summary>
    internal static unsafe void InitEmhMessage() {
        var id = RegisterWindowMessageW(emj);
        emh = id;
    }
    internal static unsafe void InitElvValue() {
        elv = hki();
    }
    internal static unsafe void InitEltValue() {
        elt = hkn();
    }
    internal static unsafe void InitElrValue() {
        elr = hko();
    }
    internal static unsafe void InitElpValue() {
        elp = hkp();
    }
    internal static unsafe void InitElnValue() {
        eln = hkq();
    }
    internal static unsafe void InitEllValue() {
        ell = hkr();
    }
    internal static unsafe void InitEljValue() {
        elj = hkk();
    }
    internal static unsafe void InitElhValue() {
        elh = hks();
    }
    internal static unsafe void InitEkvValue() {
        ekv = hkz();
    }
    internal static unsafe void InitEgzValue() {
        egz = hla();
    }
    internal static unsafe void InitEgxValue() {
        egx = hlb();
    }
    internal static unsafe void InitEgvValue() {
        egv = hkj();
    }
    internal static unsafe void InitEgtValue() {
        egt = hle();
    }
    internal static unsafe void InitEgrValue() {
        egr = hlf();
    }
    internal static unsafe void InitEgpValue() {
        egp = kip();
    }
    internal static unsafe void InitEgnValue() {
        egn = kiq();
    }
    internal static unsafe void InitEglValue() {
        egl = kir();
    }
    /// <summary>
    /// Copies elv, so InitElvValue must run before this for egj to hold its value.
    /// </summary>
    internal static unsafe void AssignEgjFromElv() {
        egj = elv;
    }
    /// <summary>
    /// Depends on InitEljValue having already set elj.
    /// </summary>
    internal static unsafe void AssignEghFromElj() {
        egh = elj;
    }
    internal static unsafe void InitEgfValue() {
        egf = hkl();
    }
    internal static unsafe void InitEgdValue() {
        egd = kis();
    }
    internal static unsafe void InitEgbValue() {
        egb = kit();
    }
    internal static unsafe void InitEfzValue() {
        efz = kiu();
    }
    internal static unsafe void InitEfsValue() {
        efs = kiv();
    }
    /// <summary>
    /// A null parent returns null without reading propertyInfo. Otherwise the type code at offset
    /// 12 chooses the builder: 0 and 2 use kid, and 3 uses kie. Any other code, such as 1, returns
    /// null.
    /// </summary>
    internal static unsafe CXTPPropertyGridItem* CreateGridItemForType(Mileria.GXW3.WorkWindow.Program.Sfc.PropertyGridItemMaker* e, CXTPPropertyGridItem* gridItem, Mileria.GXW3.WorkWindow.Program.Sfc.PropertyGridItemMaker.stGridItem* propertyInfo) {
        if (gridItem == null) {
            return null;
        }

        CXTPPropertyGridItem* createGridItem = null;
        switch (*(int*)((nint)propertyInfo + 12)) {
            case 0:
            case 2:
                createGridItem = kid(e, gridItem, propertyInfo);
                break;
            case 3:
                createGridItem = kie(e, gridItem, propertyInfo);
                break;
        }

        return createGridItem;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AddMaskedGridItems(Mileria.GXW3.WorkWindow.Program.Sfc.PropertyGridItemMaker* e, CXTPPropertyGrid* grid, Mileria.GXW3.WorkWindow.Program.Sfc.Contents* contents, [MarshalAs(UnmanagedType.U1)] bool isMaskInclude) {
        // Passes straight through, so masked and full additions take the same path with the same
        // isMaskInclude flag.
        return AddAllStepPropertyItems(e, grid, contents, isMaskInclude);
    }
    /// <summary>
    /// Makes twenty calls in a fixed sequence, one per string id: fifteen go to kib with true, and
    /// five go to kic. Every result is discarded, so the method returns true even if an item is not
    /// added.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AddAllStepPropertyItems(Mileria.GXW3.WorkWindow.Program.Sfc.PropertyGridItemMaker* e, CXTPPropertyGrid* grid, Mileria.GXW3.WorkWindow.Program.Sfc.Contents* contents, [MarshalAs(UnmanagedType.U1)] bool isMaskInclude) {
        kib(e, grid, Mileria.GXW3.WorkWindow.Program.Sfc.StringID.IDS_SFC_PROP_ELEMENT_TYPE, contents, true, isMaskInclude);
        kib(e, grid, Mileria.GXW3.WorkWindow.Program.Sfc.StringID.IDS_SFC_PROP_NAME, contents, true, isMaskInclude);
        kib(e, grid, Mileria.GXW3.WorkWindow.Program.Sfc.StringID.IDS_SFC_STEPNAME, contents, true, isMaskInclude);
        kic(e, grid, Mileria.GXW3.WorkWindow.Program.Sfc.StringID.IDS_SFC_PROP_TYPE, contents, isMaskInclude);
        kib(e, grid, Mileria.GXW3.WorkWindow.Program.Sfc.StringID.IDS_SFC_STEP_DEVICE, contents, true, isMaskInclude);
        kib(e, grid, Mileria.GXW3.WorkWindow.Program.Sfc.StringID.IDS_SFC_STEP_PROPERTY, contents, true, isMaskInclude);
        kib(e, grid, Mileria.GXW3.WorkWindow.Program.Sfc.StringID.IDS_SFC_STEP_PROPERTY_TARGET, contents, true, isMaskInclude);
        kib(e, grid, Mileria.GXW3.WorkWindow.Program.Sfc.StringID.IDS_SFC_STEP_DEVICE_COMMENT, contents, true, isMaskInclude);
        kic(e, grid, Mileria.GXW3.WorkWindow.Program.Sfc.StringID.IDS_SFC_TRAN_TYPE, contents, isMaskInclude);
        kib(e, grid, Mileria.GXW3.WorkWindow.Program.Sfc.StringID.IDS_SFC_TRAN_DEVICE, contents, true, isMaskInclude);
        kib(e, grid, Mileria.GXW3.WorkWindow.Program.Sfc.StringID.IDS_SFC_TRAN_DEVICE_COMMENT, contents, true, isMaskInclude);
        kib(e, grid, Mileria.GXW3.WorkWindow.Program.Sfc.StringID.IDS_SFC_PROP_MELSAP_L, contents, true, isMaskInclude);
        kib(e, grid, Mileria.GXW3.WorkWindow.Program.Sfc.StringID.IDS_SFC_ACTION_QUALIFIER, contents, true, isMaskInclude);
        kic(e, grid, Mileria.GXW3.WorkWindow.Program.Sfc.StringID.IDS_SFC_ACTION_TYPE, contents, isMaskInclude);
        kib(e, grid, Mileria.GXW3.WorkWindow.Program.Sfc.StringID.IDS_SFC_ACTION_VARTYPE, contents, true, isMaskInclude);
        kic(e, grid, Mileria.GXW3.WorkWindow.Program.Sfc.StringID.IDS_SFC_ACTION_VARCLASS, contents, isMaskInclude);
        kib(e, grid, Mileria.GXW3.WorkWindow.Program.Sfc.StringID.IDS_SFC_ACTION_VARDEST, contents, true, isMaskInclude);
        kib(e, grid, Mileria.GXW3.WorkWindow.Program.Sfc.StringID.IDS_SFC_ACTION_VARCONST, contents, true, isMaskInclude);
        kib(e, grid, Mileria.GXW3.WorkWindow.Program.Sfc.StringID.IDS_SFC_ACTION_VARCOMMENT, contents, true, isMaskInclude);
        kic(e, grid, Mileria.GXW3.WorkWindow.Program.Sfc.StringID.IDS_SFC_PROP_MELSAPL_COMMENT, contents, isMaskInclude);
        return true;
    }
    /// <summary>
    /// Copies the nine 4-byte fields at offsets 0 to 32 one by one. The three-pointer member at
    /// offset 36 is handed to jws, so it is assigned by that call rather than copied as raw
    /// pointers. Returns e for chaining.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe Mileria.GXW3.WorkWindow.Program.Sfc.PropertyGridItemMaker.stGridItem* CopyGridItemAssign(Mileria.GXW3.WorkWindow.Program.Sfc.PropertyGridItemMaker.stGridItem* e, Mileria.GXW3.WorkWindow.Program.Sfc.PropertyGridItemMaker.stGridItem* A_0) {
        *(int*)e = *(int*)A_0;
        *(int*)((nint)e + 4) = *(int*)((nint)A_0 + 4);
        *(int*)((nint)e + 8) = *(int*)((nint)A_0 + 8);
        *(int*)((nint)e + 12) = *(int*)((nint)A_0 + 12);
        *(int*)((nint)e + 16) = *(int*)((nint)A_0 + 16);
        *(int*)((nint)e + 20) = *(int*)((nint)A_0 + 20);
        *(int*)((nint)e + 24) = *(int*)((nint)A_0 + 24);
        *(int*)((nint)e + 28) = *(int*)((nint)A_0 + 28);
        *(int*)((nint)e + 32) = *(int*)((nint)A_0 + 32);
        jws((std.NativeTriple*)((nint)e + 36), (std.NativeTriple*)((nint)A_0 + 36));
        return e;
    }
    /// <summary>
    /// Same field copy as CopyGridItemAssign, but the member at offset 36 goes through
    /// MoveAssignVector. The source's first nine fields keep their values.
    /// </summary>
    internal static unsafe Mileria.GXW3.WorkWindow.Program.Sfc.PropertyGridItemMaker.stGridItem* CopyGridItemMove(Mileria.GXW3.WorkWindow.Program.Sfc.PropertyGridItemMaker.stGridItem* e, Mileria.GXW3.WorkWindow.Program.Sfc.PropertyGridItemMaker.stGridItem* A_0) {
        *(int*)e = *(int*)A_0;
        *(int*)((nint)e + 4) = *(int*)((nint)A_0 + 4);
        *(int*)((nint)e + 8) = *(int*)((nint)A_0 + 8);
        *(int*)((nint)e + 12) = *(int*)((nint)A_0 + 12);
        *(int*)((nint)e + 16) = *(int*)((nint)A_0 + 16);
        *(int*)((nint)e + 20) = *(int*)((nint)A_0 + 20);
        *(int*)((nint)e + 24) = *(int*)((nint)A_0 + 24);
        *(int*)((nint)e + 28) = *(int*)((nint)A_0 + 28);
        *(int*)((nint)e + 32) = *(int*)((nint)A_0 + 32);
        MoveAssignVector((std.NativeTriple*)((nint)e + 36), (std.NativeTriple*)((nint)A_0 + 36));
        return e;
    }
    /// <summary>
    /// The buffer pointer is at offset 4 and is passed to hne only when it is non-zero.
    /// </summary>
    internal static unsafe void ReleaseHandleBuffer(std.HandleBuffer* e) {
        var _Pmem = *(int*)((nint)e + 4);
        if (_Pmem != 0) {
            hne((void*)_Pmem);
        }
    }
    internal static unsafe void ReleaseStringBuffer(std.StringBuffer* e) {
        hja(e);
    }
    /// <summary>
    /// Same growth rule as ComputeGrownIntCapacity, applied to a vector of 4-byte pointers: one and
    /// a half times the old count, at least _Newsize, clamped to 1,073,741,823.
    /// </summary>
    internal static unsafe uint ComputeGrownPointerCapacity(std.PointerVector* e, uint _Newsize) {
        var _Oldsize = (uint)(*(int*)((nint)e + 8) - *(int*)e >> 2);
        uint x4 = 1_073_741_823u;
        var _Grow = _Oldsize >> 1;
        uint _Newcapacity;
        if (_Oldsize > x4 - _Grow) {
            _Newcapacity = x4;
        } else {
            _Newcapacity = _Grow + _Oldsize;
            uint _Maxread;
            if (_Newcapacity < _Newsize) {
                _Maxread = _Newsize;
            } else {
                _Maxread = _Newcapacity;
            }
            _Newcapacity = _Maxread;
        }
        return _Newcapacity;
    }
    internal static unsafe Mileria.GXW3.Entity.Native.Framework.IElement** AllocateElementPointers(std.ElementPointerAllocator* e, uint _Count) {
        if (_Count > 1_073_741_823u) {
            hom();
        }
        var bytesToAllocate = _Count * 4u;
        void* r;
        if (bytesToAllocate >= 0x1000u) {
            r = hon(bytesToAllocate);
        } else if (bytesToAllocate != 0u) {
            r = @new(bytesToAllocate);
        } else {
            r = null;
        }
        return (Mileria.GXW3.Entity.Native.Framework.IElement**)r;
    }
    /// <summary>
    /// memmove copies the pointer span. The return value is the destination advanced by the span
    /// rounded down to whole 4-byte slots.
    /// </summary>
    internal static unsafe Mileria.GXW3.Entity.Native.Framework.IElement** CopyElementPointers(Mileria.GXW3.Entity.Native.Framework.IElement** _First, Mileria.GXW3.Entity.Native.Framework.IElement** _Last, Mileria.GXW3.Entity.Native.Framework.IElement** _Dest, std.ElementPointerAllocator* _Al) {
        var pe = (byte*)_Last - (byte*)_First;
        var pd = (byte*)_Dest;
        memmove((void*)pd, (void*)_First, (uint)pe);

        var d = (Mileria.GXW3.Entity.Native.Framework.IElement**)(pd + (pe >> 2) * 4);
        return d;
    }
    /// <summary>
    /// Identical checks and errno codes to SafeCopyMemory: 0 for an empty source, 22 for a null
    /// pointer, 34 for a destination that is too small.
    /// </summary>
    internal static unsafe int SafeCopyMemoryChecked(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize) {
        if (_SourceSize == 0u) {
            return 0;
        }
        if (_Destination == null) {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }

        if (_Source == null) {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }

        if (_DestinationSize < _SourceSize) {
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }

        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    /// <summary>
    /// Like the earlier groups, each method here assigns one static field from a single call. The
    /// values can be produced in any order among themselves.
    /// </summary>
    internal static unsafe void InitEqyValue() {
        eqy = hki();
    }
    internal static unsafe void InitEqwValue() {
        eqw = hkn();
    }
    internal static unsafe void InitEquValue() {
        equ = hko();
    }
    internal static unsafe void InitEqsValue() {
        eqs = hkp();
    }
    internal static unsafe void InitEqqValue() {
        eqq = hkq();
    }
    internal static unsafe void InitEqoValue() {
        eqo = hkk();
    }
    internal static unsafe void InitEqlValue() {
        eql = hlg();
    }
    internal static unsafe void InitEqjValue() {
        eqj = hlh();
    }
    internal static unsafe void InitEqhValue() {
        eqh = hli();
    }
    internal static unsafe void InitEqfValue() {
        eqf = hlj();
    }
    internal static unsafe void InitEqdValue() {
        eqd = hkr();
    }
    internal static unsafe void InitEqbValue() {
        eqb = kmf();
    }
    internal static unsafe void InitEpzValue() {
        epz = kit();
    }
    internal static unsafe void InitEpxValue() {
        epx = kmg();
    }
    internal static unsafe void InitEotValue() {
        eot = kmh();
    }
    internal static unsafe void InitEolValue() {
        eol = kmi();
    }
    internal static unsafe void InitEojValue() {
        eoj = kmj();
    }
    /// <summary>
    /// Returns the fixed value 300 without reading the object.
    /// </summary>
    internal static unsafe uint GetResourceWidth300(Mileria.GXW3.WorkWindow.Program.Sfc.CGResourceInfo* e) {
        return 300u;
    }
    /// <summary>
    /// Returns the fixed value 4000 without reading the object.
    /// </summary>
    internal static unsafe uint GetResourceLimit4000(Mileria.GXW3.WorkWindow.Program.Sfc.CGResourceInfo* e) {
        return 4000u;
    }
    internal static unsafe uint GetResourceHeight300(Mileria.GXW3.WorkWindow.Program.Sfc.CGResourceInfo* e) {
        return 300u;
    }
    /// <summary>
    /// Returns the numeric string-resource id rather than the string itself.
    /// </summary>
    internal static unsafe uint GetToolbarNameId(Mileria.GXW3.WorkWindow.Program.Sfc.CGResourceInfo* e) {
        return (uint)Mileria.GXW3.WorkWindow.Program.Sfc.StringID.IDS_TOOLBAR_NAME;
    }
    internal static unsafe uint GetResourceDefault300(Mileria.GXW3.WorkWindow.Program.Sfc.CGResourceInfo* e) {
        return 300u;
    }
    /// <summary>
    /// Same release pattern as ReleaseHandleBuffer: the pointer at offset 4 goes to hne only when
    /// it is non-zero.
    /// </summary>
    internal static unsafe void ReleaseWideStringBuffer(std.WideStringBuffer* e) {
        var _Pmem = *(int*)((nint)e + 4);
        if (_Pmem != 0) {
            hne((void*)_Pmem);
        }
    }
    /// <summary>
    /// Reads a wide string that keeps short text inline. The length is at offset 16 and the
    /// capacity at offset 20. With a capacity of 8 or more, the characters live behind the pointer
    /// at offset 0; otherwise they start at offset 0 itself. Example: a capacity of 7 uses the
    /// inline buffer, and 15 uses the pointer. kmd receives the characters and the length.
    /// </summary>
    internal static unsafe std.StringKey* AssignStringFromString(std.StringKey* e, std.StringKey* _Right) {
        var _Ptr = (char*)_Right;
        var _Count = *(uint*)((nint)_Right + 16);
        var _Mr = *(uint*)((nint)_Right + 20);
        if (8u <= _Mr) {
            _Ptr = *(char**)_Right;
        }
        var A_0 = kmd(e, _Ptr, _Count);
        return A_0;
    }
    /// <summary>
    /// Same contract as SafeCopyMemory: 0, 22 or 34, with errno set and the handler called on both
    /// failures.
    /// </summary>
    internal static unsafe int SafeCopyMemoryUnchecked(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize) {
        if (_SourceSize == 0u) {
            return 0;
        }
        if (_Destination == null) {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }

        if (_Source == null) {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }

        if (_DestinationSize < _SourceSize) {
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }

        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    /// <summary>
    /// Queues kmr through _atexit_m so that it runs during shutdown. Each call adds another
    /// registration.
    /// </summary>
    internal static unsafe void RegisterExitHandler() {
        _atexit_m(&kmr);
    }
    internal static unsafe void InitFkmValue() {
        fkm = hki();
    }
    internal static unsafe void InitFkkValue() {
        fkk = hkk();
    }
    /// <summary>
    /// Copies fkm, so InitFkmValue has to run first.
    /// </summary>
    internal static unsafe void AssignFkiFromFkm() {
        fki = fkm;
    }
    /// <summary>
    /// Copies fkk, so InitFkkValue has to run first.
    /// </summary>
    internal static unsafe void AssignFkgFromFkk() {
        fkg = fkk;
    }
    internal static unsafe void InitFkdValue() {
        fkd = hkn();
    }
    internal static unsafe void InitFkbValue() {
        fkb = hkt();
    }
    internal static unsafe void InitFjzValue() {
        fjz = hku();
    }
    internal static unsafe void InitFjxValue() {
        fjx = hkv();
    }
    internal static unsafe void InitFizValue() {
        fiz = hko();
    }
    internal static unsafe void InitFixValue() {
        fix = hkp();
    }
    internal static unsafe void InitFinValue() {
        fin = hkz();
    }
    internal static unsafe void InitFerValue() {
        fer = hla();
    }
    internal static unsafe void InitFepValue() {
        fep = hlb();
    }
    internal static unsafe void InitFenValue() {
        fen = hlc();
    }
    internal static unsafe void InitEufValue() {
        euf = hld();
    }
    internal static unsafe void InitEudValue() {
        eud = hkj();
    }
    internal static unsafe void InitEubValue() {
        eub = hle();
    }
    internal static unsafe void InitEtzValue() {
        etz = hlf();
    }
    internal static unsafe void InitEtxValue() {
        etx = hkl();
    }
    internal static unsafe void InitEtvValue() {
        etv = hkq();
    }
    internal static unsafe void InitEttValue() {
        ett = hkr();
    }
    internal static unsafe void InitEtrValue() {
        etr = jxp();
    }
    internal static unsafe void InitEtoValue() {
        eto = jxq();
    }
    internal static unsafe void InitEtmValue() {
        etm = jxr();
    }
    /// <summary>
    /// Stores the message id registered for the string in esy.
    /// </summary>
    internal static unsafe void InitEswMessage() {
        var id = RegisterWindowMessageW(esy);
        esw = id;
    }
    /// <summary>
    /// Returns the same mhj() result as GetZoomListRuntimeClass.
    /// </summary>
    internal static unsafe CRuntimeClass* GetZoomDlgRuntimeClass() {
        return mhj();
    }
    internal static unsafe AFX_MSGMAP* GetZoomDlgMessageMap(Mileria.GXW3.WorkWindow.Program.Sfc.CZoomChangeDlg* e) {
        return lde();
    }
    /// <summary>
    /// The body is empty, so no controls are bound or validated for this dialog.
    /// </summary>
    internal static unsafe void DoZoomChangeDataExchange(Mileria.GXW3.WorkWindow.Program.Sfc.CZoomChangeDlg* e, CDataExchange* pDX) {
    }
    /// <summary>
    /// Returns the address of the string embedded at offset 392; nothing is copied.
    /// </summary>
    internal static unsafe std.StringKey* GetZoomDlgValueBuffer(Mileria.GXW3.WorkWindow.Program.Sfc.CZoomChangeDlg* e) {
        return (std.StringKey*)((nint)e + 392);
    }
    /// <summary>
    /// Shows the text that mci extracts from errMsg in a message box with an information icon
    /// (0x40). The box appears even when edit is null. With an edit control, mdg runs on it and
    /// SetEditSelection is then applied to it.
    /// </summary>
    internal static unsafe void ShowZoomErrorAndFocus(Mileria.GXW3.WorkWindow.Program.Sfc.CZoomChangeDlg* e, NativeInterop.HandleWrapper* errMsg, CEdit* edit) {
        AfxMessageBox(mci((NativeInterop.AtlStringData*)errMsg), 0x40u, 0u);
        if (edit != null) {
            mdg((CWnd*)edit);
            SetEditSelection(edit, 0xFFFF0000u, 0);
        }
    }
    internal static unsafe void ReleaseFontBuffer(std.FontVector* e) {
        ldt(e);
    }
    /// <summary>
    /// The body is empty, so the pointers in the range are left untouched.
    /// </summary>
    internal static unsafe void NoOpFontRange(std.FontVector* e, CFont** _First, CFont** _Last) {
    }
    /// <summary>
    /// Growth for a vector of CFont pointers: one and a half times the old count, at least
    /// _Newsize, clamped to 1,073,741,823. Example: 4 grows to 6.
    /// </summary>
    internal static unsafe uint ComputeGrownFontCapacity(std.FontVector* e, uint _Newsize) {
        var _Oldsize = (uint)(*(int*)((nint)e + 8) - *(int*)e >> 2);
        uint x4 = 1_073_741_823u;
        uint _Grow = _Oldsize >> 1;
        uint _Newcapacity;
        if (_Oldsize > x4 - _Grow) {
            _Newcapacity = x4;
        } else {
            _Newcapacity = _Grow + _Oldsize;
            uint _Maxread;
            if (_Newcapacity < _Newsize) {
                _Maxread = _Newsize;
            } else {
                _Maxread = _Newcapacity;
            }
            _Newcapacity = _Maxread;
        }
        return _Newcapacity;
    }
    internal static unsafe CFont** AllocateFontPointers(std.FontPointerAllocator* e, uint _Count) {
        if (_Count > 1_073_741_823u) {
            hom();
        }
        var bytesToAllocate = _Count * 4u;
        void* r;
        if (bytesToAllocate >= 0x1000u) {
            r = hon(bytesToAllocate);
        } else if (bytesToAllocate != 0u) {
            r = @new(bytesToAllocate);
        } else {
            r = null;
        }
        return (CFont**)r;
    }
    /// <summary>
    /// Copies the CFont pointer span with memmove and returns the destination end, rounded to whole
    /// 4-byte slots.
    /// </summary>
    internal static unsafe CFont** CopyFontPointers(CFont** _First, CFont** _Last, CFont** _Dest, std.FontPointerAllocator* _Al) {
        var pe = (byte*)_Last - (byte*)_First;
        var pd = (byte*)_Dest;
        memmove((void*)pd, (void*)_First, (uint)pe);

        var d = (CFont**)(pd + (pe >> 2) * 4);
        return d;
    }
    /// <summary>
    /// Deletes the 12-byte node only when _Dealloc is true; when it is false, nothing happens.
    /// </summary>
    internal static unsafe void ReleaseFontNode(std.FontNode* e, [MarshalAs(UnmanagedType.U1)] bool _Dealloc) {
        if (_Dealloc) {
            delete((void*)e, 12u);
        }
    }
    /// <summary>
    /// The node's value begins after a 4-byte header, at offset 4.
    /// </summary>
    internal static unsafe void* GetNodeValueAddress(std.FontNode* e) {
        var p = (void*)((nint)e + 4);
        return p;
    }
    /// <summary>
    /// The pairs ger/gen and gep/gel follow the same rule: each Init method must run before the
    /// Assign method that copies its field.
    /// </summary>
    internal static unsafe void InitGerValue() {
        ger = hki();
    }
    internal static unsafe void InitGepValue() {
        gep = hkk();
    }
    internal static unsafe void AssignGenFromGer() {
        gen = ger;
    }
    internal static unsafe void AssignGelFromGep() {
        gel = gep;
    }
    internal static unsafe void InitGeiValue() {
        gei = hkn();
    }
    internal static unsafe void InitGegValue() {
        geg = hkt();
    }
    internal static unsafe void InitGeeValue() {
        gee = hku();
    }
    internal static unsafe void InitGecValue() {
        gec = hkv();
    }
    internal static unsafe void InitGdeValue() {
        gde = hko();
    }
    internal static unsafe void InitGdcValue() {
        gdc = hkp();
    }
    internal static unsafe void InitGcsValue() {
        gcs = hkz();
    }
    internal static unsafe void InitFywValue() {
        fyw = hla();
    }
    internal static unsafe void InitFyuValue() {
        fyu = hlb();
    }
    internal static unsafe void InitFysValue() {
        fys = hlc();
    }
    internal static unsafe void InitFojValue() {
        foj = hld();
    }
    internal static unsafe void InitFohValue() {
        foh = lxa();
    }
    internal static unsafe void InitFofValue() {
        fof = hkj();
    }
    internal static unsafe void InitFodValue() {
        fod = hkw();
    }
    internal static unsafe void InitFobValue() {
        fob = hkx();
    }
    internal static unsafe void InitFnzValue() {
        fnz = lxb();
    }
    internal static unsafe void InitFnxValue() {
        fnx = lxc();
    }
    internal static unsafe void InitFnvValue() {
        fnv = hle();
    }
    internal static unsafe void InitFntValue() {
        fnt = hkq();
    }
    internal static unsafe void InitFnrValue() {
        fnr = hlk();
    }
    internal static unsafe void InitFnpValue() {
        fnp = hll();
    }
    internal static unsafe void InitFnnValue() {
        fnn = lxd();
    }
    internal static unsafe void InitFnlValue() {
        fnl = hkl();
    }
    internal static unsafe void InitFngValue() {
        fng = jxq();
    }
    internal static unsafe void InitFneValue() {
        fne = lxe();
    }
    internal static unsafe void InitFncValue() {
        fnc = lxf();
    }
    internal static unsafe void InitFnaValue() {
        fna = hlf();
    }
    /// <summary>
    /// Stores the message id registered for the string in fmz.
    /// </summary>
    internal static unsafe void InitFmxMessage() {
        var id = RegisterWindowMessageW(fmz);
        fmx = id;
    }
    /// <summary>
    /// itemData sits at offset 16 of DELETEITEMSTRUCT. A non-null item is deleted with a size of 17
    /// bytes before mhz runs. A null itemData skips the delete, but mhz is still called.
    /// </summary>
    internal static unsafe void DeleteZoomItemData(Mileria.GXW3.WorkWindow.Program.Sfc.CZoomListBox* e, tagDELETEITEMSTRUCT* lpDeleteItemStruct) {
        var ptr = *(Mileria.GXW3.WorkWindow.Program.Sfc._ZOOM_ITEM**)((nint)lpDeleteItemStruct + 16);
        if (ptr != null) {
            delete((void*)ptr, 17u);
        }
        mhz((CListBox*)e, lpDeleteItemStruct);
    }
    internal static unsafe void InitZoomListBox(Mileria.GXW3.WorkWindow.Program.Sfc.CZoomListBox* e) {
        mib((CListBox*)e);
    }
    /// <summary>
    /// Stores the element pointer at offset 392; no copy of the element is made.
    /// </summary>
    internal static unsafe void SetZoomListTargetElement(Mileria.GXW3.WorkWindow.Program.Sfc.CZoomListDlg* e, Mileria.GXW3.Entity.Native.Framework.IElement* targetElement) {
        *(Mileria.GXW3.Entity.Native.Framework.IElement**)((nint)e + 392) = targetElement;
    }
    /// <summary>
    /// DDX_Control attaches each embedded control object, at offsets 780, 396, 652 and 524, to the
    /// dialog's child window with ids 503, 505, 504 and 507 respectively.
    /// </summary>
    internal static unsafe void BindZoomListControls(Mileria.GXW3.WorkWindow.Program.Sfc.CZoomListDlg* e, CDataExchange* pDX) {
        DDX_Control(pDX, 503, (CWnd*)((nint)e + 780));
        DDX_Control(pDX, 505, (CWnd*)((nint)e + 396));
        DDX_Control(pDX, 504, (CWnd*)((nint)e + 652));
        DDX_Control(pDX, 507, (CWnd*)((nint)e + 524));
    }
    internal static unsafe CRuntimeClass* GetZoomListRuntimeClass() {
        return mhj();
    }
    /// <summary>
    /// Returns lvm() and does not read the dialog object.
    /// </summary>
    internal static unsafe AFX_MSGMAP* GetZoomListMessageMap(Mileria.GXW3.WorkWindow.Program.Sfc.CZoomListDlg* e) {
        return lvm();
    }
    /// <summary>
    /// Passes the same address as both ends to lxm, so the collection's head serves as both the
    /// start and the end marker.
    /// </summary>
    internal static unsafe void ClearListNodes(std.ListNodeCollection* e) {
        lxm((std.ListNodeRange*)e, (std.ListNodeEnd*)e);
    }
}

internal partial class Module1 {
	// ---------------------------
	// METHODS
	// ---------------------------
	internal static unsafe void TerminateNavigationTreeDataAccessor(Mileria.GXW3.Utility.Native.NavigationTreeDataAccessorMarshaler* self) {
		Mileria.GXW3.Utility.Native.NavigationTreeDataAccessorMarshaler* accessorRoot;
		// The root sits 8 bytes (byte* arithmetic) past the start of self. Both the handle lookup
		// and the later bbw call work on that inner root, whose first word holds the GCHandle of
		// the managed accessor.
		accessorRoot = (Mileria.GXW3.Utility.Native.NavigationTreeDataAccessorMarshaler*)((byte*)self + 8);
		// Terminate runs on the object that the handle names at this moment. Only after that is
		// bbw given the same root and null, so the object is reached before bbw acts on the root.
		GetNavigationTreeDataAccessorTarget((od*)accessorRoot).Terminate();
		bbw((msclr.mb*)accessorRoot, null);
	}
	/// <summary>
	/// An iterator here is one 4-byte word holding a node address. A default-constructed iterator
	/// holds zero and names no node.
	/// </summary>
	internal static unsafe std.lv* ConstructListIterator(std.lv* self) {
		*(int*)self = 0;
		return self;
	}
	internal static unsafe std.lw* ConstructListConstIterator(std.lw* self) {
		*(int*)self = 0;
		return self;
	}
	/// <summary>
	/// The element lies 8 bytes past the node address, after two 4-byte words at the start of the
	/// node. The result points at the payload inside the node.
	/// </summary>
	internal static unsafe Mileria.GXW3.Utility.Native.ProcessXml.stXmlNodeAttributeParam* GetAttributeParam(std.lv* self) {
		return (Mileria.GXW3.Utility.Native.ProcessXml.stXmlNodeAttributeParam*)(*(int*)self + 8);
	}
	/// <summary>
	/// Two iterators are unequal exactly when their stored node addresses differ. Nothing else is
	/// compared.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool ListConstIteratorNotEqual(std.lw* self, std.lw* _Right) {
		return *(int*)self != *(int*)_Right;
	}
	internal static unsafe std.lx* ConstructListNodeIterator(std.lx* self) {
		*(int*)self = 0;
		return self;
	}
	/// <summary>
	/// Copies the list's first word into result and returns result. That word becomes the begin
	/// position.
	/// </summary>
	internal static unsafe std.lv* GetListBegin(std.lu* self, std.lv* result) {
		*(int*)result = *(int*)self;
		return result;
	}
	/// <summary>
	/// The vector is three 4-byte words: first element, one past the last element, and end of
	/// storage. Addresses are kept as 32-bit integers. When the clear finishes, last is set back to
	/// first and the third word is untouched, so the vector is empty but keeps its storage.
	/// </summary>
	internal static unsafe void ClearModifyValueHistories(std.ls* self) {
		Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_MODIFY_VALUE_HISTORY* current;
		Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_MODIFY_VALUE_HISTORY* last;
		last = (Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_MODIFY_VALUE_HISTORY*)(*((int*)self + 1));
		current = (Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_MODIFY_VALUE_HISTORY*)(*(int*)self);
		// Walks from first to last with a fixed 138-byte stride and calls apo on each element.
		// When first equals last the loop is skipped. The distance from first to last must be a
		// multiple of 138, or the walk never meets last.
		if (current != last) {
			do {
				apo(current);
				current = (Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_MODIFY_VALUE_HISTORY*)((byte*)current + 138);
			} while (current != last);
		}
		*((int*)self + 1) = *(int*)self;
	}
	internal static unsafe void PushBackModifyValueHistory(std.ls* self, Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_MODIFY_VALUE_HISTORY* _Val) {
		EmplaceBackModifyValueHistory(self, _Val);
	}
	internal static unsafe Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_MODIFY_VALUE_HISTORY* EmplaceBackModifyValueHistory(std.ls* self, Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_MODIFY_VALUE_HISTORY* value) {
		// If last has not reached the end-of-storage word, there is room and
		// AppendModifyValueHistory places the value in place. Otherwise bef gets the vector, the
		// current last address as the position, and the value. Example: first 4096 with two
		// elements and end 4372 gives last 4372 == end, so bef is called.
		uint last = (uint)(*((int*)self + 1));
		if ((int)last != *((int*)self + 2)) {
			return AppendModifyValueHistory(self, value);
		}
		int position = (int)last;
		return bef(self, position, value);
	}
	internal static unsafe Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_MODIFY_VALUE_HISTORY* AppendModifyValueHistory(std.ls* self, Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_MODIFY_VALUE_HISTORY* value) {
		// Precondition: the caller has already seen last != end. byb receives the address at last
		// and the value, then last moves forward 138 bytes. The old last address, where the new
		// element now sits, is returned. Example: first 4096 with two elements has last 4372, so
		// the call returns 4372 and leaves last at 4510.
		byb(*((void**)self + 1), value);
		int last;
		last = *((int*)self + 1);
		int position = last;
		*((int*)self + 1) = last + 138;
		return (Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_MODIFY_VALUE_HISTORY*)position;
	}
	/// <summary>
	/// A byte iterator is one word holding a byte address, so equality is plain address equality.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool ByteConstIteratorNotEqual(std.ly* self, std.ly* _Right) {
		return *(int*)self != *(int*)_Right;
	}
	internal static unsafe std.ly* IncrementByteConstIterator(std.ly* self) {
		*(int*)self = *(int*)self + 1;
		return self;
	}
	internal static unsafe byte* DereferenceByteConstIterator(std.ly* self) {
		// Returns the stored address itself, which points into the vector's storage rather than at
		// a copy of the byte.
		return (byte*)(*(int*)self);
	}
	/// <summary>
	/// Same walk and reset as ClearModifyValueHistories, with aqc as the per-element call and a
	/// 281-byte stride. Afterwards last equals first and the storage end is kept.
	/// </summary>
	internal static unsafe void ClearEventHistoryData(std.lr* self) {
		Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DATA* current;
		Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DATA* last;
		last = (Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DATA*)(*((int*)self + 1));
		current = (Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DATA*)(*(int*)self);
		if (current != last) {
			do {
				aqc(current);
				// The 281-byte stride must match the element size exactly. Example: first 8192 and
				// last 8754 means two elements, at 8192 and 8473.
				current = (Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DATA*)((byte*)current + 281);
			} while (current != last);
		}
		*((int*)self + 1) = *(int*)self;
	}
	internal static unsafe void PushBackEventHistoryData(std.lr* self, Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DATA* _Val) {
		EmplaceBackEventHistoryData(self, _Val);
	}
	internal static unsafe Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DATA* EmplaceBackEventHistoryData(std.lr* self, Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DATA* value) {
		// Same room test as for the modify-value histories: in-place append while last differs
		// from end, otherwise bej with the last address as the position.
		uint last = (uint)(*((int*)self + 1));
		if ((int)last != *((int*)self + 2)) {
			return AppendEventHistoryData(self, value);
		}
		int position = (int)last;
		return bej(self, position, value);
	}
	internal static unsafe Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DATA* AppendEventHistoryData(std.lr* self, Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DATA* value) {
		// byg receives the last address and the value, then last moves 281 bytes. Example: first
		// 8192 with one element has last 8473; the call returns 8473 and leaves last at 8754.
		byg(*((void**)self + 1), value);
		int last;
		last = *((int*)self + 1);
		int position = last;
		*((int*)self + 1) = last + 281;
		return (Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DATA*)position;
	}
	internal static unsafe void PushBackStringList(std.lo* self, std.lz* _Val) {
		// bek gets the list, the word at offset 0 of the list as the position, and the value.
		bek(self, *(void**)self, _Val);
	}
	internal static unsafe void PushBackString(std.lz* self, std.lf* _Val) {
		// Same call shape as PushBackStringList: bel gets the list, its word at offset 0, and the
		// string.
		bel(self, *(void**)self, _Val);
	}
	internal static unsafe void DestroyStringList(std.lz* self) {
		aym(self);
	}
	/// <summary>
	/// Zeroes both words first so the object never holds leftover values. InitializeStringListHead
	/// then replaces word 0 with a newly made head node, and word 1 stays zero.
	/// </summary>
	internal static unsafe std.lz* ConstructStringList(std.lz* self) {
		*(int*)self = 0;
		*((int*)self + 1) = 0;
		InitializeStringListHead(self);
		return self;
	}
	/// <summary>
	/// The wrapper's first word is a GCHandle stored as a 32-bit integer, and GetProcessXmlTarget
	/// turns it back into the object.
	/// </summary>
	internal static unsafe Mileria.GXW3.Utility.Managed.ProcessXml.ProcessXml GetProcessXml(msclr.ma* self) {
		return GetProcessXmlTarget((oc*)self);
	}
	/// <summary>
	/// Moves the managed object from _right into self. It reads _right's target first, then gives
	/// bbt _right and null, then gives bbu self and the object read earlier. ResetProcessXml(ma*,
	/// ma*) has the same body.
	/// </summary>
	internal static unsafe msclr.ma* AssignProcessXml(msclr.ma* self, msclr.ma* _right) {
		Mileria.GXW3.Utility.Managed.ProcessXml.ProcessXml released;
		released = GetProcessXmlTarget((oc*)_right);
		bbt((oc*)_right, null);
		bbu(self, released);
		return self;
	}
	internal static unsafe msclr.ma* AssignProcessXml(msclr.ma* self, Mileria.GXW3.Utility.Managed.ProcessXml.ProcessXml _right) {
		// The object goes straight to bbu. No handle on either side is looked up.
		bbu(self, _right);
		return self;
	}
	/// <summary>
	/// Unlike the assign form, self gets a brand-new GCHandle for the object taken from _right
	/// instead of reusing _right's handle. The handle value overwrites self's first word without
	/// reading it, so self is expected to hold nothing yet.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe msclr.ma* ConstructProcessXmlRoot(msclr.ma* self, msclr.ma* _right) {
		Mileria.GXW3.Utility.Managed.ProcessXml.ProcessXml taken;
		taken = GetProcessXmlTarget((oc*)_right);
		bbt((oc*)_right, null);
		System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)taken);
		*(int*)self = (int)handle.ToPointer();
		return self;
	}
	internal static unsafe msclr.ma* ConstructProcessXmlRoot(msclr.ma* self, Mileria.GXW3.Utility.Managed.ProcessXml.ProcessXml _ptr) {
		// GCHandle.Alloc with no type argument makes a normal handle, which keeps the object
		// reachable until the handle is freed.
		System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)_ptr);
		*(int*)self = (int)handle.ToPointer();
		return self;
	}
	internal static unsafe Mileria.GXW3.Utility.Managed.Program.NavigationTreeDataAccessor GetNavigationTreeDataAccessor(msclr.mb* self) {
		// Looks up the accessor through the GCHandle in the wrapper's first word.
		return GetNavigationTreeDataAccessorTarget((od*)self);
	}
	/// <summary>
	/// Moves the accessor from _right into self with the same order as AssignProcessXml: read the
	/// target, give bbv _right and null, then give bbw self and the object.
	/// </summary>
	internal static unsafe msclr.mb* AssignNavigationTreeDataAccessor(msclr.mb* self, msclr.mb* _right) {
		Mileria.GXW3.Utility.Managed.Program.NavigationTreeDataAccessor released;
		released = GetNavigationTreeDataAccessorTarget((od*)_right);
		bbv((od*)_right, null);
		bbw(self, released);
		return self;
	}
	internal static unsafe msclr.mb* AssignNavigationTreeDataAccessor(msclr.mb* self, Mileria.GXW3.Utility.Managed.Program.NavigationTreeDataAccessor _right) {
		bbw(self, _right);
		return self;
	}
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe msclr.mb* ConstructNavigationTreeDataAccessorRoot(msclr.mb* self, msclr.mb* _right) {
		Mileria.GXW3.Utility.Managed.Program.NavigationTreeDataAccessor taken;
		taken = GetNavigationTreeDataAccessorTarget((od*)_right);
		bbv((od*)_right, null);
		System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)taken);
		*(int*)self = (int)handle.ToPointer();
		return self;
	}
	internal static unsafe msclr.mb* ConstructNavigationTreeDataAccessorRoot(msclr.mb* self, Mileria.GXW3.Utility.Managed.Program.NavigationTreeDataAccessor _ptr) {
		System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)_ptr);
		*(int*)self = (int)handle.ToPointer();
		return self;
	}
	internal static unsafe Mileria.GXW3.Utility.Managed.ProfileAnalyzerEventHistory.ProfileAnalyzerEventHistoryProcess GetEventHistoryProcess(msclr.mc* self) {
		// Looks up the event-history process object through the GCHandle in the wrapper's first
		// word.
		return GetEventHistoryProcessTarget((oe*)self);
	}
	/// <summary>
	/// Same transfer order as the other assign forms, using bbx on _right and bby on self.
	/// </summary>
	internal static unsafe msclr.mc* AssignEventHistoryProcess(msclr.mc* self, msclr.mc* _right) {
		Mileria.GXW3.Utility.Managed.ProfileAnalyzerEventHistory.ProfileAnalyzerEventHistoryProcess released;
		released = GetEventHistoryProcessTarget((oe*)_right);
		bbx((oe*)_right, null);
		bby(self, released);
		return self;
	}
	internal static unsafe msclr.mc* AssignEventHistoryProcess(msclr.mc* self, Mileria.GXW3.Utility.Managed.ProfileAnalyzerEventHistory.ProfileAnalyzerEventHistoryProcess _right) {
		bby(self, _right);
		return self;
	}
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe msclr.mc* ConstructEventHistoryProcessRoot(msclr.mc* self, msclr.mc* _right) {
		Mileria.GXW3.Utility.Managed.ProfileAnalyzerEventHistory.ProfileAnalyzerEventHistoryProcess taken;
		taken = GetEventHistoryProcessTarget((oe*)_right);
		bbx((oe*)_right, null);
		System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)taken);
		*(int*)self = (int)handle.ToPointer();
		return self;
	}
	internal static unsafe msclr.mc* ConstructEventHistoryProcessRoot(msclr.mc* self, Mileria.GXW3.Utility.Managed.ProfileAnalyzerEventHistory.ProfileAnalyzerEventHistoryProcess _ptr) {
		System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)_ptr);
		*(int*)self = (int)handle.ToPointer();
		return self;
	}
	internal static unsafe Mileria.GXW3.Utility.Managed.ProfileAnalyzerOnline.ProfileAnalyzerModel GetProfileAnalyzerModel(msclr.md* self) {
		// Unlike the other three wrappers, this one fetches the object through azf, not through a
		// handle helper shown here.
		return azf((of*)self);
	}
	/// <summary>
	/// Same transfer order: read _right's object through azf, give bbz _right and null, then give
	/// bca self and the object.
	/// </summary>
	internal static unsafe msclr.md* AssignProfileAnalyzerModel(msclr.md* self, msclr.md* _right) {
		Mileria.GXW3.Utility.Managed.ProfileAnalyzerOnline.ProfileAnalyzerModel released;
		released = azf((of*)_right);
		bbz((of*)_right, null);
		bca(self, released);
		return self;
	}
	internal static unsafe msclr.md* AssignProfileAnalyzerModel(msclr.md* self, Mileria.GXW3.Utility.Managed.ProfileAnalyzerOnline.ProfileAnalyzerModel _right) {
		bca(self, _right);
		return self;
	}
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe msclr.md* ConstructProfileAnalyzerModelRoot(msclr.md* self, msclr.md* _right) {
		Mileria.GXW3.Utility.Managed.ProfileAnalyzerOnline.ProfileAnalyzerModel taken;
		taken = azf((of*)_right);
		bbz((of*)_right, null);
		System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)taken);
		*(int*)self = (int)handle.ToPointer();
		return self;
	}
	internal static unsafe msclr.md* ConstructProfileAnalyzerModelRoot(msclr.md* self, Mileria.GXW3.Utility.Managed.ProfileAnalyzerOnline.ProfileAnalyzerModel _ptr) {
		System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)_ptr);
		*(int*)self = (int)handle.ToPointer();
		return self;
	}
	internal static unsafe void PushBackUInt64(std.lt* self, ulong* _Val) {
		avu(self, _Val);
	}
	internal static unsafe void DestroyUInt64Vector(std.lt* self) {
		azn(self);
	}
	/// <summary>
	/// Takes over _right's storage. It reads end, last and first in turn and zeroes each word of
	/// _right right after reading it, then writes the three values into self. _right is left empty.
	/// All three values are in locals before self is written, so passing the same object for both
	/// keeps its values.
	/// </summary>
	internal static unsafe std.lt* ConstructUInt64Vector(std.lt* self, std.lt* _Right) {
		ulong* first;
		ulong* last;
		ulong* end = (ulong*)(*((int*)_Right + 2));
		*((int*)_Right + 2) = 0;
		last = (ulong*)(*((int*)_Right + 1));
		*((int*)_Right + 1) = 0;
		first = (ulong*)(*(int*)_Right);
		*(int*)_Right = 0;
		*(int*)self = (int)first;
		*((int*)self + 1) = (int)last;
		*((int*)self + 2) = (int)end;
		return self;
	}
	/// <summary>
	/// All three words are zero, so first equals last and the vector is empty with no storage.
	/// </summary>
	internal static unsafe std.lt* ConstructUInt64Vector(std.lt* self) {
		*(int*)self = 0;
		*((int*)self + 1) = 0;
		*((int*)self + 2) = 0;
		return self;
	}
	/// <summary>
	/// Steps the get position back one character if that is allowed. On success it returns 0 when
	/// _Meta is 0xFFFF and _Meta otherwise, so success with 0xFFFF can be told apart from the
	/// 0xFFFF failure result.
	/// </summary>
	internal static unsafe ushort PutBackCharacter(std.me* self, ushort _Meta) {
		char* next;
		next = bxc((std.mw*)self);
		// Three tests must all pass. The position from bxc is non-null. It is above the bound from
		// bxd, so there is a character before it. Either _Meta is 0xFFFF, or _Meta equals that
		// preceding character, or bit 2 of word 15 is clear so any character may be written back.
		// Example: the preceding char is 'B', _Meta is 'A' and bit 2 is set, so the result is
		// 0xFFFF.
		if (next != null && (uint)next > (uint)bxd((std.mw*)self) && (0xFFFF == _Meta || _Meta == *(ushort*)((byte*)next - 2) || (*((int*)self + 15) & 2) == 0)) {
			// bwz is given -1, and only then is the position read again, so the written character
			// lands in the slot just stepped back into. With 0xFFFF nothing is written and the old
			// character stays.
			bwz((std.mw*)self, -1);
			if (0xFFFF != _Meta) {
				*(ushort*)bxc((std.mw*)self) = _Meta;
			}
			ushort result;
			if (_Meta == 0xFFFF) {
				result = 0;
			} else {
				result = _Meta;
			}
			ushort putBack = result;
			return putBack;
		}
		return 0xFFFF;
	}
	/// <summary>
	/// Elements are 17 bytes apart, and the count is the byte distance from first to last divided
	/// by 17. Example: first 4096 and last 4147 give a count of 3. _Pos 2 yields 4130, while _Pos 3
	/// triggers azt.
	/// </summary>
	internal static unsafe Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DETAIL* GetEventHistoryDetailAt(std.ne* self, uint _Pos) {
		int first;
		first = *(int*)self;
		// Any _Pos at or past the count, including every _Pos on an empty vector, sends the call
		// to azt before the address is formed.
		if ((uint)((*((int*)self + 1) - first) / 17) <= _Pos) {
			azt();
		}
		return (Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DETAIL*)((int)(_Pos * 17u) + first);
	}
	internal static unsafe uint GetEventHistoryDetailCount(std.ne* self) {
		// Example: first 4096 and last 4096 give 0; last 4113 gives 1.
		return (uint)((*((int*)self + 1) - *(int*)self) / 17);
	}
	internal static unsafe void PushBackEventHistoryDetail(std.ne* self, Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DETAIL* _Val) {
		EmplaceBackEventHistoryDetail(self, _Val);
	}
	internal static unsafe Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DETAIL* EmplaceBackEventHistoryDetail(std.ne* self, Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DETAIL* value) {
		// Room test as above. While last differs from end, AppendEventHistoryDetail places the
		// detail in place; when full, bfd gets the last address as the position.
		uint last = (uint)(*((int*)self + 1));
		if ((int)last != *((int*)self + 2)) {
			return AppendEventHistoryDetail(self, value);
		}
		int position = (int)last;
		return bfd(self, position, value);
	}
	internal static unsafe Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DETAIL* AppendEventHistoryDetail(std.ne* self, Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DETAIL* value) {
		// bye receives the last address and the value, then last moves 17 bytes and the old last
		// address is returned. Example: last 4130 returns 4130 and leaves last at 4147.
		bye(*((void**)self + 1), value);
		int last;
		last = *((int*)self + 1);
		int position = last;
		*((int*)self + 1) = last + 17;
		return (Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DETAIL*)position;
	}
	internal static unsafe void DestroyEventHistoryDetails(std.ne* self) {
		azu(self);
	}
	internal static unsafe std.ne* MoveAssignEventHistoryDetails(std.ne* self, std.ne* _Right) {
		// The identity check makes a self-move a no-op. Without it, the words would be copied onto
		// themselves and then zeroed, leaving the vector empty after azu had already run on it.
		if (self != _Right) {
			azu(self);
			*(int*)self = *(int*)_Right;
			*((int*)self + 1) = *((int*)_Right + 1);
			*((int*)self + 2) = *((int*)_Right + 2);
			*(int*)_Right = 0;
			*((int*)_Right + 1) = 0;
			*((int*)_Right + 2) = 0;
		}
		return self;
	}
	/// <summary>
	/// All three words start at zero, so the count computed by GetEventHistoryDetailCount is 0.
	/// </summary>
	internal static unsafe std.ne* ConstructEventHistoryDetails(std.ne* self) {
		*(int*)self = 0;
		*((int*)self + 1) = 0;
		*((int*)self + 2) = 0;
		return self;
	}
	internal static unsafe void DestroyItemVector(std.nf* self) {
		azx(self);
	}
	/// <summary>
	/// All three words start at zero, giving an empty vector that owns no storage.
	/// </summary>
	internal static unsafe std.nf* ConstructItemVector(std.nf* self) {
		*(int*)self = 0;
		*((int*)self + 1) = 0;
		*((int*)self + 2) = 0;
		return self;
	}
	/// <summary>
	/// The count is last minus first in bytes. Example: first 4096 and last 4100 give a count of 4.
	/// _Pos 3 returns 4099, while _Pos 4 calls bab first.
	/// </summary>
	internal static unsafe byte* GetByteAt(std.lq* self, uint _Pos) {
		uint first;
		first = (uint)(*(int*)self);
		if ((uint)(*((int*)self + 1) - (int)first) <= _Pos) {
			bab();
		}
		return (byte*)(first + _Pos);
	}
	internal static unsafe uint GetByteCount(std.lq* self) {
		// The count is the raw byte distance from first to last, with no division because each
		// element is one byte.
		return (uint)(*((int*)self + 1) - *(int*)self);
	}
	internal static unsafe std.nh* GetByteVectorEnd(std.lq* self, std.nh* result) {
		*(int*)result = *((int*)self + 1);
		return result;
	}
	internal static unsafe std.nh* GetByteVectorBegin(std.lq* self, std.nh* result) {
		*(int*)result = *(int*)self;
		return result;
	}
	internal static unsafe void PushBackByte(std.lq* self, byte* _Val) {
		// Copies a byte onto the end through awy. MovePushBackByte differs only in calling axa.
		awy(self, _Val);
	}
	internal static unsafe void MovePushBackByte(std.lq* self, byte* _Val) {
		axa(self, _Val);
	}
	internal static unsafe void DestroyByteVector(std.lq* self) {
		bac(self);
	}
	internal static unsafe std.lq* MoveAssignByteVector(std.lq* self, std.lq* _Right) {
		// Same self-check and move as MoveAssignEventHistoryDetails, with bac run on self's old
		// contents first.
		if (self != _Right) {
			bac(self);
			*(int*)self = *(int*)_Right;
			*((int*)self + 1) = *((int*)_Right + 1);
			*((int*)self + 2) = *((int*)_Right + 2);
			*(int*)_Right = 0;
			*((int*)_Right + 1) = 0;
			*((int*)_Right + 2) = 0;
		}
		return self;
	}
	/// <summary>
	/// Takes over _right's three words the same way ConstructUInt64Vector does, leaving _right
	/// empty.
	/// </summary>
	internal static unsafe std.lq* ConstructByteVector(std.lq* self, std.lq* _Right) {
		byte* first;
		byte* last;
		byte* end = (byte*)(*((int*)_Right + 2));
		*((int*)_Right + 2) = 0;
		last = (byte*)(*((int*)_Right + 1));
		*((int*)_Right + 1) = 0;
		first = (byte*)(*(int*)_Right);
		*(int*)_Right = 0;
		*(int*)self = (int)first;
		*((int*)self + 1) = (int)last;
		*((int*)self + 2) = (int)end;
		return self;
	}
	internal static unsafe std.lq* ConstructByteVector(std.lq* self) {
		*(int*)self = 0;
		*((int*)self + 1) = 0;
		*((int*)self + 2) = 0;
		return self;
	}
	/// <summary>
	/// Both size and length read word 4 (byte offset 16), so for this string type they always
	/// agree.
	/// </summary>
	internal static unsafe uint GetStringSize(std.lf* self) {
		return (uint)(*((int*)self + 4));
	}
	internal static unsafe uint GetStringLength(std.lf* self) {
		return (uint)(*((int*)self + 4));
	}
	/// <summary>
	/// Word 5 chooses where the characters live. A value below 8 means they sit inline at the start
	/// of the object; 8 or more means word 0 holds their address. Example: word 5 equal to 7
	/// returns self, while 15 returns the pointer stored in word 0.
	/// </summary>
	internal static unsafe char* GetStringCharacters(std.lf* self) {
		char* characters = (char*)self;
		int isLarge;
		if (8u <= (uint)(*((int*)self + 5))) {
			isLarge = 1;
		} else {
			isLarge = 0;
		}
		if ((byte)isLarge != 0) {
			characters = (char*)(*(int*)self);
		}
		return characters;
	}
	internal static unsafe std.lf* MoveAssignString(std.lf* self, std.lf* _Right) {
		// The identity check keeps a self-move from running bag on the string it would then take
		// from. bam is called only with two distinct strings.
		if (self != _Right) {
			bag(self);
			bam(self, _Right);
		}
		return self;
	}
	/// <summary>
	/// Only the node address is kept. The list argument is accepted but not stored.
	/// </summary>
	internal static unsafe std.lv* ConstructListIterator(std.lv* self, std.no* node, std.np* list) {
		*(int*)self = (int)node;
		return self;
	}
	/// <summary>
	/// Only the position is kept. The container argument is not stored, so the iterator is a bare
	/// address.
	/// </summary>
	internal static unsafe std.nh* ConstructByteVectorIterator(std.nh* self, byte* position, std._Container_base0* container) {
		*(int*)self = (int)position;
		return self;
	}
	/// <summary>
	/// The allocator types here hold no state, so their destructors do nothing.
	/// </summary>
	internal static unsafe void DestroyEmptyAllocatorA(std.ns* self) {
		return;
	}
	internal static unsafe void DestroyEmptyAllocatorB(std.nt* self) {
		return;
	}
	internal static unsafe std.lw* ConstructListConstIterator(std.lw* self, std.no* node, std.np* list) {
		*(int*)self = (int)node;
		return self;
	}
	internal static unsafe void DestroyEmptyAllocatorC(std.nw* self) {
		return;
	}
	internal static unsafe void DestroyEmptyAllocatorD(std.nx* self) {
		return;
	}
	/// <summary>
	/// The sentry's validity is the byte at offset 4. Any nonzero value counts as valid.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsSentryValid(std.mm.sentry* self) {
		return (*((byte*)self + 4) != 0);
	}
	internal static unsafe char* ForwardCharacters(char* _Val) {
		return _Val;
	}
	/// <summary>
	/// Adds the two 64-bit values at byte offsets 8 and 0. Example: 100 and 24 give 124.
	/// </summary>
	internal static unsafe long GetStreamOffset(std.mf* self) {
		return *((long*)self + 1) + *(long*)self;
	}
	internal static unsafe Mileria.GXW3.Utility.Native.ProcessXml.stXmlNodeAttributeParam* ForwardAttributeParam(Mileria.GXW3.Utility.Native.ProcessXml.stXmlNodeAttributeParam* _Val) {
		return _Val;
	}
	/// <summary>
	/// Same computation as GetAttributeParam: node address plus 8.
	/// </summary>
	internal static unsafe Mileria.GXW3.Utility.Native.ProcessXml.stXmlNodeAttributeParam* GetAttributeParamPointer(std.lv* self) {
		return (Mileria.GXW3.Utility.Native.ProcessXml.stXmlNodeAttributeParam*)(*(int*)self + 8);
	}
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool ListConstIteratorEqual(std.lw* self, std.lw* _Right) {
		return *(int*)self == *(int*)_Right;
	}
	internal static unsafe std.lx* ConstructListNodeIterator(std.lx* self, std.no* _Pnode, std.np* _Plist) {
		*(int*)self = (int)_Pnode;
		return self;
	}
	/// <summary>
	/// The allocator is taken to live at the vector's own address, so the pointer is returned as is
	/// with no field read.
	/// </summary>
	internal static unsafe std.oa* GetModifyValueHistoryAllocator(std.ls* self) {
		return (std.oa*)self;
	}
	internal static unsafe void OrphanModifyValueHistoryRange(std.ls* self, Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_MODIFY_VALUE_HISTORY* first, Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_MODIFY_VALUE_HISTORY* last) {
		return;
	}
	/// <summary>
	/// Calls apo on each 138-byte element in the range [first, last) but leaves the vector's words
	/// unchanged. The caller must move last itself, as ClearModifyValueHistories does.
	/// </summary>
	internal static unsafe void DestroyModifyValueHistoryRange(std.ls* self, Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_MODIFY_VALUE_HISTORY* _First, Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_MODIFY_VALUE_HISTORY* _Last) {
		Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_MODIFY_VALUE_HISTORY* current;
		current = _First;
		if (_First != _Last) {
			do {
				apo(current);
				current = (Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_MODIFY_VALUE_HISTORY*)((byte*)current + 138);
			} while (current != _Last);
		}
	}
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool ByteConstIteratorEqual(std.ly* self, std.ly* _Right) {
		return *(int*)self == *(int*)_Right;
	}
	internal static unsafe std.ly* ConstructByteConstIterator(std.ly* self, byte* _Parg, std._Container_base0* _Pvector) {
		*(int*)self = (int)_Parg;
		return self;
	}
	internal static unsafe std.ob* GetEventHistoryDataAllocator(std.lr* self) {
		return (std.ob*)self;
	}
	internal static unsafe void OrphanEventHistoryDataRange(std.lr* self, Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DATA* first, Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DATA* last) {
		return;
	}
	/// <summary>
	/// Same range walk with aqc and a 281-byte stride. The vector's words are not updated.
	/// </summary>
	internal static unsafe void DestroyEventHistoryDataRange(std.lr* self, Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DATA* _First, Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DATA* _Last) {
		Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DATA* current;
		current = _First;
		if (_First != _Last) {
			do {
				aqc(current);
				current = (Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DATA*)((byte*)current + 281);
			} while (current != _Last);
		}
	}
	internal static unsafe void InitializeStringListHead(std.lz* self) {
		std.ox* head;
		// bbs gets the list viewed as ow and a count of 1, and returns the new head node.
		head = bbs((std.ow*)self, 1u);
		*(int*)head = (int)head;
		*((int*)head + 1) = (int)head;
		*(int*)self = (int)head;
	}
	[System.Security.SecuritySafeCritical]
	internal static unsafe Mileria.GXW3.Utility.Managed.ProcessXml.ProcessXml GetProcessXmlTarget(oc* self) {
		// The 32-bit word is widened to an IntPtr and converted back into the GCHandle made by the
		// construct methods, and the target is cast to the expected type.
		System.IntPtr handlePointer = new System.IntPtr(*(int*)self);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
		return (Mileria.GXW3.Utility.Managed.ProcessXml.ProcessXml)handle.Target;
	}
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void FreeProcessXmlHandle(oc* self) {
		System.IntPtr handlePointer = new System.IntPtr(*(int*)self);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
		// The handle is freed and the word is zeroed, so the freed handle value does not stay in
		// the wrapper.
		handle.Free();
		*(int*)self = 0;
	}
	internal static unsafe oc* ConstructProcessXmlHandle(oc* self, Mileria.GXW3.Utility.Managed.ProcessXml.ProcessXml target) {
		// Allocates a normal handle for target and stores it as a 32-bit integer. A previous
		// handle in the word is overwritten, not freed.
		System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)target);
		*(int*)self = (int)handle.ToPointer();
		return self;
	}
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool HasProcessXml(msclr.ma* self) {
		int hasTarget;
		// True exactly when the handle's target is non-null. A handle made for a null object
		// reports false.
		if ((object)GetProcessXmlTarget((oc*)self) == null) {
			hasTarget = 0;
		} else {
			hasTarget = 1;
		}
		return (byte)hasTarget != 0;
	}
	internal static unsafe Mileria.GXW3.Utility.Managed.ProcessXml.ProcessXml ReleaseProcessXml(msclr.ma* self) {
		Mileria.GXW3.Utility.Managed.ProcessXml.ProcessXml released;
		// The object is read before bbt is given self and null, and that earlier object is
		// returned to the caller.
		released = GetProcessXmlTarget((oc*)self);
		bbt((oc*)self, null);
		return released;
	}
	internal static unsafe msclr.ma* ResetProcessXml(msclr.ma* self, msclr.ma* _right) {
		// Identical in steps to AssignProcessXml(ma*, ma*): take _right's object, give bbt _right
		// and null, give bbu self and the object.
		Mileria.GXW3.Utility.Managed.ProcessXml.ProcessXml released;
		released = GetProcessXmlTarget((oc*)_right);
		bbt((oc*)_right, null);
		bbu(self, released);
		return self;
	}
	internal static unsafe msclr.ma* ResetProcessXml(msclr.ma* self, Mileria.GXW3.Utility.Managed.ProcessXml.ProcessXml _right) {
		bbu(self, _right);
		return self;
	}
	[System.Security.SecuritySafeCritical]
	internal static unsafe Mileria.GXW3.Utility.Managed.Program.NavigationTreeDataAccessor GetNavigationTreeDataAccessorTarget(od* self) {
		// Decodes the accessor handle the same way as GetProcessXmlTarget.
		System.IntPtr handlePointer = new System.IntPtr(*(int*)self);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
		return (Mileria.GXW3.Utility.Managed.Program.NavigationTreeDataAccessor)handle.Target;
	}
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe void FreeNavigationTreeDataAccessorHandle(od* self) {
		// Frees the accessor handle, then zeroes the word.
		System.IntPtr handlePointer = new System.IntPtr(*(int*)self);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
		handle.Free();
		*(int*)self = 0;
	}
	internal static unsafe od* ConstructNavigationTreeDataAccessorHandle(od* self, Mileria.GXW3.Utility.Managed.Program.NavigationTreeDataAccessor target) {
		// Allocates a normal handle for the accessor and writes it over self's first word.
		System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)target);
		*(int*)self = (int)handle.ToPointer();
		return self;
	}
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool HasNavigationTreeDataAccessor(msclr.mb* self) {
		int hasTarget;
		// Reports whether the handle's target is non-null.
		if ((object)GetNavigationTreeDataAccessorTarget((od*)self) == null) {
			hasTarget = 0;
		} else {
			hasTarget = 1;
		}
		return (byte)hasTarget != 0;
	}
	internal static unsafe Mileria.GXW3.Utility.Managed.Program.NavigationTreeDataAccessor ReleaseNavigationTreeDataAccessor(msclr.mb* self) {
		Mileria.GXW3.Utility.Managed.Program.NavigationTreeDataAccessor released;
		// Reads the accessor, then gives bbv self and null, and returns the object read first.
		released = GetNavigationTreeDataAccessorTarget((od*)self);
		bbv((od*)self, null);
		return released;
	}
	internal static unsafe msclr.mb* ResetNavigationTreeDataAccessor(msclr.mb* self, msclr.mb* _right) {
		// Same steps as AssignNavigationTreeDataAccessor(mb*, mb*).
		Mileria.GXW3.Utility.Managed.Program.NavigationTreeDataAccessor released;
		released = GetNavigationTreeDataAccessorTarget((od*)_right);
		bbv((od*)_right, null);
		bbw(self, released);
		return self;
	}
	internal static unsafe msclr.mb* ResetNavigationTreeDataAccessor(msclr.mb* self, Mileria.GXW3.Utility.Managed.Program.NavigationTreeDataAccessor _right) {
		bbw(self, _right);
		return self;
	}
	[System.Security.SecuritySafeCritical]
	internal static unsafe Mileria.GXW3.Utility.Managed.ProfileAnalyzerEventHistory.ProfileAnalyzerEventHistoryProcess GetEventHistoryProcessTarget(oe* self) {
		// Decodes the event-history process handle in the same way.
		System.IntPtr handlePointer = new System.IntPtr(*(int*)self);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
		return (Mileria.GXW3.Utility.Managed.ProfileAnalyzerEventHistory.ProfileAnalyzerEventHistoryProcess)handle.Target;
	}
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe void FreeEventHistoryProcessHandle(oe* self) {
		// Frees the process handle, then zeroes the word.
		System.IntPtr handlePointer = new System.IntPtr(*(int*)self);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
		handle.Free();
		*(int*)self = 0;
	}
	internal static unsafe oe* ConstructEventHistoryProcessHandle(oe* self, Mileria.GXW3.Utility.Managed.ProfileAnalyzerEventHistory.ProfileAnalyzerEventHistoryProcess target) {
		// Allocates a normal handle for the process object and overwrites self's first word.
		System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)target);
		*(int*)self = (int)handle.ToPointer();
		return self;
	}
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool HasEventHistoryProcess(msclr.mc* self) {
		int hasTarget;
		// Reports whether the process handle's target is non-null.
		if ((object)GetEventHistoryProcessTarget((oe*)self) == null) {
			hasTarget = 0;
		} else {
			hasTarget = 1;
		}
		return (byte)hasTarget != 0;
	}
	internal static unsafe Mileria.GXW3.Utility.Managed.ProfileAnalyzerEventHistory.ProfileAnalyzerEventHistoryProcess ReleaseEventHistoryProcess(msclr.mc* self) {
		Mileria.GXW3.Utility.Managed.ProfileAnalyzerEventHistory.ProfileAnalyzerEventHistoryProcess released;
		// Reads the process object before bbx is given self and null, and returns it.
		released = GetEventHistoryProcessTarget((oe*)self);
		bbx((oe*)self, null);
		return released;
	}
	internal static unsafe msclr.mc* ResetEventHistoryProcess(msclr.mc* self, msclr.mc* _right) {
		// Same steps as AssignEventHistoryProcess(mc*, mc*).
		Mileria.GXW3.Utility.Managed.ProfileAnalyzerEventHistory.ProfileAnalyzerEventHistoryProcess released;
		released = GetEventHistoryProcessTarget((oe*)_right);
		bbx((oe*)_right, null);
		bby(self, released);
		return self;
	}
	internal static unsafe msclr.mc* ResetEventHistoryProcess(msclr.mc* self, Mileria.GXW3.Utility.Managed.ProfileAnalyzerEventHistory.ProfileAnalyzerEventHistoryProcess _right) {
		// Passes the object straight to bby, with no handle lookup.
		bby(self, _right);
		return self;
	}
}

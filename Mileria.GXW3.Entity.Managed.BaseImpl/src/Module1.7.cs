/*
 * Bridges native memory to managed objects in a 32-bit layout. The StorageAdapter wrappers read a
 * GCHandle slot at byte offset 8, turn it back into a LadderStorage and forward each call to it.
 * The vector, list and iterator helpers work directly on raw memory. A vector is three 4-byte
 * words: first at offset 0, last at offset 4, end of storage at offset 8. An iterator is one
 * 4-byte address that steps by the element size: 4 for int, 96 for section-block and IST records,
 * 116 for McMcr records and 57 for paste blocks. A handle slot must be filled by an Alloc helper
 * before any Get, Peek or Set, and the Free helpers zero it afterwards.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using std;
using Mileria.GXW3.Entity.Managed.Storage;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Project = Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project;
using StorageAdapter = Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project.StorageAdapter;

internal partial class Module1
{
	/// <summary>
	/// Returns false when the handle has no target, so an adapter whose storage is absent never
	/// calls into a null LadderStorage.
	/// </summary>
	internal unsafe static bool StorageAdapterReleaseExportedFile(StorageAdapter *self)
	{
		// The handle slot sits at byte offset 8 of the native adapter, and every adapter wrapper
		// here reads the same offset.
		fco *storage = (fco *)((byte *)self + 8);
		if (null == PeekLadderStorage(storage))
		{
			return false;
		}
		return GetLadderStorage(storage).ReleaseExportedFile();
	}

	/// <summary>
	/// A missing storage reads as not connected rather than as an error.
	/// </summary>
	internal unsafe static bool StorageAdapterIsConnected(StorageAdapter *self)
	{
		fco *storage = (fco *)((byte *)self + 8);
		if (null != PeekLadderStorage(storage))
		{
			return GetLadderStorage(storage).IsConnected();
		}
		return false;
	}

	/// <summary>
	/// Without a storage this does nothing, so no connection check happens and nothing signals that
	/// it was skipped.
	/// </summary>
	internal unsafe static void StorageAdapterCheckDbConnection(StorageAdapter *self)
	{
		fco *storage = (fco *)((byte *)self + 8);
		if (null != PeekLadderStorage(storage))
		{
			GetLadderStorage(storage).CheckDbConnection();
		}
	}

	/// <summary>
	/// Returns 0 when the handle has no target.
	/// </summary>
	internal unsafe static uint StorageAdapterGetCommandCounts(StorageAdapter *self)
	{
		fco *storage = (fco *)((byte *)self + 8);
		if (null != PeekLadderStorage(storage))
		{
			return GetLadderStorage(storage).GetCommandCounts();
		}
		return 0;
	}

	/// <summary>
	/// Unlike the guarded wrappers, there is no Peek test here, so the slot must hold a
	/// LadderStorage; a null target makes the call throw NullReferenceException.
	/// </summary>
	internal unsafe static void StorageAdapterUndo(StorageAdapter *self, int count)
	{
		GetLadderStorage((fco *)((byte *)self + 8)).Undo(count);
	}

	/// <summary>
	/// Same precondition as StorageAdapterUndo: the target must be non-null.
	/// </summary>
	internal unsafe static bool StorageAdapterIsUsedUndefinedLabel(StorageAdapter *self)
	{
		return GetLadderStorage((fco *)((byte *)self + 8)).IsUsedUndefinedLabel();
	}

	/// <summary>
	/// Does nothing when no storage is attached.
	/// </summary>
	internal unsafe static void StorageAdapterInitializeLadderStorage(StorageAdapter *self)
	{
		fco *storage = (fco *)((byte *)self + 8);
		if (null != PeekLadderStorage(storage))
		{
			GetLadderStorage(storage).InitializeLadderStorage();
		}
	}

	/// <summary>
	/// Compares only the stored addresses, so two iterators are equal exactly when they point at
	/// the same int.
	/// </summary>
	internal unsafe static bool IntIteratorNotEqual(fcg *self, fcg *_Right)
	{
		return *(int *)self != *(int *)_Right;
	}

	internal unsafe static int *IntIteratorValue(fcg *self)
	{
		// The iterator's single word is the element address itself, so it is returned retyped as
		// an int pointer.
		return (int *)(*(int *)self);
	}

	/// <summary>
	/// Copies the last word (offset 4) into the caller's iterator, which gives the position one
	/// past the final element.
	/// </summary>
	internal unsafe static fci *IntVectorEnd(fch *self, fci *result)
	{
		*(int *)result = *(int *)((byte *)self + 4);
		return result;
	}
	/// <summary>
	/// Copies the first word (offset 0), so Begin equals End when the vector is empty.
	/// </summary>
	internal unsafe static fci *IntVectorBegin(fch *self, fci *result)
	{
		*(int *)result = *(int *)self;
		return result;
	}

	internal unsafe static void IntVectorPushBack(fch *self, int *_Val)
	{
		bjxf(self, _Val);
	}

	internal unsafe static void IntVectorDestruct(fch *self)
	{
		bjyu(self);
	}

	/// <summary>
	/// Zeroing all 12 bytes sets first, last and end to null, giving an empty vector with no
	/// storage. Begin and End then both yield 0 and compare equal.
	/// </summary>
	internal unsafe static fch *IntVectorConstruct(fch *self)
	{
		((byte *)self)[0] = 0;
		((byte *)self)[1] = 0;
		((byte *)self)[2] = 0;
		((byte *)self)[3] = 0;
		((byte *)self)[4] = 0;
		((byte *)self)[5] = 0;
		((byte *)self)[6] = 0;
		((byte *)self)[7] = 0;
		((byte *)self)[8] = 0;
		((byte *)self)[9] = 0;
		((byte *)self)[10] = 0;
		((byte *)self)[11] = 0;
		return (fch *)self;
	}

	/// <summary>
	/// The end position is the word at offset 0, which is the same value UcListPushBack passes to
	/// bjzz as its insertion point.
	/// </summary>
	internal unsafe static etr *UcListEnd(efd *self, etr *result)
	{
		*(int *)result = *(int *)self;
		return result;
	}

	internal unsafe static void UcListPushBack(efd *self, uc *_Val)
	{
		bjzz(self, *(int *)self, _Val);
	}

	internal unsafe static efd *UcListConstruct(efd *self)
	{
		((byte *)self)[0] = 0;
		((byte *)self)[1] = 0;
		((byte *)self)[2] = 0;
		((byte *)self)[3] = 0;
		((byte *)self)[4] = 0;
		((byte *)self)[5] = 0;
		((byte *)self)[6] = 0;
		((byte *)self)[7] = 0;
		// binv runs only after both words are zeroed, so it starts from a blank list object.
		binv(self);
		return (efd *)self;
	}

	internal unsafe static void SectionBlockVectorPushBack(fcd *self, Project.stSectionBlockInfo *_Val)
	{
		SectionBlockVectorEmplaceBack(self, _Val);
	}

	/// <summary>
	/// Word 4 is the next free slot and word 8 is the end of capacity. When they differ, there is
	/// room for one more 96-byte record.
	/// </summary>
	internal unsafe static Project.stSectionBlockInfo *SectionBlockVectorEmplaceBack(fcd *self, Project.stSectionBlockInfo *value)
	{
		uint last = (uint)(*(int *)((byte *)self + 4));
		if ((int)last != *(int *)((byte *)self + 8))
		{
			return SectionBlockVectorEmplaceBackWithCapacity(self, value);
		}
		// With no room left, the vector and the current end position are handed to bkae.
		int position = (int)last;
		return bkae(self, position, value);
	}

	internal unsafe static Project.stSectionBlockInfo *SectionBlockVectorEmplaceBackWithCapacity(fcd *self, Project.stSectionBlockInfo *value)
	{
		// Builds a copy of value in the uninitialized slot at word 4 via bjvh, then advances word
		// 4 by 96 and returns the old address. For example, with last at 0x1000 the record is
		// built there and last becomes 0x1060.
		bjvh((Project.stSectionBlockInfo *)(*(int *)((byte *)self + 4)), value);
		int result = *(int *)((byte *)self + 4);
		*(int *)((byte *)self + 4) = result + 96;
		return (Project.stSectionBlockInfo *)result;
	}

	internal unsafe static void IstVectorPushBack(fce *self, Project.stIstInfo *_Val)
	{
		IstVectorEmplaceBack(self, _Val);
	}

	/// <summary>
	/// Same room check as SectionBlockVectorEmplaceBack. Here bjvg constructs in place and bkai
	/// handles the full case; IST records are also 96 bytes.
	/// </summary>
	internal unsafe static Project.stIstInfo *IstVectorEmplaceBack(fce *self, Project.stIstInfo *value)
	{
		uint last = (uint)(*(int *)((byte *)self + 4));
		if ((int)last != *(int *)((byte *)self + 8))
		{
			return IstVectorEmplaceBackWithCapacity(self, value);
		}
		int position = (int)last;
		return bkai(self, position, value);
	}

	internal unsafe static Project.stIstInfo *IstVectorEmplaceBackWithCapacity(fce *self, Project.stIstInfo *value)
	{
		// Constructs at word 4, then moves word 4 forward by one 96-byte record and returns the
		// slot's address.
		bjvg((Project.stIstInfo *)(*(int *)((byte *)self + 4)), value);
		int result = *(int *)((byte *)self + 4);
		*(int *)((byte *)self + 4) = result + 96;
		return (Project.stIstInfo *)result;
	}

	internal unsafe static bool McMcrIteratorNotEqual(fcj *self, fcj *_Right)
	{
		return *(int *)self != *(int *)_Right;
	}

	/// <summary>
	/// Steps one 116-byte record forward with no bound check, so loops must stop by comparing with
	/// the end iterator.
	/// </summary>
	internal unsafe static fcj *McMcrIteratorIncrement(fcj *self)
	{
		*(int *)self += 116;
		return self;
	}

	internal unsafe static Project.stMcMcrInfo *McMcrIteratorValue(fcj *self)
	{
		return (Project.stMcMcrInfo *)(*(int *)self);
	}

	/// <summary>
	/// A zeroed word gives a null iterator.
	/// </summary>
	internal unsafe static fcj *McMcrIteratorConstruct(fcj *self)
	{
		((byte *)self)[0] = 0;
		((byte *)self)[1] = 0;
		((byte *)self)[2] = 0;
		((byte *)self)[3] = 0;
		return self;
	}

	internal unsafe static bool PasteBlockIteratorNotEqual(fck *self, fck *_Right)
	{
		return *(int *)self != *(int *)_Right;
	}

	/// <summary>
	/// Steps 57 bytes per element, and no bound check is made.
	/// </summary>
	internal unsafe static fck *PasteBlockIteratorIncrement(fck *self)
	{
		*(int *)self += 57;
		return self;
	}

	internal unsafe static Project.stPasteBlockInfo *PasteBlockIteratorValue(fck *self)
	{
		return (Project.stPasteBlockInfo *)(*(int *)self);
	}

	internal unsafe static fck *PasteBlockIteratorConstruct(fck *self)
	{
		((byte *)self)[0] = 0;
		((byte *)self)[1] = 0;
		((byte *)self)[2] = 0;
		((byte *)self)[3] = 0;
		return self;
	}

	/// <summary>
	/// Copies word 4 of the vector, the position one past its last record.
	/// </summary>
	internal unsafe static fcl *McMcrVectorEnd(fcc *self, fcl *result)
	{
		*(int *)result = *(int *)((byte *)self + 4);
		return result;
	}

	/// <summary>
	/// Copies word 0, the first record's address.
	/// </summary>
	internal unsafe static fcl *McMcrVectorBegin(fcc *self, fcl *result)
	{
		*(int *)result = *(int *)self;
		return result;
	}

	internal unsafe static void McMcrVectorDestruct(fcc *self)
	{
		bjzb(self);
	}

	internal unsafe static fcm *PasteBlockVectorEnd(fcb *self, fcm *result)
	{
		*(int *)result = *(int *)((byte *)self + 4);
		return result;
	}

	internal unsafe static fcm *PasteBlockVectorBegin(fcb *self, fcm *result)
	{
		*(int *)result = *(int *)self;
		return result;
	}

	internal unsafe static void PasteBlockVectorDestruct(fcb *self)
	{
		bjzc(self);
	}

	[SecuritySafeCritical]
	internal unsafe static DbBlockStorage GetDbBlockStorage(fcn *self)
	{
		// The slot's 4 bytes are the GCHandle's IntPtr value. If the slot has been zeroed by
		// FreeDbBlockStorageHandle, converting it back to a GCHandle throws
		// InvalidOperationException.
		IntPtr value = new IntPtr(*(int *)self);
		GCHandle handle = (GCHandle)value;
		// A null target yields null, and a target of another type makes the cast throw
		// InvalidCastException.
		return (DbBlockStorage)handle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static fcn *SetDbBlockStorage(fcn *self, DbBlockStorage t)
	{
		IntPtr value = new IntPtr(*(int *)self);
		GCHandle handle = (GCHandle)value;
		// Replaces the target in place while the handle value in the slot stays the same, so any
		// other copy of that value sees the new object too.
		handle.Target = t;
		return self;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeDbBlockStorageHandle(fcn *self)
	{
		IntPtr value = new IntPtr(*(int *)self);
		GCHandle handle = (GCHandle)value;
		// Freeing releases the handle. Zeroing the slot afterwards means a later Get fails at the
		// conversion instead of reusing a freed handle value.
		handle.Free();
		((byte *)self)[0] = 0;
		((byte *)self)[1] = 0;
		((byte *)self)[2] = 0;
		((byte *)self)[3] = 0;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static fcn *AllocDbBlockStorageHandle(fcn *self)
	{
		// Starts with a null target, so GetDbBlockStorage returns null until SetDbBlockStorage
		// supplies an object. The int cast keeps only 32 bits of the handle value.
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(int *)self = (int)value;
		return self;
	}

	[SecuritySafeCritical]
	internal unsafe static LadderStorage GetLadderStorage(fco *self)
	{
		// Same conversion steps as GetDbBlockStorage, with the same exceptions for a zeroed slot
		// or a wrong target type.
		IntPtr value = new IntPtr(*(int *)self);
		GCHandle handle = (GCHandle)value;
		return (LadderStorage)handle.Target;
	}

	/// <summary>
	/// Identical steps to GetLadderStorage; the adapter wrappers call this one first to test for a
	/// null target before calling Get.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static LadderStorage PeekLadderStorage(fco *self)
	{
		IntPtr value = new IntPtr(*(int *)self);
		GCHandle handle = (GCHandle)value;
		return (LadderStorage)handle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static fco *SetLadderStorage(fco *self, LadderStorage t)
	{
		// Swaps the target of the existing handle without allocating a new one.
		IntPtr value = new IntPtr(*(int *)self);
		GCHandle handle = (GCHandle)value;
		handle.Target = t;
		return self;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeLadderStorageHandle(fco *self)
	{
		IntPtr value = new IntPtr(*(int *)self);
		GCHandle handle = (GCHandle)value;
		// After Free, the 4 bytes are cleared so the slot cannot be converted again.
		handle.Free();
		((byte *)self)[0] = 0;
		((byte *)self)[1] = 0;
		((byte *)self)[2] = 0;
		((byte *)self)[3] = 0;
	}

	internal unsafe static fco *AllocLadderStorageHandle(fco *self, LadderStorage t)
	{
		// The target is set at allocation, unlike the DbBlockStorage variant, so a Peek straight
		// afterwards returns t.
		IntPtr value = (IntPtr)GCHandle.Alloc(t);
		*(int *)self = (int)value;
		return self;
	}

	/// <summary>
	/// The container argument is ignored, and the iterator holds only the element address.
	/// </summary>
	internal unsafe static fci *IntConstIteratorConstruct(fci *self, int *pointer, _Container_base0 *container)
	{
		*(int *)self = (int)pointer;
		return self;
	}

	internal unsafe static fcl *McMcrConstIteratorConstruct(fcl *self, Project.stMcMcrInfo *pointer, _Container_base0 *container)
	{
		*(int *)self = (int)pointer;
		return self;
	}

	internal unsafe static fcm *PasteBlockConstIteratorConstruct(fcm *self, Project.stPasteBlockInfo *pointer, _Container_base0 *container)
	{
		*(int *)self = (int)pointer;
		return self;
	}

	internal unsafe static bool IntIteratorEqual(fcg *self, fcg *_Right)
	{
		return *(int *)self == *(int *)_Right;
	}

	/// <summary>
	/// Advances by 4 bytes, the size of one int.
	/// </summary>
	internal unsafe static fcg *IntIteratorIncrement(fcg *self)
	{
		*(int *)self += 4;
		return self;
	}

	internal unsafe static fcg *IntIteratorConstruct(fcg *self, int *_Parg, _Container_base0 *_Pvector)
	{
		*(int *)self = (int)_Parg;
		return self;
	}

	/// <summary>
	/// Returns the vector's own address retyped as the allocator pointer; no separate allocator
	/// storage is read.
	/// </summary>
	internal unsafe static fcp *IntVectorGetAllocator(fch *self)
	{
		return (fcp *)self;
	}

	internal unsafe static void IntVectorOrphanRange(fch *self, int* first, int* last)
	{
	}

	internal unsafe static fcq *SectionBlockVectorGetAllocator(fcd *self)
	{
		return (fcq *)self;
	}

	internal unsafe static void SectionBlockVectorOrphanRange(fcd *self, Project.stSectionBlockInfo* first, Project.stSectionBlockInfo* last)
	{
	}

	internal unsafe static fcr *IstVectorGetAllocator(fce *self)
	{
		return (fcr *)self;
	}

	internal unsafe static void IstVectorOrphanRange(fce *self, Project.stIstInfo* first, Project.stIstInfo* last)
	{
	}

	internal unsafe static bool McMcrIteratorEqual(fcj *self, fcj *_Right)
	{
		return *(int *)self == *(int *)_Right;
	}

	internal unsafe static fcj *McMcrIteratorConstruct(fcj *self, Project.stMcMcrInfo *_Parg, _Container_base0 *_Pvector)
	{
		*(int *)self = (int)_Parg;
		return self;
	}

	internal unsafe static bool PasteBlockIteratorEqual(fck *self, fck *_Right)
	{
		return *(int *)self == *(int *)_Right;
	}

	internal unsafe static fck *PasteBlockIteratorConstruct(fck *self, Project.stPasteBlockInfo *_Parg, _Container_base0 *_Pvector)
	{
		*(int *)self = (int)_Parg;
		return self;
	}

	internal unsafe static void IntIteratorCheckCompatible(fcg *self, fcg *_Right)
	{
	}

	internal unsafe static fcp *IntVectorValueGetAllocator(fcs *self)
	{
		return (fcp *)self;
	}

	internal unsafe static void IntVectorDestroyRange(fch *self, int* _First, int* _Last)
	{
	}

	internal unsafe static fcq *SectionBlockVectorValueGetAllocator(fct *self)
	{
		return (fcq *)self;
	}

	internal unsafe static fcr *IstVectorValueGetAllocator(fcu *self)
	{
		return (fcr *)self;
	}

	internal unsafe static void McMcrIteratorCheckCompatible(fcj *self, fcj *_Right)
	{
	}

	internal unsafe static void PasteBlockIteratorCheckCompatible(fck *self, fck *_Right)
	{
	}

	internal unsafe static fcv *McMcrVectorGetAllocator(fcc *self)
	{
		return (fcv *)self;
	}

	/// <summary>
	/// Calls bkcs on each 116-byte record from _First up to but not including _Last, and equal
	/// pointers destroy nothing. _Last must lie a whole number of records past _First, or the !=
	/// test never ends the loop.
	/// </summary>
	internal unsafe static void McMcrVectorDestroyRange(fcc *self, Project.stMcMcrInfo *_First, Project.stMcMcrInfo *_Last)
	{
		Project.stMcMcrInfo *ptr = _First;
		while (ptr != _Last)
		{
			bkcs(ptr);
			ptr = (Project.stMcMcrInfo *)((byte *)ptr + 116);
		}
	}

	internal unsafe static fcw *PasteBlockVectorGetAllocator(fcb *self)
	{
		return (fcw *)self;
	}

	internal unsafe static fcv *McMcrVectorValueGetAllocator(fcx *self)
	{
		return (fcv *)self;
	}

	internal unsafe static fcw *PasteBlockVectorValueGetAllocator(fcy *self)
	{
		return (fcw *)self;
	}

	internal unsafe static fcz *ForwardVectorValue(fcz *_Val)
	{
		return _Val;
	}

	internal unsafe static int *UnfancyIntPointer(int *_Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// A plain 4-byte copy, since an int needs no constructor.
	/// </summary>
	internal unsafe static void ConstructInt(fcp *allocator, int *_Ptr, int *value)
	{
		*_Ptr = *value;
	}

	/// <summary>
	/// Zeroing 12 bytes yields the same empty first/last/end triple as IntVectorConstruct, and the
	/// tag argument is not read.
	/// </summary>
	internal unsafe static fcs *IntVectorValueConstruct(fcs *self, _Zero_then_variadic_args_t tag)
	{
		((byte *)self)[0] = 0;
		((byte *)self)[1] = 0;
		((byte *)self)[2] = 0;
		((byte *)self)[3] = 0;
		((byte *)self)[4] = 0;
		((byte *)self)[5] = 0;
		((byte *)self)[6] = 0;
		((byte *)self)[7] = 0;
		((byte *)self)[8] = 0;
		((byte *)self)[9] = 0;
		((byte *)self)[10] = 0;
		((byte *)self)[11] = 0;
		return (fcs *)self;
	}

	/// <summary>
	/// Clears the same 8 bytes as UcListConstruct but does not call binv.
	/// </summary>
	internal unsafe static ext *UcListValueConstruct(ext *self, _Zero_then_variadic_args_t tag)
	{
		((byte *)self)[0] = 0;
		((byte *)self)[1] = 0;
		((byte *)self)[2] = 0;
		((byte *)self)[3] = 0;
		((byte *)self)[4] = 0;
		((byte *)self)[5] = 0;
		((byte *)self)[6] = 0;
		((byte *)self)[7] = 0;
		return (ext *)self;
	}

	internal unsafe static Project.stSectionBlockInfo *ForwardSectionBlock(Project.stSectionBlockInfo *_Arg)
	{
		return _Arg;
	}

	internal unsafe static Project.stSectionBlockInfo *UnfancySectionBlockPointer(Project.stSectionBlockInfo *_Ptr)
	{
		return _Ptr;
	}

	internal unsafe static void ConstructSectionBlock(fcq *allocator, Project.stSectionBlockInfo *_Ptr, Project.stSectionBlockInfo *value)
	{
		bjvh(_Ptr, value);
	}

	internal unsafe static Project.stIstInfo *ForwardIst(Project.stIstInfo *_Arg)
	{
		return _Arg;
	}

	internal unsafe static Project.stIstInfo *UnfancyIstPointer(Project.stIstInfo *_Ptr)
	{
		return _Ptr;
	}

	internal unsafe static void ConstructIst(fcr *allocator, Project.stIstInfo *_Ptr, Project.stIstInfo *value)
	{
		bjvg(_Ptr, value);
	}

	internal unsafe static fdd *ForwardFirstValue(fdd *_Val)
	{
		return _Val;
	}

	internal unsafe static fde *ForwardSecondValue(fde *_Val)
	{
		return _Val;
	}

	internal unsafe static void DestroyIntRange(int* _First, int* _Last, fcp *_Al)
	{
	}

	/// <summary>
	/// Same loop as McMcrVectorDestroyRange, but it advances _First itself; the allocator argument
	/// is not used.
	/// </summary>
	internal unsafe static void DestroyMcMcrRange(Project.stMcMcrInfo *_First, Project.stMcMcrInfo *_Last, fcv *_Al)
	{
		while (_First != _Last)
		{
			bkcs(_First);
			_First = (Project.stMcMcrInfo *)((byte *)_First + 116);
		}
	}

	/// <summary>
	/// Clears three 4-byte words, matching the empty-vector layout.
	/// </summary>
	internal unsafe static fcz *VectorValueConstruct(fcz *self)
	{
		((byte *)self)[0] = 0;
		((byte *)self)[1] = 0;
		((byte *)self)[2] = 0;
		((byte *)self)[3] = 0;
		((byte *)self)[4] = 0;
		((byte *)self)[5] = 0;
		((byte *)self)[6] = 0;
		((byte *)self)[7] = 0;
		((byte *)self)[8] = 0;
		((byte *)self)[9] = 0;
		((byte *)self)[10] = 0;
		((byte *)self)[11] = 0;
		return (fcz *)self;
	}

	/// <summary>
	/// Capacity is the byte distance between words 0 and 8 shifted right by 2. The guard catches
	/// the case where capacity plus half of it would pass 1073741823 and returns that cap instead.
	/// Otherwise the larger of 1.5 times capacity and _Newsize wins: with capacity 10, _Newsize 11
	/// gives 15 and _Newsize 20 gives 20.
	/// </summary>
	internal unsafe static uint IntVectorCalculateGrowth(fch *self, uint _Newsize)
	{
		uint capacity = (uint)(*(int *)((byte *)self + 8) - *(int *)self >> 2);
		if (capacity > 1073741823u - (capacity >> 1))
		{
			return 1073741823u;
		}
		uint geometric = capacity + (capacity >> 1);
		uint result;
		if (geometric >= _Newsize)
		{
			result = geometric;
		}
		else
		{
			result = _Newsize;
		}
		return result;
	}

	internal unsafe static void IntVectorUninitializedMove(fch *self, int *_First, int *_Last, int *_Dest)
	{
		bkch(_First, _Last, _Dest, (fcp *)self);
	}

	internal unsafe static int *IntVectorUninitializedMoveResult(fch *self, int *_First, int *_Last, int *_Dest)
	{
		return bkch(_First, _Last, _Dest, (fcp *)self);
	}

	/// <summary>
	/// 1073741823 times 4 is 4294967292 bytes, the largest int count whose byte size still fits in
	/// 32 bits.
	/// </summary>
	internal unsafe static uint IntVectorMaxSize(fch *self)
	{
		return 1073741823u;
	}

	internal unsafe static int *AllocateInts(fcp *self, uint _Count)
	{
		if (_Count > 1073741823u)
		{
			aqyo();
		}
		uint size = _Count << 2;
		return (size < 4096) ? ((size == 0) ? null : (int *)@new(size)) : (int *)arec(size);
	}

	internal unsafe static fcp *ForwardIntAllocator(fcp *self)
	{
		return self;
	}

	internal unsafe static evj *ForwardAllocator(evj *self)
	{
		return self;
	}

	/// <summary>
	/// Uses the same 1.5x rule for 96-byte records, capped at 44739242 because 96 times 44739242 is
	/// 4294967232, the last multiple of 96 within 32 bits. For example, capacity 4 (384 bytes)
	/// grows to 6 unless _Newsize is larger.
	/// </summary>
	internal unsafe static uint SectionBlockVectorCalculateGrowth(fcd *self, uint _Newsize)
	{
		uint capacity = (uint)((*(int *)((byte *)self + 8) - *(int *)self) / 96);
		if (capacity > 44739242u - (capacity >> 1))
		{
			return 44739242u;
		}
		uint geometric = capacity + (capacity >> 1);
		uint result;
		if (geometric >= _Newsize)
		{
			result = geometric;
		}
		else
		{
			result = _Newsize;
		}
		return result;
	}

	/// <summary>
	/// Calls bjww on each 96-byte record in the half-open range, and stops only on exact equality
	/// with _Last.
	/// </summary>
	internal unsafe static void SectionBlockVectorDestroyRange(fcd *self, Project.stSectionBlockInfo *_First, Project.stSectionBlockInfo *_Last)
	{
		Project.stSectionBlockInfo *ptr = _First;
		while (ptr != _Last)
		{
			bjww(ptr);
			ptr = (Project.stSectionBlockInfo *)((byte *)ptr + 96);
		}
	}

	internal unsafe static void SectionBlockVectorUninitializedMove(fcd *self, Project.stSectionBlockInfo *_First, Project.stSectionBlockInfo *_Last, Project.stSectionBlockInfo *_Dest)
	{
		bkck(_First, _Last, _Dest, (fcq *)self);
	}

	internal unsafe static Project.stSectionBlockInfo *SectionBlockVectorUninitializedMoveResult(fcd *self, Project.stSectionBlockInfo *_First, Project.stSectionBlockInfo *_Last, Project.stSectionBlockInfo *_Dest)
	{
		return bkck(_First, _Last, _Dest, (fcq *)self);
	}

	internal unsafe static uint SectionBlockVectorMaxSize(fcd *self)
	{
		return 44739242u;
	}

	internal unsafe static Project.stSectionBlockInfo *AllocateSectionBlocks(fcq *self, uint _Count)
	{
		if (_Count > 44739242u)
		{
			aqyo();
		}
		uint size = _Count * 96;
		return (size < 4096) ? ((size == 0) ? null : (Project.stSectionBlockInfo *)@new(size)) : (Project.stSectionBlockInfo *)arec(size);
	}

	/// <summary>
	/// Same growth rule and cap as SectionBlockVectorCalculateGrowth, for 96-byte IST records.
	/// </summary>
	internal unsafe static uint IstVectorCalculateGrowth(fce *self, uint _Newsize)
	{
		uint capacity = (uint)((*(int *)((byte *)self + 8) - *(int *)self) / 96);
		if (capacity > 44739242u - (capacity >> 1))
		{
			return 44739242u;
		}
		uint geometric = capacity + (capacity >> 1);
		uint result;
		if (geometric >= _Newsize)
		{
			result = geometric;
		}
		else
		{
			result = _Newsize;
		}
		return result;
	}

	/// <summary>
	/// Runs bjwv on each 96-byte IST record from _First to _Last.
	/// </summary>
	internal unsafe static void IstVectorDestroyRange(fce *self, Project.stIstInfo *_First, Project.stIstInfo *_Last)
	{
		Project.stIstInfo *ptr = _First;
		while (ptr != _Last)
		{
			bjwv(ptr);
			ptr = (Project.stIstInfo *)((byte *)ptr + 96);
		}
	}

	internal unsafe static void IstVectorUninitializedMove(fce *self, Project.stIstInfo *_First, Project.stIstInfo *_Last, Project.stIstInfo *_Dest)
	{
		bkco(_First, _Last, _Dest, (fcr *)self);
	}

	internal unsafe static Project.stIstInfo *IstVectorUninitializedMoveResult(fce *self, Project.stIstInfo *_First, Project.stIstInfo *_Last, Project.stIstInfo *_Dest)
	{
		return bkco(_First, _Last, _Dest, (fcr *)self);
	}

	internal unsafe static uint IstVectorMaxSize(fce *self)
	{
		return 44739242u;
	}

	internal unsafe static Project.stIstInfo *AllocateIsts(fcr *self, uint _Count)
	{
		if (_Count > 44739242u)
		{
			aqyo();
		}
		uint size = _Count * 96;
		return (size < 4096) ? ((size == 0) ? null : (Project.stIstInfo *)@new(size)) : (Project.stIstInfo *)arec(size);
	}

	internal unsafe static fcp *IntVectorAllocator(fch *self)
	{
		return (fcp *)self;
	}

	internal unsafe static void IntVectorUninitializedMoveTagged(fch *self, int *_First, int *_Last, int *_Dest, te tag)
	{
		bkch(_First, _Last, _Dest, (fcp *)self);
	}

	/// <summary>
	/// Takes the byte distance between words 0 and 8 and shifts it right by 2 to count 4-byte
	/// elements.
	/// </summary>
	internal unsafe static uint IntVectorSize(fch *self)
	{
		return (uint)(*(int *)((byte *)self + 8) - *(int *)self >> 2);
	}

	internal unsafe static uint IntAllocatorMaxSize(fcp *allocator)
	{
		return 1073741823u;
	}

	internal unsafe static fcq *SectionBlockVectorAllocator(fcd *self)
	{
		return (fcq *)self;
	}

	internal unsafe static void SectionBlockVectorUninitializedMoveTagged(fcd *self, Project.stSectionBlockInfo *_First, Project.stSectionBlockInfo *_Last, Project.stSectionBlockInfo *_Dest, te tag)
	{
		bkck(_First, _Last, _Dest, (fcq *)self);
	}

	/// <summary>
	/// Divides the byte distance between words 0 and 8 by the 96-byte record size.
	/// </summary>
	internal unsafe static uint SectionBlockVectorSize(fcd *self)
	{
		return (uint)((*(int *)((byte *)self + 8) - *(int *)self) / 96);
	}

	internal unsafe static uint SectionBlockAllocatorMaxSize(fcq *allocator)
	{
		return 44739242u;
	}

	internal unsafe static fcr *IstVectorAllocator(fce *self)
	{
		return (fcr *)self;
	}

	internal unsafe static void IstVectorUninitializedMoveTagged(fce *self, Project.stIstInfo *_First, Project.stIstInfo *_Last, Project.stIstInfo *_Dest, te tag)
	{
		bkco(_First, _Last, _Dest, (fcr *)self);
	}

	internal unsafe static uint IstVectorSize(fce *self)
	{
		return (uint)((*(int *)((byte *)self + 8) - *(int *)self) / 96);
	}

	internal unsafe static uint IstAllocatorMaxSize(fcr *allocator)
	{
		return 44739242u;
	}

	internal unsafe static fcp *IntVectorValueAllocator(fcs *self)
	{
		return (fcp *)self;
	}

	internal unsafe static fcq *SectionBlockVectorValueAllocator(fct *self)
	{
		return (fcq *)self;
	}

	internal unsafe static fcr *IstVectorValueAllocator(fcu *self)
	{
		return (fcr *)self;
	}

	internal unsafe static void *SectionBlockToVoidPointer(Project.stSectionBlockInfo *_It)
	{
		return _It;
	}
	internal unsafe static void *IstToVoidPointer(Project.stIstInfo *_It)
	{
		return _It;
	}

	internal unsafe static Project.stMcMcrInfo *UnfancyMcMcrPointer(Project.stMcMcrInfo *_Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Destroys one 116-byte record with bkcs; the allocator argument is not read.
	/// </summary>
	internal unsafe static void DestroyMcMcr(fcv *allocator, Project.stMcMcrInfo *_Ptr)
	{
		bkcs(_Ptr);
	}

	internal unsafe static Project.stPasteBlockInfo *UnfancyPasteBlockPointer(Project.stPasteBlockInfo *_Ptr)
	{
		return _Ptr;
	}
}

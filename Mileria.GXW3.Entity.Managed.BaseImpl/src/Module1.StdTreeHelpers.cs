/*
 * Low-level helpers for tree and vector containers over project-info records, and for a storage
 * adapter that forwards calls to ladder and block storage. Tree nodes pass through a holder whose
 * first field is the allocator and whose field at offset 4 is the node. ConstructNodeHolder clears
 * the node field, AllocateNode fills it, ReleaseNode hands the node off and zeros the slot, and
 * FreeHeldNode deletes whatever is still there. A holder therefore frees its node only if it was
 * never released. Pointers are read and written as 32-bit ints at fixed offsets, so every layout
 * here assumes 4-byte pointers.
 */
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Storage;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using System;

internal partial class Module1
{

	/// <summary>
	/// Native sized delete takes the block and its byte size. The helpers below pass the exact
	/// sizes they free: 8, 16, 32, 44 or 48.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void *p0, uint p1);

	/// <summary>
	/// Does nothing with the slot or the node it points to, so calling it leaves both unchanged.
	/// </summary>
	internal static unsafe void DestroyTreeNodePointer(std.euq **_Obj)
	{
	}

	/// <summary>
	/// Copies only the first 4 bytes of source into _Ptr and does not read the allocator. An id
	/// whose first int is 7 yields a new id holding 7.
	/// </summary>
	internal static unsafe void ConstructAdditionalId(std.evv *allocator, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.AddtionalID *_Ptr, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.AddtionalID *source)
	{
		*(int *)_Ptr = *(int *)source;
	}

	/// <summary>
	/// Performs the same 4-byte copy as ConstructAdditionalId and leaves source as it was, so both
	/// ids hold the value afterwards.
	/// </summary>
	internal static unsafe void MoveConstructAdditionalId(std.evv *allocator, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.AddtionalID *_Ptr, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.AddtionalID *source)
	{
		*(int *)_Ptr = *(int *)source;
	}

	/// <summary>
	/// Stores *_New_val into *_Val and returns what *_Val held before, leaving *_New_val untouched.
	/// With *_Val = A and *_New_val = B, *_Val becomes B and A is returned.
	/// </summary>
	internal static unsafe std.ewo *ExchangePointer1(std.ewo **_Val, std.ewo **_New_val)
	{
		int oldValue;
		oldValue = *(int *)_Val;
		*(int *)_Val = *(int *)_New_val;
		return ((std.ewo *)oldValue);
	}

	/// <summary>
	/// Copies the pointer slot, not the object it points to. ConstructRelationDataPointer,
	/// ConstructColumnDataPointer, ConstructColumnDefinePointer and ConstructRowDataPointer below
	/// perform the same 4-byte copy for their interface types.
	/// </summary>
	internal static unsafe void ConstructDeviceAssignPointer(std.evy *allocator, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IDeviceAssign **_Ptr, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IDeviceAssign **source)
	{
		*(int *)_Ptr = *(int *)source;
	}

	internal static unsafe void ConstructRelationDataPointer(std.ewb *allocator, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IRelationData **_Ptr, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IRelationData **source)
	{
		*(int *)_Ptr = *(int *)source;
	}

	internal static unsafe void ConstructColumnDataPointer(std.ewe *allocator, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IColumnData **_Ptr, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IColumnData **source)
	{
		*(int *)_Ptr = *(int *)source;
	}

	internal static unsafe void ConstructColumnDefinePointer(std.ewh *allocator, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IColumnDefine **_Ptr, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IColumnDefine **source)
	{
		*(int *)_Ptr = *(int *)source;
	}

	/// <summary>
	/// Copies one int; the allocator argument is not read.
	/// </summary>
	internal static unsafe void ConstructInt(std.enm *allocator, int *_Ptr, int *source)
	{
		*_Ptr = (*source);
	}

	/// <summary>
	/// Performs the same swap-and-return-old as ExchangePointer1, for std.enh slots.
	/// </summary>
	internal static unsafe std.enh *ExchangePointer2(std.enh **_Val, std.enh **_New_val)
	{
		int oldValue;
		oldValue = *(int *)_Val;
		*(int *)_Val = *(int *)_New_val;
		return ((std.enh *)oldValue);
	}

	internal static unsafe void ConstructRowDataPointer(std.ewk *allocator, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IRowData **_Ptr, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IRowData **source)
	{
		*(int *)_Ptr = *(int *)source;
	}

	/// <summary>
	/// Returns its argument unchanged. The AddressOf, Forward and VoidifyIterator helpers in this
	/// file all pass the pointer through; VoidifyIterator only changes its static type to void*.
	/// </summary>
	internal static unsafe std.esh *AddressOf1(std.esh *_Val)
	{
		return (_Val);
	}

	/// <summary>
	/// Passes the 32-bit value at offset 4 of _Ptr to asiy only when it is non-zero, so an empty
	/// object costs nothing. Unlike DeleteHeldObject, it never frees the object itself.
	/// </summary>
	internal static unsafe void DestroyHeldObject(std.ewy *allocator, std.esh *_Ptr)
	{
		uint held;
		held = (uint)*(int *)((nint)_Ptr + 4);
		if (0u != held)
		{
			var handle = held;
			asiy(handle);
		}
	}

	internal static unsafe std.evj *Forward1(std.evj *_Arg)
	{
		return (_Arg);
	}

	internal static unsafe std.bcx **AddressOf2(std.bcx **_Val)
	{
		return (_Val);
	}

	internal static unsafe void *VoidifyIterator1(std.bcx **_It)
	{
		return ((void *)_It);
	}

	internal static unsafe std.bcx **Forward2(std.bcx **_Arg)
	{
		return (_Arg);
	}

	internal static unsafe std.eug **AddressOf3(std.eug **_Val)
	{
		return (_Val);
	}

	internal static unsafe void *VoidifyIterator2(std.eug **_It)
	{
		return ((void *)_It);
	}

	internal static unsafe std.eug **Forward3(std.eug **_Arg)
	{
		return (_Arg);
	}

	internal static unsafe std.eui **AddressOf4(std.eui **_Val)
	{
		return (_Val);
	}

	internal static unsafe void *VoidifyIterator3(std.eui **_It)
	{
		return ((void *)_It);
	}

	internal static unsafe std.eui **Forward4(std.eui **_Arg)
	{
		return (_Arg);
	}

	internal static unsafe std.euo **AddressOf5(std.euo **_Val)
	{
		return (_Val);
	}

	internal static unsafe void *VoidifyIterator4(std.euo **_It)
	{
		return ((void *)_It);
	}

	internal static unsafe std.euo **Forward5(std.euo **_Arg)
	{
		return (_Arg);
	}

	internal static unsafe std.erh *Forward6(std.erh *_Arg)
	{
		return (_Arg);
	}

	internal static unsafe std.eyi **AddressOf6(std.eyi **_Val)
	{
		return (_Val);
	}

	internal static unsafe void *VoidifyIterator5(std.eyi **_It)
	{
		return ((void *)_It);
	}

	internal static unsafe std.euq **AddressOf7(std.euq **_Val)
	{
		return (_Val);
	}

	internal static unsafe void *VoidifyIterator6(std.euq **_It)
	{
		return ((void *)_It);
	}

	internal static unsafe std.euq **Forward7(std.euq **_Arg)
	{
		return (_Arg);
	}

	internal static unsafe std.ewl **Forward8(std.ewl **_Arg)
	{
		return (_Arg);
	}

	internal static unsafe std.enh **Forward9(std.enh **_Arg)
	{
		return (_Arg);
	}

	internal static unsafe std.enh **Forward10(std.enh **_Arg)
	{
		return (_Arg);
	}

	internal static unsafe std.ewi **Forward11(std.ewi **_Arg)
	{
		return (_Arg);
	}

	internal static unsafe std.ewf **Forward12(std.ewf **_Arg)
	{
		return (_Arg);
	}

	internal static unsafe std.ewc **Forward13(std.ewc **_Arg)
	{
		return (_Arg);
	}

	internal static unsafe std.evz **Forward14(std.evz **_Arg)
	{
		return (_Arg);
	}

	internal static unsafe std.ewo **Forward15(std.ewo **_Arg)
	{
		return (_Arg);
	}

	internal static unsafe std.ewo **Forward16(std.ewo **_Arg)
	{
		return (_Arg);
	}

	internal static unsafe std.ewq **Forward17(std.ewq **_Arg)
	{
		return (_Arg);
	}

	internal static unsafe std.ewq **Forward18(std.ewq **_Arg)
	{
		return (_Arg);
	}

	/// <summary>
	/// Copies the node pointer held in value into the slot _Obj; nothing is allocated or freed.
	/// </summary>
	internal static unsafe void ConstructNodePointer1(std.eum **_Obj, std.eum **value)
	{
		*(int *)_Obj = *(int *)value;
	}

	internal static unsafe std.eue **Forward19(std.eue **_Arg)
	{
		return (_Arg);
	}

	internal static unsafe std.ewm **Forward20(std.ewm **_Arg)
	{
		return (_Arg);
	}

	/// <summary>
	/// Takes the new value as void** so a null or untyped pointer can be stored. The swap and the
	/// returned old value work as in ExchangePointer1.
	/// </summary>
	internal static unsafe std.enh *ExchangePointer3(std.enh **_Val, void **_New_val)
	{
		int oldValue;
		oldValue = *(int *)_Val;
		*(int *)_Val = *(int *)_New_val;
		return ((std.enh *)oldValue);
	}

	internal static unsafe std.ewo *ExchangePointer4(std.ewo **_Val, void **_New_val)
	{
		int oldValue;
		oldValue = *(int *)_Val;
		*(int *)_Val = *(int *)_New_val;
		return ((std.ewo *)oldValue);
	}

	internal static unsafe std.ewq *ExchangePointer5(std.ewq **_Val, void **_New_val)
	{
		int oldValue;
		oldValue = *(int *)_Val;
		*(int *)_Val = *(int *)_New_val;
		return ((std.ewq *)oldValue);
	}

	internal static unsafe std.eun *AddressOf8(std.eun *_Val)
	{
		return (_Val);
	}

	internal static unsafe std.evo *AddressOf9(std.evo *_Val)
	{
		return (_Val);
	}

	internal static unsafe std.eur *AddressOf10(std.eur *_Val)
	{
		return (_Val);
	}

	/// <summary>
	/// Hands the non-zero field at offset 4 to asiy, then frees the 8-byte object only when bit 0
	/// of flags is set. For example, flags 1 destroys and frees, while flags 0 only destroys. self
	/// is returned in both cases, even after it was freed, so a caller that passed bit 0 must not
	/// use the result as a live object.
	/// </summary>
	internal static unsafe void *DeleteHeldObject(std.esh *self, uint flags)
	{
		uint held;
		held = (uint)*(int *)((nint)self + 4);
		if (0u != held)
		{
			var handle = held;
			asiy(handle);
		}
		if (0u != (flags & 1u))
		{
			var memory = (void *)self;
			delete(memory, 8u);
		}
		return ((void *)self);
	}

	/// <summary>
	/// Gives the held node to the caller by returning the pointer at offset 4 and zeroing that
	/// slot. A later FreeHeldNode1 on the same holder then finds 0 and frees nothing.
	/// </summary>
	internal static unsafe std.bcx *ReleaseNode1(std.bdv *self)
	{
		int _Ans;
		_Ans = (int)*(int *)((nint)self + 4);
		*(int *)((nint)self + 4) = 0;
		return ((std.bcx *)_Ans);
	}

	/// <summary>
	/// The key sits at the start of the stored value, so the value pointer is reinterpreted as a
	/// key pointer with no offset. ExtractKey2 to ExtractKey5 rely on the same layout.
	/// </summary>
	internal static unsafe std.uc *ExtractKey1(std.esm *_Val)
	{
		return ((std.uc *)_Val);
	}

	internal static unsafe int *ExtractKey2(std.esa *_Val)
	{
		return ((int *)_Val);
	}

	/// <summary>
	/// Follows the same release pattern as ReleaseNode1 for the fbg holder, clearing the slot so
	/// FreeHeldNode2 will skip it.
	/// </summary>
	internal static unsafe std.euq *ReleaseNode2(std.fbg *self)
	{
		int _Ans;
		_Ans = (int)*(int *)((nint)self + 4);
		*(int *)((nint)self + 4) = 0;
		return ((std.euq *)_Ans);
	}

	internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.AddtionalID *ExtractKey3(std.ery *_Val)
	{
		return ((Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.AddtionalID *)_Val);
	}

	/// <summary>
	/// Calls arek when the element count at offset 4 equals the value GetMaxSize1 returns. Any
	/// other count passes without effect.
	/// </summary>
	internal static unsafe void CheckMaxSize1(std.bcq *self)
	{
		if (89478485 == *(int *)((nint)self + 4))
		{
			arek();
		}
	}

	/// <summary>
	/// Zeroes both 32-bit fields, at offsets 0 and 4, and returns self so the call can be chained.
	/// </summary>
	internal static unsafe std.eun *InitializeTreeValue(std.eun *self)
	{
		*(int *)self = 0;
		*(int *)((nint)self + 4) = 0;
		return (self);
	}

	/// <summary>
	/// Performs the same check as CheckMaxSize1, against the value GetMaxSize2 returns.
	/// </summary>
	internal static unsafe void CheckMaxSize2(std.erk *self)
	{
		if (97612893 == *(int *)((nint)self + 4))
		{
			arek();
		}
	}

	/// <summary>
	/// Forwards to FreeHeldNode1, treating the fbi object as a bdv holder with the allocator at
	/// offset 0 and the node at offset 4.
	/// </summary>
	internal static unsafe void DestroyNodeHolder1(std.fbi *self)
	{
		FreeHeldNode1((std.bdv *)self);
	}

	internal static unsafe void DestroyNodeHolder2(std.fbj *self)
	{
		FreeHeldNode2((std.fbg *)self);
	}

	/// <summary>
	/// Deletes the node at offset 4 with a size of 48 bytes unless the slot is 0. The slot is 0
	/// when no node was allocated or ReleaseNode1 already took it. The slot is not cleared
	/// afterwards, so a second call on a filled holder would delete the same address again.
	/// </summary>
	internal static unsafe void FreeHeldNode1(std.bdv *self)
	{
		uint node;
		node = (uint)*(int *)((nint)self + 4);
		if (0u != node)
		{
			uint size = 48u;
			delete((void *)node, size);
		}
	}

	/// <summary>
	/// Works like FreeHeldNode1 for the fbg holder, but deletes 44 bytes.
	/// </summary>
	internal static unsafe void FreeHeldNode2(std.fbg *self)
	{
		uint node;
		node = (uint)*(int *)((nint)self + 4);
		if (0u != node)
		{
			uint size = 44u;
			delete((void *)node, size);
		}
	}

	/// <summary>
	/// Returns a fixed limit without reading self. CheckMaxSize1 and GetAllocatorMaxSize1 use the
	/// same value, so all three must change together.
	/// </summary>
	internal static unsafe uint GetMaxSize1(std.bcq *self)
	{
		return (89478485u);
	}

	internal static unsafe uint GetMaxSize2(std.erk *self)
	{
		return (97612893u);
	}

	/// <summary>
	/// The allocator lives at the start of the container, so self is returned reinterpreted with no
	/// offset. GetAllocator2 and the GetBase and GetVectorAllocator casts below work the same way.
	/// </summary>
	internal static unsafe std.bde *GetAllocator1(std.bcq *self)
	{
		return ((std.bde *)self);
	}

	internal static unsafe uint GetAllocatorMaxSize1(std.bde *allocator)
	{
		return (89478485u);
	}

	internal static unsafe uint GetAllocatorMaxSize2(std.evs *allocator)
	{
		return (97612893u);
	}

	internal static unsafe std.bde *GetAllocator2(std.bdg *self)
	{
		return ((std.bde *)self);
	}

	/// <summary>
	/// Writes nothing and returns self; the tag argument is not read.
	/// </summary>
	internal static unsafe std.exc *ConstructEmpty1(std.exc *self, std.evj *tag)
	{
		return (self);
	}

	/// <summary>
	/// True only when _Bound is a node whose byte at offset 13 is 0 and whose int key at offset 16
	/// is not greater than *_Keyval. With key 5, a bound key of 5 gives true, a bound key of 7
	/// gives false, and a bound whose offset-13 byte is set gives false for any key.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsEquivalentAtBound1(std.erk *self, std.euq *_Bound, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.AddtionalID *_Keyval)
	{
		return (0 == *(sbyte *)((nint)_Bound + 13) && !(*(int *)_Keyval < *(int *)((nint)_Bound + 16)) ? true : false);
	}

	/// <summary>
	/// Builds a result with the node pointer at offset 0 and the bool at offset 4.
	/// ConstructInsertResult2 to ConstructInsertResult5 fill the same layout.
	/// </summary>
	internal static unsafe std.faz *ConstructInsertResult1(std.faz *self, std.euq **_Val1, bool *_Val2)
	{
		*(int *)self = *(int *)_Val1;
		*(bool *)((nint)self + 4) = (*_Val2);
		return (self);
	}

	internal static unsafe std.faz *ConstructInsertResult2(std.faz *self, std.euq **_Val1, bool *_Val2)
	{
		*(int *)self = *(int *)_Val1;
		*(bool *)((nint)self + 4) = (*_Val2);
		return (self);
	}

	internal static unsafe std.eub *Forward21(std.eub *_Arg)
	{
		return (_Arg);
	}

	internal static unsafe std.eyd *ConstructInsertResult3(std.eyd *self, std.eyi **_Val1, bool *_Val2)
	{
		*(int *)self = *(int *)_Val1;
		*(bool *)((nint)self + 4) = (*_Val2);
		return (self);
	}

	internal static unsafe std.far *Forward22(std.far *_Arg)
	{
		return (_Arg);
	}

	/// <summary>
	/// Performs the same test as IsEquivalentAtBound1, but compares the key at offset 16 through
	/// aric and succeeds when aric returns 0 or more. The offset-13 check runs first, so aric is
	/// never called for a bound whose marker byte is set.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsEquivalentAtBound2(std.bcq *self, std.bcx *_Bound, std.uc *_Keyval)
	{
		return (0 == *(sbyte *)((nint)_Bound + 13) && 0 <= aric(_Keyval, (std.uc *)((nint)_Bound + 16)) ? true : false);
	}

	internal static unsafe std.fba *ConstructInsertResult4(std.fba *self, std.bcx **_Val1, bool *_Val2)
	{
		*(int *)self = *(int *)_Val1;
		*(bool *)((nint)self + 4) = (*_Val2);
		return (self);
	}

	internal static unsafe std.fba *ConstructInsertResult5(std.fba *self, std.bcx **_Val1, bool *_Val2)
	{
		*(int *)self = *(int *)_Val1;
		*(bool *)((nint)self + 4) = (*_Val2);
		return (self);
	}

	internal static unsafe std.bct *Forward23(std.bct *_Arg)
	{
		return (_Arg);
	}

	/// <summary>
	/// Changes only the static type to void*; the address is the same.
	/// </summary>
	internal static unsafe void *VoidifyIterator7(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IElementwiseComment **_It)
	{
		return ((void *)_It);
	}

	internal static unsafe std.bcu *AddressOf11(std.bcu *_Val)
	{
		return (_Val);
	}

	/// <summary>
	/// Calls bjte on the member at offset 4 of the element; the first 4 bytes of the element are
	/// left alone.
	/// </summary>
	internal static unsafe void DestroyElement1(std.eux *allocator, std.esz *_Ptr)
	{
		bjte((std.esx *)((nint)_Ptr + 4));
	}

	/// <summary>
	/// Calls ashf on the member at offset 4, mirroring DestroyElement1 for the eth element type.
	/// </summary>
	internal static unsafe void DestroyElement2(std.euz *allocator, std.eth *_Ptr)
	{
		ashf((std.ajr *)((nint)_Ptr + 4));
	}

	/// <summary>
	/// Reads the node pointer stored at offset 0 of self and returns what bjui yields for self,
	/// that node and _Val. copyTag and strategy are not read.
	/// </summary>
	internal static unsafe std.eum *CopyTree1(std.eri *self, std.etp *_Val, std.eri._Copy_tag copyTag, std.te strategy)
	{
		std.eum *_Arg;
		_Arg = (std.eum *)*(int *)self;
		return (bjui((std.evf *)self, _Arg, _Val));
	}

	/// <summary>
	/// Frees a subtree. For each node reached along the offset-0 pointers, it first erases the
	/// subtree at offset 8 recursively, then steps to the offset-0 child and deletes the node with
	/// a size of 32 bytes. Both the loop and the recursion stop at a node whose byte at offset 13
	/// is non-zero, so that node is never freed, and passing such a node as _Rootnode frees
	/// nothing.
	/// </summary>
	internal static unsafe void EraseTree1(std.eun *self, std.evf *_Al, std.eum *_Rootnode)
	{
		if (0 == *(sbyte *)((nint)_Rootnode + 13))
		{
			do
			{
				EraseTree1(self, _Al, (std.eum *)*(int *)((nint)_Rootnode + 8));
				var node = _Rootnode;
				// Reads the next pointer before the delete, because that pointer lives inside the
				// block about to be freed.
				_Rootnode = (std.eum *)*(int *)_Rootnode;
				void *memory;
				uint size;
				memory = (void *)node;
				size = 32u;
				delete(memory, size);
			}
			while (0 == *(sbyte *)((nint)_Rootnode + 13));
		}
	}

	internal static unsafe std.etp *AddressOf12(std.etp *_Val)
	{
		return (_Val);
	}

	/// <summary>
	/// Does nothing for the etp element, so destroying it leaves its memory as it was.
	/// </summary>
	internal static unsafe void DestroyElement3(std.evf *allocator, std.etp *_Ptr)
	{
	}

	internal static unsafe std.ese *AddressOf13(std.ese *_Val)
	{
		return (_Val);
	}

	internal static unsafe void DestroyElement4(std.evi *allocator, std.ese *_Ptr)
	{
		bjsm(_Ptr, 0u);
	}

	internal static unsafe void *VoidifyIterator8(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.ROW_STATE *_It)
	{
		return ((void *)_It);
	}

	internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.ROW_STATE *Forward24(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.ROW_STATE *_Arg)
	{
		return (_Arg);
	}

	/// <summary>
	/// Stores the address _This_arg itself, not the int it points to, so the tuple refers to the
	/// caller's value. GetTupleElement1 reads that address back.
	/// </summary>
	internal static unsafe std.fan *ConstructTuple1(std.fan *self, std._Exact_args_t exactArgs, int *_This_arg)
	{
		*(int *)self = (int)_This_arg;
		return (self);
	}

	internal static unsafe void *VoidifyIterator9(std.faq *_It)
	{
		return ((void *)_It);
	}

	/// <summary>
	/// Builds a pair in place. The first field is the int that the tuple in _Val1 points to. The
	/// value at offset 4 starts as two zeroed ints, and then its first int is overwritten with
	/// biud's result for that value. _Val2 is not read.
	/// </summary>
	internal static unsafe std.faq *ConstructPairPiecewise1(std.faq *self, std.piecewise_construct_t piecewise, std.fan *_Val1, std.ua *_Val2)
	{
		int *_First;
		_First = (int *)*(int *)_Val1;
		*(int *)self = *_First;
		std.erx *_Second;
		int _Second_tuple_proxy_member_0;
		int _Second_tuple_proxy_member_1;
		_Second = (std.erx *)((nint)self + 4);
		_Second_tuple_proxy_member_0 = 0;
		_Second_tuple_proxy_member_1 = 0;
		*(int *)_Second = _Second_tuple_proxy_member_0;
		*(int *)((nint)_Second + 4) = _Second_tuple_proxy_member_1;
		*(int *)_Second = biud((std.evs *)_Second);
		return (self);
	}

	internal static unsafe std.eyi **Forward25(std.eyi **_Arg)
	{
		return (_Arg);
	}

	/// <summary>
	/// Reads the node pointer at offset 0 of self and returns what bjul yields for self, that node
	/// and _Val. The tag and strategy arguments are not read.
	/// </summary>
	internal static unsafe std.euq *CopyTree2(std.erk *self, std.euc *_Val, std.erk._Copy_tag copyTag, std.td strategy)
	{
		std.euq *_Arg;
		_Arg = (std.euq *)*(int *)self;
		return (bjul((std.evs *)self, _Arg, _Val));
	}

	/// <summary>
	/// Walks the subtree in the same order and with the same offset-13 stop as EraseTree1. Each
	/// node is handed to bjne with the allocator instead of a sized delete.
	/// </summary>
	internal static unsafe void EraseTree2(std.eur *self, std.evs *_Al, std.euq *_Rootnode)
	{
		if (0 == *(sbyte *)((nint)_Rootnode + 13))
		{
			do
			{
				EraseTree2(self, _Al, (std.euq *)*(int *)((nint)_Rootnode + 8));
				var node = _Rootnode;
				// Advances before bjne so the next pointer is not read from a node that has
				// already been handed off.
				_Rootnode = (std.euq *)*(int *)_Rootnode;
				bjne(_Al, node);
			}
			while (0 == *(sbyte *)((nint)_Rootnode + 13));
		}
	}

	internal static unsafe std.euc *AddressOf14(std.euc *_Val)
	{
		return (_Val);
	}

	internal static unsafe void *VoidifyIterator10(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.AddtionalID *_It)
	{
		return ((void *)_It);
	}

	internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.AddtionalID *Forward26(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.AddtionalID *_Arg)
	{
		return (_Arg);
	}

	internal static unsafe void *VoidifyIterator11(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IDeviceAssign **_It)
	{
		return ((void *)_It);
	}

	internal static unsafe void *VoidifyIterator12(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IRelationData **_It)
	{
		return ((void *)_It);
	}

	internal static unsafe void *VoidifyIterator13(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IColumnData **_It)
	{
		return ((void *)_It);
	}

	internal static unsafe void *VoidifyIterator14(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IColumnDefine **_It)
	{
		return ((void *)_It);
	}

	internal static unsafe void *VoidifyIterator15(int *_It)
	{
		return ((void *)_It);
	}

	internal static unsafe void *VoidifyIterator16(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IRowData **_It)
	{
		return ((void *)_It);
	}

	internal static unsafe std.erh *AddressOf15(std.erh *_Val)
	{
		return (_Val);
	}

	internal static unsafe void *VoidifyIterator17(std.erh *_It)
	{
		return ((void *)_It);
	}

	internal static unsafe std.eum **AddressOf16(std.eum **_Val)
	{
		return (_Val);
	}

	internal static unsafe void *VoidifyIterator18(std.eum **_It)
	{
		return ((void *)_It);
	}

	internal static unsafe std.eum **Forward27(std.eum **_Arg)
	{
		return (_Arg);
	}

	/// <summary>
	/// Swaps in the new value and returns the old one, like ExchangePointer1. ExchangePointer7 and
	/// ExchangePointer8 do the same for their node types.
	/// </summary>
	internal static unsafe std.bcx *ExchangePointer6(std.bcx **_Val, void **_New_val)
	{
		int _Ptr;
		_Ptr = *(int *)_Val;
		*(int *)_Val = *(int *)_New_val;
		return ((std.bcx *)_Ptr);
	}

	internal static unsafe std.euq *ExchangePointer7(std.euq **_Val, void **_New_val)
	{
		int _Ptr;
		_Ptr = *(int *)_Val;
		*(int *)_Val = *(int *)_New_val;
		return ((std.euq *)_Ptr);
	}

	/// <summary>
	/// Calls bjte on the member at offset 4, then frees the 16-byte holder only when bit 0 of flags
	/// is set. self is returned either way.
	/// </summary>
	internal static unsafe void *DeleteElementHolder1(std.esz *self, uint flags)
	{
		bjte((std.esx *)((nint)self + 4));
		if (0u != (flags & 1u))
		{
			var memory = (void *)self;
			delete(memory, 16u);
		}
		return ((void *)self);
	}

	/// <summary>
	/// Uses ashf for the member at offset 4 and follows the same flag rule and 16-byte free as
	/// DeleteElementHolder1.
	/// </summary>
	internal static unsafe void *DeleteElementHolder2(std.eth *self, uint flags)
	{
		ashf((std.ajr *)((nint)self + 4));
		if (0u != (flags & 1u))
		{
			var memory = (void *)self;
			delete(memory, 16u);
		}
		return ((void *)self);
	}

	/// <summary>
	/// Performs the same member cleanup as DeleteElementHolder1 without ever freeing the holder.
	/// </summary>
	internal static unsafe void DestroyElementHolder1(std.esz *self)
	{
		bjte((std.esx *)((nint)self + 4));
	}

	internal static unsafe void DestroyElementHolder2(std.eth *self)
	{
		ashf((std.ajr *)((nint)self + 4));
	}

	internal static unsafe std.bcy *GetBase1(std.bcq *self)
	{
		return ((std.bcy *)self);
	}

	internal static unsafe std.abz *GetBase2(std.bcq *self)
	{
		return ((std.abz *)self);
	}

	internal static unsafe void DestroyVector1(std.esx *self)
	{
		bjte(self);
	}

	/// <summary>
	/// Does nothing with either argument; OrphanPointer2 is the same.
	/// </summary>
	internal static unsafe void OrphanPointer1(std.eun *self, std.eum *_Ptr)
	{
	}

	internal static unsafe void OrphanPointer2(std.eur *self, std.euq *_Ptr)
	{
	}

	/// <summary>
	/// Orders ids by their first int alone. Comparing 3 with 5 gives true, and 5 with 5 gives false
	/// both ways, so ids with equal first ints count as the same key.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool CompareAdditionalIdLess(std.evt *self, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.AddtionalID *_Left, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.AddtionalID *_Right)
	{
		return *(int *)_Left < *(int *)_Right ? true : false;
	}

	/// <summary>
	/// Clears the node slot, then stores whatever bivw returns for the allocator at offset 0 and a
	/// count of 1. Any earlier pointer in the slot is overwritten, not freed, so the holder should
	/// come fresh from ConstructNodeHolder1 or have been released.
	/// </summary>
	internal static unsafe void AllocateNode1(std.bdv *self)
	{
		*(int *)((nint)self + 4) = 0;
		int _Ptr;
		_Ptr = (int)*(int *)self;
		*(int *)((nint)self + 4) = bivw(_Ptr, 1u);
	}

	/// <summary>
	/// Starts a holder with the allocator at offset 0 and no node, which FreeHeldNode1 treats as
	/// nothing to free.
	/// </summary>
	internal static unsafe std.bdv *ConstructNodeHolder1(std.bdv *self, std.bde *_Al_)
	{
		*(int *)self = (int)_Al_;
		*(int *)((nint)self + 4) = 0;
		return (self);
	}

	/// <summary>
	/// Follows the same steps as AllocateNode1 for the fbg holder, with bixd supplying the stored
	/// value.
	/// </summary>
	internal static unsafe void AllocateNode2(std.fbg *self)
	{
		*(int *)((nint)self + 4) = 0;
		int _Ptr;
		_Ptr = (int)*(int *)self;
		*(int *)((nint)self + 4) = bixd(_Ptr, 1u);
	}

	/// <summary>
	/// Starts an fbg holder in the same empty state, ready for AllocateNode2.
	/// </summary>
	internal static unsafe std.fbg *ConstructNodeHolder2(std.fbg *self, std.evs *_Al_)
	{
		*(int *)self = (int)_Al_;
		*(int *)((nint)self + 4) = 0;
		return (self);
	}

	internal static unsafe std.abz *GetBase3(std.bdh *self)
	{
		return ((std.abz *)self);
	}

	internal static unsafe std.fbm *GetVectorAllocator1(std.esx *self)
	{
		return ((std.fbm *)self);
	}

	/// <summary>
	/// Performs no per-element work for the esv range; DestroyRange2 is the same.
	/// </summary>
	internal static unsafe void DestroyRange1(std.esx *self, std.esv *_First, std.esv *_Last)
	{
	}

	internal static unsafe std.fbm *GetVectorAllocator2(std.fbn *self)
	{
		return ((std.fbm *)self);
	}

	internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.AddtionalID *ExtractKey4(std.euc *_Val)
	{
		return ((Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.AddtionalID *)_Val);
	}

	internal static unsafe std.euq **Forward28(std.euq **_Arg)
	{
		return (_Arg);
	}

	internal static unsafe void ConstructNodePointer2(std.euq **_Obj, std.euq **value)
	{
		*(int *)_Obj = *(int *)value;
	}

	internal static unsafe std.euq **Forward29(std.euq **_Arg)
	{
		return (_Arg);
	}

	/// <summary>
	/// Copies the int at offset 0 of source, then passes the erk member at offset 4 of _Ptr and the
	/// one at offset 4 of source to biix. The allocator is not read. The reassignments of _First do
	/// not affect the result.
	/// </summary>
	internal static unsafe void ConstructPairCopy1(std.evp *allocator, std.faq *_Ptr, std.esa *source)
	{
		std.faq *_First;
		std.faq *_First_tuple_proxy_member_0;
		_First = _Ptr;
		*(int *)_Ptr = (int)*(int *)source;
		_First_tuple_proxy_member_0 = (std.faq *)((nint)_Ptr + 4);
		_First = _First_tuple_proxy_member_0;
		biix((std.erk *)_First_tuple_proxy_member_0, (std.erk *)((nint)source + 4));
	}

	internal static unsafe std.uc *ExtractKey5(std.bcu *_Val)
	{
		return ((std.uc *)_Val);
	}

	internal static unsafe std.bcx **Forward30(std.bcx **_Arg)
	{
		return (_Arg);
	}

	internal static unsafe void ConstructNodePointer3(std.bcx **_Obj, std.bcx **value)
	{
		*(int *)_Obj = *(int *)value;
	}

	internal static unsafe std.bcx **Forward31(std.bcx **_Arg)
	{
		return (_Arg);
	}

	/// <summary>
	/// Works like CopyTree1 without the tag and strategy arguments.
	/// </summary>
	internal static unsafe std.eum *CopyTree3(std.eri *self, std.etp *source)
	{
		std.eum *_Arg;
		_Arg = (std.eum *)*(int *)self;
		return (bjui((std.evf *)self, _Arg, source));
	}

	/// <summary>
	/// Like ConstructTuple1, keeps the address of the int, not a copy of it.
	/// </summary>
	internal static unsafe std.fbq *ConstructTuple2(std.fbq *self, int *_Arg)
	{
		*(int *)self = (int)_Arg;
		return (self);
	}

	/// <summary>
	/// Performs the same construction as ConstructPairPiecewise1; _Val2 and both index arguments
	/// are not read.
	/// </summary>
	internal static unsafe std.faq *ConstructPairPiecewise2(std.faq *self, std.fan *_Val1, std.ua *_Val2, std.abr firstIndices, std.abq secondIndices)
	{
		int *_First;
		_First = (int *)*(int *)_Val1;
		*(int *)self = *_First;
		std.erx *_Second;
		int _Second_tuple_proxy_member_0;
		int _Second_tuple_proxy_member_1;
		_Second = (std.erx *)((nint)self + 4);
		_Second_tuple_proxy_member_0 = 0;
		_Second_tuple_proxy_member_1 = 0;
		*(int *)_Second = _Second_tuple_proxy_member_0;
		*(int *)((nint)_Second + 4) = _Second_tuple_proxy_member_1;
		*(int *)_Second = biud((std.evs *)_Second);
		return (self);
	}

	/// <summary>
	/// Returns the int pointer that ConstructTuple1 stored at offset 0 of the tuple.
	/// </summary>
	internal static unsafe int *GetTupleElement1(std.fan *_Tuple)
	{
		return (*(int **)_Tuple);
	}

	internal static unsafe std.euq *CopyTree4(std.erk *self, std.euc *source)
	{
		std.euq *_Arg;
		_Arg = (std.euq *)*(int *)self;
		return (bjul((std.evs *)self, _Arg, source));
	}

	internal static unsafe std.bcy *AddressOf17(std.bcy *_Val)
	{
		return (_Val);
	}

	internal static unsafe void DestroyRange2(std.esv *_First, std.esv *_Last, std.fbm *_Al)
	{
	}

	/// <summary>
	/// Copies the key int, then passes the erk member at offset 4 and the one at offset 4 of _Right
	/// to biix. This is the pair copy used outside an allocator, in the same order as
	/// ConstructPairCopy1.
	/// </summary>
	internal static unsafe std.faq *ConstructPairCopy2(std.faq *self, std.esa *_Right)
	{
		*(int *)self = (int)*(int *)_Right;
		std.faq *_Second;
		_Second = (std.faq *)((nint)self + 4);
		biix((std.erk *)_Second, (std.erk *)((nint)_Right + 4));
		return (self);
	}

	internal static unsafe void *VoidifyIterator19(std.euc *_It)
	{
		return ((void *)_It);
	}

	internal static unsafe void *VoidifyIterator20(std.bcu *_It)
	{
		return ((void *)_It);
	}

	internal static unsafe std.etp *Forward32(std.etp *_Arg)
	{
		return (_Arg);
	}

	internal static unsafe std.fan *Forward33(std.fan *_Arg)
	{
		return (_Arg);
	}

	internal static unsafe std.euc *Forward34(std.euc *_Arg)
	{
		return (_Arg);
	}

	/// <summary>
	/// Deletes a held node of 32 bytes, the same size EraseTree1 frees, unless ReleaseNode3 already
	/// zeroed the slot.
	/// </summary>
	internal static unsafe void FreeHeldNode3(std.fbr *self)
	{
		uint node;
		node = (uint)*(int *)((nint)self + 4);
		if (0u != node)
		{
			uint size = 32u;
			delete((void *)node, size);
		}
	}

	/// <summary>
	/// Clears the slot, then stores bjki's result for the allocator at offset 0 and a count of 1.
	/// The same holder rules as AllocateNode1 apply.
	/// </summary>
	internal static unsafe void AllocateNode3(std.fbr *self)
	{
		*(int *)((nint)self + 4) = 0;
		int _Ptr;
		_Ptr = (int)*(int *)self;
		*(int *)((nint)self + 4) = bjki(_Ptr, 1u);
	}

	/// <summary>
	/// Returns the held node and zeros the slot so FreeHeldNode3 will skip it.
	/// </summary>
	internal static unsafe std.eum *ReleaseNode3(std.fbr *self)
	{
		int _Ans;
		_Ans = (int)*(int *)((nint)self + 4);
		*(int *)((nint)self + 4) = 0;
		return ((std.eum *)_Ans);
	}

	/// <summary>
	/// Starts an fbr holder with the allocator at offset 0 and an empty node slot.
	/// </summary>
	internal static unsafe std.fbr *ConstructNodeHolder3(std.fbr *self, std.evf *_Al_)
	{
		*(int *)self = (int)_Al_;
		*(int *)((nint)self + 4) = 0;
		return (self);
	}

	internal static unsafe void ConstructNodePointer4(std.eum **_Obj, std.eum **value)
	{
		*(int *)_Obj = *(int *)value;
	}

	/// <summary>
	/// Copy-constructs the element through bjux; the allocator is not read.
	/// </summary>
	internal static unsafe void ConstructElement1(std.evs *allocator, std.euc *_Ptr, std.euc *source)
	{
		bjux(_Ptr, source);
	}

	internal static unsafe std.eum *ExchangePointer8(std.eum **_Val, void **_New_val)
	{
		int _Ptr;
		_Ptr = *(int *)_Val;
		*(int *)_Val = *(int *)_New_val;
		return ((std.eum *)_Ptr);
	}

	internal static unsafe void *VoidifyIterator21(std.etp *_It)
	{
		return ((void *)_It);
	}

	internal static unsafe std.eum **Forward35(std.eum **_Arg)
	{
		return (_Arg);
	}

	/// <summary>
	/// Does nothing, because placement new allocates no memory that would need releasing.
	/// </summary>
	internal static unsafe void delete(void *memory, void *where, lf.__clr_placement_new_t tag)
	{
	}

	/// <summary>
	/// Returns _Where unchanged; size is not checked against the space available there.
	/// </summary>
	internal static unsafe void *@new(uint size, void *_Where, lf.__clr_placement_new_t tag)
	{
		return (_Where);
	}

	/// <summary>
	/// Checks run in this order. A zero _SourceSize returns 0 before either pointer is looked at,
	/// even if both are null. A null destination or source sets errno to 22 (EINVAL) and returns
	/// 22. A destination smaller than the source sets errno to 34 (ERANGE) and returns 34. For
	/// example, destination size 8 with source size 16 copies nothing and returns 34, while 16 with
	/// 8 copies 8 bytes and returns 0.
	/// </summary>
	internal static unsafe int MemmoveSafe(void *_Destination, uint _DestinationSize, void *_Source, uint _SourceSize)
	{
		if (0u == _SourceSize)
		{
			return (0);
		}
		else if (_Destination == null)
		{
			*(_errno()) = 22;
			_invalid_parameter_noinfo();
			return (22);
		}
		else if (_Source == null)
		{
			*(_errno()) = 22;
			_invalid_parameter_noinfo();
			return (22);
		}
		else if (_DestinationSize < _SourceSize)
		{
			*(_errno()) = 34;
			_invalid_parameter_noinfo();
			return (34);
		}
		else
		{
			// memmove rather than memcpy, so overlapping source and destination ranges are copied
			// correctly.
			memmove(_Destination, _Source, (uint)_SourceSize);
			return (0);
		}
	}

	/// <summary>
	/// Stores arcp's result in the static field xhj. The five helpers after it each fill one other
	/// field from their own call in the same way.
	/// </summary>
	internal static void InitializeGlobal1()
	{
		xhj = arcp();
	}

	internal static void InitializeGlobal2()
	{
		xhh = assu();
	}

	internal static void InitializeGlobal3()
	{
		xhf = assv();
	}

	internal static void InitializeGlobal4()
	{
		xhd = assw();
	}

	internal static void InitializeGlobal5()
	{
		xhb = axtd();
	}

	internal static void InitializeGlobal6()
	{
		xgx = bfdw();
	}

	/// <summary>
	/// The ladder storage is kept in the fco field at offset 8 of the adapter. bjyj reads it here,
	/// and bjyk writes it in the setter below.
	/// </summary>
	internal static unsafe LadderStorage StorageAdapterGetLadderStorage(Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project.StorageAdapter *self)
	{
		return (bjyj((fco *)((nint)self + 8)));
	}

	internal static unsafe void StorageAdapterSetLadderStorage(Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project.StorageAdapter *self, LadderStorage storage)
	{
		bjyk((fco *)((nint)self + 8), storage);
	}

	/// <summary>
	/// self here is 12 bytes past the address whose fco field is read, so it is moved back first.
	/// Close runs only when bjyj returns a non-null storage, so closing an adapter with no ladder
	/// storage does nothing.
	/// </summary>
	internal static unsafe void StorageAdapterClose(Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project.StorageAdapter *self)
	{
		Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project.StorageAdapter *adapter;
		adapter = (Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project.StorageAdapter *)((nint)self - 12);
		if (null != (object)bjyj((fco *)adapter))
		{
			var ladderStorage = bjyi((fco *)adapter);
			ladderStorage.Close();
		}
	}

	/// <summary>
	/// Uses the same 12-byte adjustment and null check as StorageAdapterClose. It returns true
	/// whether or not a ladder storage was set, so the result never signals failure.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool StorageAdapterBeginEventTransaction(Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project.StorageAdapter *self)
	{
		Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project.StorageAdapter *adapter;
		adapter = (Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project.StorageAdapter *)((nint)self - 12);
		if (null != (object)bjyj((fco *)adapter))
		{
			var ladderStorage = bjyi((fco *)adapter);
			ladderStorage.BeginEventTransaction();
		}
		return (true);
	}

	/// <summary>
	/// Mirrors StorageAdapterBeginEventTransaction: it ends the transaction only when a ladder
	/// storage is set and always returns true.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool StorageAdapterEndEventTransaction(Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project.StorageAdapter *self)
	{
		Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project.StorageAdapter *adapter;
		adapter = (Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project.StorageAdapter *)((nint)self - 12);
		if (null != (object)bjyj((fco *)adapter))
		{
			var ladderStorage = bjyi((fco *)adapter);
			ladderStorage.EndEventTransaction();
		}
		return (true);
	}

	/// <summary>
	/// The block storage is kept in the fcn field at offset 12. bjye reads it here, and bjyf writes
	/// it in the setter below.
	/// </summary>
	internal static unsafe DbBlockStorage StorageAdapterGetBlockStorage(Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project.StorageAdapter *self)
	{
		return (bjye((fcn *)((nint)self + 12)));
	}

	internal static unsafe void StorageAdapterSetBlockStorage(Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project.StorageAdapter *self, DbBlockStorage blockStorage)
	{
		bjyf((fcn *)((nint)self + 12), blockStorage);
	}

	/// <summary>
	/// Unlike Close and the transaction helpers, this reads the storage through bjyi at offset 8
	/// with no null check, so a ladder storage must already be set. The same precondition holds for
	/// StorageAdapterSetRenumberPos, StorageAdapterCommit and StorageAdapterCommitWithCheckConnect.
	/// </summary>
	internal static unsafe double StorageAdapterGetRenumberPos(Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project.StorageAdapter *self)
	{
		var ladderStorage = bjyi((fco *)((nint)self + 8));
		return (ladderStorage.GetRenumberPos());
	}

	/// <summary>
	/// Passes pos unchanged to SetNumberPos on the ladder storage found at offset 8.
	/// </summary>
	internal static unsafe void StorageAdapterSetRenumberPos(Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project.StorageAdapter *self, double pos)
	{
		var ladderStorage = bjyi((fco *)((nint)self + 8));
		ladderStorage.SetNumberPos(pos);
	}

	internal static unsafe void StorageAdapterCommit(Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project.StorageAdapter *self)
	{
		var ladderStorage = bjyi((fco *)((nint)self + 8));
		ladderStorage.Commit();
	}

	/// <summary>
	/// Calls CommitWithCheckConnect instead of Commit, reaching the storage through the same
	/// offset-8 field as StorageAdapterCommit.
	/// </summary>
	internal static unsafe void StorageAdapterCommitWithCheckConnect(Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project.StorageAdapter *self)
	{
		var ladderStorage = bjyi((fco *)((nint)self + 8));
		ladderStorage.CommitWithCheckConnect();
	}
}

/*
 * Reads and writes native records purely by byte offsets: device-number sets, device records,
 * 32-byte device ranges, a growable array of those ranges, a circular linked list of 132-byte
 * nodes holding DeviceMemoryItemData, and an int array. The range array keeps three 32-bit slots:
 * first element, end of used elements and end of storage. atfm appends in place through atfn while
 * room remains, and otherwise hands the full array to atga; atex allocates storage and atgg picks
 * a grown capacity. The list keeps a head sentinel pointer and a count, and athr creates a
 * self-linked sentinel whose memory comes from athu. Checked copy helpers wrap memmove with
 * errno-style results, and several parameterless methods fill static fields from other calls.
 */
using Mileria.GXW3.Entity.Native.Base.ProjectInfo;
using Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Packs a device number set as an int high value at byte 0, an int low value at byte 4 and the
	/// bit number at byte 8. ateh, atei and atej read back these same three offsets, so they must
	/// stay in step with this layout.
	/// </summary>
	internal static unsafe void ateg(Project._STDEVICENOSET* deviceNo, uint uiDevNoHigh, uint uiDevNoLow, byte ucBitNo)
	{
		*(int*)deviceNo = (int)uiDevNoHigh;
		*(int*)((nint)deviceNo + (nint)4) = (int)uiDevNoLow;
		*(byte*)((nint)deviceNo + (nint)8) = ucBitNo;
	}

	/// <summary>
	/// Reads the high value written at offset 0 by ateg, reinterpreting the stored int as a uint.
	/// </summary>
	internal static unsafe uint ateh(Project._STDEVICENOSET* deviceNo)
	{
		return (uint)(*(int*)deviceNo);
	}

	internal static unsafe uint atei(Project._STDEVICENOSET* deviceNo)
	{
		return (uint)(*(int*)((nint)deviceNo + (nint)4));
	}

	internal static unsafe byte atej(Project._STDEVICENOSET* deviceNo)
	{
		return *(byte*)((nint)deviceNo + (nint)8);
	}

	/// <summary>
	/// Resets a device record in place at packed offsets. The odd offsets 2 and 7 show there is no
	/// padding. The int at offset 16 is set to 16 rather than zero, and bytes 7, 11 and 15 follow
	/// the same int, int, byte pattern that ateg writes. Returns the same pointer so callers can
	/// chain it.
	/// </summary>
	internal static unsafe Project._STDEVICE* arje(Project._STDEVICE* device)
	{
		*(sbyte*)device = 0;
		*(sbyte*)((nint)device + (nint)1) = 0;
		*(int*)((nint)device + (nint)2) = 0;
		*(sbyte*)((nint)device + (nint)6) = 0;
		*(int*)((nint)device + (nint)7) = 0;
		*(int*)((nint)device + (nint)7 + (nint)4) = 0;
		*(sbyte*)((nint)device + (nint)7 + (nint)8) = 0;
		*(int*)((nint)device + (nint)16) = 16;
		return device;
	}

	/// <summary>
	/// Initializes a 32-byte device range: arje resets its leading part as a device record, then
	/// the long at 20 and the int at 28 are zeroed, covering the bytes up to 31.
	/// </summary>
	internal static unsafe Project._DeviceRange* atek(Project._DeviceRange* range)
	{
		Module1.arje((Project._STDEVICE*)range);
		*(long*)((nint)range + (nint)20) = 0L;
		*(int*)((nint)range + (nint)28) = 0;
		return range;
	}

	/// <summary>
	/// Assigns atez's result to the static ldp; each call overwrites the earlier value.
	/// </summary>
	internal static void atem()
	{
		Module1.ldp = Module1.atez();
	}

	/// <summary>
	/// Treats the setting as if a range vector began at its address and passes it to ates, so the
	/// setting's leading bytes must follow the range vector layout.
	/// </summary>
	internal static unsafe void aten(DeviceCommentSetting* setting)
	{
		Module1.ates((std.DeviceRangeVector*)setting);
	}

	internal static unsafe void ateo(std.DeviceRangeVector* self)
	{
		Module1.ates(self);
	}

	/// <summary>
	/// Zeroes the first, end and capacity-end slots, giving an empty vector with no storage; atfa
	/// and atfc do the same for a bfp.
	/// </summary>
	internal static unsafe std.DeviceRangeVector* atep(std.DeviceRangeVector* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + (nint)4) = 0;
		*(int*)((nint)self + (nint)8) = 0;
		return self;
	}

	/// <summary>
	/// Only a non-zero value in the first slot reaches ates, so a zeroed bfm is left alone.
	/// </summary>
	internal static unsafe void ateq(std.bfm* self)
	{
		uint num = (uint)(*(int*)self);
		if (num != 0u)
		{
			Module1.ates(num);
		}
	}

	/// <summary>
	/// Returns the vector's own address as its bfn; ateu, atev, chsj, chsk and atfo likewise return
	/// the address they are given.
	/// </summary>
	internal static unsafe std.bfn* ater(std.DeviceRangeVector* self)
	{
		return (std.bfn*)self;
	}

	/// <summary>
	/// Gets room for _Newcapacity ranges from atex, points first and end at the new block, and sets
	/// capacity-end 32 bytes per element past it. For example, capacity 4 at 0x2000 gives end
	/// 0x2000 and capacity-end 0x2080.
	/// </summary>
	internal static unsafe void atet(std.DeviceRangeVector* self, uint _Newcapacity)
	{
		Project._DeviceRange* ptr = Module1.atex((std.bfn*)self, _Newcapacity);
		*(int*)self = (int)ptr;
		*(int*)((nint)self + (nint)4) = (int)ptr;
		*(int*)((nint)self + (nint)8) = (int)((int)_Newcapacity * 32 + (nint)ptr);
	}

	internal static unsafe std.bfn* ateu(std.bfn* self, std.bfn* _Al)
	{
		return self;
	}

	internal static unsafe std.bfn* atev(std.bfp* self)
	{
		return (std.bfn*)self;
	}

	internal static unsafe std.bfn* chsj(std.DeviceRangeVector* self)
	{
		return (std.bfn*)self;
	}

	internal static unsafe void atew(std.DeviceRangeVector* self, Project._DeviceRange* _First, Project._DeviceRange* _Last)
	{
	}

	/// <summary>
	/// Counts above 134217727 go to aqyo before the multiply. That is the largest count whose size
	/// in 32-byte elements still fits a uint (134217727 × 32 = 4294967264).
	/// </summary>
	internal static unsafe Project._DeviceRange* atex(std.bfn* self, uint _Count)
	{
		if (_Count > 134217727u)
		{
			Module1.aqyo();
		}
		uint num = _Count * 32u;
		void* ptr;
		// Blocks of 4096 bytes or more come from arec and smaller non-zero blocks from new. A zero
		// count gives null, so an empty allocation leaves a null first pointer.
		if (num >= 4096u)
		{
			ptr = Module1.arec(num);
		}
		else if (num != 0u)
		{
			ptr = Module1.@new(num);
		}
		else
		{
			ptr = null;
		}
		return (Project._DeviceRange*)ptr;
	}

	internal static unsafe std.bfn* chsk(std.bfp* self)
	{
		return (std.bfn*)self;
	}

	internal static unsafe std.bfp* atfa(std.bfp* self, std._One_then_variadic_args_t tag, std.bfn* _Val1)
	{
		*(int*)self = 0;
		*(int*)((nint)self + (nint)4) = 0;
		*(int*)((nint)self + (nint)8) = 0;
		return self;
	}

	/// <summary>
	/// atfb, atgh and atgk all forward to atfu, passing the vector as the allocator; only atfb
	/// returns atfu's result.
	/// </summary>
	internal static unsafe Project._DeviceRange* atfb(std.DeviceRangeVector* self, Project._DeviceRange* _First, Project._DeviceRange* _Last, Project._DeviceRange* _Dest)
	{
		return Module1.atfu(_First, _Last, _Dest, (std.bfn*)self);
	}

	internal static unsafe std.bfp* atfc(std.bfp* self, std._Zero_then_variadic_args_t tag)
	{
		*(int*)self = 0;
		*(int*)((nint)self + (nint)4) = 0;
		*(int*)((nint)self + (nint)8) = 0;
		return self;
	}

	internal static unsafe void atfd(Project._DeviceRange* _First, Project._DeviceRange* _Last, std.bfn* _Al)
	{
	}

	/// <summary>
	/// Iterator inequality: true when the two stored element addresses differ. atfp is the matching
	/// equality test.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool atfe(std.bfq* self, std.bfq* _Right)
	{
		return (byte)(((byte)((*(int*)self == *(int*)_Right) ? 1 : 0) == 0) ? 1 : 0) != 0;
	}

	/// <summary>
	/// Advances the iterator by one element, which is 32 bytes.
	/// </summary>
	internal static unsafe std.bfq* atff(std.bfq* self)
	{
		*(int*)self = *(int*)self + 32;
		return self;
	}

	internal static unsafe Project._DeviceRange* atfg(std.bfq* self)
	{
		return (Project._DeviceRange*)(*(int*)self);
	}

	internal static unsafe std.bfr* atfh(std.bfr* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + (nint)4) = 0;
		*(int*)((nint)self + (nint)8) = 0;
		return self;
	}

	/// <summary>
	/// Builds an iterator from the end slot at offset 4. atfj builds one from offset 0, so stepping
	/// from atfj's result to atfi's visits each used element.
	/// </summary>
	internal static unsafe std.bfq* atfi(std.DeviceRangeVector* self, std.bfq* result)
	{
		*(int*)result = *(int*)((nint)self + (nint)4);
		return result;
	}

	internal static unsafe std.bfq* atfj(std.DeviceRangeVector* self, std.bfq* result)
	{
		*(int*)result = *(int*)self;
		return result;
	}

	/// <summary>
	/// Empties the vector by moving end back to first. Capacity-end and the storage are kept, and
	/// no per-element cleanup runs.
	/// </summary>
	internal static unsafe void atfk(std.DeviceRangeVector* self)
	{
		*(int*)((nint)self + (nint)4) = *(int*)self;
	}

	internal static unsafe void atfl(std.DeviceRangeVector* self, Project._DeviceRange* _Val)
	{
		Module1.atfm(self, _Val);
	}

	/// <summary>
	/// Appends a copy of value. When end differs from capacity-end there is room, and atfn copies
	/// the value in place. Otherwise the vector is full, and atga receives the current end address
	/// together with value.
	/// </summary>
	internal static unsafe Project._DeviceRange* atfm(std.DeviceRangeVector* self, Project._DeviceRange* value)
	{
		uint num = (uint)(*(int*)((nint)self + (nint)4));
		if ((int)num != *(int*)((nint)self + (nint)8))
		{
			return Module1.atfn(self, value);
		}
		int num2 = (int)num;
		return Module1.atga(self, num2, value);
	}

	internal static unsafe Project._DeviceRange* atfn(std.DeviceRangeVector* self, Project._DeviceRange* value)
	{
		// The new element goes at the current end. Bytes 20 through 31 are copied directly, while
		// the leading part is passed to arje's two-argument overload.
		Project._DeviceRange* ptr = (Project._DeviceRange*)(*(int*)((nint)self + (nint)4));
		Module1.arje((Project._STDEVICE*)ptr, (Project._STDEVICE*)value);
		*(long*)((nint)ptr + (nint)20) = *(long*)((nint)value + (nint)20);
		*(int*)((nint)ptr + (nint)28) = *(int*)((nint)value + (nint)28);
		// After end moves forward 32 bytes, the old end is returned because it now addresses the
		// inserted element. For example, end 0x2040 becomes 0x2060 and 0x2040 is returned.
		int num = *(int*)((nint)self + (nint)4);
		int result = num;
		*(int*)((nint)self + (nint)4) = num + 32;
		return (Project._DeviceRange*)result;
	}

	internal static unsafe std.bfn* atfo(std.bfn* self)
	{
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool atfp(std.bfq* self, std.bfq* _Right)
	{
		return (byte)((*(int*)self == *(int*)_Right) ? 1 : 0) != 0;
	}

	/// <summary>
	/// Points the iterator at _Parg; the container pointer is not stored.
	/// </summary>
	internal static unsafe std.bfq* atfq(std.bfq* self, Project._DeviceRange* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)self = (int)_Parg;
		return self;
	}

	internal static unsafe void atfr(std.DeviceRangeVector* self, Project._DeviceRange* first, Project._DeviceRange* last)
	{
	}

	internal static unsafe void atfs(std.bfq* self, std.bfq* _Right)
	{
	}

	internal static unsafe std.bfn* atft(std.bfn* _Arg)
	{
		return _Arg;
	}

	internal static unsafe Project._DeviceRange* atfv(Project._DeviceRange** _It)
	{
		return (Project._DeviceRange*)(*(int*)_It);
	}

	internal static unsafe std.bfr* atfw(std.bfr* _Val)
	{
		return _Val;
	}

	internal static unsafe Project._DeviceRange* atfx(Project._DeviceRange* _Arg)
	{
		return _Arg;
	}

	internal static unsafe Project._DeviceRange* atfy(Project._DeviceRange* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// atfz, atgr, atgv and the two-argument atek and chsl each copy one 32-byte range the same way
	/// atfn does, without touching any vector.
	/// </summary>
	internal static unsafe void atfz(std.bfn* allocator, Project._DeviceRange* _Ptr, Project._DeviceRange* value)
	{
		Module1.arje((Project._STDEVICE*)_Ptr, (Project._STDEVICE*)value);
		*(long*)((nint)_Ptr + (nint)20) = *(long*)((nint)value + (nint)20);
		*(int*)((nint)_Ptr + (nint)28) = *(int*)((nint)value + (nint)28);
	}

	[SpecialName]
	internal static unsafe Project._DeviceRange* atek(Project._DeviceRange* range, Project._DeviceRange* other)
	{
		Module1.arje((Project._STDEVICE*)range, (Project._STDEVICE*)other);
		*(long*)((nint)range + (nint)20) = *(long*)((nint)other + (nint)20);
		*(int*)((nint)range + (nint)28) = *(int*)((nint)other + (nint)28);
		return range;
	}

	/// <summary>
	/// bfs holds a start position at 0, a current position at 4 and an allocator at 8. This copies
	/// current into start and returns it, leaving the span between them empty.
	/// </summary>
	internal static unsafe Project._DeviceRange* atgb(std.bfs* self)
	{
		int num = *(int*)((nint)self + (nint)4);
		*(int*)self = num;
		return (Project._DeviceRange*)num;
	}

	internal static unsafe void atgc(std.bfs* self)
	{
	}

	/// <summary>
	/// Starts both positions at _Dest, so no elements are yet counted as built.
	/// </summary>
	internal static unsafe std.bfs* atgd(std.bfs* self, Project._DeviceRange* _Dest, std.bfn* _Al_)
	{
		*(int*)self = (int)_Dest;
		*(int*)((nint)self + (nint)4) = (int)_Dest;
		*(int*)((nint)self + (nint)8) = (int)_Al_;
		return self;
	}

	/// <summary>
	/// Computes a grown capacity: current capacity plus half of it, capped at 134217727 when adding
	/// the half would pass that limit, and never below _Newsize. For example, capacity 10 gives 15,
	/// so a request for 12 yields 15 and a request for 20 yields 20.
	/// </summary>
	internal static unsafe uint atgg(std.DeviceRangeVector* self, uint _Newsize)
	{
		// Capacity is measured from first to capacity-end, not by the used count; shifting right
		// by 5 divides the byte span by 32.
		uint num = (uint)(*(int*)((nint)self + (nint)8) - *(int*)self >> 5);
		uint num3;
		uint num2 = num >> 1;
		// The cap is tested before the addition, so num2 + num cannot wrap.
		if (num > 134217727u - num2)
		{
			return 134217727u;
		}
		num3 = num2 + num;
		uint result;
		if (num3 >= _Newsize)
		{
			result = num3;
		}
		else
		{
			result = _Newsize;
		}
		return result;
	}

	internal static unsafe void atgh(std.DeviceRangeVector* self, Project._DeviceRange* _First, Project._DeviceRange* _Last, Project._DeviceRange* _Dest)
	{
		Module1.atfu(_First, _Last, _Dest, (std.bfn*)self);
	}

	internal static unsafe Project._DeviceRange* atgi(std.DeviceRangeVector* self, Project._DeviceRange* _First, Project._DeviceRange* _Last, Project._DeviceRange* _Dest)
	{
		return Module1.atgp(_First, _Last, _Dest, (std.bfn*)self);
	}

	/// <summary>
	/// atgj and atgm report the same element limit that atex enforces.
	/// </summary>
	internal static unsafe uint atgj(std.DeviceRangeVector* self)
	{
		return 134217727u;
	}

	internal static unsafe void atgk(std.DeviceRangeVector* self, Project._DeviceRange* _First, Project._DeviceRange* _Last, Project._DeviceRange* _Dest, std.td tag)
	{
		Module1.atfu(_First, _Last, _Dest, (std.bfn*)self);
	}

	/// <summary>
	/// Returns capacity in elements, computed as (capacity-end − first) / 32.
	/// </summary>
	internal static unsafe uint atgl(std.DeviceRangeVector* self)
	{
		return (uint)(*(int*)((nint)self + (nint)8) - *(int*)self >> 5);
	}

	internal static unsafe uint atgm(std.bfn* allocator)
	{
		return 134217727u;
	}

	/// <summary>
	/// Copies value into the slot at the current position and advances that position by 32 bytes,
	/// so successive calls fill consecutive elements; atgt does the same.
	/// </summary>
	internal static unsafe void atgn(std.bfs* self, Project._DeviceRange* value)
	{
		Project._DeviceRange* ptr = (Project._DeviceRange*)(*(int*)((nint)self + (nint)4));
		Module1.arje((Project._STDEVICE*)ptr, (Project._STDEVICE*)value);
		*(long*)((nint)ptr + (nint)20) = *(long*)((nint)value + (nint)20);
		*(int*)((nint)ptr + (nint)28) = *(int*)((nint)value + (nint)28);
		*(int*)((nint)self + (nint)4) = *(int*)((nint)self + (nint)4) + 32;
	}

	internal static unsafe void* atgo(Project._DeviceRange* _It)
	{
		return _It;
	}

	internal static unsafe Project._DeviceRange* atgq(Project._DeviceRange* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void atgr(std.bfn* allocator, Project._DeviceRange* _Ptr, Project._DeviceRange* value)
	{
		Module1.arje((Project._STDEVICE*)_Ptr, (Project._STDEVICE*)value);
		*(long*)((nint)_Ptr + (nint)20) = *(long*)((nint)value + (nint)20);
		*(int*)((nint)_Ptr + (nint)28) = *(int*)((nint)value + (nint)28);
	}

	internal static unsafe Project._DeviceRange* atgs(Project._DeviceRange* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void atgt(std.bfs* self, Project._DeviceRange* value)
	{
		Project._DeviceRange* ptr = (Project._DeviceRange*)(*(int*)((nint)self + (nint)4));
		Module1.arje((Project._STDEVICE*)ptr, (Project._STDEVICE*)value);
		*(long*)((nint)ptr + (nint)20) = *(long*)((nint)value + (nint)20);
		*(int*)((nint)ptr + (nint)28) = *(int*)((nint)value + (nint)28);
		*(int*)((nint)self + (nint)4) = *(int*)((nint)self + (nint)4) + 32;
	}

	internal static unsafe Project._DeviceRange* atgu(Project._DeviceRange* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void atgv(std.bfn* allocator, Project._DeviceRange* _Ptr, Project._DeviceRange* value)
	{
		Module1.arje((Project._STDEVICE*)_Ptr, (Project._STDEVICE*)value);
		*(long*)((nint)_Ptr + (nint)20) = *(long*)((nint)value + (nint)20);
		*(int*)((nint)_Ptr + (nint)28) = *(int*)((nint)value + (nint)28);
	}

	internal static unsafe Project._DeviceRange* chsl(Project._DeviceRange* range, Project._DeviceRange* other)
	{
		Module1.arje((Project._STDEVICE*)range, (Project._STDEVICE*)other);
		*(long*)((nint)range + (nint)20) = *(long*)((nint)other + (nint)20);
		*(int*)((nint)range + (nint)28) = *(int*)((nint)other + (nint)28);
		return range;
	}

	internal static unsafe void* @new(uint size, void* _Where, hx.__clr_placement_new_t placement)
	{
		return _Where;
	}

	/// <summary>
	/// Bounded copy. A zero _SourceSize returns 0 before any pointer check, so null pointers with
	/// nothing to copy succeed. Otherwise a null pointer gives 22 and a destination smaller than
	/// the source gives 34. Both set errno, call _invalid_parameter_noinfo and return the code
	/// without copying. atje and atjj behave the same.
	/// </summary>
	internal static unsafe int atgw(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		const int InvalidArgument = 22;
		const int OutOfRange = 34;
		if (_SourceSize == 0u)
		{
			return 0;
		}
		int error = 0;
		if (_Destination == null || _Source == null)
		{
			error = InvalidArgument;
		}
		else if (_DestinationSize < _SourceSize)
		{
			// Example: an 8-byte destination with a 16-byte source lands here, and nothing is
			// moved.
			error = OutOfRange;
		}
		if (error != 0)
		{
			*Module1._errno() = error;
			Module1._invalid_parameter_noinfo();
			return error;
		}
		// memmove allows the source and destination to overlap.
		Module1.memmove(_Destination, _Source, _SourceSize);
		return 0;
	}

	/// <summary>
	/// Stores arcp's result in ldz; atjf and atjk assign arcp's result to leg and leq in the same
	/// way.
	/// </summary>
	internal static void atgx()
	{
		Module1.ldz = Module1.arcp();
	}

	/// <summary>
	/// Assigns athw's result to the static ldx, replacing any earlier value.
	/// </summary>
	internal static void atha()
	{
		Module1.ldx = Module1.athw();
	}

	/// <summary>
	/// Creates a list iterator that holds no node.
	/// </summary>
	internal static unsafe std.bgb* athc(std.bgb* self)
	{
		*(int*)self = 0;
		return self;
	}

	/// <summary>
	/// List iterator inequality by node address; athp is the matching equality test.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool athe(std.bgb* self, std.bgb* _Right)
	{
		return (byte)((((*(int*)self == *(int*)_Right) ? 1 : 0) == 0) ? 1 : 0) != 0;
	}

	/// <summary>
	/// The item stored in a list node starts 8 bytes into the node, after the two link slots at 0
	/// and 4 that athr fills; athq computes the same address.
	/// </summary>
	internal static unsafe DeviceMemoryItemData* athg(std.bgb* self)
	{
		return (DeviceMemoryItemData*)(*(int*)self + 8);
	}

	internal static unsafe std.bgc* athh(std.bgc* self)
	{
		*(int*)self = 0;
		return self;
	}

	/// <summary>
	/// Inserts _Val through athx, using the head sentinel pointer stored at offset 0 as the
	/// position.
	/// </summary>
	internal static unsafe void athi(std.bgd* self, DeviceMemoryItemData* _Val)
	{
		Module1.athx(self, *(int*)self, _Val);
	}

	/// <summary>
	/// Makes an iterator from the head pointer stored at offset 0.
	/// </summary>
	internal static unsafe std.bge* athj(std.bgd* self, std.bge* result)
	{
		*(int*)result = *(int*)self;
		return result;
	}

	internal static unsafe void athl(std.bgd* self)
	{
		Module1.aths(self);
	}

	/// <summary>
	/// Zeroes the head pointer and the count, then lets athr allocate the sentinel, so a list built
	/// here owns one node even when it is empty.
	/// </summary>
	internal static unsafe std.bgd* athm(std.bgd* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + (nint)4) = 0;
		Module1.athr(self);
		return self;
	}

	internal static unsafe std.bge* athn(std.bge* self, std.bgf* node, std.bgg* list)
	{
		*(int*)self = (int)node;
		return self;
	}

	internal static unsafe std.bgb* athc(std.bgb* self, std.bgf* node, std.bgg* list)
	{
		*(int*)self = (int)node;
		return self;
	}

	internal static unsafe DeviceMemoryItemData* atho(DeviceMemoryItemData* _Val)
	{
		return _Val;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool athp(std.bgb* self, std.bgb* _Right)
	{
		return (byte)((*(int*)self == *(int*)_Right) ? 1 : 0) != 0;
	}

	internal static unsafe DeviceMemoryItemData* athq(std.bgb* self)
	{
		return (DeviceMemoryItemData*)(*(int*)self + 8);
	}

	internal static unsafe std.bgc* athh(std.bgc* self, std.bgf* _Pnode, std.bgg* _Plist)
	{
		*(int*)self = (int)_Pnode;
		return self;
	}

	internal static unsafe void athr(std.bgd* self)
	{
		// Allocates one 132-byte node, points both of its links at itself (the empty circular
		// form) and makes it the head.
		std.bgf* ptr = Module1.athu((std.bgi*)self, 1u);
		*(int*)ptr = (int)ptr;
		*(int*)((nint)ptr + (nint)4) = (int)ptr;
		*(int*)self = (int)ptr;
	}

	internal static unsafe std.bgi* atht(std.bgd* self)
	{
		return (std.bgi*)self;
	}

	/// <summary>
	/// Node allocation mirrors atex with 132-byte nodes. 32537631 is the largest count whose byte
	/// size fits a uint (32537631 × 132 = 4294967292), and the same 4096-byte split between arec
	/// and new applies.
	/// </summary>
	internal static unsafe std.bgf* athu(std.bgi* self, uint _Count)
	{
		if (_Count > 32537631u)
		{
			Module1.aqyo();
		}
		uint num = _Count * 132u;
		void* ptr;
		if (num >= 4096u)
		{
			ptr = Module1.arec(num);
		}
		else if (num != 0u)
		{
			ptr = Module1.@new(num);
		}
		else
		{
			ptr = null;
		}
		return (std.bgf*)ptr;
	}

	internal static unsafe std.bgi* athv(std.bgj* self)
	{
		return (std.bgi*)self;
	}

	internal static unsafe std.bgg* athy(std.bgg* _Val)
	{
		return _Val;
	}

	internal static unsafe std.bgj* athz(std.bgj* self, std._Zero_then_variadic_args_t tag)
	{
		*(int*)self = 0;
		*(int*)((nint)self + (nint)4) = 0;
		return self;
	}

	internal static unsafe DeviceMemoryItemData* atia(DeviceMemoryItemData* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Copies one node pointer from source into _Obj; ativ does the same.
	/// </summary>
	internal static unsafe void atib(std.bgf** _Obj, std.bgf** source)
	{
		*(int*)_Obj = *(int*)source;
	}

	/// <summary>
	/// Frees a node's 132 bytes without cleaning up the item at offset 8; atit runs athd on that
	/// item first.
	/// </summary>
	internal static unsafe void atid(std.bgi* _Al, std.bgf* _Ptr)
	{
		Module1.delete((void*)_Ptr, 132u);
	}

	/// <summary>
	/// Returns the byte size for _Count nodes under the same limit as athu; for example, 2 nodes
	/// give 264.
	/// </summary>
	internal static uint atie(uint _Count)
	{
		if (_Count > 32537631u)
		{
			Module1.aqyo();
		}
		return _Count * 132u;
	}

	internal static unsafe std.bgg* atih(std.bgg* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + (nint)4) = 0;
		return self;
	}

	/// <summary>
	/// atii and atim report the node limit that athu enforces.
	/// </summary>
	internal static unsafe uint atii(std.bgd* self)
	{
		return 32537631u;
	}

	internal static unsafe std.bgi* atik(std.bgi* self)
	{
		return self;
	}

	/// <summary>
	/// bgm keeps an allocator at 0 and a node at 4; only a non-null node is freed, as 132 raw
	/// bytes.
	/// </summary>
	internal static unsafe void atil(std.bgm* self)
	{
		uint num = (uint)(*(int*)((nint)self + (nint)4));
		if (num != 0u)
		{
			Module1.delete((void*)num, 132u);
		}
	}

	internal static unsafe std.bgi* chsm(std.bgd* self)
	{
		return (std.bgi*)self;
	}

	internal static unsafe uint atim(std.bgi* allocator)
	{
		return 32537631u;
	}

	internal static unsafe std.bgi* chsn(std.bgj* self)
	{
		return (std.bgi*)self;
	}

	internal static unsafe DeviceMemoryItemData* atio(DeviceMemoryItemData* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.bgf** atiq(std.bgf** _Val)
	{
		return _Val;
	}

	internal static unsafe void* atir(std.bgf** _It)
	{
		return (void*)_It;
	}

	internal static unsafe std.bgf** atis(std.bgf** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void atit(std.bgi* _Al, std.bgf* _Ptr)
	{
		Module1.athd((DeviceMemoryItemData*)((nint)_Ptr + (nint)8));
		Module1.delete((void*)_Ptr, 132u);
	}

	internal static unsafe void atiu(std.bgf** _Obj)
	{
	}

	internal static unsafe void ativ(std.bgf** _Obj, std.bgf** source)
	{
		*(int*)_Obj = *(int*)source;
	}

	internal static unsafe DeviceMemoryItemData* atiw(DeviceMemoryItemData* _Val)
	{
		return _Val;
	}

	internal static unsafe void atix(std.bgi* allocator, DeviceMemoryItemData* _Ptr)
	{
		Module1.athd(_Ptr);
	}

	/// <summary>
	/// athd always runs on the item. The low bit of flags decides whether its storage is also
	/// freed, and the pointer is returned either way.
	/// </summary>
	internal static unsafe void* atiy(DeviceMemoryItemData* item, uint flags)
	{
		Module1.athd(item);
		if ((flags & 1) != 0)
		{
			Module1.delete(item, 123u);
		}
		return item;
	}

	/// <summary>
	/// Puts a freshly allocated node in the slot at offset 4, allocating through the allocator
	/// stored at offset 0 as set by atja.
	/// </summary>
	internal static unsafe void atiz(std.bgm* self)
	{
		*(int*)((nint)self + (nint)4) = 0;
		int allocator = *(int*)self;
		*(int*)((nint)self + (nint)4) = (int)Module1.athu((std.bgi*)allocator, 1u);
	}

	internal static unsafe std.bgm* atja(std.bgm* self, std.bgi* _Al_)
	{
		*(int*)self = (int)_Al_;
		*(int*)((nint)self + (nint)4) = 0;
		return self;
	}

	/// <summary>
	/// Fills _Ptr from value through atgy; the allocator argument is not used.
	/// </summary>
	internal static unsafe void atjb(std.bgi* allocator, DeviceMemoryItemData* _Ptr, DeviceMemoryItemData* value)
	{
		Module1.atgy(_Ptr, value);
	}

	internal static unsafe std.bgf** atjc(std.bgf** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void* atjd(DeviceMemoryItemData* _It)
	{
		return _It;
	}

	internal static unsafe void* @new(uint size, void* _Where, kr.__clr_placement_new_t placement)
	{
		return _Where;
	}

	internal static unsafe int atje(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		const int InvalidArgument = 22;
		const int OutOfRange = 34;
		if (_SourceSize == 0u)
		{
			return 0;
		}
		int error = 0;
		if (_Destination == null || _Source == null)
		{
			error = InvalidArgument;
		}
		else if (_DestinationSize < _SourceSize)
		{
			error = OutOfRange;
		}
		if (error != 0)
		{
			*Module1._errno() = error;
			Module1._invalid_parameter_noinfo();
			return error;
		}
		Module1.memmove(_Destination, _Source, _SourceSize);
		return 0;
	}

	internal static void atjf()
	{
		Module1.leg = Module1.arcp();
	}

	/// <summary>
	/// Sets a FileRegistorItemData to its starting values at packed offsets: byte 1 at 0, int 1 at
	/// 1, long 0 at 5 and long 32767 at 13. The record therefore spans at least 21 bytes.
	/// </summary>
	internal static unsafe FileRegistorItemData* atjg(FileRegistorItemData* item)
	{
		*(sbyte*)item = 1;
		*(int*)((nint)item + (nint)1) = 1;
		*(long*)((nint)item + (nint)5) = 0L;
		*(long*)((nint)item + (nint)13) = 32767L;
		return item;
	}

	/// <summary>
	/// Assigns atji's result to the static lee.
	/// </summary>
	internal static void atjh()
	{
		Module1.lee = Module1.atji();
	}

	internal static unsafe void* @new(uint size, void* _Where, dj.__clr_placement_new_t placement)
	{
		return _Where;
	}

	internal static unsafe int atjj(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		const int InvalidArgument = 22;
		const int OutOfRange = 34;
		if (_SourceSize == 0u)
		{
			return 0;
		}
		int error = 0;
		if (_Destination == null || _Source == null)
		{
			error = InvalidArgument;
		}
		else if (_DestinationSize < _SourceSize)
		{
			error = OutOfRange;
		}
		if (error != 0)
		{
			*Module1._errno() = error;
			Module1._invalid_parameter_noinfo();
			return error;
		}
		Module1.memmove(_Destination, _Source, _SourceSize);
		return 0;
	}

	internal static void atjk()
	{
		Module1.leq = Module1.arcp();
	}

	/// <summary>
	/// Assigns atjv's result to the static leo.
	/// </summary>
	internal static void atjl()
	{
		Module1.leo = Module1.atjv();
	}

	/// <summary>
	/// Returns the address of one element in an int array whose first and end pointers sit at
	/// offsets 0 and 4; the count is the byte span divided by 4. For example, a 12-byte span holds
	/// 3 ints, so _Pos 2 yields first + 8 and _Pos 3 reaches atjt.
	/// </summary>
	internal static unsafe int* atjm(std.aky* self, uint _Pos)
	{
		int num = *(int*)self;
		if ((uint)(*(int*)((nint)self + (nint)4) - num >> 2) <= _Pos)
		{
			Module1.atjt();
		}
		return (int*)((int)(_Pos * 4u) + num);
	}

	/// <summary>
	/// Returns the element count, computed as (end − first) / 4.
	/// </summary>
	internal static unsafe uint atjn(std.aky* self)
	{
		return (uint)(*(int*)((nint)self + (nint)4) - *(int*)self >> 2);
	}

	/// <summary>
	/// Appends _Val by forwarding to atjp.
	/// </summary>
	internal static unsafe void atjo(std.aky* self, int* _Val)
	{
		Module1.atjp(self, _Val);
	}
}

/*
 * Static interop helpers for native project and symbol structures. Placement-new overloads return
 * the address they are given, and bounds-checked memmove wrappers report failures through both
 * errno and their return value. Copy routines move packed structures field by field at fixed byte
 * offsets, a scope-guard assignment hands the guard's flag to its target, and buffer helpers store
 * or hand back a single pointer slot. Factory methods check their arguments, allocate a fixed-size
 * block and construct a symbol in it, releasing the block if construction throws. The static
 * fields are filled by InitializeStatic methods, each storing the result of one call, and nothing
 * in the class enforces an order among them.
 */
using System.Runtime.CompilerServices;
using boost.multi_index.detail;
using boost.serialization;
using Mileria.GXW3.Entity.Native.Base.ProjectInfo;
using Mileria.GXW3.Entity.Native.Base.ProjectInfo.Symbols;
using Mileria.GXW3.Entity.Native.Base.ProjectInfo.Symbols.Body;
using msclr.interop.details;
using System;
using std;

internal partial class Module1
{
	/// <summary>
	/// Returns _Where unchanged so a constructor can run in storage the caller already holds. The
	/// size and tag arguments only pick this overload among the others keyed by a different
	/// __clr_placement_new_t type. Nothing is allocated or checked, so a null _Where comes back as
	/// null.
	/// </summary>
	internal static unsafe void* @new(uint __unnamed000, void* _Where, ep.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Copies _SourceSize bytes from _Source into _Destination with memmove, so overlapping ranges
	/// are allowed. _DestinationSize is used only for the bounds check and never as a copy length.
	/// On each failure it calls _invalid_parameter_noinfo, writes the code to errno and returns the
	/// same code, so callers may test either one. A return of 0 means success.
	/// </summary>
	internal static unsafe int SafeMemmove1(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		// The zero-size test comes first, so a zero-length copy succeeds even when either pointer
		// is null. Moving it below the null checks would turn those calls into errors.
		if (_SourceSize == 0)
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
		// Example: with _DestinationSize 8 and _SourceSize 12, the call fails here and nothing is
		// written. With 12 and 8 it copies 8 bytes and leaves the last 4 destination bytes
		// untouched.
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
	/// Each InitializeStatic method fills exactly one static field from one call. A tvy/uaq pair
	/// like this one follows most of the placement overloads below.
	/// </summary>
	internal static void InitializeStatic1()
	{
		hoy = tvy();
	}

	internal static void InitializeStatic2()
	{
		how = uaq();
	}

	/// <summary>
	/// Same behaviour as the first overload, chosen by a different tag type.
	/// </summary>
	internal static unsafe void* @new(uint __unnamed000, void* _Where, fm.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Same check order and return codes as SafeMemmove1: the zero size test first, then the
	/// destination null check, the source null check and the size comparison.
	/// </summary>
	internal static unsafe int SafeMemmove2(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		if (_SourceSize == 0)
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

	internal static void InitializeStatic3()
	{
		hpc = tvy();
	}

	internal static void InitializeStatic4()
	{
		hpa = uaq();
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, bp.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Identical to SafeMemmove1, including the early success on a zero size regardless of the
	/// pointers.
	/// </summary>
	internal static unsafe int SafeMemmove3(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		if (_SourceSize == 0)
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

	internal static void InitializeStatic5()
	{
		hpl = tvy();
	}

	internal static void InitializeStatic6()
	{
		hpj = uaq();
	}

	/// <summary>
	/// Copies a device code set field by field: a byte at 0, a byte at 1, a 4-byte int at 2 and a
	/// byte at 6, seven bytes in all. The int at offset 2 means the layout has no alignment gap, so
	/// the offsets must match the packed layout exactly. It returns a so the assignments can be
	/// chained.
	/// </summary>
	[SpecialName]
	internal static unsafe Project._STDEVICECODESET* AssignDeviceCodeSet(Project._STDEVICECODESET* a, Project._STDEVICECODESET* stSrc)
	{
		*(byte*)a = *(byte*)stSrc;
		*(byte*)((nint)a + 1) = *(byte*)((nint)stSrc + 1);
		*(int*)((nint)a + 2) = *(int*)((nint)stSrc + 2);
		*(byte*)((nint)a + 6) = *(byte*)((nint)stSrc + 6);
		return a;
	}

	/// <summary>
	/// Copies ints at offsets 0 and 4 and a byte at offset 8, nine bytes in all, then returns the
	/// destination.
	/// </summary>
	[SpecialName]
	internal static unsafe Project._STDEVICENOSET* AssignDeviceNoSet(Project._STDEVICENOSET* a, Project._STDEVICENOSET* stSrc)
	{
		*(int*)a = *(int*)stSrc;
		*(int*)((nint)a + 4) = *(int*)((nint)stSrc + 4);
		*(byte*)((nint)a + 8) = *(byte*)((nint)stSrc + 8);
		return a;
	}

	/// <summary>
	/// Copies 20 bytes. Offsets 0 to 6 use the same byte, byte, int, byte pattern as
	/// AssignDeviceCodeSet. Offsets 7 to 15 repeat the int, int, byte pattern of AssignDeviceNoSet
	/// shifted by 7, giving 7, 11 and 15. A final int at 16 ends at byte 19.
	/// </summary>
	[SpecialName]
	internal static unsafe Project._STDEVICE* AssignDevice(Project._STDEVICE* a, Project._STDEVICE* A_0)
	{
		*(byte*)a = *(byte*)A_0;
		*(byte*)((nint)a + 1) = *(byte*)((nint)A_0 + 1);
		*(int*)((nint)a + 2) = *(int*)((nint)A_0 + 2);
		*(byte*)((nint)a + 6) = *(byte*)((nint)A_0 + 6);
		*(int*)((nint)a + 7) = *(int*)((nint)A_0 + 7);
		*(int*)((nint)a + 7 + 4) = *(int*)((nint)A_0 + 7 + 4);
		*(byte*)((nint)a + 7 + 8) = *(byte*)((nint)A_0 + 7 + 8);
		*(int*)((nint)a + 16) = *(int*)((nint)A_0 + 16);
		return a;
	}

	/// <summary>
	/// Unlike the neighbouring tvy/uaq pairs, this field is filled from wmm.
	/// </summary>
	internal static void InitializeStatic7()
	{
		hph = wmm();
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, hm.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Same checks as SafeMemmove1; a destination smaller than the source fails with nothing
	/// copied.
	/// </summary>
	internal static unsafe int SafeMemmove4(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		if (_SourceSize == 0)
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

	internal static void InitializeStatic8()
	{
		hpp = tvy();
	}

	internal static void InitializeStatic9()
	{
		hpn = uaq();
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, kt.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Same checks as SafeMemmove1; the source pointer is checked only after the destination
	/// pointer.
	/// </summary>
	internal static unsafe int SafeMemmove5(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		if (_SourceSize == 0)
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

	internal static void InitializeStatic10()
	{
		hpt = tvy();
	}

	internal static void InitializeStatic11()
	{
		hpr = uaq();
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, he.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Same checks as SafeMemmove1, in the same order.
	/// </summary>
	internal static unsafe int SafeMemmove6(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		if (_SourceSize == 0)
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

	internal static void InitializeStatic12()
	{
		hpx = tvy();
	}

	internal static void InitializeStatic13()
	{
		hpv = uaq();
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, fg.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe int SafeMemmove7(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		if (_SourceSize == 0)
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

	internal static void InitializeStatic14()
	{
		hqb = tvy();
	}

	internal static void InitializeStatic15()
	{
		hpz = uaq();
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, bj.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe int SafeMemmove8(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		if (_SourceSize == 0)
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

	internal static void InitializeStatic16()
	{
		hqf = tvy();
	}

	internal static void InitializeStatic17()
	{
		hqd = uaq();
	}

	/// <summary>
	/// Returns the stored pointer and clears the slot, so the caller takes over the buffer and a
	/// later GetBuffer on this holder returns null.
	/// </summary>
	internal static unsafe sbyte* ReleaseBuffer(bmc* a)
	{
		sbyte* result = *(sbyte**)a;
		*(sbyte**)a = null;
		return result;
	}

	/// <summary>
	/// Reads the stored pointer without changing it; the holder still keeps the pointer.
	/// </summary>
	internal static unsafe sbyte* GetBuffer(bmc* a)
	{
		return *(sbyte**)a;
	}

	/// <summary>
	/// Passes the stored pointer to aijh and leaves the slot holding the same value.
	/// </summary>
	internal static unsafe void FreeBuffer(bmc* a)
	{
		aijh(*(void**)a);
	}

	/// <summary>
	/// Stores aijo(_size) in the pointer slot that GetBuffer, ReleaseBuffer and FreeBuffer read,
	/// then returns a.
	/// </summary>
	internal static unsafe bmc* AllocateBuffer(bmc* a, uint _size)
	{
		*(void**)a = aijo(_size);
		return a;
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, ee.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Same checks as SafeMemmove1.
	/// </summary>
	internal static unsafe int SafeMemmove9(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		if (_SourceSize == 0)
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

	internal static void InitializeStatic18()
	{
		hqj = tvy();
	}

	internal static void InitializeStatic19()
	{
		hqh = uaq();
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, ce.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe int SafeMemmove10(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		if (_SourceSize == 0)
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

	internal static void InitializeStatic20()
	{
		hqn = tvy();
	}

	internal static void InitializeStatic21()
	{
		hql = uaq();
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, ff.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe int SafeMemmove11(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		if (_SourceSize == 0)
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

	internal static void InitializeStatic22()
	{
		hqr = tvy();
	}

	internal static void InitializeStatic23()
	{
		hqp = uaq();
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, kx.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Same checks as SafeMemmove1.
	/// </summary>
	internal static unsafe int SafeMemmove12(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		if (_SourceSize == 0)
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

	internal static void InitializeStatic24()
	{
		hqv = tvy();
	}

	internal static void InitializeStatic25()
	{
		hqt = uaq();
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, gy.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe int SafeMemmove13(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		if (_SourceSize == 0)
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

	internal static void InitializeStatic26()
	{
		hqz = tvy();
	}

	internal static void InitializeStatic27()
	{
		hqx = uaq();
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, ip.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe int SafeMemmove14(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		if (_SourceSize == 0)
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

	internal static void InitializeStatic28()
	{
		hrd = tvy();
	}

	internal static void InitializeStatic29()
	{
		hrb = uaq();
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, ib.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe int SafeMemmove15(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		if (_SourceSize == 0)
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

	internal static void InitializeStatic30()
	{
		hrh = tvy();
	}

	internal static void InitializeStatic31()
	{
		hrf = uaq();
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, hs.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Same checks as SafeMemmove1.
	/// </summary>
	internal static unsafe int SafeMemmove16(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		if (_SourceSize == 0)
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

	internal static void InitializeStatic32()
	{
		hrl = tvy();
	}

	internal static void InitializeStatic33()
	{
		hrj = uaq();
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, bw.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe int SafeMemmove17(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		if (_SourceSize == 0)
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

	internal static void InitializeStatic34()
	{
		hrp = tvy();
	}

	internal static void InitializeStatic35()
	{
		hrn = uaq();
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, gh.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe int SafeMemmove18(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		if (_SourceSize == 0)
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

	internal static void InitializeStatic36()
	{
		hrt = tvy();
	}

	internal static void InitializeStatic37()
	{
		hrr = uaq();
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, dl.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe int SafeMemmove19(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		if (_SourceSize == 0)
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

	internal static void InitializeStatic38()
	{
		hrx = tvy();
	}

	internal static void InitializeStatic39()
	{
		hrv = uaq();
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, dm.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Same checks as SafeMemmove1.
	/// </summary>
	internal static unsafe int SafeMemmove20(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		if (_SourceSize == 0)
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

	internal static void InitializeStatic40()
	{
		hsb = tvy();
	}

	internal static void InitializeStatic41()
	{
		hrz = uaq();
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, lu.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe int SafeMemmove21(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		if (_SourceSize == 0)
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

	internal static void InitializeStatic42()
	{
		hti = tvy();
	}

	internal static void InitializeStatic43()
	{
		htg = uaq();
	}

	/// <summary>
	/// Registers wqg through _atexit_m as a function pointer so it runs at exit. The registration
	/// happens only if this method is called.
	/// </summary>
	internal unsafe static void RegisterAtExit1()
	{
		_atexit_m((delegate*<void>)(&wqg));
	}

	/// <summary>
	/// This pair, like the later groups, uses wjd and a second call in place of the tvy/uaq pair.
	/// </summary>
	internal static void InitializeStatic44()
	{
		hsi = wjd();
	}

	internal static void InitializeStatic45()
	{
		hsg = wrf();
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, aa.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe int SafeMemmove22(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		if (_SourceSize == 0)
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

	internal static void InitializeStatic46()
	{
		hum = tvy();
	}

	internal static void InitializeStatic47()
	{
		huk = uaq();
	}

	/// <summary>
	/// Registers wsu through _atexit_m in the same way as RegisterAtExit1.
	/// </summary>
	internal unsafe static void RegisterAtExit2()
	{
		_atexit_m((delegate*<void>)(&wsu));
	}

	internal static void InitializeStatic48()
	{
		htm = wjd();
	}

	internal static void InitializeStatic49()
	{
		htk = wje();
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, jb.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe int SafeMemmove23(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		if (_SourceSize == 0)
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

	internal static void InitializeStatic50()
	{
		hvv = tvy();
	}

	internal static void InitializeStatic51()
	{
		hvt = uaq();
	}

	/// <summary>
	/// Registers wvh through _atexit_m in the same way as RegisterAtExit1.
	/// </summary>
	internal unsafe static void RegisterAtExit3()
	{
		_atexit_m((delegate*<void>)(&wvh));
	}

	internal static void InitializeStatic52()
	{
		huv = wjd();
	}

	internal static void InitializeStatic53()
	{
		hut = wje();
	}

	/// <summary>
	/// This group fills three fields (huv, hut, hur) rather than a pair.
	/// </summary>
	internal static void InitializeStatic54()
	{
		hur = wwh();
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, eq.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe int SafeMemmove24(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		if (_SourceSize == 0)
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

	internal static void InitializeStatic55()
	{
		iku = tvy();
	}

	internal static void InitializeStatic56()
	{
		iks = uaq();
	}

	/// <summary>
	/// A third field follows the tvy/uaq pair in this group.
	/// </summary>
	internal static void InitializeStatic57()
	{
		ikq = ukv();
	}

	/// <summary>
	/// Registers wxx through _atexit_m in the same way as RegisterAtExit1.
	/// </summary>
	internal unsafe static void RegisterAtExit4()
	{
		_atexit_m((delegate*<void>)(&wxx));
	}

	/// <summary>
	/// Starts a group of three fields filled from vna, vnb and xml.
	/// </summary>
	internal static void InitializeStatic58()
	{
		iaa = vna();
	}

	internal static void InitializeStatic59()
	{
		hwc = vnb();
	}

	internal static void InitializeStatic60()
	{
		hwa = xml();
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, cu.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe int SafeMemmove25(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		if (_SourceSize == 0)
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

	internal static void InitializeStatic61()
	{
		inm = tvy();
	}

	internal static void InitializeStatic62()
	{
		ink = uaq();
	}

	/// <summary>
	/// Copies the single 4-byte int of a version_type and returns the destination.
	/// </summary>
	[SpecialName]
	internal static unsafe version_type* AssignVersionType(version_type* a, version_type* t_)
	{
		*(int*)a = *(int*)t_;
		return a;
	}

	/// <summary>
	/// Writes 1 into the guard's first byte; AssignScopeGuard writes the same value to its source.
	/// </summary>
	internal static unsafe void DismissScopeGuard(scope_guard_impl_base* a)
	{
		*(sbyte*)a = 1;
	}

	/// <summary>
	/// Moves the flag byte from other into a, then writes 1 into other, so other ends in the same
	/// state DismissScopeGuard leaves. The copy must come first, or a would always receive 1.
	/// </summary>
	[SpecialName]
	internal static unsafe scope_guard_impl_base* AssignScopeGuard(scope_guard_impl_base* a, scope_guard_impl_base* other)
	{
		*(byte*)a = *(byte*)other;
		*(sbyte*)other = 1;
		return a;
	}

	/// <summary>
	/// Copies the single 4-byte int of a collection_size_type and returns the destination.
	/// </summary>
	[SpecialName]
	internal static unsafe collection_size_type* AssignCollectionSizeType(collection_size_type* a, collection_size_type* t_)
	{
		*(int*)a = *(int*)t_;
		return a;
	}

	/// <summary>
	/// Copies nothing: A_0 is never read and a is returned unchanged.
	/// </summary>
	[SpecialName]
	internal static unsafe unbounded_helper* AssignUnboundedHelper(unbounded_helper* a, unbounded_helper* A_0)
	{
		return a;
	}

	/// <summary>
	/// The cast does not adjust the pointer, so it relies on the BaseDeviceSymbol part starting at
	/// the same address as the LabelSymbol.
	/// </summary>
	internal static unsafe void DestroyLabelSymbol(LabelSymbol* a)
	{
		xnn((BaseDeviceSymbol*)a);
	}

	/// <summary>
	/// Returns null without allocating unless the int at offset 16 of symbolName is nonzero, the
	/// int at offset 16 of position is nonzero and elemId is nonzero. Otherwise it allocates 72
	/// bytes and has xnj construct the symbol with type code 7, so callers must handle a null
	/// result.
	/// </summary>
	internal static unsafe Symbol* CreateType7Symbol(qc* symbolName, ulong elemId, qc* position)
	{
		bool flag;
		// Example: elemId 0 makes the condition false and the method returns null without touching
		// the allocator.
		if (*(int*)((nint)symbolName + 16) != 0 && 0 != elemId && *(int*)((nint)position + 16) != 0)
		{
			flag = true;
		}
		else
		{
			flag = false;
		}
		if (!flag)
		{
			return null;
		}
		Symbol* ptr = (Symbol*)@new(72u);
		Symbol* result;
		try
		{
			// A null block skips construction and yields null instead of passing null to xnj.
			result = ((ptr != null) ? xnj(ptr, symbolName, 7, elemId, position) : null);
		}
		catch
		{
			// If xnj throws, the block is released with the same 72-byte size it was allocated
			// with and the exception is rethrown, so a failed construction leaves nothing
			// allocated. The two sizes must change together.
			delete((void*)ptr, 72u);
			throw;
		}
		return result;
	}

	/// <summary>
	/// Same checks, 72-byte allocation and cleanup as CreateType7Symbol; only the type code 4
	/// passed to xnj differs.
	/// </summary>
	internal static unsafe Symbol* CreateType4Symbol(qc* symbolName, ulong elemId, qc* position)
	{
		bool flag;
		if (*(int*)((nint)symbolName + 16) != 0 && 0 != elemId && *(int*)((nint)position + 16) != 0)
		{
			flag = true;
		}
		else
		{
			flag = false;
		}
		if (!flag)
		{
			return null;
		}
		Symbol* ptr = (Symbol*)@new(72u);
		Symbol* result;
		try
		{
			result = ((ptr != null) ? xnj(ptr, symbolName, 4, elemId, position) : null);
		}
		catch
		{
			delete((void*)ptr, 72u);
			throw;
		}
		return result;
	}

	/// <summary>
	/// Adds checks to those of the other factories: faceName's int at offset 16 must be nonzero,
	/// usedType must lie in 0 to 3, and range must be at least 1. accessType and usedFbFuns are
	/// passed through unchecked.
	/// </summary>
	internal static unsafe Symbol* CreateDeviceSymbol(qc* symbolName, ulong elemId, qc* position, qc* faceName, int usedType, int range, byte accessType, qc* usedFbFuns)
	{
		bool flag;
		if (*(int*)((nint)symbolName + 16) != 0 && 0 != elemId && *(int*)((nint)position + 16) != 0 && *(int*)((nint)faceName + 16) != 0 && (uint)usedType <= 3u && 1 <= range)
		{
			flag = true;
		}
		else
		{
			flag = false;
		}
		if (!flag)
		{
			return null;
		}
		// Allocates 137 bytes rather than the 72 used by the plain symbol factories, and the
		// delete below must use the same size.
		BaseDeviceSymbol* ptr = (BaseDeviceSymbol*)@new(137u);
		BaseDeviceSymbol* result;
		try
		{
			// Passes 1 as the type code, and -1 for two further arguments that have no matching
			// parameter here.
			result = ((ptr != null) ? xnm(ptr, symbolName, 1, elemId, position, faceName, usedType, range, -1, accessType, -1, usedFbFuns) : null);
		}
		catch
		{
			delete((void*)ptr, 137u);
			throw;
		}
		// The result is returned as Symbol* through a plain pointer cast with no address
		// adjustment.
		return (Symbol*)result;
	}
}

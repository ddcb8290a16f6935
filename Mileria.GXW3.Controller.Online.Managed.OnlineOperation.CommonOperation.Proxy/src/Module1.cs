/*
 * Provides pointer-level helpers for contiguous buffers of three native record types, stepped in
 * 52-byte (_ST_SCANTIME_STEPLIST), 76-byte (_ST_CONDDEVICETEST_INFO) and 39-byte
 * (_ST_LABEL_RESTORE_INFO) strides, plus 32-byte std.re nodes. Headers are three 32-bit slots at
 * offsets 0, 4 and 8 (first, last, end) that get zeroed, filled from pointers, or read to derive
 * capacity and growth. Count-to-byte helpers and the fixed caps they check against bound each
 * buffer. Relocation goes through memmove or the ete, etj, eui and euj helpers. Guard records hold
 * a start and a moving end that evf or evg advance as elements are built, and eus destroys what
 * lies between them.
 */
using System.Runtime.InteropServices;
using Mileria.GXW3.Controller.Online.Native.OnlineOperation.CommonOperation;

internal partial class Module1
{
	/// <summary>
	/// Writes zero to the three 32-bit slots at offsets 0, 4 and 8 of _This and returns _This;
	/// neither the tag nor _Val1 is read, so the header starts with no buffer.
	/// </summary>
	internal static unsafe std.rf* epe([In] std.rf* _This, std._One_then_variadic_args_t __unnamed000, [In] std.qv* _Val1)
	{
		*(int*)_This = 0;
		*(int*)((byte*)_This + 4) = 0;
		*(int*)((byte*)_This + 8) = 0;
		return _This;
	}

	/// <summary>
	/// Relocates the 52-byte elements in [_First, _Last) to _Dest by handing _This to ete as a
	/// std.qv*, and returns whatever end pointer ete yields.
	/// </summary>
	internal static unsafe _ST_SCANTIME_STEPLIST* epf([In] std.qi* _This, [In] _ST_SCANTIME_STEPLIST* _First, [In] _ST_SCANTIME_STEPLIST* _Last, [In] _ST_SCANTIME_STEPLIST* _Dest)
	{
		return ete(_First, _Last, _Dest, (std.qv*)_This);
	}

	/// <summary>
	/// Same three-slot zeroing as epe, reached through the zero-argument tag overload.
	/// </summary>
	internal static unsafe std.rf* epg([In] std.rf* _This, std._Zero_then_variadic_args_t A_0)
	{
		*(int*)_This = 0;
		*(int*)((byte*)_This + 4) = 0;
		*(int*)((byte*)_This + 8) = 0;
		return _This;
	}

	internal static unsafe std.rl* eph([In] std.rl* _Val)
	{
		return _Val;
	}

	internal static unsafe _ST_CONDDEVICETEST_INFO* epi([In] _ST_CONDDEVICETEST_INFO* _Arg)
	{
		return _Arg;
	}

	internal static unsafe _ST_CONDDEVICETEST_INFO* epj([In] _ST_CONDDEVICETEST_INFO* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// The first argument is not read; _Ptr and _Val go straight to eke.
	/// </summary>
	internal static unsafe void epk([In] std.qx* __unnamed000, [In] _ST_CONDDEVICETEST_INFO* _Ptr, [In] _ST_CONDDEVICETEST_INFO* _Val)
	{
		eke(_Ptr, _Val);
	}

	internal static unsafe std.qx* epm([In] std.qx* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Exchange: stores the pointer held at _New_val into *_Val and returns the pointer *_Val held
	/// before.
	/// </summary>
	internal static unsafe _ST_CONDDEVICETEST_INFO* epn([In] _ST_CONDDEVICETEST_INFO** _Val, [In] void** _New_val)
	{
		_ST_CONDDEVICETEST_INFO* result = *_Val;
		*_Val = (_ST_CONDDEVICETEST_INFO*)*_New_val;
		return result;
	}

	/// <summary>
	/// Copies the pointer values stored at _First, _Last and _End into slots 0, 4 and 8, so the
	/// header spans an existing buffer; _Val1 is not read.
	/// </summary>
	internal static unsafe std.rg* epo(std.rg* _This, std._One_then_variadic_args_t __unnamed000, [In] std.qx* _Val1, [In] _ST_CONDDEVICETEST_INFO** _First, [In] _ST_CONDDEVICETEST_INFO** _Last, [In] _ST_CONDDEVICETEST_INFO** _End)
	{
		*(int*)_This = *(int*)_First;
		*(int*)((byte*)_This + 4) = *(int*)_Last;
		*(int*)((byte*)_This + 8) = *(int*)_End;
		return _This;
	}

	internal static unsafe std.rg* epp([In] std.rg* _This, std._One_then_variadic_args_t __unnamed000, [In] std.qx* _Val1)
	{
		*(int*)_This = 0;
		*(int*)((byte*)_This + 4) = 0;
		*(int*)((byte*)_This + 8) = 0;
		return _This;
	}

	/// <summary>
	/// Relocates 76-byte elements from [_First, _Last) to _Dest through etj, with _This
	/// reinterpreted as std.qx*.
	/// </summary>
	internal static unsafe _ST_CONDDEVICETEST_INFO* epq([In] std.qh* _This, [In] _ST_CONDDEVICETEST_INFO* _First, [In] _ST_CONDDEVICETEST_INFO* _Last, [In] _ST_CONDDEVICETEST_INFO* _Dest)
	{
		return etj(_First, _Last, _Dest, (std.qx*)_This);
	}

	internal static unsafe std.rg* epr([In] std.rg* _This, std._Zero_then_variadic_args_t A_0)
	{
		*(int*)_This = 0;
		*(int*)((byte*)_This + 4) = 0;
		*(int*)((byte*)_This + 8) = 0;
		return _This;
	}

	internal static unsafe std.ev* epu([In] std.ev* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.ra* epw([In] std.ra* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Unlike epe, only two slots, at offsets 0 and 4, are zeroed here.
	/// </summary>
	internal static unsafe std.rh* epx([In] std.rh* _This, std._One_then_variadic_args_t __unnamed000, [In] std.ra* _Val1)
	{
		*(int*)_This = 0;
		*(int*)((byte*)_This + 4) = 0;
		return _This;
	}

	internal static unsafe std.rh* epz([In] std.rh* _This, std._Zero_then_variadic_args_t A_0)
	{
		*(int*)_This = 0;
		*(int*)((byte*)_This + 4) = 0;
		return _This;
	}

	internal static unsafe std.rm* eqa([In] std.rm* _Val)
	{
		return _Val;
	}

	internal static unsafe _ST_LABEL_RESTORE_INFO* eqb([In] _ST_LABEL_RESTORE_INFO* _Arg)
	{
		return _Arg;
	}

	internal static unsafe _ST_LABEL_RESTORE_INFO* eqc([In] _ST_LABEL_RESTORE_INFO* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe std.ri* eqf([In] std.ri* _This, std._One_then_variadic_args_t __unnamed000, [In] std.rc* _Val1)
	{
		*(int*)_This = 0;
		*(int*)((byte*)_This + 4) = 0;
		*(int*)((byte*)_This + 8) = 0;
		return _This;
	}

	internal static unsafe _ST_LABEL_RESTORE_INFO* eqg([In] std.qp* _This, [In] _ST_LABEL_RESTORE_INFO* _First, [In] _ST_LABEL_RESTORE_INFO* _Last, [In] _ST_LABEL_RESTORE_INFO* _Dest)
	{
		return etu(_First, _Last, _Dest, (std.rc*)_This);
	}

	internal static unsafe std.ri* eqh([In] std.ri* _This, std._Zero_then_variadic_args_t A_0)
	{
		*(int*)_This = 0;
		*(int*)((byte*)_This + 4) = 0;
		*(int*)((byte*)_This + 8) = 0;
		return _This;
	}

	internal static unsafe std.ev* eqi([In] std.ev* _Val)
	{
		return _Val;
	}

	internal static unsafe std.gv* eqj([In] std.gv* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies only the 32-bit pointer value from *_Src into *_Obj; _Src keeps its value, so both
	/// locations then point at the same node.
	/// </summary>
	internal static unsafe void eql([In] std.re** _Obj, [In] std.re** _Src)
	{
		*(int*)_Obj = *(int*)_Src;
	}

	/// <summary>
	/// _Al is ignored; the node goes to delete with size 32, the same size esn passes when it
	/// releases a held node.
	/// </summary>
	internal static unsafe void eqm([In] std.ra* _Al, [In] std.re* _Ptr)
	{
		delete(_Ptr, 32u);
	}

	/// <summary>
	/// Swaps the two node pointers through a temporary.
	/// </summary>
	internal static unsafe void eqn([In] std.re** _Left, [In] std.re** _Right)
	{
		std.re* ptr = *_Left;
		*_Left = *_Right;
		*_Right = ptr;
	}

	internal static unsafe void eqo([In] uint* _Left, [In] uint* _Right)
	{
		uint num = *_Left;
		*_Left = *_Right;
		*_Right = num;
	}

	internal static unsafe void eqp([In] _ST_LABEL_RESTORE_INFO* _First, [In] _ST_LABEL_RESTORE_INFO* _Last, [In] std.rc* _Al)
	{
	}

	internal static unsafe void eqq(char** _Obj)
	{
	}

	internal static unsafe void eqs(char** _Obj, [In] char** _Src)
	{
		*(int*)_Obj = *(int*)_Src;
	}

	internal static unsafe void eqt([In] std.gv* _Left, [In] std.gv* _Right)
	{
	}

	internal static unsafe std.qf* equ([In] std.qf* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Transfers both slots from _Right to _This, then zeroes _Right so that only _This still
	/// refers to the transferred values.
	/// </summary>
	internal static unsafe void eqv([In] std.qs* _This, [In] std.qs* _Right)
	{
		*(int*)_This = *(int*)_Right;
		*(int*)((byte*)_This + 4) = *(int*)((byte*)_Right + 4);
		*(int*)_Right = 0;
		*(int*)((byte*)_Right + 4) = 0;
	}

	/// <summary>
	/// Converts an element count to bytes at 52 per element, sending counts above the cap to eai
	/// first; for example, 10 elements give 520 bytes.
	/// </summary>
	internal static uint eqy([In] uint _Count)
	{
		if (_Count > 82595524)
		{
			eai();
		}
		return _Count * 52;
	}

	/// <summary>
	/// Runs eum on each 76-byte element from _First up to but not including _Last. The early return
	/// is needed because the do-while would otherwise run once on an empty range and step past
	/// _Last.
	/// </summary>
	internal static unsafe void eqz([In] _ST_CONDDEVICETEST_INFO* _First, [In] _ST_CONDDEVICETEST_INFO* _Last, [In] std.qx* _Al)
	{
		if (_First == _Last)
		{
			return;
		}
		do
		{
			eum(_First, 0u);
			_First = (_ST_CONDDEVICETEST_INFO*)((byte*)_First + 76);
		}
		while (_First != _Last);
	}

	/// <summary>
	/// Same conversion at 76 bytes per element; era(10) returns 760.
	/// </summary>
	internal static uint era([In] uint _Count)
	{
		if (_Count > 56512727)
		{
			eai();
		}
		return _Count * 76;
	}

	/// <summary>
	/// Same conversion at 32 bytes per element, the node size delete receives elsewhere in this
	/// class.
	/// </summary>
	internal static uint erb([In] uint _Count)
	{
		if (_Count > 134217727)
		{
			eai();
		}
		return _Count * 32;
	}

	/// <summary>
	/// Same conversion at 39 bytes per element; erc(3) returns 117.
	/// </summary>
	internal static uint erc([In] uint _Count)
	{
		if (_Count > 110127366)
		{
			eai();
		}
		return _Count * 39;
	}

	internal static unsafe std.gq* erd([In] std.gq* _Val)
	{
		return _Val;
	}

	internal static unsafe std.gq* ere([In] std.gq* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Stores _Al_ in slot 0 and clears slot 4, giving the same layout euz produces.
	/// </summary>
	internal static unsafe std.rn* erg([In] std.rn* _This, [In] std.ra* _Al_)
	{
		*(int*)_This = (int)_Al_;
		*(int*)((byte*)_This + 4) = 0;
		return _This;
	}

	/// <summary>
	/// Fills the header with first, last and end-of-storage pointers; the one-argument overload
	/// below zeroes all three instead.
	/// </summary>
	internal static unsafe std.rk* erk([In] std.rk* _This, [In] _ST_SCANTIME_STEPLIST* _First, [In] _ST_SCANTIME_STEPLIST* _Last, [In] _ST_SCANTIME_STEPLIST* _End)
	{
		*(int*)_This = (int)_First;
		*(int*)((byte*)_This + 4) = (int)_Last;
		*(int*)((byte*)_This + 8) = (int)_End;
		return _This;
	}

	internal static unsafe std.rk* erk([In] std.rk* _This)
	{
		*(int*)_This = 0;
		*(int*)((byte*)_This + 4) = 0;
		*(int*)((byte*)_This + 8) = 0;
		return _This;
	}

	/// <summary>
	/// Computes the next capacity for the 52-byte buffer. Current capacity is (slot 8 minus slot 0)
	/// / 52; it grows by half, clamps to the cap when that addition would pass it, and never
	/// returns less than _Newsize. Example: slots 520 bytes apart give 10, growth 5, so 15; with
	/// _Newsize 20 the result is 20.
	/// </summary>
	internal static unsafe uint ern([In] std.qi* _This, [In] uint _Newsize)
	{
		uint oldCapacity = (uint)((*(int*)((byte*)_This + 8) - *(int*)_This) / 52);
		uint growth = oldCapacity >> 1;
		if (oldCapacity > 82595524u - growth)
		{
			return 82595524u;
		}
		uint geometric = growth + oldCapacity;
		return geometric >= _Newsize ? geometric : _Newsize;
	}

	/// <summary>
	/// ero and erp both relocate through eui; ero discards the returned end pointer that erp passes
	/// back.
	/// </summary>
	internal static unsafe void ero([In] std.qi* _This, [In] _ST_SCANTIME_STEPLIST* _First, [In] _ST_SCANTIME_STEPLIST* _Last, [In] _ST_SCANTIME_STEPLIST* _Dest)
	{
		eui(_First, _Last, _Dest, (std.qv*)_This);
	}

	internal static unsafe _ST_SCANTIME_STEPLIST* erp([In] std.qi* _This, [In] _ST_SCANTIME_STEPLIST* _First, [In] _ST_SCANTIME_STEPLIST* _Last, [In] _ST_SCANTIME_STEPLIST* _Dest)
	{
		return eui(_First, _Last, _Dest, (std.qv*)_This);
	}

	/// <summary>
	/// Returns the same bound that eqy checks counts against, so capacities accepted here convert
	/// to bytes without reaching eai.
	/// </summary>
	internal static unsafe uint erq([In] std.qi* _This)
	{
		return 82595524u;
	}

	internal static unsafe std.qv* err([In] std.qv* _This)
	{
		return _This;
	}

	internal static unsafe std.rl* ers([In] std.rl* _This, [In] _ST_CONDDEVICETEST_INFO* _First, [In] _ST_CONDDEVICETEST_INFO* _Last, [In] _ST_CONDDEVICETEST_INFO* _End)
	{
		*(int*)_This = (int)_First;
		*(int*)((byte*)_This + 4) = (int)_Last;
		*(int*)((byte*)_This + 8) = (int)_End;
		return _This;
	}

	internal static unsafe std.rl* ers([In] std.rl* _This)
	{
		*(int*)_This = 0;
		*(int*)((byte*)_This + 4) = 0;
		*(int*)((byte*)_This + 8) = 0;
		return _This;
	}

	/// <summary>
	/// Same growth rule for 76-byte elements; slots 304 bytes apart give capacity 4, growth 2,
	/// result 6 unless _Newsize is larger.
	/// </summary>
	internal static unsafe uint erv([In] std.qh* _This, [In] uint _Newsize)
	{
		uint oldCapacity = (uint)((*(int*)((byte*)_This + 8) - *(int*)_This) / 76);
		uint growth = oldCapacity >> 1;
		if (oldCapacity > 56512727u - growth)
		{
			return 56512727u;
		}
		uint geometric = growth + oldCapacity;
		return geometric >= _Newsize ? geometric : _Newsize;
	}

	internal static unsafe void erw([In] std.qh* _This, [In] _ST_CONDDEVICETEST_INFO* _First, [In] _ST_CONDDEVICETEST_INFO* _Last, [In] _ST_CONDDEVICETEST_INFO* _Dest)
	{
		euj(_First, _Last, _Dest, (std.qx*)_This);
	}

	internal static unsafe _ST_CONDDEVICETEST_INFO* erx([In] std.qh* _This, [In] _ST_CONDDEVICETEST_INFO* _First, [In] _ST_CONDDEVICETEST_INFO* _Last, [In] _ST_CONDDEVICETEST_INFO* _Dest)
	{
		return euj(_First, _Last, _Dest, (std.qx*)_This);
	}

	internal static unsafe uint ery([In] std.qh* _This)
	{
		return 56512727u;
	}

	internal static unsafe std.qx* erz([In] std.qx* _This)
	{
		return _This;
	}

	internal static unsafe std.qz* esa([In] std.qz* _This)
	{
		*(int*)_This = 0;
		*(int*)((byte*)_This + 4) = 0;
		return _This;
	}

	internal static unsafe uint esb([In] std.qo* _This)
	{
		return 134217727u;
	}

	internal static unsafe std.ra* esd([In] std.ra* _This)
	{
		return _This;
	}

	internal static unsafe std.rm* ese([In] std.rm* _This)
	{
		*(int*)_This = 0;
		*(int*)((byte*)_This + 4) = 0;
		*(int*)((byte*)_This + 8) = 0;
		return _This;
	}

	/// <summary>
	/// Same growth rule for 39-byte elements; slots 390 bytes apart give capacity 10 and a result
	/// of at least 15.
	/// </summary>
	internal static unsafe uint esh([In] std.qp* _This, [In] uint _Newsize)
	{
		uint oldCapacity = (uint)((*(int*)((byte*)_This + 8) - *(int*)_This) / 39);
		uint growth = oldCapacity >> 1;
		if (oldCapacity > 110127366u - growth)
		{
			return 110127366u;
		}
		uint geometric = growth + oldCapacity;
		return geometric >= _Newsize ? geometric : _Newsize;
	}

	internal static unsafe void esi([In] std.qp* _This, [In] _ST_LABEL_RESTORE_INFO* _First, [In] _ST_LABEL_RESTORE_INFO* _Last, [In] _ST_LABEL_RESTORE_INFO* _Dest)
	{
		euk(_First, _Last, _Dest, (std.rc*)_This);
	}

	internal static unsafe _ST_LABEL_RESTORE_INFO* esj([In] std.qp* _This, [In] _ST_LABEL_RESTORE_INFO* _First, [In] _ST_LABEL_RESTORE_INFO* _Last, [In] _ST_LABEL_RESTORE_INFO* _Dest)
	{
		return euk(_First, _Last, _Dest, (std.rc*)_This);
	}

	internal static unsafe uint esk([In] std.qp* _This)
	{
		return 110127366u;
	}

	internal static unsafe std.rc* esl([In] std.rc* _This)
	{
		return _This;
	}

	/// <summary>
	/// Releases the node held in slot 4 only when that slot is nonzero; euy zeroes the slot when it
	/// hands the node out, so a taken node is not deleted here.
	/// </summary>
	internal static unsafe void esn(std.rp* _This)
	{
		uint num = (uint)(*(int*)((byte*)_This + 4));
		if (num != 0)
		{
			delete((void*)num, 32u);
		}
	}

	/// <summary>
	/// The std.ea argument only selects this overload; the move itself is eui on the 52-byte range.
	/// </summary>
	internal static unsafe void eso([In] std.qi* _This, [In] _ST_SCANTIME_STEPLIST* _First, [In] _ST_SCANTIME_STEPLIST* _Last, [In] _ST_SCANTIME_STEPLIST* _Dest, [In] std.ea __unnamed003)
	{
		eui(_First, _Last, _Dest, (std.qv*)_This);
	}

	/// <summary>
	/// Counts 52-byte elements between slot 0 and slot 8; slots 156 bytes apart give 3.
	/// </summary>
	internal static unsafe uint esp([In] std.qi* _This)
	{
		return (uint)((*(int*)((byte*)_This + 8) - *(int*)_This) / 52);
	}

	internal static unsafe uint esq([In] std.qv* A_0)
	{
		return 82595524u;
	}

	internal static unsafe void esr([In] std.qh* _This, [In] _ST_CONDDEVICETEST_INFO* _First, [In] _ST_CONDDEVICETEST_INFO* _Last, [In] _ST_CONDDEVICETEST_INFO* _Dest, [In] std.ea __unnamed003)
	{
		euj(_First, _Last, _Dest, (std.qx*)_This);
	}

	/// <summary>
	/// Same count for 76-byte elements; 760 bytes give 10.
	/// </summary>
	internal static unsafe uint ess([In] std.qh* _This)
	{
		return (uint)((*(int*)((byte*)_This + 8) - *(int*)_This) / 76);
	}

	internal static unsafe uint est([In] std.qx* A_0)
	{
		return 56512727u;
	}

	internal static unsafe uint esu([In] std.ra* A_0)
	{
		return 134217727u;
	}

	internal static unsafe void esv([In] std.qp* _This, [In] _ST_LABEL_RESTORE_INFO* _First, [In] _ST_LABEL_RESTORE_INFO* _Last, [In] _ST_LABEL_RESTORE_INFO* _Dest, [In] std.ea __unnamed003)
	{
		euk(_First, _Last, _Dest, (std.rc*)_This);
	}

	/// <summary>
	/// Same count for 39-byte elements; 117 bytes give 3.
	/// </summary>
	internal static unsafe uint esw([In] std.qp* _This)
	{
		return (uint)((*(int*)((byte*)_This + 8) - *(int*)_This) / 39);
	}

	internal static unsafe uint esx([In] std.rc* A_0)
	{
		return 110127366u;
	}

	internal static unsafe void esz(std.re** _Left, [In] std.re** _Right)
	{
		std.re* ptr = *_Left;
		*_Left = *_Right;
		*_Right = ptr;
	}

	/// <summary>
	/// A null pointer yields a null string; otherwise new string(char*) copies characters up to the
	/// first null character.
	/// </summary>
	internal static unsafe string eta([In] std.ea __unnamed000, [In] char* _from_object)
	{
		if (_from_object == null)
		{
			return null;
		}
		return new string(_from_object);
	}

	internal static unsafe void* etb([In] _ST_SCANTIME_STEPLIST* _It)
	{
		return _It;
	}

	internal static unsafe std.qv* etc([In] std.qv* _Arg)
	{
		return _Arg;
	}

	internal static unsafe _ST_SCANTIME_STEPLIST** etd([In] _ST_SCANTIME_STEPLIST** _Arg)
	{
		return _Arg;
	}

	internal static unsafe _ST_SCANTIME_STEPLIST* etf([In] _ST_SCANTIME_STEPLIST** _It)
	{
		return *_It;
	}

	internal static unsafe void* etg([In] _ST_CONDDEVICETEST_INFO* _It)
	{
		return _It;
	}

	internal static unsafe std.qx* eth([In] std.qx* _Arg)
	{
		return _Arg;
	}

	internal static unsafe _ST_CONDDEVICETEST_INFO** eti([In] _ST_CONDDEVICETEST_INFO** _Arg)
	{
		return _Arg;
	}

	internal static unsafe _ST_CONDDEVICETEST_INFO* etk([In] _ST_CONDDEVICETEST_INFO** _It)
	{
		return *_It;
	}

	internal static unsafe std.ev* etn([In] std.ev* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.ra* etp([In] std.ra* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void* ets([In] _ST_LABEL_RESTORE_INFO* _It)
	{
		return _It;
	}

	internal static unsafe std.rc* ett([In] std.rc* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// memmove handles overlapping source and destination. The returned end is _Dest plus the byte
	/// length truncated to whole 39-byte records: 3 records (117 bytes) end at _Dest + 117.
	/// </summary>
	internal static unsafe _ST_LABEL_RESTORE_INFO* etu([In] _ST_LABEL_RESTORE_INFO* _First, [In] _ST_LABEL_RESTORE_INFO* _Last, [In] _ST_LABEL_RESTORE_INFO* _Dest, [In] std.rc* _Al)
	{
		int num = (int)((byte*)_Last - (byte*)_First);
		memmove(_Dest, _First, (uint)num);
		return (_ST_LABEL_RESTORE_INFO*)((byte*)_Dest + num / 39 * 39);
	}

	internal static unsafe _ST_LABEL_RESTORE_INFO* etv([In] _ST_LABEL_RESTORE_INFO** _It)
	{
		return *_It;
	}

	internal static unsafe std.re** etw([In] std.re** _Val)
	{
		return _Val;
	}

	internal static unsafe void* etx([In] std.re** _It)
	{
		return _It;
	}

	internal static unsafe std.re** ety([In] std.re** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void etz([In] std.re** _Obj)
	{
	}

	internal static unsafe uint* eua([In] uint* _Arg)
	{
		return _Arg;
	}

	internal static unsafe char** eub([In] char** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void eud([In] std.qx* __unnamed000, [In] _ST_CONDDEVICETEST_INFO* _Ptr)
	{
		eum(_Ptr, 0u);
	}

	internal static unsafe void eue([In] std.re** _Obj, [In] std.re** _Src)
	{
		*(int*)_Obj = *(int*)_Src;
	}

	internal static unsafe std.re* euf(std.re** _Val, [In] std.re** _New_val)
	{
		std.re* result = *_Val;
		*_Val = *_New_val;
		return result;
	}

	internal static unsafe void eug([In] std.re** _Obj, [In] std.re** _Src)
	{
		*(int*)_Obj = *(int*)_Src;
	}

	/// <summary>
	/// Same memmove relocation and end computation as etu.
	/// </summary>
	internal static unsafe _ST_LABEL_RESTORE_INFO* euk([In] _ST_LABEL_RESTORE_INFO* _First, [In] _ST_LABEL_RESTORE_INFO* _Last, [In] _ST_LABEL_RESTORE_INFO* _Dest, [In] std.rc* _Al)
	{
		int num = (int)((byte*)_Last - (byte*)_First);
		memmove(_Dest, _First, (uint)num);
		return (_ST_LABEL_RESTORE_INFO*)((byte*)_Dest + num / 39 * 39);
	}

	/// <summary>
	/// Copies the moving end (slot 4) into the start (slot 0) and returns it; afterwards the
	/// guarded range is empty.
	/// </summary>
	internal static unsafe _ST_LABEL_RESTORE_INFO* euo([In] std.rq* _This)
	{
		_ST_LABEL_RESTORE_INFO* result = *(_ST_LABEL_RESTORE_INFO**)((byte*)_This + 4);
		*(_ST_LABEL_RESTORE_INFO**)_This = result;
		return result;
	}

	internal static unsafe void eup([In] std.rq* _Obj)
	{
	}

	/// <summary>
	/// Starts a guard over an empty range: start and end both equal _Dest, and slot 8 keeps _Al_.
	/// </summary>
	internal static unsafe std.rq* euq([In] std.rq* _This, [In] _ST_LABEL_RESTORE_INFO* _Dest, [In] std.rc* _Al_)
	{
		*(int*)_This = (int)_Dest;
		*(int*)((byte*)_This + 4) = (int)_Dest;
		*(int*)((byte*)_This + 8) = (int)_Al_;
		return _This;
	}

	/// <summary>
	/// Making start equal end here means a later eus on this guard destroys nothing, leaving the
	/// built elements in place.
	/// </summary>
	internal static unsafe _ST_CONDDEVICETEST_INFO* eur([In] std.rr* _This)
	{
		_ST_CONDDEVICETEST_INFO* result = *(_ST_CONDDEVICETEST_INFO**)((byte*)_This + 4);
		*(_ST_CONDDEVICETEST_INFO**)_This = result;
		return result;
	}

	/// <summary>
	/// Destroys, through eum, each 76-byte element from the start slot up to the end slot; when the
	/// two are equal nothing happens.
	/// </summary>
	internal static unsafe void eus([In] std.rr* _This)
	{
		_ST_CONDDEVICETEST_INFO* last = *(_ST_CONDDEVICETEST_INFO**)((byte*)_This + 4);
		_ST_CONDDEVICETEST_INFO* current = *(_ST_CONDDEVICETEST_INFO**)_This;
		while (current != last)
		{
			eum(current, 0u);
			current = (_ST_CONDDEVICETEST_INFO*)((byte*)current + 76);
		}
	}

	/// <summary>
	/// Same empty-range guard setup as euq, for 76-byte elements.
	/// </summary>
	internal static unsafe std.rr* eut([In] std.rr* _This, [In] _ST_CONDDEVICETEST_INFO* _Dest, [In] std.qx* _Al_)
	{
		*(int*)_This = (int)_Dest;
		*(int*)((byte*)_This + 4) = (int)_Dest;
		*(int*)((byte*)_This + 8) = (int)_Al_;
		return _This;
	}

	internal static unsafe _ST_SCANTIME_STEPLIST* euu([In] std.rs* _This)
	{
		_ST_SCANTIME_STEPLIST* result = *(_ST_SCANTIME_STEPLIST**)((byte*)_This + 4);
		*(_ST_SCANTIME_STEPLIST**)_This = result;
		return result;
	}

	/// <summary>
	/// Same empty-range guard setup for 52-byte elements; evf advances its end slot.
	/// </summary>
	internal static unsafe std.rs* euw([In] std.rs* _This, [In] _ST_SCANTIME_STEPLIST* _Dest, [In] std.qv* _Al_)
	{
		*(int*)_This = (int)_Dest;
		*(int*)((byte*)_This + 4) = (int)_Dest;
		*(int*)((byte*)_This + 8) = (int)_Al_;
		return _This;
	}

	/// <summary>
	/// Slot 4 is zeroed before eol runs, so if eol does not return, esn finds zero and skips
	/// delete; on success slot 4 holds the new node.
	/// </summary>
	internal static unsafe void eux([In] std.rp* _This)
	{
		*(int*)((byte*)_This + 4) = 0;
		int allocator = *(int*)_This;
		*(int*)((byte*)_This + 4) = (int)eol(allocator, 1u);
	}

	/// <summary>
	/// Hands out the held node and zeroes slot 4 so esn does not release it.
	/// </summary>
	internal static unsafe std.re* euy([In] std.rp* _This)
	{
		std.re* result = *(std.re**)((byte*)_This + 4);
		*(int*)((byte*)_This + 4) = 0;
		return result;
	}

	/// <summary>
	/// Records _Al_ in slot 0 with no node held yet; eux reads slot 0 when it allocates.
	/// </summary>
	internal static unsafe std.rp* euz([In] std.rp* _This, [In] std.ra* _Al_)
	{
		*(int*)_This = (int)_Al_;
		*(int*)((byte*)_This + 4) = 0;
		return _This;
	}

	/// <summary>
	/// Compares only the first 32-bit slots, so two records holding the same pointer count as
	/// equal.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool eva(std.qg* _This, std.qg* _Right)
	{
		return *(int*)_This != *(int*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool evb(std.qg* _This, std.qg* _Right)
	{
		return *(int*)_This == *(int*)_Right;
	}

	/// <summary>
	/// Returns the address 8 bytes past the node whose pointer is held in the first slot of _This.
	/// </summary>
	internal static unsafe std.ev* evd(std.qg* _This)
	{
		return (std.ev*)(*(int*)_This + 8);
	}

	internal static unsafe std.re** eve([In] std.re** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Builds a copy of _Val at the guard's end through ekk, then advances the end by one 52-byte
	/// element, so eus-style cleanup covers only elements already built.
	/// </summary>
	internal static unsafe void evf([In] std.rs* _This, [In] _ST_SCANTIME_STEPLIST* _Val)
	{
		ekk(*(_ST_SCANTIME_STEPLIST**)((byte*)_This + 4), _Val);
		*(int*)((byte*)_This + 4) = *(int*)((byte*)_This + 4) + 52;
	}

	/// <summary>
	/// Same as evf for 76-byte elements, building through eke.
	/// </summary>
	internal static unsafe void evg([In] std.rr* _This, [In] _ST_CONDDEVICETEST_INFO* _Val)
	{
		eke(*(_ST_CONDDEVICETEST_INFO**)((byte*)_This + 4), _Val);
		*(int*)((byte*)_This + 4) = *(int*)((byte*)_This + 4) + 76;
	}

	/// <summary>
	/// Exchange helpers: store the new value and return the old one, for node pointers here and for
	/// uint values in evl.
	/// </summary>
	internal static unsafe std.re* evk(std.re** _Val, [In] std.re** _New_val)
	{
		std.re* result = *_Val;
		*_Val = *_New_val;
		return result;
	}

	internal static unsafe uint evl([In] uint* _Val, [In] uint* _New_val)
	{
		uint result = *_Val;
		*_Val = *_New_val;
		return result;
	}
}

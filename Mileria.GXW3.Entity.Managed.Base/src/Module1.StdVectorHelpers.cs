/*
 * Provides low-level helpers for native, vector-shaped storage, all done with raw pointer
 * arithmetic. Each container is three consecutive 4-byte words: start, current end and end of
 * storage. xqr, xqs, xqt and xqu fill these words after xqv to xqy size and allocate the block.
 * Element ranges are released by walking 8-byte records and passing the word at offset 4 of each
 * to udm. The guard records set up by xrt, xrw, xrz and xsc either commit by copying their second
 * word into their first, or are unwound by xrv. A checked byte copy recurs under many names, each
 * beside a placement new overload that returns its address and static initializers that store tvy
 * and uaq results; because pointers are stored as 32-bit ints, the layouts hold only in a 32-bit
 * process.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Returns null without allocating in three cases: elemId is zero, or the int at offset 16 of
	/// symbolName or of position is zero, which is the same emptiness test xok applies. Otherwise
	/// it allocates 137 bytes and hands them to xnm, passing symbolName twice, the constant 5 and
	/// fixed flags 0, 1, -1, 0, -1. The resulting BaseDeviceSymbol pointer is then returned cast to
	/// Symbol.
	/// </summary>
	internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Symbols.Symbol* xnv(std.qc* symbolName, ulong elemId, std.qc* position, std.qc* usedFbFuns)
	{
		if (*(int*)((byte*)symbolName + 16) == 0 || 0UL == elemId || *(int*)((byte*)position + 16) == 0)
		{
			return null;
		}
		// The block is allocated before the try so the finally clause can reach it. If @new yields
		// null, obj is set to null and null is returned.
		Mileria.GXW3.Entity.Native.Base.ProjectInfo.Symbols.Body.BaseDeviceSymbol* ptr = (Mileria.GXW3.Entity.Native.Base.ProjectInfo.Symbols.Body.BaseDeviceSymbol*)@new(137u);
		Mileria.GXW3.Entity.Native.Base.ProjectInfo.Symbols.Body.BaseDeviceSymbol* obj;
		// constructed stays false only when xnm throws, so the block is freed with delete in
		// exactly that case. On normal completion the block is left to the returned object.
		bool constructed = false;
		try
		{
			if (ptr != null)
			{
				obj = xnm(ptr, symbolName, 5, elemId, position, symbolName, 0, 1, -1, 0, -1, usedFbFuns);
			}
			else
			{
				obj = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)ptr, 137u);
			}
		}
		return (Mileria.GXW3.Entity.Native.Base.ProjectInfo.Symbols.Symbol*)obj;
	}

	/// <summary>
	/// Frees the buffer whose pointer is the first word only when the int at offset 16 exceeds 8.
	/// Sizes up to 8, the range xol accepts, leave that word untouched, and a zero pointer is never
	/// passed to aijh.
	/// </summary>
	internal static unsafe void xoa(boost.algorithm.detail.btn* b)
	{
		if ((uint)*(int*)((byte*)b + 16) > 8u)
		{
			uint num = (uint)*(int*)b;
			if (num != 0)
			{
				aijh(num);
			}
		}
	}

	/// <summary>
	/// Forwards to xom. xod and xoe below forward in the same way to xon and xoo.
	/// </summary>
	internal static unsafe void xoc(std.btr* a)
	{
		xom(a);
	}

	internal static unsafe void xod(std.bts* a)
	{
		xon(a);
	}

	internal static unsafe void xoe(std.btm* a)
	{
		xoo(a);
	}

	/// <summary>
	/// Reads the first word of a as an error_info_container pointer and changes nothing.
	/// </summary>
	internal static unsafe boost.exception_detail.error_info_container* xof(boost.exception_detail.acu* a)
	{
		return (boost.exception_detail.error_info_container*)*(int*)a;
	}

	/// <summary>
	/// Passes the first word of x to xoq acting on a, then returns a so calls can be chained like
	/// an assignment.
	/// </summary>
	internal static unsafe boost.exception_detail.acu* xog(boost.exception_detail.acu* a, boost.exception_detail.acu* x)
	{
		xoq(a, *(int*)x);
		return a;
	}

	/// <summary>
	/// Sets the first word to zero, so a afterwards holds a null container pointer.
	/// </summary>
	internal static unsafe boost.exception_detail.acu* xoi(boost.exception_detail.acu* a)
	{
		*(int*)a = 0;
		return a;
	}

	internal static unsafe void xoj(std.abp* a)
	{
		xor(a);
	}

	/// <summary>
	/// True when the int at offset 16 is zero; xnv uses the same test to reject symbolName and
	/// position.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool xok(std.qc* ptr)
	{
		return *(int*)((byte*)ptr + 16) == 0;
	}

	/// <summary>
	/// True for sizes 0 through 8 and false from 9 upward, which is the same threshold above which
	/// xoa frees its buffer.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool xol(uint size)
	{
		return size <= 8u;
	}

	/// <summary>
	/// This cast and the ones through aisb return the same address under another pointer type, so a
	/// container and its allocator are addressed by one pointer, as xqr relies on when it passes a
	/// to xqv.
	/// </summary>
	internal static unsafe std.buu* xos(std.btr* ptr)
	{
		return (std.buu*)ptr;
	}

	internal static unsafe std.buu* airu(std.btr* __ptmf___)
	{
		return (std.buu*)__ptmf___;
	}

	internal static unsafe std.buw* xov(std.bts* ptr)
	{
		return (std.buw*)ptr;
	}

	internal static unsafe std.buw* airv(std.bts* __ptmf___)
	{
		return (std.buw*)__ptmf___;
	}

	/// <summary>
	/// Releases each 8-byte element in the range from _First up to _Last by handing its nonzero
	/// offset-4 word to udm. ptr starts 4 bytes in, so ptr - 4 is the element start that is
	/// compared with _Last. With _First 1000 and _Last 1016 it reads 1004 and then 1012, and it
	/// stops when ptr reaches 1020 because 1016 equals _Last. The byte distance must be a multiple
	/// of 8 for the loop to meet _Last.
	/// </summary>
	internal static unsafe void xow(std.bts* __unnamed000, std.bux* _First, std.bux* _Last)
	{
		if (_First != _Last)
		{
			std.bux* ptr = (std.bux*)((byte*)_First + 4);
			do
			{
				uint num = (uint)*(int*)ptr;
				if (num != 0)
				{
					// Zero words are skipped, so empty elements never reach udm.
					udm(num);
				}
				ptr = (std.bux*)((byte*)ptr + 8);
			}
			while ((byte*)ptr - 4 != (byte*)_Last);
		}
	}

	internal static unsafe std.btt* xoy(std.btm* ptr)
	{
		return (std.btt*)ptr;
	}

	internal static unsafe std.btt* airw(std.btm* __ptmf___)
	{
		return (std.btt*)__ptmf___;
	}

	internal static unsafe void xoz(std.btm* __unnamed000, std.bup* _First, std.bup* _Last)
	{
	}

	internal static unsafe std.abs* xpc(std.abp* ptr)
	{
		return (std.abs*)ptr;
	}

	internal static unsafe std.abs* airx(std.abp* __ptmf___)
	{
		return (std.abs*)__ptmf___;
	}

	internal static unsafe std.buu* xpf(std.buy* a)
	{
		return (std.buu*)a;
	}

	internal static unsafe std.buu* airy(std.buy* a)
	{
		return (std.buu*)a;
	}

	internal static unsafe std.buw* xpg(std.buz* a)
	{
		return (std.buw*)a;
	}

	internal static unsafe std.buw* airz(std.buz* a)
	{
		return (std.buw*)a;
	}

	internal static unsafe std.btt* xph(std.bva* a)
	{
		return (std.btt*)a;
	}

	internal static unsafe std.btt* aisa(std.bva* a)
	{
		return (std.btt*)a;
	}

	internal static unsafe std.abs* xpi(std.abv* a)
	{
		return (std.abs*)a;
	}

	internal static unsafe std.abs* aisb(std.abv* a)
	{
		return (std.abs*)a;
	}

	/// <summary>
	/// Performs the same element walk as xow. _Al is not read.
	/// </summary>
	internal static unsafe void xpm(std.bux* _First, std.bux* _Last, std.buw* _Al)
	{
		if (_First != _Last)
		{
			std.bux* ptr = (std.bux*)((byte*)_First + 4);
			do
			{
				uint num = (uint)*(int*)ptr;
				if (num != 0)
				{
					udm(num);
				}
				ptr = (std.bux*)((byte*)ptr + 8);
			}
			while ((byte*)ptr - 4 != (byte*)_Last);
		}
	}

	internal static unsafe void xpn(std.bup* _First, std.bup* _Last, std.btt* _Al)
	{
	}

	/// <summary>
	/// Zeroes all three words, giving an empty container that owns no block; xpx, xpy and xpz do
	/// the same for their element types.
	/// </summary>
	internal static unsafe std.bve* xpw(std.bve* ptr)
	{
		*(int*)ptr = 0;
		*(int*)((byte*)ptr + 4) = 0;
		*(int*)((byte*)ptr + 8) = 0;
		return ptr;
	}

	internal static unsafe std.bvf* xpx(std.bvf* ptr)
	{
		*(int*)ptr = 0;
		*(int*)((byte*)ptr + 4) = 0;
		*(int*)((byte*)ptr + 8) = 0;
		return ptr;
	}

	internal static unsafe std.bvb* xpy(std.bvb* ptr)
	{
		*(int*)ptr = 0;
		*(int*)((byte*)ptr + 4) = 0;
		*(int*)((byte*)ptr + 8) = 0;
		return ptr;
	}

	internal static unsafe std.abz* xpz(std.abz* ptr)
	{
		*(int*)ptr = 0;
		*(int*)((byte*)ptr + 4) = 0;
		*(int*)((byte*)ptr + 8) = 0;
		return ptr;
	}

	/// <summary>
	/// This conversion and the ones through xqi return their argument unchanged.
	/// </summary>
	internal static unsafe std.buv* xqc(std.buv* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe std.bux* xqe(std.bux* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Destroys one 8-byte element in place by releasing its nonzero offset-4 word. The element's
	/// own memory stays allocated, unlike in xqk.
	/// </summary>
	internal static unsafe void xqf(std.buw* __unnamed000, std.bux* _Ptr)
	{
		uint num = (uint)*(int*)((byte*)_Ptr + 4);
		if (num != 0)
		{
			udm(num);
		}
	}

	internal static unsafe std.qc* xqg(std.qc* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe std.bup* xqi(std.bup* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Releases the offset-4 word as xqf does, then frees the 8-byte element itself only when bit 0
	/// of A_0 is set. With A_0 = 1 both steps happen; with A_0 = 0 only the release happens; a is
	/// returned either way.
	/// </summary>
	internal static unsafe void* xqk(std.bux* a, uint A_0)
	{
		uint num = (uint)*(int*)((byte*)a + 4);
		if (num != 0)
		{
			udm(num);
		}
		if ((A_0 & 1u) != 0)
		{
			delete((void*)a, 8u);
		}
		return (void*)a;
	}

	/// <summary>
	/// Calls xoo on the pointer held in the first word, skipping zero; xsy, xsz and xta do the same
	/// with xor, xon and xom.
	/// </summary>
	internal static unsafe void xqo(std.bvm* a)
	{
		uint num = (uint)*(int*)a;
		if (num != 0)
		{
			xoo(num);
		}
	}

	/// <summary>
	/// Same release as xqf without the allocator argument; xqq applies it to a bvn, whose two words
	/// xrh zeroes.
	/// </summary>
	internal static unsafe void xqp(std.bux* a)
	{
		uint num = (uint)*(int*)((byte*)a + 4);
		if (num != 0)
		{
			udm(num);
		}
	}

	internal static unsafe void xqq(std.bvn* a)
	{
		uint num = (uint)*(int*)((byte*)a + 4);
		if (num != 0)
		{
			udm(num);
		}
	}

	/// <summary>
	/// Allocates room for _Newcapacity 128-byte elements and resets the container to empty. Start
	/// and current end both take the new block, and end of storage is start plus the byte count.
	/// For _Newcapacity 3 and a block at 4096, the words become 4096, 4096 and 4480. Any previous
	/// block is overwritten rather than freed, so it must already be released or owned elsewhere.
	/// </summary>
	internal static unsafe void xqr(std.btr* a, uint _Newcapacity)
	{
		std.buv* ptr = xqv((std.buu*)a, _Newcapacity);
		*(int*)a = (int)ptr;
		*(int*)((byte*)a + 4) = (int)ptr;
		*(int*)((byte*)a + 8) = (int)_Newcapacity * 128 + (int)ptr;
	}

	/// <summary>
	/// Same reset for 8-byte elements: capacity 4 puts end of storage 32 bytes past start.
	/// </summary>
	internal static unsafe void xqs(std.bts* a, uint _Newcapacity)
	{
		std.bux* ptr = xqw((std.buw*)a, _Newcapacity);
		*(int*)a = (int)ptr;
		*(int*)((byte*)a + 4) = (int)ptr;
		*(int*)((byte*)a + 8) = (int)_Newcapacity * 8 + (int)ptr;
	}

	/// <summary>
	/// Same as xqs for bup elements, which are also 8 bytes wide.
	/// </summary>
	internal static unsafe void xqt(std.btm* a, uint _Newcapacity)
	{
		std.bup* ptr = xqx((std.btt*)a, _Newcapacity);
		*(int*)a = (int)ptr;
		*(int*)((byte*)a + 4) = (int)ptr;
		*(int*)((byte*)a + 8) = (int)_Newcapacity * 8 + (int)ptr;
	}

	/// <summary>
	/// Same reset for 24-byte elements: capacity 10 puts end of storage 240 bytes past start.
	/// </summary>
	internal static unsafe void xqu(std.abp* a, uint _Newcapacity)
	{
		std.qc* ptr = xqy((std.abs*)a, _Newcapacity);
		*(int*)a = (int)ptr;
		*(int*)((byte*)a + 4) = (int)ptr;
		*(int*)((byte*)a + 8) = (int)_Newcapacity * 24 + (int)ptr;
	}

	internal static unsafe std.buv* xqv(std.buu* a, uint _Count)
	{
		if (_Count > 33554431)
		{
			ttf();
		}
		uint num = _Count * 128;
		void* result;
		if (num >= 4096u)
		{
			result = twr(num);
		}
		else
		{
			if (num != 0)
			{
				result = @new(num);
			}
			else
			{
				result = null;
			}
		}
		return (std.buv*)result;
	}

	internal static unsafe std.bux* xqw(std.buw* a, uint _Count)
	{
		if (_Count > 536870911)
		{
			ttf();
		}
		uint num = _Count * 8;
		void* result;
		if (num >= 4096u)
		{
			result = twr(num);
		}
		else
		{
			if (num != 0)
			{
				result = @new(num);
			}
			else
			{
				result = null;
			}
		}
		return (std.bux*)result;
	}

	/// <summary>
	/// Identical to xqw, for bup elements.
	/// </summary>
	internal static unsafe std.bup* xqx(std.btt* a, uint _Count)
	{
		if (_Count > 536870911)
		{
			ttf();
		}
		uint num = _Count * 8;
		void* result;
		if (num >= 4096u)
		{
			result = twr(num);
		}
		else
		{
			if (num != 0)
			{
				result = @new(num);
			}
			else
			{
				result = null;
			}
		}
		return (std.bup*)result;
	}

	/// <summary>
	/// Same scheme for 24-byte elements, where 178956970 * 24 = 4294967280 is the largest size that
	/// fits in 32 bits.
	/// </summary>
	internal static unsafe std.qc* xqy(std.abs* a, uint _Count)
	{
		if (_Count > 178956970)
		{
			ttf();
		}
		uint num = _Count * 24;
		void* result;
		if (num >= 4096u)
		{
			result = twr(num);
		}
		else
		{
			if (num != 0)
			{
				result = @new(num);
			}
			else
			{
				result = null;
			}
		}
		return (std.qc*)result;
	}

	/// <summary>
	/// Passes the range and destination to xri with the container reinterpreted as its allocator;
	/// xra, xrb and xrc forward in the same way to xrk, xrm and xro.
	/// </summary>
	internal static unsafe std.buv* xqz(std.btr* __unnamed000, std.buv* _First, std.buv* _Last, std.buv* _Dest)
	{
		return xri(_First, _Last, _Dest, (std.buu*)__unnamed000);
	}

	internal static unsafe std.bux* xra(std.bts* __unnamed000, std.bux* _First, std.bux* _Last, std.bux* _Dest)
	{
		return xrk(_First, _Last, _Dest, (std.buw*)__unnamed000);
	}

	internal static unsafe std.bup* xrb(std.btm* __unnamed000, std.bup* _First, std.bup* _Last, std.bup* _Dest)
	{
		return xrm(_First, _Last, _Dest, (std.btt*)__unnamed000);
	}

	internal static unsafe std.qc* xrc(std.abp* __unnamed000, std.qc* _First, std.qc* _Last, std.qc* _Dest)
	{
		return xro(_First, _Last, _Dest, (std.abs*)__unnamed000);
	}

	/// <summary>
	/// Returns the byte size for a count of 128-byte elements under the same limit as xqv, without
	/// allocating. xre shifts by 3 for 8-byte elements and xrf multiplies by 24, each with its
	/// matching limit.
	/// </summary>
	internal static uint xrd(uint _Count)
	{
		if (_Count > 33554431)
		{
			ttf();
		}
		return _Count * 128;
	}

	internal static uint xre(uint _Count)
	{
		if (_Count > 536870911)
		{
			ttf();
		}
		return _Count << 3;
	}

	internal static uint xrf(uint _Count)
	{
		if (_Count > 178956970)
		{
			ttf();
		}
		return _Count * 24;
	}

	/// <summary>
	/// Zeroes both words of a bvn.
	/// </summary>
	internal static unsafe std.bvn* xrh(std.bvn* ptr)
	{
		*(int*)ptr = 0;
		*(int*)((byte*)ptr + 4) = 0;
		return ptr;
	}

	/// <summary>
	/// Returns the pointer stored in the iterator slot; xrl, xrn and xrp do the same for their
	/// element types.
	/// </summary>
	internal static unsafe std.buv* xrj(std.buv** _It)
	{
		return (std.buv*)*(int*)_It;
	}

	internal static unsafe std.bux* xrl(std.bux** _It)
	{
		return (std.bux*)*(int*)_It;
	}

	internal static unsafe std.bup* xrn(std.bup** _It)
	{
		return (std.bup*)*(int*)_It;
	}

	internal static unsafe std.qc* xrp(std.qc** _It)
	{
		return (std.qc*)*(int*)_It;
	}

	/// <summary>
	/// Commits the guard by copying the current position in the second word into the first and
	/// returning it. After this, the range from first to second is empty, so an unwind releases
	/// nothing.
	/// </summary>
	internal static unsafe std.qc* xrr(std.bvp* ptr)
	{
		int result = *(int*)((byte*)ptr + 4);
		*(int*)ptr = result;
		return (std.qc*)result;
	}

	/// <summary>
	/// Starts a guard with first and second words both set to _Dest, so the guarded range is empty,
	/// and stores the allocator in the third word.
	/// </summary>
	internal static unsafe std.bvp* xrt(std.bvp* ptr, std.qc* _Dest, std.abs* _Al_)
	{
		*(int*)ptr = (int)_Dest;
		*(int*)((byte*)ptr + 4) = (int)_Dest;
		*(int*)((byte*)ptr + 8) = (int)_Al_;
		return ptr;
	}

	internal static unsafe std.bux* xru(std.bvq* ptr)
	{
		int result = *(int*)((byte*)ptr + 4);
		*(int*)ptr = result;
		return (std.bux*)result;
	}

	/// <summary>
	/// Unwinds the guard by releasing every element from the first word up to the second, passing
	/// each nonzero offset-4 word to udm. Once xru has copied the second word into the first, the
	/// loop body never runs.
	/// </summary>
	internal static unsafe void xrv(std.bvq* __ptmf___)
	{
		std.bux* last = (std.bux*)*(int*)((byte*)__ptmf___ + 4);
		std.bux* ptr = (std.bux*)*(int*)__ptmf___;
		if (ptr != last)
		{
			do
			{
				uint num2 = (uint)*(int*)((byte*)ptr + 4);
				if (num2 != 0)
				{
					udm(num2);
				}
				ptr = (std.bux*)((byte*)ptr + 8);
			}
			while (ptr != last);
		}
	}

	/// <summary>
	/// Same setup as xrt for 8-byte bux elements, later read by xru and xrv.
	/// </summary>
	internal static unsafe std.bvq* xrw(std.bvq* ptr, std.bux* _Dest, std.buw* _Al_)
	{
		*(int*)ptr = (int)_Dest;
		*(int*)((byte*)ptr + 4) = (int)_Dest;
		*(int*)((byte*)ptr + 8) = (int)_Al_;
		return ptr;
	}

	/// <summary>
	/// Commit for the 128-byte guard, working like xrr.
	/// </summary>
	internal static unsafe std.buv* xrx(std.bvr* ptr)
	{
		int result = *(int*)((byte*)ptr + 4);
		*(int*)ptr = result;
		return (std.buv*)result;
	}

	/// <summary>
	/// Setup for the 128-byte guard that xse advances.
	/// </summary>
	internal static unsafe std.bvr* xrz(std.bvr* ptr, std.buv* _Dest, std.buu* _Al_)
	{
		*(int*)ptr = (int)_Dest;
		*(int*)((byte*)ptr + 4) = (int)_Dest;
		*(int*)((byte*)ptr + 8) = (int)_Al_;
		return ptr;
	}

	/// <summary>
	/// Commit for the bup guard, working like xrr.
	/// </summary>
	internal static unsafe std.bup* xsa(std.bvs* ptr)
	{
		int result = *(int*)((byte*)ptr + 4);
		*(int*)ptr = result;
		return (std.bup*)result;
	}

	internal static unsafe void xsb(std.bvs* __ptmf___)
	{
	}

	internal static unsafe std.bvs* xsc(std.bvs* ptr, std.bup* _Dest, std.btt* _Al_)
	{
		*(int*)ptr = (int)_Dest;
		*(int*)((byte*)ptr + 4) = (int)_Dest;
		*(int*)((byte*)ptr + 8) = (int)_Al_;
		return ptr;
	}

	/// <summary>
	/// Builds an element at the guard's current position through xss from b, then advances the
	/// position by one 128-byte element. xss runs first, so if it throws the position still marks
	/// the last finished element.
	/// </summary>
	internal static unsafe void xse(std.bvr* ptr, std.buv* b)
	{
		xss((std.buv*)*(int*)((byte*)ptr + 4), b);
		*(int*)((byte*)ptr + 4) = *(int*)((byte*)ptr + 4) + 128;
	}

	internal static unsafe std.buv* xsi(std.buv* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Builds at _Ptr from a through xss; the allocator argument is not read.
	/// </summary>
	internal static unsafe void xsj(std.buu* __unnamed000, std.buv* _Ptr, std.buv* a)
	{
		xss(_Ptr, a);
	}

	internal static unsafe std.bux* xsk(std.bux* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.bup* xsm(std.bup* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.qc* xso(std.qc* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void xsy(std.bvy* a)
	{
		uint num = (uint)*(int*)a;
		if (num != 0)
		{
			xor(num);
		}
	}

	internal static unsafe void xsz(std.bvz* a)
	{
		uint num = (uint)*(int*)a;
		if (num != 0)
		{
			xon(num);
		}
	}

	internal static unsafe void xta(std.bwa* a)
	{
		uint num = (uint)*(int*)a;
		if (num != 0)
		{
			xom(num);
		}
	}

	/// <summary>
	/// Returns a unchanged and ignores _Al; xtc, xtd and xte do the same.
	/// </summary>
	internal static unsafe std.buu* xtb(std.buu* a, std.buu* _Al)
	{
		return a;
	}

	internal static unsafe std.buw* xtc(std.buw* a, std.buw* _Al)
	{
		return a;
	}

	internal static unsafe std.btt* xtd(std.btt* a, std.btt* _Al)
	{
		return a;
	}

	internal static unsafe std.abs* xte(std.abs* a, std.abs* _Al)
	{
		return a;
	}

	/// <summary>
	/// Returns the iterator as an untyped pointer; xtg, xth and xti do the same for their element
	/// types.
	/// </summary>
	internal static unsafe void* xtf(std.bup* _It)
	{
		return (void*)_It;
	}

	internal static unsafe void* xtg(std.buv* _It)
	{
		return (void*)_It;
	}

	internal static unsafe void* xth(std.bux* _It)
	{
		return (void*)_It;
	}

	internal static unsafe void* xti(std.qc* _It)
	{
		return (void*)_It;
	}

	/// <summary>
	/// Zeroes the three words of __ptmf___ and ignores _Val1, so nothing from the passed allocator
	/// is stored; xtk, xtl and xtm behave the same.
	/// </summary>
	internal static unsafe std.buy* xtj(std.buy* __ptmf___, std._One_then_variadic_args_t __unnamed000, std.buu* _Val1)
	{
		*(int*)__ptmf___ = 0;
		*(int*)((byte*)__ptmf___ + 4) = 0;
		*(int*)((byte*)__ptmf___ + 8) = 0;
		return __ptmf___;
	}

	internal static unsafe std.buz* xtk(std.buz* __ptmf___, std._One_then_variadic_args_t __unnamed000, std.buw* _Val1)
	{
		*(int*)__ptmf___ = 0;
		*(int*)((byte*)__ptmf___ + 4) = 0;
		*(int*)((byte*)__ptmf___ + 8) = 0;
		return __ptmf___;
	}

	internal static unsafe std.bva* xtl(std.bva* __ptmf___, std._One_then_variadic_args_t __unnamed000, std.btt* _Val1)
	{
		*(int*)__ptmf___ = 0;
		*(int*)((byte*)__ptmf___ + 4) = 0;
		*(int*)((byte*)__ptmf___ + 8) = 0;
		return __ptmf___;
	}

	internal static unsafe std.abv* xtm(std.abv* __ptmf___, std._One_then_variadic_args_t __unnamed000, std.abs* _Val1)
	{
		*(int*)__ptmf___ = 0;
		*(int*)((byte*)__ptmf___ + 4) = 0;
		*(int*)((byte*)__ptmf___ + 8) = 0;
		return __ptmf___;
	}

	internal static unsafe std.buu* xtn(std.buu* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.buw* xto(std.buw* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.btt* xtp(std.btt* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.abs* xtq(std.abs* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Has an empty body, so nothing is freed through this overload.
	/// </summary>
	internal static unsafe void delete(void* A_0, void* A_1, iq.__clr_placement_new_t A_2)
	{
	}

	/// <summary>
	/// Returns _Where unchanged and allocates nothing; the same overload recurs below for other tag
	/// types.
	/// </summary>
	internal static unsafe void* @new(uint __unnamed000, void* _Where, iq.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Copies _SourceSize bytes from _Source to _Destination after checks. A zero _SourceSize
	/// returns 0 before any pointer check, so null pointers pass in that case. A null _Destination
	/// or _Source sets errno to EINVAL (22) and returns it; a destination smaller than the source
	/// sets and returns ERANGE (34); both paths call _invalid_parameter_noinfo first. Copying 8
	/// bytes into a 4-byte destination therefore returns 34 and copies nothing; otherwise memmove
	/// runs, so overlapping ranges are allowed.
	/// </summary>
	internal static unsafe int xtt(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		int result;
		if (_SourceSize == 0)
		{
			result = 0;
		}
		else
		{
			if (_Destination == null)
			{
				*(_errno()) = 22;
				_invalid_parameter_noinfo();
				result = 22;
			}
			else
			{
				if (_Source == null)
				{
					*(_errno()) = 22;
					_invalid_parameter_noinfo();
					result = 22;
				}
				else
				{
					if (_DestinationSize < _SourceSize)
					{
						*(_errno()) = 34;
						_invalid_parameter_noinfo();
						result = 34;
					}
					else
					{
						memmove(_Destination, _Source, _SourceSize);
						result = 0;
					}
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Stores the result of tvy in the static field inw; each initializer pair in this file stores
	/// tvy and uaq results in its own fields.
	/// </summary>
	internal static void xtu()
	{
		inw = tvy();
	}

	internal static void xtv()
	{
		inu = uaq();
	}

	/// <summary>
	/// Stores the result of xtx in inr.
	/// </summary>
	internal static void xtw()
	{
		inr = xtx();
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, jw.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Same checks, order and return codes as xtt.
	/// </summary>
	internal static unsafe int xtz(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		int result;
		if (_SourceSize == 0)
		{
			result = 0;
		}
		else
		{
			if (_Destination == null)
			{
				*(_errno()) = 22;
				_invalid_parameter_noinfo();
				result = 22;
			}
			else
			{
				if (_Source == null)
				{
					*(_errno()) = 22;
					_invalid_parameter_noinfo();
					result = 22;
				}
				else
				{
					if (_DestinationSize < _SourceSize)
					{
						*(_errno()) = 34;
						_invalid_parameter_noinfo();
						result = 34;
					}
					else
					{
						memmove(_Destination, _Source, _SourceSize);
						result = 0;
					}
				}
			}
		}
		return result;
	}

	internal static void xua()
	{
		ioa = tvy();
	}

	internal static void xub()
	{
		iny = uaq();
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, al.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Same checked copy as xtt: 0 on success or zero size, 22 for a null pointer, 34 when the
	/// destination is too small.
	/// </summary>
	internal static unsafe int xuc(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		int result;
		if (_SourceSize == 0)
		{
			result = 0;
		}
		else
		{
			if (_Destination == null)
			{
				*(_errno()) = 22;
				_invalid_parameter_noinfo();
				result = 22;
			}
			else
			{
				if (_Source == null)
				{
					*(_errno()) = 22;
					_invalid_parameter_noinfo();
					result = 22;
				}
				else
				{
					if (_DestinationSize < _SourceSize)
					{
						*(_errno()) = 34;
						_invalid_parameter_noinfo();
						result = 34;
					}
					else
					{
						memmove(_Destination, _Source, _SourceSize);
						result = 0;
					}
				}
			}
		}
		return result;
	}

	internal static void xud()
	{
		ioe = tvy();
	}

	internal static void xue()
	{
		ioc = uaq();
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, az.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Same checked copy as xtt.
	/// </summary>
	internal static unsafe int xuf(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		int result;
		if (_SourceSize == 0)
		{
			result = 0;
		}
		else
		{
			if (_Destination == null)
			{
				*(_errno()) = 22;
				_invalid_parameter_noinfo();
				result = 22;
			}
			else
			{
				if (_Source == null)
				{
					*(_errno()) = 22;
					_invalid_parameter_noinfo();
					result = 22;
				}
				else
				{
					if (_DestinationSize < _SourceSize)
					{
						*(_errno()) = 34;
						_invalid_parameter_noinfo();
						result = 34;
					}
					else
					{
						memmove(_Destination, _Source, _SourceSize);
						result = 0;
					}
				}
			}
		}
		return result;
	}

	internal static void xug()
	{
		ioi = tvy();
	}

	internal static void xuh()
	{
		iog = uaq();
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, ih.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Same checked copy as xtt.
	/// </summary>
	internal static unsafe int xui(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		int result;
		if (_SourceSize == 0)
		{
			result = 0;
		}
		else
		{
			if (_Destination == null)
			{
				*(_errno()) = 22;
				_invalid_parameter_noinfo();
				result = 22;
			}
			else
			{
				if (_Source == null)
				{
					*(_errno()) = 22;
					_invalid_parameter_noinfo();
					result = 22;
				}
				else
				{
					if (_DestinationSize < _SourceSize)
					{
						*(_errno()) = 34;
						_invalid_parameter_noinfo();
						result = 34;
					}
					else
					{
						memmove(_Destination, _Source, _SourceSize);
						result = 0;
					}
				}
			}
		}
		return result;
	}

	internal static void xuj()
	{
		iom = tvy();
	}

	internal static void xuk()
	{
		iok = uaq();
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, mb.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Same checked copy as xtt.
	/// </summary>
	internal static unsafe int xul(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		int result;
		if (_SourceSize == 0)
		{
			result = 0;
		}
		else
		{
			if (_Destination == null)
			{
				*(_errno()) = 22;
				_invalid_parameter_noinfo();
				result = 22;
			}
			else
			{
				if (_Source == null)
				{
					*(_errno()) = 22;
					_invalid_parameter_noinfo();
					result = 22;
				}
				else
				{
					if (_DestinationSize < _SourceSize)
					{
						*(_errno()) = 34;
						_invalid_parameter_noinfo();
						result = 34;
					}
					else
					{
						memmove(_Destination, _Source, _SourceSize);
						result = 0;
					}
				}
			}
		}
		return result;
	}

	internal static void xum()
	{
		jdg = tvy();
	}

	internal static void xun()
	{
		jde = uaq();
	}

	/// <summary>
	/// Stores the result of ukv in jdc.
	/// </summary>
	internal static void xuo()
	{
		jdc = ukv();
	}

	/// <summary>
	/// Registers xwa with _atexit_m so it runs at exit.
	/// </summary>
	internal static unsafe void xvz()
	{
		_atexit_m((delegate*<void>)(&xwa));
	}

	/// <summary>
	/// Stores the result of vna in ism.
	/// </summary>
	internal static void ygp()
	{
		ism = vna();
	}

	/// <summary>
	/// Stores the result of vnb in ioo.
	/// </summary>
	internal static void ykm()
	{
		ioo = vnb();
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, hj.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Same checked copy as xtt.
	/// </summary>
	internal static unsafe int ykn(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		int result;
		if (_SourceSize == 0)
		{
			result = 0;
		}
		else
		{
			if (_Destination == null)
			{
				*(_errno()) = 22;
				_invalid_parameter_noinfo();
				result = 22;
			}
			else
			{
				if (_Source == null)
				{
					*(_errno()) = 22;
					_invalid_parameter_noinfo();
					result = 22;
				}
				else
				{
					if (_DestinationSize < _SourceSize)
					{
						*(_errno()) = 34;
						_invalid_parameter_noinfo();
						result = 34;
					}
					else
					{
						memmove(_Destination, _Source, _SourceSize);
						result = 0;
					}
				}
			}
		}
		return result;
	}

	internal static void yko()
	{
		jek = tvy();
	}

	internal static void ykp()
	{
		jei = uaq();
	}

	/// <summary>
	/// Registers ymb with _atexit_m so it runs at exit.
	/// </summary>
	internal static unsafe void yma()
	{
		_atexit_m((delegate*<void>)(&ymb));
	}

	/// <summary>
	/// Stores the result of wjd in jdk; ymz stores wje in jdi.
	/// </summary>
	internal static void ymy()
	{
		jdk = wjd();
	}

	internal static void ymz()
	{
		jdi = wje();
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, fo.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Same checked copy as xtt.
	/// </summary>
	internal static unsafe int yna(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		int result;
		if (_SourceSize == 0)
		{
			result = 0;
		}
		else
		{
			if (_Destination == null)
			{
				*(_errno()) = 22;
				_invalid_parameter_noinfo();
				result = 22;
			}
			else
			{
				if (_Source == null)
				{
					*(_errno()) = 22;
					_invalid_parameter_noinfo();
					result = 22;
				}
				else
				{
					if (_DestinationSize < _SourceSize)
					{
						*(_errno()) = 34;
						_invalid_parameter_noinfo();
						result = 34;
					}
					else
					{
						memmove(_Destination, _Source, _SourceSize);
						result = 0;
					}
				}
			}
		}
		return result;
	}

	internal static void ynb()
	{
		jeo = tvy();
	}

	internal static void ync()
	{
		jem = uaq();
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, ky.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Same checked copy as xtt.
	/// </summary>
	internal static unsafe int ynd(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		int result;
		if (_SourceSize == 0)
		{
			result = 0;
		}
		else
		{
			if (_Destination == null)
			{
				*(_errno()) = 22;
				_invalid_parameter_noinfo();
				result = 22;
			}
			else
			{
				if (_Source == null)
				{
					*(_errno()) = 22;
					_invalid_parameter_noinfo();
					result = 22;
				}
				else
				{
					if (_DestinationSize < _SourceSize)
					{
						*(_errno()) = 34;
						_invalid_parameter_noinfo();
						result = 34;
					}
					else
					{
						memmove(_Destination, _Source, _SourceSize);
						result = 0;
					}
				}
			}
		}
		return result;
	}

	internal static void yne()
	{
		jes = tvy();
	}

	internal static void ynf()
	{
		jeq = uaq();
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, ir.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Same checked copy as xtt.
	/// </summary>
	internal static unsafe int yng(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		int result;
		if (_SourceSize == 0)
		{
			result = 0;
		}
		else
		{
			if (_Destination == null)
			{
				*(_errno()) = 22;
				_invalid_parameter_noinfo();
				result = 22;
			}
			else
			{
				if (_Source == null)
				{
					*(_errno()) = 22;
					_invalid_parameter_noinfo();
					result = 22;
				}
				else
				{
					if (_DestinationSize < _SourceSize)
					{
						*(_errno()) = 34;
						_invalid_parameter_noinfo();
						result = 34;
					}
					else
					{
						memmove(_Destination, _Source, _SourceSize);
						result = 0;
					}
				}
			}
		}
		return result;
	}

	internal static void ynh()
	{
		jew = tvy();
	}

	internal static void yni()
	{
		jeu = uaq();
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, dy.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Same checked copy as xtt.
	/// </summary>
	internal static unsafe int ynj(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		int result;
		if (_SourceSize == 0)
		{
			result = 0;
		}
		else
		{
			if (_Destination == null)
			{
				*(_errno()) = 22;
				_invalid_parameter_noinfo();
				result = 22;
			}
			else
			{
				if (_Source == null)
				{
					*(_errno()) = 22;
					_invalid_parameter_noinfo();
					result = 22;
				}
				else
				{
					if (_DestinationSize < _SourceSize)
					{
						*(_errno()) = 34;
						_invalid_parameter_noinfo();
						result = 34;
					}
					else
					{
						memmove(_Destination, _Source, _SourceSize);
						result = 0;
					}
				}
			}
		}
		return result;
	}

	internal static void ynk()
	{
		jfa = tvy();
	}

	internal static void ynl()
	{
		jey = uaq();
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, gl.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Same checked copy as xtt.
	/// </summary>
	internal static unsafe int ynm(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		int result;
		if (_SourceSize == 0)
		{
			result = 0;
		}
		else
		{
			if (_Destination == null)
			{
				*(_errno()) = 22;
				_invalid_parameter_noinfo();
				result = 22;
			}
			else
			{
				if (_Source == null)
				{
					*(_errno()) = 22;
					_invalid_parameter_noinfo();
					result = 22;
				}
				else
				{
					if (_DestinationSize < _SourceSize)
					{
						*(_errno()) = 34;
						_invalid_parameter_noinfo();
						result = 34;
					}
					else
					{
						memmove(_Destination, _Source, _SourceSize);
						result = 0;
					}
				}
			}
		}
		return result;
	}

	internal static void ynn()
	{
		jfe = tvy();
	}

	internal static void yno()
	{
		jfc = uaq();
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, bc.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Same checked copy as xtt.
	/// </summary>
	internal static unsafe int ynp(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		int result;
		if (_SourceSize == 0)
		{
			result = 0;
		}
		else
		{
			if (_Destination == null)
			{
				*(_errno()) = 22;
				_invalid_parameter_noinfo();
				result = 22;
			}
			else
			{
				if (_Source == null)
				{
					*(_errno()) = 22;
					_invalid_parameter_noinfo();
					result = 22;
				}
				else
				{
					if (_DestinationSize < _SourceSize)
					{
						*(_errno()) = 34;
						_invalid_parameter_noinfo();
						result = 34;
					}
					else
					{
						memmove(_Destination, _Source, _SourceSize);
						result = 0;
					}
				}
			}
		}
		return result;
	}

	internal static void ynq()
	{
		jfi = tvy();
	}

	internal static void ynr()
	{
		jfg = uaq();
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, iv.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Same checked copy as xtt.
	/// </summary>
	internal static unsafe int yns(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		int result;
		if (_SourceSize == 0)
		{
			result = 0;
		}
		else
		{
			if (_Destination == null)
			{
				*(_errno()) = 22;
				_invalid_parameter_noinfo();
				result = 22;
			}
			else
			{
				if (_Source == null)
				{
					*(_errno()) = 22;
					_invalid_parameter_noinfo();
					result = 22;
				}
				else
				{
					if (_DestinationSize < _SourceSize)
					{
						*(_errno()) = 34;
						_invalid_parameter_noinfo();
						result = 34;
					}
					else
					{
						memmove(_Destination, _Source, _SourceSize);
						result = 0;
					}
				}
			}
		}
		return result;
	}

	internal static void ynt()
	{
		jfm = tvy();
	}

	internal static void ynu()
	{
		jfk = uaq();
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, ij.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Same checked copy as xtt.
	/// </summary>
	internal static unsafe int ynv(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		int result;
		if (_SourceSize == 0)
		{
			result = 0;
		}
		else
		{
			if (_Destination == null)
			{
				*(_errno()) = 22;
				_invalid_parameter_noinfo();
				result = 22;
			}
			else
			{
				if (_Source == null)
				{
					*(_errno()) = 22;
					_invalid_parameter_noinfo();
					result = 22;
				}
				else
				{
					if (_DestinationSize < _SourceSize)
					{
						*(_errno()) = 34;
						_invalid_parameter_noinfo();
						result = 34;
					}
					else
					{
						memmove(_Destination, _Source, _SourceSize);
						result = 0;
					}
				}
			}
		}
		return result;
	}

	internal static void ynw()
	{
		jfq = tvy();
	}

	internal static void ynx()
	{
		jfo = uaq();
	}

	/// <summary>
	/// Like the other placement overloads, returns _Where without allocating.
	/// </summary>
	internal static unsafe void* @new(uint __unnamed000, void* _Where, af.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}
}

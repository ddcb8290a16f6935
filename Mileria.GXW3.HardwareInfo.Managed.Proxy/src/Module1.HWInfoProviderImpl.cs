/*
 * Helpers that work on native memory for a hardware-information provider bridge. Most methods read
 * and write raw pointers at fixed byte offsets: they set up and read string headers, allocate
 * buffers, swap and release shared-pointer pairs, hold a monitor lock for a scope and run a guard
 * that detaches a provider. A few others answer provider queries with fixed limits. Allocation
 * goes through cpc, coh and cnl: requests of 4096 bytes or more go to cqi for 32-byte alignment,
 * and smaller nonzero requests go to @new. Struct layouts here use 4-byte pointers, so a second
 * pointer field sits at offset 4.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.ServiceBus.Native;
using Mileria.GXW3.HardwareInfo.Native;

internal partial class Module1
{
	/// <summary>
	/// Placement form: no memory is allocated, and the caller's address comes back unchanged, so
	/// the caller owns the storage.
	/// </summary>
	internal static unsafe void* @new(uint _Size, void* _Where)
	{
		return _Where;
	}

	internal static int ckh()
	{
		return int.MaxValue;
	}

	internal static unsafe void cks(std.exception_ptr* self)
	{
		// Releases the exception pointer in place; the storage behind self stays with the caller.
		__ExceptionPtrDestroy(self);
	}

	[SpecialName]
	internal static unsafe std.exception_ptr* ckt(std.exception_ptr* self, std.exception_ptr* _Rhs)
	{
		// Copies _Rhs into self and returns self so that assignments can be chained.
		__ExceptionPtrCopy(self, _Rhs);
		return self;
	}

	internal static unsafe void* ckv(uint _Bytes)
	{
		return (void*)@new(_Bytes);
	}

	internal static uint ckx(uint _Len)
	{
		return _Len;
	}

	internal static unsafe void cky(std._Container_base0* self)
	{
	}

	internal static unsafe void ckz(std._Container_base0* self, std._Container_base0* other)
	{
	}

	internal static unsafe void cla(std._Container_base0* self, std._Fake_allocator* allocator)
	{
	}

	/// <summary>
	/// Records the parent container's first word in the iterator. A null parent stores zero, so the
	/// iterator holds no owner.
	/// </summary>
	internal static unsafe void cld(std._Iterator_base12* self, std._Container_base12* _Parent)
	{
		if (_Parent == null)
		{
			std._Iterator_base12* ptr = self;
			*(int*)ptr = 0;
		}
		else
		{
			*(int*)self = *(int*)_Parent;
		}
	}

	internal static unsafe std._Fake_proxy_ptr_impl* cle(std._Fake_proxy_ptr_impl* self, std._Fake_allocator* allocator, std._Container_base0* container)
	{
		return self;
	}

	internal static unsafe void clf(std._Fake_proxy_ptr_impl* self)
	{
	}

	[SpecialName]
	internal static unsafe std.dv* clg(std.dv* self, std.dv* other)
	{
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool clu(type_info* self, type_info* _Other)
	{
		// Both sides skip the first 4 bytes of each type_info and compare the data that follows; a
		// compare result of 0 counts as equal.
		return __std_type_info_compare((__std_type_info_data*)((byte*)self + 4), (__std_type_info_data*)((byte*)_Other + 4)) == 0;
	}

	internal static unsafe void cmc(std._Ref_count_base* self)
	{
	}

	/// <summary>
	/// Sets both counters at offsets 4 and 8 to 1, so a new control block starts with one owner.
	/// </summary>
	internal static unsafe std._Ref_count_base* cmf(std._Ref_count_base* self)
	{
		*(int*)((byte*)self + 4) = 1;
		*(int*)((byte*)self + 8) = 1;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CreateHWInfoProvider(std.eh* detacher, std.ei* service)
	{
		// Forwards both the detacher and the service to cop and returns its success flag
		// unchanged.
		return cop(detacher, service);
	}

	internal static unsafe void cmy(std.fs* self)
	{
	}

	internal static unsafe void cmz(std.ft* self)
	{
	}

	internal static unsafe void cna(std.fw* self)
	{
	}

	internal static unsafe void cnb(std.fx* self)
	{
	}

	internal static unsafe std.gd* cnc(std.dx* self)
	{
		return (std.gd*)self;
	}

	internal static unsafe std.gd* hua(std.dx* self)
	{
		return (std.gd*)self;
	}

	/// <summary>
	/// Puts an empty wide-string header in place: length 0 at offset 16, capacity 7 at offset 20
	/// and a zero terminator in the inline buffer. The capacity must stay below 8 so that cnj keeps
	/// reading the inline buffer and not a pointer.
	/// </summary>
	internal static unsafe void cne(std.dx* self)
	{
		*(int*)((byte*)self + 16) = 0;
		*(int*)((byte*)self + 20) = 7;
		*(short*)self = 0;
	}

	internal static unsafe void cni(std.fw._Bxty* self)
	{
	}

	/// <summary>
	/// Picks the character storage. When the capacity at offset 20 is below 8, the characters sit
	/// inline at self. At 8 or more, the first word holds a heap pointer. For example, capacity 7
	/// gives self, and capacity 15 gives *(char**)self.
	/// </summary>
	internal static unsafe char* cnj(std.fw* self)
	{
		char* result = (char*)self;
		if (*(uint*)((byte*)self + 20) >= 8)
		{
			result = *(char**)self;
		}
		return result;
	}

	internal static unsafe char* hub(std.fw* self)
	{
		char* result = (char*)self;
		if (*(uint*)((byte*)self + 20) >= 8)
		{
			result = *(char**)self;
		}
		return result;
	}

	internal static unsafe std.gd* cnk(std.gd* self, std.gd* _Al)
	{
		return self;
	}

	internal static unsafe char* cnl(std.gd* self, uint _Count)
	{
		if (_Count > int.MaxValue)
		{
			cku();
		}
		uint num = _Count * 2;
		void* result;
		if (num >= 4096)
		{
			result = cqi(num);
		}
		else if (num != 0)
		{
			result = @new(num);
		}
		else
		{
			result = null;
		}
		return (char*)result;
	}

	/// <summary>
	/// Returns the pointer to the larger value. On a tie _Left wins, so for 5 and 5 the caller gets
	/// _Left back.
	/// </summary>
	internal static unsafe uint* cnm(uint* _Left, uint* _Right)
	{
		uint* result;
		if (*_Left >= *_Right)
		{
			result = _Left;
		}
		else
		{
			result = _Right;
		}
		return result;
	}

	internal static unsafe std.gf* cno(std.dw* self)
	{
		return (std.gf*)self;
	}

	internal static unsafe std.gf* huc(std.dw* self)
	{
		return (std.gf*)self;
	}

	/// <summary>
	/// Puts an empty narrow-string header in place: length 0, capacity 15 and a zero first byte.
	/// This matches the threshold of 16 used by cnu and cog.
	/// </summary>
	internal static unsafe void cnq(std.dw* self)
	{
		*(int*)((byte*)self + 16) = 0;
		*(int*)((byte*)self + 20) = 15;
		*(sbyte*)self = 0;
	}

	internal static unsafe void cnt(std.fx._Bxty* self)
	{
	}

	/// <summary>
	/// Same rule as cnj, but for byte strings: a capacity of 16 or more means the first word points
	/// to heap storage.
	/// </summary>
	internal static unsafe sbyte* cnu(std.fx* self)
	{
		sbyte* result = (sbyte*)self;
		if (*(uint*)((byte*)self + 20) >= 16)
		{
			result = *(sbyte**)self;
		}
		return result;
	}

	internal static unsafe std.gf* cnv(std.gf* self, std.gf* _Al)
	{
		return self;
	}

	internal static unsafe std.gd* cny(std.fs* self)
	{
		return (std.gd*)self;
	}

	internal static unsafe std.gd* hue(std.fs* self)
	{
		return (std.gd*)self;
	}

	internal static unsafe uint cnz(std.dx* self)
	{
		return 2147483646u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool coa(std.fw* self)
	{
		return *(uint*)((byte*)self + 20) >= 8;
	}

	internal static unsafe std.gd* cob(std.gd* self)
	{
		return self;
	}

	internal static unsafe std.gf* coc(std.ft* self)
	{
		return (std.gf*)self;
	}

	internal static unsafe std.gf* huf(std.ft* self)
	{
		return (std.gf*)self;
	}

	internal static unsafe void cod(std.dw* self, std.dw* _Right)
	{
	}

	internal static unsafe uint coe(std.dw* self)
	{
		return 2147483647u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool cog(std.fx* self)
	{
		return *(uint*)((byte*)self + 20) >= 16;
	}

	internal static unsafe sbyte* coh(std.gf* self, uint _Count)
	{
		void* result;
		if (_Count >= 4096)
		{
			result = cqi(_Count);
		}
		else if (_Count != 0)
		{
			result = @new(_Count);
		}
		else
		{
			result = null;
		}
		return (sbyte*)result;
	}

	internal static unsafe void coj(sbyte* _Left, sbyte* _Right)
	{
		*_Left = *_Right;
	}

	internal static unsafe void cok(char* _Left, char* _Right)
	{
		*(short*)_Left = *(short*)_Right;
	}

	/// <summary>
	/// Counts 16-bit units up to the first zero unit. An empty string returns 0 at once; "ab\0"
	/// returns 2.
	/// </summary>
	internal static unsafe uint col(char* _First)
	{
		char* ptr = _First;
		if (*(short*)_First != 0)
		{
			short num;
			do
			{
				ptr++;
				num = *(short*)ptr;
			}
			while (num != 0);
		}
		return (uint)(ptr - _First);
	}

	/// <summary>
	/// The byte count is _Count doubled because each character is two bytes. memmove lets the
	/// ranges overlap.
	/// </summary>
	internal static unsafe char* com(char* _First1, char* _First2, uint _Count)
	{
		memmove(_First1, _First2, _Count << 1);
		return _First1;
	}

	internal static unsafe uint con(std.gd* allocator)
	{
		return 2147483647u;
	}

	internal static unsafe uint coo(std.gf* allocator)
	{
		return 4294967295u;
	}

	internal static unsafe char* cos(char* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Returns the pointer to the smaller value. On a tie _Left wins, since the test is *_Right
	/// &gt;= *_Left.
	/// </summary>
	internal static unsafe uint* cot(uint* _Left, uint* _Right)
	{
		uint* result;
		if (*_Right >= *_Left)
		{
			result = _Left;
		}
		else
		{
			result = _Right;
		}
		return result;
	}

	internal static unsafe std.gf* cow(std.gf* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void coy(char** _Obj)
	{
	}

	/// <summary>
	/// Copies one 32-bit word, which is the whole pointer under the 4-byte layout these helpers
	/// assume.
	/// </summary>
	internal static unsafe void cpa(char** _Obj, char** value)
	{
		char** ptr = _Obj;
		*(int*)ptr = *(int*)value;
	}

	/// <summary>
	/// Same range guard as cnl: counts above int.MaxValue go to cku before the count is doubled
	/// into bytes.
	/// </summary>
	internal static uint cpb(uint _Count)
	{
		if (_Count > int.MaxValue)
		{
			cku();
		}
		return _Count << 1;
	}

	internal static unsafe void* cpc(uint _Bytes)
	{
		void* result;
		if (_Bytes >= 4096)
		{
			result = cqi(_Bytes);
		}
		else if (_Bytes != 0)
		{
			result = @new(_Bytes);
		}
		else
		{
			result = null;
		}
		return result;
	}

	internal static unsafe void cpe(sbyte** _Obj)
	{
	}

	internal static unsafe void cpf(sbyte** _Obj, sbyte** value)
	{
		sbyte** ptr = _Obj;
		*(int*)ptr = *(int*)value;
	}

	internal static unsafe sbyte* cpg(sbyte* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe void cph(sbyte** _Obj, sbyte** value)
	{
		sbyte** ptr = _Obj;
		*(int*)ptr = *(int*)value;
	}

	internal static unsafe std.fx* cpi(std.fx* _Val)
	{
		return _Val;
	}

	internal static unsafe std.fx* cpj(std.fx* _Val)
	{
		return _Val;
	}

	internal static uint cpk(uint _Count)
	{
		return _Count;
	}

	internal static unsafe void cpl(std.eh* self)
	{
		cpu((std.hg*)self);
	}

	internal static unsafe void cpm(Mileria.GXW3.ServiceBus.Native.am.__l2.ServiceDetacher* self)
	{
		cpu((std.hg*)self);
	}

	internal static unsafe void cpo(std.hg* self)
	{
		cpu(self);
	}

	internal static unsafe std.hl* cpt(std.hg* self)
	{
		// Offset 36 of the hg object holds a pointer to an hl object. cpw, cpx, cqa and cqb test,
		// clear, set and compare this same slot.
		return *(std.hl**)((byte*)self + 36);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool cpw(std.hg* self)
	{
		return *(int*)((byte*)self + 36) == 0;
	}

	internal static unsafe std.hg* cpx(std.hg* self)
	{
		*(int*)((byte*)self + 36) = 0;
		return self;
	}

	internal static unsafe std.fw._Bxty* cpy(std.fw._Bxty* self)
	{
		*(int*)self = 0;
		return self;
	}

	internal static unsafe std.fx._Bxty* cpz(std.fx._Bxty* self)
	{
		*(int*)self = 0;
		return self;
	}

	internal static unsafe void cqa(std.hg* self, std.hl* _Ptr)
	{
		*(std.hl**)((byte*)self + 36) = _Ptr;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool cqb(std.hg* self)
	{
		// True when the slot points back at the object itself, meaning the pointed-to object lives
		// inside self and not somewhere else.
		return *(void**)((byte*)self + 36) == (void*)self;
	}

	internal static unsafe std.gd* cqd(std.gd* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.gf* cqe(std.gf* _Arg)
	{
		return _Arg;
	}

	internal static unsafe char** cqf(char** _Val)
	{
		return _Val;
	}

	internal static unsafe void* cqg(char** _It)
	{
		return _It;
	}

	internal static unsafe char** cqh(char** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Asks for 35 extra bytes so that a 32-byte aligned block fits with room for a 4-byte back
	/// pointer in front of it. When the sum wraps around, it is no larger than _Bytes, and the call
	/// goes to cku. Example: a raw address of 0x1004 gives (0x1004+35)&amp;~31 = 0x1020, and 0x1004
	/// is stored at 0x101C.
	/// </summary>
	internal static unsafe void* cqi(uint _Bytes)
	{
		uint num = _Bytes + 35;
		if (num <= _Bytes)
		{
			cku();
		}
		uint num2 = (uint)@new(num);
		void* result;
		if (num2 != 0)
		{
			void* ptr = (void*)((num2 + 35) & 0xFFFFFFE0u);
			void* ptr2 = (byte*)ptr - 4;
			*(int*)ptr2 = (int)num2;
			result = ptr;
		}
		else
		{
			// A zero address from @new goes to _invalid_parameter_noinfo_noreturn, and result is
			// set to null after that call.
			_invalid_parameter_noinfo_noreturn();
			result = null;
		}
		return result;
	}

	internal static unsafe sbyte** cqj(sbyte** _Val)
	{
		return _Val;
	}

	internal static unsafe void* cqk(sbyte** _It)
	{
		return _It;
	}

	internal static unsafe sbyte** cql(sbyte** _Arg)
	{
		return _Arg;
	}

	internal static unsafe sbyte** cqm(sbyte** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Swaps two (service, control block) pairs field by field: the object pointer at offset 0 and
	/// the reference-count pointer at offset 4. Ownership moves without any count changing.
	/// </summary>
	internal static unsafe void cqn(std.ei* self, std.ei* _Other)
	{
		Mileria.GXW3.ServiceBus.Native.IService* ptr = *(Mileria.GXW3.ServiceBus.Native.IService**)self;
		*(int*)self = *(int*)_Other;
		*(Mileria.GXW3.ServiceBus.Native.IService**)_Other = ptr;
		std._Ref_count_base* ptr3 = *(std._Ref_count_base**)((byte*)self + 4);
		*(int*)((byte*)self + 4) = *(int*)((byte*)_Other + 4);
		*(std._Ref_count_base**)((byte*)_Other + 4) = ptr3;
	}

	internal static unsafe void cqo(std.ei* self)
	{
		// Only a nonzero control block at offset 4 goes to cmd; an empty pair does nothing.
		uint num = *(uint*)((byte*)self + 4);
		if (num != 0)
		{
			cmd(num);
		}
	}

	internal static unsafe void cqp(std.hu* self, std.hu* _Right)
	{
		Mileria.GXW3.ServiceBus.Native.IService* ptr = *(Mileria.GXW3.ServiceBus.Native.IService**)self;
		*(int*)self = *(int*)_Right;
		*(Mileria.GXW3.ServiceBus.Native.IService**)_Right = ptr;
		std._Ref_count_base* ptr3 = *(std._Ref_count_base**)((byte*)self + 4);
		*(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
		*(std._Ref_count_base**)((byte*)_Right + 4) = ptr3;
	}

	internal static unsafe void cqq(std.hu* self)
	{
		uint num = *(uint*)((byte*)self + 4);
		if (num != 0)
		{
			cmd(num);
		}
	}

	internal static unsafe void cqs(Mileria.GXW3.ServiceBus.Native.IService** _Left, Mileria.GXW3.ServiceBus.Native.IService** _Right)
	{
		Mileria.GXW3.ServiceBus.Native.IService* ptr = *_Left;
		*(int*)_Left = *(int*)_Right;
		*_Right = ptr;
	}

	internal static unsafe void cqt(std._Ref_count_base** _Left, std._Ref_count_base** _Right)
	{
		std._Ref_count_base* ptr = *_Left;
		*(int*)_Left = *(int*)_Right;
		*_Right = ptr;
	}

	/// <summary>
	/// Puts an empty pair in place: a null object pointer and a null control block, so cqq has
	/// nothing to release.
	/// </summary>
	internal static unsafe std.hu* cqu(std.hu* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		return self;
	}

	internal static unsafe Mileria.GXW3.ServiceBus.Native.am.__l2.ServiceDetacher* cqv(Mileria.GXW3.ServiceBus.Native.am.__l2.ServiceDetacher* _Arg)
	{
		return _Arg;
	}

	internal static unsafe Mileria.GXW3.ServiceBus.Native.IService** cqx(Mileria.GXW3.ServiceBus.Native.IService** _Arg)
	{
		return _Arg;
	}

	internal static unsafe std._Ref_count_base** cqy(std._Ref_count_base** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void cra(std.hx* self)
	{
		// Passes the detacher stored inline at offset 12 and the word at offset 52 to coq.
		coq((Mileria.GXW3.ServiceBus.Native.am.__l2.ServiceDetacher*)((byte*)self + 12), *(int*)((byte*)self + 52));
	}

	/// <summary>
	/// Runs coq with the detacher at offset 4 and the provider at offset 0, but only while the flag
	/// byte at offset 8 is set. With the flag cleared, the guard does nothing.
	/// </summary>
	internal static unsafe void crd(std.hy* self)
	{
		if (*(byte*)((byte*)self + 8) != 0)
		{
			coq(*(int*)((byte*)self + 4), *(int*)self);
		}
	}

	/// <summary>
	/// Arms the guard: it records the provider and detacher and sets the flag to 1 so that crd will
	/// run them.
	/// </summary>
	internal static unsafe std.hy* cre(std.hy* self, Mileria.GXW3.HardwareInfo.Native.HWInfoProviderImpl* _Ptr_, Mileria.GXW3.ServiceBus.Native.am.__l2.ServiceDetacher* _Dt_)
	{
		*(Mileria.GXW3.HardwareInfo.Native.HWInfoProviderImpl**)self = _Ptr_;
		*(Mileria.GXW3.ServiceBus.Native.am.__l2.ServiceDetacher**)((byte*)self + 4) = _Dt_;
		*(sbyte*)((byte*)self + 8) = 1;
		return self;
	}

	internal static unsafe void crh(std.ia* self)
	{
		cpu((std.hg*)self);
	}

	internal static unsafe Mileria.GXW3.ServiceBus.Native.am.__l2.ServiceDetacher* cri(std.ia* self)
	{
		return (Mileria.GXW3.ServiceBus.Native.am.__l2.ServiceDetacher*)self;
	}

	internal static unsafe Mileria.GXW3.ServiceBus.Native.am.__l2.ServiceDetacher* huh(std.ia* self)
	{
		return (Mileria.GXW3.ServiceBus.Native.am.__l2.ServiceDetacher*)self;
	}

	internal static unsafe Mileria.GXW3.ServiceBus.Native.am.__l2.ServiceDetacher* crk(Mileria.GXW3.ServiceBus.Native.am.__l2.ServiceDetacher* _Val)
	{
		return _Val;
	}

	internal static unsafe Mileria.GXW3.ServiceBus.Native.am.__l2.ServiceDetacher* crm(Mileria.GXW3.ServiceBus.Native.am.__l2.ServiceDetacher* _Arg)
	{
		return _Arg;
	}

	internal static unsafe Mileria.GXW3.HardwareInfo.Native.HWInfoProviderImpl** crn(Mileria.GXW3.HardwareInfo.Native.HWInfoProviderImpl** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void delete(void* pointer, void* where, n.__clr_placement_new_t placement)
	{
	}

	internal static unsafe void* @new(uint size, void* _Where, n.__clr_placement_new_t placement)
	{
		return _Where;
	}

	internal static uint cro()
	{
		return uint.MaxValue;
	}

	internal static unsafe void crp(std._Iterator_base0* self, void* parent)
	{
	}

	internal static unsafe std._Container_base0* crq(std._Iterator_base0* self)
	{
		return null;
	}

	/// <summary>
	/// Stores the value from hsk(true) at offset 4 and leaves the first word untouched.
	/// </summary>
	internal static unsafe std.locale* cmg(std.locale* self)
	{
		*(int*)((byte*)self + 4) = hsk(true);
		return self;
	}

	/// <summary>
	/// The four fields sit at odd offsets 5, 9, 13 and 17, so these are unaligned writes into a
	/// packed layout.
	/// </summary>
	internal static unsafe void cse(Mileria.GXW3.AppEnvironment.Native.Version* self, int major, int minor, int build, int division)
	{
		*(int*)((byte*)self + 5) = major;
		*(int*)((byte*)self + 9) = minor;
		*(int*)((byte*)self + 13) = build;
		*(int*)((byte*)self + 17) = division;
	}

	/// <summary>
	/// Zeroes all 13 bytes of the _PcClass, from offset 0 to 12, one at a time.
	/// </summary>
	internal static unsafe _PcClass* csp(_PcClass* self)
	{
		*(sbyte*)self = 0;
		*(sbyte*)((byte*)self + 1) = 0;
		*(sbyte*)((byte*)self + 2) = 0;
		*(sbyte*)((byte*)self + 3) = 0;
		*(sbyte*)((byte*)self + 4) = 0;
		*(sbyte*)((byte*)self + 5) = 0;
		*(sbyte*)((byte*)self + 6) = 0;
		*(sbyte*)((byte*)self + 7) = 0;
		*(sbyte*)((byte*)self + 8) = 0;
		*(sbyte*)((byte*)self + 9) = 0;
		*(sbyte*)((byte*)self + 10) = 0;
		*(sbyte*)((byte*)self + 11) = 0;
		*(sbyte*)((byte*)self + 12) = 0;
		return self;
	}

	/// <summary>
	/// csy, csz and cta step back from the provider pointer by 67, 46 and 25 bytes. These are
	/// Version blocks spaced 21 bytes apart that sit before the provider in memory.
	/// </summary>
	internal static unsafe Mileria.GXW3.AppEnvironment.Native.Version* csy(Mileria.GXW3.HardwareInfo.Native.HWInfoProviderImpl* self)
	{
		return (Mileria.GXW3.AppEnvironment.Native.Version*)((byte*)self - 67);
	}

	internal static unsafe Mileria.GXW3.AppEnvironment.Native.Version* csz(Mileria.GXW3.HardwareInfo.Native.HWInfoProviderImpl* self)
	{
		return (Mileria.GXW3.AppEnvironment.Native.Version*)((byte*)self - 46);
	}

	internal static unsafe Mileria.GXW3.AppEnvironment.Native.Version* cta(Mileria.GXW3.HardwareInfo.Native.HWInfoProviderImpl* self)
	{
		return (Mileria.GXW3.AppEnvironment.Native.Version*)((byte*)self - 25);
	}

	internal static unsafe void ctg(std.exception* exception)
	{
	}

	internal static unsafe boost.detail.do_not_construct_out_stream_t* ctx(boost.detail.do_not_construct_out_stream_t* self, boost.detail.do_not_construct_out_buffer_t* buffer)
	{
		return self;
	}

	/// <summary>
	/// Counts bytes up to the first zero byte, in the same way col counts for 16-bit text.
	/// </summary>
	internal static unsafe uint cua(sbyte* s)
	{
		sbyte* ptr = s;
		if (*s != 0)
		{
			sbyte b;
			do
			{
				ptr++;
				b = *ptr;
			}
			while (b != 0);
		}
		return (uint)(ptr - s);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool cub(sbyte* text)
	{
		return true;
	}

	internal static unsafe boost.typeindex.stl_type_index* cuc(boost.typeindex.stl_type_index* self, type_info* data)
	{
		*(type_info**)self = data;
		return self;
	}

	/// <summary>
	/// Returns the type_info pointer that cuc stored in the first word.
	/// </summary>
	internal static unsafe type_info* cud(boost.typeindex.stl_type_index* self)
	{
		return *(type_info**)self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool cue(boost.typeindex.stl_type_index* self, boost.typeindex.stl_type_index* rhs)
	{
		type_info* val = *(type_info**)self;
		type_info* data = *(type_info**)rhs;
		// Follows each index to its type_info, then compares them as clu does.
		return __std_type_info_compare((__std_type_info_data*)((byte*)val + 4), (__std_type_info_data*)((byte*)data + 4)) == 0;
	}

	internal static unsafe boost.function_base* cuf(boost.function_base* self)
	{
		*(int*)self = 0;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool cug(boost.function_base* self)
	{
		return *(int*)self == 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool cuh(boost.function_base* self)
	{
		// Tests the low bit of the first word; cug instead tests whether the whole word is zero.
		return (*(int*)self & 1) != 0;
	}

	internal static unsafe uint cun(uint* p, int i)
	{
		return p[i];
	}

	/// <summary>
	/// A 32-bit bit mixer: two xor-shift-multiply rounds, then a final xor-shift. These are the
	/// same steps that end cup.
	/// </summary>
	internal static uint cuo(uint h)
	{
		h = (h >> 16 ^ h) * 2246822507u;
		h = (h >> 13 ^ h) * 3266489909u;
		return h >> 16 ^ h;
	}

	/// <summary>
	/// Seeded 32-bit hash over len bytes at key. ptr points past the last whole 4-byte block, and
	/// the negative index num3 walks the blocks forward. For len 7, one block is mixed and then 3
	/// tail bytes follow. For len 4 the tail step is skipped.
	/// </summary>
	internal static unsafe void cup(void* key, int len, uint seed, void* @out)
	{
		int num = len / 4;
		uint num2 = seed;
		void* ptr = (byte*)key + num * 4;
		uint* ptr2 = (uint*)ptr;
		int num3 = -num;
		if (num3 != 0)
		{
			do
			{
				uint num4 = ptr2[num3] * 3432918353u;
				uint num5 = (num4 << 15 | num4 >> 17) * 461845907u ^ num2;
				num2 = (num5 << 13 | num5 >> 19) * 5u - 430675100u;
				num3++;
			}
			while (num3 != 0);
		}
		byte* ptr3 = (byte*)ptr;
		uint num6 = 0u;
		int num7 = len & 3;
		if (num7 != 0)
		{
			// Tail bytes are combined from the highest down. With 3 leftover bytes, byte 2 goes to
			// bits 16-23, byte 1 to bits 8-15 and byte 0 to the low byte. After that, one
			// block-style mix runs.
			if (num7 == 3)
			{
				num6 = (uint)ptr3[2] << 16;
			}
			if (num7 >= 2)
			{
				num6 ^= (uint)ptr3[1] << 8;
			}
			uint num8 = (ptr3[0] ^ num6) * 3432918353u;
			num2 ^= (num8 << 15 | num8 >> 17) * 461845907u;
		}
		// The length is mixed in before the final step, so inputs that differ only in trailing
		// bytes the loop skipped still give different hashes.
		uint num9 = num2 ^ (uint)len;
		num9 = (num9 >> 16 ^ num9) * 2246822507u;
		num9 = (num9 >> 13 ^ num9) * 3266489909u;
		*(uint*)@out = num9 >> 16 ^ num9;
	}

	internal static void cur()
	{
		chm = ebq();
	}

	internal static void cus()
	{
		chk = ebr();
	}

	internal static void cut()
	{
		// Copies whatever chm holds at call time, so cur has to run first for chi to get the value
		// from ebq.
		chi = chm;
	}

	internal static void cuu()
	{
		// Copies whatever chk holds at call time, so cus has to run first.
		chg = chk;
	}

	internal static unsafe Mileria.GXW3.Standard.Noncopyable_.Noncopyable* cuv(Mileria.GXW3.Standard.Noncopyable_.Noncopyable* self)
	{
		return self;
	}

	internal static unsafe void cuw(Mileria.GXW3.Standard.Noncopyable_.Noncopyable* self)
	{
	}

	internal static unsafe Mileria.GXW3.Standard.MonitorLock* cux(Mileria.GXW3.Standard.MonitorLock* self)
	{
		// The new object becomes the monitor target. Its GCHandle keeps it alive, and the handle
		// value is stored in the lock's first word.
		IntPtr value = (IntPtr)GCHandle.Alloc(new object());
		*(void**)self = value.ToPointer();
		return self;
	}

	internal static unsafe msclr.pw* cuy(Mileria.GXW3.Standard.MonitorLock* self)
	{
		return (msclr.pw*)self;
	}

	/// <summary>
	/// Stores the lock before entering the monitor, so that cva can find it again. Every cuz needs
	/// a matching cva on the same ScopedLock to release the monitor.
	/// </summary>
	internal static unsafe Mileria.GXW3.Standard.MonitorLock.ScopedLock* cuz(Mileria.GXW3.Standard.MonitorLock.ScopedLock* self, Mileria.GXW3.Standard.MonitorLock* @lock)
	{
		*(Mileria.GXW3.Standard.MonitorLock**)self = @lock;
		Monitor.Enter(dus((acr*)@lock));
		return self;
	}

	internal static unsafe void cva(Mileria.GXW3.Standard.MonitorLock.ScopedLock* self)
	{
		Monitor.Exit(dus(*(acr**)self));
	}

	internal static void cvk()
	{
		chc = ebs();
	}

	internal static void cvm()
	{
		cha = ebu();
	}

	internal static void cvn()
	{
		cgs = ebv();
	}

	internal static unsafe void cwj(std.qa* self)
	{
		hoq((std.wr*)self);
	}

	internal static unsafe void cwk(std.qb* self)
	{
		hol((std.wq*)self);
	}

	internal static unsafe void cwl(std.qc* self)
	{
		hoh((std.wp*)self);
	}

	internal static unsafe void cwm(std.qd* self)
	{
		hod((std.wo*)self);
	}

	/// <summary>
	/// Reports a fixed maximum label length of 256 and always succeeds.
	/// </summary>
	internal static unsafe ResultCode cww(HWInfoProviderImpl* self, int* iLabelMaxLength)
	{
		*iLabelMaxLength = 256;
		return ResultCode.I0400_0000__RESULT_SUCESS;
	}

	internal static unsafe int cwy(HWInfoProviderImpl* self, int lDataType, ulong* lpMaxElementCount)
	{
		// Switches on lDataType - 1, so type 1 is case 0. Example: type 7 becomes case 6 and gets
		// 0x20000000. Type 12 becomes case 11 and gets 0x8000. Type 11 becomes case 10, which has
		// no case of its own, so it takes the default of 0x80000000. Every path returns 0.
		switch (lDataType - 1)
		{
		case 0:
		case 1:
		case 3:
			*(long*)lpMaxElementCount = 0x80000000L;
			break;
		case 2:
		case 4:
			*(long*)lpMaxElementCount = 0x40000000L;
			break;
		case 5:
		case 7:
			*(long*)lpMaxElementCount = 0x40000000L;
			break;
		case 6:
			*(long*)lpMaxElementCount = 0x20000000L;
			break;
		case 8:
			*(long*)lpMaxElementCount = 0x80000000L;
			break;
		case 9:
			*(long*)lpMaxElementCount = 0x40000000L;
			break;
		case 11:
		case 12:
		case 14:
			*(long*)lpMaxElementCount = 0x8000L;
			break;
		case 13:
		case 15:
		case 16:
			*(long*)lpMaxElementCount = 0x8000L;
			break;
		default:
			*(long*)lpMaxElementCount = 0x80000000L;
			break;
		}
		return 0;
	}

	internal static unsafe _STESSTDBDEVICERECORDDUMWRAP* cxj(_STESSTDBDEVICERECORDDUMWRAP* self, _STESSTDBDEVICERECORDDUMWRAP* source)
	{
		// The shared record part is copied by cxk. The three extra fields at offsets 126, 127 and
		// 131 are then copied one by one.
		cxk((Mileria.GXW3.HardwareInfo.ESProductDB.DbDeviceRecord*)self, (Mileria.GXW3.HardwareInfo.ESProductDB.DbDeviceRecord*)source);
		*(byte*)((byte*)self + 126) = *(byte*)((byte*)source + 126);
		*(int*)((byte*)self + 127) = *(int*)((byte*)source + 127);
		*(int*)((byte*)self + 131) = *(int*)((byte*)source + 131);
		return self;
	}

	internal static unsafe void cxu(std.qn* self)
	{
		hnq((std.vg*)self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool cxw(HWInfoProviderImpl* self, int iPCSeries, PLCFormatID iPLCFormatID, PLCFormatAccessorID* lpAccessorId)
	{
		// For every series, only PLC_FORMAT_ID_AC2_PRIVATE writes accessor 2. Any other format
		// leaves *lpAccessorId as it was, and the method returns true.
		if (1 == iPCSeries)
		{
			if (PLCFormatID.PLC_FORMAT_ID_AC2_PRIVATE == iPLCFormatID)
			{
				*(int*)lpAccessorId = 2;
			}
		}
		else if (PLCFormatID.PLC_FORMAT_ID_AC2_PRIVATE == iPLCFormatID)
		{
			*(int*)lpAccessorId = 2;
		}
		return true;
	}

	internal static unsafe void cyc(_STESSTDBDEVICERECORDDUMWRAP* self)
	{
		cyb((Mileria.GXW3.HardwareInfo.ESProductDB.DbDeviceRecord*)self);
	}

	internal static unsafe ResultCode cyd(HWInfoProviderImpl* self, int ErrorCode)
	{
		// Passes the numeric error through unchanged as a ResultCode.
		return (ResultCode)ErrorCode;
	}

	internal static unsafe std.nv* cyj(std.nv* self)
	{
		*(int*)self = 0;
		return self;
	}

	internal static unsafe std.qp* cyv(std.qp* self)
	{
		*(int*)self = 0;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool cyy(HWInfoProviderImpl* self, int lDetailClass)
	{
		// Only detail classes 1 to 5 and 8 are accepted; any other value, including 6, 7 and 0,
		// returns false.
		if ((lDetailClass != 1 && lDetailClass != 2 && lDetailClass != 3 && lDetailClass != 4 && lDetailClass != 5) && lDetailClass != 8)
		{
			return false;
		}
		return true;
	}

	internal static unsafe int cza(HWInfoProviderImpl* self, int* lLength)
	{
		*lLength = 65535;
		return 0;
	}

	internal static unsafe void czf(std.qr* self)
	{
		hni((std.uy*)self);
	}

	internal static unsafe std.qs* czg(std.qs* self)
	{
		*(int*)self = 0;
		return self;
	}

	internal static unsafe std.qx* czq(std.qx* self)
	{
		*(int*)self = 0;
		return self;
	}

	/// <summary>
	/// Reports a fixed accepted range from 0 to 4080 and returns 0.
	/// </summary>
	internal static unsafe int czu(HWInfoProviderImpl* self, uint* dwMinValue, uint* dwMaxValue)
	{
		*(int*)dwMinValue = 0;
		*(int*)dwMaxValue = 4080;
		return 0;
	}
}

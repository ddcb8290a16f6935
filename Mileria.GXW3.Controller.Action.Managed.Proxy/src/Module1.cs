/*
 * Provides low-level helpers over raw native memory for wide and narrow strings, reference-holding
 * pointer pairs and a growable array of 198-byte RelationFlowData records, plus a 32-bit
 * MurmurHash3 routine and a checked memmove. Strings keep their characters inline until the
 * capacity word at offset 20 reaches 8 (wide) or 16 (narrow); from then on, the first word points
 * to a separate buffer. Allocations of 4096 bytes or more go through AllocateAligned, smaller
 * nonzero ones go through @new, and zero yields null. Pointer pairs are zeroed by Init, handed
 * over by Move and passed to buf by Release only when their second word is nonzero.
 */
using System.Runtime.InteropServices;
using RelationFlowData = Mileria.GXW3.Entity.Native.Base.ProjectInfo.DockingWindow.DF.RelationFlowData;

internal partial class Module1
{
	/// <summary>
	/// Reads the first 4-byte word of the pair as the action interface pointer. The word at offset
	/// 4 is left untouched; ReleaseBookmarkActionPtr inspects that word.
	/// </summary>
	internal unsafe static Mileria.GXW3.Controller.Action.Native.IBookmarkAction* GetBookmarkAction(std.fv* self)
	{
		return *(Mileria.GXW3.Controller.Action.Native.IBookmarkAction**)self;
	}

	/// <summary>
	/// The allocator is taken to sit at the very start of the string, so the string's own address
	/// is reinterpreted and returned.
	/// </summary>
	internal unsafe static std.fx* GetWideStringAllocator(std.dv* self)
	{
		return (std.fx*)self;
	}

	/// <summary>
	/// Resets the string to an empty inline form. Size at offset 16 becomes 0, and the capacity
	/// word at offset 20 becomes 7, below the threshold of 8, so GetWidePtr then uses the inline
	/// storage. The first character is set to 0. Nothing is freed here.
	/// </summary>
	internal unsafe static void TidyWideString(std.dv* self)
	{
		*(int*)((byte*)self + 16) = 0;
		*(int*)((byte*)self + 20) = 7;
		*(short*)self = 0;
	}

	internal unsafe static void DestroyWideBuffer(std.fs._Bxty* self)
	{
	}

	internal unsafe static char* GetWidePtr(std.fs* self)
	{
		char* result = (char*)self;
		// A capacity of 7 or less means the characters live inside the object itself. A capacity
		// of 8 or more means the first word holds the buffer address.
		if (*(uint*)((byte*)self + 20) >= 8u)
		{
			result = *(char**)self;
		}
		return result;
	}

	internal unsafe static char* AllocateWideChars(std.fx* self, uint _Count)
	{
		if (_Count > 2147483647u)
		{
			bsy();
		}
		uint byteCount = _Count * 2u;
		void* block;
		if (byteCount >= 4096u)
		{
			block = AllocateAligned(byteCount);
		}
		else if (byteCount != 0u)
		{
			block = @new(byteCount);
		}
		else
		{
			block = null;
		}
		return (char*)block;
	}

	/// <summary>
	/// Returns a pointer to the larger value rather than a copy of it. On a tie, _Left is returned.
	/// </summary>
	internal unsafe static uint* MaxOf(uint* _Left, uint* _Right)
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

	internal unsafe static std.fy* GetNarrowStringAllocator(std.du* self)
	{
		return (std.fy*)self;
	}

	internal unsafe static std.fy* GetNarrowStringAllocatorConst(std.du* self)
	{
		return (std.fy*)self;
	}

	/// <summary>
	/// Works like TidyWideString for single-byte strings. The capacity becomes 15, just under the
	/// threshold of 16 checked by GetNarrowPtr and IsNarrowLarge, so the empty string lives inline.
	/// </summary>
	internal unsafe static void TidyNarrowString(std.du* self)
	{
		*(int*)((byte*)self + 16) = 0;
		*(int*)((byte*)self + 20) = 15;
		*(sbyte*)self = 0;
	}

	internal unsafe static void DestroyNarrowBuffer(std.ft._Bxty* self)
	{
	}

	internal unsafe static sbyte* GetNarrowPtr(std.ft* self)
	{
		sbyte* result = (sbyte*)self;
		if (*(uint*)((byte*)self + 20) >= 16u)
		{
			result = *(sbyte**)self;
		}
		return result;
	}

	/// <summary>
	/// Returns self unchanged; _Al is not read.
	/// </summary>
	internal unsafe static std.fy* CopyNarrowAllocator(std.fy* self, std.fy* _Al)
	{
		return self;
	}

	/// <summary>
	/// Zeroes both 4-byte words, giving an empty pair. A later release skips buf because offset 4
	/// is zero.
	/// </summary>
	internal unsafe static std.cf* InitSharedPtr(std.cf* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		return self;
	}

	internal unsafe static std.fv* InitBookmarkActionPtr(std.fv* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		return self;
	}

	/// <summary>
	/// Copies both words into self, then zeroes _Right so that only self holds them. The previous
	/// words in self are overwritten without being passed to buf.
	/// </summary>
	internal unsafe static std.cf* MoveSharedPtr(std.cf* self, std.cf* _Right)
	{
		*(int*)self = *(int*)_Right;
		*(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
		*(int*)_Right = 0;
		*(int*)((byte*)_Right + 4) = 0;
		return self;
	}

	/// <summary>
	/// Passes the second word to buf only when it is nonzero, so a zeroed or moved-from pair does
	/// nothing. The first word is not cleared.
	/// </summary>
	internal unsafe static void ReleaseBookmarkActionPtr(std.fv* self)
	{
		uint counter = *(uint*)((byte*)self + 4);
		if (counter != 0u)
		{
			buf(counter);
		}
	}

	internal unsafe static std.fx* GetWideAllocatorFromVal(std.fo* self)
	{
		return (std.fx*)self;
	}

	internal unsafe static void PropagateWideAllocator(std.dv* self, std.dv* _Right)
	{
	}

	/// <summary>
	/// True when the characters are stored outside the object, using the same offset-20 test as
	/// GetWidePtr.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsWideLarge(std.fs* self)
	{
		return *(uint*)((byte*)self + 20) >= 8u;
	}

	internal unsafe static std.fx* AddressOfWideAllocator(std.fx* self)
	{
		return self;
	}

	internal unsafe static std.fy* GetNarrowAllocatorFromVal(std.fp* self)
	{
		return (std.fy*)self;
	}

	internal unsafe static std.fy* GetNarrowAllocatorFromValConst(std.fp* self)
	{
		return (std.fy*)self;
	}

	internal unsafe static void PropagateNarrowAllocator(std.du* self, std.du* _Right)
	{
	}

	/// <summary>
	/// A fixed limit that does not depend on self. It differs from NarrowAllocatorMaxSize, which
	/// reports uint.MaxValue.
	/// </summary>
	internal unsafe static uint NarrowMaxSize(std.du* self)
	{
		return 2147483647u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNarrowLarge(std.ft* self)
	{
		return *(uint*)((byte*)self + 20) >= 16u;
	}

	/// <summary>
	/// Narrow characters take one byte each, so the count is already the byte count and there is no
	/// overflow check. The size tiers match AllocateWideChars.
	/// </summary>
	internal unsafe static sbyte* AllocateNarrowChars(std.fy* self, uint _Count)
	{
		void* block;
		if (_Count >= 4096u)
		{
			block = AllocateAligned(_Count);
		}
		else if (_Count != 0u)
		{
			block = @new(_Count);
		}
		else
		{
			block = null;
		}
		return (sbyte*)block;
	}

	internal unsafe static void AssignNarrowChar(sbyte* _Left, sbyte* _Right)
	{
		*_Left = *_Right;
	}

	internal unsafe static void AssignWideChar(char* _Left, char* _Right)
	{
		*_Left = *_Right;
	}

	/// <summary>
	/// Converts the character count to bytes by a left shift of one and calls memmove, so
	/// overlapping ranges are handled. Returns the destination start.
	/// </summary>
	internal unsafe static char* MoveWideChars(char* _First1, char* _First2, uint _Count)
	{
		memmove(_First1, _First2, _Count << 1);
		return _First1;
	}

	internal unsafe static uint NarrowAllocatorMaxSize(std.fy* allocator)
	{
		return uint.MaxValue;
	}

	internal unsafe static char* UnfancyWide(char* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Returns _Left on a tie, because the test is _Right &gt;= _Left.
	/// </summary>
	internal unsafe static uint* MinOf(uint* _Left, uint* _Right)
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

	internal unsafe static std.fx* ForwardWideAllocator(std.fx* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.fy* ForwardNarrowAllocator(std.fy* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void DestroyWidePointer(char** _Obj)
	{
	}

	internal unsafe static void ConstructWidePointer(char** _Obj, char** value)
	{
		*_Obj = *value;
	}

	/// <summary>
	/// The largest accepted count, 2147483647, doubles to 4294967294, which still fits in a uint.
	/// Anything larger goes to bsy before the shift.
	/// </summary>
	internal static uint GetWideByteCount(uint _Count)
	{
		if (_Count > 2147483647u)
		{
			bsy();
		}
		return _Count << 1;
	}

	internal unsafe static void* AllocateBytes(uint _Bytes)
	{
		if (_Bytes >= 4096u)
		{
			return AllocateAligned(_Bytes);
		}
		if (_Bytes != 0u)
		{
			return @new(_Bytes);
		}
		return null;
	}

	internal unsafe static void DestroyNarrowPointer(sbyte** _Obj)
	{
	}

	internal unsafe static void ConstructNarrowPointer(sbyte** _Obj, sbyte** value)
	{
		*_Obj = *value;
	}

	internal unsafe static sbyte* UnfancyNarrow(sbyte* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static void ConstructNarrowPointerCopy(sbyte** _Obj, sbyte** value)
	{
		*_Obj = *value;
	}

	internal unsafe static std.cf* ForwardSharedPtr(std.cf* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void MoveBookmarkActionPtr(std.fv* self, std.fv* _Right)
	{
		*(int*)self = *(int*)_Right;
		*(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
		*(int*)_Right = 0;
		*(int*)((byte*)_Right + 4) = 0;
	}

	internal unsafe static std.fs* AddressOfWideVal(std.fs* _Val)
	{
		return _Val;
	}

	internal unsafe static std.fs* AddressOfWideValConst(std.fs* _Val)
	{
		return _Val;
	}

	internal unsafe static std.ft* AddressOfNarrowVal(std.ft* _Val)
	{
		return _Val;
	}

	internal unsafe static std.ft* AddressOfNarrowValConst(std.ft* _Val)
	{
		return _Val;
	}

	internal static uint GetNarrowByteCount(uint _Count)
	{
		return _Count;
	}

	internal unsafe static Mileria.GXW3.ServiceBus.Native.IService* GetService(std.gq* self)
	{
		return *(Mileria.GXW3.ServiceBus.Native.IService**)self;
	}

	/// <summary>
	/// Fixed at 2147483646, one less than the limit checked by AllocateWideChars and
	/// GetWideByteCount.
	/// </summary>
	internal unsafe static uint WideMaxSize(std.dv* self)
	{
		return 2147483646u;
	}

	internal unsafe static std.fx* GetWideStringAllocatorConst(std.dv* self)
	{
		return (std.fx*)self;
	}

	/// <summary>
	/// Clears only the first 4 bytes of the buffer union.
	/// </summary>
	internal unsafe static std.fs._Bxty* InitWideBuffer(std.fs._Bxty* self)
	{
		*(int*)self = 0;
		return self;
	}

	internal unsafe static uint WideAllocatorMaxSize(std.fx* allocator)
	{
		return 2147483647u;
	}

	internal unsafe static std.ft._Bxty* InitNarrowBuffer(std.ft._Bxty* self)
	{
		*(int*)self = 0;
		return self;
	}

	internal unsafe static std.fx* GetWideAllocatorFromValConst(std.fo* self)
	{
		return (std.fx*)self;
	}

	internal unsafe static std.fx* ForwardWideAllocatorRef(std.fx* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.fy* ForwardNarrowAllocatorRef(std.fy* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ConstructWidePointerCopy(char** _Obj, char** value)
	{
		*_Obj = *value;
	}

	internal unsafe static char** AddressOfWidePointer(char** _Val)
	{
		return _Val;
	}

	internal unsafe static void* VoidifyWidePointer(char** _It)
	{
		return _It;
	}

	internal unsafe static char** ForwardWidePointer(char** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Over-allocates by 35 bytes so the block can be moved up to a 32-byte boundary, leaving at
	/// least 4 bytes before it for the raw address. Example: raw 0x1004 plus 35 is 0x1027, which
	/// masks to 0x1020, and 0x1004 is written at 0x101C.
	/// </summary>
	internal unsafe static void* AllocateAligned(uint _Bytes)
	{
		uint paddedSize = _Bytes + 35u;
		// If adding 35 wrapped around, the sum is not larger than _Bytes, and bsy is called.
		if (paddedSize <= _Bytes)
		{
			bsy();
		}
		// The address is held as a 32-bit uint for the rounding arithmetic that follows.
		uint rawBlock = (uint)@new(paddedSize);
		if (rawBlock != 0u)
		{
			// Masking clears the low five bits. Because raw + 35 is rounded down by at most 31,
			// the result is at least raw + 4, which leaves room for the stored address.
			void* aligned = (void*)((rawBlock + 35u) & 4294967264u);
			*(int*)((byte*)aligned - 4) = (int)rawBlock;
			return aligned;
		}
		// Reached only when @new returned zero.
		_invalid_parameter_noinfo_noreturn();
		return null;
	}

	internal unsafe static sbyte** AddressOfNarrowPointer(sbyte** _Val)
	{
		return _Val;
	}

	internal unsafe static void* VoidifyNarrowPointer(sbyte** _It)
	{
		return _It;
	}

	internal unsafe static sbyte** ForwardNarrowPointer(sbyte** _Arg)
	{
		return _Arg;
	}

	internal unsafe static sbyte** ForwardNarrowPointerRef(sbyte** _Arg)
	{
		return _Arg;
	}

	internal unsafe static char** ForwardWidePointerRef(char** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns _Where unchanged; size and tag are ignored, so construction happens in memory the
	/// caller already holds.
	/// </summary>
	internal unsafe static void* @new(uint size, void* _Where, j.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Writes the flag as one byte at offset 0 and the type as a 4-byte int at offset 1, directly
	/// after it with no padding.
	/// </summary>
	internal unsafe static Mileria.GXW3.Controller.Action.Native.CrossRefOption* ConstructCrossRefOption(Mileria.GXW3.Controller.Action.Native.CrossRefOption* self, [MarshalAs(UnmanagedType.U1)] bool isActivateWindow, int type)
	{
		*(bool*)self = isActivateWindow;
		*(int*)((byte*)self + 1) = type;
		return self;
	}

	/// <summary>
	/// Does the same release as DestroyCrossReferenceHolder, then frees the 8-byte object itself
	/// only when bit 0 of flags is set. Returns self in both cases.
	/// </summary>
	internal unsafe static void* DestroyCrossReferenceHolderScalar(Mileria.GXW3.Standard.Detail.kq* self, uint flags)
	{
		uint counter = *(uint*)((byte*)self + 4);
		if (counter != 0u)
		{
			buf(counter);
		}
		if ((flags & 1u) != 0u)
		{
			delete(self, 8u);
		}
		return self;
	}

	internal unsafe static void DestroyCrossReferenceHolder(Mileria.GXW3.Standard.Detail.kq* self)
	{
		uint counter = *(uint*)((byte*)self + 4);
		if (counter != 0u)
		{
			buf(counter);
		}
	}

	/// <summary>
	/// Passes the word at offset 4 to buf only if it is nonzero. The pair itself is not zeroed.
	/// </summary>
	internal unsafe static void ReleaseCrossReferenceShared(std.kr* self)
	{
		uint counter = *(uint*)((byte*)self + 4);
		if (counter != 0u)
		{
			buf(counter);
		}
	}

	internal unsafe static Mileria.GXW3.Controller.Action.Native.ICrossReferenceAction* GetCrossReferenceAction(std.ks* self)
	{
		return *(Mileria.GXW3.Controller.Action.Native.ICrossReferenceAction**)self;
	}

	internal unsafe static std.kr* InitCrossReferenceShared(std.kr* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		return self;
	}

	internal unsafe static std.ks* InitCrossReferenceActionPtr(std.ks* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		return self;
	}

	internal unsafe static std.kr* MoveCrossReferenceShared(std.kr* self, std.kr* _Right)
	{
		*(int*)self = *(int*)_Right;
		*(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
		*(int*)_Right = 0;
		*(int*)((byte*)_Right + 4) = 0;
		return self;
	}

	internal unsafe static void ReleaseCrossReferenceActionPtr(std.ks* self)
	{
		uint counter = *(uint*)((byte*)self + 4);
		if (counter != 0u)
		{
			buf(counter);
		}
	}

	internal unsafe static std.kr* ForwardCrossReferenceShared(std.kr* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Performs the same handover as MoveCrossReferenceShared but returns nothing.
	/// </summary>
	internal unsafe static void MoveCrossReferenceActionPtr(std.ks* self, std.ks* _Right)
	{
		*(int*)self = *(int*)_Right;
		*(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
		*(int*)_Right = 0;
		*(int*)((byte*)_Right + 4) = 0;
	}

	internal unsafe static void* @new(uint size, void* _Where, ab.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Same pattern as DestroyCrossReferenceHolderScalar: buf is called on a nonzero word at offset
	/// 4, and 8 bytes are deleted when bit 0 of flags is set.
	/// </summary>
	internal unsafe static void* DestroySearchHolderScalar(Mileria.GXW3.Standard.Detail.ld* self, uint flags)
	{
		uint counter = *(uint*)((byte*)self + 4);
		if (counter != 0u)
		{
			buf(counter);
		}
		if ((flags & 1u) != 0u)
		{
			delete(self, 8u);
		}
		return self;
	}

	internal unsafe static void DestroySearchHolder(Mileria.GXW3.Standard.Detail.ld* self)
	{
		uint counter = *(uint*)((byte*)self + 4);
		if (counter != 0u)
		{
			buf(counter);
		}
	}

	internal unsafe static void ReleaseSearchShared(std.le* self)
	{
		uint counter = *(uint*)((byte*)self + 4);
		if (counter != 0u)
		{
			buf(counter);
		}
	}

	internal unsafe static Mileria.GXW3.Controller.Action.Native.IDeviceAndBufferAllSerachAction* GetDeviceAndBufferSearchAction(std.lf* self)
	{
		return *(Mileria.GXW3.Controller.Action.Native.IDeviceAndBufferAllSerachAction**)self;
	}

	/// <summary>
	/// Uses the same offset-20 test as GetWidePtr, returning either the inline start or the stored
	/// buffer address.
	/// </summary>
	internal unsafe static char* GetWidePtrConst(std.fs* self)
	{
		char* result = (char*)self;
		if (*(uint*)((byte*)self + 20) >= 8u)
		{
			result = *(char**)self;
		}
		return result;
	}

	internal unsafe static std.fx* CopyWideAllocator(std.fx* self, std.fx* _Al)
	{
		return self;
	}

	internal unsafe static std.le* InitSearchShared(std.le* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		return self;
	}

	internal unsafe static std.lf* InitSearchActionPtr(std.lf* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		return self;
	}

	internal unsafe static std.le* MoveSearchShared(std.le* self, std.le* _Right)
	{
		*(int*)self = *(int*)_Right;
		*(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
		*(int*)_Right = 0;
		*(int*)((byte*)_Right + 4) = 0;
		return self;
	}

	internal unsafe static void ReleaseSearchActionPtr(std.lf* self)
	{
		uint counter = *(uint*)((byte*)self + 4);
		if (counter != 0u)
		{
			buf(counter);
		}
	}

	internal unsafe static std.le* ForwardSearchShared(std.le* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void MoveSearchActionPtr(std.lf* self, std.lf* _Right)
	{
		*(int*)self = *(int*)_Right;
		*(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
		*(int*)_Right = 0;
		*(int*)((byte*)_Right + 4) = 0;
	}

	internal unsafe static void* @new(uint size, void* _Where, ag.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Checks run in this order. A zero-length source succeeds at once, even with null pointers.
	/// Next, a null destination or a null source sets errno and returns 22 (EINVAL). Then a
	/// destination smaller than the source returns 34 (ERANGE). Only if every check passes is
	/// memmove called. Example: a destination of 8 and a source of 10 return 34 and copy nothing.
	/// </summary>
	internal unsafe static int MemmoveSafe(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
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

	internal static uint PassLength(uint _Len)
	{
		return _Len;
	}

	/// <summary>
	/// Reads the i-th 32-bit word from p; i may be negative, as in the block loop of
	/// MurmurHash3X86_32.
	/// </summary>
	internal unsafe static uint GetBlock(uint* p, int i)
	{
		return p[i];
	}

	/// <summary>
	/// Mixes the bits with two xor-shift-then-multiply rounds and a final xor-shift.
	/// MurmurHash3X86_32 repeats these steps inline at its end.
	/// </summary>
	internal static uint FinalMix(uint hash)
	{
		hash = (hash >> 16 ^ hash) * 2246822507u;
		hash = (hash >> 13 ^ hash) * 3266489909u;
		return hash >> 16 ^ hash;
	}

	internal unsafe static void MurmurHash3X86_32(void* key, int len, uint seed, void* @out)
	{
		int blockCount = len / 4;
		uint hash = seed;
		// tail points just past the last whole block, and blocks is indexed backwards from it, so
		// i runs from -blockCount up to 0. Example: len 7 gives blockCount 1; blocks[-1] covers
		// bytes 0 to 3 and tail covers bytes 4 to 6.
		byte* tail = (byte*)key + blockCount * 4;
		uint* blocks = (uint*)tail;
		for (int i = -blockCount; i != 0; i++)
		{
			uint block = blocks[i] * 3432918353u;
			uint mixed = (block << 15 | block >> 17) * 461845907u ^ hash;
			hash = (mixed << 13 | mixed >> 19) * 5u - 430675100u;
		}
		uint tailValue = 0u;
		// With 3 leftover bytes, tail[2] goes to bits 16 to 23, tail[1] to bits 8 to 15 and
		// tail[0] to bits 0 to 7. tail[2] is assigned rather than xored because tailValue is still
		// 0 at that point.
		int remainder = len & 3;
		if (remainder == 3)
		{
			tailValue = (uint)tail[2] << 16;
		}
		if (remainder >= 2)
		{
			tailValue ^= (uint)tail[1] << 8;
		}
		if (remainder >= 1)
		{
			uint last = (tail[0] ^ tailValue) * 3432918353u;
			hash ^= (last << 15 | last >> 17) * 461845907u;
		}
		// Xoring in len makes inputs that differ only by trailing zero bytes hash differently,
		// since those bytes add nothing to the tail value.
		uint result = hash ^ (uint)len;
		result = (result >> 16 ^ result) * 2246822507u;
		result = (result >> 13 ^ result) * 3266489909u;
		*(uint*)@out = result >> 16 ^ result;
	}

	internal static void InitializeFirstGlobal()
	{
		avv = cbp();
	}

	internal static void InitializeSecondGlobal()
	{
		avt = cbq();
	}

	internal unsafe static void DestroyRelationFlowVector(std.md* self)
	{
		cbe(self);
	}

	/// <summary>
	/// Nulls the first, last and end pointers at offsets 0, 4 and 8, giving size 0 and capacity 0.
	/// Every RelationFlowData helper below reads that layout.
	/// </summary>
	internal unsafe static std.md* InitRelationFlowVector(std.md* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	/// <summary>
	/// Same pattern as the other holder destroyers: buf is called on a nonzero word at offset 4,
	/// and 8 bytes are deleted when bit 0 of flags is set.
	/// </summary>
	internal unsafe static void* DestroyDataFlowHolderScalar(Mileria.GXW3.Standard.Detail.ma* self, uint flags)
	{
		uint counter = *(uint*)((byte*)self + 4);
		if (counter != 0u)
		{
			buf(counter);
		}
		if ((flags & 1u) != 0u)
		{
			delete(self, 8u);
		}
		return self;
	}

	internal unsafe static std.mg* InitDataFlowPair(std.mg* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		return self;
	}

	internal unsafe static void DestroyDataFlowHolder(Mileria.GXW3.Standard.Detail.ma* self)
	{
		uint counter = *(uint*)((byte*)self + 4);
		if (counter != 0u)
		{
			buf(counter);
		}
	}

	internal unsafe static void ReleaseDataFlowShared(std.mb* self)
	{
		uint counter = *(uint*)((byte*)self + 4);
		if (counter != 0u)
		{
			buf(counter);
		}
	}

	internal unsafe static Mileria.GXW3.Controller.Action.Native.IDataFlowAnalysisAction* GetDataFlowAnalysisAction(std.mh* self)
	{
		return *(Mileria.GXW3.Controller.Action.Native.IDataFlowAnalysisAction**)self;
	}

	/// <summary>
	/// Calls cco on each 198-byte record from _First up to but not including _Last. self is not
	/// read, and the vector's last pointer is not changed.
	/// </summary>
	internal unsafe static void DestroyRelationFlowRange(std.md* self, RelationFlowData* _First, RelationFlowData* _Last)
	{
		RelationFlowData* current = _First;
		while (current != _Last)
		{
			cco(current);
			current = (RelationFlowData*)((byte*)current + 198);
		}
	}

	/// <summary>
	/// Copies the contents of _Right by passing its first and last pointers, at offsets 0 and 4, to
	/// AssignRelationFlowRangeForward. _Right is not modified.
	/// </summary>
	internal unsafe static void AssignRelationFlowVector(std.md* self, std.md* _Right, std.cy tag)
	{
		std.forward_iterator_tag iteratorTag = default(std.forward_iterator_tag);
		AssignRelationFlowRangeForward(self, *(RelationFlowData**)_Right, *(RelationFlowData**)((byte*)_Right + 4), iteratorTag);
	}

	/// <summary>
	/// Takes the size of _Right from offset 16 and its character start by the same offset-20 test
	/// as GetWidePtr, then passes both to bvo.
	/// </summary>
	internal unsafe static void AssignWideString(std.dv* self, std.dv* _Right, std.cy tag)
	{
		uint size = *(uint*)((byte*)_Right + 16);
		char* source = (char*)_Right;
		if (*(uint*)((byte*)_Right + 20) >= 8u)
		{
			source = *(char**)_Right;
		}
		bvo(self, source, size);
	}

	internal unsafe static std.mb* InitDataFlowShared(std.mb* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		return self;
	}

	internal unsafe static std.mh* InitDataFlowActionPtr(std.mh* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		return self;
	}

	internal unsafe static std.mb* MoveDataFlowShared(std.mb* self, std.mb* _Right)
	{
		*(int*)self = *(int*)_Right;
		*(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
		*(int*)_Right = 0;
		*(int*)((byte*)_Right + 4) = 0;
		return self;
	}

	internal unsafe static void ReleaseDataFlowActionPtr(std.mh* self)
	{
		uint counter = *(uint*)((byte*)self + 4);
		if (counter != 0u)
		{
			buf(counter);
		}
	}

	internal unsafe static std.ml* GetRelationFlowAllocator(std.md* self)
	{
		return (std.ml*)self;
	}

	internal unsafe static std.ml* GetRelationFlowAllocatorConst(std.md* self)
	{
		return (std.ml*)self;
	}

	internal unsafe static std.ml* GetRelationFlowAllocatorFromVal(std.mn* self)
	{
		return (std.ml*)self;
	}

	internal unsafe static std.ml* GetRelationFlowAllocatorFromValConst(std.mn* self)
	{
		return (std.ml*)self;
	}

	internal unsafe static std.md* AddressOfRelationFlowVector(std.md* _Val)
	{
		return _Val;
	}

	internal unsafe static std.mn* InitRelationFlowVal(std.mn* self, std._Zero_then_variadic_args_t tag)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	internal unsafe static std.dv* AddressOfWideString(std.dv* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Walks the range the same way as DestroyRelationFlowRange; _Al is not used.
	/// </summary>
	internal unsafe static void DestroyRelationFlowRangeWithAllocator(RelationFlowData* _First, RelationFlowData* _Last, std.ml* _Al)
	{
		while (_First != _Last)
		{
			cco(_First);
			_First = (RelationFlowData*)((byte*)_First + 198);
		}
	}

	internal unsafe static void PropagateRelationFlowAllocator(std.ml* _Left, std.ml* _Right)
	{
	}

	internal unsafe static void AssignRelationFlowRange(std.md* self, RelationFlowData* _First, RelationFlowData* _Last)
	{
		std.forward_iterator_tag iteratorTag = default(std.forward_iterator_tag);
		AssignRelationFlowRangeForward(self, _First, _Last, iteratorTag);
	}

	internal unsafe static RelationFlowData* UnwrapRelationFlowIterator(RelationFlowData** _It)
	{
		return *_It;
	}

	internal unsafe static void SwapWideAllocator(std.fx* _Left, std.fx* _Right)
	{
	}

	internal unsafe static std.mb* ForwardDataFlowShared(std.mb* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void MoveDataFlowActionPtr(std.mh* self, std.mh* _Right)
	{
		*(int*)self = *(int*)_Right;
		*(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
		*(int*)_Right = 0;
		*(int*)((byte*)_Right + 4) = 0;
	}

	internal unsafe static std.mq* InitRelationFlowTriple(std.mq* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	internal unsafe static std.ml* AddressOfRelationFlowAllocator(std.ml* self)
	{
		return self;
	}

	internal unsafe static RelationFlowData* UnfancyRelationFlow(RelationFlowData* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static void DestroyRelationFlow(std.ml* allocator, RelationFlowData* _Ptr)
	{
		cco(_Ptr);
	}

	internal unsafe static void VerifyRelationFlowRange(RelationFlowData** _First, RelationFlowData** _Last)
	{
	}

	/// <summary>
	/// Makes self hold copies of [_First, _Last), reusing existing records where it can. Sizes are
	/// byte distances divided by the 198-byte record size. When growing, existing slots are
	/// overwritten by cao and the remaining records are built past the old last by cde, whose
	/// return value becomes the new last. When shrinking or keeping the size, every record is
	/// copied by cao and the surplus tail is passed to cco.
	/// </summary>
	internal unsafe static void AssignRelationFlowRangeForward(std.md* self, RelationFlowData* _First, RelationFlowData* _Last, std.forward_iterator_tag tag)
	{
		uint newSize = (uint)(((byte*)_Last - (byte*)_First) / 198);
		RelationFlowData* myFirst = *(RelationFlowData**)self;
		uint oldSize = (uint)((*(byte**)((byte*)self + 4) - (byte*)myFirst) / 198);
		if (newSize > oldSize)
		{
			// Capacity is (end - first) / 198. If the new size exceeds it, ccp is called with
			// newSize and oldSize is reset to 0. mid then equals _First, so the cao loop does
			// nothing and cde receives the whole source range.
			if (newSize > (uint)((*(byte**)((byte*)self + 8) - (byte*)myFirst) / 198))
			{
				ccp(self, newSize);
				oldSize = 0u;
			}
			// Example: with 3 records held, capacity 5 and 4 requested, three records are
			// overwritten by cao and cde builds the fourth at the old last.
			RelationFlowData* mid = (RelationFlowData*)((byte*)_First + oldSize * 198u);
			RelationFlowData* dest = *(RelationFlowData**)self;
			RelationFlowData* source = _First;
			while (source != mid)
			{
				cao(dest, source);
				dest = (RelationFlowData*)((byte*)dest + 198);
				source = (RelationFlowData*)((byte*)source + 198);
			}
			// oldLast is read after any ccp call, so it reflects the state of self at that point.
			RelationFlowData* oldLast = *(RelationFlowData**)((byte*)self + 4);
			*(RelationFlowData**)((byte*)self + 4) = cde(mid, _Last, oldLast, (std.ml*)self);
		}
		else
		{
			// Example: with 5 records held and 2 requested, two records are overwritten, cco runs
			// on records 2, 3 and 4, and last becomes first + 396 bytes.
			RelationFlowData* newLast = (RelationFlowData*)((byte*)myFirst + newSize * 198u);
			RelationFlowData* dest = myFirst;
			RelationFlowData* source = _First;
			while (source != _Last)
			{
				cao(dest, source);
				dest = (RelationFlowData*)((byte*)dest + 198);
				source = (RelationFlowData*)((byte*)source + 198);
			}
			RelationFlowData* oldLast = *(RelationFlowData**)((byte*)self + 4);
			RelationFlowData* current = newLast;
			while (current != oldLast)
			{
				cco(current);
				current = (RelationFlowData*)((byte*)current + 198);
			}
			*(RelationFlowData**)((byte*)self + 4) = newLast;
		}
	}

	/// <summary>
	/// Runs cco on the record, then frees its 198 bytes only when bit 0 of flags is set. Returns
	/// self either way.
	/// </summary>
	internal unsafe static void* DeleteRelationFlowScalar(RelationFlowData* self, uint flags)
	{
		cco(self);
		if ((flags & 1u) != 0u)
		{
			delete(self, 198u);
		}
		return self;
	}

	/// <summary>
	/// Points first and last at the new block, so the size is 0, and points end at storage +
	/// capacity × 198. The previous pointers are overwritten, not freed.
	/// </summary>
	internal unsafe static void BuyRelationFlowStorage(std.md* self, uint _Newcapacity)
	{
		RelationFlowData* storage = AllocateRelationFlows((std.ml*)self, _Newcapacity);
		*(RelationFlowData**)self = storage;
		*(RelationFlowData**)((byte*)self + 4) = storage;
		*(RelationFlowData**)((byte*)self + 8) = (RelationFlowData*)((byte*)storage + _Newcapacity * 198u);
	}

	/// <summary>
	/// Grows capacity by half again, capped at the maximum, and returns _Newsize when that is
	/// larger. The test oldCapacity &gt; max - half catches a sum above the maximum before it is
	/// computed. Example: capacity 10 gives 15, so a request of 12 gets 15 and a request of 20 gets
	/// 20. From capacity 0 the request itself is returned.
	/// </summary>
	internal unsafe static uint CalculateRelationFlowGrowth(std.md* self, uint _Newsize)
	{
		uint oldCapacity = (uint)((*(byte**)((byte*)self + 8) - *(byte**)self) / 198);
		uint half = oldCapacity >> 1;
		if (oldCapacity > 21691754u - half)
		{
			return 21691754u;
		}
		uint geometric = half + oldCapacity;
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
	/// 21691754 × 198 = 4294967292, the largest multiple of 198 that fits in a uint, so the byte
	/// count for any allowed record count does not wrap.
	/// </summary>
	internal unsafe static uint RelationFlowMaxSize(std.md* self)
	{
		return 21691754u;
	}

	internal unsafe static uint RelationFlowCapacity(std.md* self)
	{
		return (uint)((*(byte**)((byte*)self + 8) - *(byte**)self) / 198);
	}

	internal unsafe static uint RelationFlowAllocatorMaxSize(std.ml* allocator)
	{
		return 21691754u;
	}

	internal unsafe static RelationFlowData* AllocateRelationFlows(std.ml* self, uint _Count)
	{
		if (_Count > 21691754u)
		{
			bsy();
		}
		uint byteCount = _Count * 198u;
		void* block;
		if (byteCount >= 4096u)
		{
			block = AllocateAligned(byteCount);
		}
		else if (byteCount != 0u)
		{
			block = @new(byteCount);
		}
		else
		{
			block = null;
		}
		return (RelationFlowData*)block;
	}

	/// <summary>
	/// Counts whole records between the two pointers. A _Last before _First gives a negative
	/// result.
	/// </summary>
	internal unsafe static int RelationFlowDistance(RelationFlowData* _First, RelationFlowData* _Last)
	{
		return (int)(((byte*)_Last - (byte*)_First) / 198);
	}

	/// <summary>
	/// Moves by _Off whole records; a negative _Off moves backwards.
	/// </summary>
	internal unsafe static RelationFlowData* AdvanceRelationFlow(RelationFlowData* _First, int _Off)
	{
		return (RelationFlowData*)((byte*)_First + _Off * 198);
	}

	/// <summary>
	/// Assigns records one by one with cao into existing destination records. Returns the position
	/// just past the last one written, which is _Dest itself when the range is empty.
	/// </summary>
	internal unsafe static RelationFlowData* CopyRelationFlows(RelationFlowData* _First, RelationFlowData* _Last, RelationFlowData* _Dest)
	{
		while (_First != _Last)
		{
			cao(_Dest, _First);
			_Dest = (RelationFlowData*)((byte*)_Dest + 198);
			_First = (RelationFlowData*)((byte*)_First + 198);
		}
		return _Dest;
	}

	/// <summary>
	/// self is reinterpreted as the allocator argument for cde, using the same cast as
	/// GetRelationFlowAllocator.
	/// </summary>
	internal unsafe static RelationFlowData* UninitializedCopyRelationFlows(std.md* self, RelationFlowData* _First, RelationFlowData* _Last, RelationFlowData* _Dest)
	{
		return cde(_First, _Last, _Dest, (std.ml*)self);
	}
}

/*
 * Thin helpers that let managed code work on native structures through raw pointers. They cover
 * error-code conversion, checked memory copy and multiply, BSTR and VARIANT copies, ownership
 * transfer of handles, registry keys and buffers, Win32 heap calls, FNV-1a and MurmurHash3
 * hashing, and element access for the check-data vectors. Native objects are read and written at
 * fixed byte offsets. The check-data vectors keep first, last and end-of-capacity pointers at
 * offsets 0, 4 and 8, so a count is the byte span between first and last divided by the element
 * size. Move helpers copy the fields into the destination and then zero the source, leaving a
 * single owner. Managed objects are tied to native memory through GCHandles, which also back the
 * Monitor-based lock.
 */
using System.Runtime.InteropServices;
using Mileria.GXW3.Controller.Checker.Native;
using Mileria.GXW3.Standard;
using Mileria.GXW3.Standard.Noncopyable_;
using Mileria.GXW3.Utility.Native.Parameter;
using CharBuffer = msclr.interop.details.jv;
using CheckIntelliVector = std.ju;
using CheckResultVector = std.pf;
using CheckValueVector = std.jt;
using GcRoot = msclr.jk;

internal partial class Module1
{
	/// <summary>
	/// Checks run in this order: a zero source size returns 0 even when either pointer is null. A
	/// null pointer then sets errno to 22 (EINVAL), and a destination smaller than the source sets
	/// it to 34 (ERANGE). Each failure reports through _invalid_parameter_noinfo and returns the
	/// same code it put in errno.
	/// </summary>
	internal static unsafe int SafeMemoryCopy(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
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
		// memmove rather than memcpy, so the source and destination ranges may overlap.
		memmove(_Destination, _Source, _SourceSize);
		return 0;
	}

	/// <summary>
	/// Values that are zero or already negative as an int pass through unchanged. Positive Win32
	/// codes keep their low 16 bits and are tagged 0x80070000, so 5 becomes 0x80070005, which is
	/// -2147024891.
	/// </summary>
	internal static int HRESULT_FROM_WIN32(uint x)
	{
		uint result;
		if ((int)x <= 0)
		{
			result = x;
		}
		else
		{
			result = (x & 65535U) | 2147942400U;
		}
		return (int)result;
	}

	internal static unsafe int AtlMultiplyUInt32(uint* piResult, uint iLeft, uint iRight)
	{
		// The product is formed in 64 bits so overflow can be detected. For example, 65536 * 65536
		// = 4294967296, which exceeds uint.MaxValue, so the method returns the HRESULT for an
		// arithmetic overflow and leaves *piResult untouched.
		ulong product = (ulong)iLeft * (ulong)iRight;
		if (product > 4294967295ul)
		{
			return -2147024362;
		}
		*piResult = (uint)product;
		return 0;
	}

	/// <summary>
	/// Same computation as AtlMultiplyUInt32: a 64-bit product, the overflow HRESULT when it does
	/// not fit, otherwise the low 32 bits are stored and 0 is returned.
	/// </summary>
	internal static unsafe int AtlMultiplyDWord(uint* piResult, uint iLeft, uint iRight)
	{
		ulong product = (ulong)iLeft * (ulong)iRight;
		if (product > 4294967295ul)
		{
			return -2147024362;
		}
		*piResult = (uint)product;
		return 0;
	}

	internal static unsafe void AtlRaiseException(uint dwExceptionCode, uint dwExceptionFlags)
	{
		RaiseException(dwExceptionCode, dwExceptionFlags, 0U, 0);
	}

	/// <summary>
	/// The HRESULT is the first and only field written; the pointer is returned so calls can be
	/// chained.
	/// </summary>
	internal static unsafe ATL.CAtlException* CAtlException_Construct(ATL.CAtlException* result, int hr)
	{
		*(int*)result = hr;
		return result;
	}

	internal static float ceilf(float _X)
	{
		return (float)(global::System.Math.Ceiling((double)_X));
	}

	/// <summary>
	/// Applies one FNV-1a step per byte: XOR the byte into the hash, then multiply by the FNV prime
	/// 16777619. The caller supplies the starting value, so a zero count returns _Val unchanged,
	/// and longer inputs can be hashed in pieces by feeding one result into the next call.
	/// </summary>
	internal static unsafe uint FnvHashBytes(uint _Val, byte* _First, uint _Count)
	{
		uint index = 0u;
		if (0u < _Count)
		{
			do
			{
				_Val = (*(byte*)((int)index + (nint)_First) ^ _Val) * 16777619u;
				index = index + 1u;
			}
			while (index < _Count);
		}
		return _Val;
	}

	internal static unsafe void CComCriticalSection_Construct(ATL.CComCriticalSection* result)
	{
	}

	/// <summary>
	/// Returns 0 unless fjr returns zero. In that case GetLastError is converted exactly as
	/// HRESULT_FROM_WIN32 does, so a failed initialization yields a negative HRESULT.
	/// </summary>
	internal static unsafe int CComCriticalSection_Init(ATL.CComCriticalSection* self)
	{
		uint error;
		int hr = 0;
		if (fjr((_RTL_CRITICAL_SECTION*)self, 0u, 0u) == 0)
		{
			error = GetLastError();
			uint converted;
			if ((int)error <= 0)
			{
				converted = error;
			}
			else
			{
				converted = (error & 65535U) | 2147942400U;
			}
			hr = (int)converted;
		}
		return hr;
	}

	/// <summary>
	/// Always reports success; call it only on a section that Init set up.
	/// </summary>
	internal static unsafe int CComCriticalSection_Term(ATL.CComCriticalSection* self)
	{
		DeleteCriticalSection((_RTL_CRITICAL_SECTION*)self);
		return 0;
	}

	/// <summary>
	/// The module instance handle is stored as a 32-bit value at byte offset 4.
	/// </summary>
	internal static unsafe HINSTANCE__* CAtlBaseModule_GetModuleInstance(ATL.CAtlBaseModule* self)
	{
		return (HINSTANCE__*)*(int*)((nint)self + 4);
	}

	/// <summary>
	/// The copy is stored before the check, so on failure the result holds null. A null copy from a
	/// non-null source is treated as out of memory (E_OUTOFMEMORY, -2147024882) and passed to dbu.
	/// A null source yields null with no error.
	/// </summary>
	internal static unsafe ATL.CComBSTR* CComBSTR_CopyConstruct(ATL.CComBSTR* result, ATL.CComBSTR* src)
	{
		char* str = CComBSTR_Copy(src);
		*(int*)result = (int)str;
		if (*(int*)src != 0 && str == null)
		{
			dbu(-2147024882);
		}
		return result;
	}

	/// <summary>
	/// The copy goes by byte length rather than character count, so the exact byte size of the
	/// source, including any odd trailing byte, is reproduced.
	/// </summary>
	internal static unsafe char* CComBSTR_Copy(ATL.CComBSTR* self)
	{
		uint bstr = (uint)(*(int*)self);
		if (bstr == 0u)
		{
			return null;
		}
		uint byteLength = SysStringByteLen(bstr);
		return SysAllocStringByteLen(*(int*)self, byteLength);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CComBSTR_IsNull(ATL.CComBSTR* bstr)
	{
		return *(int*)bstr == 0;
	}

	/// <summary>
	/// The type field is set to 0 (VT_EMPTY) first because VariantCopy clears its destination
	/// before copying, and the result memory is not yet a valid VARIANT. On failure the result
	/// becomes VT_ERROR (10) carrying the HRESULT at offset 8 before dbu is called.
	/// </summary>
	internal static unsafe ATL.CComVariant* CComVariant_CopyConstruct(ATL.CComVariant* result, ATL.CComVariant* varSrc)
	{
		*(short*)result = 0;
		int hr = VariantCopy((tagVARIANT*)result, (tagVARIANT*)varSrc);
		if (hr < 0)
		{
			*(short*)result = 10;
			*(int*)((nint)result + 8) = hr;
			dbu(hr);
		}
		return result;
	}

	internal static unsafe int CComVariant_Copy(ATL.CComVariant* self, tagVARIANT* pSrc)
	{
		return VariantCopy((tagVARIANT*)self, pSrc);
	}

	/// <summary>
	/// Same failure handling as CComVariant_CopyConstruct. Unlike CComVariant_Copy, a failed copy
	/// leaves self as a VT_ERROR variant holding the HRESULT instead of just returning the code.
	/// </summary>
	internal static unsafe void CComVariant_InternalCopy(ATL.CComVariant* self, tagVARIANT* pSrc)
	{
		int hr = VariantCopy((tagVARIANT*)self, pSrc);
		if (hr < 0)
		{
			*(short*)self = 10;
			*(int*)((nint)self + 8) = hr;
			dbu(hr);
		}
	}

	/// <summary>
	/// The source handle is zeroed before the destination is written, so only the destination owns
	/// the handle afterwards.
	/// </summary>
	internal static unsafe ATL.CHandle* CHandle_MoveConstruct(ATL.CHandle* result, ATL.CHandle* h)
	{
		void* value = (void*)*(int*)h;
		*(int*)h = 0;
		*(int*)result = (int)value;
		return result;
	}

	/// <summary>
	/// Overwrites the stored handle without closing any previous one; the caller must have released
	/// or detached it first.
	/// </summary>
	internal static unsafe void CHandle_Attach(ATL.CHandle* self, void* h)
	{
		*(int*)self = (int)h;
	}

	internal static unsafe void* CHandle_Detach(ATL.CHandle* self)
	{
		int value = *(int*)self;
		*(int*)self = 0;
		return (void*)value;
	}

	internal static unsafe ATL.CAtlReleaseManagedClassFactories* CAtlReleaseManagedClassFactories_Construct(ATL.CAtlReleaseManagedClassFactories* result)
	{
		return result;
	}

	/// <summary>
	/// Registers def to be run through _atexit_m at shutdown.
	/// </summary>
	internal static unsafe void RegisterReleaseManagedClassFactories()
	{
		_atexit_m((delegate*<void>)(&def));
	}

	/// <summary>
	/// A registry key holds three 32-bit fields: the key handle at 0, the WOW64 access flags at 4
	/// and the transaction manager at 8. All three move to the result, and the source is zeroed so
	/// that only one object owns the key.
	/// </summary>
	internal static unsafe ATL.CRegKey* CRegKey_MoveConstruct(ATL.CRegKey* result, ATL.CRegKey* key)
	{
		HKEY__* value;
		ATL.CAtlTransactionManager* transactionManager;
		uint samWow64 = (uint)(*(int*)((nint)key + 4));
		transactionManager = (ATL.CAtlTransactionManager*)*(int*)((nint)key + 8);
		value = (HKEY__*)*(int*)key;
		*(int*)key = 0;
		*(int*)((nint)key + 4) = 0;
		*(int*)((nint)key + 8) = 0;
		*(int*)result = (int)value;
		*(int*)((nint)result + 4) = (int)samWow64;
		*(int*)((nint)result + 8) = (int)transactionManager;
		return result;
	}

	/// <summary>
	/// Returns the key handle and zeroes all three fields, so the caller now owns the handle.
	/// </summary>
	internal static unsafe HKEY__* CRegKey_Detach(ATL.CRegKey* self)
	{
		int value = *(int*)self;
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		return (HKEY__*)value;
	}

	/// <summary>
	/// Takes the handle and resets the WOW64 flags and the transaction manager to zero; any key
	/// held before is not closed here.
	/// </summary>
	internal static unsafe void CRegKey_Attach(ATL.CRegKey* self, HKEY__* hKey)
	{
		*(int*)self = (int)hKey;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
	}

	/// <summary>
	/// Rejects a null pointer, or a structure whose first int is not 44, with E_INVALIDARG
	/// (-2147024809). Otherwise it zeroes the int at offset 28 and returns the HRESULT from
	/// initializing the critical section at offset 4.
	/// </summary>
	internal static unsafe int AtlWinModuleInit(ATL._ATL_WIN_MODULE70* pWinModule)
	{
		if (pWinModule == null)
		{
			return -2147024809;
		}
		if (*(int*)pWinModule != 44)
		{
			return -2147024809;
		}
		*(int*)((nint)pWinModule + 28) = 0;
		return CComCriticalSection_Init((ATL.CComCriticalSection*)((nint)pWinModule + 4));
	}

	/// <summary>
	/// The heap handle sits at offset 4 and is passed with no flags; a null return from HeapAlloc
	/// reaches the caller as a null pointer.
	/// </summary>
	internal static unsafe void* CWin32Heap_Allocate(ATL.CWin32Heap* self, uint nBytes)
	{
		return HeapAlloc(*(int*)((nint)self + 4), 0u, nBytes);
	}

	/// <summary>
	/// A null pointer is ignored, so freeing null is a no-op.
	/// </summary>
	internal static unsafe void CWin32Heap_Free(ATL.CWin32Heap* self, void* p)
	{
		if (p != null)
		{
			HeapFree(*(int*)((nint)self + 4), 0u, p);
		}
	}

	internal static unsafe uint CWin32Heap_GetSize(ATL.CWin32Heap* self, void* p)
	{
		return HeapSize(*(int*)((nint)self + 4), 0u, p);
	}

	/// <summary>
	/// Every field starts at zero except the int at offset 12, which starts at 2. The two trailing
	/// shorts leave an empty character buffer.
	/// </summary>
	internal static unsafe ATL.CNilStringData* CNilStringData_Construct(ATL.CNilStringData* result)
	{
		*(int*)result = 0;
		*(int*)((nint)result + 12) = 2;
		*(int*)((nint)result + 4) = 0;
		*(int*)((nint)result + 8) = 0;
		*(short*)((nint)result + 16) = 0;
		*(short*)((nint)result + 18) = 0;
		return result;
	}

	internal static unsafe void CNilStringData_SetManager(ATL.CNilStringData* self, ATL.IAtlStringMgr* pMgr)
	{
		*(int*)self = (int)pMgr;
	}

	internal static unsafe ATL.IAtlStringMgr* CAtlStringMgr_AsInterface(ATL.CAtlStringMgr* self)
	{
		return (ATL.IAtlStringMgr*)self;
	}

	internal static void EmptyFunction()
	{
	}

	internal static unsafe void CAtlStringMgr_Destruct(ATL.CAtlStringMgr* self)
	{
	}

	internal static unsafe ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* CAtlStringMgrStaticInitializer_Construct(ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* result)
	{
		dex();
		return result;
	}

	internal static unsafe void InitializeStringManager()
	{
		dex();
	}

	internal static int GetMaxValue()
	{
		return 2147483647;
	}

	internal static unsafe void ExceptionPtr_Destroy(std.exception_ptr* _Exn)
	{
		__ExceptionPtrDestroy((void*)_Exn);
	}

	internal static unsafe std.exception_ptr* ExceptionPtr_CopyConstruct(std.exception_ptr* result, std.exception_ptr* _Rhs)
	{
		__ExceptionPtrCopy((void*)result, (void*)_Rhs);
		return result;
	}

	internal static unsafe void* AllocateBytes(uint _Bytes)
	{
		return @new(_Bytes);
	}

	internal static uint GetLength(uint _Len)
	{
		return _Len;
	}

	internal static unsafe void ContainerBase0_Destruct(std._Container_base0* self)
	{
	}

	internal static unsafe void ContainerBase0_Swap(std._Container_base0* self, std._Container_base0* other)
	{
	}

	internal static unsafe void ContainerBase0_AllocProxy(std._Container_base0* self, std._Fake_allocator* allocator)
	{
	}

	internal static unsafe void IteratorBase0_Adopt(std._Iterator_base0* self, void* parent)
	{
	}

	internal static unsafe void IteratorBase12_Construct(std._Iterator_base12* result, std._Container_base12* _Parent)
	{
		if (_Parent != null)
		{
			*(int*)result = *(int*)_Parent;
		}
		else
		{
			*(int*)result = 0;
		}
	}

	internal static unsafe std._Fake_proxy_ptr_impl* FakeProxyPtr_Construct(std._Fake_proxy_ptr_impl* result, std._Fake_allocator* allocator, std._Container_base0* container)
	{
		return result;
	}

	internal static unsafe void FakeProxyPtr_Release(std._Fake_proxy_ptr_impl* self)
	{
	}

	internal static unsafe std.hl* Hl_CopyConstruct(std.hl* result, std.hl* other)
	{
		return result;
	}

	/// <summary>
	/// Subtracts 1 before calling fjv and adds 1 to its result.
	/// </summary>
	internal static uint RoundUpCapacity(uint _Value)
	{
		return fjv(_Value - 1u) + 1u;
	}

	internal static unsafe uint ReadBlock(uint* p, int i)
	{
		return p[i];
	}

	/// <summary>
	/// MurmurHash3 32-bit finalizer: alternating xor-shifts and multiplications by 0x85EBCA6B and
	/// 0xC2B2AE35 so that every input bit affects every output bit.
	/// </summary>
	internal static uint FinalizeHash(uint h)
	{
		h = (h >> 16 ^ h) * 2246822507u;
		h = (h >> 13 ^ h) * 3266489909u;
		return h >> 16 ^ h;
	}

	internal static unsafe void MurmurHash3_32(void* key, int len, uint seed, void* @out)
	{
		int blockCount = len / 4;
		uint hash = seed;
		// blocks points just past the last whole block, and index runs from -blockCount up to 0.
		// For len = 10: blockCount is 2, blocks[-2] and blocks[-1] read bytes 0-3 and 4-7, and
		// tail starts at byte 8.
		void* tail = (void*)(blockCount * 4 + (nint)key);
		uint* blocks = (uint*)tail;
		int index = -blockCount;
		if (index != 0)
		{
			do
			{
				uint block = blocks[index] * 3432918353u;
				uint mixed = (block << 15 | block >> 17) * 461845907u ^ hash;
				// Each block is scrambled with 0xCC9E2D51 and 0x1B873593, then mixed into the hash
				// with rotate 13, multiply by 5 and add 0xE6546B64 (written here as subtracting
				// 430675100).
				hash = (mixed << 13 | mixed >> 19) * 5u - 430675100u;
				index = index + 1;
			}
			while (index != 0);
		}
		byte* tailBytes = (byte*)tail;
		// The remaining 1 to 3 bytes are packed little-endian, with the highest present byte
		// first. With len = 10, remainder is 2, so tailBytes[1] << 8 and tailBytes[0] are
		// combined. The tail is scrambled like a block but is not rotated into the hash.
		int remainder = len & 3;
		if (remainder != 0)
		{
			uint tailValue = 0u;
			if (remainder == 3)
			{
				tailValue = (uint)tailBytes[2] << 16;
			}
			if (remainder != 1)
			{
				tailValue = tailValue ^ (uint)tailBytes[1] << 8;
			}
			tailValue = (tailBytes[0] ^ tailValue) * 3432918353u;
			hash = hash ^ (tailValue << 15 | tailValue >> 17) * 461845907u;
		}
		// The same finalizer as FinalizeHash, inlined after the byte length is XORed in.
		uint mixedHash = hash ^ (uint)len;
		mixedHash = (mixedHash >> 16 ^ mixedHash) * 2246822507u;
		mixedHash = (mixedHash >> 13 ^ mixedHash) * 3266489909u;
		*(uint*)@out = mixedHash >> 16 ^ mixedHash;
	}

	/// <summary>
	/// The four version parts are consecutive ints starting at byte offset 5 and spaced 4 apart: 5,
	/// 9, 13 and 17.
	/// </summary>
	internal static unsafe int Version_GetFirstPart(Mileria.GXW3.AppEnvironment.Native.Version* isdk)
	{
		return *(int*)((nint)isdk + 5);
	}

	internal static unsafe int Version_GetSecondPart(Mileria.GXW3.AppEnvironment.Native.Version* isdk)
	{
		return *(int*)((nint)isdk + 9);
	}

	internal static unsafe int Version_GetThirdPart(Mileria.GXW3.AppEnvironment.Native.Version* isdk)
	{
		return *(int*)((nint)isdk + 13);
	}

	internal static unsafe int Version_GetFourthPart(Mileria.GXW3.AppEnvironment.Native.Version* isdk)
	{
		return *(int*)((nint)isdk + 17);
	}

	/// <summary>
	/// Each InitializeStaticInstance method fills one static field from the matching factory call
	/// and keeps no other state.
	/// </summary>
	internal static void InitializeStaticInstance1()
	{
		cuh = enj();
	}

	internal static unsafe Noncopyable* Noncopyable_Construct(Noncopyable* result)
	{
		return result;
	}

	internal static unsafe void Noncopyable_Destruct(Noncopyable* self)
	{
	}

	/// <summary>
	/// The shift binds after the subtraction, so this is (last - first) / 4. For example, pointers
	/// 0x1000 and 0x1010 give 4 elements.
	/// </summary>
	internal static unsafe int CheckResults_GetCount(CheckResults* self)
	{
		return *(int*)((nint)self + 4) - *(int*)self >> 2;
	}

	/// <summary>
	/// The vector begins at offset 24 and its elements are 24 bytes each; a span of 72 bytes gives
	/// 3.
	/// </summary>
	internal static unsafe int CheckResults_GetParamCount(CheckResults* self)
	{
		return (*(int*)((nint)self + 24 + 4) - *(int*)((nint)self + 24)) / 24;
	}

	internal static unsafe CheckResultsParam* CheckResultsParam_Construct(CheckResultsParam* result)
	{
		*(int*)result = 0;
		*(int*)((nint)result + 4) = 0;
		*(int*)((nint)result + 8) = 0;
		return result;
	}

	internal static unsafe void CheckResultsParam_Destruct(CheckResultsParam* self)
	{
		ehk((CheckResultVector*)self);
	}

	/// <summary>
	/// A cursor-style reader over 77-byte elements. While *lGetPos is below the count, the element
	/// at that position is passed to dss with lpstCheckResult and the cursor is advanced. An empty
	/// vector or a cursor at or past the end sets *lGetPos to -1. With 2 elements, successive calls
	/// from 0 give positions 0 and 1 and then -1.
	/// </summary>
	internal static unsafe void CheckResultsParam_GetNext(CheckResultsParam* self, int* lGetPos, ST_PARAM_CHECKRESULT* lpstCheckResult)
	{
		int begin = *(int*)self;
		uint end = (uint)(*(int*)((nint)self + 4));
		if (begin != (int)end)
		{
			int position = *lGetPos;
			if (position < ((int)end - begin) / 77)
			{
				dss(lpstCheckResult, position * 77 + begin);
				*lGetPos = *lGetPos + 1;
				return;
			}
		}
		*lGetPos = -1;
	}

	/// <summary>
	/// The first five fields are packed at byte offsets 0, 1, 3, 5 and 7, so they are copied one by
	/// one at those offsets. The container at offset 8 is copied through ecu.
	/// </summary>
	internal static unsafe ST_PARAM_NETCOMPOSITION_PDOMAPPING* PdoMapping_CopyConstruct(ST_PARAM_NETCOMPOSITION_PDOMAPPING* result, ST_PARAM_NETCOMPOSITION_PDOMAPPING* source)
	{
		*(byte*)result = *(byte*)source;
		*(ushort*)((nint)result + 1) = *(ushort*)((nint)source + 1);
		*(ushort*)((nint)result + 3) = *(ushort*)((nint)source + 3);
		*(ushort*)((nint)result + 5) = *(ushort*)((nint)source + 5);
		*(byte*)((nint)result + 7) = *(byte*)((nint)source + 7);
		ecu((std.pd*)((nint)result + 8), (std.pd*)((nint)source + 8));
		return result;
	}

	internal static unsafe void DestroyTree(std.ic* self)
	{
		eps((std.sk*)self, (std.vh*)self);
	}

	internal static void InitializeStaticInstance2()
	{
		cjl = eno();
	}

	internal static void InitializeStaticInstance3()
	{
		cjj = enp();
	}

	internal static void InitializeStaticInstance4()
	{
		cjh = enq();
	}

	internal static unsafe boost.serialization.version_type* VersionType_CopyConstruct(boost.serialization.version_type* result, boost.serialization.version_type* t_)
	{
		*(int*)result = *(int*)t_;
		return result;
	}

	/// <summary>
	/// Sets the first byte to 1, the same value that ScopeGuard_CopyConstruct leaves in a source
	/// guard.
	/// </summary>
	internal static unsafe void ScopeGuard_Dismiss(boost.multi_index.detail.scope_guard_impl_base* self)
	{
		*(sbyte*)self = 1;
	}

	/// <summary>
	/// The copy takes over the source's flag, and the source is then set to 1, the same state
	/// Dismiss produces.
	/// </summary>
	internal static unsafe boost.multi_index.detail.scope_guard_impl_base* ScopeGuard_CopyConstruct(boost.multi_index.detail.scope_guard_impl_base* result, boost.multi_index.detail.scope_guard_impl_base* other)
	{
		*(byte*)result = *(byte*)other;
		*(sbyte*)other = 1;
		return result;
	}

	internal static unsafe boost.serialization.collection_size_type* CollectionSizeType_CopyConstruct(boost.serialization.collection_size_type* result, boost.serialization.collection_size_type* t_)
	{
		*(int*)result = *(int*)t_;
		return result;
	}

	internal static unsafe boost.multi_index.detail.unbounded_helper* UnboundedHelper_CopyConstruct(boost.multi_index.detail.unbounded_helper* result, boost.multi_index.detail.unbounded_helper* other)
	{
		return result;
	}

	internal static void InitializeStaticInstance5()
	{
		cjd = enr();
	}

	internal static void InitializeStaticInstance6()
	{
		cit = ens();
	}

	/// <summary>
	/// Only negative HRESULTs are passed to _com_issue_error; zero and positive success codes
	/// return normally.
	/// </summary>
	internal static void CheckHResult(int hr)
	{
		if (hr < 0)
		{
			_com_issue_error(hr);
		}
	}

	/// <summary>
	/// VariantInit makes the destination a valid empty VARIANT before VariantCopy clears and fills
	/// it. Unlike CComVariant_CopyConstruct, a failure leaves no VT_ERROR marker and goes straight
	/// to _com_issue_error.
	/// </summary>
	internal static unsafe _variant_t* VariantT_CopyConstruct(_variant_t* result, _variant_t* varSrc)
	{
		VariantInit((tagVARIANT*)result);
		int hr = VariantCopy((tagVARIANT*)result, (tagVARIANT*)varSrc);
		if (hr < 0)
		{
			_com_issue_error(hr);
		}
		return result;
	}

	/// <summary>
	/// Each InitializeEmptyPair overload zeroes the two 32-bit words at offsets 0 and 4 and returns
	/// the same pointer.
	/// </summary>
	internal static unsafe std.iv* InitializeEmptyPair(std.iv* result)
	{
		*(int*)result = 0;
		*(int*)((nint)result + 4) = 0;
		return result;
	}

	internal static unsafe std.ja* InitializeEmptyPair(std.ja* result)
	{
		*(int*)result = 0;
		*(int*)((nint)result + 4) = 0;
		return result;
	}

	internal static unsafe std.jc* InitializeEmptyPair(std.jc* result)
	{
		*(int*)result = 0;
		*(int*)((nint)result + 4) = 0;
		return result;
	}

	internal static unsafe std.jd* InitializeEmptyPair(std.jd* result)
	{
		*(int*)result = 0;
		*(int*)((nint)result + 4) = 0;
		return result;
	}

	internal static unsafe std.jg* InitializeEmptyPair(std.jg* result)
	{
		*(int*)result = 0;
		*(int*)((nint)result + 4) = 0;
		return result;
	}

	internal static void InitializeStaticInstance7()
	{
		ceq = ent();
	}

	internal static void InitializeStaticInstance8()
	{
		ceo = enw();
	}

	/// <summary>
	/// Allocates a normal GCHandle to a fresh private object and stores the handle as the lock's
	/// only field. That object is what ScopedLock enters and exits, and it stays alive for as long
	/// as the handle does.
	/// </summary>
	internal static unsafe MonitorLock* MonitorLock_Construct(MonitorLock* result)
	{
		global::System.IntPtr handle = (global::System.IntPtr)GCHandle.Alloc(new object());
		*(int*)result = (int)handle.ToPointer();
		return result;
	}

	internal static unsafe GcRoot* MonitorLock_AsGcRoot(MonitorLock* self)
	{
		return (GcRoot*)self;
	}

	/// <summary>
	/// The lock pointer is saved before Monitor.Enter so the destructor can find the same object.
	/// Construct and destruct must run on the same thread, because Monitor.Exit throws
	/// SynchronizationLockException when the calling thread does not hold the lock.
	/// </summary>
	internal static unsafe MonitorLock.ScopedLock* ScopedLock_Construct(MonitorLock.ScopedLock* result, MonitorLock* @lock)
	{
		*(int*)result = (int)@lock;
		global::System.Threading.Monitor.Enter(ehf((vn*)@lock));
		return result;
	}

	internal static unsafe void ScopedLock_Destruct(MonitorLock.ScopedLock* self)
	{
		global::System.Threading.Monitor.Exit(ehf((vn*)*(int*)self));
	}

	internal static void InitializeStaticInstance9()
	{
		cel = enx();
	}

	internal static void InitializeStaticInstance10()
	{
		cej = eny();
	}

	/// <summary>
	/// The string constructor takes an int length, so counts above int.MaxValue are rejected before
	/// the cast could turn negative.
	/// </summary>
	internal static unsafe string MarshalToString(char* _src, uint _count)
	{
		if (_count > 2147483647u)
		{
			throw new global::System.ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
		}
		return new string(_src, 0, (int)_count);
	}

	/// <summary>
	/// The length is at offset 16 and the capacity at offset 20. A capacity below 8 means the
	/// characters are stored inline from offset 0; otherwise offset 0 holds a pointer to heap
	/// storage. Lengths above int.MaxValue throw, as in MarshalToString.
	/// </summary>
	internal static unsafe string MarshalWideStringToString(std.hn* _from_obj)
	{
		char* ptr;
		uint length = (uint)(*(int*)((nint)_from_obj + 16));
		ptr = (char*)_from_obj;
		int usesHeap;
		if (8u > (uint)(*(int*)((nint)_from_obj + 20)))
		{
			usesHeap = 0;
		}
		else
		{
			usesHeap = 1;
		}
		if (usesHeap != 0)
		{
			ptr = (char*)*(int*)_from_obj;
		}
		if (length > 2147483647u)
		{
			throw new global::System.ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
		}
		return new string(ptr, 0, (int)length);
	}

	internal static unsafe void CheckValues_PushBack(CheckValueVector* self, ST_CHECK_VALUE_DATA* _Val)
	{
		CheckValues_EmplaceBack(self, _Val);
	}

	/// <summary>
	/// When last differs from end of capacity there is room, and the element is built in place.
	/// When the vector is full, eoc receives the current end position and the value.
	/// </summary>
	internal static unsafe ST_CHECK_VALUE_DATA* CheckValues_EmplaceBack(CheckValueVector* self, ST_CHECK_VALUE_DATA* _Val)
	{
		uint last = (uint)(*(int*)((nint)self + 4));
		if ((int)last != *(int*)((nint)self + 8))
		{
			return CheckValues_EmplaceBackWithCapacity(self, _Val);
		}
		int position = (int)last;
		return eoc(self, position, _Val);
	}

	/// <summary>
	/// Requires spare capacity. dzp is called with the current end and the value, then the end
	/// advances by one 64-byte element, and the old end (the new element's address) is returned.
	/// With end at 0x2000, the result is 0x2000 and end becomes 0x2040.
	/// </summary>
	internal static unsafe ST_CHECK_VALUE_DATA* CheckValues_EmplaceBackWithCapacity(CheckValueVector* self, ST_CHECK_VALUE_DATA* _Val)
	{
		dzp(*(int*)((nint)self + 4), _Val);
		int last = *(int*)((nint)self + 4);
		int result = last;
		*(int*)((nint)self + 4) = last + 64;
		return (ST_CHECK_VALUE_DATA*)result;
	}

	internal static unsafe void CheckValues_Destruct(CheckValueVector* self)
	{
		efj(self);
	}

	/// <summary>
	/// Each of the three pointers is read and then zeroed in the source, so the source is left as a
	/// valid empty vector.
	/// </summary>
	internal static unsafe CheckValueVector* CheckValues_MoveConstruct(CheckValueVector* result, CheckValueVector* _Right)
	{
		ST_CHECK_VALUE_DATA* first;
		ST_CHECK_VALUE_DATA* last;
		ST_CHECK_VALUE_DATA* end = (ST_CHECK_VALUE_DATA*)*(int*)((nint)_Right + 8);
		*(int*)((nint)_Right + 8) = 0;
		last = (ST_CHECK_VALUE_DATA*)*(int*)((nint)_Right + 4);
		*(int*)((nint)_Right + 4) = 0;
		first = (ST_CHECK_VALUE_DATA*)*(int*)_Right;
		*(int*)_Right = 0;
		*(int*)result = (int)first;
		*(int*)((nint)result + 4) = (int)last;
		*(int*)((nint)result + 8) = (int)end;
		return result;
	}

	internal static unsafe CheckValueVector* CheckValues_Construct(CheckValueVector* result)
	{
		*(int*)result = 0;
		*(int*)((nint)result + 4) = 0;
		*(int*)((nint)result + 8) = 0;
		return result;
	}

	/// <summary>
	/// No bounds check: _Pos must be below CheckIntellis_Size. Elements are 156 bytes, so position
	/// 2 is at first + 312.
	/// </summary>
	internal static unsafe ST_INTELLIPARAM_CHECK* CheckIntellis_At(CheckIntelliVector* self, uint _Pos)
	{
		return (ST_INTELLIPARAM_CHECK*)((int)(_Pos * 156u) + *(int*)self);
	}

	internal static unsafe uint CheckIntellis_Size(CheckIntelliVector* self)
	{
		return (uint)((*(int*)((nint)self + 4) - *(int*)self) / 156);
	}

	internal static unsafe void CheckIntellis_PushBack(CheckIntelliVector* self, ST_INTELLIPARAM_CHECK* _Val)
	{
		CheckIntellis_EmplaceBack(self, _Val);
	}

	internal static unsafe ST_INTELLIPARAM_CHECK* CheckIntellis_EmplaceBack(CheckIntelliVector* self, ST_INTELLIPARAM_CHECK* _Val)
	{
		uint last = (uint)(*(int*)((nint)self + 4));
		if ((int)last != *(int*)((nint)self + 8))
		{
			return CheckIntellis_EmplaceBackWithCapacity(self, _Val);
		}
		int position = (int)last;
		return eom(self, position, _Val);
	}

	/// <summary>
	/// Same pattern as CheckValues_EmplaceBackWithCapacity, with dzz and 156-byte elements.
	/// </summary>
	internal static unsafe ST_INTELLIPARAM_CHECK* CheckIntellis_EmplaceBackWithCapacity(CheckIntelliVector* self, ST_INTELLIPARAM_CHECK* _Val)
	{
		dzz(*(int*)((nint)self + 4), _Val);
		int last = *(int*)((nint)self + 4);
		int result = last;
		*(int*)((nint)self + 4) = last + 156;
		return (ST_INTELLIPARAM_CHECK*)result;
	}

	internal static unsafe void CheckIntellis_Destruct(CheckIntelliVector* self)
	{
		efo(self);
	}

	internal static unsafe CheckIntelliVector* CheckIntellis_Construct(CheckIntelliVector* result)
	{
		*(int*)result = 0;
		*(int*)((nint)result + 4) = 0;
		*(int*)((nint)result + 8) = 0;
		return result;
	}

	/// <summary>
	/// Hands the pointer to the caller and zeroes the field, so a later CharBuffer_Destruct passes
	/// 0 to fkd instead of the released pointer.
	/// </summary>
	internal static unsafe sbyte* CharBuffer_Release(CharBuffer* self)
	{
		int buffer = *(int*)self;
		*(int*)self = 0;
		return (sbyte*)buffer;
	}

	internal static unsafe sbyte* CharBuffer_Get(CharBuffer* self)
	{
		return (sbyte*)*(int*)self;
	}

	internal static unsafe void CharBuffer_Destruct(CharBuffer* self)
	{
		fkd(*(int*)self);
	}

	internal static unsafe CharBuffer* CharBuffer_Construct(CharBuffer* result, uint _size)
	{
		*(int*)result = (int)fjz(_size);
		return result;
	}

	internal static unsafe void DestroyContainer(std.lb* self)
	{
		eft(self);
	}

	internal static unsafe void DestroyContainer(std.lc* self)
	{
		efu(self);
	}

	/// <summary>
	/// Each MovePointer overload copies the single pointer field and zeroes the source.
	/// </summary>
	internal static unsafe jf* MovePointer(jf* result, jf* cp)
	{
		*(int*)result = *(int*)cp;
		*(int*)cp = 0;
		return result;
	}

	internal static unsafe je* MovePointer(je* result, je* cp)
	{
		*(int*)result = *(int*)cp;
		*(int*)cp = 0;
		return result;
	}

	/// <summary>
	/// Each ReleaseStorage overload reads the pointer at offset 4 and passes it to dhn only when it
	/// is non-zero.
	/// </summary>
	internal static unsafe void ReleaseStorage(std.jb* self)
	{
		uint storage = (uint)(*(int*)((nint)self + 4));
		if (storage != 0u)
		{
			dhn(storage);
		}
	}

	internal static unsafe std.lq* InitializeEmptyPair(std.lq* result)
	{
		*(int*)result = 0;
		*(int*)((nint)result + 4) = 0;
		return result;
	}

	internal static unsafe void ReleaseStorage(std.iz* self)
	{
		uint storage = (uint)(*(int*)((nint)self + 4));
		if (storage != 0u)
		{
			dhn(storage);
		}
	}

	internal static unsafe void ReleaseStorage(std.iy* self)
	{
		uint storage = (uint)(*(int*)((nint)self + 4));
		if (storage != 0u)
		{
			dhn(storage);
		}
	}

	internal static unsafe std.lt* InitializeEmptyPair(std.lt* result)
	{
		*(int*)result = 0;
		*(int*)((nint)result + 4) = 0;
		return result;
	}

	internal static unsafe void ReleaseStorage(std.ix* self)
	{
		uint storage = (uint)(*(int*)((nint)self + 4));
		if (storage != 0u)
		{
			dhn(storage);
		}
	}

	/// <summary>
	/// Each MovePair overload copies both words and then zeroes them in the source, so a later
	/// ReleaseStorage on the source skips dhn.
	/// </summary>
	internal static unsafe std.ix* MovePair(std.ix* result, std.ix* _Right)
	{
		*(int*)result = *(int*)_Right;
		*(int*)((nint)result + 4) = *(int*)((nint)_Right + 4);
		*(int*)_Right = 0;
		*(int*)((nint)_Right + 4) = 0;
		return result;
	}

	internal static unsafe void DestroyContainer(std.lw* self)
	{
		ege(self);
	}

	internal static unsafe void ReleaseStorage(std.iw* self)
	{
		uint storage = (uint)(*(int*)((nint)self + 4));
		if (storage != 0u)
		{
			dhn(storage);
		}
	}

	internal static unsafe std.iw* MovePair(std.iw* result, std.iw* _Right)
	{
		*(int*)result = *(int*)_Right;
		*(int*)((nint)result + 4) = *(int*)((nint)_Right + 4);
		*(int*)_Right = 0;
		*(int*)((nint)_Right + 4) = 0;
		return result;
	}

	internal static unsafe void ReleaseStorage(std.iu* self)
	{
		uint storage = (uint)(*(int*)((nint)self + 4));
		if (storage != 0u)
		{
			dhn(storage);
		}
	}

	internal static unsafe std.md* InitializeEmptyPair(std.md* result)
	{
		*(int*)result = 0;
		*(int*)((nint)result + 4) = 0;
		return result;
	}

	internal static unsafe void ReleaseStorage(std.it* self)
	{
		uint storage = (uint)(*(int*)((nint)self + 4));
		if (storage != 0u)
		{
			dhn(storage);
		}
	}

	internal static unsafe std.mg* InitializeEmptyPair(std.mg* result)
	{
		*(int*)result = 0;
		*(int*)((nint)result + 4) = 0;
		return result;
	}

	internal static unsafe void ReleaseStorage(std.ir* self)
	{
		uint storage = (uint)(*(int*)((nint)self + 4));
		if (storage != 0u)
		{
			dhn(storage);
		}
	}

	internal static unsafe std.mh* InitializeEmptyPair(std.mh* result)
	{
		*(int*)result = 0;
		*(int*)((nint)result + 4) = 0;
		return result;
	}

	internal static unsafe void ReleaseStorage(std.iq* self)
	{
		uint storage = (uint)(*(int*)((nint)self + 4));
		if (storage != 0u)
		{
			dhn(storage);
		}
	}

	internal static unsafe std.iq* MovePair(std.iq* result, std.iq* _Right)
	{
		*(int*)result = *(int*)_Right;
		*(int*)((nint)result + 4) = *(int*)((nint)_Right + 4);
		*(int*)_Right = 0;
		*(int*)((nint)_Right + 4) = 0;
		return result;
	}

	internal static unsafe void ReleaseStorage(std.ip* self)
	{
		uint storage = (uint)(*(int*)((nint)self + 4));
		if (storage != 0u)
		{
			dhn(storage);
		}
	}

	internal static unsafe std.ip* MovePair(std.ip* result, std.ip* _Right)
	{
		*(int*)result = *(int*)_Right;
		*(int*)((nint)result + 4) = *(int*)((nint)_Right + 4);
		*(int*)_Right = 0;
		*(int*)((nint)_Right + 4) = 0;
		return result;
	}

	internal static unsafe std.mk* InitializeEmptyPair(std.mk* result)
	{
		*(int*)result = 0;
		*(int*)((nint)result + 4) = 0;
		return result;
	}

	internal static unsafe void ReleaseStorage(std.io* self)
	{
		uint storage = (uint)(*(int*)((nint)self + 4));
		if (storage != 0u)
		{
			dhn(storage);
		}
	}

	internal static unsafe std.mn* InitializeEmptyPair(std.mn* result)
	{
		*(int*)result = 0;
		*(int*)((nint)result + 4) = 0;
		return result;
	}

	internal static unsafe void ReleaseStorage(std.mo* self)
	{
		uint storage = (uint)(*(int*)((nint)self + 4));
		if (storage != 0u)
		{
			dhn(storage);
		}
	}

	internal static unsafe std.mp* InitializeEmptyPair(std.mp* result)
	{
		*(int*)result = 0;
		*(int*)((nint)result + 4) = 0;
		return result;
	}

	internal static unsafe void ReleaseStorage(std.im* self)
	{
		uint storage = (uint)(*(int*)((nint)self + 4));
		if (storage != 0u)
		{
			dhn(storage);
		}
	}

	internal static unsafe il* MovePointer(il* result, il* cp)
	{
		*(int*)result = *(int*)cp;
		*(int*)cp = 0;
		return result;
	}

	internal static unsafe void DestroyTree(std.fk* self)
	{
		eps((std.sk*)self, (std.vh*)self);
	}

	internal static unsafe void DestroyContainer(std.pd* self)
	{
		ehc(self);
	}

	internal static unsafe object GcRoot_Get(GcRoot* self)
	{
		return ehf((vn*)self);
	}

	/// <summary>
	/// A new GCHandle is allocated every time, and any handle already stored is freed once the new
	/// one is in place.
	/// </summary>
	internal static unsafe GcRoot* GcRoot_Assign(GcRoot* self, object _ptr)
	{
		int previous = *(int*)self;
		global::System.IntPtr handle = (global::System.IntPtr)GCHandle.Alloc(_ptr);
		*(int*)self = (int)handle.ToPointer();
		if (previous != 0)
		{
			GCHandle.FromIntPtr(new global::System.IntPtr(previous)).Free();
		}
		return self;
	}

	/// <summary>
	/// No bounds check: _Pos must be below CheckResultVector_Size. Elements are 77 bytes, which
	/// CheckResultsParam_GetNext also assumes.
	/// </summary>
	internal static unsafe ST_PARAM_CHECKRESULT* CheckResultVector_At(CheckResultVector* self, uint _Pos)
	{
		return (ST_PARAM_CHECKRESULT*)((int)(_Pos * 77u) + *(int*)self);
	}

	internal static unsafe uint CheckResultVector_Size(CheckResultVector* self)
	{
		return (uint)((*(int*)((nint)self + 4) - *(int*)self) / 77);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CheckResultVector_IsEmpty(CheckResultVector* self)
	{
		// Compares first and last directly, so an allocated vector with no elements also counts as
		// empty.
		return *(int*)self == *(int*)((nint)self + 4);
	}

	internal static unsafe void CheckResultVector_Destruct(CheckResultVector* self)
	{
		ehk(self);
	}

	internal static unsafe CheckResultVector* CheckResultVector_Construct(CheckResultVector* result)
	{
		*(int*)result = 0;
		*(int*)((nint)result + 4) = 0;
		*(int*)((nint)result + 8) = 0;
		return result;
	}

	/// <summary>
	/// Writes the node's parent link (offset 4) into the iterator; TreeNode_GetLeftIterator reads
	/// the left link at offset 0.
	/// </summary>
	internal static unsafe std.eb* TreeNode_GetParentIterator(std.hz* _Node, std.eb* result)
	{
		*(int*)result = *(int*)((nint)_Node + 4);
		return result;
	}

	internal static unsafe std.eb* TreeNode_GetLeftIterator(std.hz* _Node, std.eb* result)
	{
		*(int*)result = *(int*)_Node;
		return result;
	}
}

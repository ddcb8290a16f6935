/*
 * Unsafe helpers that act on native ATL, MFC, CRT and C++ library objects by reading and writing
 * fields at fixed byte offsets through raw pointers, with pointers stored as 32-bit ints. The
 * arithmetic helpers return an overflow HRESULT built the same way as HRESULT_FROM_WIN32 and write
 * their output only on success. The checked memory and CRT helpers turn errno-style codes into MFC
 * exceptions through the AfxThrow calls. The handle and registry-key assignments move fields into
 * the target and zero the source, so only the target may later release the resource. Each scoped
 * lock keeps its lock's pointer in its first field, so its destructor leaves the same critical
 * section or monitor that its constructor entered.
 */
extern alias CppRuntimeAll;
using System;
using CArchive = CppRuntimeAll::CArchive;
using HINSTANCE__ = CppRuntimeAll::HINSTANCE__;
using _RTL_CRITICAL_SECTION = CppRuntimeAll::_RTL_CRITICAL_SECTION;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
	/// <summary>
	/// Values that are zero or have the high bit set (negative as int) pass through unchanged.
	/// Positive codes keep their low 16 bits and are OR'd with 0x80070000. For example, 5 becomes
	/// 0x80070005, which is -2147024891 as int.
	/// </summary>
	internal static int HRESULT_FROM_WIN32(uint x)
	{
		uint num;
		if (((int)x <= 0))
		{
			num = x;
		}
		else
		{
			num = (x & 65535U | 2147942400U);
		}
		int result = (int)num;
		return result;
	}

	/// <summary>
	/// The product is formed in 64 bits, so overflow can be detected. For example, 65536 * 65536 =
	/// 4294967296 exceeds uint.MaxValue, so the call returns the overflow HRESULT (0x80070216, the
	/// HRESULT_FROM_WIN32 form of 534) and leaves *piResult untouched.
	/// </summary>
	internal static int AtlMultiplyUInt(uint* piResult, uint iLeft, uint iRight)
	{
		ulong num = (ulong)iLeft * (ulong)iRight;
		int result;
		if (num > 4294967295UL)
		{
			result = -2147024362;
		}
		else
		{
			*piResult = (uint)num;
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Same check as AtlMultiplyUInt. On overflow the output stays unwritten, and 0 (S_OK) is
	/// returned only after the product has been stored.
	/// </summary>
	internal static int AtlMultiplyDword(uint* piResult, uint iLeft, uint iRight)
	{
		ulong num = (ulong)iLeft * (ulong)iRight;
		int result;
		if (num > 4294967295UL)
		{
			result = -2147024362;
		}
		else
		{
			*piResult = (uint)num;
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// No exception arguments are passed: the count is zero and the argument pointer is null.
	/// </summary>
	internal static void AtlRaiseException(uint dwExceptionCode, uint dwExceptionFlags)
	{
		Module1.RaiseException(dwExceptionCode, dwExceptionFlags, 0U, (uint*)0);
	}

	/// <summary>
	/// E_OUTOFMEMORY (0x8007000E) is mapped to the MFC memory exception. Every other HRESULT, and
	/// an out-of-memory code if that throw were to return, reaches the OLE exception.
	/// </summary>
	internal static void AtlThrowImpl(int hr)
	{
		if (hr == -2147024882)
		{
			Module1.AfxThrowMemoryException();
		}
		Module1.AfxThrowOleException(hr);
	}

	internal static void ComCriticalSectionCtor(ATL.CComCriticalSection* cs)
	{
	}

	/// <summary>
	/// Returns 0 when kzp succeeds. When kzp returns 0, the thread's last error is converted inline
	/// with the same rule as HRESULT_FROM_WIN32.
	/// </summary>
	internal static int ComCriticalSectionInit(ATL.CComCriticalSection* cs)
	{
		uint num = 0U;
		int result = 0;
		if (Module1.kzp((_RTL_CRITICAL_SECTION*)cs, 0U, 0U) == 0)
		{
			num = Module1.GetLastError();
			uint num2;
			if (((int)num <= 0))
			{
				num2 = num;
			}
			else
			{
				num2 = (num & 65535U | 2147942400U);
			}
			result = (int)num2;
		}
		return result;
	}

	/// <summary>
	/// Always reports success. The section must have been initialized and must not be in use when
	/// it is deleted.
	/// </summary>
	internal static int ComCriticalSectionTerm(ATL.CComCriticalSection* cs)
	{
		Module1.DeleteCriticalSection((_RTL_CRITICAL_SECTION*)cs);
		return 0;
	}

	/// <summary>
	/// The instance handle is the 32-bit value at byte offset 4 of the module object.
	/// </summary>
	internal static HINSTANCE__* GetModuleInstance(ATL.CAtlBaseModule* module)
	{
		return (HINSTANCE__*)(*(int*)((nint)module + 4));
	}

	/// <summary>
	/// The heap handle lives at byte offset 4 of the heap object. Flags 0 request no zeroing and no
	/// serialization override.
	/// </summary>
	internal static void* HeapAllocate(ATL.CWin32Heap* heap, uint nBytes)
	{
		return Module1.HeapAlloc(*(int*)((nint)heap + 4), 0U, nBytes);
	}

	/// <summary>
	/// A null block is skipped, so freeing null is a no-op here.
	/// </summary>
	internal static void HeapFreeBlock(ATL.CWin32Heap* heap, void* p)
	{
		if (p != null)
		{
			Module1.HeapFree(*(int*)((nint)heap + 4), 0U, p);
		}
	}

	/// <summary>
	/// Uses the same heap handle at offset 4 as HeapAllocate. The block must have come from that
	/// heap.
	/// </summary>
	internal static uint HeapGetSize(ATL.CWin32Heap* heap, void* p)
	{
		return Module1.HeapSize(*(int*)((nint)heap + 4), 0U, p);
	}

	/// <summary>
	/// The copy is stored before the check, so the target is updated even when the throw follows. A
	/// null copy counts as out of memory only when the source was non-empty, because an empty
	/// source legitimately yields null.
	/// </summary>
	[global::System.Runtime.CompilerServices.SpecialName]
	internal static ATL.CComBSTR* ComBstrAssign(ATL.CComBSTR* bstr, ATL.CComBSTR* src)
	{
		char* ptr = Module1.ComBstrCopy(src);
		*(int*)bstr = (int)ptr;
		if (!Module1.ComBstrIsEmpty(src) && ptr == null)
		{
			Module1.AtlThrowImpl(-2147024882);
		}
		return bstr;
	}

	/// <summary>
	/// A null BSTR copies to null. Otherwise the byte length is read and exactly that many bytes
	/// are reallocated, so embedded nulls and odd byte counts survive the copy.
	/// </summary>
	internal static char* ComBstrCopy(ATL.CComBSTR* bstr)
	{
		uint num = (uint)(*(int*)bstr);
		char* result;
		if (num == 0U)
		{
			result = null;
		}
		else if (num != 0U)
		{
			uint num2 = Module1.SysStringByteLen(num);
			result = Module1.SysAllocStringByteLen(*(int*)bstr, num2);
		}
		else
		{
			result = Module1.SysAllocStringByteLen(0, 0U);
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ComBstrIsEmpty(ATL.CComBSTR* bstr)
	{
		return *(int*)bstr == 0;
	}

	/// <summary>
	/// The variant type is set to 0 (VT_EMPTY) first, so VariantCopy treats the destination as
	/// holding nothing to clear. On failure the target becomes VT_ERROR (10) with the failing
	/// HRESULT in the field at offset 8, and then the exception is thrown.
	/// </summary>
	[global::System.Runtime.CompilerServices.SpecialName]
	internal static ATL.CComVariant* ComVariantAssign(ATL.CComVariant* variant, ATL.CComVariant* varSrc)
	{
		*(short*)variant = 0;
		int num = Module1.VariantCopy((tagVARIANT*)variant, (tagVARIANT*)varSrc);
		if (num < 0)
		{
			*(short*)variant = 10;
			*(int*)((nint)variant + 8) = num;
			Module1.AtlThrowImpl(num);
		}
		return variant;
	}

	/// <summary>
	/// Unlike ComVariantAssign, the destination type is not reset, and a failing HRESULT is
	/// returned rather than thrown.
	/// </summary>
	internal static int ComVariantCopy(ATL.CComVariant* variant, tagVARIANT* pSrc)
	{
		return Module1.VariantCopy((tagVARIANT*)variant, pSrc);
	}

	/// <summary>
	/// On failure the destination is left as VT_ERROR carrying the HRESULT before the throw,
	/// matching ComVariantAssign.
	/// </summary>
	internal static void ComVariantInternalCopy(ATL.CComVariant* variant, tagVARIANT* pSrc)
	{
		int num = Module1.VariantCopy((tagVARIANT*)variant, pSrc);
		if (num < 0)
		{
			*(short*)variant = 10;
			*(int*)((nint)variant + 8) = num;
			Module1.AtlThrowImpl(num);
		}
	}

	/// <summary>
	/// Every field is zeroed except the 32-bit value at offset 12, which is set to 2. The two
	/// 16-bit values at offsets 16 and 18 are zeroed as well.
	/// </summary>
	internal static ATL.CNilStringData* NilStringDataCtor(ATL.CNilStringData* data)
	{
		*(int*)data = 0;
		*(int*)((nint)data + 12) = 2;
		*(int*)((nint)data + 4) = 0;
		*(int*)((nint)data + 8) = 0;
		*(short*)((nint)data + 16) = 0;
		*(short*)((nint)data + 18) = 0;
		return data;
	}

	/// <summary>
	/// Only the first field, the manager pointer, is written.
	/// </summary>
	internal static void NilStringDataSetManager(ATL.CNilStringData* data, ATL.IAtlStringMgr* pMgr)
	{
		*(int*)data = (int)pMgr;
	}

	/// <summary>
	/// A single 64-bit copy, with no self-assignment check, because it is harmless.
	/// </summary>
	[global::System.Runtime.CompilerServices.SpecialName]
	internal static ATL.CFileTimeSpan* FileTimeSpanAssign(ATL.CFileTimeSpan* target, ATL.CFileTimeSpan* span)
	{
		*(long*)target = *(long*)span;
		return target;
	}

	internal static int _AfxInitManaged()
	{
		return 0;
	}

	[global::System.Runtime.CompilerServices.SpecialName]
	internal static CArchive* ArchiveAssign(CArchive* archive, CArchive* arSrc)
	{
		// Only the sub-object at offset 20 of the target is touched, through kzt. arSrc is not
		// read.
		Module1.kzt((ATL.de*)((nint)archive + 20));
		return archive;
	}

	[global::System.Runtime.CompilerServices.SpecialName]
	internal static CDumpContext* DumpContextAssign(CDumpContext* dumpContext, CDumpContext* dcSrc)
	{
		return dumpContext;
	}

	/// <summary>
	/// Moves ownership: the source handle is zeroed before the target is written, so only the
	/// target will close it.
	/// </summary>
	[global::System.Runtime.CompilerServices.SpecialName]
	internal static ATL.CHandle* HandleAssign(ATL.CHandle* handle, ATL.CHandle* h)
	{
		void* ptr = (void*)(*(int*)h);
		*(int*)h = 0;
		*(int*)handle = (int)ptr;
		return handle;
	}

	internal static void HandleAttach(ATL.CHandle* handle, void* h)
	{
		*(int*)handle = (int)h;
	}

	/// <summary>
	/// Returns the handle and clears the field, so the caller takes over closing it.
	/// </summary>
	internal static void* HandleDetach(ATL.CHandle* handle)
	{
		void* result = (void*)(*(int*)handle);
		*(int*)handle = 0;
		return result;
	}

	internal static ATL.CAtlReleaseManagedClassFactories* ReleaseManagedClassFactoriesCtor(ATL.CAtlReleaseManagedClassFactories* factories)
	{
		return factories;
	}

	/// <summary>
	/// Registers fmj to run when the module exits.
	/// </summary>
	internal static void RegisterAtlExitHandler()
	{
		Module1._atexit_m((delegate*<void>)(&Module1.fmj));
	}

	/// <summary>
	/// All three fields (key handle, the value at offset 4 and the transaction-manager pointer) are
	/// read first. The source is then zeroed and the target written, so a source that is the same
	/// object as the target ends up cleared.
	/// </summary>
	[global::System.Runtime.CompilerServices.SpecialName]
	internal static ATL.CRegKey* RegKeyAssign(ATL.CRegKey* target, ATL.CRegKey* key)
	{
		HKEY__* hKey = (HKEY__*)(*(int*)key);
		uint num = (uint)(*(int*)((nint)key + 4));
		ATL.CAtlTransactionManager* m_pTM = (ATL.CAtlTransactionManager*)(*(int*)((nint)key + 8));
		*(int*)key = 0;
		*(int*)((nint)key + 4) = 0;
		*(int*)((nint)key + 8) = 0;
		*(int*)target = (int)hKey;
		*(int*)((nint)target + 4) = (int)num;
		*(int*)((nint)target + 8) = (int)m_pTM;
		return target;
	}

	/// <summary>
	/// Clears all three fields, not only the key, so the object no longer refers to any transaction
	/// manager.
	/// </summary>
	internal static HKEY__* RegKeyDetach(ATL.CRegKey* key)
	{
		HKEY__* result = (HKEY__*)(*(int*)key);
		*(int*)key = 0;
		*(int*)((nint)key + 4) = 0;
		*(int*)((nint)key + 8) = 0;
		return result;
	}

	internal static void RegKeyAttach(ATL.CRegKey* key, HKEY__* hKey)
	{
		*(int*)key = (int)hKey;
		*(int*)((nint)key + 4) = 0;
		*(int*)((nint)key + 8) = 0;
	}

	/// <summary>
	/// E_INVALIDARG (0x80070057) is returned for a null pointer and when the leading size field is
	/// not 44. Otherwise offset 28 is cleared and the embedded critical section at offset 4 is set
	/// up, and that result is returned.
	/// </summary>
	internal static int WinModuleInit(ATL._ATL_WIN_MODULE70* pWinModule)
	{
		int result;
		if (pWinModule == null)
		{
			result = -2147024809;
		}
		else if (*(int*)pWinModule != 44)
		{
			result = -2147024809;
		}
		else
		{
			*(int*)((nint)pWinModule + 28) = 0;
			result = Module1.ComCriticalSectionInit((ATL.CComCriticalSection*)((nint)pWinModule + 4));
		}
		return result;
	}

	/// <summary>
	/// A plain pointer cast, so the interface is expected at offset 0 of the manager.
	/// </summary>
	internal static ATL.IAtlStringMgr* StringMgrAsInterface(ATL.CAtlStringMgr* stringMgr)
	{
		return (ATL.IAtlStringMgr*)stringMgr;
	}

	internal static void EmptyInitializer()
	{
	}

	internal static void StringMgrDtor(ATL.CAtlStringMgr* stringMgr)
	{
	}

	/// <summary>
	/// Runs fmq and returns the initializer unchanged. InitializeAtlStringManager and its MFC and
	/// module counterparts make the same call.
	/// </summary>
	internal static ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* StringMgrStaticInitializerCtor(ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* initializer)
	{
		Module1.fmq();
		return initializer;
	}

	internal static void InitializeAtlStringManager()
	{
		Module1.fmq();
	}

	/// <summary>
	/// Elements are 2 bytes each, with the buffer pointer at offset 0 and the count at offset 4.
	/// Index 3 yields buffer + 6. An index outside 0..count-1 raises the non-continuable (flag 1)
	/// array-bounds exception 0xC000008C.
	/// </summary>
	internal static ushort* SimpleStringArrayGetAt(ATL.fr* array, int nIndex)
	{
		int result;
		if (nIndex >= 0 && nIndex < *(int*)((nint)array + 4))
		{
			result = nIndex * 2 + *(int*)array;
		}
		else
		{
			Module1.AtlRaiseException(3221225612U, 1U);
			result = 0;
		}
		return (ushort*)result;
	}

	/// <summary>
	/// The buffer is freed and nulled only when present, while the count and the field at offset 8
	/// are reset in every case. This makes repeated calls harmless.
	/// </summary>
	internal static void SimpleStringArrayRemoveAll(ATL.fr* array)
	{
		uint num = (uint)(*(int*)array);
		if (num != 0U)
		{
			Module1.free(num);
			*(int*)array = 0;
		}
		*(int*)((nint)array + 4) = 0;
		*(int*)((nint)array + 8) = 0;
	}

	internal static int SimpleStringArrayGetCount(ATL.fr* array)
	{
		return *(int*)((nint)array + 4);
	}

	internal static ATL.fr* SimpleStringArrayCtor(ATL.fr* array)
	{
		*(int*)array = 0;
		*(int*)((nint)array + 4) = 0;
		*(int*)((nint)array + 8) = 0;
		return array;
	}

	/// <summary>
	/// The headroom test cannot itself overflow. For example, with tLeft = 4294967290 the headroom
	/// is 5, so tRight = 10 fails with the overflow HRESULT and *ptResult is left unwritten.
	/// </summary>
	internal static int AtlAddUInt(uint* ptResult, uint tLeft, uint tRight)
	{
		int result;
		if (4294967295U - tLeft < tRight)
		{
			result = -2147024362;
		}
		else
		{
			*(int*)ptResult = (int)(tLeft + tRight);
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Each overload returns its argument unchanged and ignores the category name.
	/// </summary>
	internal static ATL.ge* TraceCategoryCtor(ATL.ge* category, char* pszCategoryName)
	{
		return category;
	}

	internal static ATL.gg* TraceCategoryCtor(ATL.gg* category, char* pszCategoryName)
	{
		return category;
	}

	internal static ATL.gi* TraceCategoryCtor(ATL.gi* category, char* pszCategoryName)
	{
		return category;
	}

	internal static ATL.gk* TraceCategoryCtor(ATL.gk* category, char* pszCategoryName)
	{
		return category;
	}

	internal static ATL.gm* TraceCategoryCtor(ATL.gm* category, char* pszCategoryName)
	{
		return category;
	}

	internal static ATL.go* TraceCategoryCtor(ATL.go* category, char* pszCategoryName)
	{
		return category;
	}

	internal static ATL.gq* TraceCategoryCtor(ATL.gq* category, char* pszCategoryName)
	{
		return category;
	}

	internal static ATL.gs* TraceCategoryCtor(ATL.gs* category, char* pszCategoryName)
	{
		return category;
	}

	internal static ATL.gu* TraceCategoryCtor(ATL.gu* category, char* pszCategoryName)
	{
		return category;
	}

	internal static ATL.gw* TraceCategoryCtor(ATL.gw* category, char* pszCategoryName)
	{
		return category;
	}

	internal static ATL.gy* TraceCategoryCtor(ATL.gy* category, char* pszCategoryName)
	{
		return category;
	}

	internal static ATL.ha* TraceCategoryCtor(ATL.ha* category, char* pszCategoryName)
	{
		return category;
	}

	internal static ATL.hc* TraceCategoryCtor(ATL.hc* category, char* pszCategoryName)
	{
		return category;
	}

	internal static ATL.he* TraceCategoryCtor(ATL.he* category, char* pszCategoryName)
	{
		return category;
	}

	internal static ATL.hg* TraceCategoryCtor(ATL.hg* category, char* pszCategoryName)
	{
		return category;
	}

	internal static ATL.hi* TraceCategoryCtor(ATL.hi* category, char* pszCategoryName)
	{
		return category;
	}

	internal static ATL.hk* TraceCategoryCtor(ATL.hk* category, char* pszCategoryName)
	{
		return category;
	}

	internal static ATL.hm* TraceCategoryCtor(ATL.hm* category, char* pszCategoryName)
	{
		return category;
	}

	internal static ATL.ho* TraceCategoryCtor(ATL.ho* category, char* pszCategoryName)
	{
		return category;
	}

	internal static ATL.hq* TraceCategoryCtor(ATL.hq* category, char* pszCategoryName)
	{
		return category;
	}

	internal static ATL.ht* TraceCategoryCtor(ATL.ht* category, char* pszCategoryName)
	{
		return category;
	}

	internal static ATL.hv* TraceCategoryCtor(ATL.hv* category, char* pszCategoryName)
	{
		return category;
	}

	internal static ATL.hx* TraceCategoryCtor(ATL.hx* category, char* pszCategoryName)
	{
		return category;
	}

	/// <summary>
	/// The same headroom test as AtlAddUInt, applied to DWORD operands.
	/// </summary>
	internal static int AtlAddDword(uint* ptResult, uint tLeft, uint tRight)
	{
		int result;
		if (4294967295U - tLeft < tRight)
		{
			result = -2147024362;
		}
		else
		{
			*(int*)ptResult = (int)(tLeft + tRight);
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Headroom is measured against int.MaxValue. For example, 2147483640 + 8 fails because the
	/// headroom is only 7.
	/// </summary>
	internal static int AtlAddInt(int* ptResult, int tLeft, int tRight)
	{
		int result;
		if (2147483647 - tLeft < tRight)
		{
			result = -2147024362;
		}
		else
		{
			*ptResult = tLeft + tRight;
			result = 0;
		}
		return result;
	}

	internal static void SimpleStringArrayDtor(ATL.fr* pString)
	{
		Module1.SimpleStringArrayRemoveAll(pString);
	}

	/// <summary>
	/// nAlign must be a power of two for the mask to work. For example, n = 13 and nAlign = 8 give
	/// (8 + 13 - 1) &amp; ~7 = 20 &amp; ~7 = 16.
	/// </summary>
	internal static int AlignUp(int n, uint nAlign)
	{
		return (int)(nAlign + (uint)n - 1U & ~(int)(nAlign - 1U));
	}

	/// <summary>
	/// Registers fqf to run when the module exits, in the same way as RegisterAtlExitHandler.
	/// </summary>
	internal static void RegisterMfcExitHandler()
	{
		Module1._atexit_m((delegate*<void>)(&Module1.fqf));
	}

	internal static void InitializeMfcStringManager()
	{
		Module1.fmq();
	}

	/// <summary>
	/// Placement new: no memory is allocated, and the given address is returned for construction in
	/// place.
	/// </summary>
	internal static void* @new(uint size, void* _Where, m.__clr_placement_new_t placement)
	{
		return _Where;
	}

	internal static void* @new(uint _Size, void* _Where)
	{
		return _Where;
	}

	/// <summary>
	/// The checks run in order. A zero-length move succeeds even with null pointers. A null
	/// destination or source sets errno to 22 (EINVAL). A destination that is too small sets 34
	/// (ERANGE). Each failure goes through the invalid-parameter handler before returning the code.
	/// </summary>
	internal static int MemoryMoveChecked(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		int result;
		if (_SourceSize == 0U)
		{
			result = 0;
		}
		else if (_Destination == null)
		{
			*Module1._errno() = 22;
			Module1._invalid_parameter_noinfo();
			result = 22;
		}
		else if (_Source == null)
		{
			*Module1._errno() = 22;
			Module1._invalid_parameter_noinfo();
			result = 22;
		}
		else if (_DestinationSize < _SourceSize)
		{
			*Module1._errno() = 34;
			Module1._invalid_parameter_noinfo();
			result = 34;
		}
		else
		{
			Module1.memmove(_Destination, _Source, _SourceSize);
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// A null string counts as length 0 instead of being read. Otherwise at most _MaxCount
	/// characters are scanned.
	/// </summary>
	internal static uint WideStringLengthChecked(char* _Source, uint _MaxCount)
	{
		int result;
		if (_Source == null)
		{
			result = 0;
		}
		else
		{
			result = (int)Module1.wcsnlen(_Source, _MaxCount);
		}
		return (uint)result;
	}

	/// <summary>
	/// 0 and 80 (STRUNCATE) pass through. 12 (ENOMEM) throws a memory exception. 22 and 34 throw an
	/// invalid-argument exception. Any other code throws an invalid-argument exception and would
	/// return 0 if that throw came back.
	/// </summary>
	internal static int AfxCrtErrorCheck(int error)
	{
		switch (error)
		{
		case 0:
		case 80:
			return error;
		case 12:
			Module1.AfxThrowMemoryException();
			Module1.AfxThrowInvalidArgException();
			return error;
		case 22:
		case 34:
			Module1.AfxThrowInvalidArgException();
			return error;
		default:
			Module1.AfxThrowInvalidArgException();
			return 0;
		}
	}

	/// <summary>
	/// Applies the same mapping as AfxCrtErrorCheck to the result of fqh, returning normally only
	/// for 0 and 80.
	/// </summary>
	internal static void CheckedMemoryCopy(void* _S1, uint _S1max, void* _S2, uint _N)
	{
		switch (Module1.fqh(_S1, _S1max, _S2, _N))
		{
		case 0:
		case 80:
			return;
		case 12:
			Module1.AfxThrowMemoryException();
			Module1.AfxThrowInvalidArgException();
			Module1.AfxThrowInvalidArgException();
			return;
		case 22:
		case 34:
			Module1.AfxThrowInvalidArgException();
			Module1.AfxThrowInvalidArgException();
			return;
		default:
			Module1.AfxThrowInvalidArgException();
			return;
		}
	}

	internal static float ceilf(float _X)
	{
		return (float)Math.Ceiling((double)_X);
	}

	/// <summary>
	/// FNV-1a step over _Count bytes: each byte is XOR'd into the hash, which is then multiplied by
	/// 16777619 modulo 2^32. _Val seeds the hash, and a zero count returns it unchanged.
	/// </summary>
	internal static uint FnvHashBytes(uint _Val, byte* _First, uint _Count)
	{
		uint result = 0U;
		if (0U < _Count)
		{
			do
			{
				_Val = (*(byte*)((nint)_First + (int)result) ^ _Val) * 16777619U;
				result += 1U;
			}
			while (result < _Count);
		}
		return _Val;
	}

	/// <summary>
	/// Passes 0 and -1 to lbh.
	/// </summary>
	internal static void ByteArrayRemoveAll(CByteArray* array)
	{
		Module1.lbh(array, 0, -1);
	}

	internal static CObject* ObjectCtor(CObject* obj)
	{
		return obj;
	}

	internal static void ObjectDtor(CObject* obj)
	{
	}

	internal static void ObjectSerialize(CObject* obj, CArchive* ar)
	{
	}

	internal static void ObjectDelete(void* p)
	{
		Module1.delete(p);
	}

	internal static void ObjectAssertValid(CObject* obj)
	{
	}

	internal static void ObjectDump(CObject* obj, CDumpContext* dc)
	{
	}

	/// <summary>
	/// Returns 1 when bit 0 of the mode flags at offset 24 is clear, and 0 when it is set.
	/// </summary>
	internal static int ArchiveIsStoring(CArchive* archive)
	{
		return ~(*(int*)((nint)archive + 24)) & 1;
	}

	/// <summary>
	/// A short read of fewer than nCount bytes throws archive exception cause 3 with no file name,
	/// so callers never see a partial buffer.
	/// </summary>
	internal static void ArchiveEnsureRead(CArchive* archive, void* lpBuf, uint nCount)
	{
		if (Module1.lbm(archive, lpBuf, nCount) != nCount)
		{
			Module1.AfxThrowArchiveException(3, 0);
		}
	}

	/// <summary>
	/// Registers fsg to run when the module exits.
	/// </summary>
	internal static void RegisterModuleExitHandler()
	{
		Module1._atexit_m((delegate*<void>)(&Module1.fsg));
	}

	internal static void InitializeModuleStringManager()
	{
		Module1.fmq();
	}

	internal static int MaxInt()
	{
		return int.MaxValue;
	}

	internal static void ExceptionPtrDtor(CppRuntimeAll::std.exception_ptr* exceptionPtr)
	{
		Module1.__ExceptionPtrDestroy((void*)exceptionPtr);
	}

	[global::System.Runtime.CompilerServices.SpecialName]
	internal static CppRuntimeAll::std.exception_ptr* ExceptionPtrAssign(CppRuntimeAll::std.exception_ptr* exceptionPtr, CppRuntimeAll::std.exception_ptr* _Rhs)
	{
		Module1.__ExceptionPtrCopy((void*)exceptionPtr, (void*)_Rhs);
		return exceptionPtr;
	}

	/// <summary>
	/// Allocates raw bytes through the global operator new. No constructor runs.
	/// </summary>
	internal static void* AllocateBytes(uint _Bytes)
	{
		return Module1.@new(_Bytes);
	}

	internal static uint IdentityLength(uint _Len)
	{
		return _Len;
	}

	internal static void ContainerBaseClear(CppRuntimeAll::std._Container_base0* container)
	{
	}

	internal static void ContainerBaseSwap(CppRuntimeAll::std._Container_base0* container, CppRuntimeAll::std._Container_base0* other)
	{
	}

	internal static void ContainerBaseAllocProxy(CppRuntimeAll::std._Container_base0* container, CppRuntimeAll::std._Fake_allocator* allocator)
	{
	}

	internal static void IteratorBaseAdopt(CppRuntimeAll::std._Iterator_base0* iterator, void* parent)
	{
	}

	/// <summary>
	/// The iterator records the first field of its parent, or 0 when there is no parent.
	/// </summary>
	internal static void IteratorBase12Adopt(CppRuntimeAll::std._Iterator_base12* iterator, CppRuntimeAll::std._Container_base12* _Parent)
	{
		if (_Parent != null)
		{
			*(int*)iterator = *(int*)_Parent;
		}
		else
		{
			*(int*)iterator = 0;
		}
	}

	internal static CppRuntimeAll::std._Fake_proxy_ptr_impl* FakeProxyCtor(CppRuntimeAll::std._Fake_proxy_ptr_impl* proxy, CppRuntimeAll::std._Fake_allocator* allocator, CppRuntimeAll::std._Container_base0* container)
	{
		return proxy;
	}

	internal static void FakeProxyRelease(CppRuntimeAll::std._Fake_proxy_ptr_impl* proxy)
	{
	}

	[global::System.Runtime.CompilerServices.SpecialName]
	internal static std.yn* EmptyAssign(std.yn* target, std.yn* source)
	{
		return target;
	}

	/// <summary>
	/// Lengths above int.MaxValue are rejected before the string constructor runs. The characters
	/// are copied from _src without looking for a terminator.
	/// </summary>
	internal static string MarshalNativeString(char* _src, uint _count)
	{
		if (_count > 2147483647U)
		{
			throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
		}
		return new string(_src, 0, (int)_count);
	}

	/// <summary>
	/// The length is at offset 16 and the capacity at offset 20. A capacity of 8 or more means the
	/// characters sit in a separate buffer whose pointer is at offset 0. Otherwise they are stored
	/// inline from offset 0.
	/// </summary>
	internal static string MarshalStdWString(std.uo* _from_obj)
	{
		uint num = (uint)(*(int*)((nint)_from_obj + 16));
		char* ptr = (char*)_from_obj;
		int num2;
		if (8U <= (uint)(*(int*)((nint)_from_obj + 20)))
		{
			num2 = 1;
		}
		else
		{
			num2 = 0;
		}
		if (num2 != 0)
		{
			ptr = (char*)(*(int*)_from_obj);
		}
		if (num > 2147483647U)
		{
			throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
		}
		return new string(ptr, 0, (int)num);
	}

	internal static Mileria.GXW3.Standard.Noncopyable_.Noncopyable* NoncopyableCtor(Mileria.GXW3.Standard.Noncopyable_.Noncopyable* noncopyable)
	{
		return noncopyable;
	}

	internal static void NoncopyableDtor(Mileria.GXW3.Standard.Noncopyable_.Noncopyable* noncopyable)
	{
	}

	/// <summary>
	/// Uses a spin count of 4000 before blocking. The mutex is returned whether or not
	/// initialization succeeded.
	/// </summary>
	internal static Mileria.GXW3.Standard.RecursiveMutex* RecursiveMutexCtor(Mileria.GXW3.Standard.RecursiveMutex* mutex)
	{
		if (0 == Module1.InitializeCriticalSectionAndSpinCount((_RTL_CRITICAL_SECTION*)mutex, 4000U))
		{
			Module1.GetLastError();
		}
		return mutex;
	}

	internal static void RecursiveMutexDtor(Mileria.GXW3.Standard.RecursiveMutex* mutex)
	{
		Module1.DeleteCriticalSection((_RTL_CRITICAL_SECTION*)mutex);
	}

	internal static void RecursiveMutexLock(Mileria.GXW3.Standard.RecursiveMutex* mutex)
	{
		Module1.EnterCriticalSection((_RTL_CRITICAL_SECTION*)mutex);
	}

	internal static void RecursiveMutexUnlock(Mileria.GXW3.Standard.RecursiveMutex* mutex)
	{
		Module1.LeaveCriticalSection((_RTL_CRITICAL_SECTION*)mutex);
	}

	/// <summary>
	/// The mutex pointer is stored before entering, so the destructor can leave the same critical
	/// section.
	/// </summary>
	internal static Mileria.GXW3.Standard.RecursiveMutex.ScopedLock* RecursiveMutexScopedLockCtor(Mileria.GXW3.Standard.RecursiveMutex.ScopedLock* scopedLock, Mileria.GXW3.Standard.RecursiveMutex* mutex)
	{
		*(int*)scopedLock = (int)mutex;
		Module1.EnterCriticalSection((_RTL_CRITICAL_SECTION*)mutex);
		return scopedLock;
	}

	/// <summary>
	/// Must be paired with a successful constructor call on the same scoped lock.
	/// </summary>
	internal static void RecursiveMutexScopedLockDtor(Mileria.GXW3.Standard.RecursiveMutex.ScopedLock* scopedLock)
	{
		Module1.LeaveCriticalSection((_RTL_CRITICAL_SECTION*)(*(int*)scopedLock));
	}

	/// <summary>
	/// The member at offset 80 is passed to hmc and then to laf, in that order.
	/// </summary>
	internal static void DestroyNarrowBuffer(std.yw* owner)
	{
		std.yw* ptr = (std.yw*)((nint)owner + 80);
		Module1.hmc(ptr);
		Module1.laf((std.akv*)ptr);
	}

	/// <summary>
	/// The member at offset 104 is passed to hln and then to laf, in that order.
	/// </summary>
	internal static void DestroyWideBuffer(std.yx* owner)
	{
		std.yx* ptr = (std.yx*)((nint)owner + 104);
		Module1.hln(ptr);
		Module1.laf((std.akv*)ptr);
	}

	/// <summary>
	/// Passes _Value - 1 to lab and adds 1 to the result. A zero input wraps to 0xFFFFFFFF before
	/// the call.
	/// </summary>
	internal static uint AdjustCapacity(uint _Value)
	{
		return Module1.lab(_Value - 1U) + 1U;
	}

	/// <summary>
	/// A GCHandle keeps a fresh object alive outside managed references. The handle's value is
	/// stored in the first field, so later scoped locks can find the object to lock on.
	/// </summary>
	internal static Mileria.GXW3.Standard.MonitorLock* MonitorLockCtor(Mileria.GXW3.Standard.MonitorLock* monitorLock)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(new object());
		void* toPointer = intPtr.ToPointer();
		*(int*)monitorLock = (int)toPointer;
		return monitorLock;
	}

	internal static msclr.yy* MonitorLockGetHandle(Mileria.GXW3.Standard.MonitorLock* monitorLock)
	{
		return (msclr.yy*)monitorLock;
	}

	/// <summary>
	/// The lock pointer is saved first, so the destructor exits the monitor on the object that hua
	/// returns for the same lock.
	/// </summary>
	internal static Mileria.GXW3.Standard.MonitorLock.ScopedLock* MonitorLockScopedLockCtor(Mileria.GXW3.Standard.MonitorLock.ScopedLock* scopedLock, Mileria.GXW3.Standard.MonitorLock* @lock)
	{
		*(int*)scopedLock = (int)@lock;
		global::System.Threading.Monitor.Enter(Module1.hua((arr*)@lock));
		return scopedLock;
	}

	internal static void MonitorLockScopedLockDtor(Mileria.GXW3.Standard.MonitorLock.ScopedLock* scopedLock)
	{
		global::System.Threading.Monitor.Exit(Module1.hua((arr*)(*(int*)scopedLock)));
	}

	/// <summary>
	/// Self-assignment is skipped. The two leading ints and the byte at offset 12 are copied
	/// directly, and the sub-object at offset 8 is copied through lah.
	/// </summary>
	internal static Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_ETHERNET_PARAMETER_WRAP_GXW3* EthernetParameterAssign(Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_ETHERNET_PARAMETER_WRAP_GXW3* target, Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_ETHERNET_PARAMETER_WRAP_GXW3* stInput)
	{
		if (target != stInput)
		{
			*(int*)target = *(int*)stInput;
			*(int*)((nint)target + 4) = *(int*)((nint)stInput + 4);
			Module1.lah((ATL.de*)((nint)target + 8), (ATL.de*)((nint)stInput + 8));
			*(byte*)((nint)target + 12) = *(byte*)((nint)stInput + 12);
		}
		return target;
	}

	/// <summary>
	/// Construction is done by assignment. Since the target is a new object, the self-assignment
	/// guard does not apply.
	/// </summary>
	[global::System.Runtime.CompilerServices.SpecialName]
	internal static Mileria.GXW3.Platform.Native._STOBJECTID_GXW3* ObjectIdCopyConstruct(Mileria.GXW3.Platform.Native._STOBJECTID_GXW3* target, Mileria.GXW3.Platform.Native._STOBJECTID_GXW3* stInputObjectID)
	{
		Module1.ObjectIdAssign(target, stInputObjectID);
		return target;
	}

	/// <summary>
	/// Copies 48 bytes field by field: one 64-bit value, then ten ints at offsets 8 to 44.
	/// Assigning an object to itself changes nothing.
	/// </summary>
	internal static Mileria.GXW3.Platform.Native._STOBJECTID_GXW3* ObjectIdAssign(Mileria.GXW3.Platform.Native._STOBJECTID_GXW3* target, Mileria.GXW3.Platform.Native._STOBJECTID_GXW3* stInputObjectID)
	{
		if (target != stInputObjectID)
		{
			*(long*)target = *(long*)stInputObjectID;
			*(int*)((nint)target + 8) = *(int*)((nint)stInputObjectID + 8);
			*(int*)((nint)target + 12) = *(int*)((nint)stInputObjectID + 12);
			*(int*)((nint)target + 16) = *(int*)((nint)stInputObjectID + 16);
			*(int*)((nint)target + 20) = *(int*)((nint)stInputObjectID + 20);
			*(int*)((nint)target + 24) = *(int*)((nint)stInputObjectID + 24);
			*(int*)((nint)target + 28) = *(int*)((nint)stInputObjectID + 28);
			*(int*)((nint)target + 32) = *(int*)((nint)stInputObjectID + 32);
			*(int*)((nint)target + 36) = *(int*)((nint)stInputObjectID + 36);
			*(int*)((nint)target + 40) = *(int*)((nint)stInputObjectID + 40);
			*(int*)((nint)target + 44) = *(int*)((nint)stInputObjectID + 44);
		}
		return target;
	}
}

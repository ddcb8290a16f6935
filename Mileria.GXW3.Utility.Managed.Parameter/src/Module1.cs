/*
 * Provides module-level support for a managed wrapper around native parameter structures. It holds
 * static state for one-time initialization and for a table of exit callbacks, and it declares
 * entry points into native runtime, COM and Win32 routines. Its small helpers work on native
 * objects through raw pointers and fixed byte offsets. The ATL-style helpers move or copy handles,
 * strings and variants, turning Win32 errors into HRESULTs and raising an exception when a copy
 * fails. The ST_PARAM_* constructors write default values field by field, and several helpers
 * store pointers in 4-byte ints, so every offset must match the native 32-bit layout.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using std;
using ATL;
using Mileria.GXW3.Utility.Native.Parameter;

/// <summary>
/// Holds only static members, so nothing here depends on an instance. Every helper takes the native
/// object it works on as an explicit pointer.
/// </summary>
internal class Module1
{
    #region Fixup Locks

    /// <summary>
    /// FixedAddressValueType keeps each of these statics at one address for the life of the app
    /// domain, so native code can hold pointers to them. The Progress fields are paired with the
    /// int or bool fields that follow them.
    /// </summary>
    [FixedAddressValueType()] internal static CrtImplementationDetails.Progress _Once;

    [FixedAddressValueType()] internal static int _Init; //_Init

    [FixedAddressValueType()] internal static CrtImplementationDetails.Progress _Once0;

    [FixedAddressValueType()] internal static int _Init0; //_Init0

    [FixedAddressValueType()] internal static CrtImplementationDetails.Progress _Once1;

    [FixedAddressValueType()] internal static bool _Init_core_sync_at_exit_funcs_called;

    [FixedAddressValueType()] internal static CrtImplementationDetails.Progress _Once2;

    /// <summary>
    /// Together with __onexitbegin_app_domain and __exit_list_size_app_domain, this describes a
    /// table of parameterless native function pointers.
    /// </summary>
    [FixedAddressValueType()] internal static unsafe delegate*<void>* __onexitend_app_domain;

    /// <summary>
    /// This lock pointer is paired with _AtExitLockRefCount, which counts its current users.
    /// </summary>
    [FixedAddressValueType()] internal static unsafe void* _AtExitLock;

    [FixedAddressValueType()] internal static int _AtExitLockRefCount;

    [FixedAddressValueType()] internal static uint __exit_list_size_app_domain;

    [FixedAddressValueType()] internal static unsafe delegate*<void>* __onexitbegin_app_domain;

    #endregion

    #region Fixup Pointers to Native code (i.e. .cctor ..ctor)

    /// <summary>
    /// A pointer passed through EncodePointer must go back through DecodePointer before it is
    /// called or dereferenced. The reliability contract on both declares that they succeed without
    /// corrupting state.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [SuppressUnmanagedCodeSecurity()]
    [SecurityCritical()]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    public static extern unsafe void* DecodePointer(void* _Ptr);

    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [SuppressUnmanagedCodeSecurity()]
    [SecurityCritical()]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    public static extern unsafe void* EncodePointer(void* _Ptr);
    #endregion

    #region Methods

    /// <returns>
    /// 1 : Success
    /// 0 : Failure
    /// </returns>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int InitializeCriticalSectionEx(_RTL_CRITICAL_SECTION* _Par0, uint dwSpinCount, uint Flags);

    /// <summary>
    /// Returns the same module pointer it was given, matching the other constructor and destructor
    /// helpers that hand back _This.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe CAtlComModule* CAtlComModule_dtor(CAtlComModule* _This);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void CAtlBaseModule_dtor(CAtlComModule* _This);

    /// <summary>
    /// The base-module constructor and destructor take a CAtlComModule pointer, so the same object
    /// address is used for both the base part and the COM part.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void CAtlBaseModule_ctor(CAtlComModule* _This);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void* _setFiberPtrId(uint _FiberPtrId);

    #endregion

    #region Managed Wrappers for Native code

    /// <summary>
    /// Each declaration in this region sets SetLastError, so the marshaller saves the thread's last
    /// Win32 error after the call, where Marshal.GetLastWin32Error can read it.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void* __RTDynamicCast(void* inptr, int VfDelta, void* SrcType, void* TargetType, int isReference);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int UnregisterClassW(char* lpClassName, HINSTANCE__* hInstance);

    /// <summary>
    /// Returns an HRESULT. The CComVariant helpers below treat any negative value as failure.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int VariantCopy(tagVARIANT* pvargDest, tagVARIANT* pvargSrc);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void __CxxUnregisterExceptionObject(void* _ExcObj, int _FrameInfo);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern int __CxxQueryExceptionSize();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int __CxxDetectRethrow(void* _ExcObj);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int __CxxRegisterExceptionObject(void* _ExcObj, void* _RN);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int __CxxExceptionFilter(void* _ExceptionPointers, void* _FrameInfo, int _IsTerminating, void* _ThrowInfo);

    /// <summary>
    /// Used by CComBSTR_Copy together with SysStringByteLen, so a string is duplicated by byte
    /// count rather than by searching for a terminator.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe char* SysAllocStringByteLen(sbyte* psz, uint len);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe uint SysStringByteLen(char* bstr);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* P);

    /// <summary>
    /// Read by Init right after InitializeCriticalSectionEx reports failure, before any other call
    /// can overwrite the error.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern uint GetLastError();

    /// <summary>
    /// Handle_error calls this with no argument array, so the raised exception carries only its
    /// code and flags.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void RaiseException(uint dwExceptionCode, uint dwExceptionFlags, uint nNumberOfArguments, uint* lpArguments);

    /// <summary>
    /// Both deleteArray overloads and delete release memory from native allocations, so they must
    /// not be given memory obtained from free or SysAllocStringByteLen.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void deleteArray(void* _Ptr);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int WideCharToMultiByte(uint CodePage, uint dwFlags, char* lpWideCharStr, int cchWideChar, sbyte* lpMultiByteStr, int cbMultiByte, sbyte* lpDefaultChar, int* lpUsedDefaultChar);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void NativeAnsiRoutineA(sbyte* _Str);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void NativeAnsiRoutineB(sbyte* _Str);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern void _invalid_parameter_noinfo_noreturn();

    /// <summary>
    /// _Allocate forwards here directly. Any handling of a zero size or of allocation failure is
    /// left to this routine.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void* @new(uint _Size);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void _CxxThrowException(void* pExceptionObject, _s__ThrowInfo* pThrowInfo);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void __ExceptionPtrCopy(void* p0, void* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void __ExceptionPtrDestroy(void* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void deleteArray(void* _Ptr, uint cb);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void delete(void* p0, uint cb);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void __std_exception_destroy(__std_exception_data* _Data);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void __std_exception_copy(__std_exception_data* _Data1, __std_exception_data* _Data2);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void free(void* _Ptr);

    /// <summary>
    /// Copies _Size bytes and allows the source and destination ranges to overlap.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void* memmove(void* _Dst, void* _Src, uint _Size);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void* _getFiberPtrId();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern void _cexit();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern void Sleep(uint dwMilliseconds);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern void abort();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern void __security_init_cookie();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* _ExceptionPointers);

    /// <summary>
    /// These four routines are declared side by side for waiting on, notifying about, locking and
    /// unlocking thread initialization state. Lock and unlock are used as a pair.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern void _Init_thread_wait(uint _Timeout);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern void _Init_thread_notify();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern void _Init_thread_unlock();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern void _Init_thread_lock();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void** __current_exception_context();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern void terminate();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void** __current_exception();

    #endregion

    #region Inline Methods

    /// <summary>
    /// This overload does not allocate. It ignores _Size and returns _Where unchanged, so the
    /// caller must supply memory large enough for the object.
    /// </summary>
    internal static unsafe void* @new(uint _Size, void* _Where)
    {
        return _Where;
    }

    /// <summary>
    /// Returns 2147483647, the same limit that _Mysubstr and _Mybuf enforce before they build a
    /// managed string.
    /// </summary>
    internal static int _Get_max_size()
    {
        return int.MaxValue;
    }

    //std::exception_ptr,std::exception_ptr,std::exception_ptr
    internal static unsafe void exception_ptr_Release(exception_ptr* _This)
    {
        // Passes the object's own address, so the exception it refers to is released in place and
        // the storage is not freed.
        __ExceptionPtrDestroy(_This);
    }

    //std::exception_ptr,std::exception_ptr,std::exception_ptr
    [SpecialName()]
    internal static unsafe exception_ptr* _operator_assign(exception_ptr* _This, exception_ptr* _Rhs)
    {
        // Copies _Rhs into _This and returns _This so assignments can be chained.
        __ExceptionPtrCopy(_This, _Rhs);
        return _This;
    }

    internal static unsafe void* _Allocate(uint _Bytes)
    {
        // Thin forwarder to the allocating @new. Its result is not checked.
        return @new(_Bytes);
    }

    internal static uint _Convert_size(uint _Len)
    {
        // Identity conversion: a length of 12 comes back as 12.
        return _Len;
    }

    //std::_Container_base0
    internal static unsafe void _Container_base0_ctor(_Container_base0* _This)
    {

    }

    //std::_Container_base0
    internal static unsafe void _Container_base0_Swap(_Container_base0* _This, _Container_base0* _Right)
    {

    }

    //std::_Container_base0
    internal static unsafe void _Orphan_all(_Container_base0* _This, _Fake_allocator* _Fake_alloc)
    {

    }

    //std::_Iterator_base0
    internal static unsafe void _Adopt(_Iterator_base0* _This, void* _Parent)
    {

    }

    //std::_Iterator_base12
    internal static unsafe void _Iterator_base12_ctor(_Iterator_base12* _This, _Container_base12* _Parent)
    {
        // Copies the first 4 bytes of the parent into the iterator when a parent exists. For a
        // null parent it stores 0, so the iterator starts out unattached.
        if (_Parent != null)
        {
            *(int*)_This = *(int*)_Parent;
        }
        else
        {
            *(int*)_This = 0;
        }
    }

    //std::_Iterator_base12
    internal static unsafe _Fake_proxy_ptr_impl* _Alloc_proxy(_Fake_proxy_ptr_impl* _This, _Fake_allocator* _Fake_alloc, _Container_base0* _Fake_owner)
    {
        // Allocates nothing and hands back the same object pointer.
        return _This;
    }

    //std::_Iterator_base12
    internal static unsafe void _Free_proxy(_Fake_proxy_ptr_impl* _This)
    {

    }

    //std::_Generic_error_category
    [SpecialName()]
    internal static unsafe _Generic_error_category* _operator_assign(_Generic_error_category* _This, _Generic_error_category* _Right)
    {
        // Copies no state. Assignment only returns the destination.
        return _This;
    }

    /// <summary>
    /// Maps a Win32 error code to an HRESULT. Zero, and any value whose top bit is set, pass
    /// through unchanged because (int)x is then 0 or negative.
    /// </summary>
    internal static int HRESULT_FROM_WIN32(uint x)
    {
        int result;
        uint num;
        if ((int)x <= 0)
        {
            num = x;
        }
        else
        {
            // Keeps the low 16 bits and ORs in 0x80070000. For example, x = 5 becomes 0x80070005,
            // which is -2147024891 as an int.
            num = ((x & 65535u) | 2147942400u);
        }
        result = (int)num;
        return result;
    }

    internal static unsafe string _Mysubstr(char* _src, uint _count)
    {
        // The string constructor takes an int length, so any count above int.MaxValue is rejected
        // first. _src is read from offset 0 for _count characters without a null check.
        if (_count > 2147483647u)
        {
            throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
        }
        return new string(_src, 0, (int)_count);
    }

    internal static unsafe string _Mybuf(wstring* _this)
    {
        // Reads the wide string's raw layout: the int at offset 16 is the character count. The int
        // at offset 20 is compared with 8. Below 8, the characters sit inline at the start of the
        // object; otherwise, the first 4 bytes hold a pointer to them.
        char* ptr = (char*)_this;
        uint size = (uint)(*(int*)((byte*)_this + 16));
        if (8u <= (uint)(*(int*)((byte*)_this + 20)))
        {
            ptr = (char*)(*(int*)_this);
        }
        // With a count of 3 and a value of 5 at offset 20, the three inline characters are copied.
        // A count above int.MaxValue throws instead.
        if (size > 2147483647u)
        {
            throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
        }
        return new string(ptr, 0, (int)size);
    }

    internal static unsafe void Handle_error(uint dwExceptionCode, uint dwExceptionFlags)
    {
        // The flags are passed through unchanged, so the caller decides whether execution can
        // continue after the exception.
        RaiseException(dwExceptionCode, dwExceptionFlags, 0, null);
    }

    //ATL::CAtlException,ATL::CAtlException,ATL::CAtlException,ATL::CAtlException
    internal static unsafe CAtlException* CAtlException_ctor(CAtlException* _This, int hr)
    {
        *(int*)_This = hr;
        // The HRESULT is stored as the exception's only field, at offset 0.
        return _This;
    }

    //ATL::CComCriticalSection
    internal static unsafe void CComCriticalSection_ctor(CComCriticalSection* _This)
    {

    }

    //ATL::CComCriticalSection::Init
    internal static unsafe int Init(CComCriticalSection* _This)
    {
        // Uses a spin count and flags of 0. A zero return means failure, and the last error is
        // converted the same way as in HRESULT_FROM_WIN32; for example, error 8 becomes
        // 0x80070008.
        if (InitializeCriticalSectionEx((_RTL_CRITICAL_SECTION*)_This, 0u, 0u) == 0)
        {
            uint lastError = GetLastError();
            uint num;
            if ((int)lastError <= 0)
            {
                num = lastError;
            }
            else
            {
                num = ((lastError & 65535u) | 2147942400u);
            }
            return (int)num;
        }
        // Returns 0 on success, so callers such as AtlWinModuleInit can pass the result straight
        // on as an HRESULT.
        return 0;
    }

    //ATL::CComCriticalSection::Term
    internal static unsafe int Term(CComCriticalSection* _This)
    {
        // Returns 0 in every case. Calling this on a critical section that Init did not set up is
        // not detected here.
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)_This);
        return 0;
    }

    //ATL::CComModule,ATL::CAtlModule,ATL::CAtlModule
    internal static unsafe HINSTANCE__* GetModuleInstance(CAtlBaseModule* _This)
    {
        // Returns the stored instance handle as it is.
        return _This->m_hInst;
    }

    //ATL::CComBSTR
    [SpecialName()]
    internal static unsafe CComBSTR* _operator_assign(CComBSTR* _This, CComBSTR* src)
    {
        // Builds a fresh copy of src's string and stores it in m_str.
        char* ptr = CComBSTR_Copy(src);
        _This->m_str = ptr;
        // A null result while src has a string means the copy could not be allocated. An empty
        // source is not an error, since copying null yields null.
        if (_This->m_str == null && src->m_str != null)
        {
            // Raises through CAtlException_CAtlException with this fixed code instead of returning
            // a status, so callers see no return value for this failure.
            CAtlException_CAtlException(-2147024882);
        }
        return _This;
    }

    //ATL::CComBSTR,ATL::CComBSTR,ATL::CComBSTR,ATL::CComBSTR,ATL::CComBSTR,ATL::CComBSTR
    internal static unsafe char* CComBSTR_Copy(CComBSTR* _This)
    {
        // Returns null for a null source without allocating.
        char* buf = _This->m_str;
        if (buf == null)
        {
            return null;
        }
        // The byte length, not the character count, drives the copy, so embedded nulls and odd
        // byte lengths are preserved in the duplicate.
        uint len = SysStringByteLen(buf);
        return SysAllocStringByteLen((sbyte*)_This->m_str, len);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    //ATL::CComBSTR,ATL::CComBSTR
    internal static unsafe bool Empty(CComBSTR* _This)
    {
        // True only when no string is held. A zero-length string that is not null counts as
        // non-empty.
        return _This->m_str == null;
    }

    //ATL::CComVariant
    [SpecialName()]
    internal static unsafe CComVariant* _operator_assign(CComVariant* _This, CComVariant* varSrc)
    {
        // Self-assignment must return early, because VariantCopy would clear the source, which is
        // the same object, before reading it.
        if (_This == varSrc)
        {
            return _This;
        }
        // VariantCopy clears the destination before copying, which releases its current content.
        int num = VariantCopy((tagVARIANT*)_This, (tagVARIANT*)varSrc);
        // On failure, the type field and the value at offset 8 are set before raising. The object
        // then holds the failing code rather than whatever partial state VariantCopy left.
        if (num < 0)
        {
            *(short*)_This = 10; //VT_ERROR
            *(int*)((byte*)_This + 8) = num; //phRc
            CAtlException_CAtlException(num);
        }
        return _This;
    }

    //ATL::CComVariant
    internal static unsafe int Copy(CComVariant* _This, tagVARIANT* pSrc)
    {
        // Unlike the assignment operator and InternalCopy, this returns the HRESULT to the caller
        // and does not check for a source that equals _This.
        int num = VariantCopy((tagVARIANT*)_This, pSrc);
        return num;
    }

    //ATL::CComVariant
    internal static unsafe void InternalCopy(CComVariant* _This, tagVARIANT* pSrc)
    {
        // Same failure handling as the assignment operator, but without the self-assignment check.
        // Callers must not pass _This as pSrc.
        int result = VariantCopy((tagVARIANT*)_This, pSrc);
        if (result < 0)
        {
            *(short*)_This = 10; //VT_ERROR
            *(int*)((byte*)_This + 8) = result; //phRc
            CAtlException_CAtlException(result);
        }
    }

    //ATL::CHandle
    [SpecialName()]
    internal static unsafe CHandle* _operator_assign(CHandle* _This, CHandle* h)
    {
        // Transfers ownership: the source is zeroed after its handle is read, so exactly one
        // object holds the handle afterwards. The destination's earlier value is overwritten.
        void* m_h = (void*)(*(int*)h);
        *(int*)h = 0;
        *(int*)_This = (int)m_h;
        return _This;
    }

    //ATL::CHandle
    internal static unsafe void Attach(CHandle* _This, void* h2)
    {
        *(int*)_This = (int)h2;
    }

    //ATL::CHandle
    internal static unsafe void* Detach(CHandle* _This)
    {
        // The caller takes ownership of the returned handle. The object is left holding 0, so its
        // own cleanup no longer refers to that handle.
        int m_h = *(int*)_This;
        *(int*)_This = 0;
        return (void*)m_h;
    }

    //ATL::CAtlReleaseManagedClassFactories
    internal static unsafe CAtlReleaseManagedClassFactories* CAtlReleaseManagedClassFactories_ctor(CAtlReleaseManagedClassFactories* _This)
    {
        // Performs no setup and returns the object pointer.
        return _This;
    }

    //ATL::CAtlReleaseManagedClassFactories::CAtlReleaseManagedClassFactories
    internal static unsafe void CAtlReleaseManagedClassFactories_CAtlReleaseManagedClassFactories()
    {
        // Passes ReleaseManagedClassFactories to _atexit_m, so the release step is tied to exit
        // processing and not to this object's lifetime.
        _atexit_m(&ReleaseManagedClassFactories);
    }

    //ATL::CRegKey
    [SpecialName()]
    internal static unsafe CRegKey* _operator_assign(CRegKey* _This, CRegKey* key)
    {
        int m_hKey;
        int m_pTM;
        // Reads all three fields, the handle at 0 and the ints at 4 and 8, before clearing the
        // source. When key and _This are the same object, the later writes therefore restore the
        // values that were just zeroed.
        uint samWOW64 = (uint)(*(int*)((byte*)key + 4));
        m_pTM = *(int*)((byte*)key + 8);
        m_hKey = *(int*)key;
        *(int*)key = 0;
        *(int*)((byte*)key + 4) = 0;
        *(int*)((byte*)key + 8) = 0;
        *(int*)_This = m_hKey;
        *(int*)((byte*)_This + 4) = (int)samWOW64;
        *(int*)((byte*)_This + 8) = m_pTM;
        return _This;
    }

    //ATL::CRegKey
    internal static unsafe HKEY__* Detach(CRegKey* _This)
    {
        // Clears all three fields, not just the handle, so the detached object keeps no settings
        // from the key it held.
        int m_hKey = *(int*)_This;
        *(int*)_This = 0;
        *(int*)((byte*)_This + 4) = 0;
        *(int*)((byte*)_This + 8) = 0;
        return (HKEY__*)m_hKey;
    }

    //ATL::CRegKey
    internal static unsafe void Attach(CRegKey* _This, HKEY__* hKey)
    {
        *(int*)_This = (int)hKey;
        *(int*)((byte*)_This + 4) = 0;
        *(int*)((byte*)_This + 8) = 0;
    }

    //ATL::_ATL_WIN_MODULE70
    internal static unsafe int AtlWinModuleInit(_ATL_WIN_MODULE70* pWinModule)
    {
        // A null module pointer gets the same error code as a wrong size.
        if (pWinModule == null)
        {
            return -2147024809;
        }
        int cbSize = *(int*)pWinModule;
        // The first int must equal 44. A caller passing any other size, for example 40, is
        // rejected before anything is written.
        if (cbSize != 44)
        {
            return -2147024809;
        }
        *(int*)((byte*)pWinModule + 28) = 0;
        // Clears the int at offset 28, then initializes the critical section that starts at offset
        // 4. Init's HRESULT is returned unchanged.
        return Init((CComCriticalSection*)((byte*)pWinModule + 4));
    }

    /// <summary>
    /// Writes 17 bytes: three zero ints, the int at offset 12 set to 1, and a zero byte at offset
    /// 16.
    /// </summary>
    internal static unsafe ST_PARAM_DEVRANGE* ST_PARAM_DEVRANGE_ctor(ST_PARAM_DEVRANGE* _This)
    {
        *(int*)_This = 0;
        *(int*)((byte*)_This + 4) = 0;
        *(int*)((byte*)_This + 8) = 0;
        *(int*)((byte*)_This + 12) = 1;
        *(sbyte*)((byte*)_This + 16) = 0;
        // Returns _This so construction can be used inline; the other constructors below follow
        // the same pattern.
        return _This;
    }

    /// <summary>
    /// Two bytes followed by ints at offsets 2 and 6 mean the native structure is packed without
    /// alignment padding, for 10 bytes in all.
    /// </summary>
    internal static unsafe ST_PARAM_EDEVICE* ST_PARAM_EDEVICE_ctor(ST_PARAM_EDEVICE* _This)
    {
        *(sbyte*)_This = 0;
        *(sbyte*)((byte*)_This + 1) = 0;
        *(int*)((byte*)_This + 2) = 0;
        *(int*)((byte*)_This + 6) = 0;
        return _This;
    }

    /// <summary>
    /// The defaults are -1 at offset 0, 0 at offset 4, 65535 at offset 8 and 0 at offset 12. They
    /// differ from the other composition constructors in the first field.
    /// </summary>
    internal static unsafe ST_PARAM_NETCCOMPOSITION_LBLW* ST_PARAM_NETCCOMPOSITION_LBLW_ctor(ST_PARAM_NETCCOMPOSITION_LBLW* _This)
    {
        *(int*)_This = -1;
        *(int*)((byte*)_This + 4) = 0;
        *(int*)((byte*)_This + 8) = 65535;
        *(int*)((byte*)_This + 12) = 0;
        return _This;
    }

    /// <summary>
    /// Six ints in two groups of three, each group written as 65535, 0, 65535.
    /// </summary>
    internal static unsafe ST_PARAM_NETCCOMPOSITION_LXLY* ST_PARAM_NETCCOMPOSITION_LXLY_ctor(ST_PARAM_NETCCOMPOSITION_LXLY* _This)
    {
        *(int*)_This = 65535;
        *(int*)((byte*)_This + 4) = 0;
        *(int*)((byte*)_This + 8) = 65535;
        *(int*)((byte*)_This + 12) = 65535;
        *(int*)((byte*)_This + 16) = 0;
        *(int*)((byte*)_This + 20) = 65535;
        return _This;
    }

    /// <summary>
    /// Four ints alternating 65535 and 0, starting with 65535 at offset 0.
    /// </summary>
    internal static unsafe ST_PARAM_NETFCOMPOSITION_RWwRWr* ST_PARAM_NETFCOMPOSITION_RWwRWr_ctor(ST_PARAM_NETFCOMPOSITION_RWwRWr* _This)
    {
        *(int*)_This = 65535;
        *(int*)((byte*)_This + 4) = 0;
        *(int*)((byte*)_This + 8) = 65535;
        *(int*)((byte*)_This + 12) = 0;
        return _This;
    }

    /// <summary>
    /// Six ints in two groups of three, each group written as 65535, 0, 0.
    /// </summary>
    internal static unsafe ST_PARAM_NETFCOMPOSITION_RXRY* ST_PARAM_NETFCOMPOSITION_RXRY_ctor(ST_PARAM_NETFCOMPOSITION_RXRY* _This)
    {
        *(int*)_This = 65535;
        *(int*)((byte*)_This + 4) = 0;
        *(int*)((byte*)_This + 8) = 0;
        *(int*)((byte*)_This + 12) = 65535;
        *(int*)((byte*)_This + 16) = 0;
        *(int*)((byte*)_This + 20) = 0;
        return _This;
    }

    #endregion


}

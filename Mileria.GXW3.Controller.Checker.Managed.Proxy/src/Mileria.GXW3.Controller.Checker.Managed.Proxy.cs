extern alias CppRuntimeAll;
using System;
internal partial class Module1
{
    /// <summary>
    /// FixedAddressValueType keeps each of these static fields at one address for the app domain's
    /// lifetime, so pointers taken to them stay valid.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static b.Progress checkTypeProgress;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int checkTypeState;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static b.Progress failReasonProgress;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int failReasonState;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static b.Progress stopCheckingProgress;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool stopCheckingFlag;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static b.Progress checkResultProgress;

    /// <summary>
    /// Pointer into a sequence of parameterless function pointers, typed alongside
    /// __onexitbegin_app_domain and the uint count __exit_list_size_app_domain.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;

    /// <summary>
    /// Kept as an untyped pointer and paired with the int startupState below.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void* startupLock;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int startupState;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;

    /// <summary>
    /// Reverses the transformation applied by EncodePointer, so a pointer passed through
    /// EncodePointer and then DecodePointer comes back unchanged. The reliability contract lets it
    /// run inside constrained execution regions.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Security.SecurityCritical]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    public static extern unsafe void* DecodePointer(void* _Ptr);

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SecurityCritical]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* EncodePointer(void* _Ptr);
    
    /// <summary>
    /// MethodImplOptions.Unmanaged marks the body as native code rather than IL, and PreserveSig
    /// returns the native result unchanged; the same applies to every extern declared this way
    /// below.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int InitializeCriticalSectionEx(_RTL_CRITICAL_SECTION* p0, uint p1, uint p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.CAtlComModule* ConstructComModule(ATL.CAtlComModule* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestructComModule(ATL.CAtlComModule* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void TermComModule(ATL.CAtlComModule* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern uint ConvertCode(uint p0);
    
    /// <summary>
    /// Ignores the locale and zero-fills all sizeof(_Cvtvec) bytes of p1 one byte at a time, then
    /// returns p1 so the caller can use the result in place.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe _Cvtvec* GetLocinfoCvt(std._Locinfo* p0, _Cvtvec* p1)
    { for (int i = 0; i < sizeof(_Cvtvec); i++) ((byte*)p1)[i] = 0; return p1; }

    /// <summary>
    /// Returns the same CheckerCrt day-name table whatever locale p0 describes; month names below
    /// work the same way.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe ushort* GetLocinfoDaysW(std._Locinfo* p0) => CppRuntime.Checker.CheckerCrt.DayNames();

    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe ushort* GetLocinfoMonthsW(std._Locinfo* p0) => CppRuntime.Checker.CheckerCrt.MonthNames();
    
    /// <summary>
    /// Performs no type check and returns p0 unchanged, so every cast yields the source address and
    /// a null source yields null.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe void* __RTDynamicCast(void* p0, int p1, void* p2, void* p3, int p4) => p0;
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* NewArray(uint p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void _com_issue_error(int p0);
    
    /// <summary>
    /// The p2 context pointer is passed through so CheckerCrt.StrTok can resume scanning where the
    /// previous call stopped.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe sbyte* strtok_s(
      sbyte* p0,
      sbyte* p1,
      sbyte** p2) => CppRuntime.Checker.CheckerCrt.StrTok(p0, p1, p2);
    
    /// <summary>
    /// Allocation failure surfaces as a managed OutOfMemoryException.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static void ThrowBadAlloc() => throw new OutOfMemoryException("bad allocation");
    
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe void* calloc(uint p0, uint p1) => CppRuntime.Checker.CheckerCrt.Calloc(p0, p1);
    
    /// <summary>
    /// Only the destination, source and byte count reach MbToWc. The conversion state p3 and
    /// conversion table p4 are dropped, so no shift state carries between calls.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe int _Mbrtowc(
      char* p0,
      sbyte* p1,
      uint p2,
      _Mbstatet* p3,
      _Cvtvec* p4) => CppRuntime.Checker.CheckerCrt.MbToWc(p0, p1, p2);
    
    /// <summary>
    /// Reads the first pointer-sized field of p0. If it is non-null, that pointer is the name.
    /// Otherwise it returns the address 4 bytes past p0. For example, a null first field makes the
    /// result (sbyte*)p0 + 4. p1 is not used.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe sbyte* __std_type_info_name(__std_type_info_data* p0, __type_info_node* p1) => *(sbyte**)p0 != null ? *(sbyte**)p0 : (sbyte*)p0 + 4;
    
    /// <summary>
    /// Length errors and out-of-range errors below both become ArgumentOutOfRangeException, with a
    /// null parameter name and the native message converted by CheckerCrt.Text.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe void ThrowLengthError(sbyte* p0) => throw new ArgumentOutOfRangeException(null, CppRuntime.Checker.CheckerCrt.Text(p0));
    
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe void ThrowOutOfRange(sbyte* p0) => throw new ArgumentOutOfRangeException(null, CppRuntime.Checker.CheckerCrt.Text(p0));
    
    /// <summary>
    /// Throws, unlike _invalid_parameter_noinfo further down, which returns without acting.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static void _invalid_parameter_noinfo_noreturn() => throw new ArgumentException("invalid parameter");
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* @new(uint p0);
    
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe void __ExceptionPtrCopy(void* p0, void* p1) => CppRuntimeAll::CppRuntime.ExceptionPtr.Copy(p0, p1);
    
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe void __ExceptionPtrDestroy(void* p0) => CppRuntimeAll::CppRuntime.ExceptionPtr.Destroy(p0);
    
    /// <summary>
    /// The exception data is reinterpreted as a pointer array before CheckerCrt releases it. The
    /// copy below does the same for both source and destination.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe void __std_exception_destroy(__std_exception_data* p0) => CppRuntime.Checker.CheckerCrt.ExceptionDestroy((void**)p0);
    
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1) => CppRuntime.Checker.CheckerCrt.ExceptionCopy((void**)p0, (void**)p1);
    
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe void* GetProcessHeap() => CppRuntime.Checker.CheckerCrt.ProcessHeap();
    
    /// <summary>
    /// The heap handle p0 and flags p1 are ignored, and only the block p2 is sized.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe uint HeapSize(void* p0, uint p1, void* p2) => CppRuntime.Checker.CheckerCrt.HeapSize(p2);

    /// <summary>
    /// Only the block and the new size p3 are passed on. The heap handle and flags are dropped.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe void* HeapReAlloc(void* p0, uint p1, void* p2, uint p3) => CppRuntime.Checker.CheckerCrt.HeapReAlloc(p2, p3);
    
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe int HeapFree(void* p0, uint p1, void* p2) => CppRuntime.Checker.CheckerCrt.HeapFree(p2);

    /// <summary>
    /// The flags p1 and size p2 reach CheckerCrt, while the heap handle p0 is ignored.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe void* HeapAlloc(void* p0, uint p1, uint p2) => CppRuntime.Checker.CheckerCrt.HeapAlloc(p1, p2);
    
    /// <summary>
    /// Frees nothing and always returns 1, the Win32 nonzero success value.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe int HeapDestroy(void* p0) => 1;
    
    /// <summary>
    /// Does nothing and always returns 0.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe int UnregisterClassW(
      char* p0,
      HINSTANCE__* p1) => 0;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DeleteArray(void* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DeleteArray(
      void* p0,
      uint p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(
      void* p0,
      uint p1);

    /// <summary>
    /// Copies the 16 bytes of the source variant over the destination as raw bytes and returns 0
    /// (S_OK). Any pointer held in the variant is duplicated as a plain value.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe int VariantCopy(tagVARIANT* p0, tagVARIANT* p1)
    { Buffer.MemoryCopy(p1, p0, 16, 16); return 0; }

    /// <summary>
    /// Zeroes both 8-byte halves of the variant, clearing the type tag and the value together. The
    /// chained assignment writes the second half first.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe void VariantInit(tagVARIANT* p0) => *(long*)p0 = *((long*)p0 + 1) = 0;

    /// <summary>
    /// Ignores its arguments and clears exception slot 0, which __CxxRegisterExceptionObject fills
    /// and __current_exception reads.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe void __CxxUnregisterExceptionObject(void* p0, int p1) => *CppRuntime.Checker.CheckerCrt.ExceptionSlot(0) = null;

    /// <summary>
    /// Always reports 8 bytes, whatever exception is involved.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static int __CxxQueryExceptionSize() => 8;

    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe int __CxxDetectRethrow(void* p0) => 0;

    /// <summary>
    /// Stores p0 in exception slot 0 and returns 1. p1 is not used.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe int __CxxRegisterExceptionObject(void* p0, void* p1)
    { *CppRuntime.Checker.CheckerCrt.ExceptionSlot(0) = p0; return 1; }

    /// <summary>
    /// Returns 0 for every exception, whatever the arguments.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3) => 0;

    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe char* SysAllocStringByteLen(sbyte* p0, uint p1) => CppRuntime.Checker.CheckerCrt.SysAllocStringByteLen(p0, p1);

    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe uint SysStringByteLen(char* p0) => CppRuntime.Checker.CheckerCrt.SysStringByteLen(p0);

    /// <summary>
    /// A null module name yields the CheckerCrt module handle, and any non-null name yields null.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe HINSTANCE__* GetModuleHandleW(char* p0) => p0 == null ? (HINSTANCE__*)CppRuntime.Checker.CheckerCrt.ModuleHandle() : null;
    
    /// <summary>
    /// Clears the structure by zero-filling all its bytes; no other release takes place.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0)
    { for (int i = 0; i < sizeof(_RTL_CRITICAL_SECTION); i++) ((byte*)p0)[i] = 0; }
    
    /// <summary>
    /// p1 is the destination buffer size handed to CheckerCrt.StrCat for bounds checking. strcpy_s
    /// below uses it the same way.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe int strcat_s(sbyte* p0, uint p1, sbyte* p2) => CppRuntime.Checker.CheckerCrt.StrCat(p0, p1, p2);
    
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe int strcpy_s(sbyte* p0, uint p1, sbyte* p2) => CppRuntime.Checker.CheckerCrt.StrCpy(p0, p1, p2);
    
    /// <summary>
    /// Returns Marshal.GetLastWin32Error, the code saved after the last platform invoke that
    /// requested error capture.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static uint GetLastError() => (uint)System.Runtime.InteropServices.Marshal.GetLastWin32Error();
    
    /// <summary>
    /// Throws a generic SEHException. The thrown object p0 and its throw info p1 are not carried
    /// into the managed exception.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1) => throw new System.Runtime.InteropServices.SEHException("C++ exception");
    
    /// <summary>
    /// Puts only the exception code into the message, so code 5 gives "native exception 5". The
    /// flags, argument count and arguments are dropped.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe void RaiseException(uint p0, uint p1, uint p2, uint* p3) => throw new System.Runtime.InteropServices.SEHException("native exception " + p0);
    
    /// <summary>
    /// Forwards the code page, source, source length, destination and destination size. The flags
    /// p1, default character p6 and used-default flag p7 are not used.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe int WideCharToMultiByte(
      uint p0,
      uint p1,
      char* p2,
      int p3,
      sbyte* p4,
      int p5,
      sbyte* p6,
      int* p7) => CppRuntime.Checker.CheckerCrt.WideToMultiByte(p0, p2, p3, p4, p5);
    
    /// <summary>
    /// Frees through the same CheckerCrt.Free as free and returns null, the Win32 success result
    /// for LocalFree.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe void* LocalFree(void* p0)
    { CppRuntime.Checker.CheckerCrt.Free(p0); return null; }
    
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe sbyte* strchr(sbyte* p0, int p1) => CppRuntime.Checker.CheckerCrt.StrChr(p0, p1);
    
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe void* memmove(void* p0, void* p1, uint p2) => CppRuntimeAll::CppRuntime.Crt.MemMove(p0, p1, p2);
    
    /// <summary>
    /// Returns immediately, so execution continues after the invalid-parameter report.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static void _invalid_parameter_noinfo()
    { }
    
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe int* _errno() => CppRuntimeAll::CppRuntime.Crt.Errno();
    
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe void free(void* p0) => CppRuntime.Checker.CheckerCrt.Free(p0);
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* _getFiberPtrId();
    
    /// <summary>
    /// Returns immediately without any exit processing.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static void _cexit()
    { }
    
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static void Sleep(uint p0) => CppRuntime.Checker.CheckerCrt.Sleep(p0);
    
    /// <summary>
    /// Environment.FailFast ends the process at once with the message "abort". No finally blocks or
    /// finalizers run; terminate below behaves the same way.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static void abort() => Environment.FailFast("abort");
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie();
    
    /// <summary>
    /// Returns 0 for every exception record.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0) => 0;
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void _Init_thread_wait(uint p0);
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void _Init_thread_notify();
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void _Init_thread_unlock();
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void _Init_thread_lock();
    
    /// <summary>
    /// Slot 1 holds the exception context, separate from the exception object in slot 0.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe void** __current_exception_context() => CppRuntime.Checker.CheckerCrt.ExceptionSlot(1);
    
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static void terminate() => Environment.FailFast("terminate");
    
    /// <summary>
    /// Returns slot 0, the slot written by __CxxRegisterExceptionObject and cleared by
    /// __CxxUnregisterExceptionObject.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe void** __current_exception() => CppRuntime.Checker.CheckerCrt.ExceptionSlot(0);

    /// <summary>
    /// Placement form that allocates nothing. It ignores _Size and returns _Where, so the object is
    /// built in the caller's storage.
    /// </summary>
    internal static unsafe void* @new(uint _Size, void* _Where) => _Where;
}

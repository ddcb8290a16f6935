// The C++ runtime, Win32 and MFC functions that this mixed assembly's piece 310 (src/Module1.AtlHelpers.cs,
// src/Module1.ServiceManagerRecords.cs: ATL helpers, locks and the MSF record copies) calls and the decompiler left out, on the runtime
// stand-in (CppRuntime, seen here through its alias). Blocks come from MfcHeap, below 2 GB, as
// the piece keeps pointers in 32-bit words.
extern alias CppRuntimeAll;
using System;
using System.Runtime.InteropServices;
using Mileria.GXW3.Platform.Native;
using CArchive = CppRuntimeAll::CArchive;
using MfcHeap = CppRuntimeAll::MfcHeap;
using _RTL_CRITICAL_SECTION = CppRuntimeAll::_RTL_CRITICAL_SECTION;
using CriticalSections = CppRuntimeAll::CppRuntime.CriticalSections;

internal partial class Module1
{

    // ---- records: byte arrays (data pointer at +4, count at +8), CStrings, the MSF service ----

    /// <summary>SetSize of a record's byte array.</summary>
    internal static unsafe void ivl(TArray* array, int size, int growBy) { ((CByteArray*)array)->SetSize(size, growBy); }
    internal static unsafe void ivm(TFixedArray* array, int size, int growBy) { ((CByteArray*)array)->SetSize(size, growBy); }

    /// <summary>Copies count bytes between the addresses given as 32-bit words.</summary>
    internal static unsafe void ivu(int dest, int source, int count) { memmove((void*)dest, (void*)source, (uint)count); }

    /// <summary>Copy of a record's byte array: the target takes the source's size and bytes.</summary>
    internal static unsafe void icf(TArray* target, TArray* source)
    {
        if (target != source)
        {
            ivl(target, *(int*)((byte*)source + 8), -1);
            ivu(*(int*)((byte*)target + 4), *(int*)((byte*)source + 4), *(int*)((byte*)source + 8));
        }
    }

    internal static unsafe void icl(TFixedArray* target, TFixedArray* source) { icf((TArray*)target, (TArray*)source); }

    /// <summary>CString assignment as the ATL helpers name the string.</summary>
    internal static unsafe ATL.de* lah(ATL.de* target, ATL.de* source) { lah((CCritSec*)target, (CCritSec*)source); return target; }

    /// <summary>CString::Empty.</summary>
    internal static unsafe void kzt(ATL.de* str) { CppRuntimeAll::MfcString.Free(str); }

    /// <summary>The platform's MSF service.</summary>
    internal static unsafe IMsfService* hla() { return PlatformEngine.GetMsfService(); }

    // ---- C runtime ---------------------------------------------------------------------------

    internal static unsafe void* @new(uint size) { return MfcHeap.Alloc(size); }
    internal static unsafe void delete(void* p) { MfcHeap.Free(p); }
    internal static unsafe void free(uint p) { MfcHeap.Free((void*)p); }

    internal static unsafe void* memmove(void* dest, void* source, uint count)
    {
        return CppRuntimeAll::CppRuntime.Crt.MemMove(dest, source, count);
    }

    /// <summary>memcpy_s: the same checks and codes as the checked move.</summary>
    internal static unsafe int fqh(void* dest, uint destSize, void* source, uint count) { return MemoryMoveChecked(dest, destSize, source, count); }

    internal static unsafe uint wcsnlen(char* s, uint max)
    {
        uint n = 0;
        while (n < max && s[n] != '\0')
        {
            n++;
        }
        return n;
    }

    /// <summary>The calling thread's errno slot.</summary>
    internal static unsafe int* _errno()
    {
        return CppRuntimeAll::CppRuntime.Crt.Errno();
    }

    /// <summary>The invalid-parameter handler: the stand-in returns, so the caller returns its error code.</summary>
    internal static void _invalid_parameter_noinfo() { }

    /// <summary>atexit: the function runs when the process exits.</summary>
    internal static unsafe int _atexit_m(delegate*<void> function)
    {
        IntPtr f = (IntPtr)function;
        AppDomain.CurrentDomain.ProcessExit += (s, e) => ((delegate*<void>)f)();
        return 0;
    }

    /// <summary>Smears the highest set bit into all lower bits (so lab(n - 1) + 1 is the next power of two).</summary>
    internal static uint lab(uint x)
    {
        x |= x >> 1;
        x |= x >> 2;
        x |= x >> 4;
        x |= x >> 8;
        return x | x >> 16;
    }

    internal static unsafe void __ExceptionPtrCopy(void* destination, void* source) { CppRuntimeAll::CppRuntime.ExceptionPtr.Copy(destination, source); }
    internal static unsafe void __ExceptionPtrDestroy(void* p) { CppRuntimeAll::CppRuntime.ExceptionPtr.Destroy(p); }

    // ---- the string managers' static initialisers and exit handlers: the stand-in's string
    // ---- manager (MfcString) needs no set-up and holds nothing to release ---------------------

    internal static void fmq() { }
    internal static void fmj() { }
    internal static void fqf() { }
    internal static void fsg() { }

    // ---- string streams: the stand-in constructs none, so their buffers have no layout here ----

    internal static unsafe void hmc(std.yw* buffer) { throw NoStreamLayout(); }
    internal static unsafe void hln(std.yx* buffer) { throw NoStreamLayout(); }
    internal static unsafe void laf(std.akv* buffer) { throw NoStreamLayout(); }

    private static NotSupportedException NoStreamLayout()
    {
        return new NotSupportedException("The runtime stand-in has no string stream layout.");
    }

    // ---- Win32 and COM -------------------------------------------------------------------------

    internal static unsafe int InitializeCriticalSectionAndSpinCount(_RTL_CRITICAL_SECTION* cs, uint spinCount) { return CriticalSections.Initialize(cs, spinCount); }
    /// <summary>InitializeCriticalSectionEx.</summary>
    internal static unsafe int kzp(_RTL_CRITICAL_SECTION* cs, uint spinCount, uint flags) { return CriticalSections.Initialize(cs, spinCount); }
    internal static unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* cs) { CriticalSections.Delete(cs); }
    internal static unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* cs) { CriticalSections.Enter(cs); }
    internal static unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* cs) { CriticalSections.Leave(cs); }
    internal static uint GetLastError() { return (uint)Marshal.GetLastWin32Error(); }

    /// <summary>RaiseException: the structured exception of that code.</summary>
    internal static unsafe void RaiseException(uint code, uint flags, uint argumentCount, uint* arguments)
    {
        throw new SEHException(string.Format("0x{0:X8}", code));
    }

    // The process heap: one heap (MfcHeap) whatever the handle.
    internal static unsafe void* HeapAlloc(int heap, uint flags, uint bytes) { return MfcHeap.Alloc(bytes); }
    internal static unsafe int HeapFree(int heap, uint flags, void* p) { MfcHeap.Free(p); return 1; }
    internal static unsafe uint HeapSize(int heap, uint flags, void* p) { return (uint)MfcHeap.SizeOf(p); }

    /// <summary>A BSTR's byte length (the word before its characters).</summary>
    internal static unsafe uint SysStringByteLen(uint bstr) { return bstr == 0 ? 0u : *(uint*)(bstr - 4); }

    /// <summary>A BSTR of length bytes: the length word, the bytes (copied from source unless 0), two zero bytes.</summary>
    internal static unsafe char* SysAllocStringByteLen(int source, uint length)
    {
        byte* block = (byte*)MfcHeap.Alloc(length + 6);
        *(uint*)block = length;
        if (source != 0)
        {
            Buffer.MemoryCopy((void*)source, block + 4, length, length);
        }
        return (char*)(block + 4);
    }

    /// <summary>VariantCopy: the 16 bytes, with a copy of a BSTR value (type 8).</summary>
    internal static unsafe int VariantCopy(tagVARIANT* dest, tagVARIANT* source)
    {
        *(long*)dest = *(long*)source;
        *((long*)dest + 1) = *((long*)source + 1);
        if (*(short*)source == 8)
        {
            int bstr = *(int*)((byte*)source + 8);
            *(int*)((byte*)dest + 8) = bstr == 0 ? 0 : (int)SysAllocStringByteLen(bstr, SysStringByteLen((uint)bstr));
        }
        return 0;
    }

    // ---- MFC ----------------------------------------------------------------------------------

    internal static void AfxThrowMemoryException() { throw new OutOfMemoryException(); }
    internal static void AfxThrowInvalidArgException() { throw new CppRuntimeAll::CInvalidArgException(); }
    internal static void AfxThrowOleException(int hr) { throw new COMException(null, hr); }
    internal static void AfxThrowArchiveException(int cause, int archiveName) { throw new CppRuntimeAll::CArchiveException(cause); }
    internal static unsafe uint lbm(CArchive* archive, void* buffer, uint count) { return CArchive.Read(archive, buffer, count); }

    /// <summary>The lock's managed object (its GC handle slot).</summary>
    internal static unsafe object hua(arr* slot) { return ((GCHandle)new IntPtr(*(int*)slot)).Target; }
}

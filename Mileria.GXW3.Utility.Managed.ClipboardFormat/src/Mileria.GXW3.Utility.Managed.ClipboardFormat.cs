using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Threading;

partial class Module1 {
    /// <summary>
    /// FixedAddressValueType pins each of these static value-type fields at one address for its
    /// lifetime, so native code can hold a pointer to it. The progress and flag fields from
    /// vtablesProgress to perAppDomainProgress are each cleared by a Reset method further down.
    /// </summary>
    [FixedAddressValueType()]
    internal static b.Progress vtablesProgress;

    /// <summary>
    /// Used as a 0/1 once-flag: DomainUnload swaps in 1 with Interlocked.Exchange and runs the exit
    /// callbacks only when the previous value was 0. ResetExitCallbacksRun sets it back to 0.
    /// </summary>
    [FixedAddressValueType()]
    internal static int exitCallbacksRun;

    [FixedAddressValueType()]
    internal static b.Progress nativeProgress;

    /// <summary>
    /// DomainUnload does nothing while this is 0, so a domain that never set it runs no exit
    /// callbacks on unload.
    /// </summary>
    [FixedAddressValueType()]
    internal static int appDomainInitialized;

    [FixedAddressValueType()]
    internal static b.Progress perProcessProgress;

    [FixedAddressValueType()]
    internal static bool nativeFromCctorInitialized;

    [FixedAddressValueType()]
    internal static b.Progress perAppDomainProgress;

    /// <summary>
    /// Encoded end pointer of the per-domain exit list. _initatexit_app_domain sets it equal to the
    /// begin pointer, which marks the list as empty, and each registration moves it forward 4
    /// bytes.
    /// </summary>
    [FixedAddressValueType()]
    internal unsafe static delegate*<void>* __onexitend_app_domain;

    /// <summary>
    /// Holds the IntPtr form of a GCHandle as a raw pointer. GetLockHandle turns it back into a
    /// GCHandle, and SetLockObject clears it to null.
    /// </summary>
    [FixedAddressValueType()]
    internal unsafe static void* lockHandle;

    /// <summary>
    /// Counts AddLockReference calls not yet matched by RemoveLockReference. It is reset to 0
    /// whenever a new lock object is created.
    /// </summary>
    [FixedAddressValueType()]
    internal static int lockReferenceCount;

    /// <summary>
    /// Capacity of the per-domain exit list in 4-byte slots, not a count of registered callbacks.
    /// It starts at 32, and _atexit_helper raises it when the list grows.
    /// </summary>
    [FixedAddressValueType()]
    internal static uint __exit_list_size_app_domain;

    /// <summary>
    /// Encoded pointer to the start of the per-domain exit list block. It must be decoded with
    /// DecodePointer before it is dereferenced or passed to ReAllocHGlobal.
    /// </summary>
    [FixedAddressValueType()]
    internal unsafe static delegate*<void>* __onexitbegin_app_domain;

    /// <summary>
    /// Exit-list pointers are kept only in the form EncodePointer produces. _atexit_helper decodes
    /// them with this call right before use and encodes the updated values again before storing
    /// them back.
    /// </summary>
    [SuppressUnmanagedCodeSecurity()]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical()]
    [DllImport("KERNEL32.dll", EntryPoint="DecodePointer")]
    public unsafe static extern void* DecodePointer(void* _Ptr);

    [SuppressUnmanagedCodeSecurity()]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical()]
    [DllImport("KERNEL32.dll", EntryPoint="EncodePointer")]
    public unsafe static extern void* EncodePointer(void* _Ptr);

    [SuppressUnmanagedCodeSecurity()]
    [DllImport("", EntryPoint="",
        CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern int wcscpy_s(char* destination, uint destinationSize, char* source);
    
    [SuppressUnmanagedCodeSecurity()]
    [DllImport("", EntryPoint="",
        CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern void __CxxUnregisterExceptionObject(void* exceptionObject, int rethrow);

    [SuppressUnmanagedCodeSecurity()]
    [DllImport("", EntryPoint="",
        CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern int __CxxQueryExceptionSize();

    [SuppressUnmanagedCodeSecurity()]
    [DllImport("", EntryPoint="",
        CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern int __CxxDetectRethrow(void* exceptionPointers);

    [SuppressUnmanagedCodeSecurity()]
    [DllImport("", EntryPoint="",
        CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern int __CxxRegisterExceptionObject(void* exceptionPointers,
        void* storage);

    [SuppressUnmanagedCodeSecurity()]
    [DllImport("", EntryPoint="",
        CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern int __CxxExceptionFilter(void* exceptionPointers, void* type,
        int adjectives, void* buffer);

    /// <summary>
    /// CharBufferCreate stores the block from this call, and CharBufferDestroy returns it through
    /// the one-argument FreeBuffer, so the two must stay paired.
    /// </summary>
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal unsafe static extern void* AllocateBuffer(uint size);

    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal unsafe static extern void FreeBuffer(void* buffer);

    [SuppressUnmanagedCodeSecurity()]
    [DllImport("", EntryPoint="",
        CallingConvention=CallingConvention.StdCall, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern int WideCharToMultiByte(uint codePage, uint flags,
        char* wideText, int wideLength, sbyte* multiByteText, int multiByteLength, sbyte* defaultChar, int* usedDefaultChar);
    
    [SuppressUnmanagedCodeSecurity()]
    [DllImport("", EntryPoint="",
        CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern void ReleaseNarrowText(sbyte* text);

    [SuppressUnmanagedCodeSecurity()]
    [DllImport("", EntryPoint="",
        CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern void DeleteNarrowText(sbyte* text);

    [SuppressUnmanagedCodeSecurity()]
    [DllImport("", EntryPoint="",
        CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void _invalid_parameter_noinfo_noreturn();

    /// <summary>
    /// Base allocator for the helpers below. Small requests call it directly. AllocateLargeAligned
    /// calls it with a padded size and checks its result for null, which the direct callers do not.
    /// </summary>
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal unsafe static extern void* @new(uint size);

    [SuppressUnmanagedCodeSecurity()]
    [DllImport("", EntryPoint="",
        CallingConvention=CallingConvention.StdCall, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern void _CxxThrowException(void* exceptionObject,
        _s__ThrowInfo* throwInfo);

    [SuppressUnmanagedCodeSecurity()]
    [DllImport("", EntryPoint="",
        CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern void __ExceptionPtrCopy(void* destination, void* source);

    [SuppressUnmanagedCodeSecurity()]
    [DllImport("", EntryPoint="",
        CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern void __ExceptionPtrDestroy(void* exceptionPtr);

    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal unsafe static extern void FreeBuffer(void* buffer, uint size);

    /// <summary>
    /// Sized release used by UnitFBDelete and LibraryDelete, which pass the fixed record sizes 84
    /// and 104.
    /// </summary>
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal unsafe static extern void delete(void* pointer, uint size);

    [SuppressUnmanagedCodeSecurity()]
    [DllImport("", EntryPoint="",
        CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern void __std_exception_destroy(
        __std_exception_data* data);

    [SuppressUnmanagedCodeSecurity()]
    [DllImport("", EntryPoint="",
        CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern void __std_exception_copy(
        __std_exception_data* source, __std_exception_data* destination);

    [SuppressUnmanagedCodeSecurity()]
    [DllImport("", EntryPoint="",
        CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern void* memmove(void* destination, void* source, uint count);

    /// <summary>
    /// FormatSetProcessId calls this when it is given a process id of 0.
    /// </summary>
    [SuppressUnmanagedCodeSecurity()]
    [DllImport("", EntryPoint="",
        CallingConvention=CallingConvention.StdCall, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern uint GetCurrentProcessId();

    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal unsafe static extern void* _getFiberPtrId();

    [SuppressUnmanagedCodeSecurity()]
    [DllImport("", EntryPoint="",
        CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void _cexit();

    [SuppressUnmanagedCodeSecurity()]
    [DllImport("", EntryPoint="",
        CallingConvention=CallingConvention.StdCall, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void Sleep(uint milliseconds);

    [SuppressUnmanagedCodeSecurity()]
    [DllImport("", EntryPoint="",
        CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void abort();

    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void __security_init_cookie();

    [SuppressUnmanagedCodeSecurity()]
    [DllImport("", EntryPoint="",
        CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern int __FrameUnwindFilter(
        _EXCEPTION_POINTERS* exceptionPointers);

    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void _Init_thread_wait(uint timeout);

    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void _Init_thread_notify();

    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void _Init_thread_unlock();

    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void _Init_thread_lock();

    /// <summary>
    /// TerminateOnNativeException writes through the pointers returned by this and by
    /// __current_exception before it calls terminate.
    /// </summary>
    [SuppressUnmanagedCodeSecurity()]
    [DllImport("", EntryPoint="",
        CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern void** __current_exception_context();

    [SuppressUnmanagedCodeSecurity()]
    [DllImport("", EntryPoint="",
        CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void terminate();

    [SuppressUnmanagedCodeSecurity()]
    [DllImport("", EntryPoint="",
        CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern void** __current_exception();

    /// <summary>
    /// Placement form: no memory is allocated and _Where is returned as given, so the caller must
    /// supply storage of the right size.
    /// </summary>
    internal unsafe static void* @new(uint _Size, void* _Where) {
        return _Where;
    }

    internal static int IntMax() {
        return int.MaxValue;
    }

    /// <summary>
    /// Forwards self to __ExceptionPtrDestroy. The memory holding self is not released here.
    /// </summary>
    internal unsafe static void DestroyExceptionPtr(std.exception_ptr* self) {
        __ExceptionPtrDestroy(self);
    }

    [SpecialName()]
    internal unsafe static std.exception_ptr* AssignExceptionPtr(std.exception_ptr* self, std.exception_ptr* _Rhs) {
        __ExceptionPtrCopy(self, _Rhs);
        return self;
    }

    internal unsafe static void* AllocateBytes(uint _Bytes) {
        return @new(_Bytes);
    }

    internal static uint PassLength(uint _Len) {
        return _Len;
    }

    /// <summary>
    /// The _Container_base0 hooks here have empty bodies, so calling them changes no state.
    /// </summary>
    internal unsafe static void OrphanAll(std._Container_base0* self) {
    }

    internal unsafe static void SwapAll(std._Container_base0* self, std._Container_base0* other) {
    }

    internal unsafe static void AllocateProxy(std._Container_base0* self, std._Fake_allocator* allocator) {
    }

    /// <summary>
    /// Copies the first int of _Parent into the first int of the iterator. A null parent stores 0,
    /// leaving the iterator with no link.
    /// </summary>
    internal unsafe static void AdoptParent(std._Iterator_base12* self, std._Container_base12* _Parent) {
        if (_Parent != null) {
            *((int*) self) = *((int*) _Parent);
        } else {
            *((int*) self) = 0;
        }
    }

    /// <summary>
    /// Returns self without writing to it. The allocator and container arguments are not read.
    /// </summary>
    internal unsafe static std._Fake_proxy_ptr_impl* CreateProxy(std._Fake_proxy_ptr_impl* self, std._Fake_allocator* allocator, std._Container_base0* container) {
        return self;
    }

    internal unsafe static void ReleaseProxy(std._Fake_proxy_ptr_impl* self) {
    }

    /// <summary>
    /// Returns self without reading other, so nothing is copied.
    /// </summary>
    [SpecialName()]
    internal unsafe static std.dq* AssignEmpty(std.dq* self, std.dq* other) {
        return self;
    }

    /// <summary>
    /// Copies exactly _count UTF-16 units from _src, so the source needs no terminator and may
    /// contain embedded zeros. A count of 0 gives an empty string.
    /// </summary>
    internal unsafe static string ToManagedString(char* _src, uint _count) {
        // new string takes an int length, so counts above int.MaxValue are rejected rather than
        // wrapping negative.
        if (_count > 2147483647u) {
            throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
        }
        return new string(_src, 0, (int) (_count));
    }

    /// <summary>
    /// Uses the same inline-or-heap rule as StringData. Example: length 3 with capacity 7 copies
    /// the three units stored inline at offset 0, while capacity 15 follows the pointer held in the
    /// first int.
    /// </summary>
    internal unsafe static string ToManagedString(std.ds* _from_obj) {
        char* text = (char*) _from_obj;

        // The string object keeps its length at +16 and capacity at +20. A capacity below 8 means
        // the text is stored inline at offset 0. Otherwise the first int points to a heap buffer.
        uint length = (uint) (*((int*) ((nint) _from_obj + 16)));

        int isLarge;
        if (8u > (uint) (*((int*) ((nint) _from_obj + 20)))) {
            isLarge = 0;
        } else {
            isLarge = 1;
        }
        if (0 != ((byte) isLarge)) {
            text = (char*) (*((int*) _from_obj));
        }
        if (length > 2147483647u) {
            throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
        }
        return new string(text, 0, (int) (length));
    }

    /// <summary>
    /// Empty body: destroying a parts-type object frees nothing here.
    /// </summary>
    internal unsafe static void DestroyPartsType(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardPartsType* self) {
    }

    /// <summary>
    /// The size starts at the 16-byte header and adds the text length in UTF-16 units times 2, plus
    /// 2 for the terminator. Example: 5 characters give 5*2+2 = 12, so 28 bytes in total. The size
    /// is written into the first field and returned. textSize is never zero unless the length field
    /// is -1, so the guard rarely applies.
    /// </summary>
    internal unsafe static uint ElementIdGetDataSize(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardElementId* self) {
        *((int*) self) = 16;
        // Offset 32 is 16 + 16, which matches the +16 length field of a string object that begins
        // at offset 16. The 16-byte header added below is the same as that starting offset.
        uint textSize = (uint) (*((int*) ((nint) self + 32)) * 2 + 2);
        if (0u < textSize) {
            *((int*) self) = (int) (textSize + 16);
        }
        return (uint) (*((int*) self));
    }

    /// <summary>
    /// Parts type sits at offset 4 in the element id, instruction id, text, unit FB and library
    /// records. The tag FB instance keeps it at offset 0, and the MC parts lib keeps it at offset
    /// 8.
    /// </summary>
    internal unsafe static uint ElementIdGetPartsType(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardElementId* self) {
        return (uint) (*((int*) ((nint) self + 4)));
    }

    internal unsafe static void ElementIdSetPartsType(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardElementId* self, uint partsType) {
        *((int*) ((nint) self + 4)) = (int) (partsType);
    }

    /// <summary>
    /// The element id is a 64-bit value at offset 8, while the instruction id keeps a 32-bit id at
    /// the same offset.
    /// </summary>
    internal unsafe static ulong ElementIdGetId(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardElementId* self) {
        return (ulong) (*((long*) ((nint) self + 8)));
    }

    internal unsafe static void ElementIdSetId(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardElementId* self, ulong id) {
        *((long*) ((nint) self + 8)) = (long) (id);
    }

    /// <summary>
    /// Performs the same computation as ElementIdGetDataSize, so either call refreshes offset 0
    /// after the text changes.
    /// </summary>
    internal unsafe static uint ElementIdCalcDataSize(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardElementId* self) {
        *((int*) self) = 16;
        uint textSize = (uint) (*((int*) ((nint) self + 32)) * 2 + 2);
        if (0u < textSize) {
            *((int*) self) = (int) (textSize + 16);
        }
        return (uint) (*((int*) self));
    }

    /// <summary>
    /// Same rule as the element id with a 12-byte header. Example: 5 characters give 12 + 12 = 24.
    /// </summary>
    internal unsafe static uint InstructionIdGetDataSize(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardInstructionId* self) {
        *((int*) self) = 12;
        // Offset 28 is 12 + 16, which matches the length field of a string object that starts
        // right after the 12-byte header.
        uint textSize = (uint) (*((int*) ((nint) self + 28)) * 2 + 2);
        if (0u < textSize) {
            *((int*) self) = (int) (textSize + 12);
        }
        return (uint) (*((int*) self));
    }

    internal unsafe static uint InstructionIdGetPartsType(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardInstructionId* self) {
        return (uint) (*((int*) ((nint) self + 4)));
    }

    internal unsafe static void InstructionIdSetPartsType(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardInstructionId* self, uint partsType) {
        *((int*) ((nint) self + 4)) = (int) (partsType);
    }

    /// <summary>
    /// The id here is 32 bits wide at offset 8.
    /// </summary>
    internal unsafe static uint InstructionIdGetId(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardInstructionId* self) {
        return (uint) (*((int*) ((nint) self + 8)));
    }

    internal unsafe static void InstructionIdSetId(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardInstructionId* self, uint id) {
        *((int*) ((nint) self + 8)) = (int) (id);
    }

    /// <summary>
    /// Same computation as InstructionIdGetDataSize, so either call refreshes offset 0.
    /// </summary>
    internal unsafe static uint InstructionIdCalcDataSize(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardInstructionId* self) {
        *((int*) self) = 12;
        uint textSize = (uint) (*((int*) ((nint) self + 28)) * 2 + 2);
        if (0u < textSize) {
            *((int*) self) = (int) (textSize + 12);
        }
        return (uint) (*((int*) self));
    }

    /// <summary>
    /// Same rule with an 8-byte header. Example: an empty text gives 8 + 2 = 10.
    /// </summary>
    internal unsafe static uint TextGetDataSize(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardText* self) {
        *((int*) self) = 8;
        // Offset 24 is 8 + 16, which matches the length field of a string object that starts after
        // the 8-byte header. Example: 3 characters give 3*2+2 = 8, so the size is 16 bytes.
        uint textSize = (uint) (*((int*) ((nint) self + 24)) * 2 + 2);
        if (0u < textSize) {
            *((int*) self) = (int) (textSize + 8);
        }
        return (uint) (*((int*) self));
    }

    internal unsafe static uint TextGetPartsType(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardText* self) {
        return (uint) (*((int*) ((nint) self + 4)));
    }

    internal unsafe static void TextSetPartsType(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardText* self, uint partsType) {
        *((int*) ((nint) self + 4)) = (int) (partsType);
    }

    /// <summary>
    /// Gives the same result as TextGetDataSize but returns nothing, so callers read offset 0
    /// afterwards to get the size.
    /// </summary>
    internal unsafe static void TextCalcDataSize(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardText* self) {
        *((int*) self) = 8;
        uint textSize = (uint) (*((int*) ((nint) self + 24)) * 2 + 2);
        if (0u < textSize) {
            *((int*) self) = (int) (textSize + 8);
        }
    }

    /// <summary>
    /// The size is not computed here from a text length: we(self) is called first, and offset 0 is
    /// then read as it stands.
    /// </summary>
    internal unsafe static uint UnitFBGetDataSize(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardUnitFB* self) {
        we(self);
        return (uint) (*((int*) self));
    }

    internal unsafe static uint UnitFBGetPartsType(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardUnitFB* self) {
        return (uint) (*((int*) ((nint) self + 4)));
    }

    internal unsafe static void UnitFBSetPartsType(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardUnitFB* self, uint partsType) {
        *((int*) ((nint) self + 4)) = (int) (partsType);
    }

    /// <summary>
    /// Same shape as UnitFBGetDataSize: wy(self) runs first, and offset 0 is then returned.
    /// </summary>
    internal unsafe static uint LibraryGetDataSize(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardLibrary* self) {
        wy(self);
        return (uint) (*((int*) self));
    }

    /// <summary>
    /// Offsets used in the library record are 0 size, 4 parts type, 8 drag-copy group id, 16
    /// language type and 20 extension info. The group id and the language type are signed.
    /// </summary>
    internal unsafe static int LibraryGetDragCopyGroupId(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardLibrary* self) {
        return (int) (*((int*) ((nint) self + 8)));
    }

    internal unsafe static void LibrarySetDragCopyGroupId(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardLibrary* self, int dragCopyGroupId) {
        *((int*) ((nint) self + 8)) = (int) (dragCopyGroupId);
    }

    internal unsafe static uint LibraryGetPartsType(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardLibrary* self) {
        return (uint) (*((int*) ((nint) self + 4)));
    }

    internal unsafe static void LibrarySetPartsType(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardLibrary* self, uint partsType) {
        *((int*) ((nint) self + 4)) = (int) (partsType);
    }

    internal unsafe static int LibraryGetLangType(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardLibrary* self) {
        return (int) (*((int*) ((nint) self + 16)));
    }

    internal unsafe static void LibrarySetLangType(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardLibrary* self, int langType) {
        *((int*) ((nint) self + 16)) = (int) (langType);
    }

    internal unsafe static uint LibraryGetExtensionInfo(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardLibrary* self) {
        return (uint) (*((int*) ((nint) self + 20)));
    }

    internal unsafe static void LibrarySetExtensionInfo(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardLibrary* self, uint uiLibExtensionInfo) {
        *((int*) ((nint) self + 20)) = (int) (uiLibExtensionInfo);
    }

    /// <summary>
    /// Offset 0 holds the parts type here, not a size as in the other records.
    /// </summary>
    internal unsafe static uint TagFBInstanceGetPartsType(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardTagFBInstance* self) {
        return (uint) (*((int*) self));
    }

    internal unsafe static void TagFBInstanceSetPartsType(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardTagFBInstance* self, uint dwPartsType) {
        *((int*) self) = (int) (dwPartsType);
    }

    internal unsafe static uint MCPartsLibGetDataSize(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardMCPartsLib* self) {
        // The size is cached: it is computed only while the stored value is zero, as length*2 +
        // 18. Example: 4 characters give 26. Call MCPartsLibSetDataSize(0) after changing the name
        // so the size is computed again.
        if (0 == *((int*) ((nint) self + 4))) {
            *((int*) ((nint) self + 4)) = *((int*) ((nint) self + 28)) * 2 + 18;
        }
        return (uint) (*((int*) ((nint) self + 4)));
    }

    /// <summary>
    /// A nonzero value stored here is returned unchanged by MCPartsLibGetDataSize, even when it no
    /// longer matches the name length.
    /// </summary>
    internal unsafe static void MCPartsLibSetDataSize(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardMCPartsLib* self, uint ulDataSize) {
        *((int*) ((nint) self + 4)) = (int) (ulDataSize);
    }

    internal unsafe static uint MCPartsLibGetPartsType(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardMCPartsLib* self) {
        return (uint) (*((int*) ((nint) self + 8)));
    }

    internal unsafe static void MCPartsLibSetPartsType(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardMCPartsLib* self, uint ulPartsType) {
        *((int*) ((nint) self + 8)) = (int) (ulPartsType);
    }

    internal unsafe static std.ds* MCPartsLibGetName(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardMCPartsLib* self) {
        // The name is a wide string embedded at offset 12. The returned pointer is inside self, so
        // it is valid only while self is.
        return (std.ds*) ((nint) self + 12);
    }

    /// <summary>
    /// The element type at 36 and the language type at 40 come after the 24-byte name string object
    /// that starts at offset 12, since 12 + 24 = 36.
    /// </summary>
    internal unsafe static uint MCPartsLibGetElementType(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardMCPartsLib* self) {
        return (uint) (*((int*) ((nint) self + 36)));
    }

    internal unsafe static void MCPartsLibSetElementType(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardMCPartsLib* self, uint ulElementType) {
        *((int*) ((nint) self + 36)) = (int) (ulElementType);
    }

    internal unsafe static int MCPartsLibGetLangType(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardMCPartsLib* self) {
        return (int) (*((int*) ((nint) self + 40)));
    }

    internal unsafe static void MCPartsLibSetLangType(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardMCPartsLib* self, int iLangType) {
        *((int*) ((nint) self + 40)) = (int) (iLangType);
    }

    /// <summary>
    /// vu(self) runs in every case, and the pointer is returned unchanged whether or not the block
    /// was handed to delete.
    /// </summary>
    internal unsafe static void* UnitFBDelete(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardUnitFB* self, uint flags) {
        vu(self);
        if (0 != (flags & 1u)) {
            // Bit 1 of flags means the memory is freed as well as destroyed. 84 must match the
            // size of the type.
            delete(self, 84u);
        }
        return self;
    }

    /// <summary>
    /// Same pattern as UnitFBDelete, with wi(self) called first and 104 passed as the size to
    /// delete.
    /// </summary>
    internal unsafe static void* LibraryDelete(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardLibrary* self, uint flags) {
        wi(self);
        if (0 != (flags & 1u)) {
            delete(self, 104u);
        }
        return self;
    }

    /// <summary>
    /// Hands the buffer over to the caller. The field is set to 0, so a later CharBufferDestroy
    /// passes 0 to FreeBuffer instead of the released buffer.
    /// </summary>
    internal unsafe static sbyte* CharBufferRelease(msclr.interop.details.fd* self) {
        int buffer = *((int*) self);
        *((int*) self) = 0;
        return (sbyte*) buffer;
    }

    /// <summary>
    /// Returns the stored pointer without changing the field, so the buffer stays owned by self.
    /// </summary>
    internal unsafe static sbyte* CharBufferGet(msclr.interop.details.fd* self) {
        return (sbyte*) (*((int*) self));
    }

    /// <summary>
    /// Frees the stored pointer but leaves the field unchanged, so a second call would pass the
    /// same pointer again.
    /// </summary>
    internal unsafe static void CharBufferDestroy(msclr.interop.details.fd* self) {
        FreeBuffer((void*) (*((int*) self)));
    }

    /// <summary>
    /// The result of AllocateBuffer is stored with no null check, and the pointer is kept in a
    /// 4-byte int.
    /// </summary>
    internal unsafe static msclr.interop.details.fd* CharBufferCreate(msclr.interop.details.fd* self, uint _size) {
        *((int*) self) = (int) (AllocateBuffer(_size));
        return self;
    }

    /// <summary>
    /// Resolves each string's data pointer with the capacity-below-8 rule, then searches. Example:
    /// self abcab, needle ab, _Off 1: the scan starts at index 1, finds a at index 3, matches b at
    /// index 4, and returns 3.
    /// </summary>
    internal unsafe static uint StringFind(std.ds* self, std.ds* _Right, uint _Off) {
        char* needle = (char*) _Right;
        uint needleLength = (uint) (*((int*) ((nint) _Right + 16)));
        int needleIsLarge;
        if (8u > (uint) (*((int*) ((nint) _Right + 20)))) {
            needleIsLarge = 0;
        } else {
            needleIsLarge = 1;
        }
        if (0 != ((byte) needleIsLarge)) {
            needle = (char*) (*((int*) _Right));
        }
        char* haystack = (char*) self;
        uint haystackLength = (uint) (*((int*) ((nint) self + 16)));
        int haystackIsLarge;
        if (8u > (uint) (*((int*) ((nint) self + 20)))) {
            haystackIsLarge = 0;
        } else {
            haystackIsLarge = 1;
        }
        if (0 != ((byte) haystackIsLarge)) {
            haystack = (char*) (*((int*) self));
        }
        return FindWideSubstring(haystack, haystackLength, _Off, needle, needleLength);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool StringEmpty(std.ds* self) {
        // Only the length field is read, so a string of length 0 is empty whatever its capacity or
        // stored text.
        return (((byte) ((*((int*) ((nint) self + 16)) == 0 ? 1 : 0))) != 0);
    }

    /// <summary>
    /// Reads the same +16 field as StringLength.
    /// </summary>
    internal unsafe static uint StringSize(std.ds* self) {
        return (uint) (*((int*) ((nint) self + 16)));
    }

    /// <summary>
    /// For capacities below 8 the result points into self, so it stays valid only as long as self
    /// does. For larger capacities it is the heap pointer taken from the first int.
    /// </summary>
    internal unsafe static char* StringData(std.ds* self) {
        char* text = (char*) self;
        int isLarge;
        if (8u > (uint) (*((int*) ((nint) self + 20)))) {
            isLarge = 0;
        } else {
            isLarge = 1;
        }
        if (0 != ((byte) isLarge)) {
            text = (char*) (*((int*) self));
        }
        return text;
    }

    /// <summary>
    /// Keeps the current capacity and storage: only the length becomes 0, and a terminator is
    /// written at index 0.
    /// </summary>
    internal unsafe static void StringClear(std.ds* self) {
        StringSetSize(self, 0u);
    }

    /// <summary>
    /// Resolves _Right's text and length here and hands them, with self, to yv, whose result is
    /// returned.
    /// </summary>
    internal unsafe static std.ds* StringAssign(std.ds* self, std.ds* _Right) {
        char* text = (char*) _Right;
        uint length = (uint) (*((int*) ((nint) _Right + 16)));
        int isLarge;
        if (8u > (uint) (*((int*) ((nint) _Right + 20)))) {
            isLarge = 0;
        } else {
            isLarge = 1;
        }
        if (0 != ((byte) isLarge)) {
            text = (char*) (*((int*) _Right));
        }
        return yv(self, text, length);
    }

    /// <summary>
    /// When self and _Right are the same object, zg and zp are skipped and self is returned
    /// unchanged.
    /// </summary>
    internal unsafe static std.ds* StringCopyAssign(std.ds* self, std.ds* _Right) {
        if (self != _Right) {
            zg(self);
            zp(self, _Right);
        }
        return self;
    }

    /// <summary>
    /// These destructor hooks have empty bodies.
    /// </summary>
    internal unsafe static void DestroyWideStringPair(std.fn* self) {
    }

    internal unsafe static void DestroyNarrowStringPair(std.fo* self) {
    }

    internal unsafe static void DestroyWideStringValue(std.fr* self) {
    }

    internal unsafe static void DestroyNarrowStringValue(std.fs* self) {
    }

    /// <summary>
    /// The allocator pointer is self cast to another type, and no field of the string is read.
    /// </summary>
    internal unsafe static std.fz* StringGetAllocator(std.ds* self) {
        return (std.fz*) (self);
    }

    internal unsafe static std.fz* StringGetAllocatorConst(std.ds* self) {
        return (std.fz*) (self);
    }

    /// <summary>
    /// This resets the string to empty inline storage: length 0, capacity 7 wide characters plus
    /// the terminator, and a null first character.
    /// </summary>
    internal unsafe static void StringTidyInit(std.ds* self) {
        *((int*) ((nint) self + 16)) = 0;
        *((int*) ((nint) self + 20)) = 7;
        *((short*) self) = 0;
    }

    /// <summary>
    /// Sets the length and writes a zero unit at text[_Newsize]. Nothing checks _Newsize against
    /// the capacity, so callers must keep it within the allocated units. Example: _Newsize 3 writes
    /// the zero at byte offset 6.
    /// </summary>
    internal unsafe static void StringSetSize(std.ds* self, uint _Newsize) {
        char* text = (char*) self;
        int isLarge;
        if (8u > (uint) (*((int*) ((nint) self + 20)))) {
            isLarge = 0;
        } else {
            isLarge = 1;
        }
        if (0 != ((byte) isLarge)) {
            text = (char*) (*((int*) self));
        }
        *((int*) ((nint) self + 16)) = (int) (_Newsize);
        *((short*) ((nint) text + (int) (_Newsize * 2u))) = 0;
    }

    internal unsafe static std.fz* StringAllocatorReference(std.ds* self, std.fz* allocator) {
        return allocator;
    }

    /// <summary>
    /// Reads the same field as StringSize.
    /// </summary>
    internal unsafe static uint StringLength(std.ds* self) {
        return (uint) (*((int*) ((nint) self + 16)));
    }

    /// <summary>
    /// The tag is not read. The text and length of _Right are passed to yu, which builds self from
    /// them.
    /// </summary>
    internal unsafe static void StringConstructFrom(std.ds* self, std.ds* _Right, std.ci tag) {
        char* text = (char*) _Right;
        uint length = (uint) (*((int*) ((nint) _Right + 16)));
        int isLarge;
        if (8u > (uint) (*((int*) ((nint) _Right + 20)))) {
            isLarge = 0;
        } else {
            isLarge = 1;
        }
        if (0 != ((byte) isLarge)) {
            text = (char*) (*((int*) _Right));
        }
        yu(self, text, length);
    }

    /// <summary>
    /// Runs zg and then zp like StringCopyAssign, but with no self != _Right test and no return
    /// value.
    /// </summary>
    internal unsafe static void StringCopyAssignEqual(std.ds* self, std.ds* _Right, std._Equal_allocators tag) {
        zg(self);
        zp(self, _Right);
    }

    internal unsafe static void DestroyWideBuffer(std.fr._Bxty* self) {
    }

    /// <summary>
    /// Applies the same inline-or-heap rule as StringData to the std.fr value type.
    /// </summary>
    internal unsafe static char* WideValueData(std.fr* self) {
        char* text = (char*) self;
        int isLarge;
        if (8u > (uint) (*((int*) ((nint) self + 20)))) {
            isLarge = 0;
        } else {
            isLarge = 1;
        }
        if (0 != ((byte) isLarge)) {
            text = (char*) (*((int*) self));
        }
        return text;
    }

    internal unsafe static char* WideValueDataConst(std.fr* self) {
        char* text = (char*) self;
        int isLarge;
        if (8u > (uint) (*((int*) ((nint) self + 20)))) {
            isLarge = 0;
        } else {
            isLarge = 1;
        }
        if (0 != ((byte) isLarge)) {
            text = (char*) (*((int*) self));
        }
        return text;
    }

    internal unsafe static std.fz* WideAllocatorCopy(std.fz* self, std.fz* _Al) {
        return self;
    }

    internal unsafe static std.gb* NarrowStringGetAllocator(std.dr* self) {
        return (std.gb*) (self);
    }

    internal unsafe static std.gb* NarrowStringGetAllocatorConst(std.dr* self) {
        return (std.gb*) (self);
    }

    /// <summary>
    /// The narrow version holds 15 characters inline, and its large check uses 16 instead of 8.
    /// </summary>
    internal unsafe static void NarrowStringTidyInit(std.dr* self) {
        *((int*) ((nint) self + 16)) = 0;
        *((int*) ((nint) self + 20)) = 15;
        *((sbyte*) self) = 0;
    }

    internal unsafe static void DestroyNarrowBuffer(std.fs._Bxty* self) {
    }

    /// <summary>
    /// Narrow values use 16 as the threshold. Example: capacity 15 returns the inline buffer, and
    /// capacity 31 returns the heap pointer from the first int.
    /// </summary>
    internal unsafe static sbyte* NarrowValueData(std.fs* self) {
        sbyte* text = (sbyte*) self;
        int isLarge;
        if (16u > (uint) (*((int*) ((nint) self + 20)))) {
            isLarge = 0;
        } else {
            isLarge = 1;
        }
        if (0 != ((byte) isLarge)) {
            text = (sbyte*) (*((int*) self));
        }
        return text;
    }

    internal unsafe static std.gb* NarrowAllocatorCopy(std.gb* self, std.gb* _Al) {
        return self;
    }

    /// <summary>
    /// Counts UTF-16 units up to the first zero unit, which must exist. Example: for ab, end
    /// advances twice to 4 bytes, and 4 &gt;&gt; 1 = 2. An empty string skips the loop and gives 0.
    /// </summary>
    internal unsafe static uint WideLength(char* _First) {
        char* end = _First;
        if (0 != (*((short*) _First))) {
            do {
                end = (char*) ((nint) end + 2);
            } while (0 != (*((short*) end)));
        }
        return (uint) ((int) ((nint) end - (nint) _First) >> 1);
    }

    /// <summary>
    /// Returns a pointer to the larger value, not the value itself. On a tie, _Left is returned.
    /// </summary>
    internal unsafe static uint* MaxOf(uint* _Left, uint* _Right) {
        uint* result;
        if (*((uint*) _Left) >= *((uint*) _Right)) {
            result = _Left;
        } else {
            result = _Right;
        }
        return result;
    }

    internal unsafe static std.fz* WidePairGetAllocator(std.fn* self) {
        return (std.fz*) (self);
    }

    internal unsafe static std.fz* WidePairGetAllocatorConst(std.fn* self) {
        return (std.fz*) (self);
    }

    internal unsafe static void StringCopyAllocator(std.ds* self, std.ds* _Right) {
    }

    /// <summary>
    /// Returns a fixed value, and no field of self is read.
    /// </summary>
    internal unsafe static uint StringMaxSize(std.ds* self) {
        return 2147483646u;
    }

    /// <summary>
    /// Uses the same threshold of 8 as StringData, so both agree on where the text lives.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool WideValueIsLarge(std.fr* self) {
        int isLarge;
        if (8u > (uint) (*((int*) ((nint) self + 20)))) {
            isLarge = 0;
        } else {
            isLarge = 1;
        }
        return 0 != ((byte) isLarge);
    }

    /// <summary>
    /// Counts above int.MaxValue would overflow when doubled, so they go to the length-error path.
    /// Requests of 4096 bytes or more use aligned allocation, and zero bytes gives null.
    /// </summary>
    internal unsafe static char* WideAllocate(std.fz* self, uint _Count) {
        if (_Count > 2147483647u) {
            sr();
        }
        // Example: 100 units are 200 bytes and go to @new, while 3000 units are 6000 bytes and
        // take the aligned path.
        uint bytes = _Count * 2u;
        void* storage;
        if (bytes >= 4096u) {
            storage = AllocateLargeAligned(bytes);
        } else if (bytes != 0u) {
            storage = @new(bytes);
        } else {
            storage = null;
        }
        return (char*) storage;
    }

    internal unsafe static std.gb* NarrowPairGetAllocator(std.fo* self) {
        return (std.gb*) (self);
    }

    internal unsafe static std.gb* NarrowPairGetAllocatorConst(std.fo* self) {
        return (std.gb*) (self);
    }

    internal unsafe static void NarrowStringCopyAllocator(std.dr* self, std.dr* _Right) {
    }

    internal unsafe static uint NarrowStringMaxSize(std.dr* self) {
        return 2147483647u;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool NarrowValueIsLarge(std.fs* self) {
        int isLarge;
        if (16u > (uint) (*((int*) ((nint) self + 20)))) {
            isLarge = 0;
        } else {
            isLarge = 1;
        }
        return 0 != ((byte) isLarge);
    }

    internal unsafe static sbyte* NarrowAllocate(std.gb* self, uint _Count) {
        void* storage;
        if (_Count >= 4096u) {
            storage = AllocateLargeAligned(_Count);
        } else if (_Count != 0u) {
            storage = @new(_Count);
        } else {
            storage = null;
        }
        return (sbyte*) storage;
    }

    internal unsafe static void AssignNarrowChar(sbyte* _Left, sbyte* _Right) {
        *((sbyte*) _Left) = *((sbyte*) _Right);
    }

    internal unsafe static void AssignWideChar(char* _Left, char* _Right) {
        *((short*) _Left) = *((short*) _Right);
    }

    /// <summary>
    /// _Count is in UTF-16 units and is doubled to get bytes, and memmove permits overlapping
    /// ranges. Example: 4 units move 8 bytes.
    /// </summary>
    internal unsafe static char* CopyWideChars(char* _First1, char* _First2, uint _Count) {
        memmove(_First1, _First2, _Count * 2u);
        return _First1;
    }

    /// <summary>
    /// An offset equal to the length passes. Only an offset past the end leads to the abb call.
    /// </summary>
    internal unsafe static void WideValueCheckOffset(std.fr* self, uint _Off) {
        if ((uint) (*((int*) ((nint) self + 16))) < _Off) {
            abb();
        }
    }

    internal unsafe static uint WideAllocatorMaxSize(std.fz* allocator) {
        return 2147483647u;
    }

    internal unsafe static uint NarrowAllocatorMaxSize(std.gb* allocator) {
        return 0xFFFFFFFF;
    }

    /// <summary>
    /// Returns _Left when the values are equal. Like MaxOf, it returns a pointer rather than a
    /// value.
    /// </summary>
    internal unsafe static uint* MinOf(uint* _Left, uint* _Right) {
        uint* result;
        if (*((uint*) _Right) >= *((uint*) _Left)) {
            result = _Left;
        } else {
            result = _Right;
        }
        return result;
    }

    /// <summary>
    /// Returns the index of the first match at or after _Start_at, or uint.MaxValue if there is
    /// none. An empty needle matches at _Start_at as long as that is within range. searchEnd bounds
    /// the scan for the first character so that a full needle always fits in the haystack.
    /// </summary>
    internal unsafe static uint FindWideSubstring(char* _Haystack, uint _Hay_size, uint _Start_at, char* _Needle, uint _Needle_size) {
        if (_Needle_size <= _Hay_size) {
            uint lastStart = _Hay_size - _Needle_size;
            if (_Start_at <= lastStart) {
                if (_Needle_size == 0u) {
                    return _Start_at;
                }
                // Example: with a haystack of 5 units and a needle of 2, lastStart is 3 and
                // searchEnd points at index 4, one past the last place a match may begin.
                char* searchEnd = (char*) ((nint) _Haystack + (int) (lastStart * 2u) + 2);
                char* candidate = (char*) ((nint) _Haystack + (int) (_Start_at * 2u));
                ushort firstChar = *((ushort*) _Needle);
                short firstCharValue = (short) (firstChar);
                while (true) {
                    // Recomputed on each outer pass, because candidate moves forward after every
                    // failed comparison.
                    uint remaining = (uint) ((int) ((nint) searchEnd - (nint) candidate) >> 1);
                    char* cursor = candidate;
                    char* match = null;
                    while (remaining != 0u) {
                        if (*((short*) cursor) == firstCharValue) {
                            match = cursor;
                            break;
                        }
                        remaining = remaining - 1u;
                        cursor = (char*) ((nint) cursor + 2);
                    }
                    // A null result means no copy of the needle's first unit remains in range, so
                    // the search ends with uint.MaxValue.
                    candidate = match;
                    if (candidate == null) {
                        return 0xFFFFFFFF;
                    }
                    uint left = _Needle_size;
                    char* needleCursor = _Needle;
                    ushort hayChar = *((ushort*) candidate);
                    ushort needleChar = firstChar;
                    bool found = false;
                    // A candidate is accepted only when every character is equal to the needle's:
                    // each step checks both >= and <=.
                    if (hayChar >= needleChar) {
                        // The byte distance from the needle to the candidate lets needleCursor
                        // plus offset step through the haystack in lockstep with the needle.
                        int offset = (int) ((nint) candidate - (nint) _Needle);
                        while (hayChar <= needleChar) {
                            // left reaches 1 only when the last needle unit has matched, which
                            // confirms the whole needle.
                            if (left == 1u) {
                                found = true;
                                break;
                            }
                            left = left - 1u;
                            needleCursor = (char*) ((nint) needleCursor + 2);
                            hayChar = *((ushort*) ((nint) offset + (nint) needleCursor));
                            needleChar = *((ushort*) needleCursor);
                            if (hayChar < needleChar) {
                                break;
                            }
                        }
                    }
                    if (found) {
                        return (uint) ((int) ((nint) candidate - (nint) _Haystack) >> 1);
                    }
                    // After a partial match the scan restarts one unit past the failed candidate,
                    // so overlapping matches are still found.
                    candidate = (char*) ((nint) candidate + 2);
                }
            }
        }
        return 0xFFFFFFFF;
    }

    /// <summary>
    /// These forward and move helpers return their argument unchanged and copy nothing.
    /// </summary>
    internal unsafe static std.ds* ForwardString(std.ds* _Val) {
        return _Val;
    }

    internal unsafe static std.ds* MoveString(std.ds* _Val) {
        return _Val;
    }

    internal unsafe static std.fz* ForwardWideAllocator(std.fz* _Arg) {
        return _Arg;
    }

    internal unsafe static std.gb* ForwardNarrowAllocator(std.gb* _Arg) {
        return _Arg;
    }

    internal unsafe static void DestroyWidePointer(char** _Obj) {
    }

    internal unsafe static void AssignWideAllocator(std.fz* _Left, std.fz* _Right) {
    }

    /// <summary>
    /// Copies a 4-byte pointer value, like the other pointer helpers here.
    /// </summary>
    internal unsafe static void ConstructWidePointer(char** _Obj, char** _Other) {
        *((int*) _Obj) = *((int*) _Other);
    }

    internal unsafe static char* RawWidePointer(char* _Ptr) {
        return _Ptr;
    }

    internal unsafe static void AssignWidePointer(char** _Obj, char** _Other) {
        *((int*) _Obj) = *((int*) _Other);
    }

    internal unsafe static void SwapWideAllocator(std.fz* _Left, std.fz* _Right) {
    }

    internal unsafe static void DestroyNarrowPointer(sbyte** _Obj) {
    }

    internal unsafe static void ConstructNarrowPointer(sbyte** _Obj, sbyte** _Other) {
        *((int*) _Obj) = *((int*) _Other);
    }

    internal unsafe static sbyte* RawNarrowPointer(sbyte* _Ptr) {
        return _Ptr;
    }

    internal unsafe static void AssignNarrowPointer(sbyte** _Obj, sbyte** _Other) {
        *((int*) _Obj) = *((int*) _Other);
    }

    internal unsafe static std.fr* ForwardWideValue(std.fr* _Val) {
        return _Val;
    }

    internal unsafe static std.fr* MoveWideValue(std.fr* _Val) {
        return _Val;
    }

    /// <summary>
    /// sr is called for counts above int.MaxValue, and smaller counts are doubled. Example: 10
    /// units give 20 bytes.
    /// </summary>
    internal static uint WideByteCount(uint _Count) {
        if (_Count > 2147483647u) {
            sr();
        }
        return _Count * 2u;
    }

    internal unsafe static void* AllocateStorage(uint _Bytes) {
        if (_Bytes >= 4096u) {
            return AllocateLargeAligned(_Bytes);
        }
        if (_Bytes != 0u) {
            return @new(_Bytes);
        }
        return null;
    }

    internal unsafe static std.fs* ForwardNarrowValue(std.fs* _Val) {
        return _Val;
    }

    internal unsafe static std.fs* MoveNarrowValue(std.fs* _Val) {
        return _Val;
    }

    /// <summary>
    /// A narrow unit is one byte, so the count is returned unchanged and needs no overflow check.
    /// </summary>
    internal static uint NarrowByteCount(uint _Count) {
        return _Count;
    }

    internal unsafe static std.fz* WideAllocatorSelf(std.fz* self) {
        return self;
    }

    /// <summary>
    /// Scans linearly for the first unit equal to *_Ch, and returns null when _Count is 0 or no
    /// unit matches.
    /// </summary>
    internal unsafe static char* FindWideChar(char* _First, uint _Count, char* _Ch) {
        char* cursor = _First;
        uint remaining = _Count;
        char* result = null;
        short target = (short) (*((ushort*) _Ch));
        while (remaining != 0u) {
            if (*((short*) cursor) == target) {
                result = cursor;
                break;
            }
            remaining = remaining - 1u;
            cursor = (char*) ((nint) cursor + 2);
        }
        return result;
    }

    /// <summary>
    /// Compares as unsigned UTF-16 code units and returns -1, 0 or 1. Zero counts compare equal.
    /// </summary>
    internal unsafe static int CompareWideChars(char* _First1, char* _First2, uint _Count) {
        char* cursor = _First2;
        int result = 0;
        uint remaining = _Count;
        if (0u != _Count) {
            ushort left = *((ushort*) _First1);
            ushort right = *((ushort*) _First2);
            // The byte distance from _First2 to _First1 lets a single cursor read both ranges.
            // Example: abc against abd with count 3 matches twice and returns -1 at the third
            // unit.
            int offset = (int) ((nint) _First1 - (nint) _First2);
            while (true) {
                if (left < right) {
                    result = -1;
                    break;
                }
                if (left > right) {
                    result = 1;
                    break;
                }
                // When remaining is 1 the last unit has compared equal, so result stays 0.
                if (remaining == 1u) {
                    break;
                }
                remaining = remaining - 1u;
                cursor = (char*) ((nint) cursor + 2);
                left = *((ushort*) ((nint) offset + (nint) cursor));
                right = *((ushort*) cursor);
            }
        }
        return result;
    }

    /// <summary>
    /// Only the first int is zeroed, and the rest of the buffer is left as it is.
    /// </summary>
    internal unsafe static std.fr._Bxty* ClearWideBuffer(std.fr._Bxty* self) {
        *((int*) self) = 0;
        return self;
    }

    internal unsafe static std.fs._Bxty* ClearNarrowBuffer(std.fs._Bxty* self) {
        *((int*) self) = 0;
        return self;
    }

    internal unsafe static std.fz* MoveWideAllocator(std.fz* _Arg) {
        return _Arg;
    }

    internal unsafe static std.gb* MoveNarrowAllocator(std.gb* _Arg) {
        return _Arg;
    }

    internal unsafe static char** ForwardWidePointerRef(char** _Val) {
        return _Val;
    }

    internal unsafe static void* VoidifyWidePointerRef(char** _It) {
        return _It;
    }

    internal unsafe static char** MoveWidePointerRef(char** _Arg) {
        return _Arg;
    }

    internal unsafe static char** AddressOfWidePointerRef(char** _Arg) {
        return _Arg;
    }

    internal unsafe static std.fz* AddressOfWideAllocator(std.fz* _Arg) {
        return _Arg;
    }

    internal unsafe static sbyte** ForwardNarrowPointerRef(sbyte** _Val) {
        return _Val;
    }

    internal unsafe static void* VoidifyNarrowPointerRef(sbyte** _It) {
        return _It;
    }

    internal unsafe static sbyte** MoveNarrowPointerRef(sbyte** _Arg) {
        return _Arg;
    }

    internal unsafe static sbyte** AddressOfNarrowPointerRef(sbyte** _Arg) {
        return _Arg;
    }

    /// <summary>
    /// Over-allocates by 35 bytes so the returned pointer can be rounded up to a 32-byte boundary
    /// and still leave four bytes below it for the raw block address. Example: a raw block at
    /// 0x1004 gives (0x1004 + 35) &amp; ~31 = 0x1020, and the raw pointer is stored at 0x101C.
    /// Memory from this path must be released through code that reads that stored pointer, never by
    /// passing the aligned pointer straight to delete.
    /// </summary>
    internal unsafe static void* AllocateLargeAligned(uint _Bytes) {
        // Example: a request of 5000 bytes becomes a padded request of 5035 bytes.
        uint paddedSize = _Bytes + 35u;
        // If adding 35 wraps past uint.MaxValue, the padded size ends up smaller than the request,
        // so this treats it as a length error instead of allocating a block that is too short.
        if (paddedSize <= _Bytes) {
            sr();
        }
        // The pointer is cast to a 32-bit uint, so both the rounding and the stored raw address
        // assume 32-bit addresses.
        uint rawBlock = (uint) @new(paddedSize);
        if (0u != rawBlock) {
            void* aligned = (void*) (rawBlock + 35u & 4294967264u);
            *((int*) ((nint) aligned - 4)) = (int) (rawBlock);
            return aligned;
        }
        // A null result from @new is not returned to the caller. The invalid-parameter handler is
        // invoked, and the null return after it exists only to satisfy the signature.
        _invalid_parameter_noinfo_noreturn();
        return null;
    }

    internal unsafe static void* @new(uint size, void* _Where, h.__clr_placement_new_t tag) {
        return _Where;
    }

    internal unsafe static void AdoptIterator(std._Iterator_base0* self, void* parent) {
    }

    /// <summary>
    /// adq(self) runs before offset 4 is read. The format record keeps its size at 4, process id at
    /// 8, data type at 12, window type at 16, binary-data count at 20 and entries pointer at 24.
    /// </summary>
    internal unsafe static uint FormatGetDataSize(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardFormat* self) {
        adq(self);
        return (uint) (*((int*) ((nint) self + 4)));
    }

    internal unsafe static uint FormatGetProcessId(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardFormat* self) {
        return (uint) (*((int*) ((nint) self + 8)));
    }

    internal unsafe static uint FormatGetWindowType(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardFormat* self) {
        return (uint) (*((int*) ((nint) self + 16)));
    }

    internal unsafe static uint FormatGetDataType(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardFormat* self) {
        return (uint) (*((int*) ((nint) self + 12)));
    }

    /// <summary>
    /// Returns the count stored at offset 20. It is not derived from the entries.
    /// </summary>
    internal unsafe static uint FormatGetBinaryDataCount(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardFormat* self) {
        return (uint) (*((int*) ((nint) self + 20)));
    }

    internal unsafe static void FormatSetProcessId(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardFormat* self, uint processId) {
        uint effectiveId;
        // Zero means the caller's own process. Any other value is stored as given.
        if (0u == processId) {
            effectiveId = GetCurrentProcessId();
        } else {
            effectiveId = processId;
        }
        *((int*) ((nint) self + 8)) = (int) (effectiveId);
    }

    internal unsafe static void FormatSetWindowType(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardFormat* self, uint windowType) {
        *((int*) ((nint) self + 16)) = (int) (windowType);
    }

    internal unsafe static void FormatSetDataType(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardFormat* self, uint dataType) {
        *((int*) ((nint) self + 12)) = (int) (dataType);
    }

    internal unsafe static Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* FormatGetBinaryData(Mileria.GXW3.Utility.Native.ClipboardFormat.CClipboardFormat* self, int inx) {
        // Entries are 8 bytes each. inx is not bounds-checked against the binary data count.
        return (Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData*) ((inx * 8) + (*((int*) ((nint) self + 24))));
    }

    /// <summary>
    /// An iterator is a bare pointer held in its first int, so dereferencing returns that pointer.
    /// </summary>
    internal unsafe static Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* VectorIteratorDereference(std.ed* self) {
        return (Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData*) (*((int*) self));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool VectorIteratorNotEqual(std.ee* self, std.ee* _Right) {
        return (((byte) ((*((int*) self) != *((int*) _Right) ? 1 : 0))) != 0);
    }

    /// <summary>
    /// There is no bounds check. Example: _Pos 3 returns begin plus 24 bytes.
    /// </summary>
    internal unsafe static Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* VectorAt(std.ef* self, uint _Pos) {
        return (Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData*) ((int) ((_Pos * 8u)) + (*((int*) self)));
    }

    /// <summary>
    /// (end - begin) &gt;&gt; 3 counts 8-byte entries. Example: a 40-byte span gives 5.
    /// </summary>
    internal unsafe static uint VectorSize(std.ef* self) {
        return (uint) ((((*((int*) ((nint) self + 4)) - (*((int*) self))) >> 3)));
    }

    internal unsafe static std.ed* VectorEnd(std.ef* self, std.ed* result) {
        *((int*) result) = *((int*) ((nint) self + 4));
        return result;
    }

    internal unsafe static std.ed* VectorBegin(std.ef* self, std.ed* result) {
        *((int*) result) = *((int*) self);
        return result;
    }

    /// <summary>
    /// Moves end back to begin. The storage and capacity are kept, and no entry destructor runs.
    /// </summary>
    internal unsafe static void VectorClear(std.ef* self) {
        *((int*) ((nint) self + 4)) = *((int*) self);
    }

    /// <summary>
    /// The append itself, including any growth, is done by aec.
    /// </summary>
    internal unsafe static void VectorPushBack(std.ef* self, Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* _Val) {
        aec(self, _Val);
    }

    internal unsafe static void VectorDestroy(std.ef* self) {
        aem(self);
    }

    /// <summary>
    /// Zeroes the three ints that VectorBegin, VectorEnd and VectorCapacity read: begin at 0, end
    /// at 4 and capacity end at 8. The result is an empty vector with no storage.
    /// </summary>
    internal unsafe static std.ef* VectorInit(std.ef* self) {
        *((int*) self) = 0;
        *((int*) ((nint) self + 4)) = 0;
        *((int*) ((nint) self + 8)) = 0;
        return self;
    }

    /// <summary>
    /// position is stored as the iterator's first int, and the container argument is not read.
    /// </summary>
    internal unsafe static std.ed* VectorIteratorInit(std.ed* self, Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* position, std._Container_base0* container) {
        *((int*) self) = (int) (position);
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool VectorIteratorEqual(std.ee* self, std.ee* _Right) {
        return (((byte) ((*((int*) self) == *((int*) _Right) ? 1 : 0))) != 0);
    }

    /// <summary>
    /// Advances by 8 bytes, the size of one stBinaryData entry.
    /// </summary>
    internal unsafe static std.ee* VectorIteratorIncrement(std.ee* self) {
        *((int*) self) = *((int*) self) + 8;
        return self;
    }

    internal unsafe static std.ee* VectorConstIteratorInit(std.ee* self, Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* _Parg, std._Container_base0* _Pvector) {
        *((int*) self) = (int) (_Parg);
        return self;
    }

    internal unsafe static std.fu* VectorGetAllocator(std.ef* self) {
        return (std.fu*) (self);
    }

    internal unsafe static void VectorOrphanRange(std.ef* self, Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* first, Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* last) {
    }

    internal unsafe static void VectorDestroyRange(std.ef* self, Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* _First, Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* _Last) {
    }

    internal unsafe static void VectorIteratorCompat(std.ee* self, std.ee* _Right) {
    }

    internal unsafe static std.fu* VectorPairGetAllocator(std.gh* self) {
        return (std.fu*) (self);
    }

    internal unsafe static std.gq* ForwardVectorValue(std.gq* _Val) {
        return _Val;
    }

    internal unsafe static Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* ForwardBinaryData(Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* _Arg) {
        return _Arg;
    }

    internal unsafe static Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* RawBinaryDataPointer(Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* _Ptr) {
        return _Ptr;
    }

    /// <summary>
    /// Does the same zeroing as VectorInit, and the tag is not read.
    /// </summary>
    internal unsafe static std.gh* VectorPairInit(std.gh* self, std._Zero_then_variadic_args_t tag) {
        *((int*) self) = 0;
        *((int*) ((nint) self + 4)) = 0;
        *((int*) ((nint) self + 8)) = 0;
        return self;
    }

    internal unsafe static void DestroyBinaryDataRange(Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* _First, Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* _Last, std.fu* _Al) {
    }

    internal unsafe static std.gq* VectorValueInit(std.gq* self) {
        *((int*) self) = 0;
        *((int*) ((nint) self + 4)) = 0;
        *((int*) ((nint) self + 8)) = 0;
        return self;
    }

    /// <summary>
    /// Capacity grows by half. Example: 10 becomes 15, and if the request is larger, the request is
    /// used instead. The result is clamped to 536870911, the largest count whose 8-byte size fits
    /// in uint.
    /// </summary>
    internal unsafe static uint VectorCalculateGrowth(std.ef* self, uint _Newsize) {
        // Capacity in entries, computed from the capacity-end int at offset 8. Example: a 96-byte
        // block gives 12.
        uint oldCapacity = (uint) (((*((int*) ((nint) self + 8)) - (*((int*) self))) >> 3));
        // The check is written as a subtraction so that adding half to the old capacity cannot
        // overflow.
        uint half = oldCapacity >> 1;
        // Example: an old capacity of 400000000 gives a half of 200000000. Subtracting that from
        // 536870911 leaves 336870911, which is below the old capacity, so the limit is returned.
        if (oldCapacity > 536870911u - half) {
            return 536870911u;
        }
        uint geometric = half + oldCapacity;
        uint result;
        if (geometric >= _Newsize) {
            result = geometric;
        } else {
            result = _Newsize;
        }
        return result;
    }

    /// <summary>
    /// Entries are copied as raw bytes through UninitializedMoveBinaryData. The end pointer it
    /// returns is dropped here but returned by VectorCopyRange.
    /// </summary>
    internal unsafe static void VectorMoveRange(std.ef* self, Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* _First, Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* _Last, Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* _Dest) {
        UninitializedMoveBinaryData(_First, _Last, _Dest, (std.fu*) (self));
    }

    internal unsafe static Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* VectorCopyRange(std.ef* self, Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* _First, Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* _Last, Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* _Dest) {
        return UninitializedMoveBinaryData(_First, _Last, _Dest, (std.fu*) (self));
    }

    internal unsafe static uint VectorMaxSize(std.ef* self) {
        return 536870911u;
    }

    internal unsafe static Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* BinaryDataAllocate(std.fu* self, uint _Count) {
        if (_Count > 536870911u) {
            sr();
        }
        uint bytes = _Count * 8u;
        void* storage;
        if (bytes >= 4096u) {
            storage = AllocateLargeAligned(bytes);
        } else if (bytes != 0u) {
            storage = @new(bytes);
        } else {
            storage = null;
        }
        return (Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData*) (storage);
    }

    internal unsafe static std.fu* BinaryDataAllocatorSelf(std.fu* self) {
        return self;
    }

    internal unsafe static std.fu* VectorGetAllocatorConst(std.ef* self) {
        return (std.fu*) (self);
    }

    /// <summary>
    /// The tag is not read, so this performs the same copy as VectorMoveRange.
    /// </summary>
    internal unsafe static void VectorMoveRangeTagged(std.ef* self, Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* _First, Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* _Last, Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* _Dest, std.cw tag) {
        UninitializedMoveBinaryData(_First, _Last, _Dest, (std.fu*) (self));
    }

    /// <summary>
    /// Uses the capacity-end int at offset 8, where VectorSize uses the end int at offset 4.
    /// </summary>
    internal unsafe static uint VectorCapacity(std.ef* self) {
        return (uint) ((((*((int*) ((nint) self + 8)) - (*((int*) self))) >> 3)));
    }

    internal unsafe static uint BinaryDataAllocatorMaxSize(std.fu* allocator) {
        return 536870911u;
    }

    internal unsafe static std.fu* VectorPairGetAllocatorConst(std.gh* self) {
        return (std.fu*) (self);
    }

    internal unsafe static void* VoidifyBinaryData(Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* _It) {
        return _It;
    }

    internal unsafe static Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* UninitializedMoveBinaryData(Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* _First, Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* _Last, Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* _Dest, std.fu* _Al) {
        // Example: a 24-byte range copies 24 bytes and returns _Dest plus 24.
        int byteCount = (int) ((nint) _Last - (nint) _First);
        memmove(_Dest, _First, (uint) (byteCount));
        // The returned end is the destination plus the whole 8-byte elements copied.
        return (Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData*) (((byteCount >> 3) * 8) + (nint) _Dest);
    }

    internal unsafe static Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* DereferenceBinaryDataIterator(Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData** _It) {
        return (Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData*) (*((int*) _It));
    }

    /// <summary>
    /// Example: 3 entries give 24 bytes.
    /// </summary>
    internal static uint BinaryDataByteCount(uint _Count) {
        if (_Count > 536870911u) {
            sr();
        }
        return _Count * 8u;
    }

    /// <summary>
    /// Commits the constructed range by making its start equal to the current end, so nothing is
    /// destroyed when it goes out of scope.
    /// </summary>
    internal unsafe static Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* BackoutRelease(std.hh* self) {
        int current = *((int*) ((nint) self + 4));
        *((int*) self) = current;
        return (Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData*) current;
    }

    internal unsafe static void DestroyBackout(std.hh* self) {
    }

    /// <summary>
    /// Both range ints start at _Dest, so the range is empty until the int at offset 4 is advanced.
    /// The allocator pointer goes to offset 8.
    /// </summary>
    internal unsafe static std.hh* BackoutInit(std.hh* self, Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* _Dest, std.fu* _Al_) {
        *((int*) self) = (int) (_Dest);
        *((int*) ((nint) self + 4)) = (int) (_Dest);
        *((int*) ((nint) self + 8)) = (int) (_Al_);
        return self;
    }

    internal unsafe static Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* AddressOfBinaryData(Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* _Arg) {
        return _Arg;
    }

    /// <summary>
    /// Unlike UninitializedMoveBinaryData, the returned end adds the full byte count without
    /// rounding to whole entries.
    /// </summary>
    internal unsafe static Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* CopyBinaryDataMemory(Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* _First, Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* _Last, Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* _Dest) {
        uint byteCount = (uint) ((int) ((nint) _Last - (nint) _First));
        memmove(_Dest, _First, byteCount);
        return (Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData*) (((int) (byteCount)) + (nint) _Dest);
    }

    internal unsafe static Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* DereferenceBinaryDataPointer(Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData** _Val) {
        return (Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData*) (*((int*) _Val));
    }

    internal unsafe static Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* MoveBinaryData(Mileria.GXW3.Utility.Native.ClipboardFormat.stBinaryData* _Arg) {
        return _Arg;
    }

    internal unsafe static void* @new(uint size, void* _Where, d.__clr_placement_new_t tag) {
        return _Where;
    }

    /// <summary>
    /// Always throws, so code after a call to it does not run. The same holds for both
    /// ThrowModuleLoadException overloads.
    /// </summary>
    internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException) {
        throw new b.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\x0A", innerException, nestedException);
    }

    internal static void ThrowModuleLoadException(string errorMessage) {
        throw new b.ModuleLoadException(errorMessage);
    }

    internal static void ThrowModuleLoadException(string errorMessage, Exception innerException) {
        throw new b.ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// RegisterUnloadEvents passes DomainUnload here, so that handler is added to
    /// _ModuleUninitializer's list.
    /// </summary>
    internal static void RegisterModuleUninitializer(EventHandler handler) {
        b.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    [SecuritySafeCritical()]
    internal unsafe static Guid ToManagedGuid(_GUID* guid) {
        // Copies the native GUID field by field: a 4-byte first field, two 2-byte fields at
        // offsets 4 and 6, and then the eight bytes at offsets 8 to 15.
        Guid result = new Guid((uint) *((int*) guid), *((ushort*) ((nint) guid + 4)), 
            *((ushort*) ((nint) guid + 6)), *((byte*) ((nint) guid + 8)), 
            *((byte*) ((nint) guid + 9)), *((byte*) ((nint) guid + 10)), 
            *((byte*) ((nint) guid + 11)), *((byte*) ((nint) guid + 12)), 
            *((byte*) ((nint) guid + 13)), *((byte*) ((nint) guid + 14)), 
            *((byte*) ((nint) guid + 15)));
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool __scrt_is_safe_for_managed_code() {
        // Reasons 0 and 1 mean a native DllMain process detach or attach is in progress, and
        // managed code must not run then. Any other value counts as safe.
        uint reason = __scrt_native_dllmain_reason;
        if (reason != 0u && reason != 1u) {
            return true;
        }
        return false;
    }

    [SecuritySafeCritical()]
    internal unsafe static int KeepAliveCallback(void* cookie) {
        // The call exists only so the method has a managed body. The value passed has no meaning.
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    [SecuritySafeCritical()]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool NeedsNativeInitialization() {
        int result;
        // Native initialization is needed when either guard function reports true and its matching
        // done flag is still clear. The second case also requires that native startup has not
        // begun.
        if ((age() && !rh) || (agf() && !ro && __scrt_current_native_startup_state == __scrt_native_startup_state.__scrt_native_startup_not_initialized)) {
            result = 1;
        } else {
            result = 0;
        }
        return 0 != result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsStartupFlagSet() {
        return rf;
    }

    /// <summary>
    /// Each Reset method is a plain store of 0 or false with no interlocked operation, unlike
    /// DomainUnload's Interlocked.Exchange on exitCallbacksRun.
    /// </summary>
    internal static void ResetAppDomainInitialized() {
        appDomainInitialized = 0;
    }

    internal static void ResetExitCallbacksRun() {
        exitCallbacksRun = 0;
    }

    internal static void ResetNativeFromCctorInitialized() {
        nativeFromCctorInitialized = false;
    }

    internal static void ResetPerAppDomainProgress() {
        perAppDomainProgress = (b.Progress) (0);
    }

    internal static void ResetPerProcessProgress() {
        perProcessProgress = (b.Progress) (0);
    }

    internal static void ResetVtablesProgress() {
        vtablesProgress = (b.Progress) (0);
    }

    internal static void ResetNativeProgress() {
        nativeProgress = (b.Progress) (0);
    }

    /// <summary>
    /// The message is stored before agi runs, so a GetHandleString call after a failure inside agi
    /// reads this text.
    /// </summary>
    [SecuritySafeCritical()]
    internal unsafe static void InitializeDefaultDomain(b.LanguageSupport* self) {
        SetHandleString((kx*) (self), "The C++ module failed to load while attempting to initialize the default appdomain.\x0A");
        agi();
    }

    [DebuggerStepThrough()]
    [SecurityCritical()]
    internal unsafe static void RegisterUnloadEvents(b.LanguageSupport* self) {
        // The stage message is set before the handler is registered, so a failure during
        // registration is reported with it.
        SetHandleString((kx*) (self), "The C++ module failed to load during registration for the unload events.\x0A");
        RegisterModuleUninitializer(new EventHandler(DomainUnload));
    }

    [SecurityCritical()]
    internal static void RunAppDomainExitCallbacks() {
        // DomainUnload and Cleanup both reach _app_exit_callback through this method.
        _app_exit_callback();
    }

    /// <summary>
    /// The native runtime is shut down with _cexit only when rl shows this path started it. The
    /// startup state is then reset so native initialization can run again later.
    /// </summary>
    [SecurityCritical()]
    internal unsafe static int ProcessExitCallback(void* cookie) {
        // _exit_callback runs first, before rh, rl and ro are written.
        _exit_callback();
        rh = false;
        if (rl) {
            _cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.__scrt_native_startup_not_initialized;
            rl = false;
        }
        ro = false;
        return 0;
    }

    [PrePrepareMethod()]
    [SecurityCritical()]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static void DomainUnload(object source, EventArgs arguments) {
        // Exchange ensures the exit callbacks run at most once per domain, even if unload is
        // raised more than once. Domains that never finished initializing are skipped.
        if (appDomainInitialized != 0 && 0 == Interlocked.Exchange(ref exitCallbacksRun, 1)) {
            // ri counts live domains that use this module. The last one to unload also runs the
            // process-wide teardown in agz, and it does so after its own domain callbacks.
            bool lastDomain = 0 == Interlocked.Decrement(ref ri);
            RunAppDomainExitCallbacks();
            if (lastDomain) {
                agz();
            }
        }
    }

    [DebuggerStepThrough()]
    [SecurityCritical()]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal unsafe static void Cleanup(b.LanguageSupport* self, Exception innerException) {
        try {
            bool lastDomain = 0 == Interlocked.Decrement(ref ri);
            RunAppDomainExitCallbacks();
            if (lastDomain) {
                agz();
            }
        } catch (Exception nestedException) {
            // If cleanup itself throws, both exceptions are kept by wrapping them in a nested
            // module-load exception.
            ThrowNestedModuleLoadException(innerException, nestedException);
        }
    }

    [SecurityCritical()]
    internal unsafe static b.LanguageSupport* ConstructLanguageSupport(b.LanguageSupport* self) {
        // AllocateHandle stores a fresh GCHandle in the first int of self. DestructLanguageSupport
        // frees it, and the handle-string helpers rely on it in between.
        AllocateHandle((kx*) (self));
        return self;
    }

    [SecurityCritical()]
    internal unsafe static void DestructLanguageSupport(b.LanguageSupport* self) {
        FreeHandle((kx*) (self));
    }

    [SecurityCritical()]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough()]
    internal unsafe static void InitializeLanguageSupport(b.LanguageSupport* self) {
        // The increment of ri happens inside an empty try with the work in its finally, so it
        // cannot be cut short by a thread abort. cleanupNeeded then records whether the count has
        // to be undone on failure.
        bool cleanupNeeded = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try {
            // The handle string is updated before each stage, so a load failure reports the stage
            // that was running when it failed.
            SetHandleString((kx*) (self), "The C++ module failed to load.\x0A");
            RuntimeHelpers.PrepareConstrainedRegions();
            try {
            } finally {
                Interlocked.Increment(ref ri);
                cleanupNeeded = true;
            }
            // agw runs only after the increment, so a failure inside it is always paired with the
            // decrement in Cleanup.
            agw(self);
        } catch (Exception exception) {
            // This is false when SetHandleString threw before the increment, and then there is
            // nothing to undo.
            if (cleanupNeeded) {
                Cleanup(self, exception);
            }
            // The message comes from the handle string set before the failing stage, and the
            // original exception is kept as the inner exception.
            ThrowModuleLoadException(GetHandleString((kx*) (self)), exception);
        }
    }

    /// <summary>
    /// The first int of self must hold a live handle from AllocateHandle. Its target is cast to
    /// string, which is null until SetHandleString has stored text.
    /// </summary>
    [SecuritySafeCritical()]
    internal unsafe static string GetHandleString(kx* self) {
        IntPtr pointer = new IntPtr(*((int*) self));
        GCHandle handle = (GCHandle) pointer;
        return ((string) (handle.Target));
    }

    /// <summary>
    /// Changes the target in place, so the same handle value stays in self and no new handle is
    /// allocated.
    /// </summary>
    [SecurityCritical()]
    [DebuggerStepThrough()]
    internal unsafe static kx* SetHandleString(kx* self, string text) {
        IntPtr pointer = new IntPtr(*((int*) self));
        GCHandle handle = (GCHandle) pointer;
        handle.Target = text;
        return self;
    }

    /// <summary>
    /// After Free the field is set to 0, so the freed handle value is not left in self.
    /// </summary>
    [SecurityCritical()]
    [DebuggerStepThrough()]
    internal unsafe static void FreeHandle(kx* self) {
        IntPtr pointer = new IntPtr(*((int*) self));
        GCHandle handle = (GCHandle) pointer;
        handle.Free();
        *((int*) self) = 0;
    }

    [SecuritySafeCritical()]
    [DebuggerStepThrough()]
    internal unsafe static kx* AllocateHandle(kx* self) {
        // Allocates an empty normal GCHandle and stores its IntPtr in the first int of self.
        // FreeHandle must be called exactly once to release it.
        IntPtr pointer = (IntPtr) GCHandle.Alloc(null);
        *((int*) self) = ((int) (pointer.ToPointer()));
        return self;
    }

    /// <summary>
    /// Returns the GCHandle boxed as a ValueType, or null when no handle pointer is stored.
    /// </summary>
    [SecurityCritical()]
    [DebuggerStepThrough()]
    internal unsafe static ValueType GetLockHandle() {
        if (lockHandle != null) {
            IntPtr pointer = new IntPtr(lockHandle);
            return ((ValueType) (GCHandle.FromIntPtr(pointer)));
        } else {
            return null;
        }
    }

    [SecurityCritical()]
    [DebuggerStepThrough()]
    internal unsafe static void SetLockObject(object value) {
        // The old handle pointer is cleared before the new object is stored, so GetLockHandle
        // returns null until ahl has finished.
        lockHandle = null;
        ahl(value);
    }

    /// <summary>
    /// The result depends only on whether ahm() returns null.
    /// </summary>
    [SecurityCritical()]
    [DebuggerStepThrough()]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsLockInitialized() {
        int initialized;
        if (ahm() == null) {
            initialized = 0;
        } else {
            initialized = 1;
        }
        return 0 != initialized;
    }

    [SecurityCritical()]
    [DebuggerStepThrough()]
    internal static void AddLockReference() {
        // The first reference creates the lock object and resets the count. Each AddLockReference
        // must be paired with a RemoveLockReference, and the count reaching zero releases the
        // lock.
        if (!IsLockInitialized()) {
            SetLockObject(new object());
            lockReferenceCount = 0;
        }
        // The increment happens on every call, so the first call leaves the count at 1 after the
        // reset above.
        lockReferenceCount = lockReferenceCount + 1;
    }

    [SecurityCritical()]
    [DebuggerStepThrough()]
    internal static void RemoveLockReference() {
        // There is no check for an unbalanced call, so extra removals push the count below zero.
        lockReferenceCount = lockReferenceCount - 1;
        // ahn runs only when this call brings the count to exactly 0.
        if (lockReferenceCount == 0) {
            ahn();
        }
    }

    /// <summary>
    /// Callers that cannot be sure the lock exists use TryAcquireLock, which checks
    /// IsLockInitialized first.
    /// </summary>
    [DebuggerStepThrough()]
    [SecurityCritical()]
    internal static void AcquireLock() {
        Monitor.Enter(ahm());
    }

    /// <summary>
    /// Monitor.Exit must run on the thread that entered, so this pairs with an AcquireLock on the
    /// same thread.
    /// </summary>
    [DebuggerStepThrough()]
    [SecurityCritical()]
    internal static void ReleaseLock() {
        Monitor.Exit(ahm());
    }

    [SecurityCritical()]
    [DebuggerStepThrough()]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool TryAcquireLock() {
        // The Try variants do nothing when the lock was never set up. _atexit_helper relies on
        // this to fail registration instead of throwing.
        bool acquired = false;
        if (IsLockInitialized()) {
            AcquireLock();
            acquired = true;
        }
        return acquired;
    }

    /// <summary>
    /// _atexit_helper calls this from its finally block, so the lock is released on every path
    /// after TryAcquireLock has succeeded.
    /// </summary>
    [SecurityCritical()]
    [DebuggerStepThrough()]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool TryReleaseLock() {
        bool released = false;
        if (IsLockInitialized()) {
            ReleaseLock();
            released = true;
        }
        return released;
    }

    /// <summary>
    /// Adds one reference and then reports whether a lock object exists. Each call must later be
    /// balanced by UninitializeLock.
    /// </summary>
    [SecurityCritical()]
    [DebuggerStepThrough()]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool InitializeLock() {
        AddLockReference();
        return IsLockInitialized();
    }

    [SecurityCritical()]
    [DebuggerStepThrough()]
    internal unsafe static void UninitializeLock() {
        RemoveLockReference();
    }

    /// <summary>
    /// Appends func to an exit-callback list whose begin and end pointers are stored encoded.
    /// Returns 0 when func was stored and -1 when func is null, the lock is not set up, or memory
    /// runs out. The begin and end pointers are decoded, used and re-encoded while the lock is
    /// held, so a concurrent registration cannot see a half-updated pair.
    /// </summary>
    [SecurityCritical()]
    internal unsafe static int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, delegate*<void>** __ponexitend_e, delegate*<void>** __ponexitbegin_e) {
        delegate*<void>* end;
        delegate*<void>* begin;
        delegate*<void> registered = null;
        // A null function is rejected before the lock is taken.
        if (null == func) {
            return -1;
        }
        // When the lock was never set up, no list is touched and registered stays null, so the
        // result is -1.
        if (TryAcquireLock()) {
            try {
                try {
                    begin = (delegate*<void>*) DecodePointer(*__ponexitbegin_e);
                    end = (delegate*<void>*) DecodePointer(*__ponexitend_e);
                    // Example: three registered callbacks leave end 12 bytes past begin.
                    int usedBytes = (int) ((nint) end - (nint) begin);
                    // The list grows when the capacity minus one is below the number of slots in
                    // use (used bytes / 4). If the capacity is zero, the subtraction wraps to
                    // uint.MaxValue and no growth happens.
                    if ((uint) (*((int*) __pexit_list_size) - 1) < (uint) usedBytes >> 2) {
                        // Example: size 32 with 128 used bytes means 32 slots are in use, and 31 <
                        // 32 triggers growth before the write. With 124 bytes (31 slots) there is
                        // no growth, and func fills the 32nd slot.
                        try {
                            // The list grows by its current byte size, capped at 2048 bytes (512
                            // four-byte slots). Example: 32 slots = 128 bytes grows to 256 bytes
                            // and 64 slots, while 1024 slots grows by only 512.
                            uint currentBytes = (uint) (*((int*) __pexit_list_size) * 4);
                            uint extraBytes;
                            if (currentBytes < 2048u) {
                                extraBytes = currentBytes;
                            } else {
                                extraBytes = 2048u;
                            }
                            // The end pointer is rebuilt from usedBytes after the reallocation,
                            // because ReAllocHGlobal may move the block and leave the old end
                            // pointer dangling.
                            IntPtr newSize = new IntPtr((int) ((currentBytes + extraBytes)));
                            IntPtr oldBlock = new IntPtr((void*) (begin));
                            IntPtr newBlock = Marshal.ReAllocHGlobal(oldBlock, newSize);
                            end = (delegate*<void>*) ((nint) newBlock.ToPointer() + usedBytes);
                            begin = (delegate*<void>*) newBlock.ToPointer();
                            // The slot count grows by the same amount as the bytes, divided by 4.
                            // Example: 32 becomes 64, and 1024 becomes 1536.
                            uint currentCount = (uint) (*((int*) __pexit_list_size));
                            uint extraCount;
                            if (512u < currentCount) {
                                extraCount = 512u;
                            } else {
                                extraCount = currentCount;
                            }
                            *((int*) __pexit_list_size) = ((int) ((currentCount + extraCount)));
                        } catch (OutOfMemoryException) {
                            // Fallback when doubling fails: it retries with room for only four more
                            // slots, so a registration can still succeed when memory is tight. The
                            // size field is then increased by the same 4.
                            IntPtr newSize = new IntPtr(*((int*) __pexit_list_size) * 4 + 16);
                            IntPtr oldBlock = new IntPtr((void*) (begin));
                            IntPtr newBlock = Marshal.ReAllocHGlobal(oldBlock, newSize);
                            // This rebases end onto the new block by adding its old distance from
                            // begin. begin must still hold the old address at this point, so the
                            // assignment to begin comes second.
                            end = (delegate*<void>*) ((nint) newBlock.ToPointer() - (nint) begin + (nint) end);
                            begin = (delegate*<void>*) newBlock.ToPointer();
                            *((int*) __pexit_list_size) = *((int*) __pexit_list_size) + 4;
                        }
                    }
                    *end = func;
                    // Each slot is 4 bytes, so this layout assumes a 32-bit process, as do the int
                    // casts of pointers throughout this file.
                    end = (delegate*<void>*) ((nint) end + 4);
                    // registered is set only after func has been written. If the fallback
                    // reallocation also throws OutOfMemoryException, the outer catch swallows it,
                    // the stored encoded pointers stay as they were, and the result is -1.
                    registered = func;
                    *__ponexitbegin_e = (delegate*<void>*) EncodePointer(begin);
                    *__ponexitend_e = (delegate*<void>*) EncodePointer(end);
                } catch (OutOfMemoryException) {
                }
            } finally {
                TryReleaseLock();
            }
        }
        int result;
        if (null != registered) {
            result = 0;
        } else {
            result = -1;
        }
        return result;
    }

    [SecurityCritical()]
    [DebuggerStepThrough()]
    internal unsafe static int _initatexit_m() {
        // Returns 1 only when the lock is set up and a 128-byte block (32 slots of 4 bytes) has
        // been allocated for the process-wide list. The begin and end pointers start out equal,
        // meaning the list is empty.
        int result = 0;
        if (InitializeLock()) {
            // Marshal.AllocHGlobal throws OutOfMemoryException on failure rather than returning
            // null, and nothing here catches it.
            IntPtr block = Marshal.AllocHGlobal(128);
            // The block address is stored only in its EncodePointer form.
            ry = (delegate*<void>*) EncodePointer(block.ToPointer());
            sc = ry;
            rz = 32u;
            result = 1;
        }
        return result;
    }

    [SecurityCritical()]
    [DebuggerStepThrough()]
    internal unsafe static int _initatexit_app_domain() {
        // Unlike _initatexit_m, this always returns 1, even when the lock could not be set up and
        // the per-domain list was left unallocated.
        if (InitializeLock()) {
            IntPtr block = Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = (delegate*<void>*) EncodePointer(block.ToPointer());
            // The end pointer is copied from the encoded begin, so both hold the same encoded
            // value for an empty list.
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32u;
        }
        return 1;
    }

    [SecurityCritical()]
    [SecurityPermission(SecurityAction.Assert, UnmanagedCode = true)]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal unsafe static int TerminateOnNativeException(_EXCEPTION_POINTERS* pExPtrs) {
        // The first int of the exception pointers structure is the exception record pointer, and
        // the int at offset 4 is the context record pointer. The record's first int is its
        // exception code.
        EHExceptionRecord* record = (EHExceptionRecord*) (*((int*) pExPtrs));
        // Only exceptions whose code matches the C++ exception code are handled here. Any other
        // code returns 0, so the search continues to other handlers.
        if (*((int*) record) != -529697949) {
            return 0;
        }
        *((int*) __current_exception()) = ((int) (record));
        void* context = (void*) (*((int*) ((nint) pExPtrs + 4)));
        *((int*) __current_exception_context()) = ((int) (context));
        // The record and the context are stored through the current-exception slots before
        // terminate runs, so code running during terminate can read them.
        terminate();
        return 0;
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical()]
    internal unsafe static void __ehvec_dtor(void* ptr, uint size, int count, delegate*<void*, void> destructor) {
        // This converts count and forwards it to the uint overload. It does not call itself.
        __ehvec_dtor(ptr, size, (uint) (count), destructor);
    }

    [DebuggerStepThrough()]
    internal static ModuleHandle GetCurrentModuleHandle() {
        // The handle comes from the module that holds the ThisModule type, and
        // ResolveFunctionPointer resolves tokens against it.
        return typeof(b.ThisModule).Module.ModuleHandle;
    }

    [SecurityCritical()]
    [DebuggerStepThrough()]
    internal unsafe static delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken) {
        IntPtr functionPointer;
        RuntimeMethodHandle methodHandle;
        ModuleHandle module = GetCurrentModuleHandle();
        // The function-pointer value is treated as a metadata method token in this module and
        // resolved into a callable native entry point.
        methodHandle = module.ResolveMethodHandle((int) (void*) methodToken);
        // GetFunctionPointer gives the native entry point of the resolved method, which is
        // returned as an unmanaged function pointer.
        functionPointer = methodHandle.GetFunctionPointer();
        return (delegate*<void*>) (functionPointer.ToPointer());
    }
}

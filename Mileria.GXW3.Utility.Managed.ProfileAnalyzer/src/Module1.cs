/*
 * Links a mixed-mode module's native startup and shutdown to the managed runtime. LoadNativeModule
 * adds a reference to cum and then runs eve. On failure it undoes that reference through
 * HandleUnloadFailure and throws a load exception carrying the stage message that SetHandleMessage
 * last stored. OnModuleUnload runs the app exit callback once and calls evh when cum reaches zero.
 * _atexit_helper appends function pointers to growable tables of 4-byte entries whose begin and
 * end pointers are kept encoded, under a Monitor lock on the object that IncrementLockDepth
 * creates.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Threading;

internal partial class Module1
{
    internal static void ThrowNestedLoadException(Exception innerException, Exception nestedException)
    {
        throw new d.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    internal static void ThrowLoadException(string errorMessage)
    {
        throw new d.ModuleLoadException(errorMessage);
    }

    internal static void ThrowLoadException(string errorMessage, Exception innerException)
    {
        throw new d.ModuleLoadException(errorMessage, innerException);
    }

    internal static void RegisterUninitializer(EventHandler handler)
    {
        d.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    [SecuritySafeCritical]
    internal static unsafe Guid GuidFromNative(_GUID* guid)
    {
        // Rebuilds the Guid from the native 16-byte layout: a 4-byte field at offset 0, 2-byte
        // fields at offsets 4 and 6, then single bytes at offsets 8 through 15, in host byte
        // order.
        return new Guid((uint)(*(int*)guid), *(ushort*)((nint)guid + 4), *(ushort*)((nint)guid + 6), *(byte*)((nint)guid + 8), *(byte*)((nint)guid + 9), *(byte*)((nint)guid + 10), *(byte*)((nint)guid + 11), *(byte*)((nint)guid + 12), *(byte*)((nint)guid + 13), *(byte*)((nint)guid + 14), *(byte*)((nint)guid + 15));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()
    {
        // Returns false only when __scrt_native_dllmain_reason is 0 or 1; any other value gives
        // true.
        uint num = __scrt_native_dllmain_reason;
        switch (num)
        {
            case 0u:
            case 1u:
                break;
            default:
                return true;
        }

        return false;
    }

    [SecuritySafeCritical]
    internal static unsafe int ReleaseCookie(void* cookie)
    {
        // The cookie is not used and the result is always 0.
        GC.KeepAlive((object)int.MaxValue);
        return 0;
    }

    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNativeExitPending()
    {
        // True when eum() holds and cul is clear, or when eun() holds, cus is clear and native
        // startup is still uninitialized.
        return (eum() && !cul) || (eun() && !cus && __scrt_current_native_startup_state == __scrt_native_startup_state.__scrt_uninitialized);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsModuleInitialized()
    {
        return cuj;
    }

    internal static void ResetRegistrationCount()
    {
        // OnModuleUnload does nothing while this count is zero.
        registrationCount = 0;
    }

    internal static void ResetHandlerCount()
    {
        // Zeroing this re-arms the one-time Interlocked.Exchange gate in OnModuleUnload.
        unloadHandlerCount = 0;
    }

    internal static void ClearLoadedFlag()
    {
        loadedFlag = false;
    }

    internal static void ResetFirstProgress()
    {
        cur = d.Progress.NotStarted;
    }

    internal static void ResetSecondProgress()
    {
        StartupProgressThird = d.Progress.NotStarted;
    }

    internal static void ResetThirdProgress()
    {
        StartupProgressFirst = d.Progress.NotStarted;
    }

    internal static void ResetFourthProgress()
    {
        StartupProgressSecond = d.Progress.NotStarted;
    }

    [SecuritySafeCritical]
    internal static unsafe void InitializeDefaultAppDomain(d.LanguageSupport* support)
    {
        // Stores a stage message in the GCHandle kept in the first four bytes of support; if a
        // later step throws, LoadNativeModule's failure path reads it back for its
        // ModuleLoadException.
        SetHandleMessage((ExitHandleSlot*)support, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        euq();
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void RegisterUnloadEvents(d.LanguageSupport* support)
    {
        SetHandleMessage((ExitHandleSlot*)support, "The C++ module failed to load during registration for the unload events.\n");
        RegisterUninitializer(new EventHandler(OnModuleUnload));
    }

    [SecurityCritical]
    internal static void RunAppExitCallback()
    {
        _app_exit_callback();
    }

    [SecurityCritical]
    internal static unsafe int CleanupNativeStartup(void* cookie)
    {
        _exit_callback();
        cul = false;
        // _cexit runs only while cup is set, and clearing cup makes a repeated call skip it;
        // _exit_callback and the clearing of cul and cus happen on every call.
        if (cup)
        {
            _cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.__scrt_uninitialized;
            cup = false;
        }

        cus = false;
        return 0;
    }

    [PrePrepareMethod]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    internal static void OnModuleUnload(object sender, EventArgs e)
    {
        // Exchange sets unloadHandlerCount to 1 and the body runs only if it was 0 before, so at
        // most one call acts until ResetHandlerCount.
        if (registrationCount != 0 && Interlocked.Exchange(ref unloadHandlerCount, 1) == 0)
        {
            // The decrement is taken before the exit callback runs, and only the caller that
            // brings cum to zero calls evh; e.g. cum at 1 becomes 0, so evh runs after the
            // callback.
            bool lastReference = Interlocked.Decrement(ref cum) == 0;
            RunAppExitCallback();
            if (lastReference)
            {
                evh();
            }
        }
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void HandleUnloadFailure(d.LanguageSupport* support, Exception innerException)
    {
        try
        {
            // Undoes the reference LoadNativeModule added, in the same order as OnModuleUnload.
            bool lastReference = Interlocked.Decrement(ref cum) == 0;
            RunAppExitCallback();
            if (lastReference)
            {
                evh();
            }
        }
        catch (Exception ex)
        {
            // An exception from this cleanup is thrown together with the original one as a nested
            // load exception; non-CLS exceptions pass null as the nested one.
            ThrowNestedLoadException(innerException, ex);
        }
        catch
        {
            ThrowNestedLoadException(innerException, null);
        }
    }

    [SecurityCritical]
    internal static unsafe d.LanguageSupport* AllocateHandleSlotWrapper(d.LanguageSupport* support)
    {
        AllocateHandleSlot((ExitHandleSlot*)support);
        return support;
    }

    [SecurityCritical]
    internal static unsafe void FreeHandleSlotWrapper(d.LanguageSupport* support)
    {
        FreeHandleSlot((ExitHandleSlot*)support);
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void LoadNativeModule(d.LanguageSupport* support)
    {
        // Set only once cum has been incremented, so the failure path undoes the count only if it
        // was taken.
        bool decrementRef = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetHandleMessage((ExitHandleSlot*)support, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            // The increment sits in the finally of an empty try so an asynchronous exception such
            // as a thread abort cannot land between the increment and setting decrementRef.
            try { }
            finally
            {
                Interlocked.Increment(ref cum);
                decrementRef = true;
            }

            eve(support);
        }
        catch (Exception ex)
        {
            if (decrementRef)
            {
                HandleUnloadFailure(support, ex);
            }

            // The message is whatever SetHandleMessage last stored in the slot.
            ThrowLoadException(GetHandleMessage((ExitHandleSlot*)support), ex);
        }
        catch
        {
            if (decrementRef)
            {
                HandleUnloadFailure(support, null);
            }

            ThrowLoadException(GetHandleMessage((ExitHandleSlot*)support), null);
        }
    }

    [SecuritySafeCritical]
    internal static unsafe string GetHandleMessage(ExitHandleSlot* slot)
    {
        // The slot's first four bytes hold a GCHandle value as a 32-bit integer; its target is
        // cast to string, so it must be a string or null.
        IntPtr handlePtr = new IntPtr(*(int*)slot);
        GCHandle handle = (GCHandle)handlePtr;
        return (string)handle.Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe ExitHandleSlot* SetHandleMessage(ExitHandleSlot* slot, string message)
    {
        IntPtr handlePtr = new IntPtr(*(int*)slot);
        GCHandle handle = (GCHandle)handlePtr;
        // Replaces the target of the existing handle without allocating, so AllocateHandleSlot
        // must have filled the slot first.
        handle.Target = message;
        return slot;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeHandleSlot(ExitHandleSlot* slot)
    {
        IntPtr handlePtr = new IntPtr(*(int*)slot);
        GCHandle handle = (GCHandle)handlePtr;
        // The slot is then zeroed so it no longer holds the released handle value.
        handle.Free();
        *(int*)slot = 0;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe ExitHandleSlot* AllocateHandleSlot(ExitHandleSlot* slot)
    {
        // Allocates a handle with no target, to be filled by SetHandleMessage, and stores its
        // value as a 32-bit integer in the slot.
        IntPtr intPtr = (IntPtr)GCHandle.Alloc((object)null);
        *(int*)slot = (int)intPtr;
        return slot;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe ValueType GetExceptionObject()
    {
        if (exceptionHandleSlot != null)
        {
            IntPtr handlePtr = new IntPtr(exceptionHandleSlot);
            return GCHandle.FromIntPtr(handlePtr);
        }

        return null;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void SetExceptionObject(object value)
    {
        // The slot is cleared before evt stores the new value.
        exceptionHandleSlot = null;
        evt(value);
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasExceptionObject()
    {
        int result;
        if (evu() != null)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }

        return (byte)result != 0;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void IncrementLockDepth()
    {
        // The first call creates the lock object and restarts the depth at 0; each call then adds
        // one, so two calls leave lockDepth at 2.
        if (!HasExceptionObject())
        {
            SetExceptionObject(new object());
            lockDepth = 0;
        }

        lockDepth++;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void DecrementLockDepth()
    {
        lockDepth--;
        // evv runs when the last matching decrement brings the depth to zero.
        if (lockDepth == 0)
        {
            evv();
        }
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void EnterLock()
    {
        Monitor.Enter(evu());
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ExitLock()
    {
        Monitor.Exit(evu());
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterLock()
    {
        bool result = false;
        // Enters the Monitor only when evu() returns an object and reports whether it did, so a
        // missing object gives false instead of Monitor.Enter on null.
        if (HasExceptionObject())
        {
            EnterLock();
            result = true;
        }

        return result;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitLock()
    {
        bool result = false;
        if (HasExceptionObject())
        {
            ExitLock();
            result = true;
        }

        return result;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool PrepareLockSlot()
    {
        // Adds a depth level, creating the lock object on first use, then reports whether it
        // exists.
        IncrementLockDepth();
        return HasExceptionObject();
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ReleaseLockDepth()
    {
        DecrementLockDepth();
    }

    [SecurityCritical]
    internal static unsafe int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, delegate*<void>** __ponexitend_e, delegate*<void>** __ponexitbegin_e)
    {
        bool result = true;
        delegate*<void> registered = null;
        // Returns -1 for a null function, when the lock cannot be entered, or when appending fails
        // with OutOfMemoryException; 0 only once func is stored.
        if (func == null)
        {
            return -1;
        }

        if (TryEnterLock() == result)
        {
            try
            {
                try
                {
                    // Begin and end are stored encoded, so they are decoded here and encoded again
                    // when written back.
                    delegate*<void>* begin = (delegate*<void>*)DecodePointer(*__ponexitbegin_e);
                    delegate*<void>* end = (delegate*<void>*)DecodePointer(*__ponexitend_e);
                    int usedBytes = (int)((byte*)end - (byte*)begin);
                    // usedBytes >> 2 is the entry count; growth starts when the table is full,
                    // e.g. size 32 with 32 entries gives 31 < 32.
                    if (*__pexit_list_size - 1 < (uint)usedBytes >> 2)
                    {
                        try
                        {
                            uint currentBytes = *__pexit_list_size * 4;
                            // Byte growth is capped at 2048 and entry growth at 512, which keeps
                            // size times four equal to the block size: size 32 gives 128 + 128 =
                            // 256 bytes and size 64, while size 1024 gives 4096 + 2048 = 6144
                            // bytes and size 1536.
                            uint growBytes = ((currentBytes >= 2048) ? 2048u : currentBytes);
                            IntPtr newBlock = Marshal.ReAllocHGlobal(new IntPtr((void*)begin), new IntPtr((int)(currentBytes + growBytes)));
                            end = (delegate*<void>*)((byte*)newBlock.ToPointer() + usedBytes);
                            begin = (delegate*<void>*)newBlock.ToPointer();
                            uint oldSize = *__pexit_list_size;
                            uint sizeGrow = ((512u < oldSize) ? 512u : oldSize);
                            *__pexit_list_size = oldSize + sizeGrow;
                        }
                        catch (OutOfMemoryException)
                        {
                            // If the larger block cannot be had, the table grows by only sixteen
                            // bytes while the size count goes up by four.
                            IntPtr fallbackBlock = Marshal.ReAllocHGlobal(new IntPtr((void*)begin), new IntPtr((int)(*__pexit_list_size * 4 + 16)));
                            // end is rebased by its offset from begin, which the failed
                            // reallocation left unchanged.
                            end = (delegate*<void>*)((byte*)fallbackBlock.ToPointer() - (byte*)begin + (byte*)end);
                            begin = (delegate*<void>*)fallbackBlock.ToPointer();
                            *__pexit_list_size = *__pexit_list_size + 4;
                        }
                    }

                    *end = func;
                    end = (delegate*<void>*)((byte*)end + 4);
                    // Recording func marks success; the encoded pointers are written back only
                    // when nothing threw.
                    registered = func;
                    *__ponexitbegin_e = (delegate*<void>*)EncodePointer(begin);
                    *__ponexitend_e = (delegate*<void>*)EncodePointer(end);
                }
                catch (OutOfMemoryException)
                {
                }
            }
            finally
            {
                // The lock is released even when an exception escapes; an OutOfMemoryException
                // caught above leaves registered null, giving -1.
                TryExitLock();
            }

            if (registered != null)
            {
                return 0;
            }
        }

        return -1;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe int _initatexit_m()
    {
        bool result = true;
        int result2 = 0;
        // Returns 1 only when the lock object exists, 0 otherwise.
        if (PrepareLockSlot() == result)
        {
            // 128 bytes hold 32 four-byte entries, matching cvd; begin and end start equal, an
            // empty table.
            IntPtr intPtr = Marshal.AllocHGlobal(128);
            cvc = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
            cvg = cvc;
            cvd = 32u;
            result2 = 1;
        }

        return result2;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe int _initatexit_app_domain()
    {
        bool result = true;
        if (PrepareLockSlot() == result)
        {
            // Builds the same empty 32-entry table for the app-domain list, but returns 1 even
            // when the lock object is missing and nothing is allocated.
            IntPtr intPtr = Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32u;
        }

        return 1;
    }

    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityPermission(SecurityAction.Assert, UnmanagedCode = true)]
    internal static unsafe int ReportCurrentException(_EXCEPTION_POINTERS* pExPtrs)
    {
        // The first field of the pointers block is the record pointer; a record whose first 32-bit
        // field differs from the constant is left alone with a 0 result.
        EHExceptionRecord* record = *(EHExceptionRecord**)pExPtrs;
        if (*(int*)record != -529697949)
        {
            return 0;
        }

        *__current_exception() = record;
        // For a match, the record and the context pointer at offset 4 become the current exception
        // and context before terminate is called.
        void* context = *(void**)((byte*)pExPtrs + 4);
        *__current_exception_context() = context;
        terminate();
        return 0;
    }

    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void __ehvec_dtor(void* ptr, uint size, int count, delegate*<void*, void> destructor)
    {
        // Converts count to uint and forwards to the other overload.
        __ehvec_dtor(ptr, size, (uint)count, destructor);
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        return typeof(d.ThisModule).Module.ModuleHandle;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        // The pointer's value is used as a metadata method token, resolved in this module, and
        // replaced by the method's native entry point.
        RuntimeMethodHandle runtimeMethodHandle = GetThisModuleHandle().ResolveMethodHandle((int)methodToken);
        IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
        return (delegate*<void*>)functionPointer.ToPointer();
    }
}

/*
 * Gives native service objects numeric handles and ties each one to an 8-byte C++ heap block,
 * which the three native block classes and the service version records hold. Attach allocates a
 * block, registers the object with NativeModule and stores the returned handle at offset 4.
 * IsEmpty later reads that handle back and asks whether it is still registered. Each block class's
 * Assign calls ReleaseNative before storing a new block, and each record's Assign and IsEmpty pass
 * straight through to its m_native.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

// The parts of this mixed assembly the decompiler left out: the C++ heap, the native service
// objects' handle table, and the records' attach to a native service object. A block's 8 bytes
// keep the handle at +4, where ReleaseNative reads it back.

internal static unsafe class NativeModule
{
    /// <summary>
    /// Handle-to-pointer table; every read and write locks on it, so handles can be issued and
    /// released from any thread.
    /// </summary>
    private static readonly Dictionary<uint, IntPtr> s_services = new Dictionary<uint, IntPtr>();
    private static uint s_next;

    /// <summary>Registers the native service object; the handle is what ReleaseHandle releases.</summary>
    internal static uint AttachHandle(IntPtr impl)
    {
        lock (s_services)
        {
            // The counter is incremented before use, so the first handle issued is 1.
            s_services.Add(++s_next, impl);
            return s_next;
        }
    }

    internal static void ReleaseHandle(uint handle)
    {
        lock (s_services)
        {
            // Removing an unknown or already released handle does nothing.
            s_services.Remove(handle);
        }
    }

    internal static bool IsAttached(uint handle)
    {
        lock (s_services)
        {
            return s_services.ContainsKey(handle);
        }
    }

    internal static void delete(void* p, uint size)
    {
        CppRuntime.CppHeap.Delete(p, size);
    }
}

namespace Mileria.GXW3.Standard
{
    internal static unsafe class NativeBlockAttach
    {
        /// <summary>A new 8-byte block holding the handle of <paramref name="impl"/>; null for no object.</summary>
        public static void* Attach(IntPtr impl)
        {
            // A zero pointer yields a null block, which IsEmpty reports as empty.
            if (impl == IntPtr.Zero)
            {
                return null;
            }
            // Only bytes 4-7 are written here; for example, the third attach stores handle 3
            // there.
            byte* block = (byte*)CppRuntime.CppHeap.New(8u);
            *(uint*)(block + 4) = NativeModule.AttachHandle(impl);
            return block;
        }

        public static bool IsEmpty(void* block)
        {
            // A block whose handle was released counts as empty even though the block itself still
            // exists.
            return block == null || !NativeModule.IsAttached(*(uint*)((byte*)block + 4));
        }
    }

    internal partial class NativeBlockOne
    {
        public unsafe void Assign(IntPtr impl)
        {
            // ReleaseNative must run while _ptr still holds the old block, because the next line
            // overwrites it.
            ReleaseNative();
            _ptr = (Detail.NativeBlockOneData*)NativeBlockAttach.Attach(impl);
        }

        public unsafe bool IsEmpty()
        {
            return NativeBlockAttach.IsEmpty(_ptr);
        }
    }

    internal partial class NativeBlockTwo
    {
        public unsafe void Assign(IntPtr impl)
        {
            ReleaseNative();
            _ptr = (Detail.NativeBlockTwoData*)NativeBlockAttach.Attach(impl);
        }

        public unsafe bool IsEmpty()
        {
            return NativeBlockAttach.IsEmpty(_ptr);
        }
    }

    internal partial class NativeBlockThree
    {
        public unsafe void Assign(IntPtr impl)
        {
            ReleaseNative();
            _ptr = (Detail.NativeBlockThreeData*)NativeBlockAttach.Attach(impl);
        }

        public unsafe bool IsEmpty()
        {
            return NativeBlockAttach.IsEmpty(_ptr);
        }
    }
}

namespace Mileria.GXW3.ServiceBus.Managed
{
    internal partial class ServiceVersionRecord
    {
        public void Assign(IntPtr impl) { m_native.Assign(impl); }

        /// <summary>
        /// U1 marshals the result as a one-byte bool.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsEmpty() { return m_native.IsEmpty(); }
    }

    internal partial class ServiceVersionRecordTwo
    {
        public void Assign(IntPtr impl) { m_native.Assign(impl); }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsEmpty() { return m_native.IsEmpty(); }
    }

    internal partial class ServiceVersionRecordThree
    {
        public void Assign(IntPtr impl) { m_native.Assign(impl); }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsEmpty() { return m_native.IsEmpty(); }
    }
}

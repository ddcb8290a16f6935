using System;
using Mileria.GXW3.Controller.Project.Native.DataOperation;

// The parts of this mixed assembly the decompiler left out: the attach of the native service
// object the broker loads to each proxy's buffer, and the release and heap calls the buffers make,
// on the data operation engine stand-in (stubs/Mileria.GXW3.Controller.Project.Native). A
// buffer's 8-byte header keeps the engine's handle at +4, where its Release reads it back.

internal partial class Module1
{
    /// <summary>Releases the native service object registered under the handle.</summary>
    internal static void epr(uint handle)
    {
        DataOperationEngine.Release(handle);
    }

    internal static unsafe void delete(void* p, uint size)
    {
        CppRuntime.CppHeap.Delete(p, size);
    }
}

internal static class NativeModule
{
    internal static void ReleaseHandle(uint handle)
    {
        DataOperationEngine.Release(handle);
    }

    internal static unsafe void Delete(void* p, uint size)
    {
        CppRuntime.CppHeap.Delete(p, size);
    }
}

namespace Mileria.GXW3.Standard
{
    /// <summary>The header block all three buffers keep: the engine handle at +4.</summary>
    internal static unsafe class NativeHeaderBlock
    {
        internal static byte* Create(IntPtr impl)
        {
            uint handle = DataOperationEngine.Attach(impl);
            if (handle == 0)
            {
                return null;
            }
            byte* block = (byte*)CppRuntime.CppHeap.New(8u);
            *(uint*)(block + 4) = handle;
            return block;
        }

        internal static uint Handle(void* block)
        {
            return block == null ? 0u : *(uint*)((byte*)block + 4);
        }
    }

    internal unsafe partial class NativeBuffer
    {
        /// <summary>Takes over the native service object at impl, releasing the one held before.</summary>
        public void Assign(IntPtr impl)
        {
            Release();
            _ptr = (Detail.NativeBufferHeader*)NativeHeaderBlock.Create(impl);
        }

        public uint Handle => NativeHeaderBlock.Handle(_ptr);
    }

    internal partial class NativeBuffer2
    {
        public unsafe void Assign(IntPtr impl)
        {
            Release();
            _ptr = (Detail.NativeHeader*)NativeHeaderBlock.Create(impl);
        }

        public unsafe uint Handle => NativeHeaderBlock.Handle(_ptr);
    }

    internal partial class NativeBufferHandle
    {
        public unsafe void Assign(IntPtr impl)
        {
            ReleaseBuffer();
            _ptr = (Detail.NativeBufferHeader2*)NativeHeaderBlock.Create(impl);
        }

        public unsafe uint Handle => NativeHeaderBlock.Handle(_ptr);
    }
}

namespace Mileria.GXW3.ServiceBus.Managed
{
    internal partial class NativeDataOperationHandle
    {
        public NativeDataOperationHandle()
        {
            m_native = new Standard.NativeBuffer();
        }

        public uint Handle => m_native.Handle;

        public void Assign(IntPtr impl)
        {
            m_native.Assign(impl);
        }

        /// <summary>Empty when no native service object is held or the engine no longer knows it.</summary>
        public bool IsEmpty()
        {
            return !DataOperationEngine.IsAttached(m_native.Handle);
        }
    }

    internal partial class NativeServiceHandle
    {
        public NativeServiceHandle()
        {
            m_native = new Standard.NativeBufferHandle();
        }

        public uint Handle => m_native.Handle;

        public void Assign(IntPtr impl)
        {
            m_native.Assign(impl);
        }

        public bool IsEmpty()
        {
            return !DataOperationEngine.IsAttached(m_native.Handle);
        }
    }

    internal partial class NativeServiceHandle2
    {
        public NativeServiceHandle2()
        {
            m_native = new Standard.NativeBuffer2();
        }

        public uint Handle => m_native.Handle;

        public void Assign(IntPtr impl)
        {
            m_native.Assign(impl);
        }

        public bool IsEmpty()
        {
            return !DataOperationEngine.IsAttached(m_native.Handle);
        }
    }
}

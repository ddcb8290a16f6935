using System;
using Mileria.GXW3.Controller.Offline.ImportExport.Native.DeviceMemory;
using DeviceMemoryNative = Mileria.GXW3.Controller.Offline.ImportExport.Native.DeviceMemory;

// The parts of this mixed assembly the decompiler left out: the native calls behind NativeBuffer,
// the channel's Assign/IsEmpty, and the proxy's CsvExport, on the native engine stand-in.

namespace Mileria.GXW3.Standard
{
    internal static unsafe partial class Module1
    {
        /// <summary>Hands a service handle back to the native engine.</summary>
        internal static void sn(uint handle)
        {
            ImportExportEngine.Release(handle);
        }

        internal static void delete(void* p, uint size)
        {
            CppRuntime.CppHeap.Delete(p, size);
        }
    }

    internal partial class NativeBuffer
    {
        /// <summary>Owns the native service at <paramref name="impl"/>, releasing the one held before.</summary>
        public unsafe void Reset(IntPtr impl)
        {
            ReleasePointer();
            var header = (Detail.NativeHeader*)CppRuntime.CppHeap.New(8u);
            *(uint*)((byte*)header + 4) = ImportExportEngine.Open(impl);
            _ptr = header;
        }

        /// <summary>The native service handle; 0 when none is held.</summary>
        public unsafe uint Handle
        {
            get { return _ptr == null ? 0u : *(uint*)((byte*)_ptr + 4); }
        }
    }
}

namespace Mileria.GXW3.ServiceBus.Managed
{
    internal partial class LpcChannel
    {
        public LpcChannel()
        {
            m_native = new Mileria.GXW3.Standard.NativeBuffer();
        }

        public void Assign(IntPtr impl)
        {
            m_native.Reset(impl);
        }

        public bool IsEmpty()
        {
            return m_native.Handle == 0u;
        }

        public uint Handle
        {
            get { return m_native.Handle; }
        }
    }
}

namespace Mileria.GXW3.Controller.Offline.ImportExport.Managed.DeviceMemory
{
    public partial class DeviceMemoryImportExportControllerProxy
    {
        public DeviceMemoryImportExportControllerProxy()
        {
            m_lpcNative = new Mileria.GXW3.ServiceBus.Managed.LpcChannel();
        }

        public virtual void CsvExport(int paneNo, ulong id)
        {
            DeviceMemoryNative.ResultCode result = ImportExportEngine.CsvExport(m_lpcNative.Handle, paneNo, id);
            if (result != DeviceMemoryNative.ResultCode.Success)
            {
                throw TranslateCodeToException(result);
            }
        }
    }
}

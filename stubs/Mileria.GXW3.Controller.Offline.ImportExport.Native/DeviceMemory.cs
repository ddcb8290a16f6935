// Stand-in for the maker's native device memory import/export engine that the DeviceMemory proxy
// (part 071) drives: the service objects the bus hands the proxy are opened as numbered handles,
// and each CSV export request is kept in memory under its handle, where it can be read back.
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Controller.Offline.ImportExport.Native.DeviceMemory
{
    /// <summary>The engine's result codes; the proxy turns any code but Success into an exception.</summary>
    public enum ResultCode
    {
        Success = 0,
        SystemError = 1,
        ApplicationError = 2,
    }

    /// <summary>One CSV export request: the pane and the device memory element it exported.</summary>
    public struct CsvExportRequest
    {
        public int PaneNo;
        public ulong Id;
    }

    public static class ImportExportEngine
    {
        private static readonly object s_lock = new object();
        private static readonly Dictionary<uint, List<CsvExportRequest>> s_services = new Dictionary<uint, List<CsvExportRequest>>();
        private static uint s_nextHandle = 1;

        /// <summary>Opens the native service object at <paramref name="service"/>; 0 for a null address.</summary>
        public static uint Open(IntPtr service)
        {
            if (service == IntPtr.Zero)
            {
                return 0u;
            }
            lock (s_lock)
            {
                uint handle = s_nextHandle++;
                s_services.Add(handle, new List<CsvExportRequest>());
                return handle;
            }
        }

        /// <summary>Releases a handle; its export records go with it.</summary>
        public static void Release(uint handle)
        {
            lock (s_lock)
            {
                s_services.Remove(handle);
            }
        }

        public static ResultCode CsvExport(uint handle, int paneNo, ulong id)
        {
            lock (s_lock)
            {
                List<CsvExportRequest> exports;
                if (!s_services.TryGetValue(handle, out exports))
                {
                    return ResultCode.SystemError;
                }
                exports.Add(new CsvExportRequest { PaneNo = paneNo, Id = id });
                return ResultCode.Success;
            }
        }

        /// <summary>The exports made through a handle, oldest first; empty for an unknown handle.</summary>
        public static CsvExportRequest[] GetExports(uint handle)
        {
            lock (s_lock)
            {
                List<CsvExportRequest> exports;
                return s_services.TryGetValue(handle, out exports) ? exports.ToArray() : new CsvExportRequest[0];
            }
        }
    }
}

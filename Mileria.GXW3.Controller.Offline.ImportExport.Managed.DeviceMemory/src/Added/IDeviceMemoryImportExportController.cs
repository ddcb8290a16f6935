using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.Offline.ImportExport.Managed.DeviceMemory
{
    /// <summary>
    /// The device memory import/export service: the device memory window asks the service bus for it
    /// and exports the shown pane of a device memory data element to CSV.
    /// </summary>
    public interface IDeviceMemoryImportExportController : IService
    {
        /// <summary>Exports pane <paramref name="paneNo"/> of the device memory element <paramref name="id"/>;
        /// throws a Gxw3Exception when the export fails or is cancelled.</summary>
        void CsvExport(int paneNo, ulong id);
    }
}

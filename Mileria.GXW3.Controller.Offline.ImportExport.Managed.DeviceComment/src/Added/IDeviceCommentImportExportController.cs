using System.Windows.Forms;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.Offline.ImportExport.Managed.DeviceComment
{
    /// <summary>
    /// The device comment import/export service: the device comment editor asks the service bus for
    /// it and reads a CSV file into, or writes one from, its device comment element.
    /// </summary>
    public interface IDeviceCommentImportExportController : IService
    {
        /// <summary>Imports a CSV file into the device comment element <paramref name="id"/>;
        /// throws a Gxw3Exception when the import fails or is cancelled.</summary>
        void CsvImport(Control parent, ulong id);

        /// <summary>Exports the device comment element <paramref name="id"/> to a CSV file;
        /// throws a Gxw3Exception when the export fails or is cancelled.</summary>
        void CsvExport(Control parent, ulong id);
    }
}

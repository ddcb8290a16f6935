// Written from its callers (the ladder editor's XML export, LDEditorGridControl.XmlExport): the
// service that writes project data to an XML file, provided by the service bus.
using System.Collections.Generic;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.Project.Managed.XmlImportExport
{
    /// <summary>The outcome of an XML import or export.</summary>
    public enum ResultCode
    {
        eSUCCESS = 0,
    }

    public interface IXmlImportExport : IService
    {
        /// <summary>
        /// Writes the data of the given tree-view ids to filePath, with the UI (progress and
        /// messages) the flags ask for; eSUCCESS when the file was written.
        /// </summary>
        ResultCode ExportObjectUI(string filePath, List<ulong> exportDataIds, bool includeSubData, bool silent, bool showCompletion, int option);
    }
}

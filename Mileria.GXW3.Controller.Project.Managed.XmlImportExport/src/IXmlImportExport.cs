// Written from its callers (the ladder editor's XML export, LDEditorGridControl.XmlExport): the
// service that writes project data to an XML file, provided by the service bus.
using System.Collections.Generic;
using Mileria.GXW3.Dialog.Share.Managed.ShareDialog;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.Project.Managed.XmlImportExport
{
    /// <summary>The outcome of an XML import or export.</summary>
    public enum ResultCode
    {
        eSUCCESS = 0,
        /// <summary>The file could not be read or is no PLCopen XML project.</summary>
        eERR_FILE_FORMAT = 1,
        /// <summary>No project is open to import into or export from.</summary>
        eERR_NO_PROJECT = 2,
        /// <summary>None of the given ids names a POU of the open project.</summary>
        eERR_NO_DATA = 3,
        /// <summary>The file could not be written.</summary>
        eERR_FILE_WRITE = 4,
        /// <summary>The user pressed the progress dialog's cancel button.</summary>
        eCANCELED = 5,
    }

    public interface IXmlImportExport : IService
    {
        /// <summary>
        /// Writes the data of the given tree-view ids to filePath, with the UI (progress and
        /// messages) the flags ask for; eSUCCESS when the file was written.
        /// </summary>
        ResultCode ExportObjectUI(string filePath, List<ulong> exportDataIds, bool includeSubData, bool silent, bool showCompletion, int option);

        /// <summary>
        /// Reads the XML file into the open project as the flags and mode ask, adding to errors
        /// what went wrong; eSUCCESS when it was read (the GID program converter's import).
        /// </summary>
        ResultCode Import(string filePath, XmlImportFlags flags, XmlImportModes mode, ref XmlImportErrors errors, bool showCompletion);

        /// <summary>The progress dialog the next import reports to (null for none).</summary>
        void SetProgressDialog(ShareStandardProgressAdapter progressDialog);
    }
}

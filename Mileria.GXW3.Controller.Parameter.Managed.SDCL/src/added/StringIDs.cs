// The message and dialog texts the controller names under ProjectStringID and SDCLStringID: the
// same entries as StringID's (SDCL library dialog, progress and registration results), plus the
// two texts StringID has no entry for, and the suite's application name.
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Controller.Parameter.Managed.SDCL
{
    internal partial class StringID
    {
        public const GXW3StringID IDS_COMMON_APPNAME = GXW3StringID.IDS_COMMON_APPNAME;
    }

    internal static class SDCLStringID
    {
        public const GXW3StringID SDCL_SDCLSELECTERDIALOG_TITLE = StringID.IDS_SDCL_LIBRARY_DIALOG_TITLE;
        public const GXW3StringID SDCL_SDCLSELECTERDIALOG_FILTER = StringID.IDS_SDCL_LIBRARY_DIALIG_FILTER;
        public const GXW3StringID SDCL_PROGRESSDIALOG_TITLE = StringID.IDS_SDCL_LIBRARY_PROGRESS_TITLE;
        public const GXW3StringID SDCL_PROGRESSDIALOG_CAPTION = StringID.IDS_SDCL_LIBRARY_PROGRESS_MESSAGE;
    }

    internal static class ProjectStringID
    {
        public const GXW3StringID PROCESSING = StringID.IDS_SDCL_LIBRARY_PROGRESS_MESSAGE_PROGRESS;
        public const GXW3StringID REGISTRATIONCOMPLETE_MESSAGE = StringID.IDS_SDCL_LIBRARY_REGIST_SUCCESS;
        public const GXW3StringID REGISTRATIONCOMPLETE_WITH_NOREGIST_MESSAGE = StringID.IDS_SDCL_LIBRARY_REGIST_SKIP;
        public const GXW3StringID REGISTRATIONCOMPLETE_WITH_NOREGIST_HINT = StringID.IDS_SDCL_LIBRARY_REGIST_FILENAME;
        public const GXW3StringID REGISTRATIONFAILURE_WITH_OVERWITEERROR_HINT = StringID.IDS_SDCL_LIBRARY_REGIST_FILENAME;
        public const GXW3StringID REGISTRATIONCANCEL_MESSAGE = StringID.IDS_SDCL_LIBRARY_REGIST_CANCEL;
        public const GXW3StringID REGISTRATIONFAILURE_TOMANYSELECTED = StringID.IDS_SDCL_LIBRARY_REGIST_OVER10FILE_ERROR;
        public const GXW3StringID REGISTRATIONFAILURE_FORMATERROR_MESSAGE = StringID.IDS_SDCL_LIBRARY_REGIST_ERROR_FORMAT_ERROR;
        public const GXW3StringID REGISTRATIONFAILURE_OVERWRITEERROR_MESSAGE = StringID.IDS_SDCL_LIBRARY_REGIST_ERROR_ACCESS_ERROR;
        public const GXW3StringID AUTOREGISTRATIONFAILURE_MESSAGE = StringID.IDS_SDCL_LIBRARY_REGIST_ERRIR_AUTO_REGIST;
        public const GXW3StringID PARAMETERCOOPERATIONFAILURE_MESSAGE = StringID.IDS_SDCL_LIBRARY_REGIST_ERRIR_PARAMETER_COOPERATION;
        public const GXW3StringID AUTOREGISTRATIONFAILURE_WITH_OVERWITEERROR_MESSAGE = StringID.IDS_SDCL_LIBRARY_REGIST_ERROR_AUTO_REGIST_ACCESS_ERROR;
        /// <summary>A failure before any library is read (no library folder setting, unreadable index).</summary>
        public const GXW3StringID REGISTRATIONFAILURE_MESSAGE = (GXW3StringID)0x100Au;
    }
}

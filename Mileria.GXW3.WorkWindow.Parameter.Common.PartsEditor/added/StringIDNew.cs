// Missing from this assembly's files: the texts the e-mail address editor (EmailAddressControl)
// reads under StringIDNew, each the GXW3StringID of the same name.
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    internal static class StringIDNew
    {
        public const GXW3StringID SID_TEXT_EMAIL_ADDRESS_INPUT = GXW3StringID.SID_TEXT_EMAIL_ADDRESS_INPUT;
        public const GXW3StringID SID_TEXT_MAIL_PASTE_ERROR = GXW3StringID.SID_TEXT_MAIL_PASTE_ERROR;
    }
}

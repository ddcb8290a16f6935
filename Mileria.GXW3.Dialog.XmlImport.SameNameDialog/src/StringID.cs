/*
 * Declares the dialog's own text IDs, typed as GXW3StringID so they can be passed directly to
 * StringTable.GetString.
 */
using Mileria.GXW3.Resource.StringTable.Managed;
using StringIDType = Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID;

namespace Mileria.GXW3.Dialog.XmlImport.SameNameDialog
{
    /// <summary>
    /// The five values are distinct, and each one supplies a single control text in ChangeCulture.
    /// </summary>
    class StringID
    {
        public const StringIDType IDS_DIALOG_SAME_NAME_INFO_TXT                  = (StringIDType)1;
        public const StringIDType IDS_DIALOG_SAME_NAME_BUTTON_ADD_TXT            = (StringIDType)2;
        public const StringIDType IDS_DIALOG_SAME_NAME_BUTTON_REPLACE_TXT        = (StringIDType)3;
        public const StringIDType IDS_DIALOG_SAME_NAME_BUTTON_SKIP_TXT           = (StringIDType)4;
        public const StringIDType IDS_DIALOG_SAME_NAME_CHECKBOX_APPLY_TO_ALL     = (StringIDType)5;
    }
}

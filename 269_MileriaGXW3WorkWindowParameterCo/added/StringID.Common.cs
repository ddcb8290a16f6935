// Missing from this assembly's files: the common button captions the parts editor's dialogs read
// through this namespace's StringID, each the number of the GXW3StringID of the same name.
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    partial class StringID
    {
        public const int IDS_COMMON_BUTTON_OK = (int)GXW3StringID.IDS_COMMON_BUTTON_OK;
        public const int IDS_COMMON_BUTTON_CANCEL = (int)GXW3StringID.IDS_COMMON_BUTTON_CANCEL;
    }
}

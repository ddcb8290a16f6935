// Missing from this assembly's files: the text the external device editor's import progress shows
// through this namespace's StringID, the GXW3StringID of the same name.
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    partial class StringID
    {
        public const int IDS_COMMON_PROGRESS_WAITE_MESSAGE = (int)GXW3StringID.IDS_COMMON_PROGRESS_WAITE_MESSAGE;
    }
}

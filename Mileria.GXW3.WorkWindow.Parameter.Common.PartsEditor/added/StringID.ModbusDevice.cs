// Missing from this assembly's files: the title text the Modbus device editor's message boxes take
// through this namespace's StringID, the GXW3StringID of the same name.
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    partial class StringID
    {
        public const int IDS_COMMON_APPNAME = (int)GXW3StringID.IDS_COMMON_APPNAME;
    }
}

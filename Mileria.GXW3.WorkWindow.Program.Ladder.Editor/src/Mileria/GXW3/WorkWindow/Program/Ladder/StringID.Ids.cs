// Written from its callers (PlatformAdapter's SFC window option, the wave monitor messages): the string
// IDs this part of StringID lost, each the number of the GXW3StringID of the same name, as in
// Mileria.GXW3.Resource.Common.StringID.
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Program.Ladder
{
    internal partial class StringID
    {
        public const int IDS_OPT_CHILD_PROJECT_SFC_EDITOR_ONEWINDOW = (int)GXW3StringID.IDS_OPT_CHILD_PROJECT_SFC_EDITOR_ONEWINDOW;
        public const int IDS_COMMON_MSG_WAVEMONITOR_NOMONITOR = (int)GXW3StringID.IDS_COMMON_MSG_WAVEMONITOR_NOMONITOR;
    }
}

// Missing from this assembly's files: the caption of the latch setting dialog's high-speed latch
// device total (LatchSettingDialog.InitialString), from the parts editor's string resource.
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    internal static class LatchSettingStrings
    {
        public static string GetLatchHiSpeedTotalString(this Mileria.GXW3.WorkWindow.Parameter.Common.StringResource resource)
        {
            return resource.GetString(GXW3StringID.IDS_LATCH_LABEL_HISPEED_TOTAL);
        }
    }
}

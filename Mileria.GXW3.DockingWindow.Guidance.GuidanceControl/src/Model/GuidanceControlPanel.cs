using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Model
{
    /// <summary>
    /// The guidance panel's own message identifiers (the panel class itself is in no part): a menu
    /// jump whose item cannot be run shows the panel's jump-failed text.
    /// </summary>
    internal static class GuidanceControlPanel
    {
        internal static class GuidanceStringID
        {
            public const GXW3StringID IDS_INFO_NOT_FOUND_ITEM = GXW3StringID.IDS_GUIDANCE_20000;
        }
    }
}

namespace CameraMonitor.Properties
{
    /// <summary>Strings of UIMessages.resx, looked up for the current UI culture.</summary>
    internal static class UIMessages
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
            => resourceMan ?? (resourceMan = new global::System.Resources.ResourceManager("CameraMonitor.Properties.UIMessages", typeof(UIMessages).Assembly));

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static string MI_00000004 => ResourceManager.GetString("MI_00000004", Culture);
        internal static string MI_02040000 => ResourceManager.GetString("MI_02040000", Culture);
    }
}

namespace CameraMonitor.Properties
{
    /// <summary>Strings of UIResources.resx, looked up for the current UI culture.</summary>
    internal static class UIResources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
            => resourceMan ?? (resourceMan = new global::System.Resources.ResourceManager("CameraMonitor.Properties.UIResources", typeof(UIResources).Assembly));

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static string UI_01050000 => ResourceManager.GetString("UI_01050000", Culture);
        internal static string UI_01050001 => ResourceManager.GetString("UI_01050001", Culture);
        internal static string UI_01050002 => ResourceManager.GetString("UI_01050002", Culture);
        internal static string UI_01050003 => ResourceManager.GetString("UI_01050003", Culture);
        internal static string UI_01050004 => ResourceManager.GetString("UI_01050004", Culture);
        internal static string UI_01050005 => ResourceManager.GetString("UI_01050005", Culture);
        internal static string UI_01050006 => ResourceManager.GetString("UI_01050006", Culture);
        internal static string UI_01050011 => ResourceManager.GetString("UI_01050011", Culture);
        internal static string UI_01050012 => ResourceManager.GetString("UI_01050012", Culture);
        internal static string UI_01050013 => ResourceManager.GetString("UI_01050013", Culture);
        internal static string UI_01050014 => ResourceManager.GetString("UI_01050014", Culture);
        internal static string UI_01050015 => ResourceManager.GetString("UI_01050015", Culture);
        internal static string UI_01050016 => ResourceManager.GetString("UI_01050016", Culture);
        internal static string UI_01050017 => ResourceManager.GetString("UI_01050017", Culture);
        internal static string UI_01050018 => ResourceManager.GetString("UI_01050018", Culture);
        internal static string UI_01050019 => ResourceManager.GetString("UI_01050019", Culture);
        internal static string UI_01050020 => ResourceManager.GetString("UI_01050020", Culture);
        internal static string UI_01050021 => ResourceManager.GetString("UI_01050021", Culture);
        internal static string UI_01050022 => ResourceManager.GetString("UI_01050022", Culture);
        internal static string UI_01050023 => ResourceManager.GetString("UI_01050023", Culture);
        internal static string UI_01050024 => ResourceManager.GetString("UI_01050024", Culture);
        internal static string UI_01050025 => ResourceManager.GetString("UI_01050025", Culture);
        internal static string UI_01050026 => ResourceManager.GetString("UI_01050026", Culture);
        internal static string UI_01050027 => ResourceManager.GetString("UI_01050027", Culture);
        internal static string UI_01050028 => ResourceManager.GetString("UI_01050028", Culture);
        internal static string UI_01050029 => ResourceManager.GetString("UI_01050029", Culture);
        internal static string UI_01050030 => ResourceManager.GetString("UI_01050030", Culture);
        internal static string UI_01050031 => ResourceManager.GetString("UI_01050031", Culture);
        internal static string UI_01050032 => ResourceManager.GetString("UI_01050032", Culture);
        internal static string UI_01050033 => ResourceManager.GetString("UI_01050033", Culture);
        internal static string UI_01050034 => ResourceManager.GetString("UI_01050034", Culture);
        internal static string UI_01050035 => ResourceManager.GetString("UI_01050035", Culture);
        internal static string UI_01050036 => ResourceManager.GetString("UI_01050036", Culture);
        internal static string UI_01050037 => ResourceManager.GetString("UI_01050037", Culture);
        internal static string UI_01050038 => ResourceManager.GetString("UI_01050038", Culture);
        internal static string UI_01050039 => ResourceManager.GetString("UI_01050039", Culture);
        internal static string UI_01050040 => ResourceManager.GetString("UI_01050040", Culture);
        internal static string UI_01050044 => ResourceManager.GetString("UI_01050044", Culture);
        internal static string UI_01050042 => ResourceManager.GetString("UI_01050042", Culture);
        internal static string UI_01050043 => ResourceManager.GetString("UI_01050043", Culture);
    }
}

// Stands in for Actipro SyntaxEditor's string resources (ActiproSoftware.Products.*.SR): the editor's
// user-visible strings by name, overridable by the host.
using System.Collections.Generic;

namespace ActiproSoftware.Products
{
    /// <summary>
    /// Names with no custom string come back as the name itself here, unlike Actipro, which returns
    /// its built-in text.
    /// </summary>
    public class StringResources
    {
        private readonly Dictionary<string, string> custom = new Dictionary<string, string>();
        public void SetCustomString(string name, string value) { lock (custom) custom[name] = value; }
        public string GetString(string name) { lock (custom) return custom.TryGetValue(name, out var v) ? v : name; }
    }
}

namespace ActiproSoftware.Products.Shared
{
    public static class SR
    {
        private static readonly StringResources strings = new StringResources();
        public static void SetCustomString(string name, string value) => strings.SetCustomString(name, value);
        public static string GetString(string name) => strings.GetString(name);
    }
}

namespace ActiproSoftware.Products.SyntaxEditor
{
    public static class SR
    {
        private static readonly StringResources strings = new StringResources();
        public static void SetCustomString(string name, string value) => strings.SetCustomString(name, value);
        public static string GetString(string name) => strings.GetString(name);
    }
}

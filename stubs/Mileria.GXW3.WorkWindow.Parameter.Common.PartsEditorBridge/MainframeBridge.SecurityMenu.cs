// Stand-in for the parameter window's bridge to the native mainframe: whether the mainframe shows
// its regional security menu (a setting of the mainframe; off unless the host turns it on).
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditorBridge
{
    public partial class MainframeBridge
    {
        /// <summary>Set by the host that shows the regional security menu.</summary>
        public static bool EnableChinaSecurityMenu { get; set; }

        public static bool GetEnableChinaSecurityMenu()
        {
            return EnableChinaSecurityMenu;
        }
    }
}

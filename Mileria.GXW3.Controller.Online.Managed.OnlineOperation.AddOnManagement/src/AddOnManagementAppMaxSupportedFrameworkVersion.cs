/*
 * Holds the highest supported framework version as four static parts set once by the static
 * constructor, with Text joining them as 1.0.0.0.
 */
namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement
{
    /// <summary>
    /// **AssemblyInfo.cs の内容と手作業で常に同期を取る必要がある**
    /// ManagedFrameworkVersion のうち最大のものを
    /// 対応しているフレームワークバージョンとします。
    /// このインターフェースを改めた時、つまり、対応フレームワークバージョン2以降削除による ApkInfo.json 改訂
    /// 対応しているフレームワークバージョンが変化した場合も値を上げること。
    /// </summary>
    class AddOnManagementAppMaxSupportedFrameworkVersion
    {
        public static int Major { get; private set; }
        public static int Minor { get; private set; }
        public static int Build { get; private set; }
        public static int Division { get; private set; }
        public static string Text {
            get {
                return string.Format("{0}.{1}.{2}.{3}",Major,Minor,Build,Division);
            }
        }

        static AddOnManagementAppMaxSupportedFrameworkVersion() {
            Major = 1;
            Minor = 0;
            Build = 0;
            Division = 0;
        }
        public static bool IsSupportedVersion(string version) {
            // Divisionは無視する
            var text = string.Format("{0}.{1}", Major, Minor);
            return 0 <= AddOnManagementAppUtility.CompareVersion(text, version);
        }
    }
}

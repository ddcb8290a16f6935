/*
 * Holds the ID, display name and guidance text of one screen item. All three are set once by the
 * constructor and exposed read-only; subclasses add a unit or a value table.
 */
using Camera.CameraConfigurationSetting.Common.Utility;

namespace Camera.CameraConfigurationSetting.ViewController.ViewData
{
    /// <summary>
    /// GUIのデータクラス
    /// </summary>
    internal class UIData
    {
        public string IDName { get; }
        public string DisplayName { get; }
        public string Guidance { get; }

        public UIData(string idName, string displayName, string guidance)
        {
            IDName       = idName;
            DisplayName  = displayName;
            Guidance     = guidance;
        }
    }
}

/*
 * Extends UIData with a key-to-display-text table in the shape ViewUtil's builders take as
 * valueDic. The property is get-only but holds the caller's dictionary itself, so later changes to
 * it show through.
 */
using System.Collections.Generic;

namespace Camera.CameraConfigurationSetting.ViewController.ViewData
{
    /// <summary>
    /// GUIのデータクラス(項目付き)
    /// </summary>
    internal class UIDataWithValues : UIData
    {
        public Dictionary<int, string> DisplayValues { get; }

        public UIDataWithValues(
            string idName,
            string displayName,
            string guidance,
            Dictionary<int, string> displayValueDic)
            : base(idName, displayName, guidance)
        {
            DisplayValues = displayValueDic;
        }
    }
}

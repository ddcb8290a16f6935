/*
 * Extends UIData with a read-only unit string, passing the other three values to the base
 * constructor unchanged.
 */
namespace Camera.CameraConfigurationSetting.ViewController.ViewData
{
    /// <summary>
    /// GUIのデータクラス(単位付き)
    /// </summary>
    internal class UIDataWithUnit : UIData
    {
        public string Unit { get; }

        public UIDataWithUnit(
            string idName,
            string displayName,
            string guidance,
            string unit)
            : base(idName, displayName, guidance)
        {
            Unit = unit;
        }
    }
}

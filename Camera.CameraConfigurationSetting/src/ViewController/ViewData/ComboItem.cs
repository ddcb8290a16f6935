/*
 * Pairs an integer key with display text. The two constants spell the property names for a
 * ComboBox's ValueMember and DisplayMember binding.
 */
namespace Camera.CameraConfigurationSetting.ViewController.ViewData
{
    /// <summary>
    /// コンボボックスデータクラス
    /// </summary>
    internal class ComboItem
    {
        public const string ValueMemberName = @"Key";
        public const string DisplayMemberName = @"Display";
        public int Key { get; set; }
        public string Display { get; set; }

        public ComboItem(int key, string display)
        {
            Key      = key;
            Display  = display;
        }
    }
}

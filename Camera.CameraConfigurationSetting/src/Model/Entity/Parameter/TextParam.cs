/*
 * A text setting item that adds nothing to ParamBase, so its value has no range or format check.
 */
using Camera.CameraConfigurationSetting.Common.Utility;

namespace Camera.CameraConfigurationSetting.Model.Entity.Parameter
{
    internal class TextParam :ParamBase<string>
    {
        public TextParam(SettingID settingId, string idName, string defaultValue) : base(settingId, idName, defaultValue)
        {
        }
    }
}

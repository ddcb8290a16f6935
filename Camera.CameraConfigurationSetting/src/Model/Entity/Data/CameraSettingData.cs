/*
 * Groups the settings of up to four cameras and the unit-wide settings in one holder; every slot
 * stays null until a caller assigns it.
 */
using System.Net.NetworkInformation;

namespace Camera.CameraConfigurationSetting.Model.Entity.Data
{
	internal class CameraSettingData
	{
        public AdvancedSettingData AdvancedSettingData1 { get; set; } = null;

        public AdvancedSettingData AdvancedSettingData2 { get; set; } = null;

        public AdvancedSettingData AdvancedSettingData3 { get; set; } = null;

        public AdvancedSettingData AdvancedSettingData4 { get; set; } = null;

        public UnitSettingData unitSettingData { get; set; } = null;
    }
}

/*
 * Groups the unit-wide timer sync and GOT settings, and builds both with their defaults on
 * construction.
 */
namespace Camera.CameraConfigurationSetting.Model.Entity.Data
{
	internal class UnitSettingData
	{
		public TimerSyncData timerSyncData { get; set; } = null;

		public GOTData gotData { get; set; } = null;

		public UnitSettingData()
		{
			timerSyncData = new TimerSyncData();

			gotData = new GOTData();
		}
	}
}

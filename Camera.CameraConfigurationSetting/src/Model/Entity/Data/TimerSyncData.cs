/*
 * Builds the single default parameter for the timer sync method: a SelectableRangeParam tagged
 * with SettingID.TimerSync that allows 0 or 1, starts at 0, and is the only entry in
 * IntergerParamList.
 */
using System.Collections.Generic;

using Camera.CameraConfigurationSetting.Model.Entity.Parameter;
using Camera.CameraConfigurationSetting.Common.Utility;
using Camera.CameraConfigurationSetting.ViewController.CustomControls;

namespace Camera.CameraConfigurationSetting.Model.Entity.Data
{
	internal class TimerSyncData
	{
		public List<ParamBase<int>> IntergerParamList { get; set; } = new List<ParamBase<int>>();

		public TimerSyncData()
		{
			string idName = null;

			ParamBase<int> integetParam = null;
			HashSet<int> range = null;

			// タイマ同期機能
			idName = IdNameUtility.GetIDName(UnitSettingCategory.TimerSync, UnitSettingParam.TimerSyncMethod);
			range = new HashSet<int>() { 0, 1 };
			integetParam = new SelectableRangeParam(SettingID.TimerSync, idName, 0, range);
			IntergerParamList.Add(integetParam);
		}
	}
}

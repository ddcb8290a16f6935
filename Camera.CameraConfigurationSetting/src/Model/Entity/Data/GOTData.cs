/*
 * Builds the default parameters for the GOT link, all tagged with SettingID.GOT: an on/off switch
 * that defaults to 0, and three text items for the IP address, FTP login name and FTP password.
 * The three text items start with Enabled false, so in a new instance only the switch is enabled.
 * The locals are reused from item to item, and each item is appended in a fixed order to
 * IntergerParamList or StringParamList.
 */
using System.Collections.Generic;

using Camera.CameraConfigurationSetting.Model.Entity.Parameter;
using Camera.CameraConfigurationSetting.Common.Utility;
using Camera.CameraConfigurationSetting.ViewController.CustomControls;


namespace Camera.CameraConfigurationSetting.Model.Entity.Data
{
	internal class GOTData
	{
		public List<ParamBase<int>> IntergerParamList { get; set; } = new List<ParamBase<int>>();

		public List<ParamBase<string>> StringParamList { get; set; } = new List<ParamBase<string>>();

		public GOTData()
		{
			string idName = null;
			string defaultStringValue = "";

			ParamBase<int> integetParam = null;
			ParamBase<string> stringParam = null;
			HashSet<int> range = null;

			// GOTとの通信設定
			idName = IdNameUtility.GetIDName(UnitSettingCategory.GOT, UnitSettingParam.GOTEnable);
			// Allowed values are 0 and 1; the parameter copies this set, so reusing the local
			// afterwards cannot change it.
			range = new HashSet<int>() { 0, 1 };
			integetParam = new SelectableRangeParam(SettingID.GOT, idName, 0, range);
			IntergerParamList.Add(integetParam);

			// GOTのIPアドレス
			idName = IdNameUtility.GetIDName(UnitSettingCategory.GOT, UnitSettingParam.IPAdress);
			defaultStringValue = IPAddressControl.EmptyIPAddress;
			stringParam = new TextParam(SettingID.GOT, idName, defaultStringValue);
			stringParam.Enabled = false;
			StringParamList.Add(stringParam);

			// FTPログイン名
			idName = IdNameUtility.GetIDName(UnitSettingCategory.GOT, UnitSettingParam.FtpLoginName);
			defaultStringValue = string.Empty;
			stringParam = new TextParam(SettingID.GOT, idName, defaultStringValue);
			stringParam.Enabled = false;
			StringParamList.Add(stringParam);

			// FTPログインパスワード
			idName = IdNameUtility.GetIDName(UnitSettingCategory.GOT, UnitSettingParam.FtpPassword);
			defaultStringValue = string.Empty;
			stringParam = new TextParam(SettingID.GOT, idName, defaultStringValue);
			stringParam.Enabled = false;
			StringParamList.Add(stringParam);
		}
	}
}

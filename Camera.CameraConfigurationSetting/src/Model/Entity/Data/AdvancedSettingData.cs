/*
 * Builds the default parameters for one camera, each tagged with that camera's SettingID and with
 * an IDName that IdNameUtility builds from a category and a parameter. Numeric and list-choice
 * values go into IntegerParamList and text values into StringParamList. Entries are appended in
 * the order the constructor builds them, so moving a block changes the index of every later entry.
 * Ranges and defaults come from ParamDefine tables resolved for the ONVIF camera type, from fixed
 * ParamDefine range sets, or from literals written here.
 */
using System.Collections.Generic;

using Camera.CameraConfigurationSetting.Model.Entity.Parameter;
using Camera.CameraConfigurationSetting.Common.Utility;
using Camera.CameraConfigurationSetting.ViewController.CustomControls;

namespace Camera.CameraConfigurationSetting.Model.Entity.Data
{
	internal class AdvancedSettingData
	{
		/// <summary>
		/// Holds both SelectableRangeParam and NumericRangeParam items, so a caller has to check
		/// the concrete type before it can call the matching range check.
		/// </summary>
		public List<ParamBase<int>> IntegerParamList { get; set; } = new List<ParamBase<int>>();

		public List<ParamBase<string>> StringParamList{ get; set; } = new List<ParamBase<string>>();

		/// <summary>
		/// Any cameraNo outside 1 to 4, for example 0 or 5, falls to the default branch and builds
		/// the set as Camera1, so a bad number yields another Camera1 set rather than an error.
		/// </summary>
		public AdvancedSettingData(int cameraNo)
		{
			// 引数で渡されたカメラのNoに対応するSettingIdを取得
			SettingID settingId;
			switch (cameraNo)
			{
				case 1:
					settingId = SettingID.Camera1;
					break;
				case 2:
					settingId = SettingID.Camera2;
					break;
				case 3:
					settingId = SettingID.Camera3;
					break;
				case 4:
					settingId = SettingID.Camera4;
					break;
				default:
					settingId = SettingID.Camera1;
					break;
			}

			// カメラ有効/無効設定
			string idName = IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Enable);
			{
				// SelectableRangeParam copies the set it is given, so later changes to the shared
				// ParamDefine range do not reach this item, and changes to the item do not reach
				// the range.
				HashSet<int> range = ParamDefine.CameraEnableRange;
				// The default is stored as given and is not checked against the range here;
				// membership is tested only when ParamSelectableRangeCheck is called.
				int defaultValue = 0;
				ParamBase<int> integetParam = new SelectableRangeParam(settingId, idName, defaultValue, range);
				IntegerParamList.Add(integetParam);
			}

			// カメラ簡単設定
			idName = IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.SimpleMode);
			{
				var defineList = ParamDefine.SimpleModeDefineList;

				// The define table is resolved for the ONVIF camera type, and the result supplies
				// both the allowed value set and the default for this item.
				var paramDefine = ParamDefine.ToSelectableParamDefine(defineList, ParamDefine.CameraType.ONVIF);
				HashSet<int> range = paramDefine.Range;
				int defaultValue = paramDefine.DefaultValue;

				ParamBase<int> integetParam = new SelectableRangeParam(settingId, idName, defaultValue, range);
				IntegerParamList.Add(integetParam);
			}

			// カメラ種別
			idName = IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Type);
			{
				// Camera type and model default to 0, with ranges from fixed ParamDefine sets; the
				// ONVIF-resolved defaults are fixed at construction and do not follow a later
				// change of Type.
				HashSet<int> range = ParamDefine.CameraTypeRange;
				int defaultValue = 0;
				ParamBase<int> integetParam = new SelectableRangeParam(settingId, idName, defaultValue, range);
				IntegerParamList.Add(integetParam);
			}

			// 機種
			idName = IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Model);
			{
				HashSet<int> range = ParamDefine.FACModelRange;
				int defaultValue = 0;
				ParamBase<int> integetParam = new SelectableRangeParam(settingId, idName, defaultValue, range);
				IntegerParamList.Add(integetParam);
			}

			// カメラIP
			idName = IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.IPAddress);
			{
				// The address starts as IPAddressControl.EmptyIPAddress rather than string.Empty,
				// the same starting value GOTData uses for its address.
				string defaultValue = IPAddressControl.EmptyIPAddress;
				ParamBase<string> stringParam = new TextParam(settingId, idName, defaultValue);
				StringParamList.Add(stringParam);
			}

			// カメラポート
			idName = IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.TCPPortNo);
			{
				// The port's default and its upper and lower limits come from the numeric variant
				// of the same ONVIF resolution.
				var paramDefine = ParamDefine.ToNumericParamDefine(ParamDefine.TCPPortNoDefineList, ParamDefine.CameraType.ONVIF);
				int defaultValue = paramDefine.DefaultValue;
				int upperLimit = paramDefine.UpperLimit;
				int lowerLimit = paramDefine.LowerLimit;

				// NumericRangeParam takes the upper limit before the lower one; if the two were
				// swapped, the inclusive range check would reject every value.
				ParamBase<int> intergerParam = new NumericRangeParam(settingId, idName, defaultValue, upperLimit, lowerLimit);
				IntegerParamList.Add(intergerParam);
			}

			// コメント
			idName = IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Comment);
			{
				string defaultValue = string.Empty;
				ParamBase<string> stringParam = new TextParam(settingId, idName, defaultValue);
				StringParamList.Add(stringParam);
			}

			// 解像度
			idName = IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Resolution);
			{
				var paramDefine = ParamDefine.ToSelectableParamDefine(ParamDefine.ResolutionDefineList, ParamDefine.CameraType.ONVIF);
				HashSet<int> range = paramDefine.Range;
				int defaultValue = paramDefine.DefaultValue;
				ParamBase<int> integeParam = new SelectableRangeParam(settingId, idName, defaultValue, range);
				IntegerParamList.Add(integeParam);
			}

			// フレームレート
			idName = IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.FrameRate);
			{
				var paramDefine = ParamDefine.ToSelectableParamDefine(ParamDefine.FrameRateDefineList, ParamDefine.CameraType.ONVIF);
				HashSet<int> range = paramDefine.Range;
				int defaultValue = paramDefine.DefaultValue;
				ParamBase<int> integeParam = new SelectableRangeParam(settingId, idName, defaultValue, range);
				IntegerParamList.Add(integeParam);
			}

			// 圧縮形式
			idName = IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Codec);
			{
				// Codec and MaxBitRate are the only items here created with Enabled false; every
				// other item keeps the ParamBase default of true.
				var paramDefine = ParamDefine.ToSelectableParamDefine(ParamDefine.CodecDefineList, ParamDefine.CameraType.ONVIF);
				HashSet<int> range = paramDefine.Range;
				int defaultValue = paramDefine.DefaultValue;
				ParamBase<int> integeParam = new SelectableRangeParam(settingId, idName, defaultValue, range);
				//初期は無効
				integeParam.Enabled = false; 
				IntegerParamList.Add(integeParam);
			}

			// ユーザーID
			idName = IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.UserID);
			{
				string defaultValue = string.Empty;
				ParamBase<string> stringParam = new TextParam(settingId, idName, defaultValue);
				StringParamList.Add(stringParam);
			}

			// パスワード
			idName = IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Password);
			{
				string defaultValue = string.Empty;
				ParamBase<string> stringParam = new TextParam(settingId, idName, defaultValue);
				StringParamList.Add(stringParam);
			}

			// 回転角度
			idName = IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.RotationAngle);
			{
				// Rotation angle and quality use fixed ParamDefine range sets, with defaults of 0
				// and 1 written here instead of values from the ONVIF tables.
				HashSet<int> range = ParamDefine.RotateAngleRange;
				int defaultValue = 0;
				ParamBase<int> integeParam = new SelectableRangeParam(settingId, idName, defaultValue, range);
				IntegerParamList.Add(integeParam);
			}

			// 配信方式
			idName = IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.DeliveryMethod);
			{
				// Delivery method, bit-rate enable, PTZ mode and event notification all follow the
				// same pattern, taking both range and default from the ONVIF-resolved table.
				var paramDefine = ParamDefine.ToSelectableParamDefine(ParamDefine.DeliveryMethodDefineList, ParamDefine.CameraType.ONVIF);
				HashSet<int> range = paramDefine.Range;
				int defaultValue = paramDefine.DefaultValue;
				ParamBase<int> integeParam = new SelectableRangeParam(settingId, idName, defaultValue, range);
				IntegerParamList.Add(integeParam);
			}

			// 画質
			idName = IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.Quality);
			{
				HashSet<int> range = ParamDefine.QualityRange;
				int defaultValue = 1;
				ParamBase<int> integeParam = new SelectableRangeParam(settingId, idName, defaultValue, range);
				IntegerParamList.Add(integeParam);
			}

			// 最大ビットレート有効無効
			idName = IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.MaxBitRateEnable);
			{
				var paramDefine = ParamDefine.ToSelectableParamDefine(ParamDefine.MaxBitRateEnableDefineList, ParamDefine.CameraType.ONVIF);
				HashSet<int> range = paramDefine.Range;
				int defaultValue = paramDefine.DefaultValue;
				ParamBase<int> integeParam = new SelectableRangeParam(settingId, idName, defaultValue, range);
				IntegerParamList.Add(integeParam);
			}

			// 最大ビットレート
			idName = IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.MaxBitRate);
			{
				// This item is created disabled whatever default the MaxBitRateEnable item just
				// built has.
				var paramDefine = ParamDefine.ToNumericParamDefine(ParamDefine.MaxBitRateDefineList, ParamDefine.CameraType.ONVIF);
				int defaultValue = paramDefine.DefaultValue;
				int upperLimit = paramDefine.UpperLimit;
				int lowerLimit = paramDefine.LowerLimit;

				ParamBase<int> intergerParam = new NumericRangeParam(settingId, idName, defaultValue, upperLimit, lowerLimit);
				intergerParam.Enabled = false; //初期は無効
				IntegerParamList.Add(intergerParam);
			}

			// PTZモード
			idName = IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.PTZMode);
			{
				var paramDefine = ParamDefine.ToSelectableParamDefine(ParamDefine.PTZModeDefineList, ParamDefine.CameraType.ONVIF);
				HashSet<int> range = paramDefine.Range;
				int defaultValue = paramDefine.DefaultValue;
				ParamBase<int> integeParam = new SelectableRangeParam(settingId, idName, defaultValue, range);
				IntegerParamList.Add(integeParam);
			}

			// イベント通知
			idName = IdNameUtility.GetIDName(AdvancedSettingCategory.EventSetting, AdvancedSettingParam.EventNotification);
			{
				var paramDefine = ParamDefine.ToSelectableParamDefine(ParamDefine.EventNotificationDefineList, ParamDefine.CameraType.ONVIF);
				HashSet<int> range = paramDefine.Range;
				int defaultValue = paramDefine.DefaultValue;
				ParamBase<int> integeParam = new SelectableRangeParam(settingId, idName, defaultValue, range);
				IntegerParamList.Add(integeParam);
			}

			// コメント
			idName = IdNameUtility.GetIDName(AdvancedSettingCategory.EventSetting, AdvancedSettingParam.EventComment);
			{
				// This comment uses the EventSetting category and the EventComment parameter, so
				// it is a separate entry from the BasicSetting comment in StringParamList.
				string defaultValue = string.Empty;
				ParamBase<string> stringParam = new TextParam(settingId, idName, defaultValue);
				StringParamList.Add(stringParam);
			}

		}
	}
}

/*
 * Holds the record-trigger form of a save-period setting: a start-after time, an optional wait
 * time with its own flag, and a fixed list of trigger entries. Both times are kept in seconds, and
 * each also keeps a separate display unit. The Change methods check raw input against the range
 * for the current unit, then convert it to seconds. The Converted getters turn the stored seconds
 * back into that unit. Changing a unit resets its time to one of the new unit, so a unit change
 * has to come before the matching time change. Trigger-entry edits and checks are forwarded by
 * index to each SavePeriodTriggerData.
 */
using Recording.BusinessLogicLayer.ModelData.Common;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Recording.BusinessLogicLayer.ModelData.Setting.MainPanel
{
	public class SavePeriodRecordingTriggerData
	{
		/// <summary>
		/// Culture taken from the entity data; it formats range bounds into error arguments and is
		/// passed to the Int32 conversions before each unit conversion.
		/// </summary>
		private readonly IFormatProvider culture;

		public enum SavePeriodAfterStartTimeUnit : ushort
		{
			Second = 0,
			Minute = 1,
			Hour = 2,
		}

		public enum SavePeriodWaitTimeUnit : ushort
		{
			Second = 0,
			Minute = 1,
			Hour = 2,
		}

		// トリガーデータ個数
		private const int TriggerDataNum = 1;
		// 保存開始時刻のデフォルト値
		private const uint AfterStartTimeDefault = 30;
		/// <summary>
		/// Unit restored by RestoreDefault; it equals default(enum), so a new instance also starts
		/// in this unit.
		/// </summary>
		private const SavePeriodRecordingTriggerData.SavePeriodAfterStartTimeUnit AfterStartTimeUnitDefault = SavePeriodRecordingTriggerData.SavePeriodAfterStartTimeUnit.Second;
		/// <summary>
		/// Names Second as the stored unit, which is the same target the Change methods convert to.
		/// </summary>
		public const SavePeriodRecordingTriggerData.SavePeriodAfterStartTimeUnit AfterStartTimeUnitSaveUnit = SavePeriodRecordingTriggerData.SavePeriodAfterStartTimeUnit.Second;
		/// <summary>
		/// Maps each display unit to the shared helper's unit so GetConvertTime can convert between
		/// them; every enum member has an entry, and any other value makes a lookup throw
		/// KeyNotFoundException.
		/// </summary>
		public static readonly Dictionary<SavePeriodRecordingTriggerData.SavePeriodAfterStartTimeUnit, MainPanelModelDataUtility.ConvertTimeUnit> AfterStartTimeUnitConvertMap = new Dictionary<SavePeriodRecordingTriggerData.SavePeriodAfterStartTimeUnit, MainPanelModelDataUtility.ConvertTimeUnit> {
			{ SavePeriodRecordingTriggerData.SavePeriodAfterStartTimeUnit.Second, MainPanelModelDataUtility.ConvertTimeUnit.Second },
			{ SavePeriodRecordingTriggerData.SavePeriodAfterStartTimeUnit.Minute, MainPanelModelDataUtility.ConvertTimeUnit.Minute },
			{ SavePeriodRecordingTriggerData.SavePeriodAfterStartTimeUnit.Hour, MainPanelModelDataUtility.ConvertTimeUnit.Hour } };
		// 待機保存フラグのデフォルト値
		private const bool WaitSaveFlagDefault = false;
		// 待機時間のデフォルト値
		private const uint WaitTimeDefault = 300;
		private const SavePeriodRecordingTriggerData.SavePeriodWaitTimeUnit WaitTimeUnitDefault = SavePeriodRecordingTriggerData.SavePeriodWaitTimeUnit.Second;
		public const SavePeriodRecordingTriggerData.SavePeriodWaitTimeUnit WaitTimeUnitSaveUnit = SavePeriodRecordingTriggerData.SavePeriodWaitTimeUnit.Second;
		public static readonly Dictionary<SavePeriodRecordingTriggerData.SavePeriodWaitTimeUnit, MainPanelModelDataUtility.ConvertTimeUnit> WaitTimeUnitConvertMap = new Dictionary<SavePeriodRecordingTriggerData.SavePeriodWaitTimeUnit, MainPanelModelDataUtility.ConvertTimeUnit> {
			{ SavePeriodRecordingTriggerData.SavePeriodWaitTimeUnit.Second, MainPanelModelDataUtility.ConvertTimeUnit.Second },
			{ SavePeriodRecordingTriggerData.SavePeriodWaitTimeUnit.Minute, MainPanelModelDataUtility.ConvertTimeUnit.Minute },
			{ SavePeriodRecordingTriggerData.SavePeriodWaitTimeUnit.Hour, MainPanelModelDataUtility.ConvertTimeUnit.Hour } };
		// 保存開始時刻の最大最小
		private const uint AfterStartTimeMaxSecond = 86400u;
		/// <summary>
		/// The maximum for each unit is one day: 86400 seconds, 1440 minutes (1440 × 60 = 86400)
		/// and 24 hours (24 × 3600 = 86400); a minimum of 1 in every unit rules out a zero start
		/// time.
		/// </summary>
		private const uint AfterStartTimeMinSecond = 1u;
		private const uint AfterStartTimeMaxMinute = 1440u;
		private const uint AfterStartTimeMinMinute = 1u;
		private const uint AfterStartTimeMaxHour = 24u;
		private const uint AfterStartTimeMinHour = 1u;
		/// <summary>
		/// Min and max per unit as Item1 and Item2; the range check and the error arguments both
		/// read this map, so the message shows the same bounds the check used.
		/// </summary>
		private static readonly Dictionary<SavePeriodRecordingTriggerData.SavePeriodAfterStartTimeUnit, Tuple<uint, uint>> AfterStartTimeRangeMap = new Dictionary<SavePeriodRecordingTriggerData.SavePeriodAfterStartTimeUnit, Tuple<uint, uint>> {
			{ SavePeriodRecordingTriggerData.SavePeriodAfterStartTimeUnit.Second, Tuple.Create(AfterStartTimeMinSecond, AfterStartTimeMaxSecond) },
			{ SavePeriodRecordingTriggerData.SavePeriodAfterStartTimeUnit.Minute, Tuple.Create(AfterStartTimeMinMinute, AfterStartTimeMaxMinute) },
			{ SavePeriodRecordingTriggerData.SavePeriodAfterStartTimeUnit.Hour, Tuple.Create(AfterStartTimeMinHour, AfterStartTimeMaxHour) } };
		// 保存開始時刻許可文字列の厳密文字数と文字列
		private const int AfterStartTimeMatchStringLength = 5;
		/// <summary>
		/// A regular expression class for any character other than 0 to 9, handed with the
		/// five-character limit to the shared helpers; five digits is what the largest bound,
		/// 86400, needs.
		/// </summary>
		private const string AfterStartTimeMatchString = "[^0-9]";

		// 待機時間の最大最小
		private const uint WaitTimeMaxSecond = 86400u;
		/// <summary>
		/// Unlike the start time, the wait time may be zero in every unit.
		/// </summary>
		private const uint WaitTimeMinSecond = 0u;
		private const uint WaitTimeMaxMinute = 1440u;
		private const uint WaitTimeMinMinute = 0u;
		private const uint WaitTimeMaxHour = 24u;
		private const uint WaitTimeMinHour = 0u;
		private static readonly Dictionary<SavePeriodRecordingTriggerData.SavePeriodWaitTimeUnit, Tuple<uint, uint>> WaitTimeRangeMap = new Dictionary<SavePeriodRecordingTriggerData.SavePeriodWaitTimeUnit, Tuple<uint, uint>> {
			{ SavePeriodRecordingTriggerData.SavePeriodWaitTimeUnit.Second, Tuple.Create(WaitTimeMinSecond, WaitTimeMaxSecond) },
			{ SavePeriodRecordingTriggerData.SavePeriodWaitTimeUnit.Minute, Tuple.Create(WaitTimeMinMinute, WaitTimeMaxMinute) },
			{ SavePeriodRecordingTriggerData.SavePeriodWaitTimeUnit.Hour, Tuple.Create(WaitTimeMinHour, WaitTimeMaxHour) } };
		// 待機時間許可文字列の厳密文字数と文字列
		private const int WaitTimeMatchStringLength = 5;
		private const string WaitTimeMatchString = "[^0-9]";

		/// <summary>
		/// Filled once by the constructor with TriggerDataNum entries and not resized here, so 0 to
		/// TriggerDataNum − 1 are the only valid targetIndex values.
		/// </summary>
		public List<SavePeriodTriggerData> TriggerData { get; private set; } = new List<SavePeriodTriggerData>();
		/// <summary>
		/// Kept in seconds: the Change methods convert before writing, while the serializer setter
		/// writes the value as given.
		/// </summary>
		public uint AfterStartTime { get; private set; } = AfterStartTimeDefault;
		public uint AfterStartTimeConverted {
			get {

				// Key 0 is the Second member, so this converts the stored seconds into the current
				// display unit without changing the stored value.
				return (uint)MainPanelModelDataUtility.GetConvertTime(Convert.ToInt32(this.AfterStartTime, this.culture), AfterStartTimeUnitConvertMap[0], AfterStartTimeUnitConvertMap[this.AfterStartTimeUnit]);
			}
		}
		public SavePeriodRecordingTriggerData.SavePeriodAfterStartTimeUnit AfterStartTimeUnit { get; private set; }

		public bool WaitSaveFlag { get; private set; }
		public uint WaitTime { get; private set; } = WaitTimeDefault;
		public uint WaitTimeConverted { 
			get{ 
				// Same direction as AfterStartTimeConverted: from the stored seconds to
				// WaitTimeUnit for display.
				return (uint)MainPanelModelDataUtility.GetConvertTime(Convert.ToInt32(this.WaitTime, this.culture), WaitTimeUnitConvertMap[0], WaitTimeUnitConvertMap[this.WaitTimeUnit]);
			}
		}
		public SavePeriodRecordingTriggerData.SavePeriodWaitTimeUnit WaitTimeUnit { get; private set; }

		/// <summary>
		/// The culture lookup reads the process-wide entity data, which has to be loaded before an
		/// instance is built.
		/// </summary>
		public SavePeriodRecordingTriggerData(int settingNo)
		{
			this.culture = CultureInfo.GetCultureInfo(EntityDataHolder.Instance.EntityData.Culture);

			for(int i = 0; i < TriggerDataNum; ++i) {
				// Each entry gets its own index and the shared settingNo.
				this.TriggerData.Add(new SavePeriodTriggerData(i, settingNo));
			}
		}

		public void RestoreDefault()
		{
			// 全てのデータをデフォルトに戻す
			this.AfterStartTime = AfterStartTimeDefault;
			this.AfterStartTimeUnit = AfterStartTimeUnitDefault;
			this.WaitSaveFlag = WaitSaveFlagDefault;
			this.WaitTime = WaitTimeDefault;
			this.WaitTimeUnit = WaitTimeUnitDefault;
			// Entries are reset in place rather than replaced, so references to them that are held
			// elsewhere still point at the live entries.
			for(int i = 0; i < TriggerDataNum; ++i) {
				this.TriggerData[i].RestoreDefault();
			}
		}


		/// <summary>
		/// Expects a boxed value of exactly type uint; a boxed int or any other type makes the
		/// unboxing cast throw InvalidCastException.
		/// </summary>
		public bool ChangeAfterStartTime(object afterStartTimeArg, out MainPanelModelDataUtility.ModelDataErrorId errorId, out string[] outArgs)
		{
			errorId = MainPanelModelDataUtility.ModelDataErrorId.None;
			outArgs = null;
			uint inTime = (uint)afterStartTimeArg;
			// The check uses the raw input in the current unit, before conversion. For example,
			// with unit Hour an input of 25 fails with outArgs {"1", "24"}, and AfterStartTime is
			// left unchanged.
			if (!(MainPanelModelDataUtility.ValidateRangeResult.EffectiveRange == ValidateRangeAfterStartTime(inTime, this.AfterStartTimeUnit))) {
				errorId = MainPanelModelDataUtility.ModelDataErrorId.ErrorRange;
				outArgs = new string[2] {
					AfterStartTimeRangeMap[this.AfterStartTimeUnit].Item1.ToString(this.culture),
					AfterStartTimeRangeMap[this.AfterStartTimeUnit].Item2.ToString(this.culture) };
				return false;
			}
			// 正常値として保存ボタンを押さなくても、検索はできるのでとりあえず、秒に換算して保存する
			this.AfterStartTime = (uint)MainPanelModelDataUtility.GetConvertTime(Convert.ToInt32(inTime, this.culture), AfterStartTimeUnitConvertMap[this.AfterStartTimeUnit], AfterStartTimeUnitConvertMap[SavePeriodRecordingTriggerData.SavePeriodAfterStartTimeUnit.Second]);
			return true;
		}
		public bool ChangeAfterStartTimeUnit(object afterStartTimeUnitArg, out MainPanelModelDataUtility.ModelDataErrorId errorId, out string[] outArgs)
		{
			errorId = MainPanelModelDataUtility.ModelDataErrorId.None;
			outArgs = null;

			SavePeriodRecordingTriggerData.SavePeriodAfterStartTimeUnit inUnit = (SavePeriodRecordingTriggerData.SavePeriodAfterStartTimeUnit)afterStartTimeUnitArg;
			// Discards the previous time and sets it to one of the new unit, converted to seconds.
			// No range check is needed because one unit is inside every unit's range.
			this.AfterStartTime = (uint) MainPanelModelDataUtility.GetConvertTime(Convert.ToInt32(1, this.culture), SavePeriodRecordingTriggerData.AfterStartTimeUnitConvertMap[inUnit], SavePeriodRecordingTriggerData.AfterStartTimeUnitConvertMap[SavePeriodRecordingTriggerData.SavePeriodAfterStartTimeUnit.Second]);
			this.AfterStartTimeUnit = inUnit;
			return true;
        }


		/// <summary>
		/// Only the flag changes; WaitTime keeps its value whether the flag is set or cleared.
		/// Expects a boxed bool.
		/// </summary>
		public bool ChangeWaitSaveFlag(object waitSaveFlag, out MainPanelModelDataUtility.ModelDataErrorId errorId, out string[] outArgs)
		{
			errorId = MainPanelModelDataUtility.ModelDataErrorId.None;
			outArgs = null;
			this.WaitSaveFlag = (bool)waitSaveFlag;
			return true;
		}
		/// <summary>
		/// Same flow as ChangeAfterStartTime, but checked against the wait ranges, which allow 0;
		/// an input of 0 in any unit is accepted and stored as 0 seconds.
		/// </summary>
		public bool ChangeWaitTime(object waitTimeArg, out MainPanelModelDataUtility.ModelDataErrorId errorId, out string[] outArgs)
		{
			errorId = MainPanelModelDataUtility.ModelDataErrorId.None;
			outArgs = null;
			uint inTime = (uint)waitTimeArg;
			if (!(MainPanelModelDataUtility.ValidateRangeResult.EffectiveRange == ValidateRangeWaitTime(inTime, this.WaitTimeUnit))) {
				errorId = MainPanelModelDataUtility.ModelDataErrorId.ErrorRange;
				outArgs = new string[2] {
					WaitTimeRangeMap[this.WaitTimeUnit].Item1.ToString(this.culture),
					WaitTimeRangeMap[this.WaitTimeUnit].Item2.ToString(this.culture) };
				return false;
			}
			// 正常値として保存ボタンを押さなくても、検索はできるのでとりあえず、秒に換算して保存する
			this.WaitTime = (uint)MainPanelModelDataUtility.GetConvertTime(Convert.ToInt32(inTime, this.culture), WaitTimeUnitConvertMap[ this.WaitTimeUnit], WaitTimeUnitConvertMap[SavePeriodRecordingTriggerData.SavePeriodWaitTimeUnit.Second]);
			return true;
		}
		public bool ChangeWaitTimeUnit(object waitTimeUnitArg, out MainPanelModelDataUtility.ModelDataErrorId errorId, out string[] outArgs)
		{
			errorId = MainPanelModelDataUtility.ModelDataErrorId.None;
			outArgs = null;

			SavePeriodRecordingTriggerData.SavePeriodWaitTimeUnit inUnit = (SavePeriodRecordingTriggerData.SavePeriodWaitTimeUnit)waitTimeUnitArg;
			// Resets the wait time to one of the new unit in seconds, even though zero would also
			// pass the range check.
			this.WaitTime = (uint)MainPanelModelDataUtility.GetConvertTime(Convert.ToInt32(1, this.culture), SavePeriodRecordingTriggerData.WaitTimeUnitConvertMap[inUnit], SavePeriodRecordingTriggerData.WaitTimeUnitConvertMap[SavePeriodRecordingTriggerData.SavePeriodWaitTimeUnit.Second]);
			this.WaitTimeUnit = inUnit;
			return true;
		}


		public bool ChangeTriggerType(int targetIndex, object triggerType, out MainPanelModelDataUtility.ModelDataErrorId errorId, out string[] outArgs)
		{
			// An index outside 0 to TriggerDataNum − 1 throws ArgumentOutOfRangeException from the
			// list indexer before the entry is reached.
			return this.TriggerData[targetIndex].ChangeTriggerType(triggerType, out errorId, out outArgs);
		}
		public bool ChangeDesignatedDevice(int targetIndex, object designatedDeviceArg, out MainPanelModelDataUtility.ModelDataErrorId errorId, out string[] outArgs)
		{
			return this.TriggerData[targetIndex].ChangeDesignatedDevice(designatedDeviceArg, out errorId, out outArgs);
		}


		/// <summary>
		/// Static check on raw text before it is parsed: the length check and the
		/// prohibited-character check must both pass, and the first failure returns false.
		/// </summary>
		public static bool ValidateProhibitAfterStartTime(string inputString)
		{
			if (!MainPanelModelDataUtility.CheckLength(inputString, AfterStartTimeMatchStringLength)) {
				return false;
			}
			if (!MainPanelModelDataUtility.CheckProhibit(inputString, AfterStartTimeMatchString)) {
				return false;
			}
			return true;
		}

		public static bool ValidateProhibitWaitTime(string inputString)
		{
			if (!MainPanelModelDataUtility.CheckLength(inputString, WaitTimeMatchStringLength)) {
				return false;
			}
			if (!MainPanelModelDataUtility.CheckProhibit(inputString, WaitTimeMatchString)) {
				return false;
			}
			return true;
		}

		public bool IsSet()
		{
			// Loops over the constant count, not TriggerData.Count, and returns true at the first
			// entry that reports being set.
			for (int i = 0; i < SavePeriodRecordingTriggerData.TriggerDataNum; ++i) {
				if (this.TriggerData[i].IsSet()) {
					return true;
				}
			}
			return false;
		}

		// デバイスNo.が有効範囲外のトリガーデータのインデックスを返す
		public List<int> GetIndexListOfDeviceNoOutOfValidRange()
		{
			List<int> deviceNoOutOfValidRangeIndex = new List<int>();
			for(int i = 0; i < SavePeriodRecordingTriggerData.TriggerDataNum; ++i) {
				// Only entries that are set are checked, so an unset entry with a bad device
				// number is not listed; the result is an empty list when no entry qualifies.
				if(this.TriggerData[i].IsSet() && !this.TriggerData[i].DesignatedDevice.DeviceNoIsWithinValidRange()) {
					deviceNoOutOfValidRangeIndex.Add(i);
				}
			}
			return deviceNoOutOfValidRangeIndex;
		}


		// 保存開始時刻が有効範囲内かどうかの検査
		private static MainPanelModelDataUtility.ValidateRangeResult ValidateRangeAfterStartTime(uint afterStartTime, SavePeriodRecordingTriggerData.SavePeriodAfterStartTimeUnit afterStartTimeUnit)
		{
			// Uses the range of the unit passed in, not the current property, so the caller
			// decides which unit applies.
			return MainPanelModelDataUtility.CheckRange(afterStartTime, AfterStartTimeRangeMap[afterStartTimeUnit].Item1, AfterStartTimeRangeMap[afterStartTimeUnit].Item2);
		}

		private static MainPanelModelDataUtility.ValidateRangeResult ValidateRangeWaitTime(uint waitTime, SavePeriodRecordingTriggerData.SavePeriodWaitTimeUnit waitTimeUnit)
		{
			return MainPanelModelDataUtility.CheckRange(waitTime, WaitTimeRangeMap[waitTimeUnit].Item1, WaitTimeRangeMap[waitTimeUnit].Item2);
		}


		// 読み込みメソッド この機能だけは特別にModelDataを直接書き換える
		public void ChangeAfterStartTimeForSerializer(uint afterStartTime)
		{
			// No range check or conversion is done here, so the caller must supply seconds, the
			// same form the Change methods store.
			this.AfterStartTime = afterStartTime;
		}
		public void ChangeAfterStartTimeUnitForSerializer(ushort afterStartTimeUnit)
		{
			// The ushort is cast without checking that it is 0, 1 or 2; any other value is stored
			// and makes later map lookups throw KeyNotFoundException.
			this.AfterStartTimeUnit = (SavePeriodRecordingTriggerData.SavePeriodAfterStartTimeUnit)afterStartTimeUnit;
		}
		public void ChangeWaitTimeForSerializer(uint waitTime)
		{
			// Written as given, so the value must already be in seconds.
			this.WaitTime = waitTime;
		}
		public void ChangeWaitTimeUnitForSerializer(ushort waitTimeUnit)
		{
			// Unchecked cast, like the start-time unit setter.
			this.WaitTimeUnit = (SavePeriodRecordingTriggerData.SavePeriodWaitTimeUnit)waitTimeUnit;
		}

	}
}

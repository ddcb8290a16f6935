/*
 * Holds the save-trigger form of a save-period setting: a before-save time kept in seconds with
 * its own display unit, and an after-save time of 0 to 60 that the total counts as seconds. Each
 * change is checked first against its own range and then against the total of both times, which
 * must lie between 1 and 86400. When a change would break the total, the other time is corrected
 * and ErrorIntegrity is reported, but the change is still stored and true is returned. The
 * serializer setters skip both checks.
 */
using Recording.BusinessLogicLayer.ModelData.Common;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Recording.BusinessLogicLayer.ModelData.Setting.MainPanel
{
	public class SavePeriodSaveTriggerData
	{
		/// <summary>
		/// Used only to format the numbers placed in outArgs.
		/// </summary>
		private readonly IFormatProvider culture;

		public enum SavePeriodBeforeSaveTimeUnit : ushort
		{
			Second = 0,
			Minute = 1,
			Hour = 2,
		}

		private const uint BeforeSaveTimeDefault = 30;

		/// <summary>
		/// Equals default(enum), so a new instance already starts in this unit.
		/// </summary>
		private const SavePeriodSaveTriggerData.SavePeriodBeforeSaveTimeUnit BeforeSaveTimeUnitDefault = SavePeriodSaveTriggerData.SavePeriodBeforeSaveTimeUnit.Second;
		public const SavePeriodSaveTriggerData.SavePeriodBeforeSaveTimeUnit BeforeSaveTimeUnitSaveUnit = SavePeriodSaveTriggerData.SavePeriodBeforeSaveTimeUnit.Second;
		public static readonly Dictionary<SavePeriodSaveTriggerData.SavePeriodBeforeSaveTimeUnit, MainPanelModelDataUtility.ConvertTimeUnit> BeforeSaveTimeUnitConvertMap = new Dictionary<SavePeriodSaveTriggerData.SavePeriodBeforeSaveTimeUnit, MainPanelModelDataUtility.ConvertTimeUnit> {
			{ SavePeriodSaveTriggerData.SavePeriodBeforeSaveTimeUnit.Second, MainPanelModelDataUtility.ConvertTimeUnit.Second },
			{ SavePeriodSaveTriggerData.SavePeriodBeforeSaveTimeUnit.Minute, MainPanelModelDataUtility.ConvertTimeUnit.Minute },
			{ SavePeriodSaveTriggerData.SavePeriodBeforeSaveTimeUnit.Hour, MainPanelModelDataUtility.ConvertTimeUnit.Hour } };
		/// <summary>
		/// With the 30-second before-save default, the default total is 35, inside 1 to 86400.
		/// </summary>
		private const uint AfterSaveTimeDefault = 5;

		// トータル保存時間
		private const uint TotalSaveTimeMax = 86400u;
		/// <summary>
		/// Bounds for BeforeSaveTime + AfterSaveTime in seconds; they are also the first two error
		/// arguments on an integrity error.
		/// </summary>
		private const uint TotalSaveTimeMin = 1u;

		// 取材前保存時間の最大最小
		private const uint BeforeSaveTimeMaxSecond = 86400u;
		/// <summary>
		/// Zero is allowed in every unit, so it is the total check that stops both times from being
		/// zero.
		/// </summary>
		private const uint BeforeSaveTimeMinSecond = 0u;
		private const uint BeforeSaveTimeMaxMinute = 1440u;
		private const uint BeforeSaveTimeMinMinute = 0u;
		private const uint BeforeSaveTimeMaxHour = 24u;
		private const uint BeforeSaveTimeMinHour = 0u;
		private static readonly Dictionary<SavePeriodSaveTriggerData.SavePeriodBeforeSaveTimeUnit, Tuple<uint, uint>> BeforeSaveTimeRangeMap = new Dictionary<SavePeriodSaveTriggerData.SavePeriodBeforeSaveTimeUnit, Tuple<uint, uint>> {
			{ SavePeriodSaveTriggerData.SavePeriodBeforeSaveTimeUnit.Second, Tuple.Create(BeforeSaveTimeMinSecond, BeforeSaveTimeMaxSecond) },
			{ SavePeriodSaveTriggerData.SavePeriodBeforeSaveTimeUnit.Minute, Tuple.Create(BeforeSaveTimeMinMinute, BeforeSaveTimeMaxMinute) },
			{ SavePeriodSaveTriggerData.SavePeriodBeforeSaveTimeUnit.Hour, Tuple.Create(BeforeSaveTimeMinHour, BeforeSaveTimeMaxHour) } };
		// 取材前保存時間許可文字列の厳密文字数と文字列
		private const int BeforeSaveTimeMatchStringLength = 5;
		/// <summary>
		/// Five characters fit 86400, the largest per-unit bound.
		/// </summary>
		private const string BeforeSaveTimeMatchString = "[^0-9]";
		// 取材後保存時間の最大最小
		private const uint AfterSaveTimeMax = 60u;
		/// <summary>
		/// The after-save range has no unit, so one pair of bounds covers it.
		/// </summary>
		private const uint AfterSaveTimeMin = 0u;
		// 取材後保存時間許可文字列の厳密文字数と文字列
		private const int AfterSaveTimeMatchStringLength = 2;
		/// <summary>
		/// Two characters fit the maximum of 60.
		/// </summary>
		private const string AfterSaveTimeMatchString = "[^0-9]";
		// トリガー作動時刻補正値
		private const uint TriggerTimeCorrectionValue_0 = 0;
		/// <summary>
		/// Replacement values for a broken total: 0 when the total is too large and 1 when it is
		/// too small; 1 is also the number of units BeforeSaveTime is reset to in
		/// ChangeAfterSaveTime.
		/// </summary>
		private const uint TriggerTimeCorrectionValue_1 = 1;

		public uint BeforeSaveTime { get; private set; } = BeforeSaveTimeDefault;
		public uint BeforeSaveTimeConverted {
			get {
				// Converts the stored seconds into BeforeSaveTimeUnit for display without changing
				// the stored value.
				return (uint)MainPanelModelDataUtility.GetConvertTime((int)BeforeSaveTime, SavePeriodSaveTriggerData.BeforeSaveTimeUnitConvertMap[SavePeriodSaveTriggerData.SavePeriodBeforeSaveTimeUnit.Second], SavePeriodSaveTriggerData.BeforeSaveTimeUnitConvertMap[this.BeforeSaveTimeUnit]);
			}
		}
		public SavePeriodSaveTriggerData.SavePeriodBeforeSaveTimeUnit BeforeSaveTimeUnit { get; private set; }

		public uint AfterSaveTime { get; private set; } = AfterSaveTimeDefault;

		/// <summary>
		/// Needs the entity data loaded for the culture lookup.
		/// </summary>
		public SavePeriodSaveTriggerData()
		{
			this.culture = CultureInfo.GetCultureInfo(EntityDataHolder.Instance.EntityData.Culture);
		}


		public void RestoreDefault()
		{
			this.BeforeSaveTime = BeforeSaveTimeDefault;
			this.BeforeSaveTimeUnit = BeforeSaveTimeUnitDefault;
			this.AfterSaveTime = AfterSaveTimeDefault;
		}


		public bool ChangeBeforeSaveTime(object beforeSaveTimeArgs, out MainPanelModelDataUtility.ModelDataErrorId errorId, out string[] outArgs)
		{
			errorId = MainPanelModelDataUtility.ModelDataErrorId.None;
			outArgs = null;
			// Expects a boxed uint. A raw value outside the current unit's range returns false
			// with ErrorRange and that unit's bounds, and nothing is changed.
			uint inTime = (uint)beforeSaveTimeArgs;
			if (!(MainPanelModelDataUtility.ValidateRangeResult.EffectiveRange == ValidateRangeBeforeSaveTime(inTime, this.BeforeSaveTimeUnit))) {
				errorId = MainPanelModelDataUtility.ModelDataErrorId.ErrorRange;
				outArgs = new string[2] {
					SavePeriodSaveTriggerData.BeforeSaveTimeRangeMap[this.BeforeSaveTimeUnit].Item1.ToString(this.culture),
					SavePeriodSaveTriggerData.BeforeSaveTimeRangeMap[this.BeforeSaveTimeUnit].Item2.ToString(this.culture) };
				return false;
			}

			// 正常値として保存ボタンを押さなくても、検索はできるのでとりあめず、秒に換算して保存する
			uint afterBeforeSaveTime = (uint)MainPanelModelDataUtility.GetConvertTime((int)inTime, BeforeSaveTimeUnitConvertMap[this.BeforeSaveTimeUnit], BeforeSaveTimeUnitConvertMap[SavePeriodSaveTriggerData.SavePeriodBeforeSaveTimeUnit.Second]);
			MainPanelModelDataUtility.ValidateRangeResult validateTotalSaveTime = SavePeriodSaveTriggerData.ValidateIntegrityTotalSaveTime(afterBeforeSaveTime, this.AfterSaveTime);
			if(MainPanelModelDataUtility.ValidateRangeResult.EffectiveRange != validateTotalSaveTime) {
				// Example: unit Hour and input 24 give 86400 seconds; with AfterSaveTime 5 the
				// total of 86405 is over the max, so AfterSaveTime becomes 0 and the total is
				// exactly 86400. With input 0 and AfterSaveTime 0, the total of 0 is under the
				// min, so AfterSaveTime becomes 1.
				if (MainPanelModelDataUtility.ValidateRangeResult.ExceedingMax == validateTotalSaveTime) {
					this.AfterSaveTime = TriggerTimeCorrectionValue_0;
				} else if (MainPanelModelDataUtility.ValidateRangeResult.ExceedingMin == validateTotalSaveTime) {
					this.AfterSaveTime = TriggerTimeCorrectionValue_1;
				}
				errorId = MainPanelModelDataUtility.ModelDataErrorId.ErrorIntegrity;
				// The third argument is read after the correction above, so the message shows the
				// new AfterSaveTime.
				outArgs = new string[3] {
					SavePeriodSaveTriggerData.TotalSaveTimeMin.ToString(this.culture),
					SavePeriodSaveTriggerData.TotalSaveTimeMax.ToString(this.culture),
					this.AfterSaveTime.ToString(this.culture) };
			}

			// Stored even after an integrity correction, so a true result can still carry
			// ErrorIntegrity; callers have to check errorId as well as the return value.
			this.BeforeSaveTime = afterBeforeSaveTime;
			return true;
		}
		public bool ChangeBeforeSaveTimeUnit(object BeforeSaveTimeUnitArg, out MainPanelModelDataUtility.ModelDataErrorId errorId, out string[] outArgs)
		{
			errorId = MainPanelModelDataUtility.ModelDataErrorId.None;
			outArgs = null;

			SavePeriodSaveTriggerData.SavePeriodBeforeSaveTimeUnit inUnit = (SavePeriodSaveTriggerData.SavePeriodBeforeSaveTimeUnit)BeforeSaveTimeUnitArg;
			// Resets BeforeSaveTime to one of the new unit in seconds. No total check follows: one
			// unit is at least 1 second and at most one hour, and AfterSaveTime is at most 60, so
			// the sum stays within 1 to 86400.
			this.BeforeSaveTime = (uint)MainPanelModelDataUtility.GetConvertTime(1, BeforeSaveTimeUnitConvertMap[inUnit], BeforeSaveTimeUnitConvertMap[SavePeriodSaveTriggerData.SavePeriodBeforeSaveTimeUnit.Second]);
			this.BeforeSaveTimeUnit = inUnit;
			return true;
        }



 		public bool ChangeAfterSaveTime(object afterSaveTimeArg, out MainPanelModelDataUtility.ModelDataErrorId errorId, out string[] outArgs)
 		{
			errorId = MainPanelModelDataUtility.ModelDataErrorId.None;
			outArgs = null;
			// Expects a boxed uint; input outside 0 to 60 returns false with ErrorRange and
			// changes nothing.
			uint inTime = (uint)afterSaveTimeArg;
			if (!(MainPanelModelDataUtility.ValidateRangeResult.EffectiveRange == ValidateRangeAfterSaveTime(inTime))) {
				errorId = MainPanelModelDataUtility.ModelDataErrorId.ErrorRange;
				outArgs = new string[2] {
					SavePeriodSaveTriggerData.AfterSaveTimeMin.ToString(this.culture),
					SavePeriodSaveTriggerData.AfterSaveTimeMax.ToString(this.culture) };
				return false;
			}

			// トータル保存時間が許容範囲でないと保存をさせない
			// とあるが、入力時に自動で修正されるようになっているので、保存ボタンを押さなくても正常値にしてよい
			MainPanelModelDataUtility.ValidateRangeResult validateTotalSaveTime = SavePeriodSaveTriggerData.ValidateIntegrityTotalSaveTime(this.BeforeSaveTime, inTime);
			if (MainPanelModelDataUtility.ValidateRangeResult.EffectiveRange != validateTotalSaveTime) {
				// 限界値に戻す
				this.BeforeSaveTime = (uint)MainPanelModelDataUtility.GetConvertTime(1, BeforeSaveTimeUnitConvertMap[this.BeforeSaveTimeUnit], BeforeSaveTimeUnitConvertMap[SavePeriodSaveTriggerData.SavePeriodBeforeSaveTimeUnit.Second]);
				errorId = MainPanelModelDataUtility.ModelDataErrorId.ErrorIntegrity;
				// The third argument is the fixed value 1, meaning one of the current unit, not
				// the number of seconds now stored.
				outArgs = new string[3] {
					SavePeriodSaveTriggerData.TotalSaveTimeMin.ToString(this.culture),
					SavePeriodSaveTriggerData.TotalSaveTimeMax.ToString(this.culture),
					SavePeriodSaveTriggerData.TriggerTimeCorrectionValue_1.ToString(this.culture)
				};
			}
			
			// Written whether or not the total was corrected, so the new value always takes effect
			// when the range check passes.
			this.AfterSaveTime = inTime;
			return true;
			
		}

		/// <summary>
		/// Static check on raw text before parsing; both the length check and the character check
		/// must pass.
		/// </summary>
		public static bool ValidateProhibitBeforeSaveTime(string inputString)
		{
			if (!MainPanelModelDataUtility.CheckLength(inputString, BeforeSaveTimeMatchStringLength)) {
				return false;
			}
			if (!MainPanelModelDataUtility.CheckProhibit(inputString, BeforeSaveTimeMatchString)) {
				return false;
			}
			return true;
		}

		public static bool ValidateProhibitAfterSaveTime(string inputString)
		{
			if (!MainPanelModelDataUtility.CheckLength(inputString, AfterSaveTimeMatchStringLength)) {
				return false;
			}
			if (!MainPanelModelDataUtility.CheckProhibit(inputString, AfterSaveTimeMatchString)) {
				return false;
			}
			return true;
		}


		// 取材前保存時間が有効範囲内かどうかの検査
		private static MainPanelModelDataUtility.ValidateRangeResult ValidateRangeBeforeSaveTime(uint beforeSaveTime, SavePeriodSaveTriggerData.SavePeriodBeforeSaveTimeUnit beforeSaveTimeUnit)
		{
			return MainPanelModelDataUtility.CheckRange(beforeSaveTime, SavePeriodSaveTriggerData.BeforeSaveTimeRangeMap[beforeSaveTimeUnit].Item1, SavePeriodSaveTriggerData.BeforeSaveTimeRangeMap[beforeSaveTimeUnit].Item2);
		}

		// 取材後保存時間が有効範囲内かどうかの検査
		private static MainPanelModelDataUtility.ValidateRangeResult ValidateRangeAfterSaveTime(uint afterSaveTime)
		{
			return MainPanelModelDataUtility.CheckRange(afterSaveTime, SavePeriodSaveTriggerData.AfterSaveTimeMin, SavePeriodSaveTriggerData.AfterSaveTimeMax);
		}

		// トータル保存時間の範囲内かどうかの検査
		private static MainPanelModelDataUtility.ValidateRangeResult ValidateIntegrityTotalSaveTime(uint beforeSaveTime, uint afterSaveTime)
		{
			// Adds the two times in seconds; with values from the Change methods, at most 86400
			// and 60, the uint sum stays small.
			return MainPanelModelDataUtility.CheckRange(beforeSaveTime + afterSaveTime, SavePeriodSaveTriggerData.TotalSaveTimeMin, SavePeriodSaveTriggerData.TotalSaveTimeMax);
		}


		// 読み込みメソッド この機能だけは特別にModelDataを直接書き換える
		public void ChangeBeforeSaveTimeForSerializer(uint beforeSaveTime)
		{
			// No range or total check, so the value must already be in seconds.
			this.BeforeSaveTime = beforeSaveTime;
		}
		public void ChangeBeforeSaveTimeUnitForSerializer(ushort beforeSaveTimeUnit)
		{
			// The ushort is cast without checking that it is 0, 1 or 2; other values make later
			// map lookups throw KeyNotFoundException.
			this.BeforeSaveTimeUnit = (SavePeriodSaveTriggerData.SavePeriodBeforeSaveTimeUnit)beforeSaveTimeUnit;
		}

	}
}

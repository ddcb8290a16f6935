/*
 * Holds the save-period setting: which of the two trigger types is chosen, plus one data object
 * for each type, both kept whatever the choice.
 */
namespace Recording.BusinessLogicLayer.ModelData.Setting.MainPanel
{
	// [録音] [保存期間設定] の設定データフィールド
	public class SavePeriodSetting
	{
		// 保存タイプのデフォルト値
		private const SavePeriodSetting.SavePeriodDataRecordingType RecordingTypeDefault = SavePeriodSetting.SavePeriodDataRecordingType.SaveTrigger;
		public SavePeriodSetting.SavePeriodDataRecordingType RecordingType { get; private set; }

		public SavePeriodSaveTriggerData SaveTriggerData { get; set; } = null;
		public SavePeriodRecordingTriggerData RecordingTriggerData { get; set; } = null;

		// 列挙子 保存タイプ
		public enum SavePeriodDataRecordingType : ushort
		{
			SaveTrigger = 0, RecordingTrigger = 1
		}

		/// <summary>
		/// Leaves both data objects null; they must be set before RestoreDefault, which calls into
		/// both.
		/// </summary>
		public SavePeriodSetting() { }
		public SavePeriodSetting(int settingNo) {
			this.SaveTriggerData = new SavePeriodSaveTriggerData();
			this.RecordingTriggerData = new SavePeriodRecordingTriggerData(settingNo);
		}

		public void RestoreDefault()
		{
			// 全てのデータをデフォルトに戻す
			this.RecordingType = RecordingTypeDefault;
			this.SaveTriggerData.RestoreDefault();
			this.RecordingTriggerData.RestoreDefault();
		}

		public bool ChangeRecordingType(object recordingType, out MainPanelModelDataUtility.ModelDataErrorId errorId, out string[] outArgs)
		{
			errorId = MainPanelModelDataUtility.ModelDataErrorId.None;
			outArgs = null;
			// Expects a boxed SavePeriodDataRecordingType; the value is not checked against its
			// members.
			this.RecordingType = (SavePeriodSetting.SavePeriodDataRecordingType)recordingType;
			return true;
		}
	}
}

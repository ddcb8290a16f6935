/*
 * Holds one numbered save-path setting. It covers where recordings go, whether the folder is named
 * by the simple or the detailed rules, the file-count limit and its action, and a file server
 * setting. SavePathSetting owns one of each part and resets them together in RestoreDefault.
 * Example and IsRequiredExBlock63h read only the part that the setting type selects. Clone copies
 * each part, so edits made through a clone do not reach the original's parts.
 */
namespace Recording.BusinessLogicLayer.ModelData.Setting.SavePath
{
    using System;
    using Recording.BusinessLogicLayer.ModelData.Setting.FileServer;
    using Recording.BusinessLogicLayer.ModelData.Setting.MainPanel;

    /// <summary>
    /// 保存経路設定: where a recording is saved (the unit's SD memory card or a file server), the
    /// name of the folder it is saved in (simple: date/time, detail: a format with reserved words)
    /// and what happens when the number of saved files reaches its limit.
    /// </summary>
    internal class SavePathSetting : ICloneable
    {
        /// <summary>保存経路設定種別</summary>
        public enum SavePathSettingType : ushort
        {
            Simple = 0,
            Detail = 1,
        }

        /// <summary>保存先 (0: 記録装置(SDメモリカード), 1: ファイルサーバ)</summary>
        public enum SaveDestinationType : ushort
        {
            SdMemoryCard = 0,
            /// <summary>
            /// RecordingComputer has the same value as SdMemoryCard, so a stored 0 reads as either
            /// name.
            /// </summary>
            RecordingComputer = SdMemoryCard,
            FileServer = 1,
        }

        public const SavePathSettingType SavePathSettingTypeDefault = SavePathSettingType.Simple;

        public const SaveDestinationType SaveDestinationDefault = SaveDestinationType.SdMemoryCard;

        /// <summary>
        /// The parts must exist before RestoreDefault, which resets each of them. settingNo is also
        /// handed to the file server setting.
        /// </summary>
        public SavePathSetting(int settingNo)
        {
            this.SettingNo = settingNo;
            this.ActionData = new SavePathActionSetting();
            this.SimpleData = new SavePathSimpleData();
            this.DetailData = new SavePathDetailData();
            this.FileServerSetting = new FileServerSetting(settingNo);
            this.RestoreDefault();
        }

        public int SettingNo { get; private set; }

        public SavePathSettingType SettingType { get; private set; }

        public SaveDestinationType SaveDestination { get; private set; }

        public SavePathActionSetting ActionData { get; private set; }

        public SavePathSimpleData SimpleData { get; private set; }

        public SavePathDetailData DetailData { get; private set; }

        public FileServerSetting FileServerSetting { get; private set; }

        /// <summary>
        /// EX_Blockレコード種別63hが必要か: the detail path uses an item the basic block cannot
        /// hold (a string data item or the trigger comment).
        /// </summary>
        public bool IsRequiredExBlock63h
        {
            get
            {
                // Only the detailed type can need it. With the simple type the result is false
                // even if the detailed data has a string item or the trigger comment on, and
                // numeric items or the date/time alone never make it true.
                return this.SettingType == SavePathSettingType.Detail
                    && (this.DetailData.StringData[0].Enabled || this.DetailData.StringData[1].Enabled || this.DetailData.TriggerComment);
            }
        }

        /// <summary>保存フォルダ名の例</summary>
        public string Example
        {
            get
            {
                // Only the selected part is shown; the other part keeps its values.
                return this.SettingType == SavePathSettingType.Simple ? this.SimpleData.Example : this.DetailData.Example;
            }
        }

        public void RestoreDefault()
        {
            this.SettingType = SavePathSettingTypeDefault;
            this.SaveDestination = SaveDestinationDefault;
            this.ActionData.RestoreDefault();
            this.SimpleData.RestoreDefault();
            this.DetailData.RestoreDefault();
            this.FileServerSetting.RestoreDefault();
        }

        public void ChangeSettingType(SavePathSettingType settingType)
        {
            // Both parts keep their values across a switch, so switching back restores the earlier
            // naming rules.
            this.SettingType = settingType;
        }

        public void ChangeFileServerSetting(FileServerSetting fileServerSetting)
        {
            // Stores the object that was passed, not a copy, so later changes to that object show
            // in this setting.
            this.FileServerSetting = fileServerSetting;
        }

        /// <summary>保存先を変更する(パラメータ変更関数)</summary>
        public bool ChangeSaveDestinationForChangeParameterFunc(object value, out MainPanelModelDataUtility.ModelDataErrorId errorId, out string[] outArgs)
        {
            errorId = MainPanelModelDataUtility.ModelDataErrorId.None;
            outArgs = null;
            // errorId is always None and the method always returns true when it returns.
            // Convert.ToUInt16 throws for a value it cannot convert or one outside 0 to 65535.
            this.SaveDestination = (SaveDestinationType)Convert.ToUInt16(value);
            return true;
        }

        public object Clone()
        {
            // MemberwiseClone copies SettingNo, SettingType and SaveDestination. Each part is then
            // replaced by its own clone, so the copy holds separate part objects.
            var clone = (SavePathSetting)this.MemberwiseClone();
            clone.ActionData = (SavePathActionSetting)this.ActionData.Clone();
            clone.SimpleData = (SavePathSimpleData)this.SimpleData.Clone();
            clone.DetailData = (SavePathDetailData)this.DetailData.Clone();
            clone.FileServerSetting = this.FileServerSetting.Clone();
            return clone;
        }
    }

    /// <summary>保存ファイル数の上限と上限到達時の動作</summary>
    internal class SavePathActionSetting : ICloneable
    {
        /// <summary>上限到達時の動作 (0: 古いものを削除して保存, 1: 保存しない)</summary>
        public enum SavePathLimitAction : ushort
        {
            Save = 0,
            NotSave = 1,
        }

        /// <summary>
        /// The limit may be 1 to 999 files; the default is 100.
        /// </summary>
        public const ushort SaveFileMaximumNumberMin = 1;
        public const ushort SaveFileMaximumNumberMax = 999;
        public const ushort SaveFileMaximumNumberDefault = 100;

        public SavePathActionSetting()
        {
            this.RestoreDefault();
        }

        public ushort SaveFileMaximumNumber { get; private set; }

        public SavePathLimitAction Action { get; private set; }

        public void RestoreDefault()
        {
            this.SaveFileMaximumNumber = SaveFileMaximumNumberDefault;
            this.Action = SavePathLimitAction.Save;
        }

        /// <summary>保存ファイル最大数を変更する(1 から 999)</summary>
        public bool ChangeSaveFileMaximumNumber(ushort number)
        {
            // Example: 0 or 1000 returns false and keeps the previous number.
            if (number < SaveFileMaximumNumberMin || SaveFileMaximumNumberMax < number)
            {
                return false;
            }
            this.SaveFileMaximumNumber = number;
            return true;
        }

        public void ChangeAction(SavePathLimitAction action)
        {
            // Any value is stored as given.
            this.Action = action;
        }

        /// <summary>
        /// Both fields are value types, so a memberwise copy is independent of the original.
        /// </summary>
        public object Clone() => this.MemberwiseClone();
    }

    /// <summary>簡易設定: the folder is named by the save date and/or time.</summary>
    internal class SavePathSimpleData : ICloneable
    {
        public SavePathSimpleData()
        {
            this.RestoreDefault();
        }

        public bool IsDateEnabled { get; private set; }

        public bool IsTimeEnabled { get; private set; }

        /// <summary>保存フォルダ名の例 (YYYYMMDD_hhmmss)</summary>
        public string Example
        {
            get
            {
                // The clock is read once. With both parts on, the sample is eight date digits, an
                // underscore and six 24-hour time digits. With one part on there is no underscore,
                // and with both off the sample is an empty string.
                var now = DateTime.Now;
                var parts = new System.Collections.Generic.List<string>();
                if (this.IsDateEnabled) parts.Add(now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
                if (this.IsTimeEnabled) parts.Add(now.ToString("HHmmss", System.Globalization.CultureInfo.InvariantCulture));
                return string.Join("_", parts);
            }
        }

        public void RestoreDefault()
        {
            // Date and time are both on by default, giving the YYYYMMDD_hhmmss form.
            this.IsDateEnabled = true;
            this.IsTimeEnabled = true;
        }

        public void ChangeIsDateEnabled(bool enabled)
        {
            this.IsDateEnabled = enabled;
        }

        public void ChangeIsTimeEnabled(bool enabled)
        {
            this.IsTimeEnabled = enabled;
        }

        /// <summary>
        /// Both fields are bools, so a memberwise copy is independent of the original.
        /// </summary>
        public object Clone() => this.MemberwiseClone();
    }
}

/*
 * Holds the settings for one save target: how data is collected (scan, time, trigger or safety
 * cycle time), the collection interval and its display unit, a bit field of which kinds of data
 * are recorded, and nested program, unit, device-label-list, individual-device and SFC settings.
 * The interval is stored in milliseconds. ChangeTimeInterval checks user input against the current
 * unit's range and converts it into milliseconds, and TimeIntervalConverted converts it back for
 * display. The Change methods return true when a value is accepted and report range errors through
 * errorId and outArgs. The ForSerializer methods copy raw values without checks. RestoreDefault
 * resets this object and each nested setting.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Serialization;
using Recording.BusinessLogicLayer.ModelData.Common;
using Recording.BusinessLogicLayer.ModelData.Setting.DeviceIndividualDesignation;
using Recording.BusinessLogicLayer.ModelData.Setting.DeviceLabelListDesignation;
using Recording.BusinessLogicLayer.ModelData.Setting.ProgramDesignation;
using Recording.BusinessLogicLayer.ModelData.Setting.SFC;
using Recording.BusinessLogicLayer.ModelData.Setting.UnitDesignation;

namespace Recording.BusinessLogicLayer.ModelData.Setting.MainPanel
{
    /// <summary>
    /// 保存対象 (保存対象データの保存先毎) のデータクラス
    /// </summary>
    [DataContract]
    internal class SaveTargetSetting
    {
        #region 列挙型
        /// <summary>
        /// 収集タイプ
        /// </summary>
        public enum SaveTargetCollectType : ushort
        {
            /// <summary>スキャン</summary>
            Scan = 0,

            /// <summary>時間</summary>
            Time = 1,

            /// <summary>トリガ</summary>
            Trigger = 2,

            /// <summary>SafetyPLC連携で停止を記録</summary>
            SafetyCycleTime = 3
        }

        /// <summary>
        /// 保存対象データ
        /// </summary>
        public enum SaveTargetRecordingTargetBitIndex
        {
            /// <summary>デバイスラベル</summary>
            DeviceLabel = 0,

            /// <summary>イベント履歴</summary>
            EventHistory = 1,

            /// <summary>プロジェクトデータ</summary>
            ProjectData = 2,

            /// <summary>カメラ</summary>
            Camera = 3
        }

        /// <summary>
        /// レコーディング対象 (収集フラグ)
        /// </summary>
        public enum SaveTargetRecordingTargetCollectFlag
        {
            /// <summary>未収集</summary>
            NotCollect = 0,

            /// <summary>収集</summary>
            Collect = 1
        }

        /// <summary>
        /// 収集周期単位
        /// </summary>
        public enum SaveTargetTimeIntervalUnit : ushort
        {
            /// <summary>ミリ秒</summary>
            Millisecond = 0,

            /// <summary>秒</summary>
            Second = 1,

            /// <summary>分</summary>
            Minute = 2,

            /// <summary>時間</summary>
            Hour = 3
        }
        #endregion 列挙型

        #region privateメンバ
        /// <summary>収集タイプのデフォルト値</summary>
        private const SaveTargetCollectType CollectTypeDefault = SaveTargetCollectType.Scan;

        /// <summary>収集周期のデフォルト値</summary>
        private const uint TimeIntervalDefault = 100;

        /// <summary>収集周期変換単位のデフォルト値</summary>
        private const SaveTargetTimeIntervalUnit TimeIntervalUnitDefault = SaveTargetTimeIntervalUnit.Millisecond;

        /// <summary>デバイスラベル収集のデフォルト値</summary>
        private const SaveTargetRecordingTargetCollectFlag RecordingTargetDeviceLabelBitDefault = SaveTargetRecordingTargetCollectFlag.Collect;

        /// <summary>イベント履歴収集のデフォルト値</summary>
        private const SaveTargetRecordingTargetCollectFlag RecordingTargetEventHistoryBitDefault = SaveTargetRecordingTargetCollectFlag.Collect;

        /// <summary>プロジェクトデータ収集のデフォルト値</summary>
        private const SaveTargetRecordingTargetCollectFlag RecordingTargetProjectDataBitDefault = SaveTargetRecordingTargetCollectFlag.NotCollect;

        /// <summary>カメラのデフォルト値</summary>
        private const SaveTargetRecordingTargetCollectFlag RecordingTargetCameraBitDefault = SaveTargetRecordingTargetCollectFlag.NotCollect;

        /// <summary>収集周期の保存時選択単位</summary>
        public const SaveTargetTimeIntervalUnit TimeIntervalUnitSaveUnit = SaveTargetTimeIntervalUnit.Millisecond;

        /// <summary>使用デバイスラベルを収集するのデフォルト値</summary>
        private const bool IsCollectUsedDeviceLabelDefault = true;

        /// <summary>数値変換に使用するカルチャ</summary>
        private readonly IFormatProvider culture;
        #endregion privateメンバ

        #region 収集周期入力値制限
        /// <summary>収集周期の最小値(ミリ秒)</summary>
        private const uint TimeIntervalMinMillisecond = 1;

        /// <summary>収集周期の最大値(ミリ秒)</summary>
        private const uint TimeIntervalMaxMillisecond = 60000;

        /// <summary>収集周期の最小値(秒)</summary>
        private const uint TimeIntervalMinSecond = 1;

        /// <summary>収集周期の最大値(秒)</summary>
        private const uint TimeIntervalMaxSecond = 86400;

        /// <summary>収集周期の最小値(分)</summary>
        private const uint TimeIntervalMinMinute = 1;

        /// <summary>収集周期の最大値(分)</summary>
        private const uint TimeIntervalMaxMinute = 1440;

        /// <summary>収集周期の最小値(時間)</summary>
        private const uint TimeIntervalMinHour = 1;

        /// <summary>収集周期の最大値(時間)</summary>
        private const uint TimeIntervalMaxHour = 24;

        /// <summary>収集周期正規化時の最大入力値桁数</summary>
        private const int TimeIntervalMatchStringLength = 5;

        /// <summary>収集周期正規化禁止ワード(数値以外)</summary>
        private const string TimeIntervalMatchString = "[^0-9]";
        #endregion 収集周期入力値制限

        #region 変換情報定義

        /// <summary>収集周期単位変換マップ</summary>
        public static readonly Dictionary<SaveTargetTimeIntervalUnit, MainPanelModelDataUtility.ConvertTimeUnit> TimeUnitConvertMap =
            new Dictionary<SaveTargetTimeIntervalUnit, MainPanelModelDataUtility.ConvertTimeUnit>()
        {
            { SaveTargetTimeIntervalUnit.Millisecond, MainPanelModelDataUtility.ConvertTimeUnit.Millisecond },
            { SaveTargetTimeIntervalUnit.Second, MainPanelModelDataUtility.ConvertTimeUnit.Second },
            { SaveTargetTimeIntervalUnit.Minute, MainPanelModelDataUtility.ConvertTimeUnit.Minute },
            { SaveTargetTimeIntervalUnit.Hour, MainPanelModelDataUtility.ConvertTimeUnit.Hour }
        };

        /// <summary>収集周期の範囲をチェックするレンジマップ　※1</summary>
        /// <remarks>
        /// ※1 Tuple.Item1：最小値　　Tuple.Item2：最大値
        /// </remarks>
        private static readonly Dictionary<SaveTargetTimeIntervalUnit, Tuple<uint, uint>> TimeIntervalRangeMap =
            new Dictionary<SaveTargetTimeIntervalUnit, Tuple<uint, uint>>()
        {
            { SaveTargetTimeIntervalUnit.Millisecond, Tuple.Create(TimeIntervalMinMillisecond, TimeIntervalMaxMillisecond) },
            { SaveTargetTimeIntervalUnit.Second, Tuple.Create(TimeIntervalMinSecond, TimeIntervalMaxSecond) },
            { SaveTargetTimeIntervalUnit.Minute, Tuple.Create(TimeIntervalMinMinute, TimeIntervalMaxMinute) },
            { SaveTargetTimeIntervalUnit.Hour, Tuple.Create(TimeIntervalMinHour, TimeIntervalMaxHour) }
        };
        #endregion 変換情報定義

        /// <summary>
        /// <see cref="SaveTargetSetting"/>クラスの、新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="settingNo">設定番号</param>
        public SaveTargetSetting(int settingNo)
        {
            // This culture is used for every number conversion and for the range limits written to
            // outArgs; an unknown culture name makes GetCultureInfo throw
            // CultureNotFoundException.
            this.culture = CultureInfo.GetCultureInfo(EntityDataHolder.Instance.EntityData.Culture);
            this.SettingNo = settingNo;
            // GetSaveProjectDataDefault uses the culture, so it must run after culture is set.
            // CollectType and TimeIntervalUnit start at their zero values, Scan and Millisecond,
            // which match RestoreDefault.
            this.RecordingTarget = this.GetSaveProjectDataDefault();
        }

        #region プロパティ
        /// <summary>
        /// 設定番号を取得します。
        /// </summary>
        [DataMember]
        public int SettingNo { get; private set; }

        /// <summary>
        /// 収集タイプを取得します。
        /// </summary>
        [DataMember]
        public SaveTargetCollectType CollectType { get; private set; }

        /// <summary>
        /// SafetyPLC連携で停止を記録か取得します。
        /// </summary>
        public bool IsSafetyCycleTime { get { return (this.CollectType == SaveTargetCollectType.SafetyCycleTime); } }

        /// <summary>
        /// 収集周期を収集周期変換単位で換算した値を取得します。
        /// </summary>
        public uint TimeIntervalConverted
        {
            get
            {
                // The stored millisecond value is converted with Millisecond as the first unit and
                // the display unit as the second, the reverse of ChangeTimeInterval, so a value
                // stored from 5 seconds is shown again in seconds.
                return (uint)MainPanelModelDataUtility.GetConvertTime(Convert.ToInt32(this.TimeInterval, this.culture), TimeUnitConvertMap[SaveTargetTimeIntervalUnit.Millisecond], TimeUnitConvertMap[this.TimeIntervalUnit]);
            }
        }

        /// <summary>
        /// 収集周期を取得します。
        /// </summary>
        [DataMember]
        public uint TimeInterval { get; private set; } = TimeIntervalDefault;

        /// <summary>
        /// 収集周期変換単位を取得します。
        /// </summary>
        [DataMember]
        public SaveTargetTimeIntervalUnit TimeIntervalUnit { get; private set; }

        /// <summary>
        /// 保存対象データの保存先を取得します。
        /// </summary>
        [DataMember]
        public ushort RecordingTarget { get; private set; }

        /// <summary>
        /// 使用デバイスラベルを収集するを取得します。
        /// </summary>
        [DataMember]
        public bool IsCollectUsedDeviceLabel { get; private set; } = IsCollectUsedDeviceLabelDefault;

        /// <summary>
        /// 手動収集時にデバイスラベルを収集するかを取得します。
        /// </summary>
        public bool IsCollectDeviceLabelInManualCollection { get { return this.DeviceLabelListDesignationSetting.IsCollectDeviceLabel; } }

        /// <summary>
        /// 収集プログラム指定情報を取得します。
        /// </summary>
        [DataMember]
        public ProgramDesignationSetting ProgramDesignationSetting { get; private set; } = new ProgramDesignationSetting();

        /// <summary>
        /// 収集ユニット指定情報を取得します。
        /// </summary>
        [DataMember]
        public UnitDesignationSetting UnitDesignationSetting { get; private set; } = new UnitDesignationSetting();

        /// <summary>
        /// デバイスラベルリスト指定情報を取得します。
        /// </summary>
        [DataMember]
        public DeviceLabelListDesignationSetting DeviceLabelListDesignationSetting { get; private set; } = new DeviceLabelListDesignationSetting();

        /// <summary>
        /// デバイス個別指定情報を取得します。
        /// </summary>
        [DataMember]
        public DeviceIndividualDesignationSetting DeviceIndividualDesignationSetting { get; private set; } = new DeviceIndividualDesignationSetting();

        /// <summary>
        /// sfc 保存周期指定の取得
        /// </summary>
        [DataMember]
        public SfcSetting SfcSetting { get; private set; } = new SfcSetting();

        #endregion プロパティ

        /// <summary>
        /// 保存対象データのデフォルト値設定を行います。
        /// </summary>
        public void RestoreDefault()
        {
            // SettingNo and the culture are kept. Every other property, including the five nested
            // settings, returns to its default, and the interval returns to 100 with unit
            // Millisecond.
            this.CollectType = CollectTypeDefault;
            this.TimeInterval = TimeIntervalDefault;
            this.TimeIntervalUnit = TimeIntervalUnitDefault;
            this.IsCollectUsedDeviceLabel = IsCollectUsedDeviceLabelDefault;
            this.RecordingTarget = this.GetSaveProjectDataDefault();
            this.ProgramDesignationSetting.RestoreDefault();
            this.UnitDesignationSetting.RestoreDefault();
            this.DeviceLabelListDesignationSetting.RestoreDefault();
            this.DeviceIndividualDesignationSetting.RestoreDefault();
            this.SfcSetting.RestoreDefault();
        }

        /// <summary>
        /// データのデフォルト値設定を行います。
        /// </summary>
        /// <returns>データのデフォルト設定結果</returns>
        private ushort GetSaveProjectDataDefault()
        {
            // The nested EditBitInUshort calls start from 0 and write bits 0 to 3 in
            // SaveTargetRecordingTargetBitIndex order: device label, event history, project data,
            // camera. Convert.ToBoolean turns Collect (1) into true and NotCollect (0) into false,
            // so with the current defaults bits 0 and 1 are set, giving 3.
            return MainPanelModelDataUtility.EditBitInUshort(MainPanelModelDataUtility.EditBitInUshort(MainPanelModelDataUtility.EditBitInUshort(MainPanelModelDataUtility.EditBitInUshort(0, 0, Convert.ToBoolean(RecordingTargetDeviceLabelBitDefault, this.culture)), 1, Convert.ToBoolean(RecordingTargetEventHistoryBitDefault, this.culture)), 2, Convert.ToBoolean(RecordingTargetProjectDataBitDefault, this.culture)), 3, Convert.ToBoolean(RecordingTargetCameraBitDefault, this.culture));
        }

        #region 収集タイプ関連メソッド

        /// <summary>
        /// 収集タイプを設定する
        /// </summary>
        /// <param name="changeParameterValue">収集タイプ</param>
        /// <param name="errorId">errorID</param>
        /// <param name="outArgs">可変引数文字列</param>
        /// <returns>true：変更あり、false：変更なし</returns>
        public bool ChangeCollectType(object changeParameterValue, out MainPanelModelDataUtility.ModelDataErrorId errorId, out string[] outArgs)
        {
            errorId = MainPanelModelDataUtility.ModelDataErrorId.None;
            outArgs = null;
            // The argument is unboxed without a type check. IsEnumDefined then rejects undeclared
            // numbers such as 4, returning false with errorId still None.
            SaveTargetCollectType valueCollectType = (SaveTargetCollectType)changeParameterValue;
            if (!typeof(SaveTargetCollectType).IsEnumDefined(valueCollectType))
            {
                return false;
            }

            // SafetyCycleTime is accepted only for a safety project; otherwise the previous
            // collect type stays and no error id is set.
            if (SaveTargetCollectType.SafetyCycleTime == valueCollectType && (!EntityDataHolder.Instance.EntityData.IsSafetyProject))
            {
                return false;
            }

            this.CollectType = valueCollectType;
            return true;
        }
        #endregion 収集タイプ関連メソッド

        #region 収集周期関連メソッド

        /// <summary>
        /// 入力値制限チェック
        /// </summary>
        /// <param name="inputString">チェック対象文字列</param>
        /// <returns>チェック結果</returns>
        public static bool ValidateProhibitTimeInterval(string inputString)
        {
            // The raw text is checked before parsing: against a length of 5, which is enough for
            // 86400, the largest range maximum, and against the prohibited pattern [^0-9], which
            // matches any character other than a digit, so signs, spaces and decimal points are
            // refused.
            if (!MainPanelModelDataUtility.CheckLength(inputString, TimeIntervalMatchStringLength))
            {
                return false;
            }

            if (!MainPanelModelDataUtility.CheckProhibit(inputString, TimeIntervalMatchString))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 収集周期を設定する
        /// </summary>
        /// <param name="changeParameterValue">収集周期</param>
        /// <param name="errorId">errorID</param>
        /// <param name="outArgs">可変引数文字列</param>
        /// <returns>true：変更あり　flase：変更なし</returns>
        public bool ChangeTimeInterval(object changeParameterValue, out MainPanelModelDataUtility.ModelDataErrorId errorId, out string[] outArgs)
        {
            errorId = MainPanelModelDataUtility.ModelDataErrorId.None;
            outArgs = null;
            // The value must arrive as a boxed uint, and a boxed int or string throws
            // InvalidCastException. It is in the current display unit, not in milliseconds.
            uint valueTimeInterval = ((uint)changeParameterValue);

            // The limits come from TimeIntervalRangeMap for the current unit: 1 to 60000 for
            // Millisecond and 1 to 24 for Hour, so 0, or 25 with unit Hour, fails.
            MainPanelModelDataUtility.ValidateRangeResult enumRange =
                ValidateRangeTimeInterval(valueTimeInterval, this.TimeIntervalUnit);
            if (enumRange != MainPanelModelDataUtility.ValidateRangeResult.EffectiveRange)
            {
                errorId = MainPanelModelDataUtility.ModelDataErrorId.ErrorRange;
                // outArgs holds the lower and upper limits formatted with the culture, such as 1
                // and 1440 for Minute, and TimeInterval is left unchanged.
                outArgs = new string[2];
                outArgs[0] = TimeIntervalRangeMap[this.TimeIntervalUnit].Item1.ToString(this.culture);
                outArgs[1] = TimeIntervalRangeMap[this.TimeIntervalUnit].Item2.ToString(this.culture);
                return false;
            }

            // Accepted input is converted from the current unit to Millisecond before storing, so
            // 2 with unit Minute becomes two minutes in milliseconds. Convert.ToInt32 cannot
            // overflow here because the range check caps the input at 86400.
            this.TimeInterval = (uint)MainPanelModelDataUtility.GetConvertTime(Convert.ToInt32(valueTimeInterval, this.culture), TimeUnitConvertMap[this.TimeIntervalUnit], TimeUnitConvertMap[SaveTargetTimeIntervalUnit.Millisecond]);
            return true;
        }

        /// <summary>
        /// 入力値の正当性をチェックする
        /// </summary>
        /// <param name="timeInterval">収集周期</param>
        /// <param name="timeIntervalUnit">収集周期表示単位</param>
        /// <returns>入力範囲チェック結果</returns>
        private static MainPanelModelDataUtility.ValidateRangeResult ValidateRangeTimeInterval(uint timeInterval, SaveTargetTimeIntervalUnit timeIntervalUnit)
        {
            // Both bounds are looked up for the given unit; a unit not in the map throws
            // KeyNotFoundException.
            return MainPanelModelDataUtility.CheckRange(timeInterval, TimeIntervalRangeMap[timeIntervalUnit].Item1, TimeIntervalRangeMap[timeIntervalUnit].Item2);
        }

        /// <summary>
        /// 収集周期変換単位を設定する
        /// </summary>
        /// <param name="changeParameterValue">収集周期変換単位</param>
        /// <param name="errorId">errorID</param>
        /// <param name="outArgs">可変引数文字列</param>
        /// <returns>true：変更あり、false：変更なし</returns>
        public bool ChangeTimeIntervalUnit(object changeParameterValue, out MainPanelModelDataUtility.ModelDataErrorId errorId, out string[] outArgs)
        {
            errorId = MainPanelModelDataUtility.ModelDataErrorId.None;
            outArgs = null;
            // The unit is cast without an IsEnumDefined check; an undeclared value throws
            // KeyNotFoundException at the TimeUnitConvertMap lookup, before anything changes.
            SaveTargetTimeIntervalUnit valueTimeIntervalUnit = (SaveTargetTimeIntervalUnit)changeParameterValue;
            // Switching the unit discards the previous interval and stores one unit of the new
            // kind in milliseconds, so the display afterwards reads 1. The new unit is used
            // directly here, so assigning TimeIntervalUnit afterwards does not affect the result.
            this.TimeInterval = (uint)MainPanelModelDataUtility.GetConvertTime(Convert.ToInt32((uint)1, this.culture), TimeUnitConvertMap[valueTimeIntervalUnit], TimeUnitConvertMap[SaveTargetTimeIntervalUnit.Millisecond]);
            this.TimeIntervalUnit = valueTimeIntervalUnit;
            return true;
        }
        #endregion 収集周期関連メソッド

        #region パラメータ→モデルコピー関連メソッド

        /// <summary>
        /// 保存対象データの保存先を保存先ビットから換算したinput値に置き換える
        /// </summary>
        /// <param name="recordingTarget">保存対象データの保存先</param>
        public void ChangeRecordingTargetForDeSerializer(ushort recordingTarget)
        {
            // The bit field is stored exactly as given, with no masking of bits above 3.
            this.RecordingTarget = recordingTarget;
        }

        /// <summary>
        /// 保存対象データの保存先をinput値から換算した保存先ビットに置き換える
        /// </summary>
        /// <param name="cameraState">カメラの収集状態</param>
        public void ChangeRecordingTargetForSerializer(SaveTargetRecordingTargetCollectFlag cameraState)
        {
            // The bit field is rebuilt from 0 rather than edited: device label and event history
            // are set, project data is cleared, and only the camera bit follows cameraState. A
            // Collect camera gives bits 0, 1 and 3, which is 11.
            ushort recordingTargetData = 0;
            recordingTargetData = MainPanelModelDataUtility.EditBitInUshort(recordingTargetData, (int)SaveTargetRecordingTargetBitIndex.DeviceLabel, Convert.ToBoolean(SaveTargetRecordingTargetCollectFlag.Collect, this.culture));
            recordingTargetData = MainPanelModelDataUtility.EditBitInUshort(recordingTargetData, (int)SaveTargetRecordingTargetBitIndex.EventHistory, Convert.ToBoolean(SaveTargetRecordingTargetCollectFlag.Collect, this.culture));
            recordingTargetData = MainPanelModelDataUtility.EditBitInUshort(recordingTargetData, (int)SaveTargetRecordingTargetBitIndex.ProjectData, Convert.ToBoolean(SaveTargetRecordingTargetCollectFlag.NotCollect, this.culture));
            recordingTargetData = MainPanelModelDataUtility.EditBitInUshort(recordingTargetData, (int)SaveTargetRecordingTargetBitIndex.Camera, Convert.ToBoolean(cameraState, this.culture));
            this.RecordingTarget = recordingTargetData;
        }

        /// <summary>
        /// 収集周期をcurrentTime値に置き換える
        /// </summary>
        /// <param name="timeInterval">収集周期</param>
        public void ChangeTimeIntervalForSerializer(uint timeInterval)
        {
            // The value is stored with no range check or unit conversion, while
            // TimeIntervalConverted and ChangeTimeInterval treat TimeInterval as milliseconds.
            this.TimeInterval = timeInterval;
        }

        /// <summary>
        /// 収集周期範囲単位をcurrentTimeIntervalUnit値に置き換える
        /// </summary>
        /// <param name="timeIntervalUnit">収集周期単位</param>
        public void ChangeTimeIntervalUnitForSerializer(ushort timeIntervalUnit)
        {
            // The number is cast without validation; a value above 3 is stored and later makes
            // TimeIntervalConverted, ChangeTimeInterval and ChangeTimeIntervalUnit throw
            // KeyNotFoundException.
            this.TimeIntervalUnit = (SaveTargetTimeIntervalUnit)timeIntervalUnit;
        }

        /// <summary>
        /// 使用デバイスラベルを収集するをcurrentIsCollectUsedDeviceLabel値に置き換える
        /// </summary>
        /// <param name="changeParameterValue">使用デバイスラベルを収集するの表示</param>
        /// <param name="errorId">errorID</param>
        /// <param name="outArgs">可変引数文字列</param>
        /// <returns>true：値の変更あり、false：値の変更なし</returns>
        internal bool ChangeIsCollectUsedDeviceLabel(object changeParameterValue, out MainPanelModelDataUtility.ModelDataErrorId errorId, out string[] outArgs)
        {
            errorId = MainPanelModelDataUtility.ModelDataErrorId.None;
            outArgs = null;
            // Anything other than a boxed bool throws InvalidCastException, and each successful
            // call reports a change.
            this.IsCollectUsedDeviceLabel = (bool)changeParameterValue;
            return true;
        }

        /// <summary>
        /// 収集プログラム設定、自動設定の有効、無効を置き換える
        /// </summary>
        /// <param name="changeParameterValue">trueの時はAuto falseの時はManual</param>
        /// <param name="errorId">errorID</param>
        /// <param name="outArgs">可変引数文字列</param>
        /// <returns>true：変更あり、false：変更なし</returns>
        internal bool ChangeAutoCollect(object changeParameterValue, out MainPanelModelDataUtility.ModelDataErrorId errorId, out string[] outArgs)
        {
            errorId = MainPanelModelDataUtility.ModelDataErrorId.None;
            outArgs = null;
            // True selects Auto and false Manual. Only a boxed bool is accepted, unlike
            // ChangeAutoCollectFromParameter.
            ProgramDesignationSetting.AutoEnabledType autoEnabledType = (bool)changeParameterValue ? ProgramDesignationSetting.AutoEnabledType.Auto : ProgramDesignationSetting.AutoEnabledType.Manual;
            // When the mode already matches, the program list is left untouched and the call still
            // returns true.
            if (autoEnabledType == this.ProgramDesignationSetting.IsAutoEnabled)
            {
                return true;
            }

            // If the nested setting refuses the switch, the program list is not touched and false
            // is returned with errorId None.
            if (!this.ProgramDesignationSetting.ChangeIsAutoEnabled(autoEnabledType))
            {
                return false;
            }

            // After a switch to Manual the program list gets AutoSettingAuditEnabled with Closing;
            // after a switch to Auto every program entry is disabled.
            if ((ushort)this.ProgramDesignationSetting.IsAutoEnabled == (ushort)ProgramDesignationSetting.AutoEnabledType.Manual)
            {
                this.ProgramDesignationSetting.ProgramInfoList.AutoSettingAuditEnabled(ProgramInfoList.AutoEnableSetType.Closing);
            }
            else
            {
                this.ProgramDesignationSetting.ProgramInfoList.ChangeAllProgramInfoEnabled(false);
            }

            return true;
        }

        /// <summary>
        /// 収集ユニット設定、自動設定の有効、無効をパラメータから得た値でを置き換える
        /// </summary>
        /// <param name="changeParameterValue">trueの時はAuto falseの時はManual</param>
        /// <param name="errorId">errorID</param>
        /// <param name="outArgs">可変引数文字列</param>
        /// <returns>true：変更あり、false：変更なし</returns>
        internal bool ChangeAutoCollectFromParameter(object changeParameterValue, out MainPanelModelDataUtility.ModelDataErrorId errorId, out string[] outArgs)
        {
            errorId = MainPanelModelDataUtility.ModelDataErrorId.None;
            outArgs = null;
            UnitDesignationSetting.AutoEnabledType autoEnabledType = UnitDesignationSetting.AutoEnabledType.Manual;
            // A bool maps true to Auto, and a ushort is cast straight to the enum without a check;
            // any other value, including null, falls back to Manual.
            switch (changeParameterValue)
            {
                case bool valueBool:
                    autoEnabledType = valueBool ? UnitDesignationSetting.AutoEnabledType.Auto : UnitDesignationSetting.AutoEnabledType.Manual;
                    break;
                case ushort valueUShort:
                    autoEnabledType = (UnitDesignationSetting.AutoEnabledType)valueUShort;
                    break;
                default:
                    break;
            }

            // This is the same sequence as ChangeAutoCollect applied to UnitDesignationSetting:
            // nothing changes when the mode already matches, and false is returned if the nested
            // change is refused.
            if (autoEnabledType == this.UnitDesignationSetting.IsAutoEnabled)
            {
                return true;
            }

            if (!this.UnitDesignationSetting.ChangeIsAutoEnabled(autoEnabledType))
            {
                return false;
            }

            // Manual leads to AutoSettingAuditEnabled with Closing on the unit list; Auto disables
            // every unit entry.
            if ((ushort)this.UnitDesignationSetting.IsAutoEnabled == (ushort)UnitDesignationSetting.AutoEnabledType.Manual)
            {
                this.UnitDesignationSetting.UnitInfoList.AutoSettingAuditEnabled(UnitInfoList.AutoEnableSetType.Closing);
            }
            else
            {
                this.UnitDesignationSetting.UnitInfoList.ChangeAllUnitInfoEnabled(false);
            }

            return true;
        }

        #endregion パラメータ→モデルコピー関連メソッド

        #region ネストクラス変更
        /// <summary>
        /// デバイスラベルリスト指定設定変更を行う
        /// </summary>
        /// <param name="deviceLabelListDesignationSetting">デバイスラベルリスト指定設定</param>
        /// <param name="errorId">errorID</param>
        /// <param name="outArgs">可変引数文字列</param>
        /// <returns>true：変更あり、false：変更なし</returns>
        public bool ChangeDeviceLabelListDesignationSetting(DeviceLabelListDesignationSetting deviceLabelListDesignationSetting, out MainPanelModelDataUtility.ModelDataErrorId errorId, out string[] outArgs)
        {
            errorId = MainPanelModelDataUtility.ModelDataErrorId.None;
            outArgs = null;
            // The passed object replaces the nested setting by reference, so later changes the
            // caller makes to it show here. A null argument makes
            // IsCollectDeviceLabelInManualCollection throw NullReferenceException.
            this.DeviceLabelListDesignationSetting = deviceLabelListDesignationSetting;
            return true;
        }

        /// <summary>
        /// デバイス個別指定設定変更を行う
        /// </summary>
        /// <param name="deviceIndividualDesignationSetting">デバイス個別指定設定</param>
        /// <param name="errorId">errorID</param>
        /// <param name="outArgs">可変引数文字列</param>
        /// <returns>true：変更あり、false：変更なし</returns>
        public bool ChangeDeviceIndividualDesignationsetting(DeviceIndividualDesignationSetting deviceIndividualDesignationSetting, out MainPanelModelDataUtility.ModelDataErrorId errorId, out string[] outArgs)
        {
            errorId = MainPanelModelDataUtility.ModelDataErrorId.None;
            outArgs = null;
            // The nested setting is replaced by reference with no validation; RestoreDefault later
            // resets whichever instance is held.
            this.DeviceIndividualDesignationSetting = deviceIndividualDesignationSetting;
            return true;
        }
        #endregion

        #region 実行前入力チェック
        /// <summary>
        /// SFC関連の実行前入力チェック
        /// </summary>
        /// <returns>true：問題なし　／　false：問題あり（実行できない状態）</returns>
        public bool CheckSfcSetting()
        {
            // SfcSetting is checked only when used device labels are collected and program
            // designation is Auto; every other combination passes without looking at SfcSetting.
            if (!this.IsCollectUsedDeviceLabel || (this.ProgramDesignationSetting.IsAutoEnabled != ProgramDesignationSetting.AutoEnabledType.Auto))
            {
                return true;
            }

            return this.SfcSetting.CheckSfcSetting();
        }

        #endregion
    }
}

/*
 * Models one save trigger row: the bit device that fires it, the trigger type, a timeout with its
 * display unit, a comment, and a fixed write target derived from the setting number and row index.
 * The timeout is kept in seconds. ConvertTime turns text entered in the selected unit into
 * seconds, ChangeTimeout range-checks and stores it, and TimeoutTimeConverted and TimeoutRange
 * present it back in the selected unit. The Change methods check their input and report through a
 * ModelDataErrorId, leaving the stored value as it was when they reject it. A row counts as set
 * only when a designated device is present, and IsRequiredExBlock62h also requires the Timeout
 * type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using Recording.BusinessLogicLayer.Function.Setting.DeviceValidation;
using Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData;
using Recording.BusinessLogicLayer.ModelData.Common;
using Recording;

namespace Recording.BusinessLogicLayer.ModelData.Setting.MainPanel
{
    /// <summary>
    /// 保存トリガデータのモデルデータ。
    /// </summary>
    public class SaveTriggerData
    {
        #region Constants (for GUI)

        /// <summary>
        /// 指定デバイスの初期値を保持する定数。
        /// 指定デバイスの何も指定されない状態とするため、nullで初期化することを想定。
        /// </summary>
        private const DeviceLocationWithBitDesignation DesignatedDeviceDefault = null;
        /// <summary>
        /// トリガタイプの初期値を保持する定数。
        /// </summary>
        private const MainPanelModelDataUtility.SavePeriodTriggerType TriggerTypeDefault = MainPanelModelDataUtility.SavePeriodTriggerType.Raise;

        /// <summary>
        /// トリガコメントの初期値を保持する定数。
        /// </summary>
        private const string TriggerCommentDefault = "";

        #endregion

        #region Constants (for validate)

        /// <summary>
        /// タイムアウト時間の初期値を保持する定数。
        /// </summary>
        public const uint TimeoutTimeDefault = 30;
        /// <summary>
        /// タイムアウト単位の初期値を保持する定数。
        /// </summary>
        public const TimeoutTimeUnit TimeoutTimeUnitDefault = TimeoutTimeUnit.Second;

        /// <summary>
        /// トリガコメントの最大文字列長を保持する定数。
        /// </summary>
        private const int TriggerCommentMatchStringLength = 64;

        /// <summary>
        /// トリガコメントの禁止文字パターンを保持する定数。
        /// </summary>
        private const String TriggerCommentMatchString =
            "[\\u0000-\\u001F\\u0080-\\u009F\\u00A0-\\u00BF\\u2028-\\u2029\\uFFFE-\\uFFFF]";

        #endregion

        /// <summary>
        /// 保存トリガ起動の動作開始アドレスの保存トリガオフセット値を保持する定数。
        /// </summary>
        private const int SaveTriggerOffset = 7;

        #region BackUp Data 値の初期値を持つデータ

        /// <summary>
        /// 保存トリガデータの端子割り当て先デバイスの初期値。
        /// </summary>
        internal readonly DeviceLocationWithBitDesignation WriteTargetDevice;

        #endregion

        #region properties

        /// <summary>
        /// 保存トリガ時間単位ごとの設定可能範囲マップ。
        /// </summary>
        public static readonly Dictionary<TimeoutTimeUnit, Tuple<UInt32, UInt32>> TimeoutTimeRangeMap
            = new Dictionary<TimeoutTimeUnit, Tuple<UInt32, uint>>()
        {
            { TimeoutTimeUnit.Second,   Tuple.Create(1U, 86400U) },
            { TimeoutTimeUnit.Minute,   Tuple.Create(1U, 1440U) },
            { TimeoutTimeUnit.Hour,     Tuple.Create(1U, 24U) },
        };
        /// <summary>
        /// 保存トリガ時間単位に対する時間変換単位のマップ。
        /// </summary>
        private static readonly Dictionary<TimeoutTimeUnit, MainPanelModelDataUtility.ConvertTimeUnit> TimeoutTimeUnitConvertMap
            = new Dictionary<TimeoutTimeUnit, MainPanelModelDataUtility.ConvertTimeUnit>()
        {
            { TimeoutTimeUnit.Second,   MainPanelModelDataUtility.ConvertTimeUnit.Second },
            { TimeoutTimeUnit.Minute,   MainPanelModelDataUtility.ConvertTimeUnit.Minute },
            { TimeoutTimeUnit.Hour,     MainPanelModelDataUtility.ConvertTimeUnit.Hour },
        };

        /// <summary>
        /// 関連付けられている指定デバイス。
        /// </summary>
        internal DeviceLocationWithBitDesignation DesignatedDevice
        {
            // Null means no device is assigned. IsSet and IsRequiredExBlock62h rely on that, and
            // only the ChangeDesignatedDevice overloads and RestoreDefault write it.
            get;
            private set;
        }
        /// <summary>
        /// トリガの通し番号。
        /// </summary>
        public int Index
        {
            // Row position given to the constructor, which also becomes the last argument of
            // WriteTargetDevice; the parameterless constructor leaves it at 0.
            get;
            private set;
        }
        /// <summary>
        /// トリガタイプ。
        /// </summary>
        public MainPanelModelDataUtility.SavePeriodTriggerType TriggerType
        {
            // Written only by ChangeTriggerType after its allowed-value check and by
            // RestoreDefault.
            get;
            private set;
        }
        /// <summary>
        /// 保存トリガ時間（秒）を設定されている単位に変換した値を返す。
        /// </summary>
        public UInt32 TimeoutTimeConverted
        {
            // TimeoutTime is held in seconds, so this converts it into the selected unit for
            // display; for example, 120 seconds with Minute selected shows as 2.
            get
            {
                return (UInt32)MainPanelModelDataUtility.GetConvertTime(
                    (int)TimeoutTime, TimeoutTimeUnitConvertMap[TimeoutTimeUnit.Second],
                    TimeoutTimeUnitConvertMap[TimeoutTimeUnitValue]
                );
            }
        }
        /// <summary>
        /// 設定されている単位での保存トリガ時間の設定可能範囲を返す。
        /// </summary>
        public Tuple<uint, uint> TimeoutRange
        {
            get
            {
                // Limits are in the selected unit (1 to 86400 seconds, 1 to 1440 minutes, or 1 to
                // 24 hours), each a full day. They feed the range message, while ChangeTimeout
                // itself checks seconds.
                return TimeoutTimeRangeMap[TimeoutTimeUnitValue];
            }
        }
        /// <summary>
        /// 保存トリガ時間単位に対する与えられた値を返す。
        /// </summary>
        public TimeoutTimeUnit TimeoutTimeUnitValue
        {
            // Selects only how the timeout is entered and shown; the stored TimeoutTime stays in
            // seconds.
            get;
            private set;
        }
        /// <summary>
        /// 保存トリガ時間。
        /// </summary>
        public UInt32 TimeoutTime
        {
            // Held in seconds whatever unit is selected; starts at 30.
            get;
            private set;
        } = TimeoutTimeDefault;
        /// <summary>
        /// トリガコメント。
        /// </summary>
        public string TriggerComment
        {
            get;
            private set;
        } = TriggerCommentDefault;

        #endregion

        #region const

        /// <summary>
        /// 保存トリガ-タイムアウト時間 単位。
        /// </summary>
        public enum TimeoutTimeUnit : ushort
        {
            /// <summary>
            /// s : sec
            /// </summary>
            Second,
            /// <summary>
            /// m : min
            /// </summary>
            Minute,
            /// <summary>
            /// h : hour
            /// </summary>
            Hour,
        }

        #endregion

        /// <summary>
        /// 保存トリガタイプ初期値
        /// </summary>
        public static MainPanelModelDataUtility.SavePeriodTriggerType SavePeriodTriggerTypeDefault
        {
            get
            {
                // Same value as the private TriggerTypeDefault constant used by RestoreDefault.
                return MainPanelModelDataUtility.SavePeriodTriggerType.Raise;
            }
        }

        /// <summary>
        /// EX_Blockレコード種別62hが必要かを判定する。
        /// </summary>
        public bool IsRequiredExBlock62h
        {
            get
            {
                // Needs both a designated device and the Timeout trigger type; SaveTriggerSetting
                // collects the rows that meet this into TriggerDataEx.
                return IsSet() && (TriggerType == MainPanelModelDataUtility.SavePeriodTriggerType.Timeout);
            }
        }

        /// <summary>
        /// 保存トリガ情報クラスのデフォルトコンストラクタ。
        /// </summary>
        public SaveTriggerData() { }

        /// <summary>
        /// 保存トリガ情報クラスのコンストラクタ。
        /// </summary>
        /// <param name="rowIndex">行番号</param>
        /// <param name="settingNo">設定No</param>
        public SaveTriggerData(int rowIndex, int settingNo)
        {
            // Unlike the parameterless constructor, this one fixes Index and WriteTargetDevice,
            // which RestoreDefault never changes afterwards.
            Index = rowIndex;

            // The station number comes from a shared holder, so the entity data must be loaded
            // before any trigger row is built.
            UInt16 masterRecorderStationNumber
                = EntityDataHolder.Instance.EntityData.MasterRecorderUnit.IONumber;

            // Address is the recording operation start address for this setting number plus 7.
            int saveTriggerRequestAddress =
                MainPanelModelDataUtility.RecordingOperationStartAddressMap[settingNo]
                + SaveTriggerOffset;

            var recorderDeviceLocation =
                DeviceSpecification.DeviceSpecificationUnG;

            // Integer division by 16 groups station numbers in blocks of 16, so stations 48 and 50
            // both give 3. The row index is narrowed to a byte as the final argument, giving each
            // row its own value at the same address.
            WriteTargetDevice = new DeviceLocationWithBitDesignation(
                (UInt32)saveTriggerRequestAddress, masterRecorderStationNumber / 16u,
                recorderDeviceLocation.DeviceCode, recorderDeviceLocation.ExtensionCode,
                (byte)rowIndex);
        }

        /// <summary>
        /// 各データを初期化する。
        /// </summary>
        public void RestoreDefault()
        {
            // Resets every editable field, the designated device included, but not Index or
            // WriteTargetDevice.
            TriggerType = TriggerTypeDefault;
            TimeoutTime = TimeoutTimeDefault;
            TimeoutTimeUnitValue = TimeoutTimeUnitDefault;
            TriggerComment = TriggerCommentDefault;
            DesignatedDevice = DesignatedDeviceDefault;
        }

        /// <summary>
        /// 設定されている単位の時間を秒に変換する。
        /// </summary>
        /// <param name="timeoutArg">Timeout時間</param>
        /// <param name="convertedTime">(out) 変換後の時間</param>
        /// <returns>変換結果(変換後の値はout引数を参照)</returns>
        public MainPanelModelDataUtility.ModelDataErrorId ConvertTime(string timeoutArg,
            out uint convertedTime)
        {
            // 先に整数値チェック
            int time;

            // The invariant culture keeps parsing independent of the machine's locale. Non-numeric
            // text, decimals, or values outside the int range give ErrorRange with a time of 0.
            if (!int.TryParse(timeoutArg, NumberStyles.Integer,
                CultureInfo.InvariantCulture, out time))
            {
                convertedTime = 0;
                return MainPanelModelDataUtility.ModelDataErrorId.ErrorRange;
            }

            // Converts from the selected unit into seconds without a range check; for example, 5
            // entered with Minute selected becomes 300. The range is checked later by
            // ChangeTimeout.
            convertedTime = (uint)MainPanelModelDataUtility.GetConvertTime((int)time,
                                                            TimeoutTimeUnitConvertMap[TimeoutTimeUnitValue],
                                                            TimeoutTimeUnitConvertMap[TimeoutTimeUnit.Second]);

            return MainPanelModelDataUtility.ModelDataErrorId.None;
        }

        /// <summary>
        /// 保存トリガタイプを変更する。
        /// </summary>
        /// <param name="triggerTypeArg">新しいトリガタイプ
        ///   (<see cref="MainPanelModelDataUtility.SavePeriodTriggerType"/> への変換を試みる)</param>
        /// <param name="errorId">(out) エラーID</param>
        /// <param name="outArgs">(out) メッセージ引数</param>
        /// <returns></returns>
        public bool ChangeTriggerType(Object triggerTypeArg, out MainPanelModelDataUtility.ModelDataErrorId errorId, out string[] outArgs)
        {
            // Both out values are set before validation so every return path leaves them assigned;
            // outArgs is two empty strings whether or not the change succeeds.
            errorId = MainPanelModelDataUtility.ModelDataErrorId.None;
            outArgs = new string[] { string.Empty, string.Empty };

            // Unboxing requires a boxed UInt16; a boxed int, for example, throws
            // InvalidCastException instead of returning ErrorRange.
            UInt16 type = (UInt16)triggerTypeArg;

            // Only Raise, Fall and Timeout are accepted; any other number yields ErrorRange and
            // leaves TriggerType as it was.
            if (!(new HashSet<UInt16>() {
                (UInt16)MainPanelModelDataUtility.SavePeriodTriggerType.Raise,
                (UInt16)MainPanelModelDataUtility.SavePeriodTriggerType.Fall,
                (UInt16)MainPanelModelDataUtility.SavePeriodTriggerType.Timeout,
            }.Contains(type)))
            {
                errorId = MainPanelModelDataUtility.ModelDataErrorId.ErrorRange;
                return false;
            }

            TriggerType = (MainPanelModelDataUtility.SavePeriodTriggerType)triggerTypeArg;

            return true;
        }

        /// <summary>
        /// 指定した値へのタイムアウト時刻変更を適用する。
        /// </summary>
        /// <param name="convertedTime">秒に変換されたタイムアウト時刻</param>
        /// <returns>エラー情報</returns>
        public MainPanelModelDataUtility.ModelDataErrorId ChangeTimeout(uint convertedTime)
        {
            // Uses the seconds range, 1 to 86400, because convertedTime is already in seconds; so
            // 25 hours (90000 seconds) is rejected, while 24 hours (86400) is accepted.
            Tuple<uint, uint> tupleTime
                                = TimeoutTimeRangeMap[TimeoutTimeUnit.Second];

            if ((convertedTime < tupleTime.Item1) || (convertedTime > tupleTime.Item2))
            {
                return MainPanelModelDataUtility.ModelDataErrorId.ErrorRange;
            }

            TimeoutTime = convertedTime;

            return MainPanelModelDataUtility.ModelDataErrorId.None;
        }

        /// <summary>
        /// 単位を変更する。
        /// </summary>
        /// <param name="unitArg">保存トリガタイムアウト時間単位</param>
        /// <param name="isRequireedTimeoutReset">タイムアウト時間を1単位にリセットするか</param>
        /// <returns>エラー情報</returns>
        public MainPanelModelDataUtility.ModelDataErrorId ChangeUnit(UInt16 unitArg, bool isRequireedTimeoutReset = true)
        {
            var errorId = MainPanelModelDataUtility.ModelDataErrorId.None;

            // Only the three defined units pass; any other number returns ErrorRange before
            // anything changes.
            if (!(new HashSet<UInt16>() {
                (UInt16)TimeoutTimeUnit.Second,
                (UInt16)TimeoutTimeUnit.Minute,
                (UInt16)TimeoutTimeUnit.Hour,
            }.Contains(unitArg)))
            {
                return MainPanelModelDataUtility.ModelDataErrorId.ErrorRange;
            }

            // The unit is stored first, so the reset below converts one unit of the new unit.
            TimeoutTimeUnitValue = (TimeoutTimeUnit)unitArg;

            // With the reset, the timeout becomes one unit expressed in seconds, such as 3600 for
            // Hour. Without it, the seconds value is kept and only its display through
            // TimeoutTimeConverted changes.
            if (isRequireedTimeoutReset)
            {
                TimeoutTime = (uint)MainPanelModelDataUtility.GetConvertTime((int)1,
                                                                TimeoutTimeUnitConvertMap[TimeoutTimeUnitValue],
                                                                TimeoutTimeUnitConvertMap[TimeoutTimeUnit.Second]);
            }

            return errorId;
        }

        /// <summary>
        /// Casts the argument to string, checks it against the 64 character limit and the forbidden
        /// character pattern, and stores it only if both pass. Either failure is reported as
        /// ErrorProhibitedCharacter, and outArgs stays null.
        /// </summary>
        public bool ChangeTriggerComment(
            Object triggerCommentArg, out MainPanelModelDataUtility.ModelDataErrorId errorId, out string[] outArgs)
        {
            errorId = MainPanelModelDataUtility.ModelDataErrorId.None;
            outArgs = null;

            string triggerComment = (string)triggerCommentArg;

            if (!ValidateTriggerComment(triggerComment))
            {
                errorId = MainPanelModelDataUtility.ModelDataErrorId.ErrorProhibitedCharacter;
                return false;
            }

            TriggerComment = triggerComment;

            return true;
        }

        /// <summary>
        /// 設定が行われているかどうかを返す。
        /// </summary>
        /// <returns> true - 設定済み
        ///           false - 未設定
        /// </returns>
        public bool IsSet()
        {
            // Only the presence of a designated device counts; type, timeout and comment play no
            // part.
            if (DesignatedDevice == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 新しい指定デバイスを設定する。
        /// <br />整合性の確認はしないので、
        /// <see cref="ChangeDesignatedDevice(object,out MainPanelModelDataUtility.ModelDataErrorId,out string[])" />
        /// を利用すること。
        /// </summary>
        /// <param name="designatedDevice">新しい指定デバイス</param>
        /// <returns></returns>
        internal bool ChangeDesignatedDevice(DeviceLocationWithBitDesignation designatedDevice)
        {
            // Assigns without parsing or range checks and returns true; passing null clears the
            // device, so the row reads as not set.
            DesignatedDevice = designatedDevice;

            return true;
        }

        /// <summary>
        /// 新しい指定デバイスを設定する。
        /// </summary>
        /// <param name="designatedDeviceArg">新しい指定デバイス(文字列)</param>
        ///   <br />デバイスA001.01 など。
        /// <param name="errorId">(out) エラー情報</param>
        /// <param name="outArgs">out エラーメッセージ引数</param>
        /// <returns> true - 変更成功
        ///           false - 変更失敗
        /// </returns>
        public bool ChangeDesignatedDevice(Object designatedDeviceArg,
            out MainPanelModelDataUtility.ModelDataErrorId errorId, out string[] outArgs)
        {
            // Defaults are set first so the early returns below leave the out values assigned.
            errorId = MainPanelModelDataUtility.ModelDataErrorId.None;
            outArgs = null;

            string designatedDeviceText = (string)designatedDeviceArg;

            // 空白の場合は初期状態に戻す
            if (string.IsNullOrEmpty(designatedDeviceText))
            {
                // Empty or null text clears the whole row through RestoreDefault, not only the
                // device, so the type, timeout, unit and comment also return to their defaults.
                RestoreDefault();
                return true;
            }

            // Parsing accepts only the devices listed as usable for trigger settings, read as bit
            // devices in the global device category.
            List<Device> supportDevices = DeviceDefinition.Instance.SupportDeviceListForTriggerSetting;
            
            DeviceLocationWithBitDesignation designatedDevice;
            DeviceValidator.ErrorId outErrorId;
            Range range;

            // On an out-of-range failure, range carries the valid device number span used to build
            // the message arguments below.
            bool result = DeviceValidator.TryParseForBitDevice(designatedDeviceText,
                                                               supportDevices,
                                                               0,
                                                               out designatedDevice,
                                                               DeviceSpecification.DeviceCategory.GlobalDevice,
                                                               out outErrorId,
                                                               out range);

            // 解析に失敗した場合の設定エラー
            if (!result)
            {
                // Only these three parse errors are mapped to model error IDs.
                switch (outErrorId)
                {
                    case DeviceValidator.ErrorId.MI_00130000: // デバイス名にエラー箇所が見つかった
                        // ErrorIdにより、文字が不適切であることを知らせる
                        errorId = MainPanelModelDataUtility.ModelDataErrorId.ErrorDeviceName;
                        break;
                    case DeviceValidator.ErrorId.EmptyCollectionRange:
                        // 値が空である
                        errorId = MainPanelModelDataUtility.ModelDataErrorId.EmptyCollectionRange;
                        break;
                    case DeviceValidator.ErrorId.OutOfCollectionRange: // 設定可能範囲を超過した
                        // 入力したデバイスの範囲を返す
                        errorId = MainPanelModelDataUtility.ModelDataErrorId.OutOfCollectionRange;

                        // The clones keep the parsed device's kind and replace only the number, so
                        // the message shows the valid span in the notation the user typed; a
                        // missing upper bound uses the lower bound for both ends.
                        var argsDeviceMin = (DeviceLocationWithBitDesignation)designatedDevice.Clone();
                        argsDeviceMin.DeviceNo = range.LowerBound;
                        var argsDeviceMax = (DeviceLocationWithBitDesignation)designatedDevice.Clone();
                        argsDeviceMax.DeviceNo = (range.UpperBound ?? range.LowerBound);
                        // For bit-designated input the bounds are shown with bits 0 and 15,
                        // covering the full word at each end.
                        if (designatedDevice.IsBitDesignated)
                        {
                            argsDeviceMin.BitDesignation = 0;
                            argsDeviceMax.BitDesignation = 15;
                        }
                        outArgs = new String[] { argsDeviceMin.ToString(), argsDeviceMax.ToString()};

                        break;
                    default:
                        break;
                }
                return false;
            }

            // 有効範囲外のデバイスはエラー
            if (!designatedDevice.DeviceNoIsWithinValidRange())
            {
                // A device that parses but whose number lies outside the valid range is rejected
                // here, and nothing is stored.
                errorId = MainPanelModelDataUtility.ModelDataErrorId.ErrorDeviceOutOfValidRange;
                return false;
            }

            // 変更成功
            this.DesignatedDevice = designatedDevice;
            return true;
        }

        /// <summary>
        /// トリガコメントとして規定されている文字列か検証する。
        /// </summary>
        /// <param name="inputString">入力された文字列</param>
        /// <returns> true - 正常な文字列 
        ///           false - 制限に引っかかる文字列
        /// </returns>
        private static bool ValidateTriggerComment(String inputString)
        {
            // The length limit of 64 is checked before the forbidden character pattern, so an
            // over-long comment fails here whatever characters it holds.
            if (!MainPanelModelDataUtility.CheckLength(inputString, TriggerCommentMatchStringLength))
            {
                return false;
            }

            if (!MainPanelModelDataUtility.CheckProhibit(inputString, TriggerCommentMatchString))
            {
                return false;
            }

            return true;
        }
    }
}

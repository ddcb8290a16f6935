/*
 * Holds one save-period trigger: a bit device chosen by the user, the condition (TriggerType) used
 * to watch it, and a fixed write-target device built from the setting number and row. The numbered
 * constructor builds WriteTargetDevice once. RestoreDefault and the two ChangeDesignatedDevice
 * overloads manage DesignatedDevice, and IsSet reports whether a device is present. The public
 * ChangeDesignatedDevice parses user text, turns validator errors into model error ids and fills
 * outArgs for messages. Only TriggerType carries DataMember, so neither device is part of the data
 * contract.
 */
using System.Runtime.Serialization;
using Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData;
using Recording.BusinessLogicLayer.Function.Setting.DeviceValidation;
using Recording.BusinessLogicLayer.ModelData.Common;
namespace Recording.BusinessLogicLayer.ModelData.Setting.MainPanel
{
    /// <summary>
    ///  保存期間トリガデータを管理するクラスです。
    /// </summary>
    [DataContract]
    public class SavePeriodTriggerData
    {
        /// <summary>デバイス入力のデフォルト値です。</summary>
        private const DeviceLocationWithBitDesignation DesignatedDeviceDefault = null;
        /// <summary>トリガ条件のデフォルト値です。</summary>
        private const MainPanelModelDataUtility.SavePeriodTriggerType TriggerTypeDefault = MainPanelModelDataUtility.SavePeriodTriggerType.Raise;
        /// <summary>記録起動トリガデバイスのデバイス番号オフセットを表します。</summary>
        private const int RecordingTriggerOffset = 6;
        /// <summary>書き込み対象デバイスです。</summary>
        internal readonly DeviceLocationWithBitDesignation WriteTargetDevice;

        /// <summary>デバイス入力値を取得します。</summary>
        internal DeviceLocationWithBitDesignation DesignatedDevice { get; private set; }

        /// <summary>
        /// 監視条件を取得します。
        /// </summary>
        [DataMember]
        public MainPanelModelDataUtility.SavePeriodTriggerType TriggerType { get; private set; }

        /// <summary>
        /// <see cref="SavePeriodTriggerData"/>クラスの、新しいインスタンスを初期化します。
        /// </summary>
        public SavePeriodTriggerData()
        {
        }

        /// <summary>
        /// <see cref="SavePeriodTriggerData"/>クラスの、新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="rowIndex">データ行位置</param>
        /// <param name="settingNo">設定番号</param>
        public SavePeriodTriggerData(int rowIndex, int settingNo)
        {
            // The IO number is divided by 16 with integer division, so 32 and 47 both give 2 as
            // the second argument of the location.
            ushort IONumber = EntityDataHolder.Instance.EntityData.MasterRecorderUnit.IONumber;
            // The device number is the start address that RecordingOperationStartAddressMap holds
            // for settingNo, plus RecordingTriggerOffset (6); a start address of 100 gives 106. A
            // settingNo missing from the map throws KeyNotFoundException.
            int deviceNo = (int)(MainPanelModelDataUtility.RecordingOperationStartAddressMap[settingNo] + RecordingTriggerOffset);
            DeviceSpecification deviceSpecification = DeviceSpecification.DeviceSpecificationUnG;
            // rowIndex is narrowed to a byte, so values above 255 wrap. Instances made by the
            // parameterless constructor leave WriteTargetDevice null.
            this.WriteTargetDevice = new DeviceLocationWithBitDesignation((uint)deviceNo, IONumber / 16u, deviceSpecification.DeviceCode, deviceSpecification.ExtensionCode, (byte)rowIndex);
        }

        /// <summary>
        /// データのデフォルト値設定を行います。
        /// </summary>
        public void RestoreDefault()
        {
            // Both values are reset together, so clearing the device with an empty string also
            // sets the condition back to Raise.
            this.TriggerType = TriggerTypeDefault;
            this.DesignatedDevice = DesignatedDeviceDefault;
        }

        /// <summary>
        /// 監視条件を設定します。
        /// </summary>
        /// <param name="triggerType">監視条件</param>
        /// <param name="errorId">入力値エラー</param>
        /// <param name="outArgs">可変パラメータ文字列</param>
        /// <returns>true：変更あり、false：変更なし</returns>
        public bool ChangeTriggerType(object triggerType, out MainPanelModelDataUtility.ModelDataErrorId errorId, out string[] outArgs)
        {
            errorId = MainPanelModelDataUtility.ModelDataErrorId.None;
            outArgs = null;

            // No range check is made; a boxed value of another type throws InvalidCastException.
            this.TriggerType = (MainPanelModelDataUtility.SavePeriodTriggerType)triggerType;
            return true;
        }

        /// <summary>
        /// このインスタンスにデバイスがセットされているかを返します。
        /// </summary>
        /// <returns>true：デバイスがセットされている／false：デバイスは未設定</returns>
        public bool IsSet()
        {
            // DesignatedDevice is null on a fresh instance, after RestoreDefault and after a null
            // or empty input string.
            if (this.DesignatedDevice == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// バックアップデータの管理対象デバイスを設定します
        /// エラーチェックは挟みません
        /// </summary>
        /// <param name="designatedDevice">管理対象デバイス</param>
        /// <returns>true：変更あり、false：変更なし</returns>
        internal bool ChangeDesignatedDevice(DeviceLocationWithBitDesignation designatedDevice)
        {
            // No parsing or range check is run; a null argument clears the device but leaves
            // TriggerType as it is.
            this.DesignatedDevice = designatedDevice;

            return true;
        }

        /// <summary>
        /// 管理対象デバイスを変更します。
        /// </summary>
        /// <param name="designatedDeviceArg">管理対象デバイス</param>
        /// <param name="errorId">入力値エラー</param>
        /// <param name="outArgs">可変パラメータ文字列</param>
        /// <returns>true：変更あり、false：変更なし</returns>
        public bool ChangeDesignatedDevice(object designatedDeviceArg, out MainPanelModelDataUtility.ModelDataErrorId errorId, out string[] outArgs)
        {
            errorId = MainPanelModelDataUtility.ModelDataErrorId.None;
            outArgs = null;

            // The argument must be a string or null; null or empty takes the reset path and counts
            // as a change.
            string designatedDeviceStr = (string)designatedDeviceArg;
            if (string.IsNullOrEmpty(designatedDeviceStr))
            {
                this.RestoreDefault();
                return true;
            }

            // Only bit devices from the trigger-setting device list in the global device category
            // are accepted; on failure criticalError and validRange describe why.
            var supportTriggerSettingDeviceList = DeviceDefinition.Instance.SupportDeviceListForTriggerSetting;
            DeviceLocationWithBitDesignation parsedDevice;
            DeviceValidator.ErrorId criticalError;
            Range validRange;
            if (!DeviceValidator.TryParseForBitDevice(designatedDeviceStr, supportTriggerSettingDeviceList, 0, out parsedDevice, DeviceSpecification.DeviceCategory.GlobalDevice, out criticalError, out validRange))
            {
                // Validator errors not listed here leave errorId at None, while the method still
                // returns false.
                switch (criticalError)
                {
                    case DeviceValidator.ErrorId.MI_00130000:
                        errorId = MainPanelModelDataUtility.ModelDataErrorId.ErrorDeviceName;
                        break;

                    case DeviceValidator.ErrorId.EmptyCollectionRange:
                        errorId = MainPanelModelDataUtility.ModelDataErrorId.EmptyCollectionRange;
                        break;

                    case DeviceValidator.ErrorId.OutOfCollectionRange:
                        errorId = MainPanelModelDataUtility.ModelDataErrorId.OutOfCollectionRange;
                        // The clones keep the parsed device's form while their numbers are swapped
                        // for the range bounds, so outArgs holds two device strings. With no upper
                        // bound, both strings show the lower bound.
                        DeviceLocationWithBitDesignation minimumThresholdDevice = (DeviceLocationWithBitDesignation)parsedDevice.Clone();
                        minimumThresholdDevice.DeviceNo = validRange.LowerBound;
                        DeviceLocationWithBitDesignation maximumThresholdDevice = (DeviceLocationWithBitDesignation)parsedDevice.Clone();
                        maximumThresholdDevice.DeviceNo = validRange.UpperBound ?? validRange.LowerBound;
                        // For a bit-designated input the bounds also span bits 0 to 15.
                        if (parsedDevice.IsBitDesignated)
                        {
                            minimumThresholdDevice.BitDesignation = 0;
                            maximumThresholdDevice.BitDesignation = 15;
                        }

                        outArgs = new string[2] { minimumThresholdDevice.ToString(), maximumThresholdDevice.ToString() };
                        break;
                    default:
                        break;
                }

                return false;
            }

            if (!parsedDevice.DeviceNoIsWithinValidRange())
            {
                errorId = MainPanelModelDataUtility.ModelDataErrorId.ErrorDeviceOutOfValidRange;
                return false;
            }

            // The device changes only after both checks pass; every failure path keeps the
            // previous device.
            this.DesignatedDevice = parsedDevice;
            return true;
        }
    }
}

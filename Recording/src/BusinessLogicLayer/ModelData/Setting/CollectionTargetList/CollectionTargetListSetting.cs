/*
 * Builds the collection target summary for a recording setting. The constructor asks the device
 * mapping singleton for the target list of the given setting and turns each mapping item into a
 * device entry. It drops entries whose start device is unknown and sorts the rest. It then copies
 * the three label sizes and the total size. Last, it derives a flag telling whether any
 * designation refers to programs that are unconverted or no longer collection targets.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData;

namespace Recording.BusinessLogicLayer.ModelData.Setting.CollectionTargetList
{
    /// <summary>資料収集対象一覧設定</summary>
    internal class CollectionTargetListSetting
    {
        /// <summary>資料収集対象デバイス一覧</summary>
        public ReadOnlyCollection<CollectionTargetDeviceInfo> CollectionTargetDeviceList { get; }

        /// <summary>資料収集対象ラベルサイズ一覧</summary>
        public ReadOnlyCollection<CollectionTargetLabelSizeInfo> CollectionTargetLabelSizeList { get; }

        /// <summary>合計サイズ</summary>
        public long TotalSize { get; }

        /// <summary> 一つでも変換済みではない、変換対象でないプログラム番号設定がされているかどうか </summary>
        public bool ContainsUnconvertedOrNoTargetProgram { get; }

        /// <summary>コンストラクタ</summary>
        /// <param name="setting">資料作成設定</param>
        public CollectionTargetListSetting(RecordingSetting setting)
        {
            // 収集対象デバイスラベル一覧情報
            DeviceMapping.CollectionTargetListInfo collectionTargetListInfo = DeviceMapping.DeviceMappingInfo.Instance.GetCollectionTargetListInfo(setting);

            // 資料収集対象デバイス一覧
            List<CollectionTargetDeviceInfo> collectionTargetDeviceInfoList = collectionTargetListInfo.CollectionItemList.Select(x => new CollectionTargetDeviceInfo(x)).Where(x => x.StartDevice.DeviceInfo != null).OrderBy(x => x.StartDevice.DeviceInfo.Specification.Category).ThenBy(x => x.ProgramNo).ThenBy(x => GetDeviceOrder(x.StartDevice.DeviceInfo)).ThenBy(x => x.StartDevice.ExtensionNo).ThenBy(x => x.StartDevice.DeviceNo).ToList();
            // Entries reach here filtered to known start devices. They are ordered by device
            // category, then program number, then position in the device definition list, then
            // extension number and device number.
            this.CollectionTargetDeviceList = collectionTargetDeviceInfoList.ToList().AsReadOnly();

            // The label sizes and the total come straight from the mapping info; nothing here adds
            // them up.
            long globalLabelSize = collectionTargetListInfo.GlobalLabelSize;
            long localLabelSize = collectionTargetListInfo.LocalLabelSize;
            long unitLabelSize = collectionTargetListInfo.UnitLabelSize;

            // サイズ一覧の初期化
            List<CollectionTargetLabelSizeInfo> collectionTargetLabelSizeInfoList = new List<CollectionTargetLabelSizeInfo>()
                {
                    new CollectionTargetLabelSizeInfo(DeviceSpecification.DeviceKind.GlobalLabel, globalLabelSize),
                    new CollectionTargetLabelSizeInfo(DeviceSpecification.DeviceKind.LocalLabel, localLabelSize),
                    new CollectionTargetLabelSizeInfo(DeviceSpecification.DeviceKind.UnitLabel, unitLabelSize),
                };

            // The list always holds exactly three entries in the order global, local, unit, even
            // when a size is zero.
            this.CollectionTargetLabelSizeList = collectionTargetLabelSizeInfoList.AsReadOnly();

            // 合計サイズ
            this.TotalSize = collectionTargetListInfo.TotalSize;

            // 一つでも変換済みではない、変換対象でないプログラム番号設定がされているか
            this.ContainsUnconvertedOrNoTargetProgram = setting.SaveTargetSetting.DeviceIndividualDesignationSetting.ContainsUnconvertedOrNoTargetProgram(setting.SaveTargetSetting.IsSafetyCycleTime);
            // 使用デバイス・ラベルを収集する場合は、プログラム指定またはデバイスラベルリスト指定の不整合も含める
            if ( setting.SaveTargetSetting.IsCollectUsedDeviceLabel )
            {
                // Under auto program designation, unconverted programs and a wrong unit total size
                // both count; otherwise the device label list designation's size check decides.
                if (setting.SaveTargetSetting.ProgramDesignationSetting.IsAutoEnabled == Setting.ProgramDesignation.ProgramDesignationSetting.AutoEnabledType.Auto)
                {
                    // The |= keeps a true result from the individual designation check, so these
                    // checks can only add to it.
                    this.ContainsUnconvertedOrNoTargetProgram |= setting.SaveTargetSetting.ProgramDesignationSetting.Unconverted(setting.SaveTargetSetting.IsSafetyCycleTime) || setting.SaveTargetSetting.UnitDesignationSetting.HasIncorrectTotalSize;
                }
                else
                {
                    this.ContainsUnconvertedOrNoTargetProgram |= setting.SaveTargetSetting.DeviceLabelListDesignationSetting.IsCollectSizeIncorrect(setting.SaveTargetSetting.IsSafetyCycleTime);
                }
            }
        }

        /// <summary>デバイスの並び順を取得</summary>
        /// <param name="device">デバイス情報</param>
        /// <returns>順番</returns>
        private static int GetDeviceOrder(Device device)
        {
            // The device's position in the full support list serves as its sort key.
            return DeviceDefinition.Instance.SupportDeviceListInTotal.IndexOf(device);
        }
    }
}

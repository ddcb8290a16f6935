/*
 * Keeps device-label-list mapping entries in three DeviceMappingList buckets (targets, local
 * devices of programs outside the target or not yet converted, and local devices whose safety kind
 * does not match their program) and routes each change to the right bucket through
 * GetTargetDeviceMappingList. The Items, AddedlItems and TrimEndDeviceItems views build fresh
 * DeviceBinaryInfo snapshots on every read, each filtering a different subset. RestoreDefault,
 * MargeTargetMappingList and a successful ChangeBinary raise SettingChanged, which
 * DeviceLabelListDesignationSetting uses to mark its total size stale. Cloning and
 * MakeDeviceMappingList merge bucket contents into new lists instead of handing out the bucket
 * instances.
 */
using Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData;
using DeviceDefinitionData = Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData;
using Recording.BusinessLogicLayer.ModelData.Common;
using Recording.BusinessLogicLayer.ModelData.Setting.DeviceMapping;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Recording.BusinessLogicLayer.ModelData.Setting.DeviceLabelListDesignation
{
    internal class DeviceBinaryInfoList : ICloneable
    {
        /// <summary>
        /// Raised with null EventArgs; subscribers receive this list as the sender.
        /// </summary>
        public event EventHandler<EventArgs> SettingChanged;

        /// <summary>
        /// Target bucket: MargeTargetMappingList merges into it, and every reader except Items and
        /// ContainsNonTargetLocalDevice looks only at this bucket.
        /// </summary>
        private DeviceMappingList targetMappingList = new DeviceMappingList();
        /// <summary>
        /// Local devices whose program is not a target or not yet converted; any nonzero size here
        /// makes ContainsNonTargetLocalDevice return true.
        /// </summary>
        private DeviceMappingList nonTargetLocalDeviceMappingList = new DeviceMappingList();
        /// <summary>
        /// Local devices in a target program whose safety kind differs from the program's; they are
        /// kept out of the target bucket but still appear in Items.
        /// </summary>
        private DeviceMappingList unusableLocalDeviceMappingList = new DeviceMappingList();

        public ReadOnlyCollection<DeviceBinaryInfo> Items
        {
            get
            {
                // Concatenates the target, non-target and unusable buckets in that order, then
                // drops BLnS entries; every read calls GetMappingBinary again on each entry, so
                // repeated reads repeat that work.
                var deviceMappingList = new List<IDeviceMappingBinary>();
                deviceMappingList.AddRange(targetMappingList.GetDeviceMappingBinaryList());
                deviceMappingList.AddRange(nonTargetLocalDeviceMappingList.GetDeviceMappingBinaryList());
                deviceMappingList.AddRange(unusableLocalDeviceMappingList.GetDeviceMappingBinaryList());
                var deviceBinaryInfos = new List<DeviceBinaryInfo>();
                foreach (var deviceMappingBinary in deviceMappingList)
                {
                    var deviceBinaryInfo = new DeviceBinaryInfo(deviceMappingBinary);
                    if (deviceBinaryInfo.StartDevice.DeviceInfo.Specification.Kind == DeviceDefinitionData.DeviceSpecification.DeviceKind.BLnS)
                    {
                        // BLnS機器情報は除く
                        continue;
                    }
                    deviceBinaryInfos.Add(deviceBinaryInfo);
                }
                return new ReadOnlyCollection<DeviceBinaryInfo>(deviceBinaryInfos);
            }
        }

        public ReadOnlyCollection<DeviceBinaryInfo> AddedlItems
        {
            get
            {
                var deviceMappingList = new List<IDeviceMappingBinary>();
                deviceMappingList.AddRange(targetMappingList.GetDeviceMappingBinaryList());
                var deviceBinaryInfos = new List<DeviceBinaryInfo>();
                foreach (var deviceMappingBinary in deviceMappingList)
                {
                    var deviceBinaryInfo = new DeviceBinaryInfo(deviceMappingBinary);
                    // The opposite filter to Items and over the target bucket only: just BLnS
                    // entries are kept, so a BLnS entry sitting in the non-target bucket appears
                    // in neither view.
                    if (deviceBinaryInfo.StartDevice.DeviceInfo.Specification.Kind != DeviceDefinitionData.DeviceSpecification.DeviceKind.BLnS)
                    {
                        // BLnS機器情報以外は除く
                        continue;
                    }
                    deviceBinaryInfos.Add(deviceBinaryInfo);
                }
                return new ReadOnlyCollection<DeviceBinaryInfo>(deviceBinaryInfos);
            }
        }

        public ReadOnlyCollection<DeviceBinaryInfo> TrimEndDeviceItems
        {
            get
            {
                var deviceMappingList = new List<IDeviceMappingBinary>();
                deviceMappingList.AddRange(targetMappingList.GetDeviceMappingBinaryList());
                var deviceBinaryInfos = new List<DeviceBinaryInfo>();
                foreach (var deviceMappingBinary in deviceMappingList)
                {
                    var deviceBinaryInfo = new DeviceBinaryInfo(deviceMappingBinary);
                    // Filters by the TrimEndDevice support flag rather than by kind, so an entry
                    // can appear here and also in Items or AddedlItems.
                    if (deviceBinaryInfo.StartDevice.DeviceInfo.Specification.SupportInfo.HasFlag(DeviceSpecification.SupportType.TrimEndDevice))
                    {
                        // UPP機器トリム開始アドレス指定ありのみ
                        deviceBinaryInfos.Add(deviceBinaryInfo);
                    }
                }
                return new ReadOnlyCollection<DeviceBinaryInfo>(deviceBinaryInfos);
            }
        }

        public DeviceBinaryInfoList()
        {
        }

        /// <summary>
        /// Each bucket is rebuilt by merging the source bucket into a new empty list;
        /// SettingChanged subscribers are not carried over, because the event belongs to the new
        /// instance.
        /// </summary>
        private DeviceBinaryInfoList(DeviceBinaryInfoList src)
        {
            // 以下のメソッドでクローンを生成しているので、メソッド内でシリアライズデリザライズするような処理は排除してください。（パフォーマンスが劣化します）
            this.targetMappingList = new DeviceMappingList();
            this.targetMappingList.MergeMappingInfo(src.targetMappingList);
            this.nonTargetLocalDeviceMappingList = new DeviceMappingList();
            this.nonTargetLocalDeviceMappingList.MergeMappingInfo(src.nonTargetLocalDeviceMappingList);
            this.unusableLocalDeviceMappingList = new DeviceMappingList();
            this.unusableLocalDeviceMappingList.MergeMappingInfo(src.unusableLocalDeviceMappingList);
        }

        /// <summary>
        /// 初期化を行います
        /// </summary>
        public void RestoreDefault()
        {
            // Replaces all three buckets with new empty lists, then notifies subscribers even when
            // the buckets were already empty.
            this.targetMappingList = new DeviceMappingList();
            this.nonTargetLocalDeviceMappingList = new DeviceMappingList();
            this.unusableLocalDeviceMappingList = new DeviceMappingList();
            this.SettingChanged?.Invoke(this, null);
        }

        /// <summary>
        /// 機器情報マッピングリストを作成します
        /// </summary>
        /// <returns></returns>
        public DeviceMappingList MakeDeviceMappingList()
        {
            // Only target entries are merged into the returned list, so non-target and unusable
            // local devices never reach callers through this path.
            var list = new DeviceMappingList();
            list.MergeMappingInfo(this.targetMappingList);
            return list;
        }

        /// <summary>
        /// マージを行います
        /// </summary>
        /// <param name="deviceMappingList"></param>
        public void MargeTargetMappingList(DeviceMappingList deviceMappingList)
        {
            // Merges straight into the target bucket without going through
            // GetTargetDeviceMappingList, so the local-device and safety routing rules are not
            // applied to these entries here.
            this.targetMappingList.MergeMappingInfo(deviceMappingList);
            this.SettingChanged?.Invoke(this, null);
        }

        /// <summary>
        /// バイナリの変更を行います
        /// </summary>
        /// <param name="startDevice"></param>
        /// <param name="mappingBinary"></param>
        /// <returns></returns>
        public bool ChangeBinary(DeviceDefinitionData.DeviceLocation startDevice, List<byte> mappingBinary)
        {
            // Returns false without raising SettingChanged when routing gives null, that is when
            // the start device has no DeviceInfo or lacks device label list support.
            var deviceMappingList = this.GetTargetDeviceMappingList(startDevice);
            if (deviceMappingList == null)
                return false;
            deviceMappingList.ReplaceMappingBinary(startDevice, mappingBinary);
            this.SettingChanged?.Invoke(this, null);
            return true;
        }

        /// <summary>
        /// エンドデバイスの変更を行います
        /// </summary>
        /// <param name="startDevice"></param>
        /// <param name="endDevie"></param>
        /// <returns></returns>
        public bool ChangeEndDevice(DeviceDefinitionData.DeviceLocation startDevice, List<uint> endDevie)
        {
            if (!startDevice.DeviceInfo.Specification.SupportInfo.HasFlag(DeviceSpecification.SupportType.TrimEndDevice))
                return false;
            var deviceMappingList = this.GetTargetDeviceMappingList(startDevice);
            if (deviceMappingList == null)
                return false;
            deviceMappingList.ReplaceEndDevice(startDevice, endDevie);
            return true;
        }

        public List<CollectionItem> GetTargetMappingListForDeviceCodeList()
        {
            return this.targetMappingList.GetCollectionTargetListForDeviceCodeList();
        }

        public object Clone()
        {
            return new DeviceBinaryInfoList(this);
        }

        /// <summary>
        /// 現在のプログラムに対象外のローカルラベルが含まれているかどうか
        /// </summary>
        /// <returns></returns>
        public bool ContainsNonTargetLocalDevice(bool isSafetyCycleTime)
        {
            // 機種に対応している全ての機器RANGEリストを作成
            List<Device> deviceList
                = isSafetyCycleTime ? DeviceDefinition.Instance.SupportSafetyDeviceListInTotal : DeviceDefinition.Instance.SupportDeviceListInTotal;

            // 対象外マッピングリストにマージ
            var mappingList = new DeviceMappingList();
            // The isSafetyCycleTime flag chooses which supported device list is passed to the
            // merge along with the non-target bucket.
            mappingList.MergeMappingInfo(this.nonTargetLocalDeviceMappingList, deviceList);

            // 対象外マッピングリストの合計バッファサイズが0以上ならば含まれているとみなす
            return 0 < mappingList.GetSumSize();
        }

        /// <summary>
        /// 現在のプログラムに標準デバイスが含まれているかどうか
        /// 履歴はマルチビュー取得機器一覧取得が7.40以降追加されたため、そのプロジェクトの標準プログラム有無でOKなはず
        /// </summary>
        /// <returns></returns>
        public bool ContainsStandardDevice()
        {
            // 対象マッピングリストにマージ
            var mappingList = new DeviceMappingList();
            mappingList.MergeMappingInfo(this.targetMappingList);

            return mappingList.ContainsStandardDevice();
        }

        public bool ContainsGlobalDevice(bool withoutStandardDevice)
        {
            // 対象マッピングリストにマージ
            var mappingList = new DeviceMappingList();
            mappingList.MergeMappingInfo(this.targetMappingList);

            return mappingList.ContainsGlobalDevice(withoutStandardDevice);
        }

        /// <summary>
        /// Routing rules in order: a null DeviceInfo or no DeviceLabelList support gives null; a
        /// local device of a target program whose IsSafetyDevice differs from the program's safety
        /// flag goes to the unusable bucket; any other local device whose program is not a target
        /// or not converted goes to the non-target bucket; everything else, including every
        /// non-local device, goes to the target bucket. For example, a safety local device in a
        /// converted non-safety target program lands in unusable, while the same device in a
        /// non-target program lands in non-target.
        /// </summary>
        private DeviceMappingList GetTargetDeviceMappingList(DeviceDefinitionData.DeviceLocation startDevice)
        {
            // 対象外を判定
            if (startDevice.DeviceInfo == null)
                return null; // ACPU
            if (!startDevice.DeviceInfo.Specification.SupportInfo
                .HasFlag(DeviceSpecification.SupportType.DeviceLabelList))
                return null; // 機器ラベル一覧取得非対応
            if (startDevice.DeviceInfo.Specification.Category == DeviceSpecification.DeviceCategory.LocalDevice
                && EntityDataHolder.Instance.EntityData.IsTargetProgram((ushort)startDevice.ExtensionNo)
                && startDevice.DeviceInfo.Specification.IsSafetyDevice != EntityDataHolder.Instance.EntityData.IsSafetyProgram((ushort)startDevice.ExtensionNo))
                //④ラベルと同様にリターンでローカルデバイス情報の有無が確認させるか、無効箇所は登録できないので
                // 保持情報とは別のマッピングリストに登録しているものとする。
                return unusableLocalDeviceMappingList;

            if (startDevice.DeviceInfo.Specification.Category == DeviceSpecification.DeviceCategory.LocalDevice)
            {
                if (!EntityDataHolder.Instance.EntityData.IsTargetProgram((ushort)startDevice.ExtensionNo) ||
                    !EntityDataHolder.Instance.EntityData.IsProgramConverted((ushort)startDevice.ExtensionNo))
                {
                    return nonTargetLocalDeviceMappingList; // ローカルデバイスかつ、対象外CPU
                }
            }

            return targetMappingList;
        }
    }
}

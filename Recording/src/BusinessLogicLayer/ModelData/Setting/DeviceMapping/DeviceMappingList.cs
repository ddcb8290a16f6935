/*
 * Collects a device mapping item for each device of a setting and answers size and
 * collection-target queries across those items. When data is added, a device's kind can be
 * redirected through the conversion table to another supported device, so the data lands in that
 * device's item. Z and LZ locations outside their valid range are dropped. Size and merge queries
 * that take a device list first widen it with the devices of the kinds listed as simultaneous
 * targets. The list getters concatenate what each item returns.
 */
using System.Collections.Generic;
using System.Linq;
using Recording.BusinessLogicLayer.ModelData.Common;
using CollectionTargetMode = Recording.BusinessLogicLayer.ModelData.Setting.DeviceMapping.DeviceMappingBinary.CollectionTargetMode;
using Device = Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData.Device;
using DeviceDefinition = Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData.DeviceDefinition;
using DeviceKind = Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData.DeviceSpecification.DeviceKind;
using DeviceLocation = Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData.DeviceLocation;

namespace Recording.BusinessLogicLayer.ModelData.Setting.DeviceMapping {
    internal class DeviceMappingList {
        /// <summary>
        /// GetDeviceMappingItem creates items on demand; a key may be a converted device rather
        /// than the one a caller passed in.
        /// </summary>
        private readonly Dictionary<Device, DeviceMappingItem> DeviceMappingDictionary = new Dictionary<Device, DeviceMappingItem>();

        public DeviceMappingList() {
        }

        public void AddMappingInfo(DeviceLocation startLocation, uint point) {
            if (!CheckPreConditionForAddMappingInfo(startLocation, point)) {
                return;
            }
            Device convertedDevice = GetConvertedDevice(startLocation);
            // Null here means a Z or LZ location whose device number is out of range, so nothing
            // is recorded.
            if (convertedDevice == null) {
                return;
            }
            GetDeviceMappingItem(convertedDevice).AddMappingInfo(startLocation, point);
        }
        
        public void MergeMappingInfo(DeviceMappingList addingMappingList) {
            foreach (KeyValuePair<Device, DeviceMappingItem> item in addingMappingList.DeviceMappingDictionary) {
                // Each device of the other list gets an item here if it lacks one, and the two
                // items are then merged extension by extension.
                GetDeviceMappingItem(item.Key).MergeMappingInfo(item.Value);
            }
        }

        public void MergeMappingInfo(DeviceMappingList addingMappingList, List<Device> deviceList) {
            // Only devices in the widened target list are merged. A device that the other list
            // does not hold is skipped without creating an item here.
            foreach (Device targetDevice in GetTargetDevice(deviceList)) {
                if (addingMappingList.DeviceMappingDictionary.TryGetValue(targetDevice, out var value)) {
                    GetDeviceMappingItem(targetDevice).MergeMappingInfo(value);
                }
            }
        }
        
        public void CalculateSize() {
            // Makes every item compute and keep its size now, so later Size reads return a sum
            // that is already stored.
            foreach (KeyValuePair<Device, DeviceMappingItem> item in DeviceMappingDictionary) {
                item.Value.CalculateSize();
            }
        }

        public long GetSize(Device device) {
            // Wrapping the device in a list lets GetSumSize add in the devices whose kinds are
            // simultaneous targets of this kind. The result can therefore exceed the size of this
            // device's own item.
            List<Device> deviceList = new List<Device> { device };
            return GetSumSize(deviceList);
        }

        public long GetSumSize() {
            long num = 0L;
            foreach (KeyValuePair<Device, DeviceMappingItem> item in DeviceMappingDictionary) {
                num += item.Value.Size;
            }
            return num;
        }

        public long GetSumSize(List<Device> deviceList) {
            long num = 0L;
            foreach (Device targetDevice in GetTargetDevice(deviceList)) {
                // Devices in the widened list that have no item add zero to the sum.
                if (DeviceMappingDictionary.TryGetValue(targetDevice, out var value)) {
                    num += value.Size;
                }
            }
            return num;
        }
        
        public List<CollectionSizeInfo> GetCollectionSizeInfoListByDeviceBlock() {
            List<CollectionSizeInfo> list = new List<CollectionSizeInfo>();
            foreach (DeviceMappingItem value in DeviceMappingDictionary.Values) {
                list.AddRange(value.GetCollectionSizeInfoListByDeviceBlock());
            }
            return list;
        }
        
        public List<CollectionItem> GetCollectionTargetListForDisplay() {
            List<CollectionItem> list = new List<CollectionItem>();
            foreach (KeyValuePair<Device, DeviceMappingItem> item in DeviceMappingDictionary) {
                list.AddRange(item.Value.GetCollectionTargetListForDisplay());
            }
            return list;
        }
        
        public List<CollectionItem> GetCollectionTargetListForDeviceCodeList() {
            List<CollectionItem> list = new List<CollectionItem>();
            foreach (KeyValuePair<Device, DeviceMappingItem> item in DeviceMappingDictionary) {
                list.AddRange(item.Value.GetCollectionTargetListForDeviceCodeList());
            }
            return list;
        }

        public List<CollectionItem> GetCollectionTargetListForBLnS() {
            List<CollectionItem> list = new List<CollectionItem>();
            // Takes the first SFC-supported device of kind BLnS. If no such device is defined or
            // it has no item here, the result is empty.
            Device device = DeviceDefinition.Instance.SupportDeviceListForSfc.FirstOrDefault((Device def) => def.Specification.Kind == DeviceKind.BLnS);
            if (device != null && DeviceMappingDictionary.TryGetValue(device, out var value)) {
                list.AddRange(value.GetCollectionTargetListForDeviceCodeList());
            }
            return list;
        }

        public List<IDeviceMappingBinary> GetDeviceMappingBinaryList() {
            List<IDeviceMappingBinary> list = new List<IDeviceMappingBinary>();
            foreach (KeyValuePair<Device, DeviceMappingItem> item in DeviceMappingDictionary) {
                list.AddRange(item.Value.GetDeviceMappingBinaryList());
            }
            return list;
        }

        public void ReplaceMappingBinary(DeviceLocation startLocation, List<byte> mappingBinary) {
            // The kind is converted the same way as when adding, so the replaced data lands on the
            // converted device's item; if the converted kind is not supported, the original device
            // is kept.
            if (DeviceMappingDefinition.ConversionTableFromCollectionTargetToDeviceMapping.TryGetValue(startLocation.DeviceInfo.Specification.Kind, out var value) && DeviceDefinition.Instance.SupportDeviceDictionaryInTotalByDeviceKind.TryGetValue(value, out var value2)) {
                startLocation = new DeviceLocation(startLocation.DeviceNo, startLocation.ExtensionNo, value2);
            }
            GetDeviceMappingItem(startLocation.DeviceInfo).ReplaceMappingBinary(startLocation, mappingBinary);
        }

        public void ReplaceEndDevice(DeviceLocation startLocation, List<uint> endDevice) {
            // Uses the same kind conversion as ReplaceMappingBinary. Unlike AddMappingInfo,
            // neither replace method checks Z or LZ device numbers against the valid range.
            if (DeviceMappingDefinition.ConversionTableFromCollectionTargetToDeviceMapping.TryGetValue(startLocation.DeviceInfo.Specification.Kind, out var value) && DeviceDefinition.Instance.SupportDeviceDictionaryInTotalByDeviceKind.TryGetValue(value, out var value2)) {
                startLocation = new DeviceLocation(startLocation.DeviceNo, startLocation.ExtensionNo, value2);
            }
            GetDeviceMappingItem(startLocation.DeviceInfo).ReplaceEndDevice(startLocation, endDevice);
        }
        
        public bool ContainsStandardDevice() {
            // Reading Size may trigger each item's lazy sum, and a device whose item has size zero
            // does not count as present.
            return DeviceMappingDictionary.Any((KeyValuePair<Device, DeviceMappingItem> item) => !item.Key.Specification.IsSafetyDevice && 0 < item.Value.Size);
        }

        public bool ContainsGlobalDevice(bool withoutStandardDevice) {
            // When withoutStandardDevice is true, only safety devices are considered. In either
            // case the result is true when one of the considered devices is not local and has a
            // positive size.
            return DeviceMappingDictionary.Where((KeyValuePair<Device, DeviceMappingItem> item) => !withoutStandardDevice || item.Key.Specification.IsSafetyDevice).Any((KeyValuePair<Device, DeviceMappingItem> item) => !item.Key.Specification.IsLocal && 0 < item.Value.Size);
        }
        
        public void ForceOneBlock(Device device) {
            if (DeviceMappingDictionary.TryGetValue(device, out var value)) {
                value.ForceOneBlock();
            }
        }
        
        private static bool CheckPreConditionForAddMappingInfo(DeviceLocation startLocation, uint point) {
            // A zero point count adds nothing. A missing device would otherwise fail when
            // GetConvertedDevice reads its specification.
            if (point == 0) {
                return false;
            }
            if (startLocation.DeviceInfo == null) {
                return false;
            }
            return true;
        }

        private static Device GetConvertedDevice(DeviceLocation deviceLocation) {
            // For example, a Z location whose device number lies outside the valid range returns
            // null and is never recorded.
            if ((DeviceKind.Z == deviceLocation.DeviceInfo.Specification.Kind || DeviceKind.LZ == deviceLocation.DeviceInfo.Specification.Kind) && !deviceLocation.DeviceNoIsWithinValidRange()) {
                return null;
            }
            // The conversion takes two lookups: from the source kind to a target kind, then from
            // the target kind to the supported device. If either lookup misses, the location's own
            // device is used.
            if (DeviceMappingDefinition.ConversionTableFromCollectionTargetToDeviceMapping.TryGetValue(deviceLocation.DeviceInfo.Specification.Kind, out var value) && DeviceDefinition.Instance.SupportDeviceDictionaryInTotalByDeviceKind.TryGetValue(value, out var value2)) {
                return value2;
            }
            return deviceLocation.DeviceInfo;
        }
        
        private DeviceMappingItem GetDeviceMappingItem(Device device) {
            if (!DeviceMappingDictionary.TryGetValue(device, out var value)) {
                value = new DeviceMappingItem(device);
                DeviceMappingDictionary.Add(device, value);
            }
            return value;
        }
        
        private static List<Device> GetTargetDevice(List<Device> deviceList) {
            List<Device> list = new List<Device>(deviceList);
            foreach (Device device in deviceList) {
                // Kinds without an entry add nothing, and target kinds that no supported device
                // has are skipped.
                if (!DeviceMappingDefinition.SimultanousTargetDeviceList.TryGetValue(device.Specification.Kind, out var value)) {
                    continue;
                }
                foreach (DeviceKind item in value) {
                    if (DeviceDefinition.Instance.SupportDeviceDictionaryInTotalByDeviceKind.TryGetValue(item, out var value2)) {
                        list.Add(value2);
                    }
                }
            }
            // Duplicates are removed only in a safety project. Otherwise a device reached both
            // directly and through a simultaneous-target kind appears twice in the returned list.
            if (EntityDataHolder.Instance.EntityData.IsSafetyProject) {
                list = list.Distinct().ToList();
            }
            return list;
        }
    }
}

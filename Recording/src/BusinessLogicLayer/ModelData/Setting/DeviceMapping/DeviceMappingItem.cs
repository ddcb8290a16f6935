/*
 * Holds the mapping data for one device, split into one binary per extension number; each binary
 * is created the first time that number is written to. Add, merge and both replace operations go
 * through GetMappingBinary to reach the binary for the location's extension number. The total size
 * is summed over the binaries lazily and kept until an add, a merge or a binary replacement clears
 * the flag. The list getters walk the binaries and gather their collection targets or per-block
 * size entries.
 */
using System;
using System.Collections.Generic;
using CollectionTargetMode = Recording.BusinessLogicLayer.ModelData.Setting.DeviceMapping.DeviceMappingBinary.CollectionTargetMode;
using Device = Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData.Device;
using DeviceCategory = Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData.DeviceSpecification.DeviceCategory;
using DeviceKind = Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData.DeviceSpecification.DeviceKind;
using DeviceLocation = Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData.DeviceLocation;

namespace Recording.BusinessLogicLayer.ModelData.Setting.DeviceMapping {
    internal class DeviceMappingItem {
        private readonly Device deviceInfo;
        private long size;
        /// <summary>
        /// AddMappingInfo, MergeMappingInfo and ReplaceMappingBinary clear this flag; while it is
        /// true, Size returns the stored sum without adding again.
        /// </summary>
        private bool isSizeCalculated;
        private readonly Dictionary<uint, DeviceMappingBinary> DeviceMappingBinaryDictionary = new Dictionary<uint, DeviceMappingBinary>();

        public long Size {
            get {
                CalculateSize();
                return size;
            }
        }
        
        public DeviceMappingItem(Device device) {
            // A null device is rejected because every binary created later needs this device's
            // specification and valid range.
            deviceInfo = device ?? throw new ArgumentNullException("device");
        }
        
        public void AddMappingInfo(DeviceLocation startLocation, uint point) {
            GetMappingBinary(startLocation.ExtensionNo).AddMappingInfo(startLocation, point);
            isSizeCalculated = false;
        }
        
        public void MergeMappingInfo(DeviceMappingItem addingItem) {
            if (addingItem == null) {
                return;
            }
            // Each extension number of the other item is merged into this item's binary for the
            // same number. A missing binary is first created from this item's device, so its valid
            // range comes from this device.
            foreach (KeyValuePair<uint, DeviceMappingBinary> item in addingItem.DeviceMappingBinaryDictionary) {
                GetMappingBinary(item.Key).MergeMappingInfo(item.Value);
            }
            isSizeCalculated = false;
        }
        
        public void CalculateSize() {
            if (isSizeCalculated) {
                return;
            }
            long num = 0L;
            foreach (DeviceMappingBinary value in DeviceMappingBinaryDictionary.Values) {
                num += value.Size;
            }
            size = num;
            isSizeCalculated = true;
        }
        
        public List<CollectionSizeInfo> GetCollectionSizeInfoListByDeviceBlock() {
            List<CollectionSizeInfo> list = new List<CollectionSizeInfo>();
            foreach (KeyValuePair<uint, DeviceMappingBinary> item in DeviceMappingBinaryDictionary) {
                // Gives one entry per extension number, tagged with the device's category and kind
                // and carrying that block's size and target count; an item with two extension
                // numbers gives two entries.
                list.Add(new CollectionSizeInfo(deviceInfo.Specification.Category, deviceInfo.Specification.Kind, item.Key, item.Value.Size, item.Value.CollectionTargetCount));
            }
            return list;
        }
        
        public List<CollectionItem> GetCollectionTargetListForDisplay() {
            List<CollectionItem> list = new List<CollectionItem>();
            // Label devices add nothing to the display list, even when they hold mapping data.
            if (DeviceCategory.Label == deviceInfo.Specification.Category) {
                return list;
            }
            // For ZLZ only the binary under extension number 0 is shown, through its own ZLZ
            // routine. The other numbers are skipped, and the list stays empty when number 0 has
            // no binary.
            if (DeviceKind.ZLZ == deviceInfo.Specification.Kind) {
                if (DeviceMappingBinaryDictionary.TryGetValue(0u, out var value)) {
                    value.AddCollectionTargetListForZLZ(list);
                }
            } else {
                AddCollectionTargetList(list, CollectionTargetMode.CollectionTargetListDisplay);
            }
            return list;
        }
        
        public List<CollectionItem> GetCollectionTargetListForDeviceCodeList() {
            List<CollectionItem> list = new List<CollectionItem>();
            AddCollectionTargetList(list, CollectionTargetMode.DeviceCodeList);
            return list;
        }

        public List<IDeviceMappingBinary> GetDeviceMappingBinaryList() {
            // The list is new, so adding or removing entries in it leaves the dictionary
            // unchanged; the binaries in it are the same objects this item holds.
            return new List<IDeviceMappingBinary>(DeviceMappingBinaryDictionary.Values);
        }

        public void ReplaceMappingBinary(DeviceLocation startLocation, List<byte> mappingBinary) {
            GetMappingBinary(startLocation.ExtensionNo).ReplaceMappingBinary(startLocation, mappingBinary);
            isSizeCalculated = false;
        }

        public void ReplaceEndDevice(DeviceLocation startLocation, List<uint> endDevice) {
            GetMappingBinary(startLocation.ExtensionNo).ReplaceEndDevice(startLocation, endDevice);
        }

        public void ForceOneBlock() {
            foreach (DeviceMappingBinary value in DeviceMappingBinaryDictionary.Values) {
                value.ForceOneBlock();
            }
        }
        
        private DeviceMappingBinary GetMappingBinary(uint extensionNo) {
            if (!DeviceMappingBinaryDictionary.TryGetValue(extensionNo, out var value)) {
                value = new DeviceMappingBinary(deviceInfo.Specification, deviceInfo.GetValidRange(extensionNo), extensionNo);
                DeviceMappingBinaryDictionary.Add(extensionNo, value);
            }
            return value;
        }
        
        private void AddCollectionTargetList(List<CollectionItem> collectionItems, CollectionTargetMode mode) {
            foreach (KeyValuePair<uint, DeviceMappingBinary> item in DeviceMappingBinaryDictionary) {
                item.Value.AddCollectionTargetList(collectionItems, mode);
            }
        }
    }
}

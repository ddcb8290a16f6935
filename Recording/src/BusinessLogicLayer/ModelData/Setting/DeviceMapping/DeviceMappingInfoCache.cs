/*
 * Caches up to four device mapping lists. Three slots also keep the safety-cycle-time flag they
 * were stored with, and a fourth slot for the SFC list keeps the list alone. A getter returns a
 * flagged slot's list only when the requested flag matches the stored one. On a mismatch the
 * getter empties that slot, so the caller gets null and has to store the list again with the
 * matching Set call.
 */
using System;

namespace Recording.BusinessLogicLayer.ModelData.Setting.DeviceMapping {
    internal class DeviceMappingInfoCache {
        private Tuple<bool, DeviceMappingList> deviceMappingInBatch;
        private Tuple<bool, DeviceMappingList> deviceMappingInBatchWithParameter;
        private Tuple<bool, DeviceMappingList> deviceMappingInDeviceLabelList;
        private DeviceMappingList deviceMappingListInSfc;

        public DeviceMappingInfoCache() {
        }
        
        public DeviceMappingList GetDeviceMappingListInBatch(bool isSafetyCycleTime) {
            return TryGetCache(ref deviceMappingInBatch, isSafetyCycleTime);
        }
        
        public DeviceMappingList GetDeviceMappingListInBatchWithParameter(bool isSafetyCycleTime) {
            return TryGetCache(ref deviceMappingInBatchWithParameter, isSafetyCycleTime);
        }
        
        public DeviceMappingList GetDeviceMappingListInDeviceLabelList(bool isSafetyCycleTime) {
            return TryGetCache(ref deviceMappingInDeviceLabelList, isSafetyCycleTime);
        }
        
        public DeviceMappingList GetDeviceMappingListInSfc() {
            return deviceMappingListInSfc;
        }
        
        public void SetDeviceMappingListInBatch(DeviceMappingList deviceMapping, bool isSafetyCycleTime) {
            deviceMappingInBatch = new Tuple<bool, DeviceMappingList>(isSafetyCycleTime, deviceMapping);
        }
        
        public void SetDeviceMappingListInBatchWithParameter(DeviceMappingList deviceMapping, bool isSafetyCycleTime) {
            deviceMappingInBatchWithParameter = new Tuple<bool, DeviceMappingList>(isSafetyCycleTime, deviceMapping);
        }
        
        public void SetDeviceMappingListInDeviceLabelList(DeviceMappingList deviceMapping, bool isSafetyCycleTime) {
            deviceMappingInDeviceLabelList = new Tuple<bool, DeviceMappingList>(isSafetyCycleTime, deviceMapping);
        }
        
        public void SetDeviceMappingListInSfc(DeviceMappingList deviceMapping) {
            deviceMappingListInSfc = deviceMapping;
        }
        
        /// <summary>
        /// Returns null both when nothing is stored and when the flags differ. On a mismatch the
        /// ref parameter clears the caller's field itself. Storing with true and then asking with
        /// false returns null and leaves the slot empty, so a later request with true also returns
        /// null.
        /// </summary>
        private static DeviceMappingList TryGetCache(ref Tuple<bool, DeviceMappingList> cache, bool isSafetyCycleTime) {
            if (cache == null) {
                return null;
            }
            if (cache.Item1 != isSafetyCycleTime) {
                cache = null;
                return null;
            }
            return cache.Item2;
        }
    }
}

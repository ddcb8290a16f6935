/*
 * Holds the devices and labels that can be used, each with a flag that says whether it is
 * collected, and offers them grouped by category. A new list starts with every supported device
 * enabled, and restoring the defaults enables them all again. The copy constructor clones each
 * entry, so flags changed on a copy leave the source untouched, while both copies still share the
 * same Device objects.
 */
namespace Recording.BusinessLogicLayer.ModelData.Setting.ProgramDesignation
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData;

    /// <summary>使用デバイス・ラベル情報: one kind of device (or label) and whether it is collected.</summary>
    internal class DeviceLabelInfo
    {
        public DeviceLabelInfo(Device device, bool enabled)
        {
            this.Device = device;
            this.Enabled = enabled;
        }

        public Device Device { get; private set; }

        /// <summary>
        /// Read from the device's specification on each access; no copy is stored.
        /// </summary>
        public DeviceSpecification.DeviceKind DeviceKind => this.Device.Specification.Kind;

        public bool Enabled { get; private set; }

        public void ChangeEnabled(bool enabled)
        {
            this.Enabled = enabled;
        }

        internal DeviceLabelInfo Clone() => (DeviceLabelInfo)this.MemberwiseClone();
    }

    /// <summary>使用デバイス・ラベルの一覧, grouped by category (global device, local device, label).</summary>
    internal class DeviceLabelInfoList
    {
        private readonly List<DeviceLabelInfo> infos;

        public DeviceLabelInfoList(IEnumerable<Device> supportDevices)
        {
            // Every supported device starts enabled, in the order it was given.
            this.infos = supportDevices.Select(device => new DeviceLabelInfo(device, true)).ToList();
        }

        public DeviceLabelInfoList(DeviceLabelInfoList source)
        {
            this.infos = source.infos.Select(info => info.Clone()).ToList();
        }

        public Dictionary<DeviceSpecification.DeviceCategory, ReadOnlyCollection<DeviceLabelInfo>> InfoDictionary
        {
            get
            {
                // A new dictionary is built on every read. Groups keep the list order, and a
                // category with no devices has no key. The groups hold the same entries as the
                // list, so calling ChangeEnabled on one of them changes this list.
                return this.infos.GroupBy(info => info.Device.Specification.Category)
                                 .ToDictionary(group => group.Key, group => group.ToList().AsReadOnly());
            }
        }

        public void RestoreDefault()
        {
            this.ChangeAllDeviceLabelInfoEnabled(true);
        }

        public void ChangeAllDeviceLabelInfoEnabled(bool enabled)
        {
            this.infos.ForEach(info => info.ChangeEnabled(enabled));
        }
    }
}

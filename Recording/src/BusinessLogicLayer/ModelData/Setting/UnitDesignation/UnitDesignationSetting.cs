/*
 * Holds which units of the project are collected and how their monitor items are set. UnitInfoList
 * takes the target units from the project data in EntityDataHolder and wraps each one in a
 * UnitInfo. UnitDesignationSetting combines that list with a device/label list and an automatic or
 * manual mode. Choosing the automatic mode turns every unit and device/label on, and closing
 * automatic setting copies the all-units monitor item into each unit. The copy constructors clone
 * each UnitInfo, so a copy's units change independently of the source.
 */
namespace Recording.BusinessLogicLayer.ModelData.Setting.UnitDesignation
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData;
    using Recording.BusinessLogicLayer.ModelData.Common;
    using Recording.BusinessLogicLayer.ModelData.Setting.ProgramDesignation;

    /// <summary>ユニット指定: one unit of the project that may be a collection target.</summary>
    internal class UnitInfo
    {
        /// <summary>ユニットモニタ項目 (0: ベース部のみ, 1: ベース部とパラメータ部)</summary>
        public enum MonitorItemType : ushort
        {
            /// <summary>
            /// None is the enum's zero value, so a new UnitInfo starts with it until
            /// ChangeUnitMonitor is called.
            /// </summary>
            None = 0,
            BaseAndOption = 1,
        }

        public UnitInfo(ushort slot, ushort ioNumber, string unitName, bool enabled)
        {
            this.Slot = slot;
            this.IONumber = ioNumber;
            this.UnitName = unitName;
            this.Enabled = enabled;
        }

        public ushort Slot { get; private set; }

        public ushort IONumber { get; private set; }

        public string UnitName { get; private set; }

        public bool Enabled { get; private set; }

        public MonitorItemType UnitMonitorItemType { get; private set; }

        public void ChangeEnabled(bool enabled)
        {
            this.Enabled = enabled;
        }

        public void ChangeUnitMonitor(MonitorItemType type)
        {
            this.UnitMonitorItemType = type;
        }

        /// <summary>
        /// The fields are value types and a string, so a memberwise copy gives an independent unit.
        /// </summary>
        internal UnitInfo Clone() => (UnitInfo)this.MemberwiseClone();
    }

    /// <summary>ユニット指定の一覧: the target units of the project and which of them are collected.</summary>
    internal class UnitInfoList
    {
        public enum AutoEnableSetType
        {
            Opening,
            Closing,
        }

        private readonly List<UnitInfo> infos;

        public UnitInfoList(bool isAutoEnabled)
        {
            // Reads the project data held by the EntityDataHolder singleton. Only units whose slot
            // passes IsTargetUnit are kept, in the project's order, and each starts with Enabled
            // set to isAutoEnabled.
            var entityData = EntityDataHolder.Instance.EntityData;
            this.infos = entityData.UnitInfoList.UnitInfos
                .Where(unit => entityData.IsTargetUnit(unit.SlotNumber))
                .Select(unit => new UnitInfo(unit.SlotNumber, unit.IONumber, unit.UnitName, isAutoEnabled))
                .ToList();
        }

        public UnitInfoList(UnitInfoList source)
        {
            // Each unit is cloned, so changing a unit in the copy leaves the source unchanged.
            this.infos = source.infos.Select(info => info.Clone()).ToList();
            this.TotalSize = source.TotalSize;
            this.TotalUnitMonitorItemType = source.TotalUnitMonitorItemType;
        }

        /// <summary>
        /// This is a read-only view over the live list. Callers cannot add or remove units, but
        /// each UnitInfo can still be changed through its own methods.
        /// </summary>
        public ReadOnlyCollection<UnitInfo> Infos => this.infos.AsReadOnly();

        /// <summary>一括指定時のユニットモニタ項目</summary>
        public UnitInfo.MonitorItemType TotalUnitMonitorItemType { get; private set; }

        /// <summary>収集サイズ(バイト)</summary>
        public long TotalSize { get; private set; }

        public void ChangeTotalSize(long size)
        {
            // Any value is stored, including a negative one; HasIncorrectTotalSize reads a
            // negative size as not computed.
            this.TotalSize = size;
        }

        public void ChangeTotalUnitMonitor(UnitInfo.MonitorItemType type)
        {
            this.TotalUnitMonitorItemType = type;
        }

        public void ChangeAllUnitInfoUnitMonitor(UnitInfo.MonitorItemType type)
        {
            this.infos.ForEach(info => info.ChangeUnitMonitor(type));
        }

        public void ChangeAllUnitInfoEnabled(bool enabled)
        {
            this.infos.ForEach(info => info.ChangeEnabled(enabled));
        }

        public void RestoreDefault()
        {
            // Every unit is switched on, all monitor items become None and the size becomes 0.
            this.ChangeAllUnitInfoEnabled(true);
            this.TotalUnitMonitorItemType = UnitInfo.MonitorItemType.None;
            this.ChangeAllUnitInfoUnitMonitor(UnitInfo.MonitorItemType.None);
            this.TotalSize = 0;
        }

        /// <summary>自動設定を閉じる時: each unit starts with the monitor items chosen for all units.</summary>
        public void AutoSettingAuditEnabled(AutoEnableSetType type)
        {
            // Opening changes nothing. Closing copies TotalUnitMonitorItemType into every unit,
            // replacing any per-unit choice.
            if (type == AutoEnableSetType.Closing)
            {
                this.ChangeAllUnitInfoUnitMonitor(this.TotalUnitMonitorItemType);
            }
        }
    }

    /// <summary>ユニット指定設定: which units (and their devices and labels) are collected.</summary>
    internal class UnitDesignationSetting : ICloneable
    {
        /// <summary>(0: パラメータから自動, 1: 手動, 2: ユニットを収集しない)</summary>
        public enum AutoEnabledType : ushort
        {
            /// <summary>
            /// Disabled has the same value as Auto, so any test for Auto also matches Disabled.
            /// </summary>
            Auto = 0,
            Manual = 1,
            Disable = 2,
            /// <summary>一括指定(自動)のまま: the manual unit list is not used.</summary>
            Disabled = Auto,
        }

        private const AutoEnabledType IsAutoEnabledDefault = AutoEnabledType.Auto;

        public UnitDesignationSetting()
        {
            // Units start enabled, and the device/label list is built from the devices the
            // definition data supports for unit designation. IsAutoEnabled starts as Auto because
            // that is the enum's zero value.
            this.UnitInfoList = new UnitInfoList(true);
            this.DeviceLabelInfoList = new DeviceLabelInfoList(DeviceDefinition.Instance.SupportDeviceListForUnitDesignation);
        }

        public UnitDesignationSetting(UnitDesignationSetting source)
        {
            this.IsAutoEnabled = source.IsAutoEnabled;
            // The unit list is rebuilt from clones of the source's units, not shared with it.
            this.UnitInfoList = new UnitInfoList(source.UnitInfoList);
            this.DeviceLabelInfoList = new DeviceLabelInfoList(source.DeviceLabelInfoList);
        }

        public AutoEnabledType IsAutoEnabled { get; private set; }

        public UnitInfoList UnitInfoList { get; private set; }

        public DeviceLabelInfoList DeviceLabelInfoList { get; private set; }

        /// <summary>収集サイズが求められていない(ユニットモニタ項目が不明)</summary>
        public bool HasIncorrectTotalSize => this.UnitInfoList.TotalSize < 0;

        public void RestoreDefault()
        {
            this.UnitInfoList.RestoreDefault();
            this.DeviceLabelInfoList.RestoreDefault();
            // The mode is set last, so Auto's enabling of every device/label runs after both lists
            // are reset.
            this.ChangeIsAutoEnabled(IsAutoEnabledDefault);
        }

        public bool ChangeIsAutoEnabled(AutoEnabledType enabled)
        {
            // Enum.IsDefined accepts only 0, 1 and 2. Example: (AutoEnabledType)3 returns false
            // and leaves the mode and every flag unchanged.
            if (!Enum.IsDefined(typeof(AutoEnabledType), enabled))
            {
                return false;
            }
            this.IsAutoEnabled = enabled;
            // Auto, and Disabled with the same value, turns every unit and device/label on. Manual
            // and Disable keep each item's flag as it was.
            if (enabled == AutoEnabledType.Auto)
            {
                this.UnitInfoList.ChangeAllUnitInfoEnabled(true);
                this.DeviceLabelInfoList.ChangeAllDeviceLabelInfoEnabled(true);
            }
            return true;
        }

        public object Clone()
        {
            // Clone goes through the copy constructor, which clones each unit.
            return new UnitDesignationSetting(this);
        }
    }
}

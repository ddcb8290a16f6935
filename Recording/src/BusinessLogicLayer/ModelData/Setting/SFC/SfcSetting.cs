namespace Recording.BusinessLogicLayer.ModelData.Setting.SFC
{
    using System;
    using Recording.BusinessLogicLayer.ModelData.Common;

    /// <summary>
    /// SFC設定: whether the devices of the project's SFC program are collected. Collecting them
    /// needs exactly one SFC program that can be a collection target.
    /// </summary>
    internal class SfcSetting : ICloneable
    {
        private const bool SfcDeviceCollectEnabledDefault = false;

        public SfcSetting()
        {
            this.RestoreDefault();
        }

        /// <summary>SFCデバイスを収集するか</summary>
        public bool SfcDeviceCollectEnabled { get; private set; }

        /// <summary>SFCデバイスの収集サイズ(バイト)</summary>
        public long Size { get; private set; }

        public void RestoreDefault()
        {
            this.SfcDeviceCollectEnabled = SfcDeviceCollectEnabledDefault;
            this.Size = 0;
        }

        public void ChangeSfcDeviceCollectEnabled(bool enabled)
        {
            this.SfcDeviceCollectEnabled = enabled;
        }

        public void ChangeSize(long size)
        {
            this.Size = size;
        }

        /// <summary>SFC設定のチェック: collecting SFC devices needs the one SFC program to collect them from.</summary>
        public bool CheckSfcSetting()
        {
            if (!this.SfcDeviceCollectEnabled)
            {
                return true;
            }
            return EntityDataHolder.Instance.EntityData.GetTargetSfcProgramFileInfo() != null;
        }

        public object Clone() => this.MemberwiseClone();
    }
}

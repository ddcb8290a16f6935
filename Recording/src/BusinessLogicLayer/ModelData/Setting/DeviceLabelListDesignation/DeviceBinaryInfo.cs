/*
 * Captures one device mapping entry's binary form for project files: the constructor asks the
 * IDeviceMappingBinary once for its start device, mapping bytes and end-device values and stores
 * the three results as read-only properties, so later reads see the values from that single call.
 */
using Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData;
using DeviceDefinitionData = Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData;
using Recording.BusinessLogicLayer.ModelData.Setting.DeviceMapping;
using Recording.InterfaceData;

namespace Recording.BusinessLogicLayer.ModelData.Setting.DeviceLabelListDesignation
{
    /// <summary>
    /// デバイスラベル一覧取得設定のプロジェクトファイル内バイナリ表現を扱うためのクラス
    /// </summary>
    internal class DeviceBinaryInfo
    {
        public DeviceDefinitionData.DeviceLocation StartDevice { get; }
        public byte[] Binary { get; }
        public uint[] EndDevice { get; }

        public DeviceBinaryInfo(IDeviceMappingBinary binaryInfo)
        {
            DeviceDefinitionData.DeviceLocation startDevice;
            byte[] binary;
            uint[] endDevice;
            binaryInfo.GetMappingBinary(out startDevice, out binary, out endDevice);
            this.StartDevice = startDevice;
            this.Binary = binary;
            this.EndDevice = endDevice;
        }
    }
}

using Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData;

namespace Recording.BusinessLogicLayer.ModelData.Setting.DeviceMapping
{
    /// <summary>
    /// インターフェース：デバイスマッピングバイナリ作成
    /// </summary>
    internal interface IDeviceMappingBinary
    {
        /// <summary>
        /// バイナリ作成
        /// </summary>
        /// <param name="startLocation">先頭デバイスロケーション</param>
        /// <param name="mappingBinary">デバイスマッピング用バイナリデータ</param>
        /// <param name="endDevice">エンドデバイス</param>
        void GetMappingBinary(out DeviceLocation startLocation, out byte[] mappingBinary, out uint[] endDevice);
    }
}

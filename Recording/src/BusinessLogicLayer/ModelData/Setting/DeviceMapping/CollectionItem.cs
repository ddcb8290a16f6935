/*
 * Immutable record of one collection target from the device mapping. It holds the device and
 * extension codes, the start numbers and modification info, the point count and the byte size.
 */
namespace Recording.BusinessLogicLayer.ModelData.Setting.DeviceMapping
{
    /// <summary>収集対象アイテム</summary>
    internal class CollectionItem
    {
        /// <summary>デバイス分類</summary>
        public byte DeviceCode { get; }

        /// <summary>デバイス先頭番号</summary>
        public uint DeviceNo { get; }

        /// <summary>デバイスの更新情報</summary>
        public uint DeviceModificationInfo { get; }

        /// <summary>拡張デバイス分類</summary>
        public byte ExtensionCode { get; }

        /// <summary>拡張デバイス先頭番号</summary>
        public uint ExtensionNo { get; }

        /// <summary>拡張デバイスの更新情報</summary>
        public ushort ExtensionModificationInfo { get; }

        /// <summary>点数</summary>
        public uint Point { get; }

        /// <summary>サイズ [Byte]</summary>
        public long Size { get; }

        /// <summary>コンストラクタ</summary>
        public CollectionItem(byte deviceCode, uint deviceNo,  uint deviceModificationInfo, byte extensionCode, uint extensionNo, ushort extensionModificationInfo, uint point, long size)
        {
            // Values are stored as given without range checks. DeviceNo is the first device and
            // Point the count of devices from it, which CollectionTargetDeviceInfo uses to compute
            // the last device.
            this.DeviceCode = deviceCode;
            this.DeviceNo = deviceNo;
            this.DeviceModificationInfo = deviceModificationInfo;
            this.ExtensionCode = extensionCode;
            this.ExtensionNo = extensionNo;
            this.ExtensionModificationInfo = extensionModificationInfo;
            this.Point = point;
            this.Size = size;
        }
    }
}

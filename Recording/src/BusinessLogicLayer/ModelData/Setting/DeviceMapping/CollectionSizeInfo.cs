/*
 * Immutable per-collection size record holding the device category and kind, the extension number
 * used as program number, the byte size and how many targets are collected.
 */
using Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData;

namespace Recording.BusinessLogicLayer.ModelData.Setting.DeviceMapping
{
    /// <summary>収集毎のサイズ情報</summary>
    internal class CollectionSizeInfo
    {
        /// <summary>デバイス分類</summary>
        public DeviceSpecification.DeviceCategory DeviceCategory { get; }

        /// <summary>デバイス種別</summary>
        public DeviceSpecification.DeviceKind DeviceKind { get; }

        /// <summary>EXNo(プログラム番号)</summary>
        public uint ExtensionNo { get; }

        /// <summary>サイズ [Byte]</summary>
        public long Size { get; }

        /// <summary>資料収集対象数</summary>
        public int CollectionTargetCount { get; }

        /// <summary>
        /// All five values are stored as given, with no range or consistency checks applied.
        /// </summary>
        public CollectionSizeInfo(DeviceSpecification.DeviceCategory category, DeviceSpecification.DeviceKind deviceKind, uint extensionNo, long size, int collectionTargetCount)
        {
            this.DeviceCategory = category;
            this.DeviceKind = deviceKind;
            this.ExtensionNo = extensionNo;
            this.Size = size;
            this.CollectionTargetCount = collectionTargetCount;
        }
    }
}

/*
 * Pairs a label kind with its collected byte size. The target list setting builds one of these for
 * each label kind in its size breakdown, in a fixed order.
 */
using Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData;

namespace Recording.BusinessLogicLayer.ModelData.Setting.CollectionTargetList
{
    /// <summary>資料収集対象ラベルサイズ情報</summary>
    internal class CollectionTargetLabelSizeInfo
    {
        public DeviceSpecification.DeviceKind Category { get; }

        public long ByteSize { get; }

        public CollectionTargetLabelSizeInfo(DeviceSpecification.DeviceKind category, long byteSize)
        {
            this.Category = category;

            this.ByteSize = byteSize;
        }
    }
}

/*
 * Describes one collection target as a device range built from a mapping item. It holds the start
 * location, an inclusive end location computed from the point count, and the program number, point
 * count and byte size. The additional-info check reads the device definition resolved from the
 * start location.
 */
using System;
using Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData;
using Recording.BusinessLogicLayer.ModelData.Common;

namespace Recording.BusinessLogicLayer.ModelData.Setting.CollectionTargetList
{
    /// <summary>資料収集対象デバイス情報</summary>
    internal class CollectionTargetDeviceInfo
    {
        /// <summary>プログラム番号</summary>
        public ushort ProgramNo { get; }

        /// <summary>収集開始デバイス</summary>
        public DeviceLocation StartDevice { get; }

        /// <summary>収集終了デバイス</summary>
        public DeviceLocation EndDevice { get; }

        /// <summary>点数</summary>
        public uint Point { get; }

        /// <summary>サイズ [Byte]</summary>
        public long Size { get; }

        /// <summary>付加情報デバイスかどうか</summary>
        public bool IsAdditionalInfoDevice
        {
            get
            {
                // DeviceInfo may be null when the start location matches no defined device, and
                // then the property is false.
                DefinitionData.DeviceDefinitionData.Device device = this.StartDevice.DeviceInfo;

                if(device != null &&
                    device.Specification.SupportInfo.HasFlag(DefinitionData.DeviceDefinitionData.DeviceSpecification.SupportType.AdditionalInfo))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// A null item returns early, leaving every property at its default value.
        /// </summary>
        public CollectionTargetDeviceInfo(DeviceMapping.CollectionItem collectionItem)
        {
            if (collectionItem == null)
            {
                return;
            }

            // デバイス情報
            this.StartDevice = new DeviceLocation((uint)collectionItem.DeviceNo, (uint)collectionItem.ExtensionNo,  (byte)collectionItem.DeviceCode,  (byte)collectionItem.ExtensionCode);
            // The end is the last device of the range, inclusive: DeviceNo 100 with Point 16 gives
            // 115.
            this.EndDevice = new DeviceLocation(collectionItem.DeviceNo + collectionItem.Point - 1, (uint)collectionItem.ExtensionNo, (byte)collectionItem.DeviceCode, (byte)collectionItem.ExtensionCode);

            // ローカルデバイスの場合はエクステンション番号がプログラム番号
            this.ProgramNo = (this.StartDevice.DeviceInfo?.Specification.IsLocal == true) ? (ushort)collectionItem.ExtensionNo : (ushort)0;

            // The point count and size are copied unchanged from the mapping item.
            this.Point = collectionItem.Point;

            this.Size = collectionItem.Size;
        }
    }
}

using System;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.Monitor.DeviceBufferMemory
{
    public class OnlineCellDeviceDataConverter : CellDeviceDataConverter
    {
        public OnlineCellDeviceMapper OnlineMapper
        {
            // Throws InvalidCastException if Mapper is not an OnlineCellDeviceMapper.
            get { return (OnlineCellDeviceMapper)Mapper; }
        }

        /// <summary>
        /// Check the data length which the ReadEntity contains is valid.
        /// </summary>
        /// <param name="byteArray">The byte array to check.</param>
        /// <returns>The data length is valid or not.</returns>
        protected bool CheckMemoryDataToCellValue(byte[] byteArray)
        {
            // Required byte counts per display type. A type missing from this table makes the
            // indexer throw KeyNotFoundException rather than return false.
            if (new System.Collections.Generic.Dictionary<ushort, int>
            {
                {DisplayTypeData.DataType16Bit, 2},
                {DisplayTypeData.DataTypeU16Bit, 2},
                {DisplayTypeData.DataType32Bit, 4},
                {DisplayTypeData.DataTypeU32Bit, 4},
                {DisplayTypeData.DataType64Bit, 8},
                {DisplayTypeData.DataTypeU64Bit, 8},
                {DisplayTypeData.DataType32Real, 4},
                {DisplayTypeData.DataType64Real, 8},
            }[this.Mapper.DisplayType.DataType] > byteArray.Length)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Convert the byte array into number string.
        /// </summary>
        /// <param name="byteArray">The byte array to convert.</param>
        /// <param name="bitOffset">The bit offset in the byte array.</param>
        /// <returns>The valid string data.</returns>
        protected override string ByteArrayToNumber(byte[] byteArray, int bitOffset)
        {
            // A buffer shorter than the display type needs, for example 2 bytes for a 32-bit type,
            // shows as a blank cell instead of being converted.
            if (!CheckMemoryDataToCellValue(byteArray))
            {
                return string.Empty;
            }
            return base.ByteArrayToNumber(byteArray, bitOffset);
        }

        /// <summary>
        /// the value of all size of buffer memory should be U16 or U32.
        /// </summary>
        /// <param name="memoryData">The memory data need to convert.</param>
        /// <returns>String with formart.</returns>
        public override string MemoryDataToCellValue(DeviceMemoryData memoryData)
        {
            if (!OnlineMapper.isTCDevice)
            {
                return base.MemoryDataToCellValue(memoryData);
            }
            else
            {
                string strCellData = string.Empty;
                int destBitIndex = 0;
                byte[] array = memoryData.ToByteArray();

                ushort backUpDataType = this.Mapper.DisplayType.DataType;
                // For timer/counter devices the display type is forced by word count: MemSize 2
                // (two words) shows as unsigned 32-bit, any other size as unsigned 16-bit,
                // whatever type the user chose.
                switch (memoryData.MemSize)
                {
                    case 2:
                        this.Mapper.DisplayType.DataType = DisplayTypeData.DataTypeU32Bit;
                        break;
                    default:
                        this.Mapper.DisplayType.DataType = DisplayTypeData.DataTypeU16Bit;
                        break;
                }
                // This goes through the override, so the length check still applies: a 2-byte
                // buffer forced to U32 needs 4 bytes and comes back as an empty string.
                strCellData = this.ByteArrayToNumber(array, destBitIndex);
                // The user's display type is put back so later cells use it; if ByteArrayToNumber
                // throws, the forced type stays set.
                this.Mapper.DisplayType.DataType = backUpDataType;
                
                return strCellData;
            }
        }

    }
}

using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.WorkWindow.Device.Memory.Editor;
using Xunit;

namespace DeviceMemory.Tests
{
    public class CellConversionTests
    {
        static CellDeviceDataConverter Converter(ushort dataType, ushort hexType)
        {
            var display = new DisplayTypeData { DispType = DisplayTypeData.DispTypeWord, DataType = dataType, HexType = hexType };
            return new CellDeviceDataConverter { Mapper = new OfflineCellDeviceMapper(display) };
        }

        static DeviceMemoryData Words(int count)
        {
            var data = new DeviceMemoryData
            {
                Device = new DeviceSet(new DeviceCodeSet(0x0d, 0, 0), new DeviceNoSet(), 16),
                MemData = new List<ushort>(new ushort[count]),
            };
            data.MemSize = (uint)count;
            return data;
        }

        // What the user types in a word cell is written to the device's words in the display's
        // data type and radix, and the cell shows it back the same way.
        [Fact]
        public void TypedValueIsStoredInTheDisplaysTypeAndReadBack()
        {
            var int32 = Converter(DisplayTypeData.DataType32Bit, DisplayTypeData.HexType10);
            var data = Words(2);
            Assert.True(int32.NumberToMemoryData("-2", data));
            Assert.Equal(new ushort[] { 0xFFFE, 0xFFFF }, data.MemData);
            Assert.Equal("-2", int32.MemoryDataToCellValue(data));

            var hex16 = Converter(DisplayTypeData.DataTypeU16Bit, DisplayTypeData.HexType16);
            var word = Words(1);
            Assert.True(hex16.NumberToMemoryData("1A", word));
            Assert.Equal(new ushort[] { 0x001A }, word.MemData);
        }

        // A cleared cell writes zero; text that is no number of the type gives zero words.
        [Fact]
        public void ClearedOrUnparsableTextGivesZero()
        {
            var int16 = Converter(DisplayTypeData.DataType16Bit, DisplayTypeData.HexType10);
            var data = Words(1);
            data.MemData[0] = 7;
            Assert.True(int16.NumberToMemoryData("", data));
            Assert.Equal(new ushort[] { 0 }, data.MemData);
            Assert.Equal(new List<ushort> { 0 }, int16.NumberToMemoryDataInt16("x1"));
        }

        // Pasting two values into an initial-value range of two 32-bit devices writes all four
        // words: the last device keeps its upper word, so no value shifts.
        [Fact]
        public void PasteIntoInitialValueRangeOf32BitDevicesWritesEveryWord()
        {
            var code = new DeviceCodeSet(0x56, 0, 0);   // LCN, a 32-bit device
            var mapper = new OfflineCellDeviceMapper(new DisplayTypeData { DispType = DisplayTypeData.DispTypeWord, DataType = DisplayTypeData.DataType16Bit, HexType = DisplayTypeData.HexType10 })
            {
                DeviceBitCount = 32,
                DeviceCode = code,
                InitRangeList = new List<DeviceInitRange> { new DeviceInitRange { Device = new DeviceSet(code, new DeviceNoSet(0, 0), 32), DeviceSize = 2 } },
            };
            var blocks = mapper.CreateMemoryData(new DeviceSet(code, new DeviceNoSet(0, 0), 32), 0, 0, 4, new List<ushort> { 1, 2, 3, 4 });
            Assert.Equal(new ushort[] { 1, 2, 3, 4 }, blocks.SelectMany(b => b.MemData));
        }
    }
}

/*
 * Converts between cells of a device-memory grid and device or 16-bit word addresses, and derives
 * the grid layout and cell text format from a display-type setting. The display type can be single
 * bit, bit plus word, grouped 4-bit cells or word values. Together with the data type, bit order
 * and device bit width it fixes the cell width in bits, the columns per row and the bits and words
 * per row, and row counts and address mapping follow from these. CnvToDeviceNo, CnvToBitNo and
 * CnvToLineOffsetNo turn a cell into a device number and bit, and CnvToWordDeviceNo rescales that
 * to words. CnvToCellIndex and CnvToGridRangeInfo go back from word addresses to cells.
 * DisplayType must be assigned before nearly any member is read, and DeviceBitCount and
 * DeviceCount before layout or mapping, while the column count queries a hardware-info service on
 * every read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.ServiceBus.Managed;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.HardwareInfo.Managed;

namespace Mileria.GXW3.WorkWindow.Monitor.DeviceBufferMemory {
    public class CellDeviceMapper {
        /// <summary>
        /// Used by CnvToBitNo as the bit span of one row in the grouped 4-bit layout; with ten
        /// columns less two and 4-bit cells, LineBits also comes to 32.
        /// </summary>
        public readonly int LineBits_DispTypeBits = 32;
        /// <summary>
        /// Subtracted from ColCount in LineBits for the grouped 4-bit layout, because columns whose
        /// index is a multiple of 5 map to no device in CnvToDeviceNo.
        /// </summary>
        public readonly int LineWords_DispTypeBits = 2;
        /// <summary>
        /// Word size in bits; the word and bit conversions in this class multiply or divide by it,
        /// and CnvToCellIndex uses the literal 0x10 for the same 16 when borrowing a word.
        /// </summary>
        public readonly uint BitsOfWord = 16;

        /// <summary>
        /// Radix, read only by ColCount to choose 8 instead of 10 columns for hexadecimal bit
        /// display when the hardware-info value is 1.
        /// </summary>
        public RadixType Type;
        /// <summary>
        /// Backing store for DisplayOffset; it keeps its value even for display types whose getter
        /// returns 0, and the second constructor copies it.
        /// </summary>
        private int _DisplayOffset;

        public Point OffsetPoint { get; set; }
        public Project.DisplayTypeData DisplayType { get; set; }

        /// <summary>
        /// Width of one grid cell in bits. Unknown display types, and word display with an unlisted
        /// data type, give 0, which makes CellWords 0 and lets ColCount fall back to 0 columns when
        /// it divides by it.
        /// </summary>
        public int CellBits {
            get {
                int retCellBits = 0;

                if ( Project.DisplayTypeData.DispTypeSingleBit == DisplayType.DispType ) {
                    retCellBits = 1;
                }
                else if ( Project.DisplayTypeData.DispTypeBitWord == DisplayType.DispType ) {
                    retCellBits = 1;
                }
                else if ( Project.DisplayTypeData.DispTypeBits == DisplayType.DispType ) {
                    retCellBits = 4;
                }
                else if ( Project.DisplayTypeData.DispTypeWord == DisplayType.DispType ) {
                    if ( Project.DisplayTypeData.DataType16Bit == DisplayType.DataType ) {
                        retCellBits = 16;
                    }
                    else if ( Project.DisplayTypeData.DataTypeU16Bit == DisplayType.DataType ) {
                        retCellBits = 16;
                    }
                    else if ( Project.DisplayTypeData.DataType32Bit == DisplayType.DataType || Project.DisplayTypeData.DataTypeU32Bit == DisplayType.DataType || Project.DisplayTypeData.DataType32Real == DisplayType.DataType ) {
                        retCellBits = 32;
                    }
                    else if ( Project.DisplayTypeData.DataType64Bit == DisplayType.DataType || Project.DisplayTypeData.DataTypeU64Bit == DisplayType.DataType || Project.DisplayTypeData.DataType64Real == DisplayType.DataType ) {
                        retCellBits = 64;
                    }
                }

                return retCellBits;
            }
        }

        /// <summary>
        /// Cell width rounded up to whole words: 1 or 4 bits give 1, 32 bits give 2 and 64 bits
        /// give 4.
        /// </summary>
        public int CellWords {
            get {
                return ( int )Math.Ceiling( ( double )this.CellBits / ( double )this.BitsOfWord );
            }
        }

        /// <summary>
        /// Data bits per grid row. In the grouped 4-bit layout two of the ten columns hold no data,
        /// so 4 * (10 - 2) = 32; otherwise every column is a cell, e.g. 16-bit words in 8 columns
        /// give 128.
        /// </summary>
        public int LineBits {
            get {
                if ( Project.DisplayTypeData.DispTypeBits == DisplayType.DispType ) {
                    return CellBits * ( ColCount - this.LineWords_DispTypeBits );
                }
                else {
                    return CellBits * ColCount;
                }
            }
        }

        /// <summary>
        /// Row width in whole words, e.g. 32 bits give 2 and ten single bits round up to 1.
        /// </summary>
        public int LineWords {
            get {
                return ( int )Math.Ceiling( ( double )this.LineBits / ( double )this.BitsOfWord );
            }
        }

        /// <summary>
        /// Columns per row. Bit-plus-word display shows 16 columns unless the device is 1 bit and
        /// the PointsBitWord16 flag is clear; then it shows 10, or 8 for hexadecimal radix when the
        /// service returns 1. Word display divides 10 or 8 by CellWords depending on the point
        /// flags, e.g. 32-bit cells give 5 or 4.
        /// </summary>
        public virtual int ColCount {
            get {
                IHWInfoProvider pvd;
                // The service is resolved on every read, and LineBits, LineWords and the mapping
                // methods all read ColCount, so each of them reaches the service again.
                new ServiceProvider().ProvideService( out pvd );
                int RobustType = pvd.GetSupportInfo( 1, 27100 );

                int retColCount = 0;

                // DispTypeにて分岐
                // 1bit
                if ( Project.DisplayTypeData.DispTypeSingleBit == DisplayType.DispType ) {
                    retColCount = 1;
                }

                // Bit + 16bit
                else if ( Project.DisplayTypeData.DispTypeBitWord == DisplayType.DispType ) {
                    // Bitwise test of the Points flags; only 1-bit devices without the 16-point
                    // flag get the narrower layouts below.
                    if ( ( 1 == this.DeviceBitCount ) && 0 == ( ( int )Project.DisplayTypeData.PointsBitWord16 & ( int )DisplayType.Points ) ) {

                        if ( RobustType == 1 ) {
                            if ( RadixType.HEXADECIMAL_NUMBER == this.Type ) {
                                retColCount = 8;
                            }
                            else {
                                retColCount = 10;
                            }
                        }
                        else {
                            retColCount = 10;
                        }
                    }
                    else {
                        retColCount = 16;
                    }
                }

                // Bits + 5桁
                else if ( Project.DisplayTypeData.DispTypeBits == DisplayType.DispType ) {
                    retColCount = 10;
                }

                // Word
                else if ( Project.DisplayTypeData.DispTypeWord == DisplayType.DispType ) {
                    // CellWords is 0 when CellBits is 0; the integer divisions below then throw,
                    // and the catch turns that into 0 columns.
                    try {
                        if ( this.CellWords > 4 ) {
                            retColCount = 8 / this.CellWords;
                        }
                        else if ( 0 != ( ( int )Project.DisplayTypeData.PointsWordMulti10 & ( int )DisplayType.Points ) ) {
                            retColCount = 10 / this.CellWords;
                        }
                        else if ( 0 != ( ( int )Project.DisplayTypeData.PointsWordMulti1 & ( int )DisplayType.Points ) ) {
                            // Reached only when the multi-10 flag is clear, so if both flags are
                            // set the 10 / CellWords branch wins; here one cell per row regardless
                            // of width.
                            retColCount = 1;
                        }
                        else {
                            retColCount = 8 / this.CellWords;
                        }
                    }
                    catch ( System.DivideByZeroException ) {
                        retColCount = 0;
                    }
                }

                return retColCount;
            }
        }

        public string DeviceString { get; set; }

        /// <summary>
        /// Number of device points shown; GetRowCount multiplies it by DeviceBitCount.
        /// </summary>
        public int DeviceCount { get; set; }

        /// <summary>
        /// Bits per device point. A value of 1 changes the results of ColCount, DisplayOffset,
        /// CnvToDeviceNo, CnvToBitNo and CnvToWordDeviceNo.
        /// </summary>
        public uint DeviceBitCount { get; set; }

        /// <summary>
        /// Device width in whole words, e.g. 32 bits give 2.
        /// </summary>
        public int DeviceWords {
            get {
                return ( int )Math.Ceiling( ( double )this.DeviceBitCount / ( double )this.BitsOfWord );
            }
        }

        /// <summary>
        /// Cells one device spans, e.g. a 64-bit device in 16-bit cells uses 4; CnvToBitNo cycles
        /// column indices through this count.
        /// </summary>
        public int DeviceUseCellCount {
            get {
                return ( int )Math.Ceiling( ( double )this.DeviceBitCount / ( double )this.CellBits );
            }
        }

        /// <summary>
        /// Words per value of the data type, independent of the display type; 0 for a data type not
        /// listed.
        /// </summary>
        public int DataTypeWords {
            get {
                int retDataTypeWords = 0;

                // DataTypeにて分岐
                if ( Project.DisplayTypeData.DataType16Bit == this.DisplayType.DataType || Project.DisplayTypeData.DataTypeU16Bit == this.DisplayType.DataType ) {
                    retDataTypeWords = 1;
                }
                else if ( Project.DisplayTypeData.DataType32Bit == this.DisplayType.DataType || Project.DisplayTypeData.DataTypeU32Bit == this.DisplayType.DataType ) {
                    retDataTypeWords = 2;
                }
                else if ( Project.DisplayTypeData.DataType64Bit == this.DisplayType.DataType || Project.DisplayTypeData.DataTypeU64Bit == this.DisplayType.DataType ) {
                    retDataTypeWords = 4;
                }
                else if ( Project.DisplayTypeData.DataType32Real == this.DisplayType.DataType ) {
                    retDataTypeWords = 2;
                }
                else if ( Project.DisplayTypeData.DataType64Real == this.DisplayType.DataType ) {
                    retDataTypeWords = 4;
                }

                return retDataTypeWords;
            }
        }

        /// <summary>
        /// Leaves DisplayType null; it has to be assigned before any member that reads DisplayType,
        /// or those members throw NullReferenceException.
        /// </summary>
        public CellDeviceMapper() {
            this.DisplayType = null;
        }

        /// <summary>
        /// Only the display offset is taken from src; device count, bit width and radix stay at
        /// their defaults and have to be set again.
        /// </summary>
        public CellDeviceMapper( Project.DisplayTypeData displayType, CellDeviceMapper src = null ) {
            this.DisplayType = displayType;
            if ( null != src ) this._DisplayOffset = src._DisplayOffset;
        }

        /// <summary>
        /// Rows needed for all devices: total bits divided by bits per row, rounded up. E.g. 100
        /// one-bit devices with 16-bit rows give ceil(6.25) = 7.
        /// </summary>
        public virtual int GetRowCount() {
            ulong retCount = 0;
            try {
                retCount = ( ulong )Math.Ceiling( ( double )this.DeviceCount * ( double )this.DeviceBitCount / ( double )this.LineBits );
                // The result is returned as int, so counts above int.MaxValue are pinned to
                // int.MaxValue - 1.
                if ( int.MaxValue < retCount ) {
                    retCount = int.MaxValue - 1;
                }
            }
            catch ( System.DivideByZeroException ) {
                retCount = 0;
            }

            return ( int )retCount;
        }

        /// <summary>
        /// Maximum character count of one cell's text: 1 for bit cells, 4 for grouped cells and the
        /// data-type width for words; other display types give 0.
        /// </summary>
        public int GetMemoryCellMaxLength() {
            int retLength = 0;

            // DisplayTypeにて分岐
            if ( Project.DisplayTypeData.DispTypeSingleBit == this.DisplayType.DispType ) {
                retLength = 1;
            }
            else if ( Project.DisplayTypeData.DispTypeBitWord == this.DisplayType.DispType ) {
                retLength = 1;
            }

            else if ( Project.DisplayTypeData.DispTypeBits == this.DisplayType.DispType ) {
                retLength = 4;
            }

            else if ( Project.DisplayTypeData.DispTypeWord == this.DisplayType.DispType ) {
                retLength = this.GetNumberCellMaxLength();
            }

            return retLength;
        }

        /// <summary>
        /// Decimal (HexType10) widths 6, 11 and 20 equal the lengths of -32768, -2147483648 and
        /// -9223372036854775808. Other radixes get the hex digit counts 4, 8 and 16, and real types
        /// fall through to 0.
        /// </summary>
        public int GetNumberCellMaxLength() {
            int retLength = 0;

            // DataTypeにて分岐
            if ( Project.DisplayTypeData.DataType16Bit == this.DisplayType.DataType || Project.DisplayTypeData.DataTypeU16Bit == this.DisplayType.DataType ) {
                if ( Project.DisplayTypeData.HexType10 == this.DisplayType.HexType ) {
                    retLength = 6;
                }
                else {
                    retLength = 4;
                }
            }

            else if ( Project.DisplayTypeData.DataType32Bit == this.DisplayType.DataType || Project.DisplayTypeData.DataTypeU32Bit == this.DisplayType.DataType ) {
                if ( Project.DisplayTypeData.HexType10 == this.DisplayType.HexType ) {
                    retLength = 11;
                }
                else {
                    retLength = 8;
                }
            }

            else if ( Project.DisplayTypeData.DataType64Bit == this.DisplayType.DataType || Project.DisplayTypeData.DataTypeU64Bit == this.DisplayType.DataType ) {
                if ( Project.DisplayTypeData.HexType10 == this.DisplayType.HexType ) {
                    retLength = 20;
                }
                else {
                    retLength = 16;
                }
            }

            return retLength;
        }

        /// <summary>
        /// Parse style for cell input: HexNumber or Integer for integer types depending on
        /// HexType16, Float for real types and Any for anything else.
        /// </summary>
        public NumberStyles NumberStyle {
            get {
                NumberStyles retNumberStyle = NumberStyles.Any;

                // DataTypeにて分岐
                if ( Project.DisplayTypeData.DataType16Bit == this.DisplayType.DataType ||
                     Project.DisplayTypeData.DataTypeU16Bit == this.DisplayType.DataType ||
                     Project.DisplayTypeData.DataType32Bit == this.DisplayType.DataType ||
                     Project.DisplayTypeData.DataTypeU32Bit == this.DisplayType.DataType ||
                     Project.DisplayTypeData.DataType64Bit == this.DisplayType.DataType ||
                     Project.DisplayTypeData.DataTypeU64Bit == this.DisplayType.DataType ) {
                    // HexTypeにて分岐
                    if ( Project.DisplayTypeData.HexType16 == this.DisplayType.HexType ) {
                        retNumberStyle = NumberStyles.HexNumber;
                    }
                    else {
                        retNumberStyle = NumberStyles.Integer;
                    }
                }
                else if ( Project.DisplayTypeData.DataType32Real == this.DisplayType.DataType ||
                          Project.DisplayTypeData.DataType64Real == this.DisplayType.DataType ) {
                    retNumberStyle = NumberStyles.Float;
                }

                return retNumberStyle;
            }
        }

        /// <summary>
        /// Output format string. The real-type checks run after the hex block, so 32-bit and 64-bit
        /// reals always get e6 or E14 whatever HexType is, and integer types that are not hex keep
        /// G.
        /// </summary>
        public string Format {
            get {
                string retFormat = "G";

                // DataTypeにて分岐
                if ( Project.DisplayTypeData.HexType16 == this.DisplayType.HexType ) {
                    if ( Project.DisplayTypeData.DataType16Bit == this.DisplayType.DataType || Project.DisplayTypeData.DataTypeU16Bit == this.DisplayType.DataType ) {
                        retFormat = "X4";
                    }
                    else if ( Project.DisplayTypeData.DataType32Bit == this.DisplayType.DataType || Project.DisplayTypeData.DataTypeU32Bit == this.DisplayType.DataType ) {
                        retFormat = "X8";
                    }
                    else if ( Project.DisplayTypeData.DataType64Bit == this.DisplayType.DataType || Project.DisplayTypeData.DataTypeU64Bit == this.DisplayType.DataType ) {
                        retFormat = "X16";
                    }
                }

                if ( Project.DisplayTypeData.DataType32Real == this.DisplayType.DataType ) {
                    retFormat = "e6";
                }
                else if ( Project.DisplayTypeData.DataType64Real == this.DisplayType.DataType ) {
                    retFormat = "E14";
                }

                return retFormat;
            }
        }

        /// <summary>
        /// Only real types get a format provider; for every other data type the result is null.
        /// </summary>
        public System.Globalization.NumberFormatInfo NumberFormat {
            get {
                System.Globalization.NumberFormatInfo retFormatInfo = null;

                // DataTypeにて分岐
                if ( Project.DisplayTypeData.DataType32Real == this.DisplayType.DataType ||
                     Project.DisplayTypeData.DataType64Real == this.DisplayType.DataType ) {
                    retFormatInfo = Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo.Clone() as System.Globalization.NumberFormatInfo;
                    // NaN and both infinities print as a run of '#' as long as zero in the current
                    // format. For example, e6 gives 0.000000e+000, which is 13 characters, so
                    // these symbols match the length of a formatted zero.
                    retFormatInfo.NaNSymbol = string.Empty.PadLeft( 0.ToString( this.Format ).Length, '#' );
                    retFormatInfo.NegativeInfinitySymbol = retFormatInfo.NaNSymbol;
                    retFormatInfo.PositiveInfinitySymbol = retFormatInfo.NaNSymbol;
                }                          
                return retFormatInfo;
            }
        }

        /// <summary>
        /// Offset in devices that CnvToDeviceNo adds and CnvToCellIndex subtracts. Single-bit
        /// display always reads 0, and bit-plus-word display reads 0 unless devices are 1 bit wide,
        /// while the setter stores the value in every case.
        /// </summary>
        public int DisplayOffset {

            get {
                if ( Project.DisplayTypeData.DispTypeSingleBit == this.DisplayType.DispType ) {
                    return 0;
                }
                else if ( Project.DisplayTypeData.DispTypeBitWord == this.DisplayType.DispType ) {
                    if ( 1 != this.DeviceBitCount ) {
                        return 0;
                    }
                    return this._DisplayOffset;
                }
                return this._DisplayOffset;
            }
            set { this._DisplayOffset = value; }
        }

        /// <summary>
        /// Returns null when the cell maps to no device, e.g. a separator column of the grouped
        /// 4-bit layout.
        /// </summary>
        public Project.DeviceNoSet CreateDeviceNoSet( int rowIndex, int colIndex ) {
            ulong devNo = 0;
            if ( !CnvToDeviceNo( rowIndex, colIndex, out devNo ) ) {
                return null;
            }

            return new Project.DeviceNoSet( devNo, CnvToBitNo( rowIndex, colIndex ) );
        }

        /// <summary>
        /// Words spanned by a selection, from the top-left cell of the first range to the
        /// bottom-right cell of the last range. With a null or empty list it returns one cell's
        /// worth, CellWords.
        /// </summary>
        public virtual uint GetSelectedWords( GridRangeInfoList rangeList ) {
            uint words = 0;

            if ( null != rangeList && 0 < rangeList.Count ) {
                // Grid range edges are one higher than the indices the mapping methods take, so 1
                // is subtracted from each edge.
                int topIndex = rangeList[ 0 ].Top - 1;
                int leftIndex = rangeList[ 0 ].Left - 1;
                int bottomIndex = rangeList[ rangeList.Count - 1 ].Bottom - 1;
                int rightIndex = rangeList[ rangeList.Count - 1 ].Right - 1;

                ulong devNumStart = 0;
                // A start on a column that maps to no device, such as a separator in the grouped
                // layout, is moved one column right.
                if ( !CnvToDeviceNo( topIndex, leftIndex, out devNumStart ) ) {
                    CnvToDeviceNo( topIndex, leftIndex + 1, out devNumStart );
                }
                ulong devNumEnd = 0;
                CnvToDeviceNo( bottomIndex, rightIndex, out devNumEnd );

                // Word of the last bit of the end device, minus the word of the first bit of the
                // start device, plus 1. E.g. for 1-bit devices 3 to 20: (21 - 1) / 16 = 1 and 3 /
                // 16 = 0, so the selection spans 2 words.
                words = ( uint )( ( ( devNumEnd + 1 ) * this.DeviceBitCount - 1 ) / this.BitsOfWord - devNumStart * this.DeviceBitCount / this.BitsOfWord + 1 );
            }
            else {
                words = ( uint )this.CellWords;
            }

            return words;
        }

        /// <summary>
        /// Builds one memory request that starts at the word holding the given cell and keeps the
        /// code set and bit width of device.
        /// </summary>
        public virtual List<Project.DeviceMemoryData> CreateMemoryData( Project.DeviceSet device, int rowIndex, int colIndex, uint words, List<ushort> memData ) {
            Project.DeviceMemoryData memoryData = new Project.DeviceMemoryData();
            memoryData.Device = new Project.DeviceSet( device.CodeSet, this.CnvToWordDeviceNo( this.CreateDeviceNoSet( rowIndex, colIndex ) ), device.BitWidth );
            memoryData.MemSize = words;
            // A size that is not a whole number of cells is padded up to the next multiple of
            // DeviceWords. E.g. 3 words with CellWords 2 and DeviceWords 2 become 3 + (2 - 1) = 4.
            if ( 0 != memoryData.MemSize % this.CellWords ) {
                memoryData.MemSize += ( uint )( this.DeviceWords - ( int )memoryData.MemSize % this.DeviceWords );
            }

            if ( null != memData ) {
                memoryData.MemData = memData;
            }
            else {
                // Only the capacity is set; the list starts empty.
                memoryData.MemData = new List<ushort>( ( int )memoryData.MemSize );
            }

            return new List<Project.DeviceMemoryData>() { memoryData };

        }

        /// <summary>
        /// Device number of a cell: the row times the devices per row, plus the offset within the
        /// row, plus DisplayOffset. Returns false for separator columns or when a division by zero
        /// is caught. E.g. 16-bit words in 8 columns with 16-bit devices: row 2, column 3 gives 2 *
        /// 8 + 3 = 19 before the offset.
        /// </summary>
        protected virtual bool CnvToDeviceNo( int rowIndex, int colIndex, out ulong deviceNo ) {
            deviceNo = 0;

            try {
                // Computed in double and then truncated, so a row holding a fraction of a device
                // rounds the device number down.
                deviceNo = ( ulong )( rowIndex * ( ( double )this.LineBits / ( double )this.DeviceBitCount ) );
                //Bit + 16bit
                if ( Project.DisplayTypeData.DispTypeBitWord == this.DisplayType.DispType ) {
                    if ( 0 <= colIndex && 1 == DeviceBitCount  ) {
                        // With F0 bit order the columns run from the highest bit down, so column 0
                        // maps to the last device of the row.
                        deviceNo += ( ulong )( ( Project.DisplayTypeData.BitOrderTypeF0 == this.DisplayType.BitOrderType ) ? ( this.LineBits - colIndex - 1 ) : colIndex );
                    }
                }

                else if ( Project.DisplayTypeData.DispTypeBits == this.DisplayType.DispType ) {
                    // Columns whose index is a multiple of 5, which are 0 and 5 in the ten-column
                    // layout, carry no device.
                    if ( 0 == ( colIndex % 5 ) ) {
                        return false;
                    }
                    if ( 0 <= colIndex ) {
                        deviceNo += ( ulong )this.CnvToLineOffsetNo( colIndex );
                    }
                }
                else if ( Project.DisplayTypeData.DispTypeWord == this.DisplayType.DispType ) {
                    deviceNo += ( ulong )this.CnvToLineOffsetNo( colIndex );
                }

            }
            catch ( System.DivideByZeroException ) {
                return false;
            }

            deviceNo += ( ulong )this.DisplayOffset;
            return true;
        }

        /// <summary>
        /// Bit number of the cell within its device, counted from 1; devices of at most 1 bit
        /// always get 0.
        /// </summary>
        protected virtual byte CnvToBitNo( int rowIndex, int colIndex ) {
            byte bitNo = 0;

            try {
                if ( 1 < this.DeviceBitCount ) {//OnePointは0固定
                    // DispTypeにより分岐
                    if ( Project.DisplayTypeData.DispTypeSingleBit == this.DisplayType.DispType ) {
                        // Single-bit display shows one bit per row, so the bit cycles with the
                        // row, e.g. row 17 of a 16-bit device gives bit 2.
                        bitNo = ( byte )( ( rowIndex % ( int )this.DeviceBitCount ) + 1 );
                    }

                    // Bit + 16
                    else if ( Project.DisplayTypeData.DispTypeBitWord == this.DisplayType.DispType ) {
                        if ( 0 <= colIndex && this.BitsOfWord >= colIndex ) {
                            // The operators bind left to right, so the row is first reduced modulo
                            // the device words and then scaled to a bit slice. E.g. for a 32-bit
                            // device (16 columns, 16-bit rows, 2 device words), row 1 gives (1 %
                            // 2) * 16 = 16, and column 0 then gives bit 17.
                            bitNo = ( byte )( rowIndex * this.LineWords % this.DeviceWords * this.LineBits );
                            if ( Project.DisplayTypeData.BitOrderTypeF0 == this.DisplayType.BitOrderType ) {
                                bitNo += ( byte )( this.ColCount - 1 - colIndex + 1 );
                            }
                            else {
                                bitNo += ( byte )( colIndex + 1 );
                            }
                        }
                        else if ( this.BitsOfWord + 1 == colIndex ) {
                            bitNo = 0;
                        }
                        else {
                            bitNo = ( byte )( rowIndex * this.LineWords % this.DeviceWords * this.LineBits + 1 );
                        }
                    }

                    // Bits + 5桁
                    else if ( Project.DisplayTypeData.DispTypeBits == this.DisplayType.DispType ) {
                        if ( 0 <= colIndex ) {
                            if ( this.LineWords <= this.DeviceWords ) {
                                // Each group of five columns covers 32 / LineWords = 16 bits and
                                // each cell covers 4 bits. E.g. column 7 gives 1 * 16 + (2 - 1) *
                                // 4 + 1 = 21, or 32 - (20 + 4) + 1 = 9 with F0 order.
                                bitNo = ( byte )( ( colIndex / 5 ) * ( this.LineBits_DispTypeBits / this.LineWords ) + ( ( colIndex % 5 ) - 1 ) * this.CellBits + 1 );
                                if ( Project.DisplayTypeData.BitOrderTypeF0 == this.DisplayType.BitOrderType ) {
                                    bitNo = ( byte )( this.LineBits_DispTypeBits - ( ( bitNo - 1 ) + this.CellBits ) + 1 );
                                }
                                // A device wider than one row continues on the next row, so odd
                                // rows start 32 bits further in.
                                if ( this.LineWords < this.DeviceWords && 1 == ( rowIndex % 2 ) ) {
                                    bitNo += ( byte )this.LineBits_DispTypeBits;
                                }
                            }
                            else {
                                // When the device is narrower than a row, the bit restarts in each
                                // group, e.g. column 7 gives bit 5, or 16 - (4 + 4) + 1 = 9 with
                                // F0 order.
                                bitNo = ( byte )( ( ( colIndex % 5 ) - 1 ) * this.CellBits + 1 );
                                if ( Project.DisplayTypeData.BitOrderTypeF0 == this.DisplayType.BitOrderType ) {
                                    bitNo = ( byte )( this.BitsOfWord - ( ( bitNo - 1 ) + this.CellBits ) + 1 );
                                }
                            }
                        }
                        else {
                            bitNo = 1;
                            if ( this.LineWords < this.DeviceWords && 1 == ( rowIndex % 2 ) ) {
                                bitNo += ( byte )this.LineBits_DispTypeBits;
                            }
                        }
                    }

                    // Word
                    else if ( Project.DisplayTypeData.DispTypeWord == this.DisplayType.DispType ) {
                        if ( 0 <= colIndex && this.CellWords < this.DeviceWords ) {
                            // Applies only when a device spans several cells. E.g. for a 64-bit
                            // device in 16-bit cells, column 5 gives (5 % 4) * 16 + 1 = 17.
                            bitNo = ( byte )( ( colIndex % this.DeviceUseCellCount ) * this.CellBits + 1 );
                        }
                    }
                }
            }
            catch ( System.DivideByZeroException ) {
                bitNo = 0;
                return bitNo;
            }

            return bitNo;
        }

        /// <summary>
        /// Rescales a device number to a 16-bit word number. For 1-bit devices the bit within that
        /// word comes from the device number; otherwise BitNo passes through. E.g. bit device 37
        /// gives word 2, bit 6.
        /// </summary>
        public virtual Project.DeviceNoSet CnvToWordDeviceNo( Project.DeviceNoSet noSet ) {
            ulong pageDevNo = noSet.DevNo * this.DeviceBitCount / this.BitsOfWord;
            byte pageBitOffset = noSet.BitNo;
            if ( 1 == DeviceBitCount ) {
                pageBitOffset = ( byte )( noSet.DevNo % this.BitsOfWord + 1 );
            }
            return new Project.DeviceNoSet( pageDevNo, pageBitOffset );
        }

        /// <summary>
        /// Number of devices between the start of the row and the cell's column.
        /// </summary>
        public int CnvToLineOffsetNo( int colIndex ) {
            int lineOffset = 0;

            try {
                // DisplayType
                if ( Project.DisplayTypeData.DispTypeBitWord == this.DisplayType.DispType ) {
                    // 入力値を反転して
                    if ( Project.DisplayTypeData.BitOrderTypeF0 == this.DisplayType.BitOrderType ) {
                        lineOffset = this.ColCount - 1 - colIndex;
                    }
                    else {
                        lineOffset = colIndex;
                    }
                }

                else if ( Project.DisplayTypeData.DispTypeBits == this.DisplayType.DispType ) {
                    // A separator column is first moved one to the right, then one column per
                    // preceding group of five plus one is removed. This turns columns 1..4 and
                    // 6..9 into cells 0..7, e.g. column 7 becomes cell 5, which is 20 bits into
                    // the row.
                    if ( 0 == colIndex % ( this.CellBits + 1 ) ) { colIndex++; }
                    colIndex -= ( colIndex / ( this.CellBits + 1 ) ) + 1;
                    if ( Project.DisplayTypeData.BitOrderTypeF0 == this.DisplayType.BitOrderType ) {
                        // F0 counts cells from the other end: ColCount - 3 - cell is 7 - cell for
                        // ten columns.
                        lineOffset = ( int )( ( this.ColCount - 3 - colIndex ) * this.CellBits / this.DeviceBitCount );
                    }
                    else {
                        lineOffset = ( int )( colIndex * this.CellBits / this.DeviceBitCount );
                    }
                }
                else if ( Project.DisplayTypeData.DispTypeWord == this.DisplayType.DispType ) {
                    if ( 0 <= colIndex ) {
                        if ( Project.DisplayTypeData.BitOrderTypeF0 == this.DisplayType.BitOrderType ) {
                            // The column's bit offset (cells * CellWords * 16) is divided by the
                            // device width; e.g. 32-bit cells over 16-bit devices give 4 devices
                            // for column 2.
                            lineOffset = ( int )( ( this.ColCount - 1 - colIndex ) * this.CellWords * this.BitsOfWord / this.DeviceBitCount );
                        }
                        else {
                            lineOffset = ( int )( colIndex * this.CellWords * this.BitsOfWord / this.DeviceBitCount );
                        }
                    }
                }
            }
            catch ( System.DivideByZeroException ) {
                lineOffset = 0;
            }

            return lineOffset;
        }

        /// <summary>
        /// Maps back from a word address and bit number to a grid cell, after removing
        /// DisplayOffset expressed in words and bits.
        /// </summary>
        public virtual void CnvToCellIndex( ulong devNoWords, byte bitNo, out int rowIndex, out int colIndex ) {
            Project.DeviceNoSet offSet = CnvToWordDeviceNo( new Project.DeviceNoSet( ( ulong )this.DisplayOffset, 0 ) );
            devNoWords -= offSet.DevNo;

            int bitNOTemp = 0;

            // Subtracting the offset's bit part can go negative; then one word is borrowed and 16
            // is added to the bit.
            bitNOTemp = bitNo - offSet.BitOffset;
            if ( 0 > bitNOTemp ) {
                devNoWords--;
                bitNo = ( byte )( bitNOTemp + 0x10 );
            }
            else {
                bitNo = ( byte )bitNOTemp;
            }

            rowIndex = 0;
            colIndex = 0;

            if ( Project.DisplayTypeData.DispTypeSingleBit == this.DisplayType.DispType ) {
                // With one bit per row, the row is the absolute bit index and the column is always
                // 0.
                rowIndex = ( int )( devNoWords * this.BitsOfWord ) + bitNo;
                colIndex = 0;
                return;
            }
            else if ( Project.DisplayTypeData.DispTypeBitWord == this.DisplayType.DispType ) {
                // The absolute bit index divided by the row width gives the row and column; with
                // F0 order the column is mirrored before returning.
                ulong index = devNoWords * this.BitsOfWord + bitNo;
                rowIndex = ( int )( index / ( ulong )this.LineBits );
                colIndex = ( int )( index % ( ulong )this.LineBits );
                if ( Project.DisplayTypeData.BitOrderTypeF0 == this.DisplayType.BitOrderType ) {
                    colIndex = this.LineBits - 1 - colIndex;
                    return;
                }
            }
            else if ( Project.DisplayTypeData.DispTypeBits == this.DisplayType.DispType ) {
                // The row comes from words per row. The column comes from the word within the row
                // and the 4-bit group of bitNo, and then col / 4 + 1 separator columns are added.
                // E.g. word 3, bit 5 with 2-word rows: row 1, 1 * 4 + 1 = 5, plus 2 gives column
                // 7; with F0 it is 8 + 2 - 7 = 3.
                rowIndex = ( int )devNoWords / this.LineWords;
                colIndex = ( int )devNoWords % this.LineWords * this.CellBits + bitNo / this.CellBits;
                colIndex = colIndex + ( colIndex / 4 + 1 );
                if ( Project.DisplayTypeData.BitOrderTypeF0 == this.DisplayType.BitOrderType ) {
                    colIndex = this.LineBits / this.CellBits + this.LineWords - colIndex;
                    return;
                }
            }
            else if ( Project.DisplayTypeData.DispTypeWord == this.DisplayType.DispType ) {
                // Cells per row. E.g. 32-bit cells in four columns give 8 / 2 = 4, and word 13
                // lands in row 1, column (13 / 2) % 4 = 2.
                int perWords = this.LineWords / this.CellWords;
                rowIndex = ( int )devNoWords / this.LineWords;
                colIndex = ( int )devNoWords / this.CellWords % perWords;
                if ( Project.DisplayTypeData.BitOrderTypeF0 == this.DisplayType.BitOrderType ) {
                    colIndex = perWords - 1 - colIndex;
                }
            }
        }

        /// <summary>
        /// Grid range covering a memory block: the top cell comes from its first word at bit 0 and
        /// the bottom cell from its last word, DevNo + MemSize - 1, at bit DeviceBitCount.
        /// </summary>
        public virtual GridRangeInfo CnvToGridRangeInfo( Project.DeviceMemoryData memoryData ) {
            int topRow = 0;
            int topCol = 0;
            this.CnvToCellIndex( memoryData.Device.NoSet.DevNo, 0, out topRow, out topCol );
            int botRow = 0;
            int botCol = 0;
            this.CnvToCellIndex( memoryData.Device.NoSet.DevNo + memoryData.MemSize - 1, ( byte )this.DeviceBitCount, out botRow, out botCol );

            return GridRangeInfo.Cells( topRow, topCol, botRow, botCol );
        }

    }
}

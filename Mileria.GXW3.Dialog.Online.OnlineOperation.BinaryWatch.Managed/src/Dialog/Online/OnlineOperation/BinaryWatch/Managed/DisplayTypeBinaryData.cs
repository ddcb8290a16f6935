/*
 * Holds one set of binary watch display options as raw UInt16 fields: display type, data type, bit
 * order, hex or decimal, text type and point count. The constants name the values these fields
 * take, each taken from a DisplayTypeBinary enum member. The copy constructor and Copy both copy
 * all six fields; Copy changes an existing object in place and is virtual, so a derived class can
 * copy its own extra fields too.
 */
using System;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch.Managed
{
    /// <summary>
    /// 表示タイプ定義
    /// </summary>
    public class DisplayTypeBinaryData
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DisplayTypeBinaryData()
        {
			// These literal defaults do not depend on the constants below, so renumbering a
			// DisplayTypeBinary enum does not change them.
			this.DispType   = 1;
            this.DataType   = 0;
            this.BitOrderType = 1;
            this.HexType     = 0;

            this.TextType = 4;
            this.Points = 256;
        }

        /// <summary>
        /// Copies only the six fields declared here, so a derived class must copy its own; a null
        /// src throws.
        /// </summary>
        public DisplayTypeBinaryData(DisplayTypeBinaryData src)
        {
            this.DispType = src.DispType;
            this.DataType = src.DataType;
            this.BitOrderType = src.BitOrderType;
            this.HexType = src.HexType;
            this.TextType = src.TextType;
            this.Points = src.Points;
        }

        /// <summary>
        /// Changes this object in place, so every holder of a reference to it sees the new values.
        /// </summary>
        public virtual void Copy(DisplayTypeBinaryData src)
        {
            this.DispType = src.DispType;
            this.DataType = src.DataType;
            this.BitOrderType = src.BitOrderType;
            this.HexType = src.HexType;
            this.TextType = src.TextType;
            this.Points = src.Points;
        }
        /// <summary>
        /// 表示タイプ
        /// </summary>
        public UInt16                         DispType { get; set; }
        /// <summary>
        /// データタイプ
        /// </summary>
        public UInt16                         DataType { get; set; }
        /// <summary>
        /// ビット順序
        /// </summary>
        public ushort BitOrderType { get; set; }
        /// <summary>
        /// 16進選択
        /// </summary>
        public ushort HexType { get; set; }
        /// <summary>
        /// テキストの基本的なタイプ
        /// </summary>
        public UInt16 TextType { get; set; }

        /// <summary>
        /// Points
        /// </summary>
        public UInt16 Points { get; set; }

        // The values the fields above take, as the display type enums (DisplayTypeBinary) number
        // them.
        public const UInt16 BIT = (UInt16)DisplayTypeBinary.DispType.DispTypeSingleBit;
        /// <summary>
        /// These are const, so their values are copied into the code that uses them when it is
        /// built; after a DisplayTypeBinary change, that code must be rebuilt to pick up the new
        /// values.
        /// </summary>
        public const UInt16 SBIT = (UInt16)DisplayTypeBinary.DispType.DispTypeBitWord;
        public const UInt16 BIT4 = (UInt16)DisplayTypeBinary.DispType.DispTypeBits;
        public const UInt16 DATATYPE = (UInt16)DisplayTypeBinary.DispType.DispTypeWord;
        public const UInt16 INT16 = (UInt16)DisplayTypeBinary.DataType.DataType16Bit;
        public const UInt16 UINT16 = (UInt16)DisplayTypeBinary.DataType.DataTypeU16Bit;
        public const UInt16 INT32 = (UInt16)DisplayTypeBinary.DataType.DataType32Bit;
        public const UInt16 UINT32 = (UInt16)DisplayTypeBinary.DataType.DataTypeU32Bit;
        public const UInt16 FLOAT = (UInt16)DisplayTypeBinary.DataType.DataType32Real;
        public const UInt16 DOUBLE = (UInt16)DisplayTypeBinary.DataType.DataType64Real;
        public const UInt16 INT64 = (UInt16)DisplayTypeBinary.DataType.DataType64Bit;
        public const UInt16 UINT64 = (UInt16)DisplayTypeBinary.DataType.DataTypeU64Bit;
        public const UInt16 LSB = (UInt16)DisplayTypeBinary.BitOrderType.BitOrderType0F;
        public const UInt16 MSB = (UInt16)DisplayTypeBinary.BitOrderType.BitOrderTypeF0;
        public const UInt16 DECIMAL = (UInt16)DisplayTypeBinary.HexType.HexType10;
        public const UInt16 HEXADECIMAL = (UInt16)DisplayTypeBinary.HexType.HexType16;
        public const UInt16 ASCII = (UInt16)DisplayTypeBinary.TextType.TextTypeString;
        public const UInt16 UNICODE = (UInt16)DisplayTypeBinary.TextType.TextTypeUnicode;
    }
}

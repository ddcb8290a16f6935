/*
 * Constant values for the UEX format and its limits. They cover version and marker values, device
 * codes, block and file size limits, fixed record sizes, type-dictionary namespaces with their
 * prefixes, OPC type names, and constant device names with false literals. The three label device
 * codes are the ones GetVariableWidth checks to decide whether a Bool array's width is a bit span.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor
{
    /// <summary>
    /// UEX file 定義値の集合です。
    /// </summary>
    internal sealed class UexDefines
    {
        public const ushort CurrentVersion = 2;
        /// <summary>
        /// ScalarLabel, NoComponentOffset, NoAddressOffset and EndOfParameterBlocks all equal
        /// 0xffffffff, the largest uint, so they cannot be told apart by value alone.
        /// </summary>
        public const uint ScalarLabel = 0xffffffff;
        public const uint ScalarLabelDefaultDimension = 1;
        public const uint NoComponentOffset = 0xffffffff;
        public const uint NoAddressOffset = 0xffffffff;
        public const byte NoStringLength = 255;
        public const ushort dataTypeBuildIn = 0;
        public const ushort dataTypeStructured = 1;
        public const byte StringNullTerminator = 0;
        public const byte BytePadding = 0xff;
        public const ushort WordPadding = 0xffff;
        public const uint EndOfParameterBlocks = 0xffffffff;
        public const int NoListIndex = -1;
        /// <summary>
        /// These three codes lie above 31, so IsBitDevice reports false for them, even though
        /// GetVariableWidth measures Bool arrays on them in bits.
        /// </summary>
        public const byte GlobalLabelDevCode = 227;
        public const byte LocalLabelDevCode = 234;
        public const byte LocalLatchDevCode = 235;
        public const byte ProgramFileNoExtCode = 216;
        public const byte StringConstDevCode = 174;
        public const ushort FxExtendedParameterFileIdentifier = 0x0100;
        public const ushort MaxAgeConstant = 0xFFFF;
        public const uint MaxDataBlockSizeWord = 960;     // GX Works3の制限から
        /// <summary>
        /// The bit limit is the word limit times 16 bits per word, the same factor GetVariableWidth
        /// uses when flattening addresses: 960 * 16 = 15360.
        /// </summary>
        public const uint MaxDataBlockSizeBit = 15360;     // GX Works3の制限から
    }

    /// <summary>
    /// UEX file サイズの集合です
    /// </summary>
    internal sealed class UexSize
    {
        /// <summary>
        /// In binary units these limits are 2 MiB for the file, 256 KiB each for the variable cache
        /// and the address space, and 120 KiB for the type dictionary.
        /// </summary>
        public const long MaxFileSizeBytes = 2097152;
        public const long MaxVarCacheSizeBytes = 262144;
        public const long MaxAddressSpaceSizeBytes = 262144;
        public const long MaxTypeDictSizeBytes = 122880;
        public const long FileFooterSizeBytes = 8;
    }

    /// <summary>
    /// UEX file Offset値の集合です
    /// </summary>
    internal sealed class UexOffsets
    {
        public const uint dataTypeOffset = 51;      // 型の個数（データ型の数）が格納されている位置
        public const uint cntSize = 2;              // 個数を2バイトで表現する大きさ
        public const uint dataypeSize = 8;
        public const uint fbTypeSize = 20;
        public const uint resourceSize = 14;
        public const uint programsSize = 20;
        public const uint globalVarsSize = 42;
        public const uint varsSize = 42;
        public const uint globalFbSize = 24;
        public const uint fbSize = 24;
        public const uint addressSize = 20;
        public const uint dataBlockSize = 14;
        /// <summary>
        /// sizeof(uint) makes this 4 bytes.
        /// </summary>
        public const uint varOffsetInDataBlockSize = sizeof(uint);
    }

    internal sealed class TypeDictNamespaces
    {
        public const string OpcBinary = "http://opcfoundation.org/BinarySchema/";
        public const string OpcUa = "http://opcfoundation.org/UA/";
        public const string Melvirix = "Melvirix:FX5-OPC";

        // Namespace Prefix
        public const string OpcBinaryPrefix = "opc";
        /// <summary>
        /// Each prefix here pairs with the namespace constant of the same name above, and the
        /// OpcType names carry the "opc" prefix.
        /// </summary>
        public const string OpcUaPrefix = "ua";
        public const string MelvirixPrefix = "tns";
    }

    internal sealed class OpcType
    {
        public const string OpcBoolean = "opc:Boolean";
        public const string OpcUInt16 = "opc:UInt16";
        public const string OpcUInt32 = "opc:UInt32";

        // 以下サポートされていないので未使用
        public const string OpcInt16 = "opc:Int16";
        public const string OpcInt32 = "opc:Int32";
        public const string OpcFloat = "opc:Float";
        public const string OpcString = "opc:String";
    }

    internal sealed class UexConstant
    {
        public const string trueDevice = "SM400";
        public const string falseDevice = "SM401";
        public const string constantK = "K";
        public const string constantH = "H";
        public const string constantE = "E";

        /// <summary>
        /// Entries are uppercase and include a plain zero as well as zero with the K and H
        /// prefixes.
        /// </summary>
        public static List<string> falseStrings = new List<string> { "FALSE", "0", "K0", "H0" };
    }
}

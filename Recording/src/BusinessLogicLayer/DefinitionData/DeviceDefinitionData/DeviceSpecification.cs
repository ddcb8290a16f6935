/*
 * Holds a fixed table of programmable-controller device kinds and the rules for naming, sizing and
 * collecting each one. Each kind is one immutable DeviceSpecification built once as a static
 * readonly field through the private constructor, which stores the given values and builds a
 * DeviceRegex and an ExtensionRegex from the device and extension format strings via
 * DeviceRegexCreater.Create. DeviceSpecificationList gathers these fields into one list that
 * callers can search, for example by Kind. The size and collection-unit constants are computed at
 * compile time from CpuSpecification.BlockSize, and the nested enums supply the category, kind,
 * size, radix and support-flag values that the table uses.
 */
using System;
using System.Collections.Generic;

using System.Text.RegularExpressions;

namespace Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData
{
    /// <summary>
    /// デバイス仕様
    /// </summary>
    internal class DeviceSpecification
    {
        #region 定数

        #region サイズ

        /// <summary>バイトあたりビット数</summary>
        public const ushort BitsInByte = 8;
        /// <summary>ワードあたりバイト数</summary>
        public const ushort BytesInWord = 2;
        /// <summary>ダブルワードあたりバイト数</summary>
        public const ushort BytesInDWord = 4;
        /// <summary>クワッドワードあたりバイト数</summary>
        public const ushort BytesInQWord = 8;

        /// <summary>基本集合単位(ワード)</summary>
        public const ushort BasicCollectionUnitInWord = CpuSpecification.BlockSize / BytesInWord;
        /// <summary>基本集合単位(ビット)</summary>
        public const ushort BasicCollectionUnitInBit = CpuSpecification.BlockSize * BitsInByte;
        /// <summary>基本集合単位(ダブルワード)</summary>
        public const ushort BasicCollectionUnitInDWord = CpuSpecification.BlockSize / BytesInDWord;
        /// <summary>基本集合単位(クワッドワード)</summary>
        public const uint BasicCollectionUnitInQWord = CpuSpecification.BlockSize / BytesInQWord;

        #endregion

        /// <summary>集合地点単位(LC)</summary>
        public const uint CollectionUnitOfLC = 32;
        /// <summary>集合単位(FX、FY)</summary>
        public const uint CollectionUnitOfFXFY = 64;
        /// <summary>集合単位(FD)</summary>
        public const uint CollectionUnitOfFD = 5;
        /// <summary>集合単位(Z)</summary>
        public const uint CollectionUnitOfZ = 24;
        /// <summary>集合単位(LZ)</summary>
        public const uint CollectionUnitOfLZ = 12;
        /// <summary>集合単位(BLnS)</summary>
        public const uint CollectionUnitOfBLnS = 16;

        #endregion

        #region 未確認情報

        /// <summary>拡張機能変更情報</summary>
        public const ushort ExtensionModificationInfo = 0x0000;

        /// <summary>デバイス変更情報(Global)</summary>
        public const uint DeviceModificationInfoForGlobal = 0x00000000;
        /// <summary>デバイス変更情報(Local)</summary>
        public const uint DeviceModificationInfoForLocal = 0x00000140;

        #endregion

        #region 拡張機能コード

        /// <summary>拡張機能コード(Local用)</summary>
        public const byte ExtensionCodeForLocal = 0xD8;
        /// <summary>拡張機能コード(Safety、Global用)</summary>
        public const byte ExtensionCodeForSafetyGlobalDevice = 0xD3;
        /// <summary>拡張機能コード(Safety、Local用)</summary>
        public const byte ExtensionCodeForSafetyLocalDevice = 0xDA;

        #endregion

        #region I/O No.変換係数

        /// <summary>I/O No.変換係数</summary>
        public const uint IoNoConversionCoefficient = 0x10;

        #endregion

        #region U3En\Gのオフセット

        /// <summary>U3En\Gのオフセット値</summary>
        public const uint U3EnNoOffset = 0x03DF;

        #endregion

        #region デバイス変更情報(512ポイント単独設定 対象FXY/FD以外対応デバイス)

        /// <summary>SB/SM/LM/IV(ビットデバイス)最大点取得(ビット)</summary>
        public const uint SDeviceMax = 0x200;

        #endregion

        #region デバイス変更情報(320ポイント単独設定 対象FXY/FD以外対応デバイス)

        /// <summary>SBL(ビットデバイス)最大点取得(ビット)</summary>
        public const uint SBLMax = 0x140;

        #endregion

        #region プロパティ

        /// <summary>デバイス区分</summary>
        public DeviceCategory Category { get; }

        /// <summary>ローカルデバイスか否か</summary>
        public bool IsLocal { get; }

        /// <summary>デバイス種別</summary>
        public DeviceKind Kind { get; }

        /// <summary>デバイス記号</summary>
        public String DeviceSymbol { get; }

        /// <summary>デバイスコード</summary>
        public byte DeviceCode { get; }

        /// <summary>デバイス形式</summary>
        public String DeviceFormat { get; }

        /// <summary>デバイスNo.進数区分</summary>
        public RadixType DeviceNoRadix { get; }

        /// <summary>拡張機能コード</summary>
        public byte ExtensionCode { get; }

        /// <summary>拡張機能文字</summary>
        public String ExtensionFormat { get; }

        /// <summary>拡張機能進数区分</summary>
        public RadixType ExtensionNoRadix { get; }

        /// <summary>拡張機能No.範囲</summary>
        public Range ExtensionNoRange { get; }

        /// <summary>拡張機能NO.に応じてデバイスNo.範囲が異なるか否か</summary>
        public bool IsDeviceNoRangeDifferentByExtensionNo { get; }

        /// <summary>ビット指定対応有無</summary>
        public bool CanBitDesignate { get; }

        /// <summary>デバイスサイズ区分</summary>
        public DeviceSizeType DeviceSize { get; }

        /// <summary>集合領域範囲外とするデバイス</summary>
        public DeviceKind CoilAreaOutside { get; }

        /// <summary>集合単位</summary>
        public uint CollectionPointUnit { get; }

        /// <summary>支援対象区分情報</summary>
        public SupportType SupportInfo { get; }

        /// <summary>取扱有効区分(連続番号デバイス/点数指定デバイスか否か)</summary>
        public bool IsUniqueOrRepresentative { get; }

        /// <summary>セーフティデバイスか否か</summary>
        public bool IsSafetyDevice { get; }

        /// <summary>デバイスNo.正規表現</summary>
        public Regex DeviceRegex { get; }

        /// <summary>拡張機能正規表現</summary>
        public Regex ExtensionRegex { get; }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private DeviceSpecification(
            DeviceCategory category,
            bool isLocal,
            DeviceKind kind,
            String deviceSymbol,
            byte deviceCode,
            String deviceFormat,
            RadixType deviceNoRadix,
            bool isDeviceNoRangeDifferentByExtensionNo,
            byte extensionCode,
            String extensionFormat,
            RadixType extensionNoRadix,
            Range extensionNoRange,
            bool canBitDesignate,
            DeviceSizeType deviceSize,
            DeviceKind coilAreaOutside,
            uint collectionPointUnit,
            SupportType supportInfo,
            bool isUniqueOrRepresentative,
            bool isSafetyDevice)
        {
            // Category is a [Flags] enum, but every spec holds exactly one of GlobalDevice,
            // LocalDevice or Label. Labels use Label even when IsLocal is true, so test locality
            // through IsLocal or LocalDevice, not through Category alone.
            Category = category;
            // IsLocal is true for the # local devices, the SA\# safety local devices and the local
            // label kinds. Local devices and local labels also carry ExtensionCodeForLocal or
            // ExtensionCodeForSafetyLocalDevice, so IsLocal and a non-zero ExtensionCode normally
            // go together.
            IsLocal = isLocal;
            // Kind is the one value that is unique across DeviceSpecificationList, so use it as
            // the lookup key. DeviceCode and DeviceFormat repeat across entries, for example T and
            // TN, or X, DX, JnX and SA\X.
            Kind = kind;
            // DeviceSymbol is String.Empty for every label kind. For extension-qualified kinds
            // such as Jn\X, Un\G, U3En\G, BLn\S and SA\X it holds a backslash, so it is a display
            // name and is not the string that DeviceRegex matches.
            DeviceSymbol = deviceSymbol;
            // DeviceCode is shared between a device and its current-value view: T and TN are both
            // 0x42, and C and CN are both 0x46. The global, local and safety variants of one
            // device also share a code, so a code is only told apart when read with ExtensionCode.
            DeviceCode = deviceCode;
            // DeviceFormat takes the device number through "{0}". Extension-qualified kinds keep
            // only the inner part here, such as "X{0}" for Jn\X or "G{0}" for Un\G, and put the
            // prefix in ExtensionFormat.
            DeviceFormat = deviceFormat;
            // DeviceNoRadix is Hex for X, Y, B, SB, W, SW, FX, FY and the labels, and Decimal for
            // the rest. It decides how the number in DeviceFormat is parsed, so "X10" and "M10"
            // name different point numbers.
            DeviceNoRadix = deviceNoRadix;
            // This flag is true for the Jn, Un, U3En and BLn kinds and for local labels. It tells
            // callers that the valid device-number range depends on the extension number, so the
            // range cannot be checked until the extension part is known.
            IsDeviceNoRangeDifferentByExtensionNo = isDeviceNoRangeDifferentByExtensionNo;
            // ExtensionCode is 0x00 for global devices that have no prefix. Local devices carry
            // ExtensionCodeForLocal, and the safety devices carry
            // ExtensionCodeForSafetyGlobalDevice or ExtensionCodeForSafetyLocalDevice, even though
            // some of these have an empty ExtensionFormat.
            ExtensionCode = extensionCode;
            // ExtensionFormat is String.Empty when there is no prefix to parse. It is the literal
            // "SA", with no "{0}" slot, for safety kinds; that is why their ExtensionNoRadix is
            // None even though they have an ExtensionNoRange.
            ExtensionFormat = extensionFormat;
            // ExtensionNoRadix sets how the number inside ExtensionFormat's "{0}" slot is read,
            // and is passed with ExtensionFormat to DeviceRegexCreater.Create. The Jn kinds
            // ("J{0}") and the BLn kinds ("BL{0}") use Decimal, while Un\G and the U3En kinds
            // ("U{0}") use Hex. Because of this, the same digits give different extension numbers:
            // "J10" yields 10, but "U10" yields 0x10, which is 16. Kinds with an empty
            // ExtensionFormat use None.
            ExtensionNoRadix = extensionNoRadix;
            // ExtensionNoRange is null for every kind that has no prefix. Callers must check for
            // null before reading it. Safety kinds share SafetyDeviceNoRange, and BLnS and BLnHS
            // share BLDeviceRange.
            ExtensionNoRange = extensionNoRange;
            // CanBitDesignate is true only for the word-sized data kinds and the labels. Bit
            // positions for these kinds are limited by BitDesignationNoRange.
            CanBitDesignate = canBitDesignate;
            // DeviceSize is the unit of a single point. For example, LT and LST are QWord while
            // their current values LTN and LSTN are DWord, so size cannot be taken from the parent
            // kind.
            DeviceSize = deviceSize;
            // CoilAreaOutside names the contact kind kept outside the collection area of a word
            // timer or counter, for example TC for T and LCC for LC. It is None for every kind
            // that has no such companion.
            CoilAreaOutside = coilAreaOutside;
            // CollectionPointUnit is the number of points collected together as one block. The
            // BasicCollectionUnitIn constants divide or multiply CpuSpecification.BlockSize: bits
            // are BlockSize × 8, words are BlockSize / 2, double words are BlockSize / 4 and quad
            // words are BlockSize / 8. Many entries copy this value from the spec declared just
            // before them, such as TN from DeviceSpecificationT. Static fields are set up in
            // textual order, so moving a parent below the spec that reads it would leave the
            // parent null and fail the type initializer.
            CollectionPointUnit = collectionPointUnit;
            // SupportInfo is a set of flags. InternalUseOnly is 0, so HasFlag(InternalUseOnly) is
            // true for every spec; to test for it, compare SupportInfo for equality with
            // InternalUseOnly instead.
            SupportInfo = supportInfo;
            // This flag is false for the N current-value views (TN, STN, LTN, LSTN, CN, LCN and
            // their local and safety variants), for DX and DY, and for Z/LZ. Those kinds are
            // handled only through their parent or representative entry.
            IsUniqueOrRepresentative = isUniqueOrRepresentative;
            // IsSafetyDevice is true for the SA kinds, the safety labels and also SharedLabel, so
            // it cannot be inferred from Kind names alone.
            IsSafetyDevice = isSafetyDevice;

            // 正規表現生成
            DeviceRegex = DeviceRegexCreater.Create(deviceFormat, deviceNoRadix);
            // The regexes are built from the format strings stored above, so
            // DeviceRegexCreater.Create is called for every spec, including those with an empty
            // ExtensionFormat and RadixType.None. Create must therefore accept those values, or
            // the type initializer for the whole class fails.
            ExtensionRegex = DeviceRegexCreater.Create(extensionFormat, extensionNoRadix);
        }

        #endregion

        #region クラス変数

        /// <summary>0(16進数)</summary>
        public static ushort ZeroInHex = 0x0000;

        #endregion

        #region デバイスNo.変数

        /// <summary>J範囲</summary>
        public static readonly Range NetworkNoRange = new Range(0x0001, 0x00EF);
        /// <summary>U範囲</summary>
        public static readonly Range StartIoNoRange = new Range(0x0000, 0x100);
        /// <summary>セーフティ用 Aデバイス範囲</summary>
        public static readonly Range SafetyDeviceNoRange = new Range(0x0000, 0x0001);
        /// <summary>BLnS範囲(CPU共通パラメータ/特殊ブロックソート情報参照?)</summary>
        public static readonly Range BLDeviceRange = new Range(0x0000, 0x140);
        /// <summary>U3En範囲</summary>
        public static readonly Range U3EnNoRange = new Range(0x03E0, 0x0004);
        /// <summary>ビット指定ビット位置範囲</summary>
        public static readonly Range BitDesignationNoRange = new Range(0x00, 0x10);

        #endregion

        #region デバイス仕様

        /// <summary>デバイス仕様(X)</summary>
        public static readonly DeviceSpecification DeviceSpecificationX
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.X,
                "X",
                0x10,
                "X{0}",
                RadixType.Hex,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                BasicCollectionUnitInBit,
                SupportType.ProgramDesignation |
                    SupportType.UnitDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.TriggerSetting |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(DX)</summary>
        public static readonly DeviceSpecification DeviceSpecificationDX
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.DX,
                "DX",
                0x10,
                "DX{0}",
                RadixType.Hex,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                BasicCollectionUnitInBit,
                SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                false,
                false
                );

        /// <summary>デバイス仕様(Y)</summary>
        public static readonly DeviceSpecification DeviceSpecificationY
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.Y,
                "Y",
                0x11,
                "Y{0}",
                RadixType.Hex,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                BasicCollectionUnitInBit,
                SupportType.ProgramDesignation |
                    SupportType.UnitDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.TriggerSetting |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(DY)</summary>
        public static readonly DeviceSpecification DeviceSpecificationDY
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.DY,
                "DY",
                0x11,
                "DY{0}",
                RadixType.Hex,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                BasicCollectionUnitInBit,
                SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                false,
                false
                );

        /// <summary>デバイス仕様(M)</summary>
        public static readonly DeviceSpecification DeviceSpecificationM
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.M,
                "M",
                0x01,
                "M{0}",
                RadixType.Decimal,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                BasicCollectionUnitInBit,
                SupportType.ProgramDesignation |
                    SupportType.UnitDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.TriggerSetting |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(B)</summary>
        public static readonly DeviceSpecification DeviceSpecificationB
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.B,
                "B",
                0x14,
                "B{0}",
                RadixType.Hex,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                BasicCollectionUnitInBit,
                SupportType.ProgramDesignation |
                    SupportType.UnitDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.TriggerSetting |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(F)</summary>
        public static readonly DeviceSpecification DeviceSpecificationF
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.F,
                "F",
                0x04,
                "F{0}",
                RadixType.Decimal,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                BasicCollectionUnitInBit,
                SupportType.ProgramDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.TriggerSetting |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(SB)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSB
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.SB,
                "SB",
                0x15,
                "SB{0}",
                RadixType.Hex,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                BasicCollectionUnitInBit,
                SupportType.ProgramDesignation |
                    SupportType.UnitDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.TriggerSetting |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(V)</summary>
        public static readonly DeviceSpecification DeviceSpecificationV
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.V,
                "V",
                0x05,
                "V{0}",
                RadixType.Decimal,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                BasicCollectionUnitInBit,
                SupportType.ProgramDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.TriggerSetting |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(T)</summary>
        public static readonly DeviceSpecification DeviceSpecificationT
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.T,
                "T",
                0x42,
                "T{0}",
                RadixType.Decimal,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Word,
                DeviceKind.TC,
                BasicCollectionUnitInWord,
                SupportType.ProgramDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(TN)</summary>
        public static readonly DeviceSpecification DeviceSpecificationTN
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.TN,
                "TN",
                0x42,
                "TN{0}",
                RadixType.Decimal,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Word,
                DeviceKind.None,
                DeviceSpecificationT.CollectionPointUnit,
                SupportType.IndividualDesignation,
                false,
                false
                );

        /// <summary>デバイス仕様(TC)</summary>
        public static readonly DeviceSpecification DeviceSpecificationTC
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.TC,
                "TC",
                0x40,
                "TC{0}",
                RadixType.Decimal,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                DeviceSpecificationT.CollectionPointUnit,
                SupportType.IndividualDesignation,
                true,
                false
                );

        /// <summary>デバイス仕様(TS)</summary>
        public static readonly DeviceSpecification DeviceSpecificationTS
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.TS,
                "TS",
                0x41,
                "TS{0}",
                RadixType.Decimal,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                DeviceSpecificationT.CollectionPointUnit,
                SupportType.IndividualDesignation |
                    SupportType.TriggerSetting,
                true,
                false
                );

        /// <summary>デバイス仕様(ST)</summary>
        public static readonly DeviceSpecification DeviceSpecificationST
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.ST,
                "ST",
                0x4A,
                "ST{0}",
                RadixType.Decimal,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Word,
                DeviceKind.STC,
                BasicCollectionUnitInWord,
                SupportType.ProgramDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(STN)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSTN
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.STN,
                "STN",
                0x4A,
                "STN{0}",
                RadixType.Decimal,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Word,
                DeviceKind.None,
                DeviceSpecificationST.CollectionPointUnit,
                SupportType.IndividualDesignation,
                false,
                false
                );

        /// <summary>デバイス仕様(STC)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSTC
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.STC,
                "STC",
                0x48,
                "STC{0}",
                RadixType.Decimal,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                DeviceSpecificationST.CollectionPointUnit,
                SupportType.IndividualDesignation,
                true,
                false
                );

        /// <summary>デバイス仕様(STS)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSTS
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.STS,
                "STS",
                0x49,
                "STS{0}",
                RadixType.Decimal,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                DeviceSpecificationST.CollectionPointUnit,
                SupportType.IndividualDesignation |
                    SupportType.TriggerSetting,
                true,
                false
                );

        /// <summary>デバイス仕様(LT)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLT
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.LT,
                "LT",
                0x52,
                "LT{0}",
                RadixType.Decimal,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.QWord,
                DeviceKind.None,
                BasicCollectionUnitInQWord,
                SupportType.ProgramDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(LTN)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLTN
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.LTN,
                "LTN",
                0x52,
                "LTN{0}",
                RadixType.Decimal,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.DWord,
                DeviceKind.None,
                DeviceSpecificationLT.CollectionPointUnit,
                SupportType.IndividualDesignation,
                false,
                false
                );

        /// <summary>デバイス仕様(LTC)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLTC
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.LTC,
                "LTC",
                0x50,
                "LTC{0}",
                RadixType.Decimal,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                DeviceSpecificationLT.CollectionPointUnit,
                SupportType.IndividualDesignation,
                true,
                false
                );

        /// <summary>デバイス仕様(LTS)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLTS
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.LTS,
                "LTS",
                0x51,
                "LTS{0}",
                RadixType.Decimal,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                DeviceSpecificationLT.CollectionPointUnit,
                SupportType.IndividualDesignation |
                    SupportType.TriggerSetting,
                true,
                false
                );

        /// <summary>デバイス仕様(LST)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLST
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.LST,
                "LST",
                0x5A,
                "LST{0}",
                RadixType.Decimal,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.QWord,
                DeviceKind.None,
                BasicCollectionUnitInQWord,
                SupportType.ProgramDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(LSTN)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLSTN
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.LSTN,
                "LSTN",
                0x5A,
                "LSTN{0}",
                RadixType.Decimal,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.DWord,
                DeviceKind.None,
                DeviceSpecificationLST.CollectionPointUnit,
                SupportType.IndividualDesignation,
                false,
                false
                );

        /// <summary>デバイス仕様(LSTC)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLSTC
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.LSTC,
                "LSTC",
                0x58,
                "LSTC{0}",
                RadixType.Decimal,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                DeviceSpecificationLST.CollectionPointUnit,
                SupportType.IndividualDesignation,
                true,
                false
                );

        /// <summary>デバイス仕様(LSTS)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLSTS
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.LSTS,
                "LSTS",
                0x59,
                "LSTS{0}",
                RadixType.Decimal,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                DeviceSpecificationLST.CollectionPointUnit,
                SupportType.IndividualDesignation |
                    SupportType.TriggerSetting,
                true,
                false
                );

        /// <summary>デバイス仕様(C)</summary>
        public static readonly DeviceSpecification DeviceSpecificationC
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.C,
                "C",
                0x46,
                "C{0}",
                RadixType.Decimal,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Word,
                DeviceKind.CC,
                BasicCollectionUnitInWord,
                SupportType.ProgramDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(CN)</summary>
        public static readonly DeviceSpecification DeviceSpecificationCN
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.CN,
                "CN",
                0x46,
                "CN{0}",
                RadixType.Decimal,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Word,
                DeviceKind.None,
                DeviceSpecificationC.CollectionPointUnit,
                SupportType.IndividualDesignation,
                false,
                false
                );

        /// <summary>デバイス仕様(CC)</summary>
        public static readonly DeviceSpecification DeviceSpecificationCC
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.CC,
                "CC",
                0x44,
                "CC{0}",
                RadixType.Decimal,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                DeviceSpecificationC.CollectionPointUnit,
                SupportType.IndividualDesignation,
                true,
                false
                );

        /// <summary>デバイス仕様(CS)</summary>
        public static readonly DeviceSpecification DeviceSpecificationCS
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.CS,
                "CS",
                0x45,
                "CS{0}",
                RadixType.Decimal,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                DeviceSpecificationC.CollectionPointUnit,
                SupportType.IndividualDesignation |
                    SupportType.TriggerSetting,
                true,
                false
                );

        /// <summary>デバイス仕様(LC)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLC
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.LC,
                "LC",
                0x56,
                "LC{0}",
                RadixType.Decimal,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.DWord,
                DeviceKind.LCC,
                CollectionUnitOfLC,
                SupportType.ProgramDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(LCN)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLCN
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.LCN,
                "LCN",
                0x56,
                "LCN{0}",
                RadixType.Decimal,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.DWord,
                DeviceKind.None,
                DeviceSpecificationLC.CollectionPointUnit,
                SupportType.IndividualDesignation,
                false,
                false
                );

        /// <summary>デバイス仕様(LCC)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLCC
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.LCC,
                "LCC",
                0x54,
                "LCC{0}",
                RadixType.Decimal,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                DeviceSpecificationLC.CollectionPointUnit,
                SupportType.IndividualDesignation,
                true,
                false
                );

        /// <summary>デバイス仕様(LCS)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLCS
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.LCS,
                "LCS",
                0x55,
                "LCS{0}",
                RadixType.Decimal,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                DeviceSpecificationLC.CollectionPointUnit,
                SupportType.IndividualDesignation |
                    SupportType.TriggerSetting,
                true,
                false
                );

        /// <summary>デバイス仕様(D)</summary>
        public static readonly DeviceSpecification DeviceSpecificationD
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.D,
                "D",
                0x20,
                "D{0}",
                RadixType.Decimal,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                true,
                DeviceSizeType.Word,
                DeviceKind.None,
                BasicCollectionUnitInWord,
                SupportType.ProgramDesignation |
                    SupportType.UnitDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.TriggerSetting |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(W)</summary>
        public static readonly DeviceSpecification DeviceSpecificationW
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.W,
                "W",
                0x30,
                "W{0}",
                RadixType.Hex,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                true,
                DeviceSizeType.Word,
                DeviceKind.None,
                BasicCollectionUnitInWord,
                SupportType.ProgramDesignation |
                    SupportType.UnitDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.TriggerSetting |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(SW)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSW
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.SW,
                "SW",
                0x31,
                "SW{0}",
                RadixType.Hex,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                true,
                DeviceSizeType.Word,
                DeviceKind.None,
                BasicCollectionUnitInWord,
                SupportType.ProgramDesignation |
                    SupportType.UnitDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.TriggerSetting |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(L)</summary>
        public static readonly DeviceSpecification DeviceSpecificationL
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.L,
                "L",
                0x03,
                "L{0}",
                RadixType.Decimal,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                BasicCollectionUnitInBit,
                SupportType.ProgramDesignation |
                    SupportType.UnitDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.TriggerSetting |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(FX)</summary>
        public static readonly DeviceSpecification DeviceSpecificationFX
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.FX,
                "FX",
                0x12,
                "FX{0}",
                RadixType.Hex,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                CollectionUnitOfFXFY,
                SupportType.ProgramDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.TriggerSetting,
                true,
                false
                );

        /// <summary>デバイス仕様(FY)</summary>
        public static readonly DeviceSpecification DeviceSpecificationFY
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.FY,
                "FY",
                0x13,
                "FY{0}",
                RadixType.Hex,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                CollectionUnitOfFXFY,
                SupportType.ProgramDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.TriggerSetting,
                true,
                false
                );

        /// <summary>デバイス仕様(FD)</summary>
        public static readonly DeviceSpecification DeviceSpecificationFD
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.FD,
                "FD",
                0x22,
                "FD{0}",
                RadixType.Decimal,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                true,
                DeviceSizeType.QWord,
                DeviceKind.None,
                CollectionUnitOfFD,
                SupportType.ProgramDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.TriggerSetting,
                true,
                false
                );

        /// <summary>デバイス仕様(SM)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSM
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.SM,
                "SM",
                0x02,
                "SM{0}",
                RadixType.Decimal,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                BasicCollectionUnitInBit,
                SupportType.ProgramDesignation |
                    SupportType.UnitDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.TriggerSetting |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(SD)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSD
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.SD,
                "SD",
                0x21,
                "SD{0}",
                RadixType.Decimal,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                true,
                DeviceSizeType.Word,
                DeviceKind.None,
                BasicCollectionUnitInWord,
                SupportType.ProgramDesignation |
                    SupportType.UnitDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.TriggerSetting |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(JnX)</summary>
        public static readonly DeviceSpecification DeviceSpecificationJnX
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.JnX,
                @"Jn\X",
                0x10,
                "X{0}",
                RadixType.Hex,
                true,
                0xD1,
                "J{0}",
                RadixType.Decimal,
                NetworkNoRange,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                BasicCollectionUnitInBit,
                SupportType.ProgramDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(JnY)</summary>
        public static readonly DeviceSpecification DeviceSpecificationJnY
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.JnY,
                @"Jn\Y",
                0x11,
                "Y{0}",
                RadixType.Hex,
                true,
                0xD1,
                "J{0}",
                RadixType.Decimal,
                NetworkNoRange,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                BasicCollectionUnitInBit,
                SupportType.ProgramDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(JnB)</summary>
        public static readonly DeviceSpecification DeviceSpecificationJnB
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.JnB,
                @"Jn\B",
                0x14,
                "B{0}",
                RadixType.Hex,
                true,
                0xD1,
                "J{0}",
                RadixType.Decimal,
                NetworkNoRange,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                BasicCollectionUnitInBit,
                SupportType.ProgramDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(JnSB)</summary>
        public static readonly DeviceSpecification DeviceSpecificationJnSB
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.JnSB,
                @"Jn\SB",
                0x15,
                "SB{0}",
                RadixType.Hex,
                true,
                0xD1,
                "J{0}",
                RadixType.Decimal,
                NetworkNoRange,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                BasicCollectionUnitInBit,
                SupportType.ProgramDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(JnW)</summary>
        public static readonly DeviceSpecification DeviceSpecificationJnW
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.JnW,
                @"Jn\W",
                0x30,
                "W{0}",
                RadixType.Hex,
                true,
                0xD1,
                "J{0}",
                RadixType.Decimal,
                NetworkNoRange,
                true,
                DeviceSizeType.Word,
                DeviceKind.None,
                BasicCollectionUnitInWord,
                SupportType.ProgramDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(JnSW)</summary>
        public static readonly DeviceSpecification DeviceSpecificationJnSW
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.JnSW,
                @"Jn\SW",
                0x31,
                "SW{0}",
                RadixType.Hex,
                true,
                0xD1,
                "J{0}",
                RadixType.Decimal,
                NetworkNoRange,
                true,
                DeviceSizeType.Word,
                DeviceKind.None,
                BasicCollectionUnitInWord,
                SupportType.ProgramDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(UnG)</summary>
        public static readonly DeviceSpecification DeviceSpecificationUnG
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.UnG,
                @"Un\G",
                0x23,
                "G{0}",
                RadixType.Decimal,
                true,
                0xD0,
                "U{0}",
                RadixType.Hex,
                StartIoNoRange,
                true,
                DeviceSizeType.Word,
                DeviceKind.None,
                BasicCollectionUnitInWord,
                SupportType.ProgramDesignation |
                    SupportType.UnitDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(U3EnG)</summary>
        public static readonly DeviceSpecification DeviceSpecificationU3EnG
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.U3EnG,
                @"U3En\G",
                0x23,
                "G{0}",
                RadixType.Decimal,
                true,
                0xD0,
                "U{0}",
                RadixType.Hex,
                U3EnNoRange,
                true,
                DeviceSizeType.Word,
                DeviceKind.None,
                BasicCollectionUnitInWord,
                SupportType.ProgramDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(U3En\HG)</summary>
        public static readonly DeviceSpecification DeviceSpecificationU3EnHG
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.U3EnHG,
                @"U3En\HG",
                0x2E,
                "HG{0}",
                RadixType.Decimal,
                true,
                0xD0,
                "U{0}",
                RadixType.Hex,
                U3EnNoRange,
                true,
                DeviceSizeType.Word,
                DeviceKind.None,
                BasicCollectionUnitInWord,
                SupportType.ProgramDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(Z)</summary>
        public static readonly DeviceSpecification DeviceSpecificationZ
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.Z,
                "Z",
                0x60,
                "Z{0}",
                RadixType.Decimal,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Word,
                DeviceKind.None,
                CollectionUnitOfZ,
                SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(LZ)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLZ
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.LZ,
                "LZ",
                0x62,
                "LZ{0}",
                RadixType.Decimal,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.DWord,
                DeviceKind.None,
                CollectionUnitOfLZ,
                SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(Z/LZ)</summary>
        public static readonly DeviceSpecification DeviceSpecificationZLZ
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.ZLZ,
                "Z/LZ",
                0x60,
                "Z{0}",
                RadixType.Decimal,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Word,
                DeviceKind.None,
                CollectionUnitOfZ,
                SupportType.ProgramDesignation,
                false,
                false
                );

        /// <summary>デバイス仕様(R)</summary>
        public static readonly DeviceSpecification DeviceSpecificationR
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.R,
                "R",
                0x27,
                "R{0}",
                RadixType.Decimal,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                true,
                DeviceSizeType.Word,
                DeviceKind.None,
                BasicCollectionUnitInWord,
                SupportType.ProgramDesignation |
                    SupportType.UnitDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.TriggerSetting |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(ZR)</summary>
        public static readonly DeviceSpecification DeviceSpecificationZR
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.ZR,
                "ZR",
                0x28,
                "ZR{0}",
                RadixType.Decimal,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                true,
                DeviceSizeType.Word,
                DeviceKind.None,
                BasicCollectionUnitInWord,
                SupportType.ProgramDesignation |
                    SupportType.UnitDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.TriggerSetting |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(RD)</summary>
        public static readonly DeviceSpecification DeviceSpecificationRD
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.RD,
                "RD",
                0x2C,
                "RD{0}",
                RadixType.Decimal,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                true,
                DeviceSizeType.Word,
                DeviceKind.None,
                BasicCollectionUnitInWord,
                SupportType.ProgramDesignation |
                    SupportType.UnitDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.TriggerSetting |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(Localデバイス設定「M」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLocalM
            = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.LocalM,
                "#M",
                0x01,
                "#M{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForLocal,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                BasicCollectionUnitInBit,
                SupportType.ProgramDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(Localデバイス設定「V」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLocalV
            = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.LocalV,
                "#V",
                0x05,
                "#V{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForLocal,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                BasicCollectionUnitInBit,
                SupportType.ProgramDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(Localデバイス設定「T」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLocalT
            = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.LocalT,
                "#T",
                0x42,
                "#T{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForLocal,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Word,
                DeviceKind.LocalTC,
                BasicCollectionUnitInWord,
                SupportType.ProgramDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(Localデバイス設定「TN」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLocalTN
            = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.LocalTN,
                "#TN",
                0x42,
                "#TN{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForLocal,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Word,
                DeviceKind.None,
                DeviceSpecificationLocalT.CollectionPointUnit,
                SupportType.IndividualDesignation,
                false,
                false
                );

        /// <summary>デバイス仕様(Localデバイス設定「TC」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLocalTC
            = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.LocalTC,
                "#TC",
                0x40,
                "#TC{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForLocal,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                DeviceSpecificationLocalT.CollectionPointUnit,
                SupportType.IndividualDesignation,
                true,
                false
                );

        /// <summary>デバイス仕様(Localデバイス設定「TS」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLocalTS
            = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.LocalTS,
                "#TS",
                0x41,
                "#TS{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForLocal,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                DeviceSpecificationLocalT.CollectionPointUnit,
                SupportType.IndividualDesignation,
                true,
                false
                );

        /// <summary>デバイス仕様(Localデバイス設定「ST」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLocalST
             = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.LocalST,
                "#ST",
                0x4A,
                "#ST{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForLocal,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Word,
                DeviceKind.LocalSTC,
                BasicCollectionUnitInWord,
                SupportType.ProgramDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(Localデバイス設定「STN」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLocalSTN
            = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.LocalSTN,
                "#STN",
                0x4A,
                "#STN{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForLocal,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Word,
                DeviceKind.None,
                DeviceSpecificationLocalST.CollectionPointUnit,
                SupportType.IndividualDesignation,
                false,
                false
                );

        /// <summary>デバイス仕様(Localデバイス設定「STC」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLocalSTC
            = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.LocalSTC,
                "#STC",
                0x48,
                "#STC{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForLocal,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                DeviceSpecificationLocalST.CollectionPointUnit,
                SupportType.IndividualDesignation,
                true,
                false
                );

        /// <summary>デバイス仕様(Localデバイス設定「STS」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLocalSTS
            = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.LocalSTS,
                "#STS",
                0x49,
                "#STS{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForLocal,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                DeviceSpecificationLocalST.CollectionPointUnit,
                SupportType.IndividualDesignation,
                true,
                false
                );

        /// <summary>デバイス仕様(Localデバイス設定「LT」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLocalLT
            = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.LocalLT,
                "#LT",
                0x52,
                "#LT{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForLocal,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.QWord,
                DeviceKind.None,
                BasicCollectionUnitInQWord,
                SupportType.ProgramDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(Localデバイス設定「LTN」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLocalLTN
            = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.LocalLTN,
                "#LTN",
                0x52,
                "#LTN{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForLocal,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.DWord,
                DeviceKind.None,
                DeviceSpecificationLocalLT.CollectionPointUnit,
                SupportType.IndividualDesignation,
                false,
                false
                );

        /// <summary>デバイス仕様(Localデバイス設定「LTC」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLocalLTC
            = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.LocalLTC,
                "#LTC",
                0x50,
                "#LTC{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForLocal,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                DeviceSpecificationLocalLT.CollectionPointUnit,
                SupportType.IndividualDesignation,
                true,
                false
                );

        /// <summary>デバイス仕様(Localデバイス設定「LTS」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLocalLTS
            = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.LocalLTS,
                "#LTS",
                0x51,
                "#LTS{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForLocal,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                DeviceSpecificationLocalLT.CollectionPointUnit,
                SupportType.IndividualDesignation,
                true,
                false
                );

        /// <summary>デバイス仕様(Localデバイス設定「LST」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLocalLST
            = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.LocalLST,
                "#LST",
                0x5A,
                "#LST{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForLocal,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.QWord,
                DeviceKind.None,
                BasicCollectionUnitInQWord,
                SupportType.ProgramDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(Localデバイス設定「LSTN」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLocalLSTN
            = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.LocalLSTN,
                "#LSTN",
                0x5A,
                "#LSTN{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForLocal,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.DWord,
                DeviceKind.None,
                DeviceSpecificationLocalLST.CollectionPointUnit,
                SupportType.IndividualDesignation,
                false,
                false
                );

        /// <summary>デバイス仕様(Localデバイス設定「LSTC」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLocalLSTC
            = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.LocalLSTC,
                "#LSTC",
                0x58,
                "#LSTC{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForLocal,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                DeviceSpecificationLocalLST.CollectionPointUnit,
                SupportType.IndividualDesignation,
                true,
                false
                );

        /// <summary>デバイス仕様(Localデバイス設定「LSTS」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLocalLSTS
            = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.LocalLSTS,
                "#LSTS",
                0x59,
                "#LSTS{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForLocal,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                DeviceSpecificationLocalLST.CollectionPointUnit,
                SupportType.IndividualDesignation,
                true,
                false
                );

        /// <summary>デバイス仕様(Localデバイス設定「C」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLocalC
             = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.LocalC,
                "#C",
                0x46,
                "#C{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForLocal,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Word,
                DeviceKind.LocalCC,
                BasicCollectionUnitInWord,
                SupportType.ProgramDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(Localデバイス設定「CN」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLocalCN
            = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.LocalCN,
                "#CN",
                0x46,
                "#CN{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForLocal,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Word,
                DeviceKind.None,
                DeviceSpecificationLocalC.CollectionPointUnit,
                SupportType.IndividualDesignation,
                false,
                false
                );

        /// <summary>デバイス仕様(Localデバイス設定「CC」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLocalCC
            = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.LocalCC,
                "#CC",
                0x44,
                "#CC{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForLocal,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                DeviceSpecificationLocalC.CollectionPointUnit,
                SupportType.IndividualDesignation,
                true,
                false
                );

        /// <summary>デバイス仕様(Localデバイス設定「CS」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLocalCS
            = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.LocalCS,
                "#CS",
                0x45,
                "#CS{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForLocal,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                DeviceSpecificationLocalC.CollectionPointUnit,
                SupportType.IndividualDesignation,
                true,
                false
                );

        /// <summary>デバイス仕様(Localデバイス設定「LC」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLocalLC
            = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.LocalLC,
                "#LC",
                0x56,
                "#LC{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForLocal,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.DWord,
                DeviceKind.LocalLCC,
                CollectionUnitOfLC,
                SupportType.ProgramDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(Localデバイス設定「LCN」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLocalLCN
            = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.LocalLCN,
                "#LCN",
                0x56,
                "#LCN{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForLocal,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.DWord,
                DeviceKind.None,
                DeviceSpecificationLocalLC.CollectionPointUnit,
                SupportType.IndividualDesignation,
                false,
                false
                );

        /// <summary>デバイス仕様(Localデバイス設定「LCC」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLocalLCC
            = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.LocalLCC,
                "#LCC",
                0x54,
                "#LCC{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForLocal,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                DeviceSpecificationLocalLC.CollectionPointUnit,
                SupportType.IndividualDesignation,
                true,
                false
                );

        /// <summary>デバイス仕様(Localデバイス設定「LCS」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLocalLCS
            = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.LocalLCS,
                "#LCS",
                0x55,
                "#LCS{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForLocal,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                DeviceSpecificationLocalLC.CollectionPointUnit,
                SupportType.IndividualDesignation,
                true,
                false
                );

        /// <summary>デバイス仕様(Localデバイス設定「#D」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLocalD
            = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.LocalD,
                "#D",
                0x20,
                "#D{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForLocal,
                String.Empty,
                RadixType.None,
                null,
                true,
                DeviceSizeType.Word,
                DeviceKind.None,
                BasicCollectionUnitInWord,
                SupportType.ProgramDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(グローバルラベル)</summary>
        public static readonly DeviceSpecification DeviceSpecificationGlobalLabel
            = new DeviceSpecification(
                DeviceCategory.Label,
                false,
                DeviceKind.GlobalLabel,
                String.Empty,
                0xE3,
                "GV:{0}",
                RadixType.Hex,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                true,
                DeviceSizeType.Word,
                DeviceKind.None,
                BasicCollectionUnitInWord,
                SupportType.ProgramDesignation |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(グローバルラベル(ラッチラベル))</summary>
        public static readonly DeviceSpecification DeviceSpecificationGlobalLatchLabel
            = new DeviceSpecification(
                DeviceCategory.Label,
                false,
                DeviceKind.GlobalLatchLabel,
                String.Empty,
                0xE3,
                "GV:{0}",
                RadixType.Hex,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                true,
                DeviceSizeType.Word,
                DeviceKind.None,
                BasicCollectionUnitInWord,
                SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(共有ラベル)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSharedLabel
            = new DeviceSpecification(
                DeviceCategory.Label,
                false,
                DeviceKind.SharedLabel,
                String.Empty,
                0xE3,
                "GV:{0}",
                RadixType.Hex,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                true,
                DeviceSizeType.Word,
                DeviceKind.None,
                BasicCollectionUnitInWord,
                SupportType.DeviceLabelList,
                true,
                true
                );

        /// <summary>デバイス仕様(ローカルラベル)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLocalLabel
            = new DeviceSpecification(
                DeviceCategory.Label,
                true,
                DeviceKind.LocalLabel,
                String.Empty,
                0xEA,
                "LV:{0}",
                RadixType.Hex,
                true,
                ExtensionCodeForLocal,
                String.Empty,
                RadixType.None,
                null,
                true,
                DeviceSizeType.Word,
                DeviceKind.None,
                BasicCollectionUnitInWord,
                SupportType.ProgramDesignation |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(ローカルラベル(ラッチラベル))</summary>
        public static readonly DeviceSpecification DeviceSpecificationLocalLatchLabel
            = new DeviceSpecification(
                DeviceCategory.Label,
                true,
                DeviceKind.LocalLatchLabel,
                String.Empty,
                0xEB,
                "LLV:{0}",
                RadixType.Hex,
                true,
                ExtensionCodeForLocal,
                String.Empty,
                RadixType.None,
                null,
                true,
                DeviceSizeType.Word,
                DeviceKind.None,
                BasicCollectionUnitInWord,
                SupportType.DeviceLabelList,
                true,
                false
                );

        /// <summary>デバイス仕様(ユニットラベル)</summary>
        public static readonly DeviceSpecification DeviceSpecificationUnitLabel
            = new DeviceSpecification(
                DeviceCategory.Label,
                false,
                DeviceKind.UnitLabel,
                String.Empty,
                0xE8,
                "UV:{0}",
                RadixType.Hex,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                true,
                DeviceSizeType.Word,
                DeviceKind.None,
                BasicCollectionUnitInWord,
                SupportType.ProgramDesignation |
                    SupportType.UnitDesignation |
                    SupportType.DeviceLabelList,
                true,
                false
                );

        // Safety用デバイス

        // Safety用グローバルデバイス

        /// <summary>デバイス仕様(X)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSafetyX
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.SafetyX,
                @"SA\X",
                0x10,
                "X{0}",
                RadixType.Hex,
                false,
                ExtensionCodeForSafetyGlobalDevice,
                "SA",
                RadixType.None,
                SafetyDeviceNoRange,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                BasicCollectionUnitInBit,
                SupportType.ProgramDesignation |
                    SupportType.UnitDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                true,
                true
                );

        /// <summary>デバイス仕様(Y)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSafetyY
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.SafetyY,
                @"SA\Y",
                0x11,
                "Y{0}",
                RadixType.Hex,
                false,
                ExtensionCodeForSafetyGlobalDevice,
                "SA",
                RadixType.None,
                SafetyDeviceNoRange,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                BasicCollectionUnitInBit,
                SupportType.ProgramDesignation |
                    SupportType.UnitDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                true,
                true
                );

        /// <summary>デバイス仕様(M)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSafetyM
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.SafetyM,
                @"SA\M",
                0x01,
                "M{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForSafetyGlobalDevice,
                "SA",
                RadixType.None,
                SafetyDeviceNoRange,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                BasicCollectionUnitInBit,
                SupportType.ProgramDesignation |
                    SupportType.UnitDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                true,
                true
                );

        /// <summary>デバイス仕様(B)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSafetyB
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.SafetyB,
                @"SA\B",
                0x14,
                "B{0}",
                RadixType.Hex,
                false,
                ExtensionCodeForSafetyGlobalDevice,
                "SA",
                RadixType.None,
                SafetyDeviceNoRange,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                BasicCollectionUnitInBit,
                SupportType.ProgramDesignation |
                    SupportType.UnitDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                true,
                true
                );

        /// <summary>デバイス仕様(T)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSafetyT
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.SafetyT,
                @"SA\T",
                0x42,
                "T{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForSafetyGlobalDevice,
                "SA",
                RadixType.None,
                SafetyDeviceNoRange,
                false,
                DeviceSizeType.Word,
                DeviceKind.SafetyTC,
                BasicCollectionUnitInWord,
                SupportType.ProgramDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                true,
                true
                );

        /// <summary>デバイス仕様(TN)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSafetyTN
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.SafetyTN,
                @"SA\TN",
                0x42,
                "TN{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForSafetyGlobalDevice,
                "SA",
                RadixType.None,
                SafetyDeviceNoRange,
                false,
                DeviceSizeType.Word,
                DeviceKind.None,
                BasicCollectionUnitInWord,
                SupportType.IndividualDesignation,
                false,
                true
                );

        /// <summary>デバイス仕様(TC)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSafetyTC
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.SafetyTC,
                @"SA\TC",
                0x40,
                "TC{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForSafetyGlobalDevice,
                "SA",
                RadixType.None,
                SafetyDeviceNoRange,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                BasicCollectionUnitInWord,
                SupportType.IndividualDesignation,
                true,
                true
                );

        /// <summary>デバイス仕様(TS)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSafetyTS
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.SafetyTS,
                @"SA\TS",
                0x41,
                "TS{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForSafetyGlobalDevice,
                "SA",
                RadixType.None,
                SafetyDeviceNoRange,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                BasicCollectionUnitInWord,
                SupportType.IndividualDesignation,
                true,
                true
                );

        /// <summary>デバイス仕様(ST)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSafetyST
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.SafetyST,
                @"SA\ST",
                0x4A,
                "ST{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForSafetyGlobalDevice,
                "SA",
                RadixType.None,
                SafetyDeviceNoRange,
                false,
                DeviceSizeType.Word,
                DeviceKind.SafetySTC,
                BasicCollectionUnitInWord,
                SupportType.ProgramDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                true,
                true
                );

        /// <summary>デバイス仕様(STN)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSafetySTN
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.SafetySTN,
                @"SA\STN",
                0x4A,
                "STN{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForSafetyGlobalDevice,
                "SA",
                RadixType.None,
                SafetyDeviceNoRange,
                false,
                DeviceSizeType.Word,
                DeviceKind.None,
                BasicCollectionUnitInWord,
                SupportType.IndividualDesignation,
                false,
                true
                );

        /// <summary>デバイス仕様(STC)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSafetySTC
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.SafetySTC,
                @"SA\STC",
                0x48,
                "STC{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForSafetyGlobalDevice,
                "SA",
                RadixType.None,
                SafetyDeviceNoRange,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                BasicCollectionUnitInWord,
                SupportType.IndividualDesignation,
                true,
                true
                );

        /// <summary>デバイス仕様(STS)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSafetySTS
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.SafetySTS,
                @"SA\STS",
                0x49,
                "STS{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForSafetyGlobalDevice,
                "SA",
                RadixType.None,
                SafetyDeviceNoRange,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                BasicCollectionUnitInWord,
                SupportType.IndividualDesignation,
                true,
                true
                );

        /// <summary>デバイス仕様(C)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSafetyC
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.SafetyC,
                @"SA\C",
                0x46,
                "C{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForSafetyGlobalDevice,
                "SA",
                RadixType.None,
                SafetyDeviceNoRange,
                false,
                DeviceSizeType.Word,
                DeviceKind.SafetyCC,
                BasicCollectionUnitInWord,
                SupportType.ProgramDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                true,
                true
                );

        /// <summary>デバイス仕様(CN)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSafetyCN
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.SafetyCN,
                @"SA\CN",
                0x46,
                "CN{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForSafetyGlobalDevice,
                "SA",
                RadixType.None,
                SafetyDeviceNoRange,
                false,
                DeviceSizeType.Word,
                DeviceKind.None,
                BasicCollectionUnitInWord,
                SupportType.IndividualDesignation,
                false,
                true
                );

        /// <summary>デバイス仕様(CC)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSafetyCC
             = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.SafetyCC,
                @"SA\CC",
                0x44,
                "CC{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForSafetyGlobalDevice,
                "SA",
                RadixType.None,
                SafetyDeviceNoRange,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                BasicCollectionUnitInWord,
                SupportType.IndividualDesignation,
                true,
                true
                );

        /// <summary>デバイス仕様(CS)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSafetyCS
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.SafetyCS,
                @"SA\CS",
                0x45,
                "CS{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForSafetyGlobalDevice,
                "SA",
                RadixType.None,
                SafetyDeviceNoRange,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                BasicCollectionUnitInWord,
                SupportType.IndividualDesignation,
                true,
                true
                );

        /// <summary>デバイス仕様(D)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSafetyD
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.SafetyD,
                @"SA\D",
                0x20,
                "D{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForSafetyGlobalDevice,
                "SA",
                RadixType.None,
                SafetyDeviceNoRange,
                false,
                DeviceSizeType.Word,
                DeviceKind.None,
                BasicCollectionUnitInWord,
                SupportType.ProgramDesignation |
                    SupportType.UnitDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                true,
                true
                );

        /// <summary>デバイス仕様(W)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSafetyW
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.SafetyW,
                @"SA\W",
                0x30,
                "W{0}",
                RadixType.Hex,
                false,
                ExtensionCodeForSafetyGlobalDevice,
                "SA",
                RadixType.None,
                SafetyDeviceNoRange,
                false,
                DeviceSizeType.Word,
                DeviceKind.None,
                BasicCollectionUnitInWord,
                SupportType.ProgramDesignation |
                    SupportType.UnitDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                true,
                true
                );

        /// <summary>デバイス仕様(SM)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSafetySM
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.SafetySM,
                @"SA\SM",
                0x02,
                "SM{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForSafetyGlobalDevice,
                "SA",
                RadixType.None,
                SafetyDeviceNoRange,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                BasicCollectionUnitInBit,
                SupportType.ProgramDesignation |
                    SupportType.UnitDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                true,
                true
                );

        /// <summary>デバイス仕様(SD)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSafetySD
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.SafetySD,
                @"SA\SD",
                0x21,
                "SD{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForSafetyGlobalDevice,
                "SA",
                RadixType.None,
                SafetyDeviceNoRange,
                false,
                DeviceSizeType.Word,
                DeviceKind.None,
                BasicCollectionUnitInWord,
                SupportType.ProgramDesignation |
                    SupportType.UnitDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                true,
                true
                );

        // Safety用ローカルデバイス

        /// <summary>デバイス仕様(Safetyローカルデバイス設定「#M」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSafetyLocalM
            = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.SafetyLocalM,
                @"SA\#M",
                0x01,
                "#M{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForSafetyLocalDevice,
                "SA",
                RadixType.None,
                SafetyDeviceNoRange,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                BasicCollectionUnitInBit,
                SupportType.ProgramDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                true,
                true
                );

        /// <summary>デバイス仕様(Safetyローカルデバイス設定「#T」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSafetyLocalT
            = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.SafetyLocalT,
                @"SA\#T",
                0x42,
                "#T{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForSafetyLocalDevice,
                "SA",
                RadixType.None,
                SafetyDeviceNoRange,
                false,
                DeviceSizeType.Word,
                DeviceKind.SafetyLocalTC,
                BasicCollectionUnitInWord,
                SupportType.ProgramDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                true,
                true
                );

        /// <summary>デバイス仕様(Safetyローカルデバイス設定「#TN」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSafetyLocalTN
            = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.SafetyLocalTN,
                @"SA\#TN",
                0x42,
                "#TN{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForSafetyLocalDevice,
                "SA",
                RadixType.None,
                SafetyDeviceNoRange,
                false,
                DeviceSizeType.Word,
                DeviceKind.None,
                DeviceSpecificationSafetyLocalT.CollectionPointUnit,
                SupportType.IndividualDesignation,
                false,
                true
                );

        /// <summary>デバイス仕様(Safetyローカルデバイス設定「#TC」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSafetyLocalTC
            = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.SafetyLocalTC,
                @"SA\#TC",
                0x40,
                "#TC{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForSafetyLocalDevice,
                "SA",
                RadixType.None,
                SafetyDeviceNoRange,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                BasicCollectionUnitInWord,
                SupportType.IndividualDesignation,
                true,
                true
                );

        /// <summary>デバイス仕様(Safetyローカルデバイス設定「#TS」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSafetyLocalTS
            = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.SafetyLocalTS,
                @"SA\#TS",
                0x41,
                "#TS{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForSafetyLocalDevice,
                "SA",
                RadixType.None,
                SafetyDeviceNoRange,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                BasicCollectionUnitInWord,
                SupportType.IndividualDesignation,
                true,
                true
                );

        /// <summary>デバイス仕様(Safetyローカルデバイス設定「#ST」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSafetyLocalST
            = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.SafetyLocalST,
                @"SA\#ST",
                0x4A,
                "#ST{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForSafetyLocalDevice,
                "SA",
                RadixType.None,
                SafetyDeviceNoRange,
                false,
                DeviceSizeType.Word,
                DeviceKind.SafetyLocalSTC,
                BasicCollectionUnitInWord,
                SupportType.ProgramDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                true,
                true
                );

        /// <summary>デバイス仕様(Safetyローカルデバイス設定「#STN」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSafetyLocalSTN
            = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.SafetyLocalSTN,
                @"SA\#STN",
                0x4A,
                "#STN{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForSafetyLocalDevice,
                "SA",
                RadixType.None,
                SafetyDeviceNoRange,
                false,
                DeviceSizeType.Word,
                DeviceKind.None,
                DeviceSpecificationSafetyLocalST.CollectionPointUnit,
                SupportType.IndividualDesignation,
                false,
                true
                );

        /// <summary>デバイス仕様(Safetyローカルデバイス設定「#STC」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSafetyLocalSTC
            = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.SafetyLocalSTC,
                @"SA\#STC",
                0x48,
                "#STC{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForSafetyLocalDevice,
                "SA",
                RadixType.None,
                SafetyDeviceNoRange,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                DeviceSpecificationSafetyLocalST.CollectionPointUnit,
                SupportType.IndividualDesignation,
                true,
                true
                );

        /// <summary>デバイス仕様(Safetyローカルデバイス設定「#STS」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSafetyLocalSTS
            = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.SafetyLocalSTS,
                @"SA\#STS",
                0x49,
                "#STS{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForSafetyLocalDevice,
                "SA",
                RadixType.None,
                SafetyDeviceNoRange,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                DeviceSpecificationSafetyLocalST.CollectionPointUnit,
                SupportType.IndividualDesignation,
                true,
                true
                );

        /// <summary>デバイス仕様(Safetyローカルデバイス設定「#C」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSafetyLocalC
             = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.SafetyLocalC,
                @"SA\#C",
                0x46,
                "#C{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForSafetyLocalDevice,
                "SA",
                RadixType.None,
                SafetyDeviceNoRange,
                false,
                DeviceSizeType.Word,
                DeviceKind.SafetyLocalCC,
                BasicCollectionUnitInWord,
                SupportType.ProgramDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                 true,
                 true
                );

        /// <summary>デバイス仕様(Safetyローカルデバイス設定「#CN」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSafetyLocalCN
            = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.SafetyLocalCN,
                @"SA\#CN",
                0x46,
                "#CN{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForSafetyLocalDevice,
                "SA",
                RadixType.None,
                SafetyDeviceNoRange,
                false,
                DeviceSizeType.Word,
                DeviceKind.None,
                DeviceSpecificationSafetyLocalC.CollectionPointUnit,
                SupportType.IndividualDesignation,
                false,
                true
                );

        /// <summary>デバイス仕様(Safetyローカルデバイス設定「#CC」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSafetyLocalCC
            = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.SafetyLocalCC,
                @"SA\#CC",
                0x44,
                "#CC{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForSafetyLocalDevice,
                "SA",
                RadixType.None,
                SafetyDeviceNoRange,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                DeviceSpecificationSafetyLocalC.CollectionPointUnit,
                SupportType.IndividualDesignation,
                true,
                true
                );

        /// <summary>デバイス仕様(Safetyローカルデバイス設定「#CS」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSafetyLocalCS
            = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.SafetyLocalCS,
                @"SA\#CS",
                0x45,
                "#CS{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForSafetyLocalDevice,
                "SA",
                RadixType.None,
                SafetyDeviceNoRange,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                DeviceSpecificationSafetyLocalC.CollectionPointUnit,
                SupportType.IndividualDesignation,
                true,
                true
                );

        /// <summary>デバイス仕様(Safetyローカルデバイス設定「#D」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSafetyLocalD
            = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.SafetyLocalD,
                @"SA\#D",
                0x20,
                "#D{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForSafetyLocalDevice,
                "SA",
                RadixType.None,
                SafetyDeviceNoRange,
                false,
                DeviceSizeType.Word,
                DeviceKind.None,
                BasicCollectionUnitInWord,
                SupportType.ProgramDesignation |
                    SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList,
                true,
                true
                );

        // Safety用ラベル

        /// <summary>デバイス仕様(Safetyグローバルラベル)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSafetyGlobalLabel
            = new DeviceSpecification(
                DeviceCategory.Label,
                false,
                DeviceKind.SafetyGlobalLabel,
                String.Empty,
                0xE3,
                "GV:{0}",
                RadixType.Hex,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                true,
                DeviceSizeType.Word,
                DeviceKind.None,
                BasicCollectionUnitInWord,
                SupportType.ProgramDesignation |
                    SupportType.DeviceLabelList,
                true,
                true
                );

        /// <summary>デバイス仕様(Safetyローカルラベル)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSafetyLocalLabel
            = new DeviceSpecification(
                DeviceCategory.Label,
                true,
                DeviceKind.SafetyLocalLabel,
                String.Empty,
                0xEA,
                "LV:{0}",
                RadixType.Hex,
                true,
                ExtensionCodeForLocal,
                String.Empty,
                RadixType.None,
                null,
                true,
                DeviceSizeType.Word,
                DeviceKind.None,
                BasicCollectionUnitInWord,
                SupportType.ProgramDesignation |
                    SupportType.DeviceLabelList,
                true,
                true
                );

        // 取扱対象外デバイス

        /// <summary>デバイス仕様(ローカルデバイス設定「Z」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLocalZ
            = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.LocalZ,
                "#Z",
                0x60,
                "#Z{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForLocal,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Word,
                DeviceKind.None,
                CollectionUnitOfZ,
                SupportType.InternalUseOnly,
                true,
                false
                );

        /// <summary>デバイス仕様(ローカルデバイス設定「LZ」)</summary>
        public static readonly DeviceSpecification DeviceSpecificationLocalLZ
            = new DeviceSpecification(
                DeviceCategory.LocalDevice,
                true,
                DeviceKind.LocalLZ,
                "#LZ",
                0x62,
                "#LZ{0}",
                RadixType.Decimal,
                false,
                ExtensionCodeForLocal,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.DWord,
                DeviceKind.None,
                CollectionUnitOfLZ,
                SupportType.InternalUseOnly,
                true,
                false
                );

        /// <summary>デバイス仕様(BLnS)</summary>
        public static readonly DeviceSpecification DeviceSpecificationBLnS
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.BLnS,
                @"BLn\S",
                0x08,
                "S{0}",
                RadixType.Decimal,
                true,
                0xD2,
                "BL{0}",
                RadixType.Decimal,
                BLDeviceRange,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                CollectionUnitOfBLnS,
                SupportType.IndividualDesignation |
                    SupportType.DeviceLabelList |
                    SupportType.SfcDeviceDesignation |
                    SupportType.TrimEndDevice,
                true,
                false
                );

        /// <summary>デバイス仕様(BLnHS)</summary>
        public static readonly DeviceSpecification DeviceSpecificationBLnHS
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.BLnHS,
                @"BLn\HS",
                0x0A,
                "HS{0}",
                RadixType.Decimal,
                true,
                0xD2,
                "BL{0}",
                RadixType.Decimal,
                BLDeviceRange,
                false,
                DeviceSizeType.Bit,
                DeviceKind.None,
                CollectionUnitOfBLnS,
                SupportType.SfcDeviceDesignation |
                    SupportType.AdditionalInfo |
                    SupportType.TrimEndDevice,
                true,
                false
                );

        /// <summary>デバイス仕様(SBL)</summary>
        public static readonly DeviceSpecification DeviceSpecificationSBL
            = new DeviceSpecification(
                DeviceCategory.GlobalDevice,
                false,
                DeviceKind.SBL,
                @"SBL",
                0x2F,
                "SBL{0}",
                RadixType.Decimal,
                false,
                0x00,
                String.Empty,
                RadixType.None,
                null,
                false,
                DeviceSizeType.Word,
                DeviceKind.None,
                BasicCollectionUnitInBit,
                SupportType.SfcDeviceDesignation |
                    SupportType.AdditionalInfo,
                true,
                false
                );

        /// <summary>デバイス仕様リスト</summary>
        public static readonly List<DeviceSpecification> DeviceSpecificationList = new List<DeviceSpecification>() {
            // Global
            DeviceSpecificationX, DeviceSpecificationDX, DeviceSpecificationY, DeviceSpecificationDY,
            DeviceSpecificationM, DeviceSpecificationB, DeviceSpecificationF, DeviceSpecificationSB, DeviceSpecificationV, 
            DeviceSpecificationT, DeviceSpecificationTN, DeviceSpecificationTC, DeviceSpecificationTS,
            DeviceSpecificationST, DeviceSpecificationSTN, DeviceSpecificationSTC, DeviceSpecificationSTS,
            DeviceSpecificationLT, DeviceSpecificationLTN, DeviceSpecificationLTC, DeviceSpecificationLTS,
            DeviceSpecificationLST, DeviceSpecificationLSTN, DeviceSpecificationLSTC, DeviceSpecificationLSTS,
            DeviceSpecificationC, DeviceSpecificationCN, DeviceSpecificationCC, DeviceSpecificationCS,
            DeviceSpecificationLC, DeviceSpecificationLCN, DeviceSpecificationLCC, DeviceSpecificationLCS,
            DeviceSpecificationD, DeviceSpecificationW, DeviceSpecificationSW, DeviceSpecificationL,
            DeviceSpecificationFX, DeviceSpecificationFY, DeviceSpecificationFD,
            DeviceSpecificationSM, DeviceSpecificationSD,
            DeviceSpecificationJnX, DeviceSpecificationJnY, DeviceSpecificationJnB, DeviceSpecificationJnSB, DeviceSpecificationJnW, DeviceSpecificationJnSW,
            DeviceSpecificationUnG, DeviceSpecificationU3EnG, DeviceSpecificationU3EnHG,
            DeviceSpecificationZ, DeviceSpecificationLZ, DeviceSpecificationZLZ,
            DeviceSpecificationR, DeviceSpecificationZR, DeviceSpecificationRD,
            DeviceSpecificationBLnS,
            // Safety Global
            DeviceSpecificationSafetyX, DeviceSpecificationSafetyY, DeviceSpecificationSafetyM, DeviceSpecificationSafetyB,
            DeviceSpecificationSafetyT, DeviceSpecificationSafetyTN, DeviceSpecificationSafetyTC, DeviceSpecificationSafetyTS,
            DeviceSpecificationSafetyST, DeviceSpecificationSafetySTN, DeviceSpecificationSafetySTC, DeviceSpecificationSafetySTS,
            DeviceSpecificationSafetyC, DeviceSpecificationSafetyCN, DeviceSpecificationSafetyCC, DeviceSpecificationSafetyCS,
            DeviceSpecificationSafetyD, DeviceSpecificationSafetyW, DeviceSpecificationSafetySM, DeviceSpecificationSafetySD,
            // Local
            DeviceSpecificationLocalM, DeviceSpecificationLocalV, DeviceSpecificationLocalT, DeviceSpecificationLocalTN, DeviceSpecificationLocalTC, DeviceSpecificationLocalTS,
            DeviceSpecificationLocalST, DeviceSpecificationLocalSTN, DeviceSpecificationLocalSTC, DeviceSpecificationLocalSTS,
            DeviceSpecificationLocalLT, DeviceSpecificationLocalLTN, DeviceSpecificationLocalLTC, DeviceSpecificationLocalLTS,
            DeviceSpecificationLocalLST, DeviceSpecificationLocalLSTN, DeviceSpecificationLocalLSTC, DeviceSpecificationLocalLSTS,
            DeviceSpecificationLocalC, DeviceSpecificationLocalCN, DeviceSpecificationLocalCC, DeviceSpecificationLocalCS,
            DeviceSpecificationLocalLC, DeviceSpecificationLocalLCN, DeviceSpecificationLocalLCC, DeviceSpecificationLocalLCS,
            DeviceSpecificationLocalD, DeviceSpecificationLocalZ, DeviceSpecificationLocalLZ,
            // Safety Local
            DeviceSpecificationSafetyLocalM, DeviceSpecificationSafetyLocalT, DeviceSpecificationSafetyLocalTN, DeviceSpecificationSafetyLocalTC, DeviceSpecificationSafetyLocalTS,
            DeviceSpecificationSafetyLocalST, DeviceSpecificationSafetyLocalSTN, DeviceSpecificationSafetyLocalSTC, DeviceSpecificationSafetyLocalSTS,
            DeviceSpecificationSafetyLocalC, DeviceSpecificationSafetyLocalCN, DeviceSpecificationSafetyLocalCC, DeviceSpecificationSafetyLocalCS,
            DeviceSpecificationSafetyLocalD,
            // Global Label
            DeviceSpecificationGlobalLabel, DeviceSpecificationGlobalLatchLabel,
            DeviceSpecificationSharedLabel,
            // Safety Global Label
            DeviceSpecificationSafetyGlobalLabel,
            // Local Label
            DeviceSpecificationLocalLabel,
            // Safety Local Label
            DeviceSpecificationSafetyLocalLabel,
            DeviceSpecificationLocalLatchLabel,
            // Unit Label
            DeviceSpecificationUnitLabel,
            // Etc
            DeviceSpecificationBLnHS,
            DeviceSpecificationSBL
            };

        #endregion

        /// <summary>デバイス区分</summary>
        [Flags]
        public enum DeviceCategory : int
        {
            /// <summary>グローバルデバイス</summary>
            GlobalDevice = 0x0001,
            /// <summary>ローカルデバイス</summary>
            LocalDevice = 0x0002,
            /// <summary>ラベル</summary>
            Label = 0x0004,
        }

        /// <summary>デバイス種別</summary>
        public enum DeviceKind : int
        {
            /// <summary>無し</summary>
            None = 0,
            /// <summary>X</summary>
            X,
            /// <summary>DX</summary>
            DX,
            /// <summary>Y</summary>
            Y,
            /// <summary>DY</summary>
            DY,
            /// <summary>M</summary>
            M,
            /// <summary>B</summary>
            B,
            /// <summary>F</summary>
            F,
            /// <summary>SB</summary>
            SB,
            /// <summary>V</summary>
            V,
            /// <summary>T</summary>
            T,
            /// <summary>TN</summary>
            TN,
            /// <summary>TC</summary>
            TC,
            /// <summary>TS</summary>
            TS,
            /// <summary>ST</summary>
            ST,
            /// <summary>STN</summary>
            STN,
            /// <summary>STC</summary>
            STC,
            /// <summary>STS</summary>
            STS,
            /// <summary>LT</summary>
            LT,
            /// <summary>LTN</summary>
            LTN,
            /// <summary>LTC</summary>
            LTC,
            /// <summary>LTS</summary>
            LTS,
            /// <summary>LST</summary>
            LST,
            /// <summary>LSTN</summary>
            LSTN,
            /// <summary>LSTC</summary>
            LSTC,
            /// <summary>LSTS</summary>
            LSTS,
            /// <summary>C</summary>
            C,
            /// <summary>CN</summary>
            CN,
            /// <summary>CC</summary>
            CC,
            /// <summary>CS</summary>
            CS,
            /// <summary>LC</summary>
            LC,
            /// <summary>LCN</summary>
            LCN,
            /// <summary>LCC</summary>
            LCC,
            /// <summary>LCS</summary>
            LCS,
            /// <summary>D</summary>
            D,
            /// <summary>W</summary>
            W,
            /// <summary>SW</summary>
            SW,
            /// <summary>L</summary>
            L,
            /// <summary>FX</summary>
            FX,
            /// <summary>FY</summary>
            FY,
            /// <summary>FD</summary>
            FD,
            /// <summary>SM</summary>
            SM,
            /// <summary>SD</summary>
            SD,
            /// <summary>JnX</summary>
            JnX,
            /// <summary>JnY</summary>
            JnY,
            /// <summary>JnB</summary>
            JnB,
            /// <summary>JnSB</summary>
            JnSB,
            /// <summary>JnW</summary>
            JnW,
            /// <summary>JnSW</summary>
            JnSW,
            /// <summary>UnG</summary>
            UnG,
            /// <summary>U3En\G</summary>
            U3EnG,
            /// <summary>U3En\HG</summary>
            U3EnHG,
            /// <summary>Z</summary>
            Z,
            /// <summary>LZ</summary>
            LZ,
            /// <summary>Z/LZ</summary>
            ZLZ,
            /// <summary>R</summary>
            R,
            /// <summary>ZR</summary>
            ZR,
            /// <summary>RD</summary>
            RD,
            /// <summary>BLnS</summary>
            BLnS,
            /// <summary>BLnHS</summary>
            BLnHS,
            /// <summary>SBL</summary>
            SBL,

            // Safety Global
            /// <summary>SA\X</summary>
            SafetyX,
            /// <summary>SA\Y</summary>
            SafetyY,
            /// <summary>SA\M</summary>
            SafetyM,
            /// <summary>SA\B</summary>
            SafetyB,
            /// <summary>SA\T</summary>
            SafetyT,
            /// <summary>SA\TN</summary>
            SafetyTN,
            /// <summary>SA\TC</summary>
            SafetyTC,
            /// <summary>SA\TS</summary>
            SafetyTS,
            /// <summary>SA\ST</summary>
            SafetyST,
            /// <summary>SA\STN</summary>
            SafetySTN,
            /// <summary>SA\STC</summary>
            SafetySTC,
            /// <summary>SA\STS</summary>
            SafetySTS,
            /// <summary>SA\C</summary>
            SafetyC,
            /// <summary>SA\CN</summary>
            SafetyCN,
            /// <summary>SA\CC</summary>
            SafetyCC,
            /// <summary>SA\CS</summary>
            SafetyCS,
            /// <summary>SA\D</summary>
            SafetyD,
            /// <summary>SA\W</summary>
            SafetyW,
            /// <summary>SA\SM</summary>
            SafetySM,
            /// <summary>SA\SD</summary>
            SafetySD,

            // Local
            /// <summary>#M</summary>
            LocalM,
            /// <summary>#V</summary>
            LocalV,
            /// <summary>#T</summary>
            LocalT,
            /// <summary>#TN</summary>
            LocalTN,
            /// <summary>#TC</summary>
            LocalTC,
            /// <summary>#TS</summary>
            LocalTS,
            /// <summary>#ST</summary>
            LocalST,
            /// <summary>#STN</summary>
            LocalSTN,
            /// <summary>#STC</summary>
            LocalSTC,
            /// <summary>#STS</summary>
            LocalSTS,
            /// <summary>#LT</summary>
            LocalLT,
            /// <summary>#LTN</summary>
            LocalLTN,
            /// <summary>#LTC</summary>
            LocalLTC,
            /// <summary>#LTS</summary>
            LocalLTS,
            /// <summary>#LST</summary>
            LocalLST,
            /// <summary>#LSTN</summary>
            LocalLSTN,
            /// <summary>#LSTC</summary>
            LocalLSTC,
            /// <summary>#LSTS</summary>
            LocalLSTS,
            /// <summary>#C</summary>
            LocalC,
            /// <summary>#CN</summary>
            LocalCN,
            /// <summary>#CC</summary>
            LocalCC,
            /// <summary>#CS</summary>
            LocalCS,
            /// <summary>#LC</summary>
            LocalLC,
            /// <summary>#LCN</summary>
            LocalLCN,
            /// <summary>#LCC</summary>
            LocalLCC,
            /// <summary>#LCS</summary>
            LocalLCS,
            /// <summary>#D</summary>
            LocalD,
            /// <summary>#Z</summary>
            LocalZ,
            /// <summary>#LZ</summary>
            LocalLZ,

            // Safety Local
            /// <summary>SA\#M</summary>
            SafetyLocalM,
            /// <summary>SA\#T</summary>
            SafetyLocalT,
            /// <summary>SA\#TN</summary>
            SafetyLocalTN,
            /// <summary>SA\#TC</summary>
            SafetyLocalTC,
            /// <summary>SA\#TS</summary>
            SafetyLocalTS,
            /// <summary>SA\#ST</summary>
            SafetyLocalST,
            /// <summary>SA\#STN</summary>
            SafetyLocalSTN,
            /// <summary>SA\#STC</summary>
            SafetyLocalSTC,
            /// <summary>SA\#STS</summary>
            SafetyLocalSTS,
            /// <summary>SA\#C</summary>
            SafetyLocalC,
            /// <summary>SA\#CN</summary>
            SafetyLocalCN,
            /// <summary>SA\#CC</summary>
            SafetyLocalCC,
            /// <summary>SA\#CS</summary>
            SafetyLocalCS,
            /// <summary>SA\#D</summary>
            SafetyLocalD,

            // Label
            /// <summary>グローバルラベル(%nGV:)</summary>
            GlobalLabel,
            /// <summary>グローバルラベル(ラッチラベル)(%nGL:)</summary>
            GlobalLatchLabel,
            /// <summary>共有ラベル(%nCL:)</summary>
            SharedLabel,
            /// <summary>Safetyグローバルラベル(プレフィックス無し)</summary>
            SafetyGlobalLabel,
            /// <summary>ローカルラベル(%P\LV:)</summary>
            LocalLabel,
            /// <summary>Safetyローカルラベル(プレフィックス無し)</summary>
            SafetyLocalLabel,
            /// <summary>ローカルラベル(ラッチラベル)(%P\LL:)</summary>
            LocalLatchLabel,
            /// <summary>ユニットラベル(%P(q)\UV:)</summary>
            UnitLabel,
        }

        /// <summary>デバイスサイズ区分</summary>
        public enum DeviceSizeType : int
        {
            /// <summary>サイズなし(-1): a device without a size of its own.</summary>
            None = -1,
            /// <summary>ビット(0)</summary>
            Bit,
            /// <summary>ワード(1)</summary>
            Word,
            /// <summary>ダブルワード(2)</summary>
            DWord,
            /// <summary>クワッドワード(3)</summary>
            QWord,
        }

        /// <summary>進数区分</summary>
        public enum RadixType : int
        {
            /// <summary>無し</summary>
            None,
            /// <summary>10進</summary>
            Decimal,
            /// <summary>16進</summary>
            Hex,
        }

        /// <summary>取扱対象区分フラグ</summary>
        [Flags]
        public enum SupportType : int
        {
            /// <summary>使用不可</summary>
            InternalUseOnly = 0x0000,
            /// <summary>プログラム設定用デバイス</summary>
            ProgramDesignation = 0x0001,
            /// <summary>ユニットパラメータ設定用デバイス</summary>
            UnitDesignation = 0x0002,
            /// <summary>個別設定の取扱デバイスか否か</summary>
            IndividualDesignation = 0x0004,
            /// <summary>トリガー時取扱対象デバイスか否か</summary>
            TriggerSetting = 0x0008,
            /// <summary>デバイスラベルリスト出力対象デバイス</summary>
            DeviceLabelList = 0x0010,
            /// <summary>SFCデバイス設定用デバイス</summary>
            SfcDeviceDesignation = 0x0020,
            /// <summary>補足情報取扱対象デバイス</summary>
            AdditionalInfo = 0x0040,
            /// <summary>未使用デバイス削除対象</summary>
            TrimEndDevice = 0x0080,
        }
    }
}

/*
 * Parses device location text, made of an optional extension part and a device part separated by a
 * backslash, against a list of supported device specifications. The result is a device number, an
 * extension number and the device codes. TryParse checks the characters, upper-cases the text,
 * adds or strips the '#' prefix by category and splits off the extension. It then tries each
 * supported device in list order and keeps the first whose category, extension and device format
 * fit, optionally checking the number against the device's valid range and reporting an ErrorId.
 * TryParseForBitDevice splits off a trailing '.bit' designation, narrows the device list and calls
 * TryParse, while IsSafetyDevice applies the same normalization but matches against the global
 * specification list.
 */
namespace Recording.BusinessLogicLayer.Function.Setting.DeviceValidation
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text.RegularExpressions;

    using Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData;

    /// <summary>
    /// デバイス位置構文 解析クラス
    /// </summary>
    internal static class DeviceValidator
    {
        /// <summary>
        /// 値の最大値を表す辞書
        /// </summary>
        public static readonly Dictionary<DeviceSpecification.RadixType, uint> MaxDeviceNoMap = new Dictionary<DeviceSpecification.RadixType, uint>
        {
            { DeviceSpecification.RadixType.Decimal, 999999999 },
            { DeviceSpecification.RadixType.Hex,     2147483647 }
        };

        /// <summary>
        /// エラーIDを表す列挙子
        /// </summary>
        public enum ErrorId
        {
            /// <summary>
            /// エラーコード：なし
            /// </summary>
            None = 0,

            /// <summary>
            /// エラーコード：MI_00130000
            /// </summary>
            MI_00130000 = 130000,

            /// <summary>
            /// エラーコード：EmptyCollectionRange
            /// </summary>
            EmptyCollectionRange = 130008,

            /// <summary>
            /// エラーコード：OutOfCollectionRange
            /// </summary>
            OutOfCollectionRange = 130011,
        }

        /// <summary>
        /// 解析オプションを表す列挙型
        /// </summary>
        public enum TryParseOption
        {
            /// <summary>
            /// オプションなし
            /// </summary>
            None,

            /// <summary>
            /// 収集範囲を確認する
            /// </summary>
            CheckCollectionRange,
        }

        /// <summary>
        /// デバイス位置テキストが必ずビットデバイスを含むことが確定している場合のデバイス位置構文解析
        /// </summary>
        /// <param name="deviceLocationText">デバイス位置テキスト</param>
        /// <param name="supportDevices">使用可能なデバイスリスト</param>
        /// <param name="programNo">現在のプログラム番号</param>
        /// <param name="parseResult">解析結果</param>
        /// <param name="targetCategoryFlags">デバイスカテゴリを表すフラグ</param>
        /// <param name="errorId">エラーID</param>
        /// <param name="validRangeForErrorMsgArgs">エラーメッセージの引数に使用するデバイスの有効範囲</param>
        /// <returns>解析結果の成否</returns>
        public static bool TryParseForBitDevice(
            string deviceLocationText,
            List<Device> supportDevices,
            ushort programNo,
            out DeviceLocationWithBitDesignation parseResult,
            DeviceSpecification.DeviceCategory targetCategoryFlags,
            out ErrorId errorId,
            out Range validRangeForErrorMsgArgs)
        {
            // The dot is handled here because CharactorCheck in TryParse rejects '.', so
            // bit-designated text must be split before TryParse sees it. Text without a dot is
            // matched only against bit-size devices.
            bool includesBitDesignation = deviceLocationText.Contains('.');
            if (includesBitDesignation)
            {
                return TryParseForBitDesignation(deviceLocationText, supportDevices, programNo, out parseResult, targetCategoryFlags, out errorId, out validRangeForErrorMsgArgs);
            }
            else
            {
                return TryParseForNonBitDesignation(deviceLocationText, supportDevices, programNo, out parseResult, targetCategoryFlags, out errorId, out validRangeForErrorMsgArgs);
            }
        }

        /// <summary>
        /// デバイス位置の解析
        /// </summary>
        /// <param name="deviceLocationText">デバイス位置テキスト</param>
        /// <param name="supportDevices">使用可能なデバイスリスト</param>
        /// <param name="programNo">現在のプログラム番号</param>
        /// <param name="parseResult">解析結果</param>
        /// <returns>解析結果の成否</returns>
        public static bool TryParse(
            string deviceLocationText,
            List<Device> supportDevices,
            ushort programNo,
            out DeviceLocation parseResult)
        {
            // This accepts all three categories. CorrectDeviceLocationText compares the category
            // for equality, so this combined value skips the '#' correction entirely.
            DeviceSpecification.DeviceCategory categoryFlags = DeviceSpecification.DeviceCategory.GlobalDevice | DeviceSpecification.DeviceCategory.LocalDevice | DeviceSpecification.DeviceCategory.Label;
            // No range check is requested, and the error ID and range outputs are discarded, so
            // only success and the parse result reach the caller.
            return TryParse(deviceLocationText, supportDevices, programNo, out parseResult, categoryFlags, out _, TryParseOption.None, out _);
        }

        /// <summary>
        /// デバイス位置を解析
        /// </summary>
        /// <param name="deviceLocationText">デバイス位置テキスト</param>
        /// <param name="supportDevices">使用可能なデバイスリスト</param>
        /// <param name="programNo">現在のプログラム番号</param>
        /// <param name="parseResult">解析結果</param>
        /// <param name="targetCategoryFlags">デバイスカテゴリを表すフラグ</param>
        /// <param name="errorId">エラーID</param>
        /// <param name="option">解析オプション</param>
        /// <param name="validRangeForErrorMsgArgs">エラーメッセージの引数に使用するデバイスの有効範囲</param>
        /// <returns>解析結果の成否</returns>
        public static bool TryParse(
            string deviceLocationText,
            List<Device> supportDevices,
            ushort programNo,
            out DeviceLocation parseResult,
            DeviceSpecification.DeviceCategory targetCategoryFlags,
            out ErrorId errorId,
            TryParseOption option,
            out Range validRangeForErrorMsgArgs)
        {
            // MI_00130000 is the default failure code. It stays in place for every early rejection
            // and when no device matches, and it is replaced only by a range error or None.
            errorId = ErrorId.MI_00130000;
            validRangeForErrorMsgArgs = null;

            if (string.IsNullOrEmpty(deviceLocationText))
            {
                parseResult = null;
                return false;
            }

            if (supportDevices is null)
            {
                parseResult = null;
                return false;
            }

            if (!CharactorCheck(deviceLocationText))
            {
                parseResult = null;
                return false;
            }

            // Upper-casing happens before correction and splitting, so the specification regexes
            // only ever see upper-case letters.
            deviceLocationText = deviceLocationText.ToUpperInvariant();
            deviceLocationText = CorrectDeviceLocationText(deviceLocationText, targetCategoryFlags);

            if (!SplitDeviceLocationTextPart(deviceLocationText, out string extensionPartText, out string devicePartText))
            {
                parseResult = null;
                return false;
            }

            // The first device in list order that passes every check decides the result, so the
            // order of supportDevices matters when several specifications could accept the same
            // text.
            foreach (var device in supportDevices)
            {
                // HasFlag requires all of the device's category bits to be set in the requested
                // flags; a device of any other category is skipped.
                if (!targetCategoryFlags.HasFlag(device.Specification.Category))
                {
                    continue;
                }

                if (!TryParseExtensionPartText(extensionPartText, device, out var extensionNo))
                {
                    continue;
                }

                bool isMatchInvalidFormatText = false;

                // A false return with isMatch true means the text has this device's shape, but its
                // number could not be parsed or exceeds the maximum for its radix. Parsing then
                // goes on with the number clamped to that maximum, so a range error can still be
                // reported, and the method returns false in the end.
                if (!TryParseDevicePartText(devicePartText, device, out var deviceNo, out bool isMatch))
                {
                    if (!isMatch)
                    {
                        continue;
                    }

                    isMatchInvalidFormatText = true;
                    deviceNo = MaxDeviceNoMap[device.Specification.DeviceNoRadix];
                    errorId = ErrorId.MI_00130000;
                }

                if (device.Specification.IsLocal)
                {
                    // For local devices the extension number from the text is replaced by
                    // programNo.
                    extensionNo = programNo;
                }

                // parseResult is set before the range check and stays set on every later return,
                // including failures, so callers can inspect the matched device even when false is
                // returned.
                parseResult = new DeviceLocation(deviceNo, extensionNo, device.Specification.DeviceCode, device.Specification.ExtensionCode);

                if (TryParseOption.CheckCollectionRange == option)
                {
                    // A missing DeviceInfo or a range with zero points counts as an empty
                    // collection range.
                    Range validRange = parseResult.DeviceInfo?.GetValidRange(parseResult.ExtensionNo);
                    if (validRange is null || validRange.Point == 0)
                    {
                        errorId = ErrorId.EmptyCollectionRange;
                        return false;
                    }

                    // Only this failure passes the valid range out, for use as message arguments;
                    // every other path leaves it null.
                    if (!validRange.IsWithinRange(parseResult.DeviceNo))
                    {
                        errorId = ErrorId.OutOfCollectionRange;
                        validRangeForErrorMsgArgs = validRange;
                        return false;
                    }
                }

                // This test comes after the range test, so a range error takes precedence;
                // otherwise the error stays MI_00130000.
                if (isMatchInvalidFormatText)
                {
                    return false;
                }

                errorId = ErrorId.None;
                return true;
            }

            // No supported device matched, so the error ID is still the default.
            parseResult = null;
            return false;
        }

        /// <summary>
        /// セーフティデバイスであるか
        /// </summary>
        /// <param name="deviceLocationText">デバイス位置テキスト</param>
        /// <param name="targetCategoryFlags">デバイスカテゴリを表すフラグ</param>
        /// <returns>セーフティデバイスか否か</returns>
        public static bool IsSafetyDevice(string deviceLocationText, DeviceSpecification.DeviceCategory targetCategoryFlags)
        {
            if (string.IsNullOrEmpty(deviceLocationText))
            {
                return false;
            }

            if (!CharactorCheck(deviceLocationText))
            {
                return false;
            }

            deviceLocationText = deviceLocationText.ToUpperInvariant();
            deviceLocationText = CorrectDeviceLocationText(deviceLocationText, targetCategoryFlags);

            if (!SplitDeviceLocationTextPart(deviceLocationText, out string extensionPartText, out string devicePartText))
            {
                return false;
            }

            // Unlike TryParse, this ignores device lists and number ranges and only asks whether
            // some safety specification's regexes accept the split parts. A specification without
            // an extension regex requires the extension part to be empty.
            return DeviceSpecification.DeviceSpecificationList.Where(x => x.IsSafetyDevice).Where(x => x.ExtensionRegex != null ? x.ExtensionRegex.IsMatch(extensionPartText) : string.IsNullOrEmpty(extensionPartText)).Any(x => x.DeviceRegex.IsMatch(devicePartText));
        }

        /// <summary>
        /// 拡張特殊ユニットを表すデバイス始め部分の解析
        /// </summary>
        /// <param name="extensionPartText">始め部分のテキスト</param>
        /// <param name="device">デバイス情報</param>
        /// <param name="extensionNo">解析結果</param>
        /// <returns>解析結果の成否</returns>
        private static bool TryParseExtensionPartText(string extensionPartText, Device device, out uint extensionNo)
        {
            extensionNo = 0;

            // A device without an extension format accepts only text with no extension part,
            // leaving extensionNo at 0. With a format, the part must match its regex, parse in its
            // radix and fall inside ExtensionNoRange, and a missing range rejects the device.
            if (string.IsNullOrEmpty(device.Specification.ExtensionFormat))
            {
                if (string.IsNullOrEmpty(extensionPartText))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                if (!TryParseDevicePartText(extensionPartText, device.Specification.ExtensionRegex, device.Specification.ExtensionNoRadix, out extensionNo, out bool isMatch))
                {
                    return false;
                }

                var range = device.Specification.ExtensionNoRange;
                if (range is null)
                {
                    return false;
                }

                return range.IsWithinRange(extensionNo);
            }
        }

        /// <summary>
        /// デバイスを表すデバイスの終い部分の解析
        /// </summary>
        /// <param name="devicePartText">終い部分のテキスト</param>
        /// <param name="device">デバイス情報</param>
        /// <param name="deviceNo">デバイスの番号</param>
        /// <param name="isMatch">デバイスの型と一致していたかどうか</param>
        /// <returns>解析結果の成否</returns>
        private static bool TryParseDevicePartText(string devicePartText, Device device, out uint deviceNo, out bool isMatch)
        {
            // After the regex parse, the number must not exceed the maximum for its radix. isMatch
            // keeps its value from the inner call, so an over-limit number still reports isMatch
            // true and the caller treats it as matched but invalid.
            if (!TryParseDevicePartText(devicePartText, device.Specification.DeviceRegex, device.Specification.DeviceNoRadix, out deviceNo, out isMatch))
            {
                return false;
            }

            if (MaxDeviceNoMap[device.Specification.DeviceNoRadix] < deviceNo)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 指定されたデバイスが値域内に収まっているか
        /// </summary>
        /// <param name="devicePartText">デバイス位置テキストのデバイス番号部分</param>
        /// <param name="targetRegex">対象デバイスの形式を表す正規表現</param>
        /// <param name="radix">デバイス番号で使用される記数法</param>
        /// <param name="result">変換が成功した際の解析結果</param>
        /// <param name="isMatch">テキストの内容が形式と一致していたか</param>
        /// <returns>判定結果</returns>
        private static bool TryParseDevicePartText(string devicePartText, Regex targetRegex, DeviceSpecification.RadixType radix, out uint result, out bool isMatch)
        {
            // The number is taken from the regex group named deviceNo. A failed match sets isMatch
            // false, so the caller moves on to the next device.
            Match match = targetRegex.Match(devicePartText);
            if (match.Success)
            {
                isMatch = true;

                // A device without numbering succeeds with number 0 as soon as the text matches.
                if (DeviceSpecification.RadixType.None == radix)
                {
                    result = 0;
                    return true;
                }
                else
                {
                    string deviceNoText = match.Groups["deviceNo"].Value;
                    NumberStyles style = GetNumberStyles(radix);
                    // uint.TryParse fails for values above uint.MaxValue, which also counts as
                    // matched but invalid. For hex, text such as 1F parses to 31, written without
                    // any 0x prefix.
                    return uint.TryParse(deviceNoText, style, CultureInfo.InvariantCulture, out result);
                }
            }
            else
            {
                isMatch = false;
                result = 0;
                return false;
            }
        }

        /// <summary>
        /// 記数法により解析方法を決めるためのスタイルを取得する
        /// </summary>
        /// <param name="radix">記数法</param>
        /// <returns>記数法を元にした解析スタイル</returns>
        private static NumberStyles GetNumberStyles(DeviceSpecification.RadixType radix)
        {
            switch (radix)
            {
                case DeviceSpecification.RadixType.None:    return NumberStyles.Integer;
                case DeviceSpecification.RadixType.Decimal: return NumberStyles.Integer;
                case DeviceSpecification.RadixType.Hex:     return NumberStyles.HexNumber;
            }

            // Any unlisted radix value falls back to decimal parsing.
            return NumberStyles.Integer;
        }

        /// <summary>
        /// 入力された文字集合が使用できる文字で構成されているかを判定する
        /// </summary>
        /// <param name="deviceLocationText">デバイス位置テキスト</param>
        /// <returns>使用可能な文字のみで構成されているか</returns>
        private static bool CharactorCheck(string deviceLocationText)
        {
            // Allowed characters are '#', ASCII letters and digits, backslash and colon; any other
            // character, including '.' or a space, makes the check fail.
            return Regex.IsMatch(deviceLocationText, @"^[#0-9a-zA-Z\\\:]+$");
        }

        /// <summary>
        /// デバイス位置テキストを補正する
        /// </summary>
        /// <param name="deviceLocationText">デバイス位置テキスト</param>
        /// <param name="category">デバイスカテゴリ</param>
        /// <returns>補正後テキスト</returns>
        private static string CorrectDeviceLocationText(string deviceLocationText, DeviceSpecification.DeviceCategory category)
        {
            // A correction applies only when the category equals a single flag. For GlobalDevice
            // every '#' is removed, so #D10 becomes D10.
            if (DeviceSpecification.DeviceCategory.GlobalDevice == category)
            {
                // プログラムデバイスの場合、プレフィックスの#を削除して解析に回す。各デバイスの解析部分ではまだ#が必要
                deviceLocationText = deviceLocationText.Replace("#", "");
            }
            else if (DeviceSpecification.DeviceCategory.LocalDevice == category)
            {
                // For LocalDevice, D10 becomes #D10 and U1\D10 becomes U1\#D10. #D10 and U1\#D10
                // are left unchanged, while #U1\D10 becomes #U1\#D10.
                if (!deviceLocationText.StartsWith("#", StringComparison.InvariantCulture) && !deviceLocationText.Contains("\\"))
                {
                    // プログラムデバイスが先頭に# が無い場合に補完する
                    deviceLocationText = "#" + deviceLocationText;
                }
                else if (deviceLocationText.Contains("\\") && !deviceLocationText.Contains(@"\#"))
                {
                    // 拡張デバイスが先頭に#を持たない場合に補完する
                    deviceLocationText = deviceLocationText.Replace(@"\", @"\#");
                }
            }

            return deviceLocationText;
        }

        /// <summary>
        /// デバイス位置テキストを拡張部分とデバイス部分に分離する
        /// </summary>
        /// <param name="deviceLocationText">デバイス位置テキスト</param>
        /// <param name="extensionPartText">拡張部分文字列</param>
        /// <param name="devicePartText">終い部分文字列</param>
        /// <returns>分離成否</returns>
        private static bool SplitDeviceLocationTextPart(
            string deviceLocationText,
            out string extensionPartText,
            out string devicePartText)
        {
            devicePartText = string.Empty;
            extensionPartText = string.Empty;

            // Text starting with a backslash or with '#\' would have an empty or bare-'#'
            // extension, and text ending with a backslash an empty device part, so all three are
            // rejected.
            if (deviceLocationText.StartsWith(@"\", StringComparison.InvariantCulture))
            {
                return false;
            }

            if (deviceLocationText.StartsWith(@"#\", StringComparison.InvariantCulture))
            {
                return false;
            }

            if (deviceLocationText.EndsWith(@"\", StringComparison.InvariantCulture))
            {
                return false;
            }

            // For example, U1\#D10 splits into extension U1 and device #D10, while text with two
            // or more backslashes splits into three or more pieces and fails.
            var splitText = deviceLocationText.Split('\\');

            if (1 == splitText.Length)
            {
                // 拡張部分がない
                devicePartText = splitText[0];
                return true;
            }
            else if (2 == splitText.Length)
            {
                // 拡張部分がある
                extensionPartText = splitText[0];
                devicePartText = splitText[1];
                return true;
            }

            return false;
        }

        /// <summary>
        /// verify the device name on a non-bit specified device.
        /// </summary>
        /// <param name="deviceLocationText">デバイス位置テキスト</param>
        /// <param name="supportDevices">使用可能なデバイスリスト</param>
        /// <param name="programNo">現在のプログラム番号</param>
        /// <param name="parseResult">解析結果</param>
        /// <param name="targetCategoryFlags">デバイスカテゴリを表すフラグ</param>
        /// <param name="errorId">エラーID</param>
        /// <param name="validRangeForErrorMsgArgs">エラーメッセージの引数に使用するデバイスの有効範囲</param>
        /// <returns>解析結果の成否</returns>
        private static bool TryParseForNonBitDesignation(
            string deviceLocationText,
            List<Device> supportDevices,
            ushort programNo,
            out DeviceLocationWithBitDesignation parseResult,
            DeviceSpecification.DeviceCategory targetCategoryFlags,
            out ErrorId errorId,
            out Range validRangeForErrorMsgArgs)
        {
            errorId = ErrorId.MI_00130000;
            parseResult = null;

            // exclude the bit designation according to the devices
            var filteredDevices = supportDevices.Where(device => device.Specification.DeviceSize == DeviceSpecification.DeviceSizeType.Bit).ToList();

            // Only bit-size devices are offered, and the range check is always requested, so text
            // naming any other device fails to match.
            bool result = TryParse(
                deviceLocationText,
                filteredDevices,
                programNo,
                out var parse,
                targetCategoryFlags,
                out errorId,
                TryParseOption.CheckCollectionRange,
                out validRangeForErrorMsgArgs);
            // parse can be set even when result is false, after a range failure or a matched but
            // invalid number, so the wrapper is still produced for error reporting.
            if (parse != null)
            {
                parseResult = new DeviceLocationWithBitDesignation(parse);
            }

            return result;
        }

        /// <summary>
        /// verify the device name on a bit specified device.
        /// </summary>
        /// <param name="deviceLocationText">デバイス位置テキスト</param>
        /// <param name="supportDevices">使用可能なデバイスリスト</param>
        /// <param name="programNo">現在のプログラム番号</param>
        /// <param name="parseResult">解析結果</param>
        /// <param name="targetCategoryFlags">デバイスカテゴリを表すフラグ</param>
        /// <param name="errorId">エラーID</param>
        /// <param name="validRangeForErrorMsgArgs">エラーメッセージの引数に使用するデバイスの有効範囲</param>
        /// <returns>解析結果の成否</returns>
        private static bool TryParseForBitDesignation(
            string deviceLocationText,
            List<Device> supportDevices,
            ushort programNo,
            out DeviceLocationWithBitDesignation parseResult,
            DeviceSpecification.DeviceCategory targetCategoryFlags,
            out ErrorId errorId,
            out Range validRangeForErrorMsgArgs)
        {
            errorId = ErrorId.MI_00130000;
            string[] deviceNameAndBit = deviceLocationText.Split('.');
            parseResult = null;
            validRangeForErrorMsgArgs = null;

            // Exactly one dot is allowed; D10.3.1 splits into three parts and fails.
            if (2 != deviceNameAndBit.Length)
            {
                return false;
            }

            // The bit number is read as hexadecimal, so .F means bit 15 and .10 means bit 16;
            // values above FF do not fit in a byte and fail.
            if (!byte.TryParse(deviceNameAndBit[1], NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out byte bit))
            {
                return false;
            }

            if (!DeviceSpecification.BitDesignationNoRange.IsWithinRange(bit))
            {
                return false;
            }

            // exclude the device which is not bit-designated according to the parameter
            var filteredDevices = supportDevices.Where(device => device.Specification.CanBitDesignate).ToList();

            // Only the text before the dot is parsed, against devices that allow bit designation,
            // and the range check applies to the device number.
            bool result = TryParse(
                deviceNameAndBit[0],
                filteredDevices,
                programNo,
                out var parse,
                targetCategoryFlags,
                out errorId,
                TryParseOption.CheckCollectionRange,
                out validRangeForErrorMsgArgs);
            if (parse != null)
            {
                parseResult = new DeviceLocationWithBitDesignation(parse, bit);
            }

            return result;
        }
    }
}

/*
 * Validates user input against allowed ranges and reports ErrorID.NoError or
 * ErrorID.OutOfRangeError instead of throwing for bad values. IP address strings go through the
 * two CheckRangeIpAddress overloads. The short overload delegates to the bounded one with the
 * default limits and then adds a test on the first octet. TCP port numbers are checked by building
 * two NumericRange objects from the ONVIF port definition. These are passed to NumericRangeCheck,
 * which accepts a value lying in any listed range.
 */
using Camera.CameraConfigurationSetting.Model.ValueObjects;
using Camera.CameraConfigurationSetting.ViewController.CustomControls;
using System;
using System.Collections.Generic;

namespace Camera.CameraConfigurationSetting.Model.Logic
{
    /// <summary>
    /// 値域及び形式チェック処理郡
    /// </summary>
    internal static class RangeCheckUtility
    {
        /// <summary>
        /// IPアドレスのデフォルト最小値を取得します。
        /// </summary>
        internal static readonly string DefaultMinIpAddress = "1.0.0.1";

        /// <summary>
        /// IPアドレスのデフォルト最大値を取得します。
        /// </summary>
        internal static readonly string DefaultMaxIpAddress = "223.255.255.254";

        /// <summary>
        /// IPアドレスのユーザ入力値の値域内チェック処理
        /// </summary>
        /// <param name="targetIpAddress">チェックを行うIPアドレス</param>
        /// <param name="isBlank">空欄を許可するかどうか</param>
        /// <returns>チェック結果</returns>
        internal static ErrorID CheckRangeIpAddress(string targetIpAddress, bool isBlank = true)
        {
            // The bounded overload handles blank input, octet validity and the default limits, and
            // only its out-of-range result stops the check here.
            if (CheckRangeIpAddress(targetIpAddress, DefaultMinIpAddress, DefaultMaxIpAddress, isBlank) == ErrorID.OutOfRangeError)
            {
                return ErrorID.OutOfRangeError;
            }
            if (IPAddress.Parse(targetIpAddress).Octet1 == 127)
            {
                return ErrorID.OutOfRangeError;
            }
            return ErrorID.NoError;
        }

        /// <summary>
        /// IPアドレスのユーザ入力値の値域内チェック処理
        /// </summary>
        /// <param name="targetIpAddress">チェックを行うIPアドレス</param>
        /// <param name="rangeMin">下限値</param>
        /// <param name="rangeMax">上限値</param>
        /// <param name="isBlank">空欄を許可するかどうか</param>
        /// <returns>チェック結果</returns>
        internal static ErrorID CheckRangeIpAddress(string targetIpAddress, string rangeMin, string rangeMax, bool isBlank = true)
        {
            // Any exception raised while parsing or comparing, such as from malformed text,
            // becomes OutOfRangeError, so callers never see a parse failure.
            try
            {
                // When blank input is allowed, a target that EmptyParse reports as empty is
                // accepted before any parsing or octet check.
                if (isBlank && IPAddress.EmptyParse(targetIpAddress, 1u))
                {
                    return ErrorID.NoError;
                }

                IPAddress target = IPAddress.Parse(targetIpAddress);
                if (!target.CheckOctetValue())
                {
                    return ErrorID.OutOfRangeError; // 値域外
                }

                // 下限値入力時のチェック
                if (!string.IsNullOrEmpty(rangeMin) && !IPAddress.EmptyParse(rangeMin, 1u))
                {
                    // A null, empty or EmptyParse-empty rangeMin skips the lower-bound test, and
                    // only a Compare result of -1 rejects, so an address equal to rangeMin is
                    // accepted.
                    if (target.Compare(IPAddress.Parse(rangeMin)) == -1)  // 下限値より小さい場合
                    {
                        return ErrorID.OutOfRangeError; // 値域外
                    }
                }

                // 上限値入力時のチェック
                if (!string.IsNullOrEmpty(rangeMax) && !IPAddress.EmptyParse(rangeMax, 1u))
                {
                    // The upper bound is skipped in the same way, and only a Compare result of 1
                    // rejects, so an address equal to rangeMax is accepted.
                    if (target.Compare(IPAddress.Parse(rangeMax)) == 1)   // 上限値より大きい場合
                    {
                        return ErrorID.OutOfRangeError; // 値域外
                    }
                }

            }
            catch (Exception)
            {
                return ErrorID.OutOfRangeError; // 値域外
            }

            return ErrorID.NoError;    // 範囲内
        }

        /// <summary>
        /// TCPPortNoのユーザ入力値の値域内チェック処理
        /// </summary>
        /// <param name="targetTCPPortNo">チェックを行うTCPPortNo</param>
        /// <returns>チェック結果</returns>
        internal static ErrorID CheckRangeTCPPortNo(int targetTCPPortNo)
        {
            // The port limits come only from the ONVIF entry of TCPPortNoDefineList.
            ParamDefine.ComplexParamDefine define = ParamDefine.ToNumericParamDefine<ParamDefine.ComplexParamDefine>(ParamDefine.TCPPortNoDefineList, ParamDefine.CameraType.ONVIF);

            // Values between MedianLower and MedianUpper fall in neither range and are rejected;
            // with ranges 1..100 and 200..300, port 150 fails and port 200 passes.
            List<NumericRange> allowRange = new List<NumericRange>()
            {
                new NumericRange(define.LowerLimit, define.MedianLower),    // 下限値と中間域
                new NumericRange(define.MedianUpper, define.UpperLimit),    // 中間域と上限値
            };

            return NumericRangeCheck(targetTCPPortNo, allowRange);
        }

        /// <summary>
        /// 対象の値が許容範囲内に収まっているかどうかのチェック処理
        /// </summary>
        /// <param name="target">対象の値</param>
        /// <param name="allowRangeList">許容範囲のリスト</param>
        /// <returns>チェック結果</returns>
        internal static ErrorID NumericRangeCheck(int target, List<NumericRange> allowRangeList)
        {
            // A null list throws ArgumentException, while an empty list returns OutOfRangeError
            // because no range can match.
            if (allowRangeList == null)
            {
                throw new ArgumentException("Argument is null", "allowRangeList");
            }

            foreach(NumericRange range in allowRangeList)
            {
                // Both bounds are inclusive and the first matching range ends the scan, so
                // overlapping ranges do no harm.
                if (range.LowerLimit <= target && target <= range.UpperLimit)
                {
                    return ErrorID.NoError;
                }
            }

            return ErrorID.OutOfRangeError;
        }
    }
}

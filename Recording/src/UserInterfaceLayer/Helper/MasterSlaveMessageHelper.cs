/*
 * Builds localized messages from UIMessages format strings. For most ids it picks between two
 * formats depending on whether a slave unit is assigned. With a slave unit, the I/O number
 * formatted as four hex digits is inserted between the before and after parameters; without one it
 * is left out. Two ids also append the MI_01000032 text as the last parameter.
 */
using System;
using Recording.BusinessLogicLayer.Function.Online;
using Recording.Properties;

namespace Recording.UserInterfaceLayer.Helper
{
    /// <summary>
    /// 子機の存在有無に応じてメッセージを調整するクラス
    /// </summary>
    internal static class MasterSlaveMessageHelper
    {
        #region enums

        /// <summary>
        /// GetMessage switches on these names to choose resource formats; the numeric values
        /// themselves are not used there.
        /// </summary>
        public enum MessageId : int
        {
            MI_01000007 = 0x01000007,

            MI_01000010 = 0x01000010,

            MI_01000011 = 0x01000011,

            MI_01000017 = 0x01000017,

            MI_01000024 = 0x01000024,

            MI_01000027 = 0x01000027,

            MI_01010001 = 0x01010001
        }

        #endregion

        #region methods

        /// <summary>
        /// Example: a slave unit present, before {"A"}, after {"B"} and I/O 0x1F give {"A",
        /// MI_00000011 applied to "001F", "B"}. Without a slave unit the parameters are {"A", "B"}.
        /// </summary>
        public static string GetMessage(
            MessageId messageId,
            ushort ioNumber,
            object[] beforeIoNumberParams = null,
            object[] afterIoNumberParams = null)
        {
            // 子機が割り当てられているか
            bool hasSlaveUnit = SlaveUnitCommunicationHolder.HasSlaveUnit();
            // I/O番号文字列
            string formattedIoNumber = GetFormattedIONumber(ioNumber);

            // パラメータ結合
            object[] allParameter = hasSlaveUnit
                ? ConcatParameters(beforeIoNumberParams, afterIoNumberParams, formattedIoNumber)
                : ConcatParameters(beforeIoNumberParams, afterIoNumberParams);

            // A mutable copy is needed by the ids that remove or append a parameter.
            var paramList = System.Linq.Enumerable.ToList(allParameter);

            switch (messageId)
            {
                case MessageId.MI_01000007:
                    // Only with a slave unit, the last parameter is dropped before MI_01000032 is
                    // appended. Example: {"A", io, "B"} becomes {"A", io, MI_01000032}, or with no
                    // after parameters {io} becomes {MI_01000032}.
                    if (hasSlaveUnit && paramList.Count > 0)
                    {
                        paramList.RemoveAt(paramList.Count - 1);
                    }
                    paramList.Add(UIMessages.MI_01000032);
                    allParameter = paramList.ToArray();

                    return !hasSlaveUnit
                        ? string.Format(System.Globalization.CultureInfo.InvariantCulture, UIMessages.MI_01000007, allParameter)
                        : string.Format(System.Globalization.CultureInfo.InvariantCulture, UIMessages.MI_01001007, allParameter);

                // This id has one format, but its parameters still differ, because the I/O number
                // is included only with a slave unit.
                case MessageId.MI_01000010:
                    return string.Format(System.Globalization.CultureInfo.InvariantCulture, UIMessages.MI_01000010, allParameter);

                case MessageId.MI_01000011:
                    return !hasSlaveUnit
                        ? string.Format(System.Globalization.CultureInfo.InvariantCulture, UIMessages.MI_01000011, allParameter)
                        : string.Format(System.Globalization.CultureInfo.InvariantCulture, UIMessages.MI_01001011, allParameter);
                case MessageId.MI_01000017:
                    // Here MI_01000032 is appended with no removal in either case.
                    paramList.Add(UIMessages.MI_01000032);
                    allParameter = paramList.ToArray();

                    return !hasSlaveUnit
                        ? string.Format(System.Globalization.CultureInfo.InvariantCulture, UIMessages.MI_01000017, allParameter)
                        : string.Format(System.Globalization.CultureInfo.InvariantCulture, UIMessages.MI_01001017, allParameter);

                case MessageId.MI_01000024:
                    return !hasSlaveUnit
                        ? string.Format(System.Globalization.CultureInfo.InvariantCulture, UIMessages.MI_01000024, allParameter)
                        : string.Format(System.Globalization.CultureInfo.InvariantCulture, UIMessages.MI_01001024, allParameter);

                case MessageId.MI_01000027:
                    return !hasSlaveUnit
                        ? string.Format(System.Globalization.CultureInfo.InvariantCulture, UIMessages.MI_01000027, allParameter)
                        : string.Format(System.Globalization.CultureInfo.InvariantCulture, UIMessages.MI_01001027, allParameter);

                case MessageId.MI_01010001:
                    return !hasSlaveUnit
                        ? string.Format(System.Globalization.CultureInfo.InvariantCulture, UIMessages.MI_01010001, allParameter)
                        : string.Format(System.Globalization.CultureInfo.InvariantCulture, UIMessages.MI_01011001, allParameter);

                // This is reached only for values that are not named members, such as a cast
                // integer.
                default:
                    throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// I/O番号を16進数で文字列化して返す
        /// </summary>
        /// <param name="ioNumber">ioNumber</param>
        /// <returns>I/O番号の16進数文字列</returns>
        public static string GetFormattedIONumber(ushort ioNumber)
        {
            // "X4" gives at least four uppercase hex digits, zero-padded: 0x1F becomes "001F" and
            // 65535 becomes "FFFF". The result is then wrapped by the MI_00000011 format.
            return string.Format(
                 System.Globalization.CultureInfo.InvariantCulture,
                 UIMessages.MI_00000011,
                 ioNumber.ToString("X4", System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// 2つのパラメータを結合して返す。nullのものは無視し、両方nullの場合は空の配列を返す
        /// </summary>
        /// <param name="beforeIoNumberParams">beforeIoNumberParams</param>
        /// <param name="afterIoNumberParams">afterIoNumberParams</param>
        /// <returns>パラメータ</returns>
        private static object[] ConcatParameters(object[] beforeIoNumberParams, object[] afterIoNumberParams)
        {
            // The result is never null; with both inputs null it is an empty array.
            var resultParameters = new System.Collections.Generic.List<object>();

            if (beforeIoNumberParams != null)
            {
                resultParameters.AddRange(beforeIoNumberParams);
            }

            if (afterIoNumberParams != null)
            {
                resultParameters.AddRange(afterIoNumberParams);
            }

            return resultParameters.ToArray();
        }

        /// <summary>
        /// どちらかがnullだった場合は、もう一方と formattedIoNumber を結合し返す。両方nullだった場合は formattedIoNumber のみを返す
        /// </summary>
        /// <param name="beforeIoNumberParams">beforeIoNumberParams</param>
        /// <param name="afterIoNumberParams">afterIoNumberParams</param>
        /// <param name="formattedIoNumber">formattedIoNumber</param>
        /// <returns>結合したパラメータ</returns>
        private static object[] ConcatParameters(
            object[] beforeIoNumberParams,
            object[] afterIoNumberParams,
            string formattedIoNumber)
        {
            var resultParameters = new System.Collections.Generic.List<object>();

            if (beforeIoNumberParams != null)
            {
                resultParameters.AddRange(beforeIoNumberParams);
            }

            // The I/O string's index in the result equals the length of the before array, or 0
            // when that is null.
            resultParameters.Add(formattedIoNumber);

            if (afterIoNumberParams != null)
            {
                resultParameters.AddRange(afterIoNumberParams);
            }

            return resultParameters.ToArray();
        }

        #endregion
    }
}

/*
 * Reads an end timestamp and a summer-time flag from a binary file. GetEndTimeStamp loads the
 * bytes through BinaryFileReader and uses CheckZalvitorBinaryData to confirm that the read
 * succeeded and the data holds at least ZalvitorFileSize bytes. It then takes the 12-byte block
 * starting at offset 98 and decodes each byte as BCD into the fields of a DateTime. Every failure,
 * including exceptions, is reported as a Result with ResultStatus false rather than thrown.
 */
namespace Recording.BusinessLogicLayer.Function.Online
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Recording.DataAccessLayer.FileReadWriter.Online;

    /// <summary>
    /// Melrcファイル解析モジュール
    /// </summary>
    internal static class ZalvitorFileAnalyzer
    {
        /// <summary>
        /// Melrcファイルのサイズ
        /// </summary>
        /// <remarks>
        /// このサイズ未満の場合取得エラー
        /// </remarks>
        private const int ZalvitorFileSize = 132;

        /// <summary>
        /// 終了日時
        /// </summary>
        private const int EndTimeStampPosition = 98;

        /// <summary>
        /// 終了日時のblock長さ
        /// </summary>
        private const int EndTimeStampBlockCount = 12;

        /// <summary>
        /// 終了日時の取得結果
        /// </summary>
        public struct Result
        {
            /// <summary>
            /// サマータイムフラグ
            /// </summary>
            public bool IsSummerTimeFlag;

            /// <summary>
            /// 終了日時
            /// </summary>
            public DateTime EndTimeStamp;

            /// <summary>
            /// 取得結果
            /// </summary>
            /// <remarks>
            /// true :取得できた, false :取得できなかった
            /// </remarks>
            public bool ResultStatus;
        }

        /// <summary>
        /// 終了日時取得
        /// </summary>
        /// <param name="path">ファイルパス </param>
        /// <returns>終了日時の取得結果</returns> 
        public static Result GetEndTimeStamp(string path)
        {
            // default leaves EndTimeStamp at DateTime.MinValue and both flags false, which is what
            // every failure path returns.
            Result result = default;

            try
            {
                // ファイルから終了日時のblockを抽出して日時に変換する
                var binaryDataInfo = BinaryFileReader.GetBinaryFileData(path);
                // The 132-byte minimum covers the block read below, which ends at 98 + 12 = 110
                // bytes, so the slice cannot run past the data.
                if (!CheckZalvitorBinaryData(binaryDataInfo))
                {
                    result.ResultStatus = false;
                    return result;
                }

                // Only the lowest bit of the block's first byte is taken as the summer-time flag;
                // that byte's decoded value is not among the date fields.
                var summertimeFlag = binaryDataInfo.Item2[EndTimeStampPosition] & 1;
                result.IsSummerTimeFlag = summertimeFlag == 1 ? true : false;

                // Skip and Take copy the bytes at file offsets 98 to 109 into a new array whose
                // index 0 corresponds to offset 98.
                var convetDateTimeResult = ConvetTimeStampToDateTime(binaryDataInfo.Item2.Skip(EndTimeStampPosition).Take(EndTimeStampBlockCount).ToArray());
                if (!convetDateTimeResult.Item1)
                {
                    result.ResultStatus = false;
                    return result;
                }

                result.ResultStatus = true;
                result.EndTimeStamp = convetDateTimeResult.Item2;
            }
            catch (Exception)
            {
                result.ResultStatus = false;
                return result;
            }

            return result;
        }

        /// <summary>
        /// バイナリーファイルの要素を確認する
        /// </summary>
        /// <param name="binaryDataInfo">バイナリーファイルから取得したデータ</param>
        /// <returns>バイナリーファイルの確認結果</returns> 
        private static bool CheckZalvitorBinaryData(System.Tuple<bool, byte[]> binaryDataInfo)
        {
            try
            {
                if (!binaryDataInfo.Item1)
                {
                    return false;
                }

                // An array shorter than 132 bytes fails this check, and a null array throws, which
                // the catch turns into failure.
                if (ZalvitorFileSize > binaryDataInfo.Item2.Length)
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// バイナリーデータをDateTimeに変換する
        /// </summary>
        /// <param name="target">変換対象のバイナリデータ</param>
        /// <returns>変換結果</returns> 
        private static Tuple<bool, DateTime> ConvetTimeStampToDateTime(byte[] target)
        {
            try
            {
                var resultValue = new List<int>();
                foreach (byte bcdValue in target)
                {
                    // Each byte becomes a value from its two nibbles, so the list holds one entry
                    // per byte of the block, 12 in all.
                    resultValue.Add(ConvertBcdToInt(bcdValue));
                }

                // Byte 9 supplies the hundreds of the year and byte 2 its last two digits. Bytes 3
                // to 7 are month, day, hour, minute and second, and bytes 10 and 11 combine into
                // milliseconds; for example, 1 and 23 give 1 * 100 + 23 = 123.
                var result = new DateTime(resultValue[9] * 100 + resultValue[2], resultValue[3], resultValue[4], resultValue[5], resultValue[6], resultValue[7], resultValue[10] * 100 + resultValue[11]);
                return new Tuple<bool, DateTime>(true, result);
            }
            catch (Exception)
            {
                // A field outside its range, such as month 0 or milliseconds above 999, makes the
                // DateTime constructor throw, and that exception becomes a false result here.
                return new Tuple<bool, DateTime>(false, DateTime.MinValue);
            }
        }

        /// <summary>
        /// bcdValueをintに変換する
        /// </summary>
        /// <param name="bcd">変換対象のBCD型データ</param>
        /// <returns>変換結果</returns> 
        private static int ConvertBcdToInt(byte bcd)
        {
            // BCDは1byteで2桁の10進数を表す
            // 上位4bitをシフトして下位4bitに持ってくる
            int high = bcd >> 4;

            // 下位4bitをマスクして抽出する
            int low = bcd & 0x0F;

            // For example, 0x59 gives high 5 and low 9, so 5 * 10 + 9 = 59. A nibble above 9 is
            // used as is, so 0x1A gives 20.
            return (high * 10) + low;
        }
    }
}

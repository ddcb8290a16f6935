/*
 * Validates and converts the values typed into a grid of serial communication settings. Device
 * numbers and point counts are parsed in each device's radix and checked for unit alignment, for
 * the overall device range and for excluded sub-ranges, and corrected values are formatted back in
 * that same radix. The device checks take a list of ST_WNDINFO_DEVINFO entries from the caller,
 * find an entry by device name through GetDeviceInfo, and pass it through GetDeviceAddressValue,
 * CheckDeviceUnit, CheckExcludeRange and ConvertToDeviceAddress. Combo lists, radix lookup,
 * pattern tests and target resolution instead read the window information held in m_stWndInfo, so
 * they follow whatever WndInfo last assigned. The grid row arrives as a string array indexed by
 * the column constants, and the pattern chosen in that row decides whether the host or the
 * selected target supplies the device lists.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Intelli.SimpleCPUSerialConfig
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Resources;
    using Mileria.GXW3.Resource.StringTable.Managed;

    /// <summary>
    /// データ項目属性共通クラスの共通処理
    /// </summary>
    internal class DataItemAttribute
    {
        /// <summary>
        /// ComboDelimiter
        /// </summary>
        private const string ComboDelimiter = "|";

        /// <summary>
        /// 10進数
        /// </summary>
        private const ushort RadixDecimal = 10;

        /// <summary>
        /// 通信パターン(読出し)
        /// </summary>
        private const uint CommPatternRead = 0;

        /// <summary>
        /// 通信パターン(書込み)
        /// </summary>
        private const uint CommPatternWrite = 1;

        /// <summary>
        /// 列番(通信パターン)
        /// </summary>
        private const int ColumnCommPattern = 1;

        /// <summary>
        /// 列番(通信設定種別)
        /// </summary>
        private const int ColumnCommSettingType = 2;

        /// <summary>
        /// 列番(送信側相手先)
        /// </summary>
        private const int ColumnSendTarget = 4;

        /// <summary>
        /// 列番(受信側相手先)
        /// </summary>
        private const int ColumnReceiveTarget = 6;

        /// <summary>
        /// 列番(PLC No.)
        /// </summary>
        private const int ColumnPlcNo = 7;

        /// <summary>
        /// 列番(送信ビットデバイス)
        /// </summary>
        private const int ColumnSendBitDevice = 9;

        /// <summary>
        /// 列番(送信ビットデバイス先頭)
        /// </summary>
        private const int ColumnSendBitTopNo = 10;

        /// <summary>
        /// 列番(送信ビットデバイス終了)
        /// </summary>
        private const int ColumnSendBitLastNo = 11;

        /// <summary>
        /// 列番(受信ビットデバイス)
        /// </summary>
        private const int ColumnReceiveBitDevice = 13;

        /// <summary>
        /// 列番(受信ビットデバイス先頭)
        /// </summary>
        private const int ColumnReceiveBitTopNo = 14;

        /// <summary>
        /// 列番(受信ビットデバイス終了)
        /// </summary>
        private const int ColumnReceiveBitLastNo = 15;

        /// <summary>
        /// 列番(送信ワードデバイス)
        /// </summary>
        private const int ColumnSendWordDevice = 17;

        /// <summary>
        /// 列番(送信ワードデバイス先頭)
        /// </summary>
        private const int ColumnSendWordTopNo = 18;

        /// <summary>
        /// 列番(送信ワードデバイス終了)
        /// </summary>
        private const int ColumnSendWordLastNo = 19;

        /// <summary>
        /// 列番(受信ワードデバイス)
        /// </summary>
        private const int ColumnReceiveWordDevice = 21;

        /// <summary>
        /// 列番(受信ワードデバイス先頭)
        /// </summary>
        private const int ColumnReceiveWordTopNo = 22;

        /// <summary>
        /// 列番(受信ワードデバイス終了)
        /// </summary>
        private const int ColumnReceiveWordLastNo = 23;

        /// <summary>
        /// 画面で使用する情報を格納する構造体
        /// </summary>
        private ST_WNDINFO m_stWndInfo;

        /// <summary>
        /// プロパティ 画面で使用する情報を格納する構造体
        /// </summary>
        public ST_WNDINFO WndInfo
        {
            get { return m_stWndInfo; }
            // Assigning a new value changes what GetComboSelection, GetDeviceRadix, IsReadPattern,
            // IsWritePattern, GetTargetUnitKindValue and the combo string and value conversions
            // read from then on.
            set { m_stWndInfo = value; }
        }

        /// <summary>
        /// プロパティ paramDispComment.txtページの編集最大文字数
        /// </summary>
        public uint CommentMaxLen
        {
            get { return m_stWndInfo.CommentMaxLen; }
        }

        /// <summary>
        /// 入力単位のチェック
        /// </summary>
        /// <param name="szDevicePoint">スキャン実行元のデータが格納されているデバイス番号</param>
        /// <param name="dwUnit">単位</param>
        /// <param name="szReviceUnit">修正単位(out)</param>
        /// <param name="szReviceValue">修正値(out)</param>
        /// <returns>単位が期待値に合致するか(true:合致する, false:合致しない)</returns>
        public bool CheckInputUnit_DevicePoint(string szDevicePoint, uint dwUnit, ref string szReviceUnit, ref string szReviceValue)
        {
            // Starts as a match. A zero count or a count that is not a multiple of dwUnit turns it
            // false, and only then are the suggested unit and value written.
            bool bResult = true;

            uint wkDevice = 0;
            // Text that is empty, negative or not a whole number fails here and returns false
            // without touching szReviceUnit or szReviceValue, so callers cannot rely on those
            // being set for every false result.
            if (!uint.TryParse(szDevicePoint, out wkDevice))
            {
                return false;
            }

            // Zero divides evenly by any unit, so it is rejected explicitly here rather than by
            // the modulo test below.
            if (wkDevice == 0)
            {
                bResult = false;
            }

            // dwUnit must not be zero, because uint modulo by zero throws DivideByZeroException.
            // With unit 16, a count of 32 passes, while 20 leaves remainder 4 and fails.
            if ((wkDevice % dwUnit) != 0)
            {
                bResult = false;
            }

            if (!bResult)
            {
                // The suggestion is the next multiple of dwUnit above the input: 20 with unit 16
                // becomes 20 + (16 - 4) = 32.
                szReviceUnit = dwUnit.ToString();
                // Inputs up to the unit, which here means 0 or anything below it, become exactly
                // dwUnit: 5 with unit 16 gives 5 + 11 = 16, and 0 gives 16.
                if (wkDevice <= dwUnit)
                {
                    wkDevice += dwUnit - wkDevice;
                }
                else if (((uint)uint.MaxValue) < ((ulong)wkDevice + (ulong)(dwUnit - (wkDevice % dwUnit))))
                {
                    // Reached when rounding up would pass uint.MaxValue. The sum is checked in
                    // ulong so it cannot wrap: 4294967290 with unit 16 has remainder 10 and would
                    // need 4294967296, so the value is clamped to 4294967295 instead.
                    wkDevice = uint.MaxValue;
                }
                else
                {
                    wkDevice += dwUnit - (wkDevice % dwUnit);
                }
                // The suggested value is plain decimal text, with no radix formatting.
                szReviceValue = wkDevice.ToString();
            }

            return bResult;
        }

        /// <summary>
        /// 入力単位のチェック(先頭NO)
        /// </summary>
        /// <param name="szDeviceCode">デバイス</param>
        /// <param name="szDeviceTopNo">先頭デバイス番号</param>
        /// <param name="szDeviceLastNo">終了デバイス番号</param>
        /// <param name="szDevicePoint">ポイント数</param>
        /// <param name="bBitDevice">ビットデバイスかどうか</param>
        /// <param name="bTransSrc">転送元</param>
        /// <param name="wAssignMethod">指定方法</param>
        /// <param name="szReviceUnit">修正単位</param>
        /// <param name="szReviceValue">修正値</param>
        /// <param name="stDevInfo">デバイス情報</param>
        /// <returns>InputErrorCode</returns>
        public InputErrorCode CheckInputUnit_DeviceTopNo(string szDeviceCode, string szDeviceTopNo, string szDeviceLastNo, string szDevicePoint, bool bBitDevice, bool bTransSrc, ushort wAssignMethod, ref string szReviceUnit, ref string szReviceValue, List<ST_WNDINFO_DEVINFO> stDevInfo)
        {
            // Result collects the first error found. Later steps either keep it or, in some range
            // checks, overwrite it.
            InputErrorCode Result = InputErrorCode.NoError;

            // Device entries are matched against DeviceName in the stDevInfo list even though the
            // parameter is szDeviceCode. The entry's radix decides how the top number text is
            // parsed, and text that fails to parse counts as 0.
            uint wkTopNo = this.GetDeviceAddressValue(szDeviceCode, szDeviceTopNo, stDevInfo);
            uint wkUnit = this.GetDeviceUnit(szDeviceCode, stDevInfo);
            if (wkUnit == 0)
            {
                return InputErrorCode.WrongUnit;
            }

            // wkTopNo is passed both as the value and as the ref output, so on a unit mismatch it
            // is replaced by the rounded-up number. Every later step, including the excluded-range
            // check, then works on the corrected top number. Example with unit 16: top 20 becomes
            // 32, reported as unit 16 plus the address text of 32 in the device radix.
            if (!this.CheckDeviceUnit(wkTopNo, szDeviceCode, stDevInfo, ref wkTopNo))
            {
                Result = InputErrorCode.WrongUnit;
                szReviceUnit = wkUnit.ToString();
                szReviceValue = this.ConvertToDeviceAddress(szDeviceCode, wkTopNo, stDevInfo);
            }

            // Chooses which of the point count and the end number the range check uses. Assign
            // method 1 with a transfer source keeps only the end number. Assign method 1 without a
            // source keeps only the point count. Any other method keeps only the point count; the
            // extra !bTransSrc test only repeats that for non-sources.
            string szChkPoint = szDevicePoint;
            string szChkLastNo = szDeviceLastNo;

            // 指定方法が終了NO, 転送元かつ、点数計算か、
            // 指定方法がポイント数かつ、計算終了Noであれば、点数計算を行わない。
            if (1 == wAssignMethod)
            {
                if (bTransSrc)
                {
                    szChkPoint = null;
                }
                szChkLastNo = szDeviceLastNo;
            }
            else
            {
                szChkPoint = szDevicePoint;
                szChkLastNo = null;
            }
            if (!bTransSrc)
            {
                szChkLastNo = null;
            }

            // A false result returns at once. The range check sets some errors only when Result is
            // still NoError, so a WrongUnit found above survives those. An out-of-range top or end
            // number, however, replaces it with RangeOverVal.
            if (!CheckExcludeRange(wkTopNo, szDeviceCode, szDeviceTopNo, szChkLastNo, szChkPoint, stDevInfo, ref Result, bBitDevice))
            {
                return Result;
            }

            // Bit devices in end-number mode have to transfer whole 16-point words.
            if (bBitDevice && (1 == wAssignMethod))
            {
                // Applies only when no error has been found and an end number exists.
                // CalcDevicePoint uses the original top and end text, not a corrected top.
                if (bTransSrc && (InputErrorCode.NoError == Result) && !string.IsNullOrEmpty(szDeviceLastNo))
                {
                    uint wkSendPoint = (uint)(CalcDevicePoint(szDeviceCode, szDeviceTopNo, szDeviceLastNo, true, stDevInfo));
                    // A count that is not a multiple of 16 is fixed by moving the top number up by
                    // the remainder, so the span shrinks to whole words. Top 0, end 19 and lot 1
                    // give 20 points, remainder 4, new top 4 and 16 points. szReviceUnit is left
                    // as it was on this path.
                    if ((wkSendPoint % 16) != 0)
                    {
                        wkTopNo += wkSendPoint % 16;
                        szReviceValue = this.ConvertToDeviceAddress(szDeviceCode, wkTopNo, stDevInfo);
                        Result = InputErrorCode.CalcWrongUnitDevPoint;
                    }
                }
            }

            return Result;
        }

        /// <summary>
        /// 除外アドレスまたは全体設定範囲外の場合はfalseを返す
        /// </summary>
        /// <param name="checkNo">チェック対象となるNo</param>
        /// <param name="szDeviceCode">デバイスコード</param>
        /// <param name="szDeviceTopNo">先頭デバイス番号</param>
        /// <param name="szDeviceLastNo">終了デバイス番号</param>
        /// <param name="szDevicePoint">ポイント数</param>
        /// <param name="stDevInfo">デバイス情報</param>
        /// <param name="dwErrorCode">エラーコード</param>
        /// <param name="isBitDevice">ビットデバイスかどうか</param>
        /// <returns>ture;チェックOK false:チェックNG</returns>
        private bool CheckExcludeRange(uint checkNo, string szDeviceCode, string szDeviceTopNo,string szDeviceLastNo, string szDevicePoint, List<ST_WNDINFO_DEVINFO> stDevInfo, ref InputErrorCode dwErrorCode, bool isBitDevice)
        {
            // The device entry is looked up by name. If none matches, the freshly constructed
            // entry is used as it stands.
            ST_WNDINFO_DEVINFO devInfo = new ST_WNDINFO_DEVINFO();
            this.GetDeviceInfo(szDeviceCode, stDevInfo, ref devInfo);

            // _checkNo is the number tested against the excluded ranges and the overall range. It
            // starts as the caller's number and may be replaced by a computed end number.
            var _checkNo = checkNo;
            bool _isNeedsCalcLastNo = false;

            // With a top number and a point count but no end number, the end is computed and
            // replaces checkNo, whatever the caller passed. For a bit device, top 100 with 16
            // points and lot 1 gives 100 + 16 - 1 = 115.
            if (string.IsNullOrEmpty(szDeviceLastNo) && !string.IsNullOrEmpty(szDeviceTopNo) && !string.IsNullOrEmpty(szDevicePoint))
            {
                _checkNo = (uint)this.CalcDeviceLastNo(szDeviceCode, szDeviceTopNo, szDevicePoint, isBitDevice, stDevInfo);
                _isNeedsCalcLastNo = true;
            }

            // All checks, including the overall DeviceRange tests, run only when the entry has an
            // excluded-range list. Without one the method returns true and leaves the error code
            // unchanged.
            if (devInfo.ExcludeDeviceRange != null)
            {
                // topNo is parsed from the top text in the entry's radix, independent of checkNo.
                var topNo = this.GetDeviceAddressValue(szDeviceTopNo, devInfo);
                // An empty or null end parses to 0, so with no end entered, lastNo is 0 and is
                // not checked as an endpoint below.
                var lastNo = this.GetDeviceAddressValue(szDeviceLastNo, devInfo);

                // A top number outside DeviceRange, or an entered end number outside it, sets
                // RangeOverVal directly, replacing any error code already there.
                if (!devInfo.DeviceRange.Valid(topNo) || (!string.IsNullOrEmpty(szDeviceLastNo) && !devInfo.DeviceRange.Valid(lastNo)))
                {
                    dwErrorCode = InputErrorCode.RangeOverVal;
                    return false;
                }

                // Each excluded range is tested in list order, and the first failing test ends the
                // method.
                foreach (var range in devInfo.ExcludeDeviceRange)
                {
                    // Either endpoint typed inside an excluded range also overwrites the error
                    // code with RangeOverVal.
                    if (range.Valid(topNo) || (!string.IsNullOrEmpty(szDeviceLastNo) && range.Valid(lastNo)))
                    {
                        dwErrorCode = InputErrorCode.RangeOverVal;
                        return false;
                    }

                    // The checked number is the caller's number or the computed end. If it falls
                    // in an excluded range, RangeOverVal is set only when no earlier error is
                    // recorded.
                    if (range.Valid(_checkNo))
                    {
                        this.SetErrorCode(ref dwErrorCode, InputErrorCode.RangeOverVal);
                        return false;
                    }

                    // && binds tighter than ||, so this runs when both top and end text are
                    // present, or when the end was computed from a point count.
                    if (!string.IsNullOrEmpty(szDeviceTopNo) && !string.IsNullOrEmpty(szDeviceLastNo) || _isNeedsCalcLastNo)
                    {
                        // endNo is the computed end when there was one, otherwise the parsed end
                        // text.
                        var endNo = _isNeedsCalcLastNo ? _checkNo : lastNo;

                        // A top number above the end is reported as WrongStartEnd before any
                        // overlap test.
                        if (topNo.CompareTo(endNo) > 0)
                        {
                            this.SetErrorCode(ref dwErrorCode, InputErrorCode.WrongStartEnd);
                            return false;
                        }

                        // An excluded range that starts after the top and before the end lies
                        // inside the span even though neither endpoint touches it. Example:
                        // excluded 100 to 199 with top 50 and end 250 gives 100 > 50 and 100 <
                        // 250, so RangeOverVal.
                        if (range.Min > topNo)
                        {
                            if (range.Min < endNo)
                            {
                                this.SetErrorCode(ref dwErrorCode, InputErrorCode.RangeOverVal);
                                return false;
                            }
                        }
                    }
                }

                // After every excluded range passes, the checked number must still lie in the
                // overall DeviceRange.
                if (!devInfo.DeviceRange.Valid(_checkNo))
                {
                    this.SetErrorCode(ref dwErrorCode, InputErrorCode.RangeOverVal);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        ///エラーコードが正常終了になっていることを確認してから(第三引数)、エラーコードを設定する
        /// </summary>
        /// <param name="dwErrorCode">第２引数を設定するエラーコードの引数</param>
        /// <param name="setErrorCode">設定するエラーコード</param>
        private void SetErrorCode(ref InputErrorCode dwErrorCode, InputErrorCode setErrorCode)
        {
            // Only the first error is kept. Once dwErrorCode holds anything other than NoError,
            // later codes passed here are dropped.
            if (InputErrorCode.NoError == dwErrorCode)
            {
                dwErrorCode = setErrorCode;
            }
        }

        /// <summary>
        /// チェック先が転送元除外に入っているかどうか
        /// </summary>
        /// <param name="dstTopNo"></param>
        /// <param name="dstDeviceCode"></param>
        /// <param name="dstDevInfo"></param>
        /// <param name="srcTopNo"></param>
        /// <param name="srcLastNo"></param>
        /// <param name="srcDeviceCode"></param>
        /// <param name="srcDevInfo"></param>
        /// <param name="wAssignMethod"></param>
        /// <param name="dwErrorCode"></param>
        /// <returns></returns>
        public bool CheckDstExcludeFromSrc(string dstTopNo, string dstDeviceCode, List<ST_WNDINFO_DEVINFO> dstDevInfo, string srcTopNo, string srcLastNo, string srcDeviceCode, List<ST_WNDINFO_DEVINFO> srcDevInfo, ushort wAssignMethod, ref InputErrorCode dwErrorCode)
        {
            // Runs only in assign method 1 with both source numbers entered. Any other case
            // returns true and leaves dwErrorCode unchanged.
            if ((1 == wAssignMethod) && !string.IsNullOrEmpty(srcTopNo) && !string.IsNullOrEmpty(srcLastNo))
            {
                var srcDevice = new ST_WNDINFO_DEVINFO();
                this.GetDeviceInfo(srcDeviceCode, srcDevInfo, ref srcDevice);

                // Both source numbers are parsed in the radix of the source entry found by name,
                // and text that fails to parse counts as 0.
                var a_topNo = this.GetDeviceAddressValue(srcTopNo, srcDevice);
                var a_lastNo = this.GetDeviceAddressValue(srcLastNo, srcDevice);

                // 開始Noが終了Noより大きい場合はエラー
                if (a_topNo.CompareTo(a_lastNo) > 0)
                {
                    // A reversed source range overwrites dwErrorCode with WrongStartEnd, whatever
                    // it held before.
                    dwErrorCode = InputErrorCode.WrongStartEnd;
                    return false;
                }

                // Without a destination top number there is nothing to place, so the source range
                // alone decides.
                if (!string.IsNullOrEmpty(dstTopNo))
                {
                    // The source span is counted as bit points whatever the device kind: with lot
                    // 1, source 0 to 31 gives 32.
                    var points = this.CalcDevicePoint(srcDeviceCode, srcTopNo, srcLastNo, true, srcDevInfo);

                    var dstDevice = new ST_WNDINFO_DEVINFO();
                    this.GetDeviceInfo(dstDeviceCode, dstDevInfo, ref dstDevice);

                    // The destination is checked with no end number and with the source point
                    // count, so CheckExcludeRange computes the destination end from its top.
                    // Destination top 100 and 32 points give end 131 with lot 1. The
                    // DeviceRange.Min passed as checkNo is replaced by that computed end, because
                    // the point text is never empty.
                    if (!this.CheckExcludeRange(dstDevice.DeviceRange.Min, dstDeviceCode, dstTopNo, null, points.ToString(), dstDevInfo, ref dwErrorCode, isBitDevice: true))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 入力単位のチェック(終了NO)
        /// </summary>
        /// <param name="szDeviceCode">デバイス</param>
        /// <param name="szDeviceTopNo">先頭デバイス番号</param>
        /// <param name="szDeviceLastNo">終了デバイス番号</param>
        /// <param name="bBitDevice">ビットデバイスかどうか</param>
        /// <param name="szReviceUnit">修正単位</param>
        /// <param name="szReviceValue">修正値</param>
        /// <param name="stDevInfo">デバイス情報</param>
        /// <returns>InputErrorCode</returns>
        public InputErrorCode CheckInputUnit_DeviceLastNo(string szDeviceCode, string szDeviceTopNo, string szDeviceLastNo, bool bBitDevice, ref string szReviceUnit, ref string szReviceValue, List<ST_WNDINFO_DEVINFO> stDevInfo)
        {
            // Result collects the first error. The unit check below may set WrongUnit, and most
            // later range paths keep it.
            InputErrorCode Result = InputErrorCode.NoError;

            // The end number is parsed in the radix of the entry matched by name, and unparsable
            // text counts as 0.
            uint wkLastNo = this.GetDeviceAddressValue(szDeviceCode, szDeviceLastNo, stDevInfo);
            uint wkUnit = this.GetDeviceUnit(szDeviceCode, stDevInfo);
            if (wkUnit == 0)
            {
                return InputErrorCode.WrongUnit;
            }
            // The end is made exclusive before the unit check, so the count up to and including
            // the end must be a multiple of the unit. With unit 16, end 31 gives 32 and passes,
            // while end 30 gives 31 and fails.
            wkLastNo++;

            // On a mismatch wkLastNo becomes the rounded-up exclusive end, and the suggestion
            // subtracts 1 to show an inclusive end: end 30 with unit 16 becomes 32, shown as 31.
            if (!this.CheckDeviceUnit(wkLastNo, szDeviceCode, stDevInfo, ref wkLastNo))
            {
                Result = InputErrorCode.WrongUnit;
                szReviceUnit = wkUnit.ToString();
                szReviceValue = this.ConvertToDeviceAddress(szDeviceCode, wkLastNo - 1, stDevInfo);
            }

            // The checked number is the inclusive end, corrected if needed. No point count is
            // passed, so CheckExcludeRange uses the entered top and end text for its endpoint and
            // span tests.
            if (!CheckExcludeRange(wkLastNo - 1, szDeviceCode, szDeviceTopNo, szDeviceLastNo, null, stDevInfo, ref Result, bBitDevice))
            {
                return Result;
            }

            // ビットデバイスであれば、終了NoをwordListに切り上げる
            if (bBitDevice && (InputErrorCode.NoError == Result) && !string.IsNullOrEmpty(szDeviceTopNo))
            {
                // Counts bit points from the original top and end text. A count that is not a
                // multiple of 16 extends the exclusive end to the next word: top 0, end 19 and lot
                // 1 give 20 points and remainder 4, so wkLastNo goes from 20 to 32 and the
                // suggested end is 31. szReviceUnit is not set on this path.
                uint wkSendPoint = (uint)(CalcDevicePoint(szDeviceCode, szDeviceTopNo, szDeviceLastNo, true, stDevInfo));
                // 単位は16なのでそれ以外であれば、単位に合致するように切り上げ
                if ((wkSendPoint % 16) != 0)
                {
                    wkLastNo += 16 - (wkSendPoint % 16);
                    szReviceValue = this.ConvertToDeviceAddress(szDeviceCode, wkLastNo - 1, stDevInfo);
                    Result = InputErrorCode.CalcWrongUnitDevPoint;
                }
            }

            return Result;
        }

        /// <summary>
        /// デバイス単位のチェック
        /// </summary>
        /// <param name="dwDevNo">先頭NO</param>
        /// <param name="szDeviceName">デバイス名(X,Yなど)</param>
        /// <param name="stDevInfoList">デバイス情報</param>
        /// <param name="corDevNo">修正値(out)</param>
        /// <returns>単位が期待値に合致しているか(true:合致する, false:合致しない)</returns>
        public bool CheckDeviceUnit(uint dwDevNo, string szDeviceName, List<ST_WNDINFO_DEVINFO> stDevInfoList, ref uint corDevNo)
        {
            // An unknown device name skips every test, returns true and leaves corDevNo unchanged.
            ST_WNDINFO_DEVINFO stDevInfo = new ST_WNDINFO_DEVINFO();
            if (this.GetDeviceInfo(szDeviceName, stDevInfoList, ref stDevInfo))
            {
                // wkRemDevNo shifts the alignment so that valid numbers are counted from the first
                // number after the last excluded range below dwDevNo.
                uint wkRemDevNo = 0;
                // 除外デバイスの範囲から単位用の余剰値を算出
                if (stDevInfo.ExcludeDeviceRange != null)
                {
                    uint wkMaxDevNo = 0;
                    // The loop walks the ranges in list order and stops at the first range that
                    // starts above dwDevNo or contains it. It therefore finds the nearest range
                    // below only when the list is sorted by Min. A range that contains dwDevNo
                    // does not shift the alignment.
                    foreach (ValueRange<uint> range in stDevInfo.ExcludeDeviceRange)
                    {
                        if (dwDevNo < range.Min)
                        {
                            break;
                        }
                        else if ((range.Min <= dwDevNo) && (dwDevNo <= range.Max))
                        {
                            break;
                        }
                        wkMaxDevNo = range.Max;
                    }

                    // A Max of 0 is treated the same as no range passed. Example with unit 16:
                    // passing a range that ends at 9 gives (9 + 1) % 16 = 10, so 10, 26, 42 and so
                    // on are aligned.
                    if (wkMaxDevNo != 0)
                    {
                        wkRemDevNo = (wkMaxDevNo + 1) % stDevInfo.InputUnit;
                    }
                }

                // 単位合わせ
                if ((dwDevNo - wkRemDevNo) % stDevInfo.InputUnit != 0)
                {
                    // InputUnit of a matched entry must be non-zero, since it is used directly as
                    // a divisor. dwDevNo is at least Max + 1 of any range passed, so subtracting
                    // wkRemDevNo cannot go below zero. Numbers up to the unit jump straight to the
                    // unit itself and ignore any shift.
                    if (dwDevNo <= stDevInfo.InputUnit)
                    {
                        corDevNo = stDevInfo.InputUnit;
                    }
                    else
                    {
                        // Otherwise the number moves up to the next aligned value. Unit 16, shift
                        // 10 and input 30 give (30 - 10) % 16 = 4, so 30 + 12 = 42. With no shift,
                        // 20 becomes 32.
                        corDevNo = dwDevNo + (stDevInfo.InputUnit - ((dwDevNo - wkRemDevNo) % stDevInfo.InputUnit));
                    }
                    return false;
                }
            }
            // A matching number, including 0 when there is no shift, returns true without touching
            // corDevNo.
            return true;
        }

        /// <summary>
        /// 終了NOを計算する
        /// </summary>
        /// <param name="szDeviceName">デバイス名</param>
        /// <param name="szDevTopNo">先頭デバイスNO</param>
        /// <param name="szDevPoint">ポイント数</param>
        /// <param name="bBitDev">ビットデバイスか</param>
        /// <param name="stDevInfo">デバイス情報</param>
        /// <returns>終了NO</returns>
        public ulong CalcDeviceLastNo(string szDeviceName, string szDevTopNo, string szDevPoint, bool bBitDev, List<ST_WNDINFO_DEVINFO> stDevInfo)
        {
            // The point text is read without dividing by 16, and the lot is at least 1 because
            // GetDeviceLot never returns 0.
            ulong iCalcResult = 0;
            ulong wTopNo = this.GetDeviceAddressValue(szDeviceName, szDevTopNo, stDevInfo);
            ulong wPoint = this.GetTransferPointValue(szDevPoint, false);
            ulong wLot = this.GetDeviceLot(szDeviceName, stDevInfo);
            if (bBitDev)
            {
                ulong wBit = 1;
                // For bit devices the point count adds to the top in lot-sized steps: lot 1, top
                // 10 and 16 points give (16 + 9) / 1 = 25, the inclusive end number.
                iCalcResult = ((wPoint * wBit) + ((wTopNo - 1) * wLot)) / wLot;
            }
            else
            {
                ulong wWord = (ulong)16;
                // For word devices each point counts as 16 before dividing by the lot. Lot 16, top
                // 10 and 4 points give (64 + 144) / 16 = 13, while lot 1 gives 64 + 9 = 73.
                iCalcResult = ((wPoint * wWord) + ((wTopNo - 1) * wLot)) / wLot;
            }

            return iCalcResult;
        }

        /// <summary>
        /// ポイント数を計算する
        /// </summary>
        /// <param name="szDeviceName">デバイス名</param>
        /// <param name="szDevTopNo">先頭デバイスNO</param>
        /// <param name="szDevLastNo">終了デバイスNO</param>
        /// <param name="bBitDev">ビットデバイスか</param>
        /// <param name="stDevInfo">デバイス情報</param>
        /// <returns>ポイント数</returns>
        public ulong CalcDevicePoint(string szDeviceName, string szDevTopNo, string szDevLastNo, bool bBitDev, List<ST_WNDINFO_DEVINFO> stDevInfo)
        {
            // Both numbers are parsed in the device's radix, and the lot is at least 1.
            ulong iCalcResult = 0;
            ulong wTopNo = this.GetDeviceAddressValue(szDeviceName, szDevTopNo, stDevInfo);
            ulong wLastNo = this.GetDeviceAddressValue(szDeviceName, szDevLastNo, stDevInfo);
            ulong wLot = this.GetDeviceLot(szDeviceName, stDevInfo);
            if (bBitDev)
            {
                ulong wBit = 1;
                // Bit devices count the inclusive span times the lot: lot 1 with top 0 and end 19
                // gives 20.
                iCalcResult = ((wLastNo - wTopNo) + 1) * wLot / wBit;
            }
            else
            {
                ulong wWord = (ulong)16;
                // Word devices divide the same product by 16 with integer division. Lot 16 with
                // top 0 and end 1 gives 32 / 16 = 2, and lot 1 with 0 to 31 also gives 2.
                iCalcResult = ((wLastNo - wTopNo) + 1) * wLot / wWord;
            }

            return iCalcResult;
        }

        /// <summary>
        /// ポイント数のチェック
        /// </summary>
        /// <param name="bCheckDevicePoint">デバイスポイントチェックするか？</param>
        /// <param name="szDevicePoint">ポイント数</param>
        /// <param name="szDeviceName">デバイス名</param>
        /// <param name="szDeviceTopNo">先頭デバイスNO</param>
        /// <param name="bBitDevice">ビットデバイスか</param>
        /// <param name="stDevInfo">デバイス情報</param>
        /// <returns>InputErrorCode</returns>
        public InputErrorCode CheckDevicePointRange(bool bCheckDevicePoint, string szDevicePoint, string szDeviceName, string szDeviceTopNo, bool bBitDevice, List<ST_WNDINFO_DEVINFO> stDevInfo)
        {
            // For bit devices the count is converted to words first, so the range test sees 32
            // bits as 2. Unparsable text becomes 0 before the range test.
            uint point = this.GetTransferPointValue(szDevicePoint, bBitDevice);
            if (!MinMaxValue.DevicePoint.Valid(point))
            {
                return InputErrorCode.RangeOverVal;
            }

            InputErrorCode dwErrorCode = InputErrorCode.NoError;
            // Starting from WrongUnit makes the range check's first-error-only updates keep
            // WrongUnit, so only its direct RangeOverVal assignments can change the result.
            if (!bCheckDevicePoint)
            {
                dwErrorCode = InputErrorCode.WrongUnit;
            }

            // checkNo 0 is replaced by the computed end when both top and point text are given.
            // The boolean result is ignored, and only dwErrorCode is returned. The raw point text
            // is passed on undivided to the end-number calculation.
            this.CheckExcludeRange(0, szDeviceName, szDeviceTopNo, null, szDevicePoint, stDevInfo, ref dwErrorCode, bBitDevice);
            return dwErrorCode;
        }

        /// <summary>
        /// デバイスの許容容量を取得する
        /// </summary>
        /// <param name="szDeviceCode">デバイス名</param>
        /// <param name="stDevInfo">コントロール単位情報</param>
        /// <returns>許容容量</returns>
        public uint GetDeviceLot(string szDeviceCode, List<ST_WNDINFO_DEVINFO> stDevInfo)
        {
            // A missing entry and a Lot of 0 both fall back to 1, which keeps the divisions in
            // CalcDeviceLastNo and CalcDevicePoint away from zero.
            uint wLot = 0;
            ST_WNDINFO_DEVINFO devInfo = new ST_WNDINFO_DEVINFO();
            if (this.GetDeviceInfo(szDeviceCode, stDevInfo, ref devInfo))
            {
                wLot = devInfo.Lot;
            }

            if (0 == wLot)
            {
                wLot = 1;
            }

            return wLot;
        }

        /// <summary>
        /// デバイス情報を取得する
        /// </summary>
        /// <param name="szDeviceName">デバイス名</param>
        /// <param name="stDevInfoList">コントロール単位情報</param>
        /// <param name="stDevInfo">戻り値　取得したデバイス情報</param>
        /// <returns>デバイス存在可否情報</returns>
        public bool GetDeviceInfo(string szDeviceName, List<ST_WNDINFO_DEVINFO> stDevInfoList, ref ST_WNDINFO_DEVINFO stDevInfo)
        {
            // Linear search by case-sensitive string equality on DeviceName, where the first match
            // wins. With no match, stDevInfo keeps whatever the caller passed in. A null list
            // makes the foreach throw NullReferenceException.
            foreach (ST_WNDINFO_DEVINFO stInfo in stDevInfoList)
            {
                if (szDeviceName == stInfo.DeviceName)
                {
                    stDevInfo = stInfo;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// デバイスの最小入力単位位を取得する
        /// </summary>
        /// <param name="szDeviceName">デバイス名</param>
        /// <param name="stDevInfoList">コントロール単位情報</param>
        /// <returns>単位位</returns>
        public uint GetDeviceUnit(string szDeviceName, List<ST_WNDINFO_DEVINFO> stDevInfoList)
        {
            // A missing entry or an InputUnit of 0 becomes 1, so callers never get 0 from this
            // method.
            uint wUnit = 0;
            ST_WNDINFO_DEVINFO devInfo = new ST_WNDINFO_DEVINFO();
            if (this.GetDeviceInfo(szDeviceName, stDevInfoList, ref devInfo))
            {
                wUnit = devInfo.InputUnit;
            }

            if (0 == wUnit)
            {
                wUnit = 1;
            }

            return wUnit;
        }

        /// <summary>
        /// 相手先以外の文言を取得します。
        /// </summary>
        /// <param name="wUnitKind">相手先ユニット区分</param>
        /// <returns>相手先以外の文言</returns>
        public string GetDescription(uint wUnitKind)
        {
            // The window's general description is the default. A non-zero unit kind picks the
            // description of the first communication target with that kind, and an unknown kind
            // keeps the default.
            string szDesc = m_stWndInfo.Description;
            if (0 != wUnitKind)
            {
                foreach (ST_WNDINFO_COMM_TARGET info in m_stWndInfo.CommTarget)
                {
                    if (wUnitKind == info.TargetUnitKind)
                    {
                        szDesc = info.Description;
                        break;
                    }
                }
            }
            return szDesc;
        }

        /// <summary>
        /// 入力したコラムの入力タイプ
        /// </summary>
        /// <param name="iCol">列番</param>
        /// <returns>入力タイプ</returns>
        public ushort GetInputType(int iCol)
        {
            // Maps a grid column to an input type code, where named columns and several literal
            // column numbers share codes. For example, columns 8, 10, 11 and 18 all give 6, and
            // column 0 or any column above 27 gives 0.
            ushort wInputType = 0;

            switch (iCol)
            {
                case 0:
                    wInputType = 0;
                    break;
                case ColumnCommPattern:
                    wInputType = 1;
                    break;
                case ColumnCommSettingType:
                    wInputType = 2;
                    break;
                case 3:
                case 24:
                case 25:
                case 26:
                    wInputType = 3;
                    break;
                case 5:
                case 12:
                case 20:
                    wInputType = 9;
                    break;
                case ColumnSendTarget:
                case ColumnReceiveTarget:
                    wInputType = 4;
                    break;
                case ColumnPlcNo:
                    wInputType = 5;
                    break;
                case ColumnSendBitDevice:
                case ColumnReceiveBitDevice:
                    wInputType = 7;
                    break;
                case 8:
                case ColumnSendBitTopNo:
                case ColumnSendBitLastNo:
                case ColumnReceiveBitTopNo:
                case ColumnReceiveBitLastNo:
                case 16:
                case ColumnSendWordTopNo:
                case ColumnSendWordLastNo:
                case ColumnReceiveWordTopNo:
                case ColumnReceiveWordLastNo:
                    wInputType = 6;
                    break;
                case ColumnSendWordDevice:
                case ColumnReceiveWordDevice:
                    wInputType = 8;
                    break;
                case 27:
                    wInputType = 10;
                    break;
                default:
                    wInputType = 0;
                    break;
            }

            return wInputType;
        }

        /// <summary>
        /// コンボボックスのSelection文字列を作る
        /// </summary>
        /// <param name="szEditString">Gridのテキスト</param>
        /// <param name="iCol">入力列</param>
        /// <returns>Selection文字列</returns>
        public string GetComboSelection(string[] szEditString, int iCol)
        {
            // Starts with a blank entry, and every item is followed by the delimiter. A pattern
            // combo with items A and B therefore yields a space, a delimiter, A, a delimiter, B
            // and a final delimiter.
            string strSelection = " " + ComboDelimiter;

            switch (iCol)
            {
                case ColumnCommPattern:
                    // 相手先設定(接続形態指定)
                    foreach (ST_WNDINFO_COMBO info in m_stWndInfo.ConnectPatternCombo)
                    {
                        strSelection += info.ItemName + ComboDelimiter;
                    }
                    break;
                case ColumnCommSettingType:
                    // 相手先設定(通信設定種別指定)
                    strSelection = string.Empty;
                    foreach (ST_WNDINFO_COMBO info in m_stWndInfo.CommSettingCombo)
                    {
                        strSelection += info.ItemName + ComboDelimiter;
                    }
                    break;
                case ColumnPlcNo:
                    // 転送方法(PLC-No.)
                    strSelection = string.Empty;
                    foreach (ST_WNDINFO_COMBO info in m_stWndInfo.PLCNoCombo)
                    {
                        strSelection += info.ItemName + ComboDelimiter;
                    }
                    break;
                case ColumnSendBitDevice:
                    {
                        // 送信
                        if (this.IsReadPattern(szEditString[ColumnCommPattern]))
                        {
                            // Only the first target whose unit kind matches is used. A kind that
                            // matches no target leaves just the blank entry.
                            uint wTarget = this.GetTargetUnitKindValue(szEditString[ColumnSendTarget]);
                            foreach (ST_WNDINFO_COMM_TARGET comm in m_stWndInfo.CommTarget)
                            {
                                if (wTarget == comm.TargetUnitKind)
                                {
                                    foreach (ST_WNDINFO_DEVINFO info in comm.TransBitDevice)
                                    {
                                        strSelection += info.DeviceName + ComboDelimiter;
                                    }
                                    break;
                                }
                            }
                        }
                        else if (this.IsWritePattern(szEditString[ColumnCommPattern]))
                        {
                            // A pattern that is neither read nor write also leaves only the blank
                            // entry.
                            foreach (ST_WNDINFO_DEVINFO info in m_stWndInfo.HostTransBitDevice)
                            {
                                strSelection += info.DeviceName + ComboDelimiter;
                            }
                        }
                    }
                    break;
                case ColumnReceiveBitDevice:
                    {
                        // 受信
                        if (this.IsReadPattern(szEditString[ColumnCommPattern]))
                        {
                            // The receive side mirrors the send side: host devices when reading,
                            // and the receive target's devices when writing.
                            foreach (ST_WNDINFO_DEVINFO info in m_stWndInfo.HostTransBitDevice)
                            {
                                strSelection += info.DeviceName + ComboDelimiter;
                            }
                        }
                        else if (this.IsWritePattern(szEditString[ColumnCommPattern]))
                        {
                            uint wTarget = this.GetTargetUnitKindValue(szEditString[ColumnReceiveTarget]);
                            foreach (ST_WNDINFO_COMM_TARGET comm in m_stWndInfo.CommTarget)
                            {
                                if (wTarget == comm.TargetUnitKind)
                                {
                                    foreach (ST_WNDINFO_DEVINFO info in comm.TransBitDevice)
                                    {
                                        strSelection += info.DeviceName + ComboDelimiter;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    break;
                case ColumnSendWordDevice:
                    // 送信
                    if (this.IsReadPattern(szEditString[ColumnCommPattern]))
                    {
                        // Word columns follow the same rules as bit columns but use the
                        // TransWordDevice and HostTransWordDevice lists.
                        uint wTarget = this.GetTargetUnitKindValue(szEditString[ColumnSendTarget]);
                        foreach (ST_WNDINFO_COMM_TARGET comm in m_stWndInfo.CommTarget)
                        {
                            if (wTarget == comm.TargetUnitKind)
                            {
                                foreach (ST_WNDINFO_DEVINFO info in comm.TransWordDevice)
                                {
                                    strSelection += info.DeviceName + ComboDelimiter;
                                }
                                break;
                            }
                        }
                    }
                    else if (this.IsWritePattern(szEditString[ColumnCommPattern]))
                    {
                        foreach (ST_WNDINFO_DEVINFO info in m_stWndInfo.HostTransWordDevice)
                        {
                            strSelection += info.DeviceName + ComboDelimiter;
                        }
                    }
                    break;
                case ColumnReceiveWordDevice:
                    // 受信
                    if (this.IsReadPattern(szEditString[ColumnCommPattern]))
                    {
                        foreach (ST_WNDINFO_DEVINFO info in m_stWndInfo.HostTransWordDevice)
                        {
                            strSelection += info.DeviceName + ComboDelimiter;
                        }
                    }
                    else if (this.IsWritePattern(szEditString[ColumnCommPattern]))
                    {
                        uint wTarget = this.GetTargetUnitKindValue(szEditString[ColumnReceiveTarget]);
                        foreach (ST_WNDINFO_COMM_TARGET comm in m_stWndInfo.CommTarget)
                        {
                            if (wTarget == comm.TargetUnitKind)
                            {
                                foreach (ST_WNDINFO_DEVINFO info in comm.TransWordDevice)
                                {
                                    strSelection += info.DeviceName + ComboDelimiter;
                                }
                                break;
                            }
                        }
                    }
                    break;
                default:
                    strSelection = string.Empty;
                    break;
            }

            return strSelection;
        }

        /// <summary>
        /// デバイスアドレスを表示するための入力 基数を取得してくる
        /// </summary>
        /// <param name="szEditString">Gridのテキスト</param>
        /// <param name="iCol">入力列</param>
        /// <returns>入力 基数</returns>
        public ushort GetDeviceRadix(string[] szEditString, int iCol)
        {
            // Columns that hold no top or end number return decimal at once. The others take the
            // device name from their paired device column.
            ushort wRadix = RadixDecimal;
            string szDeviceName = string.Empty;

            switch (iCol)
            {
                case ColumnSendBitTopNo:
                case ColumnSendBitLastNo:
                    szDeviceName = szEditString[ColumnSendBitDevice];
                    break;
                case ColumnReceiveBitTopNo:
                case ColumnReceiveBitLastNo:
                    szDeviceName = szEditString[ColumnReceiveBitDevice];
                    break;
                case ColumnSendWordTopNo:
                case ColumnSendWordLastNo:
                    szDeviceName = szEditString[ColumnSendWordDevice];
                    break;
                case ColumnReceiveWordTopNo:
                case ColumnReceiveWordLastNo:
                    szDeviceName = szEditString[ColumnReceiveWordDevice];
                    break;
                default:
                    return RadixDecimal;
            }

            // When reading, send numbers use the send target's device list and receive numbers use
            // the host list; writing swaps them. A device name that matches nothing, or a pattern
            // that is neither, leaves the decimal default.
            if (this.IsReadPattern(szEditString[ColumnCommPattern]))
            {
                switch (iCol)
                {
                    case ColumnSendBitTopNo:
                    case ColumnSendBitLastNo:
                        {
                            // Only the first target with the matching unit kind is searched, and
                            // its device's Radix is cast to ushort.
                            uint wTarget = this.GetTargetUnitKindValue(szEditString[ColumnSendTarget]);
                            foreach (ST_WNDINFO_COMM_TARGET comm in m_stWndInfo.CommTarget)
                            {
                                if (wTarget == comm.TargetUnitKind)
                                {
                                    foreach (ST_WNDINFO_DEVINFO info in comm.TransBitDevice)
                                    {
                                        if (szDeviceName == info.DeviceName)
                                        {
                                            wRadix = (ushort)info.Radix;
                                            return wRadix;
                                        }
                                    }
                                    return wRadix;
                                }
                            }
                        }
                        return wRadix;
                    case ColumnSendWordTopNo:
                    case ColumnSendWordLastNo:
                        {
                            uint wTarget = this.GetTargetUnitKindValue(szEditString[ColumnSendTarget]);
                            foreach (ST_WNDINFO_COMM_TARGET comm in m_stWndInfo.CommTarget)
                            {
                                if (wTarget == comm.TargetUnitKind)
                                {
                                    foreach (ST_WNDINFO_DEVINFO info in comm.TransWordDevice)
                                    {
                                        if (szDeviceName == info.DeviceName)
                                        {
                                            wRadix = (ushort)info.Radix;
                                            return wRadix;
                                        }
                                    }
                                    return wRadix;
                                }
                            }
                        }
                        return wRadix;
                    case ColumnReceiveBitTopNo:
                    case ColumnReceiveBitLastNo:
                        foreach (ST_WNDINFO_DEVINFO info in m_stWndInfo.HostTransBitDevice)
                        {
                            if (szDeviceName == info.DeviceName)
                            {
                                wRadix = (ushort)info.Radix;
                                return wRadix;
                            }
                        }
                        return wRadix;
                    case ColumnReceiveWordTopNo:
                    case ColumnReceiveWordLastNo:
                        foreach (ST_WNDINFO_DEVINFO info in m_stWndInfo.HostTransWordDevice)
                        {
                            if (szDeviceName == info.DeviceName)
                            {
                                wRadix = (ushort)info.Radix;
                                return wRadix;
                            }
                        }
                        return wRadix;
                    default:
                        return wRadix;
                }
            }
            else if (this.IsWritePattern(szEditString[ColumnCommPattern]))
            {
                switch (iCol)
                {
                    case ColumnSendBitTopNo:
                    case ColumnSendBitLastNo:
                        // Here break only leaves the inner loop, then the outer break ends the
                        // switch, which gives the same result as returning at once.
                        foreach (ST_WNDINFO_DEVINFO info in m_stWndInfo.HostTransBitDevice)
                        {
                            if (szDeviceName == info.DeviceName)
                            {
                                wRadix = (ushort)info.Radix;
                                break;
                            }
                        }
                        break;
                    case ColumnSendWordTopNo:
                    case ColumnSendWordLastNo:
                        foreach (ST_WNDINFO_DEVINFO info in m_stWndInfo.HostTransWordDevice)
                        {
                            if (szDeviceName == info.DeviceName)
                            {
                                wRadix = (ushort)info.Radix;
                                break;
                            }
                        }
                        break;
                    case ColumnReceiveBitTopNo:
                    case ColumnReceiveBitLastNo:
                        {
                            // The receive target from column 6 is resolved the same way as the
                            // send target in the read branch.
                            uint wTarget = this.GetTargetUnitKindValue(szEditString[ColumnReceiveTarget]);
                            foreach (ST_WNDINFO_COMM_TARGET comm in m_stWndInfo.CommTarget)
                            {
                                if (wTarget == comm.TargetUnitKind)
                                {
                                    foreach (ST_WNDINFO_DEVINFO info in comm.TransBitDevice)
                                    {
                                        if (szDeviceName == info.DeviceName)
                                        {
                                            wRadix = (ushort)info.Radix;
                                            return wRadix;
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                        break;
                    case ColumnReceiveWordTopNo:
                    case ColumnReceiveWordLastNo:
                        {
                            uint wTarget = this.GetTargetUnitKindValue(szEditString[ColumnReceiveTarget]);
                            foreach (ST_WNDINFO_COMM_TARGET comm in m_stWndInfo.CommTarget)
                            {
                                if (wTarget == comm.TargetUnitKind)
                                {
                                    foreach (ST_WNDINFO_DEVINFO info in comm.TransWordDevice)
                                    {
                                        if (szDeviceName == info.DeviceName)
                                        {
                                            wRadix = (ushort)info.Radix;
                                            return wRadix;
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                        break;
                }
            }

            return wRadix;
        }

        /// <summary>
        /// 通信パターンから読み込みを求める
        /// </summary>
        /// <param name="szCommunicatePattern">通信パターンの画面文字列</param>
        /// <returns>読み込みならtrue</returns>
        public bool IsReadPattern(string szCommunicatePattern)
        {
            // Finds the first combo item whose name equals the text exactly and reports whether
            // its id is the read id 0. Unknown text returns false, so IsReadPattern and
            // IsWritePattern can both be false.
            foreach (ST_WNDINFO_COMBO info in m_stWndInfo.ConnectPatternCombo)
            {
                if (info.ItemName.Equals(szCommunicatePattern) == true)
                {
                    return (info.ItemId == CommPatternRead) ? true : false;
                }
            }
            return false;
        }

        /// <summary>
        /// 通信パターンから書き込みを求める
        /// </summary>
        /// <param name="szCommunicatePattern">通信パターンの画面文字列</param>
        /// <returns>書き込みならtrue</returns>
        public bool IsWritePattern(string szCommunicatePattern)
        {
            // Same lookup as IsReadPattern, testing for the write id 1 instead.
            foreach (ST_WNDINFO_COMBO info in m_stWndInfo.ConnectPatternCombo)
            {
                if (info.ItemName.Equals(szCommunicatePattern) == true)
                {
                    return (info.ItemId == CommPatternWrite) ? true : false;
                }
            }
            return false;
        }

        /// <summary>
        /// 通信パターンの画面文字列の取得
        /// </summary>
        /// <param name="dwCommPattern">通信パターン</param>
        /// <returns>通信パターンの画面文字列</returns>
        public string GetCommPatternString(uint dwCommPattern)
        {
            // Unknown ids throw ArgumentOutOfRangeException instead of returning a fallback,
            // unlike the reverse lookup.
            int RetIndex = m_stWndInfo.ConnectPatternCombo.FindIndex(info => dwCommPattern == info.ItemId);
            if (RetIndex == -1)
            {
                throw new System.ArgumentOutOfRangeException();
            }

            return m_stWndInfo.ConnectPatternCombo[RetIndex].ItemName;
        }

        /// <summary>
        /// 通信パターン画面文字列から通信パターンの値の取得
        /// </summary>
        /// <param name="szCommPattern">通信パターン画面文字列</param>
        /// <returns>通信パターンの値</returns>
        public uint GetCommPatternValue(string szCommPattern)
        {
            // Unknown text returns 0, which cannot be told apart from an item whose id is 0, the
            // read pattern id.
            int RetIndex = m_stWndInfo.ConnectPatternCombo.FindIndex(info => szCommPattern == info.ItemName);
            if (RetIndex == -1)
            {
                return 0;
            }

            return m_stWndInfo.ConnectPatternCombo[RetIndex].ItemId;
        }

        /// <summary>
        /// 通信設定種別の画面文字列の取得
        /// </summary>
        /// <param name="dwCommSettingType">通信設定種別</param>
        /// <returns>通信設定種別の画面文字列</returns>
        public string GetCommSettingTypeString(uint dwCommSettingType)
        {
            // Same contract as GetCommPatternString: an id missing from the setting type combo
            // throws.
            int RetIndex = m_stWndInfo.CommSettingCombo.FindIndex(info => dwCommSettingType == info.ItemId);
            if (RetIndex == -1)
            {
                throw new System.ArgumentOutOfRangeException();
            }

            return m_stWndInfo.CommSettingCombo[RetIndex].ItemName;
        }

        /// <summary>
        /// 通信設定種別画面文字列から通信設定種別の値の取得
        /// </summary>
        /// <param name="szCommSettingType">通信設定種別画面文字列</param>
        /// <returns>通信設定の値</returns>
        public uint GetCommSettingTypeValue(string szCommSettingType)
        {
            // Unknown text yields 0, the same as an item with id 0.
            int RetIndex = m_stWndInfo.CommSettingCombo.FindIndex(info => szCommSettingType == info.ItemName);
            if (RetIndex == -1)
            {
                return 0;
            }

            return m_stWndInfo.CommSettingCombo[RetIndex].ItemId;
        }

        /// <summary>
        /// PLC No.の画面文字列の取得
        /// </summary>
        /// <param name="dwPLCNo">PLC No.</param>
        /// <returns>PLC No.の画面文字列</returns>
        public string GetPLCNoString(uint dwPLCNo)
        {
            // PLC No. ids missing from the combo throw ArgumentOutOfRangeException.
            int RetIndex = m_stWndInfo.PLCNoCombo.FindIndex(info => dwPLCNo == info.ItemId);
            if (RetIndex == -1)
            {
                throw new System.ArgumentOutOfRangeException();
            }

            return m_stWndInfo.PLCNoCombo[RetIndex].ItemName;
        }

        /// <summary>
        /// PLC No.画面文字列からPLC No.の値の取得
        /// </summary>
        /// <param name="szPlcNo">PLC No.画面文字列</param>
        /// <returns>PLC No.の値</returns>
        public uint GetPLCNoValue(string szPlcNo)
        {
            // Text that is not in the combo yields 0.
            int RetIndex = m_stWndInfo.PLCNoCombo.FindIndex(info => szPlcNo == info.ItemName);
            if (RetIndex == -1)
            {
                return 0;
            }

            return m_stWndInfo.PLCNoCombo[RetIndex].ItemId;
        }

        /// <summary>
        /// 画面文字列をデバイスアドレスの10進数値に変換
        /// </summary>
        /// <param name="szValue">入力基数の値</param>
        /// <param name="wWordInputType">ワード入力種別</param>
        /// <returns>10進数値</returns>
        public uint ConvertToDecimal(string szValue, ushort wWordInputType = 10)
        {
            // wWordInputType picks the radix: 10 is decimal, 8 is octal and any other value parses
            // as hexadecimal. Failed parses leave 0.
            uint iValue = 0;

            // Only the empty string is short-cut here. Null goes on to the parse, which also
            // yields 0.
            if (szValue == string.Empty)
            {
                return iValue;
            }

            if (wWordInputType == 10)
            {
                uint.TryParse(szValue, out iValue);
            }
            else if (wWordInputType == 8)
            {
                try
                {
                    // Convert.ToUInt32 throws on the digits 8 and 9 or on other bad text. The
                    // exception is swallowed and 0 is returned, so "17" gives 15 while "19" gives
                    // 0.
                    iValue = System.Convert.ToUInt32(szValue, 8);
                    return iValue;
                }
                catch
                {
                }
            }
            else
            {
                // Hexadecimal accepts the digits A to F in either case but no 0x prefix, so "1F"
                // gives 31.
                uint.TryParse(szValue, System.Globalization.NumberStyles.HexNumber, CultureInfo.CurrentCulture, out iValue);
            }

            return iValue;
        }

        /// <summary>
        /// デバイスコードから、デバイス名の取得
        /// </summary>
        /// <param name="dwDevCode">デバイスコード</param>
        /// <param name="stDevInfo">デバイス情報</param>
        /// <returns>デバイス名</returns>
        public string GetDevCodeString(uint dwDevCode, List<ST_WNDINFO_DEVINFO> stDevInfo)
        {
            // FirstOrDefault returns the default entry when no DeviceCode matches. An entry
            // reporting IsEmpty raises ArgumentOutOfRangeException instead of returning a name.
            ST_WNDINFO_DEVINFO stInfo = stDevInfo.FirstOrDefault(x => x.DeviceCode == dwDevCode);
            if (stInfo.IsEmpty)
            {
                throw new System.ArgumentOutOfRangeException();
            }

            return stInfo.DeviceName;
        }

        /// <summary>
        /// デバイスの値(基数表記の文字列より、値に戻す)を取得
        /// </summary>
        /// <param name="szDeviceAddress">デバイスアドレス(基数表記の文字列)</param>
        /// <param name="devInfo">デバイス情報</param>
        /// <returns>デバイスの値</returns>
        public uint GetDeviceAddressValue(string szDeviceAddress, ST_WNDINFO_DEVINFO devInfo)
        {
            // The entry's Radix selects decimal, octal or hexadecimal, and any other radix falls
            // back to decimal. Text that fails to parse, including empty text, yields 0, which
            // CheckExcludeRange relies on for a missing end number. Example: "777" with radix 8
            // gives 511, and "1A" with radix 10 gives 0.
            uint iValue = 0;
            if (10 == devInfo.Radix)
            {
                uint.TryParse(szDeviceAddress, out iValue);
            }
            else if (8 == devInfo.Radix)
            {
                try
                {
                    // Exceptions from the octal conversion are swallowed, leaving 0.
                    iValue = System.Convert.ToUInt32(szDeviceAddress, 8);
                    return iValue;
                }
                catch
                {
                }
            }
            else if (16 == devInfo.Radix)
            {
                uint.TryParse(szDeviceAddress, System.Globalization.NumberStyles.HexNumber, CultureInfo.CurrentCulture, out iValue);
            }
            else
            {
                uint.TryParse(szDeviceAddress, out iValue);
            }

            return iValue;
        }

        /// <summary>
        /// デバイスアドレスの値(基数表記の文字列より、値に戻す)を取得
        /// </summary>
        /// <param name="szDeviceName">デバイス名</param>
        /// <param name="szDeviceAddress">デバイスアドレス(基数表記の文字列)</param>
        /// <param name="stDevInfo">デバイス情報</param>
        /// <returns>デバイスの値</returns>
        public uint GetDeviceAddressValue(string szDeviceName, string szDeviceAddress, List<ST_WNDINFO_DEVINFO> stDevInfo)
        {
            // An unknown name parses with a freshly constructed entry, whose Radix decides the
            // branch taken.
            ST_WNDINFO_DEVINFO devInfo = new ST_WNDINFO_DEVINFO();
            this.GetDeviceInfo(szDeviceName, stDevInfo, ref devInfo);
            return this.GetDeviceAddressValue(szDeviceAddress, devInfo);
        }

        /// <summary>
        /// デバイスの値から、デバイスアドレス(基数表記の文字列)を取得
        /// </summary>
        /// <param name="dwDeviceAddress">デバイスの値</param>
        /// <param name="devInfo">デバイス情報</param>
        /// <returns>デバイスアドレス(基数表記の文字列)</returns>
        public string ConvertToDeviceAddress(uint dwDeviceAddress, ST_WNDINFO_DEVINFO devInfo)
        {
            // The reverse of GetDeviceAddressValue, using the same radix rules. Decimal and
            // unknown radixes print plain digits, octal prints base 8 without padding, and
            // hexadecimal prints uppercase with at least five digits. Example: 255 gives "255",
            // "377" or "000FF".
            string szValue = string.Empty;

            if (10 == devInfo.Radix)
            {
                szValue = dwDeviceAddress.ToString();
            }
            else if (8 == devInfo.Radix)
            {
                szValue = System.Convert.ToString((long)dwDeviceAddress, 8);
            }
            else if (16 == devInfo.Radix)
            {
                // グリッド上は 16進数表示であっても、大文字のA~Fにて値を入力する
                szValue = dwDeviceAddress.ToString("X5");
            }
            else
            {
                szValue = dwDeviceAddress.ToString();
            }

            return szValue;
        }

        /// <summary>
        /// デバイスの値から、デバイスアドレス(基数表記の文字列)を取得
        /// </summary>
        /// <param name="szDeviceName">デバイス名</param>
        /// <param name="dwDeviceAddress">デバイスの値</param>
        /// <param name="stDevInfoList">デバイス情報</param>
        /// <returns>デバイスアドレス(基数表記の文字列)</returns>
        public string ConvertToDeviceAddress(string szDeviceName, uint dwDeviceAddress, List<ST_WNDINFO_DEVINFO> stDevInfoList)
        {
            // Looks the name up as the parsing overload does. An unknown name formats with a
            // freshly constructed entry.
            ST_WNDINFO_DEVINFO devInfo = new ST_WNDINFO_DEVINFO();
            this.GetDeviceInfo(szDeviceName, stDevInfoList, ref devInfo);
            return this.ConvertToDeviceAddress(dwDeviceAddress, devInfo);
        }

        /// <summary>
        /// デバイスアドレスの値(基数表記の文字列)を基数表記の文字列で取得(桁区切りから修正に使用)
        /// </summary>
        /// <param name="szDeviceCode">デバイス名</param>
        /// <param name="szDeviceAddress">デバイスアドレス(基数表記の文字列)</param>
        /// <param name="stDevInfo">デバイス情報</param>
        /// <returns>デバイスアドレス(基数表記の文字列)</returns>
        public string ConvertToDeviceAddress(string szDeviceCode, string szDeviceAddress, List<ST_WNDINFO_DEVINFO> stDevInfo)
        {
            // Normalizes typed text by parsing it and reformatting it in the device radix, so
            // hexadecimal "ff" becomes "000FF" and octal "010" becomes "10". Null or empty text is
            // returned unchanged, while unparsable text becomes the formatted form of 0.
            if (string.IsNullOrEmpty(szDeviceAddress))
            {
                return szDeviceAddress;
            }
            uint wValue = this.GetDeviceAddressValue(szDeviceCode, szDeviceAddress, stDevInfo);
            return this.ConvertToDeviceAddress(szDeviceCode, wValue, stDevInfo);
        }

        /// <summary>
        /// ポイント数を取得する
        /// </summary>
        /// <param name="dwSendPoint">送信ポイント数</param>
        /// <param name="bBitDevice">ビットデバイスか</param>
        /// <returns>ポイント数　文字列</returns>
        public string GetTransferPointString(uint dwSendPoint, bool bBitDevice)
        {
            // Bit devices are stored as words and displayed as bits, so 3 gives "48". Word devices
            // show the count unchanged.
            if (bBitDevice)
            {
                return (dwSendPoint * 16).ToString();
            }

            return dwSendPoint.ToString();
        }

        /// <summary>
        /// ポイント数を取得する
        /// </summary>
        /// <param name="szPoint">ポイント数　文字列</param>
        /// <param name="bBitDevice">ビットデバイスか</param>
        /// <returns>送信ポイント数　(0:失敗)</returns>
        public uint GetTransferPointValue(string szPoint, bool bBitDevice)
        {
            // The reverse of GetTransferPointString. A bit count is divided by 16 with the
            // remainder dropped, so "40" gives 2 and shows back as 32. Unparsable or empty text
            // gives 0.
            ulong wPoint = 0;

            if (ulong.TryParse(szPoint, out wPoint))
            {
                if (bBitDevice)
                {
                    wPoint = wPoint / 16;
                }
            }

            return (uint)wPoint;
        }

        /// <summary>
        /// 相手先ユニット区分を取得する
        /// </summary>
        /// <param name="szTarget">相手先文字列</param>
        /// <returns>相手先ユニット区分</returns>
        public uint GetTargetUnitKindValue(string szTarget)
        {
            // Text equal to the resource string for no target gives 0. szTarget must not be null,
            // since Equals and StartsWith are called on it.
            string szViewString = StringRes.GetString((GXW3StringID)GXW3StringID.IDD_SPECIALSETTING_TARGET_NONE);
            if (szTarget.Equals(szViewString))
            {
                return 0;
            }

            // 相手先指定
            foreach (ST_WNDINFO_COMM_TARGET comm in m_stWndInfo.CommTarget)
            {
                // Targets are matched by prefix in list order, so the first target whose name
                // starts the text wins. A target name that is a prefix of another can capture that
                // other target's entries.
                if (szTarget.StartsWith(comm.TargetName))
                {
                    return comm.TargetUnitKind;
                }
            }

            // 自局指定
            szViewString = StringRes.GetString((GXW3StringID)GXW3StringID.IDD_SPECIALSETTING_TARGET_HOST);
            // After the targets, text starting with the host resource string maps to HostUnitID.
            // Anything else gives 0, the same as no target.
            if (szTarget.StartsWith(szViewString))
            {
                return m_stWndInfo.HostUnitID;
            }

            return 0;
        }
    }
}

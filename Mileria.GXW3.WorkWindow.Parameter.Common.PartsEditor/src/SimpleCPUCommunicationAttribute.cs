/*
 * Validates, corrects and converts the cell values of a simple CPU communication settings grid:
 * device names, start and end numbers, point counts, combo texts, radixes and column descriptions.
 * Every method reads two kinds of shared state: the window information in m_stWndInfo (partner
 * targets, combo items, host device lists, descriptions) and three maps, keyed by target kind,
 * that describe digit, top shift and block address devices. A typical check turns the target text
 * into a kind value and the device name into a device code. It then tries the digit, top shift and
 * block address maps in that order and falls back to plain numbering. The private helpers for each
 * kind test ranges and input units, compute end numbers and point counts, and produce corrected
 * numbers, which the public methods format in the device's radix and return through ref strings.
 * The maps and the window information must be assigned before any check runs.
 */
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Parameter;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// Every check reads the assigned window information and device-kind maps afresh, so a map
    /// replaced through its property takes effect on the next call.
    /// </summary>
    public class SimpleCPUCommunicationAttribute
    {
        /// <summary>
        /// Keyed by a uint, with a list of (uint, uint) pairs per key. It starts as an empty
        /// dictionary, so reading CommTargetPortRange gives an empty map rather than null until a
        /// caller replaces it through the property.
        /// </summary>
        private Dictionary<uint, List<Tuple<uint, uint>>> m_CommTargetPortRange = new Dictionary<uint, List<Tuple<uint, uint>>>();

        /// <summary>
        /// Grid column numbers for the timeout, retry, monitoring time and comment cells, starting
        /// at 24 and counting up. GetDescription and GetInputType compare the column index against
        /// these values, so renumbering the members changes which columns get fixed resource texts
        /// and input types.
        /// </summary>
        private enum ColName
        {
            ConnectionTimeOut = 24, 
            RetryCount, 
            AbnormalitMonitoringTime, 
            Comment
        }

        #region プロパティ
        /// <summary>
        /// シンプルCPU通信情報
        /// </summary>
        private ST_PARAM_WNDINFO_SIMPLECPUCOMM m_stWndInfo;

        /// <summary>
        /// Replacing the window information changes every lookup at once: combo texts, partner
        /// targets and their device lists, host device lists and descriptions. NodeID, MaxRegistCnt
        /// and CommentMaxLen read through the same field, so they report the last value assigned
        /// here.
        /// </summary>
        public ST_PARAM_WNDINFO_SIMPLECPUCOMM WndInfo
        {
            get { return m_stWndInfo; }
            set { m_stWndInfo = value; }
        }
        /// <summary>
        /// シンプルCPUのノードID
        /// </summary>
        public uint NodeID
        {
            get { return m_stWndInfo.dwNodeID; }
        }
        /// <summary>
        /// 最大登録数
        /// </summary>
        public uint MaxRegistCnt
        {
            get { return m_stWndInfo.dwRegistMaxCount; }
        }
        /// <summary>
        /// コメント最大文字列
        /// </summary>
        public uint CommentMaxLen
        {
            get { return m_stWndInfo.dwCommentMaxLen; }
        }
        /// <summary>
        /// デジット型デバイスの情報リスト
        /// </summary>
        private Dictionary<uint, ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO_LIST> m_stDigitDevInfoMap;

        /// <summary>
        /// Keyed by the target kind value that GetTargetUnitKindValue produces. GetDigitDevInfo
        /// reads it with TryGetValue and no null test, so it must be assigned before any check,
        /// end-number or point-count method runs.
        /// </summary>
        public Dictionary<uint, ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO_LIST> DigitDevInfoMap
        {
            get { return m_stDigitDevInfoMap; }
            set { m_stDigitDevInfoMap = value; }
        }
        /// <summary>
        /// トップシフト型デバイスの情報リスト
        /// </summary>
        private Dictionary<uint, ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO_LIST> m_stTopShiftDevInfoMap;

        /// <summary>
        /// Uses the same key as the digit map. A device listed here is reached only when the digit
        /// map has no entry for it, because every dispatch tries the digit map first.
        /// </summary>
        public Dictionary<uint, ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO_LIST> TopShiftDevInfoMap
        {
            get { return m_stTopShiftDevInfoMap; }
            set { m_stTopShiftDevInfoMap = value; }
        }
        /// <summary>
        /// ブロックアドレス型デバイスの情報リスト
        /// </summary>
        private Dictionary<uint, ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO_LIST> m_stBlockAddressDevInfoMap;

        /// <summary>
        /// Uses the same key as the other two maps and is tried last of the three.
        /// TryGetBlockAddressDeviceNameAndDeviceNoString also reads it directly, so it must be set
        /// before that method is called too.
        /// </summary>
        public Dictionary<uint, ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO_LIST> BlockAddressDevInfoMap
        {
            get { return m_stBlockAddressDevInfoMap; }
            set { m_stBlockAddressDevInfoMap = value; }
        }
        /// <summary>
        /// 通信対象ごとの範囲リスト
        /// </summary>
        public Dictionary<uint, List<Tuple<uint, uint>>> CommTargetPortRange
        {
            // The setter replaces the whole dictionary, not its contents; code that still holds
            // the previous dictionary keeps working on the old one.
            get { return m_CommTargetPortRange; }
            set { m_CommTargetPortRange = value; }
        }
        #endregion


        #region メソッド
        /// <summary>
        /// 入力単位チェック(デバイス/点数)
        /// </summary>
        /// <param name="szDevicePoint">デバイス点数</param>
        /// <param name="dwUnit">入力単位</param>
        /// <param name="szReviceUnit">修正後入力単位</param>
        /// <param name="szReviceValue">修正後デバイス点数</param>
        /// <returns>判定結果</returns>
        public bool CheckInputUnit_DevicePoint(string szDevicePoint, uint dwUnit, ref string szReviceUnit, ref string szReviceValue)
        {
            // The function returns true only for a nonzero count that is a multiple of dwUnit.
            // dwUnit must be nonzero because of the modulo.
            bool bRef = true;
            uint dwPoint = 0;
            // Text that is empty, non-numeric or larger than UInt32.MaxValue fails to parse and
            // returns false at once, without writing either correction output.
            if (false == UInt32.TryParse(szDevicePoint, out dwPoint))
            {
                return false;
            }

            // 0点は登録できない
            if (0 == dwPoint)
            {
                // Zero is rejected but not returned at once. It falls through so that the
                // correction below still proposes a count of one unit.
                bRef = false;
            }

            // 入力単位チェック
            if (0 != (dwPoint % dwUnit))
            {
                bRef = false;
            }

            // 判定結果により、修正後設定を作成
            if (false == bRef)
            {
                // Corrections are written only on failure; on success szReviceUnit and
                // szReviceValue keep whatever the caller passed in. The unit text is always
                // decimal.
                szReviceUnit = dwUnit.ToString();
                // A count at or below the unit, including 0, is raised to exactly one unit: 10
                // with unit 16 becomes 16.
                if (dwPoint <= dwUnit)
                {
                    // This sets the count to exactly dwUnit, so 0 with unit 8 is proposed as 8.
                    dwPoint += dwUnit - dwPoint;
                }
                else
                {
                    // Larger counts round up to the next multiple, for example 40 becomes 48. The
                    // sum is computed in ulong so that rounding near the top of the range stops at
                    // UInt32.MaxValue.
                    if ((ulong)UInt32.MaxValue < (ulong)dwPoint + (ulong)(dwUnit - (dwPoint % dwUnit)))
                    {
                        dwPoint = (uint)UInt32.MaxValue;
                    }
                    else
                    {
                        dwPoint += dwUnit - (dwPoint % dwUnit);
                    }
                }

                // The proposed count is formatted in decimal, the same way the count was parsed.
                szReviceValue = dwPoint.ToString();
            }

            return bRef;
        }

        /// <summary>
        /// 入力単位チェック(デバイス/デバイス先頭番号)
        /// </summary>
        /// <param name="szDeviceCode">デバイスコード</param>
        /// <param name="szDeviceTopNo">デバイス先頭番号</param>
        /// <param name="szDeviceLastNo">デバイス最終番号</param>
        /// <param name="szDevicePoint">デバイス点数</param>
        /// <param name="szCommTarget">通信対象</param>
        /// <param name="bBitDevice">ビットデバイス</param>
        /// <param name="bTransSrc">送信元デバイス</param>
        /// <param name="wAssignMethod">デバイスの割当方法</param>
        /// <param name="szReviceUnit">修正後入力単位</param>
        /// <param name="szReviceValue">修正後デバイス先頭番号</param>
        /// <returns>判定結果</returns>
        public uint CheckInputUnit_DeviceTopNo(
            string szDeviceCode, 
            string szDeviceTopNo, 
            string szDeviceLastNo, 
            string szDevicePoint, 
            string szCommTarget, 
            bool bBitDevice, 
            bool bTransSrc, 
            ushort wAssignMethod, 
            ref string szReviceUnit, 
            ref string szReviceValue,
            List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> stDevInfo,
            int iInputType)
        {
            // The result is 0 when the start number is accepted and an InputErrCode value
            // otherwise. Corrections come back in the ref strings, and szReviceUnit is written
            // only by the paths that correct against the input unit.
            uint wRef = 0;

            // Exactly one of the two start values is filled, chosen by iInputType; the other stays
            // 0.
            uint dwDevTopNo = 0;
            ulong ullDevTopNo = (ulong)0;
            // Input type 11 marks a block address cell. Its number is parsed into the 64-bit block
            // form, and only the block-address branch uses ullDevTopNo.
            if (11 == iInputType)
            {
                ullDevTopNo = GetBlockAddressDeviceAddressValue(szDeviceCode, szDeviceTopNo, stDevInfo);
            }
            else
            {
                dwDevTopNo = GetDeviceAddressValue(szDeviceCode, szDeviceTopNo, stDevInfo);
            }
            // 入力単位取得
            uint dwUnit = GetDeviceUnit(szDeviceCode, stDevInfo);
            // The lot converts between entered point counts and raw device numbers in the
            // kind-specific checks. Like the unit, it is never below 1.
            uint dwLot = GetDeviceLot(szDeviceCode, stDevInfo);
            // GetDeviceUnit never returns 0 (it defaults to 1), so this guard is only a safety
            // check before the modulo below.
            if (0 == dwUnit)
            {
                return (uint)InputErrCode.WrongUnit;
            }

            // The host text maps to 0, and so does text that matches no target, so both look up
            // the maps under key 0.
            uint dwCommTarget = GetTargetUnitKindValue(szCommTarget);
            // A name missing from stDevInfo gives device code 0, which matches a kind map entry
            // only if one is registered under code 0.
            uint dwDeviceCode = GetDeviceCodeFromDeviceName(szDeviceCode, stDevInfo);

            // デジット型チェック
            ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO stDigitDevInfo = new ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO();
            ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO stTopShiftDevInfo = new ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO();
            ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO stBlockAddressDevInfo = new ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO();
            // デジット型?
            if (GetDigitDevInfo(dwCommTarget, dwDeviceCode, ref stDigitDevInfo))
            {
                // The kind lookups run in a fixed order (digit, top shift, block address, then
                // plain numbering), and the first hit decides. A device listed in several maps is
                // always checked by the earliest one. The lookup structs above are filled only to
                // test membership, because each helper looks its entry up again.
                wRef = CheckInputUnit_DeviceTopNo_DigitDevice(dwCommTarget, wAssignMethod, bTransSrc, bBitDevice, szDeviceCode, dwLot, szDevicePoint, dwDevTopNo, szDeviceLastNo, dwUnit, stDevInfo, ref szReviceUnit, ref szReviceValue);
            }
            // トップシフト型?
            else if (GetTopShiftDevInfo(dwCommTarget, dwDeviceCode, ref stTopShiftDevInfo))
            {
                // Top shift numbers are checked as offsets inside the shift block that contains
                // the start; the helper finds that block itself.
                wRef = CheckInputUnit_DeviceTopNo_TopShiftDevice(dwCommTarget, wAssignMethod, bTransSrc, bBitDevice, szDeviceCode, dwLot, szDevicePoint, dwDevTopNo, szDeviceLastNo, dwUnit, stDevInfo, ref szReviceUnit, ref szReviceValue);
            }
            // ブロックアドレス型?
            else if (GetBlockAddressDevInfo(dwCommTarget, dwDeviceCode, ref stBlockAddressDevInfo))
            {
                // Only this branch receives the 64-bit start, so a block address device must
                // arrive with iInputType 11 to be checked against its parsed value rather than 0.
                wRef = CheckInputUnit_DeviceTopNo_BlockAddressDevice(dwCommTarget, wAssignMethod, bTransSrc, bBitDevice, szDeviceCode, dwLot, szDevicePoint, ullDevTopNo, szDeviceLastNo, dwUnit, stDevInfo, ref szReviceUnit, ref szReviceValue);
            }
            else
            {
                // Plain devices need the start on a multiple of the input unit. With unit 16,
                // start 100 leaves remainder 4 and is flagged as WrongUnit.
                if (0 != (dwDevTopNo % dwUnit))
                {
                    wRef = (uint)InputErrCode.WrongUnit;
                }

                // NGの場合
                if ((uint)InputErrCode.WrongUnit == wRef)
                {
                    szReviceUnit = dwUnit.ToString();

                    // NGの場合
                    if (dwDevTopNo <= dwUnit)
                    {
                        // Only starts from 1 to dwUnit reach this arm, since 0 is already a
                        // multiple. The proposal becomes dwUnit itself, so start 10 with unit 16
                        // becomes 16.
                        dwDevTopNo += dwUnit - dwDevTopNo;
                    }
                    else
                    {
                        // Larger starts round up to the next multiple: 100 with unit 16 becomes
                        // 112.
                        dwDevTopNo += dwUnit - (dwDevTopNo % dwUnit);
                    }

                    // The proposal is formatted in the device's radix, for example as five
                    // hexadecimal digits for a radix 16 device.
                    szReviceValue = GetDeviceAddressString(szDeviceCode, dwDevTopNo, stDevInfo);
                }

                // For a bit source assigned by start and end, the span must be whole words. When
                // the point count is not a multiple of 16, the start moves forward by the
                // remainder. For example, 20 points moves the start forward by 4, leaving 16
                // points.
                if (bBitDevice && (1 == wAssignMethod))
                {
                    // The word-alignment test runs only for a source cell whose start already
                    // passed the unit check and whose end cell is filled. Otherwise the unit
                    // result above stands.
                    if (bTransSrc && (0 == wRef) && (string.Empty != szDeviceLastNo))
                    {
                        // CalcDevicePoint is called with bBitDev true, so for a plain device with
                        // lot 1 the count is simply end − start + 1 in bits.
                        uint dwDevStPoint = (uint)CalcDevicePoint(szDeviceCode, szDeviceTopNo, szDeviceLastNo, true, stDevInfo, szCommTarget);
                        if (0 != (dwDevStPoint % 16))
                        {
                            dwDevTopNo += (dwDevStPoint % 16);
                            szReviceValue = GetDeviceAddressString(szDeviceCode, dwDevTopNo, stDevInfo);
                            // This path sets only the revised value. szReviceUnit keeps its
                            // incoming text because the unit itself was not wrong.
                            wRef = (uint)InputErrCode.NG_INPUT_UNIT_STANDARD;
                        }
                    }
                }
            }

            return wRef;
        }
        /// <summary>
        /// 入力単位チェック(デバイス/デバイス最終番号)
        /// </summary>
        /// <param name="szDeviceCode">デバイスコード</param>
        /// <param name="szDeviceTopNo">デバイス先頭番号</param>
        /// <param name="szDeviceLastNo">デバイス最終番号</param>
        /// <param name="szCommTarget">通信対象</param>
        /// <param name="bBitDevice">ビットデバイス</param>
        /// <param name="szReviceUnit">修正後入力単位</param>
        /// <param name="szReviceValue">修正後デバイス最終番号</param>
        /// <returns>判定結果</returns>
        public uint CheckInputUnit_DeviceLastNo(
            string szDeviceCode, 
            string szDeviceTopNo, 
            string szDeviceLastNo, 
            string szCommTarget, 
            bool bBitDevice, 
            ref string szReviceUnit, 
            ref string szReviceValue,
            List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> stDevInfo,
            int iInputType)
        {
            // Mirrors the start-number check with three differences: the end is treated as
            // inclusive, there is no source or assignment-method branch, and the word-alignment
            // test for bit devices needs only a filled start cell.
            uint wRef = 0;

            uint dwDevLastNo = 0;
            ulong ullDevLastNo = (ulong)0;
            if (11 == iInputType)
            {
                ullDevLastNo = GetBlockAddressDeviceAddressValue(szDeviceCode, szDeviceLastNo, stDevInfo);
            }
            else
            {
                dwDevLastNo = GetDeviceAddressValue(szDeviceCode, szDeviceLastNo, stDevInfo);
            }
            // 入力単位取得
            uint dwUnit = GetDeviceUnit(szDeviceCode, stDevInfo);
            uint dwLot = GetDeviceLot(szDeviceCode, stDevInfo);
            if (0 == dwUnit)
            {
                return (uint)InputErrCode.WrongUnit;
            }

            uint dwCommTarget = GetTargetUnitKindValue(szCommTarget);
            uint dwDeviceCode = GetDeviceCodeFromDeviceName(szDeviceCode, stDevInfo);

            // デジットチェック
            ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO stDigitDevInfo = new ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO();
            ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO stTopShiftDevInfo = new ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO();
            ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO stBlockAddressDevInfo = new ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO();
            // デジット型?
            if (GetDigitDevInfo(dwCommTarget, dwDeviceCode, ref stDigitDevInfo))
            {
                // The digit and top shift checks receive the raw inclusive end; the increment
                // below applies only to plain devices.
                wRef = CheckInputUnit_DeviceLastNo_DigitDevice(dwCommTarget, bBitDevice, szDeviceCode, dwLot, szDeviceTopNo, dwDevLastNo, dwUnit, stDevInfo, ref szReviceUnit, ref szReviceValue);
            }
            // トップシフト型?
            else if (GetTopShiftDevInfo(dwCommTarget, dwDeviceCode, ref stTopShiftDevInfo))
            {
                wRef = CheckInputUnit_DeviceLastNo_TopShiftDevice(dwCommTarget, bBitDevice, szDeviceCode, dwLot, szDeviceTopNo, dwDevLastNo, dwUnit, stDevInfo, ref szReviceUnit, ref szReviceValue);
            }
            // ブロックアドレス型?
            else if (GetBlockAddressDevInfo(dwCommTarget, dwDeviceCode, ref stBlockAddressDevInfo))
            {
                wRef = CheckInputUnit_DeviceLastNo_BlockAddressDevice(dwCommTarget, bBitDevice, szDeviceCode, dwLot, szDeviceTopNo, ullDevLastNo, dwUnit, stDevInfo, ref szReviceUnit, ref szReviceValue);
            }
            else
            {
                // The end number is inclusive, so one is added first; it is the exclusive end that
                // must land on a unit boundary. Formatting later subtracts the one again: with
                // unit 16, an end of 100 becomes 111.
                dwDevLastNo++;
                // With unit 16, an end of 15 becomes 16 and passes. An end of 99 becomes 100,
                // leaves remainder 4 and is flagged.
                if (0 != (dwDevLastNo % dwUnit))
                {
                    wRef = (uint)InputErrCode.WrongUnit;
                }

                // NGの場合
                if ((uint)InputErrCode.WrongUnit == wRef)
                {
                    szReviceUnit = dwUnit.ToString();

                    // NGの場合
                    if (dwDevLastNo <= dwUnit)
                    {
                        // Exclusive ends up to one unit become exactly dwUnit. For example, an end
                        // of 5 (exclusive 6) with unit 16 is proposed as 15.
                        dwDevLastNo += dwUnit - dwDevLastNo;
                    }
                    else
                    {
                        dwDevLastNo += dwUnit - (dwDevLastNo % dwUnit);
                    }

                    // Subtracting one turns the exclusive boundary back into the inclusive end
                    // number that the cell shows.
                    szReviceValue = GetDeviceAddressString(szDeviceCode, dwDevLastNo - 1, stDevInfo);
                }

                // A bit range that is not whole words has its end extended to the next multiple of
                // 16 points. For example, 20 points is extended by 12 to 32.
                if (bBitDevice)
                {
                    // The alignment test needs an accepted end and a filled start cell; otherwise
                    // the unit result above is returned.
                    if ((0 == wRef) && (string.Empty != szDeviceTopNo))
                    {
                        // The count is taken from the original end text, not from the incremented
                        // value, so it is the inclusive span the user entered.
                        uint dwDevEdPoint = (uint)CalcDevicePoint(szDeviceCode, szDeviceTopNo, szDeviceLastNo, true, stDevInfo, szCommTarget);
                        if (0 != (dwDevEdPoint % 16))
                        {
                            dwDevLastNo += 16 - (dwDevEdPoint % 16);
                            // dwDevLastNo still holds the exclusive end, hence the minus one.
                            // Start 0 and end 19 give 20 bits; the exclusive end 20 grows to 32,
                            // and the proposal shown is 31.
                            szReviceValue = GetDeviceAddressString(szDeviceCode, dwDevLastNo - 1, stDevInfo);
                            wRef = (uint)InputErrCode.NG_INPUT_UNIT_STANDARD;
                        }
                    }
                }
            }

            return wRef;
        }
        /// <summary>
        /// デバイス名称からデバイスコードを取得する
        /// </summary>
        /// <param name="szDeviceName">デバイス名称</param>
        /// <returns>実行結果</returns>
        public uint GetDeviceCodeFromDeviceName(string szDeviceName, List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> stDevInfo)
        {
            // The name lookup goes through GetDeviceInfo, so the first exact, case-sensitive match
            // wins and an unknown name gives 0.
            ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO devInfo = new ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO();
            if (GetDeviceInfo(szDeviceName, stDevInfo, ref devInfo))
            {
                return devInfo.dwDevCode;
            }
            return 0;
        }
        /// <summary>
        /// 最終設定点数で、デバイス最終番号を計算する
        /// </summary>
        /// <param name="szDeviceName">デバイス</param>
        /// <param name="szDevTopNo">デバイス先頭番号</param>
        /// <param name="szDevPoint">デバイス点数</param>
        /// <param name="bBitDev">ビットデバイス</param>
        /// <returns>実行結果</returns>
        public ulong CalcDeviceLastNo(string szDeviceName, string szDevTopNo, string szDevPoint, bool bBitDev, List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> stDevInfo, string szCommTarget)
        {
            // Returns the last device number covered when the given count is laid out from the
            // start; for block address devices the value is in 64-bit block form. When a
            // kind-specific helper fails, the result is whatever that helper left in its output,
            // which is 0 in most failure paths.
            ulong ullRef = 0;

            // ビットデバイスの場合、送信先ビットデバイスの最小入力単位は16点なので計算時にカテゴリサブ点数をコンバートさせる
            ulong devPoint = GetTransferPointValue(szDevPoint);
            ulong dwDevLot = GetDeviceLot(szDeviceName, stDevInfo);

            uint dwCommTarget = GetTargetUnitKindValue(szCommTarget);
            uint dwDeviceCode = GetDeviceCodeFromDeviceName(szDeviceName, stDevInfo);

            ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO stDigitDevInfo = new ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO();
            ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO stTopShiftDevInfo = new ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO();
            ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO stBlockAddressDevInfo = new ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO();
            // デジット型?
            if (GetDigitDevInfo(dwCommTarget, dwDeviceCode, ref stDigitDevInfo))
            {
                // The entered count becomes raw device numbers as count × factor / lot, where the
                // factor is 1 for bits and 16 for words. A word device with lot 16 and 4 points
                // stays at 4, and a bit device with lot 1 and 16 points stays at 16.
                ulong stNo = GetDeviceAddressValue(szDeviceName, szDevTopNo, stDevInfo);
                uint strDevLot = (uint)(bBitDev ? 1 : 16);
                uint devPoint2 = (uint)(devPoint * strDevLot / dwDevLot);
                uint wTempNo = 0;
                // The success flag is not consulted here; only the end number is returned.
                GetDigitDeviceLastNo(stDigitDevInfo, (uint)stNo, devPoint2, out wTempNo);
                ullRef = (ulong)wTempNo;
            }
            // トップシフト型?
            else if (GetTopShiftDevInfo(dwCommTarget, dwDeviceCode, ref stTopShiftDevInfo))
            {
                ulong stNo = GetDeviceAddressValue(szDeviceName, szDevTopNo, stDevInfo);
                uint strDevLot = (uint)(bBitDev ? 1 : 16);
                uint devPoint2 = (uint)(devPoint * strDevLot / dwDevLot);
                uint dwTopShiftValue = 0;
                // The shift block is the one that contains the start, and the end is computed
                // inside that same block.
                GetTopShiftValue(stTopShiftDevInfo, (uint)stNo, ref dwTopShiftValue);
                uint dwTempNo = 0;
                GetTopShiftDeviceLastNo(stTopShiftDevInfo, (uint)stNo, devPoint2, dwTopShiftValue, out dwTempNo);
                ullRef = (ulong)dwTempNo;
            }
            // ブロックアドレス型?
            else if (GetBlockAddressDevInfo(dwCommTarget, dwDeviceCode, ref stBlockAddressDevInfo))
            {
                // Block address numbers are parsed into the 64-bit form so that the helper can
                // carry into the block number.
                ulong ullStNo = GetBlockAddressDeviceAddressValue(szDeviceName, szDevTopNo, stDevInfo);
                uint dwDevLot2 = (uint)(bBitDev ? 1 : 16);
                uint dwDevPoint2 = (uint)(devPoint * dwDevLot2 / dwDevLot);
                ulong ullTempNo = 0;
                GetBlockAddressDeviceLastNo(stBlockAddressDevInfo, ullStNo, dwDevPoint2, out ullTempNo);
                ullRef = (ulong)ullTempNo;
            }
            else
            {
                // Plain devices use arithmetic only and have no range limit here.
                ulong stNo = GetDeviceAddressValue(szDeviceName, szDevTopNo, stDevInfo);
                if (bBitDev)
                {
                    ulong strDevLot = 1;
                    // For plain devices, end = (points × factor + (start − 1) × lot) / lot. For
                    // example, a bit device with lot 1, start 100 and 16 points gives 115.
                    ullRef = ((devPoint * strDevLot) + ((stNo - 1) * dwDevLot)) / dwDevLot;

                }
                else
                {
                    ulong strDevLot = 16;
                    // For a word device with lot 16, start 100 and 4 points, the end is (64 +
                    // 99×16)/16 = 103.
                    ullRef = ((devPoint * strDevLot) + ((stNo - 1) * dwDevLot)) / dwDevLot;

                }
            }


            return ullRef;
        }
        /// <summary>
        /// 増加後点数を計算する
        /// </summary>
        /// <param name="szDeviceName">デバイス</param>
        /// <param name="szDevTopNo">デバイス先頭番号</param>
        /// <param name="szDevLastNo">デバイス最終番号</param>
        /// <param name="bBitDev">ビットデバイス</param>
        /// <returns>実行結果</returns>
        public ulong CalcDevicePoint(string szDeviceName, string szDevTopNo, string szDevLastNo, bool bBitDev, List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> stDevInfo, string szCommTarget)
        {
            // Works as the inverse of CalcDeviceLastNo and returns the count between start and end
            // in the cell's units. A failed digit or top shift calculation gives 0.
            ulong ullRef = 0;

            // ビットデバイスの場合、送信先ビットデバイスの最小入力単位は16点なので計算時にカテゴリサブ点数をコンバートさせる
            ulong dwDevLot = GetDeviceLot(szDeviceName, stDevInfo);

            uint dwCommTarget = GetTargetUnitKindValue(szCommTarget);
            uint dwDeviceCode = GetDeviceCodeFromDeviceName(szDeviceName, stDevInfo);

            ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO stDigitDevInfo = new ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO();
            ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO stTopShiftDevInfo = new ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO();
            ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO stBlockAddressDevInfo = new ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO();
            // デジット型?
            if (GetDigitDevInfo(dwCommTarget, dwDeviceCode, ref stDigitDevInfo))
            {
                ulong stNo = GetDeviceAddressValue(szDeviceName, szDevTopNo, stDevInfo);
                // Both ends are parsed in the device radix, so hexadecimal text such as 000FF is
                // read as 255.
                ulong edNo = GetDeviceAddressValue(szDeviceName, szDevLastNo, stDevInfo);
                uint strDevLot = (uint)(bBitDev ? 1 : 16);
                uint tempPoint = 0;
                // The helper converts the raw span through the device lot and the bit/word factor,
                // so the result is in the same units as an entered count.
                GetDigitDevicePoint(stDigitDevInfo, (uint)stNo, (uint)edNo, (uint)dwDevLot, strDevLot, out tempPoint);
                ullRef = (ulong)tempPoint;
            }
            // トップシフト型?
            else if (GetTopShiftDevInfo(dwCommTarget, dwDeviceCode, ref stTopShiftDevInfo))
            {
                ulong stNo = GetDeviceAddressValue(szDeviceName, szDevTopNo, stDevInfo);
                ulong edNo = GetDeviceAddressValue(szDeviceName, szDevLastNo, stDevInfo);
                uint strDevLot = (uint)(bBitDev ? 1 : 16);
                uint dwTopShiftValue = 0;
                // The shift block is taken from the start, and the helper rejects an end outside
                // that block.
                GetTopShiftValue(stTopShiftDevInfo, (uint)stNo, ref dwTopShiftValue);
                uint tempPoint = 0;
                GetTopShiftDevicePoint(stTopShiftDevInfo, (uint)stNo, (uint)edNo, dwTopShiftValue, (uint)dwDevLot, strDevLot, out tempPoint);
                ullRef = (ulong)tempPoint;
            }
            // ブロックアドレス型?
            else if (GetBlockAddressDevInfo(dwCommTarget, dwDeviceCode, ref stBlockAddressDevInfo))
            {
                // Block address ends are parsed into the 64-bit form, and the helper multiplies
                // their block difference by the address width.
                ulong ullStNo = GetBlockAddressDeviceAddressValue(szDeviceName, szDevTopNo, stDevInfo);
                ulong ullEdNo = GetBlockAddressDeviceAddressValue(szDeviceName, szDevLastNo, stDevInfo);
                uint dwDevLot2 = (uint)(bBitDev ? 1 : 16);
                uint dwTempPoint = 0;
                GetBlockAddressDevicePoint(stBlockAddressDevInfo, ullStNo, ullEdNo, (uint)dwDevLot, dwDevLot2, out dwTempPoint);
                ullRef = (ulong)dwTempPoint;
            }
            else
            {
                // The plain formula expects the end not to be below the start;
                // CheckDeviceWrongStartEnd is the method that tests that order.
                ulong stNo = GetDeviceAddressValue(szDeviceName, szDevTopNo, stDevInfo);
                ulong edNo = GetDeviceAddressValue(szDeviceName, szDevLastNo, stDevInfo);
                if (bBitDev)
                {
                    // For a bit device with lot 1, the range 100 to 115 gives 16 points.
                    ulong strDevLot = 1;
                    // The point count is (end − start + 1) × lot / factor. For a word device with
                    // lot 16 running from 100 to 103, that is 4 points.
                    ullRef = ((edNo - stNo) + 1) * dwDevLot / strDevLot;
                }
                else
                {
                    ulong strDevLot = 16;
                    ullRef = ((edNo - stNo) + 1) * dwDevLot / strDevLot;
                }
            }

            return ullRef;
        }
        /// <summary>
        /// デバイス範囲チェック(点数/デバイス)
        /// </summary>
        /// <param name="szDevicePoint">デバイス点数</param>
        /// <param name="szDeviceName">デバイス名称</param>
        /// <returns>実行結果</returns>
        public uint CheckDevicePointRange(bool bCheckDevicePoint, string szCommTarget, string szDevicePoint, string szDeviceName, string szDeviceTopNo, bool bBitDevice, List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> stDevInfo)
        {
            // Returns 0 when the count fits, NG_DEV_POINT_RANGE when it is too large or does not
            // fit from the start, and WrongUnit in one fixed case described below.
            uint dwRef = 0;
            // For bit devices the text is divided by 16 first, so the limit of 512 applies to
            // words. For example, "8192" bits becomes 512 and passes.
            uint devPoint = GetTransferPointValue(szDevicePoint, bBitDevice);

            uint dwCommTarget = GetTargetUnitKindValue(szCommTarget);
            uint dwDeviceCode = GetDeviceCodeFromDeviceName(szDeviceName, stDevInfo);

            // With bCheckDevicePoint false, the method ends in this block either way. A count
            // above 512 gives NG_DEV_POINT_RANGE and any other count gives WrongUnit, and the kind
            // checks below are not reached.
            if (bCheckDevicePoint)
            {
                // With the flag set, a word count of 513 fails here, while 512 goes on to the kind
                // checks.
                if (devPoint > 512)
                {
                    return (uint)InputErrCode.NG_DEV_POINT_RANGE;
                }
            }
            else
            {
                if (devPoint > 512)
                {
                    return (uint)InputErrCode.NG_DEV_POINT_RANGE;
                }
                else
                {
                    return (uint)InputErrCode.WrongUnit;
                }
            }

            // The end is checked only once a start number has been entered. An empty or
            // block-empty start skips the range check and returns 0.
            if ((false == string.IsNullOrEmpty(szDeviceTopNo))
                && (false == BlockAddress.EmptyParse(szDeviceTopNo)))
            {
                // The kind checks re-read the count text without the division by 16 and convert it
                // through the factor and the lot instead, so they work in raw device numbers.
                ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO stDigitDevInfo = new ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO();
                ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO stTopShiftDevInfo = new ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO();
                ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO stBlockAddressDevInfo = new ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO();
                // デジット型?
                if (GetDigitDevInfo(dwCommTarget, dwDeviceCode, ref stDigitDevInfo))
                {
                    uint dwDevLot = GetDeviceLot(szDeviceName, stDevInfo);
                    uint dwDevCategoryLot = (uint)(bBitDevice ? 1 : 16);       // 対象デバイスビット種別
                    uint devTopNo = GetDeviceAddressValue(szDeviceName, szDeviceTopNo, stDevInfo);
                    uint devPoint2 = GetTransferPointValue(szDevicePoint);
                    // For a bit device with lot 1, "32" gives 32 raw numbers; for a word device
                    // with lot 16, "4" gives 4.
                    devPoint2 = (uint)(devPoint2 * dwDevCategoryLot / dwDevLot);

                    uint endNo = 0;
                    // Only the success flag matters here; the computed end is discarded.
                    if (false == GetDigitDeviceLastNo(stDigitDevInfo, devTopNo, devPoint2, out endNo))
                    {
                        return (uint)InputErrCode.NG_DEV_POINT_RANGE;
                    }
                }
                // トップシフト型?
                else if (GetTopShiftDevInfo(dwCommTarget, dwDeviceCode, ref stTopShiftDevInfo))
                {
                    uint dwDevLot = GetDeviceLot(szDeviceName, stDevInfo);
                    uint dwDevCategoryLot = (uint)(bBitDevice ? 1 : 16);       // 対象デバイスビット種別
                    uint devTopNo = GetDeviceAddressValue(szDeviceName, szDeviceTopNo, stDevInfo);
                    uint devPoint2 = GetTransferPointValue(szDevicePoint);
                    devPoint2 = (uint)(devPoint2 * dwDevCategoryLot / dwDevLot);

                    uint dwTopShiftValue = 0;
                    // The shift block comes from the start number, and the end must stay inside
                    // that block.
                    GetTopShiftValue(stTopShiftDevInfo, devTopNo, ref dwTopShiftValue);
                    uint endNo = 0;
                    if (false == GetTopShiftDeviceLastNo(stTopShiftDevInfo, devTopNo, devPoint2, dwTopShiftValue, out endNo))
                    {
                        return (uint)InputErrCode.NG_DEV_POINT_RANGE;
                    }
                }
                // ブロックアドレス型?
                else if ((GetBlockAddressDevInfo(dwCommTarget, dwDeviceCode, ref stBlockAddressDevInfo))
                    && (false == BlockAddress.EmptyParse(szDeviceTopNo)))
                {
                    uint dwDevLot = GetDeviceLot(szDeviceName, stDevInfo);
                    uint dwDevCategoryLot = (uint)(bBitDevice ? 1 : 16);       // 対象デバイスビット種別
                    ulong ullDevTopNo = GetBlockAddressDeviceAddressValue(szDeviceName, szDeviceTopNo, stDevInfo);
                    uint devPoint2 = GetTransferPointValue(szDevicePoint);
                    devPoint2 = (uint)(devPoint2 * dwDevCategoryLot / dwDevLot);

                    // The block check fails when the carry from the address part pushes the block
                    // number outside its range.
                    ulong ullEndNo = 0;
                    if (false == GetBlockAddressDeviceLastNo(stBlockAddressDevInfo, ullDevTopNo, devPoint2, out ullEndNo))
                    {
                        return (uint)InputErrCode.NG_DEV_POINT_RANGE;
                    }
                }
            }

            // Plain devices, and starts left empty, pass with only the 512 limit applied.
            return dwRef;
        }
        /// <summary>
        /// 送信先のデバイス範囲が送信元のデバイス最終番号の範囲内かどうか
        /// </summary>
        /// <returns></returns>
        public bool CheckTransDstDevLastRangeWithTransSrcDev(
            string szSrcCommTarget, 
            string szSrcDevName, 
            string szSrcDevTopNo, 
            string szSrcDevLastNo, 
            List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> stSrcDevInfo, 
            bool bBitDev,
            string szDstCommTarget, 
            string szDstDevName, 
            string szDstDevTopNo, 
            List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> stDstDevInfo)
        {
            if ((string.Empty != szDstDevName) && (false == string.IsNullOrEmpty(szDstDevTopNo)) && (false == BlockAddress.EmptyParse(szDstDevTopNo)))
            {
                // The point count of the source range becomes the count laid onto the destination
                // start. The result is true when no destination kind matches or when the
                // destination fields are empty.
                ulong srcLastNo = CalcDevicePoint(szSrcDevName, szSrcDevTopNo, szSrcDevLastNo, bBitDev, stSrcDevInfo, szSrcCommTarget);

                // The return value of this call is not used; the kind-specific checks below give
                // the result.
                CalcDeviceLastNo(szDstDevName, szDstDevTopNo, srcLastNo.ToString(), bBitDev, stDstDevInfo, szDstCommTarget);

                // From here on, everything refers to the destination: its target kind, device
                // code, device list and lot.
                uint dwCommTarget = GetTargetUnitKindValue(szDstCommTarget);
                uint dwDeviceCode = GetDeviceCodeFromDeviceName(szDstDevName, stDstDevInfo);

                ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO stDigitDevInfo = new ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO();
                ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO stTopShiftDevInfo = new ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO();
                ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO stBlockAddressDevInfo = new ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO();
                // デジット型?
                if (GetDigitDevInfo(dwCommTarget, dwDeviceCode, ref stDigitDevInfo))
                {
                    uint dstTopNo = GetDeviceAddressValue(szDstDevName, szDstDevTopNo, stDstDevInfo);
                    uint dwDevLot = GetDeviceLot(szDstDevName, stDstDevInfo);
                    uint dwDevCategoryLot = (uint)(bBitDev ? 1 : 16);       // 対象デバイスビット種別
                    // The source count becomes raw destination numbers as count × factor /
                    // destination lot. With bit devices and lot 1, a 20-point source needs 20
                    // destination numbers.
                    uint tempPoint = (uint)(srcLastNo * dwDevCategoryLot / dwDevLot);

                    uint tempNo = 0;
                    // The helper's range result is returned directly, and the computed end is
                    // discarded.
                    return GetDigitDeviceLastNo(stDigitDevInfo, dstTopNo, tempPoint, out tempNo);
                }
                // トップシフト型?
                else if (GetTopShiftDevInfo(dwCommTarget, dwDeviceCode, ref stTopShiftDevInfo))
                {
                    uint dstTopNo = GetDeviceAddressValue(szDstDevName, szDstDevTopNo, stDstDevInfo);
                    uint dwDevLot = GetDeviceLot(szDstDevName, stDstDevInfo);
                    uint dwDevCategoryLot = (uint)(bBitDev ? 1 : 16);       // 対象デバイスビット種別
                    uint tempPoint = (uint)(srcLastNo * dwDevCategoryLot / dwDevLot);

                    uint dwTopShiftValue = 0;
                    // The destination start selects its shift block, and the laid-out end must not
                    // leave that block.
                    GetTopShiftValue(stTopShiftDevInfo, dstTopNo, ref dwTopShiftValue);

                    uint tempNo = 0;
                    return GetTopShiftDeviceLastNo(stTopShiftDevInfo, dstTopNo, tempPoint, dwTopShiftValue, out tempNo);
                }
                // ブロックアドレス型?
                else if (GetBlockAddressDevInfo(dwCommTarget, dwDeviceCode, ref stBlockAddressDevInfo))
                {
                    ulong ullDstTopNo = GetBlockAddressDeviceAddressValue(szDstDevName, szDstDevTopNo, stDstDevInfo);
                    uint dwDevLot = GetDeviceLot(szDstDevName, stDstDevInfo);
                    uint dwDevCategoryLot = (uint)(bBitDev ? 1 : 16);       // 対象デバイスビット種別
                    uint dwTempPoint = (uint)(srcLastNo * dwDevCategoryLot / dwDevLot);

                    ulong ullTempNo = 0;
                    // Only the block range limits the result, since the address part may carry
                    // into later blocks.
                    return GetBlockAddressDeviceLastNo(stBlockAddressDevInfo, ullDstTopNo, dwTempPoint, out ullTempNo);
                }
            }

            // Plain destinations have no kind-specific range, so they always pass.
            return true;
        }

        /// <summary>
        /// デバイスの入力単位を返す
        /// </summary>
        /// <param name="szDeviceCode">デバイス名称</param>
        /// <returns>実行結果</returns>
        public uint GetDeviceLot(string szDeviceCode, List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> stDevInfo)
        {
            // dwLot scales counts, while dwInputUnit from GetDeviceUnit sets the step for start
            // and end numbers. Both fall back to 1.
            uint dwRef = 0;
            ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO devInfo = new ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO();
            if (GetDeviceInfo(szDeviceCode, stDevInfo, ref devInfo))
            {
                dwRef = devInfo.dwLot;
            }
            // 取得できなかった場合は入力単位を1とする
            if (dwRef == 0)
            {
                // The fallback keeps every count conversion that divides by the lot from dividing
                // by zero.
                dwRef = 1;
            }
            return dwRef;
        }
        /// <summary>
        /// デバイスの先頭/最終番号の前後関係をチェックする
        /// </summary>
        /// <param name="szDevCode">デバイスコード</param>
        /// <param name="szDevTopNo">デバイス先頭番号</param>
        /// <param name="szDevLastNo">デバイス最終番号</param>
        /// <returns>判定結果</returns>
        public bool CheckDeviceWrongStartEnd(string szDevCode, string szDevTopNo, string szDevLastNo, int iInputType, List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> stDevInfoList)
        {
            // Block address cells compare the 64-bit block values. Other cells compare plain
            // numbers in the device radix. An empty side is reported as correct.
            if (11 == iInputType)
            {
                // For block address cells, an empty side is decided by BlockAddress.EmptyParse
                // rather than by a whitespace test.
                if ((true == BlockAddress.EmptyParse(szDevTopNo))
                    || (true == BlockAddress.EmptyParse(szDevLastNo)))
                {
                    // どちらかが空文字列の場合
                    return true;
                }
                ulong dwDevTop = GetBlockAddressDeviceAddressValue(szDevCode, szDevTopNo, stDevInfoList);
                ulong dwDevLast = GetBlockAddressDeviceAddressValue(szDevCode, szDevLastNo, stDevInfoList);
                if (dwDevTop > dwDevLast)
                {
                    // デバイス先頭番号 > デバイス最終番号 の場合
                    return false;
                }
            }
            else
            {
                if (true == String.IsNullOrWhiteSpace(szDevTopNo) ||
                   true == String.IsNullOrWhiteSpace(szDevLastNo))
                {
                    // どちらかが空文字列の場合
                    return true;
                }
                // Text that does not parse in the device radix becomes 0 here and so compares as
                // the lowest number.
                uint dwDevTop = GetDeviceAddressValue(szDevCode, szDevTopNo, stDevInfoList);
                uint dwDevLast = GetDeviceAddressValue(szDevCode, szDevLastNo, stDevInfoList);
                if (dwDevTop > dwDevLast)
                {
                    // デバイス先頭番号 > デバイス最終番号 の場合
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// デバイス名称からデバイス情報を取得する
        /// </summary>
        /// <param name="szDeviceName">デバイス名称</param>
        /// <returns>実行結果</returns>
        public bool GetDeviceInfo(string szDeviceName, List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> stDevInfoList, ref ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO stDevInfo)
        {
            // The first entry with an exactly equal name wins, and the comparison is
            // case-sensitive. When there is no match, stDevInfo keeps the caller's value.
            foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO devInfo in stDevInfoList)
            {
                if (szDeviceName == devInfo.szDevName)
                {
                    stDevInfo = devInfo;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// デバイスコードからデバイス情報を取得する
        /// </summary>
        /// <param name="dwDeviceCode">デバイスコード</param>
        /// <returns>実行結果</returns>
        public bool GetDeviceInfo(uint dwDeviceCode, List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> stDevInfoList, ref ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO stDevInfo)
        {
            // Turns a device code reported by the device analyzer back into a name. The first
            // entry with an equal code wins, and no match leaves stDevInfo unchanged.
            foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO devInfo in stDevInfoList)
            {
                if (dwDeviceCode == devInfo.dwDevCode)
                {
                    stDevInfo = devInfo;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// デバイスの入力単位を返す
        /// </summary>
        public uint GetDeviceUnit(string szDeviceName, List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> stDevInfoList)
        {
            // The input unit is the step that start and end numbers must align to in every
            // kind-specific check.
            uint dwRef = 0;
            ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO devInfo = new ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO();
            if (GetDeviceInfo(szDeviceName, stDevInfoList, ref devInfo))
            {
                dwRef = devInfo.dwInputUnit;
            }
            // 取得できなかった場合は入力単位を1とする
            if (dwRef == 0)
            {
                // A unit of 0 in the device data is also replaced by 1, so the modulo and division
                // by the unit in the checks never see zero.
                dwRef = 1;
            }
            return dwRef;
        }
        /// <summary>
        /// 説明を返す
        /// </summary>
        /// <param name="wUnitKind">ユニット種別</param>
        /// <param name="iCol">カラム番号</param>
        /// <returns>説明</returns>
        public string GetDescription(uint wUnitKind, int iCol)
        {
            // With no unit kind, or a kind not found among the targets, the window-wide
            // description is returned. Columns 24 to 27 get fixed resource texts instead of the
            // target's own text.
            string szRef = this.m_stWndInfo.szDescription;

            if (0 != wUnitKind)
            {
                // Only the first target with the requested ID is used; the break stops the search
                // there.
                foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET stTarget in this.m_stWndInfo.stCommTarget)
                {
                    if (wUnitKind == stTarget.dwTargetID)
                    {
                        if ((int)ColName.ConnectionTimeOut == (int)iCol)
                        {
                            szRef = (Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID.DND_TARGET_CONNECTION_TIMEOUT));
                        }
                        else if ((int)ColName.RetryCount == (int)iCol)
                        {
                            szRef = (Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID.DND_TARGET_RETRY_COUNT));
                        }
                        else if ((int)ColName.AbnormalitMonitoringTime == (int)iCol)
                        {
                            szRef = (Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID.DND_TARGET_ABNORMAL_TIME));
                        }
                        else if ((int)ColName.Comment == (int)iCol)
                        {
                            szRef = (Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID.DND_TARGET_COMMENT));
                        }
                        else
                        {
                            // Columns other than 24 to 27 take the target's own description text.
                            szRef = stTarget.szDescription;
                        }
                        break;
                    }
                }
            }
            return szRef;
        }
        /// <summary>
        /// 入力タイプを返す
        /// </summary>
        /// <param name="iCol">カラム番号</param>
        /// <param name="szEditValue">セルの編集値一覧</param>
        /// <returns>実行結果</returns>
        public ushort GetInputType(int iCol, string[] szEditValue)
        {
            // Maps a grid column to an input type code, and an unknown column gives 0. Code 11
            // marks a block address cell, which the start and end checks recognise through
            // iInputType.
            ushort wRef = 0;

            switch (iCol)
            {
                case 1:
                    wRef = 1;
                    break;
                case 2:
                    wRef = 2;
                    break;
                case 3:
                // ColName starts at 24, so these case labels are 24 to 26 and Comment is 27. They
                // must not collide with the literal column numbers.
                case (int)ColName.ConnectionTimeOut: // 接続タイムアウト設定
                case (int)ColName.RetryCount: // リトライ回数設定
                case (int)ColName.AbnormalitMonitoringTime: // 異常監視時間
                    wRef = 3;
                    break;
                case 4:
                case 6:
                    wRef = 4;
                    break;
                case 5:
                case 12:
                case 20:
                    wRef = 9;
                    break;
                case 7:
                    wRef = 5;
                    break;
                case 8:
                case 10:
                case 11:
                case 14:
                case 15:
                case 16:
                    wRef = 6;
                    break;
                case 9:
                case 13:
                    wRef = 7;
                    break;
                case 17:
                case 21:
                    wRef = 8;
                    break;
                case (int)ColName.Comment: // コメント
                    wRef = 10;
                    break;
                // The word device number cells use type 11 only when BlockAddressCellJudgement
                // finds a block address device for them.
                case 18:
                case 19:
                case 22:
                case 23:
                    {
                        // ブロックアドレス入力対象のデバイス番号セル
                        if (true == BlockAddressCellJudgement(iCol, szEditValue))
                        {
                            wRef = 11;
                        }
                        else
                        {
                            // Without a block address device, these cells fall back to type 6, the
                            // same code that the bit start and end columns use.
                            wRef = 6;
                        }
                    }
                    break;
                default:
                    wRef = 0;
                    break;
            }
            return wRef;
        }
        /// <summary>
        /// コンボ選択文字列を返す
        /// </summary>
        /// <param name="szEditString">セルの編集値一覧</param>
        /// <param name="iCol">カラム番号</param>
        /// <returns>実行結果</returns>
        public string GetComboSelection(string[] szEditString, int iCol)
        {
            // The leading " |" gives a blank first choice. The communication setting and station
            // number lists have no blank and no trailing separator.
            string comboSelection = " |";  // 先頭は空白とする

            switch (iCol)
            {
                // The pattern list keeps the blank first choice and ends with a trailing '|'.
                case 1: // 通信パターン
                    foreach (ST_PARAM_WNDINFO_COMBO info in this.m_stWndInfo.stConnectPatternCombo)
                    {
                        comboSelection = comboSelection + info.szItemName + "|";
                    }
                    break;
                case 2: // 通信設定
                    // The leading blank is dropped here, so this list offers no empty choice.
                    comboSelection = string.Empty;
                    foreach (ST_PARAM_WNDINFO_COMBO info in this.m_stWndInfo.stCommSettingCombo)
                    {
                        comboSelection += info.szItemName;
                        // The separator is skipped for an item that Equals the list's last
                        // element. Last() is reached only inside the loop, so an empty list gives
                        // an empty string without throwing.
                        if (false == info.Equals(this.m_stWndInfo.stCommSettingCombo.Last()))
                        {
                            comboSelection += "|";
                        }
                    }
                    break;
                case 7: // 局番
                    comboSelection = string.Empty;
                    foreach (ST_PARAM_WNDINFO_COMBO info in this.m_stWndInfo.stPLCNoCombo)
                    {
                        comboSelection += info.szItemName;
                        if (false == info.Equals(this.m_stWndInfo.stPLCNoCombo.Last()))
                        {
                            comboSelection += "|";
                        }
                    }
                    break;
                case 9: // 送信元ビットデバイス
                    {
                        // In a read pattern the source belongs to the partner named in column 4,
                        // and only devices marked for reading are listed. In a write pattern the
                        // source is the host device list.
                        if (IsReadPattern(szEditString[1]))
                        {
                            // The partner is the target whose ID matches the kind value of the
                            // column 4 text. The host text gives 0 and matches only a target with
                            // ID 0.
                            uint dwUnitKindValue = GetTargetUnitKindValue(szEditString[4]);
                            foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET target in this.m_stWndInfo.stCommTarget)
                            {
                                if (dwUnitKindValue == target.dwTargetID)
                                {
                                    foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO stDevInfo in target.transBitDevice)
                                    {
                                        if (stDevInfo.isForRead())
                                        {
                                            comboSelection = comboSelection + stDevInfo.szDevName + "|";
                                        }
                                    }
                                    // The search stops at the first target with the matching ID.
                                    break;
                                }
                            }
                        }
                        else if (IsWritePattern(szEditString[1]))
                        {
                            // Host devices are listed without a read or write filter.
                            foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO stDevInfo in this.m_stWndInfo.hostTransBitDevice)
                            {
                                comboSelection = comboSelection + stDevInfo.szDevName + "|";
                            }
                        }
                        break;
                    }
                case 13: // 送信先ビットデバイス
                    {
                        // In a read pattern the destination is the host, and the host bit list
                        // leaves out the six device codes tested below.
                        if (IsReadPattern(szEditString[1]))
                        {
                            foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO stDevInfo in this.m_stWndInfo.hostTransBitDevice)
                            {
                                // 読出時、タイマ/カウンタの接点・コイル以外が選択可能
                                if ((DevicePCode.DevicePCode_TS != stDevInfo.dwDevCode)
                                    && (DevicePCode.DevicePCode_TC != stDevInfo.dwDevCode)
                                    && (DevicePCode.DevicePCode_STS != stDevInfo.dwDevCode)
                                    && (DevicePCode.DevicePCode_STC != stDevInfo.dwDevCode)
                                    && (DevicePCode.DevicePCode_CS != stDevInfo.dwDevCode)
                                    && (DevicePCode.DevicePCode_CC != stDevInfo.dwDevCode))
                                {
                                    comboSelection = comboSelection + stDevInfo.szDevName + "|";
                                }
                            }
                        }
                        else if (IsWritePattern(szEditString[1]))
                        {
                            // In a write pattern the destination is the partner named in column 6,
                            // limited to devices marked for writing.
                            uint dwUnitKindValue = GetTargetUnitKindValue(szEditString[6]);
                            foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET target in this.m_stWndInfo.stCommTarget)
                            {
                                if (dwUnitKindValue == target.dwTargetID)
                                {
                                    foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO stDevInfo in target.transBitDevice)
                                    {
                                        // 書込の場合
                                        if (stDevInfo.isForWrite())
                                        {
                                            comboSelection = comboSelection + stDevInfo.szDevName + "|";
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                        break;
                    }
                case 17: // 送信元ワードデバイス
                    {
                        if (IsReadPattern(szEditString[1]))
                        {
                            // Word sources follow the same rule as bit sources, using the
                            // partner's word list instead of its bit list.
                            uint dwUnitKindValue = GetTargetUnitKindValue(szEditString[4]);
                            foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET target in this.m_stWndInfo.stCommTarget)
                            {
                                if (dwUnitKindValue == target.dwTargetID)
                                {
                                    foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO stDevInfo in target.transWordDevice)
                                    {
                                        if (stDevInfo.isForRead())
                                        {
                                            comboSelection = comboSelection + stDevInfo.szDevName + "|";
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                        else if (IsWritePattern(szEditString[1]))
                        {
                            foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO stDevInfo in this.m_stWndInfo.hostTransWordDevice)
                            {
                                comboSelection = comboSelection + stDevInfo.szDevName + "|";
                            }
                        }
                        break;
                    }
                case 21: // 送信先ワードデバイス
                    {
                        if (IsReadPattern(szEditString[1]))
                        {
                            // Unlike the bit destination list, the host word list is offered
                            // unfiltered in a read pattern.
                            foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO stDevInfo in this.m_stWndInfo.hostTransWordDevice)
                            {
                                comboSelection = comboSelection + stDevInfo.szDevName + "|";
                            }
                        }
                        else if (IsWritePattern(szEditString[1]))
                        {
                            uint dwUnitKindValue = GetTargetUnitKindValue(szEditString[6]);
                            foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET target in this.m_stWndInfo.stCommTarget)
                            {
                                if (dwUnitKindValue == target.dwTargetID)
                                {
                                    foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO stDevInfo in target.transWordDevice)
                                    {
                                        // 書込の場合
                                        if (stDevInfo.isForWrite())
                                        {
                                            comboSelection = comboSelection + stDevInfo.szDevName + "|";
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                        break;
                    }
                // Columns without a combo get an empty string. A pattern text that is neither read
                // nor write leaves the device columns with only the blank choice.
                default:
                    comboSelection = string.Empty;
                    break;
            }
            return comboSelection;
        }
        /// <summary>
        /// デバイスの表示基数を返す
        /// </summary>
        /// <param name="szEditString">セルの編集値一覧</param>
        /// <param name="iCol">カラム番号</param>
        /// <returns></returns>
        public ushort GetDeviceRadix(string[] szEditString, int iCol)
        {
            // Radix 10 is both the default and the result for any device that is not found in the
            // list searched.
            ushort radix = 10;
            string szDeviceString = string.Empty;
            // Each start/end column takes its device name from the device column that precedes it:
            // 9, 13, 17 or 21. Any other column uses radix 10.
            switch (iCol)
            {
                case 10: // 送信元ビットデバイス先頭番号
                case 11: // 送信元ビットデバイス最終番号
                    szDeviceString = szEditString[9];
                    break;
                case 14: // 送信先ビットデバイス先頭番号
                case 15: // 送信先ビットデバイス最終番号
                    szDeviceString = szEditString[13];
                    break;
                case 18: // 送信元ワードデバイス先頭番号
                case 19: // 送信元ワードデバイス最終番号
                    szDeviceString = szEditString[17];
                    break;
                case 22: // 送信先ワードデバイス先頭番号
                case 23: // 送信先ワードデバイス最終番号
                    szDeviceString = szEditString[21];
                    break;
                default:
                    return 10;
            }

            // Read patterns look up sources on the partner (column 4) and destinations on the
            // host. Write patterns reverse this and use column 6 for the partner. A device that is
            // not found keeps radix 10.
            if (IsReadPattern(szEditString[1]))
            {
                switch (iCol)
                {
                    case 10:
                    case 11:
                        {
                            uint dwUnitKindValue = GetTargetUnitKindValue(szEditString[4]);

                            foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET target in this.m_stWndInfo.stCommTarget)
                            {
                                if (dwUnitKindValue == target.dwTargetID)
                                {
                                    foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO info in target.transBitDevice)
                                    {
                                        if (szDeviceString == info.szDevName)
                                        {
                                            // 対象デバイスの設定値表示基数をセット
                                            radix = (ushort)info.dwRadix;
                                            break;
                                        }
                                    }
                                    // The outer break stops at the first target with the matching
                                    // ID, even when its list lacked the device.
                                    break;
                                }
                            }
                        }
                        break;
                    case 18:
                    case 19:
                        {
                            uint dwUnitKindValue = GetTargetUnitKindValue(szEditString[4]);

                            foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET target in this.m_stWndInfo.stCommTarget)
                            {
                                if (dwUnitKindValue == target.dwTargetID)
                                {
                                    foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO info in target.transWordDevice)
                                    {
                                        if (szDeviceString == info.szDevName)
                                        {
                                            // 対象デバイスの設定値表示基数をセット
                                            radix = (ushort)info.dwRadix;
                                            break;
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                        break;
                    case 14:
                    case 15:
                        {
                            foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO info in this.m_stWndInfo.hostTransBitDevice)
                            {
                                if (szDeviceString == info.szDevName)
                                {
                                    // 対象デバイスの設定値表示基数をセット
                                    radix = (ushort)info.dwRadix;
                                    break;
                                }
                            }
                        }
                        break;
                    case 22:
                    case 23:
                        {
                            foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO info in this.m_stWndInfo.hostTransWordDevice)
                            {
                                if (szDeviceString == info.szDevName)
                                {
                                    // 対象デバイスの設定値表示基数をセット
                                    radix = (ushort)info.dwRadix;
                                    break;
                                }
                            }
                        }
                        break;
                }
            }
            else if (IsWritePattern(szEditString[1]))
            {
                // In a write pattern, sources come from the host lists and destinations from the
                // partner named in column 6.
                switch (iCol)
                {
                    case 10:
                    case 11:
                        {
                            foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO info in this.m_stWndInfo.hostTransBitDevice)
                            {
                                if (szDeviceString == info.szDevName)
                                {
                                    // 対象デバイスの設定値表示基数をセット
                                    radix = (ushort)info.dwRadix;
                                    break;
                                }
                            }
                        }
                        break;
                    case 18:
                    case 19:
                        {
                            foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO info in this.m_stWndInfo.hostTransWordDevice)
                            {
                                if (szDeviceString == info.szDevName)
                                {
                                    // 対象デバイスの設定値表示基数をセット
                                    radix = (ushort)info.dwRadix;
                                    break;
                                }
                            }

                        }
                        break;
                    case 14:
                    case 15:
                        {
                            uint dwUnitKindValue = GetTargetUnitKindValue(szEditString[6]);

                            foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET target in this.m_stWndInfo.stCommTarget)
                            {
                                if (dwUnitKindValue == target.dwTargetID)
                                {
                                    foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO info in target.transBitDevice)
                                    {
                                        if (szDeviceString == info.szDevName)
                                        {
                                            // 対象デバイスの設定値表示基数をセット
                                            radix = (ushort)info.dwRadix;
                                            break;
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                        break;
                    case 22:
                    case 23:
                        {
                            uint dwUnitKindValue = GetTargetUnitKindValue(szEditString[6]);

                            foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET target in this.m_stWndInfo.stCommTarget)
                            {
                                if (dwUnitKindValue == target.dwTargetID)
                                {
                                    foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO info in target.transWordDevice)
                                    {
                                        if (szDeviceString == info.szDevName)
                                        {
                                            // 対象デバイスの設定値表示基数をセット
                                            radix = (ushort)info.dwRadix;
                                            break;
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                        break;
                }
            }
            // A pattern text that is neither read nor write also returns 10.
            return radix;
        }

        /// <summary>
        /// 「通信パターン」を読み出しとする場合に True を返します
        /// </summary>
        /// <param name="szCommunicatePattern">通信パターンの名称</param>
        /// <returns></returns>
        public bool IsReadPattern(string szCommunicatePattern)
        {
            foreach (ST_PARAM_WNDINFO_COMBO info in this.m_stWndInfo.stConnectPatternCombo)
            {
                // The first combo item whose name equals the text decides. String.Equals compares
                // ordinally and is case-sensitive.
                if (true == info.szItemName.Equals(szCommunicatePattern))
                {
                    // Item ID 0 means read and 1 means write. An unknown pattern name makes both
                    // checks false.
                    return (0 == info.dwItemID);
                }
            }
            return false;
        }

        /// <summary>
        /// 「通信パターン」を書き込みとする場合に True を返します
        /// </summary>
        /// <param name="szCommunicatePattern">通信パターンの名称</param>
        /// <returns></returns>
        public bool IsWritePattern(string szCommunicatePattern)
        {
            foreach (ST_PARAM_WNDINFO_COMBO info in this.m_stWndInfo.stConnectPatternCombo)
            {
                if (true == info.szItemName.Equals(szCommunicatePattern))
                {
                    // Only item ID 1 counts as write.
                    return (1 == info.dwItemID);
                }
            }
            return false;
        }

        /// <summary>
        /// 通信パターンの文字列を返します
        /// </summary>
        /// <param name="dwCommPattern">通信パターンの値</param>
        /// <returns></returns>
        public string GetCommPatternString(uint dwCommPattern)
        {
            // The lookups between combo value and text return the first match. An unknown value
            // gives an empty string, and an unknown text gives 0.
            int itemIndex = this.m_stWndInfo.stConnectPatternCombo.FindIndex(info => dwCommPattern == info.dwItemID);
            if (-1 != itemIndex)
            {
                return this.m_stWndInfo.stConnectPatternCombo[itemIndex].szItemName;
            }

            return string.Empty;
        }

        /// <summary>
        /// 通信パターンの値を返します
        /// </summary>
        /// <param name="szCommPattern">通信パターンの文字列</param>
        /// <returns></returns>
        public uint GetCommPatternValue(string szCommPattern)
        {
            // The lookup uses ==, an ordinal comparison, and returns the ID of the first item
            // whose name matches.
            int itemIndex = this.m_stWndInfo.stConnectPatternCombo.FindIndex(info => szCommPattern == info.szItemName);
            if (-1 != itemIndex)
            {
                return this.m_stWndInfo.stConnectPatternCombo[itemIndex].dwItemID;
            }
            return 0;
        }

        /// <summary>
        /// 通信設定の文字列を返します
        /// </summary>
        /// <param name="dwCommSettingType">通信設定の値</param>
        /// <returns></returns>
        public string GetCommSettingTypeString(uint dwCommSettingType)
        {
            // This is the same lookup as for the pattern text, over the communication setting
            // combo.
            int itemIndex = this.m_stWndInfo.stCommSettingCombo.FindIndex(info => dwCommSettingType == info.dwItemID);
            if (-1 != itemIndex)
            {
                return this.m_stWndInfo.stCommSettingCombo[itemIndex].szItemName;
            }

            return string.Empty;
        }

        /// <summary>
        /// 通信設定の値を返します
        /// </summary>
        /// <param name="szCommSettingType">通信設定の文字列</param>
        /// <returns></returns>
        public uint GetCommSettingTypeValue(string szCommSettingType)
        {
            int itemIndex = this.m_stWndInfo.stCommSettingCombo.FindIndex(info => szCommSettingType == info.szItemName);
            if (-1 != itemIndex)
            {
                return this.m_stWndInfo.stCommSettingCombo[itemIndex].dwItemID;
            }
            return 0;
        }

        /// <summary>
        /// 自局局番の文字列を返します
        /// </summary>
        /// <param name="dwPLCNo">自局局番の値</param>
        /// <returns></returns>
        public string GetPLCNoString(uint dwPLCNo)
        {
            // This is the same lookup, over the station number combo.
            int PLCCombindex2 = this.m_stWndInfo.stPLCNoCombo.FindIndex(info => dwPLCNo == info.dwItemID);
            if (-1 != PLCCombindex2)
            {
                return this.m_stWndInfo.stPLCNoCombo[PLCCombindex2].szItemName;
            }
            return string.Empty;
        }

        /// <summary>
        /// 自局局番の値を返します
        /// </summary>
        /// <param name="szPlcNo">自局局番の文字列</param>
        /// <returns></returns>
        public uint GetPLCNoValue(string szPlcNo)
        {
            int itemIndex = this.m_stWndInfo.stPLCNoCombo.FindIndex(info => szPlcNo == info.szItemName);
            if (-1 != itemIndex)
            {
                return this.m_stWndInfo.stPLCNoCombo[itemIndex].dwItemID;
            }
            return 0;
        }

        /// <summary>
        /// 設定値の値に文字列を返します
        /// </summary>
        /// <param name="szValue">設定値の文字列</param>
        /// <param name="wWordInputType">設定値入力種別</param>
        /// <returns></returns>
        public uint GetSettingValueValue(string szValue, ushort wWordInputType = 10)
        {
            // wWordInputType selects the radix of the text: 10 (the default) for decimal, 8 for
            // octal, and anything else for hexadecimal.
            uint settingValue = 0;
            // Parse failures return 0. Types other than 10 or 8 are read as hexadecimal, so "1F"
            // gives 31.
            if (string.Empty == szValue)
            {
                return settingValue;
            }
            if (10 == wWordInputType)
            {
                // TryParse leaves 0 in settingValue when the text does not parse, so invalid text
                // returns 0.
                UInt32.TryParse(szValue, out settingValue);
            }
            else if (8 == wWordInputType)
            {
                try
                {
                    // Octal text such as "17" gives 15. Text with a digit 8 or 9 throws, and the
                    // caught exception leaves 0.
                    settingValue = Convert.ToUInt32(szValue, 8);
                }
                catch
                {
                    // 何もしない
                }
            }
            else
            {
                // Hexadecimal text is parsed without a 0x prefix, so "1F" works but "0x1F" leaves
                // 0.
                UInt32.TryParse(szValue, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.CurrentCulture, out settingValue);
            }

            return settingValue;
        }

        /// <summary>
        /// デバイスコードの文字列を返します
        /// </summary>
        /// <param name="szDevString">デバイスコードのテキストボックスの文字列</param>
        /// <param name="stDevInfo">デバイス情報リスト</param>
        /// <returns></returns>
        public string GetDevCodeString(string szDevString, List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> stDevInfo, bool bTransHost)
        {
            // Host strings are decoded by the device analyzer, and partner strings are split
            // against the known names in stDevInfo.
            if (bTransHost)
            {
                byte cDevCode = 0;
                byte cBitSpec = 0;
                uint dwDevNo = 0;
                uint dwDevNoInEx = 0;
                ushort wKeyIndex = 0;
                ushort wStationNo = 0;
                byte cBuffIndex = 0;
                byte cReadCmdIndex = 0;

                using (CDeviceAnalyzerProxy devAna = new CDeviceAnalyzerProxy())
                {
                    // The analyzer fills all its outputs through ref parameters, and the using
                    // block disposes the proxy right after the call.
                    devAna.GetEDeviceCode(szDevString, ref cDevCode, ref cBitSpec, ref dwDevNo, ref dwDevNoInEx, ref wKeyIndex, ref wStationNo, ref cBuffIndex, ref cReadCmdIndex);
                }

                ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO devInfo = new ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO();
                // Only the device code from the analyzer is used to find the name; the other
                // outputs are discarded.
                if (GetDeviceInfo((uint)cDevCode, stDevInfo, ref devInfo))
                {
                    // The analyzer's byte code is widened to uint to match dwDevCode in the device
                    // list.
                    return devInfo.szDevName;
                }
            }
            else
            {
                string szDevCode = string.Empty;
                string szDevAddress = string.Empty;
                if (SplitDeviceNameAndAddress(szDevString, stDevInfo, ref szDevCode, ref szDevAddress))
                {
                    // Only the name part is returned; the address part found by the split is not
                    // used.
                    return szDevCode;
                }
            }
            // The result is empty when the host code is not in the list or the partner text does
            // not split.
            return string.Empty;
        }

        /// <summary>
        /// デバイス番号を文字列に変換して返します
        /// </summary>
        /// <param name="szDeviceCode">デバイスコード</param>
        /// <param name="dwDeviceAddress">デバイス番号</param>
        /// <param name="stDevInfo">デバイス情報リスト</param>
        /// <returns></returns>
        public string GetDeviceAddressString(string szDeviceCode, uint dwDeviceAddress, List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> stDevInfo)
        {
            ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO devInfo = new ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO();
            GetDeviceInfo(szDeviceCode, stDevInfo, ref devInfo);
            string szDeviceString = string.Empty;
            if (10 == devInfo.dwRadix)
            {
                szDeviceString = dwDeviceAddress.ToString();
            }
            else if (8 == devInfo.dwRadix)
            {
                // Octal numbers are written without padding, so 64 becomes "100".
                szDeviceString = Convert.ToString(dwDeviceAddress, 8);
            }
            else if (16 == devInfo.dwRadix)
            {
                // Hexadecimal numbers are padded to five digits, so 255 is shown as "000FF".
                // Radixes other than 8 and 16 fall back to decimal.
                szDeviceString = dwDeviceAddress.ToString("X5");
            }
            else
            {
                szDeviceString = dwDeviceAddress.ToString();
            }
            return szDeviceString;
        }

        /// <summary>
        /// 通信デバイスを文字列に変換して返します
        /// </summary>
        /// <param name="szDevString">通信デバイスを含む文字列</param>
        /// <param name="stDevInfo">デバイス情報リスト</param>
        /// <param name="bUnitKindHost">ホストの場合はTrue</param>
        /// <returns></returns>
        public string GetDeviceAddressString(string szDevString, List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> stDevInfo, bool bUnitKindHost)
        {
            // Rebuilds the address part of a full device string in the device's own radix and
            // padding; the device name is not part of the result.
            string szDevName = string.Empty;
            string szDevAddress = string.Empty;
            uint dwDevNo = 0;

            if (bUnitKindHost)
            {
                CDeviceAnalyzerProxy devAna = new CDeviceAnalyzerProxy();
                // A host string that the analyzer does not recognise returns the empty address.
                if (devAna.IsDeviceString(szDevString))
                {
                    string code = string.Empty;
                    string value = string.Empty;
                    code = GetDevCodeString(szDevString, stDevInfo, true);
                    // The analyzer's device number is cast to uint before formatting.
                    dwDevNo = (uint)devAna.GetDeviceNo(szDevString);
                    szDevAddress = GetDeviceAddressString(code, dwDevNo, stDevInfo);
                }
            }
            else
            {
                bool parsed = false;
                if (SplitDeviceNameAndAddress(szDevString, stDevInfo, ref szDevName, ref szDevAddress))
                {
                    ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO stOutDev = new ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO();
                    GetDeviceInfo(szDevName, stDevInfo, ref stOutDev);
                    // The radix comes from the matched device. SplitDeviceNameAndAddress has
                    // already checked that the address parses in that radix, so this conversion
                    // repeats a check that succeeded.
                    dwDevNo = Convert.ToUInt32(szDevAddress, (int)stOutDev.dwRadix);
                    parsed = true;
                }
                // Text that does not split into a known device and a valid address is returned as
                // the still-empty address.
                if (false == parsed)
                {
                    return szDevAddress;
                }

                // Reformatting applies the radix padding, so a radix 16 device entered as "FF"
                // comes back as "000FF".
                szDevAddress = GetDeviceAddressString(szDevName, dwDevNo, stDevInfo);
            }
            return szDevAddress;
        }

        /// <summary>
        /// デバイス番号をuint値に変換して返します
        /// </summary>
        /// <param name="szDeviceCode">デバイスコード</param>
        /// <param name="szDeviceAddress">デバイス番号</param>
        /// <param name="stDevInfo">デバイス情報リスト</param>
        /// <returns></returns>
        public uint GetDeviceAddressValue(string szDeviceCode, string szDeviceAddress, List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> stDevInfo)
        {
            // When the name is unknown, devInfo stays as constructed. Whatever radix it then
            // holds, values other than 8 and 16 are read as decimal.
            ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO devInfo = new ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO();
            GetDeviceInfo(szDeviceCode, stDevInfo, ref devInfo);
            uint dwDeviceAddress = 0;
            // Parse failures leave 0 in every radix; octal uses Convert because uint.TryParse has
            // no octal style.
            if (10 == devInfo.dwRadix)
            {
                uint.TryParse(szDeviceAddress, out dwDeviceAddress);
            }
            else if (8 == devInfo.dwRadix)
            {
                try
                {
                    dwDeviceAddress = Convert.ToUInt32(szDeviceAddress, 8);
                }
                catch
                {
                }
            }
            else if (16 == devInfo.dwRadix)
            {
                // Hexadecimal text such as "000FF" gives 255; a 0x prefix is not accepted.
                uint.TryParse(szDeviceAddress, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.CurrentCulture, out dwDeviceAddress);
            }
            else
            {
                uint.TryParse(szDeviceAddress, out dwDeviceAddress);
            }

            return dwDeviceAddress;
        }

        /// <summary>
        /// デバイス番号を文字列に変換して返します
        /// </summary>
        /// <param name="szDeviceCode">デバイスコード</param>
        /// <param name="szDeviceAddress">デバイス番号</param>
        /// <param name="stDevInfo">デバイス情報リスト</param>
        /// <returns></returns>
        public string GetDeviceAddressString(string szDeviceCode, string szDeviceAddress, List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> stDevInfo)
        {
            // Empty or null addresses are returned unchanged so that blank cells stay blank
            // instead of becoming "0".
            if (true == string.IsNullOrEmpty(szDeviceAddress))
            {
                return szDeviceAddress;
            }
            // Parsing and reformatting normalise the text. For radix 16, "ff" becomes "000FF", and
            // for radix 10, "007" becomes "7".
            uint dwDeviceAddress = GetDeviceAddressValue(szDeviceCode, szDeviceAddress, stDevInfo);
            return GetDeviceAddressString(szDeviceCode, dwDeviceAddress, stDevInfo);
        }

        /// <summary>
        /// 転送するポイントの文字列を返す。
        /// </summary>
        ///  <param name="dwSendPoint">送信先相手局デバイス点数。（転送５点履歴モードの場合の定義値は５とする）</param>
        ///  <param name="bBitDevice">ビットデバイス点数</param>
        public string GetTransferPointString(uint dwSendPoint, bool bBitDevice)
        {
            if (bBitDevice)
            {
                // A bit count is stored in words and shown in bits: 2 becomes "32".
                return (dwSendPoint * 16).ToString();
            }
            else
            {
                // Word counts are stored and shown unchanged.
                return dwSendPoint.ToString();
            }
        }

        /// <summary>
        /// 転送するポイントをuintに変換して返す。
        /// </summary>
        /// <param name="szPoint">テキストボックスの文字列</param>
        /// <param name="bBitDevice">ビットデバイスのフラグ</param>
        public uint GetTransferPointValue(string szPoint, bool bBitDevice)
        {
            ulong ulPoint = 0;
            if (ulong.TryParse(szPoint, out ulPoint))
            {
                if (bBitDevice)
                {
                    // This is the inverse of GetTransferPointString. Division truncates, so "20"
                    // bits becomes 1 word.
                    ulPoint = ulPoint / 16;
                }
            }
            // In an unchecked context the cast to uint keeps only the low 32 bits of a parsed
            // value larger than UInt32.MaxValue. Text that does not parse gives 0.
            return (uint)ulPoint;
        }

        /// <summary>
        /// 転送するポイントをuintに変換して返す。
        /// </summary>
        /// <param name="szPoint">テキストボックスの文字列</param>
        public uint GetTransferPointValue(string szPoint)
        {
            // This overload never divides by 16, so bit counts stay in bits; callers convert them
            // with the bit/word factor and the lot.
            uint dwPoint = 0;
            uint.TryParse(szPoint, out dwPoint);
            return dwPoint;
        }

        /// <summary>
        /// ラベル設定に格納されるデバイス記述を返す
        /// </summary>
        /// <param name="szDevCode">デバイスコードの値</param>
        /// <param name="szDevAddr">デバイスアドレスの値</param>
        /// <param name="stDevInfo">デバイス情報リスト</param>
        /// <param name="dwIONo">ユニットの入出力番号</param>
        /// <param name="stCommTarget">相手局ユニット情報</param>
        /// <returns></returns>
        public string GetLabelDeviceString(string szDevCode, string szDevAddr,
            List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> stDevInfo, uint dwIONo, ST_PARAM_SIM_CPU_COMM_TRANS_TARGET stCommTarget)
        {
            // The hardware information provider is fetched through a new ServiceProvider on every
            // call.
            IHWInfoProvider hwInfoProvider;
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService(out hwInfoProvider);
            // Support item 11400 selects whether the IO number is used as given (1) or divided by
            // 16 for the G device.
            int iFileConversion = hwInfoProvider.GetSupportInfo(1, 11400);

            //入出力デバイスの判定
            if (false == stCommTarget.bCommTransSetting)
            {
                // These nine device codes have their label text normalised with NormalizeTC
                // instead of Normalize.
                List<uint> ListIO = new List<uint>();
                ListIO.Add((uint)DevicePCode.DevicePCode_TC);
                ListIO.Add((uint)DevicePCode.DevicePCode_TS);
                ListIO.Add((uint)DevicePCode.DevicePCode_TN);
                ListIO.Add((uint)DevicePCode.DevicePCode_CC);
                ListIO.Add((uint)DevicePCode.DevicePCode_CS);
                ListIO.Add((uint)DevicePCode.DevicePCode_CN);
                ListIO.Add((uint)DevicePCode.DevicePCode_STS);
                ListIO.Add((uint)DevicePCode.DevicePCode_STC);
                ListIO.Add((uint)DevicePCode.DevicePCode_STN);

                ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO stOutDev = new ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO();
                // When the device is not in the list, control falls through to return the bare
                // device code.
                if (true == GetDeviceInfo(szDevCode, stDevInfo, ref stOutDev))
                {
                    // The G device is written through the analyzer with DevicePCode_EXTU as the
                    // second code and an IO value derived from dwIONo.
                    if ((uint)DevicePCode.DevicePCode_G == stOutDev.dwDevCode)//DevicePCode_G
                    {
                        //入出力番号の算出
                        uint dwValue = 0;
                        if (1 == iFileConversion)
                        {
                            dwValue = dwIONo;
                        }
                        else
                        {
                            // An IO number of UInt32.MaxValue is not divided and keeps the value
                            // 0. Other numbers are divided by 16, so 0x40 becomes 4.
                            if (UInt32.MaxValue == dwIONo)
                            {
                            }
                            else
                            {
                                dwValue = dwIONo / 16;
                            }
                        }

                        uint devNo = 0;
                        // The address is parsed as decimal whatever the device radix, and text
                        // that does not parse gives device number 0.
                        UInt32.TryParse(szDevAddr, out devNo);
                        using (CDeviceAnalyzerProxy devAna = new CDeviceAnalyzerProxy())
                        {
                            return devAna.GetDeviceString((byte)stOutDev.dwDevCode, DevicePCode.DevicePCode_EXTU, devNo, dwValue, false, (byte)0);
                        }
                    }
                    else if (ListIO.Contains(stOutDev.dwDevCode))
                    {
                        using (CDeviceAnalyzerProxy devAna = new CDeviceAnalyzerProxy())
                        {
                            return devAna.NormalizeTC(szDevCode + szDevAddr);
                        }
                    }
                    else
                    {
                        using (CDeviceAnalyzerProxy devAna = new CDeviceAnalyzerProxy())
                        {
                            // All remaining devices are joined as name plus address and normalised
                            // by the analyzer.
                            return devAna.Normalize(szDevCode + szDevAddr);
                        }
                    }
                }
            }
            else
            {
                ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO stOutDev = new ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO();
                if (true == GetDeviceInfo(szDevCode, stDevInfo, ref stOutDev))
                {
                    ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO stBlockAddressDevInfo = new ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO();
                    // For transfer settings, a block address device is re-encoded from the device
                    // radix into the radix its utility data expects.
                    if (GetBlockAddressDevInfo(stCommTarget.dwTransUnitKind, stOutDev.dwDevCode, ref stBlockAddressDevInfo))
                    {
                        ulong ullValue = 0;
                        if (16 == stOutDev.dwRadix)
                        {
                            // A device radix other than 16 or 10 leaves ullValue at 0.
                            ullValue = BlockAddress.ToValue(szDevAddr, BaseNumber.Hex);
                        }
                        else if (10 == stOutDev.dwRadix)
                        {
                            ullValue = BlockAddress.ToValue(szDevAddr, BaseNumber.Decimal);
                        }

                        if (16 == stBlockAddressDevInfo.iUtilityDataRadix)
                        {
                            // Neither "X" nor "D" pads the output. A utility radix other than 10
                            // or 16 leaves the address text as entered.
                            szDevAddr = ullValue.ToString("X");
                        }
                        else if (10 == stBlockAddressDevInfo.iUtilityDataRadix)
                        {
                            szDevAddr = ullValue.ToString("D");
                        }
                    }
                    else if (16 == stOutDev.dwRadix)
                    {
                        uint dwFinalValue = 0;
                        // Only text that parses as hexadecimal is rewritten, in upper case without
                        // leading zeros, so "00ff" becomes "FF" before the letter check below.
                        if (UInt32.TryParse(szDevAddr, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.CurrentCulture, out dwFinalValue))
                        {
                            szDevAddr = dwFinalValue.ToString("X");
                            // A hexadecimal address that begins with a letter gets a leading "0",
                            // so "FF" becomes "0FF". The prefix keeps the letter from joining the
                            // device name when the code and the address are concatenated.
                            if ((szDevAddr.Length > 0) && (Regex.IsMatch(szDevAddr.Substring(0, 1), "^[A-F]+$")))
                            {
                                szDevAddr = "0" + szDevAddr;
                            }
                        }
                    }
                    // Transfer labels are always name plus address. For other radixes the address
                    // text is passed through as entered.
                    return szDevCode + szDevAddr;
                }
            }
            // When the device is not found, or a non-transfer label has no match, only the device
            // code is returned.
            return szDevCode;
        }

        /// <summary>
        ///  通信対象文字列からユニット種別値を取得します。
        /// </summary>
        /// <param name="szTarget">通信対象</param>
        /// <returns>ユニット種別値</returns>
        public uint GetTargetUnitKindValue(string szTarget)
        {
            string szHost = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID.HOST_UNIT);
            // The host text maps to 0. Partner names are tried longest first, so a name that is a
            // prefix of another cannot take its match.
            if (szTarget.Equals(szHost))
            {
                return 0;
            }
            else
            {
                // The name table is rebuilt from the current targets on every call.
                Dictionary<uint, string> targetDictionary = new Dictionary<uint, string>();
                foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET target in this.m_stWndInfo.stCommTarget)
                {
                    // Dictionary.Add throws ArgumentException if two targets share a dwTargetID.
                    targetDictionary.Add(target.dwTargetID, target.szTargetName);
                }
                targetDictionary = targetDictionary.OrderByDescending(tar => tar.Value.Length).ToDictionary(tar => tar.Key, tar => tar.Value);

                foreach (KeyValuePair<uint, string> target in targetDictionary)
                {
                    // StartsWith without a comparison argument uses the current culture, so this
                    // match is culture-sensitive.
                    if (szTarget.StartsWith(target.Value))
                    {
                        return target.Key;
                    }
                }

                // The host slot text is matched by prefix only after no partner name has matched.
                szHost = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID.HOST_SLOT);
                if (szTarget.StartsWith(szHost))
                {
                    // Text that starts with the host slot label maps to the host unit ID from the
                    // window information, not to 0.
                    return this.m_stWndInfo.dwHostUnitID;
                }
            }

            // Text that matches nothing gives 0, the same value as the host unit text.
            return 0;
        }
        #endregion

        #region パブリックメソッド（非公開）
        /// <summary>
        /// デバイス名とデバイス番号を分割する
        /// </summary>
        /// <param name="szDeviceString">分割を行いたい文字列</param>
        /// <param name="szDeviceName">デバイス名分割結果を格納する変数</param>
        /// <param name="szAddress">デバイス番号分割結果を格納する変数</param>
        /// <returns></returns>
        private bool SplitDeviceNameAndAddress(string szDeviceString, List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> stDevInfo, ref string szDeviceName, ref string szAddress)
        {
            // Prefixes are tried from the longest down, and the first known name whose remainder
            // parses in that device's radix is taken. This lets a name that is also a prefix of a
            // longer name split correctly.
            for (int pos = szDeviceString.Length; pos >= 0; pos--)
            {
                // The first candidate is the whole string with an empty remainder, and each step
                // is one character shorter. With known names "S" and "SD", the text "SD10" tries
                // "SD10" and "SD1" without a match, then finds "SD" with remainder "10".
                string name = szDeviceString.Substring(0, pos);

                // デバイス情報格納変数
                ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO stOutDev = new ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO();

                if (GetDeviceInfo(name, stDevInfo, ref stOutDev))
                {
                    string address = szDeviceString.Substring(pos);

                    // Convert.ToUInt32 throws for a remainder that does not parse and for a radix
                    // outside 2, 8, 10 and 16. Either case moves on to a shorter prefix.
                    try
                    {
                        // デバイス番号がデバイスの基数で読み込めるかチェック
                        Convert.ToUInt32(address, (int)stOutDev.dwRadix);
                    }
                    catch
                    {
                        continue;
                    }

                    // The outputs are written only on success; on failure both keep the caller's
                    // values.
                    szDeviceName = name;
                    szAddress = address;
                    return true;
                }
            }
            // Returns false when no known name prefixes the text with a remainder that parses in
            // that device's radix.
            return false;
        }

        /// <summary>
        /// [入力単位]の確認（デバイス/デバイス先頭番号）のうち、デジットタイプのみ
        /// </summary>
        private uint CheckInputUnit_DeviceTopNo_DigitDevice(
            uint dwCommTarget,
            ushort wAssignMethod, bool bTransSrc, bool bBitDevice, string szDeviceCode, uint dwLot, string szDevicePoint, uint dwDevTopNo, string szDeviceLastNo, uint dwUnit, 
            List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> stDevInfo, ref string szReviceUnit, ref string szReviceValue)
        {
            // The digit start check runs in three stages: group ranges and unit, an optional
            // correction, then span checks that depend on the assignment method and direction.
            uint wRef = 0;

            uint dwDevCode = GetDeviceCodeFromDeviceName(szDeviceCode, stDevInfo);
            ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO stDigitDevInfo = new ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO();
            // The lookup result is not tested, because the caller reaches this helper only after
            // the same lookup succeeded.
            GetDigitDevInfo(dwCommTarget, dwDevCode, ref stDigitDevInfo);

            // デジットチェック
            wRef = (uint)CheckDigitDevice(stDigitDevInfo, dwDevTopNo, dwUnit, true);

            // デジットチェックNG?
            if ((uint)InputErrCode.NG_INPUT_UNIT_DIGIT == wRef)
            {
                // デジット補正を行う
                dwDevTopNo = ReviceDigitDeviceNo(stDigitDevInfo, dwDevTopNo, dwUnit, true, ref szReviceUnit);
                // The corrected start is formatted in the device radix for the cell.
                szReviceValue = GetDeviceAddressString(szDeviceCode, dwDevTopNo, stDevInfo);
            }

            // The span checks run only when the start number itself passed. A corrected start is
            // not re-checked against the points here.
            if (0 == wRef)
            {
                if (bTransSrc) // 送信元
                {
                    // 転送点数指定?
                    if ((1 == wAssignMethod)  // 割当方法
                        && (false == String.IsNullOrEmpty(szDeviceLastNo)))
                    {
                        // 点数計算
                        uint curDevLot = (uint)(bBitDevice ? 1 : 16);       // 対象デバイスビット種別
                        // The end text is parsed in the same device radix as the start.
                        uint dwDevLastNo = GetDeviceAddressValue(szDeviceCode, szDeviceLastNo, stDevInfo);
                        uint devPoint = 0;
                        // The helper fails when either end leaves its group ranges or when a group
                        // that may not carry differs between the two ends. The count it returns is
                        // already scaled by the lot and the factor.
                        if (false == this.GetDigitDevicePoint(stDigitDevInfo, dwDevTopNo, dwDevLastNo, dwLot, curDevLot, out devPoint))
                        {
                            wRef = (uint)0x00000002;    // NG_DEV_POINT_RANGE
                        }

                        // A bit span must be a whole number of 16 points; word spans use 1 and
                        // never fail this test. The start moves so that the span shrinks or grows
                        // to a multiple, depending on bTopReviceForward.
                        if (0 == wRef)
                        {
                            // The factor 16 for bit devices and 1 for word devices is the reverse
                            // of curDevLot.
                            uint curDevLot2 = (uint)(bBitDevice ? 16 : 1);     // 設定対象デバイスビット種別逆数
                            if (0 != (devPoint % curDevLot2))
                            {
                                wRef = (uint)0x00000014;    // NG_INPUT_UNIT_STANDARD
                                // デバイス先頭番号の補正値を算出する
                                if (stDigitDevInfo.bTopReviceForward)
                                {
                                    // With bTopReviceForward set, a 20-point span shrinks to 16 by
                                    // moving the start later. Otherwise it grows to 32 by moving
                                    // the start earlier.
                                    devPoint = (devPoint / curDevLot2) * curDevLot2;
                                }
                                else
                                {
                                    devPoint = (devPoint / curDevLot2 + 1) * curDevLot2;
                                }

                                // The corrected count is turned back into raw device numbers; for
                                // a bit device with lot 1, 16 points are 16 numbers.
                                uint revDevLast = devPoint * curDevLot / dwLot;
                                // The new start is computed back from the fixed end, and the
                                // helper's success flag is not checked.
                                this.GetDigitDeviceTopNo(stDigitDevInfo, dwDevLastNo, revDevLast, out dwDevTopNo);
                                szReviceValue = GetDeviceAddressString(szDeviceCode, dwDevTopNo, stDevInfo);
                            }
                        }
                    }
                    else if (0 == wAssignMethod // 割当方法
                        && (false == String.IsNullOrEmpty(szDevicePoint)))
                    {
                        // 点数転送?
                        uint curDevLot = (uint)(bBitDevice ? 1 : 16);       // 対象デバイスビット種別
                        // In count mode the entered count is converted to raw numbers and must fit
                        // from the start under the group rules.
                        uint point = GetTransferPointValue(szDevicePoint);
                        point = (uint)(point * curDevLot / dwLot);

                        uint dwDevLastNo = 0;
                        if (false == GetDigitDeviceLastNo(stDigitDevInfo, dwDevTopNo, point, out dwDevLastNo))
                        {
                            wRef = (uint)0x00000002;    // NG_DEV_POINT_RANGE
                        }
                    }
                }
                else if (false == String.IsNullOrEmpty(szDevicePoint))
                {
                    // Destination cells check only that the entered count fits from the start; no
                    // word alignment is applied.
                    uint curDevLot = (uint)(bBitDevice ? 1 : 16);       // 対象デバイスビット種別
                    uint point = GetTransferPointValue(szDevicePoint);
                    point = (uint)(point * curDevLot / dwLot);

                    uint dwDevLastNo = 0;
                    if (false == GetDigitDeviceLastNo(stDigitDevInfo, dwDevTopNo, point, out dwDevLastNo))
                    {
                        wRef = (uint)0x00000002;    // NG_DEV_POINT_RANGE
                    }
                }
            }
            return wRef;
        }

        /// <summary>
        /// [入力単位]の確認（デバイス/デバイス最終番号）のうち、デジットタイプのみ
        /// </summary>
        private uint CheckInputUnit_DeviceLastNo_DigitDevice(uint dwCommTarget, bool bBitDevice, string szDeviceCode, uint dwLot, string szDeviceTopNo, uint dwDevLastNo, uint dwUnit, 
            List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> stDevInfo, ref string szReviceUnit, ref string szReviceValue)
        {
            // Mirrors the start helper for an end number, with no assignment-method or direction
            // branches; the span checks need only a filled start cell.
            uint wRef = 0;

            uint dwDevCode = GetDeviceCodeFromDeviceName(szDeviceCode, stDevInfo);
            ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO stDigitDevInfo = new ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO();
            GetDigitDevInfo(dwCommTarget, dwDevCode, ref stDigitDevInfo);

            // デジットチェック
            wRef = (uint)CheckDigitDevice(stDigitDevInfo, dwDevLastNo, dwUnit, false);

            // デジットチェックNG?
            if ((uint)InputErrCode.NG_INPUT_UNIT_DIGIT == wRef)
            {
                // デジット補正を行う
                dwDevLastNo = ReviceDigitDeviceNo(stDigitDevInfo, dwDevLastNo, dwUnit, false, ref szReviceUnit);
                // The corrected end is formatted in the device radix for the cell.
                szReviceValue = GetDeviceAddressString(szDeviceCode, dwDevLastNo, stDevInfo);
            }

            if (0 == wRef)
            {
                // デバイス先頭番号指定有り
                if (false == String.IsNullOrEmpty(szDeviceTopNo))
                {
                    // 点数計算
                    uint curDevLot = (uint)(bBitDevice ? 1 : 16);       // 対象デバイスビット種別
                    // The start text is parsed in the device radix to measure the span.
                    uint dwDevTopNo = GetDeviceAddressValue(szDeviceCode, szDeviceTopNo, stDevInfo);
                    uint devPoint = 0;
                    if (false == GetDigitDevicePoint(stDigitDevInfo, dwDevTopNo, dwDevLastNo, dwLot, curDevLot, out devPoint))
                    {
                        wRef = (uint)0x00000002;    // NG_DEV_POINT_RANGE
                    }

                    if (0 == wRef)
                    {
                        uint curDevLot2 = (uint)(bBitDevice ? 16 : 1);     // 設定対象デバイスビット種別逆数
                        if (0 != (devPoint % curDevLot2))
                        {
                            wRef = (uint)0x00000014;    // NG_INPUT_UNIT_STANDARD
                            // デバイス最終番号の補正値を算出する
                            if (stDigitDevInfo.bLastpReviceForward)
                            {
                                // With bLastpReviceForward set, a 20-point span grows to 32 by
                                // moving the end later. Otherwise it shrinks to 16.
                                devPoint = (devPoint / curDevLot2 + 1) * curDevLot2;
                            }
                            else
                            {
                                devPoint = (devPoint / curDevLot2) * curDevLot2;
                            }

                            uint revDevLast = devPoint * curDevLot / dwLot;
                            // The new end is laid out from the fixed start under the same carry
                            // rules, and the success flag is not checked.
                            this.GetDigitDeviceLastNo(stDigitDevInfo, dwDevTopNo, revDevLast, out dwDevLastNo);
                            szReviceValue = GetDeviceAddressString(szDeviceCode, dwDevLastNo, stDevInfo);
                        }
                    }
                }
            }
            return wRef;
        }

        /// <summary>
        /// デジットタイプの情報を取得する
        /// </summary>
        /// <param name="dwCommTarget">通信対象</param>
        /// <param name="dwDeviceCode">デバイスコード</param>
        /// <param name="stDigitDevInfo">取得先</param>
        /// <returns>取得結果（取得できた時True）</returns>
        private bool GetDigitDevInfo(uint dwCommTarget, uint dwDeviceCode, ref ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO stDigitDevInfo)
        {
            // The lookup has two levels: the target kind selects a device list, and that list is
            // searched by device code.
            ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO_LIST stDevInfoList;
            // The digit, top shift and block address maps must be set before any check, because
            // TryGetValue is called on them directly.
            if (false == this.m_stDigitDevInfoMap.TryGetValue(dwCommTarget, out stDevInfoList))
            {
                return false;
            }

            // A target whose list lacks this device code also gives false, which sends the caller
            // on to the next device kind.
            if (false == stDevInfoList.GetDeviceInfo(dwDeviceCode, ref stDigitDevInfo))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// デジットタイプのチェック
        /// </summary>
        private InputErrCode CheckDigitDevice(ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO stDigitDevInfo, uint dwDeviceNo, uint dwUnit, bool bTopDevice)
        {
            // Returns NG_DEV_POINT_RANGE for a number outside the group layout,
            // NG_INPUT_UNIT_DIGIT for a misaligned lowest group, and 0 when both tests pass.
            uint dwRadix = 0;
            if (10 == stDigitDevInfo.iRadix)
            {
                dwRadix = 10u;
            }
            else if (16 == stDigitDevInfo.iRadix)
            {
                dwRadix = 16u;
            }
            else
            {
                // Only radix 10 and 16 are supported for digit devices. Any other radix makes
                // every number count as out of range.
                return InputErrCode.NG_DEV_POINT_RANGE;
            }

            // デジット分解
            uint wDeviceDigitNo = dwDeviceNo;
            // Groups are read from the last list entry (lowest-order digits) towards the first.
            // Take radix 10, a last entry of 1 digit with range 0..7, and an entry of 2 digits
            // before it. For 1234, the low digit 4 fits in 0..7, leaving 123. The next group takes
            // 123 % 100 = 23, leaving 1.
            for (int idx = stDigitDevInfo.digitRangeList.Count - 1; 0 <= idx; idx--)
            {
                ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEV_RANGE digInf = stDigitDevInfo.digitRangeList.ElementAt(idx);
                // dwDigit is the width of a group in digits, so dwDiv is the radix raised to that
                // power: 100 for two decimal digits, 256 for two hexadecimal digits.
                uint dwDiv = (uint)Math.Pow(dwRadix, digInf.dwDigit);
                uint wDigit = wDeviceDigitNo % dwDiv;
                if ((wDigit < digInf.range.dwMin) || (wDigit > digInf.range.dwMax))
                {
                    return InputErrCode.NG_DEV_POINT_RANGE;
                }
                wDeviceDigitNo = wDeviceDigitNo / dwDiv;
            }

            // 分解中に上限を超えるケース
            if (wDeviceDigitNo != 0)
            {
                // Digits left over after all groups mean that the number is longer than the layout
                // allows.
                return InputErrCode.NG_DEV_POINT_RANGE;
            }

            // 入力単位のチェック
            uint tmpDw = dwDeviceNo;
            ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEV_RANGE digPosInf = stDigitDevInfo.digitRangeList.Last();
            uint dwDigit = (uint)Math.Pow(dwRadix, digPosInf.dwDigit);
            uint dwBase = tmpDw % dwDigit;
            // Alignment is measured from the lowest group's minimum. With a minimum of 1 and unit
            // 8, the low values 1, 9 and 17 are valid starts, and 8, 16 and 24 are valid ends.
            dwBase -= digPosInf.range.dwMin;
            if (bTopDevice)
            {
                if (dwBase % dwUnit != 0)
                {
                    return InputErrCode.NG_INPUT_UNIT_DIGIT;
                }
            }
            else
            {
                if ((dwBase + 1) % dwUnit != 0)
                {
                    return InputErrCode.NG_INPUT_UNIT_DIGIT;
                }
            }

            return 0;
        }

        /// <summary>
        /// デジットタイプに対応するデバイス番号を補正する
        /// </summary>
        private uint ReviceDigitDeviceNo(ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO stDigitDevInfo, uint dwDeviceNo, uint dwUnit, bool bTopDevice, ref string szReviceUnit)
        {
            // Callers reach this only after CheckDigitDevice returned NG_INPUT_UNIT_DIGIT, which
            // already required radix 10 or 16.
            uint dwRadix = 0;
            if (10 == stDigitDevInfo.iRadix)
            {
                dwRadix = 10u;
            }
            else if (16 == stDigitDevInfo.iRadix)
            {
                dwRadix = 16u;
            }

            // Correction touches only the lowest group; the higher digits are kept as they stand.
            // The revised unit text is the group's digit width and the unit, separated by a space,
            // for example "2 16".
            ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEV_RANGE digInf = stDigitDevInfo.digitRangeList.Last();
            szReviceUnit = String.Format("{0} {1}", digInf.dwDigit.ToString(), dwUnit.ToString());
            uint dwDiv = (uint)Math.Pow(dwRadix, digInf.dwDigit);

            // Worked example with dwDiv 100, min 0 and unit 16, starting from 1237. The low part
            // 37 gives 48 (1248) when moving forward and 32 (1232) when moving back. As an end
            // number it gives 47 (1247) forward and 31 (1231) back.
            uint wTemp = dwDeviceNo % dwDiv;
            // The lowest group is cut off and rebuilt relative to its minimum, while the higher
            // groups are kept.
            dwDeviceNo = dwDeviceNo - wTemp;
            wTemp = wTemp - digInf.range.dwMin;
            if (bTopDevice)
            {
                if (stDigitDevInfo.bTopReviceForward)
                {
                    // Only misaligned values arrive here, so one unit above the truncated value is
                    // the next boundary: 37 becomes 48.
                    wTemp = ((wTemp / dwUnit) + 1) * dwUnit;
                }
                else
                {
                    wTemp = (wTemp / dwUnit) * dwUnit;
                }
            }
            else
            {
                if (stDigitDevInfo.bLastpReviceForward)
                {
                    wTemp = ((wTemp / dwUnit) + 1) * dwUnit - 1;
                }
                else
                {
                    wTemp = (wTemp / dwUnit) * dwUnit - 1;
                }
            }
            // The minimum is added back so that the result is again an actual group value.
            wTemp = wTemp + digInf.range.dwMin;
            dwDeviceNo = dwDeviceNo + wTemp;

            return dwDeviceNo;
        }

        /// <summary>
        /// デジットタイプの最終番号を取得する
        /// </summary>
        private bool GetDigitDeviceLastNo(ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO stDigitDevInfo, uint dwTopNo, uint dwPoint, out uint dwLastNo)
        {
            // Lays dwPoint numbers out from the start across the group layout, from the lowest
            // group up, and carries overflow into the next group when the group allows it. Take
            // radix 10, two two-digit groups with range 0..99 that may carry, start 1290 and 20
            // points. The low group gives 90 + 20 − 1 = 109, which carries 1 and leaves 9. The
            // high group gives 12 + 1 = 13, so the end is 1309.
            dwLastNo = 0;

            uint dwRadix = 0;
            if (10 == stDigitDevInfo.iRadix)
            {
                dwRadix = 10u;
            }
            else if (16 == stDigitDevInfo.iRadix)
            {
                dwRadix = 16u;
            }
            else
            {
                return false;
            }

            uint multi = 0;

            // デジット毎に処理する
            for (int idx = stDigitDevInfo.digitRangeList.Count - 1; 0 <= idx; idx--)
            {
                ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEV_RANGE digInf = stDigitDevInfo.digitRangeList.ElementAt(idx);
                uint dwDiv = (uint)Math.Pow(dwRadix, digInf.dwDigit);

                // デバイス最終番号計算
                uint wDigit = (uint)((dwTopNo % dwDiv) + dwPoint);
                // 最後のデジットのみ増減調整
                if (idx == (stDigitDevInfo.digitRangeList.Count - 1))
                {
                    // The minus one makes the end inclusive, so a count of 1 ends on the start
                    // itself.
                    wDigit--;
                }

                // From here on, dwPoint holds the carry for the next higher group.
                dwPoint = 0;

                // デジット分解
                if ((wDigit < digInf.range.dwMin) || (wDigit > digInf.range.dwMax))
                {
                    // A group that may not carry rejects any out-of-range value, whether too low
                    // or too high.
                    if (false == digInf.bUpperDigitIncrease)
                    {
                        dwLastNo = 0;
                        return false;
                    }

                    // 下限を割る
                    if (wDigit < digInf.range.dwMin)
                    {
                        dwLastNo = 0;
                        return false;
                    }

                    // 上限を越える
                    if (wDigit > digInf.range.dwMax)
                    {
                        // 繰り上がらせる
                        uint dwDigitValue = (digInf.range.dwMax - digInf.range.dwMin) + 1;

                        // The carry is the number of whole range widths in the value, and the
                        // remainder stays in the group.
                        dwPoint = ((uint)wDigit) / dwDigitValue;
                        wDigit = ((uint)wDigit) % dwDigitValue;
                    }
                }
                // multi is the total digit width already placed. It makes each group land at the
                // correct power of the radix in the result.
                dwLastNo = dwLastNo + (wDigit * (uint)(Math.Pow(dwRadix, multi)));

                multi += digInf.dwDigit;
                // Moving to the next group drops the digits already handled from the start.
                dwTopNo = dwTopNo / dwDiv;
            }

            // 上限を超える
            if (dwTopNo != 0)
            {
                // Leftover start digits mean that the start had more digits than the layout.
                return false;
            }

            return true;
        }

        /// <summary>
        /// デジットタイプの先頭番号を取得する
        /// </summary>
        private bool GetDigitDeviceTopNo(ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO stDigitDevInfo, uint dwLastNo, uint dwPoint, out uint dwTopNo)
        {
            // Works as the inverse of GetDigitDeviceLastNo. It subtracts the count from the end
            // group by group and borrows from the next group when allowed. With the same layout,
            // end 1309 and 20 points, the low group gives 9 − 20 + 1 = −10 and borrows once to
            // reach 90. The high group gives 13 − 1 = 12, so the start is 1290.
            dwTopNo = 0;

            uint dwRadix = 0;
            if (10 == stDigitDevInfo.iRadix)
            {
                dwRadix = 10u;
            }
            else if (16 == stDigitDevInfo.iRadix)
            {
                dwRadix = 16u;
            }
            else
            {
                return false;
            }

            uint multi = 0;

            // デジット毎に処理する
            for (int idx = stDigitDevInfo.digitRangeList.Count - 1; 0 <= idx; idx--)
            {
                ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEV_RANGE digInf = stDigitDevInfo.digitRangeList.ElementAt(idx);
                uint dwDiv = (uint)Math.Pow(dwRadix, digInf.dwDigit);

                // デバイス先頭番号計算
                long wDigit = (long)(dwLastNo % dwDiv) - (long)dwPoint;
                // 最後のデジットのみ増減調整
                if (idx == (stDigitDevInfo.digitRangeList.Count - 1))
                {
                    // Adding one keeps the span inclusive, so a count of 1 gives the end itself.
                    wDigit++;
                }

                dwPoint = 0;

                // デジット分解
                if ((wDigit < digInf.range.dwMin) || (wDigit > digInf.range.dwMax))
                {
                    if (false == digInf.bUpperDigitIncrease)
                    {
                        dwTopNo = 0;
                        return false;
                    }

                    // 上限を越える
                    if (wDigit > digInf.range.dwMax)
                    {
                        dwTopNo = 0;
                        return false;
                    }

                    // 下限を割る
                    if (wDigit < digInf.range.dwMin)
                    {
                        // 繰り下がらせる
                        uint dwDigitBase = (digInf.range.dwMax - digInf.range.dwMin) + 1;
                        // The loop borrows as many widths as needed; −210 with width 100 needs
                        // three borrows and ends at 90.
                        while (wDigit < digInf.range.dwMin)
                        {
                            wDigit += dwDigitBase;

                            dwPoint++;
                        }
                    }
                }
                // The group value, now within range, is placed at its digit position.
                dwTopNo = dwTopNo + (((uint)wDigit) * (uint)(Math.Pow(dwRadix, multi)));

                multi += digInf.dwDigit;
                dwLastNo = dwLastNo / dwDiv;
            }

            // 上限を超える
            if (dwLastNo != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// デジットタイプの点数を取得する
        /// </summary>
        private bool GetDigitDevicePoint(ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO stDigitDevInfo, uint dwTopNo, uint dwLastNo, uint dwDevLot, uint dwDevCategoryLot, out uint dwPoint)
        {
            // Splits both ends into groups, checks every group range, then counts the span from
            // the highest group down.
            dwPoint = 0;

            uint dwRadix = 0;
            if (10 == stDigitDevInfo.iRadix)
            {
                dwRadix = 10u;
            }
            else if (16 == stDigitDevInfo.iRadix)
            {
                dwRadix = 16u;
            }
            else
            {
                return false;
            }

            // 点数算出用
            List<Tuple<uint, uint, bool, uint>> stPointPartInf = new List<Tuple<uint, uint, bool, uint>>();
            // Each saved entry holds the start and end group values, whether the group below may
            // carry, and the width of the group below. The lowest group gets true and width 1
            // because nothing lies under it.
            bool bTmpCarry = true;
            uint dwMaxTmpValue = 1;
            for (int idx = stDigitDevInfo.digitRangeList.Count - 1; 0 <= idx; idx--)
            {
                ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEV_RANGE digInf = stDigitDevInfo.digitRangeList.ElementAt(idx);
                uint dwDiv = (uint)Math.Pow(dwRadix, digInf.dwDigit);

                // デジット分解
                uint wDigitTop = dwTopNo % dwDiv;
                // Any group of either end outside its range fails the whole count.
                if ((wDigitTop < digInf.range.dwMin) || (wDigitTop > digInf.range.dwMax))
                {
                    return false;
                }
                uint wDigitTemp = dwLastNo % dwDiv;
                if ((wDigitTemp < digInf.range.dwMin) || (wDigitTemp > digInf.range.dwMax))
                {
                    return false;
                }

                dwTopNo = dwTopNo / dwDiv;
                dwLastNo = dwLastNo / dwDiv;

                // 退避
                stPointPartInf.Insert(0, new Tuple<uint, uint, bool,uint>(wDigitTop, wDigitTemp, bTmpCarry, dwMaxTmpValue));

                // The current group's carry flag and width go into the entry of the next higher
                // group, because they govern how a difference in that higher group is counted.
                bTmpCarry = digInf.bUpperDigitIncrease;
                dwMaxTmpValue = (digInf.range.dwMax - digInf.range.dwMin) + 1; 
            }

            // 上限を超える
            if (dwTopNo != 0)
            {
                return false;
            }

            // 上限を超える
            if (dwLastNo != 0)
            {
                return false;
            }

            uint dwFactor = 0;
            for (int idx = 0; idx < stDigitDevInfo.digitRangeList.Count; idx++)
            {
                Tuple<uint, uint, bool, uint> digalset = stPointPartInf[idx];
                // A higher group may differ between start and end only if the group under it is
                // allowed to carry.
                if ((digalset.Item1 != digalset.Item2) && (digalset.Item3 == false))
                {
                    dwPoint = 0;
                    return false;
                }

                // Counting runs from the highest group down, scaling by the width of the group
                // below each time. With a lowest range 0..99, start 1290 and end 1309, the steps
                // are: (13-12)=1, then ×100, then +(9-90)=19, then +1, giving 20 points.
                uint dwPartPoint = digalset.Item2 - digalset.Item1 + dwFactor;
                if (dwPartPoint < 0)
                {
                    dwPoint = 0;
                    return false;
                }

                // The running difference is scaled by the width of the group below before the
                // next, lower group adds its own difference. Item2 − Item1 may wrap below zero in
                // uint, but the scaled higher difference brings the sum back under modular
                // arithmetic, as in 100 + (9 − 90) = 19.
                dwFactor = dwPartPoint * digalset.Item4;
            }
            // Adding one makes the count inclusive of both ends.
            dwPoint = (uint)(dwFactor + 1);

            // The raw count is converted through the device lot and the bit/word factor (1 for
            // bit, 16 for word). With lot 16 and factor 16 the count is unchanged.
            dwPoint = (uint)(dwPoint * dwDevLot / dwDevCategoryLot);

            return true;
        }

        /// <summary>
        /// [入力単位]の確認（デバイス/デバイス先頭番号）のうち、トップシフトタイプのみ
        /// </summary>
        private uint CheckInputUnit_DeviceTopNo_TopShiftDevice(
            uint dwCommTarget,
            ushort wAssignMethod, bool bTransSrc, bool bBitDevice, string szDeviceCode, uint dwLot, string szDevicePoint, uint dwDevTopNo, string szDeviceLastNo, uint dwUnit, 
            List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> stDevInfo, ref string szReviceUnit, ref string szReviceValue)
        {
            // Follows the same flow as the digit start helper, but numbers are checked as offsets
            // inside the shift block that contains the start.
            uint wRef = 0;

            uint dwDevCode = GetDeviceCodeFromDeviceName(szDeviceCode, stDevInfo);
            ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO stTopShiftDevInfo = new ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO();
            // The lookup result is not tested, because the caller reaches this helper only after
            // the same lookup succeeded.
            GetTopShiftDevInfo(dwCommTarget, dwDevCode, ref stTopShiftDevInfo);

            // トップシフト値取得
            uint dwTopShiftValue = 0;

            // トップシフトチェック
            wRef = (uint)CheckTopShiftDevice(stTopShiftDevInfo, dwDevTopNo, dwUnit, true, ref dwTopShiftValue);

            // トップシフトチェックNG?
            if ((uint)InputErrCode.WrongUnit == wRef)
            {
                // トップシフト補正を行う
                dwDevTopNo = ReviceTopShiftDeviceNo(stTopShiftDevInfo, dwDevTopNo, dwUnit, true, dwTopShiftValue, ref szReviceUnit);
                // The corrected start is formatted for the cell and stays in the block that the
                // check found for the entered start.
                szReviceValue = GetDeviceAddressString(szDeviceCode, dwDevTopNo, stDevInfo);
            }

            if (0 == wRef)
            {
                if (bTransSrc) // 送信元
                {
                    // 転送点数指定?
                    if ((1 == wAssignMethod) // 割当方法
                        && (false == String.IsNullOrEmpty(szDeviceLastNo)))
                    {
                        // 点数計算
                        uint curDevLot = (uint)(bBitDevice ? 1 : 16);       // 対象デバイスビット種別
                        // The end must lie in the start's shift block, or GetTopShiftDevicePoint
                        // fails.
                        uint dwDevLastNo = GetDeviceAddressValue(szDeviceCode, szDeviceLastNo, stDevInfo);
                        uint devPoint = 0;
                        if (false == this.GetTopShiftDevicePoint(stTopShiftDevInfo, dwDevTopNo, dwDevLastNo, dwTopShiftValue, dwLot, curDevLot, out devPoint))
                        {
                            wRef = (uint)0x00000002;    // NG_DEV_POINT_RANGE
                        }

                        if (0 == wRef)
                        {
                            uint curDevLot2 = (uint)(bBitDevice ? 16 : 1);     // 設定対象デバイスビット種別逆数
                            if (0 != (devPoint % curDevLot2))
                            {
                                wRef = (uint)0x00000014;    // NG_INPUT_UNIT_STANDARD
                                // デバイス先頭番号の補正値を算出する
                                if (stTopShiftDevInfo.bTopReviceForward)
                                {
                                    // With bTopReviceForward set, a 20-point span shrinks to 16;
                                    // otherwise it grows to 32. The start moves in either case.
                                    devPoint = (devPoint / curDevLot2) * curDevLot2;
                                }
                                else
                                {
                                    devPoint = (devPoint / curDevLot2 + 1) * curDevLot2;
                                }

                                uint revDevLast = devPoint * curDevLot / dwLot;
                                // The start is recomputed from the fixed end inside the same
                                // block, and the success flag is not checked.
                                this.GetTopShiftDeviceTopNo(stTopShiftDevInfo, dwDevLastNo, revDevLast, dwTopShiftValue, out dwDevTopNo);
                                szReviceValue = GetDeviceAddressString(szDeviceCode, dwDevTopNo, stDevInfo);
                            }
                        }
                    }
                    else if (0 == wAssignMethod
                        && (false == String.IsNullOrEmpty(szDevicePoint)))
                    {
                        // 点数転送?
                        uint curDevLot = (uint)(bBitDevice ? 1 : 16);       // 対象デバイスビット種別
                        uint point = GetTransferPointValue(szDevicePoint);
                        point = (uint)(point * curDevLot / dwLot);

                        uint dwDevLastNo = 0;
                        // In count mode the laid-out end must stay inside the start's shift block.
                        if (false == GetTopShiftDeviceLastNo(stTopShiftDevInfo, dwDevTopNo, point, dwTopShiftValue, out dwDevLastNo))
                        {
                            wRef = (uint)0x00000002;    // NG_DEV_POINT_RANGE
                        }
                    }
                }
                else if (false == String.IsNullOrEmpty(szDevicePoint))
                {
                    // Destination cells check only that the count fits in the block; no word
                    // alignment is applied.
                    uint curDevLot = (uint)(bBitDevice ? 1 : 16);       // 対象デバイスビット種別
                    uint point = GetTransferPointValue(szDevicePoint);
                    point = (uint)(point * curDevLot / dwLot);

                    uint dwDevLastNo = 0;
                    if (false == GetTopShiftDeviceLastNo(stTopShiftDevInfo, dwDevTopNo, point, dwTopShiftValue, out dwDevLastNo))
                    {
                        wRef = (uint)0x00000002;    // NG_DEV_POINT_RANGE
                    }
                }
            }
            return wRef;
        }

        /// <summary>
        /// [入力単位]の確認（デバイス/デバイス最終番号）のうち、トップシフトタイプのみ
        /// </summary>
        private uint CheckInputUnit_DeviceLastNo_TopShiftDevice(uint dwCommTarget, bool bBitDevice, string szDeviceCode, uint dwLot, string szDeviceTopNo, uint dwDevLastNo, uint dwUnit, 
            List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> stDevInfo, ref string szReviceUnit, ref string szReviceValue)
        {
            // Mirrors the start helper, except that the shift block is the one that contains the
            // end number and the span check needs only a filled start cell.
            uint wRef = 0;

            uint dwDevCode = GetDeviceCodeFromDeviceName(szDeviceCode, stDevInfo);
            ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO stTopShiftDevInfo = new ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO();
            GetTopShiftDevInfo(dwCommTarget, dwDevCode, ref stTopShiftDevInfo);

            // トップシフト値取得
            uint dwTopShiftValue = 0;

            // トップシフトチェック
            wRef = (uint)CheckTopShiftDevice(stTopShiftDevInfo, dwDevLastNo, dwUnit, false, ref dwTopShiftValue);

            // トップシフトチェックNG?
            if ((uint)InputErrCode.WrongUnit == wRef)
            {
                // トップシフト補正を行う
                dwDevLastNo = ReviceTopShiftDeviceNo(stTopShiftDevInfo, dwDevLastNo, dwUnit, false, dwTopShiftValue, ref szReviceUnit);
                szReviceValue = GetDeviceAddressString(szDeviceCode, dwDevLastNo, stDevInfo);
            }

            if (0 == wRef)
            {
                // デバイス先頭番号指定有り
                if (false == String.IsNullOrEmpty(szDeviceTopNo))
                {
                    // 点数計算
                    uint curDevLot = (uint)(bBitDevice ? 1 : 16);       // 対象デバイスビット種別
                    uint dwDevTopNo = GetDeviceAddressValue(szDeviceCode, szDeviceTopNo, stDevInfo);
                    uint devPoint = 0;
                    // The start must fall in the end's shift block for the count to be computed.
                    if (false == this.GetTopShiftDevicePoint(stTopShiftDevInfo, dwDevTopNo, dwDevLastNo, dwTopShiftValue, dwLot, curDevLot, out devPoint))
                    {
                        wRef = (uint)0x00000002;    // NG_DEV_POINT_RANGE
                    }

                    if (0 == wRef)
                    {
                        uint curDevLot2 = (uint)(bBitDevice ? 16 : 1);     // 設定対象デバイスビット種別逆数
                        if (0 != (devPoint % curDevLot2))
                        {
                            wRef = (uint)0x00000014;    // NG_INPUT_UNIT_STANDARD
                            // デバイス最終番号の補正値を算出する
                            if (stTopShiftDevInfo.bLastpReviceForward)
                            {
                                // With bLastpReviceForward set, a 20-point span grows to 32;
                                // otherwise it shrinks to 16. The end moves in either case.
                                devPoint = (devPoint / curDevLot2 + 1) * curDevLot2;
                            }
                            else
                            {
                                devPoint = (devPoint / curDevLot2) * curDevLot2;
                            }

                            uint revDevLast = devPoint * curDevLot / dwLot;
                            // The end is recomputed from the fixed start within the same block,
                            // and the success flag is not checked.
                            this.GetTopShiftDeviceLastNo(stTopShiftDevInfo, dwDevTopNo, revDevLast, dwTopShiftValue, out dwDevLastNo);
                            szReviceValue = GetDeviceAddressString(szDeviceCode, dwDevLastNo, stDevInfo);
                        }
                    }
                }
            }
            return wRef;
        }

        /// <summary>
        /// トップシフトタイプの情報を取得する
        /// </summary>
        /// <param name="dwCommTarget">通信対象</param>
        /// <param name="dwDeviceCode">デバイスコード</param>
        /// <param name="stTopShiftDevInfo">取得先</param>
        /// <returns>取得結果（取得できた時True）</returns>
        private bool GetTopShiftDevInfo(uint dwCommTarget, uint dwDeviceCode, ref ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO stTopShiftDevInfo)
        {
            // This is the same two-level lookup as for digit devices, over the top shift map.
            ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO_LIST stDevInfoList;
            if (false == this.m_stTopShiftDevInfoMap.TryGetValue(dwCommTarget, out stDevInfoList))
            {
                return false;
            }

            if (false == stDevInfoList.GetDeviceInfo(dwDeviceCode, ref stTopShiftDevInfo))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// トップシフト値を取得する
        /// </summary>
        private bool GetTopShiftValue(ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO stTopShiftDevInfo, uint dwDeviceNo, ref uint dwTopShiftValue)
        {
            // トップシフト値算出
            foreach (KeyValuePair<uint, ST_PARAM_CHECK_SIMPLECPU_BASIC_DEV_RANGE> key in stTopShiftDevInfo.topShiftRangeList)
            {
                // The first block, in the list's order, whose key is not above the number and
                // whose offset falls in the block's range wins. With blocks 0 and 1000 both
                // ranging 0..999, 1005 fails block 0 (offset 1005) and is placed in block 1000
                // with offset 5.
                if (dwDeviceNo >= key.Key) // トップシフト値
                {
                    uint dwStepDown = dwDeviceNo - key.Key;     // トップシフト値を除く値
                    if ((dwStepDown >= key.Value.dwMin) && (dwStepDown <= key.Value.dwMax))
                    {
                        dwTopShiftValue = key.Key;
                        return true;
                    }
                }
            }

            // When no block matches, dwTopShiftValue keeps the value the caller set.
            return false;
        }

        /// <summary>
        /// トップシフトタイプのチェック
        /// </summary>
        private InputErrCode CheckTopShiftDevice(ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO stTopShiftDevInfo, uint dwDeviceNo, uint dwUnit, bool bTopDevice, ref uint dwTopShiftValue)
        {
            // トップシフト値算出
            if (false == this.GetTopShiftValue(stTopShiftDevInfo, dwDeviceNo, ref dwTopShiftValue))
            {
                // A number in no block is out of range, and unit alignment is not tested.
                return InputErrCode.NG_DEV_POINT_RANGE;
            }

            // 入力単位のチェック
            uint dwBase = dwDeviceNo - dwTopShiftValue;
            dwBase -= stTopShiftDevInfo.topShiftRangeList[dwTopShiftValue].dwMin;
            if (bTopDevice)
            {
                // With shift 1000, minimum 0 and unit 8, a start of 1008 passes and 1005 fails. As
                // an end, 1007 passes because 8 is a multiple of 8. Misalignment returns
                // WrongUnit, which the top shift callers test for.
                if (dwBase % dwUnit != 0)
                {
                    return InputErrCode.WrongUnit;
                }
            }
            else
            {
                if ((dwBase + 1) % dwUnit != 0)
                {
                    return InputErrCode.WrongUnit;
                }
            }

            return 0;
        }

        /// <summary>
        /// トップシフトタイプに対応するデバイス番号を補正する
        /// </summary>
        private uint ReviceTopShiftDeviceNo(ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO stTopShiftDevInfo, uint dwDeviceNo, uint dwUnit, bool bTopDevice, uint dwTopShiftValue, ref string szReviceUnit)
        {
            // Unlike the digit and block corrections, the unit text here is the unit alone, with
            // no digit width.
            szReviceUnit = dwUnit.ToString();

            // Worked example with shift 1000, min 0, unit 8 and start 1005. The offset 5 becomes 8
            // (1008) going forward and 0 (1000) going back. As an end number it becomes 7 (1007)
            // forward.
            uint wTemp = dwDeviceNo - dwTopShiftValue;
            wTemp -= stTopShiftDevInfo.topShiftRangeList[dwTopShiftValue].dwMin;
            if (bTopDevice)
            {
                if (stTopShiftDevInfo.bTopReviceForward)
                {
                    wTemp = ((wTemp / dwUnit) + 1) * dwUnit;
                }
                else
                {
                    wTemp = (wTemp / dwUnit) * dwUnit;
                }
            }
            else
            {
                if (stTopShiftDevInfo.bLastpReviceForward)
                {
                    wTemp = ((wTemp / dwUnit) + 1) * dwUnit - 1;
                }
                else
                {
                    wTemp = (wTemp / dwUnit) * dwUnit - 1;
                }
            }
            wTemp += stTopShiftDevInfo.topShiftRangeList[dwTopShiftValue].dwMin;

            // The shift is added back so that the result is again a full device number in the same
            // block.
            return (dwTopShiftValue + wTemp);
        }

        /// <summary>
        /// トップシフトタイプの点数を取得する
        /// </summary>
        private bool GetTopShiftDevicePoint(ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO stTopShiftDevInfo, uint dwTopNo, uint dwLastNo, uint dwTopShiftValue, uint dwDevLot, uint dwDevCategoryLot, out uint dwPoint)
        {
            dwPoint = 0;

            // This indexer needs dwTopShiftValue to be a key of the list; otherwise
            // KeyNotFoundException is thrown. Callers pass the value found by GetTopShiftValue for
            // the start number.
            uint dwMin = stTopShiftDevInfo.topShiftRangeList[dwTopShiftValue].dwMin;
            uint dwMax = stTopShiftDevInfo.topShiftRangeList[dwTopShiftValue].dwMax;

            // Both ends must fall in the same shift block as the start. The count is end offset −
            // start offset + 1.
            uint dwTopTemp = dwTopNo - dwTopShiftValue;
            if ((dwTopTemp < dwMin) || (dwTopTemp > dwMax))
            {
                return false;
            }

            uint dwLastTemp = dwLastNo - dwTopShiftValue;
            if ((dwLastTemp < dwMin) || (dwLastTemp > dwMax))
            {
                return false;
            }

            // 点数
            dwPoint = (dwLastTemp - dwTopTemp) + 1;
            // With lot 1 and the word factor 16, a span of 32 numbers is 2 points.
            dwPoint = (uint)(dwPoint * dwDevLot / dwDevCategoryLot);
            return true;
        }

        /// <summary>
        /// トップシフト型の取得最終番号
        /// </summary>
        private bool GetTopShiftDeviceLastNo(ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO stTopShiftDevInfo, uint dwDevTopNo, uint dwDevPoint, uint dwTopShiftValue, out uint dwDevLast)
        {
            dwDevLast = 0;
            // The end is the start offset + count − 1 within the block, and the shift is added
            // back only after the range check. With shift 1000, start 1004 and 10 points, the end
            // is 1013.
            uint dwDev = dwDevTopNo - dwTopShiftValue + dwDevPoint - 1;     // デバイス最終番号計算
            // トップシフト値を除去して範囲確認
            if ((dwDev < stTopShiftDevInfo.topShiftRangeList[dwTopShiftValue].dwMin)
                || (dwDev > stTopShiftDevInfo.topShiftRangeList[dwTopShiftValue].dwMax))
            {
                return false;
            }

            // The shift is added back only after the in-block check, so an end that would cross
            // into another block is rejected.
            dwDevLast = dwDev + dwTopShiftValue;
            return true;
        }

        /// <summary>
        /// トップシフト型の取得先頭番号
        /// </summary>
        private bool GetTopShiftDeviceTopNo(ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO stTopShiftDevInfo, uint dwDevLastNo, uint dwDevPoint, uint dwTopShiftValue, out uint dwDevTop)
        {
            dwDevTop = 0;
            // This is the inverse of the end calculation: end 1013 with 10 points gives start
            // 1004.
            uint dwDev = dwDevLastNo - dwTopShiftValue + 1 - dwDevPoint;        // デバイス先頭番号計算
            // トップシフト値を除去して範囲確認
            if ((dwDev < stTopShiftDevInfo.topShiftRangeList[dwTopShiftValue].dwMin)
                || (dwDev > stTopShiftDevInfo.topShiftRangeList[dwTopShiftValue].dwMax))
            {
                return false;
            }

            // As with the end, the shift is added back only after the range check inside the
            // block.
            dwDevTop = dwDev + dwTopShiftValue;
            return true;
        }

        /// <summary>
        /// Decides whether a word start or end cell holds a block address number, which
        /// GetInputType then reports as type 11.
        /// </summary>
        public bool BlockAddressCellJudgement(int iCol, string[] szEditValue)
        {
            // Only the word start/end columns 18, 19, 22 and 23 can hold block addresses.
            if (18 == iCol
                || 19 == iCol
                || 22 == iCol
                || 23 == iCol)
            {
                // ワードデバイスの先頭/最終番号セルを判定する対象としていることを明示する。
            }
            else
            {
                return false;
            }

            // Without a pattern text there is no direction to decide from, so the cell is not a
            // block address cell.
            if (true == string.IsNullOrWhiteSpace(szEditValue[1]))
            {
                return false;
            }

            // In a read pattern the partner is the source (columns 18 and 19, partner in column
            // 4). Otherwise it is the destination (columns 22 and 23, partner in column 6). Both
            // require the partner kind and its block device code to match.
            if (IsReadPattern(szEditValue[1]))
            {
                if ((18 == iCol)
                    || (19 == iCol))
                {
                    List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> stLocalRegDevInfoList = new List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO>();
                    uint wUnitKind = GetTargetUnitKindValue(szEditValue[4]);

                    // Only one partner unit kind, fixed in SimpleCPUDataValue, can carry block
                    // addresses.
                    if (SimpleCPUDataValue.SIM_CPU_UNIT_KIND_SIEMENS_EX != wUnitKind)
                    {
                        return false;
                    }

                    foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET target in WndInfo.stCommTarget)
                    {
                        if (wUnitKind == target.dwTargetID)
                        {
                            stLocalRegDevInfoList = target.transWordDevice;
                            break;
                        }
                    }

                    // The device named in column 17, looked up in the partner's word list, must
                    // equal the block device code fixed in SimpleCPUDataValue. A partner without a
                    // matching target leaves the list empty and the code 0.
                    if (SimpleCPUDataValue.SIM_CPU_DEVICE_DB_SIEMENS_EX == GetDeviceCodeFromDeviceName(szEditValue[17], stLocalRegDevInfoList))
                    {
                        return true;
                    }
                }
            }
            else if (!IsReadPattern(szEditValue[1]))
            {
                if ((22 == iCol)
                    || (23 == iCol))
                {
                    List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> stRemoteRegDevInfoList = new List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO>();
                    // For destinations, the partner comes from column 6 and the device from column
                    // 21, with the same unit kind and device code tests.
                    uint wUnitKind = GetTargetUnitKindValue(szEditValue[6]);

                    if (SimpleCPUDataValue.SIM_CPU_UNIT_KIND_SIEMENS_EX != wUnitKind)
                    {
                        return false;
                    }

                    foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET target in WndInfo.stCommTarget)
                    {
                        if (wUnitKind == target.dwTargetID)
                        {
                            stRemoteRegDevInfoList = target.transWordDevice;
                            break;
                        }
                    }
                    if (SimpleCPUDataValue.SIM_CPU_DEVICE_DB_SIEMENS_EX == GetDeviceCodeFromDeviceName(szEditValue[21], stRemoteRegDevInfoList))
                    {
                        return true;
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// ブロックアドレスタイプの情報を取得する
        /// </summary>
        /// <param name="dwCommTarget">通信対象</param>
        /// <param name="dwDeviceCode">デバイスコード</param>
        /// <param name="stBlockAddressDevInfo">取得先</param>
        /// <returns>取得結果（取得できた時True）</returns>
        private bool GetBlockAddressDevInfo(uint dwCommTarget, uint dwDeviceCode, ref ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO stBlockAddressDevInfo)
        {
            // This is the same two-level lookup as for digit and top shift devices, over the block
            // address map.
            ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO_LIST stDevInfoList;
            if (false == this.m_stBlockAddressDevInfoMap.TryGetValue(dwCommTarget, out stDevInfoList))
            {
                return false;
            }

            if (false == stDevInfoList.GetDeviceInfo(dwDeviceCode, ref stBlockAddressDevInfo))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ブロックアドレス型のチェック
        /// </summary>
        private InputErrCode CheckBlockAddressDevice(ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO stBlockAddressDevInfo, ulong ullDeviceNo, uint dwUnit, bool bTopDevice)
        {
            // ブロックアドレス形式チェック
            BlockAddress blockAddrress = new BlockAddress(ullDeviceNo);
            // The address part and the block number are checked against their own ranges. The unit
            // applies only to the address part.
            ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_RANGE stBlockAddressRange = stBlockAddressDevInfo.stAddressRangeRange;
            // The 64-bit value is split into an address part and a block number, and each must lie
            // in its own configured range.
            if ((blockAddrress.Address < stBlockAddressRange.range.dwMin)
                || (blockAddrress.Address > stBlockAddressRange.range.dwMax))
            {
                return InputErrCode.NG_DEV_POINT_RANGE;
            }

            // ブロック番号チェック
            ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_RANGE stBlockNoRange = stBlockAddressDevInfo.stBlockNoRange;
            if ((blockAddrress.BlockNo < stBlockNoRange.range.dwMin) || (blockAddrress.BlockNo > stBlockNoRange.range.dwMax))
            {
                return InputErrCode.NG_DEV_POINT_RANGE;
            }

            // 入力単位のチェック
            if (bTopDevice)
            {
                // With unit 16, address 32 is a valid start and address 47 is a valid end.
                if (blockAddrress.Address % dwUnit != 0)
                {
                    return InputErrCode.NG_INPUT_UNIT_DIGIT;
                }
            }
            else
            {
                if ((blockAddrress.Address + 1) % dwUnit != 0)
                {
                    return InputErrCode.NG_INPUT_UNIT_DIGIT;
                }
            }

            return 0;
        }

        /// <summary>
        /// ブロックアドレスタイプに対応するデバイス番号を補正する
        /// </summary>
        private ulong ReviceBlockAddressDeviceNo(ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO stBlockAddressDevInfo, ulong ullDeviceNo, uint dwUnit, bool bTopDevice, ref string szReviceUnit)
        {
            BlockAddress stBlockAddress = new BlockAddress(ullDeviceNo);
            // Only the address part is corrected, and it is narrowed to uint for the arithmetic.
            uint dwTempNo = (uint)stBlockAddress.Address;

            ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_RANGE stAddressRange = stBlockAddressDevInfo.stAddressRangeRange;
            // The unit text pairs the address part's digit width with the unit, in the same form
            // as the digit correction.
            szReviceUnit = String.Format("{0} {1}", stAddressRange.dwDigit.ToString(), dwUnit.ToString());

            if (bTopDevice)
            {
                // Block address correction always moves forward and keeps the block number. With
                // unit 16 and address 37, a start becomes 48 and an end becomes 47.
                dwTempNo = ((dwTempNo / dwUnit) + 1) * dwUnit;
            }
            else
            {
                dwTempNo = ((dwTempNo / dwUnit) + 1) * dwUnit - 1;
            }

            // The corrected address is recombined with the original block number into the 64-bit
            // form.
            return BlockAddress.ToValue(new BlockAddress(stBlockAddress.BlockNo, dwTempNo));
        }

        /// <summary>
        /// ブロックアドレスタイプの最終番号を取得する
        /// </summary>
        private bool GetBlockAddressDeviceLastNo(ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO stBlockAddressDevInfo, ulong ullTopNo, uint dwPoint, out ulong ullLastNo)
        {
            ullLastNo = 0;

            uint dwCarry = 0;

            BlockAddress blockAddress = new BlockAddress(ullTopNo);
            // Overflow of the address part carries into the block number, using the range width as
            // the divisor. For example, with an address range 0..999 and start address 990 with 20
            // points, the result is 1009. That gives a carry of 1 and an address of 9.
            uint dwTempNo = (uint)blockAddress.Address + dwPoint - 1;

            if (dwTempNo < stBlockAddressDevInfo.stAddressRangeRange.range.dwMin)
            {
                ullLastNo = 0;
                return false;
            }

            if (dwTempNo > stBlockAddressDevInfo.stAddressRangeRange.range.dwMax)
            {
                uint dwDigitValue = (stBlockAddressDevInfo.stAddressRangeRange.range.dwMax - stBlockAddressDevInfo.stAddressRangeRange.range.dwMin) + 1;

                dwCarry = ((uint)dwTempNo) / dwDigitValue;
                dwTempNo = ((uint)dwTempNo) % dwDigitValue;
            }

            // After the carry, the block number must still lie in the block range, or there is no
            // valid end.
            uint dwBlockNo = (uint)blockAddress.BlockNo + dwCarry;
            if ((dwBlockNo > stBlockAddressDevInfo.stBlockNoRange.range.dwMax)
                || (dwBlockNo < stBlockAddressDevInfo.stBlockNoRange.range.dwMin))
            {
                ullLastNo = 0;
                return false;
            }

            BlockAddress blockAddressResult = new BlockAddress(dwBlockNo, dwTempNo);
            // The end is recombined into the 64-bit form from the carried block number and the
            // remaining address.
            ullLastNo = BlockAddress.ToValue(blockAddressResult);
            return true;
        }

        /// <summary>
        /// ブロックアドレスタイプの点数を取得する
        /// </summary>
        private bool GetBlockAddressDevicePoint(ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO stBlockAddressDevInfo, ulong ullTopNo, ulong ullLastNo, uint dwDevLot, uint dwDevCategoryLot, out uint dwPoint)
        {
            dwPoint = 0;

            BlockAddress tmpTop = new BlockAddress(ullTopNo);
            BlockAddress tmpLast = new BlockAddress(ullLastNo);

            ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_RANGE stAddressRange = stBlockAddressDevInfo.stAddressRangeRange;
            // The width is the number of addresses in one block.
            uint dwDigitValue = (stAddressRange.range.dwMax - stAddressRange.range.dwMin) + 1;

            // Points equal the block difference × address width, plus the address difference + 1,
            // then converted by lot and factor. For example, with width 1000, going from block 3
            // address 990 to block 4 address 9 gives 1×1000 + (9−990) + 1 = 20.
            dwPoint = (uint)(((tmpLast.BlockNo - tmpTop.BlockNo) * dwDigitValue + (tmpLast.Address - tmpTop.Address) + 1) * dwDevLot / dwDevCategoryLot);

            // No range check is made on either end here, so the result is always true.
            return true;
        }

        /// <summary>
        /// [入力単位]の確認（デバイス/デバイス先頭番号）のうち、ブロックアドレスタイプのみ
        /// </summary>
        private uint CheckInputUnit_DeviceTopNo_BlockAddressDevice(
            uint dwCommTarget, ushort wAssignMethod, bool bTransSrc, bool bBitDevice, string szDeviceCode, uint dwLot, string szDevicePoint, ulong ullDevTopNo, string szDeviceLastNo, uint dwUnit, List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> stDevInfo, ref string szReviceUnit, ref string szReviceValue)
        {
            // Follows the same flow as the digit start helper, but a block address start is
            // corrected and formatted as a block address.
            uint wRef = 0;

            uint dwDevCode = GetDeviceCodeFromDeviceName(szDeviceCode, stDevInfo);
            ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO stBlockAddressDevInfo = new ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO();
            GetBlockAddressDevInfo(dwCommTarget, dwDevCode, ref stBlockAddressDevInfo);

            // ブロックアドレスチェック
            wRef = (uint)CheckBlockAddressDevice(stBlockAddressDevInfo, ullDevTopNo, dwUnit, true);

            // デジットチェックNG?
            if ((uint)InputErrCode.NG_INPUT_UNIT_DIGIT == wRef)
            {
                // デジット補正を行う
                ullDevTopNo = ReviceBlockAddressDeviceNo(stBlockAddressDevInfo, ullDevTopNo, dwUnit, true, ref szReviceUnit);
                // The corrected start is written in block address form, in hexadecimal or decimal
                // according to the device radix.
                szReviceValue = GetBlockAddressDeviceAddressString(szDeviceCode, ullDevTopNo, stDevInfo);
            }

            if (0 == wRef)
            {
                // A block address source is checked against the point count only in assignment
                // method 0. Method 1 has no span check here.
                if (bTransSrc) // 送信元
                {
                    // 転送点数指定?
                    if ((0 == wAssignMethod) // 割当方法
                        && (false == String.IsNullOrEmpty(szDevicePoint)))
                    {
                        // 点数転送?
                        uint curDevLot = (uint)(bBitDevice ? 1 : 16);       // 対象デバイスビット種別
                        // In count mode the laid-out end may carry into later blocks, but the
                        // block number must stay inside its range.
                        uint point = GetTransferPointValue(szDevicePoint);
                        point = (uint)(point * curDevLot / dwLot);

                        ulong dwDevLastNo = 0;
                        if (false == GetBlockAddressDeviceLastNo(stBlockAddressDevInfo, ullDevTopNo, point, out dwDevLastNo))
                        {
                            wRef = (uint)InputErrCode.NG_DEV_POINT_RANGE;
                        }
                    }
                }
                else if (false == String.IsNullOrEmpty(szDevicePoint))
                {
                    // Destination cells check only that the count fits from the start.
                    uint curDevLot = (uint)(bBitDevice ? 1 : 16);       // 対象デバイスビット種別
                    uint point = GetTransferPointValue(szDevicePoint);
                    point = (uint)(point * curDevLot / dwLot);

                    ulong dwDevLastNo = 0;
                    if (false == GetBlockAddressDeviceLastNo(stBlockAddressDevInfo, ullDevTopNo, point, out dwDevLastNo))
                    {
                        wRef = (uint)InputErrCode.NG_DEV_POINT_RANGE;
                    }
                }
            }
            return wRef;
        }

        /// <summary>
        /// [入力単位]の確認（デバイス/デバイス最終番号）のうち、ブロックアドレスタイプのみ
        /// </summary>
        private uint CheckInputUnit_DeviceLastNo_BlockAddressDevice(uint dwCommTarget, bool bBitDevice, string szDeviceCode, uint dwLot, string szDeviceTopNo, ulong ullDevLastNo, uint dwUnit, List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> stDevInfo, ref string szReviceUnit, ref string szReviceValue)
        {
            // Checks the end number's ranges and unit, and corrects it forward when it is
            // misaligned.
            uint wRef = 0;

            uint dwDevCode = GetDeviceCodeFromDeviceName(szDeviceCode, stDevInfo);
            ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO stBlockAddressDevInfo = new ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO();
            GetBlockAddressDevInfo(dwCommTarget, dwDevCode, ref stBlockAddressDevInfo);

            // ブロックアドレスチェック
            wRef = (uint)CheckBlockAddressDevice(stBlockAddressDevInfo, ullDevLastNo, dwUnit, false);

            // デジットチェックNG?
            if ((uint)InputErrCode.NG_INPUT_UNIT_DIGIT == wRef)
            {
                // デジット補正を行う
                ullDevLastNo = ReviceBlockAddressDeviceNo(stBlockAddressDevInfo, ullDevLastNo, dwUnit, false, ref szReviceUnit);
                // The corrected end is formatted in block address form in the device radix.
                szReviceValue = GetBlockAddressDeviceAddressString(szDeviceCode, ullDevLastNo, stDevInfo);
            }

            // For an end number only the format and unit are checked; the span from the start is
            // not checked.
            return wRef;
        }

        /// <summary>
        /// デバイス番号を文字列に変換して返します
        /// </summary>
        /// <param name="szDeviceCode">デバイスコード</param>
        /// <param name="ullDeviceAddress">デバイス番号（ブロックアドレス形式の場合は論理表現64bit値）</param>
        /// <param name="stDevInfo">デバイス情報リスト</param>
        /// <returns></returns>
        public string GetBlockAddressDeviceAddressString(string szDeviceCode, ulong ullDeviceAddress, List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> stDevInfo)
        {
            ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO devInfo = new ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO();
            GetDeviceInfo(szDeviceCode, stDevInfo, ref devInfo);

            // The 64-bit value is split back into block number and address before formatting.
            BlockAddress blockAddress = new BlockAddress(ullDeviceAddress);
            BaseNumber eBaseNumber = BaseNumber.Decimal;

            // Block addresses are written in hexadecimal only for radix 16 devices; every other
            // radix is decimal.
            if (10 == devInfo.dwRadix)
            {
                eBaseNumber = BaseNumber.Decimal;
            }
            else if (16 == devInfo.dwRadix)
            {
                eBaseNumber = BaseNumber.Hex;
            }
            else
            {
                eBaseNumber = BaseNumber.Decimal;
            }

            // BlockAddress.ToString produces the text layout of the block address for the chosen
            // base.
            return blockAddress.ToString(eBaseNumber);
        }

        /// <summary>
        /// デバイス番号をulong値に変換して返します
        /// </summary>
        /// <param name="szDeviceCode">デバイスコード</param>
        /// <param name="szDeviceAddress">デバイス番号</param>
        /// <param name="stDevInfo">デバイス情報リスト</param>
        /// <returns></returns>
        public ulong GetBlockAddressDeviceAddressValue(string szDeviceCode, string szDeviceAddress, List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> stDevInfo)
        {
            ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO devInfo = new ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO();
            GetDeviceInfo(szDeviceCode, stDevInfo, ref devInfo);

            BaseNumber eBaseNumber = BaseNumber.Decimal;

            if (10 == devInfo.dwRadix)
            {
                eBaseNumber = BaseNumber.Decimal;
            }
            else if (16 == devInfo.dwRadix)
            {
                eBaseNumber = BaseNumber.Hex;
            }
            else
            {
                eBaseNumber = BaseNumber.Decimal;
            }

            return BlockAddress.ToValue(szDeviceAddress, eBaseNumber);
        }

        /// <summary>
        /// デバイス番号を文字列に変換して返します
        /// </summary>
        /// <param name="szDeviceCode">デバイスコード</param>
        /// <param name="szDeviceAddress">デバイス番号</param>
        /// <param name="stDevInfo">デバイス情報リスト</param>
        /// <returns></returns>
        public string GetBlockAddressDeviceAddressString(string szDeviceCode, string szDeviceAddress, List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> stDevInfo)
        {
            // A block-empty address is returned as given so that an unfinished cell keeps its
            // text.
            if (BlockAddress.EmptyParse(szDeviceAddress))
            {
                return szDeviceAddress;
            }

            // Parsing and formatting the value normalise the text into the layout that
            // BlockAddress produces for the device radix.
            ulong ullDeviceAddress = GetBlockAddressDeviceAddressValue(szDeviceCode, szDeviceAddress, stDevInfo);
            return GetBlockAddressDeviceAddressString(szDeviceCode, ullDeviceAddress, stDevInfo);
        }

        /// <summary>
        ///  文字列を [デバイス名] と [デバイス番号] に分割する。
        /// </summary>
        /// <param name="szDeviceString">デバイスの表示文字列を指定する。</param>
        /// <param name="stDevInfo">デバイス情報リストを指定する。</param>
        /// <param name="dwCommTarget">通信対象を指定する。</param>
        /// <param name="szDeviceName">デバイス名の格納先を指定する。</param>
        /// <param name="szDeviceNo">デバイス番号の格納先を指定する。</param>
        /// <returns>ブロックアドレス型デバイスの場合は、true。</returns>
        public bool TryGetBlockAddressDeviceNameAndDeviceNoString(string szDeviceString, List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> stDevInfo, uint dwCommTarget, ref string szDeviceName, ref string szDeviceNo)
        {
            // Blank text and a target with no block address list both give false without touching
            // the outputs.
            if (true == string.IsNullOrWhiteSpace(szDeviceString))
            {
                return false;
            }

            ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO_LIST stDevInfoList;
            if (false == this.m_stBlockAddressDevInfoMap.TryGetValue(dwCommTarget, out stDevInfoList))
            {
                return false;
            }

            // As in SplitDeviceNameAndAddress, the longest known name is tried first. The first
            // known name that is not a block address device ends the search with false.
            for (int pos = szDeviceString.Length; pos >= 0; pos--)
            {
                string strDeviceName = szDeviceString.Substring(0, pos);

                // デバイス情報格納変数
                ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO stOutDev = new ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO();

                if (GetDeviceInfo(strDeviceName, stDevInfo, ref stOutDev))
                {
                    string strDeviceNo = szDeviceString.Substring(pos);
                    ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO stBlockAddressDevInfo = new ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO();
                    if (GetBlockAddressDevInfo(dwCommTarget, stOutDev.dwDevCode, ref stBlockAddressDevInfo))
                    {
                        ulong ullDeviceNo = 0;

                        try
                        {
                            // デバイス番号がブロックアドレス形式で変換できるかチェック
                            ullDeviceNo = Convert.ToUInt64(strDeviceNo, stBlockAddressDevInfo.iUtilityDataRadix);
                        }
                        catch
                        {
                            // A remainder that does not parse in the utility data radix moves the
                            // search on to a shorter prefix.
                            continue;
                        }

                        // The number is parsed in the utility data radix but returned as a block
                        // address in the device's display radix.
                        szDeviceName = strDeviceName;
                        szDeviceNo = GetBlockAddressDeviceAddressString(strDeviceName, ullDeviceNo, stDevInfo);
                        return true;
                    }
                    return false;
                }
            }
            return false;
        }
        #endregion
    }
}

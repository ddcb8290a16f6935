/*
 * Keeps device-comment range settings as an editable table and converts between that table and a
 * stored setting entity. The constructor resolves the setting, builds lookups of hardware device
 * records by name and by device code, then fills the table from the stored ranges and pads it with
 * blank rows. Each start and end number is written as text in the device's own radix, next to its
 * parsed numeric value. SetValue keeps the text and numeric columns in step as the user edits.
 * SaveDeviceCommentSetting checks every filled row and replaces the stored setting only when every
 * check passes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Exception.Managed;

using Mileria.GXW3.Controller.Checker.Managed;

using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.MemoryOperation;
using System.Collections;

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    /// <summary>
    /// デバイスコメント設定出力・入力データ格納クラス
    /// </summary>
    internal class DeviceCommentSettingData
    {
        /// <summary>
        /// 設定IF
        /// </summary>
        IDeviceCommentSettingData setting;

        /// <summary>
        /// デバイスコメント範囲設定DataTableを取得する
        /// </summary>
        /// <value>デバイスコメント範囲設定DataTable</value>
        public DataTable DeviceRangeTable;

        /// <summary>
        /// メモリコントローラ
        /// </summary>
        MemoryCapacityCommonCtrl m_pcReadWriteCtrl;

        /// <summary>
        /// ハードウェア情報
        /// </summary>
        IHWInfoProvider hwInfo;

        /// <summary>
        /// デバイスコメント文字数
        /// </summary>
        public string CommentLengthText
        {
            get
            {
                return commentLengthText;
            }

            set
            {
                if (commentLengthText != value)
                {
                    commentLengthText = value;
                }
            }
        }

        /// <summary>
        /// デバイスコメント名
        /// </summary>
        public String CommentName
        {
            get { return dataName; }
        }

        String dataName = string.Empty;
        /// <summary>
        /// 名称別辞書
        /// </summary>
        Dictionary<string, DeviceRecord> nameRecordMap = new Dictionary<string, DeviceRecord>(StringComparer.InvariantCultureIgnoreCase);
        /// <summary>
        /// コード別辞書
        /// </summary>
        Dictionary<DeviceCodeSet, DeviceRecord> codeRecordMap = new Dictionary<DeviceCodeSet, DeviceRecord>();

        /// <summary>
        /// 各行の値を保持する最大DataTable数
        /// </summary>
        readonly int MaxRowCount = 1000;
        /// <summary>
        /// デバイスコメント文字数の最大値
        /// </summary>
        readonly int MaxCommentLength = 1024;
        /// <summary>
        /// デバイスコメント文字数
        /// </summary>
        String commentLengthText = string.Empty;

        /// <summary>
        /// デバイス文字情報解析インスタンス
        /// </summary>
        CDeviceAnalyzerProxy analyzer = new CDeviceAnalyzerProxy();

        /// <summary>
        /// 初期化時に数式情報を吸い上げる
        /// </summary>
        /// <param name="id">エンティティID</param>
        /// <param name="settingId">設定エンティティID</param>
        /// <param name="pcReadWriteCtrl">メモリコントローラ</param>
        public DeviceCommentSettingData(string dataname, UInt64 settingId, MemoryCapacityCommonCtrl pcReadWriteCtrl)
        {
            // Store the controller first: NormalizeDeviceType later asks it whether the project is
            // a safety project.
            m_pcReadWriteCtrl = pcReadWriteCtrl;

            using (EntityProvider provider = new EntityProvider())
            {
                dataName = dataname;
                // The entity provider is disposed right after the lookup, so only the found
                // setting object is kept.
                setting = provider.FindElement(settingId) as IDeviceCommentSettingData;
            }

            // An id that does not resolve to an IDeviceCommentSettingData ends construction with
            // ArgumentNullException, before any table is built.
            if (setting == null)
            {
                throw new ArgumentNullException();
            }

            // The text columns hold numbers as the user sees them, in hex, octal or decimal. The
            // Num columns hold the same values parsed, and the overlap filter in CheckDeviceRange
            // compares those.
            DeviceRangeTable = new DataTable();
            DeviceRangeTable.Columns.Add("RowNumber", typeof(int));
            DeviceRangeTable.Columns.Add("DeviceType", typeof(string));
            DeviceRangeTable.Columns.Add("FirstDevNo", typeof(string));
            DeviceRangeTable.Columns.Add("LastDevNo", typeof(string));
            DeviceRangeTable.Columns.Add("FirstDevNoNum", typeof(UInt64));
            DeviceRangeTable.Columns.Add("LastDevNoNum", typeof(UInt64));

            // Order matters: LoadDeviceRecord obtains hwInfo and fills codeRecordMap.
            // LoadDeviceCommentSetting calls IsHex and IsOct, which go through CnvToDevice, and
            // both need that data.
            LoadDeviceRecord();
            LoadDeviceCommentSetting();
        }

        /// <summary>
        /// DataTableの値を取得する
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="colname">カラム名</param>
        /// <returns></returns>
        public string GetValue(int row, string colname)
        {
            // Rows are found by their RowNumber value, not their position. A number with no
            // matching row makes the [0] index throw IndexOutOfRangeException.
            return DeviceRangeTable.Select("RowNumber = " + row.ToString())[0][colname].ToString();
        }

        /// <summary>
        /// DataTableに値を設定する
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="colname">カラム名</param>
        /// <param name="value">値</param>
        public void SetValue(int row, string colname, object value)
        {
            // Clearing a cell with null also clears its companion Num column, so a blank start or
            // end never leaves a stale number for the overlap check.
            DataRow[] dataRows = DeviceRangeTable.Select("RowNumber = " + row.ToString());
            if (value == null)
            {
                if (DBNull.Value == dataRows[0][colname])
                {
                    return;
                }

                dataRows[0][colname] = DBNull.Value;
                // Only the two device-number columns have numeric companions, named by adding
                // "Num" to the column name.
                if ("FirstDevNo" == colname || "LastDevNo" == colname)
                {
                    dataRows[0][colname + "Num"] = DBNull.Value;
                }
            }
            else
            {
                if (value == dataRows[0][colname])
                {
                    return;
                }

                // The text is stored before parsing, so the cell keeps what the user typed even
                // when parsing fails and the Num column gets 0.
                dataRows[0][colname] = value;
                if ("FirstDevNo" == colname || "LastDevNo" == colname)
                {
                    UInt64 num = 0;
                    // The radix comes from the row's current DeviceType cell. The type should be
                    // set before the numbers, or the numbers are parsed in the wrong base.
                    if (IsHex(row))
                    {
                        // HexNumber takes digits only, with no 0x prefix. For example "1F" becomes
                        // 31, and a failed parse sets num to 0.
                        UInt64.TryParse(value.ToString(),
                                        System.Globalization.NumberStyles.HexNumber,
                                        null,
                                        out num);
                    }
                    else if (IsOct(row))
                    {
                        // Read in base 8; like the other branches, text that does not parse leaves
                        // num at 0. For example "17" is stored as 15.
                        TryParseOct(value.ToString(), out num);
                    }
                    else
                    {
                        // The Number style accepts signs, separators and a decimal point. Text
                        // such as "12.5" or "-1" fails for UInt64, which leaves num at 0.
                        UInt64.TryParse(value.ToString(),
                                        System.Globalization.NumberStyles.Number,
                                        null,
                                        out num);
                    }
                    dataRows[0][colname + "Num"] = num;
                }
            }
        }

        /// <summary>
        /// 入力エリアにテキストボックスが設定をできるかを判断する
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="col">列</param>
        /// <returns></returns>
        public bool IsRowReadOnly(int row)
        {
            // This uses the position in Rows, while GetValue and SetValue use the RowNumber
            // column. The two agree because RowNumber is assigned as the running row count when
            // rows are added.
            return string.IsNullOrEmpty(DeviceRangeTable.Rows[row]["DeviceType"].ToString());
        }

        /// <summary>
        /// デバイス情報取得
        /// </summary>
        private void LoadDeviceRecord()
        {
            // hwInfo is obtained here and reused later by CnvToDevice for CanSetDeviceComment.
            new ServiceProvider().ProvideService<IHWInfoProvider>(out hwInfo);
            IList hwInfoList = hwInfo.GetDeviceRecord();
            foreach (DeviceRecord record in hwInfoList)
            {
                // デバイスコメント付加＝trueのみ取得
                if (record.bCommentAddition)
                {
                    // n表記もあるので1で差し替え（エディタ上は n なので n が来る可能性がある）
                    string szName = record.szName + 0;
                    // The record name gets a 0 appended so the analyzer sees a full device string.
                    // TrimEnd('0') below then removes that number again.
                    string szReplaceRecord = szName.Replace('n', '1');
                    // 添え字・間接アクセスなどの記述無しで正規化する
                    string recordName = analyzer.Normalize(szReplaceRecord).TrimEnd('0');
                    // 正規化した文字で 1 が n と表示されているので n に戻す
                    if (szName != szReplaceRecord)
                    {
                        // Every '1' in the normalized name becomes 'n', not only the one that
                        // replaced 'n'.
                        recordName = recordName.Replace('1', 'n');
                    }
                    // (1) デバイス名称を キー にし、ハードウェア情報の行 を値とする辞書（連想配列）作成
                    nameRecordMap.Add(recordName, record);
                    // (2) デバイス種別を キー にし、ハードウェア情報の行 を値とする辞書（連想配列）作成
                    codeRecordMap.Add(new DeviceCodeSet(record.ucCode, record.ucExtCode, 0),
                                    record);
                    // (3) デバイス名称を キー にし、ハードウェア情報の行 を値とする辞書（連想配列）作成
                    try
                    {
                        // A second key, using the analyzer's local type name, is added to both
                        // maps. The code key carries the local flag so it stays apart from the
                        // plain key.
                        string symbolName = analyzer.GetLocalDeviceType(record.ucCode, record.ucExtCode);
                        if (!string.IsNullOrEmpty(symbolName))
                        {
                            // Dictionary.Add throws ArgumentException on a duplicate key. Only
                            // Gxw3Exception is caught here, so a repeated name or code would end
                            // construction.
                            nameRecordMap.Add(symbolName, record);
                            codeRecordMap.Add(new DeviceCodeSet(record.ucCode, record.ucExtCode, 0, true),
                                            record);
                        }
                    }
                    catch (Gxw3Exception)
                    {
                        // たぶんPLC毎に解析結果が異なるからここではエラー握りつぶし
                    }
                }
            }
        }

        /// <summary>
        /// デバイスコメント文字列を正規化する
        /// </summary>
        /// <param name="deviceType">デバイス文字列</param>
        /// <returns>正規化した文字列</returns>
        public string NormalizeDeviceType(string deviceType)
        {
            // Returns null for every rejected input and the normalized bare type text otherwise.
            if (string.IsNullOrEmpty(deviceType))
            {
                return null;
            }

            try
            {
                // If the text normalizes as it stands, it already carries a number or modifier. A
                // plain device type is expected to fail here, which leads into the catch.
                analyzer.Normalize(deviceType);
                return null;        // 間接などの指定が行われているためNG
            }
            catch (Gxw3Exception)
            {
                try
                {
                    // A 0 is appended so the bare type can be normalized and checked as a device.
                    // CnvToDevice then gets an empty number because the 0 is already in the
                    // string.
                    string normalString = analyzer.Normalize(deviceType + "0");
                    DeviceSet deviceSet = CnvToDevice(normalString, string.Empty, false);
                    if (deviceSet == null)
                    {
                        // 異正規デバイスが設定できない。
                       normalString = null;
                    }
                    else
                    {
                        // 安全コントローラ設定？
                        if (!m_pcReadWriteCtrl.IsSafetyProject() && analyzer.IsSafetyDevice(deviceType + "0"))
                        {
                            // Safety devices are accepted only in a safety project.
                            return null;
                        }
                        // The appended 0 is trimmed back off, so the caller gets the bare type
                        // text.
                        normalString = normalString.TrimEnd('0');
                    }
                    return normalString;
                }
                catch (Gxw3Exception)
                {
                    return null;        // 正規化できないためNG
                }
            }
        }

        /// <summary>
        /// 16進表記できるかを判断する。  
        /// ただしビットリターンは除く
        /// </summary>
        /// <param name="code">デバイスコード</param>
        /// <returns>true：16進表記 false：10進        </returns>
        public bool IsHex(int row)
        {
            return IsHex(DeviceRangeTable.Rows[row]["DeviceType"].ToString());
        }

        /// <summary>
        /// 16進表記できるかを判断する。  
        /// ただしビットリターンは除く
        /// </summary>
        /// <param name="code">デバイスコード</param>
        /// <param name="err">インデックス修飾などがあるか、有効なデバイス種別でないか同種ではない場合はエラー</param>
        /// <returns>true：16進表記 false：10進        </returns>
        public bool IsHex(string deviceType)
        {
            // A probe with device number 0 is enough to find the device code. Any failure in
            // CnvToDevice, or a code with no hardware record, reports not hex.
            DeviceSet device = this.CnvToDevice(deviceType, "0", false);
            if (device != null)
            {
                // The extension number is reset to 0 to match the keys built in LoadDeviceRecord,
                // which always use 0.
                device.CodeSet.ExtNo = 0;
                if (codeRecordMap.ContainsKey(device.CodeSet))
                {
                    // A record's lNumericalScale of 16 means hex. IsOct checks the same field for
                    // 8, and everything else is treated as decimal.
                    return (16 == codeRecordMap[device.CodeSet].lNumericalScale);
                }
            }
            return false;
        }

        /// <summary>
        /// 8進表記できるかを判断する。  
        /// ただしビットリターンは除く
        /// </summary>
        /// <param name="code">デバイスコード</param>
        /// <returns>true：8進表記 false：10進        </returns>
        public bool IsOct(int row)
        {
            return IsOct(DeviceRangeTable.Rows[row]["DeviceType"].ToString());
        }

        /// <summary>
        /// 8進表記できるかを判断する。  
        /// ただしビットリターンは除く
        /// </summary>
        /// <param name="code">デバイスコード</param>
        /// <param name="err">インデックス修飾などがあるか、有効なデバイス種別でないか同種ではない場合はエラー</param>
        /// <returns>true：8進表記 false：10進        </returns>
        public bool IsOct(string deviceType)
        {
            // Same lookup as IsHex(string), but tests for an octal radix.
            DeviceSet device = this.CnvToDevice(deviceType, "0", false);
            if (device != null)
            {
                device.CodeSet.ExtNo = 0;
                if (codeRecordMap.ContainsKey(device.CodeSet))
                {
                    return (8 == codeRecordMap[device.CodeSet].lNumericalScale);
                }
            }
            return false;
        }

        /// <summary>
        /// 8進文字列を数値に変換する
        /// </summary>
        private static bool TryParseOct(string text, out UInt64 num)
        {
            // num is reset on every failure path, so callers can use the value without checking
            // the return.
            num = 0;
            // Surrounding whitespace is trimmed. Null and blank text both fail.
            string s = (text == null) ? string.Empty : text.Trim();
            if (0 == s.Length)
            {
                return false;
            }
            foreach (char c in s)
            {
                // If num is already above MaxValue >> 3, shifting it by three bits would lose high
                // bits, so longer input fails instead of wrapping around.
                if (c < '0' || c > '7' || num > (UInt64.MaxValue >> 3))
                {
                    num = 0;
                    return false;
                }
                // Each octal digit adds three bits. For example "777" gives 7, then 63, then 511.
                num = (num << 3) | (UInt64)(c - '0');
            }
            return true;
        }


        /// <summary>
        /// デバイスコメント設定読込
        /// </summary>
        /// <returns>処理結果</returns>
        private bool LoadDeviceCommentSetting()
        {
            // デバイス範囲を読み込む
            List<DeviceRange> deviceRangeList = setting.Value.DeviceRangeList;
            // Each stored range becomes one row. Rows keep the stored order, and RowNumber starts
            // at 0.
            foreach (DeviceRange range in deviceRangeList)
            {
                DataRow row = DeviceRangeTable.NewRow();
                row["RowNumber"] = DeviceRangeTable.Rows.Count;
                // The type string is rebuilt from the stored codes with no index modifier.
                // Trailing zeros are trimmed so only the type text remains.
                row["DeviceType"] = analyzer.GetDeviceStringEx(
                                                                range.Device.CodeSet.DevCode,
                                                                range.Device.CodeSet.ExtCode,
                                                                0,
                                                                range.Device.CodeSet.ExtNo,
                                                                false, // インデックス修飾、間接修飾は無しにする
                                                                0,
                                                                range.Device.CodeSet.IsLocal
                                                              ).TrimEnd('0');

                if (IsHex(row["DeviceType"].ToString()))
                {
                    row["FirstDevNo"] = range.Device.NoSet.DevNo.ToString("X");
                    // The end is inclusive. For example start 0x100 with size 32 shows "100" to
                    // "11F" and stores 256 to 287.
                    row["LastDevNo"] = (range.Device.NoSet.DevNo + range.Size - 1).ToString("X");
                    row["FirstDevNoNum"] = range.Device.NoSet.DevNo;
                    row["LastDevNoNum"] = range.Device.NoSet.DevNo + range.Size - 1;
                }
                else if (IsOct(row["DeviceType"].ToString()))
                {
                    // Octal text goes through Convert.ToString(long, 8). For example start 8 with
                    // size 8 shows "10" to "17".
                    string firstDevNo = Convert.ToString((long)range.Device.NoSet.DevNo, 8);
                    row["FirstDevNo"] = firstDevNo;
                    string lastDevNo = Convert.ToString((long)(range.Device.NoSet.DevNo + range.Size) - 1, 8);
                    row["LastDevNo"] = lastDevNo;
                    row["FirstDevNoNum"] = range.Device.NoSet.DevNo;
                    row["LastDevNoNum"] = range.Device.NoSet.DevNo + range.Size - 1;
                }
                else
                {
                    row["FirstDevNo"] = range.Device.NoSet.DevNo.ToString("D");
                    row["LastDevNo"] = (range.Device.NoSet.DevNo + range.Size - 1).ToString("D");
                    row["FirstDevNoNum"] = range.Device.NoSet.DevNo;
                    row["LastDevNoNum"] = range.Device.NoSet.DevNo + range.Size - 1;
                }

                DeviceRangeTable.Rows.Add(row);
            }

            // デバイスコメント範囲一覧の行が足りないところを追加する
            for (int i = deviceRangeList.Count; i < MaxRowCount; i++)
            {
                // Blank rows pad the table to MaxRowCount. When 1000 or more ranges are stored,
                // none are added.
                DataRow row = DeviceRangeTable.NewRow();
                row["RowNumber"] = DeviceRangeTable.Rows.Count;
                DeviceRangeTable.Rows.Add(row);
            }
            // Every loaded row is marked Unchanged, so IsChanged later sees only the user's edits.
            DeviceRangeTable.AcceptChanges();

            // コメント文字数
            CommentLengthText = setting.Value.CommentLength.ToString();

            return true;
        }

        /// <summary>
        /// DevNoをデバイスに変換する
        /// </summary>
        /// <param name="deviceType">デバイスコード</param>
        /// <param name="deviceNumber">デバイス番号</param>
        /// <returns>デバイス</returns>
        public DeviceSet CnvToDevice(string deviceType, string deviceNumber, bool checkOptRange)
        {
            DeviceSet dev = null;

            if (string.IsNullOrEmpty(deviceType))
            {
                return null;
            }

            string deviceString = string.Empty;
            try
            {
                // The type and number are normalized together. Analyzer errors are treated as
                // invalid input, not rethrown.
                deviceString = analyzer.Normalize(deviceType + deviceNumber);
            }
            catch (Gxw3Exception)
            {
                return null;
            }

            // Index modifiers, indirection, bit specification and digit specification each reject
            // the device.
            if (!CheckDeviceString(deviceString))
            {
                return null;
            }
            // Only start and end numbers ask for the project option-range check. Probes with "0"
            // skip it.
            if (checkOptRange && !CheckDeviceOptionRange(deviceString))
            {
                return null;
            }

            byte devCode = 0;
            byte extCode = 0;
            if (!GetDeviceCode(deviceString, ref devCode, ref extCode))
            {
                return null;
            }

            uint extNo = 0;
            if (!GetExtendedDeviceNo(deviceString, out extNo))
            {
                return null;
            }

            try
            {
                // The hardware information decides whether this device may carry comments. An
                // analyzer error counts as no.
                if (!hwInfo.CanSetDeviceComment(devCode, extCode, extNo))
                {
                    return null;
                }
            }
            catch (Gxw3Exception)
            {
                return null;
            }

            bool bLocal = true;
            try
            {
                // The local flag falls back to false when the analyzer cannot tell.
                bLocal = analyzer.IsLocalDevice(deviceString);
            }
            catch (Gxw3Exception)
            {
                bLocal = false;
            }
            dev = new DeviceSet();
            dev.CodeSet = new DeviceCodeSet(devCode, extCode, extNo, bLocal);

            UInt64 devNo = 0;
            // devNo stays 0 when the analyzer reports only that there is no extended device (see
            // GetDeviceNo).
            if (!GetDeviceNo(deviceString, ref devNo))
            {
                return null;
            }
            // The number must lie inside the hardware record's range for this code.
            if (!CheckDeviceRange(devCode, extCode, devNo))
            {
                return null;
            }
            // A device with an extension code also gets the project option-range check, unless it
            // is a safety device.
            if ((0 < extCode) && !analyzer.IsSafetyDevice(deviceString) && !CheckDeviceOptionRange(deviceString))
            {
                return null;
            }

            byte bitNo = 0;
            if (!GetBitNo(deviceString, out bitNo))
            {
                return null;
            }

            // The bit number is stored one-based by GetBitNo, so 0 means no bit.
            dev.NoSet = new DeviceNoSet(devNo, bitNo);

            return dev;
        }

        /// <summary>
        /// デバイスコードを取得する
        /// </summary>
        /// <param name="deviceString">デバイス文字列</param>
        /// <param name="devCode">デバイスコード</param>
        /// <param name="extCode">拡張コード</param>
        /// <returns>処理結果</returns>
        private bool GetDeviceCode(string deviceString,
            ref byte devCode,
            ref byte extCode)
        {
            try
            {
                // The out arguments pass straight through to the ref parameters. On an exception,
                // whatever the analyzer had already written is left in them.
                analyzer.GetDeviceCode(deviceString, out devCode, out extCode);
            }
            catch (Gxw3Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// デバイス番号を取得する
        /// </summary>
        /// <param name="deviceString">デバイス文字列</param>
        /// <param name="devNo">デバイス番号</param>
        /// <returns>処理結果</returns>
        private bool GetDeviceNo(string deviceString, ref UInt64 devNo)
        {
            try
            {
                devNo = analyzer.GetDeviceNo(deviceString);
            }
            catch (Gxw3Exception ex)
            {
                // NoneExtendeddeviceError counts as success and leaves devNo as the caller set it.
                // Any other analyzer error fails.
                if (ResultCode.NoneExtendeddeviceError != ex.Code)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// デバイス範囲を取得する
        /// </summary>
        /// <param name="devCode">デバイスコード</param>
        /// <param name="extCode">拡張コード</param>
        /// <param name="devNo">デバイス番号</param>
        /// <returns>処理結果</returns>
        private bool CheckDeviceRange(byte devCode, byte extCode, UInt64 devNo)
        {
            // Lookup uses extension number 0, matching the keys in codeRecordMap.
            DeviceCodeSet codeSet = new DeviceCodeSet(devCode, extCode, 0);
            if (!codeRecordMap.ContainsKey(codeSet))
            {
                return false;
            }
            // The valid range is half-open: start <= devNo < start + max. For example start 0 and
            // max 1024 accept 1023 and reject 1024.
            if ((codeRecordMap[codeSet].ulStartPoint > devNo) ||
                (codeRecordMap[codeSet].ulStartPoint + codeRecordMap[codeSet].ulMaxPoints <= devNo))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// デバイス文字列から入力済み情報を判定
        /// </summary>
        /// <param name="deviceString">正規化済みデバイス文字列</param>
        /// <returns>処理結果</returns>
        private bool CheckDeviceString(string deviceString)
        {
            // 添え字修正あり、間接あり、ビット指定ありはNG
            if (analyzer.HasIndexForDevice(deviceString) ||
                analyzer.IsIndirect(deviceString) ||
                analyzer.IsBitSpecified(deviceString) ||
                analyzer.IsDigit(deviceString))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 拡張デバイスの番号を取得する
        /// </summary>
        /// <param name="deviceString">デバイス文字</param>
        /// <param name="extNo">拡張デバイス番号</param>
        /// <returns>処理結果</returns>
        private bool GetExtendedDeviceNo(string deviceString, out uint extNo)
        {
            extNo = 0;
            // Only strings with an extended part are asked for its number. Others keep 0.
            if (analyzer.HasExtendedDevice(deviceString))
            {
                try
                {
                    extNo = analyzer.GetExtendedDeviceNo(deviceString);
                }
                catch (Gxw3Exception ex)
                {
                    if (ResultCode.NoneExtendeddeviceError != ex.Code)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// ビット指定の番号を取得する
        /// </summary>
        /// <param name="deviceString">デバイス文字列</param>
        /// <param name="bitNo">ビット指定番号</param>
        /// <returns>処理結果</returns>
        private bool GetBitNo(string deviceString, out byte bitNo)
        {
            bitNo = 0;
            if (!analyzer.IsBitSpecified(deviceString))
            {
                return true;
            }

            try
            {
                bitNo = (byte)analyzer.GetSpecifiedNo(deviceString);
                // One is added so the stored bit number is one-based and 0 stays free for no bit.
                // For example bit 0 is stored as 1.
                ++bitNo;
            }
            catch (Gxw3Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// デバイスの周辺かを判定をする
        /// </summary>
        /// <param name="name">デバイス文字列（正規化済みのもの）</param>
        /// <returns>処理結果</returns>
        public bool CheckDeviceOptionRange(string name)
        {
            ICheckerController checkerController;
            // The checker and the project are fetched on every call. Nothing is cached.
            new ServiceProvider().ProvideService<ICheckerController>(out checkerController);
            using (EntityProvider entityProvider = new EntityProvider())
            {
                // The project's PC type selects which device rules the checker applies.
                IProject project = entityProvider.FindRoot("Project").FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project) as IProject;
                CheckResults results;
                // Safety devices go through the checker overload that takes an extra true
                // argument.
                if (analyzer.IsSafetyDevice(name))
                {
                    checkerController.DeviceCheck(project.PCType, name, true, out results);
                }
                else
                {
                    checkerController.DeviceCheck(project.PCType, name, out results);
                }

                // The check passes only when there is exactly one result and that result is
                // NORMAL.
                return ((1 == results.GetSize()) &&
                        (ResultID.NORMAL == results.GetErrorCode(0)));
            }
        }

        /// <summary>
        /// データが変更されているかどうかを判定する。
        /// </summary>
        /// <returns>true:データの変更がある。false:データの変更がない。</returns>
        public bool IsChanged()
        {
            // Any row that was added, modified or deleted since AcceptChanges counts as a change.
            foreach (DataRow row in DeviceRangeTable.Rows)
            {
                if (DataRowState.Unchanged != row.RowState)
                {
                    return true;
                }
            }

            // The comment length is compared as text. For example "080" differs from a stored 80
            // and counts as a change.
            return (this.CommentLengthText != setting.Value.CommentLength.ToString());
        }

        /// <summary>
        /// デバイスコメント設定保存
        /// </summary>
        /// <returns>処理結果</returns>
        public GXW3StringID SaveDeviceCommentSetting(out int colIndex, out int rowIndex)
        {
            // Both indexes stay -1 unless a row check fails.
            colIndex = -1;
            rowIndex = -1;
            DeviceCommentSetting deviceCommentSetting = new DeviceCommentSetting();

            GXW3StringID retValue = 0;

            // デバイス範囲
            List<DeviceRange> deviceRangeList = new List<DeviceRange>();
            // Rows are visited in RowNumber order whatever their current position in the table.
            // Blank rows are skipped.
            foreach (DataRow row in DeviceRangeTable.Select(string.Empty, "RowNumber ASC"))
            {
                if (!string.IsNullOrEmpty(row["DeviceType"].ToString()))
                {
                    // The type is checked first with a probe number of 0, before any of the row's
                    // numbers.
                    DeviceSet ds = CnvToDevice(row["DeviceType"].ToString(), "0", false);
                    if (null == ds)
                    {
                        colIndex = 0;
                        // The row index reported is the number of filled rows already accepted,
                        // that is, the position among non-blank rows.
                        rowIndex = deviceRangeList.Count;
                        return GXW3StringID.IDS_OFFLINE_DLG_MEMORYCAPACITY_ERR_INPUTDEVICE;
                    }
                    ds.CodeSet.ExtNo = 0;

                    // The Num columns are passed as text. A DBNull number becomes an empty string,
                    // which gives the missing start or end error.
                    retValue = CheckDeviceRange(row["DeviceType"].ToString(),
                                                row["FirstDevNoNum"].ToString(),
                                                row["LastDevNoNum"].ToString(),
                                                out colIndex);
                    if (retValue != 0)
                    {
                        rowIndex = deviceRangeList.Count;
                        return retValue;
                    }

                    // The typed start and end are re-parsed from their text with the option-range
                    // check. The Num columns only serve the overlap test.
                    DeviceSet first = CnvToDevice(row["DeviceType"].ToString(), row["FirstDevNo"].ToString(), true /*オプション範囲内を指定*/);
                    if (null == first)
                    {
                        colIndex = 1;
                        rowIndex = deviceRangeList.Count;
                        return GXW3StringID.IDS_OFFLINE_DLG_MEMORYCAPACITY_ERR_INPUTSTARTDEVICE;
                    }

                    DeviceSet last = CnvToDevice(row["DeviceType"].ToString(), row["LastDevNo"].ToString(), true /*オプション範囲内を指定*/);
                    if (null == last)
                    {
                        rowIndex = deviceRangeList.Count;
                        colIndex = 2;
                        return GXW3StringID.IDS_OFFLINE_DLG_MEMORYCAPACITY_ERR_INPUTENDDEVICE;
                    }

                    // An end below the start is reported against the end column.
                    if (last.NoSet.DevNo < first.NoSet.DevNo)
                    {
                        rowIndex = deviceRangeList.Count;
                        colIndex = 2;
                        return GXW3StringID.IDS_OFFLINE_DLG_MEMORYCAPACITY_ERR_INPUTENDDEVICE;
                    }

                    DeviceRange deviceRange = new DeviceRange();
                    deviceRange.Device = first;
                    // Both ends are inclusive. For example first 10 and last 19 give size 10; a
                    // last number below the first is refused above.
                    deviceRange.Size = last.NoSet.DevNo - first.NoSet.DevNo + 1;
                    deviceRangeList.Add(deviceRange);
                }
            }
            // Only non-blank, valid rows reach this list, so blank rows between ranges leave no
            // gaps.
            deviceCommentSetting.DeviceRangeList = deviceRangeList;

            // デバイスコメント文字数
            ushort commentLength = 0;
            // The length must parse as ushort and lie in 1..1024. For example "0" and "1025" are
            // rejected, and "70000" fails to parse.
            if (!ushort.TryParse(this.CommentLengthText, out commentLength) ||
                (0 == commentLength) || (MaxCommentLength < commentLength))
            {
                return GXW3StringID.IDS_OFFLINE_DLG_MEMORYCAPACITY_ERR_COMMENTLENGTH;
            }
            deviceCommentSetting.CommentLength = commentLength;


            // The stored setting is replaced only here, after every row and the length pass. Any
            // earlier return leaves it as it was.
            setting.Value = deviceCommentSetting;
            // This is 0 on success, because CheckDeviceRange returns 0 for every row that passes.
            return retValue;
        }


        /// <summary>
        /// DataTableを参照し入力済み情報を判定
        /// </summary>
        /// <param name="deviceType">デバイス文字列</param>
        /// <param name="firstDevNo">開始デバイス番号</param>
        /// <param name="lastDevNo">終了デバイス番号</param>
        /// <returns>処理結果</returns>
        public GXW3StringID CheckDeviceRange(string deviceType, string firstDevNo, string lastDevNo, out int colIndex)
        {
            // Blank inputs are checked first, in column order, and each names the column to
            // highlight.
            colIndex = -1;
            if (string.IsNullOrEmpty(deviceType))
            {
                colIndex = (int)DeviceCommentColumn.Device;
                return GXW3StringID.IDS_OFFLINE_DLG_MEMORYCAPACITY_ERR_INPUTDEVICE;
            }

            if (string.IsNullOrEmpty(firstDevNo))
            {
                colIndex = (int)DeviceCommentColumn.FirstDevNo;
                return GXW3StringID.IDS_OFFLINE_DLG_MEMORYCAPACITY_ERR_NOSTARTDEVICE;
            }

            if (string.IsNullOrEmpty(lastDevNo))
            {
                colIndex = (int)DeviceCommentColumn.LastDevNo;
                return GXW3StringID.IDS_OFFLINE_DLG_MEMORYCAPACITY_ERR_NOENDDEVICE;
            }

            // A row matches when its range lies inside the given one or contains either end.
            // Together these catch every overlap among rows of the same DeviceType text.
            StringBuilder filterRangeStr = new StringBuilder();
            filterRangeStr.Append("DeviceType = '{0}' AND ");
            filterRangeStr.Append("(");
            filterRangeStr.Append("({1} <= FirstDevNoNum AND LastDevNoNum <= {2}) OR ");
            filterRangeStr.Append("(FirstDevNoNum <= {1} AND {1} <= LastDevNoNum) OR ");
            filterRangeStr.Append("(FirstDevNoNum <= {2} AND {2} <= LastDevNoNum)");
            filterRangeStr.Append(")");
            // Single quotes are doubled because the DataTable filter syntax needs this for string
            // literals. The numbers are inserted unquoted, so they compare as numbers against the
            // UInt64 columns.
            DataRow[] deviceRows = DeviceRangeTable.Select(string.Format(filterRangeStr.ToString(), deviceType.Replace("'", "''"), firstDevNo, lastDevNo));
            // The row being checked always matches itself, so only a second match means an
            // overlap. For example rows 10..19 and 15..25 of one type give two matches for either
            // row.
            if ((null != deviceRows) && (1 < deviceRows.Length))
            {
                colIndex = (int)DeviceCommentColumn.LastDevNo;
                return GXW3StringID.IDS_OFFLINE_DLG_MEMORYCAPACITY_ERR_OVERRANGE;
            }
            return 0;
        }
    }
}

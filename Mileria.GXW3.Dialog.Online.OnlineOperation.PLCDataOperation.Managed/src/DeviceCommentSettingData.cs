/*
 * Backs an editable grid of device ranges and a comment length limit, and saves them back to a
 * device comment setting entity. The constructor fetches the setting by id. It builds code and
 * name lookups from hardware device records flagged with bCommentAddition. It then fills
 * DeviceRangeTable with one row per stored range, padded with blank rows up to 1000. GetValue and
 * SetValue read and write cells by RowNumber, keeping each text device number and its numeric twin
 * column in step using the radix of the row's device type. CnvToDevice is the shared validator
 * that turns a type and number into a DeviceSet or null, and SaveDeviceCommentSetting runs it on
 * every filled row before writing a new setting value.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Globalization;
using System.Runtime.ExceptionServices;

using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    /// <summary>
    /// Holds the analyzer and lookup state shared by all validation methods. codeRecordMap is
    /// filled once by LoadDeviceRecord and then read by IsHex, IsOct and the byte-based
    /// CheckDeviceRange.
    /// </summary>
    class DeviceCommentSettingData
    {
		/// <summary>
		/// コメント名称
		/// </summary>
        private string dataName = string.Empty;

        /// <summary>
        /// 最大行数
        /// </summary>
        private readonly int MaxRowCount = 1000;

        /// <summary>
        /// 最大コメント文字列長
        /// </summary>
        private readonly int MaxCommentLength = 1024;

        /// <summary>
        /// コメントファイル最大文字列長
        /// </summary>
        private string commentLengthText = string.Empty;

        /// <summary>
        /// デバイス名称-DeviceReocrd対応マップ
        /// </summary>
        private Dictionary<string, DeviceRecord> nameRecordMap = new Dictionary<string, DeviceRecord>(StringComparer.InvariantCultureIgnoreCase);

        /// <summary>
        /// デバイスコード-DeviceRecord対応マップ
        /// </summary>
        private Dictionary<DeviceCodeSet, DeviceRecord> codeRecordMap = new Dictionary<DeviceCodeSet, DeviceRecord>();

        /// <summary>
        /// デバイス解析ライブラリ
        /// </summary>
        private CDeviceAnalyzerProxy analyzer = new CDeviceAnalyzerProxy();

        /// <summary>
        /// デバイスコメント設定データ
        /// </summary>
        private IDeviceCommentSettingData setting;

        /// <summary>
        /// デバイス情報テーブル
        /// </summary>
        /// <remarks>［ビジネスロジック］の準拠するデバイス個々のユーザー情報テーブルに対応する。</remarks>
        public DataTable DeviceRangeTable;

        /// <summary>
        /// PLCデータ操作共通コントローラーのオブジェクト
        /// </summary>
        private IPcReadWriteCtrl m_pcReadWriteCtrl;

		/// <summary>
		/// ハードウェア情報提供サービス
		/// </summary>
		private IHWInfoProvider hwInfo;

		/// <summary>
		/// コメントファイル最大文字列長
		/// </summary>
		public string CommentLengthText
        {
            get
            {
                return this.commentLengthText;
            }
            set
            {
                // IsChanged compares this text with the stored comment length, so this value feeds
                // the dirty state.
                if (this.commentLengthText != value)
                {
                    this.commentLengthText = value;
                }
            }
        }

		/// <summary>
		/// コメント名称
		/// </summary>
		public string CommentName
		{
			get
			{
				return this.dataName;
			}
		}

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeviceCommentSettingData(string dataname, ulong settingId, IPcReadWriteCtrl pcReadWriteCtrl)
        {
            m_pcReadWriteCtrl = pcReadWriteCtrl;
            
            using (EntityProvider provider = new EntityProvider())
            {
                dataName = dataname;
                // The setting entity is looked up by its id inside a short-lived EntityProvider. A
                // missing entity ends construction with ArgumentNullException before any table is
                // built.
                this.setting = (IDeviceCommentSettingData)provider.FindElement(settingId);
            }
            if (setting == null)
            {
                throw new ArgumentNullException();
            }

            // Each device number is kept twice, as typed text and as a UInt64; the numeric copies
            // are what the overlap query filters on, since the text may be hex or octal.
            // LoadDeviceRecord must run before LoadDeviceCommentSetting, because filling rows
            // calls IsHex and IsOct, which need codeRecordMap and hwInfo.
            DeviceRangeTable = new DataTable();
            // 列初期化
            DeviceRangeTable.Columns.Add("RowNumber", typeof(int));
            DeviceRangeTable.Columns.Add("DeviceType", typeof(string));
            DeviceRangeTable.Columns.Add("FirstDevNo", typeof(string));
            DeviceRangeTable.Columns.Add("LastDevNo", typeof(string));
            DeviceRangeTable.Columns.Add("FirstDevNoNum", typeof(UInt64));
            DeviceRangeTable.Columns.Add("LastDevNoNum", typeof(UInt64));
            // デバイスレコード読み込み
            LoadDeviceRecord();
            // デバイスコメント設定ロード
            LoadDeviceCommentSetting();
        }

        /// <summary>
        /// 値取得
        /// </summary>
        public string GetValue(int row, string colname)
        {
            // Looks the row up by its RowNumber value, not by position. An unknown number yields
            // an empty array and the [0] index throws, and a DBNull cell comes back as an empty
            // string.
            return DeviceRangeTable.Select("RowNumber = " + row.ToString())[0][colname].ToString();
        }

        /// <summary>
        /// 値設定
        /// </summary>
        public void SetValue(int row, string colname, object value)
        {
            // Like GetValue, this expects the RowNumber to exist, and it updates only the first
            // match.
            DataRow[] rows = DeviceRangeTable.Select("RowNumber = " + row.ToString());

            if (value == null)
            {
                if (System.DBNull.Value == rows[0][colname])
                {
                    return;
                }

                // Clearing a device number also clears its numeric twin, so the overlap check no
                // longer sees the old value.
                rows[0][colname] = System.DBNull.Value;

                // デバイス番号の場合
                if ("FirstDevNo" == colname || "LastDevNo" == colname)
                {
                    rows[0][colname + "Num"] = System.DBNull.Value;
                }
            }
            else
            {
                if (value == rows[0][colname])
                {
                    return;
                }

                rows[0][colname] = value;

                // デバイス番号の場合
                if ("FirstDevNo" == colname || "LastDevNo" == colname)
                {
                    // The numeric twin is parsed in the radix of the row's current DeviceType, so
                    // the type should be in the row before a number is set. Text that does not
                    // parse stores 0 instead of failing. For example, "1F" on a hex device stores
                    // 31, "17" on an octal device stores 15, and "12" on any other device stores
                    // 12.
                    UInt64 num = 0;
                    if (IsHex(row))
                    {
                        UInt64.TryParse(value.ToString(), NumberStyles.HexNumber, null, out num);
                    }
                    else if (IsOct(row))
                    {
                        // Convert.ToUInt64 with base 8 throws on digits 8 or 9 and on overflow,
                        // and both fall back to 0.
                        try
                        {
                            num = Convert.ToUInt64(value.ToString(), 8);
                        }
                        catch (SystemException)
                        {
                            num = 0;
                        }
                    }
                    else
                    {
                        UInt64.TryParse(value.ToString(), NumberStyles.Number, null, out num);
                    }

                    rows[0][colname + "Num"] = num;
                }
            }
        }

        /// <summary>
        /// 読み取り専用行か？
        /// </summary>
        public bool IsRowReadOnly(int row)
        {
            // Rows are added in RowNumber order, so the position index matches RowNumber here. A
            // row without a device type counts as read-only, which includes every padding row.
            return (string.IsNullOrEmpty(DeviceRangeTable.Rows[row]["DeviceType"].ToString()));
        }

        /// <summary>
        /// デバイスレコード読み込み
        /// </summary>
        private void LoadDeviceRecord()
        {
			// ハードウェア情報提供サービス
			ServiceProvider serviceProvider = new ServiceProvider();
			// hwInfo is kept in the field because CnvToDevice later asks it whether a device code
			// may carry a comment.
			serviceProvider.ProvideService(out this.hwInfo);

			// デバイスレコードを取得
			foreach (DeviceRecord record in hwInfo.GetDeviceRecord())
            {
                // Only flagged records enter the maps, so IsHex, IsOct and the range check treat
                // every other device as unknown.
                if (record.bCommentAddition)
                {
                    // A trailing "0" is appended so the analyzer sees a complete device string. An
                    // 'n' in the record name is swapped for '1' before normalizing and restored
                    // afterwards by replacing '1' with 'n'. TrimEnd then strips the appended zero,
                    // along with any other trailing zeros.
                    string name = record.szName + "0";
                    string namePattern = name.Replace('n', '1');

                    string normalName = analyzer.Normalize(namePattern).TrimEnd('0');
                    if (name != namePattern)
                    {
                        normalName = normalName.Replace('1', 'n');
                    }

                    // Dictionary.Add throws on a duplicate key, so two records that normalize to
                    // the same name or share a code pair would abort the constructor. Keys always
                    // use extended number 0, which is why lookups elsewhere clear ExtNo first.
                    nameRecordMap.Add(normalName, record);
                    codeRecordMap.Add(new DeviceCodeSet(record.ucCode, record.ucExtCode, 0), record);

                    try
                    {
                        // A record with a local form is registered a second time, under the local
                        // name and under a code set with the local flag true. A Gxw3Exception here
                        // only skips this second entry.
                        string localName = analyzer.GetLocalDeviceType(record.ucCode, record.ucExtCode);
                        if (!string.IsNullOrEmpty(localName))
                        {
                            nameRecordMap.Add(localName, record);
                            codeRecordMap.Add(new DeviceCodeSet(record.ucCode, record.ucExtCode, 0, true), record);
                        }
                    }
                    catch (Gxw3Exception)
                    {
                        // ローカル変数が検出される
                        // 付属情報管理のレコードにローカルデバイスの情報は存在しない
                    }
                }
            }
        }

        /// <summary>
        /// デバイス名標準化
        /// </summary>
        public string NormalizeDeviceType(string deviceType)
        {
            if (string.IsNullOrEmpty(deviceType))
            {
                return null;
            }

            try
            {
                // If the text already normalizes as a full device string, it is rejected with
                // null. Only a bare type name, which the analyzer refuses on its own, reaches the
                // catch branch.
                analyzer.Normalize(deviceType);
                return null;
            }
            catch (Gxw3Exception)
            {
                try
                {
                    // デバイスタイプ名のみ
                    string normalDeviceType = analyzer.Normalize(deviceType + "0");
                    // The type is normalized with number 0 appended, and CnvToDevice with an empty
                    // number validates that string; a null DeviceSet makes the method return null.
                    DeviceSet set = CnvToDevice(normalDeviceType, string.Empty, false);
                    if (null == set)
                    {
                        normalDeviceType = null;
                    }
                    else
                    {
                        // 安全プロジェクトでない場合に安全保護デバイスのデバイス番号を付けて指定した場合は認めない
                        if (!this.m_pcReadWriteCtrl.IsSafetyProject() && analyzer.IsSafetyDevice(deviceType + "0"))
                        {
                            // Outside a safety project, a safety device type is refused.
                            return null;
                        }
                        // Strips the appended zero so the caller gets the normalized type name
                        // alone.
                        normalDeviceType = normalDeviceType.TrimEnd('0');
                    }
                    return normalDeviceType;
                }
                catch (Gxw3Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// 16進？
        /// </summary>
        public bool IsHex(int row)
        {
            // Reads the type from the row by position and defers to the string overload.
            return IsHex(DeviceRangeTable.Rows[row]["DeviceType"].ToString());
        }

        /// <summary>
        /// 16進？
        /// </summary>
        public bool IsHex(string deviceType)
        {
            // Builds device number 0 of the type only to learn its code, and ExtNo is reset so the
            // key matches how codeRecordMap was filled. An invalid type, or one absent from the
            // map, reports false, so SetValue and LoadDeviceCommentSetting treat it as decimal.
            DeviceSet set = CnvToDevice(deviceType, "0", false);
            if (null != set)
            {
                set.CodeSet.ExtNo = 0;

                if (codeRecordMap.ContainsKey(set.CodeSet))
                {
                    return (16 == codeRecordMap[set.CodeSet].lNumericalScale);
                }
            }

            return false;
        }

        /// <summary>
        /// 8進？
        /// </summary>
        public bool IsOct(int row)
        {
            return IsOct(DeviceRangeTable.Rows[row]["DeviceType"].ToString());
        }

        /// <summary>
        /// 8進？
        /// </summary>
        public bool IsOct(string deviceType)
        {
            // Same lookup as IsHex, testing the record's radix for 8.
            DeviceSet set = CnvToDevice(deviceType, "0", false);
            if (null != set)
            {
                set.CodeSet.ExtNo = 0;

                if (codeRecordMap.ContainsKey(set.CodeSet))
                {
                    return (8 == codeRecordMap[set.CodeSet].lNumericalScale);
                }
            }

            return false;
        }

        /// <summary>
        /// デバイスコメント設定ロード
        /// </summary>
        private bool LoadDeviceCommentSetting()
        {
            List<DeviceRange> devRangeList = this.setting.Value.DeviceRangeList;

            // 領域情報取得
            foreach (DeviceRange range in devRangeList)
            {
                DataRow row = DeviceRangeTable.NewRow();
                // Stored ranges become rows with consecutive RowNumber values starting at 0.
                row["RowNumber"] = DeviceRangeTable.Rows.Count;
                // The type text is rebuilt from the stored code set at device number 0, and the
                // trailing zero is trimmed so the cell holds only the type name.
                row["DeviceType"] = analyzer.GetDeviceStringEx(range.Device.CodeSet.DevCode, range.Device.CodeSet.ExtCode, 0, range.Device.CodeSet.ExtNo, false, 0, range.Device.CodeSet.IsLocal).TrimEnd('0');

                string devType = string.Empty;
                // devType becomes a ToString format: "X" for hex, "O" as a marker for octal, and
                // empty, meaning plain decimal, otherwise.
                if (IsHex(row["DeviceType"].ToString()))
                {
                    // 16進数
                    devType = "X";
                }
                else if (IsOct(row["DeviceType"].ToString()))
                {
                    // 8進数
                    devType = "O";
                }

                if (devType != "O")
                {
                    // The last number is DevNo + Size - 1. For example, DevNo 16 and Size 32 on a
                    // hex device give "10" to "2F", with numeric twins 16 and 47.
                    row["FirstDevNo"] = range.Device.NoSet.DevNo.ToString(devType);
                    row["LastDevNo"] = (range.Device.NoSet.DevNo + range.Size - 1).ToString(devType);
                    row["FirstDevNoNum"] = range.Device.NoSet.DevNo;
                    row["LastDevNoNum"] = (range.Device.NoSet.DevNo + range.Size - 1);
                }
                else
                {
                    // UInt64.ToString has no octal format, so octal text goes through
                    // Convert.ToString with base 8; DevNo 8 and Size 8 give "10" and "17".
                    string sFirstDevNo8 = Convert.ToString((long)range.Device.NoSet.DevNo, 8);
                    row["FirstDevNo"] = sFirstDevNo8;
                    string sLastDevNo8 = Convert.ToString((long)(range.Device.NoSet.DevNo + range.Size) - 1, 8);
                    row["LastDevNo"] = sLastDevNo8;
                    row["FirstDevNoNum"] = range.Device.NoSet.DevNo;
                    row["LastDevNoNum"] = (range.Device.NoSet.DevNo + range.Size - 1);
                }

                DeviceRangeTable.Rows.Add(row);
            }

            // Padding rows without a device type fill the grid up to MaxRowCount. When 1000 or
            // more ranges are stored, none are added.
            for (int i = (int)devRangeList.Count; i < MaxRowCount; ++i)
            {
                DataRow row = DeviceRangeTable.NewRow();
                row["RowNumber"] = DeviceRangeTable.Rows.Count;
                DeviceRangeTable.Rows.Add(row);
            }

            // AcceptChanges marks every loaded row Unchanged, so IsChanged reports false until the
            // grid is edited.
            DeviceRangeTable.AcceptChanges();

            // コメントファイルサイズ取得
            this.CommentLengthText = setting.Value.CommentLength.ToString();

            return true;
        }

        /// <summary>
        /// デバイス文字列からデバイスセットに変換
        /// </summary>
		/// <param name="deviceType">デバイスタイプ文字列</param>
		/// <param name="deviceNumber">デバイス番号文字列</param>
		/// <param name="checkOptRange">オプション機能の可能デバイスのチェックを行うか</param>
		/// <returns>デバイスセット</returns>
		public DeviceSet CnvToDevice(string deviceType, string deviceNumber, bool checkOptRange)
        {
            DeviceSet devSet = null;

            // デバイスタイプが存在しないか？
            if (string.IsNullOrEmpty(deviceType))
            {
                return null;
            }

            // 標準化された文字列を取得
            string nameString = string.Empty;
            try
            {
                // The analyzer normalizes the joined type and number; a parse failure means the
                // entry is not a device, and null is returned.
                nameString = analyzer.Normalize(deviceType + deviceNumber);
            }
            catch (Gxw3Exception)
            {
                return null;
            }

            // チェック
            if (!CheckDeviceString(nameString))
            {
                // Indexed, indirect, bit-specified and digit-specified forms are all rejected.
                return null;
            }

			// オプション機能の可能デバイスのチェックか？
			if (checkOptRange)
			{
				// オプション機能の可能デバイスチェック
				if (!CheckDeviceOptionRange(nameString))
				{
					// With checkOptRange set, the checker controller must also accept the device
					// for the project's PLC type.
					return null;
				}
			}

            // デバイスコード取得
            byte byDevice = 0;
            byte byExtend = 0;
            // Each remaining step returns null on its first failure. A non-null result has
            // therefore passed, in order, the code, extended number, comment permission, device
            // number, record range and extension code option checks.
            if (!GetDeviceCode(nameString, ref byDevice, ref byExtend))
            {
                return null;
            }

            // 拡張デバイス番号取得
            UInt32 uiExtNo = 0;
            if (!GetExtendedDeviceNo(nameString, out uiExtNo))
            {
                return null;
            }


            // デバイス情報を取得
            try
            {
				// The hardware service decides whether this code, extension code and extended
				// number may carry a device comment, and an exception counts as a refusal.
				if (!this.hwInfo.CanSetDeviceComment((byte)byDevice, (byte)byExtend, uiExtNo))
				{
                    return null;
                }
            }
            catch (Gxw3Exception)
            {
                return null;
            }

            bool islocal = true;

            // If the analyzer cannot decide locality, the device is treated as not local.
            try
            {
                islocal = analyzer.IsLocalDevice(nameString);
            }
            catch (Gxw3Exception)
            {
                islocal = false;
            }

            // デバイスセット
            devSet = new DeviceSet();
            devSet.CodeSet = new DeviceCodeSet(byDevice, byExtend, uiExtNo, islocal);

            // デバイス番号を取得
            UInt64 devNo = 0;
            // GetDeviceNo leaves devNo at 0 when the analyzer reports NoneExtendeddeviceError.
            if (!GetDeviceNo(nameString, ref devNo))
            {
                return null;
            }

            // デバイス範囲チェック
            if (!CheckDeviceRange(byDevice, byExtend, devNo))
            {
                // The number must lie inside the range of the record keyed by code and extension
                // code.
                return null;
            }

			// 安全デバイスで無い、安全オプション範囲外か？
			if ((0 < byExtend) && !analyzer.IsSafetyDevice(nameString) && !CheckDeviceOptionRange(nameString))
			{
				// For a nonzero extension code, a non-safety device must also pass the option
				// range check, even when checkOptRange was false.
				return null;
			}

			// ビット指定を取得
			byte bitNo = 0;
            if (!GetBitNo(nameString, out bitNo))
            {
                return null;
            }

            // The bit number is 0 unless a bit was specified.
            devSet.NoSet = new DeviceNoSet(devNo, bitNo);
            
            return devSet;
        }

        /// <summary>
        /// デバイスコード取得
        /// </summary>
        private bool GetDeviceCode(string deviceString, ref byte devCode, ref byte extCode)
        {
            try
            {
                // A Gxw3Exception becomes false, which makes CnvToDevice return null.
                analyzer.GetDeviceCode(deviceString, out devCode, out extCode);
            }
            catch (Gxw3Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// デバイス番号を取得
        /// </summary>
        private bool GetDeviceNo(string deviceString, ref UInt64 devNo)
        {
            try
            {
                // NoneExtendeddeviceError counts as success and leaves devNo unchanged; any other
                // analyzer error returns false.
                devNo = analyzer.GetDeviceNo(deviceString);
            }
            catch (Gxw3Exception ex)
            {
                // 拡張デバイスでない場合の例外は無視する
                if (ResultCode.NoneExtendeddeviceError != ex.Code)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// デバイス番号チェック
        /// </summary>
        private bool CheckDeviceRange(byte devCode, byte extCode, UInt64 devNo)
        {
            DeviceCodeSet set = new DeviceCodeSet(devCode, extCode, 0);
            if (!codeRecordMap.ContainsKey(set))
            {
                return false;
            }

            // The valid interval is half-open, from ulStartPoint up to but not including
            // ulStartPoint + ulMaxPoints. With start 0 and 1024 points, 0 through 1023 pass and
            // 1024 fails.
            if (codeRecordMap[set].ulStartPoint > devNo ||
                    codeRecordMap[set].ulStartPoint + codeRecordMap[set].ulMaxPoints <= devNo)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// デバイス文字列チェック
        /// </summary>
        private bool CheckDeviceString(string deviceString)
        {
            // Any of these four forms makes CnvToDevice return null.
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
        /// 拡張デバイス番号取得
        /// </summary>
        private bool GetExtendedDeviceNo(string deviceString, out UInt32 extNo)
        {
            extNo = 0;
            // Strings without an extended part keep extNo 0, and NoneExtendeddeviceError while
            // reading it is tolerated the same way.
            if (analyzer.HasExtendedDevice(deviceString))
            {
                try
                {
                    extNo = analyzer.GetExtendedDeviceNo(deviceString);
                }
                catch (Gxw3Exception ex)
                {
                    // デバイス番号が存在しない場合に拡張デバイスを指定
                    if (ResultCode.NoneExtendeddeviceError != ex.Code)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// ビット指定を取得
        /// </summary>
        private bool GetBitNo(string deviceString, out byte bitNo)
        {
            bitNo = 0;
            if (!analyzer.IsBitSpecified(deviceString))
            {
                return true;
            }

            try
            {
                // The analyzer's bit number is stored plus one, so bit 0 becomes 1 and bit 15
                // becomes 16, while 0 stays the value for no bit specified.
                bitNo = (byte)analyzer.GetSpecifiedNo(deviceString);

                // ビット番号 値として0が渡される
                // idxが0～15になるように調整する
                bitNo++;
            }
            catch (Gxw3Exception)
            {
                return false;
            }

            return true;
        }

		/// <summary>
		/// デバイスのオプション機能の可能デバイスか？
		/// </summary>
		public bool CheckDeviceOptionRange(string name)
		{
			ICheckerController checker;
			ServiceProvider providerService = new ServiceProvider();
			// The checker service and the project entity are fetched on every call, and the
			// project supplies the PLC type for the check.
			providerService.ProvideService(out checker);

			using (EntityProvider service = new EntityProvider())
			{
				IElement root = (IElement)service.FindRoot("Project");
				IProject project = root.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project) as IProject;

				CheckResults results;
				// Safety devices go through the DeviceCheck overload that takes the extra true
				// argument.
				if (this.analyzer.IsSafetyDevice(name))
				{
					checker.DeviceCheck(project.PCType, name, true, out results);
				}
				else
				{
					checker.DeviceCheck(project.PCType, name, out results);
				}

				// Passes only when the check yields exactly one result and that result's error
				// code is 0.
				return ((1 == results.GetSize()) && (0 == results.GetErrorCode(0)));
			}
		}

        /// <summary>
        /// 変更された？
        /// </summary>
        public bool IsChanged()
        {
            // Any row whose state is not Unchanged, meaning added, modified or deleted since
            // AcceptChanges, counts as a change. Otherwise only the comment length text is
            // compared with the stored value.
            foreach (DataRow row in DeviceRangeTable.Rows)
            {
                if (DataRowState.Unchanged != row.RowState)
                {
                    return true;
                }
            }

            return(CommentLengthText != setting.Value.CommentLength.ToString());
        }

        /// <summary>
        /// コメント設定を保存する
        /// </summary>
		/// <param name="colIndex">値が不正の場合にカレント列を移動すべき列</param>
		/// <param name="rowIndex">値が不正の場合にカレント行を移動すべき行</param>
		/// <returns>0は正常、1以上はエラー</returns>
		public GXW3StringID SaveDeviceCommentSetting(out int colIndex, out int rowIndex)
		{
			// Both indexes stay -1 unless a row check fails. rowIndex then holds the count of
			// filled rows accepted before the failing one, not its RowNumber. colIndex is 0 for
			// the type, 1 for the first number and 2 for the last number.
			colIndex = -1;
			rowIndex = -1;

			// 戻り値を0で初期化
			GXW3StringID errorIndex = 0;

			// 作業変数を宣言
			DeviceCommentSetting cDeviceCommentSetting = new DeviceCommentSetting();

			// List<DeviceRange>型の変数を宣言
			List<DeviceRange> devRangeList = new List<DeviceRange>();

			// 作業変数を宣言
			UInt16 usLength;

			// DevieRangeTableの各行について繰り返す
			foreach (DataRow row in DeviceRangeTable.Select(string.Empty, "RowNumber ASC"))
			{
				// DevieTimeが空欄でない場合
				if (!string.IsNullOrEmpty(row["DeviceType"].ToString()))
				{
					// デバイスが指定されているが番号が指定されていないか？
					DeviceSet testSet = CnvToDevice(row["DeviceType"].ToString(), "0", false);
					if (null == testSet)
					{
						// 戻り値にデバイスタイプの入力は不正であることを設定
						colIndex = 0;
						rowIndex = devRangeList.Count;
						// A type that cannot form device number 0 is reported on the type column.
						return GXW3StringID.InvalidNameInput;
					}
					testSet.CodeSet.ExtNo = 0;

					// 範囲チェック
					errorIndex = CheckDeviceRange(row["DeviceType"].ToString(), row["FirstDevNoNum"].ToString(), row["LastDevNoNum"].ToString(), out colIndex);
					// An overlap with another row, or a missing numeric twin, stops the save with
					// the column chosen by CheckDeviceRange.
					if (GXW3StringID.NoMessageID != errorIndex)
					{
						rowIndex = devRangeList.Count;
						return errorIndex;
					}

					// DeviceTypeとFirstDevNoを結合した文字列をCnvToDeviceに渡し、その戻り値を変数firstDevに格納
					DeviceSet firstDev = CnvToDevice(row["DeviceType"].ToString(), row["FirstDevNo"].ToString(), true);
					// Both ends get the full CnvToDevice check, including the option range check.
					if (null == firstDev)
					{
						colIndex = 1;
						rowIndex = devRangeList.Count;
						return GXW3StringID.InvalidDevNoInput;
					}

					// DeviceTypeとLastDevNoを結合した文字列をCnvToDeviceに渡し、その戻り値を変数lastDevに格納
					DeviceSet lastDev = CnvToDevice(row["DeviceType"].ToString(), row["LastDevNo"].ToString(), true);
					if (null == lastDev)
					{
						rowIndex = devRangeList.Count;
						colIndex = 2;
						return GXW3StringID.InvalidEndDevNoInput;
					}

					// 終了番号が開始番号より小さいか？
					if (lastDev.NoSet.DevNo < firstDev.NoSet.DevNo)
					{
						// A reversed range is reported on the end number column.
						rowIndex = devRangeList.Count;
						colIndex = 2;
						return GXW3StringID.InvalidEndDevNoInput;
					}

					DeviceRange devRange = new DeviceRange();
					devRange.Device = firstDev;
					// Only the first device and a count are stored; for 100 through 199, Size is
					// 100.
					devRange.Size = lastDev.NoSet.DevNo - firstDev.NoSet.DevNo + 1;

					devRangeList.Add(devRange);
				}
			}
			cDeviceCommentSetting.DeviceRangeList = devRangeList;

			usLength = 0;
			//文字数長さが入力可能な範囲の長さかチェックしする。
			if (!UInt16.TryParse(CommentLengthText, out usLength) || (0 == usLength) || (MaxCommentLength < usLength))
			{
				// The length must parse as UInt16 and lie from 1 to MaxCommentLength, 1024. This
				// error leaves colIndex and rowIndex at -1.
				return GXW3StringID.InvalidCommentLengthInput;
			}

			// Every early return above leaves setting.Value untouched; it is replaced only after
			// all rows and the length pass.
			cDeviceCommentSetting.CommentLength = usLength;

			// 設定
			setting.Value = cDeviceCommentSetting;

			// Returns NoMessageID from the last range check, or the initial 0 when no row has a
			// device type.
			return errorIndex;
		}

		/// <summary>
		/// デビチェからデバイスコメントサイズ制限の範囲内であるかチェックする
		/// </summary>
		/// <remarks>
		/// デバイスタイプ、デバイス範囲チェック
		/// </remarks>
		/// <param name="deviceType">デバイスタイプ</param>
		/// <param name="firstDevNo">開始番号</param>
		/// <param name="lastDevNo">終了番号</param>
		/// <param name="colIndex">エラー列のインデックス</param>
		/// <returns>判定結果</returns>
		public GXW3StringID CheckDeviceRange(string deviceType, string firstDevNo, string lastDevNo, out int colIndex)
		{
			colIndex = -1;

			// デバイスタイプ未指定の場合
			if(string.IsNullOrEmpty(deviceType))
			{
				// デバイスタイプ未入力エラー
				colIndex = 0;
				// Missing values are checked in column order, so the first empty field decides
				// colIndex.
				return GXW3StringID.InvalidNameInput;
			}

			// 開始番号未指定の場合
			if(string.IsNullOrEmpty(firstDevNo))
			{
				// ターゲット行を開始番号
				colIndex = 1;
				return GXW3StringID.SettingCommentRangeOorError;
			}

			// 終了番号未指定の場合
			if(string.IsNullOrEmpty(lastDevNo))
			{
				// ターゲット行を終了番号
				colIndex = 2;
				return GXW3StringID.SettingCommentRangeEndOorError;
			}

			// Placeholders {0}, {1} and {2} take the type and the two numeric values, and single
			// quotes in the type are doubled for filter syntax. A row matches when its range lies
			// inside the given one, or when it contains either end of the given range.
			StringBuilder select = new StringBuilder();
			select.Append("DeviceType = '{0}' AND ");
			select.Append("(");
			select.Append("({1} <= FirstDevNoNum AND LastDevNoNum <= {2}) OR ");
			select.Append("(FirstDevNoNum <= {1} AND {1} <= LastDevNoNum) OR ");
			select.Append("(FirstDevNoNum <= {2} AND {2} <= LastDevNoNum)");
			select.Append(")");

			// 既存のデバイスであること
			DataRow[] rows = DeviceRangeTable.Select(string.Format(select.ToString(), deviceType.Replace("'", "''"), firstDevNo, lastDevNo));

			// 同一指定
			if((null != rows) && (1 < rows.Length))
			{
				// ターゲット行を終了番号
				colIndex = 2;
				// When called from SaveDeviceCommentSetting, the row being checked matches itself,
				// so more than one match means another row of the same type overlaps. For ranges
				// 100-199 and 150-250, the second start lies inside the first, and both rows
				// match.
				return GXW3StringID.SettingCommentRangeDupError;
			}

			// NoMessageID signals that the range passed.
			return GXW3StringID.NoMessageID;
		}
	}
}

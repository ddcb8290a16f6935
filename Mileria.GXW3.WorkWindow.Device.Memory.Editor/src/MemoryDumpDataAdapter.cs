/*
 * Connects the memory dump project element to a device editor: it turns a typed device name into a
 * DeviceInfo, turns a DeviceSet back into text, and clears or queries the devices held in the
 * dump. GetDeviceInfo drives parsing through getDeviceCodeSet, which normalizes and screens the
 * string, reads its device and extension codes, filters them through checkDeviceCode's tables and
 * builds the code set; GetDeviceInfo then adds device number, range, bit mode, bit width, bit
 * number and radix. Bit numbers are stored one higher than the analyzer's so that zero means no
 * bit, and GetDeviceString(DeviceSet) undoes that. The query and clear methods fetch the memory
 * dump element on each call and do nothing when it is absent.
 */
using System;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.MemoryDump;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using System.IO;
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
    /// <summary>
    /// データアダプタクラス（メモリダンプ用）
    /// </summary>
    public partial class MemoryDumpDataAdapter : OfflineDataAdapter
    {
        /// <summary>
        /// デバイスコードの情報を表す構造体。
        /// </summary>
        public struct stDevCodeInfo
        {
            /// <summary>
            /// デバイスコード。
            /// </summary>
            public byte devCode;

            /// <summary>
            /// デバイスの文字列表現。
            /// </summary>
            public string strDeviceString;

            /// <summary>
            /// 使用できる拡張デバイスコードの配列。
            /// </summary>
            public byte[] allowExtCode;

            /// <summary>
            /// コンストラクタ。
            /// </summary>
            /// <param name="pDevCode">デバイスコード。</param>
            /// <param name="pstrDeviceString">デバイスの文字列表現。</param>
            /// <param name="pAllowExtCodes">使用できる拡張デバイスコードの配列。</param>
            public stDevCodeInfo(byte pDevCode, string pstrDeviceString, params byte[] pAllowExtCodes)
            {
                // When no extension codes are passed, params makes allowExtCode an empty array
                // rather than null, and checkDeviceCode then accepts no extension code for that
                // device.
                this.devCode = pDevCode;
                this.strDeviceString = pstrDeviceString;
                this.allowExtCode = pAllowExtCodes;
            }
        }

        /// <summary>
        /// 指定可能なデバイスコードの配列。
        /// </summary>
        private readonly stDevCodeInfo[] checkDevCodeArray = new stDevCodeInfo[]
        { new stDevCodeInfo(DevicePCode.DevicePCode_S,   "S",  DevicePCode.DevicePCode_EXTBL)
        , new stDevCodeInfo(DevicePCode.DevicePCode_SFCTR,"TR")
        , new stDevCodeInfo(DevicePCode.DevicePCode_N,   "N")
        , new stDevCodeInfo(DevicePCode.DevicePCode_P,   "P")
        , new stDevCodeInfo(DevicePCode.DevicePCode_I,   "I")
        , new stDevCodeInfo(DevicePCode.DevicePCode_BL,  "BL")
        , new stDevCodeInfo(DevicePCode.DevicePCode_TR,  "TR")
        , new stDevCodeInfo(DevicePCode.DevicePCode_J,   "J")
        , new stDevCodeInfo(DevicePCode.DevicePCode_U,   "U")
        , new stDevCodeInfo(DevicePCode.DevicePCode_1K,  "K")
        , new stDevCodeInfo(DevicePCode.DevicePCode_1H,  "H")
        , new stDevCodeInfo(DevicePCode.DevicePCode_2EN, "E")
        };

        /// <summary>
        /// 指定可能なデバイスコードの配列。（ﾊｿｰﾄﾞｳｪｱ情報の設定が特定の場合のみ）
        /// </summary>
        private readonly stDevCodeInfo[] checkDevCodeArrayPtn1 = new stDevCodeInfo[]
        { new stDevCodeInfo(DevicePCode.DevicePCode_V,"V")
        , new stDevCodeInfo(DevicePCode.DevicePCode_SFCTR,"TR")
        , new stDevCodeInfo(DevicePCode.DevicePCode_N,"N")
        , new stDevCodeInfo(DevicePCode.DevicePCode_P,"P")
        , new stDevCodeInfo(DevicePCode.DevicePCode_I,"I")
        , new stDevCodeInfo(DevicePCode.DevicePCode_BL,"BL")
        , new stDevCodeInfo(DevicePCode.DevicePCode_TR,"TR")
        , new stDevCodeInfo(DevicePCode.DevicePCode_J,"J")
        , new stDevCodeInfo(DevicePCode.DevicePCode_U,"U")
        , new stDevCodeInfo(DevicePCode.DevicePCode_1K,"K")
        , new stDevCodeInfo(DevicePCode.DevicePCode_1H,"H")
        , new stDevCodeInfo(DevicePCode.DevicePCode_2EN,"E")
        , new stDevCodeInfo(DevicePCode.DevicePCode_FX,"FX")            // （FXN-Xm.n）  
        , new stDevCodeInfo(DevicePCode.DevicePCode_FY,"FY")            // （FYN-Ym.n）  
        , new stDevCodeInfo(DevicePCode.DevicePCode_FD,"FD")            // （FDN-Dm.n）  
        , new stDevCodeInfo(DevicePCode.DevicePCode_ZR,"ZR")            // （ZRN-Hm.n、Zm）
        , new stDevCodeInfo(DevicePCode.DevicePCode_RD,"RD")            // （RDN-Dm.n）
        ,new stDevCodeInfo(DevicePCode.DevicePCode_LTC, "LTC")
        ,new stDevCodeInfo(DevicePCode.DevicePCode_LTS, "LTS")
        ,new stDevCodeInfo(DevicePCode.DevicePCode_LTN, "LTN")
        ,new stDevCodeInfo(DevicePCode.DevicePCode_LSTC, "LSTC")
        ,new stDevCodeInfo(DevicePCode.DevicePCode_LSTS, "LSTS")
        ,new stDevCodeInfo(DevicePCode.DevicePCode_LSTN, "LSTN") };

        /// <summary>
        /// 指定可能なデバイスコードの配列。
        /// </summary>
        private readonly stDevCodeInfo[] checkConvDevCodeArray = new stDevCodeInfo[]
        { new stDevCodeInfo(DevicePCode.DevicePCode_TN, "TN")
        , new stDevCodeInfo(DevicePCode.DevicePCode_STN, "STN")
        , new stDevCodeInfo(DevicePCode.DevicePCode_LTN, "LTN")
        , new stDevCodeInfo(DevicePCode.DevicePCode_LSTN, "LSTN")
        , new stDevCodeInfo(DevicePCode.DevicePCode_CN, "CN")
        , new stDevCodeInfo(DevicePCode.DevicePCode_LCN, "LCN") };

        /// <summary>
        /// 使用できる拡張デバイスコードの配列。
        /// </summary>
        private readonly byte[] AllowExtCodes = new byte[] { 0x00, DevicePCode.DevicePCode_EXTBL };

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public MemoryDumpDataAdapter()
            : base()
        {
        }

        /// <summary>
        /// idを指定するコンストラクタ。
        /// </summary>
        public MemoryDumpDataAdapter(ulong id)
            : base(id)
        {
        }

        /// <summary>
        /// デストラクタ。
        /// </summary>
        ~MemoryDumpDataAdapter()
        {
            // Passing false follows the finalizer path of the dispose pattern, as opposed to an
            // explicit Dispose call.
            this.Dispose(false);
        }

        /// <summary>
        /// バイナリーファイルを読み込みます。
        /// </summary>
        /// <returns>処理結果。（true=正常、false=異常）</returns>
        private bool loadFileAsBinary (string szPath, ref List<byte> fileData)
        {
            // An empty path or a missing file returns false before anything is opened, leaving
            // fileData untouched.
            if ((string.IsNullOrEmpty(szPath)) || !System.IO.File.Exists(szPath))
            {
                return false;
            }

            // ファイルを開く
            using (FileStream fileStream = new FileStream(szPath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            using (MemoryStream ms = new MemoryStream())
            {
                // Copies in 1024-byte chunks until Read returns 0 at end of file; iRead bounds
                // each write, so a short final chunk is copied without padding.
                byte[] buffer = new byte[1024];
                int iRead = 0;

                // 一度に 1024 bytesずつ 読み込む
                while (0 < (iRead = fileStream.Read(buffer, 0, buffer.Length)))
                {
                    // 1024 bytes単位で ストリームに書き込む (これを繰り返す)
                    ms.Write(buffer, 0, iRead);
                }
                // 開いたストリームを閉じる
                fileStream.Close();
                // MemoryStream.ToArray still works after Close, so the bytes can be taken after
                // both streams are closed.
                ms.Close();

                // Appends to fileData rather than replacing it, so a caller that wants only this
                // file's bytes must pass an empty list.
                fileData.AddRange(ms.ToArray());
            }

            return true;
        }

        /// <summary>
        /// メモリダンプ機能で読み込んだすべての結果をクリアします。
        /// </summary>
        /// <param name="bWithMemoryDumpInfo">実行結果を含んでクリアするか。</param>
        /// <returns>メモリダンプ情報要素があればtrue。なければfalse。</returns>
        public bool ClearMemoryDumpResultData(bool bWithMemoryDumpInfo)
        {
            // Without a memory dump element nothing is cleared, and the false result tells the
            // caller so.
            IMemoryDump memoryDump = this.GetMemoryDumpElement();
            if (null == memoryDump)
            {
                return false;
            }

            // The dump file information is dropped only on request; the stored values and the
            // undo/redo points below are cleared in both cases.
            if (bWithMemoryDumpInfo)
            {
                memoryDump.ClearMemoryDumpFileInfo();
            }  

            List<DeviceCodeSet> devList = new List<DeviceCodeSet>();
            memoryDump.GetDevicesWithinDb(devList);

            List<DeviceSet> deleteDevices = new List<DeviceSet>();

            // A single default DeviceNoSet is shared by every DeviceSet built below, so the delete
            // list differs per entry only in its code set.
            DeviceNoSet noSet = new DeviceNoSet();

            foreach (DeviceCodeSet value in devList)
            {
                deleteDevices.Add(new DeviceSet(value, noSet));
            }

            // Clears every device code the database reported, with one DeviceSet per code set
            // returned by GetDevicesWithinDb.
            memoryDump.ClearAllValue(deleteDevices);

            // UndoControllerのクリア
            memoryDump.ClearAllUndoRedoPoints();

            return true;
        }

        /// <summary>
        /// メモリダンプ情報要素取得用の要素IFを取得します。
        /// </summary>
        /// <returns>メモリダンプ情報要素取得用の要素IF（メモリダンプ情報要素が未生成なら、null）</returns>
        public IMemoryDump GetMemoryDumpElement()
        {
            return (IMemoryDump)this.GetElementIF("Project", Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.MemoryDump.Types.MemoryDump);
        }

        /// <summary>
        /// 指定したデバイスコードが存在するかどうかを調べます。
        /// </summary>
        /// <param name="codeSet">調べたいデバイスコードセット。（拡張デバイスコードが指定されていない場合、本メソッド内部で拡張コードと拡張デバイスNoを指定したコードセットに変換します。）</param>
        /// <returns>指定したデバイスコードがあればtrue。なければfalse。</returns>
        public bool ExistsDeviceCode(DeviceCodeSet codeSet)
        {
            // Stays false when there is no memory dump element or no entry matches.
            bool flag = false;
            IMemoryDump memoryDump = this.GetMemoryDumpElement();
            if (null != memoryDump)
            {
                List<DeviceCodeSet> devList = new List<DeviceCodeSet>();
                memoryDump.GetDevicesWithinDb(devList);

                foreach (DeviceCodeSet value in devList)
                {
                    // A nonzero ExtNo demands an exact match of device code, extension code and
                    // extension number; with ExtNo 0 the device code alone decides.
                    if(0u < codeSet.ExtNo)
                    {
                        if (value.DevCode == codeSet.DevCode &&
                            value.ExtCode == codeSet.ExtCode &&
                            value.ExtNo == codeSet.ExtNo)
                        {
                            flag = true;
                            break;
                        }
                    }
                    else if (value.DevCode == codeSet.DevCode)
                    {
                        flag = true;
                        // Writes the matched entry's extension code and number into codeSet, and
                        // the first entry in the list with that DevCode wins. For example, ExtNo 0
                        // against an entry (X, EXTBL, 3) returns true and sets ExtCode to EXTBL
                        // and ExtNo to 3.
                        codeSet.ExtCode = value.ExtCode;
                        codeSet.ExtNo = value.ExtNo;
                        break;
                    }
                }
            }

            return flag;
        }

        /// <summary>
        /// デバイス情報を取得します。
        /// </summary>
        /// <param name="deviceName">デバイスの文字列表現。</param>
        /// <returns>処理結果。（true=正常、false=異常）</returns>
        public override bool GetDeviceInfo(string deviceName, out DeviceInfo deviceInfo)
        {
            // Assigned first so the out parameter holds a value on every false return below.
            deviceInfo = new DeviceInfo();

            if (!this.getDeviceCodeSet(deviceName, ref deviceInfo))
            {
                return false;
            }

            ulong deviceNo = 0;
            try
            {
                // デバイスNoの取得を行う
                deviceNo = this.m_deviceAnalyzer.GetDeviceNo(deviceInfo.DeviceString);
            }
            catch (Gxw3Exception gxe)
            {
                // A missing-extended-device error is tolerated and leaves deviceNo at 0; any other
                // analyzer error fails the whole call.
                if(ResultCode.NoneExtendeddeviceError != gxe.Code)
                {
                    return false;
                }
            }

            ulong nStartNo = 0;
            ulong nCount = 0;
            try
            {
                // デバイスコードからデバイス番号範囲を取得する
                this.m_hwInfoIF.GetDeviceRange(deviceInfo.Device.CodeSet.DevCode, deviceInfo.Device.CodeSet.ExtCode, out nStartNo, out nCount);
            }
            catch (Gxw3Exception)
            {
                return false;
            }
            // The range comes from the hardware info for the device and extension codes, not from
            // the device number parsed above.
            deviceInfo.StartNo = (int)nStartNo;
            deviceInfo.Count = (int)nCount;

            // This catch is untyped, so any exception from the bit-mode or bit-width query turns
            // into a false return, not only Gxw3Exception.
            try
            {
                // ビット生成要否の取得する
                deviceInfo.IsBitIndex = this.m_hwInfoIF.IsBitMode(deviceInfo.Device.CodeSet.DevCode, deviceInfo.Device.CodeSet.ExtCode);

                // デバイスコードからデバイスの表示ビット幅を取得する
                deviceInfo.Device.BitWidth = (int)this.m_hwInfoIF.GetBitCount(deviceInfo.Device.CodeSet.DevCode, deviceInfo.Device.CodeSet.ExtCode, deviceInfo.Device.CodeSet.ExtNo);
            }
            catch
            {
                return false;
            }

            byte bitNo = 0;
            if (this.m_deviceAnalyzer.IsBitSpecified(deviceInfo.DeviceString))
            {
                // ビット指定か？
                if (!this.GetBitNo(deviceInfo.DeviceString, out bitNo))
                {
                    return false;
                }
                // Example: the analyzer returns bit 15 and 16 is stored;
                // GetDeviceString(DeviceSet) subtracts 1 again, and a stored 0 means no bit was
                // given.
                bitNo++; // 0～15 で返るのを 1～16 に
            }
            // deviceNo may still be 0 here if the extended-device error was tolerated above.
            deviceInfo.Device.NoSet = new DeviceNoSet(deviceNo, bitNo);

            // 表示基数を取得する
            deviceInfo.RadixType = this.m_deviceAnalyzer.GetRadixType(deviceInfo.DeviceString);

            return true;
        }

        /// <summary>
        /// デバイスコードの情報を取得する
        /// </summary>
        private bool getDeviceCodeSet(string deviceName, ref DeviceInfo deviceInfo)
        {
            // デバイス名称を正規化する
            if (!this.DeviceNormalize(deviceName, ref deviceInfo))
            {
                // Normalization also rejects indexed, indirect, bit-specified and IsDigit strings
                // through CheckDeviceString, so those never reach the code lookup.
                return false;
            }

            // デバイスコードを取得する
            byte devCode = 0;
            byte extCode = 0;
            try
            {
                // The analyzer reads the codes from the normalized string that DeviceNormalize
                // stored in deviceInfo, not from the raw name.
                this.m_deviceAnalyzer.GetDeviceCode(deviceInfo.DeviceString, out devCode, out extCode);
            }
            catch (Gxw3Exception)
            {
                return false;
            }
            // The normalized string is passed, so the table check searches it for the entry's
            // name.
            if (!this.checkDeviceCode(devCode, extCode, deviceInfo.DeviceString))
            {
                return false;
            }

            // 拡張デバイスNoを取得する
            uint extDevNo = 0;
            // The extension device number goes into the code set; a failure here stops parsing
            // before deviceInfo.Device is created.
            if (!this.GetExtendedDeviceNo(deviceInfo.DeviceString, out extDevNo))
            {
                return false;
            }

            // デバイスコードセットを取得する
            deviceInfo.IsReadonly = true;
            // Every parsed device is marked read-only before this point. Extension code EXTBL
            // forces isLocal to true even when the analyzer reports otherwise, and GetDeviceString
            // clears the flag again for EXTBL when it formats text.
            bool isLocal = this.m_deviceAnalyzer.IsLocalDevice(deviceInfo.DeviceString);

            if (!isLocal && DevicePCode.DevicePCode_EXTBL == extCode)
                isLocal = true;

            // A new DeviceSet replaces any earlier one; its NoSet is filled later by
            // GetDeviceInfo.
            deviceInfo.Device = new DeviceSet();
            deviceInfo.Device.CodeSet = new DeviceCodeSet(devCode, extCode, extDevNo, isLocal);

            return true;
        }

        /// <summary>
        /// デバイスの正規化
        /// </summary>
        /// <param name="deviceName">正規化する前のデバイスの文字列表現。</param>
        /// <param name="deviceInfo">正規化されたデバイスの文字列表現を格納するデバイス情報。</param>
        /// <returns>処理結果。（true=正常、false=異常）</returns>
        protected override bool DeviceNormalize(string deviceName, ref DeviceInfo deviceInfo)
        {
            try
            {
                // The normalized text is stored before validation, so deviceInfo.DeviceString
                // holds it even when the check below returns false.
                deviceInfo.DeviceString = this.m_deviceAnalyzer.NormalizeTC(deviceName);
            }
            catch (Gxw3Exception)
            {
                return false;
            }

            if (!this.CheckDeviceString(deviceInfo.DeviceString))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 指定したデバイスコードの文字列表現が有効かどうかを調べます。
        /// </summary>
        /// <param name="deviceString">デバイスの文字列表現。</param>
        /// <returns>正しければtrue。正しくなければfalse。</returns>
        protected override bool CheckDeviceString(string deviceString)
        {
            // Any one of these four analyzer tests rejects the string, so only a name for which
            // all four are false passes.
            if (this.m_deviceAnalyzer.HasIndexForDevice(deviceString) ||
                this.m_deviceAnalyzer.IsIndirect(deviceString) ||
                this.m_deviceAnalyzer.IsBitSpecified(deviceString) ||
                this.m_deviceAnalyzer.IsDigit(deviceString)) 
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// デバイスの文字列表現を取得します。
        /// </summary>
        protected override bool GetDeviceString(byte ucDeviceCode, byte ucExtendedDeviceCode, uint dwExtDevNo, bool bIsLocal, ulong ullDeviceNo, out string szDeviceString)
        {
            szDeviceString = string.Empty;

            try
            {
                // EXTBL devices are always formatted with the local flag off, which mirrors
                // getDeviceCodeSet forcing isLocal on for the same code.
                if (DevicePCode.DevicePCode_EXTBL == ucExtendedDeviceCode)
                {
                    bIsLocal = false;
                }

                // The false flag and zero bit number are what set this call apart from the bit
                // overload, which passes true and its bit number.
                szDeviceString = this.m_deviceAnalyzer.GetDeviceStringExTC(ucDeviceCode, ucExtendedDeviceCode, ullDeviceNo, dwExtDevNo, false, 0x00, bIsLocal);
            }
            catch (Gxw3Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ビットデバイス指定のデバイスの文字列表現を取得します。
        /// </summary>
        protected override bool GetDeviceString(byte ucDeviceCode, byte ucExtendedDeviceCode, uint dwExtDevNo, bool bIsLocal, ulong ullDeviceNo, byte ucBitNo, out string szDeviceString)
        {
            szDeviceString = string.Empty;

            try
            {
                // ucBitNo is the analyzer's zero-based bit number; callers that hold a DeviceNoSet
                // subtract 1 first, as GetDeviceString(DeviceSet) does.
                szDeviceString = this.m_deviceAnalyzer.GetDeviceStringExTC(ucDeviceCode, ucExtendedDeviceCode, ullDeviceNo, dwExtDevNo, true, ucBitNo, bIsLocal);
            }
            catch (Gxw3Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// デバイスの文字列表現を取得します。
        /// </summary>
        /// <param name="device">デバイスセット。</param>
        /// <returns>デバイスの文字列表現。</returns>
        public override string GetDeviceString(DeviceSet device)
        {
            string deviceString = string.Empty;

            // BitNo counts from 1 with 0 meaning no bit. Example: BitNo 16 is passed on as bit 15,
            // and BitNo 0 takes the plain overload.
            if (0 < device.NoSet.BitNo)
            {
                this.GetDeviceString(device.CodeSet.DevCode, device.CodeSet.ExtCode, device.CodeSet.ExtNo, device.CodeSet.IsLocal, device.NoSet.DevNo, (byte)(device.NoSet.BitNo - 1), out deviceString);
            }
            else
            {
                this.GetDeviceString(device.CodeSet.DevCode, device.CodeSet.ExtCode, device.CodeSet.ExtNo, device.CodeSet.IsLocal, device.NoSet.DevNo, out deviceString);
            }
            // The overloads' success flag is not used, so a formatting failure comes back as the
            // empty string.
            return deviceString;
        }

        /// <summary>
        /// デバイスコード、拡張デバイスコードが正しいかどうかを調べます。
        /// </summary>
        /// <param name="devCode">デバイスコード。</param>
        /// <param name="extCode">拡張デバイスコード。</param>
        /// <returns>正しければtrue。正しくなければfalse。</returns>
        private bool checkDeviceCode(byte devCode, byte extCode, string deviceName)
        {
            // The hardware-info service is fetched on each call; a result of 1 from this support
            // query selects checkDevCodeArrayPtn1, and any other value selects checkDevCodeArray.
            IHWInfoProvider hwInfo;
            new ServiceProvider().ProvideService<IHWInfoProvider>(out hwInfo);
            int result = hwInfo.GetSupportInfo(1, 0x85FC);

            bool flag = true;
            // An extension code other than 0x00 or EXTBL is rejected before any table is searched.
            if (0 > Array.IndexOf<byte>(this.AllowExtCodes, extCode))
            {
                return false;
            }
            if (1 == result)
            {
                // Only the first entry whose devCode matches is examined. Every entry in this
                // table was built without extension codes, so a listed device code always ends
                // false here. An unlisted code leaves flag true.
                for (int i = 0; i < this.checkDevCodeArrayPtn1.Length; i++)
                {
                    if (this.checkDevCodeArrayPtn1[i].devCode == devCode)
                    {
                        flag = false;
                        foreach (byte ucCode in this.checkDevCodeArrayPtn1[i].allowExtCode)
                        {
                            if (extCode == ucCode)
                            {
                                flag = true;
                                break;
                            }
                        }
                        // Acceptance needs both an allowed extension code and the entry's string
                        // appearing somewhere in the normalized name; with an allowed code but no
                        // such text, flag is reset to false.
                        if (!flag || 0 <= deviceName.IndexOf(this.checkDevCodeArrayPtn1[i].strDeviceString))
                        {
                            break;
                        }
                        flag = false;
                        break;
                    }
                }
            }
            else
            {
                // Example for this table: S with EXTBL and a name containing "S" returns true,
                // while S with 0x00 passes AllowExtCodes but fails here because the S entry allows
                // only EXTBL. The other entries carry no extension codes and always reject.
                for (int i = 0; i < this.checkDevCodeArray.Length; i++)
                {
                    if (this.checkDevCodeArray[i].devCode == devCode)
                    {
                        flag = false;
                        foreach (byte ucCode in this.checkDevCodeArray[i].allowExtCode)
                        {
                            if (extCode == ucCode)
                            {
                                flag = true;
                                break;
                            }
                        }
                        if (!flag || 0 <= deviceName.IndexOf(this.checkDevCodeArray[i].strDeviceString))
                        {
                            break;
                        }
                        flag = false;
                        break;
                    }
                }
            }

            // True also when the device code appears in neither table, provided its extension code
            // passed the AllowExtCodes check.
            return flag;
        }

        /// <summary>
        /// BIT型を除いたすべての型を選択可能かを判定します。
        /// </summary>
        /// <param name="deviceInfo">デバイス情報。これに応じて、表示型の選択の制限を行います。</param>
        /// <param name="dataType">選択可能かどうかを知りたいデータ型。</param>
        /// <returns>選択可能ならtrue。そうでなければfalse。</returns>
        public override bool CanSelectDataType(DeviceInfo deviceInfo, ushort dataType)
        {
            // The base class rules apply first; this override can only narrow the selectable types
            // further.
            if (!base.CanSelectDataType(deviceInfo, dataType))
            {
                return false;
            }

            // ビット幅が64Bitのとき
            if (64 == deviceInfo.Device.BitWidth)
            {
                // A 64-bit-wide device allows only the signed 64-bit, unsigned 64-bit and 64-bit
                // real types; for any other width the base result stands.
                if (  (DisplayTypeData.DataType64Bit != dataType)
                   && (DisplayTypeData.DataTypeU64Bit != dataType)
                   && (DisplayTypeData.DataType64Real != dataType)
                   )
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 一つでもデバイスがメモリダンプ要素に登録されているどうかを調べます。
        /// </summary>
        /// <returns>デバイスがメモリダンプ要素に登録されているならtrue。</returns>
        public bool ExistsAnyDevice()
        {
            // Stays false when the memory dump element has not been created.
            bool retValue = false;
            IMemoryDump memoryDump = this.GetMemoryDumpElement();
            if (null != memoryDump)
            {
                List<DeviceCodeSet> devList = new List<DeviceCodeSet>();
                memoryDump.GetDevicesWithinDb(devList);
                // Fetches the full device list just to test whether it is empty; no device's
                // contents are read.
                retValue = (0 < devList.Count);
            }
            return retValue;
        }
    }
}

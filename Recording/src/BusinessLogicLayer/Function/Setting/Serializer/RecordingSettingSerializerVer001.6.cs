/*
 * Converts recording settings to and from length-prefixed binary blocks, and rebuilds save-path
 * format strings from stored format items. Each Serialize method writes a UInt32 size placeholder
 * through a BinaryWriter over a MemoryStream, then the fields, then usually zero padding from
 * GetAdjustSize, and finally seeks back to patch in the real length. It returns null when the
 * setting says the block is not needed. Each Deserialize method returns at once on an empty array,
 * skips the size, reads the fields in the same order and applies them through the setting's Change
 * methods. The save-path reader relies on SetSavePathFormatInfo to turn item lists into
 * placeholder formats.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Recording.BusinessLogicLayer.ModelData.Setting;
using Recording.BusinessLogicLayer.ModelData.Setting.SavePath;
using Recording.BusinessLogicLayer.ModelData.Setting.FileServer;
using Recording.BusinessLogicLayer.ModelData.Setting.MainPanel;
using Recording.BusinessLogicLayer.ModelData.Setting.CameraEventTrigger;
using Recording.DataAccessLayer.FileData.Setting;
using Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData;

namespace Recording.BusinessLogicLayer.Function.Setting.Serializer
{
    internal partial class RecordingSettingSerializerVer001
    {
        #region SavePathFormatInfo

        /// <summary>
        /// 保存先フォーマット文字列に設定するメソッド
        /// </summary>
        /// <param name="savePathFormatInfoList">保存先フォーマット文字列情報</param>
        /// <param name="formatText">フォーマット文字列</param>
        /// <param name="savePathSetting">保存先設定</param>
        protected virtual void SetSavePathFormatInfo(List<SavePathFormatInfo> savePathFormatInfoList, string formatText, SavePathSetting savePathSetting)
        {
            // Literal text is consumed from the front of this builder as items claim it, so
            // formatText must hold exactly the literal segments in item order; reserved items take
            // no characters from it.
            StringBuilder formatTextStringBuilder = new StringBuilder(formatText);
            // Collects the file-name format with placeholders such as <DATETIME>, <DATA1> and
            // <TCOMMENT>; date-time pieces go into a separate builder instead.
            StringBuilder dataFormatStringBuilder = new StringBuilder();
            // Collects only the date-time part of the format, which is applied later and only when
            // date-time output is enabled.
            StringBuilder dateTimeFormatStringBuilder = new StringBuilder();

            // Items are processed strictly in list order because each literal item removes its
            // characters from the front of the shared format text.
            for (int i = 0; i < savePathFormatInfoList.Count; i++)
            {
                SavePathFormatInfo formatInfo = savePathFormatInfoList[i];

                switch (formatInfo.ItemID)
                {
                    case SavePathItemID.FormatText:
                        // Substring throws ArgumentOutOfRangeException if TextLength is larger
                        // than what is left of the format text, so item lengths must match the
                        // text exactly.
                        dataFormatStringBuilder.Append(formatTextStringBuilder.ToString().Substring(0, formatInfo.TextLength));
                        formatTextStringBuilder.Remove(0, formatInfo.TextLength);
                        break;
                    case SavePathItemID.DatetimeFormatText:
                        // A literal inside the date-time part still adds the single <DATETIME>
                        // placeholder, and its characters go into the date-time format rather than
                        // the file-name format.
                        AddReservedWordDateTime(dataFormatStringBuilder);
                        dateTimeFormatStringBuilder.Append(formatTextStringBuilder.ToString().Substring(0, formatInfo.TextLength));
                        formatTextStringBuilder.Remove(0, formatInfo.TextLength);
                        break;
                    // Year1 and Year2 both append the same two-digit year word to the date-time
                    // format.
                    case SavePathItemID.Year1:
                        // Every date-time item calls this helper, but the placeholder is added
                        // only once, so several date-time items share one <DATETIME> slot.
                        AddReservedWordDateTime(dataFormatStringBuilder);
                        dateTimeFormatStringBuilder.Append(ReservedWordYearDigit2);
                        break;
                    case SavePathItemID.Year2:
                        AddReservedWordDateTime(dataFormatStringBuilder);
                        dateTimeFormatStringBuilder.Append(ReservedWordYearDigit2);
                        break;
                    case SavePathItemID.Month:
                        AddReservedWordDateTime(dataFormatStringBuilder);
                        dateTimeFormatStringBuilder.Append(ReservedWordMonth);
                        break;
                    case SavePathItemID.Day:
                        AddReservedWordDateTime(dataFormatStringBuilder);
                        dateTimeFormatStringBuilder.Append(ReservedWordDay);
                        break;
                    case SavePathItemID.Weekday:
                        AddReservedWordDateTime(dataFormatStringBuilder);
                        dateTimeFormatStringBuilder.Append(ReservedWordWeekday);
                        break;
                    case SavePathItemID.Hour:
                        AddReservedWordDateTime(dataFormatStringBuilder);
                        dateTimeFormatStringBuilder.Append(ReservedWordHour);
                        break;
                    case SavePathItemID.Minute:
                        AddReservedWordDateTime(dataFormatStringBuilder);
                        dateTimeFormatStringBuilder.Append(ReservedWordMinute);
                        break;
                    case SavePathItemID.Second:
                        AddReservedWordDateTime(dataFormatStringBuilder);
                        dateTimeFormatStringBuilder.Append(ReservedWordSecond);
                        break;
                    // For numeric items TextLength is not a character count taken from the text
                    // but the digit count; e.g. NumericDecimal1 with TextLength 5 makes
                    // NumericData[0] show decimal with 5 digits, and the format gets <DATA1>.
                    case SavePathItemID.NumericDecimal1:
                        dataFormatStringBuilder.Append("<DATA1>");
                        savePathSetting.DetailData.NumericData[0].ChangeNumericDisplay(SavePathNumericData.NumericDisplayType.Decimal);
                        savePathSetting.DetailData.NumericData[0].ChangeDegit((UInt16)formatInfo.TextLength);
                        break;
                    case SavePathItemID.NumericHexadecimal1:
                        dataFormatStringBuilder.Append("<DATA1>");
                        savePathSetting.DetailData.NumericData[0].ChangeNumericDisplay(SavePathNumericData.NumericDisplayType.Hexadecimal);
                        savePathSetting.DetailData.NumericData[0].ChangeDegit((UInt16)formatInfo.TextLength);
                        break;
                    case SavePathItemID.NumericDecimal2:
                        dataFormatStringBuilder.Append("<DATA2>");
                        savePathSetting.DetailData.NumericData[1].ChangeNumericDisplay(SavePathNumericData.NumericDisplayType.Decimal);
                        savePathSetting.DetailData.NumericData[1].ChangeDegit((UInt16)formatInfo.TextLength);
                        break;
                    case SavePathItemID.NumericHexadecimal2:
                        dataFormatStringBuilder.Append("<DATA2>");
                        savePathSetting.DetailData.NumericData[1].ChangeNumericDisplay(SavePathNumericData.NumericDisplayType.Hexadecimal);
                        savePathSetting.DetailData.NumericData[1].ChangeDegit((UInt16)formatInfo.TextLength);
                        break;
                    // String items reuse TextLength as the character count of the string data;
                    // String1 maps to <DATA3> and String2 to <DATA4>.
                    case SavePathItemID.String1:
                        dataFormatStringBuilder.Append("<DATA3>");
                        savePathSetting.DetailData.StringData[0].ChangeStringNum((UInt16)formatInfo.TextLength);
                        break;
                    case SavePathItemID.String2:
                        dataFormatStringBuilder.Append("<DATA4>");
                        savePathSetting.DetailData.StringData[1].ChangeStringNum((UInt16)formatInfo.TextLength);
                        break;
                    // The trigger comment only adds its placeholder; no length or detail data is
                    // changed here.
                    case SavePathItemID.TriggerComment:
                        dataFormatStringBuilder.Append("<TCOMMENT>");
                        break;
                    default:
                        // Item IDs outside the known set are treated like plain literal text and
                        // consume TextLength characters.
                        dataFormatStringBuilder.Append(formatTextStringBuilder.ToString().Substring(0, formatInfo.TextLength));
                        formatTextStringBuilder.Remove(0, formatInfo.TextLength);
                        break;
                }
            }

            // Drops the final character of the assembled file-name format, whatever it is; the
            // guard keeps Remove from being called with index -1 when no item produced anything.
            if (dataFormatStringBuilder.Length > 0)
            {
                dataFormatStringBuilder.Remove(dataFormatStringBuilder.Length - 1, 1);
            }

            // The format is stored only for the detail setting type; the reader sets that type
            // before calling here, so the stored format is applied.
            if(savePathSetting.SettingType == SavePathSetting.SavePathSettingType.Detail)
            {
                savePathSetting.DetailData.ChangeFormat(dataFormatStringBuilder.ToString());
            }
            // The date-time format is kept only when date-time output is enabled, so the enabled
            // flags must be applied before this method runs.
            if (savePathSetting.SettingType == SavePathSetting.SavePathSettingType.Detail && savePathSetting.DetailData.DateTimeData.Enabled)
            {
                savePathSetting.DetailData.DateTimeData.ChangeDateTimeFormat(dateTimeFormatStringBuilder.ToString());
            }
        }

        /// <summary>
        /// 保存先フォーマット文字列の予約ワードに日付/時刻を追加するメソッド
        /// </summary>
        /// <param name="formatStringBuilder">保存先フォーマット文字列</param>
        protected virtual void AddReservedWordDateTime(StringBuilder formatStringBuilder)
        {
            // Checks the whole builder so that the placeholder appears once no matter how many
            // date-time items come before or after literal text.
            if (!formatStringBuilder.ToString().Contains("<DATETIME>"))
            {
                formatStringBuilder.Append("<DATETIME>");
            }
        }

        /// <summary>
        /// 保存先フォーマット文字列情報追加メソッド
        /// </summary>
        /// <param name="savePathItemID">保存先フォーマット文字列情報の種別</param>
        /// <param name="formatTextBufferStringBuilder">フォーマットのバッファ</param>
        /// <param name="formatTextStringBuilder">フォーマット文字列</param>
        /// <param name="savePathFormatInfoList">保存先フォーマット文字列情報</param>
        protected virtual void AddSavePathFormatInfo(SavePathItemID savePathItemID, StringBuilder formatTextBufferStringBuilder, StringBuilder formatTextStringBuilder, List<SavePathFormatInfo> savePathFormatInfoList)
        {
            // An empty buffer adds no item, so back-to-back calls with nothing collected in
            // between create no zero-length entries.
            if (formatTextBufferStringBuilder.Length > 0)
            {
                // The item records only the ID and the length; the characters themselves go into
                // the shared format text, which SetSavePathFormatInfo later cuts apart by these
                // lengths. Lengths above 65535 wrap when cast to UInt16.
                savePathFormatInfoList.Add(new SavePathFormatInfo(savePathItemID, (UInt16)formatTextBufferStringBuilder.Length));
                formatTextStringBuilder.Append(formatTextBufferStringBuilder.ToString());
                // Clearing lets the same buffer collect the next run of characters.
                formatTextBufferStringBuilder.Clear();
            }
        }
        #endregion

        #region ブロックデータ作成

        /// <summary>
        /// 4バイト境界に合わせるメソッド
        /// </summary>
        /// <param name="blockSize">調整前のブロックサイズ</param>
        /// <returns>調整後のブロックサイズ</returns>
        protected virtual uint GetAdjustSize(uint blockSize)
        {
            // The result is used as the number of zero bytes to add so that the block ends on the
            // 4-byte boundary named in the summary.
            return RecordingSettingFileData.GetAdjustSize(blockSize);
        }

        /// <summary>
        /// 指定デバイスの変更情報取得メソッド
        /// </summary>
        /// <param name="designatedDevice">指定デバイス</param>
        /// <returns>指定デバイスの変更情報</returns>
        protected virtual uint GetDeviceModificationInfo(DeviceLocationWithBitDesignation designatedDevice)
        {
            // Bits are OR-ed in, so the bit-designation and local-device parts can both be present
            // in one value.
            uint deviceModificationInfo = 0;

            // Bit方式判定
            if (designatedDevice.IsBitDesignated)
            {
                // 0x04 marks bit designation; the bit number is shifted into the area that
                // GetBitDesignationFromDeviceModificationInfo masks with BitDesignationArea and
                // shifts back.
                deviceModificationInfo |= 0x04;
                deviceModificationInfo |= (uint)designatedDevice.BitDesignation << BitDesignationOffset;
            }

            // ローカルデバイス判定
            if (designatedDevice.DeviceInfo.Specification.IsLocal)
            {
                // Local devices set both 0x0100 and the 0x40 station-device bit; a non-local,
                // non-bit device yields 0.
                deviceModificationInfo |= 0x0100;
                deviceModificationInfo |= 0x40; //局デバイス指定を表す1ビット。
            }

            return deviceModificationInfo;
        }

        /// <summary>
        /// 指定デバイスの変更情報ビット指定からビット指定取得メソッド
        /// </summary>
        /// <param name="deviceModificationInfo">指定デバイスの変更情報</param>
        /// <returns>0～255:ビット指定;0xFF:ビット指定なし</returns>
        protected virtual byte GetBitDesignationFromDeviceModificationInfo(uint deviceModificationInfo)
        {
            // The bit number is extracted when bit 0x04 or bit 0x08 is set; the 0x0C test adds no
            // case because it needs both of those bits anyway.
            if ((0x04 == (0x04 & deviceModificationInfo)) || (0x08 == (0x08 & deviceModificationInfo)) || (0x0C == (0x0C & deviceModificationInfo)))
            {
                return (byte)((deviceModificationInfo & BitDesignationArea) >> BitDesignationOffset);
            }
            else
            {
                // 0xFF is the no-bit-designation result, so a value with neither 0x04 nor 0x08 set
                // never yields a bit number.
                return (byte)0xFF;
            }
        }

        /// <summary>
        /// 拡張フォーマット情報3の値取得メソッド
        /// </summary>
        /// <returns>拡張フォーマット情報3の値</returns>
        protected virtual UInt16 GetExtensionModificationInfo()
        {
            // Always zero, so every caller writes an all-zero extension value.
            return 0x0000;
        }

        /// <summary>
        /// 保存先設定ブロック作成メソッド
        /// </summary>
        /// <param name="recordingSetting">Recording設定</param>
        /// <returns>保存先設定ブロック</returns>
        protected virtual byte[] SerializeSaveLocationSettingBlock(RecordingSetting recordingSetting)
        {
            SavePathSetting savePathSetting = recordingSetting.FileSavePathSetting.SavePathSetting;
            FileServerSetting fileServerSetting = savePathSetting.FileServerSetting;

            // A recording-computer destination needs no server data, so no block is produced.
            if (savePathSetting.SaveDestination == SavePathSetting.SaveDestinationType.RecordingComputer)
            {
                return null;
            }
            else
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    using (BinaryWriter bw = new BinaryWriter(ms))
                    {
                        // Remembers where the size field starts so it can be overwritten once the
                        // full length is known.
                        long blockSizePos = ms.Position;

                        bw.Write((UInt32)0);
                        bw.Write((UInt16)savePathSetting.SaveDestination); //保存先 0：レコ装置 1：ファイルサーバ（SMB) 2：FTPサーバ(FTP)

                        string hostName = fileServerSetting.HostName;
                        // Each string is prefixed with its character count, not its byte count;
                        // UTF-16 uses 2 bytes per character, so "srv" writes 3 followed by 6
                        // bytes, and the reader reads length * 2 bytes.
                        bw.Write((UInt16)hostName.Length);
                        bw.Write(Encoding.Unicode.GetBytes(hostName));

                        string userName = fileServerSetting.UserName;
                        bw.Write((UInt16)userName.Length);
                        bw.Write(Encoding.Unicode.GetBytes(userName));

                        // The password is stored only in encrypted form; the reader reverses it
                        // with EncryptPassword.DeEncrypt.
                        string encryptedPassword = EncryptPassword.Encrypt(fileServerSetting.Password);
                        bw.Write((UInt16)encryptedPassword.Length);
                        bw.Write(Encoding.Unicode.GetBytes(encryptedPassword));

                        string hostPath = fileServerSetting.Path;
                        bw.Write((UInt16)(hostPath.Length));      //保存先フォルダパスのwchar数
                        bw.Write(Encoding.Unicode.GetBytes(hostPath));

                        // Padding is computed from the stream length so far, which includes the
                        // 4-byte size placeholder.
                        UInt32 adjustSize = GetAdjustSize((UInt32)(ms.Length));
                        if (adjustSize > 0)
                        {
                            bw.Write(new byte[adjustSize]);
                        }

                        // Rewinding and writing the final length patches the placeholder; the
                        // stream length, padding included, becomes the block size.
                        ms.Position = blockSizePos;
                        bw.Write((UInt32)ms.Length);

                        bw.Flush();
                        // ToArray returns the whole buffer whatever the current position is, so
                        // the rewind done for the size patch does not cut the block short.
                        byte[] blockData = ms.ToArray();
                        return blockData;
                    }
                }
            }
        }

        /// <summary>
        /// 保存先設定ブロック読込メソッド
        /// </summary>
        /// <param name="recordingSetting">Recording設定</param>
        /// <param name="blockData">保存先設定ブロック</param>
        protected virtual void DeserializeSaveLocationSettingBlock(RecordingSetting recordingSetting, byte[] blockData)
        {
            // An empty array means the block was absent, and the current settings are left
            // unchanged.
            if (blockData.Length == 0)
            {
                return;
            }

            FileServerSetting fileServerSetting = recordingSetting.FileSavePathSetting.SavePathSetting.FileServerSetting;

            using (MemoryStream ms = new MemoryStream(blockData))
            {
                using (BinaryReader br = new BinaryReader(ms))
                {
                    br.ReadUInt32(); //ブロックサイズ
                    // The destination is read first because it decides whether the server fields
                    // follow.
                    UInt16 saveDestination = br.ReadUInt16(); //保存先

                    // Every destination other than the recording computer carries host, user,
                    // password and path fields. Otherwise only the destination itself is applied.
                    if ((SavePathSetting.SaveDestinationType)saveDestination != SavePathSetting.SaveDestinationType.RecordingComputer)
                    {
                        UInt16 length = br.ReadUInt16();
                        // The host name is held until the path has been read, because host name
                        // and path are applied together in one call.
                        string hostName = Encoding.Unicode.GetString(br.ReadBytes(length * 2));

                        length = br.ReadUInt16();
                        string userName = Encoding.Unicode.GetString(br.ReadBytes(length * 2));
                        fileServerSetting.ChangeUserName(userName);

                        length = br.ReadUInt16();
                        string password = EncryptPassword.DeEncrypt(Encoding.Unicode.GetString(br.ReadBytes(length * 2)));
                        fileServerSetting.ChangePassword(password);

                        length = br.ReadUInt16();
                        string hostPath = Encoding.Unicode.GetString(br.ReadBytes(length * 2));
                        // Host name and path are set only after user name and password, matching
                        // the order in which the fields appear in the block.
                        fileServerSetting.ChangeHostNameAndPath(hostName, hostPath);
                    }

                    MainPanelModelDataUtility.ModelDataErrorId errorId;
                    string[] errorParams;
                    // The destination is applied last, after the server data it depends on; the
                    // error id and parameters it returns are not checked.
                    recordingSetting.FileSavePathSetting.SavePathSetting.ChangeSaveDestinationForChangeParameterFunc((SavePathSetting.SaveDestinationType)saveDestination, out errorId, out errorParams);
                }
            }
        }

        /// <summary>
        /// インデックスレジスタ情報ブロック作成メソッド
        /// </summary>
        /// <param name="recordingSetting">Recording設定</param>
        /// <returns>インデックスレジスタ情報ブロック</returns>
        protected virtual byte[] SerializeIndexRegisterInfoBlock(RecordingSetting recordingSetting)
        {
            // Looks up the device kind and returns its number of points, or 0 when the device
            // table does not support that kind, so the block is always written in full.
            UInt16 GetPoint(DeviceSpecification.DeviceKind kind)
            {
                Device device;
                if (!DeviceDefinition.Instance.SupportDeviceDictionaryInTotalByDeviceKind.TryGetValue(kind, out device))
                {
                    return 0;
                }
                // The argument 0 is fixed because, as the existing comment says, the dot has no
                // meaning here; the point count is cut to 16 bits.
                var range = device.GetValidRange(0); //ここでのドットは何の意味も持たないため0固定とする。
                return (UInt16)range.Point;
            }

            // Same lookup as GetPoint but returns the lower bound of the valid range, again 0 for
            // an unsupported kind.
            UInt16 GetLowerBound(DeviceSpecification.DeviceKind kind)
            {
                Device device;
                if (!DeviceDefinition.Instance.SupportDeviceDictionaryInTotalByDeviceKind.TryGetValue(kind, out device))
                {
                    return 0;
                }
                var range = device.GetValidRange(0); //ここでのドットは何の意味も持たないため0固定とする。
                return (UInt16)range.LowerBound;
            }

            // This block has no padding step: 4 size bytes plus six UInt16 values give 16 bytes,
            // which is already on a 4-byte boundary.
            using (MemoryStream ms = new MemoryStream())
            {
                using (BinaryWriter bw = new BinaryWriter(ms))
                {
                    var blockSizePos = ms.Position;

                    bw.Write((uint)0); //ブロックサイズ
                    bw.Write(GetPoint(DeviceSpecification.DeviceKind.Z));  //ユニバーサルモデルZデバイスの点数(Z0～Z(n-1)の'n')
                    bw.Write(GetPoint(DeviceSpecification.DeviceKind.LocalZ));  //ローカルデバイス Zデバイスの点数(ローカルZ0～ローカルZ(n-1)の'n')
                    bw.Write(GetLowerBound(DeviceSpecification.DeviceKind.LocalZ));     //ローカルデバイス ZデバイスのLowerBound(16進)(ローカルZ0～ローカルZ(n-1)の下限値)
                    bw.Write(GetPoint(DeviceSpecification.DeviceKind.LZ));  //ユニバーサルモデルLZデバイスの点数(LZ0～LZ(n-1)の'n')
                    bw.Write(GetPoint(DeviceSpecification.DeviceKind.LocalLZ));  //ローカルデバイス　LZデバイスの点数(ローカルLZ0～ローカルLZ(n-1)の'n')
                    bw.Write(GetLowerBound(DeviceSpecification.DeviceKind.LocalLZ));   //ローカルデバイス LZデバイスのLowerBound(16進)(ローカルLZ0～ローカルLZ(n-1)の下限値)

                    ms.Position = blockSizePos;
                    bw.Write((uint)ms.Length);

                    bw.Flush();
                    byte[] blockData = ms.ToArray();
                    return blockData;
                }
            }
        }

        /// <summary>
        /// カメラ受信対象設定ブロック作成メソッド
        /// </summary>
        /// <param name="recordingSetting">Recording設定</param>
        /// <returns>カメラ受信対象設定ブロック</returns>
        protected virtual byte[] SerializeCameraReceiveTargetSettingBlock(RecordingSetting recordingSetting)
        {
            // TargetStateがOFFもしくはCameraEnabledがfalseのカメラ録画バッファ数は0をセットする
            ushort _default = 0;

            // When no camera on any unit is a receive target, no block is produced.
            if (recordingSetting.CameraReceiveTargetSetting.GetAllCameraReceiveTargetCount(recordingSetting.CameraReceiveTargetSetting.RecordingSettingInfoList) == 0)
            {
                return null;
            }

            using (MemoryStream ms = new MemoryStream())
            {
                using (BinaryWriter bw = new BinaryWriter(ms))
                {
                    var blockSizePos = ms.Position;

                    bw.Write((uint)0); //ブロックサイズ
                    // The unit count is written as one byte, so more than 255 units would wrap.
                    bw.Write((byte)recordingSetting.CameraReceiveTargetSetting.RecordingSettingInfoList.Count);  //ユニット数

                    foreach (var unitData in recordingSetting.CameraReceiveTargetSetting.RecordingSettingInfoList)
                    {
                        bw.Write((uint)unitData.InherentCode); //固有コード
                        bw.Write((byte)unitData.SlotNo); //スロット番号
                        bw.Write((uint)unitData.UnitIoNo); //先頭I/O番号
                        if (unitData.IsMasterUnit)
                        {
                            // The master or sub flag takes a full UInt32 here, 0x02 for master and
                            // 0x04 for sub, unlike the one-byte flag written after the buffer
                            // counts.
                            bw.Write((uint)0x02); //主副システム
                        }
                        else
                        {
                            bw.Write((uint)0x04); //主副システム
                        }

                        // One UInt16 is written per camera in the list; the reader reads back
                        // exactly four per unit.
                        foreach (var unitCameraData in unitData.CameraSettingDataList)
                        {
                            if (!unitCameraData.CameraEnabled || !unitCameraData.TargetState)
                            {
                                bw.Write((ushort)_default); //カメラ録画バッファ数
                            }
                            else
                            {
                                // Buffer counts are clamped to the UInt16 range, so 70000 is
                                // written as 65535.
                                int val = (unitCameraData.CameraRecordingBuffer <= 65535) ? unitCameraData.CameraRecordingBuffer : 65535;

                                bw.Write((ushort)val); //カメラ録画バッファ数
                            }
                        }

                        if (unitData.IsMasterUnit)
                        {
                            // The input-request byte is 0 for a master unit and 1 for a sub unit;
                            // the reader sets IsMasterUnit from this byte.
                            bw.Write((byte)0x00); //入力要求CPUエラー時
                        }
                        else
                        {
                            bw.Write((byte)0x01); //入力要求CPUエラー時
                        }

                        // Two filler bytes close each unit record.
                        bw.Write(new byte[2]); //fillter
                    }

                    UInt32 adjustSize = GetAdjustSize((UInt32)(ms.Length));
                    if (adjustSize > 0)
                    {
                        bw.Write(new byte[adjustSize]);
                    }

                    ms.Position = blockSizePos;
                    bw.Write((UInt32)ms.Length);

                    bw.Flush();

                    byte[] blockData = ms.ToArray();
                    return blockData;
                }
            }
        }

        /// <summary>
        /// カメラ受信対象設定ブロック読込メソッド
        /// </summary>
        /// <param name="recordingSetting">Recording設定</param>
        /// <param name="blockData">カメラ受信対象設定ブロック</param>
        protected virtual void DeserializeCameraReceiveTargetSettingBlock(RecordingSetting recordingSetting, byte[] blockData)
        {
            if (blockData.Length == 0)
            {
                return;
            }

            using (MemoryStream ms = new MemoryStream(blockData))
            {
                using (BinaryReader br = new BinaryReader(ms))
                {
                    br.ReadUInt32(); //ブロックサイズ
                    // The unit count is a single byte, so at most 255 units are read.
                    byte unitCount = br.ReadByte(); //ユニット数

                    for (int unitNo = 1; unitNo <= unitCount; unitNo++)
                    {
                        // Object initializers run in written order, so the four reads follow the
                        // stream layout; the UInt32 the writer stores as the master or sub flag
                        // (0x02 or 0x04) is read into NumberOfCameras.
                        CameraReceiveTargetData unitData = new CameraReceiveTargetData()
                        {
                            InherentCode = br.ReadUInt32(), //固有コード
                            SlotNo = br.ReadByte(), //スロット番号
                            UnitIoNo = br.ReadUInt32(), //先頭I/O番号
                            NumberOfCameras = br.ReadUInt32()
                        };

                        // Exactly four buffer counts are read for every unit, and CameraNo is
                        // numbered from 1.
                        for (int cameraNo = 1; cameraNo <= 4; cameraNo++)
                        {
                            CameraReceiveTargetData.CameraSettingData cameraData = new CameraReceiveTargetData.CameraSettingData()
                            {
                                CameraNo = cameraNo,
                                CameraRecordingBuffer = br.ReadUInt16() //カメラ録画バッファ数
                            };
                            // A non-zero buffer count is the only sign that the camera was enabled
                            // and a target; a zero count leaves both flags at their defaults.
                            if (cameraData.CameraRecordingBuffer > 0)
                            {
                                cameraData.CameraEnabled = true;
                                cameraData.TargetState = true;
                            }
                            unitData.CameraSettingDataList.Add(cameraData);
                        }

                        // A byte of 0 means master; any other value means sub.
                        unitData.IsMasterUnit = br.ReadByte() == 0; //入力要求CPUエラー時
                        br.ReadBytes(2); //fillter

                        // Units are added to the existing list, so the list is expected to be
                        // empty before reading.
                        recordingSetting.CameraReceiveTargetSetting.RecordingSettingInfoList.Add(unitData);
                    }
                }
            }
        }

        /// <summary>
        /// CPUエラー時保存設定ブロック作成メソッド
        /// </summary>
        /// <param name="recordingSetting">Recording設定</param>
        /// <returns>CPUエラー時保存設定ブロック</returns>
        protected virtual byte[] SerializeSaveTriggerCPUStopErrorSettingBlock(RecordingSetting recordingSetting)
        {
            SaveTriggerSetting saveTriggerSetting = recordingSetting.SaveTriggerSetting;

            // The block is written only when the trigger setting asks for it.
            if (!saveTriggerSetting.IsRequiredExBlock61h) //そもそも不要な場合はnull
            {
                return null;
            }

            using (MemoryStream ms = new MemoryStream())
            {
                using (BinaryWriter bw = new BinaryWriter(ms))
                {
                    var blockSizePos = ms.Position;

                    bw.Write((uint)0); //ブロックサイズ

                    // The flag is stored as a UInt16 of 1 or 0; with the 4-byte size field the
                    // block is 6 bytes before padding.
                    if (saveTriggerSetting.CPUStopErrorSave)
                    {
                        bw.Write((ushort)1); //出力要求CPUエラー時
                    }
                    else
                    {
                        bw.Write((ushort)0); //出力要求CPUエラー時
                    }

                    uint adjustSize = GetAdjustSize((UInt32)(ms.Length));
                    if (adjustSize > 0)
                    {
                        bw.Write(new byte[adjustSize]);
                    }

                    ms.Position = blockSizePos;
                    bw.Write((UInt32)ms.Length);

                    bw.Flush();

                    byte[] blockData = ms.ToArray();
                    return blockData;
                }
            }
        }

        /// <summary>
        /// CPUエラー時保存設定ブロック読込メソッド
        /// </summary>
        /// <param name="recordingSetting">Recording設定</param>
        /// <param name="blockData">CPUエラー時保存設定ブロック</param>
        protected virtual void DeserializeSaveTriggerCPUStopErrorSetting(RecordingSetting recordingSetting, byte[] blockData)
        {
            // An empty block leaves the CPU-stop setting unchanged.
            if (blockData.Length == 0)
            {
                return;
            }

            SaveTriggerSetting saveTriggerSetting = recordingSetting.SaveTriggerSetting;

            using (MemoryStream ms = new MemoryStream(blockData))
            {
                using (BinaryReader br = new BinaryReader(ms))
                {
                    br.ReadUInt32(); //ブロックサイズ
                    ushort cpuStopErrorSave = br.ReadUInt16(); //出力要求CPUエラー時

                    MainPanelModelDataUtility.ModelDataErrorId errorId;
                    string[] errorParams;
                    // Only 1 and 0 are applied; any other stored value leaves the current setting
                    // as it is, and the error outputs are not checked.
                    if (cpuStopErrorSave == 1)
                    {
                        saveTriggerSetting.ChangeCPUStopError(true, out errorId, out errorParams);
                    }
                    else if (cpuStopErrorSave == 0)
                    {
                        saveTriggerSetting.ChangeCPUStopError(false, out errorId, out errorParams);
                    }
                }
            }
        }

        /// <summary>
        /// トリガ判定時間設定ブロック作成メソッド
        /// </summary>
        /// <param name="recordingSetting">Recording設定</param>
        /// <returns>トリガ判定時間設定ブロック</returns>
        protected virtual byte[] SerializeSaveTriggerTimeoutSettingBlock(RecordingSetting recordingSetting)
        {
            SaveTriggerSetting saveTriggerSetting = recordingSetting.SaveTriggerSetting;

            // The block is written only when the trigger setting asks for it.
            if (!saveTriggerSetting.IsRequiredExBlock62h) //そもそも不要な場合はnull
            {
                return null;
            }

            using (MemoryStream ms = new MemoryStream())
            {
                using (BinaryWriter bw = new BinaryWriter(ms))
                {
                    var blockSizePos = ms.Position;

                    bw.Write((uint)0); //ブロックサイズ
                    var list = saveTriggerSetting.TriggerDataEx;

                    // Only the triggers in TriggerDataEx are written, each as a 10-byte record:
                    // number, reserved word, timeout and unit.
                    bw.Write((UInt16)list.Count);
                    foreach (var saveTrigger in list)
                    {
                        // Trigger numbers are stored 1-based, so index 0 is written as 1; the
                        // reader subtracts 1 to find the trigger.
                        bw.Write((UInt16)(saveTrigger.Index + 1));
                        // This word is always 0, and the reader changes the trigger type to 2
                        // whenever it reads 0.
                        bw.Write((UInt16)0);
                        bw.Write((UInt32)saveTrigger.TimeoutTime);
                        bw.Write((UInt16)saveTrigger.TimeoutTimeUnitValue);
                    }

                    uint adjustSize = GetAdjustSize((UInt32)(ms.Length));
                    if (adjustSize > 0)
                    {
                        bw.Write(new byte[adjustSize]);
                    }

                    ms.Position = blockSizePos;
                    bw.Write((UInt32)ms.Length);

                    bw.Flush();

                    byte[] blockData = ms.ToArray();
                    return blockData;
                }
            }
        }

        /// <summary>
        /// トリガ判定時間設定ブロック読込メソッド
        /// </summary>
        /// <param name="recordingSetting">Recording設定</param>
        /// <param name="blockData">トリガ判定時間設定ブロック</param>
        protected virtual void DeserializeSaveTriggerTimeoutSetting(RecordingSetting recordingSetting, byte[] blockData)
        {
            if (blockData.Length == 0)
            {
                return;
            }

            SaveTriggerSetting saveTriggerSetting = recordingSetting.SaveTriggerSetting;

            using (MemoryStream ms = new MemoryStream(blockData))
            {
                using (BinaryReader br = new BinaryReader(ms))
                {
                    br.ReadUInt32(); //ブロックサイズ
                    ushort triggerCount = br.ReadUInt16();

                    // Each record addresses an existing trigger by number; a stored number of 0 or
                    // one past the TriggerData list would fail on the indexer.
                    for (int i = 0; i < triggerCount; i++)
                    {
                        ushort triggerNo = br.ReadUInt16();
                        SaveTriggerData saveTrigger = saveTriggerSetting.TriggerData[triggerNo - 1];

                        if (br.ReadUInt16() == 0)
                        {
                            MainPanelModelDataUtility.ModelDataErrorId errorId;
                            string[] errorParams;
                            // A zero word sets trigger type 2; since the writer always writes 0,
                            // every trigger read from such a block gets type 2.
                            saveTrigger.ChangeTriggerType((ushort)2, out errorId, out errorParams);
                        }

                        uint timeoutTime = br.ReadUInt32();
                        saveTrigger.ChangeTimeout(timeoutTime);

                        ushort timeoutTimeUnit = br.ReadUInt16();
                        // The unit is applied after the timeout value; the false argument is
                        // passed on to ChangeUnit as written.
                        saveTrigger.ChangeUnit(timeoutTimeUnit, false);
                    }
                }
            }
        }

        /// <summary>
        /// 保存先ファイル名形式（拡張）設定ブロック作成メソッド
        /// </summary>
        /// <param name="recordingSetting">Recording設定</param>
        /// <returns>保存先ファイル名形式（拡張）設定ブロック</returns>
        protected virtual byte[] SerializeSavePathWithCommentSettingBlock(RecordingSetting recordingSetting)
        {
            SavePathSetting savePathSetting = recordingSetting.FileSavePathSetting.SavePathSetting;

            // The extended file-name block is written only when the save-path setting asks for it.
            if (!savePathSetting.IsRequiredExBlock63h)
            {
                return null;
            }

            using (MemoryStream ms = new MemoryStream())
            {
                using (BinaryWriter bw = new BinaryWriter(ms))
                {
                    long blockSizePos = ms.Position;

                    // ブロックサイズ
                    bw.Write((uint)0); //ブロックサイズ

                    // フォーマット文字列情報取得
                    List<SavePathFormatInfo> savePathFormatInfo;
                    string formatText;
                    // The format text and item list are produced together; the item lengths
                    // describe how the text is split.
                    savePathFormatInfo = GetSavePathFormatInfo(savePathSetting, out formatText);

                    // フォーマット文字列の文字列数
                    bw.Write((ushort)formatText.Length);

                    // フォーマット文字列
                    bw.Write(ASCIIEncoding.ASCII.GetBytes(formatText));

                    // フィラー(奇数文字数の場合)
                    if ((formatText.Length % 2) == 1)
                    {
                        bw.Write(new byte[1]);
                    }

                    // フォーマット文字データ数
                    bw.Write((ushort)savePathFormatInfo.Count);
                    foreach (SavePathFormatInfo formatInfo in savePathFormatInfo)
                    {
                        // フォーマットのデータ項目ID
                        bw.Write((ushort)formatInfo.ItemID);

                        // 文字列数
                        bw.Write((ushort)formatInfo.TextLength);
                    }

                    // 保存先の書きだし項目数(固定値：1)
                    bw.Write((ushort)1);

                    // 保存先の書きだし項目
                    SavePathDetailDataType detailDataType = 0;
                    if(savePathSetting.DetailData.DateTimeData.Enabled)
                    {
                        detailDataType |= SavePathDetailDataType.DateTime;
                    }
                    if (savePathSetting.DetailData.NumericData[0].Enabled)
                    {
                        detailDataType |= SavePathDetailDataType.Numeric1;
                    }
                    if (savePathSetting.DetailData.NumericData[1].Enabled)
                    {
                        detailDataType |= SavePathDetailDataType.Numeric2;
                    }
                    if (savePathSetting.DetailData.StringData[0].Enabled)
                    {
                        detailDataType |= SavePathDetailDataType.String1;
                    }
                    if (savePathSetting.DetailData.StringData[1].Enabled)
                    {
                        detailDataType |= SavePathDetailDataType.String2;
                    }
                    if (savePathSetting.DetailData.TriggerComment)
                    {
                        detailDataType |= SavePathDetailDataType.TriggerComment;
                    }
                    bw.Write((ushort)detailDataType); //保存先の書きだし項目

                    // フィラー
                    uint adjustSize = GetAdjustSize((UInt32)(ms.Length));
                    if (adjustSize > 0)
                    {
                        bw.Write(new byte[adjustSize]);
                    }

                    ms.Position = blockSizePos;
                    bw.Write((UInt32)ms.Length);
                    bw.Flush();

                    byte[] blockData = ms.ToArray();
                    return blockData;
                }
            }
        }

        /// <summary>
        /// 保存先ファイル名形式（拡張）設定ブロック読込メソッド
        /// </summary>
        /// <param name="recordingSetting">Recording設定</param>
        /// <param name="blockData">保存先ファイル名形式（拡張）設定ブロック</param>
        protected virtual void DeserializeSavePathWithCommentSetting(RecordingSetting recordingSetting, byte[] blockData)
        {
            if (blockData.Length == 0)
            {
                return;
            }

            SavePathSetting savePathSetting = recordingSetting.FileSavePathSetting.SavePathSetting;

            using (MemoryStream ms = new MemoryStream(blockData))
            {
                using (BinaryReader br = new BinaryReader(ms))
                {
                    // ブロックサイズ
                    br.ReadUInt32();

                    // フォーマット文字列
                    ushort formatTextLength = br.ReadUInt16();
                    // The text length is read as a byte count because the writer stored one ASCII
                    // byte per character.
                    string formatText = Encoding.ASCII.GetString(br.ReadBytes(formatTextLength));

                    // フィラー(奇数文字数の場合)
                    if ((formatTextLength % 2) == 1)
                    {
                        // Skips the odd-length filler so the item count is read from the right
                        // offset.
                        br.ReadBytes(1);
                    }

                    // フォーマット文字データ
                    ushort formatInfoCount = br.ReadUInt16();
                    List<SavePathFormatInfo> savePathFormatInfo = new List<SavePathFormatInfo>();
                    for (int i = 0; i < formatInfoCount; i++)
                    {
                        SavePathItemID itemID = (SavePathItemID)br.ReadUInt16();
                        ushort textLength = br.ReadUInt16();
                        savePathFormatInfo.Add(new SavePathFormatInfo(itemID, textLength));
                    }

                    // 保存先の書きだし項目数
                    br.ReadUInt16();

                    // The detail type must be set before SetSavePathFormatInfo, which stores the
                    // format only for detail settings.
                    savePathSetting.ChangeSettingType(SavePathSetting.SavePathSettingType.Detail);

                    // 保存先の書きだし項目
                    SavePathDetailDataType detailDataType = (SavePathDetailDataType)br.ReadUInt16();
                    // The enabled flags are applied before the format is rebuilt, because the
                    // date-time format is kept only when date-time output is enabled.
                    savePathSetting.DetailData.DateTimeData.ChangeEnabled(detailDataType.HasFlag(SavePathDetailDataType.DateTime));
                    savePathSetting.DetailData.NumericData[0].ChangeEnabled(detailDataType.HasFlag(SavePathDetailDataType.Numeric1));
                    savePathSetting.DetailData.NumericData[1].ChangeEnabled(detailDataType.HasFlag(SavePathDetailDataType.Numeric2));
                    savePathSetting.DetailData.StringData[0].ChangeEnabled(detailDataType.HasFlag(SavePathDetailDataType.String1));
                    savePathSetting.DetailData.StringData[1].ChangeEnabled(detailDataType.HasFlag(SavePathDetailDataType.String2));
                    savePathSetting.DetailData.ChangeTriggerComment(detailDataType.HasFlag(SavePathDetailDataType.TriggerComment));

                    // Rebuilds the placeholder format, the date-time format and the numeric and
                    // string lengths from the raw items and text.
                    SetSavePathFormatInfo(savePathFormatInfo, formatText, savePathSetting);
                }
            }
        }

        /// <summary>
        /// カメライベント設定ブロック情報作成
        /// </summary>
        /// <param name="recordingSetting">Recording設定</param>
        /// <returns>カメライベント設定ブロック</returns> 
        protected virtual byte[] SerializeCameraEventSetting(RecordingSetting recordingSetting)
        {
            CameraEventTriggerSetting cameraEventTriggerSetting = recordingSetting.SaveTriggerSetting.CameraEventTriggerSetting;

            // The camera event block is written only when the camera event setting asks for it.
            if (!cameraEventTriggerSetting.IsRequiredExBlock64h)
            {
                return null;
            }

            using (MemoryStream ms = new MemoryStream())
            {
                using (BinaryWriter bw = new BinaryWriter(ms))
                {
                    long blockSizePos = ms.Position;

                    bw.Write((uint)0); //ブロックサイズ

                    // The unit count is one byte, so more than 255 units would wrap.
                    bw.Write((byte)cameraEventTriggerSetting.CameraEventTriggerDataList.Count); //カメラユニット数。 

                    foreach (var v in cameraEventTriggerSetting.CameraEventTriggerDataList)
                    {
                        bw.Write((UInt32)v.InherentCode);
                        bw.Write((byte)v.SlotNo);
                        bw.Write((UInt32)v.IONumber);

                        // Unlike the camera receive block, the master or sub flag here is one
                        // byte: 0 for master and 1 for sub.
                        if (v.IsMasterUnit)
                        {
                            bw.Write((byte)0); //主システム
                        }
                        else
                        {
                            bw.Write((byte)1); //副システム
                        }

                        // Starting from None means a unit with no trigger cameras writes a zero
                        // flag byte.
                        CameraEventTriggerFlags cameraEventTriggerFlag = CameraEventTriggerFlags.None;

                        //トリガ対象のカメラのフラグを合成する
                        foreach (var data in v.CameraInfoList)
                        {
                            if (data.IsTrigger)
                            {
                                // Each trigger camera's flag is OR-ed in, so cameras 1 and 3 both
                                // being triggers give the union of their two flags in one byte.
                                cameraEventTriggerFlag |= GetCameraEventTriggerFlag(data.CameraNo);
                            }
                        }

                        bw.Write((byte)cameraEventTriggerFlag);

                        // One filler byte ends each 12-byte unit record: code 4, slot 1, I/O 4,
                        // master or sub 1, flags 1, filler 1.
                        bw.Write(new byte[1]);
                    }
                    // Padding follows all the unit records, after which the size placeholder is
                    // patched with the padded length.
                    uint adjustSize = GetAdjustSize((UInt32)(ms.Length));
                    if (adjustSize > 0)
                    {
                        bw.Write(new byte[adjustSize]);
                    }

                    ms.Position = blockSizePos;
                    bw.Write((UInt32)ms.Length);

                    bw.Flush();

                    byte[] blockData = ms.ToArray();
                    return blockData;
                }
            }
        }
        #endregion
    }
}

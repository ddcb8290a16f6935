/*
 * Reads and writes a binary waveform file made of a fixed header, a block of output channel
 * settings, and one record per waveform pattern holding name, comment, graph range, point list and
 * stroke list. ImportFileToWFData reads the header, checks it with CheckWDAHeader, then fills
 * working lists, and copies them into the caller's ref arguments only after every record has been
 * read. ExportFileToWFData writes the same fields in the same order, and when overwriting it hands
 * the existing file to MakeWaveformCommon's backup helpers before and after writing. Both
 * directions pick a 16-bit or 32-bit data-size field and the stroke block layout from
 * MakeWaveformCommon.GetFileFormatType of the unit code, so reader and writer must get the same
 * format type for a file. Text fields are UTF-16 bytes padded with zeros to a fixed byte length.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.MakeWaveformTypeL
{
    #region 定義

    /// <summary>
    /// wdaファイル操作クラス
    /// </summary>
    internal class MakeWaveformWdaData
    {
        /// <summary>
        /// Byte length of the pattern name field, which holds 17 UTF-16 code units.
        /// </summary>
        public const int WF_PT_NAME_LENGTH = 34;
        /// <summary>
        /// Byte length of the pattern comment field, which holds 65 UTF-16 code units.
        /// </summary>
        public const int WF_PT_COMMENT_LENGTH = 130;
        /// <summary>
        /// Version stamped on export; import rejects headers whose version is greater than this.
        /// </summary>
        public const int WF_FILE_VERSION_NOW = 1;

        /// <summary>
        /// Byte length of each channel's pattern number field, which holds 9 UTF-16 code units.
        /// </summary>
        private const int WF_PT_NO_LENGTH = 18;

        /// <summary>
        ///     ファイル操作モードコントロール一式定義
        /// </summary>
        public enum ENUM_WF_SELECT_FILE_MODE_CTRL_TYPE
        {
            /// <summary>
            /// These values are also header dataPt codes: export writes WRITE_WF_DATA (5), and
            /// CheckWDAHeader expects 5 for READ_WF_DATA and 4 (WRITE_SINGLE_PT) for
            /// READ_SINGLE_PT.
            /// </summary>
            READ_SINGLE_PT = 0,
            READ_WF_DATA,
            READ_CSV,
            READ_REG,
            WRITE_SINGLE_PT,
            WRITE_WF_DATA,
            WRITE_CSV,
            WRITE_REG,
            TYPE_NON = 0xFFFF,
        };

        /// <summary>
        /// 波形データファイル編集データ構造
        /// </summary>
        /// <param name="filePath">編集対象パス</param>
        /// <param name="wfChData">波形パターンファイル用出力チャンネルデータ</param>
        /// <param name="wfPtData">波形データ編集用データ</param>
        /// <param name="unitCode">ユニットコード</param>
        /// <param name="unitCoreCode">ユニットコアコード</param>
        /// <returns>処理結果</returns>
        public uint ImportFileToWFData(string                         filePath,
                                       ref List<MakeWaveformCommon.WfChSetting> wfChData,
                                       ref List<MakeWaveformCommon.WaveInfEx> wfPtData,
                                       ref int                        unitCode,
                                       ref int                        unitCoreCode)
        {
            // One buffer is refilled for every pattern; its point and stroke lists are replaced at
            // the start of each iteration so one pattern's entries are not appended to the
            // previous pattern's lists.
            MakeWaveformCommon.WaveInfEx endWaveInfo = default(MakeWaveformCommon.WaveInfEx);
            uint result = MakeWaveformCommon.SUCCESS;
            List<MakeWaveformCommon.WfChSetting> workList = new List<MakeWaveformCommon.WfChSetting>();
            List<MakeWaveformCommon.WaveInfEx> workPt = new List<MakeWaveformCommon.WaveInfEx>();

            // ファイルポインタチェック
            Stream fp = null;
            BinaryReader reader = null;
            try
            {
                // If the file cannot be opened, 0xFFFF25 is returned and the ref arguments are
                // left unchanged.
                fp = File.Open(filePath, FileMode.Open, FileAccess.Read);
                reader = new BinaryReader(fp);
            }
            catch
            {
                return 0xFFFF25u;
            }
            try
            {
                // ファイルヘッダ取得
                MakeWaveformCommon.WfFileHeader fileHeader;
                // Header layout: five UInt16 fields, a UInt32 pattern count, then ten reserved
                // UInt16 values, 34 bytes in total.
                fileHeader.fileVersion    = reader.ReadUInt16();
                fileHeader.unitCode       = reader.ReadUInt16();
                fileHeader.unitCoreCode   = reader.ReadUInt16();
                fileHeader.dataPt         = reader.ReadUInt16();
                fileHeader.dataChCount    = reader.ReadUInt16();
                fileHeader.dataPtCount    = reader.ReadUInt32();
                fileHeader.dummy          = new UInt16[10];
                for (int i = 0; i < fileHeader.dummy.Length; i++)
                {
                    fileHeader.dummy[i] = reader.ReadUInt16();
                }
                // READ_WF_DATA makes the check require dataPt 5 and a version no greater than 1.
                result = CheckWDAHeader(fileHeader, (ushort)ENUM_WF_SELECT_FILE_MODE_CTRL_TYPE.READ_WF_DATA);
                if (MakeWaveformCommon.SUCCESS != result)
                {
                    // Every header error is reported as 0xFFFF10; because this return is inside
                    // the try, the finally block still closes the reader and stream.
                    return 0xFFFF10u;
                }

                // 出力チャンネル設定
                for (int i = 0; i < fileHeader.dataChCount; i++)
                {
                    MakeWaveformCommon.WfChSetting workCh;

                    // Each channel record is 34 bytes: the 18-byte pattern number text, UInt16,
                    // Int16, two UInt32, Int16 and UInt16.
                    string wfPtPo = Encoding.Unicode.GetString(reader.ReadBytes(WF_PT_NO_LENGTH));
                    int endPoint = wfPtPo.IndexOf('\0');
                    // The text is cut at the first null only when that null is not the first
                    // character; any remaining nulls or control characters are dropped by
                    // GetWfPtNo. For example "12\0\0\0\0\0\0\0" becomes "12".
                    if (0 < endPoint)
                    {
                        wfPtPo = wfPtPo.Substring(0, endPoint);
                    }
                    workCh.wfPtNo                     = GetWfPtNo(wfPtPo);
                    workCh.outputWfStDataSettingMode  = reader.ReadUInt16();
                    workCh.outputWfStDataSetting      = reader.ReadInt16();
                    workCh.wfPtStartAddress           = (int)reader.ReadUInt32();
                    workCh.wFPtSize                   = (int)reader.ReadUInt32();
                    workCh.outputWFCount              = reader.ReadInt16();
                    workCh.outputWFCovCycleConstant   = reader.ReadUInt16();
                    workList.Add(workCh);
                }
                
                // 波形データ取得
                for (int i = 0; i < fileHeader.dataPtCount; i++)
                {
                    MakeWaveformCommon.WavePoint pointBuff;
                    MakeWaveformCommon.WaveStroke strokeBuff;

                    int pointCount;
                    int strokeCount;

                    endWaveInfo.graphPoint.wavePointAry = new List<MakeWaveformCommon.WavePoint>();
                    endWaveInfo.strokePositionAry       = new List<MakeWaveformCommon.WaveStroke>();

                    endWaveInfo.wavePtnInfo.wfPtNo               = reader.ReadUInt16();
                    // The name is read as 34 bytes and its zero padding is trimmed, so "Sine"
                    // comes back without the trailing nulls that export appended.
                    endWaveInfo.wavePtnInfo.wfPtName             = Encoding.Unicode.GetString(reader.ReadBytes(MakeWaveformWdaData.WF_PT_NAME_LENGTH));
                    endWaveInfo.wavePtnInfo.wfPtName             = endWaveInfo.wavePtnInfo.wfPtName.TrimEnd('\0');
                    endWaveInfo.wavePtnInfo.digitalValueRangeNo  = reader.ReadUInt16();
                    endWaveInfo.wavePtnInfo.dititalValueRangeSize= reader.ReadUInt16();
                    // Format type 1 stores the data size as a UInt16, while other types store a
                    // UInt32, so the record length differs by 2 bytes depending on the unit code.
                    int fileFormatType = MakeWaveformCommon.GetFileFormatType(fileHeader.unitCode);
                    if (1 == fileFormatType)
                    {
                        endWaveInfo.wavePtnInfo.wfDataSize = reader.ReadUInt16();
                    }
                    else
                    {
                        endWaveInfo.wavePtnInfo.wfDataSize = (int)reader.ReadUInt32();
                    }
                    endWaveInfo.wavePtnInfo.wfPtComment          = Encoding.Unicode.GetString(reader.ReadBytes(MakeWaveformWdaData.WF_PT_COMMENT_LENGTH));
                    endWaveInfo.wavePtnInfo.wfPtComment          = endWaveInfo.wavePtnInfo.wfPtComment.TrimEnd('\0');
                    // The graph range is two points (origin and maximum), each read as Int32 x,
                    // Int32 y and UInt32 point type.
                    endWaveInfo.wavePtnInfo.wfGraphPointRange.ptOrigin.xPos = reader.ReadInt32();
                    endWaveInfo.wavePtnInfo.wfGraphPointRange.ptOrigin.yPos = reader.ReadInt32();
                    endWaveInfo.wavePtnInfo.wfGraphPointRange.ptOrigin.pointType = reader.ReadUInt32();
                    endWaveInfo.wavePtnInfo.wfGraphPointRange.ptMaxXY.xPos  = reader.ReadInt32();
                    endWaveInfo.wavePtnInfo.wfGraphPointRange.ptMaxXY.yPos  = reader.ReadInt32();
                    endWaveInfo.wavePtnInfo.wfGraphPointRange.ptMaxXY.pointType = reader.ReadUInt32();

                    // 座標リスト
                    pointCount = reader.ReadInt32();
                    // An Int32 count is followed by 12 bytes per point; a zero or negative count
                    // reads no points.
                    for (int j = 0; j < pointCount; j++)
                    {
                        pointBuff.xPos        = reader.ReadInt32();
                        pointBuff.yPos        = reader.ReadInt32();
                        pointBuff.pointType   = reader.ReadUInt32();
                        endWaveInfo.graphPoint.wavePointAry.Add(pointBuff);
                    }

                    // 波形簡易位置情報
                    strokeCount = reader.ReadInt32();
                    // Each stroke entry is 16 bytes: Int32 x, Int32 y, Int16 id and three UInt16
                    // reserved values.
                    for (int j = 0; j < strokeCount; j++)
                    {
                        strokeBuff.xPos          = reader.ReadInt32();
                        strokeBuff.yPos          = reader.ReadInt32();
                        strokeBuff.wavePtnId     = reader.ReadInt16();
                        strokeBuff.reservedData1 = reader.ReadUInt16();
                        strokeBuff.reservedData2 = reader.ReadUInt16();
                        strokeBuff.reservedData3 = reader.ReadUInt16();
                        // An x of -20001 marks the filler entries that export writes to pad
                        // format-1 stroke blocks, so skipping them restores the original length;
                        // 10 strokes exported as 362 entries come back as 10.
                        if (strokeBuff.xPos != -20001)
                        {
                            endWaveInfo.strokePositionAry.Add(strokeBuff);
                        }
                    }

                    workPt.Add(endWaveInfo);
                }

                // The outputs are assigned only here, after every record has been read, so a
                // truncated or bad file leaves the caller's lists and codes untouched.
                wfChData = new List<MakeWaveformCommon.WfChSetting>(workList);
                wfPtData = new List<MakeWaveformCommon.WaveInfEx>(workPt);
                unitCode = fileHeader.unitCode;
                unitCoreCode = fileHeader.unitCoreCode;
            }
            catch
            {
                // Any read failure, such as running past the end of a truncated file, becomes
                // 0xFFFF10.
                result = 0xFFFF10u;
            }
            finally
            {
                // Closing happens in finally so the file handle is released on success, on header
                // failure and on exceptions.
                if (reader != null)
                {
                    reader.Close();
                }
                if (fp != null)
                {
                    fp.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// wdaファイルヘッダ チェック
        /// </summary>
        /// <param name="header">ヘッダデータ</param>
        /// <param name="exportFileMode">Import/Export処理</param>
        /// <returns>処理結果</returns>
        public static uint CheckWDAHeader(MakeWaveformCommon.WfFileHeader header, ushort exportFileMode)
        {
            // The checks run in order, and each later check runs only while the result is still
            // SUCCESS, so the first failure's code is the one returned.
            uint result = MakeWaveformCommon.SUCCESS;
            ushort waveformType = 0;
            // Versions equal to or older than WF_FILE_VERSION_NOW pass; only newer ones fail, with
            // 0xFFFF13.
            if (WF_FILE_VERSION_NOW < header.fileVersion)
            {
                result = 0xFFFF13u;
            }
            // The requested mode sets the dataPt value the header must carry: 5 for waveform data
            // files and 4 for single-pattern files.
            if ((ushort)ENUM_WF_SELECT_FILE_MODE_CTRL_TYPE.READ_WF_DATA == exportFileMode)
            {
                waveformType = 5;
            }
            else if (exportFileMode == (ushort)ENUM_WF_SELECT_FILE_MODE_CTRL_TYPE.READ_SINGLE_PT)
            {
                waveformType = 4;
            }
            else
            {
                // Any other mode expects 0xFFFF, so a header fails unless its dataPt field is
                // exactly 0xFFFF.
                waveformType = UInt16.MaxValue;
            }
            if ((MakeWaveformCommon.SUCCESS == result) && (waveformType != header.dataPt))
            {
                result = 0xFFFF05u;
            }
            // A single-pattern file must contain no channel records and exactly one pattern
            // record.
            if (exportFileMode == (ushort)ENUM_WF_SELECT_FILE_MODE_CTRL_TYPE.READ_SINGLE_PT)
            {
                if ((MakeWaveformCommon.SUCCESS == result) && (0 != header.dataChCount))
                {
                    result = 0xFFFF05u;
                }
                if ((MakeWaveformCommon.SUCCESS == result) && (1 != header.dataPtCount))
                {
                    result = 0xFFFF05u;
                }
            }

            return result;
        }

        /// <summary>
        /// 波形データファイル編集データ構造
        /// </summary>
        /// <param name="filePath">編集対象パス</param>
        /// <param name="overWriteMode">上書モードF：true = on</param>
        /// <param name="wfChData">波形パターンファイル用出力チャンネルデータ</param>
        /// <param name="wfPtData">波型データ編集用データ</param>
        /// <param name="unitCode">ユニットコード</param>
        /// <param name="unitCoreCode">ユニットコアコード</param>
        /// <returns>処理結果</returns>
        public uint ExportFileToWFData(string filePath, bool overWriteMode,
                                       List<MakeWaveformCommon.WfChSetting> wfChData,
                                       List<MakeWaveformCommon.WaveInfEx>   wfPtData,
                                       int unitCode, int unitCoreCode)
        {
            uint result = MakeWaveformCommon.SUCCESS;
            // backupName stays empty unless the backup helper fills it, and the rename and restore
            // steps below run only when it is non-empty.
            string backupName = "";
            int pointCount = 0;
            int strokeCount = 0;
            BinaryWriter writer = null;

            // This string-table text is passed unchanged to both backup helpers.
            string fileBackUp = Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable(this)
                .GetString(MILERIA_GXW3_EWS_APP_STRINGID.MSA_ID_DLG_UNITTOOL_WAVEFORM_EXPORT_BACKUP);

            try
            {
                if (overWriteMode)
                {
                    // When overwriting, the existing file goes to the backup helper first, and its
                    // failure code is returned before anything is written.
                    result = MakeWaveformCommon.ChangeBackupFileStatus(filePath, ref backupName, true, fileBackUp, false);
                    if (MakeWaveformCommon.SUCCESS != result)
                    {
                        return result;
                    }
                }

                // All fields are written little-endian in the same order that ImportFileToWFData
                // reads them.
                writer = new BinaryWriter(File.OpenWrite(filePath));
                writer.Write((UInt16)WF_FILE_VERSION_NOW);
                writer.Write((UInt16)unitCode);
                writer.Write((UInt16)unitCoreCode);
                // The dataPt field is written as 5, which is the value CheckWDAHeader requires for
                // READ_WF_DATA, so exported files pass the import header check.
                writer.Write((UInt16)(ushort)ENUM_WF_SELECT_FILE_MODE_CTRL_TYPE.WRITE_WF_DATA);
                // The channel count is cast to UInt16 and the pattern count to UInt32, so only the
                // low 16 bits of the channel count are kept.
                writer.Write((UInt16)wfChData.Count);
                writer.Write((UInt32)wfPtData.Count);

                // 波形ファイルヘッダ処理
                for (int i = 0; i < 10; i++)
                {
                    writer.Write((UInt16)0);
                }

                // 出力チャンネル設定書き込み
                for (int i = 0; i < wfChData.Count;i++ )
                {
                    string outstr = wfChData[i].wfPtNo;
                    // An empty pattern number is stored as "-", which GetWfPtNo turns back into an
                    // empty string on import.
                    if (string.IsNullOrEmpty(outstr))
                    {
                        outstr = "-";
                    }

                    byte[] outbytes = Encoding.Unicode.GetBytes(outstr);
                    // Array.Resize pads with zero bytes or truncates to exactly 18 bytes; for
                    // example "12" gives 4 bytes followed by 14 zeros, and text longer than 9
                    // characters is cut.
                    Array.Resize(ref outbytes, WF_PT_NO_LENGTH);
                    writer.Write(outbytes);

                    writer.Write((UInt16)wfChData[i].outputWfStDataSettingMode);
                    writer.Write((Int16)wfChData[i].outputWfStDataSetting);
                    writer.Write((UInt32)wfChData[i].wfPtStartAddress);
                    writer.Write((UInt32)wfChData[i].wFPtSize);
                    writer.Write((Int16)wfChData[i].outputWFCount);
                    writer.Write((UInt16)wfChData[i].outputWFCovCycleConstant);
                }
                
                // 波形データ書き込み
                for (int i = 0; i < wfPtData.Count; i++)
                {
                    writer.Write((UInt16)wfPtData[i].wavePtnInfo.wfPtNo);

                    byte[] outName = Encoding.Unicode.GetBytes(wfPtData[i].wavePtnInfo.wfPtName);
                    // The name gets the same pad-or-truncate treatment to 34 bytes, so names
                    // longer than 17 code units are cut.
                    Array.Resize(ref outName, MakeWaveformWdaData.WF_PT_NAME_LENGTH);
                    writer.Write(outName);

                    writer.Write((UInt16)wfPtData[i].wavePtnInfo.digitalValueRangeNo);
                    writer.Write((UInt16)wfPtData[i].wavePtnInfo.dititalValueRangeSize);
                    // This uses the caller's unitCode, which is the same value written into the
                    // header, so import chooses the same field width from that header.
                    int fileFormatType = MakeWaveformCommon.GetFileFormatType(unitCode);
                    if (1 == fileFormatType)
                    {
                        writer.Write((UInt16)wfPtData[i].wavePtnInfo.wfDataSize);
                    }
                    else
                    {
                        writer.Write((UInt32)wfPtData[i].wavePtnInfo.wfDataSize);
                    }

                    byte[] outComment = Encoding.Unicode.GetBytes(wfPtData[i].wavePtnInfo.wfPtComment);
                    Array.Resize(ref outComment, MakeWaveformWdaData.WF_PT_COMMENT_LENGTH);
                    writer.Write(outComment);

                    writer.Write(wfPtData[i].wavePtnInfo.wfGraphPointRange.ptOrigin.xPos);
                    writer.Write(wfPtData[i].wavePtnInfo.wfGraphPointRange.ptOrigin.yPos);
                    writer.Write(wfPtData[i].wavePtnInfo.wfGraphPointRange.ptOrigin.pointType);
                    writer.Write(wfPtData[i].wavePtnInfo.wfGraphPointRange.ptMaxXY.xPos);
                    writer.Write(wfPtData[i].wavePtnInfo.wfGraphPointRange.ptMaxXY.yPos);
                    writer.Write(wfPtData[i].wavePtnInfo.wfGraphPointRange.ptMaxXY.pointType);

                    pointCount = wfPtData[i].graphPoint.wavePointAry.Count;
                    writer.Write(pointCount);
                    // Points are written as the Int32 count followed by x, y and type for each
                    // point, matching the reader's 12-byte entries.
                    for (int j = 0; j < pointCount; j++)
                    {
                        MakeWaveformCommon.WavePoint outPoint = wfPtData[i].graphPoint.wavePointAry[j];
                        writer.Write(outPoint.xPos);
                        writer.Write(outPoint.yPos);
                        writer.Write(outPoint.pointType);
                    }

                    // For format 1, a non-empty stroke list is always written as 362 entries, and
                    // entries past the real count are filled with x and y of -20001. For example,
                    // 10 strokes give 10 real and 352 filler entries, while an empty list writes
                    // only a count of 0.
                    if (1 == fileFormatType)
                    {
                        strokeCount = wfPtData[i].strokePositionAry.Count;
                        if (strokeCount > 0)
                        {
                            writer.Write(362);
                            // With more than 362 strokes, only the first 362 are written.
                            for (int j = 0; j < 362; j++)
                            {
                                if (j < strokeCount)
                                {
                                    writer.Write(wfPtData[i].strokePositionAry[j].xPos);
                                    writer.Write(wfPtData[i].strokePositionAry[j].yPos);
                                    writer.Write((Int16)wfPtData[i].strokePositionAry[j].wavePtnId);
                                    writer.Write((UInt16)wfPtData[i].strokePositionAry[j].reservedData1);
                                    writer.Write((UInt16)wfPtData[i].strokePositionAry[j].reservedData2);
                                    writer.Write((UInt16)wfPtData[i].strokePositionAry[j].reservedData3);
                                }
                                else
                                {
                                    // ダミー出力
                                    writer.Write(-20001);
                                    writer.Write(-20001);
                                    writer.Write((Int16)0);
                                    writer.Write((UInt16)0);
                                    writer.Write((UInt16)0);
                                    writer.Write((UInt16)0);
                                }
                            }
                        }
                        else
                        {
                            writer.Write(0);
                        }
                    }
                    else
                    {
                        // Other formats write the exact stroke count with no padding.
                        strokeCount = wfPtData[i].strokePositionAry.Count;
                        writer.Write(strokeCount);
                        for (int j = 0; j < strokeCount; j++)
                        {
                            writer.Write(wfPtData[i].strokePositionAry[j].xPos);
                            writer.Write(wfPtData[i].strokePositionAry[j].yPos);
                            writer.Write((Int16)wfPtData[i].strokePositionAry[j].wavePtnId);
                            writer.Write((UInt16)wfPtData[i].strokePositionAry[j].reservedData1);
                            writer.Write((UInt16)wfPtData[i].strokePositionAry[j].reservedData2);
                            writer.Write((UInt16)wfPtData[i].strokePositionAry[j].reservedData3);
                        }
                    }
                }

                // After a successful write, the backup helper is called again for a backup made at
                // the start, and its result becomes the method's result.
                if (overWriteMode && (string.Empty != backupName))
                {
                    if (MakeWaveformCommon.SUCCESS == result)
                    {
                        // 成功ならバックアップファイルをリネーム
                        result = MakeWaveformCommon.ChangeBackupFileStatus(filePath, ref backupName, false, fileBackUp, false);
                    }
                    else
                    {
                        // 失敗ならバックアップファイルを元に戻す
                        result = MakeWaveformCommon.ChangeBackupFileStatus(filePath, ref backupName, false, fileBackUp, true);
                    }
                }

                
            }
            catch
            {
                // Any exception during writing returns 0xFFFF05; if a backup exists,
                // CloseAndRestoreBackup receives the writer by ref so it can close the file before
                // putting the backup back.
                result = 0xFFFF05u;
                if (overWriteMode && (string.Empty != backupName))
                {
                    // 書き込み中の例外ならファイルを閉じてバックアップファイルを元に戻す
                    MakeWaveformCommon.CloseAndRestoreBackup(ref writer, filePath, ref backupName, fileBackUp);
                }
            }
            finally
            {
                // The writer is also closed here; it is still null on the early return after a
                // backup failure.
                if (writer != null)
                {
                    writer.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// Returns an empty string for the "-" placeholder and otherwise drops every control
        /// character, including embedded nulls, so "A1\0\0" becomes "A1". Substring(0, 1) throws on
        /// an empty input; during import that exception is caught and becomes 0xFFFF10.
        /// </summary>
        private string GetWfPtNo(string inputStr)
        {
            StringBuilder resultStr = new StringBuilder(inputStr.Length);
            if ("-" == inputStr.Substring(0, 1))
            {
                return "";
            }

            foreach (char code in inputStr)
            {
                if (char.IsControl(code))
                {
                    continue;   // 制御文字、null等はコピーしない
                }
                resultStr.Append(code);
            }
            return resultStr.ToString();
        }
    }

    #endregion
}

/*
 * Reads and writes the multi-channel waveform data file. The file holds a 34-byte header (version,
 * unit code, unit CPU code, mode value, channel count, pattern count and ten reserved words), then
 * one 34-byte record per channel, then one variable-length record per waveform pattern.
 * ExportFileToWFData writes, field for field and in the same order, exactly what
 * ImportFileToWFData reads back, so a change to one must be mirrored in the other and in
 * MakeWaveformWdnData, which reuses the header check, the text widths and the pattern record
 * layout. CheckWDAHeader is the header gate for both file kinds and is keyed by the read mode.
 * Fixed-width UTF-16 text is padded with zero bytes on write and stripped of them on read.
 */
using Mileria.GXW3.Resource.StringTable.Managed;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.MakeWaveformTypeR
{
    /// <summary>
    /// Holds no state: each call opens, uses and closes its own stream, so one instance can serve
    /// any number of imports and exports.
    /// </summary>
    class MakeWaveformWdaData
    {
        #region Definition
        /// <summary>
        /// Byte width of the pattern name field, which is 17 UTF-16 characters. Longer names are
        /// cut to their first 17 characters on export, and shorter ones are padded with zero bytes
        /// that the reader trims off.
        /// </summary>
        public const int WF_PT_NAME_LENGTH = 34;
        /// <summary>
        /// Byte width of the pattern comment field, which is 65 UTF-16 characters. It uses the same
        /// pad-and-trim rule as the name.
        /// </summary>
        public const int WF_PT_COMMENT_LENGTH = 130;
        /// <summary>
        /// Version stamped into every exported header. CheckWDAHeader rejects only files whose
        /// version is greater than this; equal or older versions pass.
        /// </summary>
        public const int WF_FILE_VERSION_NOW = 1;

        /// <summary>
        /// Byte width of the channel's pattern-number text, which is 9 UTF-16 characters, cleaned
        /// by GetWfPtNo on read.
        /// </summary>
        private const int WF_PT_NO_LENGTH = 18;

        /// <summary>
        /// The numeric values are part of the file format. Export writes WRITE_SINGLE_PT (4) or
        /// WRITE_WF_DATA (5) into the header mode field, and CheckWDAHeader expects 4 when reading
        /// with READ_SINGLE_PT and 5 with READ_WF_DATA. Reordering members would break reading
        /// existing files.
        /// </summary>
        public enum ENUM_WF_SELECT_FILE_MODE_CTRL_TYPE
        {
            READ_SINGLE_PT = 0,
            READ_WF_DATA,
            READ_CSV,
            READ_REG,
            WRITE_SINGLE_PT,
            WRITE_WF_DATA,
            WRITE_CSV,
            WRITE_REG,
            TYPE_NON = 0xFFFF
        }
        #endregion

        /// <summary>
        /// Parses a whole data file into channel settings, pattern records and the unit codes from
        /// its header. Returns 0xFFFF25 if the file cannot be opened, 0xFFFF10 if the header check
        /// fails or any read throws, and SUCCESS otherwise. The ref outputs are replaced only after
        /// the last record is read, so on any failure the caller's lists and codes stay as they
        /// were.
        /// </summary>
        public uint ImportFileToWFData(string filePath, ref List<MakeWaveformCommon.WfChSetting> wfChData, ref List<MakeWaveformCommon.WaveInfEx> wfPtData, ref int unitCode, ref int unitCoreCode)
        {
            MakeWaveformCommon.WaveInfEx wfPtItem = default(MakeWaveformCommon.WaveInfEx);
            uint rtn = MakeWaveformCommon.SUCCESS;
            MakeWaveformCommon.WfFileHeader wdaHeader;
            List<MakeWaveformCommon.WfChSetting> wfChSettingList = new List<MakeWaveformCommon.WfChSetting>();
            List<MakeWaveformCommon.WaveInfEx> wfPtData_BK = new List<MakeWaveformCommon.WaveInfEx>();
            int graPointCount, strokePositionCount;
            Stream usingStream = null;
            BinaryReader readSteram = null;

            // ファイル読み取り権限を得る
            try
            {
                usingStream = File.Open(filePath, FileMode.Open, FileAccess.Read);
                readSteram = new BinaryReader(usingStream);
            }
            catch
            {
                // An open failure is reported before any parsing, with a code distinct from the
                // parse failure code.
                return 0xFFFF25u;
            }

            try
            {
                // ヘッダ部分読み取り
                wdaHeader.fileVersion = readSteram.ReadUInt16();
                wdaHeader.unitCode = readSteram.ReadUInt16();
                wdaHeader.unitCoreCode = readSteram.ReadUInt16();
                wdaHeader.dataPt = readSteram.ReadUInt16();
                wdaHeader.dataChCount = readSteram.ReadUInt16();
                // dataPtCount is the only 32-bit header field. With the reserved words the header
                // totals 5×2 + 4 + 10×2 = 34 bytes.
                wdaHeader.dataPtCount = readSteram.ReadUInt32();

                // The ten reserved words are read only to move past them; export always writes
                // zeros here.
                wdaHeader.dummy = new ushort[10];
                for (Int32 i = 0; i < wdaHeader.dummy.Length; i++)
                {
                    wdaHeader.dummy[i] = readSteram.ReadUInt16();
                }

                // ヘッダ部チェック
                rtn = CheckWDAHeader(wdaHeader, (ushort)MakeWaveformWdaData.ENUM_WF_SELECT_FILE_MODE_CTRL_TYPE.READ_WF_DATA);

                // Whatever CheckWDAHeader reported, the caller sees the single code 0xFFFF10. The
                // return inside the try still runs the finally block, so both streams get closed.
                if (MakeWaveformCommon.SUCCESS != rtn)
                {
                    return 0xFFFF10u;
                }

                // CH設定情報の読み取り
                for (Int32 i = 0; i < wdaHeader.dataChCount; i++)
                {
                    MakeWaveformCommon.WfChSetting wfChItem;
                    // A channel record is 18 bytes of text followed by mode, setting, start
                    // address, size, count and constant, 34 bytes in all. This is the same order
                    // ExportFileToWFData writes.
                    wfChItem.wfPtNo = GetWfPtNo(Encoding.Unicode.GetString(readSteram.ReadBytes(WF_PT_NO_LENGTH)));

                    wfChItem.outputWfStDataSettingMode = readSteram.ReadUInt16();
                    wfChItem.outputWfStDataSetting = readSteram.ReadInt16();

                    // The uint is cast to int. In the default unchecked context a stored
                    // 0x80000000 becomes -2147483648, and export's cast back to uint restores the
                    // same bits.
                    wfChItem.wfPtStartAddress = (int)readSteram.ReadUInt32();
                    wfChItem.wFPtSize = (int)readSteram.ReadUInt32();

                    wfChItem.outputWFCount = readSteram.ReadInt16();
                    wfChItem.outputWFCovCycleConstant = readSteram.ReadUInt16();

                    wfChSettingList.Add(wfChItem);
                }

                // ポイント情報の読み取り
                for (Int32 i = 0; i < wdaHeader.dataPtCount; i++)
                {
                    // New lists are made for every pattern, so each record stored in wfPtData_BK
                    // keeps its own points and strokes instead of sharing the previous pattern's
                    // lists.
                    wfPtItem.graphPoint.wavePointAry = new List<MakeWaveformCommon.WavePoint>();
                    wfPtItem.strokePositionAry = new List<MakeWaveformCommon.WaveStroke>();

                    wfPtItem.wavePtnInfo.wfPtNo = readSteram.ReadUInt16();

                    // 34 bytes decode to 17 UTF-16 characters, and trimming trailing NULs undoes
                    // the export padding. For example, "ABC" stored as 6 bytes plus 28 zero bytes
                    // comes back as "ABC".
                    wfPtItem.wavePtnInfo.wfPtName = Encoding.Unicode.GetString(readSteram.ReadBytes(WF_PT_NAME_LENGTH));
                    wfPtItem.wavePtnInfo.wfPtName = wfPtItem.wavePtnInfo.wfPtName.TrimEnd('\0');

                    wfPtItem.wavePtnInfo.digitalValueRangeNo = readSteram.ReadUInt16();
                    wfPtItem.wavePtnInfo.dititalValueRangeSize = readSteram.ReadUInt16();
                    wfPtItem.wavePtnInfo.wfDataSize = (int)readSteram.ReadUInt32();

                    // 130 bytes decode to 65 characters and are trimmed of their NUL padding the
                    // same way as the name.
                    wfPtItem.wavePtnInfo.wfPtComment = Encoding.Unicode.GetString(readSteram.ReadBytes(WF_PT_COMMENT_LENGTH));
                    wfPtItem.wavePtnInfo.wfPtComment = wfPtItem.wavePtnInfo.wfPtComment.TrimEnd('\0');

                    // 波形ポイント範囲情報読み込み
                    wfPtItem.wavePtnInfo.wfGraphPointRange.ptOrigin.xPos = readSteram.ReadInt32();
                    wfPtItem.wavePtnInfo.wfGraphPointRange.ptOrigin.yPos = readSteram.ReadInt32();
                    wfPtItem.wavePtnInfo.wfGraphPointRange.ptOrigin.pointType = readSteram.ReadUInt32();

                    // The max XY point follows the origin and uses the same 12-byte x, y, type
                    // layout.
                    wfPtItem.wavePtnInfo.wfGraphPointRange.ptMaxXY.xPos = readSteram.ReadInt32();
                    wfPtItem.wavePtnInfo.wfGraphPointRange.ptMaxXY.yPos = readSteram.ReadInt32();
                    wfPtItem.wavePtnInfo.wfGraphPointRange.ptMaxXY.pointType = readSteram.ReadUInt32();

                    // 画像ポイント情報読み込み
                    graPointCount = readSteram.ReadInt32();

                    // WavePoint is a struct, so reusing this one local is harmless: each Add
                    // stores a copy.
                    MakeWaveformCommon.WavePoint wavePointItem;
                    // The count is a signed Int32 taken from the file. Zero or a negative value
                    // gives no points, and each point takes 12 bytes.
                    for (Int32 j = 0; j < graPointCount; j++)
                    {
                        wavePointItem.xPos = readSteram.ReadInt32();
                        wavePointItem.yPos = readSteram.ReadInt32();
                        wavePointItem.pointType = readSteram.ReadUInt32();

                        wfPtItem.graphPoint.wavePointAry.Add(wavePointItem);
                    }

                    // ストロークポイント情報読み込み
                    strokePositionCount = readSteram.ReadInt32();

                    MakeWaveformCommon.WaveStroke strokeWaveItem;
                    // Each stroke takes 16 bytes: x and y as Int32, a signed 16-bit pattern id and
                    // three reserved 16-bit words that are carried through unchanged.
                    for (Int32 j = 0; j < strokePositionCount; j++)
                    {
                        strokeWaveItem.xPos = readSteram.ReadInt32();
                        strokeWaveItem.yPos = readSteram.ReadInt32();
                        strokeWaveItem.wavePtnId = readSteram.ReadInt16();
                        strokeWaveItem.reservedData1 = readSteram.ReadUInt16();
                        strokeWaveItem.reservedData2 = readSteram.ReadUInt16();
                        strokeWaveItem.reservedData3 = readSteram.ReadUInt16();

                        wfPtItem.strokePositionAry.Add(strokeWaveItem);
                    }

                    wfPtData_BK.Add(wfPtItem);
                }

                // 戻しパラメータ
                wfChData = new List<MakeWaveformCommon.WfChSetting>(wfChSettingList);
                wfPtData = new List<MakeWaveformCommon.WaveInfEx>(wfPtData_BK);
                // Header codes are ushort, so the unit codes handed back are always in 0..65535.
                unitCode = wdaHeader.unitCode;
                unitCoreCode = wdaHeader.unitCoreCode;
            }
            catch
            {
                // Any exception while parsing, including end of stream on a truncated file, maps
                // to 0xFFFF10, the same code as a rejected header.
                rtn = 0xFFFF10u;
            }
            finally
            {
                // Closing the reader also closes the stream it wraps, so the later Close on
                // usingStream has nothing further to do.
                if (readSteram != null)
                {
                    readSteram.Close();
                }

                if (usingStream != null)
                {
                    usingStream.Close();
                }
            }

            return rtn;
        }

        /// <summary>
        /// Returns the first failure for the given read mode. That is 0xFFFF13 if the version is
        /// newer than WF_FILE_VERSION_NOW; otherwise it is 0xFFFF05 if the mode value, or for
        /// READ_SINGLE_PT the channel or pattern count, does not match. Each check after the
        /// version check runs only while rtn is still SUCCESS.
        /// </summary>
        public static uint CheckWDAHeader(MakeWaveformCommon.WfFileHeader header, UInt16 exportFileMode)
        {
            uint rtn = MakeWaveformCommon.SUCCESS;
            UInt16 modeDataPt = 0x0000;

            // Version情報確認
            if (MakeWaveformWdaData.WF_FILE_VERSION_NOW < header.fileVersion)
            {
                rtn = 0xFFFF13u;
            }

            // 取込み・書出しモード確認
            if ((UInt16)MakeWaveformWdaData.ENUM_WF_SELECT_FILE_MODE_CTRL_TYPE.READ_WF_DATA == exportFileMode)
            {
                // Reading full data expects the value export stores for WRITE_WF_DATA: 0x0001 * 5
                // = 5.
                modeDataPt = 0x0001 * 5;
            }
            else if ((UInt16)MakeWaveformWdaData.ENUM_WF_SELECT_FILE_MODE_CTRL_TYPE.READ_SINGLE_PT == exportFileMode)
            {
                // Reading a single pattern expects the WRITE_SINGLE_PT value, 4.
                modeDataPt = 0x0001 * 4;
            }
            else
            {
                // Any other mode compares the header mode value against TYPE_NON, 0xFFFF.
                modeDataPt = (UInt16)MakeWaveformWdaData.ENUM_WF_SELECT_FILE_MODE_CTRL_TYPE.TYPE_NON;
            }

            if (MakeWaveformCommon.SUCCESS == rtn
            && modeDataPt != header.dataPt)
            {
                rtn = 0xFFFF05u;
            }

            // A single-pattern file must carry no channel records and exactly one pattern: the 0
            // and 1 that ExportFileToWFPTData writes.
            if ((UInt16)MakeWaveformWdaData.ENUM_WF_SELECT_FILE_MODE_CTRL_TYPE.READ_SINGLE_PT == exportFileMode)
            {
                if (MakeWaveformCommon.SUCCESS == rtn
                && 0 != header.dataChCount)
                {
                    rtn = 0xFFFF05u;
                }

                if (MakeWaveformCommon.SUCCESS == rtn
                && 1 != header.dataPtCount)
                {
                    rtn = 0xFFFF05u;
                }
            }

            return rtn;
        }

        /// <summary>
        /// Writes channel settings and patterns in the layout ImportFileToWFData reads. Returns
        /// SUCCESS, 0xFFFF05 if any step throws, or the code from ChangeBackupFileStatus. With
        /// overWriteMode the backup helper is called before writing and again afterwards, and its
        /// last flag then tells it whether the first call succeeded.
        /// </summary>
        public uint ExportFileToWFData(string filePath, bool overWriteMode, List<MakeWaveformCommon.WfChSetting> wfChData, List<MakeWaveformCommon.WaveInfEx> wfPtData, int unitCode, int unitCoreCode)
        {
            uint rtn = MakeWaveformCommon.SUCCESS;
            string backUpFileName = "";
            int graPointCount = 0;
            int strokePositionCount = 0;
            BinaryWriter writeSteram = null;

            // The string looked up here is passed to every ChangeBackupFileStatus and
            // CloseAndRestoreBackup call in this method.
            IGXW3StringTable stringTable = StringTable.CreateStringTable(this);

            //ファイル作成日文字列
            string strToday = stringTable.GetString(GXW3StringID.DLG_MSGCOMMON_0006);

            try
            {
                // 書込み上書き時ファイルのバックアップ
                if (overWriteMode)
                {
                    // This runs before the file is opened. Writing goes ahead even if it returns a
                    // non-SUCCESS code, and that code stays in rtn until it selects the finalize
                    // call at the end.
                    rtn = MakeWaveformCommon.ChangeBackupFileStatus(filePath, ref backUpFileName, true, strToday, false);
                }

                // ファイルの作成、書込み権限を得る
                writeSteram = new BinaryWriter(File.OpenWrite(filePath));

                // BD_WFファイルヘッダー書込み
                writeSteram.Write((ushort)MakeWaveformWdaData.WF_FILE_VERSION_NOW);                 // ファイルバージョン
                writeSteram.Write((ushort)unitCode);                                                // UNIT型式コード
                writeSteram.Write((ushort)unitCoreCode);                                            // UNIT CPUコード
                writeSteram.Write((ushort)MakeWaveformWdaData.ENUM_WF_SELECT_FILE_MODE_CTRL_TYPE.WRITE_WF_DATA); // 取込み・書出しモード
                // Counts are narrowed to the header's field widths, ushort for channels and uint
                // for patterns. They must equal the number of records written below, or the reader
                // loses alignment.
                writeSteram.Write((ushort)wfChData.Count);                                          // Ch数
                writeSteram.Write((uint)wfPtData.Count);                                            // 波形パターン数

                // 予約情報工程
                for (Int32 i = 0; i < 10; i++)
                {
                    // Ten zero words fill the reserved area and bring the header to 34 bytes.
                    writeSteram.Write((ushort)0);
                }

                // CH設定情報書込み
                for (Int32 i = 0; i < wfChData.Count; i++)
                {
                    // The pattern number text is padded with zero bytes or cut to 18 bytes. For
                    // example, "12" becomes 4 bytes plus 14 zeros, which GetWfPtNo turns back into
                    // "12".
                    byte[] bf1 = Encoding.Unicode.GetBytes(wfChData[i].wfPtNo);
                    Array.Resize<byte>(ref bf1, WF_PT_NO_LENGTH);
                    writeSteram.Write(bf1);
                    writeSteram.Write((ushort)wfChData[i].outputWfStDataSettingMode);   // BD_SW＿INF.⾳波形_NO出⼒設定モード
                    writeSteram.Write((short)wfChData[i].outputWfStDataSetting);   // BD_SW＿INF.IO_WF⾳量設定値・加算
                    writeSteram.Write((uint)wfChData[i].wfPtStartAddress);   // BD_WF.音波形開始アドレス
                    writeSteram.Write((uint)wfChData[i].wFPtSize); // BD_WF.音波形データ量
                    writeSteram.Write((short)wfChData[i].outputWFCount);   // BD_WF.音波形NO出力設定モード反映,音波形NO出力設定値・加算
                    writeSteram.Write((ushort)wfChData[i].outputWFCovCycleConstant);   // BD_WF.出力有効出力定数
                }

                // ポイント情報書込み
                for (Int32 j = 0; j < wfPtData.Count; j++)
                {
                    // Pattern records use the field order both importers read: number, name, range
                    // number and size, data size, comment, two range points, then the point and
                    // stroke lists, each preceded by its count.
                    writeSteram.Write((ushort)wfPtData[j].wavePtnInfo.wfPtNo);
                    byte[] bf2 = Encoding.Unicode.GetBytes(wfPtData[j].wavePtnInfo.wfPtName);
                    Array.Resize<byte>(ref bf2, WF_PT_NAME_LENGTH);
                    writeSteram.Write(bf2);
                    writeSteram.Write((ushort)wfPtData[j].wavePtnInfo.digitalValueRangeNo);
                    writeSteram.Write((ushort)wfPtData[j].wavePtnInfo.dititalValueRangeSize);
                    writeSteram.Write((uint)wfPtData[j].wavePtnInfo.wfDataSize);
                    byte[] bf3 = Encoding.Unicode.GetBytes(wfPtData[j].wavePtnInfo.wfPtComment);
                    Array.Resize<byte>(ref bf3, WF_PT_COMMENT_LENGTH);
                    writeSteram.Write(bf3);
                    writeSteram.Write(wfPtData[j].wavePtnInfo.wfGraphPointRange.ptOrigin.xPos);
                    writeSteram.Write(wfPtData[j].wavePtnInfo.wfGraphPointRange.ptOrigin.yPos);
                    writeSteram.Write(wfPtData[j].wavePtnInfo.wfGraphPointRange.ptOrigin.pointType);
                    writeSteram.Write(wfPtData[j].wavePtnInfo.wfGraphPointRange.ptMaxXY.xPos);
                    writeSteram.Write(wfPtData[j].wavePtnInfo.wfGraphPointRange.ptMaxXY.yPos);
                    writeSteram.Write(wfPtData[j].wavePtnInfo.wfGraphPointRange.ptMaxXY.pointType);
                    graPointCount = wfPtData[j].graphPoint.wavePointAry.Count;
                    // Each list is written with its count first, so the reader knows how many
                    // fixed-size entries follow.
                    writeSteram.Write((Int32)graPointCount);

                    MakeWaveformCommon.WavePoint wavePointItem;
                    for (Int32 k = 0; k < graPointCount; k++)
                    {
                        wavePointItem = wfPtData[j].graphPoint.wavePointAry[k];
                        writeSteram.Write(wavePointItem.xPos);
                        writeSteram.Write(wavePointItem.yPos);
                        writeSteram.Write(wavePointItem.pointType);
                    }

                    strokePositionCount = wfPtData[j].strokePositionAry.Count;
                    writeSteram.Write(strokePositionCount);

                    for (Int32 k = 0; k < strokePositionCount; k++)
                    {
                        writeSteram.Write(wfPtData[j].strokePositionAry[k].xPos);
                        writeSteram.Write(wfPtData[j].strokePositionAry[k].yPos);
                        writeSteram.Write((short)wfPtData[j].strokePositionAry[k].wavePtnId);
                        writeSteram.Write((ushort)wfPtData[j].strokePositionAry[k].reservedData1);
                        writeSteram.Write((ushort)wfPtData[j].strokePositionAry[k].reservedData2);
                        writeSteram.Write((ushort)wfPtData[j].strokePositionAry[k].reservedData3);
                    }
                }

                // The second backup call happens only if the first one produced a backup name. Its
                // last argument is false when the first call succeeded and true when it did not.
                if (overWriteMode && string.Empty != backUpFileName)
                {
                    if (MakeWaveformCommon.SUCCESS == rtn)
                    {
                        rtn = MakeWaveformCommon.ChangeBackupFileStatus(filePath, ref backUpFileName, false, strToday, false);
                    }
                    else
                    {
                        rtn = MakeWaveformCommon.ChangeBackupFileStatus(filePath, ref backUpFileName, false, strToday, true);
                    }
                }

            }
            catch
            {
                // Any exception while backing up or writing becomes 0xFFFF05.
                rtn = 0xFFFF05u;
                // Restoring is attempted only when a backup name was obtained. writeSteram is
                // passed by ref, so the helper can change the caller's reference before the
                // finally block tests it for null.
                if (overWriteMode && string.Empty != backUpFileName)
                {
                    // 書き込み中の例外ならファイルを閉じてバックアップファイルを元に戻す
                    MakeWaveformCommon.CloseAndRestoreBackup(ref writeSteram, filePath, ref backUpFileName, strToday);
                }
            }
            finally
            {
                // Closing the writer also closes the FileStream from File.OpenWrite.
                if (writeSteram != null)
                {
                    writeSteram.Close();
                }
            }

            return rtn;
        }

        /// <summary>
        /// Cleans the 9-character pattern number text. A '-' as the first character returns an
        /// empty string whatever follows. Otherwise every control character, including the NUL
        /// padding, is dropped, so "7" followed by eight NULs becomes "7". An empty input makes
        /// Substring throw, which ImportFileToWFData turns into 0xFFFF10.
        /// </summary>
        private string GetWfPtNo(string inputStr)
        {
            StringBuilder buf = new StringBuilder(inputStr.Length);

            if ("-" == inputStr.Substring(0, 1))
            {
                return "";
            }

            foreach (char c in inputStr)
                if (!char.IsControl(c))
                    buf.Append(c);

            return buf.ToString();
        }
    }
}

/*
 * Reads and writes a file holding one waveform pattern. It uses the same 34-byte header as the
 * multi-channel file but with mode value 4, zero channel records and a pattern count of 1. A
 * single pattern record follows, with the field order and text widths MakeWaveformWdaData uses.
 * Import first requires the header's unit codes to equal the caller's, then defers to
 * MakeWaveformWdaData.CheckWDAHeader in READ_SINGLE_PT mode, and fills the caller's pattern only
 * after the whole record is read. Export follows the same back-up, write and finalize sequence as
 * the multi-channel export.
 */
using Mileria.GXW3.Resource.StringTable.Managed;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.MakeWaveformTypeR
{
    /// <summary>
    /// Holds no state; every call opens and closes its own stream.
    /// </summary>
    class MakeWaveformWdnData
    {
        #region Definition
        /// <summary>
        /// These values equal the channel count (0) and pattern count (1) that export writes and
        /// that CheckWDAHeader requires for a single-pattern file.
        /// </summary>
        private const int HEADER_DATA_CH_COUNT = 0;
        private const int HEADER_DATA_PT_COUNT = 1;
        #endregion

        /// <summary>
        /// Returns 0xFFFF27 if the file cannot be opened, 0xFFFF24 if its unit codes differ from
        /// unitCode/unitCoreCode, and 0xFFFF26 if any read throws. A rejected header returns
        /// CheckWDAHeader's own code, 0xFFFF13 or 0xFFFF05, which is passed through rather than
        /// mapped to one value as the multi-channel import does.
        /// </summary>
        public uint ImportFileToWFPTData(string filePath, ref MakeWaveformCommon.WaveInfEx ptWaveInfEx, int unitCode, int unitCoreCode)
        {
            MakeWaveformCommon.WavePtnInf wfPtInfo = new MakeWaveformCommon.WavePtnInf();
            uint rtn = MakeWaveformCommon.SUCCESS;
            MakeWaveformCommon.WfFileHeader wdaHeader;

            // ファイル読み取り権限を得る
            Stream usingStream = null;
            BinaryReader readSteram = null;

            try
            {
                usingStream = File.Open(filePath, FileMode.Open, FileAccess.Read);
                readSteram = new BinaryReader(usingStream);
            }
            catch
            {
                return 0xFFFF27u;
            }

            try
            {
                // ヘッダ部分読み取り
                wdaHeader.fileVersion = readSteram.ReadUInt16();
                wdaHeader.unitCode = readSteram.ReadUInt16();
                wdaHeader.unitCoreCode = readSteram.ReadUInt16();
                wdaHeader.dataPt = readSteram.ReadUInt16();
                wdaHeader.dataChCount = readSteram.ReadUInt16();
                // This is the same 34-byte header as the multi-channel file: five 16-bit fields, a
                // 32-bit pattern count and ten reserved words.
                wdaHeader.dataPtCount = readSteram.ReadUInt32();

                wdaHeader.dummy = new ushort[10];
                for (Int32 i = 0; i < wdaHeader.dummy.Length; i++)
                {
                    wdaHeader.dummy[i] = readSteram.ReadUInt16();
                }

                // ヘッダ部チェック
                if (unitCode != wdaHeader.unitCode || unitCoreCode != wdaHeader.unitCoreCode)
                {
                    // The unit check comes before CheckWDAHeader, so a file for another unit
                    // reports 0xFFFF24 even if its version or mode is also wrong. Because header
                    // codes are ushort, a caller's code outside 0..65535 never matches.
                    return 0xFFFF24u;
                }

                // READ_SINGLE_PT requires mode value 4, no channel records and exactly one
                // pattern, so a multi-channel file is rejected here with 0xFFFF05.
                rtn = MakeWaveformWdaData.CheckWDAHeader(wdaHeader, (ushort)MakeWaveformWdaData.ENUM_WF_SELECT_FILE_MODE_CTRL_TYPE.READ_SINGLE_PT);
                if (MakeWaveformCommon.SUCCESS != rtn)
                {
                    // Returning from inside the try still runs the finally block, which closes the
                    // streams.
                    return rtn;
                }

                // ポイント情報の読み取り
                List<MakeWaveformCommon.WavePoint> wavePtList_BK = new List<MakeWaveformCommon.WavePoint>();

                // The pattern info, points and strokes are collected in locals and attached to
                // ptWaveInfEx only after the whole record is read, so a failed read leaves the
                // caller's pattern unchanged.
                List<MakeWaveformCommon.WaveStroke> strokePosAry_BK = new List<MakeWaveformCommon.WaveStroke>();

                int graPointCount;
                int strokePositionCount;

                // The pattern record starts right after the header, since a single-pattern file
                // has no channel records.
                wfPtInfo.wfPtNo = readSteram.ReadUInt16();
                
                // Name and comment use the multi-channel widths, 34 and 130 bytes, and lose their
                // NUL padding through TrimEnd.
                wfPtInfo.wfPtName = Encoding.Unicode.GetString(readSteram.ReadBytes(MakeWaveformWdaData.WF_PT_NAME_LENGTH));
                wfPtInfo.wfPtName = wfPtInfo.wfPtName.TrimEnd('\0');
                
                wfPtInfo.digitalValueRangeNo = readSteram.ReadUInt16();
                wfPtInfo.dititalValueRangeSize = readSteram.ReadUInt16();
                wfPtInfo.wfDataSize = (int)readSteram.ReadUInt32();

                wfPtInfo.wfPtComment = Encoding.Unicode.GetString(readSteram.ReadBytes(MakeWaveformWdaData.WF_PT_COMMENT_LENGTH));
                wfPtInfo.wfPtComment = wfPtInfo.wfPtComment.TrimEnd('\0');
                
                // 波形ポイント範囲情報読み込み
                wfPtInfo.wfGraphPointRange.ptOrigin.xPos = readSteram.ReadInt32();
                wfPtInfo.wfGraphPointRange.ptOrigin.yPos = readSteram.ReadInt32();
                wfPtInfo.wfGraphPointRange.ptOrigin.pointType = readSteram.ReadUInt32();

                wfPtInfo.wfGraphPointRange.ptMaxXY.xPos = readSteram.ReadInt32();
                wfPtInfo.wfGraphPointRange.ptMaxXY.yPos = readSteram.ReadInt32();
                wfPtInfo.wfGraphPointRange.ptMaxXY.pointType = readSteram.ReadUInt32();

                // 画像ポイント情報読み込み
                graPointCount = readSteram.ReadInt32();

                // One struct local is reused for every point; Add stores a copy, so earlier
                // entries are not overwritten.
                MakeWaveformCommon.WavePoint wavePointItem = new MakeWaveformCommon.WavePoint();

                // A zero or negative count read from the file yields no points. Each point takes
                // 12 bytes.
                for (Int32 j = 0; j < graPointCount; j++)
                {
                    wavePointItem.xPos = readSteram.ReadInt32();
                    wavePointItem.yPos = readSteram.ReadInt32();
                    wavePointItem.pointType = readSteram.ReadUInt32();

                    wavePtList_BK.Add(wavePointItem);
                }

                // ストロークポイント情報読み込み
                strokePositionCount = readSteram.ReadInt32();
                MakeWaveformCommon.WaveStroke strokeWaveItem = new MakeWaveformCommon.WaveStroke();

                // Each stroke takes 16 bytes, reserved words included, and the reserved values are
                // kept as read.
                for (Int32 j = 0; j < strokePositionCount; j++)
                {
                    strokeWaveItem.xPos = readSteram.ReadInt32();
                    strokeWaveItem.yPos = readSteram.ReadInt32();
                    strokeWaveItem.wavePtnId = readSteram.ReadInt16();
                    strokeWaveItem.reservedData1 = readSteram.ReadUInt16();
                    strokeWaveItem.reservedData2 = readSteram.ReadUInt16();
                    strokeWaveItem.reservedData3 = readSteram.ReadUInt16();

                    strokePosAry_BK.Add(strokeWaveItem);
                }

                // 戻しパラメータ
                ptWaveInfEx.wavePtnInfo = wfPtInfo;
                // The lists handed back are new copies of the local lists.
                ptWaveInfEx.graphPoint.wavePointAry = new List<MakeWaveformCommon.WavePoint>(wavePtList_BK);
                ptWaveInfEx.strokePositionAry = new List<MakeWaveformCommon.WaveStroke>(strokePosAry_BK);
            }
            catch
            {
                // Any read exception, such as end of stream on a truncated file, yields 0xFFFF26.
                rtn = 0xFFFF26u;
            }
            finally
            {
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
        /// Writes one pattern in the layout ImportFileToWFPTData reads. Returns SUCCESS, 0xFFFF05
        /// if any step throws, or the code from the backup helper.
        /// </summary>
        public uint ExportFileToWFPTData(string filePath, bool overWriteMode, MakeWaveformCommon.WaveInfEx ptWaveInfEx, int unitCode, int unitCoreCode)
        {
            uint rtn = MakeWaveformCommon.SUCCESS;
            string backUpFileName = "";
            int graPointCount;
            int strokePositionCount;

            // ファイルの作成、書込み権限を得る
            BinaryWriter writeSteram = null;

            IGXW3StringTable stringTable = StringTable.CreateStringTable(this);

            //ファイル作成日文字列
            string strToday = stringTable.GetString(GXW3StringID.DLG_MSGCOMMON_0006);
            
            try
            {
                // 書込み上書き時ファイルのバックアップ
                if (overWriteMode)
                {
                    // This runs before the file is opened. Writing continues whatever it returns,
                    // and its result selects the flag for the finalize call.
                    rtn = MakeWaveformCommon.ChangeBackupFileStatus(filePath, ref backUpFileName, true, strToday, false);
                }

                writeSteram = new BinaryWriter(File.OpenWrite(filePath));

                // SD ヘッダ：BD_WF -> 音程波形情報ヘッダー
                writeSteram.Write((ushort)MakeWaveformWdaData.WF_FILE_VERSION_NOW);
                writeSteram.Write((ushort)unitCode);
                writeSteram.Write((ushort)unitCoreCode);
                // Mode 4, then channel count 0 and pattern count 1: exactly the values
                // CheckWDAHeader demands in READ_SINGLE_PT mode.
                writeSteram.Write((ushort)MakeWaveformWdaData.ENUM_WF_SELECT_FILE_MODE_CTRL_TYPE.WRITE_SINGLE_PT);
                writeSteram.Write((ushort)0);
                writeSteram.Write((uint)1);

                // 予約情報
                for (Int32 i = 0; i < 10; i++)
                {
                    // Zero reserved words complete the 34-byte header.
                    writeSteram.Write((ushort)((0)));
                }
                // No channel records are written, so the pattern record follows the header
                // directly.
                writeSteram.Write((ushort)ptWaveInfEx.wavePtnInfo.wfPtNo);
                byte[] bf1 = Encoding.Unicode.GetBytes(ptWaveInfEx.wavePtnInfo.wfPtName);
                // Padded with zero bytes or cut to 34 bytes, which is 17 UTF-16 characters.
                Array.Resize<byte>(ref bf1, MakeWaveformWdaData.WF_PT_NAME_LENGTH);
                writeSteram.Write(bf1);
                writeSteram.Write((ushort)ptWaveInfEx.wavePtnInfo.digitalValueRangeNo);
                writeSteram.Write((ushort)ptWaveInfEx.wavePtnInfo.dititalValueRangeSize);
                writeSteram.Write((uint)ptWaveInfEx.wavePtnInfo.wfDataSize);
                byte[] bf2 = Encoding.Unicode.GetBytes(ptWaveInfEx.wavePtnInfo.wfPtComment);
                Array.Resize<byte>(ref bf2, MakeWaveformWdaData.WF_PT_COMMENT_LENGTH);
                writeSteram.Write(bf2);
                writeSteram.Write(ptWaveInfEx.wavePtnInfo.wfGraphPointRange.ptOrigin.xPos);
                writeSteram.Write(ptWaveInfEx.wavePtnInfo.wfGraphPointRange.ptOrigin.yPos);
                writeSteram.Write(ptWaveInfEx.wavePtnInfo.wfGraphPointRange.ptOrigin.pointType);
                writeSteram.Write(ptWaveInfEx.wavePtnInfo.wfGraphPointRange.ptMaxXY.xPos);
                writeSteram.Write(ptWaveInfEx.wavePtnInfo.wfGraphPointRange.ptMaxXY.yPos);
                writeSteram.Write(ptWaveInfEx.wavePtnInfo.wfGraphPointRange.ptMaxXY.pointType);
                // The counts come before the point and stroke lists, so the reader knows how many
                // 12-byte points and 16-byte strokes follow.
                graPointCount = ptWaveInfEx.graphPoint.wavePointAry.Count;
                writeSteram.Write((Int32)graPointCount);
                for (Int32 j = 0; j < graPointCount; j++)
                {
                    writeSteram.Write(ptWaveInfEx.graphPoint.wavePointAry[j].xPos);
                    writeSteram.Write(ptWaveInfEx.graphPoint.wavePointAry[j].yPos);
                    writeSteram.Write(ptWaveInfEx.graphPoint.wavePointAry[j].pointType);
                }
                strokePositionCount = ptWaveInfEx.strokePositionAry.Count;
                writeSteram.Write((Int32)strokePositionCount);
                for (Int32 j = 0; j < strokePositionCount; j++)
                {
                    writeSteram.Write(ptWaveInfEx.strokePositionAry[j].xPos);
                    writeSteram.Write(ptWaveInfEx.strokePositionAry[j].yPos);
                    writeSteram.Write((short)ptWaveInfEx.strokePositionAry[j].wavePtnId);
                    writeSteram.Write((ushort)ptWaveInfEx.strokePositionAry[j].reservedData1);
                    writeSteram.Write((ushort)ptWaveInfEx.strokePositionAry[j].reservedData2);
                    writeSteram.Write((ushort)ptWaveInfEx.strokePositionAry[j].reservedData3);
                }

                // Here the finalize call depends only on overWriteMode, so it runs even when
                // backUpFileName is still empty. Its last flag is false if the first backup call
                // succeeded and true otherwise.
                if (overWriteMode)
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
                // Any exception becomes 0xFFFF05. Restoring the backup is attempted only when a
                // backup name exists, with the writer passed by ref so the helper can change it
                // before the finally block.
                rtn = 0xFFFF05u;
                if (overWriteMode && string.Empty != backUpFileName)
                {
                    // 書き込み中の例外ならファイルを閉じてバックアップファイルを元に戻す
                    MakeWaveformCommon.CloseAndRestoreBackup(ref writeSteram, filePath, ref backUpFileName, strToday);
                }
            }
            finally
            {
                // Closing the writer also closes the FileStream that File.OpenWrite returned.
                if (writeSteram != null)
                {
                    writeSteram.Close();
                }
            }

            return rtn;
        }	
    }
}

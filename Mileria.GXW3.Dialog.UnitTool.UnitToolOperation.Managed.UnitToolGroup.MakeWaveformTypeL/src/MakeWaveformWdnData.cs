/*
 * Reads and writes a file that holds exactly one waveform pattern, using the same header and
 * pattern record layout that MakeWaveformWdaData uses for multi-pattern files. Import reads the
 * header, checks that its unit and core code match the target unit, then runs CheckWDAHeader in
 * single-pattern mode before it reads the one pattern record. Export writes a header with 0
 * channels and 1 pattern, then the record. When overwriting, export calls MakeWaveformCommon to
 * back up the old file before opening it and to finish the backup after writing. On an exception
 * it calls MakeWaveformCommon to close the file and restore the backup instead.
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
    /// wdnファイル操作クラス
    /// </summary>
    internal class MakeWaveformWdnData
    {
        #region データ説明用定数

        //簡易波形生成ヘッダデータ
        private const int HEADER_DATA_CH_COUNT = (0);
        /// <summary>
        /// These are the values a single-pattern header must hold: 0 channels and 1 pattern.
        /// </summary>
        private const int HEADER_DATA_PT_COUNT = (1);

        #endregion

        #region Methom

        /// <summary>
        /// wdnファイルImport処理
        /// </summary>
        /// <param name="filePath">編集対象パス</param>
        /// <param name="ptWaveInfEx">波型データ編集用データ</param>
        /// <param name="unitCode">ユニットコード</param>
        /// <param name="unitCoreCode">ユニットコアコード</param>
        /// <returns>処理結果</returns>
        public uint ImportFileToWFPTData(string filePath, ref MakeWaveformCommon.WaveInfEx ptWaveInfEx, int unitCode, int unitCoreCode)
        {
            // The pattern fields are collected here and copied into ptWaveInfEx only after every
            // read has succeeded, so a failed import leaves the caller's struct as it was.
            MakeWaveformCommon.WavePtnInf wavePtnInfBuff = default(MakeWaveformCommon.WavePtnInf);
            // Stays SUCCESS unless CheckWDAHeader returns a failure code or a read throws, which
            // sets 0xFFFF26.
            uint retVal = MakeWaveformCommon.SUCCESS;
            MakeWaveformCommon.WfFileHeader fileHeader;

            int pointCount;
            int strokeCount;

            // Points and strokes go into these local lists first, and fresh copies are handed to
            // the caller at the end, so the caller never sees a half-read list.
            List<MakeWaveformCommon.WavePoint> pointListBuff = new List<MakeWaveformCommon.WavePoint>();
            List<MakeWaveformCommon.WaveStroke> strokeListBuff = new List<MakeWaveformCommon.WaveStroke>();
            MakeWaveformCommon.WavePoint pointBuff;
            MakeWaveformCommon.WaveStroke strokeBuff;

            // ファイルポインタチェック
            Stream fp = null;
            BinaryReader reader = null;
            try
            {
                // FileMode.Open fails when the file does not exist. Any failure while opening
                // returns 0xFFFF27 before anything is read.
                fp = File.Open(filePath, FileMode.Open, FileAccess.Read);
                reader = new BinaryReader(fp);
            }
            catch
            {
                return 0xFFFF27u;
            }
            // Any exception from here on, such as running past the end of a short file, becomes
            // 0xFFFF26 in the catch.
            try
            {
                // ファイルヘッダ取得
                fileHeader.fileVersion  = reader.ReadUInt16();
                fileHeader.unitCode     = reader.ReadUInt16();
                fileHeader.unitCoreCode = reader.ReadUInt16();
                fileHeader.dataPt       = reader.ReadUInt16();
                fileHeader.dataChCount  = reader.ReadUInt16();
                // The pattern count is the only 32-bit header field. The writer stores a UInt32
                // here too, so the two must stay in step.
                fileHeader.dataPtCount  = reader.ReadUInt32();
                fileHeader.dummy        = new UInt16[10];
                // The reserved words are read only to move the stream to the pattern record, and
                // their values are never checked.
                for (int i = 0; i < fileHeader.dummy.Length; i++)
                {
                    fileHeader.dummy[i] = reader.ReadUInt16();
                }
                // The file's unit code and core code must match the target unit. The one exception
                // is a target of 0x8141, which also accepts a file from 0x8146 whatever the core
                // code.
                if ((0x8141 == unitCode && 0x8146 == fileHeader.unitCode) == false)
                {
                    // Example: a target of 0x8141 with a file from 0x8146 skips this test. A
                    // target of 0x8141 with a file from 0x8141 must also match the core code. A
                    // target of 0x8146 with a file from 0x8141 is rejected here.
                    if ((fileHeader.unitCode != unitCode) || (fileHeader.unitCoreCode != unitCoreCode))
                    {
                        // This return comes before the version and kind checks, so a file for
                        // another unit reports 0xFFFF24 even if its header is also of the wrong
                        // kind.
                        return 0xFFFF24u;
                    }
                }
                // In single-pattern mode, CheckWDAHeader needs a version of at most 1, a dataPt of
                // 4, 0 channels and 1 pattern. A newer version gives 0xFFFF13, and any other
                // mismatch gives 0xFFFF05.
                retVal = MakeWaveformWdaData.CheckWDAHeader(fileHeader, (ushort)MakeWaveformWdaData.ENUM_WF_SELECT_FILE_MODE_CTRL_TYPE.READ_SINGLE_PT);
                if (MakeWaveformCommon.SUCCESS != retVal)
                {
                    // The check's own code is passed straight back to the caller, unlike the wda
                    // import, which maps every header failure to 0xFFFF10.
                    return retVal;
                }

                // 波形データ取得
                wavePtnInfBuff.wfPtNo               = reader.ReadUInt16();
                // TrimEnd removes only trailing NULs, which come from the zero padding the writer
                // adds. A NUL in the middle of the name stays in the string.
                wavePtnInfBuff.wfPtName             = Encoding.Unicode.GetString(reader.ReadBytes(MakeWaveformWdaData.WF_PT_NAME_LENGTH));
                wavePtnInfBuff.wfPtName             = wavePtnInfBuff.wfPtName.TrimEnd('\0');
                wavePtnInfBuff.digitalValueRangeNo  = reader.ReadUInt16();
                wavePtnInfBuff.dititalValueRangeSize= reader.ReadUInt16();
                // The size-field width follows the unit code stored in the file, not the target
                // unit, because that is the width the file was written with.
                int fileFormatType = MakeWaveformCommon.GetFileFormatType(fileHeader.unitCode);
                if (1 == fileFormatType)
                {
                    wavePtnInfBuff.wfDataSize = reader.ReadUInt16();
                }
                else
                {
                    wavePtnInfBuff.wfDataSize = (int)reader.ReadUInt32();
                }
                wavePtnInfBuff.wfPtComment          = Encoding.Unicode.GetString(reader.ReadBytes(MakeWaveformWdaData.WF_PT_COMMENT_LENGTH));
                wavePtnInfBuff.wfPtComment          = wavePtnInfBuff.wfPtComment.TrimEnd('\0');
                // The range holds two points, the origin and the maximum. Each is 12 bytes: Int32
                // x, Int32 y and UInt32 pointType, the same layout as each graph point below.
                wavePtnInfBuff.wfGraphPointRange.ptOrigin.xPos     = reader.ReadInt32();
                wavePtnInfBuff.wfGraphPointRange.ptOrigin.yPos     = reader.ReadInt32();
                wavePtnInfBuff.wfGraphPointRange.ptOrigin.pointType= reader.ReadUInt32();
                wavePtnInfBuff.wfGraphPointRange.ptMaxXY.xPos      = reader.ReadInt32();
                wavePtnInfBuff.wfGraphPointRange.ptMaxXY.yPos      = reader.ReadInt32();
                wavePtnInfBuff.wfGraphPointRange.ptMaxXY.pointType = reader.ReadUInt32();

                // 座標リスト
                pointCount = reader.ReadInt32();
                // A count of 0 or a negative count reads no points. A count larger than the data
                // left in the file ends in an end-of-stream exception, which becomes 0xFFFF26.
                for (int i = 0; i < pointCount; i++)
                {
                    pointBuff.xPos      = reader.ReadInt32();
                    pointBuff.yPos      = reader.ReadInt32();
                    pointBuff.pointType = reader.ReadUInt32();
                    pointListBuff.Add(pointBuff);
                }

                // 波形簡易位置情報
                strokeCount = reader.ReadInt32();
                // Each stroke record is 16 bytes. Example: a type-1 file with 3 real strokes
                // stores a count of 362, so the loop reads all 362 records and keeps the 3 whose x
                // is not -20001. Any record whose x is -20001 is dropped.
                for (int i = 0; i < strokeCount; i++)
                {
                    strokeBuff.xPos         = reader.ReadInt32();
                    strokeBuff.yPos         = reader.ReadInt32();
                    strokeBuff.wavePtnId    = reader.ReadInt16();
                    strokeBuff.reservedData1= reader.ReadUInt16();
                    strokeBuff.reservedData2= reader.ReadUInt16();
                    strokeBuff.reservedData3= reader.ReadUInt16();
                    // Drops the -20001 padding records written for type-1 units.
                    if (strokeBuff.xPos != -20001)
                    {
                        strokeListBuff.Add(strokeBuff);
                    }
                }
                // The caller's struct is changed only here, after every field has been read.
                ptWaveInfEx.wavePtnInfo = wavePtnInfBuff;
                ptWaveInfEx.graphPoint.wavePointAry = new List<MakeWaveformCommon.WavePoint>(pointListBuff);
                ptWaveInfEx.strokePositionAry = new List<MakeWaveformCommon.WaveStroke>(strokeListBuff);
            }
            catch
            {
                // A read failure leaves ptWaveInfEx unchanged, because the assignments above come
                // after all the reads.
                retVal = 0xFFFF26u;
            }
            finally
            {
                // The finally block also runs on the unit-mismatch and header-check returns, so
                // the reader and stream are closed on every path after opening.
                if (reader != null)
                {
                    reader.Close();
                }
                if (fp != null)
                {
                    fp.Close();
                }
            }

            return retVal;
        }

        /// <summary>
        /// wdnファイルExport処理
        /// </summary>
        /// <param name="filePath">編集対象パス</param>
        /// <param name="overWriteMode">上書モードF：true = on</param>
        /// <param name="ptWaveInfEx">波型データ編集用データ</param>
        /// <param name="unitCode">ユニットコード</param>
        /// <param name="unitCoreCode">ユニットコアコード</param>
        /// <returns>処理結果</returns>
        public uint ExportFileToWFPTData(string filePath, bool overWriteMode, MakeWaveformCommon.WaveInfEx ptWaveInfEx, int unitCode, int unitCoreCode)
        {
            uint retVal = MakeWaveformCommon.SUCCESS;
            // ChangeBackupFileStatus fills this by ref during the backup step. The later rename
            // call and the restore call both receive it back by ref.
            string backupName = "";
            int pointCount;
            int strokeCount;
            BinaryWriter writer = null;

            // This string-table text is passed unchanged to each backup call below.
            string fileBackUp = Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable(this)
                .GetString(MILERIA_GXW3_EWS_APP_STRINGID.MSA_ID_DLG_UNITTOOL_WAVEFORM_EXPORT_BACKUP);

            try
            {
                // The backup is made before the file is opened for writing. If the backup fails,
                // its code is returned and the file is left untouched.
                if (overWriteMode)
                {
                    retVal = MakeWaveformCommon.ChangeBackupFileStatus(filePath, ref backupName, true, fileBackUp, false);
                    if (MakeWaveformCommon.SUCCESS != retVal)
                    {
                        return retVal;
                    }
                }

                // File.OpenWrite keeps the old length, so a shorter write leaves stale trailing
                // bytes.
                writer = new BinaryWriter(File.OpenWrite(filePath));
                // The header fields are written in the same order the import reads them: version,
                // unit code, core code, kind, channel count, pattern count, then ten zero words.
                writer.Write((UInt16)MakeWaveformWdaData.WF_FILE_VERSION_NOW);
                // Casting to UInt16 keeps only the low 16 bits of the unit and core codes, which
                // is the width the import reads back and compares.
                writer.Write((UInt16)unitCode);
                writer.Write((UInt16)unitCoreCode);
                // Writes 4, the dataPt value that CheckWDAHeader expects for a single-pattern
                // read.
                writer.Write((UInt16)(ushort)MakeWaveformWdaData.ENUM_WF_SELECT_FILE_MODE_CTRL_TYPE.WRITE_SINGLE_PT);
                // With 0 channels and 1 pattern, the header passes the single-pattern checks in
                // CheckWDAHeader.
                writer.Write((UInt16)0);         // 出力チャンネル数[dummy]
                writer.Write((UInt32)1);         // 波形データ数[1固定]

                // 波形ファイルヘッダ処理
                for (int i = 0; i < 10; i++)
                {
                    writer.Write((UInt16)0);
                }

                // 波形データ書き込み
                writer.Write((UInt16)ptWaveInfEx.wavePtnInfo.wfPtNo);

                // Example: the name "ABC" encodes to 6 bytes and is padded with 28 zero bytes, and
                // the import's TrimEnd turns it back into "ABC". A null name makes GetBytes throw,
                // which ends in 0xFFFF05.
                byte[] outName = Encoding.Unicode.GetBytes(ptWaveInfEx.wavePtnInfo.wfPtName);
                Array.Resize(ref outName, MakeWaveformWdaData.WF_PT_NAME_LENGTH);
                writer.Write(outName);

                writer.Write((UInt16)ptWaveInfEx.wavePtnInfo.digitalValueRangeNo);
                writer.Write((UInt16)ptWaveInfEx.wavePtnInfo.dititalValueRangeSize);
                // The width is chosen from the same unitCode that was written into the header, and
                // the import chooses its width from that header value, so the two widths agree.
                int fileFormatType = MakeWaveformCommon.GetFileFormatType(unitCode);
                if (1 == fileFormatType)
                {
                    writer.Write((UInt16)ptWaveInfEx.wavePtnInfo.wfDataSize);
                }
                else
                {
                    writer.Write((UInt32)ptWaveInfEx.wavePtnInfo.wfDataSize);
                }

                // Example: a 70-character comment encodes to 140 bytes and is cut to 130, so only
                // its first 65 characters survive.
                byte[] outComment = Encoding.Unicode.GetBytes(ptWaveInfEx.wavePtnInfo.wfPtComment);
                Array.Resize(ref outComment, MakeWaveformWdaData.WF_PT_COMMENT_LENGTH);
                writer.Write(outComment);

                writer.Write(ptWaveInfEx.wavePtnInfo.wfGraphPointRange.ptOrigin.xPos);
                writer.Write(ptWaveInfEx.wavePtnInfo.wfGraphPointRange.ptOrigin.yPos);
                writer.Write(ptWaveInfEx.wavePtnInfo.wfGraphPointRange.ptOrigin.pointType);
                writer.Write(ptWaveInfEx.wavePtnInfo.wfGraphPointRange.ptMaxXY.xPos);
                writer.Write(ptWaveInfEx.wavePtnInfo.wfGraphPointRange.ptMaxXY.yPos);
                writer.Write(ptWaveInfEx.wavePtnInfo.wfGraphPointRange.ptMaxXY.pointType);

                // The point count is written first, then 12 bytes per point, matching the import
                // loop.
                pointCount = ptWaveInfEx.graphPoint.wavePointAry.Count;
                writer.Write(pointCount);
                for (int i = 0; i < pointCount; i++)
                {
                    writer.Write(ptWaveInfEx.graphPoint.wavePointAry[i].xPos);
                    writer.Write(ptWaveInfEx.graphPoint.wavePointAry[i].yPos);
                    writer.Write(ptWaveInfEx.graphPoint.wavePointAry[i].pointType);
                }

                if (1 == fileFormatType)
                {
                    strokeCount = ptWaveInfEx.strokePositionAry.Count;
                    if (strokeCount > 0)
                    {
                        // Type-1 units get a fixed 362 stroke records when any exist, padded with
                        // -20001 markers. An empty list writes a count of 0.
                        writer.Write(362);
                        // Example: 5 strokes give a count of 362, with 5 real records and 357
                        // padding records. With more than 362 strokes, only the first 362 are
                        // written.
                        for (int i = 0; i < 362; i++)
                        {
                            if (i < strokeCount)
                            {
                                writer.Write(ptWaveInfEx.strokePositionAry[i].xPos);
                                writer.Write(ptWaveInfEx.strokePositionAry[i].yPos);
                                writer.Write((Int16)ptWaveInfEx.strokePositionAry[i].wavePtnId);
                                writer.Write((UInt16)ptWaveInfEx.strokePositionAry[i].reservedData1);
                                writer.Write((UInt16)ptWaveInfEx.strokePositionAry[i].reservedData2);
                                writer.Write((UInt16)ptWaveInfEx.strokePositionAry[i].reservedData3);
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
                        // An empty stroke list writes just a count of 0 and no records.
                        writer.Write(0);
                    }
                }
                else
                {
                    // Other unit types write the exact count with no padding, so the import keeps
                    // every record unless its x is -20001.
                    strokeCount = ptWaveInfEx.strokePositionAry.Count;
                    writer.Write(strokeCount);
                    for (int i = 0; i < strokeCount; i++)
                    {
                        writer.Write(ptWaveInfEx.strokePositionAry[i].xPos);
                        writer.Write(ptWaveInfEx.strokePositionAry[i].yPos);
                        writer.Write((Int16)ptWaveInfEx.strokePositionAry[i].wavePtnId);
                        writer.Write((UInt16)ptWaveInfEx.strokePositionAry[i].reservedData1);
                        writer.Write((UInt16)ptWaveInfEx.strokePositionAry[i].reservedData2);
                        writer.Write((UInt16)ptWaveInfEx.strokePositionAry[i].reservedData3);
                    }
                }

                // The backup is always finished here whenever overWriteMode is set, even if
                // backupName is empty; the wda writer skips this step when it is empty.
                if (overWriteMode)
                {
                    // The result of ChangeBackupFileStatus becomes the method's result, so a
                    // failure while finishing the backup is reported even though the data was
                    // written.
                    if (MakeWaveformCommon.SUCCESS == retVal)
                    {
                        // 成功ならバックアップファイルをリネーム
                        retVal = MakeWaveformCommon.ChangeBackupFileStatus(filePath, ref backupName, false, fileBackUp, false);
                    }
                    else
                    {
                        // 失敗ならバックアップファイルを元に戻す
                        retVal = MakeWaveformCommon.ChangeBackupFileStatus(filePath, ref backupName, false, fileBackUp, true);
                    }
                }
            }
            catch
            {
                // Any exception during writing gives 0xFFFF05. When overwriting,
                // CloseAndRestoreBackup receives the writer by ref, and the finally block then
                // closes the writer if it is still non-null.
                retVal = 0xFFFF05u;
                if (overWriteMode)
                {
                    // 書き込み中の例外ならファイルを閉じてバックアップファイルを元に戻す
                    MakeWaveformCommon.CloseAndRestoreBackup(ref writer, filePath, ref backupName, fileBackUp);
                }
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }

            // Returns SUCCESS, the backup-step code, or 0xFFFF05. The file is not reopened or
            // checked after writing.
            return retVal;
        }


        #endregion
    }

    #endregion
}

/*
 * Reads and writes a binary translation-table file: a fixed header (version, unit code, unit core
 * code, record count, ten reserved 32-bit words) followed by one variable-length record per table.
 * ImportFileToWFData parses the header, validates it through CheckWDAHeader, then reads each
 * record's fixed fields, its drawing points and its stroke points, and hands the results back
 * through its ref parameters only after the whole file has been read. ExportFileToWFData writes
 * the same layout in the same field order. In overwrite mode it first moves the existing file
 * aside with TranslationTableCommon.ChangeBackupFileStatus and calls it again after writing, or
 * after a failure.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL
{
    /// <summary>
    /// Holds no instance state, so one instance can serve repeated imports and exports; only the
    /// string-table lookup in export uses this.
    /// </summary>
    internal class TranslationTableWdtData
    {
        #region メンバー変数

        /// <summary>
        /// Byte length of the UTF-16 name field, which holds 17 two-byte code units; import and
        /// export must use the same value or every later field shifts.
        /// </summary>
        public const Int32 WF_PT_NAME_LENGTH = 34;
        /// <summary>
        /// Byte length of the UTF-16 comment field, which holds 65 two-byte code units; like the
        /// name, it is zero-padded on export and trimmed of '\0' on import.
        /// </summary>
        public const Int32 WF_PT_COMMENT_LENGTH = 130;
        /// <summary>
        /// Version stamped into every exported header; on import, CheckWDAHeader rejects any file
        /// whose version is greater than this.
        /// </summary>
        public const Int32 WF_FILE_VERSION_NOW = 1;
        private const Int32 WF_PT_NO_LENGTH = 18;
        /// <summary>
        /// Result code returned by ExportFileToWFData when anything inside its try block throws.
        /// </summary>
        private const UInt32 WF_EXPORT_FILE_ERROR = 16776965;
        #endregion

        #region パブリックメソッド

        /// <summary>
        /// WFデータ取り込み処理
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="wfPtData">取り込み波形PTデータ 参照型</param>
        /// <param name="unitCode">ユニットコード 参照型</param>
        /// <param name="unitCoreCode">ユニットCoreコード 参照型</param>
        /// <returns>取り込み結果</returns>
        public UInt32 ImportFileToWFData(string filePath,ref List<TranslationTableCommon.TranslationTableInfEx> wfPtData, ref Int32 unitCode, ref Int32 unitCoreCode)
        {
            // Stays SUCCESS unless the header check fails, and that case returns early, so a full
            // read always ends by returning SUCCESS.
            UInt32 importResult = TranslationTableCommon.SUCCESS;
            TranslationTableCommon.TranslationTableFileHeader wfHeader; //WDAヘッダー
            List<TranslationTableCommon.TranslationTableInfEx> translationTableData = new List<TranslationTableCommon.TranslationTableInfEx>();    //TranslationTable情報

            Int32 ptPointCount;       //座標値
            Int32 ptStrokeCount;      //経路点

            Stream stream = null;

            try
            {
                // Open failures such as a missing file or a denied path throw here and reach the
                // outer catch, which reports an open error rather than a format error.
                stream = File.Open(filePath, FileMode.Open, FileAccess.Read);

                using (BinaryReader rd = new BinaryReader(stream))
                {
                    // Read failures, including EndOfStreamException from a file shorter than its
                    // header claims, are caught by this inner block and reported as a file error
                    // instead of an open error.
                    try
                    {
                        //---------------------------------------
                        //ヘッダー読込み
                        //---------------------------------------

                        //バージョン
                        wfHeader.fileVersion = rd.ReadUInt16();
                        //ユニットコード
                        wfHeader.unitCode = rd.ReadUInt16();
                        //ユニットCoreコード
                        wfHeader.unitCoreCode = rd.ReadUInt16();
                        //データ数
                        wfHeader.dataPtCount = rd.ReadUInt32();
                        //Dummy
                        wfHeader.dummy = new UInt32[10];
                        // The ten reserved words are read only to move past the 50-byte header
                        // (2+2+2+4+40); their values are not checked.
                        for (Int32 count = 0; count < wfHeader.dummy.Length; count++)
                        {
                            wfHeader.dummy[count] = rd.ReadUInt32();
                        }

                        //---------------------------------------
                        //ヘッダー整合性チェック
                        //---------------------------------------
                        importResult = CheckWDAHeader(wfHeader);
                        // Whatever specific code CheckWDAHeader returns, version or count, the
                        // caller sees only the general import file error.
                        if (TranslationTableCommon.SUCCESS != importResult)
                        {
                            return TranslationTableCommon.UNITTOOL_TRANSLATIONTABLETYPE_L_IMPORT_FILE_ERROR;
                        }

                        //---------------------------------------
                        //TranslationTable情報読込み
                        //---------------------------------------
                        //TranslationTable数分繰り返し
                        for (Int32 count = 0; count < wfHeader.dataPtCount; count++)
                        {
                            TranslationTableCommon.TranslationTableInfEx translationTableInf;
                            translationTableInf = new TranslationTableCommon.TranslationTableInfEx();
                            // The two lists are created before reading so that a record with zero
                            // points or zero strokes still has empty, non-null lists.
                            translationTableInf.graphPoint.wavePointAry = new List<TranslationTableCommon.WavePoint>();
                            translationTableInf.strokePositionAry = new List<TranslationTableCommon.WaveStroke>();

                            //No
                            translationTableInf.translationTableInfo.translationTableNo = rd.ReadUInt16();
                            //名称
                            translationTableInf.translationTableInfo.translationTableName = Encoding.Unicode.GetString(rd.ReadBytes(TranslationTableWdtData.WF_PT_NAME_LENGTH));
                            // Export pads the name with zero bytes, so a name such as "AB" comes
                            // back as "AB" plus 15 '\0' characters; trimming here restores "AB".
                            translationTableInf.translationTableInfo.translationTableName = translationTableInf.translationTableInfo.translationTableName.TrimEnd('\0');

                            //ID
                            translationTableInf.translationTableInfo.translationTableId = rd.ReadUInt16();
                            //RangeID
                            translationTableInf.translationTableInfo.translationTableRangeId = rd.ReadUInt16();

                            //データサイズ
                            translationTableInf.translationTableInfo.translationTableDataSize = rd.ReadUInt16();

                            //コメント
                            translationTableInf.translationTableInfo.translationTableComment = Encoding.Unicode.GetString(rd.ReadBytes(TranslationTableWdtData.WF_PT_COMMENT_LENGTH));
                            translationTableInf.translationTableInfo.translationTableComment = translationTableInf.translationTableInfo.translationTableComment.TrimEnd('\0');

                            //波形表範囲情報
                            translationTableInf.translationTableInfo.wfGraphPointRange.ptOrigin.xPos = rd.ReadInt32();
                            // The range is two points, origin and maximum, each stored as x, y and
                            // a type word, 24 bytes in all.
                            translationTableInf.translationTableInfo.wfGraphPointRange.ptOrigin.yPos = rd.ReadInt32();
                            translationTableInf.translationTableInfo.wfGraphPointRange.ptOrigin.pointType = rd.ReadUInt32();
                            translationTableInf.translationTableInfo.wfGraphPointRange.ptMaxXY.xPos = rd.ReadInt32();
                            translationTableInf.translationTableInfo.wfGraphPointRange.ptMaxXY.yPos = rd.ReadInt32();
                            translationTableInf.translationTableInfo.wfGraphPointRange.ptMaxXY.pointType = rd.ReadUInt32();

                            //描画用座標値
                            ptPointCount = rd.ReadInt32();
                            // Each drawing point takes 12 bytes; the count comes straight from the
                            // file, so a zero or negative value leaves the list empty.
                            for (Int32 countPoint = 0; countPoint < ptPointCount; countPoint++)
                            {
                                TranslationTableCommon.WavePoint waveData;
                                waveData = new TranslationTableCommon.WavePoint();
                                waveData.xPos = rd.ReadInt32();
                                waveData.yPos = rd.ReadInt32();
                                waveData.pointType = rd.ReadUInt32();
                                translationTableInf.graphPoint.wavePointAry.Add(waveData);
                            }

                            //経路点
                            ptStrokeCount = rd.ReadInt32();
                            // Each stroke entry takes 16 bytes, and all of them are read to keep
                            // the stream aligned. Entries whose xPos equals ENDOFPOINT are the
                            // padding that export adds and are discarded, so a table exported with
                            // 3 strokes returns 3 even though MAX_XYPOINTNUM_WF entries were
                            // stored. Any real stroke whose xPos equals ENDOFPOINT is discarded
                            // too.
                            for (Int32 countStoke = 0; countStoke < ptStrokeCount; countStoke++)
                            {
                                TranslationTableCommon.WaveStroke waveStroke;
                                waveStroke = new TranslationTableCommon.WaveStroke();
                                waveStroke.xPos = rd.ReadInt32();
                                waveStroke.yPos = rd.ReadInt32();
                                //BankNo,Reserved1
                                waveStroke.wavePtnId = rd.ReadInt16();
                                waveStroke.reservedData1 = rd.ReadUInt16();
                                //Reserved2
                                waveStroke.reservedData2 = rd.ReadUInt16();
                                //Reserved3
                                waveStroke.reservedData3 = rd.ReadUInt16();

                                //EndOfPoint以外は取得
                                if (waveStroke.xPos != TranslationTableCommon.ENDOFPOINT)
                                {
                                    translationTableInf.strokePositionAry.Add(waveStroke);
                                }
                            }

                            //TranslationTableのリストにデータを格納
                            translationTableData.Add(translationTableInf);
                        }

                        // The ref outputs are assigned only here, after every record has been
                        // read, so on any error return the caller's list and codes keep their
                        // previous values.
                        wfPtData = new List<TranslationTableCommon.TranslationTableInfEx>(translationTableData);
                        unitCode = wfHeader.unitCode;
                        unitCoreCode = wfHeader.unitCoreCode;
                    }
                    catch
                    {
                        // Returning from inside the using still runs the finally below, so the
                        // stream is closed on this path as well.
                        return TranslationTableCommon.UNITTOOL_TRANSLATIONTABLETYPE_L_IMPORT_FILE_ERROR;
                    }
                }
            }
            catch
            {
                // Reached only for exceptions outside the inner try, in practice the File.Open
                // call.
                return TranslationTableCommon.UNITTOOL_TRANSLATIONTABLETYPE_L_IMPORT_FILE_OPEN_ERROR;
            }
            finally
            {
                // Runs on every exit path, including the early returns; the BinaryReader's dispose
                // has normally already closed the stream, and closing it again has no further
                // effect.
                if (stream != null)
                {
                    stream.Close();
                    stream = null;
                }
            }

            return importResult;
        }

        /// <summary>
        /// WFデータのヘッダーチェック処理
        /// </summary>
        /// <param name="header">WFのヘッダー情報</param>
        /// <returns>取り込み結果</returns>
        public static UInt32 CheckWDAHeader(TranslationTableCommon.TranslationTableFileHeader header)
        {
            // The checks run in order and stop at the first failure, so a file that fails both
            // reports only the version error.
            UInt32 importResult = TranslationTableCommon.SUCCESS;

            //バージョンからファイルの種類をチェック
            if (WF_FILE_VERSION_NOW < header.fileVersion)
            {
                // Older or equal versions pass this check; only a version newer than
                // WF_FILE_VERSION_NOW is refused.
                importResult = TranslationTableCommon.UNITTOOL_TRANSLATIONTABLETYPE_L_IMPORT_FILE_DATA_VERSION_ERROR;
            }

            //データ数からファイルの種類をチェック
            if (TranslationTableCommon.SUCCESS == importResult)
            {
                // Import accepts only files holding exactly L_DEFAULT_WF_PT_COUNT records, while
                // export writes whatever count it is given, so an exported file with another count
                // cannot be read back.
                if(TranslationTableCommon.L_DEFAULT_WF_PT_COUNT != header.dataPtCount)
                {
                    importResult = TranslationTableCommon.UNITTOOL_TRANSLATIONTABLETYPE_L_IMPORT_FILE_DATA_NUMBER_ERROR;
                }
            }

            return importResult;
        }

        /// <summary>
        /// WFデーター出力ファイル処理
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="overWriteMode">上書きモード</param>
        /// <param name="wfPtData">TranslationTableデータ</param>
        /// <param name="unitCode">ユニットコード</param>
        /// <param name="unitCoreCode">ユニットCoreコード</param>
        /// <returns>出力結果</returns>
        public UInt32 ExportFileToWFData(string filePath, bool overWriteMode, List<TranslationTableCommon.TranslationTableInfEx> wfPtData, Int32 unitCode, Int32 unitCoreCode)
        {
            UInt32 result = TranslationTableCommon.SUCCESS;
            // The backup step fills this in through its ref parameter; it stays empty when
            // overwrite mode is off, and the restore steps check for that.
            String backupFileName = "";
            Int32 pointPositionCount = 0;
            Int32 padCount = 0;
            String comment = null;

            //国際化対応
            using (StringTable stringTable = StringTable.CreateStringTable(this))
            {
                // The localized text is fetched once, before any file work, and passed to every
                // ChangeBackupFileStatus call in this method.
                comment = stringTable.GetString(GXW3StringID.ID_CHECK_DIALOG_19);
            }

            try
            {
                //上書きモードがTRUEの場合はファイルを_BAKファイルに変更
                if (overWriteMode)
                {
                    // The existing file is set aside before it is opened for writing; if this step
                    // fails, export stops here and nothing is written.
                    result = TranslationTableCommon.ChangeBackupFileStatus(filePath, ref backupFileName, true,comment, false);

                    if (TranslationTableCommon.SUCCESS != result)
                    {
                        return result;
                    }
                }

                // File.OpenWrite opens an existing file or creates a new one at filePath.
                using (FileStream translationTableFile = File.OpenWrite(filePath))
                {
                    using (BinaryWriter wr = new BinaryWriter(translationTableFile))
                    {
                        //バージョン
                        wr.Write((UInt16)TranslationTableWdtData.WF_FILE_VERSION_NOW);
                        //ユニットコード
                        wr.Write((UInt16)unitCode);
                        //ユニットCoreコード
                        wr.Write((UInt16)unitCoreCode);
                        //データ数
                        wr.Write((UInt32)wfPtData.Count);
                        //Dummy
                        for (Int32 count = 0; count < 10; count++)
                        {
                            // The ten reserved header words are written as zeros so the header
                            // stays 50 bytes, matching what import skips.
                            wr.Write((UInt32)0);
                        }

                        //WF作成データ数分繰り返し出力
                        for(Int32 countPt = 0; countPt < wfPtData.Count; countPt++)
                        {
                            //No
                            wr.Write((UInt16)wfPtData[countPt].translationTableInfo.translationTableNo);
                            //名称
                            Byte[] nameData = Encoding.Unicode.GetBytes(wfPtData[countPt].translationTableInfo.translationTableName);
                            // Resizing truncates a longer name to its first 17 UTF-16 code units
                            // or zero-fills a shorter one, so the field is always exactly 34
                            // bytes; a 20-character name keeps only its first 17 characters.
                            Array.Resize<Byte>(ref nameData, TranslationTableWdtData.WF_PT_NAME_LENGTH);
                            wr.Write(nameData);
                            //ID
                            wr.Write((UInt16)wfPtData[countPt].translationTableInfo.translationTableId);
                            //RangeID
                            wr.Write((UInt16)wfPtData[countPt].translationTableInfo.translationTableRangeId);
                            //データサイズ
                            wr.Write((UInt16)wfPtData[countPt].translationTableInfo.translationTableDataSize);
                            //コメント
                            Byte[] comData = Encoding.Unicode.GetBytes(wfPtData[countPt].translationTableInfo.translationTableComment);
                            // Same fixed-width rule as the name, with 130 bytes, or 65 code units,
                            // for the comment.
                            Array.Resize<Byte>(ref comData, TranslationTableWdtData.WF_PT_COMMENT_LENGTH);
                            wr.Write(comData);

                            //波形表範囲情報
                            wr.Write(wfPtData[countPt].translationTableInfo.wfGraphPointRange.ptOrigin.xPos);
                            wr.Write(wfPtData[countPt].translationTableInfo.wfGraphPointRange.ptOrigin.yPos);
                            wr.Write(wfPtData[countPt].translationTableInfo.wfGraphPointRange.ptOrigin.pointType);
                            wr.Write(wfPtData[countPt].translationTableInfo.wfGraphPointRange.ptMaxXY.xPos);
                            wr.Write(wfPtData[countPt].translationTableInfo.wfGraphPointRange.ptMaxXY.yPos);
                            wr.Write(wfPtData[countPt].translationTableInfo.wfGraphPointRange.ptMaxXY.pointType);

                            //座標値
                            pointPositionCount = wfPtData[countPt].graphPoint.wavePointAry.Count;
                            // The point count precedes the points, and import reads this Int32 to
                            // decide how many 12-byte entries follow.
                            wr.Write(pointPositionCount);

                            TranslationTableCommon.WavePoint wavePointAry;
                            for (Int32 countPoint = 0; countPoint < pointPositionCount; countPoint++)
                            {
                                wavePointAry = wfPtData[countPt].graphPoint.wavePointAry[countPoint];
                                wr.Write(wavePointAry.xPos);
                                wr.Write(wavePointAry.yPos);
                                wr.Write(wavePointAry.pointType);
                            }

                            //経路点
                            padCount = wfPtData[countPt].strokePositionAry.Count;

                            // A table with no strokes stores a count of 0 and no entries; any
                            // table with strokes always stores the full MAX_XYPOINTNUM_WF entries.
                            if (padCount > 0)
                            {
                                // The stored count is the fixed maximum, not the real number of
                                // strokes, and import relies on ENDOFPOINT padding to tell the
                                // real entries apart.
                                wr.Write(TranslationTableCommon.MAX_XYPOINTNUM_WF);
                                //PtDataCount～MAX_XYPOINTNUM_WF分繰り返し
                                for (Int32 countPad = 0; countPad < TranslationTableCommon.MAX_XYPOINTNUM_WF; countPad++)
                                {
                                    // Strokes beyond MAX_XYPOINTNUM_WF are not written; with 3
                                    // strokes, entries 0–2 carry data and the rest carry padding.
                                    if (countPad < padCount)
                                    {
                                        //登録済みの経路点を格納
                                        wr.Write(wfPtData[countPt].strokePositionAry[countPad].xPos);
                                        wr.Write(wfPtData[countPt].strokePositionAry[countPad].yPos);
                                        wr.Write((Int16)wfPtData[countPt].strokePositionAry[countPad].wavePtnId);
                                        wr.Write((UInt16)wfPtData[countPt].strokePositionAry[countPad].reservedData1);
                                        wr.Write((UInt16)wfPtData[countPt].strokePositionAry[countPad].reservedData2);
                                        wr.Write((UInt16)wfPtData[countPt].strokePositionAry[countPad].reservedData3);
                                    }
                                    else
                                    {
                                        //登録済みの経路点以降はEndOfPointデータを格納
                                        wr.Write(TranslationTableCommon.ENDOFPOINT);
                                        // ENDOFPOINT is written for both x and y, followed by four
                                        // zero words, giving each padding entry the same 16-byte
                                        // size as a real stroke.
                                        wr.Write(TranslationTableCommon.ENDOFPOINT);
                                        wr.Write((Int16)0);
                                        wr.Write((UInt16)0);
                                        wr.Write((UInt16)0);
                                        wr.Write((UInt16)0);
                                    }

                                }
                            }
                            else
                            {
                                // A zero Int32 count, so import's stroke loop runs no times for
                                // this table.
                                wr.Write(0);
                            }
                        }
                    }
                }

                // Runs only when a backup was made; the final argument of ChangeBackupFileStatus
                // differs between the success path and the failure paths.
                if ((overWriteMode) && (String.Empty != backupFileName))
                {
                    //上書きモードがTRUEの場合はBACKUPファイルを元のファイル名に戻す
                    if (TranslationTableCommon.SUCCESS == result)
                    {
                        result = TranslationTableCommon.ChangeBackupFileStatus(filePath, ref backupFileName, false, comment,false);
                    }
                    else
                    {
                        result = TranslationTableCommon.ChangeBackupFileStatus(filePath, ref backupFileName, false, comment,true);
                    }
                }

            }
            catch
            {
                // The exception is replaced by this fixed code, and any stroke or field written
                // before the throw stays in the file.
                result = WF_EXPORT_FILE_ERROR;

                //上書きモードがTRUEの場合はBACKUPファイルを元のファイル名に戻す
                if ((overWriteMode) && (String.Empty != backupFileName))
                {
                    // The result of this restore is ignored, so the caller always receives
                    // WF_EXPORT_FILE_ERROR from this path.
                    TranslationTableCommon.ChangeBackupFileStatus(filePath, ref backupFileName, false, comment, true);
                }
            }

            // SUCCESS, the result of the backup restore, or WF_EXPORT_FILE_ERROR, depending on the
            // path taken.
            return result;
        }
        #endregion

    }
}

/*
 * Moves one translation table between a CSV text file and the TranslationTableInfEx structure.
 * Import reads the table id and range id from the first two lines. It then looks up the table
 * definition with TranslationTableCommon.GetTable to learn how many lines follow, turns each line
 * into a short, and passes the list through MakeWFPtDataForCSV and CheckWFPtDataForCSV before
 * handing the result back through the ref parameter. Export copies the caller's list into
 * m_wfPtData, which CreateWritePtDataForCSV reads to build the text, and wraps the file write in
 * ChangeBackupFileStatus calls when overwriting. Both methods report results as uint codes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Microsoft.VisualBasic.FileIO;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL
{
    /// <summary>
    /// TranslationTableCsvData
    /// CSVファイルデータ操作クラス
    /// </summary>
    public class TranslationTableCsvData
    {
        #region プライベート定数定義
        /// <summary>
        /// 成功コード
        /// </summary>
        private readonly uint SUCCESS = TranslationTableCommon.SUCCESS;
        /// <summary>
        /// 戻るコード
        /// </summary>
        private readonly string RETURN_CODE = "\r\n";
        #endregion

        #region メンバ変数
        /// <summary>
        /// 変換テーブルデータ
        /// </summary>
        private List<TranslationTableCommon.TranslationTableInfEx> m_wfPtData;
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// Csvファイルデータ取り込み
        /// </summary>
        /// <param name="filePath">[I/ ] ファイルパス</param>
        /// <param name="wfPtData">[ /O] 波形参照ポイント情報</param>
        public uint ImportFileToCSVData(String filePath, ref TranslationTableCommon.TranslationTableInfEx wfPtData)
        {
            // The outer catch turns failures outside the inner try, such as the parser failing to
            // open filePath, into FAILED_IMPORT_FILE, while the inner catch maps content errors to
            // INVALID_IMPORT_FILE.
            try
            {
                uint iRet = this.SUCCESS;
                // Only ReadLine is used, so each whole line is one value; a line such as "5,6" is
                // not split into fields and fails to parse.
                using (TextFieldParser reader = new TextFieldParser(filePath))
                {
                    try
                    {
                        // ・変換テーブル番号
                        short translationTableId = -1;
                        // ・変換テーブルTABLE番号
                        short translationTableRangeId = -1;

                        // 1行目を読み込む
                        String rLine = reader.ReadLine();
                        // ReadLine returns null at end of file, so a file with fewer than two
                        // lines is rejected here or at the second check.
                        if (rLine == null)
                        {
                            return TranslationTableCommon.INVALID_IMPORT_FILE;
                        }
                        else
                        {
                            // 数値型に変換
                            translationTableId = Convert.ToInt16(rLine, NumberFormat.DefaultInfo);
                        }
                        // 2行目を読み込む
                        rLine = reader.ReadLine();
                        if (rLine == null)
                        {
                            return TranslationTableCommon.INVALID_IMPORT_FILE;
                        }
                        else
                        {
                            // 数値型に変換
                            translationTableRangeId = Convert.ToInt16(rLine, NumberFormat.DefaultInfo);
                        }
                        // ・出力される変換テーブルの情報
                        TranslationTableCommon.TranslationTable translationTable = new TranslationTableCommon.TranslationTable();

                        // 変換テーブル情報取得
                        if (!TranslationTableCommon.GetTable(translationTableId, translationTableRangeId, ref translationTable))
                        {
                            // An id pair with no matching table definition rejects the file,
                            // because the definition's digital range sets how many values are
                            // read.
                            return TranslationTableCommon.INVALID_IMPORT_FILE;
                        }
                        // デバイスメモリ格納データリスト
                        List<short> memDataList = new List<short>();
                        // The ids stay at positions 0 and 1, which gives the same layout that
                        // ReadDeviceMemory builds from device memory before both pass the list to
                        // MakeWFPtDataForCSV.
                        memDataList.Add(translationTableId);
                        memDataList.Add(translationTableRangeId);
                        // 変換テーブルデータをCSVから取得してデバイスメモリ格納データリストに追加
                        int pointNum = translationTable.digitalMax - translationTable.digitalMin + 1;
                        // Reads pointNum + 98 more lines, for a list of pointNum + 100 entries;
                        // for digitalMin 0 and digitalMax 3, pointNum is 4, 102 lines are read and
                        // the list holds 104 values.
                        for (int i = 2; i < pointNum + 100; i++)
                        {
                            // CSVから1行データを取得
                            rLine = reader.ReadLine();
                            short memData;
                            // A blank line, a non-numeric or out-of-range line, or null once the
                            // file runs out all fail TryParse and are stored as 0, so a short file
                            // is padded rather than rejected.
                            if (!Int16.TryParse(rLine, out memData))
                            {
                                memData = 0;
                            }
                            memDataList.Add(memData);
                        }
                        // 構造体にセット
                        TranslationTableCommon.TranslationTableInfEx wkWfPtData = new TranslationTableCommon.TranslationTableInfEx();
                        // Building into the fresh wkWfPtData means a failed build or check leaves
                        // the caller's wfPtData untouched; it is assigned only when both steps
                        // pass.
                        iRet = TranslationTableCommon.MakeWFPtDataForCSV(ref memDataList, ref wkWfPtData);
                        if (SUCCESS == iRet)
                        {
                            // Ptdata全体チェック
                            if (TranslationTableCommon.CheckWFPtDataForCSV(wkWfPtData))
                            {
                                // チェックOKの場合はデータを格納する
                                wfPtData = wkWfPtData;
                            }
                            else
                            {
                                iRet = TranslationTableCommon.INVALID_IMPORT_FILE;
                            }
                        }
                        else
                        {
                            iRet = TranslationTableCommon.INVALID_IMPORT_FILE;
                        }
                        return iRet;
                    }
                    catch
                    {
                        // Exceptions from Convert.ToInt16 on the first two lines, for example
                        // "abc" or "40000", end up here.
                        return TranslationTableCommon.INVALID_IMPORT_FILE;
                    }
                }
            }
            catch
            {
                return TranslationTableCommon.FAILED_IMPORT_FILE;
            }
        }

        /// <summary>
        /// Csvファイルデータ書き出し
        /// </summary>
        /// <param name="filePath">[I/ ] ファイルパス</param>
        /// <param name="overWriteMode">[I/ ] 上書きモード　true:上書き　false:別名保存</param>
        /// <param name="wfPtData">[I/ ] 波形参照ポイント情報</param>
        /// <param name="translationTableNo">[I/ ] 変換テーブル番号</param>
        public uint ExportFileToCSVData(String filePath, Boolean overWriteMode, List<TranslationTableCommon.TranslationTableInfEx> wfPtData, int translationTableNo)
        {
            // Null or empty input is rejected before the backup step runs, so nothing on disk is
            // touched.
            if (wfPtData == null)
            {
                return TranslationTableCommon.INVALID_EXPORT_FILE;
            }
            if (wfPtData.Count == 0)
            {
                return TranslationTableCommon.INVALID_EXPORT_FILE;
            }

            // コピーを作成しておく
            m_wfPtData = new List<TranslationTableCommon.TranslationTableInfEx>(wfPtData);

            uint iRet = this.SUCCESS;

            String backupFileName = "";

            String exportString = "";
            
            String strBackupFileMessage = null;
            // The backup message is looked up once and passed to every ChangeBackupFileStatus call
            // below.
            using (StringTable strTable = StringTable.CreateStringTable(this))
            {
                strBackupFileMessage = strTable.GetString(GXW3StringID.WEBSRI80300);
            }

            if (overWriteMode)
            {
                // 上書きモードの場合はバックアップファイルのリネーム
                iRet = TranslationTableCommon.ChangeBackupFileStatus(filePath, ref backupFileName, true, strBackupFileMessage, false);
                // In overwrite mode a failing first ChangeBackupFileStatus call ends the export
                // before any text is written; the call may also fill backupFileName, which decides
                // whether the cleanup below runs.
                if (this.SUCCESS != iRet)
                {
                    // エラーの場合はそのままリターン
                    return iRet;
                }
            }

            if (this.SUCCESS == iRet)
            {
                // CreateWritePtDataForCSV reads the copy stored in m_wfPtData above, so that copy
                // must be set first; translationTableNo is 1-based, and a value outside 1..Count
                // throws from the indexer, which reaches the caller because this call is outside
                // the try below.
                iRet = CreateWritePtDataForCSV(ref exportString, translationTableNo);
            }

            // 保存処理
            try
            {
                // The second argument opens the file in append mode, so the text goes after any
                // content already at filePath, and a missing file is created.
                using (StreamWriter sw = new StreamWriter(filePath, true))
                {
                    sw.Write(exportString);
                }
            }
            catch
            {
                // A write failure only sets the code here; the backup handling below still runs so
                // it can react to the failure.
                iRet = TranslationTableCommon.FAILED_EXPORT_FILE;
            }

            // Cleanup runs only when the first call produced a backup name; on success its result
            // becomes the return code, while on failure the call is made with true as the last
            // argument and its result is ignored, so FAILED_EXPORT_FILE is kept.
            if ((overWriteMode) && (String.Empty != backupFileName))
            {
                if (this.SUCCESS == iRet)
                {
                    // 正常処理の場合はバックアップファイルを消す
                    iRet = TranslationTableCommon.ChangeBackupFileStatus(filePath, ref backupFileName, false, strBackupFileMessage, false);

                }
                else
                {
                    // 異常処理の場合はバックアップファイルを表示させる
                    TranslationTableCommon.ChangeBackupFileStatus(filePath, ref backupFileName, false, strBackupFileMessage, true);
                }
            }

            return iRet;
        }
        #endregion

        #region プライベートメソッド

        /// <summary>
        /// CSV書込みデータ作成
        /// </summary>
        /// <param name="writeStr">書込みデータ文字列</param>
        /// <param name="translationTableNo">[I/ ] 変換テーブル番号</param>
        /// <returns>成功失敗</returns>
        private uint CreateWritePtDataForCSV(ref String writeStr, int translationTableNo)
        {
            // 出力対象リストを取得
            TranslationTableCommon.TranslationTableInfEx writePtData = m_wfPtData[translationTableNo - 1];
            // 処理結果
            uint iRet = this.SUCCESS;
            // 作成文字列
            StringBuilder writeStrTmp = new StringBuilder();

            // 変換テーブル番号
            writeStrTmp.Append(String.Format(NumberFormat.DefaultInfo, "{0}", writePtData.translationTableInfo.translationTableId) + RETURN_CODE);
            // TABLE番号
            writeStrTmp.Append(String.Format(NumberFormat.DefaultInfo, "{0}", writePtData.translationTableInfo.translationTableRangeId) + RETURN_CODE);
            // 変換テーブル用予約 97個
            for (int i = 3; i <= TranslationTableCommon.REAL_OUTPUT_DATA_COUNT_OFFSET; i++)
            {
                writeStrTmp.Append(RETURN_CODE);
            }
            // 変換テーブル数データ
            writeStrTmp.Append(String.Format(NumberFormat.DefaultInfo, "{0}", writePtData.translationTableInfo.translationTableDataSize) + RETURN_CODE);
            // 変換テーブリデータ
            for (int i = 0; i < writePtData.translationTableInfo.translationTableDataSize; i++)
            {
                // Only the first translationTableDataSize points are written, one yPos per line,
                // so wavePointAry must hold at least that many entries.
                writeStrTmp.Append(String.Format(NumberFormat.DefaultInfo, "{0}", writePtData.graphPoint.wavePointAry[i].yPos)).Append(RETURN_CODE);
            }

            // 作成文字列格納
            writeStr += writeStrTmp.ToString();

            // The result is always SUCCESS; problems in this method surface as exceptions from the
            // list or array indexers instead.
            return iRet;
        }
        #endregion
    }
}

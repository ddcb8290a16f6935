/*
 * Reads and writes a waveform pattern as CSV text: a version line, one header record (name,
 * digital range number, point count, comment), a data-header line, then one x,y record per point.
 * On import, CsvTextFieldParser first loads every record except the first and third into one flat
 * list. ImportFileToCSVData then takes values off that list in order with the Read methods, checks
 * them, adds the origin point and builds a fixed stroke list. ExportFileToCsvData writes the same
 * layout back without the origin point, and in overwrite mode calls
 * MakeWaveformCommon.ChangeBackupFileStatus before and after writing. Both return uint result
 * codes, and exceptions inside their try blocks become codes.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Microsoft.VisualBasic.FileIO;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    /// <summary>
    /// CSVテキストフィールドパーサ
    /// </summary>
    internal class CsvTextFieldParser : TextFieldParser
    {
        /// <summary>
        /// Cursor into itemDataList. Each Read call that consumes a field moves it on by one, so
        /// the Read calls must follow the field order of the file.
        /// </summary>
        private int itemDataIndex = 0;
        /// <summary>
        /// Holds the fields of all rows except the first and third, flattened in file order.
        /// GetAllData fills it and the Read methods consume it through itemDataIndex.
        /// </summary>
        private List<string> itemDataList = new List<string>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="sr">入力ストリーム</param>
        public CsvTextFieldParser(Stream sr)
            : base(sr)
        {
            // TextFieldParser also handles quoted fields, so the double-quoted name and comment
            // written by ExportFileToCsvData come back without their quotes and with doubled
            // quotes undone.
            this.TextFieldType = FieldType.Delimited;
            this.SetDelimiters(MakeWaveformCommon.SEPARATOR);
        }

        /// <summary>
        /// 全データ取得
        /// </summary>
        public void GetAllData()
        {
            // A 1-based row counter used to skip rows 1 and 3, which in the export layout are the
            // version line and the data-header line.
            int ii = 0;
            while (this.EndOfData != true)
            {
                ii++;
                string[] currentRow = this.ReadFields();
                // Row lengths are not checked, so an extra or missing field shifts every later
                // read. Example: the header record name,1,3,comment followed by three data rows
                // gives name, 1, 3, comment, 1, y1, 2, y2, 3, y3.
                if (1 != ii && 3 != ii)
                {
                    this.itemDataList.AddRange(currentRow);
                }
            }
        }

        /// <summary>
        /// 次を Int16 に変換
        /// </summary>
        /// <returns>Int16</returns>
        public Int16 ReadInt16()
        {
            Int16 value;
            // Goes through ReadInt32, so it consumes the same single field and then narrows the
            // 32-bit value by the cast.
            value = (Int16)this.ReadInt32();
            return value;
        }

        /// <summary>
        /// 次を UInt16 に変換
        /// </summary>
        /// <returns>UInt16</returns>
        public UInt16 ReadUInt16()
        {
            UInt16 value;
            // Goes through ReadUInt32, so a negative number throws in UInt32.Parse before any cast
            // happens.
            value = (UInt16)this.ReadUInt32();
            return value;
        }

        /// <summary>
        /// 次を Int32 に変換
        /// </summary>
        /// <returns>Int32</returns>
        public Int32 ReadInt32()
        {
            Int32 value = 0;

            // A blank or whitespace-only field reads as 0. Indexing past the end of itemDataList
            // throws ArgumentOutOfRangeException, which ImportFileToCSVData turns into 16776969.
            if (true == String.IsNullOrWhiteSpace(this.itemDataList[this.itemDataIndex]))
            {
                return value;
            }

            // Int32.Parse throws on non-numeric text or on values outside the Int32 range. The
            // index only moves after a successful parse.
            value = Int32.Parse(this.itemDataList[this.itemDataIndex]);
            this.itemDataIndex++;

            return value;
        }

        /// <summary>
        /// 次を UInt32 に変換
        /// </summary>
        /// <returns>UInt32</returns>
        public UInt32 ReadUInt32()
        {
            UInt32 value = 0;

            // Blank fields and reading past the end of the list are handled the same way as in
            // ReadInt32.
            if (true == String.IsNullOrWhiteSpace(this.itemDataList[this.itemDataIndex]))
            {
                return value;
            }

            // Accepts 0 through UInt32.MaxValue. Anything else throws, and the caller catches it.
            value = UInt32.Parse(this.itemDataList[this.itemDataIndex]);
            this.itemDataIndex++;

            return value;
        }

        /// <summary>
        /// 次を String に変換
        /// </summary>
        /// <returns>String</returns>
        public string ReadString()
        {
            // Unlike the numeric reads, a blank field is returned as it is and is still consumed.
            string value = this.itemDataList[this.itemDataIndex];
            this.itemDataIndex++;

            // 末尾のASCIIコードのHEX=0でトリムしている（.NETの仕様に合わせて）
            value = value.TrimEnd('\0');

            return value;
        }

        /// <summary>
        /// リソース解放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The null check lets Dispose run a second time without failing, because the list is
            // set to null below.
            if (null != this.itemDataList)
            {
                this.itemDataList.Clear();
            }

            this.itemDataList = null;

            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Waveformデータ入出力クラス
    /// </summary>
    internal class MakeWaveformCsvData
    {
        /// <summary>
        /// ファイル入力の処理ステップ
        /// </summary>
        private enum FUNCTION_STEP_ENUM
        {
            /// <summary>
            /// 初期状態
            /// </summary>
            INIT,
            /// <summary>
            /// ファイルオープン
            /// </summary>
            OPEN,
            /// <summary>
            /// CSVファイルのデータの取り込み
            /// </summary>
            CSV
        };

        /// <summary>
        /// ヘッダレコードリストのデータ位置
        /// </summary>
        private const int HEADER_DATA_CH_COUNT = 0;             // 列数
        private const int HEADER_DATA_PT_COUNT = 1;             // 行数

        /// <summary>
        /// CSVファイル取込み
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="ptWaveInfEx">Waveformデータ構造体</param>
        /// <param name="errString"></param>
        /// <returns>エラーコード</returns>
        public uint ImportFileToCSVData(string filePath, ref MakeWaveformCommon.WaveInfEx ptWaveInfEx, ref string errString)
        {
            uint retCode = MakeWaveformCommon.SUCCESS;
            MakeWaveformCommon.WavePtnInf waveInf = new MakeWaveformCommon.WavePtnInf();
            int xyPosMax;
            List<MakeWaveformCommon.WavePoint> wavePointAry = new List<MakeWaveformCommon.WavePoint>();
            List<MakeWaveformCommon.WaveStroke> strokePositionAry = new List<MakeWaveformCommon.WaveStroke>();
            MakeWaveformCommon.WavePoint waveWork;
            // Records how far the import got, so the catch can tell a failure to open the file
            // from a failure in its data.
            FUNCTION_STEP_ENUM functionStep = FUNCTION_STEP_ENUM.INIT;

            errString = "";

            try
            {
                // The step stays OPEN through File.Open and the parser constructor. A missing or
                // locked file, or a failure creating the parser, therefore gives 16776968.
                functionStep = FUNCTION_STEP_ENUM.OPEN;
                //ファイルを開けるように設定
                using (Stream stream = File.Open(filePath, FileMode.Open, FileAccess.Read))
                {
                    using (CsvTextFieldParser tfParser = new CsvTextFieldParser(stream))
                    {
                        // CSVファイルの読み込みと項目取り出し処理
                        functionStep = FUNCTION_STEP_ENUM.CSV;
                        // The reads below must match the header record order: name, range number,
                        // point count, comment, then the x,y pairs.
                        tfParser.GetAllData();
                        waveInf.wfPtName = tfParser.ReadString();
                        // The name is cut to at most 16 as measured by GetMbscByteSize; the
                        // comment below is cut to 64.
                        waveInf.wfPtName = GetLengthString(16, waveInf.wfPtName);
                        waveInf.digitalValueRangeNo = tfParser.ReadUInt16();
                        // Only range numbers 1 and 2 are accepted. The number picks the lowest y
                        // value allowed for data points.
                        if (1 > waveInf.digitalValueRangeNo ||
                            2 < waveInf.digitalValueRangeNo)
                        {
                            // Diditalレベルの指定が異常
                            retCode = 16776969u;
                            // Each error path sets retCode and jumps to EXIT. Leaving the using
                            // blocks this way still disposes the parser and the stream.
                            goto EXIT;
                        }
                        waveInf.wfDataSize = (int)tfParser.ReadUInt32();
                        waveInf.wfPtComment = tfParser.ReadString();
                        waveInf.wfPtComment = GetLengthString(64, waveInf.wfPtComment);

                        // グラフ座標、点データ数などの設定
                        waveInf.wfGraphPointRange.ptOrigin.xPos = 0;
                        // Range 1 puts the y floor at 0 and range 2 at WF_DIGITAL_MIN. Both use
                        // WF_DIGITAL_MAX as the ceiling, and every y value read below is checked
                        // against this pair.
                        if (waveInf.digitalValueRangeNo == 1)
                        {
                            waveInf.wfGraphPointRange.ptOrigin.yPos = 0;
                        }
                        else
                        {
                            waveInf.wfGraphPointRange.ptOrigin.yPos = MakeWaveformCommon.WF_DIGITAL_MIN;
                        }
                        waveInf.wfGraphPointRange.ptOrigin.pointType = 0u;
                        // The graph spans x from 0 to the point count, matching the origin at 0
                        // plus the x values 1 through wfDataSize read below.
                        waveInf.wfGraphPointRange.ptMaxXY.xPos = waveInf.wfDataSize;
                        waveInf.wfGraphPointRange.ptMaxXY.yPos = MakeWaveformCommon.WF_DIGITAL_MAX;
                        waveInf.wfGraphPointRange.ptMaxXY.pointType = 0u;

                        // 点データ数の取得
                        xyPosMax = waveInf.wfDataSize + 1;

                        // 点データ数のチェック(最低2点以上）
                        if ((0 >= waveInf.wfDataSize) ||
                            (1 >= xyPosMax))
                        {
                            // xyPosMax counts the origin plus the data points, so a point count of
                            // 0 or less is rejected. The smallest accepted file, with wfDataSize
                            // 1, gives two points.
                            retCode = 16776969u;
                            goto EXIT;
                        }

                        // This is the same as wfDataSize greater than WF_NORMAL_PTSIZE_MAX.
                        // errString receives the y floor, not the count.
                        if (MakeWaveformCommon.WF_NORMAL_PTSIZE_MAX + 1 < xyPosMax)
                        {
                            //サイズオーバー
                            errString = waveInf.wfGraphPointRange.ptOrigin.yPos.ToString();
                            retCode = 16777001u;
                            goto EXIT;
                        }

                        // 原点(0,0)
                        waveWork.xPos = 0;
                        waveWork.yPos = 0;
                        waveWork.pointType = 0u;
                        // The origin is added here rather than read from the file, so wavePointAry
                        // ends with wfDataSize + 1 entries. For wfDataSize 3 it holds x = 0, 1, 2,
                        // 3. WavePoint is a struct, so each Add stores a copy of waveWork.
                        wavePointAry.Add(waveWork);
                        for (int ii = 1; ii < xyPosMax; ii++)
                        {
                            waveWork.xPos = tfParser.ReadInt32();
                            // The x values must run 1, 2, 3 and so on in order. Any gap, repeat or
                            // reordering rejects the file with 16776969.
                            if (ii != waveWork.xPos)
                            {
                                retCode = 16776969u;
                                goto EXIT;
                            }

                            waveWork.yPos = tfParser.ReadInt32();
                            waveWork.pointType = 0u;
                            // A y value below the range floor or above WF_DIGITAL_MAX fails with
                            // 16777001, and the floor is again passed back in errString.
                            if ((waveInf.wfGraphPointRange.ptOrigin.yPos > waveWork.yPos) ||
                                (waveInf.wfGraphPointRange.ptMaxXY.yPos < waveWork.yPos))
                            {
                                errString = waveInf.wfGraphPointRange.ptOrigin.yPos.ToString();
                                retCode = 16777001u;
                                goto EXIT;
                            }

                            wavePointAry.Add(waveWork);
                        }

                        // ストロークデータの生成
                        MakeWaveformCommon.WaveStroke strokePositionData;
                        // Strokes are built here, not read from the file: x = 0 and x = 1 always,
                        // plus x = wfDataSize when that is above 1, all with y and id 0. For
                        // wfDataSize 3 this gives x = 0, 1, 3; for wfDataSize 1 it gives only 0
                        // and 1.
                        strokePositionData.xPos = 0;
                        strokePositionData.yPos = 0;
                        strokePositionData.wavePtnId = 0;
                        strokePositionData.reservedData1 = 0;
                        strokePositionData.reservedData2 = 0;
                        strokePositionData.reservedData3 = 0;
                        strokePositionAry.Add(strokePositionData);
                        strokePositionData.xPos = 1;
                        // WaveStroke is a struct, so each Add stores a copy, and changing xPos
                        // afterwards leaves the earlier entries as they were.
                        strokePositionAry.Add(strokePositionData);
                        if (1 < waveInf.wfDataSize)
                        {
                            strokePositionData.xPos = waveInf.wfDataSize;
                            strokePositionAry.Add(strokePositionData);
                        }

                        // 戻り値の構造体にセット
                        ptWaveInfEx.wavePtnInfo = waveInf;
                        // The caller's structure is written only here, after every check has
                        // passed. An error code returned by the checks above leaves its contents
                        // untouched.
                        ptWaveInfEx.graphPoint.wavePointAry = new List<MakeWaveformCommon.WavePoint>(wavePointAry);
                        ptWaveInfEx.strokePositionAry = new List<MakeWaveformCommon.WaveStroke>(strokePositionAry);
                    }
                }
            }
            catch
            {
                if (FUNCTION_STEP_ENUM.OPEN == functionStep)
                {
                    // Failure while opening the file or creating the parser.
                    retCode = 16776968u;
                }
                else
                {
                    // Any later exception maps here, such as a parse failure, reading past the
                    // last field, or an I/O error while reading.
                    retCode = 16776969u;
                }
            }

        EXIT:

            return retCode;
        }

        /// <summary>
        /// CSVファイルにセーブ
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="overWriteMode">true：上書き設定</param>
        /// <param name="ptWaveInfEx">Waveformデータ構造体</param>
        /// <returns>エラーコード</returns>
        public uint ExportFileToCsvData(string filePath, bool overWriteMode, MakeWaveformCommon.WaveInfEx ptWaveInfEx)
        {
            uint retCode = MakeWaveformCommon.SUCCESS;
            // Replaced only by the result of the backup call in overwrite mode. The finally block
            // acts on backups only when that result is SUCCESS.
            uint backupStatusRetCode = 16776965u;
            string backupFilePath = "";
            int xyPosCount;

            // Looked up before the try and passed to every ChangeBackupFileStatus call.
            string fileTypeString = Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable(this).GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.SID_FILE_TYPE_CSV);

            try
            {
                // 上書き設定の時は、上書き元ファイル名の変更
                if (true == overWriteMode)
                {
                    // Called with true before the file is rewritten. backupFilePath is passed by
                    // ref and handed on to the later calls in finally.
                    backupStatusRetCode = MakeWaveformCommon.ChangeBackupFileStatus(filePath, ref backupFilePath, true, fileTypeString, false);
                }

                // With append set to false the file is created or truncated. Encoding.UTF8 makes
                // StreamWriter write a byte order mark first.
                using (StreamWriter sw = new StreamWriter(filePath, false, System.Text.Encoding.UTF8))
                {
                    // バージョンヘッダの書き出し
                    sw.Write(StringResource.GetInstance().GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.SID_VERSION_WAVE_CSV));
                    sw.WriteLine("");
                    // ヘッダレコードの書き出し
                    sw.Write(EncloseDoubleQuotes(ptWaveInfEx.wavePtnInfo.wfPtName));
                    sw.Write(MakeWaveformCommon.SEPARATOR);
                    sw.Write((int)ptWaveInfEx.wavePtnInfo.digitalValueRangeNo);
                    sw.Write(MakeWaveformCommon.SEPARATOR);
                    // This writes wfDataSize, not the list count, so the header and the rows agree
                    // only when the list holds wfDataSize + 1 points.
                    sw.Write((uint)ptWaveInfEx.wavePtnInfo.wfDataSize);
                    sw.Write(MakeWaveformCommon.SEPARATOR);
                    sw.Write(EncloseDoubleQuotes(ptWaveInfEx.wavePtnInfo.wfPtComment));
                    sw.WriteLine("");

                    // 点データのカウント
                    xyPosCount = ptWaveInfEx.graphPoint.wavePointAry.Count;

                    // データヘッダの書き出し
                    sw.Write(StringResource.GetInstance().GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.SID_DATA_HEADER_WAVE_CSV));
                    sw.WriteLine("");
                    // データレコードの書き出し
                    for (int i = 1; i < xyPosCount; i++)
                    {
                        // Starts at index 1 because entry 0 is the origin, which import adds back
                        // itself. Each row is x then y.
                        sw.Write(ptWaveInfEx.graphPoint.wavePointAry[i].xPos);
                        sw.Write(MakeWaveformCommon.SEPARATOR);
                        sw.Write(ptWaveInfEx.graphPoint.wavePointAry[i].yPos);
                        sw.WriteLine("");
                    }
                }
            }
            catch
            {
                // Any failure while writing, including the backup step, returns this code.
                retCode = 16776965u;
            }
            finally
            {
                if (true == overWriteMode)
                {
                    // Backups are dealt with only when overwrite mode made one and
                    // ChangeBackupFileStatus reported SUCCESS. The last argument chooses between
                    // the two outcomes below, depending on whether the write succeeded.
                    if (MakeWaveformCommon.SUCCESS == backupStatusRetCode)
                    {
                        if (MakeWaveformCommon.SUCCESS == retCode)
                        {
                            // バックアップされたファイルの削除
                            MakeWaveformCommon.ChangeBackupFileStatus(filePath, ref backupFilePath, false, fileTypeString, false);
                        }
                        else
                        {
                            // バックアップされたファイルを元のファイルへロールバック
                            MakeWaveformCommon.ChangeBackupFileStatus(filePath, ref backupFilePath, false, fileTypeString, true);
                        }
                    }
                }
            }

            return retCode;
        }

        /// <summary>
        /// 指定長さの文字列に変換
        /// </summary>
        /// <param name="size">指定長さ</param>
        /// <param name="str">変換元文字列</param>
        /// <returns>指定長さに変換した文字列</returns>
        private string GetLengthString(int size, string str)
        {
            // If the whole string fits, it is returned unchanged. Otherwise characters are added
            // one at a time until the next one would push the running total past size.
            if (size >= MakeWaveformCommon.GetMbscByteSize(str))
            {
                return str;
            }
            int currentSize = 0;
            string key = "";
            // The loop bound also limits the result to at most size characters. Example: with size
            // 16 and each character measured as 2, eight characters reach 16, and the ninth would
            // make 18, so the loop stops.
            for (int i = 0; i < size; i++)
            {
                if (str.Length <= i)
                {
                    break;
                }
                string s1 = str.Substring(i, 1);
                currentSize += MakeWaveformCommon.GetMbscByteSize(s1);
                if (size < currentSize)
                {
                    break;
                }
                key += s1;
            }
            return key;
        }

        /// <summary>
        /// フィールドをCSV用の文字列に変換する
        /// </summary>
        /// <param name="field">文字列</param>
        /// <returns>変換した文字列</returns>
        private string EncloseDoubleQuotes(string field)
        {
            // Example: ab"c becomes "ab""c". A null field throws here.
            if (field.IndexOf('"') > -1)
            {
                //「"」は「""」とする
                field = field.Replace("\"", "\"\"");
            }
            return "\"" + field + "\"";
        }
    }
}

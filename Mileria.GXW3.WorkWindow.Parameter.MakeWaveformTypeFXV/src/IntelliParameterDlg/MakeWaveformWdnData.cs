/*
 * Reads and writes a single-waveform WDN binary file. ImportFileToWFPTData parses a fixed header
 * and validates it through CheckWDNHeader. It then reads a waveform info block, the waveform
 * points and the stroke list into a WaveInfEx. ExportFileToWFPTData writes the same byte layout
 * back from a WaveInfEx, around a backup step handled by
 * MakeWaveformCommon.ChangeBackupFileStatus. Both public methods report their outcome as a uint
 * code, with MakeWaveformCommon.SUCCESS on success, and catch exceptions instead of letting them
 * escape.
 */
using System;
using System.Collections.Generic;
using System.Text;


namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    class MakeWaveformWdnData
    {
        #region WDNファイル情報
        /// <summary>
        /// ファイル形式リスト
        /// </summary>
        private enum FUNCTION_STEP_ENUM
        {
            /// <summary>
            /// Progress marker for the catch block of ImportFileToWFPTData. It is OPEN while the
            /// file and reader are being created, and WDN once reading has begun, so the catch can
            /// tell an open failure from a read or parse failure.
            /// </summary>
            INIT = 0,
            OPEN,
            WDN,
        };

        /// <summary>
        /// Passed as the mode argument to CheckWDNHeader on import; the value 0 selects the check
        /// for data type 4, zero channel count and exactly one waveform.
        /// </summary>
        private const int HEADER_DATA_CH_COUNT = 0;			// WDNファイルチャンネル数
        private const int HEADER_DATA_PT_COUNT = 1;			// WDNファイル波形数（固定値)

        /// <summary>
        /// ptWaveInfEx is filled only after the whole file has been read and checked, so every
        /// early return and every caught read error leaves it unchanged. Byte layout: a 34-byte
        /// header, a 198-byte waveform info block, a 4-byte point count followed by 12 bytes per
        /// point, then a 4-byte stroke count followed by 16 bytes per stroke.
        /// </summary>
        public uint ImportFileToWFPTData( string filePath, ref MakeWaveformCommon.WaveInfEx ptWaveInfEx)
        {
            uint ulRet = MakeWaveformCommon.SUCCESS;

			MakeWaveformCommon.WfFileHeader wdnFileHeader;
			MakeWaveformCommon.WavePtnInf wdnWaveInf = new MakeWaveformCommon.WavePtnInf();
			int iWdnWaveDataCnt;
			int iWdnStrokeDataCnt;
			List<MakeWaveformCommon.WavePoint> wdnWaveDataBuf = new List<MakeWaveformCommon.WavePoint>();
			List<MakeWaveformCommon.WaveStroke> wdnStrokeDataBuf = new List<MakeWaveformCommon.WaveStroke>();
			MakeWaveformCommon.WavePoint wavePoint;
			MakeWaveformCommon.WaveStroke waveStroke;
			FUNCTION_STEP_ENUM eFuncStep = FUNCTION_STEP_ENUM.INIT;

            try
            {
				//----------- ファイルオープン -----------
				eFuncStep = FUNCTION_STEP_ENUM.OPEN;
                System.IO.Stream rs;
                // An exception from opening the file or wrapping it in the reader is caught while
                // eFuncStep is still OPEN, and is returned as 0xFFFF27.
                rs = System.IO.File.Open(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
				using (System.IO.BinaryReader binReader = new System.IO.BinaryReader(rs))
				{
					// From here on any exception, such as EndOfStreamException on a truncated
					// file, is reported as 0xFFFF26 instead.
					eFuncStep = FUNCTION_STEP_ENUM.WDN;
					//----------- WDNヘッダ -----------
					wdnFileHeader.fileVersion		= binReader.ReadUInt16();	// ファイルバージョン
					wdnFileHeader.unitCode			= binReader.ReadUInt16();	// ユニットコード
					wdnFileHeader.unitCoreCode		= binReader.ReadUInt16();	// ユニットコアコード
					wdnFileHeader.dataPt			= binReader.ReadUInt16();	// データ種別
					wdnFileHeader.dataChCount		= binReader.ReadUInt16();	// データ種別毎の登録数
					wdnFileHeader.dataPtCount		= binReader.ReadUInt32();	// 波形数

					// Ten reserved UInt16 values complete the 34-byte header: five UInt16 fields
					// (10 bytes), one UInt32 (4 bytes) and these 20 bytes.
					wdnFileHeader.dummy = new ushort[10];
					for (int i = 0; i < wdnFileHeader.dummy.Length; i++)			// WDNヘッダ予備
					{
						wdnFileHeader.dummy[i]		= binReader.ReadUInt16();
					}

					// The header is validated before the waveform block is read, and a failing
					// code is returned unchanged.
					ulRet = CheckWDNHeader( wdnFileHeader, HEADER_DATA_CH_COUNT);
					if (MakeWaveformCommon.SUCCESS != ulRet)
					{
						return ulRet;
					}

					wdnWaveInf.wfPtNo						= binReader.ReadUInt16();	// 波形データ
					// The name is a fixed 34-byte UTF-16 field holding 17 characters; trailing NUL
					// padding from shorter names is stripped on the next line.
					wdnWaveInf.wfPtName						= Encoding.Unicode.GetString(binReader.ReadBytes(34));
					wdnWaveInf.wfPtName = wdnWaveInf.wfPtName.TrimEnd('\x0');							// '\x0' -> '\0'
					wdnWaveInf.digitalValueRangeNo			= binReader.ReadUInt16();
					wdnWaveInf.dititalValueRangeSize		= binReader.ReadUInt16();
					wdnWaveInf.wfDataSize					= (int)binReader.ReadUInt32();
					// The comment is a fixed 130-byte UTF-16 field holding 65 characters, padded
					// with NULs like the name.
					wdnWaveInf.wfPtComment					= Encoding.Unicode.GetString(binReader.ReadBytes(130));
					wdnWaveInf.wfPtComment = wdnWaveInf.wfPtComment.TrimEnd('\x0');						 // '\x0' -> '\0'
					// Two graph points, origin and maximum, each stored as x, y and point type in
					// 12 bytes.
					wdnWaveInf.wfGraphPointRange.ptOrigin.xPos		= binReader.ReadInt32();
					wdnWaveInf.wfGraphPointRange.ptOrigin.yPos		= binReader.ReadInt32();
					wdnWaveInf.wfGraphPointRange.ptOrigin.pointType	= binReader.ReadUInt32();
					wdnWaveInf.wfGraphPointRange.ptMaxXY.xPos		= binReader.ReadInt32();
					wdnWaveInf.wfGraphPointRange.ptMaxXY.yPos		= binReader.ReadInt32();
					wdnWaveInf.wfGraphPointRange.ptMaxXY.pointType	= binReader.ReadUInt32();

					//波形点を取得
					iWdnWaveDataCnt = binReader.ReadInt32();		// 波形データ数
					// The point count must equal wfDataSize + 1; for example, a wfDataSize of 100
					// requires 101 points, and any other count returns 0xFFFF26.
					if (wdnWaveInf.wfDataSize + 1 != iWdnWaveDataCnt)
					{
						return 0xFFFF26u;
					}
					// This rejects a count of zero or less, which can pass the previous check when
					// wfDataSize is -1. A count above WF_PTSIZE_MAX + 1 is caught next and returns
					// 0xFFFF28.
					if (0 >= iWdnWaveDataCnt)
					{
						return 0xFFFF26u;
					}
					if ((MakeWaveformCommon.WF_PTSIZE_MAX + 1) < iWdnWaveDataCnt)
					{
						return 0xFFFF28u;
					}
					for (int i = 0; i < iWdnWaveDataCnt; i++)
					{
						wavePoint.xPos		= binReader.ReadInt32();
						wavePoint.yPos		= binReader.ReadInt32();
						wavePoint.pointType	= binReader.ReadUInt32();
						wdnWaveDataBuf.Add(wavePoint);
						// Each y value must lie within WF_DIGITAL_MIN..WF_DIGITAL_MAX; the first
						// point outside that range stops the import with 0xFFFF28.
						if ((MakeWaveformCommon.WF_DIGITAL_MIN > wavePoint.yPos) || (MakeWaveformCommon.WF_DIGITAL_MAX < wavePoint.yPos))
						{
							return 0xFFFF28u;
						}
					}

					//ストローク情報を取得
					iWdnStrokeDataCnt = binReader.ReadInt32();
					// A stroke count up to 201 is read as is. A negative count also takes this
					// branch and yields an empty stroke list, because the loop never runs.
					if (201 >= iWdnStrokeDataCnt)
					{
						for (int i = 0; i < iWdnStrokeDataCnt; i++)
						{
							waveStroke.xPos = binReader.ReadInt32();
							waveStroke.yPos = binReader.ReadInt32();
							waveStroke.wavePtnId = binReader.ReadInt16();
							waveStroke.reservedData1 = binReader.ReadUInt16();
							waveStroke.reservedData2 = binReader.ReadUInt16();
							waveStroke.reservedData3 = binReader.ReadUInt16();
							wdnStrokeDataBuf.Add(waveStroke);
						}

					}
					else
					{
						// For more than 201 strokes the stored strokes are not read. A three-entry
						// default list is built instead, with x positions 0, 1 and wfDataSize and
						// every other field 0; for example, a wfDataSize of 100 gives strokes at
						// 0, 1 and 100.
						wdnStrokeDataBuf = new List<MakeWaveformCommon.WaveStroke>();

						waveStroke.xPos = 0;
						waveStroke.yPos = 0;
						waveStroke.wavePtnId = 0;
						waveStroke.reservedData1 = 0;
						waveStroke.reservedData2 = 0;
						waveStroke.reservedData3 = 0;
						wdnStrokeDataBuf.Add(waveStroke);

						waveStroke.xPos = 1;
						wdnStrokeDataBuf.Add(waveStroke);

						waveStroke.xPos = wdnWaveInf.wfDataSize;
						wdnStrokeDataBuf.Add(waveStroke);

						// The import still completes and fills ptWaveInfEx, but the caller
						// receives 0xFFFF30 instead of SUCCESS.
						ulRet = 0xFFFF30u;
					}

					// Both lists are copied into new List instances before being stored in
					// ptWaveInfEx.
					ptWaveInfEx.wavePtnInfo = wdnWaveInf;
					ptWaveInfEx.graphPoint.wavePointAry = new List<MakeWaveformCommon.WavePoint>(wdnWaveDataBuf);
					ptWaveInfEx.strokePositionAry = new List<MakeWaveformCommon.WaveStroke>(wdnStrokeDataBuf);

				}


			}
			catch
            {
				if (FUNCTION_STEP_ENUM.OPEN == eFuncStep)
				{
					ulRet = 0xFFFF27u;
				}
				else
				{
					ulRet = 0xFFFF26u;
				}
            }

            return (ulRet);
		}

		/// <summary>
		/// 波形設定ファイルエクスポート
		/// </summary>
		/// <param name="filePath">波形設定ファイルパス</param>
		/// <param name="overWriteMode">既存ファイル上書き指定</param>
		/// <param name="ptWaveInfEx">波形情報</param>
		/// <param name="unitCode">ユニットコード</param>
		/// <param name="unitCoreCode">ユニットコアコード</param>
		public uint ExportFileToWFPTData(string filePath, bool overWriteMode, MakeWaveformCommon.WaveInfEx ptWaveInfEx, UInt16 unitCode, UInt16 unitCoreCode)
		{
			uint ulRet = MakeWaveformCommon.SUCCESS;
			// Starts as a failure code. When overWriteMode is false, no backup is attempted and
			// the finally block then skips all backup handling.
			uint OldFileCopyResult = 0xFFFF05u;
			string backupFilePath = "";
			// The localized WDN file-type text is used only as an argument to
			// ChangeBackupFileStatus.
			string strCreateStringMake = Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable<MakeWaveformWdnData>(this).GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)GXW3StringTable.Strings.FILE_TYPE_WDN);				// WDN(外形線作成)

			try
			{
				//既存ファイルのバックアップ処理
				if (overWriteMode)
				{
					// 既存ファイルが存在する場合はバックアップを行う
					OldFileCopyResult = MakeWaveformCommon.ChangeBackupFileStatus(filePath, ref backupFilePath, true, strCreateStringMake);
				}

				//ファイルオープン
				using (System.IO.BinaryWriter binWriter = new System.IO.BinaryWriter(System.IO.File.OpenWrite(filePath)))
				{
					//WDNヘッダ
					binWriter.Write((UInt16)1);									// ファイルバージョン
					binWriter.Write(unitCode);									// ユニットコード
					binWriter.Write(unitCoreCode);								// ユニットコアコード
					// Version 1, data type 4, channel count 0 and waveform count 1 are the values
					// CheckWDNHeader accepts in mode 0, so an exported file passes the header
					// check on import.
					binWriter.Write((UInt16)4);									// データ種別
					binWriter.Write((UInt16)0);									// データ種別毎の登録数
					binWriter.Write((UInt32)1);									// 波形数
					for (int i = 0; i < 10; i++)								// WDNヘッダ予備
					{
						binWriter.Write((UInt16)0);
					}

					binWriter.Write((UInt16)ptWaveInfEx.wavePtnInfo.wfPtNo);	// 波形データ

					byte[] strBuf = Encoding.Unicode.GetBytes(ptWaveInfEx.wavePtnInfo.wfPtName);
					// Array.Resize zero-pads a short encoding and cuts a long one, so the name
					// always fills exactly 34 bytes; names longer than 17 UTF-16 units are
					// truncated.
					Array.Resize(ref strBuf, 34);
					binWriter.Write(strBuf);

					binWriter.Write((UInt16)ptWaveInfEx.wavePtnInfo.digitalValueRangeNo);
					binWriter.Write((UInt16)ptWaveInfEx.wavePtnInfo.dititalValueRangeSize);
					binWriter.Write((UInt32)ptWaveInfEx.wavePtnInfo.wfDataSize);

					strBuf = Encoding.Unicode.GetBytes(ptWaveInfEx.wavePtnInfo.wfPtComment);
					// Same fixed-size rule for the comment: 130 bytes, so at most 65 UTF-16 units
					// are kept.
					Array.Resize(ref strBuf, 130);
					binWriter.Write(strBuf);

					binWriter.Write(ptWaveInfEx.wavePtnInfo.wfGraphPointRange.ptOrigin.xPos);
					binWriter.Write(ptWaveInfEx.wavePtnInfo.wfGraphPointRange.ptOrigin.yPos);
					binWriter.Write(ptWaveInfEx.wavePtnInfo.wfGraphPointRange.ptOrigin.pointType);
					binWriter.Write(ptWaveInfEx.wavePtnInfo.wfGraphPointRange.ptMaxXY.xPos);
					binWriter.Write(ptWaveInfEx.wavePtnInfo.wfGraphPointRange.ptMaxXY.yPos);
					binWriter.Write(ptWaveInfEx.wavePtnInfo.wfGraphPointRange.ptMaxXY.pointType);

					//波形点を記載
					int iWaveDataCnt = ptWaveInfEx.graphPoint.wavePointAry.Count;
					// The point count is taken from the list itself; import later accepts the file
					// only if this count equals wfDataSize + 1.
					binWriter.Write(iWaveDataCnt);

					for (int i = 0; i < iWaveDataCnt; i++)
					{
						binWriter.Write(ptWaveInfEx.graphPoint.wavePointAry[i].xPos);
						binWriter.Write(ptWaveInfEx.graphPoint.wavePointAry[i].yPos);
						binWriter.Write(ptWaveInfEx.graphPoint.wavePointAry[i].pointType);
					}

					//ストローク情報を記載
					int iWaveStrokeCnt = ptWaveInfEx.strokePositionAry.Count;
					binWriter.Write(iWaveStrokeCnt);

					for (int i = 0; i < iWaveStrokeCnt; i++)
					{
						binWriter.Write(ptWaveInfEx.strokePositionAry[i].xPos);
						binWriter.Write(ptWaveInfEx.strokePositionAry[i].yPos);
						binWriter.Write((Int16)ptWaveInfEx.strokePositionAry[i].wavePtnId);
						binWriter.Write((UInt16)ptWaveInfEx.strokePositionAry[i].reservedData1);
						binWriter.Write((UInt16)ptWaveInfEx.strokePositionAry[i].reservedData2);
						binWriter.Write((UInt16)ptWaveInfEx.strokePositionAry[i].reservedData3);
					}
				}
			}
			catch
			{
				// Any exception while writing, including a failure to open the target file,
				// becomes 0xFFFF05.
				ulRet = 0xFFFF05u;
			}
			finally
            {
                // 既存ファイルのバックアップに成功していたら
                if (overWriteMode && OldFileCopyResult == MakeWaveformCommon.SUCCESS)
                {
                    // Runs only when the backup call returned SUCCESS. After a successful export
                    // ChangeBackupFileStatus is called with false; after a failed one it gets an
                    // extra true argument.
                    if (ulRet == MakeWaveformCommon.SUCCESS)
                    {
                        MakeWaveformCommon.ChangeBackupFileStatus(filePath, ref backupFilePath, false, strCreateStringMake);
                    }
                    else
                    {
                        //既存ファイルのバックアップに成功したが、エクスポートファイル作成に失敗した場合
                        MakeWaveformCommon.ChangeBackupFileStatus(filePath, ref backupFilePath, false, strCreateStringMake, true);
                    }
                }
            }

			return ulRet;
		}

		/// <summary>
		/// WDNヘッダーチェック
		/// </summary>
        /// <param name="header">ヘッダー情報</param>
        /// <param name="exportFileMode">エクスポートファイルモード(ヘッダデータサイズ指定)</param>
        private uint CheckWDNHeader( MakeWaveformCommon.WfFileHeader header, UInt16 exportFileMode)
        {
            uint ulRet = MakeWaveformCommon.SUCCESS;
            UInt16 usDataPt = 0;

            #region WDNヘッダチェック
			// Later checks are skipped once ulRet holds a failure, so the first failing check
			// decides the code: a version above 1 gives 0xFFFF13, and every other failure gives
			// 0xFFFF05.
			if (1 < header.fileVersion )
			{
                ulRet = 0xFFFF13u;
			}

			// WDNヘッダのデータサイズチェック（エクスポート時はパラメータ指定）
			if (exportFileMode == 1)
			{
				// Mode 1 expects data type 5 and mode 0 expects 4; any other mode makes 0xFFFF the
				// expected data type.
				usDataPt = 5;
			}
			else if (exportFileMode == 0)
			{
				usDataPt = 4;
			}
			else
			{
				usDataPt = 0xFFFF;
			}

			if ((MakeWaveformCommon.SUCCESS == ulRet) &&
               (usDataPt != header.dataPt))
            {
                ulRet = 0xFFFF05u;
            }

            //エクスポート時は各ヘッダ情報ファイル形式チェック
            if (exportFileMode == 0)
            {
				// Mode 0 also requires a channel count of zero and exactly one waveform; in mode 1
				// these fields are not checked.
				if ((MakeWaveformCommon.SUCCESS == ulRet) &&
                    (header.dataChCount != 0))
                {
                    ulRet = 0xFFFF05u;
                }

                if ((MakeWaveformCommon.SUCCESS == ulRet) &&
                    (1u != header.dataPtCount))
                {
                    ulRet = 0xFFFF05u;
                }
            }
            #endregion
            return ulRet;
        }
        #endregion
	}
}

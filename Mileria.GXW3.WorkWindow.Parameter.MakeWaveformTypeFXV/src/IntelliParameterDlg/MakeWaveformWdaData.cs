/*
 * Packs channel settings and waveform point records into a string of ASCII hex digits and reads
 * them back. WdaWriter writes each 16-bit value as four hex characters, each 32-bit value as two
 * such groups with the low half first, and each byte as a group with a zero high byte. On import,
 * GetWordStreamDataFromString turns each group back into a little-endian 16-bit word in a memory
 * stream. As a result, WdaReader's inherited integer reads return the original values, and its
 * ReadBytes override keeps the low byte of each word. Export and import must therefore visit the
 * same fields in the same order and sizes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    /// <summary>
    /// Only ReadBytes is changed; the integer reads come straight from BinaryReader, which works
    /// because each stream word already holds one written 16-bit value.
    /// </summary>
    internal class WdaReader : BinaryReader
    {
        public WdaReader(Stream sr) : base(sr) { }

        /// <summary>
        /// 指定されたバイト数を読み込みます
        /// MCD作成時の1byte→2byte[0Y]変換を解除
        /// </summary>
        /// <param name="len">読み込むバイト数</param>
        /// <returns>読み込んだデータ</returns>
        public override byte[] ReadBytes(int len)
        {
            // データ読み込み(MCD出力時に1Byteを上位2Byte[0Y]に設定しているのを1Byteに再設定)
            UInt16[] uData = new UInt16[len];
            // This reads len words (2*len stream bytes) and keeps the low byte of each, so
            // ReadBytes(18) consumes 36 bytes and returns 18. A stream that ends early makes
            // ReadUInt16 throw.
            for (int i = 0; i < len; i++)
            {
                uData[i] = base.ReadUInt16();
            }

            byte[] resultValue = new byte[len];
            for (int i = 0; i < len; i++)
            {
                resultValue[i] = (byte)uData[i];
            }

            return resultValue;
        }
    }

    /// <summary>
    /// 値を16進文字列(ASCII)に変換して書き込むサポートクラス
    /// </summary>
    internal class WdaWriter : BinaryWriter
    {
        /// <summary>
        /// The text is emitted through base.Write(byte[]), which calls BinaryWriter's own method
        /// directly, so it is not converted to hex a second time.
        /// </summary>
        public WdaWriter(Stream sr) : base(sr) { }

        /// <summary>
        /// short値書き込み
        /// </summary>
        /// <param name="data">short値</param>
        public override void Write(Int16 data)
        {
            // The bit pattern is kept, so -1 is written as "FFFF".
            Write((UInt16)data);
        }

        /// <summary>
        /// ushort値書き込み
        /// </summary>
        public override void Write(UInt16 data)
        {
            // The output is always exactly four uppercase digits (0x2A gives "002A"), so one value
            // maps to one word on import.
            string sourceStr;
            byte[] convStr;

            // 16進文字
            sourceStr = string.Format("{0:X04}", data);
            // ASCII変換
            convStr = Encoding.ASCII.GetBytes(sourceStr);
            // 書き込み（下位が上位）
            base.Write(convStr);
        }

        /// <summary>
        /// int値書き込み
        /// </summary>
        /// <param name="data">int値</param>
        public override void Write(Int32 data)
        {
            Write((UInt32)data);
        }

        /// <summary>
        /// uint値書き込み
        /// </summary>
        public override void Write(UInt32 data)
        {
            // The low 16 bits are written first, then the high 16 bits. For example, 0x00012345
            // gives "2345" then "0001", which import turns into bytes 45 23 01 00, and ReadUInt32
            // reads that back as 0x00012345.
            string sourceStr;
            byte[] convStr;

            // 16進文字
            sourceStr = string.Format("{0:X04}", (ushort)(data & 0xFFFF));
            // ASCII変換
            convStr = Encoding.ASCII.GetBytes(sourceStr);
            // 書き込み（下位が上位）
            base.Write(convStr);

            sourceStr = string.Format("{0:X04}", (ushort)((data >> 16) & 0xFFFF));
            // ASCII変換
            convStr = Encoding.ASCII.GetBytes(sourceStr);
            // 書き込み（下位が上位）
            base.Write(convStr);
        }

        /// <summary>
        /// Byte[]書き込み
        /// </summary>
        /// <param name="data">Byte値</param>
        public override void Write(Byte[] data)
        {
            // Each byte becomes its own group with 00 in front (0x41 gives "0041"), which is the
            // one-word-per-byte layout that WdaReader.ReadBytes undoes.
            StringBuilder strBuf = new StringBuilder();

            // 16進文字（byte値は上位を0にして出力する）
            for (int i = 0; i < data.Length; i++)
            {
                string sourceStr = string.Format("{0:X04}", data[i]);
                strBuf.Append(sourceStr);
            }
            // ASCII変換
            byte[] convStr = Encoding.ASCII.GetBytes(strBuf.ToString());
            // 書き込み（下位が上位）
            base.Write(convStr);
        }
    }

    class MakeWaveformWdaData
    {
        /// <summary>
        /// ファイルからデータ取得
        /// </summary>
        public uint ImportFileToWFData(string paramString, ref List<MakeWaveformCommon.WfChSetting> wfChData, ref List<MakeWaveformCommon.WaveInfEx> wfPtData)
        {
            // The ref lists are replaced only after every record has been read, so any failure
            // leaves them as they were.
            uint result = MakeWaveformCommon.SUCCESS;

            List<MakeWaveformCommon.WfChSetting> WFChDataPrm = new List<MakeWaveformCommon.WfChSetting>();
            List<MakeWaveformCommon.WaveInfEx> WFPtDataPrm = new List<MakeWaveformCommon.WaveInfEx>();

            int lengthMin;
            int lengthMax;

            try
            {
                using (MemoryStream ms = new MemoryStream(0))
                {
                    GetWordStreamDataFromString(ms, paramString);

                    using (WdaReader sr = new WdaReader(ms))
                    {
                        // Exactly CHANNEL_4CH channel records are read, whatever the string's
                        // length. Each record starts with 18 bytes decoded as nine UTF-16
                        // characters, which GetWfPtNo then trims.
                        for (int i = 0; i < MakeWaveformCommon.CHANNEL_4CH; i++)
                        {
                            MakeWaveformCommon.WfChSetting data = new MakeWaveformCommon.WfChSetting();
                            data.wfPtNo = GetWfPtNo(Encoding.Unicode.GetString(sr.ReadBytes(18))); // "0x****,0x****,0x****,0x****,0x****"文字列(ODR使用可能波形点No) + 番兵)
                            data.outputWfStDataSettingMode = sr.ReadUInt16(); // 「出力データの有効データ数」が設定されているかの判別
                            data.outputWfStDataSetting = sr.ReadInt16(); // 出力データの有効データ数
                            data.wfPtStartAddress = (int)sr.ReadUInt32(); // 転送データの先頭位置（波形点STのみ）
                            data.wFPtSize = (int)sr.ReadUInt32(); //  転送データサイズ（波形点STのみ）
                            data.outputWFCount = sr.ReadInt16(); // 出力波形回数
                            data.outputWFCovCycleConstant = sr.ReadUInt16(); // 周期変換定数
                            WFChDataPrm.Add(data);
                        }

                        // 波形点
                        for (int i = 0; i < MakeWaveformCommon.WF_PTNO_MAX; i++)
                        {
                            // Exactly WF_PTNO_MAX point records follow the channel records, each
                            // filled into fresh point and stroke lists.
                            MakeWaveformCommon.WaveInfEx data = new MakeWaveformCommon.WaveInfEx();
                            data.graphPoint.wavePointAry = new List<MakeWaveformCommon.WavePoint>();
                            data.strokePositionAry = new List<MakeWaveformCommon.WaveStroke>();

                            data.wavePtnInfo.wfPtNo = sr.ReadUInt16();
                            // The 34 bytes give 17 UTF-16 characters, and the zero padding from
                            // export is trimmed off. The comment below works the same way with 130
                            // bytes, which is 65 characters.
                            data.wavePtnInfo.wfPtName = Encoding.Unicode.GetString(sr.ReadBytes(34));
                            data.wavePtnInfo.wfPtName = data.wavePtnInfo.wfPtName.TrimEnd('\0');
                            data.wavePtnInfo.digitalValueRangeNo = sr.ReadUInt16();
                            data.wavePtnInfo.dititalValueRangeSize = sr.ReadUInt16();
                            data.wavePtnInfo.wfDataSize = (int)sr.ReadUInt32();
                            data.wavePtnInfo.wfPtComment = Encoding.Unicode.GetString(sr.ReadBytes(130));
                            data.wavePtnInfo.wfPtComment = data.wavePtnInfo.wfPtComment.TrimEnd('\0');
                            data.wavePtnInfo.wfGraphPointRange.ptOrigin.xPos = sr.ReadInt32();
                            data.wavePtnInfo.wfGraphPointRange.ptOrigin.yPos = sr.ReadInt32();
                            data.wavePtnInfo.wfGraphPointRange.ptOrigin.pointType = sr.ReadUInt32();
                            data.wavePtnInfo.wfGraphPointRange.ptMaxXY.xPos = sr.ReadInt32();
                            data.wavePtnInfo.wfGraphPointRange.ptMaxXY.yPos = sr.ReadInt32();
                            data.wavePtnInfo.wfGraphPointRange.ptMaxXY.pointType = sr.ReadUInt32();

                            // 波形点情報
                            {
                                // Only the count of graph points is stored, not their values. The
                                // list is therefore refilled with that many placeholders, with
                                // xPos running from 0 and yPos and pointType set to 0.
                                lengthMin = sr.ReadInt32();
                                for (int j = 0; j < lengthMin; j++)
                                {
                                    MakeWaveformCommon.WavePoint testData = new MakeWaveformCommon.WavePoint();
                                    testData.xPos = j;
                                    testData.yPos = 0;
                                    testData.pointType = 0;
                                    data.graphPoint.wavePointAry.Add(testData);
                                }
                            }
                            {
                                // Each stroke is two Int32 values followed by four 16-bit values,
                                // in the order ExportFileToWFData writes them.
                                lengthMax = sr.ReadInt32();
                                for (int j = 0; j < lengthMax; j++)
                                {
                                    MakeWaveformCommon.WaveStroke dataStroke = new MakeWaveformCommon.WaveStroke();
                                    dataStroke.xPos = sr.ReadInt32();
                                    dataStroke.yPos = sr.ReadInt32();
                                    dataStroke.wavePtnId = sr.ReadInt16();
                                    dataStroke.reservedData1 = sr.ReadUInt16();
                                    dataStroke.reservedData2 = sr.ReadUInt16();
                                    dataStroke.reservedData3 = sr.ReadUInt16();
                                    data.strokePositionAry.Add(dataStroke);
                                }
                            }
                            WFPtDataPrm.Add(data);
                        }
                        wfChData = new List<MakeWaveformCommon.WfChSetting>(WFChDataPrm);
                        wfPtData = new List<MakeWaveformCommon.WaveInfEx>(WFPtDataPrm);
                    }
                }
            }
            catch
            {
                // A string that ends too soon or contains a non-hex character throws, and either
                // case ends here as 0xFFFF10.
                result = 0xFFFF10u;
            }
            return result;
        }

        /// <summary>
        /// ファイル保存用に波形データ変換
        /// </summary>
        public uint ExportFileToWFData(List<MakeWaveformCommon.WfChSetting> wfChData, List<MakeWaveformCommon.WaveInfEx> wfPtData, ref string dataStr)
        {
            uint result = MakeWaveformCommon.SUCCESS;

            int lengthMin = 0;
            int lengthMax = 0;

            try
            {
                using (MemoryStream ms = new MemoryStream(0))
                {
                    using (WdaWriter sw = new WdaWriter(ms))
                    {
                        // One record is written per list entry. Import reads exactly CHANNEL_4CH
                        // channel records and then WF_PTNO_MAX point records, so both lists must
                        // hold those counts for the layout to line up.
                        for (int i = 0; i < (wfChData.Count); i++)
                        {
                            // The UTF-16 bytes are zero-padded or cut to the 18 bytes the reader
                            // expects. Each byte is then written as its own four-digit group.
                            byte[] convUnicode = Encoding.Unicode.GetBytes(wfChData[i].wfPtNo);
                            Array.Resize(ref convUnicode, 18);
                            sw.Write(convUnicode);
                            sw.Write((UInt16)wfChData[i].outputWfStDataSettingMode); // 「出力データの有効データ数」が設定されているかの判別
                            sw.Write((Int16)wfChData[i].outputWfStDataSetting); // 出力データの有効データ数
                            sw.Write((UInt32)wfChData[i].wfPtStartAddress); // 転送データの先頭位置（波形点STのみ）
                            sw.Write((UInt32)wfChData[i].wFPtSize); //  転送データサイズ（波形点STのみ）
                            sw.Write((Int16)wfChData[i].outputWFCount); // 出力波形回数
                            sw.Write((UInt16)wfChData[i].outputWFCovCycleConstant); // 周期変換定数
                        }

                        // 波形点
                        for (int i = 0; i < wfPtData.Count; i++)
                        {
                            sw.Write((UInt16)wfPtData[i].wavePtnInfo.wfPtNo);
                            byte[] convUnicode = Encoding.Unicode.GetBytes(wfPtData[i].wavePtnInfo.wfPtName);
                            // The name is fixed at 34 bytes and the comment below at 130 bytes,
                            // matching the reader; longer text is cut off.
                            Array.Resize(ref convUnicode, 34);
                            sw.Write(convUnicode);
                            sw.Write((UInt16)wfPtData[i].wavePtnInfo.digitalValueRangeNo);
                            sw.Write((UInt16)wfPtData[i].wavePtnInfo.dititalValueRangeSize);
                            sw.Write((UInt32)wfPtData[i].wavePtnInfo.wfDataSize);
                            convUnicode = Encoding.Unicode.GetBytes(wfPtData[i].wavePtnInfo.wfPtComment);
                            Array.Resize(ref convUnicode, 130);
                            sw.Write(convUnicode);
                            sw.Write(wfPtData[i].wavePtnInfo.wfGraphPointRange.ptOrigin.xPos);
                            sw.Write(wfPtData[i].wavePtnInfo.wfGraphPointRange.ptOrigin.yPos);
                            sw.Write(wfPtData[i].wavePtnInfo.wfGraphPointRange.ptOrigin.pointType);
                            sw.Write(wfPtData[i].wavePtnInfo.wfGraphPointRange.ptMaxXY.xPos);
                            sw.Write(wfPtData[i].wavePtnInfo.wfGraphPointRange.ptMaxXY.yPos);
                            sw.Write(wfPtData[i].wavePtnInfo.wfGraphPointRange.ptMaxXY.pointType);

                            // 波形点情報
                            lengthMin = wfPtData[i].graphPoint.wavePointAry.Count;
                            // Only the graph point count is written, never the point values, which
                            // is why import rebuilds placeholders.
                            sw.Write(lengthMin);
                            
                            lengthMax = wfPtData[i].strokePositionAry.Count;
                            sw.Write(lengthMax);
                            for (int j = 0; j < lengthMax; j++)
                            {
                                sw.Write(wfPtData[i].strokePositionAry[j].xPos);
                                sw.Write(wfPtData[i].strokePositionAry[j].yPos);
                                sw.Write((Int16)wfPtData[i].strokePositionAry[j].wavePtnId); // 対象波形点ID
                                sw.Write((UInt16)wfPtData[i].strokePositionAry[j].reservedData1);
                                sw.Write((UInt16)wfPtData[i].strokePositionAry[j].reservedData2);
                                sw.Write((UInt16)wfPtData[i].strokePositionAry[j].reservedData3);
                            }
                        }

                        // The stream holds only ASCII hex characters, so its whole contents are
                        // copied from the start and decoded.
                        uint strLen = (uint)ms.Length;
                        byte[] strBt = new byte[strLen];
                        ms.Seek(0, SeekOrigin.Begin);
                        ms.Read(strBt, 0, (int)strLen);
                        dataStr = SetByteStreamToString(strBt);
                    }
                }
            }
            catch
            {
                // Any exception, for example Encoding.Unicode.GetBytes given a null name, gives
                // 0xFFFF31 and leaves dataStr unchanged.
                result = 0xFFFF31u;
            }
            return result;
        }

        /// <summary>
        /// 指定のNo以外を文字列に設定
        /// </summary>
        private string GetWfPtNo(string inputStr)
        {
            // A leading "-" yields an empty string. Otherwise control characters, including the
            // zero padding, are dropped, so "1,2" followed by six NULs gives "1,2". The 18-byte
            // read always supplies the one character that Substring needs.
            System.Text.StringBuilder sb = new System.Text.StringBuilder(inputStr.Length);
            string tankens = inputStr.Substring(0, 1);

            if("-" == tankens)
            {
                return "";
            }

            foreach (char ch in inputStr)
            {
                if (char.IsControl(ch) == false)
                {
                    sb.Append(ch);
                }
            }

             return sb.ToString();
        }

        /// <summary>
        /// 文字列をByte(ushort? short?)配列に設定しストリームデータに書き込む
        /// </summary>
        private void GetWordStreamDataFromString(MemoryStream ms, string sInputStr)
        {
            // Each four-character group is parsed as one unsigned hex value and written low byte
            // first, as BinaryReader's little-endian reads require. For example, "1234" becomes
            // bytes 0x34, 0x12. A trailing group shorter than four characters is ignored.
            byte[] bt2 = new Byte[2];

            // 文字列4文字ごとに配列を生成
            for (int pt = 0; (pt + 4) <= sInputStr.Length; pt += 4)
            {
                // 4文字を16進数とみなし数値変換する
                UInt16 usVal = Convert.ToUInt16(sInputStr.Substring(pt, 4), 16);
                // 配列設定
                bt2[0] = (Byte)usVal;// # "4文字"が2byteを示すと想定し、文字列の頭から2文字をUINT16に変換しているため格納値が逆転する
                bt2[1] = (Byte)(usVal >> 8);
                ms.Write(bt2, 0, 2);
            }

            // Rewinds so that the reader created next starts at the first word.
            ms.Seek(0, SeekOrigin.Begin);
        }

        /// <summary>
        /// Byte配列を文字列に設定
        /// </summary>
        private string SetByteStreamToString(byte[] bt)
        {
            // The bytes are ASCII hex digits written by WdaWriter, so each byte decodes to one
            // character.
            return("" + Encoding.ASCII.GetString(bt));
        }
    }
}

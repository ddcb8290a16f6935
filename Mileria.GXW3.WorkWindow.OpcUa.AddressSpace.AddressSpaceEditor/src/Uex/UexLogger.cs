/*
 * Turns a UEX parameter file into a readable text dump, one line per field, by reading its bytes
 * strictly in file order. LogToFile loads the file into a MemoryStream and walks it: the file
 * header blocks, the module identifier block and the extended parameter block header are printed
 * without addresses, and the parameter section after them is printed with each field's address
 * counted from that section's start. That start is kept in OffsetAddressSpaceParameter, which
 * every browse-name lookup in UexLogUtility adds to its offset. The HEADER's four table offsets
 * decide which trailing tables exist and how far the ADDRS, BLOCKS and NAMES loops read. Each
 * section method consumes exactly its own bytes, so the calls must stay in file order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Uex
{
    /// <summary>
    /// UEXファイルのログを出力するクラスです。
    /// </summary>
    public class UexLogger
    {
        /// <summary>
        /// AddressSpace.parameterのUEXファイル内での開始アドレスを示すプロパティです。
        /// </summary>
        private UInt32 OffsetAddressSpaceParameter { get; set; }

        /// <summary>
        /// 渡されたUEXファイルのログを出力します
        /// </summary>
        /// <param name="uexFilePath">UEXファイルのパス</param>
        /// <param name="logFilePath">出力ログファイルのパス</param>
        public void LogToFile(String uexFilePath, String logFilePath)
        {
            MemoryStream stream;
            // FileMode.Open requires the file to exist; File.Open throws otherwise, before any log
            // file is created.
            using (FileStream inputStream = File.Open(uexFilePath, FileMode.Open))
            {
                // The whole file is copied into memory so later steps can seek away for browse
                // names and return to the same position.
                Byte[] fileContent = new Byte[inputStream.Length];
                inputStream.Read(fileContent, 0, (Int32)inputStream.Length);
                stream = new MemoryStream(fileContent);
            }

            // The FileStream is already closed here; only the byte copy is used from now on.
            LogToFile(stream, logFilePath);
        }

        /// <summary>
        /// 渡された UEX のストリームをログに出力します
        /// </summary>
        /// <param name="stream">UEX ファイルのストリーム</param>
        /// <param name="logFilePath">出力ログファイルのパス</param>
        public void LogToFile(MemoryStream stream, String logFilePath)
        {
            // Rewind, because a caller-supplied stream may already have been read; every section
            // assumes the walk starts at byte 0.
            stream.Position = 0;
            // FileMode.Create replaces any existing log file at that path.
            using (var writer = new StreamWriter(File.Open(logFilePath, FileMode.Create)))
            {
                // offset counts bytes from the parameter section start and is printed beside each
                // field; the three header methods below keep their own counters and leave it at
                // zero.
                UInt32 offset = 0;
                LogFileHeader(writer, stream);
                LogModuleIdentifierBlock(writer, stream);
                LogExtendedParameterBlockHeader(writer, stream);
                // The three header parts read 88 + 16 + 16 = 120 bytes when every read completes,
                // so this is normally 0x78, the absolute start of the parameter section. It must
                // be set before LogDataTypes, the first method that resolves a browse name.
                OffsetAddressSpaceParameter = (UInt32)stream.Position;
                UInt32 offsetAddress;
                UInt32 offsetDataBlock;
                UInt32 offsetNames;
                UInt32 offsetTypeDict;
                // Only these four of the header's offsets are reused: a zero value means the table
                // is absent, and the nonzero values bound the table loops below.
                LogHeader(writer, stream, ref offset, out offsetAddress, out offsetDataBlock, out offsetNames, out offsetTypeDict);
                // From here each method reads a 2-byte count and then that many fixed-size
                // records, continuing exactly where the previous method stopped.
                LogDataTypes(writer, stream, ref offset);
                LogFbTypes(writer, stream, ref offset);
                LogResources(writer, stream, ref offset);
                LogPrograms(writer, stream, ref offset);
                LogGlobalVars(writer, stream, ref offset);
                LogVars(writer, stream, ref offset);
                LogGlobalFbs(writer, stream, ref offset);
                LogLocalFbs(writer, stream, ref offset);
                // The remaining tables have no count field; their extent comes from the gaps
                // between the header offsets.
                LogAddress(writer, stream, ref offset, offsetAddress, offsetDataBlock, offsetNames);
                LogDataBlock(writer, stream, ref offset, offsetDataBlock, offsetNames);
                LogNames(writer, stream, ref offset, offsetNames, offsetTypeDict);
                LogTypeDict(writer, stream, ref offset, offsetTypeDict);
                // Padding and the end marker come last, after whichever tables were present.
                LogPadding(writer, stream, ref offset);
            }
        }

        /// <summary>
        /// UEX ファイルのファイルヘッダをログに出力します
        /// </summary>
        /// <param name="writer">ログファイルに書き込むための StreamWriter インスタンス</param>
        /// <param name="stream">対象とする UEX ファイルの MemoryStream</param>
        private void LogFileHeader(StreamWriter writer, MemoryStream stream)
        {
            // A discarded counter: the helpers take a ref offset, and header fields are printed
            // without an address.
            UInt32 offset = 0;
            // File header
            writer.WriteLine("File header");
            writer.WriteLine("--------------------------------------------------------------------------------");
            writer.WriteLine("                  File identifier                 0x{0,4:X4}", UexLogUtility.ReadDataUInt16(stream, ref offset));           // represents the file identifier of the file header (always “UE”).
            writer.WriteLine("                  Header size                     0x{0,4:X4}", UexLogUtility.ReadDataUInt16(stream, ref offset));           // ヘッダーサイズThis represents the file header size (always 084 bytes).
            // The three header blocks sit between Header size and the end marker, so they are read
            // here; the method consumes 2 + 2 + 4 + 8 + 68 + 4 = 88 bytes in all.
            LogFileHeader1stBlock(writer, stream);
            LogFileHeader2ndBlock(writer, stream);
            LogFileHeader3rdBlock(writer, stream);
            // This UInt32 is read after the three blocks, so it is logged only if their fixed
            // sizes match the file.
            writer.WriteLine("                  End of file header              0x{0,8:X8}", UexLogUtility.ReadDataUInt32(stream, ref offset));           // マジックナンバー“ABCD1234” (fixed value).
            writer.WriteLine("--------------------------------------------------------------------------------");
        }

        /// <summary>
        /// UEX ファイルのファイルヘッダの1つ目のブロックをログに出力します
        /// </summary>
        /// <param name="writer">ログファイルに書き込むための StreamWriter インスタンス</param>
        /// <param name="stream">対象とする UEX ファイルの MemoryStream</param>
        private void LogFileHeader1stBlock(StreamWriter writer, MemoryStream stream)
        {
            // Local counter again; this block is 4 bytes, two UInt16 fields.
            UInt32 offset = 0;
            writer.WriteLine("1st header block");
            writer.WriteLine("--------------------------------------------------------------------------------");
            writer.WriteLine("                  Offset to the next block        0x{0,4:X4}", UexLogUtility.ReadDataUInt16(stream, ref offset));           // 次のブロックへのオフセットThis is an offset value to the next header block.
            writer.WriteLine("                  Block No.                       0x{0,4:X4}", UexLogUtility.ReadDataUInt16(stream, ref offset));           // ブロック番号This is an block No. (always 001).
            writer.WriteLine("--------------------------------------------------------------------------------");
        }

        /// <summary>
        /// UEX ファイルのファイルヘッダの2つ目のブロックをログに出力します
        /// </summary>
        /// <param name="writer">ログファイルに書き込むための StreamWriter インスタンス</param>
        /// <param name="stream">対象とする UEX ファイルの MemoryStream</param>
        private void LogFileHeader2ndBlock(StreamWriter writer, MemoryStream stream)
        {
            // This block is 8 bytes: four UInt16 fields.
            UInt32 offset = 0;
            writer.WriteLine("2nd header block");
            writer.WriteLine("--------------------------------------------------------------------------------");
            writer.WriteLine("                  Offset to the next block        0x{0,4:X4}", UexLogUtility.ReadDataUInt16(stream, ref offset));           // 次のブロックへのオフセットThis is an offset value to the next header block.
            writer.WriteLine("                  Block No.                       0x{0,4:X4}", UexLogUtility.ReadDataUInt16(stream, ref offset));           // ブロック番号This is an block No. (always 004).
            writer.WriteLine("                  Reserved                        0x{0,4:X4}", UexLogUtility.ReadDataUInt16(stream, ref offset));           // 予約領域
            writer.WriteLine("                  PC flag                         0x{0,4:X4}", UexLogUtility.ReadDataUInt16(stream, ref offset));           // PC flagTransfer destination PC side
            writer.WriteLine("--------------------------------------------------------------------------------");
        }

        /// <summary>
        /// UEX ファイルのファイルヘッダの3つ目のブロックをログに出力します
        /// </summary>
        /// <param name="writer">ログファイルに書き込むための StreamWriter インスタンス</param>
        /// <param name="stream">対象とする UEX ファイルの MemoryStream</param>
        private void LogFileHeader3rdBlock(StreamWriter writer, MemoryStream stream)
        {
            // This block is 68 bytes: two UInt16 fields and two 32-byte password areas.
            UInt32 offset = 0;
            writer.WriteLine("3rd header block");
            writer.WriteLine("--------------------------------------------------------------------------------");
            writer.WriteLine("                  Offset to the next block        0x{0,4:X4}", UexLogUtility.ReadDataUInt16(stream, ref offset));           // 次のブロックへのオフセットThis is an offset value to the next header block.
            writer.WriteLine("                  Block No.                       0x{0,4:X4}", UexLogUtility.ReadDataUInt16(stream, ref offset));           // ブロック番号This is an block No. (always 008).
            writer.Write("                  Password for reading:           ");
            // Each password byte is read only to move past it and printed as an asterisk, so the
            // log never shows the stored content.
            for (int i = 0; i < 32; ++i)
            {
                UexLogUtility.ReadDataByte(stream, ref offset);
                writer.Write("*");
            }
            writer.WriteLine("");
            writer.Write("                  Password for writing:           ");
            for (int i = 0; i < 32; ++i)
            {
                UexLogUtility.ReadDataByte(stream, ref offset);
                writer.Write("*");
            }
            writer.WriteLine("");
            writer.WriteLine("--------------------------------------------------------------------------------");
        }

        /// <summary>
        /// UEX ファイルのモジュール識別情報ブロックをログに出力します
        /// </summary>
        /// <param name="writer">ログファイルに書き込むための StreamWriter インスタンス</param>
        /// <param name="stream">対象とする UEX ファイルの MemoryStream</param>
        private void LogModuleIdentifierBlock(StreamWriter writer, MemoryStream stream)
        {
            // 16 bytes in all: one UInt32 followed by six UInt16 fields.
            UInt32 offset = 0;
            writer.WriteLine("Module identifier block");
            writer.WriteLine("--------------------------------------------------------------------------------");
            writer.WriteLine("                  Offset to the next block        0x{0,8:X8}", UexLogUtility.ReadDataUInt32(stream, ref offset));           // 次のブロックまでのバイト数Size in bytes from the start of the block to the KEYWORD of next block
            writer.WriteLine("                  Parameter block No.             0x{0,4:X4}", UexLogUtility.ReadDataUInt16(stream, ref offset));           // パラメーターのシステムブロック番号System block number for the parameter
            writer.WriteLine("                  Attribute                       0x{0,4:X4}", UexLogUtility.ReadDataUInt16(stream, ref offset));           // 属性Attribute (always 0x0001)
            writer.WriteLine("                  Series                          0x{0,4:X4}", UexLogUtility.ReadDataUInt16(stream, ref offset));           // シリーズ0x0200=FXCPU (always 0x0200)
            writer.WriteLine("                  Module ID                       0x{0,4:X4}", UexLogUtility.ReadDataUInt16(stream, ref offset));           // モジュールID(CPU module  : 0x5000-5FFF, Master network module  : 0x9005-9008, Slave station  : 0x9005-9008)
            writer.WriteLine("                  Number of extended module IDs   0x{0,4:X4}", UexLogUtility.ReadDataUInt16(stream, ref offset));           // 拡張モジュールIDの数(fixed value 0x0001)
            writer.WriteLine("                  Extended module ID 1            0x{0,4:X4}", UexLogUtility.ReadDataUInt16(stream, ref offset));           // 拡張モジュールID1(fixed value 0x0000)
            writer.WriteLine("--------------------------------------------------------------------------------");
        }

        /// <summary>
        /// UEX ファイルの拡張パラメータブロックのヘッダをログに出力します
        /// </summary>
        /// <param name="writer">ログファイルに書き込むための StreamWriter インスタンス</param>
        /// <param name="stream">対象とする UEX ファイルの MemoryStream</param>
        private void LogExtendedParameterBlockHeader(StreamWriter writer, MemoryStream stream)
        {
            // 16 bytes in all: 4 + 2 + 2 + 4 + 4; the stream position right after this block
            // becomes the parameter section base.
            UInt32 offset = 0;
            writer.WriteLine("Extended Parameter Block Header");
            writer.WriteLine("--------------------------------------------------------------------------------");
            writer.WriteLine("                  Offset to the next block        0x{0,8:X8}", UexLogUtility.ReadDataUInt32(stream, ref offset));           // 次のブロックまでのバイト数Byte size from the start of the block to the next one
            writer.WriteLine("                  Parameter block No.             0x{0,4:X4}", UexLogUtility.ReadDataUInt16(stream, ref offset));           // パラメーターブロック番号
            writer.WriteLine("                  Attribute                       0x{0,4:X4}", UexLogUtility.ReadDataUInt16(stream, ref offset));           // 属性Always 0x0001.
            writer.WriteLine("                  Actual data byte length         0x{0,8:X8}", UexLogUtility.ReadDataUInt32(stream, ref offset));           // 実データバイト長
            writer.WriteLine("                  Actual data CRC                 0x{0,8:X8}", UexLogUtility.ReadDataUInt32(stream, ref offset));           // 実データのCRC
            writer.WriteLine("--------------------------------------------------------------------------------");
        }

        /// <summary>
        /// UEX ファイルのヘッダをログに出力します
        /// </summary>
        /// <param name="writer">ログファイルに書き込むための StreamWriter インスタンス</param>
        /// <param name="stream">対象とする UEX ファイルの MemoryStream</param>
        /// <param name="offset">ストリームの読み取りを開始するオフセット</param>
        /// <param name="offsetAddress">ADDRESS テーブルの開始オフセットを取得するための変数</param>
        /// <param name="offsetDataBlock">BLOCK_ADDR テーブルの開始オフセットを取得するための変数</param>
        /// <param name="offsetNames">NAMES テーブルの開始オフセットを取得するための変数</param>
        /// <param name="offsetTypeDict">TYPE_DICT テーブルの開始オフセットを取得するための変数</param>
        private void LogHeader(StreamWriter writer, MemoryStream stream, ref UInt32 offset, out UInt32 offsetAddress, out UInt32 offsetDataBlock, out UInt32 offsetNames, out UInt32 offsetTypeDict)
        {
            // out parameters must be assigned before returning; zero is also the value later
            // methods read as table absent.
            offsetAddress = 0;
            offsetDataBlock = 0;
            offsetNames = 0;
            offsetTypeDict = 0;

            writer.WriteLine("HEADER");
            writer.WriteLine("--------------------------------------------------------------------------------");
            // C# evaluates arguments left to right, so offset is captured before ReadDataUInt16
            // advances it and each line shows the field's own address, e.g. 0x00000000 for version
            // and 0x00000002 for address_space_info.
            writer.WriteLine("0x{0,8:X8}:       version                         0x{1,4:X4}", offset, UexLogUtility.ReadDataUInt16(stream, ref offset));
            writer.WriteLine("0x{0,8:X8}:       address_space_info              {1,2:X2}", offset, UexLogUtility.ReadDataByte(stream, ref offset));
            // These eight table offsets are logged only; the matching sections are read
            // sequentially from the current position, not by seeking to them.
            writer.WriteLine("0x{0,8:X8}:       offset_data_types               0x{1,8:X8}", offset, UexLogUtility.ReadDataUInt32(stream, ref offset));
            writer.WriteLine("0x{0,8:X8}:       offset_fb_types                 0x{1,8:X8}", offset, UexLogUtility.ReadDataUInt32(stream, ref offset));
            writer.WriteLine("0x{0,8:X8}:       offset_resources                0x{1,8:X8}", offset, UexLogUtility.ReadDataUInt32(stream, ref offset));
            writer.WriteLine("0x{0,8:X8}:       offset_programs                 0x{1,8:X8}", offset, UexLogUtility.ReadDataUInt32(stream, ref offset));
            writer.WriteLine("0x{0,8:X8}:       offset_global_vars              0x{1,8:X8}", offset, UexLogUtility.ReadDataUInt32(stream, ref offset));
            writer.WriteLine("0x{0,8:X8}:       offset_vars                     0x{1,8:X8}", offset, UexLogUtility.ReadDataUInt32(stream, ref offset));
            writer.WriteLine("0x{0,8:X8}:       offset_global_fbs               0x{1,8:X8}", offset, UexLogUtility.ReadDataUInt32(stream, ref offset));
            writer.WriteLine("0x{0,8:X8}:       offset_fbs                      0x{1,8:X8}", offset, UexLogUtility.ReadDataUInt32(stream, ref offset));
            // For the four kept offsets the address is saved first and the value read into the out
            // parameter, since printing and keeping need the value in two places.
            uint currentOffset = offset;
            offsetAddress = UexLogUtility.ReadDataUInt32(stream, ref offset);
            writer.WriteLine("0x{0,8:X8}:       offset_addrs                    0x{1,8:X8}", currentOffset, offsetAddress);
            currentOffset = offset;
            offsetDataBlock = UexLogUtility.ReadDataUInt32(stream, ref offset);
            writer.WriteLine("0x{0,8:X8}:       offset_blocks                   0x{1,8:X8}", currentOffset, offsetDataBlock);
            currentOffset = offset;
            offsetNames = UexLogUtility.ReadDataUInt32(stream, ref offset);
            writer.WriteLine("0x{0,8:X8}:       offset_names                    0x{1,8:X8}", currentOffset, offsetNames);
            currentOffset = offset;
            offsetTypeDict = UexLogUtility.ReadDataUInt32(stream, ref offset);
            // HEADER is 2 + 1 + 8 × 4 + 4 × 4 = 51 bytes, so DATA_TYPES starts at offset 0x33.
            writer.WriteLine("0x{0,8:X8}:       offset_type_dict                0x{1,8:X8}", currentOffset, offsetTypeDict);
            writer.WriteLine("--------------------------------------------------------------------------------");
        }

        /// <summary>
        /// UEX ファイルのデータ型のパラメータをログに出力します
        /// </summary>
        /// <param name="writer">ログファイルに書き込むための StreamWriter インスタンス</param>
        /// <param name="stream">対象とする UEX ファイルの MemoryStream</param>
        /// <param name="offset">ストリームの読み取りを開始するオフセット</param>
        private void LogDataTypes(StreamWriter writer, MemoryStream stream, ref UInt32 offset)
        {
            // Address of the count, saved because the read below moves offset past it.
            UInt32 currentOffset = offset;

            // Each data type record is 8 bytes (node_id, browse-name offset). With DATA_TYPES at
            // 0x33, the count sits at 0x33 and the first record at 0x35.
            UInt16 dataType = UexLogUtility.ReadDataUInt16(stream, ref offset);
            writer.WriteLine("DATA_TYPES");
            writer.WriteLine("--------------------------------------------------------------------------------");
            writer.WriteLine("0x{0,8:X8}:       data_types_cnt                  0x{1,4:X4}", currentOffset, dataType);
            // A count of zero prints only the headings and consumes just the 2-byte count.
            for (int i = 0; i < dataType; i++)
            {
                writer.WriteLine("--------------------------------------------------------------------------------");
                writer.WriteLine("0x{0,8:X8}:       node_id                         0x{1,8:X8}", offset, UexLogUtility.ReadDataUInt32(stream, ref offset));
                // Reads the 4-byte browse-name offset, prints the name it points to and leaves the
                // stream just past the offset.
                UexLogUtility.LogBrowseNameOffset(writer, stream, ref offset, OffsetAddressSpaceParameter);
            }
            writer.WriteLine("--------------------------------------------------------------------------------");
        }

        /// <summary>
        /// UEX ファイルのFBタイプのパラメータをログに出力します
        /// </summary>
        /// <param name="writer">ログファイルに書き込むための StreamWriter インスタンス</param>
        /// <param name="stream">対象とする UEX ファイルの MemoryStream</param>
        /// <param name="offset">ストリームの読み取りを開始するオフセット</param>
        private void LogFbTypes(StreamWriter writer, MemoryStream stream, ref UInt32 offset)
        {
            UInt32 currentOffset = offset;

            // FB type records share the POU layout, so LogPOUs reads them.
            UInt16 fbTypeNum = UexLogUtility.ReadDataUInt16(stream, ref offset);
            writer.WriteLine("FB_TYPES");
            writer.WriteLine("--------------------------------------------------------------------------------");
            writer.WriteLine("0x{0,8:X8}:       fb_types_cnt                    0x{1,4:X4}", currentOffset, fbTypeNum);
            // LogPOUs prints the closing rule itself, so none follows here.
            LogPOUs(writer, stream, ref offset, fbTypeNum);
        }

        /// <summary>
        /// UEX ファイルのリソースのパラメータをログに出力します
        /// </summary>
        /// <param name="writer">ログファイルに書き込むための StreamWriter インスタンス</param>
        /// <param name="stream">対象とする UEX ファイルの MemoryStream</param>
        /// <param name="offset">ストリームの読み取りを開始するオフセット</param>
        private void LogResources(StreamWriter writer, MemoryStream stream, ref UInt32 offset)
        {
            UInt32 currentOffset = offset;
            // Each resource record is 14 bytes: node_id, browse-name offset, a UInt16 count and a
            // UInt32 offset. The offset is printed but not followed.
            UInt16 resourceNum = UexLogUtility.ReadDataUInt16(stream, ref offset);
            writer.WriteLine("RESOURCES");
            writer.WriteLine("--------------------------------------------------------------------------------");
            writer.WriteLine("0x{0,8:X8}:       resources_cnt                   0x{1,4:X4}", currentOffset, resourceNum);
            // Records follow each other with no gap; with resources_cnt 2 the section is 2 + 2 ×
            // 14 = 30 bytes.
            for (int i = 0; i < resourceNum; i++)
            {
                writer.WriteLine("--------------------------------------------------------------------------------");
                writer.WriteLine("0x{0,8:X8}:       node_id                         0x{1,8:X8}", offset, UexLogUtility.ReadDataUInt32(stream, ref offset));
                UexLogUtility.LogBrowseNameOffset(writer, stream, ref offset, OffsetAddressSpaceParameter);
                writer.WriteLine("0x{0,8:X8}:       numof_programs                  0x{1,4:X4}", offset, UexLogUtility.ReadDataUInt16(stream, ref offset));
                writer.WriteLine("0x{0,8:X8}:       programs_offset                 0x{1,8:X8}", offset, UexLogUtility.ReadDataUInt32(stream, ref offset));
            }
            writer.WriteLine("--------------------------------------------------------------------------------");
        }

        /// <summary>
        /// UEX ファイルのプログラムのパラメータをログに出力します
        /// </summary>
        /// <param name="writer">ログファイルに書き込むための StreamWriter インスタンス</param>
        /// <param name="stream">対象とする UEX ファイルの MemoryStream</param>
        /// <param name="offset">ストリームの読み取りを開始するオフセット</param>
        private void LogPrograms(StreamWriter writer, MemoryStream stream, ref UInt32 offset)
        {
            UInt32 currentOffset = offset;
            // Programs use the same 20-byte record as FB types.
            UInt16 programsNum = UexLogUtility.ReadDataUInt16(stream, ref offset);
            writer.WriteLine("PROGRAMS");
            writer.WriteLine("--------------------------------------------------------------------------------");
            writer.WriteLine("0x{0,8:X8}:       programs_cnt                    0x{1,4:X4}", currentOffset, programsNum);
            LogPOUs(writer, stream, ref offset, programsNum);
        }

        /// <summary>
        /// UEX ファイルのグローバル変数のパラメータをログに出力します
        /// </summary>
        /// <param name="writer">ログファイルに書き込むための StreamWriter インスタンス</param>
        /// <param name="stream">対象とする UEX ファイルの MemoryStream</param>
        /// <param name="offset">ストリームの読み取りを開始するオフセット</param>
        private void LogGlobalVars(StreamWriter writer, MemoryStream stream, ref UInt32 offset)
        {
            UInt32 currentOffset = offset;
            // Global and local variables share the 42-byte record read by LogVariables.
            UInt16 globalVarsNum = UexLogUtility.ReadDataUInt16(stream, ref offset);
            writer.WriteLine("GLOBAL_VARS");
            writer.WriteLine("--------------------------------------------------------------------------------");
            writer.WriteLine("0x{0,8:X8}:       global_vars_cnt                 0x{1,4:X4}", currentOffset, globalVarsNum);
            LogVariables(writer, stream, ref offset, globalVarsNum);
        }

        /// <summary>
        /// UEX ファイルのローカル変数のパラメータをログに出力します
        /// </summary>
        /// <param name="writer">ログファイルに書き込むための StreamWriter インスタンス</param>
        /// <param name="stream">対象とする UEX ファイルの MemoryStream</param>
        /// <param name="offset">ストリームの読み取りを開始するオフセット</param>
        private void LogVars(StreamWriter writer, MemoryStream stream, ref UInt32 offset)
        {
            UInt32 currentOffset = offset;
            // Same record layout as GLOBAL_VARS; only the heading and count label differ.
            UInt16 varsNum = UexLogUtility.ReadDataUInt16(stream, ref offset);
            writer.WriteLine("VARS");
            writer.WriteLine("--------------------------------------------------------------------------------");
            writer.WriteLine("0x{0,8:X8}:       vars_cnt                        0x{1,4:X4}", currentOffset, varsNum);
            LogVariables(writer, stream, ref offset, varsNum);
        }

        /// <summary>
        /// UEX ファイルのグローバルFBのパラメータをログに出力します
        /// </summary>
        /// <param name="writer">ログファイルに書き込むための StreamWriter インスタンス</param>
        /// <param name="stream">対象とする UEX ファイルの MemoryStream</param>
        /// <param name="offset">ストリームの読み取りを開始するオフセット</param>
        private void LogGlobalFbs(StreamWriter writer, MemoryStream stream, ref UInt32 offset)
        {
            UInt32 currentOffset = offset;
            // Global and local FB instances share the 24-byte record read by LogFbs.
            UInt16 globalFbNum = UexLogUtility.ReadDataUInt16(stream, ref offset);
            writer.WriteLine("GLOBAL_FBS");
            writer.WriteLine("--------------------------------------------------------------------------------");
            writer.WriteLine("0x{0,8:X8}:       global_fbs_cnt                  0x{1,4:X4}", currentOffset, globalFbNum);
            LogFbs(writer, stream, ref offset, globalFbNum);
        }

        /// <summary>
        /// UEX ファイルのローカルFBのパラメータをログに出力します
        /// </summary>
        /// <param name="writer">ログファイルに書き込むための StreamWriter インスタンス</param>
        /// <param name="stream">対象とする UEX ファイルの MemoryStream</param>
        /// <param name="offset">ストリームの読み取りを開始するオフセット</param>
        private void LogLocalFbs(StreamWriter writer, MemoryStream stream, ref UInt32 offset)
        {
            UInt32 currentOffset = offset;
            // Same record layout as GLOBAL_FBS; only the heading and count label differ.
            UInt16 localFbNum = UexLogUtility.ReadDataUInt16(stream, ref offset);
            writer.WriteLine("FBS");
            writer.WriteLine("--------------------------------------------------------------------------------");
            writer.WriteLine("0x{0,8:X8}:       fbs_cnt                         0x{1,4:X4}", currentOffset, localFbNum);
            LogFbs(writer, stream, ref offset, localFbNum);
        }

        /// <summary>
        /// 引数で指定されたストリーム上の ADDRESS テーブルの情報をログに出力します
        /// </summary>
        private void LogAddress(StreamWriter writer, MemoryStream stream, ref UInt32 offset, UInt32 offsetAddress, UInt32 offsetDataBlock, UInt32 offsetNames)
        {
            // ADDRESS テーブルが存在するなら、ADDRESS テーブルの終端を計算し、すべてのエントリを出力する
            if (offsetAddress != 0)
            {
                // The ADDRS table ends where the next present table begins: BLOCKS if its offset
                // is nonzero, otherwise NAMES.
                UInt32 endOffsetAddress = offsetDataBlock != 0 ? offsetDataBlock : offsetNames;
                // Each entry is 20 bytes (1 + 1 + 4 + 4 + 1 + 1 + 2 + 4 + 2). Example:
                // offsetAddress 0x200 and offsetDataBlock 0x264 give 0x64 / 20 = 5 entries;
                // integer division drops any remainder.
                UInt32 numAddressTableEntries = (endOffsetAddress - offsetAddress) / 20;

                writer.WriteLine("ADDRS");
                // Entries are read sequentially from the current offset, which at this point
                // should equal offsetAddress after the FBS section.
                for (int i = 0; i < numAddressTableEntries; i++)
                {
                    writer.WriteLine("--------------------------------------------------------------------------------");
                    writer.WriteLine("0x{0,8:X8}:       ucDevCode                       {1,2:X2}", offset, UexLogUtility.ReadDataByte(stream, ref offset));
                    writer.WriteLine("0x{0,8:X8}:       ucExtCode                       {1,2:X2}", offset, UexLogUtility.ReadDataByte(stream, ref offset));
                    writer.WriteLine("0x{0,8:X8}:       dwDevNo                         0x{1,8:X8}", offset, UexLogUtility.ReadDataUInt32(stream, ref offset));    // デバイス番号       Device number
                    writer.WriteLine("0x{0,8:X8}:       dwExtNo                         0x{1,8:X8}", offset, UexLogUtility.ReadDataUInt32(stream, ref offset));    // 拡張デバイス番号   Extended device number
                    // The two single bytes here and the UInt16 after them fill the entry to the
                    // 20-byte size used in the count above.
                    writer.WriteLine("0x{0,8:X8}:       bit_within_word                 {1,2:X2}", offset, UexLogUtility.ReadDataByte(stream, ref offset));
                    writer.WriteLine("0x{0,8:X8}:       string_length                   {1,2:X2}", offset, UexLogUtility.ReadDataByte(stream, ref offset));
                    writer.WriteLine("0x{0,8:X8}:       max_age                         0x{1,4:X4}", offset, UexLogUtility.ReadDataUInt16(stream, ref offset));
                    // Logged as stored; the value is not followed into BLOCKS.
                    writer.WriteLine("0x{0,8:X8}:       block_offset                    0x{1,8:X8}", offset, UexLogUtility.ReadDataUInt32(stream, ref offset));
                    writer.WriteLine("0x{0,8:X8}:       offset_in_block                 0x{1,4:X4}", offset, UexLogUtility.ReadDataUInt16(stream, ref offset));
                }
                writer.WriteLine("--------------------------------------------------------------------------------");
            }
        }

        /// <summary>
        /// 引数で指定されたストリーム上の BLOCK_ADDR テーブルの情報をログに出力します
        /// </summary>
        private void LogDataBlock(StreamWriter writer, MemoryStream stream, ref UInt32 offset, UInt32 offsetDataBlock, UInt32 offsetNames)
        {
            // BLOCK_ADDR テーブルが存在するなら、第1ブロック以上のすべてのブロックを出力する
            if (offsetDataBlock != 0)
            {
                // 第1ブロックを出力
                writer.WriteLine("BLOCKS");
                // A do-while reads at least one block once the table exists; the loop repeats
                // while offset stays below offsetNames - 1, so blocks are read back to back up to
                // the NAMES table.
                do
                {
                    writer.WriteLine("--------------------------------------------------------------------------------");
                    writer.WriteLine("0x{0,8:X8}:       ucDevCode                       {1,2:X2}", offset, UexLogUtility.ReadDataByte(stream, ref offset));
                    writer.WriteLine("0x{0,8:X8}:       ucExtCode                       {1,2:X2}", offset, UexLogUtility.ReadDataByte(stream, ref offset));
                    writer.WriteLine("0x{0,8:X8}:       dwDevNo                         0x{1,8:X8}", offset, UexLogUtility.ReadDataUInt32(stream, ref offset));     // デバイス番号       Device number
                    writer.WriteLine("0x{0,8:X8}:       dwExtNo                         0x{1,8:X8}", offset, UexLogUtility.ReadDataUInt32(stream, ref offset));     // 拡張デバイス番号   Extended device number
                    // A block has 12 bytes of device fields before var_cnt, then 2 for var_cnt and
                    // 4 per entry; var_cnt 3 gives 12 + 2 + 12 = 26 bytes.
                    writer.WriteLine("0x{0,8:X8}:       device_cnt                      0x{1,4:X4}", offset, UexLogUtility.ReadDataUInt16(stream, ref offset));
                    // Saved before the read so the count is printed at its own address.
                    UInt32 varNumberPosition = offset;
                    // Kept in a variable because it both gets printed and bounds the loop below.
                    UInt16 var_cnt = UexLogUtility.ReadDataUInt16(stream, ref offset);
                    writer.WriteLine("0x{0,8:X8}:       var_cnt                         0x{1,4:X4}", varNumberPosition, var_cnt);
                    for (int i = 0; i < var_cnt; ++i)
                    {
                        // Each entry is a 4-byte offset to a variable record; the helper prints
                        // that variable's browse name without moving the sequential read position.
                        UexLogUtility.LogDataBlockVarOffset(writer, stream, ref offset, OffsetAddressSpaceParameter);
                    }
                }
                while (offset < offsetNames - 1);
                writer.WriteLine("--------------------------------------------------------------------------------");
            }
        }

        /// <summary>
        /// 引数で指定されたストリーム上の NAMES テーブルの情報をログに出力します
        /// </summary>
        private void LogNames(StreamWriter writer, MemoryStream stream, ref UInt32 offset, UInt32 offsetNames, UInt32 offsetTypeDict)
        {
            // NAMES テーブルが存在するなら、文字列出力を開始する
            if (offsetNames != 0)
            {
                writer.WriteLine("NAMES");
                writer.WriteLine("--------------------------------------------------------------------------------");
                // NAMES テーブルの終端までループ
                Byte lastRead;
                // Reads zero-terminated names one after another; a name is printed only if its
                // last byte is not 0xFF.
                do
                {
                    // Address of the name's first byte, printed with it.
                    UInt32 stringPosition = offset;
                    // A new list per name, so bytes of earlier names are never repeated.
                    List<Byte> readBytes = new List<Byte>();
                    // 各文字列の終端までループ
                    do
                    {
                        lastRead = UexLogUtility.ReadDataByte(stream, ref offset);
                        readBytes.Add(lastRead);
                    } while ((offset < stream.Length - 1) && (lastRead != 0) && (lastRead != 0xFF)); // 文字列の終端、ストリームの終端、もしくは最終文字列の終端文字が見つかるまで
                    if (lastRead != 0xFF) // 最終文字列の終端文字でないとき
                    {
                        writer.WriteLine("0x{0,8:X8}:       Name                            {1}", stringPosition, Encoding.UTF8.GetString(readBytes.ToArray()));
                    }
                }
                while (((offsetTypeDict == 0) || (offset < offsetTypeDict - 1)) && ((offsetTypeDict != 0) || ((offset < stream.Length - 1) && (lastRead != 0xFF))));
                writer.WriteLine("--------------------------------------------------------------------------------");
                // The counter and stream.Position are stepped back together so they stay in step
                // and LogPadding reads that byte again.
                if (lastRead == 0xFF)
                {
                    // 最終文字列の終端文字はパディングに含まれているので、カーソルを後ろに戻しておく
                    offset--;
                    stream.Position--;
                }
            }
        }

        /// <summary>
        /// 引数で指定されたストリーム上の TYPE_DICT テーブルの情報をログに出力します
        /// </summary>
        private void LogTypeDict(StreamWriter writer, MemoryStream stream, ref UInt32 offset, UInt32 offsetTypeDict)
        {
            // TYPE_DICT テーブルが存在するなら、出力を開始する
            if (offsetTypeDict != 0)
            {
                writer.WriteLine("TYPE_DICT");
                writer.WriteLine("--------------------------------------------------------------------------------");
                Byte lastRead;
                // Address of the first TYPE_DICT byte, printed with the string.
                UInt32 stringPosition = offset;
                List<Byte> readBytes = new List<Byte>();
                // NULL 文字もしくは EOF が出るまでループ
                do
                {
                    // All bytes up to the first zero, or until offset reaches stream.Length - 1,
                    // are logged as one string.
                    lastRead = UexLogUtility.ReadDataByte(stream, ref offset);
                    readBytes.Add(lastRead);
                } while ((offset < stream.Length - 1) && (lastRead != 0));
                writer.WriteLine("0x{0,8:X8}:       TYPE_DICT                       {1}", stringPosition, Encoding.UTF8.GetString(readBytes.ToArray()));
                writer.WriteLine("--------------------------------------------------------------------------------");
            }
        }

        /// <summary>
        /// 引数に渡された情報から、パディングの情報をログに出力します
        /// </summary>
        /// <param name="writer">書き込み先のストリーム</param>
        /// <param name="stream">対象となるストリーム</param>
        /// <param name="offset">対象となるストリームのカーソル位置</param>
        private void LogPadding(StreamWriter writer, MemoryStream stream, ref UInt32 offset)
        {
            writer.WriteLine("Padding");
            writer.WriteLine("--------------------------------------------------------------------------------");
            // Alignment is judged by stream.Position, the absolute position, not by offset. An odd
            // position takes one byte; then a position of 2 mod 4 takes a UInt16. Example: 0x1A1
            // reads a byte to 0x1A2 and two more to 0x1A4; 0x1A3 reads one byte and stops at
            // 0x1A4.
            if ((stream.Position % 2) != 0)
            {
                writer.WriteLine("0x{0,8:X8}:       Full word padding               {1,2:X2}", offset, UexLogUtility.ReadDataByte(stream, ref offset));
            }
            // Checked after the first step, so an odd position can take both the byte and the
            // UInt16.
            if ((stream.Position % 4) != 0)
            {
                writer.WriteLine("0x{0,8:X8}:       2 words padding                 0x{1,4:X4}", offset, UexLogUtility.ReadDataUInt16(stream, ref offset));
            }
            writer.WriteLine("--------------------------------------------------------------------------------");
            writer.WriteLine("End of Parameter block");
            writer.WriteLine("--------------------------------------------------------------------------------");
            // The parameter section ends with a 4-byte marker read straight after any padding.
            writer.WriteLine("0x{0,8:X8}:       End of parameter                0x{1,8:X8}", offset, UexLogUtility.ReadDataUInt32(stream, ref offset));
            writer.WriteLine("--------------------------------------------------------------------------------");
        }

        /// <summary>
        /// 引数に渡された情報から、POU ノードの情報を指定の数だけログに出力します
        /// </summary>
        /// <param name="writer">書き込み先のストリーム</param>
        /// <param name="stream">対象となるストリーム</param>
        /// <param name="offset">対象となるストリームのカーソル位置</param>
        /// <param name="count">読み込む POU ノードの数</param>
        private void LogPOUs(StreamWriter writer, MemoryStream stream, ref UInt32 offset, Int32 count)
        {
            // Each POU record is 20 bytes: node_id, browse-name offset, then a count and offset
            // pair for component FBs and another for component variables. The component offsets
            // are printed, not followed.
            for (int i = 0; i < count; ++i)
            {
                writer.WriteLine("--------------------------------------------------------------------------------");
                writer.WriteLine("0x{0,8:X8}:       node_id                         0x{1,8:X8}", offset, UexLogUtility.ReadDataUInt32(stream, ref offset));
                UexLogUtility.LogBrowseNameOffset(writer, stream, ref offset, OffsetAddressSpaceParameter);
                writer.WriteLine("0x{0,8:X8}:       numof_component_fbs             0x{1,4:X4}", offset, UexLogUtility.ReadDataUInt16(stream, ref offset));
                writer.WriteLine("0x{0,8:X8}:       component_fbs_offset            0x{1,8:X8}", offset, UexLogUtility.ReadDataUInt32(stream, ref offset));
                writer.WriteLine("0x{0,8:X8}:       numof_component_vars            0x{1,4:X4}", offset, UexLogUtility.ReadDataUInt16(stream, ref offset));
                writer.WriteLine("0x{0,8:X8}:       component_vars_offset           0x{1,8:X8}", offset, UexLogUtility.ReadDataUInt32(stream, ref offset));
            }
            // Printed even when count is zero, closing the section opened by the caller.
            writer.WriteLine("--------------------------------------------------------------------------------");
        }

        /// <summary>
        /// 引数に渡された情報から、FB ノードの情報を指定の数だけログに出力します
        /// </summary>
        /// <param name="writer">書き込み先のストリーム</param>
        /// <param name="stream">対象となるストリーム</param>
        /// <param name="offset">対象となるストリームのカーソル位置</param>
        /// <param name="count">読み込む FB ノードの数</param>
        private void LogFbs(StreamWriter writer, MemoryStream stream, ref UInt32 offset, Int32 count)
        {
            // Same as a POU record plus FB_type_node_id, 24 bytes in all.
            for (int i = 0; i < count; ++i)
            {
                writer.WriteLine("--------------------------------------------------------------------------------");
                writer.WriteLine("0x{0,8:X8}:       node_id                         0x{1,8:X8}", offset, UexLogUtility.ReadDataUInt32(stream, ref offset));
                UexLogUtility.LogBrowseNameOffset(writer, stream, ref offset, OffsetAddressSpaceParameter);
                writer.WriteLine("0x{0,8:X8}:       numof_component_fbs             0x{1,4:X4}", offset, UexLogUtility.ReadDataUInt16(stream, ref offset));
                writer.WriteLine("0x{0,8:X8}:       component_fbs_offset            0x{1,8:X8}", offset, UexLogUtility.ReadDataUInt32(stream, ref offset));
                writer.WriteLine("0x{0,8:X8}:       numof_component_vars            0x{1,4:X4}", offset, UexLogUtility.ReadDataUInt16(stream, ref offset));
                writer.WriteLine("0x{0,8:X8}:       component_vars_offset           0x{1,8:X8}", offset, UexLogUtility.ReadDataUInt32(stream, ref offset));
                // The field that makes this record 4 bytes longer than a POU record.
                writer.WriteLine("0x{0,8:X8}:       FB_type_node_id                 0x{1,8:X8}", offset, UexLogUtility.ReadDataUInt32(stream, ref offset));
            }
            writer.WriteLine("--------------------------------------------------------------------------------");
        }

        /// <summary>
        /// 引数に渡された情報から、変数ノードの情報を指定の数だけログに出力します
        /// </summary>
        /// <param name="writer">書き込み先のストリーム</param>
        /// <param name="stream">対象となるストリーム</param>
        /// <param name="offset">対象となるストリームのカーソル位置</param>
        /// <param name="count">読み込む変数ノードの数</param>
        private void LogVariables(StreamWriter writer, MemoryStream stream, ref UInt32 offset, Int32 count)
        {
            // Each variable record is 42 bytes: 4 + 4 + 1 + 2 + 4 + 4 + 4 + 4 + 4 + 1 + 2 + 4 + 4.
            // Its browse-name offset sits 4 bytes in, which is why LogDataBlockVarOffset adds 4 to
            // a var_offset.
            for (int i = 0; i < count; ++i)
            {
                writer.WriteLine("--------------------------------------------------------------------------------");
                writer.WriteLine("0x{0,8:X8}:       node_id                         0x{1,8:X8}", offset, UexLogUtility.ReadDataUInt32(stream, ref offset));
                UexLogUtility.LogBrowseNameOffset(writer, stream, ref offset, OffsetAddressSpaceParameter);
                // Single-byte fields print as two hex digits without the 0x prefix, as elsewhere
                // in this log.
                writer.WriteLine("0x{0,8:X8}:       var_info                        {1,2:X2}", offset, UexLogUtility.ReadDataByte(stream, ref offset));
                writer.WriteLine("0x{0,8:X8}:       datatype_ns_idx                 0x{1,4:X4}", offset, UexLogUtility.ReadDataUInt16(stream, ref offset));
                writer.WriteLine("0x{0,8:X8}:       datatype_node_id                0x{1,8:X8}", offset, UexLogUtility.ReadDataUInt32(stream, ref offset));
                writer.WriteLine("0x{0,8:X8}:       value_rank                      0x{1,8:X8}", offset, UexLogUtility.ReadDataUInt32(stream, ref offset));
                writer.WriteLine("0x{0,8:X8}:       array_size_dim_1                0x{1,8:X8}", offset, UexLogUtility.ReadDataUInt32(stream, ref offset));
                writer.WriteLine("0x{0,8:X8}:       array_size_dim_2                0x{1,8:X8}", offset, UexLogUtility.ReadDataUInt32(stream, ref offset));
                writer.WriteLine("0x{0,8:X8}:       array_size_dim_3                0x{1,8:X8}", offset, UexLogUtility.ReadDataUInt32(stream, ref offset));
                writer.WriteLine("0x{0,8:X8}:       access_level                    {1,2:X2}", offset, UexLogUtility.ReadDataByte(stream, ref offset));
                writer.WriteLine("0x{0,8:X8}:       numof_components                0x{1,4:X4}", offset, UexLogUtility.ReadDataUInt16(stream, ref offset));
                writer.WriteLine("0x{0,8:X8}:       component_vars_offset           0x{1,8:X8}", offset, UexLogUtility.ReadDataUInt32(stream, ref offset));
                // Last field of the record; the next record or section starts right after it.
                writer.WriteLine("0x{0,8:X8}:       address_offset                  0x{1,8:X8}", offset, UexLogUtility.ReadDataUInt32(stream, ref offset));
            }
            writer.WriteLine("--------------------------------------------------------------------------------");
        }
    }
}

/*
 * Reads fixed-width values and zero-terminated names from an in-memory UEX image for the log
 * writer. Each Read method returns one value and adds its width in bytes to an offset that the
 * caller passes by ref, so the caller can print the address of every field it reads. That offset
 * is a plain counter kept beside the stream, not taken from stream.Position. The two Log methods
 * read a 4-byte offset at the current position, jump to the name it refers to inside the parameter
 * section, write one log line and restore the stream position so sequential reading resumes where
 * it stopped.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Uex
{
    /// <summary>
    /// UEX ファイルのログ出力で用いるメソッドを集めたクラスです。
    /// </summary>
    internal class UexLogUtility
    {
        /// <summary>
        /// 引数で渡されたストリームから読み出しを行い、読み出したバイト数に応じてオフセットを加算し
        /// 読み込んだ1バイトの情報を返します。
        /// </summary>
        /// <param name="stream">読み出しを行うストリーム</param>
        /// <param name="offset">読み出しの開始位置</param>
        /// <returns>ストリームから読み出したデータ</returns>
        public static Byte ReadDataByte(MemoryStream stream, ref UInt32 offset)
        {
            // The counter grows by the field width and the stream by one byte, so the two stay in
            // step as long as every read goes through these helpers.
            offset = offset + 1;
            return (Byte)stream.ReadByte();
        }

        /// <summary>
        /// 引数で渡されたストリームから読み出しを行い、読み出したバイト数に応じてオフセットを加算し
        /// 読み込んだ2バイトの情報を返します。
        /// </summary>
        /// <param name="stream">読み出しを行うストリーム</param>
        /// <param name="offset">読み出しの開始位置</param>
        /// <returns>ストリームから読み出したデータ</returns>
        public static UInt16 ReadDataUInt16(MemoryStream stream, ref UInt32 offset)
        {
            offset = offset + 2;
            Byte[] result = new Byte[2];
            // BitConverter decodes in the host's byte order; on a little-endian host the first
            // byte read becomes the low byte.
            stream.Read(result, 0, 2);
            return BitConverter.ToUInt16(result, 0);
        }

        /// <summary>
        /// 引数で渡されたストリームから読み出しを行い、読み出したバイト数に応じてオフセットを加算し
        /// 読み込んだ4バイトの情報を返します。
        /// </summary>
        /// <param name="stream">読み出しを行うストリーム</param>
        /// <param name="offset">読み出しの開始位置</param>
        /// <returns>ストリームから読み出したデータ</returns>
        public static UInt32 ReadDataUInt32(MemoryStream stream, ref UInt32 offset)
        {
            offset = offset + 4;
            Byte[] result = new Byte[4];
            stream.Read(result, 0, 4);
            return BitConverter.ToUInt32(result, 0);
        }

        /// <summary>
        /// 引数に渡されたストリームの BLOCK_ADDR のデータが格納する変数へのオフセットの読み込めるアドレスにシークし、
        /// 次に影響するように先頭の読み込みオフセットを変更し、変数へのオフセットの記載されていたオフセットと、変数への
        /// オフセットの情報をログに出力します。
        /// </summary>
        /// <param name="writer">出力ログファイルの StreamWriter インスタンス</param>
        /// <param name="stream">読み込む UEX ファイルの MemoryStream</param>
        /// <param name="offset">UEX ファイルの読み込み開始位置</param>
        /// <param name="OffsetAddressSpaceParameter">UEX ファイルにおける Parameter セクションの開始アドレス</param>
        public static void LogDataBlockVarOffset(StreamWriter writer, MemoryStream stream, ref UInt32 offset, UInt32 OffsetAddressSpaceParameter)
        {
            // Saved before the read so the log line shows where var_offset itself sits, not the
            // address that follows it.
            UInt32 currentOffset = offset;
            UInt32 varOffset = ReadDataUInt32(stream, ref offset);
            Int64 currentPosition = stream.Position;
            // var_offset counts from the parameter section start; adding the base turns it into a
            // stream position, and the extra 4 steps over the record's leading node_id onto its
            // browse-name offset. Example: var_offset 0x100 with base 0x78 seeks to 0x17C.
            stream.Position = varOffset + 4 + OffsetAddressSpaceParameter;
            // A throwaway counter, so this side read leaves the caller's offset unchanged.
            UInt32 secondOffset = 0;
            UInt32 browseNameOffset = ReadDataUInt32(stream, ref secondOffset);
            String browseName = ReadBrowseName(stream, browseNameOffset, OffsetAddressSpaceParameter);
            // Back to just after var_offset, so the caller's next sequential read is not disturbed
            // by the side trip.
            stream.Position = currentPosition;
            writer.WriteLine("0x{0,8:X8}:       var_offset                      0x{1,8:X8} ({2})", currentOffset, varOffset, browseName);
        }

        /// <summary>
        /// 引数に渡されたストリームの browseNameOffset が格納する変数へのオフセットの読み込めるアドレスにシークし、
        /// 次に影響するように先頭の読み込みオフセットを変更し、変数へのオフセットの記載されていたオフセットと、変数への
        /// オフセットの情報をログに出力します。
        /// </summary>
        /// <param name="writer">出力ログファイルの StreamWriter インスタンス</param>
        /// <param name="stream">読み込む UEX ファイルの MemoryStream</param>
        /// <param name="offset">UEX ファイルの読み込み開始位置</param>
        /// <param name="OffsetAddressSpaceParameter">UEX ファイルにおける Parameter セクションの開始アドレス</param>
        public static void LogBrowseNameOffset(StreamWriter writer, MemoryStream stream, ref UInt32 offset, UInt32 OffsetAddressSpaceParameter)
        {
            // ReadBrowseName restores the position itself, so the stream ends just past these 4
            // bytes, in step with offset.
            UInt32 currentOffset = offset;
            UInt32 browseNameOffset = ReadDataUInt32(stream, ref offset);
            writer.WriteLine("0x{0,8:X8}:       browse_name_offset              0x{1,8:X8} ({2})", currentOffset, browseNameOffset, ReadBrowseName(stream, browseNameOffset, OffsetAddressSpaceParameter));
        }

        /// <summary>
        /// 引数で渡されたストリームの指定がブラウズ名のオフセットから文字列の読み込みを行い、
        /// 読み込んだ文字列を返します
        /// </summary>
        /// <param name="stream">対象となるストリーム</param>
        /// <param name="browseNameOffset">ストリーム上の文字列のオフセット</param>
        /// <returns>文字列として読み込まれたストリームの情報</returns>
        public static String ReadBrowseName(MemoryStream stream, UInt32 browseNameOffset, UInt32 OffsetAddressSpaceParameter)
        {
            // Saved so the caller's sequential reading resumes right after the string is fetched.
            Int64 currentPos = stream.Position;
            // Example: browse-name offset 0x40 with base 0x78 reads from stream position 0xB8.
            stream.Position = browseNameOffset + OffsetAddressSpaceParameter;
            Byte readByte;
            List<Byte> result = new List<Byte>();
            do
            {
                readByte = (Byte)stream.ReadByte();
                result.Add(readByte);
            } while (readByte != 0);
            stream.Position = currentPos;
            return Encoding.UTF8.GetString(result.ToArray());
        }
    }
}

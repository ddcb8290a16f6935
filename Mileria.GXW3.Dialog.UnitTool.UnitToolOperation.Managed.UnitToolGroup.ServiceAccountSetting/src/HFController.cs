/*
 * Builds, recognises and strips a fixed binary header, and handles a four-byte footer.
 * GetHeaderData joins six fixed byte runs: identifier, header length, blocks 02 to 04 and an end
 * mark. IsSelf checks that a buffer starts with the identifier and length bytes. TrimHeaderData
 * uses that length to drop the header, and TrimFooterCRCData drops the last four bytes. Both
 * change the list they are given and return a copy. The class keeps no state, so its methods can
 * be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.ServiceAccountSetting
{
    public class HFController
    {
        /// <summary>
        /// ヘッダ情報取得
        /// </summary>
        /// <returns></returns>
        public List<byte> GetHeaderData()
        {
            // The calls run in the order the bytes are laid out; sizes 2+2+4+8+68+4 add up to 88,
            // which matches the 0x58 written by GetHeaderByteLength, so TrimHeaderData removes
            // exactly this header.
            List<byte> retArr = new List<byte>();

            retArr.AddRange(GetFileIdentifyInfo());
            retArr.AddRange(GetHeaderByteLength());

            retArr.AddRange(GetHeaderBlockNo02());
            retArr.AddRange(GetHeaderBlockNo03());
            retArr.AddRange(GetHeaderBlockNo04());
            retArr.AddRange(GetHeaderBlockEnd());

            return retArr;
        }

        /// <summary>
        ///  ファイル識別情報取得
        /// </summary>
        /// <returns></returns>
        private List<byte> GetFileIdentifyInfo()
        {
            List<byte> retArr = new List<byte>();

            byte[] setValue = new byte[]{0x80,0x00};

            retArr.AddRange(setValue);

            return retArr;
        }

        /// <summary>
        /// ヘッダのサイズ取得
        /// </summary>
        /// <returns></returns>
        private List<byte> GetHeaderByteLength()
        {
            List<byte> retArr = new List<byte>();

            // Little-endian 0x0058 is 88, the full size of the header GetHeaderData returns;
            // TrimHeaderData reads these two bytes back as the count to drop.
            byte[] setValue = new byte[2] { 0x58, 0x00 };

            retArr.AddRange(setValue);

            return retArr;
        }

        /// <summary>
        /// セキュリティカード対応ファイルの判定
        /// </summary>
        /// <returns></returns>
        public bool IsSelf(byte[] buf)
        {
            bool ret = false;

            // サイズコンペア
            if (4 > buf.Length)
            {
                return ret;
            }

            // These are the identifier and length bytes written by GetFileIdentifyInfo and
            // GetHeaderByteLength, so a header from GetHeaderData begins with them; the guard
            // above returns false for buffers under four bytes before any comparison.
            byte[] formData = new byte[4] { 0x80, 0x00, 0x58, 0x00 };
            CheckerController checkController = new CheckerController();

            ret = checkController.CompareEx(formData, buf);

            return ret;
        }

        /// <summary>
        /// ブロック情報02
        /// </summary>
        /// <returns></returns>
        private List<byte> GetHeaderBlockNo02()
        {
            List<byte> retArr = new List<byte>();

            // Each block begins with its own length as two little-endian bytes, then its block
            // number; here length 4 and number 2, so the block is only this prefix.
            byte[] setValue = new byte[4] { 0x04, 0x00, 0x02, 0x00 };

            retArr.AddRange(setValue);

            return retArr;
        }

        /// <summary>
        /// ブロック情報03
        /// </summary>
        /// <returns></returns>
        private List<byte> GetHeaderBlockNo03()
        {
            List<byte> retArr = new List<byte>();

            // Prefix gives length 8 and block number 3; bytes 4 to 5 stay zero and bytes 6 to 7
            // end up as little-endian 0x0001.
            byte[] setValue = new byte[8] { 0x08, 0x00, 0x03, 0x00, 0x00, 0x00, 0x00,0x00 };

            // 5バイト目からは初期値を入れる
            for (int i = 3; i < (8 - 2); i++)
            {
                setValue[i] = 0x00;
            }

            // 最終2byteは、認証方式情報
            setValue[6] = 0x01;
            setValue[7] = 0x00;
            retArr.AddRange(setValue);

            return retArr;
        }

        /// <summary>
        /// ブロック情報04
        /// </summary>
        /// <returns></returns>
        private List<byte> GetHeaderBlockNo04()
        {
            List<byte> retArr = new List<byte>();

            // Prefix gives length 0x44 = 68 and block number 4; the rest is two zero-filled
            // 32-byte areas, bytes 4 to 35 and 36 to 67, which the loops below zero again.
            byte[] setValue = new byte[68] { 0x44, 0x00, 0x04, 0x00, 0x00, 0x00, 0x00,0x00,0x00, 0x00, 
                0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,
            0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,
            0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,
            0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,
            0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,
            0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00
            };

            // 4バイト目からは初期値を入れる
            for (int i = 4; i < (36 ); i++)
            {
                setValue[i] = 0x00;
            }
            // スクリプトファイル名
            for (int i = 36; i < 68; i++)
            {
                setValue[i] = 0x00;
            }
            retArr.AddRange(setValue);

            return retArr;
        }

        /// <summary>
        /// ヘッダ情報の終了表きを追加
        /// </summary>
        private List<byte> GetHeaderBlockEnd()
        {
            List<byte> retArr = new List<byte>();

            byte[] setValue = new byte[4] { 0xFF, 0xFF, 0xFF, 0xFF };

            retArr.AddRange(setValue);

            return retArr;
        }

        /// <summary>
        /// ヘッダ情報の終了表きをtrim
        /// </summary>
        public List<byte> TrimHeaderData(List<byte> src)
        {
            List<byte> retArr = new List<byte>();

            // Header length is read little-endian from bytes 2 and 3, so 0x58, 0x00 gives 88; src
            // needs at least four bytes and at least that many in total, or an index goes out of
            // range.
            int fileSize = Convert.ToInt32(src[3])<<8;
            fileSize += Convert.ToInt32(src[2]);

            // Removing from the highest index down keeps lower indexes from shifting while the
            // first fileSize bytes go.
            for (int i = fileSize - 1; i >= 0; i--)
            {
                src.RemoveAt(i);
            }

            retArr.AddRange(src);

            return retArr;
        }

        /// <summary>
        /// フッタ生成(新規作成用)
        /// </summary>
        /// <returns></returns>
        public List<byte> GetFooterData()
        {
            List<byte> retArr = new List<byte>();

            byte[] setValue = new byte[4] { 0x00, 0x00, 0xd0, 0x2f };

            retArr.AddRange(setValue);

            return retArr;
        }

        /// <summary>
        /// フッタ情報のCRCをtrim
        /// </summary>
        public List<byte> TrimFooterCRCData(List<byte> src)
        {
            List<byte> retArr = new List<byte>();

            int iMaxCnt = src.Count();

            int cnt = iMaxCnt - 1;
            // Drops the last four bytes, the same size as the footer from GetFooterData; for 10
            // bytes, indexes 9, 8, 7 and 6 go, and fewer than four makes RemoveAt throw.
            for (int i = cnt; i >= (iMaxCnt - 4); i--)
            {
                src.RemoveAt(i);
            }


            retArr.AddRange(src);

            return retArr;
        }

    }
}

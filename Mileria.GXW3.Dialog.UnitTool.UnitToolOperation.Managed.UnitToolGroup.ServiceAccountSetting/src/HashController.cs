/*
 * Hashes the UTF-8 bytes of a string with SHA-256, keeps only the leading part of the 32-byte
 * digest, and compares such truncated digests byte by byte; the string overload hashes its input
 * to the length of the stored list and passes both to the list overload.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.ServiceAccountSetting
{
    class HashController
    {
        /// <summary>
        /// ハッシュ値取得
        /// </summary>
        /// <param name="originalData"></param>
        /// <param name="iMaxByte"></param>
        /// <returns></returns>
        public List<byte> GetHashValue(string originalData, int iMaxByte)
        {
            List<byte> retArr = new List<byte>();

            // 文字列をbyte配列に変換
            byte[] byteArrayData = System.Text.Encoding.UTF8.GetBytes(originalData);

            // 32バイトのSHA256型のハッシュを作成する
            SHA256 hasher = new SHA256CryptoServiceProvider();
            byte[] hashData = hasher.ComputeHash(byteArrayData);

            // Takes the first iMaxByte digest bytes: zero or less gives an empty list, and more
            // than 32 throws.
            for (int i = 0; i < iMaxByte; i++)
            {
                retArr.Add(hashData[i]);
            }

            return retArr;
        }

        /// <summary>
        /// ハッシュ値比較
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dst"></param>
        /// <returns></returns>
        public bool CompareHashValue(List<byte> src,List<byte> dst)
        {
            // Lists of different length are unequal at once; otherwise the loop returns false at
            // the first differing byte.
            if (src.Count != dst.Count)
            {
                return false;
            }

            for (int i = 0; i < src.Count; i++)
            {
                if (src[i] != dst[i])
                {
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// ハッシュ値比較(マスタデータと比べる用)
        /// </summary>
        /// <param name="src"></param>
        /// <param name="originalData"></param>
        /// <returns></returns>
        public bool CompareHashValue(List<byte> src, string originalData)
        {
            // ハッシュ値取得
            List<byte> dst = GetHashValue(originalData, src.Count);

            // The stored hash's length sets the truncation, so a 16-byte stored value is compared
            // with the first 16 bytes of the new digest.
            return CompareHashValue(src, dst);
        }
    }
}

/*
 * Provides stateless checks for the service and account settings: exact equality of strings and
 * byte sequences, prefix equality of byte sequences, and length and character-set checks on text.
 * The byte[] overloads copy their arguments into lists and hand them to the List<byte> versions,
 * so every byte comparison runs through one of two loops. The class has no fields, so its methods
 * can be called in any order on one instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.ServiceAccountSetting
{
    /// <summary>
    /// チェック用コントローラ
    /// </summary>
    public class CheckerController
    {
        #region 比較
        /// <summary>
        /// 比較
        /// </summary>
        /// <param name="src">データ1</param>
        /// <param name="dst">データ2</param>
        /// <returns>比較結果</returns>
        public bool Compare(string src, string dst)
        {
            // 文字列長の比較 
            if (src.Length != dst.Length) {
                // Strings of different length are unequal at once; a null argument throws here
                // because Length is read without a check.
                return false;
            }

            // 文字列の比較
            if (src.CompareTo(dst) != 0) {
                // CompareTo orders by the current culture rather than ordinal code units, and a
                // nonzero result means the strings are treated as different.
                return false;
            }

            // Reached only when the lengths match and CompareTo returned 0.
            return true;
        }

        /// <summary>
        /// 比較
        /// </summary>
        /// <param name="src">データ1</param>
        /// <param name="dst">データ2</param>
        /// <returns>比較結果</returns>
        public bool Compare(List<byte> src, List<byte> dst)
        {
            // 文字列長の比較 
            if (src.Count != dst.Count) {
                // Different counts mean unequal without looking at the contents; two empty lists
                // skip the loop and compare equal.
                return false;
            }

            // 配列の比較
            for (int index = 0; index < src.Count; index++) {
                // Elements are checked in order and the first mismatch ends the scan, e.g. [1,2,3]
                // against [1,9,3] returns false at index 1.
                if (src[index] != dst[index]) {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 比較
        /// </summary>
        /// <param name="src">データ1</param>
        /// <param name="dst">データ2</param>
        /// <returns>比較結果</returns>
        public bool Compare(byte[] src, byte[] dst)
        {
            // Each array is copied into a new list so the List<byte> overload does the work; a
            // null array makes AddRange throw before any comparison.
            List<byte> srcList = new List<byte>();
            srcList.AddRange(src);

            List<byte> dstList = new List<byte>();
            dstList.AddRange(dst);

            return Compare(srcList, dstList);
        }

        /// <summary>
        /// 比較(文字列長)
        /// </summary>
        /// <param name="src">データ1</param>
        /// <param name="dst">データ2</param>
        /// <returns>比較結果</returns>
        public bool CompareEx(List<byte> src, List<byte> dst)
        {
            // Only the first min(src.Count, dst.Count) bytes are compared, so a difference in
            // length alone never makes the result false.
            int compareCount = src.Count;

            if (src.Count > dst.Count) {
                // Shrinking the limit to dst's count keeps dst[index] in range; e.g. src [1,2,3]
                // and dst [1,2] compare two bytes and return true.
                compareCount = dst.Count;
            }

            // 配列の比較
            for (int index = 0; index < compareCount; index++) {
                if (src[index] != dst[index]) {
                    return false;
                }
            }

            // An empty list on either side compares zero bytes and returns true.
            return true;
        }

        /// <summary>
        /// 比較(文字列長)
        /// </summary>
        /// <param name="src">データ1</param>
        /// <param name="dst">データ2</param>
        /// <returns>比較結果</returns>
        public bool CompareEx(byte[] src, byte[] dst)
        {
            // Same copying as the byte[] Compare overload, followed by the prefix comparison of
            // CompareEx.
            List<byte> srcList = new List<byte>();
            srcList.AddRange(src);

            List<byte> dstList = new List<byte>();
            dstList.AddRange(dst);

            return CompareEx(srcList, dstList);
        }

        /// <summary>
        /// 比較
        /// </summary>
        /// <param name="src">データ1</param>
        /// <param name="dst">データ2</param>
        /// <returns>比較結果</returns>
        public bool Compare(byte[] src, List<byte> dst)
        {
            // Only src is copied into a list; dst is passed through as it is.
            List<byte> srcList = new List<byte>();
            srcList.AddRange(src);

            return Compare(srcList, dst);
        }
        #endregion

        #region 文字チェック
        /// <summary>
        /// データの文字数が指定の範囲内か
        /// </summary>
        /// <param name="data">キー値</param>
        /// <param name="iMin">範囲の小さいほうの数値</param>
        /// <param name="iMax">範囲の大きいほうの数値</param>
        /// <returns>true:範囲内の文字数 false:範囲外の文字数</returns>
        public bool IsRange(string data, int iMin, int iMax)
        {
            // Length counts UTF-16 code units, so a character outside the basic plane counts as
            // two.
            int index = data.Length;

            // Both bounds are inclusive: with iMin 1 and iMax 8, lengths 1 and 8 pass while 0 and
            // 9 fail.
            if ((iMin > index) || (iMax < index)) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// データが半角英数字か
        /// </summary>
        /// <param name="data">キー値</param>
        /// <returns>true:半角英数字 false:半角英数字以外</returns>
        public bool IsHalfCharNumber(string data)
        {
            // 半角英数字の完全一致の文字列パターンを表したRegexオブジェクト
            Regex regex = new Regex("^[a-zA-Z0-9]+$");

            // The pattern is anchored at both ends and needs at least one character, so an empty
            // string fails, as does any letter or digit outside ASCII.
            if (!regex.IsMatch(data)) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// データが半角英数字と半角記号か
        /// </summary>
        /// <param name="data">キー値</param>
        /// <returns>true:半角英数字/半角記号 false:半角英数字/半角記号以外</returns>
        public bool IsHalfCharNumberWithSymbol(string data)
        {
            // 半角の空白取り消し
            data = data.Replace(" ", "");

            // 半角英数字/半角記号の完全一致の文字列パターンを表したRegexオブジェクト
            Regex regex = new Regex("^[a-zA-Z0-9!\"#$%&'()\\*\\+,\\-\\./:;<=>?@\\[\\\\\\]^`_{|}~]+$");

            // Every half-width space was removed above, so spaces anywhere, inner ones included,
            // are accepted; a string of only spaces becomes empty and fails the one-or-more
            // pattern.
            if (!regex.IsMatch(data)) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// データが半角英数字と半角記号か(前後スペース許可)
        /// </summary>
        /// <param name="data">キー値</param>
        /// <returns>true:半角英数字/半角記号 false:半角英数字/半角記号以外</returns>
        public bool IsHalfCharNumberWithSymbolEx(string data)
        {
            // 前後の半角空白取り消し
            data = data.Trim(' ');

            // 半角英数字/半角記号の完全一致の文字列パターンを表したRegexオブジェクト
            Regex regex = new Regex("^[a-zA-Z0-9!\"#$%&'()\\*\\+\\-\\./:;<=>?@\\[\\\\\\]^`_{}~]+$");

            // Trim removes only leading and trailing spaces, so an inner space fails here; this
            // symbol set also lacks the comma and the vertical bar that IsHalfCharNumberWithSymbol
            // accepts.
            if (!regex.IsMatch(data)) {
                return false;
            }

            return true;
        }
        #endregion
    }
}

/*
 * Compares a required GXW3 version string with the installed version read through
 * SOLNORIADataMachineSetting, and returns SUCCESS when the installed one is the same or newer. The
 * target is split on '.': its first part is parsed as the major number and its second is kept as
 * minor text. Minor versions are compared only when the majors are equal, using the leading digit
 * run of each. Every exception ends as SYSTEM_ERROR.
 */
using System;
using System.Text.RegularExpressions;        
using Mileria.SOLNORIA.Utility;
using System.Diagnostics.CodeAnalysis;

namespace Mileria.SOLNORIA.Common
{
    /// <summary>
    /// GXW3のバージョンを確認するクラス
    /// </summary>
    public static class SOLNORIAVersionChecker
    {
        /// <summary>
        /// Matches runs of non-digits, so splitting on it leaves the leading digits as element 0;
        /// for example, "31A" splits into "31" and an empty string.
        /// </summary>
        private static readonly string REGULAR_EXPRESSION_FORMAT_NONE_NUMERIC = "[^0-9]+";

        /// <summary>
        /// GXW3のバージョンを確認する
        /// </summary>
        /// <param name="strTargetVersion">
        /// チェック対象のバージョン
        /// パラメータの形式はGXW3の仕様に従います
        /// </param>
        /// <returns>
        /// SOLNORIAReturnCode.SUCCESS : 対象GXW3のバージョンがチェック対象のバージョンと同じかそれ以上
        /// SOLNORIAReturnCode.UNSUPPORTED_GXW3_OLD_VERSION : 対象GXW3のバージョンがチェック対象のバージョンより下位
        /// それ以外と例外発生       : システムエラー 
        /// </returns>
        public static uint CheckGXW3Version(string strTargetVersion)
        {
            try
            {
                if (string.IsNullOrEmpty(strTargetVersion) == true)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // 渡されたバージョン情報を数値と文字列に分割
                string[] aryTargetVersion = strTargetVersion.Split('.');
                // Only parts 0 and 1 are read, so a string without '.' such as "2" throws on index
                // 1 and lands in the catch. Any extra parts, as in "2.30.1", are ignored.
                uint uiMajorVersion       = Convert.ToUInt32(aryTargetVersion[0], SOLNORIACultureInfo.CurrentCulture);
                string strMinorVersion    = aryTargetVersion[1];

                // 現在のGXW3のバージョン情報を取得
                uint uiCurrentMajorVersion = 0;
                // A failure to read either installed part is reported as SYSTEM_ERROR, not as an
                // old version.
                if (SOLNORIAReturnCode.SUCCESS != SOLNORIADataMachineSetting.GetGXW3MajorVersion(out uiCurrentMajorVersion))
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                string strCurrentMinorVersion = string.Empty;
                if (SOLNORIAReturnCode.SUCCESS != SOLNORIADataMachineSetting.GetGXW3MinorVersion(out strCurrentMinorVersion))
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // メジャーバージョンの比較      
                if (uiCurrentMajorVersion < uiMajorVersion)
                {   // 現在のGXW3のバージョンの方が古い場合、対象外
                    return SOLNORIAReturnCode.UNSUPPORTED_GXW3_OLD_VERSION;
                }
                else if (uiCurrentMajorVersion == uiMajorVersion)
                {   // メインバージョンが同じ場合、マイナーバージョンの比較

                    // 数値で大小比較できるように、比較対象から数値を抽出
                    string[] aryStrTargetMinorVersion          = Regex.Split(strMinorVersion, REGULAR_EXPRESSION_FORMAT_NONE_NUMERIC);
                    string[] aryCurrentStrTargetMinorVersion   = Regex.Split(strCurrentMinorVersion, REGULAR_EXPRESSION_FORMAT_NONE_NUMERIC);

                    // 異常なマイナーバージョン情報か確認
                    if ((aryStrTargetMinorVersion.Length == 0) ||
                        (aryCurrentStrTargetMinorVersion.Length == 0))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // 数値に変換する
                    uint uiTargetMinorVersion        = Convert.ToUInt32(aryStrTargetMinorVersion[0], SOLNORIACultureInfo.CurrentCulture);
                    // For example, target "2.30" against installed major 2 and minor "31A"
                    // compares 31 with 30 and succeeds. A minor that starts with a letter leaves
                    // element 0 empty, and the conversion then throws.
                    uint uiCurrentTargetMinorVersion = Convert.ToUInt32(aryCurrentStrTargetMinorVersion[0], SOLNORIACultureInfo.CurrentCulture);

                    // 現在のGXW3のマイナーバージョンが小さければ対象外
                    if (uiCurrentTargetMinorVersion < uiTargetMinorVersion)
                    {
                        return SOLNORIAReturnCode.UNSUPPORTED_GXW3_OLD_VERSION;
                    }
                }
            }
            catch
            {
                // Catches parse, index and any other exception alike.
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            // Reached when the installed major is higher, or is equal with an installed minor
            // number at least the target's.
            return SOLNORIAReturnCode.SUCCESS;
        }
    }
}

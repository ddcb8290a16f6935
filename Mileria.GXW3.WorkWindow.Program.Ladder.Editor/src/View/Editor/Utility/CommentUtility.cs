/*
 * Wraps comment text to a maximum number of lines and a per-line byte width, then marks cut-off
 * text with "...". Byte width is measured in the code page of the current resource culture, so in
 * a double-byte code page a double-byte character counts as two bytes. GetCommentString asks
 * GetLengthForShiftJis for the length of the line being built before adding each character.
 */
using System;
using System.Text;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility
{
    /// <summary>
    /// コメント用ステートメントレベルラベル・複数行ラベルで使用するユーティリティクラス。
    /// </summary>
    internal class CommentUtility
    {
        /// <summary>
        /// Neither tab string is read by GetCommentString.
        /// </summary>
        public static string szFourstring = "\t\t\t\t\t\t\t\t";
        public static string szSixstring = "\t\t\t\t\t\t";   //!< (6 * 8 = 48byte)


        #region パブリックメソッド

        /// <summary>
        /// 指定の数で、指定の文字数に整形した文字列を取得する。
        /// </summary>
        /// <param name="target">整形対象の文字列。改行したいところに\r\nを入れること。</param>
        /// <param name="limitRowLine">最大の行数。</param>
        /// <param name="LimitColByte">最大の桁数。</param>
        /// <returns>整形した文字列。</returns>
        internal static string GetCommentString(string target, int limitRowLine,int LimitColByte)
        {
            string[] newLine = { "\r\n" };
            string omited = "...";

            // 格納する改行文字列        
            string result = string.Empty;
            // 現在の行数
            int line = 1;

            // Each \r\n-separated segment starts a new output line. With "a\r\nb\r\nc" and a limit
            // of 2, the third segment finds the limit exceeded, so "a\r\nb..." is returned.
            foreach (string splited in target.Split(newLine, StringSplitOptions.None))
            {
                /* 行数判定処理 */
                if (limitRowLine < line)
                {
                    result += omited;
                    break;
                }

                string toNextLine = string.Empty;
                bool isOmitted = false;
                foreach (char c in splited.ToCharArray())
                {
                    /* 桁数判定処理 */
                    if (LimitColByte <= GetLengthForShiftJis(toNextLine))
                    {
                        result += toNextLine;
                        //　次の行を作る
                        toNextLine = string.Empty;
                        // 行数を増やす
                        line += 1;

                        /* 行数判定処理 */
                        if (limitRowLine < line)
                        {
                            // 末尾の1文字を除く
                            result = result.Substring(0, result.Length - 1);
                            // 省略記号をペタッと付けておしまい
                            result += omited;
                            isOmitted = true;
                            break;
                        }
                        else
                        {
                            result += newLine[0];
                        }
                    }
                    toNextLine += c.ToString();
                }
                if (isOmitted)
                {
                    break;
                }
                result += toNextLine;
                line += 1;
                // The break after a segment is added only while another line is still allowed, so
                // the final permitted line has no trailing \r\n.
                if (limitRowLine >= line)
                {
                    result += newLine[0];
                }
            }

            return result;
        }

        #endregion パブリックメソッド


        #region プライベートメソッド

        /// <summary>
        /// Sjisとして解釈した時のバイト数を求めるプライベート関数。
        /// </summary>
        /// <param name="target">対象の文字列。</param>
        /// <returns>バイト数。</returns>
        private static int GetLengthForShiftJis(string target)
        {
            // AAとか特殊文字がUTF-16では２バイトらしいが、ここではこれを1としたいのでバイトとして取得。
            return System.Text.Encoding.GetEncoding(CodePage.GetCodePageForMS(Singleton<ResourceControllerFactory>.Instance.Create().GetCulture())).GetByteCount(target);
        }

        #endregion プライベートメソッド
    }
}

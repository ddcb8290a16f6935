/*
 * Converts between the tab-separated symbol position string and a MultilineTextPosition.
 * ToMultilineTextPosition takes the PI field with GetPiString and parses it with ParsePi.
 * ToSymbolPosition formats the position with ConvertPiString and wraps it with the element ID and
 * an S flag. The text holds 1-based, six-digit row and column, while the object holds 0-based
 * values and -1 for a missing address, so the two directions add and subtract one. Each of the
 * three steps is virtual, so a derived class can change one part of the format and keep the
 * others.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.AppEnvironment.Managed;

namespace Mileria.GXW3.Controller.SymbolPos.Managed
{
    /// <summary>
    /// 複数行テキスト要素で使用される文字列を、シンボル位置情報に変換する抽象クラスです。
    /// 
    /// このクラスは以下の3つのテンプレートメソッドを公開しています。
    /// 
    /// [ テンプレートメソッド ]
    ///  ・protected virtual string GetPiString(string symbolPosition);
    ///  ・protected virtual string ConvertPiString(MultilineTextPosition position);
    ///  ・protected virtual MultilineTextPosition ParsePi(string pi);
    /// 
    /// 開発者は、文字列のフォーマットが異なるなど、通常の実装と異なる
    /// 動作が必要になった場合にのみ、上記テンプレートメソッドをオーバーライドすることが想定されています。
    /// </summary>
    public abstract class MultilineTextPositionConverterBase : IMultilineTextPositionConverter
    {
        #region 抽象クラスで必須としている実装メソッド

        /// <summary>
        /// インスタンスの製造バージョン
        /// </summary>
        public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion { get { return _instVersion; } }

        /// <summary>
        /// インスタンスで実装するAPIの最低動作バージョン（マニフェストに表記された要素を指す）
        /// </summary>
        public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion { get { return _minAppVersion; } }

        /// <summary>
        /// インスタンスで実装するAPIの最高動作バージョン（マニフェストに表記された要素を指す）
        /// </summary>
        public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion { get { return _maxAppVersion; } }

        /// <summary>
        /// シンボル位置情報から、複数行テキスト要素において必要なシンボル位置の文字列を取得します。
        /// 
        /// PI=～の文字列を返却します。
        /// PIが見つからない場合は、空文字列を返却します。
        /// </summary>
        /// <param name="symbolPosition">シンボル位置情報</param>
        /// <returns>PI文字列</returns>
        protected virtual string GetPiString(string symbolPosition)
        {
            // Only the first tab-separated field that starts with "PI=" is used, and a null
            // symbolPosition throws NullReferenceException at Split.
            var text = symbolPosition.Split('\t').Where(str => str.StartsWith("PI=")).FirstOrDefault();
            if (text == null)
            {
                // An empty PI makes ParsePi return a position with Row and Column -1 and Length 0.
                return string.Empty;
            }

            // Strips the prefix, so "PI=Row=000001,Col=000005,StrLen=000003" yields
            // "Row=000001,Col=000005,StrLen=000003".
            return text.Substring("PI=".Length);
        }

        /// <summary>
        /// 指定されたテキスト位置情報をPI文字列に変換します。
        /// </summary>
        /// <param name="textPosition">テキスト位置情報</param>
        /// <returns>PI文字列</returns>
        protected virtual string ConvertPiString(MultilineTextPosition textPosition)
        {
            // D6は、6桁の10進数で表現するという意味です。
            // 右詰で、先頭ゼロ埋めされます。
            return string.Format("Row={0:D6},Col={1:D6},StrLen={2:D6}", textPosition.Row + 1, textPosition.Column + 1, textPosition.Length);
        }

        /// <summary>
        /// PI文字列を解析し、テキスト位置情報に変換します。
        /// </summary>
        /// <param name="pi">PI文字列</param>
        /// <returns>テキスト位置情報</returns>
        protected virtual MultilineTextPosition ParsePi(string pi)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();

            if (!string.IsNullOrWhiteSpace(pi))
            {
                foreach (var str in pi.Split(','))
                {
                    // Each comma-separated piece must be key=value. A piece without '=' makes
                    // kv[1] throw IndexOutOfRangeException, a repeated key makes Add throw
                    // ArgumentException, and text after a second '=' is not kept.
                    var kv = str.Split('=');
                    dic.Add(kv[0], kv[1]);
                }
            }

            MultilineTextPosition result = new MultilineTextPosition();
            // Row and Column fall to -1 only when nothing was parsed, so a PI holding just StrLen
            // leaves them at 0.
            if (dic.Count == 0)
            {
                // アドレスが無い場合は、アドレス無しを示す-1とする
                result.Row = -1;
                result.Column = -1;
            }

            string value = null;

            // 行
            if (dic.TryGetValue("Row", out value))
            {
                int row = 0;
                // TryParse leaves row at 0 on failure, so a non-numeric Row also ends up as -1,
                // while "000001" gives Row 0.
                int.TryParse(value, out row);
                // アドレスは1ベースだが、内部アドレスは0ベースなので、内部アドレスに合わせる
                result.Row = row - 1;
            }

            // 列
            if (dic.TryGetValue("Col", out value))
            {
                int col = 0;
                int.TryParse(value, out col);
                // アドレスは1ベースだが、内部アドレスは0ベースなので、内部アドレスに合わせる
                result.Column = col - 1;
            }

            // 文字列長
            if (dic.TryGetValue("StrLen", out value))
            {
                int len = 0;
                int.TryParse(value, out len);
                // Length is stored as written, with no base shift, so StrLen=000003 gives 3.
                result.Length = len;
            }

            return result;
        }

        public virtual MultilineTextPosition ToMultilineTextPosition(string symbolPosition)
        {
            var pi = GetPiString(symbolPosition);

            return ParsePi(pi);
        }

        /// <summary>
        /// For elementId 12 and Row 0, Column 4, Length 3, the result is ID=12,
        /// PI=Row=000001,Col=000005,StrLen=000003 and S=1, joined by tabs. A Length of 0 gives S=0.
        /// Parsing this with ToMultilineTextPosition returns the same Row, Column and Length, and a
        /// Row of -1 is written as 000000 and comes back as -1.
        /// </summary>
        public virtual string ToSymbolPosition(MultilineTextPosition textPosition, ulong elementId)
        {
            // S は 0:なし、1:あり
            
            string result = string.Format("ID={0}\tPI={1}\tS={2}", elementId, ConvertPiString(textPosition), textPosition.Length == 0 ? 0 : 1);

            return result;
        }
        #endregion

        /// <summary>
        /// Default-constructed versions returned by InstanceVersion, MinAppVersion and
        /// MaxAppVersion; being protected, a derived class can assign its own.
        /// </summary>
        protected Mileria.GXW3.AppEnvironment.Managed.Version _instVersion = new Mileria.GXW3.AppEnvironment.Managed.Version();
        protected Mileria.GXW3.AppEnvironment.Managed.Version _minAppVersion = new Mileria.GXW3.AppEnvironment.Managed.Version();
        protected Mileria.GXW3.AppEnvironment.Managed.Version _maxAppVersion = new Mileria.GXW3.AppEnvironment.Managed.Version();
    }
}

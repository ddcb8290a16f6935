/*
 * Source span for compiler diagnostics, made of a start offset, line, column and length, built
 * from a GOLD parser token or copied from another span. SetLast stretches a span so that it ends
 * where another one ends. Add and Marge build a new covering span without changing their inputs,
 * with Marge first ordering the two spans by start offset. haveWS only affects the ToString text
 * and is not carried over by the copy constructor.
 */
using System;
using com.calitha.goldparser;
using Mileria.GXW3.Domain.Managed.Lang.St;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker
{
    /// <summary>
    /// コンパイル片場所情報
    /// </summary>
    public class Location: StLocation
    {
        public bool haveWS;

        /// <summary>
        /// 空白行解析用コンストラクタ
        /// </summary>
        public Location()
            : base(0, 0, 0, 0)
        {

        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="location">コピー元の位置情報</param>
        public Location(Location location)
            : base(location.From, location.Line, location.Column, location.Length)
        {

        }

        /// <summary>
        /// 　コンストラクタ
        /// </summary>
        /// <param name="location"></param>
        /// <param name="text"></param>
        public Location(com.calitha.goldparser.Location location, string text)
            : base(location.Position, location.LineNr, location.ColumnNr, text.Length)
        {
        }

        /// <summary>
        /// 末尾情報の設定
        /// </summary>
        /// <param name="last">末尾情報</param>
        /// 
        public void SetLast(Location last)
        {
            // Length runs from this start to the end of last, e.g. From 10 with last at From 20
            // and Length 5 gives Length 15, ending at offset 25.
            Length = last.From - From + last.Length;
        }

        /// <summary>
        /// 二つの位置情報を連結する
        /// </summary>
        /// <param name="loc1">先頭側の位置</param>
        /// <param name="loc2">後尾側の位置</param>
        /// <returns>連結した位置情報</returns>
        /// 
        public static Location Marge(Location loc1, Location loc2)
        {
            // When both spans start at the same offset, loc2 becomes the copy and the result takes
            // loc1's length.
            if (loc1.From >= loc2.From)
            {
                return Location.Add(loc2, loc1);
            }
            else
            {
                return Location.Add(loc1, loc2);
            }
        }

        /// <summary>
        /// 二つの文字位置情報を追加する
        /// </summary>
        /// <param name="start">先頭側の位置</param>
        /// <param name="end">後尾側の位置</param>
        /// <returns>加算した位置情報</returns>
        public static Location Add(Location start, Location end)
        {
            // Copies start so the caller's span is not modified; the copy's haveWS is false.
            var place = new Location(start);
            place.SetLast(end);
            return place;
        }

        public override String ToString()
        {
            return "StLoc(" + From.ToString() + "," + Line.ToString() + "," + Column.ToString() + "," + Length.ToString() + ")" + (haveWS?"ws":"");
        }
    }
}

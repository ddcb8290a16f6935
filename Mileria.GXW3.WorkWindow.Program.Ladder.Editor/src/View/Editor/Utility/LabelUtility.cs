/*
 * Shortens a label name to fit a drawing area according to a label-name display option.
 * GetDisplayLabelStringFromOption first sets the area height from a reference string measured for
 * the row count, then either keeps the text, lays it out so its end stays visible behind a leading
 * ellipsis, or shows only its trailing member path. The end layout relies on GetDisplayWordCount,
 * which measures and adjusts a character count until it fits a row width. The caller's area and
 * StringFormat are passed by reference and may be changed.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor;
using System.Linq;
using System.Drawing;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using System.Collections.Generic;
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility
{
	/// <summary>
	/// クラスの概要：ラベルのユーティリティ
	/// </summary>
    internal class LabelUtility
    {
        /// <summary>
        /// Bit flags tested against the support mask; Start is zero and carries no bit, so only End
        /// and Member are ever tested.
        /// </summary>
        internal class LabelNameDisplayOptionSupportInfo
        {
            internal const uint Start = 0x00000000;	
            internal const uint End = 0x00000001;
            internal const uint Member = 0x00000002;
        }

        #region 取得ラベル名文字列
        /// <summary>
        /// 取得ラベル名文字列
        /// </summary>
        /// <param name="szDisplayString">The sz display string.</param>
        /// <param name="iDisplayRowCount">The i display row count.</param>
        /// <returns></returns>
        internal static string GetDisplayLabelStringFromOption(
	            string szDisplayString
	            , int iDisplayRowCount
                , ref System.Drawing.SizeF sizefDisplayArea
	            , Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.LabelNameDisplay_Value displayType
	            , uint dwLabelNameDisplayOptionSupportInfo
	            , System.Drawing.Graphics graphics
	            , System.Drawing.Font font
	            , ref System.Drawing.StringFormat stringFormat
                )
        {
            // The area height is taken from a CommentUtility reference string for the given row
            // count, not from the label itself.
            string szDisplayString6 = CommentUtility.GetCommentString(
                CommentUtility.szSixstring, iDisplayRowCount, 1
            );
            SizeF sizefDisplay6 = graphics.MeasureString(szDisplayString6, font, 0, stringFormat);
            // Only the height is replaced; the width is kept, and this adjusted area is what the
            // helpers fit the text into.
            sizefDisplayArea = new System.Drawing.SizeF(sizefDisplayArea.Width, sizefDisplay6.Height);
	        string result = string.Empty;
	        // Start mode, an unknown mode, or a mode whose bit is missing from the support mask
	        // returns the text unchanged.
	        switch(displayType)
	        {
	        case Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.LabelNameDisplay_Value.START_DISPLAY_SETTING :
	            result = szDisplayString;
                    break;
		case Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.LabelNameDisplay_Value.END_DISPLAY_SETTING :
			if ( 0 != ( LabelNameDisplayOptionSupportInfo.End & dwLabelNameDisplayOptionSupportInfo ) )
			{
                result = GetDisplayStringFromEnd(szDisplayString, sizefDisplayArea, iDisplayRowCount, graphics, font, ref stringFormat);
			}
			else
			{
				result = szDisplayString;
			}
			break;
		case Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.LabelNameDisplay_Value.MEMBER_DISPLAY_SETTING :
			if ( 0 != ( LabelNameDisplayOptionSupportInfo.Member & dwLabelNameDisplayOptionSupportInfo ) )
			{
			    result = GetDisplayStringForMember(szDisplayString, sizefDisplayArea, graphics, font,	 stringFormat );
			}
			else
			{
				result = szDisplayString;
			}
			break;
		default :
			result = szDisplayString;
			break;
		}
		return result;
	}

        #endregion

        #region 取得終端部から表示文字列
        /// <summary>
        /// 取得終端部から表示文字列
        /// </summary>
        /// <param name="szDisplayString">The sz display string.</param>
        /// <param name="sizefDisplayArea">The sizef display area.</param>
        /// <param name="iDisplayRowCount">The i display row count.</param>
        /// <param name="graphics">The graphics.</param>
        /// <param name="font">The font.</param>
        /// <param name="stringFormat">The string format.</param>
        /// <returns></returns>
    protected static string GetDisplayStringFromEnd(
            string szDisplayString
            , SizeF sizefDisplayArea
            , int iDisplayRowCount
            , Graphics graphics
            , Font font
            , ref StringFormat stringFormat
            )
    {
        #region Get DisplayString
        // Measured with wrapping at the area width; if the wrapped height already fits, no
        // shortening is done.
        SizeF sizefMeasureDisplayString = graphics.MeasureString(szDisplayString, font, (int)sizefDisplayArea.Width, stringFormat);
        if (sizefMeasureDisplayString.Height <= sizefDisplayArea.Height)
        {
            return szDisplayString;
        }
        bool bRewriteMode = false;
        Dictionary<int, string> dicDisplayStrings = new Dictionary<int, string>();
        string szRewriteString = szDisplayString;
        // Fills rows from the last one back to row 0, each taking as many characters as fit from
        // the end of what remains; row 0 loses the ellipsis width so the ellipsis can be prefixed.
        for (int iRowIndex = (iDisplayRowCount - 1); iRowIndex >= 0; iRowIndex--)
        {
            float fRowDisplayWidth = sizefDisplayArea.Width;
            if (0 == iRowIndex)
            {
                SizeF sizefMeasure = graphics.MeasureString("…", font, 0, stringFormat);
                fRowDisplayWidth -= sizefMeasure.Width;
            }
            int iDisplayWordCount = GetDisplayWordCount(
                szRewriteString
                , fRowDisplayWidth
                , graphics
                , font
                , stringFormat
                , false
                );
            // If everything left fits in the current row, the whole text fits without an ellipsis,
            // so the end-first layout is dropped.
            if (szRewriteString.Length <= iDisplayWordCount)
            {
                bRewriteMode = true;
                break;
            }
            string displayString = szRewriteString.Substring(szRewriteString.Length - iDisplayWordCount);
            if (0 == iRowIndex)
            {
                displayString = "…" + displayString;
            }
            dicDisplayStrings[iRowIndex] = displayString;
            szRewriteString = szRewriteString.Substring(0, (szRewriteString.Length - iDisplayWordCount));
        }
        if (bRewriteMode)
        {
            dicDisplayStrings.Clear();
            szRewriteString = szDisplayString;
            // Rewrite mode wraps from the start at full width with no ellipsis; any text left
            // after the last row is not shown.
            for (int i = 0; i < iDisplayRowCount; i++)
            {
                float fRowDisplayWidth = sizefDisplayArea.Width;
                int iDisplayWordCount = GetDisplayWordCount(
                    szRewriteString
                    , fRowDisplayWidth
                    , graphics
                    , font
                    , stringFormat
                    , true
                );
                string displayString = szRewriteString.Substring(0, iDisplayWordCount);
                dicDisplayStrings[i] = displayString;
                szRewriteString = szRewriteString.Substring(iDisplayWordCount);
            }
        }
        string result = string.Empty;
        // Rows are joined in order 0 upward with newlines, putting row 0 with its ellipsis first.
        for (int i = 0; i < dicDisplayStrings.Count; i++)
        {
            if (!string.IsNullOrEmpty(result)) { result += "\n"; }

            result += dicDisplayStrings[i];
        }

        #endregion
        #region Reset DisplayStringFormat
        // Reached only when the text was too tall; for more than one row, wrapping and trimming
        // are turned off on the caller's format so the inserted line breaks decide the rows.
        if (1 != iDisplayRowCount)
        {
			stringFormat.FormatFlags = StringFormatFlags.NoWrap;
            stringFormat.Trimming = StringTrimming.None;
        }
        #endregion
        return result;
    }

        #endregion
        #region 表示文字数を取得する
        /// <summary>
        /// 表示文字数を取得する
        /// </summary>
        /// <param name="szDisplayString">The sz display string.</param>
        /// <param name="fDisplayRectangleWidth">Width of the f display rectangle.</param>
        /// <param name="graphics">The graphics.</param>
        /// <param name="font">The font.</param>
        /// <param name="stringFormat">The string format.</param>
        /// <param name="bDirection">if set to <c>true</c> [b direction].</param>
        /// <returns></returns>
    protected static int GetDisplayWordCount(
            string szDisplayString
            , float fDisplayRectangleWidth
            , Graphics graphics
            , Font font
            , StringFormat stringFormat
            , bool bDirection
            )
    {
        // Measured without a width limit; a zero width makes the whole string count as fitting.
        SizeF sizefAllDisplay = graphics.MeasureString(szDisplayString, font, 0, stringFormat);
        if (0 >= sizefAllDisplay.Width)
        {
            return szDisplayString.Length;
        }

        // Starts from a proportional guess: a 20-character string 200 pixels wide in a 50-pixel
        // row gives a ratio of 0.25 and a first guess of 5 characters.
        float fAveragePixelValue = fDisplayRectangleWidth / sizefAllDisplay.Width;
        if (1 <= fAveragePixelValue)
        {
            return szDisplayString.Length;
        }
        int iDisplayLength = (int)(szDisplayString.Length * fAveragePixelValue);
        // The flag remembers the last step, -1 after growing and 1 after shrinking, so the search
        // ends at the first change of direction with the longest count whose width is under the
        // limit.
        int iDecideFlag = 0;
        while (0 < iDisplayLength)
        {
            string displayString = string.Empty;
            // True takes characters from the start of the string, false from its end.
            if (bDirection)
            {
                displayString = szDisplayString.Substring(0, iDisplayLength);
            }
            else
            {
                displayString = szDisplayString.Substring((szDisplayString.Length - iDisplayLength));
            }
            SizeF sizef = graphics.MeasureString(displayString, font, 0, stringFormat);
            if (sizef.Width < fDisplayRectangleWidth)
            {
                if (1 == iDecideFlag)
                {
                    break;
                }
                iDisplayLength += 1;
                iDecideFlag = -1;
            }
            else
            {
                if (sizef.Width == fDisplayRectangleWidth)
                {
                    break;
                }
                if (-1 == iDecideFlag)
                {
                    // Growing made it too wide, so step back to the last length that fitted.
                    iDisplayLength -= 1;
                    break;
                }
                iDisplayLength -= 1;
                iDecideFlag = 1;
            }
        }
        if (0 > iDisplayLength) { iDisplayLength = 0; }
        return iDisplayLength;
    }

        #endregion

        #region ラベルのメンバーを表示
        /// <summary>
        /// ラベルのメンバーを表示
        /// </summary>
        /// <param name="szDisplayString">The sz display string.</param>
        /// <param name="sizefDisplayArea">The sizef display area.</param>
        /// <param name="graphics">The graphics.</param>
        /// <param name="font">The font.</param>
        /// <param name="stringFormat">The string format.</param>
        /// <returns></returns>
        protected static string GetDisplayStringForMember(
            string szDisplayString
            , SizeF sizefDisplayArea
            , Graphics graphics
            , Font font
            , StringFormat stringFormat
            )
    {
        // Text that fits the area when wrapped, or has no dot, is returned unchanged.
        SizeF sizefMeasureDisplayString = graphics.MeasureString(szDisplayString, font, (int)(sizefDisplayArea.Width), stringFormat);
        if (sizefMeasureDisplayString.Height <= sizefDisplayArea.Height)
        {
            return szDisplayString;
        }

        if (!szDisplayString.Contains("."))
        {
            return szDisplayString;
        }
        string memberString = GetLastMemberFromInstance(szDisplayString);
        if (string.IsNullOrEmpty(memberString)) { return szDisplayString; }
        // The member path already begins with a dot, so the result reads as an ellipsis followed
        // by a dot and the path.
        return "…" + memberString;
    }

        #endregion

        #region ラベルのメンバーを表示
        /// <summary>
        /// ラベルのメンバーを表示
        /// </summary>
        /// <param name="szInstance">The sz display string.</param>
        /// <returns></returns>
    protected static string GetLastMemberFromInstance(string szInstance)
    {
        int leftCount = 0; int rightCount = 0;
        int startIndex = 0;
        // A bracketed index can contain dots, so the parts are joined back by balancing brackets.
        string[] instanceMembers = szInstance.Split('.');
        int i = instanceMembers.Length - 1;
        // A last part that is one hexadecimal digit is not used as the starting point, but it is
        // still appended to the result.
        if (1 == instanceMembers.Last().Length)
        {
            char c = instanceMembers.Last()[0];
            if (('0' <= c && '9' >= c) || ('a' <= c && 'f' >= c) || ('A' <= c && 'F' >= c))
            {
                i--;
            }
        }
        // Walks back from the end, counting brackets, until they balance; "a.b[c.d]" splits into
        // a, b[c, d], is unbalanced at d and balanced at b[c, so the result is ".b[c.d]".
        for (; -1 < i; i--)
        {
            rightCount += instanceMembers[i].Count(character => character.Equals(']'));
            leftCount += instanceMembers[i].Count(character => character.Equals('['));
            if (rightCount == leftCount)
            {
                startIndex = i;
                break;
            }
        }
        // Balance only at the first part, or never, gives an empty string, which makes the caller
        // keep the full text.
        if (0 == startIndex) { return string.Empty; }
        string result = string.Empty;
        for (int j = startIndex; j < instanceMembers.Length; j++)
        {
            result += "." + instanceMembers[j];
        }

        return result;
    }

        #endregion
    }
}

/*
 * Splits a string into alternating runs of digits and non-digits, and treats the last digit run as
 * a counter that can be stepped. inc, dec and plus rewrite only that run and return the rebuilt
 * text. match checks whether another string has the same shape and differs only in that run, and
 * gives the numeric gap. The methods rely on m_numIndex pointing at the counter item, or being -1
 * when the text has no digits.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Mileria.GXW3.WorkWindow.Device.Comment.Editor
{
    /// <summary>
    /// 数値の自動計算可能な文字列
    /// 
    /// </summary>
    public class AutoFillString
    {
        /// <summary>
        /// 文字列の項目リスト
        /// </summary>
        private List<AutoFillItem> m_itemList = new List<AutoFillItem>();

        /// <summary>
        /// 数値の自動計算の数値部の索引
        /// </summary>
        private int m_numIndex = -1;

        /// <summary>
        /// 数値の自動計算判定。
        /// </summary>
        public bool IsNumeric { get { return m_numIndex >= 0; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AutoFillString()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="value">文字列</param>
        public AutoFillString(string value)
        {
            AutoFillItem i = null;
            int t = -1;//1是数字，0是字符，开始不知道
            // A change of kind starts a new item, so "D10A20" yields "D", "10", "A", "20". Each
            // new digit run overwrites m_numIndex, which leaves it at 3, the last digit run.
            foreach (char c in value)
            {
                if (char.IsDigit(c))
                {
                    if (t!=1)
                    {
                        // The width of a run is fixed by its first digit; char.IsDigit also
                        // accepts non-ASCII digits, and all of those start a WideNumeric item.
                        // Later digits pass through the Item setter, so "１2" is stored as "１２".
                        if (System.Text.RegularExpressions.Regex.IsMatch(c.ToString(), @"[0-9]"))
                        {
                            i = new AutoFillItem(AutoFillItem.ItemType.Numeric);
                        }
                        else
                        {
                            i = new AutoFillItem(AutoFillItem.ItemType.WideNumeric);
                        }

                        i.Item += c;
                        m_numIndex = m_itemList.Count;
                        m_itemList.Add(i);
                        t = 1;
                    }
                    else
                    {
                        i.Item += c;
                    }
                }
                else
                {
                    if (t!=0)
                    {
                        i = new AutoFillItem();
                        i.Item += c;
                        m_itemList.Add(i);
                        t = 0;
                    }
                    else
                    {
                        i.Item += c;
                    }
                }
            }
        }

        /// <summary>
        /// 数値を加算する
        /// </summary>
        /// <returns>					自動計算後の文字列
        /// </returns>
        public string inc()
        {
            if (IsNumeric)
            {
                // The run is read with ToInteger and the result is reassigned as ASCII text, which
                // the setter turns back to full width when needed. Leading zeros are not kept, so
                // "D09" becomes "D10" and "D007" becomes "D8".
                m_itemList[m_numIndex].Item = (m_itemList[m_numIndex].ToInteger() + 1).ToString();
            }
            return ToString();
        }

        /// <summary>
        /// 数値を減算する
        /// </summary>
        /// <returns>					自動計算後の文字列
        /// </returns>
        public string dec()
        {
            if (IsNumeric)
            {
                // Works like inc with -1; going below zero leaves a minus sign in Item, which
                // AutoFillItem.ToString drops from the output.
                m_itemList[m_numIndex].Item = (m_itemList[m_numIndex].ToInteger() - 1).ToString();
            }
            return ToString();
        }

        /// <summary>
        /// 整数を指定して数値を加算を行う
        /// </summary>
        /// <param name="n">加算する数値</param>
        /// <returns>					自動計算後の文字列
        /// </returns>
        public string plus(int n)
        {
            if (IsNumeric)
            {
                m_itemList[m_numIndex].Item = (m_itemList[m_numIndex].ToInteger() + n).ToString();
            }
            return ToString();
        }

        /// <summary>
        /// 一致パターン判定
        /// </summary>
        /// <param name="src">
        ///					比較対象の文字列
        /// </param>
        /// <param name="sa">
        ///					メソッド完了後の自動計算の数値部差
        /// </param>
        /// <returns>
        /// true: 自動計算可能 false: 自動計算不可能
        /// </returns>
        public bool match(AutoFillString src, out int sa)
        {
            sa = 0;

            // Both strings must share item count, counter position, counter width and the exact
            // text of every other item before a gap is reported; sa stays 0 when any check fails.
            if (!IsNumeric || !src.IsNumeric)
            {
                return false;
            }

            if (m_itemList.Count != src.m_itemList.Count)
            {
                return false;
            }

            if (m_numIndex != src.m_numIndex)
            {
                return false;
            }

            if (m_itemList[m_numIndex].type != src.m_itemList[src.m_numIndex].type)
            {
                return false;
            }

            for (int t = 0; t < m_itemList.Count; t++)
            {
                if (t != m_numIndex && m_itemList[t].Item != src.m_itemList[t].Item)
                {
                    return false;
                }
            }

            // The gap is src minus this, so this "X5Y" against src "X8Y" gives 3.
            sa = src.m_itemList[src.m_numIndex].ToInteger() - m_itemList[m_numIndex].ToInteger();
            
            return true;
        }

        /// <summary>
        /// 当該文字列を生成する
        /// </summary>
        /// <returns>文字列</returns>
        public override string ToString()
        {
            string s = string.Empty;
            // Joins each item's own ToString, which is where minus signs on numeric items are
            // removed.
            foreach (AutoFillItem i in m_itemList)
            {
                s += i.ToString();
            }
            return s;
        }
    }
}

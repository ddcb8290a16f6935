/*
 * Holds one piece of a text that has been split into digit and non-digit runs, and remembers
 * whether a digit run was written with ASCII or full-width digits. The Item setter converts
 * incoming digits to that width. ToInteger reads the value back as an int whatever its width, and
 * ToString renders it for output. Together they let a caller change the number and write it back
 * without changing how it looks.
 */
using System.Text.RegularExpressions;


namespace Mileria.GXW3.WorkWindow.Device.Comment.Editor
{
    /// <summary>
    /// 数値の自動計算可能な文字列項目
    /// </summary>
    public class AutoFillItem
    {
        /// <summary>
        /// 項目の種別
        /// </summary>
        public enum ItemType
        {
            /// <summary>
            /// その他
            /// </summary>
            Other,
            /// <summary>
            /// 半角数値
            /// </summary>
            Numeric,
            /// <summary>
            /// 全角数値
            /// </summary>
            WideNumeric
        }

        /// <summary>
        /// 項目の種別
        /// </summary>
        private ItemType m_type = new ItemType();
        /// <summary>
        /// 項目の種別を取得する
        /// 
        /// </summary>
        /// <returns>項目の種別</returns>
        public ItemType type { get { return m_type; } }

        /// <summary>
        /// 項目値
        /// </summary>
        private string m_item;
        /// <summary>
        /// 項目値を取得／設定する
        /// 
        /// </summary>
        /// <value>
        /// 数値の場合は全半角を正規化する
        /// </value>
        public string Item
        {
            get
            {
                return m_item;
            }
            set
            {
                string s;
                // Every assignment runs through this conversion, including each += used while
                // building. A WideNumeric item given "12" stores "１２", a Numeric item given "１２"
                // stores "12", and Other items keep the text as given.
                if (m_type == ItemType.WideNumeric)
                {
                    s = Regex.Replace(value, @"[0-9]",
                        new MatchEvaluator(m => { return ((char)('０' + (m.Value[0] - '0'))).ToString(); }));
                }
                else if (m_type == ItemType.Numeric)
                {
                    s = Regex.Replace(value, @"[０-９]",
                        new MatchEvaluator(m => { return ((char)('0' + (m.Value[0] - '０'))).ToString(); }));
                }
                else
                {
                    s = value;
                }
                m_item = s;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AutoFillItem()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="type">項目タイプ</param>
        public AutoFillItem(ItemType type)
        {
            m_type = type;
        }

        /// <summary>
        /// 数値に変換
        /// </summary>
        /// <returns>整数</returns>
        public int ToInteger()
        {
            int i = 0;
            // Full-width digits are mapped to ASCII first so int.TryParse can read either form;
            // text that does not parse, such as an empty value or one outside the int range, gives
            // 0.
            if (!int.TryParse(Regex.Replace(m_item, @"[０-９]",
                new MatchEvaluator(m => { return ((char)('0' + (m.Value[0] - '０'))).ToString(); })), out i))
            {
                return 0;
            }

            return i;
        }

        /// <summary>
        /// 当該項目を生成する
        /// </summary>
        /// <returns>文字列</returns>
        public override string ToString()
        {
            string r;
            if (m_type == ItemType.WideNumeric || m_type == ItemType.Numeric)
            {
                // For numeric items any minus sign is removed from the output, so a stored value
                // of "-3" is written as "3".
                r = m_item.Replace("-", "");
            }
            else
            {
                r = m_item;
            }
            return r;
        }
    }
}

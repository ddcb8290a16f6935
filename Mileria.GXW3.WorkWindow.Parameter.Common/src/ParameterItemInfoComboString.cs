/*
 * Binds one parameter node whose entity value is text to a combo box, keeping the selected item ID
 * as a uint and storing it in the entity as its decimal string. InitializeItem parses the default
 * and the entity text into IDs. SetValueString and RestoreDefaultValue change only the in-memory
 * ID and return an EdittingData with the before and after display names. RegistEditValue writes
 * the ID back as text. No listeners are notified and no change can be vetoed.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    /// <summary>
    /// The entity holds a number as text, while the combo lookup works on item IDs.
    /// </summary>
    public class ParameterItemInfoComboString : ParameterItemInfo
    {
        /// <summary>
        /// 既定値
        /// </summary>
        private uint m_dwDefaultValue;
        /// <summary>
        /// 編集値
        /// </summary>
        private uint m_dwEditValue;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">イベント通信インスタンス</param>
        public ParameterItemInfoComboString(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
            // Both start at 0, so IsDefaultValue is true before initialization.
            m_dwDefaultValue = 0;
            m_dwEditValue = 0;
        }
        /// <summary>
        /// ノードの情報を初期化します。
        /// </summary>
        public override bool InitializeItem()
        {
            // ノードの設定値取得
            if (!string.IsNullOrEmpty(DefaultValue))
            {
                // A non-empty default must be unsigned decimal text; otherwise initialization
                // fails. It need not match a combo entry.
                if (!uint.TryParse(DefaultValue, out m_dwDefaultValue))
                {
                    return false;
                }
            }

            // エンティティからの値取得
            if (GetEntitySettingValue())
            {
                string szString = "";
                // Only a non-zero accessor status fails initialization; bad text in the entity
                // does not.
                uint retval = m_EntityAccessor.GetEditingValue_String(NodeID, ref szString);
                if (0 != retval)
                {
                    return false;
                }
                // The parse result is ignored; unreadable text leaves the edit ID at 0, for
                // example "abc" becomes 0.
                uint.TryParse(szString, out m_dwEditValue);
            }
            return true;
        }
        /// <summary>
        /// 編集中の値を文字列で取得します。
        /// </summary>
        /// <param name="szString">設定値</param>
        public override void GetValueString(ref string szString)
        {
            // コンボボックスインデックス取得
            int iIndex = ComboInfo.FindIndex(stComboInfo => m_dwEditValue == stComboInfo.dwItemID);
            if (-1 != iIndex)
            {
                szString = ComboInfo[iIndex].szItemName;
            }
        }
        /// <summary>
        /// 編集中の値を文字列で登録します。
        /// </summary>
        /// <param name="szString">設定値</param>
        public override EdittingData SetValueString(string szString)
        {
            EdittingData edittingData = new EdittingData();

            // コンボボックスインデックス取得
            int iIndex = ComboInfo.FindIndex(stComboInfo => szString == stComboInfo.szItemName);
            // An unknown name or an unchanged ID returns an empty record.
            if ((-1 != iIndex) && (m_dwEditValue != ComboInfo[iIndex].dwItemID))
            {
                // Unlike the integer and boolean items, a current ID with no entry abandons the
                // change instead of falling back to the first entry, so such a value cannot be
                // replaced through this method.
                int iIndexBefor = ComboInfo.FindIndex(stComboInfo => m_dwEditValue == stComboInfo.dwItemID);
                if (-1 == iIndexBefor)
                {
                    return edittingData;
                }
                // Looks up by ID, so with duplicate IDs the after text is the first entry with
                // that ID.
                int iIndexAfter = ComboInfo.FindIndex(stComboInfo => ComboInfo[iIndex].dwItemID == stComboInfo.dwItemID);
                if (-1 == iIndexAfter)
                {
                    return edittingData;
                }

                edittingData.Col = DispCol;
                edittingData.Row = DispRow;
                edittingData.BeforeString = ComboInfo[iIndexBefor].szItemName;
                edittingData.AfterString = ComboInfo[iIndexAfter].szItemName;

                // Only the in-memory ID changes; the entity is updated later through
                // RegistEditValue.
                m_dwEditValue = ComboInfo[iIndex].dwItemID;
                Modified = true;
            }
            return edittingData;
        }
        /// <summary>
        /// 編集中の値を文字列で取得します。
        /// </summary>
        /// <param name="dwSelectID">設定値</param>
        public override void GetValueSelectID(ref uint dwSelectID)
        {
            dwSelectID = m_dwEditValue;
        }
        /// <summary>
        /// 編集中の値を強制的に登録する
        /// </summary>
        /// <returns>編集結果(登録成功の場合:true)</returns>
        public override bool RegistEditValue()
        {
            // The ID is stored as decimal text; for example ID 3 is written as "3".
            string szEditValue = m_dwEditValue.ToString();
            uint retval = m_EntityAccessor.SetEditingValue_String(NodeID, ref szEditValue);
            if (0 != retval)
            {
                return false;
            }
            return true;
        }

        public override bool RegistEditValue(string szEditValue)
        {
            // Writes the named entry's ID as text without changing m_dwEditValue; an unknown name
            // returns false.
            int iIndex = ComboInfo.FindIndex(stComboInfo => szEditValue == stComboInfo.szItemName);
            if (-1 == iIndex)
            {
                return false;
            }
            string szString = ComboInfo[iIndex].dwItemID.ToString();
            uint retval = m_EntityAccessor.SetEditingValue_String(NodeID, ref szString);
            if (0 != retval)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 既定値を設定する。
        /// </summary>
        public override EdittingData RestoreDefaultValue()
        {
            EdittingData edittingData = new EdittingData();

            // 既定値と編集値の比較
            if (m_dwEditValue != m_dwDefaultValue)
            {
                // Modified is set before the lookups; if either ID has no combo entry, the empty
                // record is returned and the edit ID stays unchanged.
                Modified = true;

                // 編集前の値更新
                int iIndexBefor = ComboInfo.FindIndex(stComboInfo => m_dwEditValue == stComboInfo.dwItemID);
                if (-1 == iIndexBefor)
                {
                    return edittingData;
                }
                int iIndexAfter = ComboInfo.FindIndex(stComboInfo => m_dwDefaultValue == stComboInfo.dwItemID);
                if (-1 == iIndexAfter)
                {
                    return edittingData;
                }

                // 変更前後の情報を記録
                edittingData.Col = DispCol;
                edittingData.Row = DispRow;
                edittingData.BeforeString = ComboInfo[iIndexBefor].szItemName;
                edittingData.AfterString = ComboInfo[iIndexAfter].szItemName;

                // 編集値を更新
                m_dwEditValue = m_dwDefaultValue;
            }
            return edittingData;
        }
        /// <summary>
        /// 既定値かどうかを判定する。
        /// </summary>
        public override bool IsDefaultValue()
        {
            // Compares IDs only, independent of ComboInfo.
            return (m_dwEditValue == m_dwDefaultValue);
        }
        /// <summary>
        /// 指定された文字列が設定可能かどうかチェックする
        /// </summary>
        public override uint TryParse(string szString, ref string szReviceString, bool bMessage = false)
        {
            uint retval = 0;

            string szParseString = szString;
            // Exact match on the display name; returns 1 for an unknown name, or 0 with
            // szReviceString set to the matched name.
            int iIndex = ComboInfo.FindIndex(stComboInfo => szParseString == stComboInfo.szItemName);
            if (-1 == iIndex)
            {
                retval = 1;
            }
            else
            {
                szReviceString = ComboInfo[iIndex].szItemName;
            }
            return retval;
        }

        /// <summary>
        /// クリップボード貼り付け用の文字列取得
        /// </summary>
        public override string GetClipString()
        {
            // An invalid item copies InvalidValue when it is non-empty; otherwise it copies the
            // display name of the current ID, or an empty string if that ID has no entry.
            if (!ItemValid && ("" != InvalidValue))
            {
                return InvalidValue;
            }
            else
            {
                string szString = "";
                GetValueString(ref szString);
                return szString;
            }
        }
    }
}

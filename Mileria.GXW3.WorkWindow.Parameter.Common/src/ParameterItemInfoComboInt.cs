/*
 * Binds one integer parameter node to a combo box, keeping the default and edit values as signed
 * integers compared with each entry's item ID cast to int. InitializeItem loads the default from
 * DefaultValue and the edit value from the entity. SetValueString and RestoreDefaultValue change
 * the edit value, record the before and after display names in an EdittingData and notify
 * listeners. RegistEditValue writes the edit value back to the entity. There is no before-change
 * veto, and the loaded entity value is not checked against ComboInfo.
 */
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    /// <summary>
    /// Every comparison casts the entry's uint item ID to int, so the combo IDs and the stored
    /// integer must agree under that cast.
    /// </summary>
    public class ParameterItemInfoComboInt : ParameterItemInfo
    {
        /// <summary>
        /// 既定値
        /// </summary>
        private int m_iDefaultValue;
        /// <summary>
        /// 編集値
        /// </summary>
        private int m_iEditValue;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">イベント通信インスタンス</param>
        public ParameterItemInfoComboInt(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
            // Both start at 0, so the item counts as default until InitializeItem loads real
            // values.
            m_iDefaultValue = 0;
            m_iEditValue = 0;
        }
        /// <summary>
        /// ノードの情報を初期化します。
        /// </summary>
        public override bool InitializeItem()
        {
            // ノードの設定値取得
            if (!string.IsNullOrEmpty(DefaultValue))
            {
                // Any signed decimal text is accepted as the default, even one that matches no
                // combo entry; in that case RestoreDefaultValue later finds no after entry and
                // leaves the edit value unchanged.
                if (!int.TryParse(DefaultValue, out m_iDefaultValue))
                {
                    return false;
                }
            }

            // エンティティからの値取得
            if (GetEntitySettingValue())
            {
                // The entity value is taken as is; if it matches no entry, GetValueString leaves
                // the caller's string unchanged.
                uint retval = m_EntityAccessor.GetEditingValue_Integer(NodeID, ref m_iEditValue);
                if (0 != retval)
                {
                    return false;
                }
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
            int iIndex = ComboInfo.FindIndex(stComboInfo => m_iEditValue == (int)stComboInfo.dwItemID);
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
            // An unknown name or an unchanged value returns an empty record and fires no
            // notification.
            if ((-1 != iIndex) && (m_iEditValue != (int)ComboInfo[iIndex].dwItemID))
            {
                // Falls back to the first entry's name when the current value has no entry, so the
                // change is still recorded.
                int iIndexBefor = ComboInfo.FindIndex(stComboInfo => m_iEditValue == (int)stComboInfo.dwItemID);
                if (-1 == iIndexBefor)
                {
                    iIndexBefor = 0;
                }
                // Looks up by ID, so with duplicate IDs the after text is the first entry carrying
                // that ID.
                int iIndexAfter = ComboInfo.FindIndex(stComboInfo => ComboInfo[iIndex].dwItemID == stComboInfo.dwItemID);
                if (-1 == iIndexAfter)
                {
                    iIndexAfter = 0;
                }

                edittingData.Col = DispCol;
                edittingData.Row = DispRow;
                edittingData.BeforeString = ComboInfo[iIndexBefor].szItemName;
                edittingData.AfterString = ComboInfo[iIndexAfter].szItemName;

                m_iEditValue = (int)ComboInfo[iIndex].dwItemID;
                Modified = true;

                // Listeners are told only after the new value is stored and Modified is set.
                NotifyChange((int)ComboInfo[iIndex].dwItemID);
            }
            return edittingData;
        }
        /// <summary>
        /// 編集中の値を文字列で取得します。
        /// </summary>
        /// <param name="dwSelectID">設定値</param>
        public override void GetValueSelectID(ref uint dwSelectID)
        {
            // The cast back to uint reverses the int cast used when the value was stored.
            dwSelectID = (uint)m_iEditValue;
        }
        /// <summary>
        /// 編集中の値を強制的に登録する
        /// </summary>
        /// <returns>編集結果(登録成功の場合:true)</returns>
        public override bool RegistEditValue()
        {
            // Returns false when the accessor reports any non-zero status.
            uint retval = m_EntityAccessor.SetEditingValue_Integer(NodeID, ref m_iEditValue);
            if (0 != retval)
            {
                return false;
            }
            return true;
        }

        public override bool RegistEditValue(string szEditValue)
        {
            // Writes the named entry straight to the entity without changing m_iEditValue.
            int iIndex = ComboInfo.FindIndex(stComboInfo => szEditValue == stComboInfo.szItemName);
            if (-1 == iIndex)
            {
                return false;
            }
            int iEditValue = (int)ComboInfo[iIndex].dwItemID;
            uint retval = m_EntityAccessor.SetEditingValue_Integer(NodeID, ref iEditValue);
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
            if (m_iEditValue != m_iDefaultValue)
            {
                // Modified is set before the lookups; if either the current or the default value
                // has no entry, the empty record is returned and the edit value is left unchanged.
                Modified = true;

                // 編集前の値更新
                int iIndexBefor = ComboInfo.FindIndex(stComboInfo => m_iEditValue == (int)stComboInfo.dwItemID);
                if (-1 == iIndexBefor)
                {
                    return edittingData;
                }
                int iIndexAfter = ComboInfo.FindIndex(stComboInfo => m_iDefaultValue == (int)stComboInfo.dwItemID);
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
                m_iEditValue = m_iDefaultValue;

                // Fired after the edit value has been reset to the default.
                NotifyChange((int)ComboInfo[iIndexAfter].dwItemID);
            }
            return edittingData;
        }

        /// <summary>
        /// 既定値かどうかを判定する。
        /// </summary>
        public override bool IsDefaultValue()
        {
            // Compares the stored integers, independent of ComboInfo.
            return (m_iEditValue == m_iDefaultValue);
        }

        /// <summary>
        /// 指定された文字列が設定可能かどうかチェックする
        /// </summary>
        public override uint TryParse(string szString, ref string szReviceString, bool bMessage = false)
        {
            uint retval = 0;

            string szParseString = szString;
            // Exact match on the display name; returns 1 for an unknown name and 0 with
            // szReviceString set to the matched name otherwise.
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
            // current display name, or an empty string if there is none.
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
        /// <summary>
        /// ビットが立っているかを通知する。
        /// </summary>
        private void NotifyChange(int iValue)
        {
            // Skipped when no listener is registered for this node on the connected element.
            if (m_EventTransferInstance.IsRegistNode(m_EntityAccessor.ConnectElementID, NodeID))
            {
                ParamEventArgs Param = m_EntityAccessor.CreateIntParamData_Integer(iValue);
                m_EventTransferInstance.FireNotify(m_EntityAccessor.ConnectElementID, NodeID, Param);
            }
        }
    }
}

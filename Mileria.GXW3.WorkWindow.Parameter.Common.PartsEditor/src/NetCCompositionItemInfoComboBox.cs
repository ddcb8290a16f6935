/*
 * Exposes the first row of the window item data as a combo-box item: its default text,
 * display-change flag and option list. It also maps a device or number ID to a position in that
 * list. All three properties index stSetItemData[0], so an empty row list throws.
 */
using System.Collections.Generic;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>構成編成情報格納パーツベースクラス</summary>
    public class NetCCompositionItemInfoComboBox : NetCCompositionItemInfo
    {
        /// <summary>コンストラクタ</summary>
        public NetCCompositionItemInfoComboBox(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
        }

        /// <summary>デフォルト値</summary>
        public string DefaultValue
        {
            get { return m_stWndStructItemInfo.stSetItemData[0].szDefaultValue; }
        }

        /// <summary>コンボボックスの表示を変更するか判定する</summary>
        public int DispChangeType
        {
            get { return m_stWndStructItemInfo.stSetItemData[0].iSubInfo1; }
        }

        /// <summary>コンボボックス内容</summary>
        public List<ST_PARAM_WNDINFO_COMBO> ComboBoxItem
        {
            get { return m_stWndStructItemInfo.stSetItemData[0].stItemComboInfo; }
        }

        #region ユーティリティ

        /// <summary>デバイス/番号IDをコンボボックスインデックスに変換</summary>
        public int ItemIDToComboIndex(int itemId)
        {
            // The item ID is matched against each option's dwItemID, and an ID that no option
            // carries falls back to index 0. For example, with option IDs 5, 7 and 9, ID 7 gives
            // index 1 and ID 4 gives index 0.
            int foundIndex = m_stWndStructItemInfo.stSetItemData[0].stItemComboInfo.FindIndex(comboItemId => itemId == comboItemId.dwItemID);
            if (-1 != foundIndex)
            {
                return foundIndex;
            }
            return 0;
        }

        #endregion
    }
}

/*
 * Holds the drawing data for one BACnet object setting row and an object type value, and answers
 * the per-column questions a grid asks: description text, combo choices, input type, and
 * conversion between combo item names and IDs. The column-based methods treat column 0 as having
 * no item and read column n from item n-1 of the row's setting items. The two combo conversion
 * methods instead take the item index directly. All lookups read through WndInfo, so it has to be
 * assigned before any of them are called.
 */
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.HardwareInfo.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// GridAttribute クラス
    /// </summary>
    public class BACnetObjectSettingAttribute
    {
        #region メンバー変数
        // 構造体
        private ST_PARAM_WNDINFO_BACNET_OBJECT_SETTING_ITEM m_stWndInfo;       ///<summary>描画用データ</summary>
        /// <summary>
        /// Starts as the unknown object type in the constructor and is only read or changed through
        /// BACnetObjectSetType; nothing else in this class uses it.
        /// </summary>
        private uint m_dwBACnetObjectType;                          ///<summary>子のDefaultValue</summary>
        #endregion

        #region コンストラクタ
        /// <summary>
        /// プログラム部品情報を保護するための初期化
        /// </summary>
        public BACnetObjectSettingAttribute()
        {
            m_dwBACnetObjectType = BACnetObjectType.BACnet_ObjectType_Unknow;
        }

        /// <summary>
        /// プログラム部品情報を保護するための初期化
        /// </summary>
        public void Initialize()
        {
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 描画用情報を取得／設定します。
        /// </summary>
        public ST_PARAM_WNDINFO_BACNET_OBJECT_SETTING_ITEM WndInfo
        {
            get { return m_stWndInfo; }
            set { m_stWndInfo = value; }
        }

        /// <summary>
        /// node ID を取得します。
        /// </summary>
        public uint NodeID
        {
            // There is no separate field for the node ID; it comes from the current drawing data,
            // so assigning WndInfo changes it.
            get { return m_stWndInfo.dwNodeID; }
        }

        /// <summary>
        /// BACnetObjectSetType を取得／設定します。
        /// </summary>
        public uint BACnetObjectSetType
        {
            get { return m_dwBACnetObjectType; }
            set { m_dwBACnetObjectType = value; }
        }

        #endregion
        #region メソッド
        /// <summary>
        /// 表記を取得する
        /// </summary>
        /// <param name="iCol">コラム</param>
        /// <returns>表記</returns>
        public string GetDescription(int iCol)
        {
            string szName = string.Empty;
            if (iCol == 0)
            {
                return szName;
            }

            // Column n reads item n-1, so column 3 uses stObjectSettingItem[2]. The item's
            // description acts as a format string with the object name as its {0} argument.
            int iIndex = iCol - 1;
            szName = string.Format(m_stWndInfo.stObjectSettingItem[iIndex].szDescription, m_stWndInfo.stObjectSettingItem[iIndex].szObjectName);

            return szName;
        }

        /// <summary>
        /// コンボボックスの選択肢を取得する
        /// </summary>
        /// <param name="iCol">コラム</param>
        /// <returns>表記</returns>
        public string GetComboSelection(int iCol)
        {
            string szName = string.Empty;
            if (iCol == 0)
            {
                return szName;
            }

            int iIndex = iCol - 1;
            foreach (ST_PARAM_WNDINFO_COMBO stInfo in m_stWndInfo.stObjectSettingItem[iIndex].stItemComboInfo)
            {
                // Every name is followed by '|', so items named A and B give "A|B|" with a
                // trailing separator, and a list with no combo entries gives an empty string.
                szName += (stInfo.szItemName + "|");
            }

            return szName;
        }

        /// <summary>
        /// 入力方式を取得する
        /// </summary>
        /// <param name="iCol">コラム</param>
        /// <returns>表記</returns>
        public ushort GetInputType(int iCol)
        {
            // Item types that no case below matches keep this TYPE_NO default.
            ushort usInputType = ((int)INPUT_TYPE.TYPE_NO);
            if (iCol == 0)
            {
                // Column 0 returns 0 directly rather than a type mapped from an item.
                usInputType = 0;
                return usInputType;
            }

            int iIndex = iCol - 1;
            switch (m_stWndInfo.stObjectSettingItem[iIndex].dwItemType)
            {
                // The byte and word complex textbox kinds both map to TYPE_WORD, so callers can't
                // tell them apart from the result.
                case ((int)ITEMINPUT_TYPE.ITEM_INPUT_TYPE_COMPLEX_TEXTBOX_BYTE):
                case ((int)ITEMINPUT_TYPE.ITEM_INPUT_TYPE_COMPLEX_TEXTBOX_WORD):
                    usInputType = ((int)INPUT_TYPE.TYPE_WORD);
                    break;
                case ((int)ITEMINPUT_TYPE.ITEM_INPUT_TYPE_COMBO):
                    usInputType = ((int)INPUT_TYPE.TYPE_COMBO);
                    break;
                case ((int)ITEMINPUT_TYPE.ITEM_INPUT_TYPE_COMPLEX_TEXTBOX):
                    usInputType = ((int)INPUT_TYPE.TYPE_NO);
                    break;
                case ((int)ITEMINPUT_TYPE.ITEM_INPUT_TYPE_ERROR):
                    usInputType = ((int)INPUT_TYPE.TYPE_ERR);
                    break;
                default:
                     break;
            }
            return usInputType;
        }

        /// <summary>
        /// 入力方式を取得する
        /// </summary>
        /// <param name="iItemType">項目番号</param>
        /// <param name="szCom">選択文字列</param>
        /// <returns>表記</returns>
        public uint GetInputComboID(int iItemType, string szCom)
        {
            uint dwReturnComboID = ST_PARAM_WNDINFO_COMBO.InvalidComboItemID;
            // The name must match exactly, including case, and FindIndex takes the first entry
            // that does, so with duplicate names the earlier entry's ID wins.
            int iComboIndex = m_stWndInfo.stObjectSettingItem[iItemType].stItemComboInfo.FindIndex(delegate(ST_PARAM_WNDINFO_COMBO info)
            {
                return szCom == info.szItemName;
            });
            // When no entry matches the name, the invalid combo ID is kept.
            if (iComboIndex >= 0)
            {
                dwReturnComboID = m_stWndInfo.stObjectSettingItem[iItemType].stItemComboInfo[iComboIndex].dwItemID;
            }
            return dwReturnComboID;
        }

        /// <summary>
        /// 選択状態を取得する
        /// </summary>
        /// <param name="iItemType">項目番号</param>
        /// <param name="dwComboItemID">選択ID</param>
        /// <returns>表記</returns>
        public string GetInputComboString(int iItemType, uint dwComboItemID)
        {
            string szReturnString = string.Empty;
            // The item index is used as given, with no column offset, and Find returns the first
            // entry whose ID equals dwComboItemID.
            ST_PARAM_WNDINFO_COMBO stWndCombo = m_stWndInfo.stObjectSettingItem[iItemType].stItemComboInfo.Find(delegate(ST_PARAM_WNDINFO_COMBO info)
            {
                return dwComboItemID == info.dwItemID;
            });
            szReturnString = stWndCombo.szItemName;
            return szReturnString;
        }

        #endregion
    }
}

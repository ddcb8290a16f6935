/*
 * Holds the entry limits for BACnet client object settings. Each item gives an item type, object
 * and item names, a description, a default value and combo data. A settings struct gathers the
 * items together with a node ID and a registration count. Both structs copy into new lists and
 * clear to zero, empty strings and new empty lists.
 */
namespace Mileria.GXW3.HardwareInfo.Managed.ParameterData
{
    /// <summary>
    /// 入力値検査用 BACnetクライアントユニット設定_オブジェクト設定_項目情報
    /// </summary>
    public struct ST_PARAM_WNDINFO_BACNET_OBJECT_ITEM
    {
        /// <summary>
        /// 項目の種類
        /// </summary>
        public uint dwItemType;
        /// <summary>
        /// オブジェクトの名称
        /// </summary>
        public string szObjectName;
        /// <summary>
        /// 項目の名称
        /// </summary>
        public string szItemName;
        /// <summary>
        /// 説明文
        /// </summary>
        public string szDescription;
        /// <summary>
        /// デフォルト値
        /// </summary>
        public string szDefaultValue;
        /// <summary>
        /// 設定項目の初期値、最大値、最小値
        /// </summary>
        public System.Collections.Generic.List<ST_PARAM_WNDINFO_COMBO> stItemComboInfo;

        /// <summary>
        /// stItemComboInfo is a new list, so changing its membership in the copy does not touch
        /// src. src.stItemComboInfo must not be null, or AddRange throws.
        /// </summary>
        public ST_PARAM_WNDINFO_BACNET_OBJECT_ITEM(ST_PARAM_WNDINFO_BACNET_OBJECT_ITEM src)
        {
            this.dwItemType = src.dwItemType;
            this.szObjectName = src.szObjectName;
            this.szItemName = src.szItemName;
            this.szDescription = src.szDescription;
            this.szDefaultValue = src.szDefaultValue;
            this.stItemComboInfo = new System.Collections.Generic.List<ST_PARAM_WNDINFO_COMBO>();
            this.stItemComboInfo.AddRange(src.stItemComboInfo);
        }

        /// <summary>
        /// Clear resets every field, including szObjectName, so a cleared item carries no
        /// previous object name.
        /// </summary>
        public void Clear()
        {
            this.dwItemType = 0;
            this.szObjectName = string.Empty;
            this.szItemName = string.Empty;
            this.szDescription = string.Empty;
            this.szDefaultValue = string.Empty;
            this.stItemComboInfo = new System.Collections.Generic.List<ST_PARAM_WNDINFO_COMBO>();
        }
    }
    /// <summary>
    /// 入力値検査用 BACnetクライアントユニット設定_オブジェクト設定設定情報
    /// </summary>
    public struct ST_PARAM_WNDINFO_BACNET_OBJECT_SETTING_ITEM
    {
        /// <summary>
        /// NodeID
        /// </summary>
        public uint dwNodeID;
        /// <summary>
        /// 登録可能数(入力値変更検査用)
        /// </summary>
        public uint dwRegistMaxCount;
        /// <summary>
        /// オブジェクトの設定項目情報
        /// </summary>
        public System.Collections.Generic.List<ST_PARAM_WNDINFO_BACNET_OBJECT_ITEM> stObjectSettingItem;

        public ST_PARAM_WNDINFO_BACNET_OBJECT_SETTING_ITEM(ST_PARAM_WNDINFO_BACNET_OBJECT_SETTING_ITEM src)
        {
            this.dwNodeID = src.dwNodeID;
            this.dwRegistMaxCount = src.dwRegistMaxCount;
            this.stObjectSettingItem = new System.Collections.Generic.List<ST_PARAM_WNDINFO_BACNET_OBJECT_ITEM>();
            // AddRange copies each item struct by value, so the names and type are independent.
            // Each copied item's stItemComboInfo, however, is the same list object as in src.
            this.stObjectSettingItem.AddRange(src.stObjectSettingItem);
        }

        public void Clear()
        {
            this.dwNodeID = 0;
            this.dwRegistMaxCount = 0;
            this.stObjectSettingItem = new System.Collections.Generic.List<ST_PARAM_WNDINFO_BACNET_OBJECT_ITEM>();
        }

    }
}

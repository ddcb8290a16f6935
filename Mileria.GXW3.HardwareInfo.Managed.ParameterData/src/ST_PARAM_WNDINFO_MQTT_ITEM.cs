/*
 * Defines one MQTT client setting item: an ID, a tree level, a type, a name, a description, a
 * default value and a list of combo data. Its copy constructor gives the copy its own list, and
 * its Clear method resets to zero, empty strings and a new empty list.
 */
namespace Mileria.GXW3.HardwareInfo.Managed.ParameterData
{
    /// <summary>
    /// MQTTクライアントの項目設定　設定項目定義構造体
    /// </summary>
    public struct ST_PARAM_WNDINFO_MQTT_ITEM
    {
        /// <summary>
        ///    項目の初期値、最大値、最小値、ツリーID
        /// </summary>
        public uint dwItemID;

        /// <summary>
        ///     階層
        /// </summary>
        public ushort wItemLevel;

        /// <summary>
        ///     項目の種類
        /// </summary>
        public uint dwItemType;

        /// <summary>
        ///     項目の名称
        /// </summary>
        public string szItemName;

        /// <summary>
        ///     説明文
        /// </summary>
        public string szDescription;

        /// <summary>
        ///     デフォルト値
        /// </summary>
        public string szDefaultValue;

        /// <summary>
        ///     設定項目の初期値、最大値、最小値
        /// </summary>
        public System.Collections.Generic.List<ST_PARAM_WNDINFO_COMBO> stItemComboInfo;

        public ST_PARAM_WNDINFO_MQTT_ITEM(ST_PARAM_WNDINFO_MQTT_ITEM src)
        {
            this.dwItemID = src.dwItemID;
            this.wItemLevel = src.wItemLevel;
            this.dwItemType = src.dwItemType;
            this.szItemName = src.szItemName;
            this.szDescription = src.szDescription;
            this.szDefaultValue = src.szDefaultValue;
            // Only the list needs a new allocation, since the numeric fields and immutable strings
            // can be copied directly. src.stItemComboInfo must not be null, as it is in a default
            // instance, or AddRange throws ArgumentNullException.
            this.stItemComboInfo = new System.Collections.Generic.List<ST_PARAM_WNDINFO_COMBO>();
            this.stItemComboInfo.AddRange(src.stItemComboInfo);
        }

        public void Clear()
        {
            this.dwItemID = 0;
            this.wItemLevel = 0;
            this.dwItemType = 0;
            this.szItemName = string.Empty;
            this.szDescription = string.Empty;
            this.szDefaultValue = string.Empty;
            // The list is replaced rather than emptied, so any struct copy that still holds the
            // old list keeps its items.
            this.stItemComboInfo = new System.Collections.Generic.List<ST_PARAM_WNDINFO_COMBO>();
        }
    }
}

/*
 * Holds the screen definition of one MQTT connection-setting item and answers questions about it.
 * SetWndStructInfo stores an ST_PARAM_WNDINFO_MQTT_ITEM built from the one passed in. Every
 * property getter and combo helper then reads that stored value, so it must be set before they are
 * used. The combo helpers translate between an entry's display name and its numeric ID. They also
 * build a '|'-joined list of names, which IsExistComboSelection splits again to test membership.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class MQTTConnectionSettingAttribute
    {
        public MQTTConnectionSettingAttribute()
        {
        }
        public void Initialize()
        {
        }

        #region Fields
        /// <summary>
        /// Sole state of the class; SetWndStructInfo replaces it as a whole.
        /// </summary>
        private ST_PARAM_WNDINFO_MQTT_ITEM m_stWndInfo;
        #endregion

        #region Properties
        /// <summary>
        /// この列アイテムの項目IDを取得します。
        /// </summary>
        public uint ItemID
        {
            get { return m_stWndInfo.dwItemID; }
        }
        /// <summary>
        /// この列アイテムの項目タイプを取得します。
        /// </summary>
        public uint ItemType
        {
            get { return m_stWndInfo.dwItemType; }
        }

        /// <summary>
        /// 項目名を取得します。
        /// </summary>
        public string ItemName
        {
            get { return m_stWndInfo.szItemName; }
        }
        /// <summary>
        /// 設定項目の難易度を取得します。
        /// </summary>
        public ushort ItemLevel
        {
            get { return m_stWndInfo.wItemLevel; }
        }
        /// <summary>
        /// 初期値を取得します。
        /// </summary>
        public string DefaultValue
        {
            get { return m_stWndInfo.szDefaultValue; }
        }
        /// <summary>
        /// コンボマスタデータ情報
        /// </summary>
        public List<ST_PARAM_WNDINFO_COMBO> ComboInfo
        {
            get { return m_stWndInfo.stItemComboInfo; }
        }
        #endregion

        /// <summary>
        /// この列アイテムにコントロール設定情報構造体情報を登録します。
        /// </summary>
        /// <param name="stWndInfo">コントロール設定情報構造体</param>
        public void SetWndStructInfo(ST_PARAM_WNDINFO_MQTT_ITEM stWndInfo)
        {
            m_stWndInfo = new ST_PARAM_WNDINFO_MQTT_ITEM(stWndInfo);
        }
        /// <summary>
        /// コネクション設定情報コントロールの項目に表示する説明を取得します。
        /// </summary>
        /// <returns>項目に表示する説明</returns>
        public string GetDescription()
        {
            return m_stWndInfo.szDescription;
        }
        /// <summary>
        /// コンボ選択肢一覧情報を取得
        /// </summary>
        /// <returns>コンボ選択肢</returns>
        public string GetComboSelection()
        {
            // Appends each combo name followed by '|'. For entries named A and B the result is
            // "A|B|", and with no entries it stays empty.
            string szRetCom = string.Empty;
            foreach (ST_PARAM_WNDINFO_COMBO szCom in m_stWndInfo.stItemComboInfo)
            {
                szRetCom += szCom.szItemName + "|";
            }
            return szRetCom;
        }
        /// <summary>
        /// コンボボックス入力値をIDに変換
        /// </summary>
        /// <param name="szCom">要素変換文字</param>
        public uint GetInputComboID(string szCom)
        {
            // Takes the first entry whose name equals szCom exactly, with a case-sensitive match,
            // so with duplicate names the earliest entry's ID wins.
            uint wComboId = m_stWndInfo.stItemComboInfo.Find(info => (szCom == info.szItemName)).dwItemID;
            return wComboId;
        }
        /// <summary>
        /// コンボボックスデータを表示用文字列に変換の逆変換
        /// </summary>
        /// <param name="dwComboItemID">コンボ項目ID</param>
        public string GetInputComboString(uint dwComboItemID)
        {
            // Reverse of GetInputComboID: the first entry whose ID matches supplies its name.
            string szString = m_stWndInfo.stItemComboInfo.Find(info => (dwComboItemID == info.dwItemID)).szItemName;
            return szString;
        }
        /// <summary>
        /// コンボボックスに存在する値かどうかを判定
        /// </summary>
        /// <param name="szCheckString">要素変換文字</param>
        public bool IsExistComboSelection(string szCheckString)
        {
            // Because GetComboSelection ends every name with '|', the split yields a final empty
            // entry. For "A|B|" the entries are A, B and "", so an empty check string also returns
            // true, and likewise when the list has no entries.
            foreach (string szComboSelection in GetComboSelection().Split('|'))
            {
                if (szComboSelection.Equals(szCheckString))
                {
                    return true;
                }
            }
            return false;
        }
    }
}

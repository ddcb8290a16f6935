/*
 * Holds the data that drives the external-device settings grid: window info with combo
 * definitions, column descriptions and limits, a library tree of manufacturer → category → product
 * list, and one user-set product. It builds the "|"-separated selector strings for each combo
 * column. The manufacturer, category and product lists start with a blank entry and put the
 * user-set item first when the library lacks it. It maps combo display text to item IDs and back,
 * finds product data by name or ProductID, and converts a ProductID between its GUID text form
 * with ".sdcl" and 16 bytes. ExternalDevDataComplement calls these lookups while applying edits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 簡易機器間リンク機能：外部機器属性クラス
    /// </summary>    
    public class SimpleDevCommExtDevAttribute
    {
        /// <summary>定義項目Table用情報</summary>
        /// <remarks> 外部機器通信設定Tabに表示される項目情報です。</remarks>
        private ST_PARAM_WNDINFO_SIMPLE_DEV_COMM m_stWndInfo;

        /// <summary>機種ライブラリ書誌情報</summary>
        /// <remarks>　機種ライブラリの情報です。</remarks>
        private Dictionary<string, Dictionary<string, List<ST_PARAM_WNDINFO_SIM_DEV_COMM_PRODUCT_INFO>>> m_stLibraryInfo;

        /// <summary>ユーザー設定の製品情報</summary>
        /// <remarks> メーカー、カテゴリー、製品名、ProductIDです。</remarks>
        private Tuple<string, string, string, string> m_stUserSettingProductInfo;


        public ST_PARAM_WNDINFO_SIMPLE_DEV_COMM WndInfo
        {
            get { return m_stWndInfo; }
            set { m_stWndInfo = value; }
        }

        /// <summary>
        /// Maps manufacturer name → category name → products. While it is null, the manufacturer,
        /// category and product selectors hold only the blank entry and name lookups report "not
        /// found".
        /// </summary>
        public Dictionary<string, Dictionary<string, List<ST_PARAM_WNDINFO_SIM_DEV_COMM_PRODUCT_INFO>>> LibraryInfo
        {
            get { return m_stLibraryInfo; }
            set { m_stLibraryInfo = value; }
        }

        /// <summary>
        /// While this is null, the library-based selectors and name lookups behave as if there were
        /// no library at all.
        /// </summary>
        public Tuple<string, string, string, string> UserSettingProductInfo
        {
            get { return m_stUserSettingProductInfo; }
            set { m_stUserSettingProductInfo = value; }
        }

        /// <summary>
        /// Read-only shortcuts into the current m_stWndInfo; replacing WndInfo changes what they
        /// return.
        /// </summary>
        public uint NodeID { get { return m_stWndInfo.dwNodeID; } }
        public uint MaxRegistCntNormal { get { return m_stWndInfo.dwRegistMaxNormal; } }
        public uint MaxRegistCntExpansionOne { get { return m_stWndInfo.dwRegistMaxExpansionOne; } }             
        public uint CommentMaxLen { get { return m_stWndInfo.dwCommentLengthMax; } }

        /// <summary>
        ///     指定コラムの説明
        /// </summary>
        public string GetDescription( int iCol )
        {
            // No range check; an iCol outside stDescription throws.
            return m_stWndInfo.stDescription[iCol];
        }

        /// <summary>
        ///     接続設定方法の選択リスト
        /// </summary>
        public string GetComboSelection( string[] szEditString, int iCol )
        {
            // Entries 3 and 4 are passed on as the manufacturer and category filters for the
            // dependent lists; the array must have at least six entries or this throws before the
            // switch.
            string szManufacturer = szEditString[3];
            string szCategory     = szEditString[4];
            string szProductName  = szEditString[5];
            string szAllSelector  = string.Empty;

            switch (iCol)
            {
                case (int)SimpleDevCommGrid.WndInfoIndex.SETTING_MODE:
                    foreach( ST_PARAM_WNDINFO_COMBO stSettingMethodInfo in m_stWndInfo.stSettingMethodCombo )
                    {
                        // Every item is followed by "|", so items "A" and "B" give "A|B|". Unlike
                        // the library lists, these start with no blank entry.
                        szAllSelector += stSettingMethodInfo.szItemName + "|";
                    }
                    break;

                case (int)SimpleDevCommGrid.WndInfoIndex.TRANSPORT_PROTOCOL:
                    foreach( ST_PARAM_WNDINFO_COMBO stTransportProtocolInfo in m_stWndInfo.stTransportProtocolCombo )
                    {
                        szAllSelector += stTransportProtocolInfo.szItemName + "|";
                    }
                    break;

                case (int)SimpleDevCommGrid.WndInfoIndex.MANUFACTURER:
                    szAllSelector = GetComboSelectionManufacturer();
                    break;

                case (int)SimpleDevCommGrid.WndInfoIndex.CATEGORY:
                    szAllSelector = GetComboSelectionCategory( szManufacturer );
                    break;

                case (int)SimpleDevCommGrid.WndInfoIndex.PRODUCT:
                    szAllSelector = GetComboSelectionProduct( szManufacturer, szCategory );
                    break;

                // Other columns have no selector and get an empty string.
                default:
                    break;
            }
            return szAllSelector;
        }

        /// <summary>
        ///     メーカの入力リストストリング取得
        /// </summary>
        public string GetComboSelectionManufacturer()
        {
            // The list always starts with a blank entry " |". With library keys "B" and "A" and no
            // extra user item, the result is " |A|B|".
            string szAllSelector = " |";

            if( m_stLibraryInfo == null || m_stUserSettingProductInfo == null )
            {
                return szAllSelector;
            }

            // A user-set manufacturer that is not in the library is placed right after the blank,
            // ahead of the sorted library names, so a saved choice stays selectable.
            if( !string.IsNullOrWhiteSpace(m_stUserSettingProductInfo.Item1) && !m_stLibraryInfo.ContainsKey( m_stUserSettingProductInfo.Item1 ) )
            {
                szAllSelector += m_stUserSettingProductInfo.Item1 + "|";
            }

            List<string> szManufacturerList = new List<string>();
            // Keys are copied and sorted with the default string comparer, so the order does not
            // depend on dictionary order.
            foreach( string szManufacturer in m_stLibraryInfo.Keys )
            {
                szManufacturerList.Add( szManufacturer );
            }
            if( szManufacturerList != null )
            {
                szManufacturerList.Sort();
                foreach( string szSetManufacturer in szManufacturerList )
                {
                    szAllSelector += szSetManufacturer + "|";
                }
            }
            return szAllSelector;
        }

        /// <summary>
        ///     カテゴリの入力リストストリング取得
        /// </summary>
        public string GetComboSelectionCategory(string szManufacturer)
        {
            // Without a chosen manufacturer the category list holds only the blank entry.
            string szAllSelector = " |";

            if(m_stLibraryInfo == null || m_stUserSettingProductInfo == null || string.IsNullOrWhiteSpace(szManufacturer))
            {
                return szAllSelector;
            }

            // The user-set category is offered only under the user's own manufacturer. It is added
            // when that manufacturer is missing from the library or has no such category.
            if(!string.IsNullOrWhiteSpace(m_stUserSettingProductInfo.Item2) && szManufacturer.Equals(m_stUserSettingProductInfo.Item1))
            {
                if( m_stLibraryInfo.ContainsKey( szManufacturer ) )
                {
                    if (!m_stLibraryInfo[szManufacturer].ContainsKey(m_stUserSettingProductInfo.Item2) )
                    {
                        szAllSelector += m_stUserSettingProductInfo.Item2 + "|";
                    }
                }
                else
                {
                    szAllSelector += m_stUserSettingProductInfo.Item2 + "|";
                }
            }

            List<string> szCategoryList = new List<string>();
            // An unknown manufacturer yields no library categories, leaving at most the blank and
            // the user-set category.
            if( m_stLibraryInfo.ContainsKey( szManufacturer ) )
            {
                foreach( string szCategory in m_stLibraryInfo[szManufacturer].Keys )
                {
                    szCategoryList.Add( szCategory );
                }
            }

            if ( szCategoryList != null )
            {
                szCategoryList.Sort();
                foreach( string szSetCategory in szCategoryList )
                {
                    szAllSelector += szSetCategory + "|";
                }
            }
            return szAllSelector;
        }

        /// <summary>
        ///     製品の入力リストストリング取得
        /// </summary>
        public string GetComboSelectionProduct( string szManufacturer, string szCategory )
        {
            string szAllSelector = " |";

            // Both manufacturer and category must be chosen before any product is listed.
            if (m_stLibraryInfo == null || m_stUserSettingProductInfo == null || string.IsNullOrWhiteSpace(szManufacturer) || string.IsNullOrWhiteSpace(szCategory))
            {
                return szAllSelector;
            }

            if( !string.IsNullOrWhiteSpace(m_stUserSettingProductInfo.Item3) && szManufacturer.Equals(m_stUserSettingProductInfo.Item1) && szCategory.Equals(m_stUserSettingProductInfo.Item2) )
            {
                // In this branch szCategory equals Item2, so the check and the loop below look at
                // the same product list.
                if( m_stLibraryInfo.ContainsKey( szManufacturer ) && m_stLibraryInfo[szManufacturer].ContainsKey( m_stUserSettingProductInfo.Item2 ) )
                {
                    bool bFind = false;
                    // Products are matched by display name, not ProductID. The user-set name is
                    // added only if no library product in that category has it.
                    foreach( ST_PARAM_WNDINFO_SIM_DEV_COMM_PRODUCT_INFO stProductInfo in m_stLibraryInfo[szManufacturer][szCategory] )
                    {
                        if( m_stUserSettingProductInfo.Item3.Equals( stProductInfo.szProductName ) )
                        {
                            bFind = true;
                            break;
                        }
                    }
                    if(!bFind)
                    {
                        szAllSelector += m_stUserSettingProductInfo.Item3 + "|";
                    }
                }
                else
                {
                    szAllSelector += m_stUserSettingProductInfo.Item3 + "|";
                }
            }

            List<string> szProductList = new List<string>();
            // Product names are sorted like the other lists; duplicate names in the library appear
            // once per entry.
            if( m_stLibraryInfo.ContainsKey( szManufacturer ) && m_stLibraryInfo[szManufacturer].ContainsKey( szCategory ) )
            {
                foreach( ST_PARAM_WNDINFO_SIM_DEV_COMM_PRODUCT_INFO stProductInfo in m_stLibraryInfo[szManufacturer][szCategory] )
                {
                    szProductList.Add( stProductInfo.szProductName );
                }
            }

            if ( szProductList != null )
            {
                szProductList.Sort();
                foreach( string szSetProductName in szProductList )
                {
                    szAllSelector += szSetProductName + "|";
                }
            }
            return szAllSelector;
        }

        /// <summary>
        ///     指定コラムの項目文字列取得
        /// </summary>
        public string GetComboSettingString(int iCol, uint dwComboSetting )
        {
            // Columns other than setting mode and transport protocol leave this list empty, so
            // FindIndex returns -1 and the result is an empty string.
            List<ST_PARAM_WNDINFO_COMBO> stComboTypeInfo = new List<ST_PARAM_WNDINFO_COMBO>();
            switch( iCol )
            {
                case (int)SimpleDevCommGrid.WndInfoIndex.SETTING_MODE:
                    stComboTypeInfo = m_stWndInfo.stSettingMethodCombo;
                    break;

                case (int)SimpleDevCommGrid.WndInfoIndex.TRANSPORT_PROTOCOL:
                    stComboTypeInfo = m_stWndInfo.stTransportProtocolCombo;
                    break;

                default:
                    break;
            }

            // FindIndex returns the first item whose ID matches, so with duplicate IDs only the
            // first item's name is ever returned.
            int iComboTypeInfoIndex = stComboTypeInfo.FindIndex
                                (
                                    ( ST_PARAM_WNDINFO_COMBO info ) =>
                                    {
                                        return dwComboSetting == info.dwItemID;
                                    }
                                );

            // 該当するものが無ければ空文字
            if( iComboTypeInfoIndex != -1 )
            {
                return stComboTypeInfo[iComboTypeInfoIndex].szItemName;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        ///     指定項目の項目内部IDを取得
        /// </summary>
        public uint GetComboSettingValue(int iCol, string szComboSetting)
        {
            // Mirrors GetComboSettingString in the other direction: display text in, item ID out,
            // using an exact case-sensitive text match.
            List<ST_PARAM_WNDINFO_COMBO> stComboTypeInfo = new List<ST_PARAM_WNDINFO_COMBO>();
            switch (iCol)
            {
                case (int)SimpleDevCommGrid.WndInfoIndex.SETTING_MODE:
                    stComboTypeInfo = m_stWndInfo.stSettingMethodCombo;
                    break;

                case (int)SimpleDevCommGrid.WndInfoIndex.TRANSPORT_PROTOCOL:
                    stComboTypeInfo = m_stWndInfo.stTransportProtocolCombo;
                    break;

                default:
                    break;
            }

            int iComboTypeInfoIndex = stComboTypeInfo.FindIndex
                                (
                                    (ST_PARAM_WNDINFO_COMBO info) =>
                                    {
                                        return szComboSetting == info.szItemName;
                                    }
                                );

            // A result of 0 means no item matched or the column has no combo, unless an item
            // itself has ID 0. ExternalDevDataComplement compares the result with 1 to detect
            // product-select mode.
            return (iComboTypeInfoIndex == -1) ? 0 : stComboTypeInfo[iComboTypeInfoIndex].dwItemID;
        }

        /// <summary>
        ///     文字列型ProductIDを16byte配列にパースする
        /// </summary>
        public void TransProductIDStringToByte(string szProductID, out List<byte> byteProductID)
        {
            // The output always has 16 bytes. It holds the GUID bytes on success, and all zeros
            // for null, empty or unparsable input.
            byteProductID = new List<byte>();

            // null or empty の場合はすべて0
            if (!string.IsNullOrEmpty(szProductID))
            {
                // .sdclが付いていた場合は削除
                szProductID = szProductID.Replace(".sdcl", "");

                // 文字列で来るのでGUIDにパース
                System.Guid guidProductID = new System.Guid();
                if( System.Guid.TryParse( szProductID, out guidProductID ) )
                {
                    // Guid.ToByteArray stores the first three groups little-endian. For example,
                    // "00112233-4455-6677-8899-aabbccddeeff" becomes 33 22 11 00 55 44 77 66 88 99
                    // AA BB CC DD EE FF.
                    byte[] byteGUIDProductID = guidProductID.ToByteArray();
                    byteProductID = new List<byte>(byteGUIDProductID);
                    return;
                }
            }

            // ダメだったら0埋め
            for( int i = 0; i < 16; i++ )
            {
                // Sixteen zero bytes are exactly the input that TransProductIDByteToString turns
                // back into an empty string, so "no ID" survives a round trip.
                byteProductID.Add(0x00);
            }
            return;
        }

        /// <summary>
        ///     16byte配列のProductIDを文字列に変換する
        /// </summary>
        public void TransProductIDByteToString( List<byte> byteProductID , out string szProductID )
        {
            // The output stays empty on any failure: a null list, a length other than 16, all-zero
            // bytes, or an exception from the conversion, which the catch below swallows.
            szProductID = string.Empty;
            try
            {
                // 16桁無ければ変換失敗
                if( byteProductID.Count != 16 )
                {
                    return;
                }

                // すべて0なら変換失敗
                if( byteProductID.TrueForAll( (byte e) => { return e == 0x00; } ) )
                {
                    return;
                }

                byte[] byteGUIDProductID    = byteProductID.ToArray();
                System.Guid guidProductID   = new System.Guid( byteGUIDProductID );
                // The Guid constructor reverses the byte order that ToByteArray used. ToString
                // gives lowercase hyphenated text, so a round trip yields lowercase text with
                // ".sdcl" appended, whatever casing the original had.
                szProductID                 = guidProductID.ToString() + ".sdcl";
            }
            catch
            {
            }
            return;
        }

        /// <summary>
        ///     メーカー、カテゴリー、製品名から製品情報を取得
        /// </summary>
        public bool GetProductInfo(string szManufacturer, string szCategory, string szProductName, ref ST_PARAM_WNDINFO_SIM_DEV_COMM_PRODUCT_INFO stProductInfo)
        {
            // When manufacturer, category and name all equal the user-set product, the result
            // comes only from the ProductID lookup. If that ID is not in the library, the answer
            // is false without a name search.
            Dictionary<string, List<ST_PARAM_WNDINFO_SIM_DEV_COMM_PRODUCT_INFO>> CategoryInfoList = new Dictionary<string, List<ST_PARAM_WNDINFO_SIM_DEV_COMM_PRODUCT_INFO>>();
            List<ST_PARAM_WNDINFO_SIM_DEV_COMM_PRODUCT_INFO> ProductInfoList = new List<ST_PARAM_WNDINFO_SIM_DEV_COMM_PRODUCT_INFO>();
            bool bIsFound = false;

            // マニュファクチュアラが無い場合はエラー：当然カテゴリは無い      
            if ( m_stLibraryInfo == null || m_stUserSettingProductInfo == null || string.IsNullOrWhiteSpace(szManufacturer) || string.IsNullOrWhiteSpace(szCategory) )
            {
                return bIsFound;
            }

            // ユーザー登録の情報に一致した場合はユーザー登録の情報を使う
            if ( szManufacturer.Equals(m_stUserSettingProductInfo.Item1) && szCategory.Equals(m_stUserSettingProductInfo.Item2) && szProductName.Equals(m_stUserSettingProductInfo.Item3) )
            {
                if ( GetProductInfo( m_stUserSettingProductInfo.Item4, ref stProductInfo ) )
                {
                    bIsFound = true;
                }
            }
            else
            {
                // TryGetValue sets the out variable to null on failure, replacing the instances
                // created above; bIsFound guards every later use.
                if ( m_stLibraryInfo.TryGetValue(szManufacturer, out CategoryInfoList) && CategoryInfoList.TryGetValue(szCategory, out ProductInfoList) )
                {
                    bIsFound = true;
                }
                if ( bIsFound )
                {
                    bIsFound = false;
                    // The loop does not stop at a match, so if two products share a name the last
                    // one is copied. stProductInfo is left unchanged when nothing matches.
                    for ( int i = 0; i < ProductInfoList.Count; i++ )
                    {
                        if ( szProductName == ProductInfoList[i].szProductName )
                        {
                            stProductInfo.szProductID = ProductInfoList[i].szProductID;
                            stProductInfo.szProductName = ProductInfoList[i].szProductName;
                            stProductInfo.wRemotePortNumber = ProductInfoList[i].wRemotePortNumber;
                            stProductInfo.byteTransportProtocol = ProductInfoList[i].byteTransportProtocol;
                            bIsFound = true;
                        }
                    }
                }
            }
            return bIsFound;
        }

        /// <summary>
        ///     ProductIDから製品情報を取得
        /// </summary>
        public bool GetProductInfo(string szProductID, ref ST_PARAM_WNDINFO_SIM_DEV_COMM_PRODUCT_INFO stProductInfo)
        {
            // ProductIDが無い場合は見つからない
            if ( string.IsNullOrWhiteSpace(szProductID) )
            {
                return false;
            }

            // LibraryInfo must not be null here; the overload above checks this before calling.
            // The search covers every manufacturer and category and stops at the first exact,
            // case-sensitive ProductID match.
            foreach( Dictionary<string, List<ST_PARAM_WNDINFO_SIM_DEV_COMM_PRODUCT_INFO>> CategoryInfoList in LibraryInfo.Values )
            {
                foreach ( List<ST_PARAM_WNDINFO_SIM_DEV_COMM_PRODUCT_INFO> SetInfoList in CategoryInfoList.Values )
                {
                    for ( int i = 0; i < SetInfoList.Count; i++ )
                    {
                        if (SetInfoList[i].szProductID.Equals(szProductID))
                        {
                            stProductInfo.szProductID = SetInfoList[i].szProductID;
                            stProductInfo.szProductName = SetInfoList[i].szProductName;
                            stProductInfo.wRemotePortNumber = SetInfoList[i].wRemotePortNumber;
                            stProductInfo.byteTransportProtocol = SetInfoList[i].byteTransportProtocol;
                            return true;
                        }
                    }
                }
            }
            // stProductInfo is left unchanged when no product has the ID.
            return false;
        }    
    }
}

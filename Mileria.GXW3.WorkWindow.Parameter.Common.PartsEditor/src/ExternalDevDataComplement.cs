/*
 * Keeps a working copy of one external-device row as text cells plus a protocol list, and applies
 * grid edits to it column by column. SetData stores each edit and, depending on the
 * connection-setting mode that SimpleDevCommExtDevAttribute resolves from its combo text, clears
 * the columns after it. For a chosen product, it also fills the port and transport from the
 * product library. Validity and ExsistSetting read the same cells back to decide whether the row
 * is switched on and whether its required cells are filled. GetCompliteString and
 * GetProtocolDataList hand the edited values back to the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// Every column access indexes m_szEditString by a SimpleDevCommGrid.WndInfoIndex value, so the
    /// array passed in must be long enough for every index used here. Otherwise an
    /// IndexOutOfRangeException is thrown.
    /// </summary>
    public class ExternalDevDataComplement
    {
        /// <summary>接続設定方法：製品選択の項目内部ID</summary>
        private const uint SETTING_METHOD_SELECT_PRODUCT = 1;

        /// <summary>
        /// Used only to turn combo display text into item IDs and to look up product data; it is
        /// shared with the caller, not copied.
        /// </summary>
        private SimpleDevCommExtDevAttribute    m_Attribute;
        /// <summary>
        /// One text cell per grid column, indexed by WndInfoIndex; Validity is also stored here as
        /// "True"/"False".
        /// </summary>
        private string[]                        m_szEditString;
        /// <summary>
        /// Protocol entries chosen in the protocol dialog; cleared whenever an earlier column
        /// changes so it never outlives the settings it was chosen for.
        /// </summary>
        private List<ST_PARAM_SIM_DEV_COMM_PROTOCOL>  m_stProtocolSetting;

        /// <summary>
        /// Takes a new array and a new list so that later SetData calls do not change the caller's
        /// array or list. The entries themselves are added as they are. A null array or list throws
        /// NullReferenceException.
        /// </summary>
        public ExternalDevDataComplement( SimpleDevCommExtDevAttribute Attribute, string[] szEditString, List<ST_PARAM_SIM_DEV_COMM_PROTOCOL> stProtocolDataList)
        {
            m_Attribute = Attribute;
            m_szEditString = new string[szEditString.Length];
            szEditString.CopyTo(m_szEditString, 0);
            m_stProtocolSetting = new List<ST_PARAM_SIM_DEV_COMM_PROTOCOL>();
            foreach( ST_PARAM_SIM_DEV_COMM_PROTOCOL stProtocolData in stProtocolDataList )
            {
                m_stProtocolSetting.Add(stProtocolData);
            }
        }

        public bool Validity 
        {
            get
            {
                // bool.TryParse ignores case, so "True", "true" and "TRUE" all give true. Any
                // other text leaves bValidity false, as do null and empty.
                bool bValidity = false;
                // 外部機器出力データが存在する場合は有効
                string szValidity = m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.VALIDITY];
                if(!string.IsNullOrEmpty(szValidity))
                {
                    bool.TryParse(szValidity, out  bValidity);
                    return bValidity;
                }
                return bValidity;
                
            }
            set
            {
                // bool.ToString writes "True" or "False", which the getter parses back unchanged.
                m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.VALIDITY] = value.ToString();
            }
        }

        /// <summary>
        /// A row that is switched off counts as complete. A row that is on needs setting mode,
        /// local IP, remote IP, remote port and transport protocol. In product-select mode it also
        /// needs manufacturer, category and product. The LOCAL_IP cell counts as missing whenever
        /// IPAddress.EmptyParse returns true for it.
        /// </summary>
        public bool ExsistSetting
        {
            get
            {
                // 外部機器出力データが存在しない場合は入力完了とみなす
                if (!Validity)
                {
                    return true;
                }
                // 必ず入力しなければならない情報を確認
                if (string.IsNullOrWhiteSpace(m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.SETTING_MODE]) ||
                    IPAddress.EmptyParse( m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.LOCAL_IP],1) ||
                    string.IsNullOrWhiteSpace(m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.REMOTE_IP]) ||
                    string.IsNullOrWhiteSpace(m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.REMOTE_PORT]) ||
                    string.IsNullOrWhiteSpace(m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.TRANSPORT_PROTOCOL]))
                {
                    return false;
                }

                // 接続設定方法：製品選択の場合はメーカー、カテゴリー、製品を確認
                if(SETTING_METHOD_SELECT_PRODUCT == m_Attribute.GetComboSettingValue((int)SimpleDevCommGrid.WndInfoIndex.SETTING_MODE, m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.SETTING_MODE]))
                {
                    // The single-space placeholders that SetData writes when it resets these cells
                    // are whitespace, so they count as unfilled here. A row must therefore have a
                    // real selection in each.
                    if(string.IsNullOrWhiteSpace(m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.MANUFACTURER]) ||
                        string.IsNullOrWhiteSpace(m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.CATEGORY]) ||
                        string.IsNullOrWhiteSpace(m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.PRODUCT]))
                    {
                        return false;
                    }
                }

                // 入力完了
                return true;
            }
        }

        /// <summary>
        /// Returns the raw cell text with no range check; an index outside the array throws
        /// IndexOutOfRangeException.
        /// </summary>
        public string GetCompliteString( int iCol )
        {
            return m_szEditString[iCol];
        }

        public void GetProtocolDataList(ref List< ST_PARAM_SIM_DEV_COMM_PROTOCOL > stProtocolDataList)
        {
            // The caller's list is emptied first, so its old entries never mix with the stored
            // ones.
            stProtocolDataList.Clear();
            stProtocolDataList.AddRange(m_stProtocolSetting);
        }

        /// <summary>
        /// カラムに入力された文字列をデータの型に変換
        /// </summary>
        /// <param name = "szInputString" > 入力文字列</param>
        /// <param name = "iColType" >             データの型</param>
        /// <remarks>   </remarks>
        public void SetData(string szInputString,  int iColType, List<ST_PARAM_SIM_DEV_COMM_PROTOCOL> stProtocolSetting)
        {
            // Each case cascades resets in column order: setting mode resets everything after it.
            // Manufacturer, category and product reset only the cells after themselves, and only
            // in product-select mode. Outside that mode those three cells are just stored. The
            // stProtocolSetting argument is read only by the SELECT_PROTOCOL case.
            switch (iColType)
            {
                // 「接続設定方法」
                case (int)SimpleDevCommGrid.WndInfoIndex.SETTING_MODE:
                    // Stored before the reset below. In this case the mode is decided from the new
                    // text itself, while the later cases read it back from this cell.
                    m_szEditString[iColType] = szInputString;

                    // 「接続設定方法」で製品選択が選択された時
                    if (SETTING_METHOD_SELECT_PRODUCT == m_Attribute.GetComboSettingValue((int)SimpleDevCommGrid.WndInfoIndex.SETTING_MODE, szInputString))
                    {
                        // A single space matches the blank first entry that the GetComboSelection*
                        // methods put at the head of the manufacturer, category and product lists.
                        // Outside product-select mode these cells are emptied instead.
                        m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.MANUFACTURER] = " ";
                        m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.CATEGORY]     = " ";
                        m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.PRODUCT]      = " ";
                    }
                    else
                    {
                        m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.MANUFACTURER] = string.Empty;
                        m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.CATEGORY]     = string.Empty;
                        m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.PRODUCT]      = string.Empty;
                    }
                    // 次のコラムも変更されるべき項目を初期化
                    m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.LOCAL_IP]                 = IPAddressControl.EmptyIPAddress;
                    m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.REMOTE_IP]                = string.Empty;
                    m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.REMOTE_PORT]              = string.Empty;
                    m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.TRANSPORT_PROTOCOL]       = " ";
                    // The protocol list and its display string in SELECT_PROTOCOL_STRING are
                    // always cleared together so the shown text matches the list.
                    m_stProtocolSetting.Clear();
                    m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.SELECT_PROTOCOL_STRING]   = string.Empty;
                    break;

                // 「メーカー」
                case (int)SimpleDevCommGrid.WndInfoIndex.MANUFACTURER:
                    // Choosing a manufacturer makes any category, product or connection values
                    // picked for the old manufacturer meaningless, so they are reset below.
                    m_szEditString[iColType] = szInputString;
                    // 「接続設定方法」が製品選択のときは以降の項目を初期化
                    if(SETTING_METHOD_SELECT_PRODUCT == m_Attribute.GetComboSettingValue((int)SimpleDevCommGrid.WndInfoIndex.SETTING_MODE,m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.SETTING_MODE]))
                    {
                        // 次のコラムも変更されるべき項目を初期化
                        m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.CATEGORY]                = " ";
                        m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.PRODUCT]                 = " ";
                        m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.LOCAL_IP]                = IPAddressControl.EmptyIPAddress;
                        m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.REMOTE_IP]               = string.Empty;
                        m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.REMOTE_PORT]             = string.Empty;
                        m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.TRANSPORT_PROTOCOL]      = " ";
                        m_stProtocolSetting.Clear();
                        m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.SELECT_PROTOCOL_STRING]  = string.Empty;
                    }
                    break;

                // 「カテゴリー」
                case (int)SimpleDevCommGrid.WndInfoIndex.CATEGORY:
                    // Same cascade as manufacturer, but category itself and manufacturer are kept.
                    m_szEditString[iColType] = szInputString;
                    // 「接続設定方法」が製品選択のときは以降の項目を初期化
                    if (SETTING_METHOD_SELECT_PRODUCT == m_Attribute.GetComboSettingValue((int)SimpleDevCommGrid.WndInfoIndex.SETTING_MODE, m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.SETTING_MODE]))
                    {
                        // 次のコラムも変更されるべき項目を初期化
                        m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.PRODUCT]                 = " ";
                        m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.LOCAL_IP]                = IPAddressControl.EmptyIPAddress;
                        m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.REMOTE_IP]               = string.Empty;
                        m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.REMOTE_PORT]             = string.Empty;
                        m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.TRANSPORT_PROTOCOL]      = " ";
                        m_stProtocolSetting.Clear();
                        m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.SELECT_PROTOCOL_STRING]  = string.Empty;
                    }
                    break;

                // 「製品」                
                case (int)SimpleDevCommGrid.WndInfoIndex.PRODUCT:
                    // Stored first so the lookup below and later reads see the new product name.
                    m_szEditString[iColType] = szInputString;
                    // 「接続設定方法」が製品選択のときはライブラリの製品情報を反映
                    if (SETTING_METHOD_SELECT_PRODUCT == m_Attribute.GetComboSettingValue((int)SimpleDevCommGrid.WndInfoIndex.SETTING_MODE, m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.SETTING_MODE]))
                    {
                        // The lookup only overwrites this struct when a product is found; on
                        // failure its default values are not used.
                        ST_PARAM_WNDINFO_SIM_DEV_COMM_PRODUCT_INFO stProductInfo = new ST_PARAM_WNDINFO_SIM_DEV_COMM_PRODUCT_INFO();
                        string szManufacturer = m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.MANUFACTURER];
                        string szCategory     = m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.CATEGORY];

                        // GetProductInfo prefers the user-setting product when manufacturer,
                        // category and name all match it; otherwise it searches the library by
                        // name.
                        if (m_Attribute.GetProductInfo(szManufacturer, szCategory, szInputString, ref stProductInfo))
                        {
                            // Port 0 is treated as "no port", so the cell is left empty and
                            // ExsistSetting will ask the user for one. For example, 502 becomes
                            // "502".
                            if(stProductInfo.wRemotePortNumber == 0x0000)
                            {
                                m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.REMOTE_PORT] = string.Empty;
                            }
                            else
                            {
                                m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.REMOTE_PORT] = stProductInfo.wRemotePortNumber.ToString();
                            }

                            // The transport byte is mapped to its combo display text. An ID with
                            // no matching combo item gives an empty string.
                            string szComboValue = m_Attribute.GetComboSettingString((int)SimpleDevCommGrid.WndInfoIndex.TRANSPORT_PROTOCOL, stProductInfo.byteTransportProtocol);
                            m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.TRANSPORT_PROTOCOL] = szComboValue;


                        }
                        else
                        {
                            // When no product is found, the port is emptied and the transport gets
                            // the blank placeholder, so the row stays incomplete.
                            m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.REMOTE_PORT]                  = string.Empty;
                            m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.TRANSPORT_PROTOCOL]           = " ";
                        }
                        // 次のコラムも変更されるべき項目を初期化
                        m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.LOCAL_IP]                        = IPAddressControl.EmptyIPAddress;
                        m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.REMOTE_IP]                       = string.Empty;
                        // Local IP and remote IP are always reset for a new product, whether or
                        // not it was found; only port and transport come from the library.
                        m_stProtocolSetting.Clear();
                        m_szEditString[(int)SimpleDevCommGrid.WndInfoIndex.SELECT_PROTOCOL_STRING]          = string.Empty;                  
                    }
                    break;

                // 「プロトコル情報ダイアログで設定した値」
                case  (int)SimpleDevCommGrid.WndInfoIndex.SELECT_PROTOCOL:
                    // 先にクリア
                    m_stProtocolSetting.Clear();
                    // The list is replaced, not merged, and szInputString is ignored in this case.
                    // A null stProtocolSetting makes AddRange throw ArgumentNullException.
                    m_stProtocolSetting.AddRange(stProtocolSetting);
                    break;

                // 「外部機器出力データ」
                case (int)SimpleDevCommGrid.WndInfoIndex.VALIDITY:
                // 「PCとの接続設定：IPアドレス」
                case (int)SimpleDevCommGrid.WndInfoIndex.LOCAL_IP:
                // 「制御装置との接続設定：IPアドレス」
                case (int)SimpleDevCommGrid.WndInfoIndex.REMOTE_IP:
                // 「制御装置との接続設定：ポート番号」
                case (int)SimpleDevCommGrid.WndInfoIndex.REMOTE_PORT:
                // 「制御装置との接続設定：通信プロトコル」
                case (int)SimpleDevCommGrid.WndInfoIndex.TRANSPORT_PROTOCOL:
                // 「プロトコル情報の表示文字列」
                case (int)SimpleDevCommGrid.WndInfoIndex.SELECT_PROTOCOL_STRING:
                    // These columns have no dependents, so the text is stored as-is with no
                    // cascade.
                    m_szEditString[iColType] = szInputString;
                    break;

                // Column indexes not listed above change nothing.
                default:
                    break;
            } 
        }
    }
}

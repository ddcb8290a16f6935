/*
 * Backs a grid editor whose rows each hold a network number, a station number and an IP address,
 * all kept as strings. InitializeItemInfo must run first: it connects the entity accessor, copies
 * the window info (node ID, value ranges, item count), then loads the stored rows into a sorted
 * map keyed by zero-based data index. Grid rows are offset by two from those indexes, and every
 * row-based method converts through ConvRowToIndex. Edits go through SetValueString, which has the
 * nested row type normalize and range-check the text, returns before/after edit data, and drops
 * rows that become fully empty. CheckAll and SetError fill a per-row error-column map that IsError
 * and CheckDataStatus read, and RegistEditValue writes the rows back in index order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class NetEIPRelationItemInfo
    {

        #region データ型

        /// <summary>
        /// エディタ上での行に該当する値のユーティリティ
        /// </summary>
        public class CRowDispDataUtil
        {
            #region プロパティ

            /// <summary>
            /// パラメータ「ネットワーク№」
            /// </summary>
            public string NetworkNo { get; set; }

            /// <summary>
            /// パラメータ「局番」
            /// </summary>
            public string StationNo { get; set; }

            /// <summary>
            /// パラメータ「IPアドレス」
            /// </summary>
            public string IPAddress {get; set;}

            #endregion

            #region 関数

            /// <summary>
            /// Builds an empty row, so IsEmpty is true until one of the setters stores a value.
            /// </summary>
            public CRowDispDataUtil()
            {

                NetworkNo = string.Empty;
                StationNo = string.Empty;
                this.IPAddress = string.Empty;
            }

            /// <summary>
            /// Converts a stored setting into display strings. The IP address is parsed with the
            /// helper's default handling and kept in the form that every other method here reads
            /// back with BaseNumber.Decimal.
            /// </summary>
            public CRowDispDataUtil( ST_PARAM_IPRELATIONINFO_SETTING src )
            {

                NetworkNo = src.dwNetworkNo.ToString();
                StationNo = src.dwStationNo.ToString();
                this.IPAddress = Parameter.Common.IPAddress.Parse( src.IPAddress ).ToString();
            }

            /// <summary>
            /// ネットワーク№の設定
            /// </summary>
            /// <param name="szValue">ネットワーク№</param>
            /// <param name="EditData">編集データ</param>
            /// <param name="NetworkNo_MinVal">ネットワーク№最小値</param>
            /// <param name="NetworkNo_MaxVal">ネットワーク№最大値</param>
            /// <returns>true: 成功、false：失敗</returns>
            public bool SetNetworkNo( string szValue, ref EdittingData EditData, int NetworkNo_MinVal, int NetworkNo_MaxVal )
            {
                // 符号なし整数に変換（ 多重反映用 ）
                if ( !string.IsNullOrEmpty( szValue ) )
                {
                    // ushort.TryParse leaves 0 on failure, so text that is not a number, or is
                    // above 65535, becomes "0" rather than being rejected. For example "007"
                    // becomes "7", "abc" becomes "0" and "70000" becomes "0".
                    ushort ushortvalue = 0;
                    ushort.TryParse( szValue, out ushortvalue );
                    // Normalizing before the comparison makes "07" and "7" count as the same
                    // value, so re-entering an equivalent value produces no edit. Empty text is
                    // left as it is and can clear the field.
                    szValue = ushortvalue.ToString();
                }

                // 同じ値なら何もしない
                if ( ( NetworkNo == szValue ) || ( !CheckInputNetworkNo( szValue, NetworkNo_MinVal, NetworkNo_MaxVal ) ) )
                {
                    // False means nothing changed and EditData is left untouched. This covers an
                    // unchanged value and an out-of-range value. Clearing an already empty field
                    // also lands here, because an empty string passes the range check and matches
                    // the current value.
                    return false;
                }

                // 編集データ構築
                EditData.BeforeString = NetworkNo;
                // Before/after strings are recorded ahead of the assignment so that the caller's
                // edit data can undo or redo the change.
                EditData.AfterString = szValue;

                // 値の反映
                NetworkNo = szValue;

                return true;
            }

            /// <summary>
            /// 局番の設定
            /// </summary>
            /// <param name="szValue">局番</param>
            /// <param name="EditData">編集データ</param>
            /// <param name="StationNo_MinVal">局番最小値</param>
            /// <param name="StationNo_MaxVal">局番最大値</param>
            /// <returns>true: 成功、false：失敗</returns>
            public bool SetStationNo( string szValue, ref EdittingData EditData, int StationNo_MinVal, int StationNo_MaxVal )
            {
                // 符号なし整数に変換（ 多重反映用 ）
                if ( !string.IsNullOrEmpty( szValue ) )
                {
                    // Same normalization as SetNetworkNo. For example " 12" parses to 12, and text
                    // that fails to parse, such as "-1", becomes "0".
                    ushort ushortvalue = 0;
                    ushort.TryParse( szValue, out ushortvalue );
                    szValue = ushortvalue.ToString();
                }

                // 同じ値なら何もしない、
                if ( ( StationNo == szValue ) || ( !CheckInputStationNo( szValue, StationNo_MinVal, StationNo_MaxVal ) ) )
                {
                    // Fails for a repeated value or for a value outside
                    // StationNo_MinVal..StationNo_MaxVal. Empty input passes the range check, so
                    // it fails only when the field is already empty.
                    return false;
                }

                // 編集データ構築
                EditData.BeforeString = StationNo;
                // EditData receives the old and new strings only on success. On failure the
                // caller's struct keeps whatever it held.
                EditData.AfterString = szValue;

                // 値の反映
                StationNo = szValue;

                // After the assignment the row keeps the normalized string, not the raw input.
                return true;
            }
 
            /// <summary>
            /// IPアドレスの設定
            /// </summary>
            /// <param name="szValue">IPアドレス</param>
            /// <param name="EditData">編集データ</param>
            /// <param name="IPAddress_MinVal">IPアドレス最小値</param>
            /// <param name="IPAddress_MaxVal">IPアドレス最大値</param>
            /// <returns>true: 成功、false：失敗</returns>
            public bool SetIPAddress( string szValue, BaseNumber Base , ref EdittingData EditData, ulong IPAddress_MinVal, ulong IPAddress_MaxVal )
            {
                // 値のままに変換（ 多重反映用 ）
                if ( !string.IsNullOrEmpty( szValue ) && !Parameter.Common.IPAddress.EmptyParse( szValue, 1 ) )
                {
                    // Input is parsed in the caller's base and re-rendered with the default
                    // ToString. That way a hexadecimal and a decimal entry of the same address
                    // compare equal below.
                    szValue = Parameter.Common.IPAddress.Parse( szValue, Base ).ToString();
                }
                else
                {
                    // Null, empty, and text that EmptyParse reports with argument 1 are all stored
                    // as the empty string, which clears the field.
                    szValue = string.Empty;
                }

                // 同じ値なら何もしない、
                if ( ( IPAddress == szValue ) || ( !CheckInputIPAddress( szValue, BaseNumber.Decimal, IPAddress_MinVal, IPAddress_MaxVal ) ) )
                {
                    // The range check runs on the normalized string with BaseNumber.Decimal,
                    // because the Base parameter was already applied when the string was
                    // normalized.
                    return false;
                }

                // 編集データ構築
                EditData.BeforeString = IPAddress;
                // Records the old and new normalized strings for the caller's edit history.
                EditData.AfterString = szValue;

                // 値の反映
                IPAddress = szValue;

                // The new address string is now held by the row, and CheckValue and GetEntityData
                // read that stored value.
                return true;
            }

    /// <summary>
    /// 本クラスから構造体へのメソッド
    /// </summary>
    /// <param name="dst"></param>
    public void GetEntityData( out ST_PARAM_IPRELATIONINFO_SETTING dst )
    {
        // The struct is created fresh, so any field not written below keeps its default.
        dst = new ST_PARAM_IPRELATIONINFO_SETTING(); 
        // uint.TryParse writes 0 when the string is empty or fails to parse, so an empty network
        // number is exported as 0. The same applies to the station number on the next line.
        uint.TryParse( NetworkNo, out dst.dwNetworkNo );
        uint.TryParse( StationNo, out dst.dwStationNo );
        // The stored IP string is converted back with BaseNumber.Decimal, matching the form kept
        // by the constructor and SetIPAddress.
        dst.IPAddress = Parameter.Common.IPAddress.ToUInt16( IPAddress, BaseNumber.Decimal );
    }


            /// <summary>
            /// 空判定（ネットワーク№、局番、IPアドレスのすべてが空であること）
            /// </summary>
            /// <returns>空の場合:true、空ではない場合:false</returns>
            public bool IsEmpty()
            {
                // True only when all three fields are null or empty. SetValueString uses this to
                // decide whether a row stays in the map.
                return ( string.IsNullOrEmpty( NetworkNo ) && string.IsNullOrEmpty( StationNo ) && string.IsNullOrEmpty( this.IPAddress ) );
            }

            /// <summary>
            /// ネットワーク№/局番/IPアドレスのチェック
            /// </summary>
            public bool CheckValue( int NetworkNo_MinVal, int NetworkNo_MaxVal,
                                    int StationNo_MinVal, int StationNo_MaxVal,
                                    ulong IPAddress_MinVal, ulong IPAddress_MaxVal )
            {
                // Any empty field fails this check, although the single-field input checks treat
                // empty as acceptable.
                if ( string.IsNullOrEmpty( NetworkNo ) || string.IsNullOrEmpty( StationNo ) || string.IsNullOrEmpty( this.IPAddress ) )
                {
                    return false;
                }

                // The three checks short-circuit, so a bad network number skips the station and IP
                // checks.
                return  ( CheckInputNetworkNo( NetworkNo, NetworkNo_MinVal, NetworkNo_MaxVal ) &&
                          CheckInputStationNo( StationNo, StationNo_MinVal, StationNo_MaxVal ) &&
                          CheckInputIPAddress( this.IPAddress, BaseNumber.Decimal, IPAddress_MinVal, IPAddress_MaxVal ) );

            }

            /// <summary>
            /// ネットワーク№の空チェック
            /// </summary>
            /// <returns>true：空、 false：空ではない</returns>
            public bool NetworkNoIsEmpty()
            {
                // CheckAll calls this, and the next two checks, to find the columns to flag in a
                // partly filled row.
                return ( string.IsNullOrEmpty( NetworkNo ) );
            }

            /// <summary>
            /// 局番の空チェック
            /// </summary>
            /// <returns>true：空、 false：空ではない</returns>
            public bool StationNoIsEmpty()
            {
                return ( string.IsNullOrEmpty( StationNo ) );
            }

            /// <summary>
            /// IPアドレスの空チェック
            /// </summary>
            /// <returns>true：空、 false：空ではない</returns>
            public bool IPAddressIsEmpty()
            {
                return ( string.IsNullOrEmpty( this.IPAddress ) );
            }
 
            /// <summary>
            /// ネットワーク№の入力チェック
            /// </summary>
            /// <param name="szTarget">入力文字列</param>
            /// <param name="MinVal">最小値</param>
            /// <param name="MaxVal">最大値</param>
            /// <returns>true：OK, false：NG</returns>
            public static bool CheckInputNetworkNo( string szTarget, int MinVal, int MaxVal )
            {
                // Empty input counts as valid here, so that a cell can be cleared. Completeness is
                // checked separately by CheckAll and CheckValue.
                if ( string.IsNullOrEmpty( szTarget ) )
                {
                    return true;
                }

                ushort targetConvValue = 0;
                // Parsing is limited to 0..65535, so text outside that range is invalid whatever
                // the bounds are.
                if ( !UInt16.TryParse( szTarget, out targetConvValue ) )
                {
                    return false;
                }

                // Both bounds are inclusive. With MinVal 1 and MaxVal 239, "0" and "240" fail and
                // "1" passes.
                if ( ( MinVal > targetConvValue ) || ( MaxVal < targetConvValue ) )
                {
                    return false;
                }

                return true;
            }

            /// <summary>
            /// 局番の入力チェック
            /// </summary>
            /// <param name="szTarget">入力文字列</param>
            /// <param name="MinVal">最小値</param>
            /// <param name="MaxVal">最大値</param>
            /// <returns>true：OK, false：NG</returns>
            public static bool CheckInputStationNo( string szTarget, int MinVal, int MaxVal )
            {
                // Same rule as the network number check: empty input is accepted.
                if ( string.IsNullOrEmpty( szTarget ) )
                {
                    return true;
                }

                ushort targetConvValue = 0;
                if ( !UInt16.TryParse( szTarget, out targetConvValue ) )
                {
                    return false;
                }

                // Inclusive range check on the parsed ushort. Any value above 65535 has already
                // failed in the parse.
                if ( ( MinVal > targetConvValue ) || ( MaxVal < targetConvValue ) )
                {
                    return false;
                }

                return true;
            }

            /// <summary>
            /// IPアドレスの入力チェック
            /// </summary>
            /// <param name="szTarget">入力文字列</param>
            /// <param name="Base">入力進数</param>
            /// <param name="StartMinVal">最小値</param>
            /// <param name="EndMaxVal">最大値</param>
            /// <returns>true：OK, false：NG</returns>
            public static bool CheckInputIPAddress( string szTarget, BaseNumber Base, ulong StartMinVal, ulong EndMaxVal )
            {
                // Empty input, and input that EmptyParse reports with argument 1, both pass
                // without a range check.
                if ( string.IsNullOrEmpty( szTarget ) || Parameter.Common.IPAddress.EmptyParse( szTarget, 1 ) )
                {
                    return true;
                }

                IPAddress IPAddressConv = Parameter.Common.IPAddress.Parse( szTarget, Base );
                // The address fails here when CheckOctetValue rejects the parsed octets, before
                // any range comparison is made.
                if ( !IPAddressConv.CheckOctetValue() )
                {
                    return false;
                }

                // The address is compared as a 32-bit number against inclusive bounds held as
                // ulong.
                uint targetConvValue = IPAddressConv.ToUInt32();
                if ( ( StartMinVal > targetConvValue ) || ( EndMaxVal < targetConvValue ) )
                {
                    return false;
                }

                return true;
            }

        #endregion
        }

        #endregion

        #region 変数（双方向中継設定）

        /// <summary>
        /// 親への通知を行うクラスインスタンスを保持
        /// </summary>
        private EntityAccessor m_EntityAccessor;

        /// <summary>
        /// 管理する項目情報
        /// </summary>
        private ST_PARAM_WNDINFO_IPRELATION_ITEM m_stWndStructInfo;

        /// <summary>
        /// データ保存領域
        /// </summary>
        private SortedList<int, CRowDispDataUtil> m_EditValueMap;
        /// <summary>
        /// Maps a data index to the column IDs flagged on that row. It is filled by CheckAll or
        /// SetError and emptied by ClearError.
        /// </summary>
        private SortedList<int, List<ushort>> m_ItemErrorMap;

        /// <summary>
        /// Holds the relay type loaded in InitializeItem. UpdateIPRelationInfoType replaces it and
        /// SetEntityIPRelationInfo_Type writes it back.
        /// </summary>
        private uint m_uiIPRelationInfoType;

        #endregion

        #region 関数

        /// <summary>
        /// NetEIPRelationItemInfo
        /// </summary>
        public NetEIPRelationItemInfo()
        {
            // The accessor is not connected here. InitializeEntityAccessor must succeed before any
            // Get or Set call reaches an entity.
            m_EntityAccessor = new EntityAccessor();
            m_stWndStructInfo = new ST_PARAM_WNDINFO_IPRELATION_ITEM();
            m_EditValueMap = new SortedList<int, CRowDispDataUtil>();
            m_ItemErrorMap = new SortedList<int, List<ushort>>();

            m_uiIPRelationInfoType = 0;
        }
    

        /// <summary>
        /// エンティティアクセッサを初期化する
        /// </summary>
        public bool InitializeEntityAccessor( UInt64 llElementID, string szChildElementName )
        {
            // Returns the accessor's connection result. InitializeItemInfo stops on false, before
            // the window info is stored.
            return m_EntityAccessor.ConnectEntity( llElementID, szChildElementName );
        }


        /// <summary>
        /// IPアドレス情報設定項目のNodeIDを取得する。
        /// </summary>
        public uint NodeID
        {
            get
            {
                // Stays at the struct default until InitializeItemInfo copies in the window info.
                return m_stWndStructInfo.dwNodeID;
            }
        }

        /// <summary>
        /// 親のNodeIDを取得
        /// </summary>
        public uint ParentNodeID
        {
            get
            {
                return m_stWndStructInfo.dwParentNodeID;
            }
        }
        #endregion

        #region 変数（各パラメータの名称）
        /// <summary>
        /// 各パラメータの名称（ネットワーク№）
        /// </summary>
        protected string DescriptionNetworkNo { get { return StringResource.Instance.GetString( GXW3StringID.STR_40314 ); } }

        /// <summary>
        /// 各パラメータの名称（局番）
        /// </summary>
        protected string DescriptionStationNo { get { return StringResource.Instance.GetString( GXW3StringID.STR_40315 ); } }

        /// <summary>
        /// 各パラメータの名称（IPアドレス）
        /// </summary>
        protected string DescriptionIPAddress { get { return StringResource.Instance.GetString( GXW3StringID.STR_40316 ); } }


        #endregion

        #region プロパティ


        /// <summary>
        /// 編集フラグ（true:編集した、false:編集してない）
        /// </summary>
        protected bool Modified { get; set; }

        /// <summary>
        /// 表示進数
        /// </summary>
        public BaseNumber DispBaseNumber { get; set; }


        /// <summary>
        /// The item count plus the two top grid rows. For example, an ItemCount of 8 gives 10 rows.
        /// </summary>
        public int TotalRows{get{ return (int)(m_stWndStructInfo.ItemCount+2);}}

        /// <summary>
        /// ネットワーク№入力文字列の最大文字数を取得します。
        /// </summary>
        public int NetworkNoLength { get { return m_stWndStructInfo.NetworkNoLength; } }

        /// <summary>
        /// 局番入力文字列の最大文字数を取得します。
        /// </summary>
        public int StationNoLength { get { return m_stWndStructInfo.StationNoLength; } }



        #endregion

        #region 仮想関数（継承先でオーバーライドしてほしい関数群）

        /// <summary>
        /// パラメータの初期化
        /// </summary>
        public virtual bool InitializeItem()
        {
            // The accessor fills this list from the entity for this node. Any nonzero return code
            // is treated as failure.
            List<ST_PARAM_IPRELATIONINFO_SETTING> listST_PARAM_IPRELATIONINFO_SETTING = new List<ST_PARAM_IPRELATIONINFO_SETTING>();
            uint ret = m_EntityAccessor.GetEditingValue_IPRelation( this.NodeID, ref listST_PARAM_IPRELATIONINFO_SETTING );
            if ( 0 != ret )
            {
                return false;
            }

            // 全数分のアイテム
            int i = 0;
            // Each setting goes to the next consecutive index starting at 0, so list position
            // becomes the data index.
            foreach ( ST_PARAM_IPRELATIONINFO_SETTING ipRelationInfo in listST_PARAM_IPRELATIONINFO_SETTING )
            {
                // 値の構築
                NetEIPRelationItemInfo.CRowDispDataUtil target = new CRowDispDataUtil( ipRelationInfo );
                // Stored rows are not checked for emptiness at load time, so a loaded row that
                // converts to "0" values still counts as non-default.
                m_EditValueMap[ i ] = target;
                i++;
            }

            // 双方向中継設定項目設定
            ret = m_EntityAccessor.GetEditingValue_UInteger( NID.ENET_IPRelationInfo_Type, ref m_uiIPRelationInfoType );
            // Loading counts as failed when the relay type can't be read, even though the rows
            // above are already in the map.
            if ( 0 != ret )
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// クラスが管理する文字列を取得
        /// </summary>
        public virtual void GetRowValueString(   int iRow,
                                                 out string szNetworkNo, out string szStationNo, out string szIPAddress)
        {
            // All outputs start empty, so an out-of-range row or a row with no entry shows blank
            // cells.
            szNetworkNo = string.Empty;
            szStationNo = string.Empty;
            szIPAddress = string.Empty;

            int iRowTmpData = 0;
            // Row変換に失敗
            if ( !ConvRowToIndex( iRow, out iRowTmpData ) )
            {
                // Grid rows 0 and 1, and rows past the item count, return the blank strings.
                return;
            }

            // 値文字列取得
            CRowDispDataUtil outValue;
            if ( !m_EditValueMap.TryGetValue( iRowTmpData, out outValue ) )
            {
                return;
            }

            szNetworkNo = outValue.NetworkNo;
            szStationNo = outValue.StationNo;

            szIPAddress = String.Empty;

            if ( !string.IsNullOrEmpty( outValue.IPAddress ) )
            {
                // The stored decimal form is re-rendered in the current display base, so changing
                // DispBaseNumber changes what is shown without changing the stored data.
                szIPAddress = Parameter.Common.IPAddress.Parse( outValue.IPAddress, BaseNumber.Decimal ).ToString( DispBaseNumber );
            }

        }

        /// <summary>
        /// 指定した行/列の文字列を設定します
        /// </summary>
        public virtual EdittingData SetValueString( int iRow, int iCol, string szString, BaseNumber? ForceBase = null )
        {

            int iRowTmpData = 0;
            // Row変換に失敗
            if ( !ConvRowToIndex( iRow, out iRowTmpData ) )
            {
                // A default EdittingData signals "no edit". RestoreDefaultValue relies on its
                // IsEditting check to skip such results.
                return new EdittingData();
            }

            // 値文字列取得
            CRowDispDataUtil target;
            if ( !m_EditValueMap.TryGetValue( iRowTmpData, out target ) )
            {
                // Editing a row that has no entry starts from an empty row. The row is kept only
                // if the edit leaves some field filled.
                target = new CRowDispDataUtil();
            }

            // 編集データを返す
            EdittingData outEditDataUtil = new EdittingData();

            switch ( iCol )
            {
                case (int)(CColID.CE_NetworkNo):
                    // 編集データ構築
                    outEditDataUtil.Row = iRow;
                    // Row and column are set before the setter runs. When the setter fails, this
                    // struct is discarded and a fresh default one is returned.
                    outEditDataUtil.Col = iCol;
                    if ( !target.SetNetworkNo( szString, ref outEditDataUtil, (int)m_stWndStructInfo.NetworkNoMinVal,
                                          (int)m_stWndStructInfo.NetworkNoMaxVal ) )
                    {
                        return new EdittingData();
                    }
                    break;

                case (int)(CColID.CE_StationNo):
                    // 編集データ構築
                    outEditDataUtil.Row = iRow;
                    outEditDataUtil.Col = iCol;
                    if ( !target.SetStationNo( szString, ref outEditDataUtil, (int)m_stWndStructInfo.StationNoMinVal,
                                          (int)m_stWndStructInfo.StationNoMaxVal ) )
                    {
                        return new EdittingData();
                    }
                    break;

                case (int)(CColID.CE_IPAddress):
                    // 編集データ構築
                    outEditDataUtil.Row = iRow;
                    outEditDataUtil.Col = iCol;
                    // ForceBase lets a caller parse input in a base other than the current display
                    // base. When it is null, the display base applies.
                    if ( !target.SetIPAddress( szString,  ForceBase??DispBaseNumber, ref outEditDataUtil, m_stWndStructInfo.IPAddressStartMinVal,
                                         m_stWndStructInfo.IPAddressEndMaxVal ) )
                    {
                        return new EdittingData();
                    }
                    break;

                default:
                    break;
            }

            // 値の反映
            if ( !target.IsEmpty() )
            {
                m_EditValueMap[ iRowTmpData ] = target;
            }
            else
            {
                m_EditValueMap.Remove( iRowTmpData );
            }

            // Set after any successful path through the switch, including an unknown column, which
            // returns edit data with no row or column set.
            Modified = true;

            // Carries the row, column and before/after strings filled in by the setter.
            return outEditDataUtil;
        }

        /// <summary>
        /// 指定した列/行の文字列をチェックします。
        /// </summary>
        public InputErrCode CheckValueString( int iCol, string szString )
        {

            switch ( iCol )
            {
                case (int)(CColID.CE_NetworkNo):
                    // Validates raw input without changing any row. The same range rules as
                    // SetValueString apply, and empty text passes.
                    if ( !CRowDispDataUtil.CheckInputNetworkNo( szString, (int)m_stWndStructInfo.NetworkNoMinVal,
                                        (int)m_stWndStructInfo.NetworkNoMaxVal ) )
                    {
                        return InputErrCode.OtherError;
                    }
                    break;

                case (int)(CColID.CE_StationNo):
                    if ( !CRowDispDataUtil.CheckInputStationNo( szString, (int)m_stWndStructInfo.StationNoMinVal,
                                        (int)m_stWndStructInfo.StationNoMaxVal ) )
                    {
                        return InputErrCode.OtherError;
                    }
                    break;

                case (int)(CColID.CE_IPAddress):
                    // Uses DispBaseNumber because szString is raw text in the display base. The
                    // setters, in contrast, check the already normalized decimal form.
                    if ( !CRowDispDataUtil.CheckInputIPAddress( szString, DispBaseNumber, m_stWndStructInfo.IPAddressStartMinVal,
                                        m_stWndStructInfo.IPAddressEndMaxVal ) )
                    {
                        return InputErrCode.OtherError;
                    }
                    break;

                default:
                    break;
            }

            return InputErrCode.NoError;
        }
        #endregion

        #region エラー表示系メソッド


        /// <summary>
        /// チェック結果の割り当て
        /// </summary>
        public bool CheckAll( CheckerAccessor checker  )
        {
            // クリア
            m_ItemErrorMap.Clear();

            // Counts position within the stored rows, not the grid row. For stored keys {0, 3},
            // the row with key 3 is reported as 1, and AnalysisCellPosition maps 1 back to grid
            // row 5.
            int iRow = 0;
            foreach ( KeyValuePair<int, CRowDispDataUtil> target in m_EditValueMap )
            {

                // Only empty fields are flagged here. Out-of-range values are kept out by the
                // setters.
                List<ushort> iErrCols = new List<ushort>();

                if ( target.Value.NetworkNoIsEmpty() )
                {
                    iErrCols.Add( (ushort)CColID.CE_NetworkNo );
                }
                if ( target.Value.StationNoIsEmpty() )
                {
                    iErrCols.Add( (ushort)CColID.CE_StationNo );
                }
                if ( target.Value.IPAddressIsEmpty() )
                {
                    iErrCols.Add( (ushort)CColID.CE_IPAddress );
                }

                if ( 0 != iErrCols.Count  )
                {
                    // The list stored in the map is the same object that is sorted next, so the
                    // stored column list also ends up sorted.
                    m_ItemErrorMap[ target.Key ] = iErrCols;

                    // ソート（先頭の列番号を利用するため）
                    iErrCols.Sort();
                    // One UI error is raised per incomplete row, pointing at its lowest-numbered
                    // empty column.
                    checker.MakeUIError( (uint)CheckerAccessor.ErrorNo.ParameterInputDataAllow, (uint)this.NodeID, (uint)iRow, (uint)iErrCols[ 0 ] );
                }

                iRow++;
            }

            // True when no stored row has an empty field. An editor with no rows at all also
            // passes.
            return ( 0 == m_ItemErrorMap.Count );
        }

        #endregion

        #region 外部への登録操作


        /// <summary>
        /// エンティティに編集値を登録する
        /// </summary>
        public bool RegistEditValue()
        {
            List<ST_PARAM_IPRELATIONINFO_SETTING> listST_PARAM_IPRELATIONINFO_SETTING = new List<ST_PARAM_IPRELATIONINFO_SETTING>();

            // The sorted map yields rows in index order. Gaps in the keys are closed, so keys {0,
            // 3} produce a two-element list.
            foreach ( KeyValuePair<int, CRowDispDataUtil> target in m_EditValueMap )
            {
                ST_PARAM_IPRELATIONINFO_SETTING edit;
                target.Value.GetEntityData( out edit );
                listST_PARAM_IPRELATIONINFO_SETTING.Add( edit );
            }

            // The whole list replaces the node's value in the entity. Any nonzero return code is
            // reported as false.
            uint ret = m_EntityAccessor.SetEditingValue_IPRelation( this.NodeID, ref listST_PARAM_IPRELATIONINFO_SETTING );
            if ( 0 != ret )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 双方向中継設定項目（〜情報(TYPE)）を設定する
        /// </summary>
        public uint SetEntityIPRelationInfo_Type()
        {
            // Copied to a local because the accessor takes the value by ref. The field itself is
            // not changed by this call.
            uint ul = m_uiIPRelationInfoType;
            return m_EntityAccessor.SetEditingValue_UInteger( NID.ENET_IPRelationInfo_Type, ref ul );
        }

        #endregion

        #region クラスメソッド

        /// <summary>
        ///  デフォルト値リストアを行う
        /// </summary>
        public OperationData RestoreDefaultValue( int iRow = -1, int iCol = -1, int iRowCount = 1, int iColCount = 1 )
        {
            
            // Collects only the cells that actually changed. An empty result means nothing was
            // restored.
            OperationData RetData = new OperationData();

            // 行、列指定がなかったら全体リストア
            int iStartRow = ( iRow == -1 ) ? 2 : iRow;
            // With no row given, iStartRow is 2 and this becomes the item count. The loop below
            // treats iEndRow as a count added to iStartRow, so ItemCount 8 covers grid rows 2..9.
            int iEndRow = ( iRow == -1 ) ? ( TotalRows - 2 ) : iRowCount;
            int iStartCol = ( iCol == -1 ) ? (int)CColID.CE_NetworkNo : iCol;
            // As with rows, the column loop runs iEndCol columns starting from iStartCol.
            int iEndCol = ( iCol == -1 ) ? (int)CColID.CE_IPAddress : iColCount;


            // 指定位置をデフォルトに
            for ( int iRowTmp = iStartRow; iRowTmp < iEndRow+iStartRow; ++iRowTmp )
            {
                int iValueRow;

                // 行が範囲外
                if ( !ConvRowToIndex( iRowTmp, out iValueRow ) )
                {
                    // Rows outside the item range are skipped rather than being reported.
                    continue;
                }

                // 該当する要素がなかったらリストア不要なので処理しない
                if ( !m_EditValueMap.ContainsKey( iValueRow ) )
                {
                    // Rows with no entry are already empty, so restoring them would produce no
                    // edit.
                    continue;
                }

                // Once a row becomes empty, SetValueString removes it. Later columns in this loop
                // then start from a new empty row, find nothing to change, and add nothing.
                for ( int iColTmp = iStartCol; iColTmp < iEndCol + iStartCol; ++iColTmp )
                {
                    // 編集データの取得
                    EdittingData tmpData = new EdittingData();

                    // データを空にする
                    tmpData = SetValueString( iRowTmp, iColTmp, GetDefaultValue( iColTmp ) );

                    // SetValueString returns a default EdittingData when a cell is unchanged or
                    // rejected. Only real edits are collected.
                    if ( tmpData.IsEditting() )
                    {
                        RetData.AddData( tmpData );
                    }
                }
            }
            return RetData;
        }

        /// <summary>
        /// デフォルト値を取得
        /// </summary>
        public virtual string GetDefaultValue( int iCol )
        {
            // Empty in this class, so restoring every column of a row deletes that row from the
            // map.
            return String.Empty;
        }


        /// <summary>
        /// デフォルト値状態かを取得
        /// </summary>
        public virtual bool IsDefaultValue()
        {
            // Default means no stored rows. Because fully empty rows are removed on edit, clearing
            // every cell returns the editor to default.
            return m_EditValueMap.Count == 0;
        }
        

        /// <summary>
        /// 変更を反映
        /// </summary>
        public virtual bool ApplyEditValue()
        {
            // Clears both the edit flag and any recorded errors. It writes nothing to the entity;
            // RegistEditValue does that.
            Modified = false;

            // エラー監視の解除
            ClearError();

            return true;
        }

      
        /// <summary>
        /// クラスの持っている値を編集した？
        /// </summary>
        public virtual bool IsModified()
        {
            return Modified;
        }

        /// <summary>
        /// クラスの持っている値の説明文
        /// </summary>
        public virtual string GetDescription( int iCol )
        {

            // An unknown column gets an empty description.
            string szRowDescription = String.Empty;
            switch ( iCol )
            {
                case (int)(CColID.CE_NetworkNo):
                    szRowDescription = DescriptionNetworkNo;
                    break;
                case (int)(CColID.CE_StationNo):
                    szRowDescription = DescriptionStationNo;
                    break;
                case (int)(CColID.CE_IPAddress):
                    szRowDescription = DescriptionIPAddress;
                    break;
            }
            return szRowDescription;
        }

        /// <summary>
        /// データ状態の取得
        /// </summary>
        /// <returns>0：デフォルト、1：編集済み、2：エラー</returns>
        public virtual ushort CheckDataStatus()
        {
            // Default takes precedence, so an editor with no rows reports 0 even if the error map
            // is not empty.
            if ( this.IsDefaultValue() )
            {
                return 0;
            }
            if ( IsError() )
            {
                return 2;
            }
            return 1;
        }

        #endregion


        #region 初期化メソッド

        /// <summary>
        /// インスタンスの初期化
        /// </summary>
        /// <returns>true：成功、false：失敗</returns>
        public bool InitializeItemInfo( UInt64 llElementID, string szChildElementName, ST_PARAM_WNDINFO_IPRELATION_ITEM stWndInfo )
        {
            if ( !InitializeEntityAccessor( llElementID, szChildElementName ) )
            {
                return false;
            }

            // The window info is copied before InitializeItem runs, because loading uses NodeID,
            // and later edits use the ranges and ItemCount from it.
            m_stWndStructInfo = new ST_PARAM_WNDINFO_IPRELATION_ITEM( stWndInfo );

            // 管理項目の設定
            return InitializeItem();
        }



        /// <summary>
        /// 行からデータベース上での行へ変換する
        /// </summary>
        /// <param name="iRow">変換前の行</param>
        /// <param name="indexSetRow">変換後の行</param>
        /// <returns>false:引数が範囲外</returns>
        private bool ConvRowToIndex( int iRow, out int indexSetRow )
        {
            // 上2つは有無行
            indexSetRow = iRow - 2;
            // The two top grid rows map to negative indexes and are rejected. With ItemCount 8,
            // grid row 2 maps to 0 and row 9 maps to 7, while row 10 maps to 8 and fails.
            return ( ( 0 <= indexSetRow ) && ( indexSetRow < m_stWndStructInfo.ItemCount ) );
        }
        #endregion

    #region エラー位置解析

        /// <summary>
        /// 指定のチェック結果情報から対象のセル位置を取得する
        /// </summary>
        public bool AnalysisCellPosition( ParamEventArgs checkResultPos, out int iRow, out int iCol )
        {
            // Both outputs are 0 when no stored row matches the requested position.
            iRow = 0;
            iCol = 0;

            int iCount = 0;
            foreach ( KeyValuePair<int, CRowDispDataUtil> target in m_EditValueMap )
            {
                // dwParam2 is the row position used by CheckAll when raising the error, counted in
                // map order, not by key.
                if ( iCount == checkResultPos.dwParam2 )
                {
                    // Adds the two top rows back to turn the data index into a grid row. dwParam3
                    // is taken as the column unchanged.
                    iRow = target.Key + 2;
                    iCol = (int)(checkResultPos.dwParam3);
                    return true;
                }
                iCount++;
            }


            return false;
        }

    #endregion

    #region エラー色割り当て

        /// <summary>
        /// エラーを反映
        /// </summary>
        public void SetError( List<ST_PARAM_CHECKRESULT> lstErrorSrc )
        {
            // エラー情報のをセット
            ClearError();
            int nValueCount = 0;
            foreach ( KeyValuePair<int, CRowDispDataUtil> target in m_EditValueMap )
            {
                // エラー発生箇所（行）
                List<ST_PARAM_CHECKRESULT> lstErrorIndex;


                // dwSubInfo is matched against the row's position in the map, not its key. With
                // keys {0, 3}, a result with dwSubInfo 1 marks key 3.
                lstErrorIndex = lstErrorSrc.FindAll( stCheck => stCheck.dwSubInfo == nValueCount );

                if ( lstErrorIndex.Count != 0 )
                {
                    List<ushort> iErrCols = new List<ushort>();

                    foreach ( ST_PARAM_CHECKRESULT stCheck in lstErrorIndex )
                    {

                        // エラー発生箇所（列）
                        if ( !iErrCols.Contains( (ushort)stCheck.dwSubInfo2 ) )
                        {
                            iErrCols.Add( (ushort)stCheck.dwSubInfo2 );
                        }
                    }
                    // 情報を後で使うので保存しておく
                    m_ItemErrorMap[ target.Key ] = iErrCols;
                }

                nValueCount++;
            }
        }


        /// <summary>
        /// エラー情報をクリア
        /// </summary>
        public void ClearError()
        {
            m_ItemErrorMap.Clear();
        }


        /// <summary>
        /// 何かしらのエラー内容を持っているか
        /// </summary>
        public bool IsError()
        {
            // True when any row has a recorded error, from either CheckAll or SetError.
            return ( 0 != m_ItemErrorMap.Count );
        }
        /// <summary>
        /// エラーかチェック(対象の行列)
        /// </summary>
        public bool IsError( int iRow, int iCol )
        {
            int index;
            if ( !ConvRowToIndex( iRow, out index ) )
            {
                // Grid rows outside the data range never show as errors.
                return false;
            }

            List<ushort> outvalue;
            if ( !m_ItemErrorMap.TryGetValue( index, out outvalue ) )
            {
                return false;
            }

            // True when the column appears in that row's recorded error list.
            return( -1 != outvalue.FindIndex( ErrorCol => ( ErrorCol == iCol ) ) );
        }
    #endregion
        #region 双方向中継設定



        public void UpdateIPRelationInfoType( uint uiIPRelationInfoType )
        {
            // Only the field changes here. The entity is updated when SetEntityIPRelationInfo_Type
            // is called.
            m_uiIPRelationInfoType = uiIPRelationInfoType;
        }

        /// <summary>
        /// 対象NodeIDの値を取得する。
        /// </summary>
        public bool GetTargetNodeValue( uint nodeID, out uint value )
        {
            // value stays 0 unless the accessor fills it. The return is true only for a zero
            // return code.
            value = 0;
            uint ret = m_EntityAccessor.GetEditingValue_UInteger( nodeID, ref value );
            return ( 0 == ret );
        }
        #endregion

    }
}

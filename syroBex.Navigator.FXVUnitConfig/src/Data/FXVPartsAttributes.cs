/*
 * Holds the FXV-specific attributes of one diagram part: a unit key, a list of PLC parameter
 * values and a list of label channel entries. The type, sub-type, shared-info, specific-info and
 * type-name properties hold no data of their own. Each one casts the inherited DataManager to
 * FXVUnitConfigDataManager and looks the unit up by UnitKey, so the manager and the key must be
 * set before any of them is read. Clone goes through a private copy constructor.
 * GetConnectableNetworkTypes builds network lists from the profile info that GetProfileInfo
 * returns, from the SCObject's connection points, or from the base class, and turns interface
 * names into NetworkType values with GetNetworkType.
 */
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.FXVData;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using System;
using System.Collections.Generic;

namespace syroBex.Navigator.FXVUnitConfig.Data {
    /// <summary>
    /// FXV固有の設定情報
    /// </summary>
    [Serializable]
    class FXVPartsAttributes : PartsAttributes {
        #region メンバ変数

        /// <summary>ユニット管理キー</summary>
        private UnitKey m_UnitKey;

        /// <summary>
        /// PLC用パラメータ
        /// </summary>
        private List<ParameterValue> m_ParameterValueList = new List<ParameterValue>();

        /// <summary>localparameter情報</summary>
        private List<ECADLabelInfoChannel> m_eCADLabelInfoChannelList = new List<ECADLabelInfoChannel>();

        #endregion

        #region プロパティ

        /// <summary>
        /// ユニット管理キー
        /// </summary>
        public UnitKey UnitKey {
            // Null until assigned; every manager lookup in the derived properties below passes
            // this key as it is.
            get {
                return m_UnitKey;
            }
            set {
                m_UnitKey = value;
            }
        }

        /// <summary>
        /// PLC用パラメータ
        /// </summary>
        public List<ParameterValue> ParameterValueList {
            // The setter replaces the list reference, so a null assigned here stays null on this
            // object, while Clone gives the copy an empty list instead.
            get {
                return m_ParameterValueList;
            }
            set {
                m_ParameterValueList = value;
            }
        }

        /// <summary>
        /// localparameter情報
        /// </summary>
        public List<ECADLabelInfoChannel> ECADLabelInfoList {
            get {
                return this.m_eCADLabelInfoChannelList;
            }
            set {
                this.m_eCADLabelInfoChannelList = value;
            }
        }

        /// <summary>
        /// 最大描画擁護ファイル用_オブジェクトメイン種別取得処理プロパティ
        /// </summary>
        public override PartsMainType ObjectMainType {
            // Throws NullReferenceException when no manager is attached, or when the manager has
            // no unit info for UnitKey, rather than returning a default type.
            get {
                if( base.DataManager == null ) {
                    //DM未生成は想定外
                    throw new NullReferenceException();
                }

                // The cast assumes the manager is an FXVUnitConfigDataManager; a manager of any
                // other type makes it throw InvalidCastException.
                FXVUnitInfo info = ( (FXVUnitConfigDataManager)base.DataManager ).GetUnitInfo( this.UnitKey );
                if( info == null ) {
                    throw new NullReferenceException();
                }

                return info.MainType;
            }
        }

        /// <summary>
        /// 最大描画擁護ファイル用_オブジェクトサブ種別取得処理プロパティ
        /// </summary>
        public override int ObjectSubType {
            // Same lookup and failure rules as ObjectMainType; only the field read from the unit
            // info differs.
            get {
                if( base.DataManager == null ) {
                    //DM未生成は想定外
                    throw new NullReferenceException();
                }

                FXVUnitInfo info = ( (FXVUnitConfigDataManager)base.DataManager ).GetUnitInfo( this.UnitKey );
                if( info == null ) {
                    throw new NullReferenceException();
                }

                return info.SubType;
            }
        }

        /// <summary>
        /// 共有ユニット情報取得プロパティ
        /// </summary>
        public override SharedUnitName SharedUnitInfo {
            // Unlike the type properties, the lookup result is returned without a null check, so
            // callers get whatever GetUnitListAllInfo gives for the key.
            get {
                if( base.DataManager == null ) {
                    //DM未生成は想定外
                    throw new NullReferenceException();
                }
                return ( (FXVUnitConfigDataManager)base.DataManager ).GetUnitListAllInfo( this.UnitKey );
            }

        }

        /// <summary>
        /// 専用ユニット情報取得プロパティ
        /// </summary>
        public override AbstractUnitInfo SpecificUnitInfo {
            // Same as SharedUnitInfo: the GetUnitInfo result is returned without checking it for
            // null.
            get {
                if( base.DataManager == null ) {
                    //DM未生成は想定外
                    throw new NullReferenceException();
                }
                return ( (FXVUnitConfigDataManager)base.DataManager ).GetUnitInfo( this.UnitKey );
            }

        }
        /// <summary>
        /// ユニット種別名プロパティ
        /// </summary>
        public override string UnitTypeName {
            // A missing manager still throws, but a missing list entry yields an empty string
            // instead of an exception.
            get {
                string strRitn = string.Empty;

                if( base.DataManager == null ) {
                    //DM未生成は想定外
                    throw new NullReferenceException();
                }
                SharedUnitListAllInfo listInfo = ( (FXVUnitConfigDataManager)base.DataManager ).GetUnitListAllInfo( this.UnitKey );

                if( listInfo != null ) {
                    strRitn = listInfo.Text;
                }

                return strRitn;
            }

        }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// ｺﾝｽﾄﾗｸﾀ
        /// </summary>
        public FXVPartsAttributes() {

        }

        /// <summary>
        /// ｺﾝｽﾄﾗｸﾀ
        /// </summary>
        private FXVPartsAttributes( FXVPartsAttributes src ) {
            if ( src == null ) {
                throw new ArgumentNullException();
            }
            //DM
            m_DataManager = src.m_DataManager;
            // SCObject is duplicated through its own Clone, while the data manager above is
            // assigned as it is.
            if( src.m_SCObject != null ) {
                m_SCObject = (SCObject)src.m_SCObject.Clone();
            } else {
                m_SCObject = null;
            }
            //PLCパラメータ
            if( src.m_ParameterValueList != null ) {
                // The parameter and label lists are copied into new lists, so adding or removing
                // entries through the clone does not change the source.
                m_ParameterValueList = new List<ParameterValue>( src.m_ParameterValueList );
            }
            //Localパラメータ
            if( src.m_eCADLabelInfoChannelList != null ) {
                // When a source list is null its branch is skipped and the new object keeps the
                // empty list from its field initializer, so a clone never has null lists.
                m_eCADLabelInfoChannelList = new List<ECADLabelInfoChannel>( src.m_eCADLabelInfoChannelList );
            }
            //ユニット管理キー
            UnitKey = src.UnitKey;
        }

        #endregion

        #region 内部関数

        /// <summary>
        /// オブジェクトのコピーを取得します
        /// </summary>
        /// <returns>定義情報クラスのインスタンス</returns>
        public override object Clone() {
            return new FXVPartsAttributes( this );
        }

        /// <summary>
        /// プロファイル情報を取得します。
        /// </summary>
        /// <returns>プロファイル情報</returns>
        public override object GetProfileInfo() {
            //共通処理 SCObjectを求める
            SCPropertyProfile prpProf = base.SCObject.GetPropertyInfo( PropertyType.TYPE_PROPERTY_PROFILE )
                                        as SCPropertyProfile;
            // A part with no profile property has no profile info at all.
            if( prpProf == null ) {
                return null;
            }

            // Unit info is returned only when the profile condition is neither PROFILE_MATCH_ONLY
            // nor PROFILE_MATCH_ANY; for those two conditions the method returns null even though
            // a profile exists.
            if( ( ( ( ProfileCondition.PROFILE_MATCH_ONLY == prpProf.ProfileCondition )
                    || ( ProfileCondition.PROFILE_MATCH_ANY == prpProf.ProfileCondition ) ) == false ) ) {
                return ( (FXVUnitConfigDataManager)DataManager ).GetFXVConfigUnitInfo( m_UnitKey );
            }
            return null;
        }

        /// <summary>
        /// アタッチ情報を取得します（Diagramからのコールバック）
        /// </summary>
        /// <returns>アタッチ情報のリスト</returns>
        public override object GetAttachUnitInfo() {

            // The result does not depend on this part; every part under the same manager returns
            // that manager's AttachList.
            return ( (FXVUnitConfigDataManager)DataManager ).AttachList;
        }

        /// <summary>
        /// 接続可能なネットワーク種別の取得を行います。（Diagramからのコールバック）
        /// DA にコンフィグ固有のデータを返却します。
        /// </summary>
        /// <returns>接続可能なネットワーク情報</returns>
        public override List<List<NetworkType>> GetConnectableNetworkTypes() {
            // The outer list holds one inner list per interface group; depending on the path taken
            // it stays empty, holds one list, or holds one list per NetworkIFArray entry.
            List<List<NetworkType>> networkTypes = new List<List<NetworkType>>();

            // The as cast yields null both when GetProfileInfo returns null, for example for a
            // PROFILE_MATCH_ONLY profile, and when it returns some other type; either case sends
            // control to the connection-point path.
            ProfileFXVConfigUnitInfo info = GetProfileInfo() as ProfileFXVConfigUnitInfo;
            if( info == null ) {
                SCPropertyProfile prpProf = base.SCObject.GetPropertyInfo( PropertyType.TYPE_PROPERTY_PROFILE )
                                            as SCPropertyProfile;
                // When a profile is present, the SCObject's connection points are read; the base
                // implementation decides only when there is no profile property at all.
                if( prpProf != null ) {
                    //FXV系以外，MSF標準を求める
                    SCPropertyConnectionPoint conPoint = base.SCObject.GetPropertyInfo( PropertyType.TYPE_PROPERTY_CONNECTION_POINT )
                                        as SCPropertyConnectionPoint;
                    // A profile without connection points gives an empty outer list.
                    if( conPoint == null ) {
                        return networkTypes;
                    } else {
                        // All connection points go into this single inner list, one entry per
                        // point in array order.
                        List<NetworkType> networkList = new List<NetworkType>();
                        // Connection point types with no case map to an empty name and therefore
                        // to NetworkType.ENONETWORKTYPE, which is still added so list positions stay aligned
                        // with the points.
                        foreach( ConnectPointType type in conPoint.ConnectionTypeArray ) {
                            string strIFKind = string.Empty;
                            NetworkType iNetworkType = NetworkType.ENONETWORKTYPE;
                            // Each point type is first mapped to an interface name that
                            // GetNetworkType understands, so both paths share one name-to-type
                            // table; for example CONNECT_POINT_TYPE_CCLIEC becomes "CCLinkIETSN"
                            // and then ECC_IE_NEXUS.
                            switch( type ) {
                                case ConnectPointType.CONNECT_POINT_TYPE_ETHERNET:
                                    strIFKind = "Ethernet";
                                    break;
                                case ConnectPointType.CONNECT_POINT_TYPE_CCLIEP2P:
                                    strIFKind = "CCLinkIEControl";
                                    break;
                                case ConnectPointType.CONNECT_POINT_TYPE_CCLINK:
                                    strIFKind = "CCLink";
                                    break;
                                case ConnectPointType.CONNECT_POINT_TYPE_CCLIEF:
                                    strIFKind = "CCLinkIEField";
                                    break;
                                case ConnectPointType.CONNECT_POINT_TYPE_CCLIEC:
                                    strIFKind = "CCLinkIETSN";
                                    break;
                                case ConnectPointType.CONNECT_POINT_TYPE_MNETH_OPTIC:
                                    strIFKind = "NETHoptic";
                                    break;
                                case ConnectPointType.CONNECT_POINT_TYPE_MNETH_COAX:
                                    strIFKind = "NETHcoax";
                                    break;
                                case ConnectPointType.CONNECT_POINT_TYPE_MNETH_TWIST:
                                    strIFKind = "NETHtwist";
                                    break;
                                case ConnectPointType.ECONNECTPOINTTYPE_AS_LINK:
                                    strIFKind = "ASLINK";
                                    break;
                                case ConnectPointType.ECONNECTPOINTTYPE_SERIAL:
                                    strIFKind = "Serial";
                                    break;
                                default:
                                    break;
                            }
                            iNetworkType = GetNetworkType( strIFKind );
                            networkList.Add( iNetworkType );
                        }
                        networkTypes.Add( networkList );
                    }
                } else {
                    // With no profile property, the inherited result is used unchanged.
                    networkTypes.AddRange( base.GetConnectableNetworkTypes() );
                }
            } else {
                List<NetworkType> networkList = null;
                NetworkType eNetWorkType = NetworkType.ENONETWORKTYPE;
                // Each NetworkIFArray entry becomes its own inner list, so the outer list has as
                // many entries as NetworkIFArray.
                foreach( List<string> ifArray in info.NetworkIFArray ) {
                    networkList = new List<NetworkType>();
                    foreach (string ifKind in ifArray) {
                        eNetWorkType = GetNetworkType(ifKind);
                        // A name that is not known as a whole is treated as alternatives joined by
                        // '/', and each piece is mapped on its own.
                        if (eNetWorkType == NetworkType.ENONETWORKTYPE) {

                            // For example "Ethernet/CCLink" adds EETHERNET and ECC_LINK, two
                            // entries for one name. An unknown name with no slash splits into
                            // itself alone and adds ENONETWORKTYPE, as does any unknown piece.
                            string[] networkArray = ifKind.Split(new char[] { '/' });
                            if (networkArray != null && networkArray.Length > 0) {
                                foreach (string networkType in networkArray) {
                                    eNetWorkType = GetNetworkType(networkType);
                                    networkList.Add(eNetWorkType);
                                }
                            }
                        } else {
                            networkList.Add(eNetWorkType);

                        }

                    }
                    networkTypes.Add(networkList);
                }
            }

            return networkTypes;
        }
        /// <summary>
        /// ネットワーク種別の取得
        /// </summary>
        /// <param name="strIFKind"></param>
        /// <returns></returns>
        public NetworkType GetNetworkType(string strIFKind) {
            // Comparison is exact and case-sensitive, so null, "ethernet" or any unlisted name
            // returns ENONETWORKTYPE.
            NetworkType eNetWorkType = NetworkType.ENONETWORKTYPE;
            // All three Ethernet spellings, the plain name and the Ethernet_CPU and Ethernet_P
            // variants, map to EETHERNET.
            if( "Ethernet".Equals( strIFKind ) || "Ethernet_CPU".Equals( strIFKind ) || "Ethernet_P".Equals( strIFKind ) ) {
                eNetWorkType = NetworkType.EETHERNET;
            } else if( "CCLinkIEControl".Equals( strIFKind ) ) {
                eNetWorkType = NetworkType.ECC_IE_CONTROL;
            } else if( "CCLinkIEField".Equals( strIFKind ) ) {
                eNetWorkType = NetworkType.ECC_IE_FIELD;
            } else if( "CCLink".Equals( strIFKind ) ) {
                eNetWorkType = NetworkType.ECC_LINK;
            } else if( "NETHoptic".Equals( strIFKind ) ) {
                eNetWorkType = NetworkType.NETH_OPTIC;
            } else if( "NETHcoax".Equals( strIFKind ) ) {
                eNetWorkType = NetworkType.NETH_COAX;
            } else if( "NETHtwist".Equals( strIFKind ) ) {
                eNetWorkType = NetworkType.NETH_TWIST;
            } else if( "ASLINK".Equals( strIFKind ) ) {
                eNetWorkType = NetworkType.EAS_LINK;
            } else if( "Serial".Equals( strIFKind ) ) {
                eNetWorkType = NetworkType.ESERIAL;
            } else if( "CCLinkIETSN".Equals( strIFKind ) ) {
                eNetWorkType = NetworkType.ECC_IE_NEXUS;

            }
            return eNetWorkType;
        }
        #endregion

    }

}

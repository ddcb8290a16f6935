/*
 * Holds the unit attributes of one placed part and answers type, name, profile and network
 * questions by looking the unit up in the data manager. Two keys drive the lookups. UnitKey feeds
 * the main and sub type, the shared list entry, the display name, the profile and the
 * configuration parameter, while UnitFileKey feeds only SpecificUnitInfo. Most lookups cast
 * base.DataManager to QnXUnitConfigDataManager, so DataManager must be set, and be of that type,
 * before those members are read. GetConnectableNetworkTypes builds its port lists from
 * GetProfileInfo when that yields profile data, otherwise from the part's connection point
 * property or the base class, and maps each interface name through GetNetworkType.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.QnXData;
using syroBex.Navigator.Config.Utility;

namespace syroBex.Navigator.QnXUnitConfig.Data {
    /// <summary>
    /// QnXユニット属性情報クラス
    /// </summary>
    [Serializable]
    class QnXPartsAttributes : PartsAttributes {

        /// <summary>
        /// Key passed to the data manager by every type, name, profile and parameter lookup except
        /// SpecificUnitInfo.
        /// </summary>
        private UnitKey m_UnitKey;
        /// <summary>
        /// Key used only by SpecificUnitInfo; the copy constructor carries it over along with
        /// UnitKey.
        /// </summary>
        private UnitKey m_UnitFileKey;
        /// <summary>
        /// Starts as an empty list, but the setter accepts any value including null, which is why
        /// the copy constructor checks for null before copying it.
        /// </summary>
        private List<ParameterValue> m_ParameterValueList = new List<ParameterValue>();
        /// <summary>
        /// Treated like the parameter list: created empty, replaceable through ECADLabelInfoList,
        /// and copied into a new list by the copy constructor.
        /// </summary>
        private List<ECADLabelInfoChannel> m_eCADLabelInfoChannelList = new List<ECADLabelInfoChannel>();

        /// <summary>
        /// 版情報ユニットキー
        /// </summary>
        public UnitKey UnitKey {
            get {
                return this.m_UnitKey;
            }
            set {
                this.m_UnitKey = value;
            }
        }
        /// <summary>
        /// ユニットファイル毎に一意のキー
        /// </summary>
        public UnitKey UnitFileKey {
            get {
                return this.m_UnitFileKey;
            }
            set {
                this.m_UnitFileKey = value;
            }
        }

        /// <summary>
        /// パラメータ設定値のリスト
        /// </summary>
        public List<ParameterValue> ParameterValueList {
            get {
                return this.m_ParameterValueList;
            }
            set {
                this.m_ParameterValueList = value;
            }
        }

        /// <summary>
        /// eCAD用ラベル機能の設定値リスト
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
        /// オブジェクトのユニット分類を返す
        /// </summary>
        public override PartsMainType ObjectMainType {
            get {
                // A missing data manager is reported as an explicit NullReferenceException rather
                // than failing in the cast below; ObjectSubType, SharedUnitInfo, SpecificUnitInfo
                // and UnitTypeName guard the same way.
                if (base.DataManager == null)
                    throw new NullReferenceException();

                // The hard cast throws InvalidCastException if the manager is of another type; an
                // unknown UnitKey yields null, which is turned into a NullReferenceException below
                // rather than a default type.
                QnXUnitInfo unitInfo = ((QnXUnitConfigDataManager)base.DataManager).GetUnitInfo(UnitKey);
                if (unitInfo == null)
                    throw new NullReferenceException();

                return unitInfo.MainType;
            }
        }

        /// <summary>
        /// オブジェクトのユニットサブ属性を返す
        /// </summary>
        public override int ObjectSubType {
            get {
                if (base.DataManager == null)
                    throw new NullReferenceException();

                // Same lookup as ObjectMainType, so both properties throw on the same missing
                // manager or unknown UnitKey.
                QnXUnitInfo unitInfo = ((QnXUnitConfigDataManager)base.DataManager).GetUnitInfo(UnitKey);
                if (unitInfo == null)
                    throw new NullReferenceException();


                return unitInfo.SubType;
            }
        }

        /// <summary>
        /// ユニットアトリビュートを生成するための情報を含んでいるSharedUnitListAllInfoクラスのオブジェクトを返す
        /// </summary>
        public override SharedUnitName SharedUnitInfo {
            get {
                if (base.DataManager == null)
                    throw new NullReferenceException();

                // Unlike the type properties, a null result from the lookup is passed to the
                // caller without a check.
                return ((QnXUnitConfigDataManager)base.DataManager).GetUnitListAllInfo(UnitKey);
            }
        }

        /// <summary>
        /// 特定ユニットアトリビュートを生成するための情報を含んでいるAbstractUnitInfoオブジェクトを返す
        /// </summary>
        public override AbstractUnitInfo SpecificUnitInfo {
            get {
                if (base.DataManager == null)
                    throw new NullReferenceException();

                // The only lookup keyed by UnitFileKey instead of UnitKey; a null result is
                // returned as is.
                return ((QnXUnitConfigDataManager)base.DataManager).GetUnitInfo(UnitFileKey);
            }
        }

        /// <summary>
        /// ユニット名を返す
        /// </summary>
        public override string UnitTypeName {
            get {
                // Stays empty when no shared list entry exists for UnitKey, so callers get an
                // empty name instead of null or an exception; only a missing data manager throws.
                string unitName = string.Empty;
                if (base.DataManager == null)
                    throw new NullReferenceException();

                SharedUnitListAllInfo idata = ((QnXUnitConfigDataManager)base.DataManager).GetUnitListAllInfo(UnitKey);
                if (idata != null)
                    unitName = idata.Text;

                return unitName;
            }
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public QnXPartsAttributes() : base() { }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="src">コピー元のオブジェクト</param>
        private QnXPartsAttributes(QnXPartsAttributes src) {
            // Throws before any field is touched; Clone always passes this, so it never reaches
            // this branch.
            if (src == null)
                throw new ArgumentNullException();

            // The data manager reference is shared, so both objects resolve their keys against the
            // same manager, while SCObject is replaced by the result of its own Clone.
            m_DataManager = src.m_DataManager;
            if (src.m_SCObject != null) {
                m_SCObject = (SCObject)src.m_SCObject.Clone();
            }
            else {
                m_SCObject = null;
            }

            UnitKey = src.UnitKey;
            if (src.m_ParameterValueList != null) {
                // The parameter list and the label list are copied into new lists, so adding or
                // removing entries on the copy does not change the source. When the source list is
                // null, the copy keeps its own new empty list.
                m_ParameterValueList = new List<ParameterValue>(src.m_ParameterValueList);
            }
            UnitFileKey = src.UnitFileKey;

            if (src.m_eCADLabelInfoChannelList != null) {
                m_eCADLabelInfoChannelList = new List<ECADLabelInfoChannel>(src.m_eCADLabelInfoChannelList);
            }
        }

        /// <summary>
        /// オブジェクトの複製を行う
        /// </summary>
        /// <returns>複製されたQnXPartsAttributesオブジェクト</returns>
        public override object Clone() {
            // The copy constructor is private, so this is the only way to reach it from outside
            // the class.
            return new QnXPartsAttributes(this);
        }

        /// <summary>
        /// プロファイル情報を返す
        /// </summary>
        /// <returns>UnitKeyをキーとしてQnXUnitConfigDataManagerから取得したQnXConfigUnitInfoオブジェクトを返す。
        /// プロファイルを持っていない場合はnullを返す</returns>
        public override object GetProfileInfo() {
            // プロファイルの情報がない場合はnullを返す。
            SCPropertyProfile scPropProf = base.SCObject.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;
            // Returns null when there is no profile property or it is not an SCPropertyProfile;
            // the call above dereferences SCObject, so SCObject must be set.
            if (scPropProf == null) {
                return null;
            }
            // Data is fetched from the manager only when the profile condition is neither
            // PROFILE_EXIST nor USERDEFINED_PROFILE_EXIST; for either of those two conditions the
            // method returns null at the end.
            if (ProfileCondition.PROFILE_EXIST != scPropProf.ProfileCondition &&
                ProfileCondition.USERDEFINED_PROFILE_EXIST != scPropProf.ProfileCondition) {

                // Returned as object; GetConnectableNetworkTypes uses it only when it is a
                // ProfileQnXConfigUnitInfo.
                return ((QnXUnitConfigDataManager)base.DataManager).GetQnXConfigUnitInfo(this.m_UnitKey);
            }
            return null;
        }

        /// <summary>
        /// 自オブジェクトが持つネットワーク種別の情報を返す
        /// </summary>
        /// <remarks>QnXConfigUnitInfoのGetNetworkIFArrayとして返されたList<List<string>>の形態が
        /// ポート数の入れ子になっているListなのをすべてがNetworkType列挙子のList<List<NetworkType>>に変換しているため場合により計算量がかかる点に注意</remarks>
        /// <returns>List<List<NetworkType>>型のユニットアトリビュートが持つネットワーク種別の情報を含むオブジェクト</returns>
        public override List<List<NetworkType>> GetConnectableNetworkTypes() {
            // Holds one inner list per port group; each inner list holds the network types found
            // for that group, in input order.
            List<List<NetworkType>> infoList = new List<List<NetworkType>>();
            // A null result or a result of any other type sends the method down the connection
            // point path below.
            ProfileQnXConfigUnitInfo profileQnXConfigUnitInfo = GetProfileInfo() as ProfileQnXConfigUnitInfo;

            if (profileQnXConfigUnitInfo == null) {
                // Without profile data, a present profile property selects the connection point
                // path, which produces a single inner list; an absent one defers to the base
                // class.
                SCPropertyProfile scPropProf = base.SCObject.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;
                if (scPropProf != null) {
                    SCPropertyConnectionPoint scPropConnPoint = base.SCObject.GetPropertyInfo(PropertyType.CONPOINT) as SCPropertyConnectionPoint;
                    if (scPropConnPoint == null) {
                        // With no connection point property there is nothing to list, so an empty
                        // outer list is returned.
                        return infoList;
                    }
                    // GOTプロファイルユニットの場合で、プロファイルデータが存在しない場合は
                    // ボディビジュアルファイルからネットワーク情報を取得する。
                    List<NetworkType> nwList = new List<NetworkType>();
                    foreach (ConnectPointType cpType in scPropConnPoint.ConnectionTypeArray) {
                        // A connection point type the switch does not match leaves ifKind empty,
                        // which GetNetworkType maps to ENONETWORKTYPE, so every connection point
                        // still adds one entry and the list length equals that of
                        // ConnectionTypeArray.
                        string ifKind = string.Empty;
                        NetworkType netWorkType = NetworkType.ENONETWORKTYPE;
                        switch (cpType) {
                            case ConnectPointType.LOWER_ETHERNET:
                                ifKind = "Ethernet";
                                break;
                            case ConnectPointType.LOWER_CCLINK_IE_CONTROL:
                                ifKind = "CCLinkIEControl";
                                break;
                            case ConnectPointType.USER_CCLINK:
                                ifKind = "CCLink";
                                break;
                            case ConnectPointType.LOWER_CCLINK_IE_FIELD:
                                ifKind = "CCLinkIEField";
                                break;
                            case ConnectPointType.LOWER_CCLINK_IE_TSN:
                                ifKind = "CCLinkIETSN";
                                break;
                            case ConnectPointType.LOWER_NET_H_OPTIC:
                                ifKind = "NETHoptic";
                                break;
                            case ConnectPointType.LOWER_NET_H_COAXIAL:
                                ifKind = "NETHcoax";
                                break;
                            case ConnectPointType.LOWER_NET_H_TWISTED:
                                ifKind = "NETHtwist";
                                break;
                            case ConnectPointType.LOWER_AS_LINK:
                                ifKind = "ASLINK";
                                break;
                            case ConnectPointType.LOWER_SERIAL:
                                ifKind = "Serial";
                                break;
                            case ConnectPointType.LOWER_CCLINK_IE_CONTROL_METAL:
                                ifKind = "CCLinkIEControlMetal";
                                break;
                            case ConnectPointType.LOWER_ROBOT_CPU:
                                ifKind = "Robot_CPU";
                                break;
                        }
                        // The switch produces strings that GetNetworkType recognizes; for example
                        // LOWER_NET_H_COAXIAL becomes "NETHcoax" and then H_COAXIAL.
                        netWorkType = GetNetworkType(ifKind);
                        nwList.Add(netWorkType);
                    }
                    infoList.Add(nwList);
                }
                else {
                    // The base result is copied into this method's list rather than returned
                    // directly.
                    infoList.AddRange(base.GetConnectableNetworkTypes());
                }
            }
            else {
                List<NetworkType> nwTypeList = null;
                NetworkType nwType = NetworkType.ENONETWORKTYPE;
                // Index into NetworkIF2ndArray, kept in step with the position in NetworkIFArray
                // so that group i of the first array is merged with group i of the second.
                int i = 0;
                foreach (List<string> ifItemList in profileQnXConfigUnitInfo.NetworkIFArray) {
                    nwTypeList = new List<NetworkType>();
                    // ネットワーク情報リスト内のポート数別リストを取り出す
                    foreach (string itemPort in ifItemList) {
                        // ポートごとのネットワーク種別文字列を反復して目的の列挙子を取得
                        nwType = GetNetworkType(itemPort);
                        // A string that does not name a single type is treated as several names
                        // joined by '&'. For example "CCLinkIEField&Ethernet" misses the lookup,
                        // splits into two names and adds ECC_IE_FIELD, then EETHERNET. An unknown
                        // name with no '&' splits into itself and adds ENONETWORKTYPE, and an
                        // empty string splits into nothing and adds no entry.
                        if (nwType == NetworkType.ENONETWORKTYPE) {
                            // CC-Link IE Fieldのケース
                            char[] sepChars = { '&' };
                            string[] strList = itemPort.Split(sepChars, StringSplitOptions.RemoveEmptyEntries);
                            if ((strList != null) && (strList.Length > 0)) {
                                // 反復して目的の列挙子を取得
                                foreach (string nwTypeStr in strList) {
                                    nwType = GetNetworkType(nwTypeStr);
                                    nwTypeList.Add(nwType);
                                }
                            }
                        }
                        else {
                            nwTypeList.Add(nwType);
                        }
                    }
                    // 2nd.portがある時、2回目の一覧を取得
                    if (i < profileQnXConfigUnitInfo.NetworkIF2ndArray.Count) {
                        // ネットワーク情報リスト内のポート数別リストを取り出す
                        foreach (string itemPort in profileQnXConfigUnitInfo.NetworkIF2ndArray[i]) {
                            // Empty entries are skipped here explicitly; the split below would
                            // also add nothing for them.
                            if (string.Empty == itemPort) {
                                continue;
                            }
                            // ポートごとのネットワーク種別文字列を反復して目的の列挙子を取得
                            nwType = GetNetworkType(itemPort);
                            // Uses the same '&' splitting as the first array, so combined names
                            // give one entry per part.
                            if (nwType == NetworkType.ENONETWORKTYPE) {
                                // CC-Link IE Fieldのケース
                                char[] sepChars = { '&' };
                                string[] strList = itemPort.Split(sepChars, StringSplitOptions.RemoveEmptyEntries);
                                if ((strList != null) && (strList.Length > 0)) {
                                    // 反復して目的の列挙子を取得
                                    foreach (string nwTypeStr in strList) {
                                        nwType = GetNetworkType(nwTypeStr);
                                        nwTypeList.Add(nwType);
                                    }
                                }
                            }
                            else {
                                nwTypeList.Add(nwType);
                            }
                        }
                    }
                    i++;
                    // Added only after both arrays are read, so the outer list has exactly one
                    // entry per group of NetworkIFArray, empty groups included.
                    infoList.Add(nwTypeList);
                }
                return infoList;
            }
            return infoList;
        }

        /// <summary>
        /// ネットワーク種別文字列から対応する列挙子を返す
        /// </summary>
        /// <param name="strIFKind">ネットワーク種別文字列</param>
        /// <returns>ネットワーク種別文字列に対応するNetworkType列挙子。該当するNetworkType列挙子がない場合NetworkType.NONEを返す</returns>
        public NetworkType GetNetworkType(string strIFKind) {
            // Matching uses string.Equals on the literal, so it is exact and case-sensitive; a
            // null or unmatched string falls through every branch and returns ENONETWORKTYPE.
            NetworkType nwType = NetworkType.ENONETWORKTYPE;
            // Several names share one type: "Ethernet", "Ethernet_CPU" and "Ethernet_P" all give
            // EETHERNET, and "RBus" and "QBus" both give R_BUS, so a type cannot be mapped back to
            // a single name.
            if ("Ethernet".Equals(strIFKind) || "Ethernet_CPU".Equals(strIFKind) || "Ethernet_P".Equals(strIFKind)) nwType = NetworkType.EETHERNET;
            else if ("CCLinkIEControl".Equals(strIFKind)) nwType = NetworkType.ECC_IE_CONTROL;
            else if ("CCLinkIEField".Equals(strIFKind)) nwType = NetworkType.ECC_IE_FIELD;
            else if ("CCLink".Equals(strIFKind)) nwType = NetworkType.ECC_LINK;
            else if ("NETHoptic".Equals(strIFKind)) nwType = NetworkType.H_OPTIC;
            else if ("NETHcoax".Equals(strIFKind)) nwType = NetworkType.H_COAXIAL;
            else if ("NETHtwist".Equals(strIFKind)) nwType = NetworkType.H_TWISTED;
            else if ("ASLINK".Equals(strIFKind)) nwType = NetworkType.EAS_LINK;
            else if ("Serial".Equals(strIFKind)) nwType = NetworkType.ESERIAL;
            else if ("RBus".Equals(strIFKind) || ("QBus".Equals(strIFKind))) nwType = NetworkType.R_BUS;
            else if ("CCLinkIEControlMetal".Equals(strIFKind)) nwType = NetworkType.ECC_IE_CONTROL_METAL;
            else if ("Robot_CPU".Equals(strIFKind)) nwType = NetworkType.ROBOT_CPU;
            else if ("CCLinkIETSN".Equals(strIFKind)) nwType = NetworkType.CC_LINK_IE_TSN;

            return nwType;
        }

        /// <summary>
        /// GOTユニットの場合、Configユニット情報　プロファイル情報を取得する
        /// </summary>
        public override object GetConfigUnitParameter() {
            ProfileQnXConfigUnitParameter qnXConfigUnitParameter = null;
            // Uses an as cast, so unlike the other lookups a missing or differently typed manager
            // gives a null result instead of throwing.
            QnXUnitConfigDataManager qnxmanager = base.DataManager as QnXUnitConfigDataManager;
            if (qnxmanager != null) {
                qnXConfigUnitParameter = qnxmanager.GetQnXConfigUnitParameter(UnitKey);
            }
            return qnXConfigUnitParameter;
        }
    }
}

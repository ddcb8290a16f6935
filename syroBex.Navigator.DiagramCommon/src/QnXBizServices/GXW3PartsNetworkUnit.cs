/*
 * Decides, for a network unit in QnX diagrams, which connectors show parameter labels, what a
 * double-click does, and what station-number labels are drawn. CreateConnectionPoint walks the
 * shape's ports, asks IsParameterDisplayUnit about each port on its own, and builds a label from
 * the stored or derived station number and the next offset in the unit's configured
 * connection-point list. IsParameterDisplayUnit can only narrow the base class answer, using the
 * connector's station setting and the profile's first network interface entry. A unit whose SCUnit
 * is not its own gets an empty label list and no settings action on double-click.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
    /// <summary>

    /// ネットワークユニットのBizサービス／Readerクラスです。

    /// </summary>

    [Serializable()]
    public class GXW3PartsNetworkUnit : QnXPartsNetworkUnit   
    {
        #region コンストラクタ群

        /// <summary>コンストラクタです。</summary>

        public GXW3PartsNetworkUnit() : base() { }



        /// <summary>複製用のコンストラクタです。</summary>

        /// <param name="src">複製元</param>

        public GXW3PartsNetworkUnit(GXW3PartsNetworkUnit src)

            : base(src)
        {
        }

        #endregion



        #region OverRideメソッド



        /// <summary>クローンを作成します。</summary>

        /// <returns>新しく作成したクローンです。</returns>

        public override object Clone()
        {
            // The copy constructor hands the source to the base, so the clone keeps this subclass
            // type.
            return new GXW3PartsNetworkUnit(this);
        }

        /// <summary>パラメータ表示可能ユニットか判定します</summary>
        /// <param name="bPointCheck">パラメタ表示コネクタ判別オプション</param>
        /// <param name="iIndex">コネクタ番号</param>
        /// <returns>表示不要ならfalse</returns>
        public override bool IsParameterDisplayUnit(bool bPointCheck, int iIndex)
        {
            // When the base says no, none of the checks below run and false is returned.
            bool ret = base.IsParameterDisplayUnit(bPointCheck, iIndex);
            if (ret)
            {
                // A connector whose station number equals the coaxial-extension control station
                // number never shows parameters.
                SCParameterUnit parameter = PartsAttributes.SCObject.GetParameterInfo(ParameterType.PARAMETERTYPE_NETWORKSETTING, iIndex) as SCParameterUnit;
                // The lookup uses iIndex even when bPointCheck is false.
                if ((parameter != null) &&
                    (BizDefine.COAXIALEXT_CTRL_STATIONNO == parameter.UnitSetStationNumber))
                {
                    return false;
                }

                ProfileQnXConfigUnitInfo profileInfo = PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;
                // Only the first entry of the first interface array is looked at; an empty array
                // skips this rule.
                if (profileInfo != null && 0 < profileInfo.NetworkIFArray.Count)
                {
                    char[] splitC = { '&' };
                    // The first interface ID may list several interfaces joined by '&'; empty
                    // pieces are dropped.
                    string[] splitA = profileInfo.NetworkIFArray[0][0].Split(splitC, StringSplitOptions.RemoveEmptyEntries);
                    if (splitA != null && 0 < splitA.Length)
                    {
                        foreach (string str in splitA) 
                        {
                            // Q_Series units using a coax, optical or twisted-pair NET/H interface
                            // hide their parameter label.
                            if ("Q_Series" == profileInfo.CommIFTypeID)
                            {
                                // These are exact, case-sensitive string comparisons, so any other
                                // spelling keeps the label.
                                if ("NETHcoax" == str 
                                    || "NETHoptic" == str
                                    || "NETHtwist" == str)
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
            }
            // Reaching here means the base allowed display and no hiding rule matched.
            return ret;
        }

        /// <summary>ダブルクリック時点での情報を取得します。</summary>

        /// <param name="strProjectName">プロジェクト名。</param>

        public override ActionType GetDoubleClickAction(
                    ref string strProjectName,
                    ref uint uiPackageType
        )
        {
            // Units whose profile condition is MachineType or QSeriesB never open settings, even
            // when they are their own.
            SCPropertyProfile pro = PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;
            // A missing profile property skips the profile rule rather than blocking the action.
            if (pro != null)
            {
                if (ProfileCondition.MachineType == pro.ProfileCondition ||
                    ProfileCondition.QSeriesB == pro.ProfileCondition)
                {
                    return ActionType.DOUBLECLICKEDACTION_NONE;
                }
            }
            // When the object is not an SCUnit, the ownership rule is skipped and the settings
            // action is returned.
            SCUnit scunit = PartsAttributes.GetObject() as SCUnit;
            if (scunit != null)
            {
                if (!scunit.Own)
                {
                    return ActionType.DOUBLECLICKEDACTION_NONE;
                }
            }

            // Reached only when neither rule blocked the action.
            return ActionType.DOUBLECLICKEDACTION_OPEN_TARGETSETTING;
        }



        /// <summary>各コントロールポイント情報を作成してリストにかめます。</summary>

        protected override void CreateConnectionPoint()

        {



            ///設定情報のコネクションポイントを取得する。

            List<ConnectionPointProperty> dcpp = new List<ConnectionPointProperty>();

            // With no ports nothing is assigned, so ConnectionPointPropertyArray keeps its earlier
            // value.
            if (ShapeNode.Ports.Count > 0)
            {

                // These configured entries supply only the label offsets. cpp[j] is indexed
                // directly, so the list must have at least as many entries as the connectors that
                // get a label.
                List<ConnectionPointProperty> cpp = PartsAttributes.SpecificUnitInfo.ConnectionPointProperties;

                if (cpp != null)
                {

                    /// オブジェクト構成品でなかったらそのまま返す。
                    SCUnit unit = PartsAttributes.GetObject() as SCUnit;
                    if (unit != null)
                    {
                        if (!unit.Own)
                        {
                            // Assigning the empty list clears any labels built earlier for this
                            // unit.
                            ConnectionPointPropertyArray = dcpp; // 空の設定情報を持たせる。
                            return;
                        }
                    }

                    /// 設定情報をコネクタ数分繰り返す。

                    int j = 0;

                    // i is the port index on the shape and is also the connector index passed to
                    // the parameter lookups.
                    for (int i = 0; ShapeNode.Ports.Count > i; i++)
                    {
                        SCPropertyProfile scpropertyprofile = PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;
                        // The second connector of this form is skipped and gets no station label.
                        if ((scpropertyprofile != null) && (1 == i) && "RJ71GN11-EIP(T+E)" == scpropertyprofile.FormName)
                        {
                            continue;
                        }

                        // Passing true limits the display check to connector i, so the station and
                        // interface rules apply per port.
                        if (this.IsParameterDisplayUnit(true, i))
                        {

                            /// コネクタに付与されているステーション番号を文字列化する。

                            ConnectionPointProperty newcpp = new ConnectionPointProperty();

                            // The station number is 1 by default, 2 for a CC-Link IE Control
                            // interface with no stored parameter, and otherwise the value stored
                            // for that connector.
                            SCParameterUnit sccpsu = PartsAttributes.SCObject

                                .GetParameterInfo(ParameterType.PARAMETERTYPE_NETWORKSETTING, i) as SCParameterUnit;

                            // Example: with no stored parameter and a first interface ID of
                            // "CCLinkIEControl&NETHoptic", the split gives two pieces, the first
                            // one matches, and the label shows 2.
                            uint StationNo = 1;

                            if (sccpsu != null)
                            {

                                StationNo = sccpsu.StationNo;

                            }
                            else
                            {
                                ProfileQnXConfigUnitInfo profileInfo = PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;
                                if (profileInfo != null && 0 < profileInfo.NetworkIFArray.Count)
                                {
                                    char[] splitC = { '&' };
                                    // This is the same '&' split as in IsParameterDisplayUnit,
                                    // with empty pieces dropped.
                                    string[] splitA = profileInfo.NetworkIFArray[0][0].Split(splitC, StringSplitOptions.RemoveEmptyEntries);
                                    if (splitA != null && 0 < splitA.Length)
                                    {
                                        foreach (string str in splitA)
                                        {
                                            if ("CCLinkIEControl" == str)
                                            {
                                                StationNo = 2;
                                                // The first match is enough, because later pieces
                                                // cannot change the value.
                                                break;
                                            }
                                        }
                                    }
                                }
                            }

                            StringBuilder sb = new StringBuilder();

                            sb.Append(MSGResources.IDS_PREFIX_STATION_NO);

                            sb.Append(MSGResources.IDS_ALL_PARAGRAPH);

                            // The uint is written as decimal text after the prefix and separator
                            // resources.
                            sb.Append(StationNo);

                            // This replaces the object created above, so only this instance is
                            // filled in and added.
                            newcpp = new ConnectionPointProperty();

                            newcpp.PointType = PointType.Parameter;

                            // Every label gets point index 1, and the label offset comes from
                            // cpp[j], where j counts only the connectors that are labelled, so the
                            // offsets stay in order when connectors are skipped.
                            newcpp.PointIndex = 1;

                            newcpp.LabelOffset = cpp[j].LabelOffset;

                            // j moves on only for connectors that get a label, matching the
                            // offsets list in order.
                            j++;

                            newcpp.StationNoString = sb.ToString();

                            // The label is built even when the option is off, so the option alone
                            // decides whether it shows.
                            newcpp.Visible = OptionInfo.ShowParameterInfo;


                            // Labels are added in port order, skipping connectors that were
                            // excluded.
                            dcpp.Add(newcpp);

                            // This is assigned only after a label is added; when no connector
                            // qualifies, ConnectionPointPropertyArray keeps its earlier value.
                            ConnectionPointPropertyArray = dcpp;

                        }
                    }

                }

            }

        }
        #endregion
    }
}

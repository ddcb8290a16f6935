/*
 * CPU-unit part variant whose network ports and parameter display depend on the first network
 * interface in its profile. Ports are built by the base class only when that interface is
 * "CCLinkIEField" or "Ethernet_CPU"; otherwise the port list is empty. For those interfaces a port
 * shows parameters only on the own CPU whose network setting for that port has the master station
 * number. Double-click opens target settings only for the own CPU placed on a base unit.
 */
using System;
using System.Collections.Generic;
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

    /// CPUユニットのBizサービス／Readerクラスです。

    /// </summary>

    [Serializable()]
    public class GXW3PartsCPUUnit : QnXPartsCPUUnit
    {
        #region コンストラクタ群

        /// <summary>コンストラクタです。</summary>

        public GXW3PartsCPUUnit() : base() { }



        /// <summary>複製用のコンストラクタです。</summary>

        /// <param name="src">複製元</param>

        public GXW3PartsCPUUnit(GXW3PartsCPUUnit src)

            : base(src)
        {
        }

        #endregion



        #region OverRideメソッド



        /// <summary>クローンを作成します。</summary>

        /// <returns>新しく作成したクローンです。</returns>

        public override object Clone()
        {
            return new GXW3PartsCPUUnit(this);
        }



        /// <summary>ダブルクリック時点での情報を取得します。</summary>

        /// <param name="obj">ダブルクリック時に表示するフォーム名。</param>

        public override ActionType GetDoubleClickAction(ref string obj, ref uint uiPackageType)
        {
            // Starts from the value below DOUBLECLICKEDACTION_NONE, which the comment marks as
            // disabled, and keeps it unless the checks below choose the target-setting action.
            ActionType atype = ActionType.DOUBLECLICKEDACTION_NONE - 1;    // ダブルクリック無効

            SCCPUUnit csunit = PartsAttributes.GetObject() as SCCPUUnit;
            // A CPU not yet placed on a base unit (base object ID zero) has no double-click
            // action.
            if (csunit.ObjectIDOfBaseUnit == 0)
            {
                return atype;
            }

            if (csunit.Own)
            {
                atype = ActionType.DOUBLECLICKEDACTION_OPEN_TARGETSETTING;
            }
            return atype;
        }



        /// <summary>各コントロールポイント情報を作成してリストにかめます。</summary>
        protected override void CreateConnectionPoint()

        {

            // An empty list is assigned on each early return, so ConnectionPointPropertyArray is
            // never left with an earlier value.
            List<ConnectionPointProperty> dcpp = new List<ConnectionPointProperty>();
            ProfileQnXConfigUnitInfo profileInfo = PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;
            if (profileInfo == null)
            {
                ConnectionPointPropertyArray = dcpp;
                return;
            }

            if (profileInfo.NetworkIFArray.Count <= 0 || profileInfo.NetworkIFArray[0].Count <= 0)
            {
                ConnectionPointPropertyArray = dcpp;
                return;
            }
            // Only the first entry of the first interface group is compared, and the match is
            // exact and case-sensitive.
            if ("CCLinkIEField" != profileInfo.NetworkIFArray[0][0]
                && "Ethernet_CPU" != profileInfo.NetworkIFArray[0][0])
            {
                ConnectionPointPropertyArray = dcpp;
                return;
            }

            // From here the port layout is the base class's.
            base.CreateConnectionPoint();
        }
        #endregion



        #region StationNo.を割り振る機能



        /// <summary>パラメータ表示可能ユニットか判別します。</summary>
        /// <param name="bPointCheck">パラメタ表示コネクタ判別オプション</param>
        /// <param name="iIndex">コネクタ番号</param>
        /// <returns>呼ばれたコネクタがパラメタを表示時不要ならfalse</returns>
        public override bool IsParameterDisplayUnit(bool bPointCheck, int iIndex)
        {
            // The base result can only be narrowed here: a false from the base is returned
            // unchanged.
            bool bRetVal = base.IsParameterDisplayUnit(bPointCheck, iIndex);
            if (bRetVal)
            {
                ProfileQnXConfigUnitInfo profileInfo = PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;
                if (profileInfo == null)
                {
                    return bRetVal;
                }

                // Without a profile or a network interface, the base result stands.
                if (0 < profileInfo.NetworkIFArray.Count && 0 < profileInfo.NetworkIFArray[0].Count)
                {
                    if ("CCLinkIEField" == profileInfo.NetworkIFArray[0][0]
                    || "Ethernet_CPU" == profileInfo.NetworkIFArray[0][0])
                    {
                        bRetVal = false;
                        SCCPUUnit cpuUnit = PartsAttributes.GetObject() as SCCPUUnit;
                        if (cpuUnit != null)
                        {
                            if (cpuUnit.Own)
                            {
                                // The parameter is looked up by the connector index iIndex, so
                                // each port is judged by its own network setting.
                                SCParameterUnit parameter = PartsAttributes.SCObject.GetParameterInfo(ParameterType.PARAMETERTYPE_NETWORKSETTING, iIndex) as SCParameterUnit;
                                if (parameter != null && BizDefine.CCIEF_CTRL_MASTER_NO == parameter.UnitSetStationNumber)
                                {
                                    bRetVal = true;
                                }
                            }
                        }
                    }
                }
            }
            return bRetVal;
        }

        #endregion
    }
}

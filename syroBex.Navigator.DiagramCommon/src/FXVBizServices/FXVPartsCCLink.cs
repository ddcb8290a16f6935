#region AZKV4
//-------------------------------------------------------------------------------------
// AZKV4 前視図FXV図
// iQ Works, NAVIGATOR
// FXV型 CC-Link ネットワークモジュールビジネスサービスクラス実装
//-------------------------------------------------------------------------------------
#endregion

using syroBex.Navigator.Config;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Resources.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using syroBex.Navigator.Config.Utility;
using System.Collections.Generic;
using syroBex.Navigator.Config.Data;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
    /// <summary>
    /// CC-Link図部品クラス
    /// </summary>
    [global::System.Serializable]
    public class FXVPartsCCLink : FXVPartsFieldNetwork
    {
        #region 構築／消滅
        /// <summary></summary>
        /// コンストラクタ
        public FXVPartsCCLink()
            : base()
        {
        }

        /// <summary></summary>
        /// コピーコンストラクタ
        /// <param name="src">参照するコピー</param>
        public FXVPartsCCLink(FXVPartsCCLink src)
            : base(src)
        {
        }

        #region ICloneable インターフェイスの実装
        /// <summary>
        /// クローンメソッド
        /// </summary>
        /// <returns>クローンした自分自身</returns>
        public override object Clone()
        {
            // The copy is made through the copy constructor, which adds no state here, so the
            // clone holds what the FXVPartsFieldNetwork copy constructor copies.
            return new FXVPartsCCLink(this);
        }
        #endregion
        #endregion

        #region AbstractFMBaseUnit
        /// <summary>
        /// ツールチップヒントを取得します。
        /// </summary>
        /// <returns>ヒント</returns>
        public override string GetToolTipHint()
        {
            // The hint is the network type heading, a paragraph break, the CC-Link type name,
            // another break, and then the common hint from the base class.
            StringBuilder retStr = new StringBuilder();
            // ネットワーク種類
            retStr.Append(MSGResources.IDS_TOOLTIP_NETWORKTYPE);
            retStr.Append(MSGResources.IDS_ALL_PARAGRAPH);
            retStr.Append(MSGResources.IDS_MAINLINEKIND_CCLINK);
            retStr.Append(MSGResources.IDS_ALL_PARAGRAPH);
            // 共通情報文字列
            string strTmp = base.GetToolTipHint();
            retStr.Append(strTmp);
            // strTmp is reused to hold the whole joined text, which goes through
            // DeleteEndOfLineParagraph before it is returned.
            strTmp = retStr.ToString();

            // 改行の削除
            return DeleteEndOfLineParagraph(strTmp);
        }
        /// <summary>
        /// ショートカットメニューのステータスを取得します
        /// </summary>
        /// <param name="menuID">メニュー識別ＩＤ</param>
        public override MenuStatus GetShortCutMenu(MenuKind menuID)
        {
            MenuStatus retMenuStatus = MenuStatus.MenuStatusDisable;

            // Only FMEDSettingCCLinkNW is enabled here; every other menu ID takes the base class
            // answer.
            if (menuID == MenuKind.FMEDSettingCCLinkNW)
            {
                retMenuStatus = MenuStatus.MenuStatusEnable;
            }
            else
            {
                //ひとつ上のメソッドを呼び出す
                retMenuStatus = base.GetShortCutMenu(menuID);
            }
            return retMenuStatus;
        }

        /// <summary>
        /// ライブラリコンフィグ情報を取得します。
        /// </summary>
        /// <returns>ライブラリコンフィグ情報</returns>
        public override ConfigInfo GetConfigInfo()
        {
            ConfigInfo configInfo = null;

            // 自分のIDを取得
            SCObject scObject = this.PartsAttributes.SCObject;
            // The unit's own physical UnitConfigID is the fallback; when the object has a unit
            // parameter, its RelationUnitConfigID is used instead.
            ObjectID physicsID = scObject.UnitConfigID;
            ObjectID relationUnitConfigID = physicsID;
            SCParameterUnit spu = scObject.GetParameterInfo(ParameterType.ParameterTypeUnit) as SCParameterUnit;
            if (spu != null)
            {
                relationUnitConfigID = spu.RelationUnitConfigID;
            }
            // The result starts as (relationUnitConfigID, 0), and every later result keeps
            // relationUnitConfigID as its first value.
            configInfo = new ConfigInfo(relationUnitConfigID, 0);
            // 接続情報
            NodeCollection tmpNode = GetConnectionNodes();
            if (tmpNode != null)
            {
                // count tallies the connectors that have both ends on a port, and tmpConnect keeps
                // the first of them; a connector attached at only one end is skipped.
                int count = 0;
                // 接続先のSCを取得
                Syncfusion.Windows.Forms.Diagram.ConnectorBase tmpConnect = null;
                foreach (Syncfusion.Windows.Forms.Diagram.ConnectorBase con2 in tmpNode)
                {
                    if (con2.HeadEndPoint != null && con2.HeadEndPoint.Port != null && con2.TailEndPoint != null && con2.TailEndPoint.Port != null)
                    {
                        count++;
                        if (tmpConnect == null)
                        {
                            tmpConnect = con2;
                        }
                    }
                }
                // The partner is looked up only when exactly one fully attached connector exists;
                // with 0 or 2 or more, the result stays (relationUnitConfigID, 0).
                if (count == 1 && tmpConnect != null)
                {
                    // The head end's container is the partner unless it is this ShapeNode, in
                    // which case the tail end's container is used.
                    Syncfusion.Windows.Forms.Diagram.Node ShapeNodeNW = tmpConnect.HeadEndPoint.Port.Container as Syncfusion.Windows.Forms.Diagram.Node;
                    if (tmpConnect.HeadEndPoint.Port.Container.Equals(ShapeNode))
                    {
                        ShapeNodeNW = tmpConnect.TailEndPoint.Port.Container as Syncfusion.Windows.Forms.Diagram.Node;
                    }
                    // 接続先ポートのタイプからコンフィグIDを取得
                    SCPropertyConnectionPoint prop = ((IBaseShapeIF)ShapeNodeNW).BizService.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.Port) as SCPropertyConnectionPoint;
                    // A partner without port property information ends the search, and the result
                    // keeps reference 0.
                    if (prop == null)
                        return configInfo;
                    // Each connection type index marked ConnectpointtypeLink reads the partner's
                    // unit parameter at that same index; when its RelationUnitConfigID equals
                    // ours, its RelatioinObjectID becomes the reference, and a later matching
                    // index overwrites an earlier one. Example: types [Link, other, Link] with
                    // indices 0 and 2 both matching leaves index 2's object ID in the result.
                    for (int connectionCt = 0; connectionCt < prop.ConnectionTypeArray.Count; connectionCt++)
                    {
                        // ネットワークの場合
                        if (ConnectPointType.ConnectpointtypeLink == prop.ConnectionTypeArray[connectionCt])
                        {
                            // Slot番号は考慮しない
                            SCParameterUnit spu2 = ((IBaseShapeIF)ShapeNodeNW).BizService.PartsAttributes.GetObject().
                                GetParameterInfo(ParameterType.ParameterTypeUnit, connectionCt) as SCParameterUnit;
                            // 自分の部品のCFGと自分が認識している相手の物理CFGが一致した場合、見つかった
                            if(relationUnitConfigID.Equals(spu2.RelationUnitConfigID))
                                configInfo = new ConfigInfo(relationUnitConfigID, spu2.RelatioinObjectID);
                        }
                    }
                }
            }
            // If no index matched, the result is still (relationUnitConfigID, 0).
            return configInfo;
        }

        /// <summary>
        /// 接続ポイントタイプを取得します
        /// </summary>
        /// <param name="port">かすを収集するコネクションポイント</param>
        /// <returns>接続ポイントタイプ</returns>
        public override ConnectPointType GetConnectPointType(BaseConnectionPoint port)
        {
            // Every port of this part reports ConnectpointtypeLink, whatever port is passed in.
            return ConnectPointType.ConnectpointtypeLink;
        }

        /// <summary>
        /// 部品のビットマップを設定します。
        /// </summary>
        protected override void SetBitmap()
        {
            // 設定情報取得
            AbstractDataManager dataManager = this.PartsAttributes.DataManager;

            //部品情報取得
            SCNetworkBase networkInfo = this.PartsAttributes.GetObject() as SCNetworkBase;

            // Both the data manager and an SCNetworkBase object are required; if either is
            // missing, NullReferenceException is thrown.
            if (dataManager == null || networkInfo == null)
            {
                throw new System.NullReferenceException();
            }

            // The direct cast assumes ShapeNode is a BaseFieldNetwork; this method does not check
            // the type itself.
            BaseFieldNetwork fieldnetw = (BaseFieldNetwork)ShapeNode;
            Bitmap image = null;

            // ブランチ数による画像切替
            if (networkInfo.ObjectArray.Count == 1)
            {
                // Branch counts 1 to 4 each pick their own bitmap resource.
                image = Resources.ID_61002;
            }
            else if (networkInfo.ObjectArray.Count == 2)
            {
                image = Resources.ID_61003;
            }
            else if (networkInfo.ObjectArray.Count == 3)
            {
                image = Resources.ID_61004;
            }
            else if (networkInfo.ObjectArray.Count == 4)
            {
                image = Resources.ID_61005;
            }
            // A branch count of 0 or above 4 leaves image null and throws.
            if (image == null)
            {
                throw new System.NullReferenceException();
            }
            fieldnetw.Image = image;
        }

        /// <summary>
        /// 各ポートにCC-Link用新規コネクション点を定義
        /// </summary>
        protected override void SetConnectionPoint()
        {
            // ShapeNode is cast directly to BaseFieldNetwork, and a missing SCNetworkBase object
            // throws NullReferenceException before any port is built.
            BaseFieldNetwork fieldnet = (BaseFieldNetwork)ShapeNode;
            SCNetworkBase networkInfo = this.PartsAttributes.GetObject() as SCNetworkBase;

            if (networkInfo == null)
            {
                throw new System.NullReferenceException();
            }

            List<ConnectionPointLayout> connecionPointList = new List<ConnectionPointLayout>();

            ConnectionPointLayout pointInfo = null;

            float offset_x = 0f;

            // 外周部品の中心に配置
            float offset_y = 9f; // MPU上端のオフセット+CommonUnitに線を重ねる為の調整値

            // One connection point is made for each branch entry, and the break caps the count at
            // four even when ObjectArray holds more.
            for (int i = 0; i < networkInfo.ObjectArray.Count; ++i)
            {
                if ((i) >= 4)  // 1ステーション4ポートまで
                {
                    break;
                }
                pointInfo = new ConnectionPointLayout();
                // Example: i = 0 gives x = 17 and offset (24, 16); i = 1 gives 49 and (56, 16); i
                // = 3 gives 113 and (120, 16). The +7 on each axis moves the offset to the centre
                // of a point 14 wide.
                offset_x = 17f + 32f * i; // 1ステーションの左上X座標+枝の座標分32ピッチ
                pointInfo.Offset = new SizeF(offset_x + 7, offset_y + 7); // コネクションポイントは中心にオフセット、ポイント幅14
                pointInfo.PositionType = Syncfusion.Windows.Forms.Diagram.Position.Custom;
                // Each port accepts only one connection.
                pointInfo.ConnectionsLimit = 1;
                connecionPointList.Add(pointInfo);
            }
            // All points are handed to CreateConnections in one call, in branch order.
            fieldnet.CreateConnections(connecionPointList);
        }
        #endregion
    }
}

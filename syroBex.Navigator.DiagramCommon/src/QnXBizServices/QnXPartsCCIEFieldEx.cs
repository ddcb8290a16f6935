/*
 * Business-service behaviour for one kind of field-network diagram node. It keeps the node's
 * image, ports and label in step with the network object held in PartsAttributes, and answers the
 * view's questions about tooltip, shortcut menu, double-click and config info. InitializeNode,
 * ChangeProperty and UpdateNodeBySCObject all run SetBitmap, SetConnectionPoint and
 * SetLineProperties in that order, and the last two call SetLabelString first. Both the image and
 * the number of ports follow the count of entries in the object's ObjectArray, which must be one
 * to four. GetConfigInfo starts from this node's unit config ID. When exactly one attached
 * connector has ports at both ends, it searches the peer node's connection types and unit
 * parameters for a matching relation object ID.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.Resources;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
    /// <summary>
    /// サポートCC-Link IE Field用ビジネスサービス(再スタック構造対応)
    /// </summary>
    [Serializable]
    public class QnXPartsCCIEFieldEx : QnXPartsFieldNetwork
    {
        #region "コンストラクタ"

        //--------------------------------------------------------------------------
        /// <summary>
        /// デフォルトコンストラクタです。
        /// </summary>
        //--------------------------------------------------------------------------
        public QnXPartsCCIEFieldEx() : base()
        {
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// オブジェクトをコピーしてオブジェクトを作成します。
        /// </summary>
        /// <param name="src">コピーするオブジェクトを指定します。</param>
        //--------------------------------------------------------------------------
        public QnXPartsCCIEFieldEx(QnXPartsCCIEFieldEx src) : base(src)
        {
        }
        #endregion

        //--------------------------------------------------------------------------
        /// <summary>
        /// このオブジェクトのディープ コピーを作成します。
        /// </summary>
        /// <returns>このインスタンスの複製。</returns>
        //--------------------------------------------------------------------------
        public override object Clone()
        {
            // The copy constructor only forwards to the base copy constructor, so the clone holds
            // whatever state the base copy carries.
            QnXPartsCCIEFieldEx partsCCLink = new QnXPartsCCIEFieldEx(this);
            return partsCCLink;
        }

        #region "BaseBizService実装部"

        //--------------------------------------------------------------------------
        /// <summary>
        /// ShapeNodeを初期化します。
        /// </summary>
        /// <param name="isReLoad">
        /// falseの場合は新規作成
        /// trueの場合はリロード
        /// </param>
        //--------------------------------------------------------------------------
        public override void InitializeNode(Boolean isReLoad)
        {
            // The base setup runs first. The type check then guards SetBitmap and
            // SetConnectionPoint, which cast ShapeNode to BaseFieldNetwork and would otherwise
            // fail with an InvalidCastException.
            base.InitializeNode(isReLoad);
            if (!(ShapeNode is BaseFieldNetwork))
            {
                throw new InvalidOperationException();
            }

            // Ports are drawn so that the connection points built below are visible. The image is
            // set before the ports are made, and both read the same ObjectArray count, so a count
            // outside 1 to 4 makes SetBitmap throw before any port exists.
            ShapeNode.DrawPorts = true;
            SetBitmap();
            SetConnectionPoint();
            // After the line settings, the SC object's DrawOrder is copied from the node's current
            // ZOrder, so the stored order matches the diagram at initialisation time.
            SetLineProperties();

            ((IBaseShapeIF)ShapeNode).BizService.PartsAttributes.SCObject.DrawOrder = ShapeNode.ZOrder;
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// 標準マウスツールヒントを取得します。
        /// </summary>
        /// <returns>ヒントの文字列を返す。</returns>
        //--------------------------------------------------------------------------
        public override string GetToolTipHint()
        {
            // The hint is built from the network-type heading, a paragraph break, this node's
            // network kind name and another break, followed by all of the base class's hint text.
            StringBuilder sbHint = new StringBuilder();
            sbHint.Append(MSGResources.IDS_TOOLTIP_NETWORKTYPE);//ネットワーク種別
            sbHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
            sbHint.Append(MSGResources.IDS_MAINLINEKIND_CCIEFIELD);//サポートCC-Link IE Field
            sbHint.Append(MSGResources.IDS_ALL_PARAGRAPH);

            sbHint.Append(base.GetToolTipHint());

            // The whole joined string goes through DeleteEndOfLineParagraph, so whatever it trims
            // applies to the end of the combined hint and not only to the base part.
            string toolTipHint = DeleteEndOfLineParagraph(sbHint.ToString());

            return toolTipHint;
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// ショートカットメニュー表示状態を取得する。該当コマンドIDに対し
        /// 作図枠がMenuEntryクラスのみ生成し格納していれば、MenuStatus.Visible
        /// 該当コマンドIDが格納されていなければMenuStatus.Hidden
        /// を返します。
        /// </summary>
        /// <param name="menuID">該当メニューのコマンドID</param>
        /// <returns>ショートカットメニュー表示状態を返す。</returns>
        //--------------------------------------------------------------------------
        public override MenuStatus GetShortCutMenu(MenuKind menuID)
        {
            // Only MenuKind.RESERVED41 is forced visible here. Every other ID is decided by the
            // base class, so the Hidden start value is always overwritten before the return.
            MenuStatus returnValue = MenuStatus.Hidden;

            // コマンドIDに対する返却値の判定
            if (menuID == MenuKind.RESERVED41)
            {
                returnValue = MenuStatus.Visible;
            }
            else
            {
                returnValue = base.GetShortCutMenu(menuID);
            }
            return returnValue;
        }


        //--------------------------------------------------------------------------
        /// <summary>
        /// ダブルクリック時の動作種別を取得します。
        /// </summary>
        /// <param name="strProjectName">移動先syroBexプロジェクト名</param>
        /// <param name="uiPackageType">移動先ネットワークパッケージ種別</param>
        /// <returns>ダブルクリック時の動作種別を返します。</returns>
        //--------------------------------------------------------------------------
        public override ActionType GetDoubleClickAction(ref string strProjectName, ref uint uiPackageType)
        {
            // The ref arguments are left as the caller passed them; only the action type is
            // returned.
            return ActionType.RESERVED1002;
        }
        #endregion

        #region "Viewからのアクセスメソッド実装部"

        //--------------------------------------------------------------------------
        /// <summary>
        /// プロパティを変更します。
        /// </summary>
        //--------------------------------------------------------------------------
        public override void ChangeProperty()
        {
            // The label is set first, then the image, the ports and the line settings. The port
            // list is rebuilt from the current ObjectArray count, so an edit that changes that
            // count changes both the image and the ports.
            SetLabelString();
            SetBitmap();
            SetConnectionPoint();
            SetLineProperties();
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// SC情報を用いて作図枠を更新します。
        /// </summary>
        //--------------------------------------------------------------------------
        public override void UpdateNodeBySCObject()
        {
            // ラベル表示の設定
            SetLabelString();

            // ビットマップ表示の設定
            SetBitmap();

            // 接続ポイントの再生成
            SetConnectionPoint();

            // This runs the same chain as ChangeProperty, so both entry points leave the node in
            // the same state for the same SC object.
            SetLineProperties();
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// 色を変更します。
        /// </summary>
        //--------------------------------------------------------------------------
        public override void ChangeColor()
        {
            // A colour change only reapplies the line settings; the label, image and ports are not
            // rebuilt.
            SetLineProperties();
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// ConfigInfoを取得します。
        /// </summary>
        /// <returns>設定情報を返す。</returns>
        //--------------------------------------------------------------------------
        public override ConfigInfo GetConfigInfo()
        {
            // The default result pairs the unit config ID with 0 as the relation object ID. That
            // default is returned when there are no connected nodes, when the single-connector
            // rule fails, or when the peer has no connection-point property.
            ConfigInfo returnValue = null;
            SCObject scObject = PartsAttributes.SCObject;
            // The unit config ID comes from the SC object itself unless a RelationUnitConfigID
            // parameter is present, in which case that parameter's ID replaces it.
            ObjectID _unitConfigID = scObject.UnitConfigID;
            SCParameterUnit parameter = scObject.GetParameterInfo(ParameterType.RelationUnitConfigID) as SCParameterUnit;
            if (parameter != null)
            {
                _unitConfigID = parameter.RelationUnitConfigID;
            }
            returnValue = new ConfigInfo(_unitConfigID, 0);

            NodeCollection connectedNodes = GetConnectionNodes();
            if (connectedNodes != null)
            {
                // Only connectors with a port at both ends are counted, and the first such
                // connector is kept. Example: three connectors with only one fully attached gives
                // a count of 1 and that connector. Two fully attached connectors give 2, and the
                // default result stands.
                int iAddCnt = 0;
                ConnectorBase SetCon = null;
                foreach (ConnectorBase connect in connectedNodes)
                {
                    if ((connect.HeadEndPoint != null) && (connect.HeadEndPoint.Port != null) &&
                        (connect.TailEndPoint != null) && (connect.TailEndPoint.Port != null))
                    {
                        iAddCnt++;
                        if (SetCon == null)
                        {
                            SetCon = connect;
                        }
                    }
                }
                // 両端が接続されたケーブルが1本の場合は接続先の設定情報を参照
                if (iAddCnt == 1 && SetCon != null)
                {
                    // The peer is the end that is not this node. The head container is taken
                    // unless it equals ShapeNode, and in that case the tail container is used.
                    Node conNode = SetCon.HeadEndPoint.Port.Container;
                    if (SetCon.HeadEndPoint.Port.Container.Equals(ShapeNode))
                    {
                        conNode = SetCon.TailEndPoint.Port.Container;
                    }
                    // The peer's connection-point property lists one connection type per index; if
                    // the peer has no such property, the default result is returned.
                    SCPropertyConnectionPoint tmp = ((IBaseShapeIF)conNode).BizService.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;
                    if (tmp == null)
                    {
                        return returnValue;
                    }
                    // Each index whose type is CCIEFIELD is paired with the peer's
                    // RelationUnitConfigID parameter at the same index, read through GetObject().
                    // The loop does not stop at a match, so if several indexes match this unit
                    // config ID, the last one wins. Example: types [other, CCIEFIELD, CCIEFIELD]
                    // with matches at 1 and 2 give the object ID from index 2.
                    for (int cnt = 0; cnt < tmp.ConnectionTypeArray.Count; cnt++)
                    {
                        if (ConnectPointType.CCIEFIELD == tmp.ConnectionTypeArray[cnt])
                        {
                            SCParameterUnit obj = ((IBaseShapeIF)conNode).BizService.PartsAttributes.GetObject().GetParameterInfo(ParameterType.RelationUnitConfigID, cnt) as SCParameterUnit;
                            // An index of this network type with no unit parameter on the peer
                            // is skipped.
                            if (obj != null && _unitConfigID.Equals(obj.RelationUnitConfigID))
                            {
                                returnValue = new ConfigInfo(_unitConfigID, obj.RelatioinObjectID);
                            }
                        }
                    }
                }
            }
            return returnValue;
        }
        #endregion

        #region メソッド
        //--------------------------------------------------------------------------
        /// <summary>
        /// ConnectPointTypeを取得します。
        /// </summary>
        /// <param name="port">接続ポイント</param>
        /// <returns>接続ポイントの取得種類を返す。</returns>
        //--------------------------------------------------------------------------
        public override ConnectPointType GetConnectPointType(BaseConnectionPoint port)
        {
            // Every port of this node reports CCIEFIELD, whichever port is passed; the port
            // argument is not read.
            return ConnectPointType.CCIEFIELD;
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// 標準ラベルを設定します。
        /// </summary>
        //--------------------------------------------------------------------------
        protected override void SetLabelString()
        {
            // The label is the object name, then GetObjectID(), then the network number formatted
            // with IDS_LABELSTRING_NETWORKNO, joined with no separator added here.
            StringBuilder sbDisplayName = new StringBuilder();
            SCObject obj = PartsAttributes.GetObject();
            sbDisplayName.Append(obj.ObjectName);
            sbDisplayName.Append(GetObjectID());

            sbDisplayName.Append(string.Format(MSGResources.IDS_LABELSTRING_NETWORKNO, ((SCNetworkBase)obj).NetworkNumber));
            // A LabelOffset of negative infinity on both axes is treated as "no stored offset". In
            // that case the label goes to its default position, and the resulting offset is stored
            // through SetPinPointOffset. Any other value is applied directly as the label's
            // offset.
            if (obj.LabelOffset == new PointF(float.NegativeInfinity, float.NegativeInfinity))
            {
                ((IBasePartsShapeIF)ShapeNode).SetDisplayName(sbDisplayName.ToString());

                SetPinPointOffset(((IBasePartsShapeIF)ShapeNode).Offset.ToPointF());
            }
            else
            {
                ((IBasePartsShapeIF)ShapeNode).SetDisplayName(sbDisplayName.ToString(),
                    new SizeF(PartsAttributes.SCObject.LabelOffset), 0);
            }
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// 標準ビットマップを設定します。
        /// </summary>
        //--------------------------------------------------------------------------
        protected override void SetBitmap()
        {
            // Both the data manager and the object are checked together. If either is missing, or
            // if the object is not an SCNetworkBase, a NullReferenceException is thrown before the
            // shape is touched.
            AbstractDataManager db = PartsAttributes.DataManager;
            SCNetworkBase obj = PartsAttributes.GetObject() as SCNetworkBase;
            if (db == null || obj == null)
            {
                throw new NullReferenceException();
            }
            BaseFieldNetwork child = (BaseFieldNetwork)ShapeNode;

            // The image is chosen by ObjectArray count: 1, 2, 3 and 4 map to ID_62002, ID_62003,
            // ID_62004 and ID_62005 in that order. Any other count, including 0, leaves bmp null,
            // and the method throws below.
            Bitmap bmp = null;
            if (obj.ObjectArray.Count == 1)
            {
                bmp = syroBex.Navigator.Config.Resources.Properties.Resources.ID_62002;
            }
            else if (obj.ObjectArray.Count == 2)
            {
                bmp = syroBex.Navigator.Config.Resources.Properties.Resources.ID_62003;
            }
            else if (obj.ObjectArray.Count == 3)
            {
                bmp = syroBex.Navigator.Config.Resources.Properties.Resources.ID_62004;
            }
            else if (obj.ObjectArray.Count == 4)
            {
                bmp = syroBex.Navigator.Config.Resources.Properties.Resources.ID_62005;
            }

            if (bmp == null)
            {
                throw new NullReferenceException();
            }
            child.Image = bmp;
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// 標準接続ポイントを設定します。
        /// </summary>
        //--------------------------------------------------------------------------
        protected override void SetConnectionPoint()
        {
            // The cast relies on the type check in InitializeNode; an object that is not an
            // SCNetworkBase throws before any port is built.
            BaseFieldNetwork child = (BaseFieldNetwork)ShapeNode;
            SCNetworkBase obj = PartsAttributes.GetObject() as SCNetworkBase;
            if (obj == null)
            {
                throw new NullReferenceException();
            }

            // One port is made per ObjectArray entry, and each has a custom offset. X is 17 + 32 ×
            // index and Y is 9, with 7 then added to both, so the ports sit at (24,16), (56,16),
            // (88,16) and (120,16).
            List<ConnectionPointLayout> cplArray = new List<ConnectionPointLayout>();
            ConnectionPointLayout cpl = null;
            float sizeX = 0;
            float sizeY = 9;

            for (int cnt = 0; cnt < obj.ObjectArray.Count; cnt++)
            {
                // The loop stops after four ports, the same limit as the images SetBitmap knows.
                // In the refresh paths shown here, SetBitmap has already thrown for a larger
                // count.
                if (cnt >= 4)
                {
                    break;
                }
                cpl = new ConnectionPointLayout();
                sizeX = 17 + 32.0F * cnt;
                cpl.Offset = new SizeF(sizeX + 7.0F, sizeY + 7.0F);
                cpl.PositionType = Syncfusion.Windows.Forms.Diagram.Position.Custom;
                // Each port accepts at most one connector.
                cpl.ConnectionsLimit = 1;
                cplArray.Add(cpl);
            }
            // The whole list is handed over in one call; each refresh path calls this again with a
            // list built from the current count.
            child.CreateConnections(cplArray);
        }
        #endregion
    }
}

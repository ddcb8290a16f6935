/*
 * Acts as the business service for a main-line (bus) network shape in the diagram. It builds the
 * shape's label, tooltip and shortcut-menu state from the SCNetworkBase parts object.
 * InitializeNode calls the base first and rejects any shape that is not a BaseBusLine. It then
 * applies the label and either the stored or the default label offset, shows the ports, updates
 * the colour and records the Z-order as the draw order. ChangeProperty rebuilds the same label
 * through CreateLabelstring. EventSink_PinPointChanged copies the bus margin and start number into
 * the parts object before the base handler runs.
 */
using syroBex.Navigator.Config;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using System;
using System.Text;
using Parts = syroBex.Navigator.Config.MSFData;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
    /// <summary>
    /// 回線(本線用)クラス（QnX関係性処理で使用）
    /// </summary>
    [Serializable()]
    public class QnXPartsMainLine : AbstractQnXPartsNetWork
    {
        #region "コンストラクタ"

        /// <summary>
        /// 既定のコンストラクタ
        /// </summary>
        public QnXPartsMainLine()
            : base()
        {
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="src">コピー元</param>
        public QnXPartsMainLine(QnXPartsMainLine src)
            : base(src)
        {
        }


        #endregion

        #region "公開メソッド"

        /// <summary>
        /// オブジェクトの複製を作成します
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // The copy constructor only passes the source to the base, because this class adds no
            // fields of its own.
            return new QnXPartsMainLine(this);
        }


        /// <summary>
        /// オブジェクトの初期化
        /// </summary>
        public override void InitializeNode(bool isReLoad)
        {
            // Base initialization runs first, because every later step reads ShapeNode and
            // PartsAttributes.
            base.InitializeNode(isReLoad);

            // A null shape is also not a BaseBusLine, so it throws here before any label or offset
            // work is done.
            if (!(this.ShapeNode is BaseBusLine))
            {
                throw new InvalidOperationException();
            }

            // The stored LabelOffset counts as customized unless it equals the (−∞, −∞) sentinel.
            // A custom offset is passed to SetDisplayName as a size. Otherwise the shape uses
            // default placement, and the resulting shape Offset is handed to SetPinPointOffset.
            IBasePartsShapeIF shape = this.ShapeNode as IBasePartsShapeIF;

            // 表示名称(ラベル文字列)
            String label = this.CreateLabelstring();

            // デフォルトオフセット値の保持
            System.Drawing.PointF defaultoffset = new System.Drawing.PointF(float.NegativeInfinity, float.NegativeInfinity);

            // オフセット値設定
            System.Drawing.SizeF size = new System.Drawing.SizeF(this.PartsAttributes.GetObject().LabelOffset);

            // カスタマイズ情報を持っている場合は、保持しているオフセット値を使う
            if (this.PartsAttributes.GetObject().LabelOffset != defaultoffset)
            {
                // カスタマイズ用オフセット値
                shape.SetDisplayName(label, size, 0);
            }
            else
            {
                // デフォルト処理
                shape.SetDisplayName(label);

                // オフセットの再設定
                SetPinPointOffset(shape.Offset.ToPointF());
            }

            // ポートを表示する
            ShapeNode.DrawPorts = true;

            // 色変更
            ChangeColor();

            // 描画順序を設定
            ((IBaseShapeIF)this.ShapeNode).BizService.PartsAttributes.GetObject().DrawOrder = this.ShapeNode.ZOrder;
        }

        #region "表示名称編集"

        /// <summary>
        /// 回線用のラベルを新規作成（SCObject用をdataset参照用に更新）
        /// </summary>
        /// <returns>ラベル用文字列</returns>
        public string CreateLabelstring()
        {
            // The label has one of two forms, chosen by NetworkType. Any type outside both
            // branches produces an empty string.
            StringBuilder label = new StringBuilder();

            // The parts object is read as SCNetworkBase. Its NetworkType, ObjectName,
            // NetworkNumber and ObjectID feed the label.
            SCNetworkBase oobj = this.PartsAttributes.GetObject() as SCNetworkBase;

            // objID and namecom keep these defaults unless the serial-cable branch fills them from
            // GetSerialMainLineInfo.
            UInt32 objID = 0;
            string namecom = String.Empty;

            // These eight network types all get the same label: object name, then the
            // GetObjectID() text, then the network number formatted into the
            // IDS_LABELSTRING_NETWORKNO resource.
            if (oobj.NetworkType == NetworkType.MelvirixEthernet
             || oobj.NetworkType == NetworkType.ECC_IE_CONTROL
             || oobj.NetworkType == NetworkType.ECC_IE_FIELD
             || oobj.NetworkType == NetworkType.MelsecPcBus
             || oobj.NetworkType == NetworkType.MelsecPcLoopProtocol
             || oobj.NetworkType == NetworkType.MelsecPpcTwistProtocol
             || oobj.NetworkType == NetworkType.MelsecPpcFreeProtocol
             || oobj.NetworkType == NetworkType.GenericPcBus)
            {
                label.Append(oobj.ObjectName);
                label.Append(this.GetObjectID());

                // ネットワークNo表示名称
                label.Append(String.Format(MSGResources.IDS_LABELSTRING_NETWORKNO, oobj.NetworkNumber));

            }
            else
            {
                // The serial-cable form needs ShapeNode.Root, which is cast to QnXModel to look up
                // the partner. A serial cable with no root therefore gets an empty label.
                if (oobj.NetworkType == NetworkType.SerialCable && this.ShapeNode.Root != null)
                {
                    // シリアルケーブル表示名称
                    label.Append(MSGResources.IDS_MAINLINEKIND_SERIAL_CABLE);
                    label.Append(this.GetObjectID());

                    label.Append(" ");    
                    // The partner name, and optionally its ID, go between the IDS_ALL_FROM_KAKKO
                    // and IDS_ALL_TO_KAKKO resource strings after a space.
                    label.Append(MSGResources.IDS_ALL_FROM_KAKKO);
                    
                    // 取得したQnxModeから編集元が所属しているオブジェクトのIDを取得する
                    (this.ShapeNode.Root as QnXModel).UserControlDiagram.GetSerialMainLineInfo(oobj.ObjectID, out objID, out namecom);

                    // namecom is the name that GetSerialMainLineInfo returned for this line's
                    // ObjectID.
                    label.Append(namecom);

                    // オプション「30.オブジェクトIDを表示する」を"はい"に設定している場合               
                    if (OptionInfo.ShowObjectID)
                    {
                        // The partner's numeric objID is added after the period resource only when
                        // OptionInfo.ShowObjectID is set.
                        label.Append(MSGResources.IDS_ALL_PERIOD);
                        label.Append(objID.ToString());
                    }

                    label.Append(MSGResources.IDS_ALL_TO_KAKKO);
                }
            }

            // The result is empty for network types that neither branch covers.
            return label.ToString();
        }

        #endregion

        /// <summary>
        /// ツールチップ情報の文字列を返します
        /// </summary>
        public override string GetToolTipHint()
        {
            // The tooltip has three parts: a network-type line, an object-name line, and the text
            // from GetToolTipHintComment. Each part is separated by IDS_ALL_PARAGRAPH.
            Parts.SCNetworkBase oobj = this.PartsAttributes.GetObject() as Parts.SCNetworkBase;

            StringBuilder sbLabel = new StringBuilder();

            sbLabel.Append(MSGResources.IDS_TOOLTIP_NETWORKTYPE);    // 回線種別：
            sbLabel.Append(MSGResources.IDS_ALL_PARAGRAPH);

            // Six types map directly to a type string. ECC_IE_FIELD is resolved further by object
            // key. For any other type the type position stays blank after its heading.
            if (oobj.NetworkType == Parts.NetworkType.MelvirixEthernet)
            {
                sbLabel.Append(MSGResources.IDS_MAINLINEKIND_ETHERNET);                         // Ethernet
            }
            else if (oobj.NetworkType == Parts.NetworkType.SerialCable)
            {
                sbLabel.Append(MSGResources.IDS_MAINLINEKIND_SERIAL_CABLE);                     // シリアルケーブル
            }
            else if (oobj.NetworkType == Parts.NetworkType.ECC_IE_CONTROL)
            {
                sbLabel.Append(MSGResources.IDS_MAINLINEKIND_CCIE);                             // CCIE
            }
            else if (oobj.NetworkType == Parts.NetworkType.MelsecPcBus)
            {
                sbLabel.Append(MSGResources.IDS_MAINLINEKIND_MELSEC_PCBUS);                     // MELSEC PC BUS
            }
            else if (oobj.NetworkType == Parts.NetworkType.MelsecPcLoopProtocol)
            {
                sbLabel.Append(MSGResources.IDS_MAINLINEKIND_MELSEC_PCLOOP);                    // MELSEC PC LOOP
            }
            else if (oobj.NetworkType == Parts.NetworkType.MelsecPpcTwistProtocol)
            {
                sbLabel.Append(MSGResources.IDS_MAINLINEKIND_MELSEC_PPCTWIST);                  // MELSEC PPC TWIST
            }

            else if (oobj.NetworkType == Parts.NetworkType.ECC_IE_FIELD)
            {
                // For ECC_IE_FIELD the SCObject key decides the text. The ring key gives the ring
                // string, and both the line-H and line-V keys give the same line/star string. A
                // key matching none of the three leaves the type blank.
                Parts.SCObject scObj = this.PartsAttributes.SCObject;

                if (MSFDefServiceMgr.IsMatchObjectKey(MSFDefServiceMgr.OBJ_TY_N_CC_IE_CONTROL_RING, scObj))         // CCIEリング
                {
                    // CCIE 最上位ネットワーク(リング型)
                    sbLabel.Append(MSGResources.IDS_MAINLINEKIND_CCIE_MET_RING);   
                }
                else if (MSFDefServiceMgr.IsMatchObjectKey(MSFDefServiceMgr.OBJ_TY_N_CC_IE_CONTROL_LINE_H, scObj))  // CCIEライン(スター型(H))
                {
                    // CCIE 最上位ネットワーク(ライン・スター型)
                    sbLabel.Append(MSGResources.IDS_MAINLINEKIND_CCIE_MET_LINESTAR);
                }
                else if (MSFDefServiceMgr.IsMatchObjectKey(MSFDefServiceMgr.OBJ_TY_N_CC_IE_CONTROL_LINE_V, scObj))  // CCIEライン(スター型(V))
                {
                    // CCIE 最上位ネットワーク(ライン・スター型)
                    sbLabel.Append(MSGResources.IDS_MAINLINEKIND_CCIE_MET_LINESTAR);
                }
            }

            // The name line uses the same ObjectName plus GetObjectID() pair as the bus label.
            sbLabel.Append(MSGResources.IDS_ALL_PARAGRAPH);
            sbLabel.Append(MSGResources.IDS_TOOLTIP_OBJECTNAME);     // オブジェクト名称：
            sbLabel.Append(MSGResources.IDS_ALL_PARAGRAPH);

            sbLabel.Append(oobj.ObjectName);

            sbLabel.Append(GetObjectID());

            sbLabel.Append(MSGResources.IDS_ALL_PARAGRAPH);
            sbLabel.Append(GetToolTipHintComment());

            // The whole assembled text goes through DeleteEndOfLineParagraph before it is
            // returned.
            return DeleteEndOfLineParagraph(sbLabel.ToString());
        }


        /// <summary>
        /// 名称等プロパティ項目変更をした場合、関連の変更をする
        /// </summary>
        public override void ChangeProperty()
        {
            // 表示名称(ラベル文字列)
            String label = this.CreateLabelstring();

            // 属性マネージャのラベルを設定
            this.LabelString = label;

            // 表示名称(ラベル文字列)を変更
            (this.ShapeNode as IBasePartsShapeIF).SetDisplayName(label);
        }



        /// <summary>
        /// 図形の始点、終点を再描画したときのイベント
        /// </summary>
        /// <param name="evtArgs">イベント引数</param>
        public override void EventSink_PinPointChanged(Syncfusion.Windows.Forms.Diagram.PinPointChangedEventArgs evtArgs)
        {
            // A null argument throws before the parts object is touched.
            if (evtArgs == null)
            {
                throw new ArgumentNullException();
            }

            SCNetworkBase oobj = this.PartsAttributes.GetObject() as SCNetworkBase;

            // The margin and start index are copied only when the shape is a BaseBusLine, and
            // always before the base handler is called.
            BaseBusLine basebus = this.ShapeNode as BaseBusLine;

            if (basebus != null)
            {
                oobj.ConnectionPointMargin = basebus.ConnectionPointMargin;
                oobj.StartIndexNo = basebus.StartNo;
            }

            base.EventSink_PinPointChanged(evtArgs);
        }

        /// <summary>
        /// コネクションポートの接続先の部品から種別を取得
        /// </summary>
        /// <param name="port">コネクションポート</param>
        /// <returns>自身の回線種別から変換した接続ポイント種別</returns>
        public override Parts.ConnectPointType GetConnectPointType(BaseConnectionPoint port)
        {

            // The direct cast throws if SCObject is not an SCNetworkBase. The port argument is not
            // consulted; the result depends only on this line's NetworkType.
            SCNetworkBase obj = (SCNetworkBase)this.PartsAttributes.SCObject;
            return ConvertToConnecPointType(obj.NetworkType);
        }

        #endregion

        #region "ショートカットメニュー編集"

        /// <summary>
        /// ショートカットメニュー表示可能かの情報を返す
        /// </summary>
        /// <param name="menuID">メニューID</param>
        /// <returns>表示可能か、無効化か、非表示か</returns>
        public override MenuStatus GetShortCutMenu(MenuKind menuID)
        {
            // Menus handled here start as Disable.
            MenuStatus result = MenuStatus.Disable;
            switch (menuID)
            {
                // リンクスキャン表示
                case MenuKind.ShowLinkScanSetting:
                    {
                        Parts.SCNetworkBase oobj = this.PartsAttributes.GetObject() as Parts.SCNetworkBase;
                        // Link-scan settings are enabled only for the ECC_IE_CONTROL and
                        // ECC_IE_FIELD line types.
                        if (oobj.NetworkType == NetworkType.ECC_IE_CONTROL || oobj.NetworkType == NetworkType.ECC_IE_FIELD)
                        {
                            result = MenuStatus.Enable;
                        }
                        else
                        {
                            result = MenuStatus.Disable;
                        }
                    }
                    break;
                case MenuKind.MelsecCommConf:
                    {
                        // The communication-configuration menu is enabled only for MelsecPcBus,
                        // MelsecPcLoopProtocol and MelsecPpcTwistProtocol.
                        Parts.NetworkType type = (this.PartsAttributes.GetObject() as Parts.SCNetworkBase).NetworkType;
                        switch (type)
                        {
                            case NetworkType.MelsecPcBus:
                            case NetworkType.MelsecPcLoopProtocol:
                            case NetworkType.MelsecPpcTwistProtocol:
                                result = MenuStatus.Enable;
                                break;

                            default:
                                result = MenuStatus.Disable;
                                break;
                        }
                    }
                    break;
                default:
                    // Every other menu ID is decided by the base class.
                    result = base.GetShortCutMenu(menuID);
                    break;
            }
            return result;
        }
        #endregion
    }
}

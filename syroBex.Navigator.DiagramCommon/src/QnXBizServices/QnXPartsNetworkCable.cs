/*
 * Acts as the business service for a network-cable connector drawn between diagram parts, where
 * one end usually lands on a network line. RecoverySCObject first recomputes the cable's CH/IF
 * list points, unless IsEqualConnectObject is set. It then copies the NetworkType of the line at
 * the tail or head, and finally calls the base. The list-point work branches by whether both ends
 * are attached or not. In both cases it sets the CH point, resets the IF point to 0, and
 * propagates the connection object ID through UpdateConnectionObjectIDForConnectionInfo. The cable
 * colour and the shortcut menus then follow the NetworkType recovered here.
 */
using syroBex.Navigator.Config;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram;
using System;
using Parts = syroBex.Navigator.Config.MSFData;
using Utility = syroBex.Navigator.Config.Utility;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
    /// <summary>
    /// ネットワークケーブル(回線用ブランチ)クラス（QnX関係性処理で使用）
    /// </summary>
    [Serializable()]
    public class QnXPartsNetworkCable : AbstractQnXPartsBranchLine
    {
        #region "コンストラクタ"

        /// <summary>
        /// 既定のコンストラクタ
        /// </summary>
        public QnXPartsNetworkCable()
            : base()
        {
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="src">コピー元</param>
        public QnXPartsNetworkCable(QnXPartsNetworkCable src)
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
            // The copy constructor delegates entirely to the base.
            return new QnXPartsNetworkCable(this);
        }

        /// <summary>
        /// SCObjectを図形に紐付けます
        /// </summary>
        public override void RecoverySCObject()
        {
            // FromNode is treated as the head end and ToNode as the tail end throughout this
            // class.
            ConnectorBase shape = (ConnectorBase)this.ShapeNode;

            Parts.SCNetworkCable oObj = this.PartsAttributes.GetObject() as Parts.SCNetworkCable;

            IBaseShapeIF objHead = shape.FromNode as IBaseShapeIF;
            IBaseShapeIF objTail = shape.ToNode as IBaseShapeIF;
            // The CH/IF refresh has to run before the NetworkType is derived, and it is skipped
            // when IsEqualConnectObject is true.
            if (this.IsEqualConnectObject == false)
            {
                this.UpdateSCPropertyInfo(shape);
            }

            // The tail's line is consulted before the head's. Example: with a non-line part at the
            // head and an ECC_IE_FIELD line at the tail, the cable becomes ECC_IE_FIELD. With no
            // line at either end, ExtensionBase is kept as it is and any other type becomes
            // Invalid.
            Parts.SCNetworkBase tail = null;

            if (objTail != null && objTail.BizService is AbstractQnXPartsNetWork)
            {
                tail = objTail.BizService.PartsAttributes.GetObject() as Parts.SCNetworkBase;

                oObj.NetworkType = tail.NetworkType;
            }
            else if (objHead != null && objHead.BizService is AbstractQnXPartsNetWork)
            {
                tail = objHead.BizService.PartsAttributes.GetObject() as Parts.SCNetworkBase;

                oObj.NetworkType = tail.NetworkType;
            }
            else if (oObj.NetworkType == NetworkType.ExtensionBase)
            {
                // 拡張ベースの場合
                oObj.NetworkType = NetworkType.ExtensionBase;
            }
            else
            {
                oObj.NetworkType = NetworkType.Invalid;
            }

            // The base recovery runs only after NetworkType is final.
            base.RecoverySCObject();
        }


        /// <summary>
        /// ショートカットメニュー表示可能かの情報を返す
        /// </summary>
        /// <param name="menuID">メニューID</param>
        /// <returns>表示可能か、無効化か、非表示か</returns>
        public override Parts.MenuStatus GetShortCutMenu(Utility.MenuKind menuID)
        {
            // flgSpeciality records that the ExtensionBase switch already produced the result, so
            // the fallback below does not call the base a second time.
            Parts.MenuStatus result = Parts.MenuStatus.Disable;
            bool flgSpeciality = false;
            Parts.SCNetworkCable oSCObj = this.PartsAttributes.GetObject() as Parts.SCNetworkCable;
            if (oSCObj != null)
            {
                // Extension-base cables enable CableTest, TransmissionDelay and
                // CheckResultCCLinkIE unconditionally. Their other menus come from the base.
                if (Parts.NetworkType.ExtensionBase == oSCObj.NetworkType)
                {
                    // 拡張ベースの場合
                    switch (menuID)
                    {
                        // ケーブルテスト
                        case Utility.MenuKind.CableTest:
                        // 伝送遅延
                        case Utility.MenuKind.TransmissionDelay:
                        // CC-Link IEデータチェック結果表示
                        case Utility.MenuKind.CheckResultCCLinkIE:
                            {
                                    result = Parts.MenuStatus.Enable;
                            }
                            break;
                        default:
                            {
                                result = base.GetShortCutMenu(menuID);
                            }
                            break;
                    }
                    flgSpeciality = true;
                }
            }

            // Non-extension cables, or a parts object that is not an SCNetworkCable, leave every
            // menu decision to the base.
            if (!flgSpeciality)
            {
                result = base.GetShortCutMenu(menuID);
            }
            return result;
        }

        #endregion
 
        #region "CHIFリスト処理"

        /// <summary>
        /// SCObjectにデータを読み込む前に、CCLinkIEオブジェクトの親コンポーネントに対してCH/IF変更を通知し
        /// SCObjectの情報を正しくする
        /// </summary>
        private void UpdateSCPropertyInfo(Syncfusion.Windows.Forms.Diagram.ConnectorBase shape)
        {
            // A null connector is ignored, so no list point or connection ID is changed.
            if (shape == null)
            {
                return;
            }

            IBaseShapeIF objHead = shape.FromNode as IBaseShapeIF;
            IBaseShapeIF objTail = shape.ToNode as IBaseShapeIF;

            // The one-sided path handles both a single attached end and a fully detached cable.
            if (objHead != null && objTail != null)
            {
                // 両端が接続している場合
                BothUpdateSCPropertyInfo(shape, objHead, objTail);
            }
            else
            {
                // 片方のみ、又は両方とも接続していない場合
                OneSideUpdateSCPropertyInfo(shape, objHead, objTail);
            }
        }

        /// <summary>
        /// 非接続or片側のみ接続時に解除する前のポイントが回線ポイントの場合に更新を行う
        /// </summary>
        /// <param name="connectionPointTail">描画後の終点</param>
        /// <param name="connectionPointHead">描画後の始点</param>
        /// <param name="connectionPointTailPrev">前回の終点</param>
        /// <param name="connectionPointHeadPrev">前回の始点</param>
        private void UpdateCHListForSingleConnectCable(ConnectionPoint connectionPointTail, ConnectionPoint connectionPointHead, ConnectionPoint connectionPointTailPrev, ConnectionPoint connectionPointHeadPrev)
        {
            // ifNo is never changed in this method, so the IF list point is always written as 0.
            // chNo stays 0 unless a line end is found.
            int chNo = 0;
            int ifNo = 0;
            Utility.PartsMainType typeHead = Utility.PartsMainType.None;
            Utility.PartsMainType typeTail = Utility.PartsMainType.None;
            // Missing ends keep Constants.NUM_ZERO as their ID and PartsMainType.None as their
            // type.
            UInt32 objidHeadPrev = Constants.NUM_ZERO;
            UInt32 objidTailPrev = Constants.NUM_ZERO;
            UInt32 objidHead = Constants.NUM_ZERO;
            UInt32 objidTail = Constants.NUM_ZERO;
            ConnectionPoint connectionPoint = new ConnectionPoint();

            Node shapeHead = null;
            if (connectionPointHead != null)
            {
                // Each connection point's Container is the attached shape. Its BizService supplies
                // the main type, which decides whether it is a line, and the ObjectID.
                typeHead = ((IBaseShapeIF)((AnchoringPrimitive)connectionPointHead).Container).BizService.PartsAttributes.ObjectMainType;
                objidHead = ((IBaseShapeIF)((AnchoringPrimitive)connectionPointHead).Container).BizService.PartsAttributes.ObjectID;
            }
            if (connectionPointTail != null)
            {
                typeTail = ((IBaseShapeIF)((AnchoringPrimitive)connectionPointTail).Container).BizService.PartsAttributes.ObjectMainType;
                objidTail = ((IBaseShapeIF)((AnchoringPrimitive)connectionPointTail).Container).BizService.PartsAttributes.ObjectID;
            }

            // Previous ends contribute only their IDs, which are compared to detect a change of
            // line.
            if (connectionPointHeadPrev != null)
            {
                objidHeadPrev = ((IBaseShapeIF)((AnchoringPrimitive)connectionPointHeadPrev).Container).BizService.PartsAttributes.ObjectID;
            }
            if (connectionPointTailPrev != null)
            {
                objidTailPrev = ((IBaseShapeIF)((AnchoringPrimitive)connectionPointTailPrev).Container).BizService.PartsAttributes.ObjectID;
            }

            // 回線に接続している場合のみ、CHリストを更新する
            if (Utility.PartsMainType.Line == typeHead || Utility.PartsMainType.Line == typeTail)
            {
                // 接続先のオブジェクトIDを取得する。
                UInt32 objidConnectedAnother = (Utility.PartsMainType.Line == typeTail ? objidTail : objidHead);

                // 接続先が未設定、または前回の接続先から変わっている場合のみ処理を実施
                if (objidConnectedAnother == Constants.NUM_ZERO ||
                    (objidConnectedAnother != objidHeadPrev && objidConnectedAnother != objidTailPrev))
                {
                    // 回線側の接続ポイントからCHリストポイントを再計算する
                    if (Utility.PartsMainType.Line == typeHead)
                    {
                        connectionPoint = connectionPointHead;
                        shapeHead = ((AnchoringPrimitive)connectionPointHead).Container;
                    }
                    else
                    {
                        connectionPoint = connectionPointTail;
                        shapeHead = ((AnchoringPrimitive)connectionPointTail).Container;
                    }
                    // The CH number is derived from the line shape and the specific connection
                    // point on it, not from the cable itself.
                    GetCHListPointForNetworkType(shapeHead, connectionPoint, out chNo);

                    SetPropertyCHListPoint(chNo);
                    SetPropertyIFListPoint(ifNo);

                    // The line shape is passed so the connect object ID reaches it as CH
                    // information.
                    UpdateConnectionObjectIDForConnectionInfo(ConnectInfo.CHInfo, shapeHead);
                }
            }
            // 回線に接続していない場合はCH/IFリストポイントを初期化
            else
            {
                // When neither end sits on a line, both list points go back to 0. Passing null
                // only clears a previously connected common GOT.
                SetPropertyCHListPoint(chNo);
                SetPropertyIFListPoint(ifNo);

                UpdateConnectionObjectIDForConnectionInfo(ConnectInfo.CHInfo, null);
            }
        }
        #endregion

        /// <summary>
        /// 線の色を返します
        /// </summary>
        /// <returns>線の色</returns>
        protected override ColorInfo GetLineColor()
        {
            // Gray1 is the fallback for any type not listed, such as Invalid.
            ColorInfo color = this.PartsAttributes.DataManager.GetColorInfo(Utility.ColorIndex.Gray1);  // デフォルトはgray1

            Parts.SCNetworkCable oSCObj = (Parts.SCNetworkCable)this.PartsAttributes.SCObject;

            // ExtensionBase is tested before the connection state, so an extension cable stays
            // GreenYellow even with a loose end. Every other type turns RedLight while
            // IsBothConnected is false.
            if (NetworkType.ExtensionBase == oSCObj.NetworkType)
            {
                // 拡張用スロット
                color = this.PartsAttributes.DataManager.GetColorInfo(Utility.ColorIndex.GreenYellow);
            }
            else if (!IsBothConnected())
            {
                // 片側未接続時の色
                color = this.PartsAttributes.DataManager.GetColorInfo(Utility.ColorIndex.RedLight);
            }
            else if (Parts.NetworkType.MelvirixEthernet == oSCObj.NetworkType)
            {
                // Ethernetケーブル線(青)
                color = this.PartsAttributes.DataManager.GetColorInfo(Utility.ColorIndex.Blue);
            }
            else if (Parts.NetworkType.IndustrialVideo == oSCObj.NetworkType)
            {
                // 水色
                color = this.PartsAttributes.DataManager.GetColorInfo(Utility.ColorIndex.Aqua);
            }
            else if (Parts.NetworkType.ECC_IE_CONTROL == oSCObj.NetworkType || Parts.NetworkType.ECC_IE_FIELD == oSCObj.NetworkType)
            {
                // 黄緑
                color = this.PartsAttributes.DataManager.GetColorInfo(Utility.ColorIndex.YellowGreen);
            }
            else if (Parts.NetworkType.ECC_LINK == oSCObj.NetworkType || Parts.NetworkType.CcLinkIeFieldBasic == oSCObj.NetworkType)
            {
                // CC-Linkケーブル線(ピンク)
                color = this.PartsAttributes.DataManager.GetColorInfo(Utility.ColorIndex.Pink);
            }
            else if (Parts.NetworkType.MelsecPcBus == oSCObj.NetworkType)
            {
                // MELSECPCバス(オレンジ)
                color = this.PartsAttributes.DataManager.GetColorInfo(Utility.ColorIndex.Orange);
            }
            else if (Parts.NetworkType.MelsecPcLoopProtocol == oSCObj.NetworkType)
            {
                // MELSECPCループ(薄オレンジ)
                color = this.PartsAttributes.DataManager.GetColorInfo(Utility.ColorIndex.Burlywood);
            }
            else if (Parts.NetworkType.MelsecPpcTwistProtocol == oSCObj.NetworkType)
            {
                // MELSECPPCツイストペア
                color = this.PartsAttributes.DataManager.GetColorInfo(Utility.ColorIndex.Yellow);
            }
            else if (Parts.NetworkType.ExtensionBase == oSCObj.NetworkType)
            {
                // 拡張用スロット
                color = this.PartsAttributes.DataManager.GetColorInfo(Utility.ColorIndex.GreenYellow);
            }
            else if (Parts.NetworkType.OtherNetwork == oSCObj.NetworkType)
            {
                // OtherNetwork cables use IndianRed.
                color = this.PartsAttributes.DataManager.GetColorInfo(Utility.ColorIndex.IndianRed);
            }

            // Once both ends are attached, the type-specific colour applies.
            return color;
        }

        /// <summary>
        /// ConnectObjectIDを接続部品に伝達
        /// </summary>
        /// <param name="info">接続の情報</param>
        /// <param name="obj">接続の相手側のオブジェクト</param>
        private void UpdateConnectionObjectIDForConnectionInfo(ConnectInfo info, Node obj)
        {
            // 前回接続していた共通GOT部品の取得
            QnXPartsCommonGOT qpu = null;

            // The previous From end is checked before the previous To end. Only the first one
            // whose object type is QCCommonGotController gets updated.
            if (PrevFromConnectionPoint != null
                && ((IBaseShapeIF)PrevFromConnectionPoint.Container).BizService.PartsAttributes.GetObject().ObjectType == Parts.ObjectType.QCCommonGotController)
            {
                qpu = (QnXPartsCommonGOT)((IBaseShapeIF)PrevFromConnectionPoint.Container).BizService;
            }
            else if (PrevToConnectionPoint != null
                && ((IBaseShapeIF)PrevToConnectionPoint.Container).BizService.PartsAttributes.GetObject().ObjectType == Parts.ObjectType.QCCommonGotController)
            {
                qpu = (QnXPartsCommonGOT)((IBaseShapeIF)PrevToConnectionPoint.Container).BizService;
            }

            // 取得した共通GOT部品の接続情報を更新
            if (qpu != null)
            {
                // The common GOT is given this cable's ObjectID with 0 as the second argument.
                // This runs before the new partner is updated.
                qpu.UpdateConnectionObjectID(this.PartsAttributes.GetObject().ObjectID, 0);
            }

            // QnX部品の接続情報を更新
            if (obj != null)
            {
                // The current partner is updated only when one was supplied. Null callers
                // therefore affect only the previous common GOT.
                UpdateConnectionObjectID(info, obj);
            }
        }

        #region privateメソッド
        /// <summary>
        /// SCObjectにデータを読み込む前に、オブジェクトの親コンポーネントに対してCH/IF変更を通知し
        /// SCObjectの情報を正しくする処理(両端とも接続時)
        /// </summary>
        /// <param name="shape">自身のQ-X部品</param>
        /// <param name="objHead">始点の部品</param>
        /// <param name="objTail">終点の部品</param>
        private void BothUpdateSCPropertyInfo(Syncfusion.Windows.Forms.Diagram.ConnectorBase shape, IBaseShapeIF objHead, IBaseShapeIF objTail)
        {
            // Both ends must be non-null; otherwise nothing is written.
            if (shape == null || objHead == null || objTail == null)
            {
                return;
            }

            Utility.PartsMainType typeHead = objHead.BizService.PartsAttributes.ObjectMainType;
            Utility.PartsMainType typeTail = objTail.BizService.PartsAttributes.ObjectMainType;

            // If neither end is a line, eCatNo and summyIF stay 0, info stays Empty and shapeNode
            // stays null. The CH/IF points are then reset and only the common GOT is cleared.
            int eCatNo = 0;
            int summyIF = 0;
            ConnectInfo info = ConnectInfo.Empty;

            Node shapeNode = null;
            if (Utility.PartsMainType.Line == typeHead || Utility.PartsMainType.Line == typeTail)
            {
                ConnectionPoint connectionPoint = null;
                // 回線が接続されている場合
                if (Utility.PartsMainType.Line == typeHead)
                {
                    // 始点から値を計算
                    shapeNode = shape.FromNode as Node;
                }
                else
                {
                    // 終点から値を計算
                    shapeNode = shape.ToNode as Node;
                }

                // This finds the port on the line whose connections include this cable's ObjectID.
                // The break leaves only the inner loop, so a later matching port replaces an
                // earlier one. If nothing matches, connectionPoint stays null.
                foreach (ConnectionPoint point in shapeNode.Ports)
                {
                    for (int i = 0; i < point.Connections.Count; i++)
                    {
                        UInt32 id = ((IBaseShapeIF)point.Connections[i].Container).BizService.PartsAttributes.GetObject().ObjectID;

                        // 自分が保持しているネットワークIDと一致した場合
                        if (((IBaseShapeIF)shape).BizService.PartsAttributes.GetObject().ObjectID == id)
                        {
                            connectionPoint = point;
                            break;
                        }
                    }
                }

                // Only a line end produces a computed CH number and the CHInfo kind.
                GetCHListPointForNetworkType(shapeNode, connectionPoint, out eCatNo);
                info = ConnectInfo.CHInfo;
            }

            // CHリストポイントを設定
            SetPropertyCHListPoint(eCatNo);

            // The IF list point is always 0 on this path.
            SetPropertyIFListPoint(summyIF);

            // ConnectObjectIDを接続部品に伝達
            UpdateConnectionObjectIDForConnectionInfo(info, shapeNode);

        }

        /// <summary>
        /// SCObjectにデータを読み込む前に、オブジェクトの親コンポーネントに対してCH/IF変更を通知し
        /// SCObjectの情報を正しくする処理(片方のみ、または両方とも接続していない場合)
        /// </summary>
        /// <param name="shape">自身のQ-X部品</param>
        /// <param name="objHead">始点の部品</param>
        /// <param name="objTail">終点の部品</param>
        private void OneSideUpdateSCPropertyInfo(Syncfusion.Windows.Forms.Diagram.ConnectorBase shape, IBaseShapeIF objHead, IBaseShapeIF objTail)
        {
            // Only a null connector stops this path; null ends are expected here.
            if (shape == null)
            {
                return;
            }

            // When all four Prev/Next head/tail points are null, the cable has just been drawn.
            // The current ends are then found by scanning each attached node's ports for this
            // cable's ObjectID, and the previous ends come from PrevTo/PrevFrom. Otherwise the
            // stored Next and Prev points are used directly.
            Syncfusion.Windows.Forms.Diagram.ConnectionPoint connectionPointTail = null;
            Syncfusion.Windows.Forms.Diagram.ConnectionPoint connectionPointHead = null;
            Syncfusion.Windows.Forms.Diagram.ConnectionPoint connectionPointTailPrev = null;
            Syncfusion.Windows.Forms.Diagram.ConnectionPoint connectionPointHeadPrev = null;

            // 端点が両方とも解除されていたとき（最初の状態）
            if (this.PrevTailConnectionPoint == null
                && this.PrevHeadConnectionPoint == null
                && this.NextTailConnectionPoint == null
                && this.NextHeadConnectionPoint == null)
            {
                #region 図形を描いたとき

                // Every matching connection overwrites connectionPointTail, so the last match on
                // the tail node is kept.
                if (objTail != null)
                {
                    foreach (ConnectionPoint point in ((Node)shape.ToNode).Ports)
                    {
                        for (int i = 0; i < point.Connections.Count; i++)
                        {
                             UInt32 id = ((IBaseShapeIF)point.Connections[i].Container).BizService.PartsAttributes.GetObject().ObjectID;

                            // 自分が保持しているネットワークIDと一致した場合
                            if (((IBaseShapeIF)shape).BizService.PartsAttributes.GetObject().ObjectID == id)
                            {
                                connectionPointTail = point;
                            }
                        }
                    }
                }

                // The head node is scanned the same way, with the last match kept.
                if (objHead != null)
                {
                    foreach (ConnectionPoint point in ((Node)shape.FromNode).Ports)
                    {
                        for (int i = 0; i < point.Connections.Count; i++)
                        {
                            UInt32 id = ((IBaseShapeIF)point.Connections[i].Container).BizService.PartsAttributes.GetObject().ObjectID;
                            UInt32 networkcableID = ((IBaseShapeIF)shape).BizService.PartsAttributes.GetObject().ObjectID;

                            // 自分が保持しているネットワークIDと一致した場合
                            if (id == networkcableID)
                            {
                                connectionPointHead = point;
                            }
                        }
                    }
                }
                #endregion
                // On first draw, the previous ends come from the From/To history rather than the
                // Head/Tail history.
                connectionPointTailPrev = this.PrevToConnectionPoint;
                connectionPointHeadPrev = this.PrevFromConnectionPoint;
            }
            else
            {
                #region "図形の移動等をしたとき"
                        // 現在の値
                connectionPointTail = this.NextTailConnectionPoint;
                // After a move, the Next points hold the ends as they are now drawn.
                connectionPointHead = this.NextHeadConnectionPoint;

                        // 前回の値
                connectionPointTailPrev = this.PrevTailConnectionPoint;
                connectionPointHeadPrev = this.PrevHeadConnectionPoint;
                #endregion
            }

            // Each one-sided case ends in the same change check and list-point update.
            UpdateCHListForSingleConnectCable(connectionPointTail, connectionPointHead, connectionPointTailPrev, connectionPointHeadPrev);
        }
        #endregion


    }
}

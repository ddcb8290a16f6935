/*
 * Keeps a network cable drawn between two diagram nodes in step with what it connects.
 * Initialization, connection changes and updates from the SC object each rebuild the cable's
 * label, and connection changes also refresh its colour. RecoverySCObject first recalculates the
 * CH and IF list points when the connection is not marked equal. It takes a two-ended or one-ended
 * path depending on how many ends are attached, then copies the network type from whichever end is
 * a network part. Throughout, tail means the connector's ToNode and head its FromNode. The list
 * points are computed only for local control stations, and a GOT series option on a previous end
 * is passed this cable's object ID.
 */
#region Using directives
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
#endregion

namespace syroBex.Navigator.DiagramCommon.BizServices
{
    /// <summary>
    /// PartsNetworkCable (ネットワークケーブルクラス)
    /// </summary>
    /// <remarks>
    /// ネットワークケーブルのビジネスロジック処理を行います
    /// </remarks>
    [Serializable]
    public class PartsNetworkCable : BasePartsBranchLine
    {
        /// <summary>
        /// デフォルト コンストラクタです。
        /// </summary>
        /// <remarks>
        /// インスタンスを規定値で初期化します。
        /// </remarks>
        public PartsNetworkCable()
            : base()
        {
        }

		/// <summary>
		/// コピー コンストラクタです
		/// </summary>
		/// <remarks>
		///  指定したインスタンスのコピーとして初期化します。
		/// </remarks>
		/// <param name="src">コピー元</param>
        public PartsNetworkCable(PartsNetworkCable src)
            : base(src)
        {
        }

        /// <summary>
        /// デシリアライズ コンストラクタです。
        /// </summary>
        /// <remarks>
        /// インスタンスをインスタンスに格納されているシリアル化データから初期化します。
        /// </remarks>
        /// <param name="info">新しいインスタンスのシリアル化済みオブジェクト データの値</param> 
        /// <param name="context">転送先情報</param> 
        protected PartsNetworkCable(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

		/// <summary>
		/// インスタンスの複製を作成します。
		/// </summary>
		/// <returns>複製したインスタンス</returns>
        #region Implementation of ICloneable
        public override object Clone()
        {
            // All copying is done by the base copy constructor; the cable adds no state of its
            // own.
            return new PartsNetworkCable(this);
        }
        #endregion Implementation of ICloneable

        #region override

        /// <summary>
        /// ノードを初期化します。
        /// </summary>
        /// <param name="isReLoad">プロジェクト開き直し判定</param> 
        public override void InitializeNode(bool isReLoad)
        {
            // IsReLoad is true only while the base initialization and label building run, and is
            // set back to false afterwards, so it is not left set once initialization ends.
            IsReLoad = isReLoad;
            base.InitializeNode(isReLoad);
            string labelString = this.CreateLabelstring();
            this.SetLabelString(labelString);
            IsReLoad = false;
        }

        /// <summary>
        /// ノードのプロパティを更新します。
        /// </summary>
        public override void ChangeProperty()
        {
            this.CreateLabelstring();
            this.SetLabelString(LabelString);
        }

        /// <summary>
        /// 接続先でノードのプロパティを更新します。
        /// </summary>
        protected override void UpdateConnectedInfo()
        {
            // The base update runs first, then the label is rebuilt, and the colour is refreshed
            // last.
            base.UpdateConnectedInfo();

            string labelString = this.CreateLabelstring();
            this.SetLabelString(labelString);
            this.ChangeColor();
        }

        /// <summary>
        /// SCObjec更新後にノードのプロパティを更新します。
        /// </summary>
        public override void UpdateNodeBySCObject()
        {
            // The label is rebuilt after the base class has applied the SC object, so it is built
            // from the updated object.
            base.UpdateNodeBySCObject();
            string labelString = this.CreateLabelstring();
            this.SetLabelString(labelString);
        }

        /// <summary>
        /// ノードの接続が変更されたときに発生するイベント
        /// </summary>
        /// <remarks>
        /// 他のノードとの接続に発生するイベント
        /// </remarks>
        /// <param name="evtArgs">イベントパラメータデータ</param>
        public override void EventSink_ConnectionsChanged(CollectionExEventArgs evtArgs)
        {
            // A null argument is rejected with ArgumentNullException before any state is touched.
            if (evtArgs == null)
            {
                throw new ArgumentNullException();
            }

            // While IsUpdateNodeBySCObject is set, the event is ignored completely: neither the
            // connected info nor the base handler runs. Otherwise the cable's own info is updated
            // before the base handler sees the event.
            if (IsUpdateNodeBySCObject == false)
            {
                this.UpdateConnectedInfo();
                base.EventSink_ConnectionsChanged(evtArgs);
            }
        }

        /// <summary>
        /// SCObjectを戻します。
        /// </summary>
        public override void RecoverySCObject()
        {
            // The shape node is cast directly to ConnectorBase, so a node that is not a connector
            // throws InvalidCastException here; temp is the cable's SC object whose NetworkType is
            // rewritten below.
            ConnectorBase shape = (ConnectorBase)this.ShapeNode;
            SCNetworkCable temp = this.PartsAttributes.GetObject() as SCNetworkCable;
            IBaseShapeIF headFrom = shape.FromNode as IBaseShapeIF;
            IBaseShapeIF tailTo = shape.ToNode as IBaseShapeIF;
            // The CH and IF list points are recalculated only when IsEqualConnectObject is false.
            if (false == this.IsEqualConnectObject)
            {
                this.UpdateSCPropertyInfo(shape);
            }

            SCNetworkBase netWk = null;
            // The tail (ToNode) end is checked first, so when both ends are network parts the
            // tail's type wins. Example: a cable whose ToNode network has type RemoteIO is stored
            // as ECC_LINK, while one whose ToNode network is S_LINK keeps S_LINK.
            if (tailTo != null && (tailTo.BizService as BasePartsNetwork) != null)
            {
                netWk = tailTo.BizService.PartsAttributes.GetObject() as SCNetworkBase;
                temp.NetworkType = netWk.NetworkType;
                // RemoteIO is not stored on the cable here; it is mapped to ECC_LINK.
                if (NetworkType.RemoteIO == temp.NetworkType)
                {
                    temp.NetworkType = NetworkType.ECC_LINK;
                }
            }
            else if (headFrom != null && (headFrom.BizService as BasePartsNetwork) != null)
            {
                netWk = headFrom.BizService.PartsAttributes.GetObject() as SCNetworkBase;
                temp.NetworkType = netWk.NetworkType;
                if (NetworkType.RemoteIO == temp.NetworkType)
                {
                    temp.NetworkType = NetworkType.ECC_LINK;
                }
            }
            else
            {
                // With no network part at either end, including a cable with no ends attached, the
                // type falls back to NozzleConnection.
                temp.NetworkType = NetworkType.NozzleConnection;
            }

            // The base recovery runs only after the network type has been set.
            base.RecoverySCObject();
        }

        #endregion override

        #region private methods

        /// <summary>
        /// プロパティ情報を更新します。
        /// </summary>
        private void UpdateSCPropertyInfo(ConnectorBase shape)
        {
            // A null connector leaves the list points unchanged.
            if (shape == null)
            {
                return;
            }

            IBaseShapeIF headFrom = shape.FromNode as IBaseShapeIF;
            IBaseShapeIF tailTo = shape.ToNode as IBaseShapeIF;

            // The two-ended path is taken only when both ends are nodes implementing IBaseShapeIF;
            // a cable with one end attached, or none, goes to the one-ended path.
            if (headFrom != null && tailTo != null)
            {
                this.BothUpdateSCPropertyInfo(shape, headFrom, tailTo);
            }
            else
            {
                this.OneSideUpdateSCPropertyInfo(shape, headFrom, tailTo);
            }
        }

        /// <summary>
        /// CHのリスト情報を更新します。（片側のみ接続）
        /// </summary>
        /// <param name="connectionPointTail">接続ポイント（ホスト側）</param>
        /// <param name="connectionPointHead">接続ポイント（ネットワークワーク側）</param>
        /// <param name="connectionPointTailPrev">接続ポイント（ホスト側、切り放された時）</param>
        /// <param name="connectionPointHeadPrev">接続ポイント（ネットワーク側、切り放された時）</param>
        private void UpdateCHListForSingleConnectCable(
            ConnectionPoint connectionPointTail,
            ConnectionPoint connectionPointHead,
            ConnectionPoint connectionPointTailPrev,
            ConnectionPoint connectionPointHeadPrev)
        {
            // Both list points start at 0; the IF point is never changed in this method, so it is
            // always written as 0.
            int intCHListPoint = 0;
            int intIFListPoint = 0;
            PartsMainType headMainType = PartsMainType.None;
            PartsMainType tailMainType = PartsMainType.None;
            uint tailObjectIDPrev = 0;
            uint headObjectIDPrev = 0;
            uint tailObjectID = 0;
            uint LCParentID = 0;
            ConnectionPoint resulrConnectionPoint = new ConnectionPoint();
            Syncfusion.Windows.Forms.Diagram.Node node = null;

            // Each present connection point supplies the main type and object ID of the node that
            // owns it; an absent point leaves its values at None or 0.
            if (connectionPointHead != null)
            {
                headMainType = ((IBaseShapeIF)((AnchoringPrimitive)connectionPointHead).Container).BizService.PartsAttributes.ObjectMainType;
                LCParentID = ((IBaseShapeIF)((AnchoringPrimitive)connectionPointHead).Container).BizService.PartsAttributes.ObjectID;
            }

            if (connectionPointTail != null)
            {
                tailMainType = ((IBaseShapeIF)((AnchoringPrimitive)connectionPointTail).Container).BizService.PartsAttributes.ObjectMainType;
                tailObjectID = ((IBaseShapeIF)((AnchoringPrimitive)connectionPointTail).Container).BizService.PartsAttributes.ObjectID;
            }

            if (connectionPointHeadPrev != null)
            {
                headObjectIDPrev = ((IBaseShapeIF)((AnchoringPrimitive)connectionPointHeadPrev).Container).BizService.PartsAttributes.ObjectID;
            }

            if (connectionPointTailPrev != null)
            {
                tailObjectIDPrev = ((IBaseShapeIF)((AnchoringPrimitive)connectionPointTailPrev).Container).BizService.PartsAttributes.ObjectID;
            }

            // The CH list calculation is reached only when a local control station is at either
            // current end; otherwise both points are reset to 0.
            if (headMainType == PartsMainType.LocalControlStation || tailMainType == PartsMainType.LocalControlStation)
            {
                // sideObjectID is the local control station's ID, taken from the tail if the tail
                // is one and from the head otherwise.
                uint sideObjectID = tailMainType == PartsMainType.LocalControlStation ? tailObjectID : LCParentID;
                // The update runs when that ID is 0 or matches neither previous end. Example: a
                // tail station with ID 7 and previous IDs 0 and 3 is updated; with a previous tail
                // ID of 7, nothing is changed and the method returns without writing.
                if (sideObjectID == 0 || (sideObjectID != headObjectIDPrev && sideObjectID != tailObjectIDPrev))
                {
                    // When the head is a local control station, its point and node are used, even
                    // if the tail is one too.
                    if (headMainType == PartsMainType.LocalControlStation)
                    {
                        resulrConnectionPoint = connectionPointHead;
                        node = ((AnchoringPrimitive)connectionPointHead).Container;
                    }
                    else
                    {
                        resulrConnectionPoint = connectionPointTail;
                        node = ((AnchoringPrimitive)connectionPointTail).Container;
                    }

                    // The CH list point is derived from the station node and the port the cable
                    // uses; then both points and the CHInfo connection ID are stored.
                    this.GetCHListPointForNetworkType(node, resulrConnectionPoint, out intCHListPoint);

                    this.SetPropertyCHListPoint(intCHListPoint);
                    this.SetPropertyIFListPoint(intIFListPoint);

                    this.UpdateConnectionObjectIDForConnectionInfo(ConnectInfo.CHInfo, node);

                    return;
                }
            }
            else
            {
                // Without a local control station the points are cleared and only a previous GOT
                // pairing is updated, because a null node skips the connection ID step.
                this.SetPropertyCHListPoint(intCHListPoint);
                this.SetPropertyIFListPoint(intIFListPoint);

                this.UpdateConnectionObjectIDForConnectionInfo(ConnectInfo.CHInfo, null);
                return;
            }
        }

        /// <summary>
        /// ラインの色を取得します
        /// </summary>
        /// <returns>色情報</returns>
        protected override ColorInfo GetLineColor()
        {
            // The colour defaults to the normal network colour. GOT, S_LINK and ECC_LINK/RemoteIO
            // each select their own colour, and any other type keeps the default. The SC object is
            // cast directly, so it must be an SCNetworkCable.
            ColorInfo colorInfo = this.PartsAttributes.DataManager.GetColorInfo(ColorIndex.NetworkNormal);
            SCNetworkCable SCCable = (SCNetworkCable)this.PartsAttributes.SCObject;
            if (SCCable.NetworkType == NetworkType.GOT)
            {
                colorInfo = this.PartsAttributes.DataManager.GetColorInfo(ColorIndex.Connection);
            }
            else if (SCCable.NetworkType == NetworkType.S_LINK)
            {
                colorInfo = this.PartsAttributes.DataManager.GetColorInfo(ColorIndex.NetworkOption);
            }
            else if (SCCable.NetworkType == NetworkType.ECC_LINK ||
                     SCCable.NetworkType == NetworkType.RemoteIO)
            {
                colorInfo = this.PartsAttributes.DataManager.GetColorInfo(ColorIndex.NetworkCunstomer);
            }

            return colorInfo;
        }

        /// <summary>
        /// ネットワークボードの情報を更新する
        /// </summary>
        private void UpdateConnectionObjectIDForConnectionInfo(ConnectInfo info, Node shape)
        {
            // PrevObjectIDの更新
            BasePartsGOTSeries pairGOT = null;
            // The previous From end is checked before the previous To end, so at most one GOT
            // series option is notified, with this cable's object ID and 0.
            if (this.PrevFromConnectionPoint != null &&
                ((IBaseShapeIF)((AnchoringPrimitive)this.PrevFromConnectionPoint).Container).BizService.PartsAttributes.GetObject().ObjectType == ObjectType.GOTSeriesOption)
            {
                pairGOT = (BasePartsGOTSeries)((IBaseShapeIF)((AnchoringPrimitive)this.PrevFromConnectionPoint).Container).BizService;
            }
            else if (this.PrevToConnectionPoint != null &&
                ((IBaseShapeIF)((AnchoringPrimitive)this.PrevToConnectionPoint).Container).BizService.PartsAttributes.GetObject().ObjectType == ObjectType.GOTSeriesOption)
            {
                pairGOT = (BasePartsGOTSeries)((IBaseShapeIF)((AnchoringPrimitive)this.PrevToConnectionPoint).Container).BizService;
            }


            if (pairGOT != null)
            {
                pairGOT.UpdateConnectionObjectID(this.PartsAttributes.GetObject().ObjectID, 0);
            }

            // unitのobjectIDを格納する
            if (shape != null)
            {
                // The connection ID is recorded only when a node is given; callers pass null to
                // skip this step.
                this.UpdateConnectionObjectID(info, shape);
            }
        }

        /// <summary>
        /// プロパティ情報（ケーブルの両端につながっている場合）を更新します。
        /// </summary>
        private void BothUpdateSCPropertyInfo(ConnectorBase shape, IBaseShapeIF objHead, IBaseShapeIF objTail)
        {
            // Both ends are non-null on this path, so their main types are read without checks.
            PartsMainType headMainType = objHead.BizService.PartsAttributes.ObjectMainType;
            PartsMainType tailMainType = objTail.BizService.PartsAttributes.ObjectMainType;
            int intCHListPoint = 0;
            int intIFListPoint = 0;
            ConnectInfo conInfo = ConnectInfo.Empty;

            Node node = null;
            // 端が有効ラインの場合
            if (PartsMainType.LocalControlStation == headMainType || PartsMainType.LocalControlStation == tailMainType)
            {
                ConnectionPoint lcConPoint = null;
                // The head end is preferred when both ends are local control stations.
                if (PartsMainType.LocalControlStation == headMainType)
                {
                    node = shape.FromNode as Node;
                }
                else
                {
                    node = shape.ToNode as Node;
                }

                //　全ポートを探索する。
                foreach (ConnectionPoint port in node.Ports)
                {
                    // The first port whose first connection belongs to a node with this cable's
                    // object ID is taken; if none matches, lcConPoint stays null and is passed on
                    // as is.
                    if (port.Connections.Count > 0)
                    {
                        Node tmp = port.Connections[0].Container;
                        if (((IBaseShapeIF)shape).BizService.PartsAttributes.GetObject().ObjectID == ((IBaseShapeIF)tmp).BizService.PartsAttributes.GetObject().ObjectID)
                        {
                            lcConPoint = port;
                            break;
                        }
                    }
                }

                // conInfo becomes CHInfo only in this branch. Without a station it stays Empty and
                // node stays null, so only the GOT notification happens below.
                this.GetCHListPointForNetworkType(node, lcConPoint, out intCHListPoint);
                conInfo = ConnectInfo.CHInfo;
            }

            // The points are written in every case: the computed CH point when a station is
            // attached, 0 otherwise, and the IF point always 0.
            this.SetPropertyCHListPoint(intCHListPoint);
            this.SetPropertyIFListPoint(intIFListPoint);

            UpdateConnectionObjectIDForConnectionInfo(conInfo, node);
        }

        /// <summary>
        /// プロパティ情報（ケーブルの片側につながっている場合）を更新します。
        /// </summary>
        private void OneSideUpdateSCPropertyInfo(ConnectorBase shape, IBaseShapeIF objHead, IBaseShapeIF objTail)
        {
            ConnectionPoint connTail = null;
            ConnectionPoint connHead = null;
            ConnectionPoint connTailPrev = null;
            ConnectionPoint connHeadPrev = null;

            // 初めて接続した場合
            if (this.PrevTailConnectionPoint == null &&
                this.PrevHeadConnectionPoint == null &&
                this.NextTailConnectionPoint == null &&
                this.NextHeadConnectionPoint == null)
            {
                // When no previous or next points are stored, this is the first connection, and
                // the current points are found by scanning the attached node's ports.
                if (objTail != null)
                {
                    //　全ポートを探索して、指定接続ラインから来ているConnectionPointを見つける。
                    foreach (ConnectionPoint port in (shape.ToNode as Node).Ports)
                    {
                        // Unlike the two-ended search there is no break, so if several ports
                        // match, the last one is kept.
                        if (port.Connections.Count > 0)
                        {
                            Node tmp = port.Connections[0].Container;
                            if (((IBaseShapeIF)shape).BizService.PartsAttributes.GetObject().ObjectID == ((IBaseShapeIF)tmp).BizService.PartsAttributes.GetObject().ObjectID)
                            {
                                connTail = port;
                            }
                        }
                    }
                }

                if (objHead != null)
                {
                    //　全ポートを探索して、指定接続ラインから来ているConnectionPointを見つける。
                    foreach (ConnectionPoint port in (shape.FromNode as Node).Ports)
                    {
                        if (port.Connections.Count > 0)
                        {
                            Node tmp = port.Connections[0].Container;
                            if (((IBaseShapeIF)shape).BizService.PartsAttributes.GetObject().ObjectID == ((IBaseShapeIF)tmp).BizService.PartsAttributes.GetObject().ObjectID)
                            {
                                connHead = port;
                            }
                        }
                    }
                }

                // The previous points then come from the PrevTo and PrevFrom connection points.
                connTailPrev = this.PrevToConnectionPoint;
                connHeadPrev = this.PrevFromConnectionPoint;
            }
            else
            {
                // Once any stored point exists, all four points are taken from the stored Next and
                // Prev tail and head points instead of scanning.
                connTail = this.NextTailConnectionPoint;
                connHead = this.NextHeadConnectionPoint;
                connTailPrev = this.PrevTailConnectionPoint;
                connHeadPrev = this.PrevHeadConnectionPoint;
            }

            UpdateCHListForSingleConnectCable(connTail, connHead, connTailPrev, connHeadPrev);
        }

        #endregion private methods
    }
}

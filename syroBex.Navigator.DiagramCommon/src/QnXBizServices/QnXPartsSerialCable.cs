/*
 * Keeps a serial cable connector's stored connection data in step with the diagram.
 * RecoverySCObject is the entry point: when the connection has changed, it rebuilds the CH list
 * position and connection IDs. It uses BothUpdateSCPropertyInfo when both ends are attached and
 * OneSideUpdateSCPropertyInfo otherwise, then copies the network type from an end that is a
 * network part before calling the base class. Both update paths end in
 * UpdateConnectionObjectIDForConnectionInfo, which updates a GOT unit found at a previous end and,
 * when a CPU node was found, records it as this cable's connection. GetLineColor picks the cable
 * color from whether both ends are connected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;

using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.DiagramCommon;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
    [Serializable()]
    /// <summary>
    /// Navigator QnXパーツ：シリアル用ケーブル
    /// </summary>
    public class QnXPartsSerialCable : AbstractQnXPartsBranchLine
    {
        #region [Constructor]

        public QnXPartsSerialCable()
            : base()
        {
        }

        public QnXPartsSerialCable(QnXPartsSerialCable src)
            : base(src)
        {
        }

        public override object Clone()
        {
            return new QnXPartsSerialCable(this);
        }
        #endregion

        public override void RecoverySCObject()
        {
            // ShapeNode is cast directly, so this part must wrap a connector, and the stored
            // object is used as an SCNetworkCable further down.
            ConnectorBase connector = (ConnectorBase)ShapeNode;
            SCNetworkCable obj = PartsAttributes.GetObject() as SCNetworkCable;
            IBaseShapeIF objHead = connector.FromNode as IBaseShapeIF;
            IBaseShapeIF objTail = connector.ToNode as IBaseShapeIF;

            //update sc object.
            if (this.IsEqualConnectObject == false)
            {
                // The CH list position and connection IDs are rebuilt only when the connection
                // differs from the stored one; otherwise the stored values are kept.
                UpdateSCPropertyInfo(connector);
            }

            SCNetworkBase netBase = null;
            // The tail end is checked first, so when both ends are network parts the cable takes
            // the tail's network type; with no network part at either end NetworkType is left
            // unchanged.
            if (objTail != null && objTail.BizService is AbstractQnXPartsNetWork)
            {
                netBase = objTail.BizService.PartsAttributes.GetObject() as SCNetworkBase;
                obj.NetworkType = netBase.NetworkType;
            }
            else if (objHead != null && objHead.BizService is AbstractQnXPartsNetWork)
            {
                netBase = objHead.BizService.PartsAttributes.GetObject() as SCNetworkBase;
                obj.NetworkType = netBase.NetworkType;
            }

            base.RecoverySCObject();

        }

        /// <summary>
        /// update connectpoint(List type)
        /// </summary>
        /// <param name="shape"></param>
        private void UpdateSCPropertyInfo(ConnectorBase shape)
        {
            // A null connector leaves the stored positions and connection IDs untouched.
            if (shape == null)
            {
                return;
            }

            IBaseShapeIF objHead = shape.FromNode as IBaseShapeIF;
            IBaseShapeIF objTail = shape.ToNode as IBaseShapeIF;
            // With both ends attached the position comes from whichever end is a CPU; with one or
            // no end attached the previous and next connection points decide.
            if (objHead != null && objTail != null)
            {
                BothUpdateSCPropertyInfo(shape, objHead, objTail);
            }
            else
            {
                OneSideUpdateSCPropertyInfo(shape, objHead, objTail);
            }
        }

        /// <summary>
        /// update connectpoint(List type)
        /// </summary>
        /// <param name="shape"></param>
        /// <param name="objHead"></param>
        /// <param name="objTail"></param>
        private void BothUpdateSCPropertyInfo(
            ConnectorBase shape, IBaseShapeIF objHead, IBaseShapeIF objTail)
        {

            //get connect point info.
            PartsMainType mainTypeHead = objHead.BizService.PartsAttributes.ObjectMainType;
            PartsMainType mainTypeTail = objTail.BizService.PartsAttributes.ObjectMainType;
            // These stay 0 and connectInfo stays Empty when neither end is an R4DA_CPU part, so
            // the cable is then written with CH and IF positions of 0 and no target node.
            int iNetPos = 0;
            int iPosIF = 0;
            ConnectInfo connectInfo = ConnectInfo.Empty;
            Node target = null;
            if (PartsMainType.R4DA_CPU == mainTypeHead
                || PartsMainType.R4DA_CPU == mainTypeTail)
            {
                ConnectionPoint conPoint = null;
                // When both ends are CPUs the head (FromNode) is used.
                if (PartsMainType.R4DA_CPU == mainTypeHead)
                {
                    target = shape.FromNode as Node;
                }
                else
                {
                    target = shape.ToNode as Node;
                }


                // Finds the CPU node's port whose connection belongs to this cable by comparing
                // each connection container's ObjectID with this cable's ObjectID; the break
                // leaves only the inner loop, so a later matching port would replace the match.
                foreach (ConnectionPoint vPort in target.Ports)
                {
                    for (int iCon = 0; iCon < vPort.Connections.Count; iCon++)
                    {
                        Node other = vPort.Connections[iCon].Container;
                        if (((IBaseShapeIF)shape).BizService.PartsAttributes.GetObject().ObjectID == ((IBaseShapeIF)other).BizService.PartsAttributes.GetObject().ObjectID)
                        {
                            conPoint = vPort;
                            break;
                        }
                    }
                }
                // The CH list position is derived from the CPU node and the matched port; if no
                // port matched, conPoint is passed as null.
                GetCHListPointForNetworkType(target, conPoint, out iNetPos);
                connectInfo = ConnectInfo.CHInfo;
            }

            // The IF position is always written as 0 on this path.
            this.SetPropertyCHListPoint(iNetPos);
            this.SetPropertyIFListPoint(iPosIF);
            //update connection information.
            this.UpdateConnectionObjectIDForConnectionInfo(connectInfo, target);
        }

        /// <summary>
        /// update connectpoint(List type)
        /// </summary>
        /// <param name="shape"></param>
        /// <param name="objHead"></param>
        /// <param name="objTail"></param>
        private void OneSideUpdateSCPropertyInfo(
            ConnectorBase shape, IBaseShapeIF objHead, IBaseShapeIF objTail)
        {
            ConnectionPoint headConnectionPointNew = null;
            ConnectionPoint tailConnectionPointNew = null;
            ConnectionPoint headConnectionPointPrev = null;
            ConnectionPoint tailConnectionPointPrev = null;
            // With no stored previous or next points, the new points are found by scanning the
            // attached nodes' ports, and the previous ones come from PrevToConnectionPoint and
            // PrevFromConnectionPoint; otherwise the stored Next and Prev points are used as they
            // are.
            if (this.PrevTailConnectionPoint == null
                && this.PrevHeadConnectionPoint == null
                && this.NextTailConnectionPoint == null
                && this.NextHeadConnectionPoint == null)
            {

                if (objTail != null)
                {
                    // No break here: the last port whose connection matches this cable's ObjectID
                    // is kept.
                    foreach (ConnectionPoint conPoint in (shape.ToNode as Node).Ports)
                    {
                        for (int iCon = 0; iCon < conPoint.Connections.Count; iCon++)
                        {
                            Node other = conPoint.Connections[iCon].Container;
                            if (((IBaseShapeIF)shape).BizService.PartsAttributes.GetObject().ObjectID == ((IBaseShapeIF)other).BizService.PartsAttributes.GetObject().ObjectID)
                            {
                                tailConnectionPointNew = conPoint;
                            }
                        }
                    }
                }
                if (objHead != null)
                {
                    foreach (ConnectionPoint conPoint in (shape.FromNode as Node).Ports)
                    {
                        for (int iCon = 0; iCon < conPoint.Connections.Count; iCon++)
                        {
                            Node other = conPoint.Connections[iCon].Container;
                            if (((IBaseShapeIF)shape).BizService.PartsAttributes.GetObject().ObjectID == ((IBaseShapeIF)other).BizService.PartsAttributes.GetObject().ObjectID)
                            {
                                headConnectionPointNew = conPoint;
                            }
                        }
                    }
                }
                tailConnectionPointPrev = this.PrevToConnectionPoint;
                headConnectionPointPrev = this.PrevFromConnectionPoint;
            }
            else
            {
                tailConnectionPointNew = this.NextTailConnectionPoint;
                headConnectionPointNew = this.NextHeadConnectionPoint;
                tailConnectionPointPrev = this.PrevTailConnectionPoint;
                headConnectionPointPrev = this.PrevHeadConnectionPoint;
            }

            this.UpdateCHListForSingleConnectCable(
                tailConnectionPointNew,
                headConnectionPointNew,
                tailConnectionPointPrev,
                headConnectionPointPrev);
        }


        /// <summary>
        /// update CH list for single connect cable
        /// </summary>
        /// <param name="tailConnectionPointNew"></param>
        /// <param name="headConnectionPointNew"></param>
        /// <param name="tailConnectionPointPrev"></param>
        /// <param name="headConnectionPointPrev"></param>
        private void UpdateCHListForSingleConnectCable(
            ConnectionPoint tailConnectionPointNew,
            ConnectionPoint headConnectionPointNew,
            ConnectionPoint tailConnectionPointPrev,
            ConnectionPoint headConnectionPointPrev
        )
        {
            // Both positions stay 0 unless a CPU end is found and its ID passes the check below.
            int iPosCH = 0;
            int iPosIF = 0;
            // A missing end leaves its main type at the default value and its ID at 0, which the
            // CPU and ID checks below rely on.
            PartsMainType headMainType = new PartsMainType();
            PartsMainType tailMainType = new PartsMainType();
            UInt32 uiHeadIDPrev = 0;
            UInt32 uiTailIDPrev = 0;
            UInt32 uiHeadIDNew = 0;
            UInt32 uiTailIDNew = 0;
            ConnectionPoint weObj = new ConnectionPoint();
            if (headConnectionPointNew != null)
            {
                //get connect point info.
                headMainType = ((IBaseShapeIF)headConnectionPointNew.Container).BizService.PartsAttributes.ObjectMainType;
                uiHeadIDNew = ((IBaseShapeIF)headConnectionPointNew.Container).BizService.PartsAttributes.ObjectID;

            }
            if (tailConnectionPointNew != null)
            {
                //get connect point info.
                tailMainType = ((IBaseShapeIF)tailConnectionPointNew.Container).BizService.PartsAttributes.ObjectMainType;
                uiTailIDNew = ((IBaseShapeIF)tailConnectionPointNew.Container).BizService.PartsAttributes.ObjectID;
            }

            if (headConnectionPointPrev != null)
            {
                uiHeadIDPrev = ((IBaseShapeIF)headConnectionPointPrev.Container).BizService.PartsAttributes.ObjectID;
            }
            if (tailConnectionPointPrev != null)
            {
                uiTailIDPrev = ((IBaseShapeIF)tailConnectionPointPrev.Container).BizService.PartsAttributes.ObjectID;
            }


            if (PartsMainType.R4DA_CPU == headMainType
                || PartsMainType.R4DA_CPU == tailMainType)
            {
                Node target;
                // Takes the tail's ID when the tail is a CPU, otherwise the head's.
                UInt32 nntmp = (PartsMainType.R4DA_CPU == tailMainType) ? uiTailIDNew : uiHeadIDNew;
                //this side's is null, do no process.
                if (nntmp == 0
                    //if change same CPU then next's CHLIst row adjust, so it is exception.
                    || nntmp != uiHeadIDPrev
                    && nntmp != uiTailIDPrev
                )
                {
                    // The head is preferred here when it is a CPU, whereas the ID choice above
                    // prefers the tail.
                    if (PartsMainType.R4DA_CPU == headMainType)
                    {
                        weObj = headConnectionPointNew;
                        target = headConnectionPointNew.Container;
                    }
                    else
                    {
                        weObj = tailConnectionPointNew;
                        target = tailConnectionPointNew.Container;
                    }

                    this.GetCHListPointForNetworkType(target, weObj, out iPosCH);
                    this.SetPropertyCHListPoint(iPosCH);
                    this.SetPropertyIFListPoint(iPosIF);
                    this.UpdateConnectionObjectIDForConnectionInfo(ConnectInfo.CHInfo, target);
                }


            }
            else
            {

                // With no CPU at either new end, both positions are reset to 0 and only the GOT
                // side is updated, since a null node skips the node update.
                this.SetPropertyCHListPoint(iPosCH);
                this.SetPropertyIFListPoint(iPosIF);
                this.UpdateConnectionObjectIDForConnectionInfo(ConnectInfo.CHInfo, null);
            }


        }

        /// <summary>
        /// Get CableColor if use PartsObject
        /// </summary>
        /// <returns></returns>
        protected override ColorInfo GetLineColor()
        {
            ColorInfo lineColor = PartsAttributes.DataManager.GetColorInfo(ColorIndex.Serial);
            // An end left unconnected gives Yellow; both ends connected gives DefLink.
            if (IsBothConnected()==false)
            {
                lineColor = PartsAttributes.DataManager.GetColorInfo(ColorIndex.Yellow);
            }
            else
            {
                lineColor = PartsAttributes.DataManager.GetColorInfo(ColorIndex.DefLink);
            }

            return lineColor;
        }

        /// <summary>
        /// update connection object id for connection info.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="shape"></param>
        private void UpdateConnectionObjectIDForConnectionInfo(ConnectInfo info, Node shape)
        {
            // The previous From end is checked before the previous To end, so only one GOT unit is
            // updated even if both ends were GOT units; it receives this cable's ObjectID together
            // with 0.
            QnXPartsCommonGOT gotObject = null;
            // update connection object id gorMSFData.
            if (PrevFromConnectionPoint != null
                && ((IBaseShapeIF)PrevFromConnectionPoint.Container)
                    .BizService.PartsAttributes.GetObject().ObjectType == ObjectType.EGOTUNIT)
            {
                gotObject = (QnXPartsCommonGOT)((IBaseShapeIF)PrevFromConnectionPoint.Container)
                    .BizService;
            }
            else if (PrevToConnectionPoint != null
                && ((IBaseShapeIF)PrevToConnectionPoint.Container)
                    .BizService.PartsAttributes.GetObject().ObjectType == ObjectType.EGOTUNIT)
            {
                gotObject = (QnXPartsCommonGOT)((IBaseShapeIF)PrevToConnectionPoint.Container)
                    .BizService;
            }
            if (gotObject != null)
            {
                gotObject.UpdateConnectionObjectID(this.PartsAttributes.GetObject().ObjectID, 0);
            }

            // update connection object id for node.
            if (shape != null)
            {
                // Runs only when a CPU node was found; info tells which kind of connection to
                // record against it.
                this.UpdateConnectionObjectID(info, shape);
            }
        }
    }
}

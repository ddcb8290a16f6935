/*
 * Lets the user drag one end of an existing program-structure connector onto another connection
 * point, showing a preview connector while the mouse moves. Mouse down finds the connection point
 * under the cursor and the end of the target connector attached there. Mouse move builds the
 * preview once, snaps its moving end to candidate points, and asks OnBeforeEditFinishing whether a
 * point on another block is allowed; a refused point is marked NotConnectable. Mouse up either
 * re-attaches the end within the same block pair or adds the preview as a new connector, and
 * records the route in the from block's UserDatas. InAction, TargetConnectionPoint,
 * DstConnectionPoint and the preview connector are shared across these calls, and Abort resets
 * them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Resources;

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
    /// <summary>
    /// @ɐڑʒu𓮂Ƃ̂Syncfusion.Windows.Forms.DiagramLbX̎擾
    ///itĂvO\[X1.10.0̕HandleMoveToolɑΉj
    /// </summary>
    internal class ProgramStructureHandleMoveTool : Tool
    {
        #region Private Field

        /// <summary>
        /// vO\[XIؔN現
        /// </summary>
        private IProgramStructureNotify m_programStructureNotify;

        /// <summary>
        /// vO\[XOtbNI[Z[WsqC^[tF[X
        /// </summary>
        private IDiagramAccessor m_diagramAccessor;

        /// <summary>
        /// vO\[X\X̍XV⃁[J̎擾Oڍא
        /// </summary>
        private IProgramStructureUpdater m_programStructureUpdater;

        /// <summary>
        /// NhbO鐧쐬ꂽ鐧
        /// </summary>
        private ProgramStructureLineConnector m_renderLineConnector;

        /// <summary>
        /// ?鐧̏[iqƂݑΉ̃}EXɋ߂łɈړj
        /// </summary>
        private Syncfusion.Windows.Forms.Diagram.EndPoint m_renderEndPointToMove;

        /// <summary>
        /// [iP̏鐧ȏoɉāATool?OCUŘG[ȏڑ悪I΍폜
        /// </summary>
        private ProgramStructureLineConnector m_targetLineConnector;

        #endregion // End of private fieldes

        /// <summary>
        /// TȏڑIСI?炷鍀
        /// </summary>
        private PointF m_mouseDownModelLocation = PointF.Empty;

        #region propertyes

        /// <summary>
        /// ?[ݐΉ
        /// </summary>
        protected Boolean IsHeadEndPoint
        {
            // Set in ProcessMouseDown to true when the grabbed end is a HeadEndPoint. It decides
            // which end of the preview follows the mouse and which end of the target connector
            // keeps its port.
            get;
            set;
        }

        /// <summary>
        /// ?[̐ڑOiNhbN̘O܂ł̐ڑʒũXg
        /// </summary>
        protected ProgramStructureConnectionPoint TargetConnectionPoint
        {
            // The connection point under the cursor at mouse down. If the cursor later returns to
            // it, the moving end snaps back to its port position; on a successful re-route the end
            // is disconnected from it.
            get;
            set;
        }

        /// <summary>
        /// N̐ڑҔΉiQ݂IԂ̂OҔΉXg
        /// </summary>
        protected ProgramStructureConnectionPoint DstConnectionPoint
        {
            // The candidate point the moving end is snapped to, or null while it follows the mouse
            // freely. Whenever it is replaced or cleared, its ConnectState is first reset to
            // Normal so that no stale highlight or refusal remains.
            get;
            set;
        }

        #endregion

        #region constructor

        /// <summary>
        /// RXgN^
        /// </summary>
        /// <param name="controller">DiagramController</param>
        /// <param name="toolPrevious">OL^T[Oo^Ă</param>
        /// <param name="programStructureNotify">IؔNZb^[</param>
        /// <param name="diagramAccessor">`[̕\݂ɂ̎擾s</param>
        /// <param name="targetLineConnector">ݐΏۂ̐</param>
        /// <param name="programStructureUpdater">IXV⃁[J[</param>
        public ProgramStructureHandleMoveTool(DiagramController controller, Tool toolPrevious,
            IProgramStructureNotify programStructureNotify, IDiagramAccessor diagramAccessor, ProgramStructureLineConnector targetLineConnector, IProgramStructureUpdater programStructureUpdater)
            : base(controller, Strings.Toolnames.Get("HandleMoveTool"))
        {
            // IƂāˌł͂Ȃ̂ł̑Ώۂ̕ێPTool
            m_toolPreceding = toolPrevious;

            // Only used to construct the preview connector and, after mouse up, to read the
            // display rectangle for the final repaint.
            m_diagramAccessor = diagramAccessor;

            // The connector whose end is dragged. Abort sets it to null, so after a drag ends this
            // instance no longer holds a connector to hit-test.
            m_targetLineConnector = targetLineConnector;

            // IؔNZb^[
            m_programStructureNotify = programStructureNotify;

            // IXV\N
            m_programStructureUpdater = programStructureUpdater;
        }

        #endregion // End of constructor

        /// <summary>
        /// W[[X_EŏIĂԂ
        /// </summary>
        /// <param name="evtArgs">IColjAdC</param>
        /// <returns>oC^[Tool (X2.11.2)</returns>
        public override Tool ProcessMouseDown(MouseEventArgs evtArgs)
        {
            // WğIĂԂ
            if (evtArgs.Button != MouseButtons.Left)
            {
                // A button other than the left one skips the base handler and keeps this tool
                // active without starting a drag.
                return this;// iキー入力をできるように、IL^T[}XC
            }

            // The base handler runs first, so CurrentPoint reflects this press before it is
            // converted to model coordinates below.
            Tool result = base.ProcessMouseDown(evtArgs);

            // Am
            InAction = true;

            // 
            this.m_mouseDownModelLocation = (PointF)Controller.ConvertToModelCoordinates(this.CurrentPoint);

            // The press position is stored in model coordinates so ProcessMouseMove can tell a
            // real drag from an unmoved press by comparing against it.
            this.TargetConnectionPoint = this.GetConnectionPoint(this.m_mouseDownModelLocation);

            // Pressing where no connection point lies cancels the drag: InAction goes back to
            // false, so later moves and the release do nothing.
            if (this.TargetConnectionPoint == null)
            {
                InAction = false;
                return result;
            }

            // _Op
            IHandle hit = null;

            // [̒Ԃ擾
            if (!Syncfusion.Windows.Forms.Diagram.HandlesHitTesting.GetEndPointAtPoint(this.m_targetLineConnector, this.m_mouseDownModelLocation, ref hit))
            {
                // [iɑ΂q
                foreach (object item in this.TargetConnectionPoint.Connections.Members)
                {
                    // Fallback when the end-point hit test misses: this scans the endpoints
                    // attached to the pressed connection point for one belonging to the target
                    // connector. If several match, the last one in the loop wins.
                    var endpoint = item as Syncfusion.Windows.Forms.Diagram.EndPoint;

                    // 
                    if( endpoint != null && endpoint.Container == m_targetLineConnector )
                    {
                        hit = endpoint ;
                    }
                }
            }

            // hit?
            if (hit != null)
            {
                // 擱?
                if (hit is HeadEndPoint)
                {
                    // Any hit that is not a HeadEndPoint is treated as the tail.
                    IsHeadEndPoint = true;
                }
                else
                {
                    IsHeadEndPoint = false;
                }
            }
            else
            {
                // No end of the target connector sits at the pressed point, so no drag is started.
                InAction = false;
            }

            return result;
        }

        /// <summary>
        /// }EXړňŏIĂԂ
        /// </summary>
        /// <param name="evtArgs">IColjAdC</param>
        /// <returns>oC^[Tool (X2.11.2)</returns>
        public override Tool ProcessMouseMove(MouseEventArgs evtArgs)
        {
            // CanRender is reset right after the base call, so nothing is drawn for this move
            // unless one of the branches below sets it back to true.
            Tool result = base.ProcessMouseMove(evtArgs);

            // RA̒OɏĐڽ
            this.CanRender = false;

            if (!InAction)
            {
                return result;
            }

            // Mouse positions are compared and hit-tested in model coordinates, while the repaint
            // rectangles below are built in client coordinates.
            PointF modelLocation = (PointF)Controller.ConvertToModelCoordinates(CurrentPoint);

            //OhbOêꏡ炷normalNhbO
            if ((this.m_mouseDownModelLocation != modelLocation) && this.m_renderLineConnector == null)
            {
                // The preview is created only once, on the first move away from the press point.
                // Model events are paused around its construction.
                Controller.Model.EventSink.Pause();

                // B/] ݒ

                // Ί [̈ʒuZbg
                PointF streamlineHeadLocation = this.IsHeadEndPoint ? this.m_targetLineConnector.TailEndPoint.Location : modelLocation;
                // One end of the preview copies the opposite end of the target connector, and the
                // other starts at the mouse. When the head is dragged, the first constructor
                // argument gets the target's tail location and the second gets the mouse position;
                // when the tail is dragged, this is reversed.
                PointF streamlineTailLocation = this.IsHeadEndPoint ? modelLocation : this.m_targetLineConnector.HeadEndPoint.Location;

                // vO拽鐧Zbg
                this.m_renderLineConnector = new ProgramStructureLineConnector(streamlineHeadLocation, streamlineTailLocation, m_diagramAccessor);

                // ړ[Zbg
                if (this.IsHeadEndPoint)
                {
                    // Only this endpoint of the preview is repositioned by later moves; the other
                    // stays where it was created.
                    this.m_renderEndPointToMove = this.m_renderLineConnector.HeadEndPoint;
                }
                else
                {
                    this.m_renderEndPointToMove = this.m_renderLineConnector.TailEndPoint;
                }

                // 
                Controller.Model.EventSink.Resume();
            }

            //ɐڑǉ̐ڑʒuύXȂƂ
            if (this.m_mouseDownModelLocation == modelLocation || this.m_renderLineConnector == null)
            {
                // A mouse still at the press point, or a missing preview, changes nothing.
                return result;
            }

            // |C^[̏㗤܂܂ړ悻̓_̐ڑʒu擾
            ProgramStructureConnectionPoint updatedDstConnectionPoint = this.GetConnectionPoint(modelLocation);

            // ڑʒüړ悪NGA(`[̊Oړԏꍇ)
            if (updatedDstConnectionPoint == null)
            {
                // (1) ОڑʒũZbg
                if (this.DstConnectionPoint != null)
                {
                    // Over empty space the previous candidate is released and the moving end
                    // follows the mouse exactly.
                    this.DstConnectionPoint.ConnectState = ConnectStates.Normal;
                    this.DstConnectionPoint = null;
                }

                // нڑʒuփZbg
                this.m_renderEndPointToMove.Location = modelLocation;

                // \Xg\
                PointF clientHeadLocation = Controller.ConvertFromModelToClientCoordinates(this.m_renderLineConnector.HeadEndPoint.Location);
                PointF clientTailLocation = Controller.ConvertFromModelToClientCoordinates(this.m_renderLineConnector.TailEndPoint.Location);

                // The previous rectangle is kept in WorkRectPrev, and the new rectangle spans the
                // preview's two ends in client coordinates.
                this.WorkRectPrev = this.WorkRect;
                this.WorkRect = Geometry.ConvertRectangle(Geometry.CreateRect(clientHeadLocation, clientTailLocation));
                this.CanRender = true;

                return result;
            }

            // ʒu̐ڑʒuȂꍇ
            if (updatedDstConnectionPoint == TargetConnectionPoint)
            {
                // C
                /********************************
                    O  (1) ОڑʒũZbg
                * ********************************/
                if (this.DstConnectionPoint != null)
                {
                    // Returning to the original connection point clears any candidate and snaps
                    // the end back to that port's position.
                    this.DstConnectionPoint.ConnectState = ConnectStates.Normal;
                    this.DstConnectionPoint = null;
                }

                //  CexgփZbg
                this.m_renderEndPointToMove.Location = Syncfusion.Windows.Forms.Diagram.HandlesHitTesting.GetPortPosition (updatedDstConnectionPoint);

                // \Xg\
                PointF clientHeadLocation1 = Controller.ConvertFromModelToClientCoordinates(this.m_renderLineConnector.HeadEndPoint.Location);
                PointF clientTailLocation1 = Controller.ConvertFromModelToClientCoordinates(this.m_renderLineConnector.TailEndPoint.Location);

                this.WorkRectPrev = this.WorkRect;
                this.WorkRect = Geometry.ConvertRectangle(Geometry.CreateRect(clientHeadLocation1, clientTailLocation1));
                this.CanRender = true;

                return result;
            }

            // VłȂꍇ
            if( updatedDstConnectionPoint == this.DstConnectionPoint )
            {
                // The candidate is unchanged, so the method returns with no state change, no new
                // rectangle, and CanRender still false.
                return result ;
            }

            /***********************************************************
             *   ΏۂH ( ϓ)
             *********************************************************/

            // Ó邱ƂSɊmF邽߃`FbkeB
            if (this.DstConnectionPoint != null)
            {
                // A new candidate replaces the old one. The old one is reset to Normal before the
                // reference is overwritten.
                this.DstConnectionPoint.ConnectState = ConnectStates.Normal;
            }

            // The moving end snaps to the port position of the new candidate.
            this.DstConnectionPoint = updatedDstConnectionPoint;

            // Kɐڑ悪Ô邱ƂOɈړ
            this.m_renderEndPointToMove.Location = Syncfusion.Windows.Forms.Diagram.HandlesHitTesting.GetPortPosition (this.DstConnectionPoint) ;

            // The check below runs only when the target connector's two nodes and the candidate's
            // container are all ProgramStructureBlock instances.
            ProgramStructureBlock streamlineFromBlock = this.m_targetLineConnector.FromNode as ProgramStructureBlock;
            ProgramStructureBlock streamlineToBlock = this.m_targetLineConnector.ToNode as ProgramStructureBlock;
            ProgramStructureBlock connectionPointBlock = this.DstConnectionPoint.Container as ProgramStructureBlock;

            if (streamlineFromBlock != null && streamlineToBlock != null && connectionPointBlock != null)
            {
                // OnBeforeEditFinishing is consulted only when the move changes the block. That
                // means the head moving to a block other than ToNode, or the tail moving to a
                // block other than FromNode; staying on the same block is always allowed.
                if (!(this.IsHeadEndPoint && streamlineToBlock == connectionPointBlock))
                {
                    // ԏЕAܳݐڑ悪uv
                    if (!(!this.IsHeadEndPoint && streamlineFromBlock == connectionPointBlock))
                    {
                        // The first argument is true when the tail is being moved. If the handler
                        // leaves Handled false, the candidate is marked NotConnectable, and
                        // ProcessMouseUp then ignores it.
                        ConnectorModifyFinishEventArgs edtEventArgs = new ConnectorModifyFinishEventArgs(
                            !this.IsHeadEndPoint, streamlineFromBlock.ProgramStructureData, streamlineToBlock.ProgramStructureData, connectionPointBlock.ProgramStructureData);

                        // ILbZ[W𑗐M
                        m_programStructureNotify.OnBeforeEditFinishing(edtEventArgs);

                        // s
                        if (!edtEventArgs.Handled)
                        {
                            // ݐڑ悪s
                            this.DstConnectionPoint.ConnectState = ConnectStates.NotConnectable;
                        }
                    }

                }
            }

            // TlK؂
            PointF updatedHeadLocation = Controller.ConvertFromModelToClientCoordinates(this.m_renderLineConnector.HeadEndPoint.Location);
            PointF updatedTailLocation = Controller.ConvertFromModelToClientCoordinates(this.m_renderLineConnector.TailEndPoint.Location);

            // Same rectangle update as the other branches, now spanning the snapped end.
            this.WorkRectPrev = this.WorkRect;
            this.WorkRect = Geometry.ConvertRectangle(Geometry.CreateRect(updatedHeadLocation, updatedTailLocation));
            this.CanRender = true;

            return result;
        }

        /// <summary>
        /// WʒuŏɖIĂԂ
        /// </summary>
        /// <param name="evtArgs">jCɕtOĂcolÃLbVĂColjAd</param>
        /// <returns>ɎgoC^[Tool</returns>
        public override Tool ProcessMouseUp(MouseEventArgs evtArgs)
        {
            // WğĂԂ
            if (evtArgs.Button != MouseButtons.Left)
            {
                // Releasing a button other than the left one keeps the tool active and leaves the
                // drag untouched.
                return this;
            }

            // BeginUpdateDiagram below is always paired with the EndUpdateDiagram call further
            // down, because no return occurs between them.
            Tool result = base.ProcessMouseUp(evtArgs);

            // дߒł̑΃_ōXVĐ邽߂̏
            m_programStructureUpdater.BeginUpdateDiagram(Syncfusion.Windows.Forms.BeginUpdateOptions.None);

            // ߂
            if (InAction)
            {
                // 擱ݏI_NOƂă}EXNăubNɂۑ
                ProgramStructureSelectTool syncfusionSelectTool = Controller.GetTool("SelectTool") as ProgramStructureSelectTool;

                // A drop counts only on a candidate that was not refused during the move.
                // Otherwise the tool just ends through Abort.
                if (this.DstConnectionPoint != null && ConnectStates.NotConnectable != this.DstConnectionPoint.ConnectState)
                {
                    ProgramStructureBlock streamlineFromBlock = this.m_targetLineConnector.FromNode as ProgramStructureBlock;
                    ProgramStructureBlock streamlineToBlock = this.m_targetLineConnector.ToNode as ProgramStructureBlock;
                    ProgramStructureBlock connectionPointBlock = this.DstConnectionPoint.Container as ProgramStructureBlock;

                    bool movingResult = false;
                    Boolean isConnectorChange = false;

                    if (streamlineFromBlock != null && streamlineToBlock != null && connectionPointBlock != null)
                    {
                        // This branch handles a drop on the same block the grabbed end was already
                        // attached to, which only re-routes the existing connector.
                        if ((this.IsHeadEndPoint && streamlineToBlock == connectionPointBlock) || (!this.IsHeadEndPoint && streamlineFromBlock == connectionPointBlock))
                        {
                            #region datavXVJn

                            string fpictData = string.Empty;

                            if (this.IsHeadEndPoint)
                            {
                                // This is the relative position of the port at the end that stays
                                // fixed. It is cast to int for storage.
                                fpictData = ((int)(this.m_targetLineConnector.TailEndPoint.Port as ProgramStructureConnectionPoint).RelativePosition).ToString();
                            }
                            else
                            {
                                fpictData = ((int)(this.m_targetLineConnector.HeadEndPoint.Port as ProgramStructureConnectionPoint).RelativePosition).ToString();
                            }

                            // Whichever end moved, start is the tail's port position and end is
                            // the head's. For example, with the tail fixed at position 2 and the
                            // head dropped on position 5, the value becomes "2:5".
                            String datavstct = this.IsHeadEndPoint ? fpictData : ((int)DstConnectionPoint.RelativePosition).ToString();
                            String datavedct = this.IsHeadEndPoint ? ((int)DstConnectionPoint.RelativePosition).ToString() : fpictData;

                            string value = datavstct + ":" + datavedct;
                            IProgramStructureBlockData fromBlockData = streamlineFromBlock.ProgramStructureData as IProgramStructureBlockData;
                            string key = (streamlineToBlock.ProgramStructureData as IProgramStructureBlockData).Label;                           
                            // The route is stored in the from block's UserDatas under the to
                            // block's Label, and an existing entry is overwritten.
                            if (fromBlockData.UserDatas.ContainsKey(key))
                            {
                                // ゥ珮ΏۂłHML`
                                fromBlockData.UserDatas[key] = value;
                            }
                            else
                            {
                                // ݒ
                                fromBlockData.UserDatas.Add(key, value);                               
                            }

                            #endregion

                            // C
                            /*****************************************
                                XV sĂ邱Ƃ̐
                            * ****************************************/
                            Controller.Model.EventSink.Pause();

                            // The real connector's moving end is moved from the old port to the
                            // new one while model events are paused.
                            EndPoint moveEndPoint = this.IsHeadEndPoint ? this.m_targetLineConnector.HeadEndPoint : this.m_targetLineConnector.TailEndPoint;


                            TargetConnectionPoint.Disconnect(moveEndPoint);
                            DstConnectionPoint.TryConnect(moveEndPoint);

                            Controller.Model.EventSink.Resume();

                            //NiВȂ̂Őڑ͑OɃfBOɎsv็ IXVĎg
                            this.m_programStructureNotify.OnNotifyProgramStructureDataChanged(ProgramStructureDataEditType.UserDatas, null);

                            //wxu飉ݐiڐG@IꎞIԂłTvݐԂ֕ύX
                            System.Collections.Generic.List<ISelectableNode> selectedNodesNew = new System.Collections.Generic.List<ISelectableNode>();
                            // After the re-route, the moved connector becomes the selection.
                            selectedNodesNew.Add(this.m_targetLineConnector);

                            syncfusionSelectTool.SelectNode(selectedNodesNew, null);
                        }
                        else
                        {
                            #region datavXVJn

                            // ݒŎw肳ꂽvOpXgbNfɏ㗤܂܂ɐڑǕĂꍇ


                            IProgramStructureBlockData fromBlockData3 = streamlineFromBlock.ProgramStructureData as IProgramStructureBlockData;
                            IProgramStructureBlockData toBlockData3 = streamlineToBlock.ProgramStructureData as IProgramStructureBlockData;
                            IProgramStructureBlockData connectionPointBlockData3 = connectionPointBlock.ProgramStructureData as IProgramStructureBlockData;

                            if (fromBlockData3 != null && toBlockData3 != null && connectionPointBlockData3 != null)
                            {
                                // A new connector is added only when the from block has no
                                // UserDatas entry for the target block's Label yet. Otherwise
                                // isConnectorChange stays false and nothing is added.
                                if (!fromBlockData3.UserDatas.ContainsKey(connectionPointBlockData3.Label))
                                {
                                    isConnectorChange = true;

                                    // The new entry pairs the target connector's tail port
                                    // position with the candidate's position, in the same
                                    // "start:end" form as above.
                                    ProgramStructureConnectionPoint tailEndPointConnectionPoint = this.m_targetLineConnector.TailEndPoint.Port as ProgramStructureConnectionPoint;

                                    String strC = ((int)tailEndPointConnectionPoint.RelativePosition).ToString() + ":" + ((int)DstConnectionPoint.RelativePosition).ToString();

                                    fromBlockData3.UserDatas.Add(connectionPointBlockData3.Label, strC);

                                    Controller.Model.EventSink.Pause();

                                    // Ǝ擾sĂ邱Ƃ͐
                                    tailEndPointConnectionPoint.TryConnect(this.m_renderLineConnector.TailEndPoint);
                                    // The preview is wired between the target's tail port and the
                                    // candidate, then appended to the model as a real connector.
                                    this.DstConnectionPoint.TryConnect(this.m_renderLineConnector.HeadEndPoint);

                                    // pX\XɃ[Ƃʒüʒu쓮ݐɔf
                                    this.Controller.Model.AppendChild(this.m_renderLineConnector);

                                    Controller.Model.EventSink.Resume();
                                }
                            }

                            #endregion

                            // InAction is false only while OnAfterEditFinished runs, and it is
                            // restored afterwards. The handler's Handled flag decides whether the
                            // change is kept.
                            syncfusionSelectTool.Clear();

                            // ݔsg
                            InAction = false;

                            // 擱ICxg𔭐gǉ
                            //^P΍݁ALbZ[W𑗐
                            ConnectorModifyFinishEventArgs edtEventArgs = new ConnectorModifyFinishEventArgs(
                                !this.IsHeadEndPoint, streamlineFromBlock.ProgramStructureData, streamlineToBlock.ProgramStructureData, connectionPointBlock.ProgramStructureData);

                            // ILbZ[W𑗐M
                            m_programStructureNotify.OnAfterEditFinished(edtEventArgs);

                            // ݒꂪƂɂĂꍇ
                            movingResult = edtEventArgs.Handled;
                            // The flag is restored so the common cleanup below still runs as part
                            // of the drag.
                            InAction = true;
                        }
                    }


                    // WOI‹Nɂ邽߉
                    if (movingResult)
                    {
                        // P[VڍאݒɂƑƐ悪ۂꍇ + IZlrdl̏ꍇ
                        // ɗ[̈͑grI
                        System.Collections.Generic.List<ISelectableNode> selectedNodes = new System.Collections.Generic.List<ISelectableNode>();

                        // On acceptance, the new connector is selected if one was added. Otherwise
                        // the first connector leaving the from block toward the candidate's block
                        // is selected.
                        if (isConnectorChange)
                        {
                            selectedNodes.Add(this.m_renderLineConnector);
                        }
                        else
                        {
                            foreach (Syncfusion.Windows.Forms.Diagram.IGraphEdge item in streamlineFromBlock.EdgesLeaving)
                            {
                                if (item.ToNode == connectionPointBlock)
                                {
                                    selectedNodes.Add(item as ProgramStructureLineConnector);
                                    break;
                                }
                            }
                        }


                        syncfusionSelectTool.SelectNode(selectedNodes, null);
                    }
                    else
                    {
                        // OGȂƂɂ
                        // P[VڍאݒɂƑƐ悪Ĝꍇ              active areaXVGez

                        if (!movingResult & isConnectorChange)
                        {
                            // Ƃꍇ
                            if (Controller.Model.Nodes.Contains(this.m_renderLineConnector))
                            {
                                // A refused new connector is unwired, removed from the model, and
                                // its UserDatas entry is deleted, so the diagram and data return
                                // to their state before the drop.
                                this.m_renderLineConnector.TailEndPoint.Port.Disconnect(this.m_renderLineConnector.TailEndPoint);
                                this.DstConnectionPoint.Disconnect(this.m_renderLineConnector.HeadEndPoint);
                                Controller.Model.Nodes.Remove(this.m_renderLineConnector);

                                // OC̕ڋF΍(nVƂɂ̂ݍz̎łɕϐꂽ̂ƂɂႤ)
                                streamlineFromBlock.GetProgramStructureBlockData().UserDatas.Remove(connectionPointBlock.GetProgramStructureBlockData().Label);
                            }

                            System.Collections.Generic.List<ISelectableNode> selectedNodes = new System.Collections.Generic.List<ISelectableNode>();
                            selectedNodes.Add(this.m_targetLineConnector);
                            syncfusionSelectTool.SelectNode(selectedNodes, null);
                        }
                        else
                        {
                            // This path is also reached after a same-block re-route, because
                            // movingResult stays false there, so the target connector is selected
                            // again.
                            System.Collections.Generic.List<ISelectableNode> selectedNodes = new System.Collections.Generic.List<ISelectableNode>();
                            selectedNodes.Add(this.m_targetLineConnector);
                            syncfusionSelectTool.SelectNode(selectedNodes, null);
                        }
                    }

                    // Listeners hear about the UserDatas change only when a new connector was
                    // accepted; a same-block re-route notifies earlier.
                    if (movingResult && isConnectorChange)
                    {
                        this.m_programStructureNotify.OnNotifyProgramStructureDataChanged(ProgramStructureDataEditType.UserDatas, null);
                    }
                }

                //cC
                //JIȂ̂ŁAIȂĂ܂͉块Ă܂B
                //This.OnEditcompliteȂ炱̃^b^̕Tu[AImĂ܂B
                //ǋLGROوꎞő΍
                InAction = false;
            }

            // This closes the update opened at the start of the method.
            m_programStructureUpdater.EndUpdateDiagram();

            // P禁吰1.10.0́^PƖœ[ႤNXݓԂŚƑóćAȂœl`[1̒CuW^BɂAbĝꍇ݂AݗgP[ȍ׋OC炪
            this.m_renderLineConnector = null;

            // After the drop, the whole display rectangle is queued for refresh so the preview
            // disappears.
            this.WorkRectPrev = this.WorkRect;
            this.WorkRect = m_diagramAccessor.GetDisplayRectangle();
            Controller.UpdateInfo.UpdateRefreshRect(this.WorkRect);

            // Abort clears the preview, the target connector and any candidate state, which ends
            // this tool's drag.
            Abort();

            return result;
        }

        /// <summary>
        /// _uNbNGxg
        /// </summary>
        /// <param name="evtArgs">IColjAdC</param>
        /// <returns>I:Tool/s:this</returns>
        public override Tool ProcessDoubleClick(MouseEventArgs evtArgs)
        {
            // After a double click, this tool stays active.
            base.ProcessDoubleClick(evtArgs);

            return this;
        }

        /// <summary>
        /// IʂĂ΍ȗ`󂲂ƂɕĂ 
        /// </summary>
        /// <param name="gfx">グٸ׼</param>
        public override void Draw(Graphics gfx)
        {
            // The preview is drawn only while a drag is in progress and the preview exists.
            if (this.m_renderLineConnector != null && InAction)
            {
                this.m_renderLineConnector.Draw(gfx);
            }
        }

        /// <summary>
        /// ̂΍ق̂Ɠ
        /// </summary>
        public override Tool Abort()
        {
            // State is cleared after the base abort. DstConnectionPoint is reset to Normal, so a
            // NotConnectable mark does not outlive the drag.
            Tool result = base.Abort();

            this.m_renderLineConnector = null;

            this.m_targetLineConnector = null;

            // zۗpXv`FbY
            if( this.DstConnectionPoint != null )
            {
                this.DstConnectionPoint.ConnectState = ConnectStates.Normal ;
                this.DstConnectionPoint = null;
            }
             
            return result;
        }

        /// <summary>
        /// |C^[̏㗤ڑʒu𓯎擾
        /// </summary>
        /// <param name="ptModelLocation">n_</param>
        /// <returns>ڑʒũNX</returns>
        private ProgramStructureConnectionPoint GetConnectionPoint(PointF ptModelLocation)
        {
            // Only nodes at the point are searched. Null or empty results mean there is no
            // connection point.
            NodeCollection tmpNodeLst = Syncfusion.Windows.Forms.Diagram.HandlesHitTesting.GetAllNodesAtPoint(Controller.Model, ptModelLocation, false, true);

            // `[ȏ㗤ȂꍇԂ
            if (tmpNodeLst == null || tmpNodeLst.IsEmpty)
            {
                return null;
            }

            ConnectionPoint tmpConnectionPoint = Syncfusion.Windows.Forms.Diagram.HandlesHitTesting.GetConnectionPointAtPoint(tmpNodeLst, ptModelLocation) as ConnectionPoint;

            // Connection points of any other type are treated as no hit.
            return tmpConnectionPoint as ProgramStructureConnectionPoint;
        }
    }
}

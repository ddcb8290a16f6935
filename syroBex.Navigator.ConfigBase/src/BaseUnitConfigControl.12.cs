/*
 * Filters and checks diagram nodes for cut, copy and paste, snaps points to the grid, tests
 * whether a pasted node fits inside the model's logical size, and sets or clears
 * project-assignment icons on unit bitmaps. Copy requests go to handlers through events; a handler
 * reports failure through a nonzero ErrorCode, which becomes an ExternalNotifyException. When
 * GetObjectsData is asked to update, each shape rebuilds itself from the SCObject only after the
 * handlers have run. configModel and configDiagram are shared by most methods, and
 * InitializeComponent must create them before anything else here is called. InitializeDiagramColor
 * then replaces the designer's background and grid colours with the ones from DataManager.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;
using syroBex.Navigator;
using syroBex.Navigator.Config;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.QnXData;
using Config = syroBex.Navigator.Config;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using syroBex.Navigator.DiagramCommon;
using syroBex.Navigator.ConfigBase.Factory;
using syroBex.Navigator.ConfigBase.Interface;

namespace syroBex.Navigator.ConfigBase
{
    public abstract partial class BaseUnitConfigControl : BaseConfigControl, IBaseUserControlDiagram, IBaseExternalNotify, IBaseMenuExternalNotify, IBaseEventExternalNotify
    {
        #region	プロテクテト関数
        /// <summary> Function to remove the additional unit from the collection</summary>
        /// <param name="nodes">Collection of selected units</param>
        /// <param name="bHasCut">Is it cut? true: Cut is performed, false: Not cut</param>
        protected NodeCollection RemoveTrinity(NodeCollection nodes, bool bHasCut)
        {
            // The caller's collection is cleared and refilled in place at the end, so a null
            // argument is rejected before any work starts.
            if (nodes == null)
            {
                throw new ArgumentNullException();
            }

            // Reused for each node in the loop to reach that node's Pair.
            IBasePartsShapeIF iBasePartsShape = null;

            // Collects the nodes to drop from the selection, together with their pairs; it may
            // hold duplicates.
            NodeCollection setNodes = new NodeCollection();

            //Reference is made to nodes nodes beforehand cut
            //Collection adjusted Remove from Collection 
            NodeCollection nodesTemp = new NodeCollection();
            // Removals are made on this copy and never on the collection being enumerated; the
            // copy keeps the original order.
            foreach (Node node in nodes)
            {
                nodesTemp.Add(node);
            }

            foreach (Node node in nodesTemp)
            {
                if (node != null)
                {
                    // Text nodes are never removed and stay in the result.
                    if (node is BaseText)
                    {
                        continue;
                    }

                    //The process related to the new trinity
                    QnXModel qnxMoel = configModel as QnXModel;
                    // When configModel is not a QnXModel the flag stays false, so every node is
                    // kept and the collection comes back unchanged.
                    bool bHasNewTrinity = false;
                    if (qnxMoel != null)
                    {                        
                        NodeCollection collection = new NodeCollection();
                        collection.Add(node);
                        // Each node is checked alone in a one-element collection in
                        // CHECK_NEWTRINITY mode; TrinityCommon reports the answer through m_bFlag
                        // on the ref result.
                        UnitResult result = new UnitResult { m_eMode = KindMode.CHECK_NEWTRINITY, m_nSelectNodes = collection };
                        qnxMoel.UtilitiesManager.TrinityCommon(ref result);
                        bHasNewTrinity = result.m_bFlag;
                    }

                    //CB5ACPU or Plus Slot Unit or 485 Convert Unit
                    if (bHasNewTrinity)
                    {
                        // A flagged CB5ACPU is always removed. A flagged EGOTUNIT is removed only
                        // when it is the external 485 converter kind, and a flagged network cable
                        // only when its network is ANYWIRELESS_NETWORK. Any other flagged type
                        // falls through and is removed.
                        if (!IsEqualObjectType(node, ObjectType.CB5ACPU))
                        {
//Since it corresponds to network number
                            if (IsEqualObjectType(node, ObjectType.EGOTUNIT))
                            {
                                AbstractUnitInfo unitInfo = ((IBaseShapeIF)node).BizService.PartsAttributes.SpecificUnitInfo;

                                if (unitInfo.ObjectSubInfo != (int)SCGOTUnit.UnitKind.EXTNL485_CONVERTER)
                                {
                                    continue;
                                }
                            }
                            else if (IsEqualObjectType(node, ObjectType.ENETWORKCABLE))
                            {
                                NetworkType networkType = ((SCNetworkCable)((IBaseShapeIF)(IBasePartsShapeIF)node).BizService.PartsAttributes.GetObject()).NetworkType;

                                if (networkType != NetworkType.ANYWIRELESS_NETWORK)
                                {
                                    continue;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Nodes without the flag are kept.
                        continue;
                    }

                    //Distinction corresponding Add
                    setNodes.Add(node);
                    // A removed shape's Pair is removed with it, even if the Pair was not part of
                    // the selection.
                    iBasePartsShape = node as IBasePartsShapeIF;
                    if (iBasePartsShape != null)
                    {
                        if (iBasePartsShape.Pair != null)
                        {
                            setNodes.Add(iBasePartsShape.Pair);
                        }
                    }
                }
            }

            //Internal Adjustment 
            foreach (Node node in setNodes)
            {
                // The guard covers pairs that were never in the selection and nodes that were
                // added twice.
                if (nodesTemp.Contains(node))
                {
                    nodesTemp.Remove(node);
                }
            }

            // On a cut, the survivors are taken again in the order of the original collection. For
            // example, original {A,B,C} with B removed gives {A,C}.
            if (bHasCut)
            {
                nodesTemp = SetParentGroupReflash(nodes, nodesTemp);
            }
            // The caller's collection object is changed in place and also returned.
            nodes.Clear();

            nodes.AddRange(nodesTemp);

            return nodes;
        }

        /// <summary>
        /// Function Updates the reference for the node before and after paste
        /// </summary>
        /// <param name="beforeNodes">Collection of nodes before paste</param>
        /// <param name="afterNodes">Node collection after paste</param>
        /// <returns>Collection after grouping update</returns>
        protected NodeCollection SetParentGroupReflash(NodeCollection beforeNodes, NodeCollection afterNodes)
        {

            // A new collection is always returned; it is empty when either argument is null.
            NodeCollection reNodes = new NodeCollection();
            if (beforeNodes == null || afterNodes == null)
            {
                return reNodes;
            }
            //Reference is made to nodes nodes beforehand cut
            foreach (Node beforeNode in beforeNodes)
            {
                // Keeps beforeNodes' order and drops anything missing from afterNodes. For
                // example, before {A,B,C} and after {C,A} give {A,C}.
                if (afterNodes.Contains(beforeNode))
                {
                    reNodes.Add(beforeNode);
                }
            }
            return reNodes;
        }


        /// <summary>
        /// Add-in cancelation during copy & paste processing Checks the quantity for inside CB Multiple Allocation Management Unit
        /// </summary>
        /// <param name="addNodes">Add node</param>
        /// <returns>Return value (true: OK, false: error)</returns>
        protected bool AddCancelMaxCheck(NodeCollection addNodes)
        {
            // A null collection counts as an error, but no message is shown.
            if (addNodes == null)
            {
                return false;
            }

            int nNewAddCount = 0;
            int nRegistedCount = 0;

            foreach (Node node in addNodes)
            {
                // Non-text nodes are cast directly, so each one must implement IBaseShapeIF.
                if (!(node is BaseText))
                {
                    if (((IBaseShapeIF)node).BizService.PartsAttributes.GetObject().ObjectType == ObjectType.CB5ACPU)
                    {
                        nNewAddCount++;
                    }
                }
            }

            LogicalCheckResult logicalCheckResult = null;
            // CheckAllocation supplies the count already allocated in CurrentValue, and the
            // CB5ACPU nodes being added are counted on top of it. For example, 3 allocated plus 2
            // pasted gives 5.
            CheckAllocation(ObjectType.CB5ACPU, out logicalCheckResult);
            nRegistedCount = logicalCheckResult.CurrentValue + nNewAddCount;
            // The comparison is strict, so reaching the limit exactly is still accepted.
            if (BUFFER_UNITVERSION_SIZE < nRegistedCount)
            {
                System.Collections.Generic.List<string> replaceStrings = new System.Collections.Generic.List<string>();
                String max = String.Format("{0}", BUFFER_UNITVERSION_SIZE);
                replaceStrings.Add(max);
                // The limit is passed in as the replacement string and the message is shown here,
                // so callers only need to act on the false result.
                DataManager.ErrorMessageManager.ShowErrorMessageBox(4117, replaceStrings);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Function to acquire nearest grid point coordinates
        /// </summary>
        /// <param name="ptScene">Mouse position</param>
        /// <param name="bXNear">Is the direction closer? True is close</param>
        /// <param name="bYNear">Is the direction closer? True is close</param>
        /// <returns>Nearest grid point coordinates</returns>
        public PointF GetNearestGridPoint(PointF ptScene, bool bXNear, bool bYNear)
        {
            PointF pCurrentGrid = ptScene;
            double cellWidth = configDiagram.View.Grid.HorizontalSpacing;
            double cellHeight = configDiagram.View.Grid.VerticalSpacing;

            //Remainder calculation
            double Xdamp = ptScene.X % cellHeight;
            // The remainder is the distance past the previous grid line. With the designer's
            // spacing of 8, a coordinate of 21 leaves 5.
            double Ydamp = ptScene.Y % cellWidth;
            //Nearest point calculation

            //X calculation
            if (Xdamp >= cellHeight / 2)
            {
                // At or past half a cell the coordinate always rounds up, whatever bXNear says.
                // For example, 21 with remainder 5 (5 ≥ 4) becomes 21 + 8 − 5 = 24.
                pCurrentGrid.X = (float)(ptScene.X + cellHeight - Xdamp);
            }
            else
            {
                //If it is not near Proximity decision
                if (!bXNear)
                {
                    // Below half a cell and not "near", the coordinate still moves up. For
                    // example, 18 becomes 24, and a point already on a line such as 16 moves to
                    // 24.
                    pCurrentGrid.X = (float)(ptScene.X + cellHeight - Xdamp);
                }
                else
                {
                    // Below half a cell and "near", the coordinate rounds down. For example, 18
                    // becomes 16, and 16 stays 16.
                    pCurrentGrid.X = (float)(ptScene.X - Xdamp);
                }
            }

            //Y calculation
            if (Ydamp >= cellWidth / 2)
            {
                // This is the Y counterpart of the X rule: at or past half a cell, Y always rounds
                // up.
                pCurrentGrid.Y = (float)(ptScene.Y + cellWidth - Ydamp);
            }
            else
            {
                //Proximity decision
                if (!bYNear)
                {
                    // Not "near": Y moves to the next line, even when it already lies on one.
                    pCurrentGrid.Y = (float)(ptScene.Y + cellWidth - Ydamp);
                }
                else
                {
                    // "Near": Y drops to the previous line.
                    pCurrentGrid.Y = (float)(ptScene.Y - Ydamp);
                }
            }

            return pCurrentGrid;
        }



        /// <summary>
        /// Determination of paste PinPoint on the drawing
        /// True if it fits on the drawing, false if it does not fit
        /// </summary>
        /// <param name="pasteNode">PinPoint is the node that determines.</param>
        /// <param name="pinPoint">After paste PinPoint</param>
        protected bool InDiagarm(Node pasteNode, PointF pinPoint)
        {
            if (pasteNode == null)
            {
                throw new ArgumentNullException();
            }

            // The position tested is recomputed from the node's own PinPoint less its pin offset;
            // this value replaces the pinPoint passed in.
            GetNodePosion(pasteNode, ref pinPoint);
            RectangleF nodesRectangle = new RectangleF();
            GetRectNode(pasteNode, out nodesRectangle);
            // Only the rectangle's width and height are used in the test; its location is ignored.
            return InDiagaram(pinPoint, nodesRectangle);
        }

        /// <summary>
        /// Determination of paste PinPointContains on the drawing
        /// True if it fits on the drawing, false if it does not fit
        /// </summary>
        /// <param name="pastePosition">Paste position</param>
        /// <param name="nodesRectangle">Display range of the pasted node</param>
        protected bool InDiagaram(PointF pastePosition, RectangleF nodesRectangle)
        {
            bool bOk = false;
            SizeF logicalSize = configModel.LogicalSize;
            // The node fits only when it lies entirely within 0 to LogicalSize. With the
            // designer's width of 827, a node at X 800 and 27 wide ends at exactly 827 and fits;
            // one 28 wide does not.
            if (pastePosition.X + nodesRectangle.Width > logicalSize.Width 
                || pastePosition.Y + nodesRectangle.Height > logicalSize.Height 
                || pastePosition.X < 0 
                || pastePosition.Y < 0)
            {
                bOk = false;
            }
            else
            {
                bOk = true;
            }
            return bOk;
        }

        /// <summary>
        /// Get the position of the selected node
        /// </summary>
        /// <param name="node">Selected nodes</param>
        /// <param name="ptPosion">Paste Nodes Coordinates</param>
        private void GetNodePosion(Node node, ref PointF ptPosion)
        {
            if (node == null)
            {
                return;
            }
            // The node must implement IUnitIndependent. The pixel offset of its pin point is
            // subtracted to get the corner that the offset is measured from.
            SizeF unitPoint = ((IUnitIndependent)node).GetPinPointOffset(MeasureUnits.Pixel);
            ptPosion.X = node.PinPoint.X - unitPoint.Width;
            ptPosion.Y = node.PinPoint.Y - unitPoint.Height;
        }

        /// <summary>
        /// Get display range of paste node
        /// </summary>
        /// <param name="node">Paste node</param>
        /// <param name="rectNodes">Rectangle display range of the selected nodes</param>
        private void GetRectNode(Node node, out RectangleF rectNodes)
        {
            PointF position = new PointF(0, 0);
            GetNodePosion(node, ref position);
            // The node's own Size is combined with its corner position; this rectangle feeds the
            // fit test.
            RectangleF rectNode = new RectangleF(position, node.Size);
            rectNodes = rectNode;
        }


        /// <summary> Update the font information of the deleted node </summary>
        /// <param name="nodes">Selected Units</param> 
        protected void SetDefaultFont(NodeCollection nodes, bool bSetFont)
        {
            //Argument nullification
            if (nodes == null)
            {
                throw new ArgumentNullException();
            }

            // After the null check, a false flag makes the call do nothing.
            if (bSetFont == false)
            {
                return;
            }
            //Cut-off node adjustments 
            foreach (Node node in nodes)
            {
                // BaseText is tested before TextNode, so only TextNode shapes that are not
                // BaseText get the default font.
                if (node is BaseText)
                {
                    continue;
                }

                if (node is TextNode)
                {
                    ((IBaseShapeIF)node).BizService.SetDefoultPropertyFont();
                }
            }
        }


        /// <summary>
        /// Request SCObject copy.
        /// </summary>
        /// <param name="nodeCollection">Cut node collection.</param>
        /// <param name="operationType">Processing type.</param>
        protected virtual void CopyObjects(NodeCollection nodeCollection, OperationType operationType)
        {
            if (nodeCollection == null)
            {
                throw new ArgumentNullException();
            }

            SCObjectEventArgs scObjectEventArgs = new SCObjectEventArgs();

            // Every node's SCObject is added with the caller's operation type.
            scObjectEventArgs.AddObjects(GetSCObjects(nodeCollection), operationType);
            foreach(var item in scObjectEventArgs.SCObjectList)
            {
                // One CB5ACPU anywhere in the list is enough to set IsClearBuffer; the loop stops
                // at the first one found.
                if(item.ObjectType == ObjectType.CB5ACPU)
                {
                    scObjectEventArgs.IsClearBuffer = true;
                    break;
                }
            }

            // Handlers report their outcome through ErrorCode on the same args object. A nonzero
            // code is logged and then rethrown as an exception.
            OnCopyObjectsEvent(scObjectEventArgs);

            if (scObjectEventArgs.ErrorCode != 0)
            {
                TraceLog.LogOutput(scObjectEventArgs.ErrorCode, TraceType.ERROR);
                //The process of being finished is error when processing external module returns an error to the code
                throw new ExternalNotifyException(scObjectEventArgs.ErrorCode, 24845);
            }
        }

        /// <summary>
        /// Request to copy acquisition.
        /// </summary>
        /// <param name="nodes">Node collection.</param>
        /// <param name="bUpdateObject">Update the unit information flag.</param>
        protected void GetObjectsData(NodeCollection nodes, bool bUpdateObject)
        {
            if (nodes == null)
            {
                throw new ArgumentNullException();
            }

            int nErrCode = 0;
            SCObjectEventArgs scObjectEventArgs = new SCObjectEventArgs();

            // The operation type is always SET_COPYOBJECTS here, whatever the caller is doing.
            scObjectEventArgs.AddObjects(GetSCObjects(nodes), OperationType.SET_COPYOBJECTS);

            OnGetObjectsEvent(scObjectEventArgs);

            nErrCode = scObjectEventArgs.ErrorCode;
            if (nErrCode != 0)
            {
                // The exception is thrown before the update loop, so no node is changed when a
                // handler fails.
                throw new ExternalNotifyException(nErrCode, 24840);
            }

            // Each shape is refreshed from the SCObject only after the handlers have filled it in;
            // text nodes are skipped.
            if (bUpdateObject)
            {
                //External module acquires the unit information and updates to the unit information NODE table
                foreach (Node node in nodes)
                {
                    if (!(node is BaseText))
                    {
                        ((IBaseShapeIF)node).BizService.UpdateNodeBySCObject();
                    }
                }
            }
        }

        /// <summary> Is object type? </summary>
        /// <param name="node">Processing node.</param>
        /// <param name="type">Type enumeration.</param>
        /// <returns>True if they match.</returns>
        protected virtual bool IsEqualObjectType(Node node, ObjectType type)
        {
            if (node == null)
            {
                throw new ArgumentNullException();
            }

            // Enum.IsDefined rejects integers cast to ObjectType that match no named member.
            if (!(Enum.IsDefined(typeof(ObjectType), type)))
            {
                throw new ArgumentOutOfRangeException();
            }

            IBaseShapeIF basePartsShapeIf = node as IBaseShapeIF;
            if (basePartsShapeIf == null)
            {
                // A node that is not an IBaseShapeIF throws instead of returning false.
                // RemoveTrinity relies on this overload for every non-text node.
                throw new NotImplementedException();
            }

            // The check is made against PartsAttributes.SCObject; the SCObject overload throws if
            // that is null.
            return IsEqualObjectType(basePartsShapeIf.BizService.PartsAttributes.SCObject, type);
        }

        /// <summary>
        /// Check whether SCObject.ObjectType matches type.
        /// </summary>
        /// <param name="scObject">SCObject.</param>
        /// <param name="type">ObjectType.</param>
        /// <returns>true If they are the same.</returns>
        public bool IsEqualObjectType(SCObject scObject, ObjectType type)
        {
            if (scObject == null)
            {
                throw new ArgumentNullException();
            }

            if (!(Enum.IsDefined(typeof(ObjectType), type)))
            {
                throw new ArgumentOutOfRangeException();
            }

            return (type == scObject.ObjectType);
        }

        /// <summary>
        /// Set the color of the drawing.
        /// </summary>
        protected void InitializeDiagramColor()
        {
            // These colours replace the White background and Silver grid set in
            // InitializeComponent, so this must be called after InitializeComponent to take
            // effect.
            ColorInfo backColorInfo = DataManager.GetColorInfo(ColorIndex.BLOCK_DIAGRAM_BACK);
            configModel.BackgroundStyle.Color = backColorInfo.Color;

            ColorInfo gridColorInfo = DataManager.GetColorInfo(ColorIndex.LINE);
            configDiagram.View.Grid.Color = gridColorInfo.Color;
            configDiagram.View.Grid.DashStyle = gridColorInfo.LineStyle;
        }

        /// <summary>
        /// External module notification of CancelActiveTool.
        /// </summary>
        protected void OnCancelActiveTool()
        {
            // A fresh args object is created for each call. Handlers report failure by setting
            // ErrorCode.
            ExternalEventArgs e = new ExternalEventArgs();

            OnCancelActiveToolEvent(e);

            //If the return value is abnormal Exception(:1.0.0 Case where)
            if (e.ErrorCode != 0)
            {
                // Any nonzero code from a handler aborts the caller with ExternalNotifyException.
                throw new ExternalNotifyException(e.ErrorCode, 24837);
            }
        }

        /// <summary> プロジェクト割当フラグを手動設定するメソッド</summary>
        /// <param name="nodes">選択対象の全ノード</param>
        public virtual void SetShowProjectAssign(NodeCollection nodes)
        {
            // Outside the APPTYPE_NAVI application type, or without ShowProjectAssign, the icons
            // are left as they are.
            if (MSFDefServiceMgr.APPTYPE_NAVI != m_AppType)
            {
                return;
            }
            
            if (ShowProjectAssign == null)
            {
                return;
            }

            foreach (Node node in nodes)
            {
                if (node is BaseText)
                {
                    continue;
                }

                IBaseShapeIF shape = node as IBaseShapeIF;

                if (shape != null)
                {
                    SCObject scObject = shape.BizService.PartsAttributes.GetObject();

                    if (scObject == null)
                    {
                        continue;
                    }

                    // The project name comes from either a GOT unit or a CPU unit. Any other
                    // object keeps an empty name and so gets the not-assigned icon.
                    string assignProject = string.Empty;
                    SCGOTUnit unit = scObject as SCGOTUnit;
                    SCCPUUnit cpuUnit = scObject as SCCPUUnit;
                    if (unit != null)
                    {
                        assignProject = unit.ProjectName;
                    }
                    else if (cpuUnit != null)
                    {
                        assignProject = cpuUnit.ProjectName;
                    }

                    string strUnitName = shape.BizService.PartsAttributes.UnitTypeName;
                    bool bRobotCpu = false;
                    QnXUnitInfo unitInfo = shape.BizService.PartsAttributes.SpecificUnitInfo as QnXUnitInfo;
                    if (unitInfo != null)
                    {
                        ProfileQnXConfigUnitInfo profileInfo = shape.BizService.PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;
                        if (profileInfo != null && profileInfo.NetworkIFArray.Count > 0)
                        {
                            char[] delimiters = new char[] { '&' };
                            // Only the first entry of the first NetworkIFArray row is read, split
                            // on '&'. For example, "A&Robot_CPU" gives {"A","Robot_CPU"}.
                            string[] networkIFArray = profileInfo.NetworkIFArray[0][0].Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
                            if (networkIFArray != null && networkIFArray.Length > 0)
                            {
                                foreach (string strItem in networkIFArray)
                                {
                                    // A Robot_CPU interface with no connected profile name marks
                                    // the unit to be skipped.
                                    if ("Robot_CPU" == strItem && string.IsNullOrEmpty(unitInfo.ConnectedProfileName))
                                    {
                                        bRobotCpu = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    QnXBitmap bitmap = (node as QnXBitmap);
                    // A QnXBitmap that is not the main node is skipped as well.
                    if (bitmap != null && !bitmap.bIsMainNode)
                    {
                        bRobotCpu = true;
                    }

                    if (bRobotCpu)
                    {
                        continue;
                    }

                    // A unit type with no entry in ShowProjectAssign gets no icon.
                    ShowProjectAssignList p = ShowProjectAssign.GetShowProjectAssign(strUnitName);
                    if (p == null)
                    {
                        continue;
                    }
                    // Both margins are multiples of 8 pixels. The Y offset is measured from the
                    // top, which puts the icon above the lower edge. For example, height 64,
                    // OffSetSide 1 and OffSetLength 2 give an offset of (8, 48).
                    float height = node.BoundingRectangle.Size.Height;
                    // Margin on the left side of the bitmap
                    float OffSetX = (float)(8 * p.OffSetSide);
                    // Margin on the lower side of the bitmap
                    float OffSetY = height - (float)(8 * p.OffSetLength);
                    // Bitmap margin
                    SizeF offset = new SizeF(OffSetX, OffSetY);
                    // The icon is placed on the shape's ShapeNode, not on the node being
                    // enumerated.
                    QnXBitmap node1 = shape.BizService.ShapeNode as QnXBitmap;
                    if (node1 != null)
                    {
                        if (!string.IsNullOrEmpty(assignProject))
                        {
                            node1.Projecticon = p.bmpAssignPrj;
                        }
                        else
                        {
                            node1.Projecticon = p.bmpNotAssignPrj;
                        }

                        node1.OffSet = offset;
                    }
                }
            }
        }
        /// <summary>
        /// Clears the project assignment icon of the nodes.
        /// </summary>
        /// <param name="nodes">Target nodes</param>
        public virtual void InitializeProjectAssign(NodeCollection nodes)
        {
            // The icons are cleared whatever the application type, which undoes
            // SetShowProjectAssign.
            foreach (Node node in nodes)
            {
                IBaseShapeIF shape = node as IBaseShapeIF;
                if (shape != null)
                {
                    QnXBitmap bitmap = shape.BizService.ShapeNode as QnXBitmap;
                    if (bitmap != null)
                    {
                        bitmap.Projecticon = null;
                        bitmap.OffSet = SizeF.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Overriding if Add processing is required after replacement.
        /// </summary>
        protected virtual void AfterCopyUnit()
        {
        }

        #endregion
        #region	パブリック関数

        /// <summary>
        /// External module notification of OnOpenAssignProject.
        /// </summary>
        /// <param name="e">Event argument.</param>
        protected virtual void OnOpenAssignProjectEvent(ConfigInfoEventArgs e)
        {
            // Raised when this method result is no null.
            if (OpenAssignProjectEvent != null)
            {
                // The event is raised only when at least one handler is subscribed.
                OpenAssignProjectEvent(this, e);
            }
        }

        /// <summary>
        /// Overriding if the unit states must change after paste.
        /// </summary>
        /// <param name="pasteNodes">Pasted nodes</param>
        public virtual void ChangeUnitStates(NodeCollection pasteNodes)
        {
        }

        /// <summary>
        /// Overriding if the pasted nodes must be checked against another unit configuration.
        /// </summary>
        /// <param name="pasteNodes">Pasted nodes</param>
        /// <returns>true: OK</returns>
        public virtual bool CheckAnotherUnitConfig(NodeCollection pasteNodes)
        {
            // The base class accepts every paste; subclasses can override this to reject one.
            return true;
        }

        /// <summary>
        /// Creates the nodes to paste from the clipboard data.
        /// </summary>
        /// <param name="pasteData">Clipboard data</param>
        /// <param name="pasteNodes">Nodes to paste</param>
        public virtual void GetPasteNodeCollection(IDataObject pasteData, out NodeCollection pasteNodes)
        {
            // pasteNodes stays null unless device-independent bitmap data is present and the image
            // size is supported, so callers must check for null.
            pasteNodes = null;
            PartsFactory factory = (PartsFactory)configModel.PartsFactory;
            if (pasteData.GetDataPresent(DataFormats.Dib))
            {
                // The image is read in Bitmap format with an as-cast, so anything that is not a
                // Bitmap arrives as null.
                System.Drawing.Bitmap image = pasteData.GetData(DataFormats.Bitmap) as System.Drawing.Bitmap;
                if (!SupportImage.IsSupportedImageSize(image, configModel))
                {
                    // An unsupported image size shows an error message and leaves pasteNodes null.
                    DataManager.ErrorMessageManager.ShowErrorMessageBox(4099);
                    return;
                }
                // The parts factory turns the image into the nodes to paste.
                pasteNodes = factory.CreateNodes(image);
            }
        }
        #endregion

        /// <summary>
        /// Releases the resources used by the control.
        /// </summary>
        /// <param name="disposing">true if managed resources are disposed</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, never from a finalizer; base
            // cleanup runs in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout of the control.
        /// </summary>
        protected virtual void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(syroBex.Navigator.ConfigBase.Resources.BaseUnitConfigControl_RC));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.configDiagram = new BaseDiagram(this.components);
            this.configModel = new BaseModel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.configDiagram)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.configModel)).BeginInit();
            this.SuspendLayout();
            // 
            // toolTip
            // 
            this.toolTip.AutomaticDelay = 1000;
            this.toolTip.AutoPopDelay = 30000;
            this.toolTip.InitialDelay = 1000;
            this.toolTip.ReshowDelay = 200;
            // 
            // configDiagram
            // 
            this.configDiagram.AllowDrop = true;
            this.configDiagram.Controller.PasteOffset = new System.Drawing.SizeF(8F, 8F);
            this.configDiagram.Controller.PortHeadConnection = null;
            this.configDiagram.Controller.PortTailConnection = null;
            this.configDiagram.HScroll = true;
            this.configDiagram.LayoutManager = null;
            resources.ApplyResources(this.configDiagram, "configDiagram", syroBex.Navigator.ConfigBase.Properties.Resources.Culture);
            this.configDiagram.Model = this.configModel;
            this.configDiagram.MouseWheelScrollLines = 1;
            this.configDiagram.Name = "configDiagram";
            this.configDiagram.ScrollGranularity = 0.03125F;
            this.configDiagram.ScrollVirtualBounds = ((System.Drawing.RectangleF)(resources.GetObject("configDiagram.ScrollVirtualBounds", syroBex.Navigator.ConfigBase.Properties.Resources.Culture)));
            this.configDiagram.ShowRulers = false;
            this.configDiagram.SmartSizeBox = false;
            this.configDiagram.View.Grid.Color = System.Drawing.Color.Silver;
            this.configDiagram.View.Grid.GridStyle = Syncfusion.Windows.Forms.Diagram.GridStyle.Line;
            this.configDiagram.View.Grid.HorizontalSpacing = 8F;
            this.configDiagram.View.Grid.VerticalSpacing = 8F;
            this.configDiagram.View.MouseTrackingEnabled = false;
            this.configDiagram.View.PasteOffsetX = 0;
            this.configDiagram.View.PasteOffsetY = 0;
            this.configDiagram.View.ScrollVirtualBounds = ((System.Drawing.RectangleF)(resources.GetObject("configDiagram.View.ScrollVirtualBounds", syroBex.Navigator.ConfigBase.Properties.Resources.Culture)));
            this.configDiagram.VScroll = true;
            // 
            // configModel
            // 
            this.configModel.AttacCheckResults = null;
            this.configModel.BackgroundStyle.Color = System.Drawing.Color.White;
            this.configModel.BackgroundStyle.ForeColor = System.Drawing.Color.Silver;
            this.configModel.BackgroundStyle.PathBrushStyle = Syncfusion.Windows.Forms.Diagram.PathGradientBrushStyle.RectangleCenter;
            this.configModel.CanUngroup = false;
            this.configModel.CheckManager = null;
            this.configModel.CopyMode = false;
            this.configModel.DocumentScale = ((Syncfusion.Windows.Forms.Diagram.PageScale)(resources.GetObject("configModel.DocumentScale", syroBex.Navigator.ConfigBase.Properties.Resources.Culture)));
            this.configModel.DocumentSize = ((Syncfusion.Windows.Forms.Diagram.PageSize)(resources.GetObject("configModel.DocumentSize", syroBex.Navigator.ConfigBase.Properties.Resources.Culture)));
            this.configModel.ErrorCode = null;
            this.configModel.ErrorManager = null;
            this.configModel.HighlightNode = null;
            this.configModel.HighlightNodeUnitSide = default(UnitSide);
            this.configModel.HighLightPorts = null;
            this.configModel.IsTextMode = false;
            this.configModel.LineRoutingEnabled = true;
            this.configModel.LineStyle.DashPattern = null;
            this.configModel.LineStyle.LineColor = System.Drawing.Color.Black;
            this.configModel.LogicalSize = new System.Drawing.SizeF(827F, 1169F);
            this.configModel.MainLinePoint = null;
            this.configModel.ModelErrorCode = 0;
            this.configModel.MoveUnitNodes = null;
            this.configModel.OptimizeLineBridging = false;
            this.configModel.PartsFactory = null;
            this.configModel.RectDisplayPC = null;
            this.configModel.ShadowStyle.Color = System.Drawing.Color.FromArgb(128, 105, 105, 105);
            this.configModel.ShadowStyle.ForeColor = System.Drawing.Color.FromArgb(128, 105, 105, 105);
            this.configModel.UserControlDiagram = null;
            // 
            // BaseUnitConfigControl
            // 
            resources.ApplyResources(this, "$this", syroBex.Navigator.ConfigBase.Properties.Resources.Culture);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.configDiagram);
            this.Name = "BaseUnitConfigControl";
            ((System.ComponentModel.ISupportInitialize)(this.configDiagram)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.configModel)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

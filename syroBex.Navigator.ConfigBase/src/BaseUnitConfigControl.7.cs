using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.ConfigBase.Interface;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using syroBex.Navigator.ConfigBase.Factory;


namespace syroBex.Navigator.ConfigBase
{
    /// <summary>
    /// Control suitable for unit setting
    /// </summary>
    public abstract partial class BaseUnitConfigControl : BaseConfigControl, IBaseUserControlDiagram, IBaseExternalNotify,
        IBaseMenuExternalNotify, IBaseEventExternalNotify
    {
        #region IBaseExternalNotify member
        #region Event handling external notification
        /// <summary>
        /// Carries out the setting of the node of configuration by SCObject list which is configuration information.
        /// </summary>
        /// <param name="scobjectList">configuration information</param>
        /// <returns>Error code</returns>
        /// <remarks>Compatible with safety configuration</remarks>
        public virtual int CreateNode(List<SCObject> scobjectList)
        {
            int result = 1;
            try
            {
                if (scobjectList == null)
                {
                    throw new syroBex.Navigator.Config.NVException.ExternalNotifyParameterException();
                }
                try
                {
                    // Cursor changed to an egg watch
                    Cursor.Current = this.Cursor = Cursors.WaitCursor;
                    configModel.BeginUpdate();

                    // Deletes node and link.
                    BaseUtilities butil = new BaseUtilities();
                    // The old nodes are disposed and removed before the empty-list check, so an
                    // empty list clears the diagram and returns 0. The inner finally still ends
                    // the update and resets the cursor.
                    butil.DisposeNodes(configModel.Nodes);
                    configModel.RemoveAllChildren();

                    if (scobjectList.Count == 0)
                    {
                        return 0;
                    }

                    // The outer finally clears this collection again, so it is empty even when
                    // creation fails.
                    configModel.UpdateNodeCollection.Clear();

                    // Main line object and Line up objectact, acquisition of this configuration information on behalf of
                    List<SCObject> userObjects = new List<SCObject>();
                    List<SCObject> msfObjects = new List<SCObject>();
                    DistributeScObject(scobjectList, ref userObjects, ref msfObjects);

                    // The DrawOrder of data from MSF becomes Main line.
                    UpdateDisplayOrderForMainline(userObjects);

                    // Draw order according to configuration information.
                    userObjects.Sort(new ObjectCompare());

                    // The node in the Line up is produced at first and, furthermore, the node of the Main line is produced, in order to prevent the Main line hiding the Line up.
                    NodeCollection adjustNodes = new NodeCollection();
                    NodeCollection userAndMSFUpdateNodes;
                    // The user nodes are added before the MSF nodes, so the Main line is drawn
                    // over the Line up and does not hide it. Keep this order.
                    NodeCollection userUpdateNodes = CreateNodeCollection(userObjects, scobjectList, out userAndMSFUpdateNodes);
                    adjustNodes.AddRange(userUpdateNodes);
                    NodeCollection msfUpdateNodes;
                    NodeCollection msfNodes = CreateNodeCollection(msfObjects, scobjectList, out msfUpdateNodes);
                    adjustNodes.AddRange(msfNodes);
                    // Nodes whose objects were changed while they were created (cable snapping,
                    // GOT link cleanup) are collected here so the changes can be sent back once
                    // all nodes exist.
                    userAndMSFUpdateNodes.AddRange(msfUpdateNodes);

                    // If a node exists in NodeCollection, draws it.
                    if (0 < adjustNodes.Count)
                    {
                        // A return of zero means nothing was appended, which is treated as an
                        // error.
                        if (0 == configModel.AppendChildren(adjustNodes, true))
                        {
                            throw new BaseNVException(65535, 25345);
                        }
                        // The text or picture mode is set only after the nodes exist, so it
                        // applies to the new nodes.
                        configModel.IsTextMode = DataManager.CanUnitDispay;
                    }

                    CheckCanUnitDisplay();

                    // When MSF path information is automatated, writes in object.
                    if (0 < userAndMSFUpdateNodes.Count)
                    {
                        SCObjectEventArgs arg = new SCObjectEventArgs();
                        // Notifying listeners with the Mod operation writes the adjusted objects
                        // back. A non-zero error code is turned into an exception, which the outer
                        // catch reports.
                        arg.AddObjects(GetSCObjects(userAndMSFUpdateNodes), OperationType.Mod);
                        arg.IsUpdate = false;
                        OnModObjectsEvent(arg);
                        if (arg.ErrorCode != 0)
                        {
                            throw new syroBex.Navigator.Config.NVException.ExternalNotifyException(arg.ErrorCode, 24835);
                        }
                    }

                    if (DataManager.OptionInfo.ShowProjectAssign && !DataManager.CanUnitDispay)
                    {
                        SetShowProjectAssign(configModel.Nodes);
                    }

                    result = 0;
                }
                finally
                {
                    // The selection is cleared even on failure, so it never points at nodes that
                    // were disposed.
                    configDiagram.Controller.SelectionList.Clear();

                    configModel.EndUpdate();

                    // Cursor changed to a normal shape
                    Cursor.Current = this.Cursor = Cursors.Arrow;
                }
            }
            catch (Exception e)
            {
                TraceLog.LogPrint(e);
                // Errors are logged and then shown. The value returned by the message manager
                // becomes the result, so result is only 0 on success.
                result = DataManager.ErrorMessageManager.ShowExceptionMessage(e, 25095, 0);
            }
            finally
            {
                configModel.UpdateNodeCollection.Clear();
            }

            return result;
        }

        /// <summary>
        /// Carries out reload processing in the safety controller unit
        /// </summary>
        /// <param name="scObjectList">list of objects</param>
        /// <returns>Error code</returns>
        public virtual int ReloadObject(List<List<SCObject>> scObjectList)
        {
            return 0;
        }

        /// <summary>
        /// Carries out the setting of the node of configuration by SCObject list which is configuration information.
        /// </summary>
        /// <param name="scobjectList">configuration information</param>
        /// <returns>Error code</returns>
        /// <remarks>In-compatible with safety configuration</remarks>
        public virtual int CreateNode(List<List<SCObject>> scobjectList)
        {
            return 0;
        }

        /// <summary>
        /// Carries out a display mode switch
        /// </summary>
        /// <returns>Error code</returns>
        public virtual int SwitchDisplayMode()
        {
            int result = 1;
            try
            {
                Cursor.Current = this.Cursor = Cursors.WaitCursor;
                configModel.BeginUpdate();
                NodeCollection nodes = new NodeCollection();
                // The selection is copied before the mode switch and put back after it, so the
                // user keeps the same selection across the switch.
                nodes.AddRange(configDiagram.Controller.SelectionList);
                configModel.IsTextMode = DataManager.CanUnitDispay;
                CheckCanUnitDisplay();
                if(DataManager.OptionInfo.ShowProjectAssign)
                {
                    // In picture mode the project assignment is shown. In text mode it is reset.
                    if (!DataManager.CanUnitDispay) SetShowProjectAssign(configModel.Nodes);
                    else InitializeProjectAssign(configModel.Nodes);
                }
                configDiagram.Controller.SelectionList.Clear();
                configDiagram.Controller.SelectionList.AddRange(nodes);
                configDiagram.Invalidate(true);
                result = 0;
            }
            catch(Exception e)
            {
                TraceLog.LogPrint(e);
                result = DataManager.ErrorMessageManager.ShowExceptionMessage(e, 25168, 0);
            }
            finally
            {
                configModel.EndUpdate();
                Cursor.Current = this.Cursor = Cursors.Arrow;
            }
            return result;
        }

        /// <summary>
        /// Updates a display status of automation for import from ECAD.
        /// </summary>
        /// <param name="scObjectList">list of objects</param>
        /// <returns>Error code</returns>
        public virtual int UpdateImportECADStatus(List<SCObject> scObjectList)
        {
            return 0;
        }
        #endregion
        /// <summary>
        /// Deletes specified node collection
        /// </summary>
        /// <param name="nodes">Node collection</param>
        protected void DeleteNodes(NodeCollection nodes)
        {
            if (null == nodes)
            {
                throw new ArgumentNullException();
            }

            foreach (Node node in nodes)
            {
                DeleteNode(node);
            }
        }

        /// <summary>
        /// Returns node collection from SCObject list.
        /// </summary>
        /// <param name="scObjectList">List of objects in order to create the node</param>
        /// <param name="allObjectList">List of all objects (It is used in order to reference other object.)(It is necessary in Node, Cable and GOT only.)</param>
        /// <param name="updateNodes">Collection of nodes which created and has updated MSF information</param>
        /// <returns>Collection of nodes</returns>
        protected virtual NodeCollection CreateNodeCollection(List<SCObject> scObjectList, List<SCObject> allObjectList, out NodeCollection updateNodes)
        {
            NodeCollection createNodes = new NodeCollection();
            if (null == scObjectList)
            {
                throw new ArgumentNullException();
            }
            updateNodes = new NodeCollection();

            PartsFactory factory = (PartsFactory)configModel.PartsFactory;
            // Creates node.
            foreach (SCObject scObj in scObjectList)
            {
                bool update = false;
                // The object is passed by ref, so a handler may swap in a different instance. The
                // factory builds the node from the returned value.
                SCObject copy = scObj;
                switch (scObj.ObjectType)
                {
                    // Network
                    case ObjectType.ENETWORKUNIT: update = CreateNodeNetWork(ref copy); break;
                    // Cable
                    case ObjectType.Cable: update = CreateNodeCable(allObjectList, ref copy); break;
                    // GOT
                    case ObjectType.EGOTUNIT: update = CreateNodeGOT(allObjectList, ref copy); break;
                }

                // Creates and add the node.
                NodeCollection tempNodeCollection = factory.CreateNodes(copy);
                createNodes.AddRange(tempNodeCollection);

                // When MSF path information is update to period width, taking note.
                if (update)
                {
                    updateNodes.AddRange(tempNodeCollection);
                }
            }

            return createNodes;
        }

        /// <summary>
        /// Deletes specified node.
        /// </summary>
        /// <param name="node"></param>
        protected void DeleteNode(Node node)
        {
            if (null == node)
            {
                throw new ArgumentNullException();
            }

            if (null != node.Parent)
            {
                configModel.RemoveChild(node);
            }
        }

        /// <summary>
        /// Returns node.
        /// </summary>
        /// <param name="node">Node</param>
        /// <returns>Node</returns>
        protected Node GetNode(Syncfusion.Windows.Forms.Diagram.Node node)
        {
            if (null == node)
            {
                throw new ArgumentNullException();
            }

            SCObject scObj = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject();
            Node searchedNode = SCObjNodeCollection.SearchNode(configModel.Nodes, scObj);
            IBasePartsShapeIF part = searchedNode as IBasePartsShapeIF;

            // If no part node is found, or the node given is not a text node, the node that was
            // found is returned. A text node is mapped to its paired shape.
            if ((null == part) || (!(node is BaseText)))
            {
                return searchedNode;
            }
            else
            {
                return part.Pair;
            }
        }
        /// <summary>
        /// Carries out classifying it by 2 groups about drawing information.
        /// </summary>
        /// <param name="scObjectList">list of objects</param>
        /// <param name="userObjects">object by a user setting</param>
        /// <param name="msfObjects">object by a MSF setting</param>
        private void DistributeScObject(List<SCObject> scObjectList, ref List<SCObject> userObjects, ref List<SCObject> msfObjects)
        {
            if (scObjectList == null)
            {
                throw new ArgumentNullException();
            }

            foreach (SCObject scObj in scObjectList)
            {
                // A DrawOrder of -1 marks an object that came from MSF. Any other value is treated
                // as user-set.
                if (scObj.DrawOrder == -1)
                {
                    msfObjects.Add(scObj);
                }
                else
                {
                    userObjects.Add(scObj);
                }
            }
        }
        /// <summary>
        /// Checks cable passing point.
        /// </summary>
        protected bool CheckPathPoints(List<PointF> pts, out bool bReverse)
        {
            bool result = false;
            bReverse = false;
            int nCount = pts.Count;

            // Fewer than three points is a straight run, so no adjustment is needed.
            if (nCount < 3)
            {
                return (true);
            }

            // when end point is with adjoining start point
            if (nCount == 3)
            {
                // Three points whose ends match but whose middle differs are reported as needing
                // adjustment.
                if (pts[0].Equals(pts[nCount - 1]))
                {
                    if (!pts[0].Equals(pts[1]))
                    {
                        return (result);
                    }
                }
            }

            for (int i = 0; i < nCount - 1; i++)
            {
                if (pts[i].X != pts[i + 1].X)
                {
                    if (pts[i].Y != pts[i + 1].Y)
                    {
                        // A bend is any step that changes both X and Y. When that first happens in
                        // the second half of the points (i at or past nCount / 2, integer
                        // division), bReverse is set so the adjustment starts from the far end.
                        // Example: with 5 points, i of 2 or more sets it.
                        if (Math.Floor((double)(nCount / 2)) <= i)
                        {
                            bReverse = true;
                        }
                        return (result);
                    }
                }
            }

            result = true;
            return (result);
        }

        /// <summary>
        /// Adjusts passing point.
        /// </summary>
        protected void AdjustPathPoints(SCNetworkCable scCable, List<PointF> ptPass, bool bReverse)
        {
            try
            {
                // When end point is with adjoining start point
                if (3 == ptPass.Count)
                {
                    if (ptPass[0].Equals(ptPass[ptPass.Count - 1]))
                    {
                        if (!ptPass[0].Equals(ptPass[1]))
                        {
                            // A three-point route that starts and ends on the same point is folded
                            // onto that point, and both the working list and the cable's stored
                            // pass points are updated. The finally block still recomputes the
                            // bounds.
                            ptPass[1] = scCable.PassPointArray[0] = ptPass[0];
                            return;
                        }
                    }
                }

                if (bReverse)
                {
                    ptPass.Reverse();
                    scCable.PassPointArray.Reverse();
                }

                // The loop stops two short of the end because it reads ptPass[i + 2] to decide
                // which axis of the middle point to straighten.
                for (int i = 0; i < ptPass.Count - 2; i++)
                {
                    if (ptPass[i].X != ptPass[i + 1].X)
                    {
                        if (ptPass[i].Y != ptPass[i + 1].Y)
                        {
                            PointF ptAdj = new PointF();

                            for (int j = 0; j < scCable.PassPointArray.Count; j++)
                            {
                                // Only the stored pass point equal to ptPass[i + 1] is moved, and
                                // the local list is moved with it, so the next step compares
                                // against the already straightened point.
                                if (scCable.PassPointArray[j].Equals(ptPass[i + 1]))
                                {
                                    ptAdj = scCable.PassPointArray[j];

                                    // If the next point shares Y, this point takes the previous X,
                                    // giving a vertical then horizontal run. If it shares X, it
                                    // takes the previous Y instead. If it shares neither, the
                                    // point is written back unchanged.
                                    if (scCable.PassPointArray[j].Y == ptPass[i + 2].Y)
                                    {
                                        ptAdj = new PointF(ptPass[i].X, ptAdj.Y);
                                    }
                                    else if (scCable.PassPointArray[j].X == ptPass[i + 2].X)
                                    {
                                        ptAdj = new PointF(ptAdj.X, ptPass[i].Y);
                                    }

                                    scCable.PassPointArray[j] = ptPass[i + 1] = ptAdj;
                                    break;
                                }
                            }
                        }
                    }
                }

                // The second reverse restores the original start-to-end order in both lists, so
                // callers see the points in their usual direction.
                if (bReverse)
                {
                    ptPass.Reverse();
                    scCable.PassPointArray.Reverse();
                }
            }
            finally
            {
                // This runs even after the early return or an exception, so the cable's size and
                // centre always match the points in ptPass. Example: corners (10,20) and (50,60)
                // give size 40x40 and centre (30,40).
                RectangleF bounds = Geometry.CreateRect(ptPass.ToArray());
                scCable.ObjectSize = new SizeF(bounds.Width, bounds.Height);
                scCable.ObjectPoint = new PointF(bounds.X + (bounds.Width / 2), bounds.Y + (bounds.Height / 2));
            }
        }

        /// <summary>
        /// Obtaining network
        /// </summary>
        /// <returns>SCObject connected to cable</returns>
        private SCObject GetConnectNetworkBase(List<SCObject> scObjectList, SCNetworkCable scCable)
        {
            SCObject connectNetwork = null;
            SCObject connectObj = null;
            if (scCable.ObjectID1 != 0)
            {
                connectObj = SCObjNodeCollection.SearchSCObject(scObjectList, scCable.ObjectID1);
                if (null != connectObj && IsEqualObjectType(connectObj, ObjectType.ENETWORKUNIT))
                {
                    connectNetwork = connectObj;
                }
            }
            if (null == connectNetwork && scCable.ObjectID2 != 0)
            {
                connectObj = SCObjNodeCollection.SearchSCObject(scObjectList, scCable.ObjectID2);
                if (null != connectObj && IsEqualObjectType(connectObj, ObjectType.ENETWORKUNIT))
                {
                    connectNetwork = connectObj;
                }
            }
            return connectNetwork;
        }

        /// <summary>
        /// Achievement of the coordinate based on Parameter information.
        /// </summary>
        /// <param name="scCable">cable object</param>
        /// <param name="scNetworkBase">network module object</param>
        protected bool AdjustPoint(SCNetworkCable scCable, SCObject scNetworkBase)
        {
            bool moved = false;
            short connectPort = (short)0;
            // ObjectID1 is checked before ObjectID2, so a cable that has the network on both ends
            // is treated as connected on port 1.
            if (scNetworkBase.ObjectID == scCable.ObjectID1)
            {
                connectPort = 1;
            }
            else if (scNetworkBase.ObjectID == scCable.ObjectID2)
            {
                connectPort = 2;
            }
            else
            {
                // The cable which is not connected to the network module.
                return moved;
            }
            short pointIndex = 0;
            if (1 == connectPort)
            {
                pointIndex = scCable.PointIndex1;
            }
            else
            {
                pointIndex = scCable.PointIndex2;
            }
            // The X position of the port is the network's left edge plus 24, then 32 per point
            // index. Example: centre X 200, width 160, index 2 gives 200 - 80 + 24 + 64 = 208.
            // Only X is snapped; Y is kept.
            float adjustX = scNetworkBase.ObjectPoint.X - scNetworkBase.ObjectSize.Width / 2 + 24f + pointIndex * 32;
            if (1 == connectPort)
            {
                if (!scCable.Point1.X.Equals(adjustX))
                {
                    scCable.Point1 = new PointF(adjustX, scCable.Point1.Y);
                    moved = true;
                }
            }
            else if (2 == connectPort)
            {
                if (!scCable.Point2.X.Equals(adjustX))
                {
                    scCable.Point2 = new PointF(adjustX, scCable.Point2.Y);
                    moved = true;
                }
            }

            // The bounds are recomputed only when an end point moved, using the end points plus
            // the pass points in order.
            if (moved)
            {
                List<PointF> points = new List<PointF>();
                points.Add(scCable.Point1);
                points.AddRange(scCable.PassPointArray);
                points.Add(scCable.Point2);
                RectangleF bounds = Geometry.CreateRect(points.ToArray());
                scCable.ObjectSize = new SizeF(bounds.Width, bounds.Height);
                scCable.ObjectPoint = new PointF(bounds.X + (bounds.Width / 2), bounds.Y + (bounds.Height / 2));
            }
            return moved;

        }

        /// <summary>
        /// Checks and changes the display mode of unit model.
        /// </summary>
        public virtual void CheckCanUnitDisplay()
        {
        }

        /// <summary>
        /// Sets the network node which is created.
        /// </summary>
        /// <param name="scObject">Object of configuration</param>
        /// <returns>Is MSF path information updated?</returns>
        public virtual bool CreateNodeNetWork(ref SCObject scObject)
        {
            return true;
        }

        /// <summary>
        /// Sets the cable node which is created.
        /// </summary>
        /// <param name="scObjectList">List of objects except a cable</param>
        /// <param name="scObject">Object of configuration</param>
        /// <returns>Is MSF path information updated?</returns>
        public virtual bool CreateNodeCable(List<SCObject> scObjectList, ref SCObject scObject)
        {
            bool update = false;
            SCNetworkCable cable = scObject as SCNetworkCable;
            if (cable != null)
            {
                // The network to which the connection port of cable applies is searched.
                SCObject scNetworkBase = GetConnectNetworkBase(scObjectList, cable);

                // When connected to network, coordinate is adjusted.
                if (scNetworkBase != null)
                {
                    // The end point is snapped before the route is checked, so the check sees the
                    // moved end.
                    AdjustPoint(cable, scNetworkBase);
                    // Acquisition of passing point.
                    List<PointF> pts = new List<PointF>();
                    bool bReverse = false;
                    pts.Add(cable.Point1);
                    pts.AddRange(cable.PassPointArray);
                    pts.Add(cable.Point2);
                    if (!CheckPathPoints(pts, out bReverse))
                    {
                        AdjustPathPoints(cable, pts, bReverse);
                    }
                    scObject = cable;
                    // Any cable attached to a network is marked as updated, whether or not a point
                    // actually moved.
                    update = true;
                }
            }
            return update;
        }

        /// <summary>
        /// Sets the GOT production.
        /// </summary>
        /// <param name="scObjectList">List of objects except GOT</param>
        /// <param name="scObject">Object of configuration</param>
        /// <returns>Is MSF path information updated?</returns>
        public virtual bool CreateNodeGOT(List<SCObject> scObjectList, ref SCObject scObject)
        {
            bool update = false;
            // Only cable IDs from the list passed in count as present. A channel whose connection
            // ID is not in it is reset to 0 and the GOT is marked as updated. An ID of 0 means no
            // link and is skipped.
            SCParameterGOT chParam = (SCParameterGOT)scObject.GetParameterInfo(ParameterType.ChanelBus);

            // Collects cable ObjectId collection.
            List<uint> objIdList = new List<uint>();
            foreach (SCObject obj in scObjectList)
            {
                if (IsEqualObjectType(obj, ObjectType.Cable))
                {
                    objIdList.Add(obj.ObjectID);
                }
            }

            // previous ObjectId, if new cable is deleted ObjectId of current configuration, deletion.
            if (null != chParam)
            {
                foreach (SCParameterCH ch in chParam.CHArray)
                {
                    if (0 != ch.ConnectionObjectID)
                    {
                        if (!objIdList.Contains(ch.ConnectionObjectID))
                        {
                            // detele
                            ch.ConnectionObjectID = 0;
                            update = true;
                        }
                    }
                }
            }
            return update;
        }

        /// <summary>
        /// Carries out the setting of the node of configuration concerned by SCObject list which is configuration information.
        /// </summary>
        /// <param name="scObjectList">configuration information</param>
        /// <param name="allObjectList">all configuration information</param>
        /// <param name="updateNodes">list of nodes</param>
        /// <returns>NodeCollection which were able to be created that</returns>
        protected virtual NodeCollection CreateNodeCollection(List<List<SCObject>> scObjectList, List<List<SCObject>> allObjectList, out NodeCollection updateNodes)
        {
            NodeCollection nodes = new NodeCollection();
            updateNodes = null;
            return nodes;
        }

        /// <summary>
        /// Carries out classifying it by 2 groups about drawing information.
        /// </summary>
        /// <param name="scObjectList">list of objects</param>
        /// <param name="userObjects">object by a user setting</param>
        /// <param name="msfObjects">object by a MSF setting</param>
        public void DistributeScObject(List<List<SCObject>> scObjectList, ref List<List<SCObject>> userObjects, ref List<List<SCObject>> msfObjects)
        {
            if (scObjectList == null)
            {
                throw new ArgumentNullException();
            }

            foreach (List<SCObject> scObjList in scObjectList)
            {
                if (scObjList != null && scObjList.Count != 0)
                {
                    // Each inner list is grouped by the DrawOrder of its first element. Null or
                    // empty inner lists are dropped.
                    if (scObjList[0].DrawOrder == -1)
                    {
                        msfObjects.Add(scObjList);
                    }
                    else
                    {
                        userObjects.Add(scObjList);
                    }
                }
            }
        }

        /// <summary>
        /// Obtaining network
        /// </summary>
        /// <returns>SCObject connected to cable</returns>
        public SCObject GetConnectNetworkBase(List<List<SCObject>> scObjectList, SCNetworkCable scCable)
        {
            SCObject connectNetwork = null;
            SCObject connectObj = null;
            if (scCable.ObjectID1 != 0)
            {
                connectObj = SCObjNodeCollection.SearchSCObject(scObjectList, scCable.ObjectID1);
                if (null != connectObj && IsEqualObjectType(connectObj, ObjectType.ENETWORKUNIT))
                {
                    connectNetwork = connectObj;
                }
            }
            if (null == connectNetwork && scCable.ObjectID2 != 0)
            {
                connectObj = SCObjNodeCollection.SearchSCObject(scObjectList, scCable.ObjectID2);
                if (null != connectObj && IsEqualObjectType(connectObj, ObjectType.ENETWORKUNIT))
                {
                    connectNetwork = connectObj;
                }
            }
            return connectNetwork;
        }
        /// <summary>
        /// It sets up.When objects exist in Main line, arrangement order of setting automatically should do down-ordering rather than an object on Main line.
        /// </summary>
        /// <param name="scObjectList">object list</param>
        public virtual void UpdateDisplayOrderForMainline(List<SCObject> scObjectList)
        {
        }
        /// <summary>
        /// Changes the size of area by doubling of change of scale or setting of maximum display range.
        /// </summary>
        /// <param name="width">width of area</param>
        /// <param name="height">height of area</param>
        /// <returns>Error code</returns>
        public int AutoResize(int width, int height)
        {
            int result = 1;
            try
            {
                configDiagram.BeginUpdate();

                Size size = new Size(width, height);
                // Negative sizes are clamped to zero before they are set on both the scroll area
                // and the diagram.
                size = new Size(size.Width < 0 ? 0 : size.Width, size.Height < 0 ? 0 : size.Height);

                this.AutoScrollMinSize = size;
                configDiagram.Size = size;

                ScrollBarVisible();
                result = 0;
            }
            catch (Exception e)
            {
                TraceLog.LogPrint(e);
                result = DataManager.ErrorMessageManager.ShowExceptionMessage(e, 25113, 0);
            }
            finally
            {
                configDiagram.EndUpdate();
            }
            return result;
        }

        /// <summary>
        /// Scrollbar to display before.
        /// </summary>
        protected void ScrollBarVisible()
        {
            SizeF viewSize = (SizeF)configDiagram.Controller.ConvertFromModelToClientCoordinates(configDiagram.View.Size);

            bool hScroll = configDiagram.HScroll;
            bool vScroll = configDiagram.VScroll;
            PointF origin = configDiagram.View.Origin;

            // A scroll bar is hidden when the scroll bounds already cover the view on that axis,
            // and the origin on that axis goes back to 0 so no content stays shifted off screen.
            if (configDiagram.AutoScrollBounds.Width >= viewSize.Width)
            {
                configDiagram.HScroll = false;
                origin.X = 0;
            }
            else
            {
                configDiagram.HScroll = true;
            }

            if (configDiagram.AutoScrollBounds.Height >= viewSize.Height)
            {
                configDiagram.VScroll = false;
                origin.Y = 0;
            }
            else
            {
                configDiagram.VScroll = true;
            }

            // The origin is stored only when it changed.
            if (false == origin.Equals(configDiagram.View.Origin))
            {
                configDiagram.View.Origin = origin;
                DataManager.SetOrigin(configDiagram.Origin.X, configDiagram.Origin.Y);
            }

            // A full refresh is done only when a scroll bar appears or disappears, because that
            // changes the client area.
            if ((hScroll != configDiagram.HScroll) || (vScroll != configDiagram.VScroll))
            {
                this.Refresh();
            }

            // The scroll margin is converted from model to client units each time, so it follows
            // the current zoom.
            Size scrollMarginSize = configDiagram.Controller.ConvertFromModelToClientCoordinates(SCROLL_MARGIN_SIZE);
            configDiagram.InsideScrollMargins = scrollMarginSize;
        }

        /// <summary>
        /// Carries out selection of objects.  No notice is put.
        /// </summary>
        /// <param name="scObjectList">list of objects</param>
        /// <returns>Error code</returns>
        public virtual int SelectObjects(List<SCObject> scObjectList, bool moveFlg)
        {
            int result = 1;
            Node node = null;
            try
            {
                if (scObjectList == null)
                {
                    throw new syroBex.Navigator.Config.NVException.ExternalNotifyParameterException();
                }
                try
                {
                    configModel.BeginUpdate();
                    if(1 == configDiagram.Controller.SelectionList.Count)
                    {
                        Node firstNode =  configDiagram.Controller.SelectionList.First;
                        if(firstNode is QnXBaseUnitBitmap)
                        {
                            QnXBaseUnitBitmap unitPic = (QnXBaseUnitBitmap)firstNode;
                            // A selected slot is cleared before the unit picture is deselected; -1
                            // means no slot is selected.
                            if(-1 != unitPic.SelectedSlotIndex)
                            {
                                unitPic.ClearSelectedSlot();
                            }
                            configDiagram.Controller.SelectionList.Clear();      
                        }
                        else
                        {
                            // Once releases selection in the single mode or when clear selection list
                            configDiagram.Controller.SelectionList.Clear();
                        }
                    }
                    else
                    {
                        // Once releases selection in the single mode or when clear selection list
                        configDiagram.Controller.SelectionList.Clear();
                    }
                    foreach (SCObject obj in scObjectList)
                    {
                        // Objects without a node are skipped without error. With moveFlg, the view
                        // moves to each node in turn, so it ends on the last one found.
                        node = SCObjNodeCollection.SearchNode(configModel.Nodes, obj);
                        if (node != null)
                        {
                            configDiagram.Controller.SelectionList.Add(node);

                            // Move to a selected object error at address making because no notice is put.
                            if (moveFlg)
                            {
                                MoveWindow(node);
                            }
                        }
                    }
                }
                finally
                {
                    configModel.EndUpdate();
                }
                result = 0;
            }
            catch (syroBex.Navigator.Config.NVException.ExternalNotifyParameterException ex)
            {
                // Set screen is already disappeared. Exculuded an error notice because of no meaning.
                TraceLog.LogPrint(ex);
                result = ex.ErrorCode;
            }
            catch (Exception e)
            {
                TraceLog.LogPrint(e);
                result = configModel.ErrorManager.ShowExceptionMessage(e, 25101, 0);
            }
            return result;
        }
        #endregion
    }
}

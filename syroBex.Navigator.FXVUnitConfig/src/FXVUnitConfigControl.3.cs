using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;

using syroBex.Navigator.Config;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.FXVData;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.ConfigBase;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.FXVUnitConfig.Data;
using syroBex.Navigator.FXVUnitConfig.Interface;


namespace syroBex.Navigator.FXVUnitConfig
{
    /// <summary>
    /// FxV unit configuration control
    /// </summary>
    public partial class FXVUnitConfigControl : BaseUnitConfigControl, IFXVUserControlDiagram, IFXVMenuExternalNotify, IFXVEventExternalNotify
    {
        #region Private method

        /// <summary>
        /// Display context menu of node
        /// </summary>
        protected override void ShowNodeContextMenu()
        {
            // With nothing selected there is no node to anchor the menu to.
            if (configDiagram.Controller.SelectionList.Count <= 0)
            {
                return;
            }
            Node lastShowMenuNode = null;
            lastShowMenuNode = GetPairNodeFromLastNode(configDiagram.Controller.SelectionList);
            PointF nodeLocationPoint = PointF.Empty;
            // Nodes inside a base group keep their pin point in group coordinates, so it is
            // converted to model coordinates before subtracting the pin offset to reach the
            // top-left corner.
            if (lastShowMenuNode.Parent is BaseGroup)
            {
                SizeF offSetSize = lastShowMenuNode.PinPointOffset;
                PointF pinPointParent = ((BaseGroup)lastShowMenuNode.Parent).ConvertToModelCoordinates(lastShowMenuNode.PinPoint);
                nodeLocationPoint.X = pinPointParent.X - offSetSize.Width;
                nodeLocationPoint.Y = pinPointParent.Y - offSetSize.Height;
            }
            else if (lastShowMenuNode is BaseBusLine || lastShowMenuNode is ConnectorBase || lastShowMenuNode is BaseLine)
            {
                nodeLocationPoint.X = lastShowMenuNode.BoundingRectangle.Left;
                nodeLocationPoint.Y = lastShowMenuNode.BoundingRectangle.Top;
            }
            else
            {
                SizeF offSetSize = lastShowMenuNode.PinPointOffset;
                PointF pinPoint = lastShowMenuNode.PinPoint;
                nodeLocationPoint.X = pinPoint.X - offSetSize.Width;
                nodeLocationPoint.Y = pinPoint.Y - offSetSize.Height;
            }
            nodeLocationPoint = configDiagram.Controller.ConvertFromModelToClientCoordinates(nodeLocationPoint);
            RectangleF nodeBoundR = new RectangleF(nodeLocationPoint.X, nodeLocationPoint.Y, lastShowMenuNode.BoundingRectangle.Width, lastShowMenuNode.BoundingRectangle.Height);
            // When the node rectangle is judged unusable for a menu, the menu is anchored at the
            // view origin instead of the node.
            if (this.IsInValidShortCutMenu(nodeBoundR))
            {
                nodeLocationPoint = configDiagram.Controller.ConvertFromModelToClientCoordinates(configDiagram.View.Origin);
            }
            else
            {
                // The client point is shifted by the diagram control's location, then turned into
                // screen coordinates below for the menu event.
                nodeLocationPoint.X = nodeLocationPoint.X + configDiagram.Location.X;
                nodeLocationPoint.Y = nodeLocationPoint.Y + configDiagram.Location.Y;
            }

            //■ Occurrence of context menu ■
            OpenContextMenuEventArgs ocEventArgs = new OpenContextMenuEventArgs();
            // Fractional coordinates are truncated toward zero when converted to whole pixels.
            Point clientPoint = new Point((int)nodeLocationPoint.X, (int)nodeLocationPoint.Y);
            Point screenPoint = configDiagram.PointToScreen(clientPoint);
            ocEventArgs.MouseLocation = screenPoint;
            OnOpenContextMenuEvent(ocEventArgs);
        }

        /// <summary>
        /// Update before and after collection - for multi system arrangement
        /// </summary>
        /// <param name="nodeCollection"></param>
        /// <returns></returns>
        protected override NodeCollection GetSelectNodesCount(NodeCollection nodeCollection)
        {
            // Groups are expanded into their member nodes, so a selected group counts as each unit
            // it holds rather than as one node.
            BaseNodeCollection baseNodeList = new BaseNodeCollection();
            foreach (Node selectNode in nodeCollection)
            {
                if (selectNode is BaseGroup)
                {
                    BaseGroup baseGroup = selectNode as BaseGroup;
                    baseNodeList.AddRange(baseGroup.Nodes);
                }
                else if (selectNode is BaseText)
                { 
                    // For FxV step-out-type CPU area, stepped-out number is selected
                    baseNodeList.Add((selectNode as BaseText).Pair);
                }
                else
                {
                    baseNodeList.Add(selectNode);
                }
            }
            NodeCollection selList = new NodeCollection();
            selList.AddRange(baseNodeList);
            return selList;
        }

        /// <summary>
        /// Get FxV unit information
        /// </summary>
        /// <param name="unitKey">unit key</param>
        /// <returns>FxV unit information</returns>
        private FXVUnitInfo GetFXVUnitInfo(UnitKey unitKey)
        {
            List<SharedUnitListAllInfo> unitList = GetUnitListAllInfo(unitKey);
            // Exactly one match is required; none or several is treated as an invalid key.
            if (unitList.Count != 1)
            {
                throw new ArgumentException();
            }
            return GetFXVUnitInfo(unitList[0]);
        }

        /// <summary>
        /// Get FxV unit information
        /// </summary>
        /// <param name="info">unit List All information</param>
        /// <returns>FxV unit information</returns>
        private FXVUnitInfo GetFXVUnitInfo(SharedUnitListAllInfo info)
        {
            UnitKey unitKey = new UnitKey();
            GetUnitKey(info, out unitKey);
            return ((FXVUnitConfigDataManager)this.DataManager).GetUnitInfo(unitKey);
        }

        /// <summary>
        /// Get the base from the node
        /// </summary>
        /// <param name="node">target node</param>
        /// <returns>base</returns>
        private SCBaseless GetBaseless(Node node)
        {
            return GetSCObject(node) as SCBaseless;
        }

        /// <summary>
        /// Get the base group from node
        /// </summary>
        /// <param name="node">target node</param>
        /// <returns>base group</returns>
        private BaseGroup GetBaseGroup(Node node)
        {
            // A null node is rejected here, so callers cannot use a null node to mean no group; a
            // node with no base group parent gives null.
            if (node == null)
            {
                throw new ArgumentNullException();
            }
            return node.Parent as BaseGroup;
        }

        /// <summary>
        /// Get the nodes on the same base as the node
        /// </summary>
        /// <param name="node">target node</param>
        /// <returns>node</returns>
        private NodeCollection GetBaseGroupNodes(Node node)
        {
            BaseGroup group = GetBaseGroup(node);
            if (group == null)
            {
                // Null means the node stands alone; callers then treat the node by itself.
                return null;
            }
            return group.Nodes;
        }

        /// <summary>
        /// Get bases from the same base group as the node
        /// </summary>
        /// <param name="node">target node</param>
        /// <returns>base list</returns>
        private List<SCBaseless> GetBaselessesWith(Node node)
        {
            List<SCBaseless> scBaselesses = new List<SCBaseless>();
            NodeCollection group = this.GetBaseGroupNodes(node);
            if (group != null)
            {
                foreach (Node n in group)
                {
                    SCBaseless scBaseless = this.GetBaseless(n);
                    scBaselesses.Add(scBaseless);
                }
            }
            else
            {
                // A node outside any group yields a one-element list holding its own unit.
                SCBaseless scBaseless =   this.GetBaseless(node);
                scBaselesses.Add(scBaseless);
            }
            return scBaselesses;
        }

        /// <summary>
        /// Obtain the drawing position(left/right) of its own base from the base group
        /// </summary>
        /// <param name="scBaseless">base</param>
        /// <param name="scBaselesses">base group</param>
        /// <returns>drawing position(left/right)</returns>
        private bool IsBaselessDirectionRightInBaselesses(SCBaseless scBaseless, List<SCBaseless> scBaselesses)
        {
            if (scBaseless == null || scBaselesses == null)
            {
                throw new ArgumentNullException();
            }
            if (scBaselesses.Count < 1)
            {
                throw new ArgumentException();
            }
            // A single unit is always treated as right-side, so its growth is checked against the
            // right edge only.
            if (scBaselesses.Count == 1)
            {
                return true;
            }
            // Both indexes stay -1 when no match is found; a unit missing from the list then
            // counts as left when a basic CPU exists (basic index is greater than -1) and as right
            // when none exists (-1 is not 0).
            int basicBaselessIndex = -1;
            int tmpScbaselessIndex = -1;
            for (int s = 0; s < scBaselesses.Count; s++)
            {
                SCBaseless tmpScBaseless = scBaselesses[s];
                // If more than one basic CPU is in the list, the last one found decides the split.
                if (tmpScBaseless.ObjectType == ObjectType.CPU_TYPE_BASE) //基本CPU
                {
                    basicBaselessIndex = s;
                }
                if (scBaseless == tmpScBaseless)
                {
                    tmpScbaselessIndex = s;
                }
            }
            // With a basic CPU in the list, the CPU itself and everything after it are drawn on
            // the right and everything before it on the left. Example: [A, CPU, B] gives A left,
            // CPU right, B right.
            if (basicBaselessIndex >= 0)
            {
                if (basicBaselessIndex <= tmpScbaselessIndex)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            // Without a basic CPU the first unit is the only one counted as left; all later units
            // are right.
            if (tmpScbaselessIndex != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Divide the model to be put into group and not belonged
        /// </summary>
        /// <param name="beforeNodes">Model before pasting</param>
        /// <param name="singleList">Do not belong to a model list group</param>
        /// <param name="groupDictionary">Dictionary for model listing of group</param>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "2#")]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#")]
        private void GetSingleListAndGroupDictionary(
            List<Node> beforeNodes, out List<Node> singleList, out Dictionary<BaseGroup, List<Node>> groupDictionary)
        {
            if (beforeNodes == null)
            {
                throw new ArgumentNullException();
            }
            singleList = new List<Node>();
            groupDictionary = new Dictionary<BaseGroup, List<Node>>();
            // Nodes are first mapped to their group and then grouped, so each group's list keeps
            // the order the nodes had in beforeNodes. A node listed twice makes Add throw.
            Dictionary<Node, BaseGroup> baseDict = new Dictionary<Node, BaseGroup>();
            foreach (Node node in beforeNodes)
            {
                BaseGroup group = this.GetBaseGroup(node);
                if (group == null)
                {
                    singleList.Add(node);
                    continue;
                }
                baseDict.Add(node, group);
            }
            foreach (Node node in baseDict.Keys)
            {
                BaseGroup group = baseDict[node];
                if (!groupDictionary.ContainsKey(group))
                {
                    List<Node> list = new List<Node> { node };
                    groupDictionary.Add(group, list);
                }
                else
                {
                    groupDictionary[group].Add(node);
                }
            }
        }

        /// <summary>
        /// Whether the unit change is settled
        /// </summary>
        /// <param name="beforeNodes">before node</param>
        /// <param name="fxvUnitInfo">FxV unit information after the change</param>
        /// <returns>Hit judgment result</returns>
        private bool IsWithinAreaOnChangeUnit(List<Node> beforeNodes, FXVUnitInfo fxvUnitInfo)
        {
            if (beforeNodes == null || fxvUnitInfo == null)
            {
                throw new ArgumentNullException();
            }
            if (beforeNodes.Count < 1)
            {
                throw new ArgumentException();
            }
            // The group is taken from the first node only, so all nodes in beforeNodes are
            // expected to share that base group; the first and last entries of this list are the
            // outermost units checked below.
            List<SCBaseless> scBaselesses = this.GetBaselessesWith(beforeNodes[0]);
            float currentLeftOk = 0;
            float currentLeftNg = 0;
            float currentRightOk = 0;
            float currentRightNg = 0;
            // Each changed unit is counted with its present width (ok) and with the width it would
            // get after the change (ng), kept separately for the left and right side of the basic
            // CPU.
            foreach (Node n in beforeNodes)
            {
                SCBaseless scBaseless = this.GetBaseless(n);
                if (this.IsBaselessDirectionRightInBaselesses(scBaseless, scBaselesses))
                {
                    currentRightOk += scBaseless.ObjectSize.Width;
                    currentRightNg += fxvUnitInfo.InitSize.Width;
                }
                else
                {
                    currentLeftOk += scBaseless.ObjectSize.Width;
                    currentLeftNg += fxvUnitInfo.InitSize.Width;
                }
            }
            // Only growth on a side can push the group past the drawing area, so a side whose new
            // total width is not larger is not checked. Example: two right-side units of width 40
            // changed to a unit whose InitSize width is 60 give ok = 80 and ng = 120, so the last
            // unit's right edge must still fit after moving 40 further right.
            if (currentRightOk < currentRightNg)
            {
                float diffRight = currentRightNg - currentRightOk;
                SCBaseless lastScBaseless = scBaselesses[scBaselesses.Count - 1];
                // ObjectPoint.X is treated as the unit's centre, so centre plus half width is its
                // right edge. Example: centre 3700 and width 40 give an edge of 3720; adding 40
                // gives 3760, which is past 3744, so the change is rejected.
                if (lastScBaseless.ObjectPoint.X + (lastScBaseless.ObjectSize.Width / 2) + diffRight > 3744f)
                {
                    return false;
                }
            }
            if (currentLeftOk < currentLeftNg)
            {
                float diffLeft = currentLeftNg - currentLeftOk;
                SCBaseless lastScBaseless = scBaselesses[0];
                // Mirror of the right-side check: the first unit's left edge, moved left by the
                // growth, must stay at or above zero.
                if (lastScBaseless.ObjectPoint.X - (lastScBaseless.ObjectSize.Width / 2) - diffLeft < 0f)
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region Event handling

        /// <summary>
        /// Event processing when related wires are added
        /// </summary>
        /// <param name="evtArgs">Event data</param>
        private void EventSink_ConnectionsChanging(CollectionExEventArgs evtArgs)
        {
            OnConnectionsChanging(evtArgs);
        }
        /// <summary>
        /// Event processing when related wires are added
        /// </summary>
        /// <param name="evtArgs">Event data</param>
        protected virtual void EventSink_ConnectionsChanged(CollectionExEventArgs evtArgs)
        {
            OnConnectionsChanged(evtArgs);
        }

        /// <summary>
        /// Event processing before changing related wires
        /// </summary>
        /// <param name="evtArgs">Event data</param>
        private void EventSink_VertexChanging(VertexChangingEventArgs evtArgs)
        {
            OnVertexChanging(evtArgs);
        }

        /// <summary>
        /// Processing after changing related wires
        /// </summary>
        /// <param name="evtArgs">Event data</param>
        private void EventSink_VertexChanged(VertexChangedEventArgs evtArgs)
        {
            OnVertexChanged(evtArgs);
        }
        /// <summary>
        /// PinPoint change event
        /// </summary>
        /// <param name="evtArgs">Event data</param>
        private void EventSink_PinPointChanged(PinPointChangedEventArgs evtArgs)
        {
            OnPinPointChanged(evtArgs);
        }

        /// <summary>
        /// Perform PinPoint change event processing
        /// </summary>
        /// <param name="evtArgs">Event data</param>
        protected override void OnPinPointChanged(PinPointChangedEventArgs evtArgs)
        {
            IBaseShapeIF targetNode = null;
            // A group has no handler of its own, so the event is rebuilt for each child node with
            // the same offset and sent to that child's service.
            if (!(evtArgs.NodeAffected is BaseGroup))
            {
                targetNode = evtArgs.NodeAffected as IBaseShapeIF;
                if (targetNode != null)
                {
                    targetNode.BizService.EventSink_PinPointChanged(evtArgs);
                }
            }
            else
            {
                foreach (Node childNode in (evtArgs.NodeAffected as BaseGroup).Nodes)
                {
                    targetNode = childNode as IBaseShapeIF;
                    PinPointChangedEventArgs eventArgs = new PinPointChangedEventArgs(childNode, evtArgs.Offset);
                    targetNode.BizService.EventSink_PinPointChanged(eventArgs);
                }
            }
        }

        /// <summary>
        /// Event processing when property is changed
        /// </summary>
        /// <param name="evtArgs">Event data</param>
        private void EventSink_PropertyChanged(Syncfusion.Windows.Forms.Diagram.PropertyChangedEventArgs evtArgs)
        {
            OnPropertyChanged(evtArgs);
        }

        /// <summary>
        /// Perform event handling when property is changed
        /// </summary>
        /// <param name="evtArgs">Event data</param>
        protected override void OnPropertyChanged(Syncfusion.Windows.Forms.Diagram.PropertyChangedEventArgs evtArgs)
        {
            IBaseShapeIF targetNode = null;
            if (!(evtArgs.NodeAffected is BaseGroup))
            {
                targetNode = evtArgs.NodeAffected as IBaseShapeIF;
                if (targetNode != null)
                {
                    targetNode.BizService.EventSink_PropertyChanged(evtArgs);
                }
            }
            else
            {
                foreach (Node childNode in (evtArgs.NodeAffected as BaseGroup).Nodes)
                {
                    targetNode = childNode as IBaseShapeIF;
                    Syncfusion.Windows.Forms.Diagram.PropertyChangedEventArgs eventArgs = new Syncfusion.Windows.Forms.Diagram.PropertyChangedEventArgs(childNode, evtArgs.PropertyName);
                    targetNode.BizService.EventSink_PropertyChanged(eventArgs);
                }
            }

            // syroBex上からの変更でもドーター付加無し通信ユニット台数識別表示用にフラグの立て込みを行う
            if (!(evtArgs.NodeAffected is BaseText))
            {
                if (evtArgs.PropertyName == DPN.Text)
                {
                    SCObjectEventArgs codeEventArgs = new SCObjectEventArgs();
                    OnSetUpdateFlgEvent(codeEventArgs);
                }
            }
        }

        /// <summary>
        /// Size-changed event handling
        /// </summary>
        /// <param name="evtArgs">Event data</param>
        private void EventSink_SizeChanged(SizeChangedEventArgs evtArgs)
        {
            OnSizeChanged(evtArgs);
        }

        /// <summary>
        /// Perform event handling when changing the size
        /// </summary>
        /// <param name="evtArgs">Event data</param>
        protected override void OnSizeChanged(SizeChangedEventArgs evtArgs)
        {
            // For the time being, since the size is not specially changed, if it is a group, it is ignored
            if (evtArgs.NodeAffected is BaseGroup)
            {
                return;
            }
            IBaseShapeIF targetNode = evtArgs.NodeAffected as IBaseShapeIF;
            if (targetNode != null)
            {
                targetNode.BizService.EventSink_SizeChanged(evtArgs);
            }
        }

        /// <summary>
        /// Event handling when changing group
        /// </summary>
        /// <param name="evtArgs">Event data</param>
        private void EventSink_GroupChanged(GroupEventArgs evtArgs)
        {
            // For self arrangement at multi system units and manufacture numbers
            if (this.MultiPartsBizService != null)
            {
                //Number of nodes in selected state (for FxV step-out-type CPU area, stepped-out number is selected)
                NodeCollection selectNodes = this.GetSelectNodesCount(configDiagram.Controller.SelectionList);
                // The selection is set on the service before GroupChanged runs, and the connection
                // event is raised after it, using the objects of the first selected node.
                this.MultiPartsBizService.SelectNodes = selectNodes;
                this.MultiPartsBizService.GroupChanged(evtArgs.CollectionBefore, evtArgs.CollectionAfter);

                var scObjectEventArgs = new SCObjectEventArgs();
                scObjectEventArgs.AddObjects(GetSCObjects(selectNodes.First), OperationType.GROUP);
                OnConnectionChangedGroupEvent(scObjectEventArgs);
            }
        }

        /// <summary>
        /// Processing before changing the order of tiling
        /// </summary>
        /// <param name="evtArgs">Event data</param>
        private void EventSink_ZOrderChanging(ZOrderChangingEventArgs evtArgs)
        {
            OnZOrderChanging(evtArgs);
        }

        /// <summary>
        /// Perform change processing of each shape component tiling order
        /// </summary>
        /// <param name="evtArgs">Event data</param>
        protected override void OnZOrderChanging(ZOrderChangingEventArgs evtArgs)
        {
            IBaseShapeIF targetNode = null;
            if (!(evtArgs.NodeAffected is BaseGroup))
            {
                targetNode = evtArgs.NodeAffected as IBaseShapeIF;
                if (targetNode != null)
                {
                    targetNode.BizService.EventSink_ZOrderChanging(evtArgs);
                }
            }
            else
            {
                foreach (Node childNode in (evtArgs.NodeAffected as BaseGroup).Nodes)
                {
                    targetNode = childNode as IBaseShapeIF;
                    ZOrderChangingEventArgs eventArgs = new ZOrderChangingEventArgs(childNode, evtArgs.ChangeType, evtArgs.ZOrder);
                    targetNode.BizService.EventSink_ZOrderChanging(eventArgs);
                }
            }
        }

        /// <summary>
        /// Processing after changing the order of tiling
        /// </summary>
        /// <param name="evtArgs">Event data</param>
        private void EventSink_ZOrderChanged(ZOrderChangedEventArgs evtArgs)
        {
            OnZOrderChanged(evtArgs);
        }

        /// <summary>
        /// Perform change processing of each shape component tiling order
        /// </summary>
        /// <param name="evtArgs">Event data</param>
        protected override void OnZOrderChanged(ZOrderChangedEventArgs evtArgs)
        {
            IBaseShapeIF targetNode = null;
            if (!(evtArgs.NodeAffected is BaseGroup))
            {
                targetNode = evtArgs.NodeAffected as IBaseShapeIF;
                if (targetNode != null)
                {
                    targetNode.BizService.EventSink_ZOrderChanged(evtArgs);
                }
            }
            else
            {
                foreach (Node childNode in (evtArgs.NodeAffected as BaseGroup).Nodes)
                {
                    targetNode = childNode as IBaseShapeIF;
                    ZOrderChangedEventArgs eventArgs = new ZOrderChangedEventArgs(childNode, evtArgs.ChangeType, evtArgs.ZOrder);
                    targetNode.BizService.EventSink_ZOrderChanged(eventArgs);
                }
            }
        }

        /// <summary>
        /// Edit text change event processing
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event argument</param>
        private void EventSink_TextEndEdit(object sender, TextEventArgs e)
        {
            OnTextEndEdit(e);
        }

        /// <summary>
        /// Handling of shape additional event
        /// </summary>
        /// <param name="evtArgs">Event data</param>
        private void EventSink_NodeCollectionChanged(CollectionExEventArgs evtArgs)
        {
            OnNodeCollectionChanged(evtArgs);
        }

        /// <summary>
        /// Processing of key press event of FXVUnitConfig
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event argument</param>
        private void FXVUnitConfig_KeyDown(object sender, KeyEventArgs e)
        {
            if (sender == null || e == null)
            {
                throw new ArgumentNullException();
            }
            OnKeyDown(sender, e);
        }
        #endregion


        /// <summary>
        /// Action of double click history
        /// </summary>
        /// <param name="partsShape">Target shape</param>
        public override void DoubleClickAction(IBaseShapeIF partsShape)
        {
            //  Return value initial value = START_ACTION_NONE
            AppEventArgs eventArgs = new AppEventArgs();

            UInt32 actionErrorCode = 0;
            string aplicationIndex = string.Empty;
            // The shape's service decides the action; the index string and code it returns are
            // reused as the app data, package type or message argument below.
            ActionType aplicationStartStatus = partsShape.BizService.GetDoubleClickAction(ref aplicationIndex, ref actionErrorCode);

            //------------------------------------------------------
            // Launching of corresponding application or reporting 
            // of warning message about unset up application
            // for setting up of iQSS service.
            //------------------------------------------------------
            if ((int)aplicationStartStatus != (int)StartActionType.START_ACTION_NONE)
            {
                //------------------------------------------------------
                // Instruction to launching of corresponding application
                //------------------------------------------------------
                switch (aplicationStartStatus)
                {
                    case ActionType.START_ACTION_URL: //URL launch

                        eventArgs.AppMode = AppEventArgs.AppType.START_URL;
                        eventArgs.ScObject = partsShape.BizService.PartsAttributes.SCObject;
                        OnOpenProjectEvent(eventArgs);
                        break;

                    case ActionType.START_ACTION_APP: //App launch

                        eventArgs.AppMode = AppEventArgs.AppType.START_APP;
                        eventArgs.ScObject = partsShape.BizService.PartsAttributes.SCObject;
                        eventArgs.AppData = aplicationIndex;
                        eventArgs.PackageType = actionErrorCode;
                        OnOpenProjectEvent(eventArgs);
                        break;

                    // Action types other than URL and app launch fall back to the base behaviour.
                    default:
                        base.DoubleClickAction(partsShape);
                        break;
                }
                //-----------------------------
                //Editor/ Document not set 
                //-----------------------------
            }
            else if (actionErrorCode == (uint)Define.ERRORCODE.ERR_NV99_NO_SETUP_INFO ||
                     actionErrorCode == (uint)Define.ERRORCODE.ERR_NV99_NO_SETUP_INFO_SERVICE)
            {
                string[] messageArg1 = { aplicationIndex };
                DataManager.ErrorMessageManager.ShowErrorMessageBox((int)actionErrorCode, messageArg1);
            }
        }

        /// <summary>
        /// Mouse down
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event argument</param>
        private void FXVUnitConfig_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender == null || e == null)
            {
                throw new ArgumentNullException();
            }
            OnMouseDown(sender, e);
        }

        /// <summary>
        /// Mouse move
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event argument</param>
        private void FXVUnitConfig_MouseMove(object sender, MouseEventArgs e)
        {
            if (sender == null || e == null)
            {
                throw new ArgumentNullException();
            }
            OnMouseMove(sender, e);
        }

        /// <summary>
        /// Mouse up
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event argument</param>
        private void FXVUnitConfig_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender == null || e == null)
            {
                throw new ArgumentNullException();
            }
            OnMouseUp(sender, e);
        }

        /// <summary>
        /// Mouse up event
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event argument</param>
        protected override void OnMouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // A right-button release only opens the menu and skips the update work; the outer
                // finally still refreshes the tooltip and clears CanShowMenu.
                if (e.Button == MouseButtons.Right && CanShowMenu)
                {
                    ShowNodeContextMenu(e);
                    return;
                }
                try
                {
                    //Model data update start
                    configModel.BeginUpdate();

                    //Error code check processing
                    if (configModel.ErrorCode != null)
                    {
                        //Error message display processing
                        DataManager.ErrorMessageManager.ShowMessageBoxForCheckConnectionError(configModel.ErrorCode);
                        return;
                    }

                    SCObjNodeCollection connectNodes = new SCObjNodeCollection();
                    // Line moves are handled first, and their shapes are taken out of the set
                    // given to relationship processing so they are not processed twice.
                    SCObjNodeCollection connectLineNodes = MoveConnectLine();

                    connectNodes.AddRange(configModel.UpdateNodeCollection);
                    //The shape to move the line is excluded from the target of relationship processing.
                    connectNodes.RemoveObject(connectLineNodes);

                    //Relationship processing
                    ConnectionsChanged(connectNodes);
                    //Change completed instruction processing
                    ModifyObjects(connectNodes);

                    SetSelectObject(configDiagram.Controller.SelectionList);

                    // The undo step is closed only after the changes and selection are applied,
                    // and is skipped when an error code ends the update early.
                    m_UndoRedoManager.End(configDiagram.GetOperationType());
                }
                finally
                {
                    configModel.EndUpdate();
                    OnCancelActiveTool();
                }
            }
            catch (ExternalNotifyException ex)
            {
                TraceLog.LogPrint(ex);
                DataManager.ErrorMessageManager.ShowExceptionMessage(ex, (int)Define.ERROR_MESSAGE.MSG_NV01_25602, (int)MessageType.ERROR_MSG);
                return;
            }
            finally
            {
                // Runs on every path, including the right-click and error returns, so the menu
                // flag never stays set after a mouse release.
                ShowToolTip(configDiagram.Controller.ConvertToModelCoordinates(new Point(e.X, e.Y)), false);
                CanShowMenu = false;
            }
        }

        /// <summary>
        /// Communication type judgment processing of clear target device
        /// </summary>
        /// <param name="scObject">Base unit object</param>
        /// <param name="scCableObject">SC cable object</param>
        /// <returns>judgment result</returns>
        protected override bool IsTargetClearBuffer(SCObject scObject, SCNetworkCable scCableObject)
        {
            bool ret = false;

            // Only network base units can require a clear; every other object type returns false.
            if (scObject.ObjectType == ObjectType.NETWORK_TYPE_BASE)
            {
                SCNetworkBase scNetworkBaseObj = scObject as SCNetworkBase;
                if (scNetworkBaseObj != null)
                {
                    // SLMP and CSP network bases always require the buffer to be cleared.
                    if (scNetworkBaseObj.NetworkType == NetworkType.SLMP ||
                        scNetworkBaseObj.NetworkType == NetworkType.CSP)
                    {
                        ret = true;
                    }
                }
                // A local MNET/H base needs a clear only when the cable is joined at both ends and
                // the non-network end has option parameters linked to another object.
                if (scNetworkBaseObj.NetworkType == NetworkType.MNET_H_LOCAL &&
                    scCableObject.ObjectID1 != 0 &&
                    scCableObject.ObjectID2 != 0)
                {
                    SCObject scConnectObject = null;
                    short pointIndex = 0;
                    SCObject scNetworkObject = null;
                    SCObject scPairNetworkObject = null;

                    GetObjectForObjectID(scCableObject.ObjectID1, out scNetworkObject);
                    GetObjectForObjectID(scCableObject.ObjectID2, out scPairNetworkObject);

                    // Whichever end is not a network base is used, with that end's point index;
                    // when both ends qualify, the second end wins.
                    if (scNetworkObject.ObjectType != ObjectType.NETWORK_TYPE_BASE)
                    {
                        scConnectObject = scNetworkObject;
                        pointIndex = scCableObject.PointIndex1;
                    }
                    if (scPairNetworkObject.ObjectType != ObjectType.NETWORK_TYPE_BASE)
                    {
                        scConnectObject = scPairNetworkObject;
                        pointIndex = scCableObject.PointIndex2;
                    }
                    SCParameterUnit param = scConnectObject == null ? null : scConnectObject.GetParameterInfo(ParameterType.PARAMETER_TYPE_OPTION, pointIndex) as SCParameterUnit;
                    if (param != null)
                    {
                        if (param.RelatioinObjectID != 0 ||
                            param.RelatioinObjectID2 != 0)
                        {
                            ret = true;
                        }
                    }
                }
            }

            return ret;
        }
    }
}

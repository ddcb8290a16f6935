/*
 * Adds diagram nodes to a slot-based model and keeps groups of connected nodes together while they
 * are placed, moved and copied. The public AppendChildren overload with the out parameter checks
 * bounds, asks QnXControlDiagram for object data, and calls the bool overload to insert the nodes
 * and wire units into base-unit slots. It then remaps the pasted allocation IDs and commits the
 * batch with ModObjects. TrinityCommon takes a UnitResult and dispatches on its mode to private
 * helpers that find, validate, position, move or copy node groups recorded in ConnectedUnitList
 * and ConnectedObjectIDArray. EmphasisSlot is shared state: when it is set, AppendChildren
 * attaches the dropped node to it, and MoveEquippingTrinity refuses to run without it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.Remoting;
using System.ComponentModel;

using Syncfusion.Windows.Forms.Diagram;
using Winforms = Syncfusion.Windows.Forms.Diagram;

using syroBex.Navigator.Config;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.Data;

using syroBex.Navigator.DiagramCommon;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.DiagramCommon.QnXBizServices;

namespace syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap
{
    /// <summary>
    /// Wrapping model component
    /// </summary> 
    public class QnXModel : BaseModel
    {
        /// <summary>
        /// QnX check connection
        /// </summary>
        private QnXCheckConnection m_QnXCheckManager = null;


        /// <summary>
        /// QnX check connection
        /// </summary>
        [Browsable(false)]
        public QnXCheckConnection QnXCheckManager
        {
            // Creates a checker lazily on first read, so this getter never returns null.
            // Initialize sets the field back to null, so the next read after a reset builds a new
            // instance.
            get
            {
                if (m_QnXCheckManager == null)
                {
                    m_QnXCheckManager = new QnXCheckConnection();
                }
                return m_QnXCheckManager;
            }
            set
            {
                // Null is accepted here; it simply clears the field, and the next get then creates
                // a new checker.
                m_QnXCheckManager = value;
                if (m_QnXCheckManager != null)
                {
                    // Gives the checker a back-reference to this model, but only when a checker is
                    // assigned through this setter.
                    m_QnXCheckManager.Model = this;
                }
            }
        }

        /// <summary>
        /// Slots to need highlight
        /// </summary>
        private List<BaseSlot> m_HighlightSlots = null;

        /// <summary>
        /// Slots to need highlight
        /// </summary>
        [Browsable(false)]
        public List<BaseSlot> HighlightSlots
        {
            get
            {
                // Creates an empty list lazily. Initialize and InitHighlightUnitInfo both null the
                // field, so a read after a reset gets a new empty list instead of the old
                // contents.
                if (m_HighlightSlots == null)
                {
                    m_HighlightSlots = new List<BaseSlot>();
                }
                return m_HighlightSlots;
            }
            set
            {
                m_HighlightSlots = value;
            }
        }

        /// <summary>
        /// Slot to need emphasize
        /// </summary>
        private BaseSlot m_EmphasisSlot = null;

        /// <summary>
        /// Slot to need emphasize
        /// </summary>
        [Browsable(false)]
        public BaseSlot EmphasisSlot
        {
            get
            {
                // Not created lazily. Null means no slot is targeted, which AppendChildren,
                // AttachNode and CanMoveEquippingTrinity all test before acting.
                return m_EmphasisSlot;
            }
            set
            {
                m_EmphasisSlot = value;
            }
        }

        /// <summary>
        /// QnX control diagram
        /// </summary>
        private syroBex.Navigator.Config.Interface.Tool.IQnXUserControlDiagram m_QnXControlDiagram;
        /// <summary>
        /// QnX control diagram
        /// </summary>
        [Browsable(false)]
        public syroBex.Navigator.Config.Interface.Tool.IQnXUserControlDiagram QnXControlDiagram
        {
            get
            {
                // Can be null. The AppendChildren overload with the out parameter returns 0 at
                // once in that case, while other members dereference it directly.
                return m_QnXControlDiagram;
            }
            set
            {
                m_QnXControlDiagram = value;
            }
        }

        /// <summary>
        /// Diagram
        /// </summary>
        private QnXDiagram m_QnXDiagram;
        /// <summary>
        /// Diagram
        /// </summary>
        [Browsable(false)]
        public QnXDiagram Diagram
        {
            get
            {
                return m_QnXDiagram;
            }
            set
            {
                m_QnXDiagram = value;
            }
        }

        /// <summary>
        /// Base unit connendtion point
        /// </summary>
        private ConnectionPoint m_BaseUnitPoint = null;

        /// <summary>
        /// Base unit connendtion point
        /// </summary>
        [Browsable(false)]
        public ConnectionPoint BaseUnitPoint
        {
            get
            {
                return m_BaseUnitPoint;
            }
            set
            {
                m_BaseUnitPoint = value;
            }
        }

        /// <summary>
        /// Base unit node
        /// </summary>
        private QnXBaseUnitBitmap m_BaseNode = null;
        /// <summary>
        /// Base unit node
        /// </summary>
        [Browsable(false)]
        public QnXBaseUnitBitmap BaseNode
        {
            get
            {
                return m_BaseNode;
            }
            set
            {
                m_BaseNode = value;
            }
        }

        /// <summary>
        /// Active highlight unit 
        /// </summary>
        private bool m_ActiveHighlightUnit = true;
        /// <summary>
        /// Active highlight unit 
        /// </summary>
        public bool ActiveHighlightUnit { get { return m_ActiveHighlightUnit; } set { m_ActiveHighlightUnit = value; } }

        /// <summary>
        /// default constructor
        /// </summary>
        public QnXModel()
        {
            // Initialize is virtual, so this call runs the override further down, which resets
            // every QnX field after the base state is set up.
            Initialize();
        }

        /// <summary>
        /// constructor with container
        /// </summary>
        /// <param name="container"></param>
        public QnXModel(IContainer container)
            : base(container)
        {
            // Passes the container to the base class first, then resets the QnX state the same way
            // as the default constructor.
            Initialize();
        }

        /// <summary>
        /// Add the specified child nodes to the model
        /// </summary>
        /// <param name="addNodes">adding child nodes</param>
        /// <param name="bInitBiz">Whether to initialize biz services</param>
        /// <returns>result code(0:fail, other:num of added nodes)</returns>
        public override int AppendChildren(Winforms.NodeCollection addNodes, bool bInitBiz)
        {
            // This overload throws on a null collection, while the overload with the out parameter
            // returns 0 for the same input.
            if (null == addNodes)
            {
                throw new ArgumentNullException();
            }

            // With no emphasis slot and outside copy mode, a nonzero CheckAllocateUnitNode result
            // cancels the add, clears highlight state and reports 0. In this class
            // CheckAllocateUnitNode always returns 0, so the branch is only taken when a subclass
            // overrides it.
            if (null == m_EmphasisSlot && !CopyMode && CheckAllocateUnitNode() != 0)
            {
                InitHighlightUnitInfo();
                return 0;
            }

            // When copying with exactly one selected node that is a base unit, any slot selected
            // on that unit (any index other than -1) is cleared before the new nodes are added.
            if (CopyMode && 1 == DiagramIF.Controller.SelectionList.Count)
            {
                Node node = DiagramIF.Controller.SelectionList.First;
                if (node is QnXBaseUnitBitmap)
                {
                    QnXBaseUnitBitmap baseUnit = node as QnXBaseUnitBitmap;
                    if (-1 != baseUnit.SelectedSlotIndex)
                    {
                        baseUnit.ClearSelectedSlot();
                    }
                }
            }

            // iID receives the start ID from AppendChildrenToModel but is not read anywhere else
            // in this method.
            int iID = 0;
            // AppendChildrenToModel inserts the nodes and returns how many went in. All later
            // steps work on every entry of addNodes, so they assume a complete insert.
            int count = AppendChildrenToModel(addNodes, out iID);
            // A partial insert counts as failure. For example, with 3 nodes passed and 2 inserted,
            // highlight state is reset and 0 is returned; the 2 nodes already inserted are not
            // removed here.
            if (count != addNodes.Count)
            {
                InitHighlightUnitInfo();
                return 0;
            }
            // First pass: each shape node that is not a text label has its biz service
            // initialized, its redundant link adjusted, and its unit text updated. Outside copy
            // mode, a base unit also gets its slots wired.
            foreach (Node eachNode in addNodes)
            {
                // biz
                if (eachNode is IBaseShapeIF && !(eachNode is BaseText))  //in base
                {
                    (eachNode as IBaseShapeIF).BizService.InitializeNode(bInitBiz);
                    // Clears the drag flag, hides ports on non-main nodes, and in copy mode points
                    // nodeLinkNode at the matching copy within this same batch.
                    SetRedundantLinkInfo(eachNode, addNodes);
                    // A copied connector gets a Clear connections-changed event aimed at itself,
                    // so its biz service processes its connections as cleared after the paste.
                    if (CopyMode && eachNode is IBaseConnectorIF)
                    {
                        IBaseSinglePartsBizService ibaseSinglePartsBiz = (eachNode as IBaseShapeIF).BizService as IBaseSinglePartsBizService;
                        CollectionExEventArgs arg = new CollectionExEventArgs(eachNode,
                                                                       CollectionExChangeType.Clear, eachNode, 0);
                        ibaseSinglePartsBiz.EventSink_ConnectionsChanged(arg);
                    }
                    UpdateUnitText(eachNode);
                    // Slot wiring happens here only when not copying. In copy mode the slot IDs
                    // still refer to the source objects, so UpdateObjectAllcationInfo does this
                    // after the IDs are remapped.
                    if (!CopyMode)
                    {
                        QnXBaseUnitBitmap baseUnitNode = eachNode as QnXBaseUnitBitmap;
                        if (null != baseUnitNode)
                        {
                            SCBaseUnit scBaseUnit = baseUnitNode.BizService.PartsAttributes.GetObject() as SCBaseUnit;
                            if (null != scBaseUnit)
                            {
                                // Entry i of ObjectIDArrayOfUnit belongs to Slots[i], and 0 marks
                                // an empty slot. For example, [0, 57] skips slot 0 and attaches
                                // the node whose ObjectID is 57 to Slots[1]. The array must not be
                                // longer than Slots.
                                for (int i = 0; i < scBaseUnit.ObjectIDArrayOfUnit.Count; i++)
                                {
                                    if (0 != scBaseUnit.ObjectIDArrayOfUnit[i])
                                    {
                                        // The lookup searches only the nodes in this batch, so a
                                        // unit already in the model that is not being added is not
                                        // attached here.
                                        QnXBitmap node = GetNodeByObjectID(scBaseUnit.ObjectIDArrayOfUnit[i], addNodes) as QnXBitmap;
                                        if (null != node)
                                        {
                                            // The node records its slot and the slot connects to
                                            // the node, so the link is set from both sides.
                                            node.Slot = baseUnitNode.Slots[i];
                                            baseUnitNode.Slots[i].TryConnect(node);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Second pass, run only when bInitBiz is true: every node refreshes itself from its SC
            // object after all nodes have been initialized and wired. Each node that is not a
            // label is cast to IBaseShapeIF without a check.
            if (bInitBiz)
            {
                foreach (Node eachNode in addNodes)
                {
                    if (!(eachNode is BaseText))  //in base
                    {
                        (eachNode as IBaseShapeIF).BizService.UpdateNodeBySCObject();
                    }
                }
            }
            // Redundant copy information is first set on the control diagram for the whole batch,
            // then written back into the nodes. These two calls run even when nothing was copied.
            QnXControlDiagram.SetRedundantCopyInfo(addNodes);
            QnXControlDiagram.UpdateRedundantInfoToNode();

            // Emphasised slot action
            if (null != m_EmphasisSlot)
            {
                // Runs after all nodes are in the model. AttachNode does nothing unless
                // MoveUnitNodes holds exactly one entry.
                AttachNode();
            }

            if (CopyMode)
            {
                // Only after a copy: the grouping state of the pasted nodes is updated.
                UpdateMovedNodeGroupingState(true);
            }
            // Here count equals addNodes.Count, because any other value returned earlier.
            return count;
        }

        /// <summary>
        ///  Add the specified child nodes to the model
        /// </summary>
        /// <param name="addNodes">adding child nodes</param>
        /// <param name="startId">start action ID</param>
        /// <returns>result code(0:fail, other:num of added nodes)</returns>
        public override int AppendChildren(Winforms.NodeCollection addNodes, out int startId)
        {
            // This override always reports a start ID of 0.
            startId = 0;
            // Returns 0 for a missing diagram or collection without setting ModelErrorCode, so
            // callers cannot tell this case from other failures by that code.
            if (null == QnXControlDiagram || null == addNodes)
            {
                return 0;
            }
            int addNum = 0;
            // Cleared first so that an error code left by an earlier call is not reported for this
            // one.
            ModelErrorCode = 0;

            try
            {
                // Check boundary
                foreach (Node eachNode in addNodes)
                {
                    // A single node that fails the boundary check rejects the whole batch with
                    // error 4107, before the model or diagram data change.
                    if (!CheckBoundaryConstrains(eachNode))
                    {
                        ModelErrorCode = 4107;
                        return 0;
                    }
                }

                // Same allocation guard as in the bool overload, checked here before any diagram
                // data is requested.
                if (null == m_EmphasisSlot && !CopyMode && CheckAllocateUnitNode() != 0)
                {
                    InitHighlightUnitInfo();
                    return 0;
                }
                // Seeded with the pair 0→0, so a count of 1 afterwards means GetAddObjectData
                // added no old-to-new ID pairs.
                Dictionary<uint, uint> dictAllcationInfo = new Dictionary<uint, uint>();
                dictAllcationInfo.Add(0, 0);
                // The return value is a status code here, not a node count: any nonzero value
                // aborts with 0.
                addNum = QnXControlDiagram.GetAddObjectData(addNodes, true, dictAllcationInfo);
                if (0 != addNum)
                {
                    return 0;
                }
                // Biz services are not fully initialized on this path (bInitBiz is false). From
                // here on, addNum holds the number of nodes added, or 0.
                addNum = AppendChildren(addNodes, false);
                if (0 != addNum)
                {
                    // The remapping runs only when GetAddObjectData recorded at least one ID pair
                    // beyond the seed entry.
                    if (1 != dictAllcationInfo.Count)
                    {
                        UpdateObjectAllcationInfo(addNodes, dictAllcationInfo);
                    }
                    // ModObjects commits the changed objects. A nonzero result returns 0, although
                    // the nodes have already been inserted into the model.
                    if (0 != QnXControlDiagram.ModObjects(addNodes))
                    {
                        return 0;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in this sequence is shown with message ID 23938, and the call
                // reports 0 nodes added.
                ErrorManager.ShowExceptionMessage(ex, 23938, 1);
                addNum = 0;
            }
            return addNum;
        }

        /// <summary>
        /// Initialize
        /// </summary>
        public override void Initialize()
        {
            // The base state is reset first, then every QnX reference is cleared. The lazy
            // properties recreate the checker and the highlight list the next time they are read.
            // ActiveHighlightUnit is not reset here.
            base.Initialize();
            m_QnXCheckManager = null;
            m_HighlightSlots = null;
            m_EmphasisSlot = null;
            m_QnXControlDiagram = null;
            m_QnXDiagram = null;
            m_BaseUnitPoint = null;
            m_BaseNode = null;

        }

        /// <summary>
        /// Attach node to emphasis slot
        /// </summary>
        public override void AttachNode()
        {
            // With no target slot there is nothing to attach to.
            if (null == m_EmphasisSlot)
            {
                return;
            }
            // Attaching requires exactly one moved entry. That entry is either a grouped
            // NodeCollection or a single Node, and both are flattened into tempNodes.
            if (MoveUnitNodes.Count != 1)
            {
                return;
            }
            Dictionary<ConnectionPoint, EndPoint> dictConnection = new Dictionary<ConnectionPoint, EndPoint>();
            NodeCollection tempNodes = new NodeCollection();
            if (MoveUnitNodes[0] is NodeCollection)
            {
                tempNodes.AddRange(MoveUnitNodes[0] as NodeCollection);
            }
            else
            {
                tempNodes.Add(MoveUnitNodes[0] as Node);
            }
            // Connections recorded by AttachToSingleNode are restored with TryConnect after the
            // node has been pinned to the slot and reinserted.
            AttachToSingleNode(tempNodes, ref dictConnection);
            foreach (ConnectionPoint eachPoint in dictConnection.Keys)
            {
                eachPoint.TryConnect(dictConnection[eachPoint]);
            }
            // The selection is replaced by the attached nodes, so the user sees the result of the
            // drop selected.
            DiagramIF.Controller.SelectionList.Clear();
            DiagramIF.Controller.SelectionList.AddRange(tempNodes);
        }

        /// <summary>
        /// Attach single Node
        /// </summary>
        /// <param name="moveNodes">moved nodes</param>
        /// <param name="dictConnection">connection info</param>
        protected override void AttachToSingleNode(Winforms.NodeCollection moveNodes, ref Dictionary<Winforms.ConnectionPoint, Winforms.EndPoint> dictConnection)
        {
            // Only moveNodes[0] is pinned and reinserted. Other nodes in the collection keep their
            // place but are still selected by AttachNode.
            if (null == moveNodes)
            {
                return;
            }
            foreach (ConnectionPoint eachPoint in moveNodes[0].Ports)
            {
                // Only ports with exactly one connection are recorded. Ports with no connection or
                // with several are not restored afterwards.
                if (1 == eachPoint.Connections.Count)
                {
                    dictConnection.Add(eachPoint, eachPoint.Connections[0]);
                }
            }
            // Moves the node's pin point onto the emphasis slot, then inserts it at the z-order of
            // the slot's container.
            UtilitiesManager.SetPinPointToSlot(moveNodes[0], m_EmphasisSlot);
            int parent = m_EmphasisSlot.Container.ZOrder;
            InsertChild(moveNodes[0], parent, true);
        }

        /// <summary>
        /// Check allocate unit node state
        /// </summary>
        /// <returns>result code(0:success)</returns>
        public override int CheckAllocateUnitNode()
        {
            // Always reports success (0) in this class, so the allocation guards in both
            // AppendChildren overloads never fire unless this is overridden.
            return 0;
        }

        /// <summary>
        /// Detach slot node
        /// </summary>
        public override void DetachNode()
        {

        }

        /// <summary>
        /// Recreate group
        /// </summary>
        /// <param name="bDelete">Whether to delete Group</param>
        public override void ReCreateGroups(bool bDelete)
        {

        }

        /// <summary>
        /// Init highlight unit
        /// </summary>
        public override void InitHighlightUnitInfo()
        {
            // Every failure path in AppendChildren calls this, so a rejected add leaves no slot
            // targeted and no highlight list.
            base.InitHighlightUnitInfo();
            m_HighlightSlots = null;
            m_EmphasisSlot = null;
        }

        /// <summary>
        /// Determine whether is base node
        /// </summary>
        /// <param name="node">target node</param>
        /// <returns>result(true:base node, false:nonbase node)</returns>
        public bool IsBaseNode(QnXBaseUnitBitmap node)
        {
            // Null input returns false.
            bool bIsBaseNode = false;
            if (null != node)
            {
                // The biz service is cast through object to QnXPartsBaseUnit, so a node whose
                // service is of another type throws InvalidCastException. A base-unit type of 0
                // counts as a base node.
                if (0 == ((QnXPartsBaseUnit)(object)node.BizService).GetBaseUnitType())
                {
                    bIsBaseNode = true;
                }
            }
            return bIsBaseNode;
        }

        /// <summary>
        /// Update object allocation info
        /// </summary>
        /// <param name="pasteNodes">pasteNodes</param>
        /// <param name="dictAllcationInfo">allocation info</param>
        public virtual void UpdateObjectAllcationInfo(NodeCollection pasteNodes, Dictionary<uint, uint> dictAllcationInfo)
        {
            // Remaps pasted slot allocations from old object IDs to new ones, using the pairs
            // produced by GetAddObjectData.
            if (null == pasteNodes || null == dictAllcationInfo)
            {
                throw new ArgumentNullException();
            }
            // Holds units already wired through a pasted base unit, so they are not processed
            // again later as standalone units. This works only when the base unit comes before its
            // units in pasteNodes; a unit that comes first goes through the standalone branch.
            NodeCollection nodesLinked = new NodeCollection();
            for (int iCount = 0; iCount < pasteNodes.Count; iCount++)
            {
                if (!nodesLinked.Contains(pasteNodes[iCount]))
                {
                    QnXBaseUnitBitmap baseUnitNode = pasteNodes[iCount] as QnXBaseUnitBitmap;
                    if (null == baseUnitNode)
                    {
                        QnXBitmap node = pasteNodes[iCount] as QnXBitmap;
                        if (null != node)
                        {
                            SCUnit scUnit = node.BizService.PartsAttributes.GetObject() as SCUnit;
                            // The application type only decides which error message text is used
                            // for an unallocated unit.
                            long appType = QnXControlDiagram.GetAppType();
                            if (null != scUnit)
                            {
                                // Not allocated unit can't be paste
                                // Update scunit info 
                                if (0 != scUnit.ObjectIDOfBaseUnit)
                                {
                                    // The unit's base unit was not in the paste, so the unit is
                                    // detached: base ID and slot number go to 0, and an error is
                                    // recorded with a message chosen by application type.
                                    if (!dictAllcationInfo.ContainsKey(scUnit.ObjectIDOfBaseUnit))
                                    {
                                        scUnit.ObjectIDOfBaseUnit = 0;
                                        scUnit.SlotNumber = 0;
                                        scUnit.ErrCode = 1;
                                        scUnit.ErrMessage = MSGResources.IDS_ERR_ALLOCATION_UNIT_UNALLOCATED;
                                        if ((UInt32)MSFDefServiceMgr.APPTYPE_GXW3 == appType)
                                        {
                                            scUnit.ErrMessage = MSGResources.IDS_ERR_ALLOCATION_UNIT_UNALLOCATED_GXW3;
                                        }
                                    }
                                    else
                                    {
                                        // Maps the old base ID to the new one. For example, with
                                        // pairs {0:0, 12:40}, a base ID of 12 becomes 40.
                                        scUnit.ObjectIDOfBaseUnit = dictAllcationInfo[scUnit.ObjectIDOfBaseUnit];
                                    }
                                }
                                else
                                {
                                    // A unit that had no base unit to begin with (ID 0) is also
                                    // marked with error 1. Its other fields are left as they are.
                                    scUnit.ErrCode = 1;
                                    scUnit.ErrMessage = MSGResources.IDS_ERR_ALLOCATION_UNIT_UNALLOCATED;
                                    if ((UInt32)MSFDefServiceMgr.APPTYPE_GXW3 == appType)
                                    {
                                        scUnit.ErrMessage = MSGResources.IDS_ERR_ALLOCATION_UNIT_UNALLOCATED_GXW3;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Base-unit branch: each nonzero slot entry is either emptied or remapped.
                        SCBaseUnit scBaseUnit = baseUnitNode.BizService.PartsAttributes.GetObject() as SCBaseUnit;
                        if (null != scBaseUnit)
                        {
                            for (int i = 0; i < scBaseUnit.ObjectIDArrayOfUnit.Count; i++)
                            {
                                if (0 != scBaseUnit.ObjectIDArrayOfUnit[i])
                                {
                                    // A unit that was not pasted with its base leaves that slot
                                    // empty in the copy.
                                    if (!dictAllcationInfo.ContainsKey(scBaseUnit.ObjectIDArrayOfUnit[i]))
                                    {
                                        // the allocated unit is not in dictionary，can not paste unit. allocated unit is emply.
                                        scBaseUnit.ObjectIDArrayOfUnit[i] = 0;
                                    }
                                    else
                                    {
                                        // The entry is rewritten to the new ID before the lookup,
                                        // so the lookup expects the pasted nodes to already carry
                                        // their new ObjectIDs.
                                        scBaseUnit.ObjectIDArrayOfUnit[i] = dictAllcationInfo[scBaseUnit.ObjectIDArrayOfUnit[i]];
                                        // The found unit is pointed back at the base's current
                                        // ObjectID, placed in Slots[i] from both sides, and added
                                        // to nodesLinked so the loop skips it later.
                                        QnXBitmap node = GetNodeByObjectID(scBaseUnit.ObjectIDArrayOfUnit[i], pasteNodes) as QnXBitmap;
                                        if (null != node)
                                        {
                                            (node.BizService.PartsAttributes.GetObject() as SCUnit).ObjectIDOfBaseUnit = scBaseUnit.ObjectID;
                                            node.Slot = baseUnitNode.Slots[i];
                                            baseUnitNode.Slots[i].TryConnect(node);
                                            nodesLinked.Add(node);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Trinity action dispatch method
        /// </summary>
        /// <param name="unitListData">target data</param>
        /// <returns>method result</returns>
        public int TrinityCommon(ref UnitResult unitListData)
        {
            // Dispatches on m_eMode, and every result is written back into unitListData. Most
            // modes do nothing when m_nSelectNodes is null or empty. Any exception is swallowed,
            // which can leave unitListData partly updated.
            try
            {
                switch (unitListData.m_eMode)
                {
                    case KindMode.GetRelateNodesOfTrinityObject:
                        if (unitListData.m_nSelectNodes != null && unitListData.m_nSelectNodes.Count != 0)
                        {
                            // Passes m_bFlag through as includeTextName, so the caller decides
                            // whether paired text labels are included in m_nInNodes.
                            unitListData.m_nInNodes = GetRelateNodesOfTrinityObject<NodeCollection>(unitListData.m_nSelectNodes, unitListData.m_bFlag);
                        }
                        break;
                    case KindMode.ExistTrinityInCollection:
                        if (unitListData.m_nSelectNodes != null && unitListData.m_nSelectNodes.Count != 0)
                        {
                            unitListData.m_bFlag = ExistTrinityInCollection(unitListData.m_nSelectNodes);
                        }
                        break;
                    case KindMode.SetRelateObjectIDOfTrinityObject:
                        if (unitListData.m_nSelectNodes != null && unitListData.m_nSelectNodes.Count != 0)
                        {
                            SetRelateObjectIDOfTrinityObject<NodeCollection>(unitListData.m_nSelectNodes);
                        }
                        break;
                    // Needs no selection; only the unit and robot keys and the object name are
                    // read.
                    case KindMode.SetDefault:
                        SetDefault(ref unitListData);
                        break;
                    case KindMode.SetTrinityMidPoint:
                        if (unitListData.m_nSelectNodes != null && unitListData.m_nSelectNodes.Count != 0)
                        {
                            SetTrinityMidPoint(unitListData.m_nSelectNodes, unitListData.m_pPointMouse, unitListData.m_bDragFlag);
                        }
                        break;
                    case KindMode.MoveEquippingTrinity:
                        if (unitListData.m_nSelectNodes != null && unitListData.m_nSelectNodes.Count != 0)
                        {
                            MoveEquippingTrinity(ref unitListData);
                        }
                        break;
                    // Uses the controller's current selection instead of m_nSelectNodes.
                    case KindMode.CopyTrinityObjects:
                        unitListData.m_nInNodes = CopyTrinityObjects();
                        break;
                    // This mode reads m_listNode, whose entries may be single nodes or
                    // NodeCollections, and returns both a flag and an index.
                    case KindMode.IsExistTrinityObjectInMultiSelectedNodes:
                        if (unitListData.m_listNode != null && unitListData.m_listNode.Count != 0)
                        {
                            int index = -1;
                            unitListData.m_bFlag = IsExistTrinityObjectInMultiSelectedNodes(unitListData.m_listNode, out index);
                            unitListData.m_iIndex = index;
                        }
                        break;
                    case KindMode.GetTrinityObjectForMove:
                        if (unitListData.m_nSelectNodes != null && unitListData.m_nSelectNodes.Count != 0)
                        {
                            GetTrinityObjectForMove(ref unitListData);
                        }
                        break;
                    case KindMode.None:
                        break;
                }
            }
            catch { }
            // Always returns 0, whatever the mode and even after an exception, so callers must
            // read their results from unitListData.
            return 0;
        }

        /// <summary>
        /// Gets the relate nodes of trinity object.
        /// </summary> 
        /// <param name="selectedNode">selected node, firstNode or NodeCollection</param>
        /// <returns>the graphics nodes concerned along with the specified nodes or via the connections</returns>
        private NodeCollection GetRelateNodesOfTrinityObject<T>(T selectedNode, bool includeTextName)
        {
            // Builds the nodes that belong with the given node or nodes, by intersecting the
            // current connection walk with the partner IDs recorded for each node.
            Node curNonTextNode = null;
            Dictionary<uint, List<uint>> idArray = null;
            List<uint> idListOfNeedConnect = null;
            List<uint> nodeOriginalIDList = null;
            List<Node> nodeListNeedConnect = null;

            NodeCollection tempNodes = new NodeCollection();
            NodeCollection targetNodes;
            // T is expected to be a Node or a NodeCollection; a single Node is wrapped so the loop
            // below handles both cases the same way.
            if (selectedNode is Node)
            {
                targetNodes = new NodeCollection();
                targetNodes.Add(selectedNode as Node);
            }
            else
            {
                targetNodes = selectedNode as NodeCollection;
            }

            foreach (Node eachNode in targetNodes)
            {
                // A text label is replaced by the shape it labels, because only shapes carry
                // connection data.
                curNonTextNode = (eachNode is BaseText) ? (eachNode as BaseText).Pair : eachNode;
                // ConnectedObjectIDArray is keyed by a node's own object ID and lists the IDs of
                // the nodes it was paired with. A null array means the node is not part of such a
                // group.
                idArray = (curNonTextNode as IBaseShapeIF).BizService.PartsAttributes.SpecificUnitInfo.ConnectedObjectIDArray;
                if (idArray != null)
                {
                    uint curNodeOriginalID = (curNonTextNode as IBaseShapeIF).BizService.PartsAttributes.GetObject().ObjectID;
                    // No entry exists yet for this node, so one is computed from its current
                    // connections and the array is read again.
                    if (!idArray.ContainsKey(curNodeOriginalID))
                    {
                        SetRelateObjectIDOfTrinityObject<Node>(curNonTextNode);
                        idArray = (curNonTextNode as IBaseShapeIF).BizService.PartsAttributes.SpecificUnitInfo.ConnectedObjectIDArray;
                    }
                    // The two output lists are parallel: index i of the IDs belongs to node i.
                    GetCombinationNodesOfTrinityObject(curNonTextNode, out nodeOriginalIDList, out nodeListNeedConnect);
                    // Nothing is collected unless the walk found at least two connected nodes, for
                    // example a connector and the node at its far end.
                    if (nodeOriginalIDList.Count >= 2 && nodeListNeedConnect.Count >= 2)
                    {
                        idListOfNeedConnect = idArray[curNodeOriginalID];
                        for (int i = 0; i < nodeOriginalIDList.Count; i++)
                        {
                            // Only nodes whose ID was recorded when the group was formed are
                            // included; nodes that are connected now but were not recorded are
                            // skipped.
                            if (idListOfNeedConnect.Contains(nodeOriginalIDList[i]))
                            {
                                tempNodes.Add(nodeListNeedConnect[i]);
                            }
                            // This label check sits outside the ID check above, so every walked
                            // node's Pair label is added when includeTextName is true, whether or
                            // not that node was included.
                            if (includeTextName)
                            {
                                if ((nodeListNeedConnect[i] is IBasePartsShapeIF) && (nodeListNeedConnect[i] as IBasePartsShapeIF).Pair != null)
                                {
                                    tempNodes.Add((nodeListNeedConnect[i] as IBasePartsShapeIF).Pair);
                                }
                            }
                        }
                    }
                }
            }

            return tempNodes;
        }

        /// <summary>
        /// Exists the trinity in target nodes.
        /// </summary>
        /// <param name="targetNodes">target nodes</param>
        /// <returns>true, exist trinity</returns>
        private bool ExistTrinityInCollection(NodeCollection targetNodes)
        {
            // Returns true at the first node with a non-empty ConnectedUnitList. An empty
            // collection returns false.
            foreach (Node eachNode in targetNodes)
            {
                if (IsNodeOfTrinity(eachNode))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Determines whether the specified target node is  trinity.
        /// </summary> 
        /// <param name="targetNode">target node</param>
        private bool IsNodeOfTrinity(Node targetNode)
        {
            // Membership depends only on ConnectedUnitList having at least one entry, not on any
            // current connection.
            if (null == targetNode)
            {
                return false;
            }

            List<uint> unitList = null;
            // The node is cast to IBaseShapeIF without a check, so any node passed here must
            // implement it.
            unitList = (targetNode as IBaseShapeIF).BizService.PartsAttributes.SpecificUnitInfo.ConnectedUnitList;
            if (null == unitList || unitList.Count < 1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets the relate object ID of target Trinity Target.
        /// </summary>
        /// <param name="targetNodes">targetNodes</param>
        private void SetRelateObjectIDOfTrinityObject<T>(T targetNodes)
        {
            // Records, for each valid node, the IDs of the nodes it is connected to right now,
            // keyed by the node's own ObjectID.
            if (null == targetNodes)
            {
                return;
            }

            Dictionary<uint, List<uint>> idArray = null;
            List<uint> trinityObjList = null;
            List<Node> clbMainAndSubConnectingNodes = null;
            NodeCollection targetAllNodes;
            // The same Node-or-collection normalization as in GetRelateNodesOfTrinityObject.
            if (targetNodes is Node)
            {
                targetAllNodes = new NodeCollection();
                targetAllNodes.Add(targetNodes as Node);
            }
            else
            {
                targetAllNodes = targetNodes as NodeCollection;
            }
            foreach (Node eachNode in targetAllNodes)
            {
                // Text labels are skipped, and so are nodes whose ConnectedUnitList is empty.
                if (IsNodeOfTrinity(eachNode) && !(eachNode is BaseText))
                {
                    // Get ConnectedObjectIDArray
                    idArray = (eachNode as IBaseShapeIF).BizService.PartsAttributes.SpecificUnitInfo.ConnectedObjectIDArray;
                    if (idArray != null)
                    {
                        // Pairings are recorded only for nodes whose required ports or ends are
                        // actually connected.
                        if (IsValidTrinityNode(eachNode))
                        {
                            //Get Original Objects ID of nodes that triniy object connecting on robot diagram
                            uint targetNodeOriginalObjectID = (eachNode as IBaseShapeIF).BizService.PartsAttributes.GetObject().ObjectID;
                            // An existing entry is never overwritten, so the first recorded
                            // pairing stays until SetDefault replaces the dictionary.
                            if (!idArray.ContainsKey(targetNodeOriginalObjectID))
                            {
                                trinityObjList = null;
                                clbMainAndSubConnectingNodes = null;

                                // The IDs from the current connection walk become the recorded
                                // partner list for this node.
                                GetCombinationNodesOfTrinityObject(eachNode, out trinityObjList, out clbMainAndSubConnectingNodes);

                                // Set ConnectedObjectIDArray
                                (eachNode as IBaseShapeIF).BizService.PartsAttributes.SpecificUnitInfo.ConnectedObjectIDArray.Add(targetNodeOriginalObjectID, trinityObjList);

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Determines whether [is valid trinity node] [the specified node].
        /// </summary>
        /// <param name="node">The node.</param>
        /// <returns>
        ///   <c>true</c> if [is valid trinity node] [the specified node]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsValidTrinityNode(Node node)
        {
            // Any exception during the checks, such as a node with no ports, is treated as
            // invalid.
            try
            {
                SCObject scObject = (node as IBaseShapeIF).BizService.PartsAttributes.SCObject;
                if (scObject == null)
                {
                    return false;
                }
                // Starts valid only when a ConnectedObjectIDArray exists.
                bool isValidNode = (node as IBaseShapeIF).BizService.PartsAttributes.SpecificUnitInfo.ConnectedObjectIDArray != null;
                // An equipping unit or robot needs its first port to be a BaseConnectionPoint with
                // at least one connection.
                if (scObject.ObjectType == ObjectType.EQUIPPING_UNIT || scObject.ObjectType == ObjectType.EQUIPPING_ROBOT)
                {
                    isValidNode = isValidNode && node.Ports[0].Connections.Count > 0;
                    isValidNode = isValidNode && node.Ports[0] is BaseConnectionPoint;
                }
                else if (node is BaseOrthogonalConnector)
                {
                    // A connector is valid only when both its head and tail are attached to ports.
                    BaseOrthogonalConnector bo_node = node as BaseOrthogonalConnector;
                    isValidNode = isValidNode && (bo_node.HeadEndPoint != null && bo_node.HeadEndPoint.Port != null);
                    isValidNode = isValidNode && (bo_node.TailEndPoint != null && bo_node.TailEndPoint.Port != null);
                }
                else
                {
                    // Any other object type is never valid.
                    isValidNode = false;
                }
                return isValidNode;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Sets the trinity mid point.
        /// </summary>
        /// <param name="targetNodes">target nodes</param>
        /// <param name="mousePoint">The mouse point.</param>
        /// <param name="isDragEnter">isDragEnter</param>
        private void SetTrinityMidPoint(NodeCollection targetNodes, PointF mousePoint, bool isDragEnter)
        {
            // Does nothing unless at least one node in the set is a group member.
            if (!ExistTrinityInCollection(targetNodes))
            {
                return;
            }
            Node baseNode = null;
            Node midConnector = null;
            Node lowerNode = null;

            // Labels are ignored. A connector becomes the middle link, the first node in the
            // collection is the base, and any other node is the lower node. If several nodes match
            // a role, the last one wins.
            foreach (Node eachNode in targetNodes)
            {
                if (!(eachNode is BaseText))
                {
                    if (eachNode is BaseOrthogonalConnector)
                    {
                        midConnector = eachNode;
                    }
                    else if (eachNode == targetNodes.First)
                    {
                        baseNode = eachNode;
                    }
                    else
                    {
                        lowerNode = eachNode;
                    }
                }
            }

            PointF baseNodePos = new PointF();

            // On drag enter the base follows the mouse, adjusted by GetNodePinpoint. Otherwise the
            // base keeps its local position and the mouse point is snapped to the grid.
            if (isDragEnter)
            {
                baseNodePos = mousePoint;
                QnXControlDiagram.GetNodePinpoint(baseNode, ref baseNodePos);
            }
            else
            {
                baseNodePos = QnXControlDiagram.GetLocalPoint(baseNode);
                mousePoint = QnXControlDiagram.GetNearestGridPoint(mousePoint, true, true);
            }
            (baseNode as IUnitIndependent).SetPinPoint((PointF)(baseNodePos), MeasureUnits.Pixel);

            SizeF baseNodeOffset = (baseNode as IUnitIndependent).GetPinPointOffset(MeasureUnits.Pixel);
            SizeF lowerOffset = (lowerNode as IUnitIndependent).GetPinPointOffset(MeasureUnits.Pixel);
            // The lower node is placed below the mouse point. For example, mouse Y 100, base pin
            // offset height 20 and lower offset height 10 give 100 + 40 + 48 + 10 = 198, at 8
            // pixels right of the base X.
            decimal lowerYPoint = Convert.ToDecimal(mousePoint.Y) + Convert.ToDecimal(baseNodeOffset.Height * 2) + 48 + Convert.ToDecimal(lowerOffset.Height);
            PointF lowerPos = new PointF(baseNodePos.X + 8, (float)lowerYPoint);
            (lowerNode as IUnitIndependent).SetPinPoint((PointF)(lowerPos), MeasureUnits.Pixel);

            BaseConnectionPoint bottomPortBase = baseNode.Ports[0] as BaseConnectionPoint;
            BaseConnectionPoint bottomPortLower = lowerNode.Ports[0] as BaseConnectionPoint;
            PointF posPortBase = new PointF();
            PointF posPortLower = new PointF();
            // Both bottom ports are converted to model coordinates so the middle connector can be
            // centred between them.
            posPortBase = bottomPortBase.Container.ConvertToModelCoordinates(bottomPortBase.GetPosition());
            posPortLower = bottomPortLower.Container.ConvertToModelCoordinates(bottomPortLower.GetPosition());
            // The midpoint of the two ports. For example, a base port at (10, 50) and a lower port
            // at (18, 150) place the connector's pin at (14, 100).
            decimal midConYPoint = (decimal)posPortBase.Y + ((decimal)posPortLower.Y - (decimal)posPortBase.Y) / 2.0M;
            decimal midConXPoint = ((decimal)posPortBase.X + (decimal)posPortLower.X) / 2.0M;
            PointF midConPinpoint = new PointF((float)midConXPoint, (float)midConYPoint);
            (midConnector as IUnitIndependent).SetPinPoint((PointF)(midConPinpoint), MeasureUnits.Pixel);
            // Only on drag enter: nodes are named from their shared text, the lower port is joined
            // to the connector's tail and the base port to its head.
            if (isDragEnter)
            {
                baseNode.Name = (baseNode as IBaseShapeIF).BizService.PartsAttributes.SharedUnitInfo.Text;
                lowerNode.Name = (lowerNode as IBaseShapeIF).BizService.PartsAttributes.SharedUnitInfo.Text;
                bottomPortBase = baseNode.Ports[0] as BaseConnectionPoint;
                bottomPortLower = lowerNode.Ports[0] as BaseConnectionPoint;
                bottomPortLower.TryConnect((midConnector as BaseOrthogonalConnector).TailEndPoint);
                bottomPortBase.TryConnect((midConnector as BaseOrthogonalConnector).HeadEndPoint);
            }
        }

        /// <summary>
        /// Moves the equipping trinity.
        /// </summary>
        /// <param name="unitResult"></param>
        private void MoveEquippingTrinity(ref UnitResult unitResult)
        {

            // When dragging, the base is the first node of m_nInNodes and its current pin is the
            // drop point. Otherwise the base is the first selected node and the mouse point is the
            // drop point.
            NodeCollection targetNodes = unitResult.m_nSelectNodes;
            Node baseNode;
            PointF dropPointMouse;
            if (unitResult.m_bDragFlag)
            {
                baseNode = unitResult.m_nInNodes.First;
                dropPointMouse = baseNode.PinPoint;
            }
            else
            {
                baseNode = targetNodes.First;
                dropPointMouse = unitResult.m_pPointMouse;
            }

            // Defaults: the move counts as allowed and no view update is requested until the nodes
            // have actually moved.
            unitResult.m_bFlag = true;
            unitResult.m_bViewUpadateFlg = false;

            uint errorCode = 0;
            if (!CanMoveEquippingTrinity(targetNodes, baseNode, dropPointMouse, out errorCode))
            {
                // Only a boundary refusal (4107) marks the move as not allowed. Other refusals
                // return with m_bFlag still true and no view update.
                if (errorCode == 4107)
                {
                    unitResult.m_bFlag = false;
                }
                return;
            }
            // The translation runs inside BeginUpdate and EndUpdate, with the selection cleared so
            // that it can be rebuilt once the nodes have moved.
            BeginUpdate();
            DiagramIF.Controller.SelectionList.Clear();

            SizeF distantToMove = GetDistanceToMoveTrinityIntoEmphasisSlot(baseNode, dropPointMouse, EmphasisSlot);

            foreach (Node eachNode in targetNodes)
            {
                // Every node except the base node and text labels is shifted by the same offset.
                // The base node itself is not moved here.
                if (eachNode != baseNode && !(eachNode is BaseText))
                {
                    eachNode.Translate(distantToMove.Width, distantToMove.Height);
                }
            }
            DiagramIF.Controller.SelectionList.AddRange(targetNodes);

            EndUpdate();
            // Set only after EndUpdate, to tell the caller to refresh the view.
            unitResult.m_bViewUpadateFlg = true;
        }

        /// <summary>
        /// Determines whether this instance can move equipping trinity.
        /// </summary>
        /// <param name="trinityNodes">trinity nodes</param>
        /// <param name="trinityBaseNode">trinityBaseNode</param>
        /// <param name="trinityBaseNodePos">trinityBaseNodePos</param>
        /// <param name="errorCode">error code</param>
        /// <returns>
        ///   <c>true</c> if this instance can move equipping trinity; otherwise, <c>false</c>.
        /// </returns>
        private bool CanMoveEquippingTrinity(NodeCollection trinityNodes, Node trinityBaseNode, PointF trinityBaseNodePos, out uint errorCode)
        {

            errorCode = 0;
            // Refused with error code 0 when the set is empty, when a nonzero model error is
            // pending, or when no slot is targeted. The && binds before ||, so the error test is a
            // single condition.
            if (trinityNodes.Count < 1 || ErrorCode != null && ErrorCode.ErrorCode != 0 || EmphasisSlot == null)
            {
                return false;
            }
            if (!ExistTrinityInCollection(trinityNodes))
            {
                return false;
            }

            // The offset is the one MoveEquippingTrinity would apply. Each node except the
            // collection's first node and labels must stay inside LogicalSize after it.
            SizeF distantToMove = GetDistanceToMoveTrinityIntoEmphasisSlot(trinityBaseNode, trinityBaseNodePos, EmphasisSlot);
            foreach (Node eachNode in trinityNodes)
            {
                if (eachNode != trinityNodes.First && !(eachNode is BaseText) && !IsNodeOfTrinityInsideSlotOfBaseCase(eachNode, distantToMove, LogicalSize))
                {
                    errorCode = 4107;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Gets the distance to move trinity into emphasis slot.
        /// </summary> 
        /// <param name="trinityBaseNode">The trinity base node.</param>
        /// <param name="trinityBaseNodePos">The trinity base node POS.</param>
        /// <param name="emphasisSlot">The emphasis slot.</param>
        /// <returns>Distance to move</returns>
        private SizeF GetDistanceToMoveTrinityIntoEmphasisSlot(Node trinityBaseNode, PointF trinityBaseNodePos, BaseSlot emphasisSlot)
        {
            // ObjectSize is the base node's full size, so subtracting half of it turns the centre
            // position into its top-left corner.
            SizeF baseNodeSize = (trinityBaseNode as IBaseShapeIF).BizService.PartsAttributes.GetObject().ObjectSize;
            PointF globalLocationOfBaseTopLeft = new PointF();
            globalLocationOfBaseTopLeft.X = trinityBaseNodePos.X - baseNodeSize.Width / 2;
            globalLocationOfBaseTopLeft.Y = trinityBaseNodePos.Y - baseNodeSize.Height / 2;

            // The slot position is offset by the top-left of its base unit (pin point minus half
            // size). When the slot's container is not a base unit, the offset stays at zero.
            PointF globalLocationOfSlotCenter = emphasisSlot.GetPosition();
            QnXBaseUnitBitmap baseUnitNode = emphasisSlot.Container as QnXBaseUnitBitmap;
            PointF offsetFromBaseEntityToBasePartsTopLeft = new PointF();
            if (baseUnitNode != null)
            {
                offsetFromBaseEntityToBasePartsTopLeft.X = baseUnitNode.PinPoint.X - baseUnitNode.BizService.PartsAttributes.SCObject.ObjectSize.Width / 2;
                offsetFromBaseEntityToBasePartsTopLeft.Y = baseUnitNode.PinPoint.Y - baseUnitNode.BizService.PartsAttributes.SCObject.ObjectSize.Height / 2;
            }
            // For example, a base at (100, 100) sized (40, 20) has its top-left at (80, 90). A
            // slot at (10, 5) on a base unit pinned at (200, 150) sized (100, 60) gives an offset
            // of (150, 120), so the distance is (10+150-80, 5+120-90) = (80, 35).
            return new SizeF
            {
                Height = globalLocationOfSlotCenter.Y + offsetFromBaseEntityToBasePartsTopLeft.Y - globalLocationOfBaseTopLeft.Y,
                Width = globalLocationOfSlotCenter.X + offsetFromBaseEntityToBasePartsTopLeft.X - globalLocationOfBaseTopLeft.X
            };
        }

        /// <summary>
        /// Determines whether [is node of trinity inside slot of base case] [the specified target node].
        /// </summary>
        /// <param name="targetNode">The target node.</param>
        /// <param name="distanceToMove">The distance to move.</param>
        /// <param name="displaySize">Size of the display.</param>
        /// <returns>
        ///   <c>true</c> if [is node of trinity inside slot of base case] [the specified target node]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsNodeOfTrinityInsideSlotOfBaseCase(Node targetNode, SizeF distanceToMove, SizeF displaySize)
        {
            // The shifted bounding rectangle must stay within 0 to the width and 0 to the height;
            // touching an edge is allowed. For example, a right edge of 190 shifted by 80 is 270,
            // which exceeds a width of 250 and returns false.
            if (targetNode.BoundingRectangle.Left + distanceToMove.Width < 0 ||
                targetNode.BoundingRectangle.Right + distanceToMove.Width > displaySize.Width ||
                targetNode.BoundingRectangle.Top + distanceToMove.Height < 0 ||
                targetNode.BoundingRectangle.Bottom + distanceToMove.Height > displaySize.Height)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies the trinity objects.
        /// </summary>
        /// <returns>copied trinity objs</returns>
        private NodeCollection CopyTrinityObjects()
        {
            // Works on the controller's live selection, which is changed in place below.
            NodeCollection selectedNodes = DiagramIF.Controller.SelectionList;
            if (selectedNodes == null)
            {
                return new NodeCollection();
            }

            NodeCollection inNodes = new NodeCollection();
            Node tmp;
            BaseNodeCollection clearUnitNeedAddedInSelectNodes = new BaseNodeCollection();
            foreach (Node eachNode in selectedNodes)
            {
                tmp = eachNode;
                // A selected label stands in for its paired shape.
                if (tmp is BaseText)
                {
                    tmp = (eachNode as BaseText).Pair;
                }
                if (this.IsNodeOfTrinity(tmp))
                {
                    // The group includes the node itself, and only members that are neither
                    // already selected nor already queued are kept.
                    NodeCollection nodes = GetRelateNodesOfTrinityObject<Node>(tmp, false);
                    nodes.Add(tmp);
                    foreach (Node tmpNode in nodes)
                    {
                        if (!selectedNodes.Contains(tmpNode) && !clearUnitNeedAddedInSelectNodes.Contains(tmpNode))
                        {
                            clearUnitNeedAddedInSelectNodes.Add(tmpNode);
                        }
                    }
                }
            }
            // Extra members are sorted by SCObjectCompareUnit before they are appended, so the
            // selection grows in that order.
            IComparer myComparer = new SCObjectCompareUnit();
            clearUnitNeedAddedInSelectNodes.Sort(myComparer);
            // When extras exist, inNodes keeps a snapshot of the original selection, then the
            // extras are added to the selection with QuietMode on during the change.
            if (clearUnitNeedAddedInSelectNodes.Count > 0)
            {
                selectedNodes.QuietMode = true;
                inNodes.AddRange(selectedNodes);
                selectedNodes.AddRange(clearUnitNeedAddedInSelectNodes);
                selectedNodes.QuietMode = false;
            }
            // Returns the original selection when members were added, and an empty collection when
            // none were.
            return inNodes;
        }

        /// <summary>
        /// Determines whether [is exist trinity object in multi selected nodes].
        /// </summary>
        /// <param name="multiSelectedNodes">The multi selected nodes.</param>
        /// <param name="index">Move out. Index it means the index of selected node in multiSelectedNodes.</param>
        /// <returns>
        ///   <c>true</c> if [is exist trinity object in multi selected nodes]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsExistTrinityObjectInMultiSelectedNodes(ArrayList multiSelectedNodes, out int index)
        {
            // Entries are either NodeCollections or single shapes. Any entry with a non-null
            // ConnectedUnitList sets the flag, even when the list is empty.
            bool flag = false;
            List<uint> clbList = null;
            index = -1;
            for (int i = 0; i < multiSelectedNodes.Count; i++)
            {
                object obj = multiSelectedNodes[i];
                if (obj is NodeCollection)
                {
                    foreach (Node item in obj as NodeCollection)
                    {
                        clbList = (item as IBaseShapeIF).BizService.PartsAttributes.SpecificUnitInfo.ConnectedUnitList;
                        if (clbList != null)
                        {
                            // index records the last entry whose list holds both OBJ_SR_X_QNX and
                            // OBJ_TY_X_ROBOT_CABLE_B, the pair SetDefault assigns to equipping
                            // units. It stays -1 if no entry matches.
                            if (clbList.Contains((UInt32)MSFDefServiceMgr.OBJ_SR_X_QNX)
                                && clbList.Contains((UInt32)MSFDefServiceMgr.OBJ_TY_X_ROBOT_CABLE_B))
                            {
                                index = i;
                            }
                            flag = true;
                        }
                    }
                    continue;
                }
                // A non-collection entry is cast to IBaseShapeIF without a check.
                clbList = (obj as IBaseShapeIF).BizService.PartsAttributes.SpecificUnitInfo.ConnectedUnitList;
                if (clbList != null)
                {
                    if (clbList.Contains((UInt32)MSFDefServiceMgr.OBJ_SR_X_QNX)
                                && clbList.Contains((UInt32)MSFDefServiceMgr.OBJ_TY_X_ROBOT_CABLE_B))
                    {
                        index = i;
                    }
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// Gets the trinity object for move.
        /// </summary>
        /// <param name="unitResult"></param>
        private void GetTrinityObjectForMove(ref UnitResult unitResult)
        {
            // Collects every group member that must move with the current targets. During a drag
            // it also keeps a running list of such nodes in m_bKeyDownTrinityNodes.
            NodeCollection targetNodes = unitResult.m_nSelectNodes;
            bool isDragEnter = unitResult.m_bDragFlag;
            // At the start of a drag enter (m_bKeyDownTrinity not yet set), the remembered list is
            // replaced by the current targets.
            if (isDragEnter && !unitResult.m_bKeyDownTrinity)
            {
                unitResult.m_bKeyDownTrinityNodes.Clear();
                unitResult.m_bKeyDownTrinityNodes.AddRange(targetNodes);
            }
            BaseNodeCollection nodesMoreNeeded = new BaseNodeCollection();
            bool isSingleSelection = false;
            bool isExistNodeOfTrinity = false;
            foreach (Node eachNode in targetNodes)
            {
                // dragenter mode
                if (isDragEnter)
                {
                    // On drag enter, a label brings in its paired shape. A lone label marks the
                    // selection as single, which turns grid snapping on if a group is found.
                    if (eachNode is BaseText)
                    {
                        if (!nodesMoreNeeded.Contains((eachNode as BaseText).Pair) && !targetNodes.Contains((eachNode as BaseText).Pair))
                        {
                            nodesMoreNeeded.Add((eachNode as BaseText).Pair);
                        }
                        if (targetNodes.Count == 1)//Flush mode
                        {
                            isSingleSelection = true;
                        }
                    }
                }
                // drag and drop mode, remove object
                else if ((eachNode as IBaseShapeIF).BizService.PartsAttributes.GetObject().ObjectType != ObjectType.EBASEUNIT && !UtilitiesManager.CheckGroupUnit(eachNode, targetNodes))
                {
                    continue;
                }
                NodeCollection curNodes2 = GetRelateNodesOfTrinityObject<Node>(eachNode, false);
                // add trinity parts
                if (curNodes2 != null && curNodes2.Count > 0)
                {
                    isExistNodeOfTrinity = true;
                    if (isSingleSelection)
                    {
                        // isSingleSelection is set only by a lone label, and snapping is then
                        // forced on for the view's grid.
                        DiagramIF.Controller.View.Grid.SnapToGrid = true;
                    }
                    foreach (Node eachBaseNode in curNodes2)
                    {
                        if (!nodesMoreNeeded.Contains(eachBaseNode) && !targetNodes.Contains(eachBaseNode))
                        {
                            nodesMoreNeeded.Add(eachBaseNode);
                        }
                    }
                }
            }
            // With no group member found, m_nInNodes is left untouched and no view update is
            // requested.
            if (!isExistNodeOfTrinity)
            {
                unitResult.m_bViewUpadateFlg = false;
                return;
            }
            // The result holds the extra members followed by the targets, then reordered by
            // SCObjectCompareUnit.
            nodesMoreNeeded.AddRange(targetNodes);
            IComparer myComparer = new SCObjectCompareUnit();
            nodesMoreNeeded.Sort(myComparer);
            if (isDragEnter)
            {
                // Marks that the drag has started, so later calls do not reset the remembered
                // list.
                unitResult.m_bKeyDownTrinity = true;
            }
            else
            {
                // Outside drag enter, the remembered list is flattened and merged with the newly
                // needed nodes, without duplicates.
                NodeCollection nodeCollectionOne = UtilitiesManager.ToOneDimenNoCollection(unitResult.m_bKeyDownTrinityNodes);
                BaseNodeCollection nodeCollectionTwo = UtilitiesManager.ToOneDimenNoCollection(nodesMoreNeeded);
                unitResult.m_bKeyDownTrinityNodes.Clear();
                foreach (Node tmp in nodeCollectionTwo)
                {
                    if (!nodeCollectionOne.Contains(tmp))
                    {
                        nodeCollectionOne.Add(tmp);
                    }
                }
                unitResult.m_bKeyDownTrinityNodes.AddRange(nodeCollectionOne);
            }
            // m_nInNodes is created if missing and then replaced with the sorted result.
            if (unitResult.m_nInNodes == null)
            {
                unitResult.m_nInNodes = new NodeCollection();
            }
            unitResult.m_nInNodes.Clear();
            unitResult.m_nInNodes.AddRange(nodesMoreNeeded);
            unitResult.m_bViewUpadateFlg = true;
        }

        /// <summary>
        /// Gets the combination nodes of trinity object.
        /// </summary>
        /// <param name="targetNode">The target node.</param> 
        /// <param name="connectingNodesObjectIDs">The connecting nodes object I ds.</param>
        /// <param name="connectingNodes">The connecting nodes.</param>
        private void GetCombinationNodesOfTrinityObject(Node targetNode, out List<uint> connectingNodesObjectIDs, out List<Node> connectingNodes)
        {

            // Both outputs are always new lists and stay parallel by index, which
            // GetRelateNodesOfTrinityObject relies on.
            connectingNodesObjectIDs = new List<uint>();
            connectingNodes = new List<Node>();
            // For a connector, the group is the node at its head followed by the node at its tail.
            if (targetNode is IBaseConnectorIF)
            {
                GetConnectingNodeFromConnectorEndPoint((ConnectorBase)targetNode, ToolDefine.ENDPOINT_HEAD_AND_TAIL, ref connectingNodesObjectIDs, ref connectingNodes);
                return;
            }
            PathNode objNode = null;
            // For a shape, each connector attached to one of its ports is added, then the node at
            // that connector's opposite end. For example, a port joined to a connector's tail adds
            // the connector, then the node on its head.
            foreach (ConnectionPoint eachPoint in targetNode.Ports)
            {
                foreach (EndPoint connectionPoint in eachPoint.Connections)
                {
                    objNode = connectionPoint.Container;
                    if (null != objNode)
                    {
                        connectingNodesObjectIDs.Add((objNode as IBaseShapeIF).BizService.PartsAttributes.GetObject().ObjectID);
                        connectingNodes.Add(objNode as Node);
                        // Every container reached through a port is cast to ConnectorBase.
                        GetConnectingNodeFromConnectorEndPoint((ConnectorBase)objNode,
                                    connectionPoint is TailEndPoint ? ToolDefine.ENDPOINT_HEAD : ToolDefine.ENDPOINT_TAIL, ref connectingNodesObjectIDs, ref connectingNodes);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the connecting node from connector end point.
        /// </summary>
        /// <param name="connector">target connector</param>
        /// <param name="atPort">target port</param>
        /// <param name="connectingNodesObjectIDs">result object IDs of connecting nodes</param>
        /// <param name="connectingNodeList">result connecting nodes</param>
        private void GetConnectingNodeFromConnectorEndPoint(ConnectorBase connector, int atPort, ref List<uint> connectingNodesObjectIDs, ref List<Node> connectingNodeList)
        {
            Node objNode = null;
            // The head is handled before the tail, so a head-and-tail request lists the head node
            // first. A null container is skipped, but HeadEndPoint.Port and TailEndPoint.Port must
            // not be null.
            if (atPort == ToolDefine.ENDPOINT_HEAD || atPort == ToolDefine.ENDPOINT_HEAD_AND_TAIL)
            {
                objNode = connector.HeadEndPoint.Port.Container;
                if (null != objNode)
                {
                    connectingNodesObjectIDs.Add((objNode as IBaseShapeIF).BizService.PartsAttributes.GetObject().ObjectID);
                    connectingNodeList.Add(objNode);
                }
            }
            if (atPort == ToolDefine.ENDPOINT_TAIL || atPort == ToolDefine.ENDPOINT_HEAD_AND_TAIL)
            {
                objNode = connector.TailEndPoint.Port.Container;
                if (null != objNode)
                {
                    connectingNodesObjectIDs.Add((objNode as IBaseShapeIF).BizService.PartsAttributes.GetObject().ObjectID);
                    connectingNodeList.Add(objNode);
                }
            }
        }


        /// <summary>
        /// Sets the default.
        /// </summary>
        /// <param name="unitListData"></param>
        private void SetDefault(ref UnitResult unitListData)
        {
            // Resets the group settings of the unit info for m_unitKey: the profile name, a new
            // ConnectedUnitList and a cleared ConnectedObjectIDArray.
            QnXControlDiagram.GetUnitInfo(unitListData.m_unitKey).ConnectedProfileName = unitListData.m_strObjectName;
            QnXControlDiagram.GetUnitInfo(unitListData.m_unitKey).ConnectedUnitList = new List<uint>();
            uint unitKey = 0;
            switch (QnXControlDiagram.GetUnitInfo(unitListData.m_unitKey).ObjectType)
            {
                case ObjectType.EQUIPPING_UNIT:
                    // An equipping unit is paired with OBJ_SR_X_QNX and OBJ_TY_X_ROBOT_CABLE_B,
                    // the pair IsExistTrinityObjectInMultiSelectedNodes looks for.
                    QnXControlDiagram.GetUnitInfo(unitListData.m_unitKey).ConnectedUnitList.Add(MSFDefServiceMgr.OBJ_SR_X_QNX);
                    QnXControlDiagram.GetUnitInfo(unitListData.m_unitKey).ConnectedUnitList.Add(MSFDefServiceMgr.OBJ_TY_X_ROBOT_CABLE_B);
                    break;
                case ObjectType.EBASEUNIT:
                    // The robot's key is built from its series, class, class detail and type. A
                    // base unit lists OBJ_SR_X_QNX and then that key.
                    unitKey = MSFDefServiceMgr.ConvObjectKey((uint)unitListData.m_unitRobotKey.Series, (uint)unitListData.m_unitRobotKey.Class,
                        (uint)unitListData.m_unitRobotKey.ClassDetail, (uint)unitListData.m_unitRobotKey.Type);
                    QnXControlDiagram.GetUnitInfo(unitListData.m_unitKey).ConnectedUnitList.Add(MSFDefServiceMgr.OBJ_SR_X_QNX);
                    QnXControlDiagram.GetUnitInfo(unitListData.m_unitKey).ConnectedUnitList.Add(unitKey);
                    break;
                default:
                    // Any other type lists the robot key and then OBJ_TY_X_ROBOT_CABLE_B.
                    unitKey = MSFDefServiceMgr.ConvObjectKey((uint)unitListData.m_unitRobotKey.Series, (uint)unitListData.m_unitRobotKey.Class,
                        (uint)unitListData.m_unitRobotKey.ClassDetail, (uint)unitListData.m_unitRobotKey.Type);
                    QnXControlDiagram.GetUnitInfo(unitListData.m_unitKey).ConnectedUnitList.Add(unitKey);
                    QnXControlDiagram.GetUnitInfo(unitListData.m_unitKey).ConnectedUnitList.Add(MSFDefServiceMgr.OBJ_TY_X_ROBOT_CABLE_B);
                    break;
            }
            // A new dictionary drops all recorded pairings, so SetRelateObjectIDOfTrinityObject
            // records them again from the current connections.
            QnXControlDiagram.GetUnitInfo(unitListData.m_unitKey).ConnectedObjectIDArray = new Dictionary<uint, List<uint>>();
        }

        /// <summary>
        /// Gets the node by object ID.
        /// </summary>
        /// <param name="uiUnitObjID">UI unit object ID.</param>
        /// <param name="nodes">nodes</param>
        /// <returns>get node</returns>
        private Node GetNodeByObjectID(uint uiUnitObjID, NodeCollection nodes)
        {
            // Linear search that returns the first node whose object has the given ID, using the
            // node the biz service reports as ShapeNode. Returns null when nothing matches; every
            // node must implement IBaseShapeIF.
            Node tempNode = null;
            foreach (Node eachNode in nodes)
            {
                IBaseSinglePartsBizService node = (eachNode as IBaseShapeIF).BizService;
                if (uiUnitObjID == node.PartsAttributes.GetObject().ObjectID)
                {
                    tempNode = node.ShapeNode;
                    break;
                }
            }
            return tempNode;
        }

        /// <summary>
        /// Set redundant link info
        /// </summary>
        /// <param name="eachNode">target node</param>
        /// <param name="addNodes">added nodes</param>
        protected void SetRedundantLinkInfo(Node eachNode, NodeCollection addNodes)
        {
            // Nodes that are not QnXBitmap are left unchanged.
            QnXBitmap qnxNode = eachNode as QnXBitmap;
            if (null != qnxNode)
            {
                qnxNode.bIsDragEnter = false;
                // Non-main nodes have their ports hidden; main nodes keep theirs as they are.
                if (!qnxNode.bIsMainNode)
                {
                    qnxNode.DrawPorts = false;
                }
                // merge link
                if (CopyMode && null != qnxNode.nodeLinkNode)
                {
                    foreach (Node eachNode2 in addNodes)
                    {
                        if (eachNode != eachNode2 && CheckLink(eachNode, eachNode2))
                        {
                            qnxNode.nodeLinkNode = eachNode2;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Check whether is redundancy link
        /// </summary>
        /// <param name="srcNode">target node</param>
        /// <param name="cmpNode">compare node</param>
        /// <returns>check result</returns>
        protected bool CheckLink(Node srcNode, Node cmpNode)
        {
            // Two nodes pair when the partner's linked node links back to the source's linked
            // node. For example, copies A' and B' of a linked pair A and B: A' links to A, B'
            // links to B, and B links to A, so CheckLink(A', B') is true and A' is repointed to
            // B'.
            bool bRet = false;
            if (!(srcNode is QnXBitmap))
            {
                return bRet;
            }
            if (!(cmpNode is QnXBitmap))
            {
                return bRet;
            }
            Node qnxLinkNode1 = (srcNode as QnXBitmap).nodeLinkNode;
            Node qnxLinkNode2 = (cmpNode as QnXBitmap).nodeLinkNode;
            if (null == qnxLinkNode1 || null == qnxLinkNode2)
            {
                return bRet;
            }

            // The partner's linked node is cast to QnXBitmap before its own link is read.
            Node qnxSubLinkNode1 = (qnxLinkNode2 as QnXBitmap).nodeLinkNode;
            if (qnxLinkNode1 == qnxSubLinkNode1)
            {
                bRet = true;
            }
            return bRet;
        }
    }
}

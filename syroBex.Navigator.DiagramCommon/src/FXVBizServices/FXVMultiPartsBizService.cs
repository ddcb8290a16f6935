/*
 * Tracks a multi-selection of diagram nodes and answers two things about it: which shortcut-menu
 * entries are available, and how the SCObject data behind the nodes must be rewritten after nodes
 * are grouped or ungrouped. Menu queries enter through GetShortCutMenu, which validates the menu
 * kind and the selection. It then delegates to CanChangeOrder, CanExportProject or CanReserve, or
 * to the first node's own menu table. Group changes enter through GroupChanged, which picks the
 * connected or the disconnected path; both copy node positions into the objects, align connector
 * Z-orders, then rebuild prev/next links, base-unit IDs and the CPU unit's ConnectArray. Touched
 * nodes that have a root are queued in that root BaseModel's UpdateNodeCollection.
 */
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
    /// <summary>
	/// FXVParts複数選択用クラス
	/// </summary>
	public class FXVMultiPartsBizService:IBaseMultiPartsBizService
    {
		/// <summary>
		/// Selection shared by all menu checks; it starts empty, but the setter accepts null, which
		/// GetShortCutMenu rejects with NullReferenceException.
		/// </summary>
		NodeCollection m_nodes = new NodeCollection();
        public NodeCollection SelectNodes
        {
            get { return m_nodes; }
            set { m_nodes = value; }
        }

        /// <summary>
        /// ショートカットメニューのステータス設定
        /// </summary>
        /// <param name="menuID">メニューID</param>
        /// <returns>ステータス情報</returns>
        public virtual MenuStatus GetShortCutMenu(MenuKind menuID)
        {
            // Values cast into MenuKind that are not defined members are rejected before the
            // selection is checked.
            if (!Enum.IsDefined(typeof(MenuKind), menuID))
            {
                throw new InvalidEnumArgumentException();
            }
            if (SelectNodes == null)
            {
                throw new NullReferenceException();
            }

            MenuStatus menuStatus = MenuStatus.UnAvailable;
            switch (menuID)
            {
                case MenuKind.Cut:
                case MenuKind.Copy:
                    // Cut and Copy become available as soon as one selected node is neither a
                    // BaseText nor backed by an AbstractFXVPartsNetWork biz service; a selection
                    // made only of text and network parts leaves them unavailable.
                    foreach (Node objNode in SelectNodes)
                    {
                        IBaseShapeIF ishapeIF = objNode as IBaseShapeIF;
                        if (!(objNode is BaseText))
                        {
                            if (!(ishapeIF.BizService is AbstractFXVPartsNetWork))
                            {
                                menuStatus = MenuStatus.Available;
                                // This break leaves only the foreach; the break after the loop
                                // then ends the switch case.
                                break;
                            }
                        }
                    }
                    break;

                case MenuKind.SR_FRONTOBJECT:
                case MenuKind.SR_NEXTOBJECT:
                    {
                        // Front and next ordering follow CanChangeOrder, which treats cable-only
                        // selections specially.
                        if (!CanChangeOrder())
                        {
                            menuStatus = MenuStatus.UnAvailable;
                        }
                        else
                        {
                            menuStatus = MenuStatus.Available;
                        }
                        break;
                    }
                case MenuKind.SR_EXPROJECT:
                    {
                        if (!CanExportProject())
                        {
                            menuStatus = MenuStatus.UnAvailable;
                        }
                        else
                        {
                            menuStatus = MenuStatus.Available;
                        }
                        break;
                    }
                case MenuKind.Reserve:
                    {
                        if (!CanReserve())
                        {
                            menuStatus = MenuStatus.UnAvailable;
                        }
                        else
                        {
                            menuStatus = MenuStatus.Available;
                        }
                        break;
                    }
                // The output window entry is enabled whatever the selection holds.
                case MenuKind.SR_OPENOUTPUTWND:
                    menuStatus = MenuStatus.Available;
                    break;
                default:
                    {
                        // Any other menu kind takes its status from the first selected node's own
                        // menu table.
                        menuStatus = GetDefaultMenuStatus(menuID);
                        break;
                    }
            }

            return menuStatus;
		}


        /// <summary>
        /// グループ追加・削除時処理
        /// </summary>
        /// <param name="objListBeforeChange">変更前</param>
        /// <param name="objListAfterChange">変更後</param>
        public void GroupChanged(List<object> objListBeforeChange, List<object> objListAfterChange)
        {
            if (objListBeforeChange == null)
            {
                throw new NullReferenceException();
            }

            // An empty after-list is rejected like null, since both update paths read entries from
            // it.
            if (objListAfterChange == null || objListAfterChange.Count <= 0)
            {
                throw new NullReferenceException();
            }

            //追加
            if (objListBeforeChange.Count >= objListAfterChange.Count && objListAfterChange.Count == 1)
            {
                // A change counts as joining only when it leaves exactly one entry and the list
                // did not grow; e.g. 3 entries before and 1 after goes here, while 1 before and 3
                // after, or 2 before and 2 after, go to the disconnected path.
                UpdateSCobjectConnectedUnit(objListAfterChange);
            }
            else//切り離し
            {
                UpdateSCobjectDisconnectedUnit(objListAfterChange);
            }

            return;
        }

        /// <summary>
        /// update SCObject afrer added to group
        /// </summary>
        /// <param name="objListAfterChange">list object after changed</param>
        public void UpdateSCobjectConnectedUnit(List<object> objListAfterChange)
        {
            if (objListAfterChange == null)
            {
                throw new ArgumentNullException();
            }

            int i;

            // Every entry, node or group, has its position copied into its SCObject before Z-order
            // and links are updated.
            foreach (object objects in objListAfterChange)
            {
                //apply point to SCObject
                ApplayPinPoint(objects);
            }

            //update Z-Order
            UpdateObjectZOrder(objListAfterChange);

            //If object is CPUUnit, update
            i = 0;
            // Only the first entry is examined: a lone Node takes the single-unit branch and a
            // NodeCollection takes the group branch.
            if (!(objListAfterChange[i] is NodeCollection))
            {
                // The first entry must be an IBaseShapeIF; when its object is not a CPU unit it
                // must be both SCBaseless and SCUnit, or the casts below throw
                // InvalidCastException.
                SCObject objCPUUnit = ((IBaseShapeIF)objListAfterChange[i]).BizService.PartsAttributes.GetObject();
                // A standalone CPU unit is connected only to itself, so its ConnectArray is
                // replaced by a list holding just its own ObjectID.
                if (objCPUUnit.ObjectType == ObjectType.EFXCPUUNIT)
                {
                    ((SCFXCPUUnit)objCPUUnit).ConnectArray.Clear();
                    List<uint> ConnectLst = new List<uint>();
                    ConnectLst.Add(objCPUUnit.ObjectID);
                    ((SCFXCPUUnit)objCPUUnit).ConnectArray = ConnectLst;
                    // Nodes without a root model are changed in data only and are not queued for
                    // refresh.
                    if (((Node)objListAfterChange[i]).Root != null)
                    {
                        ((BaseModel)((Node)objListAfterChange[i]).Root).UpdateNodeCollection.Add((Node)objListAfterChange[i]);
                    }
                    return;
                }
                else
                {
                    //ID link relationship init
                    ((SCBaseless)objCPUUnit).PrevObjectID = 0;
                    ((SCBaseless)objCPUUnit).NextObjectID = 0;
                    // Update parent id after disconnected from group
                    ((SCUnit)objCPUUnit).ObjectIDOfBaseUnit = 0;
                    if (((Node)objListAfterChange[i]).Root != null)
                    {
                        // Refresh
                        ((BaseModel)((Node)objListAfterChange[i]).Root).UpdateNodeCollection.Add((Node)objListAfterChange[i]);
                    }
                    return;
                }
            }
            else//partsunit
            {
                //object connected before
                List<SCObject> objConnectedList = new List<SCObject>();
                uint conUnitId = 0;
                int cpuIndex = 0;
                // Collects the group's objects in collection order and reports the CPU unit's
                // ObjectID and list index, or 0 and 0 when the group holds no CPU unit.
                objConnectedList = GetConnectedObjectList((NodeCollection)objListAfterChange[i], out conUnitId, out cpuIndex);
                //init link ID relationship
                int no = 0;
                uint preRealationId;
                uint nextRelationId;
                List<uint> ConnectLst = new List<uint>();
                foreach (SCObject objConnected in objConnectedList)
                {
                    // The two clauses reduce to conUnitId != ObjectID: with a CPU unit every other
                    // member gets the CPU's ID as its base unit, without one every member with a
                    // nonzero ID gets 0, and the CPU unit itself is left unchanged.
                    if ((conUnitId != 0 && conUnitId != objConnected.ObjectID) || (conUnitId == 0 && conUnitId != objConnected.ObjectID))
                    {
                        ((SCUnit)objConnected).ObjectIDOfBaseUnit = conUnitId;
                    }
                    preRealationId = 0;
                    nextRelationId = 0;
                    // Neighbours follow list order, with 0 at both ends; e.g. IDs [10, 20, 30]
                    // give 10: prev 0/next 20, 20: prev 10/next 30, 30: prev 20/next 0.
                    if (no + 1 < objConnectedList.Count)
                    {
                        nextRelationId = objConnectedList[no + 1].ObjectID;
                    }
                    if (no - 1 >= 0)
                    {
                        preRealationId = objConnectedList[no - 1].ObjectID;
                    }
                    ((SCBaseless)objConnected).NextObjectID = nextRelationId;
                    ((SCBaseless)objConnected).PrevObjectID = preRealationId;
                    // Every member ID, the CPU unit's included, goes into ConnectLst in list
                    // order.
                    ConnectLst.Add(objConnected.ObjectID);
                    no++;
                }
                // With a CPU unit, its ConnectArray is replaced by the full member list, e.g. [10,
                // 20, 30] when 20 is the CPU unit; without one, no ConnectArray is written.
                if (conUnitId != 0)
                {
                    ((SCFXCPUUnit)objConnectedList[cpuIndex]).ConnectArray.Clear();
                    ((SCFXCPUUnit)objConnectedList[cpuIndex]).ConnectArray = ConnectLst;
                    for (int index = 0; index < ConnectLst.Count; index++)
                    {
                        GetNodeByObjectID(ConnectLst[index], (NodeCollection)objListAfterChange[i]);
                    }
                }
                else
                {
                    for (int index = 0; index < ConnectLst.Count; index++)
                    {
                        //set order
                        GetNodeByObjectID(ConnectLst[index], (NodeCollection)objListAfterChange[i]);
                    }
                }

                // All group members with a root are queued for refresh, not only those whose links
                // changed.
                foreach (Node objNode in (NodeCollection)objListAfterChange[i])
                {
                    if (objNode.Root != null)
                    {
                        ((BaseModel)objNode.Root).UpdateNodeCollection.Add(objNode);
                    }
                }
            }
        }
        
        /// <summary>
        /// update SCObject afrer removed to group
        /// </summary>
        /// <param name="objListAfterChange">list object after changed</param>
        public void UpdateSCobjectDisconnectedUnit(List<object> objListAfterChange)
        {
            // Unlike the connected path, an empty list is rejected here with ArgumentException.
            if (objListAfterChange == null)
            {
                throw new ArgumentNullException();
            }
            else if (objListAfterChange.Count <= 0)
            {
                throw new ArgumentException();
            }
            foreach (object objects in objListAfterChange)
            {
                //apply point to SCObject
                ApplayPinPoint(objects);
            }
            //update Z-Order
            UpdateObjectZOrder(objListAfterChange);

            List<SCObject> objConnectedList = new List<SCObject>();
            uint conUnitId = 0;
            int cpuIndex = 0;
            int idxOfNode = 0;
            int no = 0;
            uint nextObjId = 0;
            uint preObjId = 0;
            List<uint> ConnectLst = new List<uint>();
            // Each entry is handled on its own: a lone Node is fully detached, while a
            // NodeCollection has its chain rebuilt among its own members.
            foreach (object objects in objListAfterChange)
            {
                if (objects is Node)
                {
                    // A detached node loses both link IDs; a CPU unit then keeps only itself in
                    // ConnectArray, and any other unit gets base unit 0.
                    SCObject objCPUUnit = ((IBaseShapeIF)objects).BizService.PartsAttributes.GetObject();
                    ((SCBaseless)objCPUUnit).NextObjectID = 0;
                    ((SCBaseless)objCPUUnit).PrevObjectID = 0;
                    if (objCPUUnit.ObjectType != ObjectType.EFXCPUUNIT)
                    {
                        // Update base unit id for unit type if disconnected
                        ((SCUnit)objCPUUnit).ObjectIDOfBaseUnit = 0;
                    }
                    else
                    {
                        //if CPUunit remove all connect array
                        ((SCFXCPUUnit)objCPUUnit).ConnectArray.Clear();
                        List<uint> ConnectedList = new List<uint>();
                        ConnectedList.Add(objCPUUnit.ObjectID);
                        ((SCFXCPUUnit)objCPUUnit).ConnectArray = ConnectedList;
                    }
                    if (((Node)objects).Root != null)
                    {
                        ((BaseModel)((Node)objects).Root).UpdateNodeCollection.Add((Node)objects);
                    }
                }
                //select object
                else if (objects is NodeCollection)
                {
                    //init applayed unit
                    conUnitId = 0;
                    // Per-collection state, including ConnectLst just below, is reset so the CPU
                    // ID, index and counter of an earlier collection do not carry into this one.
                    cpuIndex = 0;
                    no = 0;
                    objConnectedList = GetConnectedObjectList((NodeCollection)objects, out conUnitId, out cpuIndex);
                    //init linked ID relationship
                    ConnectLst = new List<uint>();
                    foreach (SCObject objConnected in objConnectedList)
                    {
                        // With a CPU unit in the collection, every member is recorded and redrawn
                        // with a 1-pixel black frame; without one, each member's base unit is
                        // cleared to 0.
                        if (conUnitId != 0)
                        {
                            if (conUnitId != objConnected.ObjectID)
                            {
                                ((SCUnit)objConnected).ObjectIDOfBaseUnit = conUnitId;
                            }
                            ConnectLst.Add(objConnected.ObjectID);
                            // ConnectLst[no] is the ID just added, because in this branch every
                            // member is added and no counts members; objListAfterChange[idxOfNode]
                            // is the current collection, since idxOfNode counts entries of the
                            // outer loop.
                            Node objNode = GetNodeByObjectID(ConnectLst[no], (NodeCollection)objListAfterChange[idxOfNode]);
                            objNode.LineStyle.LineColor = BizDefine.FRAME_COLOR_BLACK;
                            objNode.LineStyle.LineWidth = 1f;
                        }
                        else
                        {
                            // These objects donot connected
                            ((SCUnit)objConnected).ObjectIDOfBaseUnit = 0;
                            GetNodeByObjectID(objConnected.ObjectID, (NodeCollection)objects);
                        }
                        nextObjId = 0;
                        preObjId = 0;
                        // Same list-order chaining as the connected path: neighbours by position,
                        // 0 at the ends.
                        if (no + 1 < objConnectedList.Count)
                        {
                            nextObjId = objConnectedList[no + 1].ObjectID;
                        }
                        if (no - 1 >= 0)
                        {
                            preObjId = objConnectedList[no - 1].ObjectID;
                        }
                        ((SCBaseless)objConnected).NextObjectID = nextObjId;
                        ((SCBaseless)objConnected).PrevObjectID = preObjId;
                        no++;
                    }
                    // The CPU unit found in this collection receives the member ID list as its new
                    // ConnectArray.
                    if (conUnitId != 0)
                    {
                        //remove connect array
                        ((SCFXCPUUnit)objConnectedList[cpuIndex]).ConnectArray.Clear();
                        //set object connected to another
                        ((SCFXCPUUnit)objConnectedList[cpuIndex]).ConnectArray = ConnectLst;
                    }
                    //update relationship
                    foreach (Node objNode in (NodeCollection)objects)
                    {
                        if (objNode.Root != null)
                        {
                            ((BaseModel)objNode.Root).UpdateNodeCollection.Add(objNode);
                        }
                    }
                }
                // Advanced for every entry, Node or NodeCollection alike, so it stays equal to the
                // current entry's index.
                idxOfNode++;
            }
        }

        /// <summary>
        /// set PositionMarkL as distance from ParentUnit origing to Object origin
        /// </summary>
        /// <param name="objects">node or nodecollection</param>
        public void ApplayPinPoint(object objects)
        {
            // Input that is neither a Node nor a NodeCollection changes nothing.
            IBaseShapeIF BaseShape = null;
            //select node
            if (objects is Node)
            {
                Node Selectnode = (Node)objects;
                BaseShape = Selectnode as IBaseShapeIF;
                // Nodes that are not IBaseShapeIF carry no SCObject and are skipped.
                if (BaseShape != null)
                {
                    // A node outside a group has its PinPoint stored as it is.
                    BaseShape.BizService.PartsAttributes.SCObject.ObjectPoint = Selectnode.PinPoint;
                }
            }
            else if (objects is NodeCollection)//select nodecollection
            {
                foreach (Node Selectnode in (NodeCollection)objects)
                {
                    BaseShape = Selectnode as IBaseShapeIF;
                    if (BaseShape != null)
                    {
                        // Inside a group the PinPoint is converted through the parent BaseGroup
                        // into model coordinates; the parent must be a BaseGroup or the cast
                        // throws.
                        BaseShape.BizService.PartsAttributes.SCObject.ObjectPoint = ((BaseGroup)Selectnode.Parent).ConvertToModelCoordinates(Selectnode.PinPoint);
                    }
                }
            }
        }

        /// <summary>
        /// update Z-Order of object 
        /// </summary>
        /// <param name="objListAfterChange">list object after changed</param>
        private void UpdateObjectZOrder(List<object> objListAfterChange)
        {
            if (objListAfterChange == null)
            {
                throw new ArgumentNullException();
            }

            for (int i = 0; i < objListAfterChange.Count; i++)
            {
                // Each entry is flattened into a node list so single nodes and groups share one
                // loop.
                NodeCollection objChildren = new NodeCollection();
                if (objListAfterChange[i] is NodeCollection)
                {
                    objChildren.AddRange(objListAfterChange[i] as NodeCollection);
                }
                else
                {
                    objChildren.Add(objListAfterChange[i] as Node);
                }
                // After its ports are handled, a node inside a BaseGroup gets the group's ZOrder
                // as its SCObject DrawOrder.
                foreach (Node objNode in objChildren)
                {
                    //get operational expressin connector and get unit with max Z-order standard
                    foreach (ConnectionPoint objPort in objNode.Ports)
                    {
                        // Only the first connection on a port is examined, and its container is
                        // used as a BaseOrthogonalConnector.
                        if (objPort.Connections.Count != 0)
                        {
                            BaseOrthogonalConnector ochCon = objPort.Connections[0].Container as BaseOrthogonalConnector;

                            // Each end's Z-order comes from its group when the attached node sits
                            // in a BaseGroup, otherwise from the node itself; an unattached end
                            // counts as -1.
                            int headZOrder = -1;
                            if (ochCon.HeadEndPoint.Port != null)
                            {
                                Node objContainer = ochCon.HeadEndPoint.Port.Container;
                                headZOrder = objContainer.Parent is BaseGroup ?
                                ((BaseGroup)(objContainer.Parent as BaseGroup)).ZOrder : objContainer.ZOrder;
                            }
                            int tailZOrder = -1;
                            if (ochCon.TailEndPoint.Port != null)
                            {
                                Node objContainer = ochCon.TailEndPoint.Port.Container;
                                tailZOrder = objContainer.Parent is BaseGroup ?
                                 ((BaseGroup)(objContainer.Parent as BaseGroup)).ZOrder : objContainer.ZOrder;
                            }
                            // e.g. head 3 and tail 5 give max 5.
                            int max = System.Math.Max(headZOrder, tailZOrder);

                            //update unit zorder
                            if (ochCon.ZOrder < max)
                            {
                                // A connector below the higher end is raised, together with its
                                // Pair, to that end's Z-order; e.g. Z 2 with max 5 becomes 5.
                                ochCon.ZOrder = max;
                                ochCon.Pair.ZOrder = max;
                            }
                            else if ((ochCon.ZOrder > max) && (max + 1 != ochCon.ZOrder)
                                      && (((ochCon.Root) as BaseModel).ChildCount > (max + 1)))
                            {
                                // A connector more than one above max is pulled down to max + 1
                                // when the model has more than max + 1 children; e.g. Z 9, max 5
                                // and ChildCount 10 give 6 and Pair 7, while ChildCount 7 gives
                                // the Pair 6 as well.
                                ochCon.ZOrder = max + 1;
                                if (ochCon.ZOrder + 1 < ((ochCon.Root) as BaseModel).ChildCount)
                                {
                                    ochCon.Pair.ZOrder = ochCon.ZOrder + 1;
                                }
                                else
                                {
                                    ochCon.Pair.ZOrder = ochCon.ZOrder;
                                }
                            }
                        }
                    }
                    //set DrawOrder property = Z-Order of Group
                    if (objNode.Parent is BaseGroup)
                    {
                        ((IBaseShapeIF)objNode).BizService.PartsAttributes.GetObject().DrawOrder = ((BaseGroup)objNode.Parent).ZOrder;
                    }
                }
            }
        }

        /// <summary>
        /// get object connected in nodecollection
        /// </summary>
        /// <param name="nodes">nodecollecion</param>
        /// <returns>list object connected </returns>
        private List<SCObject> GetConnectedObjectList(NodeCollection nodes, out uint uiCPUId, out int iCPUIndex)
        {
            if (nodes == null)
            {
                throw new ArgumentNullException();
            }

            List<SCObject> objList = new List<SCObject>();
            bool bCheck = false;
            int no = 0;
            uiCPUId = 0;
            iCPUIndex = 0;

            // One object per node is returned, in the collection's order.
            foreach (Node objNode in nodes)
            {
                SCObject objCPUUnit = ((IBaseShapeIF)objNode).BizService.PartsAttributes.SCObject;
                // e.g. [unit, CPU, unit] reports the CPU's ID and index 1: no was raised once
                // before the CPU was found and stops rising afterwards.
                if (objCPUUnit.ObjectType == ObjectType.EFXCPUUNIT)
                {
                    uiCPUId = objCPUUnit.ObjectID;
                    iCPUIndex = no;
                    bCheck = true;

                }
                if (!bCheck)
                {
                    no++;
                }
                objList.Add(objCPUUnit);
            }
            return objList;
        }
        /// <summary>
        /// mathod check enabled export project(selected node is gotunit contained project name)
        /// </summary>
        /// <returns></returns>
        private bool CanExportProject()
        {
            if (SelectNodes == null)
            {
                throw new NullReferenceException();
            }
            bool bstatus = false;
            // True as soon as one non-text node with a biz service is a GOT unit or FX CPU unit
            // with a non-empty ProjectName; other object types are passed over.
            foreach (Node objNode in SelectNodes)
            {
                if (!(objNode is BaseText)
                    && (objNode as IBaseShapeIF).BizService != null)
                {
                    //select multi
                    ObjectType selectedObj = ((IBaseShapeIF)objNode).BizService.PartsAttributes.SCObject.ObjectType;
                    if (selectedObj == ObjectType.EGOTUNIT)
                    {
                        if (String.IsNullOrEmpty(((SCGOTUnit)((IBaseShapeIF)objNode).BizService.PartsAttributes.SCObject as SCGOTUnit).ProjectName))
                        {
                            continue;
                        }
                        else
                        {
                            bstatus = true;
                            break;
                        }
                    }
                    else if (selectedObj == ObjectType.EFXCPUUNIT)
                    {
                        if (!String.IsNullOrEmpty(((SCBaselessCPUUnit)((IBaseShapeIF)objNode).BizService.PartsAttributes.SCObject as SCFXCPUUnit).ProjectName))
                        {
                            bstatus = true;
                            break;
                        }
                    }
                }
            }
            return bstatus;
        }
        /// <summary>
        /// can reserve
        /// </summary>
        /// <returns></returns>
        private bool CanReserve()
        {
            if (SelectNodes == null)
            {
                throw new NullReferenceException();
            }
            bool mergeContextMenuItemKind = false;
            //select no node
            if (SelectNodes.Count <= 0)
            {
                // An empty selection offers no reservation entry.
                return mergeContextMenuItemKind;
            }
            bool reserveStatus = false;
            // Every node must be a reservable unit holding an SCParameterUnit of type
            // NT_UNITPARAMUNIT; the first node that fails returns false at once.
            foreach (Node selectNode in SelectNodes)
            {
                //if enabled reserve
                if (CanUnitReserve(selectNode))
                {
                    SCUnit objUnit = ((IBaseShapeIF)selectNode).BizService.PartsAttributes.GetObject() as SCUnit;
                    if (objUnit == null)
                    {
                        mergeContextMenuItemKind = false;
                        break;
                    }
                    SCParameterUnit objParam = objUnit.GetParameterInfo(ParameterType.NT_UNITPARAMUNIT) as SCParameterUnit;
                    if (objParam == null)
                    {
                        mergeContextMenuItemKind = false;
                        break;
                    }
                    //first object
                    if (selectNode == SelectNodes.First)
                    {
                        // The first node's ReservationSetting becomes the reference that every
                        // later node must match.
                        reserveStatus = objParam.ReservationSetting;
                    }
                    else
                    {
                        if (objParam.ReservationSetting == reserveStatus)
                        {
                            // True is set only while comparing a later node, so a lone qualifying
                            // node returns false; e.g. two units both reserved, or both not,
                            // return true, and mixed settings return false.
                            mergeContextMenuItemKind = true;
                        }
                        else
                        {
                            mergeContextMenuItemKind = false;
                            break;
                        }
                    }
                }
                else
                {
                    mergeContextMenuItemKind = false;
                    break;
                }
            }
            return mergeContextMenuItemKind;
        }
        /// <summary>
        /// can unit reserved?
        /// </summary>
        /// <param name="selectNode"></param>
        /// <returns></returns>
        private bool CanUnitReserve(Node selectNode)
        {
            if (selectNode == null)
            {
                throw new NullReferenceException();
            }
            bool reserveStatus = false;
            // Only profile parts units qualify, and among them only those whose object is an
            // SCUnit and that are not FXVPartsCPUUnit.
            FXVProfilePartsUnit objPartUnit = ((IBaseShapeIF)selectNode).BizService as FXVProfilePartsUnit;
            if (objPartUnit == null)
            {
                return reserveStatus;
            }
            if (!(objPartUnit.PartsAttributes.GetObject() is SCUnit))
            {
                return reserveStatus;
            }
            if (!(objPartUnit is FXVPartsCPUUnit))
            {
                reserveStatus = true;
            }
            return reserveStatus;
        }

        /// <summary>
        /// indicate check can change order or not
        /// </summary>
        /// <returns></returns>
        private bool CanChangeOrder()
        {
            NodeCollection objSelectedNodeCollection = new NodeCollection();
            bool bstatus;
            // Any selected non-text node with a biz service that is not a cable connector makes
            // reordering available at once.
            foreach (Node Selectnode in SelectNodes)
            {
                if (!(Selectnode is BaseText)
                    && (Selectnode as IBaseShapeIF).BizService != null)
                {
                    // A node counts as a cable only when its object type is NT_CABLE and it is
                    // also a ConnectorBase.
                    if (((IBaseShapeIF)Selectnode).BizService.PartsAttributes.SCObject.ObjectType == ObjectType.NT_CABLE
                        && Selectnode is ConnectorBase)
                    {
                        objSelectedNodeCollection.Add(Selectnode);
                    }
                    else
                    {
                        return true;
                    }

                }

            }
            bstatus = false;
            // For a cable-only selection, at least one cable must be attached to a node at either
            // end; text-only selections return false.
            foreach (ConnectorBase objConnector in objSelectedNodeCollection)
            {
                Node fromNode = (Node)objConnector.FromNode;
                Node toNode = (Node)objConnector.ToNode;
                if (fromNode != null || toNode != null)
                {
                    bstatus = true;
                    break;
                }
            }
            return bstatus;
        }
        /// <summary>
        /// ショートカットメニューのステータス設定
        /// </summary>
        /// <param name="menuId">メニューID</param>
        /// <returns>ステータス情報</returns>
        private MenuStatus GetDefaultMenuStatus(MenuKind menuId)
        {
            MenuStatus objMenuStatus = MenuStatus.UnAvailable;

            // Stays UnAvailable for a null or empty selection, a first node that is not
            // IBaseShapeIF, or a menu kind missing from its MenuList; only the first node's table
            // is consulted.
            if (SelectNodes != null && SelectNodes.Count > 0)
            {
                //ShapeNodeのIBizServiceを取得
                IBaseShapeIF objBaseShapeIF = SelectNodes.First as IBaseShapeIF;
                if (objBaseShapeIF != null && objBaseShapeIF.BizService.PartsAttributes.DataManager.DataSet.MenuList.ContainsKey(menuId))
                {
                    objMenuStatus = objBaseShapeIF.BizService.PartsAttributes.DataManager.DataSet.MenuList[menuId];
                }
            }
            return objMenuStatus;
        }

        /// <summary>
        /// Linear search returning the ShapeNode of the first node whose object has the given
        /// ObjectID, or null when none matches; every entry must be a Node implementing
        /// IBaseShapeIF.
        /// </summary>
        private Node GetNodeByObjectID(uint uiUnitObjID, NodeCollection nodes)
        {
            Node objSetNode = null;
            foreach (object oTmp in nodes)
            {
                Node objNode = (Node)oTmp;
                IBaseSinglePartsBizService objPos = (objNode as IBaseShapeIF).BizService;
                if (uiUnitObjID == objPos.PartsAttributes.GetObject().ObjectID)
                {
                    objSetNode = objPos.ShapeNode;
                    break;
                }
            }
            return objSetNode;
        }
    }
}

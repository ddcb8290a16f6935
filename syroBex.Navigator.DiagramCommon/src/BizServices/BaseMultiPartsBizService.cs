/*
 * Decides which shortcut menu items are shown when several diagram nodes are selected. When node
 * groups are merged or split, it rewrites the unit linkage stored in each node's SC object:
 * previous/next IDs, base unit ID and the CPU connect array. SelectNodes holds the selection and
 * is read by GetShortCutMenu, CanChangeOrder and CanExportProject. GroupChanged picks the connect
 * or disconnect path. Both paths first copy pin points into the SC objects and adjust connector
 * z-order, then relink units, handing collections that contain EXE units to
 * UpdateSCobjectConnectedUnitToEXE, which walks across paired EXE units through OtherNode. Every
 * relinked node is queued in its root BaseModel's UpdateNodeCollection.
 */
using System;
using System.Collections.Generic;

using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram;

namespace syroBex.Navigator.DiagramCommon.BizServices
{
    /// <summary>
    /// 部品マルチ選択時の情報処理サービスクラス
    /// </summary>
    public class BaseMultiPartsBizService : IBaseMultiPartsBizService
    {
        /// <summary>
        /// Starts as an empty collection, so SelectNodes is only null when a caller assigns null;
        /// the menu checks then throw NullReferenceException.
        /// </summary>
        private NodeCollection m_nodes = new NodeCollection();

        /// <summary>
        /// 選択Nodes（マルチ選択）
        /// </summary>
        public NodeCollection SelectNodes
        {
            get { return m_nodes; }
            set { m_nodes = value; }
        }

        /// <summary>
        /// ショートカットメニューのステータス情報取得処理
        /// </summary>
        /// <param name="menuID">メニューを識別するメニューID</param>
        /// <returns>ショートカットメニューのステータス情報</returns>
        public virtual MenuStatus GetShortCutMenu(MenuKind menuID)
        {
            // A null selection is treated as a caller error rather than hiding every item; an
            // empty selection is allowed and leaves most list-driven items invisible.
            if (SelectNodes == null)
            {
                throw new NullReferenceException();
            }

            // Items not named in the switch fall to default and keep this invisible value.
            MenuStatus resultMenuStatus = MenuStatus.invisible;

            // 各メニューの表示制御処理
            switch (menuID)
            {
                // Active as soon as one selected node is neither text nor a network part and has
                // no connected unit list; otherwise it stays invisible. Example: selection [text,
                // single unit whose ConnectedUnitList is null] gives invisible for the text, then
                // active for the unit, and the loop stops.
                case MenuKind.UNIT_ADD: // ユニット追加
                    {
                        foreach (Node node in SelectNodes)
                        {
                            // Starts as an empty but non-null list. A group with no shape children
                            // keeps this list, and the check below treats it like a connected
                            // unit, so the item stays invisible.
                            var unitList = new List<uint>();
                            if (node is BaseGroup)
                            {
                                // Takes the connected list from the first child whose list is
                                // non-null. If every child returns null, unitList ends as null.
                                foreach (var temp in ((BaseGroup)node).Nodes)
                                {
                                    var simpleNode = (Node)temp;
                                    var selectedBizUnit = simpleNode as IBaseShapeIF;
                                    if (selectedBizUnit != null)
                                    {
                                        unitList = selectedBizUnit.BizService.PartsAttributes.SpecificUnitInfo.ConnectedUnitList;
                                        if (unitList != null)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                var selectedBizUnit = node as IBaseShapeIF;
                                if (selectedBizUnit != null)
                                {
                                    unitList = selectedBizUnit.BizService.PartsAttributes.SpecificUnitInfo.ConnectedUnitList;
                                }
                            }

                            var nodeObj = node as IBaseShapeIF;
                            // Text nodes short-circuit here before BizService is read.
                            if (node is BaseText || nodeObj.BizService is BasePartsNetwork || unitList != null)
                            {
                                resultMenuStatus = MenuStatus.invisible;
                            }
                            else
                            {
                                resultMenuStatus = MenuStatus.active;
                                // This break leaves only the foreach; the switch is left by the
                                // break after the block.
                                break;
                            }
                        }
                    }
                    break;

                // Active when any selected node is a non-text part that is not a network part, or
                // a network part whose object type is EBUSCABLE.
                case MenuKind.EXE_UNIT_ADD: // EXEユニット追加
                    {
                        foreach (Node node in SelectNodes)
                        {
                            var nodeObj = node as IBaseShapeIF;
                            if (node is BaseText == false && !(nodeObj.BizService is BasePartsNetwork))
                            {
                                resultMenuStatus = MenuStatus.active;
                                break;
                            }

                            // Reaching here with a non-text node means its BizService is a
                            // BasePartsNetwork, because the check above already returned for every
                            // other non-text part; that is why the cast is made.
                            if (node is BaseText == false)
                            {
                                var objectType = ((BasePartsNetwork)nodeObj.BizService).GetObjectType();
                                if (ObjectType.EBUSCABLE == objectType)
                                {
                                    resultMenuStatus = MenuStatus.active;
                                    break;
                                }
                            }
                        }
                    }
                    break;

                // Both ordering items share one rule, computed by CanChangeOrder over the whole
                // selection.
                case MenuKind.FORWARD: // 最前面へ移動
                case MenuKind.BACKWARD: // 最背面へ移動
                    if (CanChangeOrder() == true)
                    {
                        resultMenuStatus = MenuStatus.active;
                    }
                    else
                    {
                        resultMenuStatus = MenuStatus.invisible;
                    }
                    break;

                // Visible only when at least one selected GOT or CPU unit carries a project name;
                // see CanExportProject.
                case MenuKind.PROJECT_EXPORT: // Navigator GOT エクスポート
                    if (CanExportProject() == true)
                    {
                        resultMenuStatus = MenuStatus.active;
                    }
                    else
                    {
                        resultMenuStatus = MenuStatus.invisible;
                    }
                    break;

                // These items are always enabled for a multi-selection, whatever the selected
                // nodes are.
                case MenuKind.LOCK:
                case MenuKind.UNLOCK:
                case MenuKind.PROGRAM: // プログラム
                case MenuKind.ONEPARTS_CHANGE: // 切替
                case MenuKind.OVERALL_OPINION: // 総合意見
                case MenuKind.UNIT_ADJUST: // ユニット並に編集
                case MenuKind.Copy: // コピー
                case MenuKind.Cut: // カット
                case MenuKind.Delete: // 削除
                case MenuKind.Paste: // 貼り付け
                    resultMenuStatus = MenuStatus.active;
                    break;

                // These items are always hidden for a multi-selection.
                case MenuKind.BATCH_DATA: // convert Device to Common Device
                case MenuKind.BATCH_DATA_PROGRAM: // convert Device & Program to Common Device & Program
                case MenuKind.REUSE: // リユース
                case MenuKind.SELECTED_UNIT: // 指定ユニットで告警チェック
                case MenuKind.REWIRED_DIAGRAM: // 適用ユニットを変更した再配線図DIAG
                case MenuKind.FRONT_DIAGRAM: // 前面図DIAG
                case MenuKind.MASTERLOG: // マスターLOG
                case MenuKind.POPUP_SKIN: // ポップアップスキン
                case MenuKind.DEQUEUE_DEGROUP: // 構成品解除
                case MenuKind.SETTING_INFORMATION: // 設定情報転送
                case MenuKind.DESIGN_DRIVEN_WIRING: // 設計駆動配線を実行
                case MenuKind.UPDATE_FROM_SUCCESS_MODEL: // 成功モデルから更新
                case MenuKind.EMC_EXPORT: // EMC作図指示
                case MenuKind.HIDE_BUS_CABLE:             // Hide Bus Cable
                case MenuKind.UNHIDE_BUS_CABLE:           // Unhide Bus Cable
                case MenuKind.SHOWONLY_BUSCABLE_GROUPS11: //Show Bus Cable Groups up to 11
                case MenuKind.SHOWONLY_BUSCABLE_GROUPS16: //Show Bus Cable Groups up to 16
                case MenuKind.SHOWONLY_BUSCABLE_GROUPS22: //Show Bus Cable Groups up to 22
                case MenuKind.SHOWALL_BUSCABLE_GROUPS_22:
                    resultMenuStatus = MenuStatus.invisible;
                    break;

                default:
                    break;
            }

            return resultMenuStatus;
        }

        /// <summary>
        /// Both lists are required and the after list must be non-empty; violations throw
        /// NullReferenceException.
        /// </summary>
        public void GroupChanged(List<object> objListBeforeChange, List<object> objListAfterChange)
        {
            if (objListBeforeChange == null)
            {
                throw new NullReferenceException();
            }

            if (objListAfterChange == null || objListAfterChange.Count <= 0)
            {
                throw new NullReferenceException();
            }

            // Several objects collapsing into one is the connect case. Example: before 3, after 1
            // goes to the connect path; before 1, after 2 or before 2, after 2 goes to the
            // disconnect path.
            if (objListBeforeChange.Count >= objListAfterChange.Count && objListAfterChange.Count == 1) //Connect multi
            {
                UpdateSCobjectConnectedUnit(objListAfterChange);
            }
            else
            {
                UpdateSCobjectDisconnectedUnit(objListAfterChange);
            }
        }

        /// <summary>
        /// SCオブジェクト内のユニット構成を更新（接続）
        /// </summary>
        /// <param name="objListAfterChange"></param>
        public void UpdateSCobjectConnectedUnit(List<object> objListAfterChange)
        {
            // Pin points and z-order are applied to every element, but the relinking below reads
            // only the first element of the list.
            if (objListAfterChange == null)
            {
                throw new ArgumentNullException();
            }

            // Copies positions into the SC objects before any linkage is rewritten.
            foreach (var obj in objListAfterChange)
            {
                ApplayPinPoint(obj);
            }

            UpdateObjectZOrder(objListAfterChange);

            var iIndex = 0;
            bool hasEXEUnit = false;
            // Only a collection is checked for EXE units; a single node always takes the
            // single-node branch below.
            var nodeColl = objListAfterChange[iIndex] as NodeCollection;
            if (nodeColl != null)
            {
                hasEXEUnit = HasEXEUnit(nodeColl);
            }

            // A single node is relinked as a standalone unit. A CPU's ConnectArray becomes just
            // its own ID; any other unit loses its previous/next and base IDs.
            if (objListAfterChange[iIndex] is NodeCollection == false)
            {
                var selectedBizUnit = (IBaseShapeIF)objListAfterChange[iIndex];
                SCObject scObject = selectedBizUnit.BizService.PartsAttributes.GetObject();

                //CPU
                if (scObject.ObjectType == ObjectType.ECPUUNIT)
                {
                    ((SCLCPUUnit)scObject).ConnectArray.Clear();
                    var temp = new List<uint>();
                    temp.Add(scObject.ObjectID);
                    ((SCLCPUUnit)scObject).ConnectArray = temp;
                    // Nodes not attached to a model root are not queued for update.
                    if (((Node)objListAfterChange[iIndex]).Root != null)
                    {
                        ((BaseModel)((Node)objListAfterChange[iIndex]).Root).UpdateNodeCollection.Add((Node)objListAfterChange[iIndex]);
                    }
                }
                else
                {
                    //単品ではWith構成価値が再計算されず非表示になるため前後IDをクリア
                    ((SCBaseless)scObject).PrevObjectID = 0;
                    ((SCBaseless)scObject).NextObjectID = 0;
                    //単品ではWithユニットを非表示にするためベースIDをクリア
                    ((SCUnit)scObject).ObjectIDOfBaseUnit = 0;

                    if (((Node)objListAfterChange[iIndex]).Root != null)
                    {
                        ((BaseModel)((Node)objListAfterChange[iIndex]).Root).UpdateNodeCollection.Add((Node)objListAfterChange[iIndex]);
                    }
                }
            }
            else if (hasEXEUnit == false)
            {
                // Builds the units in collection order and finds the CPU's ID and position; with
                // no CPU both stay 0.
                List<SCObject> objs = new List<SCObject>();
                uint uiCPUId = 0;
                int iCPUIndex = 0;
                objs = GetConnectedObjectList((NodeCollection)objListAfterChange[iIndex], out uiCPUId, out iCPUIndex);
                int iNext = 0;
                List<uint> temp = new List<uint>();
                foreach (var item in objs)
                {                    
                    // Both halves reduce to item.ObjectID != uiCPUId. Example: with CPU ID 5,
                    // every other unit gets base ID 5; with no CPU, each unit gets base ID 0.
                    if ((uiCPUId != 0 && uiCPUId != item.ObjectID) || (uiCPUId == 0 && uiCPUId != item.ObjectID))
                    {
                        ((SCUnit)item).ObjectIDOfBaseUnit = uiCPUId;
                    }

                    uint uiNextID = 0;
                    uint uiPrevID = 0;
                    // Neighbours in list order become the next and previous IDs. Example: IDs
                    // [5,7,9] gives 7 prev 5 and next 9; 5 gets prev 0, 9 gets next 0.
                    if (iNext + 1 < objs.Count)
                    {
                        uiNextID = objs[iNext + 1].ObjectID;
                    }

                    if (iNext - 1 >= 0)
                    {
                        uiPrevID = objs[iNext - 1].ObjectID;
                    }

                    ((SCBaseless)item).NextObjectID = uiNextID;
                    ((SCBaseless)item).PrevObjectID = uiPrevID;

                    temp.Add(item.ObjectID);
                    iNext++;
                }
                // Only when a CPU exists is its ConnectArray replaced by every unit ID in order,
                // the CPU's own ID included.
                if (uiCPUId != 0)
                {
                    ((SCLCPUUnit)objs[iCPUIndex]).ConnectArray.Clear();
                    ((SCLCPUUnit)objs[iCPUIndex]).ConnectArray = temp;
                }

                foreach (var objectID in temp)
                {
                    GetNodeByObjectID(objectID, (NodeCollection)objListAfterChange[iIndex]);
                }

                // Queues every node of the collection so the model redraws the relinked units.
                foreach (Node node in (NodeCollection)objListAfterChange[iIndex])
                {
                    if (node.Root != null)
                    {
                        ((BaseModel)node.Root).UpdateNodeCollection.Add(node);
                    }
                }
            }
            else if (hasEXEUnit == true)
            {
                // Collections containing EXE units are relinked across their paired partners
                // instead of within the collection alone.
                UpdateSCobjectConnectedUnitToEXE(nodeColl);
            }
        }

        /// <summary>
        /// SCオブジェクト内のユニット構成を更新（切断）
        /// </summary>
        /// <param name="objListAfterChange"></param>
        public void UpdateSCobjectDisconnectedUnit(List<object> objListAfterChange)
        {
            // Unlike the connect path, an empty list is rejected here with ArgumentException.
            if (objListAfterChange == null)
            {
                throw new ArgumentNullException();
            }

            if (objListAfterChange.Count <= 0)
            {
                throw new ArgumentException();
            }

            foreach (var obj in objListAfterChange)
            {
                ApplayPinPoint(obj);
            }

            UpdateObjectZOrder(objListAfterChange);

            // These working variables are reused by each element of the loop below.
            List<SCObject> objs = new List<SCObject>();
            uint uiCPUId;
            int iCPUIndex, iDisConnectNext;
            uint uiNextID, uiPrevID;
            List<uint> temp;

            // Counts the elements handled so far. At the collection branch it equals the current
            // element's index, and it is used there to index objListAfterChange.
            iDisConnectNext = 0;
            foreach (var node in objListAfterChange)
            {
                bool hasEXEUnit = false;
                NodeCollection nodeColl = null;
                // A single node is wrapped in a one-item collection so HasEXEUnit can test it like
                // a group.
                Node node1 = node as Node;
                if (node1 != null)
                {
                    nodeColl = new NodeCollection();
                    nodeColl.Add(node1);
                }
                else
                {
                    nodeColl = node as NodeCollection;
                }

                hasEXEUnit = HasEXEUnit(nodeColl);
                // A standalone non-EXE node is unlinked: previous/next are cleared, a non-CPU
                // loses its base ID, and a CPU keeps only its own ID in ConnectArray.
                if (node is Node && hasEXEUnit == false)
                {
                    var selectedBizUnit = (IBaseShapeIF)node;
                    SCObject scObject = selectedBizUnit.BizService.PartsAttributes.GetObject();
                    //単品ではWith構成価値が再計算されず非表示になるため前後IDをクリア
                    ((SCBaseless)scObject).NextObjectID = 0;
                    ((SCBaseless)scObject).PrevObjectID = 0;

                    if (scObject.ObjectType != ObjectType.ECPUUNIT)
                    {
                        //単品ではWithユニットを非表示にするためベースIDをクリア
                        ((SCUnit)scObject).ObjectIDOfBaseUnit = 0;
                    }
                    else
                    {
                        //CPU
                        ((SCLCPUUnit)scObject).ConnectArray.Clear();
                        temp = new List<uint>();
                        temp.Add(scObject.ObjectID);
                        ((SCLCPUUnit)scObject).ConnectArray = temp;
                    }

                    if (((Node)node).Root != null)
                    {
                        ((BaseModel)((Node)node).Root).UpdateNodeCollection.Add((Node)node);
                    }

                    iDisConnectNext++;
                }
                else if (node is NodeCollection && hasEXEUnit == false)
                {
                    // Each non-EXE collection is relinked as one chain in its own order, as in the
                    // connect path.
                    uiCPUId = 0;
                    iCPUIndex = 0;
                    objs = GetConnectedObjectList((NodeCollection)node, out uiCPUId, out iCPUIndex);
                    temp = new List<uint>();
                    int iNext = 0;
                    foreach (var item in objs)
                    {
                        // With a CPU present, units other than the CPU get its ID as base. Every
                        // unit, the CPU included, is added to the connect list and has its frame
                        // reset to black at width 1.0.
                        if (uiCPUId != 0)
                        {
                            if (uiCPUId != item.ObjectID)
                            {
                                ((SCUnit)item).ObjectIDOfBaseUnit = uiCPUId;
                            }

                            temp.Add(item.ObjectID);
                            // temp grows in step with iNext while a CPU exists, so temp[iNext] is
                            // this item's ID.
                            var cpuNode = GetNodeByObjectID(temp[iNext], (NodeCollection)objListAfterChange[iDisConnectNext]);
                            cpuNode.LineStyle.LineColor = BizDefine.FRAME_COLOR_BLACK;
                            cpuNode.LineStyle.LineWidth = 1.0f;
                        }
                        else
                        {
                            ((SCUnit)item).ObjectIDOfBaseUnit = 0;

                            GetNodeByObjectID(item.ObjectID, (NodeCollection)node);
                        }

                        uiNextID = 0;
                        uiPrevID = 0;
                        if (iNext + 1 < objs.Count)
                        {
                            uiNextID = objs[iNext + 1].ObjectID;
                        }

                        if (iNext - 1 >= 0)
                        {
                            uiPrevID = objs[iNext - 1].ObjectID;
                        }

                        ((SCBaseless)item).NextObjectID = uiNextID;
                        ((SCBaseless)item).PrevObjectID = uiPrevID;

                        iNext++;
                    }
                    // The CPU's ConnectArray is replaced only when a CPU was found in this
                    // collection.
                    if (uiCPUId != 0)
                    {
                        ((SCLCPUUnit)objs[iCPUIndex]).ConnectArray.Clear();
                        ((SCLCPUUnit)objs[iCPUIndex]).ConnectArray = temp;
                    }

                    // Queues every node of this collection for redraw.
                    foreach (Node node2 in (NodeCollection)node)
                    {
                        if (node2.Root != null)
                        {
                            ((BaseModel)node2.Root).UpdateNodeCollection.Add(node2);
                        }
                    }

                    iDisConnectNext++;
                }
                else if (hasEXEUnit == true)
                {
                    // A node or collection containing an EXE unit is relinked through its partner
                    // units, just as in the connect path.
                    UpdateSCobjectConnectedUnitToEXE(nodeColl);

                    iDisConnectNext++;
                }
            }
        }

        /// <summary>
        /// Update the zord and draworder of object
        /// </summary>
        /// <param name="objListAfterChange">Object after changing</param>
        private void UpdateObjectZOrder(List<object> objListAfterChange)
        {
            if (objListAfterChange == null)
            {
                throw new ArgumentNullException();
            }
            
            // Each element, single node or collection, is flattened into one node list so its
            // connectors can be handled uniformly.
            for (int i = 0; i < objListAfterChange.Count; i++)
            {
                NodeCollection nodes = new NodeCollection();
                if (objListAfterChange[i] is NodeCollection)
                {
                    nodes.AddRange(objListAfterChange[i] as NodeCollection);
                }
                else
                {
                    nodes.Add(objListAfterChange[i] as Node);
                }

                foreach (Node node in nodes)
                {
                    foreach (ConnectionPoint pt in node.Ports)
                    {
                        // Only the first connection on each port is examined.
                        if (pt.Connections.Count != 0)
                        {
                            BaseOrthogonalConnector connector = pt.Connections[0].Container as BaseOrthogonalConnector;
                            // An unattached end stays at -1, so nMax comes from the attached end
                            // alone.
                            int start = -1;
                            if (connector.HeadEndPoint.Port != null)
                            {
                                Node startNode = connector.HeadEndPoint.Port.Container;
                                // A node inside a group is ranked by the group's ZOrder, because
                                // the group is what sits in the model's drawing order.
                                start = (startNode.Parent is BaseGroup) ? ((BaseGroup)(startNode.Parent as BaseGroup)).ZOrder : startNode.ZOrder;
                            }

                            int end = -1;
                            if (connector.TailEndPoint.Port != null)
                            {
                                Node endNode = connector.TailEndPoint.Port.Container;
                                end = (endNode.Parent is BaseGroup) ? ((BaseGroup)(endNode.Parent as BaseGroup)).ZOrder : endNode.ZOrder;
                            }

                            // Keeps the connector and its Pair at or just above the higher of the
                            // two ends. Example: start 3, end 6, connector 2 raises both to 6.
                            int nMax = Math.Max(start, end);
                            if (connector.ZOrder < nMax)
                            {
                                connector.ZOrder = nMax;
                                connector.Pair.ZOrder = nMax;
                            }
                            else if ((connector.ZOrder > nMax) && ((nMax + 1) != connector.ZOrder) && (connector.Root as BaseModel).ChildCount > (nMax + 1))
                            {
                                connector.ZOrder = nMax + 1;

                                if ((connector.ZOrder + 1) < (connector.Root as BaseModel).ChildCount)
                                {
                                    connector.Pair.ZOrder = connector.ZOrder + 1;
                                }
                                else
                                {
                                    connector.Pair.ZOrder = connector.ZOrder;
                                }
                            }
                        }
                    }

                    // A grouped node's stored DrawOrder follows its group's ZOrder, so the saved
                    // order matches the drawn one.
                    if (node.Parent is BaseGroup)
                    {
                        ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject().DrawOrder = ((BaseGroup)(node.Parent as BaseGroup)).ZOrder;
                    }
                }
            }
        }

        /// <summary>
        /// CPU接続右側のSCオブジェクトよりLinkedList作成
        /// </summary>
        /// <param name="nodes">編集中のnodes</param>
        /// <param name="uiCPUId">CPUのオブジェクトのID</param>
        /// <param name="iCPUIndex">CPUのIndex</param>
        /// <returns>SCオブジェクトのリスト</returns>
        private List<SCObject> GetConnectedObjectList(NodeCollection nodes, out uint uiCPUId, out int iCPUIndex)
        {
            if (nodes == null)
            {
                throw new ArgumentNullException();
            }

            // Returns every node's SC object in collection order, not only those after the CPU.
            List<SCObject> objs = new List<SCObject>();
            bool bFind = false;
            int iIndex = 0;
            uiCPUId = 0;
            iCPUIndex = 0;

            foreach (Node node in nodes)
            {
                SCObject obj = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject();
                if (obj.ObjectType == ObjectType.ECPUUNIT)
                {
                    uiCPUId = obj.ObjectID;
                    iCPUIndex = iIndex;
                    bFind = true;
                }

                // iIndex stops advancing at the first CPU. Example: types [unit, CPU, unit] leaves
                // iCPUIndex 1. With no CPU, iCPUIndex stays 0 and uiCPUId stays 0, and callers
                // test uiCPUId before using the index.
                if (!bFind)
                {
                    iIndex++;
                }

                objs.Add(obj);
            }

            return objs;
        }

        /// <summary>
        /// アプリケーション連携が可能か判断する
        /// </summary>
        /// <returns>true:可能 false:不可能</returns>
        private bool CanExportProject()
        {
            if (SelectNodes == null)
            {
                throw new NullReferenceException();
            }

            // False for an empty selection or when no GOT or CPU unit has a project name.
            bool bResult = false;

            foreach (Node node in SelectNodes)
            {
                // Text nodes and shapes without a business service cannot be exported and are
                // skipped.
                if (node is BaseText)
                {
                    continue;
                }

                var iBaseShapeIF = node as IBaseShapeIF;
                if (iBaseShapeIF.BizService == null)
                {
                    continue;
                }

                ObjectType objType = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject().ObjectType;
                // A GOT unit qualifies when its ProjectName is non-empty; the first qualifying
                // node ends the search.
                if (objType == ObjectType.EGOTUNIT)
                {

                    if (string.IsNullOrEmpty(((SCGOTUnit)((IBaseShapeIF)node).BizService.PartsAttributes.GetObject() as SCGOTUnit).ProjectName))
                    {
                        continue;
                    }
                    else
                    {
                        bResult = true;
                        break;
                    }
                }
                else if (objType == ObjectType.ECPUUNIT)
                {
                    // A CPU unit is read as SCBaselessCPUUnit to get its project name.
                    SCObject scObj = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject();
                    SCBaselessCPUUnit scBaseless = scObj as SCBaselessCPUUnit;

                    if (string.IsNullOrEmpty(scBaseless.ProjectName))
                    {
                        continue;
                    }
                    else
                    {
                        bResult = true;
                        break;
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// 順番系ショートカットの表示制御判別
        /// </summary>
        /// <returns></returns>
        public bool CanChangeOrder()
        {
            if (SelectNodes == null)
            {
                throw new NullReferenceException();
            }

            // Connector nodes are set aside; any other selected non-text shape with a service
            // makes ordering available at once.
            NodeCollection connectorNodeColl = new NodeCollection();
            foreach (Node node in SelectNodes)
            {
                if (node is BaseText == false && ((IBaseShapeIF)node).BizService != null)
                {
                    ObjectType objType = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject().ObjectType;
                    if (objType == ObjectType.CONNECTOR && node is ConnectorBase)
                    {
                        connectorNodeColl.Add(node);
                    }
                    else
                    {
                        return true;
                    }
                }
            }

            // With only connectors, text or service-less nodes selected, ordering is offered only
            // when some connector is attached at neither end. Example: one fully attached
            // connector and one free connector gives true. An empty selection gives false.
            bool bRtn = false;
            foreach (ConnectorBase connector in connectorNodeColl)
            {
                Node fromNode = (Node)connector.FromNode;
                Node toNode = (Node)connector.ToNode;
                if ((fromNode == null) && (toNode == null))
                {
                    bRtn = true;
                    break;
                }
            }
            return bRtn;
        }

        /// <summary>
        /// A single node's pin point is stored as is. Each node of a collection has its pin point
        /// converted from its parent group to model coordinates, which requires every such node to
        /// sit in a BaseGroup. Objects of any other type are ignored.
        /// </summary>
        public void ApplayPinPoint(object objects)
        {
            IBaseShapeIF shape = null;
            if (objects is Node)
            {
                Node node = objects as Node;
                shape = node as IBaseShapeIF;
                if (shape != null)
                {
                    shape.BizService.PartsAttributes.SCObject.ObjectPoint = node.PinPoint;
                }
            }
            else if (objects is NodeCollection)
            {
                foreach (Node node in objects as NodeCollection)
                {
                    shape = node as IBaseShapeIF;
                    if (shape != null)
                    {
                        shape.BizService.PartsAttributes.SCObject.ObjectPoint = (node.Parent as BaseGroup).ConvertToModelCoordinates(node.PinPoint);
                    }
                }
            }
        }

        /// <summary>
        /// Linear search returning the ShapeNode of the first node whose SC object has the given
        /// ID, or null when none matches.
        /// </summary>
        private Node GetNodeByObjectID(uint uiUnitObjID, NodeCollection nodes)
        {
            Node node = null;
            foreach (Node n in nodes)
            {
                var selectedBizUnit = (IBaseShapeIF)n;
                IBaseSinglePartsBizService bizPartsService = selectedBizUnit.BizService;
                if (uiUnitObjID == bizPartsService.PartsAttributes.GetObject().ObjectID)
                {
                    node = bizPartsService.ShapeNode;
                    break;
                }
            }

            return node;
        }

        /// <summary>
        /// True when any node is an EXE_UNIT_ADL or EXE_UNIT_ADR unit; an empty collection gives
        /// false.
        /// </summary>
        protected virtual bool HasEXEUnit(NodeCollection nodes)
        {
            bool bHasEXEUnit = false;

            if (nodes == null)
            {
                throw new ArgumentNullException();
            }

            foreach (Node node in nodes)
            {
                var selectedBizUnit = (IBaseShapeIF)node;
                SCObject scObject = selectedBizUnit.BizService.PartsAttributes.GetObject();

                if (ObjectType.EXE_UNIT_ADL == scObject.ObjectType || ObjectType.EXE_UNIT_ADR == scObject.ObjectType)
                {
                    bHasEXEUnit = true;
                    break;
                }
            }

            return bHasEXEUnit;
        }

        /// <summary>
        /// Previous/next IDs are set from the collection order first. Then the CPU reachable
        /// through EXE pairs is found, the connected units are gathered, and their base IDs and the
        /// CPU connect array are rewritten.
        /// </summary>
        protected virtual void UpdateSCobjectConnectedUnitToEXE(NodeCollection nodes)
        {
            if (nodes == null)
            {
                throw new ArgumentNullException();
            }

            UpdateNextPrevObjectIDToEXE(nodes);

            //先にＣＰＵユニットを探す
            Node nodeCPU = null;
            // Shared visited set that stops the recursive CPU search from looping between paired
            // EXE units.
            BaseNodeCollection nodeTmp = new BaseNodeCollection();
            SerchCPUNode(nodes, nodeTmp, ref nodeCPU);

            BaseNodeCollection nodeConnectionTmp = new BaseNodeCollection();
            List<uint> uiListConnectArray = new List<uint>();

            // Without a CPU, every unit reachable through EXE pairs is gathered, and each gets
            // base ID 0 below.
            if (nodeCPU == null)
            {
                // BusCABのゲループは同上
                GetConnetionUnitList(nodes, nodeConnectionTmp);
            }
            else
            {
                // Units and the connect array are gathered only when the CPU sits in a group;
                // otherwise both stay empty, and the CPU's ConnectArray is set to the empty list.
                if (nodeCPU.Parent is BaseGroup)
                {
                    NodeCollection parentNodes = (nodeCPU.Parent as BaseGroup).Nodes;
                    GetCPUConnetionUnitList(parentNodes, nodeConnectionTmp, uiListConnectArray);
                }
            }

            uint uiBaseUnitID = 0;
            if (nodeCPU != null)
            {
                var selectedBizUnit = nodeCPU as IBaseShapeIF;
                SCLCPUUnit cpuScObj = selectedBizUnit.BizService.PartsAttributes.GetObject() as SCLCPUUnit;
                if (cpuScObj != null)
                {
                    uiBaseUnitID = cpuScObj.ObjectID;
                    cpuScObj.ConnectArray.Clear();
                    cpuScObj.ConnectArray = uiListConnectArray;
                }
            }

            // Every gathered baseless unit other than the CPU gets the CPU's ID, or 0 when no CPU
            // was found, as its base.
            foreach (Node nodesub in nodeConnectionTmp)
            {
                if (nodesub != null && nodesub != nodeCPU)
                {
                    var selectedBizUnit = nodesub as IBaseShapeIF;
                    SCBaseless regu_scObj = selectedBizUnit.BizService.PartsAttributes.GetObject() as SCBaseless;
                    if (regu_scObj != null)
                    {
                        regu_scObj.ObjectIDOfBaseUnit = uiBaseUnitID;
                    }
                }
            }

            // Queues each gathered node. For EXE units it also queues the bus cable node so the
            // cable redraws with them.
            foreach (Node node in nodeConnectionTmp)
            {
                if (node != null && node.Root != null)
                {
                    (node.Root as BaseModel).UpdateNodeCollection.Add(node);

                    //子机器ノード更新
                    var childBitmap = node as BaseBitmap;
                    if (childBitmap != null)
                    {
                        if (ObjectType.EXE_UNIT_ADL == childBitmap.UserObjectType || ObjectType.EXE_UNIT_ADR == childBitmap.UserObjectType)
                        {
                            var selectedBizUnit = childBitmap as IBaseShapeIF;
                            PartsExtendUnit exeExScObj = selectedBizUnit.BizService as PartsExtendUnit;
                            if (exeExScObj.BusCableNode != null)
                            {
                                (node.Root as BaseModel).UpdateNodeCollection.Add(exeExScObj.BusCableNode);
                            }
                        }
                    }
                }
            }
        }

        protected virtual void UpdateNextPrevObjectIDToEXE(NodeCollection nodes)
        {
            if (nodes == null)
            {
                throw new ArgumentNullException();
            }

            // Neighbours are taken by index within this collection only. A neighbour that is not
            // SCBaseless leaves 0. Example: [A id 3, B not baseless, C id 8] gives A next 0 and C
            // prev 0, and B is skipped.
            int iCount = nodes.Count;
            for (int i = 0; i < iCount; i++)
            {
                var selectedBizUnit = nodes[i] as IBaseShapeIF;
                SCBaseless scObject = selectedBizUnit.BizService.PartsAttributes.GetObject() as SCBaseless;
                if (scObject != null)
                {
                    uint uiNextID = 0;
                    if (i + 1 < iCount)
                    {
                        var selectedBizUnit1 = nodes[i + 1] as IBaseShapeIF;
                        SCBaseless scNextObject = selectedBizUnit1.BizService.PartsAttributes.GetObject() as SCBaseless;
                        if (scNextObject != null)
                        {
                            uiNextID = scNextObject.ObjectID;
                        }
                    }

                    uint uiPrevID = 0;
                    if (0 <= i - 1)
                    {
                        var selectedBizUnit1 = nodes[i - 1] as IBaseShapeIF;
                        SCBaseless scPrevObject = selectedBizUnit1.BizService.PartsAttributes.GetObject() as SCBaseless;
                        if (scPrevObject != null)
                        {
                            uiPrevID = scPrevObject.ObjectID;
                        }
                    }

                    scObject.NextObjectID = uiNextID;
                    scObject.PrevObjectID = uiPrevID;
                }
            }
        }

        /// <summary>
        /// Depth-first search that marks each shape as visited and stops at the first CPU. From an
        /// EXE unit it continues into the group holding that unit's OtherNode. cpuNode is left
        /// unchanged when no CPU is reachable.
        /// </summary>
        protected virtual void SerchCPUNode(NodeCollection nodes, BaseNodeCollection nodesTmp, ref Node cpuNode)
        {
            if (nodes == null || nodesTmp == null)
            {
                throw new ArgumentNullException();
            }

            foreach (Node node in nodes)
            {
                if (node is IBaseShapeIF && !nodesTmp.Contains(node))
                {
                    nodesTmp.Add(node);
                    SCObject scObject = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject();

                    if (scObject.ObjectType == ObjectType.ECPUUNIT)
                    {
                        cpuNode = node;
                        return;
                    }
                    else if (ObjectType.EXE_UNIT_ADL == scObject.ObjectType || ObjectType.EXE_UNIT_ADR == scObject.ObjectType)
                    {
                        var otherNode = ((PartsExtendUnit)((IBaseShapeIF)node).BizService).OtherNode;
                        if (otherNode != null && !nodesTmp.Contains(otherNode))
                        {
                            if (otherNode.Parent is BaseGroup)
                            {
                                NodeCollection parentNode = (otherNode.Parent as BaseGroup).Nodes;
                                SerchCPUNode(parentNode, nodesTmp, ref cpuNode);

                                // Once the recursive search below has found the CPU, this level
                                // stops too.
                                if (cpuNode != null)
                                {
                                    return;
                                }
                            }
                            else
                            {
                                nodesTmp.Add(node);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gathers every shape reachable from these nodes by following EXE OtherNode links. A
        /// grouped partner brings its whole group; an ungrouped partner is added by itself. The
        /// Contains checks keep each node once and prevent loops.
        /// </summary>
        protected virtual void GetConnetionUnitList(NodeCollection nodes, BaseNodeCollection nodesConnection)
        {
            if (nodes == null || nodesConnection == null)
            {
                throw new ArgumentNullException();
            }

            foreach (Node node in nodes)
            {
                if (node is IBaseShapeIF && !nodesConnection.Contains(node))
                {
                    nodesConnection.Add(node);
                    SCObject scObject = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject();

                    if (ObjectType.EXE_UNIT_ADL == scObject.ObjectType || ObjectType.EXE_UNIT_ADR == scObject.ObjectType)
                    {
                        var otherNode = ((PartsExtendUnit)((IBaseShapeIF)node).BizService).OtherNode;
                        if (otherNode != null && !nodesConnection.Contains(otherNode))
                        {
                            if (otherNode.Parent is BaseGroup)
                            {
                                NodeCollection parentNode = (otherNode.Parent as BaseGroup).Nodes;
                                GetConnetionUnitList(parentNode, nodesConnection);
                            }
                            else
                            {
                                SCObject scObject1 = ((IBaseShapeIF)otherNode).BizService.PartsAttributes.GetObject();

                                nodesConnection.Add(otherNode);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The CPU's own group comes first, then each EXE partner found through ADL units, added
        /// alone or as its whole group. Finally the IDs of all gathered shapes, in that order, form
        /// the CPU connect array.
        /// </summary>
        protected virtual void GetCPUConnetionUnitList(NodeCollection CPUParentNodes, BaseNodeCollection nodesConnection, List<uint> listConnectArray)
        {
            if (CPUParentNodes == null || nodesConnection == null || listConnectArray == null)
            {
                throw new ArgumentNullException();
            }

            //CPUの右側のEXEユニットのアドレスを考慮
            NodeCollection nodeExEUnitList = new NodeCollection();
            GetEXEUnitList(CPUParentNodes, nodeExEUnitList);

            nodesConnection.AddRange(CPUParentNodes);

            foreach (Node node in nodeExEUnitList)
            {
                if (node.Parent is BaseGroup == false)
                {
                    nodesConnection.Add(node);
                }
                else
                {
                    nodesConnection.AddRange((node.Parent as BaseGroup).Nodes);
                }
            }

            foreach (Node node in nodesConnection)
            {
                var selectedBizUnit = node as IBaseShapeIF;
                if (selectedBizUnit != null)
                {
                    SCObject scObject = selectedBizUnit.BizService.PartsAttributes.GetObject();
                    listConnectArray.Add(scObject.ObjectID);
                }
            }
        }

        /// <summary>
        /// Follows only EXE_UNIT_ADL units. Each one's OtherNode is added, and the search recurses
        /// into that partner's group, so a chain of groups linked on that side is collected. The
        /// Contains check stops revisits.
        /// </summary>
        protected virtual void GetEXEUnitList(NodeCollection nodesBlock, NodeCollection nodesEXEUnit)
        {
            if (nodesBlock == null || nodesEXEUnit == null)
            {
                throw new ArgumentNullException();
            }

            foreach (Node node in nodesBlock)
            {
                var selectedBizUnit = node as IBaseShapeIF;
                if (selectedBizUnit != null)
                {
                    SCObject scObject = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject();

                    if (ObjectType.EXE_UNIT_ADL == scObject.ObjectType)
                    {
                        var otherNode = ((PartsExtendUnit)((IBaseShapeIF)node).BizService).OtherNode;
                        if (otherNode != null && !nodesEXEUnit.Contains(otherNode))
                        {
                            nodesEXEUnit.Add(otherNode);
                            if (otherNode.Parent is BaseGroup)
                            {
                                NodeCollection parentNode = (otherNode.Parent as BaseGroup).Nodes;
                                GetEXEUnitList(parentNode, nodesEXEUnit);
                            }
                        }
                    }
                }
            }
        }
    }
}

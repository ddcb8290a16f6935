/*
 * Assigns CPU numbers and start I/O to the CPU slots of the basic base unit, collects units
 * mounted on base units, applies profile unit info, and handles connection points when a unit's
 * profile is swapped. SetCPUNumber walks the CPU-allocatable slots, writes numbers either into the
 * mounted unit or into the base unit's per-slot parameter, and then resets the management CPU of
 * non-CPU slots on every base unit. It sends all changed objects in one modify event before
 * refreshing the property panel and workspace tree. ChangeUnitInfo first checks a profile change
 * against the node's existing connections, asks the user and clears lost relations, while
 * ChangeConnectPoint decides which connectors to delete for the same four object types. The
 * remaining members pass calls on to the base class, DataManager or configModel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Syncfusion.Windows.Forms.Diagram;
using System.Windows.Forms;

using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.Config.Utility;

using syroBex.Navigator.ConfigBase;
using syroBex.Navigator.ConfigBase.Interface;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.QnXUnitConfig.Interface;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using syroBex.Navigator.DiagramCommon.QnXBizServices;
using syroBex.Navigator.QnXUnitConfig.Data;

using syroBex.Navigator.Config.Interface.Tool;

using syroBex.Navigator.Config.QnXData;

using System.Globalization;
using syroBex.Navigator.Config;

namespace syroBex.Navigator.QnXUnitConfig
{
    public partial class QnXUnitConfigControl : BaseUnitConfigControl, IQnXUserControlDiagram, IQnXMenuExternalNotify, IQnXEventExternalNotify
    {
        #region method

        /// <summary>
        /// set cpu number
        /// </summary>
        /// <returns></returns>
        public virtual int SetCPUNumber()
        {
            // CPU numbers are 1-based and rise once per CPU-used slot; the numbering loop stops
            // once a fourth CPU slot has been handled.
            uint iCpuNumber = 1;
            // Collects each SCObject changed below, so one modify event at the end covers all of
            // them.
            List<SCObject> objectList = new List<SCObject>();

            // Only the basic base unit's slots are numbered; without a basic base unit nothing is
            // changed and 0 is returned.
            QnXBaseUnitBitmap baseUnitBitmap = configModel.UtilitiesManager.GetBasicBaseUnit();
            if (baseUnitBitmap == null)
            {
                return 0;
            }
            List<BaseSlot> slots = ((QnXPartsBaseUnit)baseUnitBitmap.BizService).GetCPUAllocatableSlots();

            int slotCount = 0, slotIndex = 0;

            // First pass only counts CPU-used slots; slotCount later picks between the fixed
            // 0xffff start I/O for a single CPU and computed addresses, and between the two
            // management-CPU rules.
            foreach (BaseSlot slot1 in slots)
            {
                if (slot1.IsSlotUsedByCPU())
                {
                    slotCount++;

                }
                slotIndex++;
            }

            // sID counts slots that actually received a parameter, so a CPU slot with no unit
            // object or parameter does not use up a start I/O step.
            uint sID = 0;
            slotIndex = 0;
            foreach (BaseSlot slot in slots)
            {
                // A CPU slot with a connection gets its number written into the mounted unit's
                // SCUnit; a CPU slot with nothing connected gets it in the base unit's own
                // per-slot parameter instead.
                if (slot.IsSlotUsedByCPU())
                {
                    if (slot.Connections.Count > 0)
                    {
                        Node node = slot.Connections[0];
                        if (node != null)
                        {
                            SCUnit scUnit = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject() as SCUnit;
                            if (scUnit != null)
                            {
                                scUnit.CPUNumber = iCpuNumber;

                                QnXPartsUnit qnxUnits = (QnXPartsUnit)((IBaseShapeIF)node).BizService;

                                // Start I/O lives in the unit's MSF_MODULE parameter, not on the
                                // SCUnit itself.
                                SCParameterUnit parameter = scUnit.GetParameterInfo(ParameterType.MSF_MODULE) as SCParameterUnit;
                                if (slotCount == 1)
                                {
                                    parameter.StartIO = 0xffff;
                                }
                                else
                                {
                                    // Each further CPU moves the address by 0x10, for example sID
                                    // 0 gives 0x3E00, sID 1 gives 0x3E10 and sID 2 gives 0x3E20.
                                    parameter.StartIO = (ushort)(0x3E00 + (0x10 * sID));
                                }
                                sID++;

                                objectList.Add(scUnit);
                            }
                        }
                    }
                    else
                    {
                        // An empty CPU slot takes its parameters from the object of the base unit
                        // that contains the slot.
                        QnXBaseUnitBitmap bitmap = slot.Container as QnXBaseUnitBitmap;
                        if (bitmap != null)
                        {
                            SCObject scUnit = bitmap.BizService.PartsAttributes.GetObject();

                            if (scUnit != null)
                            {
                                // Parameter index is the slot's position in the bitmap minus the
                                // first CPU-allocatable slot index, for example slot 3 with first
                                // CPU slot 1 gives parameter 2.
                                int slotIndexSub = bitmap.Slots.IndexOf(slot) - ((QnXPartsBaseUnit)bitmap.BizService).GetFirstCPUAllocatableSlotIndex();

                                // Here the CPU number is stored as ManagementCPUNo rather than
                                // CPUNumber, since the target is a slot parameter of the base
                                // unit.
                                SCParameterUnit parameter = scUnit.GetParameterInfo(ParameterType.MSF_MODULE, slotIndexSub) as SCParameterUnit;
                                if (parameter != null)
                                {
                                    parameter.ManagementCPUNo = iCpuNumber;

                                    if (slotCount == 1)
                                    {
                                        parameter.StartIO = 0xffff;
                                    }
                                    else
                                    {
                                        // Uses the same start I/O formula and shared sID sequence
                                        // as mounted units, so empty and filled CPU slots get
                                        // consecutive addresses in slot order.
                                        parameter.StartIO = (ushort)(0x3E00 + (0x10 * sID));
                                    }
                                    sID++;

                                    // Several empty slots share the same base unit object, so the
                                    // object is listed only once.
                                    if (!objectList.Contains(scUnit))
                                    {
                                        objectList.Add(scUnit);
                                    }
                                }
                            }
                        }
                    }

                    // iCpuNumber advances for every CPU-used slot even when nothing was written,
                    // so a CPU's number follows its slot position; after the fourth CPU slot it
                    // reaches 5 and the loop ends.
                    iCpuNumber++;
                    if (4 < iCpuNumber)
                    {
                        break;
                    }
                }

                slotIndex++;
            }

            // Set CPUNUMBER other unit
            List<QnXBaseUnitBitmap> bitmaps = new List<QnXBaseUnitBitmap>();
            // Gathers every base unit bitmap in the model, not only the basic one, for the
            // management-CPU pass.
            foreach (Node node in configModel.Nodes)
            {
                QnXBaseUnitBitmap bitmap = node as QnXBaseUnitBitmap;
                if (bitmap != null)
                {
                    bitmaps.Add(bitmap);
                }
            }

            // With several CPUs, non-CPU slots whose ManagementCPUNo is uint.MaxValue get 1; with
            // one CPU or none, slots holding 1 are set back to uint.MaxValue, so switching between
            // one and several CPUs toggles these slots.
            if (slotCount > 1)
            {
                foreach (QnXBaseUnitBitmap bitmap in bitmaps)
                {
                    QnXPartsBaseUnit baseUnit = ((IBaseShapeIF)bitmap).BizService as QnXPartsBaseUnit;
                    SCObject scObject = baseUnit.PartsAttributes.GetObject();
                    // Parameter index starts at 0 for an extension base unit and at 1 otherwise,
                    // then moves on once per numbered slot.
                    int index = (((IBaseShapeIF)bitmap).BizService is QnXPartsExBaseUnit) ? 0 : 1;

                    for (slotIndex = 0; slotIndex < baseUnit.GetNumberSlotCount(); slotIndex++)
                    {
                        SCParameterUnit parameter = scObject.GetParameterInfo(ParameterType.MSF_MODULE, index) as SCParameterUnit;                        

                        // The numbered slot position is mapped through GetSlotIndexFromNumber
                        // before the slot is looked up, so the loop counter and the slot index can
                        // differ.
                        if (!baseUnit.GetSlotByIndex(baseUnit.GetSlotIndexFromNumber(slotIndex)).IsSlotUsedByCPU())
                        {
                            // Only an unset management CPU is changed, so a value already chosen
                            // for a slot is left alone.
                            if (parameter.ManagementCPUNo == uint.MaxValue)
                            {
                                parameter.ManagementCPUNo = 1;
                                if (!objectList.Contains(scObject))
                                {
                                    objectList.Add(scObject);
                                }
                            }
                        }

                        index++;
                    }
                }
            }
            else
            {
                foreach (QnXBaseUnitBitmap bitmap in bitmaps)
                {
                    QnXPartsBaseUnit baseUnit = ((IBaseShapeIF)bitmap).BizService as QnXPartsBaseUnit;
                    SCObject scObject = baseUnit.PartsAttributes.GetObject();
                    int index = (((IBaseShapeIF)bitmap).BizService is QnXPartsExBaseUnit) ? 0 : 1;

                    for (slotIndex = 0; slotIndex < baseUnit.GetNumberSlotCount(); slotIndex++)
                    {
                        SCParameterUnit parameter = scObject.GetParameterInfo(ParameterType.MSF_MODULE, index) as SCParameterUnit;

                        if (!baseUnit.GetSlotByIndex(baseUnit.GetSlotIndexFromNumber(slotIndex)).IsSlotUsedByCPU())
                        {
                            // Only slots set to CPU 1 are cleared back to uint.MaxValue; other CPU
                            // numbers are left as they are.
                            if (parameter.ManagementCPUNo == 1)
                            {
                                parameter.ManagementCPUNo = uint.MaxValue;
                                if (!objectList.Contains(scObject))
                                {
                                    objectList.Add(scObject);
                                }
                            }
                        }

                        index++;
                    }
                }
            }

            // The event and the refresh happen only when at least one object changed.
            if (objectList.Count > 0)
            {
                SCObjectEventArgs scObjectEventArgs = new SCObjectEventArgs();
                scObjectEventArgs.AddObjects(objectList, OperationType.MODIFIER);
                OnModObjectsEvent(scObjectEventArgs);

                // A nonzero error code from the modify handlers is logged and raised as
                // ExternalNotifyException; the panel and tree are then not refreshed.
                if (scObjectEventArgs.ErrorCode != 0)
                {
                    TraceLog.LogOutput(scObjectEventArgs.ErrorCode, TraceType.ERROR);
                    throw new ExternalNotifyException(scObjectEventArgs.ErrorCode, 24835);
                }
                else
                {
                    // Refresh PropataPanel
                    ChangedParameter(objectList);
                    OnUpdateWorkspaceTreeEvent(scObjectEventArgs);
                }
            }

            // Every path that does not throw returns 0.
            return 0;
        }

        /// <summary>
        /// get unit to base bitmap in basic unit
        /// </summary>
        /// <param name="nodeCollection"></param>
        /// <returns></returns>
        public NodeCollection GetUnitOnBaseBitMap(NodeCollection nodeCollection)
        {
            // A null input gives an empty collection rather than null.
            NodeCollection returnNode = new NodeCollection();

            if (nodeCollection == null)
            {
                return returnNode;
            }

            foreach (Node node in nodeCollection)
            {
                // Only base unit bitmaps are looked at; other nodes in the input add nothing, not
                // even themselves.
                if (node is QnXBaseUnitBitmap)
                {
                    QnXPartsBaseUnit baseUnitBizService = (QnXPartsBaseUnit)((QnXBaseUnitBitmap)node).BizService;
                    // Slots without a unit return null and are skipped, so the result lists units
                    // in input order of base units and then slot order.
                    for (int j = 0; j < baseUnitBizService.GetSlotCount(); j++)
                    {
                        QnXBitmap unit = baseUnitBizService.GetAllocatedUnit(j);
                        if (unit != null)
                        {
                            returnNode.Add(unit);
                        }
                    }
                }
            }

            return returnNode;
        }

        /// <summary>
        /// Builds a UnitKey from the object's series, class and type plus its profile data, creates
        /// the unit info from it and reloads the diagram; without a profile property nothing
        /// happens.
        /// </summary>
        public override void SetProFileUnitInfo(SCObject scObj)
        {
            SCPropertyProfile scProfile = scObj.GetPropertyInfo(PropertyType.MSF_PROFILE) as SCPropertyProfile;
            if (scProfile != null)
            {
                UnitKey unitKey = new UnitKey();

                unitKey.Series = scObj.UnitSeries;
                unitKey.Class = scObj.UnitClass;
                unitKey.ClassDetail = scObj.UnitClassDetail;
                unitKey.Type = scObj.UnitType;

                // A profile whose condition is DiffVersion or DiffCOUNT is not applied, and the
                // diagram is not reloaded.
                if (ProfileCondition.DiffVersion == scProfile.ProfileCondition || ProfileCondition.DiffCOUNT == scProfile.ProfileCondition)
                    return;

                unitKey.VendorCode = (int)scProfile.VendorCode;
                unitKey.VendorCodeType = (int)scProfile.VendorCodeType;

                unitKey.UnitConfigurationID = scProfile.UnitConfigurationID;

                unitKey.UnitVersion = scProfile.UnitVersion;
                unitKey.FormName = scProfile.FormName;

                this.SetCreateUnitInfo(unitKey, true, null);

                // The reload runs after SetCreateUnitInfo so the diagram reflects the new unit
                // info; a nonzero error code is raised as ExternalNotifyException.
                ExternalEventArgs e = new ExternalEventArgs();
                OnReloadDiagramEvent(e);

                if (e.ErrorCode != 0)
                {
                    //import failling
                    throw new ExternalNotifyException(e.ErrorCode, 24859);
                }
            }
        }

        /// <summary>
        /// Shows the message for the given code through the data manager's error message manager.
        /// </summary>
        public void ShowErrMessageBox(int iErrCode)
        {
            DataManager.ErrorMessageManager.ShowErrorMessageBox(iErrCode);
        }

        /// <summary>
        /// Add Unit Specifc Info
        /// </summary>
        /// <param name="scobject"></param>
        /// <param name="unitSpecifcInfo"></param>
        public virtual void AddUnitSpecificInfoEx(SCObject scobject, ref UnitSpecificInfoEx unitspecifcInfoEx)
        {
            // Finds the diagram node by the object's ID and copies four identity fields from its
            // UnitKey into the caller's struct, casting the vendor fields from int to uint; other
            // fields of the struct are left unchanged.
            Node node = SCObjNodeCollection.SearchNode(configModel.Nodes, scobject.ObjectID);
            UnitKey unitKey = new UnitKey();
            unitKey = ((QnXPartsAttributes)((IBaseShapeIF)node).BizService.PartsAttributes).UnitKey;

            unitspecifcInfoEx.VendorCodeType = (uint)unitKey.VendorCodeType;
            unitspecifcInfoEx.VendorCode = (uint)unitKey.VendorCode;
            unitspecifcInfoEx.UnitConfigurationID = unitKey.UnitConfigurationID;
            unitspecifcInfoEx.FormName = unitKey.FormName;
        }

        /// <summary>
        /// change connectino point
        /// </summary>
        /// <param name="beforeSCObject">before scobject</param>
        /// <param name="currentSCObject">modification scobject</param>
        /// <param name="updataRequestCollection">unit collection</param>
        /// <param name="selectNode">select node</param>
        /// <param name="deleteNode">after delete</param>
        public override void ChangeConnectPoint(SCObject beforeSCObject,
                                                SCObject currentSCObject,
                                                 ref NodeCollection updataRequestCollection,
                                                 Node selectNode,
                                                 ref NodeCollection deleteNode)
        {

            // Both objects are required; selectNode is not checked here.
            if (beforeSCObject == null || currentSCObject == null)
            {
                throw new ArgumentNullException();
            }

            // Only extension, extend, intelligent and redundant units are handled here; other
            // types use the base class logic.
            if (IsEqualObjectType(currentSCObject, ObjectType.EBASEUNIT) ||
                IsEqualObjectType(currentSCObject, ObjectType.EXTEND_BASE_UNIT) ||
                IsEqualObjectType(currentSCObject, ObjectType.INTELLIGENT_UNIT) ||
                IsEqualObjectType(currentSCObject, ObjectType.REDUNDANT_UNIT))
            {
                SCPropertyConnectionPoint beforeSCPoint = beforeSCObject.GetPropertyInfo(PropertyType.MSF_CONNECTION_POINT) as SCPropertyConnectionPoint;
                int sCount = 0;
                // deleteNode is replaced before any early return, so the caller always gets a
                // fresh collection for these types, empty when no connection point or profile is
                // found.
                deleteNode = new BaseNodeCollection();
                if (beforeSCPoint == null)
                {
                    return;
                }

                SCPropertyProfile scProfile = currentSCObject.GetPropertyInfo(PropertyType.MSF_PROFILE) as SCPropertyProfile;
                ProfileQnXConfigUnitInfo currentProfile = null;
                // The key combines the current object's identity with its profile, so the lookup
                // finds the profile the unit is changing to.
                UnitKey unitKey = new UnitKey(currentSCObject.UnitSeries, currentSCObject.UnitClass, currentSCObject.UnitClassDetail, currentSCObject.UnitType,
                    (int)scProfile.VendorCodeType, (int)scProfile.VendorCode, scProfile.FormName, scProfile.UnitConfigurationID, scProfile.UnitVersion);

                currentProfile = GetQnXConfigUnitInfo(unitKey);
                if (currentProfile == null)
                {
                    return;
                }

                // Ports are visited in order and sCount is the 1-based port number, so sCount - 1
                // indexes both the profile arrays and the connection type arrays.
                foreach (ConnectionPoint port in selectNode.Ports)
                {
                    Node aconnectedNode = null;
                    PathNode connector = null;
                    List<Node> aconnectedNodes = new List<Node>();
                    List<Node> aBeConnectedNodes = new List<Node>();
                    // Each endpoint's container is the connector; the node at its far end is the
                    // container of the opposite end's port, the head if this endpoint is the tail
                    // and the tail otherwise.
                    foreach (EndPoint endPoint in port.Connections)
                    {
                        connector = endPoint.Container;
                        if (connector != null)
                        {
                            aconnectedNodes.Add(connector);

                            // Get the connected port
                            ConnectionPoint connectorTail = ((ConnectorBase)connector).TailEndPoint.Port;
                            ConnectionPoint connectorHead = ((ConnectorBase)connector).HeadEndPoint.Port;
                            ConnectionPoint connectorPort = endPoint is TailEndPoint ? connectorHead : connectorTail;
                            if (connectorPort != null)
                            {
                                // Get the connected node
                                Node aBeConnectedNode = connectorPort.Container;
                                if (aBeConnectedNode != null)
                                {
                                    aconnectedNode = aBeConnectedNode;
                                    aBeConnectedNodes.Add(aconnectedNode);
                                }
                            }
                        }
                    }

                    // sCount advances for every port, including unconnected ones, which keeps port
                    // positions aligned with the array entries.
                    sCount++;
                    if (aconnectedNodes.Count != 0)
                    {
                        // Intelligent and redundant units are judged by network type per
                        // interface, while the two base unit types are judged only by connector
                        // count.
                        if (IsEqualObjectType(currentSCObject, ObjectType.INTELLIGENT_UNIT)
                            || IsEqualObjectType(currentSCObject, ObjectType.REDUNDANT_UNIT))
                        {
                            //network error
                            bool bNetworkKindFlg = false;

                            // A port beyond the profile's network interface list leaves the flag
                            // false, so its connectors are deleted.
                            if (currentProfile.NetworkIFArray.Count > (sCount - 1))
                            {
                                // # 1st ------------------------------------------------------------
                                string[] networkIFNames = currentProfile.NetworkIFArray[(sCount - 1)][0].Split(new char[] { '&' },
                                                                                                                StringSplitOptions.RemoveEmptyEntries);
                                string[] networkIF2ndNames = currentProfile.NetworkIF2ndArray[(sCount - 1)][0].Split(new char[] { '&' });

                                for (int index = 0; index < networkIFNames.Length; index++)
                                {
                                    // The type stored at this port in the old connection point,
                                    // converted through ConvertToNetworkType, is compared with the
                                    // type the new profile names for the interface.
                                    NetworkType currentNetType = (((AbstractQnXPartsBizService)((IBaseShapeIF)selectNode).BizService).ConvertToNetworkType(beforeSCPoint.ConnectionTypeArray[sCount - 1]));
                                    NetworkType beforeNetType = ((QnXPartsAttributes)((IBaseShapeIF)selectNode).BizService.PartsAttributes).GetNetworkType(networkIFNames[index]);
                                    if (currentNetType != beforeNetType)
                                    {
                                        // A mismatch on the primary type ends the check with the
                                        // port marked for deletion.
                                        bNetworkKindFlg = false;
                                        break;
                                    }
                                    else
                                    {
                                        if (networkIF2ndNames.Length > 0)
                                        {
                                            // # 2nd ----------------------------------------------------
                                            currentNetType = (((AbstractQnXPartsBizService)((IBaseShapeIF)selectNode).BizService).ConvertToNetworkType(beforeSCPoint.ConnectionType2ndArray[sCount - 1]));
                                            beforeNetType = ((QnXPartsAttributes)((IBaseShapeIF)selectNode).BizService.PartsAttributes).GetNetworkType(networkIF2ndNames[index]);

                                            // The flag becomes true only when the secondary type
                                            // also matches, so a primary match alone does not keep
                                            // the connectors.
                                            if (currentNetType == beforeNetType)
                                            {
                                                bNetworkKindFlg = true;
                                            }
                                        }
                                    }
                                }
                            }

                            // All connectors on a port that failed the check are queued for
                            // deletion; if they reach other nodes, each mainline connection is
                            // removed as BU and the network config of the node's first external
                            // notify object is updated.
                            if (!bNetworkKindFlg)
                            {
                                deleteNode.AddRange(aconnectedNodes);

                                if (aBeConnectedNodes.Count != 0)
                                {
                                    foreach (Node node in aconnectedNodes)
                                    {
                                        this.ChangeConnectionOfMainline((IBaseConnectorIF)node,
                                                 ConnectType.BU,
                                                 ConnectPointChange.DELETE);

                                    }
                                    this.UpdateNetworkConfigForConnect(GetExternalNotifyObject(selectNode)[0],
                                                                       ChangeConnectionEventArgs.ChangeMode.NETWORK_INFO);
                                }
                            }
                        }
                        else
                        {
                            // Connectors on ports beyond the new connector count are dropped; with
                            // NumOfConnector 2, the third port (sCount - 1 = 2) loses its
                            // connector, and only the last connector found on that port is queued.
                            if (currentProfile.NumOfConnector <= (sCount - 1))
                            {
                                deleteNode.Add(connector);
                            }
                        }
                    }
                }
            }
            else
            {
                // Other object types are handled by the base implementation with the same
                // arguments.
                base.ChangeConnectPoint(beforeSCObject,
                                        currentSCObject,
                                        ref updataRequestCollection,
                                        selectNode,
                                        ref deleteNode);
            }
        }

        /// <summary>
        /// Change Unit Infomation
        /// </summary>
        /// <param name="backUpObject">SCObject</param>
        /// <param name="scObject">Det SCObject</param>
        /// <param name="selectNode">Target Node</param>
        protected override bool ChangeUnitInfo(SCObject backUpObject, SCObject scObject, Node selectNode)
        {
            // All three arguments are required.
            if (backUpObject == null || scObject == null || selectNode == null)
            {
                throw new ArgumentNullException();
            }
            // Result is true when the change may go ahead and false only when the user declines
            // the warning below.
            bool bTrace = false;

            if (backUpObject.ObjectType == ObjectType.EBASEUNIT ||
                backUpObject.ObjectType == ObjectType.EXTEND_BASE_UNIT  ||
                backUpObject.ObjectType == ObjectType.INTELLIGENT_UNIT ||
                backUpObject.ObjectType == ObjectType.REDUNDANT_UNIT)
            {
                SCPropertyConnectionPoint beforeSCPoint = backUpObject.GetPropertyInfo(PropertyType.MSF_CONNECTION_POINT) as SCPropertyConnectionPoint;
                int sCount = 0;
                bool bErr = false;
                int iCode = 0;
                // Without a connection point or a matching profile, the change is accepted without
                // any checks.
                if (beforeSCPoint == null)
                {
                    return true;
                }

                SCPropertyProfile scProfile = scObject.GetPropertyInfo(PropertyType.MSF_PROFILE) as SCPropertyProfile;
                ProfileQnXConfigUnitInfo currentProfile = null;
                UnitKey unitKey = new UnitKey(scObject.UnitSeries, scObject.UnitClass, scObject.UnitClassDetail, scObject.UnitType,
                    (int)scProfile.VendorCodeType, (int)scProfile.VendorCode, scProfile.FormName, scProfile.UnitConfigurationID, scProfile.UnitVersion);

                currentProfile = GetQnXConfigUnitInfo(unitKey);
                if (currentProfile == null)
                {
                    return true;
                }

                int currentConnectNode = selectNode.Ports.Count;

                // Counts taken from the new profile, used to find which existing connections it
                // can no longer hold.
                int networkConnect = currentProfile.NetworkIFArray.Count;
                int numConnect = (int)currentProfile.NumOfConnector;

                List<int> beLoseConnectionpoints = new List<int>();

                // Relation parameters are cleared on the node's current object, not on
                // backUpObject.
                SCObject beforeSCObject = ((IBaseShapeIF)selectNode).BizService.PartsAttributes.GetObject();
                foreach (ConnectionPoint port in selectNode.Ports)
                {
                    PathNode connector = null;
                    List<Node> aconnectedNodes = new List<Node>();
                    foreach (EndPoint endPoint in port.Connections)
                    {
                        connector = endPoint.Container;
                        aconnectedNodes.Add(connector);
                    }

                    sCount++;
                    if (aconnectedNodes.Count != 0)
                    {
                        // For base units, the first connected port at or beyond the connector
                        // count sets code 1 and stops the scan, with no port recorded.
                        if (backUpObject.ObjectType == ObjectType.EBASEUNIT ||
                            backUpObject.ObjectType == ObjectType.EXTEND_BASE_UNIT  )
                        {
                            if (numConnect <= (sCount - 1))
                            {
                                bErr = true;
                                iCode = 1;
                                break;
                            }
                        }
                        else
                        {
                            // For intelligent and redundant units, a port within the interface
                            // list is checked by type; a port beyond it records its index with
                            // code 1 and the scan goes on.
                            if (networkConnect > (sCount - 1))
                            {
                                //network error
                                string[] networkIFNames = currentProfile.NetworkIFArray[(sCount - 1)][0].Split(new char[] { '&' },
                                                                                                                StringSplitOptions.RemoveEmptyEntries);
                                string[] networkIF2ndNames = currentProfile.NetworkIF2ndArray[(sCount - 1)][0].Split(new char[] { '&' });
                                for (int index = 0; index < networkIFNames.Length; index++)
                                {
                                    NetworkType currentNetType = (((AbstractQnXPartsBizService)((IBaseShapeIF)selectNode).BizService).ConvertToNetworkType(beforeSCPoint.ConnectionTypeArray[sCount - 1]));
                                    NetworkType beforeNetType = ((QnXPartsAttributes)((IBaseShapeIF)selectNode).BizService.PartsAttributes).GetNetworkType(networkIFNames[index]);
                                    // A primary or secondary type mismatch records the port with
                                    // code 2; the break leaves only the name loop, so later ports
                                    // are still checked and iCode keeps the last error found.
                                    if (currentNetType != beforeNetType)
                                    {
                                        bErr = true;
                                        iCode = 2;
                                        beLoseConnectionpoints.Add(sCount - 1);
                                        break;
                                    }
                                    else
                                    {
                                        if (networkIF2ndNames.Length > 0)
                                        {
                                            // # 2nd ----------------------------------------------------
                                            currentNetType = (((AbstractQnXPartsBizService)((IBaseShapeIF)selectNode).BizService).ConvertToNetworkType(beforeSCPoint.ConnectionType2ndArray[sCount - 1]));
                                            beforeNetType = ((QnXPartsAttributes)((IBaseShapeIF)selectNode).BizService.PartsAttributes).GetNetworkType(networkIF2ndNames[index]);

                                            if (currentNetType != beforeNetType)
                                            {
                                                bErr = true;
                                                iCode = 2;
                                                beLoseConnectionpoints.Add(sCount - 1);
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                bErr = true;
                                iCode = 1;
                                beLoseConnectionpoints.Add(sCount - 1);
                            }
                        }
                    }
                }

                if (bErr)
                {
                    List<string> listTemp = new List<string>();

                    String sErrMessage = string.Empty;
                    // Code 1 builds a version-change message plus a count message; any other code
                    // puts an empty first entry and a kind message into message 4129.
                    if (iCode == 1)
                    {       
                        sErrMessage = MSGResources.IDS_ERR_QNX_UNIT_VERSION_CHANGE_DATA;
                        listTemp.Add(sErrMessage);
                        sErrMessage = MSGResources.IDS_ALL_FROM_COUNT;
                        listTemp.Add(sErrMessage);
                    }
                    else
                    {                        
                        listTemp.Add(sErrMessage);
                        sErrMessage = MSGResources.IDS_ALL_FROM_KIND;
                        listTemp.Add(sErrMessage);
                    }

                    // Choosing No returns false with nothing cleared, so the caller can cancel the
                    // change.
                    if (DataManager.ErrorMessageManager.ShowErrorMessageBox(4129, listTemp) == DialogResult.No)
                    {
                        return false;
                    }

                    List<ObjectID> relationIDs = new List<ObjectID>();
                    SCPropertyConnectionPoint beforeConPoint = beforeSCObject.GetPropertyInfo(PropertyType.MSF_CONNECTION_POINT) as SCPropertyConnectionPoint;
                    // For each lost port, the relation config ID is collected when the port type
                    // is NOT_SET, or when it is DEVICE_NET and a secondary type list exists with
                    // NOT_SET at that port.
                    for (int index = 0; index < beLoseConnectionpoints.Count; index++)
                    {
                        int beLoseConnectionpoint = beLoseConnectionpoints[index];
                        SCParameterUnit paramUnit = beforeSCObject.GetParameterInfo(ParameterType.MSF_MODULE, beLoseConnectionpoint) as SCParameterUnit;
                        if (beforeConPoint.ConnectionTypeArray[beLoseConnectionpoint] == ConnectPointType.NOT_SET)
                        {
                            relationIDs.Add(paramUnit.RelationUnitConfigID);
                        }
                        else
                        {
                            if ((ConnectPointType.DEVICE_NET == beforeConPoint.ConnectionTypeArray[beLoseConnectionpoint]) &&
                                (0 < beforeConPoint.ConnectionType2ndArray.Count) &&
                                (beforeConPoint.ConnectionType2ndArray[beLoseConnectionpoint] == ConnectPointType.NOT_SET))
                            {
                                relationIDs.Add(paramUnit.RelationUnitConfigID);
                            }
                        }

                        // Both relation links of every lost port are reset, whether or not their
                        // ID was collected above.
                        paramUnit.RelatioinObjectID = 0;
                        paramUnit.RelationUnitConfigID = new ObjectID();
                        paramUnit.RelatioinObjectID2 = 0;
                        paramUnit.RelationUnitConfigID2 = new ObjectID();
                    }

                    // All collected relation IDs are passed to OnMateClose in a single call, and
                    // only if there is at least one.
                    if (0 < relationIDs.Count)
                    {
                        ConfigInfoEventArgs listInfo = new ConfigInfoEventArgs();
                        listInfo.ObjectListInfo = relationIDs;
                        configModel.UserControlDiagram.OnMateClose(listInfo);
                    }
                }
                // Reached when no error was found or when the user accepted the loss of
                // connections.
                bTrace = true;
            }
            else
            {
                // Other object types use the base implementation's result.
                bTrace = base.ChangeUnitInfo(backUpObject, scObject, selectNode);
            }
            return bTrace;
        }

        /// <summary>
        /// Get APP Type
        /// </summary>
        /// <returns></returns>
        public long GetAppType()
        {
            // Returns the control's AppType.
            return AppType;
        }

        /// <summary>
        /// Modidfy Objects
        /// </summary>
        /// <param name="updataRequestCollection">update request Collection</param>
        public void ModifyObjectsAPI(NodeCollection updataRequestCollection)
        {
            // Makes the base class ModifyObjects callable from outside.
            base.ModifyObjects(updataRequestCollection);
        }

        /// <summary>
        /// Get Unit Information
        /// </summary>
        /// <param name="key">unit key</param>
        /// <returns>Unit Information</returns>
        public QnXUnitInfo GetUnitInfo(UnitKey key)
        {
            // DataManager must be a QnXUnitConfigDataManager, otherwise the cast throws
            // InvalidCastException.
            return ((QnXUnitConfigDataManager)DataManager).GetUnitInfo(key);
        }

        /// <summary>
        /// Set Culture
        /// </summary>
        /// <param name="culture">culture</param>
        /// <returns>If successful then returns 0, failure returns 1</returns>
        public static int SetCulture(CultureInfo culture)
        {
            // Starts at 1 so a failure in the base call or an exception it throws gives 1.
            int iRet = 1;
            try
            {
                // Both resource cultures are set only after the base culture change returns 0.
                iRet = BaseUnitConfigControl.SetCulture(culture);
                if (iRet == 0)
                {
                    Properties.Resources.Culture = culture;
                    MSGResources.Culture = culture;
                    iRet = 0;
                }
            }
            catch (Exception exception)
            {
                // Exceptions are logged and not rethrown; iRet keeps whatever value it had at that
                // point.
                TraceLog.LogPrint(exception);
            }
            return iRet;
        }

        public void SetNetworkUpdateFlag()
        {
            // Sets bIsNeedUpdateNetwork to true; nothing in these methods clears it.
            bIsNeedUpdateNetwork = true;
        }
        #endregion
    }
}

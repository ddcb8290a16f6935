using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.DiagramCommon.BizServices;

namespace syroBex.Navigator.DiagramCommon.BizServices
{
    public partial class BaseCheckConnection : IBaseCheckConnection
    {
        #region Connection Check
        /// <summary>
        /// Set the connection check information of a cable.
        /// </summary>
        /// <param name="eNetType">The cable kind.</param>
        /// <param name="uiCableObjectID">The ID of a cable.</param>
        private void CheckCableConnect(NetworkType eNetType, uint uiCableObjectID)
        {
            // Each grouped child is cast to IBaseShapeIF, so every node reached here must
            // implement it. Object types that are not listed are skipped, and their ports keep
            // their earlier results.
            foreach (Node unitNode in GetNodeCollectionGroupChildren(m_model.Nodes))
            {
                IBaseSinglePartsBizService bizUnit = ((IBaseShapeIF)unitNode).BizService;

                switch ((ObjectType)bizUnit.PartsAttributes.GetObject().ObjectType)
                {
                    case ObjectType.MAINLINE:
                        CheckConnectedByMainLine(eNetType, bizUnit);
                        break;
                    case ObjectType.LUNIT:
                    case ObjectType.EXE_UNIT:
                    case ObjectType.PROTOCOL_CONVERTER:
                        CheckConnectedByLUnit(eNetType, bizUnit);
                        break;
                    case ObjectType.EGOTUNIT:
                        // A GOT that is a SoftGOT reads its channel network kinds through a
                        // separate lookup, so the two cases are split here.
                        if (((BaseModel)Model).UtilitiesManager.IsSoftGOT(
                            bizUnit.PartsAttributes.SCObject.UnitSeries,
                            bizUnit.PartsAttributes.SCObject.UnitClass,
                            bizUnit.PartsAttributes.SCObject.UnitClassDetail,
                            bizUnit.PartsAttributes.SCObject.UnitType))
                        {
                            CheckConnectedBySoftGOT(eNetType, bizUnit);
                        }
                        else
                        {
                            CheckConnectedByGOT(eNetType, bizUnit);
                        }
                        break;
                    case ObjectType.EGENERALUNIT:
                        CheckConnectedByGeneralUnit(eNetType, bizUnit);
                        break;
                }
            }
            return;
        }

        /// <summary>
        /// Execute the connect check for L Unit.
        /// </summary>
        /// <param name="eNetType">The kind of network which should execute connection check.</param>
        /// <param name="bizUnit">The BizService of L Unit that has had connection kind which compared with the above network type.</param>
        private void CheckConnectedByLUnit(NetworkType eNetType, IBaseSinglePartsBizService bizUnit)
        {
            uint uiObjectID = bizUnit.PartsAttributes.GetObject().ObjectID;

            // In the case of the connect check of network cables, 
            if (IsNetworkCable(eNetType))
            {
                // On cable checks, whether an L unit is available depends on the network kind
                // rather than on a port-by-port test.
                CheckLUnitAvailability(eNetType, bizUnit);
            }
            // In the case of the connect check of Serial
            else if (eNetType == NetworkType.ESERIAL)
            {
                // If there is a Serial connection point, execute the connect check.
                if (HasSerialConnectionPoint(bizUnit))
                {
                    CheckLUnitConnectPoint(bizUnit, uiObjectID);
                }
                // If there isn't a Serial connection point, set a report that can't connect it.
                else
                {
                    // With no serial connection point, every port of the unit is marked invalid so
                    // that nothing can be attached.
                    SetNodeFromLUnitErrorInfo(bizUnit, uiObjectID);
                }
            }
            return;
        }

        /// <summary>
        /// Set a report of a network base.
        /// </summary>
        /// <param name="busLine">The network base.</param>
        /// <param name="uiObjectID">The ID of the network base.</param>
        private void SetNodeFromBaseNetworkErrorInfo(SCNetworkBase busLine, uint uiObjectID)
        {
            List<uint> objectID = busLine.ObjectArray;

            Node node = GetNodeByObjectID(uiObjectID);
            // ObjectArray is assumed to have no more entries than the node has ports, since each
            // entry indexes a port.
            for (int i = 0; objectID.Count > i; i++)
            {
                ((BaseConnectionPoint)node.Ports[i]).ResultCode = (uint)MessageID.ID0000;
                ((BaseConnectionPoint)node.Ports[i]).IsValidatedByCustom = false;
            }
        }

        /// <summary>
        /// Set a report of L unit.
        /// </summary>
        /// <param name="bizUnit">System kinds.</param>
        /// <param name="uiObjectID">The ID of L Unit.</param>
        private void SetNodeFromLUnitErrorInfo(IBaseSinglePartsBizService bizUnit, uint uiObjectID)
        {
            // Obtain the connection point of L unit.
            SCPropertyConnectionPoint scPropertyConnectionPoint = (SCPropertyConnectionPoint)bizUnit.PartsAttributes.GetObject().GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT);

            // A unit with no connection-point property has no ports to mark, so it is left
            // unchanged.
            if (scPropertyConnectionPoint == null)
            {
                return;
            }

            Node node = GetNodeByObjectID(uiObjectID);
            // ConnectionTypeArray is assumed to have no more entries than the node has ports,
            // since each entry indexes a port.
            for (int i = 0; scPropertyConnectionPoint.ConnectionTypeArray.Count > i; i++)
            {
                ((BaseConnectionPoint)node.Ports[i]).ResultCode = (uint)MessageID.ID0000;
                ((BaseConnectionPoint)node.Ports[i]).IsValidatedByCustom = false;
            }
        }
        /// <summary>
        /// Execute the connect check for GOT.
        /// </summary>
        /// <param name="eNetType">The kind of network which should execute a connection check.</param>
        /// <param name="bizGot">BizService of GOT that has had connection kind which compared with the above network kinds.</param>
        private void CheckConnectedByGOT(NetworkType eNetType, IBaseSinglePartsBizService bizGot)
        {
            SCParameterGOT scParameterGOT = (SCParameterGOT)bizGot.PartsAttributes.GetObject().GetParameterInfo(ParameterType.EPARAMETERGOT);

            // A GOT with no GOT parameters or no channel list leaves its ports as they are.
            if (scParameterGOT == null || scParameterGOT.CHArray == null)
            {
                return;
            }
            uint uiObjectID = bizGot.PartsAttributes.GetObject().ObjectID;
            // Obtain the connection point of GOT.
            Node node = GetNodeByObjectID(uiObjectID);
            foreach (SCParameterCH scParameterCH in scParameterGOT.CHArray)
            {
                if (scParameterCH.ConnectPointPos != 0)         // If it's not "NotUse", execute only check.
                {
                    // ConnectPointPos counts from 1, with 0 meaning not used, so position 3 maps
                    // to port index 2.
                    int index = (int)scParameterCH.ConnectPointPos - 1;
                    // Only an MNET10 channel on an MNET10_OPTICAL check, or a serial channel on a
                    // serial check, can be marked valid; every other channel is marked invalid.
                    if ((eNetType == NetworkType.MNET10_OPTICAL &&
                        GetNetworkTypeByCSCParameterCH(scParameterCH) == NetworkType.MNET10) ||
                        (eNetType == NetworkType.ESERIAL &&
                        GetNetworkTypeByCSCParameterCH(scParameterCH) == NetworkType.ESERIAL))
                    {
                        // Set a report in the connection point.
                        if (scParameterCH.ConnectionObjectID == 0)
                        {
                            ((BaseConnectionPoint)node.Ports[index]).ResultCode = (uint)MessageID.ID0000;
                            ((BaseConnectionPoint)node.Ports[index]).IsValidatedByCustom = true;
                        }
                        else
                        {
                            ((BaseConnectionPoint)node.Ports[index]).ResultCode = (uint)MessageID.ID0000;
                            ((BaseConnectionPoint)node.Ports[index]).IsValidatedByCustom = false;
                        }
                    }
                    else
                    {
                        ((BaseConnectionPoint)node.Ports[index]).ResultCode = (uint)MessageID.ID0000;
                        ((BaseConnectionPoint)node.Ports[index]).IsValidatedByCustom = false;
                    }
                }
            }
        }

        /// <summary>
        /// Execute the connect check for SoftGOT.
        /// </summary>
        /// <param name="eNetType">The kind of network which should execute a connection check.</param>
        /// <param name="bizSoftGOT">BizService of SoftGOT that has had connection kind which compared with the above network kinds.</param>
        private void CheckConnectedBySoftGOT(NetworkType eNetType, IBaseSinglePartsBizService bizSoftGOT)
        {
            SCParameterGOT scParameterGOT = (SCParameterGOT)bizSoftGOT.PartsAttributes.GetObject().GetParameterInfo(ParameterType.EPARAMETERGOT);

            // A SoftGOT with no GOT parameters or no channel list leaves its ports as they are.
            if (scParameterGOT == null || scParameterGOT.CHArray == null)
            {
                return;
            }
            uint uiObjectID = bizSoftGOT.PartsAttributes.GetObject().ObjectID;
            // Obtain the connection point of SoftGOT.
            Node node = GetNodeByObjectID(uiObjectID);
            foreach (SCParameterCH scParameterCH in scParameterGOT.CHArray)
            {
                if (scParameterCH.ConnectPointPos != 0)         // If it's not "NotUse", execute only check.
                {
                    // ConnectPointPos counts from 1, with 0 meaning not used, so position 3 maps
                    // to port index 2.
                    int index = (int)scParameterCH.ConnectPointPos - 1;
                    // Check whether connection is allowed or not.
                    if ((eNetType == NetworkType.MNET10_OPTICAL &&
                        GetNetworkTypeByCSCParameterCHForSoftGOT(scParameterCH) == NetworkType.MNET10) ||
                        (eNetType == NetworkType.ESERIAL &&
                        GetNetworkTypeByCSCParameterCHForSoftGOT(scParameterCH) == NetworkType.ESERIAL))
                    {
                        // Set a report in the connection point.
                        if (scParameterCH.ConnectionObjectID == 0)
                        {
                            ((BaseConnectionPoint)node.Ports[index]).ResultCode = (uint)MessageID.ID0000;
                            ((BaseConnectionPoint)node.Ports[index]).IsValidatedByCustom = true;
                        }
                        else
                        {
                            ((BaseConnectionPoint)node.Ports[index]).ResultCode = (uint)MessageID.ID0000;
                            ((BaseConnectionPoint)node.Ports[index]).IsValidatedByCustom = false;
                        }
                    }
                    else
                    {
                        ((BaseConnectionPoint)node.Ports[index]).ResultCode = (uint)MessageID.ID0000;
                        ((BaseConnectionPoint)node.Ports[index]).IsValidatedByCustom = false;
                    }
                }
            }
        }

        /// <summary>
        /// Execute the connect check for General-purpose unit.
        /// </summary>
        /// <param name="eNetType">The kind of network which should execute connection check.</param>
        /// <param name="bizGeneralUnit">Biz service of GeneralUnit that has had connection kind which compared with the above network kind.</param>
        private void CheckConnectedByGeneralUnit(NetworkType eNetType, IBaseSinglePartsBizService bizGeneralUnit)
        {
            if (m_model == null)
            {
                throw new ArgumentNullException();
            }

            uint uiObjectID = bizGeneralUnit.PartsAttributes.GetObject().ObjectID;
            Node nodeGeneralUnit = GetNodeByObjectID(uiObjectID);

            // In the case of cable connection, the connect check is always possible.
            if (IsNetworkCable(eNetType))
            {
                ((BaseConnectionPoint)nodeGeneralUnit.Ports[0]).ResultCode = (uint)MessageID.ID0000;
                ((BaseConnectionPoint)nodeGeneralUnit.Ports[0]).IsValidatedByCustom = false;
            }
            // In the case of Serial connection, 
            else if (eNetType == NetworkType.ESERIAL)
            {
                // check whether there is a connection point. 
                List<short> serialConnectionPoints = new List<short>();
                bool bResult = true;
                int resultCode = (int)MessageID.ID0000;

                // CheckConnectionPoint fills the list; any entry found marks the unit ID3001 and
                // invalid, while an empty list leaves it valid.
                CheckConnectionPoint(nodeGeneralUnit, uiObjectID, serialConnectionPoints);
                // Report that there is no connection point.
                if (serialConnectionPoints.Count > 0)
                {
                    bResult = false;
                    resultCode = (int)MessageID.ID3001;
                }

                // Set connect check information.
                ((BaseConnectionPoint)nodeGeneralUnit.Ports[0]).ResultCode = (uint)resultCode;
                ((BaseConnectionPoint)nodeGeneralUnit.Ports[0]).IsValidatedByCustom = bResult;
            }
        }

        /// <summary>
        /// Execute the connect check for mainline.
        /// </summary>
        /// <param name="eNetType">The kind of network which should execute a connection check.</param>
        /// <param name="bizMainLine">BizService of a mainline that has had connection kind which compared with the above network kind.</param>
        private void CheckConnectedByMainLine(NetworkType eNetType, IBaseSinglePartsBizService bizMainLine)
        {
            if (m_model == null)
            {
                throw new ArgumentNullException();
            }

            uint uiObjectID = bizMainLine.PartsAttributes.GetObject().ObjectID;
            NetworkType networkObject = ((SCNetworkBase)bizMainLine.PartsAttributes.GetObject()).NetworkType;
            SCObject objectInfo = bizMainLine.PartsAttributes.GetObject();

            // Execute the connect check for mainline which can connect the network.
            if (CanConnectedToNetoworkIF(eNetType, networkObject))
            {
                CheckNetworkbaseConnectPoint((SCNetworkBase)objectInfo, uiObjectID);
            }
            // Execute the connect check for mainline which can't connect to the network.
            else
            {
                List<uint> objectID = ((SCNetworkBase)bizMainLine.PartsAttributes.GetObject()).ObjectArray;

                Node node = GetNodeByObjectID(uiObjectID);
                for (int i = 0; objectID.Count > i; i++)
                {
                    ((BaseConnectionPoint)node.Ports[i]).ResultCode = (uint)MessageID.ID0000;
                    ((BaseConnectionPoint)node.Ports[i]).IsValidatedByCustom = false;
                }
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Execute the connect check.
        /// </summary>
        /// <param name="nodeBranch">Node of the branch.</param>
        /// <param name="networkTypeBranch">It's the network type for check connect. </param>
        /// <param name="bizPartsFrom">From biz service.</param>
        /// <param name="bizPartsTo">To biz service.</param>
        /// <param name="nodeTo">Destination node (= The connection-side node).</param>
        /// <param name="fromPort">Source (= connecting source) connection point.</param>
        /// <param name="toPort">Destination (= connection-both sides) connection point. </param>
        private void CheckCanUnitConnection(Node nodeBranch, NetworkType networkTypeBranch, IBaseSinglePartsBizService bizPartsFrom, IBaseSinglePartsBizService bizPartsTo, Node nodeTo, BaseConnectionPoint fromPort, BaseConnectionPoint toPort)
        {
            ObjectType fromType = bizPartsFrom.PartsAttributes.GetObject().ObjectType;
            ObjectType toType = bizPartsTo.PartsAttributes.GetObject().ObjectType;

            // Source types that are not listed get no check, so the destination keeps its earlier
            // port results.
            switch (fromType)
            {
                case ObjectType.MAINLINE:
                case ObjectType.EGOTUNIT:
                case ObjectType.EGENERALUNIT:
                case ObjectType.LUNIT:
                case ObjectType.EXE_UNIT:
                case ObjectType.PROTOCOL_CONVERTER:

                    switch (toType)
                    {
                        case ObjectType.MAINLINE:
                            CheckConnectedToNetworkBase(nodeBranch, networkTypeBranch, bizPartsFrom, bizPartsTo, nodeTo, fromPort, toPort);
                            break;
                        case ObjectType.EGOTUNIT:
                            if (((BaseModel)Model).UtilitiesManager.IsSoftGOT(
                                bizPartsTo.PartsAttributes.SCObject.UnitSeries,
                                bizPartsTo.PartsAttributes.SCObject.UnitClass,
                                bizPartsTo.PartsAttributes.SCObject.UnitClassDetail,
                                bizPartsTo.PartsAttributes.SCObject.UnitType))
                            {
                                CheckConnectedToSoftGOT(nodeBranch, networkTypeBranch, bizPartsFrom, bizPartsTo, nodeTo, fromPort, toPort);
                            }
                            else
                            {
                                CheckConnectedToGOT(nodeBranch, networkTypeBranch, bizPartsFrom, bizPartsTo, nodeTo, fromPort, toPort);
                            }
                            break;
                        case ObjectType.LUNIT:
                        case ObjectType.PROTOCOL_CONVERTER:
                            CheckConnectedToUnit(nodeBranch, networkTypeBranch, bizPartsFrom, bizPartsTo, nodeTo, fromPort, toPort);
                            break;
                        case ObjectType.EXE_UNIT:
                            // A general-purpose EXE unit goes through the same check used for
                            // robot parts, not the unit connection check.
                            if (bizPartsTo.PartsAttributes.SpecificUnitInfo.SubType == (int)ExeType.GENERAL_PURPOSE)
                            {
                                CheckConnectionToEXE(nodeTo);
                            }
                            else
                            {
                                CheckConnectedToUnit(nodeBranch, networkTypeBranch, bizPartsFrom, bizPartsTo, nodeTo, fromPort, toPort);
                            }
                            break;
                        case ObjectType.EGENERALUNIT:
                            CheckConnectedToGeneralUnit(nodeBranch, networkTypeBranch, bizPartsFrom, bizPartsTo, nodeTo, fromPort, toPort);
                            break;
                        case ObjectType.ROBOT_CONTROLLER:
                        case ObjectType.ROBOT_ERROR_DISPLAY:
                        case ObjectType.EROBOTUNIT:
                            CheckConnectionToEXE(nodeTo);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Execute the connect check of MAINLINE.
        /// </summary>
        /// <param name="nodeBranch">Source node (Node of mainline).</param>
        /// <param name="networkTypeBranch">The network type of the branch.</param>
        /// <param name="bizPartsFrom">From BizService.</param>
        /// <param name="bizPartsTo">To BizService.</param>
        /// <param name="nodeTo">Destination node.</param>
        /// <param name="fromPort">Source (= Connecting source) connection point.</param>
        /// <param name="toPort">Destination (= Connection-both sides) connection point.</param>
        private void CheckConnectedToNetworkBase(Node nodeBranch, NetworkType networkTypeBranch, IBaseSinglePartsBizService bizPartsFrom, IBaseSinglePartsBizService bizPartsTo, Node nodeTo, BaseConnectionPoint fromPort, BaseConnectionPoint toPort)
        {
            if (bizPartsFrom == null || bizPartsTo == null || nodeTo == null)
            {
                throw new ArgumentNullException();
            }
            List<uint> objectID = new List<uint>();

            objectID = ((SCNetworkBase)bizPartsTo.PartsAttributes.GetObject()).ObjectArray;

            //Execute the connect check of each connection point. 
            bool bStatus = true;
            bool bResult = false;
            // The starting code of 1 is replaced on every path inside the loop before it is
            // written to a port.
            int resultcode = 1;
            NodeCollection nodeCollection = new NodeCollection();

            // Port j is assumed to line up with entry j of ObjectArray; a node with fewer ports
            // than that list would throw when indexed.
            for (int j = 0; objectID.Count > j; j++)
            {
                // The state is reset for every port so a failure on one port is not carried into
                // the next.
                bStatus = true;
                bResult = false;
                resultcode = 1;
                nodeCollection.Clear();

                // A port that already has connections passes only when both the source and
                // destination ports are known; with either null it is marked ID3001 without asking
                // for error codes.
                if (nodeTo.Ports[j].Connections.Count > 0)
                {
                    if (fromPort != null && toPort != null)
                    {
                        bStatus = true;
                    }
                    else
                    {
                        bStatus = false;
                    }
                }

                if (bStatus)
                {
                    // Perform check failure determination MAINLINE from the connection partner.
                    GetConnectedToNetworkBaseErrorCodes(nodeBranch, networkTypeBranch, bizPartsFrom, bizPartsTo, fromPort, (BaseConnectionPoint)nodeTo.Ports[j], toPort, out bResult, out resultcode);
                }
                else
                {
                    resultcode = (int)MessageID.ID3001;
                    bResult = false;
                }

                // Setting connection determination information.
                ((BaseConnectionPoint)nodeTo.Ports[j]).ResultCode = (uint)resultcode;
                ((BaseConnectionPoint)nodeTo.Ports[j]).IsValidatedByCustom = bResult;

                // If this branch is the conversion from one point to another point, execute a check for a reverse-connection of a the connection source. 
                if (nodeCount == 1 && bizPartsFrom.PartsAttributes.ObjectID != bizPartsTo.PartsAttributes.ObjectID)
                {
                    int nFromPort = bizPartsFrom.ShapeNode.Ports.IndexOf(fromPort);
                    int nToPort = bizPartsTo.ShapeNode.Ports.IndexOf(toPort);

                    if (j == nToPort)
                    {
                        ((BaseConnectionPoint)bizPartsFrom.ShapeNode.Ports[nFromPort]).ResultCode = (uint)resultcode;
                        ((BaseConnectionPoint)bizPartsFrom.ShapeNode.Ports[nFromPort]).IsValidatedByCustom = bResult;

                        if (bizPartsTo.ConnectionErrors.ContainsKey(nToPort))
                        {
                            LogicalCheckResult logicalCheckResult = bizPartsTo.ConnectionErrors[nToPort];
                            if (logicalCheckResult != null)
                            {
                                // The error record is cloned so the source and destination each
                                // hold their own LogicalCheckResult, and later edits to one do not
                                // change the other.
                                logicalCheckResult = (LogicalCheckResult)logicalCheckResult.Clone();

                                // The dictionary is keyed by port index; assigning over an
                                // existing key keeps one record per port instead of throwing on a
                                // duplicate Add.
                                if (bizPartsFrom.ConnectionErrors.ContainsKey(nFromPort))
                                {
                                    bizPartsFrom.ConnectionErrors[nFromPort] = logicalCheckResult;
                                }
                                else
                                {
                                    bizPartsFrom.ConnectionErrors.Add(nFromPort, logicalCheckResult);
                                }
                            }
                        }
                    }
                }

                // m_CanToCheck ends up holding the result of the port that the current connection
                // actually uses, not of the last port checked.
                if (j == nodeTo.Ports.IndexOf(toPort))
                {
                    m_CanToCheck = bResult;
                }
            }
        }
        #endregion
    }
}

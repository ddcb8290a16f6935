/*
 * Decides whether a cable branch in the diagram may join two unit ports, and records a numeric
 * result code and a pass flag for each decision. CheckConnectedToBaseUnit walks every connection
 * point of the target unit and marks points already taken by another cable. For free points on a
 * MELSECNET branch it calls the base-unit or extension-base-unit helper, chosen by the target's
 * object type. A further helper judges links by network type first and then by source object type.
 * The helpers share m_CanToCheck, which the walk sets at the target port, and m_MessageDictionary,
 * which keeps the first diagram checker message per source object.
 */
using System;
using System.Collections.Generic;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
    public partial class QnXCheckConnection : IBaseCheckConnection
    {
        /// <summary>
        /// Judges a branch by its network type first. Every network type in the first case group is
        /// rejected outright. CC_Link_G4 is judged by the source object type. Any other network
        /// type, or a source type missing from the inner switch, leaves the defaults of code 1 and
        /// false.
        /// </summary>
        private void GetConnectedToGeneralUnitErrorCodes(
            Syncfusion.Windows.Forms.Diagram.Node nodeBranch,
            NetworkType networkTypeBranch,
            IBaseSinglePartsBizService bizPartsFrom,
            IBaseSinglePartsBizService bizPartsTo,
            ConnectPointType connectPointTypeTo,
            BaseConnectionPoint fromPort,
            BaseConnectionPoint toPort,
            BaseConnectionPoint toPortBase,
            out bool bCanConnection,  out int iSetErrorCodes)
        {
            // These defaults are what the caller gets when no case below matches, for example a
            // CC_Link_G4 branch from an object type the inner switch does not list.
            iSetErrorCodes = 1;
            bCanConnection = false;
            LogicalCheckResult result = new LogicalCheckResult();
            // Both point types are resolved through the service of the shape that owns each port,
            // so fromPort and toPort need containers whose service is an
            // AbstractQnXPartsBizService, or the casts throw.
            ConnectPointType fromConnectPointType = ((AbstractQnXPartsBizService)((IBaseShapeIF)fromPort.Container).BizService).GetConnectPointType(fromPort);
            ConnectPointType toConnectPointType = ((AbstractQnXPartsBizService)((IBaseShapeIF)toPort.Container).BizService).GetConnectPointType(toPort);

            // check by the branch network type
            switch (networkTypeBranch)
            {
                case NetworkType.ECC_LINK:
                case NetworkType.CCLinkIE_Control_Device:
                case NetworkType.CCLinkIE_Control_Station:
                case NetworkType.CCLinkIE_Field_Device:
                case NetworkType.CCLinkIE_TSN_Field_Device:
                case NetworkType.MelsecNet_B_Device:
                case NetworkType.MelsecNet_B_Master:
                case NetworkType.MELSECNET:
                case NetworkType.RS_232C:
                case NetworkType.EUSB:
                case NetworkType.USB_Commu_I_F_Only:
                case NetworkType.USB_ID_I_F_Unit_Only:
                    // these network type could not connect with the left node type
                    iSetErrorCodes = 12297;
                    bCanConnection = false;
                    break;
                case NetworkType.CC_Link_G4:
                    // these network type could connect with the left node type
                    switch (bizPartsFrom.PartsAttributes.GetObject().ObjectType)
                    {
                        case ObjectType.Display:
                            // A Display source is rejected on CC_Link_G4 whatever the target is.
                            iSetErrorCodes = 12295;
                            bCanConnection = false;
                            break;

                        case ObjectType.EGOTUNIT:
                            // A GOT source passes without the diagram checker if it is a general
                            // GOT, or else if the utilities manager classifies its series, class,
                            // class detail and type as a soft GOT; only the remaining GOT units
                            // reach CheckUnitConnect.
                            if (this.IsGeneralGot(bizPartsFrom.PartsAttributes.GetObject()))
                            {
                                iSetErrorCodes = 0;
                                bCanConnection = true;
                            }
                            else
                            {
                                if (((BaseModel)this.Model).UtilitiesManager.IsSoftGOT(bizPartsFrom.PartsAttributes.SCObject.UnitSeries,
                                                            bizPartsFrom.PartsAttributes.SCObject.UnitClass,
                                                            bizPartsFrom.PartsAttributes.SCObject.UnitClassDetail,
                                                            bizPartsFrom.PartsAttributes.SCObject.UnitType))
                                {
                                    iSetErrorCodes = 0;
                                    bCanConnection = true;
                                }
                                else
                                {
                                    ((QnXModel)this.Model).QnXControlDiagram.CheckUnitConnect(4,
                                        networkTypeBranch,
                                        ((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.GetObject().ObjectID,
                                        GetCheckConnectionForUnitConfigParam(bizPartsFrom, fromConnectPointType),
                                        GetCheckConnectionForUnitConfigParam(bizPartsTo, toConnectPointType),
                                        out result);
                                    // The checker is called with 4 as its first argument and the
                                    // branch's object ID; any nonzero result becomes the local
                                    // code 12292, and the checker's message is not stored here,
                                    // unlike in the base-unit helpers.
                                    if (result.ResultCode == 0)
                                    {
                                        iSetErrorCodes = 0;
                                        bCanConnection = true;
                                    }
                                    else
                                    {
                                        iSetErrorCodes = 12292;
                                        bCanConnection = false;
                                    }
                                }
                            }
                            break;

                        case ObjectType.DisplayUnit:
                        case ObjectType.Manipulation:
                        case ObjectType.Peripheral:
                            // These three source types are accepted with no further check.
                            iSetErrorCodes = 0;
                            bCanConnection = true;
                            break;

                        case ObjectType.Package:
                            // A Package source can only pass when both ends are the same Package
                            // object; every other path ends at code 12545 below.
                            if (bizPartsFrom.PartsAttributes.GetObject().ObjectID == bizPartsTo.PartsAttributes.GetObject().ObjectID)
                            {
                                // With both a source port and a base target port, m_CanToCheck
                                // decides: set means the link passes; clear with the base port on
                                // another object returns code 0 with false; clear with the base
                                // port on this same object falls through to 12545.
                                if (fromPort != null && toPortBase != null)
                                {
                                    // from portStart to another port, the Package only contains port at present
                                    if (m_CanToCheck)
                                    {
                                        iSetErrorCodes = 0;
                                        bCanConnection = true;
                                        return;
                                    }
                                    else
                                    {
                                        if (bizPartsFrom.PartsAttributes.GetObject().ObjectID != ((IBaseShapeIF)toPortBase.Container).BizService.PartsAttributes.GetObject().ObjectID)
                                        {
                                            // from portStart to a port of another unit
                                            iSetErrorCodes = 0;
                                            // The code is 0 but the flag is false here, so the
                                            // flag, not the code, carries the rejection.
                                            bCanConnection = false;
                                            return;
                                        }
                                    }
                                }
                                else if (fromPort.Container.Ports.IndexOf(fromPort) == toPort.Container.Ports.IndexOf(toPort))
                                {
                                    // from portStart to another port with the same index
                                    iSetErrorCodes = 0;
                                    bCanConnection = true;
                                    return;
                                }
                            }
                            // Reached for a different Package object, for unequal port positions,
                            // and for m_CanToCheck clear with toPortBase on the same object.
                            iSetErrorCodes = 12545;
                            bCanConnection = false;
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Rejects every port of nodeTo at once by writing code 12289 and clearing
        /// IsValidatedByCustom; each port must be a BaseConnectionPoint for the cast to succeed,
        /// and no other state is touched.
        /// </summary>
        private void CheckConnectionToEXE(Syncfusion.Windows.Forms.Diagram.Node nodeTo)
        {
            foreach (ConnectionPoint cp in nodeTo.Ports)
            {
                ((BaseConnectionPoint)cp).ResultCode = 12289u;
                ((BaseConnectionPoint)cp).IsValidatedByCustom = false;
            }
        }

        /// <summary>
        /// Evaluates every connection point of the target unit for one new branch and writes each
        /// outcome into nodeTo's port at the same index, so nodeTo's port list must be at least as
        /// long as the target's connection-point list or indexing throws. Points already used by
        /// another cable get 12289; free points are checked against the branch network type and
        /// then by a helper chosen by the target type.
        /// </summary>
        private void CheckConnectedToBaseUnit(Syncfusion.Windows.Forms.Diagram.Node nodeBranch, NetworkType networkTypeBranch,
            IBaseSinglePartsBizService bizPartsFrom, IBaseSinglePartsBizService bizPartsTo,
            Syncfusion.Windows.Forms.Diagram.Node nodeTo, BaseConnectionPoint fromPort, BaseConnectionPoint toPort)
        {
            if (bizPartsFrom == null || bizPartsTo == null || nodeTo == null)
            {
                // The exception carries no parameter name; nodeBranch, fromPort and toPort are not
                // tested here.
                throw new System.ArgumentNullException();
            }
            ObjectType ObjectType = bizPartsFrom.PartsAttributes.GetObject().ObjectType;
            ObjectType ObjectTypeTo = bizPartsTo.PartsAttributes.GetObject().ObjectType;
            SCPropertyConnectionPoint pcp = (SCPropertyConnectionPoint)bizPartsTo.PartsAttributes.GetObject().GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT);
            // A target without a connection-point property is left untouched, so its ports keep
            // whatever result they held before.
            if (pcp == null)
            {
                return;
            }
            bool bConnect = true;
            bool bCanConnection = true;
            int nResultCode = 1;
            List<Int16> PointIndex = new List<Int16>();
            NodeCollection nodes = new NodeCollection();
            for (int i = 0; pcp.ConnectionTypeArray.Count > i; i++)
            {
                // Each point starts as free (bConnect true) and failing with code 1, so no result
                // carries over from the previous point.
                bConnect = true; bCanConnection = false; nResultCode = 1; // reset to Default
                PointIndex.Clear();
                // The cable nodes attached to the target are fetched again for every point, so the
                // work grows with points times cables.
                nodes = ((AbstractQnXPartsBizService)bizPartsTo).GetConnectionNodes();
                foreach (Syncfusion.Windows.Forms.Diagram.Node n in nodes)
                {
                    // compare ConnectIndex
                    SCObject scObject = ((IBaseShapeIF)n).BizService.PartsAttributes.GetObject();
                    // Each attached node is cast to SCNetworkCable; the target may be either end,
                    // so the point index is taken from the end whose object ID matches, and a
                    // cable whose both ends equal the target contributes only PointIndex1.
                    if (bizPartsTo.PartsAttributes.GetObject().ObjectID == ((SCNetworkCable)scObject).ObjectID1)
                    {
                        PointIndex.Add(((SCNetworkCable)scObject).PointIndex1);
                    }
                    else if (bizPartsTo.PartsAttributes.GetObject().ObjectID == ((SCNetworkCable)scObject).ObjectID2)
                    {
                        PointIndex.Add(((SCNetworkCable)scObject).PointIndex2);
                    }
                }
                // The first cable index equal to i settles the point: it stays usable only if it
                // is the port being connected now. Example: with toPort at index 1 and a cable on
                // index 2, point 2 gets bConnect false and code 12289, while points 0 and 1,
                // having no cable, stay true and are checked.
                foreach (Int16 index in PointIndex)
                {
                    if (i == index)
                    {
                        if (nodeTo.Ports.IndexOf(toPort) == i)
                        {
                            bConnect = true;
                            break;
                        }
                        else
                        {
                            bConnect = false;
                            break;
                        }
                    }
                }
                if (bConnect)
                {
                    // Any branch other than MELSECNET rejects the point with 12297 and skips the
                    // rest of the loop body, so the source port, ConnectionErrors and m_CanToCheck
                    // are not updated for that point.
                    if (networkTypeBranch != NetworkType.MELSECNET)
                    {
                        ((BaseConnectionPoint)nodeTo.Ports[i]).ResultCode = 12297u;
                        ((BaseConnectionPoint)nodeTo.Ports[i]).IsValidatedByCustom = false;
                        continue;
                    }
                    // The helpers receive port i as their toPort and the port actually being
                    // connected as their toPortBase, so their point-type lookup is for port i
                    // while their same-unit test looks at the real target.
                    if (ObjectType.EBASEUNIT == bizPartsTo.PartsAttributes.GetObject().ObjectType)
                    {
                        this.GetConnectedToBaseUnitErrorCodes(nodeBranch, networkTypeBranch,
                            bizPartsFrom, bizPartsTo,
                            pcp.ConnectionTypeArray[i],
                            fromPort, ((BaseConnectionPoint)nodeTo.Ports[i]), toPort,
                            out bCanConnection, out nResultCode);
                    }
                    else
                    {
                        // Every target type other than EBASEUNIT is sent to the extension-base
                        // helper.
                        this.GetConnectedToExBaseUnitErrorCodes(nodeBranch, networkTypeBranch,
                            bizPartsFrom, bizPartsTo,
                            pcp.ConnectionTypeArray[i],
                            fromPort, ((BaseConnectionPoint)nodeTo.Ports[i]), toPort,
                           out bCanConnection, out nResultCode);
                    }
                }
                else
                {
                    // Point i is held by another cable and is not the port being connected now.
                    nResultCode = 12289;
                    bCanConnection = false;
                }
                ((BaseConnectionPoint)nodeTo.Ports[i]).ResultCode = (uint)nResultCode;
                ((BaseConnectionPoint)nodeTo.Ports[i]).IsValidatedByCustom = bCanConnection;
                // When the nodeCount field is 1 and the two ends are different objects, the target
                // port's verdict is mirrored onto the source port so both ends of the new link
                // show the same state.
                if (nodeCount == 1 && bizPartsFrom.PartsAttributes.ObjectID != bizPartsTo.PartsAttributes.ObjectID)
                {
                    int fromIndex = bizPartsFrom.ShapeNode.Ports.IndexOf(fromPort);
                    int toIndex = bizPartsTo.ShapeNode.Ports.IndexOf(toPort);
                    // Only the iteration for the target port's own index copies anything; other
                    // points leave the source port alone.
                    if (i == toIndex)
                    {
                        ((BaseConnectionPoint)bizPartsFrom.ShapeNode.Ports[fromIndex]).ResultCode = (uint)nResultCode;
                        ((BaseConnectionPoint)bizPartsFrom.ShapeNode.Ports[fromIndex]).IsValidatedByCustom = bCanConnection;

                        if (bizPartsTo.ConnectionErrors.ContainsKey(toIndex))
                        {
                            LogicalCheckResult result = bizPartsTo.ConnectionErrors[toIndex];
                            if (result != null)
                            {
                                // The target's stored error is cloned before going onto the
                                // source, so the two ports hold separate objects, and it replaces
                                // any entry already at fromIndex; a missing key or null entry
                                // leaves the source's errors as they were.
                                result = (LogicalCheckResult)result.Clone();
                                if (bizPartsFrom.ConnectionErrors.ContainsKey(fromIndex))
                                {
                                    bizPartsFrom.ConnectionErrors[fromIndex] = result;
                                }
                                else
                                {
                                    bizPartsFrom.ConnectionErrors.Add(fromIndex, result);
                                }
                            }
                        }
                    }
                }
                // m_CanToCheck is written only when the loop reaches the target port, so helper
                // calls for higher indices in this run read the target port's fresh verdict, while
                // lower indices still see the value left by an earlier call.
                if (i == nodeTo.Ports.IndexOf(toPort))
                {
                    m_CanToCheck = bCanConnection;
                }
            }
        }

        /// <summary>
        /// Judges one point of a target base unit on a MELSECNET branch by the source object type.
        /// Extension base and GOT sources go through in/out and other checks, then the diagram
        /// checker. A base unit source is only accepted when linking within itself. Unlisted source
        /// types keep code 1 and false.
        /// </summary>
        private void GetConnectedToBaseUnitErrorCodes(Syncfusion.Windows.Forms.Diagram.Node nodeBranch, NetworkType networkTypeBranch,
            IBaseSinglePartsBizService bizPartsFrom, IBaseSinglePartsBizService bizPartsTo,
            ConnectPointType connectPointType, BaseConnectionPoint fromPort, BaseConnectionPoint toPort, BaseConnectionPoint toPortBase,
            out bool bCanConnection, out int iSetErrorCodes)
        {
            iSetErrorCodes = 1;
            bCanConnection = false;

            SCObject scObjectFrom = bizPartsFrom.PartsAttributes.SCObject;
            SCObject scObjectTo = bizPartsTo.PartsAttributes.SCObject;
            // The cast throws if the branch's object is not an SCNetworkCable, and it runs before
            // the network test below.
            SCNetworkCable scNetCable = (SCNetworkCable)((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.SCObject;

            // A non-MELSECNET branch returns 12297 before any port lookup, the same code
            // CheckConnectedToBaseUnit writes in that case.
            if (networkTypeBranch != NetworkType.MELSECNET)
            {
                iSetErrorCodes = 12297;
                bCanConnection = false;
                return;
            }

            LogicalCheckResult result = new LogicalCheckResult();
            ConnectPointType fromConnectPointType = ((AbstractQnXPartsBizService)((IBaseShapeIF)fromPort.Container).BizService).GetConnectPointType(fromPort);
            ConnectPointType toConnectPointType = ((AbstractQnXPartsBizService)((IBaseShapeIF)toPort.Container).BizService).GetConnectPointType(toPort);
            switch (bizPartsFrom.PartsAttributes.GetObject().ObjectType)
            {
                case ObjectType.ExtensionBase:
                    // base unit, extend base unit
                    if (!HasBusConnectInOutCheck(fromConnectPointType, toConnectPointType, bizPartsFrom, bizPartsTo))
                    {
                        iSetErrorCodes = 14082;
                        bCanConnection = false;
                        return;
                    }
                    if (!HasBaseCombinationCheck(fromConnectPointType, toConnectPointType, bizPartsFrom, bizPartsTo))
                    {
                        iSetErrorCodes = 14337;
                        bCanConnection = false;
                        return;
                    }

                    ((QnXModel)this.Model).QnXControlDiagram.CheckUnitConnect(21,
                        networkTypeBranch,
                        ((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.GetObject().ObjectID,
                        GetCheckConnectionForUnitConfigParam(bizPartsFrom, fromConnectPointType),
                        GetCheckConnectionForUnitConfigParam(bizPartsTo, toConnectPointType),
                        out result);
                    if (result.ResultCode != 0)
                    {
                        iSetErrorCodes = 13316;
                        bCanConnection = false;
                        // Only the first checker message per source object ID is kept; later
                        // failures for the same source leave the stored message as it is.
                        if (!(m_MessageDictionary.ContainsKey(bizPartsFrom.PartsAttributes.GetObject().ObjectID)))
                        {
                            m_MessageDictionary.Add(bizPartsFrom.PartsAttributes.GetObject().ObjectID, result.ResourceMessage);
                        }
                    }
                    else
                    {
                        iSetErrorCodes = 0;
                        bCanConnection = true;
                    }
                    break;

                case ObjectType.EBASEUNIT:
                    // base unit, base unit
                    if (bizPartsFrom.PartsAttributes.GetObject().ObjectID == bizPartsTo.PartsAttributes.GetObject().ObjectID)
                    {
                        if (fromPort != null && toPortBase != null)
                        {
                            // from portStart to another port of the same base unit
                            if (m_CanToCheck)
                            {
                                iSetErrorCodes = 0;
                                bCanConnection = true;
                                return;
                            }
                            else
                            {
                                if (bizPartsFrom.PartsAttributes.GetObject().ObjectID != ((IBaseShapeIF)toPortBase.Container).BizService.PartsAttributes.GetObject().ObjectID)
                                {
                                    // from portStart to a port of another unit
                                    iSetErrorCodes = 0;
                                    bCanConnection = false;
                                    return;
                                }
                            }
                        }
                        else if (fromPort.Container.Ports.IndexOf(fromPort) == toPort.Container.Ports.IndexOf(toPort))
                        {
                            // from portStart to another port with the same index
                            iSetErrorCodes = 0;
                            bCanConnection = true;
                            return;
                        }
                    }
                    iSetErrorCodes = 12545;
                    bCanConnection = false;
                    break;

                case ObjectType.EGOTUNIT:
                    // Base unit, general GOT
                    if (!HasBusConnectInOutCheck(fromConnectPointType, toConnectPointType, bizPartsFrom, bizPartsTo))
                    {
                        iSetErrorCodes = 14082;
                        bCanConnection = false;
                        return;
                    }
                    ((QnXModel)this.Model).QnXControlDiagram.CheckUnitConnect(21,
                        networkTypeBranch,
                        ((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.GetObject().ObjectID,
                        GetCheckConnectionForUnitConfigParam(bizPartsFrom, fromConnectPointType),
                        GetCheckConnectionForUnitConfigParam(bizPartsTo, toConnectPointType),
                        out result);
                    if (result.ResultCode != 0)
                    {
                        iSetErrorCodes = 13316;
                        bCanConnection = false;
                        if (!(m_MessageDictionary.ContainsKey(bizPartsFrom.PartsAttributes.GetObject().ObjectID)))
                        {
                            m_MessageDictionary.Add(bizPartsFrom.PartsAttributes.GetObject().ObjectID, result.ResourceMessage);
                        }
                    }
                    else
                    {
                        // After the checker passes, a non-general GOT is accepted at once; for a
                        // general GOT HasGeneralGOTConnectInOutCheck writes both outputs, which
                        // are replaced with 0 and true only when it returns true, so its own code
                        // stands when it fails.
                        if (!this.IsGeneralGot(bizPartsFrom.PartsAttributes.GetObject())
                            || this.HasGeneralGOTConnectInOutCheck(fromConnectPointType, toConnectPointType, bizPartsFrom, bizPartsTo, out bCanConnection, out iSetErrorCodes))
                        {
                            iSetErrorCodes = 0;
                            bCanConnection = true;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Handles a target that is an extension base with the same defaults, MELSECNET test and
        /// step order as the base-unit helper, with the source cases swapped so a base unit source
        /// gets the full checks. Unlike the base-unit helper, a second extension base that is a
        /// different object is not rejected outright; it goes through the in/out, combination and
        /// checker steps.
        /// </summary>
        private void GetConnectedToExBaseUnitErrorCodes(Syncfusion.Windows.Forms.Diagram.Node nodeBranch, NetworkType networkTypeBranch,
            IBaseSinglePartsBizService bizPartsFrom, IBaseSinglePartsBizService bizPartsTo, ConnectPointType connectPointType,
            BaseConnectionPoint fromPort, BaseConnectionPoint toPort, BaseConnectionPoint toPortBase,
            out bool bCanConnection, out int iSetErrorCodes)
        {
            iSetErrorCodes = 1;
            bCanConnection = false;

            SCObject scObjectFrom = bizPartsFrom.PartsAttributes.SCObject;
            SCObject scObjectTo = bizPartsTo.PartsAttributes.SCObject;
            // As in the base-unit helper, the branch object must be an SCNetworkCable or this cast
            // throws.
            SCNetworkCable scNetCable = (SCNetworkCable)((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.SCObject;

            if (networkTypeBranch != NetworkType.MELSECNET)
            {
                iSetErrorCodes = 12297;
                bCanConnection = false;
                return;
            }

            LogicalCheckResult result = new LogicalCheckResult();
            // When called from CheckConnectedToBaseUnit, toPort is the port at the current loop
            // index, so this point type is that of the point being evaluated, not necessarily of
            // the port being connected.
            ConnectPointType fromConnectPointType = ((AbstractQnXPartsBizService)((IBaseShapeIF)fromPort.Container).BizService).GetConnectPointType(fromPort);
            ConnectPointType toConnectPointType = ((AbstractQnXPartsBizService)((IBaseShapeIF)toPort.Container).BizService).GetConnectPointType(toPort);
            switch (bizPartsFrom.PartsAttributes.GetObject().ObjectType)
            {
                case ObjectType.EBASEUNIT:
                    // extend base unit, base unit
                    if (!HasBusConnectInOutCheck(fromConnectPointType, toConnectPointType, bizPartsFrom, bizPartsTo))
                    {
                        iSetErrorCodes = 14082;
                        bCanConnection = false;
                        return;
                    }
                    if (!HasBaseCombinationCheck(fromConnectPointType, toConnectPointType, bizPartsFrom, bizPartsTo))
                    {
                        iSetErrorCodes = 14337;
                        bCanConnection = false;
                        return;
                    }
                    ((QnXModel)this.Model).QnXControlDiagram.CheckUnitConnect(21,
                        networkTypeBranch,
                        ((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.GetObject().ObjectID,
                        GetCheckConnectionForUnitConfigParam(bizPartsFrom, fromConnectPointType),
                        GetCheckConnectionForUnitConfigParam(bizPartsTo, toConnectPointType),
                        out result);
                    if (result.ResultCode != 0)
                    {
                        iSetErrorCodes = 13316;
                        bCanConnection = false;
                        if (!(m_MessageDictionary.ContainsKey(bizPartsFrom.PartsAttributes.GetObject().ObjectID)))
                        {
                            m_MessageDictionary.Add(bizPartsFrom.PartsAttributes.GetObject().ObjectID, result.ResourceMessage);
                        }
                    }
                    else
                    {
                        iSetErrorCodes = 0;
                        bCanConnection = true;
                    }
                    break;

                case ObjectType.ExtensionBase:
                    // extend base unit, extend base unit
                    if (bizPartsFrom.PartsAttributes.GetObject().ObjectID == bizPartsTo.PartsAttributes.GetObject().ObjectID)
                    {
                        if (fromPort != null && toPortBase != null)
                        {
                            // from portStart to another port of the same extend base unit
                            if (m_CanToCheck)
                            {
                                iSetErrorCodes = 0;
                                bCanConnection = true;
                                return;
                            }
                            else
                            {
                                if (bizPartsFrom.PartsAttributes.GetObject().ObjectID != ((IBaseShapeIF)toPortBase.Container).BizService.PartsAttributes.GetObject().ObjectID)
                                {
                                    // from portStart to a port of another unit
                                    iSetErrorCodes = 0;
                                    bCanConnection = false;
                                    return;
                                }
                            }
                        }
                        else if (fromPort.Container.Ports.IndexOf(fromPort) == toPort.Container.Ports.IndexOf(toPort))
                        {
                            // from portStart to another port with the same index
                            iSetErrorCodes = 0;
                            bCanConnection = true;
                            return;
                        }

                        iSetErrorCodes = 12545;
                        bCanConnection = false;
                    }
                    else
                    {
                        // A different extension base is checked like a base unit source, through
                        // in/out, combination and the diagram checker.
                        if (!HasBusConnectInOutCheck(fromConnectPointType, toConnectPointType, bizPartsFrom, bizPartsTo))
                        {
                            iSetErrorCodes = 14082;
                            bCanConnection = false;
                            return;
                        }
                        if (!HasBaseCombinationCheck(fromConnectPointType, toConnectPointType, bizPartsFrom, bizPartsTo))
                        {
                            iSetErrorCodes = 14337;
                            bCanConnection = false;
                            return;
                        }
                        ((QnXModel)this.Model).QnXControlDiagram.CheckUnitConnect(21,
                            networkTypeBranch,
                            ((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.GetObject().ObjectID,
                            GetCheckConnectionForUnitConfigParam(bizPartsFrom, fromConnectPointType),
                            GetCheckConnectionForUnitConfigParam(bizPartsTo, toConnectPointType),
                            out result);
                        if (result.ResultCode != 0)
                        {
                            iSetErrorCodes = 13316;
                            bCanConnection = false;
                            if (!(m_MessageDictionary.ContainsKey(bizPartsFrom.PartsAttributes.GetObject().ObjectID)))
                            {
                                m_MessageDictionary.Add(bizPartsFrom.PartsAttributes.GetObject().ObjectID, result.ResourceMessage);
                            }
                        }
                        else
                        {
                            iSetErrorCodes = 0;
                            bCanConnection = true;
                        }
                    }
                    break;

                case ObjectType.EGOTUNIT:
                    // extend base unit, genaral got
                    if (!(HasBusConnectInOutCheck(fromConnectPointType, toConnectPointType, bizPartsFrom, bizPartsTo)))
                    {
                        iSetErrorCodes = 14082;
                        bCanConnection = false;
                        return;
                    }
                    ((QnXModel)this.Model).QnXControlDiagram.CheckUnitConnect(21,
                        networkTypeBranch,
                        ((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.GetObject().ObjectID,
                        GetCheckConnectionForUnitConfigParam(bizPartsFrom, fromConnectPointType),
                        GetCheckConnectionForUnitConfigParam(bizPartsTo, toConnectPointType),
                        out result);
                    if (result.ResultCode != 0)
                    {
                        iSetErrorCodes = 13316;
                        bCanConnection = false;
                        if (!(m_MessageDictionary.ContainsKey(bizPartsFrom.PartsAttributes.GetObject().ObjectID)))
                        {
                            m_MessageDictionary.Add(bizPartsFrom.PartsAttributes.GetObject().ObjectID, result.ResourceMessage);
                        }
                    }
                    else
                    {
                        // Because of short-circuit evaluation, HasGeneralGOTConnectInOutCheck runs
                        // only for general GOTs; for the others the pass values are set here
                        // directly.
                        if (!this.IsGeneralGot(bizPartsFrom.PartsAttributes.GetObject())
                            || this.HasGeneralGOTConnectInOutCheck(fromConnectPointType, toConnectPointType, bizPartsFrom, bizPartsTo, out bCanConnection, out iSetErrorCodes))
                        {
                            iSetErrorCodes = 0;
                            bCanConnection = true;
                        }
                    }
                    break;
            }
        }
    }
}

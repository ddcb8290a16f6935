/*
 * Builds a three-part robot assembly (a CPU part, a robot unit and a network cable connector) that
 * replaces an existing node on the diagram, then registers it. CreateRobotTrinityUnitForChange
 * drives the flow. UpdateRobotUnitInfo resolves the robot's connected unit keys and caches their
 * shared info, profiles and bitmaps in QnXDataManager. CreateRobotTrinityUnit then builds the
 * SCObjects and nodes through the parts factory, assigns IDs and wires the nodes, and
 * CorrectTrinityLayout places them at the replaced node's position. RegisterRobotTrinity later
 * copies node positions into the objects, raises the unit change event and only then appends the
 * nodes to configModel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using Syncfusion.Windows.Forms.Diagram;

using syroBex.Navigator.Config;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.Config.QnXData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.QnXUnitConfig.Data;
using syroBex.Navigator.QnXUnitConfig.Data.Factory;
using SharedUnitInfoType = syroBex.Navigator.Config.MSFData.SharedUnitInfo.SharedUnitInfoType;

namespace syroBex.Navigator.QnXUnitConfig
{
    public partial class QnXUnitConfigControl
    {
        /// <summary>
        /// Acts only when the target object is a CPU part. Before registration it copies the
        /// origin's comments, name and position onto the new CPU object. After registration it
        /// copies StartIO and ManagementCPUNo from the origin's unit parameter block and pushes the
        /// change through base.ModifyObjects. The object is changed in place; the ref reference
        /// itself is never reassigned.
        /// </summary>
        protected void CopyOriginStrucureInfoToRobotTrinity(SCObject originSCObject, ref SCObject cpuPartSCObject, bool beforeRegister)
        {
            if (cpuPartSCObject.ObjectType == ObjectType.CPUPART)
            {
                if (beforeRegister)
                {
                    cpuPartSCObject.Comment1 = originSCObject.Comment1;
                    cpuPartSCObject.Comment2 = originSCObject.Comment2;
                    cpuPartSCObject.Comment3 = originSCObject.Comment3;
                    cpuPartSCObject.ObjectName = originSCObject.ObjectName;
                    cpuPartSCObject.ObjectPoint = originSCObject.ObjectPoint;
                }
                else
                {
                    // When the origin is itself a CPU part, the post-registration copy is skipped
                    // entirely.
                    if (originSCObject.ObjectType != ObjectType.CPUPART)
                    {
                        var originProperty = originSCObject.GetParameterInfo(ParameterType.EPARAMETERUNIT) as SCParameterUnit;
                        var cpuProperty = cpuPartSCObject.GetParameterInfo(ParameterType.EPARAMETERUNIT) as SCParameterUnit;
                        cpuProperty.StartIO = originProperty.StartIO;
                        cpuProperty.ManagementCPUNo = originProperty.ManagementCPUNo;
                        // ModifyObjects takes a list, so the single CPU object is wrapped in one.
                        List<SCObject> modifyObjs = new List<SCObject>();
                        modifyObjs.Add(cpuPartSCObject);
                        base.ModifyObjects(modifyObjs);
                    }
                }

            }
        }

        /// <summary>
        /// 矯正機器人三件式的佈局(hide子構件的位置時或是將申組時的設定)
        /// </summary>
        protected void CorrectTrinityLayout(ref NodeCollection trinityPartNodes, PointF cpuNewPos)
        {
            // Each role holds the last matching node seen; any node that is neither text, CPU nor
            // robot is taken as the network cable.
            Node cpuPart = null;
            Node robot = null;
            Node network = null;

            // BaseText label nodes are skipped here, but unlike in ConnectRobotTrinityParts they
            // are not hidden.
            foreach (Node node in trinityPartNodes)
            {
                if (node is BaseText)
                {
                    continue;
                }
                switch (((IBaseShapeIF)node).BizService.PartsAttributes.SCObject.ObjectType)
                {
                    case ObjectType.CPUPART:
                        cpuPart = node;
                        break;
                    case ObjectType.EROBOTUNIT:
                        robot = node;
                        break;
                    default:
                        network = node;
                        break;
                }
            }
            // The pin-point offsets serve as half extents, matching how GetNodeBoundingRect builds
            // a rectangle of twice this size around the pin point.
            SizeF cpuHaftSize = cpuPart.GetPinPointOffset(MeasureUnits.Pixels);
            SizeF robotHaftSize = robot.GetPinPointOffset(MeasureUnits.Pixels);
            PointF newRelatedPinPoint = new PointF();
            PointF newCPUPos = cpuNewPos; //先以TrinityPart中CPU為基準
            // The first pass places the robot below the requested CPU position and then tests
            // whether that robot rectangle fits the drawing bounds.
            this.CalculateRobotTrinityRelatePinPoint(cpuHaftSize, robotHaftSize, true, newCPUPos, ref newRelatedPinPoint);
            RectangleF robotRelatedNodeRect = this.GetNodeBoundingRect(robot, newRelatedPinPoint, false);
            RectangleF robotRelatedNodeOutOfBoundRect = GetNodeBoundingRect(robot, newRelatedPinPoint, true);
            // A clamped rectangle that differs from the raw one means the robot would fall outside
            // the bounds. For example, with CPU half height 20, robot half height 30 and CPU at
            // (100,3700), the robot lands at (108,3798) and spans y 3768–3828. That exceeds 3744,
            // so the rectangle is shifted to y 3684.
            if (robotRelatedNodeOutOfBoundRect != robotRelatedNodeRect)
            {
                // The clamped rectangle's centre becomes the robot pin point, and the CPU position
                // is back-computed above it. In the example the robot centre y is 3714, so the CPU
                // becomes (100,3616).
                newRelatedPinPoint = new PointF();
                newRelatedPinPoint.X = robotRelatedNodeOutOfBoundRect.X + robotHaftSize.Width;
                newRelatedPinPoint.Y = robotRelatedNodeOutOfBoundRect.Y + robotHaftSize.Height;
                this.CalculateRobotTrinityRelatePinPoint(cpuHaftSize, robotHaftSize, false, newRelatedPinPoint, ref newCPUPos);
            }
            ((IUnitIndependent)cpuPart).SetPinPoint(newCPUPos, MeasureUnits.Pixels);
            // The robot position is recomputed from the CPU's pin point as read back after
            // SetPinPoint, so the robot follows wherever the CPU actually landed.
            this.CalculateRobotTrinityRelatePinPoint(cpuHaftSize, robotHaftSize, true, cpuPart.PinPoint, ref newRelatedPinPoint);
            ((IUnitIndependent)robot).SetPinPoint(newRelatedPinPoint, MeasureUnits.Pixels);
            // Each part's first port must be a BaseConnectionPoint. Its position is converted to
            // model coordinates so both ends share one coordinate space.
            BaseConnectionPoint cpuConnectionPoint = cpuPart.Ports[0] as BaseConnectionPoint;
            BaseConnectionPoint robotConnectionPoint = robot.Ports[0] as BaseConnectionPoint;
            PointF cpuPoint = cpuConnectionPoint.Container.ConvertToModelCoordinates(cpuConnectionPoint.GetPosition());
            PointF robotPoint = robotConnectionPoint.Container.ConvertToModelCoordinates(robotConnectionPoint.GetPosition());
            // Both expressions reduce to the midpoint of the two ports. For example, ports at
            // (100,200) and (108,300) give a cable pin point of (104,250). The arithmetic is done
            // in decimal before converting back to float.
            decimal yPosition = (decimal)cpuPoint.Y + ((decimal)robotPoint.Y - (decimal)cpuPoint.Y) * (decimal)0.5;
            decimal xPosition = (decimal)((decimal)cpuPoint.X + (decimal)robotPoint.X) * (decimal)0.5;
            PointF networkCablePos = new PointF((float)xPosition, (float)yPosition);
            ((IUnitIndependent)network).SetPinPoint(networkCablePos, MeasureUnits.Pixels);
        }

        /// <summary>
        /// Returns the node's rectangle centred at atPos rather than at its current position. It
        /// can optionally shift the rectangle into x 0–1200 and y 0–3744 without resizing it.
        /// </summary>
        protected RectangleF GetNodeBoundingRect(Node node, PointF atPos, bool correctOutOfDrawingBound)
        {
            SizeF size = node.GetPinPointOffset(MeasureUnits.Pixels);
            PointF p = atPos;

            // For example, an offset of (20,30) at (100,100) gives the rectangle X 80, Y 70, width
            // 40, height 60.
            RectangleF baseOnPos = new RectangleF();
            baseOnPos.X = p.X - size.Width;
            baseOnPos.Y = p.Y - size.Height;
            baseOnPos.Height = size.Height * 2;
            baseOnPos.Width = size.Width * 2;

            // The bounds tests read the unshifted rectangle and bottom/right are checked after
            // top/left. For a node larger than the range, the bottom or right alignment wins. For
            // example, X -10 with width 40 becomes X 0, and a right edge of 1210 with width 40
            // becomes X 1160.
            if (correctOutOfDrawingBound)
            {
                float leftMargin = 0;
                float topMargin = 0;
                float rightMargin = 1200;
                float bottomMargin = 3744;
                //以drawing limit高度校正
                RectangleF corErr = new RectangleF(baseOnPos.X, baseOnPos.Y, baseOnPos.Width, baseOnPos.Height);
                // Only the position changes; the width and height of the returned rectangle always
                // equal the unclamped ones.
                if (baseOnPos.Top < topMargin) { corErr.Y = topMargin; }
                if (baseOnPos.Bottom > bottomMargin) { corErr.Y = bottomMargin - baseOnPos.Height; }
                //以drawing limit寬度校正
                if (baseOnPos.Left < leftMargin) { corErr.X = leftMargin; }
                if (baseOnPos.Right > rightMargin) { corErr.X = rightMargin - baseOnPos.Width; }
                return corErr;
            }
            else
            {
                return baseOnPos;
            }
        }

        /// <summary>
        /// Converts between the CPU pin point and the robot pin point. The robot sits 8 to the
        /// right and far enough below that the facing edges are 48 apart. For example, a CPU at
        /// (100,100) with half heights 20 and 30 gives a robot at (108,198).
        /// </summary>
        protected void CalculateRobotTrinityRelatePinPoint(SizeF cpuHaftSize, SizeF robotHaftSize, bool baseonCPU, PointF atPos, ref PointF relatedPinPoint)
        {
            if (baseonCPU)
            {
                // The Y value is the CPU centre plus the CPU half height, the 48 gap and the robot
                // half height.
                decimal newYPos = (decimal)atPos.Y + (decimal)cpuHaftSize.Height + (decimal)48 + (decimal)robotHaftSize.Height;
                relatedPinPoint = new PointF(atPos.X + 8, (float)newYPos);
            }
            else
            {
                // This is the exact inverse of the other branch, so the robot pin point (108,198)
                // maps back to the CPU at (100,100).
                decimal newYPos = (decimal)atPos.Y - (decimal)cpuHaftSize.Height - (decimal)48 - (decimal)robotHaftSize.Height;
                relatedPinPoint = new PointF(atPos.X - 8, (float)newYPos);//offset 8
            }
        }

        /// <summary>
        /// 在畫面上將指定的Robot三步驟構件連接起來
        /// 通訊傳輸線會居中算一個新位置(如果位置不確定)
        /// </summary>
        protected void ConnectRobotTrinityParts(List<uint> robotTrinityObjectIDs, QnXModel manageModel)
        {
            // Nodes are collected in the order of the given IDs. Role detection in the other
            // overload goes by object type, not by position in the list.
            NodeCollection nodes = new NodeCollection();
            foreach (uint objectId in robotTrinityObjectIDs)
            {
                Node node = GetRealNodeByObjectID(objectId, manageModel.Nodes);
                nodes.Add(node);
            }
            ConnectRobotTrinityParts(ref nodes);
        }


        /// <summary>
        /// 在畫面上將指定的Robot三步驟構件連接起來
        /// 通訊傳輸線會居中算一個新位置(如果位置不確定)
        /// </summary>
        protected void ConnectRobotTrinityParts(ref NodeCollection trinityPartNodes)
        {
            // Lays out, names and wires the three nodes, then hands them to the model's utilities
            // manager as a KIND_TRINITY selection.
            Node cpuPart = null;
            Node robot = null;
            Node network = null;
            foreach (Node node in trinityPartNodes)
            {
                // Text label nodes are hidden and excluded from the role assignment.
                if (node is BaseText)
                {
                    node.Visible = false;
                    continue;
                }
                switch (((IBaseShapeIF)node).BizService.PartsAttributes.SCObject.ObjectType)
                {
                    case ObjectType.CPUPART:
                        cpuPart = node;
                        break;
                    case ObjectType.EROBOTUNIT:
                        robot = node;
                        break;
                    default:
                        network = node;
                        break;
                }
            }
            //矯正構件與連線位置，重新設置構件text
            this.CorrectTrinityLayout(ref trinityPartNodes, cpuPart.PinPoint);
            // Each node's name is taken from its shared unit info text.
            cpuPart.Name = ((IBaseShapeIF)cpuPart).BizService.PartsAttributes.SharedUnitInfo.Text;
            robot.Name = ((IBaseShapeIF)robot).BizService.PartsAttributes.SharedUnitInfo.Text;
            BaseConnectionPoint cpuConnectionPoint = cpuPart.Ports[0] as BaseConnectionPoint;
            BaseConnectionPoint robotConnectionPoint = robot.Ports[0] as BaseConnectionPoint;
            // The network node must be a BaseOrthogonalConnector. Its tail attaches to the robot's
            // first port and its head to the CPU's first port.
            BaseOrthogonalConnector connectorPoint = network as BaseOrthogonalConnector;
            robotConnectionPoint.TryConnect(connectorPoint.TailEndPoint);
            cpuConnectionPoint.TryConnect(connectorPoint.HeadEndPoint);
            //Connect to Model
            UnitResult unitResult = new UnitResult();
            unitResult.m_eMode = KindMode.KIND_TRINITY;
            unitResult.m_nSelectNodes = trinityPartNodes;
            configModel.UtilitiesManager.TrinityCommon(ref unitResult);
        }

        /// <summary>
        /// Requests exactly three object IDs in one event and maps them by index: the first to the
        /// robot, the second to the CPU and the third to the cable. A nonzero error code is logged
        /// and rethrown as an ExternalNotifyException.
        /// </summary>
        private void AssignRobotTrinityObjectID(List<SCObject> unitSCObjects, out List<uint> robotUnitObjectIDs)
        {
            robotUnitObjectIDs = new List<uint>();
            SCIDEventArgs idEventArgs = new SCIDEventArgs();
            // The count of three matches the three parts of the assembly; the output list receives
            // all returned IDs in that same order.
            idEventArgs.ListCount = (int)3;
            this.OnGetObjectIDEvent(idEventArgs);
            if (idEventArgs.ErrorCode != 0)
            {
                TraceLog.LogOutput(idEventArgs.ErrorCode, TraceType.ERROR);

                throw new ExternalNotifyException(idEventArgs.ErrorCode, 24844);
            }
            // The IDs are read by index, so the handler must fill IDList with at least three
            // entries.
            uint nRobotID = idEventArgs.IDList[0];
            uint nCPUID = idEventArgs.IDList[1];
            uint nCableID = idEventArgs.IDList[2];
            robotUnitObjectIDs.AddRange(idEventArgs.IDList);

            foreach (SCObject scObj in unitSCObjects)
            {
                if (scObj.ObjectType == ObjectType.EROBOTUNIT)
                {
                    scObj.ObjectID = nRobotID;
                    continue;
                }
                if (scObj.ObjectType == ObjectType.CPUPART)
                {
                    scObj.ObjectID = nCPUID;
                    continue;
                }
                // Any object that is neither robot nor CPU is treated as the cable. Its two
                // endpoint IDs are linked as ObjectID1 to the robot and ObjectID2 to the CPU.
                scObj.ObjectID = nCableID;
                (scObj as SCNetworkCable).ObjectID1 = nRobotID;
                (scObj as SCNetworkCable).ObjectID2 = nCPUID;
            }
        }

        /// <summary>
        /// Creates one SCObject and its nodes per dictionary entry. The value key's Robot flag goes
        /// to the factory and marks which object is returned as the CPU object. After the loop it
        /// assigns IDs and then connects the nodes.
        /// </summary>
        private void CreateRobotTrinityUnit(QnXUnitConfigPartsFactory factory, Dictionary<UnitKey, UnitKey> trinityPartUnitKeys, out List<SCObject> trinityPartSCObjects, out NodeCollection trinityPartNodes, out SCObject cpuPartSCObject, out Node cpuPartNode, out List<uint> trinityPartObjectIDs)
        {
            trinityPartSCObjects = new List<SCObject>();
            trinityPartNodes = new NodeCollection();
            cpuPartSCObject = null;
            cpuPartNode = null;
            trinityPartObjectIDs = null;
            foreach (KeyValuePair<UnitKey, UnitKey> partInfo in trinityPartUnitKeys)
            {
                UnitKey unitKey = partInfo.Key;
                UnitKey unitRobotKey = partInfo.Value;
                // The unit type fields are copied from the entry's key, not from its value. The
                // value only supplies the Robot flag and is passed to CreateNodes.
                SCObject scObject = factory.CreateObject(unitKey, unitRobotKey.Robot);
                scObject.UnitSeries = unitKey.Series;
                scObject.UnitClass = unitKey.Class;
                scObject.UnitClassDetail = unitKey.ClassDetail;
                scObject.UnitType = unitKey.Type;
                trinityPartSCObjects.Add(scObject);
                // The CPU object is identified by the Robot flag on the value key, while the CPU
                // node below is identified by object type.
                if (unitRobotKey.Robot)
                {
                    cpuPartSCObject = scObject;
                }
                NodeCollection nodes = factory.CreateNodes(unitKey, scObject, unitRobotKey);
                if ((null != nodes) && (nodes.Count > 0))
                {
                    trinityPartNodes.AddRange(nodes);
                    ((IBaseShapeIF)nodes.First).BizService.InitializeNode(false);
                    // Only the first node of each created collection is initialised and considered
                    // for the CPU role; an empty or null collection contributes no nodes.
                    switch (scObject.ObjectType)
                    {
                        case ObjectType.CPUPART:
                            cpuPartNode = nodes.First;
                            break;
                    }
                }
            }

            // IDs are assigned before the nodes are connected and passed to TrinityCommon.
            // trinityPartObjectIDs stays null until this call replaces it.
            this.AssignRobotTrinityObjectID(trinityPartSCObjects, out trinityPartObjectIDs);//指派ObjectID
            this.ConnectRobotTrinityParts(ref trinityPartNodes);//把零件畫面給串連起來
        }

        /// <summary>
        /// Splits a unit type ID into series, class, class detail and type, then finds the matching
        /// shared unit info and fills the key from it. If nothing is found, the key keeps only the
        /// decoded type fields and sharedUnitInfo is null.
        /// </summary>
        private void GetUnitKeyAndSharedInfoByUnitTypeID(uint unitTypeID, string relatedObjectName, out UnitKey unitKey, out SharedUnitListAllInfo sharedUnitInfo, out bool isRobotCPU)
        {
            UnitType relatedUnitType = new UnitType(unitTypeID);
            unitKey = new UnitKey();
            sharedUnitInfo = null;
            isRobotCPU = false;
            unitKey.Series = relatedUnitType.Series;
            unitKey.Class = relatedUnitType.Class;
            unitKey.ClassDetail = relatedUnitType.ClassDetail;
            unitKey.Type = relatedUnitType.Type;
            // For the robot service type, class, detail and type are set to -1 and the
            // series-level list is searched. The entry whose Text equals relatedObjectName is
            // taken; the first match wins, and that match also sets isRobotCPU.
            if (unitTypeID == MSFDefServiceMgr.OBJ_SR_X_QNX)//搜尋robot service
            {
                unitKey.Class = -1;
                unitKey.ClassDetail = -1;
                unitKey.Type = -1;
                var robotCPUSharedUnitInfos = base.GetUnitListAllInfo(unitKey);
                foreach (SharedUnitListAllInfo tmpSUI in robotCPUSharedUnitInfos)
                {
                    if (tmpSUI.Text == relatedObjectName)
                    {
                        sharedUnitInfo = tmpSUI;
                        isRobotCPU = true;
                        break;
                    }
                }
            }
            else//search another
            {
                // Other types are resolved by a direct lookup on the decoded key.
                sharedUnitInfo = base.GetUnitListAllInfo(unitKey, false);
            }
            // With no match the vendor, form and version fields stay unset; callers check
            // sharedUnitInfo for null before using the key.
            if (null == sharedUnitInfo) { return; }
            unitKey.VendorCodeType = (int)sharedUnitInfo.GetSharedUnitInfo(SharedUnitInfoType.VENDER_ATTRIBUTE).NumericValue;
            unitKey.VendorCode = (int)sharedUnitInfo.GetSharedUnitInfo(SharedUnitInfoType.VENDOR_CODE).NumericValue;
            unitKey.FormName = sharedUnitInfo.Text;
            unitKey.UnitConfigurationID = sharedUnitInfo.GetSharedUnitInfo(SharedUnitInfoType.UNITCONFIGURATIONID).StringValue;
            unitKey.UnitVersion = sharedUnitInfo.GetSharedUnitInfo(SharedUnitInfoType.UNITVERSION).StringValue;
            // The four type fields are overwritten with the found info's values, which replaces
            // the -1 wildcards in the robot service case.
            unitKey.Class = sharedUnitInfo.Class;
            unitKey.ClassDetail = sharedUnitInfo.ClassDetail;
            unitKey.Type = sharedUnitInfo.Type;
            unitKey.Series = sharedUnitInfo.Series;
        }

        /// <summary>
        /// Completes the robot key and resolves every connected unit type into keys added to
        /// relatedPartKeys. Each key maps to itself, or to a Robot-flagged copy for the robot CPU
        /// service. Caches shared info, profiles and bitmaps along the way and notifies
        /// TrinityCommon per unit.
        /// </summary>
        private void UpdateRobotUnitInfo(UnitKey robotPartKey, ref Dictionary<UnitKey, UnitKey> relatedPartKeys)
        {
            // The data manager's cache is tried first; on a miss, the diagram's lookup is used and
            // its result is cached under the robot key.
            SharedUnitListAllInfo robotSUI = this.QnXDataManager.GetUnitListAllInfo(robotPartKey);
            if (null == robotSUI) 
            { 
                robotSUI = this.configModel.UserControlDiagram.GetUnitListAllInfo(robotPartKey, false);
                if (null != robotSUI)
                {
                    this.QnXDataManager.SharedUnitListAllInfo.Add(robotPartKey, robotSUI);
                }
            }
            //更新robotKey的資料
            if (null != robotSUI)
            {
                // The robot key is filled from its shared info; UnitVersion is deliberately left
                // empty here.
                robotPartKey.VendorCodeType = (int)robotSUI.GetSharedUnitInfo(SharedUnitInfoType.VENDER_ATTRIBUTE).NumericValue;
                robotPartKey.VendorCode = (int)robotSUI.GetSharedUnitInfo(SharedUnitInfoType.VENDOR_CODE).NumericValue;
                robotPartKey.FormName = robotSUI.Text;
                robotPartKey.UnitConfigurationID = robotSUI.GetSharedUnitInfo(SharedUnitInfoType.UNITCONFIGURATIONID).StringValue;
                // The related object name derived from the robot's shared info is used later to
                // pick the matching robot CPU service entry.
                robotPartKey.UnitVersion = string.Empty;
            }
            string relatedObjectName = GetRobotRelatedObjectName(robotSUI);
            if (!string.IsNullOrEmpty(relatedObjectName))
            {
                if (this.configModel is QnXModel)
                {
                    UnitResult unitResult = new UnitResult();
                    unitResult.m_eMode = KindMode.KIND_TRINITY_CALCONNECTEDUNIT;
                    unitResult.m_strObjectName = relatedObjectName;
                    unitResult.m_unitKey = robotPartKey;
                    this.configModel.UtilitiesManager.TrinityCommon(ref unitResult);
                }
            }
            QnXUnitInfo robotQnXUnitInfo = this.QnXDataManager.GetUnitInfo(robotPartKey);
            // The robot must have unit info with a connected profile name; otherwise an
            // ArgumentOutOfRangeException is thrown before any related part is resolved.
            if ((null== robotQnXUnitInfo) || string.IsNullOrEmpty(robotQnXUnitInfo.ConnectedProfileName))
            {
                throw new System.ArgumentOutOfRangeException();
            }
            List<uint> relatedTypeIDs = robotQnXUnitInfo.ConnectedUnitList;
            UnitKey robotCPUPartKey = new UnitKey();
            UnitKey relatedPartKey;
            SharedUnitListAllInfo relatedSUI = null;
            bool isRobotCPUService = false;
            // Type IDs that resolve to no shared info are skipped silently, so the resulting
            // dictionary can hold fewer entries than the list.
            foreach (uint relatedTypeID in relatedTypeIDs)
            {
                this.GetUnitKeyAndSharedInfoByUnitTypeID(relatedTypeID, relatedObjectName, out relatedPartKey, out relatedSUI, out isRobotCPUService);
                if (null != relatedSUI)
                {
                    if (!this.QnXDataManager.SharedUnitListAllInfo.ContainsKey(relatedPartKey))
                    {
                        this.QnXDataManager.SharedUnitListAllInfo.Add(relatedPartKey, relatedSUI);
                    }
                    if (isRobotCPUService)
                    {
                        // For the robot CPU service, the profile unit info is registered under
                        // both the plain key and the Robot-flagged key, and its graphics file is
                        // loaded only if it exists.
                        ProfileQnXConfigUnitInfo profileQnXConfigUnitInfo = this.GetQnXConfigUnitInfo(relatedPartKey);
                        string robotTypePngPath = profileQnXConfigUnitInfo.GraphicsFilePath;
                        this.QnXDataManager.AddUnitInfo(relatedPartKey, profileQnXConfigUnitInfo);
                        // A separate key is built so that setting Robot does not alter
                        // relatedPartKey, which stays the dictionary key.
                        robotCPUPartKey = new UnitKey(relatedPartKey.Series, relatedPartKey.Class, relatedPartKey.ClassDetail, relatedPartKey.Type,
                            relatedPartKey.VendorCodeType, relatedPartKey.VendorCode, relatedPartKey.FormName, relatedPartKey.UnitConfigurationID, relatedPartKey.UnitVersion);
                        robotCPUPartKey.Robot = true;
                        this.QnXDataManager.AddUnitInfo(robotCPUPartKey, profileQnXConfigUnitInfo);
                        if (!this.QnXDataManager.ProfileQnXConfigUnitInfo.ContainsKey(relatedPartKey))
                        {
                            this.QnXDataManager.ProfileQnXConfigUnitInfo.Add(relatedPartKey, profileQnXConfigUnitInfo);
                        }
                        if (System.IO.File.Exists(robotTypePngPath))
                        {
                            this.QnXDataManager.LoadBitmapResource(robotTypePngPath);
                            this.ResizeImage(relatedPartKey);
                            this.QnXDataManager.SetBitmapSize(relatedPartKey, null);
                        }
                    }
                    else if (relatedSUI.GetSharedUnitInfo(SharedUnitInfoType.GENERAL).NumericValue != 1)
                    {
                        // Units whose GENERAL value is not 1 get their default image path from
                        // shared info, and the bitmap is loaded only when that file exists.
                        QnXUnitInfo tmpRelatedUnitInfo = ((QnXUnitConfigDataManager)base.DataManager).GetUnitInfo(relatedPartKey);
                        tmpRelatedUnitInfo.DefaultImageFilePath = relatedSUI.GetSharedUnitInfo(SharedUnitInfoType.IMAGE_FILE).StringValue;
                        if (System.IO.File.Exists(tmpRelatedUnitInfo.DefaultImageFilePath))
                        {
                            this.QnXDataManager.LoadBitmapResource(tmpRelatedUnitInfo.DefaultImageFilePath);
                            this.QnXDataManager.SetBitmapSize(relatedPartKey, null);
                        }
                    }
                    // TrinityCommon receives the robot key as m_unitRobotKey. For the CPU service
                    // it also gets the Robot-flagged key as m_unitKey.
                    if (this.configModel is QnXModel)
                    {
                        UnitResult unitResult = new UnitResult();
                        unitResult.m_eMode = KindMode.KIND_TRINITY_CALCONNECTEDUNIT;
                        unitResult.m_unitKey = isRobotCPUService ? robotCPUPartKey : relatedPartKey;
                        unitResult.m_strObjectName = relatedObjectName;
                        unitResult.m_unitRobotKey = robotPartKey;
                        this.configModel.UtilitiesManager.TrinityCommon(ref unitResult);
                    }
                    // Dictionary.Add throws if an equal key is already present, including the
                    // robot key that the caller seeds.
                    relatedPartKeys.Add(relatedPartKey, isRobotCPUService ? robotCPUPartKey : relatedPartKey);
                }
            }
            //update the image after all information updated.
            string robotImageFilePath = robotSUI.GetSharedUnitInfo(SharedUnitInfoType.IMAGE_FILE).StringValue;
            // The robot's image is set only after all related units are processed.
            robotQnXUnitInfo.DefaultImageFilePath = robotImageFilePath;
            if (System.IO.File.Exists(robotImageFilePath))
            {
                this.QnXDataManager.LoadBitmapResource(robotImageFilePath);
                this.QnXDataManager.SetBitmapSize(robotPartKey, null);
            }
        }

        /// <summary>
        /// 產生替換情況下的QnX robot trinity
        /// </summary>
        protected List<uint> CreateRobotTrinityUnitForChange(UnitKey robotPartKey, Node replaceOriginNode, ref bool isTrinityOutOfBound, out List<SCObject> trinityPartSCObjects, out NodeCollection trinityPartNodes)
        {
            // Builds a full replacement assembly for the robot key and places it at the replaced
            // node's position. It reports through isTrinityOutOfBound whether the CPU had to move.
            // EndUpdate runs in the finally block even when a step throws.
            List<uint> trinityPartObjectIDs = new List<uint>();
            trinityPartSCObjects = new List<SCObject>();
            trinityPartNodes = new NodeCollection();
            isTrinityOutOfBound = false;
            try
            {
                this.configModel.BeginUpdate();
                SCObject replaceOriginObj = (replaceOriginNode as IBaseShapeIF).BizService.PartsAttributes.SCObject;//取得被置換的SCObject資訊
                PointF replaceOriginPoint = replaceOriginNode.PinPoint;
                SCObject cpuScObj = null;
                Node cpuNode = null;
                Dictionary<UnitKey, UnitKey> trinityPartUnitKeys = new Dictionary<UnitKey, UnitKey>();
                // The robot key is seeded mapping to itself so the robot unit is created alongside
                // the related parts added by UpdateRobotUnitInfo.
                trinityPartUnitKeys.Add(robotPartKey, robotPartKey);
                this.UpdateRobotUnitInfo(robotPartKey, ref trinityPartUnitKeys);
                QnXUnitConfigPartsFactory factory = (QnXUnitConfigPartsFactory)this.configModel.PartsFactory;
                this.CreateRobotTrinityUnit(factory, trinityPartUnitKeys, out trinityPartSCObjects, out trinityPartNodes, out cpuScObj, out cpuNode, out trinityPartObjectIDs);
                //把來源的MiddleTable的值給新建立的CPU
                this.CopyOriginStrucureInfoToRobotTrinity(replaceOriginObj, ref cpuScObj, true);
                // Copies the name and comments the CPU object received from the replaced object
                // onto the new robot object, so both share them.
                foreach (SCObject newScObj in trinityPartSCObjects)
                {
                    if (newScObj.ObjectType == ObjectType.EROBOTUNIT)
                    {
                        newScObj.ObjectName = cpuScObj.ObjectName;
                        newScObj.Comment1 = cpuScObj.Comment1;
                        newScObj.Comment2 = cpuScObj.Comment2;
                        newScObj.Comment3 = cpuScObj.Comment3;
                    }
                }
                // The saved pin point of the replaced node is the anchor, so the new CPU takes its
                // place unless the robot would leave the drawing bounds.
                this.CorrectTrinityLayout(ref trinityPartNodes, replaceOriginPoint);//使用原來替換(replace)的機器人位移，來校正新的trinity unit
                // A mismatch means the clamp in CorrectTrinityLayout shifted the CPU away from the
                // replaced node's position.
                if (cpuNode.PinPoint != replaceOriginNode.PinPoint)
                {
                    isTrinityOutOfBound = true;
                }
            }
            finally
            {
                this.configModel.EndUpdate();
            }
            return trinityPartObjectIDs;
        }

        /// <summary>
        /// 產生新的QnX robot trinity與註冊
        /// </summary>
        protected void RegisterRobotTrinity(List<SCObject> trinityPartSCObjects, NodeCollection trinityPartNodes)
        {
            // Registers the assembly: node pin points are copied into the SCObjects by type, the
            // unit change event is raised, and only on success are the nodes appended to the
            // model.
            try
            {
                this.configModel.BeginUpdate();
                PointF cpuObjPoint = new PointF();
                PointF robotObjPoint = new PointF();
                PointF networkObjPoint = new PointF();
                // Text nodes are skipped. If several nodes share a role, the last one's pin point
                // is used.
                foreach (Node node in trinityPartNodes)
                {
                    if (node is BaseText)
                    {
                        continue;
                    }
                    switch (((IBaseShapeIF)node).BizService.PartsAttributes.SCObject.ObjectType)
                    {
                        case ObjectType.CPUPART:
                            cpuObjPoint = node.PinPoint;
                            break;
                        case ObjectType.EROBOTUNIT:
                            robotObjPoint = node.PinPoint;
                            break;
                        default:
                            networkObjPoint = node.PinPoint;
                            break;
                    }
                }
                // Objects are matched to positions by type; any type other than CPU or robot gets
                // the cable position.
                foreach (SCObject scObj in trinityPartSCObjects)
                {
                    switch (scObj.ObjectType)
                    {
                        case ObjectType.CPUPART:
                            scObj.ObjectPoint = cpuObjPoint;
                            break;
                        case ObjectType.EROBOTUNIT:
                            scObj.ObjectPoint = robotObjPoint;
                            break;
                        default:
                            scObj.ObjectPoint = networkObjPoint;
                            break;
                    }
                }
                // The event carries all three objects and asks for the undo/redo buffer to be
                // cleared.
                UnitChangeEventArgs e = new UnitChangeEventArgs();
                e.SCObjectList.AddRange(trinityPartSCObjects);
                e.IsClearUndoRedoBuffer = true;
                this.OnUnitChangeEvent(e);
                // A nonzero error code is logged and thrown before AppendChildren, so the nodes
                // are not added to the diagram on failure.
                if (e.ErrorCode != 0)
                {
                    TraceLog.LogOutput(e.ErrorCode, TraceType.ERROR);
                    throw new ExternalNotifyException(e.ErrorCode, 24834);
                }
                this.configModel.AppendChildren(trinityPartNodes, false);
            }
            finally
            {
                this.configModel.EndUpdate();
            }
        }
    }
}

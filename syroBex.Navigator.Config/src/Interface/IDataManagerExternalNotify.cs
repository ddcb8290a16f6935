/*
 * Declares the contracts through which the diagram tools, the error handling and the diagram model
 * reach the configuration controls, so those callers need not depend on the concrete controls. It
 * holds an empty marker for host notifications, an error-message contract, three diagram-control
 * contracts (base, QnX, FXV) that repeat some members such as CheckUnitConnect and SaveOtherPara,
 * a node factory for the drawing tools, and the host's error codes. Many members return an int and
 * hand their data back through out or ref parameters.
 */
namespace syroBex.Navigator.Config.Interface.CLI
{
    /// <summary>Data manager as the external (host) side notifies it.</summary>
    public interface IDataManagerExternalNotify
    {
    }
}

namespace syroBex.Navigator.Config.Interface.Tool
{
    /// <summary>Error message manager as the diagram tools use it.</summary>
    public interface IBaseErrorMessageManager
    {
        /// <summary>Shows the message for an exception; returns the user's answer.</summary>
        int ShowExceptionMessage(System.Exception ex, int iErrorNo, int iShow = 0);
    }
}

namespace syroBex.Navigator.Config.Interface.Tool
{
    using System.Collections.Generic;
    using System.Drawing;
    using Syncfusion.Windows.Forms.Diagram;
    using syroBex.Navigator.Config.Data;
    using syroBex.Navigator.Config.MSFData;
    using syroBex.Navigator.Config.QnXData;

    /// <summary>
    /// A unit configuration diagram control as the error handling, the diagram model and its parts
    /// call it (the members are the control's own; see the config controls).
    /// </summary>
    public interface IBaseUserControlDiagram
    {
        /// <summary>Reads every object of the configuration again and redraws the diagram.</summary>
        int ReloadAllObjects();

        /// <summary>
        /// One paste overload takes a map from each node to its clone; the next takes the source
        /// and target collections instead.
        /// </summary>
        void AfterDragDropUnitPaste(Dictionary<Node, Node> dictCloneNodes);

        void AfterDragDropUnitPaste(NodeCollection sourceNodeCollention, NodeCollection targetNodeCollention);

        int CheckAllocation(ObjectType objectType, out LogicalCheckResult checkInfo);

        int CheckJoinUnit(List<UnitSpecificInfo> targetUnitInfoList, List<UnitSpecificInfo> checkUnitInfoList, out List<LogicalCheckResult> checkResultList);

        /// <summary>
        /// Unlike CheckJoinUnit, this FX check reports a plain bool verdict along with a maximum
        /// count and an IO score, not LogicalCheckResult records.
        /// </summary>
        int CheckJoinUnitForFX(List<UnitSpecificInfo> sourceUnitInfoList, List<UnitSpecificInfo> destUnitInfoList, out bool bCheckResult, out int iMaxCount, out int iIOScore);

        int CheckUnitConnect(int iCheckNumber, NetworkType networkType, uint uiCableID, UnitSpecificInfo rstSourceInfo, UnitSpecificInfo rstDestinationInfo, out LogicalCheckResult checkResult);

        /// <summary>
        /// The list is passed by ref, so an implementation may replace the caller's list object as
        /// well as add to it.
        /// </summary>
        bool CompositionCCIEFBasicStatus(NodeCollection nodes, bool cableOnly, bool prevCable, ref List<ObjectID> CCIEFBasicUnitConfigList);

        bool CompositionEthernetStatus(NodeCollection nodes, bool cableOnly, bool prevCable, ref List<ObjectID> ethernetUnitConfigList);

        bool ConnectionObjectIDCompare(ConnectionPoint prevPoint, ConnectionPoint nextPoint);

        /// <summary>
        /// The QnX contract also has an overload that takes an extra uint-to-uint allocation
        /// dictionary.
        /// </summary>
        int GetAddObjectData(NodeCollection nodes, bool bSetFont);

        int GetConnectObject(uint uiObjectId, out SCObject scObject);

        int GetDataMateProperty(ConfigInfoEventArgs configinfo);

        int GetLocationASLINKUnit(NodeCollection addNodes);

        int GetObjectForObjectID(uint uiObjectId, out SCObject scObject);

        int GetNodeForObjectID(uint uiObjectId, out Node node);

        int UpdateNetworkConfigWindow();

        /// <summary>
        /// This has the same signature as the QnX member, so one implementation can serve both
        /// contracts.
        /// </summary>
        SharedUnitListAllInfo GetUnitListAllInfo(UnitKey unitKey, bool bProfileUnit);

        void GetRelationUnitConfigID(SCObject scObject, ParameterType lParameterType, Dictionary<uint, ObjectID> dicRelatioinEtherID, Dictionary<uint, ObjectID> dicRelatioinBasicID);

        int GetSerialMainLineInfo(uint objectId, out uint netObjectId, out string netObjectName);

        int GetSystemConfigType(SystemConfigTypeEventArgs SystemConfigID);

        int ModObjects(NodeCollection nodeCollection);

        int OnMateClose(ConfigInfoEventArgs configinfo);
    }

    /// <summary>The QnX unit configuration control as its diagram model and parts call it.</summary>
    public interface IQnXUserControlDiagram
    {
        /// <summary>
        /// The info is passed by ref, so the implementation can change the caller's variable
        /// itself.
        /// </summary>
        void AddUnitSpecificInfoEx(SCObject scobject, ref UnitSpecificInfoEx unitspecifcInfoEx);

        void ChangeAllNodeZOrder();

        /// <summary>
        /// The QnX and FXV contracts both carry two CheckUnitConnect overloads, one for
        /// UnitSpecificInfo and one for UnitSpecificInfoEx; the base contract has only the first.
        /// </summary>
        int CheckUnitConnect(int iCheckNumber, NetworkType networkType, uint uiCableID, UnitSpecificInfo rstSourceInfo, UnitSpecificInfo rstDestinationInfo, out LogicalCheckResult checkResult);

        int CheckUnitConnect(int iCheckNumber, NetworkType networkType, uint uiCableID, UnitSpecificInfoEx rstSourceInfo, UnitSpecificInfoEx rstDestinationInfo, out LogicalCheckResult checkResult);

        int GetAddObjectData(NodeCollection nodes, bool bSetFont);

        int GetAddObjectData(NodeCollection nodes, bool bSetFont, Dictionary<uint, uint> dictAllcationInfo);

        long GetAppType();

        PointF GetLocalPoint(Node node);

        PointF GetNearestGridPoint(PointF ptScene, bool bXNear, bool bYNear);

        void GetNodePinpoint(Node node, ref PointF ptPosion);

        QnXUnitInfo GetUnitInfo(UnitKey key);

        SharedUnitListAllInfo GetUnitListAllInfo(UnitKey unitKey, bool bProfileUnit);

        int ModObjects(NodeCollection nodeCollection);

        void ModifyObjectsAPI(NodeCollection updataRequestCollection);

        /// <summary>
        /// The node is passed by ref, so the implementation may hand back a different Node object
        /// in the caller's variable.
        /// </summary>
        void SaveECADLabelInfo(ref Node node);

        void SaveOtherPara(ref Node node);

        void SetNetworkUpdateFlag();

        void SetRedundantCopyInfo(NodeCollection pasteNodes);

        void ShowErrMessageBox(int iErrCode);

        void UpdateRedundantInfoToNode();

        void UpdateSlotConnection(NodeCollection nodeCollection, bool pointCheck);

        int UpdateNetworkConfigWindow();
    }

    /// <summary>The FXV unit configuration control as its diagram model and checks call it.</summary>
    public interface IFXVUserControlDiagram
    {
        void AddUnitSpecificInfoEx(SCObject scobject, ref UnitSpecificInfoEx unitspecifcInfoEx);

        int CheckUnitConnect(int iCheckNumber, NetworkType networkType, uint uiCableID, UnitSpecificInfo rstSourceInfo, UnitSpecificInfo rstDestinationInfo, out LogicalCheckResult checkResult);

        int CheckUnitConnect(int iCheckNumber, NetworkType networkType, uint uiCableID, UnitSpecificInfoEx rstSourceInfo, UnitSpecificInfoEx rstDestinationInfo, out LogicalCheckResult checkResult);

        void SaveECADLabelInfo(ref Node node);

        void SaveOtherPara(ref Node node);
    }

    /// <summary>Creates the diagram nodes the drawing tools add.</summary>
    public interface IBasePartsFactory
    {
        /// <summary>
        /// This is the only read-write property in the factory, so whoever owns the factory can
        /// assign or swap its data manager.
        /// </summary>
        syroBex.Navigator.Config.Data.AbstractDataManager DataManager { get; set; } // used by 325

        Node CreateLineNode(PointF ptStart, PointF ptEnd, string toolName);

        /// <summary>
        /// The returned collection is built from the two end points, the bend points in ptPathList
        /// and the temporary node.
        /// </summary>
        NodeCollection CreateOrthogonalNode(PointF ptStart, PointF ptEnd, List<PointF> ptPathList, Node tempNode);

        Node CreateTempConnectorNode(string toolName);

        Node CreateTextOrEllipseNode(RectangleF rectBounding, string toolName);
    }
}

namespace syroBex.Navigator.Config.Interface.Resources
{
    /// <summary>Error codes the navigator host returns to the config controls.</summary>
    public enum NavigatorErrorCode
    {
        /// <summary>
        /// Zero is the success value; the member after it takes 1 from its position.
        /// </summary>
        ENAVIGATOR_SUCCESS = 0,
        /// <summary>The selected project is not registered with the navigator.</summary>
        ENAVIGATOR_UNREGISTERED_PROJECT_SELECTED,
    }
}

/*
 * Adapts the GOT series part for a soft GOT: it disables some shortcut menus, maps each port to a
 * connect point type from the GOT parameter's CH entries, and colors ports by the network each
 * channel leads to. Ports and CH entries are joined by position, where a CH entry's
 * ConnectPointPos is the port index plus one. ChangeColor first colors each used channel's port
 * from its own network type. When a cable with both end points is plugged into that port, it then
 * recolors the port from a network unit at one of the cable's ends.
 */
using System;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.Config.Data;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
    [Serializable()]
    /// <summary>
    /// Navigator QnXパーツ：ソフトGOT
    /// </summary>
    public class QnXPartsSoftGOTSeries : QnXPartsGOTSeries
    {
        #region [Constructor]

        public QnXPartsSoftGOTSeries()
            : base()
        {
        }

        public QnXPartsSoftGOTSeries(QnXPartsSoftGOTSeries src)
            : base(src)
        {
        }

        public override object Clone()
        {
            return new QnXPartsSoftGOTSeries(this);
        }
        #endregion


        #region [Interface Methods]

        /// <summary>
        /// 指定メニューの表示状態を取得
        /// </summary>
        /// <param name="menuID"></param>
        /// <returns></returns>
        public override MenuStatus GetShortCutMenu(MenuKind menuID)
        {
            MenuStatus ret = MenuStatus.Disable;

            switch (menuID)
            {
                // These three menus are always disabled for this part; every other menu falls back
                // to the GOT series rule.
                case MenuKind.IPBackupSetting:
                case MenuKind.ReconnectIPSetting:
                case MenuKind.SetMMIC:
                    ret = MenuStatus.Disable;
                    break;
                default:
                    ret = base.GetShortCutMenu(menuID);
                    break;
            }
            return ret;
        }


        /// <summary>
        /// Get ConnectPointType
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public override ConnectPointType GetConnectPointType(BaseConnectionPoint port)
        {
            if (port == null)
            {
                throw (new ArgumentNullException());
            }

            // A port that is not on this node gives -1 and is rejected.
            int iPort = ShapeNode.Ports.IndexOf(port);
            if (iPort < 0)
            {
                throw (new ArgumentException());
            }

            // MaxType is returned when no CH entry matches the port or its IF is none of the five
            // handled interfaces.
            ConnectPointType connectPointType = ConnectPointType.MaxType;
            SCObject scObject = PartsAttributes.SCObject;

            SCParameterGOT scParameterGOT = (scObject.GetParameterInfo(ParameterType.EPARAMETERGOT) as SCParameterGOT);
            // CHInfo
            int icpPos = iPort + 1;
            SCParameterCH scParameterCH = scParameterGOT.CHArray.Find(delegate (SCParameterCH paramCH) { return paramCH.ConnectPointPos == icpPos; });
            if (scParameterCH != null)
            {
                if (scParameterCH.IF == (uint)InterfaceType.Ethernet_Net1)
                {
                    connectPointType = ConnectPointType.Ethernet;
                }
                else if (scParameterCH.IF == (uint)InterfaceType.Serial_232C_Ch1)
                {
                    connectPointType = ConnectPointType.Serial232;
                }
                else if (scParameterCH.IF == (uint)InterfaceType.USB_B)
                {
                    connectPointType = ConnectPointType.USB_B;
                }
                else if (scParameterCH.IF == (uint)InterfaceType.USB_A)
                {
                    connectPointType = ConnectPointType.USB_A;
                }
                else if (scParameterCH.IF == (uint)InterfaceType.Option)
                {
                    connectPointType = ConnectPointType.Option;
                }
            }

            return connectPointType;
        }


        /// <summary>
        /// view process when changeover of the connect state
        /// </summary>
        public override void ChangeColor()
        {

            NetworkType networkType = NetworkType.ENONETWORKTYPE;
            ColorIndex lineColor1 = ColorIndex.Serial;
            ColorInfo colorInfo;

            // An object without parameter info only has its first port styled, and only if it has
            // any ports.
            if (PartsAttributes.GetObject().ParameterInfoArray.Count > 0)
            {
                SCParameterGOT scParameterGOT = (PartsAttributes.GetObject().GetParameterInfo(ParameterType.EPARAMETERGOT) as SCParameterGOT);
                if (scParameterGOT == null)
                {
                    return;
                }

                foreach (SCParameterCH scParameterCH in scParameterGOT.CHArray)
                {
                    // Channels with IF 0 are skipped, so their ports keep their current style.
                    if (scParameterCH.IF != 0)
                    {
                        QnXCheckConnection qnXCheckConnection = new QnXCheckConnection();
                        networkType = qnXCheckConnection.GetNetworkTypeByCSCParameterCHForSoftGOT(scParameterCH);
                        // A channel that maps to no network type gets a fixed green line instead
                        // of a palette color.
                        if (networkType == NetworkType.ENONETWORKTYPE)
                        {
                            colorInfo = new ColorInfo();
                            colorInfo.Color = System.Drawing.Color.FromArgb(  0, 255, 0);
                        }
                        else
                        {
                            lineColor1 = GetColorIndexByNetworkType(networkType);
                            colorInfo = PartsAttributes.DataManager.GetColorInfo(lineColor1);
                        }
                        // ConnectPointPos - 1 turns the 1-based channel position into the port
                        // index, e.g. position 1 styles Ports[0].
                        ShapeNode.Ports[(int)scParameterCH.ConnectPointPos - 1].LineStyle.LineColor = colorInfo.Color;
                        #region Check remote GOT
                        // Only the first connection on the port is examined.
                        if (ShapeNode.Ports[(int)scParameterCH.ConnectPointPos - 1].Connections.Count > 0)
                        {
                            Node cableNode = (ShapeNode.Ports[(int)scParameterCH.ConnectPointPos - 1]).Connections[0].Container;
                            // Requires a branch line part whose connector has both end points; any
                            // other connection gets the empty-port fill instead.
                            if (((IBaseShapeIF)cableNode).BizService is AbstractQnXPartsBranchLine && ((ConnectorBase)cableNode).TailEndPoint != null && ((ConnectorBase)cableNode).HeadEndPoint != null)
                            {
                                SCNetworkCable cable = ((IBaseShapeIF)cableNode).BizService.PartsAttributes.SCObject as SCNetworkCable;
                                // Both cable object IDs must be nonzero before the end nodes are
                                // looked up by ID.
                                if (cable.ObjectID1 != 0 && cable.ObjectID2 != 0)
                                {
                                    Node endCH1 = null;
                                    Node endCH2 = null;
                                    ((IBaseUserControlDiagram)Model.QnXControlDiagram).GetNodeForObjectID(cable.ObjectID1, out endCH1);
                                    ((IBaseUserControlDiagram)Model.QnXControlDiagram).GetNodeForObjectID(cable.ObjectID2, out endCH2);
                                    SCObject obj = ((IBaseShapeIF)endCH1).BizService.PartsAttributes.SCObject;
                                    SCObject obj2 = ((IBaseShapeIF)endCH2).BizService.PartsAttributes.SCObject;
                                    // The end named by ObjectID1 is checked first; when neither
                                    // end is a network unit, lineColor1 keeps its earlier value,
                                    // which is this channel's network color or, for a channel with
                                    // no network type, the initial Serial index or a previous
                                    // channel's value.
                                    if (obj.ObjectType == ObjectType.ENETWORKUNIT)
                                    {
                                        SCNetworkBase snet = obj as SCNetworkBase;
                                        lineColor1 = GetColorIndexByNetworkType(snet.NetworkType);
                                    }
                                    else if (obj2.ObjectType == ObjectType.ENETWORKUNIT)
                                    {
                                        SCNetworkBase snet = obj2 as SCNetworkBase;
                                        lineColor1 = GetColorIndexByNetworkType(snet.NetworkType);
                                    }
                                    colorInfo = PartsAttributes.DataManager.GetColorInfo(lineColor1);
                                }
                                // Reapplies colorInfo, which differs from the earlier write only
                                // when the cable's ends led to a new color.
                                ShapeNode.Ports[(int)scParameterCH.ConnectPointPos - 1].LineStyle.LineColor = colorInfo.Color;
                            }
                            else
                            {
                                ShapeNode.Ports[(int)scParameterCH.ConnectPointPos - 1].FillStyle.ForeColor = BizDefine.COLOR_EMPTY_PORT;
                            }
                        }

                        #endregion

                    }
                }
            }
            else if (ShapeNode.Ports.Count != 0)
            {
                // Without parameter info the first port gets the default link line color and the
                // empty-port fill.
                colorInfo = PartsAttributes.DataManager.GetColorInfo(ColorIndex.DefLink);
                ShapeNode.Ports[0].LineStyle.LineColor = colorInfo.Color;
                ShapeNode.Ports[0].FillStyle.ForeColor = BizDefine.COLOR_EMPTY_PORT;
            }


        }


        #endregion
    }
}

/*
 * Editor control for safety communication settings on a TSN-type network, built on
 * SafetyCommunicationControl. Its factory override supplies a TSN item controller. Once base
 * initialization succeeds, it subscribes to parameter-change notifications and menu commands for
 * the element. Each callback is forwarded by casting m_ItemController to
 * SafetyCommunicationTSNItemController, and it does nothing when that cast yields null.
 * ShowSubWindow first shows an informational message chosen by station type, then opens the
 * sub-window.
 */
using System;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;

// SafetyCommunication
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// Holds no state of its own: all parameter handling is delegated to the item controller
    /// returned by CreateItemContoller.
    /// </summary>
    public class SafetyCommunicationTSNControl : SafetyCommunicationControl
    {
        public SafetyCommunicationTSNControl(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
            return;
        }

        /// <summary>
        /// Returns a TSN item controller that shares this control's event transfer instance. The
        /// forwarding methods below act only when m_ItemController is of this type, because
        /// otherwise their casts give null.
        /// </summary>
        protected override SafetyCommunicationItemController CreateItemContoller()
        {
            return new SafetyCommunicationTSNItemController(m_EventTransferInstance);
        }

        public override void ShowSubWindow(Control ParentControl)
        {
            // MessageBox.Show is modal, so the sub-window opens only after the user closes the
            // message. The message text differs between a master station and any other station
            // type.
            if (m_ItemController.IsStationTypeMaster())
            {
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.IDS_71125), StringResource.Instance.GetString(GXW3StringID.IDS_10000), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.IDS_71039)
                             , StringResource.Instance.GetString(GXW3StringID.IDS_10000)
                             , MessageBoxButtons.OK
                             , MessageBoxIcon.Information);
            }

            // Reached for both station types, and this control is passed along with the parent.
            m_ItemController.ShowSubWindow(ParentControl, this);
        }

        /// <summary>
        /// Called through the event transfer when MNET_Communicate_mode changes for the element
        /// registered in InitializeControl.
        /// </summary>
        public void UpdatedCommunicateMode(ParamEventArgs args)
        {
            // Convert EventFuncController to ItemController
            SafetyCommunicationTSNItemController itemContoller = m_ItemController as SafetyCommunicationTSNItemController;

            if(itemContoller != null)
            {
                // Call ItemContoller Function
                itemContoller.UpdatedCommunicateMode(args);
            }
        }

        /// <summary>
        /// Called when MNET_TransmissionSpeed changes, and forwards the same arguments unchanged.
        /// </summary>
        public void UpdatedTransmissionSpeed(ParamEventArgs args)
        {
            // Convert EventFuncController to ItemController
            SafetyCommunicationTSNItemController itemContoller = m_ItemController as SafetyCommunicationTSNItemController;

            if (itemContoller != null)
            {
                // Call ItemContoller Function
                itemContoller.UpdatedTransmissionSpeed(args);
            }
        }

        /// <summary>
        /// Returns false without registering anything when base initialization fails. On success it
        /// registers four parameter notifications and two menu handlers, all routed to the TSN item
        /// controller.
        /// </summary>
        public override bool InitializeControl(ulong llElementID, string szChildElementName, ushort wGroupID, ushort wCategoryID)
        {
            if (!base.InitializeControl(llElementID, szChildElementName, wGroupID, wCategoryID))
            {
                return (false);
            }
            // Register an event handler(Updated) : MNET_Communicate_mode
            m_EventTransferInstance.SetNotify(llElementID, NID.MNET_Communicate_mode, new EventFuncParamArgs(UpdatedCommunicateMode));
            // Register an event handler(Updated) : MNET_TransmissionSpeed
            m_EventTransferInstance.SetNotify(llElementID, NID.MNET_TransmissionSpeed, new EventFuncParamArgs(UpdatedTransmissionSpeed));

            // Changes to the port 1 IP address and the station number are forwarded in the same
            // way.
            m_EventTransferInstance.SetNotify(llElementID, NID.MNET_Port1_IpAddress, new EventFuncParamArgs(UpdatedIPAddress));
            m_EventTransferInstance.SetNotify(llElementID, NID.MNET_StationNo, new EventFuncParamArgs(UpdatedStationNo));

            // The menu handlers are keyed by m_llElementID rather than the llElementID argument,
            // one for each IP address input type.
            m_EventTransferInstance.SetHandler(m_llElementID, MenuType.Modify_InputIPAddrHexType10, new EventFuncVoid(OnInputIPAddrHexType10));
            m_EventTransferInstance.SetHandler(m_llElementID, MenuType.Modify_InputIPAddrHexType16, new EventFuncVoid(OnInputIPAddrHexType16));
            return (true);
        }

        /// <summary>
        /// Takes no arguments, matching EventFuncVoid, and is invoked for the
        /// Modify_InputIPAddrHexType10 menu command.
        /// </summary>
        public void OnInputIPAddrHexType10()
        {
            // Convert EventFuncController to ItemController
            SafetyCommunicationTSNItemController itemContoller = m_ItemController as SafetyCommunicationTSNItemController;

            if (itemContoller != null)
            {
                // Call ItemContoller Function
                itemContoller.OnInputIPAddrHexType10();
            }
        }

        /// <summary>
        /// Invoked for the Modify_InputIPAddrHexType16 menu command.
        /// </summary>
        public void OnInputIPAddrHexType16()
        {
            // Convert EventFuncController to ItemController
            SafetyCommunicationTSNItemController itemContoller = m_ItemController as SafetyCommunicationTSNItemController;

            if (itemContoller != null)
            {
                // Call ItemContoller Function
                itemContoller.OnInputIPAddrHexType16();
            }
        }
        /// <summary>
        /// Called when MNET_Port1_IpAddress changes.
        /// </summary>
        public void UpdatedIPAddress(ParamEventArgs args)
        {
            // Convert EventFuncController to ItemController
            SafetyCommunicationTSNItemController itemContoller = m_ItemController as SafetyCommunicationTSNItemController;

            if (itemContoller != null)
            {
                // Call ItemContoller Function
                itemContoller.UpdatedIPAddress(args);
            }
        }

        /// <summary>
        /// Called when MNET_StationNo changes.
        /// </summary>
        public void UpdatedStationNo(ParamEventArgs args)
        {
            // Convert EventFuncController to ItemController
            SafetyCommunicationTSNItemController itemContoller = m_ItemController as SafetyCommunicationTSNItemController;

            if (itemContoller != null)
            {
                // Call ItemContoller Function
                itemContoller.UpdatedStationNo(args);
            }
        }


    }

}

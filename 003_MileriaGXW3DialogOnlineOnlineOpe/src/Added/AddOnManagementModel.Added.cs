// Written from its callers (the dialog entry class's SetParameter through IAddOnManagementModel):
// the unit model's initialization: the unit, the authentication flags, and the unit add-on
// management controller (151) from the service bus, initialized for the unit's navigator.
using System;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.AddOnManagement.Managed
{
    public partial class AddOnManagementModel
    {
        public virtual bool Initialize(uint uiIONumber, uint uiUnitType, string szUnitName, long lFunctionID, long lSubFunctionID,
            bool bUserAuthentication, bool bCpuAuthentication)
        {
            m_stringTable = StringTable.CreateStringTable(this);
            m_IONumber = uiIONumber;
            m_UnitType = uiUnitType;
            m_UnitName = szUnitName ?? String.Empty;
            m_bUserAuthentication = bUserAuthentication;
            m_bCpuAuthentication = bCpuAuthentication;

            IAddOnManagementController controller;
            if (!new ServiceProvider().ProvideService(out controller) || controller == null)
            {
                return false;
            }
            controller.Initialize(uiUnitType, m_DnaviClient, lFunctionID, lSubFunctionID);
            m_AddOnManagementController = controller;
            return true;
        }
    }
}

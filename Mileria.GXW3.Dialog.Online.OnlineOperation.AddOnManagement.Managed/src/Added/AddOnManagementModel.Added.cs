// Written from its callers (the dialog entry class's SetParameter through IAddOnManagementModel):
// the unit model's initialization: the unit, the authentication flags, and the add-on
// management controller (151; the application one in the application modes) from the service
// bus, initialized for the unit's navigator.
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

            // The application modes' model (AddOnManagementAppModel) works through the application
            // add-on management controller, which is a unit controller too.
            IAddOnManagementController controller;
            if (TargetMode.App == m_targetMode || TargetMode.AppValid == m_targetMode)
            {
                IAddOnManagementAppController appController;
                new ServiceProvider().ProvideService(out appController);
                controller = appController as IAddOnManagementController;
            }
            else
            {
                new ServiceProvider().ProvideService(out controller);
            }
            if (controller == null)
            {
                return false;
            }
            controller.Initialize(uiUnitType, m_DnaviClient, lFunctionID, lSubFunctionID);
            m_AddOnManagementController = controller;
            return true;
        }
    }
}

// Added: the dialog calls WaitForSymbolDbBuild before it searches, and no file of the part held it.
// It waits through the suite's IWaitForSymbolDbBuildAction service for the selected program's
// ladder bodies; with no such service running there is no build to wait for.
using System.Collections.Generic;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Dialog.Program.TCEdit.Managed
{
    public partial class TCEditDlg
    {
        private bool WaitForSymbolDbBuild()
        {
            IWaitForSymbolDbBuildAction action;
            if (!new ServiceProvider().ProvideService<IWaitForSymbolDbBuildAction>(out action) || action == null)
            {
                return true;
            }
            List<ulong> ids = new List<ulong>();
            foreach (var info in m_PouIdListList[m_CMB_DATANAME.SelectedIndex])
            {
                ids.Add(info.ldID);
            }
            return action.WaitForSymbolDbBuild(ids, Text);
        }
    }
}

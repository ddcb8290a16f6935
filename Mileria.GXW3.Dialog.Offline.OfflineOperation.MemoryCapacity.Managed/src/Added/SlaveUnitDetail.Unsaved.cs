// SlaveUnitDetail's SetUnsavedStateFlag, as the PLC data operation dialog's slave unit setting (part
// 274) holds it: a change marks the project's data operation setting unsaved.
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using DlgTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.Types;
using FunctionsTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.Types;
using PLCData = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    public partial class SlaveUnitDetail
    {
        /// <summary>The slave unit settings are kept by the controllers; a change marks the
        /// project's PLC data operation setting unsaved, as the tab pages do.</summary>
        private void SetUnsavedStateFlag()
        {
            IElement root = new EntityProvider().FindRoot("Project");
            PLCData.IOnlineOperationDlgInfo info = root?.FindFirstDescendant(PLCData.Types.OnlineOperationDlgInfo) as PLCData.IOnlineOperationDlgInfo;
            if (info != null && !info.GetUnsavedStateFlag())
            {
                info.SetUnsavedStateFlag(true);
            }
        }
    }
}

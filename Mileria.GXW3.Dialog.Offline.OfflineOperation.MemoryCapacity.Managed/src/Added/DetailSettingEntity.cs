// The detail setting dialogs' stored settings: each dialog keeps its setting in one element under
// the project's online operation dialog folder (found or created by the PLC data operation
// dialog's DetailSettingEntity, part 274), read when the dialog opens, written back on OK, and
// marked unsaved on a change.
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using DlgTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.Types;
using FunctionsTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.Types;
using PLCData = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    public partial class FileRegDetailSetting
    {
        /// <summary>
        /// Looks the setting element up again on every call, with no cached copy. Null means no
        /// element was found, and every caller checks for it.
        /// </summary>
        private PLCData.IFileRegistorSettingData FindSetting()
        {
            return DetailSettingEntity.Find<PLCData.IFileRegistorSettingData>(PLCData.Types.FileRegistorSettingData, "FileRegistorSettingData");
        }

        /// <summary>
        /// The out value is always assigned: a new empty item when no element exists, in which case
        /// false is returned.
        /// </summary>
        private bool GetEntityData(out PLCData.FileRegistorItemData data)
        {
            PLCData.IFileRegistorSettingData setting = FindSetting();
            if (setting == null)
            {
                data = new PLCData.FileRegistorItemData();
                return false;
            }
            // The item is selected by the dialog's m_szFileName and m_nOperationMode.
            setting.GetFileRegistorData(m_szFileName, m_nOperationMode, out data);
            return true;
        }

        /// <summary>
        /// The write is skipped when no element exists; the result tells the caller whether the
        /// data was stored.
        /// </summary>
        internal bool SetEntityData(PLCData.FileRegistorItemData data)
        {
            PLCData.IFileRegistorSettingData setting = FindSetting();
            setting?.SetFileRegistorData(m_szFileName, m_nOperationMode, data);
            return setting != null;
        }

        internal void SetUnsavedStateFlag()
        {
            // Does nothing when no element exists.
            FindSetting()?.SetUnsavedStateFlag(true);
        }
    }

    public partial class ProgramDetailSetting
    {
        /// <summary>
        /// Same lookup as the file register setting's, for the program setting element and without
        /// any cached copy.
        /// </summary>
        private PLCData.IProgramSettingData FindSetting()
        {
            return DetailSettingEntity.Find<PLCData.IProgramSettingData>(PLCData.Types.ProgramSettingData, "ProgramSettingData");
        }

        /// <summary>
        /// A new empty list is returned with false when no element exists; otherwise the data comes
        /// from the element, keyed by m_iKind.
        /// </summary>
        private bool GetEntityData(out PLCData.ProgramItemDataList data)
        {
            PLCData.IProgramSettingData setting = FindSetting();
            if (setting == null)
            {
                data = new PLCData.ProgramItemDataList();
                return false;
            }
            setting.GetProgramData(m_iKind, out data);
            return true;
        }

        /// <summary>
        /// Stores the list under m_iKind and returns false when no element exists.
        /// </summary>
        private bool SetEntityData(PLCData.ProgramItemDataList data)
        {
            PLCData.IProgramSettingData setting = FindSetting();
            setting?.SetProgramData(m_iKind, data);
            return setting != null;
        }

        private void SetUnsavedStateFlag()
        {
            FindSetting()?.SetUnsavedStateFlag(true);
        }
    }
}

// The detail setting dialogs' stored settings: each dialog keeps its setting in one element under
// the project's online operation dialog folder (created on first use, as the device memory detail
// setting does), read when the dialog opens, written back on OK, and marked unsaved on a change;
// the slave unit dialog marks the project's PLC data operation setting unsaved.
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using DlgTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.Types;
using FunctionsTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.Types;
using PLCData = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    /// <summary>
    /// Each call starts a fresh EntityProvider and walks the project from its root, so nothing is
    /// cached between calls, and an element created here is found by name on the next call.
    /// </summary>
    public static class DetailSettingEntity
    {
        /// <summary>The setting element named szName of the given type, created when missing; null without a project.</summary>
        public static T Find<T>(uint type, string szName) where T : class
        {
            EntityProvider provider = new EntityProvider();
            IElement root = provider.FindRoot("Project");
            // With no project root the ?. chain yields null, so the method returns before anything
            // is created.
            IElement functions = root?.FindFirstDescendant(FunctionsTypes.FunctionsFolder);
            if (functions == null)
            {
                return null;
            }
            // The dialog folder is found by element type under the functions folder and created
            // there on first use, so every setting looked up later shares that one folder.
            IElement dlgFolder = functions.FindFirstChild(DlgTypes.OnlineOperationDlgFolder)
                ?? provider.CreateElement(DlgTypes.OnlineOperationDlgFolder, "OnlineOperationDlgFolder", functions);
            if (dlgFolder == null)
            {
                return null;
            }
            // The setting is looked up by name, not type, and a new element of the given type is
            // made only when no child has that name; if a child with that name exists but is not a
            // T, the cast gives null and nothing is replaced.
            IElement setting = dlgFolder.FindChild(szName) ?? provider.CreateElement(type, szName, dlgFolder);
            return setting as T;
        }
    }

    public partial class FileRegDetailSetting
    {
        private PLCData.IFileRegistorSettingData FindSetting()
        {
            // The name and type passed here stay paired; with another name Find would create a
            // fresh empty element and leave the existing one in place.
            return DetailSettingEntity.Find<PLCData.IFileRegistorSettingData>(PLCData.Types.FileRegistorSettingData, "FileRegistorSettingData");
        }

        /// <summary>
        /// Returns false with a newly constructed item when there is no project, so callers always
        /// receive a data object and must check the result before treating it as stored data.
        /// </summary>
        private bool GetEntityData(out PLCData.FileRegistorItemData data)
        {
            PLCData.IFileRegistorSettingData setting = FindSetting();
            if (setting == null)
            {
                data = new PLCData.FileRegistorItemData();
                return false;
            }
            // The dialog's file name and operation mode are passed as the key for the entry read.
            setting.GetFileRegistorData(m_szFileName, m_nOperationMode, out data);
            return true;
        }

        /// <summary>
        /// Writes under the same key GetEntityData reads; with no project it writes nothing and
        /// returns false.
        /// </summary>
        internal bool SetEntityData(PLCData.FileRegistorItemData data)
        {
            PLCData.IFileRegistorSettingData setting = FindSetting();
            setting?.SetFileRegistorData(m_szFileName, m_nOperationMode, data);
            return setting != null;
        }

        /// <summary>
        /// Looks the setting up again instead of keeping it, so the flag lands on whatever element
        /// Find returns now; without a project it does nothing.
        /// </summary>
        internal void SetUnsavedStateFlag()
        {
            FindSetting()?.SetUnsavedStateFlag(true);
        }
    }

    public partial class PositioningDetailSetting
    {
        private PLCData.IPositioningDetailSettingData FindSetting()
        {
            return DetailSettingEntity.Find<PLCData.IPositioningDetailSettingData>(PLCData.Types.PositioningDetailSettingData, "PositioningDetailSettingData");
        }

        /// <summary>
        /// Same pattern as the file register dialog, keyed by the element ID the dialog holds.
        /// </summary>
        private bool GetEntityData(out PLCData.PositioningDetailDataList data)
        {
            PLCData.IPositioningDetailSettingData setting = FindSetting();
            if (setting == null)
            {
                data = new PLCData.PositioningDetailDataList();
                return false;
            }
            setting.GetPositioningDetailData(m_elemID, out data);
            return true;
        }

        private bool SetEntityData(PLCData.PositioningDetailDataList data)
        {
            PLCData.IPositioningDetailSettingData setting = FindSetting();
            setting?.SetPositioningDetailData(m_elemID, data);
            return setting != null;
        }

        private void SetUnsavedStateFlag()
        {
            FindSetting()?.SetUnsavedStateFlag(true);
        }
    }

    public partial class ProgramDetailSetting
    {
        private PLCData.IProgramSettingData FindSetting()
        {
            return DetailSettingEntity.Find<PLCData.IProgramSettingData>(PLCData.Types.ProgramSettingData, "ProgramSettingData");
        }

        /// <summary>
        /// Keyed by the dialog's kind value; returns false with a newly constructed list when there
        /// is no project.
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
        /// Writes under the same kind value the read uses, and reports false when nothing could be
        /// stored.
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

    public partial class SerialDetailSetting
    {
        private PLCData.ISerialDetailSettingData FindSetting()
        {
            return DetailSettingEntity.Find<PLCData.ISerialDetailSettingData>(PLCData.Types.SerialDetailSettingData, "SerialDetailSettingData");
        }

        /// <summary>
        /// Keyed by the element ID, as the positioning dialog is.
        /// </summary>
        private bool GetEntityData(out PLCData.SerialDetailData data)
        {
            PLCData.ISerialDetailSettingData setting = FindSetting();
            if (setting == null)
            {
                data = new PLCData.SerialDetailData();
                return false;
            }
            setting.GetSerialDetailData(m_elemID, out data);
            return true;
        }

        internal bool SetEntityData(PLCData.SerialDetailData data)
        {
            PLCData.ISerialDetailSettingData setting = FindSetting();
            setting?.SetSerialDetailData(m_elemID, data);
            return setting != null;
        }

        private void SetUnsavedStateFlag()
        {
            FindSetting()?.SetUnsavedStateFlag(true);
        }
    }

    public partial class SlaveUnitDetailSetting
    {
        /// <summary>The slave unit settings are kept by the controllers; a change marks the
        /// project's PLC data operation setting unsaved, as the tab pages do.</summary>
        private void SetUnsavedStateFlag()
        {
            // Finds the first OnlineOperationDlgInfo anywhere under the project root by type; with
            // no project or no such element nothing is marked.
            IElement root = new EntityProvider().FindRoot("Project");
            PLCData.IOnlineOperationDlgInfo info = root?.FindFirstDescendant(PLCData.Types.OnlineOperationDlgInfo) as PLCData.IOnlineOperationDlgInfo;
            // Reads the flag first and sets it only when it is clear, so repeated changes make no
            // further writes.
            if (info != null && !info.GetUnsavedStateFlag())
            {
                info.SetUnsavedStateFlag(true);
            }
        }
    }
}

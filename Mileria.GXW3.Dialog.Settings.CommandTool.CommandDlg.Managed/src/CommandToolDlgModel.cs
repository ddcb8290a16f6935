using System;
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.CommandTool;
using Mileria.GXW3.Entity.Managed.Framework;
using CommandToolTypes = Mileria.GXW3.Entity.Managed.Base.User.Functions.CommandTool.Types;

namespace Mileria.GXW3.Dialog.Settings.CommandTool.CommandDlg.Managed
{
    /// <summary>
    /// The command tool dialog's data: the unit's buffer settings held by the user's command tool
    /// element, the unit module's auto-refresh dialog data, and the dialog's own editing state
    /// (which buffers may be edited, whether anything changed, the backed-up user device).
    /// </summary>
    internal class CommandToolDlgModel : IDisposable
    {
        private ulong m_ulTraceabilityId;
        private ulong m_ulProjectId;
        private ICommandTool m_commandTool;
        private readonly Dictionary<string, bool> m_bufferEditable = new Dictionary<string, bool>();
        private bool m_bEditingStatus;
        private string m_strBackupUserDevice = string.Empty;

        /// <summary>
        /// Finds the command tool element and the project for the control's unit; false without
        /// the command tool element.
        /// </summary>
        internal bool Initialize(CommandToolDlgControl control)
        {
            m_ulTraceabilityId = control.m_ulTraceabilityId;
            using (var provider = new EntityProvider())
            {
                IElement user = provider.FindRoot("User");
                m_commandTool = user == null ? null : user.FindFirstDescendant(CommandToolTypes.CommandTool) as ICommandTool;
                IElement project = provider.FindRoot("Project");
                m_ulProjectId = project == null ? 0 : project.Id;
            }
            return m_commandTool != null;
        }

        internal void Terminate()
        {
            m_commandTool = null;
            m_bufferEditable.Clear();
        }

        public void Dispose()
        {
            Terminate();
        }

        internal bool GetCommandToolDlgUnitData(ref CommandToolDlgUnitData DlgUnitData)
        {
            return m_commandTool.GetCommandToolDlgUnitData(m_ulProjectId, m_ulTraceabilityId, out DlgUnitData);
        }

        internal bool SetCommandToolDlgUnitData(ref CommandToolDlgUnitData DlgUnitData)
        {
            m_commandTool.SetCommandToolDlgUnitData(m_ulProjectId, m_ulTraceabilityId, ref DlgUnitData);
            return true;
        }

        /// <summary>The unit module's auto-refresh dialog data; false without the unit module.</summary>
        internal bool GetAutoRefreshDialogData(ref AUTO_REFRESH_DIALOG_DATA autoRefreshData)
        {
            ICipSafetyUnitModule module = FindUnitModule();
            return module != null && module.GetAutoRefreshDialogData(out autoRefreshData);
        }

        internal bool SetAutoRefreshDialogData(ref AUTO_REFRESH_DIALOG_DATA autoRefreshData)
        {
            ICipSafetyUnitModule module = FindUnitModule();
            return module != null && module.SetAutoRefreshDialogData(ref autoRefreshData);
        }

        internal void SetBufferDeviceEditable(string szBuffer, bool bEditable)
        {
            m_bufferEditable[szBuffer] = bEditable;
        }

        /// <summary>Whether the buffer's device may be edited (not for a buffer never listed).</summary>
        internal bool GetBufferDeviceEditable(string szBuffer)
        {
            bool bEditable;
            return m_bufferEditable.TryGetValue(szBuffer, out bEditable) && bEditable;
        }

        internal void SetDialogEditingStatus(bool bEditingStatus)
        {
            m_bEditingStatus = bEditingStatus;
        }

        internal bool GetDialogEditingStatus()
        {
            return m_bEditingStatus;
        }

        internal void SetBackupUserDevice(string strBackupUserDevice)
        {
            m_strBackupUserDevice = strBackupUserDevice;
        }

        internal string GetBackupUserDevice()
        {
            return m_strBackupUserDevice;
        }

        internal void ClearBackupUserDevice()
        {
            m_strBackupUserDevice = string.Empty;
        }

        /// <summary>The unit module the dialog was opened for: the element the unit's ID names.</summary>
        private ICipSafetyUnitModule FindUnitModule()
        {
            using (var provider = new EntityProvider())
            {
                return provider.FindElement(m_ulTraceabilityId) as ICipSafetyUnitModule;
            }
        }
    }
}

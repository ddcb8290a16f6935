using System;
using System.Windows.Forms;

using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;

namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    /// <summary>
    /// The plug-in's proxy of the system parameter dialog, in the manner of part 276's dialog
    /// proxies: it creates the dialog for the open project's system parameter folder and shows it
    /// modally (a modeless open reports failure). With no project open there is nothing to edit:
    /// the dialog is not shown (its form works on the editors Initialize creates).
    /// </summary>
    public class SystemParameterDialogProxy : ISystemParameterDialog, IDialogProviderProxy, IDisposable
    {
        private readonly SystemParameterDialog m_dialog;
        private readonly bool m_initialized;

        public SystemParameterDialogProxy()
        {
            m_dialog = new SystemParameterDialog();
            using (EntityProvider provider = new EntityProvider())
            {
                IElement folder = provider.FindFirstElement(ProjectTypes.ParameterSystemFolder, "Project");
                if (folder != null)
                {
                    m_dialog.Initialize(folder.Id);
                    m_initialized = true;
                }
            }
        }

        public virtual DialogResult DoModal()
        {
            return m_initialized ? m_dialog.DoModal() : DialogResult.Cancel;
        }

        public virtual bool DoModeless(IntPtr Parent)
        {
            return false;
        }

        public virtual bool Close()
        {
            return false;
        }

        public void Dispose()
        {
            m_dialog.Dispose();
        }
    }
}

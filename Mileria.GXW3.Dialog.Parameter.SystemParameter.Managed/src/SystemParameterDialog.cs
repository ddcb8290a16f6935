/*
 * Wraps a SystemParameterForm behind the ISystemParameterDialog interface. The constructor builds
 * the form through an overridable factory. Initialize prepares the form for one element, DoModal
 * shows it, and Dispose releases it. The form and the EventTransfer are the only state, and the
 * form is exposed to subclasses through a protected property.
 */
using System;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    public class SystemParameterDialog : ISystemParameterDialog
    {
        /// <summary>
        /// ダイアログ
        /// </summary>
        private SystemParameterForm m_dlg;

        protected SystemParameterForm SystemParameterForm
        {
            get
            {
                return m_dlg;
            }
        }

        public void Dispose()
        {
            m_dlg.Dispose();
            m_dlg = null;
            m_EventTransferInstance = null;
        }

        /// <summary>
        /// Backs up the parameter element before the form is initialized with elementID, then
        /// creates the IO slot user data; after Dispose, m_dlg is null, so this must not be called.
        /// </summary>
        public void Initialize(ulong elementID)
        {
            m_dlg.BackupParameterElement();
            m_dlg.Initialize(elementID);
            m_dlg.CreateIoSlotUserData();
        }

        public SystemParameterDialog() : this(EventTransfer.Instance)
        {
        }

        protected SystemParameterDialog(EventTransfer EventTransferInstance)
        {
            // The EventTransfer is stored before the factory runs because
            // _CreateInstance_SystemParameterForm reads m_EventTransferInstance; with the order
            // swapped the form would receive null.
            m_EventTransferInstance = EventTransferInstance;
            m_dlg = _CreateInstance_SystemParameterForm();
        }

        public virtual DialogResult DoModal()
        {
            return m_dlg.ShowDialog();
        }

        public virtual bool DoModeless(IntPtr Parent)
        {
            return true;
        }

        public virtual bool Close()
        {
            return true;
        }

        protected virtual SystemParameterForm _CreateInstance_SystemParameterForm()
        {
            return new SystemParameterForm(m_EventTransferInstance);
        }

        protected EventTransfer m_EventTransferInstance;
    }
}

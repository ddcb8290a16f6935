/*
 * Wraps one comment-settings form, created once in the constructor with a new DataAdapter and
 * reused for every call. DoModal and DoModalForFXV load station details into the form (the FXV
 * variant also passes a slot name) and show it modally, owned by the current process's main
 * window. On OK they read the chosen values back from the form; any other result gives fixed
 * defaults. Dispose releases the form and sets it to null.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using System.Diagnostics;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Comment.SettingDialog.Managed
{
    public class ReflectSlaveCommentDlg : IReflectSlaveCommentDlg
    {
        #region Constructor/Destructor
        /// <summary>
        /// Reused across calls, so each DoModal variant must re-initialize it before showing it.
        /// </summary>
        ReflectSlaveCommentDlgForm m_dlg;
        public ReflectSlaveCommentDlg()
        {
            m_dlg = new ReflectSlaveCommentDlgForm(new DataAdapter());
        }
        /// <summary>
        /// The finalizer passes false, so it only marks the object disposed and leaves the managed
        /// form untouched.
        /// </summary>
        ~ReflectSlaveCommentDlg()
        {
            Dispose(false);
        }
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion

        #region Methods
        private bool disposed = false;

        protected virtual void Dispose(bool disposing)
        {
            // The disposed flag turns repeated Dispose calls into no-ops.
            if (!disposed)
            {
                if (disposing)
                {
                    if (m_dlg != null)
                    {
                        m_dlg.Dispose();
                        m_dlg = null;
                    }                
                }
                disposed = true;
            }
        }

        public virtual DialogResult DoModal(ushort wIONo, string szUnitName, ushort wSlaveStationNumber, string szSlaveStationName, out bool bTargetStation, out Dictionary<int, string> languages, out List<ulong> ullElementIDs)
        {
            m_dlg.InitializeForm(wIONo, szUnitName, wSlaveStationNumber, szSlaveStationName);
            // Owning the dialog by the process's main window keeps it above the host window while
            // it is modal.
            WindowWrapper windowWrapper = new WindowWrapper(Process.GetCurrentProcess().MainWindowHandle);
            DialogResult dr = m_dlg.ShowDialog(windowWrapper);

            if (DialogResult.OK == dr)
            {
                m_dlg.GetDialogValues(out bTargetStation, out languages, out ullElementIDs);
            }
            else
            {
                // For Cancel or any other non-OK result, the outputs are still assigned: false and
                // new empty collections, never null.
                bTargetStation = false;
                languages = new Dictionary<int,string>();
                ullElementIDs = new List<ulong>();
            }
            return dr;
        }

        public virtual DialogResult DoModalForFXV(ushort wIONo, string szUnitName,
            ushort wSlaveStationNumber, string szSlaveStationName, 
            string szSlotName, out bool bTargetStation,
            out Dictionary<int, string> languages, out List<ulong> ullElementIDs)
        {
            m_dlg.InitializeFormForFXV(wIONo, szUnitName, wSlaveStationNumber, szSlaveStationName, szSlotName);
            WindowWrapper windowWrapper = new WindowWrapper(Process.GetCurrentProcess().MainWindowHandle);
            DialogResult dr = m_dlg.ShowDialog(windowWrapper);

            if (DialogResult.OK == dr)
            {
                m_dlg.GetDialogValues(out bTargetStation, out languages, out ullElementIDs);
            }
            else
            {
                bTargetStation = false;
                languages = new Dictionary<int, string>();
                ullElementIDs = new List<ulong>();
            }
            return dr;

        }
    
        /// <summary>
        /// This overload returns None without showing the form, and DoModeless and Close just
        /// return true.
        /// </summary>
        public virtual DialogResult DoModal()
        {
            return DialogResult.None;
        }

        public virtual bool DoModeless(IntPtr Parent)
        {

            return true;
        }
        public virtual bool Close()
        {
            return true;
        }
        #endregion
    }


}

using System;
using System.Windows.Forms;

using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Dialog.Comment.SettingDialog.Managed
{
    /// <summary>
    /// Represents a common setting dialog
    /// </summary>
    public class MultiCommentLoaderDialog : IMultiCommentLoaderDialog
    {
        #region Field
        /// <summary>
        /// form of this dialog
        /// </summary>
        private MultiCommentLoaderForm m_dlg;

        /// <summary>
        /// Has Dispose been called
        /// </summary>
        private bool disposed = false;
        #endregion
        
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public MultiCommentLoaderDialog()
        {
            this.m_dlg = new MultiCommentLoaderForm();
            //In this constructor, I/F data adapter class is created and passed to MultiCommentLoaderForm
            DataAdapter adapter = new DataAdapter();
            // The adapter is handed over once at construction, before the form can be shown.
            this.m_dlg.InitializeSetting(adapter);
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~MultiCommentLoaderDialog()
        {
            // Call Dispose 
            this.Dispose(false);
        }
        #endregion

        #region Method
        /// <summary>
        /// Release the resources of this object
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // The form is already released here, so the finalizer would only repeat
            // Dispose(false).
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Release the resources of this object
        /// </summary>
        /// <param name="disposing">If method called by Dispose Method , it is true</param>
        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls do nothing, so the form is disposed at most
            // once.
            if (!this.disposed)
            {
                // From the finalizer disposing is false and the form is left alone, since it may
                // already have been finalized; only an explicit Dispose releases it.
                if (disposing)
                {
                    if (this.m_dlg != null) 
                    {
                        this.m_dlg.Dispose();
                        this.m_dlg = null;
                    }
                }
                this.disposed = true;
            }
        }
        #endregion

        #region IMultiCommentLoaderDialog members
        /// <summary>
        /// Show this dialog with modal
        /// </summary>
        /// <returns>Dialog result</returns>
        public virtual DialogResult DoModal()
        {
            // Blocks until the form closes and returns how it was closed.
            return this.m_dlg.ShowDialog();
            
        }

        /// <summary>
        /// Show this dialog with modeless
        /// </summary>
        /// <param name="Parent">Parent window</param>
        /// <returns>Result of Show method</returns>
        public virtual bool DoModeless(IntPtr Parent)
        {
            return true;
        }

        /// <summary>
        /// Close this Dialog
        /// </summary>
        /// <returns>Result of Close</returns>
        public virtual bool Close()
        {
            return true;
        }

        #endregion
    }
}

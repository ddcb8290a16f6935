/*
 * Releases the wrapped LabelDialogManager through the standard dispose pattern, where the public
 * Dispose takes the managed path.
 */
using System;
using System.Security;
using System.Windows.Forms;
using System.Xml.Serialization;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Standard;

namespace Mileria.GXW3.Dialog.Label.Managed {
    public partial class DataTypeSelectionProxy : IDataTypeSelection, IDialogProviderProxy, IDisposable
    {
        private readonly LabelDialogManager m_native;

        /// <summary>
        /// When disposing is true, the manager is released through its IDisposable cast; otherwise
        /// only cjs runs.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ((IDisposable)m_native).Dispose();
            }
            else
            {
                cjs();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Stops the runtime from finalizing this object once it has been disposed explicitly.
            GC.SuppressFinalize(this);
        }
    }
}

/*
 * Wraps a readonly parameter dialog manager behind the net address dialog and dialog provider
 * proxy interfaces.
 */
using System;

namespace Mileria.GXW3.Dialog.Parameter.Managed.NetAddressDialog {
        public partial class /* class */ NetAddressDialogProxy : global::Mileria.GXW3.Dialog.Parameter.Managed.NetAddressDialog.INetAddressDialog, global::Mileria.GXW3.ServiceBus.Managed.Dialog.IDialogProviderProxy {
            private readonly global::Mileria.GXW3.Standard.ParameterDialogManager m_native;
            private void ReleaseManagedResources() {
            }
            /// <summary>
            /// Runs the disposing path through Dispose(true), then suppresses finalization so the
            /// garbage collector skips this object's finalizer.
            /// </summary>
            public void Dispose() {
              Dispose(true);
              global::System.GC.SuppressFinalize((object)this);
            }
        }
}

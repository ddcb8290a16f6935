/*
 * Passes an overwrite-mode flag to handlers in a public field that the constructor sets.
 */
namespace Mileria.TextEditCtrl {
    using System;

    public delegate void OverwriteModeChangedEventHandler(object sender, OverwriteModeChangedEventArgs e);

    public class OverwriteModeChangedEventArgs : EventArgs {
        public bool bOverwriteMode;

        public OverwriteModeChangedEventArgs(bool bOverwriteMode) {
            this.bOverwriteMode = bOverwriteMode;
        }
    }
}

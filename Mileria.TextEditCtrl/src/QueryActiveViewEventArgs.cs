/*
 * Lets a handler report the active editor view by setting the public activeView field, which
 * starts as null.
 */
namespace Mileria.TextEditCtrl {
    using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;
    using System;

    public delegate void QueryActiveViewEventHandler(object sender, QueryActiveViewEventArgs e);

    public class QueryActiveViewEventArgs : EventArgs {
        public IEditorView activeView;

        public QueryActiveViewEventArgs() {
        }
    }
}

/*
 * Passes the data object of a cut, copy or drag to handlers; only the constructor sets the
 * reference.
 */
namespace Mileria.TextEditCtrl {
  using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;
  using System;
  using System.Windows.Forms;

  public delegate void QueryCutCopyDragEventHandler(object sender, QueryCutCopyDragEventArgs e);

  public class QueryCutCopyDragEventArgs : EventArgs {
    public IDataObject DataObject { get; private set; }

    public QueryCutCopyDragEventArgs(IDataObject dataObject) {
      this.DataObject = dataObject;
    }
  }
}

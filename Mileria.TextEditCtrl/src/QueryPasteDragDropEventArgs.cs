/*
 * Wraps the editor's PasteDragDropEventArgs for handlers outside this assembly. Text reads and
 * writes the wrapped arguments directly, so a handler's change reaches the text being pasted or
 * dropped. DataObject builds a new data object from the wrapped data store on every read.
 */
namespace Mileria.TextEditCtrl {
  using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;
  using System.Windows.Forms;

  public delegate void QueryPasteDragDropEventHandler(object sender, QueryPasteDragDropEventArgs e);

  public class QueryPasteDragDropEventArgs {
    public string Text { get { return PasteDragDropEventArgs.Text; } set { PasteDragDropEventArgs.Text = value; } }
    public IDataObject DataObject { get { return PasteDragDropEventArgs.DataStore.ToDataObject(); } }
    public DragEventArgs DragEventArgs { get { return PasteDragDropEventArgs.DragEventArgs; } }
    internal PasteDragDropEventArgs PasteDragDropEventArgs { get; private set; }
    internal QueryPasteDragDropEventArgs(PasteDragDropEventArgs baseArgs) {
      PasteDragDropEventArgs = baseArgs;
    }
  }
}

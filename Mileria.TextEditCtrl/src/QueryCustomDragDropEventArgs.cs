/*
 * Extends drag event data with an offset, the selection's first and last offsets, and a Handled
 * flag that starts false. The constructor copies the data, key state, position and effects from an
 * existing DragEventArgs, so handlers see the same drag plus these fields.
 */
namespace Mileria.TextEditCtrl {
  using System.Windows.Forms;
  using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;

  public delegate void QueryCustomDragDropEventHandler(object sender, QueryCustomDragDropEventArgs e);

  public class QueryCustomDragDropEventArgs : DragEventArgs {
    public bool Handled;
    public int Offset;
    public int SelectionFirstOffset;
    public int SelectionLastOffset;

    public QueryCustomDragDropEventArgs(DragEventArgs baseArg, int Offset, int selectionFirstOffset, int selectionLastOffset)
      : base(baseArg.Data, baseArg.KeyState, baseArg.X, baseArg.Y, baseArg.AllowedEffect, baseArg.Effect) {
      Handled = false;
      this.Offset = Offset;
      this.SelectionFirstOffset = selectionFirstOffset;
      this.SelectionLastOffset = selectionLastOffset;
    }
  }
}

/*
 * Carries a caret move to handlers. It holds the view column, the new row and column in the public
 * fields lRow and lCol, and the prior row and column in properties that only the constructor sets.
 * The constructor takes each row before its column.
 */
using System;

namespace Mileria.TextEditCtrl {
  public delegate void CaretMovedEventHandler(object sender, CaretMovedEventArgs e);

  public class CaretMovedEventArgs : EventArgs {
    public int lCol;
    public int lRow;

    public int BeforeCol { get; private set; }
    public int BeforeRow { get; private set; }
    public ViewColumn ViewColumn { get; private set; }

    public CaretMovedEventArgs(ViewColumn viewColumn, int lRow, int lCol, int beforeRow, int beforeCol) {
      this.ViewColumn = viewColumn;
      this.lCol = lCol;
      this.lRow = lRow;
      this.BeforeCol = beforeCol;
      this.BeforeRow = beforeRow;
    }
  }
}

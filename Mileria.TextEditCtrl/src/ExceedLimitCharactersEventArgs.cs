/*
 * Reports a text change that passes a character limit: the view column, the limit, and, within
 * this assembly only, the change operation involved.
 */
using System;
using ActiproSoftware.Text;

namespace Mileria.TextEditCtrl {

  public delegate void ExceedLimitCharactersEventHandler(object sender, ExceedLimitCharactersEventArgs e);

  public class ExceedLimitCharactersEventArgs : EventArgs {
    public ViewColumn ViewColumn { get; set; }
    public uint LimitCharacters { get; set; }
    internal ITextChangeOperation Modification { get; set; }
  }
}

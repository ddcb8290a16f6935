/*
 * Event data carrying one settable flag, plus the handler type for the
 * line-modification-marking-enabled event that passes it.
 */
using System;

namespace Mileria.TextEditCtrl {
  internal class BooleanEventArgs : EventArgs {
    public bool Value { get; set; }

    public BooleanEventArgs() {
    }
    public BooleanEventArgs(bool value) {
      Value = value;
    }
  }

  internal delegate void LineModificationMarkingEnabledEventHandler(object sender, BooleanEventArgs e);
}

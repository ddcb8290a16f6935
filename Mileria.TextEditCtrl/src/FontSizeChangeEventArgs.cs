/*
 * Event data for a font size change, given as a count of increments.
 */
using System;

namespace Mileria.TextEditCtrl {

  public delegate void FontSizeChangeEventHandler(object sender, FontSizeChangeEventArgs e);

  public class FontSizeChangeEventArgs : EventArgs {
    public int Increments { get; set; }
  }
}

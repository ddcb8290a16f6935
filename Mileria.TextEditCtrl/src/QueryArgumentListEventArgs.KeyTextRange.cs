/*
 * Property bag for an argument-list query, holding a key, a list of argument strings and a text
 * range for the arguments.
 */
using System;
using System.Collections.Generic;
using ActiproSoftware.Text;

namespace Mileria.TextEditCtrl {
  public delegate void QueryArgumentListEventHandler(object sender, QueryArgumentListEventArgs e);

  public class QueryArgumentListEventArgs : EventArgs {
    public string Key { get; set; }
    public List<string> ArgumentList { get; set; }
    public TextRange ArgumentTextRange { get; set; }
  }
}

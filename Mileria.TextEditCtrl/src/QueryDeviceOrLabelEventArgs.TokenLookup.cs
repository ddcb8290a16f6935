/*
 * Asks handlers to look up a token fixed at construction. A handler reports Found with a data
 * type, comment and source id, which start as false, empty strings and zero.
 */
using System;

namespace Mileria.TextEditCtrl {
  
  public delegate void QueryDeviceOrLabelEventHandler(object sender, QueryDeviceOrLabelEventArgs e);

  public class QueryDeviceOrLabelEventArgs : EventArgs {
    public bool Found { get; set; }
    public string Token { get; private set; }
    public string DataType { get; set; }
    public string Comment { get; set; }
    public ulong SourceId { get; set; }

    public QueryDeviceOrLabelEventArgs(string Token) {
      this.Found = false;
      this.Token = Token;
      this.DataType = "";
      this.Comment = "";
      this.SourceId = 0;
    }
  }
}

namespace Mileria.TextEditCtrl {
  using System;

  public delegate void QueryTemplateEventHandler(object sender, QueryTemplateEventArgs e);

  /// <summary>
  /// Found and Error start false and Template null until a handler sets them.
  /// </summary>
  public class QueryTemplateEventArgs : EventArgs {
    public bool Found { get; set; }
    public string Token { get; private set; }
    public string Template { get; set; }
    public bool Error { get; set; }

    public QueryTemplateEventArgs(string Token) {
      this.Found = false;
      this.Token = Token;
      this.Template = null;
      this.Error = false;
    }
  }
}

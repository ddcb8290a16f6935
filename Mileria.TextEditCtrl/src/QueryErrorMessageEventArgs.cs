/*
 * Asks handlers for the message text that belongs to an error key; Message stays null until a
 * handler sets it.
 */
namespace Mileria.TextEditCtrl {
    using System;

    public delegate void QueryErrorMessageEventHandler(object sender, QueryErrorMessageEventArgs e);

    public class QueryErrorMessageEventArgs : EventArgs {
        public string Key { get; set; }
        public string Message { get; set; }

        public QueryErrorMessageEventArgs(string Key) {
            this.Key = Key;
        }
    }
}

/*
 * Asks handlers for a parameter hint. The token text and argument position are fixed at
 * construction, and HintText stays null until a handler supplies one.
 */
namespace Mileria.TextEditCtrl {
    using System;

    public delegate void QueryParameterInfoEventHandler(object sender, QueryParameterInfoEventArgs e);

    public class QueryParameterInfoEventArgs : EventArgs {
        public string TokenText { get; private set; }
        public int ArgPos { get; private set; }
        public string HintText { get; set; }

        public QueryParameterInfoEventArgs(string TokenText, int ArgPos) {
            this.TokenText = TokenText;
            this.ArgPos = ArgPos;
            this.HintText = null;
        }
    }
}

/*
 * Collects checker messages for the common parser. RecordError wraps the location, encoded code,
 * display pattern, message key and substitution tokens into an ErrorMsg and passes it to the base
 * set. ErrorCodeBase sends both errors and warnings here, and they differ only by their encoded
 * code, since every ErrorMsg is built with isError true.
 */
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using System.Collections.Generic;

namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker
{
    /// <summary>
    /// 結果集合
    /// </summary>
	public class ResultSet : Mileria.GXW3.Domain.Managed.Lang.Checker.ResultSet, IResultSet
	{
        protected class ErrorMsg : MessageResult
        {
            public ErrorMsg(uint errorCode, Location loc, int select = 0, bool isError = true, bool isFatal = false)
                : base(errorCode, loc, select, isError, isFatal)
            { }

            public override string ToString()
            {
                // Prefixes the span text, e.g. "StLoc(10,2,3,5) : " followed by the base text.
                return Location + " : " + base.ToString();
            }
        }


		protected void RecordResult(Location location, uint code, int select, string msg, params string[] tokens)
		{
            var errMessage = new ErrorMsg(code, location, select);
            errMessage.Message = msg;
            // Null or empty tokens leave ErrorAnnotationToken unset instead of assigning an empty
            // list.
            if (tokens != null && tokens.Length > 0)
            {
                var list = new List<string>();
                list.AddRange(tokens);
                errMessage.ErrorAnnotationToken = list;
            }
            this.RecordError(errMessage);
		}

		public void RecordError(Location location, uint errorCode, int select, string msg = null, params string[] tokens)
		{
			this.RecordResult(location, errorCode, select, msg, tokens);
		}

	}
}

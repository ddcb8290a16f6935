/*
 * Accepts the text as a URL when it begins with http:, ftp: or file:, ignoring case, and copies it
 * into Value unchanged.
 */
using System;

namespace Mileria.SOLNORIA.Parser.CIP
{
    public class EDSURLField : TypeField<string>
    {
        private static readonly string httpFormat = "http:";
        private static readonly string ftpFormat = "ftp:";
        private static readonly string fileFormat = "file:";

        internal EDSURLField(int number, string stringValue)
            : base(number, stringValue)
        { }

        internal override ParseState Parse()
        {
            try
            {
                if (string.IsNullOrEmpty(this.StringValue))
                {
                    return ParseState.SystemError;
                }
                foreach (var format in new string[] { httpFormat, ftpFormat, fileFormat })
                {
                    if (StringValue.StartsWith(format, StringComparison.OrdinalIgnoreCase))
                    {
                        Value = StringValue;
                    }
                }
                // If no prefix matches, Value is left as it was, and an empty Value ends as
                // FileParseError.
                if (string.IsNullOrEmpty(Value))
                {
                    return ParseState.FileParseError;
                }
            }
            catch (Exception)
            {
                return ParseState.SystemError;
            }
            return ParseState.Normal;
        }
    }
}

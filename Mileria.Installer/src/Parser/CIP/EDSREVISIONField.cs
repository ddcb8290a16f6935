/*
 * Parses a revision written as major.minor, with each part a byte. The original text goes into
 * Value and the numbers into MajRev and MinRev.
 */
using System;
using System.Linq;

namespace Mileria.SOLNORIA.Parser.CIP
{
    public class EDSREVISIONField : TypeField<string>
    {
        private byte m_majRev;
        private byte m_minRev;

        public byte MajRev
        {
            get { return m_majRev; }
        }

        public byte MinRev
        {
            get { return m_minRev; }
        }


        internal EDSREVISIONField(int number, string stringValue)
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
                string[] split = StringValue.Split('.');
                // Exactly one dot is required, so 2.1 passes while 2 and 1.2.3 both fail.
                if (2 != split.Count())
                {
                    return ParseState.FileParseError;
                }
                
                // Both parts go straight into the backing fields, so after a failure such as
                // 2.300, MajRev may already hold 2. Read the numbers only after a Normal result.
                if (byte.TryParse(split[0], out m_majRev) && byte.TryParse(split[1], out m_minRev))
                {
                    this.Value = this.StringValue;
                }
                else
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

/*
 * Checker message that also keeps a select value choosing the display pattern, and re-exposes the
 * base location typed as this project's Location. The parameterless form has code 0, no location
 * and is flagged as an error.
 */
namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker
{
    /// <summary>
    /// メッセージ結果
    /// </summary>
    public class MessageResult : Mileria.GXW3.Domain.Managed.Lang.Checker.MessageResult
    {
        public int select;

        public MessageResult()
            : base(0,null, true, false)
        {
        }

        public MessageResult(uint errorCode, Location loc, int select = 0, bool isError = true, bool isFatal = false)
            : base(errorCode, loc, isError, isFatal)
        {
            this.select = select;
        }

        public new Location Location
        {
            get
            {
                // Because the cast uses as, this is null when the stored location is of another
                // type.
                return base.Location as Location;
            }
        }
    }
}

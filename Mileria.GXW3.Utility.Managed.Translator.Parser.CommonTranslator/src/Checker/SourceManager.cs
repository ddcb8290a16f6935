using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker
{
    /// <summary>
    /// Represents a source manager.
    /// </summary>
    public class SourceManager
    {
        private string source; // The source

        /// <summary>
        /// Initializes a new instance of the SourceManager class.
        /// </summary>
        /// <param name="source">The source.</param>
        /// @note defined for the test
        public SourceManager(string source)
        {
            // The text is kept as given; a null source makes Get throw.
            this.source = source;
        }

        /// <summary>
        /// Gets the source.
        /// Not in the specification, for the test.
        /// </summary>
        /// @note defined for the test
        public string Source
        {
            get
            {
                return this.source;
            }
        }


        /// <summary>
        /// Returns the text covered by location (its From and Length). Substring throws ArgumentOutOfRangeException when From or Length
        /// is negative or From plus Length runs past the end of source.
        /// </summary>
        public string Get(Location location)
        {
            Mileria.GXW3.Domain.Managed.Lang.St.StLocation stringLocation = location;
            return this.source.Substring(stringLocation.From, stringLocation.Length);
        }


    }
}

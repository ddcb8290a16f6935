namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// The body.
    /// </summary>
    public class Body : ProjectElement
    {
        /// <summary>
        /// Gets or sets the language.
        /// </summary>
        /// <value>
        /// The language.
        /// </value>
        public PouLanguage Language { get; set; }
    }
}

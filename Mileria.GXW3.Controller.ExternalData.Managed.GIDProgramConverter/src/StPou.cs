namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// Common data for ST POU.
    /// </summary>
    public class StPou : Pou
    {
        /// <summary>
        /// Initializes a new instance based on another one
        /// </summary>
        /// <param name="sourcePou"></param>
        public StPou(Pou sourcePou)
            : base(sourcePou)
        {
            // The language is set to ST whatever the source POU had.
            this.PouLanguage = PouLanguage.ST;
            this.Body = new StBody();
        }
    }
}

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// Common data for IL / Melsec_IL POU.
    /// </summary>
    public class IlMilPou : Pou
    {
        /// <summary>
        /// Initializes a new instance based on another one
        /// </summary>
        /// <param name="sourcePou"></param>
        public IlMilPou(Pou sourcePou)
            : base(sourcePou)
        {
            // PouLanguage is not set here. It keeps the default value unless the caller sets it.
            this.Body = new IlMilBody();
        }
    }
}

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// Common data for LD / FBD POU.
    /// This class should not be instantiated.
    /// </summary>
    public class LdFbdPou : Pou
    {
        /// <summary>
        /// Initializes a new instance based on another one
        /// </summary>
        /// <param name="sourcePou"></param>
        public LdFbdPou(Pou sourcePou)
            : base(sourcePou)
        {
            // The LD/FBD body replaces any body, because the copy constructor does not copy Body.
            this.Body = new LdFbdBody();
        }
    }
}

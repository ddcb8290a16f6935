namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// Common data for ST body.
    /// </summary>
    public class StBody : Body
    {
        /// <summary>
        /// Gets or sets the content.
        /// </summary>
        public string Content { get; set; }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="StBody"/> class.
        /// </summary>
        public StBody()
        {
            // An empty content string means an ST body with no code.
            this.Content = string.Empty;
        }
    }
}

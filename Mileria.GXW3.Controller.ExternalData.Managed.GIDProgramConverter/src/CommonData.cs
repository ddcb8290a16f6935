namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// The common data.
    /// </summary>
    public class CommonData
    {
        /// <summary>
        /// The line position.
        /// </summary>
        private int linePosition = -1;

        /// <summary>
        /// Gets or sets the line position.
        /// </summary>
        public int LinePosition
        {
            // The stored value starts at -1, so the getter returns 0 until a value is set. After
            // that it returns the stored value plus one, and setting 5 reads back as 6. Code that
            // copies a position has to subtract one (see the Pou copy constructor).
            get { return this.linePosition + 1; }
            set { this.linePosition = value; }
        }
    }
}

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// The array dimension.
    /// </summary>
    public class ArrayDimension
    {
        /// <summary>
        /// Gets or sets the lower index.
        /// </summary>
        /// <value>
        /// The lower index.
        /// </value>
        public string Lower { get; set; }

        /// <summary>
        /// Gets or sets the upper index.
        /// </summary>
        /// <value>
        /// The upper index.
        /// </value>
        public string Upper { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ArrayDimension"/> class.
        /// </summary>
        /// <param name="lower">The lower index.</param>
        /// <param name="upper">The upper index.</param>
        public ArrayDimension(string lower, string upper)
        {
            // The bounds are stored as trimmed text rather than numbers. SetType passes values
            // that int.Parse has already checked.
            this.Lower = lower.Trim();
            this.Upper = upper.Trim();
        }
    }
}

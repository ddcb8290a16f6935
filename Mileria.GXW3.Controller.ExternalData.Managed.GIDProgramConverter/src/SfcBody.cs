using System.Collections.Generic;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// Common data for SFC body.
    /// </summary>
    public class SfcBody : Body
    {
        /// <summary>
        /// Gets or sets the elements.
        /// </summary>
        /// <value>
        /// The elements.
        /// </value>
        public IList<SfcElement> Elements { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SfcBody"/> class.
        /// </summary>
        public SfcBody()
        {
            // Starts with an empty element list so that parsers can add elements directly.
            this.Elements = new List<SfcElement>();
        }
    }
}

using System.Collections.Generic;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// The structured data type.
    /// </summary>
    public class StructuredDataType : ProjectElement
    {
        /// <summary>
        /// Gets or sets the members.
        /// </summary>
        /// <value>
        /// The members.
        /// </value>
        public IList<Variable> Members { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="StructuredDataType"/> class.
        /// </summary>
        public StructuredDataType()
        {
            // Starts with an empty member list so that parsers can add members directly.
            this.Members = new List<Variable>();
        }
    }
}

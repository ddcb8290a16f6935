using System.Collections.Generic;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// The project element.
    /// </summary>
    public class ProjectElement : CommonData
    {
        /// <summary>
        /// Id given to SFC elements produced by Clone, so that a clone can be told apart from an
        /// element parsed from the file.
        /// </summary>
        public const int ClonedID = -1;
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the comment.
        /// </summary>
        /// <value>
        /// The comment.
        /// </value>
        public IList<string> Comment { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectElement"/> class.
        /// </summary>
        public ProjectElement()
        {
            // Both start non-null, so callers can append comments or compare names without a null
            // check.
            this.Name = string.Empty;
            this.Comment = new List<string>();
        }
    }
}

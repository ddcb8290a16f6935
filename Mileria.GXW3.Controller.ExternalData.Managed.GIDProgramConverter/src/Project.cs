using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// The project.
    /// </summary>
    public class Project : CommonData
    {
        /// <summary>
        /// Gets or sets the version.
        /// </summary>
        /// <value>
        /// The version.
        /// </value>
        public ProjectVersion Version { get; set; }

        /// <summary>
        /// Gets or sets the param.
        /// </summary>
        /// <value>
        /// The param.
        /// </value>
        public Parameter Param { get; set; }

        /// <summary>
        /// Gets or sets the tasks.
        /// </summary>
        /// <value>
        /// The tasks.
        /// </value>
        public IList<Task> Tasks { get; set; }

        /// <summary>
        /// Gets or sets the sdt.
        /// </summary>
        /// <value>
        /// The sdt.
        /// </value>
        public IDictionary<string, StructuredDataType> SDTs { get; set; }

        /// <summary>
        /// Gets or sets the GVL.
        /// </summary>
        /// <value>
        /// The GVL.
        /// </value>
        public IList<GVL> GVL { get; set; }

        /// <summary>
        /// Gets or sets the POUs.
        /// </summary>
        /// <value>
        /// The POUs.
        /// </value>
        public IList<Pou> POUs { get; set; }

        /// <summary>
        /// Gets or sets the comment.
        /// </summary>
        /// <value>
        /// The comment.
        /// </value>
        public IList<string> Comment { get; set; }

        /// <summary>
        /// Gets or sets the file path.
        /// </summary>
        /// <value>
        /// The file path.
        /// </value>
        public string FilePath { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Project"/> class.
        /// </summary>
        public Project()
        {
            this.Version = new ProjectVersion();
            this.Tasks = new List<Task>();
            // Type names from the file are looked up without regard to case, so "Motor" and
            // "MOTOR" share one entry. Adding a second entry that differs only in case throws.
            this.SDTs = new Dictionary<string, StructuredDataType>(
                StringComparer.OrdinalIgnoreCase);
            this.GVL = new List<GVL>();
            this.POUs = new List<Pou>();
            this.Comment = new List<string>();
            this.FilePath = string.Empty;
            this.Param = new Parameter();
        }

        /// <summary>
        /// The version of the project.
        /// </summary>
        public class ProjectVersion
        {
            /// <summary>
            /// Gets or sets the product.
            /// </summary>
            /// <value>
            /// The product.
            /// </value>
            public int Product { get; set; }

            /// <summary>
            /// Gets or sets the major.
            /// </summary>
            /// <value>
            /// The major.
            /// </value>
            public int Major { get; set; }

            /// <summary>
            /// Gets or sets the minor.
            /// </summary>
            /// <value>
            /// The minor.
            /// </value>
            public int Minor { get; set; }
        }
    }
}

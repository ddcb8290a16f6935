using System.Collections.Generic;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
        /// The GVL.
        /// </summary>
    public class GVL : ProjectElement
    {
        /// <summary>
        /// Gets or sets the global variables.
        /// </summary>
        /// <value>
        /// The global vars.
        /// </value>
        public IList<GlobalVariable> GlobalVars { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="GVL"/> class.
        /// </summary>
        public GVL()
        {
            // Assigning Comment here repeats the list already created by the ProjectElement
            // constructor.
            this.GlobalVars = new List<GlobalVariable>();
            this.Comment = new List<string>();
        }
    }
}

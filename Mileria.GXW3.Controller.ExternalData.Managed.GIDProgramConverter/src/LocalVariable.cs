namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// The local variable.
    /// </summary>
    public class LocalVariable : Variable
    {
        /// <summary>
        /// Gets or sets the type of the class.
        /// </summary>
        /// <value>
        /// The type of the class.
        /// </value>
        public VariableClassType ClassType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is DTV.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is DTV; otherwise, <c>false</c>.
        /// </value>
        public bool DTV { get; set; }

        /// <summary>
        /// Gets or sets the hardware neutral expression.
        /// </summary>
        /// <value>
        /// The hardware neutral expression.
        /// </value>
        public string HNE { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="LocalVariable"/> class.
        /// </summary>
        public LocalVariable()
        {
            // HNE starts empty, meaning no hardware-neutral expression.
            this.DTV = false;
            this.HNE = string.Empty;
        }
    }
}

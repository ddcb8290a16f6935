namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// The parameter.
    /// </summary>
    public class Parameter : CommonData
    {
        /// <summary>
        /// Gets or sets the CPU type.
        /// </summary>
        /// <value>
        /// The CPU type.
        /// </value>
        public string CpuType { get; set; }

        /// <summary>
        /// Gets or sets the program data version.
        /// </summary>
        /// <value>
        /// The program data version.
        /// </value>
        public string Version { get; set; }

        /// <summary>
        /// Gets or sets the parameter file path.
        /// </summary>
        /// <value>
        /// The parameter file path.
        /// </value>
        public string ParamFilePath { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Parameter"/> class.
        /// </summary>
        public Parameter()
        {
            // Defaults to empty strings, so a project with no parameter section still gives
            // non-null values.
            this.CpuType = string.Empty;
            this.Version = string.Empty;
            this.ParamFilePath = string.Empty;
        }
    }
}

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
        /// The SDT member.
        /// </summary>
    public class SdtMember
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the IEC addr.
        /// </summary>
        /// <value>
        /// The IEC addr.
        /// </value>
        public string IECAddr { get; set; }

        /// <summary>
        /// Gets or sets the MELSEC addr.
        /// </summary>
        /// <value>
        /// The MELSEC addr.
        /// </value>
        public string MELSECAddr { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SdtMember"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        public SdtMember(string name)
        {
            // The IEC and MELSEC addresses start empty. An empty value means that no address has
            // been assigned.
            this.Name = name;
            this.IECAddr = string.Empty;
            this.MELSECAddr = string.Empty;
        }
    }
}

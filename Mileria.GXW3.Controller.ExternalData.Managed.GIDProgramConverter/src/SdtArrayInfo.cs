namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
        /// The SDT array info.
        /// </summary>
    public class SdtArrayInfo
    {
        /// <summary>
        /// Gets or sets the word address.
        /// </summary>
        /// <value>
        /// The word address.
        /// </value>
        public string WordAddress { get; set; }

        /// <summary>
        /// Gets or sets the bit address.
        /// </summary>
        /// <value>
        /// The bit address.
        /// </value>
        public string BitAddress { get; set; }

        /// <summary>
        /// Gets or sets the word offset.
        /// </summary>
        /// <value>
        /// The word offset.
        /// </value>
        public int WordOffset { get; set; }

        /// <summary>
        /// Gets or sets the bit offset.
        /// </summary>
        /// <value>
        /// The bit offset.
        /// </value>
        public int BitOffset { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [use bit].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [use bit]; otherwise, <c>false</c>.
        /// </value>
        public bool UseBit { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SdtArrayInfo"/> class.
        /// </summary>
        public SdtArrayInfo()
        {
            // The addresses start empty. The offsets start at 0 and UseBit starts false, by
            // default.
            this.WordAddress = string.Empty;
            this.BitAddress = string.Empty;
        }
    }
}

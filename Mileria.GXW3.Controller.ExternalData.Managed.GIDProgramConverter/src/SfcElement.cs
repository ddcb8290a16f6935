namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// SFC element.
    /// </summary>
    public class SfcElement : CommonData
    {
        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>
        /// The id.
        /// </value>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public virtual string Name { get; set; }
        
        /// <summary>
        /// Gets or sets the name of the parent.
        /// </summary>
        /// <value>
        /// The name of the parent.
        /// </value>
        public string ParentName { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SfcElement"/> class.
        /// </summary>
        public SfcElement()
        {
            // -1 means that no id has been assigned yet.
            this.Id = -1;
            this.Name = string.Empty;
            // "*" is the default parent name.
            this.ParentName = "*";
        }
    }
}

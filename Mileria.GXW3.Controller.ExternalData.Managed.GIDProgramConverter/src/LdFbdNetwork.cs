using System.Collections.Generic;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// Network data. For Gid Data.
    /// </summary>
    public class LdFbdNetwork : CommonData
    {
        /// <summary>
        /// Gets or sets the network type.
        /// </summary>
        /// <value>
        /// The network type.
        /// </value>
        public NetworkType NetType { get; set; }

        /// <summary>
        /// Gets or sets the network label.
        /// </summary>
        /// <value>
        /// The network label.
        /// </value>
        public string Label { get; set; }

        /// <summary>
        /// Gets or sets the network title.
        /// </summary>
        /// <value>
        /// The network title.
        /// </value>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the network height.
        /// </summary>
        /// <value>
        /// The network height.
        /// </value>
        public int Height { get; set; }

        /// <summary>
        /// Gets or sets the network body.
        /// </summary>
        /// <value>
        /// The network body.
        /// </value>
        public IList<LdFbdElement> NetworkBody { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="LdFbdNetwork"/> class.
        /// </summary>
        public LdFbdNetwork()
        {
            // Starts with an empty list so that parsers can add elements without a null check.
            this.NetworkBody = new List<LdFbdElement>();
        }
    }
}

using System.Collections.Generic;
using Mileria.GXW3.Utility.Managed.GIDProgramConverter;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// Box element data. For Gid Data.
    /// </summary>
    public class LdFbdBox : LdFbdElement
    {
        /// <summary>
        /// Gets or sets the type of the block.
        /// </summary>
        /// <value>
        /// The type of the block.
        /// </value>
        public BoxType Type { get; set; }

        /// <summary>
        /// Gets or sets the function type.
        /// </summary>
        /// <value>
        /// The function type.
        /// </value>
        public string FunctionType { get; set; }

        /// <summary>
        /// Gets or sets the compatibility.
        /// </summary>
        /// <value>
        /// The compatibility.
        /// </value>
        public BoxCompatibility Compatibility { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the signal configuration.
        /// </summary>
        /// <value>
        /// The signal configuration.
        /// </value>
        public BoxSignalConf SignalConf { get; set; }

        /// <summary>
        /// Gets or sets the pins.
        /// </summary>
        /// <value>
        /// The pins.
        /// </value>
        public IList<Pin> Pins { get; set; }

        /// <summary>
        /// Gets or sets the editor mode.
        /// </summary>
        /// <value>
        /// The editor mode.
        /// </value>
        public EditorMode EditorMode { get; set; }

        /// <summary>
        /// Gets or sets the reference local id.
        /// </summary>
        /// <value>
        /// The reference local id.
        /// </value>
        public int RefLocalId { get; set; }

        /// <summary>
        /// Gets or sets the local id.
        /// </summary>
        /// <value>
        /// The local id.
        /// </value>
        public int LocalId { get; set; }

        /// <summary>
        /// Gets or sets the formal parameter.
        /// </summary>
        /// <value>
        /// The formal parameter.
        /// </value>
        public string FormalParameter { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="LdFbdBox"/> class.
        /// </summary>
        public LdFbdBox()
        {
            // Starts with an empty pin list so that parsers can add pins directly.
            this.Pins = new List<Pin>();
            // -1 means that no local id has been assigned yet.
            this.LocalId = -1;
        }
    }
}

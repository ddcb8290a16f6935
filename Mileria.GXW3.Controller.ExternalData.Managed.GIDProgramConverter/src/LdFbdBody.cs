using System.Collections.Generic;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// Common data for LD / FBD Body.
    /// This class should not be instantiated.
    /// </summary>
    public class LdFbdBody : BaseLdBody
    {
        /// <summary>
        /// Gets or sets the workspace.
        /// </summary>
        /// <value>
        /// The workspace.
        /// </value>
        public LdFbdWorkspace Workspace { get; set; }

        /// <summary>
        /// The next local id
        /// </summary>
        public ulong nextId;

        /// <summary>
        /// Initializes a new instance of the <see cref="LdFbdBody"/> class.
        /// </summary>
        public LdFbdBody()
        {
            // A fresh body starts with an empty workspace and no networks.
            this.Workspace = new LdFbdWorkspace();
            this.NetworkList = new List<LdFbdNetwork>();
            // Local ids start at 2. Values below that are not handed out by this counter.
            this.nextId = 2;
        }
    }
}

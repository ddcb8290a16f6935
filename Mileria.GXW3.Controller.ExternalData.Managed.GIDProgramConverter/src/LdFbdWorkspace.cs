namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// Workspace data. For Gid Data.
    /// </summary>
    public class LdFbdWorkspace : CommonData
    {
        /// <summary>
        /// Gets or sets the network list type.
        /// </summary>
        /// <value>
        /// The network list type.
        /// </value>
        public NetworkType NetListType { get; set; }
        
        /// <summary>
        /// Gets or sets the active network. -1 is unselected.
        /// </summary>
        /// <value>
        /// The active network.
        /// </value>
        public int ActiveNetwork { get; set; }
    }
}

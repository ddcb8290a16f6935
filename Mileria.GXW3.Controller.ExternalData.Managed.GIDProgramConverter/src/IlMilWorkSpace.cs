namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// Workspace data. For Gid Data.
    /// </summary>
    public class IlMilWorkspace : CommonData
    {
        /// <summary>
        /// The network list type.
        /// </summary>
        public NetworkType NetListType;
        /// <summary>
        /// The active network. -1 is unselected.
        /// </summary>
        public int ActiveNetwork = -1;
    }
}

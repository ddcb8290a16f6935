namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// Network data. For Gid Data.
    /// </summary>
    public class IlMilNetwork : CommonData
    {
        /// <summary>
        /// The network type.
        /// </summary>
        public NetworkType NetType;
        /// <summary>
        /// The network label.
        /// </summary>
        public string Label = string.Empty;
        /// <summary>
        /// The network title.
        /// </summary>
        public string Title = string.Empty;
        /// <summary>
        /// The network height.
        /// </summary>
        public int Height = -1;
        /// <summary>
        /// The network body.
        /// </summary>
        public string NetworkBody = string.Empty;
    }
}

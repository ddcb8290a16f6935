namespace Mileria.GXW3.Controller.Library.Managed.UnitFBController
{
    /// <summary>
    /// Unit information data
    /// </summary>
    public class UnitInfoData
    {
        /// <summary>
        /// Unit type name string
        /// [TypeName].[TypeVariation] e.g. &quot;AD16X.B1&quot;
        /// </summary>
        public string strTypeName { get; set; }
        /// <summary>
        /// Number of unit I/O data (word size, typically 1 or 32)
        /// </summary>
        public uint dwIONumber { get; set; }
        /// <summary>
        /// Port number, which must be specified for 8-point or 16-point unit.
        /// </summary>
        public int lPortNumber { get; set; }
        /// <summary>
        /// or for remote unit
        /// </summary>
        public int lCodeOrConnection { get; set; }
    }
}

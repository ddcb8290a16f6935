using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
    /// <summary>The print options the printed grid reads (not in the first commit).</summary>
    public partial class OfflineDataAdapterPrint
    {
        /// <summary>
        /// The device memory print options of the project's print data; the defaults when the
        /// project holds none.
        /// </summary>
        public STPRINTDEVICEMEMORY_OPTIONS PrintOptions
        {
            get
            {
                IPrintDataDeviceMemory printData = GetElementIF("Project", Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print.Types.PrintDataDeviceMemory) as IPrintDataDeviceMemory;
                return (printData == null || printData.Options == null) ? new STPRINTDEVICEMEMORY_OPTIONS() : printData.Options;
            }
        }
    }
}

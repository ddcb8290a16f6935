using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print;

namespace Mileria.GXW3.WorkWindow.Device.Comment.Editor
{
    /// <summary>The print options the printed comment grid reads (not in the first commit).</summary>
    public partial class DataAdapterPrint
    {
        /// <summary>
        /// The device comment print options of the project's print data; the defaults when the
        /// project holds none.
        /// </summary>
        public STPRINTDEVICECOMMENT_OPTIONS PrintOptions
        {
            get
            {
                IPrintDataDeviceComment printData;
                using (EntityProvider entity = new EntityProvider())
                {
                    printData = entity.FindRoot("Project")?.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print.Types.PrintDataDeviceComment) as IPrintDataDeviceComment;
                }
                return (printData == null || printData.Options == null) ? new STPRINTDEVICECOMMENT_OPTIONS() : printData.Options;
            }
        }
    }
}

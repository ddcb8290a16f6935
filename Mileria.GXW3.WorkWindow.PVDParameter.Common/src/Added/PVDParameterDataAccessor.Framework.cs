using Mileria.GXW3.Controller.GridData.Managed.PVD.Framework;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    public partial class PVDParameterDataAccessor
    {
        /// <summary>
        /// Creates the PVD framework instance of this accessor's plug-in (m_szPluginName) for the
        /// project element tree under llTopElementID; ulPVDAutoSave nonzero turns auto save on.
        /// </summary>
        protected ReturnCode CreatePVDFramework(ulong llTopElementID, ulong ulPVDAutoSave)
        {
            if (m_PVDFramework != null)
            {
                return ReturnCode.Succeed;
            }
            m_PVDFramework = new PVDFramework(m_szPluginName, llTopElementID, ulPVDAutoSave != 0);
            return ReturnCode.Succeed;
        }
    }
}

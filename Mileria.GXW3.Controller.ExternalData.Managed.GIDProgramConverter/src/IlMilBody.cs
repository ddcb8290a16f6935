using System.Collections.Generic;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// Common data for IL / Melsec_IL body.
    /// </summary>
    public class IlMilBody : Body
    {
        /// <summary>
        /// The workspace.
        /// </summary>
        public IlMilWorkspace workspace = new IlMilWorkspace();

        /// <summary>
        /// The network list.
        /// </summary>
        public IList<IlMilNetwork> networkList = new List<IlMilNetwork>();
    }
}

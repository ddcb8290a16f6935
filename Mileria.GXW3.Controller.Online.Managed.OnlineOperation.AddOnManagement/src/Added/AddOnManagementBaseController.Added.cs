// Written from its caller (AddOnManagementWriteController, before each install and state change).
namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement
{
    public partial class AddOnManagementBaseController
    {
        /// <summary>
        /// Starts the navigator numbering of an operation afresh, so that the navigator an earlier
        /// run created is not the one this run looks up or deletes.
        /// </summary>
        protected void InitializardNaviVariables()
        {
            m_iLoop = 0;
        }
    }
}

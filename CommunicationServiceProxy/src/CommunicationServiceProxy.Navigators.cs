/*
 * Maps navigator requests onto CommunicationEngine. Create and get both go through Wrap, which
 * turns a DataNavigator into a new DNaviLiteProxy holding its handle and this service's native
 * pointer. As a result, each call returns a fresh proxy even for the same navigator.
 */
using System;
using Mileria.GXW3.Platform.Native;

namespace Mileria.GXW3.Platform.Managed
{
    /// <summary>
    /// The data navigators of the communication service: one per group and connection, created,
    /// looked up and deleted in the native service, each handed out wrapped in a DNaviLiteProxy.
    /// </summary>
    public partial class CommunicationServiceProxy
    {
        public virtual IDNaviLiteProxy CreateDNavi(int lGroupID, int lConnectID)
        {
            return Wrap(CommunicationEngine.Create(lGroupID, lConnectID));
        }

        public virtual IDNaviLiteProxy GetDNavi(int lGroupID, int lConnectID)
        {
            return Wrap(CommunicationEngine.Get(lGroupID, lConnectID));
        }

        public virtual bool IsExistDNavi(int lGroupID, int lConnectID)
        {
            return CommunicationEngine.Get(lGroupID, lConnectID) != null;
        }

        public virtual int DeleteDNavi(int lGroupID, int lConnectID)
        {
            // A return of 0 means the navigator was deleted; any failed Delete is reported as
            // CommunicationEngine.NotSupported.
            return CommunicationEngine.Delete(lGroupID, lConnectID) ? 0 : CommunicationEngine.NotSupported;
        }

        public virtual IDNaviServerLiteProxy GetDNaviServer()
        {
            // A new proxy is made on each call, and every one is bound to the single
            // CommunicationEngine.Server.
            DNaviServerLiteProxy server = new DNaviServerLiteProxy();
            server.SetDNaviServerLite(CommunicationEngine.Server);
            return server;
        }

        public virtual IMotionCommClientProxy GetMotionCommClient(int lGroupID, int lConnectID, int lKind)
        {
            // The group, connection and kind arguments are not used.
            return new MotionCommClientProxy();
        }

        private unsafe IDNaviLiteProxy Wrap(DataNavigator navi)
        {
            // A null from the engine passes straight through, so callers of CreateDNavi and
            // GetDNavi must test for it.
            if (navi == null)
            {
                return null;
            }
            DNaviLiteProxy proxy = new DNaviLiteProxy();
            proxy.SetDNaviLite(navi.Handle, 0, 0, (IntPtr)m_lpcNativeCommunicationService);
            return proxy;
        }
    }
}

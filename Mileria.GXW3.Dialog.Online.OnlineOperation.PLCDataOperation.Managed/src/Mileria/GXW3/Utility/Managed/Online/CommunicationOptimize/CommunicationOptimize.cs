using System;
using Mileria.GXW3.Platform.Managed;

namespace Mileria.GXW3.Utility.Managed.Online.CommunicationOptimize
{
    /// <summary>
    /// Process Name:   Optimize
    /// Summary:        Representing process to optimize
    /// </summary>
    public class CommunicationOptimize : IDisposable
    {
        /// <summary>
        /// Function group ID that utilizes dnavi
        /// </summary>
        private int m_iDNaviFunctionGroupID;

        /// <summary>
        /// Function connection ID that utilizes dnavi
        /// </summary>
        private int m_iDNaviFunctionCnctID;

        /// <summary>
        /// Constructor(PC)
        /// </summary>
        public CommunicationOptimize()
        {
            m_iDNaviFunctionGroupID = (int)eDNaviFunctionGroupId.PC;
            m_iDNaviFunctionCnctID = (int)eDNaviFunctionId.Communication_optimize;
            // Construction starts optimisation and Dispose ends it, so wrap the object in a using
            // block; the finalizer is empty, so without Dispose the end call is never made. The
            // start result is not returned to the caller.
            this.StartOptimizeCommunication();
        }
        //------------------------------------------------------------

        /// <summary>
        /// Destructor(PC)
        /// </summary>
        ~CommunicationOptimize()
        {
        }
        //------------------------------------------------------------

        /// <summary>
        /// Dispose(PC)
        /// </summary>
        void IDisposable.Dispose()
        {
            // Each call issues another end request. Dispose is an explicit interface member,
            // reached only through IDisposable or using.
            this.EndOptimizeCommunication();
        }
        //------------------------------------------------------------

        /// <summary>
        /// Process Name:   StartOptimizeCommunication
        /// Summary:        Process to start optimize
        /// </summary>
        public uint StartOptimizeCommunication()
        {
            // 1 is returned when the dnavi service or its offline data proxy is unavailable; any
            // other value comes from the proxy.
            uint ret = 1;
            IDNavi_PcOfflineDataLiteProxy liteProxyCommunicationOptimize = null;
            IDNaviLiteProxy liteProxyDProxy = null;
            int iOppos = 0;

            // The provider is disposed on every path, including the early return.
            using (PlatformProviderProxy dProxyProvider = new PlatformProviderProxy())
            {
                // Get dnavi service
                liteProxyDProxy = dProxyProvider.GetCommunicationService().GetDNavi(this.m_iDNaviFunctionGroupID, this.m_iDNaviFunctionCnctID);
                if (null == liteProxyDProxy)
                {
                    return 1;
                }

                // Get offline data proxy
                liteProxyCommunicationOptimize = liteProxyDProxy.GetDNavi_PcOfflineDataProxy();

                if (null == liteProxyCommunicationOptimize)
                {
                    ret = 1;
                }
                else
                {
                    // Proceed process to stop communication with muruti
                    ret = (uint)liteProxyCommunicationOptimize.StartOptimizeCommunication(iOppos);
                }
            }

            return ret;
        }
        //------------------------------------------------------------

        /// <summary>
        /// Process Name:   EndOptimizeCommunication
        /// Summary:        Process to end optimize
        /// </summary>
        public uint EndOptimizeCommunication()
        {
            // Same return rule as StartOptimizeCommunication.
            uint ret = 1;

            IDNavi_PcOfflineDataLiteProxy liteProxyCommunicationOptimize = null;
            IDNaviLiteProxy liteProxyDProxy = null;

            using (PlatformProviderProxy dProxyProvider = new PlatformProviderProxy())
            {
                // Get dnavi service
                liteProxyDProxy = dProxyProvider.GetCommunicationService().GetDNavi(this.m_iDNaviFunctionGroupID, this.m_iDNaviFunctionCnctID);
                if (null == liteProxyDProxy)
                {
                    return 1;
                }

                // Get offline data proxy
                liteProxyCommunicationOptimize = liteProxyDProxy.GetDNavi_PcOfflineDataProxy();

                if ( null == liteProxyCommunicationOptimize )
                {
                    ret = 1;
                }
                else
                {
                    // Restart communication
                    ret = (uint)liteProxyCommunicationOptimize.EndOptimizeCommunication();
                }
            }

            return ret;
        }
        //------------------------------------------------------------

    }
}

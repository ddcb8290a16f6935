namespace Mileria.SOLNORIA.Common
{
    using System;
    using Mileria.SOLNORIA.Communication.Easysocket;

    /// <summary>
    /// Detect device data controller.
    /// </summary>
    /// <since>1.1.3.0</since>
    /// <version>1.1.3.0</version>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
    public class SOLNORIADetectDeviceDataCtrl
    {
        #region Attribute

        #region protected
        /// <summary>
        /// Language
        /// </summary>
        protected string strLanguage
        {
            get
            {
                return m_strLanguage;
            }
        }
 
        /// <summary>
        /// Easysocket wrapper.(Lazy)
        /// </summary>
        protected SOLNORIAEasysocketWrapper cWrapper
        {
            get
            {
                // If it has not been generated yet --> Generation.
                if (m_cWrapper == null)
                {
                    // The Lazy is created on first access and its Value is built at once, so the
                    // adapter check below sees the real instance.
                    m_cWrapper = new Lazy<SOLNORIAEasysocketWrapper>(() => new SOLNORIAEasysocketWrapper());

                    // If initialization failure --> Discard of easy socket wrapper instance, return a null.
                    if (!m_cWrapper.Value.bInitializedAdapter)
                    {
                        m_cWrapper.Value.Dispose();
                        m_cWrapper = null;
                        return null;
                    }
                }

                // Return easy socket wrapper instance
                return m_cWrapper.Value;
            }
        }
        #endregion
        
        #region private
        /// <summary>
        /// Language
        /// </summary>
        private string m_strLanguage = string.Empty;
        #endregion

        /// <summary>
        /// Default session number(This value findings can not connect already in CS protocol connection).
        /// </summary>
        public static readonly ushort DEFAULT_SESSION_NO = 0xFFFF;

        /// <summary>
        /// Session ID byte Length.
        /// </summary>
        public static readonly int LENGTH_SESSION_ID = 16;

        /// <summary>
        /// Easysocket only that support CS protocol version of GXW3
        /// </summary>
        protected static readonly string CS_GXW3_VERSION = "1.100E";

        /// <summary>
        /// Session No.
        /// </summary>
        private ushort m_usSessionNo = DEFAULT_SESSION_NO;
        #endregion

        #region Protected

        /// <summary>
        /// Easysocket open data.
        /// </summary>
        private SOLNORIAEasysocketOpenData m_cOpenData;

        /// <summary>
        /// Easysocket wrapper.
        /// </summary>
        private Lazy<SOLNORIAEasysocketWrapper> m_cWrapper;

        /// <summary>
        /// CS Registry flag.
        /// </summary>
        private bool m_bCSRegistryFlg;

        /// <summary>
        /// Session No: byte array.
        /// </summary>
        private byte[] m_byteSessionIDArray;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="strLanguage">Language.</param>
        /// <param name="cOpenData">Target-connection information.</param>
        /// <param name="bCSRegistryFlag">CS Registry flag.</param>
        /// <param name="usSessionNo">Session No.</param>
        /// <param name="byteSessionIDArray">Session No: byte array.</param>
        protected SOLNORIADetectDeviceDataCtrl(string strLanguage, SOLNORIAEasysocketOpenData cOpenData, bool bCSRegistryFlag, ushort usSessionNo, byte[] byteSessionIDArray)
        {
            // The session values are fixed at construction, and Open uses them only when the CS
            // registry flag is set.
            m_strLanguage = strLanguage;
            m_cOpenData = cOpenData;
            m_bCSRegistryFlg = bCSRegistryFlag;
            m_usSessionNo = usSessionNo;
            m_byteSessionIDArray = byteSessionIDArray;
        }
        #endregion

        #region Method

        #region Public

        /// <summary>
        /// Termination processing.
        /// </summary>
        public virtual void Terminate()
        {
            if (m_cWrapper != null)
            {
                // Terminate disposes only a wrapper that was actually created; after it runs, a
                // later access to cWrapper builds a new one.
                m_cWrapper.Value.Dispose();
                m_cWrapper = null;
            }
        }

        /// <summary>
        /// Start of communication with the target CPU.
        /// </summary>
        /// <returns>Return code.</returns>
        public uint Open()
        {
            try
            {
                // Every call to cWrapper may try to create a new instance, so a failed adapter
                // gives SYSTEM_ERROR here instead of a null reference.
                if (cWrapper == null)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                int iESResult = MNCESReturnCode.SYSTEM_ERROR;

                // Authority authentication setting valid flag only for CS
                if (m_bCSRegistryFlg)
                {
                    // Under CS, the force-authentication flag must be set before Open so that it
                    // applies to this connection.
                    iESResult = cWrapper.SetUserAuthenticationForceFlag(true);
                    if (MNCESReturnCode.EASYSOCKET_ERROR == iESResult)
                    {
                        return SOLNORIAReturnCode.EASYSOCKET_CONNECTION_ERROR;
                    }
                    if (MNCESReturnCode.SUCCESS != iESResult)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // If there is a session number --> Create a session information and configuration
                    if (DEFAULT_SESSION_NO != m_usSessionNo)
                    {
                        SOLNORIAEasysocketSessionInfo cSessionInfo = new SOLNORIAEasysocketSessionInfo();
                        cSessionInfo.SessionNo = m_usSessionNo;
                        // The session ID array is passed on as it was given; LENGTH_SESSION_ID
                        // gives its expected size of 16 bytes.
                        cSessionInfo.SessionID = m_byteSessionIDArray;

                        iESResult = cWrapper.SetSessionID(cSessionInfo);
                        if (MNCESReturnCode.EASYSOCKET_ERROR == iESResult)
                        {
                            return SOLNORIAReturnCode.EASYSOCKET_CONNECTION_ERROR;
                        }
                        if (MNCESReturnCode.SUCCESS != iESResult)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }
                    }
                }

                // Start connecting
                iESResult = cWrapper.Open(m_cOpenData);
                if (MNCESReturnCode.EASYSOCKET_ERROR == iESResult)
                {
                    return SOLNORIAReturnCode.EASYSOCKET_CONNECTION_ERROR;
                }

                // Authentication being disabled is passed back as its own code so callers can tell
                // it apart from a connection failure.
                if (MNCESReturnCode.EASYSOCKET_AUTHENTICATION_DISABLED == iESResult)
                {
                    return SOLNORIAReturnCode.EASYSOCKET_AUTHENTICATION_DISABLED;
                }

                if (MNCESReturnCode.SUCCESS != iESResult)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Terminate the communication with the target CPU.
        /// </summary>
        /// <returns>Return code.</returns>
        public uint Close()
        {
            try
            {
                if (cWrapper == null)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // End connection
                int iESResult = cWrapper.Close();

                if (MNCESReturnCode.EASYSOCKET_ERROR == iESResult)
                {
                    return SOLNORIAReturnCode.EASYSOCKET_CONNECTION_ERROR;
                }

                if (MNCESReturnCode.SUCCESS != iESResult)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Acquisition processing to confirm whether actual machines connected or simulation model.
        /// </summary>
        /// <param name="bIsSimulation">Flag for whether you are using a target simulation model.</param>
        /// <returns>Return code.</returns>
        public uint IsSimulation(out bool bIsSimulation)
        {
            bIsSimulation = false;

            try
            {
                if (cWrapper == null)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // Get the information you are simulating the target
                int iESResult = cWrapper.IsSimulation(out bIsSimulation);

                if (MNCESReturnCode.SUCCESS != iESResult)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }
        #endregion

        #endregion
    }
}

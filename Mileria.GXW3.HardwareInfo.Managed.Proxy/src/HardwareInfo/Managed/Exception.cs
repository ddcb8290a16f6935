using System;

namespace Mileria.GXW3.HardwareInfo.Managed
{
    /// <summary>
    /// This exception is thrown when the HWInfoProvider service encounters a system error
    /// </summary>
    [Serializable]
    public class HWInfoProviderSystemException : Mileria.GXW3.Exception.Managed.Gxw3SystemException
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public HWInfoProviderSystemException()
        {
            // Without an explicit code the system exception carries 2, which TransferException
            // also sorts as a system error.
            Code = 2;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="code"></param>
        public HWInfoProviderSystemException(int code)
        {
            // The code is stored as given; any value is accepted, even one in neither of the
            // proxy's lists.
            Code = code;
        }
    }

    /// <summary>
    /// This exception is thrown when the HWInfoProvider service encounters an application error
    /// </summary>
    [Serializable]
    public class HWInfoProviderApplicationException : Mileria.GXW3.Exception.Managed.Gxw3ApplicationException
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public HWInfoProviderApplicationException()
        {
            // Without an explicit code the application exception carries 3, which
            // TransferException sorts as an application error.
            Code = 3;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="code"></param>
        public HWInfoProviderApplicationException(int code)
        {
            Code = code;
        }
    }
}

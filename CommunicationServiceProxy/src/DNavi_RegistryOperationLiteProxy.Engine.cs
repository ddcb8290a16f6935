using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Mileria.GXW3.Platform.Native;

namespace Mileria.GXW3.Platform.Managed
{
    /// <summary>
    /// The DNavi_RegistryOperationLiteProxy members the native engine offers that have no device behind them here: each
    /// fails with CommunicationEngine.NotSupported (releases succeed).
    /// </summary>
    public partial class DNavi_RegistryOperationLiteProxy
    {
        /// <summary>The native navigator behind this proxy, or null before it is set.</summary>
        private unsafe DataNavigator Navigator
        {
            get { return CommunicationEngine.FromHandle((IntPtr)m_lpIDNavi_RegistryOperation); }
        }

        /// <summary>Records and returns the error of an operation the engine cannot run here.</summary>
        private int Fail()
        {
            DataNavigator navi = Navigator;
            return navi != null ? navi.Unsupported() : CommunicationEngine.NotSupported;
        }

        public virtual int ReleaseRegistryOperation()
        {
            return 0;
        }

        public virtual int OpenRegistry(string szkeyRegistryKey, string szRegistryPath, int lOpenMode)
        {
            return Fail();
        }

        public virtual int CloseRegistry()
        {
            return Fail();
        }

        public virtual int GetRegistryStringData(string szSubKey, ref string szBuf, uint ulBufSize)
        {
            return Fail();
        }

        public virtual int GetRegistryDwordData(string szSubKey, ref uint ulBuf)
        {
            return Fail();
        }

        public virtual int GetRegistryBinaryData(string zSubKey, ref byte[] bBuf, uint ulNum)
        {
            return Fail();
        }

        public virtual int SetRegistryStringData(string szSubKey, string szBuf)
        {
            return Fail();
        }

        public virtual int SetRegistryDwordData(string szSubKey, uint ulData)
        {
            return Fail();
        }

        public virtual int SetRegistryBinaryData(string szSubKey, byte[] bBuf, uint ulNum)
        {
            return Fail();
        }
    }
}

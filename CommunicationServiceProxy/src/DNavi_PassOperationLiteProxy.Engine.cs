/*
 * Gives DNavi_PassOperationLiteProxy its password, keyword and security-key members, and none of
 * them does any work. Every operation goes through Fail. Fail looks up the native DataNavigator
 * from the stored handle and lets it report the unsupported call, or returns
 * CommunicationEngine.NotSupported when no navigator is found. Only ReleasePassOperation and
 * ReleaseSecurityKey report success, with 0. The class holds no state of its own, so each result
 * depends only on whether the handle resolves at the moment of the call.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Mileria.GXW3.Platform.Native;

namespace Mileria.GXW3.Platform.Managed
{
    /// <summary>
    /// The DNavi_PassOperationLiteProxy members the native engine offers that have no device behind them here: each
    /// fails with CommunicationEngine.NotSupported (releases succeed).
    /// </summary>
    public partial class DNavi_PassOperationLiteProxy
    {
        /// <summary>The native navigator behind this proxy, or null before it is set.</summary>
        private unsafe DataNavigator Navigator
        {
            // Each read resolves the handle afresh through CommunicationEngine.FromHandle, so a
            // navigator set or cleared later is seen by the next call, and no navigator is cached
            // in this class.
            get { return CommunicationEngine.FromHandle((IntPtr)m_lpIDNavi_PassOperation); }
        }

        /// <summary>Records and returns the error of an operation the engine cannot run here.</summary>
        private int Fail()
        {
            // Reading the property into a local runs the lookup once, so the null test and the
            // call act on the same navigator.
            DataNavigator navi = Navigator;
            // With a navigator, the code comes from its Unsupported method, so the navigator sees
            // the failed call. Without one, only the shared NotSupported code is returned.
            return navi != null ? navi.Unsupported() : CommunicationEngine.NotSupported;
        }

        /// <summary>
        /// Every public member is virtual, so a subclass can override it to give real behaviour.
        /// The base method never reads its arguments.
        /// </summary>
        public virtual int AuthenticationSecurityKey(string szSecurityKeyCode)
        {
            return Fail();
        }

        public virtual int CancelAuthenticationSecurityKey()
        {
            return Fail();
        }

        /// <summary>
        /// bCondition is a ref parameter but is never assigned, so the caller's value comes back
        /// unchanged along with the returned code.
        /// </summary>
        public virtual int CancelICKeyword(string szKeyword, ref bool bCondition, short sGroup)
        {
            return Fail();
        }

        public virtual int ChangePasswordBuffer(int lBufferNo)
        {
            return Fail();
        }

        public virtual int CompulsionReleaseSecurityKey()
        {
            return Fail();
        }

        public virtual int CopyFilePasswordForCancel(string szSrcFileName, string szDstFileName, short sFileType, ref bool Entry)
        {
            return Fail();
        }

        public virtual int FreeDriveKeyword(int lStatus)
        {
            return Fail();
        }

        public virtual int FreeFilePassword(string szFileName, short sFileType)
        {
            return Fail();
        }

        /// <summary>
        /// The _IC_DRV_Q variants take extra szDrive and sGroup arguments but reach the same Fail
        /// call as their plain counterparts.
        /// </summary>
        public virtual int FreeFilePassword_IC_DRV_Q(string szFileName, short sFileType, string szDrive, short sGroup)
        {
            return Fail();
        }

        public virtual int GetDriveKeywordForCancel(ref string szKey)
        {
            return Fail();
        }

        /// <summary>
        /// Neither bEntry nor szPassword is written. They keep whatever the caller passed in, so
        /// callers must check the returned code before using them.
        /// </summary>
        public virtual int GetFilePasswordForCancel(string szFileName, short sFileType, ref bool bEntry, ref string szPassword)
        {
            return Fail();
        }

        public virtual int GetFilePasswordForCancel32(string szFileName, short sFileType, ref byte bLevel32, ref string szReadPassword32, ref string szWritePassword32)
        {
            return Fail();
        }

        public virtual int GetFilePasswordFromBuffer(string szFileName, short sFileType, ref bool bEntry, ref string szPassword, ushort usBufferPoint)
        {
            return Fail();
        }

        public virtual int GetRegisteredFilePassword(string szFileName, short sFileType, ref string szPassword, ref byte bLevel)
        {
            return Fail();
        }

        public virtual int GetRegisteredFilePassword_IC_DRV_Q(string szFileName, short sFileType, string szDrive, short sGroup, ref string szPassword, ref byte bLevel)
        {
            return Fail();
        }

        public virtual int GetSecurityKeyName(ref string szSecurityKeyTime, ref string szSecurityKeyName)
        {
            return Fail();
        }

        public virtual int RegisterDriveKeyword(string szNewKeyword, int lFlag, int lStatus)
        {
            return Fail();
        }

        public virtual int RegisterFilePassword(string szFileName, short sFileType, string szPassword, byte bLevel)
        {
            return Fail();
        }

        public virtual int RegisterFilePassword_IC_DRV_Q(string szFileName, short sFileType, string szDrive, short sGroup, string szPassword, byte bLevel)
        {
            return Fail();
        }

        public virtual int RegistSecurityKey(string szSecurityKeyTime, string szSecurityKeyName, string szSecurityKeyCode)
        {
            return Fail();
        }

        /// <summary>
        /// This release call and ReleaseSecurityKey always return 0, even when no navigator
        /// resolves, so teardown code gets success from them.
        /// </summary>
        public virtual int ReleasePassOperation()
        {
            return 0;
        }

        /// <summary>
        /// Returns 0 without looking at szSecurityKeyCode or the navigator.
        /// AuthenticationSecurityKey and SetSecurityKeyInformation take the same kind of code and
        /// go through Fail instead.
        /// </summary>
        public virtual int ReleaseSecurityKey(string szSecurityKeyCode)
        {
            return 0;
        }

        public virtual int RemoveAllFilePasswordForCancel()
        {
            return Fail();
        }

        public virtual int RemoveDriveKeywordForCancel()
        {
            return Fail();
        }

        public virtual int RemoveFilePasswordForCancel(string szFileName, short sFileType)
        {
            return Fail();
        }

        public virtual int RenameFilePasswordForCancel(string szCurrFileName, string szNewFileName, short sFileType, ref bool bEntry)
        {
            return Fail();
        }

        public virtual int SetDriveKeywordForCancel(string szKey)
        {
            return Fail();
        }

        public virtual int SetFilePasswordForCancel(string szFileName, short sFileType, string szPassword)
        {
            return Fail();
        }

        public virtual int SetFilePasswordForCancel32(string szFileName, short sFileType, byte bLevel32, string szReadPassword32, string szWritePassword32)
        {
            return Fail();
        }

        public virtual int SetFilePasswordToBuffer(string szFileName, short sFileType, string szPassword, ushort usBufferPoint)
        {
            return Fail();
        }

        public virtual int SetSecurityKeyInformation(string szSecurityKeyCode)
        {
            return Fail();
        }
    }
}

/*
 * Declares password, keyword and security key handling, with each member returning an int status.
 * Passwords and keywords travel as strings, and level values are bytes. The ForCancel members set
 * and look up per-file passwords by file name and type, plus a drive keyword. The buffer members
 * address entries by a ushort point. The security key members register, authenticate, cancel and
 * release a key by its code string.
 */
namespace Mileria.GXW3.Platform.Managed
{
    using System;

    public interface IDNavi_PassOperationLiteProxy
    {
        int AuthenticationSecurityKey(string szSecurityKeyCode);
        int CancelAuthenticationSecurityKey();
        int CancelICKeyword(string szKeyword, ref bool bCondition, short sGroup);
        /// <summary>
        /// Selects a buffer by an int number, while GetFilePasswordFromBuffer and
        /// SetFilePasswordToBuffer take a ushort point, so points range 0..65535.
        /// </summary>
        int ChangePasswordBuffer(int lBufferNo);
        int CompulsionReleaseSecurityKey();
        int CopyFilePasswordForCancel(string szSrcFileName, string szDstFileName, short sFileType, ref bool Entry);
        int FreeDriveKeyword(int lStatus);
        int FreeFilePassword(string szFileName, short sFileType);
        int FreeFilePassword_IC_DRV_Q(string szFileName, short sFileType, string szDrive, short sGroup);
        int GetDriveKeywordForCancel(ref string szKey);
        int GetFilePasswordForCancel(string szFileName, short sFileType, ref bool bEntry, ref string szPassword);
        /// <summary>
        /// The 32 forms carry a byte level with separate read and write passwords instead of a
        /// single password.
        /// </summary>
        int GetFilePasswordForCancel32(string szFileName, short sFileType, ref byte bLevel32, ref string szReadPassword32, ref string szWritePassword32);
        /// <summary>
        /// bEntry and szPassword both come back by ref, so read bEntry before relying on the
        /// string.
        /// </summary>
        int GetFilePasswordFromBuffer(string szFileName, short sFileType, ref bool bEntry, ref string szPassword, ushort usBufferPoint);
        int GetRegisteredFilePassword(string szFileName, short sFileType, ref string szPassword, ref byte bLevel);
        int GetRegisteredFilePassword_IC_DRV_Q(string szFileName, short sFileType, string szDrive, short sGroup, ref string szPassword, ref byte bLevel);
        int GetSecurityKeyName(ref string szSecurityKeyTime, ref string szSecurityKeyName);
        int RegisterDriveKeyword(string szNewKeyword, int lFlag, int lStatus);
        int RegisterFilePassword(string szFileName, short sFileType, string szPassword, byte bLevel);
        int RegisterFilePassword_IC_DRV_Q(string szFileName, short sFileType, string szDrive, short sGroup, string szPassword, byte bLevel);
        int RegistSecurityKey(string szSecurityKeyTime, string szSecurityKeyName, string szSecurityKeyCode);
        int ReleasePassOperation();
        int ReleaseSecurityKey(string szSecurityKeyCode);
        int RemoveAllFilePasswordForCancel();
        int RemoveDriveKeywordForCancel();
        int RemoveFilePasswordForCancel(string szFileName, short sFileType);
        int RenameFilePasswordForCancel(string szCurrFileName, string szNewFileName, short sFileType, ref bool bEntry);
        int SetDriveKeywordForCancel(string szKey);
        int SetPassOperation(IntPtr NativePtr);
        int SetFilePasswordForCancel(string szFileName, short sFileType, string szPassword);
        int SetFilePasswordForCancel32(string szFileName, short sFileType, byte bLevel32, string szReadPassword32, string szWritePassword32);
        int SetFilePasswordToBuffer(string szFileName, short sFileType, string szPassword, ushort usBufferPoint);
        int SetSecurityKeyInformation(string szSecurityKeyCode);
    }
}

/*
 * Declares the per-connection proxy contract. Initialize binds an implementation to an
 * IDNaviServerLiteProxy with a group ID and a connection ID, and ChangeGroupID and ChangeConnectID
 * take new values for those IDs. Accessor members hand out the narrower sub-proxy interfaces. The
 * rest return an int status and pass results back through ref arguments, and most of them query
 * errors and messages.
 */
namespace Mileria.GXW3.Platform.Managed
{
    using System;

    public interface IDNaviLiteProxy
    {
        int ChangeConnectID(int lNewConnectID);
        /// <summary>
        /// Changing the group also supplies a connection ID, while ChangeConnectID takes only the
        /// connection.
        /// </summary>
        int ChangeGroupID(int lNewGroupID, int lNewConnectID);
        int GetApplicationUICodePage(ref int lplUICodePage, ref uint lpdwRetVal);
        int GetConnectID(ref int lplConnectID);
        int GetCorrESError(ref uint lpulErrorCode);
        int GetCorrFileErrorInfo(ref string FilePath, ref short sFileType);
        int GetDNaviVersion(ref string szVerName);
        int GetDNaviVersionOfEnglish(ref string szVerName);
        int GetDNaviVersionOfJapanese(ref string szVerName);
        /// <summary>
        /// These accessors return interfaces rather than an int status, so no return code reports
        /// whether they failed.
        /// </summary>
        IDNavi_ConnectToSLICELiteProxy GetDNavi_ConnectToSLICEProxy();
        IDNavi_FileOperationLiteProxy GetDNavi_FileOperationProxy();
        IDNavi_FrgnInfoOperationLiteProxy GetDNavi_FrgnInfoOperationProxy();
        IDNavi_PassOperationLiteProxy GetDNavi_PassOperationProxy();
        IDNavi_PcCommOperationLiteProxy GetDNavi_PcCommOperationProxy();
        IDNavi_PcEasyFunctionOperationLiteProxy GetDNavi_PcEasyFunctionProxy();
        IDNavi_PcHighSpeedOperationLiteProxy GetDNavi_PcHighSpeedOperationProxy();
        IDNavi_PcMonOperationLiteProxy GetDNavi_PcMonOperationProxy();
        IDNavi_PcOfflineDataLiteProxy GetDNavi_PcOfflineDataProxy();
        IDNavi_RegistryOperationLiteProxy GetDNavi_RegistryOperationProxy();
        IDNavi_SPLiteProxy GetDNavi_SPLiteProxy();
        int GetErrorMessage(uint dwErrorCode, ref string lpszMessage, ref uint lpdwRetVal);
        int GetGroupID(ref int lplGroupID);
        int GetLastCompositeErrorCode(ref uint lpulErrorCode);
        int GetLastDNaviErrorCode(ref uint lpulErrorCode);
        int GetMfcErrorMessage(ref string szErrorMessage);
        int GetNaviErrorMessage(ref string lpszDNaviMessage, ref uint lpdwMessageBoxType);
        int GetProjectCodePage(ref int lplUICodePage, ref uint lpdwRetVal);
        /// <summary>
        /// The IDs are int here, but the server proxy's AddGroup and AddConnection take short, so
        /// an ID that is also registered there must fit in -32768..32767.
        /// </summary>
        int Initialize(IDNaviServerLiteProxy cDNaviServerProxy, int lGroupID, int lConnectID);
        int IsESError(ref bool bResult);
        int IsESKeywordError(ref bool bResult);
        int IsFileError(ref bool bResult);
        int IsGeneralError(ref bool bResult);
        int IsMemoryError(ref bool bResult);
        int IsRPasswordError(ref bool bResult);
        int IsShareDBError(ref bool bResult);
        int ResetError();
        int SetDNaviLite(IntPtr DNaviPtr, int lFunctionID, int lSubFunctionID, IntPtr __unnamed003);
        /// <summary>
        /// CategoryID is a byte, so categories run 0..255.
        /// </summary>
        int SetErrorCode(uint ErrorCode, byte CategoryID);
        int SetSemaphoreTimer(uint uiTime, short sGroup);
        /// <summary>
        /// Takes its strings as a ref string array that the call may replace, whereas the server
        /// proxy's ShowMessage takes a single string.
        /// </summary>
        int ShowMessage(ref uint lpdwRetVal, uint ErrCode, int lMin, int lMax, ref string[] String, short sdirection);
        int ShowNaviErrorMessage(ref uint ulRetVal);
    }
}

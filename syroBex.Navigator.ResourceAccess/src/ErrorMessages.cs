namespace syroBex.Navigator.ResourceAccess
{
    /// <summary>Result codes of the native logical checks (0: no error).</summary>
    public enum ErrorMessages : uint
    {
        Normal = 0,
    }

    /// <summary>Message numbers of the connection checks made on the client side (0: no error).</summary>
    public enum ErrorMessagesClientSideCheck
    {
        Normal = 0,
        CustomConnectError,
        UnconnectedPortError,
        CommonGOTError,
        CommonCCLINKNetworkPortError,
        CommonEthernetNetworkPortError,
        CCLINKCC20IEF_CCLINKNetworkPortError,
        CCLINKIEControllerTSN_EthernetNetworkPortError,
        CCLINKIEFieldBasicCCLINKIEFieldBasicSoftGOT_CCLINKNetworkPortError,
        CCLINKIEFieldBasic_CCLINKNetworkPortError,
        CCLINKInterCabinet_CCLINKNetworkPortError,
        RemoteApart_CCLINKNetworkPortError,
        ServoAmplifier_CCLINKNetworkPortError,
    }
}

/*
 * Holds one library product: its ID string, display name, default remote port and transport
 * protocol ID. It also offers a copy constructor and a reset. SimpleDevCommExtDevAttribute stores
 * lists of these per manufacturer and category and copies found entries field by field.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary> 製品情報</summary>
    /// <remarks>簡易設定項目：製品情報の構造体</remarks>
    public struct ST_PARAM_WNDINFO_SIM_DEV_COMM_PRODUCT_INFO
    {
        public string  szProductID;    /// <remarks> プロダクトの固有値 </remarks>
        public string  szProductName;  /// <remarks> プロダクト名称 </remarks>
        public ushort  wRemotePortNumber; /// <remarks> 制御装置との接続設定：ポート番号 </remarks>
        public byte    byteTransportProtocol; /// <remarks> 制御装置との接続設定：通信プロトコル </remarks>
	    
        /// <summary>
        /// Copies all four fields, so the new value is independent of src for the value fields. The
        /// strings are shared, which is harmless because strings cannot change.
        /// </summary>
        public ST_PARAM_WNDINFO_SIM_DEV_COMM_PRODUCT_INFO(ST_PARAM_WNDINFO_SIM_DEV_COMM_PRODUCT_INFO src)
		{
            szProductID = src.szProductID;
            szProductName = src.szProductName;
            wRemotePortNumber = src.wRemotePortNumber;
            byteTransportProtocol = src.byteTransportProtocol;
		}

        /// <summary>
        /// Resets to empty strings and zero port and protocol. Port 0 is the value
        /// ExternalDevDataComplement treats as "no port".
        /// </summary>
        public void Clear()
        {
            szProductID = string.Empty;
            szProductName = string.Empty;
            wRemotePortNumber = 0x0000;
            byteTransportProtocol = 0x00;
        }
    }
}

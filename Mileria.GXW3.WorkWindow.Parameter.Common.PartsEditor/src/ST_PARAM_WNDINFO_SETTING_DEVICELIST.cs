/*
 * Represents one row of a device list and orders rows for sorting. The constructor and Clear put
 * every field into the same empty state. GetDevNameFromDevcode and GetDevCodeString each open and
 * dispose their own CDeviceAnalyzerProxy. The first turns a symbolic start device into its name,
 * and the second turns that name into a device-code string. CompareTo uses both helpers to build
 * sort keys for two rows: code string, start number, end number and buffer-memory G number. It
 * then compares the port, setting, protocol, packet and element numbers.
 */
#region using

using System.Globalization;

using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Standard.Managed.Globalization;

#endregion
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	/// <summary>
	/// 納入機器リストのアイテム情報を保有する構造体
	/// Structure holding information of the item in the incorporated device list
	/// </summary>
	public class ST_PARAM_WNDINFO_SETTING_DEVICELIST
	{
		/// <summary>デバイス名称文字列</summary>
		public string szDevName;
		/// <summary>分類文字列</summary>
		public string szClassify;
		/// <summary>ポート</summary>
		public uint dwPort;
		/// <summary>情報No.</summary>
		public uint dwSettingNo;
		/// <summary>プロトコルNo.</summary>
		public uint dwProtocolNo;
		/// <summary>プロトコル名称文字列</summary>
		public string szProtocolName;
		/// <summary>パケットNo文字列</summary>
		public string szPacketNo;
		/// <summary>パケットNo</summary>
		public int iPacketNo;
		/// <summary>パケット名称文字列</summary>
		public string szPacketName;
		/// <summary>要素No.</summary>
		public int iElementNo;
		/// <summary>要素名称文字列</summary>
		public string szElementName;
        /// <summary>重複フラグ</summary>
        public bool bIsduplicate;
		/// <summary>常時デバイス情報</summary>
		public ST_PARAM_EDEVICE stStartDevice;
		/// <summary>デバイス点数</summary>
		public uint dwDevPoint;
        /// <summary>バッファーメモリ混在エリアのG本体デバイスフラグ</summary>
        public bool bIsBufMemGDevice;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ST_PARAM_WNDINFO_SETTING_DEVICELIST()
		{
			// Strings start as empty rather than null because CompareTo calls IndexOf on szDevName
			// and would throw on a null name.
			this.szDevName = string.Empty;
			this.szClassify = string.Empty;
			this.dwPort = 0;
			this.dwSettingNo = 0;
			this.dwProtocolNo = 0;
			this.szProtocolName = string.Empty;
			this.szPacketNo = string.Empty;
			this.iPacketNo = 0;
			this.szPacketName = string.Empty;
			this.iElementNo = 0;
			this.szElementName = string.Empty;
            this.bIsduplicate = false;
			this.stStartDevice = new ST_PARAM_EDEVICE();
			this.dwDevPoint = 0;
            this.bIsBufMemGDevice = false;
		}

		/// <summary>
		/// クリア
		/// </summary>
		public void Clear()
		{
			// Resets to exactly the constructor's state; keep the two lists in step when a field
			// is added.
			this.szDevName = string.Empty;
			this.szClassify = string.Empty;
			this.dwPort = 0;
			this.dwSettingNo = 0;
			this.dwProtocolNo = 0;
			this.szProtocolName = string.Empty;
			this.szPacketNo = string.Empty;
			this.iPacketNo = 0;
			this.szPacketName = string.Empty;
			this.iElementNo = 0;
			this.szElementName = string.Empty;
            this.bIsduplicate = false;
			this.stStartDevice = new ST_PARAM_EDEVICE();
			this.dwDevPoint = 0;
            this.bIsBufMemGDevice = false;
		}

		/// <summary>
		/// デバイス名称の取得
		/// </summary>
		/// <param name="stDevice">記号化されたデバイス情報構造体 / Structure having symbolic device information</param>
		/// <returns>データ格納可能なデバイス名称文字列</returns>
		public string GetDevNameFromDevcode( ST_PARAM_EDEVICE stDevice )
		{
			string szDevName;
			// The proxy lives only for this call and is disposed by the using block even if
			// GetDeviceString throws.
			using( CDeviceAnalyzerProxy clsDeviceController = new CDeviceAnalyzerProxy() )
			{
				szDevName = clsDeviceController.GetDeviceString( stDevice.ucDevCode, stDevice.ucExtCode, stDevice.dwDevNo, stDevice.dwExtNo, false, 0);
			}
			return szDevName;
		}

		/// <summary>
		///  デバイスコードからデバイスコード文字列を求める
		/// </summary>
		/// <param name="szDevString">デバイス名称文字列</param>
		/// <param name="stDevice">記号化されたデバイス情報構造体 / Structure having symbolic device information</param>
		public string GetDevCodeString( string szDevString, ST_PARAM_EDEVICE stDevice )
		{
			//デバイス名称からデバイスコード文字列を求める
			using( CDeviceAnalyzerProxy clsDeviceController = new CDeviceAnalyzerProxy() )
			{
				string szGDevCodeString = "";
				string szZNDevCodeString = "";
				// Both code strings come back from one call, and the branch below decides which
				// one the caller gets.
				clsDeviceController.GetDeviceSymbolString( szDevString , out szGDevCodeString , out szZNDevCodeString );

				// The choice depends on stDevice's device code, not on szDevString, so callers
				// must pass a name produced from that same stDevice.
				if( DevicePCode.DevicePCode_G == stDevice.ucDevCode )
				{
					return szZNDevCodeString;	//Z,ZRデバイスの場合は何もはいってこない
				}
				else
				{
					return szGDevCodeString;
				}
			}
		}

		/// <summary>
		/// 比較
		/// </summary>
		/// <param name="des">比較先</param>
		/// <returns>比較結果（小さいなら-、大きいなら+、同じなら0）</returns>
		public int CompareTo( ST_PARAM_WNDINFO_SETTING_DEVICELIST des )
		{
			using( CDeviceAnalyzerProxy clsCDeviceController = new CDeviceAnalyzerProxy() )
			{				
				#region デバイス情報切り出し処理
				string szMySrcStartDevName = string.Empty;	// element_src.stStartDevice;
				string szMySrcEndDevName = string.Empty;	// element_src.stStartDevice + element_src.stDevPoint - 1;
				string szMyCutupDevCode = string.Empty;		//デバイスコード	element_src.szDevName
				string szDesStartDevName = string.Empty;	// element_des.stStartDevice;
				string szDesEndDevName = string.Empty;		// element_des.stStartDevice  + element_des.stDevPoint - 1;
				string szDesCutupDevCode = string.Empty;	//デバイスコード	element_des.szDevName

				uint dwMySrcStartDevNo = 0;
				uint dwMySrcEndDevNo = 0;
				uint dwDesSrcStartDevNo = 0;
				uint dwDesSrcEndDevNo = 0;
				uint dwDesBufMemGDevNo = 0;
				uint dwMyBufMemGDevNo = 0;

				// Each row's start device is turned into a name and then back into a number
				// through GetDeviceNo, so rows compare by that number rather than by raw fields.
				szMySrcStartDevName = this.GetDevNameFromDevcode( this.stStartDevice );
				dwMySrcStartDevNo = (uint)clsCDeviceController.GetDeviceNo( szMySrcStartDevName );
				// The end device is derived only when the row spans more than one point; with
				// dwDevPoint 0 or 1 the end number stays 0. For example, a start dwDevNo of 100
				// with dwDevPoint 16 gives an end dwDevNo of 115.
				if( 1 < this.dwDevPoint )
				{
					ST_PARAM_EDEVICE stDevice = new ST_PARAM_EDEVICE();
					stDevice.dwExtNo = this.stStartDevice.dwExtNo;
					stDevice.ucDevCode = this.stStartDevice.ucDevCode;
					stDevice.ucExtCode = this.stStartDevice.ucExtCode;
					stDevice.dwDevNo = this.stStartDevice.dwDevNo + this.dwDevPoint - 1;
					szMySrcEndDevName = this.GetDevNameFromDevcode( stDevice );
					dwMySrcEndDevNo = (uint)clsCDeviceController.GetDeviceNo( szMySrcEndDevName );
				}
				// The code string is the first sort key, so rows group by device type before any
				// number is compared.
				szMyCutupDevCode = this.GetDevCodeString( szMySrcStartDevName, this.stStartDevice );
                
                // If szDevName has no ".", IndexOf returns -1 and Substring(0) parses the whole
                // name.
                int iDotIndex = this.szDevName.IndexOf(".");
                if (true == this.bIsBufMemGDevice)
                {
                    // The text after the dot is read as hexadecimal, so ".1A" gives 26. If parsing
                    // fails, TryParse leaves the value at 0, which sorts such a row first among
                    // otherwise equal rows.
                    uint.TryParse(this.szDevName.Substring(iDotIndex + 1), System.Globalization.NumberStyles.HexNumber, NumberFormat.DefaultInfo, out dwMyBufMemGDevNo);
                }
				
				// This uses this.GetDevNameFromDevcode on des's device; the helper reads no
				// instance fields, so the result depends only on des.
				szDesStartDevName = this.GetDevNameFromDevcode( des.stStartDevice );
				dwDesSrcStartDevNo = (uint)clsCDeviceController.GetDeviceNo( szDesStartDevName );
				if( 1 < des.dwDevPoint )
				{
					ST_PARAM_EDEVICE stDevice = new ST_PARAM_EDEVICE();
					stDevice.dwExtNo = des.stStartDevice.dwExtNo;
					stDevice.ucDevCode = des.stStartDevice.ucDevCode;
					stDevice.ucExtCode = des.stStartDevice.ucExtCode;
					stDevice.dwDevNo = des.stStartDevice.dwDevNo + des.dwDevPoint - 1;
					szDesEndDevName = this.GetDevNameFromDevcode( stDevice );
					dwDesSrcEndDevNo = (uint)clsCDeviceController.GetDeviceNo( szDesEndDevName );
				}
				szDesCutupDevCode = this.GetDevCodeString( szDesStartDevName, des.stStartDevice );

                iDotIndex = des.szDevName.IndexOf(".");
                if (true == des.bIsBufMemGDevice)
                {
                    uint.TryParse(des.szDevName.Substring(iDotIndex + 1), System.Globalization.NumberStyles.HexNumber, NumberFormat.DefaultInfo, out dwDesBufMemGDevNo);
                }
				#endregion

				// string.Compare is culture-sensitive and may return any negative or positive
				// value, not only -1 or 1.
				if( string.Compare( szMyCutupDevCode, szDesCutupDevCode ) != 0 )
				{
					return string.Compare( szMyCutupDevCode, szDesCutupDevCode );
				}
				if( dwMySrcStartDevNo.CompareTo( dwDesSrcStartDevNo ) != 0 )
				{
					return dwMySrcStartDevNo.CompareTo( dwDesSrcStartDevNo );
				}
				// Two single-point rows both carry end number 0 here, so they tie on this key and
				// fall through to the next one.
				if( dwMySrcEndDevNo.CompareTo( dwDesSrcEndDevNo ) != 0 )
				{
					return dwMySrcEndDevNo.CompareTo( dwDesSrcEndDevNo );
				}
                if (dwMyBufMemGDevNo.CompareTo(dwDesBufMemGDevNo) != 0)
                {
                    return dwMyBufMemGDevNo.CompareTo(dwDesBufMemGDevNo);
                }
				// After the device keys, ties are broken by the numeric identifiers in a fixed
				// order: port, setting number, protocol number, packet number, then element
				// number.
				if( this.dwPort.CompareTo( des.dwPort ) != 0 )
				{
					return this.dwPort.CompareTo( des.dwPort );
				}
				if( this.dwSettingNo.CompareTo( des.dwSettingNo ) != 0 )
				{
					return this.dwSettingNo.CompareTo( des.dwSettingNo );
				}
				if( this.dwProtocolNo.CompareTo( des.dwProtocolNo ) != 0 )
				{
					return this.dwProtocolNo.CompareTo( des.dwProtocolNo );
				}
				if( this.iPacketNo.CompareTo( des.iPacketNo ) != 0 )
				{
					return this.iPacketNo.CompareTo( des.iPacketNo );
				}
				if( this.iElementNo.CompareTo( des.iElementNo ) != 0 )
				{
					return this.iElementNo.CompareTo( des.iElementNo );
				}
				// Zero means every compared key matches. Names, classification, protocol and
				// packet name strings, and bIsduplicate are not compared, so rows that differ only
				// in those fields count as equal.
				return 0;
			}
		}
	}
}

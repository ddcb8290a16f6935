/*
 * Declares plain structs that are passed to and from the communication interfaces, some of them
 * boxed into ValueType arguments. Each is a mutable struct of public fields with no constructor. A
 * default instance therefore holds zero numbers and null strings and arrays until the caller fills
 * them. Trailing u_short and u_long comments mark fields whose native counterparts are unsigned.
 */
using System;

namespace Mileria.GXW3.Platform.Managed
{
	/// <summary>
	/// プライベートスタック用の構造体
	/// </summary>
	public struct STWECMOPEN_MANAGE
	{
		/// <summary>
		/// Nothing in the struct sets lStructSize, so it stays zero unless the caller assigns it.
		/// </summary>
		public int lStructSize;
		public int lNetworkNumber;
		public int lStationNumber;
		public int lUnitNumber;
		public int lConnectUnitNumber;
		public int lIONumber;
		public int lCpuType;
		public int lUnitType;
		public int lPacketType;
		public int lProtocolType;
		public int lPortNumber;
		public int lBaudRate;
		public int lDataBits;
		public int lParity;
		public int lStopBits;
		public int lControl;
		/// <summary>
		/// szHostAddress is the only reference-type field here, so it is null in a default
		/// instance.
		/// </summary>
		public string szHostAddress;
		public int lCpuTimeOut;
		public int lTimeOut;
		public int lBufferSize;
		public int lSumCheck;
		public ushort wDeviceSet;		// u_short
		public int lSourceNetworkNumber;
		public int lSourceStationNumber;
		public int lDestinationPortNumber;
		public int lDestinationIONumber;
		public int lConnectChannelNumber;
		public int lMultiDropChannelNumber;
		public int lThroughNetworkType;
		public int lIntelligentPreferenceBit;
		public int lDidPropertyBit;			//WiFi通信で追加
		public int lDsidPropertyBit;		//WiFi通信で追加
	}

	/// <summary>
	/// プライベートスタック用の構造体
	/// </summary>
	public struct STWFILELIST_LFN_MANAGE
	{
		public ushort wFileType;
		public string szFileName;
		public string szLFileName;
		public byte cAttribute;
		public byte cSecurity;
		public ushort wLastTime;
		public ushort wLastDay;
		public int lFileSize;
		public string szTitleData;
	}
	
	/// <summary>
	/// プライベートスタック用の構造体
	/// </summary>
	public struct STDYNAMIC_LABEL_INFORMATION_MANAGE
	{
		public uint dwLabelDataSize;
		public uint dwDataType;
		public uint dwArrayCount1;		//u_long
		public uint dwArrayCount2;		//u_long
		public uint dwArrayCount3;		//u_long
		public uint dwArrayOffset1;		//u_long
		public uint dwArrayOffset2;		//u_long
		public uint dwArrayOffset3;		//u_long
		/// <summary>
		/// Typed as ValueType, so the field holds any boxed struct, or null by default.
		/// </summary>
		public ValueType stDeviceCode;
	}
	
	/// <summary>
	/// プライベートスタック用の構造体
	/// </summary>
	public struct STEDEVICECODE_MANAGE
	{
		public byte ucDevCode;
		public byte ucExtCode;
		public uint dwDevNo;
		public uint dwExtNo;
		public ushort wDevModCmpst;		//u_short
		public ushort wDevModInfo;		//u_short
		public byte ucExtModCmpst;
		public byte ucExtModInfo;
	}
	
	/// <summary>
	/// プライベートスタック用の構造体
	/// </summary>
	public struct STWDEVICEBLOCKS_MANAGE
	{
		/// <summary>
		/// dwLength is a field of its own, so the struct does not tie it to the length of ullValue.
		/// </summary>
		public uint dwLength;
		public string szDevice;
		//ULONGLONG
		public ulong[] ullValue;
	}
	
	/// <summary>
	/// プライベートスタック用の構造体
	/// </summary>
	public struct STDRIVECAPACITYINFORMATION_MANAGE
	{
		/// <summary>
		/// Counts are ushort and sizes uint, so in this struct entry counts top out at 65535 and
		/// sizes at 4294967295.
		/// </summary>
		public ushort wClusterSize;
		public ushort wRootDirectryEntryCount;	
		public ushort wRootDirectryEntryFreeCount;
		public uint dwDriveSize;				//u_long
		public uint dwFreeSize;					//u_long
	}
	
	/// <summary>
	/// プライベートスタック用の構造体
	/// </summary>
	public struct STDRIVEINFORMATION_MANAGE
	{
		/// <summary>
		/// Carries the same two uint sizes as STDRIVECAPACITYINFORMATION_MANAGE, with an
		/// lStructSize field in front and a third uint after them.
		/// </summary>
		public int lStructSize;
		public uint dwDriveSize;
		public uint dwFreeSize;
		public uint dwSerialSize;
	}

	/// <summary>
	/// プライベートスタック用の構造体
	/// </summary>
	public struct ST_BREAK_DEVICE
	{
		public string szSrcDeviceName;
		public byte bObject;
		public byte bCondition;
		public byte bRadixType;
		public byte bDataType;
		public string szDesDeviceName;
		//数値
		public byte[] bDeviceValue;				//unsinged char bDeviceValue[ 8 ];

	}


	/// <summary>
	/// プライベートスタック用の構造体
	/// </summary>
	public struct ST_ADDITIONALINFOCRC_EXTENDED
	{
	    public string szFileName;
	    public ushort usFileType;
	    /// <summary>
	    /// Two 64-bit CRC values travel with each file name and type.
	    /// </summary>
	    public ulong ullProgramCRC;
	    public ulong ullSequenceCRC;
	};
}

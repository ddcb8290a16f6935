/*
 * Declares a managed contract for offline connection and CPU settings. One native pointer is given
 * through SetPcOfflineData and released through ReleasePcOfflineData. Most other members are
 * Get/Set pairs: the getter writes through ref parameters and the setter takes the same values by
 * value. Every member returns an int status. System.Runtime.InteropServices is imported for the
 * MarshalAs attributes that fix bool arguments to one byte.
 */
using System;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Platform.Managed
{
    public interface IDNavi_PcOfflineDataLiteProxy
    {
		// Native Access
		int SetPcOfflineData(IntPtr NativePtr);

		int ReleasePcOfflineData();

		//ドライブ情報

		int GetDriveData(ref ushort usDriveNo);

		int SetDriveData(ushort usDriveNo);

		//接続データ

		int GetConnectionData(ref ST_CNCTDATA stCnctData);

		int SetConnectionData(ST_CNCTDATA stCnctData);

		int ChgLadderLogicTest();

		int IsLLTStatus(ref bool bLLTStatus);

		int SetOnlineCpu(uint ulCpuType, string szCpuStr);

		int GetOnlineCpu(ref uint ulCpuType, ref string szCpuStr);

		int SetProjectCpu(string szCpuStr);

		int GetProjectCpu(ref string szCpuStr);

		int GetCpuSeries(ref ushort usSeries);
		
		/// <summary>
		/// Both capacity values travel together in GetAkiCap and SetAkiCap; the ulong form has its
		/// own _LargeFreeSize pair.
		/// </summary>
		int GetAkiCap(ref int lAkicap, ref int lRenakicap);

		int SetAkiCap(int lAkicap, int lRenakicap);

		int SetAkiFlag(int lAki_flag);

		int GetAkiFlag(ref int lAki_flag);

		int CheckNetBoardCpuGroup(ushort usBoardType, ref uint ulCpuType, ref string szCpuStr);

		int ChangeCpuType(ushort usSeriesID, ushort usNewPCTypeID);

		/// <summary>
		/// The three Cnv...ForGPPW members share one shape: a CPU string goes in and a converted
		/// int comes out through lRetVal.
		/// </summary>
		int CnvCpuGroupForGPPW(string szCpuStr, ref int lRetVal);

		int CnvC24CpuGroupForGPPW(string szCpuStr, ref int lRetVal);

		int CnvUC24CpuGroupForGPPW(string szCpuStr, ref int lRetVal);

		/// <summary>
		/// The three positions are set together here and read together through GetPCConnection.
		/// </summary>
		int SetPCConnection(uint ulCmbPos3, uint ulCmbPos4, uint ulCmbPos5);

		int CheckC24GetCpuGroup(ref uint ulCpuType, ref string szCpuStr);

		int CheckUC24GetCpuGroup(ref uint ulCpuType, ref string szCpuStr);

		int GetPCConnection(ref uint ulCmbPos3, ref uint ulCmbPos4, ref uint ulCmbPos5);

		int ChgMacTransMode(ushort usMode, ushort usSeriesID, ushort usUnit);

		int SetRetryCount(int lRCount);

		int GetRetryCount(ref int lRCount);

		int SetRemotePassword(string szPassword);

		int GetRemotePassword(ref string szPassword);

		int ResetRemotePassword();

		int ChgCpuTypeStr(string szBefCpuStr, ref string szAftCpuStr);

		int GetTranferSettingInformatin(ref byte[] bDataList);

		int SetTranferSettingInformatin(byte[] bDataList);

		int CnvFromDetailPcTypeToAboutPcTypeByESCode(int lEsCpuType, ref int lAbstraction);

		int GetBaudrateStatusInDNavi(ref int lConnectBaudrate, ref int lParamStatus, ref int lErrorCode);

		int IsPrjCpuType( ref ushort usCpuType);

		/// <summary>
		/// Returns a count and four ref arrays, two of strings and two of int codes, which the
		/// implementation may replace.
		/// </summary>
		int GetSupportCPUinDNaviPlus(int lCpuType,  ref int lCount,  ref string[] szCpuStrList,  ref string[] szEsCpuStrList,  ref int[] lEasysocketCodeList,  ref int[] lGppwCodeList);

		int GetDeviceDataListOfAutoRefreshForQ(int lEasysocketCode,  ref string szDevName, ref int lDeviceRange);
		
		int GetEquivalentCPUforQ(string szDevName, ref int lCount, ref int[] lProperCodeList, ref int[] lEquivalentCodeList);

		// 環境設定引き継ぎ中継待ち
		int SetWaitingCount(uint ulWait);

		int GetWaitingCount(ref uint ulWait);

		/// <summary>
		/// The duplex struct is taken by value here and by ref in GetConnectionDataForDuplexQCPU.
		/// </summary>
		int SetConnectionDataForDuplexQCPU(ST_DUPLEX_CNCTDATA bDuplexCDList);

		int GetConnectionDataForDuplexQCPU(ref ST_DUPLEX_CNCTDATA bDuplexCDlist);

		int GetDuplexQCPUErrorCode(ref int lControlResult, ref int lSystemResult);

		int GetDuplexCPUStatusForDownloadInOffline(ref int lMode, ref int lSystem, ref int lAffiliate);

		int SetTransientPathInformationToDNavi(ST_QNPRH_PAIRINFO stQnprhPairInfoList);

		int AdjustLeapYear(int lStatus);

		/// <summary>
		/// bSimulation is marshalled as a one-byte value because of the U1 attribute, not as the
		/// default four-byte Windows BOOL.
		/// </summary>
		int StartEndSim2(string szWorkSpaceHome, string szWorkSpaceName, string szProjectName, string szUserName, string szPassword, [MarshalAs(UnmanagedType.U1)] bool bSimulation, int lStartMode);

		int SetQSLoginUserName(string szUserName);

		int SetCPUAccessPassword(string szAccessPassword);

		/// <summary>
		/// Takes an sbyte array, the only signed byte array in this interface.
		/// </summary>
		int SetSemaphoreID(sbyte[] cSemaphoreID);

		/// <summary>
		/// Both flags are marshalled as one-byte values.
		/// </summary>
		int SetBackupFlag([MarshalAs(UnmanagedType.U1)] bool bCloseBackupFlag, [MarshalAs(UnmanagedType.U1)] bool bDeleteBackupFlag);

		int SetZ32DeviceInformation(byte[] bTargetDeviceTypeList, int lDeviceTypeCount);

		int SetRemotePassFlag();

		int StartOptimizeCommunication(int lMethod);

		int EndOptimizeCommunication();

		int SetCompulsionReconnectQnUDE(int lCompulFlag);

		int GetAkiCap_LargeFreeSize(ref ulong ullLargeFreeSize);

		int SetAkiCap_LargeFreeSize(ulong ullLargeFreeSize);

		/// <summary>
		/// Unlike the other setters, this one takes its two codes by ref, the same way
		/// GetDuplexQCPUErrorCode returns them.
		/// </summary>
		int SetDuplexQCPUErrorCode(ref int lControlResult, ref int lSystemResult);

	}
}
